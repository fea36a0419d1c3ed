using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The item prices a card changed, announced to listeners of the session.
    /// </summary>
    public interface IItemPrices
    {
        /// <summary>Item ID.</summary>
        int ID { get; set; }
        /// <summary>Restock level of the item.</summary>
        double RestockLevel { get; set; }
        /// <summary>Reorder point of the item.</summary>
        double ReorderPoint { get; set; }
    }

    /// <summary>
    /// An order as the source of matrix quantities.
    /// </summary>
    public interface biMatrixEdit
    {
        /// <summary>The order whose lines the matrix quantities become.</summary>
        boOrder.borOrder MatrixOrder { get; }
    }

    public partial class boOrder
    {
        private borRmsOrder _rmsOrder;

        /// <summary>
        /// The host's purchase order the order was imported from (POD_Order.RmsID).
        /// </summary>
        public borRmsOrderRef RmsOrder
        {
            get
            {
                if (_rmsOrder == null && _current != null && _current.RmsID != 0)
                {
                    using (SqlConnection cn = OpenConnection())
                    {
                        DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT * FROM PurchaseOrder WHERE ID = @ID", P("@ID", _current.RmsID));
                        if (ds.Tables[0].Rows.Count > 0)
                            _rmsOrder = new borRmsOrder(ds.Tables[0].Rows[0]);
                    }
                }
                return new borRmsOrderRef(_rmsOrder);
            }
        }

        /// <summary>
        /// Checks that the host purchase order the order came from still exists before a status
        /// change; a missing one is unlinked.
        /// </summary>
        public void ValidateLinkedOrderBeforeSave()
        {
            if (_current == null || _current.RmsID == 0 || _current.ID <= 0) return;
            using (SqlConnection cn = OpenConnection())
            {
                object n = Scalar(cn, null, "SELECT COUNT(*) FROM PurchaseOrder WHERE ID = @ID", P("@ID", _current.RmsID));
                if (Convert.ToInt32(n) == 0)
                {
                    MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "UPDATE POD_Order SET RmsID = 0 WHERE ID = @ID", P("@ID", _current.ID));
                    _current.Row["RmsID"] = 0;
                    _current.Row.AcceptChanges();
                }
            }
        }

        /// <summary>The other store of a transfer (0 when none).</summary>
        public int GetOtherStoreId()
        {
            return _current == null ? 0 : _current.OtherStoreId;
        }

        /// <summary>The code (store code, or ID as text) of a store.</summary>
        public string GetStoreCode(int storeId)
        {
            if (storeId == 0) return string.Empty;
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM Store WHERE ID = @ID", P("@ID", storeId));
                if (ds.Tables[0].Rows.Count == 0) return storeId.ToString();
                DataRow r = ds.Tables[0].Rows[0];
                return ds.Tables[0].Columns.Contains("StoreCode") ? Convert.ToString(r["StoreCode"])
                    : ds.Tables[0].Columns.Contains("Name") ? Convert.ToString(r["Name"]) : storeId.ToString();
            }
        }

        /// <summary>The address of the store (from the host's Configuration) for the ship-to field.</summary>
        public string GetStoreAddress()
        {
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM Configuration");
                if (ds.Tables[0].Rows.Count == 0) return string.Empty;
                DataRow r = ds.Tables[0].Rows[0];
                string[] cols = { "StoreName", "StoreAddress1", "StoreAddress2", "StoreCity", "StoreState", "StoreZip", "StoreCountry" };
                return string.Join(Environment.NewLine, cols.Where(c => ds.Tables[0].Columns.Contains(c))
                    .Select(c => Convert.ToString(r[c])).Where(v => !string.IsNullOrWhiteSpace(v)).ToArray());
            }
        }

        /// <summary>
        /// Copies the lines (and with <paramref name="copyHeader"/> the header fields) of another
        /// order into this one; with <paramref name="calcCost"/> the costs are taken anew from the
        /// items for this order's supplier.
        /// </summary>
        public void Copy(boOrder source, bool copyHeader, bool calcCost)
        {
            if (source == null || source.Current == null || _current == null) return;
            if (copyHeader)
            {
                foreach (string c in new[] { "SupplierID", "SupplierCode", "SupplierName", "PurchaserID", "PurchaserCode", "PurchaserName",
                    "PayTermID", "PayTermCode", "PayTermName", "ShipViaID", "ShipViaCode", "ShipViaName", "CurrencyID", "CurrencyCode",
                    "ExchangeRate", "AddrTo", "ShipTo", "FOBPoint", "Freight", "Comment", "Reference", "Requisitioner" })
                    _current.Row[c] = source.Current.Row[c];
            }
            foreach (string t in new[] { TBL_ITEM, TBL_CHARGE })
            {
                DataTable dst = _storage.Tables[t];
                int line = dst.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                    .Select(r => Convert.ToInt32(r["LineNumber"])).DefaultIfEmpty(0).Max();
                foreach (DataRow s in source.Storage.Tables[t].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                {
                    DataRow n = dst.NewRow();
                    foreach (DataColumn c in dst.Columns)
                        if (c.ColumnName != "ID" && c.Expression.Length == 0 && source.Storage.Tables[t].Columns.Contains(c.ColumnName)) n[c] = s[c.ColumnName];
                    n["OrderID"] = _current.ID;
                    n["LineNumber"] = ++line;
                    n["QtyReceived"] = 0d;
                    n["QtyInvoiced"] = 0d;
                    if (t == TBL_ITEM) { n["QtyToReceive"] = 0d; n["RmsID"] = 0; n["InventoryOfflineID"] = 0; }
                    dst.Rows.Add(n);
                }
            }
            if (calcCost)
                foreach (borOrderItemEntry e in _current.Items.Where(e => e.EntryID != 0))
                    e.Row["UnitCost"] = e.LoadItemCost();
            _current.CalcTotal();
        }

        /// <summary>
        /// A record of the host's purchase order.
        /// </summary>
        public class borRmsOrder : borRecord
        {
            internal borRmsOrder(DataRow row) : base(row) { }

            /// <summary>Payment terms text.</summary>
            public string Terms { get { return Row.Table.Columns.Contains("Terms") ? GetStr("Terms") : string.Empty; } }
            /// <summary>How landed costs are spread.</summary>
            public CostDistributionMethod CostDistributionMethod
            {
                get { return Row.Table.Columns.Contains("CostDistributionMethod") ? (CostDistributionMethod)GetInt("CostDistributionMethod") : CostDistributionMethod.NotSet; }
            }
        }

        /// <summary>
        /// Access to the host purchase order of an order (Current is null when there is none).
        /// </summary>
        public class borRmsOrderRef
        {
            internal borRmsOrderRef(borRmsOrder current) { Current = current; }

            /// <summary>The host purchase order.</summary>
            public borRmsOrder Current { get; private set; }
        }

        /// <summary>
        /// Quantities received on a delivery line in this session (lot tracking).
        /// </summary>
        public class borReceivedEntry
        {
            /// <summary>The order line.</summary>
            public int OrderEntryID { get; set; }
            /// <summary>Quantity received now.</summary>
            public double QtyReceived { get; set; }
            /// <summary>Quantity returned to the supplier now.</summary>
            public double QtyRTD { get; set; }
        }

        /// <summary>
        /// The item of an order line.
        /// </summary>
        public class borLineItem
        {
            internal borLineItem(int id, ItemType itemType, int unitOfMeasure)
            {
                ID = id; ItemType = itemType; UnitOfMeasure = unitOfMeasure; PurchUOMID = new int[0];
            }

            public int ID { get; private set; }
            public ItemType ItemType { get; private set; }
            /// <summary>The stock unit.</summary>
            public int UnitOfMeasure { get; private set; }
            /// <summary>The purchase units.</summary>
            public int[] PurchUOMID { get; internal set; }
        }
    }
}
