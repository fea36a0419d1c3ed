/*
 * A card form for editing one check record, showing its account number, account name and a status
 * code picked from eight options. The overrides of the base card hooks share the business object
 * BO: InitRecord loads or creates the record and SetCheckDetails copies it into the controls.
 * SaveRecord then reads the controls back through ReadProperties and validates a separate
 * borChecks copy before saving. Validation messages come back through borChecks_ValidationResult,
 * and RecordID reports the ID of the last successful save.
 */
using System;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    public class frmChecksCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region ATTRIBUTES

        /// <summary>
        /// Holds the edited record in current; the controls are filled from it and written back to
        /// it.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.Checks BO;
        
        /// <summary>
        /// Stays zero until SaveRecord succeeds; both ParentRecordID and RecordID return it.
        /// </summary>
        private int _RecordID;

        private Infragistics.Win.Misc.UltraLabel lblAccNo;
        private Infragistics.Win.Misc.UltraLabel lblAccName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNo;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet UOStatusCode;

        #endregion ATTRIBUTES
        public frmChecksCard()
        {
            InitializeComponent();
            this.BO = new MELDADEX.RMSPOP.Forms.Checks();
            AssignLabel();
            // Runs in the constructor so the option items already exist when SetCheckDetails
            // assigns StatusCode to the option set.
            BindStatusCode();
        }

        #region PROPERTIES
        
        public MELDADEX.RMSPOP.Forms.Checks CBO
        {
            get { return this.BO; }
        }

        /// <summary>
        /// Get the related object(s) parent ID
        /// </summary>
        public override int ParentRecordID { get { return this._RecordID; } }

        /// <summary>
        /// ID of the record last saved by this form
        /// </summary>
        public override int RecordID { get { return this._RecordID; } }

        #endregion PROPERTIES

        private void AssignLabel()
        {
            lblAccNo.Text = AppResource.LBL_ACC_NUMBER;
            lblAccName.Text = AppResource.LBL_ACC_NAME;
            ultraGroupBox1.Text = AppResource.LBL_STATUS + " " + AppResource.CONCAT_COL_CODES;
        }

        /// <summary>
        /// Data values 0 through 7 are added. Values 0–2 each have their own resource text, while
        /// 3–7 share one label with the number appended, so value 5 shows RAD_STATUS_CODE followed
        /// by " 5".
        /// </summary>
        private void BindStatusCode()
        {
            UOStatusCode.ValueList.ValueListItems.Add(0, AppResource.RAD_STATUS_CODE_0);
            UOStatusCode.ValueList.ValueListItems.Add(1, AppResource.RAD_STATUS_CODE_1);
            UOStatusCode.ValueList.ValueListItems.Add(2, AppResource.RAD_STATUS_CODE_2);
            UOStatusCode.ValueList.ValueListItems.Add(3, AppResource.RAD_STATUS_CODE + " 3");
            UOStatusCode.ValueList.ValueListItems.Add(4, AppResource.RAD_STATUS_CODE + " 4");
            UOStatusCode.ValueList.ValueListItems.Add(5, AppResource.RAD_STATUS_CODE + " 5");
            UOStatusCode.ValueList.ValueListItems.Add(6, AppResource.RAD_STATUS_CODE + " 6");
            UOStatusCode.ValueList.ValueListItems.Add(7, AppResource.RAD_STATUS_CODE + " 7");
        }
         
        // Navigate to this form
        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

        protected override bool InitForm(bool readOnly)
        {
            // Initialize the toolbar here
            base.InitForm(readOnly);

            // A read-only card does not get its own taskbar button.
            this.ShowInTaskbar = !readOnly;

            // Hide the Refresh tool
            base._toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            return true;
        }

        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            // Initialize the BO here
            bool result;

            // A new card with ID 0 starts from a blank record with a default account name. A new
            // card with a nonzero ID loads that record as a template. For example, cfaNew with ID
            // 42 loads record 42, and SetCheckDetails then resets its ID to 0 and empties
            // LookupCode, keeping the name and status.
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.cfaNew)
            {
                if (ID == 0)
                {
                    result = this.BO.InitRec();
                    this.Text = AppResource.LBL_CHECK;
                    this.BO.current.AccountName = AppResource.CHECK_NEW_CHECK;
                }
                else
                {
                    result = this.BO.Load(ID);
                }
            }
            else
            {
                result = this.BO.Load(ID);
                this.Text = AppResource.LBL_CHECK;
            }

            // On a failed init or load the controls are left untouched and the base InitRecord is
            // skipped.
            if (!result)
                return false;

            base.InitRecord(action, ID);

            SetCheckDetails(this.BO.current);

            this.ActiveControl = this.txtNo;
            return true;
        }

        private void ReadProperties()
        {
            // Text is trimmed before storing. Convert.ToInt16 turns a null option value into 0.
            this.BO.current.LookupCode = this.txtNo.Text.Trim();
            this.BO.current.AccountName = this.txtName.Text.Trim();
            this.BO.current.StatusCode = System.Convert.ToInt16(UOStatusCode.Value);

        }

        private void SetCheckDetails(MELDADEX.RMSPOP.Forms.borChecks borChecks)
        {
            if (this.Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.cfaNew)
            {
                // Turns a loaded template into a new record, so the save inserts a copy instead of
                // overwriting the source.
                if (this.BO.current.ID != 0)
                {
                    this.BO.current.ID = 0;
                    this.BO.current.LookupCode = string.Empty;
                }
            }
            this.txtNo.Text = this.BO.current.LookupCode;
            this.txtName.Text = this.BO.current.AccountName;
            this.UOStatusCode.Value = this.BO.current.StatusCode;

        }

        #region Validation
        /// <summary>
        /// Every status shows the message, but only status 0 moves focus to the number field.
        /// </summary>
        private void borChecks_ValidationResult(MELDADEX.RMSPOP.Forms.RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0: txtNo.Focus(); break;
            }
        }
        #endregion

        #region SAVE METHODS
        /// <summary>
        /// ReadProperties must run first so the validated copy and the saved record reflect the
        /// current edits. A CancellException returns false silently, a ValidationException shows
        /// its message and focuses the number field, and any other exception propagates to the
        /// caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            // Save the BO in here
            bool retVal = false;
            try
            {
                // Read all Controls here
                this.ReadProperties();

                // Validation
                MELDADEX.RMSPOP.Forms.borChecks borChecks = this.GetDetails();
                // Plain assignment replaces the handler set by an earlier save, so repeated saves
                // do not stack handlers on the shared instance.
                borChecks.ValidationResult =
                        new MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler(this.borChecks_ValidationResult);

                if (borChecks.Validate())
                {
                    this.BO.Save(this.BO.current);
                    // Taken after Save so a newly inserted record reports the ID assigned by the
                    // save.
                    this._RecordID = this.BO.current.ID;
                    retVal = true;
                }

            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
                // Cancel caught
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException e)
            {
                this.ActiveControl = this.txtNo;
                GlobalRMS.HandleError(e.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Reuses the single _borChecks instance and copies only ID and LookupCode into it, which
        /// are the only fields its validation can see.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.borChecks GetDetails()
        {
            _borChecks.ID = this.BO.current.ID;
            _borChecks.LookupCode = this.BO.current.LookupCode;
            return _borChecks;
        }
        #endregion

        private MELDADEX.RMSPOP.Forms.borChecks _borChecks = new MELDADEX.RMSPOP.Forms.borChecks();

        #region Dispose
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {

        }

        private System.ComponentModel.IContainer component = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecksCard));
            this.lblAccNo = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.UOStatusCode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UOStatusCode)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.MenuSettings.ForceSerialization = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblAccNo
            // 
            this.lblAccNo.AutoSize = true;
            this.lblAccNo.Location = new System.Drawing.Point(23, 162);
            this.lblAccNo.Name = "lblAccNo";
            this.lblAccNo.Size = new System.Drawing.Size(88, 14);
            this.lblAccNo.TabIndex = 0;
            this.lblAccNo.Text = "Account Number";
            // 
            // lblAccName
            // 
            this.lblAccName.AutoSize = true;
            this.lblAccName.Location = new System.Drawing.Point(23, 193);
            this.lblAccName.Name = "lblAccName";
            this.lblAccName.Size = new System.Drawing.Size(78, 14);
            this.lblAccName.TabIndex = 2;
            this.lblAccName.Text = "Account Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(129, 189);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(246, 21);
            this.txtName.TabIndex = 3;
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(129, 162);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(246, 21);
            this.txtNo.TabIndex = 1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.UOStatusCode);
            this.ultraGroupBox1.Location = new System.Drawing.Point(23, 215);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(352, 113);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Status Codes";
            // 
            // UOStatusCode
            // 
            this.UOStatusCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance3.TextHAlignAsString = "Center";
            this.UOStatusCode.ItemAppearance = appearance3;
            this.UOStatusCode.ItemSpacingHorizontal = 2;
            this.UOStatusCode.ItemSpacingVertical = 6;
            this.UOStatusCode.Location = new System.Drawing.Point(21, 19);
            this.UOStatusCode.Name = "UOStatusCode";
            this.UOStatusCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.UOStatusCode.Size = new System.Drawing.Size(311, 83);
            this.UOStatusCode.TabIndex = 0;
            this.UOStatusCode.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // frmChecksCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 344);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.lblAccNo);
            this.Controls.Add(this.lblAccName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChecksCard";
            this.Text = "Checks";
            this.Controls.SetChildIndex(this.txtNo, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblAccName, 0);
            this.Controls.SetChildIndex(this.lblAccNo, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UOStatusCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
