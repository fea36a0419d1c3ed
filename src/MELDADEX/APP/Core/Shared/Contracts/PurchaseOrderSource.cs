namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Sources of a purchase order, as values of <see cref="OrderSourceType"/> (an order's
    /// DocSource).
    /// </summary>
    public static class PurchaseOrderSource
    {
        /// <summary>Entered in this program (no outside source).</summary>
        public const OrderSourceType None = OrderSourceType.POP;
    }
}
