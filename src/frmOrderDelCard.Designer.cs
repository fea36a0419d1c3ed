using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.POP.Common;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Shared;
using System.Linq;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.POP
{
    public partial class frmOrderDelCard : MELDADEX.POP.frmOrderBaseCard
    {
        #region UI

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint8 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint9 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderDelCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint10 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint11 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint12 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint13 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint14 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.pnlRightBot = new System.Windows.Forms.Panel();
            this.txtShipVia2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.cmdStore = new System.Windows.Forms.Button();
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
            this.txtReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdStore2 = new System.Windows.Forms.Button();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblType = new System.Windows.Forms.Label();
            this.txtDatePlaced = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDatePlaced = new System.Windows.Forms.Label();
            this.cmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbInvStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDelStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbltReference = new System.Windows.Forms.Label();
            this.lblInvStatus = new System.Windows.Forms.Label();
            this.lblShipStatus = new System.Windows.Forms.Label();
            this.ultraTPC2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlItemGrid = new System.Windows.Forms.Panel();
            this.cmdExportItems = new Infragistics.Win.Misc.UltraButton();
            this.cmdImportItems = new Infragistics.Win.Misc.UltraButton();
            this.cmdformula = new Infragistics.Win.Misc.UltraButton();
            this.lblCostUpdateMethod = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCostUpdateMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmdLable = new Infragistics.Win.Misc.UltraButton();
            this.chkPrnBarCode = new System.Windows.Forms.CheckBox();
            this.cmdItemScan = new Infragistics.Win.Misc.UltraButton();
            this.lblQtyCommitted1 = new System.Windows.Forms.Label();
            this.lblQtyOnHand1 = new System.Windows.Forms.Label();
            this.lblQtyCommitted2 = new System.Windows.Forms.Label();
            this.lblQtyOnHand2 = new System.Windows.Forms.Label();
            this.cmdItemDel = new Infragistics.Win.Misc.UltraButton();
            this.cmdItemAdd = new Infragistics.Win.Misc.UltraButton();
            this.cmdItemEdit = new Infragistics.Win.Misc.UltraButton();
            this.ugItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlItimView = new System.Windows.Forms.Panel();
            this.ultraTPC3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlChargeGrid = new System.Windows.Forms.Panel();
            this.txtPostingComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPostingComment = new System.Windows.Forms.Label();
            this.txtSupplierDelDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblSupplierDelDate = new System.Windows.Forms.Label();
            this.lblSupplierDelNo = new System.Windows.Forms.Label();
            this.txtSupplierDelNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.numTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).BeginInit();
            this.pnlLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePlaced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelStatus)).BeginInit();
            this.ultraTPC2.SuspendLayout();
            this.pnlItemGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCostUpdateMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).BeginInit();
            this.ultraTPC3.SuspendLayout();
            this.pnlChargeGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostingComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelNo)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGB1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance13.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance13;
            appearance14.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance14;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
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
            this.ultraTPC1.Size = new System.Drawing.Size(1230, 480);
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.txtComment);
            this.pnlComment.Controls.Add(this.lblComment);
            gridBagConstraint8.Anchor = Infragistics.Win.Layout.AnchorType.South;
            gridBagConstraint8.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint8.Insets.Bottom = 2;
            gridBagConstraint8.OriginX = 0;
            gridBagConstraint8.OriginY = 3;
            gridBagConstraint8.SpanX = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlComment, gridBagConstraint8);
            this.pnlComment.Location = new System.Drawing.Point(0, 450);
            this.pnlComment.Name = "pnlComment";
            this.ultraGB1.SetPreferredSize(this.pnlComment, new System.Drawing.Size(200, 28));
            this.pnlComment.Size = new System.Drawing.Size(1230, 28);
            this.pnlComment.TabIndex = 6;
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(120, 4);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(1104, 21);
            this.txtComment.TabIndex = 0;
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 8);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(104, 16);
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
            gridBagConstraint9.Anchor = Infragistics.Win.Layout.AnchorType.West;
            gridBagConstraint9.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint9.Insets.Right = 2;
            gridBagConstraint9.OriginX = 0;
            gridBagConstraint9.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftBot, gridBagConstraint9);
            this.pnlLeftBot.Location = new System.Drawing.Point(0, 352);
            this.pnlLeftBot.Name = "pnlLeftBot";
            this.ultraGB1.SetPreferredSize(this.pnlLeftBot, new System.Drawing.Size(200, 98));
            this.pnlLeftBot.Size = new System.Drawing.Size(607, 98);
            this.pnlLeftBot.TabIndex = 4;
            // 
            // txtPayTerm2
            // 
            this.txtPayTerm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayTerm2.Location = new System.Drawing.Point(232, 51);
            this.txtPayTerm2.MaxLength = 50;
            this.txtPayTerm2.Name = "txtPayTerm2";
            this.txtPayTerm2.ReadOnly = true;
            this.txtPayTerm2.Size = new System.Drawing.Size(374, 21);
            this.txtPayTerm2.TabIndex = 4;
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
            this.txtPurchaser2.Size = new System.Drawing.Size(374, 21);
            this.txtPurchaser2.TabIndex = 1;
            this.txtPurchaser2.TabStop = false;
            // 
            // txtPayTerm
            // 
            appearance1.Image = 0;
            editorButton1.Appearance = appearance1;
            editorButton1.Key = "FL";
            this.txtPayTerm.ButtonsRight.Add(editorButton1);
            this.txtPayTerm.ImageList = this.imgList;
            this.txtPayTerm.Location = new System.Drawing.Point(120, 51);
            this.txtPayTerm.MaxLength = 20;
            this.txtPayTerm.Name = "txtPayTerm";
            this.txtPayTerm.Size = new System.Drawing.Size(104, 21);
            this.txtPayTerm.TabIndex = 3;
            this.txtPayTerm.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayTerm_EditorButtonClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            // 
            // txtPurchaser
            // 
            appearance3.Image = 0;
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "FL";
            this.txtPurchaser.ButtonsRight.Add(editorButton2);
            this.txtPurchaser.ImageList = this.imgList;
            this.txtPurchaser.Location = new System.Drawing.Point(120, 4);
            this.txtPurchaser.MaxLength = 20;
            this.txtPurchaser.Name = "txtPurchaser";
            this.txtPurchaser.Size = new System.Drawing.Size(104, 21);
            this.txtPurchaser.TabIndex = 0;
            this.txtPurchaser.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaser_EditorButtonClick);
            // 
            // numInvDiscValue
            // 
            this.numInvDiscValue.FormatString = "";
            this.numInvDiscValue.Location = new System.Drawing.Point(232, 76);
            this.numInvDiscValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numInvDiscValue.MinValue = 0;
            this.numInvDiscValue.Name = "numInvDiscValue";
            this.numInvDiscValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numInvDiscValue.Size = new System.Drawing.Size(88, 21);
            this.numInvDiscValue.TabIndex = 6;
            this.numInvDiscValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbInvDiscMode
            // 
            this.cmbInvDiscMode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbInvDiscMode.DropDownListWidth = -1;
            this.cmbInvDiscMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbInvDiscMode.Location = new System.Drawing.Point(120, 76);
            this.cmbInvDiscMode.Name = "cmbInvDiscMode";
            this.cmbInvDiscMode.Size = new System.Drawing.Size(104, 21);
            this.cmbInvDiscMode.TabIndex = 5;
            // 
            // lblInvDiscMode
            // 
            this.lblInvDiscMode.Location = new System.Drawing.Point(8, 78);
            this.lblInvDiscMode.Name = "lblInvDiscMode";
            this.lblInvDiscMode.Size = new System.Drawing.Size(104, 16);
            this.lblInvDiscMode.TabIndex = 63;
            this.lblInvDiscMode.Text = "Invoice Discount:";
            // 
            // lblPayTerm
            // 
            this.lblPayTerm.Location = new System.Drawing.Point(8, 53);
            this.lblPayTerm.Name = "lblPayTerm";
            this.lblPayTerm.Size = new System.Drawing.Size(104, 16);
            this.lblPayTerm.TabIndex = 62;
            this.lblPayTerm.Text = "&Terms :";
            // 
            // lbltRequisitioner
            // 
            this.lbltRequisitioner.Location = new System.Drawing.Point(8, 30);
            this.lbltRequisitioner.Name = "lbltRequisitioner";
            this.lbltRequisitioner.Size = new System.Drawing.Size(104, 16);
            this.lbltRequisitioner.TabIndex = 61;
            this.lbltRequisitioner.Text = "Requisitioner:";
            // 
            // txtRequisitioner
            // 
            this.txtRequisitioner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequisitioner.Location = new System.Drawing.Point(120, 28);
            this.txtRequisitioner.MaxLength = 20;
            this.txtRequisitioner.Name = "txtRequisitioner";
            this.txtRequisitioner.Size = new System.Drawing.Size(486, 21);
            this.txtRequisitioner.TabIndex = 2;
            // 
            // lblPurchaser
            // 
            this.lblPurchaser.Location = new System.Drawing.Point(8, 6);
            this.lblPurchaser.Name = "lblPurchaser";
            this.lblPurchaser.Size = new System.Drawing.Size(104, 16);
            this.lblPurchaser.TabIndex = 60;
            this.lblPurchaser.Text = "Purchasers:";
            // 
            // pnlRightBot
            // 
            this.pnlRightBot.Controls.Add(this.txtShipVia2);
            this.pnlRightBot.Controls.Add(this.txtCurrency);
            this.pnlRightBot.Controls.Add(this.txtShipVia);
            this.pnlRightBot.Controls.Add(this.txtFreight);
            this.pnlRightBot.Controls.Add(this.lblFOBPoint);
            this.pnlRightBot.Controls.Add(this.txtFOBPoint);
            this.pnlRightBot.Controls.Add(this.lblShipVia);
            this.pnlRightBot.Controls.Add(this.numExchangeRate);
            this.pnlRightBot.Controls.Add(this.lblCurrency);
            gridBagConstraint10.Anchor = Infragistics.Win.Layout.AnchorType.East;
            gridBagConstraint10.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint10.Insets.Left = 2;
            gridBagConstraint10.OriginX = 1;
            gridBagConstraint10.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightBot, gridBagConstraint10);
            this.pnlRightBot.Location = new System.Drawing.Point(611, 352);
            this.pnlRightBot.Name = "pnlRightBot";
            this.ultraGB1.SetPreferredSize(this.pnlRightBot, new System.Drawing.Size(200, 98));
            this.pnlRightBot.Size = new System.Drawing.Size(619, 98);
            this.pnlRightBot.TabIndex = 5;
            // 
            // txtShipVia2
            // 
            this.txtShipVia2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShipVia2.Location = new System.Drawing.Point(230, 4);
            this.txtShipVia2.MaxLength = 50;
            this.txtShipVia2.Name = "txtShipVia2";
            this.txtShipVia2.ReadOnly = true;
            this.txtShipVia2.Size = new System.Drawing.Size(384, 21);
            this.txtShipVia2.TabIndex = 1;
            this.txtShipVia2.TabStop = false;
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(118, 52);
            this.txtCurrency.MaxLength = 20;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(104, 21);
            this.txtCurrency.TabIndex = 4;
            this.txtCurrency.TabStop = false;
            // 
            // txtShipVia
            // 
            appearance4.Image = 0;
            editorButton3.Appearance = appearance4;
            editorButton3.Key = "FL";
            this.txtShipVia.ButtonsRight.Add(editorButton3);
            this.txtShipVia.ImageList = this.imgList;
            this.txtShipVia.Location = new System.Drawing.Point(118, 4);
            this.txtShipVia.MaxLength = 20;
            this.txtShipVia.Name = "txtShipVia";
            this.txtShipVia.Size = new System.Drawing.Size(104, 21);
            this.txtShipVia.TabIndex = 0;
            this.txtShipVia.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtShipVia_EditorButtonClick);
            // 
            // txtFreight
            // 
            this.txtFreight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreight.Location = new System.Drawing.Point(230, 28);
            this.txtFreight.MaxLength = 20;
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Size = new System.Drawing.Size(384, 21);
            this.txtFreight.TabIndex = 3;
            // 
            // lblFOBPoint
            // 
            this.lblFOBPoint.Location = new System.Drawing.Point(6, 30);
            this.lblFOBPoint.Name = "lblFOBPoint";
            this.lblFOBPoint.Size = new System.Drawing.Size(104, 16);
            this.lblFOBPoint.TabIndex = 58;
            this.lblFOBPoint.Text = "FOB point/Freight:";
            // 
            // txtFOBPoint
            // 
            this.txtFOBPoint.Location = new System.Drawing.Point(118, 28);
            this.txtFOBPoint.MaxLength = 20;
            this.txtFOBPoint.Name = "txtFOBPoint";
            this.txtFOBPoint.Size = new System.Drawing.Size(104, 21);
            this.txtFOBPoint.TabIndex = 2;
            // 
            // lblShipVia
            // 
            this.lblShipVia.Location = new System.Drawing.Point(6, 6);
            this.lblShipVia.Name = "lblShipVia";
            this.lblShipVia.Size = new System.Drawing.Size(104, 16);
            this.lblShipVia.TabIndex = 57;
            this.lblShipVia.Text = "Ship Via:";
            // 
            // numExchangeRate
            // 
            this.numExchangeRate.Location = new System.Drawing.Point(230, 52);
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
            this.lblCurrency.Location = new System.Drawing.Point(6, 54);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(104, 16);
            this.lblCurrency.TabIndex = 56;
            this.lblCurrency.Text = "Currency/Rate:";
            // 
            // txtShipTo
            // 
            this.txtShipTo.AcceptsReturn = true;
            gridBagConstraint11.Anchor = Infragistics.Win.Layout.AnchorType.East;
            gridBagConstraint11.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint11.Insets.Bottom = 4;
            gridBagConstraint11.Insets.Left = 10;
            gridBagConstraint11.Insets.Right = 6;
            gridBagConstraint11.Insets.Top = 4;
            gridBagConstraint11.OriginX = 1;
            gridBagConstraint11.OriginY = 1;
            gridBagConstraint11.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtShipTo, gridBagConstraint11);
            this.txtShipTo.Location = new System.Drawing.Point(619, 120);
            this.txtShipTo.MaxLength = 255;
            this.txtShipTo.Multiline = true;
            this.txtShipTo.Name = "txtShipTo";
            this.ultraGB1.SetPreferredSize(this.txtShipTo, new System.Drawing.Size(348, 80));
            this.txtShipTo.Size = new System.Drawing.Size(605, 228);
            this.txtShipTo.TabIndex = 3;
            // 
            // txtAddrTo
            // 
            this.txtAddrTo.AcceptsReturn = true;
            gridBagConstraint12.Anchor = Infragistics.Win.Layout.AnchorType.West;
            gridBagConstraint12.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint12.Insets.Bottom = 4;
            gridBagConstraint12.Insets.Left = 8;
            gridBagConstraint12.Insets.Right = 4;
            gridBagConstraint12.Insets.Top = 4;
            gridBagConstraint12.OriginX = 0;
            gridBagConstraint12.OriginY = 1;
            gridBagConstraint12.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtAddrTo, gridBagConstraint12);
            this.txtAddrTo.Location = new System.Drawing.Point(8, 120);
            this.txtAddrTo.MaxLength = 255;
            this.txtAddrTo.Multiline = true;
            this.txtAddrTo.Name = "txtAddrTo";
            this.ultraGB1.SetPreferredSize(this.txtAddrTo, new System.Drawing.Size(340, 80));
            this.txtAddrTo.Size = new System.Drawing.Size(597, 228);
            this.txtAddrTo.TabIndex = 2;
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Controls.Add(this.cmdStore);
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
            gridBagConstraint13.Anchor = Infragistics.Win.Layout.AnchorType.NorthWest;
            gridBagConstraint13.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint13.Insets.Right = 2;
            gridBagConstraint13.Insets.Top = 2;
            gridBagConstraint13.OriginX = 0;
            gridBagConstraint13.OriginY = 0;
            gridBagConstraint13.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftTop, gridBagConstraint13);
            this.pnlLeftTop.Location = new System.Drawing.Point(0, 2);
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.ultraGB1.SetPreferredSize(this.pnlLeftTop, new System.Drawing.Size(200, 114));
            this.pnlLeftTop.Size = new System.Drawing.Size(607, 114);
            this.pnlLeftTop.TabIndex = 0;
            // 
            // cmdStore
            // 
            this.cmdStore.Location = new System.Drawing.Point(276, 90);
            this.cmdStore.Name = "cmdStore";
            this.cmdStore.Size = new System.Drawing.Size(75, 23);
            this.cmdStore.TabIndex = 32;
            this.cmdStore.Text = "Lookup";
            this.cmdStore.UseVisualStyleBackColor = true;
            // 
            // cmbSource
            // 
            this.cmbSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSource.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbSource.DropDownListWidth = -1;
            this.cmbSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbSource.Location = new System.Drawing.Point(502, 20);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.ReadOnly = true;
            this.cmbSource.Size = new System.Drawing.Size(104, 21);
            this.cmbSource.TabIndex = 2;
            this.cmbSource.TabStop = false;
            // 
            // lblSource
            // 
            this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSource.Location = new System.Drawing.Point(502, 4);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(104, 16);
            this.lblSource.TabIndex = 31;
            this.lblSource.Text = "Source:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = 0;
            editorButton4.Appearance = appearance5;
            editorButton4.Key = "FL";
            this.txtSupplier.ButtonsRight.Add(editorButton4);
            this.txtSupplier.ImageList = this.imgList;
            this.txtSupplier.Location = new System.Drawing.Point(390, 92);
            this.txtSupplier.MaxLength = 17;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(216, 21);
            this.txtSupplier.TabIndex = 6;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderDate.Location = new System.Drawing.Point(391, 48);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(104, 16);
            this.lblOrderDate.TabIndex = 27;
            this.lblOrderDate.Text = "Order Date:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplier.Location = new System.Drawing.Point(8, 96);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(375, 16);
            this.lblSupplier.TabIndex = 25;
            this.lblSupplier.Text = "Supplier:";
            // 
            // txtRequiredDate
            // 
            this.txtRequiredDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequiredDate.DateTime = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            this.txtRequiredDate.Location = new System.Drawing.Point(503, 64);
            this.txtRequiredDate.Name = "txtRequiredDate";
            this.txtRequiredDate.Nullable = false;
            this.txtRequiredDate.Size = new System.Drawing.Size(104, 21);
            this.txtRequiredDate.TabIndex = 5;
            this.txtRequiredDate.Value = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderDate.DateTime = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            this.txtOrderDate.Location = new System.Drawing.Point(391, 64);
            this.txtOrderDate.Name = "txtOrderDate";
            this.txtOrderDate.Nullable = false;
            this.txtOrderDate.Size = new System.Drawing.Size(104, 21);
            this.txtOrderDate.TabIndex = 4;
            this.txtOrderDate.Value = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            // 
            // lblRequiredDate
            // 
            this.lblRequiredDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequiredDate.Location = new System.Drawing.Point(503, 48);
            this.lblRequiredDate.Name = "lblRequiredDate";
            this.lblRequiredDate.Size = new System.Drawing.Size(100, 16);
            this.lblRequiredDate.TabIndex = 22;
            this.lblRequiredDate.Text = "Date Required";
            // 
            // lblSupplierDocNo
            // 
            this.lblSupplierDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierDocNo.Location = new System.Drawing.Point(8, 48);
            this.lblSupplierDocNo.Name = "lblSupplierDocNo";
            this.lblSupplierDocNo.Size = new System.Drawing.Size(375, 16);
            this.lblSupplierDocNo.TabIndex = 21;
            this.lblSupplierDocNo.Text = "Supplier Order No.";
            // 
            // txtSupplierDocNo
            // 
            this.txtSupplierDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierDocNo.Location = new System.Drawing.Point(8, 64);
            this.txtSupplierDocNo.MaxLength = 20;
            this.txtSupplierDocNo.Name = "txtSupplierDocNo";
            this.txtSupplierDocNo.Size = new System.Drawing.Size(375, 21);
            this.txtSupplierDocNo.TabIndex = 3;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbStatus.DropDownListWidth = -1;
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(391, 20);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = true;
            this.cmbStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbStatus.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(391, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(104, 16);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Text = "Order Status:";
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderNo.Location = new System.Drawing.Point(8, 4);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(375, 16);
            this.lblOrderNo.TabIndex = 17;
            this.lblOrderNo.Text = "Order No.:";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNo.Location = new System.Drawing.Point(8, 20);
            this.txtOrderNo.MaxLength = 14;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(375, 21);
            this.txtOrderNo.TabIndex = 0;
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Controls.Add(this.txtReference);
            this.pnlRightTop.Controls.Add(this.cmdStore2);
            this.pnlRightTop.Controls.Add(this.cmbType);
            this.pnlRightTop.Controls.Add(this.lblType);
            this.pnlRightTop.Controls.Add(this.txtDatePlaced);
            this.pnlRightTop.Controls.Add(this.lblDatePlaced);
            this.pnlRightTop.Controls.Add(this.cmbLocation);
            this.pnlRightTop.Controls.Add(this.lblLocation);
            this.pnlRightTop.Controls.Add(this.txtLocation);
            this.pnlRightTop.Controls.Add(this.cmbInvStatus);
            this.pnlRightTop.Controls.Add(this.cmbDelStatus);
            this.pnlRightTop.Controls.Add(this.lbltReference);
            this.pnlRightTop.Controls.Add(this.lblInvStatus);
            this.pnlRightTop.Controls.Add(this.lblShipStatus);
            gridBagConstraint14.Anchor = Infragistics.Win.Layout.AnchorType.NorthEast;
            gridBagConstraint14.Fill = Infragistics.Win.Layout.FillType.Horizontal;
            gridBagConstraint14.Insets.Left = 2;
            gridBagConstraint14.Insets.Top = 2;
            gridBagConstraint14.OriginX = 1;
            gridBagConstraint14.OriginY = 0;
            gridBagConstraint14.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightTop, gridBagConstraint14);
            this.pnlRightTop.Location = new System.Drawing.Point(611, 2);
            this.pnlRightTop.Name = "pnlRightTop";
            this.ultraGB1.SetPreferredSize(this.pnlRightTop, new System.Drawing.Size(200, 114));
            this.pnlRightTop.Size = new System.Drawing.Size(619, 114);
            this.pnlRightTop.TabIndex = 1;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReference.Location = new System.Drawing.Point(232, 20);
            this.txtReference.MaxLength = 30;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(381, 21);
            this.txtReference.TabIndex = 2;
            // 
            // cmdStore2
            // 
            this.cmdStore2.Location = new System.Drawing.Point(149, 92);
            this.cmdStore2.Name = "cmdStore2";
            this.cmdStore2.Size = new System.Drawing.Size(75, 23);
            this.cmdStore2.TabIndex = 61;
            this.cmdStore2.Text = "Lookup";
            this.cmdStore2.UseVisualStyleBackColor = true;
            // 
            // cmbType
            // 
            this.cmbType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(233, 54);
            this.cmbType.Name = "cmbType";
            this.cmbType.ReadOnly = true;
            this.cmbType.Size = new System.Drawing.Size(125, 21);
            this.cmbType.TabIndex = 60;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(230, 39);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(104, 16);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Transfer Type:";
            // 
            // txtDatePlaced
            // 
            this.txtDatePlaced.DateTime = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            this.txtDatePlaced.Location = new System.Drawing.Point(8, 64);
            this.txtDatePlaced.Name = "txtDatePlaced";
            this.txtDatePlaced.Size = new System.Drawing.Size(104, 21);
            this.txtDatePlaced.TabIndex = 3;
            this.txtDatePlaced.Value = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            // 
            // lblDatePlaced
            // 
            this.lblDatePlaced.Location = new System.Drawing.Point(8, 48);
            this.lblDatePlaced.Name = "lblDatePlaced";
            this.lblDatePlaced.Size = new System.Drawing.Size(104, 16);
            this.lblDatePlaced.TabIndex = 57;
            this.lblDatePlaced.Text = "Date Placed:";
            // 
            // cmbLocation
            // 
            this.cmbLocation.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbLocation.DropDownListWidth = -1;
            this.cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbLocation.Location = new System.Drawing.Point(120, 92);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(104, 21);
            this.cmbLocation.TabIndex = 4;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(8, 94);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(104, 16);
            this.lblLocation.TabIndex = 53;
            this.lblLocation.Text = "Ship To:";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = 0;
            editorButton5.Appearance = appearance7;
            editorButton5.Key = "FL";
            this.txtLocation.ButtonsRight.Add(editorButton5);
            this.txtLocation.ImageList = this.imgList;
            this.txtLocation.Location = new System.Drawing.Point(232, 92);
            this.txtLocation.MaxLength = 20;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(381, 21);
            this.txtLocation.TabIndex = 5;
            this.txtLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtLocation_EditorButtonClick);
            // 
            // cmbInvStatus
            // 
            this.cmbInvStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbInvStatus.DropDownListWidth = -1;
            this.cmbInvStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbInvStatus.Location = new System.Drawing.Point(120, 20);
            this.cmbInvStatus.Name = "cmbInvStatus";
            this.cmbInvStatus.ReadOnly = true;
            this.cmbInvStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbInvStatus.TabIndex = 1;
            // 
            // cmbDelStatus
            // 
            this.cmbDelStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbDelStatus.DropDownListWidth = -1;
            this.cmbDelStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDelStatus.Location = new System.Drawing.Point(8, 20);
            this.cmbDelStatus.Name = "cmbDelStatus";
            this.cmbDelStatus.ReadOnly = true;
            this.cmbDelStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbDelStatus.TabIndex = 0;
            // 
            // lbltReference
            // 
            this.lbltReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltReference.Location = new System.Drawing.Point(232, 4);
            this.lbltReference.Name = "lbltReference";
            this.lbltReference.Size = new System.Drawing.Size(381, 16);
            this.lbltReference.TabIndex = 28;
            this.lbltReference.Text = "Reference:";
            // 
            // lblInvStatus
            // 
            this.lblInvStatus.Location = new System.Drawing.Point(120, 4);
            this.lblInvStatus.Name = "lblInvStatus";
            this.lblInvStatus.Size = new System.Drawing.Size(104, 16);
            this.lblInvStatus.TabIndex = 24;
            this.lblInvStatus.Text = "Invoice Status";
            // 
            // lblShipStatus
            // 
            this.lblShipStatus.Location = new System.Drawing.Point(8, 4);
            this.lblShipStatus.Name = "lblShipStatus";
            this.lblShipStatus.Size = new System.Drawing.Size(104, 16);
            this.lblShipStatus.TabIndex = 23;
            this.lblShipStatus.Text = "Delivery Status:";
            // 
            // ultraTPC2
            // 
            this.ultraTPC2.Controls.Add(this.pnlItemGrid);
            this.ultraTPC2.Controls.Add(this.pnlItimView);
            this.ultraTPC2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPC2.Name = "ultraTPC2";
            this.ultraTPC2.Size = new System.Drawing.Size(1230, 480);
            // 
            // pnlItemGrid
            // 
            this.pnlItemGrid.Controls.Add(this.cmdExportItems);
            this.pnlItemGrid.Controls.Add(this.cmdImportItems);
            this.pnlItemGrid.Controls.Add(this.cmdformula);
            this.pnlItemGrid.Controls.Add(this.lblCostUpdateMethod);
            this.pnlItemGrid.Controls.Add(this.cmbCostUpdateMethod);
            this.pnlItemGrid.Controls.Add(this.cmdLable);
            this.pnlItemGrid.Controls.Add(this.chkPrnBarCode);
            this.pnlItemGrid.Controls.Add(this.cmdItemScan);
            this.pnlItemGrid.Controls.Add(this.lblQtyCommitted1);
            this.pnlItemGrid.Controls.Add(this.lblQtyOnHand1);
            this.pnlItemGrid.Controls.Add(this.lblQtyCommitted2);
            this.pnlItemGrid.Controls.Add(this.lblQtyOnHand2);
            this.pnlItemGrid.Controls.Add(this.cmdItemDel);
            this.pnlItemGrid.Controls.Add(this.cmdItemAdd);
            this.pnlItemGrid.Controls.Add(this.cmdItemEdit);
            this.pnlItemGrid.Controls.Add(this.ugItem);
            this.pnlItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemGrid.Location = new System.Drawing.Point(0, 32);
            this.pnlItemGrid.Name = "pnlItemGrid";
            this.pnlItemGrid.Size = new System.Drawing.Size(1230, 448);
            this.pnlItemGrid.TabIndex = 0;
            // 
            // cmdExportItems
            // 
            this.cmdExportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdExportItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdExportItems.Location = new System.Drawing.Point(599, 413);
            this.cmdExportItems.Name = "cmdExportItems";
            this.cmdExportItems.Size = new System.Drawing.Size(75, 23);
            this.cmdExportItems.TabIndex = 68;
            this.cmdExportItems.Text = "Export";
            this.cmdExportItems.Click += new System.EventHandler(this.cmdExportItems_Click);
            // 
            // cmdImportItems
            // 
            this.cmdImportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdImportItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdImportItems.Location = new System.Drawing.Point(512, 413);
            this.cmdImportItems.Name = "cmdImportItems";
            this.cmdImportItems.Size = new System.Drawing.Size(75, 23);
            this.cmdImportItems.TabIndex = 67;
            this.cmdImportItems.Text = "Import";
            this.cmdImportItems.Click += new System.EventHandler(this.cmdImportItems_Click);
            // 
            // cmdformula
            // 
            this.cmdformula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdformula.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdformula.Enabled = false;
            this.cmdformula.Location = new System.Drawing.Point(420, 413);
            this.cmdformula.Name = "cmdformula";
            this.cmdformula.Size = new System.Drawing.Size(81, 23);
            this.cmdformula.TabIndex = 66;
            this.cmdformula.Text = "Formula";
            this.cmdformula.Click += new System.EventHandler(this.cmdFormula_Click);
            // 
            // lblCostUpdateMethod
            // 
            this.lblCostUpdateMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCostUpdateMethod.AutoSize = true;
            this.lblCostUpdateMethod.Location = new System.Drawing.Point(701, 418);
            this.lblCostUpdateMethod.Name = "lblCostUpdateMethod";
            this.lblCostUpdateMethod.Size = new System.Drawing.Size(129, 14);
            this.lblCostUpdateMethod.TabIndex = 65;
            this.lblCostUpdateMethod.Text = "Cost distribution method:";
            // 
            // cmbCostUpdateMethod
            // 
            this.cmbCostUpdateMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCostUpdateMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCostUpdateMethod.Location = new System.Drawing.Point(837, 413);
            this.cmbCostUpdateMethod.Name = "cmbCostUpdateMethod";
            this.cmbCostUpdateMethod.Size = new System.Drawing.Size(163, 21);
            this.cmbCostUpdateMethod.TabIndex = 64;
            // 
            // cmdLable
            // 
            this.cmdLable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdLable.Location = new System.Drawing.Point(332, 413);
            this.cmdLable.Name = "cmdLable";
            this.cmdLable.Size = new System.Drawing.Size(81, 23);
            this.cmdLable.TabIndex = 63;
            this.cmdLable.Text = "Label";
            this.cmdLable.Click += new System.EventHandler(this.cmdLable_Click);
            // 
            // chkPrnBarCode
            // 
            this.chkPrnBarCode.AutoSize = true;
            this.chkPrnBarCode.Location = new System.Drawing.Point(462, 280);
            this.chkPrnBarCode.Name = "chkPrnBarCode";
            this.chkPrnBarCode.Size = new System.Drawing.Size(76, 17);
            this.chkPrnBarCode.TabIndex = 62;
            this.chkPrnBarCode.Text = "&Print Label";
            this.chkPrnBarCode.UseVisualStyleBackColor = true;
            this.chkPrnBarCode.Visible = false;
            this.chkPrnBarCode.CheckedChanged += new System.EventHandler(this.chkPrnBarCode_CheckedChanged);
            // 
            // cmdItemScan
            // 
            this.cmdItemScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemScan.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdItemScan.Location = new System.Drawing.Point(245, 413);
            this.cmdItemScan.Name = "cmdItemScan";
            this.cmdItemScan.Size = new System.Drawing.Size(81, 23);
            this.cmdItemScan.TabIndex = 4;
            this.cmdItemScan.Text = "Quick Scan";
            this.cmdItemScan.Click += new System.EventHandler(this.cmdItemScan_Click);
            // 
            // lblQtyCommitted1
            // 
            this.lblQtyCommitted1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyCommitted1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCommitted1.Location = new System.Drawing.Point(1140, 425);
            this.lblQtyCommitted1.Name = "lblQtyCommitted1";
            this.lblQtyCommitted1.Size = new System.Drawing.Size(84, 16);
            this.lblQtyCommitted1.TabIndex = 6;
            this.lblQtyCommitted1.Text = "0";
            this.lblQtyCommitted1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyOnHand1
            // 
            this.lblQtyOnHand1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyOnHand1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyOnHand1.Location = new System.Drawing.Point(1052, 425);
            this.lblQtyOnHand1.Name = "lblQtyOnHand1";
            this.lblQtyOnHand1.Size = new System.Drawing.Size(84, 16);
            this.lblQtyOnHand1.TabIndex = 5;
            this.lblQtyOnHand1.Text = "0";
            this.lblQtyOnHand1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyCommitted2
            // 
            this.lblQtyCommitted2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyCommitted2.Location = new System.Drawing.Point(1140, 409);
            this.lblQtyCommitted2.Name = "lblQtyCommitted2";
            this.lblQtyCommitted2.Size = new System.Drawing.Size(84, 16);
            this.lblQtyCommitted2.TabIndex = 34;
            this.lblQtyCommitted2.Text = "Qty Committed:";
            // 
            // lblQtyOnHand2
            // 
            this.lblQtyOnHand2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyOnHand2.Location = new System.Drawing.Point(1052, 409);
            this.lblQtyOnHand2.Name = "lblQtyOnHand2";
            this.lblQtyOnHand2.Size = new System.Drawing.Size(84, 16);
            this.lblQtyOnHand2.TabIndex = 33;
            this.lblQtyOnHand2.Text = "Qty. On Hand";
            // 
            // cmdItemDel
            // 
            this.cmdItemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdItemDel.Location = new System.Drawing.Point(167, 413);
            this.cmdItemDel.Name = "cmdItemDel";
            this.cmdItemDel.Size = new System.Drawing.Size(72, 23);
            this.cmdItemDel.TabIndex = 3;
            this.cmdItemDel.Text = "Delete";
            this.cmdItemDel.Click += new System.EventHandler(this.cmdItemDel_Click);
            // 
            // cmdItemAdd
            // 
            this.cmdItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdItemAdd.Location = new System.Drawing.Point(8, 413);
            this.cmdItemAdd.Name = "cmdItemAdd";
            this.cmdItemAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdItemAdd.TabIndex = 1;
            this.cmdItemAdd.Text = "Add";
            this.cmdItemAdd.Click += new System.EventHandler(this.cmdItemAdd_Click);
            // 
            // cmdItemEdit
            // 
            this.cmdItemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdItemEdit.Location = new System.Drawing.Point(89, 413);
            this.cmdItemEdit.Name = "cmdItemEdit";
            this.cmdItemEdit.Size = new System.Drawing.Size(72, 23);
            this.cmdItemEdit.TabIndex = 2;
            this.cmdItemEdit.Text = "Edit";
            this.cmdItemEdit.Click += new System.EventHandler(this.cmdItemEdit_Click);
            // 
            // ugItem
            // 
            this.ugItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugItem.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance114.BackColor = System.Drawing.Color.White;
            this.ugItem.DisplayLayout.Appearance = appearance114;
            this.ugItem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance134.BackColor = System.Drawing.Color.Transparent;
            this.ugItem.DisplayLayout.Override.CardAreaAppearance = appearance134;
            this.ugItem.DisplayLayout.Override.CellPadding = 3;
            appearance136.TextHAlignAsString = "Left";
            this.ugItem.DisplayLayout.Override.HeaderAppearance = appearance136;
            appearance8.BorderColor = System.Drawing.Color.LightGray;
            appearance8.TextVAlignAsString = "Middle";
            this.ugItem.DisplayLayout.Override.RowAppearance = appearance8;
            appearance6.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance6.BorderColor = System.Drawing.Color.Black;
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.ugItem.DisplayLayout.Override.SelectedRowAppearance = appearance6;
            this.ugItem.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugItem.Location = new System.Drawing.Point(8, 6);
            this.ugItem.Name = "ugItem";
            this.ugItem.Size = new System.Drawing.Size(1216, 393);
            this.ugItem.TabIndex = 0;
            this.ugItem.AfterCellActivate += new System.EventHandler(this.ugItem_AfterCellActivate);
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
            this.pnlItimView.Size = new System.Drawing.Size(1230, 32);
            this.pnlItimView.TabIndex = 1;
            // 
            // ultraTPC3
            // 
            this.ultraTPC3.Controls.Add(this.pnlChargeGrid);
            this.ultraTPC3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPC3.Name = "ultraTPC3";
            this.ultraTPC3.Size = new System.Drawing.Size(1230, 480);
            // 
            // pnlChargeGrid
            // 
            this.pnlChargeGrid.Controls.Add(this.txtPostingComment);
            this.pnlChargeGrid.Controls.Add(this.lblPostingComment);
            this.pnlChargeGrid.Controls.Add(this.txtSupplierDelDate);
            this.pnlChargeGrid.Controls.Add(this.lblSupplierDelDate);
            this.pnlChargeGrid.Controls.Add(this.lblSupplierDelNo);
            this.pnlChargeGrid.Controls.Add(this.txtSupplierDelNo);
            this.pnlChargeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargeGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlChargeGrid.Name = "pnlChargeGrid";
            this.pnlChargeGrid.Size = new System.Drawing.Size(1230, 480);
            this.pnlChargeGrid.TabIndex = 0;
            // 
            // txtPostingComment
            // 
            this.txtPostingComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostingComment.Location = new System.Drawing.Point(136, 52);
            this.txtPostingComment.MaxLength = 255;
            this.txtPostingComment.Name = "txtPostingComment";
            this.txtPostingComment.Size = new System.Drawing.Size(1088, 21);
            this.txtPostingComment.TabIndex = 2;
            // 
            // lblPostingComment
            // 
            this.lblPostingComment.Location = new System.Drawing.Point(8, 54);
            this.lblPostingComment.Name = "lblPostingComment";
            this.lblPostingComment.Size = new System.Drawing.Size(120, 16);
            this.lblPostingComment.TabIndex = 56;
            this.lblPostingComment.Text = "Comment:";
            // 
            // txtSupplierDelDate
            // 
            this.txtSupplierDelDate.DateTime = new System.DateTime(2004, 12, 10, 0, 0, 0, 0);
            this.txtSupplierDelDate.Location = new System.Drawing.Point(136, 24);
            this.txtSupplierDelDate.Name = "txtSupplierDelDate";
            this.txtSupplierDelDate.Size = new System.Drawing.Size(104, 21);
            this.txtSupplierDelDate.TabIndex = 1;
            this.txtSupplierDelDate.Value = new System.DateTime(2004, 12, 10, 0, 0, 0, 0);
            // 
            // lblSupplierDelDate
            // 
            this.lblSupplierDelDate.Location = new System.Drawing.Point(136, 8);
            this.lblSupplierDelDate.Name = "lblSupplierDelDate";
            this.lblSupplierDelDate.Size = new System.Drawing.Size(104, 16);
            this.lblSupplierDelDate.TabIndex = 54;
            this.lblSupplierDelDate.Text = "Delivery Date";
            // 
            // lblSupplierDelNo
            // 
            this.lblSupplierDelNo.Location = new System.Drawing.Point(8, 8);
            this.lblSupplierDelNo.Name = "lblSupplierDelNo";
            this.lblSupplierDelNo.Size = new System.Drawing.Size(120, 16);
            this.lblSupplierDelNo.TabIndex = 53;
            this.lblSupplierDelNo.Text = "Delivery No.:";
            // 
            // txtSupplierDelNo
            // 
            this.txtSupplierDelNo.Location = new System.Drawing.Point(8, 24);
            this.txtSupplierDelNo.MaxLength = 20;
            this.txtSupplierDelNo.Name = "txtSupplierDelNo";
            this.txtSupplierDelNo.Size = new System.Drawing.Size(120, 21);
            this.txtSupplierDelNo.TabIndex = 0;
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
            this.pnlBody.Size = new System.Drawing.Size(1240, 507);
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
            this.ultraTC.Location = new System.Drawing.Point(4, 4);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(1232, 501);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelTrapezoid;
            this.ultraTC.TabIndex = 0;
            ultraTab.Key = "HD";
            ultraTab.TabPage = this.ultraTPC1;
            ultraTab.Text = "Header";
            ultraTab1.Key = "IT";
            ultraTab1.TabPage = this.ultraTPC2;
            ultraTab1.Text = "Items";
            ultraTab2.Key = "PS";
            ultraTab2.TabPage = this.ultraTPC3;
            ultraTab2.Text = "Posting";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab,
            ultraTab1,
            ultraTab2});
            this.ultraTC.TabStop = false;
            this.ultraTC.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTC_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1230, 480);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlTotal);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(8, 658);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1240, 36);
            this.pnlBottom.TabIndex = 7;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal.Controls.Add(this.lblTotal);
            this.pnlTotal.Controls.Add(this.numTotal);
            this.pnlTotal.Location = new System.Drawing.Point(4, 2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(1232, 32);
            this.pnlTotal.TabIndex = 7;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Location = new System.Drawing.Point(1052, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(68, 16);
            this.lblTotal.TabIndex = 58;
            this.lblTotal.Text = "Total:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTotal
            // 
            this.numTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTotal.Location = new System.Drawing.Point(1124, 4);
            this.numTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTotal.Name = "numTotal";
            this.numTotal.PromptChar = ' ';
            this.numTotal.ReadOnly = true;
            this.numTotal.Size = new System.Drawing.Size(100, 21);
            this.numTotal.TabIndex = 2;
            this.numTotal.TabStop = false;
            // 
            // ultraGB1
            // 
            this.ultraGB1.ContainerControl = this.ultraTPC1;
            // 
            // frmOrderDelCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1256, 702);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(740, 460);
            this.Name = "frmOrderDelCard";
            this.Text = "Receive Order Card";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrderDelCard_FormClosing);
            this.Load += new System.EventHandler(this.frmOrderDelCard_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExchangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).EndInit();
            this.pnlLeftTop.ResumeLayout(false);
            this.pnlLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlRightTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePlaced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelStatus)).EndInit();
            this.ultraTPC2.ResumeLayout(false);
            this.pnlItemGrid.ResumeLayout(false);
            this.pnlItemGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCostUpdateMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).EndInit();
            this.ultraTPC3.ResumeLayout(false);
            this.pnlChargeGrid.ResumeLayout(false);
            this.pnlChargeGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostingComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelNo)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGB1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
