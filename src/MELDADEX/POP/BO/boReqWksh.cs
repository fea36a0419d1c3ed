/*
 * Proposes purchase or transfer order lines from stock levels, sales or a given quantity, keeps
 * them in an editable worksheet, and turns the accepted ones into real orders. bohReqBatch carries
 * the settings of one run. joReqWksh.Calc reads items, supplier lists, open order quantities and
 * sales, then writes headers (one per supplier), item rows and entry lines into a three-table
 * DataSet shaped by boReqWksh.CreateStorage. A job made without a worksheet calculates into its
 * own DataSet, and CopyTo hands that DataSet over; a job made with a worksheet shares the
 * worksheet's data, so Run creates orders from the lines as edited and removes them.
 * CommandBBConfig reads and deletes request lines and reads two maximum values through SqlHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>How the purchase worksheet is viewed.</summary>
    public enum boReqWkshEditMode
    {
        /// <summary>All lines.</summary>
        Entry = 0,
        /// <summary>By supplier (an order per supplier with its lines).</summary>
        Header = 1,
        /// <summary>
        /// The wksh names are aliases with the same values as Header and Item, so either name
        /// selects the same view.
        /// </summary>
        wkshViewBySupplier = Header,
        /// <summary>By item (an item with its lines).</summary>
        Item = 2,
        wkshViewByItem = Item
    }

    /// <summary>
    /// What the purchase worksheet calculates: the order date, which items (filter, sold in a
    /// period), which suppliers, and whether quantities on open orders count.
    /// </summary>
    public class bohReqBatch
    {
        /// <summary>A calculation of purchase orders.</summary>
        public bohReqBatch(DateTime orderDate, ReqWkshItemSelect itemSelect, ReqWkshSupplierSelect supplierSelect, rrFilterQuery itemFilter)
            : this(orderDate, itemSelect, supplierSelect, itemFilter, PurchaseOrderType.PurchaseOrder)
        {
        }

        /// <summary>A calculation of orders of a type.</summary>
        public bohReqBatch(DateTime orderDate, ReqWkshItemSelect itemSelect, ReqWkshSupplierSelect supplierSelect, rrFilterQuery itemFilter, PurchaseOrderType orderType)
        {
            OrderDate = orderDate;
            ItemSelect = itemSelect;
            SupplierSelect = supplierSelect;
            ItemFilter = itemFilter;
            OrderType = orderType;
            // The sales period defaults to the 30 days ending at the order date: an order date of
            // day D at 14:00 gives a start of D − 30 at midnight and an end of D at 14:00, and the
            // sales query includes both ends.
            StartDate = orderDate.Date.AddDays(-30);
            EndDate = orderDate;
        }

        public DateTime OrderDate { get; private set; }
        public ReqWkshItemSelect ItemSelect { get; private set; }
        public ReqWkshSupplierSelect SupplierSelect { get; private set; }
        public rrFilterQuery ItemFilter { get; private set; }
        public PurchaseOrderType OrderType { get; private set; }
        /// <summary>Start of the sales period (items sold).</summary>
        public DateTime StartDate { get; set; }
        /// <summary>End of the sales period.</summary>
        public DateTime EndDate { get; set; }
        /// <summary>The supplier when only one is ordered from.</summary>
        public int SupplierID { get; set; }
        /// <summary>True when quantities on open orders reduce what is needed.</summary>
        public bool IncludeOpenOrders { get; set; }
    }

    /// <summary>
    /// The purchase worksheet: the order lines a calculation proposes (ReqEntry), grouped into
    /// an order per supplier (ReqHeader) and per item (ReqItem). Accepted orders are created by
    /// <see cref="joReqWksh"/>.
    /// </summary>
    public class boReqWksh : boWkshBase
    {
        /// <summary>
        /// Table names shared by the worksheet, its lists and the calculating job.
        /// </summary>
        internal const string TBL_HEADER = "ReqHeader", TBL_ENTRY = "ReqEntry", TBL_ITEM = "ReqItem";

        private boReqWkshEditMode _editMode = boReqWkshEditMode.Entry;
        private readonly borWkshList<borReqEntry> _entries;
        private readonly borWkshList<borReqHeader> _headers;

        /// <summary>Creates the worksheet for a business rule.</summary>
        public boReqWksh(BusinessRule brule) : base(brule)
        {
            _storage = CreateStorage();
            // The lists get a function that reads _storage.Tables at each use, so they see
            // whatever DataSet _storage holds at that moment, not only the one built on the line
            // above.
            _entries = new borWkshList<borReqEntry>(() => _storage.Tables[TBL_ENTRY], r => new borReqEntry(r));
            _headers = new borWkshList<borReqHeader>(() => _storage.Tables[TBL_HEADER], r => new borReqHeader(r));
        }

        /// <summary>The type of the orders the worksheet creates (as its calculation set it).</summary>
        internal PurchaseOrderType OrderType { get; set; } = PurchaseOrderType.PurchaseOrder;

        /// <summary>The view of the worksheet.</summary>
        public boReqWkshEditMode EditMode { get { return _editMode; } }

        /// <summary>The proposed lines.</summary>
        public borWkshList<borReqEntry> Entries { get { return _entries; } }

        /// <summary>The proposed orders.</summary>
        public borWkshList<borReqHeader> Headers { get { return _headers; } }

        /// <summary>Empties the worksheet.</summary>
        public void Init()
        {
            // DataSet.Clear removes the rows of all three tables but keeps columns and relations,
            // so the lists stay usable.
            _storage.Clear();
        }

        /// <summary>Switches the view.</summary>
        public void SetMode(boReqWkshEditMode mode)
        {
            _editMode = mode;
        }

        /// <summary>
        /// Internal so the job can build its results in exactly the worksheet's shape; the two must
        /// match because CopyTo hands that DataSet to the worksheet.
        /// </summary>
        internal static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("ReqWksh");
            DataTable h = ds.Tables.Add(TBL_HEADER);
            Col(h, "ID", typeof(int), 0);
            Col(h, "SupplierID", typeof(int), 0);
            Col(h, "SupplierCode", typeof(string), "");
            Col(h, "SupplierName", typeof(string), "");
            Col(h, "SupplierMinAmt", typeof(decimal), 0m);
            Col(h, "CurrencyID", typeof(int), 0);
            Col(h, "CurrencyCode", typeof(string), "");
            Col(h, "LocationType", typeof(int), 0);
            Col(h, "LocationCode", typeof(string), "");
            Col(h, "OrderDate", typeof(DateTime), null);
            Col(h, "RequiredDate", typeof(DateTime), null);
            Col(h, "TotalAmount", typeof(decimal), 0m);
            Col(h, "OrderAmount", typeof(decimal), 0m);
            Col(h, "ActType", typeof(int), 0);
            Col(h, "ReferenceID", typeof(int), 0);
            Col(h, "ReferenceNumber", typeof(string), "");
            // Every proposed order starts accepted; the user refuses it with ToggleAccepted.
            Col(h, "Accepted", typeof(bool), true);
            DataTable i = ds.Tables.Add(TBL_ITEM);
            Col(i, "ID", typeof(int), 0);
            Col(i, "ItemID", typeof(int), 0);
            Col(i, "ItemCode", typeof(string), "");
            Col(i, "ItemType", typeof(int), 0);
            Col(i, "Description", typeof(string), "");
            Col(i, "QuantityonHand", typeof(double), 0d);
            Col(i, "QuantityCommitted", typeof(double), 0d);
            Col(i, "ReorderPoint", typeof(double), 0d);
            Col(i, "RestockLevel", typeof(double), 0d);
            Col(i, "QtyNeeded", typeof(double), 0d);
            Col(i, "ItemName", typeof(string), "");
            Col(i, "QtyOrder", typeof(double), 0d);
            Col(i, "QtyAvail", typeof(double), 0d);
            Col(i, "LastSold", typeof(DateTime), null);
            // The eight quantity columns all start at 0, so an item with no stock, sales, orders
            // or transfers still shows numbers.
            foreach (string q in new[] { "QtyStock", "QtySales", "QtyPurchOpen", "QtyPurchReleased", "QtyPurchStanding", "QtyTransferIn", "QtyTransferOut", "QtyReturn" })
                Col(i, q, typeof(double), 0d);
            Col(i, "SupplierID", typeof(int), 0);
            Col(i, "ReferenceID", typeof(int), 0);
            Col(i, "Accepted", typeof(bool), true);
            DataTable e = ds.Tables.Add(TBL_ENTRY);
            Col(e, "ID", typeof(int), 0);
            Col(e, "HeaderID", typeof(int), 0);
            Col(e, "ItemID", typeof(int), 0);
            Col(e, "ItemCode", typeof(string), "");
            Col(e, "ItemName", typeof(string), "");
            Col(e, "ItemType", typeof(int), 0);
            Col(e, "Description", typeof(string), "");
            Col(e, "SupplierID", typeof(int), 0);
            Col(e, "SupplierCode", typeof(string), "");
            Col(e, "SupplierName", typeof(string), "");
            Col(e, "SupplierMinAmt", typeof(decimal), 0m);
            Col(e, "CurrencyID", typeof(int), 0);
            Col(e, "CurrencyCode", typeof(string), "");
            Col(e, "LocationType", typeof(int), 0);
            Col(e, "LocationCode", typeof(string), "");
            Col(e, "OrderDate", typeof(DateTime), null);
            Col(e, "RequiredDate", typeof(DateTime), null);
            Col(e, "OrderNumber", typeof(string), "");
            Col(e, "UOMCode", typeof(string), "");
            Col(e, "QtyPerUOM", typeof(double), 1d);
            Col(e, "QtyStock", typeof(double), 0d);
            Col(e, "QuantityonHand", typeof(double), 0d);
            Col(e, "QuantityCommitted", typeof(double), 0d);
            Col(e, "QtyAvail", typeof(double), 0d);
            Col(e, "QtySales", typeof(double), 0d);
            Col(e, "QtyPurchOpen", typeof(double), 0d);
            Col(e, "QtyPurchReleased", typeof(double), 0d);
            Col(e, "QtyPurchStanding", typeof(double), 0d);
            Col(e, "QtyTransferIn", typeof(double), 0d);
            Col(e, "QtyTransferOut", typeof(double), 0d);
            Col(e, "QtyReturn", typeof(double), 0d);
            Col(e, "ReorderPoint", typeof(double), 0d);
            Col(e, "RestockLevel", typeof(double), 0d);
            Col(e, "QtyNeeded", typeof(double), 0d);
            Col(e, "QtyOrder", typeof(double), 0d);
            Col(e, "Quantity", typeof(double), 0d);
            Col(e, "UnitCost", typeof(decimal), 0m);
            Col(e, "LineDiscRate", typeof(double), 0d);
            Col(e, "ExtendedCost", typeof(decimal), 0m);
            Col(e, "TotalAmount", typeof(decimal), 0m);
            Col(e, "OrderAmount", typeof(decimal), 0m);
            Col(e, "LastSold", typeof(DateTime), null);
            Col(e, "ActType", typeof(int), 0);
            Col(e, "ReferenceID", typeof(int), 0);
            Col(e, "ReferenceNumber", typeof(string), "");
            Col(e, "Accepted", typeof(bool), true);
            // Neither relation creates constraints (last argument false); lines link to their
            // header by HeaderID and to their item row by ItemID, and item rows use the item ID as
            // their own ID.
            ds.Relations.Add("HeaderEntry", h.Columns["ID"], e.Columns["HeaderID"], false);
            ds.Relations.Add("ItemEntry", i.Columns["ID"], e.Columns["ItemID"], false);
            return ds;
        }

        /// <summary>A proposed order line.</summary>
        public class borReqEntry : borRecord
        {
            public borReqEntry(DataRow row) : base(row) { }

            public int ItemID { get { return GetInt("ItemID"); } }
            public int HeaderID { get { return GetInt("HeaderID"); } }
            public double Quantity { get { return GetDbl("Quantity"); } }
            public decimal UnitCost { get { return GetDec("UnitCost"); } }
            public double LineDiscRate { get { return GetDbl("LineDiscRate"); } }
            public bool Accepted { get { return GetBool("Accepted"); } }
            public string Description { get { return GetStr("Description"); } set { Set("Description", value ?? ""); } }

            /// <summary>
            /// Quantity and unit cost are clamped at zero, and the discount to 0–100, before the
            /// line is recalculated: a discount of 120 is stored as 100 and gives an extended cost
            /// of 0.
            /// </summary>
            public void SetQuantity(double q) { Set("Quantity", Math.Max(0d, q)); Recalc(); }
            public void SetUnitCost(decimal c) { Set("UnitCost", Math.Max(0m, c)); Recalc(); }
            public void SetLineDiscRate(double r) { Set("LineDiscRate", Math.Min(100d, Math.Max(0d, r))); Recalc(); }
            /// <summary>
            /// Recalculating after the flip adds the line to its order's total or takes it out.
            /// </summary>
            public void ToggleAccepted() { Set("Accepted", !Accepted); Recalc(); }

            /// <summary>Extended cost of the line and total of its order.</summary>
            internal void Recalc()
            {
                // Extended cost is quantity × unit cost × (1 − discount/100), rounded to two
                // places: 4 × 2.50 with a discount of 10 gives 9.00.
                Set("ExtendedCost", Math.Round((decimal)Quantity * UnitCost * (decimal)(1d - LineDiscRate / 100d), 2));
                // A line with no matching header only gets its own extended cost.
                DataRow h = Row.GetParentRow("HeaderEntry");
                // The order total sums the extended cost of accepted lines only, so a refused line
                // keeps its own cost but drops out of the total.
                if (h != null)
                    h["TotalAmount"] = h.GetChildRows("HeaderEntry").Where(x => (bool)x["Accepted"]).Sum(x => (decimal)x["ExtendedCost"]);
            }
        }

        /// <summary>A proposed order (one supplier).</summary>
        public class borReqHeader : borRecord
        {
            public borReqHeader(DataRow row) : base(row) { }

            public int SupplierID { get { return GetInt("SupplierID"); } }
            public bool Accepted { get { return GetBool("Accepted"); } }
            public DateTime RequiredDate { get { return GetDate("RequiredDate"); } }
            public void SetRequiredDate(DateTime d) { Set("RequiredDate", d); }

            /// <summary>Accepts or refuses the order with all its lines.</summary>
            public void ToggleAccepted()
            {
                // The header's new value is copied to every one of its lines, overwriting lines
                // that were toggled one by one.
                bool v = !Accepted;
                Set("Accepted", v);
                foreach (DataRow e in Row.GetChildRows("HeaderEntry"))
                    e["Accepted"] = v;
            }
        }
    }

    /// <summary>
    /// The purchase worksheet's job: calculates the order lines (restock levels, items sold,
    /// requested quantities) and creates the accepted orders.
    /// </summary>
    public class joReqWksh : joBaseOne
    {
        private readonly boReqWksh _wksh;
        /// <summary>
        /// Starts as an empty worksheet-shaped DataSet, used when no worksheet is given.
        /// </summary>
        private DataSet _result = boReqWksh.CreateStorage();
        private PurchaseOrderType _orderType = PurchaseOrderType.PurchaseOrder;

        /// <summary>A job over a worksheet (null while calculating).</summary>
        public joReqWksh(BusinessRule brule, boReqWksh wksh) : base(brule)
        {
            _wksh = wksh;
            if (wksh != null)
            {
                // With a worksheet, the job works on the worksheet's Data and order type, so Run
                // creates orders from the lines as the user left them.
                _result = wksh.Data;
                _orderType = wksh.OrderType;
            }
        }

        #region Calculate

        /// <summary>
        /// Calculates the lines of the batch. <paramref name="transferIn"/> makes transfer-in
        /// orders (one order, no supplier).
        /// </summary>
        public int Calulate(bohReqBatch batch, bool append, int favourite, bool transferIn)
        {
            // A transfer-in run overrides the batch's order type; Calc then puts every line under
            // supplier 0, which gives one order.
            _orderType = transferIn ? PurchaseOrderType.TransferInOrder : batch.OrderType;
            return Calc(batch, append, null);
        }

        /// <summary>Calculates the lines of the batch with a requested quantity for each item.</summary>
        public int Calulate(bohReqBatch batch, bool append, int favourite, double quantity)
        {
            _orderType = batch.OrderType;
            return Calc(batch, append, quantity);
        }

        /// <summary>Adds the lines of a request to the lines already calculated.</summary>
        public int CalulateReq(bohReqBatch batch, bool append, int favourite, double quantity)
        {
            // Always appends to the lines already in the result, whatever append says.
            return Calc(batch, true, quantity);
        }

        /// <summary>Calculates the lines of a user-defined run for a supplier.</summary>
        public int CalulateUD(bohReqBatch batch, bool append, int favourite, int supplierId, bool change)
        {
            if (supplierId != 0)
            {
                // This changes the caller's batch, so the supplier stays set on it after the call.
                batch.SupplierID = supplierId;
            }
            // The unidose wizard numbers its methods 1 (restock levels), 2 (items sold) and
            // 3 (all selected items, each ordered up to its restock level, one at least).
            ReqWkshItemSelect method = batch.ItemSelect == ReqWkshItemSelect.ItemsSold ? ReqWkshItemSelect.ItemsSold : ReqWkshItemSelect.FilterItem;
            // Appends only when asked and when lines are already there; the Recent selection turns
            // on the mode of Calc that orders every selected item up to its restock level, one at
            // least.
            return Calc(batch, !append ? false : _result.Tables[boReqWksh.TBL_ENTRY].Rows.Count > 0, null, method, batch.ItemSelect == ReqWkshItemSelect.Recent);
        }

        /// <summary>Puts the calculated lines into the worksheet.</summary>
        public void CopyTo(boReqWksh wksh)
        {
            // Hands over the result DataSet itself, together with the order type the last
            // calculation chose.
            wksh.SetStorage(_result);
            wksh.OrderType = _orderType;
        }

        /// <summary>
        /// Reads all source data over one connection, then for each remaining item works out the
        /// quantity needed, picks a supplier, rounds to the pack size and adds an entry line under
        /// that supplier's header and the item's row.
        /// </summary>
        private int Calc(bohReqBatch batch, bool append, double? quantity, ReqWkshItemSelect? method = null, bool all = false)
        {
            ReqWkshItemSelect select = method ?? batch.ItemSelect;
            // Without append, all three tables are emptied; with it, new lines are numbered after
            // the existing ones and reuse existing headers and item rows.
            if (!append)
                _result.Clear();
            DataTable items, suppl, open, sold, suppliers;
            using (SqlConnection cn = Open())
            {
                HashSet<int> ids = new HashSet<int>(FilterIds(cn, batch.ItemFilter, "Item"));
                items = Query(cn, "SELECT ID, ItemLookupCode, Description, ItemType, SupplierID, Quantity, QuantityCommitted, ReorderPoint, RestockLevel, Cost, LastSold, DoNotOrder, Inactive FROM Item");
                // The rows are copied to a list first because removing rows while enumerating the
                // table's own row collection would fail; items outside the filter, marked
                // DoNotOrder or inactive are dropped.
                foreach (DataRow r in items.Rows.Cast<DataRow>().ToList())
                    if (!ids.Contains(Convert.ToInt32(r["ID"])) || Convert.ToBoolean(r["DoNotOrder"]) || Convert.ToBoolean(r["Inactive"]))
                        items.Rows.Remove(r);
                suppl = Query(cn, "SELECT ItemID, SupplierID, Cost, MasterPackQuantity FROM SupplierList");
                suppliers = Query(cn, "SELECT S.ID, S.Code, S.SupplierName, S.CurrencyID, ISNULL(P.MinOrderValue, 0) AS MinOrderValue, ISNULL(P.Inactive, 0) AS Inactive " +
                    "FROM Supplier S LEFT JOIN POA_Supplier P ON P.ID = S.ID");
                // Open quantity per item, order type and status is ordered minus received, counted
                // over item lines of orders that are neither complete nor void.
                open = Query(cn, "SELECT E.EntryID, O.DocType, O.Status, SUM(E.Quantity - E.QtyReceived) AS Qty FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID " +
                    "WHERE E.EntryType = @T AND O.Status <> @C AND O.Status <> @V GROUP BY E.EntryID, O.DocType, O.Status",
                    new SqlParameter("@T", (int)OrderEntryType.Item), new SqlParameter("@C", (int)POAndTransferOrderStatus.Complete), new SqlParameter("@V", (int)POAndTransferOrderStatus.Void));
                // Sales within the period, both ends included; an item with no sales gets no row
                // here and counts as 0.
                sold = Query(cn, "SELECT E.ItemID, SUM(E.Quantity) AS Qty FROM TransactionEntry E INNER JOIN [Transaction] T ON T.TransactionNumber = E.TransactionNumber " +
                    "WHERE T.Time >= @S AND T.Time <= @E GROUP BY E.ItemID", new SqlParameter("@S", batch.StartDate), new SqlParameter("@E", batch.EndDate));
            }
            int n = 0, total = items.Rows.Count;
            foreach (DataRow it in items.Rows)
            {
                int itemId = Convert.ToInt32(it["ID"]);
                // Progress is reported before the item is worked out, so skipped items also
                // advance it.
                Step(n++, total, Convert.ToString(it["ItemLookupCode"]));
                double onHand = Convert.ToDouble(it["Quantity"]), committed = Convert.ToDouble(it["QuantityCommitted"]);
                // Purchase orders are split by status, with Open ones counted as purchOpen and all
                // others as purchReleased; transfers count every status.
                double purchOpen = Sum(open, itemId, PurchaseOrderType.PurchaseOrder, true), purchReleased = Sum(open, itemId, PurchaseOrderType.PurchaseOrder, false);
                double transferIn = Sum(open, itemId, PurchaseOrderType.TransferIn, null), transferOut = Sum(open, itemId, PurchaseOrderType.TransferOut, null);
                // Outgoing transfers are shown on the line but never counted as on order.
                double onOrder = purchOpen + purchReleased + transferIn, qtySold = Sum(sold, "ItemID", itemId);
                double needed;
                // A given quantity is used as it is for every item; otherwise sales-based
                // selections need what was sold, less what is on order when IncludeOpenOrders is
                // set: 12 sold with 3 on order gives 9.
                if (quantity.HasValue)
                    needed = quantity.Value;
                else if (select == ReqWkshItemSelect.Sold || select == ReqWkshItemSelect.ItemsSold || select == ReqWkshItemSelect.Recent)
                    needed = qtySold - (batch.IncludeOpenOrders ? onOrder : 0d);
                else
                {
                    // avail is on hand minus committed, plus on order when asked: 5 − 2 + 3 = 6.
                    double avail = onHand - committed + (batch.IncludeOpenOrders ? onOrder : 0d);
                    double reorder = Convert.ToDouble(it["ReorderPoint"]), restock = Convert.ToDouble(it["RestockLevel"]);
                    // With reorder point 8 and restock level 20, avail 6 needs 20 − 6 = 14 and
                    // avail 9 needs nothing; in the all mode avail 6 still gives 14 and avail 25
                    // gives max(−5, 1) = 1.
                    needed = all ? Math.Max(restock - avail, 1d) : avail <= reorder && restock > avail ? restock - avail : 0d;
                }
                // A zero or negative need, including a zero or negative given quantity, adds no
                // line.
                if (needed <= 0d)
                    continue;
                // Specified uses the batch's supplier for every item; otherwise the item's own
                // supplier is the starting point.
                int supplierId = batch.SupplierSelect == ReqWkshSupplierSelect.Specified ? batch.SupplierID : Convert.ToInt32(it["SupplierID"]);
                // LowestCost takes the SupplierList row with the smallest positive cost for the
                // item, the first in table order on a tie, and keeps the item's supplier when no
                // such row exists.
                if (batch.SupplierSelect == ReqWkshSupplierSelect.LowestCost)
                    supplierId = suppl.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["ItemID"]) == itemId && Convert.ToDecimal(r["Cost"]) > 0m)
                        .OrderBy(r => Convert.ToDecimal(r["Cost"])).Select(r => Convert.ToInt32(r["SupplierID"])).DefaultIfEmpty(supplierId).First();
                // Transfer-in and transfer-inventory orders have no supplier, so all their lines
                // fall under one header with supplier 0.
                if (_orderType == PurchaseOrderType.TransferInOrder || _orderType == PurchaseOrderType.TransferInventory)
                    supplierId = 0;
                DataRow sl = suppl.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["ItemID"]) == itemId && Convert.ToInt32(r["SupplierID"]) == supplierId);
                // For a specified supplier, an item is kept only when that supplier is in the
                // item's SupplierList or is the item's own supplier.
                if (batch.SupplierSelect == ReqWkshSupplierSelect.Specified && sl == null && Convert.ToInt32(it["SupplierID"]) != supplierId)
                    continue;
                DataRow sup = suppliers.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["ID"]) == supplierId);
                // Inactive suppliers are skipped; a supplier not found in the table, such as 0, is
                // not skipped.
                if (sup != null && Convert.ToBoolean(sup["Inactive"]))
                    continue;
                // Pack size comes from the SupplierList row and is at least 1: a need of 14 with a
                // pack of 6 orders ceil(14/6) × 6 = 18.
                int pack = sl == null ? 1 : Math.Max(1, Convert.ToInt32(sl["MasterPackQuantity"]));
                double qty = Math.Ceiling(needed / pack) * pack;
                // The supplier's cost is used unless it is missing or zero; then the item's own
                // cost is used.
                decimal cost = sl != null && Convert.ToDecimal(sl["Cost"]) != 0m ? Convert.ToDecimal(sl["Cost"]) : Convert.ToDecimal(it["Cost"]);
                // Header returns the existing row for this supplier or adds one, and ItemRow does
                // the same for the item.
                DataRow h = Header(sup, supplierId, batch.OrderDate);
                DataRow item = ItemRow(it, needed);
                item["QtyStock"] = onHand; item["QtySales"] = qtySold; item["QtyPurchOpen"] = purchOpen; item["QtyPurchReleased"] = purchReleased;
                item["QtyTransferIn"] = transferIn; item["QtyTransferOut"] = transferOut;
                DataTable et = _result.Tables[boReqWksh.TBL_ENTRY];
                DataRow e = et.NewRow();
                // Line IDs follow the row count, so the first line is 1 and appended lines
                // continue after those already present.
                e["ID"] = et.Rows.Count + 1;
                e["HeaderID"] = h["ID"]; e["ItemID"] = item["ID"];
                e["ItemCode"] = it["ItemLookupCode"]; e["ItemName"] = it["Description"]; e["Description"] = it["Description"];
                e["ItemType"] = Convert.ToInt32(it["ItemType"]);
                e["SupplierID"] = supplierId; e["SupplierCode"] = h["SupplierCode"]; e["SupplierName"] = h["SupplierName"];
                e["SupplierMinAmt"] = h["SupplierMinAmt"]; e["CurrencyID"] = h["CurrencyID"]; e["CurrencyCode"] = h["CurrencyCode"];
                e["OrderDate"] = batch.OrderDate; e["RequiredDate"] = batch.OrderDate;
                e["QtyStock"] = onHand; e["QuantityonHand"] = onHand; e["QuantityCommitted"] = committed; e["QtyAvail"] = onHand - committed;
                e["QtySales"] = qtySold; e["QtyPurchOpen"] = purchOpen; e["QtyPurchReleased"] = purchReleased;
                e["QtyTransferIn"] = transferIn; e["QtyTransferOut"] = transferOut;
                e["ReorderPoint"] = it["ReorderPoint"]; e["RestockLevel"] = it["RestockLevel"];
                e["QtyNeeded"] = needed; e["QtyOrder"] = qty; e["Quantity"] = qty; e["UnitCost"] = cost;
                e["LastSold"] = it["LastSold"];
                et.Rows.Add(e);
                // The item's QtyOrder adds up the ordered quantity of every line for that item,
                // across appended runs as well.
                item["QtyOrder"] = Convert.ToDouble(item["QtyOrder"]) + qty;
                // Recalc runs after the row is in the table so the header's child rows include it;
                // it sets ExtendedCost and the supplier order's TotalAmount.
                new boReqWksh.borReqEntry(e).Recalc();
            }
            // All calculated rows end as Unchanged.
            _result.AcceptChanges();
            Step(total, total, string.Empty);
            // Returns the number of lines in the result, including lines appended earlier, not
            // only those added now.
            return _result.Tables[boReqWksh.TBL_ENTRY].Rows.Count;
        }

        /// <summary>
        /// Open quantity of an item on orders of a type (purchase orders: <paramref name="open"/>
        /// true for orders not yet released, false for released and shipped ones).
        /// </summary>
        private static double Sum(DataTable t, int itemId, PurchaseOrderType type, bool? open)
        {
            // With open null every status counts; true takes only Open orders and false every
            // other status, so an item with 4 on an Open purchase order and 6 on a released one
            // gives 4 and 6. A DBNull Qty counts as 0.
            return t.Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["EntryID"]) == itemId && Convert.ToInt32(r["DocType"]) == (int)type)
                .Where(r => open == null || (Convert.ToInt32(r["Status"]) == (int)POAndTransferOrderStatus.Open) == open.Value)
                .Sum(r => r["Qty"] == DBNull.Value ? 0d : Convert.ToDouble(r["Qty"]));
        }

        private static double Sum(DataTable t, string key, int id)
        {
            // The first matching row is enough because the sales query returns one row per item.
            DataRow r = t.Rows.Cast<DataRow>().FirstOrDefault(x => x[key] != DBNull.Value && Convert.ToInt32(x[key]) == id);
            return r == null || r["Qty"] == DBNull.Value ? 0d : Convert.ToDouble(r["Qty"]);
        }

        private DataRow Header(DataRow sup, int supplierId, DateTime orderDate)
        {
            DataTable t = _result.Tables[boReqWksh.TBL_HEADER];
            // There is at most one header per supplier ID, reused by later items and appended
            // runs.
            DataRow h = t.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["SupplierID"]) == supplierId);
            if (h != null)
                return h;
            h = t.NewRow();
            // Header IDs follow the row count, starting at 1.
            h["ID"] = t.Rows.Count + 1;
            h["SupplierID"] = supplierId;
            // With no supplier row (supplier 0 or an unknown ID), code and name are empty, the
            // minimum order is 0 and the currency ID is 0.
            h["SupplierCode"] = sup == null ? "" : sup["Code"];
            h["SupplierName"] = sup == null ? "" : sup["SupplierName"];
            h["SupplierMinAmt"] = sup == null ? 0m : Convert.ToDecimal(sup["MinOrderValue"]);
            h["CurrencyID"] = sup == null ? 0 : Convert.ToInt32(sup["CurrencyID"]);
            horCurrency c = BRule.Shared.Currency.Find(Convert.ToInt32(h["CurrencyID"]));
            // The currency code comes from the shared currency list; an ID that list does not find
            // gives an empty code.
            h["CurrencyCode"] = c == null ? "" : c.Code;
            h["OrderDate"] = orderDate;
            h["RequiredDate"] = orderDate;
            t.Rows.Add(h);
            return h;
        }

        private DataRow ItemRow(DataRow it, double needed)
        {
            DataTable t = _result.Tables[boReqWksh.TBL_ITEM];
            int itemId = Convert.ToInt32(it["ID"]);
            // There is one item row per item; needed and the stock figures are recorded only when
            // the row is first made.
            DataRow r = t.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToInt32(x["ItemID"]) == itemId);
            if (r != null)
                return r;
            r = t.NewRow();
            // The item ID doubles as the row ID, which is what the ItemEntry relation matches
            // against each line's ItemID.
            r["ID"] = itemId; r["ItemID"] = itemId; r["ItemCode"] = it["ItemLookupCode"]; r["Description"] = it["Description"];
            r["ItemType"] = Convert.ToInt32(it["ItemType"]); r["QuantityonHand"] = it["Quantity"]; r["QuantityCommitted"] = it["QuantityCommitted"];
            r["ReorderPoint"] = it["ReorderPoint"]; r["RestockLevel"] = it["RestockLevel"]; r["QtyNeeded"] = needed; r["SupplierID"] = it["SupplierID"];
            r["ItemName"] = it["Description"]; r["LastSold"] = it["LastSold"];
            r["QtyAvail"] = Convert.ToDouble(it["Quantity"]) - Convert.ToDouble(it["QuantityCommitted"]);
            t.Rows.Add(r);
            return r;
        }

        #endregion

        #region Create orders

        /// <summary>
        /// Creates an order for each accepted supplier of the worksheet from its accepted lines;
        /// returns the number of orders created. The lines ordered leave the worksheet.
        /// </summary>
        public override int Run()
        {
            DataTable ht = _result.Tables[boReqWksh.TBL_HEADER];
            // Headers are listed up front because the loop deletes them; rows already deleted are
            // left out.
            List<DataRow> headers = ht.Rows.Cast<DataRow>().Where(h => h.RowState != DataRowState.Deleted).ToList();
            int created = 0, n = 0;
            foreach (DataRow h in headers)
            {
                Step(n++, headers.Count, Convert.ToString(h["SupplierCode"]));
                // Only each line's own Accepted flag is tested, not the header's; a refused header
                // leaves out its lines because its ToggleAccepted cleared them. Lines with no
                // positive quantity are skipped as well.
                List<DataRow> lines = h.GetChildRows("HeaderEntry").Where(e => (bool)e["Accepted"] && Convert.ToDouble(e["Quantity"]) > 0d).ToList();
                // A header with nothing to order stays as it is, with its lines.
                if (lines.Count == 0)
                    continue;
                boOrder order = BRule.Activator.CreateOrder();
                order.Init(_orderType, false, false);
                int supplierId = Convert.ToInt32(h["SupplierID"]);
                // The supplier is set only when it is non-zero and boOrder.IsPurchase accepts the
                // order type.
                if (supplierId != 0 && boOrder.IsPurchase(_orderType))
                    order.Current.SetSupplierID(supplierId);
                // An empty required date leaves the order's own.
                if (h["RequiredDate"] != DBNull.Value)
                    order.Current.SetRequiredDate(Convert.ToDateTime(h["RequiredDate"]));
                foreach (DataRow e in lines)
                {
                    // Each item is added on its own; its cost and discount are then set on the
                    // list's Current line, and a zero discount is not set at all.
                    order.Current.Items.BatchAdd(new[] { new KeyValuePair<int, double>(Convert.ToInt32(e["ItemID"]), Convert.ToDouble(e["Quantity"])) });
                    order.Current.Items.Current.SetUnitCost(Convert.ToDecimal(e["UnitCost"]));
                    if (Convert.ToDouble(e["LineDiscRate"]) != 0d)
                        order.Current.Items.Current.SetLineDiscRate(Convert.ToDouble(e["LineDiscRate"]));
                }
                // Each order is saved before the next header is handled, and its lines leave the
                // worksheet only after the save.
                order.Save(true);
                created++;
                foreach (DataRow e in lines)
                    e.Delete();
                // The header goes once all its lines have been ordered; refused lines keep it in
                // the worksheet.
                if (h.GetChildRows("HeaderEntry").All(e => e.RowState == DataRowState.Deleted))
                    h.Delete();
            }
            // AcceptChanges removes the deleted lines and headers from the tables for good.
            _result.AcceptChanges();
            Step(headers.Count, headers.Count, string.Empty);
            // Returns the number of orders created, not lines.
            return created;
        }

        /// <summary>Creates the orders of the request lines (purchase orders).</summary>
        public int RunReq()
        {
            // Each of these entry points sets the order type before Run, overriding the one taken
            // from the worksheet or the calculation.
            _orderType = PurchaseOrderType.PurchaseOrder;
            return Run();
        }

        /// <summary>Creates the orders of the request lines as transfer-in orders.</summary>
        public int MyRunReq()
        {
            _orderType = PurchaseOrderType.TransferIn;
            return Run();
        }

        /// <summary>Creates the orders of the request lines as transfer-out orders.</summary>
        public int MyRunReqTO()
        {
            _orderType = PurchaseOrderType.TransferOut;
            return Run();
        }

        #endregion
    }

    /// <summary>
    /// The request lines of the requisition batches (table POP_ReqEntry): what the stores ask to
    /// be ordered, by order type, item, quantity and supplier.
    /// </summary>
    public class CommandBBConfig
    {
        /// <summary>Order types of a request line (column DocType).</summary>
        public const int REQ_PURCHASE = 0, REQ_TRANSFER_IN = 1, REQ_TRANSFER_OUT = 2;

        /// <summary>
        /// The lines of a batch as the request worksheet lists them: ID, Select, DocType (as
        /// text), ItemID, ItemLookupCode, Description, Quantity, SupplierID, SupplierCode.
        /// </summary>
        public DataTable GetReqInfo(int batchId, SqlConnection cn)
        {
            // The INNER JOIN leaves out request lines whose item no longer exists; a missing
            // supplier gives an empty code.
            DataTable src = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                "SELECT R.ID, R.DocType, R.ItemID, I.ItemLookupCode, I.Description, R.Quantity, R.SupplierID, ISNULL(S.Code, '') AS SupplierCode FROM POP_ReqEntry R " +
                "INNER JOIN Item I ON I.ID = R.ItemID LEFT JOIN Supplier S ON S.ID = R.SupplierID WHERE R.BatchID = @B ORDER BY R.ID", new SqlParameter("@B", batchId)).Tables[0];
            DataTable t = new DataTable("ReqInfo");
            t.Columns.Add("ID", typeof(int));
            // Select starts false on every row, for the user to tick.
            t.Columns.Add("Select", typeof(bool));
            t.Columns.Add("DocType", typeof(string));
            t.Columns.Add("ItemID", typeof(int));
            t.Columns.Add("ItemLookupCode", typeof(string));
            t.Columns.Add("Description", typeof(string));
            t.Columns.Add("Quantity", typeof(double));
            t.Columns.Add("SupplierID", typeof(int));
            t.Columns.Add("SupplierCode", typeof(string));
            foreach (DataRow r in src.Rows)
            {
                int type = Convert.ToInt32(r["DocType"]);
                // Any DocType other than the two transfer codes, including the purchase code, is
                // shown as "Purchase Order".
                string text = type == REQ_TRANSFER_IN ? "Transfer In" : type == REQ_TRANSFER_OUT ? "Transfer Out" : "Purchase Order";
                t.Rows.Add(r["ID"], false, text, r["ItemID"], r["ItemLookupCode"], r["Description"], r["Quantity"], r["SupplierID"], r["SupplierCode"]);
            }
            return t;
        }

        /// <summary>Deletes a request line.</summary>
        public void DeleteReqInfo(int id, SqlConnection cn)
        {
            // Deletes by the line's own ID, whatever batch it belongs to.
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DELETE FROM POP_ReqEntry WHERE ID = @ID", new SqlParameter("@ID", id));
        }

        /// <summary>The suppliers of the request lines (one column: the supplier ID).</summary>
        public DataTable GetSupplierID(SqlConnection cn)
        {
            // Lists each supplier once across the request lines of all batches.
            return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT DISTINCT SupplierID FROM POP_ReqEntry ORDER BY SupplierID").Tables[0];
        }

        /// <summary>The highest item ID (0 when there is no item).</summary>
        public int GetTopItemID(SqlConnection cn)
        {
            object v = SqlHelper.ExecuteScalar(cn, CommandType.Text, "SELECT MAX(ID) FROM Item");
            // MAX over an empty table returns NULL, which comes back as DBNull and becomes 0.
            return v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);
        }

        /// <summary>The highest customer account number ("" when there is no customer).</summary>
        public string GetTopCustAccNo(SqlConnection cn)
        {
            object v = SqlHelper.ExecuteScalar(cn, CommandType.Text, "SELECT MAX(AccountNumber) FROM Customer");
            // An empty table gives NULL here too, returned as an empty string.
            return v == null || v == DBNull.Value ? string.Empty : Convert.ToString(v);
        }
    }

    public partial class DbAppDO
    {
        /// <summary>
        /// One instance per DbAppDO, created along with it.
        /// </summary>
        private readonly CommandBBConfig _bbConfig = new CommandBBConfig();

        /// <summary>Request lines of the requisition batches.</summary>
        public CommandBBConfig CommandBBConfig { get { return _bbConfig; } }
    }

    public partial class boActivator
    {
        /// <summary>
        /// Each call gives a new worksheet bound to this activator's business rule.
        /// </summary>
        public boReqWksh CreateReqWksh() { return new boReqWksh(_brule); }
    }

    public partial class boJobMngt
    {
        /// <summary>
        /// A null worksheet gives a job that calculates into its own DataSet until CopyTo hands it
        /// over.
        /// </summary>
        public joReqWksh CreateReqWksh(boReqWksh wksh) { return new joReqWksh(_brule, wksh); }
    }
}
