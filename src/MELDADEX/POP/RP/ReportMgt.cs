using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.POP.RP.Object.Custom;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Data;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// The report manager of the program: knows the reports (Broker), prints report objects and
    /// print objects into their templates and sends the result where Output says (preview window,
    /// PDF opened in the viewer, or a PDF or CSV file), and raises HyperLink for the links of a
    /// report.
    /// </summary>
    public class ReportMgt
    {
        #region Variable declarations
        private readonly BusinessRule _brule;
        private readonly IMDIController _mdi;
        private readonly ReportBroker _broker;
        private readonly ReportResources _res = new ReportResources();
        private string _reportFolder;
        private string _outputFolder;
        private string _filterFolder;
        #endregion

        #region Events
        /// <summary>Raised when a link ("ORDER:id", "RECEIPT:id", "SUPPLIER:id") of a report is followed.</summary>
        public event HyperLinkEventHandler HyperLink;
        #endregion

        #region Constructors
        /// <summary>Creates the report manager of a session.</summary>
        public ReportMgt(BusinessRule brule)
            : this(brule, null)
        {
        }

        /// <summary>Creates the report manager of a session whose windows belong to the main window.</summary>
        public ReportMgt(BusinessRule brule, IMDIController mdi)
        {
            _brule = brule;
            _mdi = mdi;
            _broker = new ReportBroker(this);
            Output = ReportEngineOutput.Preview;
        }
        #endregion

        #region Properties
        /// <summary>The business rule of the session.</summary>
        public BusinessRule BRule
        {
            get { return _brule; }
        }

        /// <summary>The list of reports: loads it, lists it for the report tree, creates a report by key.</summary>
        public ReportBroker Broker
        {
            get { return _broker; }
        }

        /// <summary>Images of the report tree.</summary>
        public ReportResources Res
        {
            get { return _res; }
        }

        /// <summary>Where printed reports go.</summary>
        public ReportEngineOutput Output { get; set; }

        /// <summary>The connection string of the store database.</summary>
        public string ConnectionString
        {
            get { return _brule.Session.ConnectionString; }
        }

        /// <summary>
        /// Folder of the report templates: the configured reports folder, else "Reports" in the
        /// program's folder.
        /// </summary>
        public string ReportFolder
        {
            get
            {
                if (string.IsNullOrEmpty(_reportFolder))
                {
                    string l_Folder = null;
                    try
                    {
                        l_Folder = MELDADEX.APP.Admin.Core.ConfigurationManagement.Read().Path.Reports;
                    }
                    catch (IOException)
                    {
                    }
                    _reportFolder = string.IsNullOrEmpty(l_Folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") : l_Folder;
                }
                return _reportFolder;
            }
            set { _reportFolder = value; }
        }

        /// <summary>Folder the PDF files of the PdfXps output are written to.</summary>
        public string OutputFolder
        {
            get
            {
                if (string.IsNullOrEmpty(_outputFolder))
                    _outputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "POP Reports");
                return _outputFolder;
            }
            set { _outputFolder = value; }
        }

        /// <summary>Folder of the filters saved with the custom reports (by the custom report editor).</summary>
        public string FilterFolder
        {
            get
            {
                if (string.IsNullOrEmpty(_filterFolder))
                    _filterFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SelneRia", "ReportData");
                return _filterFolder;
            }
            set { _filterFolder = value; }
        }

        /// <summary>The file the last printout was written to (PDF outputs), or null.</summary>
        public string LastOutputFile { get; private set; }

        /// <summary>The rendering of the last printout, or null.</summary>
        public PerpetuumSoft.Reporting.Rendering.RenderedDocument LastDocument { get; private set; }
        #endregion

        #region Print objects
        /// <summary>
        /// Prints a print object (order, matrix order, receipt, invoice ...) into its template.
        /// </summary>
        /// <param name="templateName">Template name of the print object ("Order", "Receipt" ...).</param>
        /// <param name="storage">The print object's tables (the document and its lines).</param>
        /// <param name="param">Extra print parameters (a rohParamBase of the business layer); none are used by the shipped templates.</param>
        /// <param name="brule">The business rule of the session.</param>
        public void PrintOut(string templateName, DataSet storage, object param, BusinessRule brule)
        {
            FileReportSlot l_Slot = PrepareDocument(templateName, storage);
            Send(l_Slot, templateName);
        }

        /// <summary>
        /// Writes a print object to a PDF file (an order to be e-mailed to its supplier) and returns
        /// the file's path.
        /// </summary>
        /// <param name="templateName">Template name of the print object.</param>
        /// <param name="storage">The print object's tables.</param>
        /// <param name="param">Extra print parameters (unused).</param>
        /// <param name="email">Address the file is meant for (not used to name it).</param>
        /// <param name="title">Title of the document.</param>
        /// <param name="options">Extra options (unused).</param>
        /// <param name="number">Number of the document; it names the file.</param>
        /// <param name="brule">The business rule of the session.</param>
        public string POFile(string templateName, DataSet storage, object param, string email, string title, object options, string number, BusinessRule brule)
        {
            FileReportSlot l_Slot = PrepareDocument(templateName, storage);
            string l_Name = string.Join("_", (templateName + " " + number).Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries)).Trim();
            // A folder of its own, so that sends of the same order number (other programs on this
            // machine, other stores) never write over a file still being sent.
            string l_Folder = Path.Combine(Path.GetTempPath(), "POP", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_Folder);
            string l_File = Path.Combine(l_Folder, l_Name + ".pdf");
            l_Slot.Export(l_File);
            LastOutputFile = l_File;
            LastDocument = l_Slot.RenderedDocument;
            return l_File;
        }

        private FileReportSlot PrepareDocument(string templateName, DataSet storage)
        {
            if (storage == null) throw new ArgumentNullException("storage");
            string l_File = TemplateFile(templateName);
            if (!File.Exists(l_File))
                SaveTemplate(ReportTemplate.Print(templateName, storage), l_File);
            RelateLines(storage);
            Dictionary<string, object> l_Sources = new Dictionary<string, object>();
            l_Sources[ReportTemplate.PRINT_SOURCE] = storage;
            return CreateSlot(l_File, l_Sources);
        }

        /// <summary>
        /// Relates the lines (second table) of a print object to its documents (first table) by
        /// the document's ID ("OrderID" of "OrderEntry" to "ID" of "Order"), so that each
        /// document prints its own lines; left unrelated when a line has no document of its ID
        /// (one unsaved document prints all lines).
        /// </summary>
        private static void RelateLines(DataSet storage)
        {
            if (storage.Tables.Count < 2 || storage.Relations.Count > 0) return;
            DataTable l_Header = storage.Tables[0];
            DataTable l_Lines = storage.Tables[1];
            string l_Key = l_Header.TableName + "ID";
            if (!l_Header.Columns.Contains("ID") || !l_Lines.Columns.Contains(l_Key) || l_Header.Columns["ID"].DataType != l_Lines.Columns[l_Key].DataType) return;
            HashSet<object> l_Ids = new HashSet<object>(l_Header.Rows.Cast<DataRow>().Select(r => r["ID"]));
            if (l_Lines.Rows.Cast<DataRow>().Any(r => !l_Ids.Contains(r[l_Key]))) return;
            storage.Relations.Add(l_Header.TableName + "Lines", l_Header.Columns["ID"], l_Lines.Columns[l_Key], false);
        }
        #endregion

        #region Report files
        /// <summary>
        /// Shows a custom report file: its query (the first SQL data source, else the query kept as
        /// a parameter default) is run on the store database with the report's saved filters and
        /// handed to the report as "DataSource1".
        /// </summary>
        /// <param name="fileName">The report template file (.rst).</param>
        public void PreviewReport(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;
            FileReportSlot l_Slot = new FileReportSlot { FilePath = fileName };
            Document l_Doc = l_Slot.LoadReport();
            string l_Query = null;
            foreach (DocumentDataSource l_Source in l_Doc.DataSources)
            {
                SqlDataSource l_Sql = l_Source as SqlDataSource;
                if (l_Sql == null) continue;
                l_Sql.ConnectionString = ConnectionString;
                if (l_Query == null) l_Query = l_Sql.SelectQuery;
            }
            foreach (Parameter l_Param in l_Doc.Parameters)
            {
                if (l_Param.Name != null && l_Param.Name.ToLower().Contains("connectionstring"))
                    l_Param.DefaultValue = ConnectionString;
                else if (string.IsNullOrEmpty(l_Query))
                    l_Query = l_Param.DefaultValue;
            }

            Dictionary<string, object> l_Sources = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(l_Query))
            {
                // The filters saved with the report (frmEditReport) narrow its query.
                roCustomReport l_Report = new roCustomReport(this, Path.GetFileNameWithoutExtension(fileName), " * From (" + l_Query + ")A", string.Empty);
                l_Report.Filters = SavedFilters(fileName);
                l_Report.GetData();
                l_Sources["DataSource1"] = l_Report.Data;
            }
            // The connection settings go into a copy of the template, never into the user's file.
            string l_Copy = Path.Combine(Path.GetTempPath(), "POP_" + Guid.NewGuid().ToString("N") + ".rst");
            l_Slot.FilePath = l_Copy;
            l_Slot.SaveReport(l_Doc);
            try
            {
                Send(CreateSlot(l_Copy, l_Sources), Path.GetFileNameWithoutExtension(fileName));
            }
            finally
            {
                File.Delete(l_Copy);
            }
        }

        /// <summary>
        /// The filters saved for a custom report: "Filters" XML of the encoded conditions in
        /// FilterFolder, named as the report; none when there is no such file.
        /// </summary>
        public rrFilterConditions SavedFilters(string reportFile)
        {
            string l_File = Path.Combine(FilterFolder, Path.ChangeExtension(Path.GetFileName(reportFile), "xml"));
            if (!File.Exists(l_File)) return new rrFilterConditions();
            return ObjectEncoder.Parse(XElement.Load(l_File).Value, typeof(rrFilterConditions)) as rrFilterConditions ?? new rrFilterConditions();
        }

        /// <summary>The template file of a name in the report folder (".rst" added).</summary>
        public string TemplateFile(string name)
        {
            return Path.Combine(ReportFolder, Path.ChangeExtension(name, ".rst"));
        }

        /// <summary>Writes a template to a file, creating its folder.</summary>
        public void SaveTemplate(Document document, string fileName)
        {
            string l_Folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(l_Folder) && !Directory.Exists(l_Folder)) Directory.CreateDirectory(l_Folder);
            new FileReportSlot { FilePath = fileName }.SaveReport(document);
        }

        /// <summary>
        /// A report slot over a template file, with a manager holding the data sources given and
        /// the store's configuration row as "StoreInfo".
        /// </summary>
        public FileReportSlot CreateSlot(string fileName, IDictionary<string, object> sources)
        {
            ReportManager l_Manager = new ReportManager();
            foreach (KeyValuePair<string, object> l_Source in sources)
                l_Manager.DataSources.Add(l_Source.Key, l_Source.Value);
            if (!l_Manager.DataSources.Contains("StoreInfo")) l_Manager.DataSources.Add("StoreInfo", StoreInfo());
            if (_mdi != null) l_Manager.OwnerForm = _mdi.Form;
            FileReportSlot l_Slot = new FileReportSlot { FilePath = fileName, ReportName = Path.GetFileNameWithoutExtension(fileName) };
            l_Manager.Reports.Add(l_Slot);
            return l_Slot;
        }

        /// <summary>
        /// Renders a slot and sends it to the output: the preview window, a PDF opened in the
        /// viewer, or a file (in the main window the user names it; else a PDF in OutputFolder).
        /// </summary>
        /// <param name="slot">The slot to render.</param>
        /// <param name="title">Title; it names the PDF file.</param>
        /// <param name="linkOf">Turns a text of the report into a link to a record ("ORDER:12"), or null.</param>
        public void Send(FileReportSlot slot, string title, Func<string, string> linkOf = null)
        {
            LastOutputFile = null;
            switch (Output)
            {
                case ReportEngineOutput.Preview:
                    if (linkOf == null)
                        slot.ShowPreview();
                    else
                    {
                        // The program's own viewer: a double-click on a linked text opens its record.
                        using (MELDADEX.RMSPOP.Forms.frmReport l_View = new MELDADEX.RMSPOP.Forms.frmReport(slot, linkOf, l => FollowHyperLink(l)))
                        {
                            l_View.Text = title;
                            l_View.RRRefresh();
                            l_View.ShowDialog(_mdi == null ? null : _mdi.Form);
                        }
                    }
                    break;
                case ReportEngineOutput.PdfViewer:
                    string l_Temp = Path.Combine(Path.GetTempPath(), FileName(title) + ".pdf");
                    slot.Export(l_Temp);
                    LastOutputFile = l_Temp;
                    try
                    {
                        MELDADEX.RMSPOP.Forms.FormHelper.OpenDocument(l_Temp);
                    }
                    catch (Exception)
                    {
                        // No viewer is registered for PDF files: the file stays where it is.
                    }
                    break;
                default:
                    if (!Directory.Exists(OutputFolder)) Directory.CreateDirectory(OutputFolder);
                    string l_Stem = Path.Combine(OutputFolder, FileName(title) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                    string l_File = l_Stem + ".pdf";
                    // A second print within the same second gets a number instead of writing over the first.
                    for (int n = 2; File.Exists(l_File); n++)
                        l_File = l_Stem + "_" + n + ".pdf";
                    if (_mdi != null)
                    {
                        // In the main window the user names the file (PDF, or CSV for the rows).
                        using (System.Windows.Forms.SaveFileDialog l_Dialog = new System.Windows.Forms.SaveFileDialog())
                        {
                            l_Dialog.Filter = "PDF files (*.pdf)|*.pdf|CSV files (*.csv)|*.csv";
                            l_Dialog.InitialDirectory = OutputFolder;
                            l_Dialog.FileName = Path.GetFileName(l_File);
                            if (l_Dialog.ShowDialog(_mdi.Form) != System.Windows.Forms.DialogResult.OK) return;
                            l_File = l_Dialog.FileName;
                        }
                    }
                    slot.Export(l_File);
                    LastOutputFile = l_File;
                    break;
            }
            LastDocument = slot.RenderedDocument;
        }

        private static string FileName(string title)
        {
            return string.Join("_", (title ?? "Report").Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion

        #region Data
        /// <summary>
        /// Runs a query with its parameters on the store database and returns its rows.
        /// </summary>
        public DataTable Fill(string query, IEnumerable<SqlParameter> parameters)
        {
            DataTable l_Table = new DataTable(ReportTemplate.DATA_SOURCE);
            using (SqlConnection l_Cn = new SqlConnection(ConnectionString))
            using (SqlCommand l_Cmd = new SqlCommand(query, l_Cn))
            using (SqlDataAdapter l_Da = new SqlDataAdapter(l_Cmd))
            {
                if (parameters != null)
                    foreach (SqlParameter l_Param in parameters) l_Cmd.Parameters.Add(l_Param);
                l_Da.Fill(l_Table);
            }
            return l_Table;
        }

        /// <summary>The store's configuration row, as the templates read it ("StoreInfo").</summary>
        private DataTable StoreInfo()
        {
            try
            {
                return Fill("SELECT * FROM Configuration", null);
            }
            catch (SqlException)
            {
                return new DataTable("StoreInfo");
            }
        }

        /// <summary>
        /// Follows a link of a report: raises HyperLink so that the program opens the record.
        /// </summary>
        /// <param name="link">"TYPE:id", e.g. "ORDER:12".</param>
        /// <returns>True when a handler took it.</returns>
        public bool FollowHyperLink(string link)
        {
            HyperLinkEventArgs l_Args = new HyperLinkEventArgs(link);
            if (HyperLink != null) HyperLink(this, l_Args);
            return l_Args.Handled;
        }
        #endregion
    }
}
