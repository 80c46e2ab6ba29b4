/*
 * Drives the mail and attachment save forms end to end on the UI thread. Each test starts from a
 * fresh login, either through OpenOnMail or through Ui.Reset and Ui.Login, and selects a mail in
 * the host's list. It then sets the form's private controls through reflection, clicks save, and
 * waits with Ui.Until for the message boxes the timer answers into Ui.Messages. The results are
 * checked in storage: Document asks the service for a client's listed documents, and Blob reads a
 * listed document's content from the container. The helpers are internal static so ScanFilesTests
 * can import them.
 */
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrareZa.Model;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Telerik.WinControls.UI;
using Xunit;

namespace DrareZa.Tests
{
    /// <summary>Saving a mail (RadSaveEmail) and its attachments (RadSaveAttachment) under a client, a policy or a claim.</summary>
    public class SaveTests
    {
        /// <summary>
        /// Reads the form's non-public instance field of that name and casts it to T, which is how
        /// every test reaches controls the forms keep private.
        /// </summary>
        internal static T F<T>(object form, string name) => Ui.Field<T>(form, name);

        /// <summary>The stored blob of a listed document, read from the agency's container.</summary>
        internal static CloudBlockBlob Blob(ImgFiles doc) =>
            CloudStorageAccount.Parse(ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString)
                .CreateCloudBlobClient().GetContainerReference("zenag").GetBlockBlobReference(doc.FileName.Substring("zenag/".Length));

        /// <summary>
        /// Returns the first listed document of the client whose DocName matches exactly, or null
        /// when none does; the tests use that null to show a file was not saved.
        /// </summary>
        internal static async Task<ImgFiles> Document(string clientId, string docName) =>
            (await new ServiceAuth().GetImgFilesAsync(clientId)).FirstOrDefault(d => d.DocName == docName);

        /// <summary>A fresh login, then a save form on the mail with this subject.</summary>
        internal static async Task<T> OpenOnMail<T>(string subject) where T : Form, new()
        {
            // Reset clears the login state, the staged files and the messages, and closes every
            // form except the host, so it must come before the login.
            Ui.Reset();
            // Login clears Messages once it is done, so the message counts a test waits for start
            // from zero.
            await Ui.Login();
            // The mail is selected before the form exists; the first test shows the form taking
            // its subject and sender from that selection.
            Ui.SelectMail(subject);
            var form = new T();
            // Shown modeless, so the timer, which closes modal windows only, leaves it open for
            // the test.
            form.Show();
            return form;
        }

        /// <summary>Picks a client from the grid of a save or load form, after typing its name or another search.</summary>
        internal static async Task PickClient(Form form, string fullName, string typed = null)
        {
            // With typed left null the grid is used as it stands, for example after a search made
            // with the search button; Type raises a key-up, which is what starts the search.
            if (typed != null) Ui.Type(F<TextBox>(form, "clientSearchTxt"), typed);
            var grid = F<RadGridView>(form, "dataGridClients");
            // Polls up to 300 times, 50 ms apart, for a row with this FullName before clicking,
            // since clicking an index of -1 would fail.
            await Ui.Until(() => grid.Rows.Any(r => (string)r.Cells["FullName"].Value == fullName), fullName + " listed");
            // Clicks the first matching row; this click is what fills clientIdTxt, checked as "1"
            // for דני כהן in the first test.
            Ui.ClickCell(grid, grid.Rows.FindIndex(r => (string)r.Cells["FullName"].Value == fullName), "FullName");
        }

        internal static async Task Pick(RadMultiColumnComboBox combo, int row)
        {
            // Count greater than row means the index exists: row 0 needs at least one row.
            await Ui.Until(() => combo.EditorControl.Rows.Count > row, "the combo's rows");
            // The click goes to the second column, whatever that column is named.
            Ui.ClickCell(combo.EditorControl, row, combo.EditorControl.Columns[1].Name);
        }

        [Fact]
        public void Save_mail_under_an_elementary_policy_found_by_the_sender_address()
        {
            Ui.Run(async () =>
            {
                var form = await OpenOnMail<RadSaveEmail>("Policy renewal: 2026!!");
                Assert.Equal("Policy renewal: 2026!!", F<TextBox>(form, "subjectTxt").Text);
                Assert.Equal("office@agency.example", F<TextBox>(form, "radToTxt").Text);
                // Index 3 searches by mail address, and the form fills the search box with the
                // selected mail's sender, as the next check shows.
                F<RadDropDownList>(form, "searchByDrpdn").SelectedIndex = 3;
                Assert.Equal("dani.cohen@example.com", F<TextBox>(form, "clientSearchTxt").Text);
                F<Button>(form, "radSearchBttn").PerformClick();
                await PickClient(form, "דני כהן");
                Assert.Equal("1", F<TextBox>(form, "clientIdTxt").Text);
                // Choosing elementary policies loads the client's policies into radMcElem, and
                // picking one puts its id into PolClaimId_Selected.
                F<RadRadioButton>(form, "elmPolRdo").IsChecked = true;
                await Pick(F<RadMultiColumnComboBox>(form, "radMcElem"), 0);
                await Ui.Until(() => F<TextBox>(form, "PolClaimId_Selected").Text == "5001", "the policy id");
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "the save message");
                Assert.Equal("הודעת מייל נשמרה", Ui.Messages[0]);

                // The stored name is not the raw subject: "Policy renewal: 2026!!" is listed as
                // "Policy renewal 2026.msg", without the colon and the exclamation marks.
                var doc = await Document("1", "Policy renewal 2026.msg");
                // Kind records where the document was filed: 0 here for an elementary policy, 1
                // for a life policy, 2 for a client folder, 3 for a claim, as the other tests
                // check.
                Assert.Equal(0, doc.Kind);
                Assert.Equal("msg", doc.Ext);
                // The stored blob holds the mail text itself, headers included.
                Assert.Contains("Subject: Policy renewal: 2026!!", Blob(doc).DownloadText());
                form.Close();
            });
        }

        [Fact]
        public void Save_mail_refuses_without_a_client_a_subject_or_a_policy()
        {
            Ui.Run(async () =>
            {
                var form = await OpenOnMail<RadSaveEmail>("Policy renewal: 2026!!");
                var save = F<Button>(form, "saveEmailToCmd");
                // The first click has no client yet and brings the first refusal.
                save.PerformClick();
                await PickClient(form, "דני כהן", "דני");
                // A subject of punctuation alone counts as missing, which brings the second
                // refusal on the next click.
                F<TextBox>(form, "subjectTxt").Text = "!!!";
                save.PerformClick();

                F<TextBox>(form, "subjectTxt").Text = "Renewal";
                F<RadRadioButton>(form, "elmPolRdo").IsChecked = true;
                var elem = F<RadMultiColumnComboBox>(form, "radMcElem");
                await Pick(elem, 0);
                // Picking another client must clear the policy chosen for the previous one, so the
                // third click finds no policy or claim.
                await PickClient(form, "משה ישראלי", "משה");
                await Ui.Until(() => elem.EditorControl.Rows.Count == 0 && elem.Text == "", "the previous client's policy cleared");
                save.PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 3, "three refusals");
                Assert.Equal(new[] { "לא נבחר לקוח לשמירת הודעה", "חסר נושא להודעת מייל", "לא נבחר פוליסה/תביעה לאן לשמור" }, Ui.Messages);

                // Saving under the client needs no policy, so the only refusal left is the missing
                // mail.
                F<RadRadioButton>(form, "ClientRdo").IsChecked = true;
                // No mail has this subject, so every item is deselected.
                Ui.SelectMail("no mail");
                save.PerformClick();
                // The wait also needs the save button enabled again, so the form has finished with
                // the click before it is closed.
                await Ui.Until(() => Ui.Messages.Count == 4 && save.Enabled, "no mail to save");
                Assert.Equal("לא נבחרה הודעת מייל לשמירה", Ui.Messages[3]);
                form.Close();
            });
        }

        [Fact]
        public void Save_mail_under_a_life_policy_and_under_a_folder_from_the_client_list()
        {
            Ui.Run(async () =>
            {
                var form = await OpenOnMail<RadSaveEmail>("Just a question");
                // The ids listed before the saves, so later only the documents these saves add are
                // looked at.
                var known = (await new ServiceAuth().GetImgFilesAsync("1")).Select(d => d.ID).ToList();
                await PickClient(form, "דני כהן", "דני");
                F<RadRadioButton>(form, "elmPolRdo").IsChecked = true;
                // By default only the active policy is listed, one row; ticking AllElmChk adds the
                // expired one for two.
                await Ui.Until(() => F<RadMultiColumnComboBox>(form, "radMcElem").EditorControl.Rows.Count == 1, "the active policy");
                F<RadCheckBox>(form, "AllElmChk").IsChecked = true;
                await Ui.Until(() => F<RadMultiColumnComboBox>(form, "radMcElem").EditorControl.Rows.Count == 2, "active and expired policies");

                F<RadRadioButton>(form, "lfePolRdo").IsChecked = true;
                await Pick(F<RadMultiColumnComboBox>(form, "radMcLife"), 0);
                await Ui.Until(() => F<TextBox>(form, "PolClaimId_Selected").Text == "L1", "the life policy id");
                // The folder name is typed by hand for the life policy save.
                F<TextBox>(form, "fldrNameTxt").Text = "פנסיה";
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "the first save");

                F<RadRadioButton>(form, "ClientRdo").IsChecked = true;
                // With the folders box ticked, the client's existing folders are loaded into
                // cboFldrs, and clicking one copies its name into fldrNameTxt.
                F<RadCheckBox>(form, "chckBoxFldrs").IsChecked = true;
                var folders = F<RadMultiColumnComboBox>(form, "cboFldrs");
                await Ui.Until(() => folders.EditorControl.Rows.Any(r => (string)r.Cells[0].Value == "רכב"), "the client's folders");
                Ui.ClickCell(folders.EditorControl, folders.EditorControl.Rows.FindIndex(r => (string)r.Cells[0].Value == "רכב"), "FolderName");
                Assert.Equal("רכב", F<TextBox>(form, "fldrNameTxt").Text);
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 2, "the second save");
                Assert.All(Ui.Messages, m => Assert.Equal("הודעת מייל נשמרה", m));

                // Both saves store the same name, "Just a question.msg", so the two new documents
                // are told apart by Kind and folder.
                var docs = (await new ServiceAuth().GetImgFilesAsync("1")).Where(d => d.DocName == "Just a question.msg" && !known.Contains(d.ID)).ToList();
                Assert.Contains(docs, d => d.Kind == 1 && d.FolderName == "פנסיה");
                Assert.Contains(docs, d => d.Kind == 2 && d.FolderName == "רכב");
                form.Close();
            });
        }

        [Fact]
        public void Client_search_by_name_contact_id_number_car_plate_and_history()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                // Global.ListClients holds the clients picked so far; it is emptied so the history
                // button shows only this test's picks.
                Global.ListClients.Clear();
                var form = new RadSaveEmail();
                form.Show();
                var grid = F<RadGridView>(form, "dataGridClients");
                var search = F<TextBox>(form, "clientSearchTxt");
                string Names() => string.Join(",", grid.Rows.Select(r => r.Cells["FullName"].Value));

                // The contact option searches by contact name as the text is typed.
                F<RadRadioButton>(form, "cntctRdo").IsChecked = true;
                Ui.Type(search, "Avi");
                await PickClient(form, "Avi Cohen");
                Assert.Equal("4", F<TextBox>(form, "clientIdTxt").Text);

                // Index 1 searches by ID number, on the search button rather than on typing.
                F<RadDropDownList>(form, "searchByDrpdn").SelectedIndex = 1;
                search.Text = "0345";
                F<Button>(form, "radSearchBttn").PerformClick();
                await Ui.Until(() => Names() == "משה ישראלי", "found by ID number");
                // Clicking the found row adds משה ישראלי to the picked clients.
                Ui.ClickCell(grid, 0, "FullName");

                F<RadDropDownList>(form, "searchByDrpdn").SelectedIndex = 2;
                search.Text = "9876543";
                F<Button>(form, "radSearchBttn").PerformClick();
                // רות לוי is found but not clicked, so the history below lists only the two
                // clients clicked, in the order they were picked.
                await Ui.Until(() => Names() == "רות לוי", "found by car plate");

                F<Button>(form, "HistoryClientsBtn").PerformClick();
                await Ui.Until(() => Names() == "Avi Cohen,משה ישראלי", "the clients picked");
                form.Close();
            });
        }

        [Fact]
        public void Save_attachments_files_each_ticked_one_under_a_claim()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                // A mail without attachments: the ribbon button only reports that there is nothing
                // to save and opens no window.
                Ui.SelectMail("Just a question");
                Ui.Ribbon("שמור קבצים");
                Assert.Equal("אין בהודעה זו קבצים לשמירה", Ui.Messages.Single());
                Assert.Empty(Ui.Dialogs);
                Ui.Messages.Clear();

                Ui.SelectMail("Policy renewal: 2026!!");
                // Built directly rather than through OpenOnMail, so the login and the earlier
                // selection stay in effect; the list shows the selected mail's attachments in
                // their order.
                var form = new RadSaveAttachment();
                form.Show();
                var list = F<RadCheckedDropDownList>(form, "radChckDdlAttchmnts");
                Assert.Equal(new[] { "quote.txt", "car.txt" }, list.Items.Select(i => i.Text));
                await PickClient(form, "רות לוי", "רות");
                // Nothing is ticked yet, so the save is refused.
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "nothing ticked");
                Assert.Equal("לא נבחרו קבצים לשמירה", Ui.Messages[0]);

                // Moving from רות לוי to דני כהן and back checks that the policy list follows the
                // client clicked: two rows with expired policies included.
                F<RadRadioButton>(form, "elmPolRdo").IsChecked = true;
                F<RadCheckBox>(form, "AllElmChk").IsChecked = true;
                await PickClient(form, "דני כהן", "דני");
                await Ui.Until(() => F<RadMultiColumnComboBox>(form, "radMcElem").EditorControl.Rows.Count == 2, "active and expired policies of the client clicked");
                await PickClient(form, "רות לוי", "רות");

                // The ticks are set on the CheckedListBox inside the drop-down; index 1 is
                // car.txt.
                list.Controls.OfType<CheckedListBox>().Single().SetItemChecked(1, true);
                F<RadRadioButton>(form, "claimRdo").IsChecked = true;
                F<TextBox>(form, "fldrNameTxt").Text = "תביעות";
                await Pick(F<RadMultiColumnComboBox>(form, "radMcClaim"), 0);
                await Ui.Until(() => F<TextBox>(form, "PolClaimId_Selected").Text == "C1", "the claim id");
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 2, "the save message");
                Assert.Equal("קבצים שנבחרו נשמרו בהצלחה", Ui.Messages[1]);

                // The document is filed under client "2", the id of רות לוי here, with Kind 3 for
                // a claim and the typed folder name.
                var doc = await Document("2", "car.txt");
                Assert.Equal(3, doc.Kind);
                Assert.Equal("תביעות", doc.FolderName);
                Assert.Equal("car 12-345-67", Blob(doc).DownloadText());
                // quote.txt was left unticked, so no document of that name exists for the client.
                Assert.Null(await Document("2", "quote.txt"));
                form.Close();
            });
        }

        [Fact]
        public void Save_attachments_files_an_attached_mail_and_only_the_ticked_one_of_two_same_named_files()
        {
            Ui.Run(async () =>
            {
                var form = await OpenOnMail<RadSaveAttachment>("Claim papers");
                var list = F<RadCheckedDropDownList>(form, "radChckDdlAttchmnts");
                // Two attachments share the name photo.txt, and an attached mail is listed by its
                // subject.
                Assert.Equal(new[] { "photo.txt", "photo.txt", "Garage invoice" }, list.Items.Select(i => i.Text));
                await PickClient(form, "רות לוי", "רות");
                var known = (await new ServiceAuth().GetImgFilesAsync("2")).Select(d => d.ID).ToList();
                var box = list.Controls.OfType<CheckedListBox>().Single();
                // Index 1 is the second photo.txt and index 2 the attached mail; the first
                // photo.txt stays unticked.
                box.SetItemChecked(1, true);
                box.SetItemChecked(2, true);
                F<Button>(form, "saveEmailToCmd").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "the save message");

                // Sorting by name puts "Garage invoice.msg" before "photo.txt", which fixes the
                // indexes used below.
                var docs = (await new ServiceAuth().GetImgFilesAsync("2")).Where(d => !known.Contains(d.ID)).OrderBy(d => d.DocName).ToList();
                Assert.Equal(new[] { "Garage invoice.msg", "photo.txt" }, docs.Select(d => d.DocName));
                Assert.Contains("Towing 650 NIS", Blob(docs[0]).DownloadText());
                // "back" is the content of the second photo.txt, so only the ticked one of the two
                // was saved.
                Assert.Equal("back", Blob(docs[1]).DownloadText());
                form.Close();
            });
        }
    }
}
