/*
 * Provides an editing card for a single charge entry of an invoice, working on the current entry
 * in BO.Current.Charges. The business object and the owning order card come in through the
 * constructor. InitRecord creates or loads the entry and copies its fields into the editors. Each
 * editor's Validating handler writes the edited value back through the entry and, on failure,
 * restores the control from the entry and cancels the focus change. BO_ColumnChanged pushes
 * changes made by the business object back into the matching controls. Navigation, selection, line
 * numbering and comment refresh go to the owner's sub-list, keyed by LIST_NAME.
 */
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    public partial class frmInvoiceChargeCard : frmBaseCard
    {
        #region ========== Members ==========

        #region CONST
        /// <summary>
        /// FORM_CAPTION goes into the window title. LIST_NAME is the key for every call into the
        /// owner's sub-list. Both read the same resource string.
        /// </summary>
        private string FORM_CAPTION = AppResource.MERCH_CHARGES;
        private string LIST_NAME = AppResource.MERCH_CHARGES;
        #endregion

        #region Finals

        /// <summary>
        /// Set only by the two-argument constructor. With the parameterless constructor it stays
        /// null, and InitRecord then returns false.
        /// </summary>
        private boInvoice BO = null;
        /// <summary>
        /// Every use is guarded by a null check, so without an owner, navigation and selection do
        /// nothing and NextLineNumber yields 0.
        /// </summary>
        private frmOrderBaseCard _cowner = null;

        /// <summary>
        /// True from InitForm until the end of the first successful InitRecord. NextLineNumber uses
        /// it to choose between the owner's line number and the current entry's line number.
        /// </summary>
        private bool _firstrec = false;

        #endregion

        #endregion
        #region ========== Properties ==========

        /// <summary>
        /// Returns 0 when the charges collection has no current entry, for example before any Init
        /// or Load has succeeded.
        /// </summary>
        public override int RecordID
        {
            get { return BO.Current.Charges.Current != null ? BO.Current.Charges.Current.ID : 0; }
        }
        /// <summary>
        /// The entry every handler reads and writes. Only BO_ColumnChanged and NextLineNumber check
        /// it for null; the rest rely on InitRecord having succeeded first.
        /// </summary>
        public boInvoice.borInvoiceChargeEntry CBOE
        {
            get { return BO.Current.Charges.Current; }
        }

        #endregion
        #region ========== - ==========

        /// <summary>
        /// Leaves BO null and skips InitializeCard, so the lists stay empty and no ColumnChanged
        /// handler is attached.
        /// </summary>
        public frmInvoiceChargeCard()
        {
            InitializeComponent();
        }

        #endregion
        #region ========== New Constructor ==========

        /// <summary>
        /// InitializeComponent must run before InitializeCard, because InitializeCard fills the
        /// combos and reaches the "FL" button on txtCode, which the designer code creates.
        /// </summary>
        public frmInvoiceChargeCard(boInvoice bo, frmOrderBaseCard owner)
        {
            InitializeComponent();

            this.Text = AppResource.LBL_INVOICE_CHARGE_CARD;
            this.BO = bo;
            _cowner = owner;
            InitializeCard();
        }

        /// <summary>
        /// Fills the entry-type and tax-code lists, sets up the lookup button image, and subscribes
        /// to BO.ColumnChanged so later business-object changes reach the controls.
        /// </summary>
        private void InitializeCard()
        {
            // Only Item and Charge are offered, stored by their int value with display text from
            // the session. UpdateFieldType still handles an entry already of type Money.
            cmbEntryType.Items.Add((int)OrderEntryType.Item, Global.Session.TextOpt["orderentry_entrytype", (int)OrderEntryType.Item]);
            cmbEntryType.Items.Add((int)OrderEntryType.Charge, Global.Session.TextOpt["orderentry_entrytype", (int)OrderEntryType.Charge]);

            // Cleared first so the list holds exactly the tax codes from the business rules.
            // cmbItemTax_Validating compares the combo's Text with these codes.
            cmbItemTax.Items.Clear();
            foreach (horItemTax t in this.BO.BRule.Shared.ItemTax)
                cmbItemTax.Items.Add(t.Code);

            // Lookup
            txtCode.ImageList = Global.FormRes.IconList;
            // Uses index 0 of the shared icon list for the "FL" lookup button.
            txtCode.ButtonsRight["FL"].Appearance.Image = 0;

            // -==== Binding ==- 
            BO.ColumnChanged += new ColumnChangeEventHandler(BO_ColumnChanged);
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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// These controls are created and placed on the single "General" tab page in
        /// InitializeComponent; each editable one has a Validating handler below.
        /// </summary>
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.Label lblLineNumber;
        private UltraTabControl ultraTC;
        private UltraTabPageControl ultraTPC1;
        private Label lblDescription;
        private UltraTextEditor txtComment;
        private Label lblComment;
        private UltraTextEditor txtDescription;
        private UltraComboEditor cmbEntryType;
        private Label lblCode;
        private UltraNumericEditor numLineNumber;
        private UltraNumericEditor numQuantity;
        private UltraTextEditor txtOrderNumber;
        private UltraCurrencyEditor numUnitCost;
        private Label lblUnitCost;
        private Label lblExtendedCost;
        private UltraCurrencyEditor numExtendedCost;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private IContainer components = null;
        private UltraTextEditor txtCode;
        private Label lblItemTax;
        private UltraComboEditor cmbItemTax;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceChargeCard));
            this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblExtendedCost = new System.Windows.Forms.Label();
            this.numExtendedCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numUnitCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblUnitCost = new System.Windows.Forms.Label();
            this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblComment = new System.Windows.Forms.Label();
            this.numQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.txtOrderNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblLineNumber = new System.Windows.Forms.Label();
            this.numLineNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTPC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).BeginInit();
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
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTPC1
            // 
            this.ultraTPC1.Controls.Add(this.lblItemTax);
            this.ultraTPC1.Controls.Add(this.cmbItemTax);
            this.ultraTPC1.Controls.Add(this.txtCode);
            this.ultraTPC1.Controls.Add(this.lblDescription);
            this.ultraTPC1.Controls.Add(this.lblExtendedCost);
            this.ultraTPC1.Controls.Add(this.numExtendedCost);
            this.ultraTPC1.Controls.Add(this.numUnitCost);
            this.ultraTPC1.Controls.Add(this.lblUnitCost);
            this.ultraTPC1.Controls.Add(this.txtComment);
            this.ultraTPC1.Controls.Add(this.lblComment);
            this.ultraTPC1.Controls.Add(this.numQuantity);
            this.ultraTPC1.Controls.Add(this.lblQuantity);
            this.ultraTPC1.Controls.Add(this.txtDescription);
            this.ultraTPC1.Controls.Add(this.lblOrderNumber);
            this.ultraTPC1.Controls.Add(this.txtOrderNumber);
            this.ultraTPC1.Controls.Add(this.cmbEntryType);
            this.ultraTPC1.Controls.Add(this.lblCode);
            this.ultraTPC1.Controls.Add(this.lblEntryType);
            this.ultraTPC1.Controls.Add(this.lblLineNumber);
            this.ultraTPC1.Controls.Add(this.numLineNumber);
            this.ultraTPC1.Location = new System.Drawing.Point(1, 20);
            this.ultraTPC1.Name = "ultraTPC1";
            this.ultraTPC1.Size = new System.Drawing.Size(593, 241);
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(8, 218);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 9;
            this.lblItemTax.Text = "Tax Code:";
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbItemTax.Location = new System.Drawing.Point(116, 216);
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(100, 21);
            this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 8;
            this.cmbItemTax.AfterCloseUp += new System.EventHandler(this.cmbItemTax_AfterCloseUp);
            this.cmbItemTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemTax_Validating);
            // 
            // txtCode
            // 
            appearance3.Image = 0;
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.Location = new System.Drawing.Point(116, 36);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(243, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCode_EditorButtonClick);
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 68);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 59;
            this.lblDescription.Text = "Description:";
            // 
            // lblExtendedCost
            // 
            this.lblExtendedCost.Location = new System.Drawing.Point(248, 218);
            this.lblExtendedCost.Name = "lblExtendedCost";
            this.lblExtendedCost.Size = new System.Drawing.Size(100, 16);
            this.lblExtendedCost.TabIndex = 56;
            this.lblExtendedCost.Text = "Extended Cost:";
            // 
            // numExtendedCost
            // 
            this.numExtendedCost.Location = new System.Drawing.Point(356, 216);
            this.numExtendedCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numExtendedCost.Name = "numExtendedCost";
            this.numExtendedCost.PromptChar = ' ';
            this.numExtendedCost.ReadOnly = true;
            this.numExtendedCost.Size = new System.Drawing.Size(100, 21);
            this.numExtendedCost.TabIndex = 10;
            this.numExtendedCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numExtendedCost.TabStop = false;
            // 
            // numUnitCost
            // 
            this.numUnitCost.Location = new System.Drawing.Point(356, 188);
            this.numUnitCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numUnitCost.Name = "numUnitCost";
            this.numUnitCost.Size = new System.Drawing.Size(100, 21);
            this.numUnitCost.TabIndex = 7;
            this.numUnitCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numUnitCost.Enter += new System.EventHandler(this.numUnitCost_Enter);
            this.numUnitCost.Validating += new System.ComponentModel.CancelEventHandler(this.numUnitCost_Validating);
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.Location = new System.Drawing.Point(248, 190);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(100, 16);
            this.lblUnitCost.TabIndex = 51;
            this.lblUnitCost.Text = "Unit Cost:";
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Location = new System.Drawing.Point(116, 88);
            this.txtComment.MaxLength = 255;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(392, 64);
            this.txtComment.TabIndex = 3;
            this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 92);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(100, 16);
            this.lblComment.TabIndex = 49;
            this.lblComment.Text = "Details:";
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(116, 188);
            this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(100, 21);
            this.numQuantity.TabIndex = 6;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQuantity.Enter += new System.EventHandler(this.numQuantity_Enter);
            this.numQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.numQuantity_Validating);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(8, 190);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(100, 16);
            this.lblQuantity.TabIndex = 43;
            this.lblQuantity.Text = "Quantity:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(116, 64);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(392, 21);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Location = new System.Drawing.Point(248, 162);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(100, 16);
            this.lblOrderNumber.TabIndex = 40;
            this.lblOrderNumber.Text = "Order Number:";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(356, 160);
            this.txtOrderNumber.MaxLength = 25;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(152, 21);
            this.txtOrderNumber.TabIndex = 5;
            this.txtOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbEntryType.Location = new System.Drawing.Point(116, 8);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(104, 21);
            this.cmbEntryType.TabIndex = 0;
            this.cmbEntryType.AfterCloseUp += new System.EventHandler(this.cmbEntryType_AfterCloseUp);
            this.cmbEntryType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEntryType_Validating);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 38);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 36;
            this.lblCode.Text = "Code:";
            // 
            // lblEntryType
            // 
            this.lblEntryType.Location = new System.Drawing.Point(8, 10);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(100, 16);
            this.lblEntryType.TabIndex = 35;
            this.lblEntryType.Text = "Type:";
            // 
            // lblLineNumber
            // 
            this.lblLineNumber.Location = new System.Drawing.Point(8, 162);
            this.lblLineNumber.Name = "lblLineNumber";
            this.lblLineNumber.Size = new System.Drawing.Size(100, 16);
            this.lblLineNumber.TabIndex = 34;
            this.lblLineNumber.Text = "Line Number:";
            // 
            // numLineNumber
            // 
            this.numLineNumber.FormatString = "#;;#";
            this.numLineNumber.Location = new System.Drawing.Point(116, 160);
            this.numLineNumber.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numLineNumber.MinValue = 0;
            this.numLineNumber.Name = "numLineNumber";
            this.numLineNumber.Size = new System.Drawing.Size(100, 21);
            this.numLineNumber.TabIndex = 4;
            this.numLineNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineNumber.Enter += new System.EventHandler(this.numLineNumber_Enter);
            this.numLineNumber.Validating += new System.ComponentModel.CancelEventHandler(this.numLineNumber_Validating);
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTPC1);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(595, 262);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelLikeWithRaisedTab;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.ultraTPC1;
            ultraTab1.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTC.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(593, 241);
            // 
            // frmInvoiceChargeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(611, 421);
            this.Controls.Add(this.ultraTC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(611, 421);
            this.Name = "frmInvoiceChargeCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmInvoiceChargeCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTPC1.ResumeLayout(false);
            this.ultraTPC1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region ========== CRUD ==========

        /// <summary>
        /// Runs the base set-up, hides REFRESH and arms _firstrec so the first new entry takes its
        /// line number from the owner. Only these four editors follow readOnly directly; the type,
        /// code and value fields are governed by UpdateFieldType and UpdateFieldItem.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);

            // -==== Tool Bar ==- 
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            // -==== Card ==- 
            _firstrec = true;

            txtDescription.ReadOnly = readOnly;
            txtComment.ReadOnly = readOnly;
            numLineNumber.ReadOnly = readOnly;
            txtOrderNumber.ReadOnly = readOnly;

            UpdateFieldCurrency();

            return true;
        }

        /// <summary>
        /// Returns false when there is no business object or current invoice, or when an action
        /// other than NewRec, Flat or DeepCopy leaves _result false. Menu and control set-up run
        /// only after base.InitRecord, and both read Action.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (BO == null || BO.Current == null)
                return false;

            bool _result = false;

            switch (action)
            {
                case CardFormAction.NewRec:
                    _result = BO.Current.Charges.Init(NextLineNumber());
                    break;
                case CardFormAction.Flat:
                case CardFormAction.DeepCopy:
                    _result = BO.Current.Charges.Load(ID);
                    break;
            }

            if (!_result)
                return false;

            // Passes RecordID, the ID of the entry now current, not the ID argument, which is 0
            // for NewRec.
            base.InitRecord(action, RecordID);

            // -==== Tool Bar ==- 
            InitRecordMenu();

            // -==== Card ==- 
            InitRecordControl();

            bool _isnewrecord = (Action == CardFormAction.NewRec);

            this.Text = string.Format("{0} {1} - {2}",
              Global.Session.TextOpt["invoice_doctype", (int)BO.Current.DocType],
              FORM_CAPTION,
              _isnewrecord
                ? ((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"]
                : CBOE.EntryCode);

            // On a new entry, focus starts on the code field, which drives the rest of the entry.
            if (_isnewrecord) ActiveControl = txtCode;

            // Cleared so that later NEW presses number from the current entry rather than asking
            // the owner again.
            _firstrec = false;

            return true;
        }

        /// <summary>
        /// SelectParent runs after Save returns, whether the result is true or false. A
        /// CancellException is swallowed silently, a ValidationException is shown to the user, and
        /// both leave the result false; any other exception propagates to the caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;

            try
            {
                result = BO.Current.Charges.Save();

                SelectParent(RecordID);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException e)
            {
                GlobalRMS.HandleValidation(e.Message);
            }

            return result;
        }

        #endregion
        #region ========== BO Event ==========

        /// <summary>
        /// Ignored while the form is hidden and for changes to any table other than the current
        /// entry's. Only the listed columns refresh a control, so Comment and LineNumber changes
        /// made by the business object are not reflected here.
        /// </summary>
        private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
        {
            if (!Visible)
                return;

            // Use only Current
            if (!(CBOE != null && e.Table != null && e.Table.Equals(CBOE.TableName)))
                return;

            switch (e.Column)
            {
                // The "ExtAmount" column feeds the read-only extended-cost display from
                // CBOE.ExtendedCost.
                case "ExtAmount":
                    numExtendedCost.Value = CBOE.ExtendedCost;
                    break;
                case "EntryType":
                    cmbEntryType.Value = (int)CBOE.EntryType;
                    break;
                case "EntryCode":
                    txtCode.Text = CBOE.EntryCode;
                    break;
                case "Description":
                    txtDescription.Text = CBOE.Description;
                    break;
                case "OrderNumber":
                    txtOrderNumber.Text = CBOE.OrderNumber;
                    break;
                case "Quantity":
                    numQuantity.Value = CBOE.Quantity;
                    break;
                case "UnitCost":
                    numUnitCost.Value = CBOE.UnitCost;
                    break;
                case "ItemTaxCode":
                    cmbItemTax.Value = CBOE.ItemTaxCode;
                    break;
            }
        }

        private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {
        }

        #endregion

        #region ========== Button Event ==========

        /// <summary>
        /// Each handled key first calls Validate(), so a field whose Validating cancels blocks the
        /// action. If NEW cannot initialise a record, DialogResult is set to Abort, which closes a
        /// modally shown card. Unhandled keys fall through to the base class.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "NEW":
                    if (Validate())
                        if (!InitRecord(CardFormAction.NewRec, 0))
                            DialogResult = DialogResult.Abort;
                    break;
                case "FIRST":
                    if (Validate())
                        NavigateParent((int)RMSNavigate.First);
                    break;
                case "PREV":
                    if (Validate())
                        NavigateParent((int)RMSNavigate.Prev);
                    break;
                case "NEXT":
                    if (Validate())
                        NavigateParent((int)RMSNavigate.Next);
                    break;
                case "LAST":
                    if (Validate())
                        NavigateParent((int)RMSNavigate.Last);
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        #endregion
        #region ========== Control Field ==========

        /// <summary>
        /// Copies every field of the current entry into its control, then recomputes which fields
        /// are editable. CBOE must be non-null here, which holds after a successful Init or Load.
        /// </summary>
        protected override void InitRecordControl()
        {
            boInvoice.borInvoiceChargeEntry cboe = CBOE;

            cmbEntryType.Value = (int)cboe.EntryType;
            txtCode.Text = cboe.EntryCode;
            txtDescription.Text = cboe.Description;
            txtComment.Text = cboe.Comment;
            numLineNumber.Value = cboe.LineNumber;
            txtOrderNumber.Text = cboe.OrderNumber;
            numQuantity.Value = cboe.Quantity;
            numUnitCost.Value = cboe.UnitCost;
            numExtendedCost.Value = cboe.ExtendedCost;
            cmbItemTax.Value = cboe.ItemTaxCode;

            UpdateFieldType();
            UpdateFieldItem();
        }

        /// <summary>
        /// Flat and DeepCopy are treated as an existing record: save and copy are hidden,
        /// navigation is shown, and NEW and _noCommit are turned on only for DeepCopy. Any other
        /// action is a new entry: saves are shown, and navigation and the DATAOPT group are hidden.
        /// </summary>
        private void InitRecordMenu()
        {
            if (Action == CardFormAction.Flat || Action == CardFormAction.DeepCopy)    // Update
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
                _toolBar.Tools["COPY"].SharedProps.Visible = false;
                _toolBar.Tools["NEW"].SharedProps.Visible = (Action == CardFormAction.DeepCopy);
                _toolBar.Tools["FIRST"].SharedProps.Visible = true;
                _toolBar.Tools["PREV"].SharedProps.Visible = true;
                _toolBar.Tools["NEXT"].SharedProps.Visible = true;
                _toolBar.Tools["LAST"].SharedProps.Visible = true;
                _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;

                _noCommit = (Action == CardFormAction.DeepCopy);
            }
            else    // New
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
                _toolBar.Tools["SAVE2"].SharedProps.Visible = true;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = true;
                _toolBar.Tools["COPY"].SharedProps.Visible = false;
                _toolBar.Tools["NEW"].SharedProps.Visible = false;
                _toolBar.Tools["FIRST"].SharedProps.Visible = false;
                _toolBar.Tools["PREV"].SharedProps.Visible = false;
                _toolBar.Tools["NEXT"].SharedProps.Visible = false;
                _toolBar.Tools["LAST"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                _noCommit = false;
            }
        }

        private void UpdateFieldCurrency()
        {
            horCurrency _c = null;

            if (_c != null)
            {
                numUnitCost.FormatProvider = _c.Culture;
                numExtendedCost.FormatProvider = _c.Culture;
            }
            else
            {
                numUnitCost.FormatProvider = null;
                numExtendedCost.FormatProvider = null;
            }
        }

        /// <summary>
        /// The type is locked for existing records. The code is read-only for existing records or
        /// Money entries, and the lookup button is hidden for Money. For example, a new Item entry
        /// gets an editable code with a visible button, while a new Money entry gets neither.
        /// </summary>
        private void UpdateFieldType()
        {
            cmbEntryType.ReadOnly = (Action == CardFormAction.Flat || Action == CardFormAction.DeepCopy);
            txtCode.ReadOnly = (Action == CardFormAction.Flat || Action == CardFormAction.DeepCopy || CBOE.EntryType == OrderEntryType.Money);
            txtCode.ButtonsRight["FL"].Visible = CBOE.EntryType != OrderEntryType.Money;
        }

        private void UpdateFieldItem()
        {
            // True when the entry is not a value entry or the whole form is read-only. For
            // example, a value entry on a writable form leaves quantity, unit cost and tax
            // editable.
            bool _a = (!CBOE.IsValueEntry) || ReadOnly;

            numQuantity.ReadOnly = _a;
            numUnitCost.ReadOnly = _a;
            cmbItemTax.ReadOnly = _a;
        }

        #endregion
        #region ========== Navigation ==========

        /// <summary>
        /// The owner returns the ID to move to, and 0 means no move. The reload keeps the current
        /// Action, so navigation stays in Flat or DeepCopy mode; InitRecord's result is not
        /// checked.
        /// </summary>
        private void NavigateParent(int action)
        {
            if (_cowner == null)
                return;

            int _n = _cowner.SubListNavigate(LIST_NAME, action);

            if (_n != 0)
                InitRecord(Action, _n);
        }

        /// <summary>
        /// Makes the owner's sub-list select the given entry ID; SaveRecord calls this after
        /// saving.
        /// </summary>
        private void SelectParent(int ID)
        {
            if (_cowner == null)
                return;

            _cowner.SubListSelect(LIST_NAME, ID);
        }

        /// <summary>
        /// On the first record, asks the owner's sub-list for the line number; afterwards, reuses
        /// the current entry's LineNumber. Yields 0 when the needed source is missing.
        /// </summary>
        private int NextLineNumber()
        {
            int n = 0;

            if (_firstrec)
            {
                if (_cowner != null)
                    n = _cowner.SubListLineNumber(LIST_NAME);
            }
            else
            {
                if (CBOE != null)
                    n = CBOE.LineNumber;
            }

            return n;
        }

        #endregion

        /// <summary>
        /// Once the type is picked, moves on to the code field if it can take focus.
        /// </summary>
        private void cmbEntryType_AfterCloseUp(object sender, EventArgs e)
        {
            if (txtCode.Enabled)
                txtCode.Focus();
        }

        /// <summary>
        /// A changed type goes through SetEntryType, and then both field-state methods rerun
        /// because the type decides code and value editability. Any exception, including one from
        /// the cast of Value, is reported, the combo is reset to the entry's type, and focus stays.
        /// </summary>
        private void cmbEntryType_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || cmbEntryType.ReadOnly)
                return;

            bool status = false;

            try
            {
                OrderEntryType _n = (OrderEntryType)cmbEntryType.Value;

                if (!CBOE.EntryType.Equals(_n))
                {
                    CBOE.SetEntryType(_n);
                    UpdateFieldType();
                    UpdateFieldItem();
                }

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                cmbEntryType.Value = (int)CBOE.EntryType;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// status is 0 on failure, 1 when the code changed and 2 when it is unchanged. At 0, focus
        /// is kept and the text is reset. At 1, the text is rewritten from the entry and focus
        /// moves to quantity. At 2, nothing further happens. A CancellException leaves 0 without a
        /// message.
        /// </summary>
        private void txtCode_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || txtCode.ReadOnly)
                return;

            int status = 0;

            try
            {
                string _n = txtCode.Text;

                if (!CBOE.EntryCode.Equals(_n))
                {
                    CBOE.SetEntryCode(_n);
                    UpdateFieldItem();
                    status = 1;
                }
                else
                    status = 2;
            }
            catch (CancellException)
            {
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (status == 0)
                e.Cancel = true;

            // After a change, the control shows the EntryCode the entry actually stored, not the
            // typed text.
            if (status < 2)
                txtCode.Text = CBOE.EntryCode;

            // Skips to quantity only when it is editable; for a non-value entry, focus follows
            // normal tab order.
            if (status == 1)
                // Move to next field.
                if (!numQuantity.ReadOnly)
                    numQuantity.Select();
        }

        /// <summary>
        /// For an existing record, opens the item or charge card for the current EntryID. For a new
        /// record, opens a lookup seeded with that ID. Any other entry type, such as Money, returns
        /// without action.
        /// </summary>
        private void txtCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            bool status = false;

            try
            {
                if (e.Button.Key != "FL")
                    return;

                recLookup _r = new recLookup();
                _r.ID = CBOE.EntryID;

                switch (CBOE.EntryType)
                {
                    case OrderEntryType.Item:
                        if (Action == CardFormAction.Flat || Action == CardFormAction.DeepCopy)
                        {
                            Global.FormCard.Item(CBOE.EntryID);
                        }
                        else
                        {
                            // Applies the choice only when the lookup is confirmed, a different ID
                            // was picked and the setter accepts it; only then does status become
                            // true.
                            if (Global.LookupApp.ItemNI(_r, _lastStamp))
                                if (_r.ID != CBOE.EntryID)
                                    if (CBOE.SetItemID(_r.ID))
                                    {
                                        UpdateFieldItem();
                                        status = true;
                                    }
                        }
                        break;
                    case OrderEntryType.Charge:
                        if (Action == CardFormAction.Flat || Action == CardFormAction.DeepCopy)
                        {
                            Global.FormCard.Charge(CBOE.EntryID);
                        }
                        else
                        {
                            if (Global.LookupApp.Charge(_r, _lastStamp))
                                if (_r.ID != CBOE.EntryID)
                                    if (CBOE.SetChargeID(_r.ID))
                                    {
                                        UpdateFieldItem();
                                        status = true;
                                    }
                        }
                        break;
                    default:
                        return;
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (status)
                // Move to next field.
                if (!numQuantity.ReadOnly)
                    numQuantity.Select();
        }

        private void numLineNumber_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numLineNumber);
        }

        /// <summary>
        /// The line number is assigned through the property directly, unlike the value fields,
        /// which use Set methods. On failure, the editor is reset from the entry and focus stays.
        /// </summary>
        private void numLineNumber_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numLineNumber.ReadOnly)
                return;

            bool status = false;

            try
            {
                int _n = Convert.ToInt32(numLineNumber.Value);

                if (!CBOE.LineNumber.Equals(_n))
                    CBOE.LineNumber = _n;

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                numLineNumber.Value = CBOE.LineNumber;
                e.Cancel = true;
            }
        }

        private void numQuantity_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numQuantity);
        }

        /// <summary>
        /// The new quantity is compared exactly with Equals, and SetQuantity runs only when it
        /// differs, so tabbing through without editing causes no business-object change.
        /// </summary>
        private void numQuantity_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numQuantity.ReadOnly)
                return;

            bool status = false;

            try
            {
                double _n = Convert.ToDouble(numQuantity.Value);

                if (!CBOE.Quantity.Equals(_n))
                    CBOE.SetQuantity(_n);

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                numQuantity.Value = CBOE.Quantity;
                e.Cancel = true;
            }
        }

        private void numUnitCost_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numUnitCost);
        }

        /// <summary>
        /// Unit cost is converted to decimal and handled in the same way as quantity: set only when
        /// changed, restored and focus kept on any exception.
        /// </summary>
        private void numUnitCost_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numUnitCost.ReadOnly)
                return;

            bool status = false;

            try
            {
                decimal _n = Convert.ToDecimal(numUnitCost.Value);

                if (!CBOE.UnitCost.Equals(_n))
                    CBOE.SetUnitCost(_n);

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                numUnitCost.Value = CBOE.UnitCost;
                e.Cancel = true;
            }
        }

        private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
        {
            lblItemTax.Focus();
        }

        /// <summary>
        /// Same three-state status as txtCode_Validating, but without a CancellException case or a
        /// focus move. The combo's Text, not its Value, is compared with the stored code.
        /// </summary>
        private void cmbItemTax_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || cmbItemTax.ReadOnly)
                return;

            int status = 0;

            try
            {
                string _n = cmbItemTax.Text;

                if (!CBOE.ItemTaxCode.Equals(_n))
                {
                    CBOE.SetItemTaxCode(_n);
                    status = 1;
                }
                else
                    status = 2;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (status == 0)
                e.Cancel = true;

            if (status < 2)
                cmbItemTax.Value = CBOE.ItemTaxCode;
        }

        /// <summary>
        /// After a comment change, the owner's sub-list is told to refresh its extra text for this
        /// list.
        /// </summary>
        private void txtComment_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || txtComment.ReadOnly)
                return;

            bool status = false;

            try
            {
                string _n = txtComment.Text;

                if (!CBOE.Comment.Equals(_n))
                {
                    CBOE.Comment = _n;
                    if (_cowner != null) _cowner.SubListExtText(LIST_NAME);
                }

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                txtComment.Text = CBOE.Comment;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared by the description and order-number editors, dispatching on the control's Name,
        /// so the case labels must match the names set in InitializeComponent. A read-only editor
        /// returns inside the try block before status is checked, so nothing is cancelled.
        /// </summary>
        private void TextFieldValidating(object sender, CancelEventArgs e)
        {
            if (ReadOnly) return;

            UltraTextEditor obj = sender as UltraTextEditor;
            if (obj == null)
                return;

            bool status = false;

            try
            {
                switch (obj.Name)
                {
                    case "txtDescription":
                        if (txtDescription.ReadOnly) return;
                        if (!CBOE.Description.Equals(txtDescription.Text))
                            CBOE.Description = txtDescription.Text;
                        break;
                    case "txtOrderNumber":
                        if (txtOrderNumber.ReadOnly) return;
                        if (!CBOE.OrderNumber.Equals(txtOrderNumber.Text))
                            CBOE.OrderNumber = txtOrderNumber.Text;
                        break;
                }

                status = true;
            }
            catch (ValidationException exc)
            {
                GlobalRMS.HandleValidation(exc.Message);
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(this, exc);
            }

            if (!status)
            {
                switch (obj.Name)
                {
                    case "txtDescription":
                        txtDescription.Text = CBOE.Description;
                        break;
                    case "txtOrderNumber":
                        txtOrderNumber.Text = CBOE.OrderNumber;
                        break;
                }

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Translates the form's texts through the session when it loads.
        /// </summary>
        private void frmInvoiceChargeCard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
    }
}
