using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Resources;
namespace MELDADEX.POP
{
    partial class frmLabelDesigner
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLabelDesigner));
            this.frmLabelProperties = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRows = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRow = new Infragistics.Win.Misc.UltraLabel();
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
            this.lblBottomMargin = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightMargin = new Infragistics.Win.Misc.UltraLabel();
            this.optLandscape = new System.Windows.Forms.RadioButton();
            this.chkPortrait = new System.Windows.Forms.RadioButton();
            this.cmbUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.Gridlabel = new Infragistics.Win.Misc.UltraLabel();
            this.lblOrientation = new Infragistics.Win.Misc.UltraLabel();
            this.lblUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCol = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftMargin = new Infragistics.Win.Misc.UltraLabel();
            this.lblTop = new Infragistics.Win.Misc.UltraLabel();
            this.lblColMargin = new Infragistics.Win.Misc.UltraLabel();
            this.lblWidth = new Infragistics.Win.Misc.UltraLabel();
            this.lblRowMargin = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeight = new Infragistics.Win.Misc.UltraLabel();
            this.txtLableName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
            this._frmLabelDesigner_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmLabelDesigner_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmLabelDesigner_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.ReportSlot = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.optNew = new System.Windows.Forms.RadioButton();
            this.OptOldLabel = new System.Windows.Forms.RadioButton();
            this.frmOLdLabelProperties = new System.Windows.Forms.GroupBox();
            this.txtUnit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUnit1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRows2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRow1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtlRowMargin2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRMargin = new Infragistics.Win.Misc.UltraLabel();
            this.txtColMargin2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCols2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblCols = new Infragistics.Win.Misc.UltraLabel();
            this.lblCMargin = new Infragistics.Win.Misc.UltraLabel();
            this.cmbLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.dlgFileName = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.frmOLdLabelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // frmLabelProperties
            // 
            this.frmLabelProperties.Controls.Add(this.txtRows);
            this.frmLabelProperties.Controls.Add(this.lblRow);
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
            this.frmLabelProperties.Controls.Add(this.lblBottomMargin);
            this.frmLabelProperties.Controls.Add(this.lblRightMargin);
            this.frmLabelProperties.Controls.Add(this.optLandscape);
            this.frmLabelProperties.Controls.Add(this.chkPortrait);
            this.frmLabelProperties.Controls.Add(this.cmbUnit);
            this.frmLabelProperties.Controls.Add(this.Gridlabel);
            this.frmLabelProperties.Controls.Add(this.lblOrientation);
            this.frmLabelProperties.Controls.Add(this.lblUnit);
            this.frmLabelProperties.Controls.Add(this.lblCol);
            this.frmLabelProperties.Controls.Add(this.lblLeftMargin);
            this.frmLabelProperties.Controls.Add(this.lblTop);
            this.frmLabelProperties.Controls.Add(this.lblColMargin);
            this.frmLabelProperties.Controls.Add(this.lblWidth);
            this.frmLabelProperties.Controls.Add(this.lblRowMargin);
            this.frmLabelProperties.Controls.Add(this.lblHeight);
            this.frmLabelProperties.Controls.Add(this.txtLableName);
            this.frmLabelProperties.Controls.Add(this.lblDesc);
            this.frmLabelProperties.Location = new System.Drawing.Point(10, 183);
            this.frmLabelProperties.Name = "frmLabelProperties";
            this.frmLabelProperties.Size = new System.Drawing.Size(427, 231);
            this.frmLabelProperties.TabIndex = 4;

            // 
            // txtRows
            // 
            this.txtRows.Location = new System.Drawing.Point(117, 172);
            this.txtRows.MaxValue = 1000;
            this.txtRows.MinValue = 1;
            this.txtRows.Name = "txtRows";
            this.txtRows.Nullable = true;
            this.txtRows.PromptChar = ' ';
            this.txtRows.Size = new System.Drawing.Size(81, 21);
            this.txtRows.TabIndex = 11;
            this.txtRows.Value = 1;
            this.txtRows.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtRows_ValidationError);
            // 
            // lblRow
            // 
            this.lblRow.Location = new System.Drawing.Point(13, 173);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(98, 18);
            this.lblRow.TabIndex = 66;
            this.lblRow.Text = "Rows";
            // 
            // txtlRowMargin
            // 
            this.txtlRowMargin.Location = new System.Drawing.Point(327, 172);
            this.txtlRowMargin.MaxValue = 99999999;
            this.txtlRowMargin.MinValue = 0;
            this.txtlRowMargin.Name = "txtlRowMargin";
            this.txtlRowMargin.Nullable = true;
            this.txtlRowMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtlRowMargin.PromptChar = ' ';
            this.txtlRowMargin.Size = new System.Drawing.Size(81, 21);
            this.txtlRowMargin.TabIndex = 12;
            this.txtlRowMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtlRowMargin_ValidationError);
            // 
            // txtColMargin
            // 
            this.txtColMargin.Location = new System.Drawing.Point(327, 121);
            this.txtColMargin.MaxValue = 99999999;
            this.txtColMargin.MinValue = 0;
            this.txtColMargin.Name = "txtColMargin";
            this.txtColMargin.Nullable = true;
            this.txtColMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtColMargin.PromptChar = ' ';
            this.txtColMargin.Size = new System.Drawing.Size(81, 21);
            this.txtColMargin.TabIndex = 8;
            this.txtColMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtColMargin_ValidationError);
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.Location = new System.Drawing.Point(327, 95);
            this.txtRightMargin.MaxValue = 99999999;
            this.txtRightMargin.MinValue = 0;
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.Nullable = true;
            this.txtRightMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRightMargin.PromptChar = ' ';
            this.txtRightMargin.Size = new System.Drawing.Size(81, 21);
            this.txtRightMargin.TabIndex = 6;
            this.txtRightMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtRightMargin_ValidationError);
            // 
            // txtBottomMargin
            // 
            this.txtBottomMargin.Location = new System.Drawing.Point(327, 68);
            this.txtBottomMargin.MaxValue = 99999999;
            this.txtBottomMargin.MinValue = 0;
            this.txtBottomMargin.Name = "txtBottomMargin";
            this.txtBottomMargin.Nullable = true;
            this.txtBottomMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBottomMargin.PromptChar = ' ';
            this.txtBottomMargin.Size = new System.Drawing.Size(81, 21);
            this.txtBottomMargin.TabIndex = 4;
            this.txtBottomMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtBottomMargin_ValidationError);
            // 
            // txtLabelWidth
            // 
            this.txtLabelWidth.Location = new System.Drawing.Point(327, 41);
            this.txtLabelWidth.MaxValue = 99999999;
            this.txtLabelWidth.MinValue = 0.1;
            this.txtLabelWidth.Name = "txtLabelWidth";
            this.txtLabelWidth.Nullable = true;
            this.txtLabelWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLabelWidth.PromptChar = ' ';
            this.txtLabelWidth.Size = new System.Drawing.Size(81, 21);
            this.txtLabelWidth.TabIndex = 2;
            this.txtLabelWidth.Value = 1.0;
            this.txtLabelWidth.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtLabelWidth_ValidationError);
            // 
            // txtGridSize
            // 
            this.txtGridSize.Location = new System.Drawing.Point(117, 199);
            this.txtGridSize.MaxValue = 99999999;
            this.txtGridSize.MinValue = 1;
            this.txtGridSize.Name = "txtGridSize";
            this.txtGridSize.PromptChar = ' ';
            this.txtGridSize.Size = new System.Drawing.Size(81, 21);
            this.txtGridSize.TabIndex = 13;
            this.txtGridSize.Value = 1;
            this.txtGridSize.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtGridSize_ValidationError);
            // 
            // txtCols
            // 
            this.txtCols.Location = new System.Drawing.Point(117, 121);
            this.txtCols.MaxValue = 1000;
            this.txtCols.MinValue = 1;
            this.txtCols.Name = "txtCols";
            this.txtCols.Nullable = true;
            this.txtCols.PromptChar = ' ';
            this.txtCols.Size = new System.Drawing.Size(81, 21);
            this.txtCols.TabIndex = 7;
            this.txtCols.Value = 1;
            this.txtCols.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtCols_ValidationError);
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.Location = new System.Drawing.Point(117, 95);
            this.txtLeftMargin.MaxValue = 99999999;
            this.txtLeftMargin.MinValue = 0;
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Nullable = true;
            this.txtLeftMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLeftMargin.PromptChar = ' ';
            this.txtLeftMargin.Size = new System.Drawing.Size(81, 21);
            this.txtLeftMargin.TabIndex = 5;
            this.txtLeftMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtLeftMargin_ValidationError);
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.Location = new System.Drawing.Point(117, 68);
            this.txtTopMargin.MaxValue = 99999999;
            this.txtTopMargin.MinValue = 0;
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Nullable = true;
            this.txtTopMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTopMargin.PromptChar = ' ';
            this.txtTopMargin.Size = new System.Drawing.Size(81, 21);
            this.txtTopMargin.TabIndex = 3;
            this.txtTopMargin.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtTopMargin_ValidationError);
            // 
            // txtlLabelHeight
            // 
            this.txtlLabelHeight.Location = new System.Drawing.Point(117, 41);
            this.txtlLabelHeight.MaxValue = 99999999;
            this.txtlLabelHeight.MinValue = 0.1;
            this.txtlLabelHeight.Name = "txtlLabelHeight";
            this.txtlLabelHeight.Nullable = true;
            this.txtlLabelHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtlLabelHeight.PromptChar = ' ';
            this.txtlLabelHeight.Size = new System.Drawing.Size(81, 21);
            this.txtlLabelHeight.TabIndex = 1;
            this.txtlLabelHeight.Value = 1.0;
            this.txtlLabelHeight.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.txtlLabelHeight_ValidationError);
            // 
            // lblBottomMargin
            // 
            this.lblBottomMargin.Location = new System.Drawing.Point(226, 68);
            this.lblBottomMargin.Name = "lblBottomMargin";
            this.lblBottomMargin.Size = new System.Drawing.Size(89, 18);
            this.lblBottomMargin.TabIndex = 64;
            this.lblBottomMargin.Text = "Bottom Margin";
            // 
            // lblRightMargin
            // 
            this.lblRightMargin.Location = new System.Drawing.Point(226, 95);
            this.lblRightMargin.Name = "lblRightMargin";
            this.lblRightMargin.Size = new System.Drawing.Size(89, 18);
            this.lblRightMargin.TabIndex = 62;
            this.lblRightMargin.Text = "Right Margin";
            // 
            // optLandscape
            // 
            this.optLandscape.AutoSize = true;
            this.optLandscape.Location = new System.Drawing.Point(226, 148);
            this.optLandscape.Name = "optLandscape";
            this.optLandscape.Size = new System.Drawing.Size(78, 17);
            this.optLandscape.TabIndex = 10;
            this.optLandscape.Text = "Landscape";
            this.optLandscape.UseVisualStyleBackColor = true;

            // 
            // chkPortrait
            // 
            this.chkPortrait.AutoSize = true;
            this.chkPortrait.Checked = true;
            this.chkPortrait.Location = new System.Drawing.Point(153, 148);
            this.chkPortrait.Name = "chkPortrait";
            this.chkPortrait.Size = new System.Drawing.Size(58, 17);
            this.chkPortrait.TabIndex = 9;
            this.chkPortrait.TabStop = true;
            this.chkPortrait.Text = "Portrait";
            this.chkPortrait.UseVisualStyleBackColor = true;
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(327, 199);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(81, 21);
            this.cmbUnit.TabIndex = 14;
            // 
            // Gridlabel
            // 
            appearance3.TextVAlignAsString = "Bottom";
            this.Gridlabel.Appearance = appearance3;
            this.Gridlabel.Location = new System.Drawing.Point(13, 186);
            this.Gridlabel.Name = "Gridlabel";
            this.Gridlabel.Size = new System.Drawing.Size(88, 31);
            this.Gridlabel.TabIndex = 21;
            this.Gridlabel.Text = "Grid Size";
            // 
            // lblOrientation
            // 
            this.lblOrientation.Location = new System.Drawing.Point(13, 150);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(134, 18);
            this.lblOrientation.TabIndex = 18;
            this.lblOrientation.Text = "Orientation";
            // 
            // lblUnit
            //
            this.lblUnit.Location = new System.Drawing.Point(227, 199);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(88, 18);
            this.lblUnit.TabIndex = 20;
            this.lblUnit.Text = "Unit";
            // 
            // lblCol
            // 
            this.lblCol.Location = new System.Drawing.Point(15, 124);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(95, 18);
            this.lblCol.TabIndex = 14;
            this.lblCol.Text = "Cols";
            // 
            // lblLeftMargin
            // 
            this.lblLeftMargin.Location = new System.Drawing.Point(13, 97);
            this.lblLeftMargin.Name = "lblLeftMargin";
            this.lblLeftMargin.Size = new System.Drawing.Size(97, 18);
            this.lblLeftMargin.TabIndex = 12;
            this.lblLeftMargin.Text = "Left Margin";
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(13, 69);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(98, 18);
            this.lblTop.TabIndex = 10;
            this.lblTop.Text = "Top Margin";
            // 
            // lblColMargin
            // 
            this.lblColMargin.Location = new System.Drawing.Point(226, 121);
            this.lblColMargin.Name = "lblColMargin";
            this.lblColMargin.Size = new System.Drawing.Size(89, 18);
            this.lblColMargin.TabIndex = 8;
            this.lblColMargin.Text = "Col Margin";
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(226, 41);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(102, 18);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "Label Width";
            // 
            // lblRowMargin
            // 
            this.lblRowMargin.Location = new System.Drawing.Point(227, 176);
            this.lblRowMargin.Name = "lblRowMargin";
            this.lblRowMargin.Size = new System.Drawing.Size(88, 18);
            this.lblRowMargin.TabIndex = 4;
            this.lblRowMargin.Text = "Row Margin";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(13, 43);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(98, 18);
            this.lblHeight.TabIndex = 2;
            this.lblHeight.Text = "Label Height";
            // 
            // txtLableName
            // 
            this.txtLableName.Location = new System.Drawing.Point(117, 14);
            this.txtLableName.Name = "txtLableName";
            this.txtLableName.Size = new System.Drawing.Size(293, 21);
            this.txtLableName.TabIndex = 0;
            this.txtLableName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLableName_KeyPress);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(13, 14);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(79, 18);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Description";
            // 
            // _frmLabelDesigner_Toolbars_Dock_Area_Right
            // 
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(506, 151);
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.Name = "_frmLabelDesigner_Toolbars_Dock_Area_Right";
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 538);
            this._frmLabelDesigner_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            // 
            // _frmLabelDesigner_Toolbars_Dock_Area_Left
            // 
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(8, 151);
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.Name = "_frmLabelDesigner_Toolbars_Dock_Area_Left";
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 538);
            this._frmLabelDesigner_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmLabelDesigner_Toolbars_Dock_Area_Bottom
            // 
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 689);
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.Name = "_frmLabelDesigner_Toolbars_Dock_Area_Bottom";
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 0);
            this._frmLabelDesigner_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmLabelDesigner_Toolbars_Dock_Area_Top
            // 
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 151);
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.Name = "_frmLabelDesigner_Toolbars_Dock_Area_Top";
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(514, 0);
            this._frmLabelDesigner_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.ReportSlot});
            // 
            // ReportSlot
            // 
            this.ReportSlot.FilePath = "";
            this.ReportSlot.ReportName = "";
            this.ReportSlot.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // optNew
            // 
            this.optNew.AutoSize = true;
            this.optNew.Checked = true;
            this.optNew.Location = new System.Drawing.Point(10, 160);
            this.optNew.Name = "optNew";
            this.optNew.Size = new System.Drawing.Size(126, 17);
            this.optNew.TabIndex = 0;
            this.optNew.TabStop = true;
            this.optNew.Text = "New Label Properties";
            this.optNew.UseVisualStyleBackColor = true;
            this.optNew.CheckedChanged += new System.EventHandler(this.optNew_CheckedChanged);
            // 
            // OptOldLabel
            // 
            this.OptOldLabel.Location = new System.Drawing.Point(12, 423);
            this.OptOldLabel.Name = "OptOldLabel";
            this.OptOldLabel.Size = new System.Drawing.Size(300, 17);
            this.OptOldLabel.TabIndex = 1;
            this.OptOldLabel.Text = "Select Existing Label";
            this.OptOldLabel.UseVisualStyleBackColor = true;
            this.OptOldLabel.CheckedChanged += new System.EventHandler(this.OptOldLabel_CheckedChanged);
            // 
            // frmOLdLabelProperties
            // 
            this.frmOLdLabelProperties.Controls.Add(this.txtUnit);
            this.frmOLdLabelProperties.Controls.Add(this.lblUnit1);
            this.frmOLdLabelProperties.Controls.Add(this.txtRows2);
            this.frmOLdLabelProperties.Controls.Add(this.lblRow1);
            this.frmOLdLabelProperties.Controls.Add(this.txtlRowMargin2);
            this.frmOLdLabelProperties.Controls.Add(this.lblRMargin);
            this.frmOLdLabelProperties.Controls.Add(this.txtColMargin2);
            this.frmOLdLabelProperties.Controls.Add(this.txtCols2);
            this.frmOLdLabelProperties.Controls.Add(this.lblCols);
            this.frmOLdLabelProperties.Controls.Add(this.lblCMargin);
            this.frmOLdLabelProperties.Controls.Add(this.cmbLabel);
            this.frmOLdLabelProperties.Location = new System.Drawing.Point(10, 440);
            this.frmOLdLabelProperties.Name = "frmOLdLabelProperties";
            this.frmOLdLabelProperties.Size = new System.Drawing.Size(427, 127);
            this.frmOLdLabelProperties.TabIndex = 11;
            this.frmOLdLabelProperties.TabStop = false;
            // 
            // txtUnit
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnit.Appearance = appearance4;
            this.txtUnit.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnit.Enabled = false;
            this.txtUnit.Location = new System.Drawing.Point(117, 99);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(81, 21);
            this.txtUnit.TabIndex = 5;
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(15, 99);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(96, 18);
            this.lblUnit1.TabIndex = 71;
            this.lblUnit1.Text = "Unit";
            // 
            // txtRows2
            // 
            this.txtRows2.Location = new System.Drawing.Point(117, 73);
            this.txtRows2.MaxValue = 1000;
            this.txtRows2.MinValue = 1;
            this.txtRows2.Name = "txtRows2";
            this.txtRows2.Nullable = true;
            this.txtRows2.PromptChar = ' ';
            this.txtRows2.Size = new System.Drawing.Size(81, 21);
            this.txtRows2.TabIndex = 3;
            this.txtRows2.Value = null;
            // 
            // lblRow1
            // 
            this.lblRow1.Location = new System.Drawing.Point(15, 71);
            this.lblRow1.Name = "lblRow1";
            this.lblRow1.Size = new System.Drawing.Size(96, 18);
            this.lblRow1.TabIndex = 70;
            this.lblRow1.Text = "Rows";
            // 
            // txtlRowMargin2
            // 
            this.txtlRowMargin2.Location = new System.Drawing.Point(331, 71);
            this.txtlRowMargin2.MaxValue = 99999999;
            this.txtlRowMargin2.MinValue = 0;
            this.txtlRowMargin2.Name = "txtlRowMargin2";
            this.txtlRowMargin2.Nullable = true;
            this.txtlRowMargin2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtlRowMargin2.PromptChar = ' ';
            this.txtlRowMargin2.Size = new System.Drawing.Size(81, 21);
            this.txtlRowMargin2.TabIndex = 4;
            this.txtlRowMargin2.Value = null;
            // 
            // lblRMargin
            // 
            this.lblRMargin.Location = new System.Drawing.Point(227, 72);
            this.lblRMargin.Name = "lblRMargin";
            this.lblRMargin.Size = new System.Drawing.Size(103, 18);
            this.lblRMargin.TabIndex = 67;
            this.lblRMargin.Text = "Row Margin";
            // 
            // txtColMargin2
            // 
            this.txtColMargin2.Location = new System.Drawing.Point(331, 45);
            this.txtColMargin2.MaxValue = 99999999;
            this.txtColMargin2.MinValue = 0;
            this.txtColMargin2.Name = "txtColMargin2";
            this.txtColMargin2.Nullable = true;
            this.txtColMargin2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtColMargin2.PromptChar = ' ';
            this.txtColMargin2.Size = new System.Drawing.Size(81, 21);
            this.txtColMargin2.TabIndex = 2;
            this.txtColMargin2.Value = null;
            // 
            // txtCols2
            // 
            this.txtCols2.Location = new System.Drawing.Point(117, 46);
            this.txtCols2.MaxValue = 1000;
            this.txtCols2.MinValue = 1;
            this.txtCols2.Name = "txtCols2";
            this.txtCols2.Nullable = true;
            this.txtCols2.PromptChar = ' ';
            this.txtCols2.Size = new System.Drawing.Size(81, 21);
            this.txtCols2.TabIndex = 1;
            this.txtCols2.Value = null;
            // 
            // lblCols
            // 
            this.lblCols.Location = new System.Drawing.Point(15, 45);
            this.lblCols.Name = "lblCols";
            this.lblCols.Size = new System.Drawing.Size(79, 18);
            this.lblCols.TabIndex = 19;
            this.lblCols.Text = "Cols";
            // 
            // lblCMargin
            // 
            this.lblCMargin.Location = new System.Drawing.Point(227, 45);
            this.lblCMargin.Name = "lblCMargin";
            this.lblCMargin.Size = new System.Drawing.Size(101, 18);
            this.lblCMargin.TabIndex = 16;
            this.lblCMargin.Text = "Col Margin";
            // 
            // cmbLabel
            // 
            this.cmbLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = 0;
            editorButton1.Appearance = appearance5;
            editorButton1.Key = "FL";
            this.cmbLabel.ButtonsRight.Add(editorButton1);
            this.cmbLabel.ImageList = this.imgList;
            this.cmbLabel.Location = new System.Drawing.Point(13, 19);
            this.cmbLabel.MaxLength = 17;
            this.cmbLabel.Name = "cmbLabel";
            this.cmbLabel.ReadOnly = true;
            this.cmbLabel.Size = new System.Drawing.Size(397, 21);
            this.cmbLabel.TabIndex = 0;
            this.cmbLabel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbLabel_EditorButtonClick);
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
            // dlgFileName
            // 
            this.dlgFileName.FileName = "openFileDialog1";
            // 
            // frmLabelDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 736);
            this.Controls.Add(this.frmOLdLabelProperties);
            this.Controls.Add(this.OptOldLabel);
            this.Controls.Add(this.optNew);
            this.Controls.Add(this.frmLabelProperties);
            this.Controls.Add(this._frmLabelDesigner_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmLabelDesigner_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmLabelDesigner_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmLabelDesigner_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLabelDesigner";
            this.Text = "Label Designer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLabelDesigner_FormClosing);
            this.Load += new System.EventHandler(this.frmLabelDesigner_Load);
            this.Controls.SetChildIndex(this._frmLabelDesigner_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._frmLabelDesigner_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._frmLabelDesigner_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._frmLabelDesigner_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.frmLabelProperties, 0);
            this.Controls.SetChildIndex(this.optNew, 0);
            this.Controls.SetChildIndex(this.OptOldLabel, 0);
            this.Controls.SetChildIndex(this.frmOLdLabelProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.frmOLdLabelProperties.ResumeLayout(false);
            this.frmOLdLabelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlRowMargin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColMargin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCols2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabel)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion      

    }
}
