namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Status of a receipt.
    /// </summary>
    public enum ReceiptStatus
    {
        /// <summary>Open, not yet invoiced.</summary>
        Open = 0,
        /// <summary>Invoiced.</summary>
        Closed = 1
    }
}
