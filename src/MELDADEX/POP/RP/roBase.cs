using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// A report object: a query on the store database, the options the report dialog (frmReport)
    /// edits (its parameters and the column filters), and the template its rows print into.
    /// GetData runs the query with the options as parameters; PrintOut hands the rows to the report
    /// engine.
    /// </summary>
    public abstract class roBase
    {
        #region Variable declarations
        private readonly ReportMgt _mgt;
        private readonly List<roColumn> _columns = new List<roColumn>();
        private readonly List<roParameter> _parameters = new List<roParameter>();
        private rrFilterConditions _filters = new rrFilterConditions();
        private roTableView _tableView;
        private DataTable _data;
        private string _linkType;
        private string _linkText;
        private string _linkId;
        #endregion

        #region Constructor
        /// <summary>Creates a report object of a report manager.</summary>
        protected roBase(ReportMgt mgt, string key, string title)
        {
            _mgt = mgt;
            Key = key;
            Title = title;
        }
        #endregion

        #region Properties
        /// <summary>The report manager.</summary>
        public ReportMgt Mgt
        {
            get { return _mgt; }
        }

        /// <summary>Key of the report; it names its template file.</summary>
        public string Key { get; private set; }

        /// <summary>Title of the report.</summary>
        public string Title { get; set; }

        /// <summary>The columns the report selects and prints.</summary>
        public List<roColumn> Columns
        {
            get { return _columns; }
        }

        /// <summary>The options of the report (dates, codes ...) that the report dialog edits.</summary>
        public List<roParameter> Parameters
        {
            get { return _parameters; }
        }

        /// <summary>Conditions on the report's columns, set in the report dialog.</summary>
        public rrFilterConditions Filters
        {
            get { return _filters; }
            set { _filters = value ?? new rrFilterConditions(); }
        }

        /// <summary>The report's columns as filter columns.</summary>
        public roTableView TableView
        {
            get
            {
                if (_tableView == null)
                {
                    _tableView = new roTableView(Key);
                    foreach (roColumn l_Col in Columns)
                        _tableView.Table.AddColumn(l_Col.Name, l_Col.Caption, l_Col.DataType);
                }
                return _tableView;
            }
        }

        /// <summary>The rows GetData found.</summary>
        public DataTable Data
        {
            get { return _data; }
        }

        /// <summary>"FROM ..." part of the query (tables and joins).</summary>
        protected abstract string From { get; }

        /// <summary>Fixed condition of the query, or null.</summary>
        protected virtual string Where
        {
            get { return null; }
        }

        /// <summary>ORDER BY list of the query, or null.</summary>
        protected virtual string OrderBy
        {
            get { return null; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Runs the report's query with its options as parameters.
        /// </summary>
        /// <returns>True when it found rows.</returns>
        public virtual bool GetData()
        {
            List<SqlParameter> l_Params = new List<SqlParameter>();
            string l_Sql = BuildQuery(l_Params);
            _data = _mgt.Fill(l_Sql, l_Params);
            _data.TableName = ReportTemplate.DATA_SOURCE;
            foreach (roColumn l_Col in Columns)
                if (_data.Columns.Contains(l_Col.Name)) _data.Columns[l_Col.Name].Caption = l_Col.Caption;
            return _data.Rows.Count > 0;
        }

        /// <summary>
        /// Prints the rows into the report's template (written from the columns the first time)
        /// and sends the result to the manager's output.
        /// </summary>
        public virtual void PrintOut()
        {
            if (_data == null) GetData();
            string l_File = _mgt.TemplateFile(Key);
            if (!File.Exists(l_File))
            {
                List<KeyValuePair<string, string>> l_Columns = Columns.Where(c => c.Printed && _data.Columns.Contains(c.Name))
                    .Select(c => new KeyValuePair<string, string>(c.Name, c.Caption)).ToList();
                if (l_Columns.Count == 0)
                    l_Columns = _data.Columns.Cast<DataColumn>().Take(8).Select(c => new KeyValuePair<string, string>(c.ColumnName, c.Caption)).ToList();
                _mgt.SaveTemplate(ReportTemplate.List(Title, l_Columns, _data), l_File);
            }
            Dictionary<string, object> l_Sources = new Dictionary<string, object>();
            l_Sources[ReportTemplate.DATA_SOURCE] = _data;
            _mgt.Send(_mgt.CreateSlot(l_File, l_Sources), Title, _linkType == null ? null : new Func<string, string>(LinkOf));
        }

        /// <summary>
        /// The query: the columns, FROM, the fixed condition, a condition per option that has a
        /// value and one per filter, values passed as parameters.
        /// </summary>
        public string BuildQuery(List<SqlParameter> parameters)
        {
            StringBuilder l_Sql = new StringBuilder("SELECT ");
            l_Sql.Append(Columns.Count == 0 ? "*" : string.Join(", ", Columns.Select(c => c.Expression + " AS " + c.Name)));
            l_Sql.Append(" ").Append(From);

            List<string> l_Where = new List<string>();
            if (!string.IsNullOrEmpty(Where)) l_Where.Add("(" + Where + ")");
            foreach (roParameter l_Param in Parameters)
            {
                if (!l_Param.HasValue) continue;
                l_Where.Add("(" + l_Param.Condition + ")");
                parameters.Add(new SqlParameter(l_Param.Name, l_Param.Value));
            }
            string l_Filter = FilterText(parameters);
            if (!string.IsNullOrEmpty(l_Filter)) l_Where.Add("(" + l_Filter + ")");
            if (l_Where.Count > 0) l_Sql.Append(" WHERE ").Append(string.Join(" AND ", l_Where));
            if (!string.IsNullOrEmpty(OrderBy)) l_Sql.Append(" ORDER BY ").Append(OrderBy);
            return l_Sql.ToString();
        }

        /// <summary>
        /// The link to the record of the first row whose link column shows the text ("ORDER:12"),
        /// or null when the report has no links or no row shows it.
        /// </summary>
        public string LinkOf(string text)
        {
            if (_linkType == null || _data == null || string.IsNullOrEmpty(text)) return null;
            DataRow l_Row = _data.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r[_linkText]), text, StringComparison.OrdinalIgnoreCase));
            return l_Row == null ? null : _linkType + ":" + Convert.ToString(l_Row[_linkId]);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Makes the texts of a column lead to their records: a double-click in the preview on a
        /// text of <paramref name="textColumn"/> opens the record of type <paramref name="linkType"/>
        /// ("ORDER", "RECEIPT", "SUPPLIER") whose ID is in <paramref name="idColumn"/>.
        /// </summary>
        protected void SetLink(string linkType, string textColumn, string idColumn)
        {
            _linkType = linkType;
            _linkText = textColumn;
            _linkId = idColumn;
        }

        /// <summary>Adds a column: its alias, its SQL expression, its caption and type.</summary>
        protected roColumn AddColumn(string name, string expression, string caption, Type dataType)
        {
            roColumn l_Col = new roColumn(name, expression, caption, dataType);
            _columns.Add(l_Col);
            return l_Col;
        }

        /// <summary>Adds an option: its SQL parameter name, caption, type and the condition it sets.</summary>
        protected roParameter AddParameter(string name, string caption, Type dataType, string condition, object value)
        {
            roParameter l_Param = new roParameter(name, caption, dataType, condition) { Value = value };
            _parameters.Add(l_Param);
            return l_Param;
        }

        /// <summary>
        /// Adds the options of a period, "@DateFrom" and "@DateTo", on a date column: the rows of
        /// the whole last day are taken.
        /// </summary>
        protected void AddPeriod(string dateExpression, string fromCaption, string toCaption)
        {
            AddParameter("@DateFrom", fromCaption, typeof(DateTime), dateExpression + " >= @DateFrom", null);
            AddParameter("@DateTo", toCaption, typeof(DateTime), dateExpression + " < DATEADD(dd, 1, @DateTo)", null);
        }

        /// <summary>Adds the option "@Supplier": the code of the supplier joined as S.</summary>
        protected void AddSupplierCode()
        {
            AddParameter("@Supplier", "Supplier code", typeof(string), "S.Code = @Supplier", null);
        }
        #endregion

        #region Filters
        /// <summary>
        /// The filter conditions as SQL over the columns' expressions, values as parameters
        /// "@f0", "@f1" ...; conditions on columns the report does not have are left out.
        /// </summary>
        private string FilterText(List<SqlParameter> parameters)
        {
            StringBuilder l_Text = new StringBuilder();
            int l_Index = 0;
            foreach (object l_Item in _filters)
            {
                rrFilterCondition l_Cond = l_Item as rrFilterCondition;
                if (l_Cond == null || l_Cond.Column == null) continue;
                roColumn l_Col = Columns.FirstOrDefault(c => string.Equals(c.Name, l_Cond.Column.Name, StringComparison.OrdinalIgnoreCase));
                if (l_Col == null) continue;

                string l_P1 = "@f" + l_Index++;
                string l_P2 = "@f" + l_Index++;
                string l_Cmp = Comparison(l_Col.Expression, l_Cond.Operator, l_P1, l_P2);
                if (l_Cmp == null) continue;
                object l_Value = l_Cond.Value ?? DBNull.Value;
                if (l_Cmp.Contains(l_P1)) parameters.Add(new SqlParameter(l_P1, l_Value));
                if (l_Cmp.Contains(l_P2)) parameters.Add(new SqlParameter(l_P2, l_Cond.Value2 ?? l_Value));
                if (l_Cond.LogicalNot) l_Cmp = "NOT (" + l_Cmp + ")";
                if (l_Text.Length > 0) l_Text.Append(l_Cond.LogicalOr ? " OR " : " AND ");
                l_Text.Append(l_Cmp);
            }
            return l_Text.ToString();
        }

        private static string Comparison(string expression, rrFilterComparisionOperator op, string p1, string p2)
        {
            switch (op)
            {
                case rrFilterComparisionOperator.EqualTo: return expression + " = " + p1;
                case rrFilterComparisionOperator.NotEqualTo: return expression + " <> " + p1;
                case rrFilterComparisionOperator.Between: return expression + " BETWEEN " + p1 + " AND " + p2;
                case rrFilterComparisionOperator.Contains: return expression + " LIKE '%' + " + p1 + " + '%'";
                case rrFilterComparisionOperator.NotContains: return expression + " NOT LIKE '%' + " + p1 + " + '%'";
                case rrFilterComparisionOperator.StartsWithAlso:
                case rrFilterComparisionOperator.StartsWith: return expression + " LIKE " + p1 + " + '%'";
                case rrFilterComparisionOperator.EndsWith: return expression + " LIKE '%' + " + p1;
                case rrFilterComparisionOperator.IsNotNull: return expression + " IS NOT NULL";
                default: return expression + " = " + p1;
            }
        }
        #endregion
    }

    /// <summary>A column of a report object.</summary>
    public class roColumn
    {
        /// <summary>Creates a column.</summary>
        public roColumn(string name, string expression, string caption, Type dataType)
        {
            Name = name;
            Expression = expression;
            Caption = caption;
            DataType = dataType;
            Printed = true;
        }

        /// <summary>Alias of the column in the rows.</summary>
        public string Name { get; private set; }

        /// <summary>SQL expression of the column.</summary>
        public string Expression { get; private set; }

        /// <summary>Caption of the column.</summary>
        public string Caption { get; private set; }

        /// <summary>Type of its values.</summary>
        public Type DataType { get; private set; }

        /// <summary>False for a column selected for filters and links only.</summary>
        public bool Printed { get; set; }
    }

    /// <summary>
    /// An option of a report object: a value the report dialog asks for and the condition it adds
    /// to the query when it has one.
    /// </summary>
    public class roParameter
    {
        /// <summary>Creates an option.</summary>
        public roParameter(string name, string caption, Type dataType, string condition)
        {
            Name = name;
            Caption = caption;
            DataType = dataType;
            Condition = condition;
        }

        /// <summary>SQL parameter name, e.g. "@DateFrom".</summary>
        public string Name { get; private set; }

        /// <summary>Caption in the report dialog.</summary>
        public string Caption { get; private set; }

        /// <summary>Type of the value (DateTime, string, int, bool).</summary>
        public Type DataType { get; private set; }

        /// <summary>The condition it adds, naming the parameter.</summary>
        public string Condition { get; private set; }

        /// <summary>The value, or null for none.</summary>
        public object Value { get; set; }

        /// <summary>True when the option has a value (a non-blank text, a date, a number, a ticked box).</summary>
        public bool HasValue
        {
            get
            {
                if (Value == null || Value == DBNull.Value) return false;
                if (Value is string) return ((string)Value).Trim().Length > 0;
                if (Value is bool) return (bool)Value;
                return true;
            }
        }
    }

    /// <summary>The filter columns of a report object.</summary>
    public class roTableView
    {
        /// <summary>Creates the view of a report.</summary>
        public roTableView(string name)
        {
            Table = new roTable(name);
        }

        /// <summary>The table of filter columns.</summary>
        public roTable Table { get; private set; }
    }

    /// <summary>Filter columns by name.</summary>
    public class roTable
    {
        /// <summary>Creates an empty table.</summary>
        public roTable(string name)
        {
            Name = name;
            Columns = new SortedList(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Name of the table.</summary>
        public string Name { get; private set; }

        /// <summary>The filter columns (rrTableColumn) by name.</summary>
        public SortedList Columns { get; private set; }

        /// <summary>Adds a filter column of a name, caption and value type.</summary>
        public rrTableColumn AddColumn(string name, string caption, Type dataType)
        {
            rrTableColumnType l_Type = rrTableColumnType.ptNormal;
            if (dataType == typeof(DateTime)) l_Type = rrTableColumnType.ptDateTime;
            else if (dataType == typeof(bool)) l_Type = rrTableColumnType.ptCheckBox;
            else if (dataType == typeof(decimal) || dataType == typeof(double)) l_Type = rrTableColumnType.ptNegative;
            rrTableColumn l_Col = new rrTableColumn(name, caption, l_Type);
            Columns[name] = l_Col;
            return l_Col;
        }
    }
}
