/*
 * Exercises the load form, which lists a client's stored documents. Documents are first put in
 * storage, either by saving a mail with RadSaveEmail or by uploading files with UploadToAzure. The
 * form is then opened from the ribbon, a client is picked, and rows are ticked or double-clicked.
 * Double-clicking a document downloads it into the Downloads folder. Attaching copies the ticked
 * documents into the Attachments folder, where the ribbon's compose button takes them into a new
 * mail and empties the folder. Refusals come back as message boxes answered into Ui.Messages.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Application = System.Windows.Forms.Application;
using Telerik.WinControls.UI;
using Xunit;
using static DrareZa.Tests.SaveTests;

namespace DrareZa.Tests
{
    /// <summary>Loading a client's stored documents (RadScanFiles) to open them or attach them to a new mail.</summary>
    public class ScanFilesTests
    {
        /// <summary>
        /// Index of the first row with this DocName, or -1 while it is not listed, which is what
        /// the waits below test for.
        /// </summary>
        private static int Row(RadGridView grid, string docName) => grid.Rows.FindIndex(r => (string)r.Cells["DocName"].Value == docName);

        /// <summary>Opens the load form from the ribbon as the modal window it is, for the test to work in.</summary>
        private static async Task<RadScanFiles> OpenFromRibbon()
        {
            // Marks this form type as the one the test works in, so the timer does not close it as
            // a modal window.
            Ui.Interactive = typeof(RadScanFiles);
            // The ribbon button shows the form modally and blocks until it closes; posting the
            // click lets this method go on and find the form.
            System.Threading.SynchronizationContext.Current.Post(_ => Ui.Ribbon("טען קבצים משחף"), null);
            await Ui.Until(() => Application.OpenForms.OfType<RadScanFiles>().Any(), "the load form");
            return Application.OpenForms.OfType<RadScanFiles>().Single();
        }

        [Fact]
        public void A_saved_mail_is_found_filtered_attached_and_carried_by_Compose()
        {
            Ui.Run(async () =>
            {
                var save = await OpenOnMail<RadSaveEmail>("Just a question");
                await PickClient(save, "משה ישראלי", "משה");
                F<TextBox>(save, "fldrNameTxt").Text = "הצעות";
                F<Button>(save, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Contains("הודעת מייל נשמרה"), "the saved mail");
                save.Close();

                var scan = await OpenFromRibbon();
                await PickClient(scan, "משה ישראלי", "משה");
                var docs = F<RadGridView>(scan, "radImgView");
                await Ui.Until(() => Row(docs, "Just a question.msg") >= 0, "the saved mail listed");
                // The row count with no filter, to compare with after the filter is widened again.
                int all = docs.Rows.Count;
                // Typing "הצ" must leave only rows whose folder is הצעות, the folder the mail was
                // saved under above.
                Ui.Type(F<TextBox>(scan, "SearchDocTxt"), "הצ");
                Assert.All(docs.Rows, r => Assert.Equal("הצעות", r.Cells["FolderName"].Value));
                // With the single letter the count must come back to all the rows.
                Ui.Type(F<TextBox>(scan, "SearchDocTxt"), "ה");
                Assert.Equal(all, docs.Rows.Count);

                // A row is ticked through the check cell in the first column of the inner grid.
                docs.Controls.OfType<DataGridView>().Single().Rows[Row(docs, "Just a question.msg")].Cells[0].Value = true;
                F<Button>(scan, "AttachSelectedFiles").PerformClick();
                // Attaching closes the form, having staged the file in the Attachments folder.
                await Ui.Until(() => !scan.Visible, "the load form closed");
                Assert.True(File.Exists(Global.OutlookPath("Attachments", "Just a question.msg")));

                Ui.Ribbon("צור הודעה");
                // The timer closed the new mail window and kept it in Dialogs; its Tag carries the
                // MailItem.
                var mail = (MailItem)Ui.Dialogs.Single().Tag;
                // Outlook attachment collections start at index 1.
                Assert.Equal("Just a question.msg", mail.Attachments[1].FileName);
                string carried = Path.Combine(Global.OutlookPath(), "carried.msg");
                mail.Attachments[1].SaveAsFile(carried);
                Assert.Contains("Subject: Just a question", File.ReadAllText(carried));
                // Compose takes the staged files into the mail and leaves the staging folder
                // empty.
                Assert.Empty(Directory.GetFiles(Global.OutlookPath("Attachments")));
            });
        }

        [Fact]
        public void Documents_open_from_Downloads_and_msg_missing_or_unticked_ones_are_refused()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                string notes = Path.Combine(Global.OutlookPath(), "notes.txt");
                File.WriteAllText(notes, "claim notes");
                // Uploaded for client "2" as "Claim notes" in folder תביעות; the same path is
                // rewritten for each upload that follows.
                await new UploadToAzure().UploadEmailAsync(notes, "1002", "2", "txt", "2", "0", "", "Claim notes", "", "תביעות");
                // Two uploads under the single name "Photo list", with contents of different
                // lengths.
                foreach (string list in new[] { "short", "a longer photo list" })
                {
                    File.WriteAllText(notes, list);
                    await new UploadToAzure().UploadEmailAsync(notes, "1002", "2", "txt", "2", "0", "", "Photo list", "", "תביעות");
                }
                // The same file, renamed to .msg, is uploaded as a mail document.
                string mail = Path.ChangeExtension(notes, "msg");
                File.Move(notes, mail);
                await new UploadToAzure().UploadEmailAsync(mail, "1002", "2", "msg", "2", "0", "", "Claim 88123", "", "תביעות");

                // The staging folder is removed, so the later attach has to create it again before
                // writing.
                Directory.Delete(Global.OutlookPath("Attachments"));
                var scan = await OpenFromRibbon();
                var docs = F<RadGridView>(scan, "radImgView");
                // A double-click with no client picked yet must show no message, as checked after
                // the download below.
                Ui.Invoke(docs, "OnDoubleClick", System.EventArgs.Empty);
                F<RadDropDownList>(scan, "searchByDrpdn").SelectedIndex = 2;
                // The car plate is written with dashes this time and still finds רות לוי.
                F<TextBox>(scan, "clientSearchTxt").Text = "98-765-43";
                F<Button>(scan, "radSearchBttn").PerformClick();
                await PickClient(scan, "רות לוי");
                await Ui.Until(() => Row(docs, "Claim 88123.msg") >= 0, "the filed mail listed");

                // A double-click downloads the document into Downloads before trying to open it.
                Ui.ClickCell(docs, Row(docs, "Claim notes.txt"), "DocName", true);
                Assert.Equal("claim notes", File.ReadAllText(Global.OutlookPath("Downloads", "Claim notes.txt")));
                // Mono's Process.Start of a document does not hand it to xdg-open here: it answers
                // "Access denied", which the form reports after the download.
                Ui.Messages.RemoveAll(m => m.EndsWith("Access denied"));
                Assert.Empty(Ui.Messages);

                // Double-clicking a mail document, then attaching with nothing ticked, brings two
                // refusals in this order.
                Ui.ClickCell(docs, Row(docs, "Claim 88123.msg"), "DocName", true);
                F<Button>(scan, "AttachSelectedFiles").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 2, "two refusals");
                Assert.Equal(new[] { "לא ניתן לפתוח 2 חלונות באוטלוק", "לא נבחרו קבצים לצירוף" }, Ui.Messages);

                // The blob is deleted while the row stays listed, so the next double-click reports
                // the file as missing.
                Blob(await Document("2", "Claim notes.txt")).Delete();
                Ui.ClickCell(docs, Row(docs, "Claim notes.txt"), "DocName", true);
                await Ui.Until(() => Ui.Messages.Count == 3, "the missing file");
                Assert.StartsWith("קובץ לא קיים או חסר", Ui.Messages[2]);

                // Two documents of one name: the shorter one, written last, is staged whole.
                for (int r = 0; r < docs.Rows.Count; r++)
                    if ((string)docs.Rows[r].Cells["DocName"].Value == "Photo list.txt") docs.Controls.OfType<DataGridView>().Single().Rows[r].Cells[0].Value = true;
                // Both rows named "Photo list.txt" are ticked; the staged file must hold "short"
                // in full, with nothing left over from the longer content.
                F<Button>(scan, "AttachSelectedFiles").PerformClick();
                await Ui.Until(() => !scan.Visible, "the load form closed");
                Assert.Equal("short", File.ReadAllText(Global.OutlookPath("Attachments", "Photo list.txt")));
            });
        }
    }
}
