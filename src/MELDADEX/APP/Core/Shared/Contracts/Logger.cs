using System;
using System.Diagnostics;
using System.IO;

namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Writes errors to the program's log file (POP.log in the user's application data folder)
    /// and to the trace listeners.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The log file.
        /// </summary>
        public static string LogFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "POP", "POP.log"); }
        }

        /// <summary>
        /// Logs an error message.
        /// </summary>
        public static void WriteError(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// Logs an exception with its stack trace.
        /// </summary>
        public static void WriteException(Exception ex)
        {
            if (ex != null) Write("EXCEPTION", ex.ToString());
        }

        private static void Write(string level, string message)
        {
            string l_Line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}", DateTime.Now, level, message);
            Trace.WriteLine(l_Line);
            try
            {
                lock (_lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, l_Line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
