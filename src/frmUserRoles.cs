/*
 * Edits one POS user role as a card form: a code, a name, an over/short limit that is none, a
 * fixed amount or a percent, and a grid of privilege check boxes. InitRecord loads or starts the
 * record in BO, InitRecordControl and SetUserRolesDetails copy it into the controls, and
 * BindSecurity fills the grid from BO.current.PrivilegesOptions. On save, GetDetails reads the
 * controls back into _borUserRoles, validation runs through a callback that focuses the failing
 * field, and BO.Save persists BO.current. Grid rows are addressed by UserPrivilegesEnum value, so
 * the order in which BindSecurity adds rows must match the enum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using CommonEvents = MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.POP
{
    public partial class frmUserRoles : frmBaseCard
    {
        /// <summary>
        /// Business object that loads, initialises and saves the role; its current property holds
        /// the record being edited.
        /// </summary>
        private UserRoles BO;
        /// <summary>
        /// Set only after a successful save, so both record ID properties read 0 until then.
        /// </summary>
        private int _RecordID;
        private const int Allow_ToEditItemDescription = 21;
        /// <summary>
        /// Work record that GetDetails fills; InitRecordControl replaces it with BO.current, and
        /// the grid's CellChange handler writes the Z/ZZ flag into it.
        /// </summary>
        private borUserRoles _borUserRoles = new borUserRoles();

        public UserRoles CBO
        {
            get { return BO; }
        }

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        protected override string GetManagerRightKey
        {
            get { return MELDADEX.APP.Common.ManagerRights.Setup.PeopleAndSecurity.POS_User_Roles; }
        }

        /// <summary>
        /// The layout handler is attached after the first BindSecurity call, so the check box and
        /// read-only column setup applies to the binds made later from InitRecord.
        /// </summary>
        public frmUserRoles()
        {
            InitializeComponent();
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            BO = new UserRoles();
            BindSecurity();
            ultraGridSecurity.InitializeLayout += new InitializeLayoutEventHandler(ultraGridSecurity_InitializeLayout);
            AssignLabel();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized resource strings.
        /// </summary>
        private void AssignLabel()
        {
            lblCode.Text = AppResource.REC_USER_CODE + ":";
            lblName.Text = AppResource.LBL_SALESREPR_NAME + ":";
            ultraGroupBox1.Text = AppResource.LBL_USER_ROLES;
            ultraGroupBox2.Text = AppResource.GRP_OVER_LIMIT;
            lblShortLimit.Text = AppResource.LBL_OVER_SHORT_AMT;
            rdNoLimit.Text = AppResource.RD_NO_LIMIT;
            rdLimitAmount.Text = AppResource.RD_LIMIT_AMT;
            rdLimitPercent.Text = AppResource.RD_LIMIT_PERCENT;
        }

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Hides the REFRESH tool, and the form gets a taskbar button only when it is editable.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Column 0 is "Allowed" and column 1 is "Rights", the order BindSecurity creates them in;
        /// the header check box makes it possible to toggle the whole Allowed column.
        /// </summary>
        private void ultraGridSecurity_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.Bands[0].Columns[0].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            e.Layout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Default;
            e.Layout.Bands[0].Columns["Allowed"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
        }

        /// <summary>
        /// Rebuilds the grid from BO.current each call, so it must run again after a record is
        /// loaded to show that record's privileges.
        /// </summary>
        private void BindSecurity()
        {
            var options = BO.current.PrivilegesOptions;

            DataTable table = new DataTable();
            DataColumn column = new DataColumn("Allowed", typeof(short));
            column.Caption = AppResource.COL_ALLOWED;
            table.Columns.Add(column);
            column = new DataColumn("Rights", typeof(string));
            column.Caption = AppResource.COL_CASHIERRIGHT;
            table.Columns.Add(column);

            // Row order is the row index that IsAllowed and the Hidden lines below use as
            // UserPrivilegesEnum values; adding, removing or reordering a row shifts every later
            // lookup.
            table.Rows.Add(options.Allowed_ToViewCostInformation, AppResource.PRIVILEGES_ALLOWEDTOVIEWCOSTINFOR);
            table.Rows.Add(options.Allowed_ToReviewPrintedJournals, AppResource.PRIVILEGES_ALLOWEDTOREVIEWPRINTEDJOURNALS);
            table.Rows.Add(options.Allowed_ToExitPOS, AppResource.PRIVILEGES_ALLOWEDTOEXITPOS);
            table.Rows.Add(options.Allowed_ToViewSalesGraphs, AppResource.PRIVILEGES_ALLOWEDTOVIEWSALESGRAPHS);
            table.Rows.Add(options.Allowed_ToGenerateXReports, AppResource.PRIVILEGES_ALLOWDTOGENERATEXREPORTS);
            table.Rows.Add(options.Allowed_ToEditTimeClockEntries, AppResource.PRIVILEGES_ALLOWEDTOEDITTIMECLOCKENTRIES);
            table.Rows.Add(options.Allowed_ToViewOthersTimeClockEntries, AppResource.PRIVILEGES_ALLOWEDTOVIEWOTHERSTIMECLOCKENTRIES);
            table.Rows.Add(options.Allowed_ToEnterOpeningAmounts, AppResource.PRIVILEGES_ALLOWEDTOENTEROPENINGAMT);
            table.Rows.Add(options.Allowed_ToEnterClosingAmounts, AppResource.PRIVILEGES_ALLOWEDTOENTERCLOSINGAMT);
            table.Rows.Add(options.Manager_Rights, AppResource.PRIVILEGES_MANAGERRIGHTS);
            table.Rows.Add(options.Allowed_ToAccessPricing, AppResource.PRIVILEGES_ALLOWEDTOACCESSPRICING);
            table.Rows.Add(options.Allowed_ToChangeTaxStatus, AppResource.PRIVILEGES_ALLOWEDTOCHANGETAXSTATUS);
            table.Rows.Add(options.Allowed_ToPerformNoSales, AppResource.PRIVILEGES_ALLOWEDTOPERFORMNOSALES);
            table.Rows.Add(options.Allowed_ToPerformDropsAndPayOuts, AppResource.PRIVILEGES_ALLOWEDTOPERFORMDROPSANDPAYOUTS);
            table.Rows.Add(options.Allowed_ToPutTransactionsOnHold, AppResource.PRIVILEGES_ALLOWEDTOPUTTRANSONHOLD);
            table.Rows.Add(options.Allowed_ToPerformCloseouts, AppResource.PRIVILEGES_ALLOWEDTOPERFORMCLOSEOUTS);
            table.Rows.Add(options.Administrator_Rights, AppResource.PRIVILEGES_ADMINRIGHTS);
            table.Rows.Add(options.Allowed_ToGenerateZAndZZReports, AppResource.PRIVILEGES_ALLOWEDTOGENERATEZANDZZREPORTS);
            // The over/short limits box only applies when the role may close batches, so it
            // follows the Z/ZZ privilege here and again in ultraGridSecurity_CellChange.
            ultraGroupBox2.Enabled = options.Allowed_ToGenerateZAndZZReports;
            table.Rows.Add(options.Allowed_ToDeleteEntriesFromTransactions, AppResource.PRIVILEGES_ALLOWEDTODELETEENTRIESFROMTRANS);
            table.Rows.Add(options.AllowedToViewAndEditAllCustomers, AppResource.PRIVILEGES_ALLOWEDTOVIEWANDEDITALLCUSTS);
            table.Rows.Add(options.Allowed_ToPostEmptyTransactions, AppResource.PRIVILEGES_ALLOWEDTOPOSTEMPTYTRANS);
            table.Rows.Add(options.Allowed_ToSellToEmployeesWithDiscounts, AppResource.PRIVILEGES_ALLOWEDTOSELLTOEMPSWITHDIS);
            table.Rows.Add(options.Allowed_ToAbortTransaction, AppResource.PREVILEGES_ALLOWEDTOABOUTTRANS);

            ultraGridSecurity.DataSource = table;
            ultraGridSecurity.DataBind();

            // These four rows stay bound and keep their loaded values but are not shown;
            // ultraGridSecurity_BeforeCellUpdate stops them from being set to 1.
            ultraGridSecurity.Rows[Convert.ToInt16(UserPrivilegesEnum.Allowed_ToEditTimeClockEntries)].Hidden = true;
            ultraGridSecurity.Rows[Convert.ToInt16(UserPrivilegesEnum.Allowed_ToViewOthersTimeClockEntries)].Hidden = true;
            ultraGridSecurity.Rows[Convert.ToInt16(UserPrivilegesEnum.Manager_Rights)].Hidden = true;
            ultraGridSecurity.Rows[Convert.ToInt16(UserPrivilegesEnum.Administrator_Rights)].Hidden = true;
        }

        /// <summary>
        /// Masks are set before values so the loaded numbers are shown in the currency and percent
        /// formats.
        /// </summary>
        private void SetUserRolesDetails(borUserRoles userRoles)
        {
            txtLimitAmount.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0, true);
            txtLimitPercent.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();

            // Type 0 means no limit, 1 a fixed amount and any other value a percent; only the
            // editor for the chosen type is enabled.
            if (userRoles.OverShortLimitType == 0)
            {
                rdNoLimit.Checked = true;
                txtLimitAmount.Enabled = false;
                txtLimitPercent.Enabled = false;
                rdLimitAmount.Checked = false;
                rdLimitPercent.Checked = false;
            }
            else if (userRoles.OverShortLimitType == 1)
            {
                rdNoLimit.Checked = false;
                rdLimitPercent.Checked = false;
                rdLimitAmount.Checked = true;
                txtLimitPercent.Enabled = false;
                txtLimitAmount.Enabled = true;
                txtLimitAmount.Text = Convert.ToString(userRoles.MaxOverShortAmount);
            }
            else
            {
                rdNoLimit.Checked = false;
                rdLimitAmount.Checked = false;
                rdLimitPercent.Checked = true;
                txtLimitAmount.Enabled = false;
                txtLimitPercent.Enabled = true;
                txtLimitPercent.Text = Convert.ToString(userRoles.MaxOverShortPercent);
            }

            // A brand-new blank record shows an empty code, but a new record copied from an
            // existing one still shows the source's code.
            if (Action == CardFormAction.New && BO.current.ID == 0)
            {
                txtCode.Text = "";
            }
            else
            {
                txtCode.Text = userRoles.Code;
            }
            txtName.Text = userRoles.Name;
            // Both editors receive their stored values whatever the limit type, so switching radio
            // buttons shows the last saved number.
            txtLimitAmount.Value = userRoles.MaxOverShortAmount;
            txtLimitPercent.Value = userRoles.MaxOverShortPercent;
        }

        /// <summary>
        /// For New, an ID of 0 starts a blank record and a non-zero ID loads that record to use as
        /// a template; any other action loads the record to edit.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            bool loaded;
            if (action == CardFormAction.New)
            {
                Text = AppResource.LBL_USER_ROLES + " : " + AppResource.TXT_NEW;
                loaded = ID == 0 ? BO.InitRec() : BO.Load(ID);
            }
            else
            {
                loaded = BO.Load(ID);
                Text = AppResource.LBL_USER_ROLES + " : " + BO.current.Code + " - " + BO.current.Name;
            }

            // On a failed load the base initialisation and control binding are skipped and the
            // caller gets false.
            if (!loaded)
                return false;

            base.InitRecord(action, ID);
            InitRecordControl();
            BindSecurity();
            return true;
        }

        /// <summary>
        /// For New, the loaded ID is reset to 0 so that saving a copied template stores it as a new
        /// role and does not overwrite the source.
        /// </summary>
        protected override void InitRecordControl()
        {
            _borUserRoles = BO.current;
            if (Action == CardFormAction.New && _borUserRoles.ID != 0)
            {
                _borUserRoles.ID = 0;
            }
            SetUserRolesDetails(BO.current);
        }

        /// <summary>
        /// Reads the Allowed cell of the row whose index equals the enum value; 0 gives false and
        /// any non-zero value gives true.
        /// </summary>
        private bool IsAllowed(UserPrivilegesEnum privilege)
        {
            return Convert.ToBoolean(ultraGridSecurity.Rows[Convert.ToInt16(privilege)].Cells["Allowed"].Value);
        }

        /// <summary>
        /// Copies code, name, limit and privileges from the controls into _borUserRoles and returns
        /// it for validation.
        /// </summary>
        private borUserRoles GetDetails()
        {
            _borUserRoles.ID = BO.current.ID;
            _borUserRoles.Code = txtCode.Text.Trim();
            _borUserRoles.Name = txtName.Text.Trim();
            _borUserRoles.PrivilegesType = 1;

            // The three radio buttons share one group box, so normally only one is checked; the
            // unused limit field is zeroed, e.g. choosing amount 25 stores type 1, amount 25 and
            // percent 0.
            if (rdNoLimit.Checked)
            {
                _borUserRoles.OverShortLimitType = 0;
                _borUserRoles.MaxOverShortPercent = 0m;
                _borUserRoles.MaxOverShortAmount = 0d;
            }
            if (rdLimitAmount.Checked)
            {
                _borUserRoles.OverShortLimitType = 1;
                _borUserRoles.MaxOverShortAmount = Convert.ToDouble(txtLimitAmount.Value);
                _borUserRoles.MaxOverShortPercent = 0m;
            }
            if (rdLimitPercent.Checked)
            {
                _borUserRoles.OverShortLimitType = 2;
                _borUserRoles.MaxOverShortPercent = Convert.ToDecimal(txtLimitPercent.Value);
                _borUserRoles.MaxOverShortAmount = 0d;
            }

            // Privileges is reset here and then replaced by the value the options produce once
            // every flag has been set.
            _borUserRoles.Privileges = "0";
            // Commits a check box still in edit mode so IsAllowed reads the value the user sees.
            ultraGridSecurity.PerformAction(UltraGridAction.ExitEditMode);

            var options = _borUserRoles.PrivilegesOptions;
            options.Allowed_ToReviewPrintedJournals = IsAllowed(UserPrivilegesEnum.Allowed_ToReviewPrintedJournals);
            options.Allowed_ToExitPOS = IsAllowed(UserPrivilegesEnum.Allowed_ToExitPOS);
            options.Allowed_ToViewSalesGraphs = IsAllowed(UserPrivilegesEnum.Allowed_ToViewSalesGraphs);
            options.Allowed_ToGenerateXReports = IsAllowed(UserPrivilegesEnum.Allowed_ToGenerateXReports);
            options.Allowed_ToEnterOpeningAmounts = IsAllowed(UserPrivilegesEnum.Allowed_ToEnterOpeningAmounts);
            options.Allowed_ToEnterClosingAmounts = IsAllowed(UserPrivilegesEnum.Allowed_ToEnterClosingAmounts);
            options.Allowed_ToChangeTaxStatus = IsAllowed(UserPrivilegesEnum.Allowed_ToChangeTaxStatus);
            options.Allowed_ToPerformNoSales = IsAllowed(UserPrivilegesEnum.Allowed_ToPerformNoSales);
            options.Allowed_ToPerformDropsAndPayOuts = IsAllowed(UserPrivilegesEnum.Allowed_ToPerformDropsAndPayOuts);
            options.Allowed_ToPutTransactionsOnHold = IsAllowed(UserPrivilegesEnum.Allowed_ToPutTransactionsOnHold);
            options.Allowed_ToPerformCloseouts = IsAllowed(UserPrivilegesEnum.Allowed_ToPerformCloseouts);
            options.Allowed_ToGenerateZAndZZReports = IsAllowed(UserPrivilegesEnum.Allowed_ToGenerateZAndZZReports);
            options.Allowed_ToDeleteEntriesFromTransactions = IsAllowed(UserPrivilegesEnum.Allowed_ToDeleteEntriesFromTransactions);
            options.AllowedToViewAndEditAllCustomers = IsAllowed(UserPrivilegesEnum.AllowedToViewAndEditAllCustomers);
            options.Allowed_ToPostEmptyTransactions = IsAllowed(UserPrivilegesEnum.Allowed_ToPostEmptyTransactions);
            options.Allowed_ToSellToEmployeesWithDiscounts = IsAllowed(UserPrivilegesEnum.Allowed_ToSellToEmployeesWithDiscounts);
            options.Allowed_ToAbortTransaction = IsAllowed(UserPrivilegesEnum.Allowed_ToAbortTransaction);
            options.Allowed_ToViewCostInformation = IsAllowed(UserPrivilegesEnum.Allowed_ToViewCostInformation);
            options.Allowed_ToAccessPricing = IsAllowed(UserPrivilegesEnum.Allowed_ToAccessPricing);
            // Manager and administrator rows are hidden, so these keep the loaded values unless a
            // grid update cleared them.
            options.Manager_Rights = IsAllowed(UserPrivilegesEnum.Manager_Rights);
            options.Administrator_Rights = IsAllowed(UserPrivilegesEnum.Administrator_Rights);

            _borUserRoles.Privileges = _borUserRoles.PrivilegesOptions.Privileges.ToString();
            return _borUserRoles;
        }

        /// <summary>
        /// Shows the validation message, then focuses the field named by CustomStatus: 0 is the
        /// code, 1 the name; other statuses move no focus.
        /// </summary>
        private void borUserRoles_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    txtCode.Focus();
                    break;
                case 1:
                    txtName.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns true only after validation passes and BO.Save runs; a validation failure, a
        /// cancellation or a ValidationException returns false, and other exceptions reach the
        /// caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            // Commits a pending grid edit before GetDetails reads the privilege cells.
            ultraGridSecurity.PerformAction(UltraGridAction.ExitEditMode);
            bool saved = false;
            try
            {
                borUserRoles details = GetDetails();
                details.ValidationResult = new CommonEvents.ValidatonResultHandler(borUserRoles_ValidationResult);
                if (details.Validate())
                {
                    BO.Save(BO.current);
                    // Keeps the saved ID, which is new for a created role, so RecordID and
                    // ParentRecordID report it.
                    _RecordID = BO.current.ID;
                    return true;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                // Focus goes to the code field for any ValidationException, whichever field caused
                // it.
                ActiveControl = txtCode;
                GlobalRMS.HandleError(ex.Message);
            }
            return saved;
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so each radio handler acts only
        /// when its own button becomes checked.
        /// </summary>
        private void rdNoLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (rdNoLimit.Checked)
            {
                txtLimitAmount.Enabled = false;
                txtLimitPercent.Enabled = false;
            }
        }

        private void rdLimitAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (rdLimitAmount.Checked)
            {
                txtLimitAmount.Enabled = true;
                txtLimitPercent.Enabled = false;
            }
        }

        private void rdLimitPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (rdLimitPercent.Checked)
            {
                txtLimitPercent.Enabled = true;
                txtLimitAmount.Enabled = false;
            }
        }

        /// <summary>
        /// Ends edit mode at once so the click is committed and IsAllowed sees it; e.g. clearing
        /// the Z/ZZ row disables the over/short limits box immediately.
        /// </summary>
        private void ultraGridSecurity_CellChange(object sender, CellEventArgs e)
        {
            ultraGridSecurity.PerformAction(UltraGridAction.ExitEditMode);
            _borUserRoles.PrivilegesOptions.Allowed_ToGenerateZAndZZReports = IsAllowed(UserPrivilegesEnum.Allowed_ToGenerateZAndZZReports);
            ultraGroupBox2.Enabled = _borUserRoles.PrivilegesOptions.Allowed_ToGenerateZAndZZReports;
        }

        /// <summary>
        /// Cancels any update that would set a hidden privilege to 1; clearing a hidden row to 0 is
        /// still allowed.
        /// </summary>
        private void ultraGridSecurity_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Row.Hidden && Convert.ToInt16(e.NewValue) == 1)
                e.Cancel = true;
        }
    }
}
