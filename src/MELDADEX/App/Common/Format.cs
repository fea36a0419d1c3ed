using System.Text;

namespace MELDADEX.App.Common
{
    /// <summary>
    /// Text formats of the application.
    /// </summary>
    public static class Format
    {
        /// <summary>
        /// An address block: the name, the contact and the address, one per line; empty parts
        /// are left out.
        /// </summary>
        public static string Address(string name, string contact, string address)
        {
            StringBuilder l_Text = new StringBuilder();
            foreach (string l_Part in new string[] { name, contact, address })
            {
                if (string.IsNullOrEmpty(l_Part) || l_Part.Trim().Length == 0) continue;
                if (l_Text.Length > 0) l_Text.Append("\r\n");
                l_Text.Append(l_Part.Trim());
            }
            return l_Text.ToString();
        }
    }
}
