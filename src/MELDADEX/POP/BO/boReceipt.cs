/*
 * Reads one receipt header and its lines from the database into a two-table DataSet and exposes
 * them through read-only row wrappers; the only write marks the receipt closed. Load fills a fresh
 * DataSet with the header, joined to the order, supplier, purchaser, ship-via and currency names,
 * and then with the lines. It passes that DataSet to Reset and wraps header row zero of _storage
 * as Current. borReceipt reaches its lines through borReceiptEntryList, which walks the
 * ReceiptEntry relation on every call instead of keeping a copy. Complete needs a loaded receipt,
 * updates its status in the database and then loads it again, so Current shows the new status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A receipt (or shipment) written by an order's delivery post (tables POD_Receipt and
    /// POD_ReceiptEntry). It is read only; completing it closes it for invoicing.
    /// </summary>
    public class boReceipt : boBase
    {
        /// <summary>Header table of the storage.</summary>
        public const string TBL_RECEIPT = "Receipt";
        /// <summary>Line table of the storage.</summary>
        public const string TBL_ENTRY = "ReceiptEntryT";
        /// <summary>Relation header → lines (the grid's data member "Receipt.ReceiptEntry").</summary>
        public const string REL_ENTRY = "ReceiptEntry";

        /// <summary>
        /// Null until Load succeeds; Complete refuses to run while it is null.
        /// </summary>
        private borReceipt _current;

        /// <summary>Creates an empty receipt object.</summary>
        public boReceipt(BusinessRule brule) : base(brule)
        {
            // The card binds its grid to the storage once, when it is built (under a header row,
            // which the binding of the line table needs).
            _storage = CreateStorage();
            // The placeholder row takes every column default (ID 0, texts empty, ExchangeRate 1),
            // and AcceptChanges marks it Unchanged so it does not count as a pending edit.
            _storage.Tables[TBL_RECEIPT].Rows.Add(_storage.Tables[TBL_RECEIPT].NewRow());
            _storage.AcceptChanges();
        }

        /// <summary>The loaded receipt.</summary>
        public borReceipt Current { get { return _current; } }

        #region Storage

        /// <summary>
        /// Builds the empty schema used by the constructor and by every Load, so both tables, their
        /// keys and the relation always have the same shape; date columns have no default and stay
        /// DBNull until filled.
        /// </summary>
        private static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("Receipt");
            DataTable h = ds.Tables.Add(TBL_RECEIPT);
            Col(h, "ID", typeof(int), 0);
            Col(h, "OrderID", typeof(int), 0);
            Col(h, "OrderNumber", typeof(string), "");
            Col(h, "OrderType", typeof(int), 0);
            Col(h, "Number", typeof(string), "");
            Col(h, "DocType", typeof(int), 0);
            Col(h, "Status", typeof(int), 0);
            Col(h, "SupplierID", typeof(int), 0);
            Col(h, "SupplierCode", typeof(string), "");
            Col(h, "SupplierName", typeof(string), "");
            Col(h, "PurchaserID", typeof(int), 0);
            Col(h, "PurchaserCode", typeof(string), "");
            Col(h, "PurchaserName", typeof(string), "");
            Col(h, "ShipViaID", typeof(int), 0);
            Col(h, "ShipViaCode", typeof(string), "");
            Col(h, "ShipViaName", typeof(string), "");
            Col(h, "LocationType", typeof(int), 0);
            Col(h, "LocationID", typeof(int), 0);
            Col(h, "LocationCode", typeof(string), "");
            Col(h, "CurrencyID", typeof(int), 0);
            Col(h, "CurrencyCode", typeof(string), "");
            Col(h, "ExchangeRate", typeof(double), 1d);
            Col(h, "SupplierDelNo", typeof(string), "");
            Col(h, "SupplierDelDate", typeof(DateTime), null);
            Col(h, "SupplierDocNo", typeof(string), "");
            Col(h, "Reference", typeof(string), "");
            Col(h, "Requisitioner", typeof(string), "");
            Col(h, "AddrTo", typeof(string), "");
            Col(h, "ShipTo", typeof(string), "");
            Col(h, "FOBPoint", typeof(string), "");
            Col(h, "Freight", typeof(string), "");
            Col(h, "PostingComment", typeof(string), "");
            Col(h, "OrderDate", typeof(DateTime), null);
            Col(h, "DatePosted", typeof(DateTime), null);
            Col(h, "TotalAmount", typeof(decimal), 0m);
            Col(h, "TotalTax", typeof(decimal), 0m);
            Col(h, "StoreID", typeof(int), 0);
            h.PrimaryKey = new[] { h.Columns["ID"] };
            DataTable e = ds.Tables.Add(TBL_ENTRY);
            // Col returns the column it adds, which is used straight away as the line table's key.
            e.PrimaryKey = new[] { Col(e, "ID", typeof(int), 0) };
            Col(e, "ReceiptID", typeof(int), 0);
            Col(e, "OrderID", typeof(int), 0);
            Col(e, "OrderEntryID", typeof(int), 0);
            Col(e, "OrderNumber", typeof(string), "");
            Col(e, "LineNumber", typeof(int), 0);
            Col(e, "EntryType", typeof(int), 0);
            Col(e, "EntryID", typeof(int), 0);
            Col(e, "EntryCode", typeof(string), "");
            Col(e, "ItemType", typeof(int), 0);
            Col(e, "Description", typeof(string), "");
            Col(e, "Comment", typeof(string), "");
            Col(e, "UOMID", typeof(int), 0);
            Col(e, "UOMCode", typeof(string), "");
            Col(e, "QtyOrdered", typeof(double), 0d);
            Col(e, "Quantity", typeof(double), 0d);
            Col(e, "QtyInvoiced", typeof(double), 0d);
            Col(e, "UnitCost", typeof(decimal), 0m);
            Col(e, "LineDiscRate", typeof(double), 0d);
            Col(e, "ExtendedCost", typeof(decimal), 0m);
            Col(e, "BIDPrice", typeof(bool), false);
            Col(e, "Correction", typeof(bool), false);
            Col(e, "ItemTaxID", typeof(int), 0);
            Col(e, "TaxRate", typeof(double), 0d);
            // The last argument false creates the relation without unique or foreign-key
            // constraints, so lines whose ReceiptID has no header are accepted and nothing
            // cascades; GetChildRows still links lines to their header by ID.
            ds.Relations.Add(REL_ENTRY, h.Columns["ID"], e.Columns["ReceiptID"], false);
            return ds;
        }

        #endregion

        /// <summary>
        /// Loads a receipt with its lines.
        /// </summary>
        public bool Load(int id)
        {
            // Filling a new DataSet rather than _storage leaves the current receipt untouched when
            // the ID is not found.
            DataSet ds = CreateStorage();
            using (SqlConnection cn = OpenConnection())
            {
                // The INNER JOIN to POD_Order means a receipt whose order row is missing is not
                // found and Load returns false; the LEFT JOINs leave codes and names DBNull when
                // the supplier, purchaser, ship-via or currency is missing.
                Fill(cn, null, ds.Tables[TBL_RECEIPT],
                    "SELECT A.*, O.Number AS OrderNumber, O.DocType AS OrderType, O.SupplierDocNo, S.Code AS SupplierCode, S.SupplierName, " +
                    "P.Code AS PurchaserCode, P.Name AS PurchaserName, V.Code AS ShipViaCode, V.Name AS ShipViaName, C.Code AS CurrencyCode " +
                    "FROM POD_Receipt A INNER JOIN POD_Order O ON O.ID = A.OrderID LEFT JOIN Supplier S ON S.ID = A.SupplierID " +
                    "LEFT JOIN POA_Purchaser P ON P.ID = A.PurchaserID LEFT JOIN POA_ShipVia V ON V.ID = A.ShipViaID " +
                    "LEFT JOIN Currency C ON C.ID = A.CurrencyID WHERE A.ID = @ID", P("@ID", id));
                // An unknown ID returns here before the lines are read, with _storage and Current
                // as they were.
                if (ds.Tables[TBL_RECEIPT].Rows.Count == 0)
                    return false;
                // ExtendedCost is worked out in SQL and rounded to two places: quantity 3, unit
                // cost 10.00 and discount 15 give 3 × 10 × 0.85 = 25.50; lines are read in
                // LineNumber order.
                Fill(cn, null, ds.Tables[TBL_ENTRY],
                    "SELECT E.*, I.ItemLookupCode AS EntryCode, I.ItemType, U.Code AS UOMCode, OE.Quantity AS QtyOrdered, O.Number AS OrderNumber, " +
                    "CAST(ROUND(E.Quantity * E.UnitCost * (1 - E.LineDiscRate / 100), 2) AS money) AS ExtendedCost " +
                    "FROM POD_ReceiptEntry E LEFT JOIN Item I ON I.ID = E.EntryID LEFT JOIN POA_UOM U ON U.ID = E.UOMID " +
                    "LEFT JOIN POD_OrderEntry OE ON OE.ID = E.OrderEntryID LEFT JOIN POD_Order O ON O.ID = E.OrderID " +
                    "WHERE E.ReceiptID = @ID ORDER BY E.LineNumber", P("@ID", id));
            }
            Reset(ds);
            _storage.AcceptChanges();
            // Current is built from _storage, not from ds, so the loaded header must be row zero
            // of _storage by now; each successful Load replaces Current with a new wrapper.
            _current = new borReceipt(_storage.Tables[TBL_RECEIPT].Rows[0], this);
            return true;
        }

        /// <summary>
        /// Closes the receipt: its lines can no longer be matched to an invoice.
        /// </summary>
        public void Complete()
        {
            // Without a loaded receipt there is no ID to update, so this throws a
            // ValidationException before any connection is opened.
            if (_current == null)
                throw new ValidationException(boText.MSG_NO_RECORD);
            // Writes boOrder.RECEIPT_CLOSED straight into POD_Receipt, the same value IsClosed
            // tests; the lines are not changed.
            using (SqlConnection cn = OpenConnection())
                MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                    "UPDATE POD_Receipt SET Status = @S WHERE ID = @ID", P("@S", boOrder.RECEIPT_CLOSED), P("@ID", _current.ID));
            // Reloading makes Current a new object carrying the status just written, so callers
            // should read Current again after this call.
            Load(_current.ID);
        }

        /// <summary>
        /// The receipt header.
        /// </summary>
        public class borReceipt : borRecord
        {
            /// <summary>
            /// Kept so Currency can reach the shared currency list through the business rule.
            /// </summary>
            private readonly boReceipt _bo;
            private readonly borReceiptEntryList _items;

            internal borReceipt(DataRow row, boReceipt bo) : base(row)
            {
                _bo = bo;
                // The line list is built once from this header row and reads its child rows live.
                _items = new borReceiptEntryList(row);
            }

            public borReceiptEntryList Items { get { return _items; } }
            public string Number { get { return GetStr("Number"); } }
            public int OrderID { get { return GetInt("OrderID"); } }
            public string OrderNumber { get { return GetStr("OrderNumber"); } }
            public PurchaseOrderType OrderType { get { return (PurchaseOrderType)GetInt("OrderType"); } }
            /// <summary>Receipt (0) or shipment (1).</summary>
            public ReceiptType DocType { get { return GetInt("DocType") == boOrder.RECEIPT_DOC_SHIPMENT ? ReceiptType.Shipment : ReceiptType.Receipt; } }
            public ReceiptStatus Status { get { return (ReceiptStatus)GetInt("Status"); } }
            /// <summary>
            /// Compares the raw status with the closed value that Complete writes, so it turns true
            /// once Complete has reloaded the receipt.
            /// </summary>
            public bool IsClosed { get { return GetInt("Status") == boOrder.RECEIPT_CLOSED; } }
            public int SupplierID { get { return GetInt("SupplierID"); } }
            public string SupplierCode { get { return GetStr("SupplierCode"); } }
            public int PurchaserID { get { return GetInt("PurchaserID"); } }
            public string PurchaserCode { get { return GetStr("PurchaserCode"); } }
            public string PurchaserName { get { return GetStr("PurchaserName"); } }
            public int ShipViaID { get { return GetInt("ShipViaID"); } }
            public string ShipViaCode { get { return GetStr("ShipViaCode"); } }
            public string ShipViaName { get { return GetStr("ShipViaName"); } }
            public OrderLocationType LocationType { get { return (OrderLocationType)GetInt("LocationType"); } }
            public int LocationID { get { return GetInt("LocationID"); } }
            public string LocationCode { get { return GetStr("LocationCode"); } }
            public int CurrencyID { get { return GetInt("CurrencyID"); } }
            public string CurrencyCode { get { return GetStr("CurrencyCode"); } }
            /// <summary>
            /// Looked up from the shared currency list by CurrencyID on each read rather than
            /// stored in the row.
            /// </summary>
            public horCurrency Currency { get { return _bo.BRule.Shared.Currency.Find(CurrencyID); } }
            public string SupplierDelNo { get { return GetStr("SupplierDelNo"); } }
            public DateTime SupplierDelDate { get { return GetDate("SupplierDelDate"); } }
            /// <summary>
            /// SupplierDelDate has no schema default and can stay DBNull, so check this before
            /// reading SupplierDelDate.
            /// </summary>
            public bool IsSupplierDelDateNull() { return IsNull("SupplierDelDate"); }
            public string SupplierDocNo { get { return GetStr("SupplierDocNo"); } }
            public string Reference { get { return GetStr("Reference"); } }
            public string Requisitioner { get { return GetStr("Requisitioner"); } }
            public string AddrTo { get { return GetStr("AddrTo"); } }
            public string ShipTo { get { return GetStr("ShipTo"); } }
            public string FOBPoint { get { return GetStr("FOBPoint"); } }
            public string Freight { get { return GetStr("Freight"); } }
            public string PostingComment { get { return GetStr("PostingComment"); } }
            public DateTime OrderDate { get { return GetDate("OrderDate"); } }
            public DateTime DatePosted { get { return GetDate("DatePosted"); } }
            public decimal TotalAmount { get { return GetDec("TotalAmount"); } }
            public decimal TotalTax { get { return GetDec("TotalTax"); } }
        }

        /// <summary>
        /// A receipt line.
        /// </summary>
        public class borReceiptEntry : borRecord, biSerialNumberEdit
        {
            internal borReceiptEntry(DataRow row) : base(row) { }

            /// <summary>The line as the source of its serial numbers.</summary>
            public biSerialNumberEdit Serials { get { return this; } }
            /// <summary>
            /// The explicit serial-number members map the line to its order, receipt and item, and
            /// ask for as many serials as the line's quantity.
            /// </summary>
            int biSerialNumberEdit.SerialOrderID { get { return GetInt("OrderID"); } }
            int biSerialNumberEdit.SerialReceiptID { get { return GetInt("ReceiptID"); } }
            int biSerialNumberEdit.SerialItemID { get { return EntryID; } }
            double biSerialNumberEdit.SerialQtyNeeded { get { return Quantity; } }
            /// <summary>
            /// Zero counts as positive here; only a negative quantity makes this false.
            /// </summary>
            bool biSerialNumberEdit.SerialPositive { get { return Quantity >= 0; } }

            public int OrderEntryID { get { return GetInt("OrderEntryID"); } }
            public int EntryID { get { return GetInt("EntryID"); } }
            public string EntryCode { get { return GetStr("EntryCode"); } }
            public OrderEntryType EntryType { get { return (OrderEntryType)GetInt("EntryType"); } }
            public ItemType ItemType { get { return (ItemType)GetInt("ItemType"); } }
            public bool IsItemEntry { get { return GetInt("EntryType") == (int)OrderEntryType.Item; } }
            public string Description { get { return GetStr("Description"); } }
            public double Quantity { get { return GetDbl("Quantity"); } }
            public double QtyInvoiced { get { return GetDbl("QtyInvoiced"); } }
            public decimal UnitCost { get { return GetDec("UnitCost"); } }
            public double LineDiscRate { get { return GetDbl("LineDiscRate"); } }
            public decimal ExtendedCost { get { return GetDec("ExtendedCost"); } }
        }

        /// <summary>
        /// The lines of a receipt with a current line.
        /// </summary>
        public class borReceiptEntryList : IEnumerable<borReceiptEntry>
        {
            private readonly DataRow _header;
            /// <summary>
            /// Set only by Load; null until a line is found, and set back to null when a later Load
            /// finds nothing.
            /// </summary>
            private borReceiptEntry _current;

            internal borReceiptEntryList(DataRow header) { _header = header; }

            public borReceiptEntry Current { get { return _current; } }
            /// <summary>
            /// Counted from the header's child rows on every call, so it follows rows added to or
            /// removed from the line table.
            /// </summary>
            public int Count { get { return _header.GetChildRows(REL_ENTRY).Length; } }

            /// <summary>Makes the line with the ID current.</summary>
            public bool Load(int id)
            {
                // Searches only this header's own lines, so an ID that belongs to another
                // receipt's line is not found.
                DataRow r = _header.GetChildRows(REL_ENTRY).FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : new borReceiptEntry(r);
                return _current != null;
            }

            public IEnumerator<borReceiptEntry> GetEnumerator()
            {
                // Each enumeration wraps the rows in new borReceiptEntry objects, separate from
                // Current even when they wrap the same row.
                return _header.GetChildRows(REL_ENTRY).Select(r => new borReceiptEntry(r)).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
