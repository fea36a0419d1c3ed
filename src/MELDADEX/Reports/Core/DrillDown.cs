using System;
using System.Data.SqlClient;

namespace MELDADEX.Reports.Core
{
    /// <summary>The record a drill-down cell of a report leads to.</summary>
    public class DrillDownData
    {
        /// <summary>Creates the drill-down target.</summary>
        public DrillDownData(string tableName, int id, int batchNumber)
        {
            TableName = tableName ?? string.Empty;
            ID = id;
            BatchNumber = batchNumber;
        }

        /// <summary>Table of the record ("Item", "Supplier", "Transaction" ...).</summary>
        public string TableName { get; private set; }

        /// <summary>ID of the record (the transaction number for a transaction).</summary>
        public int ID { get; private set; }

        /// <summary>Batch of a transaction, else 0.</summary>
        public int BatchNumber { get; private set; }
    }

    /// <summary>Finds the record behind a drill-down cell.</summary>
    public static class DrillDownSelector
    {
        /// <summary>
        /// The record whose drill-down field ("Table.Field") has the cell's value: its table and
        /// ID, or null when none has.
        /// </summary>
        public static DrillDownData GetTableIdentifierByDrillDownColumn(string connectionString, string drillDownFieldName, object value)
        {
            if (string.IsNullOrEmpty(drillDownFieldName) || value == null || value == DBNull.Value) return null;
            int l_Dot = drillDownFieldName.IndexOf('.');
            if (l_Dot <= 0) return null;
            string l_Table = drillDownFieldName.Substring(0, l_Dot).Trim('[', ']', ' ');
            string l_Field = drillDownFieldName.Substring(l_Dot + 1).Trim('[', ']', ' ');
            bool l_Transaction = l_Table.Equals("Transaction", StringComparison.OrdinalIgnoreCase);
            string l_Sql = l_Transaction
                ? "SELECT TransactionNumber, BatchNumber FROM [Transaction] WHERE [" + l_Field + "] = @Value"
                : "SELECT ID, 0 FROM [" + l_Table + "] WHERE [" + l_Field + "] = @Value";
            using (SqlConnection l_Cn = new SqlConnection(connectionString))
            using (SqlCommand l_Cmd = new SqlCommand(l_Sql, l_Cn))
            {
                l_Cmd.Parameters.AddWithValue("@Value", value);
                l_Cn.Open();
                using (SqlDataReader l_Reader = l_Cmd.ExecuteReader())
                {
                    if (!l_Reader.Read()) return null;
                    return new DrillDownData(l_Table, Convert.ToInt32(l_Reader[0]), Convert.ToInt32(l_Reader[1]));
                }
            }
        }
    }
}
