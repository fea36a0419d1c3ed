namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Prepares texts the user searches for.
    /// </summary>
    public static class SearchHelper
    {
        /// <summary>
        /// The text made safe inside a quoted literal of a DataTable filter (quotes doubled);
        /// null gives an empty text.
        /// </summary>
        public static string VerifySearchText(string text)
        {
            return text == null ? string.Empty : text.Replace("'", "''");
        }
    }
}
