namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Where a purchase order came from.
    /// </summary>
    public enum PurchaseOrderSource
    {
        /// <summary>Entered by hand.</summary>
        None = 0,
        /// <summary>Created by a worksheet.</summary>
        Worksheet = 1
    }
}
