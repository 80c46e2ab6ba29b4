/*
 * Lists the accounts of the running Outlook session as name and SMTP address lines in a message
 * box, with a fixed notice when there are none.
 */
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace DrareZa
{
    /// <summary>Shows the mail accounts of the Outlook profile.</summary>
    class OutlookAccount
    {
        public void DisplayAccountInformation(Microsoft.Office.Interop.Outlook.Application application)
        {
            StringBuilder builder = new StringBuilder();
            foreach (Account account in application.Session.Accounts)
                builder.AppendLine(account.DisplayName + " - " + account.SmtpAddress);
            // An empty builder means the loop met no account, so the box never shows empty.
            if (builder.Length == 0)
                builder.Append("לא נמצאו חשבונות דוא\"ל");
            MessageBox.Show(builder.ToString(), "שחף תוכנה");
        }
    }
}
