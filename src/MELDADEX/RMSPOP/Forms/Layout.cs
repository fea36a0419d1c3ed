namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A layout of the program's table MELDADEX_Layout.
    /// </summary>
    public class borLayout : borNamedData
    {
        /// <summary>A new, empty layout.</summary>
        public borLayout() : base(Layout.TABLE)
        {
        }
    }

    /// <summary>
    /// Loads, saves and deletes the layouts (table MELDADEX_Layout).
    /// </summary>
    public class Layout : RecordStore<borLayout>
    {
        internal const string TABLE = "MELDADEX_Layout";

        /// <summary>The layouts.</summary>
        public Layout() : base(TABLE)
        {
        }
    }
}
