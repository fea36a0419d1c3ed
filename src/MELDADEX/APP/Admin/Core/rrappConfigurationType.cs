using System;

namespace MELDADEX.APP.Admin.Core
{
    /// <summary>
    /// Parts of the application configuration to read.
    /// </summary>
    [Flags]
    public enum rrappConfigurationType
    {
        /// <summary>Nothing.</summary>
        None = 0,
        /// <summary>Store.</summary>
        Store = 1,
        /// <summary>Register.</summary>
        Register = 2,
        /// <summary>Computer.</summary>
        Computer = 4,
        /// <summary>Server.</summary>
        Server = 8,
        /// <summary>Paths.</summary>
        Path = 16,
        /// <summary>Folders.</summary>
        Folder = 32,
        /// <summary>Same as Folder.</summary>
        Folders = Folder,
        /// <summary>Document path.</summary>
        DocumentPath = 64,
        /// <summary>Everything.</summary>
        All = 127
    }
}
