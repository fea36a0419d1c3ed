/*
 * Loads, edits and saves the purchasing data of one item. Read fills a DataSet with the host Item
 * row, its POA_Item purchase row, SupplierList rows, POA_ItemSupplCost rows and MemberOf rows, and
 * Attach fills their derived columns and installs them as the storage. The item row in the storage
 * is kept across loads and only its values are replaced, so bindings made to it stay valid. The
 * nested records and lists edit that storage in memory and give new supplier and cost rows
 * negative IDs. Save writes everything in one transaction: it inserts rows with IDs of zero or
 * less, updates changed ones, deletes removed ones, then revalues and saves again the open orders
 * listed in SuppArray.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>How much of an item may be edited.</summary>
    public enum boItemEditMode
    {
        Normal = 0,
        All = 1,
        EditUPCEtcOnly = 2
    }

    /// <summary>
    /// The purchasing side of an item: the host's Item row, the program's purchase settings
    /// (POA_Item: units of measure and tax for orders), the item's suppliers (SupplierList) and
    /// its supplier costs (POA_ItemSupplCost).
    /// </summary>
    public class boItem : boBase
    {
        #region Constants

        /// <summary>
        /// Besides naming the tables, the names of the supplier, cost and member tables also name
        /// the relations Read adds from the item's ID.
        /// </summary>
        internal const string TBL_ITEM = "Item", TBL_PURCH = "ItemPurch", TBL_SUPPL = "SupplierList", TBL_COST = "ItemCost", TBL_MEMBER = "MemberOf";

        #endregion

        /// <summary>
        /// Replaced by every Attach; the constructor's InitRec sets it first.
        /// </summary>
        private borItem _current;
        /// <summary>
        /// Read by Save, which gives each entry's order lines the entry's cost for this item.
        /// </summary>
        private readonly List<clsSuppUp> _suppArray = new List<clsSuppUp>();

        /// <summary>Creates the object for a business rule.</summary>
        public boItem(BusinessRule brule) : base(brule)
        {
            // Cards bind their grids to the storage before an item is loaded: it is there, with a
            // blank item, from the start, and each load refills it.
            InitRec();
        }

        #region Properties

        /// <summary>The loaded item.</summary>
        public borItem Current { get { return _current; } }

        /// <summary>The units of measure.</summary>
        public horBaseUOMList BaseUOM { get { return BRule.Shared.BaseUOM; } }

        /// <summary>The open orders whose cost of the item is revalued on save.</summary>
        public List<clsSuppUp> SuppArray { get { return _suppArray; } }

        #endregion

        #region Load / Init

        /// <summary>Loads an item.</summary>
        public bool Load(int id)
        {
            // Loads with the normal edit mode.
            return Load(id, boItemEditMode.Normal);
        }

        /// <summary>Loads an item with its suppliers and costs.</summary>
        public bool Load(int id, boItemEditMode mode)
        {
            // When there is no Item row for the ID nothing is attached and the previously loaded
            // item stays current.
            DataSet ds = Read(id);
            if (ds.Tables[TBL_ITEM].Rows.Count == 0)
                return false;
            Attach(ds);
            return true;
        }

        /// <summary>Starts a new item.</summary>
        public bool InitRec()
        {
            // -1 is passed only to get the tables and their columns; the new item row is built
            // from those columns.
            DataSet ds = Read(-1);
            DataRow r = ds.Tables[TBL_ITEM].NewRow();
            foreach (DataColumn c in ds.Tables[TBL_ITEM].Columns)
                r[c] = boSimpleBase.DefaultOf(c);
            // ID 0 marks the item as new: Save then requires a code and writes every column.
            r["ID"] = 0;
            r["DateCreated"] = DateTime.Now;
            ds.Tables[TBL_ITEM].Rows.Add(r);
            Attach(ds);
            return true;
        }

        /// <summary>Starts a new item (mode as for a load).</summary>
        public bool InitRec(boItemEditMode mode) { return InitRec(); }

        /// <summary>Starts a new item as a copy of a saved one (suppliers and costs are copied).</summary>
        public bool InitCopy(int id, boItemEditMode mode)
        {
            DataSet src = Read(id);
            if (src.Tables[TBL_ITEM].Rows.Count == 0)
                return false;
            foreach (DataTable t in src.Tables)
                foreach (DataRow r in t.Rows)
                    r.SetAdded();
            // ID 0 and an empty code make Save treat the copy as a new item that needs a code of
            // its own.
            src.Tables[TBL_ITEM].Rows[0]["ID"] = 0;
            src.Tables[TBL_ITEM].Rows[0]["ItemLookupCode"] = "";
            // Line IDs are negated, e.g. 17 becomes -17, which puts them in the range
            // SaveSuppliers and SaveCosts write with an INSERT rather than an UPDATE of the
            // source's rows.
            foreach (DataRow r in src.Tables[TBL_SUPPL].Rows) r["ID"] = -Convert.ToInt32(r["ID"]);
            foreach (DataRow r in src.Tables[TBL_COST].Rows) r["ID"] = -Convert.ToInt32(r["ID"]);
            Attach(src);
            return true;
        }

        private DataSet Read(int id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection cn = OpenConnection())
            {
                // Department, category and tax come from left joins, so a missing one reads as an
                // empty string; Save strips these three columns before writing.
                Add(ds, cn, TBL_ITEM, "SELECT I.*, ISNULL(D.Name, '') AS DepartmentName, ISNULL(C.Name, '') AS CategoryName, ISNULL(T.Code, '') AS TaxCode " +
                    "FROM Item I LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID LEFT JOIN ItemTax T ON T.ID = I.TaxID WHERE I.ID = @ID", id);
                // An item with no POA_Item row gives an empty table here, and Attach then adds a
                // default row.
                Add(ds, cn, TBL_PURCH, "SELECT * FROM POA_Item WHERE ID = @ID", id);
                // The cards read their supplier grid's cells by position (with their Primary column
                // first): the supplier at 4, the cost at 12.
                Add(ds, cn, TBL_SUPPL, "SELECT L.ID, L.ItemID, S.Code AS SupplierCode, L.SupplierID, S.SupplierName, S.CurrencyID, L.ReorderNumber, L.MinimumOrder AS MinimumOrder2, " +
                    "L.MasterPackQuantity AS MasterPackQuantity2, L.TaxRate, CAST(0 AS bit) AS IsPrimary, L.Cost AS Cost2, L.Cost AS CostLC2, '' AS CurrencyCode " +
                    "FROM SupplierList L INNER JOIN Supplier S ON S.ID = L.SupplierID WHERE L.ItemID = @ID ORDER BY S.Code", id);
                // The supplier is joined left, so a cost of an unknown supplier still loads, with
                // a null code; UOMCode and CurrencyCode are placeholders that Attach fills.
                Add(ds, cn, TBL_COST, "SELECT C.ID, C.ItemID, C.SupplierID, S.Code AS SupplierCode, C.UOMID, '' AS UOMCode, C.CurrencyID, '' AS CurrencyCode, C.MinQuantity, " +
                    "C.UnitCost, C.UnitCost AS UnitCostLC, C.StartingDate, C.EndingDate FROM POA_ItemSupplCost C LEFT JOIN Supplier S ON S.ID = C.SupplierID WHERE C.ItemID = @ID", id);
                // Members are ordered by nothing; ParentCode and ParentQuantity read only the
                // first one.
                Add(ds, cn, TBL_MEMBER, "SELECT K.ID, K.ItemID, I.ItemLookupCode, I.Description, K.Quantity FROM ItemClassComponent K INNER JOIN Item I ON I.ID = K.ItemID " +
                    "WHERE K.ItemID = @ID", id);
            }
            // The relations are added without constraints, so child rows need no matching item
            // row.
            DataColumn itemId = ds.Tables[TBL_ITEM].Columns["ID"];
            ds.Relations.Add(TBL_SUPPL, itemId, ds.Tables[TBL_SUPPL].Columns["ItemID"], false);
            ds.Relations.Add(TBL_COST, itemId, ds.Tables[TBL_COST].Columns["ItemID"], false);
            ds.Relations.Add(TBL_MEMBER, itemId, ds.Tables[TBL_MEMBER].Columns["ItemID"], false);
            return ds;
        }

        private static void Add(DataSet ds, SqlConnection cn, string name, string sql, int id)
        {
            DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, new SqlParameter("@ID", id)).Tables[0];
            // The table is taken out of the DataSet that ExecuteDataset built, since a DataTable
            // can belong to only one DataSet.
            t.DataSet.Tables.Remove(t);
            t.TableName = name;
            // Every column is made writable so that Attach's derived values and the editors'
            // changes can be set.
            foreach (DataColumn c in t.Columns) c.ReadOnly = false;
            ds.Tables.Add(t);
        }

        private void Attach(DataSet ds)
        {
            DataRow r = ds.Tables[TBL_ITEM].Rows[0];
            // An item without purchase settings gets a default row carrying the item's ID, so
            // borItem always finds row 0 of the purchase table.
            if (ds.Tables[TBL_PURCH].Rows.Count == 0)
            {
                DataRow p = ds.Tables[TBL_PURCH].NewRow();
                foreach (DataColumn c in p.Table.Columns) p[c] = boSimpleBase.DefaultOf(c);
                p["ID"] = r["ID"];
                ds.Tables[TBL_PURCH].Rows.Add(p);
            }
            foreach (DataRow s in ds.Tables[TBL_SUPPL].Rows)
            {
                // A supplier is primary when it is the item's SupplierID; with SupplierID 0 no
                // supplier is.
                s["IsPrimary"] = Convert.ToInt32(s["SupplierID"]) == Convert.ToInt32(r["SupplierID"]);
                s["CurrencyCode"] = CurrencyCode(Convert.ToInt32(s["CurrencyID"]));
            }
            foreach (DataRow c in ds.Tables[TBL_COST].Rows)
            {
                c["CurrencyCode"] = CurrencyCode(Convert.ToInt32(c["CurrencyID"]));
                // The unit's code comes from the shared BaseUOM list indexed by UOMID.
                c["UOMCode"] = BaseUOM[Convert.ToInt32(c["UOMID"])].Code;
            }
            // AcceptChanges makes every row Unchanged, so only edits made after the load count as
            // changes in Save.
            ds.AcceptChanges();
            // The first attach, from the constructor, adopts the DataSet itself as the storage.
            if (_storage == null)
                _storage = ds;
            else
            {
                // The item's row stays the one the cards' bindings follow; its lists are refilled.
                DataRow l_Item = _storage.Tables[TBL_ITEM].Rows[0];
                foreach (DataTable t in _storage.Tables)
                    if (t.TableName != TBL_ITEM) t.Clear();
                // ItemArray copies the new values into the kept row; both DataSets come from the
                // same queries, so their columns line up.
                l_Item.ItemArray = r.ItemArray;
                foreach (DataTable t in ds.Tables)
                    if (t.TableName != TBL_ITEM) _storage.Tables[t.TableName].Merge(t);
                // Accepting again keeps the copied values from counting as edits.
                _storage.AcceptChanges();
                r = l_Item;
            }
            // Built after the storage is set, because borItem's constructor reads the purchase row
            // from it.
            _current = new borItem(r, this);
        }

        /// <summary>
        /// Returns an empty string for a currency ID that is not found, including 0.
        /// </summary>
        internal string CurrencyCode(int id)
        {
            horCurrency c = BRule.Shared.Currency.Find(id);
            return c == null ? string.Empty : c.Code;
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the item, its purchase settings, suppliers and costs in one transaction, and
        /// gives the open orders in <see cref="SuppArray"/> the new cost of the item. An item
        /// already in the store (an ID, as the item card gives the item it saved) is written in
        /// the columns changed here only.
        /// </summary>
        public bool Save()
        {
            if (_current == null)
                throw new ValidationException(mdText.MSG_NO_RECORD);
            // Only a new item is required to have a code here.
            if (_current.ID == 0 && _current.ItemLookupCode.Trim().Length == 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, "Item"));
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                DataRow r = _current.Row;
                // The code must be unique among the other items; for a new item, ID 0 excludes no
                // row.
                if (Convert.ToInt32(Scalar(cn, trn, "SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @C AND ID <> @ID", P("@C", _current.ItemLookupCode), P("@ID", _current.ID))) > 0)
                    throw new ValidationException(string.Format(mdText.MSG_ITEM_CODE_EXISTS, _current.ItemLookupCode));
                // A saved item that is unchanged is not written; a new one always is, even if
                // untouched since InitRec.
                if (r.RowState != DataRowState.Unchanged || _current.ID == 0)
                {
                    r["LastUpdated"] = DateTime.Now;
                    string[] extra = { "DepartmentName", "CategoryName", "TaxCode" };
                    DataTable t = r.Table.Clone();
                    foreach (DataColumn c in r.Table.Columns)
                        if (extra.Contains(c.ColumnName) || (_current.ID != 0 && c.ColumnName != "ID" && Equals(r[c, DataRowVersion.Original], r[c])))
                            t.Columns.Remove(c.ColumnName);
                    DataRow w = t.NewRow();
                    foreach (DataColumn c in t.Columns) w[c.ColumnName] = r[c.ColumnName];
                    // SaveRow's result becomes the item's ID.
                    r["ID"] = boSimpleBase.SaveRow(trn, w, "Item", true);
                }
                // Read after the write, so a new item's assigned ID reaches its purchase row,
                // suppliers and costs.
                int id = _current.ID;
                DataRow p = _storage.Tables[TBL_PURCH].Rows[0];
                p["ID"] = id;
                // The purchase row is written on every save, changed or not, under the item's ID.
                boSimpleBase.SaveRow(trn, p, "POA_Item", false);
                SaveSuppliers(trn, id);
                SaveCosts(trn, id);
                foreach (clsSuppUp u in _suppArray)
                {
                    // Program order lines of the item on that order get the entry's cost, with
                    // ExtendedCost recomputed from each line's Quantity.
                    if (u.PoPOPID != 0)
                        Exec(trn, "UPDATE POD_OrderEntry SET UnitCost = @C, ExtendedCost = Quantity * @C WHERE OrderID = @O AND EntryID = @I AND EntryType = @T",
                            P("@C", u.PoItemCost), P("@O", u.PoPOPID), P("@I", id), P("@T", (int)OrderEntryType.Item));
                    // The host order's lines of the item get the same cost as their Price.
                    if (u.PoRMSID != 0)
                        Exec(trn, "UPDATE PurchaseOrderEntry SET Price = @C WHERE PurchaseOrderID = @R AND ItemID = @I",
                            P("@C", u.PoItemCost), P("@R", u.PoRMSID), P("@I", id));
                }
                // The revalued orders are saved again, so their totals follow their lines.
                foreach (int o in _suppArray.Where(u => u.PoPOPID != 0).Select(u => u.PoPOPID).Distinct())
                {
                    boOrder order = BRule.Activator.CreateOrder();
                    if (order.Load(cn, trn, o, boOrderEditMode.Normal)) order.SaveInternal(trn);
                }
                // If anything above throws, Commit is not reached and disposing the transaction
                // rolls every write back.
                trn.Commit();
            }
            // Accepted only after the commit, so after a failure the edits are still pending and a
            // second Save can try again.
            _storage.AcceptChanges();
            return true;
        }

        private void SaveSuppliers(SqlTransaction trn, int itemId)
        {
            foreach (DataRow s in _storage.Tables[TBL_SUPPL].Rows.Cast<DataRow>().ToList())
            {
                if (s.RowState == DataRowState.Deleted)
                {
                    // A deleted row's ID is read from its original version, since the current
                    // version of a deleted row cannot be read. Rows added and then deleted are
                    // already gone from the table, so they issue no DELETE.
                    Exec(trn, "DELETE FROM SupplierList WHERE ID = @ID", P("@ID", s["ID", DataRowVersion.Original]));
                    continue;
                }
                // Rows not edited since the load are not written.
                if (s.RowState == DataRowState.Unchanged) continue;
                SqlParameter[] prms = { P("@I", itemId), P("@S", s["SupplierID"]), P("@R", s["ReorderNumber"]), P("@M", s["MinimumOrder2"]),
                    P("@Q", s["MasterPackQuantity2"]), P("@T", s["TaxRate"]), P("@C", s["Cost2"]), P("@ID", s["ID"]) };
                // IDs of zero or less are the negative placeholders of rows added in memory, and
                // the INSERT's result replaces them.
                if (Convert.ToInt32(s["ID"]) <= 0)
                    s["ID"] = Insert(trn, "INSERT INTO SupplierList (ItemID, SupplierID, ReorderNumber, MinimumOrder, MasterPackQuantity, TaxRate, Cost) VALUES (@I, @S, @R, @M, @Q, @T, @C)",
                        prms.Take(7).ToArray());
                else
                    Exec(trn, "UPDATE SupplierList SET ItemID = @I, SupplierID = @S, ReorderNumber = @R, MinimumOrder = @M, MasterPackQuantity = @Q, TaxRate = @T, Cost = @C WHERE ID = @ID", prms);
            }
        }

        private void SaveCosts(SqlTransaction trn, int itemId)
        {
            foreach (DataRow c in _storage.Tables[TBL_COST].Rows.Cast<DataRow>().ToList())
            {
                if (c.RowState == DataRowState.Deleted)
                {
                    // As for suppliers, only the original version of a deleted row can be read.
                    Exec(trn, "DELETE FROM POA_ItemSupplCost WHERE ID = @ID", P("@ID", c["ID", DataRowVersion.Original]));
                    continue;
                }
                if (c.RowState == DataRowState.Unchanged) continue;
                // The INSERT takes the first eight parameters, leaving out @ID; the UPDATE takes
                // all nine.
                SqlParameter[] prms = { P("@I", itemId), P("@S", c["SupplierID"]), P("@U", c["UOMID"]), P("@CU", c["CurrencyID"]), P("@M", c["MinQuantity"]),
                    P("@C", c["UnitCost"]), P("@SD", c["StartingDate"]), P("@ED", c["EndingDate"]), P("@ID", c["ID"]) };
                // A cost added in memory has a negative ID until its INSERT returns the real one.
                if (Convert.ToInt32(c["ID"]) <= 0)
                    c["ID"] = Insert(trn, "INSERT INTO POA_ItemSupplCost (ItemID, SupplierID, UOMID, CurrencyID, MinQuantity, UnitCost, StartingDate, EndingDate) " +
                        "VALUES (@I, @S, @U, @CU, @M, @C, @SD, @ED)", prms.Take(8).ToArray());
                else
                    Exec(trn, "UPDATE POA_ItemSupplCost SET ItemID = @I, SupplierID = @S, UOMID = @U, CurrencyID = @CU, MinQuantity = @M, UnitCost = @C, " +
                        "StartingDate = @SD, EndingDate = @ED WHERE ID = @ID", prms);
            }
        }

        #endregion

        #region Records

        /// <summary>An item.</summary>
        public class borItem : borRecord
        {
            private readonly boItem _parent;
            private readonly borPurchaseItem _purchase;
            private readonly borSupplierList _suppliers;
            private readonly borCostList _costs;
            /// <summary>
            /// Null until CalcStatictic runs.
            /// </summary>
            private recItemStat _statistic;

            public borItem(DataRow row, boItem parent) : base(row)
            {
                _parent = parent;
                // Always row 0 of the purchase table, which Attach makes sure exists.
                _purchase = new borPurchaseItem(parent._storage.Tables[TBL_PURCH].Rows[0], this);
                _suppliers = new borSupplierList(this);
                _costs = new borCostList(this);
            }

            internal boItem Parent { get { return _parent; } }
            internal DataSet Storage { get { return _parent._storage; } }

            /// <summary>
            /// Hides the base ID with a settable one; Save sets it to the ID returned when the item
            /// is written.
            /// </summary>
            public new int ID { get { return GetInt("ID"); } set { Set("ID", value); } }
            /// <summary>
            /// The code is trimmed and passed through borSimple.Cut with 25, and null becomes an
            /// empty string.
            /// </summary>
            public string ItemLookupCode { get { return GetStr("ItemLookupCode"); } set { Set("ItemLookupCode", borSimple.Cut((value ?? "").Trim(), 25)); } }
            public string Description { get { return GetStr("Description"); } set { Set("Description", borSimple.Cut(value ?? "", 30)); } }
            public string ExtendedDescription { get { return GetStr("ExtendedDescription"); } }
            public string SubDescription1 { get { return GetStr("SubDescription1"); } }
            public string SubDescription2 { get { return GetStr("SubDescription2"); } }
            public string SubDescription3 { get { return GetStr("SubDescription3"); } }
            public ItemType ItemType { get { return (ItemType)GetInt("ItemType"); } }
            public string DepartmentName { get { return GetStr("DepartmentName"); } }
            public string CategoryName { get { return GetStr("CategoryName"); } }
            public string TaxCode { get { return GetStr("TaxCode"); } }
            public int SupplierID { get { return GetInt("SupplierID"); } }
            public string BinLocation { get { return GetStr("BinLocation"); } }
            public decimal Cost { get { return GetDec("Cost"); } set { Set("Cost", value); } }
            public decimal LastCost { get { return GetDec("LastCost"); } }
            public decimal ReplacementCost { get { return GetDec("ReplacementCost"); } }
            public decimal Price { get { return GetDec("Price"); } }
            public double Quantity { get { return GetDbl("Quantity"); } }
            public double QuantityCommitted { get { return GetDbl("QuantityCommitted"); } }
            public double ReorderPoint { get { return GetDbl("ReorderPoint"); } set { Set("ReorderPoint", value); } }
            public double RestockLevel { get { return GetDbl("RestockLevel"); } set { Set("RestockLevel", value); } }
            public double Weight { get { return GetDbl("Weight"); } }
            public double TareWeight { get { return GetDbl("TareWeight"); } }
            public double TareWeightPercent { get { return GetDbl("TareWeightPercent"); } }
            public bool DoNotOrder { get { return GetBool("DoNotOrder"); } set { Set("DoNotOrder", value); } }
            public string UnitOfMeasure { get { return GetStr("UnitOfMeasure"); } set { Set("UnitOfMeasure", borSimple.Cut(value ?? "", 4)); } }
            public DateTime DateCreated { get { return GetDate("DateCreated"); } }
            /// <summary>
            /// Null dates read as an empty string; others become a short date in the current
            /// culture.
            /// </summary>
            public string LastReceived { get { return IsNull("LastReceived") ? string.Empty : GetDate("LastReceived").ToShortDateString(); } }
            public string LastSold { get { return IsNull("LastSold") ? string.Empty : GetDate("LastSold").ToShortDateString(); } }

            /// <summary>Code of the parent item of a child (kit member); "" for none.</summary>
            public string ParentCode { get { return Storage.Tables[TBL_MEMBER].Rows.Count == 0 ? string.Empty : Convert.ToString(Storage.Tables[TBL_MEMBER].Rows[0]["ItemLookupCode"]); } }

            /// <summary>Quantity of the item in its parent.</summary>
            public double ParentQuantity { get { return Storage.Tables[TBL_MEMBER].Rows.Count == 0 ? 0d : Convert.ToDouble(Storage.Tables[TBL_MEMBER].Rows[0]["Quantity"]); } }

            /// <summary>The program's purchase settings.</summary>
            public borPurchaseItem Purchase { get { return _purchase; } }

            /// <summary>The suppliers of the item.</summary>
            public borSupplierList Suppliers { get { return _suppliers; } }

            /// <summary>The supplier costs of the item.</summary>
            public borCostList Costs { get { return _costs; } }

            /// <summary>Order statistics (after <see cref="CalcStatictic"/>).</summary>
            public recItemStat Statistic { get { return _statistic; } }

            /// <summary>
            /// Reads the quantities of the item on open purchase orders and transfers.
            /// </summary>
            public bool CalcStatictic()
            {
                using (SqlConnection cn = _parent.OpenConnection())
                {
                    // Open lines are those of orders with a status below Completed; the quantities
                    // still to receive are summed, and the latest order date taken, per document
                    // type.
                    DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT O.DocType, SUM(E.Quantity - E.QtyReceived) AS Qty, MAX(O.OrderDate) AS LastDate FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID " +
                        "WHERE E.EntryID = @ID AND E.EntryType = @T AND O.Status < @S GROUP BY O.DocType",
                        P("@ID", ID), P("@T", (int)OrderEntryType.Item), P("@S", (int)POAndTransferOrderStatus.Completed)).Tables[0];
                    recItemStat s = new recItemStat();
                    DateTime last = DateTime.MinValue;
                    foreach (DataRow r in t.Rows)
                    {
                        // A group whose sum is null counts as 0.
                        double q = r["Qty"] == DBNull.Value ? 0d : Convert.ToDouble(r["Qty"]);
                        // Each document type group goes to either the order or the transfer total,
                        // e.g. 5 on purchase types and 3 on transfers give QtyOrder 5 and
                        // QtyTransfer 3.
                        if (boOrder.IsPurchase((PurchaseOrderType)Convert.ToInt32(r["DocType"]))) s.QtyOrder += q; else s.QtyTransfer += q;
                        if (r["LastDate"] != DBNull.Value && Convert.ToDateTime(r["LastDate"]) > last) last = Convert.ToDateTime(r["LastDate"]);
                    }
                    // With no open lines the date stays at MinValue and is shown as an empty
                    // string.
                    s.LastOrdered = last == DateTime.MinValue ? string.Empty : last.ToShortDateString();
                    _statistic = s;
                }
                // It always returns true once the query has run.
                return true;
            }
        }

        /// <summary>The program's purchase settings of an item: units of measure and tax of orders.</summary>
        public class borPurchaseItem : borRecord
        {
            private readonly borItem _item;

            public borPurchaseItem(DataRow row, borItem item) : base(row) { _item = item; }

            private horBaseUOMList Uoms { get { return _item.Parent.BaseUOM; } }

            /// <summary>Base unit of measure of the item.</summary>
            public int UnitOfMeasureID { get { return GetInt("UnitOfMeasureID"); } }
            /// <summary>Unit the item is ordered in (0: base, 1 to 3: purchase units).</summary>
            public int PurchaseUOM { get { return GetInt("PurchaseUOM"); } }
            /// <summary>
            /// Base units in purchase unit 1; PurchUOMQty reads these columns by slot.
            /// </summary>
            public double PurchaseQtyUOM1 { get { return GetDbl("PurchQtyUOM1"); } }
            public double PurchaseQtyUOM2 { get { return GetDbl("PurchQtyUOM2"); } }
            public double PurchaseQtyUOM3 { get { return GetDbl("PurchQtyUOM3"); } }
            /// <summary>How a child item is reordered (through its parent or by itself).</summary>
            public int ChildReorder { get { return GetInt("ChildReorder"); } set { Set("ChildReorder", value); } }
            /// <summary>Tax of orders (-1: the item's own tax, 0: none).</summary>
            public int TaxGroupID { get { return GetInt("PurchTaxID"); } }

            /// <summary>Code of the tax of orders.</summary>
            public string TaxCode
            {
                get
                {
                    // -1 means the item's own tax, so its code is the one Read joined from
                    // ItemTax.
                    if (TaxGroupID == -1) return _item.TaxCode;
                    horItemTax t = _item.Parent.BRule.Shared.ItemTax.Find(TaxGroupID);
                    // A tax ID that is not found, including 0 for none, gives an empty code.
                    return t == null ? string.Empty : t.Code;
                }
            }

            /// <summary>Code of the base unit.</summary>
            public string UOMCode { get { return PurchUOMCode(0); } }
            /// <summary>Name of the base unit.</summary>
            public string UOMName { get { return PurchUOMName(0); } }

            /// <summary>Unit of a slot (0: base, 1 to 3: purchase units).</summary>
            public int PurchUOMID(int slot) { return slot == 0 ? UnitOfMeasureID : GetInt("PurchUOMID" + slot); }
            /// <summary>Quantity of base units in a purchase unit.</summary>
            public double PurchUOMQty(int slot) { return slot == 0 ? 1d : GetDbl("PurchQtyUOM" + slot); }
            /// <summary>
            /// Codes and titles come from the shared list indexed by the slot's unit ID.
            /// </summary>
            public string PurchUOMCode(int slot) { return Uoms[PurchUOMID(slot)].Code; }
            public string PurchUOMName(int slot) { return Uoms[PurchUOMID(slot)].Title; }

            /// <summary>True when a slot (0: base, 1 to 3: purchase units) holds a unit.</summary>
            public bool IsValidUOM(int slot) { return PurchUOMID(slot) != 0; }

            public void SetPurchUOM(int slot) { Set("PurchaseUOM", slot); }
            public void SetPurchUOMID(int slot, int uomId) { if (slot == 0) Set("UnitOfMeasureID", uomId); else Set("PurchUOMID" + slot, uomId); }
            /// <summary>
            /// Slot 0 is ignored, since the base unit always counts as 1.
            /// </summary>
            public void SetPurchUOMQty(int slot, double qty) { if (slot > 0) Set("PurchQtyUOM" + slot, qty); }

            /// <summary>Sets the unit of a slot by its code ("" clears it).</summary>
            public void SetPurchUOMCode(int slot, string code)
            {
                // Matching ignores case and surrounding spaces; no match, or an empty code, sets
                // the slot's unit to 0.
                horBaseUOM u = Uoms.FirstOrDefault(x => string.Equals(x.Code, (code ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
                SetPurchUOMID(slot, u == null ? 0 : u.ID);
                // A matched base unit also sets the item's UnitOfMeasure code, which that setter
                // limits to four characters.
                if (slot == 0 && u != null) _item.UnitOfMeasure = u.Code;
            }

            public void SetTaxID(int id) { Set("PurchTaxID", id); }

            public void SetTaxCode(string code)
            {
                horItemTax t = _item.Parent.BRule.Shared.ItemTax.Find(code);
                // An unknown code sets the order tax to 0, none.
                Set("PurchTaxID", t == null ? 0 : t.ID);
            }
        }

        /// <summary>The suppliers of an item.</summary>
        public class borSupplierList : IEnumerable<borSupplierItem>
        {
            private readonly borItem _item;
            /// <summary>
            /// Set by Load and Add and cleared by Delete; the enumerator does not change it.
            /// </summary>
            private borSupplierItem _current;

            internal borSupplierList(borItem item) { _item = item; }

            private DataTable Table { get { return _item.Storage.Tables[TBL_SUPPL]; } }
            /// <summary>
            /// Deleted rows stay in the table until Save but are hidden from every lookup here.
            /// </summary>
            private IEnumerable<DataRow> Rows { get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted); } }

            public borSupplierItem Current { get { return _current; } }
            public int Count { get { return Rows.Count(); } }

            public bool Load(int id)
            {
                // An ID not found clears Current and returns false.
                DataRow r = Rows.FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : new borSupplierItem(r, _item);
                return r != null;
            }

            /// <summary>The line ID of a supplier of the item (0 when it is not one).</summary>
            public int FindSupplier(int supplierId)
            {
                // New lines have negative IDs, so 0 is only ever the answer for a supplier not in
                // the list.
                DataRow r = Rows.FirstOrDefault(x => Convert.ToInt32(x["SupplierID"]) == supplierId);
                return r == null ? 0 : Convert.ToInt32(r["ID"]);
            }

            /// <summary>Adds a supplier to the item (the first becomes primary).</summary>
            public bool Add(int supplierId)
            {
                // A supplier already in the list is made current instead of being added twice.
                if (FindSupplier(supplierId) != 0)
                    return Load(FindSupplier(supplierId));
                DataRow s;
                using (SqlConnection cn = _item.Parent.OpenConnection())
                {
                    // The supplier's code, name and currency are read now, and an unknown supplier
                    // ID throws.
                    DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, SupplierName, CurrencyID FROM Supplier WHERE ID = @ID", P("@ID", supplierId)).Tables[0];
                    if (t.Rows.Count == 0)
                        throw new ValidationException(string.Format(mdText.MSG_NO_SUPPLIER, supplierId));
                    s = t.Rows[0];
                }
                DataRow r = Table.NewRow();
                r["ID"] = Math.Min(0, Rows.Select(x => Convert.ToInt32(x["ID"])).DefaultIfEmpty(0).Min()) - 1;
                r["ItemID"] = _item.ID; r["SupplierID"] = supplierId; r["SupplierCode"] = s["Code"]; r["SupplierName"] = s["SupplierName"];
                r["CurrencyID"] = s["CurrencyID"]; r["CurrencyCode"] = _item.Parent.CurrencyCode(Convert.ToInt32(s["CurrencyID"]));
                // New lines start with no cost, no minimum and a master pack of 1.
                r["ReorderNumber"] = ""; r["MinimumOrder2"] = 0d; r["MasterPackQuantity2"] = 1; r["TaxRate"] = 0d; r["Cost2"] = 0m; r["CostLC2"] = 0m;
                r["IsPrimary"] = false;
                Table.Rows.Add(r);
                _current = new borSupplierItem(r, _item);
                // The line becomes primary whenever the item has no primary supplier, not only for
                // the first one added.
                if (_item.SupplierID == 0) _current.SetPrimary();
                return true;
            }

            public IEnumerator<borSupplierItem> GetEnumerator()
            {
                // The wrappers are built into a list first, so the table can change while they are
                // enumerated.
                return Rows.Select(r => new borSupplierItem(r, _item)).ToList().GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

            /// <summary>Removes the current supplier and its costs.</summary>
            public bool Delete()
            {
                if (_current == null) return false;
                int sid = _current.SupplierID;
                // The supplier's costs go with it, so no cost is left naming a supplier the item
                // no longer has.
                foreach (DataRow c in _item.Storage.Tables[TBL_COST].Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted && Convert.ToInt32(x["SupplierID"]) == sid).ToList())
                    c.Delete();
                // Removing the primary supplier leaves the item with none; no other line is made
                // primary.
                if (_item.SupplierID == sid) _item.Row["SupplierID"] = 0;
                // An added line vanishes at once; a saved one stays as Deleted until Save deletes
                // it.
                _current.Row.Delete();
                _current = null;
                return true;
            }
        }

        /// <summary>A supplier of an item.</summary>
        public class borSupplierItem : borRecord
        {
            private readonly borItem _item;

            public borSupplierItem(DataRow row, borItem item) : base(row) { _item = item; }

            public int ItemID { get { return GetInt("ItemID"); } }
            public int SupplierID { get { return GetInt("SupplierID"); } }
            public string SupplierCode { get { return GetStr("SupplierCode"); } }
            public int CurrencyID { get { return GetInt("CurrencyID"); } }
            public string ReorderNumber { get { return GetStr("ReorderNumber"); } set { Set("ReorderNumber", borSimple.Cut(value ?? "", 25)); } }
            public decimal Cost { get { return GetDec("Cost2"); } }
            public bool Primary { get { return GetBool("IsPrimary"); } }

            /// <summary>
            /// Both cost columns always hold the same value, whichever setter is used.
            /// </summary>
            public void SetCost(decimal cost) { Set("Cost2", cost); Set("CostLC2", cost); }
            public void SetCostLC(decimal cost) { Set("CostLC2", cost); Set("Cost2", cost); }
            public void SetMinimumOrder(double q) { Set("MinimumOrder2", q); }
            public void SetMasterPackQuantity(int q) { Set("MasterPackQuantity2", q); }

            /// <summary>Makes the supplier the item's primary supplier.</summary>
            public void SetPrimary()
            {
                // Exactly one non-deleted line ends up primary.
                foreach (DataRow r in Row.Table.Rows)
                    if (r.RowState != DataRowState.Deleted) r["IsPrimary"] = r == Row;
                // Changing the item's SupplierID makes the item row changed, so Save writes it.
                _item.Row["SupplierID"] = SupplierID;
            }
        }

        /// <summary>The supplier costs of an item.</summary>
        public class borCostList
        {
            private readonly borItem _item;
            private borItemSupplCost _current;

            internal borCostList(borItem item) { _item = item; }

            private DataTable Table { get { return _item.Storage.Tables[TBL_COST]; } }
            private IEnumerable<DataRow> Rows { get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted); } }

            public borItemSupplCost Current { get { return _current; } }
            public int Count { get { return Rows.Count(); } }

            public bool Load(int id)
            {
                DataRow r = Rows.FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : new borItemSupplCost(r, _item);
                return r != null;
            }

            /// <summary>Starts a new cost of the item's primary supplier.</summary>
            public bool Init()
            {
                DataRow r = Table.NewRow();
                // Uses the same negative numbering as new supplier lines, e.g. -1 when no new cost
                // exists yet.
                r["ID"] = Math.Min(0, Rows.Select(x => Convert.ToInt32(x["ID"])).DefaultIfEmpty(0).Min()) - 1;
                r["ItemID"] = _item.ID; r["SupplierID"] = _item.SupplierID; r["SupplierCode"] = "";
                r["UOMID"] = 0; r["UOMCode"] = ""; r["CurrencyID"] = 0; r["CurrencyCode"] = "";
                r["MinQuantity"] = 0d; r["UnitCost"] = 0m; r["UnitCostLC"] = 0m;
                Table.Rows.Add(r);
                _current = new borItemSupplCost(r, _item);
                // With no primary supplier the cost starts with supplier 0, which Save below
                // rejects.
                _current.SetSupplier(_item.SupplierID);
                return true;
            }

            /// <summary>Checks the current cost (it is written with the item).</summary>
            public bool Save()
            {
                if (_current == null) return false;
                // It only checks the values; boItem.Save writes the row.
                if (_current.SupplierID == 0)
                    throw new ValidationException(MELDADEX.POP.BO.boText.MSG_SUPPLIER_REQUIRED);
                // The dates are compared only when both are set, so an open-ended period passes.
                if (!_current.IsStartingDateNull() && !_current.IsEndingDateNull() && _current.EndingDate < _current.StartingDate)
                    throw new ValidationException("The ending date is before the starting date.");
                return true;
            }

            public bool Delete()
            {
                if (_current == null) return false;
                // An added cost vanishes at once; a saved one is deleted by the next item Save.
                _current.Row.Delete();
                _current = null;
                return true;
            }
        }

        /// <summary>A cost of an item at a supplier, for a unit, a minimum quantity and a period.</summary>
        public class borItemSupplCost : borRecord
        {
            private readonly borItem _item;

            public borItemSupplCost(DataRow row, borItem item) : base(row) { _item = item; }

            public int SupplierID { get { return GetInt("SupplierID"); } }
            public double MinQuantity { get { return GetDbl("MinQuantity"); } set { Set("MinQuantity", value); } }
            public decimal UnitCost { get { return GetDec("UnitCost"); } }
            public DateTime StartingDate { get { return GetDate("StartingDate"); } }
            public DateTime EndingDate { get { return GetDate("EndingDate"); } }
            public bool IsStartingDateNull() { return IsNull("StartingDate"); }
            public bool IsEndingDateNull() { return IsNull("EndingDate"); }
            public void SetStartingDate(DateTime d) { Set("StartingDate", d); }
            public void SetStartingDateNull() { Set("StartingDate", DBNull.Value); }
            public void SetEndingDate(DateTime d) { Set("EndingDate", d); }
            public void SetEndingDateNull() { Set("EndingDate", DBNull.Value); }
            public void SetUnitCost(decimal c) { Set("UnitCost", c); Set("UnitCostLC", c); }
            public void SetUnitCostLC(decimal c) { Set("UnitCostLC", c); Set("UnitCost", c); }
            /// <summary>
            /// The code comes from CurrencyCode, empty for an unknown currency.
            /// </summary>
            public void SetCurrency(int id) { Set("CurrencyID", id); Set("CurrencyCode", _item.Parent.CurrencyCode(id)); }

            public void SetUnitofMeasure(int uomId)
            {
                Set("UOMID", uomId);
                // The code comes from the shared unit list indexed by the unit ID.
                Set("UOMCode", _item.Parent.BaseUOM[uomId].Code);
            }

            public void SetSupplier(int supplierId)
            {
                Set("SupplierID", supplierId);
                // Only the item's own, non-deleted supplier lines are searched.
                DataRow s = _item.Storage.Tables[TBL_SUPPL].Rows.Cast<DataRow>()
                    .FirstOrDefault(x => x.RowState != DataRowState.Deleted && Convert.ToInt32(x["SupplierID"]) == supplierId);
                Set("SupplierCode", s == null ? "" : s["SupplierCode"]);
                // A supplier that is not one of the item's gets an empty code and leaves the
                // currency as it was.
                if (s != null) SetCurrency(Convert.ToInt32(s["CurrencyID"]));
            }
        }

        #endregion
    }

    public partial class boActivator
    {
        /// <summary>
        /// Each call builds a separate item object, which starts with a blank item from InitRec.
        /// </summary>
        public boItem CreateItem() { return new boItem(_brule); }
    }
}
