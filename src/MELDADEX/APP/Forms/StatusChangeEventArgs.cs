using System;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Handles a status change of an MDI child form.
    /// </summary>
    public delegate void StatusChangeEventHandler(object sender, StatusChangeEventArgs e);

    /// <summary>
    /// The status an MDI child form reports: why it changed and the text to show.
    /// </summary>
    public class StatusChangeEventArgs : EventArgs
    {
        #region Fields
        private readonly StatusChangeReason _reason;
        private readonly string _text;
        #endregion

        #region Constructors
        /// <summary>
        /// A refresh with no text.
        /// </summary>
        public StatusChangeEventArgs()
            : this(StatusChangeReason.Refresh, string.Empty)
        {
        }

        /// <summary>
        /// A change for <paramref name="reason"/> with no text.
        /// </summary>
        public StatusChangeEventArgs(StatusChangeReason reason)
            : this(reason, string.Empty)
        {
        }

        /// <summary>
        /// A change for <paramref name="reason"/> with the text to show.
        /// </summary>
        public StatusChangeEventArgs(StatusChangeReason reason, string text)
        {
            _reason = reason;
            _text = text ?? string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Why the status changed.
        /// </summary>
        public StatusChangeReason Reason
        {
            get { return _reason; }
        }

        /// <summary>
        /// The text to show (for example the number of rows).
        /// </summary>
        public string Text
        {
            get { return _text; }
        }
        #endregion
    }
}
