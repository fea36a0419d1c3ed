/*
 * Drives the order card's toolbar and its item grid from the order that is loaded.
 * UpdateToolbarStatus reads CBOE's document type, order status and delivery status, together with
 * ReadOnly and Action. From these it decides which ribbon tools are visible or enabled and how the
 * status button is labelled and tagged. The grid's InitializeLayout handler sets band-wide
 * behaviour and calls ResizeGridColumns, which gives each known column its caption, width,
 * editability and format from the grid's current width; for purchase orders it then applies a
 * saved list layout through _gvm. Double-clicking a row either opens the entry card, when the
 * click lands on the EntryCode cell button, or edits the row.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        /// <summary>
        /// Sets toolbar state from the loaded order by overwriting properties instead of resetting
        /// them all first. A property that a branch leaves alone keeps the value an earlier call
        /// gave it; for example, tbbStatus Enabled is assigned only in the open-delivery branches
        /// of OPN and REJ. Call it again after the order status, delivery status or ReadOnly
        /// changes.
        /// </summary>
        private void UpdateToolbarStatus()
        {
            // The ListOptions group is shown only for PO document types and is hidden for every
            // other type.
            _toolBar.Ribbon.Tabs["HOME"].Groups["ListOptions"].Visible = CBOE.DocType == PurchaseOrderType.PO;
            // Copying is offered only for an order that is editable and still in MGL status.
            tbbCopyOrder.SharedProps.Visible = !ReadOnly && CBOE.OrderStatus == POAndTransferOrderStatus.MGL;
            tbpHistory.SharedProps.Visible = !(Action == CardFormAction.DUPLICATE);
            tbbFind.SharedProps.Visible = true;
            tbbFind.SharedProps.Caption = "Find";
            tbbFind.SharedProps.AppearancesSmall.Appearance.Image = AppResource.FIND;

            // When shipped orders may not be changed, the top toolbar dock area is disabled, and
            // so is every control on the first three tab pages. ultraTC must have at least three
            // tabs or Tabs[2] fails. Nothing in this method re-enables these controls once the
            // condition no longer holds.
            if (IsNotAllowChangePOWhenShipped())
            {
                foreach (Control control in Controls)
                {
                    // The dock area is found by its designer name, so renaming it makes this loop
                    // match nothing and leaves the toolbar enabled.
                    if (control.Name == "_frmBase_Toolbars_Dock_Area_Top")
                    {
                        control.Enabled = false;
                        break;
                    }
                }

                foreach (Control c in ultraTC.Tabs[0].TabPage.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in ultraTC.Tabs[1].TabPage.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in ultraTC.Tabs[2].TabPage.Controls)
                {
                    c.Enabled = false;
                }
            }

            // A read-only order loses the status and function tools but can still be delivered or
            // shipped. Deliver is shown for OPN or REJ orders whose delivery status is not CLD,
            // and Ship only for OPN. Example: a REJ order with delivery OPN shows Deliver but not
            // Ship.
            if (ReadOnly)
            {
                tbbStatus.SharedProps.Visible = false;
                tbpFunction.SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = false;

                tbbDeliver.SharedProps.Visible = (CBOE.OrderStatus == POAndTransferOrderStatus.OPN || CBOE.OrderStatus == POAndTransferOrderStatus.REJ) && !(CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.CLD);
                ShowShipButtonTool(CBOE.OrderStatus == POAndTransferOrderStatus.OPN && !(CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.CLD));
            }
            else
            {
                // A status other than the four cases below changes nothing in the switch, so apart
                // from the FUNC group every tool keeps the state the previous call left.
                _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = true;
                switch (CBOE.OrderStatus)
                {
                    #region MGL
                    case POAndTransferOrderStatus.MGL:
                        tbbStatus.SharedProps.Visible = true;
                        tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = AppResource.RELEASEORDER;
                        tbbStatus.SharedProps.Caption = AppResource.LBL_RELEASE;
                        tbbStatus.SharedProps.Tag = OrderStatus.MGL;
                        // These Properties images are assigned last, so they are what the button
                        // shows in place of the AppResource image set above.
                        tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.release_3_24;
                        tbbStatus.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.release_3_48;

                        tbpFunction.SharedProps.Visible = true;
                        // Cost calculation is enabled only for MGL orders; the OPN and REJ
                        // branches disable it.
                        tbbFuncCalcCost.SharedProps.Enabled = true;
                        tbbDeliver.SharedProps.Visible = false;
                        ShowShipButtonTool(false);
                        break;
                    #endregion

                    #region OPN
                    // For OPN, the status button depends on delivery status. While delivery is OPN
                    // the button reads Open, carries OrderStatus.APR and is enabled only when
                    // OtherStoreId is 0. Otherwise it takes the LBL_COMPLETE caption and carries
                    // OrderStatus.REJ.
                    case POAndTransferOrderStatus.OPN:
                        tbbStatus.SharedProps.Visible = true;
                        if (CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.OPN)
                        {
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = AppResource.EDITORDER;
                            tbbStatus.SharedProps.Caption = "Open";
                            tbbStatus.SharedProps.Tag = OrderStatus.APR;
                            tbbStatus.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Edit_record_5_48;
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Edit_record_5_24;

                            tbbStatus.SharedProps.Enabled = CBOE.OtherStoreId == 0;
                        }
                        else
                        {
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = AppResource.COMPLETEORDER;
                            tbbStatus.SharedProps.Caption = AppResource.LBL_COMPLETE;
                            tbbStatus.SharedProps.Tag = OrderStatus.REJ;
                            tbbStatus.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.complete_2_24;
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.complete_2_24;
                        }

                        tbpFunction.SharedProps.Visible = true;
                        tbbFuncCalcCost.SharedProps.Enabled = false;
                        // Ship follows Deliver here, so both appear unless the delivery status is
                        // CLD.
                        tbbDeliver.SharedProps.Visible = !(CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.CLD);
                        ShowShipButtonTool(tbbDeliver.SharedProps.Visible);
                        break;
                    #endregion

                    #region CPT
                    // A CPT order shows none of the status, function, Deliver or Ship tools.
                    case POAndTransferOrderStatus.CPT:
                        tbbStatus.SharedProps.Visible = false;
                        tbpFunction.SharedProps.Visible = false;
                        tbbDeliver.SharedProps.Visible = false;
                        ShowShipButtonTool(false);
                        break;
                    #endregion

                    #region REJ
                    // REJ matches OPN for the status button and for Deliver, but Ship stays hidden
                    // whatever the delivery status.
                    case POAndTransferOrderStatus.REJ:

                        tbbStatus.SharedProps.Visible = true;
                        if (CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.OPN)
                        {
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = AppResource.EDITORDER;
                            tbbStatus.SharedProps.Caption = "Open";
                            tbbStatus.SharedProps.Tag = OrderStatus.APR;
                            tbbStatus.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Edit_record_5_48;
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Edit_record_5_24;

                            tbbStatus.SharedProps.Enabled = CBOE.OtherStoreId == 0;
                        }
                        else
                        {
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = AppResource.COMPLETEORDER;
                            tbbStatus.SharedProps.Caption = AppResource.LBL_COMPLETE;
                            tbbStatus.SharedProps.Tag = OrderStatus.REJ;
                            tbbStatus.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.complete_2_24;
                            tbbStatus.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.complete_2_24;
                        }

                        tbpFunction.SharedProps.Visible = true;
                        tbbFuncCalcCost.SharedProps.Enabled = false;
                        tbbDeliver.SharedProps.Visible = !(CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.CLD);
                        ShowShipButtonTool(false);
                        break;
                        #endregion
                }
            }
        }

        private void SelectActiveGrid()
        {
            if (!Visible || ultraTC.SelectedTab == null) return;
        }

        /// <summary>
        /// Sets band-wide grid behaviour: rows can be added but not deleted, columns cannot be
        /// selected, a header click sorts by that one column, and summaries appear in a fixed area
        /// at the bottom.
        /// </summary>
        private void ugItem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.Yes;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            e.Layout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            e.Layout.Override.WrapHeaderText = DefaultableBoolean.True;
            e.Layout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

            // Only one row scroll region is allowed, so the grid cannot be split into
            // independently scrolling row areas.
            e.Layout.MaxRowScrollRegions = 1;
            e.Layout.Scrollbars = Scrollbars.Both;
            // Captions and widths are applied after the overrides above and before the saved
            // layout below.
            ResizeGridColumns();
            // The row preview shows up to three lines of the Comment field, indented 50 pixels,
            // when ExtCommentEnabled allows it. The field is bound only if the band has a Comment
            // column, and the preview background is matched to the grid's own background.
            e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
            if (e.Layout.Bands[0].Columns.Exists("Comment"))
                e.Layout.Bands[0].AutoPreviewField = "Comment";
            e.Layout.Bands[0].AutoPreviewIndentation = 50;
            e.Layout.Bands[0].AutoPreviewMaxLines = 3;
            e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = e.Layout.Appearance.BackColor;
            // With deferred scrolling, rows move only when the scroll thumb is released, not while
            // it is dragged.
            e.Layout.ScrollStyle = ScrollStyle.Deferred;
            // Only purchase orders restore a saved list layout. Data keyed by FormName is loaded
            // first, then the layout, the settings and the view reset are applied in that order.
            // This tests the _docType field, not the CBOE.DocType that UpdateToolbarStatus uses.
            if (_docType == PurchaseOrderType.PO)
            {
                _gvm.Data.Load(FormName);
                _gvm.ApplyListLayout();
                _gvm.ApplyListSetting();
                _gvm.ResetView();
            }
        }

        /// <summary>
        /// Sets each column of the first band's caption, width, editability, format and summary
        /// rule, chosen by column key. Proportional widths are fractions of the grid width less 50,
        /// and a negative result is replaced by 100. Example: a grid 1050 wide gives a base of
        /// 1000, so LineNumber gets 40, DepartmentName 80 and Description 120. A grid 30 wide gives
        /// a base of 100, so LineNumber gets 4. Fixed widths of 35, 170 and 30 ignore the grid
        /// size.
        /// </summary>
        private void ResizeGridColumns()
        {
            // This shared background marks the NoEdit columns below.
            var backcolor = Color.Gainsboro;
            var panelWidth = ugItem.Width - 50;
            if (panelWidth < 0) panelWidth = 100;

            foreach (var col in ugItem.DisplayLayout.Bands[0].Columns)
            {
                col.Header.Appearance.TextHAlign = HAlign.Center;
                switch (col.Key)
                {
                    case "LineNumber":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        // Spaces become line breaks, so the caption stacks one word per line in
                        // the narrow column.
                        col.Header.Caption = AppResource.COL_LINE_NO.Replace(" ", "\r\n");// "Line No";
                        col.Width = Convert.ToInt32(panelWidth * 0.04);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        // Custom format sections: non-zero values print as plain integers, and
                        // zero prints nothing, so a line number of 0 shows as an empty cell.
                        col.Format = "#;;#";
                        break;

                    case "DepartmentName":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.COL_CAP_DEPT;
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.CellButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;
                        break;

                    case "CategoryName":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.LBL_CATEGORY;
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.CellButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;
                        break;

                    case "EntryType":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;//"Type";
                        col.Width = 35;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        // The cell shows the matching entry from the layout's ENTRY value list
                        // instead of the raw value; ItemType does the same with the ITEM list.
                        col.ValueList = ugItem.DisplayLayout.ValueLists["ENTRY"];
                        break;

                    case "EntryCode":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.FRM_SELECT_CODE;
                        col.Width = 170;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.CellButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;
                        break;

                    case "ItemType":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.LOTMATRIX_ITEMTYPE.Replace(" ", "\r\n");
                        col.Width = 35;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.ValueList = ugItem.DisplayLayout.ValueLists["ITEM"];
                        col.CellAppearance.TextHAlign = HAlign.Center;
                        break;

                    case "OrderNumber":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.LBL_ORDER_NO;
                        col.Width = Convert.ToInt32(panelWidth * 0.07);
                        // Typing is capped at 25 characters here; Description caps it at 50.
                        col.MaxLength = 25;
                        break;

                    case "Description":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.TENDER_COLUMN_DESC;
                        col.Width = Convert.ToInt32(panelWidth * 0.12);
                        col.MaxLength = 50;
                        break;

                    case "UOMCode":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        col.Width = Convert.ToInt32(panelWidth * 0.05);
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        break;

                    case "ItemRestockLevel":
                        col.CellActivation = Activation.AllowEdit;
                        col.Width = Convert.ToInt32(panelWidth * 0.10);
                        col.Header.Caption = AppResource.COL_CAPTION_RESTOCK_LEVEL;
                        // Restock level and reorder point are the editable quantity columns, and
                        // both take their input mask from GetMaskInputFollowWAMConfig.
                        col.MaskInput = GetMaskInputFollowWAMConfig();
                        break;

                    case "ItemReorderPoint":
                        col.CellActivation = Activation.AllowEdit;
                        col.Width = Convert.ToInt32(panelWidth * 0.10);
                        col.Header.Caption = AppResource.COL_CAPTION_REORDER_POINT;

                        col.MaskInput = GetMaskInputFollowWAMConfig();
                        break;

                    case "ItemQtyOnHand":
                        col.CellActivation = Activation.NoEdit;
                        col.Width = Convert.ToInt32(panelWidth * 0.06);
                        col.CellAppearance.BackColor = backcolor;
                        col.Header.Caption = AppResource.LBL_QTYONHAND;

                        break;
                    case "Quantity":
                        col.Header.Caption = AppResource.LBL_QTYONORD;
                        col.Width = Convert.ToInt32(panelWidth * 0.06);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        // Quantity and the amount columns get one summary chosen by their data
                        // type, shown in the bottom area; columns set to False offer none.
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        break;

                    // Unit cost uses the cost-specific currency format with blank prompt
                    // characters. SetControlSettings returns false, so this column is not hidden
                    // here.
                    case ColumnUnitAmount:
                        col.Header.Caption = AppResource.COL_CAPTION_COST;//"Cost";
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        col.PromptChar = ' ';
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        col.Hidden = SetControlSettings();

                        // Without cost permission the cell is disabled, and its whole appearance
                        // object is replaced by _disabledAppearance, so the right alignment set
                        // above no longer applies to it.
                        if (!_canViewCost)
                        {
                            col.CellActivation = Activation.Disabled;
                            col.CellAppearance = _disabledAppearance;
                        }
                        break;

                    case "BIDPrice":
                        col.Header.Caption = AppResource.ORDERITEMCARD_CHK_BID;
                        col.Style = ColumnStyle.CheckBox;
                        col.Width = 30;
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        break;

                    // Extended cost is read-only like the other grey columns and follows the same
                    // cost-permission rule as unit cost.
                    case "ExtendedCost":
                        col.Header.Caption = AppResource.INVOICEITEMCARD_LBL_EXTCOST;//"Ext Cost";
                        col.Width = Convert.ToInt32(panelWidth * 0.09);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        col.Hidden = SetControlSettings();
                        if (!_canViewCost)
                        {
                            col.CellActivation = Activation.Disabled;
                            col.CellAppearance = _disabledAppearance;
                        }
                        break;

                    case "ItemTaxCode":
                        col.AllowRowSummaries = AllowRowSummaries.False;
                        col.Header.Caption = AppResource.COL_TAX_CODE;//"Tax Code";
                        col.Width = Convert.ToInt32(panelWidth * 0.05);
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        break;

                    case "TaxRate":
                        // TaxRate stays hidden, and the user cannot bring it back through the
                        // column chooser.
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;

                    case "LineDiscRate":
                        col.Header.Caption = AppResource.LBL_DISCOUNT;//"Discount";
                        col.Width = Convert.ToInt32(panelWidth * 0.06);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        break;

                    case "Price":
                        col.Header.Caption = AppResource.LBL_PRICE;//"Price";
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        // "c" formats with the current culture's currency pattern, unlike the cost
                        // columns, which use the cost-specific format.
                        col.Format = "c";
                        col.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                        break;

                    // This column is hidden by default but stays in the column chooser, so a user
                    // can show it with the width and alignment set here; ItemQtyCommitted works
                    // the same way.
                    case "OnOrder":
                        col.Hidden = true;
                        col.Header.Caption = AppResource.LBL_ITEM_ONORDER;
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        break;

                    case "ItemQtyCommitted":
                        col.Hidden = true;
                        col.Header.Caption = AppResource.LBL_COMMITTED;
                        col.Width = Convert.ToInt32(panelWidth * 0.08);
                        col.CellAppearance.TextHAlign = HAlign.Right;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = backcolor;
                        break;

                    // Any column not named above is hidden and excluded from the chooser, so a new
                    // data column stays invisible until it gets its own case.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }
        /// <summary>
        /// Returns false, the value both cost columns use for Hidden, so this method never hides
        /// them; cost visibility in the cells is otherwise governed by _canViewCost.
        /// </summary>
        private bool SetControlSettings()
        {
            bool columnVisible = false;

            return columnVisible;
        }
        /// <summary>
        /// Converts the mouse position to grid coordinates and finds the UI element under it. A
        /// double-click that does not resolve to a row, such as on a header or empty space, does
        /// nothing.
        /// </summary>
        private void ugItem_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Point clientPoint = ugItem.PointToClient(MousePosition);
                UIElement elem = ugItem.DisplayLayout.UIElement.ElementFromPoint(clientPoint);

                if (elem != null)
                {
                    UltraGridRow row = (UltraGridRow)elem.GetContext(typeof(UltraGridRow));

                    if (row != null)
                    {
                        var colKey = string.Empty;

                        // The column key is read only when the element's parent is a styled cell
                        // button. Any other parent makes the cast throw, which is caught and
                        // treated as no column, so the click falls through to editing.
                        try
                        {
                            colKey = ((ButtonWithStyleUIElement)elem.Parent).Column.Key;
                        }
                        catch (Exception)
                        {
                            colKey = string.Empty;
                        }

                        // Double-clicking the EntryCode button opens the entry card for that row;
                        // anywhere else on a row calls EditItemRow, which is given no row
                        // argument.
                        if (colKey.Equals("EntryCode"))
                        {
                            ShowEntryCard(row);
                        }
                        else
                        {
                            EditItemRow();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to GlobalRMS.HandleError together with this form instead of
                // escaping the event handler.
                GlobalRMS.HandleError(this, ex);
            }
        }
    }
}
