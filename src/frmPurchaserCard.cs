/*
 * Shows and edits one purchaser record in a single-tab card form whose lifecycle is driven by the
 * frmBaseCard base class. The overrides run in order: InitForm sets read-only state, InitRecord
 * fills the business object BO by one of three paths, InitRecordControl copies BO.Current into the
 * editors, and SaveRecord copies the editors back and saves. BO and its Current row are the only
 * state the steps share, and CBO and CBOE expose them to callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    public class frmPurchaserCard : frmBaseCard
    {
        private UltraTabControl ultraTC;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraCheckEditor chkInactive;
        private Label lblCode;
        private UltraTextEditor txtCode;
        private Label lblName;
        private UltraTextEditor txtName;
        private Label lblTelephone;
        private UltraTextEditor txtTelephone;
        private Label lblEmailAddress;
        private UltraTextEditor txtEmailAddress;
        private MELDADEX.POP.BO.boPurchaser BO;

        private bool isAdd;
        private System.ComponentModel.IContainer components = null;

        protected override string GetManagerRightKey
        {
            // Supplies the purchasers manager-rights key to the base card.
            get { return MELDADEX.APP.Common.ManagerRights.Setup.InventoryAndPurchasing.MERCH_PURCHASERS; }
        }

        string FORM_CAPTION = MELDADEX.APP.Resources.AppResource.PURCHASER_CARD;

        public frmPurchaserCard()
        {
            InitializeComponent();
            // Created after InitializeComponent, so BO exists before any override runs.
            BO = Global.BRule.Activator.CreatePurchaser();

            AssignLabel();
        }

        private void AssignLabel()
        {
            // The "GN" key is assigned to the tab in InitializeComponent, so the designer's
            // literal texts must exist before these resource strings replace them.
            ultraTC.Tabs["GN"].Text = APP.Resources.AppResource.LBL_GENERAL;
            lblCode.Text = APP.Resources.AppResource.LBL_CODE;
            lblName.Text = APP.Resources.AppResource.LBL_NAME;
            lblTelephone.Text = APP.Resources.AppResource.LBL_TELEPHONE;
            lblEmailAddress.Text = APP.Resources.AppResource.LBL_SALESREPR_EMAIL;
            chkInactive.Text = APP.Resources.AppResource.CARD_COLUMN_INACTIVE;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hands navigation to the base Navigator, passing this form as the target.
        /// </summary>
        protected override void Navigate(int action)
        {
            // Call Base method
            base.Navigator.Navigate(action, this);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Text limits are set here: code 20 characters and forced to upper case, name 50,
        /// telephone 30 and e-mail 255.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaserCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.txtEmailAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance7.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance7;
            appearance8.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance8;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lblEmailAddress);
            this.ultraTabPageControl1.Controls.Add(this.txtEmailAddress);
            this.ultraTabPageControl1.Controls.Add(this.lblTelephone);
            this.ultraTabPageControl1.Controls.Add(this.txtTelephone);
            this.ultraTabPageControl1.Controls.Add(this.chkInactive);
            this.ultraTabPageControl1.Controls.Add(this.lblName);
            this.ultraTabPageControl1.Controls.Add(this.lblCode);
            this.ultraTabPageControl1.Controls.Add(this.txtName);
            this.ultraTabPageControl1.Controls.Add(this.txtCode);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(459, 165);
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.Location = new System.Drawing.Point(8, 96);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(100, 34);
            this.lblEmailAddress.TabIndex = 6;
            this.lblEmailAddress.Text = "&E-Mail:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(116, 92);
            this.txtEmailAddress.MaxLength = 255;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(224, 21);
            this.txtEmailAddress.TabIndex = 7;
            this.txtEmailAddress.WordWrap = false;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(8, 68);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(100, 16);
            this.lblTelephone.TabIndex = 4;
            this.lblTelephone.Text = "&Telephone:";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(116, 64);
            this.txtTelephone.MaxLength = 30;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(224, 21);
            this.txtTelephone.TabIndex = 5;
            this.txtTelephone.WordWrap = false;
            // 
            // chkInactive
            // 
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(8, 128);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkInactive.Size = new System.Drawing.Size(120, 20);
            this.chkInactive.TabIndex = 8;
            this.chkInactive.Text = "Inactive";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "&Name:";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "&Code:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(116, 36);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 21);
            this.txtName.TabIndex = 3;
            this.txtName.WordWrap = false;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(116, 8);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(180, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.WordWrap = false;
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTabPageControl1);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.MinimumSize = new System.Drawing.Size(373, 171);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(461, 186);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010Ribbon;
            this.ultraTC.TabIndex = 0;
            this.ultraTC.TabStop = false;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(459, 165);
            // 
            // frmPurchaserCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(477, 345);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(360, 228);
            this.Name = "frmPurchaserCard";
            this.Text = "Purchase Card";
            this.Load += new System.EventHandler(this.frmPurchaserCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reports 0 while no record is loaded.
        /// </summary>
        public override int RecordID { get { return this.BO.Current == null ? 0 : this.BO.Current.ID; } }

        public boPurchaser CBO
        {
            get { return this.BO; }
        }

        public boPurchaser.borPurchaser CBOE
        {
            get { return this.BO.Current; }
        }

        #region Override
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            UpdateFieldStatus(readOnly);
            // Read-only cards stay out of the taskbar.
            this.ShowInTaskbar = !readOnly;

            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                this.ActiveControl = this.txtCode;

            isAdd = action == CardFormAction.Add;
            // Add with ID 0 starts a blank record using the session's TXT_NEW text, Add with a
            // nonzero ID copies record ID, and any other action loads record ID.
            bool res = action == CardFormAction.Add ? (ID == 0 ? BO.InitRec(((SessionRMS)((boBase)BO).BRule.Session).TextRms["TXT_NEW"]) : BO.InitCopy(ID)) : BO.Load(ID);
            this.Text = action == CardFormAction.Add ? string.Format("{0} : {1}", FORM_CAPTION, MELDADEX.APP.Resources.AppResource.TXT_NEW)
                                                     : string.Format("{0} : {1} - {2}", FORM_CAPTION, BO.Current.Name, BO.Current.Code);

            // On failure the method returns before the base InitRecord and before any editor is
            // filled.
            if (!res)
                return false;

            base.InitRecord(action, ID);

            this.ActiveControl = txtCode;

            InitRecordControl();
            return true;
        }

        protected override bool SaveRecord(int action)
        {
            bool Rs = false;
            try
            {
                // Editor values must be written into Current before Save, because Save works on
                // Current.
                BO.Current.Code = txtCode.Text;
                BO.Current.Name = txtName.Text;
                BO.Current.Telephone = txtTelephone.Text;
                BO.Current.EmailAddress = txtEmailAddress.Text;
                BO.Current.Inactive = chkInactive.Checked;
                BO.Save();
                Rs = true;
            }
            catch (MELDADEX.RMSPOP.Common.CancellException) { }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                // Shows the validation message, then returns focus to the code field so the user
                // can correct it; Rs stays false.
                GlobalRMS.HandleValidation(ex.Message);
                if (txtCode.Visible) txtCode.Focus();
            }
           
            return Rs;
        }

        protected override void InitRecordControl()
        {
            if (Action == CardFormAction.Add)
            {
                // A copied record keeps its source ID and code, so both are cleared here and the
                // user must enter a new code.
                if (BO.Current.ID != 0)
                {
                    BO.Current.ID = 0;
                    BO.Current.Code = "";
                }
            }

            var current = CBOE;

            txtCode.Text = current.Code;
            txtName.Text = current.Name;
            txtTelephone.Text = current.Telephone;
            txtEmailAddress.Text = current.EmailAddress;
            chkInactive.Checked = current.Inactive;
        }
        #endregion

        #region General function
        /// <summary>
        /// Passing true locks all four text editors and disables the checkbox; passing false
        /// reopens them.
        /// </summary>
        private void UpdateFieldStatus(bool disable)
        {
            txtCode.ReadOnly = disable;
            txtName.ReadOnly = disable;
            txtTelephone.ReadOnly = disable;
            txtEmailAddress.ReadOnly = disable;
            chkInactive.Enabled = !disable;
        }
        #endregion

        #region frmBaseCard Events

        private void frmPurchaserCard_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
