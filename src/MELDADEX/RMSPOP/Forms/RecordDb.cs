using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using MELDADEX.RMSPOP.Forms.CommonEvents;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// How the record objects of the forms reach their tables: a record's public properties are
    /// the columns of the same name (or the name its map gives); rows are read, inserted, updated
    /// and deleted through SqlHelper with parameters, on the store database of the session.
    /// </summary>
    internal static class RecordDb
    {
        #region Connection
        /// <summary>Connection string of the store database the program logged on to.</summary>
        internal static string ConnectionString
        {
            get { return GlobalRMS.DbRms.Session.ConnectionString; }
        }

        /// <summary>The rows a query returns.</summary>
        internal static DataTable Select(string sql, params SqlParameter[] parameters)
        {
            return SelectSet(sql, parameters).Tables[0];
        }

        /// <summary>The result sets a query returns.</summary>
        internal static DataSet SelectSet(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                return SqlHelper.ExecuteDataset(l_Cn, CommandType.Text, sql, parameters);
            }
        }

        /// <summary>The first value a query returns.</summary>
        internal static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                return SqlHelper.ExecuteScalar(l_Cn, CommandType.Text, sql, parameters);
            }
        }

        /// <summary>Runs a statement; returns the rows it touched.</summary>
        internal static int Execute(SqlTransaction trn, string sql, params SqlParameter[] parameters)
        {
            if (trn != null)
                return SqlHelper.ExecuteNonQuery(trn, CommandType.Text, sql, parameters);
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                return SqlHelper.ExecuteNonQuery(l_Cn, CommandType.Text, sql, parameters);
            }
        }

        private static DataTable Select(SqlTransaction trn, string sql, params SqlParameter[] parameters)
        {
            if (trn != null)
                return SqlHelper.ExecuteDataset(trn, CommandType.Text, sql, parameters).Tables[0];
            return Select(sql, parameters);
        }
        #endregion

        #region Records
        private static readonly HashSet<string> _ensured = new HashSet<string>();

        /// <summary>
        /// Creates one of the program's tables that the record objects add (item profiles, matrix
        /// dimensions) where the database does not have it yet.
        /// </summary>
        internal static void Ensure(string table, string columns, SqlTransaction trn = null)
        {
            string l_Key = ConnectionString + "|" + table;
            lock (_ensured)
            {
                if (_ensured.Contains(l_Key))
                    return;
                Execute(trn, "IF OBJECT_ID('" + table + "') IS NULL CREATE TABLE [dbo].[" + table + "] ([ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, " + columns + ")");
                if (trn == null)
                    _ensured.Add(l_Key);
            }
        }

        /// <summary>Fills the record from the row of the table with the ID; false when there is none.</summary>
        internal static bool Load(object record, string table, int id, IDictionary<string, string> map = null)
        {
            DataTable l_Tbl = Select("SELECT * FROM [" + table + "] WHERE ID = @ID", new SqlParameter("@ID", id));
            if (l_Tbl.Rows.Count == 0)
                return false;
            Fill(record, l_Tbl.Rows[0], map);
            return true;
        }

        /// <summary>Copies the row's columns into the record's properties of the same names.</summary>
        internal static void Fill(object record, DataRow row, IDictionary<string, string> map = null)
        {
            foreach (PropertyInfo l_Prop in Columns(record))
            {
                string l_Col = ColumnOf(l_Prop, map);
                if (!row.Table.Columns.Contains(l_Col))
                    continue;
                l_Prop.SetValue(record, ToProperty(row[l_Col], l_Prop.PropertyType), null);
            }
        }

        /// <summary>
        /// Inserts the record (ID 0) or updates its row; returns its ID. Only the table's columns
        /// that the record has are written.
        /// </summary>
        internal static int Save(object record, string table, int id, SqlTransaction trn = null, IDictionary<string, string> map = null)
        {
            DataTable l_Schema = Select(trn, "SELECT * FROM [" + table + "] WHERE 1 = 0");
            List<string> l_Cols = new List<string>();
            List<SqlParameter> l_Params = new List<SqlParameter>();
            foreach (PropertyInfo l_Prop in Columns(record))
            {
                string l_Col = ColumnOf(l_Prop, map);
                if (string.Equals(l_Col, "ID", StringComparison.OrdinalIgnoreCase) || !l_Schema.Columns.Contains(l_Col))
                    continue;
                l_Cols.Add(l_Col);
                l_Params.Add(new SqlParameter("@P" + l_Params.Count, ToColumn(l_Prop.GetValue(record, null), l_Schema.Columns[l_Col].DataType)));
            }
            if (id == 0)
            {
                string l_Sql = "INSERT INTO [" + table + "] (" + string.Join(", ", l_Cols.Select(c => "[" + c + "]")) + ") VALUES (" +
                    string.Join(", ", l_Params.Select(p => p.ParameterName)) + "); SELECT CAST(SCOPE_IDENTITY() AS int)";
                object l_Id = trn != null ? SqlHelper.ExecuteScalar(trn, CommandType.Text, l_Sql, l_Params.ToArray())
                    : Scalar(l_Sql, l_Params.ToArray());
                return Convert.ToInt32(l_Id);
            }
            l_Params.Add(new SqlParameter("@ID", id));
            Execute(trn, "UPDATE [" + table + "] SET " + string.Join(", ", l_Cols.Select((c, i) => "[" + c + "] = @P" + i)) + " WHERE ID = @ID",
                l_Params.ToArray());
            return id;
        }

        /// <summary>Deletes the row of the table with the ID; true when there was one.</summary>
        internal static bool Delete(string table, int id, SqlTransaction trn = null)
        {
            return Execute(trn, "DELETE FROM [" + table + "] WHERE ID = @ID", new SqlParameter("@ID", id)) > 0;
        }

        /// <summary>True when another row of the table holds the value in the column.</summary>
        internal static bool Exists(string table, string column, object value, int exceptId)
        {
            object l_N = Scalar("SELECT COUNT(*) FROM [" + table + "] WHERE [" + column + "] = @V AND ID <> @ID",
                new SqlParameter("@V", value ?? string.Empty), new SqlParameter("@ID", exceptId));
            return Convert.ToInt32(l_N) > 0;
        }

        /// <summary>Raises the validation result of a record and returns false.</summary>
        internal static bool Fail(ValidatonResultHandler handler, string message, int status)
        {
            if (handler != null)
                handler(new RREventArgs(message, status));
            return false;
        }

        private static IEnumerable<PropertyInfo> Columns(object record)
        {
            return record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType));
        }

        private static string ColumnOf(PropertyInfo prop, IDictionary<string, string> map)
        {
            string l_Col;
            if (map != null && map.TryGetValue(prop.Name, out l_Col))
                return l_Col;
            return prop.Name;
        }

        private static bool IsSimple(Type type)
        {
            Type l_T = Nullable.GetUnderlyingType(type) ?? type;
            return l_T.IsPrimitive || l_T.IsEnum || l_T == typeof(string) || l_T == typeof(decimal) || l_T == typeof(DateTime) || l_T == typeof(Guid);
        }

        private static object ToProperty(object value, Type type)
        {
            Type l_T = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
            {
                if (l_T == typeof(string))
                    return string.Empty;
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (l_T.IsEnum)
                return Enum.ToObject(l_T, Convert.ToInt32(value));
            if (l_T == typeof(Guid))
                return value is Guid ? value : new Guid(Convert.ToString(value));
            return Convert.ChangeType(value, l_T);
        }

        private static object ToColumn(object value, Type columnType)
        {
            if (value == null)
                return columnType == typeof(string) ? (object)string.Empty : DBNull.Value;
            if (value is DateTime && ((DateTime)value) == DateTime.MinValue)
                return DBNull.Value;
            if (value.GetType().IsEnum)
                value = Convert.ToInt32(value);
            if (columnType == typeof(byte[]) || columnType == typeof(Guid))
                return value;
            try
            {
                return Convert.ChangeType(value, columnType);
            }
            catch (FormatException)
            {
                return columnType == typeof(string) ? (object)string.Empty : Convert.ChangeType(0, columnType);
            }
        }
        #endregion
    }
}
