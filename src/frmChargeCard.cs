/*
 * Hosts a card form for viewing, adding, copying and editing one charge record, held in a boCharge
 * business object whose Current entry the controls mirror. InitForm checks access rights and sets
 * read-only mode, then InitRecord loads or creates the record and InitRecordControl copies its
 * fields into the controls. The tax code is pushed to the record as soon as the tax combo
 * validates. SaveRecord writes the text fields and the inactive flag back before calling Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Forms;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.ResMgr;
using Infragistics.Win;
using MELDADEX.APP.Common;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;
namespace MELDADEX.POP
{
    /// <summary>
    /// Charge card.
    /// </summary>
    public class frmChargeCard : frmBaseCard
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private System.Windows.Forms.Label lbltxtExtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCode;
        private boCharge BO;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemTax;
        private System.Windows.Forms.Label lblItemTax;

        /// <summary>
        /// Set from the action on each InitRecord call.
        /// </summary>
        private bool isAdd;
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.InventoryAndPurchasing.MERCH_CHARGES; }
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        String FORM_CAPTION = "";

        /// <summary>
        /// Fills the tax combo with a "&lt;None&gt;" entry followed by every code in the shared
        /// ItemTax list, after InitTax has loaded that list.
        /// </summary>
        public frmChargeCard()
        {
            InitializeComponent();
            BO = Global.BRule.Activator.CreateCharge();
            
            BO.BRule.Shared.InitTax();
            cmbItemTax.Items.Clear();
            cmbItemTax.Items.Add("<None>");
            foreach (MELDADEX.POP.BO.horItemTax tax in BO.BRule.Shared.ItemTax)
                cmbItemTax.Items.Add(tax.Code);

            FORM_CAPTION = AppResource.CARD_CHARGE_CARD;
            AssignLabel();
        }

        /// <summary>
        /// Replaces the designer's default captions with localized resource strings; the tab is
        /// looked up by its key "GN".
        /// </summary>
        private void AssignLabel()
        {
            ultraTC.Tabs["GN"].Text = AppResource.LBL_GENERAL;

            lblCode.Text = AppResource.FRM_SELECT_CODE;
            lblDescription.Text = AppResource.DESCRIPTION_CAPTION;
            lbltxtExtDescription.Text = AppResource.CARD_EXT_DESC;
            lblItemTax.Text = AppResource.CARD_TAX_CODE;
            chkInactive.Text = AppResource.CARD_COLUMN_INACTIVE;
        }

        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChargeCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbltxtExtDescription = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtExtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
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
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.cmbItemTax);
            this.ultraTabPageControl1.Controls.Add(this.lblItemTax);
            this.ultraTabPageControl1.Controls.Add(this.chkInactive);
            this.ultraTabPageControl1.Controls.Add(this.lbltxtExtDescription);
            this.ultraTabPageControl1.Controls.Add(this.lblDescription);
            this.ultraTabPageControl1.Controls.Add(this.lblCode);
            this.ultraTabPageControl1.Controls.Add(this.txtExtDescription);
            this.ultraTabPageControl1.Controls.Add(this.txtDescription);
            this.ultraTabPageControl1.Controls.Add(this.txtCode);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(499, 251);
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AlwaysInEditMode = true;
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cmbItemTax.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbItemTax.DropDownListWidth = -1;
            this.cmbItemTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbItemTax.Location = new System.Drawing.Point(119, 156);
            this.cmbItemTax.MaxLength = 10;
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(116, 21);
            this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 7;
            this.cmbItemTax.AfterCloseUp += new System.EventHandler(this.cmbItemTax_AfterCloseUp);
            this.cmbItemTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemTax_Validating);
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(11, 158);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 31);
            this.lblItemTax.TabIndex = 6;
            this.lblItemTax.Text = "Tax Cod&e";
            // 
            // chkInactive
            // 
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(11, 190);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkInactive.Size = new System.Drawing.Size(121, 20);
            this.chkInactive.TabIndex = 8;
            this.chkInactive.Text = "Inactive";
            // 
            // lbltxtExtDescription
            // 
            this.lbltxtExtDescription.Location = new System.Drawing.Point(11, 64);
            this.lbltxtExtDescription.Name = "lbltxtExtDescription";
            this.lbltxtExtDescription.Size = new System.Drawing.Size(100, 16);
            this.lbltxtExtDescription.TabIndex = 4;
            this.lbltxtExtDescription.Text = "E&xt. Description:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(11, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "&Description:";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(11, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "&Code:";
            // 
            // txtExtDescription
            // 
            this.txtExtDescription.Location = new System.Drawing.Point(119, 64);
            this.txtExtDescription.MaxLength = 255;
            this.txtExtDescription.Multiline = true;
            this.txtExtDescription.Name = "txtExtDescription";
            this.txtExtDescription.Size = new System.Drawing.Size(357, 86);
            this.txtExtDescription.TabIndex = 5;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(119, 36);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(357, 21);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.WordWrap = false;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(119, 8);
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
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(501, 272);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.RoundedTab;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTC.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(499, 251);
            // 
            // frmChargeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 431);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(358, 389);
            this.Name = "frmChargeCard";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmChargeCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public override int RecordID
        {
            // Returns 0 when no record is loaded, so callers can ask for an ID before InitRecord
            // has succeeded.
            get { return CBO.Current != null ? CBO.Current.ID : 0; }
        }

        public boCharge CBO
        {
            get { return BO; }
        }

        public MELDADEX.POP.BO.boCharge.borCharge CBOE
        {
            get { return BO.Current; }
        }

        /// <summary>
        /// Throws PermissionException before any base setup when the user lacks the charges right,
        /// so the form never opens. A read-only card is kept off the taskbar.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            if (!Global.BRule.AccessManager.Probe(ManagerRights.Setup.InventoryAndPurchasing.MERCH_CHARGES))
                throw new PermissionException(ResAppText.ErrorAccessRequired(AppResource.MERCH_CHARGES));
            base.InitForm(readOnly);
            UpdateFieldStatus(readOnly);
            this.ShowInTaskbar = !readOnly;
            return true;
        }

        /// <summary>
        /// Chooses how the record is obtained: add with ID 0 creates a blank record, add with a
        /// nonzero ID copies that record, and any other action loads record ID. Returns false
        /// without base setup or filling the controls if that step fails.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.cfaAdd)
                this.ActiveControl = txtCode;
            isAdd = action == CardFormAction.cfaAdd;
            bool RetVal;
            if (action == CardFormAction.cfaAdd)
                if (ID == 0)
                {
                    RetVal = BO.InitRec(((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"]);
                    this.Text = AppResource.CARD_CHARGE_CARD + " : " + AppResource.TXT_NEW;

                    // Rebuilds the tax list on each blank add, so codes added since the
                    // constructor ran appear in the combo.
                    BO.BRule.Shared.InitTax();
                    cmbItemTax.Items.Clear();
                    cmbItemTax.Items.Add("<None>");
                    foreach (horItemTax tax in BO.BRule.Shared.ItemTax)
                        cmbItemTax.Items.Add(tax.Code);
                }
                else
                {
                    RetVal = BO.InitCopy(ID);
                    this.Text = AppResource.CARD_CHARGE_CARD + " : " + AppResource.TXT_NEW;
                }
            else
            {
                RetVal = BO.Load(ID);
                // For an edit the caption becomes, for example, "Charge Card: Freight - FRT",
                // using the loaded description and then the code.
                this.Text = string.Format("{0}: {1} - {2}", FORM_CAPTION, BO.Current.Description, BO.Current.Code);
            }

            if (!RetVal)
                return false;
            
            base.InitRecord(action, ID);

            this.ActiveControl = txtCode;
            InitRecordControl();
            return true;
        }

        /// <summary>
        /// Returns true only when Save completes. A CancellException is swallowed and a
        /// ValidationException is shown to the user, and both return false. The tax code is not
        /// copied here because the combo's Validating handler has already set it on the record.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool ret = false;

            try
            {
                CBOE.Code = txtCode.Text;
                CBOE.Description = txtDescription.Text;
                CBOE.ExtendedDescription = txtExtDescription.Text;
                CBOE.Inactive = chkInactive.Checked;

                BO.Save();
                ret = true;
            }
            catch (CancellException) { }
            catch (ValidationException e)
            {
                GlobalRMS.HandleValidation(e.Message);
                // Focus goes to the code field only when it is visible, since Focus on a hidden
                // control has no effect.
                if (txtCode.Visible)
                    txtCode.Focus();
            }
            return ret;
        }

        protected override void InitRecordControl()
        {
            // When copying, the loaded source record still has its own ID and code; both are
            // cleared so the form does not carry them over.
            if (Action == CardFormAction.cfaAdd)
                if (CBOE.ID != 0)
                {
                    CBOE.ID = 0;
                    CBOE.Code = "";
                }

            txtCode.Text = CBOE.Code;
            txtDescription.Text = CBOE.Description;
            txtExtDescription.Text = CBOE.ExtendedDescription;
            cmbItemTax.Value = CBOE.TaxCode;
            chkInactive.Checked = CBOE.Inactive;
        }

        /// <summary>
        /// The check box has no ReadOnly setting here, so it is disabled instead.
        /// </summary>
        private void UpdateFieldStatus(bool disable)
        {
            txtCode.ReadOnly = disable;
            txtDescription.ReadOnly = disable;
            txtExtDescription.ReadOnly = disable;
            cmbItemTax.ReadOnly = disable;
            chkInactive.Enabled = !disable;
        }

        private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
        {
            chkInactive.Focus();
        }

        /// <summary>
        /// Tracks the outcome in ret: 0 means SetTaxCode or the read threw, 1 means a new code was
        /// accepted, 2 means the text already matched the record. On 0 the focus change is
        /// cancelled and the combo reverts to the record's code. On 1 the combo is reloaded from
        /// the record so it shows the value SetTaxCode stored.
        /// </summary>
        private void cmbItemTax_Validating(object sender, CancelEventArgs e)
        {
            int ret = 0;

            try
            {
                string newCode = cmbItemTax.Text;

                // The comparison is case-sensitive, so "gst" against a stored "GST" counts as a
                // change and calls SetTaxCode.
                if (!newCode.Equals(CBOE.TaxCode))
                {
                    CBOE.SetTaxCode(newCode);
                    ret = 1;
                }
                else
                    ret = 2;
            }
            catch (ValidationException e1)
            {
                GlobalRMS.HandleValidation(e1.Message);
            }
            catch (Exception e2)
            {
                GlobalRMS.HandleError(this, e2);
            }
            if (ret == 0)
            {
                e.Cancel = true;
                cmbItemTax.Value = CBOE.TaxCode;
                return;
            }
            if (ret == 1)
                cmbItemTax.Value = CBOE.TaxCode;
        }

        private void frmChargeCard_Load(object sender, EventArgs e)
        {
        }
    }
}
