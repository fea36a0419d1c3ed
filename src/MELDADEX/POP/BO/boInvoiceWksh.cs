/*
 * Builds and applies a cost-adjustment worksheet. joInvWksh.Calulate reads item lines of invoices
 * or open orders that pass the batch's filters into an Item/Entry DataSet, with one Item row per
 * item and its lines as child Entry rows, and CalcItem derives each item's averaged costs. CopyTo
 * hands that DataSet and the task to a boInvoiceWksh, whose records let a user accept or refuse
 * items and lines. Run then works on the worksheet given to the constructor: it reads that
 * worksheet's Task and Data, writes the accepted costs in one transaction and removes the written
 * rows, so the calls must come in that order. joRmsOrder separately copies the host's purchase
 * orders that are not yet imported into the program's orders, saving each order on its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>Task of the cost-adjustment worksheet (the first names are the wizard's, the others the grid's).</summary>
    public enum boInvoiceWkshTask
    {
        /// <summary>Item costs from the invoiced costs of received lines.</summary>
        Receipt = 0, CostIncrease = 0,
        /// <summary>Costs of open order lines from the items' costs.</summary>
        Order = 1, MovementCost = 1,
        /// <summary>Costs of open order lines from the suppliers' costs of the items.</summary>
        SupplierOrder = 2, OrderCost = 2
    }

    /// <summary>What the cost-adjustment worksheet calculates: the task, the invoice filter and the document filter.</summary>
    public class bohInvWkshBatch
    {
        public bohInvWkshBatch(boInvoiceWkshTask task, rrFilterQuery invoiceFilter, rrFilterQuery documentFilter)
        {
            Task = task;
            InvoiceFilter = invoiceFilter;
            DocumentFilter = documentFilter;
        }

        /// <summary>
        /// The enum's paired names share a value, so Receipt and CostIncrease are the same task, as
        /// are Order and MovementCost, and SupplierOrder and OrderCost.
        /// </summary>
        public boInvoiceWkshTask Task { get; private set; }
        public rrFilterQuery InvoiceFilter { get; private set; }
        public rrFilterQuery DocumentFilter { get; private set; }
    }

    /// <summary>
    /// The cost-adjustment worksheet: items (Item) with the document lines behind their new
    /// cost (Entry). Accepted items and lines are written by <see cref="joInvWksh"/>.
    /// </summary>
    public class boInvoiceWksh : boWkshBase
    {
        /// <summary>
        /// REL ties an Entry row's ParentID to an Item row's ID; Calulate sets both to the item's
        /// ID, so each item appears once and its lines hang under it.
        /// </summary>
        internal const string TBL_ITEM = "Item", TBL_ENTRY = "Entry", REL = "ItemEntry";
        /// <summary>
        /// Starts as Receipt; CopyTo sets it from the job that read the rows.
        /// </summary>
        private boInvoiceWkshTask _task = boInvoiceWkshTask.Receipt;
        private readonly borWkshList<borInvWkshItem> _items;
        private readonly borWkshList<borInvWkshEntry> _entries;

        public boInvoiceWksh(BusinessRule brule) : base(brule)
        {
            // The lists read the tables through lambdas at call time, so they follow whatever
            // DataSet the storage holds later, not only the empty one made here.
            _storage = CreateStorage();
            _items = new borWkshList<borInvWkshItem>(() => _storage.Tables[TBL_ITEM], r => new borInvWkshItem(r));
            _entries = new borWkshList<borInvWkshEntry>(() => _storage.Tables[TBL_ENTRY], r => new borInvWkshEntry(r));
        }

        /// <summary>
        /// The setter is internal; CopyTo sets it, and Run reads it to choose between writing item
        /// costs and writing order lines.
        /// </summary>
        public boInvoiceWkshTask Task { get { return _task; } internal set { _task = value; } }
        public borWkshList<borInvWkshItem> Items { get { return _items; } }
        public borWkshList<borInvWkshEntry> Entries { get { return _entries; } }
        public string Caption { get { return GetTaskName(_task); } }

        /// <summary>Name of a task.</summary>
        public string GetTaskName(boInvoiceWkshTask task)
        {
            // Because names share values, CostIncrease takes the Receipt case, MovementCost the
            // Order case, and OrderCost falls to the default like SupplierOrder.
            switch (task)
            {
                case boInvoiceWkshTask.Receipt: return "Item cost from invoiced receipts";
                case boInvoiceWkshTask.Order: return "Open order cost from item cost";
                default: return "Open order cost from supplier cost";
            }
        }

        /// <summary>
        /// It is static and shared, so the worksheet and the job build DataSets with the same two
        /// tables and relation, and CopyTo can hand one to the other.
        /// </summary>
        internal static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("InvWksh");
            DataTable i = ds.Tables.Add(TBL_ITEM);
            Col(i, "ID", typeof(int), 0);
            Col(i, "ItemID", typeof(int), 0);
            Col(i, "ItemLookupCode", typeof(string), "");
            Col(i, "Description", typeof(string), "");
            Col(i, "ItemType", typeof(int), 0);
            Col(i, "SupplierID", typeof(int), 0);
            Col(i, "SupplierCode", typeof(string), "");
            Col(i, "Quantity", typeof(double), 0d);
            Col(i, "Cost", typeof(decimal), 0m);
            Col(i, "AvgCost", typeof(decimal), 0m);
            Col(i, "AdjCost", typeof(decimal), 0m);
            // Items and lines start accepted, and Run writes only accepted ones.
            Col(i, "Accepted", typeof(bool), true);
            DataTable e = ds.Tables.Add(TBL_ENTRY);
            Col(e, "ID", typeof(int), 0);
            Col(e, "ItemID", typeof(int), 0);
            Col(e, "ParentID", typeof(int), 0);
            Col(e, "DocumentID", typeof(int), 0);
            Col(e, "DocNumber", typeof(string), "");
            Col(e, "DocType", typeof(int), 0);
            Col(e, "ExternalDocNo", typeof(string), "");
            Col(e, "OrderDate", typeof(DateTime), null);
            Col(e, "DatePosted", typeof(DateTime), null);
            Col(e, "SupplierID", typeof(int), 0);
            Col(e, "SupplierCode", typeof(string), "");
            Col(e, "CurrencyCode", typeof(string), "");
            Col(e, "UOMCode", typeof(string), "");
            Col(e, "Quantity", typeof(double), 0d);
            Col(e, "UnitCost", typeof(decimal), 0m);
            Col(e, "AdjCost", typeof(decimal), 0m);
            Col(e, "Accepted", typeof(bool), true);
            // The relation is added without constraints, so Item.ID gets no unique key and an
            // Entry row needs no matching item.
            ds.Relations.Add(REL, i.Columns["ID"], e.Columns["ParentID"], false);
            return ds;
        }

        /// <summary>An item of the worksheet.</summary>
        public class borInvWkshItem : borRecord
        {
            public borInvWkshItem(DataRow row) : base(row) { }
            public bool Accepted { get { return GetBool("Accepted"); } }

            /// <summary>Accepts or refuses the item with all its lines.</summary>
            public void ToggleAccepted()
            {
                // The item and all its lines take the same new value, so a partly refused item
                // becomes wholly accepted or wholly refused; AvgCost and AdjCost are not worked
                // out again here.
                bool v = !Accepted;
                Set("Accepted", v);
                foreach (DataRow e in Row.GetChildRows(REL)) e["Accepted"] = v;
            }
        }

        /// <summary>A document line of the worksheet.</summary>
        public class borInvWkshEntry : borRecord
        {
            public borInvWkshEntry(DataRow row) : base(row) { }
            public bool Accepted { get { return GetBool("Accepted"); } }

            /// <summary>Accepts or refuses the line; the item's new cost is worked out again.</summary>
            public void ToggleAccepted()
            {
                // Once the flag flips, the parent item's averages are worked out again from the
                // lines still accepted; a line with no parent row is only flagged.
                Set("Accepted", !Accepted);
                DataRow item = Row.GetParentRow(REL);
                if (item != null) joInvWksh.CalcItem(item);
            }
        }
    }

    /// <summary>
    /// The cost-adjustment worksheet's job: reads the document lines of the filters and writes
    /// the accepted new costs (item costs, or unit costs of open order lines).
    /// </summary>
    public class joInvWksh : joBaseOne
    {
        private readonly boInvoiceWksh _wksh;
        /// <summary>
        /// Built once and cleared by each Calulate, so it holds only the rows of the last batch.
        /// </summary>
        private readonly DataSet _result = boInvoiceWksh.CreateStorage();
        private boInvoiceWkshTask _task;

        public joInvWksh(BusinessRule brule, boInvoiceWksh wksh) : base(brule)
        {
            _wksh = wksh;
        }

        /// <summary>Reads the lines of the batch's documents.</summary>
        public int Calulate(bohInvWkshBatch batch)
        {
            _task = batch.Task;
            _result.Clear();
            DataTable lines;
            using (SqlConnection cn = Open())
            {
                // Receipt reads invoice entries; every other task reads lines of open orders.
                if (batch.Task == boInvoiceWkshTask.Receipt)
                {
                    // The wizard's filters are on the document lines (invoiceentry, receiptentry).
                    HashSet<int> inv = new HashSet<int>(FilterIds(cn, batch.InvoiceFilter, "POD_InvoiceEntry"));
                    HashSet<int> rec = new HashSet<int>(FilterIds(cn, batch.DocumentFilter, "POD_ReceiptEntry"));
                    // All item-type invoice entries are read, then kept only when the entry's ID
                    // is in the invoice filter's set and its receipt entry is in the document
                    // filter's set; UnitCost and AdjCost both start as the invoiced cost.
                    lines = Query(cn, "SELECT E.ID, E.ReceiptEntryID, E.ReceiptID AS DocumentID, R.Number AS DocNumber, R.DocType, I.SupplierInvNo AS ExternalDocNo, R.OrderDate, " +
                        "I.DatePosted, I.SupplierID, E.EntryID AS ItemID, E.Quantity, E.UnitCost AS UnitCost, E.UnitCost AS AdjCost FROM POD_InvoiceEntry E " +
                        "INNER JOIN POD_Invoice I ON I.ID = E.InvoiceID INNER JOIN POD_Receipt R ON R.ID = E.ReceiptID INNER JOIN POD_ReceiptEntry RE ON RE.ID = E.ReceiptEntryID " +
                        "WHERE E.EntryType = @T", new SqlParameter("@T", (int)OrderEntryType.Item));
                    // The rows are copied to a list first, because removing rows from the
                    // collection being enumerated would throw.
                    foreach (DataRow r in lines.Rows.Cast<DataRow>().ToList())
                        if (!inv.Contains(Convert.ToInt32(r["ID"])) || !rec.Contains(Convert.ToInt32(r["ReceiptEntryID"])))
                            lines.Rows.Remove(r);
                }
                else
                {
                    HashSet<int> ord = new HashSet<int>(FilterIds(cn, batch.DocumentFilter, "POD_OrderEntry"));
                    // Quantity is what is still to be received, and only lines with some left, on
                    // orders neither complete nor void, are read; AdjCost starts as the item's
                    // current cost, and SupplierCost is null when the item has no SupplierList row
                    // for the order's supplier.
                    lines = Query(cn, "SELECT E.ID, O.ID AS DocumentID, O.Number AS DocNumber, O.DocType, O.SupplierDocNo AS ExternalDocNo, O.OrderDate, O.DatePlaced AS DatePosted, " +
                        "O.SupplierID, E.EntryID AS ItemID, E.Quantity - E.QtyReceived AS Quantity, E.UnitCost, I.Cost AS AdjCost, L.Cost AS SupplierCost FROM POD_OrderEntry E " +
                        "INNER JOIN POD_Order O ON O.ID = E.OrderID INNER JOIN Item I ON I.ID = E.EntryID LEFT JOIN SupplierList L ON L.ItemID = E.EntryID AND L.SupplierID = O.SupplierID " +
                        "WHERE E.EntryType = @T AND O.Status <> @C AND O.Status <> @V AND E.Quantity > E.QtyReceived",
                        new SqlParameter("@T", (int)OrderEntryType.Item), new SqlParameter("@C", (int)POAndTransferOrderStatus.Complete), new SqlParameter("@V", (int)POAndTransferOrderStatus.Void));
                    foreach (DataRow r in lines.Rows.Cast<DataRow>().ToList())
                    {
                        if (!ord.Contains(Convert.ToInt32(r["ID"]))) { lines.Rows.Remove(r); continue; }
                        // For SupplierOrder a non-zero supplier cost replaces the item cost; a
                        // missing or zero one leaves the item cost, so that line is treated as
                        // under Order.
                        if (batch.Task == boInvoiceWkshTask.SupplierOrder && r["SupplierCost"] != DBNull.Value && Convert.ToDecimal(r["SupplierCost"]) != 0m)
                            r["AdjCost"] = r["SupplierCost"];
                    }
                }
                // Items and suppliers are read whole, and each line then searches them row by row.
                DataTable items = Query(cn, "SELECT I.ID, I.ItemLookupCode, I.Description, I.ItemType, I.SupplierID, I.Quantity, I.Cost FROM Item I");
                DataTable sup = Query(cn, "SELECT ID, Code FROM Supplier");
                int n = 0;
                foreach (DataRow l in lines.Rows)
                {
                    Step(n++, lines.Rows.Count, Convert.ToString(l["DocNumber"]));
                    // For order tasks a line whose new cost equals its current one has nothing to
                    // change and is dropped, e.g. UnitCost 4.50 against an item cost of 4.50;
                    // receipt lines are all kept, since Run compares their average with the item's
                    // cost.
                    if (Convert.ToDecimal(l["AdjCost"]) == Convert.ToDecimal(l["UnitCost"]) && batch.Task != boInvoiceWkshTask.Receipt)
                        continue;
                    int itemId = Convert.ToInt32(l["ItemID"]);
                    DataRow it = items.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToInt32(x["ID"]) == itemId);
                    // A line whose item is not in the Item table is left out.
                    if (it == null) continue;
                    DataTable ti = _result.Tables[boInvoiceWksh.TBL_ITEM];
                    // The first line of an item creates its Item row; later lines of the same item
                    // only add Entry rows under it.
                    DataRow item = ti.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToInt32(x["ItemID"]) == itemId);
                    if (item == null)
                    {
                        item = ti.NewRow();
                        item["ID"] = itemId; item["ItemID"] = itemId; item["ItemLookupCode"] = it["ItemLookupCode"]; item["Description"] = it["Description"];
                        item["ItemType"] = Convert.ToInt32(it["ItemType"]); item["SupplierID"] = it["SupplierID"]; item["Quantity"] = it["Quantity"]; item["Cost"] = it["Cost"];
                        DataRow s = sup.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToInt32(x["ID"]) == Convert.ToInt32(it["SupplierID"]));
                        // An item whose supplier is not found gets an empty code.
                        item["SupplierCode"] = s == null ? "" : s["Code"];
                        ti.Rows.Add(item);
                    }
                    DataTable te = _result.Tables[boInvoiceWksh.TBL_ENTRY];
                    DataRow e = te.NewRow();
                    // The Entry ID is the invoice entry ID or the order entry ID; for order tasks
                    // Run uses it as the POD_OrderEntry ID to update.
                    e["ID"] = l["ID"]; e["ItemID"] = itemId; e["ParentID"] = itemId; e["DocumentID"] = l["DocumentID"]; e["DocNumber"] = l["DocNumber"];
                    e["DocType"] = l["DocType"]; e["ExternalDocNo"] = l["ExternalDocNo"]; e["OrderDate"] = l["OrderDate"]; e["DatePosted"] = l["DatePosted"];
                    e["SupplierID"] = l["SupplierID"];
                    DataRow ls = sup.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToInt32(x["ID"]) == Convert.ToInt32(l["SupplierID"]));
                    e["SupplierCode"] = ls == null ? "" : ls["Code"];
                    e["Quantity"] = l["Quantity"]; e["UnitCost"] = l["UnitCost"]; e["AdjCost"] = l["AdjCost"];
                    te.Rows.Add(e);
                }
                // Averages are worked out only once every line is in place.
                foreach (DataRow item in _result.Tables[boInvoiceWksh.TBL_ITEM].Rows)
                    CalcItem(item);
            }
            // AcceptChanges leaves every row Unchanged, so later edits are the only changes.
            _result.AcceptChanges();
            // Returns the number of items, not of lines; 0 means nothing to adjust.
            return _result.Tables[boInvoiceWksh.TBL_ITEM].Rows.Count;
        }

        /// <summary>
        /// The average cost of an item's accepted lines (AvgCost: as invoiced or ordered, AdjCost:
        /// the new cost).
        /// </summary>
        internal static void CalcItem(DataRow item)
        {
            // Weighted by quantity: accepted lines of 2 at 10.00 and 3 at 12.00 with new costs
            // 11.00 and 13.00 give AvgCost (20 + 36) / 5 = 11.2 and AdjCost (22 + 39) / 5 = 12.2.
            DataRow[] lines = item.GetChildRows(boInvoiceWksh.REL).Where(x => (bool)x["Accepted"]).ToArray();
            double q = lines.Sum(x => Convert.ToDouble(x["Quantity"]));
            // With no accepted lines, or with quantities summing to zero or less, both averages
            // fall back to the item's current cost, so Run finds nothing to change for a receipt
            // item.
            if (q <= 0d)
            {
                item["AvgCost"] = item["Cost"];
                item["AdjCost"] = item["Cost"];
                return;
            }
            // The double quantities are cast to decimal, and each average is rounded to four
            // decimals with Math.Round's default rounding to even.
            item["AvgCost"] = Math.Round(lines.Sum(x => Convert.ToDecimal(x["UnitCost"]) * (decimal)Convert.ToDouble(x["Quantity"])) / (decimal)q, 4);
            item["AdjCost"] = Math.Round(lines.Sum(x => Convert.ToDecimal(x["AdjCost"]) * (decimal)Convert.ToDouble(x["Quantity"])) / (decimal)q, 4);
        }

        /// <summary>Puts the lines read into the worksheet.</summary>
        public void CopyTo(boInvoiceWksh wksh)
        {
            // The task travels with the rows so that Run knows what to write.
            wksh.Task = _task;
            wksh.SetStorage(_result);
        }

        /// <summary>Writes the accepted new costs; returns the number of items or lines changed.</summary>
        public override int Run()
        {
            DataSet ds = _wksh.Data;
            int changed = 0, n = 0;
            HashSet<int> orders = new HashSet<int>();
            // Only accepted items are taken; refused ones stay in the worksheet untouched.
            List<DataRow> items = ds.Tables[boInvoiceWksh.TBL_ITEM].Rows.Cast<DataRow>().Where(r => (bool)r["Accepted"]).ToList();
            using (SqlConnection cn = Open())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow item in items)
                {
                    Step(n++, items.Count, Convert.ToString(item["ItemLookupCode"]));
                    if (_wksh.Task == boInvoiceWkshTask.Receipt)
                    {
                        // For receipts the item's cost is written only when the averaged new cost
                        // differs, and the count is of items.
                        if (Convert.ToDecimal(item["AdjCost"]) == Convert.ToDecimal(item["Cost"])) continue;
                        SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE Item SET Cost = @C, LastUpdated = @U WHERE ID = @ID",
                            new SqlParameter("@C", item["AdjCost"]), new SqlParameter("@U", DateTime.Now), new SqlParameter("@ID", item["ItemID"]));
                        // The row's Cost follows the written value.
                        item["Cost"] = item["AdjCost"];
                        changed++;
                    }
                    else
                    {
                        // For order tasks each accepted line gets the new unit cost, with
                        // ExtendedCost worked out from the line's Quantity column in the table,
                        // and the count is of lines.
                        foreach (DataRow e in item.GetChildRows(boInvoiceWksh.REL).Where(x => (bool)x["Accepted"]))
                        {
                            SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POD_OrderEntry SET UnitCost = @C, ExtendedCost = Quantity * @C WHERE ID = @ID",
                                new SqlParameter("@C", e["AdjCost"]), new SqlParameter("@ID", e["ID"]));
                            e["UnitCost"] = e["AdjCost"];
                            // The set keeps each touched order once, so it is saved again only
                            // once.
                            orders.Add(Convert.ToInt32(e["DocumentID"]));
                            changed++;
                        }
                    }
                }
                // The orders are saved again, so their totals follow their lines.
                foreach (int id in orders)
                {
                    // An order that fails to load is skipped.
                    boOrder order = BRule.Activator.CreateOrder();
                    if (order.Load(cn, trn, id, boOrderEditMode.Normal)) order.SaveInternal(trn);
                }
                trn.Commit();
            }
            // After the commit, written items and all their lines, accepted or not, are deleted,
            // and AcceptChanges drops them from the tables, leaving only refused items.
            foreach (DataRow item in items)
            {
                foreach (DataRow e in item.GetChildRows(boInvoiceWksh.REL)) e.Delete();
                item.Delete();
            }
            ds.AcceptChanges();
            return changed;
        }
    }

    /// <summary>
    /// Imports the host's purchase orders (tables PurchaseOrder and PurchaseOrderEntry) as the
    /// program's orders; an order already imported (POD_Order.RmsID) is skipped.
    /// </summary>
    public class joRmsOrder : joBaseOne
    {
        /// <summary>Host status of a closed purchase order.</summary>
        private const int RMS_CLOSED = 2;

        public joRmsOrder(BusinessRule brule) : base(brule) { }

        /// <summary>Imports the open host orders (with <paramref name="includeClosed"/> also the closed ones); returns how many.</summary>
        public int Import(bool includeClosed)
        {
            // Open orders only, of every type.
            return Import(includeClosed, false);
        }

        /// <summary>Imports the host's transfer orders that stock takes created.</summary>
        public void ImportOrdersCreatedFromStockTake()
        {
            // Keeps only host orders whose POType is not 0, and discards the count.
            Import(false, true);
        }

        /// <summary>Imports the open host orders.</summary>
        public override int Run()
        {
            return Import(false);
        }

        /// <summary>
        /// Reads all pending host orders and lines in one connection, filters them in memory, then
        /// builds and saves one program order per host order.
        /// </summary>
        private int Import(bool includeClosed, bool transfersOnly)
        {
            DataTable orders, lines;
            using (SqlConnection cn = Open())
            {
                // Both queries skip host orders whose ID already appears as an RmsID in POD_Order;
                // lines are read for all remaining orders and matched to their order in memory.
                orders = Query(cn, "SELECT P.* FROM PurchaseOrder P WHERE NOT EXISTS (SELECT 1 FROM POD_Order O WHERE O.RmsID = P.ID) ORDER BY P.ID");
                lines = Query(cn, "SELECT E.* FROM PurchaseOrderEntry E WHERE NOT EXISTS (SELECT 1 FROM POD_Order O WHERE O.RmsID = E.PurchaseOrderID) ORDER BY E.ID");
            }
            // Closed orders pass only with includeClosed, and with transfersOnly an order passes
            // only when its POType is not 0.
            List<DataRow> todo = orders.Rows.Cast<DataRow>()
                .Where(o => includeClosed || Convert.ToInt32(o["Status"]) != RMS_CLOSED)
                .Where(o => !transfersOnly || Convert.ToInt32(o["POType"]) != 0).ToList();
            int count = 0, n = 0;
            foreach (DataRow o in todo)
            {
                Step(n++, todo.Count, Convert.ToString(o["PONumber"]));
                PurchaseOrderType type;
                // POType 1 and 2 map to the transfer types; 0 and any other value become a
                // purchase order.
                switch (Convert.ToInt32(o["POType"]))
                {
                    case 1: type = PurchaseOrderType.TransferIn; break;
                    case 2: type = PurchaseOrderType.TransferOut; break;
                    default: type = PurchaseOrderType.PurchaseOrder; break;
                }
                boOrder order = BRule.Activator.CreateOrder();
                order.Init(type, false, false);
                DataRow h = order.Current.Row;
                int supplierId = Convert.ToInt32(o["SupplierID"]);
                // A host supplier ID of 0 leaves the supplier as Init set it.
                if (supplierId != 0)
                    order.Current.SetSupplierID(supplierId);
                string number = Convert.ToString(o["PONumber"]).Trim();
                // The host number is kept only when it is not blank and no program order already
                // uses it; otherwise the number is left as Init set it. Each check opens its own
                // connection.
                using (SqlConnection cn = Open())
                    if (number.Length > 0 && Convert.ToInt32(SqlHelper.ExecuteScalar(cn, CommandType.Text, "SELECT COUNT(*) FROM POD_Order WHERE Number = @N", new SqlParameter("@N", number))) == 0)
                        h["Number"] = number;
                // RmsID holds the host ID that the import's NOT EXISTS checks look for.
                h["RmsID"] = o["ID"];
                h["DocSource"] = (int)OrderSourceType.RMS;
                h["OtherStoreID"] = o["OtherStoreID"];
                if (o["DateCreated"] != DBNull.Value) order.Current.SetOrderDate(Convert.ToDateTime(o["DateCreated"]));
                if (o["RequiredDate"] != DBNull.Value) order.Current.SetRequiredDate(Convert.ToDateTime(o["RequiredDate"]));
                order.Current.ShipTo = Convert.ToString(o["ShipTo"]);
                order.Current.Comment = Convert.ToString(o["Remarks"]);
                // Read before the lines so the final status can be set after them.
                bool closed = Convert.ToInt32(o["Status"]) == RMS_CLOSED;
                foreach (DataRow l in lines.Rows.Cast<DataRow>().Where(x => Convert.ToInt32(x["PurchaseOrderID"]) == Convert.ToInt32(o["ID"])))
                {
                    // Each host line is added as one item with its ordered quantity; the line just
                    // added becomes Items.Current, which the next calls fill.
                    order.Current.Items.BatchAdd(new[] { new KeyValuePair<int, double>(Convert.ToInt32(l["ItemID"]), Convert.ToDouble(l["QuantityOrdered"])) });
                    order.Current.Items.Current.SetUnitCost(Convert.ToDecimal(l["Price"]));
                    DataRow er = order.Current.Items.Current.Row;
                    er["QtyReceived"] = Convert.ToDouble(l["QuantityReceivedToDate"]);
                    // The line's RmsID is set only when the line table has such a column.
                    if (er.Table.Columns.Contains("RmsID")) er["RmsID"] = l["ID"];
                    if (Convert.ToString(l["OrderNumber"]).Length > 0) order.Current.Items.Current.OrderNumber = Convert.ToString(l["OrderNumber"]);
                }
                // Set after all lines are in: Complete for a closed host order, Released
                // otherwise.
                h["Status"] = (int)(closed ? POAndTransferOrderStatus.Complete : POAndTransferOrderStatus.Released);
                // Orders are saved one by one, so if a later one throws, those before it stay
                // saved.
                order.Save(false);
                count++;
            }
            // A final step with the full count marks the end of the run.
            Step(todo.Count, todo.Count, string.Empty);
            return count;
        }
    }

    public partial class boActivator
    {
        /// <summary>
        /// Builds the worksheet on the activator's business rule.
        /// </summary>
        public boInvoiceWksh CreateInvoiceWksh() { return new boInvoiceWksh(_brule); }
    }

    public partial class boJobMngt
    {
        /// <summary>
        /// The job and the worksheet it gets here are the pair whose Calulate, CopyTo and Run calls
        /// go together.
        /// </summary>
        public joInvWksh CreateInvWksh(boInvoiceWksh wksh) { return new joInvWksh(_brule, wksh); }
        public joRmsOrder CreateRmsOrder() { return new joRmsOrder(_brule); }
    }
}
