namespace DrareZa
{
    class Helper
    {
        /// <summary>The last length characters of value, or all of it when it is shorter.</summary>
        public static string Right(string value, int length)
        {
            return value.Length <= length ? value : value.Substring(value.Length - length);
        }
    }
}
