using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Runs SQL commands over a connection string, an open connection or a transaction. A
    /// connection the helper opens itself is closed again when the call ends (for a reader: when
    /// the reader is closed).
    /// </summary>
    public static class SqlHelper
    {
        #region Command
        private static SqlCommand PrepareCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            if (commandText == null)
                throw new ArgumentNullException("commandText");
            SqlCommand l_Cmd = new SqlCommand(commandText, connection);
            l_Cmd.CommandType = commandType;
            l_Cmd.CommandTimeout = 0;
            if (transaction != null)
                l_Cmd.Transaction = transaction;
            if (commandParameters != null)
            {
                foreach (SqlParameter p in commandParameters)
                {
                    if (p == null)
                        continue;
                    if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput) && p.Value == null)
                        p.Value = DBNull.Value;
                    l_Cmd.Parameters.Add(p);
                }
            }
            return l_Cmd;
        }

        private static SqlConnection Open(string connectionString)
        {
            SqlConnection l_Cn = new SqlConnection(connectionString);
            l_Cn.Open();
            return l_Cn;
        }

        private static SqlConnection Check(SqlConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return connection;
        }

        private static SqlTransaction Check(SqlTransaction transaction)
        {
            if (transaction == null)
                throw new ArgumentNullException("transaction");
            if (transaction.Connection == null)
                throw new ArgumentException("The transaction was committed or rolled back.", "transaction");
            return transaction;
        }

        /// <summary>Copies the parameters out of a command so that they can be used again.</summary>
        private static void Detach(SqlCommand cmd)
        {
            cmd.Parameters.Clear();
        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>Runs the command on a new connection; the rows affected (-1 for a SELECT).</summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection l_Cn = Open(connectionString))
                return ExecuteNonQuery(l_Cn, commandType, commandText, commandParameters);
        }

        /// <summary>Runs the command on the connection; the rows affected (-1 for a SELECT).</summary>
        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand l_Cmd = PrepareCommand(Check(connection), null, commandType, commandText, commandParameters))
            {
                int l_Res = l_Cmd.ExecuteNonQuery();
                Detach(l_Cmd);
                return l_Res;
            }
        }

        /// <summary>Runs the command in the transaction; the rows affected (-1 for a SELECT).</summary>
        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            Check(transaction);
            using (SqlCommand l_Cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters))
            {
                int l_Res = l_Cmd.ExecuteNonQuery();
                Detach(l_Cmd);
                return l_Res;
            }
        }
        #endregion

        #region ExecuteDataset
        /// <summary>The result sets of the command on a new connection (Table, Table1 ...).</summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection l_Cn = Open(connectionString))
                return ExecuteDataset(l_Cn, commandType, commandText, commandParameters);
        }

        /// <summary>The result sets of the command on the connection.</summary>
        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand l_Cmd = PrepareCommand(Check(connection), null, commandType, commandText, commandParameters))
                return Fill(l_Cmd);
        }

        /// <summary>The result sets of the command in the transaction.</summary>
        public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            Check(transaction);
            using (SqlCommand l_Cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters))
                return Fill(l_Cmd);
        }

        private static DataSet Fill(SqlCommand cmd)
        {
            DataSet l_Ds = new DataSet();
            using (SqlDataAdapter l_Da = new SqlDataAdapter(cmd))
                l_Da.Fill(l_Ds);
            Detach(cmd);
            return l_Ds;
        }
        #endregion

        #region ExecuteReader
        /// <summary>
        /// A reader over the command's results on a new connection; closing the reader closes the
        /// connection.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection l_Cn = Open(connectionString);
            try
            {
                using (SqlCommand l_Cmd = PrepareCommand(l_Cn, null, commandType, commandText, commandParameters))
                {
                    return l_Cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                l_Cn.Close();
                throw;
            }
        }

        /// <summary>A reader over the command's results on the connection (which stays open).</summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand l_Cmd = PrepareCommand(Check(connection), null, commandType, commandText, commandParameters))
                return l_Cmd.ExecuteReader();
        }

        /// <summary>A reader over the command's results in the transaction.</summary>
        public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            Check(transaction);
            using (SqlCommand l_Cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters))
                return l_Cmd.ExecuteReader();
        }
        #endregion

        #region ExecuteScalar
        /// <summary>The first column of the first row of the command's result, on a new connection.</summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection l_Cn = Open(connectionString))
                return ExecuteScalar(l_Cn, commandType, commandText, commandParameters);
        }

        /// <summary>The first column of the first row of the command's result, on the connection.</summary>
        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand l_Cmd = PrepareCommand(Check(connection), null, commandType, commandText, commandParameters))
            {
                object l_Res = l_Cmd.ExecuteScalar();
                Detach(l_Cmd);
                return l_Res;
            }
        }

        /// <summary>The first column of the first row of the command's result, in the transaction.</summary>
        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            Check(transaction);
            using (SqlCommand l_Cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters))
            {
                object l_Res = l_Cmd.ExecuteScalar();
                Detach(l_Cmd);
                return l_Res;
            }
        }
        #endregion

        #region FillDataset
        /// <summary>
        /// Fills the data set with the command's result sets on a new connection, naming the
        /// tables as given (the first result goes into tableNames[0], the second into tableNames[1] ...).
        /// </summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlConnection l_Cn = Open(connectionString))
                FillDataset(l_Cn, commandType, commandText, dataSet, tableNames, commandParameters);
        }

        /// <summary>Fills the data set with the command's result sets on the connection.</summary>
        public static void FillDataset(SqlConnection connection, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlCommand l_Cmd = PrepareCommand(Check(connection), null, commandType, commandText, commandParameters))
                FillDataset(l_Cmd, dataSet, tableNames);
        }

        /// <summary>Fills the data set with the command's result sets in the transaction.</summary>
        public static void FillDataset(SqlTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            Check(transaction);
            using (SqlCommand l_Cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters))
                FillDataset(l_Cmd, dataSet, tableNames);
        }

        private static void FillDataset(SqlCommand cmd, DataSet dataSet, string[] tableNames)
        {
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");
            using (SqlDataAdapter l_Da = new SqlDataAdapter(cmd))
            {
                if (tableNames != null && tableNames.Length > 0)
                {
                    string l_Name = "Table";
                    for (int i = 0; i < tableNames.Length; i++)
                    {
                        if (string.IsNullOrEmpty(tableNames[i]))
                            throw new ArgumentException("The table names must not be empty.", "tableNames");
                        l_Da.TableMappings.Add(l_Name, tableNames[i]);
                        l_Name = "Table" + (i + 1).ToString();
                    }
                }
                l_Da.Fill(dataSet);
            }
            Detach(cmd);
        }
        #endregion
    }
}
