/*
 * Drives the item card's GMROI panels and its purchase-supplier grid. RefreshGridData turns the
 * sending control's name into a view option and asks _gmroiViewer to load it. The viewer's started
 * and completed events show and hide the matching panel indicators, bind order history and count
 * completions in _tasksCount, which re-enables btnRefreshOG. The ugSupl grid gets a checkbox
 * column named Primary and a currency editor on each row, and edits to it are written to the
 * item's Suppliers collection rather than straight to the grid; the add, delete and set-primary
 * buttons also go through that collection.
 */
#region using

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.APP.BO.Common.Utility;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Forms.Controls;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Forms.Common;
using MELDADEX.POP.Forms.Common.Helpers;
using MELDADEX.POP.Forms.Common.Utils.QuickOrdering;
using MELDADEX.POP.Forms.Controls.QuickOrdering;
using POP.Common.Utils;
using MELDADEX.POP.Forms.SystemUI.RadioButton;
using MELDADEX.POP.Forms.SystemUI;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.DB.GMROIViewer;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Newtonsoft.Json;
using PerpetuumSoft.Reporting.Export;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using UtilityConstants = POP.Common.Utils.Constants;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

#endregion

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        #region Event Handler

        /// <summary>
        /// Returns at once when BO.Current.ID is 0. Otherwise the sender's Name picks the view
        /// option: each of the four panel controls reloads only its own view, and any other name,
        /// such as the refresh button's, reloads every view with GMROIViewOption.All. Being async
        /// void, it returns to the event source at the first await while the load goes on.
        /// </summary>
        private async void RefreshGridData(object sender, EventArgs e)
        {
            if (BO.Current.ID == 0)
                return;

            // A sender that is not a Control ends the handler without loading anything.
            if (!(sender is Control ctl)) return;
            var name = Convert.ToString(ctl.Name);
            switch (name)
            {
                case "ctlOrdG":
                    {
                        await _gmroiViewer.LoadGMROIAsync(BO.Current.ID, ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.Ordering);
                        break;
                    }
                case "ctlOrderHistory":
                    {
                        await _gmroiViewer.LoadGMROIAsync(BO.Current.ID, ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.OrderHistory);
                        break;
                    }
                case "ctlSalesHistory":
                    {
                        await _gmroiViewer.LoadGMROIAsync(BO.Current.ID, ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.SalesHistory);
                        break;
                    }
                case "ctlKPIData":
                    {
                        await _gmroiViewer.LoadGMROIAsync(BO.Current.ID, ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.KPI);
                        break;
                    }
                default:
                    {
                        // Reset the completion counter and lock the refresh button before the
                        // load, as workers may report back while it is awaited.
                        // _gmroiViewer_onCompleted unlocks it once enough workers have reported
                        // back.
                        _tasksCount = 0;
                        btnRefreshOG.Enabled = false;
                        await _gmroiViewer.LoadGMROIAsync(BO.Current.ID, ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.All);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only the Ordering, SalesHistory, OrderHistory and KPI options show an indicator. Other
        /// options, such as All or the week-range sales views, show nothing here.
        /// </summary>
        private void _gmroiViewer_onWorkerStarted(object sender, workerArgs e)
        {
            switch (e.viewOption)
            {
                case GMROIViewOption.Ordering:
                    ctlOrdG.ShowIndicator();
                    break;
                case GMROIViewOption.SalesHistory:
                    ctlSalesHistory.ShowIndicator();
                    break;
                case GMROIViewOption.OrderHistory:
                    ctlOrderHistory.ShowIndicator();
                    break;
                case GMROIViewOption.KPI:
                    ctlKPIData.ShowIndicator();
                    break;
            }
        }

        /// <summary>
        /// Every completion, whatever its option and whether or not it failed, adds one to
        /// _tasksCount. The refresh button comes back only while it is disabled and the count has
        /// reached 9. For example, after a full refresh resets the count to 0, the ninth report
        /// sets it to 9 and enables the button. With fewer than nine reports it stays disabled
        /// until something else enables it, such as EnableControlsInCentralModel.
        /// </summary>
        private void _gmroiViewer_onCompleted(object sender, workerArgs e)
        {
            try
            {
                switch (e.viewOption)
                {
                    case GMROIViewOption.KPI:
                        ctlKPIData.HideIndicator();
                        break;
                    case GMROIViewOption.OrderHistory:
                        // Old bindings are cleared first, then the grid is bound to the
                        // OrderHistory member of the worker's result.
                        ctlOrderHistory.Grid.DataBindings.Clear();
                        ctlOrderHistory.Grid.SetDataBinding(e.Result, "OrderHistory");
                        ctlOrderHistory.Grid.DataMember = "";
                        ctlOrderHistory.Grid.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                        // Columns with a known key get a localized caption and all other columns
                        // are hidden. A column newly added to the result therefore stays invisible
                        // until it gets its own case here.
                        foreach (UltraGridColumn column in ctlOrderHistory.Grid.DisplayLayout.Bands[0].Columns)
                        {
                            switch (column.Key)
                            {
                                case "PO Number":
                                    column.Header.Caption = AppResource.ITEMMOVE_LBL_PON;
                                    break;
                                case "Supplier Name":
                                    column.Header.Caption = AppResource.COL_SUPPLIER_NAME;
                                    break;
                                case "On Order":
                                    column.Header.Caption = AppResource.LBL_ITEM_ONORDER;
                                    break;
                                case "Qty. Received":
                                    column.Header.Caption = AppResource.ORDERITEMCARD_LBL_QTYRECEIVE;
                                    break;
                                case "Last Ordered":
                                    column.Header.Caption = AppResource.COL_LAST_ORDERED;
                                    break;
                                case "Cost":
                                    column.Header.Caption = AppResource.COL_CAPTION_COST;
                                    // Uses the same cost currency mask as the supplier grid's
                                    // Cost2 column, with literals shown in the display.
                                    column.MaskInput = FormHelper.GetCurrencyMaskForCost();
                                    column.MaskDisplayMode = MaskMode.IncludeLiterals;
                                    break;
                                case "Last Received Date":
                                    column.Header.Caption = AppResource.COL_LAST_RECEIVED;
                                    break;
                                default:
                                    column.Hidden = true;
                                    break;
                            }
                        }
                        ctlOrderHistory.HideIndicator();
                        break;
                    case GMROIViewOption.Ordering:
                        // The ordering guidance grid is formatted before its indicator is hidden,
                        // so the panel shows as busy until the layout is applied.
                        FormatGridOrderingGuidance();
                        ctlOrdG.HideIndicator();
                        break;
                    // All of these sales options share the single sales-history indicator, so
                    // whichever one finishes first hides it, even while the others are still
                    // loading.
                    case GMROIViewOption.SalesHistory:
                    case GMROIViewOption.Last4Weeks:
                    case GMROIViewOption.Last4WeeksTY:
                    case GMROIViewOption.Last8WeeksTY:
                    case GMROIViewOption.Last12WeeksTY:
                    case GMROIViewOption.Last52WeeksTY:
                    case GMROIViewOption.SalesTimeHist:
                        ctlSalesHistory.HideIndicator();
                        break;
                }
                // The count goes up before the error check, so a failed worker still counts toward
                // the nine.
                _tasksCount++;
                if (!btnRefreshOG.Enabled && _tasksCount >= 9)
                {
                    btnRefreshOG.Enabled = true;
                }
                if (e.Error != null)
                    GlobalRMS.HandleError(e.Error.Message);
            }
            catch (Exception ex)
            {
                // Joins the worker's error message, if there is one, to the exception's message
                // with a line break between them. With no worker error, only ex.Message is shown.
                GlobalRMS.HandleError(e.Error?.Message + (e.Error != null ? "\r\n" : string.Empty) + ex.Message);
            }
        }

        /// <summary>
        /// Makes the pricing, sale, MSRP, markdown, buy-down, bin, replacement-cost, tare and
        /// discount editors editable, and enables the order-guidance refresh button. It only turns
        /// things on, never off.
        /// </summary>
        private void EnableControlsInCentralModel()
        {

            // Control Pricing 
            txtGPrice.ReadOnly = false;
            txtGCost.ReadOnly = false;
            txtPPrice.ReadOnly = false;
            txtPCost.ReadOnly = false;
            txtPriceA.ReadOnly = false;
            txtPriceB.ReadOnly = false;
            txtPriceC.ReadOnly = false;
            // Control Sale
            chkItemOnSale.Enabled = true;
            txtSalePrice.ReadOnly = false;

            // Casts the first left-side button of each sale date picker. If that button is not a
            // StateEditorButton, the cast throws.
            StateEditorButton StateBtnStartDate = (StateEditorButton)dtpSaleStartDate.ButtonsLeft[0];
            StateEditorButton StateBtnEndDate = (StateEditorButton)dtpSaleEndDate.ButtonsLeft[0];
            StateBtnStartDate.Enabled = true;
            StateBtnEndDate.Enabled = true;
            cmbSchedule.ReadOnly = false;
            // The state buttons are enabled unconditionally, but each date picker becomes editable
            // only when its state button is checked.
            if (StateBtnStartDate.Checked) { dtpSaleStartDate.ReadOnly = false; }
            if (StateBtnEndDate.Checked) { dtpSaleEndDate.ReadOnly = false; }
            // The sale-type editors are set from the item's current SaleType rather than being
            // enabled outright.
            EnableSaleType(_borItem.SaleType);
            
            // Control MSRP
            txtMSRP.ReadOnly = false;

            // Control Markdown
            txtLowerBound.ReadOnly = false;
            txtUpperBound.ReadOnly = false;      
            
            // Control Buy Down
            txtBuydownprice.ReadOnly = false;
            txtBuydownqty.ReadOnly = false;

            //Control Bin Location
            txtBinLocation.ReadOnly = false;
           

            //Control Replacement Cost
            txtReplacementcost.ReadOnly = false;
            txtReplacementCost2.ReadOnly = false;

            //Control On Order Guidance
            btnRefreshOG.Enabled = true;

            // Control Tare Weight
            chkAllowOpenTare.Enabled = true;
            chkFixedTareWt.Enabled = true;
            txtTarePercent.ReadOnly = false;
            txtTareWeight.ReadOnly = false;
            numOpenTareRouding.ReadOnly = false;
            // The tare percent and tare weight radio buttons can be used only while fixed tare
            // weight is checked.
            rbTarePercent.Enabled = rbTareWeight.Enabled = chkFixedTareWt.Checked;
            // Control Discount
            optNoDiscount.Enabled = true;
            grdPriceTable.Enabled = true;
            {
                // The braces form a plain block, so cell selection is switched on every time, with
                // no condition.
                grdPriceTable.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            }
            optMixDiscount.Enabled = true;
            chkOddItems.Enabled = true;
            optBuyXDiscount.Enabled = true;
            cmbBuyDiscount.Enabled = true;
            cmbBuyDiscount.ReadOnly = false;
            optQtyDiscount.Enabled = true;
            cmbMixDiscount.Enabled = true;
            cmbMixDiscount.ReadOnly = false;
            // Runs after every discount option and combo has been enabled.
            ManageDiscountModes();
        }
       
        /// <summary>
        /// Function identify Grid based on checa Button/Grid Name and returned
        /// on ways ,where function called
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Return Current Grid Object With All Data like AddRow,Row Count</returns>
        private UltraGrid GetGrid(string key)
        {
            // "Suppliers" and "PURCH" map to two different grids: grdSupplier and ugSupl. Any
            // other key, "WAM" included, returns null, so callers must check the result.
            switch (key)
            {
                case "Suppliers":
                    return grdSupplier;
                case "Aliases":
                    return grdAlias;
                case "Substitutes":
                    return grdSubstitute;
                case "Serial":
                    return grdSerialNumber;
                case "Kit":
                    return grdKit;
                case "PURCH":
                    return ugSupl;
                default:
                    return null;
            }
        }
        /// <summary>
        /// /Return Current Grid Name As per Key,
        /// </summary>
        /// <param name="key"></param>
        /// <returns>string Grid Name As Per Key Will return </returns>
        private string GetGroupCaption(string key)
        {
            // "Suppliers" and "PURCH" share one caption. "WAM" has a caption here even though
            // GetGrid has no grid for it, and any unknown key falls back to the data-options
            // caption.
            switch (key)
            {
                case "WAM":
                    return AppResource.LBL_MANAGE_TARES;
                case "Suppliers":
                    return AppResource.GRP_CAPTION_MANAGE_SUPP;
                case "Aliases":
                    return AppResource.GRP_CAPTION_MANAGE_ALIASES;
                case "Substitutes":
                    return AppResource.GRP_CAPTION_MANAGE_SUBSTI;
                case "Serial":
                    return AppResource.GRP_CAPTION_MANAGE_SERIALS;
                case "PURCH":
                    return AppResource.GRP_CAPTION_MANAGE_SUPP;
                case "Kit":
                    return AppResource.GRP_CAPTION_MANAGE_KITS;
                default:
                    return AppResource.GRP_CAPTION_DATA_OPTIONS;
            }
        }
        /// <summary>
        /// Adding and deleting rows inside the grid is turned off, so rows change only through the
        /// add and delete buttons. The Primary column is inserted at position 0 only when it does
        /// not exist yet, so setting up the layout again does not add a second copy.
        /// </summary>
        private void ugSupl_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var lc = Color.Gainsboro;
            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.Override.TipStyleCell = TipStyle.Hide;

            if (!e.Layout.Bands[0].Columns.Exists("Primary"))
                e.Layout.Bands[0].Columns.Insert(0, "Primary");
            // Takes 110 pixels off the client width: 30 matches the fixed Primary width and 60
            // matches the fixed currency width. For a client width of 1000, w is 890. The three
            // 0.26 columns then get 231 each, the two 0.11 columns get 98 each, and the two 0.13
            // cost columns get 116 each.
            int w = ugSupl.ClientSize.Width - 20 - 30 - 60;

            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "Primary":
                        c.Header.Caption = AppResource.ITEMPRICE_LBL_PRIMARY;
                        c.DataType = typeof(bool);
                        c.Style = ColumnStyle.CheckBox;
                        c.SortIndicator = SortIndicator.Descending;
                        c.CellActivation = Activation.Disabled;
                        c.CellAppearance.BackColor = lc;
                        // The width is fixed by making the min, max and current width all 30, and
                        // that value is also kept in Tag.
                        int minMaxW = c.Width = c.MaxWidth = c.MinWidth = 30;
                        c.Tag = minMaxW;
                        break;
                    case "SupplierCode":
                        c.Header.Caption = AppResource.CTL_LOC_GRID0;
                        c.CellActivation = Activation.Disabled;
                        c.CellAppearance.BackColor = lc;
                        c.Width = Convert.ToInt32(w * 0.26);
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;

                        c.Style = ColumnStyle.Button;
                        break;
                    case "SupplierName":
                        c.Header.Caption = AppResource.FRM_PSW_TXT_NAME;
                        c.CellActivation = Activation.Disabled;
                        c.CellAppearance.BackColor = lc;
                        c.Width = Convert.ToInt32(w * 0.26);
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "CurrencyCode":
                        c.Header.Caption = AppResource.COL_CAP_CURR;
                        c.CellActivation = Activation.Disabled;
                        c.CellAppearance.BackColor = lc;
                        minMaxW = c.Width = c.MaxWidth = c.MinWidth = 60;
                        c.Tag = minMaxW;
                        break;
                    case "ReorderNumber":
                        c.Header.Caption = AppResource.SUPPLIER_COLUMN_REORDERNO;
                        c.Width = Convert.ToInt32(w * 0.26);
                        break;
                    case "MinimumOrder2":
                        c.Header.Caption = AppResource.SUPPLIER_COLUMN_MINORDER;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Width = Convert.ToInt32(w * 0.11);
                        break;
                    case "MasterPackQuantity2":
                        c.Header.Caption = AppResource.ITEMPRICE_LBL_MPQ;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Width = Convert.ToInt32(w * 0.11);
                        break;
                    case "TaxRate":
                        c.Hidden = true;
                        break;
                    case "Cost2":
                        c.Header.Caption = AppResource.COL_CAPTION_COST;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.MaskInput = FormHelper.GetCurrencyMaskForCost();
                        c.MaskDisplayMode = MaskMode.IncludeLiterals;
                        c.Width = Convert.ToInt32(w * 0.13);
                        // The cost cell can be edited only if the cashier has the privilege to
                        // view cost information; otherwise it is NoEdit.
                        c.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Activation.AllowEdit : Activation.NoEdit;
                        c.CellAppearance = _disableReadEdit;
                        break;
                    case "CostLC2":
                        c.Header.Caption = AppResource.ITEMPRICE_LBL_LOCALCOST;
                        c.Format = "c";
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.MaskInput = FormHelper.GetCurrencyMaskForCost();
                        c.Width = Convert.ToInt32(w * 0.13);
                        c.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Activation.AllowEdit : Activation.NoEdit;
                        c.CellAppearance = _disableReadEdit;
                        break;
                    // Any column without a case here, including the ID columns read elsewhere,
                    // stays in the data but is hidden.
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            // The width shares above add up to more than one, and ResizeAllColumns then scales all
            // columns to fit the grid.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Ticks the row that holds the item's current supplier.
            SetPrimary();
        }
        /// <summary>
        /// Gives each row's Cost2 cell its own masked currency editor, formatted in the culture of
        /// that row's currency. A CurrencyID of 0, or a currency lookup that returns null, falls
        /// back to the current culture. Any exception is swallowed, so such a row just keeps the
        /// column's default editor.
        /// </summary>
        private void ugSupl_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                var currencyId = Convert.ToInt32(e.Row.Cells["CurrencyID"].Value);
                var culture = CultureInfo.CurrentCulture;
                if (currencyId != 0)
                {
                    var currency = _boItem.BRule.Shared.Currency[currencyId];
                    culture = currency?.Culture ?? CultureInfo.CurrentCulture;
                }
                var ml = new UltraMaskedEdit
                {
                    CultureInfo = culture,
                    InputMask = FormHelper.GetCurrencyMaskForCost(),
                    EditAs = EditAsType.Currency
                };
                e.Row.Cells["Cost2"].EditorComponent = ml;
                e.Row.Cells["Cost2"].Column.MaskDisplayMode = MaskMode.IncludeLiterals;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Primary edits are let through unchanged, which lets SetPrimary write its 0 and 1 values.
        /// For any other column with an active row, the grid's own update is cancelled and the
        /// value goes to the supplier loaded by that row's ID. A DBNull value, a failed Load, or a
        /// TaxRate edit is cancelled and nothing is stored. When there is no active row, the
        /// handler returns before setting Cancel, so the grid keeps the edit.
        /// </summary>
        private void ugSupl_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == "Primary") return; //Ignore here
                var cRow = ugSupl.ActiveRow;
                if (cRow == null) return;

                e.Cancel = true;
                if (Convert.IsDBNull(e.NewValue)) return;

                if (!_boItem.Current.Suppliers.Load((int)cRow.Cells["ID"].Value))
                    return;

                switch (e.Cell.Column.Key)
                {
                    case "ReorderNumber":
                        // Each value is converted to the setter's type. A value that cannot be
                        // converted throws and ends up in the general error handler.
                        _boItem.Current.Suppliers.Current.ReorderNumber = Convert.ToString(e.NewValue);
                        break;
                    case "MinimumOrder2":
                        _boItem.Current.Suppliers.Current.SetMinimumOrder(Convert.ToDouble(e.NewValue));
                        break;
                    case "MasterPackQuantity2":
                        _boItem.Current.Suppliers.Current.SetMasterPackQuantity(Convert.ToInt32(e.NewValue));
                        break;
                    case "TaxRate":
                        break;
                    case "Cost2":
                        _boItem.Current.Suppliers.Current.SetCost(Convert.ToDecimal(e.NewValue));
                        break;
                    case "CostLC2":
                        _boItem.Current.Suppliers.Current.SetCostLC(Convert.ToDecimal(e.NewValue));
                        break;
                }
            }
            catch (CancellException)
            {
                /* Cancell Operation */
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ugSupl_Enter(object sender, EventArgs e)
        {
            // When the grid gets focus, the ReorderNumber cell is made active.
            GridHelper.ActivateGridCell(ugSupl, "ReorderNumber", false);
        }

        private void ugSupl_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(ugSupl, e, true);
        }
        /// <summary>
        /// Opens the supplier card using the row's SupplierID, not the link row's ID. A null row
        /// does nothing, and errors are reported.
        /// </summary>
        private void ShowEntryCard(UltraGridRow cRow)
        {
            if (cRow == null) return;
            try
            {
                Global.FormCard.Supplier(Convert.ToInt32(cRow.Cells["SupplierID"].Value));
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        /// <summary>
        /// Row synchronization is suspended while a supplier is added and resumed afterwards. The
        /// resume sits after the try block, so it runs whether or not the add fails. After a
        /// confirmed lookup, the new supplier is added and the grid row whose ID matches the new
        /// current supplier is made active.
        /// </summary>
        private void cmdSuplAdd_Click(object sender, EventArgs e)
        {
            ugSupl.SuspendRowSynchronization();
            try
            {
                var lp = new recSupplierLookup();
                if (Global.LookupApp.Supplier(lp, _lastStamp))
                {
                    _boItem.Current.Suppliers.Add(lp.ID);
                    if (_boItem.Current.Suppliers.Current != null)
                        GridHelper.ActivateGridRow(ugSupl, GridHelper.FindIndexByID(CMS, _boItem.Current.Suppliers.Current.ID));
                }
            }
            catch (CancellException)
            {
                /* Cancell Operation */
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (ConstraintException)
            {
                GlobalRMS.HandleValidation(AppResource.LBL_MSG_SUPP_HAS_UNIQUE);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugSupl.ResumeRowSynchronization();
            ugSupl.Select();
        }

        /// <summary>
        /// The active row is marked as selected first, so a lone active row can be deleted without
        /// selecting it by hand. If the user answers No to the confirmation, nothing happens.
        /// </summary>
        private void cmdSuplDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugSupl.ActiveRow != null)
                    ugSupl.ActiveRow.Selected = true;

                if (ugSupl.Selected.Rows.Count == 0) return;
                if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;

                // The rows' DataRowViews are copied to a list before deleting, so the loop does
                // not walk Selected.Rows while the deletes change the grid. A row with no
                // DataRowView, or whose supplier fails to load, is skipped.
                var toDelete = new ArrayList();
                foreach (UltraGridRow row in ugSupl.Selected.Rows)
                    toDelete.Add(row.ListObject as DataRowView);

                foreach (DataRowView obj in toDelete)
                    if (obj != null)
                        if (_boItem.Current.Suppliers.Load((int)obj["ID"]))
                            _boItem.Current.Suppliers.Delete();
            }
            catch (CancellException)
            {
                /* Cancell Operation */
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // The grid reloads its data even when the delete failed, so it shows whatever the
            // collection now holds.
            ugSupl.Rows.Refresh(RefreshRow.ReloadData);
            ugSupl.Select();
        }

        private void cmdSuplPrim_Click(object sender, EventArgs e)
        {
            SetAsPrimary();
        }

        /// <summary>
        /// Loads the supplier behind the active row, marks it as primary in the collection, and
        /// copies its SupplierID to _borItem. The checkboxes are updated only after that. If the
        /// load fails, nothing changes.
        /// </summary>
        private void SetAsPrimary()
        {
            try
            {
                if (ugSupl.ActiveRow == null) return;

                if (_boItem.Current.Suppliers.Load((int)ugSupl.ActiveRow.Cells["ID"].Value))
                {
                    _boItem.Current.Suppliers.Current.SetPrimary();
                    _borItem.SupplierID = _boItem.Current.Suppliers.Current.SupplierID;
                    SetPrimary(true);
                }
            }
            catch (CancellException)
            {
                /* Cancell Operation */
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugSupl.Select();
        }
        /// <summary>
        /// With false, as called from the layout setup, only the row whose SupplierID equals
        /// BO.Current.SupplierID is ticked; other rows are left alone, and if no row matches, none
        /// is ticked. With true, every row is cleared and then the active row is ticked, so exactly
        /// one row shows as primary. The 1 and 0 values go into the bool column, and
        /// BeforeCellUpdate lets them through.
        /// </summary>
        private void SetPrimary(bool changePrimary = false)
        {
            if (!changePrimary)
            {
                var row = ugSupl.Rows.FirstOrDefault(rw => Convert.ToInt32(rw.Cells["SupplierID"].Value) == BO.Current.SupplierID);
                if (row != null)
                    row.Cells["Primary"].Value = 1;
            }
            else
            {
                if (ugSupl.ActiveRow == null) return;
                foreach (var gridRow in ugSupl.Rows)
                {
                    gridRow.Cells["Primary"].Value = 0;
                }

                ugSupl.ActiveRow.Cells["Primary"].Value = 1;
            }
        }
        #endregion
    }
}
