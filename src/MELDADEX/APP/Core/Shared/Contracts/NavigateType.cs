namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Move to another record.
    /// </summary>
    public enum NavigateType
    {
        /// <summary>First.</summary>
        First = 0,
        /// <summary>Previous.</summary>
        Previous = 1,
        /// <summary>Next.</summary>
        Next = 2,
        /// <summary>Last.</summary>
        Last = 3
    }
}
