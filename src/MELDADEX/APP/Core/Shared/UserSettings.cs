using System;
using System.IO;
using System.Xml.Serialization;
using MELDADEX.APP.BO;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The settings of the user kept between runs: where reports go and the layout of the
    /// matrix entry grid. Kept in "UserSettings.xml" under the user's application data folder of
    /// the program.
    /// </summary>
    public class UserSettings
    {
        #region Properties
        /// <summary>Where reports are sent.</summary>
        public ReportEngineOutput PrintOutput { get; set; }

        /// <summary>Layout of the matrix entry grid, as the grid writes it.</summary>
        public string MatrixViewLyout { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The settings file of <paramref name="appName"/> for the current user.
        /// </summary>
        public static string GetFileName(string appName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                string.IsNullOrEmpty(appName) ? "POP" : appName, "UserSettings.xml");
        }

        /// <summary>
        /// Reads the settings kept for <paramref name="appName"/>; keeps the current values when
        /// none are kept or the file cannot be read.
        /// </summary>
        public void Read(string appName)
        {
            string l_File = GetFileName(appName);
            if (!File.Exists(l_File)) return;
            try
            {
                UserSettings l_Stored;
                using (FileStream l_Stream = File.OpenRead(l_File))
                    l_Stored = (UserSettings)new XmlSerializer(typeof(UserSettings)).Deserialize(l_Stream);
                if (l_Stored == null) return;
                PrintOutput = l_Stored.PrintOutput;
                MatrixViewLyout = l_Stored.MatrixViewLyout;
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Keeps the settings for <paramref name="appName"/>.
        /// </summary>
        public void Write(string appName)
        {
            string l_File = GetFileName(appName);
            Directory.CreateDirectory(Path.GetDirectoryName(l_File));
            using (FileStream l_Stream = File.Create(l_File))
                new XmlSerializer(typeof(UserSettings)).Serialize(l_Stream, this);
        }
        #endregion
    }
}
