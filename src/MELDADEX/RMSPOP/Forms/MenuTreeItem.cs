using System.Drawing;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One node of the main window's report tree: a group heading or a report that prints when it
    /// is clicked.
    /// </summary>
    public class MenuTreeItem
    {
        #region Constructor

        /// <summary>
        /// Creates a tree entry.
        /// </summary>
        /// <param name="key">Key of the node; for a report, the key the report broker creates it by.</param>
        /// <param name="title">Text of the node.</param>
        /// <param name="parent">Key of the parent node, or null for a root node.</param>
        /// <param name="entryType">Folder for a heading, EntryDropDown for a report.</param>
        /// <param name="icon">Image of the node.</param>
        /// <param name="newGroup">True to leave a gap above the node.</param>
        public MenuTreeItem(string key, string title, string parent, MenuTreeItemType entryType, Image icon, bool newGroup)
        {
            Key = key;
            Title = title;
            Parent = parent;
            EntryType = entryType;
            Icon = icon;
            NewGroup = newGroup;
        }

        #endregion

        #region Properties

        /// <summary>Key of the node.</summary>
        public string Key { get; private set; }

        /// <summary>Text of the node.</summary>
        public string Title { get; private set; }

        /// <summary>Key of the parent node, or null.</summary>
        public string Parent { get; private set; }

        /// <summary>Kind of the entry.</summary>
        public MenuTreeItemType EntryType { get; private set; }

        /// <summary>Image of the node.</summary>
        public Image Icon { get; private set; }

        /// <summary>True when the node starts a new group.</summary>
        public bool NewGroup { get; private set; }

        #endregion
    }
}
