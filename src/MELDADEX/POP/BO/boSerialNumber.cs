using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The serial numbers of an order line (table POD_SerialNumber).
    /// </summary>
    public class boSerialNumber : boBase
    {
        private readonly boOrder.borOrderItemEntry _entry;
        private int _orderEntryId;

        internal boSerialNumber(BusinessRule brule, boOrder.borOrderItemEntry entry) : base(brule)
        {
            _entry = entry;
            _storage = new DataSet("Serials");
            DataTable t = _storage.Tables.Add("SerialNumber");
            DataColumn id = t.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true; id.AutoIncrementSeed = -1; id.AutoIncrementStep = -1;
            t.Columns.Add("OrderID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("OrderEntryID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("ItemID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("SerialID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("ReceiptID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("SerialNumber", typeof(string)).DefaultValue = "";
            t.Columns.Add("SerialNumber2", typeof(string)).DefaultValue = "";
            t.Columns.Add("SerialNumber3", typeof(string)).DefaultValue = "";
        }

        private DataTable Table { get { return _storage.Tables[0]; } }

        /// <summary>The order line (null for a free list).</summary>
        public boOrder.borOrderItemEntry Item { get { return _entry; } }
        /// <summary>True for goods in (serials are added), false for goods out.</summary>
        public bool Positive { get { return _entry == null || !boOrder.IsOutgoing(_entry.Parent.DocType); } }
        /// <summary>Serial numbers recorded.</summary>
        public double QtyBooked { get { return Table.Rows.Cast<DataRow>().Count(r => r.RowState != DataRowState.Deleted); } }
        /// <summary>Serial numbers still needed for the quantity to receive.</summary>
        public double QtyNeeded { get { return _entry == null ? 0 : Math.Max(0, Math.Abs(_entry.QtyToReceive) - QtyBooked); } }

        /// <summary>Loads the serial numbers of an order line.</summary>
        public bool Load(object owner, int orderEntryId)
        {
            _orderEntryId = orderEntryId;
            Table.Rows.Clear();
            if (orderEntryId > 0)
                using (SqlConnection cn = OpenConnection())
                    Fill(cn, null, Table, "SELECT * FROM POD_SerialNumber WHERE OrderEntryID = @ID ORDER BY ID", P("@ID", orderEntryId));
            _storage.AcceptChanges();
            return true;
        }

        /// <summary>Adds a serial number; returns its (temporary) ID.</summary>
        public int Add(string sn1, string sn2, string sn3) { return Add(sn1, sn2, sn3, 0, 0, 0, 0); }

        /// <summary>Adds a serial number of a host serial; returns its (temporary) ID.</summary>
        public int Add(string sn1, string sn2, string sn3, int serialId, int itemId) { return Add(sn1, sn2, sn3, serialId, itemId, 0, 0); }

        /// <summary>Adds a serial number; returns its (temporary) ID.</summary>
        public int Add(string sn1, string sn2, string sn3, int serialId, int itemId, int orderId, int orderEntryId)
        {
            if (!ValidateSerialNumbers(sn1, sn2, sn3, serialId, itemId, orderId, orderEntryId))
                throw new ValidationException(boText.MSG_SERIAL_DUPLICATE);
            DataRow r = Table.NewRow();
            r["SerialNumber"] = sn1 ?? ""; r["SerialNumber2"] = sn2 ?? ""; r["SerialNumber3"] = sn3 ?? "";
            r["SerialID"] = serialId;
            r["ItemID"] = itemId != 0 ? itemId : (_entry == null ? 0 : _entry.EntryID);
            r["OrderID"] = orderId != 0 ? orderId : (_entry == null ? 0 : _entry.Parent.ID);
            r["OrderEntryID"] = orderEntryId != 0 ? orderEntryId : (_orderEntryId != 0 ? _orderEntryId : (_entry == null ? 0 : _entry.ID));
            Table.Rows.Add(r);
            return (int)r["ID"];
        }

        /// <summary>True when the serial number is not yet used for the item (here or in the database).</summary>
        public bool ValidateSerialNumbers(string sn1, string sn2, string sn3, int serialId, int itemId, int orderId, int orderEntryId)
        {
            if (string.IsNullOrEmpty(sn1)) return false;
            int item = itemId != 0 ? itemId : (_entry == null ? 0 : _entry.EntryID);
            if (Table.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted &&
                string.Equals(Convert.ToString(r["SerialNumber"]), sn1, StringComparison.OrdinalIgnoreCase)))
                return false;
            if (!Positive) return true;
            using (SqlConnection cn = OpenConnection())
            {
                object n = Scalar(cn, null, "SELECT COUNT(*) FROM POD_SerialNumber WHERE ItemID = @I AND SerialNumber = @S AND OrderEntryID <> @E",
                    P("@I", item), P("@S", sn1), P("@E", _orderEntryId));
                return Convert.ToInt32(n) == 0;
            }
        }

        /// <summary>Removes a serial number.</summary>
        public void Delete(int id)
        {
            DataRow r = Table.Rows.Cast<DataRow>().FirstOrDefault(x => x.RowState != DataRowState.Deleted && (int)x["ID"] == id);
            if (r != null) r.Delete();
        }

        /// <summary>Removes every serial number.</summary>
        public void Clear()
        {
            foreach (DataRow r in Table.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted).ToList())
                r.Delete();
        }

        /// <summary>Writes the serial numbers of a saved order line in one transaction.</summary>
        public bool Save()
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow r in Table.Rows.Cast<DataRow>().ToList())
                {
                    if (r.RowState == DataRowState.Deleted)
                    {
                        int id = (int)r["ID", DataRowVersion.Original];
                        if (id > 0) Exec(trn, "DELETE FROM POD_SerialNumber WHERE ID = @ID", P("@ID", id));
                    }
                    else if (r.RowState == DataRowState.Added)
                    {
                        if ((int)r["OrderEntryID"] <= 0 && _entry != null) r["OrderEntryID"] = _entry.ID;
                        r["ID"] = Insert(trn, "INSERT INTO POD_SerialNumber (OrderID, OrderEntryID, ItemID, SerialID, ReceiptID, SerialNumber, SerialNumber2, SerialNumber3) " +
                            "VALUES (@O, @E, @I, @SID, 0, @S1, @S2, @S3)", P("@O", r["OrderID"]), P("@E", r["OrderEntryID"]), P("@I", r["ItemID"]),
                            P("@SID", r["SerialID"]), P("@S1", r["SerialNumber"]), P("@S2", r["SerialNumber2"]), P("@S3", r["SerialNumber3"]));
                    }
                }
                trn.Commit();
            }
            _storage.AcceptChanges();
            return true;
        }
    }
}
