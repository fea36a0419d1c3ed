using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// The program's own folder and the files the program keeps in it.
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>
        /// Folder of the program (without a trailing separator).
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>
        /// Lets every user of the machine modify <paramref name="fileName"/>, so reports saved
        /// by one user can be changed by another. Where the file system has no access lists,
        /// the file is only made writable.
        /// </summary>
        public static void AddPermissions(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;
            FileInfo l_File = new FileInfo(fileName);
            if (l_File.IsReadOnly) l_File.IsReadOnly = false;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try
            {
                FileSecurity l_Security = File.GetAccessControl(fileName);
                SecurityIdentifier l_Users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                l_Security.AddAccessRule(new FileSystemAccessRule(l_Users, FileSystemRights.Modify, AccessControlType.Allow));
                File.SetAccessControl(fileName, l_Security);
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (PlatformNotSupportedException)
            {
            }
        }
    }
}
