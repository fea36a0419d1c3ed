// Stand-in written for this program: the export filters of the report engine
// (PerpetuumSoft.Reporting.Export, .Export.PDF, .Export.Csv). The engine is not present; these
// write a rendered report to a PDF file (through PDFsharp) or to comma-separated text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.Export
{
    /// <summary>Writes a rendered report to a file.</summary>
    public abstract class ExportFilter
    {
        /// <summary>Writes the rendered document to the file, replacing it.</summary>
        public abstract void Export(RenderedDocument document, string fileName);

        /// <summary>The filter for a file name's extension: ".pdf" or ".csv".</summary>
        public static ExportFilter ForFile(string fileName)
        {
            string l_Extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            switch (l_Extension)
            {
                case ".pdf":
                    return new PDF.PdfExportFilter();
                case ".csv":
                    return new Csv.CsvExportFilter();
                default:
                    throw new NotSupportedException(string.Format("Reports cannot be exported to \"{0}\" files.", l_Extension));
            }
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.PDF
{
    /// <summary>Writes a rendered report as a PDF file, one PDF page per rendered page.</summary>
    public class PdfExportFilter : ExportFilter
    {
        // InternalUnit is 1/300 inch; PDF points are 1/72 inch.
        private const double PointsPerUnit = 72D / 300D;

        public override void Export(RenderedDocument document, string fileName)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));
            SystemFontResolver.Install();
            using (PdfDocument l_Pdf = new PdfDocument())
            {
                l_Pdf.Info.Title = document.Title ?? string.Empty;
                foreach (RenderedPage l_Page in document.Pages)
                {
                    PdfPage l_PdfPage = l_Pdf.AddPage();
                    l_PdfPage.Width = XUnit.FromPoint(l_Page.Width * PointsPerUnit);
                    l_PdfPage.Height = XUnit.FromPoint(l_Page.Height * PointsPerUnit);
                    using (XGraphics l_Graphics = XGraphics.FromPdfPage(l_PdfPage))
                    {
                        foreach (RenderedItem l_Item in l_Page.Items) Draw(l_Graphics, l_Item);
                    }
                }
                if (l_Pdf.PageCount == 0) l_Pdf.AddPage();
                l_Pdf.Save(fileName);
            }
        }

        private static XRect Box(RenderedItem item)
        {
            return new XRect(item.X * PointsPerUnit, item.Y * PointsPerUnit, item.Width * PointsPerUnit, item.Height * PointsPerUnit);
        }

        private static void Draw(XGraphics graphics, RenderedItem item)
        {
            XRect l_Box = Box(item);
            if (item is RenderedText l_Text)
            {
                if (!string.IsNullOrEmpty(l_Text.Text))
                {
                    XFont l_Font = ToXFont(l_Text.Font);
                    XBrush l_Brush = new XSolidBrush(ToXColor(l_Text.Color.IsEmpty ? Color.Black : l_Text.Color));
                    graphics.Save();
                    graphics.IntersectClip(l_Box);
                    if (l_Text.WordWrap || l_Text.Text.Contains("\n"))
                    {
                        XTextFormatter l_Formatter = new XTextFormatter(graphics);
                        string l_Name = l_Text.Align.ToString();
                        l_Formatter.Alignment = l_Name.EndsWith("Left") ? XParagraphAlignment.Left : l_Name.EndsWith("Right") ? XParagraphAlignment.Right : XParagraphAlignment.Center;
                        l_Formatter.DrawString(l_Text.Text.Replace("\r\n", "\n"), l_Font, l_Brush, l_Box, XStringFormats.TopLeft);
                    }
                    else
                    {
                        graphics.DrawString(l_Text.Text, l_Font, l_Brush, l_Box, ToXStringFormat(l_Text.Align));
                    }
                    graphics.Restore();
                }
                if (l_Text.Border) graphics.DrawRectangle(new XPen(XColors.Black, 0.5), l_Box);
            }
            else if (item is RenderedImage l_Image)
            {
                using (MemoryStream l_Stream = new MemoryStream())
                {
                    l_Image.Image.Save(l_Stream, ImageFormat.Png);
                    l_Stream.Position = 0;
                    using (XImage l_XImage = XImage.FromStream(l_Stream))
                    {
                        RectangleF l_Target = l_Image.Stretch
                            ? new RectangleF((float)l_Box.X, (float)l_Box.Y, (float)l_Box.Width, (float)l_Box.Height)
                            : GdiPagePainter.Fit(l_Image.Image.Size, new RectangleF((float)l_Box.X, (float)l_Box.Y, (float)l_Box.Width, (float)l_Box.Height));
                        graphics.DrawImage(l_XImage, l_Target.X, l_Target.Y, l_Target.Width, l_Target.Height);
                    }
                }
            }
            else if (item is RenderedShape l_Shape)
            {
                XPen l_Pen = new XPen(ToXColor(l_Shape.LineColor.IsEmpty ? Color.Black : l_Shape.LineColor), 0.5);
                if (!l_Shape.FillColor.IsEmpty && l_Shape.FillColor.A > 0)
                    graphics.DrawRectangle(l_Pen, new XSolidBrush(ToXColor(l_Shape.FillColor)), l_Box);
                else
                    graphics.DrawRectangle(l_Pen, l_Box);
            }
            else if (item is RenderedBarCode l_BarCode)
            {
                XFont l_Font = new XFont("Arial", 8, XFontStyleEx.Regular);
                double l_TextHeight = l_BarCode.ShowText || l_BarCode.Modules == null ? l_Font.GetHeight() : 0;
                if (l_BarCode.Modules != null)
                {
                    double l_Module = l_Box.Width / l_BarCode.Modules.Sum();
                    double l_X = l_Box.X;
                    for (int i = 0; i < l_BarCode.Modules.Length; i++)
                    {
                        double l_Width = l_BarCode.Modules[i] * l_Module;
                        if (i % 2 == 0) graphics.DrawRectangle(XBrushes.Black, l_X, l_Box.Y, l_Width, Math.Max(0.5, l_Box.Height - l_TextHeight));
                        l_X += l_Width;
                    }
                }
                if (l_TextHeight > 0) graphics.DrawString(l_BarCode.Code, l_Font, XBrushes.Black, l_Box, XStringFormats.BottomCenter);
            }
        }

        private static XFont ToXFont(Font font)
        {
            if (font == null) return new XFont("Arial", 9, XFontStyleEx.Regular);
            XFontStyleEx l_Style = XFontStyleEx.Regular;
            if (font.Bold && font.Italic) l_Style = XFontStyleEx.BoldItalic;
            else if (font.Bold) l_Style = XFontStyleEx.Bold;
            else if (font.Italic) l_Style = XFontStyleEx.Italic;
            if (font.Underline) l_Style |= XFontStyleEx.Underline;
            return new XFont(font.FontFamily.Name, font.SizeInPoints, l_Style);
        }

        private static XColor ToXColor(Color color)
        {
            return XColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        private static XStringFormat ToXStringFormat(ContentAlignment align)
        {
            string l_Name = align.ToString();
            XStringFormat l_Format = new XStringFormat();
            l_Format.Alignment = l_Name.EndsWith("Left") ? XStringAlignment.Near : l_Name.EndsWith("Right") ? XStringAlignment.Far : XStringAlignment.Center;
            l_Format.LineAlignment = l_Name.StartsWith("Top") ? XLineAlignment.Near : l_Name.StartsWith("Bottom") ? XLineAlignment.Far : XLineAlignment.Center;
            return l_Format;
        }
    }

    /// <summary>
    /// Gives PDFsharp the TrueType files of this computer's fonts: a font is looked up by its
    /// family name in the system font folders, and any family not found falls back to a sans-serif
    /// (or, for monospaced names, a monospaced) font that is present.
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly object _lock = new object();
        private static bool _installed;
        private readonly Dictionary<string, string> _files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal static void Install()
        {
            lock (_lock)
            {
                if (_installed) return;
                _installed = true;
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
        }

        private SystemFontResolver()
        {
            List<string> l_Folders = new List<string>
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts", "/System/Library/Fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts")
            };
            foreach (string l_Folder in l_Folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
            {
                IEnumerable<string> l_Files;
                try
                {
                    l_Files = Directory.EnumerateFiles(l_Folder, "*.*", SearchOption.AllDirectories)
                        .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)).ToList();
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                foreach (string l_File in l_Files)
                {
                    string l_Key = Path.GetFileNameWithoutExtension(l_File);
                    if (!_files.ContainsKey(l_Key)) _files[l_Key] = l_File;
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string l_Family = (familyName ?? string.Empty).Replace(" ", string.Empty);
            bool l_Mono = l_Family.IndexOf("mono", StringComparison.OrdinalIgnoreCase) >= 0 || l_Family.IndexOf("courier", StringComparison.OrdinalIgnoreCase) >= 0 || l_Family.IndexOf("consol", StringComparison.OrdinalIgnoreCase) >= 0;
            string l_Style = isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular";

            IEnumerable<string> l_Candidates = Candidates(l_Family, l_Style)
                .Concat(l_Mono ? Candidates("DejaVuSansMono", l_Style).Concat(Candidates("LiberationMono", l_Style)).Concat(Candidates("cour", l_Style))
                               : Candidates("Arial", l_Style).Concat(Candidates("DejaVuSans", l_Style)).Concat(Candidates("LiberationSans", l_Style)));
            foreach (string l_Name in l_Candidates)
                if (_files.ContainsKey(l_Name)) return new FontResolverInfo(l_Name);

            // The plain face of the family, or any font at all, with PDFsharp's simulated style.
            foreach (string l_Name in new[] { l_Family, l_Mono ? "DejaVuSansMono" : "DejaVuSans", "arial", "LiberationSans-Regular" })
                if (_files.ContainsKey(l_Name)) return new FontResolverInfo(l_Name, isBold, isItalic);
            string l_Any = _files.Keys.FirstOrDefault();
            if (l_Any == null) throw new InvalidOperationException("No TrueType font was found on this computer to write the PDF with.");
            return new FontResolverInfo(l_Any, isBold, isItalic);
        }

        /// <summary>File names a face is commonly stored under, e.g. "Arial Bold" as arialbd.</summary>
        private static IEnumerable<string> Candidates(string family, string style)
        {
            switch (style)
            {
                case "Bold":
                    return new[] { family + "-Bold", family + "bd", family + "Bold", family + "_Bold" };
                case "Italic":
                    return new[] { family + "-Italic", family + "-Oblique", family + "i", family + "Italic" };
                case "BoldItalic":
                    return new[] { family + "-BoldItalic", family + "-BoldOblique", family + "bi", family + "BoldItalic" };
                default:
                    return new[] { family, family + "-Regular", family + "Regular", family + "-Book" };
            }
        }

        public byte[] GetFont(string faceName)
        {
            return _files.TryGetValue(faceName, out string l_File) ? File.ReadAllBytes(l_File) : null;
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Csv
{
    /// <summary>
    /// Writes a rendered report as comma-separated text: each line of texts that stand at the same
    /// height on a page becomes one record, its texts left to right.
    /// </summary>
    public class CsvExportFilter : ExportFilter
    {
        public string Separator { get; set; } = ",";

        public override void Export(RenderedDocument document, string fileName)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));
            StringBuilder l_Text = new StringBuilder();
            foreach (RenderedPage l_Page in document.Pages)
            {
                IEnumerable<IGrouping<long, RenderedText>> l_Lines = l_Page.Items.OfType<RenderedText>()
                    .GroupBy(t => (long)Math.Round(t.Y / 10D)).OrderBy(g => g.Key);
                foreach (IGrouping<long, RenderedText> l_Line in l_Lines)
                    l_Text.AppendLine(string.Join(Separator, l_Line.OrderBy(t => t.X).Select(t => Quote(t.Text))));
            }
            File.WriteAllText(fileName, l_Text.ToString(), Encoding.UTF8);
        }

        private string Quote(string value)
        {
            value = value ?? string.Empty;
            if (value.IndexOfAny(new[] { '"', '\n', '\r' }) >= 0 || value.Contains(Separator))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
