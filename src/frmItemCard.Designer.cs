namespace MELDADEX.POP
{
    partial class frmItemCard
    {
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton("RMS");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.lblSubDesc2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblItemLookupCode = new System.Windows.Forms.Label();
            this.txtItemLookupCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtExtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbltxtExtDescription = new System.Windows.Forms.Label();
            this.lblSubDescription1 = new System.Windows.Forms.Label();
            this.txtSubDescription1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSubDescription2 = new System.Windows.Forms.Label();
            this.txtSubDescription2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSubDescription3 = new System.Windows.Forms.Label();
            this.txtSubDescription3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblBinLocation = new System.Windows.Forms.Label();
            this.txtBinLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCategory = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCategory = new System.Windows.Forms.Label();
            this.ugMember = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.numParentQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblItemType = new System.Windows.Forms.Label();
            this.lblParentQuantity = new System.Windows.Forms.Label();
            this.cmbItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtParentItem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMemberOF = new System.Windows.Forms.Label();
            this.lbltParentItem = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numTareWeightPct = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblCost = new System.Windows.Forms.Label();
            this.numTareWeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblWeight = new System.Windows.Forms.Label();
            this.numWeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblTareWeight = new System.Windows.Forms.Label();
            this.numCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.spcGMROI = new System.Windows.Forms.SplitContainer();
            this.grpCurrent = new System.Windows.Forms.GroupBox();
            this.numOffline = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numTransferOut = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numOnOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblOffline = new System.Windows.Forms.Label();
            this.lblTransferOut = new System.Windows.Forms.Label();
            this.lblOnOrder = new System.Windows.Forms.Label();
            this.numAvailable = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numCommitted = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numOnHand = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.lblCommitted = new System.Windows.Forms.Label();
            this.lblOnHand = new System.Windows.Forms.Label();
            this.grpReorder = new System.Windows.Forms.GroupBox();
            this.numReorderPoint = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numRestockLevel = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblReorderPoint = new System.Windows.Forms.Label();
            this.lblRestockLevel = new System.Windows.Forms.Label();
            this.grpHistory = new System.Windows.Forms.GroupBox();
            this.numReplacementCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numLastCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.txtLastSold = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLastOrdered = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDateCreated = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLastReceived = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblReplacementCost = new System.Windows.Forms.Label();
            this.lblLastCost = new System.Windows.Forms.Label();
            this.lblLastSold = new System.Windows.Forms.Label();
            this.lblLastOrdered = new System.Windows.Forms.Label();
            this.lblLastReceived = new System.Windows.Forms.Label();
            this.lblDateCreated = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.grbCurrent1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtUOM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel70 = new Infragistics.Win.Misc.UltraLabel();
            this.numOffline2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numOnHand2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.grpOrderingGuidance = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdOrdGuidance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grpOrderHistory = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdOrderHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.grpSaleHistory = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdSaleHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grpKPIData = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdKPIData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grbHistory = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtLastSold2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLastOrdered2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLastReceived2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDateCreated2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.numReplacementCost2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtItemTax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.txtPurchUOM3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPurchUOM2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPurchUOM1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPurchaseUOM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUnitOfMeasure = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbUnitOfMeasure = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkDoNotOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbChildReorder = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblChildReorder = new System.Windows.Forms.Label();
            this.cmbPurchUOM3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPurchUOM2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPurchUOM1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numPurchUOM3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPurchUOM2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPurchUOM1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPurchUOM3 = new System.Windows.Forms.Label();
            this.lblPurchUOM2 = new System.Windows.Forms.Label();
            this.lblPurchUOM1 = new System.Windows.Forms.Label();
            this.cmbPurchaseUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPurchaseUOM = new System.Windows.Forms.Label();
            this.lblUnitOfMeasure = new System.Windows.Forms.Label();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.lblSubDesc2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemLookupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBinLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParentQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTareWeightPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTareWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcGMROI)).BeginInit();
            this.spcGMROI.Panel1.SuspendLayout();
            this.spcGMROI.Panel2.SuspendLayout();
            this.spcGMROI.SuspendLayout();
            this.grpCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransferOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommitted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnHand)).BeginInit();
            this.grpReorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReorderPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRestockLevel)).BeginInit();
            this.grpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReplacementCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLastCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastSold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastOrdered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbCurrent1)).BeginInit();
            this.grbCurrent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffline2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnHand2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderingGuidance)).BeginInit();
            this.grpOrderingGuidance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrdGuidance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderHistory)).BeginInit();
            this.grpOrderHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSaleHistory)).BeginInit();
            this.grpSaleHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaleHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKPIData)).BeginInit();
            this.grpKPIData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdKPIData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbHistory)).BeginInit();
            this.grbHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastSold2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastOrdered2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceived2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCreated2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReplacementCost2)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitOfMeasure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitOfMeasure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChildReorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance20.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance20;
            appearance21.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance21;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSubDesc2
            // 
            this.lblSubDesc2.Controls.Add(this.splitContainer1);
            this.lblSubDesc2.Location = new System.Drawing.Point(-10000, -10000);
            this.lblSubDesc2.Name = "lblSubDesc2";
            this.lblSubDesc2.Size = new System.Drawing.Size(829, 359);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblItemLookupCode);
            this.splitContainer1.Panel1.Controls.Add(this.txtItemLookupCode);
            this.splitContainer1.Panel1.Controls.Add(this.lblDescription);
            this.splitContainer1.Panel1.Controls.Add(this.txtDescription);
            this.splitContainer1.Panel1.Controls.Add(this.txtExtDescription);
            this.splitContainer1.Panel1.Controls.Add(this.lbltxtExtDescription);
            this.splitContainer1.Panel1.Controls.Add(this.lblSubDescription1);
            this.splitContainer1.Panel1.Controls.Add(this.txtSubDescription1);
            this.splitContainer1.Panel1.Controls.Add(this.lblSubDescription2);
            this.splitContainer1.Panel1.Controls.Add(this.txtSubDescription2);
            this.splitContainer1.Panel1.Controls.Add(this.lblSubDescription3);
            this.splitContainer1.Panel1.Controls.Add(this.txtSubDescription3);
            this.splitContainer1.Panel1.Controls.Add(this.lblBinLocation);
            this.splitContainer1.Panel1.Controls.Add(this.txtBinLocation);
            this.splitContainer1.Panel1.Controls.Add(this.lblDepartment);
            this.splitContainer1.Panel1.Controls.Add(this.txtDepartment);
            this.splitContainer1.Panel1.Controls.Add(this.txtCategory);
            this.splitContainer1.Panel1.Controls.Add(this.lblCategory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ugMember);
            this.splitContainer1.Panel2.Controls.Add(this.numParentQuantity);
            this.splitContainer1.Panel2.Controls.Add(this.lblItemType);
            this.splitContainer1.Panel2.Controls.Add(this.lblParentQuantity);
            this.splitContainer1.Panel2.Controls.Add(this.cmbItemType);
            this.splitContainer1.Panel2.Controls.Add(this.txtParentItem);
            this.splitContainer1.Panel2.Controls.Add(this.lblMemberOF);
            this.splitContainer1.Panel2.Controls.Add(this.lbltParentItem);
            this.splitContainer1.Panel2.Controls.Add(this.lblPrice);
            this.splitContainer1.Panel2.Controls.Add(this.numTareWeightPct);
            this.splitContainer1.Panel2.Controls.Add(this.lblCost);
            this.splitContainer1.Panel2.Controls.Add(this.numTareWeight);
            this.splitContainer1.Panel2.Controls.Add(this.lblWeight);
            this.splitContainer1.Panel2.Controls.Add(this.numWeight);
            this.splitContainer1.Panel2.Controls.Add(this.lblTareWeight);
            this.splitContainer1.Panel2.Controls.Add(this.numCost);
            this.splitContainer1.Panel2.Controls.Add(this.numPrice);
            this.splitContainer1.Size = new System.Drawing.Size(829, 359);
            this.splitContainer1.SplitterDistance = 413;
            this.splitContainer1.TabIndex = 62;
            // 
            // lblItemLookupCode
            // 
            this.lblItemLookupCode.Location = new System.Drawing.Point(3, 5);
            this.lblItemLookupCode.Name = "lblItemLookupCode";
            this.lblItemLookupCode.Size = new System.Drawing.Size(100, 16);
            this.lblItemLookupCode.TabIndex = 0;
            this.lblItemLookupCode.Text = "Item Lookup Code";
            // 
            // txtItemLookupCode
            // 
            this.txtItemLookupCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemLookupCode.Location = new System.Drawing.Point(111, 3);
            this.txtItemLookupCode.MaxLength = 25;
            this.txtItemLookupCode.Name = "txtItemLookupCode";
            this.txtItemLookupCode.ReadOnly = true;
            this.txtItemLookupCode.Size = new System.Drawing.Size(313, 21);
            this.txtItemLookupCode.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(3, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(111, 27);
            this.txtDescription.MaxLength = 30;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(313, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // txtExtDescription
            // 
            this.txtExtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtDescription.Location = new System.Drawing.Point(7, 67);
            this.txtExtDescription.MaxLength = 255;
            this.txtExtDescription.Multiline = true;
            this.txtExtDescription.Name = "txtExtDescription";
            this.txtExtDescription.ReadOnly = true;
            this.txtExtDescription.Size = new System.Drawing.Size(399, 263);
            this.txtExtDescription.TabIndex = 2;
            // 
            // lbltxtExtDescription
            // 
            this.lbltxtExtDescription.Location = new System.Drawing.Point(3, 51);
            this.lbltxtExtDescription.Name = "lbltxtExtDescription";
            this.lbltxtExtDescription.Size = new System.Drawing.Size(100, 16);
            this.lbltxtExtDescription.TabIndex = 33;
            this.lbltxtExtDescription.Text = "Ext. Description:";
            // 
            // lblSubDescription1
            // 
            this.lblSubDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubDescription1.Location = new System.Drawing.Point(3, 208);
            this.lblSubDescription1.Name = "lblSubDescription1";
            this.lblSubDescription1.Size = new System.Drawing.Size(100, 16);
            this.lblSubDescription1.TabIndex = 36;
            this.lblSubDescription1.Text = "Sub Description 1";
            // 
            // txtSubDescription1
            // 
            this.txtSubDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubDescription1.Location = new System.Drawing.Point(111, 206);
            this.txtSubDescription1.MaxLength = 30;
            this.txtSubDescription1.Name = "txtSubDescription1";
            this.txtSubDescription1.ReadOnly = true;
            this.txtSubDescription1.Size = new System.Drawing.Size(261, 21);
            this.txtSubDescription1.TabIndex = 3;
            // 
            // lblSubDescription2
            // 
            this.lblSubDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubDescription2.Location = new System.Drawing.Point(3, 427);
            this.lblSubDescription2.Name = "lblSubDescription2";
            this.lblSubDescription2.Size = new System.Drawing.Size(100, 16);
            this.lblSubDescription2.TabIndex = 38;
            this.lblSubDescription2.Text = "Sub Description 2";
            // 
            // txtSubDescription2
            // 
            this.txtSubDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubDescription2.Location = new System.Drawing.Point(111, 230);
            this.txtSubDescription2.MaxLength = 30;
            this.txtSubDescription2.Name = "txtSubDescription2";
            this.txtSubDescription2.ReadOnly = true;
            this.txtSubDescription2.Size = new System.Drawing.Size(261, 21);
            this.txtSubDescription2.TabIndex = 4;
            // 
            // lblSubDescription3
            // 
            this.lblSubDescription3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubDescription3.Location = new System.Drawing.Point(3, 256);
            this.lblSubDescription3.Name = "lblSubDescription3";
            this.lblSubDescription3.Size = new System.Drawing.Size(100, 19);
            this.lblSubDescription3.TabIndex = 40;
            this.lblSubDescription3.Text = "Sub Description 3";
            // 
            // txtSubDescription3
            // 
            this.txtSubDescription3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubDescription3.Location = new System.Drawing.Point(111, 254);
            this.txtSubDescription3.MaxLength = 30;
            this.txtSubDescription3.Name = "txtSubDescription3";
            this.txtSubDescription3.ReadOnly = true;
            this.txtSubDescription3.Size = new System.Drawing.Size(261, 21);
            this.txtSubDescription3.TabIndex = 5;
            // 
            // lblBinLocation
            // 
            this.lblBinLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBinLocation.Location = new System.Drawing.Point(3, 282);
            this.lblBinLocation.Name = "lblBinLocation";
            this.lblBinLocation.Size = new System.Drawing.Size(100, 18);
            this.lblBinLocation.TabIndex = 42;
            this.lblBinLocation.Text = "Bin Location";
            // 
            // txtBinLocation
            // 
            this.txtBinLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBinLocation.Location = new System.Drawing.Point(111, 280);
            this.txtBinLocation.MaxLength = 30;
            this.txtBinLocation.Name = "txtBinLocation";
            this.txtBinLocation.ReadOnly = true;
            this.txtBinLocation.Size = new System.Drawing.Size(261, 21);
            this.txtBinLocation.TabIndex = 6;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDepartment.Location = new System.Drawing.Point(3, 308);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(102, 19);
            this.lblDepartment.TabIndex = 44;
            this.lblDepartment.Text = "Department";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDepartment.Location = new System.Drawing.Point(111, 306);
            this.txtDepartment.MaxLength = 30;
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(261, 21);
            this.txtDepartment.TabIndex = 7;
            // 
            // txtCategory
            // 
            this.txtCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCategory.Location = new System.Drawing.Point(111, 331);
            this.txtCategory.MaxLength = 30;
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(261, 21);
            this.txtCategory.TabIndex = 8;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCategory.Location = new System.Drawing.Point(3, 333);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(100, 18);
            this.lblCategory.TabIndex = 46;
            this.lblCategory.Text = "Category";
            // 
            // ugMember
            // 
            this.ugMember.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugMember.Cursor = System.Windows.Forms.Cursors.Default;
            appearance146.BackColor = System.Drawing.Color.White;
            this.ugMember.DisplayLayout.Appearance = appearance146;
            this.ugMember.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugMember.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugMember.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugMember.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance152.BackColor = System.Drawing.Color.Transparent;
            this.ugMember.DisplayLayout.Override.CardAreaAppearance = appearance152;
            this.ugMember.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugMember.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugMember.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance120.BorderColor = System.Drawing.Color.LightGray;
            this.ugMember.DisplayLayout.Override.RowAppearance = appearance120;
            appearance121.BackColor = System.Drawing.Color.Navy;
            appearance121.ForeColor = System.Drawing.Color.White;
            this.ugMember.DisplayLayout.Override.SelectedRowAppearance = appearance121;
            this.ugMember.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugMember.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugMember.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugMember.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugMember.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugMember.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugMember.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugMember.Location = new System.Drawing.Point(3, 47);
            this.ugMember.Name = "ugMember";
            this.ugMember.Size = new System.Drawing.Size(402, 263);
            this.ugMember.TabIndex = 1;
            this.ugMember.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugMember_InitializeLayout);
            // 
            // numParentQuantity
            // 
            this.numParentQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numParentQuantity.Location = new System.Drawing.Point(111, 334);
            this.numParentQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numParentQuantity.Name = "numParentQuantity";
            this.numParentQuantity.PromptChar = ' ';
            this.numParentQuantity.ReadOnly = true;
            this.numParentQuantity.Size = new System.Drawing.Size(159, 21);
            this.numParentQuantity.TabIndex = 8;
            this.numParentQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblItemType
            // 
            this.lblItemType.Location = new System.Drawing.Point(3, 5);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(100, 16);
            this.lblItemType.TabIndex = 34;
            this.lblItemType.Text = "Item Type";
            // 
            // lblParentQuantity
            // 
            this.lblParentQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblParentQuantity.Location = new System.Drawing.Point(3, 336);
            this.lblParentQuantity.Name = "lblParentQuantity";
            this.lblParentQuantity.Size = new System.Drawing.Size(101, 16);
            this.lblParentQuantity.TabIndex = 61;
            this.lblParentQuantity.Text = "Child Quantity";
            // 
            // cmbItemType
            // 
            this.cmbItemType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbItemType.DropDownListWidth = -1;
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbItemType.Location = new System.Drawing.Point(111, 3);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.ReadOnly = true;
            this.cmbItemType.Size = new System.Drawing.Size(144, 21);
            this.cmbItemType.TabIndex = 0;
            // 
            // txtParentItem
            // 
            this.txtParentItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtParentItem.Location = new System.Drawing.Point(111, 310);
            this.txtParentItem.MaxLength = 30;
            this.txtParentItem.Name = "txtParentItem";
            this.txtParentItem.ReadOnly = true;
            this.txtParentItem.Size = new System.Drawing.Size(253, 21);
            this.txtParentItem.TabIndex = 7;
            // 
            // lblMemberOF
            // 
            this.lblMemberOF.Location = new System.Drawing.Point(3, 31);
            this.lblMemberOF.Name = "lblMemberOF";
            this.lblMemberOF.Size = new System.Drawing.Size(100, 16);
            this.lblMemberOF.TabIndex = 49;
            this.lblMemberOF.Text = "Member Of";
            // 
            // lbltParentItem
            // 
            this.lbltParentItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbltParentItem.Location = new System.Drawing.Point(3, 312);
            this.lbltParentItem.Name = "lbltParentItem";
            this.lbltParentItem.Size = new System.Drawing.Size(101, 16);
            this.lbltParentItem.TabIndex = 59;
            this.lbltParentItem.Text = "Parent Item";
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPrice.Location = new System.Drawing.Point(3, 208);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(101, 16);
            this.lblPrice.TabIndex = 50;
            this.lblPrice.Text = "Price";
            // 
            // numTareWeightPct
            // 
            this.numTareWeightPct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numTareWeightPct.Location = new System.Drawing.Point(276, 283);
            this.numTareWeightPct.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTareWeightPct.Name = "numTareWeightPct";
            this.numTareWeightPct.PromptChar = ' ';
            this.numTareWeightPct.ReadOnly = true;
            this.numTareWeightPct.Size = new System.Drawing.Size(88, 21);
            this.numTareWeightPct.TabIndex = 6;
            // 
            // lblCost
            // 
            this.lblCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCost.Location = new System.Drawing.Point(3, 232);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(101, 16);
            this.lblCost.TabIndex = 51;
            this.lblCost.Text = "Cost";
            // 
            // numTareWeight
            // 
            this.numTareWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numTareWeight.Location = new System.Drawing.Point(111, 282);
            this.numTareWeight.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTareWeight.Name = "numTareWeight";
            this.numTareWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numTareWeight.PromptChar = ' ';
            this.numTareWeight.ReadOnly = true;
            this.numTareWeight.Size = new System.Drawing.Size(159, 21);
            this.numTareWeight.TabIndex = 5;
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWeight.Location = new System.Drawing.Point(3, 260);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(101, 16);
            this.lblWeight.TabIndex = 52;
            this.lblWeight.Text = "Weight";
            // 
            // numWeight
            // 
            this.numWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numWeight.Location = new System.Drawing.Point(111, 258);
            this.numWeight.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numWeight.Name = "numWeight";
            this.numWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numWeight.PromptChar = ' ';
            this.numWeight.ReadOnly = true;
            this.numWeight.Size = new System.Drawing.Size(159, 21);
            this.numWeight.TabIndex = 4;
            // 
            // lblTareWeight
            // 
            this.lblTareWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTareWeight.Location = new System.Drawing.Point(3, 284);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Size = new System.Drawing.Size(101, 16);
            this.lblTareWeight.TabIndex = 53;
            this.lblTareWeight.Text = "Tare Weight / %";
            // 
            // numCost
            // 
            this.numCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numCost.Location = new System.Drawing.Point(111, 230);
            this.numCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numCost.MaskInput = "{currency:-9.3}";
            this.numCost.Name = "numCost";
            this.numCost.PromptChar = ' ';
            this.numCost.ReadOnly = true;
            this.numCost.Size = new System.Drawing.Size(186, 21);
            this.numCost.TabIndex = 3;
            // 
            // numPrice
            // 
            this.numPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numPrice.Location = new System.Drawing.Point(111, 206);
            this.numPrice.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPrice.MaskInput = "{currency:-9.2}";
            this.numPrice.Name = "numPrice";
            this.numPrice.PromptChar = ' ';
            this.numPrice.ReadOnly = true;
            this.numPrice.Size = new System.Drawing.Size(186, 21);
            this.numPrice.TabIndex = 2;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.spcGMROI);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(829, 359);
            // 
            // spcGMROI
            // 
            this.spcGMROI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcGMROI.Location = new System.Drawing.Point(0, 0);
            this.spcGMROI.Name = "spcGMROI";
            // 
            // spcGMROI.Panel1
            // 
            this.spcGMROI.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.spcGMROI.Panel1.Controls.Add(this.grpCurrent);
            this.spcGMROI.Panel1.Controls.Add(this.grpReorder);
            this.spcGMROI.Panel1.Controls.Add(this.grpHistory);
            // 
            // spcGMROI.Panel2
            // 
            this.spcGMROI.Panel2.Controls.Add(this.splitContainer3);
            this.spcGMROI.Size = new System.Drawing.Size(829, 359);
            this.spcGMROI.SplitterDistance = 412;
            this.spcGMROI.TabIndex = 3;
            // 
            // grpCurrent
            // 
            this.grpCurrent.Controls.Add(this.numOffline);
            this.grpCurrent.Controls.Add(this.numTransferOut);
            this.grpCurrent.Controls.Add(this.numOnOrder);
            this.grpCurrent.Controls.Add(this.lblOffline);
            this.grpCurrent.Controls.Add(this.lblTransferOut);
            this.grpCurrent.Controls.Add(this.lblOnOrder);
            this.grpCurrent.Controls.Add(this.numAvailable);
            this.grpCurrent.Controls.Add(this.numCommitted);
            this.grpCurrent.Controls.Add(this.numOnHand);
            this.grpCurrent.Controls.Add(this.lblAvailable);
            this.grpCurrent.Controls.Add(this.lblCommitted);
            this.grpCurrent.Controls.Add(this.lblOnHand);
            this.grpCurrent.Location = new System.Drawing.Point(7, 7);
            this.grpCurrent.Name = "grpCurrent";
            this.grpCurrent.Size = new System.Drawing.Size(277, 280);
            this.grpCurrent.TabIndex = 0;
            this.grpCurrent.TabStop = false;
            this.grpCurrent.Text = "Current";
            // 
            // numOffline
            // 
            this.numOffline.Location = new System.Drawing.Point(168, 160);
            this.numOffline.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numOffline.MaskInput = "-nnnnnnnnn";
            this.numOffline.Name = "numOffline";
            this.numOffline.PromptChar = ' ';
            this.numOffline.ReadOnly = true;
            this.numOffline.Size = new System.Drawing.Size(100, 21);
            this.numOffline.TabIndex = 5;
            // 
            // numTransferOut
            // 
            this.numTransferOut.Location = new System.Drawing.Point(168, 132);
            this.numTransferOut.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numTransferOut.MaskInput = "-nnnnnnnnn";
            this.numTransferOut.Name = "numTransferOut";
            this.numTransferOut.PromptChar = ' ';
            this.numTransferOut.ReadOnly = true;
            this.numTransferOut.Size = new System.Drawing.Size(100, 21);
            this.numTransferOut.TabIndex = 4;
            // 
            // numOnOrder
            // 
            this.numOnOrder.Location = new System.Drawing.Point(168, 104);
            this.numOnOrder.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numOnOrder.MaskInput = "-nnnnnnnnn";
            this.numOnOrder.Name = "numOnOrder";
            this.numOnOrder.PromptChar = ' ';
            this.numOnOrder.ReadOnly = true;
            this.numOnOrder.Size = new System.Drawing.Size(100, 21);
            this.numOnOrder.TabIndex = 3;
            // 
            // lblOffline
            // 
            this.lblOffline.Location = new System.Drawing.Point(16, 162);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(100, 16);
            this.lblOffline.TabIndex = 65;
            this.lblOffline.Text = "Offline";
            // 
            // lblTransferOut
            // 
            this.lblTransferOut.Location = new System.Drawing.Point(16, 134);
            this.lblTransferOut.Name = "lblTransferOut";
            this.lblTransferOut.Size = new System.Drawing.Size(100, 16);
            this.lblTransferOut.TabIndex = 64;
            this.lblTransferOut.Text = "Transfer Out";
            // 
            // lblOnOrder
            // 
            this.lblOnOrder.Location = new System.Drawing.Point(16, 106);
            this.lblOnOrder.Name = "lblOnOrder";
            this.lblOnOrder.Size = new System.Drawing.Size(100, 16);
            this.lblOnOrder.TabIndex = 63;
            this.lblOnOrder.Text = "On Order";
            // 
            // numAvailable
            // 
            this.numAvailable.Location = new System.Drawing.Point(168, 76);
            this.numAvailable.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numAvailable.MaskInput = "-nnnnnnnnn";
            this.numAvailable.Name = "numAvailable";
            this.numAvailable.PromptChar = ' ';
            this.numAvailable.ReadOnly = true;
            this.numAvailable.Size = new System.Drawing.Size(100, 21);
            this.numAvailable.TabIndex = 2;
            // 
            // numCommitted
            // 
            this.numCommitted.Location = new System.Drawing.Point(168, 48);
            this.numCommitted.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numCommitted.MaskInput = "-nnnnnnnnn";
            this.numCommitted.Name = "numCommitted";
            this.numCommitted.PromptChar = ' ';
            this.numCommitted.ReadOnly = true;
            this.numCommitted.Size = new System.Drawing.Size(100, 21);
            this.numCommitted.TabIndex = 1;
            // 
            // numOnHand
            // 
            this.numOnHand.Location = new System.Drawing.Point(168, 20);
            this.numOnHand.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numOnHand.MaskInput = "-nnnnnnnnn";
            this.numOnHand.Name = "numOnHand";
            this.numOnHand.PromptChar = ' ';
            this.numOnHand.ReadOnly = true;
            this.numOnHand.Size = new System.Drawing.Size(100, 21);
            this.numOnHand.TabIndex = 0;
            // 
            // lblAvailable
            // 
            this.lblAvailable.Location = new System.Drawing.Point(16, 78);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(100, 16);
            this.lblAvailable.TabIndex = 59;
            this.lblAvailable.Text = "Available";
            // 
            // lblCommitted
            // 
            this.lblCommitted.Location = new System.Drawing.Point(16, 50);
            this.lblCommitted.Name = "lblCommitted";
            this.lblCommitted.Size = new System.Drawing.Size(100, 16);
            this.lblCommitted.TabIndex = 58;
            this.lblCommitted.Text = "Committed";
            // 
            // lblOnHand
            // 
            this.lblOnHand.Location = new System.Drawing.Point(16, 22);
            this.lblOnHand.Name = "lblOnHand";
            this.lblOnHand.Size = new System.Drawing.Size(100, 16);
            this.lblOnHand.TabIndex = 57;
            this.lblOnHand.Text = "On Hand";
            // 
            // grpReorder
            // 
            this.grpReorder.Controls.Add(this.numReorderPoint);
            this.grpReorder.Controls.Add(this.numRestockLevel);
            this.grpReorder.Controls.Add(this.lblReorderPoint);
            this.grpReorder.Controls.Add(this.lblRestockLevel);
            this.grpReorder.Location = new System.Drawing.Point(290, 201);
            this.grpReorder.Name = "grpReorder";
            this.grpReorder.Size = new System.Drawing.Size(280, 84);
            this.grpReorder.TabIndex = 2;
            this.grpReorder.TabStop = false;
            this.grpReorder.Text = "Reorder";
            // 
            // numReorderPoint
            // 
            this.numReorderPoint.Location = new System.Drawing.Point(168, 52);
            this.numReorderPoint.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numReorderPoint.MaskInput = "-nnnnnnnnn";
            this.numReorderPoint.Name = "numReorderPoint";
            this.numReorderPoint.PromptChar = ' ';
            this.numReorderPoint.ReadOnly = true;
            this.numReorderPoint.Size = new System.Drawing.Size(100, 21);
            this.numReorderPoint.TabIndex = 1;
            // 
            // numRestockLevel
            // 
            this.numRestockLevel.Location = new System.Drawing.Point(168, 24);
            this.numRestockLevel.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numRestockLevel.MaskInput = "-nnnnnnnnn";
            this.numRestockLevel.Name = "numRestockLevel";
            this.numRestockLevel.PromptChar = ' ';
            this.numRestockLevel.ReadOnly = true;
            this.numRestockLevel.Size = new System.Drawing.Size(100, 21);
            this.numRestockLevel.TabIndex = 0;
            // 
            // lblReorderPoint
            // 
            this.lblReorderPoint.Location = new System.Drawing.Point(16, 54);
            this.lblReorderPoint.Name = "lblReorderPoint";
            this.lblReorderPoint.Size = new System.Drawing.Size(100, 16);
            this.lblReorderPoint.TabIndex = 1;
            this.lblReorderPoint.Text = "Reorder Point";
            // 
            // lblRestockLevel
            // 
            this.lblRestockLevel.Location = new System.Drawing.Point(16, 26);
            this.lblRestockLevel.Name = "lblRestockLevel";
            this.lblRestockLevel.Size = new System.Drawing.Size(100, 16);
            this.lblRestockLevel.TabIndex = 0;
            this.lblRestockLevel.Text = "Restock Level";
            // 
            // grpHistory
            // 
            this.grpHistory.Controls.Add(this.numReplacementCost);
            this.grpHistory.Controls.Add(this.numLastCost);
            this.grpHistory.Controls.Add(this.txtLastSold);
            this.grpHistory.Controls.Add(this.txtLastOrdered);
            this.grpHistory.Controls.Add(this.txtDateCreated);
            this.grpHistory.Controls.Add(this.txtLastReceived);
            this.grpHistory.Controls.Add(this.lblReplacementCost);
            this.grpHistory.Controls.Add(this.lblLastCost);
            this.grpHistory.Controls.Add(this.lblLastSold);
            this.grpHistory.Controls.Add(this.lblLastOrdered);
            this.grpHistory.Controls.Add(this.lblLastReceived);
            this.grpHistory.Controls.Add(this.lblDateCreated);
            this.grpHistory.Location = new System.Drawing.Point(289, 7);
            this.grpHistory.Name = "grpHistory";
            this.grpHistory.Size = new System.Drawing.Size(280, 192);
            this.grpHistory.TabIndex = 1;
            this.grpHistory.TabStop = false;
            this.grpHistory.Text = "History";
            // 
            // numReplacementCost
            // 
            this.numReplacementCost.Location = new System.Drawing.Point(168, 160);
            this.numReplacementCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numReplacementCost.MaskInput = global::MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            this.numReplacementCost.Name = "numReplacementCost";
            this.numReplacementCost.PromptChar = ' ';
            this.numReplacementCost.ReadOnly = true;
            this.numReplacementCost.Size = new System.Drawing.Size(100, 21);
            this.numReplacementCost.TabIndex = 5;
            // 
            // numLastCost
            // 
            this.numLastCost.Location = new System.Drawing.Point(168, 132);
            this.numLastCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numLastCost.MaskInput = global::MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            this.numLastCost.Name = "numLastCost";
            this.numLastCost.PromptChar = ' ';
            this.numLastCost.ReadOnly = true;
            this.numLastCost.Size = new System.Drawing.Size(100, 21);
            this.numLastCost.TabIndex = 4;
            // 
            // txtLastSold
            // 
            this.txtLastSold.Location = new System.Drawing.Point(136, 104);
            this.txtLastSold.MaxLength = 30;
            this.txtLastSold.Name = "txtLastSold";
            this.txtLastSold.ReadOnly = true;
            this.txtLastSold.Size = new System.Drawing.Size(132, 21);
            this.txtLastSold.TabIndex = 3;
            // 
            // txtLastOrdered
            // 
            this.txtLastOrdered.Location = new System.Drawing.Point(136, 76);
            this.txtLastOrdered.MaxLength = 30;
            this.txtLastOrdered.Name = "txtLastOrdered";
            this.txtLastOrdered.ReadOnly = true;
            this.txtLastOrdered.Size = new System.Drawing.Size(132, 21);
            this.txtLastOrdered.TabIndex = 2;
            // 
            // txtDateCreated
            // 
            this.txtDateCreated.Location = new System.Drawing.Point(136, 20);
            this.txtDateCreated.MaxLength = 30;
            this.txtDateCreated.Name = "txtDateCreated";
            this.txtDateCreated.ReadOnly = true;
            this.txtDateCreated.Size = new System.Drawing.Size(132, 21);
            this.txtDateCreated.TabIndex = 0;
            // 
            // txtLastReceived
            // 
            this.txtLastReceived.Location = new System.Drawing.Point(136, 48);
            this.txtLastReceived.MaxLength = 30;
            this.txtLastReceived.Name = "txtLastReceived";
            this.txtLastReceived.ReadOnly = true;
            this.txtLastReceived.Size = new System.Drawing.Size(132, 21);
            this.txtLastReceived.TabIndex = 1;
            // 
            // lblReplacementCost
            // 
            this.lblReplacementCost.Location = new System.Drawing.Point(16, 162);
            this.lblReplacementCost.Name = "lblReplacementCost";
            this.lblReplacementCost.Size = new System.Drawing.Size(100, 16);
            this.lblReplacementCost.TabIndex = 5;
            this.lblReplacementCost.Text = "Replacement Cost";
            // 
            // lblLastCost
            // 
            this.lblLastCost.Location = new System.Drawing.Point(16, 134);
            this.lblLastCost.Name = "lblLastCost";
            this.lblLastCost.Size = new System.Drawing.Size(100, 16);
            this.lblLastCost.TabIndex = 4;
            this.lblLastCost.Text = "Last Cost";
            // 
            // lblLastSold
            // 
            this.lblLastSold.Location = new System.Drawing.Point(16, 106);
            this.lblLastSold.Name = "lblLastSold";
            this.lblLastSold.Size = new System.Drawing.Size(100, 16);
            this.lblLastSold.TabIndex = 3;
            this.lblLastSold.Text = "Last Sold";
            // 
            // lblLastOrdered
            // 
            this.lblLastOrdered.Location = new System.Drawing.Point(16, 78);
            this.lblLastOrdered.Name = "lblLastOrdered";
            this.lblLastOrdered.Size = new System.Drawing.Size(100, 16);
            this.lblLastOrdered.TabIndex = 2;
            this.lblLastOrdered.Text = "Last Ordered";
            // 
            // lblLastReceived
            // 
            this.lblLastReceived.Location = new System.Drawing.Point(16, 50);
            this.lblLastReceived.Name = "lblLastReceived";
            this.lblLastReceived.Size = new System.Drawing.Size(100, 16);
            this.lblLastReceived.TabIndex = 1;
            this.lblLastReceived.Text = "Last Received";
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Location = new System.Drawing.Point(16, 22);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Size = new System.Drawing.Size(100, 16);
            this.lblDateCreated.TabIndex = 0;
            this.lblDateCreated.Text = "Date Created";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel1.Controls.Add(this.grbCurrent1);
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer3.Panel2.Controls.Add(this.grbHistory);
            this.splitContainer3.Size = new System.Drawing.Size(413, 359);
            this.splitContainer3.SplitterDistance = 186;
            this.splitContainer3.TabIndex = 5;
            // 
            // grbCurrent1
            // 
            this.grbCurrent1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbCurrent1.Controls.Add(this.txtUOM);
            this.grbCurrent1.Controls.Add(this.ultraLabel70);
            this.grbCurrent1.Controls.Add(this.numOffline2);
            this.grbCurrent1.Controls.Add(this.numOnHand2);
            this.grbCurrent1.Controls.Add(this.ultraLabel22);
            this.grbCurrent1.Controls.Add(this.ultraLabel21);
            this.grbCurrent1.Controls.Add(this.ultraLabel16);
            this.grbCurrent1.Location = new System.Drawing.Point(4, 3);
            this.grbCurrent1.Name = "grbCurrent1";
            this.grbCurrent1.Size = new System.Drawing.Size(209, 149);
            this.grbCurrent1.TabIndex = 0;
            this.grbCurrent1.Text = "Current";
            // 
            // txtUOM
            // 
            this.txtUOM.Location = new System.Drawing.Point(114, 42);
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.ReadOnly = true;
            this.txtUOM.Size = new System.Drawing.Size(138, 21);
            this.txtUOM.TabIndex = 18;
            // 
            // ultraLabel70
            // 
            this.ultraLabel70.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel70.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel70.Location = new System.Drawing.Point(9, 75);
            this.ultraLabel70.Name = "ultraLabel70";
            this.ultraLabel70.Size = new System.Drawing.Size(277, 1);
            this.ultraLabel70.TabIndex = 4;
            // 
            // numOffline2
            // 
            this.numOffline2.Location = new System.Drawing.Point(114, 81);
            this.numOffline2.Name = "numOffline2";
            this.numOffline2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numOffline2.PromptChar = ' ';
            this.numOffline2.ReadOnly = true;
            this.numOffline2.Size = new System.Drawing.Size(138, 21);
            this.numOffline2.TabIndex = 0;
            this.numOffline2.TabStop = false;
            // 
            // numOnHand2
            // 
            this.numOnHand2.Location = new System.Drawing.Point(114, 17);
            this.numOnHand2.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.numOnHand2.Name = "numOnHand2";
            this.numOnHand2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numOnHand2.PromptChar = ' ';
            this.numOnHand2.ReadOnly = true;
            this.numOnHand2.Size = new System.Drawing.Size(138, 21);
            this.numOnHand2.TabIndex = 16;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(9, 87);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(99, 15);
            this.ultraLabel22.TabIndex = 1;
            this.ultraLabel22.Text = "Offline:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(9, 48);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(99, 15);
            this.ultraLabel21.TabIndex = 1;
            this.ultraLabel21.Text = "Unit of measure:";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(9, 24);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(83, 15);
            this.ultraLabel16.TabIndex = 1;
            this.ultraLabel16.Text = "On hand:";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer5.Location = new System.Drawing.Point(2, 154);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.grpOrderingGuidance);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.grpOrderHistory);
            this.splitContainer5.Size = new System.Drawing.Size(181, 317);
            this.splitContainer5.SplitterDistance = 144;
            this.splitContainer5.TabIndex = 1;
            // 
            // grpOrderingGuidance
            // 
            this.grpOrderingGuidance.Controls.Add(this.grdOrdGuidance);
            this.grpOrderingGuidance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrderingGuidance.Location = new System.Drawing.Point(0, 0);
            this.grpOrderingGuidance.Name = "grpOrderingGuidance";
            this.grpOrderingGuidance.Size = new System.Drawing.Size(181, 144);
            this.grpOrderingGuidance.TabIndex = 5;
            this.grpOrderingGuidance.Text = "Ordering Guidance";
            // 
            // grdOrdGuidance
            // 
            this.grdOrdGuidance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance192.BackColor = System.Drawing.SystemColors.Window;
            appearance192.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdOrdGuidance.DisplayLayout.Appearance = appearance192;
            ultraGridBand1.ColHeadersVisible = false;
            this.grdOrdGuidance.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdOrdGuidance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdOrdGuidance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance196.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance196.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance196.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance196.BorderColor = System.Drawing.SystemColors.Window;
            this.grdOrdGuidance.DisplayLayout.GroupByBox.Appearance = appearance196;
            appearance197.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdOrdGuidance.DisplayLayout.GroupByBox.BandLabelAppearance = appearance197;
            this.grdOrdGuidance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdOrdGuidance.DisplayLayout.GroupByBox.Hidden = true;
            appearance195.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance195.BackColor2 = System.Drawing.SystemColors.Control;
            appearance195.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance195.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdOrdGuidance.DisplayLayout.GroupByBox.PromptAppearance = appearance195;
            this.grdOrdGuidance.DisplayLayout.MaxColScrollRegions = 1;
            this.grdOrdGuidance.DisplayLayout.MaxRowScrollRegions = 1;
            appearance198.BackColor = System.Drawing.SystemColors.Window;
            appearance198.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdOrdGuidance.DisplayLayout.Override.ActiveCellAppearance = appearance198;
            appearance199.BackColor = System.Drawing.SystemColors.Highlight;
            appearance199.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdOrdGuidance.DisplayLayout.Override.ActiveRowAppearance = appearance199;
            this.grdOrdGuidance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdOrdGuidance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance207.BackColor = System.Drawing.SystemColors.Window;
            this.grdOrdGuidance.DisplayLayout.Override.CardAreaAppearance = appearance207;
            appearance208.BorderColor = System.Drawing.Color.Silver;
            appearance208.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdOrdGuidance.DisplayLayout.Override.CellAppearance = appearance208;
            this.grdOrdGuidance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdOrdGuidance.DisplayLayout.Override.CellPadding = 0;
            appearance210.BackColor = System.Drawing.SystemColors.Control;
            appearance210.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance210.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance210.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance210.BorderColor = System.Drawing.SystemColors.Window;
            this.grdOrdGuidance.DisplayLayout.Override.GroupByRowAppearance = appearance210;
            appearance212.TextHAlignAsString = "Left";
            this.grdOrdGuidance.DisplayLayout.Override.HeaderAppearance = appearance212;
            this.grdOrdGuidance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdOrdGuidance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance135.BackColor = System.Drawing.Color.Gainsboro;
            appearance135.BorderColor = System.Drawing.Color.Silver;
            this.grdOrdGuidance.DisplayLayout.Override.RowAppearance = appearance135;
            this.grdOrdGuidance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance136.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdOrdGuidance.DisplayLayout.Override.TemplateAddRowAppearance = appearance136;
            this.grdOrdGuidance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdOrdGuidance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdOrdGuidance.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdOrdGuidance.Location = new System.Drawing.Point(9, 19);
            this.grdOrdGuidance.Name = "grdOrdGuidance";
            this.grdOrdGuidance.Size = new System.Drawing.Size(162, 130);
            this.grdOrdGuidance.TabIndex = 1;
            this.grdOrdGuidance.Text = "ultraGrid1";
            // 
            // grpOrderHistory
            // 
            this.grpOrderHistory.Controls.Add(this.grdOrderHistory);
            this.grpOrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrderHistory.Location = new System.Drawing.Point(0, 0);
            this.grpOrderHistory.Name = "grpOrderHistory";
            this.grpOrderHistory.Size = new System.Drawing.Size(181, 169);
            this.grpOrderHistory.TabIndex = 3;
            this.grpOrderHistory.Text = "Order History";
            // 
            // grdOrderHistory
            // 
            this.grdOrderHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            appearance168.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdOrderHistory.DisplayLayout.Appearance = appearance168;
            this.grdOrderHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdOrderHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdOrderHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance172.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance172.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance172.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance172.BorderColor = System.Drawing.SystemColors.Window;
            this.grdOrderHistory.DisplayLayout.GroupByBox.Appearance = appearance172;
            appearance173.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdOrderHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance173;
            this.grdOrderHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdOrderHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance171.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance171.BackColor2 = System.Drawing.SystemColors.Control;
            appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance171.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdOrderHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance171;
            this.grdOrderHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.grdOrderHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance174.BackColor = System.Drawing.SystemColors.Window;
            appearance174.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdOrderHistory.DisplayLayout.Override.ActiveCellAppearance = appearance174;
            appearance177.BackColor = System.Drawing.Color.Gainsboro;
            appearance177.ForeColor = System.Drawing.Color.Black;
            this.grdOrderHistory.DisplayLayout.Override.ActiveRowAppearance = appearance177;
            this.grdOrderHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdOrderHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdOrderHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdOrderHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdOrderHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance179.BackColor = System.Drawing.SystemColors.Window;
            this.grdOrderHistory.DisplayLayout.Override.CardAreaAppearance = appearance179;
            appearance180.BorderColor = System.Drawing.Color.Silver;
            appearance180.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdOrderHistory.DisplayLayout.Override.CellAppearance = appearance180;
            this.grdOrderHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdOrderHistory.DisplayLayout.Override.CellPadding = 0;
            appearance181.BackColor = System.Drawing.SystemColors.Control;
            appearance181.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance181.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance181.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance181.BorderColor = System.Drawing.SystemColors.Window;
            this.grdOrderHistory.DisplayLayout.Override.GroupByRowAppearance = appearance181;
            appearance151.TextHAlignAsString = "Left";
            this.grdOrderHistory.DisplayLayout.Override.HeaderAppearance = appearance151;
            this.grdOrderHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdOrderHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance154.BackColor = System.Drawing.Color.Gainsboro;
            appearance154.BorderColor = System.Drawing.Color.Silver;
            this.grdOrderHistory.DisplayLayout.Override.RowAppearance = appearance154;
            this.grdOrderHistory.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this.grdOrderHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdOrderHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdOrderHistory.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdOrderHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance155.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdOrderHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance155;
            this.grdOrderHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdOrderHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdOrderHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdOrderHistory.Location = new System.Drawing.Point(9, 19);
            this.grdOrderHistory.Name = "grdOrderHistory";
            this.grdOrderHistory.Size = new System.Drawing.Size(162, 144);
            this.grdOrderHistory.TabIndex = 1;
            this.grdOrderHistory.Text = "ultraGrid1";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer6.Location = new System.Drawing.Point(4, 154);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.grpSaleHistory);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.grpKPIData);
            this.splitContainer6.Size = new System.Drawing.Size(213, 317);
            this.splitContainer6.SplitterDistance = 144;
            this.splitContainer6.TabIndex = 1;
            // 
            // grpSaleHistory
            // 
            this.grpSaleHistory.Controls.Add(this.grdSaleHistory);
            this.grpSaleHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSaleHistory.Location = new System.Drawing.Point(0, 0);
            this.grpSaleHistory.Name = "grpSaleHistory";
            this.grpSaleHistory.Size = new System.Drawing.Size(213, 144);
            this.grpSaleHistory.TabIndex = 4;
            this.grpSaleHistory.Text = "Sale History";
            // 
            // grdSaleHistory
            // 
            this.grdSaleHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdSaleHistory.DisplayLayout.Appearance = appearance117;
            ultraGridBand2.ColHeadersVisible = false;
            this.grdSaleHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdSaleHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSaleHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance137.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance137.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance137.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance137.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSaleHistory.DisplayLayout.GroupByBox.Appearance = appearance137;
            appearance138.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSaleHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance138;
            this.grdSaleHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSaleHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance134.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance134.BackColor2 = System.Drawing.SystemColors.Control;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance134.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSaleHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance134;
            this.grdSaleHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.grdSaleHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance140.BackColor = System.Drawing.SystemColors.Window;
            appearance140.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSaleHistory.DisplayLayout.Override.ActiveCellAppearance = appearance140;
            appearance142.BackColor = System.Drawing.SystemColors.Highlight;
            appearance142.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdSaleHistory.DisplayLayout.Override.ActiveRowAppearance = appearance142;
            this.grdSaleHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdSaleHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            this.grdSaleHistory.DisplayLayout.Override.CardAreaAppearance = appearance145;
            appearance141.BorderColor = System.Drawing.Color.Silver;
            appearance141.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdSaleHistory.DisplayLayout.Override.CellAppearance = appearance141;
            this.grdSaleHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdSaleHistory.DisplayLayout.Override.CellPadding = 0;
            appearance144.BackColor = System.Drawing.SystemColors.Control;
            appearance144.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance144.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance144.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance144.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSaleHistory.DisplayLayout.Override.GroupByRowAppearance = appearance144;
            appearance118.TextHAlignAsString = "Left";
            this.grdSaleHistory.DisplayLayout.Override.HeaderAppearance = appearance118;
            this.grdSaleHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdSaleHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance143.BackColor = System.Drawing.Color.Gainsboro;
            appearance143.BorderColor = System.Drawing.Color.Silver;
            this.grdSaleHistory.DisplayLayout.Override.RowAppearance = appearance143;
            this.grdSaleHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdSaleHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance153;
            this.grdSaleHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSaleHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdSaleHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdSaleHistory.Location = new System.Drawing.Point(9, 19);
            this.grdSaleHistory.Name = "grdSaleHistory";
            this.grdSaleHistory.Size = new System.Drawing.Size(194, 119);
            this.grdSaleHistory.TabIndex = 1;
            this.grdSaleHistory.Text = "ultraGrid1";
            // 
            // grpKPIData
            // 
            this.grpKPIData.Controls.Add(this.grdKPIData);
            this.grpKPIData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKPIData.Location = new System.Drawing.Point(0, 0);
            this.grpKPIData.Name = "grpKPIData";
            this.grpKPIData.Size = new System.Drawing.Size(213, 169);
            this.grpKPIData.TabIndex = 6;
            this.grpKPIData.Text = "KPI Data";
            // 
            // grdKPIData
            // 
            this.grdKPIData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance218.BackColor = System.Drawing.SystemColors.Window;
            appearance218.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdKPIData.DisplayLayout.Appearance = appearance218;
            this.grdKPIData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdKPIData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdKPIData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance225.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance225.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance225.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance225.BorderColor = System.Drawing.SystemColors.Window;
            this.grdKPIData.DisplayLayout.GroupByBox.Appearance = appearance225;
            appearance226.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdKPIData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance226;
            this.grdKPIData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdKPIData.DisplayLayout.GroupByBox.Hidden = true;
            appearance224.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance224.BackColor2 = System.Drawing.SystemColors.Control;
            appearance224.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance224.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdKPIData.DisplayLayout.GroupByBox.PromptAppearance = appearance224;
            this.grdKPIData.DisplayLayout.MaxColScrollRegions = 1;
            this.grdKPIData.DisplayLayout.MaxRowScrollRegions = 1;
            appearance227.BackColor = System.Drawing.SystemColors.Window;
            appearance227.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdKPIData.DisplayLayout.Override.ActiveCellAppearance = appearance227;
            appearance230.BackColor = System.Drawing.Color.Gainsboro;
            appearance230.ForeColor = System.Drawing.Color.Black;
            this.grdKPIData.DisplayLayout.Override.ActiveRowAppearance = appearance230;
            this.grdKPIData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdKPIData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdKPIData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdKPIData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdKPIData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance232.BackColor = System.Drawing.SystemColors.Window;
            this.grdKPIData.DisplayLayout.Override.CardAreaAppearance = appearance232;
            appearance169.BorderColor = System.Drawing.Color.Silver;
            appearance169.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdKPIData.DisplayLayout.Override.CellAppearance = appearance169;
            this.grdKPIData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdKPIData.DisplayLayout.Override.CellPadding = 0;
            appearance167.BackColor = System.Drawing.Color.Gainsboro;
            this.grdKPIData.DisplayLayout.Override.FixedHeaderAppearance = appearance167;
            appearance231.BackColor = System.Drawing.SystemColors.Control;
            appearance231.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance231.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance231.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance231.BorderColor = System.Drawing.SystemColors.Window;
            this.grdKPIData.DisplayLayout.Override.GroupByRowAppearance = appearance231;
            appearance178.TextHAlignAsString = "Left";
            this.grdKPIData.DisplayLayout.Override.HeaderAppearance = appearance178;
            this.grdKPIData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdKPIData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance175.BackColor = System.Drawing.Color.Gainsboro;
            appearance175.BorderColor = System.Drawing.Color.Silver;
            this.grdKPIData.DisplayLayout.Override.RowAppearance = appearance175;
            this.grdKPIData.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this.grdKPIData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdKPIData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdKPIData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdKPIData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance176.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdKPIData.DisplayLayout.Override.TemplateAddRowAppearance = appearance176;
            this.grdKPIData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdKPIData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdKPIData.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdKPIData.Location = new System.Drawing.Point(10, 17);
            this.grdKPIData.Name = "grdKPIData";
            this.grdKPIData.Size = new System.Drawing.Size(194, 144);
            this.grdKPIData.TabIndex = 1;
            this.grdKPIData.Text = "ultraGrid1";
            // 
            // grbHistory
            // 
            this.grbHistory.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grbHistory.Controls.Add(this.txtLastSold2);
            this.grbHistory.Controls.Add(this.txtLastOrdered2);
            this.grbHistory.Controls.Add(this.txtLastReceived2);
            this.grbHistory.Controls.Add(this.txtDateCreated2);
            this.grbHistory.Controls.Add(this.ultraLabel28);
            this.grbHistory.Controls.Add(this.numReplacementCost2);
            this.grbHistory.Controls.Add(this.ultraLabel26);
            this.grbHistory.Controls.Add(this.ultraLabel25);
            this.grbHistory.Controls.Add(this.ultraLabel24);
            this.grbHistory.Controls.Add(this.ultraLabel23);
            this.grbHistory.Location = new System.Drawing.Point(4, 3);
            this.grbHistory.Name = "grbHistory";
            this.grbHistory.Size = new System.Drawing.Size(237, 149);
            this.grbHistory.TabIndex = 1;
            this.grbHistory.Text = "History";
            // 
            // txtLastSold2
            // 
            appearance241.TextHAlignAsString = "Right";
            this.txtLastSold2.Appearance = appearance241;
            this.txtLastSold2.Location = new System.Drawing.Point(123, 93);
            this.txtLastSold2.Name = "txtLastSold2";
            this.txtLastSold2.ReadOnly = true;
            this.txtLastSold2.Size = new System.Drawing.Size(138, 21);
            this.txtLastSold2.TabIndex = 0;
            this.txtLastSold2.TabStop = false;
            // 
            // txtLastOrdered2
            // 
            appearance242.TextHAlignAsString = "Right";
            this.txtLastOrdered2.Appearance = appearance242;
            this.txtLastOrdered2.Location = new System.Drawing.Point(123, 68);
            this.txtLastOrdered2.Name = "txtLastOrdered2";
            this.txtLastOrdered2.ReadOnly = true;
            this.txtLastOrdered2.Size = new System.Drawing.Size(138, 21);
            this.txtLastOrdered2.TabIndex = 0;
            this.txtLastOrdered2.TabStop = false;
            // 
            // txtLastReceived2
            // 
            appearance243.TextHAlignAsString = "Right";
            this.txtLastReceived2.Appearance = appearance243;
            this.txtLastReceived2.Location = new System.Drawing.Point(123, 42);
            this.txtLastReceived2.Name = "txtLastReceived2";
            this.txtLastReceived2.ReadOnly = true;
            this.txtLastReceived2.Size = new System.Drawing.Size(138, 21);
            this.txtLastReceived2.TabIndex = 0;
            this.txtLastReceived2.TabStop = false;
            // 
            // txtDateCreated2
            // 
            appearance244.TextHAlignAsString = "Right";
            this.txtDateCreated2.Appearance = appearance244;
            this.txtDateCreated2.Location = new System.Drawing.Point(123, 16);
            this.txtDateCreated2.Name = "txtDateCreated2";
            this.txtDateCreated2.ReadOnly = true;
            this.txtDateCreated2.Size = new System.Drawing.Size(138, 21);
            this.txtDateCreated2.TabIndex = 0;
            this.txtDateCreated2.TabStop = false;
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Location = new System.Drawing.Point(11, 119);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel28.TabIndex = 0;
            this.ultraLabel28.Text = "Replacement cost:";
            // 
            // numReplacementCost2
            // 
            this.numReplacementCost2.FormatString = "c";
            this.numReplacementCost2.Location = new System.Drawing.Point(123, 119);
            this.numReplacementCost2.MaskInput = global::MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            this.numReplacementCost2.Name = "numReplacementCost2";
            this.numReplacementCost2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.numReplacementCost2.PromptChar = ' ';
            this.numReplacementCost2.ReadOnly = true;
            this.numReplacementCost2.Size = new System.Drawing.Size(138, 21);
            this.numReplacementCost2.TabIndex = 19;
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Location = new System.Drawing.Point(11, 96);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel26.TabIndex = 0;
            this.ultraLabel26.Text = "Last sold:";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Location = new System.Drawing.Point(11, 70);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel25.TabIndex = 0;
            this.ultraLabel25.Text = "Last ordered:";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Location = new System.Drawing.Point(11, 46);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel24.TabIndex = 0;
            this.ultraLabel24.Text = "Last received:";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Location = new System.Drawing.Point(11, 24);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel23.TabIndex = 0;
            this.ultraLabel23.Text = "Date created:";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.cmbItemTax);
            this.ultraTabPageControl4.Controls.Add(this.txtItemTax);
            this.ultraTabPageControl4.Controls.Add(this.lblItemTax);
            this.ultraTabPageControl4.Controls.Add(this.txtPurchUOM3);
            this.ultraTabPageControl4.Controls.Add(this.txtPurchUOM2);
            this.ultraTabPageControl4.Controls.Add(this.txtPurchUOM1);
            this.ultraTabPageControl4.Controls.Add(this.txtPurchaseUOM);
            this.ultraTabPageControl4.Controls.Add(this.txtUnitOfMeasure);
            this.ultraTabPageControl4.Controls.Add(this.cmbUnitOfMeasure);
            this.ultraTabPageControl4.Controls.Add(this.chkDoNotOrder);
            this.ultraTabPageControl4.Controls.Add(this.cmbChildReorder);
            this.ultraTabPageControl4.Controls.Add(this.lblChildReorder);
            this.ultraTabPageControl4.Controls.Add(this.cmbPurchUOM3);
            this.ultraTabPageControl4.Controls.Add(this.cmbPurchUOM2);
            this.ultraTabPageControl4.Controls.Add(this.cmbPurchUOM1);
            this.ultraTabPageControl4.Controls.Add(this.numPurchUOM3);
            this.ultraTabPageControl4.Controls.Add(this.numPurchUOM2);
            this.ultraTabPageControl4.Controls.Add(this.numPurchUOM1);
            this.ultraTabPageControl4.Controls.Add(this.lblPurchUOM3);
            this.ultraTabPageControl4.Controls.Add(this.lblPurchUOM2);
            this.ultraTabPageControl4.Controls.Add(this.lblPurchUOM1);
            this.ultraTabPageControl4.Controls.Add(this.cmbPurchaseUOM);
            this.ultraTabPageControl4.Controls.Add(this.lblPurchaseUOM);
            this.ultraTabPageControl4.Controls.Add(this.lblUnitOfMeasure);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(829, 360);
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            stateEditorButton1.Key = "RMS";
            this.cmbItemTax.ButtonsRight.Add(stateEditorButton1);
            this.cmbItemTax.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbItemTax.DropDownListWidth = -1;
            this.cmbItemTax.Location = new System.Drawing.Point(240, 8);
            this.cmbItemTax.MaxLength = 10;
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(132, 21);
            this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 1;
            this.cmbItemTax.AfterCloseUp += new System.EventHandler(this.cmbItemTax_AfterCloseUp);
            this.cmbItemTax.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbItemTax_EditorButtonClick);
            this.cmbItemTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemTax_Validating);
            // 
            // txtItemTax
            // 
            this.txtItemTax.Location = new System.Drawing.Point(116, 8);
            this.txtItemTax.MaxLength = 30;
            this.txtItemTax.Name = "txtItemTax";
            this.txtItemTax.ReadOnly = true;
            this.txtItemTax.Size = new System.Drawing.Size(116, 21);
            this.txtItemTax.TabIndex = 0;
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(8, 10);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 46;
            this.lblItemTax.Text = "Tax Code";
            // 
            // txtPurchUOM3
            // 
            this.txtPurchUOM3.Location = new System.Drawing.Point(240, 180);
            this.txtPurchUOM3.MaxLength = 50;
            this.txtPurchUOM3.Name = "txtPurchUOM3";
            this.txtPurchUOM3.ReadOnly = true;
            this.txtPurchUOM3.Size = new System.Drawing.Size(200, 21);
            this.txtPurchUOM3.TabIndex = 13;
            this.txtPurchUOM3.TabStop = false;
            // 
            // txtPurchUOM2
            // 
            this.txtPurchUOM2.Location = new System.Drawing.Point(240, 156);
            this.txtPurchUOM2.MaxLength = 50;
            this.txtPurchUOM2.Name = "txtPurchUOM2";
            this.txtPurchUOM2.ReadOnly = true;
            this.txtPurchUOM2.Size = new System.Drawing.Size(200, 21);
            this.txtPurchUOM2.TabIndex = 10;
            this.txtPurchUOM2.TabStop = false;
            // 
            // txtPurchUOM1
            // 
            this.txtPurchUOM1.Location = new System.Drawing.Point(240, 132);
            this.txtPurchUOM1.MaxLength = 50;
            this.txtPurchUOM1.Name = "txtPurchUOM1";
            this.txtPurchUOM1.ReadOnly = true;
            this.txtPurchUOM1.Size = new System.Drawing.Size(200, 21);
            this.txtPurchUOM1.TabIndex = 7;
            this.txtPurchUOM1.TabStop = false;
            // 
            // txtPurchaseUOM
            // 
            this.txtPurchaseUOM.Location = new System.Drawing.Point(240, 208);
            this.txtPurchaseUOM.MaxLength = 50;
            this.txtPurchaseUOM.Name = "txtPurchaseUOM";
            this.txtPurchaseUOM.ReadOnly = true;
            this.txtPurchaseUOM.Size = new System.Drawing.Size(200, 21);
            this.txtPurchaseUOM.TabIndex = 16;
            this.txtPurchaseUOM.TabStop = false;
            // 
            // txtUnitOfMeasure
            // 
            this.txtUnitOfMeasure.Location = new System.Drawing.Point(240, 104);
            this.txtUnitOfMeasure.MaxLength = 50;
            this.txtUnitOfMeasure.Name = "txtUnitOfMeasure";
            this.txtUnitOfMeasure.ReadOnly = true;
            this.txtUnitOfMeasure.Size = new System.Drawing.Size(200, 21);
            this.txtUnitOfMeasure.TabIndex = 5;
            this.txtUnitOfMeasure.TabStop = false;
            // 
            // cmbUnitOfMeasure
            // 
            this.cmbUnitOfMeasure.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbUnitOfMeasure.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbUnitOfMeasure.DropDownListWidth = -1;
            this.cmbUnitOfMeasure.Location = new System.Drawing.Point(116, 104);
            this.cmbUnitOfMeasure.MaxLength = 10;
            this.cmbUnitOfMeasure.Name = "cmbUnitOfMeasure";
            this.cmbUnitOfMeasure.Nullable = false;
            this.cmbUnitOfMeasure.Size = new System.Drawing.Size(116, 21);
            this.cmbUnitOfMeasure.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUnitOfMeasure.TabIndex = 4;
            this.cmbUnitOfMeasure.AfterCloseUp += new System.EventHandler(this.cmbUnitOfMeasure_AfterCloseUp);
            this.cmbUnitOfMeasure.Validating += new System.ComponentModel.CancelEventHandler(this.cmbUnitOfMeasure_Validating);
            // 
            // chkDoNotOrder
            // 
            this.chkDoNotOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDoNotOrder.Location = new System.Drawing.Point(8, 72);
            this.chkDoNotOrder.Name = "chkDoNotOrder";
            this.chkDoNotOrder.Size = new System.Drawing.Size(120, 20);
            this.chkDoNotOrder.TabIndex = 3;
            this.chkDoNotOrder.Text = "Do not Order";
            // 
            // cmbChildReorder
            // 
            this.cmbChildReorder.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbChildReorder.DropDownListWidth = -1;
            this.cmbChildReorder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbChildReorder.Location = new System.Drawing.Point(116, 40);
            this.cmbChildReorder.Name = "cmbChildReorder";
            this.cmbChildReorder.Size = new System.Drawing.Size(116, 21);
            this.cmbChildReorder.TabIndex = 2;
            // 
            // lblChildReorder
            // 
            this.lblChildReorder.Location = new System.Drawing.Point(8, 42);
            this.lblChildReorder.Name = "lblChildReorder";
            this.lblChildReorder.Size = new System.Drawing.Size(100, 16);
            this.lblChildReorder.TabIndex = 26;
            this.lblChildReorder.Text = "Child/Kit Reorder";
            // 
            // cmbPurchUOM3
            // 
            this.cmbPurchUOM3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbPurchUOM3.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbPurchUOM3.DropDownListWidth = -1;
            this.cmbPurchUOM3.Location = new System.Drawing.Point(116, 180);
            this.cmbPurchUOM3.MaxLength = 10;
            this.cmbPurchUOM3.Name = "cmbPurchUOM3";
            this.cmbPurchUOM3.Nullable = false;
            this.cmbPurchUOM3.Size = new System.Drawing.Size(116, 21);
            this.cmbPurchUOM3.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM3.TabIndex = 9;
            this.cmbPurchUOM3.AfterCloseUp += new System.EventHandler(this.cmbPurchUOM3_AfterCloseUp);
            this.cmbPurchUOM3.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPurchUOM3_Validating);
            // 
            // cmbPurchUOM2
            // 
            this.cmbPurchUOM2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbPurchUOM2.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbPurchUOM2.DropDownListWidth = -1;
            this.cmbPurchUOM2.Location = new System.Drawing.Point(116, 156);
            this.cmbPurchUOM2.MaxLength = 10;
            this.cmbPurchUOM2.Name = "cmbPurchUOM2";
            this.cmbPurchUOM2.Nullable = false;
            this.cmbPurchUOM2.Size = new System.Drawing.Size(116, 21);
            this.cmbPurchUOM2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM2.TabIndex = 7;
            this.cmbPurchUOM2.AfterCloseUp += new System.EventHandler(this.cmbPurchUOM2_AfterCloseUp);
            this.cmbPurchUOM2.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPurchUOM2_Validating);
            // 
            // cmbPurchUOM1
            // 
            this.cmbPurchUOM1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbPurchUOM1.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbPurchUOM1.DropDownListWidth = -1;
            this.cmbPurchUOM1.Location = new System.Drawing.Point(116, 132);
            this.cmbPurchUOM1.MaxLength = 10;
            this.cmbPurchUOM1.Name = "cmbPurchUOM1";
            this.cmbPurchUOM1.Nullable = false;
            this.cmbPurchUOM1.Size = new System.Drawing.Size(116, 21);
            this.cmbPurchUOM1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM1.TabIndex = 5;
            this.cmbPurchUOM1.AfterCloseUp += new System.EventHandler(this.cmbPurchUOM1_AfterCloseUp);
            this.cmbPurchUOM1.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPurchUOM1_Validating);
            // 
            // numPurchUOM3
            // 
            this.numPurchUOM3.FormatString = "#;;#";
            this.numPurchUOM3.Location = new System.Drawing.Point(448, 180);
            this.numPurchUOM3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM3.MinValue = 0;
            this.numPurchUOM3.Name = "numPurchUOM3";
            this.numPurchUOM3.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM3.TabIndex = 10;
            this.numPurchUOM3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM3.Enter += new System.EventHandler(this.numPurchUOM3_Enter);
            this.numPurchUOM3.Validating += new System.ComponentModel.CancelEventHandler(this.numPurchUOM3_Validating);
            // 
            // numPurchUOM2
            // 
            this.numPurchUOM2.FormatString = "#;;#";
            this.numPurchUOM2.Location = new System.Drawing.Point(448, 156);
            this.numPurchUOM2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM2.MinValue = 0;
            this.numPurchUOM2.Name = "numPurchUOM2";
            this.numPurchUOM2.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM2.TabIndex = 8;
            this.numPurchUOM2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM2.Enter += new System.EventHandler(this.numPurchUOM2_Enter);
            this.numPurchUOM2.Validating += new System.ComponentModel.CancelEventHandler(this.numPurchUOM2_Validating);
            // 
            // numPurchUOM1
            // 
            this.numPurchUOM1.FormatString = "#;;#";
            this.numPurchUOM1.Location = new System.Drawing.Point(448, 132);
            this.numPurchUOM1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM1.MinValue = 0;
            this.numPurchUOM1.Name = "numPurchUOM1";
            this.numPurchUOM1.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM1.TabIndex = 6;
            this.numPurchUOM1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM1.Enter += new System.EventHandler(this.numPurchUOM1_Enter);
            this.numPurchUOM1.Validating += new System.ComponentModel.CancelEventHandler(this.numPurchUOM1_Validating);
            // 
            // lblPurchUOM3
            // 
            this.lblPurchUOM3.Location = new System.Drawing.Point(8, 182);
            this.lblPurchUOM3.Name = "lblPurchUOM3";
            this.lblPurchUOM3.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM3.TabIndex = 18;
            this.lblPurchUOM3.Text = "UOM / Qty. 3";
            // 
            // lblPurchUOM2
            // 
            this.lblPurchUOM2.Location = new System.Drawing.Point(8, 158);
            this.lblPurchUOM2.Name = "lblPurchUOM2";
            this.lblPurchUOM2.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM2.TabIndex = 16;
            this.lblPurchUOM2.Text = "UOM / Qty. 2";
            // 
            // lblPurchUOM1
            // 
            this.lblPurchUOM1.Location = new System.Drawing.Point(8, 134);
            this.lblPurchUOM1.Name = "lblPurchUOM1";
            this.lblPurchUOM1.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM1.TabIndex = 14;
            this.lblPurchUOM1.Text = "UOM / Qty. 1";
            // 
            // cmbPurchaseUOM
            // 
            this.cmbPurchaseUOM.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cmbPurchaseUOM.DropDownListWidth = -1;
            this.cmbPurchaseUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbPurchaseUOM.Location = new System.Drawing.Point(116, 208);
            this.cmbPurchaseUOM.Name = "cmbPurchaseUOM";
            this.cmbPurchaseUOM.Size = new System.Drawing.Size(116, 21);
            this.cmbPurchaseUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchaseUOM.TabIndex = 11;
            this.cmbPurchaseUOM.AfterCloseUp += new System.EventHandler(this.cmbPurchaseUOM_AfterCloseUp);
            this.cmbPurchaseUOM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPurchaseUOM_Validating);
            // 
            // lblPurchaseUOM
            // 
            this.lblPurchaseUOM.Location = new System.Drawing.Point(8, 210);
            this.lblPurchaseUOM.Name = "lblPurchaseUOM";
            this.lblPurchaseUOM.Size = new System.Drawing.Size(100, 16);
            this.lblPurchaseUOM.TabIndex = 12;
            this.lblPurchaseUOM.Text = "Purchase UOM";
            // 
            // lblUnitOfMeasure
            // 
            this.lblUnitOfMeasure.Location = new System.Drawing.Point(8, 106);
            this.lblUnitOfMeasure.Name = "lblUnitOfMeasure";
            this.lblUnitOfMeasure.Size = new System.Drawing.Size(100, 16);
            this.lblUnitOfMeasure.TabIndex = 1;
            this.lblUnitOfMeasure.Text = "Unit of Measure";
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.lblSubDesc2);
            this.ultraTC.Controls.Add(this.ultraTabPageControl2);
            this.ultraTC.Controls.Add(this.ultraTabPageControl4);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(831, 380);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010Ribbon;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.lblSubDesc2;
            ultraTab1.Text = "General";
            ultraTab2.Key = "IN";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Inventory";
            ultraTab3.Key = "PO";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Purchase";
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(829, 359);
            // 
            // frmItemCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(847, 539);
            this.Controls.Add(this.ultraTC);
            this.MaximizeBox = true;
            this.Name = "frmItemCard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.frmItemCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.lblSubDesc2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtItemLookupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBinLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParentQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTareWeightPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTareWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.spcGMROI.Panel1.ResumeLayout(false);
            this.spcGMROI.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcGMROI)).EndInit();
            this.spcGMROI.ResumeLayout(false);
            this.grpCurrent.ResumeLayout(false);
            this.grpCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransferOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommitted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnHand)).EndInit();
            this.grpReorder.ResumeLayout(false);
            this.grpReorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReorderPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRestockLevel)).EndInit();
            this.grpHistory.ResumeLayout(false);
            this.grpHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReplacementCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLastCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastSold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastOrdered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceived)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbCurrent1)).EndInit();
            this.grbCurrent1.ResumeLayout(false);
            this.grbCurrent1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffline2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOnHand2)).EndInit();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderingGuidance)).EndInit();
            this.grpOrderingGuidance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrdGuidance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderHistory)).EndInit();
            this.grpOrderHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).EndInit();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSaleHistory)).EndInit();
            this.grpSaleHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSaleHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKPIData)).EndInit();
            this.grpKPIData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdKPIData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbHistory)).EndInit();
            this.grbHistory.ResumeLayout(false);
            this.grbHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastSold2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastOrdered2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceived2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCreated2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReplacementCost2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchUOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitOfMeasure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitOfMeasure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChildReorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
