using System;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// The user lacks the right to do what was asked; the message names the right.
    /// </summary>
    public class PermissionException : Exception
    {
        /// <summary>
        /// A missing right described by <paramref name="message"/>.
        /// </summary>
        public PermissionException(string message)
            : base(message)
        {
        }
    }
}
