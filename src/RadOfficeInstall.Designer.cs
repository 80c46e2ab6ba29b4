namespace DrareZa
{
    partial class RadOfficeInstall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MessageLbl = new Telerik.WinControls.UI.RadLabel();
            this.CloseBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.MessageLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MessageLbl
            // 
            this.MessageLbl.Font = new System.Drawing.Font("Tahoma", 11F);
            this.MessageLbl.Location = new System.Drawing.Point(12, 12);
            this.MessageLbl.Name = "MessageLbl";
            this.MessageLbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MessageLbl.Size = new System.Drawing.Size(376, 66);
            this.MessageLbl.TabIndex = 0;
            this.MessageLbl.Text = "פעולה זו אינה זמינה בהודעה זו בגרסת אאוטלוק המותקנת. יש להתקין גרסת Office מלאה ומעודכנת.";
            this.MessageLbl.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CloseBtn.Location = new System.Drawing.Point(288, 88);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(100, 30);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "סגור";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // RadOfficeInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.MessageLbl);
            this.Font = new System.Drawing.Font("Tahoma", 11F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadOfficeInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "שחף תוכנה";
            ((System.ComponentModel.ISupportInitialize)(this.MessageLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel MessageLbl;
        private Telerik.WinControls.UI.RadButton CloseBtn;
    }
}
