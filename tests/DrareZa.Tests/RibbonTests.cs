/*
 * Drives the add-in through the host's ribbon. Ui.Ribbon clicks a button by its label, and results
 * are read from Ui.Messages, Ui.Dialogs and the Outlook MailItems held in open forms' Tag. Files
 * staged in the Attachments folder must go onto the composed, replied or forwarded mail, and the
 * folder must then be empty. Without a login, each button only answers with the same message and
 * the staged file stays. Each test except the first starts with Ui.Reset, and most then log in
 * with Ui.Login before staging files.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace DrareZa.Tests
{
    /// <summary>Start, the login guard, Compose, Reply, Reply All, Forward and the accounts button, from the host's ribbon.</summary>
    public class RibbonTests
    {
        /// <summary>
        /// Creates the Attachments folder if needed and writes each name with the content "staged
        /// &lt;name&gt;", so every file is non-empty and distinct.
        /// </summary>
        private static void Stage(params string[] names)
        {
            Directory.CreateDirectory(Global.OutlookPath("Attachments"));
            foreach (var name in names) File.WriteAllText(Global.OutlookPath("Attachments", name), "staged " + name);
        }

        /// <summary>
        /// Last matters because a reply and a reply all share the subject "RE: …". OpenForms lists
        /// forms in opening order, so Last finds the newest matching mail.
        /// </summary>
        private static MailItem OpenMail(string subject) =>
            System.Windows.Forms.Application.OpenForms.Cast<Form>().Select(f => f.Tag).OfType<MailItem>().Last(m => m.Subject == subject);

        [Fact]
        public void Start_shows_the_Zenranor_tab_with_its_groups_and_the_accounts_button_hidden()
        {
            Ui.Run(() =>
            {
                var groups = Ui.Host.RibbonBar.Controls.OfType<GroupBox>().ToList();
                Assert.Equal(new[] { "חיבור", "שמירה", "העברות", "גרסה" }, groups.Select(g => g.Text));
                // Each group's buttons sit inside the group's first control, so the labels are
                // read from that control's children.
                var labels = groups.SelectMany(g => g.Controls[0].Controls.Cast<Control>()).Select(c => c.Text).ToList();
                Assert.Contains("1.0.4.24", labels);
                Assert.Contains("טען קבצים משחף", labels);
                Assert.DoesNotContain("חשבונות דוא\"ל", labels);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void Without_a_login_every_save_and_transfer_button_asks_to_log_in()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                Stage("a.txt");
                foreach (var label in new[] { "שמור הודעה", "שמור קבצים", "טען קבצים משחף", "צור הודעה", "השב", "השב לכולם", "העבר" })
                    Ui.Ribbon(label);
                // Seven labels are clicked, so exactly seven messages are awaited, all asking for
                // a login, and no dialog may open.
                await Ui.Until(() => Ui.Messages.Count == 7, "seven messages");
                Assert.All(Ui.Messages, m => Assert.Equal("נדרש להתחבר", m));
                Assert.Empty(Ui.Dialogs);
                // A refused button must leave the staged file in place.
                Assert.True(File.Exists(Global.OutlookPath("Attachments", "a.txt")));
            });
        }

        [Fact]
        public void Compose_attaches_every_staged_file_and_empties_the_folder_once_closed()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                Stage("a.txt", "b.pdf");
                Ui.Ribbon("צור הודעה");
                var mail = (MailItem)Ui.Dialogs.Single().Tag;
                // Names are sorted because only which files were attached is checked, not their
                // order.
                Assert.Equal(new[] { "a.txt", "b.pdf" }, mail.Attachments.Cast<Attachment>().Select(a => a.FileName).OrderBy(n => n));
                Assert.Empty(Directory.GetFiles(Global.OutlookPath("Attachments")));
            });
        }

        [Fact]
        public void Reply_reply_all_and_forward_carry_the_staged_files_of_the_selected_mail()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                Ui.SelectMail("Policy renewal: 2026!!");

                Stage("r.txt");
                Ui.Ribbon("השב");
                var reply = OpenMail("RE: Policy renewal: 2026!!");
                Assert.Equal("dani.cohen@example.com", reply.To);
                // Outlook collections start at 1. A reply has no attachments of its own here, so
                // the staged file is the first one.
                Assert.Equal("r.txt", reply.Attachments[1].FileName);
                Assert.Empty(Directory.GetFiles(Global.OutlookPath("Attachments")));

                Stage("all.txt");
                Ui.Ribbon("השב לכולם");
                var replyAll = OpenMail("RE: Policy renewal: 2026!!");
                // Reply all adds the other recipient of the selected mail to To.
                Assert.Equal("dani.cohen@example.com; office@agency.example", replyAll.To);
                Assert.Equal("all.txt", replyAll.Attachments[1].FileName);

                Stage("fw.txt");
                Ui.Ribbon("העבר");
                var forward = OpenMail("FW: Policy renewal: 2026!!");
                // A forward keeps the selected mail's two attachments and adds the staged file
                // after them.
                Assert.Equal(new[] { "quote.txt", "car.txt", "fw.txt" }, forward.Attachments.Cast<Attachment>().Select(a => a.FileName));
                Assert.Empty(Directory.GetFiles(Global.OutlookPath("Attachments")));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void A_mail_without_the_action_opens_RadOfficeInstall_and_keeps_the_staged_files()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                Ui.SelectMail("Just a question");
                // Removing the mail's first action makes the reply unavailable. The add-in then
                // opens RadOfficeInstall instead of a reply and leaves the staged file.
                var mail = (MailItem)new Microsoft.Office.Interop.Outlook.Application().ActiveExplorer().Selection[1];
                mail.Actions.Remove(1);
                Stage("keep.txt");
                Ui.Ribbon("השב");
                Assert.IsType<RadOfficeInstall>(Ui.Dialogs.Single());
                Assert.True(File.Exists(Global.OutlookPath("Attachments", "keep.txt")));
            });
        }

        [Fact]
        public void The_accounts_button_shows_the_profile_accounts()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                var ribbon = Globals.Ribbons.Ribbon1;
                // The button is hidden on the ribbon but still clicked here, and its message lists
                // each profile account as "name - address".
                Assert.False(ribbon.AccountBttn.Visible);
                ribbon.AccountBttn.PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "the accounts message");
                Assert.Contains("Agency office - office@agency.example", Ui.Messages[0]);
            });
        }
    }
}
