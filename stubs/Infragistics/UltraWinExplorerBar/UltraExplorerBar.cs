// Stand-in for the grid and toolbar control suite, written for this program: the explorer bar,
// a panel of group headers and link items. Clicking a header opens that group (one at a time, as
// a navigation pane does); clicking an item raises ItemClick with the item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    #region Enums and events

    /// <summary>What a group shows: its items, or a container control.</summary>
    public enum GroupStyle { Default, ListView, LargeImages, SmallImages, ControlContainer }

    /// <summary>How an item under the mouse is highlighted (kept).</summary>
    public enum ItemHotTrackStyle { Default, None, HighlightEntireItem, HighlightImage, HighlightText }

    /// <summary>Kind of an item: a link, or a separator line.</summary>
    public enum ItemStyle { Default, Button, Label, Separator, StateButton }

    /// <summary>Look of the explorer bar.</summary>
    public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }

    /// <summary>The item an event is about.</summary>
    public class ItemEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public ItemEventArgs(UltraExplorerBarItem p_Item)
        {
            Item = p_Item;
        }

        /// <summary>The item.</summary>
        public UltraExplorerBarItem Item { get; private set; }
    }

    /// <summary>Handles ItemClick.</summary>
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    #endregion

    #region Settings

    /// <summary>Settings of the items.</summary>
    public class ItemSettings
    {
        /// <summary>Highlight under the mouse (kept).</summary>
        public ItemHotTrackStyle HotTrackStyle { get; set; }

        /// <summary>Indent of the items in pixels.</summary>
        public int Indent { get; set; }

        /// <summary>Default image (kept).</summary>
        public DefaultableBoolean UseDefaultImage { get; set; }

        /// <summary>Kind of item.</summary>
        public ItemStyle Style { get; set; }
    }

    /// <summary>Settings of a group.</summary>
    public class GroupSettings
    {
        /// <summary>What the group shows.</summary>
        public GroupStyle Style { get; set; }
    }

    #endregion

    #region Items and groups

    /// <summary>
    /// A link of a group, known by its key.
    /// </summary>
    public class UltraExplorerBarItem
    {
        private bool _visible = true;

        /// <summary>Creates an item.</summary>
        public UltraExplorerBarItem()
        {
            Settings = new ItemSettings();
        }

        /// <summary>The key handlers dispatch on.</summary>
        public string Key { get; set; }

        /// <summary>Text of the link.</summary>
        public string Text { get; set; }

        /// <summary>Any value the form keeps with the item.</summary>
        public object Tag { get; set; }

        /// <summary>Shown or not.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Group != null && Group.ExplorerBar != null)
                {
                    Group.ExplorerBar.Rebuild();
                }
            }
        }

        /// <summary>Settings of this item.</summary>
        public ItemSettings Settings { get; private set; }

        /// <summary>The group holding the item.</summary>
        public UltraExplorerBarGroup Group { get; internal set; }
    }

    /// <summary>The items of a group.</summary>
    public class UltraExplorerBarItemsCollection : IEnumerable
    {
        private readonly List<UltraExplorerBarItem> _list = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup _group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup p_Group)
        {
            _group = p_Group;
        }

        /// <summary>The number of items.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The item at an index.</summary>
        public UltraExplorerBarItem this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The item with a key, or null.</summary>
        public UltraExplorerBarItem this[string p_Key] { get { return _list.Find(i => i.Key == p_Key); } }

        /// <summary>Adds an item.</summary>
        public UltraExplorerBarItem Add(UltraExplorerBarItem p_Item)
        {
            AddRange(new[] { p_Item });
            return p_Item;
        }

        /// <summary>Adds items.</summary>
        public void AddRange(UltraExplorerBarItem[] p_Items)
        {
            foreach (UltraExplorerBarItem l_Item in p_Items)
            {
                l_Item.Group = _group;
                _list.Add(l_Item);
            }
            if (_group.ExplorerBar != null)
            {
                _group.ExplorerBar.Rebuild();
            }
        }

        /// <summary>Enumerates the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<UltraExplorerBarItem> List { get { return _list; } }
    }

    /// <summary>
    /// A group of the explorer bar: a header and its items or container control.
    /// </summary>
    public class UltraExplorerBarGroup
    {
        private bool _visible = true;

        /// <summary>Creates a group.</summary>
        public UltraExplorerBarGroup()
        {
            Items = new UltraExplorerBarItemsCollection(this);
            Settings = new GroupSettings();
        }

        /// <summary>The key of the group.</summary>
        public string Key { get; set; }

        /// <summary>Text of the header.</summary>
        public string Text { get; set; }

        /// <summary>Shown or not.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (ExplorerBar != null)
                {
                    ExplorerBar.Rebuild();
                }
            }
        }

        /// <summary>The items.</summary>
        public UltraExplorerBarItemsCollection Items { get; private set; }

        /// <summary>Settings of the group.</summary>
        public GroupSettings Settings { get; private set; }

        /// <summary>The control a container group shows.</summary>
        public UltraExplorerBarContainerControl Container { get; set; }

        /// <summary>Whether the group is open.</summary>
        public bool Selected { get { return ExplorerBar != null && ExplorerBar.SelectedGroup == this; } }

        internal UltraExplorerBar ExplorerBar { get; set; }
    }

    /// <summary>The groups of an explorer bar.</summary>
    public class UltraExplorerBarGroupsCollection : IEnumerable
    {
        private readonly List<UltraExplorerBarGroup> _list = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar _owner;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>The number of groups.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The group at an index.</summary>
        public UltraExplorerBarGroup this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The group with a key, or null.</summary>
        public UltraExplorerBarGroup this[string p_Key] { get { return _list.Find(g => g.Key == p_Key); } }

        /// <summary>Adds groups.</summary>
        public void AddRange(UltraExplorerBarGroup[] p_Groups)
        {
            foreach (UltraExplorerBarGroup l_Group in p_Groups)
            {
                l_Group.ExplorerBar = _owner;
                _list.Add(l_Group);
            }
            _owner.Rebuild();
        }

        /// <summary>Adds a group.</summary>
        public UltraExplorerBarGroup Add(UltraExplorerBarGroup p_Group)
        {
            AddRange(new[] { p_Group });
            return p_Group;
        }

        /// <summary>Enumerates the groups.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<UltraExplorerBarGroup> List { get { return _list; } }
    }

    #endregion

    #region Controls

    /// <summary>The panel a container group shows.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
    }

    /// <summary>
    /// A navigation pane of groups of link items.
    /// </summary>
    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        private readonly List<Control> _shown = new List<Control>();
        private UltraExplorerBarGroup _selectedGroup;
        private bool _initializing;

        /// <summary>Raised when an item is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>Creates the explorer bar.</summary>
        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            ItemSettings = new ItemSettings();
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        /// <summary>The groups.</summary>
        public UltraExplorerBarGroupsCollection Groups { get; private set; }

        /// <summary>Settings of every item.</summary>
        public ItemSettings ItemSettings { get; private set; }

        /// <summary>Look of the bar (kept).</summary>
        public UltraExplorerBarStyle Style { get; set; }

        /// <summary>The open group: the one last clicked, else the first visible one.</summary>
        public UltraExplorerBarGroup SelectedGroup
        {
            get
            {
                if (_selectedGroup != null && _selectedGroup.Visible && Groups.List.Contains(_selectedGroup))
                {
                    return _selectedGroup;
                }
                return Groups.List.Find(g => g.Visible);
            }
            set
            {
                _selectedGroup = value;
                Rebuild();
            }
        }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Ends the designer's initialisation and shows the groups.</summary>
        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        /// <summary>Raises ItemClick for an item (as a click on it does).</summary>
        public void PerformItemClick(UltraExplorerBarItem p_Item)
        {
            ItemClick?.Invoke(this, new ItemEventArgs(p_Item));
        }

        /// <summary>Makes the headers and links of the groups again.</summary>
        internal void Rebuild()
        {
            if (_initializing)
            {
                return;
            }
            SuspendLayout();
            foreach (Control l_Old in _shown)
            {
                Controls.Remove(l_Old);
                l_Old.Dispose();
            }
            _shown.Clear();
            UltraExplorerBarGroup l_Selected = SelectedGroup;
            int l_Y = 0;
            int l_Width = ClientSize.Width;
            foreach (UltraExplorerBarGroup l_Group in Groups.List)
            {
                if (l_Group.Container != null)
                {
                    l_Group.Container.Visible = false;
                }
                if (!l_Group.Visible)
                {
                    continue;
                }
                UltraExplorerBarGroup l_Current = l_Group;
                Label l_Header = new Label
                {
                    Text = l_Group.Text,
                    Font = new Font(Font, FontStyle.Bold),
                    BackColor = SystemColors.ActiveCaption,
                    ForeColor = SystemColors.ActiveCaptionText,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Bounds = new Rectangle(0, l_Y, l_Width, 24),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Cursor = Cursors.Hand,
                    Tag = l_Group
                };
                l_Header.Click += (s, e) => SelectedGroup = l_Current;
                AddShown(l_Header);
                l_Y += l_Header.Height + 1;
                if (l_Group != l_Selected)
                {
                    continue;
                }
                if (l_Group.Settings.Style == GroupStyle.ControlContainer && l_Group.Container != null)
                {
                    l_Group.Container.Bounds = new Rectangle(0, l_Y, l_Width, Math.Max(l_Group.Container.Height, 100));
                    l_Group.Container.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    l_Group.Container.Visible = true;
                    l_Y += l_Group.Container.Height + 1;
                    continue;
                }
                foreach (UltraExplorerBarItem l_Item in l_Group.Items.List)
                {
                    if (!l_Item.Visible)
                    {
                        continue;
                    }
                    if (l_Item.Settings.Style == ItemStyle.Separator)
                    {
                        AddShown(new Label { BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D, Bounds = new Rectangle(4, l_Y + 3, l_Width - 8, 2), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right });
                        l_Y += 8;
                        continue;
                    }
                    UltraExplorerBarItem l_ItemCurrent = l_Item;
                    LinkLabel l_Link = new LinkLabel
                    {
                        Text = l_Item.Text,
                        LinkBehavior = LinkBehavior.HoverUnderline,
                        AutoSize = false,
                        Bounds = new Rectangle(8 + ItemSettings.Indent, l_Y, Math.Max(10, l_Width - 8 - ItemSettings.Indent), 20),
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Tag = l_Item
                    };
                    l_Link.LinkClicked += (s, e) => PerformItemClick(l_ItemCurrent);
                    AddShown(l_Link);
                    l_Y += 20;
                }
            }
            ResumeLayout(true);
        }

        private void AddShown(Control p_Control)
        {
            _shown.Add(p_Control);
            Controls.Add(p_Control);
        }
    }

    #endregion
}
