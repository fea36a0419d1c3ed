using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
	public partial class frmInvoiceCard: frmOrderBaseCard
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint7 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint8 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint9 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("TOT");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("TOT");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (frmInvoiceCard));
			this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlComment = new System.Windows.Forms.Panel();
			this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblComment = new System.Windows.Forms.Label();
			this.pnlLeftBot = new System.Windows.Forms.Panel();
			this.txtPayTerm2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtPurchaser2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtPayTerm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtPurchaser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblPayTerm = new System.Windows.Forms.Label();
			this.lblPurchaser = new System.Windows.Forms.Label();
			this.pnlRightBot = new System.Windows.Forms.Panel();
			this.numInvDiscValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.cmbInvDiscMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblInvDiscMode = new System.Windows.Forms.Label();
			this.txtCurrency = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.numExchangeRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.txtShipTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtAddrTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlLeftTop = new System.Windows.Forms.Panel();
			this.numSupplierInvAmt = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblSupplierInvAmt = new System.Windows.Forms.Label();
			this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSupplierInvDate = new System.Windows.Forms.Label();
			this.lblSupplier = new System.Windows.Forms.Label();
			this.txtDatePosted = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.txtSupplierInvDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblDatePosted = new System.Windows.Forms.Label();
			this.lblSupplierInvNo = new System.Windows.Forms.Label();
			this.txtSupplierInvNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblOrderNo = new System.Windows.Forms.Label();
			this.txtOrderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlRightTop = new System.Windows.Forms.Panel();
			this.txtReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lbltReference = new System.Windows.Forms.Label();
			this.ultraTPC2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlItemGrid = new System.Windows.Forms.Panel();
			this.lblItemCost1 = new System.Windows.Forms.Label();
			this.lblItemCost2 = new System.Windows.Forms.Label();
			this.lblItemCostDel1 = new System.Windows.Forms.Label();
			this.lblItemCostDel2 = new System.Windows.Forms.Label();
			this.cmdMatch = new Infragistics.Win.Misc.UltraButton();
			this.lblQtyReceived1 = new System.Windows.Forms.Label();
			this.lblReceiptNo1 = new System.Windows.Forms.Label();
			this.lblQtyReceived2 = new System.Windows.Forms.Label();
			this.lblReceiptNo2 = new System.Windows.Forms.Label();
			this.cmdItemDel = new Infragistics.Win.Misc.UltraButton();
			this.cmdItemAdd = new Infragistics.Win.Misc.UltraButton();
			this.cmdItemEdit = new Infragistics.Win.Misc.UltraButton();
			this.ugItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlItimView = new System.Windows.Forms.Panel();
			this.ultraTPC3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlChargeGrid = new System.Windows.Forms.Panel();
			this.cmdChargeDel = new Infragistics.Win.Misc.UltraButton();
			this.cmdChargeAdd = new Infragistics.Win.Misc.UltraButton();
			this.cmdChargeEdit = new Infragistics.Win.Misc.UltraButton();
			this.ugCharge = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlChargeView = new System.Windows.Forms.Panel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlTotal = new System.Windows.Forms.Panel();
			this.chkLocCurrency = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblTotal = new System.Windows.Forms.Label();
			this.numTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblTax = new System.Windows.Forms.Label();
			this.numTax = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblSubTotal = new System.Windows.Forms.Label();
			this.numSubTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.ultraGB1 = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.ultraTPC1.SuspendLayout();
			this.pnlComment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
			this.pnlLeftBot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPayTerm2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPurchaser2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPayTerm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPurchaser)).BeginInit();
			this.pnlRightBot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numInvDiscValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbInvDiscMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).BeginInit();
			this.pnlLeftTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSupplierInvAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDatePosted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).BeginInit();
			this.pnlRightTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
			this.ultraTPC2.SuspendLayout();
			this.pnlItemGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugItem)).BeginInit();
			this.ultraTPC3.SuspendLayout();
			this.pnlChargeGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugCharge)).BeginInit();
			this.pnlBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
			this.ultraTC.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlTotal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLocCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSubTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGB1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTB
			// 
			this.ultraTB.MenuSettings.ForceSerialization = true;
			appearance7.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance7;
			appearance8.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance8;
			this.ultraTB.Ribbon.Visible = true;
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTPC1
			// 
			this.ultraTPC1.Controls.Add(this.pnlComment);
			this.ultraTPC1.Controls.Add(this.pnlLeftBot);
			this.ultraTPC1.Controls.Add(this.pnlRightBot);
			this.ultraTPC1.Controls.Add(this.txtShipTo);
			this.ultraTPC1.Controls.Add(this.txtAddrTo);
			this.ultraTPC1.Controls.Add(this.pnlLeftTop);
			this.ultraTPC1.Controls.Add(this.pnlRightTop);
			this.ultraTPC1.Location = new System.Drawing.Point(1, 20);
			this.ultraTPC1.Name = "ultraTPC1";
			this.ultraTPC1.Size = new System.Drawing.Size(1031, 467);
			// 
			// pnlComment
			// 
			this.pnlComment.Controls.Add(this.txtComment);
			this.pnlComment.Controls.Add(this.lblComment);
			gridBagConstraint3.Anchor = Infragistics.Win.Layout.AnchorType.East;
			gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint3.Insets.Bottom = 2;
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 3;
			gridBagConstraint3.SpanX = 2;
			this.ultraGB1.SetGridBagConstraint(this.pnlComment, gridBagConstraint3);
			this.pnlComment.Location = new System.Drawing.Point(0, 437);
			this.pnlComment.Name = "pnlComment";
			this.ultraGB1.SetPreferredSize(this.pnlComment, new System.Drawing.Size(200, 28));
			this.pnlComment.Size = new System.Drawing.Size(1031, 28);
			this.pnlComment.TabIndex = 6;
			// 
			// txtComment
			// 
			this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtComment.Location = new System.Drawing.Point(120, 4);
			this.txtComment.MaxLength = 255;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(905, 21);
			this.txtComment.TabIndex = 25;
			this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
			// 
			// lblComment
			// 
			this.lblComment.Location = new System.Drawing.Point(8, 8);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(104, 16);
			this.lblComment.TabIndex = 24;
			this.lblComment.Text = "Comme&nt:";
			// 
			// pnlLeftBot
			// 
			this.pnlLeftBot.Controls.Add(this.txtPayTerm2);
			this.pnlLeftBot.Controls.Add(this.txtPurchaser2);
			this.pnlLeftBot.Controls.Add(this.txtPayTerm);
			this.pnlLeftBot.Controls.Add(this.txtPurchaser);
			this.pnlLeftBot.Controls.Add(this.lblPayTerm);
			this.pnlLeftBot.Controls.Add(this.lblPurchaser);
			gridBagConstraint4.Anchor = Infragistics.Win.Layout.AnchorType.North;
			gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint4.Insets.Right = 2;
			gridBagConstraint4.OriginX = 0;
			gridBagConstraint4.OriginY = 2;
			this.ultraGB1.SetGridBagConstraint(this.pnlLeftBot, gridBagConstraint4);
			this.pnlLeftBot.Location = new System.Drawing.Point(0, 385);
			this.pnlLeftBot.Name = "pnlLeftBot";
			this.ultraGB1.SetPreferredSize(this.pnlLeftBot, new System.Drawing.Size(200, 52));
			this.pnlLeftBot.Size = new System.Drawing.Size(507, 52);
			this.pnlLeftBot.TabIndex = 4;
			// 
			// txtPayTerm2
			// 
			this.txtPayTerm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPayTerm2.Location = new System.Drawing.Point(232, 28);
			this.txtPayTerm2.MaxLength = 50;
			this.txtPayTerm2.Name = "txtPayTerm2";
			this.txtPayTerm2.ReadOnly = true;
			this.txtPayTerm2.Size = new System.Drawing.Size(270, 21);
			this.txtPayTerm2.TabIndex = 3;
			this.txtPayTerm2.TabStop = false;
			// 
			// txtPurchaser2
			// 
			this.txtPurchaser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPurchaser2.Location = new System.Drawing.Point(232, 4);
			this.txtPurchaser2.MaxLength = 50;
			this.txtPurchaser2.Name = "txtPurchaser2";
			this.txtPurchaser2.ReadOnly = true;
			this.txtPurchaser2.Size = new System.Drawing.Size(270, 21);
			this.txtPurchaser2.TabIndex = 1;
			this.txtPurchaser2.TabStop = false;
			// 
			// txtPayTerm
			// 
			appearance13.Image = 0;
			editorButton1.Appearance = appearance13;
			editorButton1.Key = "FL";
			this.txtPayTerm.ButtonsRight.Add(editorButton1);
			this.txtPayTerm.Location = new System.Drawing.Point(120, 28);
			this.txtPayTerm.MaxLength = 20;
			this.txtPayTerm.Name = "txtPayTerm";
			this.txtPayTerm.Size = new System.Drawing.Size(104, 21);
			this.txtPayTerm.TabIndex = 19;
			this.txtPayTerm.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayTerm_EditorButtonClick);
			this.txtPayTerm.Validating += new System.ComponentModel.CancelEventHandler(this.txtPayTerm_Validating);
			// 
			// txtPurchaser
			// 
			appearance14.Image = 0;
			editorButton2.Appearance = appearance14;
			editorButton2.Key = "FL";
			this.txtPurchaser.ButtonsRight.Add(editorButton2);
			this.txtPurchaser.Location = new System.Drawing.Point(120, 4);
			this.txtPurchaser.MaxLength = 20;
			this.txtPurchaser.Name = "txtPurchaser";
			this.txtPurchaser.Size = new System.Drawing.Size(104, 21);
			this.txtPurchaser.TabIndex = 17;
			this.txtPurchaser.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaser_EditorButtonClick);
			this.txtPurchaser.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurchaser_Validating);
			// 
			// lblPayTerm
			// 
			this.lblPayTerm.Location = new System.Drawing.Point(8, 30);
			this.lblPayTerm.Name = "lblPayTerm";
			this.lblPayTerm.Size = new System.Drawing.Size(104, 16);
			this.lblPayTerm.TabIndex = 18;
			this.lblPayTerm.Text = "Ter&ms:";
			// 
			// lblPurchaser
			// 
			this.lblPurchaser.Location = new System.Drawing.Point(8, 6);
			this.lblPurchaser.Name = "lblPurchaser";
			this.lblPurchaser.Size = new System.Drawing.Size(104, 16);
			this.lblPurchaser.TabIndex = 16;
			this.lblPurchaser.Text = "&Purchaser:";
			// 
			// pnlRightBot
			// 
			this.pnlRightBot.Controls.Add(this.numInvDiscValue);
			this.pnlRightBot.Controls.Add(this.cmbInvDiscMode);
			this.pnlRightBot.Controls.Add(this.lblInvDiscMode);
			this.pnlRightBot.Controls.Add(this.txtCurrency);
			this.pnlRightBot.Controls.Add(this.numExchangeRate);
			this.pnlRightBot.Controls.Add(this.lblCurrency);
			gridBagConstraint5.Anchor = Infragistics.Win.Layout.AnchorType.West;
			gridBagConstraint5.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint5.Insets.Left = 2;
			gridBagConstraint5.OriginX = 1;
			gridBagConstraint5.OriginY = 2;
			this.ultraGB1.SetGridBagConstraint(this.pnlRightBot, gridBagConstraint5);
			this.pnlRightBot.Location = new System.Drawing.Point(511, 385);
			this.pnlRightBot.Name = "pnlRightBot";
			this.ultraGB1.SetPreferredSize(this.pnlRightBot, new System.Drawing.Size(200, 52));
			this.pnlRightBot.Size = new System.Drawing.Size(520, 52);
			this.pnlRightBot.TabIndex = 5;
			// 
			// numInvDiscValue
			// 
			this.numInvDiscValue.FormatString = "";
			this.numInvDiscValue.Location = new System.Drawing.Point(232, 4);
			this.numInvDiscValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numInvDiscValue.MinValue = 0;
			this.numInvDiscValue.Name = "numInvDiscValue";
			this.numInvDiscValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.numInvDiscValue.PromptChar = ' ';
			this.numInvDiscValue.Size = new System.Drawing.Size(88, 21);
			this.numInvDiscValue.TabIndex = 12;
			this.numInvDiscValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numInvDiscValue.Enter += new System.EventHandler(this.numInvDiscValue_Enter);
			this.numInvDiscValue.Validating += new System.ComponentModel.CancelEventHandler(this.numInvDiscValue_Validating);
			// 
			// cmbInvDiscMode
			// 
			this.cmbInvDiscMode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
			this.cmbInvDiscMode.DropDownListWidth = -1;
			this.cmbInvDiscMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbInvDiscMode.Location = new System.Drawing.Point(120, 4);
			this.cmbInvDiscMode.Name = "cmbInvDiscMode";
			this.cmbInvDiscMode.Size = new System.Drawing.Size(104, 21);
			this.cmbInvDiscMode.TabIndex = 21;
			this.cmbInvDiscMode.AfterCloseUp += new System.EventHandler(this.cmbInvDiscMode_AfterCloseUp);
			this.cmbInvDiscMode.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvDiscMode_Validating);
			this.cmbInvDiscMode.Validated += new System.EventHandler(this.cmbInvDiscMode_Validated);
			// 
			// lblInvDiscMode
			// 
			this.lblInvDiscMode.Location = new System.Drawing.Point(8, 6);
			this.lblInvDiscMode.Name = "lblInvDiscMode";
			this.lblInvDiscMode.Size = new System.Drawing.Size(104, 16);
			this.lblInvDiscMode.TabIndex = 20;
			this.lblInvDiscMode.Text = "Invoice Dis&count:";
			// 
			// txtCurrency
			// 
			this.txtCurrency.Location = new System.Drawing.Point(120, 28);
			this.txtCurrency.MaxLength = 20;
			this.txtCurrency.Name = "txtCurrency";
			this.txtCurrency.ReadOnly = true;
			this.txtCurrency.Size = new System.Drawing.Size(104, 21);
			this.txtCurrency.TabIndex = 23;
			this.txtCurrency.TabStop = false;
			// 
			// numExchangeRate
			// 
			this.numExchangeRate.Location = new System.Drawing.Point(232, 28);
			this.numExchangeRate.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numExchangeRate.MaskInput = "nnnnnnn.nnnnn";
			this.numExchangeRate.Name = "numExchangeRate";
			this.numExchangeRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.numExchangeRate.PromptChar = ' ';
			this.numExchangeRate.ReadOnly = true;
			this.numExchangeRate.Size = new System.Drawing.Size(88, 21);
			this.numExchangeRate.TabIndex = 3;
			this.numExchangeRate.TabStop = false;
			// 
			// lblCurrency
			// 
			this.lblCurrency.Location = new System.Drawing.Point(8, 30);
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size(104, 16);
			this.lblCurrency.TabIndex = 22;
			this.lblCurrency.Text = "Cu&rrency/Rate:";
			// 
			// txtShipTo
			// 
			this.txtShipTo.AcceptsReturn = true;
			gridBagConstraint6.Anchor = Infragistics.Win.Layout.AnchorType.West;
			gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint6.Insets.Bottom = 4;
			gridBagConstraint6.Insets.Left = 10;
			gridBagConstraint6.Insets.Right = 6;
			gridBagConstraint6.Insets.Top = 4;
			gridBagConstraint6.OriginX = 1;
			gridBagConstraint6.OriginY = 1;
			gridBagConstraint6.WeightY = 1F;
			this.ultraGB1.SetGridBagConstraint(this.txtShipTo, gridBagConstraint6);
			this.txtShipTo.Location = new System.Drawing.Point(519, 120);
			this.txtShipTo.MaxLength = 255;
			this.txtShipTo.Multiline = true;
			this.txtShipTo.Name = "txtShipTo";
			this.ultraGB1.SetPreferredSize(this.txtShipTo, new System.Drawing.Size(348, 80));
			this.txtShipTo.Size = new System.Drawing.Size(506, 261);
			this.txtShipTo.TabIndex = 9;
			this.txtShipTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtShipTo_Validating);
			// 
			// txtAddrTo
			// 
			this.txtAddrTo.AcceptsReturn = true;
			gridBagConstraint7.Anchor = Infragistics.Win.Layout.AnchorType.North;
			gridBagConstraint7.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint7.Insets.Bottom = 4;
			gridBagConstraint7.Insets.Left = 8;
			gridBagConstraint7.Insets.Right = 4;
			gridBagConstraint7.Insets.Top = 4;
			gridBagConstraint7.OriginX = 0;
			gridBagConstraint7.OriginY = 1;
			gridBagConstraint7.WeightY = 1F;
			this.ultraGB1.SetGridBagConstraint(this.txtAddrTo, gridBagConstraint7);
			this.txtAddrTo.Location = new System.Drawing.Point(8, 120);
			this.txtAddrTo.MaxLength = 255;
			this.txtAddrTo.Multiline = true;
			this.txtAddrTo.Name = "txtAddrTo";
			this.ultraGB1.SetPreferredSize(this.txtAddrTo, new System.Drawing.Size(340, 80));
			this.txtAddrTo.Size = new System.Drawing.Size(497, 261);
			this.txtAddrTo.TabIndex = 7;
			this.txtAddrTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddrTo_Validating);
			// 
			// pnlLeftTop
			// 
			this.pnlLeftTop.Controls.Add(this.numSupplierInvAmt);
			this.pnlLeftTop.Controls.Add(this.lblSupplierInvAmt);
			this.pnlLeftTop.Controls.Add(this.txtSupplier);
			this.pnlLeftTop.Controls.Add(this.lblSupplierInvDate);
			this.pnlLeftTop.Controls.Add(this.lblSupplier);
			this.pnlLeftTop.Controls.Add(this.txtDatePosted);
			this.pnlLeftTop.Controls.Add(this.txtSupplierInvDate);
			this.pnlLeftTop.Controls.Add(this.lblDatePosted);
			this.pnlLeftTop.Controls.Add(this.lblSupplierInvNo);
			this.pnlLeftTop.Controls.Add(this.txtSupplierInvNo);
			this.pnlLeftTop.Controls.Add(this.cmbStatus);
			this.pnlLeftTop.Controls.Add(this.lblStatus);
			this.pnlLeftTop.Controls.Add(this.lblOrderNo);
			this.pnlLeftTop.Controls.Add(this.txtOrderNo);
			gridBagConstraint8.Anchor = Infragistics.Win.Layout.AnchorType.NorthWest;
			gridBagConstraint8.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint8.Insets.Right = 2;
			gridBagConstraint8.Insets.Top = 2;
			gridBagConstraint8.OriginX = 0;
			gridBagConstraint8.OriginY = 0;
			gridBagConstraint8.WeightX = 1F;
			this.ultraGB1.SetGridBagConstraint(this.pnlLeftTop, gridBagConstraint8);
			this.pnlLeftTop.Location = new System.Drawing.Point(0, 2);
			this.pnlLeftTop.Name = "pnlLeftTop";
			this.ultraGB1.SetPreferredSize(this.pnlLeftTop, new System.Drawing.Size(200, 114));
			this.pnlLeftTop.Size = new System.Drawing.Size(507, 114);
			this.pnlLeftTop.TabIndex = 0;
			// 
			// numSupplierInvAmt
			// 
			this.numSupplierInvAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numSupplierInvAmt.Location = new System.Drawing.Point(402, 64);
			this.numSupplierInvAmt.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numSupplierInvAmt.Name = "numSupplierInvAmt";
			this.numSupplierInvAmt.PromptChar = ' ';
			this.numSupplierInvAmt.Size = new System.Drawing.Size(104, 21);
			this.numSupplierInvAmt.TabIndex = 13;
			this.numSupplierInvAmt.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.numSupplierInvAmt.Enter += new System.EventHandler(this.numSupplierInvAmt_Enter);
			this.numSupplierInvAmt.Validating += new System.ComponentModel.CancelEventHandler(this.numSupplierInvAmt_Validating);
			// 
			// lblSupplierInvAmt
			// 
			this.lblSupplierInvAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplierInvAmt.Location = new System.Drawing.Point(402, 48);
			this.lblSupplierInvAmt.Name = "lblSupplierInvAmt";
			this.lblSupplierInvAmt.Size = new System.Drawing.Size(104, 16);
			this.lblSupplierInvAmt.TabIndex = 12;
			this.lblSupplierInvAmt.Text = "Invoice &Amount:";
			// 
			// txtSupplier
			// 
			this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance15.Image = 0;
			editorButton3.Appearance = appearance15;
			editorButton3.Key = "FL";
			this.txtSupplier.ButtonsRight.Add(editorButton3);
			this.txtSupplier.Location = new System.Drawing.Point(290, 92);
			this.txtSupplier.MaxLength = 17;
			this.txtSupplier.Name = "txtSupplier";
			this.txtSupplier.Size = new System.Drawing.Size(216, 21);
			this.txtSupplier.TabIndex = 15;
			this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
			this.txtSupplier.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplier_Validating);
			// 
			// lblSupplierInvDate
			// 
			this.lblSupplierInvDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplierInvDate.Location = new System.Drawing.Point(291, 48);
			this.lblSupplierInvDate.Name = "lblSupplierInvDate";
			this.lblSupplierInvDate.Size = new System.Drawing.Size(104, 16);
			this.lblSupplierInvDate.TabIndex = 10;
			this.lblSupplierInvDate.Text = "Invoice Dat&e:";
			// 
			// lblSupplier
			// 
			this.lblSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplier.Location = new System.Drawing.Point(8, 96);
			this.lblSupplier.Name = "lblSupplier";
			this.lblSupplier.Size = new System.Drawing.Size(275, 16);
			this.lblSupplier.TabIndex = 14;
			this.lblSupplier.Text = "S&upplier:";
			// 
			// txtDatePosted
			// 
			this.txtDatePosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDatePosted.DateTime = new System.DateTime(2005, 7, 9, 0, 0, 0, 0);
			this.txtDatePosted.Location = new System.Drawing.Point(402, 20);
			this.txtDatePosted.Name = "txtDatePosted";
			this.txtDatePosted.Nullable = false;
			this.txtDatePosted.Size = new System.Drawing.Size(104, 21);
			this.txtDatePosted.TabIndex = 5;
			this.txtDatePosted.Value = new System.DateTime(2005, 7, 9, 0, 0, 0, 0);
			this.txtDatePosted.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatePosted_Validating);
			// 
			// txtSupplierInvDate
			// 
			this.txtSupplierInvDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSupplierInvDate.DateTime = new System.DateTime(2005, 7, 9, 0, 0, 0, 0);
			this.txtSupplierInvDate.Location = new System.Drawing.Point(291, 64);
			this.txtSupplierInvDate.Name = "txtSupplierInvDate";
			this.txtSupplierInvDate.Nullable = false;
			this.txtSupplierInvDate.Size = new System.Drawing.Size(104, 21);
			this.txtSupplierInvDate.TabIndex = 11;
			this.txtSupplierInvDate.Value = new System.DateTime(2005, 7, 9, 0, 0, 0, 0);
			this.txtSupplierInvDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplierInvDate_Validating);
			// 
			// lblDatePosted
			// 
			this.lblDatePosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDatePosted.Location = new System.Drawing.Point(403, 4);
			this.lblDatePosted.Name = "lblDatePosted";
			this.lblDatePosted.Size = new System.Drawing.Size(100, 16);
			this.lblDatePosted.TabIndex = 4;
			this.lblDatePosted.Text = "Posting &Date:";
			// 
			// lblSupplierInvNo
			// 
			this.lblSupplierInvNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplierInvNo.Location = new System.Drawing.Point(8, 48);
			this.lblSupplierInvNo.Name = "lblSupplierInvNo";
			this.lblSupplierInvNo.Size = new System.Drawing.Size(275, 16);
			this.lblSupplierInvNo.TabIndex = 8;
			this.lblSupplierInvNo.Text = "Supplier Invoice &No.";
			// 
			// txtSupplierInvNo
			// 
			this.txtSupplierInvNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSupplierInvNo.Location = new System.Drawing.Point(8, 64);
			this.txtSupplierInvNo.MaxLength = 20;
			this.txtSupplierInvNo.Name = "txtSupplierInvNo";
			this.txtSupplierInvNo.Size = new System.Drawing.Size(275, 21);
			this.txtSupplierInvNo.TabIndex = 9;
			this.txtSupplierInvNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplierInvNo_Validating);
			// 
			// cmbStatus
			// 
			this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
			this.cmbStatus.DropDownListWidth = -1;
			this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbStatus.Location = new System.Drawing.Point(291, 20);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.ReadOnly = true;
			this.cmbStatus.Size = new System.Drawing.Size(104, 21);
			this.cmbStatus.TabIndex = 3;
			this.cmbStatus.TabStop = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.Location = new System.Drawing.Point(291, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(104, 16);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Invoice &Status:";
			// 
			// lblOrderNo
			// 
			this.lblOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOrderNo.Location = new System.Drawing.Point(8, 4);
			this.lblOrderNo.Name = "lblOrderNo";
			this.lblOrderNo.Size = new System.Drawing.Size(275, 16);
			this.lblOrderNo.TabIndex = 0;
			this.lblOrderNo.Text = "&Invoice No.:";
			// 
			// txtOrderNo
			// 
			this.txtOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOrderNo.Location = new System.Drawing.Point(8, 20);
			this.txtOrderNo.MaxLength = 17;
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.Size = new System.Drawing.Size(275, 21);
			this.txtOrderNo.TabIndex = 1;
			this.txtOrderNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderNo_Validating);
			// 
			// pnlRightTop
			// 
			this.pnlRightTop.Controls.Add(this.txtReference);
			this.pnlRightTop.Controls.Add(this.lbltReference);
			gridBagConstraint9.Anchor = Infragistics.Win.Layout.AnchorType.NorthEast;
			gridBagConstraint9.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint9.Insets.Left = 2;
			gridBagConstraint9.Insets.Top = 2;
			gridBagConstraint9.OriginX = 1;
			gridBagConstraint9.OriginY = 0;
			gridBagConstraint9.WeightX = 1F;
			this.ultraGB1.SetGridBagConstraint(this.pnlRightTop, gridBagConstraint9);
			this.pnlRightTop.Location = new System.Drawing.Point(511, 2);
			this.pnlRightTop.Name = "pnlRightTop";
			this.ultraGB1.SetPreferredSize(this.pnlRightTop, new System.Drawing.Size(200, 114));
			this.pnlRightTop.Size = new System.Drawing.Size(520, 114);
			this.pnlRightTop.TabIndex = 1;
			// 
			// txtReference
			// 
			this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtReference.Location = new System.Drawing.Point(8, 20);
			this.txtReference.MaxLength = 30;
			this.txtReference.Name = "txtReference";
			this.txtReference.Size = new System.Drawing.Size(363, 21);
			this.txtReference.TabIndex = 7;
			this.txtReference.Validating += new System.ComponentModel.CancelEventHandler(this.txtReference_Validating);
			// 
			// lbltReference
			// 
			this.lbltReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbltReference.Location = new System.Drawing.Point(8, 4);
			this.lbltReference.Name = "lbltReference";
			this.lbltReference.Size = new System.Drawing.Size(363, 16);
			this.lbltReference.TabIndex = 6;
			this.lbltReference.Text = "&Reference:";
			// 
			// ultraTPC2
			// 
			this.ultraTPC2.Controls.Add(this.pnlItemGrid);
			this.ultraTPC2.Controls.Add(this.pnlItimView);
			this.ultraTPC2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTPC2.Name = "ultraTPC2";
			this.ultraTPC2.Size = new System.Drawing.Size(1031, 467);
			// 
			// pnlItemGrid
			// 
			this.pnlItemGrid.Controls.Add(this.lblItemCost1);
			this.pnlItemGrid.Controls.Add(this.lblItemCost2);
			this.pnlItemGrid.Controls.Add(this.lblItemCostDel1);
			this.pnlItemGrid.Controls.Add(this.lblItemCostDel2);
			this.pnlItemGrid.Controls.Add(this.cmdMatch);
			this.pnlItemGrid.Controls.Add(this.lblQtyReceived1);
			this.pnlItemGrid.Controls.Add(this.lblReceiptNo1);
			this.pnlItemGrid.Controls.Add(this.lblQtyReceived2);
			this.pnlItemGrid.Controls.Add(this.lblReceiptNo2);
			this.pnlItemGrid.Controls.Add(this.cmdItemDel);
			this.pnlItemGrid.Controls.Add(this.cmdItemAdd);
			this.pnlItemGrid.Controls.Add(this.cmdItemEdit);
			this.pnlItemGrid.Controls.Add(this.ugItem);
			this.pnlItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItemGrid.Location = new System.Drawing.Point(0, 32);
			this.pnlItemGrid.Name = "pnlItemGrid";
			this.pnlItemGrid.Size = new System.Drawing.Size(1031, 435);
			this.pnlItemGrid.TabIndex = 0;
			// 
			// lblItemCost1
			// 
			this.lblItemCost1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCost1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblItemCost1.Location = new System.Drawing.Point(645, 412);
			this.lblItemCost1.Name = "lblItemCost1";
			this.lblItemCost1.Size = new System.Drawing.Size(84, 16);
			this.lblItemCost1.TabIndex = 43;
			this.lblItemCost1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblItemCost2
			// 
			this.lblItemCost2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCost2.Location = new System.Drawing.Point(645, 396);
			this.lblItemCost2.Name = "lblItemCost2";
			this.lblItemCost2.Size = new System.Drawing.Size(84, 16);
			this.lblItemCost2.TabIndex = 42;
			this.lblItemCost2.Text = "Item Cost:";
			// 
			// lblItemCostDel1
			// 
			this.lblItemCostDel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCostDel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblItemCostDel1.Location = new System.Drawing.Point(733, 412);
			this.lblItemCostDel1.Name = "lblItemCostDel1";
			this.lblItemCostDel1.Size = new System.Drawing.Size(84, 16);
			this.lblItemCostDel1.TabIndex = 41;
			this.lblItemCostDel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblItemCostDel2
			// 
			this.lblItemCostDel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCostDel2.Location = new System.Drawing.Point(733, 396);
			this.lblItemCostDel2.Name = "lblItemCostDel2";
			this.lblItemCostDel2.Size = new System.Drawing.Size(84, 16);
			this.lblItemCostDel2.TabIndex = 40;
			this.lblItemCostDel2.Text = "Del. Item Cost :";
			// 
			// cmdMatch
			// 
			this.cmdMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdMatch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdMatch.Location = new System.Drawing.Point(8, 400);
			this.cmdMatch.Name = "cmdMatch";
			this.cmdMatch.Size = new System.Drawing.Size(75, 23);
			this.cmdMatch.TabIndex = 1;
			this.cmdMatch.Text = "Match";
			this.cmdMatch.Click += new System.EventHandler(this.cmdMatch_Click);
			// 
			// lblQtyReceived1
			// 
			this.lblQtyReceived1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblQtyReceived1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblQtyReceived1.Location = new System.Drawing.Point(821, 412);
			this.lblQtyReceived1.Name = "lblQtyReceived1";
			this.lblQtyReceived1.Size = new System.Drawing.Size(72, 16);
			this.lblQtyReceived1.TabIndex = 39;
			this.lblQtyReceived1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblReceiptNo1
			// 
			this.lblReceiptNo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReceiptNo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblReceiptNo1.Location = new System.Drawing.Point(897, 412);
			this.lblReceiptNo1.Name = "lblReceiptNo1";
			this.lblReceiptNo1.Size = new System.Drawing.Size(128, 16);
			this.lblReceiptNo1.TabIndex = 38;
			this.lblReceiptNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblQtyReceived2
			// 
			this.lblQtyReceived2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblQtyReceived2.Location = new System.Drawing.Point(821, 396);
			this.lblQtyReceived2.Name = "lblQtyReceived2";
			this.lblQtyReceived2.Size = new System.Drawing.Size(72, 16);
			this.lblQtyReceived2.TabIndex = 35;
			this.lblQtyReceived2.Text = "Qty.  Del. NI:";
			// 
			// lblReceiptNo2
			// 
			this.lblReceiptNo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReceiptNo2.Location = new System.Drawing.Point(897, 396);
			this.lblReceiptNo2.Name = "lblReceiptNo2";
			this.lblReceiptNo2.Size = new System.Drawing.Size(128, 16);
			this.lblReceiptNo2.TabIndex = 34;
			this.lblReceiptNo2.Text = "Order/Delivery No.:";
			// 
			// cmdItemDel
			// 
			this.cmdItemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdItemDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdItemDel.Location = new System.Drawing.Point(256, 400);
			this.cmdItemDel.Name = "cmdItemDel";
			this.cmdItemDel.Size = new System.Drawing.Size(72, 23);
			this.cmdItemDel.TabIndex = 4;
			this.cmdItemDel.Text = "Delete";
			this.cmdItemDel.Click += new System.EventHandler(this.cmdItemDel_Click);
			// 
			// cmdItemAdd
			// 
			this.cmdItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdItemAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdItemAdd.Location = new System.Drawing.Point(92, 400);
			this.cmdItemAdd.Name = "cmdItemAdd";
			this.cmdItemAdd.Size = new System.Drawing.Size(75, 23);
			this.cmdItemAdd.TabIndex = 2;
			this.cmdItemAdd.Text = "Add";
			this.cmdItemAdd.Click += new System.EventHandler(this.cmdItemAdd_Click);
			// 
			// cmdItemEdit
			// 
			this.cmdItemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdItemEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdItemEdit.Location = new System.Drawing.Point(176, 400);
			this.cmdItemEdit.Name = "cmdItemEdit";
			this.cmdItemEdit.Size = new System.Drawing.Size(72, 23);
			this.cmdItemEdit.TabIndex = 3;
			this.cmdItemEdit.Text = "Edit";
			this.cmdItemEdit.Click += new System.EventHandler(this.cmdItemEdit_Click);
			// 
			// ugItem
			// 
			this.ugItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugItem.Cursor = System.Windows.Forms.Cursors.Default;
			appearance16.BackColor = System.Drawing.Color.White;
			this.ugItem.DisplayLayout.Appearance = appearance16;
			this.ugItem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance17.BackColor = System.Drawing.Color.Transparent;
			this.ugItem.DisplayLayout.Override.CardAreaAppearance = appearance17;
			this.ugItem.DisplayLayout.Override.CellPadding = 3;
			appearance18.TextHAlignAsString = "Left";
			this.ugItem.DisplayLayout.Override.HeaderAppearance = appearance18;
			appearance19.BorderColor = System.Drawing.Color.LightGray;
			appearance19.TextVAlignAsString = "Middle";
			this.ugItem.DisplayLayout.Override.RowAppearance = appearance19;
			appearance20.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance20.BorderColor = System.Drawing.Color.Black;
			appearance20.ForeColor = System.Drawing.Color.Black;
			this.ugItem.DisplayLayout.Override.SelectedRowAppearance = appearance20;
			this.ugItem.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ugItem.Location = new System.Drawing.Point(7, 8);
			this.ugItem.Name = "ugItem";
			this.ugItem.Size = new System.Drawing.Size(1017, 380);
			this.ugItem.TabIndex = 0;
			this.ugItem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugItem_InitializeLayout);
			this.ugItem.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugItem_InitializeRow);
			this.ugItem.AfterRowActivate += new System.EventHandler(this.ugItem_AfterRowActivate);
			this.ugItem.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItem_ClickCellButton);
			this.ugItem.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugItem_BeforeCellUpdate);
			this.ugItem.DoubleClick += new System.EventHandler(this.ugItem_DoubleClick);
			this.ugItem.Enter += new System.EventHandler(this.ugItem_Enter);
			this.ugItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugItem_KeyDown);
			// 
			// pnlItimView
			// 
			this.pnlItimView.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlItimView.Location = new System.Drawing.Point(0, 0);
			this.pnlItimView.Name = "pnlItimView";
			this.pnlItimView.Size = new System.Drawing.Size(1031, 32);
			this.pnlItimView.TabIndex = 1;
			// 
			// ultraTPC3
			// 
			this.ultraTPC3.Controls.Add(this.pnlChargeGrid);
			this.ultraTPC3.Controls.Add(this.pnlChargeView);
			this.ultraTPC3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTPC3.Name = "ultraTPC3";
			this.ultraTPC3.Size = new System.Drawing.Size(1031, 467);
			// 
			// pnlChargeGrid
			// 
			this.pnlChargeGrid.Controls.Add(this.cmdChargeDel);
			this.pnlChargeGrid.Controls.Add(this.cmdChargeAdd);
			this.pnlChargeGrid.Controls.Add(this.cmdChargeEdit);
			this.pnlChargeGrid.Controls.Add(this.ugCharge);
			this.pnlChargeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChargeGrid.Location = new System.Drawing.Point(0, 32);
			this.pnlChargeGrid.Name = "pnlChargeGrid";
			this.pnlChargeGrid.Size = new System.Drawing.Size(1031, 435);
			this.pnlChargeGrid.TabIndex = 0;
			// 
			// cmdChargeDel
			// 
			this.cmdChargeDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChargeDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdChargeDel.Location = new System.Drawing.Point(172, 400);
			this.cmdChargeDel.Name = "cmdChargeDel";
			this.cmdChargeDel.Size = new System.Drawing.Size(72, 23);
			this.cmdChargeDel.TabIndex = 3;
			this.cmdChargeDel.Text = "Delete";
			this.cmdChargeDel.Click += new System.EventHandler(this.cmdChargeDel_Click);
			// 
			// cmdChargeAdd
			// 
			this.cmdChargeAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChargeAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdChargeAdd.Location = new System.Drawing.Point(8, 400);
			this.cmdChargeAdd.Name = "cmdChargeAdd";
			this.cmdChargeAdd.Size = new System.Drawing.Size(75, 23);
			this.cmdChargeAdd.TabIndex = 1;
			this.cmdChargeAdd.Text = "Add";
			this.cmdChargeAdd.Click += new System.EventHandler(this.cmdChargeAdd_Click);
			// 
			// cmdChargeEdit
			// 
			this.cmdChargeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChargeEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdChargeEdit.Location = new System.Drawing.Point(92, 400);
			this.cmdChargeEdit.Name = "cmdChargeEdit";
			this.cmdChargeEdit.Size = new System.Drawing.Size(72, 23);
			this.cmdChargeEdit.TabIndex = 2;
			this.cmdChargeEdit.Text = "Edit";
			this.cmdChargeEdit.Click += new System.EventHandler(this.cmdChargeEdit_Click);
			// 
			// ugCharge
			// 
			this.ugCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugCharge.Cursor = System.Windows.Forms.Cursors.Default;
			appearance21.BackColor = System.Drawing.Color.White;
			this.ugCharge.DisplayLayout.Appearance = appearance21;
			this.ugCharge.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance22.BackColor = System.Drawing.Color.Transparent;
			this.ugCharge.DisplayLayout.Override.CardAreaAppearance = appearance22;
			this.ugCharge.DisplayLayout.Override.CellPadding = 3;
			appearance23.TextHAlignAsString = "Left";
			this.ugCharge.DisplayLayout.Override.HeaderAppearance = appearance23;
			appearance24.BorderColor = System.Drawing.Color.LightGray;
			appearance24.TextVAlignAsString = "Middle";
			this.ugCharge.DisplayLayout.Override.RowAppearance = appearance24;
			appearance25.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance25.BorderColor = System.Drawing.Color.Black;
			appearance25.ForeColor = System.Drawing.Color.Black;
			this.ugCharge.DisplayLayout.Override.SelectedRowAppearance = appearance25;
			this.ugCharge.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ugCharge.Location = new System.Drawing.Point(7, 8);
			this.ugCharge.Name = "ugCharge";
			this.ugCharge.Size = new System.Drawing.Size(1017, 380);
			this.ugCharge.TabIndex = 0;
			this.ugCharge.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugCharge_InitializeLayout);
			this.ugCharge.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugCharge_InitializeRow);
			this.ugCharge.AfterRowActivate += new System.EventHandler(this.ugCharge_AfterRowActivate);
			this.ugCharge.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCharge_ClickCellButton);
			this.ugCharge.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugCharge_BeforeCellUpdate);
			this.ugCharge.DoubleClick += new System.EventHandler(this.ugCharge_DoubleClick);
			this.ugCharge.Enter += new System.EventHandler(this.ugCharge_Enter);
			this.ugCharge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugCharge_KeyDown);
			// 
			// pnlChargeView
			// 
			this.pnlChargeView.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlChargeView.Location = new System.Drawing.Point(0, 0);
			this.pnlChargeView.Name = "pnlChargeView";
			this.pnlChargeView.Size = new System.Drawing.Size(1031, 32);
			this.pnlChargeView.TabIndex = 1;
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(0, 0);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(75, 23);
			this.ultraButton1.TabIndex = 0;
			// 
			// pnlBody
			// 
			this.pnlBody.Controls.Add(this.ultraTC);
			this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBody.Location = new System.Drawing.Point(8, 151);
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Size = new System.Drawing.Size(1041, 519);
			this.pnlBody.TabIndex = 6;
			// 
			// ultraTC
			// 
			this.ultraTC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTC.Controls.Add(this.ultraTPC1);
			this.ultraTC.Controls.Add(this.ultraTPC2);
			this.ultraTC.Controls.Add(this.ultraTPC3);
			this.ultraTC.Location = new System.Drawing.Point(4, 3);
			this.ultraTC.Name = "ultraTC";
			this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTC.Size = new System.Drawing.Size(1033, 488);
			this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
			this.ultraTC.TabIndex = 0;
			ultraTab1.Key = "HD";
			ultraTab1.TabPage = this.ultraTPC1;
			ultraTab1.Text = "Header";
			ultraTab2.Key = "IT";
			ultraTab2.TabPage = this.ultraTPC2;
			ultraTab2.Text = "Items";
			ultraTab3.Key = "CH";
			ultraTab3.TabPage = this.ultraTPC3;
			ultraTab3.Text = "Charges";
			this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.ultraTC.TabStop = false;
			this.ultraTC.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTC_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1031, 467);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.pnlTotal);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(8, 670);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1041, 36);
			this.pnlBottom.TabIndex = 7;
			// 
			// pnlTotal
			// 
			this.pnlTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTotal.Controls.Add(this.chkLocCurrency);
			this.pnlTotal.Controls.Add(this.lblTotal);
			this.pnlTotal.Controls.Add(this.numTotal);
			this.pnlTotal.Controls.Add(this.lblTax);
			this.pnlTotal.Controls.Add(this.numTax);
			this.pnlTotal.Controls.Add(this.lblSubTotal);
			this.pnlTotal.Controls.Add(this.numSubTotal);
			this.pnlTotal.Location = new System.Drawing.Point(4, 2);
			this.pnlTotal.Name = "pnlTotal";
			this.pnlTotal.Size = new System.Drawing.Size(1033, 32);
			this.pnlTotal.TabIndex = 7;
			// 
			// chkLocCurrency
			// 
			this.chkLocCurrency.Location = new System.Drawing.Point(8, 4);
			this.chkLocCurrency.Name = "chkLocCurrency";
			this.chkLocCurrency.Size = new System.Drawing.Size(164, 20);
			this.chkLocCurrency.TabIndex = 13;
			this.chkLocCurrency.TabStop = false;
			this.chkLocCurrency.Text = "Local Currency";
			// 
			// lblTotal
			// 
			this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotal.Location = new System.Drawing.Point(853, 6);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(68, 16);
			this.lblTotal.TabIndex = 58;
			this.lblTotal.Text = "Total:";
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numTotal
			// 
			this.numTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numTotal.Location = new System.Drawing.Point(925, 4);
			this.numTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numTotal.MaskInput = "";
			this.numTotal.Name = "numTotal";
			this.numTotal.PromptChar = ' ';
			this.numTotal.ReadOnly = true;
			this.numTotal.Size = new System.Drawing.Size(100, 21);
			this.numTotal.TabIndex = 4;
			this.numTotal.TabStop = false;
			// 
			// lblTax
			// 
			this.lblTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTax.Location = new System.Drawing.Point(673, 6);
			this.lblTax.Name = "lblTax";
			this.lblTax.Size = new System.Drawing.Size(68, 16);
			this.lblTax.TabIndex = 28;
			this.lblTax.Text = "Sales Ta&x:";
			this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numTax
			// 
			this.numTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			editorButton4.Key = "TOT";
			this.numTax.ButtonsRight.Add(editorButton4);
			this.numTax.Location = new System.Drawing.Point(745, 4);
			this.numTax.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numTax.MaskInput = "";
			this.numTax.Name = "numTax";
			this.numTax.PromptChar = ' ';
			this.numTax.ReadOnly = true;
			this.numTax.Size = new System.Drawing.Size(100, 21);
			this.numTax.TabIndex = 29;
			this.numTax.TabStop = false;
			this.numTax.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.numTax_EditorButtonClick);
			// 
			// lblSubTotal
			// 
			this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSubTotal.Location = new System.Drawing.Point(493, 6);
			this.lblSubTotal.Name = "lblSubTotal";
			this.lblSubTotal.Size = new System.Drawing.Size(68, 16);
			this.lblSubTotal.TabIndex = 26;
			this.lblSubTotal.Text = "S&ubtotal:";
			this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numSubTotal
			// 
			this.numSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			editorButton5.Key = "TOT";
			this.numSubTotal.ButtonsRight.Add(editorButton5);
			this.numSubTotal.Location = new System.Drawing.Point(565, 4);
			this.numSubTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numSubTotal.MaskInput = "";
			this.numSubTotal.Name = "numSubTotal";
			this.numSubTotal.PromptChar = ' ';
			this.numSubTotal.ReadOnly = true;
			this.numSubTotal.Size = new System.Drawing.Size(100, 21);
			this.numSubTotal.TabIndex = 27;
			this.numSubTotal.TabStop = false;
			this.numSubTotal.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.numSubTotal_EditorButtonClick);
			// 
			// ultraGB1
			// 
			this.ultraGB1.ContainerControl = this.ultraTPC1;
			// 
			// frmInvoiceCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1057, 714);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlBottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(740, 460);
			this.Name = "frmInvoiceCard";
			this.Text = "Invoice Card";
			this.Load += new System.EventHandler(this.frmInvoiceCard_Load);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.pnlBody, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ultraTPC1.ResumeLayout(false);
			this.ultraTPC1.PerformLayout();
			this.pnlComment.ResumeLayout(false);
			this.pnlComment.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
			this.pnlLeftBot.ResumeLayout(false);
			this.pnlLeftBot.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPayTerm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPurchaser2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPayTerm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPurchaser)).EndInit();
			this.pnlRightBot.ResumeLayout(false);
			this.pnlRightBot.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numInvDiscValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbInvDiscMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).EndInit();
			this.pnlLeftTop.ResumeLayout(false);
			this.pnlLeftTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSupplierInvAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDatePosted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).EndInit();
			this.pnlRightTop.ResumeLayout(false);
			this.pnlRightTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
			this.ultraTPC2.ResumeLayout(false);
			this.pnlItemGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugItem)).EndInit();
			this.ultraTPC3.ResumeLayout(false);
			this.pnlChargeGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugCharge)).EndInit();
			this.pnlBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
			this.ultraTC.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlTotal.ResumeLayout(false);
			this.pnlTotal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLocCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSubTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGB1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
