using System;
using System.Net.Mail;

namespace DrareZa
{
    static class StringExt
    {
        /// <summary>True for one plain address such as "dana@example.com", with no name or list.</summary>
        public static bool IsValidEmail(this string email)
        {
            try
            {
                return new MailAddress(email).Address == email;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>The first maxLength characters of value.</summary>
        public static string Truncate(this string value, int maxLength)
        {
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
    }
}
