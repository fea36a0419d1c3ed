// Stand-in for the grid/control suite, written for this program: the grid-bag layout
// constraints (cell, span, weights, fill, anchor, insets) a card form gives its panels.
namespace Infragistics.Win.Layout
{
    /// <summary>Where a control sits in its cell when it does not fill it.</summary>
    public enum AnchorType { Default, Center, North, NorthEast, East, SouthEast, South, SouthWest, West, NorthWest }

    /// <summary>Which way a control fills its cell.</summary>
    public enum FillType { None, Horizontal, Vertical, Both }

    /// <summary>
    /// The space kept around a control in its cell.
    /// </summary>
    public class Insets
    {
        /// <summary>Space on the left.</summary>
        public int Left { get; set; }

        /// <summary>Space on the right.</summary>
        public int Right { get; set; }

        /// <summary>Space above.</summary>
        public int Top { get; set; }

        /// <summary>Space below.</summary>
        public int Bottom { get; set; }
    }

    /// <summary>
    /// The cell, span, weights, fill and anchor of one control in a grid-bag layout.
    /// </summary>
    public class GridBagConstraint
    {
        private readonly Insets _insets = new Insets();

        /// <summary>Creates a constraint for cell (0,0), span 1, no weight, no fill.</summary>
        public GridBagConstraint()
        {
            SpanX = 1;
            SpanY = 1;
        }

        /// <summary>Anchor in the cell.</summary>
        public AnchorType Anchor { get; set; }

        /// <summary>Fill of the cell.</summary>
        public FillType Fill { get; set; }

        /// <summary>Space around the control.</summary>
        public Insets Insets { get { return _insets; } }

        /// <summary>Column.</summary>
        public int OriginX { get; set; }

        /// <summary>Row.</summary>
        public int OriginY { get; set; }

        /// <summary>Columns spanned.</summary>
        public int SpanX { get; set; }

        /// <summary>Rows spanned.</summary>
        public int SpanY { get; set; }

        /// <summary>Share of extra width.</summary>
        public float WeightX { get; set; }

        /// <summary>Share of extra height.</summary>
        public float WeightY { get; set; }
    }
}
