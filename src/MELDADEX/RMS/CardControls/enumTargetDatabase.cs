namespace MELDADEX.RMS.CardControls
{
    /// <summary>Which database a card saves to.</summary>
    public enum enumTargetDatabase
    {
        /// <summary>The store database.</summary>
        RMS = 0,
        /// <summary>The store database, with the program's own tables.</summary>
        RMSPOP = 1,
        /// <summary>The headquarters database.</summary>
        HQ = 2
    }
}
