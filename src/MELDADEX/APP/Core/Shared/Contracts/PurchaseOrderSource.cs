namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Where a purchase order came from, as the order card shows it; the values are those of
    /// <see cref="OrderSourceType"/> (the order's DocSource).
    /// </summary>
    public enum PurchaseOrderSource
    {
        /// <summary>Entered in this program.</summary>
        None = OrderSourceType.POP,
        /// <summary>Imported from the store database.</summary>
        RMS = OrderSourceType.RMS,
        /// <summary>Received from the supplier's B2B service.</summary>
        SupplierB2B = OrderSourceType.SupplierB2B
    }
}
