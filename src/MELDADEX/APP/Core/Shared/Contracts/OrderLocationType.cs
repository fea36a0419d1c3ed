namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Location an order is delivered to.
    /// </summary>
    public enum OrderLocationType
    {
        /// <summary>The store itself.</summary>
        LocationNone = 0,
        /// <summary>A customer.</summary>
        Customer = 1,
        /// <summary>A free-text location.</summary>
        FreeLocation = 2,
        /// <summary>A registry.</summary>
        Registry = 3
    }
}
