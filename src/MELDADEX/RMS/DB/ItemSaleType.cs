namespace MELDADEX.RMS.DB
{
    /// <summary>
    /// The block-sales type of an item as the item update wizard shows it (the item's
    /// BlockSalesType column: 0, 1 or 2). The wizard's files name the three values three ways:
    /// reading the column (All, Pos, Slm), writing it back (None, Weight, Amount) and offering the
    /// choices (Regular, Free, Schedule). Each name stands at the place its group gives it, so the
    /// groups are spellings of the same three values and a value reads back as the name it was
    /// shown with.
    /// </summary>
    public enum ItemSaleType
    {
        /// <summary>Value 0 as the wizard reads the column.</summary>
        All = 0,
        /// <summary>Value 1 as the wizard reads the column.</summary>
        Pos = 1,
        /// <summary>Value 2 as the wizard reads the column.</summary>
        Slm = 2,
        /// <summary>Value 0 as the wizard writes the column.</summary>
        None = All,
        /// <summary>Value 1 as the wizard writes the column.</summary>
        Weight = Pos,
        /// <summary>Value 2 as the wizard writes the column.</summary>
        Amount = Slm,
        /// <summary>Value 0 as the wizard offers it.</summary>
        Regular = All,
        /// <summary>Value 1 as the wizard offers it.</summary>
        Free = Pos,
        /// <summary>Value 2 as the wizard offers it.</summary>
        Schedule = Slm
    }
}
