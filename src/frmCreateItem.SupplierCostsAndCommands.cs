/*
 * Supports the item card's purchasing tab: supplier costs, the supplier list, the purchase tax
 * field, the toolbar commands and the save step. Edits in the cost grid are written into
 * `_boItem.Current.Costs` through its setters. Adds and deletes go through the item's `Costs` and
 * `Suppliers` collections, which first make a record current with `Load(ID)` and then act on that
 * current record. Toolbar clicks are chosen by tool key; the New and Delete commands then go by
 * the active tab. `SaveRecordBase` wraps `SaveRecord`, then sends the owner form a synch context
 * built from the item lookup code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.UCF.Misc;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.CommonEvents;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.POP.BO;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Helper;
using MELDADEX.POP.FormDlg;
using MELDADEX.RMSPOP.Forms.Common;
using MELDADEX.APP.Admin.BR;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.DB.Extensions;
using Object = System.Object;
using MELDADEX.Framework.License.LicenseSpring;
using MELDADEX.APP.Core.Shared;
using Global = MELDADEX.POP.Global;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Events
        /// <summary>
        /// Sets up the cost grid's layout. Rows can't be added or deleted in the grid itself, so
        /// that is done only by the add and delete commands below. The eight column keys named
        /// below are shown, and every other column, `ID` included, is hidden.
        /// </summary>
        private void ugCost_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Color clrBackColor = System.Drawing.Color.Gainsboro;
            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Default;
            e.Layout.GroupByBox.Hidden = true;
            e.Layout.Override.TipStyleCell = TipStyle.Hide;

            // The percentages given to the columns below add up to 1.0 of `width`, and
            // `CurrencyCode` is fixed at 60 pixels. For example, a client width of 880 gives a
            // width of 800: Supplier gets 200, UOM and each date get 120, and MinQuantity and both
            // costs get 80.
            int width = this.ugCost.ClientSize.Width - 20 - 60;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                switch (col.Key)
                {
                    case "SupplierCode":
                        col.Header.Caption = AppResource.COL_CAP_SUPPLIER;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = clrBackColor;
                        col.Width = System.Convert.ToInt32(width * 0.25);
                        col.CellButtonAppearance.BorderAlpha = Alpha.UseAlphaLevel;
                        // The button style is what raises `ugCost_ClickCellButton`, which opens
                        // the supplier entry card on a Ctrl+click.
                        col.Style = ColumnStyle.Button;
                        break;
                    case "CurrencyCode":
                        col.Header.Caption = AppResource.COL_CAP_CURR;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = clrBackColor;
                        // The chained assignment sets `Width`, `MaxWidth` and `MinWidth` to 60,
                        // which pins the column at that width, and also stores 60 in `Tag`.
                        col.Tag = col.MinWidth = col.MaxWidth = col.Width = 60;
                        break;
                    case "UOMCode":
                        col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = clrBackColor;
                        col.Width = System.Convert.ToInt32(width * 0.15);
                        break;
                    case "MinQuantity":
                        col.Header.Caption = AppResource.COL_CAP_MIN_QTY;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Width = System.Convert.ToInt32(width * 0.1);
                        break;
                    case "StartingDate":
                        col.Header.Caption = AppResource.COL_CAP_STARTING_DATE;
                        col.Width = System.Convert.ToInt32(width * 0.15);
                        break;
                    case "EndingDate":
                        col.Header.Caption = AppResource.COL_CAP_ENDING_DATE;
                        col.Width = System.Convert.ToInt32(width * 0.15);
                        break;
                    case "UnitCost":
                        col.Header.Caption = AppResource.COL_CAPTION_COST;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Format = FormHelper.GetCurrrencyFormatForCost();
                        col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        col.PromptChar = ' ';
                        col.Width = System.Convert.ToInt32(width * 0.1);
                        // Cost cells can be edited only when the cashier has the privilege to view
                        // cost information; without it they become NoEdit.
                        col.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Activation.AllowEdit : Activation.NoEdit;
                        col.CellAppearance = _disableReadEdit;
                        break;
                    case "UnitCostLC":
                        col.Header.Caption = AppResource.ITEMPRICE_LBL_LOCALCOST;
                        col.Format = "c";
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Format = FormHelper.GetCurrrencyFormatForCost();
                        col.PromptChar = ' ';
                        col.Width = System.Convert.ToInt32(width * 0.1);
                        col.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Activation.AllowEdit : Activation.NoEdit;
                        col.CellAppearance = _disableReadEdit;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            // With ResizeAllColumns the grid scales the widths set above to fill its area, so they
            // work as proportions rather than fixed sizes, apart from the pinned currency column.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        /// <summary>
        /// Writes an edited cost cell into the business object. `Load` uses the hidden `ID` column
        /// to make that cost record current before the matching setter runs.
        /// </summary>
        private void ugCost_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                UltraGridRow gridRow = ugCost.ActiveRow;
                // These early returns leave before `e.Cancel` is set, so when there is no active
                // row or the ID no longer loads, the grid's own update goes ahead.
                if (gridRow == null) return;
                if (!_boItem.Current.Costs.Load((int)gridRow.Cells["ID"].Value)) return;
                switch (e.Cell.Column.Key)
                {
                    case "MinQuantity":
                        // A cleared MinQuantity (DBNull) is not written, so the record keeps its
                        // old minimum.
                        if (!Convert.IsDBNull(e.NewValue)) _boItem.Current.Costs.Current.MinQuantity = Convert.ToDouble(e.NewValue);
                        break;
                    case "StartingDate":
                        // A cleared date is stored as null through the record's
                        // `SetStartingDateNull` rather than converted.
                        if (Convert.IsDBNull(e.NewValue)) _boItem.Current.Costs.Current.SetStartingDateNull();
                        else _boItem.Current.Costs.Current.SetStartingDate(Convert.ToDateTime(e.NewValue));
                        break;
                    case "EndingDate":
                        if (Convert.IsDBNull(e.NewValue)) _boItem.Current.Costs.Current.SetEndingDateNull();
                        else _boItem.Current.Costs.Current.SetEndingDate(Convert.ToDateTime(e.NewValue));
                        break;
                    case "UnitCost":
                        // This column has no DBNull check. A cleared cost fails to convert and
                        // ends in the general error handler below.
                        _boItem.Current.Costs.Current.SetUnitCost(Convert.ToDecimal(e.NewValue));
                        break;
                    case "UnitCostLC":
                        _boItem.Current.Costs.Current.SetUnitCostLC(Convert.ToDecimal(e.NewValue));
                        break;
                }
            }
            catch (CancellException) { }
            catch (ConstraintException)
            {
                // A ConstraintException from the setters is reported as a duplicate combination of
                // cost fields rather than as a general error.
                GlobalRMS.HandleValidation(AppResource.ERR_UNIQUE_COMBINATION);
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // The grid's own write is cancelled after every handled outcome. A value reaches the
            // data only through the setters above, which can reject it by throwing.
            e.Cancel = true;
        }
        private void ugCost_Enter(object sender, EventArgs e)
        {
            // On entering the grid, focus goes to the `UnitCost` cell, the column most likely to
            // be edited.
            GridHelper.ActivateGridCell(ugCost, "UnitCost", false);
        }
        private void ugCost_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(ugCost, e, true);
        }
        private void ugCost_ClickCellButton(object sender, CellEventArgs e)
        {
            // `ModifierKeys` must equal Control exactly, so Ctrl+Shift or a plain click on the
            // supplier button does nothing.
            if (ModifierKeys != Keys.Control) return;
            if (!e.Cell.Column.Key.Equals("SupplierCode")) return;
            ShowEntryCard(e.Cell.Row);
        }

        private void cmdCostAdd_Click(object sender, EventArgs e)
        {
            AddSuppCost();
        }
        private void AddSuppCost()
        {
            try
            {
                // A cost belongs to a supplier, so with no supplier rows nothing can be added.
                if (ugSupl.Rows.Count == 0) return;
                // The add dialog works on the same `_boItem`, so the record it creates goes into
                // this item's `Costs` collection and shows in `ugCost`.
                _formAddCard = new frmItemPriceAdd(this._boItem);
                // The dialog starts its cost in the item's costs: closed without Save, it is dropped.
                if (_formAddCard.OpenRecord(CardFormAction.Add, 0) && _formAddCard.ShowDialog() != DialogResult.OK)
                    _boItem.Current.Costs.Delete();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // Focus goes back to the cost grid on every path, errors included.
            ugCost.Select();
        }
        private void cmdCostDel_Click(object sender, EventArgs e)
        {
            DelSuppCost();
        }
        private void DelSuppCost()
        {
            try
            {
                // The active row is added to the selection, so a focused but unselected row is
                // also deleted.
                if (ugCost.ActiveRow != null) ugCost.ActiveRow.Selected = true;
                if (ugCost.Selected.Rows.Count == 0) return;
                // Answering No stops before anything is deleted.
                if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
                // The selected rows are copied into a list first, so the loop doesn't walk
                // `Selected.Rows` while deletions change the grid.
                ArrayList rows = new ArrayList();
                foreach (UltraGridRow row in ugCost.Selected.Rows)
                    rows.Add(row.ListObject as DataRowView);
                // Each cost is made current by its ID and then deleted. Rows without a
                // `DataRowView`, or whose ID no longer loads, are skipped.
                foreach (DataRowView r in rows)
                    if (r != null)
                        if (_boItem.Current.Costs.Load((int)r["ID"])) _boItem.Current.Costs.Delete();
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugCost.Select();
        }

        /// <summary>
        /// Saves the item and tells the owner form about it. `isSaving` stays true while the grid
        /// preparation and `SaveRecord` run, and goes back to false on the returns shown here.
        /// </summary>
        protected override bool SaveRecordBase(int action)
        {
            bool successfullSave = false;
            isSaving = true;
            try
            {
                InitUltraGridBeforeSave();
                // When `SaveRecord` reports failure, the method returns at once, without reporting
                // an error and without calling `InitRecordControl`.
                if (!SaveRecord(action))
                {
                    isSaving = false;
                    return false;
                }
                successfullSave = true;
                // Extended properties are saved only after the main record has saved.
                base.SaveExtendedProperties();
            }
            catch (System.Data.DBConcurrencyException)
            {
                // A concurrency conflict or SQL error is reported, and `successfullSave` stays
                // false, so the record controls are re-initialised below.
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            // After success the owner gets one context string of the form "entity:field:0:code".
            // For an item with lookup code "A100" that is the Item enum value followed by
            // ":ItemLookupCode:0:A100". After failure the form's record controls are reset
            // instead.
            if (successfullSave)
            {
                if (Owner != null)
                {
                    IParentFormV2 owner = base.RecordOwner as IParentFormV2;
                    List<string> synchContexts = new List<string>();
                    synchContexts.Add(string.Format("{0}:{1}:{2}:{3}", (int)EntityToSynch.Item, "ItemLookupCode", 0, this.BO.Current.ItemLookupCode));
                    owner.SynchRecord(ParentRecordID, synchContexts);

                }
            }
            else
                InitRecordControl();
            isSaving = false;
            return successfullSave;
        }
        /// <summary>
        /// Selects the cost grid row whose ID matches `ID` in `CMC`. Any exception, such as an ID
        /// that isn't found, is swallowed, so a failed synch leaves the selection as it was.
        /// </summary>
        public void SynchRecord(int ID, int mode)
        {
            try
            {
                GridHelper.ActivateGridRow(ugCost, GridHelper.FindIndexByID(CMC, ID), false);
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// `hasChanges` records three outcomes: 0 when the tax setter threw, 1 when a new code was
        /// accepted, and 2 when the text already matched.
        /// </summary>
        private void cmbItemPurchaseTax_Validating(object sender, CancelEventArgs e)
        {
            int hasChanges = 0;
            try
            {
                string taxCode = cmbItemPurchaseTax.Text;
                if (!taxCode.Equals(_boItem.Current.Purchase.TaxCode))
                {
                    _boItem.Current.Purchase.SetTaxCode(taxCode);
                    hasChanges = 1;
                }
                else hasChanges = 2;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // After a rejected code the validation is cancelled, which keeps focus in the combo.
            if (hasChanges == 0) e.Cancel = true;
            // After a failure or an accepted change, the combo is reloaded from the business
            // object. This puts back the old code, or shows the code as the object stored it.
            if (hasChanges < 2) cmbItemPurchaseTax.Value = _boItem.Current.Purchase.TaxCode;
        }
        /// <summary>
        /// Handles only the editor button keyed "RMS", a state button. Checked sets the purchase
        /// tax ID to 0, unchecked sets it to -1, and then the tax fields are refreshed.
        /// </summary>
        private void cmbItemPurchaseTax_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key != "RMS") return;
            StateEditorButton se = (StateEditorButton)e.Button;

            bool isSuccess = false;
            try
            {
                if (se.Checked) _boItem.Current.Purchase.SetTaxID(0);
                else _boItem.Current.Purchase.SetTaxID(-1);
                UpdateFieldTax();
                isSuccess = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            // If the change failed, the button is resynced from the stored `TaxGroupID`: it is
            // checked unless that value is -1.
            if (!isSuccess)
                se.Checked = _boItem.Current.Purchase.TaxGroupID == -1 ? false : true;
        }

        #region Menu commands

        /// <summary>
        /// Tool keys are compared in lower case, so the case of a key in the toolbar definition
        /// doesn't matter. Keys not listed here go to the base form.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            DialogResult scanReconcileAction = System.Windows.Forms.DialogResult.None;
           
            borRmsItem BOObj = null;
            switch (e.Tool.Key.ToLower())
            {
                // Before the report opens, a user without view-only access is offered a save if
                // the item is valid and dirty. Yes saves it and takes its new ID, Cancel stops the
                // command, and No goes on without saving.
                case "movementrpt":
                    #region Item Movement History Report
                    BOObj = GetDetails();
                    BOObj.ValidationResult = new ValidatonResultHandler(borItem_ValidationResult);
                    if (!Global.BRule.AccessManager.HasViewOnlyAccess && !Global.BRule.AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
                    {
                        if (BOObj.Validate())
                        {
                            if (this._borItem.IsDirty)
                            {
                                scanReconcileAction = MessageBox.Show(
                                    AppResource.MSG_ITEM_SAVEDATA, AppResource.STORE_OPR_MANAGER,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                                if (scanReconcileAction == DialogResult.Yes)
                                {
                                    BO.Save(BOObj, false);

                                    _RecordID = BOObj.ID;
                                }
                                else if (scanReconcileAction == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Everything from here on needs the MDI parent form, so the command ends when
                    // there is no controller.
                    if (Global.MDIController == null) return;

                    Form mdiParent = Global.MDIController as Form;
                    //Allow tobe opened once, if not open
                    bool isFormOpen = mdiParent.MdiChildren?.FirstOrDefault(x => x.GetType() == typeof(frmGridReport) && x.Text == AppResource.ITEM_MOVE_HIS_REPORT) != null;
                    // Only one movement history report with this title may be open, so nothing
                    // more happens if one already is.
                    if (isFormOpen)
                        return;

                    // A single Equal filter on the item lookup code, with both limits set to that
                    // code, limits the report to this item.
                    var filters = new List<MELDADEX.Reports.Core.Filter>() { new Reports.Core.Filter()
                    {  FieldName = "ViewItemMovementHistory.ItemLookupCode", FilterOperator = Reports.Core.FilterOperator.Equal,  FilterConnector = Reports.Core.FilterConnectorEnum.And,  FilterLoLimit = this.txtItemlookupcode.Text.ToString(),  FilterHiLimit = this.txtItemlookupcode.Text.ToString() } };

                    var reportDefinition = new Reports.Core.ReportDefinition("");

                    var type = mdiParent.GetType();
                    // The report is built by a public method on the main MDI form, found by
                    // reflection. So it runs only when the parent's full type name matches
                    // exactly.
                    if (type == null || !type.FullName.Equals("MELDADEX.APP.Manager.frmMaster")) return;

                    MethodInfo method = type.GetMethod("GenerateItemMoveHistoryActiveReport");
                    method.Invoke(mdiParent, new object[] { filters });
                   // When the report has become the active child, the flag is set and the item
                   // card closes so the report can be seen.
                   if (mdiParent.ActiveMdiChild.GetType() == typeof(frmGridReport) && mdiParent.ActiveMdiChild?.Text == AppResource.ITEM_MOVE_HIS_REPORT)
                    {
                        IsMovementHistoryReportGenerated = true;
                        Close(); // To close Item Form screen
                    }
                   
                    #endregion
                    break;

                // Uses the same validate and save prompt as the movement report. It then opens the
                // label wizard for the current item with its lookup code, its description and a
                // quantity of 1.
                case "labels":
                    #region Display item labels creation form on the Browse page
                    BOObj = GetDetails();
                    BOObj.ValidationResult = new ValidatonResultHandler(borItem_ValidationResult);

                    if (!Global.BRule.AccessManager.HasViewOnlyAccess && !Global.BRule.AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
                    {
                        if (BOObj.Validate())
                        {
                            if (this._borItem.IsDirty)
                            {
                                scanReconcileAction = MessageBox.Show(
                                    AppResource.MSG_ITEM_SAVEDATA, AppResource.STORE_OPR_MANAGER,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                                if (scanReconcileAction == DialogResult.Yes)
                                {
                                    BO.Save(BOObj, false);

                                    _RecordID = BOObj.ID;
                                }
                                else if (scanReconcileAction == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    var parameters = new Dictionary<string, string>();
                    parameters.Add("ItemLookUpCode;ItemLookUpCode", this.txtItemlookupcode.Text.ToString());
                    parameters.Add("Discription;Discription", this.txtDescription.Text);
                    parameters.Add("Qty;Quantity", "1");
                    DrillDownHelper.ShowItemDrillDown(new object[] { BO.Current, false }, ActionType.OpenLabelWizard, parameters);
                    break;
                #endregion

                // New and Delete act on whichever tab is active, through the two helpers below.
                case "new":
                    PerformNewClick();
                    break;
                case "delete":
                    PerformDeleteClick();
                    break;
                case "kit_build":
                    BuildKit();
                    break;
                case "kit_breakout":
                    // A breakout is offered for the item's whole current quantity.
                    InitAndShowKitForm(enumKitAction.Breakout, Convert.ToDouble(_borItem.Quantity));
                    break;
                case "addcost":
                    AddSuppCost();
                    break;
                case "deletecost":
                    DelSuppCost();
                    break;
                case "primary_supp":
                    SetAsPrimary();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        #endregion

        private void ugSupl_ClickCellButton(object sender, CellEventArgs e)
        {
            if (ModifierKeys != Keys.Control) return;
            if (!e.Cell.Column.Key.Equals("SupplierCode")) return;
            ShowEntryCard(e.Cell.Row);
        }
        /// <summary>
        /// The number of kits that can be built is the smallest value of (actual quantity −
        /// committed) / quantity per kit, over the components that are not deleted and have a
        /// quantity above zero. For example, components with (10−2)/4 = 2 and (5−0)/1 = 5 give 2.
        /// With no such component the quantity is 0. Components with a zero quantity are left out,
        /// which avoids dividing by zero.
        /// </summary>
        private void BuildKit()
        {
            //Build kit quantity = Min of Availability / Quantity

            IEnumerable<double> quantities = _borItem.Kit.Where(k => k.Deleted == 0 && k.Quantity > 0d)
                .OrderBy(k => (k.ActualQuantity - k.QuantityCommitted) / k.Quantity)
                .Select(k => ((k.ActualQuantity - k.QuantityCommitted) / k.Quantity));
            double quantity = 0d;
            if (quantities.Count() > 0) quantity = quantities.Min();

            InitAndShowKitForm(enumKitAction.Build, quantity);
        }

        /// <summary>
        /// Tab keys other than those listed are ignored.
        /// </summary>
        private void PerformNewClick()
        {
            switch (this.TabItem.ActiveTab.Key)
            {
                case "Aliases":
                    InitAndShowAliasForm();
                    break;
                case "Substitutes":
                    AddSubstitute();
                    break;
                case "Serial":
                    InitAndShowSerialForm();
                    break;
                case "Kit":
                    AddKit();
                    break;
                case "PURCH":
                    AddSupplier(); 
                      // When the supplier grid then holds exactly one row, that supplier is made
                      // the primary one, so an item's first supplier becomes primary.
                      if( ugSupl.Rows.Count==1)
                        SetAsPrimary();
                    break;
                case "WAM":
                    AddTare();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Tabs other than those listed have no delete action here.
        /// </summary>
        private void PerformDeleteClick()
        {
            switch (this.TabItem.ActiveTab.Key)
            {
                case "Aliases":
                    DeleteAlias();
                    break;
                case "Substitutes":
                    DeleteSubstitute();
                    break;
                case "Serial":
                    DeleteSerial();
                    break;
                case "Kit":
                    DeleteKit();
                    break;
                case "PURCH":
                    DeleteSupplier();
                    break;
               
                default:
                    break;

            }

        }
        /// <summary>
        /// Deletes the selected suppliers in the same way as `DelSuppCost`: confirm, copy the rows,
        /// then `Load` by ID and `Delete`. It then enables the DELETE tool only while supplier rows
        /// remain.
        /// </summary>
        private void DeleteSupplier()
        {
            try
            {
                if (ugSupl.ActiveRow != null) ugSupl.ActiveRow.Selected = true;
                if (ugSupl.Selected.Rows.Count == 0) return;
                if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
                ArrayList rows = new ArrayList();
                foreach (UltraGridRow row in ugSupl.Selected.Rows)
                    rows.Add(row.ListObject as DataRowView);

                foreach (DataRowView r in rows)
                    if (r != null)
                        if (_boItem.Current.Suppliers.Load((int)r["ID"])) _boItem.Current.Suppliers.Delete();


                if (ugSupl.Rows.Count > 0) _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                else _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // The supplier grid reloads its data on every path, so it matches the collection even
            // after a partial failure.
            ugSupl.Rows.Refresh(RefreshRow.ReloadData);
            ugSupl.Select();
        }
        /// <summary>
        /// Adds one supplier chosen from the lookup. Row synchronisation is suspended for the whole
        /// operation and resumed in `finally`, so every exit path restores it, including the
        /// duplicate return.
        /// </summary>
        private void AddSupplier()
        {
            ugSupl.SuspendRowSynchronization();
            try
            {
                recSupplierLookup rec = new recSupplierLookup();
                // vendor lookup form is displayed
                if (Global.LookupApp.Supplier(rec, _lastStamp))
                {

                    // Looks for the chosen supplier ID in the bound list through
                    // `IBindingList.Find`. When `CMS` is null this check is skipped and the add is
                    // tried anyway.
                    if (CMS != null)
                    {
                        // checks if the supplier ID of the record is in the grid
                        PropertyDescriptor pd = CMS.GetItemProperties()["SupplierID"];
                        IBindingList bs = CMS.List as IBindingList;
                        int idx = bs.Find(pd, ((recBase)rec).ID);
                        if (idx >= 0)
                        {
                            MessageBox.Show(AppResource.VAL_FOR_DUPLICATE_SUPPLIER, AppResource.STORE_OPR_MANAGER,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);

                            return;
                        }
                    }
                    // vendor is added 
                    _boItem.Current.Suppliers.Add(((recBase)rec).ID);
                    // The new supplier's row is made active, so the user lands on it.
                    if (_boItem.Current.Suppliers.Current != null)
                        GridHelper.ActivateGridRow(ugSupl, GridHelper.FindIndexByID(this.CMS, _boItem.Current.Suppliers.Current.ID), false);
                    if (_boItem.Current.Suppliers.Count > 0) _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                    else _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                }
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (ConstraintException)
            {
                // A ConstraintException raised while adding is reported as a message that the
                // supplier must be unique.
                GlobalRMS.HandleValidation(AppResource.LBL_MSG_SUPP_HAS_UNIQUE);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            finally
            {
                ugSupl.ResumeRowSynchronization();
                ugSupl.Select();
            }
        }
        /// <summary>
        /// In a central store database, a user without view-only access gets a read-only form, with
        /// only the controls meant for the central model enabled. In any other case the refresh
        /// buttons of the history, KPI and order panels are enabled.
        /// </summary>
        protected override void OnFormLoadFinished()
        {
            bool isCentralModel = ApplicationSession.Configuration.StoreType == StoreDatabaseType.Central;
            base.OnFormLoadFinished();
            if (isCentralModel && !base.AccessManager.HasViewOnlyAccess && !base.AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
            {
                this.SetAsReadOnly();
                this.EnableControlsInCentralModel();
            }
            else
            {
                ctlOrderHistory.RefreshButton.Enabled = true;
                ctlOrdG.RefreshButton.Enabled = true;
                ctlSalesHistory.RefreshButton.Enabled = true;
                ctlKPIData.RefreshButton.Enabled = true;
                btnRefreshOG.Enabled = true;
            }

            // The picture path can't be edited in the central model and keeps its current
            // background there. Elsewhere it is editable with a white background.
            txtPicture.ReadOnly = isCentralModel;
            txtPicture.Appearance.BackColor = isCentralModel ?
                txtPicture.Appearance.BackColor : System.Drawing.Color.White;

            // On-hand quantity can be edited only when `AllowToChangeItemOnHandQuantity` allows
            // it.
            txtOnHand.ReadOnly = !AllowToChangeItemOnHandQuantity();
        }
    }
}
