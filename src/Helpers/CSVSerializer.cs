using MELDADEX.POP.Models.ImportExport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace MELDADEX.POP.Helpers {
    /// <summary>
    /// Maps T's public settable properties to delimited columns. The property list is fixed at
    /// construction, and its order sets column positions both ways.
    /// </summary>
    public class CsvSerializer<T> where T : MELDADEX.POP.Models.ImportExport.IPurchaseOrderEntry {

        #region Attributes
        private bool _ignoreEmptyLines = true;
        private bool _ignoreReferenceTypesExceptString = true;
        /// <summary>
        /// Substituted for line breaks inside a value so each record stays on one line. Reading
        /// maps it back, so both ends must use the same string.
        /// </summary>
        private string _newlineReplacement = Convert.ToChar(596).ToString();
        /// <summary>
        /// Substituted for the separator inside a value. Reading turns it back into the separator.
        /// </summary>
        private string _replacement = Convert.ToChar(597).ToString();
        private string _rowNumberColumnTitle = "RowNumber";
        private char _separator = ',';
        private bool _useEofLiteral = false;
        private bool _useLineNumbers = true;
        private bool _useTextQualifier = false;
        #endregion

        private List<PropertyInfo> _properties;

        #region Properties
        /// <summary>
        /// Ignore blank lines when reading from file
        /// </summary>
        public bool IgnoreEmptyLines {
            get { return _ignoreEmptyLines; }
            set { _ignoreEmptyLines = value; }
        }
        /// <summary>
        /// Ignore reference-typed fields other than strings when reading or writing
        /// </summary>
        public bool IgnoreReferenceTypesExceptString {
            get { return _ignoreReferenceTypesExceptString; }
            set { _ignoreReferenceTypesExceptString = value; }
        }
        /// <summary>
        /// String to replace newline character with if there is one in the data
        /// </summary>
        public string NewlineReplacement {
            get { return _newlineReplacement; }
            set { _newlineReplacement = value; }
        }
        /// <summary>
        /// String to replace commas with if there is one in the data
        /// </summary>
        public string Replacement {
            get { return _replacement; }
            set { _replacement = value; }
        }
        /// <summary>
        /// Column separator, default is comma
        /// </summary>
        public char Separator {
            get { return _separator; }
            set { _separator = value; }
        }
        /// <summary>
        /// Option to include an 'EOF' literal at the end of the file to allow blank lines at the end of data when deserializing. Use same parameter when deserializing
        /// </summary>
        public bool UseEofLiteral {
            get { return _useEofLiteral; }
            set { _useEofLiteral = value; }
        }
        /// <summary>
        /// Option to include a row number on the left hand side. Use same parameter when deserializing
        /// </summary>
        public bool UseLineNumbers {
            get { return _useLineNumbers; }
            set { _useLineNumbers = value; }
        }
        /// <summary>
        /// Option to include double quotes in serialized file around each value, ignored by deserializer
        /// </summary>
        public bool UseTextQualifier {
            get { return _useTextQualifier; }
            set { _useTextQualifier = value; }
        }
        #endregion

        /// <summary>
        /// Setup public properties to all be read/written (string, int, float, double, decimal, bool are value-types and therefore will already be setup, string needs to be set up)
        /// </summary>
        public CsvSerializer() {

            var t = typeof(T);
            // Only public instance properties are taken. Their order here becomes the positional
            // column order.
            var _props = t.GetProperties(
                BindingFlags.Instance |
                BindingFlags.Public |
                BindingFlags.GetProperty |
                BindingFlags.SetProperty
                ).AsQueryable();

            // Ignore reference-typed properties (other than String) if the option is set
            if (this.IgnoreReferenceTypesExceptString) {
                // Checked only in the constructor, so changing IgnoreReferenceTypesExceptString
                // afterwards does not change which properties are used.
                _props = _props.Where(a => a.PropertyType.IsValueType || a.PropertyType.Name == "String");
            }
            // Properties marked with CsvIgnore never take part in reading or writing.
            IQueryable<PropertyInfo> properties = _props.Where(a => a.GetCustomAttribute<CsvIgnoreAttribute>() == null);

            _properties = properties.ToList();
        }

        /// <summary>
        /// Removes Special Characters from the string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string RemoveSpecialCharacters(string str) {
            // Keeps only ASCII letters, digits, '.', '_' and space, e.g. "Qty (ea)" becomes "Qty
            // ea".
            StringBuilder sb = new StringBuilder();

            foreach (char c in str) {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' || c == ' ') {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Deserialize from a StreamReader into a strongly-typed list, throws an InvalidCsvFormatException if there are a mismatch between the Type T and the CSV column headers 
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public IList<T> Deserialize(StreamReader sr) {

            // The first line must be the header. ReadLine returns null on an empty stream, so an
            // empty stream throws here.
            string[] columns = sr.ReadLine().Split(Separator);

            var data = sr.ReadToEnd();
            // Records are split on Environment.NewLine only. A file using bare "\n" arrives as a
            // single line.
            var lines = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            if (columns.Count() != _properties.Count())
                throw new InvalidCsvFormatException("Invalid data format. Expect " + _properties.Count() + " data fields. There are " + columns.Count() + " fields on this record. Data import will be terminated.");

            if (!IsValidHeaders(columns))
                throw new InvalidCsvFormatException("Invalid data format. Expect column headers.");

            if (!IsValidColumns(columns))
                throw new InvalidCsvFormatException("Invalid file format! There is a missing data field(s) on this file, Import will be terminated.");

            // Titles are cleaned only after validation, so the checks above see the raw titles.
            for (int i = 0; i < columns.Length; i++) {
                var HeaderText = columns[i];
                columns[i] = RemoveSpecialCharacters(HeaderText);
            }

            var list = new List<T>();

            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];

                if (IgnoreEmptyLines && string.IsNullOrWhiteSpace(line))
                    continue;
                else if (!IgnoreEmptyLines && string.IsNullOrWhiteSpace(line)) {
                    // i counts data lines after the header, so 0 is the first record.
                    throw new InvalidCsvFormatException(string.Format("Error: Empty line at line number: {0}", i));
                }

                var fields = line.Split(Separator);

                // Get rid of row number and check EOF literal
                int offset = UseLineNumbers ? 2 : 1;
                // A record of exactly one field (two with row numbers) reading "EOF", e.g.
                // "5,EOF", stops reading. Later lines are ignored.
                if (fields.Length == offset && fields[offset - 1] != null && fields[offset - 1] == "EOF")
                    break;

                // Use parameterless constructor for type T
                T obj = Activator.CreateInstance<T>();

                // With row numbers, field 0 holds the row number and is not mapped.
                var startField = UseLineNumbers ? 1 : 0;
                for (var j = startField; j < fields.Length && j - startField < columns.Length; j++) {
                    var value = fields[j];
                    var column = columns[j - startField];
                    
                    // Restore special characters in CSV file and trim any spaces or return
                    value = value.Replace(Replacement, Separator.ToString()).Replace(NewlineReplacement, Environment.NewLine).Trim();
                    
                    var property = _properties
                        .FirstOrDefault(a => a.Name.Equals(column, StringComparison.InvariantCultureIgnoreCase));

                    // Use index if no match with header was found
                    // WARNING: using index instead of header to get the property can cause erorr if the csv contain the column headers but shuffled in random order 
                    if (property == null || (!UseLineNumbers && _properties.IndexOf(property) != j) || (UseLineNumbers && (_properties.IndexOf(property) + 1) != j))
                        property = _properties[j - startField];

                    if (property == null)
                        continue;

                    if (UseTextQualifier) {
                        if (value.IndexOf("\"") == 0) value = value.Substring(1);
                        if (value.Length > 0 && value[value.Length - 1].ToString() == "\"") value = value.Substring(0, value.Length - 1);
                    }

                    // Use type converter to get type from string value
                    TypeConverter tc = TypeDescriptor.GetConverter(property.PropertyType);

                    // A value that fails to convert is skipped, and the property keeps its
                    // default.
                    try {
                        object convertedValue = tc.ConvertFrom(value);
                        property.SetValue(obj, convertedValue);
                    }
                    catch {
                        // ignored
                    }
                }

                // Every non-blank record before the end marker adds an entry, even if no field
                // converted.
                list.Add(obj);
            }

            return list;
        }

        public IList<T> DeserializePartial(StreamReader sr) {
            // With an empty mandatory list, only the minimum column count is checked.
            return DeserializePartial(sr, new Dictionary<string, string>(), new List<string>());
        }
        /// <summary>
        /// Deserialize from a StreamReader into a strongly-typed list, throws an InvalidCsvFormatException if there are a mismatch between the Type T and the CSV column headers 
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="ColumnMappingDictionary">Provide a dictionary to map POP/POS-supported columns from the csv headers.</param>
        /// <param name="mandatoryColumns">Provide a list of columns that should be mandatory to be checked for the condition where the csv file is valid.</param>
        /// <returns></returns>
        public IList<T> DeserializePartial(StreamReader sr, Dictionary<string, string> ColumnMappingDictionary = null, List<string> mandatoryColumns = null) {

            // Blank titles are dropped, so a trailing separator in the header does not count as a
            // column.
            string[] columns = sr.ReadLine().Split(Separator).Where(col => !string.IsNullOrEmpty(col)).ToArray();

            var data = sr.ReadToEnd();
            var lines = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            // At least three named columns are required before the mandatory check applies.
            if (columns.Count() < 3 || !IsValidColumns(columns, mandatoryColumns))
                throw new InvalidCsvFormatException("Invalid file format! There is a missing data field(s) on this file, Import will be terminated.");

            if (!IsValidHeaders(columns))
                throw new InvalidCsvFormatException("Invalid data format. Expect column headers.");

            for (int i = 0; i < columns.Length; i++) {
                var HeaderText = columns[i];
                // Cleaned titles are upper-cased for the mapping lookup below. Mapping keys must
                // be upper-case, cleaned titles.
                columns[i] = RemoveSpecialCharacters(HeaderText).Trim();
            }


            var list = new List<T>();

            for (var i = 0; i < lines.Length; i++) {
                var line = lines[i];

                if (IgnoreEmptyLines && string.IsNullOrWhiteSpace(line))
                    continue;
                else if (!IgnoreEmptyLines && string.IsNullOrWhiteSpace(line)) {
                    throw new InvalidCsvFormatException(string.Format("Error: Empty line at line number: {0}", i));
                }

                var fields = line.Split(Separator);

                // Get rid of row number and check EOF literal
                int offset = UseLineNumbers ? 2 : 1;
                if (fields.Length == offset && fields[offset - 1] != null && fields[offset - 1] == "EOF")
                    break;

                // Use parameterless constructor for type T
                T obj = Activator.CreateInstance<T>();

                var startField = UseLineNumbers ? 1 : 0;
                for (var j = startField; j < fields.Length && j - startField < columns.Length; j++) {
                    var value = fields[j];
                    var column = columns[j - startField];

                    // Restore special characters in CSV file and trim any spaces or return
                    value = value.Replace(Replacement, Separator.ToString()).Replace(NewlineReplacement, Environment.NewLine).Trim();

                    // Convert special header column to hgetter header
                    string mappedName;
                    if (ColumnMappingDictionary == null || !ColumnMappingDictionary.TryGetValue(column.ToUpper(), out mappedName))
                        mappedName = column;
                    var property = _properties
                        .FirstOrDefault(a => a.Name.Equals(mappedName, StringComparison.InvariantCultureIgnoreCase));

                    if (property == null || (!UseLineNumbers && _properties.IndexOf(property) != j) || (UseLineNumbers && (_properties.IndexOf(property) + 1) != j))
                        property = _properties.ElementAtOrDefault(_properties.IndexOf(property));

                    if (property == null)
                        continue;

                    if (UseTextQualifier) {
                        if (value.IndexOf("\"") == 0) value = value.Substring(1);
                        if (value.Length > 0 && value[value.Length - 1].ToString() == "\"") value = value.Substring(0, value.Length - 1);
                    }

                    // Use type converter to get type from string value
                    TypeConverter tc = TypeDescriptor.GetConverter(property.PropertyType);

                    try {
                        // Sanitizing runs before conversion so values like currency amounts can
                        // still parse.
                        string sanitized = SanitizeImportValue(property.PropertyType, value);

                        object convertedValue = tc.ConvertFrom(sanitized);
                        property.SetValue(obj, convertedValue);
                    }
                    catch {
                        // ignored
                    }
                }

                list.Add(obj);
            }

            return list;
        }

        /// <summary>
        /// Custom Sanitization for certain types on Import (e.g. double)
        /// </summary>
        /// <param name="destinationType">Type of Property</param>
        /// <param name="value">Raw Value</param>
        /// <returns></returns>
        private string SanitizeImportValue(Type destinationType, string value) {

            if (destinationType == typeof(double) || destinationType == typeof(double?)) {
                // Keeps digits, '.', ',' and '-', e.g. "$12.50 " becomes "12.50".
                return Regex.Replace(value, @"[^\d\.\,\-]", string.Empty);
            }

            return value;
        }

        /// <summary>
        /// Serialize a IList of type T into a Stream as a CSV
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void Serialize(Stream stream, IList<T> data) {

            var builder = new StringBuilder();

            // Line counter for serialized objects
            var list = new List<string>();

            // The header comes first so Deserialize can read it with ReadLine.
            builder.AppendLine(GetHeader());

            // Row-counter
            var num = 1;
            foreach (var item in data) {
                list.Clear();

                // Row numbers start at 1 and only count data records.
                if (UseLineNumbers) list.Add((num++).ToString());

                // Only properties named as values in PurchaseOrderEntry.MappingDictionary are
                // written. GetHeader applies the same filter, so the columns line up with the
                // header.
                var propertyInfos = this._properties.Where(p => PurchaseOrderEntry.MappingDictionary.ContainsValue(p.Name));
                foreach (var property in propertyInfos) {
                    var o = property.GetValue(item);
                    var value = o == null ? "" : o.ToString();

                    // Replace the separator with a replacement
                    value = value.Replace(Separator.ToString(), Replacement);

                    // Replace any newlines with a character
                    value = value.Replace(Environment.NewLine, NewlineReplacement);

                    if (UseTextQualifier) {
                        value = string.Format("\"{0}\"", value);
                    }
                    list.Add(value);
                }
                builder.AppendLine(string.Join(Separator.ToString(), list.ToArray()));
            }

            // Signal the EOF
            if (UseEofLiteral) {

                list.Clear();

                // The end-marker row keeps counting, so it is numbered one past the last record.
                if (UseLineNumbers) list.Add((num++).ToString());

                list.Add("EOF");
                builder.AppendLine(string.Join(Separator.ToString(), list.ToArray()));
            }

            // Disposing the writer also closes the caller's stream. Trim drops the final line
            // break and any whitespace at the very start or end of the text.
            using (var streamWriter = new StreamWriter(stream)) {
                streamWriter.Write(builder.ToString().Trim());
            }
        }

        /// <summary>
        /// Gets the CSV header for the Type T
        /// </summary>
        /// <returns></returns>
        private string GetHeader() {

            // A column title is the first mapping key whose value is the property name. Properties
            // with no key give no column.
            var headerList = this._properties.Select(a => PurchaseOrderEntry.MappingDictionary.FirstOrDefault(x => x.Value == a.Name).Key);
            var headers = headerList.Where(h => !string.IsNullOrWhiteSpace(h));
            return string.Join(Separator.ToString(), headers.ToArray());
        }

        /// <summary>
        /// Returns true if every field has at least one character
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        private bool IsValidHeaders(string[] columns) {

            // make sure every column does not contain numbers only
            var containsValidAlphabetCharacter = !columns.Any(column => Regex.Matches(column, @"[a-zA-Z]").Count == 0);

            return containsValidAlphabetCharacter;
        }

        private bool IsValidColumns(string[] columns) {
            var validCount = 0;

            foreach (var c in PurchaseOrderEntry.MandatoryColumns) {
                // Uses the substring Contains from StringExtensions, so a mandatory "Qty" is
                // satisfied by a "QtyOrdered" column.
                if (columns.Contains(c, StringComparison.OrdinalIgnoreCase))
                    validCount++;
            }

            return validCount == PurchaseOrderEntry.MandatoryColumns.Count;
        }


        /// <summary>
        /// Check for mandatory columns
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="mandatoryColumns"></param>
        /// <returns></returns>
        private bool IsValidColumns(string[] columns, List<string> mandatoryColumns) {

            // A null list means no column is mandatory.
            if (mandatoryColumns == null) return true;

            var validCount = 0;

            foreach (var mandatoryColumn in mandatoryColumns) {
                // Unlike the other overload, this requires whole-title equality, ignoring case.
                if (columns.FirstOrDefault(col => col.Equals(mandatoryColumn, StringComparison.OrdinalIgnoreCase)) != null) {
                    validCount++;
                }
            }

            return validCount == mandatoryColumns.Count;
        }

    }
}
