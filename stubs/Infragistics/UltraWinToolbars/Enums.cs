// Stand-in for the grid and toolbar control suite, written for this program: the enumerations of
// the toolbars and ribbon.
namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Edge of the form a dock area covers.</summary>
    public enum DockedPosition { Top, Bottom, Left, Right }

    /// <summary>Size of a tool in a ribbon group.</summary>
    public enum RibbonToolSize { Default, Normal, Large, ImageOnly }

    /// <summary>What the user may customise at run time (kept).</summary>
    public enum RuntimeCustomizationOptions { Default, None, All }

    /// <summary>Look of the toolbars (kept).</summary>
    public enum ToolbarStyle { Default, Office2007, Office2010, Office2013, ToolbarsManager2010 }

    /// <summary>Whether a tool shows its image, its text or both.</summary>
    public enum ToolDisplayStyle { DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText, TextAndImageAlways }

    /// <summary>How the items of a gallery show (kept).</summary>
    public enum ItemStyle { Default, ImagesOnly, ImagesOnlyOnRibbon, ImageAndText }

    /// <summary>Which rows of a gallery item's text show (kept).</summary>
    public enum ShowGalleryItemText { Default, Never, FirstRow, Always }

    /// <summary>How the selected gallery item shows (kept).</summary>
    public enum SelectionDisplayStyle { Default, ImageOnly, ImageAndText }
}
