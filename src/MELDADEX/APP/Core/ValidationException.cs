using System;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// Input that fails a rule; its message tells the user what to correct.
    /// </summary>
    public class ValidationException : Exception
    {
        /// <summary>
        /// A validation failure with <paramref name="message"/>.
        /// </summary>
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// A validation failure with <paramref name="message"/> caused by <paramref name="inner"/>.
        /// </summary>
        public ValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
