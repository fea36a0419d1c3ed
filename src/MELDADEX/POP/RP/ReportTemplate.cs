using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.DOM;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// Builds the report templates the program ships with: a list template for the report objects
    /// (one line per row of their data) and a document template for the print objects (a header
    /// block and its lines). ReportMgt writes them to the report folder the first time they are
    /// used, so they can be redesigned there like any other template.
    /// </summary>
    public static class ReportTemplate
    {
        #region Constants

        /// <summary>Name of the data source that holds a report object's rows.</summary>
        public const string DATA_SOURCE = "Data";
        /// <summary>Name of the data source that holds a print object's tables.</summary>
        public const string PRINT_SOURCE = "Print";

        private const double PAGE_WIDTH = 19D;      // cm inside the margins of an A4 page
        private const double LINE_HEIGHT = 0.5D;    // cm

        #endregion

        #region Public methods

        /// <summary>
        /// A list template: the title, a caption line and a data band over the "Data" source with
        /// one text box per column.
        /// </summary>
        /// <param name="title">Report title.</param>
        /// <param name="columns">Column name and caption of each printed column.</param>
        /// <param name="table">The data, for the column types (number columns are right-aligned).</param>
        public static Document List(string title, IList<KeyValuePair<string, string>> columns, DataTable table)
        {
            Document l_Doc = NewDocument(title);
            Page l_Page = l_Doc.Pages[0];
            AddTitle(l_Page, title, 0D);
            AddLines(l_Page, DATA_SOURCE, columns, table, 1.5D);
            return l_Doc;
        }

        /// <summary>
        /// A document template over a print object's data set: the title, then per row of its first
        /// table (the document, e.g. "Order") its header fields (caption and value side by side)
        /// and its second table (the lines, e.g. "OrderEntry") as a list.
        /// </summary>
        /// <param name="title">Document title.</param>
        /// <param name="storage">The print object's tables; the columns printed are those found there.</param>
        public static Document Print(string title, DataSet storage)
        {
            Document l_Doc = NewDocument(title);
            Page l_Page = l_Doc.Pages[0];
            AddTitle(l_Page, title, 0D);

            DataTable l_Header = storage.Tables.Count > 0 ? storage.Tables[0] : null;
            List<KeyValuePair<string, string>> l_Fields = Pick(l_Header, HEADER_FIELDS, 8);
            double l_Y = 1.5D;
            DataBand l_HeaderBand = new DataBand { Name = "headerBand", DataSource = PRINT_SOURCE + "." + (l_Header == null ? "Header" : l_Header.TableName) };
            // A value of several lines (an address) grows the header.
            Detail l_HeaderDetail = new Detail { Name = "headerDetail", CanGrow = true };
            l_HeaderDetail.Location = Cm(0D, 0D);
            l_HeaderDetail.Size = Cm(PAGE_WIDTH, LINE_HEIGHT * Math.Max(1, l_Fields.Count));
            for (int i = 0; i < l_Fields.Count; i++)
            {
                l_HeaderDetail.Controls.Add(Text("hdrCaption" + i, l_Fields[i].Value, 0D, i * LINE_HEIGHT, 5D, true));
                PerpetuumSoft.Reporting.DOM.TextBox l_Value = Text("hdrValue" + i, null, 5D, i * LINE_HEIGHT, 14D, false);
                l_Value.DataBindings.Add(new ReportDataBinding("Value", "headerBand[\"" + l_Fields[i].Key + "\"]"));
                l_Value.TextFormat = FormatOf(l_Header.Columns[l_Fields[i].Key].DataType);
                l_HeaderDetail.Controls.Add(l_Value);
            }
            l_HeaderBand.Location = Cm(0D, l_Y);
            l_HeaderBand.Controls.Add(l_HeaderDetail);
            l_Page.Controls.Add(l_HeaderBand);
            double l_LinesY = LINE_HEIGHT * Math.Max(1, l_Fields.Count) + 0.5D;

            // The lines print under each document's header (those of the document when the print
            // object relates them to it, see ReportMgt).
            DataTable l_Lines = storage.Tables.Count > 1 ? storage.Tables[1] : null;
            AddLines(l_HeaderBand, PRINT_SOURCE + "." + (l_Lines == null ? "Lines" : l_Lines.TableName), Pick(l_Lines, LINE_FIELDS, 7), l_Lines, l_LinesY);
            // Under the lines: the document's tax where it carries one and its total with the tax
            // (as its card shows it), and a blank line that sets the next document apart.
            DataBand l_LinesBand = l_HeaderBand.Controls.OfType<DataBand>().Single();
            bool l_Tax = l_Header != null && l_Header.Columns.Contains("TotalTax");
            DataBandFooter l_Footer = new DataBandFooter { Name = l_LinesBand.Name + "Footer", Location = Cm(0D, LINE_HEIGHT * 2), Size = Cm(PAGE_WIDTH, LINE_HEIGHT * (l_Tax ? 3 : 2)) };
            if (l_Tax)
                AddTotal(l_Footer, "tax", "Tax", "headerBand[\"TotalTax\"]", l_Header.Columns["TotalTax"].DataType, 0D);
            if (l_Header != null && l_Header.Columns.Contains("TotalAmount"))
                AddTotal(l_Footer, "total", "Total", "headerBand[\"TotalAmount\"]" + (l_Tax ? " + headerBand[\"TotalTax\"]" : ""),
                    l_Header.Columns["TotalAmount"].DataType, l_Tax ? LINE_HEIGHT : 0D);
            l_LinesBand.Controls.Add(l_Footer);
            l_HeaderBand.Size = Cm(PAGE_WIDTH, l_LinesY + LINE_HEIGHT * 5);
            return l_Doc;
        }


        /// <summary>
        /// A shelf label sheet: three labels across an A4 page, each with the item's description,
        /// lookup code, price and bar code, filled from the label wizard's "NewDataset".
        /// </summary>
        public static Document Label(string title)
        {
            Document l_Doc = new Document { Name = "doc1", Title = title, IsTemplate = true };
            Page l_Page = new Page { Name = "page1" };
            l_Doc.Pages.Add(l_Page);
            DataBand l_Band = new DataBand { Name = "dataBand1", DataSource = "NewDataset", ColumnsCount = 3 };
            l_Band.ColumnsGap = Cm(0.3D, 0D).X;
            l_Band.Location = Cm(0D, 0D);
            l_Band.Size = Cm(PAGE_WIDTH, 3.2D);
            Detail l_Detail = new Detail { Name = "detail1" };
            l_Detail.Size = Cm(6.1D, 3.2D);

            PerpetuumSoft.Reporting.DOM.TextBox l_Description = Text("description", null, 0.1D, 0.1D, 5.9D, true);
            l_Description.DataBindings.Add(new ReportDataBinding("Value", "dataBand1[\"Description\"]"));
            PerpetuumSoft.Reporting.DOM.TextBox l_Code = Text("lookupCode", null, 0.1D, 0.6D, 3.4D, false);
            l_Code.DataBindings.Add(new ReportDataBinding("Value", "dataBand1[\"ItemLookupCode\"]"));
            PerpetuumSoft.Reporting.DOM.TextBox l_Price = Text("price", null, 3.5D, 0.6D, 2.5D, true);
            l_Price.DataBindings.Add(new ReportDataBinding("Value", "dataBand1[\"Price\"]"));
            l_Price.TextFormat = "{0:N2}";
            l_Price.TextAlign = ContentAlignment.MiddleRight;
            BarCode l_Bars = new BarCode { Name = "barCode1" };
            l_Bars.Location = Cm(0.1D, 1.2D);
            l_Bars.Size = Cm(5.9D, 1.8D);
            l_Bars.DataBindings.Add(new ReportDataBinding("Code", "dataBand1[\"ItemLookupCode\"]"));

            l_Detail.Controls.Add(l_Description);
            l_Detail.Controls.Add(l_Code);
            l_Detail.Controls.Add(l_Price);
            l_Detail.Controls.Add(l_Bars);
            l_Band.Controls.Add(l_Detail);
            l_Page.Controls.Add(l_Band);
            return l_Doc;
        }

        #endregion

        #region Private methods

        // Header fields and line columns the document templates print when the print object has them.
        private static readonly string[][] HEADER_FIELDS =
        {
            new[] { "Number", "Number" }, new[] { "SupplierCode", "Supplier" }, new[] { "SupplierName", "Name" },
            new[] { "OrderDate", "Order date" }, new[] { "RequiredDate", "Required date" },
            new[] { "SupplierDelNo", "Delivery note" }, new[] { "SupplierInvNo", "Supplier invoice" },
            new[] { "SupplierInvDate", "Invoice date" }, new[] { "DatePosted", "Posted" },
            new[] { "Reference", "Reference" }, new[] { "ShipTo", "Ship to" }, new[] { "TotalAmount", "Total" }
        };

        private static readonly string[][] LINE_FIELDS =
        {
            new[] { "EntryCode", "Code" }, new[] { "Description", "Description" }, new[] { "UOMCode", "UOM" },
            new[] { "Quantity", "Quantity" }, new[] { "QtyReceived", "Received" }, new[] { "UnitCost", "Unit cost" },
            new[] { "ExtendedCost", "Amount" }
        };

        private static List<KeyValuePair<string, string>> Pick(DataTable table, string[][] preferred, int max)
        {
            List<KeyValuePair<string, string>> l_List = new List<KeyValuePair<string, string>>();
            if (table == null) return l_List;
            foreach (string[] l_Field in preferred)
                if (table.Columns.Contains(l_Field[0]) && l_List.Count < max)
                    l_List.Add(new KeyValuePair<string, string>(l_Field[0], l_Field[1]));
            // A table with none of the usual columns prints its first ones.
            if (l_List.Count == 0)
                foreach (DataColumn l_Col in table.Columns.Cast<DataColumn>().Take(max))
                    l_List.Add(new KeyValuePair<string, string>(l_Col.ColumnName, l_Col.Caption));
            return l_List;
        }

        private static Document NewDocument(string title)
        {
            Document l_Doc = new Document { Name = "doc1", Title = title, IsTemplate = true };
            Page l_Page = new Page { Name = "page1" };
            l_Doc.Pages.Add(l_Page);

            PageFooter l_Footer = new PageFooter { Name = "pageFooter1" };
            l_Footer.Location = Cm(0D, 0D);
            l_Footer.Size = Cm(PAGE_WIDTH, 0.6D);
            PerpetuumSoft.Reporting.DOM.TextBox l_PageNo = Text("pageNumber", null, 0D, 0D, PAGE_WIDTH, false);
            l_PageNo.DataBindings.Add(new ReportDataBinding("Value", "\"Page \" + PageNumber.ToString() + \" / \" + PageCount.ToString()"));
            l_PageNo.TextAlign = ContentAlignment.MiddleRight;
            l_Footer.Controls.Add(l_PageNo);
            l_Page.Controls.Add(l_Footer);
            return l_Doc;
        }

        /// <summary>A caption and its value at the right of a footer line.</summary>
        private static void AddTotal(DataBandFooter footer, string name, string caption, string expression, Type type, double y)
        {
            PerpetuumSoft.Reporting.DOM.TextBox l_Caption = Text(name + "Caption", caption, PAGE_WIDTH - 6D, y, 3D, true);
            PerpetuumSoft.Reporting.DOM.TextBox l_Value = Text(name + "Value", null, PAGE_WIDTH - 3D, y, 3D, true);
            l_Value.DataBindings.Add(new ReportDataBinding("Value", expression));
            l_Value.TextFormat = FormatOf(type);
            l_Caption.TextAlign = ContentAlignment.MiddleRight;
            l_Value.TextAlign = ContentAlignment.MiddleRight;
            footer.Controls.Add(l_Caption);
            footer.Controls.Add(l_Value);
        }

        private static void AddTitle(Page page, string title, double y)
        {
            PageHeader l_Header = new PageHeader { Name = "pageHeader1" };
            l_Header.Location = Cm(0D, y);
            l_Header.Size = Cm(PAGE_WIDTH, 1D);
            PerpetuumSoft.Reporting.DOM.TextBox l_Title = Text("title", title, 0D, 0D, 13D, true);
            l_Title.Size = Cm(13D, 0.8D);
            l_Title.Font = new Font("Arial", 14F, FontStyle.Bold);
            l_Header.Controls.Add(l_Title);
            PerpetuumSoft.Reporting.DOM.TextBox l_Date = Text("printDate", null, 13D, 0D, 6D, false);
            l_Date.DataBindings.Add(new ReportDataBinding("Value", "Now"));
            l_Date.TextFormat = "{0:d}";
            l_Date.TextAlign = ContentAlignment.MiddleRight;
            l_Header.Controls.Add(l_Date);
            page.Controls.Add(l_Header);
        }

        private static void AddLines(ContainerReportControl parent, string source, IList<KeyValuePair<string, string>> columns, DataTable table, double y)
        {
            string l_BandName = "dataBand" + (parent.Controls.OfType<DataBand>().Count() + 1);
            DataBand l_Band = new DataBand { Name = l_BandName, DataSource = source };
            l_Band.Location = Cm(0D, y);
            l_Band.Size = Cm(PAGE_WIDTH, LINE_HEIGHT * 2);

            DataBandHeader l_Captions = new DataBandHeader { Name = l_BandName + "Header" };
            l_Captions.Size = Cm(PAGE_WIDTH, LINE_HEIGHT);
            Detail l_Detail = new Detail { Name = l_BandName + "Detail" };
            l_Detail.Location = Cm(0D, LINE_HEIGHT);
            l_Detail.Size = Cm(PAGE_WIDTH, LINE_HEIGHT);

            double l_Width = columns.Count == 0 ? PAGE_WIDTH : PAGE_WIDTH / columns.Count;
            for (int i = 0; i < columns.Count; i++)
            {
                Type l_Type = table != null && table.Columns.Contains(columns[i].Key) ? table.Columns[columns[i].Key].DataType : typeof(string);
                bool l_Number = IsNumber(l_Type);
                PerpetuumSoft.Reporting.DOM.TextBox l_Caption = Text("caption" + i, columns[i].Value, i * l_Width, 0D, l_Width, true);
                PerpetuumSoft.Reporting.DOM.TextBox l_Value = Text("field" + i, null, i * l_Width, 0D, l_Width, false);
                l_Value.DataBindings.Add(new ReportDataBinding("Value", l_BandName + "[\"" + columns[i].Key + "\"]"));
                l_Value.TextFormat = FormatOf(l_Type);
                if (l_Number)
                {
                    l_Caption.TextAlign = ContentAlignment.MiddleRight;
                    l_Value.TextAlign = ContentAlignment.MiddleRight;
                }
                l_Captions.Controls.Add(l_Caption);
                l_Detail.Controls.Add(l_Value);
            }
            l_Band.Controls.Add(l_Captions);
            l_Band.Controls.Add(l_Detail);
            parent.Controls.Add(l_Band);
        }

        private static PerpetuumSoft.Reporting.DOM.TextBox Text(string name, string text, double x, double y, double width, bool bold)
        {
            PerpetuumSoft.Reporting.DOM.TextBox l_Box = new PerpetuumSoft.Reporting.DOM.TextBox { Name = name, Text = text };
            l_Box.Location = Cm(x, y);
            l_Box.Size = Cm(width, LINE_HEIGHT);
            l_Box.TextAlign = ContentAlignment.MiddleLeft;
            l_Box.Font = new Font("Arial", 9F, bold ? FontStyle.Bold : FontStyle.Regular);
            return l_Box;
        }

        private static bool IsNumber(Type type)
        {
            return type == typeof(int) || type == typeof(short) || type == typeof(long) || type == typeof(decimal)
                || type == typeof(double) || type == typeof(float) || type == typeof(byte);
        }

        private static string FormatOf(Type type)
        {
            if (type == typeof(decimal)) return "{0:N2}";
            if (type == typeof(double) || type == typeof(float)) return "{0:0.###}";
            if (type == typeof(DateTime)) return "{0:d}";
            return null;
        }

        private static Vector Cm(double x, double y)
        {
            return new Vector(x, y).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
        }

        #endregion
    }
}
