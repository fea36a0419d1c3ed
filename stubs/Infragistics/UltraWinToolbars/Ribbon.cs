// Stand-in for the grid and toolbar control suite, written for this program: the ribbon, its
// tabs and its groups of tools. The manager shows the selected tab's groups as a tool strip under
// a strip of tab buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
    #region Ribbon

    /// <summary>
    /// The ribbon of a toolbars manager.
    /// </summary>
    public class Ribbon
    {
        private bool _visible;
        private RibbonTab _selectedTab;

        internal Ribbon(UltraToolbarsManager p_Manager)
        {
            Manager = p_Manager;
            Tabs = new RibbonTabsCollection(this);
            NonInheritedRibbonTabs = new NonInheritedRibbonTabsCollection(Tabs);
            ApplicationMenu2010 = new ApplicationMenu2010();
        }

        internal UltraToolbarsManager Manager { get; private set; }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; Manager.OnLayoutChanged(); } }

        /// <summary>The tabs.</summary>
        public RibbonTabsCollection Tabs { get; private set; }

        /// <summary>The tabs defined by this form's designer (they are added to Tabs).</summary>
        public NonInheritedRibbonTabsCollection NonInheritedRibbonTabs { get; private set; }

        /// <summary>The application menu (its appearances are kept).</summary>
        public ApplicationMenu2010 ApplicationMenu2010 { get; private set; }

        /// <summary>The tab shown; the first visible one unless another was picked.</summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (_selectedTab != null && _selectedTab.Visible && Tabs.List.Contains(_selectedTab))
                {
                    return _selectedTab;
                }
                return Tabs.List.Find(t => t.Visible);
            }
            set
            {
                _selectedTab = value;
                Manager.OnLayoutChanged();
            }
        }
    }

    /// <summary>The appearances of the application menu (kept).</summary>
    public class ApplicationMenu2010
    {
        /// <summary>Appearance of the menu header.</summary>
        public Appearance HeaderAppearance { get; set; }

        /// <summary>The content area of the menu.</summary>
        public ApplicationMenu2010ContentArea ContentArea { get; } = new ApplicationMenu2010ContentArea();
    }

    /// <summary>The content area of the application menu (kept).</summary>
    public class ApplicationMenu2010ContentArea
    {
        /// <summary>Settings of the content area.</summary>
        public SettingsBase Settings { get; } = new SettingsBase();
    }

    #endregion

    #region Tabs

    /// <summary>
    /// A ribbon tab: a caption and groups of tools.
    /// </summary>
    public class RibbonTab
    {
        private string _caption;
        private bool _visible = true;

        /// <summary>Creates a tab with a key.</summary>
        public RibbonTab(string p_Key)
        {
            Key = p_Key;
            Groups = new RibbonGroupsCollection(this);
        }

        /// <summary>The key of the tab.</summary>
        public string Key { get; private set; }

        /// <summary>Text of the tab.</summary>
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }

        /// <summary>The groups.</summary>
        public RibbonGroupsCollection Groups { get; private set; }

        /// <summary>Settings of the groups (kept).</summary>
        public RibbonGroupSettings GroupSettings { get; } = new RibbonGroupSettings();

        internal Ribbon Ribbon { get; set; }

        internal UltraToolbarsManager Manager { get { return Ribbon != null ? Ribbon.Manager : null; } }

        private void Changed()
        {
            if (Manager != null)
            {
                Manager.OnLayoutChanged();
            }
        }
    }

    /// <summary>Settings of the groups of a tab (kept).</summary>
    public class RibbonGroupSettings
    {
        /// <summary>Appearance of the group captions.</summary>
        public Appearance CaptionAppearance { get; set; }
    }

    /// <summary>The tabs of a ribbon.</summary>
    public class RibbonTabsCollection : IEnumerable
    {
        private readonly List<RibbonTab> _list = new List<RibbonTab>();
        private readonly Ribbon _ribbon;

        internal RibbonTabsCollection(Ribbon p_Ribbon)
        {
            _ribbon = p_Ribbon;
        }

        /// <summary>The number of tabs.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The tab at an index.</summary>
        public RibbonTab this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The tab with a key; throws when there is none.</summary>
        public RibbonTab this[string p_Key]
        {
            get
            {
                RibbonTab l_Tab = _list.Find(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
                if (l_Tab == null)
                {
                    throw new KeyNotFoundException("No ribbon tab with the key '" + p_Key + "'.");
                }
                return l_Tab;
            }
        }

        /// <summary>True when a tab has the key.</summary>
        public bool Exists(string p_Key)
        {
            return _list.Exists(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a tab.</summary>
        public RibbonTab Add(RibbonTab p_Tab)
        {
            p_Tab.Ribbon = _ribbon;
            _list.Add(p_Tab);
            _ribbon.Manager.OnLayoutChanged();
            return p_Tab;
        }

        /// <summary>Adds a new tab with a key.</summary>
        public RibbonTab Add(string p_Key)
        {
            return Add(new RibbonTab(p_Key));
        }

        /// <summary>Adds tabs.</summary>
        public void AddRange(RibbonTab[] p_Tabs)
        {
            foreach (RibbonTab l_Tab in p_Tabs)
            {
                Add(l_Tab);
            }
        }

        /// <summary>Enumerates the tabs.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<RibbonTab> List { get { return _list; } }
    }

    /// <summary>The tabs a form's designer adds; they go into the ribbon's Tabs.</summary>
    public class NonInheritedRibbonTabsCollection
    {
        private readonly RibbonTabsCollection _tabs;

        internal NonInheritedRibbonTabsCollection(RibbonTabsCollection p_Tabs)
        {
            _tabs = p_Tabs;
        }

        /// <summary>Adds tabs to the ribbon.</summary>
        public void AddRange(RibbonTab[] p_Tabs)
        {
            _tabs.AddRange(p_Tabs);
        }
    }

    #endregion

    #region Groups

    /// <summary>
    /// A group of tools on a ribbon tab.
    /// </summary>
    public class RibbonGroup
    {
        private string _caption;
        private bool _visible = true;
        private RibbonToolSize _preferredToolSize;

        /// <summary>Creates a group with a key.</summary>
        public RibbonGroup(string p_Key)
        {
            Key = p_Key;
            Tools = new ToolsCollection(this);
        }

        /// <summary>Creates a group with a key and a caption.</summary>
        public RibbonGroup(string p_Key, string p_Caption) : this(p_Key)
        {
            _caption = p_Caption;
        }

        /// <summary>The key of the group.</summary>
        public string Key { get; private set; }

        /// <summary>Caption under the group.</summary>
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }

        /// <summary>Order when merged into an MDI parent's ribbon (kept).</summary>
        public int MergeOrder { get; set; }

        /// <summary>Size of the group's tools.</summary>
        public RibbonToolSize PreferredToolSize { get { return _preferredToolSize; } set { _preferredToolSize = value; Changed(); } }

        /// <summary>The tools of the group.</summary>
        public ToolsCollection Tools { get; private set; }

        internal RibbonTab Tab { get; set; }

        internal UltraToolbarsManager Manager { get { return Tab != null ? Tab.Manager : null; } }

        private void Changed()
        {
            if (Manager != null)
            {
                Manager.OnLayoutChanged();
            }
        }
    }

    /// <summary>The groups of a ribbon tab.</summary>
    public class RibbonGroupsCollection : IEnumerable
    {
        private readonly List<RibbonGroup> _list = new List<RibbonGroup>();
        private readonly RibbonTab _tab;

        internal RibbonGroupsCollection(RibbonTab p_Tab)
        {
            _tab = p_Tab;
        }

        /// <summary>The number of groups.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The group at an index.</summary>
        public RibbonGroup this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The group with a key; throws when there is none.</summary>
        public RibbonGroup this[string p_Key]
        {
            get
            {
                RibbonGroup l_Group = _list.Find(g => string.Equals(g.Key, p_Key, StringComparison.OrdinalIgnoreCase));
                if (l_Group == null)
                {
                    throw new KeyNotFoundException("No ribbon group with the key '" + p_Key + "'.");
                }
                return l_Group;
            }
        }

        /// <summary>True when a group has the key.</summary>
        public bool Exists(string p_Key)
        {
            return _list.Exists(g => string.Equals(g.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a group.</summary>
        public RibbonGroup Add(RibbonGroup p_Group)
        {
            Insert(_list.Count, p_Group);
            return p_Group;
        }

        /// <summary>Adds a new group with a key.</summary>
        public RibbonGroup Add(string p_Key)
        {
            return Add(new RibbonGroup(p_Key));
        }

        /// <summary>Adds groups.</summary>
        public void AddRange(RibbonGroup[] p_Groups)
        {
            foreach (RibbonGroup l_Group in p_Groups)
            {
                Add(l_Group);
            }
        }

        /// <summary>Puts a group at a position.</summary>
        public void Insert(int p_Index, RibbonGroup p_Group)
        {
            p_Group.Tab = _tab;
            _list.Insert(Math.Min(p_Index, _list.Count), p_Group);
            if (_tab.Manager != null)
            {
                _tab.Manager.OnLayoutChanged();
            }
        }

        /// <summary>Removes a group.</summary>
        public void Remove(RibbonGroup p_Group)
        {
            _list.Remove(p_Group);
            if (_tab.Manager != null)
            {
                _tab.Manager.OnLayoutChanged();
            }
        }

        /// <summary>Enumerates the groups.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<RibbonGroup> List { get { return _list; } }
    }

    #endregion

    #region UI elements

    /// <summary>The element of the ribbon's tab row (met by creation filters).</summary>
    public class RibbonTabAreaUIElement : UIElement
    {
        internal RibbonTabAreaUIElement(UIElement p_Parent, Rectangle p_Rect) : base(p_Parent, p_Rect)
        {
        }
    }

    /// <summary>The element of the tab pager inside the tab row.</summary>
    public class RibbonPagerAreaUIElement : UIElement
    {
        internal RibbonPagerAreaUIElement(UIElement p_Parent, Rectangle p_Rect) : base(p_Parent, p_Rect)
        {
        }
    }

    /// <summary>The element of the application menu button inside the tab row.</summary>
    public class ScenicApplicationMenuButtonUIElement : UIElement
    {
        internal ScenicApplicationMenuButtonUIElement(UIElement p_Parent, Rectangle p_Rect) : base(p_Parent, p_Rect)
        {
        }
    }

    #endregion
}
