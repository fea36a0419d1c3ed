namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Status of a register batch.
    /// </summary>
    public enum BatchStatus
    {
        /// <summary>Open.</summary>
        Open = 0,
        /// <summary>Closed.</summary>
        Closed = 1
    }
}
