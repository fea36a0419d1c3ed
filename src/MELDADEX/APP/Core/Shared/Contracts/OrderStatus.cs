namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Target status that an order card's status button sets; the values are the card's save actions (1 reopen, 2 release, 3 complete).
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>Reopen the order.</summary>
        APR = 1,
        /// <summary>Release the order.</summary>
        MGL = 2,
        /// <summary>Complete the order.</summary>
        REJ = 3
    }
}
