using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Base of the master-data objects kept in one table with an identity ID and a unique code
    /// (pay terms, ship methods, purchasers, charges, batches, accounts): load, new, copy, save
    /// and delete of one row.
    /// </summary>
    public abstract class boSimpleBase : boBase
    {
        #region Variables

        private DataRow _row;

        #endregion

        /// <summary>
        /// Creates the object for a business rule.
        /// </summary>
        protected boSimpleBase(BusinessRule brule) : base(brule)
        {
        }

        #region Properties

        /// <summary>The table the object keeps its rows in.</summary>
        protected abstract string TableName { get; }

        /// <summary>Column of the unique code (null when the table has none).</summary>
        protected virtual string CodeColumn { get { return "Code"; } }

        /// <summary>Text of the object for messages (a code is required, the code exists).</summary>
        protected virtual string Title { get { return TableName; } }

        /// <summary>The loaded row (null before a load).</summary>
        protected DataRow CurrentRow { get { return _row; } }

        #endregion

        #region Methods

        /// <summary>Wraps the loaded row in its record class.</summary>
        protected abstract void OnRowLoaded(DataRow row);

        /// <summary>
        /// Loads a row by its ID; false when there is none.
        /// </summary>
        public bool Load(int id)
        {
            DataSet ds;
            using (SqlConnection cn = OpenConnection())
                ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM " + TableName + " WHERE ID = @ID", P("@ID", id));
            ds.Tables[0].TableName = TableName;
            if (ds.Tables[0].Rows.Count == 0)
                return false;
            SetRow(ds, ds.Tables[0].Rows[0]);
            return true;
        }

        /// <summary>
        /// Starts a new row with the defaults of its columns.
        /// </summary>
        public bool InitRec()
        {
            DataSet ds;
            using (SqlConnection cn = OpenConnection())
                ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM " + TableName + " WHERE 1 = 0");
            ds.Tables[0].TableName = TableName;
            DataRow r = ds.Tables[0].NewRow();
            foreach (DataColumn c in ds.Tables[0].Columns)
                r[c] = DefaultOf(c);
            r["ID"] = 0;
            ds.Tables[0].Rows.Add(r);
            SetRow(ds, r);
            return true;
        }

        /// <summary>
        /// Starts a new row; the text is the caption of a new record (not stored).
        /// </summary>
        public bool InitRec(string newText)
        {
            return InitRec();
        }

        /// <summary>
        /// Starts a new row as a copy of a saved one (the copy keeps the ID until the card clears it).
        /// </summary>
        public bool InitCopy(int id)
        {
            if (!Load(id))
                return false;
            DataRow src = _row;
            InitRec();
            foreach (DataColumn c in _row.Table.Columns)
                if (c.ColumnName != "ID" && !c.ReadOnly && src.Table.Columns.Contains(c.ColumnName))
                    _row[c] = src[c.ColumnName];
            _row["ID"] = src["ID"];
            return true;
        }

        /// <summary>
        /// Checks and saves the row in one transaction.
        /// </summary>
        public bool Save()
        {
            if (_row == null)
                throw new ValidationException(mdText.MSG_NO_RECORD);
            Validate();
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                CheckUnique(trn);
                SaveRow(trn);
                trn.Commit();
            }
            _row.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Deletes the loaded row (inside the transaction when one is given).
        /// </summary>
        public bool Delete(SqlTransaction trn = null)
        {
            if (_row == null || Convert.ToInt32(_row["ID"]) == 0)
                return false;
            string sql = "DELETE FROM " + TableName + " WHERE ID = @ID";
            if (trn != null)
                Exec(trn, sql, P("@ID", _row["ID"]));
            else
                using (SqlConnection cn = OpenConnection())
                    SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sql, P("@ID", _row["ID"]));
            return true;
        }

        /// <summary>
        /// Checks the row before a save: the code is required.
        /// </summary>
        protected virtual void Validate()
        {
            if (CodeColumn != null && Convert.ToString(_row[CodeColumn]).Trim().Length == 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, Title));
        }

        /// <summary>
        /// Refuses a code another row of the table holds.
        /// </summary>
        protected void CheckUnique(SqlTransaction trn)
        {
            if (CodeColumn == null)
                return;
            object other = Scalar(null, trn, "SELECT COUNT(*) FROM " + TableName + " WHERE " + CodeColumn + " = @C AND ID <> @ID",
                P("@C", _row[CodeColumn]), P("@ID", _row["ID"]));
            if (Convert.ToInt32(other) > 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_EXISTS, Title, _row[CodeColumn]));
        }

        /// <summary>
        /// Inserts or updates the row (every column but the ID), values as parameters.
        /// </summary>
        protected virtual void SaveRow(SqlTransaction trn)
        {
            _row["ID"] = SaveRow(trn, _row, TableName, true);
        }

        /// <summary>
        /// Inserts (ID 0) or updates a row of a table; returns its ID. With
        /// <paramref name="identity"/> the table numbers new rows itself.
        /// </summary>
        internal static int SaveRow(SqlTransaction trn, DataRow row, string table, bool identity)
        {
            int id = Convert.ToInt32(row["ID"]);
            List<DataColumn> cols = row.Table.Columns.Cast<DataColumn>()
                .Where(c => c.ColumnName != "ID" && c.ColumnName != "SyncGuid" && !c.ColumnName.Contains(".") && !c.Caption.StartsWith("#")).ToList();
            List<SqlParameter> prms = cols.Select((c, i) => P("@P" + i, row[c] == DBNull.Value ? null : row[c])).ToList();
            if (identity && id == 0)
            {
                string sql = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => "[" + c.ColumnName + "]")) + ") VALUES ("
                    + string.Join(", ", cols.Select((c, i) => "@P" + i)) + ")";
                return Insert(trn, sql, prms.ToArray());
            }
            prms.Add(P("@ID", id));
            string upd = "UPDATE " + table + " SET " + string.Join(", ", cols.Select((c, i) => "[" + c.ColumnName + "] = @P" + i)) + " WHERE ID = @ID";
            if (Exec(trn, upd, prms.ToArray()) == 0)
            {
                prms = cols.Select((c, i) => P("@P" + i, row[c] == DBNull.Value ? null : row[c])).ToList();
                prms.Add(P("@ID", id));
                Exec(trn, "INSERT INTO " + table + " (ID, " + string.Join(", ", cols.Select(c => "[" + c.ColumnName + "]")) + ") VALUES (@ID, "
                    + string.Join(", ", cols.Select((c, i) => "@P" + i)) + ")", prms.ToArray());
            }
            return id;
        }

        /// <summary>The default of a column of a new row.</summary>
        internal static object DefaultOf(DataColumn c)
        {
            Type t = c.DataType;
            if (t == typeof(string)) return string.Empty;
            if (t == typeof(bool)) return false;
            if (t == typeof(Guid)) return Guid.NewGuid();
            if (t == typeof(DateTime)) return DBNull.Value;
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(0, t);
            return DBNull.Value;
        }

        private void SetRow(DataSet ds, DataRow row)
        {
            foreach (DataColumn c in ds.Tables[0].Columns)
                c.ReadOnly = false;
            _storage = ds;
            _row = row;
            OnRowLoaded(row);
        }

        #endregion
    }

    /// <summary>
    /// A row of a master-data table with its ID and code.
    /// </summary>
    public class borSimple : borRecord
    {
        private readonly int _codeLength;

        /// <summary>Wraps a row; codes are kept upper case, at most <paramref name="codeLength"/> characters.</summary>
        public borSimple(DataRow row, int codeLength) : base(row)
        {
            _codeLength = codeLength;
        }

        /// <summary>Identity of the row (0 for a new one).</summary>
        public new int ID { get { return GetInt("ID"); } set { Set("ID", value); } }

        /// <summary>Code of the row (upper case).</summary>
        public string Code
        {
            get { return GetStr("Code"); }
            set { Set("Code", Cut((value ?? string.Empty).Trim().ToUpperInvariant(), _codeLength)); }
        }

        /// <summary>True when the row is no longer used.</summary>
        public bool Inactive { get { return GetBool("Inactive"); } set { Set("Inactive", value); } }

        /// <summary>Reads a text column.</summary>
        protected string Text(string col) { return GetStr(col); }

        /// <summary>Writes a text column cut to its length.</summary>
        protected void Text(string col, string value, int length) { Set(col, Cut(value ?? string.Empty, length)); }

        internal static string Cut(string s, int length)
        {
            return s.Length > length ? s.Substring(0, length) : s;
        }
    }

    /// <summary>
    /// Messages of the master-data objects, worksheets and jobs.
    /// </summary>
    internal static class mdText
    {
        public const string MSG_NO_RECORD = "No record is loaded.";
        public const string MSG_CODE_REQUIRED = "{0}: a code must be entered.";
        public const string MSG_CODE_EXISTS = "{0}: the code {1} already exists.";
        public const string MSG_NAME_REQUIRED = "{0}: a name must be entered.";
        public const string MSG_NOTHING_ACCEPTED = "No line of the worksheet is accepted.";
        public const string MSG_NO_SUPPLIER = "Supplier {0} does not exist.";
        public const string MSG_ITEM_CODE_EXISTS = "An item with the code {0} already exists.";
    }
}
