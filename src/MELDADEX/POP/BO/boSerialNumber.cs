using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A document line whose serial numbers can be edited (an order line, a receipt line).
    /// </summary>
    public interface biSerialNumberEdit
    {
        /// <summary>The order line the serial numbers belong to.</summary>
        int OrderEntryID { get; }
        /// <summary>The order of the line.</summary>
        int SerialOrderID { get; }
        /// <summary>The receipt the serial numbers were posted with (0 while not posted).</summary>
        int SerialReceiptID { get; }
        /// <summary>The item of the line.</summary>
        int SerialItemID { get; }
        /// <summary>How many serial numbers the line needs.</summary>
        double SerialQtyNeeded { get; }
        /// <summary>True when goods come in (new serial numbers), false when they go out.</summary>
        bool SerialPositive { get; }
    }

    /// <summary>
    /// The item whose serial numbers are edited.
    /// </summary>
    public class borSerialItem
    {
        internal borSerialItem(int id, string code, string description, int serialNumberCount)
        {
            ID = id; Code = code; Description = description; SerialNumberCount = serialNumberCount;
        }

        public int ID { get; private set; }
        public string Code { get; private set; }
        public string Description { get; private set; }
        /// <summary>How many serial numbers (1-3) each unit carries.</summary>
        public int SerialNumberCount { get; private set; }
    }

    /// <summary>
    /// The serial numbers of a document line (table POD_SerialNumber), edited in the table
    /// "SerialEntry".
    /// </summary>
    public class boSerialNumber : boBase
    {
        /// <summary>Table of the serial numbers in the storage.</summary>
        public const string TBL_SERIAL = "SerialEntry";
        /// <summary>Longest serial number.</summary>
        public const int MAX_LENGTH = 50;

        private biSerialNumberEdit _source;
        private borSerialItem _item;
        private int _transType;

        /// <summary>Creates an empty serial number list.</summary>
        public boSerialNumber(BusinessRule brule) : base(brule)
        {
            _storage = CreateStorage();
        }

        private static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("Serials");
            DataTable t = ds.Tables.Add(TBL_SERIAL);
            DataColumn id = t.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true; id.AutoIncrementSeed = -1; id.AutoIncrementStep = -1;
            t.PrimaryKey = new[] { id };
            t.Columns.Add("SerialNumber1", typeof(string)).DefaultValue = "";
            t.Columns.Add("SerialNumber2", typeof(string)).DefaultValue = "";
            t.Columns.Add("SerialNumber3", typeof(string)).DefaultValue = "";
            t.Columns.Add("SerialID", typeof(int)).DefaultValue = 0;
            t.Columns.Add("InventoryOfflineID", typeof(int)).DefaultValue = 0;
            return ds;
        }

        private DataTable Table { get { return _storage.Tables[TBL_SERIAL]; } }
        private IEnumerable<DataRow> Rows { get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted); } }

        /// <summary>The item of the line.</summary>
        public borSerialItem Item { get { return _item; } }
        /// <summary>True when goods come in; serial numbers going out are picked from stock.</summary>
        public bool Positive { get { return _source == null || _source.SerialPositive; } }
        /// <summary>Serial numbers entered.</summary>
        public double QtyBooked { get { return Rows.Count(); } }
        /// <summary>Serial numbers the line needs.</summary>
        public double QtyNeeded { get { return _source == null ? 0 : Math.Abs(_source.SerialQtyNeeded); } }
        /// <summary>What the editor is for: 0 order, 1 receive exception, 2 receive.</summary>
        public int TransType { get { return _transType; } }

        /// <summary>
        /// Loads the serial numbers of a line.
        /// </summary>
        public bool Load(biSerialNumberEdit source, int transType)
        {
            _source = source;
            _transType = transType;
            // The same storage is refilled: the editor keeps its position (CurrencyManager) on it.
            _storage.Clear();
            if (source == null)
                return false;
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT ID, ItemLookupCode, Description, SerialNumberCount FROM Item WHERE ID = @ID", P("@ID", source.SerialItemID));
                if (ds.Tables[0].Rows.Count == 0)
                    return false;
                DataRow r = ds.Tables[0].Rows[0];
                _item = new borSerialItem(Convert.ToInt32(r["ID"]), Convert.ToString(r["ItemLookupCode"]), Convert.ToString(r["Description"]),
                    r["SerialNumberCount"] == DBNull.Value ? 0 : Convert.ToInt32(r["SerialNumberCount"]));
                if (source.OrderEntryID > 0)
                    Fill(cn, null, Table, "SELECT ID, SerialNumber AS SerialNumber1, SerialNumber2, SerialNumber3, SerialID FROM POD_SerialNumber " +
                        "WHERE OrderEntryID = @E AND ReceiptID = @R ORDER BY ID", P("@E", source.OrderEntryID), P("@R", source.SerialReceiptID));
            }
            _storage.AcceptChanges();
            return true;
        }

        /// <summary>Adds one serial number; returns its (temporary) ID.</summary>
        public int Add(string sn1, string sn2, string sn3)
        {
            return AddRow(sn1, sn2, sn3, 0, 0);
        }

        /// <summary>Adds a serial number of a host serial record (and an offline inventory record).</summary>
        public int Add(string sn1, string sn2, string sn3, int serialId, int inventoryOfflineId)
        {
            return AddRow(sn1, sn2, sn3, serialId, inventoryOfflineId);
        }

        /// <summary>
        /// Adds <paramref name="count"/> serial numbers, each text followed by its number, the
        /// numbers counting up from the start values; returns the ID of the last one.
        /// </summary>
        public int Add(string sn1, string sn2, string sn3, int start1, int start2, int start3, int count)
        {
            int id = 0;
            for (int i = 0; i < count; i++)
                id = AddRow(Numbered(sn1, start1, i), Numbered(sn2, start2, i), Numbered(sn3, start3, i), 0, 0);
            return id;
        }

        private static string Numbered(string text, int start, int i)
        {
            if (string.IsNullOrEmpty(text) && start == 0) return string.Empty;
            return (text ?? string.Empty) + (start + i).ToString();
        }

        private int AddRow(string sn1, string sn2, string sn3, int serialId, int inventoryOfflineId)
        {
            if (string.IsNullOrEmpty(sn1))
                throw new ValidationException(boText.MSG_SERIAL_EMPTY);
            if (Rows.Any(r => string.Equals(Convert.ToString(r["SerialNumber1"]), sn1, StringComparison.OrdinalIgnoreCase)))
                throw new ValidationException(boText.MSG_SERIAL_DUPLICATE);
            DataRow n = Table.NewRow();
            n["SerialNumber1"] = sn1;
            n["SerialNumber2"] = sn2 ?? "";
            n["SerialNumber3"] = sn3 ?? "";
            n["SerialID"] = serialId;
            n["InventoryOfflineID"] = inventoryOfflineId;
            Table.Rows.Add(n);
            return (int)n["ID"];
        }

        /// <summary>
        /// Checks the serial numbers <see cref="Add(string,string,string,int,int,int,int)"/> would
        /// generate: none longer than <see cref="MAX_LENGTH"/>, a count above zero.
        /// </summary>
        public bool ValidateSerialNumbers(string sn1, string sn2, string sn3, int start1, int start2, int start3, int count)
        {
            if (count <= 0 || string.IsNullOrEmpty(sn1) && start1 == 0) return false;
            int last = count - 1;
            return Numbered(sn1, start1, last).Length <= MAX_LENGTH && Numbered(sn2, start2, last).Length <= MAX_LENGTH
                && Numbered(sn3, start3, last).Length <= MAX_LENGTH;
        }

        /// <summary>Removes a serial number.</summary>
        public void Delete(int id)
        {
            DataRow r = Rows.FirstOrDefault(x => (int)x["ID"] == id);
            if (r != null) r.Delete();
        }

        /// <summary>Empties the list (the editor is done with it).</summary>
        public void Clear()
        {
            _storage.Clear();
            _source = null;
            _item = null;
        }

        /// <summary>
        /// Writes the serial numbers of the line in one transaction. Incoming serial numbers must
        /// not already be in stock for the item.
        /// </summary>
        public bool Save()
        {
            if (_source == null || _source.OrderEntryID <= 0)
                return false;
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
                        if (Positive)
                        {
                            object n = Scalar(cn, trn, "SELECT COUNT(*) FROM POD_SerialNumber WHERE ItemID = @I AND SerialNumber = @S AND OrderEntryID <> @E",
                                P("@I", _source.SerialItemID), P("@S", r["SerialNumber1"]), P("@E", _source.OrderEntryID));
                            if (Convert.ToInt32(n) > 0)
                                throw new ValidationException(boText.MSG_SERIAL_DUPLICATE);
                        }
                        r["ID"] = Insert(trn, "INSERT INTO POD_SerialNumber (OrderID, OrderEntryID, ItemID, SerialID, ReceiptID, SerialNumber, SerialNumber2, SerialNumber3) " +
                            "VALUES (@O, @E, @I, @SID, @R, @S1, @S2, @S3)", P("@O", _source.SerialOrderID), P("@E", _source.OrderEntryID),
                            P("@I", _source.SerialItemID), P("@SID", r["SerialID"]), P("@R", _source.SerialReceiptID),
                            P("@S1", r["SerialNumber1"]), P("@S2", r["SerialNumber2"]), P("@S3", r["SerialNumber3"]));
                    }
                    else if (r.RowState == DataRowState.Modified)
                    {
                        Exec(trn, "UPDATE POD_SerialNumber SET SerialNumber = @S1, SerialNumber2 = @S2, SerialNumber3 = @S3 WHERE ID = @ID",
                            P("@S1", r["SerialNumber1"]), P("@S2", r["SerialNumber2"]), P("@S3", r["SerialNumber3"]), P("@ID", r["ID"]));
                    }
                }
                trn.Commit();
            }
            _storage.AcceptChanges();
            return true;
        }
    }
}
