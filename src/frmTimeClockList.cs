/*
 * Lists time clock entries with their cashier, newest clock-in first. The constructor passes the
 * title, query, search columns and column captions to the base list, and keeps a callback that
 * asks for a cashier. Outside lookup mode, a Cashier ribbon button runs that callback, replaces
 * the single cashier filter or drops it, and then refreshes.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// The time clock (TimeClock): when each cashier clocked in and out, newest first. Its
    /// Cashier tool limits the list to the cashier the program's cashier list returns.
    /// </summary>
    public class frmTimeClockList : frmSimpleList
    {
        /// <summary>
        /// The LEFT JOIN keeps entries whose cashier row is gone; their Number and Name come back
        /// null.
        /// </summary>
        private const string SQL_QUERY = "A.ID, C.Number, C.Name, A.TimeIn, A.TimeOut FROM TimeClock A LEFT JOIN Cashier C ON C.ID = A.CashierID";

        /// <summary>Asks for a cashier; returns its number, or null/empty for all.</summary>
        private readonly Func<string> _showCashierList;
        private rrFilterCondition _cashierFilter;

        public frmTimeClockList(Func<string> showCashierList)
            : base("Time Clock", SQL_QUERY, "C.Number", "Name", null,
                   "Number", "Cashier", "Name", "Name", "TimeIn", "Time In", "TimeOut", "Time Out")
        {
            _showCashierList = showCashierList;
        }

        protected override void InitForm()
        {
            base.InitForm();
            _listView.SortColumn = "A.TimeIn DESC";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // The Exists check keeps a second layout pass from adding the button twice.
            if (!lookup && _showCashierList != null && !_toolBar.Tools.Exists("Cashier"))
                RibbonBuilder.AddButton(_toolBar, _toolBar.Ribbon.Tabs[RibbonBuilder.TAB_HOME].Groups["DATAOPT"], "Cashier", "Cashier");
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            if (e.Tool.Key != "Cashier")
            {
                base.ToolbarClicked(e);
                return;
            }
            string l_Number = _showCashierList();
            // The old filter is removed first, so filters never stack. A null or empty choice
            // leaves the list unfiltered.
            if (_cashierFilter != null)
                _listView.SystFilters.Remove(_cashierFilter);
            _cashierFilter = null;
            if (!string.IsNullOrEmpty(l_Number))
            {
                _cashierFilter = new rrFilterCondition(
                    new rrTableColumn("Number", "Cashier", rrTableColumnType.rrStringType, "C", "Number", 0, null),
                    rrFilterComparisionOperator.Equal, l_Number);
                _listView.SystFilters.Add(_cashierFilter);
            }
            RefreshData(false);
        }
    }
}
