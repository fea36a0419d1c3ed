// Stand-in written for this program: the settings folder and the text logger of the SelneRia POS
// library (SelneRia.POS.Core.Shared.Extensions). The POS library is not present; these write plain
// log files under the machine's common application data folder. With them, the library's two
// general extension methods that the program calls (DataTable.TryToSelectDataRows, object.ChangeType).
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace SelneRia.POS.Core.Shared.Extensions
{
    /// <summary>
    /// Folders shared by the POS programs of this machine.
    /// </summary>
    public static class RHSettings
    {
        /// <summary>
        /// The folder that holds the programs' configuration and logs.
        /// </summary>
        public static string ConfigFolderName
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
        }
    }

    /// <summary>
    /// Appends lines to a dated log file: RHSettings.ConfigFolderName\folder\ddMMyyyy-fileName.
    /// </summary>
    public class TraceLogger
    {
        #region Variable declarations
        private readonly string _filePath;
        #endregion

        #region Constructors
        /// <summary>
        /// The file is named after today's date followed by fileName, in folderName under the
        /// configuration folder (or at folderName itself when that is a full path).
        /// </summary>
        public TraceLogger(string fileName, string folderName)
        {
            string l_Folder = Path.Combine(RHSettings.ConfigFolderName, folderName ?? string.Empty);
            _filePath = Path.Combine(l_Folder, DateTime.Now.ToString("ddMMyyyy") + "-" + fileName);
        }
        #endregion

        #region Methods
        /// <summary>
        /// The full path of the log file.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// Writes one information entry with its time.
        /// </summary>
        public void Info(object message)
        {
            Write("INFO", message);
        }

        /// <summary>
        /// Writes one error entry with its time.
        /// </summary>
        public void Error(object message)
        {
            Write("ERROR", message);
        }

        private void Write(string level, object message)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.AppendAllText(_filePath, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
        }
        #endregion
    }

    /// <summary>
    /// General extension methods of the POS library.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// Selects the table's rows that match the filter. A filter the table can't evaluate gives
        /// no rows and false instead of an exception.
        /// </summary>
        public static bool TryToSelectDataRows(this DataTable table, string filter, ref DataRow[] rows)
        {
            try
            {
                rows = table.Select(filter);
                return true;
            }
            catch (Exception l_Ex) when (l_Ex is EvaluateException || l_Ex is SyntaxErrorException)
            {
                rows = new DataRow[0];
                return false;
            }
        }

        /// <summary>
        /// The value converted to the type: a nullable type takes its underlying type, an enum its
        /// name or number, anything else Convert.ChangeType with the invariant culture.
        /// </summary>
        public static object ChangeType(this object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            Type l_Type = Nullable.GetUnderlyingType(type) ?? type;
            if (l_Type.IsInstanceOfType(value)) return value;
            if (l_Type.IsEnum)
                return value is string ? Enum.Parse(l_Type, (string)value, true) : Enum.ToObject(l_Type, value);
            if (l_Type == typeof(Guid)) return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, l_Type, CultureInfo.InvariantCulture);
        }
    }
}
