using Telerik.WinControls;
using Telerik.WinControls.UI;
using TS = Telerik.WinControls;

namespace DrareZa
{
    partial class RadSaveAttachment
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition5 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition6 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition7 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition8 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadSaveAttachment));
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.cntctRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.clntRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.clientSearchTxt = new Telerik.WinControls.UI.RadTextBox();
            this.dataGridClients = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.AllElmChk = new Telerik.WinControls.UI.RadCheckBox();
            this.radMcClaim = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.radMcLife = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.radMcElem = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.SaveToClientTxt = new Telerik.WinControls.UI.RadTextBox();
            this.claimRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.lfePolRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.elmPolRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.ClientRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.fldrNameTxt = new Telerik.WinControls.UI.RadTextBox();
            this.chckBoxFldrs = new Telerik.WinControls.UI.RadCheckBox();
            this.cboFldrs = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radChckDdlAttchmnts = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.commentsTxt = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.subjectTxt = new Telerik.WinControls.UI.RadTextBox();
            this.saveEmailToCmd = new Telerik.WinControls.UI.RadButton();
            this.clientIdTxt = new Telerik.WinControls.UI.RadTextBox();
            this.clientNumTxt = new Telerik.WinControls.UI.RadTextBox();
            this.PolClaimId_Selected = new Telerik.WinControls.UI.RadTextBox();
            this.pictureLoad = new Telerik.WinControls.UI.RadWaitingBar();
            this.lineRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.LineRingWaitingBarIndicatorElement();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.searchByDrpdn = new Telerik.WinControls.UI.RadDropDownList();
            this.radSearchBttn = new Telerik.WinControls.UI.RadButton();
            this.HistoryClientsBtn = new Telerik.WinControls.UI.RadButton();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radToTxt = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelSndr = new Telerik.WinControls.UI.RadLabel();
            this.radSndrTxt = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntctRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clntRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllElmChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveToClientTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.claimRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfePolRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elmPolRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldrNameTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckBoxFldrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChckDdlAttchmnts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentsTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveEmailToCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNumTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolClaimId_Selected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchByDrpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSearchBttn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryClientsBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSndr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSndrTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // radGroupBox1
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.cntctRdo);
            this.radGroupBox1.Controls.Add(this.clntRdo);
            this.radGroupBox1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radGroupBox1.HeaderText = "חיפוש";
            this.radGroupBox1.Location = new System.Drawing.Point(676, 58);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radGroupBox1.Size = new System.Drawing.Size(250, 65);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "חיפוש";
            // cntctRdo
            this.cntctRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.cntctRdo.Location = new System.Drawing.Point(35, 32);
            this.cntctRdo.Name = "cntctRdo";
            this.cntctRdo.Size = new System.Drawing.Size(90, 22);
            this.cntctRdo.TabIndex = 1;
            this.cntctRdo.TabStop = false;
            this.cntctRdo.Text = "אנשי קשר";
            // clntRdo
            this.clntRdo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clntRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.clntRdo.Location = new System.Drawing.Point(167, 32);
            this.clntRdo.Name = "clntRdo";
            this.clntRdo.Size = new System.Drawing.Size(70, 22);
            this.clntRdo.TabIndex = 0;
            this.clntRdo.Text = "לקוחות";
            this.clntRdo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // clientSearchTxt
            this.clientSearchTxt.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clientSearchTxt.Location = new System.Drawing.Point(767, 129);
            this.clientSearchTxt.Name = "clientSearchTxt";
            this.clientSearchTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.clientSearchTxt.Size = new System.Drawing.Size(159, 20);
            this.clientSearchTxt.TabIndex = 2;
            this.clientSearchTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clientSearchTxt_KeyUp);
            // dataGridClients
            this.dataGridClients.AutoSizeRows = true;
            this.dataGridClients.EnableGestures = false;
            this.dataGridClients.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dataGridClients.Location = new System.Drawing.Point(676, 155);
            this.dataGridClients.MasterTemplate.AllowAddNewRow = false;
            this.dataGridClients.MasterTemplate.AllowCellContextMenu = false;
            this.dataGridClients.MasterTemplate.AllowColumnChooser = false;
            this.dataGridClients.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dataGridClients.MasterTemplate.AllowColumnReorder = false;
            this.dataGridClients.MasterTemplate.AllowColumnResize = false;
            this.dataGridClients.MasterTemplate.AllowDragToGroup = false;
            this.dataGridClients.MasterTemplate.AllowEditRow = false;
            this.dataGridClients.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dataGridClients.MasterTemplate.AllowRowResize = false;
            this.dataGridClients.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.DisplayedRows;
            this.dataGridClients.MasterTemplate.EnableGrouping = false;
            this.dataGridClients.MasterTemplate.EnableSorting = false;
            this.dataGridClients.MasterTemplate.ShowColumnHeaders = false;
            this.dataGridClients.MasterTemplate.ShowFilteringRow = false;
            this.dataGridClients.MasterTemplate.ShowRowHeaderColumn = false;
            this.dataGridClients.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dataGridClients.Name = "dataGridClients";
            this.dataGridClients.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dataGridClients.ShowGroupPanel = false;
            this.dataGridClients.ShowGroupPanelScrollbars = false;
            this.dataGridClients.ShowItemToolTips = false;
            this.dataGridClients.ShowNoDataText = false;
            this.dataGridClients.Size = new System.Drawing.Size(250, 451);
            this.dataGridClients.TabIndex = 3;
            this.dataGridClients.Click += new System.EventHandler(this.dataGridClients_Click);
            // radGroupBox2
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radGroupBox2.Controls.Add(this.AllElmChk);
            this.radGroupBox2.Controls.Add(this.radMcClaim);
            this.radGroupBox2.Controls.Add(this.radMcLife);
            this.radGroupBox2.Controls.Add(this.radMcElem);
            this.radGroupBox2.Controls.Add(this.SaveToClientTxt);
            this.radGroupBox2.Controls.Add(this.claimRdo);
            this.radGroupBox2.Controls.Add(this.lfePolRdo);
            this.radGroupBox2.Controls.Add(this.elmPolRdo);
            this.radGroupBox2.Controls.Add(this.ClientRdo);
            this.radGroupBox2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radGroupBox2.HeaderText = "שמירה ללקוח / פוליסה / תביעה";
            this.radGroupBox2.Location = new System.Drawing.Point(12, 129);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radGroupBox2.Size = new System.Drawing.Size(648, 158);
            this.radGroupBox2.TabIndex = 4;
            this.radGroupBox2.Text = "שמירה ללקוח / פוליסה / תביעה";
            // AllElmChk
            this.AllElmChk.Font = new System.Drawing.Font("Tahoma", 10F);
            this.AllElmChk.Location = new System.Drawing.Point(15, 61);
            this.AllElmChk.Name = "AllElmChk";
            this.AllElmChk.Size = new System.Drawing.Size(47, 20);
            this.AllElmChk.TabIndex = 29;
            this.AllElmChk.Text = "הכל";
            this.AllElmChk.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.AllElmChk_ToggleStateChanged);
            // radMcClaim
            this.radMcClaim.DropDownMinSize = new System.Drawing.Size(0, 250);
            this.radMcClaim.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.radMcClaim.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radMcClaim.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radMcClaim.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.radMcClaim.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.radMcClaim.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.radMcClaim.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.radMcClaim.EditorControl.MasterTemplate.EnableGrouping = false;
            this.radMcClaim.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.radMcClaim.EditorControl.MasterTemplate.ViewDefinition = tableViewDefinition5;
            this.radMcClaim.EditorControl.Name = "NestedRadGridView";
            this.radMcClaim.EditorControl.ReadOnly = true;
            this.radMcClaim.EditorControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radMcClaim.EditorControl.ShowGroupPanel = false;
            this.radMcClaim.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.radMcClaim.EditorControl.TabIndex = 0;
            this.radMcClaim.Enabled = false;
            this.radMcClaim.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radMcClaim.Location = new System.Drawing.Point(18, 123);
            this.radMcClaim.Margin = new System.Windows.Forms.Padding(4);
            this.radMcClaim.Name = "radMcClaim";
            this.radMcClaim.Size = new System.Drawing.Size(464, 23);
            this.radMcClaim.TabIndex = 27;
            this.radMcClaim.TabStop = false;
            this.radMcClaim.Text = "חפש לפי מס פוליסה/תביעה/רשוי";
            this.radMcClaim.SelectedValueChanged += new System.EventHandler(this.radMcClaim_SelectedValueChanged);
            this.radMcClaim.TextChanged += new System.EventHandler(this.radMcClaim_TextChanged);
            // radMcLife
            this.radMcLife.DropDownMinSize = new System.Drawing.Size(0, 250);
            this.radMcLife.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.radMcLife.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radMcLife.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radMcLife.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.radMcLife.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.radMcLife.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.radMcLife.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.radMcLife.EditorControl.MasterTemplate.EnableGrouping = false;
            this.radMcLife.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.radMcLife.EditorControl.MasterTemplate.ViewDefinition = tableViewDefinition6;
            this.radMcLife.EditorControl.Name = "NestedRadGridView";
            this.radMcLife.EditorControl.ReadOnly = true;
            this.radMcLife.EditorControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radMcLife.EditorControl.ShowGroupPanel = false;
            this.radMcLife.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.radMcLife.EditorControl.TabIndex = 0;
            this.radMcLife.Enabled = false;
            this.radMcLife.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radMcLife.Location = new System.Drawing.Point(18, 92);
            this.radMcLife.Margin = new System.Windows.Forms.Padding(4);
            this.radMcLife.Name = "radMcLife";
            this.radMcLife.Size = new System.Drawing.Size(464, 23);
            this.radMcLife.TabIndex = 26;
            this.radMcLife.TabStop = false;
            this.radMcLife.Text = "חפש לפי מס פוליסה";
            this.radMcLife.SelectedValueChanged += new System.EventHandler(this.radMcLife_SelectedValueChanged);
            this.radMcLife.TextChanged += new System.EventHandler(this.radMcLife_TextChanged);
            // radMcElem
            this.radMcElem.AutoFilter = true;
            this.radMcElem.AutoSizeDropDownHeight = true;
            this.radMcElem.AutoSizeDropDownToBestFit = true;
            this.radMcElem.DropDownMinSize = new System.Drawing.Size(0, 250);
            this.radMcElem.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.radMcElem.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radMcElem.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radMcElem.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.radMcElem.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.radMcElem.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.radMcElem.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.radMcElem.EditorControl.MasterTemplate.EnableFiltering = true;
            this.radMcElem.EditorControl.MasterTemplate.EnableGrouping = false;
            this.radMcElem.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.radMcElem.EditorControl.MasterTemplate.ViewDefinition = tableViewDefinition7;
            this.radMcElem.EditorControl.Name = "NestedRadGridView";
            this.radMcElem.EditorControl.ReadOnly = true;
            this.radMcElem.EditorControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radMcElem.EditorControl.ShowGroupPanel = false;
            this.radMcElem.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.radMcElem.EditorControl.TabIndex = 0;
            this.radMcElem.Enabled = false;
            this.radMcElem.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radMcElem.Location = new System.Drawing.Point(69, 61);
            this.radMcElem.Margin = new System.Windows.Forms.Padding(4);
            this.radMcElem.Name = "radMcElem";
            this.radMcElem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radMcElem.Size = new System.Drawing.Size(413, 23);
            this.radMcElem.TabIndex = 25;
            this.radMcElem.TabStop = false;
            this.radMcElem.Text = "חפש לפי מס פוליסה/רישוי";
            this.radMcElem.SelectedValueChanged += new System.EventHandler(this.radMcElem_SelectedValueChanged);
            this.radMcElem.TextChanged += new System.EventHandler(this.radMcElem_TextChanged);
            // SaveToClientTxt
            this.SaveToClientTxt.Enabled = false;
            this.SaveToClientTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.SaveToClientTxt.Location = new System.Drawing.Point(18, 31);
            this.SaveToClientTxt.Name = "SaveToClientTxt";
            this.SaveToClientTxt.Size = new System.Drawing.Size(464, 23);
            this.SaveToClientTxt.TabIndex = 4;
            // claimRdo
            this.claimRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.claimRdo.Location = new System.Drawing.Point(551, 124);
            this.claimRdo.Name = "claimRdo";
            this.claimRdo.Size = new System.Drawing.Size(75, 22);
            this.claimRdo.TabIndex = 3;
            this.claimRdo.TabStop = false;
            this.claimRdo.Text = "לתביעה";
            this.claimRdo.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.claimRdo_ToggleStateChanged);
            // lfePolRdo
            this.lfePolRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lfePolRdo.Location = new System.Drawing.Point(512, 93);
            this.lfePolRdo.Name = "lfePolRdo";
            this.lfePolRdo.Size = new System.Drawing.Size(114, 22);
            this.lfePolRdo.TabIndex = 2;
            this.lfePolRdo.TabStop = false;
            this.lfePolRdo.Text = "לפוליסת חיים";
            this.lfePolRdo.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.lfePolRdo_ToggleStateChanged);
            // elmPolRdo
            this.elmPolRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.elmPolRdo.Location = new System.Drawing.Point(482, 61);
            this.elmPolRdo.Name = "elmPolRdo";
            this.elmPolRdo.Size = new System.Drawing.Size(144, 22);
            this.elmPolRdo.TabIndex = 1;
            this.elmPolRdo.TabStop = false;
            this.elmPolRdo.Text = "לפוליסה אלמנטרי";
            this.elmPolRdo.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.elmPolRdo_ToggleStateChanged);
            // ClientRdo
            this.ClientRdo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ClientRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.ClientRdo.Location = new System.Drawing.Point(560, 31);
            this.ClientRdo.Name = "ClientRdo";
            this.ClientRdo.Size = new System.Drawing.Size(65, 22);
            this.ClientRdo.TabIndex = 0;
            this.ClientRdo.Text = "ללקוח";
            this.ClientRdo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.ClientRdo.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ClientRdo_ToggleStateChanged);
            // radGroupBox3
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.fldrNameTxt);
            this.radGroupBox3.Controls.Add(this.chckBoxFldrs);
            this.radGroupBox3.Controls.Add(this.cboFldrs);
            this.radGroupBox3.Controls.Add(this.radLabel5);
            this.radGroupBox3.Controls.Add(this.radLabel3);
            this.radGroupBox3.Controls.Add(this.radChckDdlAttchmnts);
            this.radGroupBox3.Controls.Add(this.commentsTxt);
            this.radGroupBox3.Controls.Add(this.radLabel2);
            this.radGroupBox3.Controls.Add(this.radLabel1);
            this.radGroupBox3.Controls.Add(this.subjectTxt);
            this.radGroupBox3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radGroupBox3.HeaderText = "נושא והערות";
            this.radGroupBox3.Location = new System.Drawing.Point(12, 296);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radGroupBox3.Size = new System.Drawing.Size(648, 228);
            this.radGroupBox3.TabIndex = 5;
            this.radGroupBox3.Text = "נושא והערות";
            // fldrNameTxt
            this.fldrNameTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.fldrNameTxt.Location = new System.Drawing.Point(338, 88);
            this.fldrNameTxt.Name = "fldrNameTxt";
            this.fldrNameTxt.Size = new System.Drawing.Size(227, 23);
            this.fldrNameTxt.TabIndex = 38;
            this.fldrNameTxt.Text = "מייל";
            // chckBoxFldrs
            this.chckBoxFldrs.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chckBoxFldrs.Location = new System.Drawing.Point(172, 90);
            this.chckBoxFldrs.Name = "chckBoxFldrs";
            this.chckBoxFldrs.Size = new System.Drawing.Size(102, 20);
            this.chckBoxFldrs.TabIndex = 36;
            this.chckBoxFldrs.Text = "בחר מרשימה";
            this.chckBoxFldrs.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chckBoxFldrs_ToggleStateChanged);
            // cboFldrs
            this.cboFldrs.DropDownMinSize = new System.Drawing.Size(0, 250);
            this.cboFldrs.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.cboFldrs.EditorControl.EnableCustomFiltering = true;
            this.cboFldrs.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cboFldrs.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboFldrs.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.cboFldrs.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.cboFldrs.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.cboFldrs.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.cboFldrs.EditorControl.MasterTemplate.EnableCustomFiltering = true;
            this.cboFldrs.EditorControl.MasterTemplate.EnableGrouping = false;
            this.cboFldrs.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.cboFldrs.EditorControl.MasterTemplate.ViewDefinition = tableViewDefinition8;
            this.cboFldrs.EditorControl.Name = "NestedRadGridView";
            this.cboFldrs.EditorControl.ReadOnly = true;
            this.cboFldrs.EditorControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cboFldrs.EditorControl.ShowGroupPanel = false;
            this.cboFldrs.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.cboFldrs.EditorControl.TabIndex = 0;
            this.cboFldrs.Enabled = false;
            this.cboFldrs.Font = new System.Drawing.Font("Tahoma", 11F);
            this.cboFldrs.Location = new System.Drawing.Point(18, 88);
            this.cboFldrs.Margin = new System.Windows.Forms.Padding(4);
            this.cboFldrs.Name = "cboFldrs";
            this.cboFldrs.NullText = "מייל";
            this.cboFldrs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cboFldrs.Size = new System.Drawing.Size(147, 23);
            this.cboFldrs.TabIndex = 35;
            this.cboFldrs.TabStop = false;
            this.cboFldrs.Text = "מייל";
            this.cboFldrs.UseCompatibleTextRendering = false;
            this.cboFldrs.SelectedIndexChanged += new System.EventHandler(this.cboFldrs_SelectedIndexChanged);
            // radLabel5
            this.radLabel5.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel5.Location = new System.Drawing.Point(575, 88);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(51, 22);
            this.radLabel5.TabIndex = 7;
            this.radLabel5.Text = "תיקייה";
            // radLabel3
            this.radLabel3.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel3.Location = new System.Drawing.Point(586, 58);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(39, 22);
            this.radLabel3.TabIndex = 6;
            this.radLabel3.Text = "קובץ";
            // radChckDdlAttchmnts
            this.radChckDdlAttchmnts.DropDownHeight = 107;
            this.radChckDdlAttchmnts.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radChckDdlAttchmnts.Location = new System.Drawing.Point(18, 60);
            this.radChckDdlAttchmnts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radChckDdlAttchmnts.Name = "radChckDdlAttchmnts";
            this.radChckDdlAttchmnts.Size = new System.Drawing.Size(547, 20);
            this.radChckDdlAttchmnts.TabIndex = 5;
            this.radChckDdlAttchmnts.ThemeName = "ControlDefault";
            // commentsTxt
            this.commentsTxt.AutoSize = false;
            this.commentsTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.commentsTxt.Location = new System.Drawing.Point(18, 117);
            this.commentsTxt.Multiline = true;
            this.commentsTxt.Name = "commentsTxt";
            this.commentsTxt.Size = new System.Drawing.Size(547, 90);
            this.commentsTxt.TabIndex = 4;
            // radLabel2
            this.radLabel2.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel2.Location = new System.Drawing.Point(574, 118);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(51, 22);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "הערות";
            // radLabel1
            this.radLabel1.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel1.Location = new System.Drawing.Point(586, 34);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(40, 22);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "נושא";
            // subjectTxt
            this.subjectTxt.Enabled = false;
            this.subjectTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.subjectTxt.Location = new System.Drawing.Point(18, 30);
            this.subjectTxt.Name = "subjectTxt";
            this.subjectTxt.ReadOnly = true;
            this.subjectTxt.Size = new System.Drawing.Size(547, 23);
            this.subjectTxt.TabIndex = 0;
            // saveEmailToCmd
            this.saveEmailToCmd.Font = new System.Drawing.Font("Tahoma", 11F);
            this.saveEmailToCmd.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.saveEmailToCmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveEmailToCmd.Location = new System.Drawing.Point(467, 560);
            this.saveEmailToCmd.Name = "saveEmailToCmd";
            this.saveEmailToCmd.Size = new System.Drawing.Size(193, 46);
            this.saveEmailToCmd.TabIndex = 6;
            this.saveEmailToCmd.Text = "שמור קבצים שנבחרו";
            this.saveEmailToCmd.Click += new System.EventHandler(this.saveEmailToCmd_Click);
            // clientIdTxt
            this.clientIdTxt.Location = new System.Drawing.Point(350, 560);
            this.clientIdTxt.Name = "clientIdTxt";
            this.clientIdTxt.Size = new System.Drawing.Size(111, 20);
            this.clientIdTxt.TabIndex = 32;
            this.clientIdTxt.Visible = false;
            // clientNumTxt
            this.clientNumTxt.Location = new System.Drawing.Point(225, 560);
            this.clientNumTxt.Name = "clientNumTxt";
            this.clientNumTxt.Size = new System.Drawing.Size(119, 20);
            this.clientNumTxt.TabIndex = 31;
            this.clientNumTxt.Visible = false;
            // PolClaimId_Selected
            this.PolClaimId_Selected.Location = new System.Drawing.Point(104, 560);
            this.PolClaimId_Selected.Name = "PolClaimId_Selected";
            this.PolClaimId_Selected.Size = new System.Drawing.Size(115, 20);
            this.PolClaimId_Selected.TabIndex = 30;
            this.PolClaimId_Selected.Visible = false;
            // pictureLoad
            this.pictureLoad.Location = new System.Drawing.Point(12, 560);
            this.pictureLoad.Name = "pictureLoad";
            this.pictureLoad.Size = new System.Drawing.Size(50, 41);
            this.pictureLoad.TabIndex = 33;
            this.pictureLoad.Text = "radWaitingBar1";
            this.pictureLoad.Visible = false;
            this.pictureLoad.WaitingDirection = Telerik.WinControls.ProgressOrientation.Left;
            this.pictureLoad.WaitingIndicators.Add(this.lineRingWaitingBarIndicatorElement1);
            this.pictureLoad.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.AtoMsLoading;
            // lineRingWaitingBarIndicatorElement1
            this.lineRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lineRingWaitingBarIndicatorElement1.Name = "lineRingWaitingBarIndicatorElement1";
            this.lineRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lineRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // radLabel4
            this.radLabel4.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel4.Location = new System.Drawing.Point(858, 24);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(68, 22);
            this.radLabel4.TabIndex = 35;
            this.radLabel4.Text = "חפש לפי";
            // searchByDrpdn
            this.searchByDrpdn.Font = new System.Drawing.Font("Tahoma", 11F);
            radListDataItem1.Text = "שם לקוח";
            radListDataItem2.Text = "זהות";
            radListDataItem3.Text = "רישוי";
            radListDataItem4.Text = "דוא\"ל שולח";
            radListDataItem5.Text = "דוא\"ל מקבל";
            this.searchByDrpdn.Items.Add(radListDataItem1);
            this.searchByDrpdn.Items.Add(radListDataItem2);
            this.searchByDrpdn.Items.Add(radListDataItem3);
            this.searchByDrpdn.Items.Add(radListDataItem4);
            this.searchByDrpdn.Items.Add(radListDataItem5);
            this.searchByDrpdn.Location = new System.Drawing.Point(676, 24);
            this.searchByDrpdn.Name = "searchByDrpdn";
            this.searchByDrpdn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.searchByDrpdn.RootElement.AccessibleDescription = "חפש לפי";
            this.searchByDrpdn.RootElement.AccessibleName = "חפש לפי";
            this.searchByDrpdn.Size = new System.Drawing.Size(176, 23);
            this.searchByDrpdn.TabIndex = 34;
            this.searchByDrpdn.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.searchByDrpdn_SelectedIndexChanged);
            // radSearchBttn
            this.radSearchBttn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radSearchBttn.Image = global::DrareZa.Properties.Resources.search;
            this.radSearchBttn.Location = new System.Drawing.Point(711, 129);
            this.radSearchBttn.Name = "radSearchBttn";
            this.radSearchBttn.Size = new System.Drawing.Size(50, 20);
            this.radSearchBttn.TabIndex = 36;
            this.radSearchBttn.Text = "חפש";
            this.radSearchBttn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radSearchBttn.Click += new System.EventHandler(this.radSearchBttn_Click);
            // HistoryClientsBtn
            this.HistoryClientsBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.HistoryClientsBtn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.HistoryClientsBtn.Image = global::DrareZa.Properties.Resources.clock_history_frame;
            this.HistoryClientsBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.HistoryClientsBtn.Location = new System.Drawing.Point(676, 129);
            this.HistoryClientsBtn.Name = "HistoryClientsBtn";
            this.HistoryClientsBtn.Size = new System.Drawing.Size(29, 20);
            this.HistoryClientsBtn.TabIndex = 37;
            this.HistoryClientsBtn.Click += new System.EventHandler(this.HistoryClientsBtn_Click);
            // radLabel6
            this.radLabel6.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel6.Location = new System.Drawing.Point(595, 54);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(47, 22);
            this.radLabel6.TabIndex = 41;
            this.radLabel6.Text = "מקבל";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // radToTxt
            this.radToTxt.BackColor = System.Drawing.Color.LightBlue;
            this.radToTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radToTxt.Location = new System.Drawing.Point(13, 53);
            this.radToTxt.Name = "radToTxt";
            this.radToTxt.ReadOnly = true;
            this.radToTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radToTxt.Size = new System.Drawing.Size(564, 23);
            this.radToTxt.TabIndex = 40;
            // radLabelSndr
            this.radLabelSndr.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabelSndr.Location = new System.Drawing.Point(598, 25);
            this.radLabelSndr.Name = "radLabelSndr";
            this.radLabelSndr.Size = new System.Drawing.Size(44, 22);
            this.radLabelSndr.TabIndex = 39;
            this.radLabelSndr.Text = "שולח";
            this.radLabelSndr.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // radSndrTxt
            this.radSndrTxt.BackColor = System.Drawing.Color.LightBlue;
            this.radSndrTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radSndrTxt.Location = new System.Drawing.Point(13, 24);
            this.radSndrTxt.Name = "radSndrTxt";
            this.radSndrTxt.ReadOnly = true;
            this.radSndrTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radSndrTxt.Size = new System.Drawing.Size(564, 23);
            this.radSndrTxt.TabIndex = 38;
            // RadSaveAttachment
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(938, 621);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.radToTxt);
            this.Controls.Add(this.radLabelSndr);
            this.Controls.Add(this.radSndrTxt);
            this.Controls.Add(this.HistoryClientsBtn);
            this.Controls.Add(this.radSearchBttn);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.searchByDrpdn);
            this.Controls.Add(this.pictureLoad);
            this.Controls.Add(this.clientIdTxt);
            this.Controls.Add(this.clientNumTxt);
            this.Controls.Add(this.PolClaimId_Selected);
            this.Controls.Add(this.saveEmailToCmd);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.dataGridClients);
            this.Controls.Add(this.clientSearchTxt);
            this.Controls.Add(this.radGroupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadSaveAttachment";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "מגדלור - שמירת קבצים מצורפים";
            this.Load += new System.EventHandler(this.RadSaveAttachment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntctRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clntRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllElmChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcClaim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMcElem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveToClientTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.claimRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfePolRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elmPolRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldrNameTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckBoxFldrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFldrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChckDdlAttchmnts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentsTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveEmailToCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNumTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolClaimId_Selected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchByDrpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSearchBttn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryClientsBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSndr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSndrTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RadGroupBox radGroupBox1;
        private RadRadioButton cntctRdo;
        private RadRadioButton clntRdo;
        private RadTextBox clientSearchTxt;
        private RadGridView dataGridClients;
        private RadGroupBox radGroupBox2;
        private RadMultiColumnComboBox radMcClaim;
        private RadMultiColumnComboBox radMcLife;
        private RadMultiColumnComboBox radMcElem;
        private RadTextBox SaveToClientTxt;
        private RadRadioButton claimRdo;
        private RadRadioButton lfePolRdo;
        private RadRadioButton elmPolRdo;
        private RadRadioButton ClientRdo;
        private RadGroupBox radGroupBox3;
        private RadTextBox commentsTxt;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadTextBox subjectTxt;
        private RadButton saveEmailToCmd;
        private RadCheckedDropDownList radChckDdlAttchmnts;
        private RadLabel radLabel3;
        private RadTextBox clientIdTxt;
        private RadTextBox clientNumTxt;
        private RadTextBox PolClaimId_Selected;
        private RadWaitingBar pictureLoad;
        private LineRingWaitingBarIndicatorElement lineRingWaitingBarIndicatorElement1;
        private RadCheckBox AllElmChk;
        private RadLabel radLabel4;
        private RadDropDownList searchByDrpdn;
        private RadButton radSearchBttn;
        private RadButton HistoryClientsBtn;
        private RadLabel radLabel5;
        private RadMultiColumnComboBox cboFldrs;
        private RadCheckBox chckBoxFldrs;
        private RadTextBox fldrNameTxt;
        private TS.RadThemeManager radThemeManager1;
        private RadLabel radLabel6;
        private RadTextBox radToTxt;
        private RadLabel radLabelSndr;
        private RadTextBox radSndrTxt;
    }
}
