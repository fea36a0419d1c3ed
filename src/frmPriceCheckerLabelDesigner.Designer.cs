namespace MELDADEX.POP
{
	partial class frmPriceCheckerLabelDesigner
	{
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceCheckerLabelDesigner));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OK");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OK");
            this.optNew = new System.Windows.Forms.RadioButton();
            this.frmLabelProperties = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRows = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtlRowMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtColMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRightMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtBottomMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLabelWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtGridSize = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCols = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLeftMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTopMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtlLabelHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.optLandscape = new System.Windows.Forms.RadioButton();
            this.optPortrait = new System.Windows.Forms.RadioButton();
            this.cmbUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.Gridlabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLableName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.frmOLdLabelProperties = new System.Windows.Forms.GroupBox();
            this.txtUnit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRows2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtlRowMargin2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtColMargin2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCols2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OptOldLabel = new System.Windows.Forms.RadioButton();
            this.dlgFileName = new System.Windows.Forms.OpenFileDialog();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.frmPriceCheckerLabelDesigner_Fill_Panel = new System.Windows.Forms.Panel();
            this.frmOLdLabelProp = new System.Windows.Forms.GroupBox();
            this.cmbExistingLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OptOldLabelPC = new System.Windows.Forms.RadioButton();
            this.optNewPC = new System.Windows.Forms.RadioButton();
            this.frmLabelProp = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLableNamePC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1 = new System.Windows.Forms.Panel();
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.fileReportSlot = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.frmLabelProperties)).BeginInit();
            this.frmLabelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLableName)).BeginInit();
            this.frmOLdLabelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabel)).BeginInit();
            this.frmPriceCheckerLabelDesigner_Fill_Panel.SuspendLayout();
            this.frmOLdLabelProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExistingLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmLabelProp)).BeginInit();
            this.frmLabelProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLableNamePC)).BeginInit();
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // optNew
            // 
            this.optNew.AutoSize = true;
            this.optNew.Checked = true;
            this.optNew.Location = new System.Drawing.Point(10, 29);
            this.optNew.Name = "optNew";
            this.optNew.Size = new System.Drawing.Size(126, 17);
            this.optNew.TabIndex = 11;
            this.optNew.TabStop = true;
            this.optNew.Text = "New Label Properties";
            this.optNew.UseVisualStyleBackColor = true;
            // 
            // frmLabelProperties
            // 
            this.frmLabelProperties.Controls.Add(this.txtRows);
            this.frmLabelProperties.Controls.Add(this.ultraLabel10);
            this.frmLabelProperties.Controls.Add(this.txtlRowMargin);
            this.frmLabelProperties.Controls.Add(this.txtColMargin);
            this.frmLabelProperties.Controls.Add(this.txtRightMargin);
            this.frmLabelProperties.Controls.Add(this.txtBottomMargin);
            this.frmLabelProperties.Controls.Add(this.txtLabelWidth);
            this.frmLabelProperties.Controls.Add(this.txtGridSize);
            this.frmLabelProperties.Controls.Add(this.txtCols);
            this.frmLabelProperties.Controls.Add(this.txtLeftMargin);
            this.frmLabelProperties.Controls.Add(this.txtTopMargin);
            this.frmLabelProperties.Controls.Add(this.txtlLabelHeight);
            this.frmLabelProperties.Controls.Add(this.ultraLabel12);
            this.frmLabelProperties.Controls.Add(this.ultraLabel11);
            this.frmLabelProperties.Controls.Add(this.optLandscape);
            this.frmLabelProperties.Controls.Add(this.optPortrait);
            this.frmLabelProperties.Controls.Add(this.cmbUnit);
            this.frmLabelProperties.Controls.Add(this.Gridlabel);
            this.frmLabelProperties.Controls.Add(this.ultraLabel13);
            this.frmLabelProperties.Controls.Add(this.ultraLabel9);
            this.frmLabelProperties.Controls.Add(this.ultraLabel8);
            this.frmLabelProperties.Controls.Add(this.ultraLabel6);
            this.frmLabelProperties.Controls.Add(this.ultraLabel7);
            this.frmLabelProperties.Controls.Add(this.ultraLabel4);
            this.frmLabelProperties.Controls.Add(this.ultraLabel5);
            this.frmLabelProperties.Controls.Add(this.ultraLabel3);
            this.frmLabelProperties.Controls.Add(this.ultraLabel2);
            this.frmLabelProperties.Controls.Add(this.txtLableName);
            this.frmLabelProperties.Controls.Add(this.ultraLabel1);
            this.frmLabelProperties.Location = new System.Drawing.Point(10, 52);
            this.frmLabelProperties.Name = "frmLabelProperties";
            this.frmLabelProperties.Size = new System.Drawing.Size(427, 260);
            this.frmLabelProperties.TabIndex = 10;
            // 
            // txtRows
            // 
            this.txtRows.Location = new System.Drawing.Point(91, 200);
            this.txtRows.MaxValue = 99999999;
            this.txtRows.MinValue = 1;
            this.txtRows.Name = "txtRows";
            this.txtRows.Nullable = true;
            this.txtRows.PromptChar = ' ';
            this.txtRows.Size = new System.Drawing.Size(81, 21);
            this.txtRows.TabIndex = 12;
            this.txtRows.Value = 1;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(13, 203);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel10.TabIndex = 66;
            this.ultraLabel10.Text = "Rows";
            // 
            // txtlRowMargin
            // 
            this.txtlRowMargin.Location = new System.Drawing.Point(329, 201);
            this.txtlRowMargin.MaxValue = 99999999;
            this.txtlRowMargin.MinValue = 0;
            this.txtlRowMargin.Name = "txtlRowMargin";
            this.txtlRowMargin.Nullable = true;
            this.txtlRowMargin.PromptChar = ' ';
            this.txtlRowMargin.Size = new System.Drawing.Size(81, 21);
            this.txtlRowMargin.TabIndex = 13;
            // 
            // txtColMargin
            // 
            this.txtColMargin.Location = new System.Drawing.Point(329, 136);
            this.txtColMargin.MaxValue = 99999999;
            this.txtColMargin.MinValue = 0;
            this.txtColMargin.Name = "txtColMargin";
            this.txtColMargin.Nullable = true;
            this.txtColMargin.PromptChar = ' ';
            this.txtColMargin.Size = new System.Drawing.Size(81, 21);
            this.txtColMargin.TabIndex = 9;
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.Location = new System.Drawing.Point(329, 108);
            this.txtRightMargin.MaxValue = 99999999;
            this.txtRightMargin.MinValue = 0;
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.Nullable = true;
            this.txtRightMargin.PromptChar = ' ';
            this.txtRightMargin.Size = new System.Drawing.Size(81, 21);
            this.txtRightMargin.TabIndex = 7;
            // 
            // txtBottomMargin
            // 
            this.txtBottomMargin.Location = new System.Drawing.Point(329, 81);
            this.txtBottomMargin.MaxValue = 99999999;
            this.txtBottomMargin.MinValue = 0;
            this.txtBottomMargin.Name = "txtBottomMargin";
            this.txtBottomMargin.Nullable = true;
            this.txtBottomMargin.PromptChar = ' ';
            this.txtBottomMargin.Size = new System.Drawing.Size(81, 21);
            this.txtBottomMargin.TabIndex = 5;
            // 
            // txtLabelWidth
            // 
            this.txtLabelWidth.Location = new System.Drawing.Point(329, 45);
            this.txtLabelWidth.MaxValue = 99999999;
            this.txtLabelWidth.MinValue = 1;
            this.txtLabelWidth.Name = "txtLabelWidth";
            this.txtLabelWidth.Nullable = true;
            this.txtLabelWidth.PromptChar = ' ';
            this.txtLabelWidth.Size = new System.Drawing.Size(81, 21);
            this.txtLabelWidth.TabIndex = 3;
            this.txtLabelWidth.Value = 1;
            // 
            // txtGridSize
            // 
            this.txtGridSize.Location = new System.Drawing.Point(91, 228);
            this.txtGridSize.MaxValue = 99999999;
            this.txtGridSize.MinValue = 1;
            this.txtGridSize.Name = "txtGridSize";
            this.txtGridSize.PromptChar = ' ';
            this.txtGridSize.Size = new System.Drawing.Size(81, 21);
            this.txtGridSize.TabIndex = 14;
            this.txtGridSize.Value = 1;
            // 
            // txtCols
            // 
            this.txtCols.Location = new System.Drawing.Point(91, 135);
            this.txtCols.MaxValue = 99999999;
            this.txtCols.MinValue = 1;
            this.txtCols.Name = "txtCols";
            this.txtCols.Nullable = true;
            this.txtCols.PromptChar = ' ';
            this.txtCols.Size = new System.Drawing.Size(81, 21);
            this.txtCols.TabIndex = 8;
            this.txtCols.Value = 1;
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.Location = new System.Drawing.Point(91, 107);
            this.txtLeftMargin.MaxValue = 99999999;
            this.txtLeftMargin.MinValue = 0;
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Nullable = true;
            this.txtLeftMargin.PromptChar = ' ';
            this.txtLeftMargin.Size = new System.Drawing.Size(81, 21);
            this.txtLeftMargin.TabIndex = 6;
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.Location = new System.Drawing.Point(91, 80);
            this.txtTopMargin.MaxValue = 99999999;
            this.txtTopMargin.MinValue = 0;
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Nullable = true;
            this.txtTopMargin.PromptChar = ' ';
            this.txtTopMargin.Size = new System.Drawing.Size(81, 21);
            this.txtTopMargin.TabIndex = 4;
            // 
            // txtlLabelHeight
            // 
            this.txtlLabelHeight.Location = new System.Drawing.Point(91, 44);
            this.txtlLabelHeight.MaxValue = 99999999;
            this.txtlLabelHeight.MinValue = 1;
            this.txtlLabelHeight.Name = "txtlLabelHeight";
            this.txtlLabelHeight.Nullable = true;
            this.txtlLabelHeight.PromptChar = ' ';
            this.txtlLabelHeight.Size = new System.Drawing.Size(81, 21);
            this.txtlLabelHeight.TabIndex = 2;
            this.txtlLabelHeight.Value = 1;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(244, 76);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel12.TabIndex = 64;
            this.ultraLabel12.Text = "Bottom Margin";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(244, 107);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel11.TabIndex = 62;
            this.ultraLabel11.Text = "Right Margin";
            // 
            // optLandscape
            // 
            this.optLandscape.AutoSize = true;
            this.optLandscape.Location = new System.Drawing.Point(244, 167);
            this.optLandscape.Name = "optLandscape";
            this.optLandscape.Size = new System.Drawing.Size(78, 17);
            this.optLandscape.TabIndex = 11;
            this.optLandscape.Text = "Landscape";
            this.optLandscape.UseVisualStyleBackColor = true;
            // 
            // optPortrait
            // 
            this.optPortrait.AutoSize = true;
            this.optPortrait.Checked = true;
            this.optPortrait.Location = new System.Drawing.Point(91, 167);
            this.optPortrait.Name = "optPortrait";
            this.optPortrait.Size = new System.Drawing.Size(58, 17);
            this.optPortrait.TabIndex = 10;
            this.optPortrait.TabStop = true;
            this.optPortrait.Text = "Portrait";
            this.optPortrait.UseVisualStyleBackColor = true;
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(329, 228);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(81, 21);
            this.cmbUnit.TabIndex = 15;
            // 
            // Gridlabel
            // 
            this.Gridlabel.Location = new System.Drawing.Point(13, 228);
            this.Gridlabel.Name = "Gridlabel";
            this.Gridlabel.Size = new System.Drawing.Size(79, 18);
            this.Gridlabel.TabIndex = 21;
            this.Gridlabel.Text = "Grid Size";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(13, 169);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel13.TabIndex = 18;
            this.ultraLabel13.Text = "Orientation";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(244, 228);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(42, 18);
            this.ultraLabel9.TabIndex = 20;
            this.ultraLabel9.Text = "Unit";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(13, 138);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel8.TabIndex = 14;
            this.ultraLabel8.Text = "Cols";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(13, 107);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel6.TabIndex = 12;
            this.ultraLabel6.Text = "Left Margin";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(13, 76);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Top Margin";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(244, 138);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Col Margin";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(244, 45);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Label Width";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(244, 200);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Row Margin";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(13, 45);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Label Height";
            // 
            // txtLableName
            // 
            this.txtLableName.Location = new System.Drawing.Point(91, 14);
            this.txtLableName.Name = "txtLableName";
            this.txtLableName.Size = new System.Drawing.Size(319, 21);
            this.txtLableName.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(13, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Description";
            // 
            // frmOLdLabelProperties
            // 
            this.frmOLdLabelProperties.Controls.Add(this.txtUnit);
            this.frmOLdLabelProperties.Controls.Add(this.ultraLabel18);
            this.frmOLdLabelProperties.Controls.Add(this.txtRows2);
            this.frmOLdLabelProperties.Controls.Add(this.ultraLabel16);
            this.frmOLdLabelProperties.Controls.Add(this.txtlRowMargin2);
            this.frmOLdLabelProperties.Controls.Add(this.ultraLabel17);
            this.frmOLdLabelProperties.Controls.Add(this.txtColMargin2);
            this.frmOLdLabelProperties.Controls.Add(this.txtCols2);
            this.frmOLdLabelProperties.Controls.Add(this.ultraLabel14);
            this.frmOLdLabelProperties.Controls.Add(this.ultraLabel15);
            this.frmOLdLabelProperties.Controls.Add(this.cmbLabel);
            this.frmOLdLabelProperties.Location = new System.Drawing.Point(11, 341);
            this.frmOLdLabelProperties.Name = "frmOLdLabelProperties";
            this.frmOLdLabelProperties.Size = new System.Drawing.Size(426, 151);
            this.frmOLdLabelProperties.TabIndex = 13;
            this.frmOLdLabelProperties.TabStop = false;
            // 
            // txtUnit
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnit.Appearance = appearance3;
            this.txtUnit.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnit.Enabled = false;
            this.txtUnit.Location = new System.Drawing.Point(90, 105);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(81, 21);
            this.txtUnit.TabIndex = 72;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(15, 104);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(42, 18);
            this.ultraLabel18.TabIndex = 71;
            this.ultraLabel18.Text = "Unit";
            // 
            // txtRows2
            // 
            this.txtRows2.Location = new System.Drawing.Point(90, 77);
            this.txtRows2.MaxValue = 99999999;
            this.txtRows2.MinValue = 0;
            this.txtRows2.Name = "txtRows2";
            this.txtRows2.Nullable = true;
            this.txtRows2.PromptChar = ' ';
            this.txtRows2.Size = new System.Drawing.Size(81, 21);
            this.txtRows2.TabIndex = 68;
            this.txtRows2.Value = null;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(15, 80);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel16.TabIndex = 70;
            this.ultraLabel16.Text = "Rows";
            // 
            // txtlRowMargin2
            // 
            this.txtlRowMargin2.Location = new System.Drawing.Point(331, 78);
            this.txtlRowMargin2.MaxValue = 99999999;
            this.txtlRowMargin2.MinValue = 0;
            this.txtlRowMargin2.Name = "txtlRowMargin2";
            this.txtlRowMargin2.Nullable = true;
            this.txtlRowMargin2.PromptChar = ' ';
            this.txtlRowMargin2.Size = new System.Drawing.Size(81, 21);
            this.txtlRowMargin2.TabIndex = 69;
            this.txtlRowMargin2.Value = null;

            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(243, 77);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel17.TabIndex = 67;
            this.ultraLabel17.Text = "Row Margin";
            // 
            // txtColMargin2
            // 
            this.txtColMargin2.Location = new System.Drawing.Point(331, 53);
            this.txtColMargin2.MaxValue = 99999999;
            this.txtColMargin2.MinValue = 0;
            this.txtColMargin2.Name = "txtColMargin2";
            this.txtColMargin2.Nullable = true;
            this.txtColMargin2.PromptChar = ' ';
            this.txtColMargin2.Size = new System.Drawing.Size(81, 21);
            this.txtColMargin2.TabIndex = 18;
            this.txtColMargin2.Value = null;
            // 
            // txtCols2
            // 
            this.txtCols2.Location = new System.Drawing.Point(90, 50);
            this.txtCols2.MaxValue = 99999999;
            this.txtCols2.MinValue = 0;
            this.txtCols2.Name = "txtCols2";
            this.txtCols2.Nullable = true;
            this.txtCols2.PromptChar = ' ';
            this.txtCols2.Size = new System.Drawing.Size(81, 21);
            this.txtCols2.TabIndex = 17;
            this.txtCols2.Value = null;

            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(15, 54);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel14.TabIndex = 19;
            this.ultraLabel14.Text = "Cols";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(246, 53);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel15.TabIndex = 16;
            this.ultraLabel15.Text = "Col Margin";
            // 
            // cmbLabel
            // 
            this.cmbLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            appearance4.Image = 0;
            editorButton1.Appearance = appearance4;
            editorButton1.Key = "FL";
            this.cmbLabel.ButtonsRight.Add(editorButton1);
            this.cmbLabel.Location = new System.Drawing.Point(12, 19);
			this.cmbLabel.MaxLength = 17;

            this.cmbLabel.Name = "cmbLabel";
            this.cmbLabel.ReadOnly = true;
            this.cmbLabel.Size = new System.Drawing.Size(397, 21);
            this.cmbLabel.TabIndex = 15;
            // 
            // OptOldLabel
            // 
            this.OptOldLabel.AutoSize = true;
            this.OptOldLabel.Location = new System.Drawing.Point(10, 318);
            this.OptOldLabel.Name = "OptOldLabel";
            this.OptOldLabel.Size = new System.Drawing.Size(123, 17);
            this.OptOldLabel.TabIndex = 12;
            this.OptOldLabel.Text = "Select Existing Label";
            this.OptOldLabel.UseVisualStyleBackColor = true;
            // 
            // dlgFileName
            // 
            this.dlgFileName.FileName = "openFileDialog1";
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
            // frmPriceCheckerLabelDesigner_Fill_Panel
            // 
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Controls.Add(this.frmOLdLabelProperties);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Controls.Add(this.OptOldLabel);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Controls.Add(this.optNew);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Controls.Add(this.frmLabelProperties);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Location = new System.Drawing.Point(0, 23);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Name = "frmPriceCheckerLabelDesigner_Fill_Panel";
            this.frmPriceCheckerLabelDesigner_Fill_Panel.Size = new System.Drawing.Size(457, 499);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.TabIndex = 0;
            // 
            // frmOLdLabelProp
            // 
            this.frmOLdLabelProp.Controls.Add(this.cmbExistingLabel);
            this.frmOLdLabelProp.Location = new System.Drawing.Point(6, 121);
            this.frmOLdLabelProp.Name = "frmOLdLabelProp";
            this.frmOLdLabelProp.Size = new System.Drawing.Size(426, 51);
            this.frmOLdLabelProp.TabIndex = 15;
            this.frmOLdLabelProp.TabStop = false;
            // 
            // cmbExistingLabel
            // 
            this.cmbExistingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            appearance5.Image = 0;
            editorButton2.Appearance = appearance5;
            editorButton2.Key = "FL";
            this.cmbExistingLabel.ButtonsRight.Add(editorButton2);
            this.cmbExistingLabel.ImageList = this.imgList;
            this.cmbExistingLabel.Location = new System.Drawing.Point(12, 19);
			this.cmbExistingLabel.MaxLength = 17;

            this.cmbExistingLabel.Name = "cmbExistingLabel";
            this.cmbExistingLabel.ReadOnly = true;
            this.cmbExistingLabel.Size = new System.Drawing.Size(397, 21);
            this.cmbExistingLabel.TabIndex = 0;
            this.cmbExistingLabel.ValueChanged += new System.EventHandler(this.cmbExistingLabel_ValueChanged);
            this.cmbExistingLabel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbExistingLabel_EditorButtonClick);
            // 
            // OptOldLabelPC
            // 
            this.OptOldLabelPC.AutoSize = true;
            this.OptOldLabelPC.Location = new System.Drawing.Point(5, 102);
            this.OptOldLabelPC.Name = "OptOldLabelPC";
            this.OptOldLabelPC.Size = new System.Drawing.Size(161, 17);
            this.OptOldLabelPC.TabIndex = 1;
            this.OptOldLabelPC.Text = "Select Existing Image Format";
            this.OptOldLabelPC.UseVisualStyleBackColor = true;
            this.OptOldLabelPC.CheckedChanged += new System.EventHandler(this.OptOldLabelPC_CheckedChanged);
            // 
            // optNewPC
            // 
            this.optNewPC.AutoSize = true;
            this.optNewPC.Checked = true;
            this.optNewPC.Location = new System.Drawing.Point(5, 18);
            this.optNewPC.Name = "optNewPC";
            this.optNewPC.Size = new System.Drawing.Size(129, 17);
            this.optNewPC.TabIndex = 0;
            this.optNewPC.TabStop = true;
            this.optNewPC.Text = "New Image Properties";
            this.optNewPC.UseVisualStyleBackColor = true;
            this.optNewPC.CheckedChanged += new System.EventHandler(this.optNewPC_CheckedChanged);
            // 
            // frmLabelProp
            // 
            this.frmLabelProp.Controls.Add(this.txtWidth);
            this.frmLabelProp.Controls.Add(this.txtHeight);
            this.frmLabelProp.Controls.Add(this.ultraLabel19);
            this.frmLabelProp.Controls.Add(this.ultraLabel20);
            this.frmLabelProp.Controls.Add(this.txtLableNamePC);
            this.frmLabelProp.Controls.Add(this.ultraLabel21);
            this.frmLabelProp.Location = new System.Drawing.Point(5, 41);
            this.frmLabelProp.Name = "frmLabelProp";
            this.frmLabelProp.Size = new System.Drawing.Size(427, 49);
            this.frmLabelProp.TabIndex = 12;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(316, 43);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(57, 20);
            this.txtWidth.TabIndex = 2;
            this.txtWidth.Text = "8.47";
            this.txtWidth.Visible = false;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(85, 43);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(62, 20);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "6.35";
            this.txtHeight.Visible = false;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(244, 45);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel19.TabIndex = 6;
            this.ultraLabel19.Text = "Label Width";
            this.ultraLabel19.Visible = false;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(13, 45);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel20.TabIndex = 2;
            this.ultraLabel20.Text = "Label Height";
            this.ultraLabel20.Visible = false;
            // 
            // txtLableNamePC
            // 
            this.txtLableNamePC.Location = new System.Drawing.Point(91, 14);
            this.txtLableNamePC.Name = "txtLableNamePC";
            this.txtLableNamePC.Size = new System.Drawing.Size(319, 21);
            this.txtLableNamePC.TabIndex = 0;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(13, 14);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(79, 18);
            this.ultraLabel21.TabIndex = 0;
            this.ultraLabel21.Text = "Description";
            // 
            // frmPriceCheckerLabelDesigner_Fill_Panel_1
            // 
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Controls.Add(this.frmOLdLabelProp);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Controls.Add(this.OptOldLabelPC);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Controls.Add(this.optNewPC);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Controls.Add(this.frmLabelProp);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Location = new System.Drawing.Point(0, 25);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Name = "frmPriceCheckerLabelDesigner_Fill_Panel_1";
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Size = new System.Drawing.Size(436, 174);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.TabIndex = 0;
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.Paint += new System.Windows.Forms.PaintEventHandler(this.frmPriceCheckerLabelDesigner_Fill_Panel_1_Paint);
            // 
            // frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left
            // 
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.Name = "_frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left";
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 174);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;

            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;

            _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar.DockedColumn = 0;
            _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar.DockedRow = 0;
            _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool1,
            ButtonTool2});
            _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left_Toolbar});
            buttonTool4.SharedPropsInternal.Caption = "Close";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool5.SharedPropsInternal.Caption = "OK";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);

            // 
            // frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right
            // 
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(436, 25);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.Name = "_frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right";
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 174);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;


            // 
            // frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top
            // 
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.Name = "_frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top";
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(436, 25);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;

            // 
            // frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom
            // 
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 199);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.Name = "_frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom";
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(436, 0);
            this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;

            // 
            // fileReportSlot
            // 
            this.fileReportSlot.FilePath = "";
            this.fileReportSlot.ReportName = "";
            this.fileReportSlot.ReportScriptType = null;

            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // frmPriceCheckerLabelDesigner
            // 
            this.ClientSize = new System.Drawing.Size(436, 199);
            this.Controls.Add(this.frmPriceCheckerLabelDesigner_Fill_Panel_1);
            this.Controls.Add(this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmPriceCheckerLabelDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Price Verifier Image Designer";
            this.Load += new System.EventHandler(this.frmPriceCheckerLabelDesigner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frmLabelProperties)).EndInit();
            this.frmLabelProperties.ResumeLayout(false);
            this.frmLabelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLableName)).EndInit();
            this.frmOLdLabelProperties.ResumeLayout(false);
            this.frmOLdLabelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabel)).EndInit();
            this.frmPriceCheckerLabelDesigner_Fill_Panel.ResumeLayout(false);
            this.frmPriceCheckerLabelDesigner_Fill_Panel.PerformLayout();
            this.frmOLdLabelProp.ResumeLayout(false);
            this.frmOLdLabelProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExistingLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmLabelProp)).EndInit();
            this.frmLabelProp.ResumeLayout(false);
            this.frmLabelProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLableNamePC)).EndInit();
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.ResumeLayout(false);
            this.frmPriceCheckerLabelDesigner_Fill_Panel_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton optNew;
        private Infragistics.Win.Misc.UltraGroupBox frmLabelProperties;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRows;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlRowMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtColMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRightMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBottomMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLabelWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGridSize;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCols;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLeftMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTopMargin;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlLabelHeight;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private System.Windows.Forms.RadioButton optLandscape;
        private System.Windows.Forms.RadioButton optPortrait;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnit;
        private Infragistics.Win.Misc.UltraLabel Gridlabel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLableName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.GroupBox frmOLdLabelProperties;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUnit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRows2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtlRowMargin2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtColMargin2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCols2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbLabel;
        private System.Windows.Forms.RadioButton OptOldLabel;
        private System.Windows.Forms.OpenFileDialog dlgFileName;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel frmPriceCheckerLabelDesigner_Fill_Panel;
        private System.Windows.Forms.GroupBox frmOLdLabelProp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbExistingLabel;
        private System.Windows.Forms.RadioButton OptOldLabelPC;
        private System.Windows.Forms.RadioButton optNewPC;
        private Infragistics.Win.Misc.UltraGroupBox frmLabelProp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLableNamePC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel frmPriceCheckerLabelDesigner_Fill_Panel_1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmPriceCheckerLabelDesigner_Toolbars_Dock_Area_Bottom;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
    }
}
