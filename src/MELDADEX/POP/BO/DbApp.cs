using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The program's own data objects: its configuration and the command objects (DO) over its
    /// tables.
    /// </summary>
    public class DbApp
    {
        private readonly DbAppConfig _config = new DbAppConfig();
        private readonly DbAppDO _do = new DbAppDO();

        /// <summary>The program's configuration (table POP_Config).</summary>
        public DbAppConfig Config { get { return _config; } }

        /// <summary>The command objects.</summary>
        public DbAppDO DO { get { return _do; } }
    }

    /// <summary>
    /// Reads and writes the order options (<see cref="ConfigApp"/>) as name/value rows of POP_Config.
    /// </summary>
    public class DbAppConfig
    {
        private static IEnumerable<PropertyInfo> Options()
        {
            return typeof(ConfigApp).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite);
        }

        /// <summary>Writes every option inside the transaction.</summary>
        public void WriteConfig(ConfigApp config, SqlTransaction trn)
        {
            foreach (PropertyInfo p in Options())
            {
                string value = Convert.ToString(p.GetValue(config, null), CultureInfo.InvariantCulture);
                SqlParameter[] prms = { new SqlParameter("@N", p.Name), new SqlParameter("@V", (object)value ?? DBNull.Value) };
                if (SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POP_Config SET Value = @V WHERE Name = @N", prms) == 0)
                    SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "INSERT INTO POP_Config (Name, Value) VALUES (@N, @V)",
                        new SqlParameter("@N", p.Name), new SqlParameter("@V", (object)value ?? DBNull.Value));
            }
        }

        /// <summary>Fills the options from the stored rows (options not stored keep their value).</summary>
        public void ReadConfig(ConfigApp config, SqlConnection cn)
        {
            DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT Name, Value FROM POP_Config");
            Dictionary<string, string> v = ds.Tables[0].Rows.Cast<DataRow>()
                .GroupBy(r => Convert.ToString(r["Name"]), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => Convert.ToString(g.Last()["Value"]), StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in Options())
            {
                string s;
                if (!v.TryGetValue(p.Name, out s) || s == null) continue;
                try { p.SetValue(config, Convert.ChangeType(s, p.PropertyType, CultureInfo.InvariantCulture), null); }
                catch (FormatException) { }
            }
        }
    }

    /// <summary>
    /// The command objects over the program's tables.
    /// </summary>
    public partial class DbAppDO
    {
        private readonly CommandOrder _order = new CommandOrder();
        private readonly CommandRmsOrder _rmsOrder = new CommandRmsOrder();
        private readonly CommandPOToInvoiceConfig _poToInvoice = new CommandPOToInvoiceConfig();
        private readonly CommandSupplier _supplier = new CommandSupplier();

        /// <summary>Orders (POD_Order, POD_OrderEntry).</summary>
        public CommandOrder Order { get { return _order; } }
        /// <summary>Links of orders to the host's purchase orders.</summary>
        public CommandRmsOrder RmsOrder { get { return _rmsOrder; } }
        /// <summary>Supplier discounts.</summary>
        public CommandSupplier Supplier { get { return _supplier; } }
        /// <summary>Franchise mappings that turn purchase orders into invoices.</summary>
        public CommandPOToInvoiceConfig CommandPOToInvoiceConfig { get { return _poToInvoice; } }
    }

    /// <summary>
    /// Commands over orders.
    /// </summary>
    public class CommandOrder
    {
        /// <summary>Sync GUIDs of the host purchase order lines with the IDs.</summary>
        public IEnumerable<Guid> GetSyncGuidsOfDeletedPurchaseOrderEntries(SqlConnection cn, int[] ids)
        {
            return Guids(cn, "PurchaseOrderEntry", ids);
        }

        /// <summary>Sync GUIDs of the order lines with the IDs.</summary>
        public IEnumerable<Guid> GetSyncGuidsOfDeletedPOD_OrderEntries(SqlConnection cn, int[] ids)
        {
            return Guids(cn, "POD_OrderEntry", ids);
        }

        private static IEnumerable<Guid> Guids(SqlConnection cn, string table, int[] ids)
        {
            List<Guid> list = new List<Guid>();
            if (ids == null || ids.Length == 0) return list;
            string inList = string.Join(",", ids.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
            DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT SyncGuid FROM " + table + " WHERE ID IN (" + inList + ")");
            foreach (DataRow r in ds.Tables[0].Rows)
                if (r[0] is Guid) list.Add((Guid)r[0]);
            return list;
        }

        /// <summary>Sets the restock level and reorder point of an item.</summary>
        public void UpdateItemTable(SqlConnection cn, int itemId, double restockLevel, double reorderPoint)
        {
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                "UPDATE Item SET RestockLevel = @R, ReorderPoint = @P, LastUpdated = @Now WHERE ID = @ID",
                new SqlParameter("@R", restockLevel), new SqlParameter("@P", reorderPoint), new SqlParameter("@Now", DateTime.Now),
                new SqlParameter("@ID", itemId));
        }

        /// <summary>The type of an order.</summary>
        public PurchaseOrderType GetOrderTypeFromOrderId(string connectionString, int orderId)
        {
            object v = SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT DocType FROM POD_Order WHERE ID = @ID",
                new SqlParameter("@ID", orderId));
            return v == null || v == DBNull.Value ? PurchaseOrderType.PurchaseOrder : (PurchaseOrderType)Convert.ToInt32(v);
        }
    }

    /// <summary>
    /// Commands over the links of orders to the host's purchase orders.
    /// </summary>
    public class CommandRmsOrder
    {
        /// <summary>Records that the order linked to a host purchase order changed.</summary>
        public void UpdatePOD_OrderUpdateHistory(SqlConnection cn, int rmsId)
        {
            UpdatePOD_OrderUpdateHistory(cn, rmsId, null);
        }

        /// <summary>Records that the order linked to a host purchase order changed (inside a transaction when given).</summary>
        public void UpdatePOD_OrderUpdateHistory(SqlConnection cn, int rmsId, SqlTransaction trn)
        {
            if (rmsId == 0) return;
            const string sql = "INSERT INTO POP_OrderUpdateHistory (RmsID, DateUpdated) VALUES (@R, @D)";
            SqlParameter[] prms = { new SqlParameter("@R", rmsId), new SqlParameter("@D", DateTime.Now) };
            if (trn != null) SqlHelper.ExecuteNonQuery(trn, CommandType.Text, sql, prms);
            else SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sql, prms);
        }

        /// <summary>Adds a (signed) quantity to the committed quantity of an item.</summary>
        public void UpdateItemQtyCommited(SqlTransaction trn, double quantity, int itemId)
        {
            SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE Item SET QuantityCommitted = QuantityCommitted + @Q WHERE ID = @ID",
                new SqlParameter("@Q", quantity), new SqlParameter("@ID", itemId));
        }
    }

    /// <summary>
    /// Franchise mappings (table POP_FranMapping): suppliers and stores whose purchase orders
    /// become invoices of the franchise.
    /// </summary>
    public class CommandPOToInvoiceConfig
    {
        /// <summary>Mapping type of a supplier.</summary>
        public const int MAP_SUPPLIER = 0;
        /// <summary>Mapping type of a store.</summary>
        public const int MAP_STORE = 1;

        /// <summary>The mapping rows of a supplier.</summary>
        public DataSet SelectSupplierFromFranMapping(string connectionString, int supplierId)
        {
            return Select(connectionString, MAP_SUPPLIER, supplierId);
        }

        /// <summary>The mapping rows of a store.</summary>
        public DataSet SelectStoreFromFranMapping(string connectionString, int storeId)
        {
            return Select(connectionString, MAP_STORE, storeId);
        }

        private static DataSet Select(string connectionString, int type, int id)
        {
            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text,
                "SELECT ID, MappingType, LocalID, FranID FROM POP_FranMapping WHERE MappingType = @T AND LocalID = @ID",
                new SqlParameter("@T", type), new SqlParameter("@ID", id));
        }
    }
}

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Commands over supplier data of the program (table POA_SupplierDiscount).
    /// </summary>
    public class CommandSupplier
    {
        /// <summary>
        /// Records a discount of a supplier on an item (in a unit of measure) for a period: the
        /// discount rate in percent, from a minimum quantity.
        /// </summary>
        public int InsertSupplierDiscount(string connectionString, int supplierId, int promoType, int itemId, DateTime startDate,
            DateTime endDate, int uomId, double minQuantity, double discount)
        {
            object id = SqlHelper.ExecuteScalar(connectionString, CommandType.Text,
                "INSERT INTO POA_SupplierDiscount (SupplierID, PromoType, EntryType, EntryID, UOMID, StartDate, EndDate, MinQuantity, Discount) " +
                "VALUES (@S, @P, @T, @E, @U, @From, @To, @Q, @D); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@S", supplierId), new SqlParameter("@P", promoType), new SqlParameter("@T", (object)SUPPLIER_DISCOUNT_ITEM),
                new SqlParameter("@E", itemId), new SqlParameter("@U", uomId), new SqlParameter("@From", startDate), new SqlParameter("@To", endDate),
                new SqlParameter("@Q", minQuantity), new SqlParameter("@D", discount));
            return Convert.ToInt32(id);
        }

        /// <summary>Entry type of a discount on one item.</summary>
        public const int SUPPLIER_DISCOUNT_ITEM = 1;
    }
}
