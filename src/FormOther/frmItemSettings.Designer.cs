namespace MELDADEX.POP.FormOther
{
    partial class frmItemSettings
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemSettings));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlStoreAddress = new System.Windows.Forms.Panel();
            this.txtNextNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescriptionItemSettings = new Infragistics.Win.Misc.UltraLabel();
            this.chkEnableUseAutoItemLookupCode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtLookupCodeFormat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLookupCodeFormat = new Infragistics.Win.Misc.UltraLabel();
            this.nubIncrementNextNumberBy = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblNextNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblIncrementNextNumberBy = new Infragistics.Win.Misc.UltraLabel();
            this.lblSample1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSamplePreview2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSamplePreview1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSample2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabControlConfiguration = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.pnlStoreAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableUseAutoItemLookupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookupCodeFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubIncrementNextNumberBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlConfiguration)).BeginInit();
            this.ultraTabControlConfiguration.SuspendLayout();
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
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pnlStoreAddress);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(560, 192);
            // 
            // pnlStoreAddress
            // 
            this.pnlStoreAddress.Controls.Add(this.txtNextNumber);
            this.pnlStoreAddress.Controls.Add(this.lblDescriptionItemSettings);
            this.pnlStoreAddress.Controls.Add(this.chkEnableUseAutoItemLookupCode);
            this.pnlStoreAddress.Controls.Add(this.txtLookupCodeFormat);
            this.pnlStoreAddress.Controls.Add(this.lblLookupCodeFormat);
            this.pnlStoreAddress.Controls.Add(this.nubIncrementNextNumberBy);
            this.pnlStoreAddress.Controls.Add(this.lblNextNumber);
            this.pnlStoreAddress.Controls.Add(this.lblIncrementNextNumberBy);
            this.pnlStoreAddress.Controls.Add(this.lblSample1);
            this.pnlStoreAddress.Controls.Add(this.lblSamplePreview2);
            this.pnlStoreAddress.Controls.Add(this.lblSamplePreview1);
            this.pnlStoreAddress.Controls.Add(this.lblSample2);
            this.pnlStoreAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStoreAddress.Location = new System.Drawing.Point(0, 0);
            this.pnlStoreAddress.Name = "pnlStoreAddress";
            this.pnlStoreAddress.Size = new System.Drawing.Size(560, 192);
            this.pnlStoreAddress.TabIndex = 40;
            // 
            // txtNextNumber
            // 
            this.txtNextNumber.Location = new System.Drawing.Point(129, 128);
            this.txtNextNumber.MaxLength = 25;
            this.txtNextNumber.Name = "txtNextNumber";
            this.txtNextNumber.Size = new System.Drawing.Size(168, 21);
            this.txtNextNumber.TabIndex = 40;
            this.txtNextNumber.Text = "100";
            this.txtNextNumber.ValueChanged += new System.EventHandler(this.txtNextNumber_ValueChanged);
            this.txtNextNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextNumber_KeyPress);
            // 
            // lblDescriptionItemSettings
            // 
            this.lblDescriptionItemSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescriptionItemSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDescriptionItemSettings.Location = new System.Drawing.Point(19, 7);
            this.lblDescriptionItemSettings.Name = "lblDescriptionItemSettings";
            this.lblDescriptionItemSettings.Size = new System.Drawing.Size(522, 62);
            this.lblDescriptionItemSettings.TabIndex = 1;
            this.lblDescriptionItemSettings.Text = resources.GetString("lblDescriptionItemSettings.Text");
            // 
            // chkEnableUseAutoItemLookupCode
            // 
            this.chkEnableUseAutoItemLookupCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnableUseAutoItemLookupCode.Location = new System.Drawing.Point(11, 75);
            this.chkEnableUseAutoItemLookupCode.Name = "chkEnableUseAutoItemLookupCode";
            this.chkEnableUseAutoItemLookupCode.Size = new System.Drawing.Size(530, 20);
            this.chkEnableUseAutoItemLookupCode.TabIndex = 3;
            this.chkEnableUseAutoItemLookupCode.Text = "Use automatic Item Lookup Codes";
            // 
            // txtLookupCodeFormat
            // 
            this.txtLookupCodeFormat.Location = new System.Drawing.Point(129, 101);
            this.txtLookupCodeFormat.MaxLength = 25;
            this.txtLookupCodeFormat.Name = "txtLookupCodeFormat";
            this.txtLookupCodeFormat.Size = new System.Drawing.Size(168, 21);
            this.txtLookupCodeFormat.TabIndex = 39;
            this.txtLookupCodeFormat.Text = "Auto#####################";
            this.txtLookupCodeFormat.ValueChanged += new System.EventHandler(this.txtLookupCodeFormat_ValueChanged);
            // 
            // lblLookupCodeFormat
            // 
            this.lblLookupCodeFormat.AutoSize = true;
            this.lblLookupCodeFormat.Location = new System.Drawing.Point(10, 104);
            this.lblLookupCodeFormat.Name = "lblLookupCodeFormat";
            this.lblLookupCodeFormat.Size = new System.Drawing.Size(113, 14);
            this.lblLookupCodeFormat.TabIndex = 20;
            this.lblLookupCodeFormat.Text = "Lookup Code Format:";
            // 
            // nubIncrementNextNumberBy
            // 
            this.nubIncrementNextNumberBy.Location = new System.Drawing.Point(475, 128);
            this.nubIncrementNextNumberBy.MaxValue = 10;
            this.nubIncrementNextNumberBy.MinValue = 1;
            this.nubIncrementNextNumberBy.Name = "nubIncrementNextNumberBy";
            this.nubIncrementNextNumberBy.NullText = "1";
            this.nubIncrementNextNumberBy.PromptChar = ' ';
            this.nubIncrementNextNumberBy.Size = new System.Drawing.Size(69, 21);
            this.nubIncrementNextNumberBy.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.nubIncrementNextNumberBy.SpinIncrement = 1;
            this.nubIncrementNextNumberBy.TabIndex = 38;
            this.nubIncrementNextNumberBy.ValueChanged += new System.EventHandler(this.nubIncrementNextNumberBy_ValueChanged);
            // 
            // lblNextNumber
            // 
            this.lblNextNumber.AutoSize = true;
            this.lblNextNumber.Location = new System.Drawing.Point(10, 131);
            this.lblNextNumber.Name = "lblNextNumber";
            this.lblNextNumber.Size = new System.Drawing.Size(74, 14);
            this.lblNextNumber.TabIndex = 20;
            this.lblNextNumber.Text = "Next Number:";
            // 
            // lblIncrementNextNumberBy
            // 
            this.lblIncrementNextNumberBy.AutoSize = true;
            this.lblIncrementNextNumberBy.Location = new System.Drawing.Point(316, 131);
            this.lblIncrementNextNumberBy.Name = "lblIncrementNextNumberBy";
            this.lblIncrementNextNumberBy.Size = new System.Drawing.Size(142, 14);
            this.lblIncrementNextNumberBy.TabIndex = 20;
            this.lblIncrementNextNumberBy.Text = "Increment Next Number by:";
            // 
            // lblSample1
            // 
            this.lblSample1.AutoSize = true;
            this.lblSample1.Location = new System.Drawing.Point(10, 155);
            this.lblSample1.Name = "lblSample1";
            this.lblSample1.Size = new System.Drawing.Size(46, 14);
            this.lblSample1.TabIndex = 20;
            this.lblSample1.Text = "Sample:";
            // 
            // lblSamplePreview2
            // 
            this.lblSamplePreview2.Location = new System.Drawing.Point(370, 155);
            this.lblSamplePreview2.Name = "lblSamplePreview2";
            this.lblSamplePreview2.Size = new System.Drawing.Size(168, 34);
            this.lblSamplePreview2.TabIndex = 20;
            this.lblSamplePreview2.Text = "Sample2";
            // 
            // lblSamplePreview1
            // 
            this.lblSamplePreview1.Location = new System.Drawing.Point(129, 155);
            this.lblSamplePreview1.Name = "lblSamplePreview1";
            this.lblSamplePreview1.Size = new System.Drawing.Size(168, 34);
            this.lblSamplePreview1.TabIndex = 20;
            this.lblSamplePreview1.Text = "Sample1";
            // 
            // lblSample2
            // 
            this.lblSample2.AutoSize = true;
            this.lblSample2.Location = new System.Drawing.Point(316, 155);
            this.lblSample2.Name = "lblSample2";
            this.lblSample2.Size = new System.Drawing.Size(46, 14);
            this.lblSample2.TabIndex = 20;
            this.lblSample2.Text = "Sample:";
            // 
            // ultraTabControlConfiguration
            // 
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControlConfiguration.Location = new System.Drawing.Point(8, 151);
            this.ultraTabControlConfiguration.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabControlConfiguration.Name = "ultraTabControlConfiguration";
            this.ultraTabControlConfiguration.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlConfiguration.Size = new System.Drawing.Size(564, 218);
            this.ultraTabControlConfiguration.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            this.ultraTabControlConfiguration.TabIndex = 9;
            this.ultraTabControlConfiguration.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Item";
            this.ultraTabControlConfiguration.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(560, 192);
            // 
            // frmItemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 377);
            this.Controls.Add(this.ultraTabControlConfiguration);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmItemSettings";
            this.Text = "frmItemSettings";
            this.Controls.SetChildIndex(this.ultraTabControlConfiguration, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pnlStoreAddress.ResumeLayout(false);
            this.pnlStoreAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableUseAutoItemLookupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookupCodeFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubIncrementNextNumberBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlConfiguration)).EndInit();
            this.ultraTabControlConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlConfiguration;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel lblDescriptionItemSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableUseAutoItemLookupCode;
        private Infragistics.Win.Misc.UltraLabel lblLookupCodeFormat;
        private Infragistics.Win.Misc.UltraLabel lblIncrementNextNumberBy;
        private Infragistics.Win.Misc.UltraLabel lblSamplePreview2;
        private Infragistics.Win.Misc.UltraLabel lblSample2;
        private Infragistics.Win.Misc.UltraLabel lblSamplePreview1;
        private Infragistics.Win.Misc.UltraLabel lblSample1;
        private Infragistics.Win.Misc.UltraLabel lblNextNumber;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nubIncrementNextNumberBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLookupCodeFormat;
        private System.Windows.Forms.Panel pnlStoreAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNextNumber;
    }
}
