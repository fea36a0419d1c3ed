/*
 * Copies the host's configuration and store settings into an rrStore, one member per column,
 * through thin wrappers over the Data helpers. ReadConfiguration sets every member. ReadStore
 * overwrites only what the Store row supplies, so calling it second layers the store's own values
 * over the configuration's; calling it first would let the configuration win. Several members try
 * one column name and fall back to another when the first is absent.
 */
using System;
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Copies the host's Configuration and Store rows into the session's store. A column the
    /// host database does not have leaves its member at its default.
    /// </summary>
    internal static class StoreReader
    {
        /// <summary>Reads the configuration row.</summary>
        public static void ReadConfiguration(rrStore store, DataRow row)
        {
            store.StoreID = Int(row, "StoreID");
            // ID starts as the configuration's StoreID so it has a value even when no Store row is
            // read. ReadStore later replaces it with the Store row's ID.
            store.ID = store.StoreID;
            store.Name = Str(row, "StoreName");
            store.Address.Address1 = Str(row, "StoreAddress1");
            store.Address.Address2 = Str(row, "StoreAddress2");
            store.Address.City = Str(row, "StoreCity");
            store.Address.State = Str(row, "StoreState");
            store.Address.Zip = Str(row, "StoreZip");
            store.Address.Country = Str(row, "StoreCountry");
            store.Address.Phone = Str(row, "StorePhone");
            store.Address.Fax = Str(row, "StoreFax");
            store.Address.EmailAddress = Str(row, "StoreEmail");
            // The store is HQ when either StoreType holds the HQ value or the IsHQ flag is set.
            // Any other combination makes it a plain Store.
            store.Type = Int(row, "StoreType") == (int)EStoreType.HQ || Bool(row, "IsHQ") ? EStoreType.HQ : EStoreType.Store;
            // Either flag column is enough to switch HQ control on.
            store.IsHQControlled = Bool(row, "HQControlled") || Bool(row, "IsHQControlled");
            // Has picks the column by presence, not by value. When ItemTaxID exists its value is
            // used even if it is zero, and DefaultItemTaxID is not read.
            store.ItemTaxID = Has(row, "ItemTaxID") ? Int(row, "ItemTaxID") : Int(row, "DefaultItemTaxID");
            store.TaxSystem = (short)Int(row, "TaxSystem");
            store.TaxBasis = Int(row, "TaxBasis");
            store.TaxField = Int(row, "TaxField");
            store.UseLandedCost = Bool(row, "UseLandedCost");
            store.RecordItemComments = Bool(row, "RecordItemComments");
            store.PurchaseUpdateCost = Bool(row, "PurchaseUpdateCost");
            store.AccountingInterface = Int(row, "AccountingInterface");
            store.BackorderDeposit = (float)Dbl(row, "BackorderDeposit");
            store.BackOrderExpirationDays = (short)Int(row, "BackOrderExpirationDays");
            store.LayawayDeposit = (float)Dbl(row, "LayawayDeposit");
            store.LayawayExpirationDays = (short)Int(row, "LayawayExpirationDays");
            store.QuoteExpirationDays = (short)Int(row, "QuoteExpirationDays");
            store.WorkOrderDeposit = (float)Dbl(row, "WorkOrderDeposit");
            store.WorkOrderDueDays = (short)Int(row, "WorkOrderDueDays");
            store.VoucherExpirationDays = Int(row, "VoucherExpirationDays");
            store.VATDetailID = Str(row, "VATDetailID");
            store.VATRegistrationNumber = Str(row, "VATRegistrationNumber");
            store.defaultTenderId = Int(row, "DefaultTenderID");
            store.CostUpdateMethod = Int(row, "CostUpdateMethod");
            store.DefaultDistributionMethod = Int(row, "DefaultDistributionMethod");
            store.PriceCalculationRule = Int(row, "PriceCalculationRule");
            store.Options = Int(row, "Options");
            store.Options2 = Int(row, "Options2");
            store.Options3 = Int(row, "Options3");
            store.Options4 = Int(row, "Options4");
            store.AccountLockedCheck = Bool(row, "AccountLockedCheck");
            store.ComplexityRequired = Bool(row, "ComplexityRequired");
            store.KeepPasswordHistory = Int(row, "KeepPasswordHistory");
            store.LockOutAttempts = Int(row, "LockOutAttempts");
            store.LockOutPeriod = Int(row, "LockOutPeriod");
            store.NoOfNumeric = Int(row, "NoOfNumeric");
            store.NoOfSpecialChar = Int(row, "NoOfSpecialChar");
            store.NoOfUpperCase = Int(row, "NoOfUpperCase");
            store.PasswordExpireCheck = Bool(row, "PasswordExpireCheck");
            store.PasswordLength = Int(row, "PasswordLength");
            store.PasswordWillExpire = Int(row, "PasswordWillExpire");
            store.ReminderPeriod = Int(row, "ReminderPeriod");
            store.IncrementNextNumberBy = Int(row, "IncrementNextNumberBy");
            // NextNumber and the autonumber switch fall back the same way, to NextItemLookupCode
            // and UseAutoItemLookupCode, and only when the first column is absent.
            store.NextNumber = Has(row, "NextNumber") ? Str(row, "NextNumber") : Str(row, "NextItemLookupCode");
            store.NumberFormat = Str(row, "NumberFormat");
            store.useAutonumberConfig = Has(row, "UseAutonumberConfig") ? Bool(row, "UseAutonumberConfig") : Bool(row, "UseAutoItemLookupCode");
        }

        /// <summary>Reads the store row (its name and address win over the configuration's).</summary>
        public static void ReadStore(rrStore store, DataRow row)
        {
            store.ID = Int(row, "ID");
            // An absent or empty Name keeps the configuration's store name.
            if (Has(row, "Name") && Str(row, "Name").Length > 0)
                store.Name = Str(row, "Name");
            // Address2 is copied only together with Address1; the presence of Address1 alone
            // decides both.
            if (Has(row, "Address1"))
            {
                store.Address.Address1 = Str(row, "Address1");
                store.Address.Address2 = Str(row, "Address2");
            }
            if (Has(row, "City")) store.Address.City = Str(row, "City");
            if (Has(row, "State")) store.Address.State = Str(row, "State");
            if (Has(row, "Zip")) store.Address.Zip = Str(row, "Zip");
            if (Has(row, "Country")) store.Address.Country = Str(row, "Country");
            if (Has(row, "PhoneNumber")) store.Address.Phone = Str(row, "PhoneNumber");
            if (Has(row, "FaxNumber")) store.Address.Fax = Str(row, "FaxNumber");
            if (Has(row, "EmailAddress")) store.Address.EmailAddress = Str(row, "EmailAddress");
            if (Has(row, "Type")) store.Type = Int(row, "Type") == (int)EStoreType.HQ ? EStoreType.HQ : EStoreType.Store;
            // A zero item tax or tax system in the Store row counts as unset and keeps the
            // configuration's value.
            if (Has(row, "ItemTaxID") && Int(row, "ItemTaxID") != 0) store.ItemTaxID = Int(row, "ItemTaxID");
            if (Has(row, "TaxSystem") && Int(row, "TaxSystem") != 0) store.TaxSystem = (short)Int(row, "TaxSystem");
            if (Has(row, "RecordItemComments")) store.RecordItemComments = Bool(row, "RecordItemComments");
            // Landed cost is OR-ed with the configuration's flag, so the Store row can switch it
            // on but never off.
            if (Has(row, "UseLandedCost")) store.UseLandedCost = store.UseLandedCost || Bool(row, "UseLandedCost");
        }

        /// <summary>
        /// Every read passes straight to Data, so changing how Data reads a column changes every
        /// member above at once.
        /// </summary>
        private static bool Has(DataRow row, string column)
        {
            return Data.Has(row, column);
        }

        private static string Str(DataRow row, string column)
        {
            return Data.Str(row, column);
        }

        private static int Int(DataRow row, string column)
        {
            return Data.Int(row, column);
        }

        private static double Dbl(DataRow row, string column)
        {
            return Data.Dbl(row, column);
        }

        private static bool Bool(DataRow row, string column)
        {
            return Data.Bool(row, column);
        }
    }
}
