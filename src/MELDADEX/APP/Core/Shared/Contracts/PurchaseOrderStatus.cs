namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Status of a purchase order.
    /// </summary>
    public enum PurchaseOrderStatus
    {
        /// <summary>Open.</summary>
        Open = 0,
        /// <summary>Released.</summary>
        Released = 1,
        /// <summary>Completed.</summary>
        Complete = 2
    }
}
