/*
 * Writes the store configuration edited by the settings dialogs and reads it back as one row. Save
 * passes a group of named values to Update, which sets the Configuration columns that exist on
 * that table. Names with no column go to SaveOwn, which keeps each one as a text row in
 * POP_Config, and ReadSettings joins both back by adding POP_Config rows as extra string columns.
 * Writing methods take the caller's transaction and never commit it. Item-creation rows live in
 * POP_ItemCreate, and the extended configuration is one XML row in RR_Config read through the
 * static ConnectionString.
 */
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
        /// <summary>
        /// Written to the Text column only when the extended configuration row is first inserted.
        /// </summary>
        private const string EXT_KEY = "ConfigurationModelExt";
        /// <summary>
        /// Together with EXT_ID, identifies the RR_Config row that holds the extended
        /// configuration.
        /// </summary>
        private const int EXT_APP = 0;
        private const int EXT_ID = 1;
        #endregion

        #region Configuration
        /// <summary>Saves the store's general configuration (address, taxes, deposits, options ...).</summary>
        public void InsertIntoConfiguration(SqlTransaction transaction, clsConfiguration config)
        {
            // The keys are host column names; any name the host table lacks is saved to POP_Config
            // under the same key.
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
            // No key column is passed, so the UPDATE on Configuration has no WHERE clause and sets
            // every row of that table.
            Save(transaction, config.StoreID, l_Values);

            // The store's own row carries its name and address too.
            Dictionary<string, object> l_Store = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Name", config.StoreName }, { "Address1", config.StoreAddress1 }, { "Address2", config.StoreAddress2 },
                { "City", config.StoreCity }, { "State", config.StoreState }, { "Zip", config.StoreZip },
                { "Country", config.StoreCountry }, { "PhoneNumber", config.StorePhone }, { "FaxNumber", config.StoreFax }
            };
            // Only columns that Store has are set, and only on the row whose ID is the
            // configuration's StoreID.
            Update(transaction, "Store", l_Store, "ID", config.StoreID);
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
            // ReadSettings returns null when Configuration has no rows. The value comes from the
            // host column, or, when the host has none, from the "1" or "0" text that SaveOwn wrote
            // to POP_Config.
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
            // Without ORDER BY, TOP 1 takes whichever row the server returns first; Save sets its
            // columns on every row alike because its UPDATE has no WHERE.
            using (SqlCommand l_Cmd = new SqlCommand("SELECT TOP 1 * FROM Configuration", connection, transaction))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
                l_Da.Fill(l_Table);
            if (l_Table.Rows.Count == 0)
                return null;
            DataRow l_Row = l_Table.Rows[0];
            // Without POP_Config the host row is returned unchanged.
            if (!HasOwnTable(connection, transaction))
                return l_Row;
            using (SqlCommand l_Cmd = new SqlCommand("SELECT Name, Value FROM POP_Config", connection, transaction))
            {
                using (SqlDataReader l_Rd = l_Cmd.ExecuteReader())
                {
                    // All name and value pairs are buffered and the reader is closed before the
                    // table gets new columns; NULL values stay null.
                    List<KeyValuePair<string, string>> l_Own = new List<KeyValuePair<string, string>>();
                    while (l_Rd.Read())
                        l_Own.Add(new KeyValuePair<string, string>(Convert.ToString(l_Rd.GetValue(0)), l_Rd.IsDBNull(1) ? null : Convert.ToString(l_Rd.GetValue(1))));
                    l_Rd.Close();
                    foreach (KeyValuePair<string, string> kv in l_Own)
                    {
                        // A name that is already a host column is skipped, so the host value wins.
                        // Of repeated names in POP_Config, only the first one read is used.
                        if (l_Table.Columns.Contains(kv.Key))
                            continue;
                        l_Table.Columns.Add(kv.Key, typeof(string));
                        // A column added to a table that already holds the row starts as DBNull on
                        // that row, so the value is set here.
                        l_Row[kv.Key] = (object)kv.Value ?? DBNull.Value;
                    }
                }
            }
            return l_Row;
        }

        private static bool HasOwnTable(SqlConnection connection, SqlTransaction transaction)
        {
            // Matches the table name in any schema.
            using (SqlCommand l_Cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'POP_Config'", connection, transaction))
                return Convert.ToInt32(l_Cmd.ExecuteScalar()) > 0;
        }

        private static void Save(SqlTransaction transaction, int storeId, Dictionary<string, object> values)
        {
            // The returned set holds all of the host table's columns, not just those updated, and
            // it decides which keys go to POP_Config.
            HashSet<string> l_Host = Update(transaction, TBL_HOST, values, null, 0);
            foreach (KeyValuePair<string, object> kv in values)
            {
                if (l_Host.Contains(kv.Key))
                    continue;
                SaveOwn(transaction, kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Updates the columns of the host table that it has (all rows, or the row of the key);
        /// gives back the table's columns.
        /// </summary>
        private static HashSet<string> Update(SqlTransaction transaction, string table, Dictionary<string, object> values, string keyColumn, int key)
        {
            SqlConnection l_Cn = transaction.Connection;
            HashSet<string> l_Columns = Data.GetColumns(l_Cn, transaction, table);
            StringBuilder l_Set = new StringBuilder();
            using (SqlCommand l_Cmd = new SqlCommand(string.Empty, l_Cn, transaction))
            {
                int n = 0;
                foreach (KeyValuePair<string, object> kv in values)
                {
                    if (!l_Columns.Contains(kv.Key))
                        continue;
                    if (l_Set.Length > 0)
                        l_Set.Append(", ");
                    // Parameters are numbered in order, so the first matching key becomes
                    // "[StoreName] = @p0". Only column names the table actually has enter the SQL
                    // text; values go as parameters, with null sent as DBNull.
                    l_Set.Append("[").Append(kv.Key).Append("] = @p").Append(n);
                    l_Cmd.Parameters.AddWithValue("@p" + n, kv.Value ?? DBNull.Value);
                    n++;
                }
                // When no key matches a column, no statement runs.
                if (l_Set.Length > 0)
                {
                    l_Cmd.CommandText = "UPDATE [" + table + "] SET " + l_Set.ToString();
                    if (keyColumn != null)
                    {
                        l_Cmd.CommandText += " WHERE [" + keyColumn + "] = @Key";
                        l_Cmd.Parameters.Add("@Key", SqlDbType.Int).Value = key;
                    }
                    l_Cmd.ExecuteNonQuery();
                }
            }
            return l_Columns;
        }

        private static void SaveOwn(SqlTransaction transaction, string name, object value)
        {
            // Booleans become "1" or "0" and other values become invariant-culture text, so a
            // decimal 12.5 is stored as "12.5" whatever the machine's locale; null stores NULL.
            string l_Value = value == null ? null
                : value is bool ? ((bool)value ? "1" : "0")
                : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            // Updates the row with the setting's name or inserts one, so each name keeps one row
            // as long as only this method writes them.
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
            // Reads without a transaction, on the connection given.
            using (SqlCommand l_Cmd = new SqlCommand("SELECT ID, Value, Data FROM POP_ItemCreate ORDER BY ID", connection))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
                l_Da.Fill(l_Table);
            return l_Table;
        }

        /// <summary>Replaces the settings of the item creation tab with the rows (ID, Value, Data).</summary>
        public void SaveItemCreate(DataTable table, SqlTransaction transaction)
        {
            // Deletes every row and then inserts the table's rows, all within the caller's
            // transaction; an empty table leaves POP_ItemCreate empty.
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "DELETE FROM POP_ItemCreate");
            foreach (DataRow l_Row in table.Rows)
            {
                // ID is always written as text. A table without a Data column, or a DBNull in
                // Value or Data, writes NULL.
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    "INSERT INTO POP_ItemCreate (ID, Value, Data) VALUES (@ID, @Value, @Data)",
                    new SqlParameter("@ID", SqlDbType.NVarChar, 20) { Value = Convert.ToString(l_Row["ID"]) },
                    new SqlParameter("@Value", SqlDbType.NVarChar, 255) { Value = l_Row["Value"] == DBNull.Value ? (object)DBNull.Value : Convert.ToString(l_Row["Value"]) },
                    new SqlParameter("@Data", SqlDbType.NVarChar, 4000) { Value = table.Columns.Contains("Data") && l_Row["Data"] != DBNull.Value ? Convert.ToString(l_Row["Data"]) : (object)DBNull.Value });
            }
        }
        #endregion

        #region Extended configuration
        /// <summary>
        /// The extended configuration (central mode, server ...), kept as XML under the data
        /// layer's key in RR_Config; defaults when none is saved.
        /// </summary>
        public ConfigurationModelExt GetConfigurationModelExtData()
        {
            object l_Xml = null;
            // Uses the static ConnectionString, so it must be set before the call. A missing
            // table, a missing row or empty Data all give default settings.
            if (DataAccess.TableExists(ConnectionString, "RR_Config"))
                l_Xml = SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text,
                    "SELECT Data FROM RR_Config WHERE AppID = @AppID AND ID = @ID",
                    new SqlParameter("@AppID", SqlDbType.Int) { Value = EXT_APP }, new SqlParameter("@ID", SqlDbType.Int) { Value = EXT_ID });
            if (l_Xml == null || l_Xml == DBNull.Value || Convert.ToString(l_Xml).Length == 0)
                return new ConfigurationModelExt();
            // Malformed XML makes Deserialize throw an InvalidOperationException.
            XmlSerializer l_Ser = new XmlSerializer(typeof(ConfigurationModelExt));
            using (StringReader l_Reader = new StringReader(Convert.ToString(l_Xml)))
                return (ConfigurationModelExt)l_Ser.Deserialize(l_Reader);
        }

        /// <summary>Saves the extended configuration.</summary>
        public void SaveConfigurationExtXmlData(SqlTransaction transaction, ConfigurationModelExt model)
        {
            XmlSerializer l_Ser = new XmlSerializer(typeof(ConfigurationModelExt));
            StringBuilder l_Xml = new StringBuilder();
            // A null model is saved as the defaults.
            using (StringWriter l_Writer = new StringWriter(l_Xml))
                l_Ser.Serialize(l_Writer, model ?? new ConfigurationModelExt());
            // Keyed on AppID and ID; LastUpdated takes the server's current time whether the row
            // is updated or inserted.
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "IF EXISTS (SELECT * FROM RR_Config WHERE AppID = @AppID AND ID = @ID) "
                + "UPDATE RR_Config SET Data = @Data, LastUpdated = GETDATE() WHERE AppID = @AppID AND ID = @ID "
                + "ELSE INSERT INTO RR_Config (AppID, ID, Text, Data, LastUpdated) VALUES (@AppID, @ID, @Text, @Data, GETDATE())",
                new SqlParameter("@AppID", SqlDbType.Int) { Value = EXT_APP }, new SqlParameter("@ID", SqlDbType.Int) { Value = EXT_ID },
                new SqlParameter("@Text", SqlDbType.NVarChar, 255) { Value = EXT_KEY },
                new SqlParameter("@Data", SqlDbType.NVarChar, 4000) { Value = l_Xml.ToString() });
        }

        /// <summary>Connection string the commands without a connection use.</summary>
        public static string ConnectionString { get; set; }
        #endregion
    }
}
