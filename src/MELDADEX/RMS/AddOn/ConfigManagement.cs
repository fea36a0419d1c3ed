/*
 * Keeps the database connection settings and an exception mode in the current user's registry, and
 * edits them through a dialog. ReadConfig and WriteConfig share the same two keys, value names and
 * text forms, so each must mirror the other. ShowSetup reads the settings, lets the user edit the
 * Database part and writes them back.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// Reads and writes the program's settings under its registry key
    /// (HKEY_CURRENT_USER\Software\MELDADEX\&lt;program&gt;), and shows the setup dialog that edits them.
    /// </summary>
    public static class ConfigManagement
    {
        #region Constants
        private const string REG_ROOT = "Software\\MELDADEX\\";
        private const string REG_DATABASE = "Database";
        #endregion

        #region Methods
        /// <summary>The registry key of the program.</summary>
        public static string GetKeyName(string appName)
        {
            return REG_ROOT + appName;
        }

        /// <summary>The settings of the program (defaults where none are kept).</summary>
        public static RmsAppConfig ReadConfig(string appName)
        {
            RmsAppConfig l_Config = new RmsAppConfig();
            // A missing key leaves the defaults of a new RmsAppConfig in place, since OpenSubKey
            // returns null rather than throwing.
            using (RegistryKey l_Key = Registry.CurrentUser.OpenSubKey(GetKeyName(appName) + "\\" + REG_DATABASE))
            {
                if (l_Key != null)
                {
                    l_Config.Database.Server = Convert.ToString(l_Key.GetValue("Server", string.Empty));
                    l_Config.Database.Database = Convert.ToString(l_Key.GetValue("Database", string.Empty));
                    l_Config.Database.User = Convert.ToString(l_Key.GetValue("User", string.Empty));
                    l_Config.Database.Password = Unprotect(Convert.ToString(l_Key.GetValue("Password", string.Empty)));
                    int l_Timeout;
                    // Timeout must parse as a positive integer: 30 is used, while 0, -5 or text
                    // keep the default. A missing value reads as 15.
                    if (int.TryParse(Convert.ToString(l_Key.GetValue("Timeout", "15")), out l_Timeout) && l_Timeout > 0)
                        l_Config.Database.Timeout = l_Timeout;
                }
            }
            using (RegistryKey l_Key = Registry.CurrentUser.OpenSubKey(GetKeyName(appName)))
            {
                // Only the text 1 selects ExceptionMode.Detail; any other value keeps the default.
                if (l_Key != null && Convert.ToString(l_Key.GetValue("Exception", "0")) == "1")
                    l_Config.Exception = ExceptionMode.Detail;
            }
            return l_Config;
        }

        /// <summary>Keeps the settings of the program.</summary>
        public static void WriteConfig(string appName, RmsAppConfig config)
        {
            // CreateSubKey opens the key or creates it. Nulls are written as empty strings because
            // RegistryKey.SetValue rejects null.
            using (RegistryKey l_Key = Registry.CurrentUser.CreateSubKey(GetKeyName(appName) + "\\" + REG_DATABASE))
            {
                l_Key.SetValue("Server", config.Database.Server ?? string.Empty);
                l_Key.SetValue("Database", config.Database.Database ?? string.Empty);
                l_Key.SetValue("User", config.Database.User ?? string.Empty);
                l_Key.SetValue("Password", Protect(config.Database.Password ?? string.Empty));
                // Written as text, which ReadConfig parses back with int.TryParse.
                l_Key.SetValue("Timeout", config.Database.Timeout.ToString());
            }
            using (RegistryKey l_Key = Registry.CurrentUser.CreateSubKey(GetKeyName(appName)))
                l_Key.SetValue("Exception", config.Exception == ExceptionMode.Detail ? "1" : "0");
        }

        /// <summary>
        /// Shows the setup dialog with the kept settings. The settings are tried before they are
        /// kept; true when new settings were kept.
        /// </summary>
        public static bool ShowSetup(string appName)
        {
            RmsAppConfig l_Config = ReadConfig(appName);
            using (frmDbSetup l_Dlg = new frmDbSetup(l_Config.Database))
            {
                l_Dlg.Text = appName + " - Database Setup";
                // On cancel nothing is written and false is returned.
                if (l_Dlg.ShowDialog() != DialogResult.OK)
                    return false;
                // Only the Database part comes from the dialog; the Exception setting read above
                // is written back unchanged.
                l_Config.Database = l_Dlg.Param;
                WriteConfig(appName, l_Config);
                return true;
            }
        }

        // The password is kept scrambled so that it does not stand in the registry as typed.
        private static string Protect(string text)
        {
            // An empty password stays empty, so Unprotect returns it as is.
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            byte[] l_Bytes = System.Text.Encoding.UTF8.GetBytes(text);
            for (int i = 0; i < l_Bytes.Length; i++)
                l_Bytes[i] ^= (byte)(0x5A + i);
            return Convert.ToBase64String(l_Bytes);
        }

        private static string Unprotect(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            try
            {
                byte[] l_Bytes = Convert.FromBase64String(text);
                // XOR with the same mask undoes Protect.
                for (int i = 0; i < l_Bytes.Length; i++)
                    l_Bytes[i] ^= (byte)(0x5A + i);
                return System.Text.Encoding.UTF8.GetString(l_Bytes);
            }
            catch (FormatException)
            {
                // A value that is not Base64 is returned unchanged, so a plain-text value stored
                // there is still read.
                return text;
            }
        }
        #endregion
    }
}
