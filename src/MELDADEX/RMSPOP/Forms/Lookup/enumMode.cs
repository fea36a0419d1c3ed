namespace MELDADEX.RMSPOP.Forms.Lookup
{
    /// <summary>
    /// Which kind of item a lookup offers.
    /// </summary>
    public enum enumMode
    {
        /// <summary>Plain items.</summary>
        Simple = 0,
        /// <summary>Items of a single-level matrix.</summary>
        SingleLevelMatrix = 1
    }
}
