namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Where an order came from.
    /// </summary>
    public enum OrderSourceType
    {
        /// <summary>Entered in this program.</summary>
        POP = 0,
        /// <summary>Imported from the store database.</summary>
        RMS = 1,
        /// <summary>Received from the supplier's B2B service.</summary>
        SupplierB2B = 2
    }
}
