/*
 * Implements a card form for adding or editing one layout record (name, description, version and a
 * data text loaded from a file). The form keeps a `Layout` business object whose `current` record
 * is copied into the text boxes by `InitRecord` and `SetLayoutDetails`, then read back by
 * `GetDetails` and stored by `SaveRecord`. The data text never comes from a control: it is held in
 * `_borLayout.Data`, set when a file is chosen through the toolbar or the editor button.
 * `InitRecord` must run before saving, because it is what points `_borLayout` at the loaded
 * record.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace MELDADEX.POP
{
    /// <summary>
    /// Card form whose loading, saving and navigation are driven by the base card through the
    /// overrides below.
    /// </summary>
    public class frmLayoutCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Variables

        /// <summary>
        /// Business object holding the record being edited in `current`; `CBO` exposes it.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.Layout BO;
        
        /// <summary>
        /// Stays 0 until a save succeeds; both `RecordID` and `ParentRecordID` return it.
        /// </summary>
        private int _RecordID;

        //Labels
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblDesc;
        private Infragistics.Win.Misc.UltraLabel lblVersion;

        //Text Boxes
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtData;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVersion;
        private ImageList imageList1;

        #endregion

        #region Properties

        /// <summary>
        /// Replaced by `BO.current` in `InitRecordControl`; the file readers write `Data` here and
        /// `GetDetails` fills the other fields here.
        /// </summary>
        MELDADEX.RMSPOP.Forms.borLayout _borLayout = new MELDADEX.RMSPOP.Forms.borLayout();

        public MELDADEX.RMSPOP.Forms.Layout CBO
        {
            get
            {
                return BO;
            }
        }

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Labels are set after `InitializeComponent`, so the resource texts replace the designer
        /// captions.
        /// </summary>
        public frmLayoutCard()
        {
            InitializeComponent();
            BO = new MELDADEX.RMSPOP.Forms.Layout();
            AssignLabel();
        }

        private void AssignLabel()
        {
            lblName.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
            lblDesc.Text = MELDADEX.APP.Resources.AppResource.LBL_DESCRIPTION;
            lblVersion.Text = MELDADEX.APP.Resources.AppResource.TXT_VERSION;
        }

        protected override void Navigate(int action)
        {
            base.Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Shows the form in the taskbar only when it is editable, and hides the REFRESH tool.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Returns false, without running the base `InitRecord`, when the record could not be
        /// created or loaded.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;


            bool RecordExist;

            // Add with ID 0 starts a new record; Add with a nonzero ID loads that record, and
            // `InitRecordControl` then sets its ID to 0.
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                Text = MELDADEX.APP.Resources.AppResource.FRM_LISTVIEW + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;

                if (ID == 0)
                {
                    RecordExist = BO.InitRec();
                }
                else
                {
                    RecordExist = BO.Load(ID);
                }
            }
            else
            {
                RecordExist = BO.Load(ID);
                // In edit mode the title shows the loaded record's Name.
                Text = MELDADEX.APP.Resources.AppResource.FRM_LISTVIEW + " : " + BO.current.Name;                
            }
            
            if (!RecordExist)
                return false;
            else
            {
                base.InitRecord(action, ID);
                InitRecordControl();
                ActiveControl = txtName;

                return true;
            }
        }

        /// <summary>
        /// Add mode forces ID to 0, e.g. Add with ID 7 shows record 7's values under ID 0.
        /// </summary>
        protected override void InitRecordControl()
        {
            _borLayout = BO.current;
            if (Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                if (_borLayout.ID != 0)
                {
                    _borLayout.ID = 0;
                }
            }
            SetLayoutDetails(BO.current);
        }

        /// <summary>
        /// Name is read from `txtData`, the box `SetLayoutDetails` fills with Name, so a file
        /// picked later puts its file name into Name. `Data` keeps whatever the last file load set.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.borLayout GetDetails()
        {
            _borLayout.ID = BO.current.ID;
            _borLayout.Name = txtData.Text.Trim();
            _borLayout.Description = txtDesc.Text.Trim();
            _borLayout.Data = _borLayout.Data;
            _borLayout.Version = txtVersion.Text.Trim();
            return _borLayout;
        }

        /// <summary>
        /// Shows the validator's message, then moves focus by status: 0 to `txtName`, 1 to
        /// `txtData`, any other status leaves focus unchanged.
        /// </summary>
        void borLayout_ValidationResult(MELDADEX.RMSPOP.Forms.RREventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    this.txtName.Focus();
                    break;
                case 1:
                    this.txtData.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns true only when validation passes and `Save` returns without throwing.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool Success = false;

            try
            {
                MELDADEX.RMSPOP.Forms.borLayout borLayout = this.GetDetails();
                // The handler is attached before `Validate` so validation failures are reported
                // through `borLayout_ValidationResult`.
                borLayout.ValidationResult = new MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borLayout_ValidationResult);
                if (borLayout.Validate())
                {
                    BO.Save(BO.current);
                    // Keeps the saved ID so `RecordID` reports it after the save.
                    _RecordID = BO.current.ID;
                    Success = true;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
                // Do nothing, and let the control to be returned to 
                // the form for the user to either change the values 
                // or leave the form without saving.
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException e)
            {
                // A validation exception always sends focus to `txtName`, whatever field failed.
                this.ActiveControl = this.txtName;
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(e.Message);
            }

            return Success;
        }

        /// <summary>
        /// `txtName` is not filled here. Name goes to `txtData`, matching how `GetDetails` reads it
        /// back.
        /// </summary>
        private void SetLayoutDetails(MELDADEX.RMSPOP.Forms.borLayout borLayout)
        {
            #region Text Boxes

            txtDesc.Text = borLayout.Description;
            txtData.Text = borLayout.Name;
            txtVersion.Text = borLayout.Version;

            #endregion
        }

        /// <summary>
        /// LOAD and CLEAR repeat the `txtData` editor buttons; every other tool key goes to the
        /// base form.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "LOAD":
                    {
                        OpenFileDialog op = new OpenFileDialog();
                        op.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
                        if (op.ShowDialog() == DialogResult.OK)
                        {
                            string _StringData = op.FileName;
                            try
                            {
                                 // Like the lookup button, this stores the file text as the data
                                 // and shows the file name. A failed read leaves both as they were.
                                 _borLayout.Data = File.ReadAllText(_StringData);
                                 txtData.Text = op.SafeFileName;
                            }
                            catch (IOException)
                            {
                            }
                        }
                    }
                    break;
                // Clears only the shown text and Tag; `_borLayout.Data` keeps any text loaded
                // earlier.
                case "CLEAR":
                    {
                        txtData.Text = "";
                        txtData.Tag = 0;
                    }
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// `txtData` is read-only, so these two buttons are the only way its text changes.
        /// </summary>
        private void txtData_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    OpenFileDialog op = new OpenFileDialog();
                    op.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
                    if (op.ShowDialog() == DialogResult.OK)
                    {
                        string _StringData = op.FileName;
                        try
                        {
                            _borLayout.Data = File.ReadAllText(_StringData);
                            txtData.Text = op.SafeFileName;
                        }
                        catch (IOException)
                        {
                        }
                    }
                    break;

                // As with CLEAR, the loaded data text is left in `_borLayout.Data`.
                case "delete":
                    txtData.Text = "";
                    txtData.Tag = 0;
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns `imageList1`, before base disposal.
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
        /// Builds the controls. `txtData` gets right-side buttons keyed "delete" and "lookup", the
        /// keys `txtData_EditorButtonClick` switches on, and their images are named keys in
        /// `imageList1`.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance KnownColorAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLayoutCard));
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
            this.lblVersion = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtData = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            KnownColorAppearance.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = KnownColorAppearance;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance1;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(19, 170);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 23);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name:";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(19, 195);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 23);
            this.lblDesc.TabIndex = 10;
            this.lblDesc.Text = "Description:";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(19, 221);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 23);
            this.lblVersion.TabIndex = 12;
            this.lblVersion.Text = "Version:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(125, 166);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(344, 21);
            this.txtName.TabIndex = 13;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(125, 195);
            this.txtDesc.MaxLength = 255;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(344, 21);
            this.txtDesc.TabIndex = 14;
            // 
            // txtData
            // 
            appearance2.Image = "Delete.BMP";
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "delete";
            appearance3.Image = "lookup.ico";
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "lookup";
            this.txtData.ButtonsRight.Add(editorButton1);
            this.txtData.ButtonsRight.Add(editorButton2);
            this.txtData.ImageList = this.imageList1;
            this.txtData.Location = new System.Drawing.Point(125, 166);
            this.txtData.MaxLength = 100;
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(344, 21);
            this.txtData.TabIndex = 15;
            this.txtData.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtData_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(125, 222);
            this.txtVersion.MaxLength = 7;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(124, 21);
            this.txtVersion.TabIndex = 16;
            // 
            // frmLayoutCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 291);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLayoutCard";
            this.Text = "frmLayoutCard";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblDesc, 0);
            this.Controls.SetChildIndex(this.lblVersion, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtDesc, 0);
            this.Controls.SetChildIndex(this.txtData, 0);
            this.Controls.SetChildIndex(this.txtVersion, 0);            
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
