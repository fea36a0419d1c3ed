// Stand-in for the grid and toolbar control suite, written for this program: the tab control, a
// TabControl whose pages hold the designer's tab page controls; selecting a tab shows its page
// and raises SelectedTabChanged and ActiveTabChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    #region Enums and events

    /// <summary>Look of the tabs (Wizard hides them).</summary>
    public enum UltraTabControlStyle { Default, Flat, Excel, ExcelLikeWithRaisedTab, ExcelTrapezoid, Office2007, Office2007Ribbon, Office2010, Office2010Backstage, Office2010Ribbon, RoundedTab, Square, VisioPages, VisualStudio2005, Wizard }

    /// <summary>Look of the tab view (kept).</summary>
    public enum ViewStyle { Default, Standard, Office2003, Office2007, VisualStudio2005 }

    /// <summary>The newly selected tab and the one selected before.</summary>
    public class SelectedTabChangedEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public SelectedTabChangedEventArgs(UltraTab p_Tab, UltraTab p_PreviousSelectedTab)
        {
            Tab = p_Tab;
            PreviousSelectedTab = p_PreviousSelectedTab;
        }

        /// <summary>The tab now selected.</summary>
        public UltraTab Tab { get; private set; }

        /// <summary>The tab selected before, or null.</summary>
        public UltraTab PreviousSelectedTab { get; private set; }
    }

    /// <summary>Handles SelectedTabChanged.</summary>
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>The newly active tab.</summary>
    public class ActiveTabChangedEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public ActiveTabChangedEventArgs(UltraTab p_Tab, UltraTab p_PreviousActiveTab)
        {
            Tab = p_Tab;
            PreviousActiveTab = p_PreviousActiveTab;
        }

        /// <summary>The tab now active.</summary>
        public UltraTab Tab { get; private set; }

        /// <summary>The tab active before, or null.</summary>
        public UltraTab PreviousActiveTab { get; private set; }
    }

    /// <summary>Handles ActiveTabChanged.</summary>
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    #endregion

    #region Pages

    /// <summary>The panel of one tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
        /// <summary>The tab showing this page.</summary>
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>The panel of the controls every tab shows.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>The controls every tab shows.</summary>
    public class SharedControlsCollection
    {
        private readonly UltraTabControl _owner;

        internal SharedControlsCollection(UltraTabControl p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>Adds controls shown on every tab.</summary>
        public void AddRange(Control[] p_Controls)
        {
            _owner.SharedList.AddRange(p_Controls);
            _owner.ShowSharedControls();
        }
    }

    #endregion

    #region Tab

    /// <summary>
    /// A tab: a key, a text and the page it shows.
    /// </summary>
    public class UltraTab
    {
        private readonly TabPage _winPage = new TabPage();
        private UltraTabPageControl _tabPage;
        private bool _visible = true;
        private bool _enabled = true;
        private Appearance _appearance;

        /// <summary>Creates a tab.</summary>
        public UltraTab()
        {
            _winPage.Tag = this;
        }

        /// <summary>Creates a tab (the flag is the designer's and is kept).</summary>
        public UltraTab(bool p_Flag) : this()
        {
        }

        /// <summary>The key the tab is found by.</summary>
        public string Key { get; set; }

        /// <summary>Any value the form keeps with the tab.</summary>
        public object Tag { get; set; }

        /// <summary>Text of the tab.</summary>
        public string Text { get { return _winPage.Text; } set { _winPage.Text = value; } }

        /// <summary>Colours of the tab.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (_appearance = new Appearance()); }
            set { _appearance = value; }
        }

        /// <summary>The page of controls this tab shows.</summary>
        public UltraTabPageControl TabPage
        {
            get { return _tabPage; }
            set
            {
                _tabPage = value;
                if (_tabPage != null)
                {
                    _tabPage.Tab = this;
                }
                AttachPage();
            }
        }

        /// <summary>Shown or not.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Control != null)
                {
                    Control.ShowTabs();
                }
            }
        }

        /// <summary>Whether the page's controls can be used.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                _winPage.Enabled = value;
            }
        }

        /// <summary>Whether this tab is selected; setting true selects it.</summary>
        public bool Selected
        {
            get { return Control != null && Control.SelectedTab == this; }
            set
            {
                if (value && Control != null)
                {
                    Control.SelectedTab = this;
                }
            }
        }

        /// <summary>Whether this tab is active; setting true selects it.</summary>
        public bool Active { get { return Selected; } set { Selected = value; } }

        /// <summary>Position in the tab control's tabs.</summary>
        public int Index { get { return Control != null ? Control.Tabs.IndexOf(this) : -1; } }

        /// <summary>The tab control holding the tab.</summary>
        public UltraTabControl TabControl { get { return Control; } }

        internal UltraTabControl Control { get; set; }

        internal TabPage WinPage { get { return _winPage; } }

        /// <summary>Moves the page control into the TabPage shown for this tab.</summary>
        internal void AttachPage()
        {
            if (_tabPage == null || Control == null || _tabPage.Parent == _winPage)
            {
                return;
            }
            // The page keeps its designed size until the TabControl sizes its tab page: laid out
            // at a default tab page's size, the page's anchored controls would collapse.
            _winPage.Size = _tabPage.Size;
            _tabPage.Dock = DockStyle.Fill;
            _winPage.Controls.Add(_tabPage);
        }
    }

    /// <summary>The tabs of a tab control.</summary>
    public class UltraTabsCollection : IEnumerable
    {
        private readonly List<UltraTab> _list = new List<UltraTab>();
        private readonly UltraTabControl _owner;

        internal UltraTabsCollection(UltraTabControl p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>The number of tabs.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The tab at an index.</summary>
        public UltraTab this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The tab with a key; throws when there is none.</summary>
        public UltraTab this[string p_Key]
        {
            get
            {
                UltraTab l_Tab = _list.Find(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
                if (l_Tab == null)
                {
                    throw new KeyNotFoundException("No tab with the key '" + p_Key + "'.");
                }
                return l_Tab;
            }
        }

        /// <summary>True when a tab has the key.</summary>
        public bool Exists(string p_Key)
        {
            return _list.Exists(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Position of a tab; -1 when absent.</summary>
        public int IndexOf(UltraTab p_Tab)
        {
            return _list.IndexOf(p_Tab);
        }

        /// <summary>Adds a tab.</summary>
        public UltraTab Add(UltraTab p_Tab)
        {
            AddRange(new[] { p_Tab });
            return p_Tab;
        }

        /// <summary>Adds a new tab with a key and a text.</summary>
        public UltraTab Add(string p_Key, string p_Text)
        {
            return Add(new UltraTab { Key = p_Key, Text = p_Text });
        }

        /// <summary>Adds tabs.</summary>
        public void AddRange(UltraTab[] p_Tabs)
        {
            foreach (UltraTab l_Tab in p_Tabs)
            {
                l_Tab.Control = _owner;
                _list.Add(l_Tab);
                l_Tab.AttachPage();
            }
            _owner.ShowTabs();
        }

        /// <summary>Removes a tab.</summary>
        public void Remove(UltraTab p_Tab)
        {
            _list.Remove(p_Tab);
            _owner.ShowTabs();
        }

        /// <summary>Enumerates the tabs.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<UltraTab> List { get { return _list; } }
    }

    #endregion

    #region Tab control

    /// <summary>
    /// A tab control of keyed tabs, on a TabControl.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl _tabControl;
        private readonly UltraTabsCollection _tabs;
        private readonly List<Control> _sharedList = new List<Control>();
        private UltraTabSharedControlsPage _sharedControlsPage;
        private UltraTabControlStyle _style;
        private UltraTab _lastSelected;
        private int _updating;

        /// <summary>Raised when another tab is selected.</summary>
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>Raised when another tab becomes active.</summary>
        public event ActiveTabChangedEventHandler ActiveTabChanged;

        /// <summary>Creates the tab control.</summary>
        public UltraTabControl()
        {
            _tabs = new UltraTabsCollection(this);
            SharedControls = new SharedControlsCollection(this);
            _tabControl = new TabControl { Dock = DockStyle.Fill };
            _tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
            // A click on the tabs is the control's click.
            _tabControl.Click += (s, e) => OnClick(e);
            Controls.Add(_tabControl);
        }

        #region Properties

        /// <summary>The tabs.</summary>
        public UltraTabsCollection Tabs { get { return _tabs; } }

        /// <summary>The selected tab, or null.</summary>
        public UltraTab SelectedTab
        {
            get { return _tabControl.SelectedTab != null ? _tabControl.SelectedTab.Tag as UltraTab : null; }
            set
            {
                if (value == null || !value.Visible || !_tabControl.TabPages.Contains(value.WinPage))
                {
                    return;
                }
                _tabControl.SelectedTab = value.WinPage;
                // Without a handle (a hidden card) the TabControl only notes the index: the page
                // shown before would stay over the selected one, and no selection change is raised.
                foreach (TabPage l_Page in _tabControl.TabPages)
                {
                    ((Control)l_Page).Visible = l_Page == value.WinPage;
                }
                OnSelectionMaybeChanged();
            }
        }

        /// <summary>The active tab (the selected one).</summary>
        public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }

        /// <summary>The page of controls every tab shows.</summary>
        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return _sharedControlsPage; }
            set
            {
                _sharedControlsPage = value;
                if (_sharedControlsPage != null)
                {
                    _sharedControlsPage.Visible = false;
                }
            }
        }

        /// <summary>The controls every tab shows.</summary>
        public SharedControlsCollection SharedControls { get; private set; }

        /// <summary>Look of the tabs; Wizard hides the tab row.</summary>
        public UltraTabControlStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                if (value == UltraTabControlStyle.Wizard)
                {
                    _tabControl.Appearance = TabAppearance.FlatButtons;
                    _tabControl.ItemSize = new Size(0, 1);
                    _tabControl.SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        /// <summary>Tab layout; the multi-row styles use several rows.</summary>
        public TabLayoutStyle TabLayoutStyle
        {
            get { return _tabLayoutStyle; }
            set
            {
                _tabLayoutStyle = value;
                _tabControl.Multiline = value.ToString().StartsWith("MultiRow", StringComparison.Ordinal);
            }
        }
        private TabLayoutStyle _tabLayoutStyle;

        /// <summary>Tabs per row (kept).</summary>
        public int TabsPerRow { get; set; }

        /// <summary>Images of the tabs.</summary>
        public ImageList ImageList { get { return _tabControl.ImageList; } set { _tabControl.ImageList = value; } }

        /// <summary>Colours of the tab control.</summary>
        public Appearance Appearance { get; set; }

        /// <summary>Colours of the page area (kept).</summary>
        public Appearance ClientAreaAppearance { get; set; }

        /// <summary>Tab list button (kept).</summary>
        public DefaultableBoolean ShowTabListButton { get; set; }

        /// <summary>Whether the suite's styling applies (kept).</summary>
        public bool UseAppStyling { get; set; }

        /// <summary>Look of the tabs (kept).</summary>
        public ViewStyle ViewStyle { get; set; }

        internal List<Control> SharedList { get { return _sharedList; } }

        #endregion

        #region ISupportInitialize

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
            _updating++;
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
            _updating = Math.Max(0, _updating - 1);
            foreach (UltraTab l_Tab in _tabs.List)
            {
                l_Tab.AttachPage();
            }
            _lastSelected = SelectedTab;
            ShowSharedControls();
        }

        #endregion

        #region Behaviour

        /// <summary>Shows the visible tabs' pages in the TabControl, keeping the selection.</summary>
        internal void ShowTabs()
        {
            UltraTab l_Selected = SelectedTab;
            _updating++;
            try
            {
                List<TabPage> l_Pages = new List<TabPage>();
                foreach (UltraTab l_Tab in _tabs.List)
                {
                    if (l_Tab.Visible)
                    {
                        l_Pages.Add(l_Tab.WinPage);
                    }
                }
                bool l_Same = _tabControl.TabPages.Count == l_Pages.Count;
                for (int i = 0; l_Same && i < l_Pages.Count; i++)
                {
                    l_Same = _tabControl.TabPages[i] == l_Pages[i];
                }
                if (!l_Same)
                {
                    _tabControl.TabPages.Clear();
                    _tabControl.TabPages.AddRange(l_Pages.ToArray());
                    if (l_Selected != null && l_Selected.Visible)
                    {
                        _tabControl.SelectedTab = l_Selected.WinPage;
                    }
                }
            }
            finally
            {
                _updating--;
            }
            OnSelectionMaybeChanged();
        }

        /// <summary>Moves the shared controls onto the selected tab's page.</summary>
        internal void ShowSharedControls()
        {
            if (_sharedControlsPage != null)
            {
                foreach (Control l_Control in _sharedControlsPage.Controls)
                {
                    if (!_sharedList.Contains(l_Control))
                    {
                        _sharedList.Add(l_Control);
                    }
                }
            }
            UltraTab l_Selected = SelectedTab;
            Control l_Target = l_Selected != null ? (Control)l_Selected.TabPage ?? l_Selected.WinPage : null;
            if (l_Target == null)
            {
                return;
            }
            foreach (Control l_Control in _sharedList)
            {
                if (l_Control.Parent != l_Target)
                {
                    l_Target.Controls.Add(l_Control);
                    l_Control.BringToFront();
                }
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updating == 0)
            {
                OnSelectionMaybeChanged();
            }
        }

        private void OnSelectionMaybeChanged()
        {
            UltraTab l_Selected = SelectedTab;
            if (l_Selected == _lastSelected)
            {
                return;
            }
            UltraTab l_Previous = _lastSelected;
            _lastSelected = l_Selected;
            ShowSharedControls();
            if (_updating > 0 || l_Selected == null)
            {
                return;
            }
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(l_Selected, l_Previous));
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(l_Selected, l_Previous));
        }

        /// <inheritdoc/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UltraTabPageControl l_Page = e.Control as UltraTabPageControl;
            if (l_Page != null && l_Page.Tab != null && l_Page.Tab.Control == this)
            {
                l_Page.Tab.AttachPage();
            }
            if (e.Control is UltraTabSharedControlsPage)
            {
                e.Control.Visible = false;
            }
        }

        #endregion
    }

    #endregion
}
