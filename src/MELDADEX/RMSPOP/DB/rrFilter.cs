using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    #region rrFilterComparisionOperator
    /// <summary>
    /// Comparison of a filter condition. Callers spell several comparisons in more than one way;
    /// the spellings of one comparison share its value.
    /// </summary>
    public enum rrFilterComparisionOperator
    {
        /// <summary>Equal to the value.</summary>
        Equal = 0,
        /// <summary>Equal to the value.</summary>
        EqualTo = Equal,
        /// <summary>Equal to the value.</summary>
        eq = Equal,
        /// <summary>Equal to the value.</summary>
        rrEqual = Equal,
        /// <summary>Not equal to the value.</summary>
        NotEqual = 1,
        /// <summary>Not equal to the value.</summary>
        NotEqualTo = NotEqual,
        /// <summary>Greater than the value.</summary>
        GreaterThan = 2,
        /// <summary>Greater than or equal to the value.</summary>
        GreaterEqual = 3,
        /// <summary>Greater than or equal to the value.</summary>
        GreaterEqualThan = GreaterEqual,
        /// <summary>Greater than or equal to the value.</summary>
        GreaterThanOrEqual = GreaterEqual,
        /// <summary>Greater than or equal to the value.</summary>
        GreatherThanEqual = GreaterEqual,
        /// <summary>Greater than or equal to the value.</summary>
        numGreaterThanEquals = GreaterEqual,
        /// <summary>Less than the value.</summary>
        LessThan = 4,
        /// <summary>Less than or equal to the value.</summary>
        LessEqual = 5,
        /// <summary>Less than or equal to the value.</summary>
        numLessThanEquals = LessEqual,
        /// <summary>Between the value and the second value (both included).</summary>
        Between = 6,
        /// <summary>Contains the text.</summary>
        Contains = 7,
        /// <summary>Matches the LIKE pattern (contains the text when it has no wildcard).</summary>
        txtLike = 8,
        /// <summary>Does not contain the text.</summary>
        NotContains = 9,
        /// <summary>Starts with the text.</summary>
        StartsWith = 10,
        /// <summary>Starts with the text.</summary>
        StartsWithAlso = 14,
        /// <summary>Ends with the text.</summary>
        EndsWith = 11,
        /// <summary>Has a value.</summary>
        IsNotNull = 12,
        /// <summary>Has no value.</summary>
        IsNull = 13
    }
    #endregion

    #region rrFilterCondition
    /// <summary>
    /// One condition of a list filter: a column, a comparison and its value(s), joined to the
    /// condition before it with AND (or OR), and possibly negated.
    /// </summary>
    public class rrFilterCondition
    {
        #region Constructor
        /// <summary>An empty condition (set its members before use).</summary>
        public rrFilterCondition()
        {
        }

        /// <summary>A condition on the column; set Operator and Value before use.</summary>
        public rrFilterCondition(rrTableColumn column)
        {
            Column = column;
        }

        /// <summary>A condition comparing the column with a value.</summary>
        public rrFilterCondition(rrTableColumn column, rrFilterComparisionOperator op, object value)
            : this(column, op, value, null)
        {
        }

        /// <summary>
        /// A condition with a second value: the upper bound of Between, otherwise the text shown
        /// for the value.
        /// </summary>
        public rrFilterCondition(rrTableColumn column, rrFilterComparisionOperator op, object value, object value2)
        {
            Column = column;
            Operator = op;
            Value = value;
            Value2 = value2;
        }

        /// <summary>A condition joined with OR to the one before it, and possibly negated.</summary>
        public rrFilterCondition(rrTableColumn column, rrFilterComparisionOperator op, object value, object value2, bool logicalOr, bool logicalNot)
            : this(column, op, value, value2)
        {
            LogicalOr = logicalOr;
            LogicalNot = logicalNot;
        }
        #endregion

        #region Property
        /// <summary>The column compared.</summary>
        public rrTableColumn Column { get; set; }

        /// <summary>The comparison.</summary>
        public rrFilterComparisionOperator Operator { get; set; }

        /// <summary>The value compared with.</summary>
        public object Value { get; set; }

        /// <summary>The upper bound of Between (otherwise the text shown for the value).</summary>
        public object Value2 { get; set; }

        /// <summary>True when joined to the condition before it with OR instead of AND.</summary>
        public bool LogicalOr { get; set; }

        /// <summary>True when the condition is negated.</summary>
        public bool LogicalNot { get; set; }
        #endregion

        #region Methods
        /// <summary>A copy of the condition (the column is shared).</summary>
        public rrFilterCondition Clone()
        {
            return (rrFilterCondition)MemberwiseClone();
        }

        /// <summary>The SQL symbol of the comparison.</summary>
        public string OperatorSql
        {
            get
            {
                switch (Operator)
                {
                    case rrFilterComparisionOperator.NotEqual: return "<>";
                    case rrFilterComparisionOperator.GreaterThan: return ">";
                    case rrFilterComparisionOperator.GreaterEqual: return ">=";
                    case rrFilterComparisionOperator.LessThan: return "<";
                    case rrFilterComparisionOperator.LessEqual: return "<=";
                    case rrFilterComparisionOperator.Between: return "BETWEEN";
                    case rrFilterComparisionOperator.NotContains: return "NOT LIKE";
                    case rrFilterComparisionOperator.Contains:
                    case rrFilterComparisionOperator.txtLike:
                    case rrFilterComparisionOperator.StartsWithAlso:
                    case rrFilterComparisionOperator.StartsWith:
                    case rrFilterComparisionOperator.EndsWith: return "LIKE";
                    case rrFilterComparisionOperator.IsNotNull: return "IS NOT NULL";
                    case rrFilterComparisionOperator.IsNull: return "IS NULL";
                    default: return "=";
                }
            }
        }

        /// <summary>
        /// The SQL predicate of the condition over the column's expression, its values added to
        /// the command as parameters.
        /// </summary>
        public string ToSql(SqlCommand cmd)
        {
            if (Column == null)
                throw new InvalidOperationException("The filter condition has no column.");
            return ToSql(cmd, Column.SqlExpression);
        }

        /// <summary>The SQL predicate of the condition over the given expression.</summary>
        public string ToSql(SqlCommand cmd, string expression)
        {
            string l_Sql;
            switch (Operator)
            {
                case rrFilterComparisionOperator.IsNull:
                case rrFilterComparisionOperator.IsNotNull:
                    l_Sql = expression + " " + OperatorSql;
                    break;
                case rrFilterComparisionOperator.Between:
                    object l_To = Value2 ?? Value;
                    if (Column != null && Column.IsDate && IsDateOnly(l_To))
                        l_To = ((DateTime)ToDbValue(l_To)).Date.AddDays(1).AddMilliseconds(-3);
                    l_Sql = expression + " BETWEEN " + AddParameter(cmd, ToDbValue(Value)) + " AND " + AddParameter(cmd, ToDbValue(l_To));
                    break;
                case rrFilterComparisionOperator.Contains:
                case rrFilterComparisionOperator.NotContains:
                    l_Sql = expression + " " + OperatorSql + " " + AddParameter(cmd, "%" + EscapeLike(Convert.ToString(Value)) + "%");
                    break;
                case rrFilterComparisionOperator.StartsWithAlso:
                case rrFilterComparisionOperator.StartsWith:
                    l_Sql = expression + " LIKE " + AddParameter(cmd, EscapeLike(Convert.ToString(Value)) + "%");
                    break;
                case rrFilterComparisionOperator.EndsWith:
                    l_Sql = expression + " LIKE " + AddParameter(cmd, "%" + EscapeLike(Convert.ToString(Value)));
                    break;
                case rrFilterComparisionOperator.txtLike:
                    string l_Pattern = Convert.ToString(Value);
                    if (l_Pattern.IndexOf('%') < 0 && l_Pattern.IndexOf('_') < 0)
                        l_Pattern = "%" + l_Pattern + "%";
                    l_Sql = expression + " LIKE " + AddParameter(cmd, l_Pattern);
                    break;
                default:
                    object l_Value = ToDbValue(Value);
                    if (l_Value == DBNull.Value)
                        l_Sql = expression + (Operator == rrFilterComparisionOperator.NotEqual ? " IS NOT NULL" : " IS NULL");
                    else if (Operator == rrFilterComparisionOperator.Equal && Column != null && Column.IsDate && IsDateOnly(l_Value))
                    {
                        DateTime d = (DateTime)l_Value;
                        l_Sql = expression + " >= " + AddParameter(cmd, d) + " AND " + expression + " < " + AddParameter(cmd, d.AddDays(1));
                    }
                    else if (Column != null && Column.IsBoolean)
                        // A flag that is not set (no row in a joined table) reads as false.
                        l_Sql = "ISNULL(" + expression + ", 0) " + OperatorSql + " " + AddParameter(cmd, l_Value);
                    else
                        l_Sql = expression + " " + OperatorSql + " " + AddParameter(cmd, l_Value);
                    break;
            }
            l_Sql = "(" + l_Sql + ")";
            return LogicalNot ? "(NOT " + l_Sql + ")" : l_Sql;
        }

        private static bool IsDateOnly(object value)
        {
            return value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero;
        }

        private object ToDbValue(object value)
        {
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            if (Column != null)
            {
                if (Column.IsBoolean && !(value is bool))
                {
                    string s = Convert.ToString(value).Trim().ToLowerInvariant();
                    return s == "1" || s == "true" || s == "yes";
                }
                if (Column.IsDate && value is string)
                {
                    DateTime d;
                    if (DateTime.TryParse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                        return d;
                }
            }
            return value;
        }

        private static string EscapeLike(string text)
        {
            return (text ?? string.Empty).Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        private static string AddParameter(SqlCommand cmd, object value)
        {
            string l_Name = "@f" + cmd.Parameters.Count.ToString(CultureInfo.InvariantCulture);
            SqlParameter l_P = cmd.Parameters.AddWithValue(l_Name, value ?? DBNull.Value);
            if (value is string)
                l_P.SqlDbType = SqlDbType.NVarChar;
            return l_Name;
        }

        /// <summary>Readable text of the condition, e.g. "Status = 1".</summary>
        public override string ToString()
        {
            string l_Col = Column == null ? string.Empty : Column.ToString();
            string l_Text;
            switch (Operator)
            {
                case rrFilterComparisionOperator.IsNull:
                case rrFilterComparisionOperator.IsNotNull:
                    l_Text = l_Col + " " + OperatorSql;
                    break;
                case rrFilterComparisionOperator.Between:
                    l_Text = l_Col + " BETWEEN " + Format(Value) + " AND " + Format(Value2);
                    break;
                case rrFilterComparisionOperator.Contains:
                    l_Text = l_Col + " CONTAINS " + Format(Value);
                    break;
                case rrFilterComparisionOperator.NotContains:
                    l_Text = l_Col + " NOT CONTAINS " + Format(Value);
                    break;
                case rrFilterComparisionOperator.StartsWithAlso:
                case rrFilterComparisionOperator.StartsWith:
                    l_Text = l_Col + " STARTS WITH " + Format(Value);
                    break;
                case rrFilterComparisionOperator.EndsWith:
                    l_Text = l_Col + " ENDS WITH " + Format(Value);
                    break;
                default:
                    l_Text = l_Col + " " + OperatorSql + " " + (Value2 is string ? (string)Value2 : Format(Value));
                    break;
            }
            return LogicalNot ? "NOT (" + l_Text + ")" : l_Text;
        }

        private static string Format(object value)
        {
            if (value == null || value == DBNull.Value)
                return "NULL";
            if (value is DateTime)
                return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value);
        }
        #endregion
    }
    #endregion

    #region rrFilterConditionSql
    /// <summary>A plain filter condition: the column, the operator and the value, from which a
    /// list's condition is built again.</summary>
    public class rrFilterConditionSql
    {
        /// <summary>A plain condition.</summary>
        public rrFilterConditionSql(rrTableColumn column, rrFilterComparisionOperator op, object value)
        {
            Column = column;
            Operator = op;
            Value = value;
        }

        /// <summary>The column.</summary>
        public rrTableColumn Column { get; private set; }

        /// <summary>The operator.</summary>
        public rrFilterComparisionOperator Operator { get; private set; }

        /// <summary>The value compared with.</summary>
        public object Value { get; private set; }
    }
    #endregion

    #region rrFilterConditions
    /// <summary>The conditions of a list filter, in order.</summary>
    public class rrFilterConditions : CollectionBase
    {
        /// <summary>The conditions, kept in the collection's inner list.</summary>
        private ArrayList _list
        {
            get { return InnerList; }
        }

        /// <summary>The condition at the index.</summary>
        public rrFilterCondition this[int index]
        {
            get { return (rrFilterCondition)_list[index]; }
        }

        /// <summary>Adds a condition.</summary>
        public void Add(rrFilterCondition condition)
        {
            if (condition == null)
                throw new ArgumentNullException("condition");
            _list.Add(condition);
        }

        /// <summary>Removes a condition.</summary>
        public bool Remove(rrFilterCondition condition)
        {
            if (!_list.Contains(condition))
                return false;
            _list.Remove(condition);
            return true;
        }

        /// <summary>A copy of the conditions.</summary>
        public rrFilterConditions Copy()
        {
            rrFilterConditions l_Copy = new rrFilterConditions();
            foreach (rrFilterCondition c in _list)
                l_Copy.Add(c.Clone());
            return l_Copy;
        }

        /// <summary>Replaces the conditions with copies of the source's.</summary>
        public void Copy(rrFilterConditions source)
        {
            _list.Clear();
            if (source == null)
                return;
            foreach (rrFilterCondition c in source._list)
                _list.Add(c.Clone());
        }

        /// <summary>The conditions in SQL terms (negated ones and OR-joined ones only when asked).</summary>
        public List<rrFilterConditionSql> GetConditions(bool withNegated, bool withOr)
        {
            List<rrFilterConditionSql> l_Res = new List<rrFilterConditionSql>();
            foreach (rrFilterCondition c in _list)
            {
                if ((c.LogicalNot && !withNegated) || (c.LogicalOr && !withOr) || c.Column == null)
                    continue;
                l_Res.Add(new rrFilterConditionSql(c.Column, c.Operator, c.Value));
            }
            return l_Res;
        }

        /// <summary>
        /// The SQL predicate of all conditions (empty when there are none), values added to the
        /// command as parameters. The selector picks the conditions to take (null: all).
        /// </summary>
        public string ToSql(SqlCommand cmd, Func<rrFilterCondition, bool> selector = null)
        {
            StringBuilder l_Sql = new StringBuilder();
            foreach (rrFilterCondition c in _list)
            {
                if (selector != null && !selector(c))
                    continue;
                if (l_Sql.Length > 0)
                    l_Sql.Append(c.LogicalOr ? " OR " : " AND ");
                l_Sql.Append(c.ToSql(cmd));
            }
            return l_Sql.Length == 0 ? string.Empty : "(" + l_Sql.ToString() + ")";
        }

        /// <summary>Readable text of the conditions, joined with AND / OR.</summary>
        public override string ToString()
        {
            return ToStringExt(false);
        }

        /// <summary>
        /// Readable text of the conditions, joined with AND / OR; with <paramref name="perLine"/>
        /// each condition stands on a line of its own (as a report prints the filter).
        /// </summary>
        public string ToStringExt(bool perLine)
        {
            StringBuilder l_Text = new StringBuilder();
            foreach (rrFilterCondition c in _list)
            {
                if (l_Text.Length > 0)
                    l_Text.Append(perLine ? Environment.NewLine : " ").Append(c.LogicalOr ? "OR " : "AND ");
                l_Text.Append(c.ToString());
            }
            return l_Text.ToString();
        }
    }
    #endregion

    #region rrFilterSelection
    /// <summary>An entry of a filter's choice list (e.g. "all departments") and whether it is chosen.</summary>
    public class rrFilterSelection
    {
        /// <summary>An entry with its name and value.</summary>
        public rrFilterSelection(string name, object value, bool selected)
        {
            Name = name;
            Value = value;
            Selected = selected;
        }

        /// <summary>Name of the entry.</summary>
        public string Name { get; set; }

        /// <summary>Value of the entry.</summary>
        public object Value { get; set; }

        /// <summary>True when the entry is chosen.</summary>
        public bool Selected { get; set; }
    }
    #endregion

    #region rrFilterQuery
    /// <summary>
    /// A filter over a table that a job runs: the table, its conditions and the chosen entries of
    /// its choice lists.
    /// </summary>
    public class rrFilterQuery
    {
        private rrFilterConditions _filters;
        private readonly List<rrFilterSelection> _selects = new List<rrFilterSelection>();

        /// <summary>A filter over the table with the conditions.</summary>
        public rrFilterQuery(rrTable table, rrFilterConditions filters)
        {
            Table = table;
            _filters = filters ?? new rrFilterConditions();
        }

        /// <summary>The table filtered.</summary>
        public rrTable Table { get; private set; }

        /// <summary>The conditions.</summary>
        public rrFilterConditions Filters
        {
            get { return _filters; }
            set { _filters = value ?? new rrFilterConditions(); }
        }

        /// <summary>The entries of the choice lists.</summary>
        public List<rrFilterSelection> Selects
        {
            get { return _selects; }
        }

        /// <summary>
        /// The WHERE predicate of the conditions and of the chosen entries (empty when there are
        /// none), values added to the command as parameters. Columns of the table definitions read
        /// the main table as alias A. The chosen entries of one choice list (one Name, a predicate
        /// with "{0}" where the comparison goes) give "Name IN (values)".
        /// </summary>
        public string GetWhere(SqlCommand cmd)
        {
            List<string> l_Parts = new List<string>();
            string l_Conditions = _filters.ToSql(cmd);
            if (l_Conditions.Length > 0)
                l_Parts.Add(l_Conditions);
            foreach (IGrouping<string, rrFilterSelection> l_List in _selects.Where(s => s.Selected && !string.IsNullOrEmpty(s.Name)).GroupBy(s => s.Name))
            {
                List<string> l_Names = new List<string>();
                foreach (rrFilterSelection l_Entry in l_List)
                {
                    string l_Name = "@f" + cmd.Parameters.Count.ToString(CultureInfo.InvariantCulture);
                    cmd.Parameters.AddWithValue(l_Name, l_Entry.Value ?? DBNull.Value);
                    l_Names.Add(l_Name);
                }
                l_Parts.Add("(" + string.Format(l_List.Key, "IN (" + string.Join(", ", l_Names) + ")") + ")");
            }
            return string.Join(" AND ", l_Parts);
        }

        /// <summary>
        /// A command selecting the columns of the table's rows that pass the filter
        /// ("SELECT columns FROM table A [WHERE ...]": the table is aliased A, as the columns of
        /// the table definitions read it).
        /// </summary>
        public SqlCommand CreateCommand(SqlConnection connection, string columns)
        {
            SqlCommand l_Cmd = new SqlCommand(string.Empty, connection);
            string l_Where = GetWhere(l_Cmd);
            l_Cmd.CommandText = "SELECT " + (string.IsNullOrEmpty(columns) ? "*" : columns) + " FROM " + Table.Source + " A"
                + (l_Where.Length > 0 ? " WHERE " + l_Where : string.Empty);
            return l_Cmd;
        }
    }
    #endregion

    #region rrGridColumn
    /// <summary>Layout of a grid column kept with a saved layout: visible, allowed and position.</summary>
    public class rrGridColumn
    {
        /// <summary>Key of the column.</summary>
        public string Name { get; set; }

        /// <summary>1 when the column is visible.</summary>
        public int V { get; set; }

        /// <summary>1 when the column may be shown.</summary>
        public int A { get; set; }

        /// <summary>Position of the column (-1: not placed).</summary>
        public int P { get; set; }

        /// <summary>Width of the column.</summary>
        public int W { get; set; }
    }
    #endregion
}
