using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Session-level database access: testing the connection settings, loading the store and its
    /// configuration into the session, and asking whether a table exists.
    /// </summary>
    public class DataAccess
    {
        #region Connection
        /// <summary>True when a connection with the settings opens.</summary>
        public static bool TestConnection(DbConnectionParam param)
        {
            if (param == null || string.IsNullOrEmpty(param.Server) || string.IsNullOrEmpty(param.Database))
                return false;
            return TestConnection(param.ConnectionString);
        }

        /// <summary>True when a connection with the connection string opens.</summary>
        public static bool TestConnection(string connectionString)
        {
            try
            {
                using (SqlConnection l_Cn = new SqlConnection(connectionString))
                {
                    l_Cn.Open();
                    using (SqlCommand l_Cmd = new SqlCommand("SELECT 1", l_Cn))
                        l_Cmd.ExecuteScalar();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Session
        /// <summary>
        /// Loads the store the database belongs to (host tables Configuration and Store) into the
        /// session.
        /// </summary>
        public static void InitSession(SessionRMS session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            rrStore l_Store = new rrStore();
            using (SqlConnection l_Cn = new SqlConnection(session.ConnectionString))
            {
                l_Cn.Open();
                DataRow l_Row = CommandConfiguration.ReadSettings(l_Cn, null);
                if (l_Row == null)
                    throw new ValidationException("The store database holds no configuration.");
                StoreReader.ReadConfiguration(l_Store, l_Row);

                DataTable l_StoreTable = SqlHelper.ExecuteDataset(l_Cn, CommandType.Text,
                    "SELECT * FROM Store WHERE ID = @ID", new SqlParameter("@ID", l_Store.StoreID)).Tables[0];
                if (l_StoreTable.Rows.Count > 0)
                    StoreReader.ReadStore(l_Store, l_StoreTable.Rows[0]);
            }
            session.Store = l_Store;
            CommandConfiguration.ConnectionString = session.ConnectionString;
        }

        /// <summary>
        /// Brings the program's orders in line with the host's purchase orders after an import:
        /// an order whose host purchase order no longer exists is unlinked from it.
        /// </summary>
        public static void POPSync(SqlConnection connection)
        {
            SqlHelper.ExecuteNonQuery(connection, CommandType.Text,
                "UPDATE POD_Order SET RmsID = 0 WHERE RmsID <> 0 AND NOT EXISTS (SELECT * FROM PurchaseOrder WHERE PurchaseOrder.ID = POD_Order.RmsID)");
        }
        #endregion

        #region Schema
        /// <summary>True when the database has a table or view of the name.</summary>
        public static bool TableExists(string connectionString, string table)
        {
            using (SqlConnection l_Cn = new SqlConnection(connectionString))
            {
                l_Cn.Open();
                return TableExists(l_Cn, null, table);
            }
        }

        /// <summary>True when the database of the transaction has a table or view of the name.</summary>
        public static bool TableExists(SqlTransaction transaction, string table)
        {
            return TableExists(transaction.Connection, transaction, table);
        }

        private static bool TableExists(SqlConnection connection, SqlTransaction transaction, string table)
        {
            using (SqlCommand l_Cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @Name", connection, transaction))
            {
                l_Cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 128).Value = table ?? string.Empty;
                return Convert.ToInt32(l_Cmd.ExecuteScalar()) > 0;
            }
        }
        #endregion
    }
}
