namespace MELDADEX.APP.Common.Class
{
    /// <summary>
    /// Where an order document came from.
    /// </summary>
    public enum POD_DocSource
    {
        /// <summary>Entered in this program.</summary>
        rdsPOP = 0,
        /// <summary>Imported from the store database.</summary>
        rdsRMS = 1,
        /// <summary>Received from the supplier.</summary>
        rdsB2B = 2
    }
}
