namespace MELDADEX.POP.FormOther
{
    partial class frmNewQuery
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("DB");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("QRY");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("DATAOPT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("REFRESH");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbFilter");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FltSys");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("listOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup7 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("EXIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PO_PRINT");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbFilter");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FltSys");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewQuery));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rtxtQry = new System.Windows.Forms.RichTextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.gridQryResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.frmNewQuery_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this._frmNewQuery_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            this._frmNewQuery_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmNewQuery_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmNewQuery_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQryResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.frmNewQuery_Fill_Panel.ClientArea.SuspendLayout();
            this.frmNewQuery_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.rtxtQry);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(840, 170);
            // 
            // rtxtQry
            // 
            this.rtxtQry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtQry.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtQry.Location = new System.Drawing.Point(0, 0);
            this.rtxtQry.Name = "rtxtQry";
            this.rtxtQry.Size = new System.Drawing.Size(840, 170);
            this.rtxtQry.TabIndex = 0;
            this.rtxtQry.Text = "";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.gridQryResult);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(840, 145);
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(73, 17);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "ultraLabel1";
            this.ultraLabel1.Visible = false;
            // 
            // gridQryResult
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridQryResult.DisplayLayout.Appearance = appearance2;
            this.gridQryResult.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridQryResult.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gridQryResult.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridQryResult.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.gridQryResult.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridQryResult.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.gridQryResult.DisplayLayout.MaxColScrollRegions = 1;
            this.gridQryResult.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridQryResult.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridQryResult.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.gridQryResult.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridQryResult.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridQryResult.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridQryResult.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridQryResult.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.gridQryResult.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridQryResult.DisplayLayout.Override.CellAppearance = appearance9;
            this.gridQryResult.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridQryResult.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.gridQryResult.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.gridQryResult.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.gridQryResult.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridQryResult.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.gridQryResult.DisplayLayout.Override.RowAppearance = appearance12;
            this.gridQryResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridQryResult.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.gridQryResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridQryResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridQryResult.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridQryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridQryResult.Location = new System.Drawing.Point(0, 0);
            this.gridQryResult.Name = "gridQryResult";
            this.gridQryResult.Size = new System.Drawing.Size(840, 145);
            this.gridQryResult.TabIndex = 0;
            this.gridQryResult.Text = "ultraGrid1";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(844, 196);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "SQLTAB";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "SQL";
            ultraTab2.Key = "ResultTAB";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Result";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(840, 170);
            // 
            // frmNewQuery_Fill_Panel
            // 
            this.frmNewQuery_Fill_Panel.ClientArea.Controls.Add(this.ultraTabControl1);
            this.frmNewQuery_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmNewQuery_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmNewQuery_Fill_Panel.Location = new System.Drawing.Point(8, 151);
            this.frmNewQuery_Fill_Panel.Name = "frmNewQuery_Fill_Panel";
            this.frmNewQuery_Fill_Panel.Size = new System.Drawing.Size(844, 196);
            this.frmNewQuery_Fill_Panel.TabIndex = 0;
            // 
            // _frmNewQuery_Toolbars_Dock_Area_Left
            // 
            this._frmNewQuery_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmNewQuery_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmNewQuery_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmNewQuery_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmNewQuery_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmNewQuery_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
            this._frmNewQuery_Toolbars_Dock_Area_Left.Name = "_frmNewQuery_Toolbars_Dock_Area_Left";
            this._frmNewQuery_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 196);
            this._frmNewQuery_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            ribbonTab1.Caption = "Database";
            ribbonGroup1.Caption = "";
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ribbonGroup2.Caption = "List Options";
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = resources.GetObject("appearance15.Image");
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool8.SharedPropsInternal.Caption = "Run";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance16.Image = resources.GetObject("appearance16.Image");
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = resources.GetObject("appearance17.Image");
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool9.SharedPropsInternal.Caption = "Stop";
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool10.SharedPropsInternal.Caption = "ButtonTool1";
            appearance18.Image = global::MELDADEX.POP.Properties.Resources.print_grid_1_48;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = global::MELDADEX.POP.Properties.Resources.print_grid_1_24;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool11.SharedPropsInternal.Caption = "Print";
            appearance20.Image = global::MELDADEX.POP.Properties.Resources.export_to_Excel_1_48;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = global::MELDADEX.POP.Properties.Resources.export_to_Excel_1_24;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool12.SharedPropsInternal.Caption = "Export to Excel";
            appearance22.Image = global::MELDADEX.POP.Properties.Resources.Export_To_PDF_1_48;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = global::MELDADEX.POP.Properties.Resources.Export_To_PDF_1_24;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool13.SharedPropsInternal.Caption = "Export To PDF";
            appearance24.Image = global::MELDADEX.POP.Properties.Resources.SETTING_2_48;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = global::MELDADEX.POP.Properties.Resources.SETTING_2_24;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool14.SharedPropsInternal.Caption = "Settings";
            appearance26.Image = global::MELDADEX.POP.Properties.Resources.Layout_1_48;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            appearance27.Image = global::MELDADEX.POP.Properties.Resources.Layout_1_24;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool15.SharedPropsInternal.Caption = "Layout";
            appearance28.Image = global::MELDADEX.POP.Properties.Resources.Memorize_3_48;
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            appearance29.Image = global::MELDADEX.POP.Properties.Resources.Memorize_3_24;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool16.SharedPropsInternal.Caption = "Memorize";
            appearance30.Image = global::MELDADEX.POP.Properties.Resources.refresh_Filters_2_48;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            appearance31.Image = global::MELDADEX.POP.Properties.Resources.refresh_Filters_2_24;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool17.SharedPropsInternal.Caption = "Refresh Filters";
            appearance32.Image = global::MELDADEX.POP.Properties.Resources.reset_view_11_48;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
            appearance33.Image = global::MELDADEX.POP.Properties.Resources.reset_view_11_24;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonTool18.SharedPropsInternal.Caption = "Reset View";
            appearance34.Image = global::MELDADEX.POP.Properties.Resources.Find_2_48;
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance34;
            appearance35.Image = global::MELDADEX.POP.Properties.Resources.Find_2_24;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool19.SharedPropsInternal.Caption = "Find";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
            // 
            // _frmNewQuery_Toolbars_Dock_Area_Right
            // 
            this._frmNewQuery_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmNewQuery_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmNewQuery_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmNewQuery_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmNewQuery_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmNewQuery_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(852, 151);
            this._frmNewQuery_Toolbars_Dock_Area_Right.Name = "_frmNewQuery_Toolbars_Dock_Area_Right";
            this._frmNewQuery_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 196);
            this._frmNewQuery_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmNewQuery_Toolbars_Dock_Area_Top
            // 
            this._frmNewQuery_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmNewQuery_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmNewQuery_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmNewQuery_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmNewQuery_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmNewQuery_Toolbars_Dock_Area_Top.Name = "_frmNewQuery_Toolbars_Dock_Area_Top";
            this._frmNewQuery_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(860, 151);
            this._frmNewQuery_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmNewQuery_Toolbars_Dock_Area_Bottom
            // 
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 347);
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.Name = "_frmNewQuery_Toolbars_Dock_Area_Bottom";
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(860, 8);
            this._frmNewQuery_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainerBaseType = typeof(MELDADEX.RMSPOP.Forms.Base.FrmBase);
            this.ultraTB.Office2007UICompatibility = false;
            appearance36.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance36;
            appearance37.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance37;
            ribbonTab2.Caption = "Home";
            ribbonGroup3.Caption = "Data Operations";
            buttonTool20.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool21.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool22.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool23.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23});
            ribbonGroup4.Caption = "";
            buttonTool24.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24});
            ribbonGroup5.Caption = "Filter";
            buttonTool25.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool26.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool25,
            buttonTool26,
            comboBoxTool1,
            popupMenuTool1});
            ribbonGroup6.Caption = "List Options";
            buttonTool27.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool28.InstanceProps.IsFirstInGroup = true;
            buttonTool28.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool29.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool30.InstanceProps.IsFirstInGroup = true;
            buttonTool30.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35});
            ribbonGroup7.Caption = "";
            buttonTool36.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool36});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5,
            ribbonGroup6,
            ribbonGroup7});
            appearance38.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            ribbonTab2.GroupSettings.CaptionAppearance = appearance38;
            this.ultraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab2});
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            buttonTool37.SharedPropsInternal.Caption = "Close";
            buttonTool37.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool38.SharedPropsInternal.Caption = "Options";
            buttonTool38.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance39.Image = resources.GetObject("appearance39.Image");
            buttonTool39.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            buttonTool39.SharedPropsInternal.Caption = "Add";
            buttonTool39.SharedPropsInternal.Category = "Filter";
            appearance40.Image = resources.GetObject("appearance40.Image");
            buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance40;
            buttonTool40.SharedPropsInternal.Caption = "Remove";
            appearance41.Image = resources.GetObject("appearance41.Image");
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
            buttonTool41.SharedPropsInternal.Caption = "Refresh";
            appearance42.Image = resources.GetObject("appearance42.Image");
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            buttonTool42.SharedPropsInternal.Caption = "New";
            appearance43.Image = resources.GetObject("appearance43.Image");
            buttonTool43.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
            buttonTool43.SharedPropsInternal.Caption = "Edit";
            buttonTool43.SharedPropsInternal.Enabled = false;
            appearance44.Image = resources.GetObject("appearance44.Image");
            buttonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
            buttonTool44.SharedPropsInternal.Caption = "Delete";
            buttonTool44.SharedPropsInternal.Enabled = false;
            appearance45.Image = resources.GetObject("appearance45.Image");
            buttonTool45.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            buttonTool45.SharedPropsInternal.Caption = "Copy";
            buttonTool45.SharedPropsInternal.Enabled = false;
            appearance46.Image = resources.GetObject("appearance46.Image");
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonTool46.SharedPropsInternal.Caption = "Settings";
            appearance47.Image = resources.GetObject("appearance47.Image");
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonTool47.SharedPropsInternal.Caption = "Layout";
            appearance48.Image = resources.GetObject("appearance48.Image");
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonTool48.SharedPropsInternal.Caption = "Memorize";
            appearance49.Image = resources.GetObject("appearance49.Image");
            buttonTool49.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
            buttonTool49.SharedPropsInternal.Caption = "Export to Excel";
            appearance50.Image = resources.GetObject("appearance50.Image");
            buttonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance50;
            buttonTool50.SharedPropsInternal.Caption = "Export to PDF";
            appearance51.Image = resources.GetObject("appearance51.Image");
            buttonTool51.SharedPropsInternal.AppearancesLarge.Appearance = appearance51;
            buttonTool51.SharedPropsInternal.Caption = "Print";
            appearance52.Image = resources.GetObject("appearance52.Image");
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            buttonTool52.SharedPropsInternal.Caption = "Reset View";
            appearance53.Image = resources.GetObject("appearance53.Image");
            buttonTool53.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            buttonTool53.SharedPropsInternal.Caption = "Refresh Filters";
            buttonTool54.SharedPropsInternal.Caption = "File";
            buttonTool54.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool54.SharedPropsInternal.Visible = false;
            appearance54.Image = resources.GetObject("appearance54.Image");
            buttonTool55.SharedPropsInternal.AppearancesLarge.Appearance = appearance54;
            buttonTool55.SharedPropsInternal.Caption = "Print";
            buttonTool56.SharedPropsInternal.Caption = "Find";
            comboBoxTool2.SharedPropsInternal.Visible = false;
            comboBoxTool2.ValueList = valueList1;
            popupMenuTool2.SharedPropsInternal.Caption = "FltSys";
            popupMenuTool2.SharedPropsInternal.Visible = false;
            this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            comboBoxTool2,
            popupMenuTool2});
            // 
            // frmNewQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 355);
            this.Controls.Add(this.frmNewQuery_Fill_Panel);
            this.Controls.Add(this._frmNewQuery_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmNewQuery_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmNewQuery_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmNewQuery_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmNewQuery";
            this.Text = "frmNewQuery";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNewQuery_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQryResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.frmNewQuery_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmNewQuery_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Panel pnlSearch;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel frmNewQuery_Fill_Panel;
        private System.Windows.Forms.RichTextBox rtxtQry;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridQryResult;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmNewQuery_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmNewQuery_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmNewQuery_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmNewQuery_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
    }
}
