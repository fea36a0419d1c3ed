using System;
using System.Collections.Generic;
using System.Drawing;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The settings of a count file the physical inventory import wizard reads: its format, where
    /// the item code, quantity and count date are on a line, and how matching lines update the
    /// count; with the lines read from it.
    /// </summary>
    public class borImportFile
    {
        /// <summary>How the fields of a line are found.</summary>
        public enum enumFileType
        {
            /// <summary>Fields separated by a character.</summary>
            character_delimited = 0,
            /// <summary>Fields at fixed positions and lengths.</summary>
            fixed_length_field = 1
        }

        /// <summary>The characters that separate fields or start comments.</summary>
        public enum enumFieldDelimiter
        {
            /// <summary>Comma.</summary>
            Comma = 0,
            /// <summary>Period.</summary>
            Period = 1,
            /// <summary>Semicolon.</summary>
            Semicolon = 2,
            /// <summary>Slash.</summary>
            Slash = 3,
            /// <summary>Backslash.</summary>
            BackSlash = 4,
            /// <summary>Asterisk.</summary>
            Asterisk = 5,
            /// <summary>Percent sign.</summary>
            Percentage = 6,
            /// <summary>Ampersand.</summary>
            Ampersand = 7,
            /// <summary>Tab.</summary>
            Tab = 8
        }

        /// <summary>Which count lines the file updates.</summary>
        public enum enumItems
        {
            /// <summary>Only items already in the count.</summary>
            update_matching_items_only = 0,
            /// <summary>Items in the count, and the others are added.</summary>
            update_mataching_items_and_add_new = 1
        }

        /// <summary>How a quantity of the file changes a count line.</summary>
        public enum enumQuantities
        {
            /// <summary>Added to what was counted.</summary>
            add_to_existing_counts = 0,
            /// <summary>Replaces what was counted.</summary>
            replace_existing_counts = 1
        }

        /// <summary>Path of the file.</summary>
        public string FileToImport { get; set; } = string.Empty;
        /// <summary>How the fields are found.</summary>
        public enumFileType FileType { get; set; }
        /// <summary>The character between fields.</summary>
        public enumFieldDelimiter FieldDelimiter { get; set; }
        /// <summary>The character that starts a comment.</summary>
        public enumFieldDelimiter CommentDelimiter { get; set; }
        /// <summary>The first line read.</summary>
        public int ImportLine { get; set; }
        /// <summary>Position of the item lookup code.</summary>
        public short ItemLookUpFieldPosition { get; set; }
        /// <summary>Length of the item lookup code (fixed length).</summary>
        public short ItemLookUplength { get; set; }
        /// <summary>Position of the quantity.</summary>
        public short QuantityFieldPosition { get; set; }
        /// <summary>Length of the quantity (fixed length).</summary>
        public short Quantitylength { get; set; }
        /// <summary>Position of the count date.</summary>
        public short CountDateFieldPosition { get; set; }
        /// <summary>Length of the count date (fixed length).</summary>
        public short CountDatelength { get; set; }
        /// <summary>Which count lines are updated.</summary>
        public enumItems UpdateItemMethod { get; set; }
        /// <summary>How quantities change the count.</summary>
        public enumQuantities UpdateQuantitiesMethod { get; set; }
        /// <summary>The lines read from the file.</summary>
        public List<DataFileEntry> DataFile { get; set; } = new List<DataFileEntry>();

        /// <summary>The character a delimiter stands for.</summary>
        public char GetDelimiterText(enumFieldDelimiter delimiter)
        {
            switch (delimiter)
            {
                case enumFieldDelimiter.Period: return '.';
                case enumFieldDelimiter.Semicolon: return ';';
                case enumFieldDelimiter.Slash: return '/';
                case enumFieldDelimiter.BackSlash: return '\\';
                case enumFieldDelimiter.Asterisk: return '*';
                case enumFieldDelimiter.Percentage: return '%';
                case enumFieldDelimiter.Ampersand: return '&';
                case enumFieldDelimiter.Tab: return '\t';
                default: return ',';
            }
        }
    }

    /// <summary>A line read from a count file.</summary>
    public class DataFileEntry
    {
        /// <summary>Number of the line.</summary>
        public int Line { get; set; }
        /// <summary>The item lookup code.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;
        /// <summary>The quantity counted (null when it could not be read).</summary>
        public double? Quantity { get; set; }
        /// <summary>When it was counted.</summary>
        public DateTime? CountTime { get; set; }
        /// <summary>0 read, else the line has an error.</summary>
        public short Status { get; set; }
        /// <summary>The icon of the status in the preview.</summary>
        public Image Status1 { get; set; }
    }
}
