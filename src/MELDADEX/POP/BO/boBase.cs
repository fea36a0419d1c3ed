using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Base of the business objects: the business rule they belong to, their storage and the
    /// events through which they ask the user and report edited columns.
    /// </summary>
    public class boBase
    {
        #region Variables

        private readonly BusinessRule _brule;
        private DataSet _ds;

        #endregion

        #region Events

        /// <summary>Raised when the object needs the user to confirm an action.</summary>
        public event ConfirmActionEventHandler ConfirmAction;

        /// <summary>Raised after a column of the document changed through the object.</summary>
        public event ColumnChangeEventHandler ColumnChanged;

        #endregion

        /// <summary>
        /// Creates the object for a business rule.
        /// </summary>
        public boBase(BusinessRule brule)
        {
            _brule = brule;
        }

        #region Properties

        /// <summary>
        /// The rows of the document (header and line tables). Column changes of every table are
        /// reported through <see cref="ColumnChanged"/>.
        /// </summary>
        protected DataSet _storage
        {
            get { return _ds; }
            set
            {
                _ds = value;
                if (_ds != null)
                    foreach (DataTable t in _ds.Tables)
                        t.ColumnChanged += (s, e) => OnColumnChanged(e.Column, e.Row);
            }
        }

        /// <summary>
        /// Empties the storage and takes the rows of <paramref name="ds"/> (same tables) into it,
        /// keeping the data set the cards' grids are bound to (they bind it once, when built).
        /// </summary>
        protected void Reset(DataSet ds)
        {
            _storage.EnforceConstraints = false;
            _storage.Clear();
            if (ds != null)
                foreach (DataTable t in ds.Tables)
                    foreach (DataRow r in t.Rows)
                        _storage.Tables[t.TableName].ImportRow(r);
            _storage.EnforceConstraints = true;
        }

        /// <summary>The business rule (session, configuration, data objects).</summary>
        public BusinessRule BRule { get { return _brule; } }

        /// <summary>The document's rows.</summary>
        public DataSet Storage { get { return _storage; } }

        /// <summary>True while the storage holds unsaved changes.</summary>
        public virtual bool HasChanges
        {
            get { return _storage != null && _storage.HasChanges(); }
        }

        /// <summary>Connection string of the store database.</summary>
        protected string ConnectionString
        {
            get { return _brule.Session.ConnectionString; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Asks the user through <see cref="ConfirmAction"/>; without a handler the default answer
        /// is returned.
        /// </summary>
        protected DialogResult Confirm(string number, string message, MessageBoxButtons buttons, DialogResult defaultResult)
        {
            boConfirmActionEventArgs e = new boConfirmActionEventArgs(number, message, buttons,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, defaultResult);
            ConfirmActionEventHandler h = ConfirmAction;
            if (h != null)
                h(this, e);
            return e.Result;
        }

        /// <summary>Asks a yes/no question (default yes).</summary>
        internal DialogResult Ask(string number, string message)
        {
            return Confirm(number, message, MessageBoxButtons.YesNo, DialogResult.Yes);
        }

        /// <summary>
        /// Tells listeners that a column of a row changed.
        /// </summary>
        protected void OnColumnChanged(DataColumn column, DataRow row)
        {
            ColumnChangeEventHandler h = ColumnChanged;
            if (h != null && column != null)
            {
                h(this, new boColumnChangeEventArgs(column.Table.TableName, column.ColumnName, row));
                // the cards follow a line's extended cost and a document's total and tax as ExtAmount
                if (column.ColumnName == "ExtendedCost" || column.ColumnName == "TotalAmount" || column.ColumnName == "TotalTax")
                    h(this, new boColumnChangeEventArgs(column.Table.TableName, "ExtAmount", row));
            }
        }

        /// <summary>
        /// Opens a connection to the store database; the caller disposes it.
        /// </summary>
        protected SqlConnection OpenConnection()
        {
            SqlConnection cn = new SqlConnection(ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Fills a table of the storage from a query (the table keeps its declared columns).
        /// </summary>
        protected void Fill(SqlConnection cn, SqlTransaction trn, DataTable table, string sql, params SqlParameter[] prms)
        {
            DataSet ds = trn != null
                ? SqlHelper.ExecuteDataset(trn, CommandType.Text, sql, prms)
                : SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, prms);
            table.BeginLoadData();
            foreach (DataRow src in ds.Tables[0].Rows)
            {
                DataRow dst = table.NewRow();
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    if (!table.Columns.Contains(col.ColumnName)) continue;
                    object v = src[col];
                    DataColumn dc = table.Columns[col.ColumnName];
                    if (v == DBNull.Value)
                    {
                        if (!dc.AllowDBNull) continue;
                        dst[dc] = DBNull.Value;
                    }
                    else
                        dst[dc] = dc.DataType == v.GetType() ? v : Convert.ChangeType(v, dc.DataType);
                }
                table.Rows.Add(dst);
            }
            table.EndLoadData();
        }

        /// <summary>
        /// Runs a statement with parameters inside the transaction.
        /// </summary>
        protected static int Exec(SqlTransaction trn, string sql, params SqlParameter[] prms)
        {
            return SqlHelper.ExecuteNonQuery(trn, CommandType.Text, sql, prms);
        }

        /// <summary>
        /// Runs a query for one value inside the transaction (or on the connection).
        /// </summary>
        protected static object Scalar(SqlConnection cn, SqlTransaction trn, string sql, params SqlParameter[] prms)
        {
            object v = trn != null
                ? SqlHelper.ExecuteScalar(trn, CommandType.Text, sql, prms)
                : SqlHelper.ExecuteScalar(cn, CommandType.Text, sql, prms);
            return v == DBNull.Value ? null : v;
        }

        /// <summary>
        /// Inserts a row and returns its new identity.
        /// </summary>
        protected static int Insert(SqlTransaction trn, string sql, params SqlParameter[] prms)
        {
            object v = SqlHelper.ExecuteScalar(trn, CommandType.Text, sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", prms);
            return Convert.ToInt32(v);
        }

        /// <summary>
        /// A parameter for a value; null becomes DBNull.
        /// </summary>
        protected static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Adds a column to a table.
        /// </summary>
        protected static DataColumn Col(DataTable t, string name, Type type, object defaultValue)
        {
            DataColumn c = t.Columns.Add(name, type);
            if (defaultValue != null)
                c.DefaultValue = defaultValue;
            return c;
        }

        #endregion
    }
}
