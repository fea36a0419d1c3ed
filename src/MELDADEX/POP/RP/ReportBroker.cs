using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// The reports the program offers: the entries of the main window's report tree (headings and
    /// reports, each heading before its reports) and the report object each key creates.
    /// </summary>
    public class ReportBroker
    {
        #region Variable declarations
        private readonly ReportMgt _mgt;
        private readonly List<Entry> _entries = new List<Entry>();
        #endregion

        #region Nested types
        private class Entry
        {
            public string Key;
            public string Title;
            public string Parent;
            public bool NewGroup;
            public Func<ReportMgt, roBase> Create;
        }
        #endregion

        #region Constructor
        /// <summary>Creates the broker of a report manager.</summary>
        public ReportBroker(ReportMgt mgt)
        {
            _mgt = mgt;
        }
        #endregion

        #region Public methods
        /// <summary>Loads the list of reports.</summary>
        public void Load()
        {
            _entries.Clear();
            Folder("GRP_ORDER", "Orders", false);
            Report("PO_LIST", "Order list", "GRP_ORDER", m => new roOrderList(m));
            Report("PO_OPEN", "Open order lines", "GRP_ORDER", m => new roOpenOrderLines(m));
            Folder("GRP_RECEIPT", "Receipts", true);
            Report("RC_LIST", "Receipt list", "GRP_RECEIPT", m => new roReceiptList(m));
            Folder("GRP_INVOICE", "Invoices", true);
            Report("IN_LIST", "Invoice list", "GRP_INVOICE", m => new roInvoiceList(m));
            Folder("GRP_ITEM", "Items and suppliers", true);
            Report("SUP_LIST", "Supplier list", "GRP_ITEM", m => new roSupplierList(m));
            Report("ITEM_REORDER", "Items to reorder", "GRP_ITEM", m => new roItemReorder(m));
            Report("ITEM_MOVE", "Item movement", "GRP_ITEM", m => new roItemMovement(m));
            Report("CUSTOM", "Custom reports", null, null);
            _entries[_entries.Count - 1].NewGroup = true;
            // Reports printed from their own forms, not listed in the tree.
            Hidden("BatchInfo", m => new roBatchInfo(m));
            Hidden("CONFIG_PHY_INV", m => new roPhysicalInventory(m));
        }

        /// <summary>The entries of the report tree, each heading before the reports under it.</summary>
        public MenuTreeItem[] List()
        {
            if (_entries.Count == 0) Load();
            return _entries.Where(e => e.Title != null).Select(e => new MenuTreeItem(e.Key, e.Title, e.Parent,
                e.Create == null && e.Key != "CUSTOM" ? MenuTreeItemType.Folder : MenuTreeItemType.EntryDropDown,
                e.Create == null && e.Key != "CUSTOM" ? _mgt.Res.FolderIcon : _mgt.Res.ReportIcon, e.NewGroup)).ToArray();
        }

        /// <summary>
        /// The report object of a key, or null for a key that is no report (a heading, "CUSTOM",
        /// an unknown key).
        /// </summary>
        public roBase Create(string key)
        {
            if (_entries.Count == 0) Load();
            Entry l_Entry = _entries.FirstOrDefault(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
            if (l_Entry == null || l_Entry.Create == null) return null;
            return l_Entry.Create(_mgt);
        }
        #endregion

        #region Private methods
        private void Folder(string key, string title, bool newGroup)
        {
            _entries.Add(new Entry { Key = key, Title = title, NewGroup = newGroup });
        }

        private void Report(string key, string title, string parent, Func<ReportMgt, roBase> create)
        {
            _entries.Add(new Entry { Key = key, Title = title, Parent = parent, Create = create });
        }

        private void Hidden(string key, Func<ReportMgt, roBase> create)
        {
            _entries.Add(new Entry { Key = key, Create = create });
        }
        #endregion
    }

    /// <summary>
    /// Images of the report tree: a heading image and a report image (plain placeholders).
    /// </summary>
    public class ReportResources
    {
        #region Variable declarations
        private ImageList _iconList;
        #endregion

        #region Properties
        /// <summary>The images of the report tree ("FOLDER" and "REPORT").</summary>
        public ImageList IconList
        {
            get
            {
                if (_iconList == null)
                {
                    _iconList = new ImageList();
                    _iconList.ImageSize = new Size(16, 16);
                    _iconList.Images.Add("FOLDER", Square(Color.Goldenrod));
                    _iconList.Images.Add("REPORT", Square(Color.SteelBlue));
                }
                return _iconList;
            }
        }

        /// <summary>Image of a heading.</summary>
        public Image FolderIcon
        {
            get { return IconList.Images["FOLDER"]; }
        }

        /// <summary>Image of a report.</summary>
        public Image ReportIcon
        {
            get { return IconList.Images["REPORT"]; }
        }
        #endregion

        #region Private methods
        private static Image Square(Color color)
        {
            Bitmap l_Image = new Bitmap(16, 16);
            using (Graphics l_G = Graphics.FromImage(l_Image))
            using (Brush l_Brush = new SolidBrush(color))
            {
                l_G.Clear(Color.Transparent);
                l_G.FillRectangle(l_Brush, 2, 2, 12, 12);
            }
            return l_Image;
        }
        #endregion
    }
}
