/*
 * Loads an item from `_borItem` into the item card's text boxes, tabs and Infragistics grids, and
 * sets which editors the current cashier may change. SetDetails is the entry point: it fills each
 * section, sets sale-type and tab states, wires the grid handlers and binds the ordering-guidance,
 * sales-history, order-history and KPI grids. Each of these grids is a name/value list keyed by a
 * hidden FieldName column, so rows are styled by matching that text. Edits in the
 * ordering-guidance grid are copied back into the matching text boxes. Item type, store settings
 * and cashier privileges decide which tabs and cost fields are enabled.
 */
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json;
using SelneRia.POS.Core.Shared;
using MELDADEX.APP.BRule.Core.Context;
using MELDADEX.APP.BRule.Core.Tokenization;
using MELDADEX.APP.BRule.Rules.Integration;
using MELDADEX.APP.BRule.Rules.ItemMaster;
using MELDADEX.APP.BRule.Rules.ItemMaster.Tokenization;
using MELDADEX.APP.BRule.Rules.OrderMgmt;
using MELDADEX.APP.BRule.Rules.Search.Tokenization;
using MELDADEX.APP.BRule.Rules.Tax;
using MELDADEX.APP.Core.Cache;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Utilities;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.POP.RP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMS.RV;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.SR.Rules;
using MELDADEX.SR.Rules.Alias;
using MELDADEX.SR.Rules.Alias.Tokenization;
using MELDADEX.SR.Rules.ExtendedProperties.Tokenization;
using MELDADEX.SR.Rules.ItemMaster.Tokenization;
using MELDADEX.SR.Rules.Tax;
using MELDADEX.SR.Rules.Vendor;
using MELDADEX.SR.Rules.Vendor.Tokenization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        #region Methods

        /// <summary>
        /// Fills every section from `_borItem` first, then applies the state that depends on it.
        /// Sale-type, discount and block-sale states, tab enabling, movie and tare settings come
        /// after the per-section fills so they are not overwritten. The General tab is selected
        /// before EnableTabs, and EnableTabs never disables it.
        /// </summary>
        private void SetDetails()
        {
            SetGeneral();
            SetInventory();
            SetPricing();
            SetSpecial();
            SetVoucher();
            SetCommission();
            SetOptions();
            FillSupplier();
            FillAliases();
            FillSubstitutes();
            FillKitComponents();
            FillPriceTable();
            FillSerialNumber();
            // Uses the SaleType that SetPricing has just shown in the sale options.
            EnableSaleType(_borItem.SaleType);
            ManageDiscountModes();
            EnableBlockSaleType(_borItem.BlockSalesType);
            TabItem.Tabs["General"].Selected = true;
            // Sets the serial-number mode and the cost and quantity locks for this item type.
            // ManageSerialNumberCount at the end of this method reads the serial mode set here.
            EnableTabs(_borItem.ItemType);
            // Movie items show three decimal places on both price boxes. For example, 1.995
            // displays as a currency value with 3 decimals instead of being rounded to 2.
            if (_borItem.ItemType == ItemType.Movie)
            {
                txtPPrice.MaskInput = txtGPrice.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(min_decimalpoints:3);
                txtPPrice.FormatString = txtGPrice.FormatString = "c3";

            }
            if (_borItem.ItemType == ItemType.PresetTare)
            {
                // Preset-tare items also load the open-tare flag and its rounding value into the
                // WAM tab controls.
                chkAllowOpenTare.Checked = Convert.ToBoolean(_borItem.PresetTare.ItemTares.AllowOpenTare);
                numOpenTareRouding.Value = _borItem.PresetTare.ItemTares.Rounding;
            }
            // Handlers are attached before the DataSource assignments below, because binding a
            // grid raises InitializeLayout and the layout handlers must run for that first bind.
            this.ctlOrdG.Grid.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(grdOrdGuidance_BeforeEnterEditMode);
            this.ctlOrdG.Grid.AfterCellUpdate += new CellEventHandler(grdOrdGuidance_AfterCellUpdate);
            this.ctlSalesHistory.Grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdSaleHistory_InitializeLayout);
            this.ctlOrderHistory.Grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdOrderHistory_InitializeLayout);
            this.ctlKPIData.Grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdKPIData_InitializeLayout);
            this.ctlOrdG.Grid.DataSource = _borItem.OrderingGuidance;
            this.ctlSalesHistory.Grid.DataSource = _borItem.SaleHistory;
            this.ctlOrderHistory.Grid.DataSource = _borItem.OrderHistory;
            this.ctlKPIData.Grid.DataSource = _borItem.KPIData;
            ManageSerialNumberCount();
        }

        /// <summary>
        /// Copies a value edited in the ordering-guidance grid into the matching text box, chosen
        /// by the row's FieldName (case-insensitive). The cell text is parsed as a decimal. If
        /// parsing fails, TryParse leaves 0, so a blank or non-numeric entry sets the box to 0.
        /// Rows not listed are ignored.
        /// </summary>
        private void grdOrdGuidance_AfterCellUpdate(object sender, CellEventArgs e)
        {
            decimal restockLevel;
            Decimal.TryParse(Convert.ToString(e.Cell.Value), out restockLevel);
            switch (e.Cell.Row.Cells["FieldName"].Value.ToString().ToLower())
            {
                case "restocklevel":
                    this.txtRestockLevel.Value = restockLevel;
                    break;
                case "reorderpoint":
                    txtReorderPoint.Value = restockLevel;
                    break;
                // After setting Committed, the text box's exit-edit handler is called directly
                // with null event args. The grid's Available row is then refreshed from
                // txtAvailable so the grid and the text box show the same figure. If the table has
                // no Available row, Select returns an empty array and nothing is written.
                case "committed":
                    txtCommited.Value = restockLevel;
                    txtCommited_AfterExitEditMode(this.txtCommited, null);
                    //Update Available
                    DataRow[] rows = ((DataTable)ctlOrdG.Grid.DataSource).Select("FieldName='Available'");
                    if (rows.Length > 0)
                    { rows[0]["Value"] = this.txtAvailable.Value; }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Decides per cell whether the ordering-guidance grid may enter edit mode. The checks use
        /// column positions: column 0 can never be edited. In column 2, only the Committed,
        /// ReorderPoint and RestockLevel rows may be edited. Any other row in column 2 is
        /// cancelled. Cells in other columns are not touched here.
        /// </summary>
        private void grdOrdGuidance_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (ctlOrdG.Grid.ActiveCell.Column.Index)
            {
                case 0:
                    ctlOrdG.Grid.ActiveCell.Activation = Activation.ActivateOnly;
                    e.Cancel = true;
                    break;
                case 2:
                    switch (ctlOrdG.Grid.ActiveCell.Row.Cells["FieldName"].Value.ToString().ToLower())
                    {
                        case "committed":
                            // Committed cannot be edited on a hosted database. Elsewhere it can be
                            // edited unless the user has view-only access, either in general or
                            // for this form's manager right key.
                            if (AppSettings.Database.DatabaseType == DatabaseType.Hosted)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                ctlOrdG.Grid.ActiveCell.Activation = (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)) ? Activation.ActivateOnly : Activation.AllowEdit;
                            }
                            break;
                        case "reorderpoint":
                        case "restocklevel":
                            var cell = ctlOrdG.Grid.ActiveCell;
                            // Reorder point and restock level follow the same view-only rule, with
                            // no database-type check.
                            cell.Activation = (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)) ? Activation.ActivateOnly : Activation.AllowEdit;
                            break;
                        default:
                            e.Cancel = true;
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lays out the KPI grid as a read-only two-column caption/value list. The caption column
        /// takes 40% of the grid width plus 17 pixels: a 300-pixel grid gives (int)(120) + 17 =
        /// 137. FieldName is hidden, and every data row can only be activated, never edited.
        /// </summary>
        private void grdKPIData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Resets the whole display layout first, so every setting below is applied to a fresh
            // layout.
            FormatGMROI(ctlKPIData.Grid);
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.Bands[0].Columns["FieldCaption"]
                .Width = (int)(ctlKPIData.Grid.Width * 0.4) + 17;
            e.Layout.Bands[0].Columns["FieldName"].Hidden = true;
            e.Layout.Bands[0].Columns["FieldCaption"]
               .CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["Value"]
               .CellActivation = Activation.NoEdit;

            foreach (UltraGridRow row in e.Layout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                row.Activation = Activation.ActivateOnly;
                switch (row.Cells["FieldName"].Value.ToString())
                {

                    // The value cells of these rows get a positive-number masked editor in the
                    // current culture, with raw mask display and right alignment.
                    case "ProfitMargin":
                    case "GMROI":
                    case "InvTurnsByCost":
                        bool isPercent = (row.Cells["FieldName"].Value.ToString()).EndsWith("Percent");
                        var editor = new UltraMaskedEdit();
                        editor.CultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                        editor.InputMask = isPercent ? FormHelper.GetWindowSetting_GridPercentMask() : FormHelper.GetCurrencyMask(min_decimalpoints: 0);
                        editor.EditAs = EditAsType.PositiveNumber;
                        row.Cells["Value"].EditorComponent = editor;
                        row.Cells["Value"].Column.MaskDisplayMode = MaskMode.Raw;
                        row.Cells["Value"].Appearance.TextHAlign = HAlign.Right;
                        break;
                    // These rows are only right-aligned and keep the default editor.
                    case "InvTurnsByQty":
                    case "ProfitMarginPercent":
                    case "GMROIPercent":
                        row.Cells["Value"].Appearance.TextHAlign = HAlign.Right;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Resets the grid's display layout, shades every row light grey, hides the column headers
        /// and stretches the last column to fill the width.
        /// </summary>
        private void FormatGMROI(UltraGrid grid)
        {
            grid.ResetDisplayLayout();
            grid.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.Color.LightGray;
            grid.DisplayLayout.Bands[0].ColHeadersVisible = false;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
        }

        /// <summary>
        /// Shows order history as read-only cards, one card per row.
        /// </summary>
        private void grdOrderHistory_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].CardView = true;
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Shows sales history as a read-only caption/value list. The caption column takes 30% of
        /// the grid width, so a 400-pixel grid gives 120 pixels. The Quantity, Sales and Profit
        /// rows are bolded; matching ignores case.
        /// </summary>
        private void grdSaleHistory_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.Bands[0].Columns["FieldCaption"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["FieldCaption"].Width = (int)(ctlSalesHistory.Grid.Width * 0.30);
            e.Layout.Bands[0].Columns["FieldName"].Hidden = true;
            e.Layout.Bands[0].Override.CellClickAction = CellClickAction.CellSelect;
            // This width applies to the FieldName column, which is hidden on the line above.
            e.Layout.Bands[0].Columns["FieldName"].Width = 150;
            foreach (UltraGridRow row in e.Layout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "quantity":
                    case "sales":
                    case "profit":
                        row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Sets up the ordering-guidance grid. It removes some rows from the bound DataTable,
        /// attaches editors and sets per-row activation by FieldName, then applies privilege and
        /// view-only limits. It needs the DataSource to already be a DataTable with ID, FieldName,
        /// FieldCaption and Value columns.
        /// </summary>
        private void FormatGridOrderingGuidance()
        {
            ctlOrdG.Grid.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;
            ctlOrdG.Grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ctlOrdG.Grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldCaption"].Width = (int)(ctlOrdG.Grid.Width * 0.5);
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldCaption"].CellAppearance.TextHAlign = HAlign.Left;
            ctlOrdG.Grid.DisplayLayout.Bands[0].ColHeadersVisible = false;
            var dt = (DataTable)ctlOrdG.Grid.DataSource;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldName"].Hidden = true;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldCaption"].Hidden = false;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldName"].Width = 150;
            ctlOrdG.Grid.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["FieldCaption"].CellActivation = Activation.NoEdit;
            // Deleting these rows from the DataTable also drops them from the bound grid, so they
            // are never shown or styled.
            var rows = dt.Select("FieldName= 'ILC' OR FieldName= 'QtyITD' OR FIeldName= 'Description'");
            foreach (var item in rows) dt.Rows.Remove(item);
            // Records the position of the Supplier row. When the cashier may not view cost
            // information, every row after it is disabled further down.
            int? index = null;
            foreach (UltraGridRow row in ctlOrdG.Grid.Rows)
            {
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "available":
                    case "committed":
                    case "restocklevel":
                    case "reorderpoint":
                        var editor = new UltraMaskedEdit();
                        editor.InputMask = GetMaskInputFollowWAMConfig();
                        editor.EditAs = EditAsType.CurrencyPositiveWithNegative;
                        row.Cells["Value"].EditorComponent = editor;
                        // Service items keep these quantities visible but read-only and shaded
                        // grey. Other item types can edit them on a white background.
                        row.Cells["Value"].Activation = (_borItem.ItemType == ItemType.Service) ? Activation.ActivateOnly : Activation.AllowEdit;
                        row.Cells["Value"].Appearance.BackColor = (_borItem.ItemType == ItemType.Service) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                        // Numeric values are rounded by RoundDoubleFollowWAMConfig and written
                        // back as text. A value that does not parse as a double is left as it is.
                        double rowvalue = 0;
                        if (double.TryParse(row.Cells["Value"].Value.ToString(), out rowvalue))
                        {
                            row.Cells["Value"].Value = RoundDoubleFollowWAMConfig(rowvalue).ToString();
                        }
                        break;
                    case "supplier":
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        index = row.Index;
                        break;
                    case "cost":
                    case "lastcost":
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        editor = new UltraMaskedEdit();
                        editor.InputMask = FormHelper.GetCurrencyMaskForCost();
                        editor.EditAs = EditAsType.PositiveNumber;
                        // The loaded cost is stored as LastCost; a DBNull cell gives 0. IsDirty is
                        // then cleared so filling the grid does not mark the item as changed.
                        this.BO.Current.LastCost = (row.Cells["Value"].Value == System.DBNull.Value) ? 0 : Convert.ToDecimal(row.Cells["Value"].Value);
                        this.BO.Current.IsDirty = false;
                        row.Cells["Value"].EditorComponent = editor;
                        row.Appearance = _disableReadEdit;
                        // This assignment replaces the ActivateOnly set above. Cashiers who may
                        // not view cost information get a disabled cell.
                        row.Cells["Value"].Activation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Activation.ActivateOnly : Activation.Disabled;
                        row.Cells["Value"].Column.MaskDisplayMode = MaskMode.Raw;
                        break;
                    case "price":
                        row.Activation = Activation.ActivateOnly;
                        row.Cells["Value"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                        row.Cells["Value"].Appearance = _disableReadEdit;
                        // Likewise replaces the earlier activation. Without the pricing privilege
                        // the price cell is disabled.
                        row.Cells["Value"].Activation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? Activation.ActivateOnly : Activation.Disabled;
                        row.Cells["Value"].Column.MaskDisplayMode = MaskMode.Raw;
                        break;
                    default:
                        row.Cells["Value"].Activation = Activation.ActivateOnly;
                        break;
                }
                // Rows are visited top to bottom, so `index` holds a value only after the Supplier
                // row has been seen. Only rows below Supplier are disabled here.
                if (!Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation)
                {
                    if (index.HasValue && row.Index > index.Value)
                    {
                        row.Cells["Value"].Activation = Activation.Disabled;
                        row.Cells["Value"].Appearance = _disableReadEdit;
                    }
                }
            }
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["Value"].MinLength = 0;
            // Value entries are limited to 11 characters.
            ctlOrdG.Grid.DisplayLayout.Bands[0].Columns["Value"].MaxLength = 11;
            // For view-only users a click selects the whole row instead of entering edit mode.
            if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
                ctlOrdG.Grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Loads the commission settings. The option index is the integer value of CommissionMode,
        /// so the option order on the form must match the enum's order. Both percent boxes use the
        /// window's percent mask.
        /// </summary>
        private void SetCommission()
        {
            optCommissionBasis.CheckedIndex = ((int)_borItem.CommissionMode);
            txtFixedAmt.Value = _borItem.CommissionAmount;
            txtPercentSale.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
            txtPercentSale.Value = _borItem.CommissionPercentSale;
            txtPercentProfit.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
            txtPercentProfit.Value = _borItem.CommissionPercentProfit;
            txtMaxCommission.Value = _borItem.CommissionMaximum;
        }

        /// <summary>
        /// Sets the serial-number mode and enables tabs and cost editors for the given item type.
        /// Only inventory and voucher items can be serialised. A new item of those types starts as
        /// Multiple. An existing one keeps its current mode, except that NonSerial is promoted to
        /// Multiple.
        /// </summary>
        private void EnableTabs(ItemType itemType)
        {
            if ((itemType != ItemType.Inventory) && (itemType != ItemType.Voucher))
                _serialNumberCount = enumSerialNumberCount.NonSerial;
            else
            {
                if (Action == CardFormAction.New)
                    _serialNumberCount = enumSerialNumberCount.Multiple;
                else
                {
                    if (_serialNumberCount == enumSerialNumberCount.NonSerial)
                        _serialNumberCount = enumSerialNumberCount.Multiple;
                }
            }

            optSerialCount.Value = _serialNumberCount;
            // The Serial tab is enabled for inventory items and for vouchers that are not global.
            TabItem.Tabs["Serial"].Enabled = ((itemType == ItemType.Inventory) || (itemType == ItemType.Voucher && !_borItem.IsGlobalvoucher));
            TabItem.Tabs["Kit"].Enabled = (itemType == ItemType.Kit);

            // Clears read-only before applying the kit rule, so an earlier call for a kit does not
            // leave the cost boxes locked for another item type.
            txtPCost.ReadOnly = txtGCost.ReadOnly = false;
            // Kit cost is read-only when the store calculates kit costs and the cashier may view
            // costs. Without that privilege the boxes are disabled.
            if (itemType == ItemType.Kit)
            {
            if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits)
            {
                    if (Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation)
                {
                    txtPCost.ReadOnly = txtGCost.ReadOnly = true;
                }
                    else
                {
                    txtPCost.Enabled = txtGCost.Enabled = false;
                }
                }
            }

            // Enabled is reassigned from the view-cost privilege for every item type. It repeats
            // the kit branch's disable when the privilege is missing.
            txtPCost.Enabled = txtGCost.Enabled = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;

            if (Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation)
            {
                // When the store forbids cost changes on existing items, both cost boxes get a
                // fresh Appearance and are disabled. New items are not affected.
                if (((SessionRMS)Global.Session).Store.Item_DoNotAllowToChangeItemCost && (_action != CardFormAction.New))
                {
                    txtGCost.Appearance = txtPCost.Appearance = new Appearance();
                    txtPCost.Enabled = txtGCost.Enabled = false;
                }
            }

            TabItem.Tabs["Suppliers"].Enabled = (itemType == ItemType.Service) ? false : true;
            TabItem.Tabs["VOUHER"].Enabled = (itemType == ItemType.Voucher);
            TabItem.Tabs["WAM"].Enabled = (itemType == ItemType.PresetTare);
            // Preset-tare items bind the WAM grid to the tare data of the current business object.
            if (itemType == ItemType.PresetTare) grdWAM.DataSource = this.BO.Current.PresetTare.DataSource;
            // Runs last, so the service-item locks on quantities override the settings above.
            SetNonInventoryChanges(itemType);
        }

        /// <summary>
        /// Locks quantity data for service items. The purchase tab is disabled, on-hand is
        /// read-only and set to 0, and the Committed, RestockLevel and ReorderPoint guidance values
        /// are made read-only, shaded grey and blanked. For other types, on-hand can be edited only
        /// if AllowToChangeItemOnHandQuantity allows it, and the three guidance cells can be edited
        /// on white.
        /// </summary>
        private void SetNonInventoryChanges(ItemType itemType)
        {
            //Hide QOH, COST and Purchase information in case of Service item
            TabItem.Tabs["purch"].Enabled = (itemType == ItemType.Service) ? false : true;
            txtOnHand.ReadOnly = (itemType == ItemType.Service) ? true : false;
            if (!txtOnHand.ReadOnly)
            {
                txtOnHand.ReadOnly = !AllowToChangeItemOnHandQuantity();
            }
            if (itemType == ItemType.Service) txtOnHand.Value = 0;
            //Hide Ordering Guidance Based on Item Type
            foreach (UltraGridRow row in ctlOrdG.Grid.Rows)
            {
                switch (row.Cells["FieldName"].Value.ToString().ToLower())
                {
                    case "committed":
                    case "restocklevel":
                    case "reorderpoint":
                        var cell = row.Cells["Value"];
                        cell.Activation = (itemType == ItemType.Service) ? Activation.ActivateOnly : Activation.AllowEdit;
                        row.Cells["Value"].Appearance.BackColor = (itemType == ItemType.Service) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                        if (itemType == ItemType.Service) row.Cells["Value"].Value = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads prices, cost, margin, price levels, MSRP, bounds, buydown and sale settings into
        /// the pricing tab. Movie items get a three-decimal price mask before the price is
        /// assigned.
        /// </summary>
        private void SetPricing()
        {
            if (_borItem.ItemType == ItemType.Movie)
            {
                txtPPrice.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(min_decimalpoints: 3);
                txtPPrice.FormatString = "c3";
            }
            txtPPrice.Value = _borItem.Price;
            txtPCost.Value = _borItem.Cost;
            txtPProfitMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            txtPProfitMargin.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask(true);
            txtPProfitMargin.Value = _borItem.ProfitMargin;
            txtPriceA.Value = _borItem.PriceA;
            txtPriceB.Value = _borItem.PriceB;
            txtPriceC.Value = _borItem.PriceC;
            txtMSRP.Value = _borItem.MSRP;
            txtLowerBound.Value = _borItem.PriceLowerBound;
            txtUpperBound.Value = _borItem.PriceUpperBound;
            txtBuydownprice.Value = _borItem.BuydownPrice;
            txtBuydownqty.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            txtBuydownqty.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);
            txtBuydownqty.Value = _borItem.BuydownQuantity;
            // The on-sale box is checked for every sale type except Noduration. The Period and
            // Schedule options are each checked only for their own type.
            chkItemOnSale.Checked = (_borItem.SaleType == enumSaleType.Noduration) ? false : true;
            optPeriod.Checked = (_borItem.SaleType == enumSaleType.Period) ? true : false;
            optSchedule.Checked = (_borItem.SaleType == enumSaleType.Schedule) ? true : false;
            txtSalePrice.Value = _borItem.SalePrice;
            // Each sale date goes through SetDate, so a missing date leaves its picker unchecked
            // and locked.
            SetDate(dtpSaleStartDate, _borItem.SaleStartDate);
            SetDate(dtpSaleEndDate, _borItem.SaleEndDate);
            cmbSchedule.SelectedIndex = ComboHelper.GetCmbIndex(cmbSchedule, _borItem.SaleScheduleID);
        }

        /// <summary>
        /// Treats the editor's first left button as an on/off switch for an optional date. With no
        /// date the switch is off, the editor is read-only and its value is cleared. Otherwise the
        /// switch is on, the date is shown and the editor can be edited. The editor must have a
        /// StateEditorButton at ButtonsLeft[0], or the cast fails.
        /// </summary>
        private void SetDate(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp, DateTime? date)
        {
            StateEditorButton button = (StateEditorButton)dtp.ButtonsLeft[0];
            if (!date.HasValue)
            {
                button.Checked = false;
                dtp.ReadOnly = true;
                dtp.Value = null;
            }
            else
            {
                button.Checked = true;
                dtp.Value = Convert.ToDateTime(date);
                dtp.ReadOnly = false;
            }
        }

        #endregion

    }
}
