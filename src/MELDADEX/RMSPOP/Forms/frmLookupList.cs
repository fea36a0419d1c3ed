using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The lookup list <see cref="LookupManager"/> shows for a table that has no list form of its
    /// own: the rows of a query, the first column as key, the code and name columns it is told.
    /// </summary>
    internal class frmLookupList : frmBaseList
    {
        #region Fields
        private readonly string _query;
        private readonly string _filter;
        private readonly string _codeColumn;
        private readonly string _nameColumn;
        #endregion

        #region Constructors
        /// <summary>
        /// A lookup on <paramref name="query"/> (column list and FROM, alias A) with the fixed
        /// filter <paramref name="filter"/>; <paramref name="codeColumn"/> and
        /// <paramref name="nameColumn"/> fill the lookup's code and name.
        /// </summary>
        public frmLookupList(string caption, string query, string filter, string codeColumn, string nameColumn)
        {
            Text = caption;
            Name = "frmLookupList";
            _query = query;
            _filter = filter;
            _codeColumn = codeColumn;
            _nameColumn = nameColumn;
        }
        #endregion

        #region Overrides
        /// <summary>Sets the query, sorted and searched on the code column.</summary>
        protected override void InitForm()
        {
            if (!string.IsNullOrEmpty(_query))
            {
                rrQuery l_Query = new rrQuery(_query);
                l_Query.Filters = _filter;
                _listView.Query = l_Query;
            }
            if (!string.IsNullOrEmpty(_codeColumn))
            {
                _listView.SortColumn = _codeColumn;
                _listView.FilterColumn = _codeColumn;
            }
        }

        /// <summary>Hides the key column and sizes the others.</summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn l_Col in e.Layout.Bands[0].Columns)
                if (string.Equals(l_Col.Key, KeyColumn, StringComparison.OrdinalIgnoreCase))
                    l_Col.Hidden = true;
            GridAutoResize(e.Layout);
        }

        /// <summary>Copies key, code and name of the row into the lookup.</summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            base.RowToObject(lookup, drv);
            DataColumnCollection l_Cols = drv.Row.Table.Columns;
            if (!string.IsNullOrEmpty(_codeColumn) && l_Cols.Contains(_codeColumn))
                lookup.Code = Convert.ToString(drv[_codeColumn]);
            if (!string.IsNullOrEmpty(_nameColumn) && l_Cols.Contains(_nameColumn))
                lookup.Name = Convert.ToString(drv[_nameColumn]);
        }
        #endregion
    }
}
