using System;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The outcome a record object reports to its form: a message and a status code that tells
    /// the form which field is at fault.
    /// </summary>
    public class RREventArgs : EventArgs
    {
        /// <summary>
        /// An empty outcome (status 0).
        /// </summary>
        public RREventArgs()
        {
        }

        /// <summary>
        /// An outcome with its message and status.
        /// </summary>
        public RREventArgs(string customMessage, int customStatus)
        {
            CustomMessage = customMessage;
            CustomStatus = customStatus;
        }

        /// <summary>The message to show.</summary>
        public string CustomMessage { get; set; }

        /// <summary>The status code (which field is at fault).</summary>
        public int CustomStatus { get; set; }
    }
}
