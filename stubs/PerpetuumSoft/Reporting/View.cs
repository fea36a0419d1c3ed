// Stand-in written for this program: the preview and designer windows of the report engine
// (PerpetuumSoft.Reporting.Preview, PerpetuumSoft.Reporting.View). The engine is not present; the
// preview shows the pages a report slot rendered from its data (print, PDF/CSV export, paging,
// zoom) and the designer is a plain editor of a template's objects (a tree and a property grid).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.Preview
{
    /// <summary>Shows one page of a rendered report at a zoom factor.</summary>
    public class ReportPreviewControl : Control
    {
        private RenderedDocument _document;
        private int _pageIndex;
        private float _zoom = 1f;

        public ReportPreviewControl()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>The report shown.</summary>
        public RenderedDocument Document
        {
            get { return _document; }
            set
            {
                _document = value;
                _pageIndex = 0;
                UpdateSize();
            }
        }

        /// <summary>Index of the page shown.</summary>
        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                if (_document == null || _document.Pages.Count == 0) return;
                _pageIndex = Math.Max(0, Math.Min(value, _document.Pages.Count - 1));
                UpdateSize();
            }
        }

        /// <summary>1 shows the page at its real size on the screen.</summary>
        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = Math.Max(0.1f, Math.Min(value, 8f));
                UpdateSize();
            }
        }

        private RenderedPage CurrentPage
        {
            get { return _document == null || _document.Pages.Count == 0 ? null : _document.Pages[_pageIndex]; }
        }

        private void UpdateSize()
        {
            RenderedPage l_Page = CurrentPage;
            if (l_Page != null)
            {
                using (Graphics l_Graphics = CreateGraphics())
                {
                    Size = new Size((int)(l_Page.Width / 300D * l_Graphics.DpiX * _zoom) + 20, (int)(l_Page.Height / 300D * l_Graphics.DpiY * _zoom) + 20);
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RenderedPage l_Page = CurrentPage;
            if (l_Page == null) return;
            float l_Width = (float)(l_Page.Width / 300D * e.Graphics.DpiX * _zoom);
            float l_Height = (float)(l_Page.Height / 300D * e.Graphics.DpiY * _zoom);
            e.Graphics.FillRectangle(Brushes.White, 10, 10, l_Width, l_Height);
            e.Graphics.DrawRectangle(Pens.Gray, 10, 10, l_Width, l_Height);
            var l_State = e.Graphics.Save();
            e.Graphics.TranslateTransform(10, 10);
            e.Graphics.SetClip(new RectangleF(0, 0, l_Width, l_Height));
            GdiPagePainter.Paint(e.Graphics, l_Page, e.Graphics.DpiX / 300f * _zoom, _zoom);
            e.Graphics.Restore(l_State);
        }
    }
}

namespace PerpetuumSoft.Reporting.View
{
    using PerpetuumSoft.Reporting.Preview;

    /// <summary>
    /// Shows a rendered report: page by page, with zoom, printing and export to PDF or CSV.
    /// </summary>
    public class PreviewForm : Form
    {
        #region Variable declarations
        private readonly ReportSlot _slot;
        private readonly ReportPreviewControl _preview = new ReportPreviewControl();
        private readonly ToolStripLabel _pageLabel = new ToolStripLabel();
        #endregion

        #region Constructors
        /// <summary>Shows the slot's rendering, rendering it first when it has none.</summary>
        public PreviewForm(ReportSlot slot)
            : this(slot, slot == null ? null : slot.RenderedDocument ?? slot.Render())
        {
        }

        internal PreviewForm(ReportSlot slot, RenderedDocument document)
        {
            _slot = slot;
            Text = "Preview" + (document == null || string.IsNullOrEmpty(document.Title) ? string.Empty : " - " + document.Title);
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;

            Panel l_Panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
            _preview.Location = new Point(0, 0);
            l_Panel.Controls.Add(_preview);

            ToolStrip l_Tools = new ToolStrip();
            l_Tools.Items.Add(new ToolStripButton("Print", null, (s, e) => PrintReport()));
            l_Tools.Items.Add(new ToolStripButton("Export...", null, (s, e) => ExportReport()));
            l_Tools.Items.Add(new ToolStripSeparator());
            l_Tools.Items.Add(new ToolStripButton("<", null, (s, e) => ShowPage(_preview.PageIndex - 1)));
            l_Tools.Items.Add(_pageLabel);
            l_Tools.Items.Add(new ToolStripButton(">", null, (s, e) => ShowPage(_preview.PageIndex + 1)));
            l_Tools.Items.Add(new ToolStripSeparator());
            l_Tools.Items.Add(new ToolStripButton("Zoom -", null, (s, e) => _preview.Zoom /= 1.25f));
            l_Tools.Items.Add(new ToolStripButton("Zoom +", null, (s, e) => _preview.Zoom *= 1.25f));
            l_Tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));

            Controls.Add(l_Panel);
            Controls.Add(l_Tools);

            _preview.Document = document;
            ShowPage(0);
        }
        #endregion

        #region Methods
        /// <summary>The report shown.</summary>
        public RenderedDocument Document
        {
            get { return _preview.Document; }
        }

        private void ShowPage(int index)
        {
            _preview.PageIndex = index;
            int l_Count = _preview.Document == null ? 0 : _preview.Document.Pages.Count;
            _pageLabel.Text = l_Count == 0 ? "No pages" : string.Format("Page {0} of {1}", _preview.PageIndex + 1, l_Count);
        }

        private void PrintReport()
        {
            if (_slot == null) return;
            using (PrintDialog l_Dialog = new PrintDialog())
            using (ReportPrintDocument l_Print = new ReportPrintDocument { Source = _slot })
            {
                l_Dialog.Document = l_Print;
                l_Dialog.UseEXDialog = true;
                if (l_Dialog.ShowDialog(this) == DialogResult.OK) l_Print.Print();
            }
        }

        private void ExportReport()
        {
            if (Document == null) return;
            using (SaveFileDialog l_Dialog = new SaveFileDialog { Filter = "PDF file (*.pdf)|*.pdf|CSV file (*.csv)|*.csv", FileName = Document.Title ?? "Report" })
            {
                if (l_Dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    ExportFilter.ForFile(l_Dialog.FileName).Export(Document, l_Dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// A plain template editor: the document's objects in a tree, the selected one's properties in a
    /// grid, buttons to add and delete objects, preview with the slot's data, and save to the slot.
    /// </summary>
    public class DesignerForm : Form
    {
        #region Variable declarations
        private readonly ReportSlot _slot;
        private readonly Document _document;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };
        private bool _changed;
        #endregion

        #region Constructors
        public DesignerForm(ReportSlot slot)
        {
            _slot = slot ?? throw new ArgumentNullException(nameof(slot));
            _document = slot.LoadReport();
            Text = "Report designer - " + (_document.Title ?? _document.Name ?? slot.ReportName);
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterParent;

            SplitContainer l_Split = new SplitContainer { Dock = DockStyle.Fill };
            l_Split.Panel1.Controls.Add(_tree);
            l_Split.Panel2.Controls.Add(_grid);

            ToolStrip l_Tools = new ToolStrip();
            ToolStripDropDownButton l_Add = new ToolStripDropDownButton("Add");
            l_Add.DropDownItems.Add("Page", null, (s, e) => AddPage());
            foreach (Type l_Type in new[] { typeof(PageHeader), typeof(PageFooter), typeof(DataBand), typeof(DataBandHeader), typeof(Detail), typeof(DataBandFooter), typeof(DOM.TextBox), typeof(Picture), typeof(Shape), typeof(BarCode) })
            {
                Type l_Kind = l_Type;
                l_Add.DropDownItems.Add(l_Type.Name, null, (s, e) => AddControl(l_Kind));
            }
            l_Tools.Items.Add(l_Add);
            l_Tools.Items.Add(new ToolStripButton("Add fields", null, (s, e) => AddFields()) { ToolTipText = "Adds a caption header and a detail with one text box per field of the selected data band's data source." });
            l_Tools.Items.Add(new ToolStripButton("Delete", null, (s, e) => DeleteSelected()));
            l_Tools.Items.Add(new ToolStripSeparator());
            l_Tools.Items.Add(new ToolStripButton("Preview", null, (s, e) => PreviewDocument()));
            l_Tools.Items.Add(new ToolStripButton("Save", null, (s, e) => SaveDocument()));
            l_Tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));

            Controls.Add(l_Split);
            Controls.Add(l_Tools);
            l_Split.SplitterDistance = 360;

            _tree.AfterSelect += (s, e) => _grid.SelectedObject = e.Node == null ? null : e.Node.Tag;
            _grid.PropertyValueChanged += (s, e) =>
            {
                _changed = true;
                if (_tree.SelectedNode != null) _tree.SelectedNode.Text = Describe(_tree.SelectedNode.Tag);
            };
            FormClosing += DesignerForm_FormClosing;
            FillTree(_document);
        }
        #endregion

        #region Methods
        /// <summary>The document being edited.</summary>
        public Document Document
        {
            get { return _document; }
        }

        private void FillTree(object select)
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            TreeNode l_Root = new TreeNode(Describe(_document)) { Tag = _document };
            foreach (Page l_Page in _document.Pages) l_Root.Nodes.Add(NodeOf(l_Page));
            foreach (Parameter l_Parameter in _document.Parameters) l_Root.Nodes.Add(new TreeNode(Describe(l_Parameter)) { Tag = l_Parameter });
            foreach (Data.DocumentDataSource l_Source in _document.DataSources) l_Root.Nodes.Add(new TreeNode(Describe(l_Source)) { Tag = l_Source });
            _tree.Nodes.Add(l_Root);
            _tree.ExpandAll();
            _tree.EndUpdate();
            _tree.SelectedNode = FindNode(_tree.Nodes, select) ?? l_Root;
        }

        private static TreeNode NodeOf(ReportControl control)
        {
            TreeNode l_Node = new TreeNode(Describe(control)) { Tag = control };
            if (control is ContainerReportControl l_Container)
                foreach (ReportControl l_Child in l_Container.Controls) l_Node.Nodes.Add(NodeOf(l_Child));
            return l_Node;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode l_Node in nodes)
            {
                if (ReferenceEquals(l_Node.Tag, tag)) return l_Node;
                TreeNode l_Found = FindNode(l_Node.Nodes, tag);
                if (l_Found != null) return l_Found;
            }
            return null;
        }

        private static string Describe(object value)
        {
            if (value is ReportControl l_Control) return string.Format("{0}: {1}", l_Control.GetType().Name, l_Control.Name);
            if (value is Parameter l_Parameter) return "Parameter: " + l_Parameter.Name;
            if (value is Data.DocumentDataSource l_Source) return "Data source: " + l_Source.Name;
            return Convert.ToString(value);
        }

        private void AddPage()
        {
            Page l_Page = new Page { Name = "page" + (_document.Pages.Count + 1) };
            _document.Pages.Add(l_Page);
            _changed = true;
            FillTree(l_Page);
        }

        private void AddControl(Type type)
        {
            ContainerReportControl l_Container = null;
            for (TreeNode l_Node = _tree.SelectedNode; l_Node != null && l_Container == null; l_Node = l_Node.Parent)
                l_Container = l_Node.Tag as ContainerReportControl;
            if (l_Container == null) l_Container = _document.Pages.FirstOrDefault();
            if (l_Container == null)
            {
                MessageBox.Show(this, "Add a page first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ReportControl l_Control = (ReportControl)Activator.CreateInstance(type);
            l_Control.Name = char.ToLowerInvariant(type.Name[0]) + type.Name.Substring(1) + (l_Container.Controls.Count + 1);
            if (l_Control is ReportBand || l_Control is DataBand)
            {
                Page l_Page = l_Container as Page;
                double l_Width = l_Page == null ? l_Container.Size.X : l_Page.GetPageSize().X - l_Page.Margins.Left - l_Page.Margins.Right;
                l_Control.Size = new Framework.Drawing.Vector(l_Width, l_Control.Size.Y * 2);
            }
            l_Container.Controls.Add(l_Control);
            _changed = true;
            FillTree(l_Control);
        }

        /// <summary>
        /// Gives the selected data band a header of captions and a detail of bound text boxes, one
        /// per field of its data source, side by side across the band's width.
        /// </summary>
        private void AddFields()
        {
            DataBand l_Band = null;
            for (TreeNode l_Node = _tree.SelectedNode; l_Node != null && l_Band == null; l_Node = l_Node.Parent)
                l_Band = l_Node.Tag as DataBand;
            if (l_Band == null)
            {
                MessageBox.Show(this, "Select a data band first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string[] l_Fields;
            try
            {
                l_Fields = ReportRenderer.GetFieldNames(_document, _slot.Manager == null ? null : _slot.Manager.DataSources, l_Band.DataSource);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (l_Fields.Length == 0)
            {
                MessageBox.Show(this, string.Format("The data source \"{0}\" gives no fields.", l_Band.DataSource), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Page l_Page = null;
            for (ReportControl l_Parent = l_Band.Parent; l_Parent != null && l_Page == null; l_Parent = l_Parent.Parent) l_Page = l_Parent as Page;
            double l_Width = l_Page == null ? l_Band.Size.X : l_Page.GetPageSize().X - l_Page.Margins.Left - l_Page.Margins.Right;
            double l_Height = Framework.Drawing.Unit.Convert(0.6, Framework.Drawing.Unit.Centimeter, Framework.Drawing.Unit.InternalUnit);
            double l_Cell = l_Width / l_Fields.Length;

            DataBandHeader l_Header = new DataBandHeader { Name = l_Band.Name + "Header", Size = new Framework.Drawing.Vector(l_Width, l_Height) };
            Detail l_Detail = new Detail { Name = l_Band.Name + "Detail", Size = new Framework.Drawing.Vector(l_Width, l_Height) };
            for (int i = 0; i < l_Fields.Length; i++)
            {
                Framework.Drawing.Vector l_Location = new Framework.Drawing.Vector(i * l_Cell, 0);
                Framework.Drawing.Vector l_Size = new Framework.Drawing.Vector(l_Cell, l_Height);
                l_Header.Controls.Add(new DOM.TextBox { Name = "caption" + (i + 1), Text = l_Fields[i], Location = l_Location, Size = l_Size, Font = new Font("Arial", 9f, FontStyle.Bold) });
                DOM.TextBox l_Value = new DOM.TextBox { Name = "field" + (i + 1), Location = l_Location, Size = l_Size };
                l_Value.DataBindings.Add(new ReportDataBinding("Value", string.Format("{0}[\"{1}\"]", l_Band.Name, l_Fields[i])));
                l_Detail.Controls.Add(l_Value);
            }
            l_Band.Controls.Add(l_Header);
            l_Band.Controls.Add(l_Detail);
            _changed = true;
            FillTree(l_Detail);
        }

        private void DeleteSelected()
        {
            TreeNode l_Node = _tree.SelectedNode;
            if (l_Node == null || l_Node.Parent == null) return;
            object l_Parent = l_Node.Parent.Tag;
            if (l_Node.Tag is Page l_Page) _document.Pages.Remove(l_Page);
            else if (l_Node.Tag is Parameter l_Parameter) _document.Parameters.Remove(l_Parameter);
            else if (l_Node.Tag is Data.DocumentDataSource l_Source) _document.DataSources.Remove(l_Source);
            else if (l_Node.Tag is ReportControl l_Control && l_Parent is ContainerReportControl l_Container) l_Container.Controls.Remove(l_Control);
            _changed = true;
            FillTree(l_Parent);
        }

        private void PreviewDocument()
        {
            try
            {
                RenderedDocument l_Rendered = ReportRenderer.Render(_document, _slot.Manager == null ? null : _slot.Manager.DataSources);
                using (PreviewForm l_Form = new PreviewForm(null, l_Rendered)) l_Form.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveDocument()
        {
            _slot.SaveReport(_document);
            _changed = false;
        }

        private void DesignerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_changed) return;
            DialogResult l_Answer = MessageBox.Show(this, "Save the changes to the template?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (l_Answer == DialogResult.Cancel) e.Cancel = true;
            else if (l_Answer == DialogResult.Yes) SaveDocument();
        }
        #endregion
    }
}
