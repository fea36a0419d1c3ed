/*
 * Edits the store's automatic item lookup code settings: an on/off flag, a format that ends in '#'
 * placeholders, the next number, and a step of 1 to 10. The constructor relabels the controls,
 * sets their limits, blanks them, and only then sets loadedForm and loads the values from
 * Global.Session.Store. Each edit to the format, the next number or the step rebuilds two sample
 * codes. SAVE1 checks the input, copies it into config and writes it through CommandConfiguration
 * inside one SQL transaction, which is committed or rolled back.
 */
#region

using System;
using System.Data.SqlClient;
using System.Numerics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.FormOther;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

#endregion MELDADEX.POP.FormList

namespace MELDADEX.POP.FormOther
{
    /// <summary>
    /// Item settings card form
    /// </summary>
    public partial class frmItemSettings : frmBaseCard
    {
        #region Dataset
        /// <summary>
        /// Holds the values that GetDataSaved copies from the controls for InsertItemSettings; the
        /// same instance is overwritten on each save.
        /// </summary>
        clsConfiguration config = new clsConfiguration();
        /// <summary>
        /// Guard read by UpdateStringSample; it stays false through InitializeComponent and
        /// ResetData, so their text changes build no samples.
        /// </summary>
        private bool loadedForm = false;
        public frmItemSettings(IModuleContext context)
        {
            InitializeComponent();
            AssignLabel();
            SetPropertyControl();
            RegisterEvent();
            ResetData();
            // Set before LoadConfig so the loaded values fire the ValueChanged handlers and fill
            // both sample labels.
            loadedForm = true;
            LoadConfig();
        }

        #endregion Dataset
        /// <summary>
        /// Overrides the base card's rights key with the item settings entry.
        /// </summary>
        protected override string GetManagerRightKey => MELDADEX.APP.Common.ManagerRights.Setup.Merchandising.ITEM_SETTINGs;
        #region Function

        private void RegisterEvent()
        {
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemSettings_KeyDown);
        }

        private void AssignLabel()
        {
            // Replaces the designer texts with resource strings; Tabs[0] is the single "Item" tab
            // that the designer creates.
            this.Text = AppResource.LBL_ITEM_SETTINGS;
            ultraTabControlConfiguration.Tabs[0].Text = AppResource.LBL_ITEM;
            this.lblDescriptionItemSettings.Text = AppResource.LBL_DESCRIPTION_ITEM_SETTINGS;
            this.chkEnableUseAutoItemLookupCode.Text = AppResource.LBL_ENABLE_USE_AUTO_ITEM_LOOKUP_CODE;
            this.lblLookupCodeFormat.Text = AppResource.LBL_LOOKUP_CODE_FORMAT;
            this.lblNextNumber.Text = AppResource.LBL_NEXT_NUMBER;
            this.lblIncrementNextNumberBy.Text = AppResource.LBL_INCREMENT_NEXT_NUMBER_BY;
            this.lblSample1.Text = AppResource.LBL_SAMPLE1;
            this.lblSample2.Text = AppResource.LBL_SAMPLE2;
        }

        private void SetPropertyControl()
        {
            // Both limits come from the fields below, which are already 25 when the constructor
            // body runs; the step range of 1 to 10 matches the check in ValidateDataSaved.
            txtLookupCodeFormat.MaxLength = maxLengthLookupCode;
            txtNextNumber.MaxLength = maxLengthNextNumber;
            nubIncrementNextNumberBy.MinValue = 1;
            nubIncrementNextNumberBy.MaxValue = 10;
        }

        private void ResetData()
        {
            chkEnableUseAutoItemLookupCode.Checked = false;
            txtLookupCodeFormat.Text = string.Empty;
            txtNextNumber.Text = "0";
            // The step rests at its minimum of 1 and not 0, so the second sample always differs
            // from the first.
            nubIncrementNextNumberBy.Value = nubIncrementNextNumberBy.MinValue;
            lblSamplePreview1.Text = string.Empty;
            lblSamplePreview2.Text = string.Empty;
        }
        /// <summary>
        /// Also caps the length of the generated sample codes in ValidateDataSaved, not only what
        /// can be typed.
        /// </summary>
        private int maxLengthLookupCode = 25;
        private int maxLengthNextNumber = 25;

        /// <summary>
        /// Hides record navigation, the second and third save buttons and REFRESH, leaving SAVE1 as
        /// the visible save action, then sets the captions from resources.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;


            _toolBar.Tools["SAVE1"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE1;
            _toolBar.Tools["REFRESH"].SharedProps.Caption = AppResource.LBL_REFRESH;
            _toolBar.Tools["CLOSE"].SharedProps.Caption = AppResource.CMD_CLOSE;
            _toolBar.Tools["NEW"].SharedProps.Caption = AppResource.LBL_NEW;
            _toolBar.Tools["DELETE"].SharedProps.Caption = AppResource.ATN_Delete;
            return true;
        }

        /// <summary>
        /// Hides the ribbon navigation group whatever the action or ID, and always reports success.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            var result = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            result = true;

            return result;
        }

        /// <summary>
        /// Starts the data access session and copies the stored settings into the controls;
        /// failures go to the caller.
        /// </summary>
        public bool LoadConfig()
        {
            var result = false;
            try
            {
                DataAccess.InitSession(Global.Session);
                chkEnableUseAutoItemLookupCode.Checked = Global.Session.Store.useAutonumberConfig;
                txtLookupCodeFormat.Text = Global.Session.Store.NumberFormat;
                txtNextNumber.Text = Global.Session.Store.NextNumber;
                // A stored step below the editor minimum is raised to it; for example, a stored 0
                // becomes 1.
                nubIncrementNextNumberBy.Value = Global.Session.Store.IncrementNextNumberBy < Convert.ToInt32(nubIncrementNextNumberBy.MinValue) ? nubIncrementNextNumberBy.MinValue : Global.Session.Store.IncrementNextNumberBy;
                result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion Function

        private void frmItemSettings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape disposes the form and then closes it.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Dispose();
                Close();
            }
        }

        private void txtNextNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Lets through only digits, backspace and '.'; a '.' passes this filter, but
                // "12.5" then fails the integer parse, so the samples go blank and saving is
                // refused.
                e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar.Equals('\b') || e.KeyChar.Equals('.'));
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        
        /// <summary>
        /// Builds two sample codes: the format with its trailing placeholders removed, followed by
        /// the next number and by the next number plus the step, each zero-padded to the
        /// placeholder count. The count returned by CommonHelper.GetNumberSubStringFromRight for
        /// '#' sets both how many trailing characters are cut and the pad width. If it returns 5
        /// for "Auto#####" with next number 100 and step 1, the samples are "Auto00100" and
        /// "Auto00101".
        /// </summary>
        private void UpdateStringSample()
        {
            try
            {
                if (!loadedForm) return;
                // A blank format or number clears both samples.
                if (string.IsNullOrWhiteSpace(txtLookupCodeFormat.Text) || string.IsNullOrWhiteSpace(txtNextNumber.Text))
                {
                    lblSamplePreview1.Text = string.Empty;
                    lblSamplePreview2.Text = string.Empty;
                    return;
                }
                // Trims the text box itself, not just a copy, so the shown text matches what is
                // parsed.
                txtNextNumber.Text = txtNextNumber.Text.Trim();
                BigInteger long_NS = 0;
                // BigInteger allows next numbers longer than any fixed-size integer type, up to
                // the 25-character text limit.
                if (!BigInteger.TryParse(txtNextNumber.Text, out long_NS))
                {
                    lblSamplePreview1.Text = string.Empty;
                    lblSamplePreview2.Text = string.Empty;
                    return;
                }
                string stringTemp = txtLookupCodeFormat.Text.Trim();
                int intIncrease = Convert.ToInt32(nubIncrementNextNumberBy.Value);
                int intCountDigit = CommonHelper.GetNumberSubStringFromRight(symbolHashtag, stringTemp);
                // A count of zero gives no digit positions, so no sample is shown.
                if (intCountDigit == 0)
                {
                    lblSamplePreview1.Text = string.Empty;
                    lblSamplePreview2.Text = string.Empty;
                    return;
                }
                string strFormat = stringTemp.Substring(0, stringTemp.Length - intCountDigit);
                // PadLeft never truncates, so a number wider than the placeholders is shown in
                // full; for example, a width of 3 with 12345 gives "Auto12345".
                lblSamplePreview1.Text = strFormat + long_NS.ToString().PadLeft(intCountDigit, charPadLeft);
                lblSamplePreview2.Text = strFormat + (long_NS + intIncrease).ToString().PadLeft(intCountDigit, charPadLeft);
            }
            catch (Exception ex)
            {
                // Clears the samples so no stale code stays visible, then rethrows to the
                // ValueChanged handler that called it.
                lblSamplePreview1.Text = string.Empty;
                lblSamplePreview2.Text = string.Empty;
                throw ex;
            }
        }

        /// <summary>
        /// This handler and the two below it rebuild the samples when the format, the next number
        /// or the step changes, and send any error to GlobalRMS.HandleError.
        /// </summary>
        private void txtLookupCodeFormat_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateStringSample();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void txtNextNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateStringSample();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void nubIncrementNextNumberBy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateStringSample();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// The placeholder character that the format must end with and that is counted from the
        /// right.
        /// </summary>
        private string symbolHashtag = "#";
        /// <summary>
        /// The character that left-pads the number to the placeholder width.
        /// </summary>
        private char charPadLeft = '0';
        #region Event
        /// <summary>
        /// Sends toolbar keys to reload, save or close; other keys are ignored, and errors go to
        /// GlobalRMS.HandleError.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "REFRESH":
                        LoadConfig();
                        break;
                    case "SAVE1":
                        SaveData();
                        break;
                    case "CLOSE":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #endregion

        #region Function
        /// <summary>
        /// Checks the input only while automatic codes are enabled; with the box cleared, any
        /// format, number and step are accepted.
        /// </summary>
        private bool ValidateDataSaved()
        {
            try
            {
                if (chkEnableUseAutoItemLookupCode.Checked)
                {
                    #region Validate Lookup Code Format
                    if (string.IsNullOrWhiteSpace(txtLookupCodeFormat.Text))
                    {
                        MessageBox.Show(AppResource.VAL_LOOKUP_CODE_FORMAT_BLANK, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtLookupCodeFormat.Focus();
                        return false;
                    }

                    string stringTemp = txtLookupCodeFormat.Text.Trim();
                    // Safe to index the last character here because the blank check above ensures
                    // the trimmed text has at least one character.
                    if (!stringTemp.Substring(stringTemp.Length - 1, 1).Equals(symbolHashtag))
                    {
                        MessageBox.Show(AppResource.LOOKUP_CODE_FORMAT_IS_NOT_A_VALID_STRING, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtLookupCodeFormat.Focus();
                        return false;
                    }
                    #endregion
                    #region Validate Next Number                    
                    if (string.IsNullOrWhiteSpace(txtNextNumber.Text))
                    {
                        // A blank next number is saved as "0", not rejected.
                        txtNextNumber.Text = "0";
                    }
                    else
                    {
                        BigInteger bigTemp = 0;
                        if (!BigInteger.TryParse(txtNextNumber.Text.Trim(), out bigTemp))
                        {
                            MessageBox.Show(AppResource.NEXT_NUMBER_IS_NOT_A_VALID_NUMBER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNextNumber.Focus();
                            return false;
                        }
                        if (bigTemp < 0)
                        {
                            MessageBox.Show(AppResource.NEXT_NUMBER_IS_NOT_A_VALID_NUMBER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNextNumber.Focus();
                            return false;
                        }
                        // Writes back the parsed form, so "0042" is stored as "42".
                        txtNextNumber.Text = bigTemp.ToString();
                    }
                    #endregion
                    #region Validate Increment Next Number By
                    // Keeps the step within 1 to 10, the same range the editor is given.
                    if (Convert.ToInt32(nubIncrementNextNumberBy.Value) < 1 || Convert.ToInt32(nubIncrementNextNumberBy.Value) > 10)
                    {
                        MessageBox.Show(AppResource.INCREMENT_NEXT_NUMBER_BY_IS_NOT_A_VALID_NUMBER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Focus goes to the next number box even for step and length errors.
                        txtNextNumber.Focus();
                        return false;
                    }
                    // Uses the sample labels as the real generated codes; for example, a
                    // 20-character prefix with six digit positions gives 26 characters, which
                    // exceeds 25 and is refused.
                    if (lblSamplePreview1.Text.Length > maxLengthLookupCode || lblSamplePreview2.Text.Length > maxLengthLookupCode)
                    {
                        MessageBox.Show(AppResource.ITEM_LOOKUP_CODES_CANNOT_EXCEED_25_CHARACTERS, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNextNumber.Focus();
                        return false;

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Copies the trimmed control values into config; this runs after validation, so the next
        /// number is already normalized.
        /// </summary>
        private void GetDataSaved()
        {
            config.useAutonumberConfig = chkEnableUseAutoItemLookupCode.Checked;
            config.NumberFormat = txtLookupCodeFormat.Text.Trim();
            config.NextNumber = txtNextNumber.Text.Trim();
            config.IncrementNextNumberBy = Convert.ToInt32(nubIncrementNextNumberBy.Value);
        }

        /// <summary>
        /// Validation runs before the connection opens, so invalid input never reaches the
        /// database. On commit, DialogResult is set to OK, which closes the form when it is shown
        /// as a dialog. On any failure, the transaction is rolled back and DialogResult is set to
        /// None, which keeps the form open. Validation messages go to HandleValidation; other
        /// errors go to HandleError.
        /// </summary>
        private void SaveData()
        {
            try
            {
                if (!ValidateDataSaved()) return;
                using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    var cmd = new CommandConfiguration();
                    SqlTransaction tran = null;
                    con.Open();
                    tran = con.BeginTransaction();
                    try
                    {
                        GetDataSaved();
                        // The write uses the open transaction, so it takes effect only if Commit
                        // is reached.
                        cmd.InsertItemSettings(tran, config);
                        tran.Commit();
                        con.Close();
                        this.DialogResult = DialogResult.OK;
                    }
                    catch (ValidationException v)
                    {
                        tran.Rollback();
                        con.Close();
                        GlobalRMS.HandleValidation(v.Message);

                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    catch (InvalidOperationException ex)
                    {
                        tran.Rollback();
                        con.Close();
                        GlobalRMS.HandleError(this, ex);

                        this.DialogResult = DialogResult.None;
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        con.Close();
                        GlobalRMS.HandleError(this, ex);

                        this.DialogResult = DialogResult.None;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
