namespace MELDADEX.APP.BO.DTO
{
    /// <summary>
    /// Action on the current grid row, numbered as the cards' navigation actions
    /// (frmBaseCard.NAV_FIRST, NAV_LAST, NAV_PREV, NAV_NEXT).
    /// </summary>
    public enum RowActions
    {
        /// <summary>First row.</summary>
        SelectBegin = 0,
        /// <summary>Last row.</summary>
        SelectEnd = 1,
        /// <summary>Previous row.</summary>
        SelectPrev = 2,
        /// <summary>Next row.</summary>
        SelectNext = 3,
        /// <summary>Show the row's details.</summary>
        ShowAbout = 4
    }
}
