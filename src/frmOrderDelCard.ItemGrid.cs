/*
 * Sets up and drives the order item grid (ugItem) on a delivery card. Layout setup sizes the
 * visible columns from the grid's width and hides any column it does not list. Row setup colors
 * each row by how much has been received and picks the cell editor for each entry type. Mouse and
 * key handlers send double-clicks, cell buttons and the spacebar to the entry card, item editing
 * or serial number editing. Grid edits never land in the cell directly: BeforeCellUpdate cancels
 * them and writes the value to the business object's current item, which it loads by the row's ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.POP.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using SelneRia.POS.Core.Shared;
using MELDADEX.APP.BO.Contracts;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Resources;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmOrderDelCard : frmOrderBaseCard
    {
        #region Methods

        private void ugItem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // One gray is used for every disabled cell and for the row preview area at the end of
            // this method, so the two stay matched.
            System.Drawing.Color readOnlyBackColor = System.Drawing.Color.Gainsboro;   // Editable fields that are Read-Only use this color.
            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.Yes;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.ViewStyle = ViewStyle.SingleBand;

            e.Layout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed; 
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

            // Width budget for the proportional columns: client width minus a 20 margin and the
            // fixed LineNumber (40), EntryType (35) and ItemType (35) widths. For a 1000-pixel
            // grid this gives 870, so Description (0.25) gets Convert.ToInt32(217.5) = 218 through
            // banker's rounding.
            int iAdjustWidth = ugItem.ClientSize.Width - 20 - 40 - 35 - 35;    // 35 left over column (Itemtype)
            int iMinWidth, iMaxWidth;

            // Any column key not matched below falls to the default case and is hidden and kept
            // out of the column chooser. A new data column only appears once a case is added for
            // it.
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "LineNumber":
                        col.Header.Caption = AppResource.COL_LINE_NO;
                        // The chained assignment pins min, max and width to 40 so the column
                        // cannot be resized. Tag keeps that fixed width.
                        col.MinWidth = col.MaxWidth = col.Width = iMaxWidth = iMinWidth = 40;
                        col.Tag = iMinWidth;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        // In the "#;;#" format the zero section is "#", so a line number of 0
                        // shows as a blank cell instead of "0".
                        col.Format = "#;;#";
                        break;
                    case "DepartmentName":
                        col.Header.Caption = AppResource.MERCH_DEPT;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.1);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "CategoryName":
                        col.Header.Caption = AppResource.MERCH_CATEGORY;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.1);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "EntryType":
                        col.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;
                        col.MinWidth = col.MaxWidth = col.Width = iMaxWidth = iMinWidth = 35;
                        col.Tag = iMinWidth;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        // The value list is looked up by key in the layout's ValueLists, so a list
                        // named "ENTRY" has to be registered before this event runs.
                        col.ValueList = e.Layout.ValueLists["ENTRY"];
                        break;
                    case "EntryCode":
                        col.Header.Caption = AppResource.FRM_SELECT_CODE;
                        col.Width = Convert.ToInt32(iAdjustWidth * .12);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "ItemType":
                        // ItemType shows only its "ITEM" value-list display in a narrow column
                        // with no header text.
                        col.Header.Caption = "";
                        col.MinWidth = col.MaxWidth = col.Width = iMaxWidth = iMinWidth = 35;
                        col.Tag = iMinWidth;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.ValueList = e.Layout.ValueLists["ITEM"];
                        break;
                    // OrderNumber is one of the few cells left enabled. MaxLength caps typed text
                    // at 25 characters, and the edit itself goes through ugItem_BeforeCellUpdate.
                    case "OrderNumber":
                        col.Header.Caption = AppResource.LBL_ORDER_NO;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.12);
                        col.MaxLength = 25;
                        break;
                    case "Description":
                        col.Header.Caption = AppResource.TENDER_COLUMN_DESC;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.25);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.MaxLength = 50;
                       
                        break;
                    case "UOMCode":
                        col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.08);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        break;
                    case "Quantity":
                        col.Header.Caption = AppResource.LBL_QTYORDERED;
                      
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.07);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        break;
                    case "ItemQtyOnHand":
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.Header.Caption = AppResource.LBL_QTYONHAND;
                        
                        break;
                    case "QtyReceived":
                        // Ticket and write-off ticket documents use the issued wording for this
                        // header; every other document type uses the received wording.
                        if (_docType == PurchaseOrderType.Ticket || _docType == PurchaseOrderType.WriteOffTicket)
                        { 
                             col.Header.Caption = AppResource.ORDERCARD_LBL_QTYITD;
                        }
                        else
                        {
                            col.Header.Caption = AppResource.ORDERCARD_LBL_QTYRTD;
                        }
                       
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.07);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        break;
                    // QtyToReceive stays enabled. Its editor style is chosen per row in
                    // UpdateOrderEntryEdit, where serial items get an edit button, so the button
                    // color set here only shows on those rows.
                    case "QtyToReceive":
                        

                        if (_docType == PurchaseOrderType.Ticket || _docType == PurchaseOrderType.WriteOffTicket)
                        {
                            col.Header.Caption = AppResource.COL_QTY_ISS;    
                        }
                        else
                        {
                            col.Header.Caption = AppResource.COL_QTY_RCV;                       
                        }
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.07);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellButtonAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        break;
                    // Editable cost column under the ColumnUnitAmount key. The input mask comes
                    // from FormHelper, and a space prompt char shows unfilled mask positions as
                    // blanks.
                    case ColumnUnitAmount:
                        col.Header.Caption = AppResource.COL_CAPTION_COST;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.1);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;

                        col.MaskInput = FormHelper.GetCurrencyMaskForCost();
                        col.MaskDisplayMode = MaskMode.IncludeLiterals;
                        col.PromptChar = ' ';
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        break;
                    case "ExtendedCostToPost":
                        col.Header.Caption = AppResource.LBL_EXTENDED;
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.12);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        
                        col.MaskInput = FormHelper.GetCurrencyMaskForCost();
                        break;
                    // Hidden but, unlike the default case, still offered in the column chooser.
                    // The same applies to LTQtyReceivingNow below.
                    case "IsSNCellButtonClicked":
                        col.Hidden = true;

                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        break;
                    case "LTQtyReceivingNow":
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        break;
                    case "ExtendedCost":
                        col.Header.Caption = AppResource.INVOICEITEMCARD_LBL_EXTCOST;
                       
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.12);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.MaskInput = FormHelper.GetCurrencyMaskForCost();
                        col.MaskDisplayMode = MaskMode.IncludeLiterals;
                        break;
                    case "Price":
                        col.Header.Caption = AppResource.COL_CAP_PRICE;                      
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.12);
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.Format = "c";
                        break;
                    case "NewPrice":
                        col.Header.Caption = AppResource.COL_CAP_NEW_PRICE;                       
                        col.Width = Convert.ToInt32(iAdjustWidth * 0.12);
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Format = "c";
                        // The mask accepts up to seven integer digits and two decimals. The column
                        // is hidden on write-off tickets.
                        col.MaskInput = "nnnnnnn.nn";
                        col.PromptChar = ' ';
                        col.Hidden = _docType == PurchaseOrderType.WriteOffTicket;
                        break;
                    case "Charges":
                        col.Header.Caption = AppResource.MERCH_CHARGES;
                        col.Format = "c";
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        // This and the next three landed-cost columns are hidden whenever the
                        // session store has UseLandedCost turned off.
                        col.Hidden = !BO.BRule.Session.Store.UseLandedCost;
                        break;
                    case "Ext.Charges":
                        col.Header.Caption = AppResource.LBL_EXT + " " + AppResource.MERCH_CHARGES;
                        col.Format = "c";
                        
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Hidden = !BO.BRule.Session.Store.UseLandedCost;
                        break;
                    case "LandedCost":
                        col.Header.Caption = AppResource.LBL_LANDED_COST;
                       
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Hidden = !BO.BRule.Session.Store.UseLandedCost;
                        col.Format = "c";
                        break;
                    case "Ext.LandedCost":
                        col.Header.Caption = AppResource.LBL_EXT + " " + AppResource.LBL_LANDED_COST;
                        col.Format = "c";
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = readOnlyBackColor;
                        col.Header.Appearance.TextHAlign = HAlign.Right;
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Hidden = !BO.BRule.Session.Store.UseLandedCost;
                        break;
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            // When ExtCommentEnabled returns true, each row shows its Comment field beneath it:
            // indented 50, at most 3 lines, on the read-only gray.
            e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
            e.Layout.Bands[0].AutoPreviewField = "Comment";
            e.Layout.Bands[0].AutoPreviewIndentation = 50;
            e.Layout.Bands[0].AutoPreviewMaxLines = 3;
            e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = readOnlyBackColor;
        }

        private void ugItem_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                #region ItemScan Logic
                // Double-click is ignored entirely while the item scan command is disabled.
                if (!cmdItemScan.Enabled)
                {
                    return;
                }
                #endregion

                // Hit-tests the current mouse position, converted to grid client coordinates, to
                // find the element and row under the cursor.
                System.Drawing.Point p = ugItem.PointToClient(System.Windows.Forms.Control.MousePosition);
                UIElement el = ugItem.DisplayLayout.UIElement.ElementFromPoint(p);
                if (el == null) return;

                UltraGridRow row = (UltraGridRow)el.GetContext(typeof(UltraGridRow));
                if (row == null) return;

                string ColumnName = string.Empty;
                // The column key is read only when the element's parent is a cell button element.
                // A failed cast or a null parent throws, which leaves the name empty.
                try
                {
                    ColumnName = ((ButtonWithStyleUIElement)el.Parent).Column.Key;
                }
                catch (Exception)
                {
                    ColumnName = string.Empty;
                }

                // Only a double-click on an EntryCode cell button opens the entry card. Any other
                // spot on a row, including an EntryCode cell without a button, edits the item row.
                if (ColumnName.Equals("EntryCode"))
                {
                    ShowEntryCard(row);
                }
                else
                {
                    EditItemRow();
                }


            }
            catch (Exception ex)
            {
                // Failures are reported through GlobalRMS.HandleError and are not passed on to the
                // caller.
                GlobalRMS.HandleError(this, ex);
            }

        }

        private void ugItem_AfterRowActivate(object sender, EventArgs e)
        {
            // Each change of active row refreshes the quantity labels and disables cmdformula.
            UpdateItemInfoPanel();
            cmdformula.Enabled = false;

        }

        private void ugItem_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //If row is an inactive item then bold it.
            UpdateOrderEntryColor(e.Row);
            // Runs on every row initialization: UpdateOrderEntryColor sets the text color and
            // UpdateOrderEntryEdit sets per-cell editors. Then any nonzero Inactive value makes
            // the row bold and adds a tooltip.
            UpdateOrderEntryEdit(e.Row);
            if (Convert.ToInt16(e.Row.Cells["Inactive"].Value) != 0)
            {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
                e.Row.ToolTipText = AppResource.LBL_INACTIVE + " " + AppResource.LBL_ITEM;
            }

        }


        private void ugItem_Enter(object sender, EventArgs e)
        {
            // By default set the focus on the QtyToReceive column.
            GridHelper.ActivateGridCell(ugItem, "QtyToReceive");
        }

        /// <summary>
        /// Call methods when user presses a key in ugItem.
        /// </summary>
        private void ugItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared grid key handling runs first. A spacebar press on a QtyToReceive edit-button
            // cell (serial items only) is marked handled, so no space is typed, and opens the
            // serial number editor.
            GridHelper.ActiveCellKeyDown(ugItem, e, true);

            // Code to allow the editing of the QtyToReceive serial numbers via the spacebar.
            if (e.KeyCode == Keys.Space && ugItem.ActiveCell != null && ugItem.ActiveCell.Style == ColumnStyle.EditButton
                && ugItem.ActiveCell.Column.Key.Equals("QtyToReceive"))
            {
                e.Handled = true;
                SerialNumberEdit();
            }
        }

        /// <summary>
        /// Call methods when user clicks cell button in ugItem.
        /// </summary>
        private void ugItem_ClickCellButton(object sender, CellEventArgs e)
        {
            // Item type is read from the active row, not from e.Cell's row.
            var row = ugItem.ActiveRow;

            ItemType type = (ItemType)Convert.ToInt32(row.Cells["ItemType"].Value);

            switch (e.Cell.Column.Key)
            {
                case "QtyToReceive":
                    // The button opens serial editing only for invoice, ticket and write-off
                    // ticket transactions, judged from Global.intTranstype, and only for serial
                    // items.
                    if (Global.intTranstype == (int)Global.PurchaseOrderType.Invoice || Global.intTranstype == (int)Global.PurchaseOrderType.Ticket || Global.intTranstype == (int)Global.PurchaseOrderType.WriteOffTicket)
                        if (type == ItemType.Serial) SerialNumberEdit();
                    break;
                // An EntryCode button click does nothing here; the entry card opens on
                // double-click.
                case "EntryCode":
                    break;

                default:
                    break;
            }
        }

        private void UpdateOrderEntryColor(UltraGridRow row)
        {
            //Color item rows by their received quantity.
            try
            {
                // Only Item entries are colored; comment and matrix rows return early. A
                // conversion failure, such as a DBNull cell, is swallowed and leaves the row's
                // colors unchanged.
                OrderEntryType type = (OrderEntryType)Convert.ToInt32(row.Cells["EntryType"].Value);
                if (type != OrderEntryType.Item)
                    return;
                int lineNumber = Convert.ToInt32(row.Cells["LineNumber"].Value);
                double qtyToReceive = Convert.ToDouble(row.Cells["QtyToReceive"].Value);
                double qtyReceived = Convert.ToDouble(row.Cells["QtyReceived"].Value);
                double quantity = Convert.ToDouble(row.Cells["Quantity"].Value);
                // The color depends on received plus to-receive against ordered quantity. With
                // quantity 10: 0+0 is green, 4+0=4 is red, 4+6=10 is black, and 4+8=12 is dark
                // blue. The zero test comes first, so a zero-quantity line with nothing received
                // is green, not black.
                if (qtyToReceive + qtyReceived == 0)
                    row.Appearance.ForeColor = System.Drawing.Color.Green;
                else if (qtyToReceive + qtyReceived < quantity)
                    row.Appearance.ForeColor = System.Drawing.Color.Red;
                else if (qtyToReceive + qtyReceived == quantity)
                    row.Appearance.ForeColor = System.Drawing.Color.Black;
                else
                    row.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
                // A row whose LineNumber equals int.MaxValue also gets a light yellow background.
                if (lineNumber == int.MaxValue)
                    row.CellAppearance.BackColor = System.Drawing.Color.LightYellow;
            }
            catch { }
        }

        private void UpdateOrderEntryEdit(UltraGridRow row)
        {
            //Make appropriate cells editable between items and comments.
            try
            {
                // Comment and matrix rows get the "BLANK" value list on their quantity and cost
                // cells so no numbers show. QtyToReceive and UnitCost are also disabled on these
                // rows, and matrix rows show the "MATRIX" list in ItemType. Any exception is
                // swallowed.
                OrderEntryType EntryType = (OrderEntryType)Convert.ToInt32(row.Cells["EntryType"].Value);
                switch (EntryType)
                {
                    case OrderEntryType.Comment:
                    case OrderEntryType.Matrix:
                        ValueList blank = ugItem.DisplayLayout.ValueLists["BLANK"];
                        row.Cells["Quantity"].ValueList = blank;
                        row.Cells["QtyReceived"].ValueList = blank;
                        row.Cells["ExtendedCostToPost"].ValueList = blank;
                        UltraGridCell cell = row.Cells["QtyToReceive"];
                        cell.Activation = Activation.Disabled;
                        cell.ValueList = blank;
                        cell = row.Cells["UnitCost"];
                        cell.Activation = Activation.Disabled;
                        cell.ValueList = blank;
                        if (EntryType == OrderEntryType.Matrix)
                            row.Cells["ItemType"].ValueList = ugItem.DisplayLayout.ValueLists["MATRIX"];
                        break;
                    case OrderEntryType.Item:
                        ItemType type = (ItemType)Convert.ToInt32(row.Cells["ItemType"].Value);
                        // EntryCode becomes an edit button only when the row has a nonzero
                        // EntryID. That button element is what ugItem_DoubleClick looks for before
                        // opening the entry card.
                        if (Convert.ToInt32(row.Cells["EntryID"].Value) != 0)
                        {
                            row.Cells["EntryCode"].Style = ColumnStyle.EditButton;
                            row.Cells["EntryCode"].ToolTipText = "Double-click to edit";
                        }
                        // Editor for QtyToReceive: serial items get an edit button that opens the
                        // serial editor. Items with WholeNumber set accept only non-negative
                        // integers; all others accept non-negative decimals.
                        if (type == ItemType.Serial) //ItemType.Serial
                            row.Cells["QtyToReceive"].Style = ColumnStyle.EditButton;
                        else if (Convert.ToBoolean(row.Cells["WholeNumber"].Value))
                            row.Cells["QtyToReceive"].Style = ColumnStyle.IntegerNonNegative;
                        else
                            row.Cells["QtyToReceive"].Style = ColumnStyle.DoubleNonNegative;
                        break;
                }
            }
            catch
            {
            }
        }

        private void UpdateItemInfoPanel()
        {
            var row = ugItem.ActiveRow;
            if (row != null)
            {
                // The labels mirror the active row's on-hand and committed quantities and are
                // cleared when no row is active.
                lblQtyOnHand1.Text = row.Cells["ItemQtyOnHand"].Value.ToString();
                lblQtyCommitted1.Text = row.Cells["ItemQtyCommitted"].Value.ToString();
            }
            else
                lblQtyOnHand1.Text = lblQtyCommitted1.Text = string.Empty;
        }
        private void ShowEntryCard(UltraGridRow cRow)
        {
            try
            {
                if (cRow == null) return;
                // Opens the item card for the row's EntryID through Global.FormCard.
                Global.FormCard.Item(Convert.ToInt32(cRow.Cells["EntryID"].Value));
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Open MatrixEdit Screen
        /// </summary>
        private void MatrixEdit()
        {
            // ID resolution: a matrix row uses its own EntryID, and an item row asks CBOE.Items
            // for its matrix class ID. With no row, or any other entry type, ID stays 0 and the
            // overload returns at once.
            Int32 ID = 0;
            UltraGridRow row = ugItem.ActiveRow;
            if (row != null && (Convert.ToInt32(row.Cells["EntryType"].Value) == (int)OrderEntryType.Matrix))
                ID = Convert.ToInt32(row.Cells["EntryID"].Value);
            if (ID == 0 && row != null && (Convert.ToInt32(row.Cells["EntryType"].Value) == (int)OrderEntryType.Item))
                ID = CBOE.Items.GetMatrixClassID(Convert.ToInt32(row.Cells["EntryID"].Value));
            MatrixEdit(ID);
        }

        /// <summary>
        /// Open MatrixEdit Screen for selected ID 
        /// </summary>
        private void MatrixEdit(Int32 ID)
        {
            // Row synchronization is suspended while the dialog is open and resumed in finally.
            // The matrix form is created once and reused, and its CBO is cleared after each use
            // even when OpenRecord returns false or throws.
            if (ID == 0) return;
            try
            {
                ugItem.SuspendRowSynchronization();
                if (_formMatrixCard == null) _formMatrixCard = new frmOrderMatrixEdit(this.BO);
                if (_formMatrixCard.OpenRecord(CardFormAction.Edit, ID))
                    _formMatrixCard.ShowDialog();
            }
            finally
            {
                if (_formMatrixCard != null)
                    _formMatrixCard.CBO.Clear();
                ugItem.ResumeRowSynchronization();
            }
        }

        /// <summary>
        /// Initialize Order Item Card 
        /// </summary>
        private void InitItemCardForm()
        {
            // Created lazily on first use and then reused, with the document type and
            // cost-visibility flag fixed at creation.
            if (_formItemCard == null)
                _formItemCard = new frmOrderItemCard(this.BO, this, _docType, _canViewCost);
        }


        private void ugItem_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                var row = ugItem.ActiveRow;
                if (row == null) return;
                // The grid update is always cancelled, so the typed value is never stored in the
                // cell directly. It goes to the business object instead, and a DBNull value (a
                // cleared cell) or a failed load of the row's item by ID simply discards the edit.
                e.Cancel = true;

                if ((Convert.IsDBNull(e.NewValue))) return;


                if (!CBOE.Items.Load((int)row.Cells["ID"].Value)) return;

                switch (e.Cell.Column.Key)
                {
                    case "NewPrice":
                        CBO.Current.Items.Current.SetNewPrice(Convert.ToDouble(e.NewValue));
                        break;
                    case "OrderNumber":
                        CBO.Current.Items.Current.OrderNumber = Convert.ToString(e.NewValue);
                        break;
                    case "QtyToReceive":
                        // The quantity is set with the true flag, IsSNCellButtonClicked is set to
                        // 1, and LTQtyReceivingNow gets the same value. The row is then recolored.
                        CBO.Current.Items.Current.SetQtyToReceive(Convert.ToDouble(e.NewValue), true);
                        CBO.Current.Items.Current.SetIsSNCellButtonClicked(1);
                        CBO.Current.Items.Current.SetLTQtyReceivingNow(Convert.ToDouble(e.NewValue));
                        UpdateOrderEntryColor(row);

                        break;
                    case "UnitCost":
                    // The UnitCost and ColumnUnitAmount keys both go to SetUnitCost as a decimal.
                    case ColumnUnitAmount:
                        CBO.Current.Items.Current.SetUnitCost(Convert.ToDecimal(e.NewValue));
                        break;
                }

            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                // Validation failures show their message through GlobalRMS.HandleValidation, a
                // CancellException is ignored silently, and any other error goes to HandleError.
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #endregion

    }
}
