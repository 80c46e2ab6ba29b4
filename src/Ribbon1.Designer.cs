namespace DrareZa
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.Zenranor = this.Factory.CreateRibbonTab();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.LoginBtn = this.Factory.CreateRibbonButton();
            this.AccountBttn = this.Factory.CreateRibbonButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.EmailDetails = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.SaveAttachment = this.Factory.CreateRibbonButton();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.AttachFromZenranor = this.Factory.CreateRibbonButton();
            this.separator5 = this.Factory.CreateRibbonSeparator();
            this.Compose = this.Factory.CreateRibbonButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.ReplyCmd = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.ReplyAllCmd = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.ForwardCmd = this.Factory.CreateRibbonButton();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.VersionLbl = this.Factory.CreateRibbonLabel();
            this.Zenranor.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Zenranor
            // 
            this.Zenranor.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.Zenranor.Groups.Add(this.group2);
            this.Zenranor.Groups.Add(this.group3);
            this.Zenranor.Groups.Add(this.group4);
            this.Zenranor.Groups.Add(this.group1);
            this.Zenranor.Label = "Zenranor";
            this.Zenranor.Name = "Zenranor";
            // 
            // group2
            // 
            this.group2.Items.Add(this.LoginBtn);
            this.group2.Items.Add(this.AccountBttn);
            this.group2.Label = "חיבור";
            this.group2.Name = "group2";
            // 
            // LoginBtn
            // 
            this.LoginBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.LoginBtn.Image = global::DrareZa.Properties.Resources.Key;
            this.LoginBtn.Label = "התחבר";
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.ShowImage = true;
            this.LoginBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.LoginBtn_Click);
            // 
            // AccountBttn
            // 
            this.AccountBttn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AccountBttn.Image = ((System.Drawing.Image)(resources.GetObject("AccountBttn.Image")));
            this.AccountBttn.Label = "חשבונות דוא\"ל";
            this.AccountBttn.Name = "AccountBttn";
            this.AccountBttn.ShowImage = true;
            this.AccountBttn.Visible = false;
            this.AccountBttn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AccountBttn_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.EmailDetails);
            this.group3.Items.Add(this.separator1);
            this.group3.Items.Add(this.SaveAttachment);
            this.group3.Label = "שמירה";
            this.group3.Name = "group3";
            // 
            // EmailDetails
            // 
            this.EmailDetails.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.EmailDetails.Image = global::DrareZa.Properties.Resources.SaveEmail;
            this.EmailDetails.Label = "שמור הודעה";
            this.EmailDetails.Name = "EmailDetails";
            this.EmailDetails.ShowImage = true;
            this.EmailDetails.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.EmailDetails_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // SaveAttachment
            // 
            this.SaveAttachment.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SaveAttachment.Image = global::DrareZa.Properties.Resources.iconfinder_attachment_blue_10377;
            this.SaveAttachment.Label = "שמור קבצים";
            this.SaveAttachment.Name = "SaveAttachment";
            this.SaveAttachment.ShowImage = true;
            this.SaveAttachment.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SaveAttachment_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.AttachFromZenranor);
            this.group4.Items.Add(this.separator5);
            this.group4.Items.Add(this.Compose);
            this.group4.Items.Add(this.separator3);
            this.group4.Items.Add(this.ReplyCmd);
            this.group4.Items.Add(this.separator4);
            this.group4.Items.Add(this.ReplyAllCmd);
            this.group4.Items.Add(this.separator2);
            this.group4.Items.Add(this.ForwardCmd);
            this.group4.Label = "העברות";
            this.group4.Name = "group4";
            // 
            // AttachFromZenranor
            // 
            this.AttachFromZenranor.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AttachFromZenranor.Image = global::DrareZa.Properties.Resources.imgLogo;
            this.AttachFromZenranor.Label = "טען קבצים משחף";
            this.AttachFromZenranor.Name = "AttachFromZenranor";
            this.AttachFromZenranor.ShowImage = true;
            this.AttachFromZenranor.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AttachFromZenranor_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // Compose
            // 
            this.Compose.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.Compose.Image = global::DrareZa.Properties.Resources.ComposeNew1;
            this.Compose.Label = "צור הודעה";
            this.Compose.Name = "Compose";
            this.Compose.ShowImage = true;
            this.Compose.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Compose_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // ReplyCmd
            // 
            this.ReplyCmd.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ReplyCmd.Image = global::DrareZa.Properties.Resources.Reply1;
            this.ReplyCmd.Label = "השב";
            this.ReplyCmd.Name = "ReplyCmd";
            this.ReplyCmd.ShowImage = true;
            this.ReplyCmd.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ReplyCmd_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // ReplyAllCmd
            // 
            this.ReplyAllCmd.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ReplyAllCmd.Image = global::DrareZa.Properties.Resources.ReplyAll;
            this.ReplyAllCmd.Label = "השב לכולם";
            this.ReplyAllCmd.Name = "ReplyAllCmd";
            this.ReplyAllCmd.ShowImage = true;
            this.ReplyAllCmd.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ReplyAllCmd_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // ForwardCmd
            // 
            this.ForwardCmd.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ForwardCmd.Image = global::DrareZa.Properties.Resources.iconfinder_email_send_40774;
            this.ForwardCmd.Label = "העבר";
            this.ForwardCmd.Name = "ForwardCmd";
            this.ForwardCmd.ShowImage = true;
            this.ForwardCmd.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ForwardCmd_Click);
            // 
            // group1
            // 
            this.group1.Items.Add(this.VersionLbl);
            this.group1.Label = "גרסה";
            this.group1.Name = "group1";
            // 
            // VersionLbl
            // 
            this.VersionLbl.Label = "1.0.4.24";
            this.VersionLbl.Name = "VersionLbl";
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Explorer, Microsoft.Outlook.Mail.Read";
            this.Tabs.Add(this.Zenranor);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.Zenranor.ResumeLayout(false);
            this.Zenranor.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab Zenranor;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton LoginBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AccountBttn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton EmailDetails;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SaveAttachment;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AttachFromZenranor;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Compose;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ReplyCmd;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ReplyAllCmd;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ForwardCmd;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel VersionLbl;
    }
}
