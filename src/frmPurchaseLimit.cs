/*
 * Edits one purchase limit record in a Windows Forms card. The header holds the code, description,
 * period, active flag and override settings, plus one of three limit types: units, points or
 * purchase amount. Two tabbed grids list who the limit applies to and what it is measured on. The
 * base card form drives the lifecycle: InitRecord loads or creates the PurchaseLimit business
 * object, InitRecordControl copies its current record into the controls, and SaveRecord reads the
 * controls back through ReadPurchaseDetails, validates, maps the radio choices to enums and saves.
 * The shared state is BO.current, also held in the public _borPurchaseLimit field, whose
 * Customers, Employees, AccountTypes, Departments, Categories and Items lists the grids bind to
 * directly. Toolbar NEW and DELETE act on whichever tab is active, and the radio CheckedChanged
 * handlers keep editors, grid bindings, the Points column and toolbar buttons in step with the
 * choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core;
using MELDADEX.RMSPOP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMS.DB;
using MELDADEX.APP.DB;
using MELDADEX.RMSPOP.DB.DO;
using MELDADEX.RMSPOP.Forms.Base;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;



namespace MELDADEX.POP
{
    /// <summary>
    /// Card form for a purchase limit; the base card decides when InitForm, InitRecord,
    /// InitRecordControl, SaveRecord and ToolbarClicked run.
    /// </summary>
    public class frmPurchaseLimit : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        public int gintLimitBasedOnIndex;
        public int gintLimitHolderIndex;
        private const int cLimitHolderAsCustomer = 0;
        private const int cLimitHolderAsEmployee = 1;
        private const int cLimitHolderAsAccountType = 2;
        private const int cLimitHolderAsAllCustomer = 3;
        private const int cLimitHolderAsAllEmoplyee = 4;
        private const string FORM_KEY = "PurchaseCustomer";

        /// <summary>
        /// Reported by both RecordID and ParentRecordID; it is assigned only after a successful
        /// SaveRecord, so it stays 0 on this instance until the first save.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Business object whose current record is the one being edited; a fresh instance is
        /// created in the constructor and again at the start of every InitRecord call.
        /// </summary>
        private PurchaseLimit BO;
        private bool isAdd;
        /// <summary>
        /// Both ID overrides return the same saved record ID.
        /// </summary>
        public override int ParentRecordID
        {
            get { return _RecordID; }

        }

        public override int RecordID
        {
            get { return _RecordID; }

        }

        /// <summary>
        /// Exposes the business object so callers can reach the record being edited.
        /// </summary>
        public MELDADEX.RMSPOP.Forms.PurchaseLimit CBO
        {
            get { return BO; }
        }

        #region "Form Variables"

        /// <summary>
        /// Picker dialogs; LoadLimitHolderGrid and LoadLimitBasedOnGrid replace the customer,
        /// account type, item, department and category pickers with fresh instances before each
        /// use.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList frmcust = new MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList();
        private MELDADEX.RMSPOP.Forms.frmPurchaseEmployeeList frmemp = new MELDADEX.RMSPOP.Forms.frmPurchaseEmployeeList();
        private MELDADEX.RMSPOP.Forms.frmPurchaseAccountTypeList frmacc = new MELDADEX.RMSPOP.Forms.frmPurchaseAccountTypeList();
        private frmCreateItemList frmitem = new frmCreateItemList(true);
        private MELDADEX.RMSPOP.Forms.frmCrDepartmentList frmdept = new MELDADEX.RMSPOP.Forms.frmCrDepartmentList(true);
        private MELDADEX.RMSPOP.Forms.frmCrCategoryList frmcat = new MELDADEX.RMSPOP.Forms.frmCrCategoryList(true);
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// </summary>
        public frmPurchaseLimit()
        {
            InitializeComponent();
            // Builds the form name from the assembly name and the designer Name; for example an
            // assembly "Pos" gives "Pos.frmPurchaseLimit".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            cmbLimitPer.Items.Clear();
            // Items are the enumLimitperiod values themselves; ReadPurchaseDetails converts
            // cmbLimitPer.Value back with Enum.ToObject and setPurchaseDetails selects by the
            // enum's ToString, so the combo must keep holding enum members.
            cmbLimitPer.DataSource = Enum.GetValues(typeof(enumLimitperiod));
            cmbLimitPer.SelectedIndex = 0;
            AssignLabel();
            BO = new PurchaseLimit();
            // Applies the same currency mask that setPurchaseDetails uses for an amount-type
            // record, so a new record's amount editor is formatted before any record is loaded.
            string mask = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0, true);
            txtTotAmtOfPurchase.MaskInput = mask;
        }

        /// <summary>
        /// Replaces the designer captions with resource strings. The two tabs are looked up by the
        /// keys "LH" and "LB" set in InitializeComponent, so those keys must match there.
        /// </summary>
        private void AssignLabel()
        {
            lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE + ":";
            chkLimitActive.Text = MELDADEX.APP.Resources.AppResource.CHK_ACTIVE;
            lblEnforceLimit.Text = MELDADEX.APP.Resources.AppResource.LBL_ENFORCE_LIMIT_PER + ":";
            chkLimitOverride.Text = MELDADEX.APP.Resources.AppResource.CHK_OVERRIDE;
            rdByPercentage.Text = MELDADEX.APP.Resources.AppResource.RADIO_BY_PERCENTAGE;
            rdByValue.Text = MELDADEX.APP.Resources.AppResource.RADIO_BY_VALUE;
            lblDescription.Text = MELDADEX.APP.Resources.AppResource.DESCRIPTION_CAPTION;
            lblScope.Text = MELDADEX.APP.Resources.AppResource.LBL_SCOPE + ":";
            rdLimitUnit.Text = MELDADEX.APP.Resources.AppResource.RADIO_LIMIT_UNIT;
            rdLimitPoint.Text = MELDADEX.APP.Resources.AppResource.RADIO_LIMIT_POINT;
            rdTotAmtOfPurchase.Text = MELDADEX.APP.Resources.AppResource.RADIO_AMOUNT_PURCHASE;
            rdCustomers.Text = MELDADEX.APP.Resources.AppResource.RADIO_CUSTOMERS;
            rdEmployees.Text = MELDADEX.APP.Resources.AppResource.RADIO_EMPLOYEES;
            rdAccountType.Text = MELDADEX.APP.Resources.AppResource.RADIO_ACC_TYPES;
            rdAllEmployees.Text = MELDADEX.APP.Resources.AppResource.RADIO_ALL_EMPS;
            rdAllCustomers.Text = MELDADEX.APP.Resources.AppResource.RADIO_ALL_CUSTS;
            rdAll.Text = MELDADEX.APP.Resources.AppResource.CMD_ALL;
            rdDepartment.Text = MELDADEX.APP.Resources.AppResource.MERCH_DEPT;
            rdCategory.Text = MELDADEX.APP.Resources.AppResource.MERCH_CATEGORY;
            rdItem.Text = MELDADEX.APP.Resources.AppResource.RADIO_ITEM;
            ultraTC.Tabs["LH"].Text = MELDADEX.APP.Resources.AppResource.COL_CAP_LIMIT_HOLDER;
            ultraTC.Tabs["LB"].Text = MELDADEX.APP.Resources.AppResource.COL_CAP_LIMIT_BASE_ON;
        }

        #region "Form Handling"

        /// <summary>
        /// Runs the base setup first, then adjusts the toolbar; it returns true whatever the base
        /// call returned.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // The form appears in the task bar only when it is opened for editing.
            this.ShowInTaskbar = !readOnly;
            //Toobar Clearance
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            // NEW and DELETE are shown because this form uses them to add and remove rows in the
            // active tab's grid (see ToolbarClicked).
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Visible = true;
            _toolBar.Tools["DELETE"].SharedProps.Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            _toolBar.Tools["DELETE"].SharedProps.Visible = true;

            return true;
        }

        /// <summary>
        /// Record navigation is handed to the shared navigator, passing this form as the card to
        /// reload.
        /// </summary>
        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }



        /// <summary>
        /// For Add with ID 0 it clears the controls and starts a fresh record. For Add with a
        /// nonzero ID it loads that record as a template; InitRecordControl then resets its ID to 0
        /// so a save creates a copy. For Edit it loads the record, fills the controls and builds
        /// the title.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            BO = new PurchaseLimit();
            bool bolRet;
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {

                clearfields();
                if (ID == 0)
                {

                    // bolRet carries the result of InitRec or Load; a false value stops the method
                    // before the base class or the controls are touched.
                    bolRet = BO.InitRec();

                    //Fill the grids

                    if (rdCustomers.Checked || rdEmployees.Checked)
                    {
                        // Binds the active tab's grid to lookup DataSets from the database.
                        // InitRecordControl later calls setPurchaseDetails, which rebinds the
                        // grids to the record's own lists.
                        ShowFillGrid();
                    }
                    this.Text = MELDADEX.APP.Resources.AppResource.MERCH_LIMITPURCH + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;

                }
                else
                {
                    bolRet = BO.Load(ID);
                }

            }
            else
            {
                // The controls are filled here and again by InitRecordControl below, both from
                // BO.current.
                bolRet = BO.Load(ID);
                setPurchaseDetails(BO.current);
                // Example: description "Snacks" and code "L1" give "<caption> : Snacks - L1"; an
                // empty description gives "<caption> : L1".
                if (BO.current.LimitDescription != "")
                    this.Text = MELDADEX.APP.Resources.AppResource.MERCH_LIMITPURCH + " : " + BO.current.LimitDescription + " - " + BO.current.LimitCode;
                else
                    this.Text = MELDADEX.APP.Resources.AppResource.MERCH_LIMITPURCH + " : " + BO.current.LimitCode;
            }
            // A failed load or init returns false before base.InitRecord, so the card keeps
            // whatever it showed before.
            if (!bolRet) return false;

            base.InitRecord(action, ID);

            // Must come after base.InitRecord, because InitRecordControl reads Action to decide
            // whether to reset the record ID.
            InitRecordControl();

            return true;
        }

        /// <summary>
        /// Copies a record into the controls. Setting a radio's Checked raises its CheckedChanged
        /// handler, which may zero the other limit editors and rebind the grids. For that reason
        /// the limit type radio is set before its value text is written, and a final
        /// ShowFillGridLimitHolder rebinds both grids to match the radios chosen here.
        /// </summary>
        private void setPurchaseDetails(borPurchaseLimit _borPurchaseLimit)
        {


            txtCode.Text = _borPurchaseLimit.LimitCode;
            txtDescription.Text = _borPurchaseLimit.LimitDescription;
            // Selects the period by its enum name, which matches the combo items because the combo
            // is bound to the enum values.
            cmbLimitPer.Text = _borPurchaseLimit.LimitPeriod.ToString();
            chkLimitActive.Checked = _borPurchaseLimit.LimitActive;
            chkLimitOverride.Checked = _borPurchaseLimit.LimitOverride;

            // The override base radio is set only when override is on; otherwise the By Value/By
            // Percentage pair keeps its current state.
            if (chkLimitOverride.Checked)
            {
                if (_borPurchaseLimit.LimitOverrideBase == enumLimitOverride.ByPercentage)
                {
                    rdByPercentage.Checked = true;
                }
                else
                {
                    rdByValue.Checked = true;
                }
            }
            // The override value is shown whether or not override is enabled.
            txtLimitOverrideValue.Text = _borPurchaseLimit.LimitOverrideValue.ToString();

            if (_borPurchaseLimit.LimitType == enumLimitType.Unit)
            {
                // A unit limit allows every base choice, so All, Department and Category are
                // re-enabled in case a point record had disabled them.
                rdLimitUnit.Checked = true;
                rdAll.Enabled = true;
                rdDepartment.Enabled = true;
                rdCategory.Enabled = true;

                if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.Department)
                    rdDepartment.Checked = true;
                else if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.Category)
                    rdCategory.Checked = true;
                else if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.Item)
                    rdItem.Checked = true;
                else rdAll.Checked = true;
                // Unit and point values use the number mask from the window settings; the amount
                // editor uses the currency mask instead.
                txtTotalUnit.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);
                txtTotalUnit.Text = _borPurchaseLimit.LimitValue.ToString();

            }
            else if (_borPurchaseLimit.LimitType == enumLimitType.Point)
            {
                // A point limit can only be based on items, so Item is forced and the other base
                // choices are disabled.
                rdLimitPoint.Checked = true;
                rdAll.Enabled = false;
                rdItem.Checked = true;
                rdDepartment.Enabled = false;
                rdCategory.Enabled = false;
                txtTotalPoint.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);
                txtTotalPoint.Text = _borPurchaseLimit.LimitValue.ToString();
            }
            else
            {
                // Any limit type other than Unit or Point is shown as a purchase amount.
                rdTotAmtOfPurchase.Checked = true;
                txtTotAmtOfPurchase.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0,true);
                txtTotAmtOfPurchase.Text = Convert.ToString(_borPurchaseLimit.LimitValue);
                
            }

            // DELETE is enabled only when the holder grid, as currently bound, already has rows.
            if (_borPurchaseLimit.LimitHolderType == enumLimitHolder.Customer)
            {
                rdCustomers.Checked = true;
                if (grdLimitHolder.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }

            else if (_borPurchaseLimit.LimitHolderType == enumLimitHolder.Employee)
            {
                rdEmployees.Checked = true;
                if (grdLimitHolder.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }

            else if (_borPurchaseLimit.LimitHolderType == enumLimitHolder.AccountType)

            {
                rdAccountType.Checked = true;
                if (grdLimitHolder.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }

            else if (_borPurchaseLimit.LimitHolderType == enumLimitHolder.AllCustomer)
            {
                // The All Customers and All Employees choices have no list, so DELETE is left as
                // it is.
                rdAllCustomers.Checked = true;
            }
            else
            {
                // Any holder type not matched above is shown as All Employees.
                rdAllEmployees.Checked = true;
            }

            // Any base type other than All, Department or Category is shown as Item.
            if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.All)
                rdAll.Checked = true;

            else if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.Department)
            {
                rdDepartment.Checked = true;
                if (grdLimitBase.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }
            else if (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.Category)
            {
                rdCategory.Checked = true;
                if (grdLimitBase.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }
            else
            {
                rdItem.Checked = true;
                if (grdLimitBase.Rows.Count > 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }
            // Rebinds both grids to the record's lists for the radios just selected.
            ShowFillGridLimitHolder();
        }


        /// <summary>
        /// Points the shared _borPurchaseLimit field at BO.current before filling the controls; the
        /// grid fill and delete methods depend on that field.
        /// </summary>
        protected override void InitRecordControl()
        {
            _borPurchaseLimit = BO.current;
            if (Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                // For Add the ID is forced to 0, so a record loaded as a template (for example ID
                // 42) is saved as a new record rather than overwriting 42.
                if (_borPurchaseLimit.ID != 0)
                {
                    _borPurchaseLimit.ID = 0; // new record
                }
            }
            setPurchaseDetails(_borPurchaseLimit);
        }

        /// <summary>
        /// Resets the controls to new-record defaults: zero limit values, the first period,
        /// override off with its group hidden, active on, and both grids unbound.
        /// </summary>
        private void clearfields()
        {

            txtCode.Text = "";
            txtDescription.Text = "";
            txtTotalPoint.Value = 0;
            txtTotalUnit.Value = 0;
            txtTotAmtOfPurchase.Value = 0;
            txtLimitOverrideValue.Text = "";
            cmbLimitPer.SelectedIndex = 0;
            chkLimitOverride.Checked = false;
            grpOverride.Visible = false;
            // Checking the box does not prompt, because chkLimitActive_CheckedChanged asks only
            // when the box is cleared.
            chkLimitActive.Checked = true;
            grdLimitHolder.DataSource = null;
            grdLimitBase.DataSource = null;
           
        }
        #endregion

        #region "Checked Change"

        /// <summary>
        /// Asks for confirmation when the limit is deactivated. No is the default button, and
        /// answering No re-checks the box. The handler runs again on that re-check, but the box is
        /// then checked, so no second prompt appears.
        /// </summary>
        private void chkLimitActive_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkLimitActive.Checked)
            {
                if (MessageBox.Show(
                    MELDADEX.APP.Resources.AppResource.VAL_PURCHASE_LIMIT_DEACTIVATE + " ",
                    MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    chkLimitActive.Checked = true;
            }
        }
        /// <summary>
        /// Switching to a unit limit zeroes the point and amount values and enables only the unit
        /// editor, so exactly one limit value is editable at a time.
        /// </summary>
        private void rdLimitUnit_CheckedChanged(object sender, EventArgs e)
        {

            if (rdLimitUnit.Checked)
            {
                txtTotalPoint.Value = 0;
                txtTotAmtOfPurchase.Value = 0;
                txtTotalUnit.Enabled = true;
                txtTotalPoint.Enabled = false;
                txtTotAmtOfPurchase.Enabled = false;

                // Re-enables the base choices that a point limit disables.
                rdAll.Enabled = true;
                rdDepartment.Enabled = true;
                rdCategory.Enabled = true;
                ShowFillGridLimitHolder();

            }

        }

        /// <summary>
        /// Switching to a point limit zeroes the unit and amount values and forces an item base.
        /// The grid rebind and Points column check below run whenever the radio changes, whether it
        /// became checked or unchecked.
        /// </summary>
        private void rdLimitPoint_CheckedChanged(object sender, EventArgs e)
        {
            
            if (rdLimitPoint.Checked)
            {
                txtTotalUnit.Value = 0;
                txtTotAmtOfPurchase.Value = 0;
                txtTotalPoint.Enabled = true;
                txtTotalUnit.Enabled = false;
                txtTotAmtOfPurchase.Enabled = false;
                rdAll.Enabled = false;
                rdItem.Checked = true;
                rdDepartment.Enabled = false;
                rdCategory.Enabled = false;

            }
            ShowFillGridLimitHolder();
            // The Points column starts hidden (grdLimitBase_InitializeLayout) and is revealed only
            // for a point limit based on items; this needs the Items list bound so that a "Points"
            // column exists.
            if (rdLimitPoint.Checked == true && rdItem.Checked == true)
                grdLimitBase.DisplayLayout.Bands[0].Columns["Points"].Hidden = false;

        }

        /// <summary>
        /// Switching to an amount limit zeroes the unit and point values and enables only the
        /// amount editor and all base choices.
        /// </summary>
        private void rdTotAmtOfPurchase_CheckedChanged(object sender, EventArgs e)
        {

            if (rdTotAmtOfPurchase.Checked)
            {
                txtTotalPoint.Value = 0;
                txtTotalUnit.Value = 0;
                txtTotAmtOfPurchase.Enabled = true;
                txtTotalPoint.Enabled = false;
                txtTotalUnit.Enabled = false;
                rdDepartment.Enabled = true;
                rdCategory.Enabled = true;
                rdAll.Enabled = true;
                ShowFillGridLimitHolder();
                
            }
        }
        #endregion


        /// <summary>
        /// Binds each grid to the list on the current record that the checked radios select. The
        /// holder grid is bound only once _borPurchaseLimit is set. The base grid reads BO.current
        /// directly, so a record must already exist.
        /// </summary>
        public void ShowFillGridLimitHolder()
        {
            using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cn.Open();
            }
            //Fill Grid

            if (rdCustomers.Checked)
            {
                if (_borPurchaseLimit != null)
                    grdLimitHolder.DataSource = BO.current.Customers;
            }

            else if (rdEmployees.Checked)
            {
                if (_borPurchaseLimit != null)
                    grdLimitHolder.DataSource = BO.current.Employees;
            }
            else if (rdAccountType.Checked)
            {
                if (_borPurchaseLimit != null)
                    grdLimitHolder.DataSource = BO.current.AccountTypes;
            }
            else if (rdAllCustomers.Checked)
            {
                // The All Customers and All Employees choices have no list; the grid source is
                // left unchanged here, and their own CheckedChanged handlers clear it.
                rdAllCustomers.Checked = true;
            }

            else
            {
                rdAllEmployees.Checked = true;
            }

            if (rdDepartment.Checked)
            {
                grdLimitBase.DataSource = BO.current.Departments;
            }
            else if (rdCategory.Checked)
            {

                grdLimitBase.DataSource = BO.current.Categories;
            }
            else
            {
                if (rdLimitPoint.Checked == true)
                    grdLimitBase.DataSource = null;
                
                // This branch serves both All and Item, so choosing All still binds the Items
                // list.
                grdLimitBase.DataSource = BO.current.Items;
                if (rdLimitPoint.Checked == true && rdItem.Checked == true)
                    grdLimitBase.DisplayLayout.Bands[0].Columns["Points"].Hidden = false;
                else
                    grdLimitBase.DisplayLayout.Bands[0].Columns["Points"].Hidden = true;
            }

        }

        /// <summary>
        /// Fills the active tab's grid with lookup DataSets read through a new connection. The
        /// connection is disposed when the using block ends, after the data has been read.
        /// Customers and Employees both use the customer query; the base tab falls back to items
        /// when neither Department nor Category is checked.
        /// </summary>
        public void ShowFillGrid()
        {

            using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cn.Open();
                //Fill Grid

                if (ultraTC.Tabs[0].Active)
                {
                    if (rdCustomers.Checked || rdEmployees.Checked)
                    {
                        DataSet ds = GlobalRMS.DbRms.DO.CommandPurchaseLimit.GetCustomer(cn);
                        grdLimitHolder.DataSource = ds;
                    }

                    else if (rdAccountType.Checked)
                    {
                        DataSet ds = GlobalRMS.DbRms.DO.CommandPurchaseLimit.GetAccountType(cn);
                        grdLimitHolder.DataSource = ds;
                    }
                }
                else
                {
                    if (rdDepartment.Checked)
                    {
                        DataSet ds = GlobalRMS.DbRms.DO.CommandPurchaseLimit.GetDepartment(cn);
                        grdLimitBase.DataSource = ds;
                    }
                    else if (rdCategory.Checked)
                    {
                        DataSet ds = GlobalRMS.DbRms.DO.CommandPurchaseLimit.GetCategory(cn);
                        grdLimitBase.DataSource = ds;
                    }
                    else
                    {
                        DataSet ds = GlobalRMS.DbRms.DO.CommandPurchaseLimit.GetItem(cn);
                        grdLimitBase.DataSource = ds;
                    }
                }
            }
        }

        #region "Tool Bar"
        /// <summary>
        /// Routes NEW to the picker for the active tab, OK to SaveRecord and DELETE to removal of
        /// the active row on the active tab. Other tools go to the base card. Any exception is
        /// passed to HandleError, so a failing action does not escape the click event.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "NEW":
                        AddLimitHolder();
                        break;
                    case "OK":
                        // The save result is not used here; a validation failure has already been
                        // reported by SaveRecord.
                        SaveRecord(0);
                        break;
                    case "DELETE":
                        if (ultraTC.Tabs[0].Active)
                        {
                            PerformDeleteLimitHolder();
                        }
                        else
                        {
                            PerformDeleteLimitBase();
                        }
                        break;
                    default:
                        base.ToolbarClicked(e);
                        break;
                }
            }
            catch (Exception err)
            {
                GlobalRMS.HandleError(this, err);
            }
        }
        #endregion "Tool Bar"

        /// <summary>
        /// Rebinds the holder grid to the list for the checked holder radio; any choice other than
        /// Customers or Employees binds AccountTypes. The lists are modified in place, so DataBind
        /// and Refresh are needed for the grid to show the new contents. DELETE is then enabled
        /// only when rows remain.
        /// </summary>
        private void FillLimitHolderGrid()
        {
            grdLimitHolder.DataBindings.Clear();
            if (rdCustomers.Checked)
                grdLimitHolder.DataSource = _borPurchaseLimit.Customers;
            else if (rdEmployees.Checked)
                grdLimitHolder.DataSource = _borPurchaseLimit.Employees;
            else
                grdLimitHolder.DataSource = _borPurchaseLimit.AccountTypes;
            grdLimitHolder.DataBind();
            grdLimitHolder.Refresh();
            _toolBar.Tools["DELETE"].SharedProps.Enabled = (grdLimitHolder.Rows.Count > 0);


        }

        /// <summary>
        /// Clears the source first so the grid rebinds even when the same list instance is assigned
        /// again after an add or delete.
        /// </summary>
        private void FillLimitBaseGrid()
        {
            grdLimitBase.DataBindings.Clear();
            grdLimitBase.DataSource = null;
            if (rdDepartment.Checked)
                grdLimitBase.DataSource = _borPurchaseLimit.Departments;
            else if (rdCategory.Checked)
                grdLimitBase.DataSource = _borPurchaseLimit.Categories;
            else
            {
                grdLimitBase.DataSource = _borPurchaseLimit.Items;
            }

            grdLimitBase.DataBind();
            grdLimitBase.Refresh();
            // This only turns DELETE on; an empty list leaves the button's state unchanged.
            if (grdLimitBase.Rows.Count > 0)
                _toolBar.Tools["DELETE"].SharedProps.Enabled = true;

            // Shows the Points column again after the rebind when items are measured by points.
            if (rdItem.Checked == true && rdLimitPoint.Checked == true)
                grdLimitBase.DisplayLayout.Bands[0].Columns["Points"].Hidden = false;

        }

        private void FillAccountTypeGrid()
        {
            grdLimitHolder.DataBindings.Clear();
            grdLimitHolder.DataSource = _borPurchaseLimit.AccountTypes;
            grdLimitHolder.Refresh();
            _toolBar.Tools["DELETE"].SharedProps.Enabled = (grdLimitHolder.Rows.Count > 0);

        }

        #region "Delete"

        /// <summary>
        /// Removes the active row from the list for the checked holder radio; All Customers and All
        /// Employees have no list, so nothing happens.
        /// </summary>
        private void PerformDeleteLimitHolder()
        {
            if (rdCustomers.Checked == true)
                DeleteCustomer();
            else if (rdEmployees.Checked == true)
                DeleteEmployees();
            else if (rdAccountType.Checked == true)
                DeleteAccountType();
        }

        /// <summary>
        /// Removes the active row from the list for the checked base radio; All has no list, so
        /// nothing happens.
        /// </summary>
        private void PerformDeleteLimitBase()
        {
            if (rdDepartment.Checked == true)
                DeleteDepartment();
            else if (rdCategory.Checked == true)
                DeleteCategory();
            else if (rdItem.Checked == true)
                DeleteItem();
        }

        /// <summary>
        /// The active row's ListObject is the bound Customer instance, so it is removed from the
        /// record's Customers list and the grid is rebound. With no active row nothing changes.
        /// </summary>
        private void DeleteCustomer()
        {
            UltraGridRow gridRow = grdLimitHolder.ActiveRow;

            if (gridRow != null)
            {
                Customer cust = gridRow.ListObject as Customer;

                if (cust != null)
                    _borPurchaseLimit.Customers.Remove(cust);

                FillLimitHolderGrid();
            }
        }

        /// <summary>
        /// The Employees list holds Customer objects, because LoadLimitHolderGrid builds Customer
        /// instances for employees as well.
        /// </summary>
        private void DeleteEmployees()
        {
            UltraGridRow gridRow = grdLimitHolder.ActiveRow;
            if (gridRow != null)
            {
                Customer cust = gridRow.ListObject as Customer;

                if (cust != null)
                    _borPurchaseLimit.Employees.Remove(cust);

                FillLimitHolderGrid();

            }
        }

        /// <summary>
        /// Removes the bound AccountType object behind the active holder row, then rebinds the
        /// holder grid.
        /// </summary>
        private void DeleteAccountType()
        {
            UltraGridRow gridRow = grdLimitHolder.ActiveRow;
            if (gridRow != null)
            {
                MELDADEX.RMSPOP.Forms.AccountType accType = gridRow.ListObject as MELDADEX.RMSPOP.Forms.AccountType;

                if (accType != null)
                    _borPurchaseLimit.AccountTypes.Remove(accType);

                FillLimitHolderGrid();

            }
        }

        #region "Limit Based on"
        /// <summary>
        /// Removes the bound borDepartment behind the active base row, then rebinds the base grid.
        /// </summary>
        private void DeleteDepartment()
        {
            UltraGridRow gridRow = grdLimitBase.ActiveRow;
            if (gridRow != null)
            {
                borDepartment dept = gridRow.ListObject as borDepartment;

                if (dept != null)
                    _borPurchaseLimit.Departments.Remove(dept);

                FillLimitBaseGrid();

            }
        }

        /// <summary>
        /// Removes the bound borCategory behind the active base row, then rebinds the base grid.
        /// </summary>
        private void DeleteCategory()
        {
            UltraGridRow gridRow = grdLimitBase.ActiveRow;
            if (gridRow != null)
            {
                borCategory category = gridRow.ListObject as borCategory;

                if (category != null)
                    _borPurchaseLimit.Categories.Remove(category);

                FillLimitBaseGrid();

            }
        }

        /// <summary>
        /// Removes the bound borRmsItem behind the active base row, then rebinds the base grid.
        /// </summary>
        private void DeleteItem()
        {
            UltraGridRow gridRow = grdLimitBase.ActiveRow;
            if (gridRow != null)
            {
                borRmsItem category = gridRow.ListObject as borRmsItem;

                if (category != null)
                    _borPurchaseLimit.Items.Remove(category);


                FillLimitBaseGrid();

            }
        }


        #endregion

        /// <summary>
        /// Queues the first selected holder row for deletion through the record's drDelete list and
        /// hides it, without removing it from the table. The cast needs the grid to be bound to
        /// DataSet or DataTable rows, as ShowFillGrid binds it. With nothing selected it shows a
        /// message and returns false.
        /// </summary>
        public bool DeleteRecord()
        {
            bool bolRet = false;

            if (grdLimitHolder.Selected.Rows.Count > 0)
            {
                DataRowView row;
                row = (DataRowView)grdLimitHolder.Selected.Rows[0].ListObject;
                DataRow dRow = row.Row;
                _borPurchaseLimit.drDelete.Add(dRow);
                grdLimitHolder.Selected.Rows[0].Hidden = true;
                // AcceptChanges marks the row unchanged, so its current values are the ones kept
                // in drDelete.
                dRow.AcceptChanges();
                bolRet = true;
            }
            else
            {
                // nothing to delete
                MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_NO_ROWS_SELECTED, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER);
            }
            return bolRet;

        }

        /// <summary>
        /// Returns true and calls DelFilter only when at least one holder row is selected.
        /// </summary>
        public bool RemoveRecord()
        {
            bool bolRet = false;
            if (grdLimitHolder.Selected.Rows.Count > 0)
            {
                bolRet = true;
                DelFilter();
            }
            return bolRet;
        }


        #endregion

        #region "ADD"

        /// <summary>
        /// Opens the picker for the active tab: the holder tab (index 0) or the base tab.
        /// </summary>
        public void AddLimitHolder()
        {
            if (ultraTC.Tabs[0].Active)
            {
                LoadLimitHolderGrid();
            }

            else
            {
                LoadLimitBasedOnGrid();
            }
        }

        /// <summary>
        /// Opens a picker for the checked holder radio and copies each selected row into a new
        /// object on the record's list, skipping IDs already present. For example, picking IDs 5
        /// and 7 when 5 is listed adds only 7. The grid is rebound only when the dialog returns OK.
        /// </summary>
        public void LoadLimitHolderGrid()
        {

            if (rdCustomers.Checked)
            {
                recLookup rec = new recLookup();
                if (rdEmployees.Checked)
                    frmcust = new MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList(true);
                else
                    frmcust = new MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList();

                // The picker is shown only if both Initialize with the "purchasecustomer" schema
                // and Open succeed; otherwise nothing is added.
                if (frmcust.Initialize(GlobalRMS.TableSchema["purchasecustomer"], true))
                    if (frmcust.Open())
                    {
                        DialogResult res = frmcust.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            DataRowView[] items = frmcust.GetRows();
                            Customer cust = null;

                            foreach (DataRowView row in items)
                            {
                                cust = new Customer();
                                // The ID column must not be DBNull, because Convert.ToInt32 throws
                                // on it.
                                cust.ID = Convert.ToInt32(row["ID"]);
                                cust.FirstName = row["FirstName"].ToString();
                                cust.AccountNumber = row["AccountNumber"].ToString();
                                cust.LastName = row["LastName"].ToString();
                                cust.PhoneNumber = row["PhoneNumber"].ToString();
                                cust.Company = row["Company"].ToString();
                                // Duplicates are detected by ID, not by object identity, since
                                // each pick creates new objects.
                                if (!_borPurchaseLimit.Customers.Exists(d => d.ID == cust.ID))
                                    _borPurchaseLimit.Customers.Add(cust);
                            }

                            FillLimitHolderGrid();
                        }
                    }
            }
            else if (rdEmployees.Checked)
            {
                recLookup rec = new recLookup();
                // Employees use the customer picker created with the argument true.
                if (rdEmployees.Checked)
                    frmcust = new MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList(true);
                else
                    frmcust = new MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList();

                if (frmcust.Initialize(GlobalRMS.TableSchema["purchasecustomer"], true))
                    if (frmcust.Open())
                    {
                        DialogResult res = frmcust.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            DataRowView[] items = frmcust.GetRows();
                            Customer cust = null;

                            foreach (DataRowView row in items)
                            {
                                cust = new Customer();
                                cust.ID = Convert.ToInt32(row["ID"]);
                                cust.FirstName = row["FirstName"].ToString();
                                cust.AccountNumber = row["AccountNumber"].ToString();
                                cust.LastName = row["LastName"].ToString();
                                cust.PhoneNumber = row["PhoneNumber"].ToString();
                                cust.Company = row["Company"].ToString();
                                if (!_borPurchaseLimit.Employees.Exists(d => d.ID == cust.ID))
                                    _borPurchaseLimit.Employees.Add(cust);
                            }

                            FillLimitHolderGrid();
                        }
                    }
            }

            else if (rdAccountType.Checked)
            {

                // Account types come from the "purchaseaccount" schema; the interest rate is
                // stored as text exactly as the picker row gives it.
                frmacc = new MELDADEX.RMSPOP.Forms.frmPurchaseAccountTypeList();
                if (frmacc.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["purchaseaccount"], true))
                    if (frmacc.Open())
                    {
                        DialogResult dr = frmacc.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            DataRowView[] items = frmacc.GetRows();
                            MELDADEX.RMSPOP.Forms.AccountType accType = null;

                            foreach (DataRowView row in items)
                            {
                                accType = new MELDADEX.RMSPOP.Forms.AccountType();
                                accType.ID = Convert.ToInt32(row["ID"]);
                                accType.Description = row["Description"].ToString();
                                accType.Code = row["Code"].ToString();
                                accType.AnnualInterestRate = row["AnnualInterestRate"].ToString();

                                if (!_borPurchaseLimit.AccountTypes.Exists(d => d.ID == accType.ID))
                                    _borPurchaseLimit.AccountTypes.Add(accType);
                            }

                            FillLimitHolderGrid();
                        }
                    }
            }
            else if (rdAllCustomers.Checked)
            {
                return;
            }
        }


        /// <summary>
        /// Opens the department, category or item picker for the checked base radio and appends the
        /// picked rows not already present by ID. The item picker also runs when All is checked,
        /// because it is the fallback branch.
        /// </summary>
        public void LoadLimitBasedOnGrid()
        {
            if (rdDepartment.Checked)
            {
                frmdept = new MELDADEX.RMSPOP.Forms.frmCrDepartmentList(true);
                if (frmdept.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["purchasedepartment"], true))
                    if (frmdept.Open())
                    {
                        DialogResult res = frmdept.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            DataRowView[] items = frmdept.GetRows();
                            borDepartment dept = null;
                            foreach (DataRowView row in items)
                            {
                                dept = new borDepartment();
                                dept.ID = Convert.ToInt32(row["ID"]);
                                dept.Code = row["Code"].ToString();
                                dept.Name = row["Name"].ToString();


                                if (!_borPurchaseLimit.Departments.Exists(d => d.ID == dept.ID))
                                    _borPurchaseLimit.Departments.Add(dept);
                            }

                            FillLimitBaseGrid();
                        }
                    }
            }
            else if (rdCategory.Checked)
            {
                frmcat = new MELDADEX.RMSPOP.Forms.frmCrCategoryList(true);
                if (frmcat.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["purchasecategory"], true))
                    if (frmcat.Open())
                    {
                        DialogResult res = frmcat.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            DataRowView[] items = frmcat.GetRows();
                            borCategory cats = null;

                            foreach (DataRowView row in items)
                            {
                                cats = new borCategory();
                                cats.ID = Convert.ToInt32(row["ID"]);
                                cats.Code = row["Code"].ToString();
                                cats.Name = row["Name"].ToString();
                                // Category rows must carry a DepartmentID column and a "Department
                                // Name" column (with a space); a DBNull DepartmentID makes
                                // Convert.ToInt32 throw.
                                cats.DepartmentID = Convert.ToInt32(row["DepartmentID"]);
                                cats.DepartmentName = row["Department Name"].ToString();
                                if (!_borPurchaseLimit.Categories.Exists(d => d.ID == cats.ID))
                                    _borPurchaseLimit.Categories.Add(cats);
                            }

                            FillLimitBaseGrid();
                        }
                    }
            }
            else
            {
                frmitem = new frmCreateItemList(true);
                if (frmitem.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["ItemList"], true))
                    if (frmitem.Open())
                    {
                        DialogResult res = frmitem.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            DataRowView[] items = frmitem.GetRows();
                            borRmsItem item = null;

                            foreach (DataRowView row in items)
                            {
                                item = new borRmsItem();
                                // The item ID is read by column position 2, not by name, so it
                                // depends on the column order of the "ItemList" schema.
                                item.ID = Convert.ToInt32(row[2]);
                                item.ItemLookupCode = row["ItemLookupCode"].ToString();
                                // The numeric ItemTypeID is cast straight to the ItemType enum.
                                item.ItemType = (MELDADEX.APP.Core.Shared.Contracts.ItemType)Convert.ToInt32(row["ItemTypeID"]);
                                item.Department = row["Department"].ToString();
                                item.Category = row["Category"].ToString();
                                item.Description = row["Description"].ToString();
                                item.QuantityAvailable = Convert.ToDouble(row["Available Quantity"]);
                                item.Price = Convert.ToDecimal(row["Price"]);
                                // The picked points value becomes the item's starting value in the
                                // editable Points column.
                                item.Points = Convert.ToDouble(row["Points"]);


                                if (!_borPurchaseLimit.Items.Exists(d => d.ID == item.ID))
                                    _borPurchaseLimit.Items.Add(item);
                            }

                            FillLimitBaseGrid();
                        }
                    }
            }

        }

        #endregion

        #region "Save"

        /// <summary>
        /// Leaves edit mode on the base grid first, so a pending Points cell edit is committed to
        /// its item before anything is read. It then copies the controls into the record, validates
        /// and saves. It returns true only after a successful save. A ValidationException is
        /// reported and gives false; any other exception reaches the caller, which for the OK tool
        /// is ToolbarClicked.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool isSaved = false;

            grdLimitBase.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            try
            {
                ReadPurchaseDetails();

                // Assigning rather than adding the handler means repeated saves replace the
                // callback instead of stacking copies of it.
                _borPurchaseLimit.ValidationResult = new MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borPurchaseLimit_ValidationResult);
                if (_borPurchaseLimit.Validate())
                {
                    // The override base is updated only when override is checked; otherwise the
                    // record keeps its previous base.
                    if (chkLimitOverride.Checked)
                    {
                        if (rdByPercentage.Checked)
                        {
                            _borPurchaseLimit.LimitOverrideBase = enumLimitOverride.ByPercentage;
                        }
                        else
                        {
                            _borPurchaseLimit.LimitOverrideBase = enumLimitOverride.ByValue;
                        }
                    }
                    // Any holder choice not matched earlier is saved as AllEmployee.
                    if (rdCustomers.Checked == true)
                        _borPurchaseLimit.LimitHolderType = enumLimitHolder.Customer;
                    else if (rdEmployees.Checked == true)
                        _borPurchaseLimit.LimitHolderType = enumLimitHolder.Employee;
                    else if (rdAccountType.Checked == true)
                        _borPurchaseLimit.LimitHolderType = enumLimitHolder.AccountType;
                    else if (rdAllCustomers.Checked == true)
                        _borPurchaseLimit.LimitHolderType = enumLimitHolder.AllCustomer;
                    else
                        _borPurchaseLimit.LimitHolderType = enumLimitHolder.AllEmployee;
                    _borPurchaseLimit.LimitTabs = true;

                    // Any base choice not matched earlier is saved as Item.
                    if (rdAll.Checked == true)
                        _borPurchaseLimit.LimitBaseType = enumLimitbaseon.All;
                    else if (rdDepartment.Checked == true)
                        _borPurchaseLimit.LimitBaseType = enumLimitbaseon.Department;
                    else if (rdCategory.Checked == true)
                        _borPurchaseLimit.LimitBaseType = enumLimitbaseon.Category;
                    else
                        _borPurchaseLimit.LimitBaseType = enumLimitbaseon.Item;

                    _borPurchaseLimit.LimitTabs = false;


                    BO.Save(_borPurchaseLimit);
                    // _RecordID takes the record's ID after Save, and RecordID and ParentRecordID
                    // then report it.
                    _RecordID = _borPurchaseLimit.ID;
                    isSaved = true;
                }

            }
            catch (ValidationException err)
            {
                GlobalRMS.HandleValidation(err.Message);
            }

            return isSaved;

        }

        /// <summary>
        /// Called by Validate for each problem; it shows the message and moves focus to the code
        /// box when CustomStatus is 0.
        /// </summary>
        private void borPurchaseLimit_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            if (e.CustomStatus == 0)
                txtCode.Focus();
        }

        public void ReadPurchaseDetails()
        {



            BO.current.LimitCode = txtCode.Text;
            BO.current.LimitDescription = txtDescription.Text;
            BO.current.LimitActive = chkLimitActive.Checked;
            // The combo's Value is an enumLimitperiod member, so Enum.ToObject turns it straight
            // back into the period.
            BO.current.LimitPeriod = (enumLimitperiod)Enum.ToObject(typeof(enumLimitperiod), cmbLimitPer.Value);
            BO.current.LimitOverride = chkLimitOverride.Checked;
            // Only the value of the checked limit type is stored; the other two editors were
            // zeroed when that type was chosen.
            if (rdLimitUnit.Checked == true)
            {
                BO.current.LimitType = enumLimitType.Unit;
                BO.current.LimitValue = (string.IsNullOrEmpty(txtTotalUnit.Text.Trim()) ? 0 : Convert.ToDouble(txtTotalUnit.Text));
            }
            else if (rdLimitPoint.Checked == true)
            {
                BO.current.LimitType = enumLimitType.Point;
                BO.current.LimitValue = (string.IsNullOrEmpty(txtTotalPoint.Text.Trim()) ? 0 : Convert.ToDouble(txtTotalPoint.Text));

                if (grdLimitBase.ActiveRow != null)
                {
                    foreach (var item in _borPurchaseLimit.Items)
                    {
                        if (item.ID == Convert.ToInt32(grdLimitBase.ActiveRow.Cells["ID"].Value))
                            item.Points = Convert.ToDouble(item.Points);
                    }
                }
            }
            else
            {
                BO.current.LimitType = enumLimitType.Amount;
                // A "$" is stripped from the text before the blank check, so an editor showing
                // only "$" counts as empty and stores 0. Otherwise the number comes from the
                // editor's Value, not its text; for example, the text "$1,250.00" stores the Value
                // 1250.
                txtTotAmtOfPurchase.Text = txtTotAmtOfPurchase.Text.Trim().Replace("$", "");
                BO.current.LimitValue = (string.IsNullOrEmpty(txtTotAmtOfPurchase.Text.Trim()) ? 0 : Convert.ToDouble(txtTotAmtOfPurchase.Value));
            }
            // The override value is parsed even when override is off; blank text stores 0.
            BO.current.LimitOverrideValue = (string.IsNullOrEmpty(txtLimitOverrideValue.Text.Trim()) ? 0 : Convert.ToDouble(txtLimitOverrideValue.Text));
            BO.current.LimitActive = chkLimitActive.Checked;
         }


        #endregion



        /// <summary>
        /// CheckedChanged fires on both the radio that clears and the one that becomes checked;
        /// acting only on the checked one rebinds the grid once per switch.
        /// </summary>
        private void rdCustomers_CheckedChanged(object sender, EventArgs e)
        {
            if (rdCustomers.Checked)
            {
                ShowFillGridLimitHolder();
            }
        }

        private void rdEmployees_CheckedChanged(object sender, EventArgs e)
        {
            if (rdEmployees.Checked)
            {
                ShowFillGridLimitHolder();
            }
        }

        private void rdAccountType_CheckedChanged(object sender, EventArgs e)
        {
            if (rdAccountType.Checked)
            {
                ShowFillGridLimitHolder();
            }
        }

        /// <summary>
        /// All Customers has no list: the grid is unbound and DELETE is disabled, while NEW stays
        /// enabled in both states.
        /// </summary>
        private void rdAllCustomers_CheckedChanged(object sender, EventArgs e)
        {
            if (rdAllCustomers.Checked)
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                grdLimitHolder.DataSource = null;
            }
            else
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// All Employees is handled like All Customers: the grid is unbound, DELETE is disabled and
        /// NEW stays enabled.
        /// </summary>
        private void rdAllEmployees_CheckedChanged(object sender, EventArgs e)
        {
            if (rdAllEmployees.Checked)
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                grdLimitHolder.DataSource = null;
            }
            else
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            }
        }

        private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #region "Grid Properties"

        /// <summary>
        /// Shows only the known customer and account type columns, read-only and with localized
        /// captions. Every other column is hidden and removed from the column chooser, so a new
        /// property appears only after a case is added here. AllowAddNew is set to Yes here,
        /// replacing the designer's No.
        /// </summary>
        public void grdLimitHolder_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            grdLimitHolder.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key.ToString())
                {
                    case "AccountNumber":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_ACCOUNT_NUMBER;
                        break;
                    case "LastName":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.CUST_LBL_LNAME;
                        break;
                    case "FirstName":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.CUST_LBL_FNAME;
                        break;
                    case "Company":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_COMPANY;
                        break;
                    case "PhoneNumber":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_PHNO;
                        break;
                    case "Code":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAP_CODE;
                        break;
                    case "Description":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
                    case "Annual Interest Rate":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_FINANCECHARGE_ANNUALINTRATE;
                        break;
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                        break;
                }


            }
        }


        #endregion

        /// <summary>
        /// The override group, which holds the base radios and the value box, is visible exactly
        /// while override is checked.
        /// </summary>
        private void chkLimitOverride_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLimitOverride.Checked)
            {
                grpOverride.Visible = true;
            }
            else
            {
                grpOverride.Visible = false;
            }
        }

        /// <summary>
        /// Department rebinds the grids and enables NEW; DELETE is disabled until a later fill
        /// finds rows.
        /// </summary>
        private void rdDepartment_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDepartment.Checked)
            {
                ShowFillGridLimitHolder();
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Category rebinds the grids and enables NEW; DELETE is disabled until a later fill finds
        /// rows.
        /// </summary>
        private void rdCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (rdCategory.Checked)
            {
                ShowFillGridLimitHolder();
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Item rebinds the grids and enables NEW; DELETE is disabled until a later fill finds
        /// rows.
        /// </summary>
        private void rdItem_CheckedChanged(object sender, EventArgs e)
        {
            if (rdItem.Checked)
            {
                ShowFillGridLimitHolder();
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// All is cleared out only while the base tab (index 1) is active: both tools are disabled
        /// and the grid is unbound. In every other case, including when All becomes unchecked, NEW
        /// is re-enabled.
        /// </summary>
        private void rdAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdAll.Checked && ultraTC.Tabs[1].Active)
            {
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                _toolBar.Tools["NEW"].SharedProps.Enabled = false;

                grdLimitBase.DataSource = null;

            }
            else
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Lays out the base grid for whichever list is bound: a single band, row selection on
        /// click and no row selectors. Known columns get read-only cells, localized captions and
        /// fixed positions 1 to 8 for item columns. Every other column is hidden and removed from
        /// the column chooser.
        /// </summary>
        private void grdLimitBase_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            e.Layout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;


            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Code":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAP_CODE;
                        break;

                    // Both "Code" and "code" are handled so either spelling of the column key gets
                    // the code caption.
                    case "code":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAP_CODE;
                        break;

                    case "Name":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
                        break;

                    case "DepartmentName":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.MASK_DEPARTMENT + " " + MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
                        break;

                    case "ItemLookupCode":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC;
                        col.Header.VisiblePosition = 1;
                        break;

                    case "ItemType":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMTY;
                        col.Header.VisiblePosition = 2;
                        break;

                    case "Description":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.VisiblePosition = 3;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.NEWMATRIX_LBL_DESC;
                        break;

                    case "Department":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.VisiblePosition = 4;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CAP_DEPT;
                        break;

                    case "Category":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.VisiblePosition = 5;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_CATEGORY;
                        break;

                    case "QuantityAvailable":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_AVAILQTY;
                        col.Header.VisiblePosition = 6;
                        break;

                    case "Price":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        col.Header.VisiblePosition = 7;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_PRICE;
                        break;

                    // Points is the only editable column. It starts hidden, and the point-limit
                    // code paths unhide it. A value is capped at 11 characters.
                    case "Points":
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        col.Header.VisiblePosition = 8;
                        col.Hidden = true;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_POINTS;
                        col.MaxLength = 11;
                        break;


                    default:

                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                        break;
                }

            }
        }

        /// <summary>
        /// Reapplies the base-choice rules on each tab switch. A point limit forces Item and
        /// disables the other base choices. Otherwise they are re-enabled, All is restored when the
        /// record's base type is All or AllLimitHolder, and the grids are rebound. This reads
        /// _borPurchaseLimit, so InitRecordControl must have run first.
        /// </summary>
        private void ultraTC_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (rdLimitPoint.Checked)
            {
                rdAll.Enabled = false;
                rdDepartment.Enabled = false;
                rdCategory.Enabled = false;
                rdItem.Checked = true;
            }
            else
            {
                rdAll.Enabled = true;
                rdDepartment.Enabled = true;
                rdCategory.Enabled = true;
                if ((_borPurchaseLimit.LimitBaseType == enumLimitbaseon.All) || (_borPurchaseLimit.LimitBaseType == enumLimitbaseon.AllLimitHolder))
                    rdAll.Checked = true;
                ShowFillGridLimitHolder();
            }


        }

        /// <summary>
        /// Each override radio unchecks the other, so exactly one override base stays selected.
        /// </summary>
        private void rdByPercentage_CheckedChanged(object sender, EventArgs e)
        {
            if (rdByPercentage.Checked)
            {
                rdByValue.Checked = false;
            }
        }

        private void rdByValue_CheckedChanged(object sender, EventArgs e)
        {
            if (rdByValue.Checked)
            {
                rdByPercentage.Checked = false;
            }
        }

        /// <summary>
        /// When an edited cell value cannot be converted, for example letters typed into Points,
        /// the old value is restored and the cell stays in edit mode. No error event is raised for
        /// it.
        /// </summary>
        private void grdLimitBase_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;
        }

        private void frmPurchaseLimit_Load(object sender, EventArgs e)
        {

        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is null when there are none, hence
            // the check before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Customers, Item, the point limit and By Value start checked, and
        /// Account Type starts hidden. The tab keys "LH" and "LB" set here are the ones AssignLabel
        /// looks up.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseLimit));
            this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdLimitHolder = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.rdAllEmployees = new System.Windows.Forms.RadioButton();
            this.rdAllCustomers = new System.Windows.Forms.RadioButton();
            this.rdAccountType = new System.Windows.Forms.RadioButton();
            this.rdEmployees = new System.Windows.Forms.RadioButton();
            this.rdCustomers = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdLimitBase = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.rdItem = new System.Windows.Forms.RadioButton();
            this.rdCategory = new System.Windows.Forms.RadioButton();
            this.rdDepartment = new System.Windows.Forms.RadioButton();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.rdLimitPoint = new System.Windows.Forms.RadioButton();
            this.rdLimitUnit = new System.Windows.Forms.RadioButton();
            this.rdTotAmtOfPurchase = new System.Windows.Forms.RadioButton();
            this.chkLimitActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbLimitPer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEnforceLimit = new System.Windows.Forms.Label();
            this.txtScope = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.txtLimitOverrideValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rdByPercentage = new System.Windows.Forms.RadioButton();
            this.rdByValue = new System.Windows.Forms.RadioButton();
            this.chkLimitOverride = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblScope = new System.Windows.Forms.Label();
            this.grpOverride = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.txtTotAmtOfPurchase = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTotalPoint = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTotalUnit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTPC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLimitHolder)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLimitBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLimitPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitOverrideValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitOverride)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOverride)).BeginInit();
            this.grpOverride.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAmtOfPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTPC1
            // 
            this.ultraTPC1.Controls.Add(this.grdLimitHolder);
            this.ultraTPC1.Controls.Add(this.rdAllEmployees);
            this.ultraTPC1.Controls.Add(this.rdAllCustomers);
            this.ultraTPC1.Controls.Add(this.rdAccountType);
            this.ultraTPC1.Controls.Add(this.rdEmployees);
            this.ultraTPC1.Controls.Add(this.rdCustomers);
            this.ultraTPC1.Location = new System.Drawing.Point(1, 20);
            this.ultraTPC1.Name = "ultraTPC1";
            this.ultraTPC1.Size = new System.Drawing.Size(688, 256);
            // 
            // grdLimitHolder
            // 
            this.grdLimitHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdLimitHolder.DisplayLayout.Appearance = appearance3;
            this.grdLimitHolder.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdLimitHolder.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLimitHolder.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLimitHolder.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.grdLimitHolder.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdLimitHolder.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLimitHolder.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.grdLimitHolder.DisplayLayout.MaxColScrollRegions = 1;
            this.grdLimitHolder.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdLimitHolder.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.grdLimitHolder.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdLimitHolder.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdLimitHolder.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.grdLimitHolder.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdLimitHolder.DisplayLayout.Override.CellAppearance = appearance9;
            this.grdLimitHolder.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdLimitHolder.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLimitHolder.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.grdLimitHolder.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.grdLimitHolder.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            this.grdLimitHolder.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.grdLimitHolder.DisplayLayout.Override.RowAppearance = appearance12;
            this.grdLimitHolder.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdLimitHolder.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdLimitHolder.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.grdLimitHolder.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdLimitHolder.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdLimitHolder.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdLimitHolder.Location = new System.Drawing.Point(8, 35);
            this.grdLimitHolder.Name = "grdLimitHolder";
            this.grdLimitHolder.Size = new System.Drawing.Size(663, 213);
            this.grdLimitHolder.TabIndex = 80;
            this.grdLimitHolder.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdLimitHolder_InitializeLayout);
            // 
            // rdAllEmployees
            // 
            this.rdAllEmployees.AutoSize = true;
            this.rdAllEmployees.Location = new System.Drawing.Point(304, 12);
            this.rdAllEmployees.Name = "rdAllEmployees";
            this.rdAllEmployees.Size = new System.Drawing.Size(90, 17);
            this.rdAllEmployees.TabIndex = 25;
            this.rdAllEmployees.Text = "All Employees";
            this.rdAllEmployees.UseVisualStyleBackColor = true;
            this.rdAllEmployees.CheckedChanged += new System.EventHandler(this.rdAllEmployees_CheckedChanged);
            // 
            // rdAllCustomers
            // 
            this.rdAllCustomers.AutoSize = true;
            this.rdAllCustomers.Location = new System.Drawing.Point(198, 12);
            this.rdAllCustomers.Name = "rdAllCustomers";
            this.rdAllCustomers.Size = new System.Drawing.Size(88, 17);
            this.rdAllCustomers.TabIndex = 24;
            this.rdAllCustomers.Text = "All Customers";
            this.rdAllCustomers.UseVisualStyleBackColor = true;
            this.rdAllCustomers.CheckedChanged += new System.EventHandler(this.rdAllCustomers_CheckedChanged);
            // 
            // rdAccountType
            // 
            this.rdAccountType.AutoSize = true;
            this.rdAccountType.Location = new System.Drawing.Point(412, 12);
            this.rdAccountType.Name = "rdAccountType";
            this.rdAccountType.Size = new System.Drawing.Size(92, 17);
            this.rdAccountType.TabIndex = 23;
            this.rdAccountType.Text = "Account Type";
            this.rdAccountType.UseVisualStyleBackColor = true;
            this.rdAccountType.Visible = false;
            this.rdAccountType.CheckedChanged += new System.EventHandler(this.rdAccountType_CheckedChanged);
            // 
            // rdEmployees
            // 
            this.rdEmployees.AutoSize = true;
            this.rdEmployees.Location = new System.Drawing.Point(104, 12);
            this.rdEmployees.Name = "rdEmployees";
            this.rdEmployees.Size = new System.Drawing.Size(76, 17);
            this.rdEmployees.TabIndex = 21;
            this.rdEmployees.Text = "Employees";
            this.rdEmployees.UseVisualStyleBackColor = true;
            this.rdEmployees.CheckedChanged += new System.EventHandler(this.rdEmployees_CheckedChanged);
            // 
            // rdCustomers
            // 
            this.rdCustomers.AutoSize = true;
            this.rdCustomers.Checked = true;
            this.rdCustomers.Location = new System.Drawing.Point(12, 12);
            this.rdCustomers.Name = "rdCustomers";
            this.rdCustomers.Size = new System.Drawing.Size(74, 17);
            this.rdCustomers.TabIndex = 20;
            this.rdCustomers.TabStop = true;
            this.rdCustomers.Text = "Customers";
            this.rdCustomers.UseVisualStyleBackColor = true;
            this.rdCustomers.CheckedChanged += new System.EventHandler(this.rdCustomers_CheckedChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdLimitBase);
            this.ultraTabPageControl1.Controls.Add(this.rdItem);
            this.ultraTabPageControl1.Controls.Add(this.rdCategory);
            this.ultraTabPageControl1.Controls.Add(this.rdDepartment);
            this.ultraTabPageControl1.Controls.Add(this.rdAll);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(688, 256);
            // 
            // grdLimitBase
            // 
            this.grdLimitBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdLimitBase.DisplayLayout.Appearance = appearance14;
            this.grdLimitBase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdLimitBase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLimitBase.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLimitBase.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.grdLimitBase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdLimitBase.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLimitBase.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.grdLimitBase.DisplayLayout.MaxColScrollRegions = 1;
            this.grdLimitBase.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdLimitBase.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.grdLimitBase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdLimitBase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.grdLimitBase.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdLimitBase.DisplayLayout.Override.CellAppearance = appearance20;
            this.grdLimitBase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdLimitBase.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLimitBase.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.grdLimitBase.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.grdLimitBase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdLimitBase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.grdLimitBase.DisplayLayout.Override.RowAppearance = appearance23;
            this.grdLimitBase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdLimitBase.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.grdLimitBase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdLimitBase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdLimitBase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdLimitBase.Location = new System.Drawing.Point(6, 29);
            this.grdLimitBase.Name = "grdLimitBase";
            this.grdLimitBase.Size = new System.Drawing.Size(665, 220);
            this.grdLimitBase.TabIndex = 79;
            this.grdLimitBase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdLimitBase_InitializeLayout);
            this.grdLimitBase.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.grdLimitBase_CellDataError);
            // 
            // rdItem
            // 
            this.rdItem.AutoSize = true;
            this.rdItem.Checked = true;
            this.rdItem.Location = new System.Drawing.Point(259, 9);
            this.rdItem.Name = "rdItem";
            this.rdItem.Size = new System.Drawing.Size(45, 17);
            this.rdItem.TabIndex = 28;
            this.rdItem.TabStop = true;
            this.rdItem.Text = "Item";
            this.rdItem.UseVisualStyleBackColor = true;
            this.rdItem.CheckedChanged += new System.EventHandler(this.rdItem_CheckedChanged);
            // 
            // rdCategory
            // 
            this.rdCategory.AutoSize = true;
            this.rdCategory.Location = new System.Drawing.Point(174, 9);
            this.rdCategory.Name = "rdCategory";
            this.rdCategory.Size = new System.Drawing.Size(67, 17);
            this.rdCategory.TabIndex = 27;
            this.rdCategory.Text = "Category";
            this.rdCategory.UseVisualStyleBackColor = true;
            this.rdCategory.CheckedChanged += new System.EventHandler(this.rdCategory_CheckedChanged);
            // 
            // rdDepartment
            // 
            this.rdDepartment.AutoSize = true;
            this.rdDepartment.Location = new System.Drawing.Point(70, 9);
            this.rdDepartment.Name = "rdDepartment";
            this.rdDepartment.Size = new System.Drawing.Size(80, 17);
            this.rdDepartment.TabIndex = 26;
            this.rdDepartment.Text = "Department";
            this.rdDepartment.UseVisualStyleBackColor = true;
            this.rdDepartment.CheckedChanged += new System.EventHandler(this.rdDepartment_CheckedChanged);
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Location = new System.Drawing.Point(9, 9);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(36, 17);
            this.rdAll.TabIndex = 25;
            this.rdAll.Text = "All";
            this.rdAll.UseVisualStyleBackColor = true;
            this.rdAll.CheckedChanged += new System.EventHandler(this.rdAll_CheckedChanged);
            // 
            // rdLimitPoint
            // 
            this.rdLimitPoint.AutoSize = true;
            this.rdLimitPoint.Checked = true;
            this.rdLimitPoint.Location = new System.Drawing.Point(320, 96);
            this.rdLimitPoint.Name = "rdLimitPoint";
            this.rdLimitPoint.Size = new System.Drawing.Size(112, 17);
            this.rdLimitPoint.TabIndex = 16;
            this.rdLimitPoint.TabStop = true;
            this.rdLimitPoint.Text = "Limit total &points to";
            this.rdLimitPoint.UseVisualStyleBackColor = true;
            this.rdLimitPoint.CheckedChanged += new System.EventHandler(this.rdLimitPoint_CheckedChanged);
            // 
            // rdLimitUnit
            // 
            this.rdLimitUnit.AutoSize = true;
            this.rdLimitUnit.Location = new System.Drawing.Point(320, 67);
            this.rdLimitUnit.Name = "rdLimitUnit";
            this.rdLimitUnit.Size = new System.Drawing.Size(133, 17);
            this.rdLimitUnit.TabIndex = 14;
            this.rdLimitUnit.Text = "Limit total no of &units to";
            this.rdLimitUnit.UseVisualStyleBackColor = true;
            this.rdLimitUnit.CheckedChanged += new System.EventHandler(this.rdLimitUnit_CheckedChanged);
            // 
            // rdTotAmtOfPurchase
            // 
            this.rdTotAmtOfPurchase.AutoSize = true;
            this.rdTotAmtOfPurchase.Location = new System.Drawing.Point(320, 123);
            this.rdTotAmtOfPurchase.Name = "rdTotAmtOfPurchase";
            this.rdTotAmtOfPurchase.Size = new System.Drawing.Size(183, 17);
            this.rdTotAmtOfPurchase.TabIndex = 18;
            this.rdTotAmtOfPurchase.Text = "Limit &total amounts of purchase to";
            this.rdTotAmtOfPurchase.UseVisualStyleBackColor = true;
            this.rdTotAmtOfPurchase.CheckedChanged += new System.EventHandler(this.rdTotAmtOfPurchase_CheckedChanged);
            // 
            // chkLimitActive
            // 
            this.chkLimitActive.BackColor = System.Drawing.Color.Transparent;
            this.chkLimitActive.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkLimitActive.Location = new System.Drawing.Point(20, 40);
            this.chkLimitActive.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.chkLimitActive.Name = "chkLimitActive";
            this.chkLimitActive.Size = new System.Drawing.Size(120, 20);
            this.chkLimitActive.TabIndex = 3;
            this.chkLimitActive.TabStop = false;
            this.chkLimitActive.Text = "Active";
            this.chkLimitActive.CheckedChanged += new System.EventHandler(this.chkLimitActive_CheckedChanged);
            // 
            // cmbLimitPer
            // 
            this.cmbLimitPer.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbLimitPer.Location = new System.Drawing.Point(141, 66);
            this.cmbLimitPer.Name = "cmbLimitPer";
            this.cmbLimitPer.Nullable = false;
            this.cmbLimitPer.Size = new System.Drawing.Size(157, 21);
            this.cmbLimitPer.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbLimitPer.TabIndex = 5;
            this.cmbLimitPer.Text = "4";
            // 
            // lblEnforceLimit
            // 
            this.lblEnforceLimit.Location = new System.Drawing.Point(17, 71);
            this.lblEnforceLimit.Name = "lblEnforceLimit";
            this.lblEnforceLimit.Size = new System.Drawing.Size(100, 16);
            this.lblEnforceLimit.TabIndex = 4;
            this.lblEnforceLimit.Text = "Enforce the limit per :";
            // 
            // txtScope
            // 
            this.txtScope.Location = new System.Drawing.Point(509, 39);
            this.txtScope.MaxLength = 50;
            this.txtScope.Name = "txtScope";
            this.txtScope.ReadOnly = true;
            this.txtScope.Size = new System.Drawing.Size(160, 21);
            this.txtScope.TabIndex = 13;
            this.txtScope.Text = "Store";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(22, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(141, 16);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(155, 21);
            this.txtCode.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(317, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(509, 11);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(160, 21);
            this.txtDescription.TabIndex = 11;
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTPC1);
            this.ultraTC.Controls.Add(this.ultraTabPageControl1);
            this.ultraTC.Location = new System.Drawing.Point(9, 333);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(690, 277);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.ultraTC.TabIndex = 1;
            ultraTab1.Key = "LH";
            ultraTab1.TabPage = this.ultraTPC1;
            ultraTab1.Text = "Limit holder";
            ultraTab2.Key = "LB";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Limit based on";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTC.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTC_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(688, 256);
            // 
            // txtLimitOverrideValue
            // 
            this.txtLimitOverrideValue.Location = new System.Drawing.Point(13, 59);
            this.txtLimitOverrideValue.MaxLength = 50;
            this.txtLimitOverrideValue.Name = "txtLimitOverrideValue";
            this.txtLimitOverrideValue.Size = new System.Drawing.Size(157, 21);
            this.txtLimitOverrideValue.TabIndex = 9;
            // 
            // rdByPercentage
            // 
            this.rdByPercentage.AutoSize = true;
            this.rdByPercentage.Location = new System.Drawing.Point(13, 10);
            this.rdByPercentage.Name = "rdByPercentage";
            this.rdByPercentage.Size = new System.Drawing.Size(95, 17);
            this.rdByPercentage.TabIndex = 7;
            this.rdByPercentage.Text = "By Percentage";
            this.rdByPercentage.UseVisualStyleBackColor = true;
            this.rdByPercentage.CheckedChanged += new System.EventHandler(this.rdByPercentage_CheckedChanged);
            // 
            // rdByValue
            // 
            this.rdByValue.AutoSize = true;
            this.rdByValue.Checked = true;
            this.rdByValue.Location = new System.Drawing.Point(13, 36);
            this.rdByValue.Name = "rdByValue";
            this.rdByValue.Size = new System.Drawing.Size(67, 17);
            this.rdByValue.TabIndex = 8;
            this.rdByValue.TabStop = true;
            this.rdByValue.Text = "By Value";
            this.rdByValue.UseVisualStyleBackColor = true;
            this.rdByValue.CheckedChanged += new System.EventHandler(this.rdByValue_CheckedChanged);
            // 
            // chkLimitOverride
            // 
            this.chkLimitOverride.BackColor = System.Drawing.Color.Transparent;
            this.chkLimitOverride.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkLimitOverride.Location = new System.Drawing.Point(20, 98);
            this.chkLimitOverride.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.chkLimitOverride.Name = "chkLimitOverride";
            this.chkLimitOverride.Size = new System.Drawing.Size(102, 20);
            this.chkLimitOverride.TabIndex = 6;
            this.chkLimitOverride.TabStop = false;
            this.chkLimitOverride.Text = "Override";
            this.chkLimitOverride.CheckedChanged += new System.EventHandler(this.chkLimitOverride_CheckedChanged);
            // 
            // lblScope
            // 
            this.lblScope.Location = new System.Drawing.Point(317, 43);
            this.lblScope.Name = "lblScope";
            this.lblScope.Size = new System.Drawing.Size(100, 16);
            this.lblScope.TabIndex = 12;
            this.lblScope.Text = "Scope:";
            // 
            // grpOverride
            // 
            this.grpOverride.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.grpOverride.Controls.Add(this.txtLimitOverrideValue);
            this.grpOverride.Controls.Add(this.rdByPercentage);
            this.grpOverride.Controls.Add(this.rdByValue);
            this.grpOverride.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.grpOverride.Location = new System.Drawing.Point(128, 89);
            this.grpOverride.Name = "grpOverride";
            this.grpOverride.Size = new System.Drawing.Size(171, 82);
            this.grpOverride.TabIndex = 10;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTotAmtOfPurchase);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTotalPoint);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTotalUnit);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCode);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCode);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblScope);
            this.ultraPanel1.ClientArea.Controls.Add(this.grpOverride);
            this.ultraPanel1.ClientArea.Controls.Add(this.rdTotAmtOfPurchase);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblEnforceLimit);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkLimitOverride);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmbLimitPer);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkLimitActive);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.rdLimitPoint);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.rdLimitUnit);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtScope);
            this.ultraPanel1.Location = new System.Drawing.Point(12, 153);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(687, 174);
            this.ultraPanel1.TabIndex = 20;
            // 
            // txtTotAmtOfPurchase
            // 
            this.txtTotAmtOfPurchase.FormatString = "c";
            this.txtTotAmtOfPurchase.Location = new System.Drawing.Point(511, 123);
            this.txtTotAmtOfPurchase.Name = "txtTotAmtOfPurchase";
            this.txtTotAmtOfPurchase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotAmtOfPurchase.PromptChar = ' ';
            this.txtTotAmtOfPurchase.Size = new System.Drawing.Size(156, 21);
            this.txtTotAmtOfPurchase.TabIndex = 22;
            // 
            // txtTotalPoint
            // 
            this.txtTotalPoint.Location = new System.Drawing.Point(511, 94);
            this.txtTotalPoint.Name = "txtTotalPoint";
            this.txtTotalPoint.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalPoint.PromptChar = ' ';
            this.txtTotalPoint.Size = new System.Drawing.Size(156, 21);
            this.txtTotalPoint.TabIndex = 21;
            // 
            // txtTotalUnit
            // 
            this.txtTotalUnit.Location = new System.Drawing.Point(511, 67);
            this.txtTotalUnit.Name = "txtTotalUnit";
            this.txtTotalUnit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalUnit.PromptChar = ' ';
            this.txtTotalUnit.Size = new System.Drawing.Size(157, 21);
            this.txtTotalUnit.TabIndex = 20;
            // 
            // frmPurchaseLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(712, 622);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPurchaseLimit";
            this.Text = "Purchase Limit";
            this.Load += new System.EventHandler(this.frmPurchaseLimit_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTPC1.ResumeLayout(false);
            this.ultraTPC1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLimitHolder)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLimitBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLimitPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitOverrideValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitOverride)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOverride)).EndInit();
            this.grpOverride.ResumeLayout(false);
            this.grpOverride.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAmtOfPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUnit)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLimitActive;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLimitPer;
        private System.Windows.Forms.Label lblEnforceLimit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtScope;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdLimitHolder;
        private System.Windows.Forms.RadioButton rdAllEmployees;
        private System.Windows.Forms.RadioButton rdAllCustomers;
        private System.Windows.Forms.RadioButton rdAccountType;
        private System.Windows.Forms.RadioButton rdEmployees;
        private System.Windows.Forms.RadioButton rdCustomers;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdLimitBase;
        private System.Windows.Forms.RadioButton rdItem;
        private System.Windows.Forms.RadioButton rdCategory;
        private System.Windows.Forms.RadioButton rdDepartment;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.RadioButton rdLimitPoint;
        private System.Windows.Forms.RadioButton rdLimitUnit;
        private System.Windows.Forms.RadioButton rdTotAmtOfPurchase;


        #endregion


        /// <summary>
        /// The record being edited, identical to BO.current after InitRecordControl and null before
        /// it; the grids bind to its lists, and the delete and add methods change those lists in
        /// place.
        /// </summary>
        public borPurchaseLimit _borPurchaseLimit;
        private Infragistics.Win.Misc.UltraButton btnNew;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLimitOverrideValue;
        private RadioButton rdByPercentage;
        private RadioButton rdByValue;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLimitOverride;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalPoint;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotAmtOfPurchase;
        private Label lblScope;
        private Infragistics.Win.Misc.UltraGroupBox grpOverride;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    }


}
