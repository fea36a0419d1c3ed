/*
 * Read-only card window for one posted receipt or shipment. The constructor builds the ribbon
 * tools, creates the receipt business object and binds the item grid to its "Receipt.ReceiptEntry"
 * list. InitRecord loads a record by id and fills the header controls, the currency formats and
 * the cost visibility. The toolbar, grid and editor-button handlers then work on that loaded
 * record (CBOE): they open related cards, the serial-number and invoice-line dialogs, print, or
 * complete the receipt. The child dialogs are created on first use, reused afterwards, and
 * disposed with the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP
{
	/// <summary>
	/// Summary description for frmReceiptCard.
	/// </summary>
	public class frmReceiptCard : frmBaseCard
	{
		/// <summary>
		/// Set during a View load from the order type and the session config; when false, cost
		/// columns and the total are disabled and greyed.
		/// </summary>
		private bool _canViewCost;

		#region Constructor & Deconstructor

		/// <summary>
		/// Creates the tools, value lists and grid binding, and creates BO before anything reads
		/// this.BO, so the order of these blocks matters.
		/// </summary>
		public frmReceiptCard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			AssignLabel();

			base.SuspendLayout();
			txtLocation.ButtonsRight["FL"].Visible = false;

			ugItem.DrawFilter = new NoFocusRectDrawFilter();
			_toolBar.ImageListSmall = imgList;

			// Builds the shared ribbon that the lines below look up by key ("HOME" tab, "FUNC"
			// group, "FUNCTION", "PRINT", "ENABLE", "DISABLE"), so it has to run before any of
			// them.
			MenuManager.CreateOrderToolBarMenu(_toolBar);

			#region Things to add to base menu

			// insert HOME button
			this.tbbOrder = new ButtonTool("HOME");
			// The tool key "HOME" is the same string as the ribbon tab key but belongs to the
			// tools collection. ToolbarClicked maps this key to opening the source order.
			this.tbbOrder.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyInMenus;
			this.tbbOrder.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Purchase_4_48;
			this.tbbOrder.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Purchase_3_24;
			this.tbbOrder.SharedProps.Caption = AppResource.LBL_ORDER;
			_toolBar.Tools.Add(tbbOrder);
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("HOME");
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["HOME"].InstanceProps.IsFirstInGroup = true;

			this.tbbInvoice = new ButtonTool("INVOICE");
			this.tbbInvoice.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
			this.tbbInvoice.SharedProps.Caption = AppResource.LBL_INVOICING;
			this.tbbInvoice.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Receipt_detail_3_48;
			this.tbbInvoice.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Receipt_detail_3_24;
			_toolBar.Tools.Add(tbbInvoice);
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("INVOICE");
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["INVOICE"].InstanceProps.IsFirstInGroup = true;

			// "FUNCTION" is a popup menu from the shared ribbon; Complete and Undo Delete are hung
			// under it below, and InitRecordControl shows it only for open receipts.
			this.tbpFunction = (PopupMenuTool) _toolBar.Tools["FUNCTION"];
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["FUNCTION"].InstanceProps.IsFirstInGroup = true;

			_toolBar.Tools["PRINT"].SharedProps.Visible = true;

			// The ENABLE/DISABLE state tools are reused as show/hide comment toggles. DISABLE
			// starts checked, so ExtCommentEnabled, which reads ENABLE, is false at start and
			// comment previews start hidden.
			StateButtonTool tool = ((StateButtonTool)_toolBar.Tools["ENABLE"]);
			tool.SharedProps.Visible = true;
			tool.SharedProps.Caption = AppResource.LBL_SHOW_COMMENTS;

			tool = ((StateButtonTool)_toolBar.Tools["DISABLE"]);
			tool.SharedProps.Visible = true;
			tool.SharedProps.Caption = AppResource.LBL_HIDE_COMMENTS;
			tool.Checked = true;

			this.tbbFuncComplete = new ButtonTool("FCOMPLETE");
			this.tbbFuncComplete.SharedProps.Caption = AppResource.LBL_COMPLETE;
			_toolBar.Tools.Add(tbbFuncComplete);
			this.tbpFunction.Tools.AddTool("FCOMPLETE");
			// Undo Delete is added but kept invisible, and ToolbarClicked has no case of its own
			// for its key.
			this.tbbFuncUndoDel = new ButtonTool("FUNDODEL");
			this.tbbFuncUndoDel.SharedProps.Caption = AppResource.LBL_UNDO_DEL;
			this.tbbFuncUndoDel.SharedProps.Visible = false;
			_toolBar.Tools.Add(tbbFuncUndoDel);
			this.tbpFunction.Tools.AddTool("FUNDODEL");

			#endregion

			// Collapses the strip above the item grid so the grid panel fills the Items tab.
			pnlItimView.Height = 0;

			base.ResumeLayout();

			// Every later step (value lists, binding, admin check) reads this object, so it has to
			// exist from here on.
			this.BO = Global.BRule.Activator.CreateReceipt();

			tbbFuncComplete.SharedProps.Enabled = this.BO.BRule.Login.IsAdmin;

			// Fills the status and location-type combos from option text held in the session.
			// InitRecordControl later sets these combos by integer value, so they must be filled
			// before a record is shown.
			FormHelper.StringToValueListCollection(cmbStatus.Items, this.BO.BRule.Session.TextApp["TBL_RECEIPT_STATUS_OPTION"]);
			FormHelper.StringToValueListCollection(cmbLocation.Items, this.BO.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION"]);

			// The ITEM and ENTRY value lists are created here and attached in
			// ugItem_InitializeLayout to the ItemType and EntryType columns, which then show text
			// instead of raw numbers.
			ugItem.DisplayLayout.ValueLists.Add("ITEM");
			ugItem.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((SessionRMS)this.BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);

			ugItem.DisplayLayout.ValueLists.Add("ENTRY");
			ugItem.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["ENTRY"].ValueListItems, this.BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);

			// The currency manager and the grid binding use the same storage object and data
			// member, so both follow the same receipt-entry list.
			_cmItem = (CurrencyManager) this.BindingContext[this.BO.Storage, "Receipt.ReceiptEntry"];
			ugItem.SetDataBinding(this.BO.Storage, "Receipt.ReceiptEntry");
		}

		/// <summary>
		/// Localised captions. Names with a leading "&amp;" get an Alt mnemonic on the next
		/// character.
		/// </summary>
		private void AssignLabel()
		{
			this.ultraTC.Tabs[0].Text = AppResource.INVOICES_TAB_CAPTION1;
			this.ultraTC.Tabs[1].Text = AppResource.INVOICES_TAB_CAPTION2;
			this.lblOrderNo.Text				= "&" + AppResource.LBL_ORDER_DELIVERY_NO + ":";
			this.lblDatePosted.Text				= "&" + AppResource.COL_DATE_POSTED + ":";
			this.lblStatus.Text					= AppResource.LBL_STATUS + ":";
			this.lbltReference.Text				= AppResource.COL_REF;
			this.lblSupplierDelNo.Text			= AppResource.LBL_SUPP_DELIVERY_NO + ":";
			this.lblSupplierDelDate.Text		= AppResource.LBL_DELIVERY_DATE + ":";
			this.lblSupplierDocNo.Text			= AppResource.LBL_SUPP_ORDER_NO + ":";
			this.lblPurchaser.Text				= AppResource.MERCH_PURCHASERS + ":";
			this.lbltRequisitioner.Text			= AppResource.ORDERCARD_LBL_REQUISITIONER + ":";
			this.lblShipVia.Text				= AppResource.LBL_SHIP_VIA + ":";
			this.lblFOBPoint.Text				= AppResource.ORDERCARD_LBL_FOB + ":";
			this.lblComment.Text				= AppResource.INVOICE_LBL_COMMENT + ":";
			this.lblCurrency.Text				= AppResource.LBL_TENDER_CURRENCY + ":";
			this.lblTotal.Text					= AppResource.LBL_TOTAL + ":";
			this.lblLineDiscount2.Text			= AppResource.INVOICEITEMCARD_LBL_LINEDIS + ":";
			this.lblQtyItemITD2.Text			= AppResource.LBL_QTY_ITD + ":";
		}

		/// <summary>
		/// Besides the designer container, disposes the two child dialogs that are created on first
		/// use and kept for reuse.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if( _formSerialCard != null )
				{
					_formSerialCard.Dispose();
					_formSerialCard = null;
				}
				if( _formInvEntries != null )
				{
					_formInvEntries.Dispose();
					_formInvEntries = null;
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiptCard));
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint7 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlLeftBot = new System.Windows.Forms.Panel();
            this.txtPurchaser2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPurchaser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.lbltRequisitioner = new System.Windows.Forms.Label();
            this.txtRequisitioner = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPurchaser = new System.Windows.Forms.Label();
            this.pnlRightBot = new System.Windows.Forms.Panel();
            this.txtShipVia2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtShipVia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFreight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFOBPoint = new System.Windows.Forms.Label();
            this.txtFOBPoint = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblShipVia = new System.Windows.Forms.Label();
            this.txtShipTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddrTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlLeftTop = new System.Windows.Forms.Panel();
            this.cmbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.txtDatePosted = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDatePosted = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.txtOrderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSupplierDelNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSupplierDelDate = new System.Windows.Forms.Label();
            this.txtSupplierDelDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblSupplierDelNo = new System.Windows.Forms.Label();
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.cmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbltReference = new System.Windows.Forms.Label();
            this.txtSupplierDocNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSupplierDocNo = new System.Windows.Forms.Label();
            this.ultraTPC2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlItemGrid = new System.Windows.Forms.Panel();
            this.lblQtyItemITD1 = new System.Windows.Forms.Label();
            this.lblQtyItemITD2 = new System.Windows.Forms.Label();
            this.lblLineDiscount1 = new System.Windows.Forms.Label();
            this.lblLineDiscount2 = new System.Windows.Forms.Label();
            this.ugItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlItimView = new System.Windows.Forms.Panel();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtCurrency = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaser2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequisitioner)).BeginInit();
            this.pnlRightBot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).BeginInit();
            this.pnlLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelDate)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).BeginInit();
            this.ultraTPC2.SuspendLayout();
            this.pnlItemGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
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
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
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
            this.ultraTPC1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTPC1.Name = "ultraTPC1";
            this.ultraTPC1.Size = new System.Drawing.Size(730, 278);
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.txtComment);
            this.pnlComment.Controls.Add(this.lblComment);
            gridBagConstraint1.Anchor = Infragistics.Win.Layout.AnchorType.Center;
            gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint1.Insets.Bottom = 2;
            gridBagConstraint1.OriginX = 0;
            gridBagConstraint1.OriginY = 3;
            gridBagConstraint1.SpanX = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlComment, gridBagConstraint1);
            this.pnlComment.Location = new System.Drawing.Point(0, 248);
            this.pnlComment.Name = "pnlComment";
            this.ultraGB1.SetPreferredSize(this.pnlComment, new System.Drawing.Size(200, 28));
            this.pnlComment.Size = new System.Drawing.Size(730, 28);
            this.pnlComment.TabIndex = 6;
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(120, 4);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = true;
            this.txtComment.Size = new System.Drawing.Size(604, 21);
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
            this.pnlLeftBot.Controls.Add(this.txtPurchaser2);
            this.pnlLeftBot.Controls.Add(this.txtPurchaser);
            this.pnlLeftBot.Controls.Add(this.lbltRequisitioner);
            this.pnlLeftBot.Controls.Add(this.txtRequisitioner);
            this.pnlLeftBot.Controls.Add(this.lblPurchaser);
            gridBagConstraint2.Anchor = Infragistics.Win.Layout.AnchorType.West;
            gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint2.Insets.Right = 2;
            gridBagConstraint2.OriginX = 0;
            gridBagConstraint2.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftBot, gridBagConstraint2);
            this.pnlLeftBot.Location = new System.Drawing.Point(0, 198);
            this.pnlLeftBot.Name = "pnlLeftBot";
            this.ultraGB1.SetPreferredSize(this.pnlLeftBot, new System.Drawing.Size(200, 50));
            this.pnlLeftBot.Size = new System.Drawing.Size(357, 50);
            this.pnlLeftBot.TabIndex = 4;
            // 
            // txtPurchaser2
            // 
            this.txtPurchaser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPurchaser2.Location = new System.Drawing.Point(232, 4);
            this.txtPurchaser2.MaxLength = 50;
            this.txtPurchaser2.Name = "txtPurchaser2";
            this.txtPurchaser2.ReadOnly = true;
            this.txtPurchaser2.Size = new System.Drawing.Size(124, 21);
            this.txtPurchaser2.TabIndex = 1;
            this.txtPurchaser2.TabStop = false;
            // 
            // txtPurchaser
            // 
            appearance3.Image = ((object)(0));
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "FL";
            this.txtPurchaser.ButtonsRight.Add(editorButton1);
            this.txtPurchaser.ImageList = this.imgList;
            this.txtPurchaser.Location = new System.Drawing.Point(120, 4);
            this.txtPurchaser.MaxLength = 20;
            this.txtPurchaser.Name = "txtPurchaser";
            this.txtPurchaser.ReadOnly = true;
            this.txtPurchaser.Size = new System.Drawing.Size(104, 21);
            this.txtPurchaser.TabIndex = 0;
            this.txtPurchaser.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaser_EditorButtonClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            // 
            // lbltRequisitioner
            // 
            this.lbltRequisitioner.Location = new System.Drawing.Point(8, 30);
            this.lbltRequisitioner.Name = "lbltRequisitioner";
            this.lbltRequisitioner.Size = new System.Drawing.Size(105, 16);
            this.lbltRequisitioner.TabIndex = 49;
            this.lbltRequisitioner.Text = "Requisitioner:";
            // 
            // txtRequisitioner
            // 
            this.txtRequisitioner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequisitioner.Location = new System.Drawing.Point(120, 28);
            this.txtRequisitioner.MaxLength = 20;
            this.txtRequisitioner.Name = "txtRequisitioner";
            this.txtRequisitioner.ReadOnly = true;
            this.txtRequisitioner.Size = new System.Drawing.Size(236, 21);
            this.txtRequisitioner.TabIndex = 2;
            // 
            // lblPurchaser
            // 
            this.lblPurchaser.Location = new System.Drawing.Point(8, 6);
            this.lblPurchaser.Name = "lblPurchaser";
            this.lblPurchaser.Size = new System.Drawing.Size(104, 16);
            this.lblPurchaser.TabIndex = 46;
            this.lblPurchaser.Text = "Purchasers:";
            // 
            // pnlRightBot
            // 
            this.pnlRightBot.Controls.Add(this.txtShipVia2);
            this.pnlRightBot.Controls.Add(this.txtShipVia);
            this.pnlRightBot.Controls.Add(this.txtFreight);
            this.pnlRightBot.Controls.Add(this.lblFOBPoint);
            this.pnlRightBot.Controls.Add(this.txtFOBPoint);
            this.pnlRightBot.Controls.Add(this.lblShipVia);
            gridBagConstraint3.Anchor = Infragistics.Win.Layout.AnchorType.East;
            gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint3.Insets.Left = 2;
            gridBagConstraint3.OriginX = 1;
            gridBagConstraint3.OriginY = 2;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightBot, gridBagConstraint3);
            this.pnlRightBot.Location = new System.Drawing.Point(361, 198);
            this.pnlRightBot.Name = "pnlRightBot";
            this.ultraGB1.SetPreferredSize(this.pnlRightBot, new System.Drawing.Size(200, 50));
            this.pnlRightBot.Size = new System.Drawing.Size(369, 50);
            this.pnlRightBot.TabIndex = 5;
            // 
            // txtShipVia2
            // 
            this.txtShipVia2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShipVia2.Location = new System.Drawing.Point(232, 4);
            this.txtShipVia2.MaxLength = 50;
            this.txtShipVia2.Name = "txtShipVia2";
            this.txtShipVia2.ReadOnly = true;
            this.txtShipVia2.Size = new System.Drawing.Size(132, 21);
            this.txtShipVia2.TabIndex = 1;
            this.txtShipVia2.TabStop = false;
            // 
            // txtShipVia
            // 
            appearance4.Image = ((object)(0));
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "FL";
            this.txtShipVia.ButtonsRight.Add(editorButton2);
            this.txtShipVia.ImageList = this.imgList;
            this.txtShipVia.Location = new System.Drawing.Point(120, 4);
            this.txtShipVia.MaxLength = 20;
            this.txtShipVia.Name = "txtShipVia";
            this.txtShipVia.ReadOnly = true;
            this.txtShipVia.Size = new System.Drawing.Size(104, 21);
            this.txtShipVia.TabIndex = 0;
            this.txtShipVia.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtShipVia_EditorButtonClick);
            // 
            // txtFreight
            // 
            this.txtFreight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreight.Location = new System.Drawing.Point(232, 28);
            this.txtFreight.MaxLength = 20;
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.ReadOnly = true;
            this.txtFreight.Size = new System.Drawing.Size(132, 21);
            this.txtFreight.TabIndex = 3;
            // 
            // lblFOBPoint
            // 
            this.lblFOBPoint.Location = new System.Drawing.Point(8, 30);
            this.lblFOBPoint.Name = "lblFOBPoint";
            this.lblFOBPoint.Size = new System.Drawing.Size(104, 16);
            this.lblFOBPoint.TabIndex = 49;
            this.lblFOBPoint.Text = "FOB point/Freight:";
            // 
            // txtFOBPoint
            // 
            this.txtFOBPoint.Location = new System.Drawing.Point(120, 28);
            this.txtFOBPoint.MaxLength = 20;
            this.txtFOBPoint.Name = "txtFOBPoint";
            this.txtFOBPoint.ReadOnly = true;
            this.txtFOBPoint.Size = new System.Drawing.Size(104, 21);
            this.txtFOBPoint.TabIndex = 2;
            // 
            // lblShipVia
            // 
            this.lblShipVia.Location = new System.Drawing.Point(8, 6);
            this.lblShipVia.Name = "lblShipVia";
            this.lblShipVia.Size = new System.Drawing.Size(104, 16);
            this.lblShipVia.TabIndex = 46;
            this.lblShipVia.Text = "Ship Via:";
            // 
            // txtShipTo
            // 
            this.txtShipTo.AcceptsReturn = true;
            gridBagConstraint4.Anchor = Infragistics.Win.Layout.AnchorType.East;
            gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Vertical;
            gridBagConstraint4.Insets.Bottom = 4;
            gridBagConstraint4.Insets.Left = 10;
            gridBagConstraint4.Insets.Right = 6;
            gridBagConstraint4.Insets.Top = 4;
            gridBagConstraint4.OriginX = 1;
            gridBagConstraint4.OriginY = 1;
            gridBagConstraint4.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtShipTo, gridBagConstraint4);
            this.txtShipTo.Location = new System.Drawing.Point(369, 120);
            this.txtShipTo.MaxLength = 255;
            this.txtShipTo.Multiline = true;
            this.txtShipTo.Name = "txtShipTo";
            this.ultraGB1.SetPreferredSize(this.txtShipTo, new System.Drawing.Size(348, 80));
            this.txtShipTo.ReadOnly = true;
            this.txtShipTo.Size = new System.Drawing.Size(355, 74);
            this.txtShipTo.TabIndex = 3;
            // 
            // txtAddrTo
            // 
            this.txtAddrTo.AcceptsReturn = true;
            gridBagConstraint5.Anchor = Infragistics.Win.Layout.AnchorType.West;
            gridBagConstraint5.Fill = Infragistics.Win.Layout.FillType.Vertical;
            gridBagConstraint5.Insets.Bottom = 4;
            gridBagConstraint5.Insets.Left = 8;
            gridBagConstraint5.Insets.Right = 4;
            gridBagConstraint5.Insets.Top = 4;
            gridBagConstraint5.OriginX = 0;
            gridBagConstraint5.OriginY = 1;
            gridBagConstraint5.WeightY = 1F;
            this.ultraGB1.SetGridBagConstraint(this.txtAddrTo, gridBagConstraint5);
            this.txtAddrTo.Location = new System.Drawing.Point(8, 120);
            this.txtAddrTo.MaxLength = 255;
            this.txtAddrTo.Multiline = true;
            this.txtAddrTo.Name = "txtAddrTo";
            this.ultraGB1.SetPreferredSize(this.txtAddrTo, new System.Drawing.Size(340, 80));
            this.txtAddrTo.ReadOnly = true;
            this.txtAddrTo.Size = new System.Drawing.Size(347, 74);
            this.txtAddrTo.TabIndex = 2;
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Controls.Add(this.cmbStatus);
            this.pnlLeftTop.Controls.Add(this.lblStatus);
            this.pnlLeftTop.Controls.Add(this.txtSupplier);
            this.pnlLeftTop.Controls.Add(this.lblSupplier);
            this.pnlLeftTop.Controls.Add(this.txtDatePosted);
            this.pnlLeftTop.Controls.Add(this.lblDatePosted);
            this.pnlLeftTop.Controls.Add(this.lblOrderNo);
            this.pnlLeftTop.Controls.Add(this.txtOrderNo);
            this.pnlLeftTop.Controls.Add(this.txtSupplierDelNo);
            this.pnlLeftTop.Controls.Add(this.lblSupplierDelDate);
            this.pnlLeftTop.Controls.Add(this.txtSupplierDelDate);
            this.pnlLeftTop.Controls.Add(this.lblSupplierDelNo);
            gridBagConstraint6.Anchor = Infragistics.Win.Layout.AnchorType.NorthWest;
            gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint6.Insets.Right = 2;
            gridBagConstraint6.Insets.Top = 2;
            gridBagConstraint6.OriginX = 0;
            gridBagConstraint6.OriginY = 0;
            gridBagConstraint6.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlLeftTop, gridBagConstraint6);
            this.pnlLeftTop.Location = new System.Drawing.Point(0, 2);
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.ultraGB1.SetPreferredSize(this.pnlLeftTop, new System.Drawing.Size(200, 114));
            this.pnlLeftTop.Size = new System.Drawing.Size(357, 114);
            this.pnlLeftTop.TabIndex = 0;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbStatus.DropDownListWidth = -1;
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(252, 20);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = true;
            this.cmbStatus.Size = new System.Drawing.Size(104, 21);
            this.cmbStatus.TabIndex = 2;
            this.cmbStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(252, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(104, 16);
            this.lblStatus.TabIndex = 29;
            this.lblStatus.Text = "Status:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = ((object)(0));
            editorButton3.Appearance = appearance6;
            editorButton3.Key = "FL";
            this.txtSupplier.ButtonsRight.Add(editorButton3);
            this.txtSupplier.ImageList = this.imgList;
            this.txtSupplier.Location = new System.Drawing.Point(140, 92);
            this.txtSupplier.MaxLength = 17;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(216, 21);
            this.txtSupplier.TabIndex = 5;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplier.Location = new System.Drawing.Point(8, 96);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(125, 16);
            this.lblSupplier.TabIndex = 25;
            // 
            // txtDatePosted
            // 
            this.txtDatePosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDatePosted.Location = new System.Drawing.Point(141, 20);
            this.txtDatePosted.Name = "txtDatePosted";
            this.txtDatePosted.Nullable = false;
            this.txtDatePosted.ReadOnly = true;
            this.txtDatePosted.Size = new System.Drawing.Size(104, 21);
            this.txtDatePosted.TabIndex = 1;
            // 
            // lblDatePosted
            // 
            this.lblDatePosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatePosted.Location = new System.Drawing.Point(141, 4);
            this.lblDatePosted.Name = "lblDatePosted";
            this.lblDatePosted.Size = new System.Drawing.Size(100, 16);
            this.lblDatePosted.TabIndex = 22;
            this.lblDatePosted.Text = "&Date Posted:";
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderNo.Location = new System.Drawing.Point(8, 4);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(125, 16);
            this.lblOrderNo.TabIndex = 17;
            this.lblOrderNo.Text = "&Order/Delivery No:";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNo.ImageList = this.imgList;
            this.txtOrderNo.Location = new System.Drawing.Point(8, 20);
            this.txtOrderNo.MaxLength = 20;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.ReadOnly = true;
            this.txtOrderNo.Size = new System.Drawing.Size(125, 21);
            this.txtOrderNo.TabIndex = 0;
            // 
            // txtSupplierDelNo
            // 
            this.txtSupplierDelNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierDelNo.Location = new System.Drawing.Point(8, 64);
            this.txtSupplierDelNo.MaxLength = 20;
            this.txtSupplierDelNo.Name = "txtSupplierDelNo";
            this.txtSupplierDelNo.ReadOnly = true;
            this.txtSupplierDelNo.Size = new System.Drawing.Size(124, 21);
            this.txtSupplierDelNo.TabIndex = 3;
            // 
            // lblSupplierDelDate
            // 
            this.lblSupplierDelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierDelDate.Location = new System.Drawing.Point(141, 48);
            this.lblSupplierDelDate.Name = "lblSupplierDelDate";
            this.lblSupplierDelDate.Size = new System.Drawing.Size(104, 16);
            this.lblSupplierDelDate.TabIndex = 27;
            this.lblSupplierDelDate.Text = "Delivery Date:";
            // 
            // txtSupplierDelDate
            // 
            this.txtSupplierDelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierDelDate.Location = new System.Drawing.Point(141, 64);
            this.txtSupplierDelDate.Name = "txtSupplierDelDate";
            this.txtSupplierDelDate.ReadOnly = true;
            this.txtSupplierDelDate.Size = new System.Drawing.Size(104, 21);
            this.txtSupplierDelDate.TabIndex = 4;
            // 
            // lblSupplierDelNo
            // 
            this.lblSupplierDelNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierDelNo.Location = new System.Drawing.Point(8, 48);
            this.lblSupplierDelNo.Name = "lblSupplierDelNo";
            this.lblSupplierDelNo.Size = new System.Drawing.Size(124, 16);
            this.lblSupplierDelNo.TabIndex = 21;
            this.lblSupplierDelNo.Text = "Supplier Delivery No.";
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Controls.Add(this.cmbLocation);
            this.pnlRightTop.Controls.Add(this.lblLocation);
            this.pnlRightTop.Controls.Add(this.txtLocation);
            this.pnlRightTop.Controls.Add(this.txtReference);
            this.pnlRightTop.Controls.Add(this.lbltReference);
            this.pnlRightTop.Controls.Add(this.txtSupplierDocNo);
            this.pnlRightTop.Controls.Add(this.lblSupplierDocNo);
            gridBagConstraint7.Anchor = Infragistics.Win.Layout.AnchorType.NorthEast;
            gridBagConstraint7.Fill = Infragistics.Win.Layout.FillType.Both;
            gridBagConstraint7.Insets.Left = 2;
            gridBagConstraint7.Insets.Top = 2;
            gridBagConstraint7.OriginX = 1;
            gridBagConstraint7.OriginY = 0;
            gridBagConstraint7.WeightX = 1F;
            this.ultraGB1.SetGridBagConstraint(this.pnlRightTop, gridBagConstraint7);
            this.pnlRightTop.Location = new System.Drawing.Point(361, 2);
            this.pnlRightTop.Name = "pnlRightTop";
            this.ultraGB1.SetPreferredSize(this.pnlRightTop, new System.Drawing.Size(200, 114));
            this.pnlRightTop.Size = new System.Drawing.Size(369, 114);
            this.pnlRightTop.TabIndex = 1;
            // 
            // cmbLocation
            // 
            this.cmbLocation.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbLocation.DropDownListWidth = -1;
            this.cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbLocation.Location = new System.Drawing.Point(120, 92);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.ReadOnly = true;
            this.cmbLocation.Size = new System.Drawing.Size(104, 21);
            this.cmbLocation.TabIndex = 2;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(8, 94);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(104, 16);
            this.lblLocation.TabIndex = 53;
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = ((object)(0));
            editorButton4.Appearance = appearance7;
            editorButton4.Key = "FL";
            this.txtLocation.ButtonsRight.Add(editorButton4);
            this.txtLocation.ImageList = this.imgList;
            this.txtLocation.Location = new System.Drawing.Point(232, 92);
            this.txtLocation.MaxLength = 20;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(131, 21);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtLocation_EditorButtonClick);
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(8, 20);
            this.txtReference.MaxLength = 30;
            this.txtReference.Name = "txtReference";
            this.txtReference.ReadOnly = true;
            this.txtReference.Size = new System.Drawing.Size(216, 21);
            this.txtReference.TabIndex = 0;
            // 
            // lbltReference
            // 
            this.lbltReference.Location = new System.Drawing.Point(8, 4);
            this.lbltReference.Name = "lbltReference";
            this.lbltReference.Size = new System.Drawing.Size(216, 16);
            this.lbltReference.TabIndex = 28;
            this.lbltReference.Text = "Reference:";
            // 
            // txtSupplierDocNo
            // 
            this.txtSupplierDocNo.Location = new System.Drawing.Point(8, 64);
            this.txtSupplierDocNo.MaxLength = 20;
            this.txtSupplierDocNo.Name = "txtSupplierDocNo";
            this.txtSupplierDocNo.ReadOnly = true;
            this.txtSupplierDocNo.Size = new System.Drawing.Size(216, 21);
            this.txtSupplierDocNo.TabIndex = 1;
            // 
            // lblSupplierDocNo
            // 
            this.lblSupplierDocNo.Location = new System.Drawing.Point(8, 48);
            this.lblSupplierDocNo.Name = "lblSupplierDocNo";
            this.lblSupplierDocNo.Size = new System.Drawing.Size(216, 16);
            this.lblSupplierDocNo.TabIndex = 29;
            this.lblSupplierDocNo.Text = "SupplierOrder No.";
            // 
            // ultraTPC2
            // 
            this.ultraTPC2.Controls.Add(this.pnlItemGrid);
            this.ultraTPC2.Controls.Add(this.pnlItimView);
            this.ultraTPC2.Location = new System.Drawing.Point(1, 20);
            this.ultraTPC2.Name = "ultraTPC2";
            this.ultraTPC2.Size = new System.Drawing.Size(730, 278);
            // 
            // pnlItemGrid
            // 
            this.pnlItemGrid.Controls.Add(this.lblQtyItemITD1);
            this.pnlItemGrid.Controls.Add(this.lblQtyItemITD2);
            this.pnlItemGrid.Controls.Add(this.lblLineDiscount1);
            this.pnlItemGrid.Controls.Add(this.lblLineDiscount2);
            this.pnlItemGrid.Controls.Add(this.ugItem);
            this.pnlItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemGrid.Location = new System.Drawing.Point(0, 32);
            this.pnlItemGrid.Name = "pnlItemGrid";
            this.pnlItemGrid.Size = new System.Drawing.Size(730, 246);
            this.pnlItemGrid.TabIndex = 0;
            // 
            // lblQtyItemITD1
            // 
            this.lblQtyItemITD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemITD1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyItemITD1.Location = new System.Drawing.Point(640, 223);
            this.lblQtyItemITD1.Name = "lblQtyItemITD1";
            this.lblQtyItemITD1.Size = new System.Drawing.Size(84, 16);
            this.lblQtyItemITD1.TabIndex = 42;
            this.lblQtyItemITD1.Text = "0";
            this.lblQtyItemITD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyItemITD2
            // 
            this.lblQtyItemITD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtyItemITD2.Location = new System.Drawing.Point(640, 207);
            this.lblQtyItemITD2.Name = "lblQtyItemITD2";
            this.lblQtyItemITD2.Size = new System.Drawing.Size(84, 16);
            this.lblQtyItemITD2.TabIndex = 41;
            this.lblQtyItemITD2.Text = "Qty. ITD:";
            // 
            // lblLineDiscount1
            // 
            this.lblLineDiscount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLineDiscount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineDiscount1.Location = new System.Drawing.Point(548, 223);
            this.lblLineDiscount1.Name = "lblLineDiscount1";
            this.lblLineDiscount1.Size = new System.Drawing.Size(84, 16);
            this.lblLineDiscount1.TabIndex = 37;
            this.lblLineDiscount1.Text = "0";
            this.lblLineDiscount1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLineDiscount2
            // 
            this.lblLineDiscount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLineDiscount2.Location = new System.Drawing.Point(548, 207);
            this.lblLineDiscount2.Name = "lblLineDiscount2";
            this.lblLineDiscount2.Size = new System.Drawing.Size(84, 16);
            this.lblLineDiscount2.TabIndex = 33;
            this.lblLineDiscount2.Text = "Line Discount:";
            // 
            // ugItem
            // 
            this.ugItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugItem.Cursor = System.Windows.Forms.Cursors.Default;
            appearance8.BackColor = System.Drawing.Color.White;
            this.ugItem.DisplayLayout.Appearance = appearance8;
            this.ugItem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ugItem.DisplayLayout.Override.CardAreaAppearance = appearance9;
            this.ugItem.DisplayLayout.Override.CellPadding = 3;
            appearance10.TextHAlignAsString = "Left";
            this.ugItem.DisplayLayout.Override.HeaderAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.LightGray;
            appearance11.TextVAlignAsString = "Middle";
            this.ugItem.DisplayLayout.Override.RowAppearance = appearance11;
            appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance5.BorderColor = System.Drawing.Color.Black;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.ugItem.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.ugItem.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugItem.Location = new System.Drawing.Point(7, 8);
            this.ugItem.Name = "ugItem";
            this.ugItem.Size = new System.Drawing.Size(716, 191);
            this.ugItem.TabIndex = 0;
            this.ugItem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugItem_InitializeLayout);
            this.ugItem.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugItem_InitializeRow);
            this.ugItem.AfterRowActivate += new System.EventHandler(this.ugItem_AfterRowActivate);
            this.ugItem.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItem_ClickCellButton);
            this.ugItem.Enter += new System.EventHandler(this.ugItem_Enter);
            this.ugItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugItem_KeyDown);
            // 
            // pnlItimView
            // 
            this.pnlItimView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlItimView.Location = new System.Drawing.Point(0, 0);
            this.pnlItimView.Name = "pnlItimView";
            this.pnlItimView.Size = new System.Drawing.Size(730, 32);
            this.pnlItimView.TabIndex = 1;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(8, 8);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(104, 16);
            this.lblCurrency.TabIndex = 42;
            this.lblCurrency.Text = "Currency:";
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(120, 4);
            this.txtCurrency.MaxLength = 20;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(104, 21);
            this.txtCurrency.TabIndex = 0;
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
            this.pnlBody.Size = new System.Drawing.Size(740, 305);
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
            this.ultraTC.Location = new System.Drawing.Point(4, 4);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(732, 299);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010Backstage;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "HD";
            ultraTab1.TabPage = this.ultraTPC1;
            ultraTab1.Text = "Header";
            ultraTab2.Key = "IT";
            ultraTab2.TabPage = this.ultraTPC2;
            ultraTab2.Text = "Items";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTC.TabStop = false;
            this.ultraTC.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTC_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(730, 278);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlTotal);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(8, 456);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(740, 36);
            this.pnlBottom.TabIndex = 7;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal.Controls.Add(this.lblTotal);
            this.pnlTotal.Controls.Add(this.numTotal);
            this.pnlTotal.Controls.Add(this.lblCurrency);
            this.pnlTotal.Controls.Add(this.txtCurrency);
            this.pnlTotal.Location = new System.Drawing.Point(4, 2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(732, 32);
            this.pnlTotal.TabIndex = 7;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Location = new System.Drawing.Point(552, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(68, 16);
            this.lblTotal.TabIndex = 58;
            this.lblTotal.Text = "Total:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTotal
            // 
            this.numTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTotal.Location = new System.Drawing.Point(624, 4);
            this.numTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTotal.Name = "numTotal";
            this.numTotal.PromptChar = ' ';
            this.numTotal.ReadOnly = true;
            this.numTotal.Size = new System.Drawing.Size(100, 21);
            this.numTotal.TabIndex = 1;
            this.numTotal.TabStop = false;
            // 
            // ultraGB1
            // 
            this.ultraGB1.ContainerControl = this.ultraTPC1;
            // 
            // frmReceiptCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(772, 539);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(740, 460);
            this.Name = "frmReceiptCard";
            this.Load += new System.EventHandler(this.frmReceiptCard_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaser2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequisitioner)).EndInit();
            this.pnlRightBot.ResumeLayout(false);
            this.pnlRightBot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipVia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFOBPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddrTo)).EndInit();
            this.pnlLeftTop.ResumeLayout(false);
            this.pnlLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDelDate)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlRightTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierDocNo)).EndInit();
            this.ultraTPC2.ResumeLayout(false);
            this.pnlItemGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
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

		#region Overriding
		#region GetManagerRight
		/// <summary>
		/// Manager-right key the base card checks for this form: the posted-receipts history right.
		/// </summary>
		protected override string GetManagerRightKey
		{
			get
			{
				return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_RCPTS;
			}
		}
		#endregion

		/// <summary>
		/// Id of the loaded record, or 0 when none is loaded. Complete uses it to reload after
		/// completing.
		/// </summary>
		public override int RecordID
		{
			get
			{
				return this.BO.Current != null ? this.BO.Current.ID : 0;
			}
		}

		/// <summary>
		/// Exposes the receipt business object that this form loaded.
		/// </summary>
		public MELDADEX.POP.BO.boReceipt CBO
		{
			get
			{
				return this.BO;
			}
		}

		/// <summary>
		/// Current receipt row of BO; null until a load succeeds, and every handler below reads the
		/// record through it.
		/// </summary>
		public MELDADEX.POP.BO.boReceipt.borReceipt CBOE
		{
			get
			{
				return this.BO.Current;
			}
		}

		#region InitForm
		/// <summary>
		/// A read-only card is kept off the taskbar; an editable one shows there.
		/// </summary>
		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);

			base.ShowInTaskbar = !readOnly;
			base.InitStamp();
			return true;
		}
		#endregion

		#region InitRecord
		/// <summary>
		/// Only View is handled; any other action returns false without loading. After a failed
		/// load it returns false before touching any controls.
		/// </summary>
		protected override bool InitRecord(CardFormAction action, int ID)
		{
			switch (action)
			{
				case CardFormAction.View:
                    // When the Items tab is showing, focus is taken off the grid before its rows
                    // are reloaded.
                    if (ultraTC.Tabs["IT"].Selected)
                        base.ActiveControl = null;

					// Row synchronisation is paused while the bound storage is refilled and
					// resumed before the result is checked, so it is restored on success and
					// failure alike.
					ugItem.SuspendRowSynchronization();
					bool isOk = this.BO.Load(ID);
					ugItem.ResumeRowSynchronization();

					if (!isOk)
						return false;

                    base.InitRecord(action, ID);
                    InitRecordControl();
                    UpdateItemInfoPanel();
                    // The order type is looked up from the receipt's OrderID and decides which
                    // hide-cost setting applies below.
                    PurchaseOrderType poType = this.BO.BRule.DbApp.DO.Order.GetOrderTypeFromOrderId(((SessionRMS)this.BO.BRule.Session).ConnectionString, CBO.Current.OrderID);
                    // Admins, and users with that specific manager role id, skip this block; for
                    // everyone else one config flag per order type decides whether costs can be
                    // seen.
                    if (!this.BO.BRule.Login.IsAdmin && this.BO.BRule.Login.User.ManagerRoleID != -91933321)
                    {
                        switch (poType)
                        {
                            case PurchaseOrderType.InventoryPO:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnPO;
                                break;
                            case PurchaseOrderType.TransferInPO:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTI;
                                break;
                            case PurchaseOrderType.TransferOutPO:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTO;
                                break;
                        }

                        if (!_canViewCost)
                        {
                            // Cell tips are hidden so a greyed cost cell can't show its value in a
                            // tooltip. Grey foreground on a grey background also makes the
                            // disabled cells unreadable.
                            ugItem.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
                            _disabledAppearance = new Infragistics.Win.Appearance { BackColorDisabled = Color.Gray, ForeColorDisabled = Color.Gray };
                            var unitCostColumn = ugItem.DisplayLayout.Bands[0].Columns["UnitCost"];
                            var extendedCostColumn = ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"];
                            extendedCostColumn.CellAppearance = unitCostColumn.CellAppearance = _disabledAppearance;
                            ugItem.DisplayLayout.Bands[0].Columns["UnitCost"].CellActivation = ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"].CellActivation = Activation.Disabled;

                            numTotal.Enabled = numTotal.Enabled = false;
                            numTotal.Appearance = numTotal.Appearance = _disabledAppearance;
                        }
                    }
					// Caption is "Posted Receipt - <number>" for a Receipt doc type, otherwise
					// "Posted Shipment - <number>".
					this.Text = string.Format("{0} - {1}", CBOE.DocType == ReceiptType.Receipt ? FORM_CAPTION1 : FORM_CAPTION2, CBOE.Number);
					return true;
			}

			return false;
		}
		#endregion

		#region SaveRecord
		/// <summary>
		/// Action 1 completes the receipt; any other action does nothing and reports success. A
		/// cancel exception returns false silently, a validation exception shows its message and
		/// returns false, and other exceptions propagate to the caller.
		/// </summary>
		protected override bool SaveRecord(int action)
		{
			bool result = false;

			try
			{
				switch (action)
				{
					case 1: CBO.Complete(); break;
				}
				result = true;
			}
			catch (CancellException)
			{
			}
			catch (ValidationException error)
			{
				GlobalRMS.HandleValidation(error.Message);
			}

			return result;
		}
		#endregion

		/// <summary>
		/// Both comment toggles call the same method, which reads only ENABLE's checked state.
		/// Unknown keys go to the base card.
		/// </summary>
		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "ENABLE":
				case "DISABLE":
					EnableExtComment();
					break;
				case "PRINT":
					PrintReceipt();
					break;
				case "HOME":
					Global.FormCard.Order(CBOE.OrderID);
					break;
				case "INVOICE":
					ShowInvoice();
					break;
				case "FCOMPLETE":
					Complete();
					break;
				default:
					base.ToolbarClicked(e);
					break;
			}
		}

        /// <summary>
        /// Builds a print document for the receipt's doc type from the order passed to SetOrder and
        /// this receipt. It prints nothing when the result is empty, and shows a wait cursor only
        /// while the report runs.
        /// </summary>
        private void PrintReceipt()
        {
            var so = Global.BRule.DocMngt.CreateReceipt(CBOE.DocType);
            so.Copy(this.order, this.CBO);
            if (so.IsEmpty) return;

            //for specific report template
            if (Convert.ToString(CBOE.DocType) == "Receipt")
                Global.BRule.strOrderType = "OrderReceipt";
            using (new WaitCursor())
            {
                Global.Report.PrintOut(so.TemplateName, so.Storage, null, Global.BRule);
            }
            
        }
		#region Complete
		/// <summary>
		/// Asks for confirmation first, using the same Receipt/Shipment caption choice as the
		/// window title. After a successful complete it reloads the record; if the reload fails,
		/// the card closes with DialogResult.Abort.
		/// </summary>
		private void Complete()
		{
			if (MessageBox.Show(string.Format(AppResource.MSG_ASK_COMPLETE, 
						CBOE.DocType == ReceiptType.Receipt ? FORM_CAPTION1 : FORM_CAPTION2), 
						AppResource.STORE_OPR_MANAGER, 
						MessageBoxButtons.OKCancel, 
						MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button1) != DialogResult.OK) 
				return;
			
			// SaveRecordBase gets action 1, the code that SaveRecord maps to CBO.Complete.
			if (SaveRecordBase(1))
				if (! InitRecord(CardFormAction.View, this.RecordID))
					this.DialogResult = DialogResult.Abort;
		}
		#endregion
		#region Show Invoice
		/// <summary>
		/// Opens the invoice lines for the active grid row. It does nothing when no row is active,
		/// when loading the line by its hidden ID fails, or when the line is not an item entry.
		/// </summary>
		private void ShowInvoice()
		{
            if (ugItem.ActiveRow == null)
                return;
            if (!CBOE.Items.Load((int)ugItem.ActiveRow.Cells["ID"].Value))
                return;
            if (!CBOE.Items.Current.IsItemEntry)
                return;

			int receiptEntryID = CBOE.Items.Current.ID;
            string caption = string.Format(AppResource.LBL_TITLE_RECEIPT_CARD, 
												CBOE.Number, 
												CBOE.Items.Current.EntryCode);
            
			// Created on first use and reused afterwards. It can still be null if the factory
			// returns none, hence the second check.
			if (_formInvEntries == null)
				_formInvEntries = Global.FormApp.GetInvoiceLines(false);
			if (_formInvEntries == null ) return;
			if (_formInvEntries.SetReceiptEntry(receiptEntryID, caption))
				if(_formInvEntries.Open())
					_formInvEntries.ShowDialog();
		}
		#endregion
		#region Enable Editing of Ext. Comment
		/// <summary>
		/// Shows or hides the Comment preview under each grid row to match the ENABLE tool.
		/// </summary>
		private void EnableExtComment()
		{
			bool isEnabled = ExtCommentEnabled();
			ugItem.DisplayLayout.Bands[0].AutoPreviewEnabled = isEnabled;
		}

		private bool ExtCommentEnabled()
		{
			return ((StateButtonTool) _toolBar.Tools["ENABLE"]).Checked;
		}
		#endregion

		/// <summary>
		/// Moving to the Items tab focuses the grid; ugItem_Enter then activates the Quantity cell.
		/// </summary>
		private void ultraTC_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			if (e.Tab.Key.Equals("IT"))
				ugItem.Select();
		}

		/// <summary>
		/// Copies the loaded receipt into the read-only header controls, then adjusts visibility
		/// and the currency formats.
		/// </summary>
		protected override void InitRecordControl()
		{
			var po = CBOE;

			this.txtOrderNo.Text = po.Number;
			this.cmbStatus.Value = (int) po.Status;
			this.txtReference.Text = po.Reference;
			this.txtSupplierDelNo.Text = po.SupplierDelNo;
			this.txtSupplierDocNo.Text = po.SupplierDocNo;
			this.txtDatePosted.Value = po.DatePosted;
			// A null supplier delivery date leaves the date editor empty instead of showing a
			// default date.
			if (po.IsSupplierDelDateNull())
				this.txtSupplierDelDate.Value = null;
			else
				this.txtSupplierDelDate.Value = po.SupplierDelDate;
			this.txtSupplier.Text = po.SupplierCode;
			this.cmbLocation.Value = (int) po.LocationType;
			this.txtLocation.Text = po.LocationCode;
			this.txtAddrTo.Text = po.AddrTo;
			this.txtShipTo.Text = po.ShipTo;
			this.txtPurchaser.Text = po.PurchaserCode;
			this.txtPurchaser2.Text = po.PurchaserName;
			this.txtRequisitioner.Text = po.Requisitioner;
			this.txtShipVia.Text = po.ShipViaCode;
			this.txtShipVia2.Text = po.ShipViaName;
			this.txtFOBPoint.Text = po.FOBPoint;
			this.txtFreight.Text = po.Freight;
			this.txtCurrency.Text = po.CurrencyCode;
			this.txtComment.Text = po.PostingComment;

            numTotal.Value = CBOE.TotalAmount;

			// The location code box is hidden for Registry locations.
			this.txtLocation.Visible =
				po.LocationType != OrderLocationType.Registry;
			int currencyID = po.CurrencyID;
			// A currency id of 0 hides the currency label and box.
			this.lblCurrency.Visible =
				this.txtCurrency.Visible = (currencyID != 0);

			UpdateFieldCurrencyCached(currencyID);

			// The FUNCTION menu (Complete) is offered only while the receipt status is Open.
			this.tbpFunction.SharedProps.Visible = (po.Status == ReceiptStatus.Open);
		}

		/// <summary>
		/// Starts at -1 so the first call applies formatting for any real currency id.
		/// </summary>
		private int _cachedCurrencyID = -1;

		/// <summary>
		/// Reformats costs only when the currency id changes: loading two receipts with currency 3
		/// one after the other reformats once. A receipt with a currency object uses its culture
		/// for the "c" formats of UnitCost, ExtendedCost and the total; without one the formats
		/// fall back to the default culture.
		/// </summary>
		private void UpdateFieldCurrencyCached(int currencyid)
		{
			if (currencyid == _cachedCurrencyID)
				return;
			_cachedCurrencyID = currencyid;

			var currency = CBOE.Currency;

			if (currency != null)
			{
				var i = this.ugItem.DisplayLayout.Bands[0];
				i.Columns["UnitCost"].FormatInfo = currency.Culture;
				i.Columns["ExtendedCost"].FormatInfo = currency.Culture;

				this.numTotal.FormatProvider = currency.Culture;
			}
			else
			{
				var i = this.ugItem.DisplayLayout.Bands[0];
				i.Columns["UnitCost"].FormatInfo = null;
				i.Columns["ExtendedCost"].FormatInfo = null;

				this.numTotal.FormatProvider = null;
			}
		}

		/// <summary>
		/// Makes the grid read-only and sizes the visible columns. Every column without a case here
		/// is hidden, but hidden columns such as ID, EntryID, LineDiscRate and QtyInvoiced are
		/// still read through Cells elsewhere.
		/// </summary>
		private void ugItem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			e.Layout.Override.AllowDelete = DefaultableBoolean.False;
			e.Layout.Override.AllowAddNew = AllowAddNew.No;
			e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
			e.Layout.Override.SelectTypeCol = SelectType.None;
			e.Layout.Override.SelectTypeRow = SelectType.Default;

			e.Layout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;

			// Subtracts the 40 + 35 + 35 fixed columns and a further 20 pixels. For a client width
			// of 716 this gives 586, so EntryCode gets Convert.ToInt32(87.9) = 88 and Description
			// 176. The percentages add up to 100%, and ResizeAllColumns then fits them to the
			// grid.
			int gridColumnsWidthTotal = ugItem.ClientSize.Width - 20 - 40 - 35 - 35;

			foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
			{
				switch (column.Key)
				{
					case "LineNumber":
						column.Header.Caption = AppResource.COL_LINE_NO;
						column.Width = column.MinWidth = column.MaxWidth = 40;
						column.Tag = column.MinWidth;
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.CellActivation = Activation.NoEdit;
						// Custom format with a zero section of "#", so a line number of 0 shows
						// blank and 12 shows "12".
						column.Format = "#;;#";
						break;
					case "EntryType":
						column.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;
						column.Width = column.MinWidth = column.MaxWidth = 35;
						column.Tag = column.MinWidth;
						column.ValueList = e.Layout.ValueLists["ENTRY"];
						column.CellActivation = Activation.NoEdit;
						break;
					case "EntryCode":
						column.Header.Caption = AppResource.FRM_SELECT_CODE;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.15);
						column.CellActivation = Activation.NoEdit;
						column.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
						break;
					case "ItemType":
						column.Header.Caption = "";
						column.Width = column.MinWidth = column.MaxWidth = 35;
						column.Tag = column.MinWidth;
						column.ValueList = e.Layout.ValueLists["ITEM"];
						column.CellActivation = Activation.NoEdit;
						break;
					case "OrderNumber":
						column.Header.Caption = AppResource.LBL_ORDER_NO;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.15);
						column.CellActivation = Activation.NoEdit;
						break;
					case "Description":
						column.Header.Caption = AppResource.TENDER_COLUMN_DESC;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.30);
						column.CellActivation = Activation.NoEdit;
						break;
					case "UOMCode":
						column.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.09);
						column.CellActivation = Activation.NoEdit;
						break;
					case "Quantity":
						column.Header.Caption = AppResource.LBL_QUANTITY;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.08);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.CellActivation = Activation.NoEdit;
						break;
					case "UnitCost":
                        column.Header.Caption = AppResource.COL_CAPTION_COST;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.11);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.Format = "c";
                        column.CellActivation = Activation.NoEdit;
						break;
					case "BIDPrice":
						column.Header.Caption = AppResource.ORDERITEMCARD_CHK_BID;
						column.Style = ColumnStyle.CheckBox;
						column.Width = column.MaxWidth = column.MinWidth = 30;
						break;
					case "ExtendedCost":
						column.Header.Caption = AppResource.LBL_EXTENDED;
						column.Width = Convert.ToInt32(gridColumnsWidthTotal * 0.12);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.Format = "c";
                        column.CellActivation = Activation.NoEdit;
						break;
					default:
						column.Hidden = true;
						break;
				}
			}

			// setup display
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			// preview
			e.Layout.Bands[0].AutoPreviewEnabled = ExtCommentEnabled();
			// The preview row under each grid row shows the Comment column, up to 3 lines and
			// indented 50 pixels.
			e.Layout.Bands[0].AutoPreviewField = "Comment";
			e.Layout.Bands[0].AutoPreviewIndentation = 50;
			e.Layout.Bands[0].AutoPreviewMaxLines = 3;
			e.Layout.Bands[0].Override.RowPreviewAppearance.BackColor = e.Layout.Appearance.BackColor;
		}

		/// <summary>
		/// Item-entry rows get button cells. Serialized items make Quantity a button that opens the
		/// serial editor, and a non-zero EntryID makes EntryCode a button that opens the item card.
		/// Any conversion exception, such as a DBNull cell, is swallowed and the row keeps plain
		/// cells.
		/// </summary>
		private void ugItem_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			try
			{
                var oeType = (OrderEntryType)Convert.ToInt32(e.Row.Cells["EntryType"].Value);

				switch (oeType)
				{
					case OrderEntryType.ItemEntry:	// ItemEntry
                        var itemType = (ItemType)Convert.ToInt32(e.Row.Cells["ItemType"].Value);
									
						if (itemType == ItemType.Serialized)
							e.Row.Cells["Quantity"].Style = ColumnStyle.Button;
											
						if (Convert.ToInt32(e.Row.Cells["EntryID"].Value) != 0)
							e.Row.Cells["EntryCode"].Style = ColumnStyle.Button;
						break;
				}
			}
			catch {}
		}

		private void ugItem_Enter(object sender, EventArgs e)
		{
			GridHelper.ActivateGridCell(ugItem, "Quantity", false);
		}

		/// <summary>
		/// Space on a Quantity button cell opens the serial editor, the same as clicking the
		/// button. Handled stops the key going further.
		/// </summary>
		private void ugItem_KeyDown(object sender, KeyEventArgs e)
		{
			GridHelper.ActiveCellKeyDown(ugItem, e, false);

			// Shows the Serial Number form
			if (e.KeyCode == Keys.Space)
				if ( ugItem.ActiveCell != null && 
						ugItem.ActiveCell.Style == ColumnStyle.Button &&
						ugItem.ActiveCell.Column.Key.Equals("Quantity"))
				{
					e.Handled = true;
					SerialNumberEdit();
				}
		}

		private void ugItem_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			switch (e.Cell.Column.Key)
			{
				case "Quantity":
					SerialNumberEdit();
					break;
				// EntryCode opens the item card only when Ctrl alone is held, because ModifierKeys
				// must equal Control exactly; Ctrl+Shift does nothing.
				case "EntryCode":
					if (Control.ModifierKeys == Keys.Control) // CTRL
						ShowEntryCard(e.Cell.Row);
					break;
			}

		}

		private void ugItem_AfterRowActivate(object sender, EventArgs e)
		{
			UpdateItemInfoPanel();
		}

		/// <summary>
		/// Shows the active row's discount rate and invoiced quantity, for example a rate of 5 as
		/// "5%"; with no active row both labels are blanked.
		/// </summary>
		private void UpdateItemInfoPanel()
		{
		    var activeRow = ugItem.ActiveRow;
		    if (activeRow != null)
		    {
                lblLineDiscount1.Text = ((UltraGridRow)activeRow).Cells["LineDiscRate"].Value + "%";
                lblQtyItemITD1.Text = ((UltraGridRow)activeRow).Cells["QtyInvoiced"].Value.ToString();
		    }
		    else
		    {
		        lblLineDiscount1.Text = string.Empty;
		        lblQtyItemITD1.Text = string.Empty;
		    }
		}

		#region Opening card form
		/// <summary>
		/// Opens the item card for the row's hidden EntryID; errors are reported through the shared
		/// error handler.
		/// </summary>
		private void ShowEntryCard(UltraGridRow cRow)
		{
			try
			{
				if( cRow == null ) return;
				Global.FormCard.Item(Convert.ToInt32(cRow.Cells["EntryID"].Value));
			}
			catch (Exception error)
			{
				GlobalRMS.HandleError(this, error);
			}
		}

		/// <summary>
		/// Loads the active line by its hidden ID and shows its serial numbers. The dialog is
		/// created and initialised once; after each showing its business object is cleared so the
		/// next line starts empty.
		/// </summary>
		private void SerialNumberEdit()
		{
			try
			{
				var r = ugItem.ActiveRow;
				if (r == null) return;
				if (!CBOE.Items.Load((int)r.Cells["ID"].Value)) return;

				if (_formSerialCard == null) 
				{ 
					_formSerialCard = new frmOrderSerialEdit();
					_formSerialCard.Init(true);
				}
				if (_formSerialCard.Open(CBOE.Items.Current.Serials))
				{
					_formSerialCard.ShowDialog();
					_formSerialCard.CBO.Clear();
				}
			}
			catch (Exception error)
			{
				GlobalRMS.HandleError(this, error);
			}
		}

		/// <summary>
		/// Each editor-button handler reacts only to the "FL" button and opens the related card by
		/// the id stored on the receipt.
		/// </summary>
		private void txtSupplier_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				Global.FormCard.Supplier(CBOE.SupplierID);
			}
			catch (Exception error)
			{
				GlobalRMS.HandleError(this, error);
			}
		}

		private void txtLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;				
				// Only Customer locations open a card; other location types do nothing.
				if (CBOE.LocationType == OrderLocationType.Customer)
					Global.FormCard.Customer(CBOE.LocationID);
			}
			catch (Exception error)
			{
				GlobalRMS.HandleError(this, error);
			}
		}

		private void txtPurchaser_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				Global.FormCard.Purchaser(CBOE.PurchaserID);
			}
			catch(Exception error) 
			{
				GlobalRMS.HandleError(this, error);
			}
		}

		private void txtShipVia_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				Global.FormCard.ShipVia(CBOE.ShipViaID);
			}
			catch(Exception error)
			{
				GlobalRMS.HandleError(this, error);
			}
		}
		#endregion

		/// <summary>
		/// Translation runs first, and the location and supplier labels are set afterwards so their
		/// resource text is what finally shows.
		/// </summary>
		private void frmReceiptCard_Load(object sender, EventArgs e)
		{
			// Sets the multi language
			((SessionRMS)Global.Session).Translate.TranslateForm(this);

			// override
			lblLocation.Text = AppResource.ORDERCARD_LBL_SHIPTO + ":";
			lblSupplier.Text = AppResource.COL_CAP_SUPPLIER + ":";
		}
		#endregion
		//** Declare object variables **//
		#region Variables
		private const string FORM_CAPTION1 = "Posted Receipt";
		/// <summary>
		/// Caption used for any doc type other than Receipt, in the title and in the Complete
		/// prompt.
		/// </summary>
		private const string FORM_CAPTION2 = "Posted Shipment";
		

		/// <summary>
		/// Set through SetOrder and read only by PrintReceipt when it builds the print document.
		/// </summary>
		private MELDADEX.POP.BO.boOrder order;
		

		/// <summary>
		/// Receipt business object created in the constructor; its Storage is the grid's data
		/// source.
		/// </summary>
		private MELDADEX.POP.BO.boReceipt BO;
		private System.Windows.Forms.CurrencyManager _cmItem;
		#endregion
		//** Methods **//

		#region Set

		public void SetOrder(MELDADEX.POP.BO.boOrder order)
		{
			// The caller supplies the order that PrintReceipt copies into the print document.
			this.order = order;
		}

		#endregion
		#region Toolbar

		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbOrder;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbInvoice;
		private Infragistics.Win.UltraWinToolbars.PopupMenuTool tbpFunction;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbFuncComplete;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbFuncUndoDel;

		#endregion

		#region Controls


		/// <summary>
		/// Created on first use and disposed in Dispose.
		/// </summary>
		private frmOrderSerialEdit _formSerialCard;
		private frmInvoiceLines _formInvEntries;


        private System.Windows.Forms.Panel pnlBody;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private System.Windows.Forms.Panel pnlBottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC2;

        private Infragistics.Win.Misc.UltraGridBagLayoutManager ultraGB1;
        private System.Windows.Forms.Panel pnlRightTop;
        private System.Windows.Forms.Panel pnlLeftTop;
        private System.Windows.Forms.Panel pnlRightBot;
        private System.Windows.Forms.Panel pnlLeftBot;
        private System.Windows.Forms.Panel pnlComment;
        
        private System.Windows.Forms.Panel pnlTotal;
        private System.Windows.Forms.Label lblOrderNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOrderNo;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReference;
        private System.Windows.Forms.Label lbltReference;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipTo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddrTo;
        private System.Windows.Forms.Label lbltRequisitioner;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRequisitioner;
        private System.Windows.Forms.Label lblPurchaser;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaser;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtComment;
        private System.Windows.Forms.Label lblComment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFreight;
        private System.Windows.Forms.Label lblFOBPoint;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFOBPoint;
        private System.Windows.Forms.Label lblShipVia;

        private System.Windows.Forms.Label lblCurrency;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipVia;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCurrency;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblTotal;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocation;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel pnlItimView;
        private System.Windows.Forms.Panel pnlItemGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugItem;
		private System.Windows.Forms.Label lblLocation;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLocation;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDatePosted;
		private System.Windows.Forms.Label lblDatePosted;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplierDelNo;
		private System.Windows.Forms.Label lblSupplierDelDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtSupplierDelDate;
		private System.Windows.Forms.Label lblSupplierDelNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplierDocNo;
		private System.Windows.Forms.Label lblSupplierDocNo;

		private System.Windows.Forms.Label lblLineDiscount1;
        private System.Windows.Forms.Label lblLineDiscount2;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaser2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipVia2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblQtyItemITD1;
        private System.Windows.Forms.Label lblQtyItemITD2;

		#endregion


		/// <summary>
		/// Replaced in InitRecord with a grey disabled appearance whenever costs are hidden.
		/// </summary>
		private Infragistics.Win.Appearance _disabledAppearance = new Infragistics.Win.Appearance();

		/// <summary>
		/// Designer container disposed in Dispose; it also owns imgList and ultraGB1.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


	}
}
