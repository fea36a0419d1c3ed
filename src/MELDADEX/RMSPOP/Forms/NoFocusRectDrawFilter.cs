namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The grids' draw filter that leaves out the dotted focus rectangle of the active cell. The
    /// grid keeps it in its DrawFilter; the grids of this program draw no focus rectangle, so it
    /// has nothing else to change.
    /// </summary>
    public class NoFocusRectDrawFilter
    {
        /// <summary>Whether the focus rectangle is drawn (never).</summary>
        public bool DrawFocusRectangle
        {
            get { return false; }
        }
    }
}
