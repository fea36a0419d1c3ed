/*
 * Edits an item's units of measure and fills in the item card's captions. Validating handlers for
 * the base unit combo, three purchase-unit combos with their quantity editors, and the
 * purchase-unit selector each write the user's input into _boItem.Current.Purchase. If that write
 * throws, the handler shows the message, puts the control back to the stored value and cancels
 * validation so focus stays on the control. AssignLable sets tab, label, group box and option
 * captions from AppResource. AssignAdditionalLabel writes three of the same sub-description labels
 * from a custom caption table, so whichever of the two runs later decides their text.
 * chkBlockSale_CheckedChanged picks the block-sale mode from _borItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using MELDADEX.APP.Core.Shared;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Forms.Controls;
using MELDADEX.RMSPOP.Common;

using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.BO;
using MELDADEX.APP.Admin.Core;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Forms.Views.System;
using MELDADEX.RMS.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms.Views.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.ServiceClient;
using Infragistics.Win;
using Newtonsoft.Json;
using MELDADEX.POP.Merchandise;
using MELDADEX.APP.Forms;
using Newtonsoft.Json.Linq;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        #region Event Handle

        /// <summary>
        /// Validate Item UOM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbUnitOfMeasure_Validating(object sender, CancelEventArgs e)
        {
            // The value stays 0 only when the code lookup or the set throws, because both success
            // paths overwrite it before the catch blocks run.
            int UomUpdated = 0; //0= Not changed , 1=Changed. 2 = No changes
            try
            {
                string strUOMCode = cmbUnitOfMeasure.Text;
                // string.Equals is ordinal and case-sensitive, so typing "ea" where "EA" is stored
                // counts as a change and goes through SetPurchUOMCode.
                if (!strUOMCode.Equals(_boItem.Current.Purchase.PurchUOMCode(0)))
                {
                    _boItem.Current.Purchase.SetPurchUOMCode(0, strUOMCode);
                    // The name is read back from the business object after the set, so the text
                    // box shows whatever name it holds for the new code in slot 0.
                    txtUnitOfMeasure.Text = _boItem.Current.Purchase.PurchUOMName(0);
                    InitItemUOM();  //refresh uom list
                    UomUpdated = 1;
                }
                else
                    UomUpdated = 2;
            }
            catch (ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // Example: stored code "EA", user types "BOX". If SetPurchUOMCode throws a
            // ValidationException, the message is shown, the state stays 0, focus is held and the
            // combo goes back to "EA". If the set succeeds, the state is 1 and the combo is
            // reloaded from the stored code.
            if (UomUpdated == 0) e.Cancel = true;
            // States 0 and 1 both re-sync the combo with the business object. State 2 means the
            // text already matched, so the control is left alone.
            if (UomUpdated < 2)
                cmbUnitOfMeasure.Value = _boItem.Current.Purchase.PurchUOMCode(0);  //revert
        }
        private void cmbPurchUOM3_AfterCloseUp(object sender, EventArgs e)
        {
            // Moving focus off the combo once its drop-down closes makes WinForms raise the
            // combo's Validating event when CausesValidation is on. A pick from the list is then
            // committed at once instead of when the user tabs away.
            txtPurchUOM3.Focus();
        }
        private void cmbPurchUOM3_Validating(object sender, CancelEventArgs e)
        {
            // Follows the same three-state pattern as cmbUnitOfMeasure_Validating, but for
            // purchase slot 3. A successful change also reloads that slot's quantity and unlocks
            // its quantity editor.
            int UomUpdated = 0; //0= Not changed , 1=Changed. 2 = No changes
            try
            {
                string strUOMCode = cmbPurchUOM3.Text;
                if (!strUOMCode.Equals(_boItem.Current.Purchase.PurchUOMCode(3)))
                {

                    _boItem.Current.Purchase.SetPurchUOMCode(3, strUOMCode);
                    txtPurchUOM3.Text = _boItem.Current.Purchase.PurchUOMName(3);
                    // The quantity is reloaded from the business object, so the editor shows what
                    // slot 3 holds after SetPurchUOMCode. A value typed earlier for the old code
                    // is not kept.
                    numPurchUOM3.Value = _boItem.Current.Purchase.PurchaseQtyUOM3;
                    // EnableUomQty runs before InitItemUOM, so the quantity editor's state is
                    // settled for the new code before the unit list is rebuilt.
                    EnableUomQty(3);
                    InitItemUOM();  //refresh uom list
                    UomUpdated = 1;
                }
                else
                    UomUpdated = 2;
            }
            catch (ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // Cancelling only in state 0 means a failed write keeps the user on this combo, while
            // an accepted or unchanged code lets focus move on.
            if (UomUpdated == 0) e.Cancel = true;
            if (UomUpdated < 2)
                cmbPurchUOM3.Value = _boItem.Current.Purchase.PurchUOMCode(3);  //revert 
            // Focus goes to the quantity editor only after a real change, because a new purchase
            // unit generally needs its quantity entered next. An unchanged code does not move
            // focus.
            if (UomUpdated == 1)
                FocusUomQty(3);
        }
        private void cmbPurchUOM2_AfterCloseUp(object sender, EventArgs e)
        {
            // Same commit-on-close behaviour as cmbPurchUOM3_AfterCloseUp, for slot 2.
            txtPurchUOM2.Focus();
        }
        private void cmbPurchUOM2_Validating(object sender, CancelEventArgs e)
        {
            // Slot 2 copy of cmbPurchUOM3_Validating, using PurchUOMCode(2), PurchaseQtyUOM2 and
            // the slot-2 controls. A change to one slot's handler should be mirrored in the other
            // two.
            int UomUpdated = 0; //0= Not changed , 1=Changed. 2 = No changes
            try
            {
                string strUOMCode = cmbPurchUOM2.Text;
                if (!strUOMCode.Equals(_boItem.Current.Purchase.PurchUOMCode(2)))
                {

                    _boItem.Current.Purchase.SetPurchUOMCode(2, strUOMCode);
                    txtPurchUOM2.Text = _boItem.Current.Purchase.PurchUOMName(2);
                    // The slot 2 quantity is reloaded from the business object for the same reason
                    // as in slot 3.
                    numPurchUOM2.Value = _boItem.Current.Purchase.PurchaseQtyUOM2;
                    EnableUomQty(2);
                    InitItemUOM();  //refresh uom list
                    UomUpdated = 1;
                }
                else
                    UomUpdated = 2;
            }
            catch (ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // State 0 cancels, states 0 and 1 revert the combo, and state 1 moves focus to the
            // slot 2 quantity.
            if (UomUpdated == 0) e.Cancel = true;
            if (UomUpdated < 2)
                cmbPurchUOM2.Value = _boItem.Current.Purchase.PurchUOMCode(2);  //revert 
            if (UomUpdated == 1)
                FocusUomQty(2);
        }
        private void cmbPurchUOM1_AfterCloseUp(object sender, EventArgs e)
        {
            // Same commit-on-close behaviour as cmbPurchUOM3_AfterCloseUp, for slot 1.
            txtPurchUOM1.Focus();
        }
        private void cmbPurchUOM1_Validating(object sender, CancelEventArgs e)
        {
            // Slot 1 copy of the same pattern, using PurchUOMCode(1) and PurchaseQtyUOM1. Slot 0,
            // the base unit, is handled separately in cmbUnitOfMeasure_Validating and has no
            // quantity editor here.
            int UomUpdated = 0; //0= Not changed , 1=Changed. 2 = No changes
            try
            {
                string strUOMCode = cmbPurchUOM1.Text;
                if (!strUOMCode.Equals(_boItem.Current.Purchase.PurchUOMCode(1)))
                {

                    _boItem.Current.Purchase.SetPurchUOMCode(1, strUOMCode);
                    txtPurchUOM1.Text = _boItem.Current.Purchase.PurchUOMName(1);
                    numPurchUOM1.Value = _boItem.Current.Purchase.PurchaseQtyUOM1;
                    EnableUomQty(1);

                    InitItemUOM();  //refresh uom list
                    UomUpdated = 1;
                }
                else
                    UomUpdated = 2;
            }
            catch (ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // State 0 cancels, states 0 and 1 reload the combo from slot 1, and state 1 hands
            // focus to numPurchUOM1.
            if (UomUpdated == 0) e.Cancel = true;
            if (UomUpdated < 2)
                cmbPurchUOM1.Value = _boItem.Current.Purchase.PurchUOMCode(1);  //revert 

            if (UomUpdated == 1)
                FocusUomQty(1);
        }

        private void numPurchUOM3_Enter(object sender, EventArgs e)
        {

            GridHelper.ActivateNumEditor(numPurchUOM3);
        }
        private void numPurchUOM3_Validating(object sender, CancelEventArgs e)
        {
            // Stays false only when conversion or SetPurchUOMQty throws. An unchanged value still
            // counts as accepted.
            bool QtyUpdated = false;
            try
            {
                double dQty = Convert.ToDouble(numPurchUOM3.Value);
                // The exact double comparison skips the setter when the value is the same, so
                // re-validating an untouched editor does not call SetPurchUOMQty again.
                if (!_boItem.Current.Purchase.PurchaseQtyUOM3.Equals(dQty))
                    _boItem.Current.Purchase.SetPurchUOMQty(3, dQty);
                // This runs whether or not the setter was called. An equal value is accepted
                // without a call to the business object.
                QtyUpdated = true;
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // On failure the editor is reset to the stored slot 3 quantity and validation is
            // cancelled. Example: stored 12, user enters a value the setter rejects, the message
            // is shown, and the editor returns to 12 with focus kept.
            if (!QtyUpdated)
            {
                numPurchUOM3.Value = _boItem.Current.Purchase.PurchaseQtyUOM3;
                e.Cancel = true;
            }
        }
        private void numPurchUOM2_Enter(object sender, EventArgs e)
        {

            GridHelper.ActivateNumEditor(numPurchUOM2);
        }
        private void numPurchUOM2_Validating(object sender, CancelEventArgs e)
        {
            // Slot 2 copy of numPurchUOM3_Validating, reading and writing PurchaseQtyUOM2.
            bool QtyUpdated = false;
            try
            {
                double dQty = Convert.ToDouble(numPurchUOM2.Value);
                if (!_boItem.Current.Purchase.PurchaseQtyUOM2.Equals(dQty))
                    _boItem.Current.Purchase.SetPurchUOMQty(2, dQty);
                QtyUpdated = true;
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // On failure the editor is reset to the stored slot 2 quantity and focus is held.
            if (!QtyUpdated)
            {
                numPurchUOM2.Value = _boItem.Current.Purchase.PurchaseQtyUOM2;
                e.Cancel = true;
            }
        }
        private void numPurchUOM1_Enter(object sender, EventArgs e)
        {

            GridHelper.ActivateNumEditor(numPurchUOM1);
        }
        private void numPurchUOM1_Validating(object sender, CancelEventArgs e)
        {
            // Slot 1 copy of the quantity validation, reading and writing PurchaseQtyUOM1.
            bool QtyUpdated = false;
            try
            {
                double dQty = Convert.ToDouble(numPurchUOM1.Value);
                if (!_boItem.Current.Purchase.PurchaseQtyUOM1.Equals(dQty))
                    _boItem.Current.Purchase.SetPurchUOMQty(1, dQty);
                QtyUpdated = true;
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // On failure the editor is reset to the stored slot 1 quantity and focus is held.
            if (!QtyUpdated)
            {
                numPurchUOM1.Value = _boItem.Current.Purchase.PurchaseQtyUOM1;
                e.Cancel = true;
            }
        }
        private void cmbPurchaseUOM_AfterCloseUp(object sender, EventArgs e)
        {
            // Leaving the selector after its drop-down closes triggers cmbPurchaseUOM_Validating
            // straight away.
            txtPurchaseUOM.Focus();
        }
        private void cmbPurchaseUOM_Validating(object sender, CancelEventArgs e)
        {
            // With no list item selected, the handler returns before any write. Nothing is stored
            // and nothing is cancelled, so focus may leave with the combo's text out of step with
            // PurchaseUOM.
            if (cmbPurchaseUOM.SelectedIndex < 0) return;

            bool UomUpdated = false;
            try
            {
                // The selected item's Value is treated as an integer unit id. A value that cannot
                // convert throws and is handled by the general catch, which reverts the selector.
                int intUOM = Convert.ToInt32(cmbPurchaseUOM.Value);
                if (!_boItem.Current.Purchase.PurchaseUOM.Equals(intUOM))
                {
                    _boItem.Current.Purchase.SetPurchUOM(intUOM);
                    // UOMName is read after SetPurchUOM, so the text box reflects the business
                    // object's name for the newly stored id.
                    txtPurchaseUOM.Text = _boItem.Current.Purchase.UOMName;
                }
                UomUpdated = true;
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException validationException)
            {
                GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (Exception opEx)
            {
                GlobalRMS.HandleError(this, opEx);
            }

            // Only a thrown exception gets here. The selector is reset to the stored PurchaseUOM
            // and focus stays on it.
            if (!UomUpdated)
            {
                cmbPurchaseUOM.Value = _boItem.Current.Purchase.PurchaseUOM;  //revert 
                e.Cancel = true;
            }
        }

        #endregion Event Handle

        /// <summary>
        /// Assignments are applied in order, so where one control is set twice, the later line
        /// decides its text.
        /// </summary>
        private void AssignLable()
        {
            //#With Tabs
            #region "Tabs"

            TabItem.Tabs[0].Text = AppResource.LBL_GENERAL;
            // Tabs 0 through 14 are addressed by position, so TabItem must hold at least 15 tabs
            // in this order. Adding, removing or reordering tabs in the designer means updating
            // these indexes.
            TabItem.Tabs[1].Text = AppResource.ITEMCARD_TAB_CAPTION;
            TabItem.Tabs[2].Text = AppResource.MERCH_SUPPLIERS;
            TabItem.Tabs[3].Text = AppResource.TAB_CAPTION_PRICING;
            TabItem.Tabs[4].Text = AppResource.MERCH_DISCOUNTS;
            TabItem.Tabs[5].Text = AppResource.GRB_SALESREPR_COMM;
            TabItem.Tabs[6].Text = AppResource.TAB_ALIASES;
            TabItem.Tabs[7].Text = AppResource.TAB_SUBSTITUTES;
            TabItem.Tabs[8].Text = AppResource.TAB_SPECIAL;
            TabItem.Tabs[9].Text = AppResource.TAB_SERIAL;
            TabItem.Tabs[10].Text = AppResource.TAB_KIT;
            TabItem.Tabs[11].Text = AppResource.TAB_OPTIONS;
            TabItem.Tabs[12].Text = AppResource.ITEMCARD_TAB_PURCHASE;
            TabItem.Tabs[13].Text = AppResource.CUST_LBL_VOUCHER;
            TabItem.Tabs[14].Text = AppResource.LBL_TARE_WEIGHTS;
            #endregion "Tabs"

            //#With General
            #region "General"

            ultraLabel2.Text = AppResource.LBL_ITEM_LOOKUP_CODE;
            ultraLabel1.Text = AppResource.DESCRIPTION_CAPTION;
            ultraLabel3.Text = AppResource.ITEM_COLCAP_EXTDESC;
            ultraLabel4.Text = AppResource.LBL_SUB_DESC_1;
            ultraLabel5.Text = AppResource.LBL_SUB_DESC_2;
            ultraLabel6.Text = AppResource.LBL_SUB_DESC_3;
            ultraLabel7.Text = AppResource.ITEM_BARCODE_CAPTION;
            ultraLabel8.Text = AppResource.ITEMCARD_LBL_ITEMTYPE;
            ultraLabel9.Text = AppResource.ITEMCARD_LBL_MEMBEROF;
            ultraLabel10.Text = AppResource.MERCH_DEPT;
            ultraLabel11.Text = AppResource.MERCH_CATEGORY;
            ultraLabel12.Text = AppResource.LBL_ITEM_TAX;
            ultraLabel13.Text = AppResource.MULTIITEMLIST_LBL_PRICE;
            ultraLabel14.Text = AppResource.ITEMPRICE_LBL_COST;
            ultraLabel15.Text = AppResource.ITEMPRICING_LBL_PROFITMARGIN;
            ultraLabel16.Text = AppResource.LBL_ITEM_ONHAND;
            ultraGroupBox13.Text = AppResource.ITEMCARD_GRB_CURRENT;
            ultraLabel78.Text = AppResource.LBL_ITEM_ONHAND;
            ultraLabel77.Text = AppResource.LBL_ITEM_COMMITTED;
            ultraLabel76.Text = AppResource.MULTIITEMLIST_LBL_AVAL;
            ultraLabel75.Text = AppResource.LBL_ITEM_ONORDER;
            // ultraLabel61 is set again in the Additional region with a trailing colon, and that
            // later text is what shows.
            ultraLabel61.Text = AppResource.CUST_LBL_NOTES;

            #endregion "General"

            //#With Supplier
            #region "Suppliers"

            ultraGroupBox1.Text = AppResource.ITEMCARD_GRB_CURRENT;
            // Supplier tab labels get a ":" appended to the resource text, while group box
            // captions do not.
            ultraLabel21.Text = AppResource.ITEMCARD_LBL_UNITOFM + ":";
            ultraLabel23.Text = AppResource.LBL_DATE_CREATED + ":";
            ultraLabel24.Text = AppResource.LBL_LAST_RECEIVED + ":";
            ultraLabel25.Text = AppResource.LBL_LAST_ORDERED + ":";
            ultraLabel26.Text = AppResource.LBL_LAST_SOLD + ":";
            ultraLabel28.Text = AppResource.LBL_ITEM_REPL_COST + ":";
            ultraLabel22.Text = AppResource.LBL_OFFLINE + ":";

            #endregion "Suppliers"

            //#With Pricing
            #region "Pricing"

            ultraGroupBox4.Text = AppResource.ITEMPRICE_GRB_GENPRICING;
            ultraGroupBox6.Text = AppResource.ITEMPRICE_GRB_SALEPRICING;
            ultraGroupBox5.Text = AppResource.GRP_PRICE_BOUNDS;
            ultraGroupBox7.Text = AppResource.ITEMPRICE_GRB_BUYDOWNPRICING;
            ultraLabel31.Text = AppResource.COL_CAP_PRICE;
            ultraLabel32.Text = AppResource.ITEMPRICE_LBL_COST;
            ultraLabel33.Text = AppResource.ITEMPRICING_LBL_PROFITMARGIN;
            ultraLabel34.Text = AppResource.LBL_PRICE_LEVEL_A + ":";
            ultraLabel35.Text = AppResource.LBL_PRICE_LEVEL_B + ":";
            ultraLabel36.Text = AppResource.LBL_PRICE_LEVEL_C + ":";
            ultraLabel37.Text = AppResource.ITEMPRICING_LBL_MSRP + ":";
            ultraLabel38.Text = AppResource.LBL_LOWER_BOUND + ":";
            ultraLabel39.Text = AppResource.LBL_UPPER_BOUND + ":";
            chkItemOnSale.Text = AppResource.CHK_ITEM_ON_SALE;
            ultraLabel40.Text = AppResource.LBL_SALE_PRICE + ":";
            optPeriod.Text = AppResource.OPT_SALE_EFFECT_FOR_SEPCIFIC_PERIOD;
            ultraLabel41.Text = AppResource.REASONCODE_LBL_STDATE + ":";
            ultraLabel42.Text = AppResource.REASONCODE_LBL_ENDDATE + ":";
            optSchedule.Text = AppResource.OPT_SALE_EFFECT_ACC_TO_SCHEDULE;
            ultraLabel43.Text = AppResource.LBL_SCHEDULE;
            ultraLabel44.Text = AppResource.LBL_BUYDOWN_PRICE;
            ultraLabel45.Text = AppResource.LBL_BUYDOWN_QTY;

            #endregion "Pricing"

            //#With Discount
            #region "Discounts"

            optNoDiscount.Text = AppResource.LBL_ITEM_NOT_DISCOUNT_SCHEME;
            optMixDiscount.Text = AppResource.LBL_ITEM_MIX_MATCH_DISCOUNT_SCHEME;
            ultraLabel46.Text = AppResource.LBL_ITEM_DISCOUNT_SCHEME + ":";
            optBuyXDiscount.Text = AppResource.LBL_ITEM_BUYX_GETY_FORZ;
            ultraLabel47.Text = AppResource.LBL_ITEM_DISCOUNT_SCHEME + ":";
            optQtyDiscount.Text = AppResource.LBL_USE_QTY_DIS_PRICING;
            chkOddItems.Text = AppResource.LBL_DISCOUNT_ODD_ITEMS + ":";
            ultraLabel48.Text = AppResource.LBL_PRICING_TABLE + ":";

            #endregion "Discounts"

            //#With Comission
            #region "Commissions"

            ultraGroupBox8.Text = AppResource.GRP_COMMISSION_BASIS;
            ultraGroupBox9.Text = AppResource.GRP_COMMISSION_SCHEDULE;
            ultraLabel49.Text = AppResource.LBL_FIXED_AMT + ":";
            ultraLabel50.Text = AppResource.LBL_PERCENT_OF_SALE + ":";
            ultraLabel51.Text = AppResource.LBL_PERCENT_OF_PROFIT + ":";
            ultraLabel52.Text = AppResource.LBL_MAX_COMMISSION + ":";
            #endregion "Commissions"

            //#With Substitutes
            #region "Substitutes"

            ultraLabel53.Text = AppResource.LBL_TAG_ALONG_ITEM + ":";
            ultraLabel54.Text = AppResource.LBL_QTY + ":";

            #endregion "Substitutes"

            //#With Serail No
            #region "Serail No"

            ultraLabel55.Text = AppResource.LBL_PARENT_ITEM + ":";
            ultraLabel56.Text = AppResource.LBL_CHIELD_QTY + ":";
            #endregion "Serail No"

            //#With Additional
            #region "Additional"

            ultraLabel57.Text = AppResource.LBL_ITEM_MESSAGE + ":";
            ultraLabel58.Text = AppResource.LBL_BIN_LOCATION + ":";
            ultraLabel59.Text = AppResource.LBL_WEIGHT + ":";
            // This second assignment overrides the colon-less Notes caption set in the General
            // region.
            ultraLabel61.Text = AppResource.CUST_LBL_NOTES + ":";
            ultraLabel63.Text = AppResource.LBL_ITEM_PICTURE + ":";
            ultraLabel68.Text = AppResource.LBL_ITEM_SERIAL_NO_COUNT + ":";
            chkEnterPrice.Text = AppResource.LBL_ITEM_ENTER_PRICE_AT_POS;
            chkFoodStamp.Text = AppResource.LBL_ITEM_FOOD_STAMPS;
            chkQtyAtPOS.Text = AppResource.LBL_QTY_AT_POS;
            chkItemDiscountatPOS.Text = AppResource.LBL_ITEM_DISCOUNT_AT_POS;
            chkWebsite.Text = AppResource.LBL_ITEM_ON_WEBSITE;
            chkInactive.Text = AppResource.LBL_ITEM_INACTIVE;

            ultraGroupBox10.Text = AppResource.GRPBOX_OPTIONS;
            ultraGroupBox11.Text = AppResource.GRP_BLOCK_SALES;
            chkBlockSale.Text = AppResource.LBL_BLOCK_SALE_FOR_ITEM;
            ultraLabel64.Text = AppResource.LBL_REASON + ":";
            optBlockPeriod.Text = AppResource.LBL_BLOCK_EFFECT;
            ultraLabel65.Text = AppResource.LBL_BLOCK_BEFORE + ":";
            ultraLabel66.Text = AppResource.LBL_BLOCK_AFTER + ":";
            optBlockSchedule.Text = AppResource.LBL_BLOCK_EFFECT_TO_SCHEDULE;
            ultraLabel67.Text = AppResource.LBL_SCHEDULE + ":";

            #endregion "Additional"

            //#With Options

            #region "Option"

            lblItemTax.Text = AppResource.COL_TAX_CODE + ":";
            lblChildReorder.Text = AppResource.LBL_CHILE_REORDER + ":";
            chkDoNotOrder.Text = AppResource.ITEMCARD_LBL_DONOTORDER;

            #endregion "Option"

            //#With Purchase
            #region "Purchase"

            lblUnitOfMeasure.Text = AppResource.ITEMCARD_LBL_UNITOFM + ":";
            // lblPurchaseUOM, lblPurchUOM2 and lblPurchUOM3 are assigned again a few lines below.
            // Only the later values show, so lblPurchaseUOM ends up with ITEMPRICING_OPT_UOM.
            lblPurchaseUOM.Text = AppResource.ITEMCARD_LBL_UNMQTY1 + ":";
            lblPurchUOM2.Text = AppResource.ITEMCARD_LBL_UNMQTY2 + ":";
            lblPurchUOM3.Text = AppResource.ITEMCARD_LBL_UNMQTY3 + ":";

            lblPurchaseUOM.Text = AppResource.ITEMPRICING_OPT_UOM;
            lblPurchUOM1.Text = AppResource.ITEMCARD_LBL_UNMQTY1 + ":";
            lblPurchUOM2.Text = AppResource.ITEMCARD_LBL_UNMQTY2 + ":";
            lblPurchUOM3.Text = AppResource.ITEMCARD_LBL_UNMQTY3 + ":";

            // The caption is built from two resource strings joined by a space, so its word order
            // is fixed here for every language.
            grpSuppCost.Text = AppResource.ITEMPRICE_LBL_SUPPLIER + " " + AppResource.FRM_ITEM_COST;

            grpSupp.Text = AppResource.MERCH_SUPPLIERS;
            ultraGroupBox2.Text = AppResource.LBL_HISTORY;
            #endregion "Purchase"

            //#With Voucher
            #region "Voucher"

            grbOptions.Text = AppResource.FRM_CONF_TAB_OP;
            grbNunbering.Text = AppResource.LBL_NUMBERING;
            chkItem_cnntsold.Text = AppResource.LBL_ITEMCANNOTSOLD;
            chkItem_canntreturn.Text = AppResource.LBL_ITEMCANNOTRETURN;
            lblLinkedTender.Text = AppResource.LBL_LINKEDTENDER;
            rbCashierEntered.Text = AppResource.LBL_CASHIERENTERED;
            rbAutoGenerated.Text = AppResource.LBL_AUTOGENERATED;
            lblText.Text = AppResource.LBL_VOUCHERTEXT;
            lblNumberFormat.Text = AppResource.LBL_NUMBERFORMAT;
            lblSample.Text = AppResource.LBL_SAMPLE;

            #endregion "Voucher"

            //#With Open Tare Weights

            #region "Open Tare Weights"

            chkAllowOpenTare.Text = AppResource.LBL_ALLOW_OPEN_TARE;
            lblOpenTareRounding.Text = AppResource.LBL_TARE_ROUNDING + ":";
            chkFixedTareWt.Text = AppResource.LBL_FIXED_TARE_WEIGHT;
            #endregion "Open Tare Weights"
        }

        private void AssignAdditionalLabel()
        {

            // The table returned by BO.GetCustomCaptionTable replaces this instance. Each row must
            // carry "Style" and "Caption" columns.
            DataTable dtCaption = new DataTable();
            dtCaption = BO.GetCustomCaptionTable();

            // An empty table changes nothing and leaves the captions set by AssignLable.
            for (int i = 0; i < dtCaption.Rows.Count; i++)
            {
                string caption = string.Empty;
                int style = 0;
                // Convert.ToInt32 throws on a DBNull Style, so every row needs a style value.
                // Convert.ToString turns a DBNull Caption into an empty string, which then falls
                // back to the default text below.
                style = Convert.ToInt32(dtCaption.Rows[i]["Style"]);
                caption = Convert.ToString(dtCaption.Rows[i]["Caption"]);
                // Only rows with Style 16, 17 or 18 affect anything, and they map to ultraLabel4,
                // 5 and 6. Example: a row with Style 17 and an empty Caption sets ultraLabel5 to
                // "Sub Description 2". If two rows share a style, the later row wins.
                if (style == 16) { ultraLabel4.Text = caption == "" ? "Sub Description 1" : caption; }
                if (style == 17) { ultraLabel5.Text = caption == "" ? "Sub Description 2" : caption; }
                if (style == 18) { ultraLabel6.Text = caption == "" ? "Sub Description 3" : caption; }
            }
        }


        private void chkBlockSale_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box leaves the type as None, which is what EnableBlockSaleType
            // receives in that case.
            enumSaleType tmpType = enumSaleType.None;
            // When checked, the item's stored block type is kept unless it is None, in which case
            // Period is used. Example: stored None gives Period, stored Schedule stays Schedule.
            if (chkBlockSale.Checked)
                tmpType = _borItem.BlockSalesType == enumSaleType.None ? enumSaleType.Period : _borItem.BlockSalesType;

            // Only the type is passed on. _borItem.BlockSalesType is read here but not written.
            EnableBlockSaleType(tmpType);
        }
    }
}
