// Stand-in for the grid/control suite, written for this program: value lists, the pairs of a
// data value and the text shown for it that grids and editors offer in their drop-downs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// One entry of a value list: the value stored and the text shown.
    /// </summary>
    public class ValueListItem
    {
        private string _displayText;

        /// <summary>Creates an empty item.</summary>
        public ValueListItem()
        {
        }

        /// <summary>Creates an item whose text is its value's text.</summary>
        public ValueListItem(object p_DataValue)
        {
            DataValue = p_DataValue;
        }

        /// <summary>Creates an item with a value and a text.</summary>
        public ValueListItem(object p_DataValue, string p_DisplayText)
        {
            DataValue = p_DataValue;
            _displayText = p_DisplayText;
        }

        /// <summary>The value stored.</summary>
        public object DataValue { get; set; }

        /// <summary>The text shown; the value's text when none is set.</summary>
        public string DisplayText
        {
            get { return _displayText ?? (DataValue == null ? string.Empty : Convert.ToString(DataValue)); }
            set { _displayText = value; }
        }

        /// <summary>Check state shown beside the item (kept).</summary>
        public CheckState CheckState { get; set; }

        /// <summary>Free data of the caller.</summary>
        public object Tag { get; set; }

        /// <summary>The appearance of the item (kept).</summary>
        public Appearance Appearance { get; set; }

        /// <summary>Position in its list.</summary>
        public int Index { get; internal set; }

        /// <summary>The text shown.</summary>
        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// The items of a value list.
    /// </summary>
    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        /// <summary>Raised when items are added or removed.</summary>
        internal event EventHandler Changed;

        /// <summary>Adds an item.</summary>
        public new ValueListItem Add(ValueListItem p_Item)
        {
            base.Add(p_Item);
            return p_Item;
        }

        /// <summary>Adds an item whose text is the value's text (or the item itself when given one).</summary>
        public ValueListItem Add(object p_DataValue)
        {
            ValueListItem l_Item = p_DataValue as ValueListItem;
            return l_Item != null ? Add(l_Item) : Add(p_DataValue, null);
        }

        /// <summary>Adds an item with a value and a text.</summary>
        public ValueListItem Add(object p_DataValue, string p_DisplayText)
        {
            ValueListItem l_Item = new ValueListItem(p_DataValue, p_DisplayText);
            Add(l_Item);
            return l_Item;
        }

        /// <summary>Adds items.</summary>
        public void AddRange(ValueListItem[] p_Items)
        {
            foreach (ValueListItem l_Item in p_Items)
            {
                Add(l_Item);
            }
        }

        /// <summary>Adds items.</summary>
        public void AddRange(IEnumerable<ValueListItem> p_Items)
        {
            foreach (ValueListItem l_Item in p_Items)
            {
                Add(l_Item);
            }
        }

        /// <summary>The items as an array.</summary>
        public ValueListItem[] All
        {
            get { ValueListItem[] l_All = new ValueListItem[Count]; CopyTo(l_All, 0); return l_All; }
        }

        protected override void InsertItem(int index, ValueListItem item)
        {
            base.InsertItem(index, item);
            Renumber();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Renumber();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Renumber();
        }

        protected override void SetItem(int index, ValueListItem item)
        {
            base.SetItem(index, item);
            Renumber();
        }

        private void Renumber()
        {
            for (int l_I = 0; l_I < Count; l_I++)
            {
                this[l_I].Index = l_I;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A list of value/text pairs offered in a drop-down.
    /// </summary>
    public class ValueList
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();

        /// <summary>Creates an empty list.</summary>
        public ValueList()
        {
            _items.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Creates an empty list with an identifier.</summary>
        public ValueList(int p_ID) : this()
        {
            ID = p_ID;
        }

        /// <summary>Raised when items are added or removed.</summary>
        internal event EventHandler Changed;

        /// <summary>Identifier given at creation.</summary>
        public int ID { get; private set; }

        /// <summary>The key of the list in its owner's collection.</summary>
        public string Key { get; set; }

        /// <summary>What the items show (kept).</summary>
        public ValueListDisplayStyle DisplayStyle { get; set; }

        /// <summary>How the items are sorted when shown.</summary>
        public ValueListSortStyle SortStyle { get; set; }

        /// <summary>The items.</summary>
        public ValueListItemsCollection ValueListItems { get { return _items; } }

        /// <summary>The position of the item last chosen from the list, -1 when none.</summary>
        public int SelectedItemIndex { get; set; } = -1;

        /// <summary>The item whose value equals the given one, or null.</summary>
        public ValueListItem FindByDataValue(object p_DataValue)
        {
            foreach (ValueListItem l_Item in _items)
            {
                if (ValuesEqual(l_Item.DataValue, p_DataValue))
                {
                    return l_Item;
                }
            }
            return null;
        }

        /// <summary>The item whose text equals the given one (ignoring case), or null.</summary>
        internal ValueListItem FindByText(string p_Text)
        {
            foreach (ValueListItem l_Item in _items)
            {
                if (string.Equals(l_Item.DisplayText, p_Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    return l_Item;
                }
            }
            return null;
        }

        /// <summary>The text shown for a value: its item's text, else the value's text.</summary>
        public string GetText(object p_DataValue)
        {
            ValueListItem l_Item = FindByDataValue(p_DataValue);
            if (l_Item != null)
            {
                return l_Item.DisplayText;
            }
            return p_DataValue == null || p_DataValue == DBNull.Value ? string.Empty : Convert.ToString(p_DataValue);
        }

        /// <summary>The items in the order they are shown.</summary>
        internal List<ValueListItem> SortedItems()
        {
            List<ValueListItem> l_List = new List<ValueListItem>(_items);
            if (SortStyle != ValueListSortStyle.None)
            {
                List<ValueListItem> l_Sorted = new List<ValueListItem>(l_List);
                l_Sorted.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase));
                if (SortStyle == ValueListSortStyle.Descending)
                {
                    l_Sorted.Reverse();
                }
                return l_Sorted;
            }
            return l_List;
        }

        /// <summary>Values are equal when equal as objects, or as numbers, or as texts.</summary>
        internal static bool ValuesEqual(object p_A, object p_B)
        {
            if (p_A == DBNull.Value) p_A = null;
            if (p_B == DBNull.Value) p_B = null;
            if (p_A == null || p_B == null)
            {
                return p_A == null && p_B == null;
            }
            if (p_A.Equals(p_B))
            {
                return true;
            }
            if (IsNumber(p_A) && IsNumber(p_B))
            {
                try
                {
                    return Convert.ToDecimal(p_A) == Convert.ToDecimal(p_B);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
            return string.Equals(Convert.ToString(p_A), Convert.ToString(p_B));
        }

        private static bool IsNumber(object p_Value)
        {
            return p_Value is int || p_Value is short || p_Value is long || p_Value is byte || p_Value is decimal
                || p_Value is double || p_Value is float || p_Value is Enum || p_Value is uint || p_Value is ushort || p_Value is ulong || p_Value is sbyte;
        }
    }

    /// <summary>
    /// The value lists of a grid layout, by key.
    /// </summary>
    public class ValueListsCollection : IEnumerable
    {
        private readonly List<ValueList> _lists = new List<ValueList>();

        /// <summary>Adds a list with a key and returns it.</summary>
        public ValueList Add(string p_Key)
        {
            ValueList l_List = new ValueList { Key = p_Key };
            _lists.Add(l_List);
            return l_List;
        }

        /// <summary>Adds a list.</summary>
        public ValueList Add(ValueList p_List)
        {
            _lists.Add(p_List);
            return p_List;
        }

        /// <summary>Number of lists.</summary>
        public int Count { get { return _lists.Count; } }

        /// <summary>The list at a position.</summary>
        public ValueList this[int p_Index] { get { return _lists[p_Index]; } }

        /// <summary>The list with a key (case ignored); throws when there is none.</summary>
        public ValueList this[string p_Key]
        {
            get
            {
                ValueList l_List = Find(p_Key);
                if (l_List == null)
                {
                    throw new ArgumentException("No value list with the key '" + p_Key + "'.", "key");
                }
                return l_List;
            }
        }

        /// <summary>True when a list has the key.</summary>
        public bool Exists(string p_Key)
        {
            return Find(p_Key) != null;
        }

        /// <summary>Removes a list.</summary>
        public void Remove(ValueList p_List)
        {
            _lists.Remove(p_List);
        }

        /// <summary>Removes every list.</summary>
        public void Clear()
        {
            _lists.Clear();
        }

        /// <summary>Enumerates the lists.</summary>
        public IEnumerator GetEnumerator()
        {
            return _lists.GetEnumerator();
        }

        private ValueList Find(string p_Key)
        {
            return _lists.Find(l => string.Equals(l.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
