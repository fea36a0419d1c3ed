// Stand-in written for this program: the report object model of the report engine
// (PerpetuumSoft.Reporting.DOM): a document of pages, bands (page header/footer, data bands with
// their header, detail and footer) and controls (text boxes, pictures, shapes, barcodes), its
// parameters and data bindings. The engine is not present; this is this program's own small model,
// saved and loaded as XML by XSerializationManager and filled by ReportRenderer.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Data;

namespace PerpetuumSoft.Reporting.DOM
{
    #region Enumerations
    /// <summary>The language of a document's scripts.</summary>
    public enum ScriptLanguage
    {
        CSharp = 0,
        VbNET = 1
    }

    /// <summary>Paper sizes of a page; Custom takes the page's CustomSize.</summary>
    public enum PaperKind
    {
        Custom = 0,
        A4 = 1,
        A3 = 2,
        A5 = 3,
        Letter = 4,
        Legal = 5
    }

    /// <summary>Orientation of a page.</summary>
    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }
    #endregion

    #region Document
    /// <summary>
    /// A report template: its pages, parameters and data sources. Lengths are in InternalUnit;
    /// MetricUnit is the unit the template's author measures in.
    /// </summary>
    public class Document
    {
        public Document()
        {
            Pages = new PageCollection(this);
            Parameters = new ParameterCollection();
            DataSources = new DocumentDataSourceCollection();
            MetricUnit = Unit.Centimeter;
            GridStep = 0.25D;
        }

        public string Name { get; set; }

        public string Title { get; set; }

        public bool IsTemplate { get; set; }

        public ScriptLanguage ScriptLanguage { get; set; }

        /// <summary>The unit the author measures in (kept by its name in the file).</summary>
        [XmlIgnore, Browsable(false)]
        public Unit MetricUnit { get; set; }

        /// <summary>Name of MetricUnit, for the file and the designer.</summary>
        public string MetricUnitName
        {
            get { return MetricUnit == null ? Unit.Centimeter.Name : MetricUnit.Name; }
            set { MetricUnit = Unit.FromName(value) ?? Unit.Centimeter; }
        }

        /// <summary>The designer's grid step, in MetricUnit.</summary>
        public double GridStep { get; set; }

        /// <summary>Namespaces the scripts import. Scripts are kept, not run, by this stand-in.</summary>
        public string Imports { get; set; }

        /// <summary>Script shared by the document. Kept, not run.</summary>
        public string CommonScript { get; set; }

        /// <summary>Script run before the document is generated. Kept, not run.</summary>
        public string GenerateScript { get; set; }

        public PageCollection Pages { get; }

        public ParameterCollection Parameters { get; }

        public DocumentDataSourceCollection DataSources { get; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Title) ? Name ?? "Document" : Title;
        }
    }

    /// <summary>The pages of a document.</summary>
    public class PageCollection : Collection<Page>
    {
        private readonly Document _owner;

        internal PageCollection(Document owner)
        {
            _owner = owner;
        }

        /// <summary>The page with that name, or null.</summary>
        public Page this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        protected override void InsertItem(int index, Page item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            item.Document = _owner;
            base.InsertItem(index, item);
        }
    }
    #endregion

    #region Parameters and bindings
    /// <summary>A report parameter: its default value and, while rendering, its value.</summary>
    public class Parameter
    {
        public string Name { get; set; }

        /// <summary>Type name of the value, e.g. "System.Int32".</summary>
        public string ParameterType { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>The value for this rendering; null means DefaultValue.</summary>
        [XmlIgnore]
        public object Value { get; set; }

        public override string ToString()
        {
            return Name ?? "Parameter";
        }
    }

    /// <summary>The parameters of a document, by position or by name (any case).</summary>
    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter with that name (any case), or null.</summary>
        public Parameter this[string name]
        {
            get { return Find(name); }
        }

        /// <summary>The parameter with that name, or null.</summary>
        public Parameter Find(string name)
        {
            return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// Binds a control's property (e.g. "Value" of a text box, "Image" of a picture, "Code" of a
    /// barcode) to an expression: a string literal, a number, PageNumber, PageCount, Now,
    /// GetParameter("name"), dataBand["Column"] or GetData("source.Column"), joined by '+'.
    /// </summary>
    public class ReportDataBinding
    {
        public ReportDataBinding()
        {
        }

        public ReportDataBinding(string propertyName, string expression)
        {
            PropertyName = propertyName;
            Expression = expression;
        }

        public string PropertyName { get; set; }

        public string Expression { get; set; }

        public override string ToString()
        {
            return PropertyName + " = " + Expression;
        }
    }

    /// <summary>The data bindings of a control.</summary>
    public class ReportDataBindingCollection : Collection<ReportDataBinding>
    {
        /// <summary>The binding of that property, or null.</summary>
        public ReportDataBinding this[string propertyName]
        {
            get { return this.FirstOrDefault(b => string.Equals(b.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)); }
        }
    }
    #endregion

    #region Controls
    /// <summary>
    /// A control of a report: its name, place and size (InternalUnit, relative to its container).
    /// </summary>
    public abstract class ReportControl
    {
        protected ReportControl()
        {
            Location = new Vector(0, 0);
            Size = new Vector(Unit.Convert(3, Unit.Centimeter, Unit.InternalUnit), Unit.Convert(0.6, Unit.Centimeter, Unit.InternalUnit));
            Visible = true;
            DataBindings = new ReportDataBindingCollection();
        }

        public string Name { get; set; }

        public Vector Location { get; set; }

        public Vector Size { get; set; }

        public bool Visible { get; set; }

        /// <summary>The container this control is in.</summary>
        [XmlIgnore, Browsable(false)]
        public ReportControl Parent { get; internal set; }

        public ReportDataBindingCollection DataBindings { get; }

        /// <summary>The document this control belongs to.</summary>
        [XmlIgnore, Browsable(false)]
        public virtual Document Document
        {
            get { return Parent == null ? null : Parent.Document; }
            internal set { }
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, GetType().Name);
        }
    }

    /// <summary>A control that holds other controls.</summary>
    public abstract class ContainerReportControl : ReportControl
    {
        protected ContainerReportControl()
        {
            Controls = new ReportControlCollection(this);
        }

        public ReportControlCollection Controls { get; }
    }

    /// <summary>The controls of a container, by position or by name.</summary>
    public class ReportControlCollection : Collection<ReportControl>
    {
        private readonly ReportControl _owner;

        internal ReportControlCollection(ReportControl owner)
        {
            _owner = owner;
        }

        /// <summary>The control with that name, or null.</summary>
        public ReportControl this[string name]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        protected override void InsertItem(int index, ReportControl item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            item.Parent = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ReportControl item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            item.Parent = _owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>
    /// A page: its paper, margins and the bands and controls on it. A page with a CustomSize (or
    /// PaperKind Custom) takes that size; otherwise its paper's size, turned for Landscape.
    /// </summary>
    public class Page : ContainerReportControl
    {
        private Document _document;

        public Page()
        {
            PaperKind = PaperKind.A4;
            Margins = new Margins(1, 1, 1, 1).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
        }

        [XmlIgnore, Browsable(false)]
        public override Document Document
        {
            get { return _document; }
            internal set { _document = value; }
        }

        public PaperKind PaperKind { get; set; }

        public PageOrientation Orientation { get; set; }

        /// <summary>The page size when it is not a standard paper, or null.</summary>
        public Vector CustomSize { get; set; }

        public Margins Margins { get; set; }

        /// <summary>Script that builds the page by hand. Kept, not run, by this stand-in.</summary>
        public string ManualBuildScript { get; set; }

        /// <summary>Free text kept with the page.</summary>
        public string Tag { get; set; }

        /// <summary>The page's size in InternalUnit, orientation applied.</summary>
        public Vector GetPageSize()
        {
            Vector l_Size;
            if (CustomSize != null && (PaperKind == PaperKind.Custom || CustomSize.X > 0 && CustomSize.Y > 0))
                return CustomSize;
            switch (PaperKind)
            {
                case PaperKind.A3: l_Size = new Vector(29.7, 42.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit); break;
                case PaperKind.A5: l_Size = new Vector(14.8, 21.0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit); break;
                case PaperKind.Letter: l_Size = new Vector(8.5, 11.0).ConvertUnits(Unit.Inch, Unit.InternalUnit); break;
                case PaperKind.Legal: l_Size = new Vector(8.5, 14.0).ConvertUnits(Unit.Inch, Unit.InternalUnit); break;
                default: l_Size = new Vector(21.0, 29.7).ConvertUnits(Unit.Centimeter, Unit.InternalUnit); break;
            }
            return Orientation == PageOrientation.Landscape ? new Vector(l_Size.Y, l_Size.X) : l_Size;
        }
    }

    /// <summary>A horizontal band: a strip of controls laid out as one block.</summary>
    public abstract class ReportBand : ContainerReportControl
    {
        /// <summary>The band grows to fit text that needs more room.</summary>
        public bool CanGrow { get; set; }

        /// <summary>The band shrinks when its content needs less room.</summary>
        public bool CanShrink { get; set; }

        /// <summary>Script run as the band is generated. Kept, not run, by this stand-in.</summary>
        public string GenerateScript { get; set; }
    }

    /// <summary>Printed at the top of every page.</summary>
    public class PageHeader : ReportBand
    {
    }

    /// <summary>Printed at the bottom of every page.</summary>
    public class PageFooter : ReportBand
    {
    }

    /// <summary>Printed once per record of its data band.</summary>
    public class Detail : ReportBand
    {
    }

    /// <summary>Printed once before the records of its data band.</summary>
    public class DataBandHeader : ReportBand
    {
    }

    /// <summary>Printed once after the records of its data band.</summary>
    public class DataBandFooter : ReportBand
    {
    }

    /// <summary>
    /// Repeats its detail bands for each record of a data source, in ColumnsCount columns
    /// ColumnsGap apart (filled top to bottom, then left to right).
    /// </summary>
    public class DataBand : ContainerReportControl
    {
        public DataBand()
        {
            ColumnsCount = 1;
        }

        /// <summary>
        /// Name of the data: a data source of the report manager or of the document, optionally
        /// followed by ".Table" for a table of a data set.
        /// </summary>
        public string DataSource { get; set; }

        public int ColumnsCount { get; set; }

        public double ColumnsGap { get; set; }
    }

    /// <summary>A text, either fixed (Text) or bound ("Value" binding).</summary>
    public class TextBox : ReportControl
    {
        public TextBox()
        {
            Text = string.Empty;
            TextAlign = ContentAlignment.TopLeft;
            Font = new Font("Arial", 9f);
            TextColor = Color.Black;
        }

        public string Text { get; set; }

        /// <summary>.NET format string for a bound value, e.g. "{0:N2}".</summary>
        public string TextFormat { get; set; }

        public ContentAlignment TextAlign { get; set; }

        public Font Font { get; set; }

        public Color TextColor { get; set; }

        public bool WordWrap { get; set; }

        /// <summary>Draws a thin frame around the text.</summary>
        public bool Border { get; set; }
    }

    /// <summary>An image, either fixed (Image) or bound ("Image" binding to bytes or a file path).</summary>
    public class Picture : ReportControl
    {
        [XmlIgnore]
        public Image Image { get; set; }

        /// <summary>Stretch the image to the control's size instead of keeping its proportions.</summary>
        public bool Stretch { get; set; }
    }

    /// <summary>A rectangle frame (hidden shapes only reserve room).</summary>
    public class Shape : ReportControl
    {
        public Shape()
        {
            LineColor = Color.Black;
        }

        public Color LineColor { get; set; }

        public Color FillColor { get; set; }
    }

    /// <summary>A barcode of a code, fixed (Code) or bound ("Code" binding).</summary>
    public class BarCode : ReportControl
    {
        public BarCode()
        {
            BarCodeType = BarCodeType.Code39;
            ShowText = true;
        }

        public string Code { get; set; }

        public BarCodeType BarCodeType { get; set; }

        /// <summary>Prints the code in text under the bars.</summary>
        public bool ShowText { get; set; }
    }
    #endregion
}
