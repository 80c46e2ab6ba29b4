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
                await Ui.Until(() => File.Exists(SettingsFile), "Settings.ini");
                Assert.Equal("מחובר", Ui.Messages.Single());
                string[] parts = File.ReadAllText(SettingsFile).Split('|');
                Assert.Equal(new[] { "dana", "Dana2026!", "1", "00000007", "zenag" }, parts.Take(5));
                Assert.True(parts[5].Length >= 100);
                Assert.True(Directory.Exists(Global.OutlookPath("Attachments")));
                login.Close();

                Ui.Ribbon("שמור הודעה");
                Assert.IsType<RadSaveEmail>(Ui.Dialogs.Single());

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
        public void A_wrong_password_is_refused_and_writes_nothing()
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
                Assert.False(Directory.Exists(Global.OutlookPath("Settings")));
                Assert.False(Global.IsLogedIn);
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
                Global.AccessToken = new string('x', 120);
                var clients = await new ServiceAuth().GetZenranorClientsAsync("דני", "0|1|0");
                Assert.Empty(clients);
                await Ui.Until(() => File.ReadAllText(SettingsFile) != before, "a new token in Settings.ini");
                string[] parts = File.ReadAllText(SettingsFile).Split('|');
                Assert.Equal(6, parts.Length);
                Assert.Equal(Global.AccessToken, parts[5]);
                Assert.Single(await new ServiceAuth().GetZenranorClientsAsync("דני", "0|1|0"));
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
