namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Statuses of a purchase order, as values of <see cref="POAndTransferOrderStatus"/>.
    /// </summary>
    public static class PurchaseOrderStatus
    {
        /// <summary>Open: being entered, not yet released.</summary>
        public const POAndTransferOrderStatus Open = POAndTransferOrderStatus.Open;
    }
}
