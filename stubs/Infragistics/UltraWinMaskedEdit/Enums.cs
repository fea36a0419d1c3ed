// Stand-in for the grid and toolbar control suite, written for this program: the masked-edit
// enumerations the editors take.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>How an editor's value is interpreted.</summary>
    public enum EditAsType { UseSpecifiedMask, String, Numeric, PositiveNumber, Double, Currency, CurrencyPositiveWithNegative, Date, Time }

    /// <summary>Where the Tab key moves from an editor with a mask.</summary>
    public enum MaskedEditTabNavigation { NextControl, NextSection, NextItem }

    /// <summary>Which characters of a masked text are shown or copied.</summary>
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
}
