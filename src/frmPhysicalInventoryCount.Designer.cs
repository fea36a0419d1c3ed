namespace MELDADEX.POP
{
    partial class frmPhysicalInventoryCount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinGrid.UltraGrid grdPhysicalInventoryCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtRefnumber;
        private System.Windows.Forms.TextBox txtStatus;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.TextBox txtDescription;
        private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.TextBox txtClosed;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.TextBox txtCalculated;
        private Infragistics.Win.Misc.UltraLabel label5;
        private System.Windows.Forms.TextBox txtOpened;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel lblEntries;
        private Infragistics.Win.Misc.UltraPanel plnCalculate;
        private Infragistics.Win.Misc.UltraGroupBox grpSummary;
        private Infragistics.Win.Misc.UltraLabel lblUnder;
        private Infragistics.Win.Misc.UltraLabel lblOver;
        private Infragistics.Win.Misc.UltraLabel lblExpected;
        private Infragistics.Win.Misc.UltraLabel lblValue;
        private Infragistics.Win.Misc.UltraLabel lblQuantity;
        private Infragistics.Win.Misc.UltraLabel lblUnderValue;
        private Infragistics.Win.Misc.UltraLabel lblUnderQua;
        private Infragistics.Win.Misc.UltraLabel lblOverValue1;
        private Infragistics.Win.Misc.UltraLabel lblOverQua1;
        private Infragistics.Win.Misc.UltraLabel lblExpectedValue;
        private Infragistics.Win.Misc.UltraLabel lblExpectedQua;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdCalculate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHideItems;
        private Infragistics.Win.Misc.UltraLabel lblPerUValue;
        private Infragistics.Win.Misc.UltraLabel lblPerUQuantity;
        private Infragistics.Win.Misc.UltraLabel lblPerValue;
        private Infragistics.Win.Misc.UltraLabel lblPerOver;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ProgressBar1;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lblEntries1;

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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhysicalInventoryCount));
            this.grdPhysicalInventoryCount = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtClosed = new System.Windows.Forms.TextBox();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCalculated = new System.Windows.Forms.TextBox();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtOpened = new System.Windows.Forms.TextBox();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRefnumber = new System.Windows.Forms.TextBox();
            this.lblEntries = new Infragistics.Win.Misc.UltraLabel();
            this.plnCalculate = new Infragistics.Win.Misc.UltraPanel();
            this.lblEntries1 = new Infragistics.Win.Misc.UltraLabel();
            this.ProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.grdCalculate = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chkHideItems = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grpSummary = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPerUValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblPerUQuantity = new Infragistics.Win.Misc.UltraLabel();
            this.lblPerValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblPerOver = new Infragistics.Win.Misc.UltraLabel();
            this.lblUnderValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblUnderQua = new Infragistics.Win.Misc.UltraLabel();
            this.lblOverValue1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOverQua1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpectedValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpectedQua = new Infragistics.Win.Misc.UltraLabel();
            this.lblUnder = new Infragistics.Win.Misc.UltraLabel();
            this.lblOver = new Infragistics.Win.Misc.UltraLabel();
            this.lblExpected = new Infragistics.Win.Misc.UltraLabel();
            this.lblValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblQuantity = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPhysicalInventoryCount)).BeginInit();
            this.panel1.SuspendLayout();
            this.plnCalculate.ClientArea.SuspendLayout();
            this.plnCalculate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCalculate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSummary)).BeginInit();
            this.grpSummary.SuspendLayout();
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
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // grdPhysicalInventoryCount
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPhysicalInventoryCount.DisplayLayout.Appearance = appearance3;
            this.grdPhysicalInventoryCount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPhysicalInventoryCount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPhysicalInventoryCount.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPhysicalInventoryCount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.grdPhysicalInventoryCount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPhysicalInventoryCount.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.grdPhysicalInventoryCount.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPhysicalInventoryCount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.CellAppearance = appearance10;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.grdPhysicalInventoryCount.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.RowAppearance = appearance13;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPhysicalInventoryCount.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.grdPhysicalInventoryCount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPhysicalInventoryCount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPhysicalInventoryCount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdPhysicalInventoryCount.Location = new System.Drawing.Point(18, 237);
            this.grdPhysicalInventoryCount.Name = "grdPhysicalInventoryCount";
            this.grdPhysicalInventoryCount.Size = new System.Drawing.Size(679, 366);
            this.grdPhysicalInventoryCount.TabIndex = 10;
            this.grdPhysicalInventoryCount.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPhysicalInventoryCount_AfterCellUpdate);
            this.grdPhysicalInventoryCount.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPhysicalInventoryCount_ClickCellButton);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtClosed);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtCalculated);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtOpened);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtStatus);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtRefnumber);
            this.panel1.Location = new System.Drawing.Point(20, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 79);
            this.panel1.TabIndex = 11;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(5, 9);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(71, 23);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "&Ref. Number:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(460, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(209, 65);
            this.label7.TabIndex = 12;
            this.label7.Text = "When all items have been counted, click Calculated to compute quality discrepanc" +
    "ies.";
            // 
            // txtClosed
            // 
            this.txtClosed.Location = new System.Drawing.Point(291, 54);
            this.txtClosed.Name = "txtClosed";
            this.txtClosed.ReadOnly = true;
            this.txtClosed.Size = new System.Drawing.Size(163, 20);
            this.txtClosed.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "Closed:";
            // 
            // txtCalculated
            // 
            this.txtCalculated.Location = new System.Drawing.Point(291, 30);
            this.txtCalculated.Name = "txtCalculated";
            this.txtCalculated.ReadOnly = true;
            this.txtCalculated.Size = new System.Drawing.Size(163, 20);
            this.txtCalculated.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "Calculated:";
            // 
            // txtOpened
            // 
            this.txtOpened.Location = new System.Drawing.Point(291, 6);
            this.txtOpened.Name = "txtOpened";
            this.txtOpened.ReadOnly = true;
            this.txtOpened.Size = new System.Drawing.Size(163, 20);
            this.txtOpened.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(225, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "Opened:";
            // 
            // txtStatus
            // 
            this.txtStatus.Enabled = false;
            this.txtStatus.Location = new System.Drawing.Point(83, 57);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(136, 20);
            this.txtStatus.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(83, 33);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(136, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Description:";
            // 
            // txtRefnumber
            // 
            this.txtRefnumber.Location = new System.Drawing.Point(83, 9);
            this.txtRefnumber.Name = "txtRefnumber";
            this.txtRefnumber.Size = new System.Drawing.Size(136, 20);
            this.txtRefnumber.TabIndex = 1;
            // 
            // lblEntries
            // 
            this.lblEntries.AutoSize = true;
            this.lblEntries.Location = new System.Drawing.Point(592, 399);
            this.lblEntries.Name = "lblEntries";
            this.lblEntries.Size = new System.Drawing.Size(46, 14);
            this.lblEntries.TabIndex = 12;
            this.lblEntries.Text = "Entries : ";
            // 
            // plnCalculate
            // 
            // 
            // plnCalculate.ClientArea
            // 
            this.plnCalculate.ClientArea.Controls.Add(this.lblEntries1);
            this.plnCalculate.ClientArea.Controls.Add(this.ProgressBar1);
            this.plnCalculate.ClientArea.Controls.Add(this.lblEntries);
            this.plnCalculate.ClientArea.Controls.Add(this.grdCalculate);
            this.plnCalculate.ClientArea.Controls.Add(this.chkHideItems);
            this.plnCalculate.ClientArea.Controls.Add(this.grpSummary);
            this.plnCalculate.Location = new System.Drawing.Point(18, 236);
            this.plnCalculate.Name = "plnCalculate";
            this.plnCalculate.Size = new System.Drawing.Size(679, 425);
            this.plnCalculate.TabIndex = 22;
            this.plnCalculate.Visible = false;
            // 
            // lblEntries1
            // 
            this.lblEntries1.Location = new System.Drawing.Point(592, 399);
            this.lblEntries1.Name = "lblEntries1";
            this.lblEntries1.Size = new System.Drawing.Size(77, 18);
            this.lblEntries1.TabIndex = 23;
            this.lblEntries1.Text = "Entries : ";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(206, 191);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(231, 23);
            this.ProgressBar1.TabIndex = 3;
            this.ProgressBar1.Text = "[Formatted]";
            // 
            // grdCalculate
            // 
            this.grdCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCalculate.Location = new System.Drawing.Point(6, 97);
            this.grdCalculate.Name = "grdCalculate";
            this.grdCalculate.Size = new System.Drawing.Size(667, 294);
            this.grdCalculate.TabIndex = 1;
            this.grdCalculate.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdCalculate_InitializeRow);
            // 
            // chkHideItems
            // 
            this.chkHideItems.Location = new System.Drawing.Point(9, 395);
            this.chkHideItems.Name = "chkHideItems";
            this.chkHideItems.Size = new System.Drawing.Size(206, 20);
            this.chkHideItems.TabIndex = 2;
            this.chkHideItems.Text = "Hide items with no discrepancies";
            this.chkHideItems.CheckedChanged += new System.EventHandler(this.chkHideItems_CheckedChanged);
            // 
            // grpSummary
            // 
            this.grpSummary.Controls.Add(this.ultraLabel3);
            this.grpSummary.Controls.Add(this.ultraLabel2);
            this.grpSummary.Controls.Add(this.ultraLabel1);
            this.grpSummary.Controls.Add(this.lblPerUValue);
            this.grpSummary.Controls.Add(this.lblPerUQuantity);
            this.grpSummary.Controls.Add(this.lblPerValue);
            this.grpSummary.Controls.Add(this.lblPerOver);
            this.grpSummary.Controls.Add(this.lblUnderValue);
            this.grpSummary.Controls.Add(this.lblUnderQua);
            this.grpSummary.Controls.Add(this.lblOverValue1);
            this.grpSummary.Controls.Add(this.lblOverQua1);
            this.grpSummary.Controls.Add(this.lblExpectedValue);
            this.grpSummary.Controls.Add(this.lblExpectedQua);
            this.grpSummary.Controls.Add(this.lblUnder);
            this.grpSummary.Controls.Add(this.lblOver);
            this.grpSummary.Controls.Add(this.lblExpected);
            this.grpSummary.Controls.Add(this.lblValue);
            this.grpSummary.Controls.Add(this.lblQuantity);
            this.grpSummary.Location = new System.Drawing.Point(6, 2);
            this.grpSummary.Name = "grpSummary";
            this.grpSummary.Size = new System.Drawing.Size(665, 93);
            this.grpSummary.TabIndex = 0;
            this.grpSummary.Text = "Summary";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Location = new System.Drawing.Point(432, 33);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(155, 1);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Location = new System.Drawing.Point(235, 35);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(155, 1);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.Location = new System.Drawing.Point(100, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(105, 1);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // lblPerUValue
            // 
            appearance15.TextHAlignAsString = "Right";
            this.lblPerUValue.Appearance = appearance15;
            this.lblPerUValue.Location = new System.Drawing.Point(519, 59);
            this.lblPerUValue.Name = "lblPerUValue";
            this.lblPerUValue.Size = new System.Drawing.Size(65, 18);
            this.lblPerUValue.TabIndex = 14;
            this.lblPerUValue.Text = "%Val";
            // 
            // lblPerUQuantity
            // 
            appearance16.TextHAlignAsString = "Right";
            this.lblPerUQuantity.Appearance = appearance16;
            this.lblPerUQuantity.Location = new System.Drawing.Point(519, 34);
            this.lblPerUQuantity.Name = "lblPerUQuantity";
            this.lblPerUQuantity.Size = new System.Drawing.Size(65, 18);
            this.lblPerUQuantity.TabIndex = 13;
            this.lblPerUQuantity.Text = "%Qty";
            // 
            // lblPerValue
            // 
            appearance17.TextHAlignAsString = "Right";
            this.lblPerValue.Appearance = appearance17;
            this.lblPerValue.Location = new System.Drawing.Point(311, 61);
            this.lblPerValue.Name = "lblPerValue";
            this.lblPerValue.Size = new System.Drawing.Size(81, 18);
            this.lblPerValue.TabIndex = 12;
            this.lblPerValue.Text = "%Over";
            // 
            // lblPerOver
            // 
            appearance18.TextHAlignAsString = "Right";
            this.lblPerOver.Appearance = appearance18;
            this.lblPerOver.Location = new System.Drawing.Point(311, 36);
            this.lblPerOver.Name = "lblPerOver";
            this.lblPerOver.Size = new System.Drawing.Size(81, 18);
            this.lblPerOver.TabIndex = 11;
            this.lblPerOver.Text = "%Over";
            // 
            // lblUnderValue
            // 
            appearance19.TextHAlignAsString = "Right";
            this.lblUnderValue.Appearance = appearance19;
            this.lblUnderValue.Location = new System.Drawing.Point(396, 59);
            this.lblUnderValue.Name = "lblUnderValue";
            this.lblUnderValue.Size = new System.Drawing.Size(79, 18);
            this.lblUnderValue.TabIndex = 10;
            this.lblUnderValue.Text = "Un";
            // 
            // lblUnderQua
            // 
            appearance20.TextHAlignAsString = "Right";
            this.lblUnderQua.Appearance = appearance20;
            this.lblUnderQua.Location = new System.Drawing.Point(396, 34);
            this.lblUnderQua.Name = "lblUnderQua";
            this.lblUnderQua.Size = new System.Drawing.Size(79, 18);
            this.lblUnderQua.TabIndex = 9;
            this.lblUnderQua.Text = "Un";
            // 
            // lblOverValue1
            // 
            appearance21.TextHAlignAsString = "Right";
            this.lblOverValue1.Appearance = appearance21;
            this.lblOverValue1.Location = new System.Drawing.Point(206, 61);
            this.lblOverValue1.Name = "lblOverValue1";
            this.lblOverValue1.Size = new System.Drawing.Size(71, 18);
            this.lblOverValue1.TabIndex = 8;
            this.lblOverValue1.Text = "Over";
            // 
            // lblOverQua1
            // 
            appearance22.TextHAlignAsString = "Right";
            this.lblOverQua1.Appearance = appearance22;
            this.lblOverQua1.Location = new System.Drawing.Point(206, 36);
            this.lblOverQua1.Name = "lblOverQua1";
            this.lblOverQua1.Size = new System.Drawing.Size(71, 18);
            this.lblOverQua1.TabIndex = 7;
            this.lblOverQua1.Text = "Over";
            // 
            // lblExpectedValue
            // 
            appearance23.TextHAlignAsString = "Right";
            this.lblExpectedValue.Appearance = appearance23;
            this.lblExpectedValue.Location = new System.Drawing.Point(100, 62);
            this.lblExpectedValue.Name = "lblExpectedValue";
            this.lblExpectedValue.Size = new System.Drawing.Size(100, 18);
            this.lblExpectedValue.TabIndex = 6;
            this.lblExpectedValue.Text = "Exp";
            // 
            // lblExpectedQua
            // 
            appearance24.TextHAlignAsString = "Right";
            this.lblExpectedQua.Appearance = appearance24;
            this.lblExpectedQua.Location = new System.Drawing.Point(100, 37);
            this.lblExpectedQua.Name = "lblExpectedQua";
            this.lblExpectedQua.Size = new System.Drawing.Size(100, 18);
            this.lblExpectedQua.TabIndex = 5;
            this.lblExpectedQua.Text = "Exp";
            // 
            // lblUnder
            // 
            this.lblUnder.Location = new System.Drawing.Point(440, 10);
            this.lblUnder.Name = "lblUnder";
            this.lblUnder.Size = new System.Drawing.Size(144, 19);
            this.lblUnder.TabIndex = 4;
            this.lblUnder.Text = "Under                            ( % )";
            // 
            // lblOver
            // 
            this.lblOver.Location = new System.Drawing.Point(249, 12);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(159, 23);
            this.lblOver.TabIndex = 3;
            this.lblOver.Text = "Over                             ( % )";
            // 
            // lblExpected
            // 
            appearance25.TextHAlignAsString = "Right";
            this.lblExpected.Appearance = appearance25;
            this.lblExpected.Location = new System.Drawing.Point(100, 15);
            this.lblExpected.Name = "lblExpected";
            this.lblExpected.Size = new System.Drawing.Size(100, 16);
            this.lblExpected.TabIndex = 2;
            this.lblExpected.Text = "Expected";
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(6, 62);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(65, 18);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "Value";
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(6, 37);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(65, 18);
            this.lblQuantity.TabIndex = 0;
            this.lblQuantity.Text = "&Quantity";
            // 
            // frmPhysicalInventoryCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 696);
            this.Controls.Add(this.plnCalculate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdPhysicalInventoryCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPhysicalInventoryCount";
            this.Text = "Physical Inventory Count";
            this.Load += new System.EventHandler(this.frmPhysicalInventoryCount_Load);
            this.Controls.SetChildIndex(this.grdPhysicalInventoryCount, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.plnCalculate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPhysicalInventoryCount)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.plnCalculate.ClientArea.ResumeLayout(false);
            this.plnCalculate.ClientArea.PerformLayout();
            this.plnCalculate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCalculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSummary)).EndInit();
            this.grpSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
