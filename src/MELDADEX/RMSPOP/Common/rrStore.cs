using System;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>Kind of store database.</summary>
    public enum EStoreType
    {
        /// <summary>A store database.</summary>
        Store = 0,
        /// <summary>A headquarters database.</summary>
        HQ = 1
    }

    /// <summary>Postal address, phone and e-mail of the store.</summary>
    public class rrAddress
    {
        /// <summary>First street line of the address.</summary>
        public string Address1 { get; set; } = string.Empty;
        /// <summary>Second street line of the address.</summary>
        public string Address2 { get; set; } = string.Empty;
        /// <summary>City.</summary>
        public string City { get; set; } = string.Empty;
        /// <summary>State or county.</summary>
        public string State { get; set; } = string.Empty;
        /// <summary>Postal code.</summary>
        public string Zip { get; set; } = string.Empty;
        /// <summary>Country.</summary>
        public string Country { get; set; } = string.Empty;
        /// <summary>Phone number.</summary>
        public string Phone { get; set; } = string.Empty;
        /// <summary>Fax number.</summary>
        public string Fax { get; set; } = string.Empty;
        /// <summary>E-mail address.</summary>
        public string EmailAddress { get; set; } = string.Empty;
    }

    /// <summary>
    /// The store the session works on: its identity and address (host table Store) and its
    /// configuration (host table Configuration), with the option words split into named flags.
    /// </summary>
    public class rrStore
    {
        #region Variables
        private int _options;
        private int _options2;
        private int _options3;
        private int _options4;
        private rrAddress _address = new rrAddress();
        #endregion

        #region Property
        /// <summary>ID of the store (Store.ID).</summary>
        public int ID { get; set; }

        /// <summary>ID of the store the configuration row belongs to.</summary>
        public int StoreID { get; set; }

        /// <summary>Name of the store.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>Whether the database is a store or a headquarters database.</summary>
        public EStoreType Type { get; set; }

        /// <summary>True when headquarters controls the store's master data.</summary>
        public bool IsHQControlled { get; set; }

        /// <summary>Default item tax of new items.</summary>
        public int ItemTaxID { get; set; }

        /// <summary>Tax system of the store (0 sales tax, 1 VAT ...).</summary>
        public short TaxSystem { get; set; }

        /// <summary>What the tax is computed on.</summary>
        public int TaxBasis { get; set; }

        /// <summary>Which tax field the store uses.</summary>
        public int TaxField { get; set; }

        /// <summary>True when item costs include landed cost.</summary>
        public bool UseLandedCost { get; set; }

        /// <summary>True when the POS records item comments.</summary>
        public bool RecordItemComments { get; set; }

        /// <summary>True when receiving updates the item cost.</summary>
        public bool PurchaseUpdateCost { get; set; }

        /// <summary>Accounting interface in use.</summary>
        public int AccountingInterface { get; set; }

        /// <summary>Deposit percentage of back orders.</summary>
        public float BackorderDeposit { get; set; }

        /// <summary>Days until a back order expires.</summary>
        public short BackOrderExpirationDays { get; set; }

        /// <summary>Deposit percentage of layaways.</summary>
        public float LayawayDeposit { get; set; }

        /// <summary>Days until a layaway expires.</summary>
        public short LayawayExpirationDays { get; set; }

        /// <summary>Days until a quote expires.</summary>
        public short QuoteExpirationDays { get; set; }

        /// <summary>Deposit percentage of work orders.</summary>
        public float WorkOrderDeposit { get; set; }

        /// <summary>Days until a work order is due.</summary>
        public short WorkOrderDueDays { get; set; }

        /// <summary>Days until a voucher expires.</summary>
        public int VoucherExpirationDays { get; set; }

        /// <summary>VAT detail of the store.</summary>
        public string VATDetailID { get; set; } = string.Empty;

        /// <summary>VAT registration number of the store.</summary>
        public string VATRegistrationNumber { get; set; } = string.Empty;

        /// <summary>Default tender of the POS.</summary>
        public int defaultTenderId { get; set; }

        /// <summary>How receiving updates item costs.</summary>
        public int CostUpdateMethod { get; set; }

        /// <summary>Default method to distribute charges over lines.</summary>
        public int DefaultDistributionMethod { get; set; }

        /// <summary>How prices are computed.</summary>
        public int PriceCalculationRule { get; set; }

        /// <summary>Password policy: lock accounts after failed attempts.</summary>
        public bool AccountLockedCheck { get; set; }

        /// <summary>Password policy: complex passwords required.</summary>
        public bool ComplexityRequired { get; set; }

        /// <summary>Password policy: passwords kept in the history.</summary>
        public int KeepPasswordHistory { get; set; }

        /// <summary>Password policy: failed attempts before lock-out.</summary>
        public int LockOutAttempts { get; set; }

        /// <summary>Password policy: minutes of a lock-out.</summary>
        public int LockOutPeriod { get; set; }

        /// <summary>Password policy: digits required.</summary>
        public int NoOfNumeric { get; set; }

        /// <summary>Password policy: special characters required.</summary>
        public int NoOfSpecialChar { get; set; }

        /// <summary>Password policy: upper-case letters required.</summary>
        public int NoOfUpperCase { get; set; }

        /// <summary>Password policy: passwords expire.</summary>
        public bool PasswordExpireCheck { get; set; }

        /// <summary>Password policy: minimum length.</summary>
        public int PasswordLength { get; set; }

        /// <summary>Password policy: days until a password expires.</summary>
        public int PasswordWillExpire { get; set; }

        /// <summary>Password policy: days of warning before expiry.</summary>
        public int ReminderPeriod { get; set; }

        /// <summary>Item numbering: step of the next automatic lookup code.</summary>
        public int IncrementNextNumberBy { get; set; }

        /// <summary>Item numbering: next automatic lookup code.</summary>
        public string NextNumber { get; set; } = string.Empty;

        /// <summary>Item numbering: format of automatic lookup codes.</summary>
        public string NumberFormat { get; set; } = string.Empty;

        /// <summary>Item numbering: automatic lookup codes in use.</summary>
        public bool useAutonumberConfig { get; set; }

        /// <summary>Address of the store.</summary>
        public rrAddress Address
        {
            get { return _address; }
            set { _address = value ?? new rrAddress(); }
        }

        /// <summary>First option word of the configuration.</summary>
        public int Options
        {
            get { return _options; }
            set { _options = value; }
        }

        /// <summary>Second option word of the configuration.</summary>
        public int Options2
        {
            get { return _options2; }
            set { _options2 = value; }
        }

        /// <summary>Third option word of the configuration.</summary>
        public int Options3
        {
            get { return _options3; }
            set { _options3 = value; }
        }

        /// <summary>Fourth option word of the configuration.</summary>
        public int Options4
        {
            get { return _options4; }
            set { _options4 = value; }
        }
        #endregion

        #region Options
        /// <summary>Store option Customer: AllowNewCustomerInPOS (bit 0 of Options).</summary>
        public bool Customer_AllowNewCustomerInPOS
        {
            get { return GetBit(_options, 0); }
            set { SetBit(ref _options, 0, value); }
        }

        /// <summary>Store option Customer: AlwaysDisplayFindWindowsForCustomer (bit 1 of Options).</summary>
        public bool Customer_AlwaysDisplayFindWindowsForCustomer
        {
            get { return GetBit(_options, 1); }
            set { SetBit(ref _options, 1, value); }
        }

        /// <summary>Store option Customer: ConnectToHQToGetACustomerOpenARS (bit 2 of Options).</summary>
        public bool Customer_ConnectToHQToGetACustomerOpenARS
        {
            get { return GetBit(_options, 2); }
            set { SetBit(ref _options, 2, value); }
        }

        /// <summary>Store option Customer: EnableGlobalCustomersForMultistore (bit 3 of Options).</summary>
        public bool Customer_EnableGlobalCustomersForMultistore
        {
            get { return GetBit(_options, 3); }
            set { SetBit(ref _options, 3, value); }
        }

        /// <summary>Store option Customer: NewCustomersDefaultAsGlobalCustomers (bit 4 of Options).</summary>
        public bool Customer_NewCustomersDefaultAsGlobalCustomers
        {
            get { return GetBit(_options, 4); }
            set { SetBit(ref _options, 4, value); }
        }

        /// <summary>Store option Customer: PromptForCustomerSelection (bit 5 of Options).</summary>
        public bool Customer_PromptForCustomerSelection
        {
            get { return GetBit(_options, 5); }
            set { SetBit(ref _options, 5, value); }
        }

        /// <summary>Store option Customer: RequireCustomerSelectionForOrders (bit 6 of Options).</summary>
        public bool Customer_RequireCustomerSelectionForOrders
        {
            get { return GetBit(_options, 6); }
            set { SetBit(ref _options, 6, value); }
        }

        /// <summary>Store option Customer: RequireCustomerSelectionForQuotes (bit 7 of Options).</summary>
        public bool Customer_RequireCustomerSelectionForQuotes
        {
            get { return GetBit(_options, 7); }
            set { SetBit(ref _options, 7, value); }
        }

        /// <summary>Store option Customer: RequireCustomerSelectionForSales (bit 8 of Options).</summary>
        public bool Customer_RequireCustomerSelectionForSales
        {
            get { return GetBit(_options, 8); }
            set { SetBit(ref _options, 8, value); }
        }

        /// <summary>Store option Customer: DoNotAllowLookupInCentral (bit 9 of Options).</summary>
        public bool Customer_DoNotAllowLookupInCentral
        {
            get { return GetBit(_options, 9); }
            set { SetBit(ref _options, 9, value); }
        }

        /// <summary>Store option General: DontRememberListSorts (bit 10 of Options).</summary>
        public bool General_DontRememberListSorts
        {
            get { return GetBit(_options, 10); }
            set { SetBit(ref _options, 10, value); }
        }

        /// <summary>Store option General: EnableRMSNetworkService (bit 11 of Options).</summary>
        public bool General_EnableRMSNetworkService
        {
            get { return GetBit(_options, 11); }
            set { SetBit(ref _options, 11, value); }
        }

        /// <summary>Store option General: ForceOpenCloseAmounts (bit 12 of Options).</summary>
        public bool General_ForceOpenCloseAmounts
        {
            get { return GetBit(_options, 12); }
            set { SetBit(ref _options, 12, value); }
        }

        /// <summary>Store option General: MarkJournalReceiptsAsDuplicate (bit 13 of Options).</summary>
        public bool General_MarkJournalReceiptsAsDuplicate
        {
            get { return GetBit(_options, 13); }
            set { SetBit(ref _options, 13, value); }
        }

        /// <summary>Store option General: RequireDecimalEntry (bit 14 of Options).</summary>
        public bool General_RequireDecimalEntry
        {
            get { return GetBit(_options, 14); }
            set { SetBit(ref _options, 14, value); }
        }

        /// <summary>Store option General: SuppressBackupReminder (bit 15 of Options).</summary>
        public bool General_SuppressBackupReminder
        {
            get { return GetBit(_options, 15); }
            set { SetBit(ref _options, 15, value); }
        }

        /// <summary>Store option General: UseBlankReceiptInJournal (bit 16 of Options).</summary>
        public bool General_UseBlankReceiptInJournal
        {
            get { return GetBit(_options, 16); }
            set { SetBit(ref _options, 16, value); }
        }

        /// <summary>Store option Item: AlwaysDisplayFindWindowForItems (bit 17 of Options).</summary>
        public bool Item_AlwaysDisplayFindWindowForItems
        {
            get { return GetBit(_options, 17); }
            set { SetBit(ref _options, 17, value); }
        }

        /// <summary>Store option Item: CalculateCostOfKits (bit 18 of Options).</summary>
        public bool Item_CalculateCostOfKits
        {
            get { return GetBit(_options, 18); }
            set { SetBit(ref _options, 18, value); }
        }

        /// <summary>Store option Item: DisplayOutOfStock (bit 19 of Options).</summary>
        public bool Item_DisplayOutOfStock
        {
            get { return GetBit(_options, 19); }
            set { SetBit(ref _options, 19, value); }
        }

        /// <summary>Store option Item: DisplayUnknownItemScreen (bit 20 of Options).</summary>
        public bool Item_DisplayUnknownItemScreen
        {
            get { return GetBit(_options, 20); }
            set { SetBit(ref _options, 20, value); }
        }

        /// <summary>Store option Item: DoNotAllowSaleOfItemsWhenOutOfStock (bit 21 of Options).</summary>
        public bool Item_DoNotAllowSaleOfItemsWhenOutOfStock
        {
            get { return GetBit(_options, 21); }
            set { SetBit(ref _options, 21, value); }
        }

        /// <summary>Store option Item: LookUpUnknownItems (bit 22 of Options).</summary>
        public bool Item_LookUpUnknownItems
        {
            get { return GetBit(_options, 22); }
            set { SetBit(ref _options, 22, value); }
        }

        /// <summary>Store option Item: ShowItemExtendedDescription (bit 23 of Options).</summary>
        public bool Item_ShowItemExtendedDescription
        {
            get { return GetBit(_options, 23); }
            set { SetBit(ref _options, 23, value); }
        }

        /// <summary>Store option Item: ShowItemNotes (bit 24 of Options).</summary>
        public bool Item_ShowItemNotes
        {
            get { return GetBit(_options, 24); }
            set { SetBit(ref _options, 24, value); }
        }

        /// <summary>Store option Item: ShowItemSubDescriptions (bit 25 of Options).</summary>
        public bool Item_ShowItemSubDescriptions
        {
            get { return GetBit(_options, 25); }
            set { SetBit(ref _options, 25, value); }
        }

        /// <summary>Store option Item: ShowPreviouslyDefinedItemSubDescriptions (bit 26 of Options).</summary>
        public bool Item_ShowPreviouslyDefinedItemSubDescriptions
        {
            get { return GetBit(_options, 26); }
            set { SetBit(ref _options, 26, value); }
        }

        /// <summary>Store option Item: DoNotAllowToChangeItemCost (bit 27 of Options).</summary>
        public bool Item_DoNotAllowToChangeItemCost
        {
            get { return GetBit(_options, 27); }
            set { SetBit(ref _options, 27, value); }
        }

        /// <summary>Store option POS: AutomaticShipping (bit 0 of Options2).</summary>
        public bool POS_AutomaticShipping
        {
            get { return GetBit(_options2, 0); }
            set { SetBit(ref _options2, 0, value); }
        }

        /// <summary>Store option POS: AutomaticallyCloseChangeScreen (bit 1 of Options2).</summary>
        public bool POS_AutomaticallyCloseChangeScreen
        {
            get { return GetBit(_options2, 1); }
            set { SetBit(ref _options2, 1, value); }
        }

        /// <summary>Store option POS: DontRoundFoodStamps (bit 2 of Options2).</summary>
        public bool POS_DontRoundFoodStamps
        {
            get { return GetBit(_options2, 2); }
            set { SetBit(ref _options2, 2, value); }
        }

        /// <summary>Store option POS: EnableBackOrders (bit 3 of Options2).</summary>
        public bool POS_EnableBackOrders
        {
            get { return GetBit(_options2, 3); }
            set { SetBit(ref _options2, 3, value); }
        }

        /// <summary>Store option POS: ForceLogonEachSale (bit 4 of Options2).</summary>
        public bool POS_ForceLogonEachSale
        {
            get { return GetBit(_options2, 4); }
            set { SetBit(ref _options2, 4, value); }
        }

        /// <summary>Store option POS: PreventSaleOfInactiveItems (bit 5 of Options2).</summary>
        public bool POS_PreventSaleOfInactiveItems
        {
            get { return GetBit(_options2, 5); }
            set { SetBit(ref _options2, 5, value); }
        }

        /// <summary>Store option POS: PrintNoSaleReceipt (bit 6 of Options2).</summary>
        public bool POS_PrintNoSaleReceipt
        {
            get { return GetBit(_options2, 6); }
            set { SetBit(ref _options2, 6, value); }
        }

        /// <summary>Store option POS: PromptForDetailsOnTransactions (bit 7 of Options2).</summary>
        public bool POS_PromptForDetailsOnTransactions
        {
            get { return GetBit(_options2, 7); }
            set { SetBit(ref _options2, 7, value); }
        }

        /// <summary>Store option POS: PromptForSalesRepresentative (bit 8 of Options2).</summary>
        public bool POS_PromptForSalesRepresentative
        {
            get { return GetBit(_options2, 8); }
            set { SetBit(ref _options2, 8, value); }
        }

        /// <summary>Store option POS: RecordItemComments (bit 9 of Options2).</summary>
        public bool POS_RecordItemComments
        {
            get { return GetBit(_options2, 9); }
            set { SetBit(ref _options2, 9, value); }
        }

        /// <summary>Store option POS: RequireSalesRepresentative (bit 10 of Options2).</summary>
        public bool POS_RequireSalesRepresentative
        {
            get { return GetBit(_options2, 10); }
            set { SetBit(ref _options2, 10, value); }
        }

        /// <summary>Store option POS: ReturnLocalCurrency (bit 11 of Options2).</summary>
        public bool POS_ReturnLocalCurrency
        {
            get { return GetBit(_options2, 11); }
            set { SetBit(ref _options2, 11, value); }
        }

        /// <summary>Store option POS: SaveTenderInformationWithQuotes (bit 12 of Options2).</summary>
        public bool POS_SaveTenderInformationWithQuotes
        {
            get { return GetBit(_options2, 12); }
            set { SetBit(ref _options2, 12, value); }
        }

        /// <summary>Store option POS: ShareTheOPOSPrinterWithOtherApplications (bit 13 of Options2).</summary>
        public bool POS_ShareTheOPOSPrinterWithOtherApplications
        {
            get { return GetBit(_options2, 13); }
            set { SetBit(ref _options2, 13, value); }
        }

        /// <summary>Store option POS: ShowBinLocationOnPoleDisplay (bit 14 of Options2).</summary>
        public bool POS_ShowBinLocationOnPoleDisplay
        {
            get { return GetBit(_options2, 14); }
            set { SetBit(ref _options2, 14, value); }
        }

        /// <summary>Store option POS: UseChangeCalculator (bit 15 of Options2).</summary>
        public bool POS_UseChangeCalculator
        {
            get { return GetBit(_options2, 15); }
            set { SetBit(ref _options2, 15, value); }
        }

        /// <summary>Store option POS: UtilizeRandomWeightEANCcodes (bit 16 of Options2).</summary>
        public bool POS_UtilizeRandomWeightEANCcodes
        {
            get { return GetBit(_options2, 16); }
            set { SetBit(ref _options2, 16, value); }
        }

        /// <summary>Store option POS: UtilizeRandomWeightUPCodes (bit 17 of Options2).</summary>
        public bool POS_UtilizeRandomWeightUPCodes
        {
            get { return GetBit(_options2, 17); }
            set { SetBit(ref _options2, 17, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnAccountAdjustments (bit 0 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnAccountAdjustments
        {
            get { return GetBit(_options3, 0); }
            set { SetBit(ref _options3, 0, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnDiscounts (bit 1 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnDiscounts
        {
            get { return GetBit(_options3, 1); }
            set { SetBit(ref _options3, 1, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnManualInventoryAdjustment (bit 2 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment
        {
            get { return GetBit(_options3, 2); }
            set { SetBit(ref _options3, 2, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnNoSales (bit 3 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnNoSales
        {
            get { return GetBit(_options3, 3); }
            set { SetBit(ref _options3, 3, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnReturns (bit 4 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnReturns
        {
            get { return GetBit(_options3, 4); }
            set { SetBit(ref _options3, 4, value); }
        }

        /// <summary>Store option ReasonCode: PromptForReasonCodeOnTaxChanges (bit 5 of Options3).</summary>
        public bool ReasonCode_PromptForReasonCodeOnTaxChanges
        {
            get { return GetBit(_options3, 5); }
            set { SetBit(ref _options3, 5, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnAccountAdjustments (bit 6 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnAccountAdjustments
        {
            get { return GetBit(_options3, 6); }
            set { SetBit(ref _options3, 6, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnDiscounts (bit 7 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnDiscounts
        {
            get { return GetBit(_options3, 7); }
            set { SetBit(ref _options3, 7, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnDrops (bit 8 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnDrops
        {
            get { return GetBit(_options3, 8); }
            set { SetBit(ref _options3, 8, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnManualInventoryAdjustments (bit 9 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnManualInventoryAdjustments
        {
            get { return GetBit(_options3, 9); }
            set { SetBit(ref _options3, 9, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnNoSales (bit 10 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnNoSales
        {
            get { return GetBit(_options3, 10); }
            set { SetBit(ref _options3, 10, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnPayouts (bit 11 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnPayouts
        {
            get { return GetBit(_options3, 11); }
            set { SetBit(ref _options3, 11, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnPhysicalInventoryCountAdjustment (bit 12 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnPhysicalInventoryCountAdjustment
        {
            get { return GetBit(_options3, 12); }
            set { SetBit(ref _options3, 12, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnReturns (bit 13 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnReturns
        {
            get { return GetBit(_options3, 13); }
            set { SetBit(ref _options3, 13, value); }
        }

        /// <summary>Store option ReasonCode: ReasonCodeRequiredOnTaxChanges (bit 14 of Options3).</summary>
        public bool ReasonCode_ReasonCodeRequiredOnTaxChanges
        {
            get { return GetBit(_options3, 14); }
            set { SetBit(ref _options3, 14, value); }
        }

        /// <summary>Store option SerialNumber: AllowPOSSerialNumberCreation (bit 15 of Options3).</summary>
        public bool SerialNumber_AllowPOSSerialNumberCreation
        {
            get { return GetBit(_options3, 15); }
            set { SetBit(ref _options3, 15, value); }
        }

        /// <summary>Store option SerialNumber: EnforceUniqueSerialNumbers (bit 16 of Options3).</summary>
        public bool SerialNumber_EnforceUniqueSerialNumbers
        {
            get { return GetBit(_options3, 16); }
            set { SetBit(ref _options3, 16, value); }
        }

        /// <summary>Store option SerialNumber: RequireSerialNumberAtThePOS (bit 17 of Options3).</summary>
        public bool SerialNumber_RequireSerialNumberAtThePOS
        {
            get { return GetBit(_options3, 17); }
            set { SetBit(ref _options3, 17, value); }
        }

        /// <summary>Store option SerialNumber: RequireSerialNumberWhenReceivingInventory (bit 18 of Options3).</summary>
        public bool SerialNumber_RequireSerialNumberWhenReceivingInventory
        {
            get { return GetBit(_options3, 18); }
            set { SetBit(ref _options3, 18, value); }
        }

        /// <summary>Store option SerialNumber: SynchronizeQuantityWithSerialNumbers (bit 19 of Options3).</summary>
        public bool SerialNumber_SynchronizeQuantityWithSerialNumbers
        {
            get { return GetBit(_options3, 19); }
            set { SetBit(ref _options3, 19, value); }
        }

        /// <summary>Store option PurchaseOrder: UpdateSupplierCostAndTaxRateFromPurchaseOrder (bit 0 of Options4).</summary>
        public bool PurchaseOrder_UpdateSupplierCostAndTaxRateFromPurchaseOrder
        {
            get { return GetBit(_options4, 0); }
            set { SetBit(ref _options4, 0, value); }
        }

        /// <summary>Store option PurchaseOrder: HideDetailsByDefault (bit 1 of Options4).</summary>
        public bool PurchaseOrder_HideDetailsByDefault
        {
            get { return GetBit(_options4, 1); }
            set { SetBit(ref _options4, 1, value); }
        }

        #endregion

        #region Methods
        private static bool GetBit(int word, int bit)
        {
            return (word & (1 << bit)) != 0;
        }

        private static void SetBit(ref int word, int bit, bool value)
        {
            if (value)
                word |= 1 << bit;
            else
                word &= ~(1 << bit);
        }
        #endregion
    }
}
