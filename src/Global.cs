using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using DrareZa.Model;

namespace DrareZa
{
    /// <summary>
    /// What the session keeps: the login, the agency's access string, the clients picked, the
    /// documents listed, the running Outlook, and the two settings every address and path is
    /// built from.
    /// </summary>
    static class Global
    {
        public static string AccessToken;
        public static string UserName;
        public static string UserLogin;
        public static string PasswordLogin;
        public static bool IsRememberPwd;
        public static bool IsLoggedIn;
        public static string Ua;
        public static List<ClientDetails> ListClients = new List<ClientDetails>();
        public static List<ImgFiles> ListFiles;
        public static Microsoft.Office.Interop.Outlook.Application OutlookApp;

        public static readonly string ZenranorUrl = ConfigurationManager.AppSettings["ZenranorUrl"] ?? "https://www.zenranor.example";
        public static readonly string ZenranorFolder = ConfigurationManager.AppSettings["ZenranorFolder"] ?? @"C:\Zenranor";

        /// <summary>A path under ZenranorFolder\Outlook, such as OutlookPath("Settings", "Settings.ini").</summary>
        public static string OutlookPath(params string[] parts)
        {
            return Path.Combine(new[] { ZenranorFolder, "Outlook" }.Concat(parts).ToArray());
        }
    }
}
