using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// The version stamps of the program's own tables (table RR_Application: one row per
    /// application with the version its tables are at), and the data layer's own small tables.
    /// </summary>
    public class DataAccess
    {
        #region Constants
        /// <summary>
        /// The data layer's own tables and the views over the host's sales the program lists; each
        /// statement creates its object only where it is missing.
        /// </summary>
        public static readonly string[] OwnTables =
        {
            "IF OBJECT_ID('RR_Application') IS NULL CREATE TABLE [dbo].[RR_Application] ([ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [AppName] [nvarchar](50) NOT NULL DEFAULT (''), [DbVersion] [int] NOT NULL DEFAULT ((0)))",
            "IF OBJECT_ID('RR_Config') IS NULL CREATE TABLE [dbo].[RR_Config] ([AppID] [int] NOT NULL, [ID] [int] NOT NULL, [Text] [nvarchar](255) NOT NULL DEFAULT (''), [Data] [nvarchar](4000) NULL, [LastUpdated] [datetime] NULL, CONSTRAINT [PK_RR_Config] PRIMARY KEY ([AppID], [ID]))",
            "IF OBJECT_ID('POP_Config') IS NULL CREATE TABLE [dbo].[POP_Config] ([ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] [nvarchar](50) NOT NULL, [Value] [nvarchar](4000) NULL)",
            "IF OBJECT_ID('POP_ItemCreate') IS NULL CREATE TABLE [dbo].[POP_ItemCreate] ([ID] [nvarchar](20) NOT NULL PRIMARY KEY, [Value] [nvarchar](255) NULL, [Data] [nvarchar](4000) NULL)",
            "IF OBJECT_ID('RRBB_Sale') IS NULL CREATE TABLE [dbo].[RRBB_Sale] ([ID] [int] IDENTITY(1,1) NOT NULL, [TrNo] [int] NOT NULL DEFAULT ((0)), [TrEntry] [int] NOT NULL DEFAULT ((0)), [SerialID] [int] NOT NULL DEFAULT ((0)), CONSTRAINT [PK_RRBB_Sale] PRIMARY KEY CLUSTERED ([ID] ASC))",
            "IF OBJECT_ID('pop_RRBBItemsVw') IS NULL EXEC('CREATE VIEW pop_RRBBItemsVw AS SELECT ID, ItemLookupCode, Description FROM Item WHERE SerialNumberCount > 0')",
            "IF OBJECT_ID('pop_RRBBLookupVw') IS NULL EXEC('CREATE VIEW pop_RRBBLookupVw AS SELECT T.TransactionNumber AS ID, CAST(T.TransactionNumber AS nvarchar(20)) AS Number, T.[Time] AS [Date], "
                + "ISNULL(C.AccountNumber, '''') AS Accountnumber, ISNULL(CA.Name, '''') AS Cashiername, T.Total AS Amount FROM [Transaction] T "
                + "LEFT JOIN Customer C ON C.ID = T.CustomerID LEFT JOIN Cashier CA ON CA.ID = T.CashierID WHERE T.TransactionNumber IN (SELECT TrNo FROM RRBB_Sale)')",
            "IF OBJECT_ID('pop_RRAlias') IS NULL EXEC('CREATE VIEW pop_RRAlias AS SELECT ItemID AS ItemId, ID AS AliasID, Alias FROM Alias')"
        };
        #endregion

        #region Variables
        private readonly string _connectionString;
        #endregion

        #region Constructor
        /// <summary>Version stamps on the database of the connection string.</summary>
        public DataAccess(string connectionString)
        {
            _connectionString = connectionString;
        }
        #endregion

        #region Methods
        /// <summary>Creates the data layer's own tables where they are missing.</summary>
        public static void EnsureOwnTables(SqlTransaction transaction)
        {
            foreach (string l_Sql in OwnTables)
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, l_Sql);
        }

        /// <summary>
        /// Reads the version the program's tables are at into db.DbVersion (0 when they were never
        /// installed) and gives it back.
        /// </summary>
        public int GetCurrentDbVersion(AppDb db)
        {
            int l_Version = 0;
            if (RMSPOP.DB.DataAccess.TableExists(_connectionString, "RR_Application"))
            {
                object l_Res = SqlHelper.ExecuteScalar(_connectionString, CommandType.Text,
                    "SELECT MAX(DbVersion) FROM RR_Application WHERE AppName = @AppName",
                    new SqlParameter("@AppName", SqlDbType.NVarChar, 50) { Value = db.Name ?? string.Empty });
                if (l_Res != null && l_Res != DBNull.Value)
                    l_Version = Convert.ToInt32(l_Res);
            }
            db.DbVersion = l_Version;
            return l_Version;
        }

        /// <summary>
        /// Stamps the version of the program's tables in the transaction (creating the data layer's
        /// own tables where they are missing).
        /// </summary>
        public void SetCurrentDbVersion(AppDb db, int version, SqlTransaction transaction)
        {
            EnsureOwnTables(transaction);
            SqlParameter[] l_Params =
            {
                new SqlParameter("@AppName", SqlDbType.NVarChar, 50) { Value = db.Name ?? string.Empty },
                new SqlParameter("@Version", version)
            };
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "IF EXISTS (SELECT * FROM RR_Application WHERE AppName = @AppName) "
                + "UPDATE RR_Application SET DbVersion = @Version WHERE AppName = @AppName "
                + "ELSE INSERT INTO RR_Application (AppName, DbVersion) VALUES (@AppName, @Version)", l_Params);
            db.DbVersion = version;
        }
        #endregion
    }
}
