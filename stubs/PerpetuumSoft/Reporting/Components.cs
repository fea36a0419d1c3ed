// Stand-in written for this program: the components of the report engine
// (PerpetuumSoft.Reporting.Components): the report manager with its named data sources and report
// slots, the file report slot that loads and saves a template file, and a print document for a
// rendered report. The engine is not present; these are this program's own small replacements
// that fill a report from the data given and preview, print or export it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Framework.Serialization;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.Components
{
    #region Data sources
    /// <summary>One named data source of a report manager.</summary>
    public class ObjectPointer
    {
        public ObjectPointer(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Named data sources (data sets, tables, views, lists or objects); names compare without case.
    /// </summary>
    public class ObjectPointerCollection : IEnumerable<ObjectPointer>
    {
        private readonly List<ObjectPointer> _items = new List<ObjectPointer>();

        public ObjectPointerCollection(string[] names, object[] values)
        {
            names = names ?? new string[0];
            values = values ?? new object[0];
            if (names.Length != values.Length) throw new ArgumentException("Each data source name needs one object.");
            for (int i = 0; i < names.Length; i++) Add(names[i], values[i]);
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>The object of that name, or null.</summary>
        public object this[string name]
        {
            get
            {
                ObjectPointer l_Item = Find(name);
                return l_Item == null ? null : l_Item.Value;
            }
            set { Add(name, value); }
        }

        /// <summary>Adds a data source; one of the same name is replaced.</summary>
        public void Add(string name, object value)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("A data source needs a name.", nameof(name));
            ObjectPointer l_Item = Find(name);
            if (l_Item != null) l_Item.Value = value;
            else _items.Add(new ObjectPointer(name, value));
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        public bool Remove(string name)
        {
            ObjectPointer l_Item = Find(name);
            return l_Item != null && _items.Remove(l_Item);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator<ObjectPointer> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private ObjectPointer Find(string name)
        {
            return _items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
    #endregion

    #region Report parameters
    /// <summary>Gives the parameters of a report about to be rendered, to set their values.</summary>
    public class GetReportParameterEventArgs : EventArgs
    {
        public GetReportParameterEventArgs(ReportSlot slot, ParameterCollection parameters)
        {
            Slot = slot;
            Parameters = parameters;
        }

        /// <summary>The slot being rendered.</summary>
        public ReportSlot Slot { get; }

        public ParameterCollection Parameters { get; }
    }

    public delegate void GetReportParameterEventHandler(object sender, GetReportParameterEventArgs e);
    #endregion

    #region Report manager
    /// <summary>
    /// Holds the data sources and the report slots that render with them.
    /// </summary>
    public class ReportManager : Component
    {
        private ObjectPointerCollection _dataSources = new ObjectPointerCollection(new string[0], new object[0]);

        public ReportManager()
        {
            Reports = new ReportSlotCollection(this);
        }

        public ReportManager(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The named data sources the reports are filled from.</summary>
        public ObjectPointerCollection DataSources
        {
            get { return _dataSources; }
            set { _dataSources = value ?? new ObjectPointerCollection(new string[0], new object[0]); }
        }

        /// <summary>The report slots of this manager.</summary>
        public ReportSlotCollection Reports { get; }

        /// <summary>The form that owns the preview and designer windows.</summary>
        public Form OwnerForm { get; set; }

        /// <summary>Raised before a report renders, to set its parameter values.</summary>
        public event GetReportParameterEventHandler GetReportParameter;

        internal void OnGetReportParameter(ReportSlot slot, ParameterCollection parameters)
        {
            GetReportParameter?.Invoke(this, new GetReportParameterEventArgs(slot, parameters));
        }
    }

    /// <summary>The report slots of a manager.</summary>
    public class ReportSlotCollection : Collection<ReportSlot>
    {
        private readonly ReportManager _owner;

        internal ReportSlotCollection(ReportManager owner)
        {
            _owner = owner;
        }

        public void AddRange(ReportSlot[] slots)
        {
            foreach (ReportSlot l_Slot in slots) Add(l_Slot);
        }

        protected override void InsertItem(int index, ReportSlot item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (Contains(item)) return;
            item.Manager = _owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (this[index].Manager == _owner) this[index].Manager = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (ReportSlot l_Slot in this)
                if (l_Slot.Manager == _owner) l_Slot.Manager = null;
            base.ClearItems();
        }
    }
    #endregion

    #region Report slots
    /// <summary>Something that can render a report.</summary>
    public interface IReportSource
    {
        /// <summary>The last rendering, or null.</summary>
        RenderedDocument RenderedDocument { get; }

        /// <summary>Renders the report.</summary>
        void RenderDocument();
    }

    /// <summary>
    /// A report template and its rendering: loads the template, renders it with its manager's data
    /// sources, previews, prints, exports or opens it in the designer.
    /// </summary>
    public abstract class ReportSlot : Component, IReportSource
    {
        protected ReportSlot()
        {
        }

        protected ReportSlot(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public string ReportName { get; set; }

        /// <summary>The script class type of the report (kept; scripts are not run).</summary>
        public Type ReportScriptType { get; set; }

        /// <summary>The manager whose data sources fill this report.</summary>
        [Browsable(false)]
        public ReportManager Manager { get; internal set; }

        /// <summary>The last rendering, or null.</summary>
        [Browsable(false)]
        public RenderedDocument RenderedDocument { get; private set; }

        /// <summary>Raised when RenderDocument has finished.</summary>
        public event EventHandler RenderCompleted;

        /// <summary>Loads the template.</summary>
        public abstract Document LoadReport();

        /// <summary>Saves the template.</summary>
        public abstract void SaveReport(Document document);

        /// <summary>
        /// Renders the template with the manager's data sources (parameters set through the
        /// manager's GetReportParameter first) and raises RenderCompleted.
        /// </summary>
        public void RenderDocument()
        {
            Render();
            RenderCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Renders without raising RenderCompleted.</summary>
        internal RenderedDocument Render()
        {
            Document l_Document = LoadReport();
            foreach (Parameter l_Parameter in l_Document.Parameters)
                if (l_Parameter.Value == null) l_Parameter.Value = l_Parameter.DefaultValue;
            Manager?.OnGetReportParameter(this, l_Document.Parameters);
            RenderedDocument = ReportRenderer.Render(l_Document, Manager == null ? null : Manager.DataSources);
            if (string.IsNullOrEmpty(RenderedDocument.Title)) RenderedDocument.Title = ReportName;
            return RenderedDocument;
        }

        /// <summary>Renders the report and shows it in a preview window.</summary>
        public void ShowPreview()
        {
            Render();
            using (PerpetuumSoft.Reporting.View.PreviewForm l_Form = new PerpetuumSoft.Reporting.View.PreviewForm(this))
            {
                l_Form.ShowDialog(Manager == null ? null : Manager.OwnerForm);
            }
        }

        /// <summary>
        /// Renders the report and writes it to a file: a PDF for ".pdf", comma-separated text for
        /// ".csv".
        /// </summary>
        public void Export(string fileName)
        {
            ExportFilter l_Filter = ExportFilter.ForFile(fileName);
            l_Filter.Export(RenderedDocument ?? Render(), fileName);
        }

        /// <summary>Opens the template in the designer window; the designer saves it back.</summary>
        public void DesignTemplate()
        {
            using (PerpetuumSoft.Reporting.View.DesignerForm l_Form = new PerpetuumSoft.Reporting.View.DesignerForm(this))
            {
                l_Form.ShowDialog(Manager == null ? null : Manager.OwnerForm);
            }
        }
    }

    /// <summary>A report slot whose template is a file.</summary>
    public class FileReportSlot : ReportSlot
    {
        public FileReportSlot()
        {
        }

        public FileReportSlot(IContainer container)
            : base(container)
        {
        }

        /// <summary>The template file.</summary>
        public string FilePath { get; set; }

        /// <summary>Reads the template file.</summary>
        public override Document LoadReport()
        {
            if (string.IsNullOrEmpty(FilePath)) throw new InvalidOperationException("The report slot has no file path.");
            return XSerializationManager.Read(FilePath);
        }

        /// <summary>Writes the template file (its folder must exist).</summary>
        public override void SaveReport(Document document)
        {
            if (string.IsNullOrEmpty(FilePath)) throw new InvalidOperationException("The report slot has no file path.");
            XSerializationManager.Write(document, FilePath);
        }
    }
    #endregion

    #region Printing
    /// <summary>
    /// Prints the rendering of a report slot (rendering it first when it has none), one sheet per
    /// rendered page.
    /// </summary>
    public class ReportPrintDocument : PrintDocument
    {
        private RenderedDocument _document;
        private int _next;

        /// <summary>The slot whose rendering is printed.</summary>
        public ReportSlot Source { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (Source == null) throw new InvalidOperationException("The print document has no source.");
            _document = Source.RenderedDocument ?? Source.Render();
            _next = 0;
            if (!string.IsNullOrEmpty(_document.Title)) DocumentName = _document.Title;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            if (_document != null && _next < _document.Pages.Count)
            {
                RenderedPage l_Page = _document.Pages[_next];
                // PaperSize is in hundredths of an inch; InternalUnit is 1/300 inch.
                e.PageSettings.PaperSize = new PaperSize("Report", (int)Math.Round(l_Page.Width / 3), (int)Math.Round(l_Page.Height / 3));
                e.PageSettings.Landscape = false;
            }
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (_document == null || _document.Pages.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }
            // Drawn in points: Mono's GDI+ clips text on a printer surface measured in hundredths
            // of an inch to a smaller box than given (the text of a line is left out).
            e.Graphics.PageUnit = GraphicsUnit.Point;
            GdiPagePainter.Paint(e.Graphics, _document.Pages[_next], 72f / 300f, 1f);
            _next++;
            e.HasMorePages = _next < _document.Pages.Count;
        }
    }
    #endregion
}
