namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Why an MDI child reports a status change.
    /// </summary>
    public enum StatusChangeReason
    {
        /// <summary>The data was refreshed.</summary>
        Refresh = 0,
        /// <summary>The current row changed.</summary>
        Row = 1,
        /// <summary>The current column changed.</summary>
        Col = 2,
        /// <summary>A row was deleted.</summary>
        Delete = 3,
        /// <summary>The state of the controls changed.</summary>
        ControlState = 4
    }
}
