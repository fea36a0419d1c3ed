/*
 * Edits one physical inventory count: a grid of item rows with counted quantity and count time, a
 * header of reference number, description, status and opened, calculated and closed times, and a
 * summary panel of discrepancies. InitRecord loads the business object BO and calls BindGrid,
 * which fills the shared DataSet ds that later steps read, edit or replace. Toolbar keys route to
 * add, delete, import, set-dates, print, calculate and commit handlers. CalculateData turns ds
 * into two tables, all items and mismatched items only, plus summary totals. Commit validates the
 * header and hands ds and one of those tables to BO.CommitData, so calculation must come first.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public partial class frmPhysicalInventoryCount : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        public const string LISTNAME = "Item";
        /// <summary>
        /// Ordinals 0, 1 and 2 are stored in _RecordStatus and written into the header status by
        /// GetDetails. They match the codes that FillDate and BindGrid show as Open, Calculated and
        /// Closed.
        /// </summary>
        private enum EnumPhyInvStatus { OKStatus, CalculateStatus, CommitStatus };

        /// <summary>
        /// Holds the count entries in Tables[0]. BindGrid and AddItemInList replace it, the
        /// quick-scan and import dialogs receive it, and SaveRecord and Commit pass it to BO.
        /// </summary>
        private System.Data.DataSet ds;
        /// <summary>
        /// Business object whose Current record holds the loaded header. Only the parameterized
        /// constructor creates it, so InitRecord, BindGrid and GetDetails need that constructor.
        /// </summary>
        private RMSPOP.Forms.PhysicalInventory BO;
        public RMSPOP.Forms.PhysicalInventory CBO { get { return BO; } }
        /// <summary>
        /// Reset to a new, empty list on every GetEntryList call.
        /// </summary>
        private List<RMSPOP.Forms.PhysicalInventoryEntry> PIEI;

        /// <summary>
        /// Returns the same _RecordID as RecordID. It stays at its default of 0 until SaveRecord
        /// completes a save.
        /// </summary>
        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }

        public override int RecordID
        {
            get
            {
                return _RecordID;
            }
        }

        private int _RecordID;
        /// <summary>
        /// Passed to Load_PhysicalInventoryCountGrid. InitRecord sets it to "EditInv" for updates
        /// and restores it from paramSaveNew for a new record.
        /// </summary>
        private string param;
        private string paramSaveNew;
        /// <summary>
        /// date, time and filterString are passed unchanged to Load_PhysicalInventoryCountGrid when
        /// no user filters were loaded.
        /// </summary>
        public string date { get; set; }
        public string time { get; set; }
        public ArrayList OptArryList { get; set; }
        public string filterString { get; set; }

        /// <summary>
        /// Header record being saved. InitRecordControl points it at BO.Current, then SaveRecord
        /// and Commit replace it with a fresh object built by GetDetails.
        /// </summary>
        private RMSPOP.Forms.borPhysicalInventory _borPhysicalInventory;
        public frmPhysicalInventory _phyInv;
        /// <summary>
        /// Both tables use the DesignTable schema and are rebuilt by every CalculateData call.
        /// dtDiscrepancies holds only items whose count differs from the expected quantity;
        /// dtCalculate holds every item. Both are null until the first calculation.
        /// </summary>
        private System.Data.DataTable dtDiscrepancies;
        private System.Data.DataTable dtCalculate;
        /// <summary>
        /// One of the EnumPhyInvStatus ordinals. CalculateData sets 1, Recount sets 0 and Commit
        /// sets 2 before GetDetails copies it into the header.
        /// </summary>
        private int _RecordStatus;
        /// <summary>
        /// Set true by AfterCellUpdate on any grid edit. Print reads it to offer a save before
        /// printing.
        /// </summary>
        private bool gridValueChange;
        /// <summary>
        /// True only when the last toolbar click was SAVE2. InitRecord uses it to end the form
        /// instead of binding a new empty record.
        /// </summary>
        public bool SaveNewStatus;
        /// <summary>
        /// These are static, so their values are shared by every open instance of this form. The
        /// constructor clears them, AssignCountDateAndTime fills them, and the count-date dialogs
        /// read them after OK.
        /// </summary>
        private static string cntDate { get; set; }
        private static string cntTime { get; set; }
        private int _phyID { get; set; }

        //Query to fetch specified columns .....
        private const string SQL_QRY = @"Identity(int , 1,1) As ID , i.* 
                        Into #tmp From(SELECT 0 AS StoreID, 0 AS PhysicalInventoryID, 0 AS ReasonCodeID,'' as Code,
                        Item.ID AS ItemID, Item.BinLocation, Item.Price, Item.Cost, 0 AS QuantitySold, 
                         0 AS QuantityReturned, 0 AS QuantityXferIn, 0 AS QuantityXferOut, 0 AS QuantityAdjusted, 
                        0 AS QuantityToOffline, 0 AS QuantityFromOffline, 0 AS QuantityRefreshed, 
                         Item.ItemLookupCode, Item.Description, ISNULL(Department.Name, '') AS Department, ISNULL(Category.Name, '') AS Category, 
                        Item.CategoryID, Item.DepartmentID,Item.SupplierID, 0 AS QuantityCounted, GETDATE() AS CountTime, Item.Quantity, 
                        0 AS Status,Item.ItemType FROM Item LEFT OUTER JOIN
                         Department ON Item.DepartmentID = Department.ID LEFT OUTER JOIN
                         Category ON Item.CategoryID = Category.ID) i
                         Select A.* from #tmp A";

        /// <summary>
        /// Builds only the controls and labels. BO and the ribbon FUNC group are not created here.
        /// </summary>
        public frmPhysicalInventoryCount()
        {
            InitializeComponent();
            AssignLabel();
        }
        #region Basic Methods
        private DialogResult _result;
        /// <summary>
        /// Shows the taskbar entry only for an editable form. It reveals NEW and DELETE and hides
        /// the record navigation tools. Setting the FUNC group caption relies on the group that the
        /// parameterized constructor inserted.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);

            ShowInTaskbar = !readOnly;

            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Tools["NEW"].SharedProps.Visible = true;
            _toolBar.Tools["DELETE"].SharedProps.Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;

            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Caption = AppResource.LBL_FUCTIONS;
            return true;
        }
        /// <summary>
        /// Replaces designer texts with localized resource strings. Both constructors call it after
        /// InitializeComponent so the controls exist.
        /// </summary>
        private void AssignLabel()
        {
            ultraLabel4.Text = AppResource.LBL_REF_NUMBER + " : ";
            label2.Text = AppResource.LBL_DESCRIPTION + " : ";
            label3.Text = AppResource.LBL_STATUS + " : ";
            lblQuantity.Text = AppResource.ITEMMOVE_LBL_QUANTITY;
            grpSummary.Text = AppResource.ULTRA_GRP_BOX_SUMMARY;
            lblValue.Text = AppResource.VALUE;
            lblExpected.Text = AppResource.LBL_EXPECTED;
            lblOver.Text = AppResource.LBL_OVER;
            lblExpectedQua.Text = AppResource.LBL_EXP;
            lblExpectedValue.Text = AppResource.LBL_EXP;
            lblOverQua1.Text = AppResource.LBL_OVER_QTY;
            lblOverValue1.Text = AppResource.LBL_OVER_QTY;
            lblPerOver.Text = AppResource.LBL_PERCENT_OVER;
            lblPerValue.Text = AppResource.LBL_PERCENT_OVER;
            lblUnder.Text = AppResource.LBL_UNDER_PERCENT;
            lblPerUQuantity.Text = AppResource.LBL_U_QTY;
            lblPerUValue.Text = AppResource.LBL_PERCENT_U_VALUE;
            lblEntries.Text = AppResource.LBL_ENTRIES;
            lblEntries1.Text = AppResource.LBL_ENTRIES;

            label7.Text = AppResource.PHYINV_CALCULATE_MSG;
            label6.Text = AppResource.COL_CAP_OPENED + " : ";
            label5.Text = AppResource.COL_CAP_CALC + " : ";
            label4.Text = AppResource.COL_CAP_CLOSED + " : ";
        }

        // Load filter values for grid...
        public void LoadFilters(RMSPOP.DB.rrFilterConditions filters)
        {
            // Stores the filters in the base field _userflt. When it is non-null, BindGrid takes
            // rows from ShowFilteredResult instead of BO, so this must be called before
            // InitRecord.
            _userflt = filters;
        }

        /// <summary>
        /// Runs SQL_QRY through a table view on the entries schema. The query numbers each item row
        /// with an IDENTITY ID in a temporary table and sets zero counts and the current time.
        /// </summary>
        private void ShowFilteredResult()
        {
            //PHIYSICALINVENTORYENTRY
            _listView = new RMSPOP.DB.rrTableView(GlobalRMS.TableSchema["phiscInvEntries"]);
            RMSPOP.DB.rrQuery SpQuery = new RMSPOP.DB.rrQuery(SQL_QRY);
            //Remove Non-Stock Items
            SpQuery.Filters = "ItemType != 7";
            _listView.Query = SpQuery;
            _listCopy = new System.Data.DataSet();
            _listData = new System.Data.DataSet();
            _listData.Tables.Add(new DataTable());
            // The list table gets a single int key column named after the view's key and made its
            // primary key, before the user filters are copied and the list is filled.
            _listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.Key, typeof(int)));
            _listData.Tables[0].PrimaryKey = new DataColumn[] { _listData.Tables[0].Columns[0] };
            _listView.UserFilters.Copy(_userflt);
            _listData.Clear();
            GlobalRMS.DbRms.Select.FillList(_listData, _listView);
        }
        #endregion
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // Evaluated on every click, so the flag reflects only the most recent tool.
            if (e.Tool.Key == "SAVE2")
                SaveNewStatus = true;
            else
                SaveNewStatus = false;
            switch (e.Tool.Key)
            {
                case "FN_PRINT":
                    Print();
                    break;
                case "FN_COMMIT":
                    Commit();
                    break;
                case "FN_CALC":
                    // The summary labels and calculate grid are emptied before Calculate runs,
                    // whichever branch Calculate then takes.
                    ClearCalculateControl();
                    Calculate();
                    break;
                case "FN_ADD":
                    Add_Click();
                    break;
                case "FN_DELETE":
                    Delete_Click();
                    break;
                case "FN_IMPFILE":
                    ImportFile_Click();
                    break;
                case "FN_SETDATES":
                    SetDates_Click();
                    break;
                // The ribbon NEW and DELETE buttons run the same item add and delete handlers as
                // FN_ADD and FN_DELETE. They do not create or delete a whole count.
                case "NEW":
                    Add_Click();
                    break;
                case "DELETE":
                    Delete_Click();
                    break;
                // Keys not handled here, such as the save tools, go to the base card form.
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// Creates BO, resets the shared count date and time, and starts the status at OK. Only an
        /// Add shows the Open status; the opened time is set to now and is overwritten by FillDate
        /// for an update.
        /// </summary>
        public frmPhysicalInventoryCount(string parameter, CardFormAction action, int phyID)
        {
            InitializeComponent();
            BO = new RMSPOP.Forms.PhysicalInventory();
            param = parameter;
            paramSaveNew = parameter;
            _phyInv = new frmPhysicalInventory();
            cntDate = string.Empty; cntTime = string.Empty;
            _RecordStatus = Convert.ToInt16(EnumPhyInvStatus.OKStatus);
            if (action == CardFormAction.Add)
                txtStatus.Text = "Open";
            _phyID = phyID;
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            txtOpened.Text = DateTime.Now.ToString();
            // Inserts the FUNC group at position 1 of the HOME tab. Each tool is added to the
            // toolbar's Tools collection before the group or the DATAOPT group refers to it by
            // key.
            RibbonGroup fn = new RibbonGroup("FUNC", "Functions");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, fn);
            fn.PreferredToolSize = RibbonToolSize.Large;

            ButtonTool btnCalc = new ButtonTool("FN_CALC");
            btnCalc.SharedProps.Caption = AppResource.LBL_CALC;
            btnCalc.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.recalculate_cost___Discounts_3_48;
            btnCalc.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.recalculate_cost___Discounts_3_24;

            ButtonTool btnCommit = new ButtonTool("FN_COMMIT");
            btnCommit.SharedProps.Caption = AppResource.LBL_COMMIT;
            // Commit stays hidden until a calculation, or until BindGrid finds a calculated or
            // closed document.
            btnCommit.SharedProps.Visible = false;
            btnCommit.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.commit_1_48;
            btnCommit.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.commit_1_24;

            ButtonTool btnImp = new ButtonTool("FN_IMPFILE");
            btnImp.SharedProps.Caption = AppResource.LBL_IMPORT_FILE;
            btnImp.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.import_file_1_48;
            btnImp.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.import_file_1_24;

            ButtonTool btnPrint = new ButtonTool("FN_PRINT");
            btnPrint.SharedProps.Caption = AppResource.ATN_Print;
            btnPrint.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.printer_4_48;
            btnPrint.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.printer_4_24;

            _toolBar.Tools.AddRange(new ToolBase[] { btnCalc, btnCommit, btnImp, btnPrint });

            fn.Tools.AddToolRange(new string[] { "FN_CALC", "FN_COMMIT", "FN_IMPFILE", "FN_PRINT" });
            //first tool....
            _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["FN_IMPFILE"].InstanceProps.IsFirstInGroup = true;
            //For DataOption group....
            ButtonTool btnSetDat = new ButtonTool("FN_SETDATES");
            btnSetDat.SharedProps.Caption = AppResource.LBL_SET_DATES;
            btnSetDat.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.set_date_1_48;
            btnSetDat.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.set_date_1_24;
            _toolBar.Tools.Add(btnSetDat);
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools.AddTool("FN_SETDATES");
            //first tool....
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools["FN_SETDATES"].InstanceProps.IsFirstInGroup = true;
            AssignLabel();
        }

        //Display the values to grid...
        private void BindGrid(CardFormAction action, string param)
        {
            try
            {
                // Filtered path: the filled list table is merged into a new DataSet whose first
                // table is named Table. The BO path instead receives the DataSet from
                // Load_PhysicalInventoryCountGrid.
                if (_userflt != null)
                {
                    ShowFilteredResult();
                    ds = new DataSet();
                    ds.Tables.Add(new DataTable("Table"));
                    ds.Tables[0].Merge(_listData.Tables["physicInvEntry"]);
                }
                else
                    ds = BO.Current.Load_PhysicalInventoryCountGrid(param, filterString, _phyID, date, time);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The layout handler is attached before DataSource is set, so captions and
                    // edit rules are applied when the grid builds its layout.
                    grdPhysicalInventoryCount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdPhysicalInventoryCount_InitializeLayout);
                    grdPhysicalInventoryCount.DataSource = ds;
                    for (int cntRow = 0; cntRow < ds.Tables[0].Rows.Count; cntRow++)
                    {
                        DataRow dr = ds.Tables[0].Rows[cntRow];
                        // Rows with an ID of 0 or less get an empty count time. AcceptChanges
                        // makes them Unchanged again, which SetAdded requires; a Modified row
                        // would make SetAdded throw.
                        if (Convert.ToInt32(dr["ID"]) <= 0)
                        {
                            dr["CountTime"] = DBNull.Value;
                            dr.AcceptChanges();
                        }
                        // Every row reaches BO.Save in the Added state.
                        dr.SetAdded();
                    }
                    grdPhysicalInventoryCount.DataBind();
                    lblEntries.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
                    lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
                    // Only for Update Records
                    if (action == CardFormAction.Update)
                    {
                        FillDate(ds);
                        int docStatus = Convert.ToInt32(BO.Current.Status);
                        if (docStatus == 1)
                        {
                            plnCalculate.Visible = true;
                            label7.Text = AppResource.PHYINV_COMMIT_MSG;
                            _toolBar.Tools["FN_CALC"].SharedProps.Caption = "Recount";
                            chkHideItems.CheckState = CheckState.Checked;
                            _toolBar.Tools["FN_COMMIT"].SharedProps.Visible = true;
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                CalculateData(action, ds);
                            }
                        }
                        else if (docStatus == 2)
                        {
                            ProgressBar1.Visible = false;
                            plnCalculate.Visible = true;
                            _toolBar.Tools["FN_CALC"].SharedProps.Enabled = false;
                            _toolBar.Tools["FN_COMMIT"].SharedProps.Visible = true;
                            _toolBar.Tools["FN_COMMIT"].SharedProps.Enabled = false;
                            _toolBar.Tools["SAVE1"].SharedProps.Enabled = false;
                            _toolBar.Tools["SAVE2"].SharedProps.Enabled = false;
                            _toolBar.Tools["SAVE3"].SharedProps.Enabled = false;
                            _toolBar.Tools["NEW"].SharedProps.Enabled = false;
                            _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                            _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = false;
                            _toolBar.Tools["FN_IMPFILE"].SharedProps.Enabled = false;
                            txtRefnumber.Enabled = false; txtDescription.Enabled = false;
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                CalculateData(action, ds);
                            }
                        }
                    }
                }
                //This else block comes from Physical inventory grid data control...
                else
                {
                    if (action == CardFormAction.Update)
                    {
                        txtRefnumber.Enabled = false; txtDescription.Enabled = false;
                        int Status = Convert.ToInt32(BO.Current.Status);
                        txtRefnumber.Text = BO.Current.Code;
                        txtDescription.Text = BO.Current.Description;
                        if (Status == 0)
                            txtStatus.Text = "Open";
                        else if (Status == 1)
                            txtStatus.Text = "Calculated";
                        else
                            txtStatus.Text = "Closed";
                        txtOpened.Text = Convert.ToString(BO.Current.OpenTime);
                        txtCalculated.Text = Convert.ToString(BO.Current.LastRefresh);
                        txtClosed.Text = Convert.ToString(BO.Current.CloseTime);
                    }
                    _toolBar.Tools["FN_CALC"].SharedProps.Enabled = false;
                    _toolBar.Tools["Delete"].SharedProps.Enabled = false;
                    _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = false;
                    _toolBar.Tools["FN_PRINT"].SharedProps.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so InitRecord still returns true.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        // Fill Data Into Form...
        public void FillDate(System.Data.DataSet ds)
        {
            // Reads header fields from the first entry row, so the entry table must carry CODE,
            // DESCR, Status, OpenTime, LastRefresh and CloseTime columns.
            try
            {
                int status;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtRefnumber.Enabled = false; txtDescription.Enabled = false;
                    // A null or empty Status reads as 0. For example, DBNull gives an empty
                    // string, so status becomes 0 and the text is Open. Any value other than 0 or
                    // 1 shows Closed.
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Status"].ToString()))
                        status = Convert.ToInt16(ds.Tables[0].Rows[0]["Status"]);
                    else
                        status = 0;
                    txtRefnumber.Text = String.IsNullOrEmpty(ds.Tables[0].Rows[0]["CODE"].ToString()) ? "" : Convert.ToString(ds.Tables[0].Rows[0]["CODE"]);
                    txtDescription.Text = String.IsNullOrEmpty(ds.Tables[0].Rows[0]["DESCR"].ToString()) ? "" : Convert.ToString(ds.Tables[0].Rows[0]["DESCR"]);
                   
                    if (status == 0)
                        txtStatus.Text = "Open";
                    else if (status == 1)
                        txtStatus.Text = "Calculated";
                    else
                        txtStatus.Text = "Closed";
                    txtOpened.Text = Convert.ToString(ds.Tables[0].Rows[0]["OpenTime"]);
                    txtCalculated.Text = Convert.ToString(ds.Tables[0].Rows[0]["LastRefresh"]);
                    txtClosed.Text = Convert.ToString(ds.Tables[0].Rows[0]["CloseTime"]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Columns not named below are hidden. The five descriptive columns are read-only and grey.
        /// Only QuantityCounted and CountTime can be edited, and CountTime's edit button raises
        /// ClickCellButton.
        /// </summary>
        private void grdPhysicalInventoryCount_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {

                    case "ItemLookupCode":
                        col.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Header.VisiblePosition = 0;
                        break;
                    case "Description":
                        col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Header.VisiblePosition = 1;
                        break;
                    case "Department":
                        col.Header.Caption = AppResource.MASK_DEPARTMENT;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Header.VisiblePosition = 2;
                        break;
                    case "Category":
                        col.Header.Caption = AppResource.LBL_CATEGORY;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Header.VisiblePosition = 3;
                        break;
                    case "BinLocation":
                        col.Header.Caption = AppResource.COL_CAPTION_BINLOCATION;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Header.VisiblePosition = 4;
                        break;
                    
                    case "QuantityCounted":
                        col.Header.Caption = AppResource.LBL_QTY_COUNTED;
                        col.CellActivation = Activation.AllowEdit;
                        col.Header.VisiblePosition = 6;
                        break;
                    case "CountTime":
                        col.Header.Caption = AppResource.LBL_QTY_TIME;
                        col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                        col.CellActivation = Activation.AllowEdit;
                        col.Header.VisiblePosition = 7;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            }

        }
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool result;
            // Add with ID 0 starts a blank record. Add with another ID loads that record as a
            // template, and InitRecordControl then clears its ID and code so it saves as a new
            // count.
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    result = BO.InitRec();
                    txtRefnumber.Text = "";
                    _phyID = 0;

                    param = paramSaveNew;
                    // After a save-and-new, setting DialogResult ends the form when it is shown as
                    // a dialog. The method returns before any grid is bound.
                    if (SaveNewStatus)
                    {
                        DialogResult = DialogResult.Cancel;
                        return true;
                    }
                }
                else
                {
                    result = BO.Load(ID);
                }
                this.Text = AppResource.INV_PHYSICALINVENTORY + " : " + AppResource.TXT_NEW;
            }
            else
            {
                param = "EditInv";
                _phyID = ID;
                result = BO.Load(ID);

                // The title shows description and code, or the code alone when the description is
                // empty.
                if (BO.Current.Description != "")
                    this.Text = AppResource.INV_PHYSICALINVENTORY + " : " + BO.Current.Description + " - " + BO.Current.Code;
                else
                    this.Text = AppResource.INV_PHYSICALINVENTORY + " : " + BO.Current.Code;
            }

            // A failed load returns false before the base record setup, so no grid is bound.
            if (!result)
                return false;
            else
            {
                // BO.Current must be loaded before InitRecordControl and BindGrid, which both read
                // it.
                base.InitRecord(action, ID);
                InitRecordControl();
                ActiveControl = txtRefnumber;
                BindGrid(action, param);
                return true;
            }
        }

        protected override void InitRecordControl()
        {
            _borPhysicalInventory = BO.Current;
            if (Action == CardFormAction.Add)
            {
                // Zeroing ID and Code makes a copied record save as new. SaveRecord then gives it
                // a generated reference number because the code box is empty.
                if (_borPhysicalInventory.ID != 0)
                {
                    _borPhysicalInventory.ID = 0;
                    _borPhysicalInventory.Code = "";
                }
            }
            else
            {
                ultraTB.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = false;
            }
        }

        protected override bool SaveRecord(int _action) // Save Functionality for PhysicalInventory Info
        {
            bool save = false;
            int validateResult = 0;
            try
            {
                //To Save All the rows of grid
                grdPhysicalInventoryCount.PerformAction(UltraGridAction.ExitEditMode);
                _borPhysicalInventory = GetDetails();
                // GetEntryList returns an empty list. The entry rows themselves go to BO.Save
                // through ds.
                _borPhysicalInventory.EntryList = GetEntryList();
                // These handlers set CustomStatus to 1 or 2 for a confirmed or declined prompt and
                // 3 for a reference-number message, and they record the choice in _result.
                _borPhysicalInventory.ValidationResult = new RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borPhysicalInventory_ValidationResult);
                _borPhysicalInventory.ValidateRefNo = new RMSPOP.Forms.CommonEvents.ValidatonRefNoHandler(borPhysicalInventory_ValidateRefNo);
                _borPhysicalInventory.ValidateCode = new RMSPOP.Forms.CommonEvents.ValidatonRefNoHandler(borPhysicalInventory_ValidateRefNo);
                validateResult = _borPhysicalInventory.Validate(true);
                // On 1, an empty reference number is replaced with a generated one and shown in
                // the box before saving.
                if (validateResult == 1)
                {
                    if (txtRefnumber.Text == "")
                    {
                        _borPhysicalInventory.Code = Convert.ToString(BO.Current.GetRefrenceNo());
                        txtRefnumber.Text = _borPhysicalInventory.Code;
                    }
                    BO.Save(_borPhysicalInventory, ds);
                    _RecordID = _borPhysicalInventory.ID;
                    return true;
                }
                else if (validateResult == 2)
                {
                    _borPhysicalInventory.Validate(false);
                    if (_result == DialogResult.OK)
                    {
                        txtRefnumber.Focus();
                        return false;
                    }
                }
                // With entry rows present, the code is checked against the record ID. A result of
                // 3 stops the save; any other result saves.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    validateResult = _borPhysicalInventory.CheckCode(_borPhysicalInventory.ID, _borPhysicalInventory.Code);
                }
                
                if (validateResult == 3)
                {
                    txtRefnumber.Focus();
                    return false;
                }
                BO.Save(_borPhysicalInventory, ds);
                _RecordID = _borPhysicalInventory.ID;
                save = true;
            }
            catch (RMSPOP.Common.CancellException)
            {
            }
            catch (RMSPOP.Common.ValidationException valEx)
            {
                GlobalRMS.HandleError(valEx.Message);
            }
            return save;
        }

        /// <summary>
        /// Only a status of 0 has an effect: it records Yes in _result and focuses the reference
        /// box.
        /// </summary>
        public void SetFocus(int status)
        {
            int stsNew = status;
            if (stsNew == 0)
            {
                _result = DialogResult.Yes;
                txtRefnumber.Focus();
            }
        }

        public DialogResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Wired to both ValidateRefNo and ValidateCode. It shows the message, sets _result to OK
        /// and reports status 3.
        /// </summary>
        private void borPhysicalInventory_ValidateRefNo(RMSPOP.Forms.RREventArgs e)
        {
            GlobalRMS.HandleError(e.CustomMessage);
            _result = System.Windows.Forms.DialogResult.OK;
            e.CustomStatus = 3;
        }

        /// <summary>
        /// Asks the user to confirm the message. Yes gives status 1 and No gives status 2, and the
        /// choice is also stored in _result.
        /// </summary>
        private void borPhysicalInventory_ValidationResult(RMSPOP.Forms.RREventArgs e)
        {
            if (GlobalRMS.Confirm(e.CustomMessage, false))
            {
                _result = System.Windows.Forms.DialogResult.Yes;
                e.CustomStatus = 1;
            }
            else
            {

                _result = System.Windows.Forms.DialogResult.No;
                e.CustomStatus = 2;
            }
        }

        #region GET DATA FROM UI LAYER FOR SENDING TO DATABASE

        /// <summary>
        /// Builds a new header from the form each time. It requires ds to be set, so BindGrid or
        /// AddItemInList must have run first.
        /// </summary>
        public RMSPOP.Forms.borPhysicalInventory GetDetails()
        {
            RMSPOP.Forms.borPhysicalInventory borpi = new RMSPOP.Forms.borPhysicalInventory();
            if (Action == CardFormAction.Add)
            {
                if (borpi.ID != 0)
                {
                    borpi.ID = 0;
                }
            }
            // The ID comes from the first entry row's PhysicalInventoryID, with DBNull treated as
            // 0. When there are no rows it comes from _phyID. For example, rows tied to count 15
            // give ID 15.
            if (ds.Tables[0].Rows.Count > 0)
                borpi.ID = ds.Tables[0].Rows[0]["PhysicalInventoryID"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["PhysicalInventoryID"]);
            else
                borpi.ID = _phyID;
            borpi.Code = txtRefnumber.Text;
            borpi.Status = Convert.ToInt32(_RecordStatus);
            borpi.Description = txtDescription.Text;
            borpi.StoreID = 0;
            // Empty time boxes become null; otherwise the text is parsed with Convert.ToDateTime
            // under the current culture.
            borpi.OpenTime = String.IsNullOrEmpty(txtOpened.Text) ? (DateTime?)null : Convert.ToDateTime(txtOpened.Text);
            borpi.CloseTime = String.IsNullOrEmpty(txtClosed.Text) ? (DateTime?)null : Convert.ToDateTime(txtClosed.Text);
            borpi.LastRefresh = String.IsNullOrEmpty(txtCalculated.Text) ? (DateTime?)null : Convert.ToDateTime(txtCalculated.Text);
            return borpi;
        }



        // This entry value used for other properties like...dataControl's...
        public List<RMSPOP.Forms.PhysicalInventoryEntry> GetEntryList()
        {
            PIEI = new List<RMSPOP.Forms.PhysicalInventoryEntry>();
            return PIEI;
        }
        //This function when form close ...
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
        }
        #endregion

        private void frmPhysicalInventoryCount_Load(object sender, EventArgs e)
        {
            // Runs at form load, after the constructor has set resource labels, so form
            // translation has the last word on control texts.
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

        private frmItemQuickScan _frmItemScan = null;
        private void Add_Click()
        {
            // The quick-scan dialog is created once and reused, and it also receives this form.
            // Its _dsItem is refreshed on every call because ds may have been replaced since.
            if (_frmItemScan == null)
                _frmItemScan = new frmItemQuickScan(ds, this);
            _frmItemScan._dsItem = ds;
            if (_frmItemScan.ShowDialog() == DialogResult.OK)
            {
                if (grdPhysicalInventoryCount.Rows.Count > 0)
                {
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                    _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = true;
                }
                
            }
        }

        private void SetDates_Click()
        {
            // On OK, every row's CountTime gets the shared date and time joined by a space.
            // Because the edited column is CountTime, AfterCellUpdate does not stamp these rows
            // again.
            frmCountDate _frmCountDate = new frmCountDate();
            if (_frmCountDate.ShowDialog() == DialogResult.OK)
            {
                for (int cntRow = 0; cntRow < grdPhysicalInventoryCount.Rows.Count; cntRow++)
                {
                    grdPhysicalInventoryCount.Rows[cntRow].Cells["CountTime"].Value = Convert.ToString(cntDate + " " + cntTime);
                }
                grdPhysicalInventoryCount.DataBind();
            }
        }

        public void AddItemInList(System.Data.DataSet dsTemp)
        {
            // Replaces ds with the given set, rebinds the grid, refreshes both entry counts and
            // re-enables the tools that BindGrid disables when there are no rows.
            ds = dsTemp;
            grdPhysicalInventoryCount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdPhysicalInventoryCount_InitializeLayout);
            grdPhysicalInventoryCount.DataSource = ds;
            grdPhysicalInventoryCount.DataBind();
            lblEntries.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
            lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
            _toolBar.Tools["FN_CALC"].SharedProps.Enabled = true;
            _toolBar.Tools["Delete"].SharedProps.Enabled = true;
            _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = true;
            _toolBar.Tools["FN_PRINT"].SharedProps.Enabled = true;
            if (grdPhysicalInventoryCount.Rows.Count > 0)
            {
                _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = true;
            }
        }

        private void Delete_Click()
        {
            // OK deletes the row under the active grid row. Calling Delete on a row in the Added
            // state, as BindGrid leaves them, removes it from the table.
            DialogResult _dlgResult = System.Windows.Forms.MessageBox.Show(AppResource.PHYSICALINV_DELETE_MSG, AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            if (_dlgResult == DialogResult.OK)
            {
                if (grdPhysicalInventoryCount.Rows.Count > 0 && grdPhysicalInventoryCount.ActiveRow != null)
                {
                    DataRowView activeView = grdPhysicalInventoryCount.ActiveRow.ListObject as DataRowView;
                    if (activeView != null)
                        activeView.Row.Delete();
                }
                grdPhysicalInventoryCount.DataBind();
            }
            // The entry counts are refreshed even when the user cancels. With no rows left, the
            // row-dependent tools are disabled.
            lblEntries.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
            lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + grdPhysicalInventoryCount.Rows.Count;
            if (grdPhysicalInventoryCount.Rows.Count == 0)
            {
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_CALC"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_PRINT"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the chosen count date and time in the static fields read by SetDates_Click and
        /// ClickCellButton.
        /// </summary>
        public void AssignCountDateAndTime(string cntDt, string cntTm)
        {
            cntDate = cntDt;
            cntTime = cntTm;
        }

        private void grdPhysicalInventoryCount_ClickCellButton(object sender, CellEventArgs e) // Only for ellipsis button click event...
        {
            try
            {
                // The index of the active row is read before the dialog opens and is used to write
                // the chosen date and time into that row.
                int rowIndex = grdPhysicalInventoryCount.ActiveRow.Index;
                frmCountDate _frmCountDate = new frmCountDate();
                if (_frmCountDate.ShowDialog() == DialogResult.OK) // OK Button click...assign values to grid
                {
                    grdPhysicalInventoryCount.Rows[rowIndex].Cells["CountTime"].Value = (cntDate + " " + cntTime);
                    grdPhysicalInventoryCount.DataBind();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Print()
        {
            try
            {
                // After any grid edit the user may save first. Yes saves; No and Cancel both go on
                // to print.
                if (gridValueChange)
                {
                    DialogResult _dlg = System.Windows.Forms.MessageBox.Show(MELDADEX.APP.Resources.ResAppText.Text("MSG_ITEM_SAVEDATA"), AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (_dlg == System.Windows.Forms.DialogResult.Yes)
                        SaveRecord(0);
                }

                // A null report from the broker ends printing quietly.
                MELDADEX.POP.RP.roBase report = Global.Report.Broker.Create("CONFIG_PHY_INV");
                if (report == null)
                    return;

                using (frmReport frm = new frmReport())
                {
                    if (!frm.Init(report))
                        return;

                    // On OK the dialog's settings are saved into the report. The report is printed
                    // only if GetData finds data; otherwise a no-data error is shown.
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        frm.Save(report);
                        using (new WaitCursor())
                        {
                            if (report.GetData())
                                report.PrintOut();
                            else
                                GlobalRMS.HandleError(MELDADEX.APP.Resources.AppResource.ERR_MSG_NO_DATA + ".");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ImportFile_Click()
        {
            // The wizard receives ds and may add rows to it. After it closes, whatever the result,
            // every row is tied to BO.Current's ID and the grid is rebound through AddItemInList.
            frmPhysicalInventoryImportWizard impWizard = new frmPhysicalInventoryImportWizard(ds);
            impWizard.ShowDialog();
            foreach (DataRow dr in ds.Tables[0].Rows)
                dr["PhysicalInventoryID"] = BO.Current.ID;

            AddItemInList(ds);
        }

        private DataTable DesignTable()
        {
            // Shared schema for dtCalculate and dtDiscrepancies, so the hide checkbox and Commit
            // can swap between them. _Deltas holds the percent text and CountTime holds text.
            DataTable dtVal = new DataTable();
            try
            {
                dtVal.Columns.Add("ItemLookupCode", typeof(string));
                dtVal.Columns.Add("Description", typeof(string));
                dtVal.Columns.Add("Counted", typeof(int));
                dtVal.Columns.Add("Expected", typeof(int));
                dtVal.Columns.Add("Deltas", typeof(int));
                dtVal.Columns.Add("_Deltas", typeof(string));
                dtVal.Columns.Add("CountTime", typeof(string));
                return dtVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void ClearCalculateControl()
        {
            try
            {
                // Clearing the grid source and every summary label avoids stale results while a
                // new calculation or recount runs.
                grdCalculate.DataSource = null;
                lblPerUValue.Text = "";
                lblUnderValue.Text = "";
                lblPerValue.Text = "";
                lblOverValue1.Text = "";
                lblExpectedValue.Text = "";

                lblPerUQuantity.Text = "";
                lblUnderQua.Text = "";
                lblPerOver.Text = "";
                lblOverQua1.Text = "";
                lblExpectedQua.Text = "";

                lblEntries.Text = "";
                lblEntries1.Text = "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void CalculateData(CardFormAction action, DataSet _ds)
        {
            try
            {
                double dExpectedQua = 0;
                double dUnderQua = 0;
                double dOverQua = 0;

                // The progress bar range is the number of entry rows and starts at 1.
                ProgressBar1.Maximum = ds.Tables[0].Rows.Count;
                ProgressBar1.Minimum = 1; ProgressBar1.Value = 1; ProgressBar1.Step = 1;

                dtCalculate = new DataTable();
                dtDiscrepancies = new DataTable();
                dtCalculate = this.DesignTable();
                dtDiscrepancies = this.DesignTable();

                ProgressBar1.Show();

                double dExpectedValue = 0;
                double dUnderValue = 0;
                double dOverValue = 0;

                ProgressBar1.Visible = true;
                double qtyScanned = 0;

                // Groups entries by item lookup code so each item gives exactly one result row,
                // even if it was counted in several rows.
                var groups = _ds.Tables[0].AsEnumerable().GroupBy(d => d.Field<string>("ItemLookupCode"));
                int iRow = 0;
                foreach (var _dr in groups)
                {
                    // Picks the first row in the group whose count time is null or equals the
                    // latest time. For rows [10:00, qty 3] and [10:05, qty 5], the 10:05 row is
                    // used and 5 is the counted quantity. Quantities of the other rows are not
                    // added.
                    DataRow _maxRow = (from d in _dr
                                       where (d.Field<DateTime?>("CountTime") == null
                                           || d.Field<DateTime?>("CountTime") >= _dr.Max(dt => dt.Field<DateTime?>("CountTime")))
                                       select d).FirstOrDefault<DataRow>();
                    // Take(1) makes this loop run once per group.
                    foreach (DataRow _row in _dr.Take(1))
                    {
                        // The calculation runs on the UI thread, so Refresh repaints the progress
                        // bar between items.
                        ProgressBar1.IncrementValue(1); ProgressBar1.Value = iRow + 1; ProgressBar1.PerformStep(); this.Refresh();
                        string _itemCode = _maxRow.Field<string>("ItemLookupCode");
                        string _desc = _maxRow.Field<string>("Description");
                        double counted = Convert.ToDouble(_maxRow["QuantityCounted"]);

                        // Status must be a non-null int, because Field<int> cannot read DBNull.
                        int itemStatus = _maxRow.Field<int>("Status");

                        // Status 2 uses the QuantityRefreshed snapshot as the expected quantity;
                        // any other status uses the current Quantity, with a blank value read as
                        // 0.
                        if (itemStatus == 2)
                            qtyScanned = Convert.ToDouble(_maxRow["QuantityRefreshed"]);
                        else
                            qtyScanned = string.IsNullOrEmpty(_maxRow["Quantity"].ToString()) ? 0 : Convert.ToDouble(_maxRow["Quantity"]);

                        double Cost =  string.IsNullOrEmpty(_maxRow["Cost"].ToString()) ? 0 : Convert.ToDouble(_maxRow["Cost"]);   //Cost of Item Per Unit (Cost Per Unit)
                        string countTime = Convert.ToString(_maxRow["CountTime"]);

                        //Percentage of Deltas
                        double deltas = Convert.ToDouble(counted - qtyScanned);
                        double per_Deltas = 0;
                        // An expected quantity of 0 always shows 100%. This includes counted 0,
                        // which is not a discrepancy but still appears in dtCalculate.
                        if (qtyScanned == 0)
                        {
                            per_Deltas = 100; // Total Effect due to all items are counted...
                        }
                        else
                        {
                            per_Deltas = Math.Round(((deltas * 100) / qtyScanned), 3);
                        }
                        string _perDelta = String.Format("{0:0.000}", per_Deltas) + "%";
                        if (counted == qtyScanned)
                        {
                        }
                        else
                        {
                            // Expected, over and under totals add up only mismatched items. Under
                            // sums stay negative and are shown as absolute values. For A (expected
                            // 10, counted 12, cost 2) and B (expected 5, counted 3, cost 4):
                            // expected 15 qty and $40, over 2 and $4, under 2 and $8.
                            dExpectedQua = dExpectedQua + qtyScanned;
                            if (deltas > 0)
                            {
                                dOverQua = dOverQua + deltas;
                                dOverValue = dOverValue + (Cost * deltas);
                            }
                            else
                            {
                                dUnderQua = dUnderQua + deltas;
                                dUnderValue = dUnderValue + (Cost * deltas);
                            }
                            dExpectedValue = dExpectedValue + (Cost * qtyScanned);
                            dtDiscrepancies.Rows.Add(_itemCode, _desc, counted, qtyScanned, deltas, _perDelta, countTime);
                        }
                        dtCalculate.Rows.Add(_itemCode, _desc, counted, qtyScanned, deltas, _perDelta, countTime);
                        iRow++;
                    }
                }
                lblExpectedQua.Text = Convert.ToString(dExpectedQua);
                lblOverQua1.Text = Convert.ToString(dOverQua);
                // With no discrepancies, 0 divided by 0 gives NaN, which shows as 0.000%. For the
                // example above, 2*100/15 rounds to 13.333.
                double perO = Convert.ToDouble((dOverQua * 100) / dExpectedQua);
                if (double.IsNaN(perO) || double.IsInfinity(perO))
                    lblPerOver.Text = String.Format("{0:0.000}", 0) + "%";
                else
                    lblPerOver.Text = String.Format("{0:0.000}", Convert.ToString(Math.Round(perO, 3))) + "%";
                lblUnderQua.Text = Convert.ToString(Math.Abs(dUnderQua));
                double perU = Convert.ToDouble((Math.Abs(dUnderQua) * 100) / dExpectedQua);
                if (double.IsNaN(perU) || double.IsInfinity(perU))
                    lblPerUQuantity.Text = String.Format("{0:0.000}", 0) + "%";
                else
                    lblPerUQuantity.Text = String.Format("{0:0.000}", Convert.ToString(Math.Round(perU, 3))) + "%";

                // Money totals get a $ prefix and two decimals. The over value is not rounded
                // first, but the format still shows two places.
                lblExpectedValue.Text = "$" + String.Format("{0:0.00}", Math.Round(dExpectedValue,2));
                lblOverValue1.Text = "$" + String.Format("{0:0.00}", dOverValue);
                double perOV = Convert.ToDouble((dOverValue * 100) / dExpectedValue);
                if (double.IsNaN(perOV) || double.IsInfinity(perOV) || perOV == 0)
                    lblPerValue.Text = String.Format("{0:0.000}", 0) + "%";
                else
                    lblPerValue.Text = String.Format("{0:0.000}", Convert.ToString(Math.Round(perOV, 3))) + "%";

                lblUnderValue.Text = "$" + String.Format("{0:0.00}", Math.Round(Math.Abs(dUnderValue), 2));
                double perUV = Convert.ToDouble((Math.Abs(dUnderValue) * 100) / dExpectedValue);
                // A percent that is zero, NaN or infinite shows as 0.000%. Otherwise the
                // under-value percent prints the rounded number with no format pattern.
                if (double.IsNaN(perUV) || double.IsInfinity(perUV) || perUV == 0)
                    lblPerUValue.Text = String.Format("{0:0.000}", 0) + "%";
                else
                    lblPerUValue.Text = Convert.ToString(Math.Round(perUV, 3)) + "%";
                grdCalculate.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdCalculate_InitializeLayout);
                // For an existing document the hide box is checked here; the Calculate path checks
                // it before calling.
                if (action == CardFormAction.Update)
                    chkHideItems.CheckState = CheckState.Checked;
                // The grid starts with discrepancies only, matching the checked hide box. The
                // entry counts then show the number of mismatched items.
                grdCalculate.DataSource = dtDiscrepancies;
                ProgressBar1.Visible = false;

                // Marks the record as calculated, so a later save through GetDetails stores status
                // 1.
                _RecordStatus = Convert.ToInt16(EnumPhyInvStatus.CalculateStatus);
                lblEntries.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
                lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Calculate()
        {
            try
            {
                // The branch is chosen by comparing the button caption with the literal texts
                // Calculate and Recount. A caption matching neither does nothing.
                if (_toolBar.Tools["FN_CALC"].SharedProps.Caption == "Calculate")
                {
                    DialogResult _result = System.Windows.Forms.MessageBox.Show(MELDADEX.APP.Resources.ResAppText.Text("MSG_PHYINV_CALCULATE"), AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (_result == DialogResult.Yes)
                    {
                        grdCalculate.DataBind(); // Here Assign Related to Calculate Grid...
                        txtCalculated.Text = Convert.ToString(DateTime.Now);
                        txtStatus.Text = "Calculated";
                        plnCalculate.Visible = true;
                        label7.Text = AppResource.PHYINV_COMMIT_MSG;
                        _toolBar.Tools["FN_CALC"].SharedProps.Caption = "Recount";
                        _toolBar.Tools["NEW"].SharedProps.Enabled = false;
                        _toolBar.Tools["Delete"].SharedProps.Enabled = false;
                        _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = false;
                        chkHideItems.CheckState = CheckState.Checked;
                        _toolBar.Tools["FN_COMMIT"].SharedProps.Visible = true;
                        // Copies each row's current Quantity into QuantityRefreshed before
                        // calculating, so a later calculation of this document compares counts
                        // with this snapshot.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            dr["QuantityRefreshed"] = dr["Quantity"];
                        }
                        CalculateData(CardFormAction.Add, ds);
                    }
                }
                else if (_toolBar.Tools["FN_CALC"].SharedProps.Caption == "Recount")
                {
                    // Recount hides the results, restores the editing tools and hides Commit. It
                    // sets the status back to 0 without recalculating.
                    plnCalculate.Visible = false;
                    label7.Text = AppResource.PHYINV_CALCULATE_MSG;
                    _toolBar.Tools["FN_CALC"].SharedProps.Caption = "Calculate";
                    _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                    _toolBar.Tools["Delete"].SharedProps.Enabled = true;
                    _toolBar.Tools["FN_SETDATES"].SharedProps.Enabled = true;
                    _toolBar.Tools["FN_COMMIT"].SharedProps.Visible = false;
                    _RecordStatus = Convert.ToInt16(EnumPhyInvStatus.OKStatus);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Commit()
        {
            DialogResult _result;
            int validateResult = 0;
            try
            {
                // Yes stamps the closed time, sets status 2 and validates a fresh header. No
                // returns with the form open. Cancel skips to the Close at the end without
                // committing.
                _result = System.Windows.Forms.MessageBox.Show(MELDADEX.APP.Resources.ResAppText.Text("MSG_PHYINV_COMMIT"), AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                if (_result == DialogResult.Yes)
                {
                    txtClosed.Text = Convert.ToString(DateTime.Now);
                    _RecordStatus = Convert.ToInt16(EnumPhyInvStatus.CommitStatus);
                    _borPhysicalInventory = GetDetails();
                    _borPhysicalInventory.ValidationResult = new RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borPhysicalInventory_ValidationResult);
                    _borPhysicalInventory.ValidateRefNo = new RMSPOP.Forms.CommonEvents.ValidatonRefNoHandler(borPhysicalInventory_ValidateRefNo);
                    _borPhysicalInventory.ValidateCode = new RMSPOP.Forms.CommonEvents.ValidatonRefNoHandler(borPhysicalInventory_ValidateRefNo);
                    validateResult = _borPhysicalInventory.Validate(true);
                    if (validateResult == 1)
                    {
                        if (txtRefnumber.Text == "")
                        {
                            _borPhysicalInventory.Code = Convert.ToString(BO.Current.GetRefrenceNo());
                            txtRefnumber.Text = _borPhysicalInventory.Code;
                        }

                        // Checked commits only the discrepancy rows; unchecked commits every item
                        // row. Both tables come from the last CalculateData call.
                        if (chkHideItems.CheckState == CheckState.Checked)
                        {
                            BO.CommitData(_borPhysicalInventory, ds, dtDiscrepancies);
                        }
                        else
                        {
                            BO.CommitData(_borPhysicalInventory, ds, dtCalculate);
                        }
                        this.Close();
                        return;
                    }
                    else if (validateResult == 2 || validateResult == 3)
                    {
                        // Result 2 comes from a declined confirmation and 3 from a reference-number
                        // problem. Nothing is committed and the form stays open.
                        txtRefnumber.Focus();
                        return;
                    }
                    // Reached when validation returns a value other than 1, 2 or 3. The data is
                    // committed the same way and the form then closes.
                    if (chkHideItems.CheckState == CheckState.Checked)
                    {
                        BO.CommitData(_borPhysicalInventory, ds, dtDiscrepancies);
                    }
                    else
                    {
                        BO.CommitData(_borPhysicalInventory, ds, dtCalculate);
                    }
                }
                else if (_result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void chkHideItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Switches the results grid between the two tables and refreshes both entry
                // counts. Before any calculation both tables are null, so the grid is emptied.
                if (chkHideItems.CheckState == CheckState.Checked)
                {
                    grdCalculate.DataSource = dtDiscrepancies;
                    lblEntries.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
                    lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
                }
                else
                {
                    grdCalculate.DataSource = dtCalculate;
                    lblEntries.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
                    lblEntries1.Text = AppResource.LBL_ENTRIES + " : " + Convert.ToString(grdCalculate.Rows.Count);
                }
                grdCalculate.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Columns not named below are hidden, including CountTime. Each visible column gets a
        /// fixed width by setting its minimum and maximum to the same value. _Deltas keeps its
        /// default header.
        /// </summary>
        private void grdCalculate_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {

                    case "ItemLookupCode":
                        if (col.Key == "ItemLookupCode")
                        {
                            col.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                            col.CellActivation = Activation.NoEdit;
                            col.CellAppearance.BackColor = Color.Gainsboro;
                            col.Width = 100; col.MinWidth = col.Width;
                            col.MaxWidth = col.Width;
                        }
                        break;
                    case "Description":
                        col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 160; col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        break;
                    case "Counted":
                        col.Header.Caption = AppResource.COL_COUNTED;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 80;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        break;
                    case "Expected":
                        col.Header.Caption = AppResource.LBL_EXPECTED;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 80; col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        break;
                    case "Deltas":
                        col.Header.Caption = AppResource.COL_DELTAS;
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 100; col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        break;
                    case "_Deltas":
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 115; col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }

            }
        }

        private void grdCalculate_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Band.Index == 0)
            {
                // Rows for items counted below their expected quantity, whose delta text parses
                // below zero, are drawn in red. For example, "-2" is red and "3" is not.
                if (Convert.ToDouble(e.Row.Cells["Deltas"].Text) < 0)
                {
                    e.Row.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void grdPhysicalInventoryCount_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Marks the grid as edited so Print can offer to save.
            gridValueChange = true;
            // The handler is detached while it writes CountTime, so its own write cannot re-enter
            // it. Any other cell edit therefore stamps the active row with the current time.
            grdPhysicalInventoryCount.AfterCellUpdate -= new CellEventHandler(grdPhysicalInventoryCount_AfterCellUpdate);
            if (e.Cell.Column.Key != "CountTime")
                grdPhysicalInventoryCount.ActiveRow.Cells["CountTime"].Value = DateTime.Now;
            grdPhysicalInventoryCount.AfterCellUpdate += new CellEventHandler(grdPhysicalInventoryCount_AfterCellUpdate);
            // Rebinding after the write shows the stamped count time in the grid.
            grdPhysicalInventoryCount.DataBind();
        }
    }
}
