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

        private borReceipt _current;

        /// <summary>Creates an empty receipt object.</summary>
        public boReceipt(BusinessRule brule) : base(brule) { }

        /// <summary>The loaded receipt.</summary>
        public borReceipt Current { get { return _current; } }

        /// <summary>
        /// Loads a receipt with its lines.
        /// </summary>
        public bool Load(int id)
        {
            DataSet ds = new DataSet("Receipt");
            using (SqlConnection cn = OpenConnection())
            {
                DataSet h = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT A.*, O.Number AS OrderNumber, O.DocType AS OrderType, S.Code AS SupplierCode, S.SupplierName, " +
                    "P.Code AS PurchaserCode, P.Name AS PurchaserName, V.Code AS ShipViaCode, V.Name AS ShipViaName, C.Code AS CurrencyCode " +
                    "FROM POD_Receipt A INNER JOIN POD_Order O ON O.ID = A.OrderID LEFT JOIN Supplier S ON S.ID = A.SupplierID " +
                    "LEFT JOIN POA_Purchaser P ON P.ID = A.PurchaserID LEFT JOIN POA_ShipVia V ON V.ID = A.ShipViaID " +
                    "LEFT JOIN Currency C ON C.ID = A.CurrencyID WHERE A.ID = @ID", P("@ID", id));
                if (h.Tables[0].Rows.Count == 0)
                    return false;
                DataTable ht = h.Tables[0].Copy();
                ht.TableName = TBL_RECEIPT;
                ds.Tables.Add(ht);
                DataSet e = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT E.*, I.ItemLookupCode AS EntryCode, I.ItemType, U.Code AS UOMCode, OE.Quantity AS QtyOrdered, " +
                    "CAST(ROUND(E.Quantity * E.UnitCost * (1 - E.LineDiscRate / 100), 2) AS money) AS ExtendedCost " +
                    "FROM POD_ReceiptEntry E LEFT JOIN Item I ON I.ID = E.EntryID LEFT JOIN POA_UOM U ON U.ID = E.UOMID " +
                    "LEFT JOIN POD_OrderEntry OE ON OE.ID = E.OrderEntryID WHERE E.ReceiptID = @ID ORDER BY E.LineNumber", P("@ID", id));
                DataTable et = e.Tables[0].Copy();
                et.TableName = TBL_ENTRY;
                ds.Tables.Add(et);
            }
            ds.Relations.Add(REL_ENTRY, ds.Tables[TBL_RECEIPT].Columns["ID"], ds.Tables[TBL_ENTRY].Columns["ReceiptID"], false);
            ds.AcceptChanges();
            _storage = ds;
            _current = new borReceipt(ds.Tables[TBL_RECEIPT].Rows[0], this);
            return true;
        }

        /// <summary>
        /// Closes the receipt: its lines can no longer be matched to an invoice.
        /// </summary>
        public void Complete()
        {
            if (_current == null)
                throw new ValidationException(boText.MSG_NO_RECORD);
            using (SqlConnection cn = OpenConnection())
                MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                    "UPDATE POD_Receipt SET Status = @S WHERE ID = @ID", P("@S", boOrder.RECEIPT_CLOSED), P("@ID", _current.ID));
            Load(_current.ID);
        }

        /// <summary>
        /// The receipt header.
        /// </summary>
        public class borReceipt : borRecord
        {
            private readonly boReceipt _bo;
            private readonly borReceiptEntryList _items;

            internal borReceipt(DataRow row, boReceipt bo) : base(row)
            {
                _bo = bo;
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
            public horCurrency Currency { get { return _bo.BRule.Shared.Currency.Find(CurrencyID); } }
            public string SupplierDelNo { get { return GetStr("SupplierDelNo"); } }
            public DateTime SupplierDelDate { get { return GetDate("SupplierDelDate"); } }
            public bool IsSupplierDelDateNull() { return IsNull("SupplierDelDate"); }
            public string SupplierDocNo { get { return GetStr("SupplierDelNo"); } }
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
            int biSerialNumberEdit.SerialOrderID { get { return GetInt("OrderID"); } }
            int biSerialNumberEdit.SerialReceiptID { get { return GetInt("ReceiptID"); } }
            int biSerialNumberEdit.SerialItemID { get { return EntryID; } }
            double biSerialNumberEdit.SerialQtyNeeded { get { return Quantity; } }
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
            private borReceiptEntry _current;

            internal borReceiptEntryList(DataRow header) { _header = header; }

            public borReceiptEntry Current { get { return _current; } }
            public int Count { get { return _header.GetChildRows(REL_ENTRY).Length; } }

            /// <summary>Makes the line with the ID current.</summary>
            public bool Load(int id)
            {
                DataRow r = _header.GetChildRows(REL_ENTRY).FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : new borReceiptEntry(r);
                return _current != null;
            }

            public IEnumerator<borReceiptEntry> GetEnumerator()
            {
                return _header.GetChildRows(REL_ENTRY).Select(r => new borReceiptEntry(r)).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
