namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A panel of the program's table MELDADEX_Panel.
    /// </summary>
    public class borPanel : borNamedData
    {
        /// <summary>A new, empty panel.</summary>
        public borPanel() : base(Panels.TABLE)
        {
        }
    }

    /// <summary>
    /// Loads, saves and deletes the panels (table MELDADEX_Panel).
    /// </summary>
    public class Panels : RecordStore<borPanel>
    {
        internal const string TABLE = "MELDADEX_Panel";

        /// <summary>The panels.</summary>
        public Panels() : base(TABLE)
        {
        }
    }
}
