// Stand-in for the grid and toolbar control suite, written for this program: the combo editor,
// a ComboBox showing the items of a value list (filled by code or from a data source) and
// holding the selected item's data value as its Value.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A drop-down of value/text items; Value is the data value of the selected item.
    /// </summary>
    public class UltraComboEditor : TextEditorControlBase
    {
        #region Fields

        private readonly ComboBox _comboBox;
        private ValueList _valueList;
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;
        private DropDownStyle _dropDownStyle;
        private AutoCompleteMode _autoCompleteMode;
        private int _updating;

        #endregion

        #region Events

        /// <summary>Raised when the selected item changes, by the user or by code.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>Raised when the user picks an item.</summary>
        public event EventHandler SelectionChangeCommitted;

        /// <summary>Raised when the drop-down list closes.</summary>
        public event EventHandler AfterCloseUp;

        #endregion

        /// <summary>Creates the editor.</summary>
        public UltraComboEditor()
        {
            _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false, MaxDropDownItems = 16 };
            _comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            _comboBox.SelectionChangeCommitted += (s, e) => SelectionChangeCommitted?.Invoke(this, e);
            _comboBox.DropDownClosed += (s, e) => AfterCloseUp?.Invoke(this, e);
            // the list's keys go where the focus is: a click that ends a grid cell's edit drops it with the focus nowhere
            _comboBox.DropDown += (s, e) => { RefreshItems(); _comboBox.Focus(); };
            _comboBox.TextUpdate += ComboBox_TextUpdate;
            SetInnerControl(_comboBox);
            ValueList = new ValueList();
        }

        #region Items

        /// <summary>The value list whose items the drop-down shows.</summary>
        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                if (_valueList != null)
                {
                    _valueList.Changed -= ValueList_Changed;
                }
                _valueList = value ?? new ValueList();
                _valueList.Changed += ValueList_Changed;
                RefreshItems();
            }
        }

        /// <summary>The items of the value list.</summary>
        public ValueListItemsCollection Items { get { return _valueList.ValueListItems; } }

        /// <summary>A DataTable, DataView or list the items are made from.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; FillFromDataSource(); }
        }

        /// <summary>The column or property shown.</summary>
        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; FillFromDataSource(); }
        }

        /// <summary>The column or property stored as the value.</summary>
        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; FillFromDataSource(); }
        }

        /// <summary>How the items are sorted.</summary>
        public ValueListSortStyle SortStyle
        {
            get { return _valueList.SortStyle; }
            set { _valueList.SortStyle = value; RefreshItems(); }
        }

        #endregion

        #region Selection and value

        /// <summary>Index in Items of the selected item; -1 when none.</summary>
        public int SelectedIndex
        {
            get
            {
                ValueListItem l_Item = _comboBox.SelectedItem as ValueListItem;
                return l_Item != null && Items.Contains(l_Item) ? Items.IndexOf(l_Item) : -1;
            }
            set
            {
                Select(value >= 0 && value < Items.Count ? Items[value] : null, true);
            }
        }

        /// <summary>The selected item, or null.</summary>
        public ValueListItem SelectedItem
        {
            get { return _comboBox.SelectedItem as ValueListItem; }
            set { Select(value, true); }
        }

        /// <summary>The selected item's data value; the typed text when it matches no item.</summary>
        public object Value
        {
            get
            {
                ValueListItem l_Item = SelectedItem;
                if (l_Item != null)
                {
                    return l_Item.DataValue;
                }
                return _comboBox.DropDownStyle == ComboBoxStyle.DropDownList || _comboBox.Text.Length == 0 ? null : _comboBox.Text;
            }
            set
            {
                ValueListItem l_Item = IsEmpty(value) ? null : _valueList.FindByDataValue(value);
                if (l_Item != null || IsEmpty(value))
                {
                    Select(l_Item, true);
                }
                else
                {
                    Select(null, false);
                    if (_comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        _updating++;
                        _comboBox.Text = Convert.ToString(value);
                        _updating--;
                    }
                    RaiseValueChanged();
                }
            }
        }

        /// <summary>The selected part of the text; set in edit mode (the editor focused), the text it makes selects the item of that display text, as typing does; set outside edit mode, nothing changes.</summary>
        public string SelectedText { get { return _comboBox.SelectedText; } set { if (!ContainsFocus) return; _comboBox.SelectedText = value; ComboBox_TextUpdate(_comboBox, EventArgs.Empty); } }

        /// <summary>Longest text the user may type.</summary>
        public int MaxLength { get { return _comboBox.MaxLength; } set { _comboBox.MaxLength = value; } }

        /// <summary>Whether the user may type text (DropDown) or only pick (DropDownList).</summary>
        public DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                _dropDownStyle = value;
                _comboBox.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                ApplyAutoComplete();
            }
        }

        /// <summary>How typed text is completed from the items.</summary>
        public AutoCompleteMode AutoCompleteMode
        {
            get { return _autoCompleteMode; }
            set { _autoCompleteMode = value; ApplyAutoComplete(); }
        }

        /// <summary>Width of the drop-down list; 0 is the editor's width.</summary>
        public int DropDownListWidth
        {
            get { return _comboBox.DropDownWidth; }
            set { if (value > 0) _comboBox.DropDownWidth = value; }
        }

        /// <summary>Alignment of the drop-down list (kept).</summary>
        public DropDownListAlignment DropDownListAlignment { get; set; }

        /// <summary>When the drop-down button shows (kept).</summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        /// <summary>Always in edit mode (kept).</summary>
        public bool AlwaysInEditMode { get; set; }

        #endregion

        #region Behaviour

        /// <inheritdoc/>
        protected override void OnReadOnlyChanged()
        {
            _comboBox.Enabled = !ReadOnly;
        }

        /// <inheritdoc/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return DropDownKeys.CloseList(ref msg, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        private void Select(ValueListItem p_Item, bool p_Raise)
        {
            if (p_Item != null && !_comboBox.Items.Contains(p_Item))
            {
                RefreshItems();
            }
            int l_Index = p_Item == null ? -1 : _comboBox.Items.IndexOf(p_Item);
            if (_comboBox.SelectedIndex == l_Index && (l_Index >= 0 || _comboBox.Text.Length == 0))
            {
                return;
            }
            _updating++;
            try
            {
                _comboBox.SelectedIndex = l_Index;
                if (l_Index < 0 && _comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    _comboBox.Text = string.Empty;
                }
            }
            finally
            {
                _updating--;
            }
            if (p_Raise)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                RaiseValueChanged();
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updating > 0)
            {
                return;
            }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            RaiseValueChanged();
        }

        private void ComboBox_TextUpdate(object sender, EventArgs e)
        {
            if (_updating > 0)
            {
                return;
            }
            ValueListItem l_Item = _valueList.FindByText(_comboBox.Text);
            if (l_Item != null)
            {
                Select(l_Item, true);
            }
            else
            {
                RaiseValueChanged();
            }
        }

        private void ValueList_Changed(object sender, EventArgs e)
        {
            RefreshItems();
        }

        /// <summary>Shows the value list's items in the ComboBox, keeping the selection.</summary>
        private void RefreshItems()
        {
            if (_valueList == null)
            {
                return;
            }
            object l_Selected = _comboBox.SelectedItem;
            string l_Text = _comboBox.Text;
            _updating++;
            try
            {
                _comboBox.BeginUpdate();
                _comboBox.Items.Clear();
                foreach (ValueListItem l_Item in _valueList.SortedItems())
                {
                    _comboBox.Items.Add(l_Item);
                }
                int l_Index = l_Selected == null ? -1 : _comboBox.Items.IndexOf(l_Selected);
                _comboBox.SelectedIndex = l_Index;
                if (l_Index < 0 && _comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    _comboBox.Text = l_Text;
                }
                _comboBox.EndUpdate();
            }
            finally
            {
                _updating--;
            }
            ApplyAutoComplete();
            if (l_Selected != null && _comboBox.SelectedItem == null)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                RaiseValueChanged();
            }
        }

        private void ApplyAutoComplete()
        {
            if (_autoCompleteMode == AutoCompleteMode.Default || _autoCompleteMode == AutoCompleteMode.None || _comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                _comboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                return;
            }
            _comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            _comboBox.AutoCompleteMode = _autoCompleteMode == AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                : _autoCompleteMode == AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest : System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        }

        /// <summary>Makes the items from the data source's rows or objects.</summary>
        private void FillFromDataSource()
        {
            if (_dataSource == null)
            {
                return;
            }
            IEnumerable l_Rows = _dataSource is IListSource ? ((IListSource)_dataSource).GetList() : _dataSource as IEnumerable;
            if (l_Rows == null)
            {
                return;
            }
            ValueList l_List = new ValueList { SortStyle = _valueList.SortStyle };
            foreach (object l_Row in l_Rows)
            {
                l_List.ValueListItems.Add(Member(l_Row, _valueMember), Convert.ToString(Member(l_Row, _displayMember)));
            }
            ValueList = l_List;
        }

        private static object Member(object p_Row, string p_Member)
        {
            DataRowView l_View = p_Row as DataRowView;
            if (string.IsNullOrEmpty(p_Member))
            {
                // With no member named, a row of a table gives its first column (the ID the
                // program's tables start with).
                return l_View != null && l_View.Row.Table.Columns.Count > 0 ? l_View[0] : p_Row;
            }
            if (l_View != null)
            {
                return l_View.Row.Table.Columns.Contains(p_Member) ? l_View[p_Member] : null;
            }
            PropertyDescriptor l_Property = TypeDescriptor.GetProperties(p_Row)[p_Member];
            return l_Property != null ? l_Property.GetValue(p_Row) : p_Row;
        }

        #endregion
    }
}
