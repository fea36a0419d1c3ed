/*
 * A Windows Forms card for editing one charge line of an order held by a boOrder business object.
 * Construction with a business object and an owner form fills the combo lists and subscribes to
 * ColumnChanged, so changes the business object makes to the current charge flow back into the
 * controls. InitRecord loads, initialises or copies the current charge. InitRecordMenu and
 * InitRecordControl then set up the toolbar and the controls, and SaveRecord saves the charge and
 * reselects it in the owner's list. Each Validating handler writes its control's value to CBOE
 * only when it differs; when the write fails, it restores the control from CBOE and cancels the
 * focus change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
	public class frmOrderChargeCard : frmBaseCard
	{
		private const string FORM_CAPTION = "Order Charge";
		/// <summary>
		/// Key passed to every owner sub-list call (navigate, select, line number, extended text)
		/// to identify the charge list.
		/// </summary>
		private const string LIST_NAME = "Charge";
		
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
		private System.Windows.Forms.Label lblDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtComment;
		private System.Windows.Forms.Label lblComment;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEntryType;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblEntryType;
		private System.Windows.Forms.Label lblLineNumber;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numLineNumber;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQuantity;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.Label lblOrderNumber;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOrderNumber;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQtyInvoiced;
		private System.Windows.Forms.Label lblQtyInvoiced;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numUnitCost;
		private System.Windows.Forms.Label lblUnitCost;
		private System.Windows.Forms.Label lblExtendedCost;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numExtendedCost;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblItemTax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemTax;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imgList;

		/// <summary>
		/// Order business object whose Current.Charges.Current is the charge shown; the
		/// parameterless constructor leaves it null, and InitRecord then returns false.
		/// </summary>
		private boOrder BO;
		/// <summary>
		/// Owner form; when null, navigation, reselection after save, the first line number and the
		/// comment notification are all skipped.
		/// </summary>
		private frmOrderBaseCard _cowner;
		/// <summary>
		/// True from InitForm until the first successful InitRecord. It chooses where
		/// NextLineNumber reads from and what a refused ADD returns.
		/// </summary>
		private bool _firstrec;

		public frmOrderChargeCard()
		{
			InitializeComponent();			
		}

        public frmOrderChargeCard(boOrder bo, frmOrderBaseCard owner)
		{
			InitializeComponent();
			FormName = this.GetType().Assembly.GetName().Name + "." + Name;

			this.BO = bo;
			_cowner = owner;
			// InitializeCard reads BO, so it must run after the field is assigned.
			InitializeCard();
		}

		private void InitializeCard()
		{
			// Combo values are the enum's int values, so Validating can cast Value straight back
			// to OrderEntryType.
			cmbEntryType.Items.Add((int)OrderEntryType.ENTRY_ITEM, FormHelper.GetOptionText(Global.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION"], (int)OrderEntryType.ENTRY_ITEM));
			cmbEntryType.Items.Add((int)OrderEntryType.ENTRY_CHARGE, FormHelper.GetOptionText(Global.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION"], (int)OrderEntryType.ENTRY_CHARGE));

            // The tax list is rebuilt from the business object's shared tax codes, so no code can
            // appear twice from a repeated call.
            cmbItemTax.Items.Clear();
            foreach (var q in BO.BRule.Shared.ItemTax)
                cmbItemTax.Items.Add(q.Code);

			// Keeps the controls in step when the business object itself changes a charge column,
			// e.g. a recalculated extended amount.
			BO.ColumnChanged += new ColumnChangeEventHandler(BO_ColumnChanged);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The editor button keyed "FL" on txtCode is looked up by that key in UpdateFieldType and
		/// txtCode_EditorButtonClick. The extended price and invoiced quantity editors are
		/// read-only and skipped by Tab.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderChargeCard));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblExtendedCost = new System.Windows.Forms.Label();
			this.numExtendedCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.numUnitCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblUnitCost = new System.Windows.Forms.Label();
			this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblComment = new System.Windows.Forms.Label();
			this.numQtyInvoiced = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.numQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblQtyInvoiced = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.numQtyInvoiced)).BeginInit();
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
			appearance1.Image = "SelneRia_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
			appearance2.Image = "SelneRia_Large 32.ico";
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
			this.ultraTPC1.Controls.Add(this.numQtyInvoiced);
			this.ultraTPC1.Controls.Add(this.numQuantity);
			this.ultraTPC1.Controls.Add(this.lblQtyInvoiced);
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
			this.ultraTPC1.Size = new System.Drawing.Size(532, 267);
			// 
			// lblItemTax
			// 
			this.lblItemTax.Location = new System.Drawing.Point(248, 233);
			this.lblItemTax.Name = "lblItemTax";
			this.lblItemTax.Size = new System.Drawing.Size(100, 16);
			this.lblItemTax.TabIndex = 11;
			this.lblItemTax.Text = "Tax Code:";
			// 
			// cmbItemTax
			// 
			this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			this.cmbItemTax.Location = new System.Drawing.Point(356, 233);
			this.cmbItemTax.Name = "cmbItemTax";
			this.cmbItemTax.Nullable = false;
			this.cmbItemTax.Size = new System.Drawing.Size(100, 21);
			this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbItemTax.TabIndex = 10;
			this.cmbItemTax.AfterCloseUp += new System.EventHandler(this.cmbItemTax_AfterCloseUp);
			this.cmbItemTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemTax_Validating);
			// 
			// txtCode
			// 
			appearance3.Image = 0;
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
			this.txtCode.ImageList = this.imgList;
			this.txtCode.Location = new System.Drawing.Point(116, 34);
			this.txtCode.MaxLength = 25;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(232, 21);
			this.txtCode.TabIndex = 1;
			this.txtCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCode_EditorButtonClick);
			this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);			
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "");
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 63);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(100, 16);
			this.lblDescription.TabIndex = 59;
			this.lblDescription.Text = "Description:";
			// 
			// lblExtendedCost
			// 
			this.lblExtendedCost.Location = new System.Drawing.Point(248, 207);
			this.lblExtendedCost.Name = "lblExtendedCost";
			this.lblExtendedCost.Size = new System.Drawing.Size(100, 16);
			this.lblExtendedCost.TabIndex = 56;
			this.lblExtendedCost.Text = "Extended Price:";
			// 
			// numExtendedCost
			// 
			this.numExtendedCost.Location = new System.Drawing.Point(356, 207);
			this.numExtendedCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numExtendedCost.Name = "numExtendedCost";
			this.numExtendedCost.PromptChar = ' ';
			this.numExtendedCost.ReadOnly = true;
			this.numExtendedCost.Size = new System.Drawing.Size(100, 21);
			this.numExtendedCost.TabIndex = 9;
			this.numExtendedCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numExtendedCost.TabStop = false;
			// 
			// numUnitCost
			// 
			this.numUnitCost.Location = new System.Drawing.Point(356, 181);
			this.numUnitCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numUnitCost.Name = "numUnitCost";
			this.numUnitCost.Size = new System.Drawing.Size(100, 21);
			this.numUnitCost.TabIndex = 8;
			this.numUnitCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numUnitCost.Enter += new System.EventHandler(this.numUnitCost_Enter);
            this.numUnitCost.Validating += new System.ComponentModel.CancelEventHandler(this.numUnitCost_Validating);
			// 
			// lblUnitCost
			// 
			this.lblUnitCost.Location = new System.Drawing.Point(248, 181);
			this.lblUnitCost.Name = "lblUnitCost";
			this.lblUnitCost.Size = new System.Drawing.Size(100, 16);
			this.lblUnitCost.TabIndex = 51;
			this.lblUnitCost.Text = "Unit Price:";
			// 
			// txtComment
			// 
			this.txtComment.AcceptsReturn = true;
			this.txtComment.Location = new System.Drawing.Point(116, 86);
			this.txtComment.MaxLength = 255;
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(392, 64);
			this.txtComment.TabIndex = 3;
			this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
			// 
			// lblComment
			// 
			this.lblComment.Location = new System.Drawing.Point(8, 89);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(100, 16);
			this.lblComment.TabIndex = 49;
			this.lblComment.Text = "Details:";
			// 
			// numQtyInvoiced
			// 
			this.numQtyInvoiced.Location = new System.Drawing.Point(116, 207);
			this.numQtyInvoiced.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numQtyInvoiced.Name = "numQtyInvoiced";
			this.numQtyInvoiced.PromptChar = ' ';
			this.numQtyInvoiced.ReadOnly = true;
			this.numQtyInvoiced.Size = new System.Drawing.Size(100, 21);
			this.numQtyInvoiced.TabIndex = 7;
			this.numQtyInvoiced.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numQtyInvoiced.TabStop = false;
			// 
			// numQuantity
			// 
			this.numQuantity.Location = new System.Drawing.Point(116, 181);
			this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numQuantity.MinValue = 0;
			this.numQuantity.Name = "numQuantity";
			this.numQuantity.Size = new System.Drawing.Size(100, 21);
			this.numQuantity.TabIndex = 6;
			this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numQuantity.Enter += new System.EventHandler(this.numQuantity_Enter);
            this.numQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.numQuantity_Validating);
			// 
			// lblQtyInvoiced
			// 
			this.lblQtyInvoiced.Location = new System.Drawing.Point(8, 207);
			this.lblQtyInvoiced.Name = "lblQtyInvoiced";
			this.lblQtyInvoiced.Size = new System.Drawing.Size(100, 16);
			this.lblQtyInvoiced.TabIndex = 45;
			this.lblQtyInvoiced.Text = "Qty. Invoiced:";
			// 
			// lblQuantity
			// 
			this.lblQuantity.Location = new System.Drawing.Point(8, 181);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(100, 16);
			this.lblQuantity.TabIndex = 43;
			this.lblQuantity.Text = "Quantity:";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(116, 60);
			this.txtDescription.MaxLength = 50;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(392, 21);
			this.txtDescription.TabIndex = 2;
			this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
			// 
			// lblOrderNumber
			// 
			this.lblOrderNumber.Location = new System.Drawing.Point(248, 155);
			this.lblOrderNumber.Name = "lblOrderNumber";
			this.lblOrderNumber.Size = new System.Drawing.Size(100, 16);
			this.lblOrderNumber.TabIndex = 40;
			this.lblOrderNumber.Text = "Order Number:";
			// 
			// txtOrderNumber
			// 
			this.txtOrderNumber.Location = new System.Drawing.Point(356, 155);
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
			this.lblCode.Location = new System.Drawing.Point(8, 37);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(100, 16);
			this.lblCode.TabIndex = 36;
			this.lblCode.Text = "Code:";
			// 
			// lblEntryType
			// 
			this.lblEntryType.Location = new System.Drawing.Point(8, 11);
			this.lblEntryType.Name = "lblEntryType";
			this.lblEntryType.Size = new System.Drawing.Size(100, 16);
			this.lblEntryType.TabIndex = 35;
			this.lblEntryType.Text = "Type:";
			// 
			// lblLineNumber
			// 
			this.lblLineNumber.Location = new System.Drawing.Point(8, 155);
			this.lblLineNumber.Name = "lblLineNumber";
			this.lblLineNumber.Size = new System.Drawing.Size(100, 16);
			this.lblLineNumber.TabIndex = 34;
			this.lblLineNumber.Text = "Line Number:";
			// 
			// numLineNumber
			// 
			this.numLineNumber.FormatString = "#;;#";
			this.numLineNumber.Location = new System.Drawing.Point(116, 155);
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
			this.ultraTC.Location = new System.Drawing.Point(4, 147);
			this.ultraTC.Name = "ultraTC";
			this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTC.Size = new System.Drawing.Size(534, 288);
			this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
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
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(532, 267);
			// 
			// frmOrderChargeCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(542, 439);
			this.Controls.Add(this.ultraTC);
			this.MinimumSize = new System.Drawing.Size(542, 439);
			this.Name = "frmOrderChargeCard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmOrderChargeCard_Load);
			this.Controls.SetChildIndex(this.ultraTC, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ultraTPC1.ResumeLayout(false);
			this.ultraTPC1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numQtyInvoiced)).EndInit();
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

		public override int RecordID
		{
			// Zero when there is no current charge; this value is also what base.InitRecord and
			// SelectParent receive.
			get { return (BO.Current.Charges.Current != null) ? BO.Current.Charges.Current.ID : 0; }
		}

		/// <summary>
		/// Charge entry every handler reads and writes; most handlers dereference it without a null
		/// check, so a record must be loaded first.
		/// </summary>
		public boOrder.borOrderChargeEntry CBOE
		{
			get { return BO.Current.Charges.Current; }
		}

		/// <summary>
		/// Resetting _firstrec here makes the next InitRecord take its line number from the owner
		/// and fail outright if adding is refused.
		/// </summary>
		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);
			_toolBar.Tools["REFRESH"].SharedProps.Visible = false;
			_firstrec = true;
			txtDescription.ReadOnly = readOnly;
			txtComment.ReadOnly = readOnly;
			numLineNumber.ReadOnly = readOnly;
			txtOrderNumber.ReadOnly = readOnly;
			UpdateFieldCurrency();
			return true;
		}
        /// <summary>
        /// Called from Load after the form is translated, so these resource texts replace both
        /// designer and translated label captions.
        /// </summary>
        private void AssignLable()
        {
            lblEntryType.Text = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_TYPE;
            lblCode.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_CODE;
            lblDescription.Text = MELDADEX.APP.Resources.AppResource.DESCRIPTION_CAPTION;
            lblComment.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_DETAILS;
            lblLineNumber.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_LINENO;
            lblQuantity.Text = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY;
            lblQtyInvoiced.Text = MELDADEX.APP.Resources.AppResource.ORDERITEMCARD_LBL_QTYINV;
            lblOrderNumber.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_ORDERNO;
            lblUnitCost.Text = MELDADEX.APP.Resources.AppResource.LBL_UNIT_PRICE;
            lblExtendedCost.Text = MELDADEX.APP.Resources.AppResource.LBL_EXTENDED_PRICE;
            lblItemTax.Text = MELDADEX.APP.Resources.AppResource.COL_TAX_CODE;

        }

		/// <summary>
		/// ADD with ID 0 starts a new charge; ADD with a non-zero ID copies that charge. READ and
		/// EDIT load the charge by ID. Any failure returns false before the base class or the
		/// controls are touched.
		/// </summary>
		protected override bool InitRecord(CardFormAction action, int ID)
		{
			if (BO == null || BO.Current == null) return false;
			bool initsuccess = false;

			switch (action)
			{
				case CardFormAction.ADD:
					if (BO.Current.IsOrderEntryOK)
					{
						if (ID == 0)
							initsuccess = BO.Current.Charges.Init(NextLineNumber());
						else
							initsuccess = BO.Current.Charges.Copy(ID, false);
					}
					else
					{
						// If adding is refused on the first record, this is false and the card
						// cannot open. On a later record it is true, and the current charge stays
						// on screen as EDIT.
						initsuccess = !_firstrec;
						action = CardFormAction.EDIT; //cancel add
					}
					break;
				case CardFormAction.READ:
				case CardFormAction.EDIT:
					initsuccess = BO.Current.Charges.Load(ID);
					break;
			}

			if (!initsuccess) return false;
			
			// RecordID is passed rather than ID, so a new or copied charge reports its own ID; the
			// menu, controls and caption below read the Action property.
			base.InitRecord(action, RecordID);

			InitRecordMenu();
			InitRecordControl();

            // Caption is the order document type's option text, the form caption, then either the
            // session's new-record text or the charge's entry code.
            bool isDoin = (Action == CardFormAction.ADD);
            this.Text = string.Format("{0} {1} - {2}", FormHelper.GetOptionText(BO.BRule.Session.TextApp["TBL_ORDER_DOCTYPE_OPTION"], (int)BO.Current.DocType), FORM_CAPTION,
                    isDoin ? ((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"] : CBOE.EntryCode);
			if (isDoin) ActiveControl = txtCode;
			// From here on, NextLineNumber reuses the current charge's line number instead of
			// asking the owner.
			_firstrec = false;
			return true;
		}

		/// <summary>
		/// SelectParent runs only when Save does not throw. A user cancel is swallowed and a
		/// validation error is shown; both leave the result false.
		/// </summary>
		protected override bool SaveRecord(int action)
		{
			bool saveok = false;
			try
			{
				saveok = BO.Current.Charges.Save(true);
				SelectParent(RecordID);
			}
			catch (CancellException)
			{
				//Bila User membatalkan perintah 'Save'.
				//Diamkan    
			}
			catch (ValidationException e)
			{
				GlobalRMS.HandleValidation(e.Message);
			}
			return saveok;
		}

		private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
		{
			if (!Visible) return;
			// Events for other tables, or arriving while the card is hidden or empty, are ignored.
			// Column names map one-to-one to controls, with "ExtAmount" feeding the extended
			// price.
			if (CBOE == null || e.Table == null || !e.Table.Equals(CBOE.TableName)) return;
			switch (e.Column)
			{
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

		/// <summary>
		/// Validate runs first so a pending edit passes through its control's Validating handler
		/// before the record changes. Navigation codes are 0 first, 1 previous, 2 next, 3 last.
		/// </summary>
		protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "NEW":
					if (Validate())
						if (!InitRecord(CardFormAction.ADD, 0))
							DialogResult = DialogResult.Abort;
					break;
				case "COPY":
					if (Validate()) 
						if (!InitRecord(CardFormAction.ADD, RecordID)) 
							DialogResult = DialogResult.Abort;
					break;
				case "FIRST":
					if (Validate()) NavigateParent(0);
					break;
				case "PREV":
					if (Validate()) NavigateParent(1);
					break;
				case "NEXT":
					if (Validate()) NavigateParent(2);
					break;
				case "LAST":
					if (Validate()) NavigateParent(3);
					break;
				default:
					base.ToolbarClicked (e);
					break;
			}
		}

		/// <summary>
		/// Copies every field of the charge into the controls, then recomputes which controls are
		/// editable for its type and value state.
		/// </summary>
		protected override void InitRecordControl()
		{
			boOrder.borOrderChargeEntry bo = CBOE;
			cmbEntryType.Value = (int)bo.EntryType;
			txtCode.Text = bo.EntryCode;
			txtDescription.Text = bo.Description;
			txtComment.Text = bo.Comment;
			numLineNumber.Value = bo.LineNumber;
			txtOrderNumber.Text = bo.OrderNumber;
			numQuantity.Value = bo.Quantity;
			numQtyInvoiced.Value = bo.QtyInvoiced;
			numUnitCost.Value = bo.UnitCost;
			numExtendedCost.Value = bo.ExtendedCost;
            cmbItemTax.Value = bo.ItemTaxCode;

			UpdateFieldType();
			UpdateFieldItem();
		}

		/// <summary>
		/// READ and EDIT show navigation, with save hidden in READ and NEW shown only in EDIT. ADD
		/// shows save and hides navigation and NEW. COPY is hidden in every case.
		/// </summary>
		private void InitRecordMenu()
		{
			if (Action == CardFormAction.READ || Action == CardFormAction.EDIT)
			{
				_toolBar.Tools["SAVE1"].SharedProps.Visible = (Action != CardFormAction.READ);
				_toolBar.Tools["SAVE2"].SharedProps.Visible = (Action != CardFormAction.READ);
				_toolBar.Tools["SAVE3"].SharedProps.Visible = (Action != CardFormAction.READ);

                _toolBar.Tools["COPY"].SharedProps.Visible = false;

                _toolBar.Tools["NEW"].SharedProps.Visible = (Action == CardFormAction.EDIT);
				_toolBar.Tools["FIRST"].SharedProps.Visible = true;
				_toolBar.Tools["PREV"].SharedProps.Visible = true;
				_toolBar.Tools["NEXT"].SharedProps.Visible = true;
				_toolBar.Tools["LAST"].SharedProps.Visible = true;

				_noCommit = (Action == CardFormAction.EDIT);
			}
			else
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

				_noCommit = false;
			}
			// The data-options ribbon group is shown or hidden together with the NEW tool.
			_toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = _toolBar.Tools["NEW"].SharedProps.Visible;
		}

		private void UpdateFieldCurrency()
		{
			// The price editors use the order currency's culture unless the order is viewed in
			// local currency or has no currency; then the format provider is cleared.
			horCurrency currency = BO.ViewInLocalCurrency ? null : BO.Current.Currency;
			if (currency != null)
			{
				numUnitCost.FormatProvider = currency.Culture;
				numExtendedCost.FormatProvider = currency.Culture;
			}
			else
			{
				numUnitCost.FormatProvider = null;
				numExtendedCost.FormatProvider = null;
			}
		}

        private void UpdateFieldType()
		{
			// Type and code can change only while adding. Code is also locked while the type is
			// UNDEFINED, and the lookup button is hidden then.
			cmbEntryType.ReadOnly = (Action == CardFormAction.READ || Action == CardFormAction.EDIT);
			txtCode.ReadOnly = (Action == CardFormAction.READ || Action == CardFormAction.EDIT) || CBOE.EntryType == OrderEntryType.UNDEFINED;
			txtCode.ButtonsRight["FL"].Visible = (CBOE.EntryType != OrderEntryType.UNDEFINED);
		}

		private void UpdateFieldItem()
		{
			// Quantity, unit price and tax code are editable only for a value entry on a card that
			// is not read-only.
			bool ro = (!CBOE.IsValueEntry) || ReadOnly;
			numQuantity.ReadOnly = ro;
			numUnitCost.ReadOnly = ro;
            cmbItemTax.ReadOnly = ro;
		}

		private void NavigateParent(int action)
		{
			if (_cowner == null) return;
			// The owner returns the target charge ID; 0 means there is nowhere to move, and the
			// card stays on the current charge with the same Action.
			int newid = _cowner.SubListNavigate(LIST_NAME, action);
			if (newid != 0) InitRecord(Action, newid);
		}

		private void SelectParent(int ID)
		{
			if (_cowner == null) return;
			_cowner.SubListSelect(LIST_NAME, ID);
		}

		private int NextLineNumber()
		{
			int value = 0;
			if (_firstrec)
			{
				if (_cowner != null)
					value = _cowner.SubListLineNumber(LIST_NAME);
			}
			else
			{
				if (CBOE != null)
					value = CBOE.LineNumber;
			}

			return value;
		}

		private void cmbEntryType_AfterCloseUp(object sender, EventArgs e)
		{
			if (txtCode.Enabled)
				txtCode.Focus();
		}

		/// <summary>
		/// Only a changed type is applied. A typed value that is not one of the listed ints fails
		/// the unboxing cast and falls to the general handler, after which the combo reverts to
		/// CBOE.EntryType.
		/// </summary>
		private void cmbEntryType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || cmbEntryType.ReadOnly) return;
			bool ok = false;
			try
			{
				OrderEntryType newType = (OrderEntryType)cmbEntryType.Value;
				if (!CBOE.EntryType.Equals(newType))
				{
					CBOE.SetEntryType(newType);
					UpdateFieldType();
					UpdateFieldItem();
				}
				ok = true;
			}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			if (!ok)
			{
				cmbEntryType.Value = (int)CBOE.EntryType;
				e.Cancel = true;
			}
		}

		private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtCode.ReadOnly) return;
			// pass is 0 on failure, 1 when the code changed, and 2 when it is unchanged. For 0 and
			// 1 the text is rewritten from CBOE so it shows what the business object holds. A user
			// cancel also leaves 0 and blocks leaving the field.
			int pass = 0;
			try
			{
				string newItem = txtCode.Text;
				if (!CBOE.EntryCode.Equals(newItem))
				{
					CBOE.SetEntryCode(newItem);
					UpdateFieldItem();
					pass = 1;
				}
				else pass = 2;
			}
			catch (CancellException) {}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
            }
            if (pass == 0) e.Cancel = true;
            if (pass < 2) txtCode.Text = CBOE.EntryCode;
            // After a successful code change, focus jumps to quantity when it is editable.
            if (pass == 1 && !numQuantity.ReadOnly) numQuantity.Select();
        }

        /// <summary>
        /// In READ or EDIT the button opens the card of the referenced item or charge. While adding
        /// it runs a lookup, and applies the result only when it picks a different ID that the
        /// business object accepts.
        /// </summary>
        private void txtCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			bool ok = false;
			try
			{
				if (e.Button.Key != "FL") return;
                // For charges, this lookup seeded with the current entry ID is the one passed on;
                // for items it is replaced below.
                ILookupable ilkup = new recLookup();
                ilkup.ID = CBOE.EntryID;
				switch (CBOE.EntryType)
				{
                    case OrderEntryType.ENTRY_ITEM: //Item Lookup
                        ilkup = new recItemLookup();
						if (Action == CardFormAction.READ || Action == CardFormAction.EDIT)
						{
							Global.FormCard.Item(CBOE.EntryID);
						}
						else
						{
							if (Global.LookupApp.ItemNI(ilkup, _lastStamp))
								if (!(ilkup.ID == CBOE.EntryID))
                                    if (CBOE.SetItemID(ilkup.ID))
                                    {
                                        UpdateFieldItem();
                                        numQuantity.Value = ((recItemLookup)ilkup).Quantity;
                                        numUnitCost.Value = ((recItemLookup)ilkup).Price;
                                        // The validating handlers are called directly so the
                                        // looked-up quantity and price are written to CBOE; each
                                        // still returns early when its editor is read-only.
                                        numQuantity_Validating(null, new CancelEventArgs());
                                        numUnitCost_Validating(null, new CancelEventArgs());
                                        ok = true;
                                    }
						}
						break;
                    case OrderEntryType.ENTRY_CHARGE: //Charge Lookup
						if (Action == CardFormAction.READ || Action == CardFormAction.EDIT)
						{
							Global.FormCard.Charge(CBOE.EntryID);
						}
						else
						{
                            if (Global.LookupApp.Charge(ilkup, _lastStamp))
                                if (!(ilkup.ID == CBOE.EntryID))
                                    if (CBOE.SetChargeID(ilkup.ID))
									{
										UpdateFieldItem();
										ok = true;
									}
						}
						break;
					default: //Undefined
						// UNDEFINED does nothing; UpdateFieldType already hides the button for
						// that type.
						return;
				}
			}
			catch (CancellException) {}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			
			// ok is set only when a new ID was accepted, so cancelled or failed lookups keep focus
			// where it was.
			if (ok && !numQuantity.ReadOnly) numQuantity.Select();
		}

		private void numLineNumber_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numLineNumber);
		}

		private void numLineNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || numLineNumber.ReadOnly) return;
			bool ok = false;
			try
			{
				// Convert.ToInt32 throws on a null or unconvertible value; the general handler
				// reports it and the editor reverts to CBOE.LineNumber.
				int newVal = Convert.ToInt32(numLineNumber.Value);
				if (!CBOE.LineNumber.Equals(newVal))
					CBOE.LineNumber = newVal;
				ok = true;
			}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			if (!ok)
			{
				numLineNumber.Value = CBOE.LineNumber;
				e.Cancel = true;
			}
		}

		private void numQuantity_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numQuantity);
		}

		private void numQuantity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || numQuantity.ReadOnly) return;
			// Same three-state pass scheme as the code field. The extended price editor is not
			// touched here; it only changes through the "ExtAmount" case in BO_ColumnChanged.
			int pass = 0;
			try
			{
				double newVal = Convert.ToDouble(numQuantity.Value);
				if (!CBOE.Quantity.Equals(newVal))
				{
					CBOE.SetQuantity(newVal);
					pass = 1;
				}
				else pass = 2;
			}
			catch (CancellException) {}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

            if (pass == 0) e.Cancel = true;
            if (pass < 2) numQuantity.Value = CBOE.Quantity;
        }

		private void numUnitCost_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numUnitCost);
		}

		private void numUnitCost_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || numUnitCost.ReadOnly) return;
			bool ok = false;
			try
			{
				// Unit price is held as decimal; on failure the editor reverts to CBOE.UnitCost
				// and focus stays.
				decimal newVal = Convert.ToDecimal(numUnitCost.Value);
				if (!CBOE.UnitCost.Equals(newVal))
					CBOE.SetUnitCost(newVal);
				ok = true;
			}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			
			if (!ok)
			{
				numUnitCost.Value = CBOE.UnitCost;
				e.Cancel = true;
			}
		}

		private void txtComment_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtComment.ReadOnly) return;
			bool ok = false;
			try
			{
				string newVal = txtComment.Text;
				if (!CBOE.Comment.Equals(newVal))
				{
					CBOE.Comment = newVal;
					// The owner is told about changed comments through the list name, and only
					// when the text actually changed.
					if (_cowner != null) _cowner.SubListExtText(LIST_NAME);
				}
				ok = true;
			}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			
			if (!ok)
			{
				txtComment.Text = CBOE.Comment;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// One handler serves description and order number, chosen by control Name. A read-only
		/// field returns inside the try before ok is set, so focus is not blocked.
		/// </summary>
		private void TextFieldValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly) return;
			UltraTextEditor tb = sender as UltraTextEditor;
			if (tb == null) return;
			bool ok = false;
			try
			{
				switch (tb.Name)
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
				ok = true;
			}
			catch (ValidationException ve)
			{
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			
			if (!ok)
			{
				switch (tb.Name)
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
        private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
        {
            this.lblItemTax.Focus();
        }
        /// <summary>
        /// Reads Text rather than Value, so typed codes are passed to SetItemTaxCode as entered. A
        /// CancellException is handled by the general Exception branch here, and the combo reverts
        /// to CBOE.ItemTaxCode.
        /// </summary>
        private void cmbItemTax_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ReadOnly || cmbItemTax.ReadOnly) return;
            int pass = 0;
            try
            {
                string newval = cmbItemTax.Text;
                if (!CBOE.ItemTaxCode.Equals(newval))
                {
                    CBOE.SetItemTaxCode(newval);
                    pass = 1;
                }
                else pass = 2;
            }
            catch (ValidationException ve)
            {
                GlobalRMS.HandleValidation(ve.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (pass == 0) e.Cancel = true;
            if (pass < 2) cmbItemTax.Value = CBOE.ItemTaxCode;
        }

        private void frmOrderChargeCard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
            // Caption and labels are set after translation, so the resource texts are the ones
            // shown.
            this.Text = MELDADEX.APP.Resources.AppResource.LBL_ORDER_CHANGE_CARD;
            AssignLable();
        }
    }
}
