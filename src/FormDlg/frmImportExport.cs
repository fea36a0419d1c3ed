/*
 * Runs a modal dialog that either writes the item rows of an order grid to a delimited text file
 * or reads a delimited, Excel or CSV file back into a grid. The OK handler checks the typed path,
 * then picks a path from the dialog type and, for order imports, the received flag: exports go
 * through ExportData, plain order imports through ImportData, received imports through
 * ImportMatchingData, and wizard imports through ImportDataAIW. Each constructor sets only its own
 * parent field, so each import path depends on the matching constructor. Export and both order
 * import paths share the static column mapping held on PurchaseOrderEntry.
 */
namespace MELDADEX.POP.FormDlg
{
    using Helpers;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using MELDADEX.APP.Core.Shared.Contracts;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.Resources;
    using MELDADEX.POP.Models.ImportExport;
    using static MELDADEX.POP.Models.ImportExport.HeaderContentAttribute;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.RMSPOP.Forms;
    using SelneRia.POS.Core.Shared;
    using SelneRia.POS.Core.Shared.Extensions;
    using SelneRia.POS.Core.Shared.Service.Logging;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

    public partial class frmImportExport : Form
    {
        /// <summary>
        /// Subfolder for import logs. ImportData and ImportMatchingData combine it with
        /// RHSettings.ConfigFolderName to rebuild the expected log path, and pass it to TraceLogger
        /// as the log folder.
        /// </summary>
        public const string logFolderName = @"MELDADEX Store Manager\Import PO";

        private const string PRICE_COLUMN = "<Price>";

        private const string EXTENDED_COLUMN = "<Extended>";

        /// <summary>
        /// Replaced in InitializeFormImportExport by the constructor's dialog type. CmdOK_Click and
        /// cmdBrowse_Click both switch on it.
        /// </summary>
        private DialogType _dispDialogType = DialogType.ExportFile;

        /// <summary>
        /// Set only by the order-card constructor. ImportData, ImportMatchingData and
        /// CalculateImportData call into it, so under the wizard constructor it stays null and
        /// those paths cannot be used.
        /// </summary>
        private frmOrderBaseCard _parentfrmOrderCard = null;

        /// <summary>
        /// Set only by the wizard constructor. ImportDataAIW loads rows through it, reloads it and
        /// reports each changed cell back to it.
        /// </summary>
        private frmUpdateItemWizard _parentfrmUpdateItemWizard = null;

        /// <summary>
        /// When null, the file type comes from the option set's checked index. The wizard
        /// constructor fixes it to Excel, which makes the hidden option set irrelevant.
        /// </summary>
        private ImportExportFileType? _formImportExportFileType = null;

        /// <summary>
        /// Picks ImportMatchingData over ImportData on OK. It also picks the fuller column mapping
        /// and the document-specific mandatory columns, and makes export add the receiving columns.
        /// </summary>
        private bool _isReceived = false;

        /// <summary>
        /// When true, AddColumnsForReceiving also maps the four charge and landed-cost columns for
        /// export.
        /// </summary>
        private bool _viewlandedCost = false;

        /// <summary>
        /// The fields are set before InitializeFormImportExport runs. For ImportFile that method
        /// calls GetImportMandatoryColumns, which reads _isReceived and DocType, so setting them
        /// afterwards would put the wrong mandatory column list into the label text.
        /// </summary>
        public frmImportExport(DialogType dialogType, UltraGrid ugItem, PurchaseOrderType docType, frmOrderBaseCard parent, bool isReceived = false, bool viewlandedCost = false)
        {
            _parentfrmOrderCard = parent;
            this.DocType = docType;
            this._isReceived = isReceived;
            this._viewlandedCost = viewlandedCost;
            InitializeFormImportExport(dialogType, ugItem);
        }

        /// <summary>
        /// For the update item wizard. The option set only exists once InitializeComponent has run
        /// inside InitializeFormImportExport, so it can only be hidden after that call. DocType and
        /// _isReceived keep their defaults here.
        /// </summary>
        public frmImportExport(DialogType dialogType, UltraGrid ugItem, frmUpdateItemWizard parent)
        {
            InitializeFormImportExport(dialogType, ugItem);
            optfileType.Visible = false;
            _formImportExportFileType = ImportExportFileType.Excel;
            _parentfrmUpdateItemWizard = parent;
        }

        /// <summary>
        /// Builds the controls, stores the grid whose rows are exported or updated, and sets the
        /// titles and label text for the chosen dialog type. The heading label is hidden by default
        /// and shown only for the two import types.
        /// </summary>
        private void InitializeFormImportExport(DialogType dialogType, UltraGrid ugItem)
        {
            this.InitializeComponent();
            _dispDialogType = dialogType;
            ContentGrid = ugItem;
            lblHead1.Visible = false;
            switch (_dispDialogType)
            {
                case DialogType.ExportFile:
                    this.Text = AppResource.LBL_EXPORT_DATA;
                    grpFileSpecification.Text = AppResource.LBL_EXPORT_FILE_SPECIFICATION;
                    ultraLabel1.Text = AppResource.LBL_SELECT_TEXT_FILE_TO_EXPORT_DATA;
                    break;
                case DialogType.ImportFile:
                    this.Text = AppResource.FRM_IMPORT_DATA;
                    lblHead1.Text = AppResource.LBL_CURRENT_CONTENTS_IMPORTED;
                    lblHead1.Visible = true;
                    grpFileSpecification.Text = AppResource.GRP_IMPORT_FILE_SPECIFICATION;
                    // The resource text holds a {ImportMandatoryColumns} token. It is replaced
                    // with the mandatory column names joined by ", ", so with columns A and B the
                    // label reads "... A, B ...".
                    ultraLabel1.Text = AppResource.LBL_SELECT_TEXT_FILE.Replace("{ImportMandatoryColumns}", string.Join(", ", this.GetImportMandatoryColumns()));
                    break;
                case DialogType.ImportFileAIW:
                    this.Text = AppResource.FRM_IMPORT_DATA;
                    lblHead1.Text = AppResource.LBL_CURRENT_CONTENTS_IMPORTED;
                    lblHead1.Visible = true;
                    grpFileSpecification.Text = AppResource.GRP_IMPORT_FILE_SPECIFICATION;
                    ultraLabel1.Text = AppResource.LBL_SELECT_EXCEL_CSV_FILE;
                    break;
            }
        }

        #region Control Event
        /// <summary>
        /// Validates the typed path and runs the chosen export or import. All three buttons are
        /// disabled while the work runs, and the finally block enables them again, including after
        /// each early return inside the try.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                cmdBrowse.Enabled = cmdOK.Enabled = cmdCancel.Enabled = false;

                // Commits any cell edit still pending in the grid, so that an export reads the
                // edited value instead of the old one.
                this.ContentGrid.UpdateData();
                // With an empty or blank file name the click does nothing apart from the grid
                // commit.
                if (!String.IsNullOrWhiteSpace(txtFileName.Text))
                {
                    // A bare name with no backslash is placed on the desktop. For example "items"
                    // becomes Desktop\items, and the extension step below then adds ".txt" when
                    // tab delimited is chosen.
                    if (!txtFileName.Text.Contains(@"\"))
                    {
                        txtFileName.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), txtFileName.Text);
                    }
                    FileInfo fileInfo = new FileInfo(txtFileName.Text);
                    // A path ending in a backslash, such as C:\Temp\, gives an empty file name and
                    // is rejected here.
                    if (String.IsNullOrWhiteSpace(fileInfo.Name))
                    {
                        MessageBox.Show(@"Please ensure to set path and file name.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The extension is added from the selected file type, and FileInfo is rebuilt
                    // so that later Exists checks look at the full name.
                    if (String.IsNullOrWhiteSpace(fileInfo.Extension))
                    {
                        txtFileName.Text += GetFileExtension();
                        fileInfo = new FileInfo(txtFileName.Text);
                    }

                    // Only the folder must exist at this point. Export creates the file itself,
                    // while both import branches also require the file to exist.
                    if (Directory.Exists(fileInfo.DirectoryName))
                    {
                        ImportExportFileType fileType = this.FormImportExportFileType;
                        var rows = this.ContentGrid.Rows;
                        switch (_dispDialogType)
                        {
                            case DialogType.ExportFile:
                                // The count shown is the number of exported entries, which are
                                // only the grid rows with EntryType 2, not all grid rows.
                                int records = this.ExportData(rows, txtFileName.Text, fileType);
                                MessageBox.Show(string.Format("Exported {0} Items into file {1}.", records, txtFileName.Text), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                                break;
                            case DialogType.ImportFile:
                                if (fileInfo.Exists)
                                {
                                    // The dialog closes only when the import reports success. On
                                    // failure it stays open so the user can pick another file.
                                    bool succeed = _isReceived ? this.ImportMatchingData(txtFileName.Text, fileType) : this.ImportData(txtFileName.Text, fileType);
                                    if (succeed) this.Close();
                                }
                                else
                                {
                                    MessageBox.Show(@"File not found. Please select a valid text file to import.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                            case DialogType.ImportFileAIW:
                                if (fileInfo.Exists)
                                {
                                    bool succeed = this.ImportDataAIW(txtFileName.Text);
                                    if (succeed) this.Close();
                                }
                                else
                                {
                                    MessageBox.Show(@"File not found. Please select a valid text file to import.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Folder does not exist at specified path.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions wrapping a FormatException are shown as a message. Any other
                // exception goes on to the caller after the finally block has enabled the buttons
                // again.
                if (ex.InnerException != null && ex.InnerException.GetType() == typeof(FormatException))
                {
                    MessageBox.Show(ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                cmdBrowse.Enabled = cmdOK.Enabled = cmdCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Opens a save dialog for export or an open dialog for import, with a filter that matches
        /// the selected file type. For any other file type the filter is left unset. The chosen
        /// path goes into the file name box, and cancelling the dialog leaves the box unchanged.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            var fileType = this.FormImportExportFileType;
            switch (this._dispDialogType)
            {
                case DialogType.ExportFile:
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        if (fileType == ImportExportFileType.CSVComma)
                        {
                            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
                        }
                        else if (fileType == ImportExportFileType.CSVTab)
                        {
                            saveFileDialog.Filter = "Text files (*.txt)|*.txt";
                        }
                        else if (fileType == ImportExportFileType.XML)
                        {
                            saveFileDialog.Filter = "XML files (*.xml)|*.xml";
                        }
                        // Only the export dialog starts from the name already typed, so the user
                        // can adjust it instead of retyping it.
                        if (!String.IsNullOrWhiteSpace(txtFileName.Text))
                        {
                            saveFileDialog.FileName = txtFileName.Text;
                        }
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            txtFileName.Text = saveFileDialog.FileName;
                        }
                    }
                    break;
                case DialogType.ImportFile:
                    using (OpenFileDialog fileDialog = new OpenFileDialog())
                    {
                        if (fileType == ImportExportFileType.CSVComma)
                        {
                            fileDialog.Filter = "CSV files (*.csv)|*.csv";
                        }
                        else if (fileType == ImportExportFileType.CSVTab)
                        {
                            fileDialog.Filter = "Text files (*.txt)|*.txt";
                        }
                        else if (fileType == ImportExportFileType.XML)
                        {
                            fileDialog.Filter = "XML files (*.xml)|*.xml";
                        }
                        
                        if (fileDialog.ShowDialog(this) == DialogResult.OK)
                            txtFileName.Text = fileDialog.FileName;
                    }
                    break;
                case DialogType.ImportFileAIW:
                    using (OpenFileDialog fileDialog = new OpenFileDialog())
                    {
                        // The wizard import always offers Excel and CSV, whatever the option set
                        // shows, because ImportDataAIW decides how to read the file from its
                        // extension.
                        fileDialog.Filter = "Excel Files (*.xls,*.xlsx)|*.xls;*.xlsx|CSV file (*.csv)|*.csv";
                        if (fileDialog.ShowDialog(this) == DialogResult.OK)
                            txtFileName.Text = fileDialog.FileName;
                    }
                    break;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Used by CmdOK_Click when the typed name has no extension. Types without a case of their
        /// own fall back to ".txt".
        /// </summary>
        private string GetFileExtension()
        {
            switch (this.FormImportExportFileType)
            {
                case ImportExportFileType.CSVComma:
                    return ".csv";
                case ImportExportFileType.CSVTab:
                    return ".txt";
                case ImportExportFileType.XML:
                    return ".xml";
                case ImportExportFileType.Excel:
                    return ".xls";
                default:
                    return ".txt";
            }
        }

        /// <summary>
        /// Applies an Excel or CSV file to the update item wizard's grid. The first column of each
        /// row is the item lookup code, and column i of the file maps to the i-th visible grid
        /// column by visible position. Items missing from the database are added as new rows. Known
        /// items have their editable cells overwritten wherever the value differs. Returns true
        /// only when every item was applied; any failed item or read error returns false, and the
        /// dialog then stays open.
        /// </summary>
        private bool ImportDataAIW(string filePath)
        {
            try
            {
                // Only a ".csv" extension, in any letter case, is read as CSV. Every other
                // extension is handed to the Excel reader.
                var extension = Path.GetExtension(filePath);
                var items = extension.Equals(".csv", StringComparison.OrdinalIgnoreCase)
                    ? CommonHelper.ReadCsvContent(filePath)
                    : CommonHelper.ReadExcelContent(filePath);
                // Rows whose first cell, the lookup code, is null or empty are dropped before any
                // count or check.
                var contents = items.Where(row => !string.IsNullOrEmpty(row[0])).ToList();

                if (contents == null || !contents.Any())
                {
                    MessageBox.Show("There is no data to import. Data import will be terminated.\n", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                var gridColumns = ContentGrid.GetVisibleColumns();
                // Only the first row's width is compared with the number of visible grid columns.
                // Files with more or fewer columns are rejected before anything changes.
                if (gridColumns.Count != contents.First().Count)
                {
                    MessageBox.Show("The number of columns in the import file does not match the number of columns in the data grid of the UI. Data import will be terminated.\n", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Ordering by visible position lines the names up with the file's columns. With
                // columns shown as Code, Desc, Price, file column 2 goes to Price.
                List<string> allAllowedGridColumnNames = gridColumns.OrderBy(col => col.Header.VisiblePosition).Select(col => col.Key).ToList();
                // Only cells the grid lets the user edit are written in the update pass below. All
                // visible columns are still used when a new row is built for a missing item.
                List<string> editableColumns = gridColumns.Where(col => col.CellActivation == Activation.AllowEdit).Select(col => col.Key).ToList();
                List<string> importedItemLookupCodes = contents.Where(ir => !string.IsNullOrEmpty(ir[0])).Select(ir => ir[0]).ToList();

                var missingAndNotLoadedItemLookupCodes = new List<string>();
                var failedItemLookupCodes = new List<string>();
                // One connection, opened from the session's connection string, loads all the
                // imported codes in one call. The parent adjusts the data set before the missing
                // rows are added.
                using (var connection = new System.Data.SqlClient.SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
                {
                    connection.Open();
                    var ds = Global.BRule.DbApp.DO.ItemUpdatewzd.LoadItemsByLookupCodes(connection, importedItemLookupCodes);
                    _parentfrmUpdateItemWizard.ModifyDataForTasks(ds);

                    var importDataTable = ds.Tables[0];
                    // The table is renamed before Reload hands the data set back to the wizard.
                    importDataTable.TableName = "ItemList";

                    // New rows get negative IDs counting down from -1, so the first missing item
                    // gets -1, the next -2, and so on.
                    var tempId = -1;
                    foreach (var lookupCode in importedItemLookupCodes)
                    {
                        try
                        {
                            DataRow[] selectedRows = null;
                            // Single quotes are doubled for the DataTable filter syntax, so O'Neil
                            // is looked up as 'O''Neil'. If a code appears twice in the file and
                            // is missing, its second pass finds the row added on the first pass,
                            // so the row is only added once.
                            importDataTable.TryToSelectDataRows($@"[Item Lookup Code] = '{lookupCode.Replace("'", "''")}'", ref selectedRows);
                            if (!selectedRows.Any())
                            {
                                // When a code is listed more than once, the new row is built from
                                // the first file line that carries it.
                                var contentLine = contents.FirstOrDefault(ir => ir[0] == lookupCode);
                                if (contentLine == null) continue;
                                DataRow dataRow = importDataTable.NewRow();
                                dataRow["ID"] = tempId--;
                                foreach (var visibleColumn in allAllowedGridColumnNames)
                                {
                                    string value = contentLine[allAllowedGridColumnNames.IndexOf(visibleColumn)];
                                    // Empty file values become DBNull. A value that
                                    // AdjustExcelCellValue cannot convert to the column's type is
                                    // left at the new row's default.
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        dataRow[visibleColumn] = DBNull.Value;
                                    }
                                    else
                                    {
                                        var gridColumn = gridColumns.First(col => col.Key == visibleColumn);
                                        object newValue = null;
                                        if (CommonHelper.AdjustExcelCellValue(gridColumn.DataType, value, ref newValue))
                                        {
                                            dataRow[visibleColumn] = newValue;
                                        }
                                    }
                                }
                                importDataTable.Rows.Add(dataRow);
                                // These codes are marked in the grid below and left out of the
                                // cell update pass. They are also counted apart in the final
                                // message.
                                missingAndNotLoadedItemLookupCodes.Add(lookupCode);
                            }
                        }
                        catch
                        {
                            // A failure on one code is recorded and the loop goes on with the next
                            // code, so one bad line does not stop the others.
                            failedItemLookupCodes.Add(lookupCode);
                        }
                    }
                    // Reload and refresh data grid
                    this._parentfrmUpdateItemWizard.Reload(ds);
                }

                // check missing items when loading items from the database
                foreach(var line in contents) {
                    // check missing items when loading items from the database
                    var importedItemLookupCode = line[0];
                    // A file line whose code has no matching grid row after the reload is skipped
                    // silently and is not reported as failed.
                    var row = ContentGrid.Rows.FirstOrDefault(r => (string)r.Cells["Item Lookup Code"].Value == importedItemLookupCode);
                    if (row == null)
                    {
                        continue;
                    }
                    else if (missingAndNotLoadedItemLookupCodes.Contains(importedItemLookupCode))
                    {
                        /// Temp visual indication for row
                        row.CellAppearance.BackColor = Color.Orange;
                        // New rows already carry the file values, so colouring them orange is the
                        // only step left for them.
                        continue;
                    }

                    try
                    {
                        // The loop runs over the line's own width. A later line longer than the
                        // first one runs past the column list, and that exception sends the whole
                        // line to the catch below as a failed code.
                        for (var index = 0; index < line.Count; index++)
                        {
                            bool cellHasChanged = false;
                            var gridColumnName = allAllowedGridColumnNames[index];
                            if (!editableColumns.Contains(gridColumnName))
                            {
                                continue;
                            }
                            UltraGridCell cell = row.Cells[gridColumnName];
                            if (cell == null)
                            {
                                continue;
                            }
                            var typeOf = gridColumns.Where(col => col.Key == gridColumnName).Select(col => col.DataType).FirstOrDefault();
                            if (typeOf == null)
                            {
                                continue;
                            }

                            var importedValue = line[index];
                            if (string.IsNullOrEmpty(importedValue))
                            {
                                // An empty file value clears the cell, whether or not the cell
                                // already held something.
                                cell.TryToSetGridCellValue(string.Empty);
                            }
                            else
                            {
                                // For each typed branch the current cell value is read and the
                                // file value converted to the same type, and the cell is written
                                // only when both steps succeed and the values differ. This keeps
                                // ProcessCellChange from firing for cells that did not change.
                                if (typeOf == typeof(int))
                                {
                                    int currentValue = 0;
                                    cell.TryToGetGridCellValue(ref currentValue);
                                    int newValue = 0;
                                    if (CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValue) && currentValue != newValue)
                                    {
                                        cellHasChanged = cell.TryToSetGridCellValue(newValue);
                                    }
                                }
                                else if (typeOf == typeof(string))
                                {
                                    string currentValue = null;
                                    cell.TryToGetGridCellValue(ref currentValue);
                                    string newValue = null;
                                    if (CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValue) && currentValue != newValue)
                                    {
                                        cellHasChanged = cell.TryToSetGridCellValue(newValue);
                                    }
                                }
                                else if (typeOf == typeof(double))
                                {
                                    double currentValue = 0;
                                    cell.TryToGetGridCellValue(ref currentValue);
                                    double newValue = 0;
                                    if (CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValue) && currentValue != newValue)
                                    {
                                        // For the bound and buydown columns, CheckNumberFormat
                                        // throws when the text has too many digits. The throw ends
                                        // the whole line in the catch below, and cells already
                                        // written earlier in that line keep their new values.
                                        CheckNumberFormat(gridColumnName, importedValue);
                                        cellHasChanged = cell.TryToSetGridCellValue(newValue);
                                    }
                                }
                                else if (typeOf == typeof(decimal))
                                {
                                    decimal currentValue = 0;
                                    cell.TryToGetGridCellValue(ref currentValue);
                                    string newValueString = null;
                                    // The converted text is parsed as currency, first in the
                                    // current culture and then in the invariant culture. A
                                    // comma-decimal "1,5" and a point-decimal "1.5" therefore both
                                    // compare as a number against the current cell value.
                                    if (CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValueString)
                                        && (decimal.TryParse(newValueString, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue) || decimal.TryParse(newValueString, NumberStyles.Currency, CultureInfo.InvariantCulture, out newValue))
                                        && currentValue != newValue)
                                    {
                                        CheckNumberFormat(gridColumnName, importedValue);
                                        // The cell receives the original imported text here, not
                                        // the parsed decimal.
                                        cellHasChanged = cell.TryToSetGridCellValue(importedValue);
                                    }
                                }
                                else if (typeOf == typeof(DateTime))
                                {
                                    DateTime currentValue = default(DateTime);
                                    cell.TryToGetGridCellValue(ref currentValue);
                                    DateTime newValue = default(DateTime);
                                    if (CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValue) && currentValue != newValue)
                                    {
                                        cellHasChanged = cell.TryToSetGridCellValue(newValue);
                                    }
                                }
                                else
                                {
                                    object newValue = null;
                                    if (!CommonHelper.AdjustExcelCellValue(typeOf, importedValue, ref newValue))
                                    {
                                        // A value that cannot be converted to any other column
                                        // type leaves the cell unchanged. The continue moves on to
                                        // the next column, not the next line.
                                        continue;
                                    }
                                    cellHasChanged = cell.TryToSetGridCellValue(newValue);
                                }

                                if (cellHasChanged)
                                {
                                    // Only cells that were actually written are reported to the
                                    // wizard.
                                    _parentfrmUpdateItemWizard.ProcessCellChange(cell);
                                }
                            }
                        }
                    }
                    catch
                    {
                        failedItemLookupCodes.Add(importedItemLookupCode);
                    }
                }

                if (failedItemLookupCodes.Any())
                {
                    // Any failed code makes the whole import report as failed and keep the dialog
                    // open, even though the grid has already been reloaded and partly updated.
                    MessageBox.Show($@"The Item lookup cannot import the following items: {string.Join(",", failedItemLookupCodes.Distinct())}", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    // The count covers every non-empty file line, including the new rows for items
                    // not found in the database.
                    var synthesisMessage = $@"There are {contents.Count()} items imported successfully";
                    if (missingAndNotLoadedItemLookupCodes.Any())
                    {
                        synthesisMessage += $@", and {missingAndNotLoadedItemLookupCodes.Count()} items that do not exist in the database";
                    }
                    MessageBox.Show($@"{synthesisMessage}.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            catch
            {
                // Any error outside the per-item catches, such as a read error or the connection
                // failing, ends up here.
                MessageBox.Show("An error occurred while reading the EXCEL/CSV file. Data import will be terminated.\n", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Raises an exception with an empty message when an imported number has too many digits
        /// for certain wizard columns. All other columns pass without a check. The catch wraps
        /// every failure, including string index errors, into the same blank exception, which
        /// ImportDataAIW records as a failed item.
        /// </summary>
        private void CheckNumberFormat(string gridColumnName, string importedValue)
        { 
            try
            {
                // For the two price bound columns and the buydown price, the limit is 11 integer
                // digits plus the machine culture's currency decimal digits.
                if (gridColumnName.Equals("New Price Upper Bound") || gridColumnName.Equals("New Price Lower Bound") || gridColumnName.Equals("NewBuydownPrice"))
                {
                    var cultureInfo = FormHelper.MachinCultureInfo;
                    var currentDigitsAfterDecimal = cultureInfo.NumberFormat.CurrencyDecimalDigits;

                    var numberOfDigitsBeforeDecimal = 11;
                    // With 2 currency decimals the total is 11 + 2 + 1 = 14 characters, where the
                    // extra 1 is the decimal separator.
                    var totalLength = numberOfDigitsBeforeDecimal + currentDigitsAfterDecimal + 1;
                    // Text that parses as a whole number may have at most 11 characters, so
                    // "123456789012" (12 digits) is rejected. A leading sign counts toward that
                    // length.
                    if (long.TryParse(importedValue, out long intImportedValue))
                    {
                        if (importedValue.Length > numberOfDigitsBeforeDecimal)
                        {
                            throw new Exception("");
                        }
                    }
                    else
                    {
                        if (importedValue.Length > totalLength)
                        {
                            throw new Exception("");
                        }
                        // The last point or comma is taken as the decimal separator. With neither,
                        // LastIndexOfAny returns -1 and the whole string is measured as the
                        // fraction part.
                        var leftNumberString = importedValue.LastIndexOfAny(new[] { '.', ',' });
                        var rightNumberString = importedValue.Substring(leftNumberString + 1);
                        // With 2 currency decimals "12.345" passes the length check (6
                        // characters), but its fraction "345" has 3 digits and is rejected.
                        if (rightNumberString.Length > currentDigitsAfterDecimal)
                        {
                            throw new Exception("");
                        }
                    }
                }
                else if (gridColumnName.Equals("NewBuydownQuantity"))
                {
                    // For buydown quantity the limits come from the window's number mask, which
                    // uses 'n' for a digit and "." for the decimal point.
                    var stringFormat = FormHelper.GetWindowSetting_NumberMask(false);
                    var pattern = GenerateRegexPattern(stringFormat);
                    Regex rg = new Regex(pattern);
                    // If the mask has no point this index is -1, Substring then throws, and the
                    // catch turns that into the same rejection.
                    var index = stringFormat.IndexOf(".");

                    if (int.TryParse(importedValue, out int intImportedValue))
                    {
                        string leftImportedValue = stringFormat.Substring(0, index);
                        // A whole number may be as long as the mask's part before the point. With
                        // mask "nnnn.nn", "12345" (5 characters) is over the limit of 4.
                        if (importedValue.Length > leftImportedValue.Length)
                        {
                            throw new Exception("");
                        }
                    }
                    else
                    {
                        if (importedValue.Length > stringFormat.Length)
                        {
                            throw new Exception("");
                        }
                        string rightFormatString = stringFormat.Substring(index + 1);
                        var leftNumberString = importedValue.LastIndexOfAny(new[] { '.', ',' });
                        var rightNumberString = importedValue.Substring(leftNumberString + 1);
                        // With mask "nnnn.nn", "12.345" fits the total length of 7, but its 3
                        // fraction digits are more than the mask's 2.
                        if (rightNumberString.Length > rightFormatString.Length)
                        {
                            throw new Exception("");
                        }
                    }
                }
            }
            catch
            {
                throw new Exception("");
            }
        }
        /// <summary>
        /// True when no header equals any of the given names, ignoring case. "Restock Level"
        /// therefore counts as present for the restock level column.
        /// </summary>
        private bool IsColumnMissing(List<string> headers, params string[] possibleNames)
        {
            return !headers.Any(h => possibleNames.Any(p => h.Equals(p, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Reads only the header line of a delimited file and flags whether the restock level and
        /// reorder point columns are absent. ImportData passes the result on to the order card. For
        /// XML the new, unset check object is returned without opening the file.
        /// </summary>
        private MissingColumnsCheck CheckMissingColumn(string filePath, ImportExportFileType importExportFileType)
        {
            var missingColumnsCheck = new MissingColumnsCheck();
            try
            {
                if (importExportFileType == ImportExportFileType.XML)
                {
                    return missingColumnsCheck;
                }
                // Every type other than comma CSV is split on tabs, matching how ImportDataProcess
                // reads the body.
                char separator = importExportFileType == ImportExportFileType.CSVComma ? ',' : '\t';

                using (var fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var bufferedStream = new BufferedStream(fileStream))
                using (var streamReader = new StreamReader(bufferedStream))
                {
                    var headerLine = streamReader.ReadLine();
                    if (headerLine == null)
                        throw new Exception("File is empty.");

                    var headers = headerLine.Split(new[] { separator })
                                            .Select(h => h.Trim().Trim('"'))
                                            .ToList();
                    missingColumnsCheck.MissingRestockLevel = IsColumnMissing(headers, "RESTOCK LEVEL", "RestockLevel");
                    missingColumnsCheck.MissingReorderPoint = IsColumnMissing(headers, "REORDER POINT", "ReorderPoint");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return missingColumnsCheck;
        }
        /// <summary>
        /// Reads a delimited file into order entries and replaces the order card's grid contents
        /// with them. Each entry's result code is tallied into a summary message and a log. Read or
        /// format errors show a message and return false, which keeps the dialog open. Once entries
        /// are read, it always returns true, even when some entries were rejected.
        /// </summary>
        private bool ImportData(string filePath, ImportExportFileType importExportFileType)
        {
            int orderedCount = 0;
            int buydownCount = 0;
            IList<PurchaseOrderEntryImport> imports = new List<PurchaseOrderEntryImport>();
            string savedLogFilePath = "";

            MissingColumnsCheck missingColumns = new MissingColumnsCheck();

            try
            {
                var contents = new List<PurchaseOrderEntryImport>();

                // The header check opens the file on its own before the full read. An exception
                // from either step goes to the catches below.
                missingColumns = CheckMissingColumn(filePath, importExportFileType);

                this.ImportDataProcess(filePath, importExportFileType, contents);

                foreach (PurchaseOrderEntryImport line in contents)
                {
                    imports.Add(line);
                }
            }
            catch (InvalidCsvFormatException ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (InvalidXmlFormatException ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show("The one or more data fields is missing in file to be imported. Data import will be terminated.\n", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (imports.Any())
            {
                // The grid is cleared only once at least one entry has been read, so an import
                // that yields nothing leaves the current contents in place.
                _parentfrmOrderCard.ClearDataGrid();

                List<string> logLstNotExist = new List<string>();
                List<string> logLstNotOrdered = new List<string>();
                List<string> logLstNotInList = new List<string>();
                List<string> logLstNotBelongToSelectedSupplier = new List<string>();
                foreach (PurchaseOrderEntryImport line in imports)
                {
                    // The order card returns a result code for each entry. -1, -4 and -3 count as
                    // not imported and go to their own log lists, -2 counts toward buydownCount,
                    // and any other value counts as imported.
                    var tem = _parentfrmOrderCard.ImportContent(line, line.EntryCode, missingColumns);
                    switch (tem)
                    {
                        case -1:
                            orderedCount++;
                            logLstNotExist.Add(line.EntryCode);
                            break;
                        case -4:
                            orderedCount++;
                            logLstNotOrdered.Add(line.EntryCode);
                            break;
                        case -2:
                            buydownCount++;
                            logLstNotInList.Add(line.EntryCode);
                            break;
                        case -3:
                            orderedCount++;
                            logLstNotBelongToSelectedSupplier.Add(line.EntryCode);
                            break;

                    }
                }
                if (orderedCount != 0 || buydownCount != 0)
                {
                    string logFolderPath = Path.Combine(RHSettings.ConfigFolderName, logFolderName);
                    // The logger gets a time-stamped name such as "140509-Import PO.log". The code
                    // expects the written file to carry a day-month-year prefix in front of that
                    // name in the config subfolder, and rebuilds that path to open it later.
                    string logFileNameWithoutDate = DateTime.Now.ToString("HHmmss") + "-Import PO.log";
                    TraceLogger logger = new TraceLogger(logFileNameWithoutDate, logFolderName);
                    logger.Info(AppResource.ImportOrder_Log_NotExist + " \n" + String.Join("\n", logLstNotExist));
                    logger.Info(AppResource.ImportOrder_Log_NotOrder + " \n" + String.Join("\n", logLstNotOrdered));
                    logger.Info(AppResource.ImportOrder_Log_NotBelongToSelectedSupplier + " \n" + String.Join("\n", logLstNotBelongToSelectedSupplier));
                    var filename = DateTime.Now.ToString("ddMMyyyy") + "-" + logFileNameWithoutDate;
                    savedLogFilePath = Path.Combine(logFolderPath, filename);
                }
            }

            if (orderedCount != 0)
            {
                // Rejected entries take priority in the message. With 10 entries of which 3 were
                // rejected it reads "7 Items imported successfully!" and "3 Items are not
                // imported!". The 'Do not Order' clause is added only for purchase orders.
                MessageBox.Show($"{imports.Count - orderedCount} Items imported successfully!\n" + orderedCount + $" Items are not imported! They are either not exist in database{(DocType == PurchaseOrderType.PurchaseOrder ? " or marked as 'Do not Order'" : "")}!", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (buydownCount != 0)
            {
                // Reached only when nothing was rejected but some entries came back with -2. Those
                // entries are still counted as imported.
                MessageBox.Show($"{imports.Count} Items imported successfully with invalid values. Ensure to enter the correct values before saving.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show($"{imports.Count} Items imported.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The log is opened only if a file exists at the rebuilt path. When nothing was
            // rejected the path is empty and nothing is opened.
            if (File.Exists(savedLogFilePath)) FormHelper.OpenDocument(savedLogFilePath);
            return true;
        }

        /// <summary>
        /// Receiving import: reads entries, merges duplicate items and applies each one to the
        /// existing order card without clearing it. Entries for which the card returns -5 are
        /// counted as not on the order and logged. Read errors return false. Otherwise it returns
        /// true with a summary message.
        /// </summary>
        private bool ImportMatchingData(string filePath, ImportExportFileType importExportFileType)
        {
            int orderedCount = 0;
            IList<PurchaseOrderEntry> imports = new List<PurchaseOrderEntry>();
            string savedLogFilePath = "";

            try
            {
                var contents = new List<PurchaseOrderEntry>();
                this.ImportDataProcess(filePath, importExportFileType, contents);
                // Duplicates are merged before anything reaches the card, so an item that is
                // listed twice is applied once with its summed receive quantity.
                imports = this.CalculateImportData(contents);
            }
            catch (InvalidCsvFormatException ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (InvalidXmlFormatException ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show("The one or more data fields is missing in file to be imported. Data import will be terminated.\n", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            List<string> logLst = new List<string>();
            if (imports.Any())
            {
                foreach (PurchaseOrderEntry line in imports)
                {
                    int ret = _parentfrmOrderCard.ImportContent(line, line.EntryCode);

                    switch (ret)
                    {
                        case -5:
                            orderedCount++;
                            logLst.Add(line.EntryCode);
                            break;
                    }
                }
            }

            bool isFirstError = false;
            int notOnList = 0;
            if (orderedCount != 0)
            {
                string logFolderPath = Path.Combine(RHSettings.ConfigFolderName, logFolderName);
                // The log name carries the document's short name, so a transfer to location gives
                // "HHmmss-Import TO.log".
                string logFileNameWithoutDate = DateTime.Now.ToString("HHmmss") + "-Import " + OrderTypeShortName(this.DocType) + ".log";
                TraceLogger logger = new TraceLogger(logFileNameWithoutDate, logFolderName);
                var filename = DateTime.Now.ToString("ddMMyyyy") + "-" + logFileNameWithoutDate;
                savedLogFilePath = Path.Combine(logFolderPath, filename);
                logger.Info(string.Format(AppResource.ImportOrder_Log_NotOnOrder, OrderTypeName(this.DocType)) + " \n" + String.Join("\n", logLst));
                isFirstError = true;
                notOnList += orderedCount;
            }

            // isFirstError is set only when some entry came back with -5, and notOnList then
            // equals orderedCount. The warning message therefore subtracts exactly the rejected
            // entries.
            if (isFirstError)
            {
                MessageBox.Show($"{imports.Count - notOnList}" + " Items imported successfully!\n" + $"{notOnList}" + $" Items are not imported! They are not on {OrderTypeName(this.DocType)}!"
                    , AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show($"{imports.Count} Items imported.", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (File.Exists(savedLogFilePath)) FormHelper.OpenDocument(savedLogFilePath);
            return true;
        }

        private IList<PurchaseOrderEntry> HandleDuplicateItems(IList<PurchaseOrderEntry> contents)
        {
            IList<PurchaseOrderEntry> resEntries = new List<PurchaseOrderEntry>();

            // Retrieve grouped items
            var duplicatesItems = contents.GroupBy(x => x.EntryCode).Where(g => g.Count() > 1).Select(y => new { Element = y.Key, Count = y.Count() }).ToList();
            foreach (var item in contents)
            {
                if (!duplicatesItems.Any(x => x.Element == item.EntryCode))
                {
                    resEntries.Add(item);
                    continue;
                }
                var resEntry = resEntries.FirstOrDefault(x => x.EntryCode == item.EntryCode);
                if (resEntry != null)
                {
                    resEntry.Quantity += item.Quantity;
                    resEntry.UnitCost = item.UnitCost;
                }
                else
                {
                    resEntries.Add(item);
                }
            }
            return resEntries;
        }

        /// <summary>
        /// Fills the list with rows read from a comma or tab delimited file, using the column
        /// mapping and mandatory columns chosen by the received flag. For XML the list is left
        /// untouched. Every other type, Excel included, is read with tabs.
        /// </summary>
        private void ImportDataProcess(string filePath, ImportExportFileType importExportFileType, IList<PurchaseOrderEntry> contents)
        {
            if (importExportFileType != ImportExportFileType.XML)
            {
                char separater = importExportFileType == ImportExportFileType.CSVComma ? ',' : '\t';

                using (var fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var bufferedStream = new BufferedStream(fileStream))
                using (var streamReader = new StreamReader(bufferedStream))
                {
                    var serializer = new CsvSerializer<PurchaseOrderEntry>();

                    serializer.Separator = separater;
                    serializer.UseLineNumbers = false;
                    // Blank lines are skipped instead of producing empty entries.
                    serializer.IgnoreEmptyLines = true;
                    serializer.IgnoreReferenceTypesExceptString = true;
                    // The same mapping and mandatory column lists that the dialog shows and that
                    // export updates decide which file columns fill which properties.
                    var items = serializer.DeserializePartial(streamReader, GetImportColumnMappingDictionary(), GetImportMandatoryColumns());
                    foreach (PurchaseOrderEntry line in items)
                    {
                        contents.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Same read as the overload above, but producing the import entry type that ImportData
        /// passes to the order card together with the missing-column flags.
        /// </summary>
        private void ImportDataProcess(string filePath, ImportExportFileType importExportFileType, IList<PurchaseOrderEntryImport> contents)
        {
            if (importExportFileType != ImportExportFileType.XML)
            {
                char separater = importExportFileType == ImportExportFileType.CSVComma ? ',' : '\t';

                using (var fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var bufferedStream = new BufferedStream(fileStream))
                using (var streamReader = new StreamReader(bufferedStream))
                {
                    var serializer = new CsvSerializer<PurchaseOrderEntryImport>();

                    serializer.Separator = separater;
                    serializer.UseLineNumbers = false;
                    serializer.IgnoreEmptyLines = true;
                    serializer.IgnoreReferenceTypesExceptString = true;
                    var items = serializer.DeserializePartial(streamReader, GetImportColumnMappingDictionary(), GetImportMandatoryColumns());
                    foreach (PurchaseOrderEntryImport line in items)
                    {
                        contents.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Merges entries that resolve to the same item. The key is the item code the order card
        /// gives for the entry code, or the entry code itself when the card returns none. The first
        /// entry for a key is kept and updated in place: receive quantities are summed, while unit
        /// cost and new price take the last line's values.
        /// </summary>
        private IList<PurchaseOrderEntry> CalculateImportData(IList<PurchaseOrderEntry> contents)
        {
            var itemDictionary = new Dictionary<string, PurchaseOrderEntry>();
            foreach (var content in contents)
            {
                // sku
                string itemCode = _parentfrmOrderCard.GetItemCode(content.EntryCode);
                if (string.IsNullOrEmpty(itemCode)) itemCode = content.EntryCode;

                // Example: lines with codes "X" and "X-ALT" that both resolve to item "X", with
                // quantities 2 and 3, give one entry with entry code "X", quantity 5, and the
                // second line's cost and price.
                if (itemDictionary.TryGetValue(itemCode, out PurchaseOrderEntry existPurchaseOrderEntry))
                {
                    existPurchaseOrderEntry.QtyToReceive += content.QtyToReceive;
                    existPurchaseOrderEntry.UnitCost = content.UnitCost;
                    existPurchaseOrderEntry.NewPrice = content.NewPrice;
                }
                else
                {
                    itemDictionary.Add(itemCode, content);
                }
            }
            return itemDictionary.Values.ToList();
        }

        private Dictionary<string, string> GetImportColumnMappingDictionary()
        {
            // Receiving imports read with the full mapping. Other imports read with the mapping
            // that export keeps in step with the grid's visible columns.
            return _isReceived ? PurchaseOrderEntry.FullColumnMappingDictionary : PurchaseOrderEntry.MappingDictionary;
        }

        /// <summary>
        /// Non-receiving imports use the general list. Receiving purchase orders and transfers to
        /// inventory share one list, and transfers to location use their own. Any other document
        /// type falls back to the general list.
        /// </summary>
        private List<string> GetImportMandatoryColumns()
        {
            if (!_isReceived)
            {
                return PurchaseOrderEntry.MandatoryColumns;
            }
            if (this.DocType == PurchaseOrderType.PurchaseOrder || this.DocType == PurchaseOrderType.TransferToInventory)
            {
                return PurchaseOrderEntry.PoTiMandatoryColumns;
            }
            if (this.DocType == PurchaseOrderType.TransferToLocation)
            {
                return PurchaseOrderEntry.ToMandatoryColumns;
            }
            return PurchaseOrderEntry.MandatoryColumns;
        }

        /// <summary>
        /// Writes the grid's item rows to the file and returns how many entries were written. With
        /// no rows at all it returns 0 before any file or folder is touched.
        /// </summary>
        private int ExportData(RowsCollection rows, string filePath, ImportExportFileType importExportFileType)
        {
            if (rows.Count == 0) return 0;
            PurchaseOrderContents contents = new PurchaseOrderContents();
            this.PopulateDataContent(rows, contents);

            var dir = Path.GetDirectoryName(filePath);
            // The folder is created if missing, although CmdOK_Click only calls this once the
            // folder exists.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            if (!File.Exists(filePath)) File.Create(filePath).Dispose();

            this.ExportProcess(filePath, importExportFileType, contents);

            // Rows that PopulateDataContent skips are not counted, so a grid with 5 rows of which
            // 3 are items returns 3.
            return contents.Entry.Count;
        }

        /// <summary>
        /// Turns each item grid row into a PurchaseOrderEntry by reflection and adjusts the static
        /// mapping on PurchaseOrderEntry to the grid's visible columns. Because the import reader
        /// is handed that same mapping, an export changes what a later non-receiving import in the
        /// same process expects.
        /// </summary>
        private void PopulateDataContent(RowsCollection rows, PurchaseOrderContents contents)
        {
            Type type = typeof(PurchaseOrderEntry);
            // GetProperties with no flags returns public static properties as well as instance
            // ones, which is why the mapping and column-list properties are skipped by name
            // further down.
            List<PropertyInfo> propertyInfos = type.GetProperties().ToList();

            // The mapping is reset before each export, so mapping changes from an earlier export
            // do not carry over.
            PurchaseOrderEntry.ResetMapping();

            if (_isReceived)
            {
                var columns = this.AddColumnsForReceiving();
                foreach (var column in columns)
                {
                    // all columns are required in mapping, regardless whether the columns are displayed or hidden
                    PurchaseOrderEntry.AddMappingByKey(column);
                }
            }

            foreach (UltraGridRow row in rows)
            {
                // Only rows with EntryType 2 are exported. Every other row type is skipped.
                if (Convert.ToInt32(row.Cells["EntryType"].Value) != 2)
                {
                    continue;
                }

                object obj = Activator.CreateInstance(typeof(PurchaseOrderEntry));

                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    var headerContent = propertyInfo.Name;
                    // Three properties are read from grid columns with different keys: UnitCost
                    // from "UnitAmount", and the two extended cost properties from keys with a
                    // dot. Every other property uses a column of its own name.
                    var columnKey = propertyInfo.Name switch
                    {
                        var x when x.Equals("UnitCost", StringComparison.OrdinalIgnoreCase) => "UnitAmount",
                        var x when x.Equals("ExtCharges", StringComparison.OrdinalIgnoreCase) => "Ext.Charges",
                        var x when x.Equals("ExtLandedCost", StringComparison.OrdinalIgnoreCase) => "Ext.LandedCost",
                        _ => propertyInfo.Name
                    };

                    // A visible grid column whose property is not yet mapped is added to the
                    // mapping, so it appears in the file.
                    if (!PurchaseOrderEntry.MappingDictionary.ContainsValue(headerContent)
                        && row.Band.Columns.Exists(columnKey)
                        && !row.Band.Columns[columnKey].Hidden)
                    {
                        PurchaseOrderEntry.AddMapping(headerContent);
                    }

                    //if some columns are hidden, it wouldn't be export
                    if (PurchaseOrderEntry.MappingDictionary.ContainsValue(headerContent)
                        && row.Band.Columns.Exists(columnKey)
                        && row.Band.Columns[columnKey].Hidden)
                    {
                        PurchaseOrderEntry.RemoveMapping(headerContent);
                        continue;
                    }

                    // A HeaderContent attribute replaces the property name for the checks below.
                    // The column key already chosen is kept.
                    var attribute = propertyInfo.GetCustomAttribute<HeaderContent>();
                    if (attribute != null)
                        headerContent = attribute.Name;
                    if (headerContent == nameof(PurchaseOrderEntry.MappingDictionary) ||
                        headerContent == nameof(PurchaseOrderEntry.MandatoryColumns) ||
                        headerContent == nameof(PurchaseOrderEntry.PoTiMandatoryColumns) ||
                        headerContent == nameof(PurchaseOrderEntry.ToMandatoryColumns) ||
                        headerContent == nameof(PurchaseOrderEntry.DefaultMappingDictionary) ||
                        headerContent == nameof(PurchaseOrderEntry.FullColumnMappingDictionary))
                        continue;

                    // prepare for the following properties PurchaseOrderEntry
                    var cellValue = row.Cells[columnKey].Value;
                    // Date cells and date-typed properties become nullable dates, with DBNull
                    // turned into null.
                    if (cellValue.GetType().ToString() == "System.DateTime" || propertyInfo.PropertyType.ToString().Contains("System.DateTime"))//DBNull
                    {
                        DateTime? newTime = (DateTime?)(Convert.IsDBNull(cellValue) ? null : cellValue);
                        propertyInfo.SetValue(obj, newTime, null);
                    }
                    else if (cellValue.GetType() == typeof(string))
                    {
                        // Trailing spaces are removed from text cells before export.
                        propertyInfo.SetValue(obj, cellValue?.ToString()?.TrimEnd(), null);
                    }
                    else if (Convert.IsDBNull(cellValue) && (propertyInfo.PropertyType == typeof(double) || propertyInfo.PropertyType == typeof(int)))
                    {
                        // Empty numeric cells for int or double properties are written as 0
                        // instead of being left empty.
                        propertyInfo.SetValue(obj, 0, null);
                    }
                    else
                    {
                        if (cellValue.GetType() == typeof(decimal))
                        {
                            // Decimals are rounded to the configured number of decimal places,
                            // with two more for unit amount and extended cost. With 2 places,
                            // 1.234567 as a unit amount becomes 1.2346. Math.Round rounds
                            // midpoints to the even neighbour by default, so 0.125 at 2 places
                            // gives 0.12.
                            var numOfDigits = FormHelper.NumberOfDigitsAfterDecimal();
                            if (columnKey == "UnitAmount" || columnKey == "ExtendedCost")
                            {
                                numOfDigits = numOfDigits + 2;
                            }
                            cellValue = Math.Round(Convert.ToDecimal(cellValue), numOfDigits);
                        }
                        else if (cellValue.GetType() == typeof(double))
                        {
                            // Among double cells, only the price and new price columns are
                            // rounded. Other doubles are exported at full precision.
                            if (columnKey == "Price" || (columnKey == "NewPrice" && !Convert.IsDBNull(cellValue)))
                            {
                                var numOfDigits = FormHelper.NumberOfDigitsAfterDecimal();
                                cellValue = Math.Round(Convert.ToDouble(cellValue), numOfDigits);
                            }
                        }
                        // DBNull becomes null for the property. Any other value is converted to
                        // the property's type before it is set.
                        var val = Convert.IsDBNull(cellValue) ? null : cellValue?.ChangeType(propertyInfo.PropertyType);
                        propertyInfo.SetValue(obj, val, null);
                    }
                }
                contents.Entry.Add((PurchaseOrderEntry)obj);
            }
        }

        /// <summary>
        /// Writes the entries to the file with a comma or tab separator. FileMode.Create truncates
        /// any existing file first, so earlier content is never kept.
        /// </summary>
        private void ExportProcess(string filePath, ImportExportFileType importExportFileType, PurchaseOrderContents contents)
        {
            char separater = importExportFileType == ImportExportFileType.CSVComma ? ',' : '\t';

            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                var serializer = new CsvSerializer<PurchaseOrderEntry>();

                serializer.Separator = separater;
                serializer.UseLineNumbers = false;
                serializer.IgnoreEmptyLines = true;
                serializer.IgnoreReferenceTypesExceptString = true;
                IList<PurchaseOrderEntry> purchaseOrderEntries = new List<PurchaseOrderEntry>();
                foreach (PurchaseOrderEntry entry in contents.Entry)
                {
                    purchaseOrderEntries.Add(entry);
                }
                serializer.Serialize(fileStream, purchaseOrderEntries);
            }
        }
        #endregion

        #region Property
        public DialogType DispDialogType { get; set; }

        public UltraGrid ContentGrid { get; set; }

        public PurchaseOrderType DocType { get; set; }

        /// <summary>
        /// Falls back to the option set when no fixed type was given. The checked index is cast
        /// straight to the enum, so the order of the option items must match the enum's numeric
        /// values; their DataValue is not used.
        /// </summary>
        private ImportExportFileType FormImportExportFileType
        {
            get
            {
                return _formImportExportFileType ?? (ImportExportFileType)optfileType.CheckedIndex;
            }
        }
        #endregion

        /// <summary>
        /// Builds a regex from a number mask: 'n' becomes \d, digits stay as they are, and every
        /// other character is escaped with a backslash. For example, "nn.n" gives \d\d\.\d.
        /// </summary>
        private string GenerateRegexPattern(string stringformat)
        {
            var sb = new StringBuilder();
            char[] chr = stringformat.ToCharArray();
            foreach (char c in chr)
            {
                if (c.Equals('n'))
                {
                    sb.Append(@"\d");
                }
                else
                {
                    if (Char.IsNumber(c))
                    {
                        sb.Append(c);
                    }
                    else sb.Append(@"\" + c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Extra columns that are always mapped for a receiving export, whether shown or hidden.
        /// The new price column is always included, followed by the quantity pair for the document
        /// type. The four charge columns are added only when landed cost is shown.
        /// </summary>
        private List<string> AddColumnsForReceiving()
        {
            var columns = new List<string> { "NEW PRICE" };
            switch (this.DocType)
            {
                case PurchaseOrderType.TransferToLocation:
                    columns.AddRange(new List<string> { "QTY ITD", "QTY ISS" });
                    break;
                case PurchaseOrderType.TransferToInventory:
                case PurchaseOrderType.PurchaseOrder:
                    columns.AddRange(new List<string> { "QTY RTD", "QTY RCV" });
                    break;
            }

            if (_viewlandedCost)
            {
                columns.AddRange(new List<string>
                {
                    "CHARGES", "EXT.CHARGES", "LANDED COST", "EXT.LANDED COST"
                });
            }
            return columns;
        }
        /// <summary>
        /// Short document code used in the receiving import's log file name. Other types give an
        /// empty string.
        /// </summary>
        private string OrderTypeShortName(PurchaseOrderType orderType)
        {
            switch (orderType)
            {
                case PurchaseOrderType.PurchaseOrder:
                    return "PO";
                case PurchaseOrderType.TransferToInventory:
                    return "TI";
                case PurchaseOrderType.TransferToLocation:
                    return "TO";
            }
            return "";
        }
        /// <summary>
        /// Display name used in the receiving import's log text and warning message. Other types
        /// give an empty string.
        /// </summary>
        private string OrderTypeName(PurchaseOrderType orderType)
        {
            switch (orderType)
            {
                case PurchaseOrderType.PurchaseOrder:
                    return "Purchase Order";
                case PurchaseOrderType.TransferToInventory:
                    return "Transfer In";
                case PurchaseOrderType.TransferToLocation:
                    return "Transfer Out";
            }
            return "";
        }
    }

}
