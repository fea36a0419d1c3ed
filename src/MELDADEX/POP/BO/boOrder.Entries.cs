using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.DB;

namespace MELDADEX.POP.BO
{
    public partial class boOrder
    {
        #region borOrderEntryList

        /// <summary>
        /// The item lines or the charges of an order, with a current line.
        /// </summary>
        public class borOrderEntryList<T> : IEnumerable<T> where T : borOrderEntry
        {
            private readonly borOrder _order;
            private readonly string _table;
            private readonly Func<DataRow, T> _create;
            private T _current;

            internal borOrderEntryList(borOrder order, string table, Func<DataRow, T> create)
            {
                _order = order;
                _table = table;
                _create = create;
            }

            private DataTable Table { get { return _order.Row.Table.DataSet.Tables[_table]; } }

            private IEnumerable<DataRow> Rows
            {
                get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached); }
            }

            /// <summary>The current line (null when none).</summary>
            public T Current { get { return _current; } }

            /// <summary>Number of lines.</summary>
            public int Count { get { return Rows.Count(); } }

            /// <summary>Makes the line with the ID current.</summary>
            public bool Load(int id)
            {
                DataRow r = Rows.FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : _create(r);
                return _current != null;
            }

            /// <summary>Makes the line of a grid row current.</summary>
            public bool Load(DataRowView row)
            {
                return row != null && Load(Convert.ToInt32(row["ID"]));
            }

            /// <summary>Adds a new line (with the line number, 0 for the next one) and makes it current.</summary>
            public bool Init(int lineNumber)
            {
                DataRow r = Table.NewRow();
                r["OrderID"] = _order.ID;
                r["LineNumber"] = lineNumber > 0 ? lineNumber : Rows.Select(x => Convert.ToInt32(x["LineNumber"])).DefaultIfEmpty(0).Max() + 1;
                r["EntryType"] = (int)(_table == boOrder.TBL_CHARGE ? OrderEntryType.Charge : OrderEntryType.Item);
                Table.Rows.Add(r);
                _current = _create(r);
                return true;
            }

            /// <summary>Adds a new line that takes over fields of the current one.</summary>
            public bool Init(Quantifiers.RecordInitOption option)
            {
                T prev = _current;
                Init(0);
                if (prev != null && option == Quantifiers.RecordInitOption.Description)
                    _current.Description = prev.Description;
                return true;
            }

            /// <summary>Accepts the current line (recalculates the order's totals).</summary>
            public bool Save(bool validate)
            {
                if (_current == null) return false;
                if (validate && _current.Quantity < 0)
                    throw new ValidationException(boText.MSG_NEGATIVE_QUANTITY);
                _order.CalcTotal();
                return true;
            }

            /// <summary>Removes the current line.</summary>
            public bool Delete(bool confirm)
            {
                if (_current == null) return false;
                if (_current.QtyReceived != 0)
                    throw new ValidationException(boText.MSG_LINE_RECEIVED);
                _order.NoteDeleted(_current.ID);
                _current.Row.Delete();
                _current = null;
                _order.CalcTotal();
                return true;
            }

            /// <summary>Removes the current line.</summary>
            public bool Delete() { return Delete(false); }

            /// <summary>
            /// Removes the current line; with <paramref name="confirm"/> the user is asked first
            /// (a "No" cancels).
            /// </summary>
            public bool Delete(bool confirm, bool recalc)
            {
                if (_current == null) return false;
                if (confirm && _order.BO.Ask("W001", MELDADEX.APP.Resources.AppResource.ATN_Delete) != System.Windows.Forms.DialogResult.Yes)
                    throw new CancellException();
                return Delete(false);
            }

            /// <summary>
            /// Adds a scanned item: in order mode (0) its quantity is added to the item's line (a
            /// new line when there is none, at <paramref name="lineNo"/> when given); in delivery
            /// mode (1) the quantity is added to the quantity to receive of the item's line, and
            /// an item not on the order is refused unless <paramref name="warning"/> is 2 (then
            /// it is added as a new line). Returns the line's ID.
            /// </summary>
            public int BatchAdd(int mode, recItemPO item, double quantity, int lineNo, int warning)
            {
                if (item == null || item.ID == 0) return 0;
                borOrderItemEntry line = Rows.Select(r => _create(r)).OfType<borOrderItemEntry>()
                    .FirstOrDefault(e => e.EntryID == item.ID && e.IsItemEntry);
                if (line == null)
                {
                    if (mode == 1 && warning != 2)
                        throw new ValidationException(boText.MSG_ITEM_NOT_ON_ORDER);
                    Init(lineNo);
                    line = _current as borOrderItemEntry;
                    line.SetItemID(item.ID, null, true, false, false);
                    if (mode == 1)
                    {
                        line.SetQuantity(quantity);
                        line.SetQtyToReceive(quantity);
                    }
                    else
                        line.SetQuantity(quantity);
                }
                else if (mode == 1)
                    line.SetQtyToReceive(line.QtyToReceive + quantity);
                else
                    line.SetQuantity(line.Quantity + quantity);
                _current = line as T;
                _order.CalcTotal();
                return line.ID;
            }

            /// <summary>
            /// Adds a copy of the line with the ID (nothing received) and makes it current.
            /// </summary>
            public bool Copy(int id, bool withQuantity)
            {
                DataRow src = Rows.FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                if (src == null) return false;
                Init(0);
                DataRow n = _current.Row;
                foreach (DataColumn c in Table.Columns)
                    if (c.ColumnName != "ID" && c.ColumnName != "LineNumber" && c.ColumnName != "OrderID") n[c] = src[c];
                n["QtyReceived"] = 0d;
                n["QtyInvoiced"] = 0d;
                if (!withQuantity) n["Quantity"] = 0d;
                if (Table.Columns.Contains("QtyToReceive")) { n["QtyToReceive"] = 0d; n["RmsID"] = 0; n["InventoryOfflineID"] = 0; }
                _order.CalcTotal();
                return true;
            }

            /// <summary>
            /// Loads the ordering guidance, sales and order history and KPI figures of a line's
            /// item into the line.
            /// </summary>
            public void LoadGMROI(int entryId, MELDADEX.RMSPOP.DB.GMROIViewOption option)
            {
                borOrderItemEntry e = Rows.Where(x => Convert.ToInt32(x["ID"]) == entryId).Select(r => _create(r)).OfType<borOrderItemEntry>().FirstOrDefault();
                if (e == null || e.EntryID == 0) return;
                MELDADEX.RMSPOP.DB.GMROI.LoadGMROI(_order.BO.BRule.Session, e.EntryID);
                e.OrderingGuidance = Figures(MELDADEX.RMSPOP.DB.GMROI.OrderingGuidance);
                e.SalesHistory = Figures(MELDADEX.RMSPOP.DB.GMROI.SalesHistory);
                e.OrderHistory = Figures(new DataTable("OrderHistory"));
                foreach (DataRow o in MELDADEX.RMSPOP.DB.GMROI.OrderHistory.Rows)
                {
                    string name = o["PO Number"] + " " + o["Last Ordered"];
                    e.OrderHistory.Rows.Add(name, name, o["On Order"] + " / " + o["Qty. Received"]);
                }
                e.KPIData = MELDADEX.RMSPOP.DB.GMROI.KPIData.Copy();
                _current = e as T;
            }

            /// <summary>
            /// The figures as the card's details grid shows them: name, caption and value, the name
            /// the caption except for the figures the card reads by name (On Order, Committed).
            /// </summary>
            private static DataTable Figures(DataTable source)
            {
                DataTable t = new DataTable(source.TableName);
                t.Columns.Add("FieldName", typeof(string));
                t.Columns.Add("FieldCaption", typeof(string));
                t.Columns.Add("Value", typeof(object));
                foreach (DataRow r in source.Rows)
                {
                    string name = Convert.ToString(r["FieldName"]);
                    t.Rows.Add(name == "On Order" || name == "Committed" ? name : Convert.ToString(r["FieldCaption"]), r["FieldCaption"], r["Value"]);
                }
                return t;
            }

            /// <summary>The matrix (item class) an item belongs to (0 when none).</summary>
            public int GetMatrixClassID(int itemId)
            {
                using (SqlConnection cn = _order.BO.Connect())
                {
                    object v = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(cn, CommandType.Text,
                        "SELECT ItemClassID FROM ItemClassComponent WHERE ItemID = @ID", boOrder.Prm("@ID", itemId));
                    return v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);
                }
            }

            /// <summary>
            /// Adds item lines (quick scan, import): item ID and quantity; an item already on the
            /// order gets the quantity added.
            /// </summary>
            public int BatchAdd(IEnumerable<KeyValuePair<int, double>> items)
            {
                int n = 0;
                foreach (KeyValuePair<int, double> kv in items)
                {
                    borOrderItemEntry found = Rows.Select(r => _create(r)).OfType<borOrderItemEntry>()
                        .FirstOrDefault(e => e.EntryID == kv.Key && e.IsItemEntry);
                    if (found != null)
                    {
                        found.SetQuantity(found.Quantity + kv.Value);
                        _current = found as T;
                    }
                    else
                    {
                        Init(0);
                        borOrderItemEntry e = _current as borOrderItemEntry;
                        e.SetItemID(kv.Key, null, true, false, false);
                        e.SetQuantity(kv.Value);
                    }
                    n++;
                }
                _order.CalcTotal();
                return n;
            }

            /// <inheritdoc/>
            public IEnumerator<T> GetEnumerator()
            {
                return Rows.ToList().Select(r => _create(r)).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        #endregion

        #region borOrderEntry

        /// <summary>
        /// A line of an order (item or charge).
        /// </summary>
        public class borOrderEntry : borRecord
        {
            private readonly borOrder _parent;

            /// <summary>Wraps a line row of an order.</summary>
            public borOrderEntry(DataRow row, borOrder parent) : base(row)
            {
                _parent = parent;
            }

            /// <summary>The order of the line.</summary>
            public borOrder Parent { get { return _parent; } }

            public int LineNumber { get { return GetInt("LineNumber"); } set { Set("LineNumber", value); } }
            public string OrderNumber { get { return GetStr("OrderNumber"); } set { Set("OrderNumber", value ?? ""); } }
            public string Description { get { return GetStr("Description"); } set { Set("Description", value ?? ""); } }
            public string Comment { get { return GetStr("Comment"); } set { Set("Comment", value ?? ""); } }
            public OrderEntryType EntryType { get { return (OrderEntryType)GetInt("EntryType"); } set { Set("EntryType", (int)value); } }
            public int EntryID { get { return GetInt("EntryID"); } }
            public string EntryCode { get { return GetStr("EntryCode"); } }
            public double Quantity { get { return GetDbl("Quantity"); } }
            public double QtyReceived { get { return GetDbl("QtyReceived"); } }
            public double QtyInvoiced { get { return GetDbl("QtyInvoiced"); } }
            public decimal UnitCost { get { return GetDec("UnitCost"); } }
            public decimal ExtendedCost { get { return GetDec("ExtendedCost"); } }
            public string ItemTaxCode { get { return GetStr("ItemTaxCode"); } }
            /// <summary>Tax rate as a fraction (0.05 for 5 %).</summary>
            public double ItemTaxRate { get { return TaxRate / 100d; } }
            public double TaxRate { get { return GetDbl("TaxRate"); } }
            public virtual double LineDiscRate { get { return 0d; } }
            public bool IsValueEntry { get { return boOrder.IsChargeType(GetInt("EntryType")); } }

            public void SetEntryType(OrderEntryType t) { EntryType = t; }
            public void SetQuantity(double q) { Set("Quantity", q); Recalc(); }
            public void SetUnitCost(decimal c) { Set("UnitCost", c); Recalc(); }

            /// <summary>Sets the line's tax by the code of an item tax.</summary>
            public void SetItemTaxCode(string code)
            {
                horItemTax t = _parent._bo.BRule.Shared.ItemTax.Find(code);
                Set("ItemTaxID", t == null ? 0 : t.ID);
                Set("ItemTaxCode", t == null ? "" : t.Code);
                Set("TaxRate", t == null ? 0d : t.Rate);
                Recalc();
            }

            /// <summary>Sets the line's code: a charge line takes the charge of that code, another line the text only.</summary>
            public void SetEntryCode(string code)
            {
                if (EntryType != OrderEntryType.Charge) { Set("EntryCode", code ?? ""); return; }
                int id = _parent._bo.LookupId("SELECT ID FROM POA_Charge WHERE Code = @Code", code);
                if (id == 0 || !SetChargeID(id)) throw new ValidationException(string.Format("The code {0} does not exist.", code));
            }

            /// <summary>Sets a charge by ID (code, description, tax from POA_Charge).</summary>
            public bool SetChargeID(int id)
            {
                using (SqlConnection cn = _parent._bo.Connect())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT C.ID, C.Code, C.Description, C.ItemTaxID, X.Code AS TaxCode FROM POA_Charge C LEFT JOIN ItemTax X ON X.ID = C.ItemTaxID WHERE C.ID = @ID",
                        boOrder.Prm("@ID", id));
                    if (ds.Tables[0].Rows.Count == 0) return false;
                    DataRow r = ds.Tables[0].Rows[0];
                    Set("EntryID", id);
                    Set("EntryCode", Convert.ToString(r["Code"]));
                    Set("Description", Convert.ToString(r["Description"]));
                    SetItemTaxCode(Convert.ToString(r["TaxCode"]));
                    if (Quantity == 0) Set("Quantity", 1d);
                    Recalc();
                    return true;
                }
            }

            /// <summary>Sets the line's entry to an item (non-inventory charges use items as well).</summary>
            public virtual bool SetItemID(int id)
            {
                return _parent._bo.FillFromItem(this, id);
            }

            /// <summary>Recalculates the line and the order totals.</summary>
            protected void Recalc()
            {
                Row["ExtendedCost"] = CalcExtended(Row);
                if (this is borOrderItemEntry) Set("ExtendedCostToPost", Extended(GetDbl("QtyToReceive"), UnitCost, LineDiscRate));
                _parent.CalcTotal();
            }

            /// <summary>Extended cost of a line row: quantity × unit cost less the line discount.</summary>
            public static decimal CalcExtended(DataRow r)
            {
                double disc = r.Table.Columns.Contains("LineDiscRate") && r["LineDiscRate"] != DBNull.Value ? Convert.ToDouble(r["LineDiscRate"]) : 0d;
                double q = r["Quantity"] == DBNull.Value ? 0d : Convert.ToDouble(r["Quantity"]);
                decimal c = r["UnitCost"] == DBNull.Value ? 0m : Convert.ToDecimal(r["UnitCost"]);
                return Extended(q, c, disc);
            }

            /// <summary>Quantity × unit cost less a discount in percent, rounded to cents.</summary>
            public static decimal Extended(double qty, decimal unitCost, double discRate)
            {
                return Math.Round((decimal)qty * unitCost * (1m - (decimal)discRate / 100m), 2);
            }
        }

        /// <summary>
        /// A charge line of an order.
        /// </summary>
        public class borOrderChargeEntry : borOrderEntry
        {
            /// <summary>Wraps a charge row.</summary>
            public borOrderChargeEntry(DataRow row, borOrder parent) : base(row, parent) { }
        }

        /// <summary>
        /// An item (or matrix, or text) line of an order.
        /// </summary>
        public class borOrderItemEntry : borOrderEntry, biSerialNumberEdit
        {

            /// <summary>Wraps an item line row.</summary>
            public borOrderItemEntry(DataRow row, borOrder parent) : base(row, parent) { }

            public bool BIDPrice { get { return GetBool("BIDPrice"); } }
            public ItemClassType ClassType { get { return ItemClassType.ClassMatrix; } }
            public ItemType ItemType { get { return (ItemType)GetInt("ItemType"); } }
            public bool IsItemEntry { get { return GetInt("EntryType") == (int)OrderEntryType.Item; } }
            public bool IsMatrixEntry { get { return GetInt("EntryType") == (int)OrderEntryType.Matrix; } }
            public bool IsWholeNumber { get { return GetBool("WholeNumber"); } }
            public override double LineDiscRate { get { return GetDbl("LineDiscRate"); } }
            public double QtyToReceive { get { return GetDbl("QtyToReceive"); } set { SetQtyToReceive(value); } }
            public string UOMCode { get { return GetStr("UOMCode"); } }
            public int InventoryOfflineID { get { return GetInt("InventoryOfflineID"); } set { Set("InventoryOfflineID", value); } }
            public double ItemQtyCommitted { set { Set("ItemQtyCommitted", value); } }
            public double ItemRestockLevel { get { return GetDbl("ItemRestockLevel"); } set { Set("ItemRestockLevel", value); } }
            public double ItemReorderPoint { get { return GetDbl("ItemReorderPoint"); } set { Set("ItemReorderPoint", value); } }
            /// <summary>New selling price to give the item when the line is received (0 keeps it).</summary>
            public double? NewPrice
            {
                get { return GetDbl("NewPrice") == 0 ? (double?)null : GetDbl("NewPrice"); }
                set { Set("NewPrice", value ?? 0d); }
            }
            public void SetNewPrice(double price) { Set("NewPrice", price); }
            /// <summary>The serial number cell button of the line was clicked (1) or not (0).</summary>
            public int IsSNCellButtonClicked { get; private set; }
            public void SetIsSNCellButtonClicked(int v) { IsSNCellButtonClicked = v; }
            /// <summary>The line's item (null for text lines).</summary>
            public borLineItem Item
            {
                get { return EntryID == 0 || !IsItemEntry ? null : new borLineItem(EntryID, ItemType, GetInt("UOMID")); }
            }

            /// <summary>
            /// Sets the quantity received now on a lot-tracked line (the line's quantity to post).
            /// </summary>
            public void SetLTQtyReceivingNow(double q)
            {
                SetQtyToReceive(q);
                borReceivedEntry r = Parent.ReceivedEntries.FirstOrDefault(x => x.OrderEntryID == ID);
                if (r == null) Parent.ReceivedEntries.Add(r = new borReceivedEntry { OrderEntryID = ID });
                if (q >= 0) { r.QtyReceived = q; r.QtyRTD = 0; } else { r.QtyReceived = 0; r.QtyRTD = -q; }
            }

            /// <summary>
            /// Sets an imported line: item, quantity and cost. Returns 1 when the line was set,
            /// 0 when the item does not exist, 2 when it may not be ordered (do not order or
            /// inactive) and <paramref name="allowDoNotOrder"/> is false.
            /// </summary>
            public int SetItemIDForImport(int itemId, double quantity, bool setCatchId, object itemOrdered, double unitCost, bool allowDoNotOrder)
            {
                using (SqlConnection cn = Parent.BO.Connect())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT DoNotOrder, Inactive FROM Item WHERE ID = @ID", boOrder.Prm("@ID", itemId));
                    if (ds.Tables[0].Rows.Count == 0) return 0;
                    DataRow r = ds.Tables[0].Rows[0];
                    bool blocked = Convert.ToBoolean(r["DoNotOrder"]) || Convert.ToBoolean(r["Inactive"]);
                    if (blocked && !allowDoNotOrder) return 2;
                }
                if (!SetItemID(itemId, null, true, false, false)) return 0;
                Set("Quantity", quantity);
                if (unitCost != 0) Set("UnitCost", (decimal)unitCost);
                Recalc();
                return 1;
            }
            public double OnOrder { get; set; }
            public DataTable KPIData { get; internal set; }
            public DataTable OrderHistory { get; internal set; }
            public DataTable OrderingGuidance { get; internal set; }
            public DataTable SalesHistory { get; internal set; }
            internal double GetItemRestockLevel() { return GetDbl("ItemRestockLevel"); }
            internal double GetItemReorderPoint() { return GetDbl("ItemReorderPoint"); }

            /// <summary>The line as the source of its serial numbers.</summary>
            public biSerialNumberEdit Serials { get { return this; } }
            int biSerialNumberEdit.OrderEntryID { get { return ID; } }
            int biSerialNumberEdit.SerialOrderID { get { return Parent.ID; } }
            int biSerialNumberEdit.SerialReceiptID { get { return 0; } }
            int biSerialNumberEdit.SerialItemID { get { return EntryID; } }
            double biSerialNumberEdit.SerialQtyNeeded
            {
                get { return Parent.BO.EditMode == boOrderEditMode.boOrderDelivery_Edit ? QtyToReceive : Quantity; }
            }
            bool biSerialNumberEdit.SerialPositive { get { return !boOrder.IsOutgoing(Parent.DocType); } }

            public void SetBIDPrice(bool v) { Set("BIDPrice", v); }
            public void SetLineDiscRate(double v) { Set("LineDiscRate", v); Recalc(); }
            /// <summary>Sets the quantity to post; with <paramref name="recalc"/> the order's totals follow.</summary>
            public void SetQtyToReceive(double q, bool recalc)
            {
                SetQtyToReceive(q);
                if (recalc) Parent.CalcTotal();
            }

            /// <summary>Sets the quantity to post.</summary>
            public void SetQtyToReceive(double q)
            {
                Set("QtyToReceive", q);
                Set("ExtendedCostToPost", Extended(q, UnitCost, LineDiscRate));
            }

            /// <summary>Sets the unit of measure by code.</summary>
            public void SetUOMCode(string code)
            {
                int id = Parent.BO.LookupId("SELECT ID FROM POA_UOM WHERE Code = @Code", code);
                Set("UOMID", id);
                Set("UOMCode", id == 0 ? "" : code);
            }

            /// <summary>Sets the line to an item code (item lookup code or alias).</summary>
            public void SetEntryCode(string code, bool isOffInventory)
            {
                int id = Parent.BO.LookupId(
                    "SELECT I.ID FROM Item I WHERE I.ItemLookupCode = @Code UNION SELECT A.ItemID FROM Alias A WHERE A.Alias = @Code", code);
                if (id == 0)
                    throw new ValidationException(boText.MSG_NO_ITEM);
                SetItemID(id, null, isOffInventory, false, false);
            }

            /// <summary>
            /// Sets the line's item: code, description, type, tax and the supplier's cost (the
            /// cards refuse gift card items themselves where <paramref name="noGift"/>).
            /// </summary>
            public bool SetItemID(int id, object tag, bool noGift, bool keepDescription, bool keepQuantity)
            {
                if (!Parent.BO.FillFromItem(this, id))
                    return false;
                Recalc();
                return true;
            }

            /// <summary>Sets the line to a matrix (item class).</summary>
            public bool SetMatrixID(int id)
            {
                using (SqlConnection cn = Parent.BO.Connect())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT ID, ItemLookupCode, Description FROM ItemClass WHERE ID = @ID", boOrder.Prm("@ID", id));
                    if (ds.Tables[0].Rows.Count == 0) return false;
                    DataRow r = ds.Tables[0].Rows[0];
                    Set("EntryType", (int)OrderEntryType.Matrix);
                    Set("MatrixID", id);
                    Set("EntryID", 0);
                    Set("EntryCode", Convert.ToString(r["ItemLookupCode"]));
                    Set("Description", Convert.ToString(r["Description"]));
                    return true;
                }
            }

            /// <summary>
            /// The supplier's discount in percent that applies to the line today (null when none):
            /// one on the item before one on its department before one on its category, the
            /// highest of a kind, from its minimum quantity, in the line's unit or in any.
            /// </summary>
            internal double? LoadSupplierDiscount()
            {
                using (SqlConnection cn = Parent.BO.Connect())
                {
                    object v = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(cn, CommandType.Text,
                        "SELECT TOP 1 D.Discount FROM POA_SupplierDiscount D INNER JOIN Item I ON I.ID = @ID WHERE D.SupplierID = @S " +
                        "AND ((D.EntryType = 1 AND D.EntryID = I.ID) OR (D.EntryType = 2 AND D.EntryID = I.DepartmentID) OR (D.EntryType = 5 AND D.EntryID = I.CategoryID)) " +
                        "AND (D.StartDate IS NULL OR D.StartDate <= @Now) AND (D.EndDate IS NULL OR D.EndDate >= @Today) " +
                        "AND D.MinQuantity <= @Q AND (D.UOMID = 0 OR D.UOMID = @U) ORDER BY D.EntryType, D.Discount DESC",
                        boOrder.Prm("@ID", EntryID), boOrder.Prm("@S", Parent.SupplierID), boOrder.Prm("@Now", DateTime.Now),
                        boOrder.Prm("@Today", DateTime.Today), boOrder.Prm("@Q", Quantity), boOrder.Prm("@U", GetInt("UOMID")));
                    return v == null || v == DBNull.Value ? (double?)null : Convert.ToDouble(v);
                }
            }

            internal decimal LoadItemCost()
            {
                using (SqlConnection cn = Parent.BO.Connect())
                {
                    object v = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(cn, CommandType.Text,
                        "SELECT ISNULL(SL.Cost, I.Cost) FROM Item I LEFT JOIN SupplierList SL ON SL.ItemID = I.ID AND SL.SupplierID = @S WHERE I.ID = @ID",
                        boOrder.Prm("@S", Parent.SupplierID), boOrder.Prm("@ID", EntryID));
                    return Parent.ShownCost(v == null || v == DBNull.Value ? 0m : Convert.ToDecimal(v));
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills a line from the host's item (code, description, type, quantities, tax, the
        /// supplier's cost and reorder number).
        /// </summary>
        internal bool FillFromItem(borOrderEntry e, int itemId)
        {
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT I.ID, I.ItemLookupCode, I.Description, I.ItemType, I.Quantity, I.QuantityCommitted, I.ReorderPoint, " +
                    "I.RestockLevel, I.SerialNumberCount, I.Inactive, I.Cost, I.TaxID, I.Price, D.Name AS DepartmentName, G.Name AS CategoryName, " +
                    "SL.Cost AS SupplierCost, SL.ReorderNumber FROM Item I LEFT JOIN SupplierList SL ON SL.ItemID = I.ID AND SL.SupplierID = @S " +
                    "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category G ON G.ID = I.CategoryID WHERE I.ID = @ID",
                    P("@S", _current == null ? 0 : _current.SupplierID), P("@ID", itemId));
                if (ds.Tables[0].Rows.Count == 0)
                    return false;
                DataRow i = ds.Tables[0].Rows[0];
                DataRow r = e.Row;
                r["EntryID"] = itemId;
                r["EntryCode"] = Convert.ToString(i["ItemLookupCode"]);
                r["Description"] = Convert.ToString(i["Description"]);
                r["OrderNumber"] = Convert.ToString(i["ReorderNumber"]);
                r["UnitCost"] = e.Parent.ShownCost(i["SupplierCost"] != DBNull.Value ? Convert.ToDecimal(i["SupplierCost"])
                    : (i["Cost"] == DBNull.Value ? 0m : Convert.ToDecimal(i["Cost"])));
                if (r.Table.Columns.Contains("ItemType"))
                {
                    if (Convert.ToInt32(r["EntryType"]) == (int)OrderEntryType.Unassigned || Convert.ToInt32(r["EntryType"]) == (int)OrderEntryType.Matrix)
                        r["EntryType"] = (int)OrderEntryType.Item;
                    r["ItemType"] = Convert.ToInt32(i["ItemType"]);
                    r["SerialNumberCount"] = Convert.ToInt32(i["SerialNumberCount"]);
                    r["WholeNumber"] = Convert.ToInt32(i["SerialNumberCount"]) > 0;
                    r["ItemQtyOnHand"] = Convert.ToDouble(i["Quantity"]);
                    r["ItemQtyCommitted"] = Convert.ToDouble(i["QuantityCommitted"]);
                    r["ItemReorderPoint"] = Convert.ToDouble(i["ReorderPoint"]);
                    r["ItemRestockLevel"] = Convert.ToDouble(i["RestockLevel"]);
                    r["Inactive"] = Convert.ToBoolean(i["Inactive"]);
                    r["DepartmentName"] = Convert.ToString(i["DepartmentName"]);
                    r["CategoryName"] = Convert.ToString(i["CategoryName"]);
                    r["Price"] = Convert.ToDecimal(i["Price"]);
                }
                int taxId = i["TaxID"] == DBNull.Value ? 0 : Convert.ToInt32(i["TaxID"]);
                horItemTax t = BRule.Shared.ItemTax.Find(taxId);
                r["ItemTaxID"] = t == null ? 0 : t.ID;
                r["ItemTaxCode"] = t == null ? "" : t.Code;
                r["TaxRate"] = t == null ? 0d : t.Rate;
                return true;
            }
        }
    }
}
