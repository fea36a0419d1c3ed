namespace MELDADEX.APP.BO
{
    /// <summary>
    /// Where the report engine sends a report.
    /// </summary>
    public enum ReportEngineOutput
    {
        /// <summary>Preview window.</summary>
        Preview = 0,
        /// <summary>PDF file opened in the viewer.</summary>
        PdfViewer = 1,
        /// <summary>PDF/XPS file.</summary>
        PdfXps = 2
    }
}
