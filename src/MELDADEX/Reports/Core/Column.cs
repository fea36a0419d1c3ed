using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using MELDADEX.RMSPOP.DB.ExtMethods;

namespace MELDADEX.Reports.Core
{
    /// <summary>A column of a report definition: what it selects, how it shows and how it groups.</summary>
    public class Column
    {
        #region Variable declarations
        private string _fieldNameAlias;
        #endregion

        #region Properties
        /// <summary>Caption of the column.</summary>
        public string Title { get; set; }

        /// <summary>Field the column selects ("Table.Field").</summary>
        public string FieldName { get; set; }

        /// <summary>SQL expression that replaces FieldName, or null.</summary>
        public string Formula { get; set; }

        /// <summary>Alias of the column in the query: its title with only letters, digits and '_'.</summary>
        public string FieldNameAlias
        {
            get
            {
                if (string.IsNullOrEmpty(_fieldNameAlias))
                    return (Title ?? FieldName).ToFormattedSqlColumnTitle();
                return _fieldNameAlias;
            }
            set { _fieldNameAlias = value; }
        }

        /// <summary>Type of the values.</summary>
        public ColumnDataType DataType { get; set; }

        /// <summary>Display format (a .NET format or a mask), or null.</summary>
        public string ColFormat { get; set; }

        /// <summary>Width of the column in twips.</summary>
        public int ColWidth { get; set; }

        /// <summary>Alignment, e.g. "flexAlignLeftCenter".</summary>
        public string Alignment { get; set; }

        /// <summary>True when the column starts hidden.</summary>
        public bool ColHidden { get; set; }

        /// <summary>True for a column used in filters only.</summary>
        public bool ColNotDisplayable { get; set; }

        /// <summary>True when the column cannot be filtered.</summary>
        public bool FilterDisabled { get; set; }

        /// <summary>Summary of the column in groups.</summary>
        public ColumnGroupMethod GroupMethod { get; set; }

        /// <summary>"Table.Field" a click on the column's cells opens, or null.</summary>
        public string DrillDownFieldName { get; set; }

        /// <summary>Report a click on the column's cells opens, or null.</summary>
        public string DrillDownReportName { get; set; }

        /// <summary>The filter column the grid made for this column.</summary>
        [XmlIgnore]
        public object FilterColumn { get; set; }

        /// <summary>True when the column's expression summarizes rows (SUM, COUNT, AVG, MIN, MAX).</summary>
        [XmlIgnore]
        public bool HasAggregateFunction
        {
            get { return !string.IsNullOrEmpty(Formula) && Regex.IsMatch(Formula, @"\b(SUM|COUNT|AVG|MIN|MAX)\s*\(", RegexOptions.IgnoreCase); }
        }

        /// <summary>
        /// The options of a discrete formula ("value;value" or "key:value;key:value"), by key.
        /// </summary>
        [XmlIgnore]
        public SortedDictionary<string, string> ExtractedFormula
        {
            get
            {
                if (DataType != ColumnDataType.Discrete || string.IsNullOrEmpty(Formula)) return null;
                SortedDictionary<string, string> l_Options = new SortedDictionary<string, string>();
                foreach (string l_Part in Formula.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int l_Colon = l_Part.IndexOf(':');
                    string l_Key = (l_Colon < 0 ? l_Part : l_Part.Substring(0, l_Colon)).Trim();
                    l_Options[l_Key] = (l_Colon < 0 ? l_Part : l_Part.Substring(l_Colon + 1)).Trim();
                }
                return l_Options;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The column's part of the SELECT list: its formula (a discrete formula as a CASE) or
        /// field, named by its alias. An alias already used by an earlier column gets a number.
        /// </summary>
        /// <param name="previousColumns">Aliases of the columns before it.</param>
        public string GetFieldNameDisplayable(string[] previousColumns)
        {
            string l_Expression = FieldName;
            if (!string.IsNullOrEmpty(Formula))
            {
                SortedDictionary<string, string> l_Options = ExtractedFormula;
                if (l_Options != null && l_Options.Count > 0 && Formula.Contains(":"))
                    l_Expression = "CASE " + FieldName + string.Concat(l_Options.Select(o => " WHEN '" + o.Key.Replace("'", "''") + "' THEN '" + o.Value.Replace("'", "''") + "'")) + " END";
                else if (l_Options == null)
                    l_Expression = Formula;
            }
            string l_Alias = FieldNameAlias;
            if (previousColumns != null && previousColumns.Contains(l_Alias, StringComparer.OrdinalIgnoreCase))
                l_Alias = l_Alias + "_" + (previousColumns.Count(p => p.StartsWith(l_Alias, StringComparison.OrdinalIgnoreCase)) + 1);
            return l_Expression + " AS [" + l_Alias + "]";
        }
        #endregion
    }
}
