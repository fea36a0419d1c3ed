using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Base of the jobs the progress form runs: the progress event and the run entry points.
    /// A handler that sets <see cref="ProgressEventArgs.Cancelled"/> stops the job with a
    /// <see cref="CancellException"/>.
    /// </summary>
    public abstract class joBaseOne
    {
        private readonly BusinessRule _brule;

        /// <summary>Raised at each step of the job.</summary>
        public event ProgressHandler OnProgressStep;

        /// <summary>Creates the job for a business rule.</summary>
        protected joBaseOne(BusinessRule brule)
        {
            _brule = brule;
        }

        /// <summary>The business rule the job runs for.</summary>
        public BusinessRule BRule { get { return _brule; } }

        /// <summary>Connection string of the store database.</summary>
        protected string ConnectionString { get { return _brule.Session.ConnectionString; } }

        /// <summary>Runs the job; returns the number of records it wrote.</summary>
        public abstract int Run();

        /// <summary>Runs the job's second variant (buy-back orders); by default as <see cref="Run"/>.</summary>
        public virtual int MyRun()
        {
            return Run();
        }

        /// <summary>
        /// Reports a step; throws <see cref="CancellException"/> when the user cancels.
        /// </summary>
        protected void Step(int done, int total, string message)
        {
            ProgressHandler h = OnProgressStep;
            if (h == null)
                return;
            ProgressEventArgs e = new ProgressEventArgs(total <= 0 ? 100 : done * 100 / total, message, ProgressResultEnum.Ok);
            h(this, e);
            if (e.Cancelled)
                throw new CancellException();
        }

        /// <summary>Opens a connection to the store database.</summary>
        protected SqlConnection Open()
        {
            SqlConnection cn = new SqlConnection(ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>The rows of a query.</summary>
        protected static DataTable Query(SqlConnection cn, string sql, params SqlParameter[] prms)
        {
            return RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, prms).Tables[0];
        }

        /// <summary>The IDs of the rows a filter selects (all rows of the table without a filter).</summary>
        protected static int[] FilterIds(SqlConnection cn, RMSPOP.DB.rrFilterQuery filter, string table)
        {
            if (filter == null)
                return Query(cn, "SELECT ID FROM " + table).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
            using (SqlCommand cmd = filter.CreateCommand(cn, "ID"))
            {
                DataTable t = new DataTable();
                using (SqlDataReader rd = cmd.ExecuteReader())
                    t.Load(rd);
                return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
            }
        }
    }

    /// <summary>
    /// Base of the worksheets: the storage the grid binds to.
    /// </summary>
    public abstract class boWkshBase : boBase
    {
        /// <summary>Creates the worksheet for a business rule.</summary>
        protected boWkshBase(BusinessRule brule) : base(brule) { }

        /// <summary>Replaces the rows of the worksheet (by a job's calculation).</summary>
        internal void SetStorage(DataSet ds)
        {
            _storage.Clear();
            _storage.Merge(ds);
        }

        internal DataSet Data { get { return _storage; } set { _storage = value; } }

        /// <summary>
        /// Adds the row with the ID to the worksheet table, with its current values as new values
        /// (as the job reads them); false when it is there already or not found.
        /// </summary>
        protected bool AddRow(string table, int id, Func<SqlConnection, int[], DataTable> read)
        {
            if (_storage.Tables[table].Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r["ID"]) == id))
                return false;
            using (SqlConnection cn = OpenConnection())
            {
                DataTable t = read(cn, new[] { id });
                if (t.Rows.Count == 0)
                    return false;
                _storage.Tables[table].ImportRow(t.Rows[0]);
            }
            _storage.AcceptChanges();
            return true;
        }
    }

    /// <summary>
    /// A list of worksheet rows of one table, with the current row.
    /// </summary>
    public class borWkshList<T> where T : borRecord
    {
        private readonly Func<DataTable> _table;
        private readonly Func<DataRow, T> _create;
        private T _current;

        internal borWkshList(Func<DataTable> table, Func<DataRow, T> create)
        {
            _table = table;
            _create = create;
        }

        /// <summary>The current row.</summary>
        public T Current { get { return _current; } }

        /// <summary>Makes the row with the ID current.</summary>
        public bool Load(int id)
        {
            DataRow r = _table().Rows.Cast<DataRow>().FirstOrDefault(x => x.RowState != DataRowState.Deleted && Convert.ToInt32(x["ID"]) == id);
            _current = r == null ? null : _create(r);
            return r != null;
        }

        /// <summary>Makes the row of a grid view current.</summary>
        public bool Load(DataRowView row)
        {
            if (row == null || row.Row.Table != _table())
            {
                _current = null;
                return false;
            }
            _current = _create(row.Row);
            return true;
        }

        /// <summary>Makes a row of the list current.</summary>
        public bool Load(DataRow row)
        {
            if (row == null || row.Table != _table() || row.RowState == DataRowState.Deleted)
            {
                _current = null;
                return false;
            }
            _current = _create(row);
            return true;
        }

        /// <summary>Removes the current row.</summary>
        public bool Delete()
        {
            if (_current == null)
                return false;
            _current.Row.Delete();
            _current.Row.Table.AcceptChanges();
            _current = null;
            return true;
        }
    }
}
