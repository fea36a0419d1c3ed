namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// How a commission is computed.
    /// </summary>
    public enum enumCommissionMode
    {
        /// <summary>No commission.</summary>
        None = 0,
        /// <summary>Percent of the sale.</summary>
        PercentSale = 1,
        /// <summary>Percent of the profit.</summary>
        PercentProfit = 2,
        /// <summary>Fixed amount.</summary>
        FixedAmount = 3
    }
}
