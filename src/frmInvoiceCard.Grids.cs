/*
 * Lays out and runs the invoice card's two line grids, one for items and one for charges. It
 * covers column layout, per-row edit locks and colours, double-click and Ctrl+click handling, and
 * the add, edit, delete and match buttons. InitializeRow on both grids passes each row through
 * UpdateOrderEntryEdit, which uses CBOE to load the entry behind the row. Item-grid cell edits are
 * cancelled in BeforeCellUpdate and replayed as setter calls on BO's current item. Dialog edits go
 * through one lazily created frmInvoiceItemCard that shares BO and this form. Most button handlers
 * end by calling UpdateFieldKey and returning focus to the item grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP
{
    public partial class frmInvoiceCard : frmOrderBaseCard
    {
        #region Grid events

        /// <summary>
        /// Runs when the item grid's layout is built. It turns off in-grid add, delete and column
        /// selection, keeps a single band, and sets a caption, width and edit rule for each known
        /// column key.
        /// </summary>
        private void ugItem_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Gainsboro marks cells the user cannot type into; each NoEdit column below also gets
            // this back colour.
            Color _gridEditColor = Color.Gainsboro;
            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.ViewStyle = ViewStyle.SingleBand;


            // The space left after the fixed-width columns and margins is shared out by fraction.
            // The fractions of the flexible columns below add up to 1.00, so a client width of
            // 1000 leaves 870, and Description gets Convert.ToInt32(870 * 0.26) = 226.
            int _gridWidth = this.ugItem.ClientSize.Width - 20 - 40 - 35 - 35;
            foreach (UltraGridColumn oColumn in e.Layout.Bands[0].Columns )
            {
                switch(oColumn.Key)
                {
                    // Fixed-width columns set Width, MinWidth and MaxWidth to the same value so
                    // the auto-fit below cannot stretch or shrink them; Tag keeps that width as
                    // well.
                    case "LineNumber":
                        oColumn.Header.Caption=AppResource.COL_LINE_NO;
                        int _Width = 40;
                        int _Min = _Width;
                        int _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                        oColumn.Tag = _Min;
                        oColumn.CellAppearance.TextHAlign = HAlign.Right;
                        oColumn.Format = "#;;#"; // show only positive integers
                        break;
                    case "EntryType":
                        oColumn.Header.Caption=AppResource.SUPPLIER_COLUMN_TYPE;
                        _Width = 35;
                        _Min = _Width;
                        _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                        oColumn.Tag = _Min;
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        // The ENTRY value list shows the numeric entry type as display text while
                        // the stored value stays an integer.
                        oColumn.ValueList = e.Layout.ValueLists["ENTRY"];
                     break;
                    case "EntryCode":
                        oColumn.Header.Caption=AppResource.FRM_SELECT_CODE;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.12 );
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "ItemType":
                        // The item type column has an empty caption and shows its value through
                        // the ITEM value list.
                        oColumn.Header.Caption="";
                        _Width = 35;
                        _Min = _Width;
                        _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                        oColumn.Tag = _Min;
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.ValueList = e.Layout.ValueLists["ITEM"];

                     break;
                    case "OrderNumber":
                        oColumn.Header.Caption=AppResource.LBL_ORDER_NO;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.12 );
                        // MaxLength caps what can be typed in the cell at 25 characters.
                        oColumn.MaxLength = 25;
                     break;
                    case "Description":
                        oColumn.Header.Caption=AppResource.TENDER_COLUMN_DESC;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.26 );
                        oColumn.MaxLength = 50;
                     break;
                    case "UOMCode":
                        oColumn.Header.Caption=AppResource.SUPPLIERDIS_LBL_UOM;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.10 );
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                     break;
                    case "Quantity":
                        oColumn.Header.Caption=AppResource.LBL_QUANTITY;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.08 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right ;
                     break;
                    case "UnitCost":
                        oColumn.Header.Caption=AppResource.COL_CAPTION_COST;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.11 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right ;
                        // The currency mask only constrains typing; a space as prompt character
                        // keeps unfilled positions blank instead of showing the default prompt.
                        oColumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        oColumn.PromptChar  = ' ';
                     break;
                    case "BIDPrice":
                        oColumn.Header.Caption = AppResource.ORDERITEMCARD_CHK_BID;
                        // The bid flag is drawn as a check box, and its value reaches BO through
                        // SetBIDPrice in BeforeCellUpdate.
                        oColumn.Style = ColumnStyle.CheckBox;
                        _Width = 30;
                        _Min = _Width;
                        _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                     break;
                    case "ExtendedCost":
                        oColumn.Header.Caption=AppResource.LBL_EXTENDED;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.12 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right;
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.Format = "c";
                     break;
                    case "ItemTaxCode":
                        oColumn.Header.Caption=AppResource.COL_TAX_CODE;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.09 );
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                     break;
                    // Any column not named above is hidden, so a new data column stays invisible
                    // until a case is added here.
                    default:
                     oColumn.Hidden = true;
                     break;
                }
            }

            // ResizeAllColumns scales every column to fill the grid, so the widths set above act
            // as proportions more than exact pixels; the fixed columns stay put through their min
            // and max.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // When ExtCommentEnabled returns true, each row's Comment value is shown under it,
            // indented 50 pixels and cut to three lines. The preview takes the grid's own back
            // colour so it doesn't look like a separate row.
            e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
            e.Layout.Bands[0].AutoPreviewField = "Comment";
            e.Layout.Bands[0].AutoPreviewIndentation = 50;
            e.Layout.Bands[0].AutoPreviewMaxLines = 3;
            e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = e.Layout.Appearance.BackColor ;

        }

        /// <summary>
        /// Hit-tests the mouse position so a double-click opens the item card only when it lands on
        /// a row, not on a header, scroll bar or empty area.
        /// </summary>
        private void ugItem_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // MousePosition is in screen coordinates and ElementFromPoint expects grid client
                // coordinates, so the point is converted first.
                System.Drawing.Point _UGPt = this.ugItem.PointToClient(Control.MousePosition);
                Infragistics.Win.UIElement _UIElement = ugItem.DisplayLayout.UIElement.ElementFromPoint(_UGPt);
                if (null != _UIElement)
                {
                    UltraGridRow row = (UltraGridRow)_UIElement.GetContext(typeof(UltraGridRow));
                    // The hit row is only used as a presence check; EditItemRow then opens the
                    // grid's active row.
                    if (null != row) EditItemRow();
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        /// <summary>
        /// Fires for each row as it is created or refreshed, so per-row locks and colours are
        /// re-applied whenever the data behind a row changes.
        /// </summary>
        private void ugItem_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UpdateOrderEntryEdit(e.Row);
        }

        private void ugItem_Enter(object sender, EventArgs e)
        {
            // Moving focus into the grid puts the cursor on the Quantity cell, the first field a
            // user normally changes.
            GridHelper.ActivateGridCell(ugItem, "Quantity", false);
        }

        private void ugItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling for the active cell is left to GridHelper, with true passed as its
            // third argument.
            GridHelper.ActiveCellKeyDown(ugItem, e, true);
        }

        /// <summary>
        /// Each change of active row refreshes the receipt details shown beside the item grid.
        /// </summary>
        private void ugItem_AfterRowActivate(object sender, EventArgs e)
        {
            UpdateItemInfoPanel();
        }

        /// <summary>
        /// Builds the charge grid's layout in the same way as the item grid, with a smaller set of
        /// columns. It has no item type or bid column, so a different set of fixed widths is
        /// subtracted and different fractions are used.
        /// </summary>
        private void ugCharge_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Color _gridEditColor = Color.Gainsboro;
            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.ViewStyle = ViewStyle.SingleBand;


            // Only the line number and entry type widths are subtracted here. The flexible
            // fractions again total 1.00: 0.15 + 0.15 + 0.30 + 0.08 + 0.11 + 0.12 + 0.09.
            int _gridWidth = this.ugItem.ClientSize.Width - 20 - 40 - 35;
            foreach (UltraGridColumn oColumn in e.Layout.Bands[0].Columns )
            {
                switch(oColumn.Key)
                {
                    case "LineNumber":
                        oColumn.Header.Caption=AppResource.COL_LINE_NO;
                        int _Width = 40;
                        int _Min = _Width;
                        int _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                        oColumn.Tag = _Min;
                        oColumn.CellAppearance.TextHAlign = HAlign.Right;
                        oColumn.Format = "#;;#"; // show only positive integers
                        break;
                    case "EntryType":
                        oColumn.Header.Caption=AppResource.LBL_TYPE;
                        _Width = 35;
                        _Min = _Width;
                        _Max = _Width;
                        oColumn.Width = _Width;
                        oColumn.MaxWidth = _Max;
                        oColumn.MinWidth = _Min;
                        oColumn.Tag = _Min;
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.ValueList = e.Layout.ValueLists["ENTRY"];
                     break;
                    case "EntryCode":
                        oColumn.Header.Caption=AppResource.FRM_SELECT_CODE;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.15 );
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        break;
                    case "OrderNumber":
                        oColumn.Header.Caption=AppResource.LBL_ORDER_NO;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.15 );
                        oColumn.MaxLength = 25;
                     break;
                    case "Description":
                        oColumn.Header.Caption=AppResource.POLE_COLUMN_DESCRIPTION;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.30 );
                        oColumn.MaxLength = 50;
                     break;
                    case "Quantity":
                        oColumn.Header.Caption=AppResource.LBL_QUANTITY;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.08 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right ;
                     break;
                    case "UnitCost":
                        oColumn.Header.Caption=AppResource.COL_CAPTION_COST;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.11 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right ;
                        // Unlike the item grid, the charge unit cost also carries the "c" currency
                        // format for display, while the mask governs input.
                        oColumn.Format = "c";
                        oColumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        oColumn.PromptChar  = ' ';
                     break;
                    case "ExtendedCost":
                        oColumn.Header.Caption=AppResource.LBL_EXTENDED;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.12 );
                        oColumn.CellAppearance.TextHAlign = HAlign.Right;
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                        oColumn.Format = "c";
                     break;
                    case "ItemTaxCode":
                        oColumn.Header.Caption=AppResource.COL_TAX_CODE;
                        oColumn.Width = Convert.ToInt32(_gridWidth * 0.09 );
                        oColumn.CellActivation = Activation.NoEdit;
                        oColumn.CellAppearance.BackColor = _gridEditColor;
                     break;
                    default:
                     oColumn.Hidden = true;
                     break;
                }
            }

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
            e.Layout.Bands[0].AutoPreviewField = "Comment";
            e.Layout.Bands[0].AutoPreviewIndentation = 50;
            e.Layout.Bands[0].AutoPreviewMaxLines = 3;
            e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = e.Layout.Appearance.BackColor ;

        }

        /// <summary>
        /// Same hit test as the item grid; a double-click on a charge row opens EditChargeRow, and
        /// a double-click elsewhere does nothing.
        /// </summary>
        private void ugCharge_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                System.Drawing.Point _UGPt = this.ugCharge.PointToClient(Control.MousePosition);
                Infragistics.Win.UIElement _UIElement = ugCharge.DisplayLayout.UIElement.ElementFromPoint(_UGPt);
                if (null != _UIElement)
                {
                    UltraGridRow row = (UltraGridRow)_UIElement.GetContext(typeof(UltraGridRow));
                    if (null != row) EditChargeRow();
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        /// <summary>
        /// Charge rows go through the same per-row rules as item rows, so a charge entry's code
        /// becomes a button when it links to a record.
        /// </summary>
        private void ugCharge_InitializeRow(object sender, InitializeRowEventArgs e)
        {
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

        /// <summary>
        /// Called whenever a charge row becomes active; the panel update it calls has an empty
        /// body.
        /// </summary>
        private void ugCharge_AfterRowActivate(object sender, EventArgs e)
        {
            UpdateChargeInfoPanel();
        }

        #endregion

        #region InfoPanel

        /// <summary>
        /// Fills the receipt details panel for the active item row. The labels are cleared first,
        /// so a missing row, a failed load or a non-received entry leaves them blank.
        /// </summary>
        private void UpdateItemInfoPanel()
        {
            lblItemCost1.Text = lblItemCostDel1.Text = lblReceiptNo1.Text = lblQtyReceived1.Text = string.Empty;
            try
            {
                DataRowView _currentRow = null;
                // With no active row, null is passed to Load, and the rest of the panel depends on
                // what Load returns for that.
                if (ugItem.ActiveRow != null) _currentRow = ugItem.ActiveRow.ListObject as DataRowView;
                if (CBOE.Items.Load(_currentRow))
                {
                    boInvoice.borInvoiceItemEntry enItemEntry = CBOE.Items.Current;
                    // Receipt number, quantity received but not invoiced, and the two unit costs
                    // only make sense for lines matched to received items, so other entry types
                    // keep empty labels.
                    if (enItemEntry.EntryType == OrderEntryType.RecItems)
                    {
                        lblReceiptNo1.Text = enItemEntry.ReceiptNumberCode;
                        lblQtyReceived1.Text = enItemEntry.QtyRecNotInv.ToString();
                        lblItemCostDel1.Text = enItemEntry.UnitCostRMSRec.ToString();
                        lblItemCost1.Text = enItemEntry.UnitCostRMS.ToString();
                    }
                    // The ribbon ITEM tool is enabled only for lines linked to an order or a
                    // receipt, such as OrderID 0 with ReceiptID 57. When both are 0 it is
                    // disabled, and when Load fails the tool keeps its previous state.
                    if (enItemEntry.OrderID != 0 || enItemEntry.ReceiptID != 0) this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["ITEM"].SharedProps.Enabled = true;
                    else this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["ITEM"].SharedProps.Enabled = false;
                }
            }
            catch { ;}
        }

        private void UpdateChargeInfoPanel()
        {
        }

        /// <summary>
        /// Applies entry-type rules to one grid row: it locks cost cells for free items, turns
        /// linked entry codes into buttons, and colours received-item lines against their receipt
        /// figures. Any exception, such as a non-numeric EntryType, leaves the row with whatever
        /// settings were applied before it.
        /// </summary>
        private void UpdateOrderEntryEdit(UltraGridRow row)
        {
            try
            {
                OrderEntryType _Type = (OrderEntryType)(System.Convert.ToInt32(row.Cells["EntryType"].Value));
                switch (_Type)
                {
                    // A free item has no price, so the BLANK value list hides the numbers in
                    // ExtendedCost, Quantity and UnitCost, and those cells plus BIDPrice are made
                    // read-only. The value list is taken from the item grid's layout.
                    case OrderEntryType.ItemFree:
                        {
                            ValueList _valueList = this.ugItem.DisplayLayout.ValueLists["BLANK"];
                            row.Cells["ExtendedCost"].ValueList = _valueList;
                            UltraGridCell _cell = row.Cells["Quantity"];
                            _cell.Activation = Activation.NoEdit; _cell.ValueList = _valueList;
                            _cell = row.Cells["UnitCost"];
                            _cell.Activation = Activation.NoEdit; _cell.ValueList = _valueList;
                            _cell = row.Cells["BIDPrice"];
                            _cell.Activation = Activation.NoEdit;
                        }
                        break;
                    case OrderEntryType.RecItems:
                    case OrderEntryType.ChargeAmount:
                        // An EntryID of 0 means no linked record, so the code stays a plain cell.
                        // A non-zero ID gets a button style, which is what lets the
                        // ClickCellButton handlers open the linked card.
                        if (System.Convert.ToInt32(row.Cells["EntryID"].Value) != 0)
                            row.Cells["EntryCode"].Style = ColumnStyle.Button;
                        break;
                }
                // Colouring compares the invoice line with what was received: Quantity turns red
                // when more is invoiced than remains uninvoiced, for example 12 against 10.
                if (_Type == OrderEntryType.RecItems)
                {
                    Color ForeColorQty = Color.Black;
                    Color ForeColorCost = Color.Black;
                    if (CBOE.Items.Load(row.ListObject as DataRowView))
                    {
                        boInvoice.borInvoiceItemEntry enItemEntry = CBOE.Items.Current;
                        if (enItemEntry.Quantity > enItemEntry.QtyRecNotInv) ForeColorQty = Color.Red;
                        decimal nRMSCost = enItemEntry.UnitCostRMS;
                        decimal nDelCost = enItemEntry.UnitCostRMSRec;
                        // Cost turns green when the received cost beats the RMS cost and red in
                        // the opposite case, so 5.00 RMS against 4.50 received is red; equal costs
                        // stay black.
                        if (nDelCost > nRMSCost) ForeColorCost = Color.Green;
                        if (nRMSCost > nDelCost) ForeColorCost = Color.Red;
                    }
                    // Both colours are written on every pass, so a row that no longer differs goes
                    // back to black when it is re-initialized.
                    row.Cells["Quantity"].Appearance.ForeColor = ForeColorQty;
                    row.Cells["UnitCost"].Appearance.ForeColor = ForeColorCost;
                }
            }
            catch
            {
            }
        }

        #endregion
  
        #region ShowEntryCard

        /// <summary>
        /// Opens the linked card only for a Ctrl+click on the EntryCode button; a plain click or a
        /// click on any other button is ignored. The ITEM tool is also enabled before the card
        /// opens.
        /// </summary>
        private void ugItem_ClickCellButton(object sender, CellEventArgs e)
        {
            if (Control.ModifierKeys!=Keys.Control) return;
            if (!e.Cell.Column.Key.Equals("EntryCode")) return;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["ITEM"].SharedProps.Enabled = true;
            ShowEntryCard(e.Cell.Row);
        }

        /// <summary>
        /// Same Ctrl+click rule as the item grid, without touching the ribbon tool.
        /// </summary>
        private void ugCharge_ClickCellButton(object sender, CellEventArgs e)
        {
            if (Control.ModifierKeys!=Keys.Control) return;
            if (!e.Cell.Column.Key.Equals("EntryCode")) return;
            ShowEntryCard(e.Cell.Row); 
        }
        
        /// <summary>
        /// Opens the card for the record a row links to, chosen by entry type: received items open
        /// the item card and charge amounts open the charge card. Other types, such as free items,
        /// open nothing, and a null row returns at once.
        /// </summary>
        private void ShowEntryCard(UltraGridRow cRow)
        {
            if (null == cRow) return;
            try
            {
                int intID = Convert.ToInt32(cRow.Cells["EntryID"].Value);
                OrderEntryType _Opt = (OrderEntryType)(Convert.ToInt32(cRow.Cells["EntryType"].Value));
                switch(_Opt)
                {
                    case OrderEntryType.RecItems: 
                        Global.FormCard.Item(intID); 
                        break;
                    case OrderEntryType.ChargeAmount: 
                        Global.FormCard.Charge(intID); 
                        break;
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        #endregion

        #region Edit Item

        /// <summary>
        /// Creates the item card once and reuses it for every later add or edit. It is built with
        /// BO and this form, so all edits act on the same invoice object.
        /// </summary>
        private void InitItemCardForm()
        {
            if (null == _formItemCard) _formItemCard = new frmInvoiceItemCard(BO, this);
        }

        /// <summary>
        /// Routes a grid cell edit into the business object rather than letting the grid write the
        /// cell. e.Cancel is set before any work, so every path, including errors and unlisted
        /// columns, leaves the grid value untouched by the grid itself.
        /// </summary>
        private void ugItem_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                // The entry is found through the grid's active row and its ID cell, not through
                // e.Cell.Row.
                UltraGridRow row = this.ugItem.ActiveRow;
                if (null == row) return;
                e.Cancel = true;
                // A DBNull new value, such as a cleared cell, is dropped with the edit already
                // cancelled.
                if (Convert.IsDBNull(e.NewValue)) return;

                // If the entry for the row's ID cannot be loaded, nothing is written.
                if (!BO.Current.Items .Load((int)row.Cells["ID"].Value)) return;
                switch (e.Cell.Column.Key)
                {
                    case "LineNumber":
                        BO.Current.Items.Current.LineNumber = Convert.ToInt32(e.NewValue);
                        break;
                    case "OrderNumber":
                        BO.Current.Items.Current.OrderNumber = Convert.ToString(e.NewValue);
                        break;
                    case "Description":
                        BO.Current.Items.Current.Description = Convert.ToString(e.NewValue);
                        break;
                    case "Quantity":
                        // Quantity, cost and bid go through setter methods rather than plain
                        // properties, and these may raise ValidationException. That exception is
                        // reported to the user through HandleValidation, while CancellException
                        // ends the edit quietly.
                        BO.Current.Items.Current.SetQuantity(Convert.ToDouble(e.NewValue));
                        break;
                    case "UnitCost":
                        BO.Current.Items.Current.SetUnitCost(Convert.ToDecimal(e.NewValue));
                        break;
                    case "BIDPrice":
                        BO.Current.Items.Current.SetBIDPrice(Convert.ToBoolean(e.NewValue));
                        break;
                }
            }
            catch (CancellException) { ;}
            catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        #endregion

        #region Common Buttons Click

        /// <summary>
        /// Deletes the selected item rows after a Yes/No confirmation.
        /// </summary>
        private void cmdItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Marking the active row selected means a single highlighted row is deleted even
                // when the user hasn't explicitly selected it.
                if (ugItem.ActiveRow != null) ugItem.ActiveRow.Selected = true;
                if (ugItem.Selected.Rows.Count == 0) return;
                if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.No) return;

                // IDs are copied out before any delete, so the loop never walks the selected-rows
                // collection while deletions change the bound data. An ID that no longer loads is
                // skipped.
                System.Collections.ArrayList _ids = new System.Collections.ArrayList();
                foreach (UltraGridRow gridRow in ugItem.Selected.Rows) _ids.Add((int)(gridRow.Cells["ID"].Value));
                foreach (int _ID in _ids)
                    if (BO.Current.Items.Load(_ID)) BO.Current.Items.Delete();

            }
            catch (CancellException) { ;}
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            // Runs after a finished or failed delete, but not after the early returns for an empty
            // selection or a No answer.
            UpdateFieldKey();
            ugItem.Select();
        }

        /// <summary>
        /// Opens the receipt-lines dialog used to match invoice lines to deliveries. The dialog
        /// form is created and given this invoice once, then reused on later clicks.
        /// </summary>
        private void cmdMatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == _formDelEntries)
                {
                    _formDelEntries = Global.FormApp.GetReceiptLines(true);
                    _formDelEntries.InitInvoice(BO);
                }
                // Covers the case where GetReceiptLines returned null, so nothing is opened.
                if (null == _formDelEntries) return;
                // The && chain means Open is tried only after CheckInvoice passes, and the dialog
                // is shown only when both succeed.
                if (_formDelEntries.CheckInvoice() && _formDelEntries.Open(_lastStamp)) _formDelEntries.ShowDialog();
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            UpdateFieldKey();
            ugItem.Select();
        }

        private void cmdItemAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new line is opened with INSERT and ID 0, because no entry exists yet.
                EditItemRowOpen(CardFormAction.INSERT, 0);
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            UpdateFieldKey();
            ugItem.Select();
        }


        private void cmdItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditItemRow();
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            UpdateFieldKey();
            ugItem.Select();
        }

        /// <summary>
        /// Opens the active item row in the card, or does nothing without an active row. A
        /// read-only invoice opens the card with CANCEL instead of UPDATE.
        /// </summary>
        private void EditItemRow()
        {
            UltraGridRow row = this.ugItem.ActiveRow;
            if (null == row) return;
            EditItemRowOpen(this.ReadOnly ? CardFormAction.CANCEL : CardFormAction.UPDATE, (int)row.Cells["ID"].Value);
        }

        /// <summary>
        /// Shows the item card for one line. LastStamp is copied in before the record is opened,
        /// and the dialog is shown only when OpenRecord succeeds.
        /// </summary>
        private void EditItemRowOpen(CardFormAction action, int ID)
        {
            InitItemCardForm();
            _formItemCard.LastStamp = this.LastStamp;
            // A new line the card started in the invoice is dropped when the card closes without saving it.
            if (_formItemCard.OpenRecord(action, ID) && _formItemCard.ShowDialog() != DialogResult.OK && _formItemCard.Action == CardFormAction.New)
                BO.Current.Items.Delete();
        }

        #endregion

        #region Edit Charge

        /// <summary>
        /// Creates the charge card once, with the same BO and owner as the item card, and keeps it
        /// for reuse.
        /// </summary>
        private void InitChargeCardForm()
        {
            if (null == _formChargeCard) _formChargeCard = new frmInvoiceChargeCard(BO, this);
        }

        #endregion
    }
}
