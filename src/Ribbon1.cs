/*
 * Handles the clicks on the add-in's Outlook ribbon buttons. Every button except login and
 * accounts first checks for Settings.ini under Global.OutlookPath, and shows a notice instead of
 * acting when the file is absent. The two save buttons and the scan button open modal dialogs.
 * Compose, reply, reply-all and forward each build a new mail item, attach by value each file
 * found in the Attachments folder, and display it. They then delete from that folder only the
 * files that were attached, so whatever sits there is attached to the next message these handlers
 * create. Application objects come from several sources: a new instance,
 * Globals.ThisAddIn.CurrentApplication() or Global.OutlookApp.
 */
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

namespace DrareZa
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Holds a single static helper that produces an Outlook Application object.
        /// </summary>
        private class OutAppClass
        {
            /// <summary>
            /// The process check only picks the first attempt. With an OUTLOOK process running, it
            /// tries GetActiveObject first, and if that throws it falls back to the same
            /// create-and-logon steps used when no such process exists. A running object that is
            /// not an Application turns into null through the as cast, and that null is returned.
            /// </summary>
            static public Microsoft.Office.Interop.Outlook.Application GetApplicationObject()
            {
                Microsoft.Office.Interop.Outlook.Application application = null;

                // Check whether there is an Outlook process running.
                if (Process.GetProcessesByName("OUTLOOK").Count() > 0)
                {
                    // If so, use the GetActiveObject method to obtain the process and cast it to an Application object.
                    try
                    {
                        application = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                    }
                    catch (System.Exception)
                    {
                        application = new Microsoft.Office.Interop.Outlook.Application();
                        Microsoft.Office.Interop.Outlook.NameSpace nameSpace =
                            application.GetNamespace("MAPI");
                        // Logon gets empty profile and password strings and Missing for the
                        // remaining arguments. The namespace reference is then dropped, so only
                        // the Application is returned.
                        nameSpace.Logon("", "", System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        nameSpace = null;
                    }
                }
                else
                {
                    // Same create-and-logon steps as the catch branch above, so a change to one
                    // should be made to both.
                    application = new Microsoft.Office.Interop.Outlook.Application();
                    Microsoft.Office.Interop.Outlook.NameSpace nameSpace =
                        application.GetNamespace("MAPI");
                    nameSpace.Logon("", "", System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    nameSpace = null;
                }
              
                return application;
            }

        }

        /// <summary>
        /// The designer file wires this to the ribbon's Load event, so it has to stay even while it
        /// is empty.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {

        }

        private void LoginBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // Show is modeless, so the click returns at once while the login window stays open.
            // This handler and AccountBttn_Click are the only ones not gated on Settings.ini.
            RadLogin login = new RadLogin();
            login.Show();
          
        }

        private void AccountBttn_Click(object sender, RibbonControlEventArgs e)
        {
            // The designer sets this button's Visible to false, so it shows only if other code
            // makes it visible. It also creates its own Application object instead of reusing one.
            OutlookAccount outlook = new OutlookAccount();
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            outlook.DisplayAccountInformation(outlookApp);
        }

        private void EmailDetails_Click(object sender, RibbonControlEventArgs e)
        {
            // Settings.ini works as a gate here and in every handler below: if it is missing, a
            // notice is shown and nothing else runs.
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                RadSaveEmail save = new RadSaveEmail();
                // ShowDialog blocks until the dialog closes, and no mail item is passed to it from
                // here.
                save.ShowDialog();
            }
        }

        private void SaveAttachment_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                Microsoft.Office.Interop.Outlook.Application olApplication =
               new Microsoft.Office.Interop.Outlook.Application();
                // Get the selected message.
                if (olApplication.ActiveExplorer().Selection.Count > 0)
                {
                    // The user could select a folder instead
                    // of a message so check it.
                    Object selObject = olApplication.ActiveExplorer().Selection[1];
                    // Outlook collections start at 1, so index 1 is the first selected item and
                    // the only one inspected. If nothing is selected, or the first item is not a
                    // MailItem, the click ends with no message.
                    if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        MailItem item = selObject as MailItem;

                        Microsoft.Office.Interop.Outlook.Attachments myAttachments = item.Attachments;

                        // A message with zero attachments gets a notice and never opens
                        // RadSaveAttachment.
                        if (myAttachments.Count > 0)
                        {


                            // The dialog receives nothing from this method; the attachment count
                            // only decides whether it opens.
                            RadSaveAttachment save = new RadSaveAttachment();
                            save.ShowDialog();

                        }
                        else
                            System.Windows.Forms.MessageBox.Show("אין בהודעה זו קבצים לשמירה", "שחף תוכנה");
                    }
                }
            }
        }

        private void AttachFromZenranor_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                try
                {
                    // Exceptions from building or running the scan dialog are shown as the message
                    // followed by the inner exception. A missing inner exception adds nothing
                    // after the space.
                    RadScanFiles scan = new RadScanFiles();
                    scan.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.InnerException);
                }
            }
        }

        private void Compose_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                string settingsFolder = Global.OutlookPath("Settings");
                // CreateDirectory does nothing when the folder is already present.
                Directory.CreateDirectory(settingsFolder);
                Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
                // CreateItem returns a new, unsaved mail item that is filled below and shown to
                // the user.
                Microsoft.Office.Interop.Outlook._MailItem oMsg = (Microsoft.Office.Interop.Outlook._MailItem)oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                string attachmentsFolder = Global.OutlookPath("Attachments");
                DirectoryInfo directory = new DirectoryInfo(attachmentsFolder);
                // The Attachments folder must exist, because GetFiles throws otherwise, and this
                // step sits outside the try below. The file list is taken once here, so files that
                // appear later are neither attached nor deleted.
                FileInfo[] files = directory.GetFiles();
                var attached = new System.Collections.Generic.List<string>();
                // The count comes from a second listing of the same folder. It only decides
                // whether the loop runs, while the loop walks the earlier snapshot. For example,
                // two files in the snapshot and zero in this listing means nothing is attached.
                int fileCount = new DirectoryInfo(attachmentsFolder).GetFiles().Length;

                try
                {
                    // If one Add throws, files attached before it stay on the message and the rest
                    // are skipped. The message is still displayed, and afterwards only the attached
                    // files are removed from the folder.
                    if (fileCount > 0)
                    {
                        foreach (FileInfo file in files)
                        {
                            // olByValue adds the file as an ordinary attachment. Its path is
                            // recorded only after Add succeeds, so a file that failed to attach is
                            // never deleted later.
                            oMsg.Attachments.Add(file.FullName,
                                    Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                            attached.Add(file.FullName);
                        }
                    }
                
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("בעיה בצירוף אחד הקבצים " + ex.Message + " " + ex.InnerException);
                }

                // Display(true) is modal, so the method waits here until the user closes the
                // message window and only then clears the staged files.
                oMsg.Display(true);

                DirectoryInfo directory1 = new DirectoryInfo(Global.OutlookPath("Attachments"));

                // Files are matched by full path against the attached list. Example: a.pdf and
                // b.txt are staged and attached, then c.doc is written during the modal display;
                // afterwards only c.doc remains in the folder.
                foreach (FileInfo f in directory1.GetFiles().Where(x => attached.Contains(x.FullName)))
                    f.Delete();

            }
        }

        private void ReplyCmd_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                try
                {
                    // Reply takes its Application from Globals.ThisAddIn.CurrentApplication(),
                    // while reply-all and forward below use Global.OutlookApp. Apart from that and
                    // the action name, the three handlers follow the same steps.
                    Microsoft.Office.Interop.Outlook.Application olApplication =
                        Globals.ThisAddIn.CurrentApplication();
                    // Get the selected message.
                    if (olApplication.ActiveExplorer().Selection.Count > 0)
                    {
                        // The user could select a folder instead
                        // of a message so check it.
                        Object selObject = olApplication.ActiveExplorer().Selection[1];
                        // Declared outside the MailItem check so the deletion step below compiles
                        // and runs on every path. It stays empty unless files are actually
                        // attached.
                        var attached = new System.Collections.Generic.List<string>();
                        if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            MailItem item = selObject as MailItem;

                            Actions actions = item.Actions;
                            // The action is looked up by the name "Reply". The Actions collection
                            // is released right after the lookup because only the Action itself is
                            // used afterwards.
                            Microsoft.Office.Interop.Outlook.Action replyAction = actions["Reply"];
                            if (Marshal.IsComObject(actions)) Marshal.ReleaseComObject(actions);


                            // When the lookup yields null, the user gets the RadOfficeInstall
                            // dialog instead of a reply.
                            if (replyAction == null)
                            {
                                RadOfficeInstall install = new RadOfficeInstall();
                                install.ShowDialog();
                                // Returning here skips clearing the staging folder, so the staged
                                // files stay for the next attempt.
                                return;
                            }

                            // Including the original text makes the new reply quote the selected
                            // message.
                            replyAction.ReplyStyle = Microsoft.Office.Interop.Outlook.OlActionReplyStyle.olIncludeOriginalText;

                            // Execute creates the reply item. The as cast gives null if the result
                            // is not a MailItem.
                            Microsoft.Office.Interop.Outlook._MailItem newItem =

                            replyAction.Execute() as Microsoft.Office.Interop.Outlook.MailItem;

                            // Releases the Action's COM reference once the reply item exists.
                            if (Marshal.IsComObject(replyAction)) Marshal.ReleaseComObject(replyAction);


                            DirectoryInfo directory = new DirectoryInfo(Global.OutlookPath("Attachments"));
                            FileInfo[] files = directory.GetFiles();
                            // Same snapshot-then-count pattern as in Compose_Click: the loop walks
                            // the list from the line above, and the count only gates it.
                            int fileCount = new DirectoryInfo(Global.OutlookPath("Attachments")).GetFiles().Length;

                            try
                            {
                                if (fileCount > 0)
                                {
                                    foreach (FileInfo file in files)
                                    {
                                        // Each path is recorded only after its Add succeeds, so
                                        // only files that made it onto the reply are deleted
                                        // below.
                                        newItem.Attachments.Add(file.FullName,
                                                Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                                        attached.Add(file.FullName);
                                    }
                                }                                
                            }
                            catch (System.Exception ex)
                            {

                                System.Windows.Forms.MessageBox.Show("בעיה בצירוף אחד הקבצים " + ex.Message + " " + ex.InnerException);
                            }

                            // Display without a modal argument returns at once, so the deletion
                            // below runs while the reply window is still open.
                            newItem.Display(Type.Missing);

                            // Releases this method's reference to the reply item after it has been
                            // shown.
                            if (Marshal.IsComObject(newItem)) Marshal.ReleaseComObject(newItem);
                        }
                        // Only the staged files that a mail item carried are deleted. When the first
                        // selected item is not a mail item, or nothing is selected, all are kept.
                        DirectoryInfo directory1 = new DirectoryInfo(Global.OutlookPath("Attachments"));

                        foreach (FileInfo f in directory1.GetFiles().Where(x => attached.Contains(x.FullName)))
                            f.Delete();
                    }
                }
                catch (System.Exception ex)
                {
                    // Catches failures from anywhere in the reply flow, such as GetFiles on an
                    // absent Attachments folder, and shows the message plus the inner exception.
                    System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.InnerException);
                }
            }
        }

        private void ReplyAllCmd_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                try
                {
                    // Uses Global.OutlookApp, unlike ReplyCmd_Click, which asks the add-in for its
                    // current application.
                    Microsoft.Office.Interop.Outlook.Application olApplication =
              Global.OutlookApp;
                    // Get the selected message.
                    if (olApplication.ActiveExplorer().Selection.Count > 0)
                    {
                        // The user could select a folder instead
                        // of a message so check it.
                        Object selObject = olApplication.ActiveExplorer().Selection[1];
                        var attached = new System.Collections.Generic.List<string>();
                        if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            MailItem item = selObject as MailItem;

                            Actions actions = item.Actions;
                            // Looked up by the name "Reply to All"; the rest of the flow matches
                            // ReplyCmd_Click step for step.
                            Microsoft.Office.Interop.Outlook.Action replyAction = actions["Reply to All"];
                            if (Marshal.IsComObject(actions)) Marshal.ReleaseComObject(actions);

                            if (replyAction == null)
                            {
                                RadOfficeInstall install = new RadOfficeInstall();
                                install.ShowDialog();
                                // As in ReplyCmd_Click, the staging folder is left untouched on
                                // this path.
                                return;
                            }

                            replyAction.ReplyStyle = Microsoft.Office.Interop.Outlook.OlActionReplyStyle.olIncludeOriginalText;

                            Microsoft.Office.Interop.Outlook._MailItem newItem =

                            replyAction.Execute() as Microsoft.Office.Interop.Outlook.MailItem;

                            if (Marshal.IsComObject(replyAction)) Marshal.ReleaseComObject(replyAction);


                            DirectoryInfo directory = new DirectoryInfo(Global.OutlookPath("Attachments"));
                            FileInfo[] files = directory.GetFiles();
                            int fileCount = new DirectoryInfo(Global.OutlookPath("Attachments")).GetFiles().Length;

                            try
                            {
                                if (fileCount > 0)
                                {
                                    foreach (FileInfo file in files)
                                    {
                                        newItem.Attachments.Add(file.FullName,
                                                Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                                        attached.Add(file.FullName);
                                    }
                                }
                              
                            }
                            catch (System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("בעיה בצירוף אחד הקבצים " + ex.Message + " " + ex.InnerException);
                            }

                            // Non-modal here as well, so the staged files are removed right after
                            // the window opens.
                            newItem.Display(Type.Missing);

                            if (Marshal.IsComObject(newItem)) Marshal.ReleaseComObject(newItem);
                        }
                        DirectoryInfo directory1 = new DirectoryInfo(Global.OutlookPath("Attachments"));

                        // Deletes only the paths recorded after successful Add calls; files that
                        // failed or arrived later stay.
                        foreach (FileInfo f in directory1.GetFiles().Where(x => attached.Contains(x.FullName)))
                            f.Delete();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.InnerException);
                }
            }
        }

        private void ForwardCmd_Click(object sender, RibbonControlEventArgs e)
        {
            if (!File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
                System.Windows.Forms.MessageBox.Show("נדרש להתחבר", "שחף תוכנה");
            else
            {
                try
                {
                    Microsoft.Office.Interop.Outlook.Application olApplication =
                      Global.OutlookApp;
                    // Get the selected message.
                    if (olApplication.ActiveExplorer().Selection.Count > 0)
                    {
                        // The user could select a folder instead
                        // of a message so check it.
                        Object selObject = olApplication.ActiveExplorer().Selection[1];
                        var attached = new System.Collections.Generic.List<string>();
                        if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            MailItem item = selObject as MailItem;

                            Actions actions = item.Actions;
                            // Looked up by the name "Forward". The variable keeps the name
                            // replyAction, and the flow matches the two reply handlers.
                            Microsoft.Office.Interop.Outlook.Action replyAction = actions["Forward"];
                            if (Marshal.IsComObject(actions)) Marshal.ReleaseComObject(actions);

                            if (replyAction == null)
                            {
                                RadOfficeInstall install = new RadOfficeInstall();
                                install.ShowDialog();
                                return;
                            }

                            // ReplyStyle is set on the forward action too, so the forwarded
                            // message carries the original text.
                            replyAction.ReplyStyle = Microsoft.Office.Interop.Outlook.OlActionReplyStyle.olIncludeOriginalText;

                            Microsoft.Office.Interop.Outlook._MailItem newItem =

                            replyAction.Execute() as Microsoft.Office.Interop.Outlook.MailItem;

                            if (Marshal.IsComObject(replyAction)) Marshal.ReleaseComObject(replyAction);


                            DirectoryInfo directory = new DirectoryInfo(Global.OutlookPath("Attachments"));
                            FileInfo[] files = directory.GetFiles();
                            int fileCount = new DirectoryInfo(Global.OutlookPath("Attachments")).GetFiles().Length;

                            try
                            {
                                if (fileCount > 0)
                                {
                                    foreach (FileInfo file in files)
                                    {
                                        newItem.Attachments.Add(file.FullName,
                                                Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                                        attached.Add(file.FullName);
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("בעיה בצירוף אחד הקבצים " + ex.Message + " " + ex.InnerException);
                            }

                            // Non-modal display, so the deletion below does not wait for the
                            // forward window to close.
                            newItem.Display(Type.Missing);

                            if (Marshal.IsComObject(newItem)) Marshal.ReleaseComObject(newItem);
                        }
                        DirectoryInfo directory1 = new DirectoryInfo(Global.OutlookPath("Attachments"));

                        // Removes only the staged files recorded as attached to the forward; when
                        // nothing was attached, the folder is left as it was.
                        foreach (FileInfo f in directory1.GetFiles().Where(x => attached.Contains(x.FullName)))
                            f.Delete();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.InnerException);
                }
            }
        }

    }
}
