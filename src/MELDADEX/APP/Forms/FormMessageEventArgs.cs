using System;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// A message one form sends to another: the target it is meant for.
    /// </summary>
    public class FormMessageEventArgs : EventArgs
    {
        private readonly string _target;

        /// <summary>
        /// A message for <paramref name="target"/>.
        /// </summary>
        public FormMessageEventArgs(string target)
        {
            _target = target ?? string.Empty;
        }

        /// <summary>
        /// Name of the form or part the message is meant for.
        /// </summary>
        public string Target
        {
            get { return _target; }
        }
    }
}
