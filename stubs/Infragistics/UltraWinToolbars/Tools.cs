// Stand-in for the grid and toolbar control suite, written for this program: the tools of a
// toolbars manager. A tool registered in the manager's Tools is the "root" tool of its key; the
// tools in ribbon groups, toolbars and menus are instances of it sharing its SharedProps (caption,
// visibility, enabled state, images, tag) and state (checked, combo value), each with its own
// InstanceProps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    #region Props

    /// <summary>
    /// An appearance holder (the small or the large images of a tool).
    /// </summary>
    public class AppearancesHolder
    {
        private Appearance _appearance;
        private readonly Action _changed;

        internal AppearancesHolder(Action p_Changed)
        {
            _changed = p_Changed;
        }

        /// <summary>The appearance (image) of this size.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                {
                    Appearance = new Appearance();
                }
                return _appearance;
            }
            set
            {
                if (_appearance != null)
                {
                    _appearance.Changed -= Appearance_Changed;
                }
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                }
                _changed();
            }
        }

        /// <summary>The image: an Image, or an index or key into the given image list.</summary>
        internal System.Drawing.Image GetImage(ImageList p_ImageList)
        {
            return _appearance != null ? _appearance.GetImage(p_ImageList) : null;
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _changed();
        }
    }

    /// <summary>
    /// The properties every instance of a tool shares.
    /// </summary>
    public class SharedProps
    {
        private string _caption;
        private bool _visible = true;
        private bool _enabled = true;
        private ToolDisplayStyle _displayStyle;
        private int _width;

        internal SharedProps(ToolBase p_Tool)
        {
            Tool = p_Tool;
            AppearancesSmall = new AppearancesHolder(OnChanged);
            AppearancesLarge = new AppearancesHolder(OnChanged);
        }

        internal ToolBase Tool { get; private set; }

        /// <summary>Text of the tool.</summary>
        public string Caption { get { return _caption; } set { _caption = value; OnChanged(); } }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }

        /// <summary>Clickable or not.</summary>
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }

        /// <summary>Whether the image, the text or both show.</summary>
        public ToolDisplayStyle DisplayStyle { get { return _displayStyle; } set { _displayStyle = value; OnChanged(); } }

        /// <summary>Width of a combo or text tool; 0 is the default.</summary>
        public int Width { get { return _width; } set { _width = value; OnChanged(); } }

        /// <summary>Category in the customise dialog (kept).</summary>
        public string Category { get; set; }

        /// <summary>Tooltip text; the caption when empty.</summary>
        public string ToolTipText { get; set; }

        /// <summary>Any value the form keeps with the tool.</summary>
        public object Tag { get; set; }

        /// <summary>Images shown at normal size.</summary>
        public AppearancesHolder AppearancesSmall { get; private set; }

        /// <summary>Images shown at large size.</summary>
        public AppearancesHolder AppearancesLarge { get; private set; }

        private void OnChanged()
        {
            UltraToolbarsManager l_Manager = Tool.Manager;
            if (l_Manager != null)
            {
                l_Manager.UpdateItems(Tool.Key);
            }
        }
    }

    /// <summary>
    /// The properties of one instance of a tool.
    /// </summary>
    public class InstanceProps
    {
        private bool _isFirstInGroup;
        private RibbonToolSize _preferredSizeOnRibbon;
        private readonly ToolBase _tool;

        internal InstanceProps(ToolBase p_Tool)
        {
            _tool = p_Tool;
        }

        /// <summary>Whether a separator goes before this instance.</summary>
        public bool IsFirstInGroup { get { return _isFirstInGroup; } set { _isFirstInGroup = value; Changed(); } }

        /// <summary>Size of this instance in a ribbon group; Default takes the group's.</summary>
        public RibbonToolSize PreferredSizeOnRibbon { get { return _preferredSizeOnRibbon; } set { _preferredSizeOnRibbon = value; Changed(); } }

        /// <summary>Caption of this instance; null takes the shared one.</summary>
        public string Caption { get; set; }

        private void Changed()
        {
            UltraToolbarsManager l_Manager = _tool.Manager;
            if (l_Manager != null)
            {
                l_Manager.OnLayoutChanged();
            }
        }
    }

    #endregion

    #region ToolBase

    /// <summary>
    /// A tool: a button, state button, menu, combo or label, known by its key.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly SharedProps _sharedProps;
        private readonly InstanceProps _instanceProps;

        /// <summary>Creates a tool with a key.</summary>
        protected ToolBase(string p_Key)
        {
            Key = p_Key;
            _sharedProps = new SharedProps(this);
            _instanceProps = new InstanceProps(this);
        }

        /// <summary>The key the forms find the tool by.</summary>
        public string Key { get; private set; }

        /// <summary>Any value the form keeps with this tool.</summary>
        public object Tag { get; set; }

        /// <summary>The properties all instances share (the root tool's).</summary>
        public SharedProps SharedProps { get { return Root._sharedProps; } }

        /// <summary>The shared properties, as the designer sets them.</summary>
        public SharedProps SharedPropsInternal { get { return SharedProps; } }

        /// <summary>The properties of this instance.</summary>
        public InstanceProps InstanceProps { get { return _instanceProps; } }

        /// <summary>The collection holding this tool.</summary>
        internal ToolsCollection Collection { get; set; }

        /// <summary>The manager this tool belongs to, or null.</summary>
        internal UltraToolbarsManager Manager { get { return Collection != null ? Collection.Manager : null; } }

        /// <summary>The root tool of this key in the manager; this tool when there is none.</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager l_Manager = Manager;
                if (l_Manager == null || (Collection != null && Collection.IsRoot))
                {
                    return this;
                }
                ToolBase l_Root = l_Manager.Tools.Find(Key);
                return l_Root ?? this;
            }
        }

        /// <summary>A new instance of this tool, of the same kind.</summary>
        internal virtual ToolBase CreateInstance()
        {
            return (ToolBase)Activator.CreateInstance(GetType(), Key);
        }
    }

    #endregion

    #region Tools

    /// <summary>A push button.</summary>
    public class ButtonTool : ToolBase
    {
        /// <summary>Creates a button with a key.</summary>
        public ButtonTool(string p_Key) : base(p_Key)
        {
        }
    }

    /// <summary>A button that stays pressed (checked) until clicked again.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool _checked;

        /// <summary>Creates a state button with a key.</summary>
        public StateButtonTool(string p_Key) : base(p_Key)
        {
        }

        /// <summary>Creates a state button in an option set (only one of the set is checked).</summary>
        public StateButtonTool(string p_Key, string p_OptionSetKey) : base(p_Key)
        {
            OptionSetKey = p_OptionSetKey;
        }

        /// <summary>Key of the option set the button belongs to, or null.</summary>
        public string OptionSetKey { get; set; }

        /// <summary>Checked or not (shared by all instances).</summary>
        public bool Checked
        {
            get { return ((StateButtonTool)Root)._checked; }
            set
            {
                StateButtonTool l_Root = (StateButtonTool)Root;
                if (l_Root._checked == value)
                {
                    return;
                }
                l_Root._checked = value;
                UltraToolbarsManager l_Manager = Manager;
                if (l_Manager != null)
                {
                    if (value)
                    {
                        l_Manager.UncheckOthers(l_Root);
                    }
                    l_Manager.UpdateItems(Key);
                }
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new StateButtonTool(Key, OptionSetKey);
        }
    }

    /// <summary>A button opening a menu of other tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection _tools;

        /// <summary>Creates a menu with a key.</summary>
        public PopupMenuTool(string p_Key) : base(p_Key)
        {
            _tools = new ToolsCollection(this);
        }

        /// <summary>The tools of the menu (of the root menu, for every instance).</summary>
        public ToolsCollection Tools { get { return ((PopupMenuTool)Root)._tools; } }

        internal ToolsCollection OwnTools { get { return _tools; } }
    }

    /// <summary>A text shown on a toolbar.</summary>
    public class LabelTool : ToolBase
    {
        /// <summary>Creates a label with a key.</summary>
        public LabelTool(string p_Key) : base(p_Key)
        {
        }
    }

    /// <summary>A drop-down list of a value list's items.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList _valueList = new ValueList();
        private object _value;

        /// <summary>Raised when the value changes.</summary>
        public event ToolEventHandler ToolValueChanged;

        /// <summary>Creates a combo with a key.</summary>
        public ComboBoxTool(string p_Key) : base(p_Key)
        {
        }

        private ComboBoxTool RootCombo { get { return (ComboBoxTool)Root; } }

        /// <summary>Whether typed text is completed from the items (kept).</summary>
        public bool AutoComplete { get; set; }

        /// <summary>The items offered.</summary>
        public ValueList ValueList
        {
            get { return RootCombo._valueList; }
            set
            {
                ComboBoxTool l_Root = RootCombo;
                if (l_Root._valueList != null)
                {
                    l_Root._valueList.Changed -= l_Root.ValueList_Changed;
                }
                l_Root._valueList = value ?? new ValueList();
                l_Root._valueList.Changed += l_Root.ValueList_Changed;
                l_Root.Refresh();
            }
        }

        /// <summary>The data value of the selected item; null when none.</summary>
        public object Value
        {
            get { return RootCombo._value; }
            set
            {
                ComboBoxTool l_Root = RootCombo;
                ValueListItem l_Item = l_Root._valueList.FindByDataValue(value);
                object l_New = l_Item != null ? l_Item.DataValue : value;
                if (ValueList.ValuesEqual(l_New, l_Root._value))
                {
                    return;
                }
                l_Root._value = l_New;
                l_Root.Refresh();
                l_Root.RaiseToolValueChanged(this);
            }
        }

        /// <summary>Index of the selected item; -1 when none.</summary>
        public int SelectedIndex
        {
            get
            {
                ValueListItem l_Item = RootCombo._valueList.FindByDataValue(RootCombo._value);
                return l_Item != null ? RootCombo._valueList.ValueListItems.IndexOf(l_Item) : -1;
            }
            set
            {
                ValueListItemsCollection l_Items = RootCombo._valueList.ValueListItems;
                Value = value >= 0 && value < l_Items.Count ? l_Items[value].DataValue : null;
            }
        }

        /// <summary>The text of the selected item.</summary>
        public string Text
        {
            get
            {
                ValueListItem l_Item = RootCombo._valueList.FindByDataValue(RootCombo._value);
                return l_Item != null ? l_Item.DisplayText : (RootCombo._value == null ? string.Empty : Convert.ToString(RootCombo._value));
            }
        }

        internal void RaiseToolValueChanged(ToolBase p_Tool)
        {
            ToolEventArgs l_Args = new ToolEventArgs(p_Tool);
            ToolValueChanged?.Invoke(this, l_Args);
            UltraToolbarsManager l_Manager = Manager;
            if (l_Manager != null)
            {
                l_Manager.RaiseToolValueChanged(l_Args);
            }
        }

        private void ValueList_Changed(object sender, EventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            UltraToolbarsManager l_Manager = Manager;
            if (l_Manager != null)
            {
                l_Manager.UpdateItems(Key);
            }
        }
    }

    /// <summary>
    /// A set of state buttons of which only one is checked.
    /// </summary>
    public class OptionSet
    {
        /// <summary>Creates an option set with a key.</summary>
        public OptionSet(string p_Key)
        {
            Key = p_Key;
        }

        /// <summary>The key the state buttons name.</summary>
        public string Key { get; private set; }

        /// <summary>Whether every button of the set may be unchecked.</summary>
        public bool AllowAllUp { get; set; } = true;
    }

    /// <summary>
    /// The option sets of a manager.
    /// </summary>
    public class OptionSetsCollection : IEnumerable
    {
        private readonly List<OptionSet> _list = new List<OptionSet>();

        /// <summary>Adds an option set.</summary>
        public void Add(OptionSet p_Set)
        {
            _list.Add(p_Set);
        }

        /// <summary>The option set with a key, or null.</summary>
        public OptionSet this[string p_Key]
        {
            get { return _list.Find(o => string.Equals(o.Key, p_Key, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>Enumerates the option sets.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    #endregion

    #region ToolsCollection

    /// <summary>
    /// The tools of a manager (the root tools), of a ribbon group, a toolbar or a menu.
    /// </summary>
    public class ToolsCollection : IEnumerable
    {
        private readonly List<ToolBase> _list = new List<ToolBase>();
        private readonly object _owner;

        internal ToolsCollection(object p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>True for the manager's own tools.</summary>
        internal bool IsRoot { get { return _owner is UltraToolbarsManager; } }

        /// <summary>The manager the owner belongs to, or null.</summary>
        internal UltraToolbarsManager Manager
        {
            get
            {
                if (_owner is UltraToolbarsManager) return (UltraToolbarsManager)_owner;
                if (_owner is RibbonGroup) return ((RibbonGroup)_owner).Manager;
                if (_owner is UltraToolbar) return ((UltraToolbar)_owner).Manager;
                if (_owner is ToolBase) return ((ToolBase)_owner).Manager;
                return null;
            }
        }

        /// <summary>The number of tools.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The tool at an index.</summary>
        public ToolBase this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The tool with a key; throws when there is none.</summary>
        public ToolBase this[string p_Key]
        {
            get
            {
                ToolBase l_Tool = Find(p_Key);
                if (l_Tool == null)
                {
                    throw new KeyNotFoundException("No tool with the key '" + p_Key + "'.");
                }
                return l_Tool;
            }
        }

        /// <summary>True when a tool has the key.</summary>
        public bool Exists(string p_Key)
        {
            return Find(p_Key) != null;
        }

        /// <summary>Adds a tool; in the manager's tools a key may be added only once.</summary>
        public ToolBase Add(ToolBase p_Tool)
        {
            Insert(_list.Count, p_Tool);
            return p_Tool;
        }

        /// <summary>Adds tools.</summary>
        public void AddRange(ToolBase[] p_Tools)
        {
            foreach (ToolBase l_Tool in p_Tools)
            {
                Insert(_list.Count, l_Tool);
            }
        }

        /// <summary>Adds an instance of the manager's tool with the key.</summary>
        public ToolBase AddTool(string p_Key)
        {
            UltraToolbarsManager l_Manager = Manager;
            if (l_Manager == null)
            {
                // not attached yet: the instance finds its root tool by key when shown
                return Add(new ButtonTool(p_Key));
            }
            ToolBase l_Root = l_Manager.Tools.Find(p_Key);
            if (l_Root == null)
            {
                throw new ArgumentException("The tool '" + p_Key + "' is not in the manager's tools.", "key");
            }
            return Add(l_Root.CreateInstance());
        }

        /// <summary>Adds instances of the manager's tools with the keys.</summary>
        public void AddToolRange(string[] p_Keys)
        {
            foreach (string l_Key in p_Keys)
            {
                AddTool(l_Key);
            }
        }

        /// <summary>Puts a tool at a position.</summary>
        public void Insert(int p_Index, ToolBase p_Tool)
        {
            if (IsRoot && Find(p_Tool.Key) != null)
            {
                throw new ArgumentException("A tool with the key '" + p_Tool.Key + "' already exists.", "key");
            }
            p_Tool.Collection = this;
            _list.Insert(p_Index, p_Tool);
            OnChanged();
        }

        /// <summary>Removes a tool.</summary>
        public void Remove(ToolBase p_Tool)
        {
            if (_list.Remove(p_Tool))
            {
                OnChanged();
            }
        }

        /// <summary>Removes every tool.</summary>
        public void Clear()
        {
            _list.Clear();
            OnChanged();
        }

        /// <summary>Enumerates the tools.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal ToolBase Find(string p_Key)
        {
            return _list.Find(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }

        internal List<ToolBase> List { get { return _list; } }

        private void OnChanged()
        {
            UltraToolbarsManager l_Manager = Manager;
            if (l_Manager != null)
            {
                l_Manager.OnLayoutChanged();
            }
        }
    }

    #endregion

    #region Events

    /// <summary>The tool clicked.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for a tool.</summary>
        public ToolClickEventArgs(ToolBase p_Tool)
        {
            Tool = p_Tool;
        }

        /// <summary>The tool clicked.</summary>
        public ToolBase Tool { get; private set; }
    }

    /// <summary>Handles ToolClick.</summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>The tool an event is about.</summary>
    public class ToolEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for a tool.</summary>
        public ToolEventArgs(ToolBase p_Tool)
        {
            Tool = p_Tool;
        }

        /// <summary>The tool.</summary>
        public ToolBase Tool { get; private set; }
    }

    /// <summary>Handles a tool event such as ToolValueChanged.</summary>
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    #endregion
}
