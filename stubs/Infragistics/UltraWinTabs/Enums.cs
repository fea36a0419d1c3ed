// Stand-in for the grid and toolbar control suite, written for this program: the tab layout
// enumeration.
namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>How tabs are sized and placed in rows.</summary>
    public enum TabLayoutStyle { SingleRowAutoSize, SingleRowFixed, SingleRowSizeToFit, SingleRowTabsPerRow, MultiRowAutoSize, MultiRowFixed, MultiRowSizeToFit, MultiRowTabsPerRow, SizeToContent }
}
