/*
 * Loads stored settings into the store configuration form and decides which of its tabs are
 * visible. LoadConfig is the entry point. It reads the configuration and, at headquarters, the
 * mask, then records the requested mode. DisplayTab hides every tab and shows only the ones for
 * that mode, and SetMaskEditor hands the mask callback to the mask buttons. LoadConfig then starts
 * data access with the session and fills the controls for that mode from the store record.
 * Separately, ShowActiveNodeInformation fills the explanation label for the active node of the
 * options tree whenever the tree gets a mouse-up or key-up, and Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MELDADEX.RMS.DB;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Sets lblExplanation from the key of the options tree's active node. Category keys show
        /// the category name plus the shared options caption, and numbered leaf keys show their own
        /// description. For example, the key "POS3" shows the DONT_ROUND_FOOD_STAMPS text. A key
        /// that matches no case leaves the label as it was.
        /// </summary>
        private void ShowActiveNodeInformation()
        {
            // No node is active before the user selects one, so the label keeps its current text.
            if (ultraTreeOptions.ActiveNode == null)
                return;
            // Keys are compared as exact, case-sensitive strings, so node keys in the tree must be
            // spelled exactly as below; "pos3" would match nothing.
            switch (ultraTreeOptions.ActiveNode.Key)
            {
                // Category nodes: the label is the category name, one space, then the common
                // options caption.
                case "Customer":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.LBL_CUSTOMER + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "General":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.LBL_GENERAL + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "Item":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RADIO_ITEM + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "POS":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.NETDISPLAYCHANNEL_POS + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "PurchaseOrder":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.LBL_PURCHASE_ORDER + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "ReasonCode":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SETUP_REASON_CODES + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;
                case "SerialNumber":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.OFFLINEINV_SERIALNO + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS;
                    break;

                // Leaf nodes use the category key followed by a number, and each one shows only
                // its own explanation text with no caption appended.
                case "Customer1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ALLOW_CUST_AT_POS;
                    break;
                case "Customer2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ALWAYS_DISPLAY_FIND_WINDOW;
                    break;
                case "Customer3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.CONNECT_TO_HQ;
                    break;
                case "Customer4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ENABLE_GLOBLE_CUST;
                    break;
                case "Customer5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.NEW_CUST_DEFAULT;
                    break;
                case "Customer6":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PROMPT_FOR_CUST;
                    break;
                case "Customer7":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQUIRE_CUST_ORDERS; ;
                    break;
                case "Customer8":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQUIRE_CUST_QUOTES;
                    break;
                case "Customer9":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQUIRE_CUST_SALES;
                    break;
                case "Customer10":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.NOTALLOW_CUST_LOOKUP_CENTRAL;
                    break;

                case "ReasonCode1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PROMPT_REASON_CODE_ACC_ADJUST;
                    break;
                case "ReasonCode2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PROMPT_REASON_CODE_DISCOUNT;
                    break;
                case "ReasonCode3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RPOMPT_REASON_CODE_MANAUL_INVT;
                    break;
                case "ReasonCode4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RPOMPT_REASON_CODE_NO_SALE;
                    break;
                case "ReasonCode5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RPOMPT_REASON_CODE_RETURNS;
                    break;
                case "ReasonCode6":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RPOMPT_REASON_CODE_TAX_CHANGES;
                    break;
                case "ReasonCode7":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_ACC_ADJUST;
                    break;
                case "ReasonCode8":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_DISOCUNT;
                    break;
                case "ReasonCode9":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_DROPS;
                    break;
                case "ReasonCode10":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_MANUAL_INV;
                    break;
                case "ReasonCode11":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_SALES;
                    break;
                case "ReasonCode12":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_PAYOUTS;
                    break;
                case "ReasonCode13":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RESASON_CODE_REQ_PHY_INV_CNT_ADJUST;
                    break;
                case "ReasonCode14":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_ON_RETURNS;
                    break;
                case "ReasonCode15":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REASON_CODE_REQ_TAX_CHANGES;
                    break;
                case "SerialNumber1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ALLOW_POS_SERIAL_NO_CREATION;
                    break;
                case "SerialNumber2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ENFORCE_UNIQUE_SERIAL_NO;
                    break;
                case "SerialNumber3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQ_SER_NO_AT_POS;
                    break;
                case "SerialNumber4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQ_SER_NO_WHEN_RECV_INV;
                    break;
                case "SerialNumber5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SYNCHRONIZE_QTY_SR_NOS;
                    break;

                case "Item1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ALWAYS_DISPLAY_FIND_ITEMS;
                    break;
                case "Item2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.CALC_COST_KITS;
                    break;
                case "Item3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DISPLAY_OUT_OF_STOCK;
                    break;
                case "Item4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DISPLAY_UNKNOWN_ITEM_SCREEN;
                    break;
                case "Item5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK;
                    break;
                case "Item6":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.LOOKUP_UNKNOWN_ITEMS;
                    break;
                case "Item7":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHOW_ITEM_EXTEND_DESC;
                    break;
                case "Item8":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHOW_ITEM_NOTES;
                    break;
                case "Item9":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHOW_ITEM_SUB_DESC;
                    break;
                case "Item10":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHOW_PREV_DEFINED_ITEM_SUB_DESC;
                    break;
                case "Item11":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DO_NOT_ALLOW_TO_EDIT_iTEM_COST;
                    break;
                case "POS1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.AUTO_SHIPPING;
                    break;
                case "POS2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.AUTO_CLOSE_CHANGE_SCREEN;
                    break;
                case "POS3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DONT_ROUND_FOOD_STAMPS;
                    break;
                case "POS4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.EANBLE_BACK_ORDER;
                    break;
                case "POS5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ENABLE_FORCE_LOGON_EACH_SALE;
                    break;
                case "POS6":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PREVENT_SALE_INACTIVE_ITEMS;
                    break;
                case "POS7":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PRINT_NO_SALE_RECEIPT;
                    break;
                case "POS8":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PROMPT_DETAILS_TRANS;
                    break;
                case "POS9":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.PROMPT_SALES_REPRES;
                    break;
                case "POS10":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.RECORD_ITEM_COMMENTS;
                    break;
                case "POS11":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQ_SALES_REPREVS;
                    break;
                case "POS12":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.CHK_RETURN_LOCAL_CURR;
                    break;
                case "POS13":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SAVE_TENDER_INFO_WITH_QUOTES;
                    break;
                case "POS14":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHARE_OPOS_PRINTER;
                    break;
                case "POS15":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SHOW_BINLOCATION_POLE_DISPLAY;
                    break;
                case "POS16":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.USE_CHANGE_CALC;
                    break;
                case "POS17":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.UTILIZE_RANDOM_WEIGHT_EAN;
                    break;
                case "POS18":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.UTILIZE_RANDOM_WEIGHT_UPC;
                    break;

                case "General1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.DONT_REMB_LIST_SORTS;
                    break;
                case "General2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.ENABLE_RMS_NETWORK_SERVICE;
                    break;
                case "General3":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.FORCE_OPEN_CLOSE_AMTS;
                    break;
                case "General4":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.MARK_JOURNAL_RECPT_AS_DUPLICATE;
                    break;
                case "General5":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.REQUIRE_DECIMAL_ENTRY;
                    break;
                case "General6":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.SUPPRESS_BACKUP_REMINDER;
                    break;
                case "General7":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.USE_BLANK_RECPT_IN_JOURNAL;
                    break;

                // Purchase order leaves use the "PURCH" prefix rather than the "PurchaseOrder"
                // category key, so the tree's leaf keys must use this prefix to get an
                // explanation.
                case "PURCH1":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.CONFIG_OPTION_SUPP_COST_UPDATE_DESCRIPTION;
                    break;

                case "PURCH2":
                    lblExplanation.Text = MELDADEX.APP.Resources.AppResource.CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_DETAILS_PANE_DESCRIPTION;
                    break;
            }
        }

        /// <summary>
        /// By the time the button is released the clicked node has become active, so the label
        /// follows the click.
        /// </summary>
        private void ultraTreeOptions_MouseUp(object sender, MouseEventArgs e)
        {
            ShowActiveNodeInformation();
        }

        /// <summary>
        /// Any key release refreshes the label, which covers moving through the tree with the arrow
        /// keys; for keys that do not move the selection the label simply stays the same.
        /// </summary>
        private void ultraTreeOptions_KeyUp(object sender, KeyEventArgs e)
        {
            ShowActiveNodeInformation();
        }

        /// <summary>
        /// Only Escape is handled here. It disposes the form and then calls Close, and all other
        /// keys are left to the focused control.
        /// </summary>
        private void frmStoreConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Dispose();
                Close();
            }
        }
        /// <summary>
        /// Passes the mask-editing callback to every ctlMaskButton that is a direct child of two
        /// panels: "pnlAutoMode" on item-create tab 3 and "pnlMatrix" on tab 4. Buttons nested
        /// deeper inside other containers are not found by OfType. Any exception, such as a missing
        /// tab or a null panel, is swallowed silently.
        /// </summary>
        private void SetMaskEditor(Func<string, string> maskEditor)
        {
            try
            {
                // Tabs are looked up by position, so reordering the item-create tabs in the
                // designer changes which page is searched.
                var tabAutoMode = utbItemCreate.Tabs[3].TabPage;
                var pnlAutoMode = tabAutoMode.Controls["pnlAutoMode"];
                // The query is lazy and is only enumerated by the foreach that follows.
                var ctlMaskButtons = (from ctl in pnlAutoMode.Controls.OfType<MELDADEX.POP.UserControls.ctlMaskButton>()
                                      select ctl);
                foreach (var ctl in ctlMaskButtons)
                    ctl.SetMaskEditor(maskEditor);

                // If the auto-mode lookup throws, control jumps to the catch, so the matrix
                // buttons are left without the callback as well.
                var tabMatrix = utbItemCreate.Tabs[4].TabPage;
                var pnlMatrix = tabMatrix.Controls["pnlMatrix"];
                ctlMaskButtons = (from ctl in pnlMatrix.Controls.OfType<MELDADEX.POP.UserControls.ctlMaskButton>()
                                  select ctl);
                foreach (var ctl in ctlMaskButtons)
                    ctl.SetMaskEditor(maskEditor);
            }
            catch { }
        }

        /// <summary>
        /// Hides every tab of the main configuration tab control. DisplayTab calls this first so
        /// that afterwards only the tabs for the chosen mode are visible.
        /// </summary>
        private void HideTab()
        {
            foreach (UltraTab tab in ultraTabControlConfiguration.Tabs)
                tab.Visible = false;

        }

        /// <summary>
        /// Chooses the visible tabs, window caption and icon from the mode. Order shows tab 9,
        /// AdvancedItemSetup shows the tab at index cSessVarCount, and any other value shows the
        /// general set of tabs.
        /// </summary>
        private void DisplayTab(FormMngApp.EnumDisplayStoreDetails storeDetails)
        {
            HideTab();
            switch (storeDetails)
            {
                case FormMngApp.EnumDisplayStoreDetails.Order:
                    // The REFRESH tool is hidden in this branch and in AdvancedItemSetup; the
                    // default branch leaves that tool's visibility unchanged.
                    _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
                    this.Text = MELDADEX.APP.Resources.AppResource.LBL_ORDER_SETTING;
                    ultraTabControlConfiguration.Tabs[9].Visible = true;
                    ultraTabControlConfiguration.Style = UltraTabControlStyle.Office2010;
                    this.Icon = MELDADEX.POP.Properties.Resources.SETTING_1_16;
                    // On order sub-tabs 0, 2 and 3, each direct child control is disabled when the
                    // database is a headquarters database and enabled otherwise. Sub-tab 1 is not
                    // touched, and controls inside containers follow the enabled state of their
                    // container.
                    foreach (Control ctl in ultraTabOrder.Tabs[0].TabPage.Controls)
                        ctl.Enabled = MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Headquarters ? false : true;
                    foreach (Control ctl in ultraTabOrder.Tabs[2].TabPage.Controls)
                        ctl.Enabled = MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Headquarters ? false : true;
                    foreach (Control ctl in ultraTabOrder.Tabs[3].TabPage.Controls)
                        ctl.Enabled = MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Headquarters ? false : true;
                    break;
                case FormMngApp.EnumDisplayStoreDetails.AdvancedItemSetup:
                    _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
                    this.Text = MELDADEX.APP.Resources.AppResource.LBL_ITEM_CREATION_SETTING;
                    // The tab index here comes from cSessVarCount rather than a literal.
                    ultraTabControlConfiguration.Tabs[cSessVarCount].Visible = true;
                    ultraTabControlConfiguration.Style = UltraTabControlStyle.Office2010;
                    this.Icon = MELDADEX.POP.Properties.Resources.item_2_16;
                    break;
                default:
                    this.Text = MELDADEX.APP.Resources.AppResource.APP_Configuration;
                    // The default mode shows tabs 0 to 8 and 11. Tabs 9 and 10 stay hidden from
                    // HideTab, and tab 12 is also set hidden here explicitly.
                    ultraTabControlConfiguration.Tabs[0].Visible = true;
                    ultraTabControlConfiguration.Tabs[1].Visible = true;
                    ultraTabControlConfiguration.Tabs[2].Visible = true;
                    ultraTabControlConfiguration.Tabs[3].Visible = true;
                    ultraTabControlConfiguration.Tabs[4].Visible = true;
                    ultraTabControlConfiguration.Tabs[5].Visible = true;
                    ultraTabControlConfiguration.Tabs[6].Visible = true;
                    ultraTabControlConfiguration.Tabs[7].Visible = true;
                    ultraTabControlConfiguration.Tabs[8].Visible = true;
                    ultraTabControlConfiguration.Tabs[11].Visible = true;
                    ultraTabControlConfiguration.Tabs[12].Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Returns true only when every step finishes without an exception. On any exception it
        /// shows the message and returns false, so callers should check the result before showing
        /// the form. The steps run in a fixed order: read config, load the headquarters mask, store
        /// the mode, show tabs, give the mask callback, start data access with the session, then
        /// fill the controls for the mode.
        /// </summary>
        public bool LoadConfig(Func<string, string> maskEditorHandler, FormMngApp.EnumDisplayStoreDetails storeDetails)
        {
            bool retVal = false;
            try
            {

                // The configuration read and, at headquarters only, the mask load both happen
                // before any tab or control is prepared.
                Global.BRule.ReadConfig();
                if (MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Headquarters)
                    Global.BRule.Configuration.LoadMask();

                // The mode is kept in _storeDetails so that other members of this partial class
                // can tell which mode the form was opened in.
                _storeDetails = storeDetails;
                DisplayTab(storeDetails);
                // Failures inside SetMaskEditor are swallowed there, so they never make LoadConfig
                // return false.
                SetMaskEditor(maskEditorHandler);
                // Global.Session must actually be a SessionRMS. If it is not, the cast throws, the
                // catch shows the message, and the method returns false.
                MELDADEX.RMSPOP.Common.SessionRMS session = (MELDADEX.RMSPOP.Common.SessionRMS)Global.Session;
                // Data access is started with the session before any mode-specific loading reads
                // from the database.
                MELDADEX.RMSPOP.DB.DataAccess.InitSession(session);
                switch (storeDetails)
                {
                    case FormMngApp.EnumDisplayStoreDetails.Order:
                        // Sort entries are added before LoadOrder, so the combo already holds its
                        // items when the order settings are applied.
                        FillSortEntries();
                        LoadOrder();
                        break;
                    case FormMngApp.EnumDisplayStoreDetails.AdvancedItemSetup:
                        // When the item-create query returns no rows, LoadItemCreateTab is skipped
                        // and that tab keeps its designer defaults.
                        DataTable dt = cmdConfig.LoadData_ItemCreateTab(ClsConnection.GetConnection());
                        if (dt.Rows.Count > 0)
                        {
                            LoadItemCreateTab(dt); 
                        }

                        break;
                    default:
                        // Default mode copies the session's store record into the general store
                        // fields.
                        txtName.Text = session.Store.Name;
                        txtAddress.Text = session.Store.Address.Address1;
                        txtAddress1.Text = session.Store.Address.Address2;
                        txtCity.Text = session.Store.Address.City;
                        txtZip.Text = session.Store.Address.Zip;
                        txtState.Text = session.Store.Address.State;
                        txtCountry.Text = session.Store.Address.Country;
                        txtPhone.Text = session.Store.Address.Phone;
                        txtFax.Text = session.Store.Address.Fax;
                        txtEmailAddress.Text = session.Store.Address.EmailAddress;
                        txtStoreID.Text = session.Store.StoreID.ToString();
                        cmbAccInfo.Value = session.Store.AccountingInterface;
                        txtLayawayExpiration.Text = Convert.ToString(session.Store.LayawayExpirationDays);

                        //Layaway Deposit 
                        txtLayawayDeposit.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
                        // The percent mask is assigned just before the value, so the deposit is
                        // shown under that mask. The same pattern is used for the back-order and
                        // work-order deposits.
                        txtLayawayDeposit.Value = Convert.ToString(session.Store.LayawayDeposit);

                        txtBackOrderExpiration.Text = Convert.ToString(session.Store.BackOrderExpirationDays);

                        //Backorder Deposit
                        txtBackOrderDeposit.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
                        txtBackOrderDeposit.Text = Convert.ToString(session.Store.BackorderDeposit);

                        txtWorkOrderDueDays.Text = Convert.ToString(session.Store.WorkOrderDueDays);

                        //Work Order Deposit
                        txtWorkOrderDeposit.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
                        txtWorkOrderDeposit.Text = Convert.ToString(session.Store.WorkOrderDeposit);

                        txtQuoteExpiration.Text = Convert.ToString(session.Store.QuoteExpirationDays);

                        // The stored cost update method, converted to an integer, is used directly
                        // as the option index; for example, 2 selects the third option.
                        ultraOptionCostUpdateMethod.CheckedIndex = (Convert.ToInt32(session.Store.CostUpdateMethod)); ;

                        chkbLandedCost.Checked = session.Store.UseLandedCost;

                        // The distribution method combo is editable only when landed cost is in
                        // use. Its stored value is used directly as the selected index.
                        cmbDefaultCostDistMethod.Enabled = session.Store.UseLandedCost;
                        cmbDefaultCostDistMethod.SelectedIndex = session.Store.DefaultDistributionMethod;
                        ultraOptionPriceCalculation.CheckedIndex = session.Store.PriceCalculationRule;
                        // A TaxSystem of 1 selects option 0; any other value, for example 0 or 2,
                        // selects option 1.
                        ultraOptionMethodOfTaxation.CheckedIndex = (Convert.ToInt32(session.Store.TaxSystem) == 1) ? 0 : 1;
                        // The VAT fields are enabled only when the checked option's Value equals
                        // 1. This is read after CheckedIndex was set on the line above, so it
                        // reflects the stored tax system.
                        txtVATRegNo.Enabled = (Convert.ToInt16(ultraOptionMethodOfTaxation.Value) == 1) ? true : false;
                        txtVATDetailID.Enabled = (Convert.ToInt16(ultraOptionMethodOfTaxation.Value) == 1) ? true : false;
                        // A TaxBasis of 1 checks the shipping-to-customer box; any other value
                        // leaves it unchecked.
                        uckShippingToTheCustomer.CheckState = (session.Store.TaxBasis == 1) ? CheckState.Checked : CheckState.Unchecked;
                        // The tax-match combo is filled before SetTaxField runs, so that step sees
                        // a populated list.
                        FillcmbCustomerFieldTaxMatch(session.Store.TaxBasis);
                        SetTaxField();
                        // The tax group list must be bound before the stored ItemTaxID is assigned
                        // as Value, otherwise there is no item for that value to select.
                        FillDefaultItemTaxGroup();
                        cmbDefaultItemTaxGroup.Value = session.Store.ItemTaxID;
                        txtVATDetailID.Text = Convert.ToString(session.Store.VATDetailID);
                        txtVATRegNo.Text = Convert.ToString(session.Store.VATRegistrationNumber);
                        LoadOptionsData();
                        FillTender();

                        // The same order applies here: FillTender populates the tender list before
                        // the stored default tender is selected.
                        cmbDefaultTender.Value = session.Store.defaultTenderId;
                        txtDay.Value = session.Store.VoucherExpirationDays;

                        // The GL account data is initialised, given an empty accounting table,
                        // loaded, and only then bound to the grid through its dataset.
                        BO_AssignGL.InitRec();
                        BO_AssignGL.FillEmptyAccountingTable();
                        BO_AssignGL.Load();
                        grdGLAccount.DataSource = BO_AssignGL.current.dsAccounting;
                        // Runs last in the default branch, after every store field has been
                        // filled.
                        AllowEditStoreDetailInLSMode();
                        break;
                }
                // Reached only when no step above threw an exception.
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
                // The exception text is shown to the user with the store manager caption, and the
                // method then returns false.
                MessageBox.Show(ex.Message, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
            }

            return retVal;
        }

        /// <summary>
        /// Rebuilds the sort combo with ten fixed entries. Clearing first means repeated calls do
        /// not add duplicates. Each entry's position is its index, so inserting or reordering
        /// entries shifts the index of every later label.
        /// </summary>
        private void FillSortEntries()
        {
            cmbSortEntries.Items.Clear();
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.TXT_ACTION_NONE);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.MERCH_DEPT);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.MERCH_CATEGORY);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.FRM_ITEM_COST);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ITEM_DESC);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ITEM_DISCOUNT);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ITEM_QTY);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_LOOKUP_CODE);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.INV_SUPPLIER);
            cmbSortEntries.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ITEMQTYONHAND);
        }

        /// <summary>
        /// Loads every item tax row and binds the combo with Description as the display and ID as
        /// the value, then selects the first row. Any exception, such as a connection that fails to
        /// open, is swallowed, and the combo is left unbound.
        /// </summary>
        private void FillDefaultItemTaxGroup()
        {
            try
            {
                DataTable dt = new DataTable();
                // Every call opens its own new connection using the session connection string.
                SqlConnection conn = new SqlConnection(
                MELDADEX.RMSPOP.Forms.GlobalRMS.DbRms.Session.ConnectionString);
                conn.Open();
                dt = MELDADEX.RMSPOP.Forms.GlobalRMS.DbRms.DO.CommandItemMessage.SelectAllItemTax(conn);

                cmbDefaultItemTaxGroup.DataSource = dt;
                cmbDefaultItemTaxGroup.DisplayMember = "Description";
                cmbDefaultItemTaxGroup.ValueMember = "ID";
                cmbDefaultItemTaxGroup.SelectedIndex = 0;
            }
            catch { }

        }

        #region FillcmbCustomerFieldTaxMatch
        /// <summary>
        /// Rebuilds the customer field list for tax matching with four entries. Each entry carries
        /// an enum value as its data and a resource caption as its text. Clearing first means
        /// repeated calls do not duplicate entries. Exceptions go to the caller, so inside
        /// LoadConfig they end in the message box and a false result.
        /// </summary>
        private void FillcmbCustomerFieldTaxMatch(int TaxBasis)
        {
            try
            {
                cmbCustomerFieldTaxMatch.Items.Clear();
                cmbCustomerFieldTaxMatch.Items.Add(new ValueListItem(EnumCustFielsOnTaxMatching.ShipToState, MELDADEX.APP.Resources.AppResource.COL_SHIPTOSTATE));
                cmbCustomerFieldTaxMatch.Items.Add(new ValueListItem(EnumCustFielsOnTaxMatching.ShipToCountry, MELDADEX.APP.Resources.AppResource.COL_SHIPTOCOUNTRY));
                cmbCustomerFieldTaxMatch.Items.Add(new ValueListItem(EnumCustFielsOnTaxMatching.ShipToZipCode, MELDADEX.APP.Resources.AppResource.COL_SHIPTOZIPCODE));
                cmbCustomerFieldTaxMatch.Items.Add(new ValueListItem(EnumCustFielsOnTaxMatching.ShipToCity, MELDADEX.APP.Resources.AppResource.COL_SHIPTOCITY));
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion
    }
}
