/*
 * Manages matrix dimensions and their values through two linked grids. The left grid lists
 * dimensions from BBO.LoadDimension(0), and the right grid lists the values of the active
 * dimension from BBO.LoadDimDetail(id). The added ribbon tools FN_NEW1, FN_EDIT1 and FN_DELETE1
 * work on dimensions through frmMatrixType and BO.Delete. The base NEW, EDIT and DELETE tools work
 * on dimension values through frmMatrixDetail and BO.DeleteDimDetail. After each change the
 * affected grid is reloaded from BBO. When OK is pressed, the active dimension's title and ID are
 * copied into strTitle for whoever opened the form.
 */
#region using

using MELDADEX.APP.Resources;
using MELDADEX.POP.Properties;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

#endregion using

namespace MELDADEX.POP
{
    public partial class frmMatrixDimension : frmBaseCard
    {
        /// <summary>
        /// Result for the caller: index 0 holds the chosen dimension's Title and index 1 holds its
        /// ID as text. It is set only by btnOK_Click when the dimension grid has rows; otherwise
        /// both entries stay null.
        /// </summary>
        public string[] strTitle = new string[2];
        #region "Declaration"
        /// <summary>
        /// Used to initialise or load the record and to delete dimensions and dimension values by
        /// ID.
        /// </summary>
        private MatrixDimension BO;
        /// <summary>
        /// Used only to read data: each call returns a DataSet, and the handlers read its first
        /// table.
        /// </summary>
        private borMatrixDimension BBO;

        /// <summary>
        /// Constructor for matrix dimensions
        /// </summary>
        public frmMatrixDimension()
        {
            this.InitializeComponent();
            this.Text = AppResource.MASK_MATRIX_DIM;

            // The group key "TYPE" is used at 174 to find the group again; inserting at index 1
            // places it second on the HOME tab.
            RibbonGroup rbgType = new RibbonGroup("TYPE", "Dimension Values");
            this._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, rbgType);

            // The keys FN_NEW1, FN_EDIT1 and FN_DELETE1 must match the keys passed to AddToolRange
            // at 173 and the case labels in ToolbarClicked.
            ButtonTool btnToolNewHtml = new ButtonTool("FN_NEW1");
            btnToolNewHtml.SharedProps.Caption = AppResource.LBL_NEW;
            btnToolNewHtml.SharedProps.AppearancesLarge.Appearance.Image = Resources.Add_new_record_1_48;
            btnToolNewHtml.SharedProps.AppearancesSmall.Appearance.Image = Resources.Add_new_record_1_24;

            ButtonTool btnToolEditHtml = new ButtonTool("FN_EDIT1");
            btnToolEditHtml.SharedProps.Caption = AppResource.ATN_Edit;
            btnToolEditHtml.SharedProps.AppearancesLarge.Appearance.Image = Resources.Edit_record_6_48;
            btnToolEditHtml.SharedProps.AppearancesSmall.Appearance.Image = Resources.Edit_record_6_24;

            ButtonTool btnToolDeleteHtml = new ButtonTool("FN_DELETE1");
            btnToolDeleteHtml.SharedProps.Caption = AppResource.ATN_Delete;
            btnToolDeleteHtml.SharedProps.AppearancesLarge.Appearance.Image = Resources.delete__record_6_48;
            btnToolDeleteHtml.SharedProps.AppearancesSmall.Appearance.Image = Resources.delete__record_6_24;

            // Tools are added to the toolbar's Tools collection first, because the ribbon group at
            // 173 refers to them only by key.
            this._toolBar.Tools.AddRange(new ToolBase[] { btnToolNewHtml, btnToolEditHtml, btnToolDeleteHtml });
            rbgType.Tools.AddToolRange(new string[] { "FN_NEW1", "FN_EDIT1", "FN_DELETE1" });
            this._toolBar.Ribbon.Tabs["HOME"].Groups["TYPE"].Tools["FN_NEW1"].InstanceProps.IsFirstInGroup = true;

            this.BO = new MatrixDimension();
            this.BBO = new borMatrixDimension();
            // These handlers run when a data source is bound to a grid, which first happens in
            // FillGrid or ToolbarClicked. That is why they are attached in the constructor, before
            // any binding.
            this.grdStyle.InitializeLayout += new InitializeLayoutEventHandler(this.grdStyle_InitializeLayout);
            this.grdDimension.InitializeLayout += new InitializeLayoutEventHandler(this.grdDimension_InitializeLayout);
        }

        #endregion "Declaration"

        #region "methods"

        /// <summary>
        /// Only the add action with ID 0 creates a new record and fills both grids; any other
        /// action or ID loads that record and leaves the grids unbound. If the init or load fails,
        /// it returns false before base.InitRecord runs.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool result;
            if (action == CardFormAction.add)
            {
                if (ID == 0)
                {
                    result = this.BO.InitRec();
                    FillGrid();
                }
                else
                {
                    result = this.BO.Load(ID);
                }
            }
            else
            {
                result = this.BO.Load(ID);
            }
            if (!result)
                return false;
            base.InitRecord(action, ID);
            return result;
        }

        /// <summary>
        /// Shows only Title and DisType, both read-only, and hides every other column. Hidden
        /// columns such as ID still hold values, so the handlers can still read Cells["ID"].
        /// </summary>
        private void grdStyle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (var current in e.Layout.Bands[0].Columns)
            {
                switch (current.Key)
                {
                    case "Title":
                        current.Header.Caption = AppResource.RECEIPTFORMAT_LBL_TITLE;
                        current.CellActivation = Activation.NoEdit;
                        break;
                    case "DisType":
                        current.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        current.CellActivation = Activation.NoEdit;
                        break;
                    default:
                        current.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows Detail, Sequence, Code and Description as read-only and hides the rest, including
        /// ID, which the EDIT and DELETE tools read from the active row.
        /// </summary>
        private void grdDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (var current in e.Layout.Bands[0].Columns)
            {
                switch (current.Key)
                {
                    case "Detail":
                        current.Header.Caption = AppResource.INVOICEITEMCARD_LBL_DETAILS;
                        current.CellActivation = Activation.NoEdit;
                        break;
                    case "Sequence":
                        current.Header.Caption = AppResource.MATRIXDIM_SEQUENCE;
                        current.CellActivation = Activation.NoEdit;
                        break;
                    case "Code":
                        current.Header.Caption = AppResource.FRM_SELECT_CODE;
                        current.CellActivation = Activation.NoEdit;
                        break;
                    case "Description":
                        current.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        current.CellActivation = Activation.NoEdit;
                        break;

                    default:
                        current.Hidden = true;
                        break;
                }

            }
        }

        /// <summary>
        /// Changes the base card toolbar to suit this form. Record navigation, refresh, the save
        /// tools and close are hidden. The NEW, EDIT and DELETE tools are shown and enabled, and
        /// ToolbarClicked applies them to dimension values. The form appears in the taskbar only
        /// when it is not read-only.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.COL_CAP_DIMENSION_DETAILS;
            this._toolBar.Tools["NEW"].SharedProps.Visible = true;
            this._toolBar.Tools["NEW"].SharedProps.Enabled = true;
            this._toolBar.Tools["DELETE"].SharedProps.Visible = true;
            this._toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            this._toolBar.Tools["EDIT"].SharedProps.Visible = true;
            this._toolBar.Tools["EDIT"].SharedProps.Enabled = true;
            this._toolBar.Tools["FIRST"].SharedProps.Visible = false;
            this._toolBar.Tools["PREV"].SharedProps.Visible = false;
            this._toolBar.Tools["NEXT"].SharedProps.Visible = false;
            this._toolBar.Tools["LAST"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            this._toolBar.Tools["SAVE1"].SharedProps.Visible = false;
            this._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            this._toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
            this._toolBar.Tools["CLOSE"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["EXIT"].Visible = false;

            return true;
        }

        /// <summary>
        /// Builds an empty table with the ID, Title and Type columns. It is bound when no
        /// dimensions come back, so the grid still gets columns.
        /// </summary>
        private DataTable FillDimension()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Type", typeof(int));

            return table;
        }

        /// <summary>
        /// Builds an empty table with the same columns the detail grid's layout expects. It is
        /// bound whenever a dimension has no values, so rows from the previous dimension do not
        /// stay on screen.
        /// </summary>
        private DataTable FillDetail()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("DimID", typeof(int));
            table.Columns.Add("Detail", typeof(string));
            table.Columns.Add("Sequence", typeof(int));
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Description", typeof(string));
            return table;
        }

        /// <summary>
        /// Binds all dimensions, then loads the values of the first row's dimension. For example,
        /// if the first row has ID 5, LoadDimDetail(5) fills the right grid. Both branches read
        /// Tables[0], so each loader must return at least one table.
        /// </summary>
        private void FillGrid()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();

            ds = BBO.LoadDimension(0);
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.grdStyle.DataSource = ds.Tables[0];

                int intID = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);

                ds1 = BBO.LoadDimDetail(intID);
                if (ds1.Tables[0].Rows.Count > 0)
                    this.grdDimension.DataSource = ds1.Tables[0];
                else
                    this.grdDimension.DataSource = FillDetail();
            }
            else
            {
                this.grdStyle.DataSource = FillDimension();
                this.grdDimension.DataSource = FillDetail();
            }
        }

        /// <summary>
        /// Fresh dialog instances are created on every click, even for keys that use neither of
        /// them. Each branch reloads its grid after the dialog closes, whatever the dialog
        /// returned.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            DataSet ds = new DataSet();
            DataSet dsGetData = new DataSet();
            frmMatrixType FORM = new frmMatrixType();
            frmMatrixDetail frmDetail = new frmMatrixDetail();

            int intID;
            switch (e.Tool.Key)
            {
                // If the reload returns no rows, the grid keeps its previous data source. The
                // first row is then made active so the value tools have a dimension to work on.
                case "FN_NEW1":
                    if (FORM.OpenRecord(CardFormAction.add, 0))
                        FORM.ShowDialog();
                    ds = BBO.LoadDimension(0);
                    if (ds.Tables[0].Rows.Count > 0)
                        this.grdStyle.DataSource = ds.Tables[0];

                    if (this.grdStyle.Rows.Count > 0)
                        this.grdStyle.ActiveRow = this.grdStyle.Rows[0];
                    break;
                case "FN_EDIT1":
                    // Needs an active dimension row; without one nothing is done.
                    if (grdStyle.ActiveRow == null)
                        break;
                    // The ID comes from the hidden column of the active dimension row.
                    intID = Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value);
                    if (FORM.OpenRecord(CardFormAction.edit, intID))
                        FORM.ShowDialog();
                    // Only the dimension list is reloaded here; the value grid keeps showing the
                    // values it showed before.
                    ds = BBO.LoadDimension(0);
                    if (ds.Tables[0].Rows.Count > 0)
                        this.grdStyle.DataSource = ds.Tables[0];

                    break;
                // Deletes only after the user answers Yes, but the list is reloaded either way. An
                // empty result is replaced by the empty dimension table.
                case "FN_DELETE1":
                    if (grdStyle.ActiveRow == null)
                        break;
                    intID = Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value);
                    if (MessageBox.Show(AppResource.ATN_Delete, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        this.BO.Delete(intID);
                    ds = BBO.LoadDimension(0);
                    if (ds.Tables[0].Rows.Count > 0)
                        this.grdStyle.DataSource = ds.Tables[0];
                    else
                        this.grdStyle.DataSource = FillDimension();
                    if (this.grdStyle.Rows.Count > 0)
                    {
                        this.grdStyle.ActiveRow = this.grdStyle.Rows[0];
                        // Called directly so the value grid is reloaded for the first row after
                        // the list is rebound.
                        grdStyle_AfterRowActivate(this, EventArgs.Empty);
                    }
                    else
                        this.grdDimension.DataSource = FillDetail();
                    break;
                // Needs at least one dimension; if none is active, the first row is used. The
                // dimension's title and ID are passed to the value form before it is opened.
                case "NEW":
                    if (grdStyle.Rows.Count > 0)
                    {
                        if (grdStyle.ActiveRow == null)
                            grdStyle.ActiveRow = grdStyle.Rows[0];
                        frmDetail.strTitle = Convert.ToString(grdStyle.ActiveRow.Cells["Title"].Value);
                        frmDetail.intDimID = Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value);
                        if (frmDetail.OpenRecord(CardFormAction.add, 0))
                            frmDetail.ShowDialog();

                        // Reloads using the dimension ID handed to the dialog. If no values come
                        // back, the grid keeps its current source.
                        dsGetData = BBO.LoadDimDetail(frmDetail.intDimID);
                        if (dsGetData.Tables[0].Rows.Count > 0)
                            this.grdDimension.DataSource = dsGetData.Tables[0];
                    }

                    break;
                // Needs an active value row for the record ID and an active dimension row for the
                // title and parent ID.
                case "EDIT":
                    if (grdDimension.ActiveRow != null && grdStyle.ActiveRow != null)
                    {
                        intID = Convert.ToInt32(grdDimension.ActiveRow.Cells["ID"].Value);
                        frmDetail.strTitle = Convert.ToString(grdStyle.ActiveRow.Cells["Title"].Value);
                        frmDetail.intDimID = Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value);
                        if (frmDetail.OpenRecord(CardFormAction.edit, intID))
                            frmDetail.ShowDialog();

                        dsGetData = BBO.LoadDimDetail(frmDetail.intDimID);
                        if (dsGetData.Tables[0].Rows.Count > 0)
                            this.grdDimension.DataSource = dsGetData.Tables[0];
                    }
                    break;
                // Unlike FN_DELETE1, this asks for no confirmation. The value is deleted by its
                // ID, and the list for the active dimension is reloaded, falling back to the empty
                // value table.
                case "DELETE":
                    if (grdDimension.ActiveRow == null || grdStyle.ActiveRow == null)
                        break;
                    intID = Convert.ToInt32(grdDimension.ActiveRow.Cells["ID"].Value);
                    this.BO.DeleteDimDetail(intID);
                    dsGetData = BBO.LoadDimDetail(Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value));
                    if (dsGetData.Tables[0].Rows.Count > 0)
                        this.grdDimension.DataSource = dsGetData.Tables[0];
                    else
                        this.grdDimension.DataSource = FillDetail();

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Runs when the user activates a dimension row and is also called from the FN_DELETE1
        /// branch. It reloads the right grid with that dimension's values or binds the empty value
        /// table.
        /// </summary>
        private void grdStyle_AfterRowActivate(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            int intID = Convert.ToInt32(grdStyle.ActiveRow.Cells["ID"].Value);
            ds = BBO.LoadDimDetail(intID);
            if (ds.Tables[0].Rows.Count > 0)
                this.grdDimension.DataSource = ds.Tables[0];
            else
                this.grdDimension.DataSource = FillDetail();
        }

        /// <summary>
        /// With no dimension rows, the form closes without setting DialogResult and strTitle stays
        /// unchanged. Otherwise the active row's title and ID are stored and the result is OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (grdStyle.Rows.Count > 0)
            {
                strTitle[0] = Convert.ToString(grdStyle.ActiveRow.Cells["Title"].Value);
                strTitle[1] = Convert.ToString(grdStyle.ActiveRow.Cells["ID"].Value);
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// Closes without touching strTitle or DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion "methods"
    }
}
