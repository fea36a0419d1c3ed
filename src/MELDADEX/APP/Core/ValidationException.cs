using System;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// Input that fails a rule; its message tells the user what to correct. It is a data-layer
    /// validation failure too, so the forms that catch that one catch this.
    /// </summary>
    public class ValidationException : MELDADEX.RMSPOP.Common.ValidationException
    {
        /// <summary>
        /// A validation failure with <paramref name="message"/>.
        /// </summary>
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// A validation failure with <paramref name="message"/> concerning the field <paramref name="field"/>.
        /// </summary>
        public ValidationException(string message, string field)
            : base(message, field)
        {
        }
    }
}
