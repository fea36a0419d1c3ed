using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Stock set aside from the store's inventory (host table InventoryOffline): the quantity
    /// leaves the item's stock on hand; it goes back to main inventory, or out on a transfer
    /// order.
    /// </summary>
    public class OfflineInventory : boBase
    {
        private borOfflineInventory _current;

        /// <summary>Creates the object.</summary>
        public OfflineInventory(BusinessRule brule) : base(brule) { }

        /// <summary>The record being edited.</summary>
        public borOfflineInventory current { get { return _current; } }

        /// <summary>Starts a new record.</summary>
        public bool InitRec()
        {
            _current = new borOfflineInventory(this);
            return true;
        }

        /// <summary>Loads a record; its description carries the item's and the serial numbers, "-" separated.</summary>
        public bool Load(int id)
        {
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT A.ID, A.ItemID, A.Quantity, A.ReasonCodeID, A.DetailID, A.PurchaseOrderID, A.Date, I.ItemLookupCode, I.Description, I.Cost, " +
                    "R.Code AS ReasonCode, S.SerialNumber, S.SerialNumber2, S.SerialNumber3 FROM InventoryOffline A INNER JOIN Item I ON I.ID = A.ItemID " +
                    "LEFT JOIN ReasonCode R ON R.ID = A.ReasonCodeID LEFT JOIN Serial S ON S.ID = A.DetailID WHERE A.ID = @ID", P("@ID", id));
                if (ds.Tables[0].Rows.Count == 0)
                    return false;
                DataRow r = ds.Tables[0].Rows[0];
                borOfflineInventory c = new borOfflineInventory(this);
                c.ID = id;
                c.ItemID = Convert.ToInt32(r["ItemID"]);
                c.Quantity = Convert.ToDouble(r["Quantity"]);
                c.ReasonCodeID = r["ReasonCodeID"] == DBNull.Value ? 0 : Convert.ToInt32(r["ReasonCodeID"]);
                c.DetailID = r["DetailID"] == DBNull.Value ? 0 : Convert.ToInt32(r["DetailID"]);
                c.PurchaseOrderID = r["PurchaseOrderID"] == DBNull.Value ? 0 : Convert.ToInt32(r["PurchaseOrderID"]);
                c.Date = r["Date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["Date"]);
                c.ItemLookupCode = Convert.ToString(r["ItemLookupCode"]);
                c.ReasonCode = Convert.ToString(r["ReasonCode"]);
                c.Cost = r["Cost"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Cost"]);
                string desc = Convert.ToString(r["Description"]);
                foreach (string col in new[] { "SerialNumber", "SerialNumber2", "SerialNumber3" })
                    if (r[col] != DBNull.Value && Convert.ToString(r[col]).Length > 0) desc += "-" + Convert.ToString(r[col]);
                c.Description = desc;
                _current = c;
                return true;
            }
        }

        /// <summary>
        /// Sets the record's stock aside in one transaction: one row per serial number chosen (or
        /// one row for the quantity), and the item's stock on hand lowered by the quantity.
        /// </summary>
        public void Save(borOfflineInventory rec, DataTable serials)
        {
            if (!rec.Validation())
                throw new ValidationException(boText.MSG_NO_ITEM);
            DataRow[] sn = serials == null ? new DataRow[0]
                : serials.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                double qty = sn.Length > 0 ? sn.Length : rec.Quantity;
                if (sn.Length > 0)
                {
                    foreach (DataRow s in sn)
                        rec.ID = InsertRow(trn, rec, 1d, Convert.ToInt32(s["ID"]));
                }
                else
                    rec.ID = InsertRow(trn, rec, rec.Quantity, rec.DetailID);
                Exec(trn, "UPDATE Item SET Quantity = Quantity - @Q, LastUpdated = @Now WHERE ID = @ID",
                    P("@Q", qty), P("@Now", DateTime.Now), P("@ID", rec.ItemID));
                trn.Commit();
            }
        }

        private int InsertRow(SqlTransaction trn, borOfflineInventory rec, double qty, int detailId)
        {
            return Insert(trn, "INSERT INTO InventoryOffline (ItemID, Quantity, ReasonCodeID, DetailID, PurchaseOrderID, Date, SyncGuid) " +
                "VALUES (@ItemID, @Quantity, @Reason, @Detail, @PO, @Date, @Guid)", P("@ItemID", rec.ItemID), P("@Quantity", qty),
                P("@Reason", rec.ReasonCodeID), P("@Detail", detailId), P("@PO", rec.PurchaseOrderID),
                P("@Date", rec.Date == DateTime.MinValue ? DateTime.Now : rec.Date), P("@Guid", Guid.NewGuid()));
        }

        /// <summary>
        /// Returns the records (column ID) to main inventory: their quantities go back into the
        /// items' stock and the records are removed, in one transaction.
        /// </summary>
        public void ToMain(DataTable records, int cashierId)
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow r in records.Rows)
                {
                    int id = Convert.ToInt32(r["ID"]);
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(trn, CommandType.Text,
                        "SELECT ItemID, Quantity FROM InventoryOffline WHERE ID = @ID", P("@ID", id));
                    if (ds.Tables[0].Rows.Count == 0) continue;
                    Exec(trn, "UPDATE Item SET Quantity = Quantity + @Q, LastUpdated = @Now WHERE ID = @ItemID",
                        P("@Q", ds.Tables[0].Rows[0]["Quantity"]), P("@Now", DateTime.Now), P("@ItemID", ds.Tables[0].Rows[0]["ItemID"]));
                    Exec(trn, "DELETE FROM InventoryOffline WHERE ID = @ID", P("@ID", id));
                }
                trn.Commit();
            }
        }

        /// <summary>Links a record to the transfer order it leaves the store with.</summary>
        public void TransferOut(int offlineInventoryId, int purchaseOrderId)
        {
            using (SqlConnection cn = OpenConnection())
                MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                    "UPDATE InventoryOffline SET PurchaseOrderID = @PO WHERE ID = @ID", P("@PO", purchaseOrderId), P("@ID", offlineInventoryId));
        }

        /// <summary>The component items of a matrix (or class) item.</summary>
        public DataSet checkMatrixItem(int itemId)
        {
            using (SqlConnection cn = OpenConnection())
                return MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT C.ItemID, I.ItemLookupCode, I.Description FROM ItemClassComponent C INNER JOIN Item I ON I.ID = C.ItemID " +
                    "WHERE C.ItemClassID = @ID", P("@ID", itemId));
        }

        internal DataTable SerialsInStock(int itemId)
        {
            using (SqlConnection cn = OpenConnection())
                return MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT S.ID, S.SerialNumber, S.SerialNumber2, S.SerialNumber3 FROM Serial S WHERE S.ItemID = @ID AND S.Status = 0 " +
                    "AND S.ID NOT IN (SELECT DetailID FROM InventoryOffline) ORDER BY S.SerialNumber", P("@ID", itemId)).Tables[0];
        }
    }

    /// <summary>
    /// A record of stock set aside.
    /// </summary>
    public class borOfflineInventory
    {
        private readonly OfflineInventory _bo;

        internal borOfflineInventory(OfflineInventory bo)
        {
            _bo = bo;
            _SerialStatus = new DataTable("SerialStatus");
            _SerialStatus.Columns.Add("ID", typeof(int));
            _SerialStatus.Columns.Add("SerialNumber", typeof(string));
            _SerialStatus.Columns.Add("SerialNumber2", typeof(string));
            _SerialStatus.Columns.Add("SerialNumber3", typeof(string));
            Description = string.Empty;
            ItemLookupCode = string.Empty;
            ReasonCode = string.Empty;
            Comment = string.Empty;
        }

        public int ID { get; internal set; }
        public int StoreID { get; set; }
        public int ItemID { get; set; }
        public string ItemLookupCode { get; set; }
        public string Description { get; set; }
        public int DetailID { get; set; }
        public int ReasonCodeID { get; set; }
        public string ReasonCode { get; set; }
        public double Quantity { get; set; }
        public string Comment { get; set; }
        public int PurchaseOrderID { get; set; }
        public DateTime Date { get; set; }
        /// <summary>Stock on hand of the item after the save.</summary>
        public double FinalItemQuantity { get; set; }
        public int CashierID { get; set; }
        public decimal Cost { get; set; }
        /// <summary>The serial numbers chosen (ID, SerialNumber, SerialNumber2, SerialNumber3).</summary>
        public DataTable _SerialStatus { get; private set; }

        /// <summary>True when an item and a quantity above zero are set.</summary>
        public bool Validation()
        {
            return ItemID != 0 && (Quantity > 0 || _SerialStatus.Rows.Count > 0);
        }

        /// <summary>The item's serial numbers in stock and not set aside.</summary>
        public DataTable SerialNo(int itemId)
        {
            return _bo.SerialsInStock(itemId);
        }
    }
}
