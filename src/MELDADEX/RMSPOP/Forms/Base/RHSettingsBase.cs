using System;
using System.Collections.Generic;
using System.IO;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// The program's settings file (key=value lines), loaded once for the forms that read it.
    /// An empty path means the file Settings.ini under the user's application data folder.
    /// </summary>
    public static class RHSettingsBase
    {
        private static readonly Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Loads the settings of <paramref name="path"/>; a missing file leaves none.
        /// </summary>
        public static void LoadConfig(string path)
        {
            string l_File = string.IsNullOrEmpty(path)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "POP", "Settings.ini")
                : path;
            _settings.Clear();
            if (!File.Exists(l_File)) return;
            foreach (string l_Line in File.ReadAllLines(l_File))
            {
                int l_Pos = l_Line.IndexOf('=');
                if (l_Pos > 0) _settings[l_Line.Substring(0, l_Pos).Trim()] = l_Line.Substring(l_Pos + 1).Trim();
            }
        }

        /// <summary>The setting <paramref name="key"/>; null when it is not set.</summary>
        public static string Get(string key)
        {
            string l_Value;
            return key != null && _settings.TryGetValue(key, out l_Value) ? l_Value : null;
        }
    }
}
