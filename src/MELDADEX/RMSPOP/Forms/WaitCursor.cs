using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Shows the wait cursor until disposed: <c>using (new WaitCursor()) { ... }</c>.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;
        private bool _disposed;

        /// <summary>
        /// Switches to the wait cursor and remembers the cursor to go back to.
        /// </summary>
        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Puts the previous cursor back.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            Cursor.Current = _previous ?? Cursors.Default;
        }
    }
}
