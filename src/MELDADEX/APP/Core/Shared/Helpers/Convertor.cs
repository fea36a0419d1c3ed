using System.Globalization;

namespace MELDADEX.APP.Core.Shared.Helpers
{
    /// <summary>
    /// Conversions of text read from links and files.
    /// </summary>
    public static class Convertor
    {
        /// <summary>
        /// The whole number in <paramref name="text"/>; 0 when it holds none.
        /// </summary>
        public static int TextToNumber(string text)
        {
            int l_Value;
            if (string.IsNullOrEmpty(text)) return 0;
            return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Value) ? l_Value : 0;
        }
    }
}
