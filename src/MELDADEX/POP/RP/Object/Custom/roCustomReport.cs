using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.POP.RP.Object.Custom
{
    /// <summary>
    /// A report over a query the user wrote (custom reports): its columns are those the query
    /// returns, and the report dialog filters them like any report's.
    /// </summary>
    public class roCustomReport : roBase
    {
        #region Variable declarations
        private readonly string _from;
        private readonly string _where;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <param name="mgt">The report manager.</param>
        /// <param name="key">Key of the report.</param>
        /// <param name="tableName">What follows SELECT: " * From (query)A".</param>
        /// <param name="where">Fixed condition, or empty.</param>
        public roCustomReport(ReportMgt mgt, string key, string tableName, string where)
            : base(mgt, key, key)
        {
            string l_Text = (tableName ?? string.Empty).Trim();
            if (l_Text.StartsWith("*")) l_Text = l_Text.Substring(1).Trim();
            _from = l_Text.StartsWith("FROM", StringComparison.OrdinalIgnoreCase) ? l_Text : "FROM " + l_Text;
            _where = where;
            try
            {
                DataTable l_Schema = mgt.Fill("SELECT TOP 0 * " + _from, null);
                foreach (DataColumn l_Col in l_Schema.Columns)
                    AddColumn(l_Col.ColumnName, "[" + l_Col.ColumnName + "]", l_Col.ColumnName, l_Col.DataType);
            }
            catch (SqlException)
            {
                // A query that does not run has no columns to filter; GetData reports its error.
            }
        }
        #endregion

        #region Properties
        /// <inheritdoc/>
        protected override string From
        {
            get { return _from; }
        }

        /// <inheritdoc/>
        protected override string Where
        {
            get { return string.IsNullOrEmpty(_where) ? null : _where; }
        }
        #endregion
    }
}
