using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// What a list shows of a table: the query, the system filters the form sets, the user's
    /// filters, the find text, the sort and the row limit; builds and runs the list's SELECT.
    /// </summary>
    public class rrTableView
    {
        #region Variables
        private const string FLT_EXPR = "%FLTR_EXPR%";
        private const string FLT_EXPR_AND = "%FLTR_EXPR_AND%";
        private rrFilterConditions _systFilters = new rrFilterConditions();
        private rrFilterConditions _userFilters = new rrFilterConditions();
        #endregion

        #region Constructor
        /// <summary>A view of the table.</summary>
        public rrTableView(rrTable table)
        {
            Table = table;
            KeyColumn = table == null ? string.Empty : table.Key;
        }
        #endregion

        #region Property
        /// <summary>The table definition.</summary>
        public rrTable Table { get; private set; }

        /// <summary>The list's query; null selects all columns of the table's source.</summary>
        public rrQuery Query { get; set; }

        /// <summary>Column (or columns, with ASC/DESC) the rows are sorted by.</summary>
        public string SortColumn { get; set; }

        /// <summary>Column the find box searches.</summary>
        public string FilterColumn { get; set; }

        /// <summary>Text the rows' FilterColumn must start with; empty for all rows.</summary>
        public string FindText { get; set; }

        /// <summary>Key column of the rows.</summary>
        public string KeyColumn { get; set; }

        /// <summary>True when at most MaxRecords rows are loaded.</summary>
        public bool WithLimit { get; set; }

        /// <summary>Most rows loaded when WithLimit is set (0: no limit).</summary>
        public int MaxRecords { get; set; }

        /// <summary>Index the list's searches use (kept for the find box).</summary>
        public string DatabaseIndex { get; set; }

        /// <summary>True when the list asks for a filter before the first load.</summary>
        public bool ShowFilterFirst { get; set; }

        /// <summary>Filters the form sets; the user does not see them.</summary>
        public rrFilterConditions SystFilters
        {
            get { return _systFilters; }
            set { _systFilters = value ?? new rrFilterConditions(); }
        }

        /// <summary>Filters the user set.</summary>
        public rrFilterConditions UserFilters
        {
            get { return _userFilters; }
            set { _userFilters = value ?? new rrFilterConditions(); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The list's SELECT on the connection, with all filters as parameters:
        /// SELECT [TOP n] columns FROM ... joins WHERE query filter AND system filters AND user
        /// filters AND find text ORDER BY sort.
        /// </summary>
        public SqlCommand CreateCommand(SqlConnection connection)
        {
            SqlCommand l_Cmd = new SqlCommand(string.Empty, connection);
            l_Cmd.CommandTimeout = 0;
            string l_Body = Query == null || string.IsNullOrEmpty(Query.Select)
                ? "* FROM " + (Table == null ? string.Empty : Table.Source)
                : Query.ToString();
            bool l_Placeholder = l_Body.IndexOf(FLT_EXPR, StringComparison.Ordinal) >= 0
                || l_Body.IndexOf(FLT_EXPR_AND, StringComparison.Ordinal) >= 0;

            // Columns without a table are source fields of a query that holds a filter
            // placeholder: their conditions go into the placeholder, the others outside.
            Func<rrFilterCondition, bool> l_Inner = c => l_Placeholder && c.Column != null && string.IsNullOrEmpty(c.Column.Table);
            Func<rrFilterCondition, bool> l_Outer = c => !l_Inner(c);

            StringBuilder l_Where = new StringBuilder();
            if (Query != null && !string.IsNullOrEmpty(Query.Filters))
                Append(l_Where, "(" + Query.Filters + ")");
            Append(l_Where, _systFilters.ToSql(l_Cmd, l_Outer));
            Append(l_Where, _userFilters.ToSql(l_Cmd, l_Outer));
            if (!string.IsNullOrEmpty(FindText) && !string.IsNullOrEmpty(FilterColumn))
            {
                string l_Name = "@f" + l_Cmd.Parameters.Count.ToString(CultureInfo.InvariantCulture);
                l_Cmd.Parameters.Add(l_Name, SqlDbType.NVarChar).Value = FindText.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%";
                Append(l_Where, "(" + ColumnExpression(FilterColumn) + " LIKE " + l_Name + ")");
            }

            if (l_Placeholder)
            {
                StringBuilder l_In = new StringBuilder();
                Append(l_In, _systFilters.ToSql(l_Cmd, l_Inner));
                Append(l_In, _userFilters.ToSql(l_Cmd, l_Inner));
                l_Body = l_Body.Replace(FLT_EXPR_AND, l_In.Length == 0 ? string.Empty : " AND " + l_In.ToString())
                               .Replace(FLT_EXPR, l_In.Length == 0 ? string.Empty : " WHERE " + l_In.ToString());
            }

            StringBuilder l_Sql = new StringBuilder("SELECT ");
            if (WithLimit && MaxRecords > 0)
                l_Sql.Append("TOP ").Append(MaxRecords.ToString(CultureInfo.InvariantCulture)).Append(' ');
            l_Sql.Append(l_Body);
            if (l_Where.Length > 0)
                l_Sql.Append(" WHERE ").Append(l_Where.ToString());
            if (!string.IsNullOrEmpty(SortColumn))
                l_Sql.Append(" ORDER BY ").Append(SortColumn);
            l_Cmd.CommandText = l_Sql.ToString();
            return l_Cmd;
        }

        /// <summary>Loads the list's rows from the database.</summary>
        public DataTable Load(string connectionString)
        {
            using (SqlConnection l_Cn = new SqlConnection(connectionString))
            {
                l_Cn.Open();
                return Load(l_Cn);
            }
        }

        /// <summary>Loads the list's rows over the open connection.</summary>
        public DataTable Load(SqlConnection connection)
        {
            DataTable l_Table = new DataTable(Table == null ? "Table" : Table.Name);
            using (SqlCommand l_Cmd = CreateCommand(connection))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
                l_Da.Fill(l_Table);
            // The rows of a union (e.g. items and matrices) may share a key value, now or after a
            // later save: they get no primary key, so the list's refreshes never match on it.
            bool l_Union = Query != null && Query.ToString().IndexOf(" UNION ", StringComparison.OrdinalIgnoreCase) >= 0;
            if (!l_Union && !string.IsNullOrEmpty(KeyColumn) && l_Table.Columns.Contains(KeyColumn))
            {
                try
                {
                    l_Table.PrimaryKey = new[] { l_Table.Columns[KeyColumn] };
                }
                catch (ArgumentException)
                {
                    // The key repeats (e.g. a union): the rows stay without a primary key.
                }
            }
            return l_Table;
        }

        /// <summary>
        /// The SQL expression of a column name: the table's column's expression, the name as it is
        /// when it is qualified, else the name on the main alias A.
        /// </summary>
        public string ColumnExpression(string name)
        {
            rrTableColumn l_Col = Table == null ? null : Table[name];
            if (l_Col != null)
                return l_Col.SqlExpression;
            if (name.IndexOf('.') >= 0 || name.IndexOf('(') >= 0)
                return name;
            return "A.[" + name.Trim('[', ']') + "]";
        }

        private static void Append(StringBuilder where, string predicate)
        {
            if (string.IsNullOrEmpty(predicate))
                return;
            if (where.Length > 0)
                where.Append(" AND ");
            where.Append(predicate);
        }
        #endregion
    }
}
