namespace MELDADEX.RMSPOP.Forms
{
    partial class frmWizard
    {
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.GroupBox grpStart;
        private Infragistics.Win.Misc.UltraButton cmdNext;
        private Infragistics.Win.Misc.UltraButton cmdBack;
        private Infragistics.Win.Misc.UltraButton cmdHelp;
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.CheckBox chkSerialDetail;
        private System.Windows.Forms.CheckBox chklItemDuplicate;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbFilter;
        private System.Windows.Forms.RadioButton optFilter;
        private System.Windows.Forms.ComboBox cmbOrderType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbOrder;
        private System.Windows.Forms.RadioButton optOrder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbSupp;
        private System.Windows.Forms.RadioButton optSupp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbDeptCat;
        private System.Windows.Forms.RadioButton optDeptCat;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbItem;
        private System.Windows.Forms.RadioButton optItem;
        private System.Windows.Forms.CheckBox chkLotItem;
        private System.Windows.Forms.CheckBox chkAssemblyItem;
        private System.Windows.Forms.CheckBox chkMatrixItem;
        private System.Windows.Forms.CheckBox chkStdItem;
        private System.Windows.Forms.RadioButton optItemType;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton cmdRemoveAllLbl;
        private Infragistics.Win.Misc.UltraButton cmdRemoveLbl;
        private Infragistics.Win.Misc.UltraButton cmdAddAllLbl;
        private Infragistics.Win.Misc.UltraButton cmdAddLbl;
        private System.Windows.Forms.Label lblSeletionList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optQtyOrdered;
        private System.Windows.Forms.RadioButton optStock;
        private System.Windows.Forms.RadioButton optQTD;
        private System.Windows.Forms.RadioButton optFixedQty;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtFixedQty;
        private System.Windows.Forms.GroupBox grpSelectLabel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private Infragistics.Win.Misc.UltraButton cmdSetQuantity;
        private Infragistics.Win.Misc.UltraButton cmdPreview;
        private System.Windows.Forms.RadioButton optReceivedRecent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRowLength;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNoOfRows;
        private System.Windows.Forms.PrintDialog Dialog;
        private System.Windows.Forms.RadioButton OptPrint;
        private System.Windows.Forms.RadioButton OptPrintPreview;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdSelLblItems;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdShowLblItems;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdLabelPath;
        private Infragistics.Win.Misc.UltraButton cmdItemScan;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStartCol;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStartRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSelectionListCount;
        private System.Windows.Forms.Label lblPrintListCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.lblSelectionListCount = new System.Windows.Forms.Label();
            this.lblPrintListCount = new System.Windows.Forms.Label();
            this.cmdItemScan = new Infragistics.Win.Misc.UltraButton();
            this.grdSelLblItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdShowLblItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdRemoveAllLbl = new Infragistics.Win.Misc.UltraButton();
            this.cmdRemoveLbl = new Infragistics.Win.Misc.UltraButton();
            this.cmdAddAllLbl = new Infragistics.Win.Misc.UltraButton();
            this.cmdAddLbl = new Infragistics.Win.Misc.UltraButton();
            this.lblSeletionList1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optReceivedRecent = new System.Windows.Forms.RadioButton();
            this.cmdSetQuantity = new Infragistics.Win.Misc.UltraButton();
            this.txtFixedQty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.optQtyOrdered = new System.Windows.Forms.RadioButton();
            this.optStock = new System.Windows.Forms.RadioButton();
            this.optQTD = new System.Windows.Forms.RadioButton();
            this.optFixedQty = new System.Windows.Forms.RadioButton();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.grpStart = new System.Windows.Forms.GroupBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbFilter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.optFilter = new System.Windows.Forms.RadioButton();
            this.cmbOrderType = new System.Windows.Forms.ComboBox();
            this.cmbOrder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optOrder = new System.Windows.Forms.RadioButton();
            this.cmbSupp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optSupp = new System.Windows.Forms.RadioButton();
            this.cmbDeptCat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optDeptCat = new System.Windows.Forms.RadioButton();
            this.cmbItem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optItem = new System.Windows.Forms.RadioButton();
            this.chkLotItem = new System.Windows.Forms.CheckBox();
            this.chkAssemblyItem = new System.Windows.Forms.CheckBox();
            this.chkMatrixItem = new System.Windows.Forms.CheckBox();
            this.chkStdItem = new System.Windows.Forms.CheckBox();
            this.optItemType = new System.Windows.Forms.RadioButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.chkSerialDetail = new System.Windows.Forms.CheckBox();
            this.chklItemDuplicate = new System.Windows.Forms.CheckBox();
            this.OptPrint = new System.Windows.Forms.RadioButton();
            this.OptPrintPreview = new System.Windows.Forms.RadioButton();
            this.cmdHelp = new Infragistics.Win.Misc.UltraButton();
            this.grpSelectLabel = new System.Windows.Forms.GroupBox();
            this.txtStartCol = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtStartRow = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grdLabelPath = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtNoOfRows = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRowLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdPreview = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.Dialog = new System.Windows.Forms.PrintDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.grpSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelLblItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdShowLblItems)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixedQty)).BeginInit();
            this.grpStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeptCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.grpSelectLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLabelPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLength)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.lblSelectionListCount);
            this.grpSelect.Controls.Add(this.lblPrintListCount);
            this.grpSelect.Controls.Add(this.cmdItemScan);
            this.grpSelect.Controls.Add(this.grdSelLblItems);
            this.grpSelect.Controls.Add(this.grdShowLblItems);
            this.grpSelect.Controls.Add(this.label1);
            this.grpSelect.Controls.Add(this.cmdRemoveAllLbl);
            this.grpSelect.Controls.Add(this.cmdRemoveLbl);
            this.grpSelect.Controls.Add(this.cmdAddAllLbl);
            this.grpSelect.Controls.Add(this.cmdAddLbl);
            this.grpSelect.Controls.Add(this.lblSeletionList1);
            this.grpSelect.Controls.Add(this.groupBox1);
            this.grpSelect.Location = new System.Drawing.Point(5, 5);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(736, 395);
            this.grpSelect.TabIndex = 32;
            this.grpSelect.TabStop = false;
            // 
            // lblSelectionListCount
            // 
            this.lblSelectionListCount.AutoSize = true;
            this.lblSelectionListCount.Location = new System.Drawing.Point(250, 88);
            this.lblSelectionListCount.Name = "lblSelectionListCount";
            this.lblSelectionListCount.Size = new System.Drawing.Size(48, 13);
            this.lblSelectionListCount.TabIndex = 29;
            this.lblSelectionListCount.Text = "0 Entries";
            this.lblSelectionListCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrintListCount
            // 
            this.lblPrintListCount.AutoSize = true;
            this.lblPrintListCount.Location = new System.Drawing.Point(653, 87);
            this.lblPrintListCount.Name = "lblPrintListCount";
            this.lblPrintListCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPrintListCount.Size = new System.Drawing.Size(48, 13);
            this.lblPrintListCount.TabIndex = 28;
            this.lblPrintListCount.Text = "0 Entries";
            this.lblPrintListCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdItemScan
            // 
            this.cmdItemScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdItemScan.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdItemScan.Location = new System.Drawing.Point(304, 210);
            this.cmdItemScan.Name = "cmdItemScan";
            this.cmdItemScan.Size = new System.Drawing.Size(111, 23);
            this.cmdItemScan.TabIndex = 27;
            this.cmdItemScan.Text = "Quick Scan";
            this.cmdItemScan.Click += new System.EventHandler(this.cmdItemScan_Click);
            // 
            // grdSelLblItems
            // 
            this.grdSelLblItems.DisplayLayout.MaxColScrollRegions = 1;
            this.grdSelLblItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdSelLblItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdSelLblItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSelLblItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdSelLblItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdSelLblItems.Location = new System.Drawing.Point(18, 104);
            this.grdSelLblItems.Name = "grdSelLblItems";
            this.grdSelLblItems.Size = new System.Drawing.Size(280, 290);
            this.grdSelLblItems.TabIndex = 26;
            this.grdSelLblItems.Click += new System.EventHandler(this.grdSelLblItems_Click);
            // 
            // grdShowLblItems
            // 
            this.grdShowLblItems.DisplayLayout.MaxColScrollRegions = 1;
            this.grdShowLblItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdShowLblItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance1.TextHAlignAsString = "Left";
            this.grdShowLblItems.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.grdShowLblItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grdShowLblItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdShowLblItems.Location = new System.Drawing.Point(421, 104);
            this.grdShowLblItems.Name = "grdShowLblItems";
            this.grdShowLblItems.Size = new System.Drawing.Size(280, 290);
            this.grdShowLblItems.TabIndex = 0;
            this.grdShowLblItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdShowLblItems_BeforeRowsDeleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(402, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Print List";
            // 
            // cmdRemoveAllLbl
            // 
            this.cmdRemoveAllLbl.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdRemoveAllLbl.Location = new System.Drawing.Point(304, 332);
            this.cmdRemoveAllLbl.Name = "cmdRemoveAllLbl";
            this.cmdRemoveAllLbl.Size = new System.Drawing.Size(111, 26);
            this.cmdRemoveAllLbl.TabIndex = 23;
            this.cmdRemoveAllLbl.Text = "Remove All";
            this.cmdRemoveAllLbl.Click += new System.EventHandler(this.cmdRemoveAllLbl_Click);
            // 
            // cmdRemoveLbl
            // 
            this.cmdRemoveLbl.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdRemoveLbl.Location = new System.Drawing.Point(304, 301);
            this.cmdRemoveLbl.Name = "cmdRemoveLbl";
            this.cmdRemoveLbl.Size = new System.Drawing.Size(111, 26);
            this.cmdRemoveLbl.TabIndex = 22;
            this.cmdRemoveLbl.Text = "&Remove";
            this.cmdRemoveLbl.Click += new System.EventHandler(this.cmdRemoveLbl_Click);
            // 
            // cmdAddAllLbl
            // 
            this.cmdAddAllLbl.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdAddAllLbl.Location = new System.Drawing.Point(304, 161);
            this.cmdAddAllLbl.Name = "cmdAddAllLbl";
            this.cmdAddAllLbl.Size = new System.Drawing.Size(111, 26);
            this.cmdAddAllLbl.TabIndex = 21;
            this.cmdAddAllLbl.Text = "Add All";
            this.cmdAddAllLbl.Click += new System.EventHandler(this.cmdAddAllLbl_Click);
            // 
            // cmdAddLbl
            // 
            this.cmdAddLbl.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdAddLbl.Location = new System.Drawing.Point(304, 130);
            this.cmdAddLbl.Name = "cmdAddLbl";
            this.cmdAddLbl.Size = new System.Drawing.Size(111, 26);
            this.cmdAddLbl.TabIndex = 20;
            this.cmdAddLbl.Text = "Add";
            this.cmdAddLbl.Click += new System.EventHandler(this.cmdAddLbl_Click);
            // 
            // lblSeletionList1
            // 
            this.lblSeletionList1.AutoSize = true;
            this.lblSeletionList1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeletionList1.Location = new System.Drawing.Point(14, 88);
            this.lblSeletionList1.Name = "lblSeletionList1";
            this.lblSeletionList1.Size = new System.Drawing.Size(70, 13);
            this.lblSeletionList1.TabIndex = 19;
            this.lblSeletionList1.Text = "Selection List";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optReceivedRecent);
            this.groupBox1.Controls.Add(this.cmdSetQuantity);
            this.groupBox1.Controls.Add(this.txtFixedQty);
            this.groupBox1.Controls.Add(this.optQtyOrdered);
            this.groupBox1.Controls.Add(this.optStock);
            this.groupBox1.Controls.Add(this.optQTD);
            this.groupBox1.Controls.Add(this.optFixedQty);
            this.groupBox1.Location = new System.Drawing.Point(18, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(676, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Number of Label Per Item";
            // 
            // optReceivedRecent
            // 
            this.optReceivedRecent.Enabled = false;
            this.optReceivedRecent.Location = new System.Drawing.Point(455, 16);
            this.optReceivedRecent.Name = "optReceivedRecent";
            this.optReceivedRecent.Size = new System.Drawing.Size(200, 17);
            this.optReceivedRecent.TabIndex = 66;
            this.optReceivedRecent.TabStop = true;
            this.optReceivedRecent.Text = "Issued/Received on this order";
            this.optReceivedRecent.UseVisualStyleBackColor = true;
            this.optReceivedRecent.CheckedChanged += new System.EventHandler(this.optReceivedRecent_CheckedChanged);
            // 
            // cmdSetQuantity
            // 
            this.cmdSetQuantity.Location = new System.Drawing.Point(529, 39);
            this.cmdSetQuantity.Name = "cmdSetQuantity";
            this.cmdSetQuantity.Size = new System.Drawing.Size(126, 23);
            this.cmdSetQuantity.TabIndex = 65;
            this.cmdSetQuantity.Text = "Set Quantity";
            this.cmdSetQuantity.Click += new System.EventHandler(this.cmdSetQuantity_Click);
            // 
            // txtFixedQty
            // 
            this.txtFixedQty.FormatString = "#";
            this.txtFixedQty.Location = new System.Drawing.Point(125, 19);
            this.txtFixedQty.MinValue = 0;
            this.txtFixedQty.Name = "txtFixedQty";
            this.txtFixedQty.PromptChar = ' ';
            this.txtFixedQty.Size = new System.Drawing.Size(90, 21);
            this.txtFixedQty.TabIndex = 64;
            // 
            // optQtyOrdered
            // 
            this.optQtyOrdered.AutoSize = true;
            this.optQtyOrdered.Enabled = false;
            this.optQtyOrdered.Location = new System.Drawing.Point(221, 48);
            this.optQtyOrdered.Name = "optQtyOrdered";
            this.optQtyOrdered.Size = new System.Drawing.Size(103, 17);
            this.optQtyOrdered.TabIndex = 3;
            this.optQtyOrdered.TabStop = true;
            this.optQtyOrdered.Text = "Quantity ordered";
            this.optQtyOrdered.UseVisualStyleBackColor = true;
            this.optQtyOrdered.CheckedChanged += new System.EventHandler(this.optQtyOrdered_CheckedChanged);
            // 
            // optStock
            // 
            this.optStock.AutoSize = true;
            this.optStock.Location = new System.Drawing.Point(20, 45);
            this.optStock.Name = "optStock";
            this.optStock.Size = new System.Drawing.Size(98, 17);
            this.optStock.TabIndex = 2;
            this.optStock.TabStop = true;
            this.optStock.Text = "Stock &on_hand";
            this.optStock.UseVisualStyleBackColor = true;
            this.optStock.CheckedChanged += new System.EventHandler(this.optStock_CheckedChanged);
            // 
            // optQTD
            // 
            this.optQTD.Enabled = false;
            this.optQTD.Location = new System.Drawing.Point(221, 16);
            this.optQTD.Name = "optQTD";
            this.optQTD.Size = new System.Drawing.Size(228, 20);
            this.optQTD.TabIndex = 1;
            this.optQTD.TabStop = true;
            this.optQTD.Text = "Issued/Received to date(ITD/RTD)";
            this.optQTD.UseVisualStyleBackColor = true;
            this.optQTD.CheckedChanged += new System.EventHandler(this.optQTD_CheckedChanged);
            // 
            // optFixedQty
            // 
            this.optFixedQty.AutoSize = true;
            this.optFixedQty.Location = new System.Drawing.Point(20, 19);
            this.optFixedQty.Name = "optFixedQty";
            this.optFixedQty.Size = new System.Drawing.Size(92, 17);
            this.optFixedQty.TabIndex = 0;
            this.optFixedQty.TabStop = true;
            this.optFixedQty.Text = "Fixed Quantity";
            this.optFixedQty.UseVisualStyleBackColor = true;
            this.optFixedQty.CheckedChanged += new System.EventHandler(this.optFixedQty_CheckedChanged);
            // 
            // cmdClose
            // 
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdClose.Location = new System.Drawing.Point(636, 405);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(76, 26);
            this.cmdClose.TabIndex = 20;
            this.cmdClose.Text = "&Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdNext.Location = new System.Drawing.Point(556, 405);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(76, 26);
            this.cmdNext.TabIndex = 19;
            this.cmdNext.Tag = "0";
            this.cmdNext.Text = "&Next";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdBack.Enabled = false;
            this.cmdBack.Location = new System.Drawing.Point(476, 405);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(76, 26);
            this.cmdBack.TabIndex = 18;
            this.cmdBack.Text = "&Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // grpStart
            // 
            this.grpStart.Controls.Add(this.ultraGroupBox1);
            this.grpStart.Controls.Add(this.ultraGroupBox2);
            this.grpStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpStart.Location = new System.Drawing.Point(5, 5);
            this.grpStart.Name = "grpStart";
            this.grpStart.Size = new System.Drawing.Size(694, 395);
            this.grpStart.TabIndex = 36;
            this.grpStart.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cmbFilter);
            this.ultraGroupBox1.Controls.Add(this.optFilter);
            this.ultraGroupBox1.Controls.Add(this.cmbOrderType);
            this.ultraGroupBox1.Controls.Add(this.cmbOrder);
            this.ultraGroupBox1.Controls.Add(this.optOrder);
            this.ultraGroupBox1.Controls.Add(this.cmbSupp);
            this.ultraGroupBox1.Controls.Add(this.optSupp);
            this.ultraGroupBox1.Controls.Add(this.cmbDeptCat);
            this.ultraGroupBox1.Controls.Add(this.optDeptCat);
            this.ultraGroupBox1.Controls.Add(this.cmbItem);
            this.ultraGroupBox1.Controls.Add(this.optItem);
            this.ultraGroupBox1.Controls.Add(this.chkLotItem);
            this.ultraGroupBox1.Controls.Add(this.chkAssemblyItem);
            this.ultraGroupBox1.Controls.Add(this.chkMatrixItem);
            this.ultraGroupBox1.Controls.Add(this.chkStdItem);
            this.ultraGroupBox1.Controls.Add(this.optItemType);
            this.ultraGroupBox1.Location = new System.Drawing.Point(14, 19);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(325, 371);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Item Selection";
            // 
            // cmbFilter
            // 
            this.cmbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = 0;
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "cmbFilter";
            this.cmbFilter.ButtonsRight.Add(editorButton1);
            this.cmbFilter.Enabled = false;
            this.cmbFilter.ImageList = this.imgList;
            this.cmbFilter.Location = new System.Drawing.Point(5, 323);
            this.cmbFilter.MaxLength = 17;
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.ReadOnly = true;
            this.cmbFilter.Size = new System.Drawing.Size(288, 21);
            this.cmbFilter.TabIndex = 14;
            this.cmbFilter.Tag = "";
            this.cmbFilter.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbFilter_EditorButtonClick);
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
            // optFilter
            // 
            this.optFilter.AutoSize = true;
            this.optFilter.Location = new System.Drawing.Point(6, 300);
            this.optFilter.Name = "optFilter";
            this.optFilter.Size = new System.Drawing.Size(258, 17);
            this.optFilter.TabIndex = 13;
            this.optFilter.Text = "Print labels for items that satisfy the following &filter:";
            this.optFilter.UseVisualStyleBackColor = true;
            this.optFilter.CheckedChanged += new System.EventHandler(this.optFilter_CheckedChanged);
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.FormattingEnabled = true;
            this.cmbOrderType.Items.AddRange(new object[] {
            "Purchase Order",
            "Transfer In",
            "Transfer Out",
            "Delivery Note"});
            this.cmbOrderType.Location = new System.Drawing.Point(183, 246);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Size = new System.Drawing.Size(107, 21);
            this.cmbOrderType.TabIndex = 11;
            this.cmbOrderType.SelectedIndexChanged += new System.EventHandler(this.cmbOrderType_SelectedIndexChanged);
            // 
            // cmbOrder
            // 
            this.cmbOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = 0;
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "cmbOrder";
            this.cmbOrder.ButtonsRight.Add(editorButton2);
            this.cmbOrder.ImageList = this.imgList;
            this.cmbOrder.Location = new System.Drawing.Point(5, 273);
            this.cmbOrder.MaxLength = 17;
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.ReadOnly = true;
            this.cmbOrder.Size = new System.Drawing.Size(288, 21);
            this.cmbOrder.TabIndex = 12;
            this.cmbOrder.Tag = "0";
            this.cmbOrder.ValueChanged += new System.EventHandler(this.cmbOrder_ValueChanged);
            this.cmbOrder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbOrder_EditorButtonClick);
            // 
            // optOrder
            // 
            this.optOrder.AutoEllipsis = true;
            this.optOrder.Location = new System.Drawing.Point(6, 245);
            this.optOrder.Name = "optOrder";
            this.optOrder.Size = new System.Drawing.Size(171, 17);
            this.optOrder.TabIndex = 10;
            this.optOrder.Text = "Print labels for items from &this:";
            this.optOrder.UseVisualStyleBackColor = true;
            this.optOrder.CheckedChanged += new System.EventHandler(this.optOrder_CheckedChanged);
            // 
            // cmbSupp
            // 
            this.cmbSupp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = 0;
            editorButton3.Appearance = appearance4;
            editorButton3.Key = "cmbSupp";
            this.cmbSupp.ButtonsRight.Add(editorButton3);
            this.cmbSupp.Enabled = false;
            this.cmbSupp.ImageList = this.imgList;
            this.cmbSupp.Location = new System.Drawing.Point(5, 211);
            this.cmbSupp.MaxLength = 17;
            this.cmbSupp.Name = "cmbSupp";
            this.cmbSupp.ReadOnly = true;
            this.cmbSupp.Size = new System.Drawing.Size(288, 21);
            this.cmbSupp.TabIndex = 9;
            this.cmbSupp.Tag = "0";
            this.cmbSupp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbSupp_EditorButtonClick);
            // 
            // optSupp
            // 
            this.optSupp.AutoSize = true;
            this.optSupp.Location = new System.Drawing.Point(6, 188);
            this.optSupp.Name = "optSupp";
            this.optSupp.Size = new System.Drawing.Size(206, 17);
            this.optSupp.TabIndex = 8;
            this.optSupp.Text = "Print labels for items whose &Supplier is:";
            this.optSupp.UseVisualStyleBackColor = true;
            this.optSupp.CheckedChanged += new System.EventHandler(this.optSupp_CheckedChanged);
            // 
            // cmbDeptCat
            // 
            this.cmbDeptCat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = 0;
            editorButton4.Appearance = appearance5;
            editorButton4.Key = "cmbDeptCat";
            this.cmbDeptCat.ButtonsRight.Add(editorButton4);
            this.cmbDeptCat.Enabled = false;
            this.cmbDeptCat.ImageList = this.imgList;
            this.cmbDeptCat.Location = new System.Drawing.Point(5, 161);
            this.cmbDeptCat.MaxLength = 17;
            this.cmbDeptCat.Name = "cmbDeptCat";
            this.cmbDeptCat.ReadOnly = true;
            this.cmbDeptCat.Size = new System.Drawing.Size(288, 21);
            this.cmbDeptCat.TabIndex = 7;
            this.cmbDeptCat.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbDeptCat_EditorButtonClick);
            // 
            // optDeptCat
            // 
            this.optDeptCat.AutoSize = true;
            this.optDeptCat.Location = new System.Drawing.Point(6, 138);
            this.optDeptCat.Name = "optDeptCat";
            this.optDeptCat.Size = new System.Drawing.Size(306, 17);
            this.optDeptCat.TabIndex = 6;
            this.optDeptCat.Text = "Print labels for items belonging to &Department and Category:";
            this.optDeptCat.UseVisualStyleBackColor = true;
            this.optDeptCat.CheckedChanged += new System.EventHandler(this.optDeptCat_CheckedChanged);
            // 
            // cmbItem
            // 
            this.cmbItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = 0;
            editorButton5.Appearance = appearance6;
            editorButton5.Key = "cmbItem";
            this.cmbItem.ButtonsRight.Add(editorButton5);
            this.cmbItem.Enabled = false;
            this.cmbItem.ImageList = this.imgList;
            this.cmbItem.Location = new System.Drawing.Point(5, 111);
            this.cmbItem.MaxLength = 17;
            this.cmbItem.Name = "cmbItem";
            this.cmbItem.ReadOnly = true;
            this.cmbItem.Size = new System.Drawing.Size(288, 21);
            this.cmbItem.TabIndex = 5;
            this.cmbItem.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbItem_EditorButtonClick);
            // 
            // optItem
            // 
            this.optItem.AutoSize = true;
            this.optItem.Location = new System.Drawing.Point(6, 88);
            this.optItem.Name = "optItem";
            this.optItem.Size = new System.Drawing.Size(164, 17);
            this.optItem.TabIndex = 4;
            this.optItem.Text = "Print labels for a specific &item:";
            this.optItem.UseVisualStyleBackColor = true;
            this.optItem.CheckedChanged += new System.EventHandler(this.optItem_CheckedChanged);
            // 
            // chkLotItem
            // 
            this.chkLotItem.AutoSize = true;
            this.chkLotItem.Enabled = false;
            this.chkLotItem.Location = new System.Drawing.Point(32, 64);
            this.chkLotItem.Name = "chkLotItem";
            this.chkLotItem.Size = new System.Drawing.Size(100, 17);
            this.chkLotItem.TabIndex = 2;
            this.chkLotItem.Text = "&Lot Matrix Items";
            this.chkLotItem.UseVisualStyleBackColor = true;
            // 
            // chkAssemblyItem
            // 
            this.chkAssemblyItem.AutoSize = true;
            this.chkAssemblyItem.Enabled = false;
            this.chkAssemblyItem.Location = new System.Drawing.Point(186, 65);
            this.chkAssemblyItem.Name = "chkAssemblyItem";
            this.chkAssemblyItem.Size = new System.Drawing.Size(98, 17);
            this.chkAssemblyItem.TabIndex = 3;
            this.chkAssemblyItem.Text = "Ass&embly Items";
            this.chkAssemblyItem.UseVisualStyleBackColor = true;
            // 
            // chkMatrixItem
            // 
            this.chkMatrixItem.AutoSize = true;
            this.chkMatrixItem.Enabled = false;
            this.chkMatrixItem.Location = new System.Drawing.Point(186, 42);
            this.chkMatrixItem.Name = "chkMatrixItem";
            this.chkMatrixItem.Size = new System.Drawing.Size(82, 17);
            this.chkMatrixItem.TabIndex = 1;
            this.chkMatrixItem.Text = "&Matrix Items";
            this.chkMatrixItem.UseVisualStyleBackColor = true;
            // 
            // chkStdItem
            // 
            this.chkStdItem.AutoSize = true;
            this.chkStdItem.Checked = true;
            this.chkStdItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStdItem.Enabled = false;
            this.chkStdItem.Location = new System.Drawing.Point(32, 42);
            this.chkStdItem.Name = "chkStdItem";
            this.chkStdItem.Size = new System.Drawing.Size(97, 17);
            this.chkStdItem.TabIndex = 0;
            this.chkStdItem.Text = "Sta&ndard Items";
            this.chkStdItem.UseVisualStyleBackColor = true;
            // 
            // optItemType
            // 
            this.optItemType.AutoSize = true;
            this.optItemType.Checked = true;
            this.optItemType.Location = new System.Drawing.Point(6, 19);
            this.optItemType.Name = "optItemType";
            this.optItemType.Size = new System.Drawing.Size(203, 17);
            this.optItemType.TabIndex = 0;
            this.optItemType.TabStop = true;
            this.optItemType.Text = "Print labels for &all items of these types:";
            this.optItemType.UseVisualStyleBackColor = true;
            this.optItemType.CheckedChanged += new System.EventHandler(this.optItemType_CheckedChanged);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.chkSerialDetail);
            this.ultraGroupBox2.Controls.Add(this.chklItemDuplicate);
            this.ultraGroupBox2.Location = new System.Drawing.Point(348, 19);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(325, 371);
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "Selection Options";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(34, 111);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(285, 36);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Obtain specific serial number information for serialized items.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(34, 45);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(285, 36);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "More then one copy of any single item may appear in the print list.";
            // 
            // chkSerialDetail
            // 
            this.chkSerialDetail.AutoSize = true;
            this.chkSerialDetail.Location = new System.Drawing.Point(15, 89);
            this.chkSerialDetail.Name = "chkSerailDetail";
            this.chkSerialDetail.Size = new System.Drawing.Size(118, 17);
            this.chkSerialDetail.TabIndex = 17;
            this.chkSerialDetail.Text = "Se&rial number detail";
            this.chkSerialDetail.UseVisualStyleBackColor = true;
            // 
            // chklItemDuplicate
            // 
            this.chklItemDuplicate.AutoSize = true;
            this.chklItemDuplicate.Location = new System.Drawing.Point(15, 20);
            this.chklItemDuplicate.Name = "chklItemDuplicate";
            this.chklItemDuplicate.Size = new System.Drawing.Size(124, 17);
            this.chklItemDuplicate.TabIndex = 0;
            this.chklItemDuplicate.Text = "Allow item d&uplicates";
            this.chklItemDuplicate.UseVisualStyleBackColor = true;
            // 
            // OptPrint
            // 
            this.OptPrint.Location = new System.Drawing.Point(254, 409);
            this.OptPrint.Name = "OptPrint";
            this.OptPrint.Size = new System.Drawing.Size(166, 23);
            this.OptPrint.TabIndex = 23;
            this.OptPrint.Text = "Direct Print";
            this.OptPrint.UseVisualStyleBackColor = true;
            this.OptPrint.Visible = false;
            // 
            // OptPrintPreview
            // 
            this.OptPrintPreview.Checked = true;
            this.OptPrintPreview.Location = new System.Drawing.Point(109, 406);
            this.OptPrintPreview.Name = "OptPrintPreview";
            this.OptPrintPreview.Size = new System.Drawing.Size(139, 25);
            this.OptPrintPreview.TabIndex = 22;
            this.OptPrintPreview.TabStop = true;
            this.OptPrintPreview.Text = "Preview && Print";
            this.OptPrintPreview.UseVisualStyleBackColor = true;
            this.OptPrintPreview.Visible = false;
            // 
            // cmdHelp
            // 
            this.cmdHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdHelp.Location = new System.Drawing.Point(5, 406);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(98, 26);
            this.cmdHelp.TabIndex = 21;
            this.cmdHelp.Text = "&Help";
            this.cmdHelp.Visible = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // grpSelectLabel
            // 
            this.grpSelectLabel.BackColor = System.Drawing.SystemColors.Control;
            this.grpSelectLabel.Controls.Add(this.txtStartCol);
            this.grpSelectLabel.Controls.Add(this.txtStartRow);
            this.grpSelectLabel.Controls.Add(this.label2);
            this.grpSelectLabel.Controls.Add(this.label3);
            this.grpSelectLabel.Controls.Add(this.grdLabelPath);
            this.grpSelectLabel.Controls.Add(this.txtNoOfRows);
            this.grpSelectLabel.Controls.Add(this.txtRowLength);
            this.grpSelectLabel.Controls.Add(this.label7);
            this.grpSelectLabel.Controls.Add(this.label5);
            this.grpSelectLabel.Controls.Add(this.cmdPreview);
            this.grpSelectLabel.Controls.Add(this.ultraLabel4);
            this.grpSelectLabel.Location = new System.Drawing.Point(5, 5);
            this.grpSelectLabel.Name = "grpSelectLabel";
            this.grpSelectLabel.Size = new System.Drawing.Size(694, 395);
            this.grpSelectLabel.TabIndex = 2;
            this.grpSelectLabel.TabStop = false;
            // 
            // txtStartCol
            // 
            this.txtStartCol.Location = new System.Drawing.Point(631, 283);
            this.txtStartCol.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.txtStartCol.MaskInput = "nn";
            this.txtStartCol.MaxValue = 99;
            this.txtStartCol.MinValue = 1;
            this.txtStartCol.Name = "txtStartCol";
            this.txtStartCol.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.txtStartCol.Size = new System.Drawing.Size(45, 21);
            this.txtStartCol.TabIndex = 44;
            this.txtStartCol.Value = 1;
            // 
            // txtStartRow
            // 
            this.txtStartRow.Location = new System.Drawing.Point(631, 248);
            this.txtStartRow.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.txtStartRow.MaskInput = "nn";
            this.txtStartRow.MaxValue = 99;
            this.txtStartRow.MinValue = 1;
            this.txtStartRow.Name = "txtStartRow";
            this.txtStartRow.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.txtStartRow.Size = new System.Drawing.Size(45, 21);
            this.txtStartRow.TabIndex = 43;
            this.txtStartRow.Value = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(546, 256);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = MELDADEX.APP.Resources.AppResource.LBL_STARTROW;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(546, 291);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = MELDADEX.APP.Resources.AppResource.LBL_STARTCOLUMN;
            // 
            // grdLabelPath
            // 
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.TextVAlignAsString = "Bottom";
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraGridBand1.Override.HeaderAppearance = appearance7;
            this.grdLabelPath.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance8.TextHAlignAsString = "Left";
            this.grdLabelPath.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.grdLabelPath.Location = new System.Drawing.Point(7, 14);
            this.grdLabelPath.Name = "grdLabelPath";
            this.grdLabelPath.Size = new System.Drawing.Size(496, 375);
            this.grdLabelPath.TabIndex = 40;
            this.grdLabelPath.AfterRowActivate += new System.EventHandler(this.grdLabelPath_AfterRowActivate);
            // 
            // txtNoOfRows
            // 
            this.txtNoOfRows.Location = new System.Drawing.Point(631, 212);
            this.txtNoOfRows.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.txtNoOfRows.MaskInput = "nn";
            this.txtNoOfRows.MaxValue = 1000;
            this.txtNoOfRows.MinValue = 1;
            this.txtNoOfRows.Name = "txtNoOfRows";
            this.txtNoOfRows.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.txtNoOfRows.Size = new System.Drawing.Size(45, 21);
            this.txtNoOfRows.TabIndex = 39;
            this.txtNoOfRows.Value = 1;
            // 
            // txtRowLength
            // 
            this.txtRowLength.Location = new System.Drawing.Point(631, 177);
            this.txtRowLength.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.txtRowLength.MaskInput = "nn";
            this.txtRowLength.MaxValue = 1000;
            this.txtRowLength.MinValue = 1;
            this.txtRowLength.Name = "txtRowLength";
            this.txtRowLength.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.txtRowLength.Size = new System.Drawing.Size(45, 21);
            this.txtRowLength.TabIndex = 37;
            this.txtRowLength.Value = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(546, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 13);
            this.label7.TabIndex = 35;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(546, 220);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 33;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Location = new System.Drawing.Point(547, 347);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(124, 43);
            this.cmdPreview.TabIndex = 29;
            this.cmdPreview.Text = "Preview";
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(20, 14);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(122, 17);
            this.ultraLabel4.TabIndex = 28;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager1.GetReportParameter += new PerpetuumSoft.Reporting.Components.GetReportParameterEventHandler(this.reportManager1_GetReportParameter);
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // Dialog
            // 
            this.Dialog.UseEXDialog = true;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // frmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 443);
            this.Controls.Add(this.OptPrint);
            this.Controls.Add(this.OptPrintPreview);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.grpSelectLabel);
            this.Controls.Add(this.grpStart);
            this.Controls.Add(this.grpSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWizard_FormClosing);
            this.Load += new System.EventHandler(this.frmWizard_Load);
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelLblItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdShowLblItems)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixedQty)).EndInit();
            this.grpStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeptCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.grpSelectLabel.ResumeLayout(false);
            this.grpSelectLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLabelPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLength)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
