using System;
using System.Windows.Forms;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Shows the wait cursor until disposed: on a control when one is given, else on the whole
    /// application. Use in a using block around a long operation.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        #region Fields
        private readonly Control _control;
        private readonly Cursor _previous;
        private bool _disposed;
        #endregion

        #region Constructors
        /// <summary>
        /// Shows the wait cursor on the whole application.
        /// </summary>
        public WaitCursor()
            : this(null)
        {
        }

        /// <summary>
        /// Shows the wait cursor on <paramref name="control"/>.
        /// </summary>
        public WaitCursor(Control control)
        {
            _control = control;
            if (_control != null)
            {
                _previous = _control.Cursor;
                _control.Cursor = Cursors.WaitCursor;
            }
            else
            {
                _previous = Cursor.Current;
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;
            }
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Restores the cursor shown before.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (_control != null)
            {
                if (!_control.IsDisposed) _control.Cursor = _previous;
            }
            else
            {
                Application.UseWaitCursor = false;
                Cursor.Current = _previous ?? Cursors.Default;
            }
        }
        #endregion
    }
}
