namespace MELDADEX.POP.FormOther
{
    partial class frmCustomerPolicy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerPolicy));
            this.ultraTPCOptions = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.chkEmailOrPhone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCountry = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPhoneNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkZipCode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkState = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCompany = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCity = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkLastName = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAddress2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkFirstName = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAddress1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkTitle = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblOptions = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTPCMask = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelMask = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblEx = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhoneNumberMask = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPhoneNumberMask = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTCCustomPolicy = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTPCOptions.SuspendLayout();
            this.panelOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailOrPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhoneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTitle)).BeginInit();
            this.ultraTPCMask.SuspendLayout();
            this.panelMask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumberMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTCCustomPolicy)).BeginInit();
            this.ultraTCCustomPolicy.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance55.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance55;
            appearance56.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance56;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTPCOptions
            // 
            this.ultraTPCOptions.Controls.Add(this.panelOptions);
            this.ultraTPCOptions.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPCOptions.Name = "ultraTPCOptions";
            this.ultraTPCOptions.Size = new System.Drawing.Size(534, 255);
            // 
            // panelOptions
            // 
            this.panelOptions.BackColor = System.Drawing.SystemColors.Control;
            this.panelOptions.Controls.Add(this.chkEmailOrPhone);
            this.panelOptions.Controls.Add(this.chkCountry);
            this.panelOptions.Controls.Add(this.chkPhoneNumber);
            this.panelOptions.Controls.Add(this.chkZipCode);
            this.panelOptions.Controls.Add(this.chkEmail);
            this.panelOptions.Controls.Add(this.chkState);
            this.panelOptions.Controls.Add(this.chkCompany);
            this.panelOptions.Controls.Add(this.chkCity);
            this.panelOptions.Controls.Add(this.chkLastName);
            this.panelOptions.Controls.Add(this.chkAddress2);
            this.panelOptions.Controls.Add(this.chkFirstName);
            this.panelOptions.Controls.Add(this.chkAddress1);
            this.panelOptions.Controls.Add(this.chkTitle);
            this.panelOptions.Controls.Add(this.lblOptions);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(534, 255);
            this.panelOptions.TabIndex = 0;
            // 
            // chkEmailOrPhone
            // 
            this.chkEmailOrPhone.BackColor = System.Drawing.Color.Transparent;
            this.chkEmailOrPhone.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkEmailOrPhone.Location = new System.Drawing.Point(21, 200);
            this.chkEmailOrPhone.Name = "chkEmailOrPhone";
            this.chkEmailOrPhone.Size = new System.Drawing.Size(100, 20);
            this.chkEmailOrPhone.TabIndex = 1;
            this.chkEmailOrPhone.Text = "Email or Phone";
            this.chkEmailOrPhone.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkCountry
            // 
            this.chkCountry.BackColor = System.Drawing.Color.Transparent;
            this.chkCountry.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCountry.Location = new System.Drawing.Point(242, 174);
            this.chkCountry.Name = "chkCountry";
            this.chkCountry.Size = new System.Drawing.Size(66, 20);
            this.chkCountry.TabIndex = 1;
            this.chkCountry.Text = "Country";
            this.chkCountry.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkPhoneNumber
            // 
            this.chkPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.chkPhoneNumber.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPhoneNumber.Location = new System.Drawing.Point(21, 174);
            this.chkPhoneNumber.Name = "chkPhoneNumber";
            this.chkPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.chkPhoneNumber.TabIndex = 1;
            this.chkPhoneNumber.Text = "Phone Number";
            this.chkPhoneNumber.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkZipCode
            // 
            this.chkZipCode.BackColor = System.Drawing.Color.Transparent;
            this.chkZipCode.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkZipCode.Location = new System.Drawing.Point(242, 148);
            this.chkZipCode.Name = "chkZipCode";
            this.chkZipCode.Size = new System.Drawing.Size(76, 20);
            this.chkZipCode.TabIndex = 1;
            this.chkZipCode.Text = "Zip Code";
            this.chkZipCode.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkEmail
            // 
            this.chkEmail.BackColor = System.Drawing.Color.Transparent;
            this.chkEmail.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkEmail.Location = new System.Drawing.Point(21, 148);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(79, 20);
            this.chkEmail.TabIndex = 1;
            this.chkEmail.Text = "Email";
            this.chkEmail.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkState
            // 
            this.chkState.BackColor = System.Drawing.Color.Transparent;
            this.chkState.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkState.Location = new System.Drawing.Point(242, 122);
            this.chkState.Name = "chkState";
            this.chkState.Size = new System.Drawing.Size(66, 20);
            this.chkState.TabIndex = 1;
            this.chkState.Text = "State";
            this.chkState.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkCompany
            // 
            this.chkCompany.BackColor = System.Drawing.Color.Transparent;
            this.chkCompany.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCompany.Location = new System.Drawing.Point(21, 122);
            this.chkCompany.Name = "chkCompany";
            this.chkCompany.Size = new System.Drawing.Size(79, 20);
            this.chkCompany.TabIndex = 1;
            this.chkCompany.Text = "Company";
            this.chkCompany.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkCity
            // 
            this.chkCity.BackColor = System.Drawing.Color.Transparent;
            this.chkCity.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCity.Location = new System.Drawing.Point(242, 96);
            this.chkCity.Name = "chkCity";
            this.chkCity.Size = new System.Drawing.Size(66, 20);
            this.chkCity.TabIndex = 1;
            this.chkCity.Text = "City";
            this.chkCity.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkLastName
            // 
            this.chkLastName.BackColor = System.Drawing.Color.Transparent;
            this.chkLastName.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkLastName.Location = new System.Drawing.Point(21, 96);
            this.chkLastName.Name = "chkLastName";
            this.chkLastName.Size = new System.Drawing.Size(79, 20);
            this.chkLastName.TabIndex = 1;
            this.chkLastName.Text = "Last Name";
            this.chkLastName.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkAddress2
            // 
            this.chkAddress2.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress2.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkAddress2.Location = new System.Drawing.Point(242, 70);
            this.chkAddress2.Name = "chkAddress2";
            this.chkAddress2.Size = new System.Drawing.Size(76, 20);
            this.chkAddress2.TabIndex = 1;
            this.chkAddress2.Text = "Address2";
            this.chkAddress2.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkFirstName
            // 
            this.chkFirstName.BackColor = System.Drawing.Color.Transparent;
            this.chkFirstName.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkFirstName.Location = new System.Drawing.Point(21, 70);
            this.chkFirstName.Name = "chkFirstName";
            this.chkFirstName.Size = new System.Drawing.Size(90, 20);
            this.chkFirstName.TabIndex = 1;
            this.chkFirstName.Text = "First Name";
            this.chkFirstName.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkAddress1
            // 
            this.chkAddress1.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress1.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkAddress1.Location = new System.Drawing.Point(242, 44);
            this.chkAddress1.Name = "chkAddress1";
            this.chkAddress1.Size = new System.Drawing.Size(76, 20);
            this.chkAddress1.TabIndex = 1;
            this.chkAddress1.Text = "Address1";
            this.chkAddress1.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // chkTitle
            // 
            this.chkTitle.BackColor = System.Drawing.Color.Transparent;
            this.chkTitle.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkTitle.Location = new System.Drawing.Point(21, 44);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(66, 20);
            this.chkTitle.TabIndex = 1;
            this.chkTitle.Text = "Title";
            this.chkTitle.CheckedChanged += new System.EventHandler(this.chkMandatoryOptions_CheckedChanged);
            // 
            // lblOptions
            // 
            this.lblOptions.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblOptions.Location = new System.Drawing.Point(21, 15);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(426, 23);
            this.lblOptions.TabIndex = 0;
            this.lblOptions.Text = "Use this setting to enforce the mandatory fields needs to be fill to save the cust" +
    "omer.";
            // 
            // ultraTPCMask
            // 
            this.ultraTPCMask.Controls.Add(this.panelMask);
            this.ultraTPCMask.Location = new System.Drawing.Point(1, 23);
            this.ultraTPCMask.Name = "ultraTPCMask";
            this.ultraTPCMask.Size = new System.Drawing.Size(534, 255);
            // 
            // panelMask
            // 
            this.panelMask.BackColor = System.Drawing.SystemColors.Control;
            this.panelMask.Controls.Add(this.ultraLabel1);
            this.panelMask.Controls.Add(this.lblEx);
            this.panelMask.Controls.Add(this.txtPhoneNumberMask);
            this.panelMask.Controls.Add(this.lblPhoneNumberMask);
            this.panelMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMask.Location = new System.Drawing.Point(0, 0);
            this.panelMask.Name = "panelMask";
            this.panelMask.Size = new System.Drawing.Size(534, 255);
            this.panelMask.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 67);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(507, 62);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "For example: #-###-###### or 1-###-######.\r\n\r\nUse # to represent the number of req" +
    "uired digits for the country code, area code, or phone number.";
            // 
            // lblEx
            // 
            this.lblEx.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblEx.Location = new System.Drawing.Point(12, 76);
            this.lblEx.Name = "lblEx";
            this.lblEx.Size = new System.Drawing.Size(351, 38);
            this.lblEx.TabIndex = 2;
            this.lblEx.Text = "For e.g. (CountryCode) - (Phone Number)\r\n              (CountryCode) - (City/AreaC" +
    "ode) - (Phone Number)";
            // 
            // txtPhoneNumberMask
            // 
            this.txtPhoneNumberMask.Location = new System.Drawing.Point(107, 38);
            this.txtPhoneNumberMask.MaxLength = 30;
            this.txtPhoneNumberMask.Name = "txtPhoneNumberMask";
            this.txtPhoneNumberMask.Size = new System.Drawing.Size(256, 21);
            this.txtPhoneNumberMask.TabIndex = 1;
            // 
            // lblPhoneNumberMask
            // 
            this.lblPhoneNumberMask.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblPhoneNumberMask.Location = new System.Drawing.Point(12, 38);
            this.lblPhoneNumberMask.Name = "lblPhoneNumberMask";
            this.lblPhoneNumberMask.Size = new System.Drawing.Size(100, 23);
            this.lblPhoneNumberMask.TabIndex = 0;
            this.lblPhoneNumberMask.Text = "Phone Number:";
            // 
            // ultraTCCustomPolicy
            // 
            appearance57.BackColor = System.Drawing.Color.Transparent;
            this.ultraTCCustomPolicy.Appearance = appearance57;
            this.ultraTCCustomPolicy.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTCCustomPolicy.Controls.Add(this.ultraTPCOptions);
            this.ultraTCCustomPolicy.Controls.Add(this.ultraTPCMask);
            this.ultraTCCustomPolicy.Location = new System.Drawing.Point(12, 154);
            this.ultraTCCustomPolicy.Name = "ultraTCCustomPolicy";
            this.ultraTCCustomPolicy.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTCCustomPolicy.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTCCustomPolicy.Size = new System.Drawing.Size(538, 281);
            this.ultraTCCustomPolicy.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010;
            this.ultraTCCustomPolicy.TabIndex = 9;
            this.ultraTCCustomPolicy.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SizeToContent;
            ultraTab1.TabPage = this.ultraTPCOptions;
            ultraTab1.Text = "Options";
            ultraTab2.TabPage = this.ultraTPCMask;
            ultraTab2.Text = "Mask";
            this.ultraTCCustomPolicy.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(534, 255);
            // 
            // frmCustomerPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 446);
            this.Controls.Add(this.ultraTCCustomPolicy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomerPolicy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Policy";
            this.Controls.SetChildIndex(this.ultraTCCustomPolicy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTPCOptions.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailOrPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhoneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTitle)).EndInit();
            this.ultraTPCMask.ResumeLayout(false);
            this.panelMask.ResumeLayout(false);
            this.panelMask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumberMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTCCustomPolicy)).EndInit();
            this.ultraTCCustomPolicy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTCCustomPolicy;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPCOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPCMask;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelMask;
        private Infragistics.Win.Misc.UltraLabel lblOptions;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTitle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEmailOrPhone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCountry;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPhoneNumber;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkZipCode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEmail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkState;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompany;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCity;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLastName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddress2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFirstName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddress1;
        private Infragistics.Win.Misc.UltraLabel lblPhoneNumberMask;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhoneNumberMask;
        private Infragistics.Win.Misc.UltraLabel lblEx;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
