/*
 * Moves store and application settings between the session and business-rule configuration objects
 * and this form's controls, and writes part of them back inside a caller's transaction.
 * LoadOptionsData, SetTaxField, LoadOrder and LoadPriceRounding fill controls from the session
 * store, Global.Session.Config and Global.BRule.Configuration. LoadConfiguration rereads the
 * configuration and copies the mask separator, mask and three constants into form fields.
 * SaveConfig later writes the separator and constants back, so LoadConfiguration has to run before
 * it or those fields keep whatever they held. GetRoundingString and LoadPriceRounding mirror each
 * other over the same five rows of rounding controls and the shared PriceRounding object.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using MELDADEX.SR.Rules;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.Common;
using MELDADEX.POP.RP;
using PerpetuumSoft.Reporting.Export;
using MELDADEX.RV;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;
using System.Drawing;
using MELDADEX.POP.BO;
using MELDADEX.Framework.License;
using MELDADEX.RMSPOP.Forms.Helpers;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
	public partial class frmStoreConfiguration : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
	{


		#region " Options "


		/// <summary>
		/// Copies each boolean store flag into the checked state of one child node of
		/// ultraTreeOptions, looked up first by group key and then by child key. The keys must
		/// match the nodes built in the tree, and every node gets either Checked or Unchecked,
		/// never Indeterminate. Each line casts Global.Session to SessionRMS, so a session of any
		/// other type fails on the first line with an InvalidCastException.
		/// </summary>
		private void LoadOptionsData()
		{
			
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer1"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_AllowNewCustomerInPOS ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer2"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_AlwaysDisplayFindWindowsForCustomer ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer3"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_ConnectToHQToGetACustomerOpenARS ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer4"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_EnableGlobalCustomersForMultistore ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer5"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_NewCustomersDefaultAsGlobalCustomers ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer6"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_PromptForCustomerSelection ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer7"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForOrders ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer8"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForQuotes ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer9"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_RequireCustomerSelectionForSales ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Customer"].Nodes["Customer10"].CheckedState = ((SessionRMS)Global.Session).Store.Customer_DoNotAllowLookupInCentral ? CheckState.Checked : CheckState.Unchecked;

			this.ultraTreeOptions.Nodes["General"].Nodes["General1"].CheckedState = ((SessionRMS)Global.Session).Store.General_DontRememberListSorts ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General2"].CheckedState = ((SessionRMS)Global.Session).Store.General_EnableRMSNetworkService ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General3"].CheckedState = ((SessionRMS)Global.Session).Store.General_ForceOpenCloseAmounts ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General4"].CheckedState = ((SessionRMS)Global.Session).Store.General_MarkJournalReceiptsAsDuplicate ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General5"].CheckedState = ((SessionRMS)Global.Session).Store.General_RequireDecimalEntry ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General6"].CheckedState = ((SessionRMS)Global.Session).Store.General_SuppressBackupReminder ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["General"].Nodes["General7"].CheckedState = ((SessionRMS)Global.Session).Store.General_UseBlankReceiptInJournal ? CheckState.Checked : CheckState.Unchecked;

			// Item1 is hidden, but its checked state is still loaded on the next line, so the node
			// keeps the stored flag value.
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item1"].Visible = false;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item1"].CheckedState = ((SessionRMS)Global.Session).Store.Item_AlwaysDisplayFindWindowForItems ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item2"].CheckedState = ((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item3"].CheckedState = ((SessionRMS)Global.Session).Store.Item_DisplayOutOfStock ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item4"].CheckedState = ((SessionRMS)Global.Session).Store.Item_DisplayUnknownItemScreen ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item5"].CheckedState = ((SessionRMS)Global.Session).Store.Item_DoNotAllowSaleOfItemsWhenOutOfStock ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item6"].CheckedState = ((SessionRMS)Global.Session).Store.Item_LookUpUnknownItems ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item7"].CheckedState = ((SessionRMS)Global.Session).Store.Item_ShowItemExtendedDescription ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item8"].CheckedState = ((SessionRMS)Global.Session).Store.Item_ShowItemNotes ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item9"].CheckedState = ((SessionRMS)Global.Session).Store.Item_ShowItemSubDescriptions ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item10"].CheckedState = ((SessionRMS)Global.Session).Store.Item_ShowPreviouslyDefinedItemSubDescriptions ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["Item"].Nodes["Item11"].CheckedState = ((SessionRMS)Global.Session).Store.Item_DoNotAllowToChangeItemCost ? CheckState.Checked : CheckState.Unchecked;

			this.ultraTreeOptions.Nodes["POS"].Nodes["POS1"].CheckedState = ((SessionRMS)Global.Session).Store.POS_AutomaticShipping ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS2"].CheckedState = ((SessionRMS)Global.Session).Store.POS_AutomaticallyCloseChangeScreen ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS3"].CheckedState = ((SessionRMS)Global.Session).Store.POS_DontRoundFoodStamps ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS4"].CheckedState = ((SessionRMS)Global.Session).Store.POS_EnableBackOrders ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS5"].CheckedState = ((SessionRMS)Global.Session).Store.POS_ForceLogonEachSale ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS6"].CheckedState = ((SessionRMS)Global.Session).Store.POS_PreventSaleOfInactiveItems ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS7"].CheckedState = ((SessionRMS)Global.Session).Store.POS_PrintNoSaleReceipt ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS8"].CheckedState = ((SessionRMS)Global.Session).Store.POS_PromptForDetailsOnTransactions ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS9"].CheckedState = ((SessionRMS)Global.Session).Store.POS_PromptForSalesRepresentative ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS10"].CheckedState = ((SessionRMS)Global.Session).Store.POS_RecordItemComments ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS11"].CheckedState = ((SessionRMS)Global.Session).Store.POS_RequireSalesRepresentative ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS12"].CheckedState = ((SessionRMS)Global.Session).Store.POS_ReturnLocalCurrency ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS13"].CheckedState = ((SessionRMS)Global.Session).Store.POS_SaveTenderInformationWithQuotes ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS14"].CheckedState = ((SessionRMS)Global.Session).Store.POS_ShareTheOPOSPrinterWithOtherApplications ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS15"].CheckedState = ((SessionRMS)Global.Session).Store.POS_ShowBinLocationOnPoleDisplay ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS16"].CheckedState = ((SessionRMS)Global.Session).Store.POS_UseChangeCalculator ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS17"].CheckedState = ((SessionRMS)Global.Session).Store.POS_UtilizeRandomWeightEANCcodes ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["POS"].Nodes["POS18"].CheckedState = ((SessionRMS)Global.Session).Store.POS_UtilizeRandomWeightUPCodes ? CheckState.Checked : CheckState.Unchecked;

			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode1"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnAccountAdjustments ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode2"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnDiscounts ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode3"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode4"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnNoSales ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode5"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnReturns ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode6"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnTaxChanges ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode7"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnAccountAdjustments ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode8"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnDiscounts ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode9"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnDrops ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode10"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnManualInventoryAdjustments ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode11"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnNoSales ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode12"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnPayouts ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode13"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnPhysicalInventoryCountAdjustment ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode14"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnReturns ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["ReasonCode"].Nodes["ReasonCode15"].CheckedState = ((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnTaxChanges ? CheckState.Checked : CheckState.Unchecked;

			this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber1"].CheckedState = ((SessionRMS)Global.Session).Store.SerialNumber_AllowPOSSerialNumberCreation ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber2"].CheckedState = ((SessionRMS)Global.Session).Store.SerialNumber_EnforceUniqueSerialNumbers ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber3"].CheckedState = ((SessionRMS)Global.Session).Store.SerialNumber_RequireSerialNumberAtThePOS ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber4"].CheckedState = ((SessionRMS)Global.Session).Store.SerialNumber_RequireSerialNumberWhenReceivingInventory ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber5"].CheckedState = ((SessionRMS)Global.Session).Store.SerialNumber_SynchronizeQuantityWithSerialNumbers ? CheckState.Checked : CheckState.Unchecked;

			// Child keys in this group use the PURCH prefix rather than the group name, unlike
			// every other group above.
			this.ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH1"].CheckedState = ((SessionRMS)Global.Session).Store.PurchaseOrder_UpdateSupplierCostAndTaxRateFromPurchaseOrder ? CheckState.Checked : CheckState.Unchecked;
			this.ultraTreeOptions.Nodes["PurchaseOrder"].Nodes["PURCH2"].CheckedState = ((SessionRMS)Global.Session).Store.PurchaseOrder_HideDetailsByDefault ? CheckState.Checked : CheckState.Unchecked;

		}

		#endregion

		#region " Customer Tax "

		/// <summary>
		/// Maps the store's TaxField to a position in cmbCustomerFieldTaxMatch; for example
		/// TaxCodeSupplier3 selects index 2. The four supplier values map in order to indexes 0 to
		/// 3, so the combo's items must be in that same order.
		/// </summary>
		private void SetTaxField	()
		{
			switch (((SessionRMS)Global.Session).Store.TaxField)
			{
				case TaxFieldEnum.TaxCodeSupplier1 :
					cmbCustomerFieldTaxMatch.SelectedIndex = 0;
					break;

				case TaxFieldEnum.TaxCodeSupplier2 :
					cmbCustomerFieldTaxMatch.SelectedIndex = 1;
					break;

				case TaxFieldEnum.TaxCodeSupplier3 :
					cmbCustomerFieldTaxMatch.SelectedIndex = 2;
					break;

				case TaxFieldEnum.TaxCodeSupplier4 :
					cmbCustomerFieldTaxMatch.SelectedIndex = 3;
					break;

				// Any value outside the four supplier cases also selects index 0, so after loading
				// it looks the same in the combo as TaxCodeSupplier1.
				default :
					cmbCustomerFieldTaxMatch.SelectedIndex = 0;
					break;
			
			}
		}

		#endregion

		/// <summary>
		/// Hides the tabBuyback tabs at positions 0 and 2 and leaves every other tab as it was; the
		/// tabs stay in the collection and only their visibility changes.
		/// </summary>
		public void Prepareforwizard()
		{
			this.tabBuyback.Tabs[0].Visible = false;
			this.tabBuyback.Tabs[2].Visible = false;
		}

		#region " Logostuff"

		#region " Load Order"
		/// <summary>
		/// Fills the ordering, numbering and matrix controls from Global.Session.Config and the
		/// five document masks of Global.BRule.Configuration, and returns true only when every step
		/// completed. On an exception the error goes to GlobalRMS.HandleError and false is
		/// returned, while the controls already set before the failing line keep their new values.
		/// </summary>
		public bool	LoadOrder()
		{
			bool	bOk = false;

			try
			{
				ConfigApp objConfig = null;
				objConfig = Global.Session.Config;

				this.chkPlaceOrder.Checked = objConfig.PlaceOrderOnRelease;
				// The stored SortEntries number is used directly as a position in the combo list,
				// so it must agree with the order of the combo's items.
				this.cmbSortEntries.SelectedIndex = objConfig.SortEntries;
				// Both direction boxes come from the single Ascending flag, so after loading
				// exactly one of chkASC and chkDes is checked.
				this.chkASC.Checked = objConfig.Ascending;
				this.chkDes.Checked = !objConfig.Ascending;
				this.chkBlockShippingTO.Checked = objConfig.BlockShippingTO;
				this.chkDisableOrderNumberEditing.Checked = objConfig.DisableOrderNumberEditing;
				this.chkBlockPurchaseOrder.Checked = objConfig.BlockPurchaseOrder;
				this.chkChildReorder.Checked = objConfig.ItemChildReorder;
				this.chkKitReorder.Checked = objConfig.ItemKitReorder;
				this.chkCheckMPQ.Checked = objConfig.ItemCheckMPQ;
				this.chkHideCostInfoOnPO.Checked = objConfig.HideCostInformationOnPO;
				this.chkHideCostInfoInTrIn.Checked = objConfig.HideCostInformationOnTI;
				this.chkHideCostInfoOnTO.Checked = objConfig.HideCostInformationOnTO;
				// The matrix column count and the two dimension choices are assigned straight from
				// the stored values with no conversion, so those values must fit what the editors
				// accept.
				this.numMtxColumns.Value = objConfig.MatixLayoutCol;
				this.cmbMatrixDim2.Value = objConfig.MatixLayout2;
				this.cmbMatrixDim3.Value = objConfig.MatixLayout3;
				this.chkHideMatrixHeader.Checked = objConfig.HideMatrixHeader;
				this.chkDoNotAllowChangePOWhenShipped.Checked = objConfig.DoNotAllowChangePOWhenShipped;

				// load path (file names)
				this.txtPurchaseOrder.Text = objConfig.PathPurchaseOrder;
				this.txtTransferIn.Text = objConfig.PathTransferIn;
				this.txtTransferOut.Text = objConfig.PathTransferOut;
				this.txtPurchaseReceipt1.Text = objConfig.PathInvoice;
				this.txtCreditNote.Text = objConfig.PathCreditNote;

				// The five mask objects for purchase order, transfer in, transfer out, invoice and
				// credit note are held in form fields, and the mask text, previews and start
				// numbers below are all read from these same fields.
				this.objMaskPurchaseConfig = Global.BRule.Configuration.objMaskPurchase;
				this.objMaskTransferInConfig = Global.BRule.Configuration.objMaskTransferIn;
				this.objMaskTransferOutConfig = Global.BRule.Configuration.objMaskTransferOut;
				this.objMaskInvoiceConfig = Global.BRule.Configuration.objMaskInvoice;
				this.objMaskCreditConfig = Global.BRule.Configuration.objMaskCredit;

				this.txtPurchaseOrder1.Text = this.objMaskPurchaseConfig.MaskS;
				this.txtTransferIn1.Text = this.objMaskTransferInConfig.MaskS;
				this.txtTransferOut1.Text = this.objMaskTransferOutConfig.MaskS;
				this.txtInvoice.Text = this.objMaskInvoiceConfig.MaskS;
				this.txtCreditNote1.Text = this.objMaskCreditConfig.MaskS;

				// Each preview is produced by GetNewMaskOrder from that document type's own mask,
				// separator and three constants, and all five calls pass the same final argument
				// 0, so the previews differ only by their mask settings.
				this.txtExamplePO.Text = Global.BRule.Configuration.GetNewMaskOrder(this.objMaskPurchaseConfig.MaskS, this.objMaskPurchaseConfig.Seperator, this.objMaskPurchaseConfig.Constant1, this.objMaskPurchaseConfig.Constant2, this.objMaskPurchaseConfig.Constant3, 0);
				this.txtExampleTI.Text = Global.BRule.Configuration.GetNewMaskOrder(this.objMaskTransferInConfig.MaskS, this.objMaskTransferInConfig.Seperator, this.objMaskTransferInConfig.Constant1, this.objMaskTransferInConfig.Constant2, this.objMaskTransferInConfig.Constant3, 0);
				this.txtExampleTO.Text = Global.BRule.Configuration.GetNewMaskOrder(this.objMaskTransferOutConfig.MaskS, this.objMaskTransferOutConfig.Seperator, this.objMaskTransferOutConfig.Constant1, this.objMaskTransferOutConfig.Constant2, this.objMaskTransferOutConfig.Constant3, 0);
				this.txtExampleInv.Text = Global.BRule.Configuration.GetNewMaskOrder(this.objMaskInvoiceConfig.MaskS, this.objMaskInvoiceConfig.Seperator, this.objMaskInvoiceConfig.Constant1, this.objMaskInvoiceConfig.Constant2, this.objMaskInvoiceConfig.Constant3, 0);
				this.txtExampleCrNo.Text = Global.BRule.Configuration.GetNewMaskOrder(this.objMaskCreditConfig.MaskS, this.objMaskCreditConfig.Seperator, this.objMaskCreditConfig.Constant1, this.objMaskCreditConfig.Constant2, this.objMaskCreditConfig.Constant3, 0);

				// Start numbers come from the same mask objects as the mask text, so each document
				// type shows its mask and its start number together.
				this.txtNumebrPO.Value = this.objMaskPurchaseConfig.StartNo;
				this.txtNumebrTI.Value = this.objMaskTransferInConfig.StartNo;
				this.txtNumebrTo.Value = this.objMaskTransferOutConfig.StartNo;
				this.txtNumebrInv.Value = this.objMaskInvoiceConfig.StartNo;
				this.txtNumebrCredit.Value = this.objMaskCreditConfig.StartNo;

				bOk = true;
			}
			catch (Exception ex)
			{
				// Error reporting is left to GlobalRMS.HandleError, and because the exception is
				// not rethrown the caller sees the failure only through the false result.
				GlobalRMS.HandleError(this, ex);
			}
			return bOk;
		}
		#endregion

		#region " Load Configuration "

		/// <summary>
		/// Rereads the configuration through Global.BRule.ReadConfig and caches the mask separator,
		/// mask and three constants in form fields. Returns true on success; on an exception it
		/// reports through GlobalRMS.HandleError and returns false, and the fields may then be only
		/// partly updated.
		/// </summary>
		public bool LoadConfiguration()
		{
			bool bOk = false;

			try
			{
				// ReadConfig runs before any value is copied, so the cached fields reflect the
				// reread configuration rather than values held from an earlier load.
				Global.BRule.ReadConfig();
				ConfigApp objConfig;

				objConfig = Global.Session.Config;

				// These fields are the values SaveConfig writes back, which is what makes this
				// method a prerequisite for saving.
				strMaskSeperator = Global.BRule.Configuration.MaskSeparator;
				strMask = Global.BRule.Configuration.Mask;
				strc1 = Global.BRule.Configuration.Constant1;
				strc2 = Global.BRule.Configuration.Constant2;
				strc3 = Global.BRule.Configuration.Constant3;

				bOk = true;
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			return bOk;
		}

		#endregion

		#endregion

		#region " Save Configuration "

		/// <summary>
		/// Pushes the cached separator and constants and the encoded rounding string into
		/// Global.BRule.Configuration, saves through SaveFBRoundingConfig on the caller's
		/// transaction, and then rebuilds PriceRounding from the saved string. Committing or
		/// rolling back stays with the caller that owns the transaction.
		/// </summary>
		private void SaveConfig(SqlTransaction tran)
		{
			try
			{
				//save mask data (variable) on bo.configuration
				Global.BRule.Configuration.MaskSeparator = strMaskSeperator;
				Global.BRule.Configuration.Constant1 = strc1;
				Global.BRule.Configuration.Constant2 = strc2;
				Global.BRule.Configuration.Constant3 = strc3;
				// RoundingData must be assigned before the save call below, because the save runs
				// after it; GetRoundingString also writes the control values into PriceRounding
				// before encoding them.
				Global.BRule.Configuration.RoundingData = GetRoundingString();
				
				//save it!
				Global.BRule.Configuration.SaveFBRoundingConfig(tran);
				// Reloading PriceRounding from RoundingData after the save keeps the in-memory
				// rounding object in step with the string that was just written.
				Global.BRule.Configuration.PriceRounding.Load(Global.BRule.Configuration.RoundingData);
				// Reached only when neither the save nor the reload threw; for a form shown
				// modally, setting DialogResult ends the dialog with OK.
				DialogResult = DialogResult.OK;
			}
			catch (Exception)
			{
				// Errors are rethrown. Reporting them and committing or rolling back the
				// transaction is left to the caller that passed it in.
				throw;
			}
		}

		/// <summary>
		/// Writes the rounding flags, the method and five range rows from the form's controls into
		/// Global.BRule.Configuration.PriceRounding and returns that object's Encode result. Row i
		/// of each control array txtRangeFr, txtRangeTo, chkMultiple, txtMultiple, chkEndPrice and
		/// txtEndPrice supplies entry i.
		/// </summary>
		private string GetRoundingString()
		{
			RRound rr;
			RoundEntry re;
			int i = 0;

			rr = Global.BRule.Configuration.PriceRounding;
			rr.CalcOK = chkPriceRounding.Checked;
			rr.EntryOK = chkEntryRounding.Checked;
			// The method is set only when one of the three option buttons is checked; when none
			// is, rr.Method keeps the value it already had.
			if (OptNear.Checked)
				rr.Method = (int)PriceRoundingMethodEnum.Nearest;
			else if (optUp.Checked)
				rr.Method = (int)PriceRoundingMethodEnum.RoundUp;
			else if (optDown.Checked)
				rr.Method = (int)PriceRoundingMethodEnum.RoundDown;

			// Rows 0 through 4 are read, so each control array needs at least five elements, and
			// each element must be of the editor type it is cast to or the cast throws.
			for (i = 0; i <= 4; i++)
			{
				re = rr.Entry(i);
				// Convert.ToDecimal turns a null editor Value into 0, so an empty box is saved as
				// 0; for example, an empty RangeTo in row 2 gives that entry a RangeTo of 0.
				re.RangeFrom = Convert.ToDecimal(((UltraNumericEditor)txtRangeFr[i]).Value);
				re.RangeTo = Convert.ToDecimal(((UltraNumericEditor)txtRangeTo[i]).Value);
				re.DoMultiple = ((UltraCheckEditor)chkMultiple[i]).Checked;
				re.MultipleOf = Convert.ToDecimal(((UltraNumericEditor)txtMultiple[i]).Value);
				re.DoEndPrice = ((UltraCheckEditor)chkEndPrice[i]).Checked;
				re.EndPriceWith = Convert.ToDecimal(((UltraNumericEditor)txtEndPrice[i]).Value);
			}
			return rr.Encode();
		}

		/// <summary>
		/// Fills the rounding controls from PriceRounding: the two flags, the method option and
		/// five rows of range, multiple and end-price values. FormInLoad is true from the first
		/// line until the last assignments are done.
		/// </summary>
		private void LoadPriceRounding()
		{
			FormInLoad = true;
			RRound rr;
			RoundEntry re;
			int i = 0;

			rr = Global.BRule.Configuration.PriceRounding;
			chkPriceRounding.Checked = rr.CalcOK;
			chkEntryRounding.Checked = rr.EntryOK;
			// RoundUp and RoundDown select their own option buttons; any other method value,
			// Nearest included, selects OptNear. For example a stored method of
			// (int)PriceRoundingMethodEnum.RoundDown checks optDown.
			switch (rr.Method)
			{
				case (int)PriceRoundingMethodEnum.RoundUp:
					optUp.Checked = true;
					break;

				case (int)PriceRoundingMethodEnum.RoundDown:
					optDown.Checked = true;
					break;

				default:
					OptNear.Checked = true;
					break;
			}
			// Rows 1 to 4 of the From editors get a light gray background, while row 0 keeps its
			// own background.
			for (i = 1; i <= 4; i++)
			{
				((UltraNumericEditor)txtRangeFr[i]).Appearance.BackColor = Color.LightGray;
			}

			// The currency input mask is applied to every numeric editor in all five rows before
			// any value is written in the next loop.
			for (i = 0; i <= 4; i++)
			{
				// set number format for all items price
				((UltraNumericEditor)txtRangeFr[i]).MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
				((UltraNumericEditor)txtRangeTo[i]).MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
				((UltraNumericEditor)txtMultiple[i]).MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
				((UltraNumericEditor)txtEndPrice[i]).MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
			}
			for (i = 0; i <= 4; i++)
			{
				re = rr.Entry(i);
				// Only row 0 takes its From value from the stored entry; the From editors of rows
				// 1 to 4 are not assigned here.
				if (i == 0)
				{
					((UltraNumericEditor)txtRangeFr[i]).Value = re.RangeFrom;
				}
				((UltraNumericEditor)txtRangeTo[i]).Value = re.RangeTo;
				((UltraCheckEditor)chkMultiple[i]).Checked = re.DoMultiple;
				((UltraNumericEditor)txtMultiple[i]).Value = re.MultipleOf;
				((UltraCheckEditor)chkEndPrice[i]).Checked = re.DoEndPrice;
				((UltraNumericEditor)txtEndPrice[i]).Value = re.EndPriceWith;
				// The three per-row handlers run for row i only after all of that row's values
				// have been set, and before the next row is filled.
				RangeToChanged(i);
				MultipleChanged(i);
				EndPriceChanged(i);
			}
			FormInLoad = false;
			// Clearing these locals only drops the references held here;
			// Global.BRule.Configuration.PriceRounding itself is left as it is.
			re = null;
			rr = null;
		}

		#endregion
    }
}
