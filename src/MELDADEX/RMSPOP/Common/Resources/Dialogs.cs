namespace MELDADEX.RMSPOP.Common.Resources
{
    /// <summary>
    /// Titles of the data layer's common dialogs.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>Title of an error dialog.</summary>
        public const string ERROR = "Error";
        /// <summary>Title of a warning dialog.</summary>
        public const string WARNING = "Warning";
        /// <summary>Title of an information dialog.</summary>
        public const string INFORMATION = "Information";
    }
}
