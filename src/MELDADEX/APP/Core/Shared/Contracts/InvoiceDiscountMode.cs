namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// How a document discount is given.
    /// </summary>
    public enum InvoiceDiscountMode
    {
        /// <summary>A percentage.</summary>
        Percentage = 0,
        /// <summary>Same as Percentage.</summary>
        DiscountPercentage = Percentage,
        /// <summary>A fixed amount.</summary>
        Amount = 1,
        /// <summary>Same as Amount.</summary>
        FixedAmount = Amount,
        /// <summary>Same as Amount.</summary>
        DiscountLocAmt = Amount
    }
}
