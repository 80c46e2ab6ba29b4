/*
 * Loads saved credentials from a protected settings file into the login form and the shared Global
 * state. On login it fetches a token, records the session in Global, and writes a protected
 * '|'-separated entry back to the same file. On Load, focus is queued to the username box and the
 * file is read. An entry that can't be unprotected, or that doesn't split into exactly six parts,
 * is deleted. The click handler needs both the token request and the user-access request to
 * succeed before it saves anything.
 */
using DrareZa.Model;
using System;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace DrareZa
{
    // LoginForm Code Behind
    public partial class RadLogin : RadForm
    {
        public RadLogin()
        {
            InitializeComponent();
        }

        private void RadLogin_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the focus call until after Load returns, when the form is shown
            // and can actually take focus.
            usrTxt.BeginInvoke(new MethodInvoker(() => usrTxt.Focus()));
            loadLoginFromSettings();
        }

        // טען את שם המשתמש והסיסמא מקובץ ההגדרות
        public void loadLoginFromSettings()
        {

            if (File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
            {
                string settings = Helper.Unprotect(File.ReadAllText(Global.OutlookPath("Settings", "Settings.ini")));
                if (settings != null)
                {
                    string[] parts = settings.Split('|');
                    // The accepted layout is user|password|rememberFlag|access|access|token, where
                    // user access spans two parts and is rejoined with '|'. An empty string splits
                    // into one part and falls to the delete branch.
                    if (settings.Contains("|") && parts.Length == 6)
                    {
                        string usernameStr = parts[0];
                        string pwdStr = parts[1];
                        string rememberMe = parts[2];
                        string UaStr = parts[3] + "|" + parts[4];
                        string tokenString = parts[5];
                        usrTxt.Text = usernameStr;
                        pwdTxt.Text = pwdStr;
                        if (rememberMe == "1") RememberMeChk.Checked = true;
                        // A stored entry alone marks the session as logged in, with no request
                        // made to the service.
                        Global.IsLoggedIn = true;
                        Global.AccessToken = tokenString;
                        Global.UserLogin = usernameStr;
                        Global.PasswordLogin = pwdStr;
                        Global.Ua = UaStr;


                    }
                    else {
                        File.Delete(Global.OutlookPath("Settings", "Settings.ini"));
                    }
                }
                else {
                    // A null result from Unprotect also removes the file.
                    File.Delete(Global.OutlookPath("Settings", "Settings.ini"));
                }
            }

        }

        // init login into Zenranor
        private async void LoginUserBtn_Click(object sender, EventArgs e)
        {
            string usr = usrTxt.Text;
            string pwd = pwdTxt.Text;
            string pathFldr = Global.OutlookPath("Settings");
            string pathAttch = Global.OutlookPath("Attachments");
            ServiceAuth serviceAuth = new ServiceAuth();
            Token token;
            try
            {
                // Only HttpRequestException is caught here; any other exception from the request
                // propagates out of this async void handler.
                token = await serviceAuth.GetZenranorTokenAsync(usr, pwd);
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("בעיה בגישה לשירות, לנסות שוב מאוחר יותר", "cytetec תוכנה");
                return;
            }
            // An empty or null access token is treated as rejected credentials.
            if (token.AccessToken == "" || token.AccessToken == null)
            {
                MessageBox.Show("שם משתמש ו/או סיסמה לא נכונים", "cytetec תוכנה");
                Global.IsLoggedIn = false;
                return;
            }
            MessageBox.Show("מחובר", "cytetec תוכנה");
            Global.IsLoggedIn = true;
            try
            {
                // If folder creation fails, the error is reported but login continues.
                Directory.CreateDirectory(pathFldr);
                Directory.CreateDirectory(pathAttch);
            }
            catch
            {
                MessageBox.Show("לא ניתן לפתוח תיקיית הגדרות באלוני", "cytetec תוכנה");
            }
            bool isRememberPwd = RememberMeChk.Checked;
            Global.AccessToken = token.AccessToken;
            Global.UserName = token.UserId;
            Global.UserLogin = usr;
            Global.PasswordLogin = pwd;
            Global.IsRememberPwd = isRememberPwd;
            // The Global fields above are set before this call, and Global.Ua is read only once it
            // returns true.
            bool isUa = await serviceAuth.GetUserAccessAsync();
            if (!isUa) {
                MessageBox.Show("בעיה בגישה לשירות, לנסות שוב מאוחר יותר", "cytetec תוכנה");
                return;
            }    
            string userAccess = Global.Ua;
            try
            {
                string pathStr = Global.OutlookPath("Settings", "Settings.ini");
                // Without remember-me, the password is left empty, the flag is 0 and no token is
                // appended. With it, all six fields are written.
                string usrCreds = usr + "||0|" + userAccess;
                if (isRememberPwd)
                {
                    usrCreds = usr + "|" + pwd + "|1|" + userAccess + "|" + token.AccessToken ;
                }
                usrCreds = Helper.Protect(usrCreds);
                // new StreamWriter(path) creates or truncates the file, so both branches leave
                // only the new entry.
                if (!File.Exists(pathStr))
                {
                    using (StreamWriter sw = new StreamWriter(pathStr))
                    {
                        sw.Write(usrCreds);
                        sw.Close();
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(pathStr))
                    {
                        sw.Write(usrCreds);
                        sw.Close();

                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("לא ניתן לקבל תוקן", "cytetec תוכנה");
            }
        }


        #region UI STYLE
        private RadTextBox usrTxt;
        private RadTextBox pwdTxt;
        private RadButton LoginUserBtn;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadCheckBox RememberMeChk;

        #endregion UI STYLE
    }
}
