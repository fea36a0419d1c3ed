// Stand-in for the grid/control suite, written for this program: the formatted-text editor,
// shown as a read-only text label (markup tags are taken out).
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// A control that shows formatted text; here the plain text of it.
    /// </summary>
    public class UltraFormattedTextEditor : Label
    {
        private object _value;

        /// <summary>The formatted text (may hold markup tags).</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                string l_Text = value == null ? string.Empty : value.ToString();
                l_Text = Regex.Replace(l_Text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
                base.Text = System.Net.WebUtility.HtmlDecode(Regex.Replace(l_Text, "<[^>]+>", string.Empty));
            }
        }
    }
}
