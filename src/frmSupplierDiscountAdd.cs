/*
 * Lets the user add one discount entry to the current supplier held in a boSupplier business
 * object. The constructor that takes the object stores it and fills the entry-type list with three
 * options. InitForm and InitRecord then create the new discount through BO.Current.Discounts, load
 * the active units of measure and copy the entry into the controls. Changes to the type and code
 * are pushed into the current discount entry at once by the Validating and lookup-button handlers,
 * which then refresh the name and UOM from it. SaveRecord copies the dates, UOM, quantity and
 * discount back and saves the Discounts collection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using Infragistics.Win;

namespace MELDADEX.POP
{
    public class frmSupplierDiscountAdd : frmBaseCard, IParentList, IParentForm
    {
        private Label lblMinQuantity;
        private Label lblUOM;
        private Label lblEndingDate;
        private Label lblStartingDate;
        private UltraDateTimeEditor datEndingDate;
        private UltraNumericEditor numMinQuantity;
        private UltraComboEditor cmbUOM;
        private UltraDateTimeEditor datStartingDate;
        private UltraTextEditor txtCode;
        private UltraComboEditor cmbEntryType;
        private Label lblCode;
        private Label lblEntryType;
        private Label lblDiscount;
        private UltraNumericEditor numDiscount;
        private Label lblName;
        private UltraTextEditor txtName;

        const string FORM_CAPTION = "Supplier Discount";
        /// <summary>
        /// Supplier business object given to the constructor; every CBOE access goes through it, so
        /// it stays null with the parameterless constructor and InitForm then returns false.
        /// </summary>
        private boSupplier BO;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves BO null and the entry-type list empty.
        /// </summary>
        public frmSupplierDiscountAdd()
        {
            InitializeComponent();
            AssignLabel();
        }

        public frmSupplierDiscountAdd(boSupplier bo)
        {
            InitializeComponent();
            AssignLabel();

            BO = bo;

            txtCode.ImageList = Global.FormRes.IconList;
            // Shows image 0 of the shared icon list on the "FL" lookup button that
            // InitializeComponent adds to txtCode.
            txtCode.ButtonsRight["FL"].Appearance.Image = 0;

            // Item values 1, 2 and 5 are later cast straight to SupplierDiscountEntryType, and
            // each display text is looked up by the same value in this option path.
            String sValuePath = Global.Session.TextApp["TBL_SUPPLDISC_ENTRYTYPE_OPTION"];
            cmbEntryType.Items.Add(1, MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(sValuePath, 1));
            cmbEntryType.Items.Add(2, MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(sValuePath, 2));
            cmbEntryType.Items.Add(5, MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(sValuePath, 5));
        }

        /// <summary>
        /// Replaces the designer label text with resource strings plus a colon; the Load handler
        /// later runs TranslateForm over the whole form.
        /// </summary>
        private void AssignLabel()
        {
            lblEntryType.Text = MELDADEX.APP.Resources.AppResource.COL_CAPTION_TYPE + ":";
            lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE + ":";
            lblName.Text = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION + ":";
            lblStartingDate.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_STARTING_DATE + ":";
            lblEndingDate.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_ENDING_DATE + ":";
            lblDiscount.Text = MELDADEX.APP.Resources.AppResource.FRM_NAME_DISCOUNT + ":";
            lblUOM.Text = MELDADEX.APP.Resources.AppResource.SUPPLIERDIS_LBL_UOM+ ":";
            lblMinQuantity.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_MIN_QTY + ":";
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupplierDiscountAdd));
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblMinQuantity = new System.Windows.Forms.Label();
            this.lblUOM = new System.Windows.Forms.Label();
            this.lblEndingDate = new System.Windows.Forms.Label();
            this.lblStartingDate = new System.Windows.Forms.Label();
            this.datEndingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.numMinQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.datStartingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numDiscount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(15, 288);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(104, 16);
            this.lblDiscount.TabIndex = 50;
            this.lblDiscount.Text = "Discount:";
            // 
            // lblMinQuantity
            // 
            this.lblMinQuantity.Location = new System.Drawing.Point(15, 340);
            this.lblMinQuantity.Name = "lblMinQuantity";
            this.lblMinQuantity.Size = new System.Drawing.Size(104, 16);
            this.lblMinQuantity.TabIndex = 48;
            this.lblMinQuantity.Text = "Min Qty.:";
            // 
            // lblUOM
            // 
            this.lblUOM.Location = new System.Drawing.Point(15, 316);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(104, 16);
            this.lblUOM.TabIndex = 47;
            this.lblUOM.Text = "UOM:";
            // 
            // lblEndingDate
            // 
            this.lblEndingDate.Location = new System.Drawing.Point(15, 262);
            this.lblEndingDate.Name = "lblEndingDate";
            this.lblEndingDate.Size = new System.Drawing.Size(104, 16);
            this.lblEndingDate.TabIndex = 46;
            this.lblEndingDate.Text = "Ending Date:";
            // 
            // lblStartingDate
            // 
            this.lblStartingDate.Location = new System.Drawing.Point(15, 237);
            this.lblStartingDate.Name = "lblStartingDate";
            this.lblStartingDate.Size = new System.Drawing.Size(104, 16);
            this.lblStartingDate.TabIndex = 45;
            this.lblStartingDate.Text = "Starting Date:";
            // 
            // datEndingDate
            // 
            this.datEndingDate.Location = new System.Drawing.Point(125, 258);
            this.datEndingDate.Name = "datEndingDate";
            this.datEndingDate.Size = new System.Drawing.Size(104, 21);
            this.datEndingDate.TabIndex = 4;
            this.datEndingDate.Value = null;
            // 
            // numMinQuantity
            // 
            this.numMinQuantity.Location = new System.Drawing.Point(125, 338);
            this.numMinQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.numMinQuantity.MinValue = 0;
            this.numMinQuantity.Name = "numMinQuantity";
            this.numMinQuantity.Size = new System.Drawing.Size(104, 21);
            this.numMinQuantity.TabIndex = 7;
            this.numMinQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.numMinQuantity.Enter += new System.EventHandler(this.numMinQuantity_Enter);
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbUOM.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbUOM.DropDownListWidth = -1;
            this.cmbUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbUOM.Location = new System.Drawing.Point(125, 312);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(104, 21);
            this.cmbUOM.TabIndex = 6;
            // 
            // datStartingDate
            // 
            this.datStartingDate.Location = new System.Drawing.Point(125, 233);
            this.datStartingDate.Name = "datStartingDate";
            this.datStartingDate.Size = new System.Drawing.Size(104, 21);
            this.datStartingDate.TabIndex = 3;
            this.datStartingDate.Value = null;
            // 
            // txtCode
            // 
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.Location = new System.Drawing.Point(125, 182);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(220, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.ValueChanged += new System.EventHandler(this.txtCode_ValueChanged);
            this.txtCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCode_EditorButtonClick);
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEntryType.Location = new System.Drawing.Point(125, 157);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(104, 21);
            this.cmbEntryType.TabIndex = 0;
            this.cmbEntryType.AfterCloseUp += new System.EventHandler(this.cmbEntryType_AfterCloseUp);
            this.cmbEntryType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEntryType_Validating);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 185);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(104, 16);
            this.lblCode.TabIndex = 54;
            this.lblCode.Text = "Code:";
            // 
            // lblEntryType
            // 
            this.lblEntryType.Location = new System.Drawing.Point(15, 159);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(91, 16);
            this.lblEntryType.TabIndex = 53;
            this.lblEntryType.Text = "Type:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(15, 210);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(104, 16);
            this.lblName.TabIndex = 61;
            this.lblName.Text = "Description:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(125, 207);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 2;
            this.txtName.TabStop = false;
            // 
            // numDiscount
            // 
            this.numDiscount.FormatString = "";
            this.numDiscount.Location = new System.Drawing.Point(125, 285);
            this.numDiscount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.numDiscount.MaskInput = "nn.nn%";
            this.numDiscount.MaxValue = 100;
            this.numDiscount.MinValue = 0;
            this.numDiscount.Name = "numDiscount";
            this.numDiscount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numDiscount.Size = new System.Drawing.Size(104, 21);
            this.numDiscount.TabIndex = 5;
            this.numDiscount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.numDiscount.Enter += new System.EventHandler(this.numDiscount_Enter);
            // 
            // frmSupplierDiscountAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(458, 381);
            this.Controls.Add(this.numDiscount);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.cmbEntryType);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblEntryType);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.lblMinQuantity);
            this.Controls.Add(this.lblUOM);
            this.Controls.Add(this.lblEndingDate);
            this.Controls.Add(this.lblStartingDate);
            this.Controls.Add(this.datEndingDate);
            this.Controls.Add(this.numMinQuantity);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.datStartingDate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(358, 381);
            this.Name = "frmSupplierDiscountAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmSupplierDiscountAdd_Load);
            this.Controls.SetChildIndex(this.datStartingDate, 0);
            this.Controls.SetChildIndex(this.cmbUOM, 0);
            this.Controls.SetChildIndex(this.numMinQuantity, 0);
            this.Controls.SetChildIndex(this.datEndingDate, 0);
            this.Controls.SetChildIndex(this.lblStartingDate, 0);
            this.Controls.SetChildIndex(this.lblEndingDate, 0);
            this.Controls.SetChildIndex(this.lblUOM, 0);
            this.Controls.SetChildIndex(this.lblMinQuantity, 0);
            this.Controls.SetChildIndex(this.lblDiscount, 0);
            this.Controls.SetChildIndex(this.lblEntryType, 0);
            this.Controls.SetChildIndex(this.lblCode, 0);
            this.Controls.SetChildIndex(this.cmbEntryType, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.numDiscount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region Properties
        public override int RecordID
        {
            // Returns 0 when there is no current discount entry.
            get { return CBOE != null ? CBOE.ID : 0; }
        }

        public boSupplier CBO
        {
            get { return BO; }
        }

        public boSupplier.borSupplierDiscount CBOE
        {
            // Reads through BO.Current, so it throws NullReferenceException if BO or BO.Current is
            // null.
            get
            {
                return BO.Current.Discounts.Current;
            }
        }
        #endregion

        #region Base class
        protected override bool InitForm(bool readOnly)
        {
            // Returns before base.InitForm is called, so the base card is never set up without a
            // supplier record.
            if (BO == null || BO.Current == null)
                return false;

            base.InitForm(readOnly);

            this._toolBar.Tools["SAVE3"].SharedProps.Visible = false;        // Can not save new record before complete all entry fields

            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Only Add is supported; any other action makes the card refuse the record.
            if (action != CardFormAction.Add)
                return false;

            SupplierDiscountEntryType entryType = SupplierDiscountEntryType.None;
            // SelectedIndex -1 means nothing is chosen, and the new entry then starts as None.
            if (cmbEntryType.SelectedIndex != -1)
            {
                entryType = (SupplierDiscountEntryType)cmbEntryType.Value;
            }
            if (!BO.Current.Discounts.Init(entryType))
                return false;

            // Clearing first stops a repeated InitRecord from duplicating items. Inactive units
            // are skipped, and each item is keyed by ID and shows Code, so SaveRecord reads the ID
            // back as an int.
            cmbUOM.Items.Clear();
            // InitUOM runs before BO.BaseUOM is read.
            BO.BRule.Shared.InitUOM();
            foreach (horBaseUOM objUOM in BO.BaseUOM)
                if (!objUOM.Inactive)
                    cmbUOM.Items.Add(objUOM.ID, objUOM.Code);

            // base.InitRecord runs before the controls are filled from the new entry.
            base.InitRecord(action, ID);
            InitRecordControl();

            // For a supplier with code "S01" and name "N", the caption becomes the
            // SUPPLIER_DISCOUNT text followed by ": S01 - N".
            this.Text = String.Format("{0}: {1} - {2}",
                                        MELDADEX.APP.Resources.AppResource.SUPPLIER_DISCOUNT,
                                        BO.Current.Code, BO.Current.SupplierName);
            ActiveControl = txtCode;

            return true;
        }

        protected override void InitRecordControl()
        {

            boSupplier.borSupplierDiscount boE = CBOE;

            // Cast to int so the value matches the keys of the combo items.
            cmbEntryType.Value = (int)boE.EntryType;
            // The code box is read-only while the type is None, since there is nothing to look up.
            txtCode.ReadOnly = (boE.EntryType == SupplierDiscountEntryType.None);
            txtCode.Text = boE.EntryCode;
            txtName.Text = boE.EntryName;

            // A null date in the entry shows as an empty editor, and SaveRecord maps an empty
            // editor back to null.
            if (boE.IsStartingDateNull())
                datStartingDate.Value = null;
            else
                datStartingDate.Value = boE.StartingDate;
            if (boE.IsEndingDateNull())
                datEndingDate.Value = null;
            else
                datEndingDate.Value = boE.EndingDate;

            numDiscount.Value = boE.Discount;
            numMinQuantity.Value = boE.MinQuantity;
        }

        protected override bool SaveRecord(int action)
        {
            bool bRes = false;
            try
            {
                boSupplier.borSupplierDiscount boE = CBOE;

                // The dates are written into the entry before the range check, so a save rejected
                // below still leaves them in the entry.
                if (datStartingDate.Value == null)
                    boE.SetStartingDateNull();
                else
                    boE.SetStartingDate(Convert.ToDateTime(datStartingDate.Value));
                if (datEndingDate.Value == null)
                    boE.SetEndingDateNull();
                else
                    boE.SetEndingDate(Convert.ToDateTime(datEndingDate.Value));

                // Only a start date after the end date is rejected: start on the 10th with end on
                // the 9th fails, while the same day for both passes. If either date is empty,
                // there is no check.
                if (datStartingDate.Value != null && datEndingDate.Value != null
                    && Convert.ToDateTime(datStartingDate.Value) 
                    > Convert.ToDateTime(datEndingDate.Value))
                {

                    GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.LOTMATRIX_DATE_VALIDATION);
                    return false;
                }
                // With no unit selected, the unit is stored as 0.
                if (cmbUOM.Value == null)
                {
                    boE.SetUnitofMeasure(0);
                }
                else
                {
                    boE.SetUnitofMeasure((int)cmbUOM.Value);
                }
                boE.MinQuantity = Convert.ToDouble(numMinQuantity.Value);
                boE.Discount = Convert.ToDouble(numDiscount.Value);
                // Each caught exception leaves bRes false. CancellException is swallowed silently,
                // while any other exception type is not caught here.
                bRes = BO.Current.Discounts.Save();
            }
            catch (CancellException) { }
            catch (ConstraintException) { GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.VAL_UNIQUEMSG); }
            catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }

            return bRes;
        }
        #endregion

        #region Control Event

        private void cmbEntryType_AfterCloseUp(object sender, System.EventArgs e)
        {
            // After a type is picked, focus moves to the code box when it is enabled.
            if (txtCode.Enabled)
                txtCode.Focus();
        }

        private void cmbEntryType_Validating(object sender, CancelEventArgs e)
        {
            bool bCont = false;
            try
            {
                SupplierDiscountEntryType entryType = SupplierDiscountEntryType.None;
                if (cmbEntryType.SelectedIndex != -1)
                {
                    entryType = (SupplierDiscountEntryType)cmbEntryType.Value;
                }

                // SetEntryType runs and the code, name and UOM are refreshed only when the type
                // really changed; picking the same type just passes.
                if (!CBOE.EntryType.Equals(entryType))
                {
                    CBOE.SetEntryType(entryType);

                    txtCode.ReadOnly = (CBOE.EntryType == SupplierDiscountEntryType.None);
                    txtCode.Text = CBOE.EntryCode;
                    txtName.Text = CBOE.EntryName;
                    cmbUOM.Value = CBOE.UOMID;
                }
                bCont = true;
            }
            catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }

            // On any failure the combo goes back to the entry's type and the cancel keeps focus on
            // it.
            if (!bCont)
            {
                cmbEntryType.Value = (int)CBOE.EntryType;
                e.Cancel = true;
            }
        }

        private void txtCode_Validating(object sender, CancelEventArgs e)
        {
            int cont = 0;     // 0 = not proceed; 1 = proceed (from editor data); 2 = proceed (from codebutton click)
            try
            {
                string s = txtCode.Text;

                // If the entry code is "A1" and the user types "A2", SetEntryCode takes it, the
                // name and UOM refresh, cont becomes 1 and the box is rewritten with the entry's
                // code. If the text is unchanged, cont is 2 and the box is left alone. If an
                // exception occurs, cont stays 0, focus is held and the text reverts.
                if (!CBOE.EntryCode.Equals(s))
                {
                    CBOE.SetEntryCode(s);           // hack: verify change since multiple owner-entity
                    txtName.Text = CBOE.EntryName;
                    cmbUOM.Value = CBOE.UOMID;
                    cont = 1;
                }
                else
                    cont = 2;
            }
            catch (CancellException) { }
            catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }

            if (cont == 0)
                e.Cancel = true;
            if (cont < 2)
                txtCode.Text = CBOE.EntryCode;
        }

        private void txtCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // Only the "FL" button opens a lookup.
                if (e.Button.Key != "FL")
                    return;

                if (CBOE.EntryType == SupplierDiscountEntryType.None)
                    return;

                recLookup rec = new recLookup();
                // The lookup starts from the current entry ID. Category passes 0 as an extra
                // argument and Item passes the parent's Lookup, while the other types have no
                // lookup here.
                rec.ID = CBOE.EntryID;

                switch (CBOE.EntryType)
                {
                    case SupplierDiscountEntryType.Department:
                        Global.LookupApp.Department(rec,_lastStamp);
                        break;

                    case SupplierDiscountEntryType.Category:
                        Global.LookupApp.Category(rec,_lastStamp, 0);
                        break;

                    case SupplierDiscountEntryType.Item:
                        Global.LookupApp.Item(rec,_lastStamp, CBOE.Parent.Lookup);
                        break;
                }

                if (rec.ID != CBOE.EntryID)     // return from popup form with changes
                {
                    CBOE.SetEntryCode(rec);         // hack: verify change since multiple owner-entity
                    txtCode.Text = CBOE.EntryCode;
                    txtName.Text = CBOE.EntryName;
                    cmbUOM.Value = CBOE.UOMID;
                }
            }
            catch (CancellException) { }
            catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        private void numMinQuantity_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numMinQuantity);
        }

        private void numDiscount_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numDiscount);
        }

        private void frmSupplierDiscountAdd_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's AssignLabel, so translations apply on top of the
            // resource labels.
            Global.Session.Translate.TranslateForm(this);
        }

        private void txtCode_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Navigate leaves the position unchanged and SynchRecord does nothing.
        /// </summary>
        public int Navigate(int action, int current, int param)
        {
            return current;
        }

        public void SynchRecord(int ID, int param)
        {
        }
    }
}
