/*
 * Drives the add-in's login end to end inside Ui.Run. Each test sets the named fields of a
 * RadLogin and clicks its button, then polls with Ui.Until for the effects that arrive later:
 * Settings.ini, Ui.Messages and the Global token and access string. Settings.ini holds protected
 * text that Helper.Unprotect turns back into pipe-separated parts, read as user, password,
 * remember flag, agency number, container and token. Each test begins with Ui.Reset. The last two
 * first reach a logged-in state through Ui.Login, then break the token or the service address so
 * ServiceAuth has to log in again.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrareZa.Model;
using Xunit;

namespace DrareZa.Tests
{
    /// <summary>Login through RadLogin, and the silent login that a 401 answer runs.</summary>
    public class LoginTests
    {
        private static string SettingsFile => Global.OutlookPath("Settings", "Settings.ini");

        /// <summary>
        /// Undoes Helper.Protect so the asserts see the plain parts, while the raw file is
        /// separately checked not to contain the password.
        /// </summary>
        private static string Settings => Helper.Unprotect(File.ReadAllText(SettingsFile));

        [Fact]
        public void Login_writes_six_part_settings_opens_the_save_buttons_and_fills_the_form_again()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                Ui.Ribbon("התחבר");
                var login = Application.OpenForms.OfType<RadLogin>().Single();
                Ui.Field<TextBox>(login, "usrTxt").Text = "dana";
                Ui.Field<TextBox>(login, "pwdTxt").Text = "Dana2026!";
                Ui.Field<CheckBox>(login, "RememberMeChk").Checked = true;
                Ui.Field<Button>(login, "LoginUserBtn").PerformClick();
                // The click's work finishes asynchronously, so nothing about the settings is
                // asserted until the file exists.
                await Ui.Until(() => File.Exists(SettingsFile), "Settings.ini");
                Assert.Equal("מחובר", Ui.Messages.Single());
                Assert.DoesNotContain("Dana2026!", File.ReadAllText(SettingsFile));
                string[] parts = Settings.Split('|');
                // With RememberMeChk ticked, the remember flag is "1" and the password is kept.
                // The fourth and fifth parts, "00000007" and "zenag", are the agency access string
                // split at its "|".
                Assert.Equal(new[] { "dana", "Dana2026!", "1", "00000007", "zenag" }, parts.Take(5));
                // The sixth part is the bearer token, and only its length is checked because its
                // value differs on every login.
                Assert.True(parts[5].Length >= 100);
                Assert.True(Directory.Exists(Global.OutlookPath("Attachments")));
                login.Close();

                Ui.Ribbon("שמור הודעה");
                Assert.IsType<RadSaveEmail>(Ui.Dialogs.Single());

                // Both globals are cleared first, so the asserts after Show prove that opening a
                // new RadLogin reloads them and its fields from Settings.ini.
                Global.AccessToken = null;
                Global.Ua = null;
                var again = new RadLogin();
                again.Show();
                Assert.Equal("00000007|zenag", Global.Ua);
                Assert.Equal(parts[5], Global.AccessToken);
                Assert.Equal("dana", Ui.Field<TextBox>(again, "usrTxt").Text);
                Assert.Equal("Dana2026!", Ui.Field<TextBox>(again, "pwdTxt").Text);
                Assert.True(Ui.Field<CheckBox>(again, "RememberMeChk").Checked);
                again.Close();
            });
        }

        [Fact]
        public void A_wrong_password_is_refused_and_writes_nothing_and_a_login_not_remembered_keeps_no_password()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                var login = new RadLogin();
                login.Show();
                Ui.Field<TextBox>(login, "usrTxt").Text = "dana";
                Ui.Field<TextBox>(login, "pwdTxt").Text = "wrong";
                Ui.Field<Button>(login, "LoginUserBtn").PerformClick();
                await Ui.Until(() => Ui.Messages.Count == 1, "the refusal");
                Assert.Equal("שם משתמש ו/או סיסמה לא נכונים", Ui.Messages[0]);
                // A refused login must not even create the Settings folder, and must leave the
                // user logged out.
                Assert.False(Directory.Exists(Global.OutlookPath("Settings")));
                Assert.False(Global.IsLoggedIn);

                Ui.Field<TextBox>(login, "pwdTxt").Text = "Dana2026!";
                Ui.Field<Button>(login, "LoginUserBtn").PerformClick();
                await Ui.Until(() => File.Exists(SettingsFile), "Settings.ini");
                // Without RememberMeChk, the password part is empty and the flag is "0". No token
                // part follows, giving five parts: "dana", "", "0", "00000007", "zenag".
                Assert.Equal("dana||0|00000007|zenag", Settings);
                login.Close();
            });
        }

        [Fact]
        public void A_401_answer_logs_in_again_silently_and_rewrites_the_settings()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                string before = File.ReadAllText(SettingsFile);
                // A 120-character token that the service never issued, so every call made with it
                // is refused.
                Global.AccessToken = new string('x', 120);
                // The access call reports failure, but Global.Ua keeps the value from the earlier
                // login.
                Assert.False(await new ServiceAuth().GetUserAccessAsync());
                Assert.Equal("00000007|zenag", Global.Ua);
                // The first search with the bad token comes back empty. The silent login it
                // triggers rewrites Settings.ini later, hence the wait for the file to change.
                var clients = await new ServiceAuth().GetZenranorClientsAsync("דני", "0|1|0");
                Assert.Empty(clients);
                await Ui.Until(() => File.ReadAllText(SettingsFile) != before, "a new token in Settings.ini");
                Assert.DoesNotContain("Dana2026!", File.ReadAllText(SettingsFile));
                string[] parts = Settings.Split('|');
                Assert.Equal(6, parts.Length);
                Assert.Equal(Global.AccessToken, parts[5]);
                // Once the new token is in place, the same search finds its one client, and no
                // message was shown on the way.
                Assert.Single(await new ServiceAuth().GetZenranorClientsAsync("דני", "0|1|0"));
                Assert.Empty(Ui.Messages);

                // A stored password that the service refuses: the login form opens, and the token and settings stay.
                File.WriteAllText(SettingsFile, Helper.Protect("dana|wrong|1|00000007|zenag|" + parts[5]));
                before = File.ReadAllText(SettingsFile);
                Global.AccessToken = new string('x', 120);
                await new ServiceAuth().GetZenranorClientsAsync("דני", "0|1|0");
                await Ui.Until(() => Ui.Messages.Count == 1, "the refusal");
                Assert.Equal("שם משתמש ו/או סיסמה לא נכונים", Ui.Messages[0]);
                Assert.Single(Application.OpenForms.OfType<RadLogin>());
                Assert.Equal(parts[5], Global.AccessToken);
                // The pause gives any late write time to land before the file is compared with its
                // earlier content.
                await Task.Delay(500);
                Assert.Equal(before, File.ReadAllText(SettingsFile));
            });
        }

        [Fact]
        public void An_unreachable_service_is_reported_at_login_and_at_silent_login()
        {
            Ui.Run(async () =>
            {
                Ui.Reset();
                await Ui.Login();
                // ZenranorUrl is a public static field, reached by reflection. Port 1 on the
                // loopback address is expected to be unreachable, and the finally block puts the
                // real address back.
                var url = typeof(Global).GetField("ZenranorUrl");
                object real = url.GetValue(null);
                url.SetValue(null, "http://127.0.0.1:1");
                try
                {
                    new ServiceAuth().LoginSilent();
                    await Ui.Until(() => Ui.Messages.Count == 1, "the silent login's report");
                    var login = new RadLogin();
                    login.Show();
                    Ui.Field<Button>(login, "LoginUserBtn").PerformClick();
                    await Ui.Until(() => Ui.Messages.Count == 2, "the login's report");
                    login.Close();
                }
                finally { url.SetValue(null, real); }
                // Both the silent login and the form's login must report the same
                // service-unreachable message.
                Assert.All(Ui.Messages, m => Assert.Equal("בעיה בגישה לשירות, לנסות שוב מאוחר יותר", m));
            });
        }
    }
}
