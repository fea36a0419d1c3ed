// Stand-in written for this program: the rendering part of the report engine
// (PerpetuumSoft.Reporting.Rendering). The engine is not present; ReportRenderer is this program's
// own small renderer: it lays a document's bands out on pages and fills its data bands, text boxes,
// pictures and barcodes from the data sources it is given. Scripts are kept in the document but not
// run (a label page whose manual script places its detail in a grid is laid out as that grid). The
// rendered pages are drawn by GdiPagePainter (preview, printing) and by the PDF export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Rendering
{
    /// <summary>
    /// Base type of a report's script class. Scripts are not run by this stand-in; the type is kept
    /// so a slot can name it.
    /// </summary>
    public class ReportScriptBase
    {
    }

    #region Rendered document
    /// <summary>A rendered report: its pages, ready to draw.</summary>
    public class RenderedDocument
    {
        public string Title { get; set; }

        public List<RenderedPage> Pages { get; } = new List<RenderedPage>();
    }

    /// <summary>A rendered page; lengths in InternalUnit (1/300 inch).</summary>
    public class RenderedPage
    {
        public double Width { get; set; }

        public double Height { get; set; }

        public List<RenderedItem> Items { get; } = new List<RenderedItem>();

        /// <summary>The template page it was laid out from.</summary>
        internal Page Template { get; set; }
    }

    /// <summary>Something drawn on a page, with its box in InternalUnit.</summary>
    public abstract class RenderedItem
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    /// <summary>A text.</summary>
    public class RenderedText : RenderedItem
    {
        public string Text { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }

        public ContentAlignment Align { get; set; }

        public bool WordWrap { get; set; }

        public bool Border { get; set; }
    }

    /// <summary>An image.</summary>
    public class RenderedImage : RenderedItem
    {
        public Image Image { get; set; }

        public bool Stretch { get; set; }
    }

    /// <summary>A rectangle.</summary>
    public class RenderedShape : RenderedItem
    {
        public Color LineColor { get; set; }

        public Color FillColor { get; set; }
    }

    /// <summary>A barcode: its bars as module widths (bar, space, bar ...) and its text.</summary>
    public class RenderedBarCode : RenderedItem
    {
        public string Code { get; set; }

        public bool ShowText { get; set; }

        /// <summary>Widths of alternating bars and spaces in modules, starting with a bar; null when
        /// the symbology cannot be drawn by this stand-in (the code is then printed as text).</summary>
        public int[] Modules { get; set; }
    }
    #endregion

    #region Renderer
    /// <summary>
    /// Lays a document out on pages. Page headers and footers repeat on each page; a data band
    /// repeats its detail bands once per record (in columns when ColumnsCount is above 1), between
    /// its header and footer bands; other bands and controls print once where they stand.
    /// </summary>
    public class ReportRenderer
    {
        #region Variable declarations
        private readonly Document _document;
        private readonly ObjectPointerCollection _sources;
        private readonly RenderedDocument _result = new RenderedDocument();
        private readonly Dictionary<string, object> _currentRows = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> _lineNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, IList> _dataCache = new Dictionary<string, IList>(StringComparer.OrdinalIgnoreCase);
        private RenderedPage _page;
        private Page _template;
        private double _cursor;
        private double _bodyTop;
        private double _bodyBottom;
        private double _left;
        private int _pageNumber;
        private int _pageCount;
        private object _lastRow;
        #endregion

        #region Constructors
        public ReportRenderer(Document document, ObjectPointerCollection dataSources)
        {
            _document = document ?? throw new ArgumentNullException(nameof(document));
            _sources = dataSources ?? new ObjectPointerCollection(new string[0], new object[0]);
        }
        #endregion

        #region Public methods
        /// <summary>Renders the document with the data sources given.</summary>
        public static RenderedDocument Render(Document document, ObjectPointerCollection dataSources)
        {
            return new ReportRenderer(document, dataSources).Render();
        }

        /// <summary>Lays out every page of the document, then its page headers and footers.</summary>
        public RenderedDocument Render()
        {
            _result.Title = string.IsNullOrEmpty(_document.Title) ? _document.Name : _document.Title;
            foreach (Page l_Page in _document.Pages)
            {
                if (!l_Page.Visible) continue;
                RenderTemplatePage(l_Page);
            }

            _pageCount = _result.Pages.Count;
            for (int i = 0; i < _result.Pages.Count; i++)
            {
                RenderedPage l_Page = _result.Pages[i];
                _pageNumber = i + 1;
                Margins l_Margins = l_Page.Template.Margins ?? new Margins(0, 0, 0, 0);
                double l_Y = l_Margins.Top;
                foreach (PageHeader l_Header in l_Page.Template.Controls.OfType<PageHeader>().Where(h => h.Visible))
                {
                    RenderBandContent(l_Page, l_Header, l_Margins.Left + l_Header.Location.X, l_Y);
                    l_Y += l_Header.Size.Y;
                }
                double l_Bottom = l_Page.Height - l_Margins.Bottom;
                foreach (PageFooter l_Footer in l_Page.Template.Controls.OfType<PageFooter>().Where(h => h.Visible).Reverse())
                {
                    l_Bottom -= l_Footer.Size.Y;
                    RenderBandContent(l_Page, l_Footer, l_Margins.Left + l_Footer.Location.X, l_Bottom);
                }
            }
            return _result;
        }
        #endregion

        #region Layout
        private void RenderTemplatePage(Page template)
        {
            _template = template;
            Margins l_Margins = template.Margins ?? new Margins(0, 0, 0, 0);
            double l_Headers = template.Controls.OfType<PageHeader>().Where(h => h.Visible).Sum(h => h.Size.Y);
            double l_Footers = template.Controls.OfType<PageFooter>().Where(h => h.Visible).Sum(h => h.Size.Y);
            _left = l_Margins.Left;
            _bodyTop = l_Margins.Top + l_Headers;
            _bodyBottom = template.GetPageSize().Y - l_Margins.Bottom - l_Footers;
            NewPage();
            RenderedPage l_First = _page;

            if (RenderManualGrid(template)) return;

            foreach (ReportControl l_Control in template.Controls.Where(c => c.Visible && !(c is PageHeader) && !(c is PageFooter)).OrderBy(c => c.Location.Y).ToList())
            {
                if (l_Control is DataBand l_DataBand)
                    RenderDataBand(l_DataBand, _left + l_DataBand.Location.X);
                else if (l_Control is ReportBand l_Band)
                    FlowBand(l_Band, _left + l_Band.Location.X);
                else
                    RenderControl(l_First, l_Control, _left, _bodyTop);
            }
        }

        /// <summary>
        /// Manual build scripts are not run. A page whose script walks a data source
        /// (StartNavigator("source")) and places its detail bands by row and column gaps
        /// (UsedHeight = rowNumber * gap, ColumnDX = columnNumber * gap) is laid out as that grid,
        /// each label a step of its own size and the gap from the one before:
        /// the parameters startRow and startColumn give the first page's first cell, rowLength + 1
        /// cells make a row and rowLimit rows a page. Returns false for any other page.
        /// </summary>
        private bool RenderManualGrid(Page template)
        {
            string l_Script = template.ManualBuildScript;
            if (string.IsNullOrEmpty(l_Script)) return false;
            System.Text.RegularExpressions.Match l_Source = System.Text.RegularExpressions.Regex.Match(l_Script, "StartNavigator\\(\\s*\"([^\"]+)\"\\s*\\)");
            System.Text.RegularExpressions.Match l_RowStep = System.Text.RegularExpressions.Regex.Match(l_Script, "UsedHeight\\s*=\\s*rowNumber\\s*\\*\\s*([0-9.,Ee+-]+)\\s*;");
            System.Text.RegularExpressions.Match l_ColumnStep = System.Text.RegularExpressions.Regex.Match(l_Script, "ColumnDX\\s*=\\s*columnNumber\\s*\\*\\s*([0-9.,Ee+-]+)\\s*;");
            List<ReportBand> l_Details = template.Controls.OfType<ReportBand>().Where(b => b.Visible && !(b is PageHeader) && !(b is PageFooter)).ToList();
            if (!l_Source.Success || !l_RowStep.Success || !l_ColumnStep.Success || l_Details.Count == 0) return false;

            double l_RowGap = l_Details.Sum(d => d.Size.Y) + ParseNumber(l_RowStep.Groups[1].Value);
            double l_ColumnGap = l_Details.Max(d => d.Size.X) + ParseNumber(l_ColumnStep.Groups[1].Value);
            int l_StartRow = ParameterNumber("startRow", 0);
            int l_StartColumn = ParameterNumber("startColumn", 0);
            int l_RowLength = ParameterNumber("rowLength", 0);
            int l_RowLimit = Math.Max(1, ParameterNumber("rowLimit", int.MaxValue));
            string l_SourceName = l_Source.Groups[1].Value;
            IList l_Rows = ResolveRows(l_SourceName);

            int l_LabelInRow = l_StartColumn;
            int l_RowNumber = l_StartRow;
            int l_ColumnNumber = l_StartColumn;
            for (int i = 0; i < l_Rows.Count; i++)
            {
                if (l_RowNumber >= l_RowLimit)
                {
                    NewPage();
                    l_RowNumber = 0;
                }
                _currentRows[l_SourceName] = l_Rows[i];
                _lastRow = l_Rows[i];
                double l_Y = _bodyTop + l_RowNumber * l_RowGap;
                double l_X = _left + l_ColumnNumber * l_ColumnGap;
                foreach (ReportBand l_Detail in l_Details)
                {
                    RenderBandContent(_page, l_Detail, l_X + l_Detail.Location.X, l_Y);
                    l_Y += l_Detail.Size.Y;
                }
                l_ColumnNumber++;
                l_LabelInRow++;
                if (l_LabelInRow > l_RowLength)
                {
                    l_LabelInRow = 0;
                    l_ColumnNumber = 0;
                    l_RowNumber++;
                }
            }
            _currentRows.Remove(l_SourceName);
            return true;
        }

        private int ParameterNumber(string name, int fallback)
        {
            Parameter l_Parameter = _document.Parameters[name];
            object l_Value = l_Parameter == null ? null : l_Parameter.Value ?? l_Parameter.DefaultValue;
            if (l_Value == null || Convert.ToString(l_Value, CultureInfo.InvariantCulture).Trim().Length == 0) return fallback;
            return (int)Math.Round(ParseNumber(Convert.ToString(l_Value, CultureInfo.InvariantCulture)));
        }

        private static double ParseNumber(string text)
        {
            // The script's numbers were written with the writer's culture; accept ',' as the
            // decimal separator too.
            return double.Parse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private void NewPage()
        {
            Vector l_Size = _template.GetPageSize();
            _page = new RenderedPage { Width = l_Size.X, Height = l_Size.Y, Template = _template };
            _result.Pages.Add(_page);
            _pageNumber = _result.Pages.Count;
            _cursor = _bodyTop;
        }

        private void FlowBand(ReportBand band, double x)
        {
            Dictionary<ReportControl, double> l_Growth = Growth(band);
            double l_Height = band.Size.Y + l_Growth.Values.Sum();
            if (_cursor + l_Height > _bodyBottom && _cursor > _bodyTop) NewPage();
            RenderBandContent(_page, band, x, _cursor, l_Growth);
            _cursor += l_Height;
        }

        /// <summary>
        /// In a band that can grow, the height each text box of several lines needs beyond its
        /// own (its height per further line).
        /// </summary>
        private Dictionary<ReportControl, double> Growth(ReportBand band)
        {
            Dictionary<ReportControl, double> l_Growth = new Dictionary<ReportControl, double>();
            if (!band.CanGrow) return l_Growth;
            foreach (DOM.TextBox l_Text in band.Controls.OfType<DOM.TextBox>().Where(c => c.Visible))
            {
                int l_Lines = TextOf(l_Text).Split('\n').Length;
                if (l_Lines > 1) l_Growth[l_Text] = (l_Lines - 1) * l_Text.Size.Y;
            }
            return l_Growth;
        }

        private void RenderDataBand(DataBand band, double x)
        {
            IList l_Rows = ChildRows(ResolveRows(band.DataSource));
            List<ReportControl> l_Children = band.Controls.Where(c => c.Visible).OrderBy(c => c.Location.Y).ToList();

            foreach (DataBandHeader l_Header in l_Children.OfType<DataBandHeader>())
                FlowBand(l_Header, x + l_Header.Location.X);

            List<ReportControl> l_PerRecord = l_Children.Where(c => !(c is DataBandHeader) && !(c is DataBandFooter)).ToList();
            int l_Columns = Math.Max(1, band.ColumnsCount);
            double l_RecordHeight = l_PerRecord.OfType<ReportBand>().Sum(b => b.Size.Y);
            if (l_RecordHeight <= 0) l_RecordHeight = band.Size.Y;
            double l_ColumnWidth = l_PerRecord.OfType<ReportBand>().Select(b => b.Location.X + b.Size.X).DefaultIfEmpty(band.Size.X).Max();
            int l_Column = 0;
            double l_ColumnTop = _cursor;
            double l_Lowest = _cursor;

            for (int i = 0; i < l_Rows.Count; i++)
            {
                _currentRows[band.Name ?? string.Empty] = l_Rows[i];
                _lineNumbers[band.Name ?? string.Empty] = i + 1;
                _lastRow = l_Rows[i];

                if (l_Columns == 1)
                {
                    RenderRecord(l_PerRecord, x);
                    continue;
                }

                if (_cursor + l_RecordHeight > _bodyBottom && _cursor > l_ColumnTop)
                {
                    l_Column++;
                    _cursor = l_ColumnTop;
                    if (l_Column >= l_Columns)
                    {
                        NewPage();
                        l_Column = 0;
                        l_ColumnTop = _cursor;
                        l_Lowest = _cursor;
                    }
                }
                double l_Top = _cursor;
                RenderRecord(l_PerRecord, x + l_Column * (l_ColumnWidth + band.ColumnsGap));
                _cursor = l_Top + l_RecordHeight;
                l_Lowest = Math.Max(l_Lowest, _cursor);
            }
            if (l_Columns > 1) _cursor = Math.Max(_cursor, l_Lowest);
            _currentRows.Remove(band.Name ?? string.Empty);

            foreach (DataBandFooter l_Footer in l_Children.OfType<DataBandFooter>())
                FlowBand(l_Footer, x + l_Footer.Location.X);
        }

        /// <summary>
        /// The rows of a band nested in another band's record: when its table is the child of a
        /// relation whose parent is the record of an enclosing band, only that record's child rows
        /// (in the order of the rows given); else all the rows.
        /// </summary>
        private IList ChildRows(IList rows)
        {
            DataView l_View = rows as DataView;
            if (l_View == null || l_View.Table == null) return rows;
            foreach (DataRelation l_Relation in l_View.Table.ParentRelations)
            {
                DataRow l_Parent = _currentRows.Values.Select(r => r is DataRowView v ? v.Row : r as DataRow)
                    .LastOrDefault(r => r != null && r.Table == l_Relation.ParentTable);
                if (l_Parent != null)
                    return l_View.Cast<DataRowView>().Where(r => r.Row.GetParentRow(l_Relation) == l_Parent).ToList();
            }
            return rows;
        }

        private void RenderRecord(List<ReportControl> controls, double x)
        {
            double l_Top = _cursor;
            foreach (ReportControl l_Control in controls)
            {
                if (l_Control is DataBand l_Inner)
                    RenderDataBand(l_Inner, x + l_Inner.Location.X);
                else if (l_Control is ReportBand l_Band)
                    FlowBand(l_Band, x + l_Band.Location.X);
                else
                {
                    // A loose control in a data band is placed relative to the record's top.
                    if (_cursor + l_Control.Location.Y + l_Control.Size.Y > _bodyBottom && _cursor > _bodyTop)
                    {
                        NewPage();
                        l_Top = _cursor;
                    }
                    RenderControl(_page, l_Control, x, l_Top);
                    _cursor = Math.Max(_cursor, l_Top + l_Control.Location.Y + l_Control.Size.Y);
                }
            }
        }

        private void RenderBandContent(RenderedPage page, ContainerReportControl band, double x, double y, Dictionary<ReportControl, double> growth = null)
        {
            foreach (ReportControl l_Control in band.Controls.Where(c => c.Visible))
            {
                if (l_Control is DataBand l_Inner)
                    continue;
                // Below a grown text box, the controls move down by its growth.
                double l_Shift = growth == null ? 0D : growth.Where(g => g.Key.Location.Y + g.Key.Size.Y <= l_Control.Location.Y).Sum(g => g.Value);
                double l_Grown;
                RenderControl(page, l_Control, x, y + l_Shift, growth != null && growth.TryGetValue(l_Control, out l_Grown) ? l_Grown : 0D);
            }
        }

        /// <summary>The text a text box shows: its bound value formatted, else its own text.</summary>
        private string TextOf(DOM.TextBox text)
        {
            ReportDataBinding l_Binding = text.DataBindings["Value"] ?? text.DataBindings["Text"];
            return (l_Binding != null ? Format(Evaluate(l_Binding.Expression), text.TextFormat) : text.Text) ?? string.Empty;
        }

        private void RenderControl(RenderedPage page, ReportControl control, double x, double y, double growth = 0D)
        {
            if (!control.Visible) return;
            double l_X = x + control.Location.X;
            double l_Y = y + control.Location.Y;

            if (control is ContainerReportControl l_Container)
            {
                RenderBandContent(page, l_Container, l_X, l_Y);
                return;
            }

            RenderedItem l_Item = null;
            if (control is DOM.TextBox l_Text)
            {
                l_Item = new RenderedText { Text = TextOf(l_Text), Font = l_Text.Font, Color = l_Text.TextColor, Align = l_Text.TextAlign, WordWrap = l_Text.WordWrap, Border = l_Text.Border };
            }
            else if (control is Picture l_Picture)
            {
                Image l_Image = l_Picture.Image;
                ReportDataBinding l_Binding = l_Picture.DataBindings["Image"] ?? l_Picture.DataBindings["Value"];
                if (l_Binding != null) l_Image = ToImage(Evaluate(l_Binding.Expression));
                if (l_Image != null) l_Item = new RenderedImage { Image = l_Image, Stretch = l_Picture.Stretch };
            }
            else if (control is Shape l_Shape)
            {
                l_Item = new RenderedShape { LineColor = l_Shape.LineColor, FillColor = l_Shape.FillColor };
            }
            else if (control is BarCode l_BarCode)
            {
                string l_Code = l_BarCode.Code;
                ReportDataBinding l_Binding = l_BarCode.DataBindings["Code"] ?? l_BarCode.DataBindings["Value"];
                if (l_Binding != null) l_Code = Format(Evaluate(l_Binding.Expression), null);
                if (!string.IsNullOrEmpty(l_Code))
                    l_Item = new RenderedBarCode { Code = l_Code, ShowText = l_BarCode.ShowText, Modules = BarCodePatterns.Encode(l_BarCode.BarCodeType, l_Code) };
            }

            if (l_Item == null) return;
            l_Item.X = l_X;
            l_Item.Y = l_Y;
            l_Item.Width = control.Size.X;
            l_Item.Height = control.Size.Y + growth;
            page.Items.Add(l_Item);
        }
        #endregion

        #region Data
        /// <summary>
        /// The records of a data source name: a source of the report manager ("Name" or
        /// "Name.Table" for a table of a data set), else a data source of the document.
        /// </summary>
        internal IList ResolveRows(string name)
        {
            if (string.IsNullOrEmpty(name)) return new object[0];
            if (_dataCache.TryGetValue(name, out IList l_Cached)) return l_Cached;

            object l_Source = null;
            string l_Member = null;
            if (_sources.Contains(name))
                l_Source = _sources[name];
            else
            {
                int l_Dot = name.IndexOf('.');
                string l_Head = l_Dot < 0 ? name : name.Substring(0, l_Dot);
                l_Member = l_Dot < 0 ? null : name.Substring(l_Dot + 1);
                if (_sources.Contains(l_Head))
                    l_Source = _sources[l_Head];
                else
                {
                    Data.DocumentDataSource l_DocSource = _document.DataSources[l_Head];
                    if (l_DocSource != null) l_Source = l_DocSource.GetData();
                }
            }

            IList l_Rows = ToRows(l_Source, l_Member);
            _dataCache[name] = l_Rows;
            return l_Rows;
        }

        private static IList ToRows(object source, string member)
        {
            if (source == null) return new object[0];
            if (source is DataSet l_Set)
            {
                DataTable l_Table = null;
                if (!string.IsNullOrEmpty(member) && l_Set.Tables.Contains(member)) l_Table = l_Set.Tables[member];
                else if (l_Set.Tables.Count > 0) l_Table = l_Set.Tables[0];
                return l_Table == null ? new object[0] : (IList)l_Table.DefaultView;
            }
            if (source is DataTable l_DataTable) return l_DataTable.DefaultView;
            if (source is DataView l_View) return l_View;
            if (source is IListSource l_ListSource) return l_ListSource.GetList();
            if (source is IList l_List) return l_List;
            if (source is IEnumerable l_Enumerable && !(source is string)) return l_Enumerable.Cast<object>().ToList();
            return new[] { source };
        }

        /// <summary>
        /// The field names of a data source name (as a data band names it): the columns of a table,
        /// or the properties of the listed objects.
        /// </summary>
        public static string[] GetFieldNames(Document document, ObjectPointerCollection dataSources, string dataSource)
        {
            IList l_Rows = new ReportRenderer(document, dataSources).ResolveRows(dataSource);
            if (l_Rows is DataView l_View) return l_View.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            if (l_Rows is ITypedList l_Typed) return l_Typed.GetItemProperties(null).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
            object l_First = l_Rows.Count > 0 ? l_Rows[0] : null;
            if (l_First == null) return new string[0];
            if (l_First is DataRow l_Row) return l_Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            return TypeDescriptor.GetProperties(l_First).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
        }

        /// <summary>A field of a record: a column of a data row, or a property of an object.</summary>
        internal static object GetField(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView l_RowView) row = l_RowView.Row;
            if (row is DataRow l_Row)
                return l_Row.Table.Columns.Contains(field) ? l_Row[field] : null;
            if (row is IDictionary l_Dictionary)
                return l_Dictionary.Contains(field) ? l_Dictionary[field] : null;
            PropertyDescriptor l_Property = TypeDescriptor.GetProperties(row).Find(field, true);
            return l_Property == null ? null : l_Property.GetValue(row);
        }
        #endregion

        #region Expressions
        /// <summary>
        /// Evaluates a binding expression: terms joined by '+' (or '&amp;'). A term is a string
        /// literal, a number, PageNumber, PageCount, Now, GetParameter("name"),
        /// band["Column"] / band("Column") / band.Column of a data band being filled,
        /// GetData("source.Column"), or the name of a column of the current record; each may end in
        /// .ToString() or .ToString("format"). Numbers joined by '+' are added.
        /// </summary>
        internal object Evaluate(string expression)
        {
            if (string.IsNullOrWhiteSpace(expression)) return null;
            List<string> l_Terms = SplitTerms(expression.Trim());
            object l_Result = null;
            bool l_First = true;
            foreach (string l_Term in l_Terms)
            {
                object l_Value = EvaluateTerm(l_Term.Trim());
                if (l_First)
                {
                    l_Result = l_Value;
                    l_First = false;
                }
                else if (IsNumber(l_Result) && IsNumber(l_Value))
                    l_Result = Convert.ToDecimal(l_Result) + Convert.ToDecimal(l_Value);
                else
                    l_Result = Format(l_Result, null) + Format(l_Value, null);
            }
            return l_Result;
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is decimal || value is double || value is float || value is byte;
        }

        private static List<string> SplitTerms(string expression)
        {
            List<string> l_Terms = new List<string>();
            StringBuilder l_Current = new StringBuilder();
            bool l_InString = false;
            int l_Depth = 0;
            for (int i = 0; i < expression.Length; i++)
            {
                char c = expression[i];
                if (c == '"')
                {
                    // "" inside a literal is an escaped quote; \" is C#'s.
                    if (l_InString && i + 1 < expression.Length && expression[i + 1] == '"' && !(i > 0 && expression[i - 1] == '\\'))
                    {
                        l_Current.Append("\"\"");
                        i++;
                        continue;
                    }
                    if (!(l_InString && i > 0 && expression[i - 1] == '\\')) l_InString = !l_InString;
                }
                if (!l_InString)
                {
                    if (c == '(' || c == '[') l_Depth++;
                    if (c == ')' || c == ']') l_Depth--;
                    if ((c == '+' || c == '&') && l_Depth == 0)
                    {
                        l_Terms.Add(l_Current.ToString());
                        l_Current.Clear();
                        continue;
                    }
                }
                l_Current.Append(c);
            }
            l_Terms.Add(l_Current.ToString());
            return l_Terms;
        }

        private object EvaluateTerm(string term)
        {
            string l_Format = null;
            bool l_ToString = false;
            int l_Pos = term.LastIndexOf(".ToString(", StringComparison.Ordinal);
            if (l_Pos > 0 && term.EndsWith(")") && term.IndexOf('"') != 0)
            {
                string l_Arg = term.Substring(l_Pos + 10, term.Length - l_Pos - 11).Trim();
                l_Format = l_Arg.Length > 0 ? Unquote(l_Arg) : null;
                l_ToString = true;
                term = term.Substring(0, l_Pos).Trim();
            }

            object l_Value = EvaluateBare(term);
            if (l_ToString) return Format(l_Value, l_Format == null ? null : "{0:" + l_Format + "}");
            return l_Value;
        }

        private object EvaluateBare(string term)
        {
            if (term.Length == 0) return null;
            if (term[0] == '"') return Unquote(term);
            if (term.StartsWith("(") && term.EndsWith(")")) return Evaluate(term.Substring(1, term.Length - 2));
            if (decimal.TryParse(term, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal l_Number)) return l_Number;

            switch (term)
            {
                case "PageNumber":
                case "Engine.PageNumber":
                    return _pageNumber;
                case "PageCount":
                case "Engine.PageCount":
                    return _pageCount;
                case "Now":
                case "DateTime.Now":
                    return DateTime.Now;
                case "Today":
                case "DateTime.Today":
                    return DateTime.Today;
            }

            string l_Name;
            string l_Argument;
            if (SplitCall(term, out l_Name, out l_Argument))
            {
                if (l_Name == "GetParameter" || l_Name == "Parameters")
                {
                    Parameter l_Parameter = _document.Parameters[l_Argument];
                    return l_Parameter == null ? null : l_Parameter.Value ?? l_Parameter.DefaultValue;
                }
                if (l_Name == "GetData")
                    return GetData(l_Argument);
                if (_currentRows.TryGetValue(l_Name, out object l_Row))
                    return GetField(l_Row, l_Argument);
                return GetData(l_Name + "." + l_Argument);
            }

            int l_Dot = term.IndexOf('.');
            if (l_Dot > 0 && _currentRows.TryGetValue(term.Substring(0, l_Dot), out object l_BandRow))
                return GetField(l_BandRow, term.Substring(l_Dot + 1));
            return GetField(_lastRow, term);
        }

        /// <summary>Reads name["arg"] or name("arg").</summary>
        private static bool SplitCall(string term, out string name, out string argument)
        {
            name = argument = null;
            int l_Open = term.IndexOfAny(new[] { '[', '(' });
            if (l_Open <= 0) return false;
            char l_Close = term[l_Open] == '[' ? ']' : ')';
            if (term[term.Length - 1] != l_Close) return false;
            name = term.Substring(0, l_Open).Trim();
            argument = Unquote(term.Substring(l_Open + 1, term.Length - l_Open - 2).Trim());
            return true;
        }

        /// <summary>
        /// "source.Column" or "source.Table.Column": the column of the record being filled from
        /// that source, else of its first record.
        /// </summary>
        private object GetData(string path)
        {
            int l_Dot = path.LastIndexOf('.');
            if (l_Dot <= 0) return GetField(_lastRow, path);
            string l_Source = path.Substring(0, l_Dot);
            string l_Column = path.Substring(l_Dot + 1);
            IList l_Rows = ResolveRows(l_Source);
            foreach (object l_Row in _currentRows.Values)
            {
                if (l_Rows.Cast<object>().Contains(l_Row)) return GetField(l_Row, l_Column);
            }
            return l_Rows.Count > 0 ? GetField(l_Rows[0], l_Column) : null;
        }

        private static string Unquote(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                return text.Substring(1, text.Length - 2).Replace("\"\"", "\"").Replace("\\\"", "\"").Replace("\\n", "\n");
            return text;
        }

        /// <summary>A value as text, through a .NET format string such as "{0:N2}" when given.</summary>
        internal static string Format(object value, string format)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (!string.IsNullOrEmpty(format))
            {
                try
                {
                    return string.Format(CultureInfo.CurrentCulture, format, value);
                }
                catch (FormatException)
                {
                }
            }
            if (value is byte[]) return string.Empty;
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static Image ToImage(object value)
        {
            try
            {
                if (value is Image l_Image) return l_Image;
                if (value is byte[] l_Bytes && l_Bytes.Length > 0) return Image.FromStream(new MemoryStream(l_Bytes));
                if (value is string l_Path && l_Path.Length > 0 && File.Exists(l_Path)) return Image.FromFile(l_Path);
            }
            catch (ArgumentException)
            {
            }
            return null;
        }
        #endregion
    }
    #endregion

    #region Barcodes
    /// <summary>
    /// Bar patterns. Code 39 is drawn for the Code 39 type; other symbologies are not drawn by this
    /// stand-in and print their code as text.
    /// </summary>
    internal static class BarCodePatterns
    {
        private const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";

        // Each character: 9 elements (bar, space, ... bar); 'w' wide, 'n' narrow.
        private static readonly string[] Code39Patterns =
        {
            "nnnwwnwnn", "wnnwnnnnw", "nnwwnnnnw", "wnwwnnnnn", "nnnwwnnnw", "wnnwwnnnn", "nnwwwnnnn", "nnnwnnwnw", "wnnwnnwnn", "nnwwnnwnn",
            "wnnnnwnnw", "nnwnnwnnw", "wnwnnwnnn", "nnnnwwnnw", "wnnnwwnnn", "nnwnwwnnn", "nnnnnwwnw", "wnnnnwwnn", "nnwnnwwnn", "nnnnwwwnn",
            "wnnnnnnww", "nnwnnnnww", "wnwnnnnwn", "nnnnwnnww", "wnnnwnnwn", "nnwnwnnwn", "nnnnnnwww", "wnnnnnwwn", "nnwnnnwwn", "nnnnwnwwn",
            "wwnnnnnnw", "nwwnnnnnw", "wwwnnnnnn", "nwnnwnnnw", "wwnnwnnnn", "nwwnwnnnn", "nwnnnnwnw", "wwnnnnwnn", "nwwnnnwnn", "nwnwnwnnn",
            "nwnwnnnwn", "nwnnnwnwn", "nnnwnwnwn", "nwnnwnwnn"
        };

        internal static int[] Encode(BarCodeType type, string code)
        {
            if (type != BarCodeType.Code39) return null;
            string l_Code = "*" + code.ToUpperInvariant().Replace("*", string.Empty) + "*";
            List<int> l_Modules = new List<int>();
            foreach (char c in l_Code)
            {
                int l_Index = Code39Chars.IndexOf(c);
                if (l_Index < 0) return null;
                if (l_Modules.Count > 0) l_Modules.Add(1);
                foreach (char e in Code39Patterns[l_Index]) l_Modules.Add(e == 'w' ? 3 : 1);
            }
            return l_Modules.ToArray();
        }
    }
    #endregion

    #region Painting
    /// <summary>
    /// Draws a rendered page on a GDI+ surface (preview and printing). Positions are converted to
    /// the surface's unit here and fonts are scaled by the zoom, so the surface's own page unit
    /// and scale are left as they are.
    /// </summary>
    public static class GdiPagePainter
    {
        /// <summary>Draws the page at real size in pixels, its top-left corner at the origin.</summary>
        public static void Paint(Graphics graphics, RenderedPage page)
        {
            graphics.PageUnit = GraphicsUnit.Pixel;
            Paint(graphics, page, graphics.DpiX / 300f, 1f);
        }

        /// <summary>
        /// Draws the page; factor converts InternalUnit to the surface's unit, zoom scales the
        /// fonts (1 = real size).
        /// </summary>
        public static void Paint(Graphics graphics, RenderedPage page, float factor, float zoom)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (RenderedItem l_Item in page.Items)
            {
                RectangleF l_Box = new RectangleF((float)l_Item.X * factor, (float)l_Item.Y * factor, (float)l_Item.Width * factor, (float)l_Item.Height * factor);
                if (l_Item is RenderedText l_Text)
                {
                    Font l_Source = l_Text.Font ?? SystemFonts.DefaultFont;
                    using (Font l_Font = new Font(l_Source.FontFamily, l_Source.SizeInPoints * zoom, l_Source.Style, GraphicsUnit.Point))
                    using (StringFormat l_Format = ToStringFormat(l_Text.Align, l_Text.WordWrap))
                    using (Brush l_Brush = new SolidBrush(l_Text.Color.IsEmpty ? Color.Black : l_Text.Color))
                    {
                        graphics.DrawString(l_Text.Text, l_Font, l_Brush, l_Box, l_Format);
                    }
                    if (l_Text.Border) graphics.DrawRectangle(Pens.Black, l_Box.X, l_Box.Y, l_Box.Width, l_Box.Height);
                }
                else if (l_Item is RenderedImage l_Image)
                {
                    graphics.DrawImage(l_Image.Image, l_Image.Stretch ? l_Box : Fit(l_Image.Image.Size, l_Box));
                }
                else if (l_Item is RenderedShape l_Shape)
                {
                    if (!l_Shape.FillColor.IsEmpty && l_Shape.FillColor.A > 0)
                        using (Brush l_Brush = new SolidBrush(l_Shape.FillColor)) graphics.FillRectangle(l_Brush, l_Box);
                    using (Pen l_Pen = new Pen(l_Shape.LineColor.IsEmpty ? Color.Black : l_Shape.LineColor))
                        graphics.DrawRectangle(l_Pen, l_Box.X, l_Box.Y, l_Box.Width, l_Box.Height);
                }
                else if (l_Item is RenderedBarCode l_BarCode)
                {
                    PaintBarCode(graphics, l_BarCode, l_Box, zoom);
                }
            }
        }

        private static void PaintBarCode(Graphics graphics, RenderedBarCode barCode, RectangleF box, float zoom)
        {
            using (Font l_Font = new Font("Arial", 8f * zoom, GraphicsUnit.Point))
            {
                float l_TextHeight = barCode.ShowText || barCode.Modules == null ? l_Font.GetHeight(graphics) : 0f;
                if (barCode.Modules != null)
                {
                    float l_Module = box.Width / barCode.Modules.Sum();
                    float l_X = box.X;
                    for (int i = 0; i < barCode.Modules.Length; i++)
                    {
                        float l_Width = barCode.Modules[i] * l_Module;
                        if (i % 2 == 0) graphics.FillRectangle(Brushes.Black, l_X, box.Y, l_Width, Math.Max(1f, box.Height - l_TextHeight));
                        l_X += l_Width;
                    }
                }
                if (l_TextHeight > 0)
                {
                    using (StringFormat l_Format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                        graphics.DrawString(barCode.Code, l_Font, Brushes.Black, box, l_Format);
                }
            }
        }

        /// <summary>The box of an image kept in proportion and centred in a box.</summary>
        internal static RectangleF Fit(Size image, RectangleF box)
        {
            if (image.Width <= 0 || image.Height <= 0) return box;
            float l_Scale = Math.Min(box.Width / image.Width, box.Height / image.Height);
            float l_Width = image.Width * l_Scale;
            float l_Height = image.Height * l_Scale;
            return new RectangleF(box.X + (box.Width - l_Width) / 2, box.Y + (box.Height - l_Height) / 2, l_Width, l_Height);
        }

        internal static StringFormat ToStringFormat(ContentAlignment align, bool wordWrap)
        {
            StringFormat l_Format = new StringFormat();
            if (!wordWrap) l_Format.FormatFlags |= StringFormatFlags.NoWrap;
            l_Format.Trimming = StringTrimming.EllipsisCharacter;
            string l_Name = align.ToString();
            l_Format.Alignment = l_Name.EndsWith("Left") ? StringAlignment.Near : l_Name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
            l_Format.LineAlignment = l_Name.StartsWith("Top") ? StringAlignment.Near : l_Name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
            return l_Format;
        }
    }
    #endregion
}
