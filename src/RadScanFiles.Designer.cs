namespace DrareZa
{
    partial class RadScanFiles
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadScanFiles));
            this.dataGridClients = new Telerik.WinControls.UI.RadGridView();
            this.radImgView = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.cntctRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.clntRdo = new Telerik.WinControls.UI.RadRadioButton();
            this.clientSearchTxt = new Telerik.WinControls.UI.RadTextBox();
            this.AttachSelectedFiles = new Telerik.WinControls.UI.RadButton();
            this.clientIdTxt = new Telerik.WinControls.UI.RadTextBox();
            this.clientNumTxt = new Telerik.WinControls.UI.RadTextBox();
            this.SaveToClientTxt = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SearchDocTxt = new Telerik.WinControls.UI.RadTextBox();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.waitingBarIndicatorElement2 = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
            this.waitingBarIndicatorElement1 = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
            this.radSearchBttn = new Telerik.WinControls.UI.RadButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.searchByDrpdn = new Telerik.WinControls.UI.RadDropDownList();
            this.HistoryClientsBtn = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radImgView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radImgView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntctRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clntRdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachSelectedFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNumTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveToClientTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchDocTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSearchBttn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchByDrpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryClientsBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridClients
            // 
            this.dataGridClients.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dataGridClients.Location = new System.Drawing.Point(815, 149);
            this.dataGridClients.MasterTemplate.AllowColumnChooser = false;
            this.dataGridClients.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dataGridClients.MasterTemplate.AllowColumnReorder = false;
            this.dataGridClients.MasterTemplate.AllowColumnResize = false;
            this.dataGridClients.MasterTemplate.AllowDragToGroup = false;
            this.dataGridClients.MasterTemplate.AllowEditRow = false;
            this.dataGridClients.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dataGridClients.MasterTemplate.AllowRowResize = false;
            this.dataGridClients.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.dataGridClients.MasterTemplate.EnableGrouping = false;
            this.dataGridClients.MasterTemplate.EnableSorting = false;
            this.dataGridClients.MasterTemplate.ShowColumnHeaders = false;
            this.dataGridClients.MasterTemplate.ShowFilteringRow = false;
            this.dataGridClients.MasterTemplate.ShowRowHeaderColumn = false;
            this.dataGridClients.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dataGridClients.Name = "dataGridClients";
            this.dataGridClients.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dataGridClients.ShowCellErrors = false;
            this.dataGridClients.ShowGroupPanel = false;
            this.dataGridClients.ShowGroupPanelScrollbars = false;
            this.dataGridClients.ShowNoDataText = false;
            this.dataGridClients.ShowRowErrors = false;
            this.dataGridClients.Size = new System.Drawing.Size(228, 459);
            this.dataGridClients.TabIndex = 0;
            this.dataGridClients.Click += new System.EventHandler(this.dataGridClients_Click);
            // 
            // radImgView
            // 
            this.radImgView.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radImgView.Location = new System.Drawing.Point(4, 98);
            this.radImgView.MasterTemplate.AllowAddNewRow = false;
            this.radImgView.MasterTemplate.AllowCellContextMenu = false;
            this.radImgView.MasterTemplate.AllowColumnChooser = false;
            this.radImgView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radImgView.MasterTemplate.AllowColumnReorder = false;
            this.radImgView.MasterTemplate.AllowDeleteRow = false;
            this.radImgView.MasterTemplate.AllowDragToGroup = false;
            this.radImgView.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.radImgView.MasterTemplate.AllowRowResize = false;
            this.radImgView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radImgView.MasterTemplate.ShowFilteringRow = false;
            this.radImgView.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.radImgView.Name = "radImgView";
            this.radImgView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radImgView.ShowNoDataText = false;
            this.radImgView.Size = new System.Drawing.Size(805, 510);
            this.radImgView.TabIndex = 1;
            this.radImgView.DoubleClick += new System.EventHandler(this.radImgView_DoubleClick);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.cntctRdo);
            this.radGroupBox1.Controls.Add(this.clntRdo);
            this.radGroupBox1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.radGroupBox1.HeaderText = "חיפוש";
            this.radGroupBox1.Location = new System.Drawing.Point(815, 51);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radGroupBox1.Size = new System.Drawing.Size(228, 55);
            this.radGroupBox1.TabIndex = 2;
            this.radGroupBox1.Text = "חיפוש";
            // 
            // cntctRdo
            // 
            this.cntctRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.cntctRdo.Location = new System.Drawing.Point(12, 22);
            this.cntctRdo.Name = "cntctRdo";
            this.cntctRdo.Size = new System.Drawing.Size(90, 22);
            this.cntctRdo.TabIndex = 1;
            this.cntctRdo.TabStop = false;
            this.cntctRdo.Text = "אנשי קשר";
            // 
            // clntRdo
            // 
            this.clntRdo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clntRdo.Font = new System.Drawing.Font("Tahoma", 11F);
            this.clntRdo.Location = new System.Drawing.Point(142, 21);
            this.clntRdo.Name = "clntRdo";
            this.clntRdo.Size = new System.Drawing.Size(70, 22);
            this.clntRdo.TabIndex = 0;
            this.clntRdo.Text = "לקוחות";
            this.clntRdo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // clientSearchTxt
            // 
            this.clientSearchTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.clientSearchTxt.Location = new System.Drawing.Point(903, 115);
            this.clientSearchTxt.Name = "clientSearchTxt";
            this.clientSearchTxt.Size = new System.Drawing.Size(140, 23);
            this.clientSearchTxt.TabIndex = 3;
            this.clientSearchTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clientSearchTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clientSearchTxt_KeyUp);
            // 
            // AttachSelectedFiles
            // 
            this.AttachSelectedFiles.Font = new System.Drawing.Font("Tahoma", 11F);
            this.AttachSelectedFiles.Location = new System.Drawing.Point(4, 69);
            this.AttachSelectedFiles.Name = "AttachSelectedFiles";
            this.AttachSelectedFiles.Size = new System.Drawing.Size(177, 23);
            this.AttachSelectedFiles.TabIndex = 4;
            this.AttachSelectedFiles.Text = "טען קבצים למייל";
            this.AttachSelectedFiles.Click += new System.EventHandler(this.AttachSelectedFiles_Click);
            // 
            // clientIdTxt
            // 
            this.clientIdTxt.Enabled = false;
            this.clientIdTxt.Location = new System.Drawing.Point(229, 49);
            this.clientIdTxt.Name = "clientIdTxt";
            this.clientIdTxt.Size = new System.Drawing.Size(125, 20);
            this.clientIdTxt.TabIndex = 5;
            this.clientIdTxt.Visible = false;
            // 
            // clientNumTxt
            // 
            this.clientNumTxt.Location = new System.Drawing.Point(385, 48);
            this.clientNumTxt.Name = "clientNumTxt";
            this.clientNumTxt.Size = new System.Drawing.Size(125, 20);
            this.clientNumTxt.TabIndex = 6;
            this.clientNumTxt.Visible = false;
            // 
            // SaveToClientTxt
            // 
            this.SaveToClientTxt.Enabled = false;
            this.SaveToClientTxt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.SaveToClientTxt.Location = new System.Drawing.Point(195, 15);
            this.SaveToClientTxt.Name = "SaveToClientTxt";
            this.SaveToClientTxt.Size = new System.Drawing.Size(614, 25);
            this.SaveToClientTxt.TabIndex = 7;
            this.SaveToClientTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel1.Location = new System.Drawing.Point(709, 70);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 22);
            this.radLabel1.TabIndex = 9;
            this.radLabel1.Text = "חפש מסמכים";
            // 
            // SearchDocTxt
            // 
            this.SearchDocTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.SearchDocTxt.Location = new System.Drawing.Point(195, 69);
            this.SearchDocTxt.Name = "SearchDocTxt";
            this.SearchDocTxt.Size = new System.Drawing.Size(508, 23);
            this.SearchDocTxt.TabIndex = 10;
            this.SearchDocTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SearchDocTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchDocTxt_KeyUp);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(13, 13);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(130, 24);
            this.radWaitingBar1.TabIndex = 11;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.Visible = false;
            this.radWaitingBar1.WaitingIndicators.Add(this.waitingBarIndicatorElement2);
            this.radWaitingBar1.WaitingIndicators.Add(this.waitingBarIndicatorElement1);
            // 
            // waitingBarIndicatorElement2
            // 
            this.waitingBarIndicatorElement2.Name = "waitingBarIndicatorElement2";
            this.waitingBarIndicatorElement2.StretchHorizontally = false;
            // 
            // waitingBarIndicatorElement1
            // 
            this.waitingBarIndicatorElement1.Name = "waitingBarIndicatorElement1";
            this.waitingBarIndicatorElement1.StretchHorizontally = false;
            // 
            // radSearchBttn
            // 
            this.radSearchBttn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radSearchBttn.Image = global::DrareZa.Properties.Resources.search;
            this.radSearchBttn.Location = new System.Drawing.Point(847, 115);
            this.radSearchBttn.Name = "radSearchBttn";
            this.radSearchBttn.Size = new System.Drawing.Size(50, 28);
            this.radSearchBttn.TabIndex = 37;
            this.radSearchBttn.Text = "חפש";
            this.radSearchBttn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radSearchBttn.Click += new System.EventHandler(this.radSearchBttn_Click);
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel4.Location = new System.Drawing.Point(988, 17);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(68, 22);
            this.radLabel4.TabIndex = 39;
            this.radLabel4.Text = "חפש לפי";
            // 
            // searchByDrpdn
            // 
            this.searchByDrpdn.Font = new System.Drawing.Font("Tahoma", 11F);
            radListDataItem1.Text = "שם לקוח";
            radListDataItem2.Text = "זהות";
            radListDataItem3.Text = "רישוי";
            this.searchByDrpdn.Items.Add(radListDataItem1);
            this.searchByDrpdn.Items.Add(radListDataItem2);
            this.searchByDrpdn.Items.Add(radListDataItem3);
            this.searchByDrpdn.Location = new System.Drawing.Point(815, 17);
            this.searchByDrpdn.Name = "searchByDrpdn";
            this.searchByDrpdn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.searchByDrpdn.RootElement.AccessibleDescription = "חפש לפי";
            this.searchByDrpdn.RootElement.AccessibleName = "חפש לפי";
            this.searchByDrpdn.Size = new System.Drawing.Size(167, 23);
            this.searchByDrpdn.TabIndex = 38;
            // 
            // HistoryClientsBtn
            // 
            this.HistoryClientsBtn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.HistoryClientsBtn.Image = global::DrareZa.Properties.Resources.clock_history_frame;
            this.HistoryClientsBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.HistoryClientsBtn.Location = new System.Drawing.Point(815, 115);
            this.HistoryClientsBtn.Name = "HistoryClientsBtn";
            this.HistoryClientsBtn.Size = new System.Drawing.Size(27, 30);
            this.HistoryClientsBtn.TabIndex = 40;
            this.HistoryClientsBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.HistoryClientsBtn.Click += new System.EventHandler(this.HistoryClientsBtn_Click);
            // 
            // RadScanFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1053, 616);
            this.Controls.Add(this.HistoryClientsBtn);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.searchByDrpdn);
            this.Controls.Add(this.radSearchBttn);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.SearchDocTxt);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.SaveToClientTxt);
            this.Controls.Add(this.clientNumTxt);
            this.Controls.Add(this.clientIdTxt);
            this.Controls.Add(this.AttachSelectedFiles);
            this.Controls.Add(this.clientSearchTxt);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radImgView);
            this.Controls.Add(this.dataGridClients);
            this.Font = new System.Drawing.Font("Tahoma", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadScanFiles";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "אלוני - צירוף קבצים למייל";
            this.Load += new System.EventHandler(this.RadScanFiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radImgView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radImgView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntctRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clntRdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachSelectedFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNumTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveToClientTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchDocTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSearchBttn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchByDrpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryClientsBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView dataGridClients;
        private Telerik.WinControls.UI.RadGridView radImgView;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadRadioButton clntRdo;
        private Telerik.WinControls.UI.RadTextBox clientSearchTxt;
        private Telerik.WinControls.UI.RadRadioButton cntctRdo;
        private Telerik.WinControls.UI.RadButton AttachSelectedFiles;
        private Telerik.WinControls.UI.RadTextBox clientIdTxt;
        private Telerik.WinControls.UI.RadTextBox clientNumTxt;
        private Telerik.WinControls.UI.RadTextBox SaveToClientTxt;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox SearchDocTxt;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.WaitingBarIndicatorElement waitingBarIndicatorElement2;
        private Telerik.WinControls.UI.WaitingBarIndicatorElement waitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadButton radSearchBttn;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadDropDownList searchByDrpdn;
        private Telerik.WinControls.UI.RadButton HistoryClientsBtn;
    }
}
