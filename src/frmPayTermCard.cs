/*
 * A Windows Forms card that views, adds, copies and edits a single payment-term record held in the
 * boPayTerm object in BO. InitForm sets whether the fields can be edited. InitRecord creates,
 * copies or loads the record, then fills the controls through InitRecordControl. SaveRecord copies
 * the code, name and inactive flag back into BO.Current and saves it. All these steps share BO,
 * whose Current record must exist before InitRecordControl, CBOE or SaveRecord read it.
 */
#region

using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win;

#endregion

namespace MELDADEX.POP
{
    public class frmPayTermCard : frmBaseCard
    {
        /// <summary>
        /// Supplies the pay-term setup key from ManagerRights to the base card.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.InventoryAndPurchasing.MERCH_PAY_TERM; }
        }
        #region Control Var(s) 

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage
            ultraTabSharedControlsPage1;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;

        #endregion

        #region Private Var(s)

        /// <summary>
        /// Created once in the constructor and reused for every record the card shows; Current is
        /// the record being edited.
        /// </summary>
        private boPayTerm BO;
        private bool isAdd;
        private System.ComponentModel.IContainer components = null;
        private string    FORM_CAPTION = AppResource.PAYTERMCARD_FORM_CAPTION;

        #endregion

        #region Constructor(s) & Destructor(s)

        public frmPayTermCard()
        {
            InitializeComponent();

            // Created before any InitRecord call, because RecordID, CBOE, InitRecordControl and
            // SaveRecord all dereference BO.
            BO = Global.BRule.Activator.CreatePayTerm();

            // Runs after InitializeComponent so the resource strings replace the designer text
            // such as "&Code:"; it writes to Tabs[0], the only tab, General.
            AssignLabel();
        }

        #endregion

        #region Private Method(s)

        private void AssignLabel()
        {
            this.lblCode.Text   = AppResource.FRM_SELECT_CODE;
            this.lblName.Text   = AppResource.FRM_SELECT_NAME;
            this.chkInactive.Text            = AppResource.CARD_COLUMN_INACTIVE;
            this.ultraTC.Tabs[0].Text = AppResource.LBL_TENDER_TAB_0;
        }

        #endregion

        #region Protected Method(s)

        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        #endregion

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab GNTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayTermCard));
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();

            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.Windows.Forms.Control)(this.ultraTabPageControl1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();

            this.ultraTC.SuspendLayout();
            this.SuspendLayout();

            // 
            // ultraTB.MenuSettings
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            // 
            // ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings
            // 
            appearance13.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance13;
            // 
            // ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance
            // 
            appearance14.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance14;
            // 
            // ultraTB.Ribbon
            // 
            this.ultraTB.Ribbon.Visible = true;
            // 
            // ultraTB.ToolbarSettings
            // 
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;

            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.chkInactive);
            this.ultraTabPageControl1.Controls.Add(this.lblName);
            this.ultraTabPageControl1.Controls.Add(this.lblCode);
            this.ultraTabPageControl1.Controls.Add(this.txtName);
            this.ultraTabPageControl1.Controls.Add(this.txtCode);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(385, 98);
            // 
            // chkInactive
            // 
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(8, 64);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkInactive.Size = new System.Drawing.Size(120, 20);
            this.chkInactive.TabIndex = 4;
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
            this.ultraTC.Location = new System.Drawing.Point(8, 150);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(387, 119);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.ultraTC.TabIndex = 0;
            this.ultraTC.TabStop = false;

            GNTab.Key = "GN";
            GNTab.TabPage = this.ultraTabPageControl1;
            GNTab.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[]
                                           {
                                               GNTab
                                           });
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(385, 98);
            // 
            // frmPayTermCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(403, 277);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(370, 277);
            this.Name = "frmPayTermCard";
            this.Load += new System.EventHandler(this.frmPayTermCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);

            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.Windows.Forms.Control)(this.ultraTabPageControl1)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.ultraTabPageControl1)).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Public Method(s)

        public override int RecordID
        {
            // Returns 0 when no record is loaded, which is also the ID a copied record gets once
            // InitRecordControl clears it.
            get { return this.BO.Current != null ? this.BO.Current.ID : 0; }
        }

        public boPayTerm CBO
        {
            get { return this.BO; }
        }

        public boPayTerm.borPayTerm CBOE
        {
            get { return this.BO.Current; }
        }

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            UpdateFieldStatus(readOnly);
            // A read-only card is kept off the taskbar, while an editable one appears there.
            ShowInTaskbar = !readOnly;
            return true;
        }


        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.f_ADD) ActiveControl = this.txtCode;
            isAdd = (action == CardFormAction.f_ADD);

            bool blnSuccess;
            // Three cases: an add with ID 0 starts a blank record seeded with the session's
            // TXT_NEW text; an add with a non-zero ID copies that record through InitCopy; any
            // other action loads ID and sets the title to "caption : name - code".
            if (action == CardFormAction.f_ADD)
                if (ID == 0)
                {
                    blnSuccess = this.BO.InitRec(((SessionRMS)this.BO.BRule.Session).TextRms["TXT_NEW"]);
                    this.Text = MELDADEX.APP.Resources.AppResource.PAYTERMCARD_FORM_CAPTION
                                + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                }
                else
                {
                    blnSuccess = this.BO.InitCopy(ID);
                    this.Text = MELDADEX.APP.Resources.AppResource.PAYTERMCARD_FORM_CAPTION
                                + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                }
            else
            {
                blnSuccess = this.BO.Load(ID);
                this.Text = string.Format("{0} : {1} - {2}",
                                          FORM_CAPTION,
                                          this.BO.Current.Name,
                                          this.BO.Current.Code);
            }

            // On failure, returns false before base.InitRecord and before the controls are filled,
            // so the controls keep whatever they showed before.
            if (!blnSuccess)
                return false;
            else
            {
                base.InitRecord(action, ID);
                ActiveControl = this.txtCode;
                InitRecordControl();
            }
            return true;
        }

        protected override bool SaveRecord(int action)
        {
            // Stays false when the save is cancelled or fails validation, so the caller sees a
            // failed save; any other exception is not caught here.
            bool blnSucessful = false;
            try
            {
                this.BO.Current.Code     = this.txtCode.Text;
                this.BO.Current.Name     = this.txtName.Text;
                this.BO.Current.Inactive = this.chkInactive.Checked;

                this.BO.Save();
                blnSucessful = true;
            }
            catch (CancellException)
            {
            }
            catch (RMSPOP.Common.ValidationException E)
            {
                GlobalRMS.HandleValidation(E.Message);
                // Focus returns to the code field after the validation message, but only while
                // that field is visible.
                if (this.txtCode.Visible) this.txtCode.Focus();
            }

            return blnSucessful;
        }
        #endregion

        #region Private Method(s)

        protected override void InitRecordControl()
        {
            // For a copy, the ID is reset to 0 and the code is cleared, so the user must type a
            // new code; the name and inactive flag keep the source record's values.
            if (Action == CardFormAction.f_ADD)
                if (this.BO.Current.ID != 0)
                {
                    this.BO.Current.ID   = 0;
                    this.BO.Current.Code = "";
                }

            // This local shadows the CBOE property and holds the same BO.Current record.
            boPayTerm.borPayTerm CBOE = this.CBOE;
            this.txtCode.Text        = CBOE.Code;
            this.txtName.Text        = CBOE.Name;
            this.chkInactive.Checked = CBOE.Inactive;
        }

        private void UpdateFieldStatus(bool disable)
        {
            // Passing true makes both text fields read-only and disables the inactive check box;
            // passing false reverses all three.
            this.txtCode.ReadOnly        = disable;
            this.txtName.ReadOnly        = disable;
            this.chkInactive.Enabled = !disable;
        }
        #endregion

        private void frmPayTermCard_Load(object sender, System.EventArgs e)
        {

        }

    }
}
