using System;
using System.Collections;
using System.Linq;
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
        private readonly DbRmsSelect _select;

        /// <summary>Creates the data objects of a session.</summary>
        public DbRms(SessionRMS session)
        {
            _session = session;
            _do = new DbRmsDO();
            _record = new DbRmsRecord(session);
            _select = new DbRmsSelect(session);
        }

        /// <summary>Fills lists from their views.</summary>
        public DbRmsSelect Select { get { return _select; } }

        /// <summary>
        /// How many other rows (ID not <paramref name="id"/>) of a table already hold a value in a
        /// column; 0 when the value is free.
        /// </summary>
        public int CheckTableCode(string table, string column, object value, SqlConnection cn, SqlTransaction trn, int id)
        {
            string sql = "SELECT COUNT(*) FROM [" + table.Replace("]", "") + "] WHERE [" + column.Replace("]", "") + "] = @V AND ID <> @ID";
            SqlParameter[] prms = { new SqlParameter("@V", value ?? DBNull.Value), new SqlParameter("@ID", id) };
            object n = trn != null ? SqlHelper.ExecuteScalar(trn, CommandType.Text, sql, prms) : SqlHelper.ExecuteScalar(cn, CommandType.Text, sql, prms);
            return n == null || n == DBNull.Value ? 0 : Convert.ToInt32(n);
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
        private readonly CommandItem _item = new CommandItem();
        private readonly CommandQuantityDiscount _quantityDiscount = new CommandQuantityDiscount();
        private readonly CommandPurchaseLimit _purchaseLimit = new CommandPurchaseLimit();

        /// <summary>Item aliases, reorder numbers, tag-along and lookup code numbering.</summary>
        public CommandItem CommandItem { get { return _item; } }
        /// <summary>Quantity discount schemes (host table QuantityDiscount).</summary>
        public CommandQuantityDiscount CommandQuantityDiscount { get { return _quantityDiscount; } }
        /// <summary>The lists a purchase limit is set for.</summary>
        public CommandPurchaseLimit CommandPurchaseLimit { get { return _purchaseLimit; } }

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
    /// supplier line of the item's main supplier as ItemSupplierID; by ID or code also BinLocation
    /// and the Department and Category names, which the physical inventory quick scan reads).
    /// </summary>
    public class CommandItems
    {
        private const string SELECT =
            "SELECT I.ID, I.ID AS ItemID, I.ItemLookupCode, I.Description, I.ItemType, I.Quantity, I.Cost, I.Price, I.SupplierID, " +
            "I.SerialNumberCount, I.Inactive, I.DoNotOrder, SL.SupplierID AS ItemSupplierID, I.BinLocation, " +
            "ISNULL(D.Name, '') AS Department, ISNULL(C.Name, '') AS Category FROM Item I " +
            "LEFT JOIN SupplierList SL ON SL.ItemID = I.ID AND SL.SupplierID = I.SupplierID " +
            "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID ";

        /// <summary>As SELECT, one row for each supplier the item is listed with (ItemSupplierID).</summary>
        private const string SELECT_SUPPLIERS =
            "SELECT I.ID, I.ID AS ItemID, I.ItemLookupCode, I.Description, I.ItemType, I.Quantity, I.Cost, I.Price, I.SupplierID, " +
            "I.SerialNumberCount, I.Inactive, I.DoNotOrder, SL.SupplierID AS ItemSupplierID FROM Item I " +
            "LEFT JOIN SupplierList SL ON SL.ItemID = I.ID ";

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

        /// <summary>
        /// The item with the lookup code, or else the item with the alias: a row for each supplier
        /// it is listed with (the order cards check the order's supplier among them).
        /// </summary>
        public DataSet GetItemByItemLookupCodeOrAlias(SqlConnection cn, string code)
        {
            DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, SELECT_SUPPLIERS + "WHERE I.ItemLookupCode = @Code",
                new SqlParameter("@Code", (object)code ?? string.Empty));
            if (ds.Tables[0].Rows.Count > 0)
                return ds;
            return SqlHelper.ExecuteDataset(cn, CommandType.Text,
                SELECT_SUPPLIERS + "WHERE I.ID IN (SELECT A.ItemID FROM Alias A WHERE A.Alias = @Code)", new SqlParameter("@Code", (object)code ?? string.Empty));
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

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Fills list data sets from list views.
    /// </summary>
    public class DbRmsSelect
    {
        private readonly SessionRMS _session;

        internal DbRmsSelect(SessionRMS session) { _session = session; }

        /// <summary>Loads the rows of a list view into the first table of the data set (columns added as needed).</summary>
        public void FillList(DataSet data, rrTableView view)
        {
            DataTable rows = view.Load(_session.ConnectionString);
            if (data.Tables.Count == 0)
            {
                DataTable t = rows.Copy();
                data.Tables.Add(t);
                return;
            }
            data.Tables[0].Merge(rows, false, MissingSchemaAction.Add);
        }
    }

    /// <summary>
    /// Commands over items: aliases, reorder numbers, tag-along items and lookup code numbering.
    /// </summary>
    public class CommandItem
    {
        private static DataSet Query(SqlConnection cn, string sql, params SqlParameter[] prms)
        {
            bool open = cn.State == ConnectionState.Open;
            if (!open) cn.Open();
            try { return SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, prms); }
            finally { if (!open) cn.Close(); }
        }

        /// <summary>The aliases containing the text, with their items' lookup codes (Alias, ItemLookupCode, ItemID).</summary>
        public DataSet SelectItemAliasSearch(SqlConnection cn, string text)
        {
            return Query(cn, "SELECT A.Alias, I.ItemLookupCode, A.ItemID FROM Alias A INNER JOIN Item I ON I.ID = A.ItemID WHERE A.Alias LIKE @T",
                new SqlParameter("@T", "%" + (text ?? string.Empty) + "%"));
        }

        /// <summary>The items whose supplier reorder number contains the text (ItemLookupCode, ReorderNumber).</summary>
        public DataSet SelectItemReorderNumberSearch(SqlConnection cn, string text)
        {
            return Query(cn, "SELECT DISTINCT I.ItemLookupCode, SL.ReorderNumber FROM SupplierList SL INNER JOIN Item I ON I.ID = SL.ItemID WHERE SL.ReorderNumber LIKE @T",
                new SqlParameter("@T", "%" + (text ?? string.Empty) + "%"));
        }

        /// <summary>True when another alias row (ID not <paramref name="aliasId"/>) or an item lookup code already has the alias.</summary>
        public bool IsDuplicateAlias(SqlConnection cn, string alias, int aliasId)
        {
            DataSet ds = Query(cn, "SELECT (SELECT COUNT(*) FROM Alias WHERE Alias = @A AND ID <> @ID) + (SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @A)",
                new SqlParameter("@A", alias ?? string.Empty), new SqlParameter("@ID", aliasId));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// True when making <paramref name="tagAlongItemId"/> the tag-along item of
        /// <paramref name="itemId"/> would close a loop (the tag-along chain leads back).
        /// </summary>
        public bool IsCircularReference(SqlConnection cn, int tagAlongItemId, int itemId)
        {
            if (tagAlongItemId == 0) return false;
            if (tagAlongItemId == itemId) return true;
            DataSet cols = Query(cn, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Item' AND COLUMN_NAME = 'TagAlongItem'");
            if (Convert.ToInt32(cols.Tables[0].Rows[0][0]) == 0) return false;
            int current = tagAlongItemId;
            for (int i = 0; i < 100 && current != 0; i++)
            {
                DataSet ds = Query(cn, "SELECT TagAlongItem FROM Item WHERE ID = @ID", new SqlParameter("@ID", current));
                if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0] == DBNull.Value) return false;
                current = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                if (current == itemId) return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the next automatic item lookup code of the store (the number in
        /// Configuration.NextItemLookupCode, skipping codes in use): ("OK", code), or
        /// ("Exception", message).
        /// </summary>
        public Tuple<string, string> GetNewAutoItemLookupCode(SqlConnection cn)
        {
            try
            {
                bool open = cn.State == ConnectionState.Open;
                if (!open) cn.Open();
                try
                {
                    using (SqlTransaction trn = cn.BeginTransaction())
                    {
                        object v = SqlHelper.ExecuteScalar(trn, CommandType.Text, "SELECT NextItemLookupCode FROM Configuration");
                        long next = v == null || v == DBNull.Value ? 1 : Convert.ToInt64(v);
                        while (Convert.ToInt32(SqlHelper.ExecuteScalar(trn, CommandType.Text, "SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @C",
                            new SqlParameter("@C", next.ToString()))) > 0)
                            next++;
                        SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE Configuration SET NextItemLookupCode = @N", new SqlParameter("@N", next + 1));
                        trn.Commit();
                        return Tuple.Create("OK", next.ToString());
                    }
                }
                finally { if (!open) cn.Close(); }
            }
            catch (SqlException ex)
            {
                return Tuple.Create("Exception", ex.Message);
            }
        }
    }

    /// <summary>
    /// Quantity discount schemes (host table QuantityDiscount); values come as column/value pairs.
    /// </summary>
    public class CommandQuantityDiscount
    {
        private static string[] Columns(Hashtable values)
        {
            return values.Keys.Cast<object>().Select(k => Convert.ToString(k)).Where(k => k != "ID").OrderBy(k => k).ToArray();
        }

        private static SqlParameter[] Params(Hashtable values, string[] cols)
        {
            return cols.Select(c => new SqlParameter("@" + c, values[c] ?? DBNull.Value)).ToArray();
        }

        /// <summary>The scheme with the ID.</summary>
        public DataSet SelectQuantityDiscount(SqlConnection cn, int id)
        {
            bool open = cn.State == ConnectionState.Open;
            if (!open) cn.Open();
            try { return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM QuantityDiscount WHERE ID = @ID", new SqlParameter("@ID", id)); }
            finally { if (!open) cn.Close(); }
        }

        /// <summary>Updates the scheme with the values' ID; returns the rows changed (0 when it does not exist).</summary>
        public int UpdateQuantityDiscount(SqlTransaction trn, Hashtable values)
        {
            string[] cols = Columns(values);
            int id = Convert.ToInt32(values["ID"]);
            if (id <= 0) return 0;
            return SqlHelper.ExecuteNonQuery(trn, CommandType.Text,
                "UPDATE QuantityDiscount SET " + string.Join(", ", cols.Select(c => "[" + c + "] = @" + c).ToArray()) + " WHERE ID = @ID",
                Params(values, cols).Concat(new[] { new SqlParameter("@ID", id) }).ToArray());
        }

        /// <summary>Adds a scheme; returns its ID.</summary>
        public int InsertQuantityDiscount(SqlTransaction trn, Hashtable values)
        {
            string[] cols = Columns(values);
            object id = SqlHelper.ExecuteScalar(trn, CommandType.Text,
                "INSERT INTO QuantityDiscount (" + string.Join(", ", cols.Select(c => "[" + c + "]").ToArray()) + ") VALUES (" +
                string.Join(", ", cols.Select(c => "@" + c).ToArray()) + "); SELECT CAST(SCOPE_IDENTITY() AS int)", Params(values, cols));
            return Convert.ToInt32(id);
        }

        /// <summary>Removes a scheme; items using it keep no scheme.</summary>
        public void DeleteQuantityDiscount(SqlTransaction trn, int id)
        {
            SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE Item SET QuantityDiscountID = 0 WHERE QuantityDiscountID = @ID", new SqlParameter("@ID", id));
            SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "DELETE FROM QuantityDiscount WHERE ID = @ID", new SqlParameter("@ID", id));
        }
    }

    /// <summary>
    /// The lists a purchase limit is given to (customers, account types) or counted on
    /// (departments, categories, items).
    /// </summary>
    public class CommandPurchaseLimit
    {
        private static DataSet Query(SqlConnection cn, string sql)
        {
            bool open = cn.State == ConnectionState.Open;
            if (!open) cn.Open();
            try { return SqlHelper.ExecuteDataset(cn, CommandType.Text, sql); }
            finally { if (!open) cn.Close(); }
        }

        public DataSet GetCustomer(SqlConnection cn)
        {
            return Query(cn, "SELECT ID, AccountNumber, FirstName, LastName, Company FROM Customer ORDER BY AccountNumber");
        }

        public DataSet GetAccountType(SqlConnection cn)
        {
            return Query(cn, "SELECT ID, Description FROM AccountType ORDER BY Description");
        }

        public DataSet GetDepartment(SqlConnection cn)
        {
            return Query(cn, "SELECT ID, Code, Name, 0 AS Points FROM Department ORDER BY Code");
        }

        public DataSet GetCategory(SqlConnection cn)
        {
            return Query(cn, "SELECT ID, Code, Name, 0 AS Points FROM Category ORDER BY Code");
        }

        public DataSet GetItem(SqlConnection cn)
        {
            return Query(cn, "SELECT ID, ItemLookupCode, Description, 0 AS Points FROM Item ORDER BY ItemLookupCode");
        }
    }
}
