namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of a received order.
    /// </summary>
    public enum OrderType
    {
        /// <summary>Receipt.</summary>
        Receipt = 0,
        /// <summary>Return.</summary>
        Return = 1,
        /// <summary>Consignment.</summary>
        Consignment = 2
    }
}
