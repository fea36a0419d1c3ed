/*
 * Edits a custom report in a modal dialog that holds a report name, an SQL query used as its data
 * source, and filter conditions. The constructor decides from its path argument whether an
 * existing .rst file is edited or a new report is started in a folder. Define builds a report
 * object over the query, lets frmReport edit the filters and binds them to ugFilter. OK test-runs
 * the query, checks the name and any file it would replace, writes the encoded filters as XML to
 * the common application-data ReportData folder, then closes with DialogResult.OK. Leaving the
 * query box drops the cached report object.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.RP.Object.Custom;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP
{
    public class frmEditReport : Form
    {
        /// <summary>
        /// Report object over the current query, created on demand by ReportCustom and set back to
        /// null by TxtDataSource_Validated so it is rebuilt from edited text.
        /// </summary>
        private roBase _reportCustom;
        private ValueList _fieldValueList;
        private List<ReportSortOrder> _sortOrders;
        private ValueList _sortOrderVL;
        private DataTable _sortOrdertable;

        /// <summary>
        /// Folder of the report; ReportFullPath joins it with the name box, so a changed name still
        /// saves to the same folder.
        /// </summary>
        private string fullPath;
        private bool newReport;
        /// <summary>
        /// Full path of the report as opened, left null for a new report. ValidateData skips the
        /// replace prompt only when ReportFullPath still equals it, ignoring case, so re-saving an
        /// opened report under its own name asks nothing.
        /// </summary>
        private string openedFile;

        #region Properties
        public string ReportQuery
        {
            get
            {
                return txtDataSource.Text;
            }
        }

        public string ReportFullPath
        {
            get
            {
                // ".rst" is added unless the name ends with it. With fullPath "C:\Reports", the
                // names "Sales" and "Sales.rst" give "C:\Reports\Sales.rst", and "Sales.v2" gives
                // "C:\Reports\Sales.v2.rst".
                return Path.Combine(fullPath, txtReportName.Text.EndsWith(".rst", StringComparison.OrdinalIgnoreCase) ? txtReportName.Text : txtReportName.Text + ".rst");
            }
        }

        public string ReportName
        {
            get
            {
                return txtReportName.Text;
            }
        }
        #endregion //Properties

        #region Constructor
        /// <summary>
        /// Contains is case-sensitive and matches anywhere in the path: "C:\Reports" starts a new
        /// report in that folder, "C:\Reports\Sales.rst" opens Sales.rst, and
        /// "C:\Reports\SALES.RST" is taken as a folder.
        /// </summary>
        public frmEditReport(string fullName, string reportQry)
            : this()
        {
            newReport = !fullName.Contains(".rst");
            if (!newReport)
            {
                // The path is split at its last separator. "C:\Reports\Sales.rst" gives the folder
                // "C:\Reports" and the name "Sales.rst", which keeps its extension.
                fullPath = Path.GetDirectoryName(fullName);
                txtReportName.Text = Path.GetFileName(fullName);
                // Setting the text fires TxtDataSource_TextChanged, already attached by the
                // chained constructor, so Define starts enabled; reportQry is ignored for a new
                // report.
                txtDataSource.Text = reportQry;
                // Taken after the name box is filled, so it matches ReportFullPath while the name
                // is unchanged.
                openedFile = ReportFullPath;
            }
            else
            {
                //path only
                fullPath = fullName;
            }
        }

        public frmEditReport()
        {
            InitializeComponent();

            _sortOrders = new List<ReportSortOrder>();
            _sortOrdertable = new DataTable();
            _sortOrdertable.Columns.AddRange(new DataColumn[]
            { new DataColumn("Column", typeof(string)),
                new DataColumn("SortOrder", typeof(Int16))});

            this.txtDataSource.TextChanged += new EventHandler(TxtDataSource_TextChanged);
            this.ugFilter.InitializeLayout += new InitializeLayoutEventHandler(ugFilter_InitializeLayout);
            this.txtDataSource.Validated += new EventHandler(TxtDataSource_Validated);
        }

        /// <summary>
        /// Validated fires each time the query box loses focus after validation, whether or not the
        /// text changed, so the next Define builds a fresh report object; filters already bound to
        /// ugFilter stay.
        /// </summary>
        void TxtDataSource_Validated(object sender, EventArgs e)
        {
            // data source changed, need to refresh metadata
            _reportCustom = null;
            _fieldValueList = null;
            _sortOrders = new List<ReportSortOrder>();
        }

        void TxtDataSource_TextChanged(object sender, EventArgs e)
        {
            // Define is clickable only while the query box has text; btnDefine_Click repeats the
            // check.
            btnDefine.Enabled = (txtDataSource.TextLength > 0);
        }
        #endregion //Constructor
        #region Methods

        #region Validation and Support Methods
        /// <summary>
        /// Throws ValidationException for a blank name or blank query, returns false when the user
        /// declines to replace an existing file, and true otherwise. The name is checked first
        /// because an empty name would make ReportFullPath a bare ".rst" in the folder.
        /// </summary>
        bool ValidateData()
        {
            if (String.IsNullOrEmpty(txtReportName.Text))
                throw new RMSPOP.Common.ValidationException("Report name cannot left blank");
            // A new report, or an opened one saved under another name, asks before replacing the
            // file of that name.
            if (!String.Equals(ReportFullPath, openedFile, StringComparison.OrdinalIgnoreCase) && File.Exists(Path.ChangeExtension(ReportFullPath, "rst")))
            {
                // Accepting deletes the old report and its filter file at once, before
                // button1_Click writes anything.
                if (MELDADEX.RMSPOP.Forms.GlobalRMS.Confirm(String.Format("{0} already exists,do you wish to replace it?", txtReportName.Text), false))
                {
                    File.Delete(Path.ChangeExtension(ReportFullPath, "rst"));
                    // Same folder and .xml name that button1_Click writes filters to, so filters
                    // saved for the old report are not left behind under this name.
                    string xmlFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SelneRia", "ReportData", Path.ChangeExtension(Path.GetFileName(ReportFullPath), "xml"));
                    if (File.Exists(xmlFileName))
                        File.Delete(xmlFileName);
                }
                else
                    return false;
            }
            if (String.IsNullOrEmpty(txtDataSource.Text))
                throw new RMSPOP.Common.ValidationException("Report datasource cannot be blank");
            return true;
        }
        #endregion //Validation and Support Methods

        #region ValueLists
        ValueList FieldsValueList
        {
            get
            {
                if (_fieldValueList == null)
                {
                    if (ReportCustom == null)
                        return null;
                    _fieldValueList = new ValueList();
                    foreach (rrTableColumn c in ReportCustom.TableView.Table.Columns.GetValueList())
                        _fieldValueList.ValueListItems.Add(new ValueListItem(c.Name, c.Caption));
                }
                return _fieldValueList;
            }
        }
        ValueList SortOrderValueList
        {
            get
            {
                if (_sortOrderVL == null)
                {
                    _sortOrderVL = new ValueList();
                    _sortOrderVL.ValueListItems.AddRange(new ValueListItem[]
                    {
                        new ValueListItem(0, "Ascending"),
                        new ValueListItem(1, "Descending")
                    });
                }
                return _sortOrderVL;
            }
        }

        /// <summary>
        /// Returns null without caching while the query box is empty, so a later call can still
        /// build the object once text is entered.
        /// </summary>
        private roBase ReportCustom
        {
            get
            {
                if (_reportCustom == null)
                {
                    if (String.IsNullOrEmpty(txtDataSource.Text))
                        return null;
                    // The query becomes a derived table aliased A: "SELECT Id FROM Items" gives "
                    // * From (SELECT Id FROM Items)A", so the text must be valid as an SQL
                    // subquery.
                    string tableName = String.Format(" * From ({0})A", txtDataSource.Text);
                    _reportCustom = new roCustomReport(Global.Report, "customReport", tableName, String.Empty);
                }
                return _reportCustom;
            }
        }

        #endregion //ValueLists

        #endregion //Methods

        #region Events
        /// <summary>
        /// Shows only the Group, Name and Filter columns of the bound filter conditions, and hides
        /// every other column, the headers and the row selectors.
        /// </summary>
        private void ugFilter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Appearance.BackColor = Color.White;
            e.Layout.Override.RowSelectors = DefaultableBoolean.False;
            e.Layout.Bands[0].ColHeadersVisible = false;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Group":
                        col.CellAppearance.FontData.Bold = DefaultableBoolean.True;
                        // Equal min and max widths keep Group at 30 when auto-fit resizes the
                        // columns.
                        col.Width = 30;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        break;
                    case "Name":
                        col.CellAppearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                    case "Filter":
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            }
            // Stretches the visible columns to fill the grid's width, with Group held at its fixed
            // 30.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            
        }

        /// <summary>
        /// The query text is executed against the session database as entered, inside a transaction
        /// that is rolled back, so the check changes no data. A statement that returns no columns
        /// (an UPDATE or DELETE, which frmAdvancedReports.FillDataTable would then run for real) or
        /// any exception shows the query syntax message and returns false.
        /// </summary>
        private bool checkSQLQuery()
        {
            try
            {
                bool isQuery;
                using (SqlConnection conn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand(this.txtDataSource.Text.Trim(), conn);
                    conn.Open();
                    // ADO.NET requires a command on a connection with a pending local transaction
                    // to be enlisted in it, or ExecuteReader throws InvalidOperationException.
                    myCommand.Transaction = conn.BeginTransaction();
                    SqlDataReader Reader = myCommand.ExecuteReader();
                    // "SELECT 1" returns one column and passes; a statement with no result set
                    // gives FieldCount 0.
                    isQuery = Reader.FieldCount > 0;
                    // The reader has to be closed before Rollback, since the connection cannot run
                    // another operation while a reader is open.
                    Reader.Close();
                    myCommand.Transaction.Rollback();
                    conn.Close();
                }
                if (!isQuery)
                    MessageBox.Show(AppResource.LBL_QUERYSYNTAX);
                return isQuery;
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show(AppResource.LBL_QUERYSYNTAX);
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show(AppResource.LBL_QUERYSYNTAX);
                return false;
            }
        }

        /// <summary>
        /// Reuses or builds ReportCustom and opens frmReport on it. On OK it binds frmReport's
        /// filter list to ugFilter, which raises ugFilter_InitializeLayout; Cancel keeps the
        /// filters already shown.
        /// </summary>
        private void btnDefine_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtDataSource.Text))
                {
                    GlobalRMS.HandleValidation("Provide SQL query as data source.");
                    return;
                }
                
                frmReport fr = new frmReport();
                fr.Init(ReportCustom);
                if (fr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.ugFilter.DataSource = fr.FilterControl.Filters;
                }
            }
            catch (Exception x)
            {
                GlobalRMS.HandleError(x.Message);
            }
        }
        /// <summary>
        /// The query is tested before ValidateData because ValidateData may delete the existing
        /// report and filter files, so a bad query stops the save before anything is removed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.checkSQLQuery())
                    return;
                
                // Validation Section
                if (this.ValidateData() == false)
                    return;
                // Save Filter Conditions.
                
                rrFilterConditions reportFilter = (rrFilterConditions)ugFilter.DataSource;

                string tmp = ObjectEncoder.ToString(reportFilter);

                // An empty encoding writes no file, leaving any filter file already in the folder
                // as it is.
                if (string.IsNullOrEmpty(tmp) == false)
                {
                    // The encoded text becomes the element's escaped text content, so the file
                    // reads <Filters>…</Filters>.
                    XElement aFilters = new XElement("Filters", tmp);

                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                   "SelneRia", "ReportData");

                    if (Directory.Exists(path) == false) Directory.CreateDirectory(path);

                    // ChangeExtension replaces the report file's ".rst", so the report "Sales.v2.rst"
                    // saves as "Sales.v2.xml", the name ReportMgt.SavedFilters reads.
                    using (StreamWriter sw = new StreamWriter(Path.ChangeExtension(Path.Combine(path, Path.GetFileName(ReportFullPath)), ".xml")))
                    {
                        sw.Write(aFilters.ToString());
                        sw.Close();
                    }
                }
                
                // Setting DialogResult on a modal form closes it and returns OK from ShowDialog to
                // the caller.
                this.DialogResult = DialogResult.OK;

            }
            catch (RMSPOP.Common.ValidationException vex)
            {
                GlobalRMS.HandleValidation(vex.Message);
            }
            catch (Exception x)
            {
                GlobalRMS.HandleError(this, x);
            }
            
        }
        
        #region Grid Events
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowAddNew = (AllowAddNew)8;
                e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
                e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    switch (col.Key)
                    {
                        case "Column":
                            col.ValueList = FieldsValueList;
                            break;
                        case "SortOrder":
                            col.ValueList = SortOrderValueList;
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                GlobalRMS.HandleError(x.Message);
            }
        }
        #endregion // Grid Events
        
        #endregion //Events

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton btnDefine;
        private System.Windows.Forms.Button btnOK;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFilter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReportName;
        private Infragistics.Win.Misc.UltraLabel lblNmae;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDataSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the query box is multiline with both scrollbars, and ugFilter starts
        /// with adding, deleting and editing rows switched off.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.btnDefine = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.ugFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtReportName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNmae = new Infragistics.Win.Misc.UltraLabel();
            this.txtDataSource = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 186);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel1.TabIndex = 31;
            this.ultraLabel1.Text = "Filters";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(164, 14);
            this.ultraLabel2.TabIndex = 31;
            this.ultraLabel2.Text = "Data Source (SQL select query)";
            // 
            // btnDefine
            // 
            this.btnDefine.Location = new System.Drawing.Point(479, 177);
            this.btnDefine.Name = "btnDefine";
            this.btnDefine.Size = new System.Drawing.Size(75, 23);
            this.btnDefine.TabIndex = 32;
            this.btnDefine.Text = "Define";
            this.btnDefine.Click += new System.EventHandler(this.btnDefine_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(476, 339);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 29);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // ugFilter
            // 
            this.ugFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.ugFilter.DisplayLayout.Appearance = appearance1;
            this.ugFilter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.ugFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugFilter.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance3.BorderColor = System.Drawing.Color.LightGray;
            this.ugFilter.DisplayLayout.Override.RowAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Navy;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ugFilter.DisplayLayout.Override.SelectedRowAppearance = appearance4;
            this.ugFilter.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFilter.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugFilter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugFilter.Location = new System.Drawing.Point(12, 206);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new System.Drawing.Size(542, 116);
            this.ugFilter.TabIndex = 36;
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(12, 26);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(542, 21);
            this.txtReportName.TabIndex = 0;
            // 
            // lblNmae
            // 
            this.lblNmae.AutoSize = true;
            this.lblNmae.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNmae.Location = new System.Drawing.Point(12, 6);
            this.lblNmae.Name = "lblNmae";
            this.lblNmae.Size = new System.Drawing.Size(38, 14);
            this.lblNmae.TabIndex = 31;
            this.lblNmae.Text = "Name:";
            // 
            // txtDataSource
            // 
            this.txtDataSource.Location = new System.Drawing.Point(12, 75);
            this.txtDataSource.Multiline = true;
            this.txtDataSource.Name = "txtDataSource";
            this.txtDataSource.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtDataSource.Size = new System.Drawing.Size(542, 96);
            this.txtDataSource.TabIndex = 0;
            // 
            // frmEditReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 373);
            this.Controls.Add(this.ugFilter);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDefine);
            this.Controls.Add(this.lblNmae);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.txtReportName);
            this.Controls.Add(this.txtDataSource);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Report";
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    public class ReportSortOrder
    {
        public string ColumnName { get; set; }
        public Int16 SortOrder { get; set; }
        public int Index { get; set; }
    }
}
