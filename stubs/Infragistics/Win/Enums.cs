// Stand-in for the grid/control suite, written for this program: the shared enumerations of
// Infragistics.Win that the forms set on appearances, editors and grids. Only the values the
// program names are declared.
namespace Infragistics.Win
{
    /// <summary>How a colour's alpha is used.</summary>
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

    /// <summary>Auto-complete behaviour of an editor with a list.</summary>
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

    /// <summary>When an editor's buttons are shown.</summary>
    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseHover, OnFocus }

    /// <summary>A boolean with a "not set" value.</summary>
    public enum DefaultableBoolean { Default, True, False }

    /// <summary>Which side a drop-down list aligns to.</summary>
    public enum DropDownListAlignment { Default, Left, Right }

    /// <summary>Whether an editor with a list lets text be typed.</summary>
    public enum DropDownStyle { Default, DropDown, DropDownList }

    /// <summary>Look of embedded editor elements.</summary>
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2003, Office2007, VisualStudio2005, WindowsVista }

    /// <summary>Where a gradient is computed from.</summary>
    public enum GradientAlignment { Default, Element, Client, Container, Form }

    /// <summary>Gradient kinds of a background.</summary>
    public enum GradientStyle { Default, None, Vertical, Horizontal, Elliptical, VerticalBump, HorizontalBump }

    /// <summary>Horizontal alignment.</summary>
    public enum HAlign { Default, Left, Center, Right }

    /// <summary>Vertical alignment.</summary>
    public enum VAlign { Default, Top, Middle, Bottom }

    /// <summary>Look of headers.</summary>
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }

    /// <summary>How a background image is drawn.</summary>
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled, Normal }

    /// <summary>When an ink button shows.</summary>
    public enum ShowInkButton { Default, Always, Never, WhenInkAvailable }

    /// <summary>How text that does not fit is cut.</summary>
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    /// <summary>Border styles of elements.</summary>
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Etched, Inset, Raised, Rounded1, Rounded4, WindowsVista }

    /// <summary>Button looks.</summary>
    public enum UIElementButtonStyle
    {
        Default, Button, Button3D, Flat, Office2003Button, Office2003ToolbarButton, Office2007RibbonButton,
        Office2010Button, VisualStudio2005Button, WindowsVista, WindowsVistaButton, WindowsXPCommandButton
    }

    /// <summary>What the items of a value list show.</summary>
    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, DisplayTextAndDataValue, DisplayTextAndPicture, Picture }

    /// <summary>How the items of a value list are sorted.</summary>
    public enum ValueListSortStyle { None, Ascending, Descending }
}
