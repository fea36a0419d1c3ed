namespace MELDADEX.RMSPOP.Forms.CommonEvents
{
    /// <summary>
    /// Receives the result of a record's validation (message and status) so the card can show
    /// it and put the focus on the field at fault.
    /// </summary>
    public delegate void ValidatonResultHandler(MELDADEX.RMSPOP.Forms.RREventArgs e);

    /// <summary>
    /// Receives the result of a reference-number check.
    /// </summary>
    public delegate void ValidatonRefNoHandler(MELDADEX.RMSPOP.Forms.RREventArgs e);
}
