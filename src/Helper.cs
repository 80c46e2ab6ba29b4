using System;
using System.Security.Cryptography;
using System.Text;

namespace DrareZa
{
    class Helper
    {
        /// <summary>The last length characters of value, or all of it when it is shorter.</summary>
        public static string Right(string value, int length)
        {
            return value.Length <= length ? value : value.Substring(value.Length - length);
        }

        /// <summary>Settings.ini's text, encrypted for this Windows user (DPAPI) and kept as Base64.</summary>
        public static string Protect(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>The text that Protect encrypted; a Settings.ini written in plain text before is read as it is.</summary>
        public static string Unprotect(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                return text;
            }
        }
    }
}
