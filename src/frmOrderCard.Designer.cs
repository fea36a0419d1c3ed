namespace MELDADEX.POP
{
	public partial class frmOrderCard : frmOrderBaseCard
	{
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("TERMS");
            Infragistics.Win.Appearance appearance337 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("PURC");
            Infragistics.Win.Appearance appearance338 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("ShipVia");
            Infragistics.Win.Appearance appearance339 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint7 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint8 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance340 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("SUPP");
            Infragistics.Win.Appearance appearance341 = new Infragistics.Win.Appearance("SUPP");
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint9 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint10 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton54 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance486 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton55 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance487 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton56 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance488 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem109 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem110 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem99 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem100 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("TOT");
            Infragistics.Win.Appearance appearance302 = new Infragistics.Win.Appearance();
            this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlLeftBot = new System.Windows.Forms.Panel();
            this.txtPayTerm2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPurchaser2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPayTerm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.txtPurchaser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numInvDiscValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbInvDiscMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInvDiscMode = new System.Windows.Forms.Label();
            this.lblPayTerm = new System.Windows.Forms.Label();
            this.lbltRequisitioner = new System.Windows.Forms.Label();
            this.txtRequisitioner = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPurchaser = new System.Windows.Forms.Label();
            this.lblInvDiscMode2 = new System.Windows.Forms.Label();
            this.pnlRightBot = new System.Windows.Forms.Panel();
            this.txtShipVia2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numMinOrderAmt = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblMinOrderAmt = new System.Windows.Forms.Label();
            this.txtCurrency = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtShipVia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFreight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFOBPoint = new System.Windows.Forms.Label();
            this.txtFOBPoint = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblShipVia = new System.Windows.Forms.Label();
            this.numExchangeRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtShipTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddrTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlLeftTop = new System.Windows.Forms.Panel();
            this.txtStore1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSource = new System.Windows.Forms.Label();
            this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.txtRequiredDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtOrderDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblRequiredDate = new System.Windows.Forms.Label();
            this.lblSupplierDocNo = new System.Windows.Forms.Label();
            this.txtSupplierDocNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.txtOrderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.cmdShipToAddress = new Infragistics.Win.Misc.UltraButton();
            this.txtSupplier2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtStore2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblType = new System.Windows.Forms.Label();
            this.chkMatrixLayout = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblLocation2 = new System.Windows.Forms.Label();
            this.txtDatePlaced = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDatePlaced = new System.Windows.Forms.Label();
            this.cmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblShipToAddress = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbInvStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDelStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbltReference = new System.Windows.Forms.Label();
            this.lblInvStatus = new System.Windows.Forms.Label();
            this.lblShipStatus = new System.Windows.Forms.Label();
            this.ultraTPC2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlItemGrid = new System.Windows.Forms.Panel();
            this.cmdformula = new Infragistics.Win.Misc.UltraButton();
            this.cmdExportItems = new Infragistics.Win.Misc.UltraButton();
            this.cmdImportItems = new Infragistics.Win.Misc.UltraButton();
            this.lblDetails = new System.Windows.Forms.Label();
            this.spcGMROI = new System.Windows.Forms.SplitContainer();
            this.ugItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdGMROI = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmbGMROI = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmdGMROI = new Infragistics.Win.Misc.UltraButton();
            this.cmddiscount = new Infragistics.Win.Misc.UltraButton();
            this.cmdItemScan = new Infragistics.Win.Misc.UltraButton();
            this.lblQtyItemITD1 = new System.Windows.Forms.Label();
            this.lblQtyItemRTD1 = new System.Windows.Forms.Label();
            this.lblQtyCommitted1 = new System.Windows.Forms.Label();
            this.lblQtyOnHand1 = new System.Windows.Forms.Label();
            this.lblQtyItemITD2 = new System.Windows.Forms.Label();
            this.lblQtyItemRTD2 = new System.Windows.Forms.Label();
            this.lblQtyCommitted2 = new System.Windows.Forms.Label();
            this.lblQtyOnHand2 = new System.Windows.Forms.Label();
            this.cmdItemDel = new Infragistics.Win.Misc.UltraButton();
            this.cmdItemAdd = new Infragistics.Win.Misc.UltraButton();
            this.cmdItemEdit = new Infragistics.Win.Misc.UltraButton();
            this.pnlItimView = new System.Windows.Forms.Panel();
            this.ultraTPC3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlChargeGrid = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdUpdate = new Infragistics.Win.Misc.UltraButton();
            this.cmdRecalculate = new Infragistics.Win.Misc.UltraButton();
            this.lblQtyChargeITD1 = new System.Windows.Forms.Label();
            this.lblQtyChargeITD2 = new System.Windows.Forms.Label();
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
            this.txtCharge = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEntriesdetails = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numInvDiscValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvDiscMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequisitioner)).BeginInit();
            this.pnlRightBot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOrderAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).BeginInit();
            this.pnlLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatrixLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePlaced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            this.ultraTPC2.SuspendLayout();
            this.pnlItemGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcGMROI)).BeginInit();
            this.spcGMROI.Panel1.SuspendLayout();
            this.spcGMROI.Panel2.SuspendLayout();
            this.spcGMROI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGMROI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGMROI)).BeginInit();
            this.ultraTPC3.SuspendLayout();
            this.pnlChargeGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCharge)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharge)).BeginInit();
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
            appearance189.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance189;
            appearance188.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance188;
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
            this.ultraTPC1.Size = new System.Drawing.Size(980, 347);
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.txtComment);
            this.pnlComment.Controls.Add(this.lblComment);
            gridBagConstraint4.Anchor = Infragistics.Win.Layout.AnchorType.SouthWest;
            gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint4.Insets.Bottom = 2;
            gridBagConstraint4.OriginX = 0;
            gridBagConstraint4.OriginY = 3;
            gridBagConstraint4.SpanX = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlComment, gridBagConstraint4);
            this.pnlComment.Location = new System.Drawing.Point(0, 317);
            this.pnlComment.Name = "pnlComment";
            this.ultraGB1.SetPreferredSize(this.pnlComment, new System.Drawing.Size(200, 28));
            this.pnlComment.Size = new System.Drawing.Size(980, 28);
            this.pnlComment.TabIndex = 6;
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(120, 3);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(854, 21);
            this.txtComment.TabIndex = 0;
            this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 7);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(104, 14);
            this.lblComment.TabIndex = 36;
            this.lblComment.Text = "Comment:";
            // 
            // pnlLeftBot
            // 
            this.pnlLeftBot.Controls.Add(this.txtPayTerm2);
            this.pnlLeftBot.Controls.Add(this.txtPurchaser2);
            this.pnlLeftBot.Controls.Add(this.txtPayTerm);
            this.pnlLeftBot.Controls.Add(this.txtPurchaser);
            this.pnlLeftBot.Controls.Add(this.numInvDiscValue);
            this.pnlLeftBot.Controls.Add(this.cmbInvDiscMode);
            this.pnlLeftBot.Controls.Add(this.lblInvDiscMode);
            this.pnlLeftBot.Controls.Add(this.lblPayTerm);
            this.pnlLeftBot.Controls.Add(this.lbltRequisitioner);
            this.pnlLeftBot.Controls.Add(this.txtRequisitioner);
            this.pnlLeftBot.Controls.Add(this.lblPurchaser);
            this.pnlLeftBot.Controls.Add(this.lblInvDiscMode2);
            gridBagConstraint7.Anchor = Infragistics.Win.Layout.AnchorType.NorthWest;
            gridBagConstraint7.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint7.Insets.Right = 2;
            gridBagConstraint7.OriginX = 0;
            gridBagConstraint7.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftBot, gridBagConstraint7);
            this.pnlLeftBot.Location = new System.Drawing.Point(0, 192);
            this.pnlLeftBot.Name = "pnlLeftBot";
            this.ultraGB1.SetPreferredSize(this.pnlLeftBot, new System.Drawing.Size(200, 125));
            this.pnlLeftBot.Size = new System.Drawing.Size(482, 125);
            this.pnlLeftBot.TabIndex = 4;
            // 
            // txtPayTerm2
            // 
            this.txtPayTerm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayTerm2.Location = new System.Drawing.Point(232, 55);
            this.txtPayTerm2.MaxLength = 50;
            this.txtPayTerm2.Name = "txtPayTerm2";
            this.txtPayTerm2.Size = new System.Drawing.Size(246, 21);
            this.txtPayTerm2.TabIndex = 4;
            this.txtPayTerm2.TabStop = false;
            // 
            // txtPurchaser2
            // 
            this.txtPurchaser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPurchaser2.Location = new System.Drawing.Point(232, 3);
            this.txtPurchaser2.MaxLength = 50;
            this.txtPurchaser2.Name = "txtPurchaser2";
            this.txtPurchaser2.ReadOnly = true;
            this.txtPurchaser2.Size = new System.Drawing.Size(246, 21);
            this.txtPurchaser2.TabIndex = 1;
            this.txtPurchaser2.TabStop = false;
            // 
            // txtPayTerm
            // 
            appearance337.Image = 0;
            editorButton8.Appearance = appearance337;
            editorButton8.Key = "TERMS";
            this.txtPayTerm.ButtonsRight.Add(editorButton8);
            this.txtPayTerm.ImageList = this.imgList;
            this.txtPayTerm.Location = new System.Drawing.Point(120, 55);
            this.txtPayTerm.MaxLength = 20;
            this.txtPayTerm.Name = "txtPayTerm";
            this.txtPayTerm.Size = new System.Drawing.Size(104, 21);
            this.txtPayTerm.TabIndex = 2;
            this.txtPayTerm.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayTerm_EditorButtonClick);
            this.txtPayTerm.Validating += new System.ComponentModel.CancelEventHandler(this.txtPayTerm_Validating);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "");
            this.imgList.Images.SetKeyName(5, "");
            // 
            // txtPurchaser
            // 
            appearance338.Image = 0;
            editorButton9.Appearance = appearance338;
            editorButton9.Key = "PURC";
            this.txtPurchaser.ButtonsRight.Add(editorButton9);
            this.txtPurchaser.ImageList = this.imgList;
            this.txtPurchaser.Location = new System.Drawing.Point(120, 3);
            this.txtPurchaser.MaxLength = 20;
            this.txtPurchaser.Name = "txtPurchaser";
            this.txtPurchaser.Size = new System.Drawing.Size(104, 21);
            this.txtPurchaser.TabIndex = 0;
            this.txtPurchaser.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaser_EditorButtonClick);
            this.txtPurchaser.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurchaser_Validating);
            // 
            // numInvDiscValue
            // 
            this.numInvDiscValue.FormatString = "";
            this.numInvDiscValue.Location = new System.Drawing.Point(232, 81);
            this.numInvDiscValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numInvDiscValue.MinValue = 0;
            this.numInvDiscValue.Name = "numInvDiscValue";
            this.numInvDiscValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numInvDiscValue.Size = new System.Drawing.Size(88, 21);
            this.numInvDiscValue.TabIndex = 4;
            this.numInvDiscValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numInvDiscValue.Enter += new System.EventHandler(this.numInvDiscValue_Enter);
            this.numInvDiscValue.Validating += new System.ComponentModel.CancelEventHandler(this.numInvDiscValue_Validating);
            // 
            // cmbInvDiscMode
            // 
            this.cmbInvDiscMode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbInvDiscMode.DropDownListWidth = -1;
            this.cmbInvDiscMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbInvDiscMode.Location = new System.Drawing.Point(120, 81);
            this.cmbInvDiscMode.Name = "cmbInvDiscMode";
            this.cmbInvDiscMode.Size = new System.Drawing.Size(104, 21);
            this.cmbInvDiscMode.TabIndex = 3;
            this.cmbInvDiscMode.AfterCloseUp += new System.EventHandler(this.cmbInvDiscMode_AfterCloseUp);
            this.cmbInvDiscMode.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvDiscMode_Validating);
            this.cmbInvDiscMode.Validated += new System.EventHandler(this.cmbInvDiscMode_Validated);
            // 
            // lblInvDiscMode
            // 
            this.lblInvDiscMode.Location = new System.Drawing.Point(8, 83);
            this.lblInvDiscMode.Name = "lblInvDiscMode";
            this.lblInvDiscMode.Size = new System.Drawing.Size(104, 14);
            this.lblInvDiscMode.TabIndex = 52;
            this.lblInvDiscMode.Text = "Invoice Discount:";
            // 
            // lblPayTerm
            // 
            this.lblPayTerm.Location = new System.Drawing.Point(8, 57);
            this.lblPayTerm.Name = "lblPayTerm";
            this.lblPayTerm.Size = new System.Drawing.Size(104, 14);
            this.lblPayTerm.TabIndex = 50;
            this.lblPayTerm.Text = "Terms:";
            // 
            // lbltRequisitioner
            // 
            this.lbltRequisitioner.Location = new System.Drawing.Point(8, 31);
            this.lbltRequisitioner.Name = "lbltRequisitioner";
            this.lbltRequisitioner.Size = new System.Drawing.Size(104, 14);
            this.lbltRequisitioner.TabIndex = 49;
            this.lbltRequisitioner.Text = "Requisitioner:";
            // 
            // txtRequisitioner
            // 
            this.txtRequisitioner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequisitioner.Location = new System.Drawing.Point(120, 29);
            this.txtRequisitioner.MaxLength = 20;
            this.txtRequisitioner.Name = "txtRequisitioner";
            this.txtRequisitioner.Size = new System.Drawing.Size(357, 21);
            this.txtRequisitioner.TabIndex = 1;
            this.txtRequisitioner.Validating += new System.ComponentModel.CancelEventHandler(this.txtRequisitioner_Validating);
            // 
            // lblPurchaser
            // 
            this.lblPurchaser.Location = new System.Drawing.Point(8, 5);
            this.lblPurchaser.Name = "lblPurchaser";
            this.lblPurchaser.Size = new System.Drawing.Size(104, 14);
            this.lblPurchaser.TabIndex = 46;
            this.lblPurchaser.Text = "Purchaser:";
            // 
            // lblInvDiscMode2
            // 
            this.lblInvDiscMode2.Location = new System.Drawing.Point(228, 69);
            this.lblInvDiscMode2.Name = "lblInvDiscMode2";
            this.lblInvDiscMode2.Size = new System.Drawing.Size(4, 14);
            this.lblInvDiscMode2.TabIndex = 6;
            // 
            // pnlRightBot
            // 
            this.pnlRightBot.Controls.Add(this.txtShipVia2);
            this.pnlRightBot.Controls.Add(this.numMinOrderAmt);
            this.pnlRightBot.Controls.Add(this.lblMinOrderAmt);
            this.pnlRightBot.Controls.Add(this.txtCurrency);
            this.pnlRightBot.Controls.Add(this.txtShipVia);
            this.pnlRightBot.Controls.Add(this.txtFreight);
            this.pnlRightBot.Controls.Add(this.lblFOBPoint);
            this.pnlRightBot.Controls.Add(this.txtFOBPoint);
            this.pnlRightBot.Controls.Add(this.lblShipVia);
            this.pnlRightBot.Controls.Add(this.numExchangeRate);
            this.pnlRightBot.Controls.Add(this.lblCurrency);
            gridBagConstraint8.Anchor = Infragistics.Win.Layout.AnchorType.NorthEast;
            gridBagConstraint8.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint8.Insets.Left = 2;
            gridBagConstraint8.OriginX = 1;
            gridBagConstraint8.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightBot, gridBagConstraint8);
            this.pnlRightBot.Location = new System.Drawing.Point(486, 192);
            this.pnlRightBot.Name = "pnlRightBot";
            this.ultraGB1.SetPreferredSize(this.pnlRightBot, new System.Drawing.Size(200, 125));
            this.pnlRightBot.Size = new System.Drawing.Size(494, 125);
            this.pnlRightBot.TabIndex = 4;
            // 
            // txtShipVia2
            // 
            this.txtShipVia2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShipVia2.Location = new System.Drawing.Point(232, 3);
            this.txtShipVia2.MaxLength = 50;
            this.txtShipVia2.Name = "txtShipVia2";
            this.txtShipVia2.ReadOnly = true;
            this.txtShipVia2.Size = new System.Drawing.Size(256, 21);
            this.txtShipVia2.TabIndex = 1;
            this.txtShipVia2.TabStop = false;
            // 
            // numMinOrderAmt
            // 
            this.numMinOrderAmt.Location = new System.Drawing.Point(120, 81);
            this.numMinOrderAmt.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numMinOrderAmt.Name = "numMinOrderAmt";
            this.numMinOrderAmt.PromptChar = ' ';
            this.numMinOrderAmt.ReadOnly = true;
            this.numMinOrderAmt.Size = new System.Drawing.Size(104, 21);
            this.numMinOrderAmt.TabIndex = 6;
            this.numMinOrderAmt.TabStop = false;
            // 
            // lblMinOrderAmt
            // 
            this.lblMinOrderAmt.Location = new System.Drawing.Point(8, 81);
            this.lblMinOrderAmt.Name = "lblMinOrderAmt";
            this.lblMinOrderAmt.Size = new System.Drawing.Size(104, 14);
            this.lblMinOrderAmt.TabIndex = 52;
            this.lblMinOrderAmt.Text = "Min. Order Value:";
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(120, 55);
            this.txtCurrency.MaxLength = 20;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(104, 21);
            this.txtCurrency.TabIndex = 3;
            this.txtCurrency.TabStop = false;
            // 
            // txtShipVia
            // 
            appearance339.Image = 0;
            editorButton10.Appearance = appearance339;
            editorButton10.Key = "ShipVia";
            this.txtShipVia.ButtonsRight.Add(editorButton10);
            this.txtShipVia.ImageList = this.imgList;
            this.txtShipVia.Location = new System.Drawing.Point(120, 3);
            this.txtShipVia.MaxLength = 20;
            this.txtShipVia.Name = "txtShipVia";
            this.txtShipVia.Size = new System.Drawing.Size(104, 21);
            this.txtShipVia.TabIndex = 0;
            this.txtShipVia.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtShipVia_EditorButtonClick);
            this.txtShipVia.Validating += new System.ComponentModel.CancelEventHandler(this.txtShipVia_Validating);
            // 
            // txtFreight
            // 
            this.txtFreight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreight.Location = new System.Drawing.Point(232, 29);
            this.txtFreight.MaxLength = 20;
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Size = new System.Drawing.Size(256, 21);
            this.txtFreight.TabIndex = 2;
            this.txtFreight.Validating += new System.ComponentModel.CancelEventHandler(this.txtFreight_Validating);
            // 
            // lblFOBPoint
            // 
            this.lblFOBPoint.Location = new System.Drawing.Point(8, 29);
            this.lblFOBPoint.Name = "lblFOBPoint";
            this.lblFOBPoint.Size = new System.Drawing.Size(104, 14);
            this.lblFOBPoint.TabIndex = 49;
            this.lblFOBPoint.Text = "FOB point/Freight:";
            // 
            // txtFOBPoint
            // 
            this.txtFOBPoint.Location = new System.Drawing.Point(120, 29);
            this.txtFOBPoint.MaxLength = 20;
            this.txtFOBPoint.Name = "txtFOBPoint";
            this.txtFOBPoint.Size = new System.Drawing.Size(104, 21);
            this.txtFOBPoint.TabIndex = 1;
            this.txtFOBPoint.Validating += new System.ComponentModel.CancelEventHandler(this.txtFOBPoint_Validating);
            // 
            // lblShipVia
            // 
            this.lblShipVia.Location = new System.Drawing.Point(8, 3);
            this.lblShipVia.Name = "lblShipVia";
            this.lblShipVia.Size = new System.Drawing.Size(104, 14);
            this.lblShipVia.TabIndex = 46;
            this.lblShipVia.Text = "Ship Via:";
            // 
            // numExchangeRate
            // 
            this.numExchangeRate.Location = new System.Drawing.Point(232, 55);
            this.numExchangeRate.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numExchangeRate.MaskInput = "nnnnnnn.nnnnn";
            this.numExchangeRate.Name = "numExchangeRate";
            this.numExchangeRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numExchangeRate.PromptChar = ' ';
            this.numExchangeRate.ReadOnly = true;
            this.numExchangeRate.Size = new System.Drawing.Size(88, 21);
            this.numExchangeRate.TabIndex = 5;
            this.numExchangeRate.TabStop = false;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(8, 55);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(104, 14);
            this.lblCurrency.TabIndex = 42;
            this.lblCurrency.Text = "Currency/Rate:";
            // 
            // txtShipTo
            // 
            this.txtShipTo.AcceptsReturn = true;
            gridBagConstraint9.Anchor = Infragistics.Win.Layout.AnchorType.NorthEast;
            gridBagConstraint9.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint9.Insets.Left = 10;
            gridBagConstraint9.Insets.Top = 4;
            gridBagConstraint9.Insets.Right = 6;
            gridBagConstraint9.Insets.Bottom = 4;
            gridBagConstraint9.OriginX = 1;
            gridBagConstraint9.OriginY = 1;
            gridBagConstraint9.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtShipTo, gridBagConstraint9);
            this.txtShipTo.Location = new System.Drawing.Point(494, 136);
            this.txtShipTo.MaxLength = 255;
            this.txtShipTo.Multiline = true;
            this.txtShipTo.Name = "txtShipTo";
            this.ultraGB1.SetPreferredSize(this.txtShipTo, new System.Drawing.Size(348, 85));
            this.txtShipTo.Size = new System.Drawing.Size(480, 52);
            this.txtShipTo.TabIndex = 3;
            this.txtShipTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtShipTo_Validating);
            // 
            // txtAddrTo
            // 
            this.txtAddrTo.AcceptsReturn = true;
            gridBagConstraint5.Anchor = Infragistics.Win.Layout.AnchorType.NorthWest;
            gridBagConstraint5.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint5.Insets.Bottom = 4;
            gridBagConstraint5.Insets.Left = 8;
            gridBagConstraint5.Insets.Top = 4;
            gridBagConstraint5.Insets.Right = 4;
            gridBagConstraint5.OriginX = 0;
            gridBagConstraint5.OriginY = 1;
            gridBagConstraint5.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtAddrTo, gridBagConstraint5);
            this.txtAddrTo.Location = new System.Drawing.Point(8, 136);
            this.txtAddrTo.MaxLength = 255;
            this.txtAddrTo.Multiline = true;
            this.txtAddrTo.Name = "txtAddrTo";
            this.ultraGB1.SetPreferredSize(this.txtAddrTo, new System.Drawing.Size(340, 85));
            this.txtAddrTo.Size = new System.Drawing.Size(472, 52);
            this.txtAddrTo.TabIndex = 1;
            this.txtAddrTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddrTo_Validating);
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Controls.Add(this.txtStore1);
            this.pnlLeftTop.Controls.Add(this.cmbSource);
            this.pnlLeftTop.Controls.Add(this.lblSource);
            this.pnlLeftTop.Controls.Add(this.txtSupplier);
            this.pnlLeftTop.Controls.Add(this.lblOrderDate);
            this.pnlLeftTop.Controls.Add(this.lblSupplier);
            this.pnlLeftTop.Controls.Add(this.txtRequiredDate);
            this.pnlLeftTop.Controls.Add(this.txtOrderDate);
            this.pnlLeftTop.Controls.Add(this.lblRequiredDate);
            this.pnlLeftTop.Controls.Add(this.lblSupplierDocNo);
            this.pnlLeftTop.Controls.Add(this.txtSupplierDocNo);
            this.pnlLeftTop.Controls.Add(this.cmbStatus);
            this.pnlLeftTop.Controls.Add(this.lblStatus);
            this.pnlLeftTop.Controls.Add(this.lblOrderNo);
            this.pnlLeftTop.Controls.Add(this.txtOrderNo);
            gridBagConstraint6.Anchor = Infragistics.Win.Layout.AnchorType.West;
            gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint6.Insets.Right = 2;
            gridBagConstraint6.Insets.Top = 2;
            gridBagConstraint6.OriginX = 0;
            gridBagConstraint6.OriginY = 0;
            gridBagConstraint6.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftTop, gridBagConstraint6);
            this.pnlLeftTop.Location = new System.Drawing.Point(0, 2);
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.ultraGB1.SetPreferredSize(this.pnlLeftTop, new System.Drawing.Size(200, 130));
            this.pnlLeftTop.Size = new System.Drawing.Size(482, 130);
            this.pnlLeftTop.TabIndex = 0;
            // 
            // txtStore1
            // 
            this.txtStore1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance340.Image = 0;
            editorButton11.Appearance = appearance340;
            editorButton11.Key = "FL";
            this.txtStore1.ButtonsRight.Add(editorButton11);
            this.txtStore1.ImageList = this.imgList;
            this.txtStore1.Location = new System.Drawing.Point(350, 82);
            this.txtStore1.MaxLength = 17;
            this.txtStore1.Name = "txtStore1";
            this.txtStore1.Size = new System.Drawing.Size(129, 21);
            this.txtStore1.TabIndex = 7;
            this.txtStore1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtStore1_EditorButtonClick);
            // 
            // cmbSource
            // 
            this.cmbSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSource.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbSource.DropDownListWidth = -1;
            this.cmbSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbSource.Location = new System.Drawing.Point(378, 17);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.ReadOnly = true;
            this.cmbSource.Size = new System.Drawing.Size(104, 21);
            this.cmbSource.TabIndex = 2;
            this.cmbSource.TabStop = false;
            // 
            // lblSource
            // 
            this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSource.Location = new System.Drawing.Point(378, 3);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(104, 14);
            this.lblSource.TabIndex = 29;
            this.lblSource.Text = "Source:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton12.AccessibleName = "";
            appearance341.Image = 0;
            editorButton12.Appearance = appearance341;
            editorButton12.Key = "SUPP";
            editorButton12.Text = "";
            this.txtSupplier.ButtonsRight.Add(editorButton12);
            this.txtSupplier.ImageList = this.imgList;
            this.txtSupplier.Location = new System.Drawing.Point(123, 80);
            this.txtSupplier.MaxLength = 17;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(135, 21);
            this.txtSupplier.TabIndex = 6;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            this.txtSupplier.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplier_Validating);
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderDate.Location = new System.Drawing.Point(266, 40);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(104, 14);
            this.lblOrderDate.TabIndex = 27;
            this.lblOrderDate.Text = "Order Date:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplier.Location = new System.Drawing.Point(8, 84);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(110, 16);
            this.lblSupplier.TabIndex = 25;
            this.lblSupplier.Text = "Supplier:";
            // 
            // txtRequiredDate
            // 
            this.txtRequiredDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequiredDate.DateTime = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtRequiredDate.Location = new System.Drawing.Point(378, 55);
            this.txtRequiredDate.Name = "txtRequiredDate";
            this.txtRequiredDate.Nullable = false;
            this.txtRequiredDate.Size = new System.Drawing.Size(104, 21);
            this.txtRequiredDate.TabIndex = 5;
            this.txtRequiredDate.Value = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtRequiredDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtRequiredDate_Validating);
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderDate.DateTime = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtOrderDate.Location = new System.Drawing.Point(266, 55);
            this.txtOrderDate.Name = "txtOrderDate";
            this.txtOrderDate.Nullable = false;
            this.txtOrderDate.Size = new System.Drawing.Size(104, 21);
            this.txtOrderDate.TabIndex = 4;
            this.txtOrderDate.Value = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtOrderDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderDate_Validating);
            // 
            // lblRequiredDate
            // 
            this.lblRequiredDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequiredDate.Location = new System.Drawing.Point(378, 42);
            this.lblRequiredDate.Name = "lblRequiredDate";
            this.lblRequiredDate.Size = new System.Drawing.Size(100, 14);
            this.lblRequiredDate.TabIndex = 22;
            this.lblRequiredDate.Text = "Date Required:";
            // 
            // lblSupplierDocNo
            // 
            this.lblSupplierDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierDocNo.Location = new System.Drawing.Point(8, 40);
            this.lblSupplierDocNo.Name = "lblSupplierDocNo";
            this.lblSupplierDocNo.Size = new System.Drawing.Size(251, 14);
            this.lblSupplierDocNo.TabIndex = 21;
            this.lblSupplierDocNo.Text = "Supplier Order No.";
            // 
            // txtSupplierDocNo
            // 
            this.txtSupplierDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierDocNo.Location = new System.Drawing.Point(8, 55);
            this.txtSupplierDocNo.MaxLength = 20;
            this.txtSupplierDocNo.Name = "txtSupplierDocNo";
            this.txtSupplierDocNo.Size = new System.Drawing.Size(251, 21);
            this.txtSupplierDocNo.TabIndex = 3;
            this.txtSupplierDocNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplierDocNo_Validating);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbStatus.DropDownListWidth = -1;
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(266, 17);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = true;
            this.cmbStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbStatus.TabIndex = 1;
            this.cmbStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(266, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(104, 14);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Text = "Order Status:";
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderNo.Location = new System.Drawing.Point(8, 3);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(251, 14);
            this.lblOrderNo.TabIndex = 17;
            this.lblOrderNo.Text = "Order No.:";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNo.Location = new System.Drawing.Point(8, 17);
            this.txtOrderNo.MaxLength = 14;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(251, 21);
            this.txtOrderNo.TabIndex = 0;
            this.txtOrderNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderNo_Validating);
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Controls.Add(this.cmdShipToAddress);
            this.pnlRightTop.Controls.Add(this.txtSupplier2);
            this.pnlRightTop.Controls.Add(this.txtStore2);
            this.pnlRightTop.Controls.Add(this.cmbType);
            this.pnlRightTop.Controls.Add(this.lblType);
            this.pnlRightTop.Controls.Add(this.chkMatrixLayout);
            this.pnlRightTop.Controls.Add(this.lblLocation2);
            this.pnlRightTop.Controls.Add(this.txtDatePlaced);
            this.pnlRightTop.Controls.Add(this.lblDatePlaced);
            this.pnlRightTop.Controls.Add(this.cmbLocation);
            this.pnlRightTop.Controls.Add(this.lblShipToAddress);
            this.pnlRightTop.Controls.Add(this.lblLocation);
            this.pnlRightTop.Controls.Add(this.txtLocation);
            this.pnlRightTop.Controls.Add(this.cmbInvStatus);
            this.pnlRightTop.Controls.Add(this.cmbDelStatus);
            this.pnlRightTop.Controls.Add(this.txtReference);
            this.pnlRightTop.Controls.Add(this.lbltReference);
            this.pnlRightTop.Controls.Add(this.lblInvStatus);
            this.pnlRightTop.Controls.Add(this.lblShipStatus);
            gridBagConstraint10.Anchor = Infragistics.Win.Layout.AnchorType.East;
            gridBagConstraint10.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint10.Insets.Left = 2;
            gridBagConstraint10.Insets.Top = 2;
            gridBagConstraint10.OriginX = 1;
            gridBagConstraint10.OriginY = 0;
            gridBagConstraint10.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightTop, gridBagConstraint10);
            this.pnlRightTop.Location = new System.Drawing.Point(486, 2);
            this.pnlRightTop.Name = "pnlRightTop";
            this.ultraGB1.SetPreferredSize(this.pnlRightTop, new System.Drawing.Size(200, 130));
            this.pnlRightTop.Size = new System.Drawing.Size(494, 130);
            this.pnlRightTop.TabIndex = 2;
            // 
            // cmdShipToAddress
            // 
            this.cmdShipToAddress.Location = new System.Drawing.Point(120, 105);
            this.cmdShipToAddress.Name = "cmdShipToAddress";
            this.cmdShipToAddress.Size = new System.Drawing.Size(104, 23);
            this.cmdShipToAddress.TabIndex = 62;
            this.cmdShipToAddress.Text = "Address";
            this.cmdShipToAddress.Click += new System.EventHandler(this.cmdShipToAddress_Click);
            // 
            // txtSupplier2
            // 
            this.txtSupplier2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance486.Image = 0;
            editorButton54.Appearance = appearance486;
            editorButton54.Key = "FL";
            this.txtSupplier2.ButtonsRight.Add(editorButton54);
            this.txtSupplier2.ImageList = this.imgList;
            this.txtSupplier2.Location = new System.Drawing.Point(220, 83);
            this.txtSupplier2.MaxLength = 17;
            this.txtSupplier2.Name = "txtSupplier2";
            this.txtSupplier2.Size = new System.Drawing.Size(135, 21);
            this.txtSupplier2.TabIndex = 7;
            this.txtSupplier2.Visible = false;
            this.txtSupplier2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier2_EditorButtonClick);
            // 
            // txtStore2
            // 
            this.txtStore2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance487.Image = 0;
            editorButton55.Appearance = appearance487;
            editorButton55.Key = "FL";
            this.txtStore2.ButtonsRight.Add(editorButton55);
            this.txtStore2.ImageList = this.imgList;
            this.txtStore2.Location = new System.Drawing.Point(226, 83);
            this.txtStore2.MaxLength = 17;
            this.txtStore2.Name = "txtStore2";
            this.txtStore2.Size = new System.Drawing.Size(129, 21);
            this.txtStore2.TabIndex = 61;
            this.txtStore2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtStore2_EditorButtonClick);
            // 
            // cmbType
            // 
            this.cmbType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(233, 55);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(125, 21);
            this.cmbType.TabIndex = 5;
            this.cmbType.AfterCloseUp += new System.EventHandler(this.cmbType_AfterCloseUp);
            this.cmbType.ValueChanged += new System.EventHandler(this.cmbType_ValueChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(230, 42);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(104, 14);
            this.lblType.TabIndex = 57;
            this.lblType.Text = "Transfer Type:";
            // 
            // chkMatrixLayout
            // 
            this.chkMatrixLayout.Location = new System.Drawing.Point(117, 55);
            this.chkMatrixLayout.Name = "chkMatrixLayout";
            this.chkMatrixLayout.Size = new System.Drawing.Size(112, 17);
            this.chkMatrixLayout.TabIndex = 4;
            this.chkMatrixLayout.Text = "Matrix Layout";
            this.chkMatrixLayout.Validating += new System.ComponentModel.CancelEventHandler(this.chkMatrixLayout_Validating);
            // 
            // lblLocation2
            // 
            this.lblLocation2.Location = new System.Drawing.Point(228, 80);
            this.lblLocation2.Name = "lblLocation2";
            this.lblLocation2.Size = new System.Drawing.Size(4, 14);
            this.lblLocation2.TabIndex = 8;
            // 
            // txtDatePlaced
            // 
            this.txtDatePlaced.DateTime = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtDatePlaced.Location = new System.Drawing.Point(8, 55);
            this.txtDatePlaced.Name = "txtDatePlaced";
            this.txtDatePlaced.Size = new System.Drawing.Size(104, 21);
            this.txtDatePlaced.TabIndex = 3;
            this.txtDatePlaced.Value = new System.DateTime(2016, 6, 9, 0, 0, 0, 0);
            this.txtDatePlaced.Validating += new System.ComponentModel.CancelEventHandler(this.txtDatePlaced_Validating);
            // 
            // lblDatePlaced
            // 
            this.lblDatePlaced.Location = new System.Drawing.Point(8, 42);
            this.lblDatePlaced.Name = "lblDatePlaced";
            this.lblDatePlaced.Size = new System.Drawing.Size(104, 14);
            this.lblDatePlaced.TabIndex = 55;
            this.lblDatePlaced.Text = "Date Placed:";
            // 
            // cmbLocation
            // 
            this.cmbLocation.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbLocation.DropDownListWidth = -1;
            this.cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbLocation.Location = new System.Drawing.Point(120, 83);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(104, 21);
            this.cmbLocation.TabIndex = 5;
            this.cmbLocation.AfterCloseUp += new System.EventHandler(this.cmbLocation_AfterCloseUp);
            this.cmbLocation.Validating += new System.ComponentModel.CancelEventHandler(this.cmbLocation_Validating);
            this.cmbLocation.Validated += new System.EventHandler(this.cmbLocation_Validated);
            // 
            // lblShipToAddress
            // 
            this.lblShipToAddress.Location = new System.Drawing.Point(8, 109);
            this.lblShipToAddress.Name = "lblShipToAddress";
            this.lblShipToAddress.Size = new System.Drawing.Size(92, 14);
            this.lblShipToAddress.TabIndex = 6;
            this.lblShipToAddress.Text = "Ship To Address:";
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(8, 83);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(104, 14);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Ship To:";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance488.Image = 0;
            editorButton56.Appearance = appearance488;
            editorButton56.Key = "FL";
            this.txtLocation.ButtonsRight.Add(editorButton56);
            this.txtLocation.ImageList = this.imgList;
            this.txtLocation.Location = new System.Drawing.Point(232, 83);
            this.txtLocation.MaxLength = 20;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(256, 21);
            this.txtLocation.TabIndex = 16;
            this.txtLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtLocation_EditorButtonClick);
            this.txtLocation.Validating += new System.ComponentModel.CancelEventHandler(this.txtLocation_Validating);
            // 
            // cmbInvStatus
            // 
            this.cmbInvStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbInvStatus.DropDownListWidth = -1;
            this.cmbInvStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbInvStatus.Location = new System.Drawing.Point(117, 17);
            this.cmbInvStatus.Name = "cmbInvStatus";
            this.cmbInvStatus.ReadOnly = true;
            this.cmbInvStatus.Size = new System.Drawing.Size(112, 21);
            this.cmbInvStatus.TabIndex = 1;
            this.cmbInvStatus.TabStop = false;
            // 
            // cmbDelStatus
            // 
            this.cmbDelStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbDelStatus.DropDownListWidth = -1;
            this.cmbDelStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDelStatus.Location = new System.Drawing.Point(8, 17);
            this.cmbDelStatus.Name = "cmbDelStatus";
            this.cmbDelStatus.ReadOnly = true;
            this.cmbDelStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbDelStatus.TabIndex = 0;
            this.cmbDelStatus.TabStop = false;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReference.Location = new System.Drawing.Point(232, 17);
            this.txtReference.MaxLength = 30;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(256, 21);
            this.txtReference.TabIndex = 2;
            this.txtReference.Validating += new System.ComponentModel.CancelEventHandler(this.txtReference_Validating);
            // 
            // lbltReference
            // 
            this.lbltReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltReference.Location = new System.Drawing.Point(232, 3);
            this.lbltReference.Name = "lbltReference";
            this.lbltReference.Size = new System.Drawing.Size(256, 14);
            this.lbltReference.TabIndex = 28;
            this.lbltReference.Text = "Reference:";
            // 
            // lblInvStatus
            // 
            this.lblInvStatus.Location = new System.Drawing.Point(117, 3);
            this.lblInvStatus.Name = "lblInvStatus";
            this.lblInvStatus.Size = new System.Drawing.Size(112, 14);
            this.lblInvStatus.TabIndex = 24;
            this.lblInvStatus.Text = "Invoice Status:";
            // 
            // lblShipStatus
            // 
            this.lblShipStatus.Location = new System.Drawing.Point(8, 3);
            this.lblShipStatus.Name = "lblShipStatus";
            this.lblShipStatus.Size = new System.Drawing.Size(104, 14);
            this.lblShipStatus.TabIndex = 23;
            this.lblShipStatus.Text = "Delivery Status:";
            // 
            // ultraTPC2
            // 
            this.ultraTPC2.Controls.Add(this.pnlItemGrid);
            this.ultraTPC2.Controls.Add(this.pnlItimView);
            this.ultraTPC2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPC2.Name = "ultraTPC2";
            this.ultraTPC2.Size = new System.Drawing.Size(980, 347);
            // 
            // pnlItemGrid
            // 
            this.pnlItemGrid.Controls.Add(this.cmdformula);
            this.pnlItemGrid.Controls.Add(this.cmdExportItems);
            this.pnlItemGrid.Controls.Add(this.cmdImportItems);
            this.pnlItemGrid.Controls.Add(this.lblDetails);
            this.pnlItemGrid.Controls.Add(this.spcGMROI);
            this.pnlItemGrid.Controls.Add(this.cmdGMROI);
            this.pnlItemGrid.Controls.Add(this.cmddiscount);
            this.pnlItemGrid.Controls.Add(this.cmdItemScan);

            this.pnlItemGrid.Controls.Add(this.lblQtyItemITD1);
            this.pnlItemGrid.Controls.Add(this.lblQtyItemRTD1);
            this.pnlItemGrid.Controls.Add(this.lblQtyCommitted1);
            this.pnlItemGrid.Controls.Add(this.lblQtyOnHand1);
            this.pnlItemGrid.Controls.Add(this.lblQtyItemITD2);
            this.pnlItemGrid.Controls.Add(this.lblQtyItemRTD2);
            this.pnlItemGrid.Controls.Add(this.lblQtyCommitted2);
            this.pnlItemGrid.Controls.Add(this.lblQtyOnHand2);

            this.pnlItemGrid.Controls.Add(this.cmdItemDel);
            this.pnlItemGrid.Controls.Add(this.cmdItemAdd);
            this.pnlItemGrid.Controls.Add(this.cmdItemEdit);
            this.pnlItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemGrid.Location = new System.Drawing.Point(0, 28);
            this.pnlItemGrid.Name = "pnlItemGrid";
            this.pnlItemGrid.Size = new System.Drawing.Size(980, 319);
            this.pnlItemGrid.TabIndex = 0;
            this.pnlItemGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlItemGrid_Paint);
            // 
            // cmdformula
            // 
            this.cmdformula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdformula.Location = new System.Drawing.Point(415, 259);
            this.cmdformula.Name = "cmdformula";
            this.cmdformula.Size = new System.Drawing.Size(75, 20);
            this.cmdformula.TabIndex = 43;
            this.cmdformula.Text = "Formula";
            this.cmdformula.Click += new System.EventHandler(this.cmdFormula_Click);
            // 
            // cmdExportItems
            // 
            this.cmdExportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdExportItems.Location = new System.Drawing.Point(591, 259);
            this.cmdExportItems.Name = "cmdExportItems";
            this.cmdExportItems.Size = new System.Drawing.Size(75, 20);
            this.cmdExportItems.TabIndex = 42;
            this.cmdExportItems.Text = "Export";
            this.cmdExportItems.Click += new System.EventHandler(this.cmdExportItems_Click);
            // 
            // cmdImportItems
            // 
            this.cmdImportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdImportItems.Location = new System.Drawing.Point(510, 259);
            this.cmdImportItems.Name = "cmdImportItems";
            this.cmdImportItems.Size = new System.Drawing.Size(75, 20);
            this.cmdImportItems.TabIndex = 41;
            this.cmdImportItems.Text = "Import";
            this.cmdImportItems.Click += new System.EventHandler(this.cmdImportItems_Click);
            // 
            // lblDetails
            // 
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(764, 259);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(212, 18);
            this.lblDetails.TabIndex = 40;
            this.lblDetails.Text = "Last 3 PO/ITI generated";
            // 
            // spcGMROI
            // 
            this.spcGMROI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcGMROI.IsSplitterFixed = true;
            this.spcGMROI.Location = new System.Drawing.Point(5, 6);
            this.spcGMROI.Name = "spcGMROI";
            // 
            // spcGMROI.Panel1
            // 
            this.spcGMROI.Panel1.Controls.Add(this.ugItem);
            // 
            // spcGMROI.Panel2
            // 
            this.spcGMROI.Panel2.Controls.Add(this.grdGMROI);
            this.spcGMROI.Panel2.Controls.Add(this.cmbGMROI);
            this.spcGMROI.Size = new System.Drawing.Size(970, 247);
            this.spcGMROI.SplitterDistance = 701;
            this.spcGMROI.TabIndex = 39;
            // 
            // ugItem
            // 
            this.ugItem.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance201.BackColor = System.Drawing.Color.White;
            this.ugItem.DisplayLayout.Appearance = appearance201;
            this.ugItem.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance202.BackColor = System.Drawing.Color.Transparent;
            this.ugItem.DisplayLayout.Override.CardAreaAppearance = appearance202;
            this.ugItem.DisplayLayout.Override.CellPadding = 3;
            appearance203.TextHAlignAsString = "Left";
            this.ugItem.DisplayLayout.Override.HeaderAppearance = appearance203;
            appearance204.BorderColor = System.Drawing.Color.LightGray;
            appearance204.TextVAlignAsString = "Middle";
            this.ugItem.DisplayLayout.Override.RowAppearance = appearance204;
            appearance205.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance205.BorderColor = System.Drawing.Color.Black;
            appearance205.ForeColor = System.Drawing.Color.Black;
            this.ugItem.DisplayLayout.Override.SelectedRowAppearance = appearance205;
            this.ugItem.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugItem.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugItem.Location = new System.Drawing.Point(0, 0);
            this.ugItem.Name = "ugItem";
            this.ugItem.Size = new System.Drawing.Size(701, 247);
            this.ugItem.TabIndex = 0;
            this.ugItem.AfterCellActivate += new System.EventHandler(this.ugItem_AfterCellActivate);
            this.ugItem.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItem_AfterCellUpdate);
            this.ugItem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugItem_InitializeLayout);
            this.ugItem.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugItem_InitializeRow);
            this.ugItem.AfterRowActivate += new System.EventHandler(this.ugItem_AfterRowActivate);
            this.ugItem.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugItem_BeforeCellUpdate);
            this.ugItem.DoubleClick += new System.EventHandler(this.ugItem_DoubleClick);
            this.ugItem.Enter += new System.EventHandler(this.ugItem_Enter);
            this.ugItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugItem_KeyDown);
            this.ugItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugItem_MouseDown);
            this.ugItem.Resize += new System.EventHandler(this.ugItem_Resize);
            // 
            // grdGMROI
            // 
            this.grdGMROI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance206.BackColor = System.Drawing.SystemColors.Window;
            appearance206.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdGMROI.DisplayLayout.Appearance = appearance206;
            this.grdGMROI.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdGMROI.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance207.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance207.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance207.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance207.BorderColor = System.Drawing.SystemColors.Window;
            this.grdGMROI.DisplayLayout.GroupByBox.Appearance = appearance207;
            appearance208.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdGMROI.DisplayLayout.GroupByBox.BandLabelAppearance = appearance208;
            this.grdGMROI.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance209.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance209.BackColor2 = System.Drawing.SystemColors.Control;
            appearance209.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance209.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdGMROI.DisplayLayout.GroupByBox.PromptAppearance = appearance209;
            this.grdGMROI.DisplayLayout.MaxColScrollRegions = 1;
            this.grdGMROI.DisplayLayout.MaxRowScrollRegions = 1;
            appearance210.BackColor = System.Drawing.SystemColors.Window;
            appearance210.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdGMROI.DisplayLayout.Override.ActiveCellAppearance = appearance210;
            appearance211.BackColor = System.Drawing.SystemColors.Highlight;
            appearance211.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdGMROI.DisplayLayout.Override.ActiveRowAppearance = appearance211;
            this.grdGMROI.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdGMROI.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance212.BackColor = System.Drawing.SystemColors.Window;
            this.grdGMROI.DisplayLayout.Override.CardAreaAppearance = appearance212;
            appearance213.BorderColor = System.Drawing.Color.Silver;
            appearance213.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdGMROI.DisplayLayout.Override.CellAppearance = appearance213;
            this.grdGMROI.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdGMROI.DisplayLayout.Override.CellPadding = 0;
            appearance214.BackColor = System.Drawing.SystemColors.Control;
            appearance214.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance214.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance214.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance214.BorderColor = System.Drawing.SystemColors.Window;
            this.grdGMROI.DisplayLayout.Override.GroupByRowAppearance = appearance214;
            appearance215.TextHAlignAsString = "Left";
            this.grdGMROI.DisplayLayout.Override.HeaderAppearance = appearance215;
            this.grdGMROI.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdGMROI.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance216.BackColor = System.Drawing.SystemColors.Window;
            appearance216.BorderColor = System.Drawing.Color.Silver;
            this.grdGMROI.DisplayLayout.Override.RowAppearance = appearance216;
            this.grdGMROI.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance217.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdGMROI.DisplayLayout.Override.TemplateAddRowAppearance = appearance217;
            this.grdGMROI.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdGMROI.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdGMROI.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdGMROI.Location = new System.Drawing.Point(5, 35);
            this.grdGMROI.Name = "grdGMROI";
            this.grdGMROI.Size = new System.Drawing.Size(255, 207);
            this.grdGMROI.TabIndex = 1;
            this.grdGMROI.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItem_ClickCellButton);
            this.grdGMROI.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grdGMROI_BeforeCellDeactivate);
            this.grdGMROI.DoubleClick += new System.EventHandler(this.ugItem_DoubleClick);
            this.grdGMROI.Enter += new System.EventHandler(this.ugItem_Enter);
            this.grdGMROI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugItem_KeyDown);
            this.grdGMROI.Leave += new System.EventHandler(this.grdGMROI_Leave);
            // 
            // cmbGMROI
            // 
            this.cmbGMROI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGMROI.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem109.DataValue = MELDADEX.RMSPOP.DB.GMROIViewOption.GMROI;
            valueListItem109.DisplayText = "Ordering Guidance";
            valueListItem110.DataValue = MELDADEX.RMSPOP.DB.GMROIViewOption.SalesHistory;
            valueListItem110.DisplayText = "Sales History";
            valueListItem99.DataValue = MELDADEX.RMSPOP.DB.GMROIViewOption.OrderHistory;
            valueListItem99.DisplayText = "Order History";
            valueListItem100.DataValue = MELDADEX.RMSPOP.DB.GMROIViewOption.KPI;
            valueListItem100.DisplayText = "KPI Data";
            this.cmbGMROI.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem109,
            valueListItem110,
            valueListItem99,
            valueListItem100});
            this.cmbGMROI.Location = new System.Drawing.Point(5, 7);
            this.cmbGMROI.Name = "cmbGMROI";
            this.cmbGMROI.Size = new System.Drawing.Size(255, 21);
            this.cmbGMROI.TabIndex = 0;
            this.cmbGMROI.SelectionChanged += new System.EventHandler(this.cmbGMROI_SelectionChanged);
            // 
            // cmdGMROI
            // 
            this.cmdGMROI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGMROI.Location = new System.Drawing.Point(670, 258);
            this.cmdGMROI.Name = "cmdGMROI";
            this.cmdGMROI.Size = new System.Drawing.Size(85, 20);
            this.cmdGMROI.TabIndex = 8;
            this.cmdGMROI.Tag = "1";
            this.cmdGMROI.Text = "Hide Details";
            this.cmdGMROI.Click += new System.EventHandler(this.cmdGMROI_Click);
            // 
            // cmddiscount
            // 
            this.cmddiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmddiscount.Location = new System.Drawing.Point(334, 259);
            this.cmddiscount.Name = "cmddiscount";
            this.cmddiscount.Size = new System.Drawing.Size(75, 20);
            this.cmddiscount.TabIndex = 4;
            this.cmddiscount.Text = "Discount";
            this.cmddiscount.Click += new System.EventHandler(this.cmdDiscount_Click);
            // 
            // cmdItemScan
            // 
            this.cmdItemScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemScan.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdItemScan.Location = new System.Drawing.Point(252, 259);
            this.cmdItemScan.Name = "cmdItemScan";
            this.cmdItemScan.Size = new System.Drawing.Size(75, 20);
            this.cmdItemScan.TabIndex = 3;
            this.cmdItemScan.Text = "Quick Scan";
            this.cmdItemScan.Click += new System.EventHandler(this.cmdItemScan_Click);
            // 
            // lblQtyItemITD1
            // 
            this.lblQtyItemITD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemITD1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyItemITD1.Location = new System.Drawing.Point(890, 298);
            this.lblQtyItemITD1.Name = "lblQtyItemITD1";
            this.lblQtyItemITD1.Size = new System.Drawing.Size(84, 14);
            this.lblQtyItemITD1.TabIndex = 8;
            this.lblQtyItemITD1.Text = "0";
            this.lblQtyItemITD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyItemRTD1
            // 
            this.lblQtyItemRTD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemRTD1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyItemRTD1.Location = new System.Drawing.Point(802, 298);
            this.lblQtyItemRTD1.Name = "lblQtyItemRTD1";
            this.lblQtyItemRTD1.Size = new System.Drawing.Size(84, 14);
            this.lblQtyItemRTD1.TabIndex = 7;
            this.lblQtyItemRTD1.Text = "0";
            this.lblQtyItemRTD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyCommitted1
            // 
            this.lblQtyCommitted1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyCommitted1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCommitted1.Location = new System.Drawing.Point(706, 298);
            this.lblQtyCommitted1.Name = "lblQtyCommitted1";
            this.lblQtyCommitted1.Size = new System.Drawing.Size(84, 14);
            this.lblQtyCommitted1.TabIndex = 6;
            this.lblQtyCommitted1.Text = "0";
            this.lblQtyCommitted1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyOnHand1
            // 
            this.lblQtyOnHand1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyOnHand1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyOnHand1.Location = new System.Drawing.Point(620, 298);
            this.lblQtyOnHand1.Name = "lblQtyOnHand1";
            this.lblQtyOnHand1.Size = new System.Drawing.Size(84, 14);
            this.lblQtyOnHand1.TabIndex = 5;
            this.lblQtyOnHand1.Text = "0";
            this.lblQtyOnHand1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyItemITD2
            // 
            this.lblQtyItemITD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemITD2.Location = new System.Drawing.Point(890, 285);
            this.lblQtyItemITD2.Name = "lblQtyItemITD2";
            this.lblQtyItemITD2.Size = new System.Drawing.Size(84, 14);
            this.lblQtyItemITD2.TabIndex = 36;
            this.lblQtyItemITD2.Text = "Qty. ITD:";
            // 
            // lblQtyItemRTD2
            // 
            this.lblQtyItemRTD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemRTD2.Location = new System.Drawing.Point(802, 285);
            this.lblQtyItemRTD2.Name = "lblQtyItemRTD2";
            this.lblQtyItemRTD2.Size = new System.Drawing.Size(84, 14);
            this.lblQtyItemRTD2.TabIndex = 35;
            this.lblQtyItemRTD2.Text = "Qty. RTD:";
            // 
            // lblQtyCommitted2
            // 
            this.lblQtyCommitted2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyCommitted2.Location = new System.Drawing.Point(706, 285);
            this.lblQtyCommitted2.Name = "lblQtyCommitted2";
            this.lblQtyCommitted2.Size = new System.Drawing.Size(84, 14);
            this.lblQtyCommitted2.TabIndex = 34;
            this.lblQtyCommitted2.Text = "Qty Committed:";
            // 
            // lblQtyOnHand2
            // 
            this.lblQtyOnHand2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyOnHand2.Location = new System.Drawing.Point(620, 285);
            this.lblQtyOnHand2.Name = "lblQtyOnHand2";
            this.lblQtyOnHand2.Size = new System.Drawing.Size(84, 14);
            this.lblQtyOnHand2.TabIndex = 33;
            this.lblQtyOnHand2.Text = "Qty. On Hand:";
            // 
            // cmdItemDel
            // 
            this.cmdItemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdItemDel.Location = new System.Drawing.Point(170, 259);
            this.cmdItemDel.Name = "cmdItemDel";
            this.cmdItemDel.Size = new System.Drawing.Size(75, 20);
            this.cmdItemDel.TabIndex = 2;
            this.cmdItemDel.Text = "Delete";
            this.cmdItemDel.Click += new System.EventHandler(this.cmdItemDel_Click);
            // 
            // cmdItemAdd
            // 
            this.cmdItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdItemAdd.Location = new System.Drawing.Point(6, 259);
            this.cmdItemAdd.Name = "cmdItemAdd";
            this.cmdItemAdd.Size = new System.Drawing.Size(75, 20);
            this.cmdItemAdd.TabIndex = 0;
            this.cmdItemAdd.Text = "Add";
            this.cmdItemAdd.Click += new System.EventHandler(this.cmdItemAdd_Click);
            // 
            // cmdItemEdit
            // 
            this.cmdItemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdItemEdit.Location = new System.Drawing.Point(88, 259);
            this.cmdItemEdit.Name = "cmdItemEdit";
            this.cmdItemEdit.Size = new System.Drawing.Size(75, 20);
            this.cmdItemEdit.TabIndex = 1;
            this.cmdItemEdit.Text = "Edit";
            this.cmdItemEdit.Click += new System.EventHandler(this.cmdItemEdit_Click);
            // 
            // pnlItimView
            // 
            this.pnlItimView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlItimView.Location = new System.Drawing.Point(0, 0);
            this.pnlItimView.Name = "pnlItimView";
            this.pnlItimView.Size = new System.Drawing.Size(980, 28);
            this.pnlItimView.TabIndex = 1;
            // 
            // ultraTPC3
            // 
            this.ultraTPC3.Controls.Add(this.pnlChargeGrid);
            this.ultraTPC3.Controls.Add(this.pnlChargeView);
            this.ultraTPC3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPC3.Name = "ultraTPC3";
            this.ultraTPC3.Size = new System.Drawing.Size(980, 347);
            // 
            // pnlChargeGrid
            // 
            this.pnlChargeGrid.Controls.Add(this.ultraGroupBox1);
            this.pnlChargeGrid.Controls.Add(this.lblQtyChargeITD1);
            this.pnlChargeGrid.Controls.Add(this.lblQtyChargeITD2);
            this.pnlChargeGrid.Controls.Add(this.cmdChargeDel);
            this.pnlChargeGrid.Controls.Add(this.cmdChargeAdd);
            this.pnlChargeGrid.Controls.Add(this.cmdChargeEdit);
            this.pnlChargeGrid.Controls.Add(this.ugCharge);
            this.pnlChargeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargeGrid.Location = new System.Drawing.Point(0, 28);
            this.pnlChargeGrid.Name = "pnlChargeGrid";
            this.pnlChargeGrid.Size = new System.Drawing.Size(980, 319);
            this.pnlChargeGrid.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cmdUpdate);
            this.ultraGroupBox1.Controls.Add(this.cmdRecalculate);
            this.ultraGroupBox1.Location = new System.Drawing.Point(266, 226);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(297, 48);
            this.ultraGroupBox1.TabIndex = 46;
            this.ultraGroupBox1.Text = "ultraGroupBox1";
            this.ultraGroupBox1.Visible = false;
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Location = new System.Drawing.Point(146, 19);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(94, 23);
            this.cmdUpdate.TabIndex = 1;
            this.cmdUpdate.Text = "Update";
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdRecalculate
            // 
            this.cmdRecalculate.Location = new System.Drawing.Point(20, 20);
            this.cmdRecalculate.Name = "cmdRecalculate";
            this.cmdRecalculate.Size = new System.Drawing.Size(96, 23);
            this.cmdRecalculate.TabIndex = 0;
            this.cmdRecalculate.Text = "Recalculate";
            this.cmdRecalculate.Click += new System.EventHandler(this.cmdRecalculate_Click);
            // 
            // lblQtyChargeITD1
            // 
            this.lblQtyChargeITD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyChargeITD1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyChargeITD1.Location = new System.Drawing.Point(890, 299);
            this.lblQtyChargeITD1.Name = "lblQtyChargeITD1";
            this.lblQtyChargeITD1.Size = new System.Drawing.Size(84, 14);
            this.lblQtyChargeITD1.TabIndex = 45;
            this.lblQtyChargeITD1.Text = "0";
            this.lblQtyChargeITD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyChargeITD2
            // 
            this.lblQtyChargeITD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyChargeITD2.Location = new System.Drawing.Point(890, 285);
            this.lblQtyChargeITD2.Name = "lblQtyChargeITD2";
            this.lblQtyChargeITD2.Size = new System.Drawing.Size(84, 14);
            this.lblQtyChargeITD2.TabIndex = 44;
            this.lblQtyChargeITD2.Text = "Qty. ITD:";
            // 
            // cmdChargeDel
            // 
            this.cmdChargeDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdChargeDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChargeDel.Location = new System.Drawing.Point(172, 289);
            this.cmdChargeDel.Name = "cmdChargeDel";
            this.cmdChargeDel.Size = new System.Drawing.Size(72, 20);
            this.cmdChargeDel.TabIndex = 3;
            this.cmdChargeDel.Text = "Delete";
            this.cmdChargeDel.Click += new System.EventHandler(this.cmdChargeDel_Click);
            // 
            // cmdChargeAdd
            // 
            this.cmdChargeAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdChargeAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChargeAdd.Location = new System.Drawing.Point(8, 289);
            this.cmdChargeAdd.Name = "cmdChargeAdd";
            this.cmdChargeAdd.Size = new System.Drawing.Size(75, 20);
            this.cmdChargeAdd.TabIndex = 1;
            this.cmdChargeAdd.Text = "Add";
            this.cmdChargeAdd.Click += new System.EventHandler(this.cmdChargeAdd_Click);
            // 
            // cmdChargeEdit
            // 
            this.cmdChargeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdChargeEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChargeEdit.Location = new System.Drawing.Point(92, 289);
            this.cmdChargeEdit.Name = "cmdChargeEdit";
            this.cmdChargeEdit.Size = new System.Drawing.Size(72, 20);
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
            appearance218.BackColor = System.Drawing.Color.White;
            this.ugCharge.DisplayLayout.Appearance = appearance218;
            this.ugCharge.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ugCharge.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance219.BackColor = System.Drawing.Color.Transparent;
            this.ugCharge.DisplayLayout.Override.CardAreaAppearance = appearance219;
            this.ugCharge.DisplayLayout.Override.CellPadding = 3;
            appearance220.TextHAlignAsString = "Left";
            this.ugCharge.DisplayLayout.Override.HeaderAppearance = appearance220;
            appearance221.BorderColor = System.Drawing.Color.LightGray;
            appearance221.TextVAlignAsString = "Middle";
            this.ugCharge.DisplayLayout.Override.RowAppearance = appearance221;
            appearance222.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance222.BorderColor = System.Drawing.Color.Black;
            appearance222.ForeColor = System.Drawing.Color.Black;
            this.ugCharge.DisplayLayout.Override.SelectedRowAppearance = appearance222;
            this.ugCharge.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugCharge.Location = new System.Drawing.Point(7, 7);
            this.ugCharge.Name = "ugCharge";
            this.ugCharge.Size = new System.Drawing.Size(968, 272);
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
            this.pnlChargeView.Size = new System.Drawing.Size(980, 28);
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
            this.pnlBody.Size = new System.Drawing.Size(982, 368);
            this.pnlBody.TabIndex = 6;
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTPC1);
            this.ultraTC.Controls.Add(this.ultraTPC2);
            this.ultraTC.Controls.Add(this.ultraTPC3);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(0, 0);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(982, 368);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Square;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(980, 347);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlTotal);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(8, 519);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(982, 31);
            this.pnlBottom.TabIndex = 7;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal.Controls.Add(this.txtCharge);
            this.pnlTotal.Controls.Add(this.label1);
            this.pnlTotal.Controls.Add(this.lblEntriesdetails);
            this.pnlTotal.Controls.Add(this.chkLocCurrency);
            this.pnlTotal.Controls.Add(this.lblTotal);
            this.pnlTotal.Controls.Add(this.numTotal);
            this.pnlTotal.Controls.Add(this.lblTax);
            this.pnlTotal.Controls.Add(this.numTax);
            this.pnlTotal.Controls.Add(this.lblSubTotal);
            this.pnlTotal.Controls.Add(this.numSubTotal);
            this.pnlTotal.Location = new System.Drawing.Point(4, 2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(972, 28);
            this.pnlTotal.TabIndex = 7;
            // 
            // txtCharge
            // 
            this.txtCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharge.Location = new System.Drawing.Point(530, 4);
            this.txtCharge.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.txtCharge.MaskInput = "";
            this.txtCharge.Name = "txtCharge";
            this.txtCharge.PromptChar = ' ';
            this.txtCharge.ReadOnly = true;
            this.txtCharge.Size = new System.Drawing.Size(100, 21);
            this.txtCharge.TabIndex = 61;
            this.txtCharge.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(478, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 14);
            this.label1.TabIndex = 60;
            this.label1.Text = "Charge:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEntriesdetails
            // 
            this.lblEntriesdetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEntriesdetails.Location = new System.Drawing.Point(200, 7);
            this.lblEntriesdetails.Name = "lblEntriesdetails";
            this.lblEntriesdetails.Size = new System.Drawing.Size(104, 14);
            this.lblEntriesdetails.TabIndex = 59;
            this.lblEntriesdetails.Text = "Item Entries : 100";
            // 
            // chkLocCurrency
            // 
            this.chkLocCurrency.Location = new System.Drawing.Point(8, 3);
            this.chkLocCurrency.Name = "chkLocCurrency";
            this.chkLocCurrency.Size = new System.Drawing.Size(104, 17);
            this.chkLocCurrency.TabIndex = 0;
            this.chkLocCurrency.TabStop = false;
            this.chkLocCurrency.Text = "Local Currency";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Location = new System.Drawing.Point(812, 5);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(50, 14);
            this.lblTotal.TabIndex = 58;
            this.lblTotal.Text = "Total:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTotal
            // 
            this.numTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTotal.Location = new System.Drawing.Point(866, 3);
            this.numTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTotal.MaskInput = "";
            this.numTotal.Name = "numTotal";
            this.numTotal.PromptChar = ' ';
            this.numTotal.ReadOnly = true;
            this.numTotal.Size = new System.Drawing.Size(100, 21);
            this.numTotal.TabIndex = 3;
            this.numTotal.TabStop = false;
            // 
            // lblTax
            // 
            this.lblTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTax.Location = new System.Drawing.Point(634, 5);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(68, 14);
            this.lblTax.TabIndex = 56;
            this.lblTax.Text = "Sales Tax:";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTax
            // 
            this.numTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTax.Location = new System.Drawing.Point(706, 3);
            this.numTax.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTax.MaskInput = "";
            this.numTax.Name = "numTax";
            this.numTax.PromptChar = ' ';
            this.numTax.ReadOnly = true;
            this.numTax.Size = new System.Drawing.Size(100, 21);
            this.numTax.TabIndex = 2;
            this.numTax.TabStop = false;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.Location = new System.Drawing.Point(297, 5);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(68, 14);
            this.lblSubTotal.TabIndex = 54;
            this.lblSubTotal.Text = "Subtotal:";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numSubTotal
            // 
            this.numSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance302.Image = 0;
            editorButton7.Appearance = appearance302;
            editorButton7.Key = "TOT";
            this.numSubTotal.ButtonsRight.Add(editorButton7);
            this.numSubTotal.Location = new System.Drawing.Point(369, 3);
            this.numSubTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numSubTotal.MaskInput = "";
            this.numSubTotal.Name = "numSubTotal";
            this.numSubTotal.PromptChar = ' ';
            this.numSubTotal.ReadOnly = true;
            this.numSubTotal.Size = new System.Drawing.Size(100, 21);
            this.numSubTotal.TabIndex = 1;
            this.numSubTotal.TabStop = false;
            this.numSubTotal.ValueChanged += new System.EventHandler(this.numSubTotal_ValueChanged);
            this.numSubTotal.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.numSubTotal_EditorButtonClick);
            // 
            // ultraGB1
            // 
            this.ultraGB1.ContainerControl = this.ultraTPC1;
            // 
            // frmOrderCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(998, 558);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(740, 454);
            this.Name = "frmOrderCard";
            this.Text = "Order Card";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrderCard_FormClosing);
            this.Load += new System.EventHandler(this.frmOrderCard_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numInvDiscValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvDiscMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequisitioner)).EndInit();
            this.pnlRightBot.ResumeLayout(false);
            this.pnlRightBot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOrderAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).EndInit();
            this.pnlLeftTop.ResumeLayout(false);
            this.pnlLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlRightTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatrixLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePlaced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            this.ultraTPC2.ResumeLayout(false);
            this.pnlItemGrid.ResumeLayout(false);
            this.spcGMROI.Panel1.ResumeLayout(false);
            this.spcGMROI.Panel2.ResumeLayout(false);
            this.spcGMROI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcGMROI)).EndInit();
            this.spcGMROI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGMROI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGMROI)).EndInit();
            this.ultraTPC3.ResumeLayout(false);
            this.pnlChargeGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCharge)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGB1)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
