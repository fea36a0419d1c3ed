using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Runs install scripts: T-SQL whose batches are separated by GO lines, each batch sent on
    /// its own, as the SQL Server tools send them.
    /// </summary>
    public static class DbAction
    {
        private static readonly Regex GO_LINE = new Regex(@"^\s*GO\s*(?:--.*)?$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>The batches of the script (empty batches left out).</summary>
        public static List<string> SplitBatches(string script)
        {
            List<string> l_Batches = new List<string>();
            if (string.IsNullOrEmpty(script))
                return l_Batches;
            foreach (string l_Batch in GO_LINE.Split(script.Replace("\r\n", "\n")))
            {
                if (l_Batch.Trim().Length > 0)
                    l_Batches.Add(l_Batch.Trim());
            }
            return l_Batches;
        }

        /// <summary>Runs each batch of the script in the transaction; the first failing batch throws.</summary>
        public static void ExecuteScript(string script, SqlTransaction transaction)
        {
            if (transaction == null)
                throw new ArgumentNullException("transaction");
            foreach (string l_Batch in SplitBatches(script))
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, l_Batch);
        }

        /// <summary>Runs each batch of the script on a new connection, outside a transaction.</summary>
        public static void ExecuteScript(string script, string connectionString)
        {
            using (SqlConnection l_Cn = new SqlConnection(connectionString))
            {
                l_Cn.Open();
                foreach (string l_Batch in SplitBatches(script))
                    SqlHelper.ExecuteNonQuery(l_Cn, CommandType.Text, l_Batch);
            }
        }
    }
}
