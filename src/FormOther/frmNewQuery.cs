/*
 * A SQL query window. The user types a statement into rtxtQry on the SQL tab and runs it with the
 * Run tool or F5. ExcuteQuery then runs it against _connString and shows either a bound result
 * grid or a text label on the Result tab. The ribbon's ToolClick handles Run and ListFind here and
 * passes every other tool key to GridMenuManager together with the GridViewManager built in the
 * constructor. _connString starts as the global session's connection string and is replaced
 * whenever FormMessageReceived delivers a target, which also enables or disables Run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Properties;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP.FormOther
{
    public partial class frmNewQuery : Form, IMDIChild
    {
        private FormLayoutSettings _formData;
        protected readonly GridViewManager _gvm = null;
        protected rrTableView _listView = null;
        /// <summary>
        /// Created on the first Find click and reused afterwards, so repeated clicks bring back the
        /// same search window instead of opening new ones.
        /// </summary>
        private frmSearch _formSearch = null;
        string FormName = null;
        /// <summary>
        /// Connection string used by every run. Run and F5 only act while it is non-empty; it
        /// changes whenever a form message arrives.
        /// </summary>
        string _connString = string.Empty;

        public frmNewQuery(int num)
        {
            InitializeComponent();
            // The assembly name plus the form's Name is the key under which grid settings are
            // loaded below.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            Text = AppResource.FRM_TITLE_NEW_QUERY +" "+ num;

            // Stop starts disabled and is only enabled after a query with non-empty text has
            // completed.
            this.ultraToolbarsManager1.Tools["Stop"].SharedProps.Enabled = false;
            ultraTabControl1.Tabs["SQLTAB"].Text = AppResource.TAB_SQL;
            ultraTabControl1.Tabs["ResultTAB"].Text = AppResource.TAB_RESULT;
            ultraToolbarsManager1.CreationFilter = new HideFileMenuCreationFilter();
            ultraToolbarsManager1.ToolClick += UltraToolbarsManager1_ToolClick;
            this.ActiveControl = rtxtQry;
            // This replaces the designer's SortMulti header setting with external single-column
            // sorting.
            gridQryResult.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            gridQryResult.DrawFilter = new NoFocusRectDrawFilter();
            _formData = new FormLayoutSettings();
            var gridsettings = new rrListDataExt(_formData);
            gridsettings.Load(FormName);

            // Settings are loaded first and saved layouts are switched off afterwards.
            gridsettings.LayoutsEnabled = false;

            // The manager calls back into GetGridLayout and InitSortOrder, so subclasses that
            // override them change how the result grid is laid out and sorted.
            _gvm = new GridViewManager(gridsettings, gridQryResult, GetGridLayout, () => InitSortOrder());
            _gvm.Data.DefaultSettings.AutoFit = rrGridAutoFit.AutoFitAndAdjustToRecordset;
            _gvm.Data.DefaultSettings.GroupBy = true;
            
            _gvm.SearchBox = pnlSearch;
            _gvm.OnSettingsChange = SettingsChanged;
            _gvm.OnLayoutChange = RefreshLayout;
            _connString = GlobalRMS.DbRms.Session.ConnectionString;
            _gvm.Data.LoadDefaultSettings();
            // The grid has no rows yet at this point, so every grid tool starts disabled.
            EnableDisableTools();
            //tools:
            this.ultraToolbarsManager1.Tools["Stop"].SharedProps.Caption = AppResource.LBL_STOP;
            this.ultraToolbarsManager1.Tools["Run"].SharedProps.Caption = AppResource.CMD_RUN;
            this.ultraToolbarsManager1.Tools["GridPrint"].SharedProps.Caption = AppResource.ATN_Print;
            this.ultraToolbarsManager1.Tools["GridExport1"].SharedProps.Caption = AppResource.LBL_EXPORT_TO_EXCEL;
            this.ultraToolbarsManager1.Tools["GridExport2"].SharedProps.Caption = AppResource.LBL_EXPORT_TO_PDF;
            this.ultraToolbarsManager1.Tools["GridOpt"].SharedProps.Caption = AppResource.FRM_LISTSET;
            this.ultraToolbarsManager1.Tools["ListFind"].SharedProps.Caption = AppResource.FRM_LIST_SEARCH2;
        }


        /// <summary>
        /// Print, both exports, Find and Settings are enabled only while the result grid has at
        /// least one row. The method must be called again after each query.
        /// </summary>
        private void EnableDisableTools()
        {
            if (gridQryResult.Rows.Count == 0)
            {
                this.ultraToolbarsManager1.Tools["GridPrint"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["GridExport1"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["GridExport2"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["ListFind"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["GridOpt"].SharedProps.Enabled = false;
            }
            else
            {
                this.ultraToolbarsManager1.Tools["GridPrint"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["GridExport1"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["GridExport2"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["ListFind"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["GridOpt"].SharedProps.Enabled = true;
            }
        }
        /// <summary>
        /// Overridable hooks for the GridViewManager; in this class they supply no layout and
        /// ignore settings and layout changes.
        /// </summary>
        protected virtual rrListLayout GetGridLayout(int index)
        {
            return null;
        }

        protected virtual void RefreshLayout()
        {
        }

        protected virtual void SettingsChanged()
        {
        }

        /// <summary>
        /// With no _listView this reports success without touching the grid's sorting.
        /// </summary>
        protected virtual bool InitSortOrder()
        {
            if (_listView!=null)
            return InitSortOrder(_listView.KeyColumn, true);
            return true;
        }

        /// <summary>
        /// Removes all group-by columns from the first band, then sorts by the column named key.
        /// Returns false and clears any existing sort when key is null, empty or not a column of
        /// that band.
        /// </summary>
        protected bool InitSortOrder(string key, bool ascending)
        {
            var band = gridQryResult.DisplayLayout.Bands[0];

            band.ClearGroupByColumns();

            var column = !string.IsNullOrEmpty(key) && band.Columns.Exists(key) ? band.Columns[key] : null;
            if (column != null)
            {
                var sortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
                    if (column.SortIndicator != sortIndicator)
                    column.SortIndicator = sortIndicator;
                return true;
            }
            else
            {
                if (band.SortedColumns.Count > 0)
                    band.SortedColumns.Clear();
                return false;
            }
        }

        /// <summary>
        /// After Run, a grid with zero rows is switched to the vertical band view. Any rows restore
        /// the OutlookGroupBy view set in the designer.
        /// </summary>
        void UltraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {   
            switch (e.Tool.Key)
            {
                case "Run":
                    {
                        ExcuteQuery();
                        //not found 
                        if (gridQryResult.Rows.Count == 0)
                        {
                            gridQryResult.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                        }
                        else
                        {
                            gridQryResult.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                        }
                        break;
                    }
                case "ListFind":
                    {
                        GridSearch();
                        break;
                    }
                // Print, exports, Settings, Stop and any other keys are handled by the shared grid
                // menu code.
                default:
                    GridMenuManager.ToolbarClicked(_gvm, e);
                    break;
            }
            
        }

        #region Event Handling
        public event MELDADEX.APP.Forms.StatusChangeEventHandler StatusChanged;

        public void ActivateChild()
        {
            
        }

        public void SendFormMessage(FormMessageEventArgs e)
        {
        }

        /// <summary>
        /// e.Target becomes the new connection string. An empty target disables Run, but the next
        /// run still uses that empty string.
        /// </summary>
        public void FormMessageReceived(object sender, FormMessageEventArgs e)
        {
            _connString = e.Target;
            ultraToolbarsManager1.Tools["Run"].SharedProps.Enabled = !string.IsNullOrEmpty(_connString);
        }
        #endregion

        #region implement search
        private void GridSearch()
        {
            try
            {
                // The search window is bound to gridQryResult only once, when it is created.
                if (_formSearch == null)
                {
                    _formSearch = new frmSearch();
                    _formSearch.InitGrid(gridQryResult);
                }

                if (_formSearch.Visible)
                    _formSearch.Activate();
                else
                    _formSearch.Show();
                
            }
            catch (Exception)
            {
                // A failed open drops the search window so the next Find click builds a new one,
                // then rethrows to the caller.
                if (_formSearch != null)
                {
                    _formSearch.Dispose();
                    _formSearch = null;
                }
                throw;
            }
        }
        #endregion

        #region implement query
        /// <summary>
        /// Only SqlException is caught here, including failures from conn.Open. It is shown in
        /// ultraLabel1 on the Result tab, and any other exception propagates.
        /// </summary>
        private void ExcuteQuery()
        {
           
            using (SqlConnection conn = new SqlConnection(_connString))
            {
                try
                {
                    conn.Open();                   
                    // Empty text runs no command but still switches to the Result tab with a
                    // validation message.
                    if (rtxtQry.Text != "")
                    {
                        gridQryResult.Visible = true;
                        ultraLabel1.Visible = false;
                        string[] queryTextChecker = { "SELECT", "INSERT","UPDATE","DELETE" };
                        // This is a case-insensitive substring test anywhere in the text. "select
                        // * from t" matches SELECT and runs as typed. "Orders" matches nothing and
                        // is treated as a table or view name. "Deleted_Items" matches DELETE and
                        // also runs as typed.
                        bool check = queryTextChecker.Any(cmd => rtxtQry.Text.ToUpper().Contains(cmd));
                        string selectSqlText = rtxtQry.Text.Trim();
                        if(!check)
                            selectSqlText = $"EXEC {rtxtQry.Text}";
                        SqlCommand cmd1 = new SqlCommand(selectSqlText, conn);
                        SqlDataAdapter da = new SqlDataAdapter(cmd1);
                        DataSet ds = new DataSet();

                        if (!check)
                        {
                            // No keyword found, so the text is read as a table or view name.
                            // "Orders" becomes "SELECT * FROM Orders", and its rows fill ds here.
                            selectSqlText = $"SELECT * FROM {rtxtQry.Text}";
                            cmd1 = new SqlCommand(selectSqlText, conn);
                            da = new SqlDataAdapter(cmd1);
                            da.Fill(ds);
                        }                        
                        // In the no-keyword path ExecuteNonQuery runs the SELECT command, which
                        // ADO.NET reports as -1. That result makes the code below bind ds to the
                        // grid.
                        int rowsAffected;
                        if (check)
                        {
                            // The statement runs once; its result sets are loaded while the
                            // affected-row count is taken from the same reader.
                            using (SqlDataReader reader = cmd1.ExecuteReader())
                            {
                                // DataTable.Load advances the reader to the next result set and
                                // closes it after the last one. Each result set therefore becomes
                                // its own table: "Table", "Table1", "Table2" and so on.
                                while (!reader.IsClosed && reader.FieldCount > 0)
                                    ds.Tables.Add(ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count).Load(reader);
                                reader.Close();
                                // RecordsAffected is read after Close. A plain SELECT reports -1,
                                // so its tables are bound to the grid. An UPDATE touching 3 rows
                                // reports 3, so only "(3 row(s) affected)" is shown.
                                rowsAffected = reader.RecordsAffected;
                            }
                        }
                        else
                            rowsAffected = cmd1.ExecuteNonQuery();
                        //result
                        if (rowsAffected >= 0)
                        {
                            ultraLabel1.Visible = true;
                            ultraLabel1.Text = "(" + rowsAffected + " row(s) affected)";
                            gridQryResult.Visible = false;
                        }
                        else
                        {
                            gridQryResult.DataSource = ds;
                            gridQryResult.DataBind();
                        }
                        EnableDisableTools(); 
                        // Tab index 1 is the Result tab, given the order the tabs were added in
                        // the designer.
                        ultraTabControl1.Tabs[1].Selected = true;
                        this.ultraToolbarsManager1.Tools["Stop"].SharedProps.Enabled = true;
                        conn.Close();
                    }
                    else
                    {
                        ultraLabel1.Visible = true;
                        ultraLabel1.Text = AppResource.VAL_EMPTY_TEXT + "\n\n" + AppResource.VAL_EMPTY_TEXT1;
                        gridQryResult.Visible = false;
                        
                        ultraTabControl1.Tabs[1].Selected = true;
                    }


                }
                catch (SqlException ex)
                {
                    // The exception message, plus any inner exception message on a new line,
                    // replaces the grid on the Result tab.
                    ultraLabel1.Visible = true;
                    ultraLabel1.Text = ex.Message;
                    if (ex.InnerException != null)
                    {
                        ultraLabel1.Text += "\n" + ex.InnerException.Message;
                    }
                    gridQryResult.Visible = false;
                   
                    ultraTabControl1.Tabs[1].Selected = true;
                }
            }
        }
        #endregion
        #region key handling
        private void frmNewQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so F5 reaches this handler even while the query
            // text box has focus. F5 does nothing while no connection string is set.
            if(!string.IsNullOrEmpty(_connString))
            if (e.KeyCode == Keys.F5)
            {
                ExcuteQuery();
            }
        }
        #endregion
    }
}
