using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Applies a list's saved layout and settings (<see cref="rrListDataExt"/>) to its grid and
    /// keeps what the user changes.
    /// </summary>
    public class GridViewManager
    {
        #region Fields
        private readonly UltraGrid _grid;
        private readonly Func<int, rrListLayout> _getLayout;
        private readonly Action _afterLayout;
        #endregion

        #region Constructors
        /// <summary>
        /// A manager of <paramref name="grid"/>: <paramref name="getLayout"/> gives the form's
        /// own layout of a band when none was saved, <paramref name="afterLayout"/> runs after a
        /// layout is applied (the form sorts again).
        /// </summary>
        public GridViewManager(rrListDataExt data, UltraGrid grid, Func<int, rrListLayout> getLayout, Action afterLayout)
        {
            Data = data;
            _grid = grid;
            _getLayout = getLayout;
            _afterLayout = afterLayout;
        }
        #endregion

        #region Properties
        /// <summary>The list's layout, settings and printout data.</summary>
        public rrListDataExt Data { get; private set; }

        /// <summary>The grid managed.</summary>
        public UltraGrid Grid
        {
            get { return _grid; }
        }

        /// <summary>The find box of the list (shown with the grid's rows).</summary>
        public Control SearchBox { get; set; }

        /// <summary>Called when the user changed the settings.</summary>
        public Action OnSettingsChange { get; set; }

        /// <summary>Called when the user changed the layout.</summary>
        public Action OnLayoutChange { get; set; }

        /// <summary>Whether exports use the column captions as headers (else the keys).</summary>
        public bool useHeaderCaptionForExporting { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the columns as the saved layout (or the form's own) says: visible, order, width.
        /// </summary>
        public void ApplyListLayout()
        {
            rrListLayout l_Layout = Data.Layout ?? (_getLayout == null ? null : _getLayout(0));
            if (_grid == null || l_Layout == null) return;
            UltraGridLayout l_Grid = _grid.DisplayLayout;
            for (int b = 0; b < l_Layout.Bands.Count && b < l_Grid.Bands.Count; b++)
            {
                UltraGridBand l_Band = l_Grid.Bands[b];
                foreach (rrGridColumn l_Saved in l_Layout.Bands[b].Columns)
                {
                    if (!l_Band.Columns.Exists(l_Saved.Name)) continue;
                    UltraGridColumn l_Col = l_Band.Columns[l_Saved.Name];
                    l_Col.Hidden = l_Saved.V == 0;
                    if (l_Saved.W > 0) l_Col.Width = l_Saved.W;
                }
            }
            if (_afterLayout != null) _afterLayout();
        }

        /// <summary>
        /// Applies the settings: column sizing and grouping.
        /// </summary>
        public void ApplyListSetting()
        {
            if (_grid == null) return;
            rrListSettings l_Settings = Data.Settings;
            switch (l_Settings.AutoFit)
            {
                case rrGridAutoFit.TotalColumns: _grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns; break;
                case rrGridAutoFit.AutoFitAndAdjustToRecordset: _grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn; break;
                default: _grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None; break;
            }
            _grid.DisplayLayout.ViewStyleBand = l_Settings.GroupBy ? ViewStyleBand.OutlookGroupBy : ViewStyleBand.Vertical;
        }

        /// <summary>
        /// Shows the rows again from the top.
        /// </summary>
        public void ResetView()
        {
            if (_grid == null) return;
            _grid.Selected.Rows.Clear();
            if (_grid.Rows.Count > 0)
                _grid.ActiveRow = _grid.Rows[0];
            if (SearchBox != null) SearchBox.Visible = _grid.Rows.Count > 0 || SearchBox.Visible;
        }

        /// <summary>
        /// Saves the layout the grid shows now as the list's layout.
        /// </summary>
        public bool SaveListLayout()
        {
            if (_grid == null || !Data.LayoutsEnabled) return false;
            bool l_Ok = Data.Save(new rrListLayoutExt(_grid.DisplayLayout, true));
            if (l_Ok && OnLayoutChange != null) OnLayoutChange();
            return l_Ok;
        }

        /// <summary>
        /// Lets the user choose the visible columns; true when they changed.
        /// </summary>
        public bool ChooseColumns()
        {
            if (_grid == null || _grid.DisplayLayout.Bands.Count == 0) return false;
            UltraGridBand l_Band = _grid.DisplayLayout.Bands[0];
            using (Form l_Dlg = new Form())
            {
                l_Dlg.Text = AppResource.LBL_LIST_OPTIONS;
                l_Dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                l_Dlg.StartPosition = FormStartPosition.CenterParent;
                l_Dlg.ClientSize = new Size(280, 340);
                l_Dlg.MinimizeBox = l_Dlg.MaximizeBox = l_Dlg.ShowInTaskbar = false;
                CheckedListBox l_List = new CheckedListBox { Location = new Point(8, 8), Size = new Size(264, 290), CheckOnClick = true };
                List<UltraGridColumn> l_Cols = new List<UltraGridColumn>();
                foreach (UltraGridColumn l_Col in l_Band.Columns)
                {
                    if (l_Col.ExcludeFromColumnChooser == ExcludeFromColumnChooser.True) continue;
                    l_Cols.Add(l_Col);
                    l_List.Items.Add(string.IsNullOrEmpty(l_Col.Header.Caption) ? l_Col.Key : l_Col.Header.Caption, !l_Col.Hidden);
                }
                Button l_Ok = new Button { Text = AppResource.CMD_OK, Location = new Point(116, 306), DialogResult = DialogResult.OK };
                Button l_Cancel = new Button { Text = AppResource.CMD_CANCEL, Location = new Point(197, 306), DialogResult = DialogResult.Cancel };
                l_Dlg.Controls.AddRange(new Control[] { l_List, l_Ok, l_Cancel });
                l_Dlg.AcceptButton = l_Ok;
                l_Dlg.CancelButton = l_Cancel;
                if (l_Dlg.ShowDialog(_grid.FindForm()) != DialogResult.OK) return false;
                for (int i = 0; i < l_Cols.Count; i++)
                    l_Cols[i].Hidden = !l_List.GetItemChecked(i);
            }
            if (OnLayoutChange != null) OnLayoutChange();
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Runs the list tools of a grid: GridView (choose the columns), GridSave (keep the layout),
    /// GridPrint, GridExport1 (Excel) and GridExport2 (PDF).
    /// </summary>
    public static class GridMenuManager
    {
        /// <summary>
        /// Runs the tool of <paramref name="e"/> on the grid of <paramref name="gvm"/>; other
        /// tools are left alone.
        /// </summary>
        public static void ToolbarClicked(GridViewManager gvm, ToolClickEventArgs e)
        {
            if (gvm == null || gvm.Grid == null || e == null) return;
            switch (e.Tool.Key.ToUpperInvariant())
            {
                case "GRIDVIEW":
                    if (gvm.ChooseColumns() && gvm.Data.LayoutsEnabled) gvm.SaveListLayout();
                    break;
                case "GRIDSAVE":
                    gvm.SaveListLayout();
                    break;
                case "GRIDPRINT":
                case "PO_PRINT":
                    GridExtension.Print(gvm.Grid, gvm.useHeaderCaptionForExporting);
                    break;
                case "GRIDEXPORT1":
                    GridExtension.ExportExcel(gvm.Grid, gvm.useHeaderCaptionForExporting);
                    break;
                case "GRIDEXPORT2":
                    GridExtension.ExportPDF(gvm.Grid, gvm.useHeaderCaptionForExporting);
                    break;
            }
        }
    }
}
