/*
 * Lists the report template files (*.rst) in a custom reports folder in a grid and lets the user
 * view, delete, redesign or create them from the ribbon. On load the list is built first and the
 * buttons are set from it; activating a row turns the row buttons back on. ToolClick sends each
 * tool key to a handler. Redesign and New both load the report's SQL query into a DataTable
 * through FillDataTable, register it as "DataSource1" in reportManager1, save the document through
 * the shared reportSlot and open the template designer. The folder path found while listing is
 * kept in a field that later actions use to build file paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinToolbars;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Data;

using MELDADEX.SR.Rules;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using MELDADEX.RMSPOP.Forms;


namespace MELDADEX.POP
{
    public partial class frmAdvancedReports : Form
    {
        #region Variable declarations
        /// <summary>
        /// Created in the default constructor; SetConnectionStringParameterValue copies its
        /// database connection string into report documents.
        /// </summary>
        private MELDADEX.SR.Rules.Session _objSession;
        private DataSet dataSet;
        private CustomReports _customReports;

        private ReportManager _mgr;
        /// <summary>
        /// One slot shared by the Redesign tool, CreateNewReport and
        /// SetConnectionStringParameterValue; each sets or reads FilePath before loading or saving,
        /// so the last path assigned decides which file is touched.
        /// </summary>
        private FileReportSlot reportSlot = new FileReportSlot();

        /// <summary>
        /// Null until ListAllReports runs; GetSelectedReport builds file paths from it and New
        /// passes it to the editor as the folder.
        /// </summary>
        private string _customReportsFullPath;
        #endregion

        #region Constructors

        /// <summary>
        /// The session must exist before CustomReports is built from it, and the CreationFilter and
        /// grid handler can only be attached after InitializeComponent has created those controls.
        /// </summary>
        public frmAdvancedReports()
        {
            _objSession = MELDADEX.SR.Rules.Session.Create();
            _customReports = new CustomReports(_objSession);

            InitializeComponent();
            ultraToolbarsManager1.CreationFilter = new HideFileMenuCreationFilter();

            // Grid events
            ultraGrid.AfterRowActivate += new EventHandler(UltraGrid_AfterRowActivate);
        }

        /// <summary>
        /// This overload only stores the manager; it creates no controls and no session.
        /// </summary>
        public frmAdvancedReports(ReportManager mgr)
        {
            _mgr = mgr;
        }

        /// <summary>
        /// Any row activation enables all three row tools at once; EnableButtons is where they are
        /// turned off again.
        /// </summary>
        private void UltraGrid_AfterRowActivate(Object sender, EventArgs e)
        {
            ultraToolbarsManager1.Tools["Delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["View"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["Redesign"].SharedProps.Enabled = true;
        }

        /// <summary>
        /// Chains to the default constructor so that the controls and session exist before the
        /// caller's DataSet is kept.
        /// </summary>
        public frmAdvancedReports(ref DataSet dataSet)
            : this()
        {
            this.dataSet = dataSet;
        }
        #endregion

        #region frmAdvanced_Load
        /// <summary>
        /// Listing comes first so that EnableButtons sees the rows that were just bound.
        /// </summary>
        private void frmAdvancedReports_Load(object sender, EventArgs e)
        {
            ListAllReports();
            EnableButtons();
        }
        #endregion

        #region List Report
        /// <summary>
        /// All three tools start disabled and are enabled only when rows exist and one is active;
        /// after the last row is deleted, Rows.Count is 0 and they stay off.
        /// </summary>
        private void EnableButtons()
        {
            ultraToolbarsManager1.Tools["Delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["View"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["Redesign"].SharedProps.Enabled = false;

            if (ultraGrid.Rows.Count > 0)
            {
                ultraToolbarsManager1.Tools["Delete"].SharedProps.Enabled = ultraGrid.ActiveRow != null;
                ultraToolbarsManager1.Tools["View"].SharedProps.Enabled = ultraGrid.ActiveRow != null;
                ultraToolbarsManager1.Tools["Redesign"].SharedProps.Enabled = ultraGrid.ActiveRow != null;
            }
        }

        /// <summary>
        /// Builds a two-column table of the files' names and last write times and binds it to the
        /// grid, replacing any earlier list.
        /// </summary>
        private void ListAllReports()
        {
            DataTable resultDataTable = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn("ReportName", typeof(System.String));
            dataColumn.Caption = "Report Name";
            resultDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("LastModified", typeof(System.DateTime));
            dataColumn.Caption = "Last Modified";
            resultDataTable.Columns.Add(dataColumn);

            try
            {
                DataRow drv;

                // Config file settings
                MELDADEX.APP.Admin.Core.rrappConfiguration config =
                MELDADEX.APP.Admin.Core.ConfigurationManagement.Read("", MELDADEX.APP.Admin.Core.rrappConfigurationType.All);

                // A configured reports path wins. The fallback below runs only while the field is
                // still empty, so on a later Refresh with no configured path the folder from the
                // earlier call is kept.
                if (!string.IsNullOrEmpty(config.Path.Reports))
                    _customReportsFullPath = Path.Combine(config.Path.Reports, "Custom");

                // Check if configuration reports are blank
                if (string.IsNullOrEmpty(_customReportsFullPath))
                    _customReportsFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Custom");

                // Creating the folder lets GetFiles work on a first run, when no folder exists
                // yet.
                if (!Directory.Exists(_customReportsFullPath)) Directory.CreateDirectory(_customReportsFullPath);

                DirectoryInfo dir = new DirectoryInfo(_customReportsFullPath);
                // Only top-level files are listed. The extension is dropped for display, so
                // "Sales.rst" shows as "Sales", and GetSelectedReport adds ".rst" back.
                FileInfo[] infos = dir.GetFiles("*.rst");
                foreach (FileInfo fi in infos)
                {
                    ConfigFile.AddPermissions(fi.FullName);

                    drv = resultDataTable.NewRow();
                    drv["ReportName"] = Path.GetFileNameWithoutExtension(fi.Name);
                    drv["LastModified"] = fi.LastWriteTime;
                    resultDataTable.Rows.Add(drv);
                }
            }
            catch { }

            // Reached even when the try block fails, so the grid is bound to whatever rows were
            // added before the error, possibly none. RowSelect replaces the designer's CellSelect
            // so that a click activates the whole row.
            this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ultraGrid.DataSource = resultDataTable;
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows the rendered slot maximized as a modal window owned by this form; any exception
        /// from the preview is swallowed.
        /// </summary>
        private void reportSlot_RenderCompleted(Object sender, EventArgs e)
        {
            try
            {
                using (var previewForm = new PreviewForm(reportSlot))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    previewForm.ShowDialog(this);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each call adds another subscription, and every subscription shows the preview once per
        /// render.
        /// </summary>
        private void Initialise()
        {
            reportSlot.RenderCompleted += new EventHandler(reportSlot_RenderCompleted);
        }
        #endregion

        #region View Report
        /// <summary>
        /// With no active row, the empty string from GetSelectedReport is passed straight to the
        /// preview call.
        /// </summary>
        private void View()
        {
            Global.Report.PreviewReport(GetSelectedReport());
        }

        /// <summary>
        /// Only file-based sources are redesigned; any other IReportSource returns without action.
        /// </summary>
        private void AfterReportToolbarClicked(IReportSource reportSource)
        {
            FileReportSlot fileReportSource = reportSource as FileReportSlot;
            if (fileReportSource == null) return;

            Redesign(fileReportSource);
        }

        /// <summary>
        /// Loads the slot's current file and writes the session connection string into every SQL
        /// data source and into every parameter whose name contains "connectionstring" in any case,
        /// e.g. "ReportConnectionString". It then saves the file back to the same slot.
        /// </summary>
        private void SetConnectionStringParameterValue()
        {
            Document document = reportSlot.LoadReport();

            foreach (DocumentDataSource dataSource in document.DataSources)
            {
                try
                {
                    // A source that is not a SqlDataSource becomes null and the assignment throws;
                    // the empty catch skips it and the loop goes on.
                    SqlDataSource sqlDataSource = dataSource as SqlDataSource;
                    sqlDataSource.ConnectionString = _objSession.Database.m_objConnection.ConnectionString;
                }
                catch { }
            }

            foreach (Parameter parameter in document.Parameters)
            {
                try
                {
                    if (parameter.Name.ToLower().Contains("connectionstring"))
                        parameter.Value = _objSession.Database.m_objConnection.ConnectionString;
                }
                catch { }
            }

            reportSlot.SaveReport(document);
        }

        /// <summary>
        /// Gets the query from the first SQL data source or, failing that, from the parameters,
        /// lets frmEditReport change the path and query, then saves the document and opens the
        /// designer with fresh data.
        /// </summary>
        private void Redesign(FileReportSlot reportSource)
        {
            string reportQuery = String.Empty;
            Document doc = reportSource.LoadReport();

            SqlDataSource sqlDataSource = null;
            foreach (DocumentDataSource dataSource in doc.DataSources)
            {
                try
                {
                    sqlDataSource = dataSource as SqlDataSource;
                    // The connection string comes from Global.BRule.Session. Non-SQL sources throw
                    // on the null cast and are skipped, so the query comes from the first source
                    // that is really SQL.
                    sqlDataSource.ConnectionString = ((MELDADEX.RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString;

                    reportQuery = sqlDataSource.SelectQuery;
                    break;
                }
                catch { }
            }

            Parameter mParameter = null;
            if (String.IsNullOrEmpty(reportQuery))
            {
                // Each pass overwrites both values, so the last parameter's DefaultValue becomes
                // the query and mParameter ends as that parameter.
                foreach (object p in doc.Parameters)
                {
                    mParameter = p as Parameter;
                    reportQuery = mParameter.DefaultValue;
                }
            }

            frmEditReport frm1 = new frmEditReport(reportSource.FilePath, reportQuery);
            // On OK the edited query goes to the parameter when there is one, otherwise to the SQL
            // data source, and the document is saved to the path the editor returned.
            if (frm1.ShowDialog() == DialogResult.OK)
            {
                reportSource.FilePath = frm1.ReportFullPath;
                reportQuery = frm1.ReportQuery;
                if (mParameter != null) mParameter.DefaultValue = reportQuery;
                else if (sqlDataSource != null) sqlDataSource.SelectQuery = reportQuery;
                reportSource.SaveReport(doc);

                // The name "DataSource1" matches the one the data band is bound to in
                // CreateNewReport, so the designer finds the freshly loaded rows.
                DataTable source = FillDataTable(reportQuery);
                reportManager1.DataSources.Clear();
                reportManager1.DataSources.Add("DataSource1", source);

                // Clearing first leaves this slot as the only registered report before the
                // designer opens.
                reportManager1.Reports.Clear();
                reportManager1.Reports.Add(reportSource);

                reportSource.DesignTemplate();
            }
        }
        #endregion

        /// <summary>
        /// Uses the first cell, which is ReportName by the column order in ListAllReports, plus
        /// ".rst" inside the listed folder; "Sales" gives "&lt;folder&gt;\Sales.rst".
        /// </summary>
        private string GetSelectedReport()
        {
            if (ultraGrid.ActiveRow == null) return string.Empty;
            else return Path.Combine(_customReportsFullPath, ultraGrid.ActiveRow.Cells[0].Text + ".rst");
        }

        /// <summary>
        /// Asks before deleting. The file is removed before the grid row, so if File.Delete throws,
        /// the row stays and the exception leaves this method.
        /// </summary>
        private void Delete()
        {
            if (ultraGrid.ActiveRow != null)
            {
                string reportName = ultraGrid.ActiveRow.Cells[0].Text;

                if ((MessageBox.Show(String.Format("Delete Report {0} ?", reportName), APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.No)
                    return;

                string reportFilename = GetSelectedReport();
                if (String.IsNullOrEmpty(reportFilename)) return;

                System.IO.File.Delete(reportFilename);
                // false turns off the grid's own prompt because a confirmation was already shown.
                ultraGrid.DeleteSelectedRows(false);
                EnableButtons();
            }
        }

        /// <summary>
        /// The keys match the ButtonTool keys set up in InitializeComponent; the "Cancel" tool,
        /// captioned Close, closes the form.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "View":
                    View();
                    break;
                case "Delete":
                    Delete();
                    break;
                case "Redesign":
                    // The shared slot is pointed at the selected file before Redesign loads it.
                    reportSlot.FilePath = GetSelectedReport();
                    Redesign(reportSlot);
                    break;
                case "Refresh":
                    ListAllReports();
                    break;
                case "New":
                    // The editor gets the folder and a null query, since a new report has no query
                    // yet.
                    frmEditReport frm = new frmEditReport(_customReportsFullPath, null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The editor's full path adds ".rst" to the whole name, so "Sales" becomes
                        // "Sales.rst" and "Sales.v2" becomes "Sales.v2.rst".
                        CreateNewReport(frm.ReportQuery, frm.ReportFullPath);
                    }
                    break;
                case "Cancel":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The page header sits 1 cm down and is 21 cm wide and 1 cm tall. Its text box starts at
        /// 1.5 cm and is 18.5 cm wide, so it ends at 20 cm, right-aligned, and shows "Page #" plus
        /// the page number, e.g. "Page #3".
        /// </summary>
        private void CreateNewReport(string reportQuery, string fileName)
        {
            Document doc = new Document();
            doc.Name = "doc1";
            doc.IsTemplate = true;
            doc.ScriptLanguage = ScriptLanguage.VbNET;

            Page page1 = new Page();
            page1.Name = "page1";
            doc.Pages.Add(page1);
            
            PageHeader pageHeader1 = new PageHeader();
            pageHeader1.Name = "pageHeader1";
            pageHeader1.Location = new Vector(0.0D, 1.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            pageHeader1.Size = new Vector(21.0D, 1.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            page1.Controls.Add(pageHeader1);

            PerpetuumSoft.Reporting.DOM.TextBox textBox1 = new PerpetuumSoft.Reporting.DOM.TextBox();
            textBox1.Name = "textBox1";
            pageHeader1.Controls.Add(textBox1);

            textBox1.DataBindings.Add(new ReportDataBinding("Value", "\"Page #\"+PageNumber.ToString()"));
            textBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            textBox1.Location = new Vector(1.5, 0.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox1.Size = new Vector(18.5, 0.5D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);

            // The path must be set before SaveReport and before the permission call below.
            reportSlot.FilePath = fileName;

            // Create the DataSource.
            SqlDataSource dataSource1 = new SqlDataSource();
            dataSource1.Name = "DataSource1";
            dataSource1.SelectQuery = reportQuery;

            // The query is stored both as the data source's SelectQuery and as a parameter
            // default; when a parameter exists, Redesign reads from it first.
            Parameter param1 = new Parameter();
            param1.DefaultValue = reportQuery;

            DataTable source = FillDataTable(reportQuery);
            reportManager1.DataSources.Clear();
            reportManager1.DataSources.Add("DataSource1", source);
            doc.Parameters.Add(param1);

            // Add this ReportSlot to collection
            reportManager1.Reports.Add(reportSlot);

            // Add DataBand.
            DataBand dataBand1 = new DataBand();
            dataBand1.Name = "dataBand1";
            page1.Controls.Add(dataBand1);
            // The band refers to the data source by name, the same "DataSource1" registered in
            // reportManager1 above.
            dataBand1.DataSource = dataSource1.Name;

            // Save the Document.
            reportSlot.SaveReport(doc);
            // Runs after SaveReport, once the file exists on disk.
            ConfigFile.AddPermissions(fileName);
            
            // Open the report template designer.
            reportSlot.DesignTemplate();
        }

        /// <summary>
        /// Opens its own connection from Global.Session and fills a table named "Table". An
        /// InvalidOperationException is reported through HandleValidation, after which no "Table"
        /// exists and null is returned; other exceptions, such as SqlException, reach the caller.
        /// </summary>
        private DataTable FillDataTable(string strCommand)
        {
            DataSet returnDataSet = new DataSet();
            try
            {
                using (SqlConnection cn = new SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).ConnectionString))
                {
                    cn.Open();
                    SqlDataAdapter sda = new SqlDataAdapter(strCommand, cn);
                    sda.Fill(returnDataSet, "Table");
                    cn.Close();
                }
            }
            catch (InvalidOperationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            return returnDataSet.Tables["Table"];
        }

        /// <summary>
        /// Unlike CreateNewReport, this sets the connection string on the data source and adds that
        /// source to the document's DataSources, and it creates no parameter and loads no data into
        /// reportManager1.
        /// </summary>
        private void CreateNewReport_OLD(string reportQuery, string fileName)
        {
            // Create the document programmatically.
            Document doc = new Document();
            doc.Name = "doc1";
            doc.IsTemplate = true;
            doc.ScriptLanguage = ScriptLanguage.VbNET;

            Page page1 = new Page();
            page1.Name = "page1";
            doc.Pages.Add(page1);

            PageHeader pageHeader1 = new PageHeader();
            pageHeader1.Name = "pageHeader1";
            pageHeader1.Location = new Vector(0.0D, 1.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            pageHeader1.Size = new Vector(21.0D, 1.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            page1.Controls.Add(pageHeader1);

            PerpetuumSoft.Reporting.DOM.TextBox textBox1 = new PerpetuumSoft.Reporting.DOM.TextBox();
            textBox1.Name = "textBox1";
            pageHeader1.Controls.Add(textBox1);

            textBox1.DataBindings.Add(new ReportDataBinding("Value", "\"Page #\"+PageNumber.ToString()"));
            textBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            textBox1.Location = new Vector(1.5, 0.0D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            textBox1.Size = new Vector(18.5, 0.5D).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);

            reportSlot.FilePath = fileName;

            // Create the DataSource.
            SqlDataSource dataSource1 = new SqlDataSource();
            dataSource1.Name = "DataSource1";
            dataSource1.ConnectionString = ((MELDADEX.RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString;
            dataSource1.SelectQuery = reportQuery;

            // Add this ReportSlot to collection
            reportManager1.Reports.Add(reportSlot);

            doc.DataSources.Add(dataSource1);

            // Add DataBand.
            DataBand dataBand1 = new DataBand();
            dataBand1.Name = "dataBand1";
            page1.Controls.Add(dataBand1);
            dataBand1.DataSource = dataSource1.Name;

            // Save the Document.
            reportSlot.SaveReport(doc);
            ConfigFile.AddPermissions(fileName);
            
            // Open the report template designer.
            reportSlot.DesignTemplate();
        }

        /// <summary>
        /// Path.Combine with a single element returns that element unchanged, so "Sales.rst" stays
        /// "Sales.rst".
        /// </summary>
        private string GetNewFileName(string fileName)
        {
            return Path.Combine(new string[] { fileName});
        }
    }
}
