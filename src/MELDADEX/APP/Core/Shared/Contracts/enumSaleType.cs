namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Sale (or block) period of an item.
    /// </summary>
    public enum enumSaleType
    {
        /// <summary>No sale.</summary>
        None = 0,
        /// <summary>Same as None.</summary>
        NOSALE = None,
        /// <summary>Same as None.</summary>
        Inactive = None,
        /// <summary>Same as None.</summary>
        Noduration = None,
        /// <summary>For a period.</summary>
        Period = 1,
        /// <summary>Same as Period.</summary>
        PERIOD = Period,
        /// <summary>On a schedule.</summary>
        Schedule = 2,
        /// <summary>Same as Schedule.</summary>
        SCHEDULED = Schedule
    }
}
