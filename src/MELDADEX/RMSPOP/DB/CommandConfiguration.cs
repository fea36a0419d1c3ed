using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using MELDADEX.Common.Configuration;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Saves the store configuration the settings dialogs edit. A setting goes into the column of
    /// the host table Configuration that holds it; a setting the host table has no column for is
    /// kept in the program's table POP_Config (one row per setting).
    /// </summary>
    public class CommandConfiguration
    {
        #region Constants
        private const string TBL_HOST = "Configuration";
        private const string EXT_KEY = "ConfigurationModelExt";
        #endregion

        #region Configuration
        /// <summary>Saves the store's general configuration (address, taxes, deposits, options ...).</summary>
        public void InsertIntoConfiguration(SqlTransaction transaction, clsConfiguration config)
        {
            Dictionary<string, object> l_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "StoreName", config.StoreName }, { "StoreAddress1", config.StoreAddress1 }, { "StoreAddress2", config.StoreAddress2 },
                { "StoreCity", config.StoreCity }, { "StoreState", config.StoreState }, { "StoreZip", config.StoreZip },
                { "StoreCountry", config.StoreCountry }, { "StorePhone", config.StorePhone }, { "StoreFax", config.StoreFax },
                { "StoreEmail", config.StoreEmail }, { "AccountingInterface", config.AccountingInterface },
                { "BackorderDeposit", config.BackorderDeposit }, { "BackOrderExpirationDays", config.BackOrderExpirationDays },
                { "LayawayDeposit", config.LayawayDeposit }, { "LayawayExpirationDays", config.LayawayExpirationDays },
                { "QuoteExpirationDays", config.QuoteExpirationDays }, { "WorkOrderDeposit", config.WorkOrderDeposit },
                { "WorkOrderDueDays", config.WorkOrderDueDays }, { "VoucherExpirationDays", config.VoucherExpirationDays },
                { "DefaultTenderID", config.defaultTenderId }, { "ItemTaxID", config.ItemTaxID }, { "TaxBasis", config.TaxBasis },
                { "TaxField", config.TaxField }, { "TaxSystem", config.TaxSystem }, { "VATDetailID", config.VATDetailID },
                { "VATRegistrationNumber", config.VATRegistrationNumber }, { "CostUpdateMethod", config.CostUpdateMethod },
                { "DefaultDistributionMethod", config.DefaultDistributionMethod }, { "PriceCalculationRule", config.PriceCalculationRule },
                { "UseLandedCost", config.UseLandedCost }, { "Options", config.Options }, { "Options2", config.Options2 },
                { "Options3", config.Options3 }, { "Options4", config.Options4 }
            };
            Save(transaction, config.StoreID, l_Values);
        }

        /// <summary>Saves the password policy.</summary>
        public void InsertPasswordPolicy(SqlTransaction transaction, clsConfiguration config)
        {
            Dictionary<string, object> l_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "AccountLockedCheck", config.AccountLockedCheck }, { "ComplexityRequired", config.ComplexityRequired },
                { "KeepPasswordHistory", config.KeepPasswordHistory }, { "LockOutAttempts", config.LockOutAttempts },
                { "LockOutPeriod", config.LockOutPeriod }, { "NoOfNumeric", config.NoOfNumeric },
                { "NoOfSpecialChar", config.NoOfSpecialChar }, { "NoOfUpperCase", config.NoOfUpperCase },
                { "PasswordExpireCheck", config.PasswordExpireCheck }, { "PasswordLength", config.PasswordLength },
                { "PasswordWillExpire", config.PasswordWillExpire }, { "ReminderPeriod", config.ReminderPeriod }
            };
            Save(transaction, config.StoreID, l_Values);
        }

        /// <summary>Saves the numbering of new items' lookup codes.</summary>
        public void InsertItemSettings(SqlTransaction transaction, clsConfiguration config)
        {
            Dictionary<string, object> l_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "IncrementNextNumberBy", config.IncrementNextNumberBy }, { "NextNumber", config.NextNumber },
                { "NumberFormat", config.NumberFormat }, { "UseAutonumberConfig", config.useAutonumberConfig }
            };
            Save(transaction, config.StoreID, l_Values);
        }

        /// <summary>True when new items get their lookup codes automatically.</summary>
        public bool GetStatusUseAutoNumberConfig(SqlConnection connection)
        {
            DataRow l_Row = ReadSettings(connection, null);
            return Data.Bool(l_Row, "UseAutonumberConfig");
        }

        /// <summary>
        /// The store's settings: the host's Configuration row with the program's own settings
        /// (POP_Config) added as further columns.
        /// </summary>
        public static DataRow ReadSettings(SqlConnection connection, SqlTransaction transaction)
        {
            DataTable l_Table = new DataTable(TBL_HOST);
            using (SqlCommand l_Cmd = new SqlCommand("SELECT TOP 1 * FROM Configuration", connection, transaction))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
                l_Da.Fill(l_Table);
            if (l_Table.Rows.Count == 0)
                return null;
            DataRow l_Row = l_Table.Rows[0];
            if (!HasOwnTable(connection, transaction))
                return l_Row;
            using (SqlCommand l_Cmd = new SqlCommand("SELECT Name, Value FROM POP_Config", connection, transaction))
            {
                using (SqlDataReader l_Rd = l_Cmd.ExecuteReader())
                {
                    List<KeyValuePair<string, string>> l_Own = new List<KeyValuePair<string, string>>();
                    while (l_Rd.Read())
                        l_Own.Add(new KeyValuePair<string, string>(l_Rd.GetString(0), l_Rd.IsDBNull(1) ? null : l_Rd.GetString(1)));
                    l_Rd.Close();
                    foreach (KeyValuePair<string, string> kv in l_Own)
                    {
                        if (l_Table.Columns.Contains(kv.Key))
                            continue;
                        l_Table.Columns.Add(kv.Key, typeof(string));
                        l_Row[kv.Key] = (object)kv.Value ?? DBNull.Value;
                    }
                }
            }
            return l_Row;
        }

        private static bool HasOwnTable(SqlConnection connection, SqlTransaction transaction)
        {
            using (SqlCommand l_Cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'POP_Config'", connection, transaction))
                return Convert.ToInt32(l_Cmd.ExecuteScalar()) > 0;
        }

        private static void Save(SqlTransaction transaction, int storeId, Dictionary<string, object> values)
        {
            SqlConnection l_Cn = transaction.Connection;
            HashSet<string> l_Host = Data.GetColumns(l_Cn, transaction, TBL_HOST);
            StringBuilder l_Set = new StringBuilder();
            using (SqlCommand l_Cmd = new SqlCommand(string.Empty, l_Cn, transaction))
            {
                int n = 0;
                foreach (KeyValuePair<string, object> kv in values)
                {
                    if (!l_Host.Contains(kv.Key))
                        continue;
                    if (l_Set.Length > 0)
                        l_Set.Append(", ");
                    l_Set.Append("[").Append(kv.Key).Append("] = @p").Append(n);
                    l_Cmd.Parameters.AddWithValue("@p" + n, kv.Value ?? DBNull.Value);
                    n++;
                }
                if (l_Set.Length > 0)
                {
                    l_Cmd.CommandText = "UPDATE Configuration SET " + l_Set.ToString();
                    l_Cmd.ExecuteNonQuery();
                }
            }
            foreach (KeyValuePair<string, object> kv in values)
            {
                if (l_Host.Contains(kv.Key))
                    continue;
                SaveOwn(transaction, kv.Key, kv.Value);
            }
        }

        private static void SaveOwn(SqlTransaction transaction, string name, object value)
        {
            string l_Value = value == null ? null
                : value is bool ? ((bool)value ? "1" : "0")
                : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "IF EXISTS (SELECT * FROM POP_Config WHERE Name = @Name) "
                + "UPDATE POP_Config SET Value = @Value WHERE Name = @Name "
                + "ELSE INSERT INTO POP_Config (Name, Value) VALUES (@Name, @Value)",
                new SqlParameter("@Name", SqlDbType.NVarChar, 50) { Value = name },
                new SqlParameter("@Value", SqlDbType.NVarChar, 4000) { Value = (object)l_Value ?? DBNull.Value });
        }
        #endregion

        #region Item create tab
        /// <summary>The settings of the item creation tab (ID, Value, Data), from POP_ItemCreate.</summary>
        public DataTable LoadData_ItemCreateTab(SqlConnection connection)
        {
            DataTable l_Table = new DataTable("ItemCreate");
            using (SqlCommand l_Cmd = new SqlCommand("SELECT ID, Value, Data FROM POP_ItemCreate ORDER BY ID", connection))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
                l_Da.Fill(l_Table);
            return l_Table;
        }

        /// <summary>Replaces the settings of the item creation tab with the rows (ID, Value, Data).</summary>
        public void SaveItemCreate(DataTable table, SqlTransaction transaction)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "DELETE FROM POP_ItemCreate");
            foreach (DataRow l_Row in table.Rows)
            {
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    "INSERT INTO POP_ItemCreate (ID, Value, Data) VALUES (@ID, @Value, @Data)",
                    new SqlParameter("@ID", SqlDbType.NVarChar, 20) { Value = Convert.ToString(l_Row["ID"]) },
                    new SqlParameter("@Value", SqlDbType.NVarChar, 255) { Value = l_Row["Value"] == DBNull.Value ? (object)DBNull.Value : Convert.ToString(l_Row["Value"]) },
                    new SqlParameter("@Data", SqlDbType.NVarChar, 4000) { Value = table.Columns.Contains("Data") && l_Row["Data"] != DBNull.Value ? Convert.ToString(l_Row["Data"]) : (object)DBNull.Value });
            }
        }
        #endregion

        #region Extended configuration
        /// <summary>The extended configuration (central mode, server ...); defaults when none is saved.</summary>
        public ConfigurationModelExt GetConfigurationModelExtData()
        {
            string l_Xml = null;
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                DataRow l_Row = ReadSettings(l_Cn, null);
                if (l_Row != null)
                    l_Xml = Data.Str(l_Row, EXT_KEY);
            }
            if (string.IsNullOrEmpty(l_Xml))
                return new ConfigurationModelExt();
            XmlSerializer l_Ser = new XmlSerializer(typeof(ConfigurationModelExt));
            using (StringReader l_Reader = new StringReader(l_Xml))
                return (ConfigurationModelExt)l_Ser.Deserialize(l_Reader);
        }

        /// <summary>Saves the extended configuration.</summary>
        public void SaveConfigurationExtXmlData(SqlTransaction transaction, ConfigurationModelExt model)
        {
            XmlSerializer l_Ser = new XmlSerializer(typeof(ConfigurationModelExt));
            StringBuilder l_Xml = new StringBuilder();
            using (StringWriter l_Writer = new StringWriter(l_Xml))
                l_Ser.Serialize(l_Writer, model ?? new ConfigurationModelExt());
            SaveOwn(transaction, EXT_KEY, l_Xml.ToString());
        }

        /// <summary>Connection string the commands without a connection use.</summary>
        public static string ConnectionString { get; set; }
        #endregion
    }
}
