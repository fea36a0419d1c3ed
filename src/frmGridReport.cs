/*
 * Shows a report described by a report definition in a grid window. InitForm turns the
 * definition's columns, tables, criteria, grouping, sort order and saved filters into the list
 * view's query, sort column and user filters, then adds a Memorize button to the ribbon. Whenever
 * the data set changes, DatasetChanged adds a blank row for empty results and reapplies the
 * definition's sorting and grouping to the grid. LayOutGrid then formats each grid column from its
 * matching definition column, adds summaries, and hooks up printing and drill-down buttons.
 * Memorize writes the current filters, sort, grouping and grid layout to a .qrp file under a
 * chosen name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.POP.Properties;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.DB.ExtMethods;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.Reports.Core;
using MELDADEX.SR.Rules;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    /// <summary>
    /// Derived report window using a ultraGrid control
    /// </summary>
    /// <remarks>Retain all derivation for code compatibility with RMHPOS</remarks>
    public class frmGridReport : frmBaseList
    {
        /// <summary>
        /// Definition passed to the constructor; every later step reads from it: the query,
        /// filters, sort and grouping, column formatting, drill-down fields and the print header.
        /// </summary>
        private ReportDefinition _reportDef;
        /// <summary>
        /// Maps preset period names to "start;end" text built once, when the form is constructed.
        /// SetDateTimeFieldValue formats a filter's range with the same "{0};{1}" pattern, so only
        /// a range whose bounds equal one of these strings exactly is turned into a keyword.
        /// </summary>
        private Dictionary<string, string> _datetimeRangeDictionary;
        /// <summary>
        /// Custom caption rows, loaded once by InitializeCustomCaptions; it stays an empty list
        /// when no table is returned, so caption lookups then fall back to resource text.
        /// </summary>
        private List<DataRow> _customCaptionList = new List<DataRow>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Called when user clicked on the drilldown field.
        /// 1st param will be DrillDownData which will contain the
        /// table and teh primary key to trace.
        /// 2nd param is the instance of this report
        /// </summary>
        public event Action<DrillDownData, frmGridReport> onDrillDownFieldClicked;

        /// <summary>
        /// Creates the grid report using the definition
        /// </summary>
        /// <param name="reportDef"></param>
        public frmGridReport(ReportDefinition reportDef)
        {
            // Stored before anything else so that the form name can be taken from the report
            // title.
            this._reportDef = reportDef;
            FormName = reportDef.Summary.ReportTitle;
            InitializeComponent();
            // Each value pairs a period start with an end, e.g. "ThisMonth" runs from the month
            // start to the end of today and "LastYearToDate" runs from last year's start to the
            // end of today.
            _datetimeRangeDictionary = new Dictionary<string, string>()
            {
                {"Today",string.Format("{0};{1}",DateTimeFormat.GetDayStart(),DateTimeFormat.GetDayEnd())},
                {"Yesterday",string.Format("{0};{1}",DateTimeFormat.GetYestStart(),DateTimeFormat.GetYestEnd())},
                {"ThisWeek",string.Format("{0};{1}",DateTimeFormat.GetWeekStart(),DateTimeFormat.GetWeekEnd())},
                {"LastWeek",string.Format("{0};{1}",DateTimeFormat.GetLastWeekStart(),DateTimeFormat.GetLastWeekEnd())},
                {"LastWeekToDate",string.Format("{0};{1}",DateTimeFormat.GetLastWeekStart(),DateTimeFormat.GetDayEnd())},
                {"ThisMonth",string.Format("{0};{1}",DateTimeFormat.GetMonthStart(),DateTimeFormat.GetDayEnd())},
                {"LastMonth",string.Format("{0};{1}",DateTimeFormat.GetLastMonthStart(),DateTimeFormat.GetLastMonthEnd())},
                {"LastMonthToDate",string.Format("{0};{1}",DateTimeFormat.GetLastMonthStart(),DateTimeFormat.GetDayEnd())},
                {"ThisYear",string.Format("{0};{1}",DateTimeFormat.GetYearStart(),DateTimeFormat.GetYearEnd())},
                {"LastYear",string.Format("{0};{1}",DateTimeFormat.GetLastYearStart(),DateTimeFormat.GetLastYearEnd())},
                {"LastYearToDate",string.Format("{0};{1}",DateTimeFormat.GetLastYearStart(),DateTimeFormat.GetDayEnd())}
            };

            // Loaded here so that LayOutGrid can read SubDescription captions without querying
            // again.
            this.InitializeCustomCaptions();
        }

        /// <summary>
        /// Handles the FN_MEMORIZE button itself; any other key first sets the grid's accessible
        /// description to the report title and then goes to the base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "FN_MEMORIZE":

                    List<Filter> userFilters = new List<Filter>();

                    // Turns a filter value into saved text. Date and date-time values that parse
                    // become short date strings, so the time part is dropped, while unparsable
                    // values and all other types keep their Convert.ToString text; a DBNull value
                    // becomes an empty string.
                    Func<rrTableColumnType, object, string> GetFormattedFilterValueByType = (type, value) =>
                    {
                        switch (type)
                        {
                            case rrTableColumnType.rrDateType:
                            case rrTableColumnType.rrDateTimeType:
                                DateTime dt;
                                if (DateTime.TryParse(Convert.ToString(value), out dt))
                                    return dt.ToShortDateString();
                                else
                                    return Convert.ToString(value);
                        }
                        return Convert.ToString(value);
                    };

                    //Get the current user filtered conditions
                    foreach (rrFilterCondition filterCond in this._listView.UserFilters)
                    {
                        // Each condition becomes one saved Filter. The high limit always comes
                        // from Value2, and the low limit falls back to Value2 when Value is
                        // DBNull, so a condition with a single value still saves a low limit. The
                        // operator is translated by GetFilterOperator.
                        userFilters.Add(new Filter()
                        {
                            FieldName = filterCond.Column.Name,
                            FilterConnector = filterCond.LogicalOr ? FilterConnectorEnum.Or : FilterConnectorEnum.And,
                            FilterHiLimit = GetFormattedFilterValueByType(filterCond.Column.Type, filterCond.Value2),
                            FilterLoLimit = filterCond.Value == DBNull.Value ? GetFormattedFilterValueByType(filterCond.Column.Type, filterCond.Value2) : GetFormattedFilterValueByType(filterCond.Column.Type, filterCond.Value),
                            FilterNegated = filterCond.LogicalNot,
                            FilterOperator = GetFilterOperator(filterCond.Operator)
                        });
                        //Replace the DateTime values with predefined when memorizing report
                        //Rather than having preset DateTime values, it would be by keyword
                        if (filterCond.Value is DateTime &&
                            filterCond.Value2 is DateTime &&
                            filterCond.Value != DBNull.Value &&
                            filterCond.Value2 != DBNull.Value)
                            this.SetDateTimeFieldValue(userFilters[userFilters.Count - 1], (DateTime)filterCond.Value, (DateTime)filterCond.Value2);
                    }

                    // Memorized reports go to a "Memorized" folder under the configured
                    // ActiveReports path, or under an ActiveReports folder beside the application
                    // when no path is set.
                    string initialDir = Path.Combine(AppSettings.Path.ActiveReports ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActiveReports"), "Memorized");

                    // Holds the suggested name and, once the dialog is confirmed, the full path
                    // the user chose.
                    string initialFileName = string.Empty;
                    using (SaveFileDialog sfileDlg = new SaveFileDialog())
                    {
                        sfileDlg.InitialDirectory = initialDir;
                        sfileDlg.Filter = "qrp Files|*.qrp";
                        bool suggestDuplicationPrefix = true;
                        // Dynamic so that it can start as null (no number suffix) and later hold
                        // an int that is incremented.
                        dynamic reportNum = null;
                        initialFileName = Path.Combine(initialDir, "Memorized-" + this.Text);
                        // Finds the first free name. It tries "Memorized-<title>" with no number,
                        // then 1, 2 and so on, until no .qrp file of that name exists. Example: if
                        // "Memorized-Sales.qrp" and "Memorized-Sales 1.qrp" exist, the suggestion
                        // is "Memorized-Sales 2".
                        while (suggestDuplicationPrefix)
                        {
                            initialFileName = string.Format(Path.Combine(initialDir, "Memorized-" + this.Text) + " {0}", Convert.ToString(reportNum ?? string.Empty));
                            // Trim removes the trailing space that the format leaves when there is
                            // no number yet, so the first candidate is checked without a space.
                            suggestDuplicationPrefix = File.Exists(Path.ChangeExtension(initialFileName.Trim(), "qrp"));
                            if (suggestDuplicationPrefix)
                            {
                                if (reportNum == null)
                                    reportNum = 1;
                                else
                                    reportNum++;
                            }
                        }
                        sfileDlg.FileName = Path.GetFileNameWithoutExtension(initialFileName.Trim());

                        // Cancelling leaves the switch case, so nothing is saved; the using block
                        // still disposes the dialog.
                        if (sfileDlg.ShowDialog(this) != DialogResult.OK)
                            break;

                        // The chosen full path replaces the suggestion; its name without extension
                        // later becomes the layout name.
                        initialFileName = sfileDlg.FileName;
                    }

                    List<string> groupBy = new List<string>();
                    List<KeyValuePair<string, string>> sortByColumns = new List<KeyValuePair<string, string>>();
                    // Walks the band's sorted columns in order. Group-by columns are added both to
                    // the grouping list and to the sort list, and any indicator other than
                    // Descending is saved as ASC.
                    foreach (UltraGridColumn col in _listGrid.DisplayLayout.Bands[0].SortedColumns)
                    {
                        if (col.IsGroupByColumn)
                            groupBy.Add(col.Key);
                        sortByColumns.Add(new KeyValuePair<string, string>(col.Key, col.SortIndicator == SortIndicator.Descending ? "DESC" : "ASC"));
                    }
                    // The grid layout is saved under the file's base name first, and the .qrp file
                    // is written only when that save returns true, so the report and its layout
                    // share one name.
                    var layoutExt = new rrListLayoutExt(this.ultraGrid.DisplayLayout, true);
                    string layoutName = Path.GetFileNameWithoutExtension(initialFileName.Trim());
                    if (this._gvm.Data.SaveMemorizeLayout(layoutName, layoutExt.GetData()))
                        ReportBuilder.MemorizeReport(initialFileName, userFilters, groupBy, sortByColumns, layoutName);
                    break;

                default:
                    _listGrid.AccessibleDescription = this._reportDef.Summary.ReportTitle;
                    base.ToolbarClicked(e);
                    break;
            }

        }

        /// <summary>
        /// Translates a list-view operator into the saved FilterOperator.
        /// GetFilterComparisonOperator maps each of these nine results back to the same operator,
        /// so a memorized filter reloads with the operator it was saved with; any operator not
        /// listed here is saved as IsExactly.
        /// </summary>
        private FilterOperator GetFilterOperator(rrFilterComparisionOperator filterOp)
        {
            switch (filterOp)
            {
                case rrFilterComparisionOperator.IsNotNull:
                    return FilterOperator.IsNotNull;
                case rrFilterComparisionOperator.Contains:
                    return FilterOperator.IsInTheRangeOf;
                case rrFilterComparisionOperator.EndsWith:
                    return FilterOperator.IsExactlyOrMoreThan;
                case rrFilterComparisionOperator.StartsWith:
                    return FilterOperator.IsLessThan;
                case rrFilterComparisionOperator.StartsWithAlso:
                    return FilterOperator.IsExactlyOrLessThan;
                case rrFilterComparisionOperator.EqualTo:
                    return FilterOperator.IsExactly;
                case rrFilterComparisionOperator.NotEqualTo:
                    return FilterOperator.IsNot;
                case rrFilterComparisionOperator.Between:
                    return FilterOperator.IsBetween;
                case rrFilterComparisionOperator.NotContains:
                    return FilterOperator.IsNotInTheRangeOf;
            } 
            return FilterOperator.IsExactly;
        }

        #region frmBaseListMethods

        /// <summary>
        /// Builds the list view's query, sort column and initial filters from the definition,
        /// styles the grid and adds the Memorize ribbon button, in that order.
        /// </summary>
        protected override void InitForm()
        {
            string columnQuery = string.Empty;
            var previousColumnsInQuery = new List<string>();
            string currentColumnQuery = string.Empty;

            bool hasAggregateFunction = !string.IsNullOrEmpty(this._reportDef.GetGroupByCriteria())
                || this._reportDef.Columns.Any(c => c.HasAggregateFunction);

            // Columns marked as not displayable are left out of the SELECT list. Each remaining
            // column builds its select expression from the aliases of the columns added before it,
            // and its own alias is then added to that list.
            foreach (MELDADEX.Reports.Core.Column column in this._reportDef.Columns)
            {
                if (column.ColNotDisplayable)
                    continue;

                currentColumnQuery = column.GetFieldNameDisplayable(previousColumnsInQuery.ToArray());
                // The first expression goes in without a leading comma; each later one is appended
                // as ",expr ".
                if (string.IsNullOrEmpty(columnQuery))
                    columnQuery = currentColumnQuery;
                else
                    columnQuery += string.Format(",{0} ", currentColumnQuery);

                previousColumnsInQuery.Add(column.FieldNameAlias);
            }
            // Wraps the column list, tables, criteria and grouping in an outer "A.* FROM(...) A".
            // The filter placeholder depends on whether the definition already has selection
            // criteria: %FLTR_EXPR% when it has none, or " WHERE criteria" followed by
            // %FLTR_EXPR_AND% when it has some. GROUP BY is added only when the definition returns
            // group criteria.
            string rrQueryBase = string.Format(" A.* FROM(SELECT {0} {1} {2} {3}) A",
                columnQuery,
                this._reportDef.Summary.TablesQueried,
                string.IsNullOrEmpty(this._reportDef.Summary.SelCriteria) ? "%FLTR_EXPR%" : " WHERE " + this._reportDef.Summary.SelCriteria + "%FLTR_EXPR_AND%",
                string.IsNullOrEmpty(this._reportDef.GetGroupByCriteria()) ? "" : " GROUP BY " + this._reportDef.GetGroupByCriteria());

            var query = new rrQuery(rrQueryBase);
            this._listView.Query = query;

            //If the sort column is misssing in the query select then only take the descriptive caption
            //i.e. when sort column start with rmsItem. then split it by "." and take only "Manufacturer"
            if (!string.IsNullOrEmpty(this._reportDef.Summary.SortOrder))
            {
                // Each comma-separated term of the summary sort order is matched to a definition
                // column. A column matches when its field name equals the whole term, or when the
                // term starts with the field name's part after the first dot. Example: the term
                // "Description DESC" matches the field "Item.Description".
                List<string> sortOrders = new List<string>();
                string[] sortOrders_splitter = this._reportDef.Summary.SortOrder.Split(',');
                for (int i = 0; i < sortOrders_splitter.Length; i++)
                {
                    Column cDef = this._reportDef.Columns.FirstOrDefault(c => 
                    {
                        string colName = c.FieldName;
                        if (c.FieldName.Trim().Equals(sortOrders_splitter[i].Trim(), StringComparison.OrdinalIgnoreCase))
                            return true;
                        else
                        {
                            if (c.FieldName.Contains("."))
                                colName = c.FieldName.Substring(c.FieldName.IndexOf('.') + 1);
                            return sortOrders_splitter[i].Trim().StartsWith(colName.Trim(), StringComparison.OrdinalIgnoreCase);
                        }
                    });
                    if (cDef != null)
                    {
                        // Splits the term at its first space, removes the column part, and keeps
                        // the direction after the column's formatted title. Example: "Description
                        // DESC" becomes the formatted title followed by " DESC"; a term with no
                        // space keeps only the title.
                        int sortSplitter = sortOrders_splitter[i].Trim().IndexOf(' ');
                        if (sortSplitter > 0)
                        {
                            sortOrders_splitter[i] = sortOrders_splitter[i].Trim().Replace(sortOrders_splitter[i].Trim().Substring(0, sortSplitter), "");
                            sortOrders.Add(cDef.Title.ToFormattedSqlColumnTitle() + " " + sortOrders_splitter[i]);
                        }
                        else
                            sortOrders.Add(cDef.Title.ToFormattedSqlColumnTitle());
                    }
                }
                // Terms that match no column are dropped, and when none match, the list view keeps
                // its existing sort column.
                if (sortOrders.Count() > 0)
                    this._listView.SortColumn = String.Join(",", sortOrders);
            }

            _keepFilter = true;
            _listView.ShowFilterFirst = true;

            object filterValue1 = null;
            object filterValue2 = null;
            //Initialize the active user filters
            foreach (var filter in this._reportDef.Filters)
            {
                // Reset on each pass so that a filter without limits does not reuse the previous
                // filter's values.
                filterValue1 = null;
                filterValue2 = null;
                // A filter is matched to a column by formatted title or by field name, both
                // compared in SQL-named format. Filters whose column is not found, or has no
                // filter column, are skipped at the check below.
                MELDADEX.Reports.Core.Column col = this._reportDef.Columns.FirstOrDefault(c => c.Title.ToFormattedSqlColumnTitle() == filter.FieldName.ToSqlColumnNamedFormat() ||
                                                                                        c.FieldName.ToSqlColumnNamedFormat() == filter.FieldName.ToSqlColumnNamedFormat());
                if (!string.IsNullOrEmpty(filter.FilterLoLimit))
                    filterValue1 = this._reportDef.ExtractFieldValue(col, filter.FilterLoLimit);
                if (!string.IsNullOrEmpty(filter.FilterHiLimit))
                    filterValue2 = this._reportDef.ExtractFieldValue(col, filter.FilterHiLimit);

                if (col != null && col.FilterColumn != null)
                {
                    rrTableColumn column = (rrTableColumn)col.FilterColumn;
                    if (column.Type == rrTableColumnType.rrStringType)
                    {
                        // For string columns whose SubType is not 1, Param holds ';'-separated
                        // "key:text" entries. The stored value is matched by suffix against these
                        // entries and replaced by the key, and both limits are set to that key.
                        // Example: with entries "1:Sale" and "2:Return", the value "Sale" becomes
                        // "1". When no entry matches, the value becomes null.
                        if(column.SubType != 1)
                        {
                            var splitter = column.Param.Split(';');
                            var keyManualAdjustment = "Manual Adjustment";
                            if( Convert.ToString(filterValue1).Equals(keyManualAdjustment) )
                            {
                                var manual = splitter.Where(v => v.EndsWith(Convert.ToString(filterValue1)));
                                var recExact = manual.FirstOrDefault(v => v.Split(':')[0].Trim() == keyManualAdjustment)?.Split(':')[0];
                                filterValue1 = recExact ?? manual.FirstOrDefault()?.Split(':')[0] ;
                            }
                            else
                            {
                                filterValue1 = splitter.FirstOrDefault(v => v.EndsWith(Convert.ToString(filterValue1)))?.Split(':')[0];
                            }
                            filterValue2 = filterValue1;
                        } 
                        else if(filterValue1 == DBNull.Value)
                            filterValue2 = filter.FilterHiLimit;
                    }
                    // The saved operator is mapped back to a list-view operator, and the saved
                    // negation and Or/And connector are copied onto the condition.
                    rrFilterCondition flt = new rrFilterCondition(column, GetFilterComparisonOperator(filter.FilterOperator), filterValue1, filterValue2);
                    flt.LogicalNot = filter.FilterNegated;
                    flt.LogicalOr = filter.FilterConnector == FilterConnectorEnum.Or;
                    this._listView.UserFilters.Add(flt);
                }
            }
            // The Memorize group goes in at index 1 of the HOME tab. The button has to be in the
            // toolbar's Tools collection before the group can add it by key, and its clicks come
            // back through ToolbarClicked as FN_MEMORIZE.
            SetGridStyleSheet();
            var group = new Infragistics.Win.UltraWinToolbars.RibbonGroup("GRP_MEMORIZE", AppResource.LBL_MEMORISE);
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, group);
            var tlMemorize = new ButtonTool("FN_MEMORIZE");
            tlMemorize.SharedProps.Caption = AppResource.LBL_MEMORISE;
            tlMemorize.SharedProps.AppearancesLarge.Appearance.Image = Resources.Memorize_3_48;
            _toolBar.Tools.AddRange(new ToolBase[] { tlMemorize });
            group.Tools.AddToolRange(new string[] { "FN_MEMORIZE" });
            group.PreferredToolSize = RibbonToolSize.Large;
        }

        /// <summary>
        /// Replaces several of the designer's grid settings: a cell click selects the whole row,
        /// header clicks sort on several columns, and headers get a bold white Arial font over a
        /// vertical gradient. LayOutGrid later sets CellClickAction again.
        /// </summary>
        private void SetGridStyleSheet()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

            appearance.BackColor = Color.White;
            this._listGrid.DisplayLayout.Appearance = appearance;
            this._listGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._listGrid.DisplayLayout.MaxRowScrollRegions = 1;
   
            appearance2.BackColor = Color.Transparent;
            this._listGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this._listGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            // Header gradient running from the lighter colour at the top to the darker one at the
            // bottom; row selectors below use the same pair of colours.
            appearance3.BackColor = Color.FromArgb(168, 167, 191);
            appearance3.BackColor2 = Color.FromArgb(112, 111, 145);
            appearance3.BackGradientStyle = GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = Color.White;
            appearance3.ThemedElementAlpha = Alpha.Transparent;
            this._listGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this._listGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
     
            appearance4.BackColor = Color.FromArgb(168, 167, 191);
            appearance4.BackColor2 = Color.FromArgb(112, 111, 145);
            appearance4.BackGradientStyle = GradientStyle.Vertical;
            this._listGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
  
            appearance5.BackColor = Color.Empty;
            appearance5.BackColor2 = Color.Empty;
            appearance5.BackGradientStyle = GradientStyle.Vertical;
            this._listGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this._listGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._listGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._listGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._listGrid.DisplayLayout.DefaultSelectedBackColor = Color.Empty;
            this._listGrid.DisplayLayout.DefaultSelectedForeColor = Color.Empty;
        }

        /// <summary>
        /// Reverse of GetFilterOperator. Each operator maps to a single list-view operator, so
        /// IsNotBetween and IsBetween both load as Between, and IsMoreThan and IsLessThan both load
        /// as StartsWith. Any operator not listed loads as EqualTo.
        /// </summary>
        private rrFilterComparisionOperator GetFilterComparisonOperator(FilterOperator filterOp)
        {
            switch (filterOp)
            {
                case FilterOperator.IsNotNull:
                    return rrFilterComparisionOperator.IsNotNull;
                case FilterOperator.IsExactlyOrLessThan:
                    return rrFilterComparisionOperator.StartsWithAlso;
                case FilterOperator.IsExactly:
                    return rrFilterComparisionOperator.EqualTo;
                case FilterOperator.IsBetween:
                case FilterOperator.IsNotBetween:
                    return rrFilterComparisionOperator.Between;
                case FilterOperator.IsInTheRangeOf:
                    return rrFilterComparisionOperator.Contains;
                case FilterOperator.IsExactlyOrMoreThan:
                    return rrFilterComparisionOperator.EndsWith;
                case FilterOperator.IsLessThan:
                case FilterOperator.IsMoreThan:
                    return rrFilterComparisionOperator.StartsWith;
                case FilterOperator.IsNotInTheRangeOf:
                    return rrFilterComparisionOperator.NotContains;
                case FilterOperator.IsNot:
                    return rrFilterComparisionOperator.NotEqualTo;
            }
            return rrFilterComparisionOperator.EqualTo;
        }
        /// <summary>
        /// When the first table has no rows, one blank row is added before the base handler runs so
        /// that the grid has a row to render. After the base handler, the DATAOPT ribbon group is
        /// hidden and the definition's sorting and grouping are applied again on every reload.
        /// </summary>
        protected override void DatasetChanged()
        {
            if (this._listData != null && this._listData.Tables.Count > 0 && this._listData.Tables[0].Rows.Count == 0)
            {
                //To render the no data row
                var rowData = this._listData.Tables[0].NewRow();
                this._listData.Tables[0].Rows.Add(rowData);
            }
            base.DatasetChanged();
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            this.LoadGroupsAndSortings();
        }

        /// <summary>
        /// Adds the definition's sort order to the grid band. Each term is split at its last space
        /// into column name and direction, e.g. "Sales DESC" sorts Sales descending. A term is
        /// grouped when it starts with any name in GroupByColumns, compared case-insensitively on
        /// the whole term, so "Dept" also groups "Department".
        /// </summary>
        private void LoadGroupsAndSortings()
        {
            bool isDescending = false;
            bool isGroupBy = false;

            // A null sort order or group list becomes [""], and that empty entry is skipped by the
            // check inside the loop.
            string[] sortColumnNames = (_reportDef.Summary.SortOrder ?? string.Empty).Trim().Split(',');
            string[] grpByColumnNames = (this._reportDef.Summary.GroupByColumns ?? string.Empty).Trim().Split(',');

            foreach (string sortSpecifier in sortColumnNames)
            {
                if (string.IsNullOrEmpty(sortSpecifier))
                    continue;

                int spaceIdx = sortSpecifier.Trim().LastIndexOf(' ');
                string colName = sortSpecifier.Trim();
                isGroupBy = grpByColumnNames.Any(x => !string.IsNullOrEmpty(x) && colName.StartsWith(x, StringComparison.OrdinalIgnoreCase));
                if (spaceIdx > 0)
                {
                    colName = sortSpecifier.Trim().Substring(0, spaceIdx).Trim();
                    isDescending = sortSpecifier.Trim().Substring(spaceIdx).Trim().StartsWith("DESC", StringComparison.OrdinalIgnoreCase);
                }
                else
                    isDescending = false;

                // The column is found by title or by alias in SQL-named format. The grid key used
                // is the alias when there is one, and the sort is skipped when the band has no
                // column with that key.
                Column cDef = this._reportDef.Columns.FirstOrDefault(c => c.Title != null && c.Title.ToFormattedSqlColumnTitle().Equals(colName.ToSqlColumnNamedFormat(), StringComparison.OrdinalIgnoreCase) ||
                                                                        (c.FieldNameAlias != null && c.FieldNameAlias.ToFormattedSqlColumnTitle().Equals(colName.ToSqlColumnNamedFormat(), StringComparison.OrdinalIgnoreCase)));
                if (cDef != null)
                {
                    colName = string.IsNullOrEmpty(cDef.FieldNameAlias) ? colName : cDef.FieldNameAlias;
                    if(this._listGrid.DisplayLayout.Bands[0].Columns.Exists(colName))
                        this._listGrid.DisplayLayout.Bands[0].SortedColumns.Add(colName, isDescending, isGroupBy);
                }
            }
        }

        /// <summary>
        /// Formats each grid column from the definition column whose alias equals the column key;
        /// columns without a match keep the grid defaults. The print and cell-button handlers are
        /// attached here.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.None;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this._listGrid.InitializePrint += _listGrid_InitializePrint;
            this._listGrid.ClickCellButton += _listGrid_ClickCellButton;
            this._listGrid.DisplayLayout.Override.GroupByRowAppearance.Reset();

            // Builds one "0" for each decimal digit of the current culture, e.g. 2 digits gives
            // "00", which makes the summary format "{0:#,#.00}".
            var zeroDigitCount = Enumerable.Repeat("0", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits);
            var zeroDigitFormat = zeroDigitCount.Aggregate(string.Empty, (n1, n2) => n1 + n2);

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    // SubDescription headers use the custom caption with style 16, 17 or 18, or
                    // the resource text when there is none. A non-empty definition title set at
                    // the end of the loop still overrides this.
                    case "SubDescription1":

                        string style16CustomCaptionColumn = this.GetSubDescriptionCustomCaption(16);
                        col.Header.Caption = !string.IsNullOrWhiteSpace(style16CustomCaptionColumn)
                            ? style16CustomCaptionColumn : ResAppText.Text("ITEM_COLCAP_SUBDESC1");
                        break;

                    case "SubDescription2":

                        string style17CustomCaptionColumn = this.GetSubDescriptionCustomCaption(17);
                        col.Header.Caption = !string.IsNullOrWhiteSpace(style17CustomCaptionColumn)
                            ? style17CustomCaptionColumn : ResAppText.Text("ITEM_COLCAP_SUBDESC2");
                        break;

                    case "SubDescription3":

                        string style18CustomCaptionColumn = this.GetSubDescriptionCustomCaption(18);
                        col.Header.Caption = !string.IsNullOrWhiteSpace(style18CustomCaptionColumn)
                            ? style18CustomCaptionColumn : ResAppText.Text("ITEM_COLCAP_SUBDESC3");
                        break;
                }

                // Cells can be activated and their text selected, but not edited.
                col.CellActivation = Activation.ActivateOnly;
                col.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                MELDADEX.Reports.Core.Column cDef = this._reportDef.Columns.FirstOrDefault(c => c.FieldNameAlias == col.Key);
                if (cDef != null)
                {
                    if (cDef.ColFormat != null)
                    {
                        var strippedFormat = "";
                        // When ColFormat contains any digit, comma or period, no Format is set and
                        // the "-nnnn.nn" mask is used instead. Otherwise "<short date>" and "<long
                        // date>" become the current culture's patterns, and any other text is used
                        // as the format as it stands.
                        var re = new Regex(@"([\d,.]+)");
                        var m = re.Match(cDef.ColFormat);
                        if (m.Success)
                        {
                            col.MaskInput = "-nnnn.nn";
                        }
                        else
                        {
                            switch ((cDef.ColFormat ?? "").ToLower())
                            {
                                case "<short date>":
                                    col.Format = string.Format(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                                    break;
                                case "<long date>":
                                    col.Format = string.Format(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern);
                                    break;
                                default:
                                    col.Format = cDef.ColFormat;
                                    break;
                            }
                        }
                    }
                    else
                        col.Format = cDef.ColFormat;
                    col.Hidden = cDef.ColHidden || cDef.ColNotDisplayable;
                    if (col.DataType == typeof(string))
                        col.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                    col.ExcludeFromColumnChooser = cDef.ColNotDisplayable ? ExcludeFromColumnChooser.True : ExcludeFromColumnChooser.False;
                    // The definition width is divided by 9, e.g. 1800 becomes 200.
                    col.Width = cDef.ColWidth / 9;
                    // A column with a drill-down field or a drill-down report becomes a button
                    // column, and its clicks go to _listGrid_ClickCellButton. The data-type switch
                    // below can replace this style for Boolean, Date and DateTime columns.
                    col.Style = string.IsNullOrEmpty(cDef.DrillDownFieldName) && string.IsNullOrEmpty(cDef.DrillDownReportName) ?
                        ColumnStyle.Default : ColumnStyle.Button;
 
                    // Data type settings come after the ColFormat handling, so for example a
                    // Currency column always gets the "C" format and the currency mask, whatever
                    // its ColFormat says.
                    switch (cDef.DataType)
                    {
                        case ColumnDataType.Currency:
                            col.Format = "C";
                            col.MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
                            col.CellAppearance.TextHAlign = HAlign.Right;
                            break;
                        case ColumnDataType.Boolean:
                            col.Style = ColumnStyle.CheckBox;
                            break;
                        case ColumnDataType.DateTime:
                            col.Style = ColumnStyle.DateTime;
                            break;
                        case ColumnDataType.Date:
                            col.Style = ColumnStyle.Date;
                            break;
                        case ColumnDataType.String:
                        case ColumnDataType.Memo:
                            col.CellAppearance.TextHAlign = HAlign.Right;
                            break;
                        case ColumnDataType.Number:
                            col.MaskInput = FormHelper.GetWindowSetting_NumberMask(true);
                            col.CellAppearance.TextHAlign = HAlign.Right;
                            break;
                    }

                    // A ColFormat starting with "%" is checked last, so it overrides the data type
                    // with percent format and no mask. A null ColFormat converts to false here.
                    if (Convert.ToBoolean(cDef.ColFormat?.Trim().StartsWith("%")))
                    {
                        col.Format = "P";
                        col.MaskInput = null;
                    }

                    #region Summary
                    string summaryText;
                    // Adds a summary only when the column has a grouping method, formatted with
                    // the culture's decimal digits and aligned right.
                    SummaryType? summaryType = GetColumnSummaryType(cDef, out summaryText);
                    if (summaryType.HasValue)
                    {
                        SummarySettings s = e.Layout.Bands[0].Summaries.Add(summaryType.Value, col);
                        s.DisplayFormat = string.Format("{{0:#,#.{0}}}", zeroDigitFormat);
                        s.Appearance.TextHAlign = HAlign.Right;
                    }
                    e.Layout.Override.SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter;
                    #endregion

                    // Reads the alignment name, e.g. "flexAlignRightCenter" gives HAlign Right and
                    // VAlign Middle, because "Center" is mapped to Middle. It runs after the data
                    // type alignment, so it overrides it when the pattern matches.
                    var alignMatch = Regex.Match(cDef.Alignment.ToString(), @"flexalign(?<hAlign>center|left|right)(?<vAlign>Bottom|Top|center)", RegexOptions.IgnoreCase);

                    if (alignMatch.Success)
                    {
                        HAlign hAlign = (HAlign)Enum.Parse(typeof(HAlign), alignMatch.Groups["hAlign"].Value);
                        string vAlignString =
                            Equals(alignMatch.Groups["vAlign"].Value, "Center") ? "Middle" : alignMatch.Groups["vAlign"].Value;
                        VAlign vAlign = (VAlign)Enum.Parse(typeof(VAlign), vAlignString);
                        col.CellAppearance.TextHAlign = hAlign;
                        col.CellAppearance.TextVAlign = vAlign;
                    }
                    // A non-empty definition title replaces any caption set earlier, including the
                    // SubDescription captions.
                    if (!string.IsNullOrEmpty(cDef.Title))
                        col.Header.Caption = cDef.Title;
                }

            }

            //summaries are shown at the bottom and in the group by row footers
            e.Layout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.Bottom | SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.HideDataRowFooters;
            // Group-by rows show their summaries as cells lined up under their columns.
            e.Layout.Bands[0].Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCells;

            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
        }

        /// <summary>
        /// Maps the column's grouping method to a grid summary type and a short label; any other
        /// method returns null, so the column gets no summary.
        /// </summary>
        private SummaryType? GetColumnSummaryType(MELDADEX.Reports.Core.Column col,out string summaryText)
        {
            switch (col.GroupMethod)
            {
                case ColumnGroupMethod.Average:
                    summaryText = "Avg.";
                    return SummaryType.Average;
                case ColumnGroupMethod.Maximum:
                    summaryText = "Max.";
                    return SummaryType.Maximum;
                case ColumnGroupMethod.Minimum:
                    summaryText = "Min.";
                    return SummaryType.Minimum;
                case ColumnGroupMethod.Sum:
                    summaryText = "Sum";
                    return SummaryType.Sum;
                case ColumnGroupMethod.Count:
                    summaryText = "Count";
                    return SummaryType.Count;
                default:
                    summaryText = "";
                    return null;
            }
        }
        /// <summary>
        /// Cells with an empty value are ignored. The column is looked up among displayable
        /// definition columns by alias, and its drill-down field and the cell value are resolved to
        /// table data. The result is raised together with this form, and nothing happens when there
        /// are no subscribers.
        /// </summary>
        private void _listGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Cell.Value))) return;

            var col = this._reportDef.Columns.FirstOrDefault(colDef => !colDef.ColNotDisplayable && colDef.FieldNameAlias.Equals(e.Cell.Column.Key));
            if (col != null)
            {
                var pDrillDownData = MELDADEX.Reports.Core.DrillDownSelector.GetTableIdentifierByDrillDownColumn(ReportDefinition.ConnectionString, col.DrillDownFieldName, e.Cell.Value);
                if (this.onDrillDownFieldClicked != null)
                    this.onDrillDownFieldClicked(pDrillDownData, this);
            }
        }

        /// <summary>
        /// The page header and footer are set only when the definition turns on the logo and names
        /// a logo file. The image itself is added only when that file exists in the configured
        /// pictures folder; the title and footer are set either way.
        /// </summary>
        private void _listGrid_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            //Assign the report logo if set
            if (_reportDef.Summary.DisplayLogo && !string.IsNullOrEmpty(_reportDef.Summary.LogoFileName))
            {
                rrappConfiguration config = ConfigurationManagement.Read(string.Empty, rrappConfigurationType.Path);
                string picturesFolder = config.Path.Pictures;
                if (File.Exists(Path.Combine(picturesFolder,_reportDef.Summary.LogoFileName)))
                {
                    e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.Image = System.Drawing.Image.FromFile(Path.Combine(picturesFolder, _reportDef.Summary.LogoFileName));
                    e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Normal;
                    e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.ImageHAlign = Infragistics.Win.HAlign.Left;
                    e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
                }

                e.DefaultLogicalPageLayoutInfo.PageHeader = _reportDef.Summary.ReportTitle;
                e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
                e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 20f;

                // The footer shows the page number, and after it the filter text when the user
                // filters' string form is not empty.
                if (string.IsNullOrEmpty(Convert.ToString(this._listView.UserFilters)))
                    e.DefaultLogicalPageLayoutInfo.PageFooter = @"Page <#> ";
                else
                    e.DefaultLogicalPageLayoutInfo.PageFooter = @"Page <#> |" + new string(' ', 10) + "Filter : " + Convert.ToString(this._listView.UserFilters);
                e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 15;
                e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                e.DefaultLogicalPageLayoutInfo.PageFooterBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            }
        }

        /// <summary>
        /// Formats the range with the same "{0};{1}" pattern as the dictionary and takes the first
        /// entry that equals it. When nothing matches, the default pair has a null key and the
        /// filter's limits stay as saved. Matched ranges are replaced by keyword limits such as
        /// "&lt;WeekStart&gt;" and "&lt;WeekEnd&gt;".
        /// </summary>
        private void SetDateTimeFieldValue(Filter filter, DateTime from, DateTime to)
        {
            var val = this._datetimeRangeDictionary.FirstOrDefault(x => x.Value == string.Format("{0};{1}", from, to));
            if (!string.IsNullOrWhiteSpace(val.Key))
            {
                switch (val.Key)
                {
                    case "Today":
                        filter.FilterLoLimit = "<Today>";
                        filter.FilterHiLimit = "<Today>";
                        break;
                    case "Yesterday":
                        filter.FilterLoLimit = "<Yesterday>";
                        filter.FilterHiLimit = "<Yesterday>";
                        break;
                    case "ThisWeek":
                        filter.FilterLoLimit = "<WeekStart>";
                        filter.FilterHiLimit = "<WeekEnd>";
                        break;
                    case "LastWeek":
                        filter.FilterLoLimit = "<LastWeekStart>";
                        filter.FilterHiLimit = "<LastWeekEnd>";
                        break;
                    case "LastWeekToDate":
                        filter.FilterLoLimit = "<LastWeekStart>";
                        filter.FilterHiLimit = "<Today>";
                        break;
                    case "ThisMonth":
                        filter.FilterLoLimit = "<MonthStart>";
                        filter.FilterHiLimit = "<MonthEnd>";
                        break;
                    case "LastMonth":
                        filter.FilterLoLimit = "<LastMonthStart>";
                        filter.FilterHiLimit = "<LastMonthEnd>";
                        break;
                    case "LastMonthToDate":
                        filter.FilterLoLimit = "<LastMonthStart>";
                        filter.FilterHiLimit = "<Today>";
                        break;
                    case "ThisYear":
                        filter.FilterLoLimit = "<YearStart>";
                        filter.FilterHiLimit = "<YearEnd>";
                        break;
                    case "LastYear":
                        filter.FilterLoLimit = "<LastYearStart>";
                        filter.FilterHiLimit = "<LastYearEnd>";
                        break;
                    case "LastYearToDate":
                        filter.FilterLoLimit = "<LastYearStart>";
                        filter.FilterHiLimit = "<Today>";
                        break;
                }
            }
        }

        /// <summary>
        /// A null table leaves the list empty, so caption lookups return an empty string.
        /// </summary>
        private void InitializeCustomCaptions()
        {
            DataTable customCaption = borRmsItem.GetCustomCaption();
            if (customCaption != null)
                this._customCaptionList = customCaption.Rows.Cast<DataRow>().ToList();
        }

        /// <summary>
        /// Returns the Caption of the first row whose Style converts to the given number, or an
        /// empty string when there is no such row.
        /// </summary>
        private string GetSubDescriptionCustomCaption(int style)
        {
            DataRow customCaption = this._customCaptionList.FirstOrDefault(x => Convert.ToInt32(x["Style"]) == style);
            if (customCaption != null)
                return Convert.ToString(customCaption["Caption"]);

            return "";
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer settings for the grid and the form. SetGridStyleSheet and LayOutGrid later
        /// replace several of them, such as the cell click action, header click action, header
        /// appearance and row sizing.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 479);
            // 
            // ultraGrid
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(866, 286);
            // 
            // frmGridReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 531);
            this.Name = "frmGridReport";
            this.Text = "frmGridReport";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
