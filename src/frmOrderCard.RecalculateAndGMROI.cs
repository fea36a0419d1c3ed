/*
 * Supports an order card form: it offers a context menu over the order-line grid, asks for
 * confirmation before recalculating costs or exchange rates, applies bulk line discounts, opens a
 * grid search form, builds an item-count label, and runs a collapsible GMROI detail panel. The
 * detail panel works in a fixed order: cmdGMROI_Click shows or hides it, cmbGMROI_SelectionChanged
 * loads data for the active line and binds one of four tables to grdGMROI, and a Format method
 * then styles that grid. Each Format method begins by calling FormatGMROI, which resets the grid
 * layout. Some Format methods also remove rows from the bound DataTable itself. State shared
 * across these methods includes the single _formSearch instance, the grdGMROI data source, the
 * chkLocCurrency choice of cost culture and the _canViewCost flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinMaskedEdit;

using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.Entities.ExtendedProperties;
using Infragistics.Win.UltraWinToolbars;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        /// <summary>
        /// Runs only if base.Validate succeeds and the user confirms with OK, then asks CBOE to
        /// recompute order costs; it differs from cmdRecalculate_Click only in the prompt text.
        /// </summary>
        private void Recalculate()
        {
            if (base.Validate())
                if (MessageBox.Show(AppResource.MSG_ASK_QUES, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                    CBOE.CalcOrderCost();
        }

        /// <summary>
        /// Builds a new menu on every call. The seven items sit at fixed indices 0 to 6, and each
        /// enable check uses those indices, so any new item must be inserted with its own index and
        /// the later indices shifted to match. Each item copies the enabled state of its matching
        /// button or toolbar tool.
        /// </summary>
        private void ShowMenu(System.Drawing.Point mousePoint)
        {
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(0, new System.Windows.Forms.MenuItem(AppResource.MNU_REC_ADD, new System.EventHandler(cmdItemAdd_Click)));
            if (!cmdItemAdd.Enabled)
            {
                menu.MenuItems[0].Enabled = false;
            }
            menu.MenuItems.Add(1, new System.Windows.Forms.MenuItem(AppResource.ATN_Edit, new System.EventHandler(cmdItemEdit_Click)));
            if (!cmdItemEdit.Enabled)
            {
                menu.MenuItems[1].Enabled = false;
            }
            menu.MenuItems.Add(2, new System.Windows.Forms.MenuItem(AppResource.ATN_Delete, new System.EventHandler(cmdItemDel_Click)));
            if (!cmdItemDel.Enabled)
            {
                menu.MenuItems[2].Enabled = false;
            }
            menu.MenuItems.Add(3, new System.Windows.Forms.MenuItem(AppResource.LBL_DISCOUNT, new System.EventHandler(cmdDiscount_Click)));
            if (!cmddiscount.Enabled)
            {
                menu.MenuItems[3].Enabled = false;
            }
            menu.MenuItems.Add(4, new System.Windows.Forms.MenuItem(AppResource.ITEMFORMULA_FORM_CAPTION, new System.EventHandler(this.cmdFormula_Click)));
            if (!cmdformula.Enabled)
            {
                menu.MenuItems[4].Enabled = false;
            }
            menu.MenuItems.Add(5, new System.Windows.Forms.MenuItem(AppResource.LBL_RECALC_COST_AND_DIS, new System.EventHandler(cmdRecalculate_Click)));
            // These last two items copy the SharedProps enabled state of the toolbar tools keyed
            // FCALCCOST and FCURRENCY, not the state of a button.
            if (!this.tbpFunction.Tools["FCALCCOST"].SharedProps.Enabled)
            {
                menu.MenuItems[5].Enabled = false;
            }
            menu.MenuItems.Add(6, new System.Windows.Forms.MenuItem(AppResource.LBL_CURR_EXCHANGE_RATE, new System.EventHandler(cmdUpdate_Click)));
            if (!this.tbpFunction.Tools["FCURRENCY"].SharedProps.Enabled)
            {
                menu.MenuItems[6].Enabled = false;
            }
            // ContextMenu.Show(Control, Point) reads the point relative to ugItem, so mousePoint
            // must be in ugItem client coordinates.
            menu.Show(this.ugItem, mousePoint);
        }

        /// <summary>
        /// Follows the same validate-then-confirm gate as Recalculate, and shares its CalcOrderCost
        /// call.
        /// </summary>
        private void cmdRecalculate_Click(object sender, EventArgs e)
        {
            if (base.Validate())
                if (MessageBox.Show(AppResource.MSG_ASK_RE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                    CBOE.CalcOrderCost();
        }


        /// <summary>
        /// Uses the same validate-then-confirm gate, then refreshes exchange rates through
        /// CBOE.UpdateExchRate.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            if (base.Validate())
                if (MessageBox.Show(AppResource.MSG_ASK_UP, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                    CBOE.UpdateExchRate();
        }

        /// <summary>
        /// Reads the options chosen in the modal frmSetDisc dialog. When intDiscOption is 0,
        /// dblDiscValue is used as the rate for every line. Otherwise the value is turned into a
        /// percentage of each row's UnitCost. For example, 2.5 against a UnitCost of 10 gives 25,
        /// and 15 against 10 gives 150, which falls outside 0 to 100 and is reset to 0.
        /// </summary>
        private void cmdDiscount_Click(object sender, System.EventArgs e)
        {
            // This keeps the rate fixed for the whole loop when intDiscOption is 0; for any other
            // option it is recomputed for each row.
            double dblLineDiscDollor = 0;
            frmSetDisc _child_form = new frmSetDisc();
            _child_form.ShowDialog();
            if (_child_form.DialogResult == DialogResult.OK)
            {
                if (_child_form.intDiscOption == 0)
                {
                    dblLineDiscDollor = _child_form.dblDiscValue;
                }
                // An intSelectionOption of 1 applies the discount to every grid row; any other
                // value applies it only to the rows the user selected.
                if (_child_form.intSelectionOption == 1)
                {
                    foreach (UltraGridRow row in ugItem.Rows)
                    {
                        // Each row becomes the active row in turn, so the last row processed is
                        // still active after the loop.
                        ugItem.ActiveRow = row;
                        if (_child_form.intDiscOption != 0)
                        {
                            dblLineDiscDollor = _child_form.dblDiscValue * 100 / Convert.ToDouble(row.Cells["UnitCost"].Value);
                            if (dblLineDiscDollor < 0 || dblLineDiscDollor > 100)
                                dblLineDiscDollor = 0;
                        }
                        // The rate is computed for every row but written only to rows with
                        // EntryType 2, the item entries.
                        if (Convert.ToInt32(row.Cells["EntryType"].Value) == 2)
                        {
                            row.Cells["LineDiscRate"].Value = dblLineDiscDollor;
                            row.Cells["BIDPrice"].Value = _child_form.blnBid;
                            //save to DB
                            if (_child_form.blnSaveDisc && BO.Current.Supplier != null)
                            {
                                // When the dialog asks to save and the order has a supplier, each
                                // discounted row adds one supplier promotion of type POrderLine.
                                // The promotion is keyed by the row's EntryID and UOMID and covers
                                // the dialog's date range.
                                BO.BRule.DbApp.DO.Supplier.InsertSupplierDiscount(BO.BRule.Session.ConnectionString, BO.Current.Supplier.ID,
                                    (int)HOPSupplierPromoType.POrderLine, Convert.ToInt32(row.Cells["EntryID"].Value), _child_form.dtFromDate,
                                    _child_form.dtToDate, Convert.ToInt32(row.Cells["UOMID"].Value), 0, dblLineDiscDollor);
                            }
                        }
                    }
                }
                else
                {
                    // Selected-rows branch; it applies the same per-row rate rules, EntryType
                    // filter and optional save as the all-rows branch above.
                    foreach (UltraGridRow row in ugItem.Selected.Rows)
                    {
                        ugItem.ActiveRow = row;
                        if (_child_form.intDiscOption != 0)
                        {
                            dblLineDiscDollor = _child_form.dblDiscValue * 100 / Convert.ToDouble(row.Cells["UnitCost"].Value);
                            if (dblLineDiscDollor < 0 || dblLineDiscDollor > 100)
                                dblLineDiscDollor = 0;
                        }
                        if (Convert.ToInt32(row.Cells["EntryType"].Value) == 2)
                        {
                            row.Cells["LineDiscRate"].Value = dblLineDiscDollor;
                            row.Cells["BIDPrice"].Value = _child_form.blnBid;
                            //save to DB
                            if (_child_form.blnSaveDisc && BO.Current.Supplier != null)
                            {
                                BO.BRule.DbApp.DO.Supplier.InsertSupplierDiscount(BO.BRule.Session.ConnectionString, BO.Current.Supplier.ID,
                                    (int)HOPSupplierPromoType.POrderLine, Convert.ToInt32(row.Cells["EntryID"].Value), _child_form.dtFromDate,
                                    _child_form.dtToDate, Convert.ToInt32(row.Cells["UOMID"].Value), 0, dblLineDiscDollor);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty handler; a change to the subtotal control triggers nothing.
        /// </summary>
        private void numSubTotal_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Lazily creates one search form and initialises it with the grid given on the first call;
        /// later calls reuse that form whatever grid they pass. If a visible form exists it is
        /// brought forward; otherwise it is shown.
        /// </summary>
        private void GridSearch(UltraGrid grid)
        {
            try
            {
                if (_formSearch == null)
                {
                    _formSearch = new MELDADEX.RMSPOP.Forms.frmSearch();
                    _formSearch.InitGrid(grid);
                }
                if (_formSearch.Visible)
                    _formSearch.Activate();
                else
                    _formSearch.Show();
            }
            catch 
            {
                // If anything fails, the form is disposed and the field cleared so the next call
                // builds a new form, and the exception is rethrown to the caller.
                if (_formSearch != null)
                {
                    _formSearch.Dispose();
                    _formSearch = null;
                }
                throw;
            }

        }

        /// <summary>
        /// Counts OrderEntry rows with EntryType 2 and returns the caption, a colon and that count.
        /// For example, three item rows give the caption followed by " : 3".
        /// </summary>
        private string GetItemEntryDetails()
        {
            string strRes = string.Empty;
            // DataTable.Compute returns DBNull for a Sum over no rows, so zero is used in its
            // place.
            object oQty = BO.Storage.Tables["OrderEntry"].Compute("Sum(Quantity)", "");
            if (oQty == DBNull.Value)
                oQty = 0;

            object oCount = BO.Storage.Tables["OrderEntry"].Compute("Count(ID)", "EntryType=2");//item entry only
            return strRes = Convert.ToString(AppResource.ORDERCARD_LBL_ITEMENTRIES + " : " + oCount);
        }

        /// <summary>
        /// Awaiting an already completed task does not yield, so the whole handler runs
        /// synchronously on the UI thread. The grid is unbound first, so when no line is active it
        /// shows nothing rather than another item's data. LoadGMROI uses the active row's ID and
        /// the combo Value cast to GMROIViewOption, while the switch uses SelectedIndex, so the
        /// combo's values must follow its item order.
        /// </summary>
        private async void cmbGMROI_SelectionChanged(object sender, EventArgs e)
        {
            await Task.FromResult(0);
            this.grdGMROI.DataBindings.Clear();
            this.grdGMROI.DataSource = null;
            if (ugItem.ActiveRow == null) return;
            this.BO.Current.Items.LoadGMROI(Convert.ToInt32(this.ugItem.ActiveRow.Cells["ID"].Value), (GMROIViewOption)this.cmbGMROI.Value);

            boOrder.borOrderItemEntry entry = BO.Current.Items.Current;
            switch (cmbGMROI.SelectedIndex)
            {
                case 0:     //ordering grid

                    lblDetails.Text = "";
                    if (entry.Item != null)
                    {
                        var ocrows = entry.OrderingGuidance.Rows.Cast<DataRow>();
                        // With no supplier on the order, row 6 is blanked, and row 7 is blanked
                        // unless its FieldName is Committed. These positional indices assume
                        // OrderingGuidance always has at least eight rows in a fixed layout.
                        if (BO.Current.SupplierID == 0)
                        {
                            entry.OrderingGuidance.Rows[6]["Value"] = "";
                            var orrow = entry.OrderingGuidance.Rows[7];
                            if (!orrow["FieldName"].ToString().Equals("Committed", StringComparison.OrdinalIgnoreCase))
                                orrow["Value"] = "";
                        }
                        // Copies the On Order and Committed values shown in the table back into
                        // the entry's OnOrder and ItemQtyCommitted fields.
                        entry.OnOrder = Convert.ToDouble(GetFieldValue(ocrows, "On Order"));
                        entry.ItemQtyCommitted = Convert.ToDouble(GetFieldValue(ocrows, "Committed"));

                    }
                    this.grdGMROI.DataSource = entry.OrderingGuidance;
                    FormatOrderingGuidance();
                    break;
                case 1:     //Sales History Grid
                    lblDetails.Text = "";
                    // Tables with fewer than 8 rows are left untouched. Otherwise every row from
                    // index 8 on, except row 14, has the current currency symbol put before a
                    // non-empty value. The StartsWith check stops a repeated selection from adding
                    // the symbol twice, so 12.50 becomes $12.50 under a dollar culture.
                    if (entry.SalesHistory.Rows.Count >= 8)
                    {
                        for (int i = 0; i < entry.SalesHistory.Rows.Count; i++)
                        {
                            if (i < 8 || i == 14) continue;
                            string newvalue = Convert.ToString(entry.SalesHistory.Rows[i]["Value"]);
                            if (newvalue.Length > 0 && !newvalue.StartsWith(NumberFormatInfo.CurrentInfo.CurrencySymbol))
                                entry.SalesHistory.Rows[i]["Value"] = NumberFormatInfo.CurrentInfo.CurrencySymbol + Convert.ToString(entry.SalesHistory.Rows[i]["Value"]);
                        }
                    }
                    this.grdGMROI.DataSource = entry.SalesHistory;
                    FormatSaleHistory();
                    break;
                case 2:     //Order History Grid
                    // The label shows the row count of OrderHistory at this point, which is before
                    // formatOrderHistory removes any rows.
                    lblDetails.Text = "Last " + entry.OrderHistory.Rows.Count + " PO/ITI generated";
                    this.grdGMROI.DataSource = entry.OrderHistory;
                    formatOrderHistory();
                    break;
                case 3:     //KPI Data Grid
                    // The label shows a window that runs from three months before the current time
                    // to now, formatted as MM/dd/yy.
                    lblDetails.Text = "Dates: " + System.DateTime.Now.AddMonths(-3).ToString("MM/dd/yy") + " - " + System.DateTime.Now.ToString("MM/dd/yy");
                    this.grdGMROI.DataSource = entry.KPIData;
                    FormatKPIData();
                    break;
            }
        }

        /// <summary>
        /// Starts from the reset layout given by FormatGMROI. It then removes the ILC, QtyITD and
        /// Description rows from the bound table itself, so they stay gone for that entry. Next it
        /// configures columns and fills in restock and reorder values from dtItemReorder for the
        /// active line. Finally it gives each row an editor that depends on its FieldName.
        /// </summary>
        private void FormatOrderingGuidance()
        {
            double restocklevel = 0.0;
            double reorderpoint = 0.0;
            FormatGMROI();

            DataTable dtOrderGuideGrid = (DataTable)grdGMROI.DataSource;
            if (dtOrderGuideGrid == null) return;

            DataRow[] deleterows = dtOrderGuideGrid.Select("FieldName= 'ILC' OR FieldName= 'QtyITD' OR FieldName= 'Description'");
            foreach (DataRow row in deleterows)
                dtOrderGuideGrid.Rows.Remove(row);

            grdGMROI.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grdGMROI.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            grdGMROI.DisplayLayout.MaxRowScrollRegions = 1;

            // The caption column is 40 percent of the grid width plus 17 pixels; a 500-pixel grid
            // gives 217. It is then hidden, and FieldName is shown instead.
            grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].Width = (int)(grdGMROI.Width * .4) + 17;
            grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].Hidden = true;
            grdGMROI.DisplayLayout.Bands[0].Columns["FieldName"].Hidden = false;
            grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].CellActivation = Activation.ActivateOnly;
            grdGMROI.DisplayLayout.Bands[0].Columns["FieldName"].CellActivation = Activation.ActivateOnly;
            grdGMROI.DisplayLayout.Bands[0].Columns["Value"].CellActivation = Activation.AllowEdit;
            grdGMROI.DisplayLayout.Bands[0].Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            grdGMROI.DisplayLayout.Bands[0].Columns["FieldName"].TabStop = false;
            grdGMROI.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

            if (ugItem.ActiveRow != null && Convert.ToInt32(ugItem.ActiveRow.Cells["EntryID"].Value) > 0)
            {

                // If several reorder rows match the EntryID, the last one wins. Below, a value
                // replaces what the table shows only when it is greater than zero.
                DataRow[] drReorder = this.dtItemReorder.Select("ItemID=" + Convert.ToInt32(ugItem.ActiveRow.Cells["EntryID"].Value));
                if (drReorder.Length > 0)
                {
                    foreach (DataRow dr in drReorder)
                    {
                        restocklevel = Convert.ToDouble(dr["RestockLevel"]);
                        reorderpoint = Convert.ToDouble(dr["ReorderPoint"]);
                    }
                }
            }

            // When local currency is checked this is null, so cost editors fall back to the
            // current culture.
            var currency = chkLocCurrency.Checked ? null : CBOE.Currency;

            foreach (var row in grdGMROI.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                // Matching is on the lower-cased FieldName, and both the spaced and unspaced
                // spellings are accepted.
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "restock level":
                    case "restocklevel":
                        row.Cells["Value"].Appearance.BackColor = System.Drawing.Color.White;
                        row.Cells["Value"].Activation = Activation.AllowEdit;
                        row.Cells["Value"].Column.PromptChar = ' ';
                        row.Cells["Value"].Column.MaskInput = GetMaskInputFollowWAMConfig();
                        if (restocklevel > 0)
                            row.Cells["Value"].Value = restocklevel;
                        break;
                    case "reorder point":
                    case "reorderpoint":
                        row.Cells["Value"].Appearance.BackColor = System.Drawing.Color.White;
                        row.Cells["Value"].Activation = Activation.AllowEdit;
                        row.Cells["Value"].Column.PromptChar = ' ';
                        row.Cells["Value"].Column.MaskInput = GetMaskInputFollowWAMConfig();
                        if (reorderpoint > 0)
                            row.Cells["Value"].Value = reorderpoint;
                        break;
                    case "supplier":
                        row.Cells["FieldName"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        row.Cells["Value"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                    case "price":
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        UltraMaskedEdit mecPrice = new UltraMaskedEdit();
                        // The price editor gets a currency mask but no CultureInfo, so it is not
                        // tied to the order currency the way cost is.
                        mecPrice.InputMask = FormHelper.GetCurrencyMask(0, true);
                        mecPrice.EditAs = EditAsType.Double;
                        row.Cells["Value"].EditorComponent = mecPrice;
                        break;
                    case "last cost":
                    case "lastcost":
                    case "cost":
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        UltraMaskedEdit _cost = new UltraMaskedEdit();
                        _cost.CultureInfo = currency != null ? currency.Culture : System.Globalization.CultureInfo.CurrentCulture;
                        _cost.InputMask = FormHelper.GetCurrencyMaskForCost(true);
                        _cost.EditAs = EditAsType.Double;
                        row.Cells["Value"].EditorComponent = _cost;
                        row.Cells["Value"].Column.MaskDisplayMode = MaskMode.IncludeLiterals;
                        // Users without cost rights see the cell disabled and given the shared
                        // _disabledAppearance.
                        if (!_canViewCost)
                        {
                            row.Cells["Value"].Activation = Activation.Disabled;
                            row.Cells["Value"].Appearance = _disabledAppearance;
                        }
                        break;
                    default:
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        // Rows not matched by FieldName are still treated as costs when their
                        // caption equals either cost caption. This editor always uses
                        // CBOE.Currency when it exists, whatever the local-currency checkbox says.
                        if (row.Cells["FieldCaption"].Value.ToString() == AppResource.COL_CAPTION_COST
                            || row.Cells["FieldCaption"].Value.ToString() == AppResource.COL_CAPTION_PROMOTIONAL_COST)
                        {
                            UltraMaskedEdit _item_cost = new UltraMaskedEdit();
                            _item_cost.CultureInfo = CBOE.Currency != null ? CBOE.Currency.Culture : System.Globalization.CultureInfo.CurrentCulture;
                            _item_cost.InputMask = FormHelper.GetCurrencyMaskForCost(true);
                            _item_cost.EditAs = EditAsType.Double;
                            row.Cells["Value"].EditorComponent = _item_cost;
                            if (!_canViewCost)
                            {
                                row.Cells["Value"].Activation = Activation.Disabled;
                                row.Cells["Value"].Appearance = _disabledAppearance;
                            }
                        }
                        break;
                }
            }
            // For view-only access, a click selects the whole row instead of entering a cell for
            // editing.
            if (base.AccessManager.HasViewOnlyAccess || base.AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
                grdGMROI.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Applies the common reset, hides FieldName, keeps FieldCaption read-only, and bolds the
        /// quantity, sales and profit rows.
        /// </summary>
        private void FormatSaleHistory()
        {
            if (this.grdGMROI.DataSource == null) return;
            FormatGMROI();

            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].Width = (int)(this.grdGMROI.Width * .4) + 17;
            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldName"].Hidden = true;
            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].CellActivation = Activation.ActivateOnly;

            foreach (var row in grdGMROI.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "quantity":
                    case "sales":
                    case "profit":
                        row.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                }
            }

        }

        /// <summary>
        /// Resets the layout and removes the POType, id and SupplierId rows from the bound table.
        /// Only the cost row gets special handling: a currency editor whose culture follows the
        /// local-currency checkbox. The other named cases leave their rows as they are.
        /// </summary>
        private void formatOrderHistory()
        {
            if (this.grdGMROI.DataSource == null) return;
            FormatGMROI();
            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].Width = (int)(this.grdGMROI.Width * .4) + 17;
            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldName"].Hidden = true;
            this.grdGMROI.DisplayLayout.Bands[0].Columns["FieldCaption"].CellActivation = Activation.ActivateOnly;
            this.grdGMROI.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            grdGMROI.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // This later assignment decides the final setting, so order history ends up with
            // AllowUpdate set to True.
            grdGMROI.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;

            horCurrency curr = chkLocCurrency.Checked ? null : CBOE.Currency;

            DataTable dtOrderHistGrid = (DataTable)this.grdGMROI.DataSource;
            if (dtOrderHistGrid == null) return;
            DataRow[] deleterows = dtOrderHistGrid.Select("FieldName='POType' OR FieldName='id' OR FIeldName='SupplierId'");
            foreach (DataRow row in deleterows)
                dtOrderHistGrid.Rows.Remove(row);

            foreach (var row in grdGMROI.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "cost":
                        UltraMaskedEdit ume = new UltraMaskedEdit();
                        ume.CultureInfo = curr != null ? curr.Culture : System.Globalization.CultureInfo.CurrentCulture;
                        ume.InputMask = FormHelper.GetCurrencyMaskForCost(true);
                        ume.EditAs = EditAsType.Double;
                        row.Cells["Value"].EditorComponent = ume;
                        row.Cells["Value"].Column.MaskDisplayMode = MaskMode.IncludeLiterals;
                        break;
                    case "po number":
                        break;
                    case "supplier name":
                        break;
                    case "on order":
                        break;
                    case "qty. received":
                        break;
                    case "last ordered":
                        break;
                    case "last received date":
                        break;
                }
            }



        }

        /// <summary>
        /// The DisplayLayout.Reset call below discards the grey rows and hidden headers that
        /// FormatGMROI just set. The band is then shown as read-only cards with visible headers,
        /// and each KPI column is formatted by name, so KPIData must contain all six of these
        /// columns.
        /// </summary>
        private void FormatKPIData()
        {
            this.FormatGMROI();
            this.grdGMROI.DisplayLayout.Reset();
            this.grdGMROI.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.grdGMROI.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.CellSelect;
            this.grdGMROI.DisplayLayout.Bands[0].CardView = true;
            this.grdGMROI.DisplayLayout.Bands[0].ColHeadersVisible = true;
            this.grdGMROI.DisplayLayout.Bands[0].Columns["Profit Margin"].Format = FormHelper.GetCurrencyFormat(0);
            this.grdGMROI.DisplayLayout.Bands[0].Columns["Profit Margin%"].Format = FormHelper.GetWindowSetting_GridPercentMask();
            this.grdGMROI.DisplayLayout.Bands[0].Columns["InventoryTurnsByCost"].Format = FormHelper.GetCurrencyFormat(0);
            this.grdGMROI.DisplayLayout.Bands[0].Columns["InventoryTurnsByQty"].Format = FormHelper.GetWindowSetting_GridNumberMask();
            this.grdGMROI.DisplayLayout.Bands[0].Columns["GMROI"].Format = FormHelper.GetCurrencyFormat(0);
            this.grdGMROI.DisplayLayout.Bands[0].Columns["GMROI%"].Format = FormHelper.GetWindowSetting_GridPercentMask();
        }

        /// <summary>
        /// Shared first step for every view: it resets the layout, colours rows light grey and
        /// hides column headers. The auto-fit setting is applied only when a data source is bound.
        /// </summary>
        private void FormatGMROI()
        {
            grdGMROI.ResetDisplayLayout();
            grdGMROI.DisplayLayout.Override.RowAppearance.BackColor = Color.LightGray;
            grdGMROI.DisplayLayout.Bands[0].ColHeadersVisible = false;

            if (this.grdGMROI.DataSource == null) return;


            this.grdGMROI.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
        }

        /// <summary>
        /// Tag 1 marks the detail panel as shown. Convert.ToInt32 turns a null Tag into 0, so the
        /// first click shows the panel.
        /// </summary>
        private async void cmdGMROI_Click(object sender, EventArgs e)
        {
            await Task.FromResult(0);
            if (System.Convert.ToInt32(cmdGMROI.Tag) == 1)
            {
                spcGMROI.Panel2Collapsed = true;
                cmdGMROI.Tag = 0;
                cmdGMROI.Text = AppResource.LBL_SHOWDETAILS;
                // While the details are hidden, the line grid resizes all columns to fit the
                // space.
                ugItem.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }
            else
            {
                spcGMROI.Panel2Collapsed = false;
                cmdGMROI.Tag = 1;
                cmdGMROI.Text = AppResource.ORDERCARD_LBL_HIDEDETAILS;
                // While the details are shown, auto-fit is turned off so the line grid keeps its
                // column widths.
                ugItem.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                if (this.ugItem.ActiveRow != null)
                {
                    // With no view chosen yet, the combo is set to the first view. Otherwise the
                    // current view is reloaded directly for the active line.
                    if (cmbGMROI.Value == null)
                        this.cmbGMROI.Value = 0;
                    else
                        this.cmbGMROI_SelectionChanged(null, null);
                }
            }
            // The line-grid panel is always left expanded, whichever way the toggle went.
            spcGMROI.Panel1Collapsed = false;
        }
    }
}
