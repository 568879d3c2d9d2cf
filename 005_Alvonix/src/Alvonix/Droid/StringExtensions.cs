namespace Alvonix.Droid
{
    public static class StringExtensions
    {
        /// <summary>
        /// Fills the placeholders of a format string ("{0} pages left") with the values, in order;
        /// used on the app's resource strings.
        /// </summary>
        public static string Fill(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
