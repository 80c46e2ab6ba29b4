// OutlookHost's window, standing in for Outlook's explorer: the add-in's ribbon tabs as rows of
// buttons that run the ribbon's Click handlers, and the mails of a folder, whose selection is
// ActiveExplorer().Selection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace OutlookHost
{
    public class HostWindow : Form
    {
        private readonly List<MailItem> mails;
        public readonly ListView MailList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        public readonly FlowLayoutPanel RibbonBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };

        /// <summary>Reads the mails and the profile's accounts of mailFolder, then loads the add-in as VSTO does.</summary>
        public HostWindow(Assembly addIn, string mailFolder)
        {
            Text = "Outlook";
            Size = new Size(1000, 600);
            var app = new Microsoft.Office.Interop.Outlook.Application();
            string accounts = Path.Combine(mailFolder, "accounts.txt");
            if (File.Exists(accounts))
                foreach (var line in File.ReadAllLines(accounts).Where(l => l.Contains("|")))
                    app.Session.Accounts.Add(new Account { DisplayName = line.Split('|')[0], SmtpAddress = line.Split('|')[1] });
            mails = Directory.GetFiles(mailFolder, "*.eml").OrderBy(f => f).Select(MailItem.Load).ToList();

            MailList.Columns.Add("From", 200);
            MailList.Columns.Add("Subject", 500);
            MailList.Columns.Add("Attachments", 120);
            foreach (var mail in mails)
                MailList.Items.Add(new ListViewItem(new[] { mail.SenderEmailAddress, mail.Subject, mail.Attachments.Count.ToString() }) { Tag = mail });
            MailList.SelectedIndexChanged += (s, e) =>
                app.ActiveExplorer().Selection.Set(MailList.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
            Controls.Add(MailList);
            Controls.Add(RibbonBar);

            Type addInType = addIn.GetTypes().First(t => typeof(OutlookAddInBase).IsAssignableFrom(t));
            var addInObject = (OutlookAddInBase)Activator.CreateInstance(addInType, new Factory(), null);
            // Only visible tabs are shown, each as its own row; a tab's ControlId, custom or
            // Office's own, is not looked at, unlike Outlook, which merges an Office tab's groups
            // into that tab.
            foreach (RibbonBase ribbon in addInObject.Load())
                foreach (RibbonTab tab in ribbon.Tabs.Where(t => t.Visible))
                    ShowTab(tab);
            if (MailList.Items.Count > 0) MailList.Items[0].Selected = true;
        }

        private void ShowTab(RibbonTab tab)
        {
            RibbonBar.Controls.Add(new Label { Text = tab.Label, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(6, 18, 6, 0) });
            foreach (RibbonGroup group in tab.Groups.Where(g => g.Visible))
            {
                var box = new GroupBox { Text = group.Label, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, RightToLeft = RightToLeft.Yes };
                var row = new FlowLayoutPanel { Location = new Point(4, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, RightToLeft = RightToLeft.Yes };
                foreach (RibbonComponent item in group.Items.Where(i => i.Visible))
                {
                    // Only buttons and labels are drawn; separators and any other ribbon item are
                    // dropped, and a button's image and size are not used, unlike Outlook's
                    // ribbon.
                    if (item is RibbonButton button)
                    {
                        var control = new Button { Text = button.Label, Name = button.Name, AutoSize = true };
                        control.Click += (s, e) => button.PerformClick();
                        row.Controls.Add(control);
                    }
                    else if (item is RibbonLabel label)
                        row.Controls.Add(new Label { Text = label.Label, Name = label.Name, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
                }
                box.Controls.Add(row);
                RibbonBar.Controls.Add(box);
            }
        }
    }
}
