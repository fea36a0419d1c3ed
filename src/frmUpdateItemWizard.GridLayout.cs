/*
 * Builds the column layout of the item-update grid from the keys of the bound data. The handler
 * reads state kept elsewhere in the class at the moment layout runs: sub-description labels filled
 * by SetAdditionalLabels, the vl value lists, currentlyTask and MAX_BLOCK_SALES_REASON_LENGTH.
 * Masks, the sale price format and a reference width are computed once per pass, from FormHelper
 * and the grid's client width. A single switch on each column key then applies caption,
 * activation, alignment, mask, list and style.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Admin.Core;
using MELDADEX.POP.RP;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.APP.Resources;
using Infragistics.Win.Misc;
using MELDADEX.APP.Forms.Common;
using MELDADEX.Reports.Core;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.POP.Common;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public partial class frmUpdateItemWizard : frmBaseList
    {
        /// <summary>
        /// Runs when the grid lays out its data source, and again whenever it is rebound. Every
        /// column in band 0 is matched by exact key. Current values become grey and read-only, and
        /// each "New" column next to them stays editable. Keys are compared case- and
        /// space-sensitively. "Subdescription1" and "SubDescription2" differ in casing, as do
        /// "Supplier Cost" and "SupplierCost" in spacing, and each is a separate case. A data
        /// column whose name differs by even one character falls to the default branch and is
        /// hidden.
        /// </summary>
        private void _listGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Grey background marks the current-value columns as read-only. "New" columns keep the
            // default background so the editable side stands out.
            Color backColor = Color.Gainsboro;

            // Rows can be neither deleted nor added, so the row set is exactly what the data
            // source supplies. Column selection is off, so a header click does not select a whole
            // column.
            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = SelectType.None;
            // Row selection keeps the grid's default mode, so rows can still be selected while
            // whole columns cannot.
            e.Layout.Override.SelectTypeRow = SelectType.Default;
            // Only band 0 is configured below, which matches the single-band view. OutlookGroupBy
            // shows the group-by box, so users can drag headers there to group rows.
            e.Layout.ViewStyle = ViewStyle.SingleBand;
            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            // Editing is allowed for the whole layout, and each column narrows it with
            // CellActivation. Columns below that set no CellActivation stay editable through this
            // setting. Examples are "New Sales Price", the new sale dates and the commission
            // amounts.
            e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
            // A single click puts the cell into edit mode. For NoEdit columns the click has no
            // effect beyond selection.
            e.Layout.Override.CellClickAction = CellClickAction.Edit;

            // Grid width less a fixed 130 px (20 + 40 + 35 + 35). Only "Primary" and the
            // percentage columns use it. It is computed once per layout, so resizing the form does
            // not change those widths. Example: client width 1005 gives 875. 12% of that is 105.
            // 10% is 87.5, which Convert.ToInt32 rounds half-to-even to 88.
            int _gridWidth = this._listGrid.ClientSize.Width - 20 - 40 - 35 - 35;

            // The digit count drives doubleMask and formatString. Only the two sale price columns
            // use them; the other price columns take their masks from GetCurrencyMask.
            int numberOfDigitsAfterDecimal = FormHelper.NumberOfDigitsAfterDecimal(false);
            // The mask and the format share one digit count, so what can be typed into New Sales
            // Price matches how SalePrice and New Sales Price display.
            string doubleMask = FormHelper.GetDoubleMask(numberOfDigitsAfterDecimal, false);
            // Standard .NET currency format string. With 2 digits it becomes "c2", and 12.5 shows
            // as 12.50 with the current culture's currency symbol.
            string formatString = string.Format("c{0}", numberOfDigitsAfterDecimal);

            // The SubDescription captions read subDescription1Label to subDescription3Label when
            // the loop reaches them. Anything that sets those fields has to run before the loop,
            // so this call stays ahead of it.
            SetAdditionalLabels();

            // Every key reaches exactly one case or the default, since C# rejects duplicate case
            // labels at compile time.
            foreach (UltraGridColumn gridcolumn in e.Layout.Bands[0].Columns)
            {
                switch (gridcolumn.Key)
                {
                    // The lookup code has no "New" partner anywhere in this switch, so it cannot
                    // be changed here. It also sets no alignment and keeps the grid default.
                    case "Item Lookup Code":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;

                    // Description is grey and read-only. Its "New" partner is the only description
                    // column given a MaxLength.
                    case "Description":
                        gridcolumn.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    case "New Description":
                        // The caption is LBL_NEW, one space, then the description caption. Most
                        // "New" headers below are built the same way, so a change to LBL_NEW
                        // renames them together.
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.LBL_GENERAL_DESCRIPTION;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        // The typed length is capped by the constant named for the block-sales
                        // reason. Changing that constant changes this column's limit too.
                        gridcolumn.MaxLength = MAX_BLOCK_SALES_REASON_LENGTH;
                        break;
                    case "Extended Description":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_EXTDESC;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        break;
                    // No MaxLength is set for the new extended description, unlike New
                    // Description.
                    case "New Extended Description":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.ITEM_COLCAP_EXTDESC;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        break;
                    // Item Type is shown read-only and has no editable counterpart in this switch.
                    case "Item Type":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMTY;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    // The caption is read from subDescription1Label at this moment. All six
                    // sub-description columns set left alignment explicitly.
                    case "Subdescription1":
                        gridcolumn.Header.Caption = subDescription1Label;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "New SubDescription1":
                        // The "New " prefix here is a literal string. It does not come from
                        // AppResource.LBL_NEW like the other "New" captions, so changing that
                        // resource does not affect these three headers.
                        gridcolumn.Header.Caption = "New " + subDescription1Label;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        // EditButton adds a button inside the cell that raises the grid's
                        // ClickCellButton event. The cell is AllowEdit, so text can also be typed
                        // directly.
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;
                    case "SubDescription2":
                        gridcolumn.Header.Caption = subDescription2Label;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "New SubDescription2":
                        gridcolumn.Header.Caption = "New " + subDescription2Label;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;
                    case "SubDescription3":
                        gridcolumn.Header.Caption = subDescription3Label;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "New SubDescription3":
                        gridcolumn.Header.Caption = "New " + subDescription3Label;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;
                    // The current price columns set right alignment, the shared currency mask and
                    // a blank prompt. They differ from their "New" partners only in NoEdit and the
                    // grey background.
                    case "Price":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_PRICE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // The read-only column gets the same mask as its "New" partner, so current
                        // and new values display with the same separators and decimals.
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        // IncludeLiterals shows separators and symbols from the mask but not the
                        // prompt characters.
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        // A blank prompt character makes unfilled mask positions look empty rather
                        // than showing the default placeholder.
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Price":
                        // This caption uses its own COL_CAP_NEW_PRICE resource instead of LBL_NEW
                        // plus COL_CAP_PRICE, so changing LBL_NEW does not rename this header.
                        gridcolumn.Header.Caption = AppResource.COL_CAP_NEW_PRICE;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // PriceA, PriceB and PriceC repeat the Price pattern with their own captions.
                    // All eight price cells use GetCurrencyMask(0, true), so they accept the same
                    // decimals.
                    case "PriceA":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_PRICEA;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New PriceA":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_CAP_PRICEA;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "PriceB":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_PRICEB;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New PriceB":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_CAP_PRICEB;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "PriceC":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_PRICEC;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New PriceC":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_CAP_PRICEC;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "Cost":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAPTION_COST;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // Cost columns use the cost-specific mask, not GetCurrencyMask. Their
                        // decimal places can therefore differ from the price columns.
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Cost":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_CAPTION_COST;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "Restock Level":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_RESTOCKLEV;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "New Restock Level":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_RESTOCKLEV;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        // Only the "New" column is masked. The current Restock Level shows the raw
                        // value. The 3 passed here is the minimum decimal count the mask allows.
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(3, false);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        // MaxLength 11 limits the cell text in addition to the mask.
                        gridcolumn.MaxLength = 11;
                        break;
                    // Reorder Point mirrors Restock Level. The current value has no mask, and the
                    // "New" column has the three-decimal minimum mask and an 11-character cap.
                    case "Reorder Point":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_REORDERPOINT;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;                    
                    case "New Reorder Point":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_REORDERPOINT;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(3, false);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        gridcolumn.MaxLength = 11;
                        break;
                    // Replacement cost uses the cost mask on both sides, like Cost and Supplier
                    // Cost, not the price mask.
                    case "Replacement Cost":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_REPLACEMENT_COST;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Replacement Cost":
                        gridcolumn.Header.Caption =  MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.COL_CAP_REPLACEMENT_COST;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // MSRP and the two price bounds below use the price mask GetCurrencyMask(0,
                    // true) on both the current and the new column.
                    case "MSRP":
                        gridcolumn.Header.Caption = AppResource.ITEMPRICING_LBL_MSRP;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New MSRP":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.ITEMPRICING_LBL_MSRP;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // The lower and upper price bounds are separate pairs whose settings differ
                    // only in their captions.
                    case "Price Lower Bound":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_PREV_PRICE_L_BOUND;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Price Lower Bound":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_PRICE_L_BOUND;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "Price Upper Bound":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_PREV_PRICE_U_BOUND;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Price Upper Bound":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_PRICE_U_BOUND;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // Department and category appear here as read-only code and name columns. The
                    // editable choices use the different keys NewDepartment and NewCategory
                    // further down, not "New Department" or "New Category".
                    case "Department Code":
                        gridcolumn.Header.Caption = AppResource.DEPT_CODE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "Department":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAP_DEPT;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    // Category code and name follow the same read-only, left-aligned layout as the
                    // department columns.
                    case "Category Code":
                        gridcolumn.Header.Caption = AppResource.CATEGORYCODE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "Category":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.MERCH_CATEGORY;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "Primary":
                        gridcolumn.Header.Caption = AppResource.ITEMPRICE_LBL_PRIMARY;
                        // Fixed at 10% of _gridWidth, for example 88 px when _gridWidth is 875. It
                        // is shown as a checkbox, but NoEdit means the box cannot be toggled here.
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.10);
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Center;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.Style = ColumnStyle.CheckBox;
                        break;
                    // Neither reorder-number column here sets a mask or a length cap. The right
                    // alignment applies to both.
                    case "Reorder Number":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_REORDER_NUM;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "New Reorder Number":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.COL_CAP_REORDER_NUM;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    // Supplier Cost keeps the cost mask on both sides, like Cost.
                    case "Supplier Cost":
                        gridcolumn.Header.Caption = AppResource.ITEMADDPRICE_LBL_SUPCOST;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New Supplier Cost":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.ITEMADDPRICE_LBL_SUPCOST;
                        gridcolumn.CellActivation = Activation.AllowEdit;                       
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "SupplierCode":
                        // Two resource strings are joined with no separator, so any space between
                        // them must come from the resource text itself.
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_SUPPLIER + AppResource.FRM_SELECT_CODE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    // Built the same way as SupplierCode, with FRM_SELECT_NAME appended directly.
                    case "SupplierName":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_SUPPLIER + AppResource.FRM_SELECT_NAME;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    // Contact name and account number are shown read-only and left-aligned, and
                    // neither has a "New" column.
                    case "ContactName":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_CONT_NAME;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "AccountNumber":
                        gridcolumn.Header.Caption = AppResource.COL_CAP_ACC_NO;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "% Cost":
                        // The "%" sign is prepended with no space. The "New %" captions below
                        // likewise join LBL_NEW and "%" directly.
                        gridcolumn.Header.Caption = "%" + AppResource.COL_CAPTION_COST;
                        // The percentage columns all take 12% of _gridWidth, for example 105 px
                        // when _gridWidth is 875.
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // Two integer and two fractional digits followed by a literal "%". The
                        // largest value that fits is 99.99, and 12.5 shows as 12.50%.
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // New % Cost has the same 12% width and the same "nn.nn%" mask as % Cost. Only
                    // activation, background and caption differ.
                    case "New % Cost":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + "%" + AppResource.COL_CAPTION_COST;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // % Price and its "New" partner repeat the % Cost settings, with LBL_PRICE in
                    // place of the cost caption.
                    case "% Price":
                        gridcolumn.Header.Caption = "%" + AppResource.LBL_PRICE;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New % Price":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + "%" + AppResource.LBL_PRICE;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // The caption joins "%", the cost caption, a hyphen and the supplier caption
                    // with no spaces. With captions Cost and Supplier, it reads "%Cost-Supplier".
                    case "% Cost-Supplier":
                        gridcolumn.Header.Caption = "%" + AppResource.COL_CAPTION_COST + "-" + AppResource.LOTMATRIX_SUPPLIER;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New % Cost-Supplier":
                        // LBL_NEW goes directly before "%". With LBL_NEW "New", the header reads
                        // "New%Cost-Supplier".
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + "%" + AppResource.COL_CAPTION_COST + "-" + AppResource.LOTMATRIX_SUPPLIER;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // % Price-Supplier follows the same pattern, with the price caption instead of
                    // the cost caption, and gets the same 12% width.
                    case "% Price-Supplier":
                        gridcolumn.Header.Caption = "%" + AppResource.LBL_PRICE + "-" + AppResource.LOTMATRIX_SUPPLIER;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "New % Price-Supplier":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + "%" + AppResource.LBL_PRICE + "-" + AppResource.LOTMATRIX_SUPPLIER;
                        gridcolumn.Width = Convert.ToInt32(_gridWidth * 0.12);
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = "nn.nn%";
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "BinLocation":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAPTION_BINLOCATION;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    case "NewBinLocation":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + MELDADEX.APP.Resources.AppResource.COL_CAPTION_BINLOCATION;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        // The new bin location is capped at 20 characters. The read-only column
                        // has no cap.
                        gridcolumn.MaxLength = 20;
                        break;
                    // Weight and New Weight are right-aligned with no mask and no length cap, so
                    // no input pattern is imposed on typing.
                    case "Weight":
                        gridcolumn.Header.Caption = AppResource.OPT_SHIPPINGCARSERVICE_WEIGHT;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "New Weight":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.OPT_SHIPPINGCARSERVICE_WEIGHT;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    // ID1 is handled exactly like the default branch. It stays in the data source
                    // for the code that reads rows, but the user can neither see it nor restore it
                    // from the column chooser.
                    case "ID1":
                        gridcolumn.Hidden = true;
                        gridcolumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                    case "SalePrice":
                        // The caption joins the sales and price labels with a space. The "New"
                        // caption below puts LBL_NEW in front of the same two labels.
                        gridcolumn.Header.Caption = AppResource.RECEIPTFORMAT_LBL_SALES + " " + AppResource.LBL_PRICE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // With Nullable.Nothing, a cleared cell stores a null reference rather
                        // than DBNull or an empty string. Every column below that sets this value
                        // behaves the same way.
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        // This column has no mask, so formatString alone controls how the value is
                        // displayed.
                        gridcolumn.Format = formatString;
                        break;
                    // No CellActivation is set, so this column is editable through the layout-wide
                    // AllowUpdate. The mask governs typing, and Format governs the display once
                    // the cell leaves edit mode.
                    case "New Sales Price":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.RECEIPTFORMAT_LBL_SALES + " " + AppResource.LBL_PRICE;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Format = formatString;
                        gridcolumn.MaskInput = doubleMask;
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // Sales Type is read-only and has no value list, so it shows the stored value
                    // itself. New Sales Type shows the text of the matching vlSaleType item
                    // instead.
                    case "Sales Type":
                        gridcolumn.Header.Caption = AppResource.RECEIPTFORMAT_LBL_SALES + " " + AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    case "New Sales Type":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.RECEIPTFORMAT_LBL_SALES + " " + AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        // DropDownList restricts the cell to items in vlSaleType, with no free
                        // text. The vl fields are read at this moment; if one is still null when
                        // layout runs, its column gets no list.
                        gridcolumn.ValueList = vlSaleType;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "SaleStartDate":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_PREV_SALE_ST_DATE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    // Also editable without an explicit CellActivation. The Date style supplies a
                    // calendar dropdown.
                    case "New Sale Start Date":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_SALE_ST_DATE;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    case "SaleEndDate":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_PREV_SALE_END_DATE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    case "New Sale End Date":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_PREV_SALE_END_DATE;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    case "Sale Schedule":
                        gridcolumn.Header.Caption = AppResource.COL_SALE_SCHEDULE;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    // Like New Sales Type, this case sets no CellActivation, so its dropdown is
                    // usable through the layout-wide AllowUpdate. It offers only the items of
                    // vlSaleSchedule, while Sale Schedule above shows the raw value.
                    case "New Sale Schedule":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_SALE_SCHEDULE;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.ValueList = vlSaleSchedule;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Neither quantity column sets a mask or a length cap.
                    case "Quantity":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.FLD_ITEM_QTY;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    // The key "NewQuantity" has no space after New, unlike "New Restock Level".
                    // Both spellings occur in this switch, so each key must match the data column
                    // exactly as written.
                    case "NewQuantity":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " +  AppResource.FLD_ITEM_QTY;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    // This column has no current or new pair. It is editable on its own and keeps
                    // the normal background.
                    case "ReasonCode":
                        gridcolumn.Header.Caption = AppResource.REASONCODE_FORM_CAPTION;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlReasonCode;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // This column is read-only but still gets the value list. The cell then shows
                    // the list item's display text for the stored value instead of the raw value,
                    // and the same holds for the other read-only dropdown columns.
                    case "ItemTax":
                        gridcolumn.Header.Caption = AppResource.LOTMATRIX_TAX;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.ValueList = vlItemTax;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // The new tax code shares vlItemTax with the read-only ItemTax column, so both
                    // show the same item texts.
                    case "NewItemTax":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_TAX;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlItemTax;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // NewDepartment offers the items of vlDepartment. The read-only Department
                    // column above has no list and shows the raw text.
                    case "NewDepartment":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_CAP_DEPT;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlDepartment;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewCategory":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.MERCH_CATEGORY;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Item-Additional
                    case "BuydownPrice":
                        // The additional-item fields follow the same grey read-only and editable
                        // "New" pairing as the main fields.
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BuydownPrice;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "NewBuydownPrice":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BuydownPrice;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "BuydownQuantity":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BuydownQuantity;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // The number mask comes from window settings. No display mode or prompt
                        // character is set, so both keep the grid defaults, unlike the price
                        // columns.
                        gridcolumn.MaskInput = FormHelper.GetWindowSetting_NumberMask(false);
                        break;
                    case "NewBuydownQuantity":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BuydownQuantity;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetWindowSetting_NumberMask(false);
                        break;
                    // The active and inactive columns are editable directly and have no read-only
                    // counterpart.
                    case "ActiveString":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_ACTIVE;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlActive;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // InactiveString has its own vlInactive list, separate from vlActive, so the
                    // two dropdowns can offer different items.
                    case "InactiveString":
                        gridcolumn.Header.Caption = AppResource.LBL_INACTIVE;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlInactive;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "MayNotBePlacedOnPurchaseOrder":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_MayNotBePlacedOnPurchaseOrder;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        // One shared vlYesNo list serves every yes/no flag in this group, both
                        // current and new. Changing its items changes all of them.
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Each "New" yes/no flag pairs AllowEdit with vlYesNo and DropDownList, so the
                    // user can only pick an item of that list.
                    case "NewMayNotBePlacedOnPurchaseOrder":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_MayNotBePlacedOnPurchaseOrder;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // This flag and the five after it repeat the MayNotBePlacedOnPurchaseOrder
                    // pair exactly, changing only the key and the caption.
                    case "AcceptFoodStampsForItems":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_AcceptFoodStampsForItems;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewAcceptFoodStampsForItems":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_AcceptFoodStampsForItems;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "ItemIsNotDiscountableAtPOS":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_ItemIsNotDiscountableAtPOS;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewItemIsNotDiscountableAtPOS":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_ItemIsNotDiscountableAtPOS;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "QuantityEntryAtPOSNotAllowed":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_QuantityEntryAtPOSNotAllowed;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewQuantityEntryAtPOSNotAllowed":
                        gridcolumn.Header.Caption =  AppResource.LBL_NEW + " " + AppResource.COL_Caption_QuantityEntryAtPOSNotAllowed;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "PriceMustBeEnteredAtPOS":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_PriceMustBeEnteredAtPOS;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewPriceMustBeEnteredAtPOS":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_PriceMustBeEnteredAtPOS;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "ItemIsTaxable":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_ItemIsTaxable;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewItemIsTaxable":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_ItemIsTaxable;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "ItemIsAvailableOnWebsite":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_ItemIsAvailableOnWebsite;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewItemIsAvailableOnWebsite":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_ItemIsAvailableOnWebsite;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlYesNo;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Quantity discount uses its own vlQuantityDiscount list on both sides instead
                    // of vlYesNo.
                    case "QuantityDiscount":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_QuantityDiscount;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlQuantityDiscount;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewQuantityDiscount":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_QuantityDiscount;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlQuantityDiscount;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Item-BlockSales
                    case "BlockSalesTypeString":
                        // The block-sales fields use the same pairing as the fields above. Their
                        // dropdown columns share vlBlockSalesType and vlBlockSaleSchedule between
                        // the current and new cells.
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BlockSalesType;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlBlockSalesType;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewBlockSalesTypeString":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BlockSalesType;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlBlockSalesType;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // The block-sales reason is free text. NewBlockSalesReason is left-aligned and
                    // sets no MaxLength in this case.
                    case "BlockSalesReason":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BlockSalesReason;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "NewBlockSalesReason":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BlockSalesReason;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "BlockSalesSchedule":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BlockSalesSchedule;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlBlockSaleSchedule;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewBlockSalesSchedule":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BlockSalesSchedule;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlBlockSaleSchedule;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "BlockSalesBeforeDate":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BlockSalesBeforeDate;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        // The Date style on a NoEdit column only formats the value. The calendar
                        // cannot open.
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    // The block-sales dates leave Nullable unset, unlike the sale dates above, so
                    // a cleared cell follows the grid's default.
                    case "NewBlockSalesBeforeDate":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BlockSalesBeforeDate;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    // The after-date pair repeats the before-date settings with its own captions.
                    case "BlockSalesAfterDate":
                        gridcolumn.Header.Caption = AppResource.COL_Caption_BlockSalesAfterDate;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    case "NewBlockSalesAfterDate":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.COL_Caption_BlockSalesAfterDate;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.Date;
                        break;
                    // Suppliers
                    case "MinimumOrder":
                        // The supplier fields have keys without spaces. They are separate columns
                        // from "Supplier Cost" and "Reorder Number" above, with different masks
                        // and alignment.
                        gridcolumn.Header.Caption = AppResource.SUPPLIER_COLUMN_MINORDER;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    // NewMinimumOrder is right-aligned, editable and has no mask.
                    case "NewMinimumOrder":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.SUPPLIER_COLUMN_MINORDER;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "SupplierCost":
                        gridcolumn.Header.Caption = AppResource.ITEMADDPRICE_LBL_SUPCOST;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // This key uses GetCurrencyMask. The "Supplier Cost" column above uses
                        // GetCurrencyMaskForCost, so the two can show different decimal places.
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // NewSupplierCost takes the same price mask as SupplierCost, so both keep the
                    // same decimals.
                    case "NewSupplierCost":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.ITEMADDPRICE_LBL_SUPCOST;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // This supplier ReorderNumber is left-aligned on both sides. "Reorder Number"
                    // above is right-aligned.
                    case "ReorderNumber":
                        gridcolumn.Header.Caption = AppResource.SUPPLIER_COLUMN_REORDERNO;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    case "NewReorderNumber":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.SUPPLIER_COLUMN_REORDERNO;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        break;
                    // MPQ has the integer mask on both sides. No display mode or prompt character
                    // is set, so both keep the grid defaults.
                    case "MPQ":
                        gridcolumn.Header.Caption = AppResource.SUPPLIER_COLUMN_MPQ;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // The integer mask accepts digits only, with no decimal part.
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        break;
                    case "NewMPQ":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.SUPPLIER_COLUMN_MPQ;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        break;
                   
                    // Tag Along
                    case "TagAlongItemILC":
                        // The tag-along and parent item codes are shown with an integer mask. Only
                        // the "New" side gets an EditButton.
                        gridcolumn.Header.Caption = AppResource.LBL_TAG_ALONG_ITEM1;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        break;
                    // The editable tag-along code has the integer mask as well as its EditButton,
                    // so text typed directly must still fit the mask.
                    case "NewTagAlongItemILC":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LBL_TAG_ALONG_ITEM1;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;
                    case "TagAlongQuantity":
                        gridcolumn.Header.Caption = AppResource.LBL_TAG_ALONG_QUANTITY;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // The 2 is the number of decimals for the quantity mask, independent of
                        // numberOfDigitsAfterDecimal.
                        gridcolumn.MaskInput = FormHelper.GetDoubleMask(2, false);
                        // IncludeBoth shows both literals and prompt characters while displaying.
                        // With a blank PromptChar, unfilled digits appear as spaces.
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        // Copying the cell takes the literals but not the prompt characters.
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "NewTagAlongQuantity":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LBL_TAG_ALONG_QUANTITY;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetDoubleMask(2, false);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // The parent item and parent quantity mirror the tag-along pair. The code gets
                    // the integer mask, the quantity gets the two-decimal mask, and only the new
                    // code has an EditButton.
                    case "ParentItemILC":
                        gridcolumn.Header.Caption = AppResource.ITEMCARD_LBL_PARENTITEM;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        break;
                    case "NewParentItemILC":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.ITEMCARD_LBL_PARENTITEM;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetIntegerFormat(false);
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;
                    case "ParentQuantity":
                        gridcolumn.Header.Caption = AppResource.LBL_PARENT_QUANTITY;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetDoubleMask(2, false);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "NewParentQuantity":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.LBL_PARENT_QUANTITY;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetDoubleMask(2, false);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    case "NewSupplierName":
                        // currentlyTask must be non-null whenever a NewSupplierName column is
                        // present, since Equals is called on it. For a task other than these two,
                        // the caption is left as the band supplied it, which by default is the
                        // column key.
                        if (currentlyTask.Equals(AppResource.TASK5000))
                        {
                            gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.LOTMATRIX_SUPPLIER;
                        }
                        else if (currentlyTask.Equals(AppResource.TASK1260))
                        {
                            gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.LBL_PRIMARY_SUPP;
                        }
                        // The editable supplier cell gets a lookup button through EditButton,
                        // whichever caption was chosen above.
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Left;
                        gridcolumn.Style = ColumnStyle.EditButton;
                        break;

                    // Barcode format shares vlBarcodeFormat between the read-only and the editable
                    // column.
                    case "BarcodeFormat":
                        gridcolumn.Header.Caption = AppResource.FRM_CONF_OPT_BARC;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        gridcolumn.ValueList = vlBarcodeFormat;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "NewBarcodeFormat":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.FRM_CONF_OPT_BARC;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.ValueList = vlBarcodeFormat;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "UnitOfMeasure":
                        gridcolumn.Header.Caption = AppResource.MNU_UNIT_OF_MEASURE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        // The unit of measure is capped at 4 characters, on both the current and
                        // the new column.
                        gridcolumn.MaxLength = 4;
                        break;
                    case "NewUnitOfMeasure":
                        gridcolumn.Header.Caption = AppResource.LBL_NEW + " " + AppResource.MNU_UNIT_OF_MEASURE;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        gridcolumn.MaxLength = 4;
                        break;
                    case "ItemMessage":
                        gridcolumn.Header.Caption = AppResource.FRM_NAME_ITEM_MSG;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    case "NewItemMessage":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + AppResource.FRM_NAME_ITEM_MSG;
                        gridcolumn.CellActivation = Activation.AllowEdit;                        
                        // The current ItemMessage shows its raw value. The new one is chosen from
                        // vlItemMessage, so it can only take values from that list.
                        gridcolumn.ValueList = vlItemMessage;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    case "CommissionModeName":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_COMMMODE;
                        gridcolumn.CellActivation = Activation.NoEdit;
                        gridcolumn.CellAppearance.BackColor = backColor;
                        break;
                    // The commission mode is picked from vlItemCommission. The amount and
                    // percentage columns after it have no read-only counterpart in this switch.
                    case "NewCommissionModeName":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_NEW + " " + MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_COMMMODE;
                        gridcolumn.CellActivation = Activation.AllowEdit;
                        gridcolumn.ValueList = vlItemCommission;
                        gridcolumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                        gridcolumn.Style = ColumnStyle.DropDownList;
                        break;
                    // Editable through the layout-wide AllowUpdate. "($)" is a literal suffix,
                    // taken neither from resources nor from the mask.
                    case "NewCommissionAmount":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_FIXED_AMT + "($)";
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // Like NewCommissionAmount, this case sets no CellActivation, so the cell is
                    // editable through the layout-wide AllowUpdate.
                    case "NewCommissionPercentSale":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_PERCENT_OF_SALE;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        // The percent mask comes from window settings, unlike the fixed "nn.nn%"
                        // mask on the % Cost and % Price columns.
                        gridcolumn.MaskInput = FormHelper.GetWindowSetting_PercentMask(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // Percent of profit uses the same window-settings percent mask as percent of
                    // sale, so both accept the same digits.
                    case "NewCommissionPercentProfit":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_PERCENT_OF_PROFIT;
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetWindowSetting_PercentMask(true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // The maximum commission uses the same currency mask as the fixed amount, so
                    // both accept the same decimals.
                    case "NewCommissionMaximum":
                        gridcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_MAX_COMMISSION + "($)";
                        gridcolumn.CellAppearance.TextHAlign = HAlign.Right;
                        gridcolumn.MaskInput = FormHelper.GetCurrencyMask(0, true);
                        gridcolumn.MaskDisplayMode = MaskMode.IncludeBoth;
                        gridcolumn.MaskClipMode = MaskMode.IncludeLiterals;
                        gridcolumn.PromptChar = ' ';
                        break;
                    // Any key without a case lands here. That includes new data columns and
                    // renamed ones. The column is hidden and kept out of the column chooser, so
                    // users cannot bring it back. Adding a field to the data source shows nothing
                    // until it gets its own case above.
                    default:
                        gridcolumn.Hidden = true;
                        gridcolumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }
    }
}
