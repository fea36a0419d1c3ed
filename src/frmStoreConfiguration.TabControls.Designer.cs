using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// Builds the tab pages and ends with EndInit and ResumeLayout, so it runs last.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStoreConfiguration));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab29 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab30 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab31 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab32 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab33 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab newTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.OptNear.BackColor = Color.Transparent;
            #region Start-End Entries


            this.OptNear.Location = new System.Drawing.Point(22, 221);
            this.OptNear.Name = "OptNear";
            this.OptNear.Size = new System.Drawing.Size(107, 17);
            this.OptNear.TabIndex = 81;
            this.OptNear.TabStop = true;
            this.OptNear.Text = "Round to nearest";
            this.OptNear.UseVisualStyleBackColor = false;
            // 
            // txtRangeTo4
            // 
            this.txtRangeTo4.FormatString = "";
            this.txtRangeTo4.Location = new System.Drawing.Point(132, 153);
            this.txtRangeTo4.Name = "txtRangeTo4";
            this.txtRangeTo4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo4.PromptChar = ' ';
            this.txtRangeTo4.Size = new System.Drawing.Size(82, 21);
            this.txtRangeTo4.TabIndex = 58;
            this.txtRangeTo4.Tag = "4";
            this.txtRangeTo4.Validating += new System.ComponentModel.CancelEventHandler(this.txtRangeTo4_Validating);
            // 
            // chkEndPrice5
            // 
            this.chkEndPrice5.Location = new System.Drawing.Point(388, 188);
            this.chkEndPrice5.Name = "chkEndPrice5";
            this.chkEndPrice5.Size = new System.Drawing.Size(16, 13);
            this.chkEndPrice5.TabIndex = 80;
            this.chkEndPrice5.Tag = "5";
            this.chkEndPrice5.Text = "ultraCheckEditor9";
            this.chkEndPrice5.CheckedChanged += new System.EventHandler(this.chkEndPrice5_CheckedChanged);
            // 
            // txtRangeFr4
            // 
            appearance10.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtRangeFr4.Appearance = appearance10;
            this.txtRangeFr4.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtRangeFr4.FormatString = "";
            this.txtRangeFr4.Location = new System.Drawing.Point(22, 153);
            this.txtRangeFr4.Name = "txtRangeFr4";
            this.txtRangeFr4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeFr4.PromptChar = ' ';
            this.txtRangeFr4.ReadOnly = true;
            this.txtRangeFr4.Size = new System.Drawing.Size(82, 21);
            this.txtRangeFr4.TabIndex = 57;
            this.txtRangeFr4.Tag = "4";
            // 
            // txtEndPrice5
            // 
            this.txtEndPrice5.FormatString = "";
            this.txtEndPrice5.Location = new System.Drawing.Point(410, 184);
            this.txtEndPrice5.Name = "txtEndPrice5";
            this.txtEndPrice5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEndPrice5.PromptChar = ' ';
            this.txtEndPrice5.Size = new System.Drawing.Size(82, 21);
            this.txtEndPrice5.TabIndex = 79;
            this.txtEndPrice5.Tag = "5";
            // 
            // txtRangeTo5
            // 
            this.txtRangeTo5.FormatString = "";
            this.txtRangeTo5.Location = new System.Drawing.Point(132, 180);
            this.txtRangeTo5.Name = "txtRangeTo5";
            this.txtRangeTo5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo5.PromptChar = ' ';
            this.txtRangeTo5.Size = new System.Drawing.Size(82, 21);
            this.txtRangeTo5.TabIndex = 60;
            this.txtRangeTo5.Tag = "5";
            this.txtRangeTo5.Validating += new System.ComponentModel.CancelEventHandler(this.txtRangeTo5_Validating);
            // 
            // chkMultiple5
            // 
            this.chkMultiple5.Location = new System.Drawing.Point(245, 184);
            this.chkMultiple5.Name = "chkMultiple5";
            this.chkMultiple5.Size = new System.Drawing.Size(16, 13);
            this.chkMultiple5.TabIndex = 78;
            this.chkMultiple5.Tag = "5";
            this.chkMultiple5.Text = "ultraCheckEditor10";
            this.chkMultiple5.CheckedChanged += new System.EventHandler(this.chkMultiple5_CheckedChanged);
            // 
            // txtRangeFr5
            // 
            appearance11.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtRangeFr5.Appearance = appearance11;
            this.txtRangeFr5.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtRangeFr5.FormatString = "";
            this.txtRangeFr5.Location = new System.Drawing.Point(22, 180);
            this.txtRangeFr5.Name = "txtRangeFr5";
            this.txtRangeFr5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeFr5.PromptChar = ' ';
            this.txtRangeFr5.ReadOnly = true;
            this.txtRangeFr5.Size = new System.Drawing.Size(82, 21);
            this.txtRangeFr5.TabIndex = 59;
            this.txtRangeFr5.Tag = "5";
            // 
            // txtMultiple5
            // 
            this.txtMultiple5.FormatString = "";
            this.txtMultiple5.Location = new System.Drawing.Point(267, 180);
            this.txtMultiple5.Name = "txtMultiple5";
            this.txtMultiple5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMultiple5.PromptChar = ' ';
            this.txtMultiple5.Size = new System.Drawing.Size(82, 21);
            this.txtMultiple5.TabIndex = 77;

            // 
            // txtMultiple1
            // 
            this.txtMultiple1.FormatString = "";
            this.txtMultiple1.Location = new System.Drawing.Point(267, 72);
            this.txtMultiple1.Name = "txtMultiple1";
            this.txtMultiple1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMultiple1.PromptChar = ' ';
            this.txtMultiple1.Size = new System.Drawing.Size(82, 21);
            this.txtMultiple1.TabIndex = 61;
            // 
            // chkEndPrice4
            // 
            this.chkEndPrice4.Location = new System.Drawing.Point(388, 161);
            this.chkEndPrice4.Name = "chkEndPrice4";
            this.chkEndPrice4.Size = new System.Drawing.Size(16, 13);
            this.chkEndPrice4.TabIndex = 76;
            this.chkEndPrice4.Tag = "4";
            this.chkEndPrice4.Text = "ultraCheckEditor7";
            this.chkEndPrice4.CheckedChanged += new System.EventHandler(this.chkEndPrice4_CheckedChanged);
            // 
            // chkMultiple1
            // 
            this.chkMultiple1.Location = new System.Drawing.Point(245, 76);
            this.chkMultiple1.Name = "chkMultiple1";
            this.chkMultiple1.Size = new System.Drawing.Size(16, 13);
            this.chkMultiple1.TabIndex = 62;
            this.chkMultiple1.Tag = "1";
            this.chkMultiple1.Text = "ultraCheckEditor1";
            this.chkMultiple1.CheckedChanged += new System.EventHandler(this.chkMultiple1_CheckedChanged);
            // 
            // txtEndPrice4
            // 
            this.txtEndPrice4.FormatString = "";
            this.txtEndPrice4.Location = new System.Drawing.Point(410, 157);
            this.txtEndPrice4.Name = "txtEndPrice4";
            this.txtEndPrice4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEndPrice4.PromptChar = ' ';
            this.txtEndPrice4.Size = new System.Drawing.Size(82, 21);
            this.txtEndPrice4.TabIndex = 75;
            this.txtEndPrice4.Tag = "4";
            // 
            // txtEndPrice1
            // 
            this.txtEndPrice1.FormatString = "";
            this.txtEndPrice1.Location = new System.Drawing.Point(410, 76);
            this.txtEndPrice1.Name = "txtEndPrice1";
            this.txtEndPrice1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEndPrice1.PromptChar = ' ';
            this.txtEndPrice1.Size = new System.Drawing.Size(82, 21);
            this.txtEndPrice1.TabIndex = 63;
            this.txtEndPrice1.Tag = "1";
            // 
            // chkMultiple4
            // 
            this.chkMultiple4.Location = new System.Drawing.Point(245, 157);
            this.chkMultiple4.Name = "chkMultiple4";
            this.chkMultiple4.Size = new System.Drawing.Size(16, 13);
            this.chkMultiple4.TabIndex = 74;
            this.chkMultiple4.Tag = "4";
            this.chkMultiple4.Text = "ultraCheckEditor8";
            this.chkMultiple4.CheckedChanged += new System.EventHandler(this.chkMultiple4_CheckedChanged);
            // 
            // chkEndPrice1
            // 
            this.chkEndPrice1.Location = new System.Drawing.Point(388, 80);
            this.chkEndPrice1.Name = "chkEndPrice1";
            this.chkEndPrice1.Size = new System.Drawing.Size(16, 13);
            this.chkEndPrice1.TabIndex = 64;
            this.chkEndPrice1.Tag = "1";
            this.chkEndPrice1.Text = "ultraCheckEditor2";
            this.chkEndPrice1.CheckedChanged += new System.EventHandler(this.chkEndPrice1_CheckedChanged);
            // 
            // txtMultiple4
            // 
            this.txtMultiple4.FormatString = "";
            this.txtMultiple4.Location = new System.Drawing.Point(267, 153);
            this.txtMultiple4.Name = "txtMultiple4";
            this.txtMultiple4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMultiple4.PromptChar = ' ';
            this.txtMultiple4.Size = new System.Drawing.Size(82, 21);
            this.txtMultiple4.TabIndex = 73;

            // 
            // txtMultiple2
            // 
            this.txtMultiple2.FormatString = "";
            this.txtMultiple2.Location = new System.Drawing.Point(267, 99);
            this.txtMultiple2.Name = "txtMultiple2";
            this.txtMultiple2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMultiple2.PromptChar = ' ';
            this.txtMultiple2.Size = new System.Drawing.Size(82, 21);
            this.txtMultiple2.TabIndex = 65;
            // 
            // chkEndPrice3
            // 
            this.chkEndPrice3.Location = new System.Drawing.Point(388, 134);
            this.chkEndPrice3.Name = "chkEndPrice3";
            this.chkEndPrice3.Size = new System.Drawing.Size(16, 13);
            this.chkEndPrice3.TabIndex = 72;
            this.chkEndPrice3.Tag = "3";
            this.chkEndPrice3.Text = "ultraCheckEditor5";
            this.chkEndPrice3.CheckedChanged += new System.EventHandler(this.chkEndPrice3_CheckedChanged);
            // 
            // chkMultiple2
            // 
            this.chkMultiple2.Location = new System.Drawing.Point(245, 103);
            this.chkMultiple2.Name = "chkMultiple2";
            this.chkMultiple2.Size = new System.Drawing.Size(16, 13);
            this.chkMultiple2.TabIndex = 66;
            this.chkMultiple2.Tag = "2";
            this.chkMultiple2.Text = "ultraCheckEditor4";
            this.chkMultiple2.CheckedChanged += new System.EventHandler(this.chkMultiple2_CheckedChanged);
            // 
            // txtEndPrice3
            // 
            this.txtEndPrice3.FormatString = "";
            this.txtEndPrice3.Location = new System.Drawing.Point(410, 130);
            this.txtEndPrice3.Name = "txtEndPrice3";
            this.txtEndPrice3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEndPrice3.PromptChar = ' ';
            this.txtEndPrice3.Size = new System.Drawing.Size(82, 21);
            this.txtEndPrice3.TabIndex = 71;
            this.txtEndPrice3.Tag = "3";
            // 
            // txtEndPrice2
            // 
            this.txtEndPrice2.FormatString = "";
            this.txtEndPrice2.Location = new System.Drawing.Point(410, 103);
            this.txtEndPrice2.Name = "txtEndPrice2";
            this.txtEndPrice2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEndPrice2.PromptChar = ' ';
            this.txtEndPrice2.Size = new System.Drawing.Size(82, 21);
            this.txtEndPrice2.TabIndex = 67;
            this.txtEndPrice2.Tag = "2";
            // 
            // chkMultiple3
            // 
            this.chkMultiple3.Location = new System.Drawing.Point(245, 130);
            this.chkMultiple3.Name = "chkMultiple3";
            this.chkMultiple3.Size = new System.Drawing.Size(16, 13);
            this.chkMultiple3.TabIndex = 70;
            this.chkMultiple3.Tag = "3";
            this.chkMultiple3.Text = "ultraCheckEditor6";
            this.chkMultiple3.CheckedChanged += new System.EventHandler(this.chkMultiple3_CheckedChanged);
            // 
            // chkEndPrice2
            // 
            this.chkEndPrice2.Location = new System.Drawing.Point(388, 107);
            this.chkEndPrice2.Name = "chkEndPrice2";
            this.chkEndPrice2.Size = new System.Drawing.Size(16, 13);
            this.chkEndPrice2.TabIndex = 68;
            this.chkEndPrice2.Tag = "2";
            this.chkEndPrice2.Text = "ultraCheckEditor3";
            this.chkEndPrice2.CheckedChanged += new System.EventHandler(this.chkEndPrice2_CheckedChanged);
            // 
            // txtMultiple3
            // 
            this.txtMultiple3.FormatString = "";
            this.txtMultiple3.Location = new System.Drawing.Point(267, 126);
            this.txtMultiple3.Name = "txtMultiple3";
            this.txtMultiple3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMultiple3.PromptChar = ' ';
            this.txtMultiple3.Size = new System.Drawing.Size(82, 21);
            this.txtMultiple3.TabIndex = 69;
            #endregion

            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(539, 215);

            // 
            // dlgFileName
            // 
            this.dlgFileName.FileName = "openFileDialog1";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ulgUOM);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(856, 573);
            // 
            // ulgUOM
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ulgUOM.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ulgUOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgUOM.Location = new System.Drawing.Point(0, 0);
            this.ulgUOM.Name = "ulgUOM";
            this.ulgUOM.Size = new System.Drawing.Size(856, 573);
            this.ulgUOM.TabIndex = 0;
            this.ulgUOM.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ulgUOM_InitializeLayout_1);
            this.ulgUOM.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ulgUOM_BeforeRowsDeleted);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(panel1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(856, 573);
            // 
            // panel1
            // 
            panel1.Controls.Add(ultraGroupBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(856, 573);
            panel1.TabIndex = 6;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.ultraGroupBox1.Controls.Add(this.chkDoNotAllowNegativeTendering);
            this.ultraGroupBox1.Controls.Add(this.cmbDefaultTender);
            this.ultraGroupBox1.Controls.Add(this.txtDay);
            this.ultraGroupBox1.Controls.Add(this.lblDays);
            this.ultraGroupBox1.Controls.Add(this.lblVoucher);
            this.ultraGroupBox1.Controls.Add(this.lblDefaultTender);
            this.ultraGroupBox1.Location = new System.Drawing.Point(9, 2);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(838, 141);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Tender Information";
            // 
            // chkDoNotAllowNegativeTendering
            // 
            this.chkDoNotAllowNegativeTendering.AutoSize = true;
            this.chkDoNotAllowNegativeTendering.BackColor = Color.Transparent;
            this.chkDoNotAllowNegativeTendering.BackColorInternal = Color.Transparent;
            this.chkDoNotAllowNegativeTendering.Location = new System.Drawing.Point(17, 63);
            this.chkDoNotAllowNegativeTendering.Name = "chkDoNotAllowNegativeTendering";
            this.chkDoNotAllowNegativeTendering.Size = new System.Drawing.Size(544, 17);
            this.chkDoNotAllowNegativeTendering.TabIndex = 6;
            this.chkDoNotAllowNegativeTendering.Text = "Do not allow negative tendering (If this option is check, POS only give change by default change Tender)";
            // 
            // cmbDefaultTender
            // 
            this.cmbDefaultTender.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDefaultTender.Location = new System.Drawing.Point(214, 34);
            this.cmbDefaultTender.Name = "cmbDefaultTender";
            this.cmbDefaultTender.Size = new System.Drawing.Size(276, 21);
            this.cmbDefaultTender.TabIndex = 5;
            // 
            // txtDay
            // 
            this.txtDay.Location = new System.Drawing.Point(214, 88);
            this.txtDay.Name = "txtDay";
            this.txtDay.PromptChar = ' ';
            this.txtDay.Size = new System.Drawing.Size(100, 21);
            this.txtDay.TabIndex = 4;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(320, 91);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(28, 14);
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "days";
            // 
            // lblVoucher
            // 
            this.lblVoucher.AutoSize = true;
            this.lblVoucher.Location = new System.Drawing.Point(17, 91);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Size = new System.Drawing.Size(103, 14);
            this.lblVoucher.TabIndex = 1;
            this.lblVoucher.Text = "Voucher Expiration:";
            // 
            // lblDefaultTender
            // 
            this.lblDefaultTender.AutoSize = true;
            this.lblDefaultTender.Location = new System.Drawing.Point(17, 37);
            this.lblDefaultTender.Name = "lblDefaultTender";
            this.lblDefaultTender.Size = new System.Drawing.Size(128, 14);
            this.lblDefaultTender.TabIndex = 0;
            this.lblDefaultTender.Text = "Default  Change Tender:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGLAccount);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(856, 573);
            // 
            // ultraGLAccount
            // 
            this.ultraGLAccount.Controls.Add(this.ultraTabSharedControlsPage4);
            this.ultraGLAccount.Controls.Add(this.ultraTabPageControl23);
            this.ultraGLAccount.Controls.Add(this.ultraTabPageControl24);
            this.ultraGLAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGLAccount.Location = new System.Drawing.Point(0, 0);
            this.ultraGLAccount.Name = "ultraGLAccount";
            this.ultraGLAccount.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.ultraGLAccount.Size = new System.Drawing.Size(856, 573);
            this.ultraGLAccount.TabIndex = 1;
            this.ultraGLAccount.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            ultraTab3.Key = "BATCH";
            ultraTab3.TabPage = this.ultraTabPageControl23;
            ultraTab3.Text = "Batch GL Accounts";
            ultraTab4.Key = "INVOICE";
            ultraTab4.TabPage = this.ultraTabPageControl24;
            ultraTab4.Text = "Invoice GL Accounts";
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(852, 547);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ultraTabOrder);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(856, 573);
            // 
            // ultraTabOrder
            // 
            this.ultraTabOrder.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabOrder.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabOrder.Controls.Add(this.ultraTabPageControl9);
            this.ultraTabOrder.Controls.Add(this.ultraTabPageControl10);
            this.ultraTabOrder.Controls.Add(this.ultraTabPageControl21);
            this.ultraTabOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabOrder.Location = new System.Drawing.Point(0, 0);
            this.ultraTabOrder.Name = "ultraTabOrder";
            this.ultraTabOrder.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabOrder.Size = new System.Drawing.Size(856, 573);
            this.ultraTabOrder.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl7;
            ultraTab1.Text = "Global Option";
            ultraTab2.TabPage = this.ultraTabPageControl9;
            ultraTab2.Text = "Templates";
            ultraTab5.TabPage = this.ultraTabPageControl10;
            ultraTab5.Text = "Mask";
            ultraTab13.TabPage = this.ultraTabPageControl21;
            ultraTab13.Text = "Matrix";
            this.ultraTabOrder.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab5,
            ultraTab13});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(852, 547);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.utbItemCreate);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(856, 573);
            // 
            // utbItemCreate
            // 
            this.utbItemCreate.Controls.Add(this.ultraTabSharedControlsPage3);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl12);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl13);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl14);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl15);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl16);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl17);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl20);
            this.utbItemCreate.Controls.Add(this.ultraTabPageControl18);
            this.utbItemCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utbItemCreate.Location = new System.Drawing.Point(0, 0);
            this.utbItemCreate.Name = "utbItemCreate";
            this.utbItemCreate.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.utbItemCreate.Size = new System.Drawing.Size(856, 573);
            this.utbItemCreate.TabIndex = 0;
            this.utbItemCreate.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            ultraTab28.Key = "0";
            ultraTab28.TabPage = this.ultraTabPageControl12;
            ultraTab28.Text = "General";
            ultraTab29.Key = "1";
            ultraTab29.TabPage = this.ultraTabPageControl13;
            ultraTab29.Text = "Mandatory";
            ultraTab30.Key = "2";
            ultraTab30.TabPage = this.ultraTabPageControl14;
            ultraTab30.Text = "Calculation";
            ultraTab31.Key = "3";
            ultraTab31.TabPage = this.ultraTabPageControl15;
            ultraTab31.Text = "Auto Mode";
            ultraTab32.Key = "4";
            ultraTab32.TabPage = this.ultraTabPageControl16;
            ultraTab32.Text = "Matrix";
            ultraTab33.Key = "5";
            ultraTab33.TabPage = this.ultraTabPageControl17;
            ultraTab33.Text = "Defaults";
            ultraTab7.TabPage = this.ultraTabPageControl20;
            ultraTab7.Text = "User Fields";
            ultraTab6.TabPage = this.ultraTabPageControl18;
            ultraTab6.Text = "Item Profile";
            this.utbItemCreate.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab28,
            ultraTab29,
            ultraTab30,
            ultraTab31,
            ultraTab32,
            ultraTab33,
            ultraTab7,
            ultraTab6});
            this.utbItemCreate.Click += new System.EventHandler(this.utbItemCreate_Click);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(852, 547);
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Controls.Add(this.panel12);
            this.ultraTabPageControl19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            this.ultraTabPageControl19.Size = new System.Drawing.Size(856, 573);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.grpCentralMode);
            this.panel12.Controls.Add(this.txtStoreID);
            this.panel12.Controls.Add(this.ultraLabel1);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(856, 573);
            this.panel12.TabIndex = 0;
            // 
            // grpCentralMode
            // 
            this.grpCentralMode.Controls.Add(this.chkEnableCentralMode);
            this.grpCentralMode.Controls.Add(this.txtServerURL);
            this.grpCentralMode.Controls.Add(this.lblNoteCMode);
            this.grpCentralMode.Controls.Add(this.btnTestServerConnection);
            this.grpCentralMode.Controls.Add(this.ultraLabel14);
            this.grpCentralMode.Controls.Add(this.lblCentralServerURL);
            this.grpCentralMode.Location = new System.Drawing.Point(26, 71);
            this.grpCentralMode.Name = "grpCentralMode";
            this.grpCentralMode.Size = new System.Drawing.Size(647, 142);
            this.grpCentralMode.TabIndex = 5;
            this.grpCentralMode.Text = "                                                                    ";
            // 
            // chkEnableCentralMode
            // 
            this.chkEnableCentralMode.Location = new System.Drawing.Point(6, 0);
            this.chkEnableCentralMode.Name = "chkEnableCentralMode";
            this.chkEnableCentralMode.Size = new System.Drawing.Size(139, 20);
            this.chkEnableCentralMode.TabIndex = 2;
            this.chkEnableCentralMode.Text = "Enable Central Mode";
            // 
            // txtServerURL
            // 
            this.txtServerURL.Location = new System.Drawing.Point(140, 38);
            this.txtServerURL.MaxLength = 255;
            this.txtServerURL.Name = "txtServerURL";
            this.txtServerURL.Size = new System.Drawing.Size(348, 21);
            this.txtServerURL.TabIndex = 1;
            // 
            // lblNoteCMode
            // 
            this.lblNoteCMode.AutoSize = true;
            this.lblNoteCMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteCMode.Location = new System.Drawing.Point(15, 110);
            this.lblNoteCMode.Name = "lblNoteCMode";
            this.lblNoteCMode.Size = new System.Drawing.Size(507, 14);
            this.lblNoteCMode.TabIndex = 0;
            this.lblNoteCMode.Text = "Note : Ensure MELDADEX Central Server service must be running to test connection and save this settings!";
            // 
            // btnTestServerConnection
            // 
            this.btnTestServerConnection.Location = new System.Drawing.Point(494, 37);
            this.btnTestServerConnection.Name = "btnTestServerConnection";
            this.btnTestServerConnection.Size = new System.Drawing.Size(75, 23);
            this.btnTestServerConnection.TabIndex = 3;
            this.btnTestServerConnection.Text = "Test";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(140, 65);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel14.TabIndex = 0;
            this.ultraLabel14.Text = "e.g. http://ip_address:port";
            // 
            // lblCentralServerURL
            // 
            this.lblCentralServerURL.AutoSize = true;
            this.lblCentralServerURL.Location = new System.Drawing.Point(15, 42);
            this.lblCentralServerURL.Name = "lblCentralServerURL";
            this.lblCentralServerURL.Size = new System.Drawing.Size(106, 14);
            this.lblCentralServerURL.TabIndex = 0;
            this.lblCentralServerURL.Text = "Central Server URL:";
            // 
            // txtStoreID
            // 
            this.txtStoreID.Location = new System.Drawing.Point(151, 22);
            this.txtStoreID.MaxValue = 4095;
            this.txtStoreID.Name = "txtStoreID";
            this.txtStoreID.PromptChar = ' ';
            this.txtStoreID.Size = new System.Drawing.Size(128, 21);
            this.txtStoreID.TabIndex = 4;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(26, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Store ID:";
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.grpAccInformation);
            this.ultraTabPageControl22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(856, 573);
            // 
            // grpAccInformation
            // 
            this.grpAccInformation.Controls.Add(this.cmbAccInfo);
            this.grpAccInformation.Controls.Add(this.lblAccountingInfo);
            this.grpAccInformation.Location = new System.Drawing.Point(4, 3);
            this.grpAccInformation.Name = "grpAccInformation";
            this.grpAccInformation.Size = new System.Drawing.Size(815, 410);
            this.grpAccInformation.TabIndex = 0;
            this.grpAccInformation.Text = "Accounting Information";
            // 
            // cmbAccInfo
            // 
            this.cmbAccInfo.Location = new System.Drawing.Point(184, 31);
            this.cmbAccInfo.Name = "cmbAccInfo";
            this.cmbAccInfo.Size = new System.Drawing.Size(209, 21);
            this.cmbAccInfo.TabIndex = 1;
            // 
            // lblAccountingInfo
            // 
            this.lblAccountingInfo.Location = new System.Drawing.Point(30, 31);
            this.lblAccountingInfo.Name = "lblAccountingInfo";
            this.lblAccountingInfo.Size = new System.Drawing.Size(140, 23);
            this.lblAccountingInfo.TabIndex = 0;
            this.lblAccountingInfo.Text = "Accounting Information:";
            // 
            // ultraTabControlConfiguration
            // 
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageStoreAddress);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageOrdering);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageInventory);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageSalesTax);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl19);
            this.ultraTabControlConfiguration.Controls.Add(this.ultraTabPageControl22);
            this.ultraTabControlConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControlConfiguration.Location = new System.Drawing.Point(8, 151);
            this.ultraTabControlConfiguration.Name = "ultraTabControlConfiguration";
            this.ultraTabControlConfiguration.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlConfiguration.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControlConfiguration.Size = new System.Drawing.Size(876, 678);
            this.ultraTabControlConfiguration.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Excel;
            this.ultraTabControlConfiguration.TabIndex = 0;
            this.ultraTabControlConfiguration.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
            ultraTab10.TabPage = this.ultraTabPageStoreAddress;
            ultraTab10.Text = "Store";
            ultraTab20.TabPage = this.ultraTabPageOrdering;
            ultraTab20.Text = "Ordering rules";
            ultraTab8.TabPage = this.ultraTabPageInventory;
            ultraTab8.Text = "Inventory rules";
            ultraTab9.TabPage = this.ultraTabPageSalesTax;
            ultraTab9.Text = "Sales Tax";
            ultraTab11.TabPage = this.ultraTabPageControl1;
            ultraTab11.Text = "Store rules";
            ultraTab12.TabPage = this.ultraTabPageControl2;
            ultraTab12.Text = "Rounding rules";
            ultraTab21.Key = "UnitOfMeasure";
            ultraTab21.TabPage = this.ultraTabPageControl3;
            ultraTab21.Text = "Unit of measure";
            ultraTab14.TabPage = this.ultraTabPageControl4;
            ultraTab14.Text = "Tender";
            ultraTab15.Key = "GLAccount";
            ultraTab15.TabPage = this.ultraTabPageControl5;
            ultraTab15.Text = "GL Accounts";
            ultraTab16.TabPage = this.ultraTabPageControl6;
            ultraTab16.Text = "Order";
            newTab.Key = "ADVITEMSETUP";
            newTab.TabPage = this.ultraTabPageControl11;
            newTab.Text = " Advanced item setup";
            ultraTab17.TabPage = this.ultraTabPageControl19;
            ultraTab17.Text = "Multi-Store";
            ultraTab18.Key = "Accounting";
            ultraTab18.TabPage = this.ultraTabPageControl22;
            ultraTab18.Text = "Accounting";
            ultraTab18.Visible = false;
            this.ultraTabControlConfiguration.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab10,
            ultraTab20,
            ultraTab8,
            ultraTab9,
            ultraTab11,
            ultraTab12,
            ultraTab21,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            newTab,
            ultraTab17,
            ultraTab18});
            this.ultraTabControlConfiguration.TabsPerRow = 5;
            this.ultraTabControlConfiguration.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this.ultraTabControlConfiguration.Click += new System.EventHandler(this.ultraTabControlConfiguration_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(872, 612);
            // 
            // frmStoreConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 876);
            this.Controls.Add(this.ultraTabControlConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStoreConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.frmStoreConfiguration_Load);
            this.Controls.SetChildIndex(this.ultraTabControlConfiguration, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl23.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGLAccount)).EndInit();
            this.ultraTabPageControl24.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGLAcc)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotAllowChangePOWhenShipped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideCostInfoOnPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideCostInfoOnTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideCostInfoInTrIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMPQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKitReorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChildReorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlaceOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockShippingTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableOrderNumberEditing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSortEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockPurchaseOrder)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseReceipt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseOrder)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumebrPO)).EndInit();
        }
    }
}
