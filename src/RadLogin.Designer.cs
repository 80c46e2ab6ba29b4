using System;

namespace DrareZa
{
    partial class RadLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadLogin));
            this.usrTxt = new Telerik.WinControls.UI.RadTextBox();
            this.pwdTxt = new Telerik.WinControls.UI.RadTextBox();
            this.LoginUserBtn = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.RememberMeChk = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.usrTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwdTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberMeChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // usrTxt
            // 
            this.usrTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.usrTxt.Location = new System.Drawing.Point(12, 12);
            this.usrTxt.Name = "usrTxt";
            this.usrTxt.Size = new System.Drawing.Size(228, 23);
            this.usrTxt.TabIndex = 4;
            // 
            // pwdTxt
            // 
            this.pwdTxt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.pwdTxt.Location = new System.Drawing.Point(12, 46);
            this.pwdTxt.Name = "pwdTxt";
            this.pwdTxt.PasswordChar = '*';
            this.pwdTxt.Size = new System.Drawing.Size(228, 23);
            this.pwdTxt.TabIndex = 5;
            // 
            // LoginUserBtn
            // 
            this.LoginUserBtn.Font = new System.Drawing.Font("Tahoma", 11F);
            this.LoginUserBtn.Location = new System.Drawing.Point(213, 102);
            this.LoginUserBtn.Name = "LoginUserBtn";
            this.LoginUserBtn.Size = new System.Drawing.Size(133, 34);
            this.LoginUserBtn.TabIndex = 6;
            this.LoginUserBtn.Text = "התחבר";
            this.LoginUserBtn.Click += new System.EventHandler(this.LoginUserBtn_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel1.Location = new System.Drawing.Point(255, 16);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radLabel1.Size = new System.Drawing.Size(91, 22);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "שם משתמש";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Tahoma", 11F);
            this.radLabel2.Location = new System.Drawing.Point(292, 52);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radLabel2.Size = new System.Drawing.Size(54, 22);
            this.radLabel2.TabIndex = 11;
            this.radLabel2.Text = "סיסמא";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // RememberMeChk
            // 
            this.RememberMeChk.Font = new System.Drawing.Font("Tahoma", 11F);
            this.RememberMeChk.Location = new System.Drawing.Point(12, 108);
            this.RememberMeChk.Name = "RememberMeChk";
            this.RememberMeChk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RememberMeChk.Size = new System.Drawing.Size(82, 22);
            this.RememberMeChk.TabIndex = 12;
            this.RememberMeChk.Text = "זכור אותי";
            // 
            // RadLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(363, 156);
            this.Controls.Add(this.RememberMeChk);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.LoginUserBtn);
            this.Controls.Add(this.pwdTxt);
            this.Controls.Add(this.usrTxt);
            this.Font = new System.Drawing.Font("Tahoma", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadLogin";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "cytetec - חיבור לתוכנה";
            this.Load += new System.EventHandler(this.RadLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.usrTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwdTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RememberMeChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
