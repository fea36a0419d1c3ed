/*
 * Reads the first worksheet of an .xlsx file as rows of cell text by opening the package as a zip
 * archive. ReadFirstSheet loads the shared string table and asks FirstSheetPath which part holds
 * the first sheet, using the workbook and its relationships. It then walks each row element,
 * placing every cell by the column letters ColumnIndex reads and padding gaps with empty strings.
 * Load finds parts by name ignoring case and returns null when a part is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Reads the cells of the first worksheet of an Office Open XML workbook (.xlsx) as text.
    /// </summary>
    internal static class XlsxReader
    {
        private static readonly XNamespace NS = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace NS_REL = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace NS_PKG = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>The rows of the first worksheet, each as its cells' text (missing cells are empty).</summary>
        public static List<List<string>> ReadFirstSheet(string filePath)
        {
            // FileShare.ReadWrite lets the file be read while another program has it open for
            // writing.
            using (FileStream l_File = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (ZipArchive l_Zip = new ZipArchive(l_File, ZipArchiveMode.Read))
            {
                List<string> l_Shared = new List<string>();
                XDocument l_SharedDoc = Load(l_Zip, "xl/sharedStrings.xml");
                // A shared string with rich text holds several t runs; they are joined into one
                // string, and a missing sharedStrings part leaves the list empty.
                if (l_SharedDoc != null)
                    foreach (XElement si in l_SharedDoc.Root.Elements(NS + "si"))
                        l_Shared.Add(string.Concat(si.Descendants(NS + "t").Select(t => t.Value)));

                XDocument l_Sheet = Load(l_Zip, FirstSheetPath(l_Zip));
                List<List<string>> l_Rows = new List<List<string>>();
                // A workbook with no sheet part gives an empty result rather than an error.
                if (l_Sheet == null)
                    return l_Rows;
                // Rows are taken in document order and their own row numbers are not used, so rows
                // absent from the file produce no empty rows.
                foreach (XElement row in l_Sheet.Descendants(NS + "row"))
                {
                    List<string> l_Cells = new List<string>();
                    foreach (XElement c in row.Elements(NS + "c"))
                    {
                        // A cell without a usable reference goes in the next position. With one,
                        // earlier missing columns are padded: a cell "C5" after "A5" has index 2,
                        // so one empty string is added for B.
                        int l_Col = ColumnIndex((string)c.Attribute("r"), l_Cells.Count);
                        while (l_Cells.Count < l_Col)
                            l_Cells.Add(string.Empty);
                        string l_Type = (string)c.Attribute("t");
                        string l_Value;
                        if (l_Type == "inlineStr")
                            l_Value = string.Concat(c.Descendants(NS + "t").Select(t => t.Value));
                        else
                        {
                            l_Value = (string)c.Element(NS + "v") ?? string.Empty;
                            int idx;
                            // Only a valid index is replaced by its shared string; an unparsable
                            // or out-of-range index leaves the raw number text.
                            if (l_Type == "s" && int.TryParse(l_Value, out idx) && idx >= 0 && idx < l_Shared.Count)
                                l_Value = l_Shared[idx];
                        }
                        l_Cells.Add(l_Value);
                    }
                    l_Rows.Add(new List<string>(l_Cells));
                }
                return l_Rows;
            }
        }

        private static string FirstSheetPath(ZipArchive zip)
        {
            XDocument l_Book = Load(zip, "xl/workbook.xml");
            XDocument l_Rels = Load(zip, "xl/_rels/workbook.xml.rels");
            if (l_Book != null && l_Rels != null)
            {
                XElement l_First = l_Book.Descendants(NS + "sheet").FirstOrDefault();
                string l_Id = l_First == null ? null : (string)l_First.Attribute(NS_REL + "id");
                XElement l_Rel = l_Rels.Root.Elements(NS_PKG + "Relationship").FirstOrDefault(r => (string)r.Attribute("Id") == l_Id);
                if (l_Rel != null)
                {
                    string l_Target = ((string)l_Rel.Attribute("Target")).TrimStart('/');
                    // The target can be absolute, such as "/xl/worksheets/sheet1.xml", or relative
                    // to xl, such as "worksheets/sheet1.xml"; both become
                    // "xl/worksheets/sheet1.xml".
                    return l_Target.StartsWith("xl/", StringComparison.OrdinalIgnoreCase) ? l_Target : "xl/" + l_Target;
                }
            }
            // Used when the workbook or its relationships part is missing, or no relationship
            // matches the first sheet.
            return "xl/worksheets/sheet1.xml";
        }

        private static XDocument Load(ZipArchive zip, string name)
        {
            ZipArchiveEntry l_Entry = zip.Entries.FirstOrDefault(e => string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase));
            if (l_Entry == null)
                return null;
            using (Stream s = l_Entry.Open())
                return XDocument.Load(s);
        }

        private static int ColumnIndex(string reference, int fallback)
        {
            if (string.IsNullOrEmpty(reference))
                return fallback;
            int l_Index = 0;
            foreach (char ch in reference)
            {
                // Reading stops at the first character that is not a capital letter. For "AB12", A
                // gives 1 and B gives 1*26+2 = 28, so the index is 27.
                if (ch < 'A' || ch > 'Z')
                    break;
                l_Index = l_Index * 26 + (ch - 'A' + 1);
            }
            // A reference that starts with no capital letter gives 0 and so falls back to the next
            // position.
            return l_Index == 0 ? fallback : l_Index - 1;
        }
    }
}
