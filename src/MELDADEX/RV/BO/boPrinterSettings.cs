using System;
using System.IO;

namespace MELDADEX.RV.BO
{
    /// <summary>
    /// The printer a kind of print job goes to (e.g. 901000002, labels), as set on this computer
    /// in "PrinterSettings.ini" in the program's folder ("id=printer name" a line).
    /// </summary>
    public class boPrinterSettings
    {
        #region Constants
        /// <summary>Name of the settings file in the program's folder.</summary>
        public const string SETTINGS_FILE = "PrinterSettings.ini";
        #endregion

        #region Constructor
        /// <summary>Creates the settings of a session context.</summary>
        public boPrinterSettings(object context)
        {
            Context = context;
        }
        #endregion

        #region Properties
        /// <summary>The session context.</summary>
        public object Context { get; private set; }

        /// <summary>The printer of the settings loaded, or an empty string for none.</summary>
        public string PrinterName { get; private set; } = string.Empty;
        #endregion

        #region Public methods
        /// <summary>Loads the printer of a print job kind.</summary>
        /// <returns>True when a printer is set for it.</returns>
        public bool Load(int id)
        {
            PrinterName = string.Empty;
            string l_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SETTINGS_FILE);
            if (!File.Exists(l_File)) return false;
            foreach (string l_Line in File.ReadAllLines(l_File))
            {
                int l_Eq = l_Line.IndexOf('=');
                if (l_Eq <= 0) continue;
                int l_Id;
                if (int.TryParse(l_Line.Substring(0, l_Eq).Trim(), out l_Id) && l_Id == id)
                    PrinterName = l_Line.Substring(l_Eq + 1).Trim();
            }
            return PrinterName.Length > 0;
        }
        #endregion
    }

    /// <summary>Item fields whose captions a store can set.</summary>
    public enum StyleField
    {
        /// <summary>Sub-description 1.</summary>
        SubDescription1 = 1,
        /// <summary>Sub-description 2.</summary>
        SubDescription2 = 2,
        /// <summary>Sub-description 3.</summary>
        SubDescription3 = 3
    }
}
