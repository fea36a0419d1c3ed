using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Reading values out of data rows whatever their SQL type, and knowing the columns a host
    /// table has (the host's versions differ in the columns they hold).
    /// </summary>
    public static class Data
    {
        /// <summary>True when the row has the column and it holds a value.</summary>
        public static bool Has(DataRow row, string column)
        {
            return row != null && row.Table.Columns.Contains(column) && row[column] != DBNull.Value;
        }

        /// <summary>The column's text (trimmed); empty when it has none.</summary>
        public static string Str(DataRow row, string column)
        {
            return Has(row, column) ? Convert.ToString(row[column]).Trim() : string.Empty;
        }

        /// <summary>The column's number; 0 when it has none.</summary>
        public static int Int(DataRow row, string column)
        {
            return Has(row, column) ? Convert.ToInt32(row[column], System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>The column's number; 0 when it has none.</summary>
        public static double Dbl(DataRow row, string column)
        {
            return Has(row, column) ? Convert.ToDouble(row[column], System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>The column's flag; false when it has none.</summary>
        public static bool Bool(DataRow row, string column)
        {
            if (!Has(row, column))
                return false;
            object l_Value = row[column];
            if (l_Value is string)
            {
                string s = ((string)l_Value).Trim();
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ToBoolean(l_Value);
        }

        /// <summary>The names of the columns of a table (case ignored); empty when there is no such table.</summary>
        public static HashSet<string> GetColumns(SqlConnection connection, SqlTransaction transaction, string table)
        {
            HashSet<string> l_Columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqlCommand l_Check = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @Table", connection, transaction))
            {
                l_Check.Parameters.Add("@Table", SqlDbType.NVarChar, 128).Value = table;
                if (Convert.ToInt32(l_Check.ExecuteScalar()) == 0)
                    return l_Columns;
            }
            using (SqlCommand l_Cmd = new SqlCommand("SELECT TOP 0 * FROM [" + table.Replace("]", "]]") + "]", connection, transaction))
            using (SqlDataReader l_Rd = l_Cmd.ExecuteReader())
            {
                for (int i = 0; i < l_Rd.FieldCount; i++)
                    l_Columns.Add(l_Rd.GetName(i));
            }
            return l_Columns;
        }
    }
}
