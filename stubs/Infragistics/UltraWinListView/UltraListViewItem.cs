// Stand-in for the grid and toolbar control suite, written for this program: a list view item,
// the value a filter list hands back.
namespace Infragistics.Win.UltraWinListView
{
    /// <summary>
    /// An item of a list view: its value and text.
    /// </summary>
    public class UltraListViewItem
    {
        /// <summary>Creates an item with a key and a value.</summary>
        public UltraListViewItem(string p_Key, object p_Value)
        {
            Key = p_Key;
            Value = p_Value;
        }

        /// <summary>The key of the item.</summary>
        public string Key { get; private set; }

        /// <summary>The value of the item.</summary>
        public object Value { get; set; }
    }
}
