using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.IO;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.APP.Admin.Core
{
    /// <summary>
    /// Reads the application configuration of a computer. It is kept in the program's folder in
    /// "rrapp.config", one "Key=Value" a line (LabelsPath, PicturesPath, ReportsPath,
    /// RegisterNumber, StoreLogo); what is missing falls back to the program's own subfolders,
    /// register 1 and the store logo of that register in the store database.
    /// </summary>
    public static class ConfigurationManagement
    {
        #region Constants
        /// <summary>Name of the configuration file in the program's folder.</summary>
        public const string CONFIG_FILE = "rrapp.config";
        #endregion

        #region Methods
        /// <summary>
        /// The whole configuration of this computer.
        /// </summary>
        public static rrappConfiguration Read()
        {
            return Read(string.Empty, rrappConfigurationType.All);
        }

        /// <summary>
        /// The parts <paramref name="type"/> of the configuration of <paramref name="computerName"/>
        /// (this computer when empty).
        /// </summary>
        public static rrappConfiguration Read(string computerName, rrappConfigurationType type)
        {
            Dictionary<string, string> l_Values = ReadValues();
            rrappConfiguration l_Config = new rrappConfiguration();
            l_Config.ComputerName = string.IsNullOrEmpty(computerName) ? Environment.MachineName : computerName;
            string l_Base = AppDomain.CurrentDomain.BaseDirectory;

            if ((type & (rrappConfigurationType.Path | rrappConfigurationType.Folder | rrappConfigurationType.DocumentPath)) != 0)
            {
                l_Config.Path = new rrappPathConfiguration();
                l_Config.Path.Labels = GetValue(l_Values, "LabelsPath", Path.Combine(l_Base, "Labels"));
                l_Config.Path.Pictures = GetValue(l_Values, "PicturesPath", Path.Combine(l_Base, "Pictures"));
                l_Config.Path.Reports = GetValue(l_Values, "ReportsPath", Path.Combine(l_Base, "Reports"));
            }
            if ((type & (rrappConfigurationType.Register | rrappConfigurationType.Store | rrappConfigurationType.Computer)) != 0)
            {
                int l_Number;
                l_Config.Register = new rrappRegisterConfiguration();
                l_Config.Register.Number = int.TryParse(GetValue(l_Values, "RegisterNumber", "1"), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Number) ? l_Number : 1;
                l_Config.Register.StoreLogo = GetValue(l_Values, "StoreLogo", string.Empty);
                if (l_Config.Register.StoreLogo.Length == 0) l_Config.Register.StoreLogo = ReadStoreLogo(l_Config.Register.Number);
            }
            return l_Config;
        }

        /// <summary>
        /// The store logo the register's row in the store database names; empty when there is no
        /// database yet or the register is not found.
        /// </summary>
        private static string ReadStoreLogo(int registerNumber)
        {
            if (string.IsNullOrEmpty(AppSettings.Database.ConnectionString)) return string.Empty;
            try
            {
                borRegisters l_Register = new borRegisters();
                return l_Register.Load(registerNumber) ? l_Register.StoreLogo : string.Empty;
            }
            catch (SqlException)
            {
                return string.Empty;
            }
        }

        private static string GetValue(Dictionary<string, string> values, string key, string fallback)
        {
            string l_Value;
            return values.TryGetValue(key, out l_Value) && !string.IsNullOrEmpty(l_Value) ? l_Value : fallback;
        }

        private static Dictionary<string, string> ReadValues()
        {
            Dictionary<string, string> l_Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string l_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE);
            if (!File.Exists(l_File)) return l_Values;
            foreach (string l_Line in File.ReadAllLines(l_File))
            {
                int l_Pos = l_Line.IndexOf('=');
                if (l_Pos > 0 && !l_Line.TrimStart().StartsWith("#"))
                    l_Values[l_Line.Substring(0, l_Pos).Trim()] = l_Line.Substring(l_Pos + 1).Trim();
            }
            return l_Values;
        }
        #endregion
    }
}
