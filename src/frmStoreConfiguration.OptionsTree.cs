/*
 * Applies the store options page of the store configuration form. FillOptionsDetails reads the
 * checked state of each child node in a keyed option tree and copies it into boolean properties on
 * the session's store object. SaveData writes the configuration and the extended XML data inside a
 * transaction supplied by the caller. The Get helpers turn combo and option-set selections into
 * the integer codes that the configuration uses. The tree event handlers swap folder images and
 * caption text, and make a click on a node's row toggle its expansion.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.BO;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.Properties;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinTree;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.POP
{
    /// <summary>
    ///     <para>FormTitle: Store Configuration</para>
    ///     <para>Description:
    ///     This page allows to set store options
    ///         for the POP application.
    ///     </para>
    /// </summary>
    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// Copies every option checkbox in the tree into the session store. First it resets the
        /// four option words: Options, Options3 and Options4 become 0, and Options2 becomes 1
        /// &lt;&lt; 27 (134,217,728, bit 27 only). The per-option assignments then run after that
        /// reset. Each option is found by its category key and then a numbered child key, such as
        /// "POS" then "POS12", or "PurchaseOrder" then "PURCH2". Only CheckState.Checked gives
        /// true, so Unchecked and Indeterminate both give false.
        /// Customer_EnableGlobalCustomersForMultistore is set to true without reading any node, and
        /// no "Customer4" node is read.
        /// </summary>
        private void FillOptionsDetails()
        {
            ((SessionRMS)Global.Session).Store.Options = 0;
            ((SessionRMS)Global.Session).Store.Options2 = 1 << 27;
            ((SessionRMS)Global.Session).Store.Options3 = 0;
            ((SessionRMS)Global.Session).Store.Options4 = 0;

            ((SessionRMS)Global.Session).Store.Customer_AllowNewCustomerInPOS = ultraTreeOptions.Nodes["Customer"].Nodes["Customer1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_AlwaysDisplayFindWindowsForCustomer = ultraTreeOptions.Nodes["Customer"].Nodes["Customer2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_ConnectToHQToGetACustomerOpenARS = ultraTreeOptions.Nodes["Customer"].Nodes["Customer3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_EnableGlobalCustomersForMultistore = true;
            ((SessionRMS)Global.Session).Store.Customer_NewCustomersDefaultAsGlobalCustomers = ultraTreeOptions.Nodes["Customer"].Nodes["Customer5"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_PromptForCustomerSelection = ultraTreeOptions.Nodes["Customer"].Nodes["Customer6"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForOrders = ultraTreeOptions.Nodes["Customer"].Nodes["Customer7"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForQuotes = ultraTreeOptions.Nodes["Customer"].Nodes["Customer8"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForSales = ultraTreeOptions.Nodes["Customer"].Nodes["Customer9"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Customer_DoNotAllowLookupInCentral = ultraTreeOptions.Nodes["Customer"].Nodes["Customer10"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.General_DontRememberListSorts = ultraTreeOptions.Nodes["General"].Nodes["General1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_EnableRMSNetworkService = ultraTreeOptions.Nodes["General"].Nodes["General2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_ForceOpenCloseAmounts = ultraTreeOptions.Nodes["General"].Nodes["General3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_MarkJournalReceiptsAsDuplicate = ultraTreeOptions.Nodes["General"].Nodes["General4"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_RequireDecimalEntry = ultraTreeOptions.Nodes["General"].Nodes["General5"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_SuppressBackupReminder = ultraTreeOptions.Nodes["General"].Nodes["General6"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.General_UseBlankReceiptInJournal = ultraTreeOptions.Nodes["General"].Nodes["General7"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.Item_AlwaysDisplayFindWindowForItems = ultraTreeOptions.Nodes["Item"].Nodes["Item1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits = ultraTreeOptions.Nodes["Item"].Nodes["Item2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_DisplayOutOfStock = ultraTreeOptions.Nodes["Item"].Nodes["Item3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_DisplayUnknownItemScreen = ultraTreeOptions.Nodes["Item"].Nodes["Item4"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_DoNotAllowSaleOfItemsWhenOutOfStock = ultraTreeOptions.Nodes["Item"].Nodes["Item5"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_LookUpUnknownItems = ultraTreeOptions.Nodes["Item"].Nodes["Item6"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_ShowItemExtendedDescription = ultraTreeOptions.Nodes["Item"].Nodes["Item7"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_ShowItemNotes = ultraTreeOptions.Nodes["Item"].Nodes["Item8"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_ShowItemSubDescriptions = ultraTreeOptions.Nodes["Item"].Nodes["Item9"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_ShowPreviouslyDefinedItemSubDescriptions = ultraTreeOptions.Nodes["Item"].Nodes["Item10"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.Item_DoNotAllowToChangeItemCost = ultraTreeOptions.Nodes["Item"].Nodes["Item11"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.POS_AutomaticShipping = ultraTreeOptions.Nodes["POS"].Nodes["POS1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_AutomaticallyCloseChangeScreen = ultraTreeOptions.Nodes["POS"].Nodes["POS2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_DontRoundFoodStamps = ultraTreeOptions.Nodes["POS"].Nodes["POS3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_EnableBackOrders = ultraTreeOptions.Nodes["POS"].Nodes["POS4"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_ForceLogonEachSale = ultraTreeOptions.Nodes["POS"].Nodes["POS5"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_PreventSaleOfInactiveItems = ultraTreeOptions.Nodes["POS"].Nodes["POS6"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_PrintNoSaleReceipt = ultraTreeOptions.Nodes["POS"].Nodes["POS7"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_PromptForDetailsOnTransactions = ultraTreeOptions.Nodes["POS"].Nodes["POS8"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_PromptForSalesRepresentative = ultraTreeOptions.Nodes["POS"].Nodes["POS9"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_RecordItemComments = ultraTreeOptions.Nodes["POS"].Nodes["POS10"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_RequireSalesRepresentative = ultraTreeOptions.Nodes["POS"].Nodes["POS11"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_ReturnLocalCurrency = ultraTreeOptions.Nodes["POS"].Nodes["POS12"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_SaveTenderInformationWithQuotes = ultraTreeOptions.Nodes["POS"].Nodes["POS13"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_ShareTheOPOSPrinterWithOtherApplications = ultraTreeOptions.Nodes["POS"].Nodes["POS14"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_ShowBinLocationOnPoleDisplay = ultraTreeOptions.Nodes["POS"].Nodes["POS15"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_UseChangeCalculator = ultraTreeOptions.Nodes["POS"].Nodes["POS16"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_UtilizeRandomWeightEANCcodes = ultraTreeOptions.Nodes["POS"].Nodes["POS17"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.POS_UtilizeRandomWeightUPCodes = ultraTreeOptions.Nodes["POS"].Nodes["POS18"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnAccountAdjustments = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnDiscounts = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnNoSales = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode4"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnReturns = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode5"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnTaxChanges = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode6"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnAccountAdjustments = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode7"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnDiscounts = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode8"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnDrops = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode9"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnManualInventoryAdjustments = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode10"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnNoSales = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode11"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnPayouts = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode12"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnPhysicalInventoryCountAdjustment = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode13"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnReturns = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode14"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnTaxChanges = ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode15"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.SerialNumber_AllowPOSSerialNumberCreation = ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.SerialNumber_EnforceUniqueSerialNumbers = ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber2"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.SerialNumber_RequireSerialNumberAtThePOS = ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber3"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.SerialNumber_RequireSerialNumberWhenReceivingInventory = ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber4"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.SerialNumber_SynchronizeQuantityWithSerialNumbers = ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber5"].CheckedState == CheckState.Checked;

            ((SessionRMS)Global.Session).Store.PurchaseOrder_UpdateSupplierCostAndTaxRateFromPurchaseOrder = ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH1"].CheckedState == CheckState.Checked;
            ((SessionRMS)Global.Session).Store.PurchaseOrder_HideDetailsByDefault = ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH2"].CheckedState == CheckState.Checked;
        }

        /// <summary>
        /// Saves the configuration through the caller's SqlTransaction, so both writes below share
        /// one transaction and the caller decides whether to commit or roll back. The base
        /// configuration is inserted first. The three extended fields are then taken from the form
        /// controls and saved as XML data.
        /// </summary>
        private void SaveData(SqlTransaction tran)
        {
            // A new command object is created on each save, so no command state carries over
            // between saves.
            CommandConfiguration cmdConfig = new CommandConfiguration();

            // config is a form field. Whatever values it holds when SaveData is called are written
            // as they are, within tran.
            cmdConfig.InsertIntoConfiguration(tran, config);

            //Central Mode
            configurationModelExt.CentralMode = Convert.ToInt16(chkEnableCentralMode.Checked);
            // Trim removes leading and trailing whitespace, so a URL typed with stray spaces is
            // stored without them.
            configurationModelExt.ServerURL = txtServerURL.Text.Trim();
            // Convert.ToInt16 on a bool gives 1 for true and 0 for false. The central mode line
            // above uses the same conversion.
            configurationModelExt.DoNotAllowNegativeTendering = Convert.ToInt16(chkDoNotAllowNegativeTendering.Checked);
            // This call must come after the three assignments above, or the extended record would
            // be saved with stale values.
            cmdConfig.SaveConfigurationExtXmlData(tran, configurationModelExt);
        }

        /// <summary>
        /// Maps the selected row of the customer tax-match combo to a field number by adding 5.
        /// Index 0 gives 5, 1 gives 6, 2 gives 7 and 3 gives 8. For example, selecting the third
        /// entry (index 2) returns 7.
        /// </summary>
        private int GetTaxField()
        {
            switch (cmbCustomerFieldTaxMatch.SelectedIndex)
            {
                case 0:
                    return 5;

                case 1:
                    return 6;

                case 2:
                    return 7;

                case 3:
                    return 8;

                // Any other index, including -1 when nothing is selected, falls back to 5, the
                // same value as the first entry.
                default:
                    return 5;
            }
        }
        /// <summary>
        /// Returns the raw zero-based position in the default item tax group combo. The result is a
        /// list position, so its meaning depends on the order in which the combo was filled, and it
        /// is -1 when nothing is selected.
        /// </summary>
        private int GetItemTaxID()
        {
            int taxId = cmbDefaultItemTaxGroup.SelectedIndex;
            return taxId;
        }
        /// <summary>
        /// Always returns 0 and reads no control, so the tax basis does not depend on anything in
        /// the form.
        /// </summary>
        private int GetTaxBasis()
        {
            int taxBasis = 0;
            return taxBasis;
        }
        /// <summary>
        /// Adds 1 to the checked index of the taxation method option set. The first option gives 1
        /// and the second gives 2. A CheckedIndex of -1 would give 0.
        /// </summary>
        private int GetTaxSystem()
        {
            int taxSystem = ultraOptionMethodOfTaxation.CheckedIndex + 1;
            return taxSystem;
        }
        /// <summary>
        /// Returns the checked index of the price calculation option set unchanged. It is
        /// zero-based, so the first option gives 0.
        /// </summary>
        private int GetPriceCalculationRule()
        {
            int priceCalc = ultraOptionPriceCalculation.CheckedIndex;
            return priceCalc;
        }
        /// <summary>
        /// Returns the selected index of the default cost distribution combo unchanged. It is
        /// zero-based and tied to the order of the combo's items.
        /// </summary>
        private int GetDefaultCostDistributionMethod()
        {
            int costDistMethod = cmbDefaultCostDistMethod.SelectedIndex;
            return costDistMethod;
        }
        /// <summary>
        /// Returns the checked index of the cost update method option set unchanged. It is
        /// zero-based.
        /// </summary>
        private int GetCostUpdateMethod()
        {
            int costUpdateMethod = ultraOptionCostUpdateMethod.CheckedIndex;
            return costUpdateMethod;
        }

        /// <summary>
        /// Closes the form without saving. Nothing here calls SaveData or FillOptionsDetails, so
        /// edits made on the page are not written. Any exception from the calls below is caught and
        /// discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // blnLTMaskClick is cleared before the form is torn down, so the flag is already
                // false by the time Dispose runs.
                blnLTMaskClick = false;
                // Dispose runs before Close, and both sit inside the same try block, so an
                // exception from either is swallowed.
                Dispose();
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows a fixed resource message, captioned with the store manager title, in place of help
        /// content. Any exception from the message box is caught and ignored.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The text and caption both come from AppResource, so they follow the
                // application's resource culture.
                MessageBox.Show(AppResource.MSG_PAGE_IS_WORKINPROGRESS, AppResource.STORE_OPR_MANAGER);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reacts to any node expanding by switching on the node's key. Only the seven category
        /// keys match, so expanding a child node does nothing. The handler changes the root node
        /// found by a fixed position, not e.TreeNode itself. This means the roots must stay in the
        /// order Customer 0, General 1, Item 2, POS 3, PurchaseOrder 4, ReasonCode 5, SerialNumber
        /// 6, or the wrong node gets its icon changed.
        /// </summary>
        private void ultraTreeOptions_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
                // The key strings here must match the category keys that FillOptionsDetails uses
                // to look up nodes. A renamed key would break both places.
                switch (e.TreeNode.Key)
                {
                    case "Customer":
                        // The images are cleared before the new one is added, so the node shows a
                        // single folder icon instead of piling up icons.
                        ultraTreeOptions.Nodes[0].LeftImages.Clear();
                        ultraTreeOptions.Nodes[0].LeftImages.Add(Resources.OPEN_FOLDER);
                        // The explanation label becomes the localized category name, a space, and
                        // the options caption. The same pattern is used for each case below.
                        lblExplanation.Text = AppResource.LBL_CUSTOMER + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "General":
                        ultraTreeOptions.Nodes[1].LeftImages.Clear();
                        ultraTreeOptions.Nodes[1].LeftImages.Add(Resources.OPEN_FOLDER);
                        lblExplanation.Text = AppResource.LBL_GENERAL + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "Item":
                        ultraTreeOptions.Nodes[2].LeftImages.Clear();
                        ultraTreeOptions.Nodes[2].LeftImages.Add(Resources.OPEN_FOLDER);
                        lblExplanation.Text = AppResource.RADIO_ITEM + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "POS":
                        ultraTreeOptions.Nodes[3].LeftImages.Clear();
                        ultraTreeOptions.Nodes[3].LeftImages.Add(Resources.OPEN_FOLDER);
                        // The POS category borrows the display-channel POS resource string for its
                        // name.
                        lblExplanation.Text = AppResource.NETDISPLAYCHANNEL_POS + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "PurchaseOrder":
                        ultraTreeOptions.Nodes[4].LeftImages.Clear();
                        ultraTreeOptions.Nodes[4].LeftImages.Add(Resources.OPEN_FOLDER);
                        lblExplanation.Text = AppResource.LBL_PURCHASE_ORDER + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "ReasonCode":
                        ultraTreeOptions.Nodes[5].LeftImages.Clear();
                        ultraTreeOptions.Nodes[5].LeftImages.Add(Resources.OPEN_FOLDER);
                        // The reason code category takes its name from the reason-codes setup
                        // resource string.
                        lblExplanation.Text = AppResource.SETUP_REASON_CODES + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "SerialNumber":
                        ultraTreeOptions.Nodes[6].LeftImages.Clear();
                        ultraTreeOptions.Nodes[6].LeftImages.Add(Resources.OPEN_FOLDER);
                        // The serial number category takes its name from the offline inventory
                        // serial number resource string.
                        lblExplanation.Text = AppResource.OFFLINEINV_SERIALNO + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors the expand handler, but sets the closed folder image. It uses the same fixed
        /// positions, so the root order must match the expand handler's. The explanation label gets
        /// the same text as on expand, so collapsing a category still names it.
        /// </summary>
        private void ultraTreeOptions_AfterCollapse(object sender, NodeEventArgs e)
        {
            try
            {
                // The keys and positions must stay in step with the expand handler, or a category
                // could show an open icon while collapsed.
                switch (e.TreeNode.Key)
                {
                    case "Customer":
                        // Clearing first keeps exactly one image on the node after it collapses.
                        ultraTreeOptions.Nodes[0].LeftImages.Clear();
                        ultraTreeOptions.Nodes[0].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.LBL_CUSTOMER + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "General":
                        ultraTreeOptions.Nodes[1].LeftImages.Clear();
                        ultraTreeOptions.Nodes[1].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.LBL_GENERAL + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "Item":
                        ultraTreeOptions.Nodes[2].LeftImages.Clear();
                        ultraTreeOptions.Nodes[2].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.RADIO_ITEM + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "POS":
                        ultraTreeOptions.Nodes[3].LeftImages.Clear();
                        ultraTreeOptions.Nodes[3].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.NETDISPLAYCHANNEL_POS + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "PurchaseOrder":
                        ultraTreeOptions.Nodes[4].LeftImages.Clear();
                        ultraTreeOptions.Nodes[4].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.LBL_PURCHASE_ORDER + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "ReasonCode":
                        ultraTreeOptions.Nodes[5].LeftImages.Clear();
                        ultraTreeOptions.Nodes[5].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.SETUP_REASON_CODES + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                    case "SerialNumber":
                        ultraTreeOptions.Nodes[6].LeftImages.Clear();
                        ultraTreeOptions.Nodes[6].LeftImages.Add(Resources.CLOSE_FOLDER);
                        lblExplanation.Text = AppResource.OFFLINEINV_SERIALNO + " " + AppResource.GRPBOX_OPTIONS;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets a click anywhere on a node's row toggle that node, not only a click on its plus or
        /// minus sign. Clicks on the expansion indicator are left to the tree's own handling, so
        /// the node is not toggled twice and left unchanged. Clicks on empty space are ignored.
        /// </summary>
        void ultraTreeOptions_MouseDown(object sender, MouseEventArgs e)
        {
            // The sender is cast to UltraTree so that its UI element tree can be searched for the
            // element under the mouse.
            Infragistics.Win.UltraWinTree.UltraTree treeSender = sender as Infragistics.Win.UltraWinTree.UltraTree;
            Infragistics.Win.UltraWinTree.UltraTreeUIElement treeElement = treeSender.UIElement;
            // Nothing happens when the tree has no root UI element.
            if (null != treeElement)
            {
                // ElementFromPoint returns the innermost element at the mouse position, which may
                // be a child of the node's row, such as its text or image.
                Infragistics.Win.UIElement element = treeElement.ElementFromPoint(e.Location);
                if (null != element)
                {
                    bool cont = false;
                    // GetContext finds the node that owns the hit element. It is null when the
                    // click did not land on any node, and then nothing is toggled.
                    UltraTreeNode node = element.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;
                    if (null != node)
                    {
                        // Walks up the parent chain from the hit element. If any ancestor is the
                        // expansion indicator, the click was on the plus or minus sign.
                        while (null != element)
                        {
                            if (element is Infragistics.Win.UltraWinTree.ExpansionIndicatorUIElement)
                            {
                                // cont marks an indicator click, and the loop stops at the first
                                // indicator it finds.
                                cont = true;
                                break;
                            }
                            // Moving to the parent ends the loop once the top element, whose
                            // parent is null, has been checked.
                            element = element.Parent;
                        }

                        // Flips Expanded for any click on the row that is not on the indicator.
                        // For example, clicking the text of a collapsed "POS" node sets Expanded
                        // to true.
                        if (false == cont)
                            node.Expanded = !node.Expanded;
                    }
                }
            }
        }
    }
}
