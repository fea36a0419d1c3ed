namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The store configuration as the settings dialogs edit it; CommandConfiguration writes it to
    /// the host tables Configuration and Store and to the program's own settings.
    /// </summary>
    public class clsConfiguration
    {
        /// <summary>Store the configuration belongs to.</summary>
        public int StoreID { get; set; }

        /// <summary>Name of the store.</summary>
        public string StoreName { get; set; } = string.Empty;

        /// <summary>First address line.</summary>
        public string StoreAddress1 { get; set; } = string.Empty;

        /// <summary>Second address line.</summary>
        public string StoreAddress2 { get; set; } = string.Empty;

        /// <summary>City.</summary>
        public string StoreCity { get; set; } = string.Empty;

        /// <summary>State.</summary>
        public string StoreState { get; set; } = string.Empty;

        /// <summary>Postal code.</summary>
        public string StoreZip { get; set; } = string.Empty;

        /// <summary>Country.</summary>
        public string StoreCountry { get; set; } = string.Empty;

        /// <summary>Phone number.</summary>
        public string StorePhone { get; set; } = string.Empty;

        /// <summary>Fax number.</summary>
        public string StoreFax { get; set; } = string.Empty;

        /// <summary>E-mail address.</summary>
        public string StoreEmail { get; set; } = string.Empty;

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

        /// <summary>Default tender of the POS.</summary>
        public int defaultTenderId { get; set; }

        /// <summary>Default tax of new items.</summary>
        public int ItemTaxID { get; set; }

        /// <summary>What the tax is computed on.</summary>
        public int TaxBasis { get; set; }

        /// <summary>Which tax field the store uses.</summary>
        public int TaxField { get; set; }

        /// <summary>Tax system of the store.</summary>
        public int TaxSystem { get; set; }

        /// <summary>VAT detail of the store.</summary>
        public string VATDetailID { get; set; } = string.Empty;

        /// <summary>VAT registration number.</summary>
        public string VATRegistrationNumber { get; set; } = string.Empty;

        /// <summary>How receiving updates item costs.</summary>
        public int CostUpdateMethod { get; set; }

        /// <summary>Default method to distribute charges.</summary>
        public int DefaultDistributionMethod { get; set; }

        /// <summary>How prices are computed.</summary>
        public int PriceCalculationRule { get; set; }

        /// <summary>True when costs include landed cost.</summary>
        public bool UseLandedCost { get; set; }

        /// <summary>First option word.</summary>
        public int Options { get; set; }

        /// <summary>Second option word.</summary>
        public int Options2 { get; set; }

        /// <summary>Third option word.</summary>
        public int Options3 { get; set; }

        /// <summary>Fourth option word.</summary>
        public int Options4 { get; set; }

        /// <summary>Password policy: lock accounts after failed attempts.</summary>
        public bool AccountLockedCheck { get; set; }

        /// <summary>Password policy: complex passwords.</summary>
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

        /// <summary>Item numbering: step of the next lookup code.</summary>
        public int IncrementNextNumberBy { get; set; }

        /// <summary>Item numbering: next lookup code.</summary>
        public string NextNumber { get; set; } = string.Empty;

        /// <summary>Item numbering: format of lookup codes.</summary>
        public string NumberFormat { get; set; } = string.Empty;

        /// <summary>Item numbering: automatic lookup codes in use.</summary>
        public bool useAutonumberConfig { get; set; }
    }
}
