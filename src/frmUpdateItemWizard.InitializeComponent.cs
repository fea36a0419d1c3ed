using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public partial class frmUpdateItemWizard : frmBaseList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the wizard's own controls under the list: a bar of buttons (wizard, quick scan,
        /// remove, format, formula, copy to all, import, commit, close) and the grid's context
        /// menu with the same commands and the two exports. AssignLabel gives the buttons their
        /// texts afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.btnAdd = new UltraButton();
            this.btnQuickScan = new UltraButton();
            this.btnRemove = new UltraButton();
            this.btnFormat = new UltraButton();
            this.btnFormula = new UltraButton();
            this.btnCopyToAll = new UltraButton();
            this.btnImport = new UltraButton();
            this.btnCommit = new UltraButton();
            this.btnClose = new UltraButton();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.Wizard = new ToolStripMenuItem();
            this.QuickScan = new ToolStripMenuItem();
            this.Remove = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.Format = new ToolStripMenuItem();
            this.Formula = new ToolStripMenuItem();
            this.CopyToAll = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.ExportToExcel = new ToolStripMenuItem();
            this.ExportToPdf = new ToolStripMenuItem();
            this.ultraGroupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttons: left to right in the order of the work, commit and close at the right
            // 
            UltraButton[] l_Left = { this.btnAdd, this.btnQuickScan, this.btnRemove, this.btnFormat, this.btnFormula, this.btnCopyToAll, this.btnImport };
            string[] l_Names = { "btnAdd", "btnQuickScan", "btnRemove", "btnFormat", "btnFormula", "btnCopyToAll", "btnImport" };
            for (int i = 0; i < l_Left.Length; i++)
            {
                l_Left[i].Name = l_Names[i];
                l_Left[i].Location = new System.Drawing.Point(8 + i * 112, 10);
                l_Left[i].Size = new System.Drawing.Size(106, 26);
                l_Left[i].TabIndex = i;
                this.ultraGroupBox1.Controls.Add(l_Left[i]);
            }
            this.btnCopyToAll.Text = "Copy to all";
            this.btnImport.Text = "Import...";
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCommit.Location = new System.Drawing.Point(1000, 10);
            this.btnCommit.Size = new System.Drawing.Size(90, 26);
            this.btnCommit.TabIndex = 7;
            this.btnClose.Name = "btnClose";
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(1096, 10);
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 8;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnQuickScan.Click += new EventHandler(this.btnQuickScan_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnFormat.Click += new EventHandler(this.btnFormat_Click);
            this.btnFormula.Click += new EventHandler(this.btnFormula_Click);
            this.btnCopyToAll.Click += new EventHandler(this.btnCopyToAll_Click);
            this.btnImport.Click += new EventHandler(this.cmdImport_Click);
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnCommit);
            this.ultraGroupBox1.Controls.Add(this.btnClose);
            this.ultraGroupBox1.Dock = DockStyle.Bottom;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1194, 44);
            // 
            // contextMenuStrip1: its items' names are the commands contextMenuStrip1_ItemClicked
            // tells apart
            // 
            this.Wizard.Name = "Wizard";
            this.Wizard.Text = "Wizard...";
            this.QuickScan.Name = "QuickScan";
            this.QuickScan.Text = "Quick scan...";
            this.Remove.Name = "Remove";
            this.Remove.Text = "Remove";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.Format.Name = "Format";
            this.Format.Text = "Format...";
            this.Formula.Name = "Formula";
            this.Formula.Text = "Formula...";
            this.CopyToAll.Name = "CopyToAll";
            this.CopyToAll.Text = "Copy to all";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.ExportToExcel.Name = "ExportToExcel";
            this.ExportToExcel.Text = "Export to Excel...";
            this.ExportToPdf.Name = "ExportToPdf";
            this.ExportToPdf.Text = "Export to PDF...";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.Wizard, this.QuickScan, this.Remove, this.toolStripSeparator1, this.Format, this.Formula, this.CopyToAll,
                this.toolStripSeparator2, this.ExportToExcel, this.ExportToPdf });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            this._listGrid.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // frmUpdateItemWizard
            // 
            this.ClientSize = new System.Drawing.Size(1194, 600);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmUpdateItemWizard";
            this.Load += new EventHandler(this.frmUpdateItemWizard_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmUpdateItemWizard_FormClosing);
            this.ultraGroupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
