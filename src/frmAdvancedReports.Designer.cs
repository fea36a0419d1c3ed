namespace MELDADEX.POP
{
    partial class frmAdvancedReports
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel frmAdvancedReports_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAdvancedReports_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAdvancedReports_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAdvancedReports_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAdvancedReports_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTree.UltraTree trStdReports;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancedReports));
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode8 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode9 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode10 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode11 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode12 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode13 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode14 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode15 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode16 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode17 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode18 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode19 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode20 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode21 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode22 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode23 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode24 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode25 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode26 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode27 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode28 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode29 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode30 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode31 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode32 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode33 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode34 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode35 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode36 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode37 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode38 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode39 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode40 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode41 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode42 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode43 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode44 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode45 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode46 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode47 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode48 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode49 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode50 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode51 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode52 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode53 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode54 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode55 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode56 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode57 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode58 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode59 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode60 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode61 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode62 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode63 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode64 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode65 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode66 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode67 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode68 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode69 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode70 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode71 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode72 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redesign");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redesign");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.trStdReports = new Infragistics.Win.UltraWinTree.UltraTree();
            this.frmAdvancedReports_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._frmAdvancedReports_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmAdvancedReports_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAdvancedReports_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trStdReports)).BeginInit();
            this.frmAdvancedReports_Fill_Panel.ClientArea.SuspendLayout();
            this.frmAdvancedReports_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGrid);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(377, 389);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ultraGrid.DisplayLayout.Override.FixedRowAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance12;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this.ultraGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.None;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.Location = new System.Drawing.Point(3, 3);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(371, 383);
            this.ultraGrid.TabIndex = 29;
            this.ultraGrid.Text = "ultraGrid";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.trStdReports);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(377, 389);
            // 
            // trStdReports
            // 
            this.trStdReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trStdReports.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.trStdReports.Location = new System.Drawing.Point(0, 0);
            this.trStdReports.Name = "trStdReports";
            this.trStdReports.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.LeftImages.Add(resources.GetObject("ultraTreeNode1.LeftImages"));
            ultraTreeNode2.Key = "CL";
            ultraTreeNode2.LeftImages.Add(resources.GetObject("ultraTreeNode2.LeftImages"));
            ultraTreeNode2.Text = "List";
            ultraTreeNode3.Key = "CARS";
            ultraTreeNode3.LeftImages.Add(resources.GetObject("ultraTreeNode3.LeftImages"));
            ultraTreeNode3.Text = "Accounts Receivable Summary";
            ultraTreeNode3.Visible = false;
            ultraTreeNode4.Key = "CARD";
            ultraTreeNode4.LeftImages.Add(resources.GetObject("ultraTreeNode4.LeftImages"));
            ultraTreeNode4.Text = "Accounts Receivable Detailed";
            ultraTreeNode4.Visible = false;
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4});
            ultraTreeNode1.Text = "Customer";
            ultraTreeNode5.LeftImages.Add(resources.GetObject("ultraTreeNode5.LeftImages"));
            ultraTreeNode6.LeftImages.Add(resources.GetObject("ultraTreeNode6.LeftImages"));
            ultraTreeNode7.Key = "SDSREP";
            ultraTreeNode7.LeftImages.Add(resources.GetObject("ultraTreeNode7.LeftImages"));
            ultraTreeNode7.Text = "Daily Sales By Sales Rep";
            ultraTreeNode8.Key = "SDSCASH";
            ultraTreeNode8.LeftImages.Add(resources.GetObject("ultraTreeNode8.LeftImages"));
            ultraTreeNode8.Text = "Daily Sales By Cashier";
            ultraTreeNode9.Key = "SDSUP";
            ultraTreeNode9.LeftImages.Add(resources.GetObject("ultraTreeNode9.LeftImages"));
            ultraTreeNode9.Text = "Daily Sales By Supplier";
            ultraTreeNode10.Key = "SDSREG";
            ultraTreeNode10.LeftImages.Add(resources.GetObject("ultraTreeNode10.LeftImages"));
            ultraTreeNode10.Text = "Daily Sales By Register";
            ultraTreeNode11.Key = "SDSCAT";
            ultraTreeNode11.LeftImages.Add(resources.GetObject("ultraTreeNode11.LeftImages"));
            ultraTreeNode11.Text = "Daily Sales By Category";
            ultraTreeNode12.Key = "SDSDEPT";
            ultraTreeNode12.LeftImages.Add(resources.GetObject("ultraTreeNode12.LeftImages"));
            ultraTreeNode12.Text = "Daily Sales By Department";
            ultraTreeNode6.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode7,
            ultraTreeNode8,
            ultraTreeNode9,
            ultraTreeNode10,
            ultraTreeNode11,
            ultraTreeNode12});
            ultraTreeNode6.Text = "Summary Sales (Daily)";
            ultraTreeNode13.Key = "SSTCD";
            ultraTreeNode13.LeftImages.Add(resources.GetObject("ultraTreeNode13.LeftImages"));
            ultraTreeNode13.Text = "Summary Tax Collected (Daily)";
            ultraTreeNode14.Key = "SDS";
            ultraTreeNode14.LeftImages.Add(resources.GetObject("ultraTreeNode14.LeftImages"));
            ultraTreeNode14.Text = "Detailed Sales";
            ultraTreeNode15.Key = "SDTC";
            ultraTreeNode15.LeftImages.Add(resources.GetObject("ultraTreeNode15.LeftImages"));
            ultraTreeNode15.Text = "Detailed Tax Collected";
            ultraTreeNode16.Key = "STA";
            ultraTreeNode16.LeftImages.Add(resources.GetObject("ultraTreeNode16.LeftImages"));
            ultraTreeNode16.Text = "Sales Tax Analysis";
            ultraTreeNode17.LeftImages.Add(resources.GetObject("ultraTreeNode17.LeftImages"));
            ultraTreeNode18.Key = "StopReps";
            ultraTreeNode18.LeftImages.Add(resources.GetObject("ultraTreeNode18.LeftImages"));
            ultraTreeNode18.Text = "Top Sales Reps";
            ultraTreeNode19.Key = "StopCust";
            ultraTreeNode19.LeftImages.Add(resources.GetObject("ultraTreeNode19.LeftImages"));
            ultraTreeNode19.Text = "Top Customers";
            ultraTreeNode20.Key = "StopCash";
            ultraTreeNode20.LeftImages.Add(resources.GetObject("ultraTreeNode20.LeftImages"));
            ultraTreeNode20.Text = "Top Cashiers";
            ultraTreeNode21.Key = "StopSupp";
            ultraTreeNode21.LeftImages.Add(resources.GetObject("ultraTreeNode21.LeftImages"));
            ultraTreeNode21.Text = "Top Suppliers";
            ultraTreeNode22.Key = "StopItem";
            ultraTreeNode22.LeftImages.Add(resources.GetObject("ultraTreeNode22.LeftImages"));
            ultraTreeNode22.Text = "Top Items";
            ultraTreeNode23.Key = "StopDept";
            ultraTreeNode23.LeftImages.Add(resources.GetObject("ultraTreeNode23.LeftImages"));
            ultraTreeNode23.Text = "Top Departments";
            ultraTreeNode24.Key = "StopCate";
            ultraTreeNode24.LeftImages.Add(resources.GetObject("ultraTreeNode24.LeftImages"));
            ultraTreeNode24.Text = "Top Categories";
            ultraTreeNode17.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode18,
            ultraTreeNode19,
            ultraTreeNode20,
            ultraTreeNode21,
            ultraTreeNode22,
            ultraTreeNode23,
            ultraTreeNode24});
            ultraTreeNode17.Text = "Top Performers";
            ultraTreeNode25.Key = "SRS";
            ultraTreeNode25.LeftImages.Add(resources.GetObject("ultraTreeNode25.LeftImages"));
            ultraTreeNode25.Text = "Regional Sales";
            ultraTreeNode26.Key = "SDCS";
            ultraTreeNode26.LeftImages.Add(resources.GetObject("ultraTreeNode26.LeftImages"));
            ultraTreeNode26.Text = "Department Cost/Sales";
            ultraTreeNode27.Key = "SDCSTI";
            ultraTreeNode27.LeftImages.Add(resources.GetObject("ultraTreeNode27.LeftImages"));
            ultraTreeNode27.Text = "Department Cost/Sales (Tax Inc)";
            ultraTreeNode28.Key = "SC";
            ultraTreeNode28.LeftImages.Add(resources.GetObject("ultraTreeNode28.LeftImages"));
            ultraTreeNode28.Text = "Commission";
            ultraTreeNode5.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode6,
            ultraTreeNode13,
            ultraTreeNode14,
            ultraTreeNode15,
            ultraTreeNode16,
            ultraTreeNode17,
            ultraTreeNode25,
            ultraTreeNode26,
            ultraTreeNode27,
            ultraTreeNode28});
            ultraTreeNode5.Text = "Sales";
            ultraTreeNode29.LeftImages.Add(resources.GetObject("ultraTreeNode29.LeftImages"));
            ultraTreeNode30.Key = "IPL";
            ultraTreeNode30.LeftImages.Add(resources.GetObject("ultraTreeNode30.LeftImages"));
            ultraTreeNode30.Text = "Price List";
            ultraTreeNode31.Key = "IQL";
            ultraTreeNode31.LeftImages.Add(resources.GetObject("ultraTreeNode31.LeftImages"));
            ultraTreeNode31.Text = "Quantity List";
            ultraTreeNode32.Key = "IVL";
            ultraTreeNode32.LeftImages.Add(resources.GetObject("ultraTreeNode32.LeftImages"));
            ultraTreeNode32.Text = "Value List";
            ultraTreeNode33.Key = "ISL";
            ultraTreeNode33.LeftImages.Add(resources.GetObject("ultraTreeNode33.LeftImages"));
            ultraTreeNode33.Text = "Supplier List";
            ultraTreeNode34.Key = "IAL";
            ultraTreeNode34.LeftImages.Add(resources.GetObject("ultraTreeNode34.LeftImages"));
            ultraTreeNode34.Text = "Alias List";
            ultraTreeNode35.Key = "ISUBL";
            ultraTreeNode35.LeftImages.Add(resources.GetObject("ultraTreeNode35.LeftImages"));
            ultraTreeNode35.Text = "Substitute List";
            ultraTreeNode36.Key = "IM";
            ultraTreeNode36.LeftImages.Add(resources.GetObject("ultraTreeNode36.LeftImages"));
            ultraTreeNode36.Text = "Item Movement";
            ultraTreeNode37.Key = "IMH";
            ultraTreeNode37.LeftImages.Add(resources.GetObject("ultraTreeNode37.LeftImages"));
            ultraTreeNode37.Text = "Item Movement History";
            ultraTreeNode38.Key = "ISNL";
            ultraTreeNode38.LeftImages.Add(resources.GetObject("ultraTreeNode38.LeftImages"));
            ultraTreeNode38.Text = "Serial Items List";
            ultraTreeNode39.Key = "OIL";
            ultraTreeNode39.LeftImages.Add(resources.GetObject("ultraTreeNode39.LeftImages"));
            ultraTreeNode39.Text = "Offline Inventory List";
            ultraTreeNode29.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode30,
            ultraTreeNode31,
            ultraTreeNode32,
            ultraTreeNode33,
            ultraTreeNode34,
            ultraTreeNode35,
            ultraTreeNode36,
            ultraTreeNode37,
            ultraTreeNode38,
            ultraTreeNode39});
            ultraTreeNode29.Text = "Items";
            ultraTreeNode40.LeftImages.Add(resources.GetObject("ultraTreeNode40.LeftImages"));
            ultraTreeNode41.Key = "QBS";
            ultraTreeNode41.LeftImages.Add(resources.GetObject("ultraTreeNode41.LeftImages"));
            ultraTreeNode41.Text = "Backorders Summary";
            ultraTreeNode42.Key = "QBD";
            ultraTreeNode42.LeftImages.Add(resources.GetObject("ultraTreeNode42.LeftImages"));
            ultraTreeNode42.Text = "Backorders Detailed";
            ultraTreeNode43.Key = "QQS";
            ultraTreeNode43.LeftImages.Add(resources.GetObject("ultraTreeNode43.LeftImages"));
            ultraTreeNode43.Text = "Quotes Summary";
            ultraTreeNode44.Key = "QQD";
            ultraTreeNode44.LeftImages.Add(resources.GetObject("ultraTreeNode44.LeftImages"));
            ultraTreeNode44.Text = "Quotes Detailed";
            ultraTreeNode45.Key = "QPO";
            ultraTreeNode45.LeftImages.Add(resources.GetObject("ultraTreeNode45.LeftImages"));
            ultraTreeNode45.Text = "Purchase Orders";
            ultraTreeNode46.Key = "QITI";
            ultraTreeNode46.LeftImages.Add(resources.GetObject("ultraTreeNode46.LeftImages"));
            ultraTreeNode46.Text = "Inventory Transfer In";
            ultraTreeNode47.Key = "QITO";
            ultraTreeNode47.LeftImages.Add(resources.GetObject("ultraTreeNode47.LeftImages"));
            ultraTreeNode47.Text = "Inventory Transfer Out";
            ultraTreeNode48.Key = "QWOS";
            ultraTreeNode48.LeftImages.Add(resources.GetObject("ultraTreeNode48.LeftImages"));
            ultraTreeNode48.Text = "Work Orders Summary";
            ultraTreeNode49.Key = "QWOD";
            ultraTreeNode49.LeftImages.Add(resources.GetObject("ultraTreeNode49.LeftImages"));
            ultraTreeNode49.Text = "Work Orders Detailed";
            ultraTreeNode40.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode41,
            ultraTreeNode42,
            ultraTreeNode43,
            ultraTreeNode44,
            ultraTreeNode45,
            ultraTreeNode46,
            ultraTreeNode47,
            ultraTreeNode48,
            ultraTreeNode49});
            ultraTreeNode40.Text = "Quotes/Orders";
            ultraTreeNode50.LeftImages.Add(resources.GetObject("ultraTreeNode50.LeftImages"));
            ultraTreeNode51.Key = "LS";
            ultraTreeNode51.LeftImages.Add(resources.GetObject("ultraTreeNode51.LeftImages"));
            ultraTreeNode51.Text = "Layaway Summary";
            ultraTreeNode52.Key = "LD";
            ultraTreeNode52.LeftImages.Add(resources.GetObject("ultraTreeNode52.LeftImages"));
            ultraTreeNode52.Text = "Layaway Detailed";
            ultraTreeNode50.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode51,
            ultraTreeNode52});
            ultraTreeNode50.Text = "Layaway";
            ultraTreeNode53.LeftImages.Add(resources.GetObject("ultraTreeNode53.LeftImages"));
            ultraTreeNode54.Key = "MBL";
            ultraTreeNode54.LeftImages.Add(resources.GetObject("ultraTreeNode54.LeftImages"));
            ultraTreeNode54.Text = "Batch List";
            ultraTreeNode55.Key = "MTS";
            ultraTreeNode55.LeftImages.Add(resources.GetObject("ultraTreeNode55.LeftImages"));
            ultraTreeNode55.Text = "Tender Summary";
            ultraTreeNode56.Key = "MCL";
            ultraTreeNode56.LeftImages.Add(resources.GetObject("ultraTreeNode56.LeftImages"));
            ultraTreeNode56.Text = "Cashier Log";
            ultraTreeNode57.Key = "MVS";
            ultraTreeNode57.LeftImages.Add(resources.GetObject("ultraTreeNode57.LeftImages"));
            ultraTreeNode57.Text = "Vouchers Summary";
            ultraTreeNode58.Key = "MVD";
            ultraTreeNode58.LeftImages.Add(resources.GetObject("ultraTreeNode58.LeftImages"));
            ultraTreeNode58.Text = "Vouchers Detailed";
            ultraTreeNode59.Key = "MPS";
            ultraTreeNode59.LeftImages.Add(resources.GetObject("ultraTreeNode59.LeftImages"));
            ultraTreeNode59.Text = "Pending Shipments";
            ultraTreeNode59.Visible = false;
            ultraTreeNode60.Key = "MSL";
            ultraTreeNode60.LeftImages.Add(resources.GetObject("ultraTreeNode60.LeftImages"));
            ultraTreeNode60.Text = "Shipping Log";
            ultraTreeNode60.Visible = false;
            ultraTreeNode61.Key = "MIOL";
            ultraTreeNode61.LeftImages.Add(resources.GetObject("ultraTreeNode61.LeftImages"));
            ultraTreeNode61.Text = "Internet Order Log";
            ultraTreeNode61.Visible = false;
            ultraTreeNode62.Key = "CBA";
            ultraTreeNode62.LeftImages.Add(resources.GetObject("ultraTreeNode62.LeftImages"));
            ultraTreeNode62.Text = "Basket Analysis";
            ultraTreeNode63.Key = "CDI";
            ultraTreeNode63.LeftImages.Add(resources.GetObject("ultraTreeNode63.LeftImages"));
            ultraTreeNode63.Text = "Dead Items List";
            ultraTreeNode64.Key = "DST";
            ultraTreeNode64.LeftImages.Add(resources.GetObject("ultraTreeNode64.LeftImages"));
            ultraTreeNode64.Text = "Detailed Sales By Tender";
            ultraTreeNode65.Key = "CID";
            ultraTreeNode65.LeftImages.Add(resources.GetObject("ultraTreeNode65.LeftImages"));
            ultraTreeNode65.Text = "Item Profit Margin";
            ultraTreeNode66.Key = "MSR";
            ultraTreeNode66.LeftImages.Add(resources.GetObject("ultraTreeNode66.LeftImages"));
            ultraTreeNode66.Text = "Matrix Sales Report";
            ultraTreeNode67.Key = "MSSR";
            ultraTreeNode67.LeftImages.Add(resources.GetObject("ultraTreeNode67.LeftImages"));
            ultraTreeNode67.Text = "Matrix Sales Summary";
            ultraTreeNode68.Key = "MAR";
            ultraTreeNode68.LeftImages.Add(resources.GetObject("ultraTreeNode68.LeftImages"));
            ultraTreeNode68.Text = "Matrix Availability Report";
            ultraTreeNode69.Key = "PDA";
            ultraTreeNode69.LeftImages.Add(resources.GetObject("ultraTreeNode69.LeftImages"));
            ultraTreeNode69.Text = "PickupDueAlertReport";
            ultraTreeNode69.Visible = false;
            ultraTreeNode70.Key = "POA";
            ultraTreeNode70.LeftImages.Add(resources.GetObject("ultraTreeNode70.LeftImages"));
            ultraTreeNode70.Text = "PickupOverDueAlertReport";
            ultraTreeNode70.Visible = false;
            ultraTreeNode53.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode54,
            ultraTreeNode55,
            ultraTreeNode56,
            ultraTreeNode57,
            ultraTreeNode58,
            ultraTreeNode59,
            ultraTreeNode60,
            ultraTreeNode61,
            ultraTreeNode62,
            ultraTreeNode63,
            ultraTreeNode64,
            ultraTreeNode65,
            ultraTreeNode66,
            ultraTreeNode67,
            ultraTreeNode68,
            ultraTreeNode69,
            ultraTreeNode70});
            ultraTreeNode53.Text = "Miscellaneous";
            ultraTreeNode71.Key = "MEM";
            ultraTreeNode71.LeftImages.Add(resources.GetObject("ultraTreeNode71.LeftImages"));
            ultraTreeNode71.Text = "Memorised";
            ultraTreeNode71.Visible = false;
            ultraTreeNode72.Key = "ADV";
            ultraTreeNode72.LeftImages.Add(resources.GetObject("ultraTreeNode72.LeftImages"));
            ultraTreeNode72.Text = "Custom";
            ultraTreeNode72.Visible = false;
            this.trStdReports.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode5,
            ultraTreeNode29,
            ultraTreeNode40,
            ultraTreeNode50,
            ultraTreeNode53,
            ultraTreeNode71,
            ultraTreeNode72});
            this.trStdReports.Size = new System.Drawing.Size(377, 389);
            this.trStdReports.TabIndex = 15;
            this.trStdReports.UseAppStyling = false;
            // 
            // frmAdvancedReports_Fill_Panel
            // 
            // 
            // frmAdvancedReports_Fill_Panel.ClientArea
            // 
            this.frmAdvancedReports_Fill_Panel.ClientArea.Controls.Add(this.ultraTabControl1);
            this.frmAdvancedReports_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmAdvancedReports_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmAdvancedReports_Fill_Panel.Location = new System.Drawing.Point(8, 151);
            this.frmAdvancedReports_Fill_Panel.Name = "frmAdvancedReports_Fill_Panel";
            this.frmAdvancedReports_Fill_Panel.Size = new System.Drawing.Size(393, 427);
            this.frmAdvancedReports_Fill_Panel.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(6, 6);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(381, 415);
            this.ultraTabControl1.TabIndex = 30;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Custom";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Existing";
            ultraTab2.Visible = false;
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(377, 389);
            // 
            // _frmAdvancedReports_Toolbars_Dock_Area_Left
            // 
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.Name = "_frmAdvancedReports_Toolbars_Dock_Area_Left";
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 427);
            this._frmAdvancedReports_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "";
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ribbonGroup2.Caption = "";
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance14.Image = global::MELDADEX.POP.Properties.Resources.preview_5_48a;
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = global::MELDADEX.POP.Properties.Resources.preview_5_24a;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool7.SharedPropsInternal.Caption = "View";
            appearance16.Image = global::MELDADEX.POP.Properties.Resources.delete__record_6_48;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = global::MELDADEX.POP.Properties.Resources.delete__record_6_24;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool8.SharedPropsInternal.Caption = "Delete";
            appearance18.Image = global::MELDADEX.POP.Properties.Resources.Edit_record_6_48;
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = global::MELDADEX.POP.Properties.Resources.Edit_record_6_48;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool9.SharedPropsInternal.Caption = "Edit";
            appearance20.Image = global::MELDADEX.POP.Properties.Resources.exit_10_481;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = global::MELDADEX.POP.Properties.Resources.exit_10_241;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool10.SharedPropsInternal.Caption = "Close";
            appearance22.Image = global::MELDADEX.POP.Properties.Resources.Add_new_record_1_48;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = global::MELDADEX.POP.Properties.Resources.Add_new_record_1_24;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool11.SharedPropsInternal.Caption = "New";
            appearance24.Image = global::MELDADEX.POP.Properties.Resources.Refresh_4_48;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = global::MELDADEX.POP.Properties.Resources.Refresh_4_24;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool12.SharedPropsInternal.Caption = "Refresh";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmAdvancedReports_Toolbars_Dock_Area_Right
            // 
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(401, 151);
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.Name = "_frmAdvancedReports_Toolbars_Dock_Area_Right";
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 427);
            this._frmAdvancedReports_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAdvancedReports_Toolbars_Dock_Area_Top
            // 
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.Name = "_frmAdvancedReports_Toolbars_Dock_Area_Top";
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(409, 151);
            this._frmAdvancedReports_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAdvancedReports_Toolbars_Dock_Area_Bottom
            // 
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 578);
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.Name = "_frmAdvancedReports_Toolbars_Dock_Area_Bottom";
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(409, 8);
            this._frmAdvancedReports_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            // 
            // frmAdvancedReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(409, 586);
            this.Controls.Add(this.frmAdvancedReports_Fill_Panel);
            this.Controls.Add(this._frmAdvancedReports_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmAdvancedReports_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmAdvancedReports_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmAdvancedReports_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvancedReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Reports";
            this.Load += new System.EventHandler(this.frmAdvancedReports_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trStdReports)).EndInit();
            this.frmAdvancedReports_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmAdvancedReports_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
