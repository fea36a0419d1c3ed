namespace MELDADEX.POP.FormDlg
{
    /// <summary>
    /// Enum: Dialog used by forms (especially delegate)
    /// </summary>
    public enum DialogType
    {
        ImportFile,
        ExportFile,
        ImportFileAIW
    }

    ///<Summary>
    ///Import / Export file type
    ///</Summary>
    public enum ImportExportFileType
    {
        /// <summary>
        /// Numbered implicitly from zero, so reordering changes values; an unset field reads as
        /// CSVTab.
        /// </summary>
        CSVTab,
        CSVComma,
        XML,
        Excel
    }
}
