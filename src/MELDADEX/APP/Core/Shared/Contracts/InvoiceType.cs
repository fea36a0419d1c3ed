namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of a supplier invoice document.
    /// </summary>
    public enum InvoiceType
    {
        /// <summary>Supplier invoice.</summary>
        Invoice = 0,
        /// <summary>Same as Invoice.</summary>
        Purchase = Invoice,
        /// <summary>Same as Invoice.</summary>
        Standard = Invoice,
        /// <summary>Credit note.</summary>
        CreditNote = 1,
        /// <summary>Same as CreditNote.</summary>
        Credit = CreditNote
    }
}
