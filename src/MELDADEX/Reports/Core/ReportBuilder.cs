using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace MELDADEX.Reports.Core
{
    /// <summary>
    /// Reads grid report definitions (".qrp" XML files) and memorizes a report with the filters,
    /// grouping and sort the user set.
    /// </summary>
    public static class ReportBuilder
    {
        #region Variable declarations
        private static ReportDefinition _last;
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(ReportDefinition));
        #endregion

        #region Public methods
        /// <summary>Reads the definition of a report file (".qrp" added when it has no extension).</summary>
        /// <param name="fileName">The report file.</param>
        /// <param name="connectionString">The store database the report runs on.</param>
        public static ReportDefinition GetReportDefinition(string fileName, string connectionString)
        {
            string l_File = Path.HasExtension(fileName) ? fileName : Path.ChangeExtension(fileName, "qrp");
            using (StreamReader l_Reader = new StreamReader(l_File))
            {
                _last = (ReportDefinition)_serializer.Deserialize(l_Reader);
            }
            ReportDefinition.ConnectionString = connectionString;
            return _last;
        }

        /// <summary>Writes a definition to a report file.</summary>
        public static void Save(ReportDefinition definition, string fileName)
        {
            string l_Folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(l_Folder) && !Directory.Exists(l_Folder)) Directory.CreateDirectory(l_Folder);
            using (StreamWriter l_Writer = new StreamWriter(fileName))
            {
                _serializer.Serialize(l_Writer, definition);
            }
        }

        /// <summary>
        /// Saves the report read last under a new file, with the user's filters, grouping, sort and
        /// layout name.
        /// </summary>
        public static void MemorizeReport(string fileName, List<Filter> filters, List<string> groupBy, List<KeyValuePair<string, string>> sortBy, string layoutName)
        {
            if (_last == null) throw new InvalidOperationException("No report is open to memorize.");
            ReportDefinition l_Copy;
            using (StringWriter l_Writer = new StringWriter())
            {
                _serializer.Serialize(l_Writer, _last);
                using (StringReader l_Reader = new StringReader(l_Writer.ToString()))
                {
                    l_Copy = (ReportDefinition)_serializer.Deserialize(l_Reader);
                }
            }
            l_Copy.Filters = filters ?? new List<Filter>();
            l_Copy.Summary.GroupByColumns = groupBy == null ? null : string.Join(",", groupBy);
            l_Copy.Summary.SortOrder = sortBy == null || sortBy.Count == 0 ? l_Copy.Summary.SortOrder : string.Join(",", sortBy.Select(s => s.Key + " " + s.Value));
            l_Copy.Summary.LayoutName = layoutName;
            Save(l_Copy, Path.ChangeExtension(fileName.Trim(), "qrp"));
        }
        #endregion
    }
}
