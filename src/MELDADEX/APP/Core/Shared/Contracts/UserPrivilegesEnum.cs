namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Cashier privilege; the value is the row of the privilege in the user-role grid.
    /// </summary>
    public enum UserPrivilegesEnum
    {
        /// <summary>Allowed ToViewCostInformation.</summary>
        Allowed_ToViewCostInformation = 0,
        /// <summary>Allowed ToReviewPrintedJournals.</summary>
        Allowed_ToReviewPrintedJournals = 1,
        /// <summary>Allowed ToExitPOS.</summary>
        Allowed_ToExitPOS = 2,
        /// <summary>Allowed ToViewSalesGraphs.</summary>
        Allowed_ToViewSalesGraphs = 3,
        /// <summary>Allowed ToGenerateXReports.</summary>
        Allowed_ToGenerateXReports = 4,
        /// <summary>Allowed ToEditTimeClockEntries.</summary>
        Allowed_ToEditTimeClockEntries = 5,
        /// <summary>Allowed ToViewOthersTimeClockEntries.</summary>
        Allowed_ToViewOthersTimeClockEntries = 6,
        /// <summary>Allowed ToEnterOpeningAmounts.</summary>
        Allowed_ToEnterOpeningAmounts = 7,
        /// <summary>Allowed ToEnterClosingAmounts.</summary>
        Allowed_ToEnterClosingAmounts = 8,
        /// <summary>Manager Rights.</summary>
        Manager_Rights = 9,
        /// <summary>Allowed ToAccessPricing.</summary>
        Allowed_ToAccessPricing = 10,
        /// <summary>Allowed ToChangeTaxStatus.</summary>
        Allowed_ToChangeTaxStatus = 11,
        /// <summary>Allowed ToPerformNoSales.</summary>
        Allowed_ToPerformNoSales = 12,
        /// <summary>Allowed ToPerformDropsAndPayOuts.</summary>
        Allowed_ToPerformDropsAndPayOuts = 13,
        /// <summary>Allowed ToPutTransactionsOnHold.</summary>
        Allowed_ToPutTransactionsOnHold = 14,
        /// <summary>Allowed ToPerformCloseouts.</summary>
        Allowed_ToPerformCloseouts = 15,
        /// <summary>Administrator Rights.</summary>
        Administrator_Rights = 16,
        /// <summary>Allowed ToGenerateZAndZZReports.</summary>
        Allowed_ToGenerateZAndZZReports = 17,
        /// <summary>Allowed ToDeleteEntriesFromTransactions.</summary>
        Allowed_ToDeleteEntriesFromTransactions = 18,
        /// <summary>AllowedToViewAndEditAllCustomers.</summary>
        AllowedToViewAndEditAllCustomers = 19,
        /// <summary>Allowed ToPostEmptyTransactions.</summary>
        Allowed_ToPostEmptyTransactions = 20,
        /// <summary>Allowed ToSellToEmployeesWithDiscounts.</summary>
        Allowed_ToSellToEmployeesWithDiscounts = 21,
        /// <summary>Allowed ToAbortTransaction.</summary>
        Allowed_ToAbortTransaction = 22
    }
}
