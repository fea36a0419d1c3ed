/*
 * Handles the tare, voucher and menu parts of the item card: the open-tare toggle, a filterable
 * WAM grid whose checkbox column links or unlinks preset tares on the current item, cost and
 * profit-margin checks, voucher number format preview and tender lookup, and the ribbon.
 * CreateMenuItems adds the FUNC and SUPP_COST groups and the PRIMARY_SUPP, KIT_BUILD and
 * KIT_BREAKOUT tools, and they start hidden. TabItem_ActiveTabChanged later looks those tools up
 * by key to show, hide or enable them for the active tab, so CreateMenuItems has to run before any
 * tab change. The inventory tab also loads GMROI data on its first visit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMS.BO;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using MELDADEX.RMS.DB;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private void ChkAllowOpenTare_CheckedChanged(object sender, EventArgs e)
        {
            // The rounding editor and its label are enabled only when the box is fully Checked; an
            // Indeterminate state disables them like Unchecked.
            numOpenTareRouding.Enabled = lblOpenTareRounding.Enabled =
                chkAllowOpenTare.CheckState == CheckState.Checked;
        }

        private void GrdWAM_AfterRowFilterChanged(object sender,
            AfterRowFilterChangedEventArgs e)
        {
            // Resetting and then setting the header checkbox sync to RowsCollection again makes
            // the grid recompute the "Select" header checkbox against the rows left after the new
            // filter, not the rows before it.
            grdWAM.DisplayLayout.Bands[0].Columns["Select"]
                .Header.ResetCheckBoxSynchronization();

            grdWAM.DisplayLayout.Bands[0].Columns["Select"]
                .Header.CheckBoxSynchronization =
                HeaderCheckBoxSynchronization.RowsCollection;
        }

        private void GrdWAM_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            //if grid is filtered we cannot update
            if (e.Cell.Row.Hidden)
                e.Cancel = true;

            //To prevent multiple selection of same type of WAM 
            var filteredRows = grdWAM.Rows.GetFilteredInNonGroupByRows();
            // An edit on a hidden (filtered-out) row is already cancelled above. The |= keeps that
            // cancel, and it also cancels when no row still visible after filtering has the same
            // TareConfigID as the edited row. Rows that are not borPresetTareDetails skip this
            // second check.
            var currentRow = e.Cell.Row.ListObject as borPresetTareDetails;
            e.Cancel |= currentRow != null && filteredRows.FirstOrDefault(
                g =>
                {
                    var config = g.ListObject as borPresetTareDetails;
                    return config.TareConfigID == currentRow.TareConfigID;
                }) == null;
        }

        private void GrdWAM_AfterCellUpdate(object sender, CellEventArgs e)
        {
            borPresetTareDetails tempBor;
            // Runs after a cell is committed. The row's bound object carries the new Select value,
            // and that value picks whether the tare is linked to or unlinked from the current
            // item's preset tare.
            tempBor = e.Cell.Row.ListObject as borPresetTareDetails;
            if (tempBor == null)
                return;
            // Any committed cell change on a row reaches this branch, not only a change to Select.
            // Every edit re-applies the row's current selection state.
            if (tempBor.Select)
                BO.Current.PresetTare.LinkNewTare(tempBor);
            else
                BO.Current.PresetTare.UnlinkTare(tempBor);
        }

        private void GrdWAM_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Use AutoFit style to provided an initial fit, which the user can then adust at run time.
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // The filter row is the only way to narrow the list: group-by is hidden, and filter
            // operands come from a drop-down list, not free text.
            e.Layout.GroupByBox.Hidden = true;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.True;
            e.Layout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            e.Layout.Override.FilterOperandStyle = FilterOperandStyle.DropDownList;
            e.Layout.Override.FilterUIType = FilterUIType.FilterRow;

            foreach (var c in e.Layout.Bands[0].Columns)
            {
                // Every column starts read-only. Only "select" is then made editable, so the grid
                // allows no edits other than ticking rows.
                c.CellActivation = Activation.Disabled;
                // Matching on the lower-cased key makes the column rules case-insensitive. Any
                // column other than select, label, weight or percent is hidden.
                switch (c.Key.ToLower())
                {
                    case "select":
                        c.Header.Caption = "";
                        c.CellActivation = Activation.AllowEdit;
                        c.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        // Syncing the header checkbox with RowsCollection lets the header tick or
                        // untick every row in the collection. The after-filter handler re-applies
                        // this sync.
                        c.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
                        break;

                    case "label":
                        break;

                    case "weight":
                        c.Header.Caption = "Fixed";
                        break;

                    case "percent":
                        // Percent values use the window-wide percent mask from FormHelper, so
                        // input follows the same percent format as the rest of the app.
                        c.MaskInput = FormHelper.GetWindowSetting_PercentMask();
                        break;

                    default:
                        c.Hidden = true;
                        break;
                }
            }
        }

        private void TxtGCost_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // A blank cost is not accepted. The user gets the currency message, and the value is
            // reset to 0 so leaving edit mode always leaves a number behind.
            if (string.IsNullOrEmpty(Convert.ToString(txtGCost.Value)))
            {
                MessageBox.Show(AppResource.MSG_VALIDCURRENCY, AppResource.STORE_OPR_MANAGER);
                txtGCost.Value = 0;
            }
        }
        private void Validate_ProfitMargin_Message()
        {
            // Joins the two profit-margin resources with a newline and passes them to the shared
            // validation handler.
            GlobalRMS.HandleValidation(AppResource.MSG_PROFIT_MARGIN_VALUE + Environment.NewLine +
                AppResource.MSG_PROFIT_MARGIN_VALUE_MAIN);
        }
        private bool Validation_Profit_Margin_Return()
        {
            // Returns false only when the margin is exactly 100 and the cost is above zero. For
            // example, margin 100 with cost 5 gives false, margin 100 with cost 0 gives true, and
            // a null margin gives true.
            if (txtGProfitMargin.Value != null)
            {
                if (((Convert.ToDouble(txtGProfitMargin.Value) == 100) && (Convert.ToDouble(txtGCost.Value) > 0)))
                    return false;
                else
                    return true;
            }
            else
                return true;
        }
        private void TxtGProfitMargin_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
        }


        private void rbCashierEntered_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the auto-number format controls while the cashier types the number in.
            // rbAutoGenerated_CheckedChanged sets the same controls the other way.
            lblText.Enabled = !rbCashierEntered.Checked;
            txtNumberFormat.Enabled = !rbCashierEntered.Checked;
            lblNumberFormat.Enabled = !rbCashierEntered.Checked;
            lblSample.Enabled = !rbCashierEntered.Checked;
            lblSampleText.Enabled = !rbCashierEntered.Checked;
        }

        private void rbAutoGenerated_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the number-format label, editor and sample preview only while
            // auto-generation is selected.
            lblText.Enabled = rbAutoGenerated.Checked;
            txtNumberFormat.Enabled = rbAutoGenerated.Checked;
            lblNumberFormat.Enabled = rbAutoGenerated.Checked;
            lblSample.Enabled = rbAutoGenerated.Checked;
            lblSampleText.Enabled = rbAutoGenerated.Checked;
        }

        /// <summary>
        /// Builds a preview of the voucher number format in lblSampleText. Each '#' becomes '0' and
        /// every other character is copied, so "INV-###" previews as "INV-000".
        /// </summary>
        private void txtNumberFormat_ValueChanged(object sender, EventArgs e)
        {
            // The preview buffer is a fixed 50 characters. Every slot, filled or not, is appended
            // to the label further down.
            char[] strSample = new char[50];
            if (!string.IsNullOrEmpty(txtNumberFormat.Text))
            {
                char[] ch = txtNumberFormat.Text.ToCharArray();
                string str = txtNumberFormat.Text;
                // A format made only of digits, such as "123", previews as "0" and returns early.
                // The buffer is not used in that case.
                var flag = str.All(char.IsDigit);
                if (flag)
                {
                    lblSampleText.Text = "0";
                    return;
                }
                else if (str.Contains('#'))
                {
                    for (int i = 0; i < ch.Length; i++)
                    {
                        if (ch[i] != '#')
                            strSample[i] = ch[i];
                        else
                            strSample[i] = '0'; // assign zero to the digit part
                    }
                }
                else
                {
                    // A non-empty format with no '#' and not all digits, such as "ABC", previews
                    // as just "0".
                    strSample[0] = '0';
                }
            }
            else
            {
                strSample[0] = '0';
            }

            // The label is cleared and rebuilt one character at a time from the buffer.
            lblSampleText.Text = "";

            foreach (char c in strSample)
                lblSampleText.Text += c;
        }

        private void txtVoucherTender_EditorButtonClick(object sender,
            Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The tender editor has two buttons. ADD sets the tender from a lookup, DEL clears it,
            // and any other key does nothing.
            switch (e.Button.Key)
            {
                case "ADD":
                    {
                        // The tender lookup is run for the current date and time. When it returns
                        // true, the chosen row's ID and Description are read from the lookup
                        // record.
                        ILookupable recLookup = new recLookup();
                        var currentDate = DateTime.Now;

                        if (Global.LookupApp.Tender(recLookup, currentDate))
                        {
                            DataRowView rowview = recLookup.ObjectType;
                            // The item keeps only the tender's ID, while the text box shows its
                            // description. Both must be set together so the card and the item stay
                            // in step.
                            _borItem.TenderID = Convert.ToInt32(rowview["ID"]);
                            txtVoucherTender.Text = Convert.ToString(rowview["Description"]);
                        }
                    }
                    break;
                case "DEL":
                    // A TenderID of 0 together with empty text means no tender is linked.
                    _borItem.TenderID = 0;
                    txtVoucherTender.Text = "";
                    break;
                default:
                    break;
            }
        }

        private void chkDoNotOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking "do not order" also ticks the no-PO box, and unticking it clears that box
            // too.
            chkNOPO.Checked = chkDoNotOrder.Checked;
        }

        /// <summary>
        /// Builds the card's ribbon tools. Each tool is added to the toolbar's Tools collection
        /// before a group refers to it by key, because the groups' AddTool and AddToolRange calls
        /// only take keys of tools already in that collection.
        /// </summary>
        private void CreateMenuItems()
        {
            var fun = new RibbonGroup("FUNC");
            // FUNC goes in at group index 2. SUPP_COST is inserted at index 2 later, which pushes
            // FUNC one place to the right, so SUPP_COST ends up before FUNC.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, fun);
            fun.Caption = AppResource.LBL_FUCTIONS;

            var itemLabels = new ButtonTool("LABELS");
            {
                itemLabels.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.labels_3_48;
                itemLabels.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.labels_3_24;
                itemLabels.SharedProps.Caption = AppResource.LBL_LABELS;
            }

            var itemMovementRpt = new ButtonTool("MOVEMENTRPT");
            {
                itemMovementRpt.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Item_Movement_2_48;
                itemMovementRpt.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Item_Movement_History_2_24;
                itemMovementRpt.SharedProps.Caption = AppResource.TAB_CAPTION_MOVEMENT;
            }

            _toolBar.Tools.AddRange(new ToolBase[] { itemLabels, itemMovementRpt });
            fun.Tools.AddToolRange(new[] { "LABELS", "MOVEMENTRPT" });
            fun.PreferredToolSize = RibbonToolSize.Large;

            // PRIMARY_SUPP starts hidden. TabItem_ActiveTabChanged shows it only on the PURCH tab
            // and only for users without view-only access.
            var itemImport = new ButtonTool("PRIMARY_SUPP");
            {
                itemImport.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                itemImport.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.primary_4_48;
                itemImport.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.primary_4_48;
                itemImport.SharedProps.Visible = false;
                itemImport.SharedProps.Caption = AppResource.ITEMPRICE_LBL_PRIMARY;
            }

            this._toolBar.Tools.Add(itemImport);
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools.AddTool("PRIMARY_SUPP");
            // IsFirstInGroup puts a separator before PRIMARY_SUPP inside the DATAOPT group.
            // KIT_BUILD gets the same treatment further down.
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools["PRIMARY_SUPP"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools["PRIMARY_SUPP"].InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;

            var itemBuild = new ButtonTool("KIT_BUILD");
            {
                itemBuild.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.build_kit_3_48;
                itemBuild.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.build_kit_3_24;
                itemBuild.SharedProps.Caption = AppResource.LBL_BUILD;
                // Both kit tools start hidden. The tab handler shows them only when the "Kit" tab
                // is active.
                itemBuild.SharedProps.Visible = false;
            }
            _toolBar.Tools.Add(itemBuild);

            var itemBreak = new ButtonTool("KIT_BREAKOUT");
            {
                itemBreak.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.break_kit_2_48;
                itemBreak.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.break_kit_2_24;
                itemBreak.SharedProps.Caption = AppResource.LBL_BREAKOUT;
                itemBreak.SharedProps.Visible = false;
            }
            _toolBar.Tools.Add(itemBreak);

            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools.AddToolRange(new[] { "KIT_BUILD", "KIT_BREAKOUT" });
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools["KIT_BUILD"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].PreferredToolSize = RibbonToolSize.Large;

            // add supplier COst menu
            var itemCost = new RibbonGroup("SUPP_COST");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, itemCost);
            ToolBase itemAddCost = new ButtonTool("AddCost");
            {
                itemAddCost.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Add_new_record_1_48;
                itemAddCost.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Add_new_record_1_24;
                itemAddCost.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.MNU_REC_ADD;
            }

            ToolBase itemDeleteCost = new ButtonTool("DeleteCost");
            {
                itemDeleteCost.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.delete__record_6_48;
                itemDeleteCost.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.delete__record_6_24;
                itemDeleteCost.SharedProps.Caption = AppResource.ATN_Delete;
            }

            _toolBar.Tools.AddRange(new ToolBase[] { itemAddCost, itemDeleteCost });
            itemCost.Tools.AddToolRange(new[] { "AddCost", "DeleteCost" });
            itemCost.PreferredToolSize = RibbonToolSize.Large;
            itemCost.Caption = AppResource.LBL_MANAGE_SUPP_COST;
            // The whole supplier-cost group starts hidden. The tab handler shows it only on PURCH
            // for editable, non-view-only users.
            itemCost.Visible = false;
        }

        /// <summary>
        /// Async void event handler. The try/catch is the only place where errors, including ones
        /// from the awaited GMROI load, are reported, since nothing awaits this method.
        /// </summary>
        private async void TabItem_ActiveTabChanged(object sender,
            Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            try
            {
                var centralMode = AppSettings.Database.DatabaseType == DatabaseType.MSSQLCentralMode;
                // The tab-specific tools are hidden first and then recomputed below, so nothing
                // shown for the previous tab stays visible by mistake.
                _toolBar.Tools["PRIMARY_SUPP"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SUPP_COST"].Visible = false;

                _toolBar.Tools["KIT_BUILD"].SharedProps.Visible = _toolBar.Tools["KIT_BREAKOUT"].SharedProps.Visible =
                    e.Tab.Key == "Kit";
                // These tab keys are the data tabs that use the shared DATAOPT ribbon group along
                // with the NEW and DELETE tools.
                var dataOpt = new[] { "Suppliers", "Aliases", "Substitutes", "Serial", "PURCH", "Kit", "WAM" }
                    .Contains(e.Tab.Key);

                _toolBar.Ribbon.Tabs["HOME"]
                    .Groups["DATAOPT"].Visible = dataOpt && !ReadOnly && !this.AccessManager.HasViewOnlyAccess &&
                                                 !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey);

                this._toolBar.Tools["NEW"].SharedProps.Visible = dataOpt && !this.AccessManager.HasViewOnlyAccess &&
                                                                  !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey);

                // In central mode, deleting is allowed only on the serial tab, and only for users
                // without view-only access. This flag saves that result for use by DELETE below.
                haveCentralModeDeleteSerialPermission = dataOpt && centralMode && (e.Tab.Key.ToLower() == "serial") &&
                                                        !this.AccessManager.HasViewOnlyAccess &&
                                                        !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey);

                // DELETE is never shown on WAM. Otherwise it needs a data tab outside central mode
                // and no view-only access, or the central-mode serial permission above.
                this._toolBar.Tools["DELETE"].SharedProps.Visible = e.Tab.Key != "WAM" &&
                                                                    ((dataOpt && !centralMode && !this.AccessManager.HasViewOnlyAccess &&
                                                                      !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey)) ||
                                                                     haveCentralModeDeleteSerialPermission);

                _toolBar.Ribbon.Tabs["HOME"]
                    .Groups["DATAOPT"].Caption = GetGroupCaption(e.Tab.Key);

                // In central mode, NEW is shown where allowed but enabled only on the serial tab.
                // Outside central mode it is enabled on every tab.
                _toolBar.Tools["NEW"].SharedProps
                    .Enabled = !centralMode || e.Tab.Key.ToLower() == "serial";
                _toolBar.Tools["PRIMARY_SUPP"].SharedProps.Enabled = !centralMode;
                _toolBar.Tools["PRIMARY_SUPP"].SharedProps.Visible = (e.Tab.Key == "PURCH" &&
                                                                       !this.AccessManager.HasViewOnlyAccess &&
                                                                       !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey));
                _toolBar.Ribbon.Tabs["HOME"].Groups["SUPP_COST"].Visible = (e.Tab.Key == "PURCH" &&
                                                                           !this.ReadOnly && !this.AccessManager.HasViewOnlyAccess &&
                                                                           !this.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey));
                if (dataOpt)
                {
                    var grd = GetGrid(e.Tab.Key);
                    if (grd != null && e.Tab.Key.ToLower() == "serial")
                    {
                        // On the serial tab, DELETE is enabled only when a row is active and its
                        // Status cell reads "Available". On other data tabs, any active row is
                        // enough.
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = grd.ActiveRow != null && grd.ActiveRow.Cells["Status"].Text == "Available";
                    }
                    else if (grd != null)
                    {
                        _toolBar.Tools["DELETE"].SharedProps.Enabled =
                            grd.ActiveRow != null;
                    }
                }

                // The supplier-cost add and delete buttons are disabled in central mode even where
                // their group is visible.
                _toolBar.Ribbon.Tabs["HOME"].Groups["SUPP_COST"].Tools["AddCost"].SharedProps
                    .Enabled = !centralMode;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SUPP_COST"].Tools["DeleteCost"].SharedProps
                    .Enabled = !centralMode;

                switch (e.Tab.Key.ToLower())
                {
                    case "vouher":
                        spcVoucher.Enabled = !centralMode;
                        break;
                    case "inventory":
                        // The GMROI viewer is created on the first inventory visit and only for a
                        // saved item (ID >= 0). It is assigned before the await, so switching back
                        // to this tab while the load runs does not start a second load or
                        // subscribe the handlers twice.
                        if (_gmroiViewer == null && BO.Current.ID >= 0)
                        {
                            _gmroiViewer = new GMROIViewer();
                            _gmroiViewer.onWorkerStarted += _gmroiViewer_onWorkerStarted;
                            _gmroiViewer.onCompleted += _gmroiViewer_onCompleted;
                            ctlOrdG.HeaderText = AppResource.GRP_ORDER_GUIDENCE;
                            ctlOrderHistory.HeaderText = AppResource.ITEMCARD_GRB_ORDERHISTORY;
                            ctlSalesHistory.HeaderText = AppResource.GRP_SALES_HISTORY;
                            ctlKPIData.HeaderText = AppResource.ITEMCARD_GRB_KPIDATA;

                            // Loads every KPI for the current item, store tax system and supplier.
                            // The grids below are bound only after the load finishes, so they get
                            // the filled collections.
                            await _gmroiViewer.LoadGMROIAsync(BO.Current.ID,
                                ((SessionRMS)Global.BRule.Session).Store.TaxSystem, GMROIViewOption.ALLKPI,
                                BO.Current.SupplierID);

                            InitSaleHistory();
                            ctlOrdG.DataSource = _gmroiViewer.OrderingGuidance;
                            ctlOrderHistory.DataSource = _gmroiViewer.OrderHistory;
                            ctlSalesHistory.Grid.DataSource = _gmroiViewer.SalesHistory;
                            ctlKPIData.DataSource = _gmroiViewer.KPIData;

                            // All four panels' refresh buttons, and the Refresh All button below,
                            // share RefreshGridData.
                            this.ctlOrdG.onRefreshButonClicked += RefreshGridData;
                            this.ctlOrderHistory.onRefreshButonClicked += RefreshGridData;
                            this.ctlSalesHistory.onRefreshButonClicked += RefreshGridData;
                            this.ctlKPIData.onRefreshButonClicked += RefreshGridData;

                            this.btnRefreshOG.VerticalText = "Refresh All";
                            this.btnRefreshOG.Size = new Size(35, 90); //assigned to fit the "Refresh All" label size
                            this.pnl1.ClientArea.Controls.Add(this.btnRefreshOG);
                            // Centres the button in pnl1. For a 200x300 panel and the 35x90
                            // button, the location is (100-17, 150-45) = (83, 105).
                            this.btnRefreshOG.Location = new Point(pnl1.Width / 2 - btnRefreshOG.Width / 2, pnl1.Height / 2 - btnRefreshOG.Height / 2);
                            this.btnRefreshOG.Click += RefreshGridData;
                        }
                        break;
                }
            }
            catch (AggregateException aex)
            {
                // Builds one message from the inner exceptions, one line each, and passes it to
                // the shared error handler.
                var sb = new StringBuilder();
                sb.AppendLine(aex.InnerException?.Message);
                foreach (var ex in aex.InnerExceptions)
                    sb.AppendLine(ex.Message);

                GlobalRMS.HandleError(sb.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure, including one thrown after the await, is reported through the
                // same handler, so the exception does not escape the async void method.
                GlobalRMS.HandleError(ex.Message);
            }
        }
    }
}
