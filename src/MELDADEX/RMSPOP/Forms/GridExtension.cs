using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using PerpetuumSoft.Reporting.Export.PDF;
using PerpetuumSoft.Reporting.Rendering;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Exports and prints the rows of a grid as the user sees them (visible columns, their
    /// captions or keys as headers): to an Excel file, to a PDF file, or to the printer.
    /// </summary>
    public static class GridExtension
    {
        #region Constants
        // Pages in 1/300 inch, A4 landscape.
        private const double PAGE_WIDTH = 3508;
        private const double PAGE_HEIGHT = 2480;
        private const double MARGIN = 150;
        private const double ROW_HEIGHT = 55;
        #endregion

        #region Table
        private class GridTable
        {
            public readonly List<string> Headers = new List<string>();
            public readonly List<int> Widths = new List<int>();
            public readonly List<string[]> Rows = new List<string[]>();
            public float FontSize;
            public int Column;
        }

        private static GridTable Read(UltraGrid grid, bool useHeaderCaption)
        {
            GridTable l_Table = new GridTable();
            if (grid == null || grid.DisplayLayout.Bands.Count == 0) return l_Table;
            List<UltraGridColumn> l_Cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn l_Col in grid.DisplayLayout.Bands[0].Columns)
            {
                if (l_Col.Hidden) continue;
                l_Cols.Add(l_Col);
                l_Table.Headers.Add(useHeaderCaption && !string.IsNullOrEmpty(l_Col.Header.Caption) ? l_Col.Header.Caption : l_Col.Key);
                l_Table.Widths.Add(Math.Max(l_Col.Width, 20));
            }
            foreach (UltraGridRow l_Row in grid.Rows)
            {
                if (l_Row.Hidden) continue;
                string[] l_Values = new string[l_Cols.Count];
                for (int i = 0; i < l_Cols.Count; i++)
                    l_Values[i] = l_Row.Cells[l_Cols[i].Key].Text;
                l_Table.Rows.Add(l_Values);
            }
            return l_Table;
        }

        private static string AskFile(string filter, string extension)
        {
            using (SaveFileDialog l_Dlg = new SaveFileDialog())
            {
                l_Dlg.Filter = filter;
                l_Dlg.DefaultExt = extension;
                l_Dlg.AddExtension = true;
                return l_Dlg.ShowDialog() == DialogResult.OK ? l_Dlg.FileName : null;
            }
        }
        #endregion

        #region Excel
        /// <summary>
        /// Asks for a file and writes the grid's rows to it as an Excel workbook (XML
        /// spreadsheet).
        /// </summary>
        public static void ExportExcel(UltraGrid grid, bool useHeaderCaption)
        {
            string l_File = AskFile("Excel (*.xls)|*.xls", "xls");
            if (l_File != null)
                WriteExcel(grid, useHeaderCaption, l_File);
        }

        /// <summary>
        /// Writes the grid's rows to <paramref name="fileName"/> as an XML spreadsheet.
        /// </summary>
        public static void WriteExcel(UltraGrid grid, bool useHeaderCaption, string fileName)
        {
            GridTable l_Table = Read(grid, useHeaderCaption);
            StringBuilder l_Xml = new StringBuilder();
            l_Xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            l_Xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            l_Xml.AppendLine("<Worksheet ss:Name=\"Sheet1\"><Table>");
            AppendRow(l_Xml, l_Table.Headers.ToArray());
            foreach (string[] l_Row in l_Table.Rows)
                AppendRow(l_Xml, l_Row);
            l_Xml.AppendLine("</Table></Worksheet></Workbook>");
            File.WriteAllText(fileName, l_Xml.ToString(), Encoding.UTF8);
        }

        private static void AppendRow(StringBuilder xml, string[] values)
        {
            xml.Append("<Row>");
            foreach (string l_Value in values)
                xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(l_Value ?? string.Empty)).Append("</Data></Cell>");
            xml.AppendLine("</Row>");
        }
        #endregion

        #region PDF
        /// <summary>
        /// Asks for a file and writes the grid's rows to it as a PDF table.
        /// </summary>
        public static void ExportPDF(UltraGrid grid, bool useHeaderCaption)
        {
            string l_File = AskFile("PDF (*.pdf)|*.pdf", "pdf");
            if (l_File != null)
                WritePdf(grid, useHeaderCaption, l_File);
        }

        /// <summary>
        /// Writes the grid's rows to <paramref name="fileName"/> as a PDF table, pages in A4
        /// landscape.
        /// </summary>
        public static void WritePdf(UltraGrid grid, bool useHeaderCaption, string fileName)
        {
            GridTable l_Table = Read(grid, useHeaderCaption);
            RenderedDocument l_Doc = new RenderedDocument { Title = grid == null ? string.Empty : grid.Text };
            int l_Total = 0;
            foreach (int w in l_Table.Widths) l_Total += w;
            double l_Scale = l_Total == 0 ? 1 : (PAGE_WIDTH - 2 * MARGIN) / l_Total;
            // The fonts stay with the rendered text until the export has drawn it.
            Font l_Font = new Font(FontFamily.GenericSansSerif, 8f);
            Font l_Bold = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
            int l_Index = 0;
            do
            {
                RenderedPage l_Page = new RenderedPage { Width = PAGE_WIDTH, Height = PAGE_HEIGHT };
                l_Doc.Pages.Add(l_Page);
                double l_Y = MARGIN;
                AddRow(l_Page, l_Table.Headers.ToArray(), l_Table.Widths, l_Scale, l_Y, l_Bold);
                l_Y += ROW_HEIGHT;
                while (l_Index < l_Table.Rows.Count && l_Y + ROW_HEIGHT <= PAGE_HEIGHT - MARGIN)
                {
                    AddRow(l_Page, l_Table.Rows[l_Index], l_Table.Widths, l_Scale, l_Y, l_Font);
                    l_Y += ROW_HEIGHT;
                    l_Index++;
                }
            }
            while (l_Index < l_Table.Rows.Count);
            new PdfExportFilter().Export(l_Doc, fileName);
        }

        private static void AddRow(RenderedPage page, string[] values, List<int> widths, double scale, double y, Font font)
        {
            double l_X = MARGIN;
            for (int i = 0; i < values.Length; i++)
            {
                double l_Width = widths[i] * scale;
                page.Items.Add(new RenderedText { X = l_X, Y = y, Width = l_Width, Height = ROW_HEIGHT, Text = values[i], Font = font, Color = Color.Black, Align = ContentAlignment.MiddleLeft, Border = true });
                l_X += l_Width;
            }
        }
        #endregion

        #region Print
        /// <summary>
        /// Prints the grid's rows (through the print preview).
        /// </summary>
        public static void Print(UltraGrid grid, bool useHeaderCaption)
        {
            GridTable l_Table = Read(grid, useHeaderCaption);
            int l_Next = 0;
            using (PrintDocument l_Print = new PrintDocument())
            using (PrintPreviewDialog l_Preview = new PrintPreviewDialog())
            using (Font l_Font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                // Landscape as a paper of the turned size: Mono's printer turns every page after the
                // first of a Landscape print upright, cutting off what lies past its width.
                PaperSize l_Paper = l_Print.DefaultPageSettings.PaperSize;
                l_Print.DefaultPageSettings.PaperSize = new PaperSize(l_Paper.PaperName, l_Paper.Height, l_Paper.Width);
                l_Print.BeginPrint += (s, e) => l_Next = l_Table.Column = 0;
                l_Print.PrintPage += (s, e) => l_Next = PrintPage(e, l_Table, l_Next, l_Font);
                l_Preview.Document = l_Print;
                l_Preview.Text = AppResource.ATN_Print;
                // Mono's preview dialog has a tool bar whose Print button (the first) prints
                // nothing: it prints the rows shown to the default printer here (the preview
                // left its own print controller on the document).
                foreach (ToolBar l_Bar in l_Preview.Controls.OfType<ToolBar>())
                    l_Bar.ButtonClick += (s, e) =>
                    {
                        if (e.Button != l_Bar.Buttons[0]) return;
                        PrintController l_Shown = l_Print.PrintController;
                        l_Print.PrintController = new StandardPrintController();
                        l_Print.Print();
                        l_Print.PrintController = l_Shown;
                    };
                l_Preview.ShowDialog(grid == null ? null : grid.FindForm());
            }
        }

        private static int PrintPage(PrintPageEventArgs e, GridTable table, int first, Font font)
        {
            // Drawn in points: a printer page under Mono measures its own unit in points, not in
            // the hundredths of an inch of MarginBounds (the last columns fell off the page).
            e.Graphics.PageUnit = GraphicsUnit.Point;
            RectangleF l_Area = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            // Each column as wide as its widest value or header and a gap, the font shrunk (not below
            // 6 pt) until the columns fit the page's width (measured once a print): every value whole.
            // Columns that still do not fit print on the next pages, after all rows of those before.
            if (first == 0 && table.Column == 0)
            {
                table.FontSize = font.Size;
                while (Measure(e.Graphics, table, font.FontFamily) > l_Area.Width && table.FontSize > 6)
                    table.FontSize = Math.Max(6, table.FontSize * Math.Min(0.95f, l_Area.Width / table.Widths.Sum()));
            }
            int l_End = table.Column;
            for (float l_Width = 0; l_End < table.Widths.Count && (l_End == table.Column || l_Width + table.Widths[l_End] <= l_Area.Width); l_End++)
                l_Width += table.Widths[l_End];
            Font l_Font = new Font(font.FontFamily, table.FontSize);
            // A row as high as its value of the most lines, a line as far below the last as the text
            // is drawn (Mono draws them farther apart than the font's height).
            float l_Line = e.Graphics.MeasureString("A\nA", l_Font).Height - e.Graphics.MeasureString("A", l_Font).Height;
            Func<string[], float> l_Height = r => r.DefaultIfEmpty().Max(v => (v ?? string.Empty).Split('\n').Length) * l_Line + 4;
            string[] l_Headers = table.Headers.ToArray();
            float l_Y = l_Area.Top;
            DrawRow(e.Graphics, l_Headers, table.Widths, table.Column, l_End, l_Area.Left, l_Y, l_Height(l_Headers), l_Font);
            l_Y += l_Height(l_Headers);
            int l_Row = first;
            while (l_Row < table.Rows.Count && (l_Row == first || l_Y + l_Height(table.Rows[l_Row]) <= l_Area.Bottom))
            {
                DrawRow(e.Graphics, table.Rows[l_Row], table.Widths, table.Column, l_End, l_Area.Left, l_Y, l_Height(table.Rows[l_Row]), l_Font);
                l_Y += l_Height(table.Rows[l_Row]);
                l_Row++;
            }
            l_Font.Dispose();
            e.HasMorePages = l_Row < table.Rows.Count || l_End < table.Widths.Count;
            if (l_Row < table.Rows.Count) return l_Row;
            table.Column = l_End;
            return 0;
        }

        private static int Measure(Graphics g, GridTable table, FontFamily family)
        {
            using (Font l_Font = new Font(family, table.FontSize))
                for (int i = 0; i < table.Widths.Count; i++)
                    table.Widths[i] = (int)Math.Ceiling(table.Rows.Select(r => r[i]).Concat(new[] { table.Headers[i] }).Max(v => g.MeasureString(v ?? string.Empty, l_Font).Width) + table.FontSize);
            return table.Widths.Sum();
        }

        private static void DrawRow(Graphics g, string[] values, List<int> widths, int from, int to, float x, float y, float height, Font font)
        {
            // A cell's lines unwrapped, not clipped (Mono's GDI+ clips text on a print preview's page
            // to a smaller box than given, rows shown empty).
            using (StringFormat l_Format = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap))
            {
                for (int i = from; i < to; i++)
                {
                    RectangleF l_Cell = new RectangleF(x, y, widths[i], height);
                    g.DrawString(values[i] ?? string.Empty, font, Brushes.Black, l_Cell, l_Format);
                    x += l_Cell.Width;
                }
            }
        }
        #endregion
    }
}
