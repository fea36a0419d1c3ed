namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Target status that an order card's status button sets.
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>Reopen the order.</summary>
        APR = 0,
        /// <summary>Release the order.</summary>
        MGL = 1,
        /// <summary>Complete the order.</summary>
        REJ = 2
    }
}
