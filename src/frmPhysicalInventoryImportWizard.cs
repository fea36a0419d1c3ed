/*
 * Runs a five-page import wizard that reads a physical inventory count file, previews the parsed
 * lines, and merges them into the count rows in the DataSet the caller passes in. The Next and
 * Back buttons route through ManageNextButtonClick and ManageBackButtonClick, which switch on the
 * active tab key. As the user moves forward, settings accumulate in _importFile. ReadFile fills
 * _importFile.DataFile on leaving the file-format page, Update_LinesToUpdateAndAdd counts matches
 * on leaving the options page, and ImportFile edits _existingItems in place and closes the dialog
 * with OK. The last two steps need DataFile filled first, and ImportFile needs the DataSet
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELDADEX.RMSPOP.Forms;
namespace MELDADEX.POP
{     
    public class frmPhysicalInventoryImportWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Caller's DataSet. Table 0 is searched by ItemLookupCode and edited in place by
        /// ImportFile, so the caller sees the result through its own reference. It is null only
        /// when the parameterless constructor is used.
        /// </summary>
        DataSet _existingItems;
        /// <summary>
        /// Shared state for the whole wizard. Each Next step writes the settings of the page being
        /// left, and ReadFile stores the parsed entries in DataFile for the later steps to read.
        /// </summary>
        borImportFile _importFile = new borImportFile();
        protected System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblWelcome;
        protected System.Windows.Forms.Panel panel1;
        protected Infragistics.Win.Misc.UltraButton cmdCancel;
        protected Infragistics.Win.Misc.UltraButton cmdNext;
        protected Infragistics.Win.Misc.UltraButton cmdBack;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtImportFile;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optFileType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartImportLineAt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdFieldMatch;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optUpdateQty;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optUpdateItem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdPreview;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel lblTotalEntries;
        private Infragistics.Win.Misc.UltraLabel lblEntriesToAdd;
        private Infragistics.Win.Misc.UltraLabel lblEntriesWithErrors;
        private Infragistics.Win.Misc.UltraLabel lblEntriesToUpdate;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Chains to the parameterless constructor, so every control exists and holds its defaults
        /// before the dataset is stored.
        /// </summary>
        public frmPhysicalInventoryImportWizard(DataSet dsItems):this()
        {
            _existingItems = dsItems;
        }
        private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Sets the wizard defaults and opens on the WELCOME tab with Back disabled. The counters
        /// on the preview page start at "0".
        /// </summary>
        public frmPhysicalInventoryImportWizard()
           
        {
            InitializeComponent();
            tabWizard.SelectedTab = tabWizard.Tabs["WELCOME"];
            optFileType.Value = 0;
            optUpdateItem.Value = 1;
            optUpdateQty.Value = 1;
            ultraComboEditor1.Value = 0;
            ultraComboEditor2.Value = 1;
            ultraCheckEditor1.Checked = true;
            txtStartImportLineAt.Text = "1";
            lblEntriesToUpdate.Text = "0";
            lblEntriesWithErrors.Text = "0";
            lblEntriesToAdd.Text = "0";
            lblTotalEntries.Text = "0";
            cmdBack.Enabled = false;
            // These items are keyed by EnumFileType. AssignLabel, called below, clears them again
            // and re-adds plain integers 0 and 1 with value 0, so the value 1 set here does not
            // survive construction.
            optFileType.Items.Clear();
            optFileType.Items.AddRange(new ValueListItem[] {
                                                               new ValueListItem(EnumFileType.character_delimited, MELDADEX.APP.Resources.AppResource.OPT_CHARACTER_DELIMITED),
                                                               new ValueListItem(EnumFileType.fixed_length_field,MELDADEX.APP.Resources.AppResource.OPT_FIXED_LENGTH_FIELD)
                                                           });
            optFileType.Value = 1;
            optUpdateItem.Items.Clear();
            optUpdateItem.Items.AddRange(new ValueListItem[]{
                    new ValueListItem(EnumImportOptionsItems.update_matching_items_only,MELDADEX.APP.Resources.AppResource.OPT2_UPDATE_MATACHING_ITEMS),
                    new ValueListItem(EnumImportOptionsItems.update_mataching_items_and_add_new,MELDADEX.APP.Resources.AppResource.OPT2_UPDATE_MATCHING_AND_ADD_NEW)
                                     });
            optUpdateItem.Value = 1;
            // Gives the preview grid its column headers before any file is read. ReadFile later
            // replaces the data source with the DataFile list.
            BindImportResultGrid();
            AssignLabel();
            ultraLabel22.Appearance.Image = Properties.Resources.ENTRIES_TO_UPDATE_14;
            ultraLabel23.Appearance.Image = Properties.Resources.ENTRIES_WITH_ERROR__14;
            ultraLabel24.Appearance.Image = Properties.Resources.ENTRIES_TO_ADD_14;
        }
        /// <summary>
        /// ManageNextButtonClick carries option values into borImportFile through numeric casts. So
        /// the numbers, not these names, are what reach the import settings.
        /// </summary>
        private enum EnumImportOptionsItems
        {
            update_matching_items_only = 0,
            update_mataching_items_and_add_new = 1
        }
        private enum EnumFileType
        {
            character_delimited = 0,
            fixed_length_field = 1
        }

        /// <summary>
        /// Loads every visible caption from the resource class, so the designer texts in
        /// InitializeComponent are replaced at run time. The method ends by rebuilding the
        /// file-type choices and selecting the first one (0), which decides the starting grid
        /// layout.
        /// </summary>
        private void AssignLabel()
        {
            lblWelcome.Text = MELDADEX.APP.Resources.AppResource.LBL_WELCOME_PAGE;
            ultraLabel1.Text = MELDADEX.APP.Resources.AppResource.LBL_WIZARD_TEXT1;
            ultraLabel2.Text = MELDADEX.APP.Resources.AppResource.LBL_WIZARD_TEXT2;
            ultraLabel3.Text = MELDADEX.APP.Resources.AppResource.LBL_WIZARD_TEXT3;
            //ImportFile Text
            ultraLabel4.Text = MELDADEX.APP.Resources.AppResource.LBL_FILE_IMPORT_MSG;
            ultraLabel5.Text = MELDADEX.APP.Resources.AppResource.LBL_FILE_IMPORT_MSG1;
            ultraLabel6.Text = MELDADEX.APP.Resources.AppResource.LBL_FILE_TO_IMPORT;
            ultraLabel7.Text = MELDADEX.APP.Resources.AppResource.LBL_FILE_TYPE;
            //File Format Text
            ultraLabel9.Text = MELDADEX.APP.Resources.AppResource.LBL_FILE_FORMAT;
            ultraLabel8.Text = MELDADEX.APP.Resources.AppResource.LBL_FOLE_FORMAT_MSG;
            ultraLabel10.Text = MELDADEX.APP.Resources.AppResource.LBL_FIELD_DELIMITER;
            ultraLabel11.Text = MELDADEX.APP.Resources.AppResource.LBL_COMMENT_DELIMITER;
            ultraLabel12.Text = MELDADEX.APP.Resources.AppResource.LBL_START_IMPORT_LINE;
            ultraLabel13.Text = MELDADEX.APP.Resources.AppResource.LBL_FIELD_ENCLOSED;
            ultraLabel14.Text = MELDADEX.APP.Resources.AppResource.LBL_FIELD_MATCHING;
            ultraLabel15.Text = MELDADEX.APP.Resources.AppResource.LBL_SET_FIELD_POSITIONS;
            //Import option
            ultraLabel17.Text = MELDADEX.APP.Resources.AppResource.LBL_SELECT_IMPORT_OPTION;
            ultraLabel16.Text = MELDADEX.APP.Resources.AppResource.LBL_IMPORT_OPTION_MSG;
            ultraLabel18.Text = MELDADEX.APP.Resources.AppResource.MERCH_ITEM + ": ";
            ultraLabel19.Text = MELDADEX.APP.Resources.AppResource.LBL_QTY;
            //Import File result
            ultraLabel21.Text = MELDADEX.APP.Resources.AppResource.LBL_SELECT_IMPORT_OPTION;
            ultraLabel20.Text = MELDADEX.APP.Resources.AppResource.LBL_IMPORT_OPTION_MSG;
            ultraLabel22.Text = MELDADEX.APP.Resources.AppResource.LBL_ENTRIES_TO_UPDATE + ": ";
            ultraLabel23.Text = MELDADEX.APP.Resources.AppResource.LBL_ENTRIES_WITH_ERRORS + ": ";
            ultraLabel24.Text = MELDADEX.APP.Resources.AppResource.LBL_ENTRIES_TO_ADD + ": ";
            ultraLabel25.Text = MELDADEX.APP.Resources.AppResource.LBL_TOTAL_ENTRIES + ": ";
            cmdBack.Text = MELDADEX.APP.Resources.AppResource.CMD_BACK;
            cmdNext.Text = MELDADEX.APP.Resources.AppResource.CMD_NEXT;
            cmdCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            optFileType.Items.Clear();
            optFileType.Items.AddRange(new ValueListItem[]{
                                                              new ValueListItem(0,MELDADEX.APP.Resources.AppResource.OPT_CHARACTER_DELIMITED),
                                                              new ValueListItem(1,MELDADEX.APP.Resources.AppResource.OPT_FIXED_LENGTH_FIELD)
                                                          });
            optFileType.Value = 0;
        }
        
        /// <summary>
        /// Positions and lengths start at 0, which ValidateFields rejects except for a fixed-length
        /// item code position, so the user must fill them in. Fixed-length mode adds a Length column.
        /// </summary>
        private void BindGrid()
        {
            DataTable dtData = new DataTable();
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.COL_FIELD_TYPE,typeof(string));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.COL_FIELD_POSITION,typeof(int));
            // CheckedIndex 1 is the second option, the fixed-length choice. Only that mode gets a
            // Length column, so Cells[2] exists only then.
            if (optFileType.CheckedIndex == 1)  /* File Type = Fixed Length Field*/
            {
                dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.COL_LENGTH,typeof(int));
                // Row order is fixed. ManageNextButtonClick reads Rows[0], Rows[1] and Rows[2] as
                // item code, quantity and count date, and reads Cells[1] as the position and
                // Cells[2] as the length.
                dtData.Rows.Add(new object[] {MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP,0,0 });
                dtData.Rows.Add(new object[] { MELDADEX.APP.Resources.AppResource.LBL_QUANTITY,0,0});
                dtData.Rows.Add(new object[] { MELDADEX.APP.Resources.AppResource.COL_CAP_COUNT_DATE,0,0});
            }
            else
            {
                dtData.Rows.Add(new object[] { MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP,0  });
                dtData.Rows.Add(new object[] { MELDADEX.APP.Resources.AppResource.LBL_QUANTITY,0});
                dtData.Rows.Add(new object[] { MELDADEX.APP.Resources.AppResource.COL_CAP_COUNT_DATE,0});
            }
            DataSet dsData = new DataSet();
            dsData = new DataSet();
            dsData.Tables.Add(dtData);
            // Each call adds one more subscription. The handler sets the same two layout values
            // every time, so repeated runs give the same result.
            grdFieldMatch.InitializeLayout+=new InitializeLayoutEventHandler(grdFieldMatch_InitializeLayout);
            grdFieldMatch.DataSource = dsData;
            grdFieldMatch.DataBind();
        }


        /// <summary>
        /// Locks the field-name column so that only positions and lengths can be edited. The last
        /// column is stretched to the grid width.
        /// </summary>
        private void grdFieldMatch_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
        }
        /// <summary>
        /// Builds an empty placeholder schema for the preview page. grdPreview_InitializeLayout
        /// looks for the literal keys "Status 1" and "Status" when styling columns.
        /// </summary>
        private void BindImportResultGrid()
        {
            DataTable dtData = new DataTable();
            DataSet dsData = new DataSet();
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.LBL_STATUS + " 1", typeof(Infragistics.Win.UIElementButtonType));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.LBL_STATUS, typeof(string));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.COL_CAP_LINE, typeof(string));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC, typeof(string));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.LBL_QUANTITY, typeof(int));
            dtData.Columns.Add(MELDADEX.APP.Resources.AppResource.COL_CAP_COUNT_DATE, typeof(int));
            dsData.Tables.Add(dtData);
            grdPreview.DataSource = dsData;
            grdPreview.DataBind();
        }
        /// <summary>
        /// Moves the wizard forward one page, saving the settings of the page being left. Pages
        /// that need input keep Next disabled until it is given.
        /// </summary>
        protected virtual void ManageNextButtonClick(string tabKey)
        {
            switch (tabKey)
            {
                case "WELCOME":
                    tabWizard.SelectedTab = tabWizard.Tabs["IMPORTFILE"];
                    // Next stays off on the file page until txtImportFile_EditorButtonClick picks
                    // a file.
                    cmdNext.Enabled = false;
                    break;
                case "IMPORTFILE":
                    tabWizard.SelectedTab = tabWizard.Tabs["FILEFORMAT"];
                    // The path and file type are saved before leaving. Both branches rebuild the
                    // field grid for the chosen type; they differ only in whether Next is enabled,
                    // which depends on a path being set.
                    _importFile.FileToImport = txtImportFile.Text;
                    _importFile.FileType = (borImportFile.enumFileType)Convert.ToInt16(optFileType.Value);
                    if (txtImportFile.Text != "")
                    {
                        cmdNext.Enabled = true;
                        cmdBack.Enabled = true;
                        BindGrid();
                    }
                    else {
                        cmdNext.Enabled = false;
                        cmdBack.Enabled = true;
                        BindGrid();
                    }
                    break;
                case "FILEFORMAT":

                    // Both combos use the DropDown style, so the user can type text.
                    // Convert.ToInt16 throws FormatException for text that is not a number.
                    _importFile.FieldDelimiter = (borImportFile.enumFieldDelimiter)Convert.ToInt16(ultraComboEditor1.Value);
                    _importFile.CommentDelimiter = (borImportFile.enumFieldDelimiter)Convert.ToInt16(ultraComboEditor2.Value);

                    _importFile.ImportLine = Convert.ToInt32(txtStartImportLineAt.Text);

                    // "?? 0" turns a null cell into 0. For quantity, and for an item code in
                    // delimited mode, ValidateFields then rejects that 0 like an unfilled value.
                    _importFile.ItemLookUpFieldPosition = Convert.ToInt16(grdFieldMatch.Rows[0].Cells[1].Value ?? 0);
                    _importFile.QuantityFieldPosition = Convert.ToInt16(grdFieldMatch.Rows[1].Cells[1].Value ?? 0);
                    _importFile.CountDateFieldPosition = Convert.ToInt16(grdFieldMatch.Rows[2].Cells[1].Value ?? 0);
                     
                    // Lengths are read only in fixed-length mode, because delimited mode has no
                    // Cells[2] column.
                    if (_importFile.FileType == borImportFile.enumFileType.fixed_length_field)
                    {
                        _importFile.ItemLookUplength = Convert.ToInt16(grdFieldMatch.Rows[0].Cells[2].Value ?? 0);
                        _importFile.Quantitylength = Convert.ToInt16(grdFieldMatch.Rows[1].Cells[2].Value ?? 0);
                        _importFile.CountDatelength = Convert.ToInt16(grdFieldMatch.Rows[2].Cells[2].Value ?? 0);
                    }
                    // If validation fails, the wizard stays on this page without reading the file.
                    // ReadFile runs before the tab switch, so if reading throws, the page does not
                    // change.
                    if (!ValidateFields()) return;
                    ReadFile();
                    tabWizard.SelectedTab = tabWizard.Tabs["IMPORTOPTION"];
                    break;
                case "IMPORTOPTION":
                    // The option values are cast straight into borImportFile enums.
                    // Update_LinesToUpdateAndAdd and ImportFile compare against these casts.
                    _importFile.UpdateItemMethod = (borImportFile.enumItems)Convert.ToInt16(optUpdateItem.Value);
                    _importFile.UpdateQuantitiesMethod = (borImportFile.enumQuantities)Convert.ToInt16(optUpdateQty.Value);
                    tabWizard.SelectedTab = tabWizard.Tabs["PREVIEWIMPRESULT"];
                    // On the last page, Next becomes the import button. ManageBackButtonClick
                    // restores its text when the user steps back.
                    cmdNext.Text = MELDADEX.APP.Resources.AppResource.MSG_IMPORT;
                    // The counts are computed here rather than in ReadFile because the number to
                    // add depends on the item option just chosen.
                    Update_LinesToUpdateAndAdd();
                    break;
                case "PREVIEWIMPRESULT":
                    ImportFile();
                    break;
            }
        }
        /// <summary>
        /// Reads the whole file and splits it on CRLF, dropping empty lines. Lines that start with
        /// the comment character are skipped. Each remaining line becomes one DataFileEntry: Status
        /// 0 for a parsed line, 1 for a failed one, with Line numbering only the non-comment lines.
        /// A file whose line breaks lack "\r" arrives as a single row.
        /// </summary>
        private void ReadFile()
        {
            StreamReader sr = new StreamReader(_importFile.FileToImport);
            string strTextFile = sr.ReadToEnd();
            if (strTextFile == null) return;
            
            
            var rowTokens = strTextFile.Split(new[]{"\r\n"},StringSplitOptions.RemoveEmptyEntries);
            // These are declared once outside the loop and not reset per row. A row that fails
            // partway, or skips a field, carries the previous row's value into its entry.
            string ItemLookupCode = string.Empty;
            DateTime? CountTime=null;
            double? Quantity=null;
            char cFieldDelimiter = ' ';
            int intErrorCount = 0;
            short Status = 0;
            _importFile.DataFile = new List<DataFileEntry>();
            // In fixed-length mode, positions are zero-based offsets. For example, position 0 and
            // length 4 on "A100   12" give "A100". Substring throws on a line too short for the
            // field, and the catch below turns that into an error row.
            var substr = new Func<int, int, string, string>((strtPos, len, input) => input.Substring(strtPos, len)); //Create a local function called "substr"
            // Comment lines are dropped before counting, so they never appear in the preview or in
            // the total.
            char CommentChar = _importFile.GetDelimiterText(_importFile.CommentDelimiter);
            int intRowNumber = 0;
            foreach (var strRow in rowTokens)
            {
                if (strRow.StartsWith(Convert.ToString(CommentChar))) continue;
                // The status is reset for every row, while the parsed values are not.
                Status = 0;
                switch (_importFile.FileType)
                {
                    case borImportFile.enumFileType.fixed_length_field:
                        try
                        {
                            ItemLookupCode = substr(_importFile.ItemLookUpFieldPosition, _importFile.ItemLookUplength, strRow);
                            Quantity = Convert.ToDouble(substr(_importFile.QuantityFieldPosition, _importFile.Quantitylength, strRow));
                            CountTime =  Convert.ToDateTime(substr(_importFile.CountDateFieldPosition, _importFile.CountDatelength, strRow));
                            
                        }
                        catch
                        {
                            Status = 1; intErrorCount += 1;
                        }
                        break;
                    case borImportFile.enumFileType.character_delimited:
                        cFieldDelimiter = _importFile.GetDelimiterText(_importFile.FieldDelimiter);
                        try
                        {
                            DateTime conDate;
                            // In delimited mode, positions are one-based. With ";" as delimiter,
                            // position 2 on "A100;12" becomes index 1, giving "12". A position of
                            // 0 becomes -1, and that field is skipped.
                            string[] strFields = strRow.Split(new[]{cFieldDelimiter});
                            int lookUp = _importFile.ItemLookUpFieldPosition-1;
                            int quantity =_importFile.QuantityFieldPosition-1;
                            int countDate =_importFile.CountDateFieldPosition-1;
                            if (lookUp >= 0 && !(strFields.Length < lookUp)) ItemLookupCode =strFields[lookUp];
                            if (quantity >= 0 && !(strFields.Length < quantity))  Quantity =Convert.ToDouble(strFields[quantity]);
                            if (countDate >= 0 && !(strFields.Length < countDate))
                            {
                                // An unparseable date leaves CountTime null and does not mark the
                                // row as an error. A bad quantity, by contrast, throws and is
                                // caught as an error.
                                bool isConverted = DateTime.TryParse(strFields[countDate], out conDate);
                                CountTime = isConverted ? conDate : (DateTime?)null;
                            }
                        }
                        catch
                        {
                            Status = 1; intErrorCount += 1;
                        }
                        break;

                }
                intRowNumber += 1;
                // The entry carries its own icon, which the preview shows in the centred "Status
                // 1" column.
                Image entryImage = Properties.Resources.ENTRIES_TO_UPDATE_16;
                if (Status == 0)
                    entryImage = Properties.Resources.ENTRIES_TO_UPDATE_16;
                else
                    entryImage = Properties.Resources.ENTRIES_WITH_ERROR__16;
                _importFile.DataFile.Add(new DataFileEntry()
                {
                    ItemLookupCode = ItemLookupCode,
                    Line = intRowNumber,
                    CountTime=CountTime,
                    Quantity=Quantity,
                    Status = Status,
                    Status1=entryImage
                });
            }
            // The preview becomes read-only and is bound directly to the entry list. So
            // grdPreview_InitializeLayout's key checks now apply to the columns of that list.
            grdPreview.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            grdPreview.DataSource = _importFile.DataFile;
            lblEntriesWithErrors.Text = intErrorCount.ToString();
            lblTotalEntries.Text = intRowNumber.ToString();
        }
        /// <summary>
        /// Fills the update and add counters. LinesToUpdate counts existing rows whose code appears
        /// anywhere in DataFile, error entries included. Adds are the remainder, and only when new
        /// items are allowed. Example: 10 entries with 3 matching rows gives 3 to update and 7 to
        /// add, or 0 to add with "matching only".
        /// </summary>
        private void Update_LinesToUpdateAndAdd()
        {
            int LinesToUpdate = 0;
            int LinesToAdd = 0;
            
            if (_existingItems != null)
            {
                LinesToUpdate = (from dr in _existingItems.Tables[0].AsEnumerable()
                                 where _importFile.DataFile.Exists(e => e.ItemLookupCode == dr.Field<string>("ItemLookupcode"))
                                 select dr).Count();
                

                if (_importFile.UpdateItemMethod == borImportFile.enumItems.update_mataching_items_and_add_new)
                    LinesToAdd = _importFile.DataFile.Count - LinesToUpdate;

            }
            else
                LinesToAdd = (_importFile.UpdateItemMethod == borImportFile.enumItems.update_matching_items_only) ? 0 : _importFile.DataFile.Count;
            lblEntriesToAdd.Text = LinesToAdd.ToString();
            lblEntriesToUpdate.Text =LinesToUpdate.ToString();
        }
        /// <summary>
        /// Applies each status-0 entry to _existingItems. A matching row gets its counted quantity,
        /// and its count time when one was parsed. An entry without a match is added as a new row
        /// only under the add-new option, and only if the database lookup finds the item. Entries
        /// with errors are skipped entirely.
        /// </summary>
        private void ImportFile()
        {
            
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                conn.Open();
                foreach (var item in _importFile.DataFile)
                {
                    if (item.Status != 0)
                        continue;
                    //to escape the ' (single quote) e.g The Product's Description as The Product''s Description
                    item.ItemLookupCode = item.ItemLookupCode.Replace("'", "''");
                    DataRow[] result = _existingItems.Tables[0].Select("ItemLookupCode='" + item.ItemLookupCode + "'");
                    item.ItemLookupCode = item.ItemLookupCode.Replace("''", "'");

                    DateTime conDate;

                    if (result.Length != 0)
                    {
                        // Example: with 4 already counted and 3 in the file, adding gives 7 and
                        // replacing gives 3.
                        if (_importFile.UpdateQuantitiesMethod == borImportFile.enumQuantities.add_to_existing_counts)
                            result[0]["QuantityCounted"] = Convert.ToDouble(result[0]["QuantityCounted"]) + item.Quantity;
                        else
                            result[0]["QuantityCounted"] = item.Quantity;
                        // A null CountTime gives an empty string here, so the row keeps its
                        // existing count time.
                        if (!string.IsNullOrEmpty(item.CountTime.ToString()))
                        {
                            bool isConverted = DateTime.TryParse(item.CountTime.ToString(), out conDate);
                            if (isConverted)
                                result[0]["CountTime"] = conDate;
                        }
                    }
                    else 
                    {
                        if (_importFile.UpdateItemMethod == borImportFile.enumItems.update_mataching_items_and_add_new)
                        {
                            DataSet dsPhysicalDetails;
                            // Pulls the item's details from the database over the open connection.
                            // Codes not found there are not added.
                            dsPhysicalDetails = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCode(conn, (item.ItemLookupCode));
                            if (dsPhysicalDetails.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr = _existingItems.Tables[0].NewRow();
                                // The row is attached to the table before its fields are filled,
                                // so each assignment goes to a row already in table 0.
                                _existingItems.Tables[0].Rows.Add(dr);
                                dr["ID"] = 0;
                                dr["StoreID"] = 0;
                                dr["PhysicalInventoryID"] = 0;
                                dr["ReasonCodeID"] = 0;

                                dr["BinLocation"] =0;
                                dr["Price"] = 0;
                                dr["QuantitySold"] = 0;
                                dr["QuantityReturned"] = 0;
                                dr["QuantityXferIn"] = 0;
                                dr["QuantityXferOut"] = 0;
                                dr["QuantityAdjusted"] = 0;
                                dr["QuantityToOffline"] = 0;
                                dr["QuantityFromOffline"] = 0;
                                dr["QuantityRefreshed"] = 0;

                                dr["ItemID"] = Convert.ToInt32(dsPhysicalDetails.Tables[0].Rows[0]["ItemID"]);
                                dr["ItemLookupCode"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["ItemLookupCode"]);
                                dr["Description"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["Description"]);
                                dr["Department"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["Department"]);
                                dr["Category"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["Category"]);
                                dr["BinLocation"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["BinLocation"]);
                                // A null quantity becomes 0 on the new row. The count time is
                                // stamped with the current time rather than taken from the file.
                                dr["QuantityCounted"] = string.IsNullOrEmpty(item.Quantity.ToString()) ? 0 : item.Quantity;
                                dr["Quantity"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["Quantity"]);
                                dr["Cost"] = Convert.ToString(dsPhysicalDetails.Tables[0].Rows[0]["Cost"]);
                                dr["CountTime"] = Convert.ToString(DateTime.Now); 
                            }
                            
                        }
                        else
                            continue;
                    }
                    conn.Close();
                }
                // AcceptChanges makes every row Unchanged, which DataRow.SetAdded requires, since
                // it throws for any other state. Then every row, edited or not, is marked Added
                // for the caller.
                _existingItems.Tables[0].AcceptChanges();
            }
            
            foreach (DataRow dr in _existingItems.Tables[0].Rows)
                dr.SetAdded();
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Positions, and for fixed-length files also lengths, must be above 0, except that a
        /// fixed-length item code may start at offset 0. Only the first failing field is reported.
        /// </summary>
        private bool ValidateFields()
        {
            if (!(_importFile.ItemLookUpFieldPosition > 0 || (_importFile.FileType == borImportFile.enumFileType.fixed_length_field && _importFile.ItemLookUpFieldPosition == 0)))
            {
                // The field's caption is formatted into the shared error text. Returning false
                // keeps the wizard on the file-format page.
                MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC),MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                return false;
            }
            else if (!(_importFile.QuantityFieldPosition > 0))
            {
                MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.LBL_QUANTITY), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                return false;
            }
            else if (!(_importFile.QuantityFieldPosition > 0))
            {
                MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.COL_CAP_COUNT_DATE), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                return false;
            }
            // Lengths are checked only for fixed-length files, because only that grid layout has a
            // Length column.
            if (_importFile.FileType == borImportFile.enumFileType.fixed_length_field)
            {
                if (!(_importFile.ItemLookUplength > 0))
                {
                    MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_LEN_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                    return false;
                }
                else if (!(_importFile.Quantitylength > 0))
                {
                    MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_LEN_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.LBL_QUANTITY), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                    return false;
                }
                else if (!(_importFile.CountDatelength > 0))
                {
                    MessageBox.Show(string.Format(MELDADEX.APP.Resources.AppResource.ERR_MSG_LEN_PHY_INV_WIZARD, MELDADEX.APP.Resources.AppResource.COL_CAP_COUNT_DATE), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Moves back one page. Any Back press turns Next on again, whatever the page being
        /// returned to requires.
        /// </summary>
        protected virtual void ManageBackButtonClick(string tabKey)
        {
            cmdNext.Enabled = true;
            switch (tabKey)
            {
                case "WELCOME":
                    cmdBack.Enabled = false;
                    break;
                case "IMPORTFILE":
                    tabWizard.SelectedTab = tabWizard.Tabs["WELCOME"];
                    cmdBack.Enabled = false;
                    break;
                case "FILEFORMAT":
                    tabWizard.SelectedTab = tabWizard.Tabs["IMPORTFILE"];
                    cmdBack.Enabled = true;
                    break;
                case "IMPORTOPTION":
                    tabWizard.SelectedTab = tabWizard.Tabs["FILEFORMAT"];
                    break;
                case "PREVIEWIMPRESULT":
                    // The label restored here is literal text, not the resource string AssignLabel
                    // applied to the same button.
                    cmdNext.Text = "Next";
                    tabWizard.SelectedTab = tabWizard.Tabs["IMPORTOPTION"];
                    break;
                    

            }
            
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            // The tab keys come from the tabs defined in InitializeComponent. Both switch
            // statements depend on those exact strings.
            ManageNextButtonClick(tabWizard.ActiveTab.Key);
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            ManageBackButtonClick(tabWizard.ActiveTab.Key);
        }

        /// <summary>
        /// Nothing runs here. Closing the dialog comes from the Cancel DialogResult set on
        /// cmdCancel in InitializeComponent.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {

        }
       
        /// <summary>
        /// Handles the two buttons on the path box, which is read-only, so the path can only be set
        /// by picking a file or cleared with delete.
        /// </summary>
        private void txtImportFile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    {
                        OpenFileDialog dlg = new OpenFileDialog();
                        dlg.Title = "Open";
                        // Only the part after the bar is a pattern, so the dialog lists *.txt
                        // files. The text before the bar is just the label shown.
                        dlg.Filter = "*.csv;Text Files(*.txt)|*.txt";
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            txtImportFile.Text = dlg.FileName;
                            cmdNext.Enabled = true;
                        }
                        else
                        {
                            cmdNext.Enabled = false;
                        }
                        break;
                    }
                case "delete":
                    {
                        // Clearing the path also disables Next, so an empty path cannot be carried
                        // to the next page from here.
                        txtImportFile.Text = "";
                        cmdNext.Enabled = false;
                        break;
                    }
            }
        }

        private void ultraCombo2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void ultraLabel15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilding the grid resets every position and length to 0 for the new file type. The
        /// field delimiter combo is disabled in fixed-length mode because fields are cut by
        /// position there.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            BindGrid(); //Bind only when Value changed is raised, This will result in default value on Grid
            if (optFileType.CheckedIndex == 1)  //if file type = fixed length field
                ultraComboEditor1.Enabled = false;
            else
                ultraComboEditor1.Enabled = true;
        }

        private void grdPreview_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Matches columns by their literal keys: "Status 1" gets a centred icon and text, and
            // "Status" is hidden, leaving only the icon visible.
            foreach(var col in e.Layout.Bands[0].Columns)
            {
                if (col.Key == "Status 1")
                {
                    col.CellAppearance.TextHAlign = HAlign.Center;
                    col.CellAppearance.TextVAlign = VAlign.Middle;
                    col.CellAppearance.ImageVAlign = VAlign.Middle;
                    col.CellAppearance.ImageHAlign = HAlign.Center;
                }
                else if (col.Key == "Status")
                    col.Hidden = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five wizard pages and the button panel. The tab keys set here are the strings
        /// used by the Next and Back switches. The constructor and AssignLabel later replace the
        /// captions, and replace the file-type and item option lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhysicalInventoryImportWizard));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblWelcome = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optFileType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtImportFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.grdFieldMatch = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtStartImportLineAt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optUpdateQty = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optUpdateItem = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblTotalEntries = new Infragistics.Win.Misc.UltraLabel();
            this.lblEntriesToAdd = new Infragistics.Win.Misc.UltraLabel();
            this.lblEntriesWithErrors = new Infragistics.Win.Misc.UltraLabel();
            this.lblEntriesToUpdate = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.grdPreview = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartImportLineAt)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optUpdateQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUpdateItem)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreview)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.lblWelcome);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(591, 330);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(214, 186);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(138, 23);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "To begin, click Next";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(214, 125);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(346, 36);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "The wizard helps you speicfy import settings so you import just the information you want. You can preview ";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(214, 71);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(346, 31);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Use this wizard to update the physical inventory count with the contents of the text file.";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.Location = new System.Drawing.Point(214, 27);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(346, 25);
            this.lblWelcome.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 324);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.optFileType);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl2.Controls.Add(this.txtImportFile);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(591, 330);
            // 
            // optFileType
            // 
            this.optFileType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Charater delimited(TAB, CSV)";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Fixed length field";
            this.optFileType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optFileType.ItemSpacingHorizontal = 10;
            this.optFileType.ItemSpacingVertical = 6;
            this.optFileType.Location = new System.Drawing.Point(44, 197);
            this.optFileType.Name = "optFileType";
            this.optFileType.Size = new System.Drawing.Size(170, 47);
            this.optFileType.TabIndex = 7;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(44, 174);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "File Type";
            // 
            // txtImportFile
            // 
            appearance1.Image = "Delete.BMP";
            editorButton1.Appearance = appearance1;
            editorButton1.Key = "delete";
            editorButton1.Text = "";
            appearance2.Image = "lookup.ico";
            editorButton2.Appearance = appearance2;
            editorButton2.Key = "lookup";
            editorButton2.Text = "";
            this.txtImportFile.ButtonsRight.Add(editorButton1);
            this.txtImportFile.ButtonsRight.Add(editorButton2);
            this.txtImportFile.ImageList = this.imageList1;
            this.txtImportFile.Location = new System.Drawing.Point(44, 115);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(367, 21);
            this.txtImportFile.TabIndex = 5;
            this.txtImportFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtImportFile_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete.BMP");
            this.imageList1.Images.SetKeyName(1, "lookup.ico");
            this.imageList1.Images.SetKeyName(2, "ItemWizard.JPG");
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(44, 96);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel6.TabIndex = 1;
            this.ultraLabel6.Text = "File to import";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.Location = new System.Drawing.Point(9, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(585, 75);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(35, 41);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(259, 23);
            this.ultraLabel5.TabIndex = 1;
            this.ultraLabel5.Text = "Select the file you want to import and its file type.";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(18, 18);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(144, 23);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Select File to Import";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraComboEditor2);
            this.ultraTabPageControl3.Controls.Add(this.ultraComboEditor1);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl3.Controls.Add(this.grdFieldMatch);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl3.Controls.Add(this.ultraCheckEditor1);
            this.ultraTabPageControl3.Controls.Add(this.txtStartImportLineAt);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(591, 330);
            // 
            // ultraComboEditor2
            // 
            this.ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem3.DataValue = "0";
            valueListItem3.DisplayText = "Comma(,)";
            valueListItem4.DataValue = "1";
            valueListItem4.DisplayText = "Period (.)";
            valueListItem5.DataValue = "2";
            valueListItem5.DisplayText = "Semicolon (;)";
            valueListItem6.DataValue = "3";
            valueListItem6.DisplayText = "Slash (/)";
            valueListItem7.DataValue = "4";
            valueListItem7.DisplayText = "BackSlash (\\)";
            valueListItem8.DataValue = "5";
            valueListItem8.DisplayText = "Asterisk (*)";
            valueListItem9.DataValue = "6";
            valueListItem9.DisplayText = "Percentage (%)";
            valueListItem10.DataValue = "7";
            valueListItem10.DisplayText = "Ampersand (&)";
            valueListItem11.DataValue = "8";
            valueListItem11.DisplayText = "TAB";
            this.ultraComboEditor2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.ultraComboEditor2.Location = new System.Drawing.Point(130, 101);
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.Size = new System.Drawing.Size(139, 21);
            this.ultraComboEditor2.TabIndex = 14;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem12.DataValue = "0";
            valueListItem12.DisplayText = "Comma (,)";
            valueListItem13.DataValue = "1";
            valueListItem13.DisplayText = "Period (.)";
            valueListItem14.DataValue = "2";
            valueListItem14.DisplayText = "Semicolon (;)";
            valueListItem15.DataValue = "3";
            valueListItem15.DisplayText = "Slash (/)";
            valueListItem16.DataValue = "4";
            valueListItem16.DisplayText = "BackSlash (\\)";
            valueListItem17.DataValue = "5";
            valueListItem17.DisplayText = "Asterisk (*)";
            valueListItem18.DataValue = "6";
            valueListItem18.DisplayText = "Percentage (%)";
            valueListItem19.DataValue = "7";
            valueListItem19.DisplayText = "Ampersand (&)";
            valueListItem20.DataValue = "8";
            valueListItem20.DisplayText = "TAB";
            this.ultraComboEditor1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.ultraComboEditor1.Location = new System.Drawing.Point(130, 68);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(139, 21);
            this.ultraComboEditor1.TabIndex = 12;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(388, 151);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(129, 68);
            this.ultraLabel15.TabIndex = 12;
            this.ultraLabel15.Text = "You must specify field positions for the Item Lookup Code field and  Quantity field before continuing";
            this.ultraLabel15.Click += new System.EventHandler(this.ultraLabel15_Click);
            // 
            // grdFieldMatch
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdFieldMatch.DisplayLayout.Appearance = appearance3;
            this.grdFieldMatch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdFieldMatch.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFieldMatch.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFieldMatch.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.grdFieldMatch.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdFieldMatch.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFieldMatch.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.grdFieldMatch.DisplayLayout.MaxColScrollRegions = 1;
            this.grdFieldMatch.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdFieldMatch.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdFieldMatch.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.grdFieldMatch.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdFieldMatch.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.grdFieldMatch.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdFieldMatch.DisplayLayout.Override.CellAppearance = appearance10;
            this.grdFieldMatch.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdFieldMatch.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFieldMatch.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.grdFieldMatch.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.grdFieldMatch.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdFieldMatch.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.grdFieldMatch.DisplayLayout.Override.RowAppearance = appearance13;
            this.grdFieldMatch.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdFieldMatch.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.grdFieldMatch.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdFieldMatch.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdFieldMatch.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdFieldMatch.Location = new System.Drawing.Point(29, 151);
            this.grdFieldMatch.Name = "grdFieldMatch";
            this.grdFieldMatch.Size = new System.Drawing.Size(353, 125);
            this.grdFieldMatch.TabIndex = 18;
            this.grdFieldMatch.Text = "ultraGrid1";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(29, 131);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel14.TabIndex = 10;
            this.ultraLabel14.Text = "Field Matching";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Location = new System.Drawing.Point(442, 99);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor1.TabIndex = 9;
            // 
            // txtStartImportLineAt
            // 
            this.txtStartImportLineAt.Location = new System.Drawing.Point(442, 70);
            this.txtStartImportLineAt.Name = "txtStartImportLineAt";
            this.txtStartImportLineAt.Size = new System.Drawing.Size(100, 21);
            this.txtStartImportLineAt.TabIndex = 16;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(279, 101);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(168, 23);
            this.ultraLabel13.TabIndex = 17;
            this.ultraLabel13.Text = "Field text is enclosed in quotes:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(279, 72);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel12.TabIndex = 15;
            this.ultraLabel12.Text = "Start import at line:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(29, 102);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel11.TabIndex = 13;
            this.ultraLabel11.Text = "Comment delimiter";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(29, 72);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel10.TabIndex = 11;
            this.ultraLabel10.Text = "Field delimiter";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(594, 62);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(29, 31);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(397, 23);
            this.ultraLabel8.TabIndex = 1;
            this.ultraLabel8.Text = "Specify how the information in the file you want to import is organized.";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(18, 9);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(191, 23);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Specify File Format Details";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.optUpdateQty);
            this.ultraTabPageControl4.Controls.Add(this.optUpdateItem);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(591, 330);
            // 
            // optUpdateQty
            // 
            this.optUpdateQty.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem21.DataValue = "0";
            valueListItem21.DisplayText = "Add to existing counts";
            valueListItem22.DataValue = "1";
            valueListItem22.DisplayText = "Replace existing counts";
            this.optUpdateQty.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            this.optUpdateQty.ItemSpacingHorizontal = 10;
            this.optUpdateQty.ItemSpacingVertical = 10;
            this.optUpdateQty.Location = new System.Drawing.Point(42, 202);
            this.optUpdateQty.Name = "optUpdateQty";
            this.optUpdateQty.Size = new System.Drawing.Size(216, 59);
            this.optUpdateQty.TabIndex = 23;
            // 
            // optUpdateItem
            // 
            this.optUpdateItem.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem23.DataValue = "0";
            valueListItem23.DisplayText = "Update matching items only";
            valueListItem24.DataValue = "1";
            valueListItem24.DisplayText = "Update matching items and add new items";
            this.optUpdateItem.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            this.optUpdateItem.ItemSpacingHorizontal = 10;
            this.optUpdateItem.ItemSpacingVertical = 10;
            this.optUpdateItem.Location = new System.Drawing.Point(42, 114);
            this.optUpdateItem.Name = "optUpdateItem";
            this.optUpdateItem.Size = new System.Drawing.Size(216, 47);
            this.optUpdateItem.TabIndex = 22;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(32, 177);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Quantities:";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(32, 90);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel18.TabIndex = 3;
            this.ultraLabel18.Text = "Items:";
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel16);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel17);
            this.ultraPanel3.Location = new System.Drawing.Point(3, 3);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(594, 62);
            this.ultraPanel3.TabIndex = 2;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(29, 31);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(397, 23);
            this.ultraLabel16.TabIndex = 1;
            this.ultraLabel16.Text = "Specify how to import items and quantities.";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(18, 9);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(191, 23);
            this.ultraLabel17.TabIndex = 0;
            this.ultraLabel17.Text = "Select Import Options";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.lblTotalEntries);
            this.ultraTabPageControl5.Controls.Add(this.lblEntriesToAdd);
            this.ultraTabPageControl5.Controls.Add(this.lblEntriesWithErrors);
            this.ultraTabPageControl5.Controls.Add(this.lblEntriesToUpdate);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl5.Controls.Add(this.grdPreview);
            this.ultraTabPageControl5.Controls.Add(this.ultraPanel4);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(591, 330);
            // 
            // lblTotalEntries
            // 
            this.lblTotalEntries.Location = new System.Drawing.Point(426, 258);
            this.lblTotalEntries.Name = "lblTotalEntries";
            this.lblTotalEntries.Size = new System.Drawing.Size(100, 23);
            this.lblTotalEntries.TabIndex = 12;
            this.lblTotalEntries.Text = "0";
            // 
            // lblEntriesToAdd
            // 
            this.lblEntriesToAdd.Location = new System.Drawing.Point(426, 229);
            this.lblEntriesToAdd.Name = "lblEntriesToAdd";
            this.lblEntriesToAdd.Size = new System.Drawing.Size(100, 23);
            this.lblEntriesToAdd.TabIndex = 11;
            this.lblEntriesToAdd.Text = "0";
            // 
            // lblEntriesWithErrors
            // 
            this.lblEntriesWithErrors.Location = new System.Drawing.Point(177, 258);
            this.lblEntriesWithErrors.Name = "lblEntriesWithErrors";
            this.lblEntriesWithErrors.Size = new System.Drawing.Size(100, 23);
            this.lblEntriesWithErrors.TabIndex = 10;
            this.lblEntriesWithErrors.Text = "0";
            // 
            // lblEntriesToUpdate
            // 
            this.lblEntriesToUpdate.Location = new System.Drawing.Point(177, 229);
            this.lblEntriesToUpdate.Name = "lblEntriesToUpdate";
            this.lblEntriesToUpdate.Size = new System.Drawing.Size(74, 23);
            this.lblEntriesToUpdate.TabIndex = 9;
            this.lblEntriesToUpdate.Text = "0";
            // 
            // ultraLabel25
            // 
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel25.Appearance = appearance15;
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new System.Drawing.Point(321, 258);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel25.TabIndex = 8;
            this.ultraLabel25.Text = "Total Entries:";
            // 
            // ultraLabel24
            // 
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel24.Appearance = appearance16;
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Location = new System.Drawing.Point(321, 229);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel24.TabIndex = 7;
            this.ultraLabel24.Text = "Entries to add:";
            // 
            // ultraLabel23
            // 
            appearance17.TextHAlignAsString = "Center";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel23.Appearance = appearance17;
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(60, 258);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel23.TabIndex = 6;
            this.ultraLabel23.Text = "Entries with Errors:";
            // 
            // ultraLabel22
            // 
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel22.Appearance = appearance18;
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.ImageList = this.imageList2;
            this.ultraLabel22.Location = new System.Drawing.Point(60, 229);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel22.TabIndex = 5;
            this.ultraLabel22.Text = "Entries to update:";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "ENTRIES TO ADD-14.png");
            this.imageList2.Images.SetKeyName(1, "ENTRIES TO ADD-16.png");
            this.imageList2.Images.SetKeyName(2, "ENTRIES TO UPDATE-14.png");
            this.imageList2.Images.SetKeyName(3, "ENTRIES TO UPDATE-16.png");
            this.imageList2.Images.SetKeyName(4, "ENTRIES WITH ERROR -14.png");
            this.imageList2.Images.SetKeyName(5, "ENTRIES WITH ERROR -16.png");
            // 
            // grdPreview
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPreview.DisplayLayout.Appearance = appearance19;
            this.grdPreview.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPreview.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPreview.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPreview.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.grdPreview.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPreview.DisplayLayout.GroupByBox.Hidden = true;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPreview.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.grdPreview.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPreview.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPreview.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPreview.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.grdPreview.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPreview.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.grdPreview.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPreview.DisplayLayout.Override.CellAppearance = appearance26;
            this.grdPreview.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPreview.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPreview.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.grdPreview.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.grdPreview.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPreview.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.grdPreview.DisplayLayout.Override.RowAppearance = appearance29;
            this.grdPreview.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPreview.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.grdPreview.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPreview.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPreview.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdPreview.Location = new System.Drawing.Point(48, 71);
            this.grdPreview.Name = "grdPreview";
            this.grdPreview.Size = new System.Drawing.Size(505, 152);
            this.grdPreview.TabIndex = 4;
            this.grdPreview.Text = "ultraGrid2";
            this.grdPreview.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdPreview_InitializeLayout);
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel20);
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel21);
            this.ultraPanel4.Location = new System.Drawing.Point(0, 3);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(594, 62);
            this.ultraPanel4.TabIndex = 3;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(29, 31);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(397, 23);
            this.ultraLabel20.TabIndex = 1;
            this.ultraLabel20.Text = "Specify how to import items and quantities.";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(18, 9);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(191, 23);
            this.ultraLabel21.TabIndex = 0;
            this.ultraLabel21.Text = "Select Import Options";
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl2);
            this.tabWizard.Controls.Add(this.ultraTabPageControl3);
            this.tabWizard.Controls.Add(this.ultraTabPageControl4);
            this.tabWizard.Controls.Add(this.ultraTabPageControl5);
            this.tabWizard.Location = new System.Drawing.Point(0, 0);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(591, 330);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabWizard.TabIndex = 0;
            ultraTab1.Key = "WELCOME";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Welcome";
            ultraTab2.Key = "IMPORTFILE";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "ImportFile";
            ultraTab3.Key = "FILEFORMAT";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "File Format";
            ultraTab4.Key = "IMPORTOPTION";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Import option";
            ultraTab5.Key = "PREVIEWIMPRESULT";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Preview Import Result";
            this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(591, 330);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdNext);
            this.panel1.Controls.Add(this.cmdBack);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 287);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 45);
            this.panel1.TabIndex = 2;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(513, 12);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 21;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdNext.Location = new System.Drawing.Point(432, 12);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 20;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdBack.Location = new System.Drawing.Point(354, 12);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 19;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // frmPhysicalInventoryImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(594, 332);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPhysicalInventoryImportWizard";
            this.Text = "File Import Wizard";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartImportLineAt)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optUpdateQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUpdateItem)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreview)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
