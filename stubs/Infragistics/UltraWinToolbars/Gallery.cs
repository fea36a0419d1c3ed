// Stand-in for the grid and toolbar control suite, written for this program: the popup gallery
// tool, a drop-down button listing items (title and description) of which one can be selected.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>An entry of a gallery.</summary>
    public class GalleryToolItem
    {
        /// <summary>Creates an item with a key.</summary>
        public GalleryToolItem(string p_Key)
        {
            Key = p_Key;
        }

        /// <summary>The key of the item.</summary>
        public string Key { get; private set; }

        /// <summary>First line of the item.</summary>
        public string Title { get; set; }

        /// <summary>Second line of the item.</summary>
        public string Description { get; set; }

        /// <summary>Any value the form keeps with the item.</summary>
        public object Tag { get; set; }
    }

    /// <summary>A named group of gallery items (kept).</summary>
    public class GalleryToolItemGroup
    {
        /// <summary>Creates a group with a key.</summary>
        public GalleryToolItemGroup(string p_Key)
        {
            Key = p_Key;
        }

        /// <summary>The key of the group.</summary>
        public string Key { get; private set; }

        /// <summary>Caption of the group.</summary>
        public string Text { get; set; }
    }

    /// <summary>The items of a gallery.</summary>
    public class GalleryToolItemCollection : IEnumerable
    {
        private readonly List<GalleryToolItem> _list = new List<GalleryToolItem>();
        private readonly PopupGalleryTool _owner;

        internal GalleryToolItemCollection(PopupGalleryTool p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>The number of items.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The item at an index.</summary>
        public GalleryToolItem this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The item with a key, or null.</summary>
        public GalleryToolItem this[string p_Key] { get { return _list.Find(i => i.Key == p_Key); } }

        /// <summary>True when an item has the key.</summary>
        public bool Exists(string p_Key)
        {
            return this[p_Key] != null;
        }

        /// <summary>Adds an item.</summary>
        public GalleryToolItem Add(GalleryToolItem p_Item)
        {
            _list.Add(p_Item);
            _owner.Refresh();
            return p_Item;
        }

        /// <summary>Enumerates the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>How the items of a gallery show.</summary>
    public class GalleryToolItemSettings
    {
        /// <summary>How the selected item shows (kept).</summary>
        public SelectionDisplayStyle SelectionDisplayStyle { get; set; }
    }

    /// <summary>The gallery and the item of a gallery event.</summary>
    public class GalleryToolItemEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public GalleryToolItemEventArgs(PopupGalleryTool p_GalleryTool, GalleryToolItem p_Item)
        {
            GalleryTool = p_GalleryTool;
            Item = p_Item;
        }

        /// <summary>The gallery.</summary>
        public PopupGalleryTool GalleryTool { get; private set; }

        /// <summary>The item.</summary>
        public GalleryToolItem Item { get; private set; }
    }

    /// <summary>
    /// A drop-down button listing gallery items; clicking one selects it.
    /// </summary>
    public class PopupGalleryTool : ToolBase
    {
        private readonly GalleryToolItemCollection _items;
        private readonly GalleryToolItemSettings _itemSettings = new GalleryToolItemSettings();
        private GalleryToolItem _selectedItem;

        /// <summary>Raised when an item is clicked.</summary>
        public event EventHandler<GalleryToolItemEventArgs> GalleryToolItemClick;

        /// <summary>Raised when the selected item changes.</summary>
        public event EventHandler<GalleryToolItemEventArgs> GalleryToolActiveItemChange;

        /// <summary>Creates a gallery with a key.</summary>
        public PopupGalleryTool(string p_Key) : base(p_Key)
        {
            _items = new GalleryToolItemCollection(this);
        }

        private PopupGalleryTool RootGallery { get { return (PopupGalleryTool)Root; } }

        /// <summary>The items.</summary>
        public GalleryToolItemCollection Items { get { return RootGallery._items; } }

        /// <summary>How the items show.</summary>
        public GalleryToolItemSettings ItemSettings { get { return RootGallery._itemSettings; } }

        /// <summary>Style of the items (kept).</summary>
        public ItemStyle ItemStyle { get; set; }

        /// <summary>Which text rows show (kept).</summary>
        public ShowGalleryItemText ShowItemText { get; set; }

        /// <summary>The selected item, or null.</summary>
        public GalleryToolItem SelectedItem
        {
            get { return RootGallery._selectedItem; }
            set
            {
                PopupGalleryTool l_Root = RootGallery;
                if (l_Root._selectedItem == value)
                {
                    return;
                }
                l_Root._selectedItem = value;
                l_Root.Refresh();
                l_Root.GalleryToolActiveItemChange?.Invoke(l_Root, new GalleryToolItemEventArgs(l_Root, value));
            }
        }

        /// <summary>Selects an item clicked by the user and raises GalleryToolItemClick.</summary>
        internal void ClickItem(GalleryToolItem p_Item)
        {
            PopupGalleryTool l_Root = RootGallery;
            SelectedItem = p_Item;
            l_Root.GalleryToolItemClick?.Invoke(l_Root, new GalleryToolItemEventArgs(l_Root, p_Item));
        }

        internal void Refresh()
        {
            UltraToolbarsManager l_Manager = Manager;
            if (l_Manager != null)
            {
                l_Manager.UpdateItems(Key);
            }
        }
    }
}
