namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Status of a supplier invoice.
    /// </summary>
    public enum InvoiceStatus
    {
        /// <summary>New, not yet posted.</summary>
        New = 0,
        /// <summary>Same as New.</summary>
        Active = New,
        /// <summary>Posted.</summary>
        Posted = 1
    }
}
