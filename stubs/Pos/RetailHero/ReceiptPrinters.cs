// Stand-in written for this program: the receipt printers of the RetailHero POS library
// (RetailHero.POS.Device.NewReceiptPrinter, RetailHero.POS.Receipt.Builders,
// RetailHero.POS.Receipt.Framework.Printer, RetailHero.POS.Receipt.Printers). No device is rebuilt:
// a Windows printer prints the receipt's lines through System.Drawing.Printing; an OPOS printer is
// a device this machine does not have, so printing to one fails with a clear message.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Xml.Linq;
using RetailHero.POS.Receipt.Framework.Printer;

namespace RetailHero.POS.Receipt.Framework.Printer
{
    /// <summary>
    /// A receipt ready to print: its lines of text, top to bottom.
    /// </summary>
    public class ReceiptDocument
    {
        /// <summary>The receipt's lines.</summary>
        public List<string> Lines { get; } = new List<string>();

        /// <summary>The receipt's lines as one text.</summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, Lines);
        }
    }
}

namespace RetailHero.POS.Receipt.Builders
{
    /// <summary>
    /// Turns a receipt given as XML (or as plain text) into a printable document.
    /// </summary>
    public class XMLReceiptBuilder
    {
        /// <summary>
        /// XML gives one line per element that holds text (its attributes ignored), in document
        /// order; any other text is split at its line breaks. Null or empty gives an empty receipt.
        /// </summary>
        public ReceiptDocument SerializeDocument(string receipt)
        {
            ReceiptDocument l_Doc = new ReceiptDocument();
            if (string.IsNullOrEmpty(receipt)) return l_Doc;

            XDocument l_Xml = null;
            string l_Trimmed = receipt.TrimStart();
            if (l_Trimmed.StartsWith("<"))
            {
                try
                {
                    l_Xml = XDocument.Parse(l_Trimmed);
                }
                catch (System.Xml.XmlException)
                {
                    l_Xml = null;
                }
            }

            if (l_Xml == null)
            {
                l_Doc.Lines.AddRange(receipt.Replace("\r\n", "\n").Split('\n'));
                return l_Doc;
            }

            foreach (XElement l_Element in l_Xml.Descendants())
            {
                // Only the text directly inside an element makes a line, so nested elements are
                // not printed twice.
                string l_Text = string.Concat(l_Element.Nodes().OfType<XText>().Select(t => t.Value));
                if (l_Text.Trim().Length > 0 || (!l_Element.HasElements && l_Element.Name.LocalName.Equals("br", StringComparison.OrdinalIgnoreCase)))
                    l_Doc.Lines.AddRange(l_Text.Replace("\r\n", "\n").Split('\n'));
            }
            return l_Doc;
        }
    }
}

namespace RetailHero.POS.Device.NewReceiptPrinter
{
    /// <summary>
    /// What a register's receipt printer is used for.
    /// </summary>
    public enum PrinterOptions
    {
        None = 0,
        Report = 1,
        Receipt = 2,
        ReceiptAndReport = 3
    }

    /// <summary>
    /// How a register's receipt printer is driven.
    /// </summary>
    public enum PrinterType
    {
        None = 0,
        Opos = 1,
        Window = 2
    }

    /// <summary>
    /// A printer that prints receipts.
    /// </summary>
    public interface IReceiptPrinter
    {
        /// <summary>The printer's name.</summary>
        string PrinterName { get; }

        /// <summary>Prints the document; optionally opens the cash drawer and cuts the paper.</summary>
        void Print(ReceiptDocument document, bool openDrawer, bool cutPaper);
    }

    /// <summary>
    /// Creates the printer of a given type.
    /// </summary>
    public class ReceiptPrinterManager
    {
        /// <summary>
        /// The printer of that type and name, or null for PrinterType.None.
        /// </summary>
        public IReceiptPrinter GetPrinter(PrinterType printerType, string printerName)
        {
            switch (printerType)
            {
                case PrinterType.Opos:
                    return new RetailHero.POS.Receipt.Printers.OposReceiptPrinter(printerName);
                case PrinterType.Window:
                    return new RetailHero.POS.Receipt.Printers.WindowReceiptPrinter(printerName);
                default:
                    return null;
            }
        }
    }
}

namespace RetailHero.POS.Receipt.Printers
{
    using RetailHero.POS.Device.NewReceiptPrinter;

    /// <summary>
    /// A receipt printer on an OPOS device. This machine has no OPOS device, so Print fails.
    /// </summary>
    public class OposReceiptPrinter : IReceiptPrinter
    {
        /// <summary>The OPOS logical device name.</summary>
        public string PrinterName { get; }

        public OposReceiptPrinter(string printerName)
        {
            PrinterName = printerName;
        }

        /// <summary>
        /// Always throws: no OPOS device can be opened here.
        /// </summary>
        public void Print(ReceiptDocument document, bool openDrawer, bool cutPaper)
        {
            throw new InvalidOperationException(string.Format("The OPOS receipt printer \"{0}\" is not available on this computer.", PrinterName));
        }
    }

    /// <summary>
    /// A receipt printer that is a Windows printer: the lines are printed in a fixed-width font.
    /// </summary>
    public class WindowReceiptPrinter : IReceiptPrinter
    {
        /// <summary>The Windows printer's name (empty for the default printer).</summary>
        public string PrinterName { get; }

        public WindowReceiptPrinter(string printerName)
        {
            PrinterName = printerName;
        }

        /// <summary>
        /// Prints the lines, as many pages as they need. The drawer and cutter flags have no
        /// meaning on a Windows printer.
        /// </summary>
        public void Print(ReceiptDocument document, bool openDrawer, bool cutPaper)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));

            int l_Next = 0;
            using (PrintDocument l_Print = new PrintDocument())
            using (Font l_Font = new Font(FontFamily.GenericMonospace, 9f))
            {
                if (!string.IsNullOrEmpty(PrinterName)) l_Print.PrinterSettings.PrinterName = PrinterName;
                l_Print.DocumentName = "Receipt";
                l_Print.PrintPage += (sender, e) =>
                {
                    float l_Y = e.MarginBounds.Top;
                    float l_Height = l_Font.GetHeight(e.Graphics);
                    while (l_Next < document.Lines.Count && l_Y + l_Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(document.Lines[l_Next], l_Font, Brushes.Black, e.MarginBounds.Left, l_Y);
                        l_Y += l_Height;
                        l_Next++;
                    }
                    e.HasMorePages = l_Next < document.Lines.Count;
                };
                l_Print.Print();
            }
        }
    }
}
