/*
 * Shows the resource strings of AppResource for the current UI culture in a two-column list of key
 * and text. The list narrows as the user types in the filter box above it. Every change of the
 * filter text rebuilds the whole list from the resource set.
 */
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Lists the application's texts (key and text) so they can be reviewed and searched.
    /// </summary>
    public class frmResEditor : Form
    {
        #region Fields
        private readonly ListView _list;
        private readonly TextBox _filter;
        #endregion

        /// <summary>
        /// Builds the list of every text of <see cref="AppResource"/>.
        /// </summary>
        public frmResEditor()
        {
            Text = "Application Texts";
            Width = 700;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            _filter = new TextBox { Dock = DockStyle.Top };
            _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            _list.Columns.Add("Key", 250);
            _list.Columns.Add("Text", 420);
            // The control added last docks first, so the filter box takes the top strip and the
            // list fills the rest.
            Controls.Add(_list);
            Controls.Add(_filter);
            _filter.TextChanged += delegate { Fill(_filter.Text); };
            Fill(string.Empty);
        }

        private void Fill(string filter)
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            // The arguments create the set if it is not loaded yet and fall back to parent
            // cultures. A null set leaves the list empty.
            ResourceSet l_Set = AppResource.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            if (l_Set != null)
            {
                foreach (DictionaryEntry l_Entry in l_Set)
                {
                    string l_Key = (string)l_Entry.Key;
                    string l_Text = l_Entry.Value as string;
                    // Resources that are not strings, such as images, are skipped.
                    if (l_Text == null) continue;
                    // A row stays when its key or its text contains the filter, ignoring case. An
                    // empty filter keeps every row; for example "save" keeps a key "BTN_Save".
                    if (filter.Length > 0 && l_Key.IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) < 0
                        && l_Text.IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) < 0) continue;
                    _list.Items.Add(new ListViewItem(new string[] { l_Key, l_Text }));
                }
            }
            // The list is sorted on its first column, the key.
            _list.Sorting = SortOrder.Ascending;
            _list.EndUpdate();
        }
    }
}
