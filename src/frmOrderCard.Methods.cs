/*
 * Drives the order card's item and charge grids. Row and layout events set each line's editors,
 * locks and look, and refresh the quantity panels and GMROI view. Cell edits and the add, edit and
 * delete commands go through the order business object (BO.Current.Items). Item and matrix card
 * dialogs are opened from here and read back afterwards: the toolbar key the item card leaves
 * behind is cleared in AfterRowActivate, and a line created but not saved is removed again.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        #region Events Click
        /// <summary>
        /// Fires for every row the grid binds, so locks, editors and styling are reapplied each
        /// time the data is refreshed, not just once.
        /// </summary>
        private void ugItem_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UpdateOrderEntryEdit(e.Row);

            #region set masked edit for Wholenumber items
            // Whole-number items get an eleven-digit numeric mask with no decimals; other items
            // take the window's number mask, so a fractional quantity can only be typed on lines
            // that allow it.
            if (System.Convert.ToBoolean(e.Row.Cells["WholeNumber"].Value))
            {
                UltraMaskedEdit ume = new UltraMaskedEdit();
                ume.InputMask = "nnnnnnnnnnn";
                ume.EditAs = EditAsType.Numeric;
                e.Row.Cells["Quantity"].EditorComponent = ume;
            }
            else
            {
                UltraMaskedEdit ume = new UltraMaskedEdit();
                ume.InputMask = FormHelper.GetWindowSetting_NumberMask(false);
                ume.EditAs = EditAsType.Numeric;
                e.Row.Cells["Quantity"].EditorComponent = ume;
            }
            // Set on the column, not the cell, so empty mask positions show as spaces on every row
            // rather than as the default prompt character.
            e.Row.Cells["Quantity"].Column.PromptChar = ' ';
            #endregion

            #region Bold for Inactive items
            // Any nonzero Inactive value counts as inactive, and the row is bolded with a tooltip
            // so the line stands out.
            if (System.Convert.ToInt16(e.Row.Cells["Inactive"].Value) != 0)
            {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
                e.Row.ToolTipText = AppResource.LBL_INACTIVE + @" " + AppResource.LBL_ITEM;
            }
            #endregion
        }

        private void ugItem_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateGridCell(ugItem, "Quantity", false);
        }

        private void ugItem_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(ugItem, e, true);
        }

        private async void ugItem_AfterRowActivate(object sender, EventArgs e)
        {
            // The awaited task is already complete, so the rest of the handler runs synchronously
            // inside the activation event.
            await Task.FromResult(0);

            UpdateItemInfoPanel();

            // GMROI figures are refreshed only on an existing order with the GMROI panel open and
            // GMROI viewable in this session. A null combo is first set to 0, which is left to
            // raise its own selection change; otherwise the handler is called directly to
            // recompute for the new row.
            if (!GlobalRMS.blnFormStatusNew)
            {
                if (spcGMROI.Panel2Collapsed == false)
                {
                    if (GlobalRMS.DbRms.Session.GMROIViewable)
                    {
                        if (cmbGMROI.Value == null)
                            cmbGMROI.Value = 0;
                        else
                            cmbGMROI_SelectionChanged(null, null);
                    }
                }
            }

            if (ugItem.ActiveRow != null)
            {
                ugItem.ActiveRow.Selected = true;
            }
            // The item card leaves the key of the save button it was closed with. Any of the three
            // SAVE keys, or a quick-scan add, means this activation follows a newly added line.
            bool AddednewRowFromItemCard = _formItemCard?.ToolbarClickedKey == "SAVE1" || _formItemCard?.ToolbarClickedKey == "SAVE2" || _formItemCard?.ToolbarClickedKey == "SAVE3";
            bool AddedNewRow = AddedNewRowFromQuickScan || AddednewRowFromItemCard;

            // Ordering guidance runs once per add: both flags are reset so later activations of
            // the same row do not repeat it.
            if (ugItem.ActiveRow != null && (AddedNewRow || _formItemCard?.ToolbarClickedKey == "SAVE2"))
            {
                SetRowOrderingGuidance();
                AddedNewRowFromQuickScan = false;
                if (_formItemCard != null) _formItemCard.ToolbarClickedKey = "";
            }

            cmdformula.Enabled = false;
        }

        private void ugCharge_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Gainsboro marks columns the user cannot edit here.
            Color cInputReq = Color.Gainsboro;

            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.ViewStyle = ViewStyle.SingleBand;

            // Widths are taken from the item grid, with 100 used when its width is negative. The
            // percentages are starting sizes only, because ResizeAllColumns below scales all
            // columns to fit. With a width of 1000, for example, EntryCode gets 150, Description
            // 300 and Quantity 80.
            int gridWidth = ugItem.Width;
            if (gridWidth < 0)
                gridWidth = 100;

            foreach (UltraGridColumn Col in e.Layout.Bands[0].Columns)
            {
                int minColWidth;
                switch (Col.Key)
                {
                    #region Set the grid column
                    case "LineNumber":
                        Col.Header.Caption = AppResource.COL_LINE_NO;
                        // Line number and type are pinned by making width, min and max equal. Tag
                        // keeps the same value for code that reads it later.
                        Col.Width = Col.MaxWidth = Col.MinWidth = (int)(Col.Tag = minColWidth = 40);
                        Col.CellAppearance.TextHAlign = HAlign.Right;
                        // The third section applies to zero, and "#" has no required digit, so a
                        // zero line number shows as blank.
                        Col.Format = "#;;#";
                        break;
                    case "EntryType":
                        Col.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;
                        Col.Width = Col.MaxWidth = Col.MinWidth = (int)(Col.Tag = minColWidth = 35);
                        Col.CellActivation = Activation.NoEdit;
                        Col.CellAppearance.BackColor = cInputReq;
                        Col.ValueList = e.Layout.ValueLists["ENTRY"];
                        break;
                    case "EntryCode":
                        Col.Header.Caption = AppResource.FRM_SELECT_CODE;
                        Col.Width = Convert.ToInt32(gridWidth * .15);
                        Col.CellActivation = Activation.NoEdit;
                        Col.CellAppearance.BackColor = cInputReq;
                        Col.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "OrderNumber":
                        Col.Header.Caption = AppResource.ORDERCARD_LBL_ORDERNO + ".";
                        Col.Width = Convert.ToInt32(gridWidth * .15);
                        Col.MaxLength = 25;
                        break;
                    case "Description":
                        Col.Header.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
                        Col.Width = Convert.ToInt32(gridWidth * .30);
                        Col.MaxLength = 50;
                        break;
                    case "Quantity":
                        Col.Header.Caption = AppResource.LBL_QUANTITY;
                        Col.Width = Convert.ToInt32(gridWidth * .08);
                        Col.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "UnitCost":
                        Col.Header.Caption = AppResource.COL_CAPTION_COST;
                        Col.Width = Convert.ToInt32(gridWidth * .11);
                        Col.CellAppearance.TextHAlign = HAlign.Right;
                        Col.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        Col.MaskDisplayMode = MaskMode.IncludeLiterals;
                        Col.PromptChar = ' ';
                        break;
                    case "ExtendedCost":
                        Col.Header.Caption = AppResource.LBL_EXTENDED;
                        Col.Width = Convert.ToInt32(gridWidth * .12);
                        Col.CellAppearance.TextHAlign = HAlign.Right;
                        Col.CellActivation = Activation.NoEdit;
                        Col.CellAppearance.BackColor = cInputReq;
                        Col.Format = "c";
                        break;
                    case "ItemTaxCode":
                        Col.Header.Caption = AppResource.COL_TAX_CODE;
                        Col.CellActivation = Activation.NoEdit;
                        Col.CellAppearance.BackColor = cInputReq;
                        break;
                    #endregion
                    // TaxRate stays in the column chooser, unlike the default case, so it can be
                    // shown again; every other column not listed is hidden and excluded.
                    case "TaxRate":
                        Col.Hidden = true;
                        break;
                    default:
                        Col.Hidden = true;
                        Col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            #region Extended Comment
            // Shows the row's Comment field as a preview of up to three lines under the row, on
            // the layout's own background so it reads as part of the row.
            e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
            e.Layout.Bands[0].AutoPreviewField = "Comment";
            e.Layout.Bands[0].AutoPreviewIndentation = 50;
            e.Layout.Bands[0].AutoPreviewMaxLines = 3;
            e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = e.Layout.Appearance.BackColor;
            #endregion
        }

        private void ugCharge_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Hit-tests the mouse position so only a double-click that lands on a row, not on
                // a header or empty area, opens the charge editor.
                Point locationMouse = ugCharge.PointToClient(Control.MousePosition);
                UIElement uiElement = ugCharge.DisplayLayout.UIElement.ElementFromPoint(locationMouse);
                if (uiElement != null)
                {
                    UltraGridRow cRow = (UltraGridRow)uiElement.GetContext(typeof(UltraGridRow));
                    if (cRow != null) EditChargeRow();
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ugCharge_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Charge rows share the item rows' lock rules, keyed on each row's entry type.
            UpdateOrderEntryEdit(e.Row);
        }

        private void ugCharge_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateGridCell(ugCharge, "Quantity", false);
        }

        private void ugCharge_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(ugCharge, e, true);
        }

        private void ugCharge_AfterRowActivate(object sender, EventArgs e)
        {
            UpdateChargeInfoPanel();
        }
        /// <summary>
        /// Null-conditional access leaves the labels empty when there is no active row or when a
        /// cell value is null.
        /// </summary>
        private void UpdateItemInfoPanel()
        {
            UltraGridRow cRow = GridHelper.GetReadOnlyActiveRow(ugItem);
            lblQtyOnHand1.Text = cRow?.Cells["ItemQtyOnHand"].Value?.ToString();
            lblQtyCommitted1.Text = cRow?.Cells["ItemQtyCommitted"].Value?.ToString();
            lblQtyItemRTD1.Text = cRow?.Cells["QtyReceived"].Value?.ToString();
            lblQtyItemITD1.Text = cRow?.Cells["QtyInvoiced"].Value?.ToString();
        }
        private void UpdateChargeInfoPanel()
        {
            UltraGridRow cRow = GridHelper.GetReadOnlyActiveRow(ugCharge);
            lblQtyChargeITD1.Text = cRow?.Cells["QtyInvoiced"].Value?.ToString();
        }
        #endregion Events Click

        #region Methods
        /// <summary>
        /// Blank and matrix lines carry no amounts of their own: quantity, cost, unit amount and
        /// BID price are made read-only, and the BLANK value list is attached to the amount cells.
        /// A matrix line also gets the MATRIX value list on its type and is hidden when the
        /// configuration hides matrix headers. Other lines with a stored EntryID get a button on
        /// EntryCode, which the ClickCellButton handlers use to open the source card. Any exception
        /// is caught and ignored, so a row missing one of these cells is still initialised.
        /// </summary>
        private void UpdateOrderEntryEdit(UltraGridRow row)
        {
            try
            {
                UltraGridCell cell;
                OrderEntryType entryType = (OrderEntryType)System.Convert.ToInt32(row.Cells["EntryType"].Value);
                // The value list is taken from the item grid even when a charge row is being set
                // up.
                ValueList vlBLANK = ugItem.DisplayLayout.ValueLists["BLANK"];

                if (entryType == OrderEntryType.Blank || entryType == OrderEntryType.Matrix)
                {
                    row.Cells["ExtendedCost"].ValueList = vlBLANK;

                    cell = row.Cells["Quantity"];
                    cell.Activation = Activation.NoEdit;
                    cell.ValueList = vlBLANK;

                    cell = row.Cells["UnitCost"];
                    cell.Activation = Activation.NoEdit;
                    cell.ValueList = vlBLANK;

                    cell = row.Cells[ColumnUnitAmount];
                    cell.Activation = Activation.NoEdit;
                    cell.ValueList = vlBLANK;

                    cell = row.Cells["BIDPrice"];
                    cell.Activation = Activation.NoEdit;

                    if (entryType == OrderEntryType.Matrix)
                    {
                        row.Cells["ItemType"].ValueList = ugItem.DisplayLayout.ValueLists["MATRIX"];
                        row.Hidden = Global.Session.Config.HideMatrixHeader;
                    }
                }
                else
                {
                    if (System.Convert.ToInt32(row.Cells["EntryID"].Value) != 0)
                    {
                        row.Cells["EntryCode"].Style = ColumnStyle.Button;
                        row.Cells["EntryCode"].ToolTipText = @"Double-click to edit";
                    }
                    // An order made from off-inventory keeps quantities fixed on every normal
                    // line.
                    if (_isCreatedFromOffInventory)
                    {
                        cell = row.Cells["Quantity"];
                        cell.Activation = Activation.NoEdit;
                        cell.ValueList = vlBLANK;
                    }
                }
            }
            catch { }
        }

        private void ugItem_ClickCellButton(object sender, CellEventArgs e)
        {
            // Requires exactly Ctrl as the modifier, so a plain click or Ctrl combined with Shift
            // or Alt on the button does nothing.
            if (Control.ModifierKeys != Keys.Control) return;
            //check column
            if (!e.Cell.Column.Key.Equals(@"EntryCode")) return;
            ShowEntryCard(e.Cell.Row);
        }

        private void ugCharge_ClickCellButton(object sender, CellEventArgs e)
        {
            if (Control.ModifierKeys != Keys.Control) return;
            //check column
            if (!e.Cell.Column.Key.Equals(@"EntryCode")) return;
            ShowEntryCard(e.Cell.Row);
        }

        /// <summary>
        /// Opens the item or charge card for the row's EntryID according to its entry type. Other
        /// entry types, such as blank or matrix, open nothing.
        /// </summary>
        private void ShowEntryCard(UltraGridRow cRow)
        {
            if (cRow == null)
                return;

            try
            {
                int entryID = System.Convert.ToInt32(cRow.Cells["EntryID"].Value);
                switch ((OrderEntryType)System.Convert.ToInt32(cRow.Cells["EntryType"].Value))
                {
                    case OrderEntryType.Item:
                        Global.FormCard.Item(entryID);
                        break;
                    case OrderEntryType.Charge:
                        Global.FormCard.Charge(entryID);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// The matrix lookup is offered only when the card is editable. In read-only mode ID stays
        /// 0 and the overload returns at once.
        /// </summary>
        private void MatrixEdit()
        {
            int ID = 0;
            if (!ReadOnly)
            {
                recLookup LookupResult = new recLookup();
                if (Global.LookupApp.Matrix(LookupResult, _lastStamp, CBOE.SupplierLookup)) ID = LookupResult.ID;
            }
            MatrixEdit(ID);
        }

        /// <summary>
        /// Row synchronisation is suspended while the matrix dialog runs and resumed in finally,
        /// even if opening or showing the dialog throws. The dialog is created once and reused, and
        /// its CBO is cleared after each use. An ID of 0 returns before any of this.
        /// </summary>
        private void MatrixEdit(int ID)
        {
            if (ID == 0) return;
            try
            {
                ugItem.SuspendRowSynchronization();
                if (_formMatrixCard == null) _formMatrixCard = new frmOrderMatrixEdit(BO, 0);
                if (_formMatrixCard.OpenRecord(ReadOnly ? CardFormAction.Display : CardFormAction.Edit, ID))
                    _formMatrixCard.ShowDialog();
            }
            finally
            {
                _formMatrixCard?.CBO.Clear();
                ugItem.ResumeRowSynchronization();
            }
        }

        /// <summary>
        /// Builds a fresh item card on each call and replaces any earlier one. The off-inventory
        /// flag is copied so the card applies the same quantity lock as the grid.
        /// </summary>
        private void InitItemCardForm()
        {
            _formItemCard = new frmOrderItemCard(BO, this, _docType, _canViewCost, 0)
            { IsCreatedFromOffInventory = _isCreatedFromOffInventory };
        }

        private async void ugItem_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                UltraGridRow cRow = ugItem.ActiveRow;
                if (cRow == null)
                {
                    return;
                }

                // The grid's own update is cancelled for every column except restock level and
                // reorder point. The new value goes to the business object line instead, so what
                // is saved comes from BO.Current.Items. Those two columns have no case below, so
                // only the grid writes them.
                var key = e.Cell.Column.Key;
                if (key != "ItemRestockLevel" && key != "ItemReorderPoint")
                {
                    e.Cancel = true;
                }

                // A DBNull value changes nothing, and the grid keeps its old value unless the
                // column is one of the two above.
                if (System.Convert.IsDBNull(e.NewValue)) return;

                // Loads the business line by the row's ID; if it cannot be found, the edit is
                // dropped.
                if (!BO.Current.Items.Load((int)cRow.Cells["ID"].Value)) return;

                switch (e.Cell.Column.Key)
                {
                    case "LineNumber":
                        BO.Current.Items.Current.LineNumber = System.Convert.ToInt32(e.NewValue);
                        break;
                    case "OrderNumber":
                        BO.Current.Items.Current.OrderNumber = System.Convert.ToString(e.NewValue);
                        break;
                    case "Description":
                        BO.Current.Items.Current.Description = System.Convert.ToString(e.NewValue);
                        break;
                    case "Quantity":
                        
                        // The discount rate is read before the quantity changes and set again
                        // afterwards when positive. A line at 10 therefore still has a 10 rate on
                        // its new quantity.
                        double DiscountRate = BO.Current.Items.Current.LineDiscRate;
                        BO.Current.Items.Current.SetQuantity(System.Convert.ToDouble(e.NewValue));
                        if (DiscountRate > 0)
                        {
                            BO.Current.Items.Current.SetLineDiscRate(System.Convert.ToDouble(DiscountRate));
                        }
                        break;
                    case "UnitCost":
                    // The unit cost column and the ColumnUnitAmount column both write the same
                    // unit cost on the line.
                    case ColumnUnitAmount:
                        BO.Current.Items.Current.SetUnitCost(System.Convert.ToDecimal(e.NewValue));
                        break;
                    case "BIDPrice":
                        BO.Current.Items.Current.SetBIDPrice(System.Convert.ToBoolean(e.NewValue));
                        break;
                    case "LineDiscRate":
                        BO.Current.Items.Current.SetLineDiscRate(System.Convert.ToDouble(e.NewValue));
                        break;
                }
            }
            catch (CancellException)
            {
                //nop
            }
            catch (ValidationException ex)
            {
                // A validation failure shows its message; the cancelled grid update leaves the old
                // value on screen.
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            await Task.FromResult(0);
        }

        private async void cmdItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                int? minSelRowIndex = null;
                Cursor = Cursors.WaitCursor;
                // The active row is added to the selection so deleting works on it even when
                // nothing was explicitly selected.
                if (ugItem.ActiveRow != null) ugItem.ActiveRow.Selected = true;
                if (ugItem.Selected.Rows.Count == 0) return;
                if (MessageBox.Show(this, AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                // Removes the matching transfer-source rows by item lookup code. Single quotes are
                // doubled because DataTable.Select parses its argument as a filter expression.
                if (_dtTransferItem != null)
                {
                    foreach (UltraGridRow row in ugItem.Selected.Rows)
                    {
                        DataRow[] matches = _dtTransferItem.Select("ItemLookupCode='" + System.Convert.ToString(row.Cells["EntryCode"].Value).Replace("'", "''") + "'");
                        foreach (DataRow dr in matches)
                        {
                            _dtTransferItem.Rows.Remove(dr);
                        }
                    }
                }
                // IDs are collected before any deletion because the grid rows, and their cells, go
                // away as the order's lines are deleted.
                ArrayList ar = new ArrayList();
                foreach (UltraGridRow ugr in ugItem.Selected.Rows)
                {
                    ar.Add((int)ugr.Cells["ID"].Value);
                    if (!minSelRowIndex.HasValue) minSelRowIndex = ugr.Index;
                    if (ugr.Index < minSelRowIndex) minSelRowIndex = ugr.Index;
                }
                foreach (int id in ar) if (BO.Current.Items.Load(id)) BO.Current.Items.Delete(false);
                // The argument false deletes the grid rows without the grid's own confirmation
                // prompt, since the user has already confirmed above.
                ugItem.DeleteSelectedRows(false);
                // The rows went with the lines, so DeleteSelectedRows raised no AfterRowsDeleted to recount.
                lblEntriesdetails.Text = GetItemEntryDetails();
                // Selects whichever row now sits at the lowest deleted index. For example,
                // deleting rows 2 and 4 of six leaves four rows, so index 2 selects the row that
                // used to be at 3; if the last rows were deleted, nothing is selected.
                if (ugItem.Rows.Count > minSelRowIndex)
                {
                    ugItem.Rows[System.Convert.ToInt32(minSelRowIndex)].Selected = true;
                    ugItem.ActiveRow = ugItem.Rows[System.Convert.ToInt32(minSelRowIndex)];
                }
                return;
            }
            catch (CancellException)
            {
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (spcGMROI.Panel2Collapsed == false)
            {
                if (cmbGMROI.Value == null)
                    cmbGMROI.Value = 0;
                else
                    cmbGMROI_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Same deletion as the delete button, but without the confirmation prompt and without
        /// recounting the entries label.
        /// </summary>
        private void DeleteItem()
        {
            try
            {
                int? minSelRowIndex = null;
                Cursor = Cursors.WaitCursor;

                if (ugItem.ActiveRow != null) ugItem.ActiveRow.Selected = true;

                if (ugItem.Selected.Rows.Count == 0) return;

                if (_dtTransferItem != null)
                {
                    foreach (UltraGridRow row in ugItem.Selected.Rows)
                    {
                        DataRow[] matches = _dtTransferItem.Select("ItemLookupCode='" + System.Convert.ToString(row.Cells["EntryCode"].Value).Replace("'", "''") + "'");
                        foreach (DataRow dr in matches)
                        {
                            _dtTransferItem.Rows.Remove(dr);
                        }
                    }
                }

                ArrayList ar = new ArrayList();
                foreach (UltraGridRow ugr in ugItem.Selected.Rows)
                {
                    ar.Add((int)ugr.Cells["ID"].Value);
                    if (!minSelRowIndex.HasValue) minSelRowIndex = ugr.Index;
                    if (ugr.Index < minSelRowIndex) minSelRowIndex = ugr.Index;
                }

                foreach (int id in ar) if (BO.Current.Items.Load(id)) BO.Current.Items.Delete(false);
                ugItem.DeleteSelectedRows(false);
                if (ugItem.Rows.Count > minSelRowIndex)
                {
                    ugItem.Rows[System.Convert.ToInt32(minSelRowIndex)].Selected = true;
                    ugItem.ActiveRow = ugItem.Rows[System.Convert.ToInt32(minSelRowIndex)];
                }
                return;
            }
            catch (CancellException)
            { //no action required
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (!spcGMROI.Panel2Collapsed)
            {
                if (cmbGMROI.Value == null)
                    cmbGMROI.Value = 0;
                else
                    cmbGMROI_SelectionChanged(null, null);
            }
        }

        private void cmdItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Compares the row count before and after the item card closes to tell whether a
                // line was actually added.
                int Qty = ugItem.Rows.Count;
                EditItemRowOpen(CardFormAction.Add, 0);
                if (ugItem.Rows.Count > Qty)
                {
                    UltraGridRow cRow = ugItem.ActiveRow;
                    if (cRow == null)
                        return;

                    // A new matrix line keeps its header hidden if the configuration says so, and
                    // the matrix editor opens straight away to fill in its members.
                    if ((OrderEntryType)System.Convert.ToInt32(cRow.Cells["EntryType"].Value) == OrderEntryType.Matrix)
                    {
                        int entryID = System.Convert.ToInt32(cRow.Cells["EntryID"].Value);
                        cRow.Hidden = Global.Session.Config.HideMatrixHeader;
                        MatrixEdit(entryID);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // Focus goes back to the grid even when adding failed.
            ugItem.Select();
        }

        private void cmdItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditItemRow();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugItem.Select();
        }

        /// <summary>
        /// Opens the active line's card, read-only when the order is. If the line is a matrix, the
        /// matrix editor then opens for its EntryID.
        /// </summary>
        private void EditItemRow()
        {
            UltraGridRow cRow = ugItem.ActiveRow;
            if (cRow == null)
                return;
            EditItemRowOpen(ReadOnly ? CardFormAction.Display : CardFormAction.Edit, (int)cRow.Cells["ID"].Value);
            if (ugItem.Rows.Count > 0)
            {
                if (cRow == null)
                    return;

                if ((OrderEntryType)System.Convert.ToInt32(cRow.Cells["EntryType"].Value) == OrderEntryType.Matrix)
                {
                    MatrixEdit(Convert.ToInt32(cRow.Cells["EntryID"].Value));
                }
            }
        }

        /// <summary>
        /// The card gets this order's stamp and offline check flag before OpenRecord, which runs
        /// before the dialog is shown.
        /// </summary>
        private void EditItemRowOpen(CardFormAction action, int ID)
        {
            InitItemCardForm();
            _formItemCard.LastStamp = LastStamp;
            _formItemCard._CHECK_INVOFFLINEFORM = _CHECK_INVOFFLINEFORM;
            // The else below pairs with the ShowDialog check. Cleanup of an unsaved new line
            // therefore happens only when the record opened and the dialog closed other than with
            // OK.
            if (_formItemCard.OpenRecord(action, ID))
                if (_formItemCard.ShowDialog() == DialogResult.OK)
                {
                    // When the dialog closes with OK and a sort column name is stored, its sort
                    // indicator is set back to the kept sort style.
                    if (strColName != string.Empty) ugItem.DisplayLayout.Bands[0].Columns[strColName].SortIndicator = sortStyle;
                }
                // a new line its card did not save is dropped
                else if (_formItemCard.Action == CardFormAction.New)
                    this.BO.Current.Items.Delete();
        }
        #endregion

    }
}
