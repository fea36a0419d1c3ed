/*
 * Edits the customer policy, meaning which customer fields are mandatory and the phone number
 * mask. The constructor creates a CustomerPolicyHolder, copies its mandatory options and mask into
 * a CustomerPolicyModel, and then loads the check boxes and mask box from the holder. Each check
 * box change is written into the holder's option list, and Email or Phone Number is kept exclusive
 * with "Email or Phone". SAVE1 turns the option list back into MandatoryOptions, saves it with the
 * mask text and closes the form.
 */
using MELDADEX.POP.Helpers;
using MELDADEX.RMSPOP.Forms;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;
using MELDADEX.APP.Common;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP.FormOther
{
    public partial class frmCustomerPolicy : frmBaseCard
    {
        private ICustomerPolicyHolder _customerPolicyHolder;
        private CustomerPolicyModel _customerConfig;

        protected override string GetManagerRightKey => ManagerRights.Setup.Customer.CUSTOMER_POLICY;

        public frmCustomerPolicy()
        {
            InitializeComponent();
            LoadConfig();
            AssignConfigToView();
        }

        /// <summary>
        /// Matching is by caption: a check box whose Text equals an option's OptionName takes that
        /// option's value, and any control without a match keeps its state. The CheckedChanged
        /// handler is already attached by InitializeComponent, so setting Checked here may run the
        /// exclusivity logic as well.
        /// </summary>
        private void AssignConfigToView()
        {
            foreach (var control in panelOptions.Controls)
            {
                var chk = control as UltraCheckEditor;
                if (chk != null)
                {
                    var item = _customerPolicyHolder
                       .CustomerOptions
                       .FirstOrDefault(x => x.OptionName == chk.Text);

                    if (item != null)
                        chk.Checked = item.Value;
                }
            }

            txtPhoneNumberMask.Text = _customerPolicyHolder.Config.PhoneMask;
        }

        private void SaveCustomerPolicy()
        {
            // MandatoryOptions is cleared first, so the stored value depends only on the current
            // option list and not on what was loaded.
            _customerPolicyHolder.Options.MandatoryOptions = 0;

            foreach (var val in _customerPolicyHolder.CustomerOptions)
            {
                _customerPolicyHolder.Options.SetValueOf((int)val.BytePosition, val.Value);
            }

            _customerConfig.MandatoryOptions = _customerPolicyHolder.Options.MandatoryOptions;
            _customerConfig.PhoneMask = txtPhoneNumberMask.Text;
            _customerPolicyHolder.SaveCustomerPolicy(_customerConfig);
        }

        /// <summary>
        /// The handler is detached around the assignment so this uncheck by code does not run the
        /// exclusivity logic again. Callers then sync the matching option with SetCustomerOption.
        /// </summary>
        private void SetCheckEditor(UltraCheckEditor chk, bool value)
        {
            if (chk != null)
            {
                chk.CheckedChanged -= chkMandatoryOptions_CheckedChanged;
                chk.Checked = value;
                chk.CheckedChanged += chkMandatoryOptions_CheckedChanged;
            }
        }

        private void chkMandatoryOptions_CheckedChanged(object sender, EventArgs e)
        {
            var chk = sender as UltraCheckEditor;

            if (chk == null)
                return;

            // For example, checking Email unchecks "Email or Phone" and sets its option to false.
            // Checking "Email or Phone" unchecks both Email and Phone Number. Unchecking any box
            // only updates that box's own option below.
            if ((chk.Text.Equals(CustomerPolicyOptions.Email.OptionName) || chk.Text.Equals(CustomerPolicyOptions.PhoneNumber.OptionName)) && chk.Checked)
            {
                SetCheckEditor(chkEmailOrPhone, false);
                SetCustomerOption(chkEmailOrPhone);
            }         
            else if (chk.Text.Equals(CustomerPolicyOptions.EmailOrPhone.OptionName) && chk.Checked)
            {
                SetCheckEditor(chkEmail, false);
                SetCustomerOption(chkEmail);
                SetCheckEditor(chkPhoneNumber, false);
                SetCustomerOption(chkPhoneNumber);
            }

            SetCustomerOption(chk);
        }

        private void SetCustomerOption(UltraCheckEditor chk)
        {
            var item = _customerPolicyHolder
                       .CustomerOptions
                       .FirstOrDefault(x => x.OptionName == chk.Text);

            if (item != null)
                item.Value = chk.Checked;
        }

        /// <summary>
        /// Only SAVE1 and CLOSE are handled in ToolbarClicked. Other tool keys do nothing there.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;

            return true;
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "SAVE1":
                    // The policy is saved before Close, so it is stored even though the form then
                    // goes away.
                    SaveCustomerPolicy();
                    this.Close();
                    break;
                case "CLOSE":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The constructor calls this before AssignConfigToView, which reads the holder this method
        /// creates. Calling it again replaces both the holder and the model without refreshing the
        /// check boxes.
        /// </summary>
        public void LoadConfig()
        {
            _customerPolicyHolder = new CustomerPolicyHolder();

            _customerConfig = new CustomerPolicyModel
            {
                MandatoryOptions = _customerPolicyHolder.Options.MandatoryOptions,
                PhoneMask = _customerPolicyHolder.Config.PhoneMask
            };
        }
    }
}
