using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the worksheets (inventory, supplier, invoice worksheets): a grid the derived form
    /// binds to its worksheet data, a header and a bottom panel, and a ribbon whose tools call
    /// the worksheet's overrides: INIT and Wizard open the wizard (<see cref="OpenWiz"/>), COMMIT commits
    /// (<see cref="Commit"/>), Refresh shows the data again, RecAdd/RecEdit/RecDel change rows.
    /// Groups: TASK (INIT, COMMIT, Refresh, Wizard), DATAOPT (RecAdd, RecEdit, RecDel, RecCopy), Filter
    /// (FltAdd, FltDel), listOptions, EXIT (Close).
    /// </summary>
    public class frmBaseWksh : Form, IMDIChild
    {
        #region Fields
        private IContainer components;
        /// <summary>The ribbon.</summary>
        protected UltraToolbarsManager ultraTB;
        /// <summary>The grid of the worksheet rows.</summary>
        protected UltraGrid ultraGrid;
        /// <summary>Panel above the grid.</summary>
        protected Panel pnlHeader;
        /// <summary>Panel below the grid.</summary>
        protected Panel pnlBottom;
        /// <summary>Position of the current row (set by the derived worksheet).</summary>
        protected CurrencyManager _listMng;
        /// <summary>When the worksheet was opened or committed last.</summary>
        protected DateTime _lastStamp = DateTime.Now;
        #endregion

        #region Events
        /// <summary>Raised when the rows or the current row change.</summary>
        public event StatusChangeEventHandler StatusChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the ribbon, the panels and the grid.
        /// </summary>
        public frmBaseWksh()
        {
            components = new Container();
            SuspendLayout();
            ultraGrid = new UltraGrid { Name = "ultraGrid", Dock = DockStyle.Fill };
            ((ISupportInitialize)ultraGrid).BeginInit();
            pnlHeader = new Panel { Name = "pnlHeader", Dock = DockStyle.Top, Height = 40 };
            pnlBottom = new Panel { Name = "pnlBottom", Dock = DockStyle.Bottom, Height = 40 };
            Controls.Add(ultraGrid);
            Controls.Add(pnlHeader);
            Controls.Add(pnlBottom);

            ultraTB = RibbonBuilder.Create(components, this);
            RibbonGroup l_Task = RibbonBuilder.AddGroup(ultraTB, "TASK", "Worksheet");
            RibbonBuilder.AddButton(ultraTB, l_Task, "INIT", AppResource.BTN_WIZARD);
            RibbonBuilder.AddButton(ultraTB, l_Task, "COMMIT", AppResource.LBL_COMMIT);
            RibbonBuilder.AddButton(ultraTB, l_Task, "Refresh", AppResource.LBL_REFRESH);
            RibbonBuilder.AddButton(ultraTB, l_Task, "Wizard", AppResource.BTN_WIZARD).SharedProps.Visible = false;
            RibbonGroup l_Data = RibbonBuilder.AddGroup(ultraTB, "DATAOPT", "Record");
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecAdd", AppResource.CMD_ADD);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecEdit", AppResource.ATN_Edit);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecDel", AppResource.ATN_Delete);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecCopy", AppResource.BTN_COPY).SharedProps.Visible = false;
            RibbonGroup l_Filter = RibbonBuilder.AddGroup(ultraTB, "Filter", AppResource.LBL_FILTER);
            RibbonBuilder.AddButton(ultraTB, l_Filter, "FltAdd", AppResource.LBL_SET_FILTER).SharedProps.Visible = false;
            RibbonBuilder.AddButton(ultraTB, l_Filter, "FltDel", "Remove Filter").SharedProps.Visible = false;
            RibbonBuilder.AddGroup(ultraTB, "listOptions", AppResource.LBL_LIST_OPTIONS).Visible = false;
            RibbonGroup l_Exit = RibbonBuilder.AddGroup(ultraTB, "EXIT", "Exit");
            RibbonBuilder.AddButton(ultraTB, l_Exit, "Close", AppResource.CMD_CLOSE);
            ultraTB.ToolClick += new ToolClickEventHandler(ultraTB_ToolClick);

            ultraGrid.InitializeLayout += new InitializeLayoutEventHandler(ultraGrid_InitializeLayout);
            ultraGrid.DoubleClick += new EventHandler(ultraGrid_DoubleClick);
            ultraGrid.AfterRowActivate += new EventHandler(CM_PositionChanged);
            ((ISupportInitialize)ultraGrid).EndInit();
            ClientSize = new Size(640, 480);
            ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>The ribbon.</summary>
        protected UltraToolbarsManager _toolBar
        {
            get { return ultraTB; }
        }

        /// <summary>The grid of the worksheet rows.</summary>
        protected UltraGrid _listGrid
        {
            get { return ultraGrid; }
        }

        /// <summary>What the worksheet holds (shown in the status bar).</summary>
        public virtual string StatusText
        {
            get { return string.Empty; }
        }

        /// <summary>Whether rows may be added.</summary>
        public virtual bool InsertAllowed
        {
            get { return true; }
        }
        #endregion

        #region Open
        /// <summary>
        /// Prepares the worksheet; the caller then opens its wizard.
        /// </summary>
        public bool Initialize()
        {
            try
            {
                InitForm();
                return true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
                return false;
            }
        }

        /// <summary>Sets the worksheet's grid and tools.</summary>
        protected virtual void InitForm()
        {
        }

        /// <summary>
        /// Opens the worksheet's wizard (choose what to work on); false when cancelled.
        /// </summary>
        public virtual bool OpenWiz()
        {
            return false;
        }

        /// <summary>Writes the worksheet's changes.</summary>
        protected virtual void Commit()
        {
        }

        /// <summary>Lays out the grid's columns.</summary>
        protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Sorts the grid on <paramref name="column"/> (ascending).
        /// </summary>
        protected void InitGridSort(string column)
        {
            if (ultraGrid.DisplayLayout.Bands.Count == 0 || !ultraGrid.DisplayLayout.Bands[0].Columns.Exists(column)) return;
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add(column, false);
        }
        #endregion

        #region Rows
        /// <summary>Adds a row; gives back its ID (0 when none was added).</summary>
        protected virtual int AddRow()
        {
            return 0;
        }

        /// <summary>Edits the row; true when it changed.</summary>
        protected virtual bool EditRow(DataRow dr)
        {
            return false;
        }

        /// <summary>Deletes the row; true when it was deleted.</summary>
        protected virtual bool DelRow(DataRow dr)
        {
            return false;
        }

        /// <summary>Called when the current row changes.</summary>
        protected virtual void ActiveRowChanged(DataRowView row)
        {
        }

        /// <summary>
        /// Follows the current row of the worksheet data and the grid's active row (of any band).
        /// </summary>
        protected void CM_PositionChanged(object sender, EventArgs e)
        {
            ActiveRowChanged(CurrentRow());
            NotifyStatus(StatusChangeReason.Row);
        }

        /// <summary>
        /// The worksheet data changed: refreshes the grid, the tools and the status.
        /// </summary>
        protected void DatasetChanged()
        {
            _lastStamp = DateTime.Now;
            if (_listMng != null)
                _listMng.Refresh();
            bool l_Rows = _listMng != null && _listMng.Count > 0;
            RibbonBuilder.SetEnabled(ultraTB, "RecAdd", InsertAllowed);
            RibbonBuilder.SetEnabled(ultraTB, "RecEdit", l_Rows);
            RibbonBuilder.SetEnabled(ultraTB, "RecDel", l_Rows && InsertAllowed);
            RibbonBuilder.SetEnabled(ultraTB, "COMMIT", l_Rows);
            ActiveRowChanged(CurrentRow());
            NotifyStatus(StatusChangeReason.Refresh);
        }

        private DataRowView CurrentRow()
        {
            if (ultraGrid.ActiveRow != null && ultraGrid.ActiveRow.ListObject is DataRowView)
                return (DataRowView)ultraGrid.ActiveRow.ListObject;
            return null;
        }

        private void FindRow(int id)
        {
            if (_listMng == null || id == 0) return;
            for (int i = 0; i < _listMng.Count; i++)
            {
                DataRowView l_Row = _listMng.List[i] as DataRowView;
                if (l_Row != null && l_Row.Row.Table.Columns.Contains("ID") && Convert.ToString(l_Row["ID"]) == id.ToString())
                {
                    _listMng.Position = i;
                    return;
                }
            }
        }
        #endregion

        #region Toolbar
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                ToolbarClicked(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Runs the worksheet tools; derived worksheets handle their own keys and pass the rest
        /// here.
        /// </summary>
        protected virtual void ToolbarClicked(ToolClickEventArgs e)
        {
            DataRowView l_Row;
            switch (e.Tool.Key.ToUpperInvariant())
            {
                case "INIT":
                case "WIZARD":
                    OpenWiz();
                    break;
                case "COMMIT":
                    Commit();
                    break;
                case "REFRESH":
                    DatasetChanged();
                    break;
                case "RECADD":
                    if (InsertAllowed)
                    {
                        int l_Id = AddRow();
                        DatasetChanged();
                        FindRow(l_Id);
                    }
                    break;
                case "RECEDIT":
                    l_Row = CurrentRow();
                    if (l_Row != null && EditRow(l_Row.Row)) DatasetChanged();
                    break;
                case "RECDEL":
                    l_Row = CurrentRow();
                    if (l_Row != null && GlobalRMS.Confirm("Delete the selected row?") && DelRow(l_Row.Row))
                        DatasetChanged();
                    break;
                case "CLOSE":
                    Close();
                    break;
            }
        }
        #endregion

        #region Grid and status
        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                LayOutGrid(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_DoubleClick(object sender, EventArgs e)
        {
            DataRowView l_Row = CurrentRow();
            if (l_Row != null && ultraTB.Tools["RecEdit"].SharedProps.Visible && EditRow(l_Row.Row))
                DatasetChanged();
        }

        private void NotifyStatus(StatusChangeReason reason)
        {
            StatusChangeEventHandler l_Handler = StatusChanged;
            if (l_Handler != null)
                l_Handler(this, new StatusChangeEventArgs(reason, StatusText));
        }

        /// <summary>
        /// Republishes the status when the worksheet becomes the active window.
        /// </summary>
        public virtual void ActivateChild()
        {
            NotifyStatus(StatusChangeReason.ControlState);
        }

        /// <summary>
        /// Disposes the ribbon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
