namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Location a purchase or transfer order is delivered to.
    /// </summary>
    public enum POAndTransferOrderLocationType
    {
        /// <summary>The store itself.</summary>
        None = 0,
        /// <summary>A customer.</summary>
        Customer = 1,
        /// <summary>A free-text location.</summary>
        FreeLocation = 2,
        /// <summary>A registry.</summary>
        Registry = 3
    }
}
