using System;
using MELDADEX.RMSPOP.DB;

namespace POP.Common.Utils
{
    /// <summary>
    /// A background load of one GMROI view: which view, and when done its result or the error
    /// that stopped it.
    /// </summary>
    public class workerArgs : EventArgs
    {
        /// <summary>
        /// A load of <paramref name="option"/>.
        /// </summary>
        public workerArgs(GMROIViewOption option)
        {
            viewOption = option;
        }

        /// <summary>The view being loaded.</summary>
        public GMROIViewOption viewOption { get; private set; }

        /// <summary>The loaded data; null until done or when the load failed.</summary>
        public object Result { get; set; }

        /// <summary>The error that stopped the load; null when it succeeded.</summary>
        public Exception Error { get; set; }
    }
}
