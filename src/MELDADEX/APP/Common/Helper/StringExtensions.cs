namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// Text helpers for building SQL and DataTable filter literals.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The text with each single quote doubled, so it can stand between single quotes in a
        /// filter or SQL literal: 12'A becomes 12''A. Null gives an empty string.
        /// </summary>
        public static string ToEscapedSigleQuoteString(this string text)
        {
            return text == null ? string.Empty : text.Replace("'", "''");
        }
    }
}
