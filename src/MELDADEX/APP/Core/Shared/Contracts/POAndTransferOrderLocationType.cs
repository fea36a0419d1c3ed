namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Locations a purchase or transfer order is delivered to, as values of
    /// <see cref="OrderLocationType"/>.
    /// </summary>
    public static class POAndTransferOrderLocationType
    {
        /// <summary>The store itself (no other location).</summary>
        public const OrderLocationType None = OrderLocationType.LocationNone;
    }
}
