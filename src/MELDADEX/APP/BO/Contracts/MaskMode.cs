namespace MELDADEX.APP.BO.Contracts
{
    /// <summary>
    /// The mask display modes the item grids use, as values of the editors' own mode.
    /// </summary>
    public static class MaskMode
    {
        /// <summary>Show the value with the mask's literals (separators, currency sign).</summary>
        public const Infragistics.Win.UltraWinMaskedEdit.MaskMode IncludeLiterals = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
    }
}
