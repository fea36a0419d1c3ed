using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace MELDADEX.Reports.Core
{
    /// <summary>
    /// A grid report (".qrp"): its query parts (Summary), its columns and its saved filters.
    /// </summary>
    [XmlRoot("Report")]
    public class ReportDefinition
    {
        #region Constructors
        /// <summary>Creates an empty definition.</summary>
        public ReportDefinition()
            : this(string.Empty)
        {
        }

        /// <summary>Creates an empty definition of a title.</summary>
        public ReportDefinition(string title)
        {
            Summary = new ReportSummary { ReportTitle = title };
            Columns = new List<Column>();
            Filters = new List<Filter>();
        }
        #endregion

        #region Properties
        /// <summary>The connection string of the last definition ReportBuilder read.</summary>
        public static string ConnectionString { get; set; }

        /// <summary>Title, tables, conditions, sort and pre-queries.</summary>
        public ReportSummary Summary { get; set; }

        /// <summary>The columns.</summary>
        public List<Column> Columns { get; set; }

        /// <summary>The filters the report opens with.</summary>
        public List<Filter> Filters { get; set; }
        #endregion

        #region Public methods
        /// <summary>The GROUP BY list: the fields of the columns that are not summaries, when some column is; else the summary's list.</summary>
        public string GetGroupByCriteria()
        {
            if (!string.IsNullOrEmpty(Summary.GroupByCriteria)) return Summary.GroupByCriteria;
            if (!Columns.Any(c => c.HasAggregateFunction)) return string.Empty;
            return string.Join(", ", Columns.Where(c => !c.HasAggregateFunction && !c.ColNotDisplayable && !string.IsNullOrEmpty(c.FieldName)).Select(c => c.FieldName));
        }

        /// <summary>
        /// A filter limit as a value of the column's type ("Today" for today's date); text that
        /// does not convert stays text.
        /// </summary>
        public object ExtractFieldValue(Column column, string text)
        {
            if (text == null) return DBNull.Value;
            if (column == null) return text;
            switch (column.DataType)
            {
                case ColumnDataType.Date:
                case ColumnDataType.DateTime:
                    DateTime l_Date;
                    if (text.Equals("Today", StringComparison.OrdinalIgnoreCase)) return DateTime.Today;
                    if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out l_Date)
                        || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_Date)) return l_Date;
                    return text;
                case ColumnDataType.Integer:
                    int l_Int;
                    return int.TryParse(text, out l_Int) ? (object)l_Int : text;
                case ColumnDataType.Float:
                case ColumnDataType.Number:
                case ColumnDataType.Currency:
                    decimal l_Number;
                    return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out l_Number) ? (object)l_Number : text;
                case ColumnDataType.Boolean:
                    return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                default:
                    return text;
            }
        }
        #endregion
    }

    /// <summary>The query parts and layout settings of a grid report.</summary>
    public class ReportSummary
    {
        /// <summary>Creates empty settings.</summary>
        public ReportSummary()
        {
            PreQueries = new List<PreQuery>();
        }

        /// <summary>Title of the report.</summary>
        public string ReportTitle { get; set; }

        /// <summary>FROM part of the query ("FROM Item LEFT JOIN ...").</summary>
        public string TablesQueried { get; set; }

        /// <summary>Fixed condition, or null.</summary>
        public string SelCriteria { get; set; }

        /// <summary>Sort list ("Field DESC, Field").</summary>
        public string SortOrder { get; set; }

        /// <summary>Columns the grid groups by.</summary>
        public string GroupByColumns { get; set; }

        /// <summary>Explicit GROUP BY list, or null.</summary>
        public string GroupByCriteria { get; set; }

        /// <summary>Statements run before the query, by name; "[GO]" separates batches.</summary>
        public List<PreQuery> PreQueries { get; set; }

        /// <summary>Stored procedure run after the pre-queries, or null.</summary>
        public string ProcedureCall { get; set; }

        /// <summary>True to print the logo.</summary>
        public bool DisplayLogo { get; set; }

        /// <summary>File of the logo in the pictures folder.</summary>
        public string LogoFileName { get; set; }

        /// <summary>Layout saved with a memorized report, or null.</summary>
        public string LayoutName { get; set; }
    }

    /// <summary>A named statement run before a report's query.</summary>
    public class PreQuery
    {
        /// <summary>Name of the statement.</summary>
        public string Key { get; set; }

        /// <summary>The SQL.</summary>
        public string Value { get; set; }
    }
}
