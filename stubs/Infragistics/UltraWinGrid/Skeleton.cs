// Stand-in for the grid/control suite, written for this program: grid types (first declaration).
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid column.</summary>
    public class UltraGridColumn
    {
        /// <summary>The column's key.</summary>
        public string Key { get; internal set; }
    }

    /// <summary>Data of the BeforeExitEditMode event.</summary>
    public class BeforeExitEditModeEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
