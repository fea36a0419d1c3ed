using System.Globalization;
using System.Text;

namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// Application texts looked up by key, and the standard access messages.
    /// </summary>
    public static class ResAppText
    {
        /// <summary>
        /// The text stored under <paramref name="key"/>; a key without text is shown as its words
        /// ("ITEM_COLCAP_SUBDESC1" becomes "Item Colcap Subdesc1").
        /// </summary>
        public static string Text(string key)
        {
            if (string.IsNullOrEmpty(key)) return string.Empty;
            string l_Text = AppResource.GetString(key);
            if (l_Text != null) return l_Text;
            StringBuilder l_Words = new StringBuilder();
            foreach (string l_Word in key.Split('_'))
            {
                if (l_Word.Length == 0) continue;
                if (l_Words.Length > 0) l_Words.Append(' ');
                l_Words.Append(CultureInfo.InvariantCulture.TextInfo.ToTitleCase(l_Word.ToLowerInvariant()));
            }
            return l_Words.ToString();
        }

        /// <summary>
        /// "Access denied" message for the function <paramref name="name"/>.
        /// </summary>
        public static string ErrorAccessDenied(string name)
        {
            return string.Format("Access denied: you do not have the right to use {0}.", name);
        }

        /// <summary>
        /// "Access required" message for the function <paramref name="name"/>.
        /// </summary>
        public static string ErrorAccessRequired(string name)
        {
            return string.Format("You need the right to use {0}. Ask your manager for access.", name);
        }
    }
}
