using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The data objects over the host's (store database) tables: the session they run in, the
    /// command objects (DO) and record readers.
    /// </summary>
    public class DbRms
    {
        private readonly SessionRMS _session;
        private readonly DbRmsDO _do;
        private readonly DbRmsRecord _record;

        /// <summary>Creates the data objects of a session.</summary>
        public DbRms(SessionRMS session)
        {
            _session = session;
            _do = new DbRmsDO();
            _record = new DbRmsRecord(session);
        }

        /// <summary>The session (store database, store, texts).</summary>
        public SessionRMS Session { get { return _session; } }

        /// <summary>The command objects.</summary>
        public DbRmsDO DO { get { return _do; } }

        /// <summary>Reads single records.</summary>
        public DbRmsRecord Record { get { return _record; } }
    }

    /// <summary>
    /// The command objects over the host's tables.
    /// </summary>
    public partial class DbRmsDO
    {
        private readonly CommandGMROI _gmroi = new CommandGMROI();
        private readonly CommandItems _items = new CommandItems();
        private readonly CommandItemMessage _itemMessage = new CommandItemMessage();
        private readonly CommandConfiguration _configuration = new CommandConfiguration();

        /// <summary>Whether the database holds what the GMROI figures need.</summary>
        public CommandGMROI CommandGMROI { get { return _gmroi; } }
        /// <summary>Item look-ups by ID, lookup code or alias.</summary>
        public CommandItems CommandItems { get { return _items; } }
        /// <summary>Item taxes and messages.</summary>
        public CommandItemMessage CommandItemMessage { get { return _itemMessage; } }
        /// <summary>The store's configuration.</summary>
        public CommandConfiguration CommandConfiguration { get { return _configuration; } }
    }

    /// <summary>
    /// Checks for the GMROI (gross margin return on inventory) figures.
    /// </summary>
    public class CommandGMROI
    {
        /// <summary>
        /// True when the database has the sales history the figures are calculated from
        /// (TransactionEntry with its Cost column).
        /// </summary>
        public bool IsDBCompatibleForGMROI(string connectionString)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                object v = SqlHelper.ExecuteScalar(cn, CommandType.Text,
                    "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @T AND COLUMN_NAME = @C",
                    new SqlParameter("@T", "TransactionEntry"), new SqlParameter("@C", "Cost"));
                return v != null && v != DBNull.Value && Convert.ToInt32(v) > 0;
            }
        }
    }

    /// <summary>
    /// Item look-ups (the rows carry ItemID, ItemLookupCode, Description, ItemType, Cost and the
    /// supplier line of the item's main supplier as ItemSupplierID).
    /// </summary>
    public class CommandItems
    {
        private const string SELECT =
            "SELECT I.ID, I.ID AS ItemID, I.ItemLookupCode, I.Description, I.ItemType, I.Quantity, I.Cost, I.Price, I.SupplierID, " +
            "I.SerialNumberCount, I.Inactive, I.DoNotOrder, ISNULL(SL.ID, 0) AS ItemSupplierID FROM Item I " +
            "LEFT JOIN SupplierList SL ON SL.ItemID = I.ID AND SL.SupplierID = I.SupplierID ";

        /// <summary>The item with the ID.</summary>
        public DataSet GetItemByID(SqlConnection cn, int id)
        {
            return SqlHelper.ExecuteDataset(cn, CommandType.Text, SELECT + "WHERE I.ID = @ID", new SqlParameter("@ID", id));
        }

        /// <summary>The item with the lookup code.</summary>
        public DataSet GetItemByItemLookupCode(SqlConnection cn, string code)
        {
            return SqlHelper.ExecuteDataset(cn, CommandType.Text, SELECT + "WHERE I.ItemLookupCode = @Code",
                new SqlParameter("@Code", (object)code ?? string.Empty));
        }

        /// <summary>The item with the lookup code, or else the item with the alias.</summary>
        public DataSet GetItemByItemLookupCodeOrAlias(SqlConnection cn, string code)
        {
            DataSet ds = GetItemByItemLookupCode(cn, code);
            if (ds.Tables[0].Rows.Count > 0)
                return ds;
            return SqlHelper.ExecuteDataset(cn, CommandType.Text,
                SELECT + "WHERE I.ID IN (SELECT A.ItemID FROM Alias A WHERE A.Alias = @Code)", new SqlParameter("@Code", (object)code ?? string.Empty));
        }
    }

    /// <summary>
    /// Item taxes and item messages.
    /// </summary>
    public class CommandItemMessage
    {
        /// <summary>Every item tax (ID, Code, Description).</summary>
        public DataTable SelectAllItemTax(SqlConnection cn)
        {
            return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, Description FROM ItemTax ORDER BY Code").Tables[0];
        }
    }

    /// <summary>
    /// Reads single records of the host's tables.
    /// </summary>
    public class DbRmsRecord
    {
        private readonly SessionRMS _session;

        internal DbRmsRecord(SessionRMS session) { _session = session; }

        /// <summary>
        /// A supplier by <see cref="LookupType"/>: ID, code or name; null when there is none.
        /// </summary>
        public recSupplier GetSupplier(object key, int lookupType, SqlTransaction trn)
        {
            string k = Convert.ToString(key);
            if (string.IsNullOrEmpty(k)) return null;
            int id = 0;
            if (lookupType == (int)LookupType.ID && !int.TryParse(k, out id)) return null;
            string col = lookupType == (int)LookupType.ID ? "ID" : lookupType == (int)LookupType.Name ? "SupplierName" : "Code";
            string sql = "SELECT ID, Code, SupplierName FROM Supplier WHERE " + col + " = @K";
            SqlParameter p = new SqlParameter("@K", lookupType == (int)LookupType.ID ? (object)id : k);
            DataSet ds;
            if (trn != null)
                ds = SqlHelper.ExecuteDataset(trn, CommandType.Text, sql, p);
            else
                using (SqlConnection cn = new SqlConnection(_session.ConnectionString))
                {
                    cn.Open();
                    ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, p);
                }
            if (ds.Tables[0].Rows.Count == 0) return null;
            DataRow r = ds.Tables[0].Rows[0];
            return new recSupplier { ID = Convert.ToInt32(r["ID"]), Code = Convert.ToString(r["Code"]), Name = Convert.ToString(r["SupplierName"]) };
        }
    }
}
