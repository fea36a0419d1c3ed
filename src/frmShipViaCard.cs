/*
 * Provides the card form for viewing, adding, copying and editing one ship-via record, with a
 * code, a name and an inactive flag held in a boShipVia business object. The base card drives the
 * calls: InitForm sets the read-only state, InitRecord creates, copies or loads the record and
 * then InitRecordControl copies its fields into the editors, and SaveRecord writes the editors
 * back and saves. The business object created in the constructor is the state all of these share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Common;
using MELDADEX.POP.BO;
using Infragistics.Win.Misc;

namespace MELDADEX.POP
{
    public class frmShipViaCard : frmBaseCard
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private string FORM_CAPTION;        

        private boShipVia BO;
        /// <summary>
        /// Supplies the rights key for shipping methods under the inventory and purchasing setup
        /// rights.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.InventoryAndPurchasing.MERCH_SHIPMETHODS; }
        }

        private bool isAdd;
        public frmShipViaCard()
        {
            InitializeComponent();

            // The business object must exist before any record method runs, because they all read
            // BO.Current.
            BO = Global.BRule.Activator.CreateShipVia();
            FORM_CAPTION = MELDADEX.APP.Resources.AppResource.SHIP_HEADER_CAPTION;

            // Must follow InitializeComponent, which creates the labels and adds the only tab that
            // Tabs[0] indexes.
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE;
            this.lblName.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
            this.chkInactive.Text = MELDADEX.APP.Resources.AppResource.CARD_COLUMN_INACTIVE;
            this.ultraTC.Tabs[0].Text = MELDADEX.APP.Resources.AppResource.LBL_TENDER_TAB_0;
        }

        private System.ComponentModel.IContainer components = null;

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

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Builds one General tab holding the code, name and inactive editors; the code editor
        /// forces upper case with at most 20 characters, and the name allows 50.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShipViaCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();

            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();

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

            this.ultraTabPageControl1.Controls.Add(this.chkInactive);
            this.ultraTabPageControl1.Controls.Add(this.lblName);
            this.ultraTabPageControl1.Controls.Add(this.lblCode);
            this.ultraTabPageControl1.Controls.Add(this.txtName);
            this.ultraTabPageControl1.Controls.Add(this.txtCode);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(381, 116);
            // 
            // chkInactive
            // 
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(12, 70);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkInactive.Size = new System.Drawing.Size(120, 20);
            this.chkInactive.TabIndex = 4;
            this.chkInactive.Text = "Inactive";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "&Name:";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 18);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "&Code:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 42);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 21);
            this.txtName.TabIndex = 3;
            this.txtName.WordWrap = false;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(120, 14);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(180, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.WordWrap = false;
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTabPageControl1);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(4, 147);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(383, 137);
            this.ultraTC.Style = UltraTabControlStyle.Office2007Ribbon;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTC.TabStop = false;
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(381, 116);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(391, 288);
            this.Controls.Add(ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(360, 288);
            this.Name = "frmShipViaCard";
            this.Load += new System.EventHandler(this.frmShipViaCard_Load);            
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Properties

        /// <summary>
        /// Reports 0 while no record is loaded.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return this.BO.Current != null ? this.BO.Current.ID : 0;
            }
        }

        public boShipVia CBO
        {
            get { return BO; }
        }

        public boShipVia.borShipVia CBOE
        {
            get { return BO.Current; }
        }

        #endregion        

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);            
            this.UpdateFieldStatus(readOnly);
            // A read-only card is kept out of the taskbar.
            this.ShowInTaskbar = !readOnly;

            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // The ID chooses the add mode: 0 starts a blank record named with the session's
            // new-record text, and any other value copies that existing record.
            if (action == CardFormAction.AddNew)
                this.ActiveControl = this.txtCode;

            this.isAdd = action == CardFormAction.AddNew;

            bool result;
            if (action == CardFormAction.AddNew)
            {
                if (ID == 0)
                {
                    result = BO.InitRec(((SessionRMS)this.BO.BRule.Session).TextRms["TXT_NEW"]);
                    this.Text = MELDADEX.APP.Resources.AppResource.SHIP_HEADER_CAPTION
                        + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                }
                else
                {
                    result = BO.InitCopy(ID);
                    this.Text = MELDADEX.APP.Resources.AppResource.SHIP_HEADER_CAPTION
                        + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                }
            }
            else
            {
                result = BO.Load(ID);
                this.Text = string.Format("{0}: {1} - {2}", this.FORM_CAPTION, BO.Current.Name, BO.Current.Code);
            }

            // On failure the method returns before the base step and before the editors are
            // filled.
            if (!result)
                return false;

            base.InitRecord(action, ID);
            this.ActiveControl = this.txtCode;
            this.InitRecordControl();

            return true;
        }

        /// <summary>
        /// Returns true only when Save completes; a cancellation gives false silently, a validation
        /// error shows its message and refocuses the code, and any other exception is not caught
        /// here.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;
            try
            {

                this.BO.Current.Code = this.txtCode.Text;
                this.BO.Current.Name = this.txtName.Text;
                this.BO.Current.Inactive = this.chkInactive.Checked;               

                this.BO.Save();
                result = true;
            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
                if (this.txtCode.Visible)
                    this.txtCode.Focus();
            }

            return result;
        }

        protected override void InitRecordControl()
        {
            // A copied record still carries its source's ID and code, so both are cleared to make
            // it save as a new record; copying ID 7 gives ID 0 with an empty code, keeping the
            // name and inactive flag.
            if (this.Action == CardFormAction.AddNew)
                if (this.BO.Current.ID != 0)
                {
                    this.BO.Current.ID = 0;
                    this.BO.Current.Code = "";
                }

            boShipVia.borShipVia _current = this.CBOE;
            
            this.txtCode.Text = _current.Code;
            this.txtName.Text = _current.Name;
            this.chkInactive.Checked = _current.Inactive;           
         
        }

        /// <summary>
        /// The text boxes become read-only while the check box is disabled, because the check
        /// editor is switched with Enabled.
        /// </summary>
        private void UpdateFieldStatus(bool disable)
        {
            this.txtCode.ReadOnly = disable;
            this.txtName.ReadOnly = disable;
            this.chkInactive.Enabled = !disable;
        }

        private void frmShipViaCard_Load(object sender, EventArgs e)
        {

        }

    }
}
