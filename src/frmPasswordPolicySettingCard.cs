/*
 * Shows and edits the password policy settings (expiration, history reuse, account lockout and
 * complexity) in a card form, then writes them to the database in one SQL transaction.
 * LoadPasswordPolicy copies the session Store's values into the editors. Each editor's Validating
 * handler checks it against a pair of range constants and cancels the focus change on bad input.
 * The three complexity counters also recompute the shared PasswordLength field and raise the
 * minimum-length editor to match. Saving runs SavePasswordPolicySettings, which rechecks the
 * checked groups, copies every editor into the shared config object with FillObject, and only then
 * passes it to SaveData inside the transaction.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card form built on frmBaseCard that fills the InitForm, InitRecord, SaveRecord and
    /// GetManagerRightKey overrides for the password policy screen.
    /// </summary>
    public class frmPasswordPolicySettingCard : frmBaseCard
    {
        #region Constants
        /// <summary>
        /// Each Min/Max pair is an inclusive range for one editor, used both in the range test and
        /// as the two arguments formatted into that editor's message.
        /// </summary>
        const int Min_PasswordAge = 2;
        const int Max_PasswordAge = 999;

        /// <summary>
        /// The reminder tops out one below the maximum age because the handlers require the
        /// reminder to be strictly less than the maximum age (age 999 allows a reminder of at most
        /// 998).
        /// </summary>
        const int Min_ShowReminder = 1;
        const int Max_ShowReminder = 998;

        const int Min_FailLogonAttempts = 1;
        const int Max_FailLogonAttempts = 5;

        /// <summary>
        /// Lockout period is in minutes, so 1440 allows up to 24 hours.
        /// </summary>
        const int Min_LockOutPeriod_Min = 1;
        const int Max_LockOutPeriod_Min = 1440;

        const int Min_PasswordLength = 4;
        const int Max_PasswordLength = 12;

        /// <summary>
        /// One range serves all three complexity counters (uppercase, digits, special), so their
        /// sum is at most 3+3+3 = 9, below Max_PasswordLength.
        /// </summary>
        const int Min_letterschars = 0;
        const int Max_letterschars = 3;

        const int Min_NoOfPassSave = 0;
        const int Max_NoOfPassSave = 100;
        #endregion

        /// <summary>
        /// Sum of the three complexity counters, set only by Calculate_Password_length;
        /// txtMinPassLength_Validating uses it as the lower bound for the minimum length. It stays
        /// 0 until a counter's ValueChanged handler reaches the recalculation.
        /// </summary>
        private int PasswordLength; 

        private Infragistics.Win.Misc.UltraGroupBox grpPasswordExpiration;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtShowReminder;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPasswordMaxAge;
        private Infragistics.Win.Misc.UltraLabel lblShowReminder;
        private Infragistics.Win.Misc.UltraLabel lblPasswordMaxAge;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPasswordExpiryPeriodically;

        private Infragistics.Win.Misc.UltraGroupBox grpPasswordHistory;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPasswordNum;
        private Infragistics.Win.Misc.UltraLabel lblPasswordNum;

        private Infragistics.Win.Misc.UltraGroupBox grpAccountLockout;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLockOutPeriod;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtFailLogonAttempts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAccountLockOut;
        private Infragistics.Win.Misc.UltraLabel lblLockOutPeriod;
        private Infragistics.Win.Misc.UltraLabel lblFailLogonAttempts;

        private Infragistics.Win.Misc.UltraGroupBox grpPasswordComplexity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMinPassLength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnforcePassComplexity;
        private Infragistics.Win.Misc.UltraLabel lblMinPassLength;
        private Infragistics.Win.Misc.UltraLabel lblRequ_SpecialCharacter;
        private Infragistics.Win.Misc.UltraLabel lblRequ_NumericDigit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRequ_UpperCaseLetter;
        private Infragistics.Win.Misc.UltraLabel lblRequ_UpperCaseLetter;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRequ_SpecialCharacter;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRequ_NumericDigit;
        /// <summary>
        /// Single settings object reused across saves; FillObject overwrites all of its password
        /// fields before each SaveData call.
        /// </summary>
        private MELDADEX.RMSPOP.DB.clsConfiguration config = new MELDADEX.RMSPOP.DB.clsConfiguration();
        #region | Security Manager Right |
        /// <summary>
        /// Ties this card to the password-policy right under Setup.PeopleAndSecurity.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                return MELDADEX.APP.Common.ManagerRights.Setup.PeopleAndSecurity.PASSWORD_POLICY;
            }
        }
        #endregion


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because every handler below is attached to a control
        /// it creates.
        /// </summary>
        public frmPasswordPolicySettingCard()
        {
            InitializeComponent();
            // InitForm and LoadPasswordPolicy hide the NAV group again.
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            
            chkPasswordExpiryPeriodically.CheckedChanged += new EventHandler(chkPasswordExpiryPeriodically_CheckedChanged);
            chkAccountLockOut.CheckedChanged += new EventHandler(chkAccountLockOut_CheckedChanged);
            chkEnforcePassComplexity.CheckedChanged += new EventHandler(chkEnforcePassComplexity_CheckedChanged);

            txtPasswordMaxAge.Validating += new CancelEventHandler(txtPasswordMaxAge_Validating);
            txtShowReminder.Validating += new CancelEventHandler(txtShowReminder_Validating);
            txtFailLogonAttempts.Validating += new CancelEventHandler(txtFailLogonAttempts_Validating);
            txtLockOutPeriod.Validating += new CancelEventHandler(txtLockOutPeriod_Validating);
            txtMinPassLength.Validating += new CancelEventHandler(txtMinPassLength_Validating);
            txtRequ_UpperCaseLetter.Validating += new CancelEventHandler(txtRequ_UpperCaseLetter_Validating);
            txtRequ_NumericDigit.Validating += new CancelEventHandler(txtRequ_NumericDigit_Validating);
            txtRequ_SpecialCharacter.Validating += new CancelEventHandler(txtRequ_SpecialCharacter_Validating);
            // The counters get ValueChanged as well as Validating, so the minimum length is kept
            // in step while the user changes a counter, not only when focus leaves it.
            txtRequ_UpperCaseLetter.ValueChanged += new EventHandler(txtRequ_UpperCaseLetter_ValueChanged);
            txtRequ_NumericDigit.ValueChanged += new EventHandler(txtRequ_NumericDigit_ValueChanged);
            txtRequ_SpecialCharacter.ValueChanged += new EventHandler(txtRequ_SpecialCharacter_ValueChanged);
            txtPasswordNum.Validating += new CancelEventHandler(txtPasswordNum_Validating);
        }
        /// <summary>
        /// Setting e.Cancel keeps focus in the editor until the history count is within 0..100.
        /// </summary>
        private void txtPasswordNum_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtPasswordNum.Value) < Min_NoOfPassSave || Convert.ToInt32(txtPasswordNum.Value) > Max_NoOfPassSave)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_NOPASSWORDSAVE, Min_NoOfPassSave, Max_NoOfPassSave));
                e.Cancel = true;
                txtPasswordNum.Focus();
            }
        }

        /// <summary>
        /// The three counter validators differ only in their editor and message; all use the 0..3
        /// range.
        /// </summary>
        private void txtRequ_SpecialCharacter_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtRequ_SpecialCharacter.Value) < Min_letterschars || Convert.ToInt32(txtRequ_SpecialCharacter.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_REQUIRED_SPECIALCHARACTER, Min_letterschars, Max_letterschars));
                e.Cancel = true;
                txtRequ_SpecialCharacter.Focus();
            }
        }

        private void txtRequ_NumericDigit_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtRequ_NumericDigit.Value) < Min_letterschars || Convert.ToInt32(txtRequ_NumericDigit.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_REQUIRED_NUMRICDIGIT, Min_letterschars, Max_letterschars));
                e.Cancel = true;
                txtRequ_NumericDigit.Focus();
            }
        }

        private void txtRequ_UpperCaseLetter_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtRequ_UpperCaseLetter.Value) < Min_letterschars || Convert.ToInt32(txtRequ_UpperCaseLetter.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_REQUIRED_UPPERCASELETTERNO, Min_letterschars, Max_letterschars));
                e.Cancel = true;
                txtRequ_UpperCaseLetter.Focus();
            }
        }

        /// <summary>
        /// Checks the range first, then the pair rule that the reminder is strictly less than the
        /// maximum age: age 30 with reminder 30 is rejected, reminder 29 passes. The reminder
        /// handler applies the same pair rule, so the pair is checked whichever editor the user
        /// leaves.
        /// </summary>
        private void txtPasswordMaxAge_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtPasswordMaxAge.Value) < Min_PasswordAge || Convert.ToInt32(txtPasswordMaxAge.Value) > Max_PasswordAge)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_PASSWORD_AGE_LIMIT, Min_PasswordAge, Max_PasswordAge));
                e.Cancel = true;
                txtPasswordMaxAge.Focus();
            }
            else if (!(Convert.ToInt32(txtShowReminder.Value) < Convert.ToInt32(txtPasswordMaxAge.Value)))
            {
                Dialog.HandleValidation(AppResource.MSG_REMINDERPERIOD_MAXAGE_VAL);
                e.Cancel = true;
                txtPasswordMaxAge.Focus();
            }
        }

        /// <summary>
        /// Range 1..998 first, then the same reminder-below-maximum-age rule as the max age
        /// handler.
        /// </summary>
        private void txtShowReminder_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtShowReminder.Value) < Min_ShowReminder || Convert.ToInt32(txtShowReminder.Value) > Max_ShowReminder)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_PASSWORD_REMINDER_LIMIT, Min_ShowReminder, Max_ShowReminder));
                e.Cancel = true;
                txtShowReminder.Focus();
            }
            else if (!(Convert.ToInt32(txtShowReminder.Value) < Convert.ToInt32(txtPasswordMaxAge.Value)))
            {

                Dialog.HandleValidation(AppResource.MSG_REMINDERPERIOD_MAXAGE_VAL);
                e.Cancel = true;
                txtShowReminder.Focus();
            }

        }

        /// <summary>
        /// Allows 1 to 5 failed logon attempts.
        /// </summary>
        private void txtFailLogonAttempts_Validating(object sender, CancelEventArgs e)
        {
            if (Convert.ToInt32(txtFailLogonAttempts.Value) < Min_FailLogonAttempts || Convert.ToInt32(txtFailLogonAttempts.Value) > Max_FailLogonAttempts)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_LOGON_ATTEMPTS, Min_FailLogonAttempts, Max_FailLogonAttempts));
                e.Cancel = true;
                txtFailLogonAttempts.Focus();
            }
        }

        /// <summary>
        /// LockOutPeriod_Validating runs before the checkbox test, so its message appears whenever
        /// the value is out of range. The cancel and the reset happen only while lockout is
        /// checked.
        /// </summary>
        private void txtLockOutPeriod_Validating(object sender, CancelEventArgs e)
        {
            if (!LockOutPeriod_Validating() && chkAccountLockOut.Checked)
            {
                e.Cancel = true;
                // 1 equals Min_LockOutPeriod_Min, so the editor returns to the lowest allowed
                // period.
                txtLockOutPeriod.Value = 1;
                txtLockOutPeriod.Focus();
            }
        }

        /// <summary>
        /// Save-time check of both expiration ranges, called only when expiry is checked. It stops
        /// at the first failure after showing its message and does not repeat the
        /// reminder-below-maximum-age rule.
        /// </summary>
        private bool ValidatePasswordExpirationInformation()
        {
            if (Convert.ToInt32(txtPasswordMaxAge.Value) < Min_PasswordAge || Convert.ToInt32(txtPasswordMaxAge.Value) > Max_PasswordAge)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_PASSWORD_AGE_LIMIT, Min_PasswordAge, Max_PasswordAge));
                return false;
            }

            if (Convert.ToInt32(txtShowReminder.Value) < Min_ShowReminder || Convert.ToInt32(txtShowReminder.Value) > Max_ShowReminder)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_PASSWORD_REMINDER_LIMIT, Min_ShowReminder, Max_ShowReminder));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Used by the lockout Validating handler and by the save path. It shows the range message
        /// and returns false outside 1..1440.
        /// </summary>
        private bool LockOutPeriod_Validating()
        {
            if (Convert.ToInt32(txtLockOutPeriod.Value) < Min_LockOutPeriod_Min || Convert.ToInt32(txtLockOutPeriod.Value) > Max_LockOutPeriod_Min)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_LOCKOUT_PERIOD, Min_LockOutPeriod_Min, Max_LockOutPeriod_Min));
                return false;
            }
            return true;
        }



        /// <summary>
        /// Rejects a length outside 4..12 or below the counters' sum. With counters 3+2+2,
        /// PasswordLength is 7, so entering 5 (or 13) shows a 7..12 message and resets the editor
        /// to 7. When PasswordLength is under 4 the reset goes to 4 instead.
        /// </summary>
        private void txtMinPassLength_Validating(object sender, CancelEventArgs e)
        {
            if (!(Convert.ToInt32(txtMinPassLength.Value) >= Min_PasswordLength && Convert.ToInt32(txtMinPassLength.Value) <= Max_PasswordLength) || Convert.ToInt32(txtMinPassLength.Value) < PasswordLength)
            {
                if (PasswordLength == 0 || PasswordLength < Min_PasswordLength)
                {
                    Dialog.HandleValidation(string.Format(AppResource.MSG_PASS_LIMIT, Min_PasswordLength, Max_PasswordLength));
                    txtMinPassLength.Value = Min_PasswordLength;
                    e.Cancel = true;
                }
                else
                {
                    Dialog.HandleValidation(string.Format(AppResource.MSG_PASS_LIMIT, PasswordLength, Max_PasswordLength));
                    e.Cancel = true;
                    txtMinPassLength.Value = PasswordLength;
                    txtMinPassLength.Focus();
                }
            }
        }

        /// <summary>
        /// ValueChanged cannot be cancelled, so an out-of-range counter only shows the message and
        /// takes focus. PasswordLength is recalculated only for values within 0..3.
        /// </summary>
        private void txtRequ_SpecialCharacter_ValueChanged(object sender, EventArgs e)
        {

            if (Convert.ToInt32(txtRequ_SpecialCharacter.Value) < Min_letterschars || Convert.ToInt32(txtRequ_SpecialCharacter.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_REQUIRED_SPECIALCHARACTER, Min_letterschars, Max_letterschars));
                txtRequ_SpecialCharacter.Focus();
            }
            else
                Calculate_Password_length();
        }
        private void txtRequ_NumericDigit_ValueChanged(object sender, EventArgs e)
        {

            if (Convert.ToInt32(txtRequ_NumericDigit.Value) < Min_letterschars || Convert.ToInt32(txtRequ_NumericDigit.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(string.Format(AppResource.MSG_REQUIRED_NUMRICDIGIT, Min_letterschars, Max_letterschars), Min_letterschars, Max_letterschars));
                txtRequ_NumericDigit.Focus();
            }
            else
                Calculate_Password_length();
        }
        private void txtRequ_UpperCaseLetter_ValueChanged(object sender, EventArgs e)
        {

            if (Convert.ToInt32(txtRequ_UpperCaseLetter.Value) < Min_letterschars || Convert.ToInt32(txtRequ_UpperCaseLetter.Value) > Max_letterschars)
            {
                Dialog.HandleValidation(string.Format(AppResource.MSG_REQUIRED_UPPERCASELETTERNO, Min_letterschars, Max_letterschars));
                txtRequ_UpperCaseLetter.Focus();
            }
            else
                Calculate_Password_length();
        }




        /// <summary>
        /// Each checkbox handler only toggles the Enabled state of its group's editors.
        /// </summary>
        private void chkEnforcePassComplexity_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisable_PasswordComplexity(chkEnforcePassComplexity.Checked);
        }

        private void chkAccountLockOut_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisable_AccountLockOut(chkAccountLockOut.Checked);
        }

        private void chkPasswordExpiryPeriodically_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisable_PasswordExpiration(chkPasswordExpiryPeriodically.Checked);
        }

        /// <summary>
        /// Leaves SAVE1 and CLOSE as the visible actions by hiding record navigation, the other
        /// save tools and REFRESH, then applies the resource captions.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            ultraTB.Ribbon.Tabs["HOME"].Groups["SAVE"].Caption = AppResource.TOOL_RIBBON_SAVE;
            _toolBar.Tools["SAVE1"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE1;
            _toolBar.Tools["CLOSE"].SharedProps.Caption = AppResource.CMD_CLOSE;

            ultraTB.Ribbon.Tabs["HOME"].Caption = AppResource.LBL_HOME;
            return true;
        }

        /// <summary>
        /// These helpers change only Enabled. Disabled editors keep their values, and FillObject
        /// still saves them.
        /// </summary>
        private void EnableDisable_PasswordExpiration(bool _EnbDisb)
        {
            txtPasswordMaxAge.Enabled = _EnbDisb;
            txtShowReminder.Enabled = _EnbDisb;
        }
        /// <summary>
        /// The history group has no checkbox, so only InitRecord calls this helper.
        /// </summary>
        private void EnableDisable_PasswordHistory(bool _EnbDisb)
        {
            txtPasswordNum.Enabled = _EnbDisb;
        }
        private void EnableDisable_AccountLockOut(bool _EnbDisb)
        {
            txtFailLogonAttempts.Enabled = _EnbDisb;
            txtLockOutPeriod.Enabled = _EnbDisb;
        }
        private void EnableDisable_PasswordComplexity(bool _EnbDisb)
        {
            txtMinPassLength.Enabled = _EnbDisb;
            txtRequ_UpperCaseLetter.Enabled = _EnbDisb;
            txtRequ_NumericDigit.Enabled = _EnbDisb;
            txtRequ_SpecialCharacter.Enabled = _EnbDisb;
        }

        /// <summary>
        /// Each counter is 0..3, so the sum is 0..9. A sum under 4 forces the minimum length to 4
        /// even if it was higher: counters 1+1+0 with minimum 10 give 4. Otherwise the minimum
        /// rises to the sum unless it is already larger: sum 8 turns 6 into 8 and leaves 10 as it
        /// is.
        /// </summary>
        private void Calculate_Password_length()
        {
            PasswordLength = Convert.ToInt32(txtRequ_UpperCaseLetter.Value) + Convert.ToInt32(txtRequ_NumericDigit.Value) + Convert.ToInt32(txtRequ_SpecialCharacter.Value);

            if (PasswordLength < Min_PasswordLength)
                txtMinPassLength.Value = Min_PasswordLength;
            else
            {
                // This branch assigns the editor's own value, leaving a minimum above the sum
                // unchanged.
                if (Convert.ToInt32(txtMinPassLength.Value) > PasswordLength)
                    txtMinPassLength.Value = txtMinPassLength.Value;
                else
                    txtMinPassLength.Value = PasswordLength;
            }
            // With every counter at least 1 and the sum still under 4, the only case is 1+1+1 = 3.
            // Focus then moves to the minimum-length editor.
            if (PasswordLength < Min_PasswordLength && (Convert.ToInt32(txtRequ_UpperCaseLetter.Value) != 0 && Convert.ToInt32(txtRequ_NumericDigit.Value) != 0 && Convert.ToInt32(txtRequ_SpecialCharacter.Value) != 0))
            {


                txtMinPassLength.Focus();
            }

        }


        /// <summary>
        /// Ignores action and ID. It sets the resource labels and starts with only the history
        /// editor enabled. If LoadPasswordPolicy later checks a box, that box's CheckedChanged
        /// handler re-enables its group.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            try
            {
                // Any exception from these calls is rethrown to the caller.
                AssignLabel();
                EnableDisable_PasswordExpiration(false);
                EnableDisable_PasswordHistory(true);
                EnableDisable_AccountLockOut(false);
                EnableDisable_PasswordComplexity(false);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Replaces the designer's built-in English texts with AppResource strings, group boxes
        /// first and then each checkbox and label.
        /// </summary>
        private void AssignLabel()
        {
            this.Text = AppResource.LBL_PASSWORD_POLICY_SETTING;
            //Password Expiration
            grpPasswordExpiration.Text = AppResource.LBL_PASS_EXPIRATION;
            //PassWord History
            grpPasswordHistory.Text = AppResource.LBL_PASSHISTORY_PREVENTREUSE;
            //Account Lockout
            grpAccountLockout.Text = AppResource.LBL_ACCOUNTLOCKOUT;
            //Password Complexity
            grpPasswordComplexity.Text = AppResource.LBL_PASS_COMPLEXITY;

            //Password Expiration
            chkPasswordExpiryPeriodically.Text = AppResource.LBL_PASS_EXPIRE_PERIODICALLY;
            lblPasswordMaxAge.Text = AppResource.LBL_PASS_MAX_AGE;
            lblShowReminder.Text = AppResource.LBL_SHOWREMINDER;

            //PassWord History
            lblPasswordNum.Text = AppResource.LBL_NUMBEROFPASS_SAVE;

            //Account Lockout
            chkAccountLockOut.Text = AppResource.LBL_USE_ACCOUNTLOCKOUT;
            lblFailLogonAttempts.Text = AppResource.LBL_LOGONATTEMPT_FAIL;
            lblLockOutPeriod.Text = AppResource.LBL_LOCKOUT_PERIOD;

            //Password Complexity
            chkEnforcePassComplexity.Text = AppResource.LBL_PASSWORD_COMPLEXITY;
            lblMinPassLength.Text = AppResource.LBL_PASS_MAXLENGTH;
            lblRequ_UpperCaseLetter.Text = AppResource.LBL_REQUIRED_UPPERCASELETTER;
            lblRequ_NumericDigit.Text = AppResource.LBL_REQUIRED_NUMDIGIT;
            lblRequ_SpecialCharacter.Text = AppResource.LBL_REQUIRED_SPECIALCHAR;
        }

        /// <summary>
        /// The action argument is not used; every save goes through the same path.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            return SavePasswordPolicySettings();
        }

        /// <summary>
        /// Copies each Store setting from the session into the form, assigning numbers as strings
        /// through ToString. Exceptions are caught and ignored, so it returns true whether or not
        /// the copy finished.
        /// </summary>
        public bool LoadPasswordPolicy()
        {
            bool _Result = false;
            // assign to form control 
            try
            {
                DataAccess.InitSession((SessionRMS)Global.Session);
                if (((SessionRMS)Global.Session).Store.PasswordExpireCheck)
                    chkPasswordExpiryPeriodically.Checked = true;
                else
                    chkPasswordExpiryPeriodically.Checked = false;

                txtPasswordMaxAge.Value = ((SessionRMS)Global.Session).Store.PasswordWillExpire.ToString();
                txtShowReminder.Value = ((SessionRMS)Global.Session).Store.ReminderPeriod.ToString();
                txtPasswordNum.Value = ((SessionRMS)Global.Session).Store.KeepPasswordHistory.ToString();
                if (((SessionRMS)Global.Session).Store.AccountLockedCheck)
                    chkAccountLockOut.Checked = true;
                else
                    chkAccountLockOut.Checked = false;
                txtFailLogonAttempts.Value = ((SessionRMS)Global.Session).Store.LockOutAttempts.ToString();
                txtLockOutPeriod.Value = ((SessionRMS)Global.Session).Store.LockOutPeriod.ToString();
                if (((SessionRMS)Global.Session).Store.ComplexityRequired)
                    chkEnforcePassComplexity.Checked = true;
                else
                    chkEnforcePassComplexity.Checked = false;
                // The counters are set before txtMinPassLength, so the stored minimum length (or
                // 4) is applied after any raise made by the counters' ValueChanged handlers.
                txtRequ_UpperCaseLetter.Value = ((SessionRMS)Global.Session).Store.NoOfUpperCase.ToString();
                txtRequ_NumericDigit.Value = ((SessionRMS)Global.Session).Store.NoOfNumeric.ToString();
                txtRequ_SpecialCharacter.Value = ((SessionRMS)Global.Session).Store.NoOfSpecialChar.ToString();
                // A stored length of 0 or less is shown as Min_PasswordLength (4).
                if (Convert.ToInt32(((SessionRMS)Global.Session).Store.PasswordLength) <= 0)
                    txtMinPassLength.Value = Min_PasswordLength;
                else
                    txtMinPassLength.Value = ((SessionRMS)Global.Session).Store.PasswordLength.ToString();

                _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            }
            catch (Exception)
            {
            }
            return _Result = true;
        }

        private void CheckValidation()
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the expiration and lockout ranges are rechecked here, and only when their checkbox
        /// is checked; the other editors rely on their Validating handlers. A false result or a
        /// failed write sets DialogResult to None so the card stays open, and both catch paths roll
        /// back.
        /// </summary>
        private bool SavePasswordPolicySettings()
        {
            if (chkPasswordExpiryPeriodically.Checked && !ValidatePasswordExpirationInformation())
            {
                return false;
            }
            if (chkAccountLockOut.Checked && !LockOutPeriod_Validating() )
                return false;

            // The using block disposes the connection even when an exception escapes before Close
            // is reached.
            using (SqlConnection connection = new SqlConnection(MELDADEX.RMSPOP.Forms.GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction tran = null;
                connection.Open();
                tran = connection.BeginTransaction();

                try
                {
                    CheckValidation();
                    // FillObject must come before SaveData because SaveData reads only the config
                    // object.
                    FillObject();
                    SaveData(tran);

                    tran.Commit();
                    connection.Close();
                    // Shown only after the commit succeeds; the message tells the user to restart
                    // for the changes to take effect.
                    GlobalRMS.HandleValidation(AppResource.MSG_RESTART_MANAGER_TO_EFFECTIVE_CHANGES);
                }
                catch (ValidationException ex)
                {
                    // Only a ValidationException shows its message to the user; any other
                    // exception is rolled back without a message.
                    GlobalRMS.HandleValidation(ex.Message);
                    tran.Rollback();
                    connection.Close();
                    this.DialogResult = DialogResult.None;
                    return false;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    connection.Close();
                    this.DialogResult = DialogResult.None;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies every checkbox and editor into config whatever its Enabled state. Convert.ToInt32
        /// turns each editor value into the integer stored.
        /// </summary>
        private void FillObject()
        {
            config.PasswordExpireCheck = chkPasswordExpiryPeriodically.Checked;
            config.PasswordWillExpire = Convert.ToInt32(txtPasswordMaxAge.Value);
            config.ReminderPeriod = Convert.ToInt32(txtShowReminder.Value);
            config.KeepPasswordHistory = Convert.ToInt32(txtPasswordNum.Value);
            config.AccountLockedCheck = chkAccountLockOut.Checked;
            config.LockOutAttempts = Convert.ToInt32(txtFailLogonAttempts.Value);
            config.LockOutPeriod = Convert.ToInt32(txtLockOutPeriod.Value);
            config.ComplexityRequired = chkEnforcePassComplexity.Checked;
            config.PasswordLength = Convert.ToInt32(txtMinPassLength.Value);
            config.NoOfUpperCase = Convert.ToInt32(txtRequ_UpperCaseLetter.Value);
            config.NoOfNumeric = Convert.ToInt32(txtRequ_NumericDigit.Value);
            config.NoOfSpecialChar = Convert.ToInt32(txtRequ_SpecialCharacter.Value);
        }

        /// <summary>
        /// Creates a new CommandConfiguration for each save and passes it the caller's transaction,
        /// so the insert commits or rolls back with it.
        /// </summary>
        private void SaveData(SqlTransaction tran)
        {
            CommandConfiguration CommandConfig = new CommandConfiguration();
            CommandConfig.InsertPasswordPolicy(tran, config);
        }

        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes, each holding its labels and numeric editors and, for three of
        /// them, a checkbox. The texts set here are defaults that AssignLabel replaces. ultraTB is
        /// inherited, so it is wrapped in BeginInit/EndInit with the form's own controls.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPasswordPolicySettingCard));
            this.grpPasswordExpiration = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtShowReminder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPasswordMaxAge = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblShowReminder = new Infragistics.Win.Misc.UltraLabel();
            this.lblPasswordMaxAge = new Infragistics.Win.Misc.UltraLabel();
            this.chkPasswordExpiryPeriodically = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grpPasswordHistory = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPasswordNum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPasswordNum = new Infragistics.Win.Misc.UltraLabel();
            this.grpAccountLockout = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtLockOutPeriod = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtFailLogonAttempts = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkAccountLockOut = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblLockOutPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.lblFailLogonAttempts = new Infragistics.Win.Misc.UltraLabel();
            this.grpPasswordComplexity = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRequ_SpecialCharacter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRequ_NumericDigit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRequ_SpecialCharacter = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequ_NumericDigit = new Infragistics.Win.Misc.UltraLabel();
            this.txtRequ_UpperCaseLetter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRequ_UpperCaseLetter = new Infragistics.Win.Misc.UltraLabel();
            this.txtMinPassLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkEnforcePassComplexity = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblMinPassLength = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordExpiration)).BeginInit();
            this.grpPasswordExpiration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShowReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordMaxAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPasswordExpiryPeriodically)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordHistory)).BeginInit();
            this.grpPasswordHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccountLockout)).BeginInit();
            this.grpAccountLockout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLockOutPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailLogonAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccountLockOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordComplexity)).BeginInit();
            this.grpPasswordComplexity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_SpecialCharacter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_NumericDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_UpperCaseLetter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinPassLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforcePassComplexity)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB.MenuSettings
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance30.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance30;
            appearance29.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance29;
            this.ultraTB.Ribbon.Visible = true;
            // 
            // ultraTB.ToolbarSettings
            // 
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // grpPasswordExpiration
            // 
            this.grpPasswordExpiration.Controls.Add(this.txtShowReminder);
            this.grpPasswordExpiration.Controls.Add(this.txtPasswordMaxAge);
            this.grpPasswordExpiration.Controls.Add(this.lblShowReminder);
            this.grpPasswordExpiration.Controls.Add(this.lblPasswordMaxAge);
            this.grpPasswordExpiration.Controls.Add(this.chkPasswordExpiryPeriodically);
            this.grpPasswordExpiration.Location = new System.Drawing.Point(16, 159);
            this.grpPasswordExpiration.Name = "grpPasswordExpiration";
            this.grpPasswordExpiration.Size = new System.Drawing.Size(401, 98);
            this.grpPasswordExpiration.TabIndex = 9;
            this.grpPasswordExpiration.Text = "Password Expiration";
            // 
            // txtShowReminder
            // 
            this.txtShowReminder.Location = new System.Drawing.Point(306, 69);
            this.txtShowReminder.Name = "txtShowReminder";
            this.txtShowReminder.PromptChar = ' ';
            this.txtShowReminder.Size = new System.Drawing.Size(60, 21);
            this.txtShowReminder.TabIndex = 2;
            // 
            // txtPasswordMaxAge
            // 
            this.txtPasswordMaxAge.Location = new System.Drawing.Point(306, 43);
            this.txtPasswordMaxAge.Name = "txtPasswordMaxAge";
            this.txtPasswordMaxAge.PromptChar = ' ';
            this.txtPasswordMaxAge.Size = new System.Drawing.Size(60, 21);
            this.txtPasswordMaxAge.TabIndex = 1;
            // 
            // lblShowReminder
            // 
            this.lblShowReminder.Location = new System.Drawing.Point(23, 69);
            this.lblShowReminder.Name = "lblShowReminder";
            this.lblShowReminder.Size = new System.Drawing.Size(277, 23);
            this.lblShowReminder.TabIndex = 2;
            this.lblShowReminder.Text = "Show reminder ( days before )";
            // 
            // lblPasswordMaxAge
            // 
            this.lblPasswordMaxAge.Location = new System.Drawing.Point(23, 43);
            this.lblPasswordMaxAge.Name = "lblPasswordMaxAge";
            this.lblPasswordMaxAge.Size = new System.Drawing.Size(277, 23);
            this.lblPasswordMaxAge.TabIndex = 1;
            this.lblPasswordMaxAge.Text = "Maximum age of password (days)";
            // 
            // chkPasswordExpiryPeriodically
            // 
            this.chkPasswordExpiryPeriodically.Location = new System.Drawing.Point(7, 20);
            this.chkPasswordExpiryPeriodically.Name = "chkPasswordExpiryPeriodically";
            this.chkPasswordExpiryPeriodically.Size = new System.Drawing.Size(293, 20);
            this.chkPasswordExpiryPeriodically.TabIndex = 0;
            this.chkPasswordExpiryPeriodically.Text = "Password expire periodically";
            // 
            // grpPasswordHistory
            // 
            this.grpPasswordHistory.Controls.Add(this.txtPasswordNum);
            this.grpPasswordHistory.Controls.Add(this.lblPasswordNum);
            this.grpPasswordHistory.Location = new System.Drawing.Point(16, 262);
            this.grpPasswordHistory.Name = "grpPasswordHistory";
            this.grpPasswordHistory.Size = new System.Drawing.Size(401, 61);
            this.grpPasswordHistory.TabIndex = 10;
            this.grpPasswordHistory.Text = "Password history to prevent reuse";
            // 
            // txtPasswordNum
            // 
            this.txtPasswordNum.Location = new System.Drawing.Point(306, 27);
            this.txtPasswordNum.Name = "txtPasswordNum";
            this.txtPasswordNum.PromptChar = ' ';
            this.txtPasswordNum.Size = new System.Drawing.Size(60, 21);
            this.txtPasswordNum.TabIndex = 0;
            // 
            // lblPasswordNum
            // 
            this.lblPasswordNum.Location = new System.Drawing.Point(23, 27);
            this.lblPasswordNum.Name = "lblPasswordNum";
            this.lblPasswordNum.Size = new System.Drawing.Size(277, 23);
            this.lblPasswordNum.TabIndex = 0;
            this.lblPasswordNum.Text = "Number of password to save";
            // 
            // grpAccountLockout
            // 
            this.grpAccountLockout.Controls.Add(this.txtLockOutPeriod);
            this.grpAccountLockout.Controls.Add(this.txtFailLogonAttempts);
            this.grpAccountLockout.Controls.Add(this.chkAccountLockOut);
            this.grpAccountLockout.Controls.Add(this.lblLockOutPeriod);
            this.grpAccountLockout.Controls.Add(this.lblFailLogonAttempts);
            this.grpAccountLockout.Location = new System.Drawing.Point(16, 328);
            this.grpAccountLockout.Name = "grpAccountLockout";
            this.grpAccountLockout.Size = new System.Drawing.Size(401, 97);
            this.grpAccountLockout.TabIndex = 11;
            this.grpAccountLockout.Text = "Account lockout";
            // 
            // txtLockOutPeriod
            // 
            this.txtLockOutPeriod.Location = new System.Drawing.Point(306, 71);
            this.txtLockOutPeriod.Name = "txtLockOutPeriod";
            this.txtLockOutPeriod.PromptChar = ' ';
            this.txtLockOutPeriod.Size = new System.Drawing.Size(60, 21);
            this.txtLockOutPeriod.TabIndex = 2;
            // 
            // txtFailLogonAttempts
            // 
            this.txtFailLogonAttempts.Location = new System.Drawing.Point(306, 45);
            this.txtFailLogonAttempts.Name = "txtFailLogonAttempts";
            this.txtFailLogonAttempts.PromptChar = ' ';
            this.txtFailLogonAttempts.Size = new System.Drawing.Size(60, 21);
            this.txtFailLogonAttempts.TabIndex = 1;
            // 
            // chkAccountLockOut
            // 
            this.chkAccountLockOut.Location = new System.Drawing.Point(7, 19);
            this.chkAccountLockOut.Name = "chkAccountLockOut";
            this.chkAccountLockOut.Size = new System.Drawing.Size(213, 20);
            this.chkAccountLockOut.TabIndex = 0;
            this.chkAccountLockOut.Text = "Use account lockout";
            // 
            // lblLockOutPeriod
            // 
            this.lblLockOutPeriod.Location = new System.Drawing.Point(23, 71);
            this.lblLockOutPeriod.Name = "lblLockOutPeriod";
            this.lblLockOutPeriod.Size = new System.Drawing.Size(277, 20);
            this.lblLockOutPeriod.TabIndex = 1;
            this.lblLockOutPeriod.Text = "Lockout period (minutes)";
            // 
            // lblFailLogonAttempts
            // 
            this.lblFailLogonAttempts.Location = new System.Drawing.Point(23, 45);
            this.lblFailLogonAttempts.Name = "lblFailLogonAttempts";
            this.lblFailLogonAttempts.Size = new System.Drawing.Size(277, 20);
            this.lblFailLogonAttempts.TabIndex = 0;
            this.lblFailLogonAttempts.Text = "Fail logon attempts allowed";
            // 
            // grpPasswordComplexity
            // 
            this.grpPasswordComplexity.Controls.Add(this.txtRequ_SpecialCharacter);
            this.grpPasswordComplexity.Controls.Add(this.txtRequ_NumericDigit);
            this.grpPasswordComplexity.Controls.Add(this.lblRequ_SpecialCharacter);
            this.grpPasswordComplexity.Controls.Add(this.lblRequ_NumericDigit);
            this.grpPasswordComplexity.Controls.Add(this.txtRequ_UpperCaseLetter);
            this.grpPasswordComplexity.Controls.Add(this.lblRequ_UpperCaseLetter);
            this.grpPasswordComplexity.Controls.Add(this.txtMinPassLength);
            this.grpPasswordComplexity.Controls.Add(this.chkEnforcePassComplexity);
            this.grpPasswordComplexity.Controls.Add(this.lblMinPassLength);
            this.grpPasswordComplexity.Location = new System.Drawing.Point(16, 430);
            this.grpPasswordComplexity.Name = "grpPasswordComplexity";
            this.grpPasswordComplexity.Size = new System.Drawing.Size(401, 149);
            this.grpPasswordComplexity.TabIndex = 12;
            this.grpPasswordComplexity.Text = "Password complexity";
            // 
            // txtRequ_SpecialCharacter
            // 
            this.txtRequ_SpecialCharacter.Location = new System.Drawing.Point(306, 123);
            this.txtRequ_SpecialCharacter.Name = "txtRequ_SpecialCharacter";
            this.txtRequ_SpecialCharacter.PromptChar = ' ';
            this.txtRequ_SpecialCharacter.Size = new System.Drawing.Size(60, 21);
            this.txtRequ_SpecialCharacter.TabIndex = 4;
            // 
            // txtRequ_NumericDigit
            // 
            this.txtRequ_NumericDigit.Location = new System.Drawing.Point(306, 98);
            this.txtRequ_NumericDigit.Name = "txtRequ_NumericDigit";
            this.txtRequ_NumericDigit.PromptChar = ' ';
            this.txtRequ_NumericDigit.Size = new System.Drawing.Size(60, 21);
            this.txtRequ_NumericDigit.TabIndex = 3;
            // 
            // lblRequ_SpecialCharacter
            // 
            this.lblRequ_SpecialCharacter.Location = new System.Drawing.Point(23, 122);
            this.lblRequ_SpecialCharacter.Name = "lblRequ_SpecialCharacter";
            this.lblRequ_SpecialCharacter.Size = new System.Drawing.Size(277, 23);
            this.lblRequ_SpecialCharacter.TabIndex = 9;
            this.lblRequ_SpecialCharacter.Text = "Required special character";
            // 
            // lblRequ_NumericDigit
            // 
            this.lblRequ_NumericDigit.Location = new System.Drawing.Point(23, 97);
            this.lblRequ_NumericDigit.Name = "lblRequ_NumericDigit";
            this.lblRequ_NumericDigit.Size = new System.Drawing.Size(277, 23);
            this.lblRequ_NumericDigit.TabIndex = 8;
            this.lblRequ_NumericDigit.Text = "Required numeric digit";
            // 
            // txtRequ_UpperCaseLetter
            // 
            this.txtRequ_UpperCaseLetter.Location = new System.Drawing.Point(306, 73);
            this.txtRequ_UpperCaseLetter.Name = "txtRequ_UpperCaseLetter";
            this.txtRequ_UpperCaseLetter.PromptChar = ' ';
            this.txtRequ_UpperCaseLetter.Size = new System.Drawing.Size(60, 21);
            this.txtRequ_UpperCaseLetter.TabIndex = 2;
            // 
            // lblRequ_UpperCaseLetter
            // 
            this.lblRequ_UpperCaseLetter.Location = new System.Drawing.Point(23, 71);
            this.lblRequ_UpperCaseLetter.Name = "lblRequ_UpperCaseLetter";
            this.lblRequ_UpperCaseLetter.Size = new System.Drawing.Size(277, 23);
            this.lblRequ_UpperCaseLetter.TabIndex = 6;
            this.lblRequ_UpperCaseLetter.Text = "Required uppercase letter";
            // 
            // txtMinPassLength
            // 
            this.txtMinPassLength.Location = new System.Drawing.Point(306, 47);
            this.txtMinPassLength.Name = "txtMinPassLength";
            this.txtMinPassLength.PromptChar = ' ';
            this.txtMinPassLength.Size = new System.Drawing.Size(60, 21);
            this.txtMinPassLength.TabIndex = 1;
            // 
            // chkEnforcePassComplexity
            // 
            this.chkEnforcePassComplexity.Location = new System.Drawing.Point(7, 20);
            this.chkEnforcePassComplexity.Name = "chkEnforcePassComplexity";
            this.chkEnforcePassComplexity.Size = new System.Drawing.Size(293, 20);
            this.chkEnforcePassComplexity.TabIndex = 0;
            this.chkEnforcePassComplexity.Text = "Enforce password complexity";
            // 
            // lblMinPassLength
            // 
            this.lblMinPassLength.Location = new System.Drawing.Point(23, 47);
            this.lblMinPassLength.Name = "lblMinPassLength";
            this.lblMinPassLength.Size = new System.Drawing.Size(277, 23);
            this.lblMinPassLength.TabIndex = 0;
            this.lblMinPassLength.Text = "Minimum password length";
            // 
            // frmPasswordPolicySettingCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 596);
            this.Controls.Add(this.grpAccountLockout);
            this.Controls.Add(this.grpPasswordComplexity);
            this.Controls.Add(this.grpPasswordExpiration);
            this.Controls.Add(this.grpPasswordHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPasswordPolicySettingCard";
            this.Text = "Password Policy Setting";
            this.Controls.SetChildIndex(this.grpPasswordHistory, 0);
            this.Controls.SetChildIndex(this.grpPasswordExpiration, 0);
            this.Controls.SetChildIndex(this.grpPasswordComplexity, 0);
            this.Controls.SetChildIndex(this.grpAccountLockout, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordExpiration)).EndInit();
            this.grpPasswordExpiration.ResumeLayout(false);
            this.grpPasswordExpiration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShowReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordMaxAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPasswordExpiryPeriodically)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordHistory)).EndInit();
            this.grpPasswordHistory.ResumeLayout(false);
            this.grpPasswordHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccountLockout)).EndInit();
            this.grpAccountLockout.ResumeLayout(false);
            this.grpAccountLockout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLockOutPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailLogonAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccountLockOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPasswordComplexity)).EndInit();
            this.grpPasswordComplexity.ResumeLayout(false);
            this.grpPasswordComplexity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_SpecialCharacter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_NumericDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequ_UpperCaseLetter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinPassLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforcePassComplexity)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
