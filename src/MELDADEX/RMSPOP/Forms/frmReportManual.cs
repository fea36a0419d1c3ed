using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Preview;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Preview of a label report printed on a sheet that is partly used: the labels start at the
    /// row and column given (<see cref="SetParameters"/>), the places before it are left blank.
    /// The caller fills the data sources of <see cref="GetManager"/>, names the template
    /// (<see cref="SetPath"/>) and refreshes the viewer.
    /// </summary>
    public class frmReportManual : Form
    {
        /// <summary>The data source whose first table holds one row a label.</summary>
        private const string LABEL_SOURCE = "NewDataset";

        private readonly ReportManager _manager;
        private readonly FileReportSlot _slot;
        private readonly ManualViewer _viewer;
        private System.ComponentModel.IContainer components = null;

        public frmReportManual()
        {
            components = new System.ComponentModel.Container();
            _manager = new ReportManager(components);
            _slot = new FileReportSlot(components);
            _manager.Reports.Add(_slot);
            _manager.GetReportParameter += Manager_GetReportParameter;
            _viewer = new ManualViewer(this) { Location = new Point(0, 0) };
            Panel l_Scroll = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
            l_Scroll.Controls.Add(_viewer);
            ToolStrip l_Tools = new ToolStrip();
            l_Tools.Items.Add(new ToolStripButton(AppResource.ATN_Print, null, (o, e) => PrintLabels()));
            l_Tools.Items.Add(new ToolStripButton(AppResource.LBL_EXPORT_TO_PDF, null, (o, e) => SaveLabels()));
            l_Tools.Items.Add(new ToolStripButton("<", null, (o, e) => _viewer.PageIndex--));
            l_Tools.Items.Add(new ToolStripButton(">", null, (o, e) => _viewer.PageIndex++));
            l_Tools.Items.Add(new ToolStripButton(AppResource.CMD_CLOSE, null, (o, e) => Close()));
            Controls.Add(l_Scroll);
            Controls.Add(l_Tools);
            Text = AppResource.LBL_PREVIEW ?? "Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Labels a row of the sheet.</summary>
        private int _labelsPerRow = 1;
        /// <summary>Rows of labels on a sheet.</summary>
        private int _rowsPerSheet = 1;
        /// <summary>Row (from 1) of the first label to print.</summary>
        private int _startRow = 1;
        /// <summary>Column (from 1) of the first label to print.</summary>
        private int _startColumn = 1;

        /// <summary>The report manager whose data sources fill the labels.</summary>
        public ReportManager GetManager()
        {
            return _manager;
        }

        /// <summary>The viewer; its RefreshReport renders the labels.</summary>
        public ManualViewer GetViewer()
        {
            return _viewer;
        }

        /// <summary>The label template file.</summary>
        public void SetPath(string path)
        {
            _slot.FilePath = path;
        }

        /// <summary>The sheet's layout and the place of the first label.</summary>
        public void SetParameters(int labelsPerRow, int rowsPerSheet, int startRow, int startColumn)
        {
            _labelsPerRow = Math.Max(1, labelsPerRow);
            _rowsPerSheet = Math.Max(1, rowsPerSheet);
            _startRow = Math.Max(1, startRow);
            _startColumn = Math.Max(1, startColumn);
        }

        /// <summary>Places left blank before the first label (at most a sheet less one).</summary>
        private int BlankLabels
        {
            get
            {
                int l_Blank = (_startRow - 1) * _labelsPerRow + (_startColumn - 1);
                return Math.Max(0, Math.Min(l_Blank, _labelsPerRow * _rowsPerSheet - 1));
            }
        }

        /// <summary>
        /// A label laid out by its script (the label designer's) takes the sheet's labels a row
        /// and rows a sheet; it starts in the first place, the places skipped being blank labels.
        /// </summary>
        private void Manager_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            if (e.Parameters["rowLength"] == null || e.Parameters["rowLimit"] == null)
                return;
            e.Parameters["startRow"].Value = 0;
            e.Parameters["startColumn"].Value = 0;
            e.Parameters["rowLength"].Value = _labelsPerRow - 1;
            e.Parameters["rowLimit"].Value = _rowsPerSheet;
        }

        /// <summary>
        /// Renders the template: the label rows get as many blank rows before them as there are
        /// places to skip.
        /// </summary>
        private void Render()
        {
            DataSet l_Labels = _manager.DataSources[LABEL_SOURCE] as DataSet;
            if (l_Labels != null && l_Labels.Tables.Count > 0 && BlankLabels > 0)
            {
                DataSet l_Copy = l_Labels.Copy();
                DataTable l_Table = l_Copy.Tables[0];
                foreach (DataColumn l_Col in l_Table.Columns)
                    l_Col.AllowDBNull = true;
                l_Table.PrimaryKey = new DataColumn[0];
                for (int i = 0; i < BlankLabels; i++)
                    l_Table.Rows.InsertAt(l_Table.NewRow(), 0);
                _manager.DataSources[LABEL_SOURCE] = l_Copy;
                try
                {
                    _slot.RenderDocument();
                }
                finally
                {
                    _manager.DataSources[LABEL_SOURCE] = l_Labels;
                }
            }
            else
                _slot.RenderDocument();
        }

        /// <summary>Prints the labels shown on the printer chosen in the print dialog.</summary>
        private void PrintLabels()
        {
            using (PrintDialog l_Dialog = new PrintDialog())
            using (ReportPrintDocument l_Print = new ReportPrintDocument { Source = _slot })
            {
                l_Dialog.Document = l_Print;
                l_Dialog.UseEXDialog = true;
                if (l_Dialog.ShowDialog(this) == DialogResult.OK)
                    l_Print.Print();
            }
        }

        /// <summary>Saves the labels shown as a PDF file chosen in the save dialog.</summary>
        private void SaveLabels()
        {
            using (SaveFileDialog l_Dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", FileName = Text + ".pdf" })
            {
                if (_viewer.Document != null && l_Dialog.ShowDialog(this) == DialogResult.OK)
                    PerpetuumSoft.Reporting.Export.ExportFilter.ForFile(l_Dialog.FileName).Export(_viewer.Document, l_Dialog.FileName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The preview of the labels.</summary>
        public class ManualViewer : ReportPreviewControl
        {
            private readonly frmReportManual _owner;

            internal ManualViewer(frmReportManual owner)
            {
                _owner = owner;
            }

            /// <summary>Renders the labels again and shows the first page.</summary>
            public void RefreshReport()
            {
                _owner.Render();
                Document = _owner._slot.RenderedDocument;
            }
        }
    }
}
