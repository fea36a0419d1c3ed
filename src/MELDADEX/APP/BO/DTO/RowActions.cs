namespace MELDADEX.APP.BO.DTO
{
    /// <summary>
    /// Action on the current grid row.
    /// </summary>
    public enum RowActions
    {
        /// <summary>First row.</summary>
        SelectBegin = 0,
        /// <summary>Previous row.</summary>
        SelectPrev = 1,
        /// <summary>Next row.</summary>
        SelectNext = 2,
        /// <summary>Last row.</summary>
        SelectEnd = 3,
        /// <summary>Show the row's details.</summary>
        ShowAbout = 4
    }
}
