namespace MELDADEX.POP
{
    public partial class frmCreateItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {

            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("deleteMsg");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("lookupMsg");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton6 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton2 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton("RMS");
            appearance29.Image = "Delete.BMP";
            editorButton5.Appearance = appearance29;
            editorButton5.Key = "deleteMsg";
            appearance30.Image = "lookup.ico";
            editorButton6.Appearance = appearance30;
            editorButton6.Key = "lookupMsg";
            txtItemMessage.ButtonsRight.Add(editorButton5);
            txtItemMessage.ButtonsRight.Add(editorButton6);
            txtItemMessage.ImageList = imageList1;
            txtItemMessage.Location = new System.Drawing.Point(145, 125);
            txtItemMessage.Name = "txtItemMessage";
            txtItemMessage.ReadOnly = true;
            txtItemMessage.Size = new System.Drawing.Size(424, 21);
            txtItemMessage.TabIndex = 8;
            txtItemMessage.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtItemMessage_EditorButtonClick);
            // 
            // ultraLabel54
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            ultraLabel54.Appearance = appearance26;
            ultraLabel54.Location = new System.Drawing.Point(15, 41);
            ultraLabel54.Name = "ultraLabel54";
            ultraLabel54.Size = new System.Drawing.Size(107, 23);
            ultraLabel54.TabIndex = 2;
            ultraLabel54.Text = "&Quanity:";
            // 
            // ultraLabel61
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            ultraLabel61.Appearance = appearance25;
            ultraLabel61.Location = new System.Drawing.Point(15, 236);
            ultraLabel61.Name = "ultraLabel61";
            ultraLabel61.Size = new System.Drawing.Size(107, 23);
            ultraLabel61.TabIndex = 16;
            ultraLabel61.Text = "Notes";
            // 
            // txtBinLocation
            // 
            this.txtBinLocation.Location = new System.Drawing.Point(145, 154);
            this.txtBinLocation.MaxLength = 20;
            this.txtBinLocation.Name = "txtBinLocation";
            this.txtBinLocation.Size = new System.Drawing.Size(424, 21);
            this.txtBinLocation.TabIndex = 10;
            // 
            // txtTagQuantity
            // 
            this.txtTagQuantity.Location = new System.Drawing.Point(145, 42);
            this.txtTagQuantity.Name = "txtTagQuantity";
            this.txtTagQuantity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTagQuantity.PromptChar = ' ';
            this.txtTagQuantity.Size = new System.Drawing.Size(83, 21);
            this.txtTagQuantity.TabIndex = 3;
            this.txtTagQuantity.AfterExitEditMode += new System.EventHandler(this.txtTagQuantity_AfterExitEditMode);
            // 
            // ultraLabel55
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            ultraLabel55.Appearance = appearance19;
            ultraLabel55.Location = new System.Drawing.Point(15, 72);
            ultraLabel55.Name = "ultraLabel55";
            ultraLabel55.Size = new System.Drawing.Size(107, 23);
            ultraLabel55.TabIndex = 3;
            ultraLabel55.Text = "Parent &Item:";
            // 
            // ultraLabel59
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            ultraLabel59.Appearance = appearance7;
            ultraLabel59.Location = new System.Drawing.Point(15, 183);
            ultraLabel59.Name = "ultraLabel59";
            ultraLabel59.Size = new System.Drawing.Size(107, 23);
            ultraLabel59.TabIndex = 11;
            ultraLabel59.Text = "&Weight:";
            // 
            // ultraLabel56
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            ultraLabel56.Appearance = appearance20;
            ultraLabel56.Location = new System.Drawing.Point(15, 99);
            ultraLabel56.Name = "ultraLabel56";
            ultraLabel56.Size = new System.Drawing.Size(107, 23);
            ultraLabel56.TabIndex = 5;
            ultraLabel56.Text = "Child quantit&y:";
            // 
            // ultraLabel58
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            ultraLabel58.Appearance = appearance10;
            ultraLabel58.Location = new System.Drawing.Point(15, 155);
            ultraLabel58.Name = "ultraLabel58";
            ultraLabel58.Size = new System.Drawing.Size(107, 23);
            ultraLabel58.TabIndex = 9;
            ultraLabel58.Text = "&Bin location:";
            // 
            // ultraLabel57
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            ultraLabel57.Appearance = appearance21;
            ultraLabel57.Location = new System.Drawing.Point(15, 128);
            ultraLabel57.Name = "ultraLabel57";
            ultraLabel57.Size = new System.Drawing.Size(107, 23);
            ultraLabel57.TabIndex = 7;
            ultraLabel57.Text = "Item &mesage:";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(145, 183);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtWeight.PromptChar = ' ';
            this.txtWeight.Size = new System.Drawing.Size(83, 21);
            this.txtWeight.TabIndex = 12;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.panel2);
            this.ultraTabPageControl10.Controls.Add(this.pnlSNCount);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1182, 328);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdSerialNumber);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1182, 297);
            this.panel2.TabIndex = 73;
            // 
            // grdSerialNumber
            // 
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdSerialNumber.DisplayLayout.Appearance = appearance51;
            this.grdSerialNumber.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdSerialNumber.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSerialNumber.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance47.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSerialNumber.DisplayLayout.GroupByBox.Appearance = appearance47;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSerialNumber.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.grdSerialNumber.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSerialNumber.DisplayLayout.GroupByBox.Hidden = true;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSerialNumber.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.grdSerialNumber.DisplayLayout.MaxColScrollRegions = 1;
            this.grdSerialNumber.DisplayLayout.MaxRowScrollRegions = 1;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSerialNumber.DisplayLayout.Override.ActiveCellAppearance = appearance48;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdSerialNumber.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.grdSerialNumber.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdSerialNumber.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.grdSerialNumber.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdSerialNumber.DisplayLayout.Override.CellAppearance = appearance31;
            this.grdSerialNumber.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdSerialNumber.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSerialNumber.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.grdSerialNumber.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.grdSerialNumber.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdSerialNumber.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.grdSerialNumber.DisplayLayout.Override.RowAppearance = appearance34;
            this.grdSerialNumber.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdSerialNumber.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.grdSerialNumber.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSerialNumber.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdSerialNumber.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSerialNumber.Location = new System.Drawing.Point(0, 0);
            this.grdSerialNumber.Name = "grdSerialNumber";
            this.grdSerialNumber.Size = new System.Drawing.Size(1182, 297);
            this.grdSerialNumber.TabIndex = 0;
            this.grdSerialNumber.Text = "ultraGrid5";
            this.grdSerialNumber.AfterRowActivate += new System.EventHandler(this.grdSerialNumber_AfterRowActivate);
            // 
            // pnlSNCount
            // 
            this.pnlSNCount.Controls.Add(this.ultraLabel68);
            this.pnlSNCount.Controls.Add(this.optSerialCount);
            this.pnlSNCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSNCount.Location = new System.Drawing.Point(0, 0);
            this.pnlSNCount.Name = "pnlSNCount";
            this.pnlSNCount.Size = new System.Drawing.Size(1182, 31);
            this.pnlSNCount.TabIndex = 72;
            // 
            // ultraLabel68
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel68.Appearance = appearance35;
            this.ultraLabel68.Location = new System.Drawing.Point(3, 5);
            this.ultraLabel68.Name = "ultraLabel68";
            this.ultraLabel68.Size = new System.Drawing.Size(140, 20);
            this.ultraLabel68.TabIndex = 4;
            this.ultraLabel68.Text = "Serial number count:";
            // 
            // optSerialCount
            // 
            this.optSerialCount.BackColor = System.Drawing.Color.Transparent;
            this.optSerialCount.BackColorInternal = System.Drawing.Color.Transparent;
            this.optSerialCount.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "1 serial number";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "2 serial number";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "3 serial number";
            this.optSerialCount.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optSerialCount.ItemSpacingHorizontal = 60;
            this.optSerialCount.Location = new System.Drawing.Point(147, 5);
            this.optSerialCount.Name = "optSerialCount";
            this.optSerialCount.Size = new System.Drawing.Size(532, 22);
            this.optSerialCount.TabIndex = 71;
            this.optSerialCount.ValueChanged += new System.EventHandler(this.optSerialCount_ValueChanged);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.grdKit);
            this.ultraTabPageControl11.Controls.Add(this.txtKitToBuild);
            this.ultraTabPageControl11.Controls.Add(this.lblKit);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(1182, 328);
            // 
            // grdKit
            // 
            this.grdKit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdKit.DisplayLayout.Appearance = appearance23;
            this.grdKit.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdKit.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdKit.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.grdKit.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdKit.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.grdKit.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdKit.DisplayLayout.GroupByBox.Hidden = true;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdKit.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.grdKit.DisplayLayout.MaxColScrollRegions = 1;
            this.grdKit.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdKit.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdKit.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.grdKit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdKit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.grdKit.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdKit.DisplayLayout.Override.CellAppearance = appearance22;
            this.grdKit.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdKit.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.grdKit.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            this.grdKit.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.grdKit.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdKit.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.grdKit.DisplayLayout.Override.RowAppearance = appearance42;
            this.grdKit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdKit.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.grdKit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdKit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdKit.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdKit.Location = new System.Drawing.Point(-1, 0);
            this.grdKit.Name = "grdKit";
            this.grdKit.Size = new System.Drawing.Size(886, 174);
            this.grdKit.TabIndex = 0;
            this.grdKit.Text = "ultraGrid6";
            this.grdKit.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdKit_CellChange);
            // 
            // txtKitToBuild
            // 
            this.txtKitToBuild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtKitToBuild.AutoSize = false;
            this.txtKitToBuild.Location = new System.Drawing.Point(134, 191);
            this.txtKitToBuild.Name = "txtKitToBuild";
            this.txtKitToBuild.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtKitToBuild.PromptChar = ' ';
            this.txtKitToBuild.ReadOnly = true;
            this.txtKitToBuild.Size = new System.Drawing.Size(77, 21);
            this.txtKitToBuild.TabIndex = 0;
            this.txtKitToBuild.TabStop = false;
            // 
            // lblKit
            // 
            this.lblKit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance43.BackColor = System.Drawing.Color.Transparent;
            this.lblKit.Appearance = appearance43;
            this.lblKit.Location = new System.Drawing.Point(16, 191);
            this.lblKit.Name = "lblKit";
            this.lblKit.Size = new System.Drawing.Size(118, 20);
            this.lblKit.TabIndex = 6;
            this.lblKit.Text = "Kits to be built:";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.panel1);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(1182, 328);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.ultraGroupBox11);
            this.panel1.Controls.Add(this.ultraGroupBox10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1182, 328);
            this.panel1.TabIndex = 4;
            // 
            // ultraGroupBox11
            // 
            this.ultraGroupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox11.Controls.Add(this.cmbBlockSchedule);
            this.ultraGroupBox11.Controls.Add(this.dtpBlockAfter);
            this.ultraGroupBox11.Controls.Add(this.dtpBlockBefore);
            this.ultraGroupBox11.Controls.Add(this.optBlockSchedule);
            this.ultraGroupBox11.Controls.Add(this.optBlockPeriod);
            this.ultraGroupBox11.Controls.Add(this.txtReason);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel67);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel66);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel65);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel64);
            this.ultraGroupBox11.Controls.Add(this.chkBlockSale);
            this.ultraGroupBox11.Location = new System.Drawing.Point(375, 17);
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            this.ultraGroupBox11.Size = new System.Drawing.Size(783, 298);
            this.ultraGroupBox11.TabIndex = 2;
            this.ultraGroupBox11.Text = "Block sales";
            // 
            // cmbBlockSchedule
            // 
            this.cmbBlockSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBlockSchedule.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbBlockSchedule.Location = new System.Drawing.Point(181, 212);
            this.cmbBlockSchedule.Name = "cmbBlockSchedule";
            this.cmbBlockSchedule.Size = new System.Drawing.Size(585, 21);
            this.cmbBlockSchedule.TabIndex = 91;
            // 
            // dtpBlockAfter
            // 
            this.dtpBlockAfter.ButtonsLeft.Add(stateEditorButton6);
            this.dtpBlockAfter.DateTime = new System.DateTime(2021, 1, 29, 0, 0, 0, 0);
            this.dtpBlockAfter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpBlockAfter.Location = new System.Drawing.Point(181, 147);
            this.dtpBlockAfter.Name = "dtpBlockAfter";
            this.dtpBlockAfter.Size = new System.Drawing.Size(138, 21);
            this.dtpBlockAfter.TabIndex = 89;
            this.dtpBlockAfter.Value = new System.DateTime(2021, 1, 29, 0, 0, 0, 0);
            this.dtpBlockAfter.ValueChanged += new System.EventHandler(this.dtpBlockAfter_ValueChanged);
            // 
            // dtpBlockBefore
            // 
            this.dtpBlockBefore.ButtonsLeft.Add(stateEditorButton2);
            this.dtpBlockBefore.DateTime = new System.DateTime(2021, 1, 29, 0, 0, 0, 0);
            this.dtpBlockBefore.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpBlockBefore.Location = new System.Drawing.Point(181, 120);
            this.dtpBlockBefore.Name = "dtpBlockBefore";
            this.dtpBlockBefore.Size = new System.Drawing.Size(138, 21);
            this.dtpBlockBefore.TabIndex = 88;
            this.dtpBlockBefore.Value = new System.DateTime(2021, 1, 29, 0, 0, 0, 0);
            this.dtpBlockBefore.ValueChanged += new System.EventHandler(this.dtpBlockBefore_ValueChanged);
            // 
            // optBlockSchedule
            // 
            this.optBlockSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.optBlockSchedule.AutoSize = true;
            this.optBlockSchedule.Location = new System.Drawing.Point(37, 185);
            this.optBlockSchedule.Name = "optBlockSchedule";
            this.optBlockSchedule.Size = new System.Drawing.Size(241, 17);
            this.optBlockSchedule.TabIndex = 90;
            this.optBlockSchedule.TabStop = true;
            this.optBlockSchedule.Text = "The block is in effect according to a schedule";
            this.optBlockSchedule.UseVisualStyleBackColor = true;
            this.optBlockSchedule.CheckedChanged += new System.EventHandler(this.optBlockSchedule_CheckedChanged);
            // 
            // optBlockPeriod
            // 
            this.optBlockPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.optBlockPeriod.AutoSize = true;
            this.optBlockPeriod.Location = new System.Drawing.Point(37, 97);
            this.optBlockPeriod.Name = "optBlockPeriod";
            this.optBlockPeriod.Size = new System.Drawing.Size(219, 17);
            this.optBlockPeriod.TabIndex = 87;
            this.optBlockPeriod.TabStop = true;
            this.optBlockPeriod.Text = "The block is in effect for a specific period";
            this.optBlockPeriod.UseVisualStyleBackColor = true;
            this.optBlockPeriod.CheckedChanged += new System.EventHandler(this.optBlockPeriod_CheckedChanged);
            // 
            // txtReason
            // 
            this.txtReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReason.Location = new System.Drawing.Point(181, 55);
            this.txtReason.MaxLength = 30;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(585, 21);
            this.txtReason.TabIndex = 86;
            // 
            // ultraLabel67
            // 
            this.ultraLabel67.Location = new System.Drawing.Point(55, 212);
            this.ultraLabel67.Name = "ultraLabel67";
            this.ultraLabel67.Size = new System.Drawing.Size(98, 18);
            this.ultraLabel67.TabIndex = 1;
            this.ultraLabel67.Text = "Schedule:";
            // 
            // ultraLabel66
            // 
            this.ultraLabel66.Location = new System.Drawing.Point(55, 151);
            this.ultraLabel66.Name = "ultraLabel66";
            this.ultraLabel66.Size = new System.Drawing.Size(120, 18);
            this.ultraLabel66.TabIndex = 1;
            this.ultraLabel66.Text = "Block after:";
            // 
            // ultraLabel65
            // 
            this.ultraLabel65.Location = new System.Drawing.Point(55, 123);
            this.ultraLabel65.Name = "ultraLabel65";
            this.ultraLabel65.Size = new System.Drawing.Size(92, 18);
            this.ultraLabel65.TabIndex = 1;
            this.ultraLabel65.Text = "Block before:";
            // 
            // ultraLabel64
            // 
            this.ultraLabel64.Location = new System.Drawing.Point(37, 58);
            this.ultraLabel64.Name = "ultraLabel64";
            this.ultraLabel64.Size = new System.Drawing.Size(110, 18);
            this.ultraLabel64.TabIndex = 1;
            this.ultraLabel64.Text = "Reason:";
            // 
            // chkBlockSale
            // 
            this.chkBlockSale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBlockSale.Location = new System.Drawing.Point(17, 26);
            this.chkBlockSale.Name = "chkBlockSale";
            this.chkBlockSale.Size = new System.Drawing.Size(747, 20);
            this.chkBlockSale.TabIndex = 85;
            this.chkBlockSale.Text = "Block the sale for this item.";
            this.chkBlockSale.CheckedChanged += new System.EventHandler(this.chkBlockSale_CheckedChanged);
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraGroupBox10.Controls.Add(this.chkNOPO);
            this.ultraGroupBox10.Controls.Add(this.chkInactive);
            this.ultraGroupBox10.Controls.Add(this.chkWebsite);
            this.ultraGroupBox10.Controls.Add(this.chkItemDiscountatPOS);
            this.ultraGroupBox10.Controls.Add(this.chkQtyAtPOS);
            this.ultraGroupBox10.Controls.Add(this.chkFoodStamp);
            this.ultraGroupBox10.Controls.Add(this.chkEnterPrice);
            this.ultraGroupBox10.Location = new System.Drawing.Point(13, 16);
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            this.ultraGroupBox10.Size = new System.Drawing.Size(338, 298);
            this.ultraGroupBox10.TabIndex = 1;
            this.ultraGroupBox10.Text = "Options";
            // 
            // chkNOPO
            // 
            this.chkNOPO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNOPO.Location = new System.Drawing.Point(18, 194);
            this.chkNOPO.Name = "chkNOPO";
            this.chkNOPO.Size = new System.Drawing.Size(290, 25);
            this.chkNOPO.TabIndex = 84;
            this.chkNOPO.Text = "May not be placed on purchase order.";
            this.chkNOPO.Visible = false;
            // 
            // chkInactive
            // 
            this.chkInactive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkInactive.Location = new System.Drawing.Point(18, 166);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(290, 25);
            this.chkInactive.TabIndex = 83;
            this.chkInactive.Text = "Item is inactive";
            // 
            // chkWebsite
            // 
            this.chkWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWebsite.Location = new System.Drawing.Point(18, 138);
            this.chkWebsite.Name = "chkWebsite";
            this.chkWebsite.Size = new System.Drawing.Size(290, 25);
            this.chkWebsite.TabIndex = 82;
            this.chkWebsite.Text = "Item is available on the website.";
            // 
            // chkItemDiscountatPOS
            // 
            this.chkItemDiscountatPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkItemDiscountatPOS.Location = new System.Drawing.Point(18, 110);
            this.chkItemDiscountatPOS.Name = "chkItemDiscountatPOS";
            this.chkItemDiscountatPOS.Size = new System.Drawing.Size(290, 25);
            this.chkItemDiscountatPOS.TabIndex = 81;
            this.chkItemDiscountatPOS.Text = "Item is not discountable at the POS.";
            // 
            // chkQtyAtPOS
            // 
            this.chkQtyAtPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkQtyAtPOS.Location = new System.Drawing.Point(18, 82);
            this.chkQtyAtPOS.Name = "chkQtyAtPOS";
            this.chkQtyAtPOS.Size = new System.Drawing.Size(290, 25);
            this.chkQtyAtPOS.TabIndex = 80;
            this.chkQtyAtPOS.Text = "Quantity entry at POS not allowed.";
            // 
            // chkFoodStamp
            // 
            this.chkFoodStamp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFoodStamp.Location = new System.Drawing.Point(18, 54);
            this.chkFoodStamp.Name = "chkFoodStamp";
            this.chkFoodStamp.Size = new System.Drawing.Size(290, 25);
            this.chkFoodStamp.TabIndex = 79;
            this.chkFoodStamp.Text = "Accept food stamps for this item.";
            // 
            // chkEnterPrice
            // 
            this.chkEnterPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnterPrice.Location = new System.Drawing.Point(18, 26);
            this.chkEnterPrice.Name = "chkEnterPrice";
            this.chkEnterPrice.Size = new System.Drawing.Size(290, 25);
            this.chkEnterPrice.TabIndex = 78;
            this.chkEnterPrice.Text = "Must enter price at the POS.";
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.spcPurchase);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(1182, 328);
            // 
            // spcPurchase
            // 
            this.spcPurchase.BackColor = System.Drawing.SystemColors.Control;
            this.spcPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPurchase.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcPurchase.Location = new System.Drawing.Point(0, 0);
            this.spcPurchase.Name = "spcPurchase";
            // 
            // spcPurchase.Panel1
            // 
            this.spcPurchase.Panel1.Controls.Add(this.lblItemTax);
            this.spcPurchase.Panel1.Controls.Add(this.cmbItemPurchaseTax);
            this.spcPurchase.Panel1.Controls.Add(this.lblUnitOfMeasure);
            this.spcPurchase.Panel1.Controls.Add(this.txtItemTax);
            this.spcPurchase.Panel1.Controls.Add(this.lblPurchaseUOM);
            this.spcPurchase.Panel1.Controls.Add(this.cmbPurchaseUOM);
            this.spcPurchase.Panel1.Controls.Add(this.txtPurchUOM3);
            this.spcPurchase.Panel1.Controls.Add(this.lblPurchUOM1);
            this.spcPurchase.Panel1.Controls.Add(this.txtPurchUOM2);
            this.spcPurchase.Panel1.Controls.Add(this.lblPurchUOM2);
            this.spcPurchase.Panel1.Controls.Add(this.txtPurchUOM1);
            this.spcPurchase.Panel1.Controls.Add(this.lblPurchUOM3);
            this.spcPurchase.Panel1.Controls.Add(this.txtPurchaseUOM);
            this.spcPurchase.Panel1.Controls.Add(this.numPurchUOM1);
            this.spcPurchase.Panel1.Controls.Add(this.txtUnitOfMeasure);
            this.spcPurchase.Panel1.Controls.Add(this.numPurchUOM2);
            this.spcPurchase.Panel1.Controls.Add(this.cmbUnitOfMeasure);
            this.spcPurchase.Panel1.Controls.Add(this.numPurchUOM3);
            this.spcPurchase.Panel1.Controls.Add(this.chkDoNotOrder);
            this.spcPurchase.Panel1.Controls.Add(this.cmbPurchUOM1);
            this.spcPurchase.Panel1.Controls.Add(this.cmbChildReorder);
            this.spcPurchase.Panel1.Controls.Add(this.cmbPurchUOM2);
            this.spcPurchase.Panel1.Controls.Add(this.lblChildReorder);
            this.spcPurchase.Panel1.Controls.Add(this.cmbPurchUOM3);
            // 
            // spcPurchase.Panel2
            // 
            this.spcPurchase.Panel2.Controls.Add(this.spcSupp);
            this.spcPurchase.Size = new System.Drawing.Size(1182, 328);
            this.spcPurchase.SplitterDistance = 449;
            this.spcPurchase.TabIndex = 71;
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(11, 11);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 70;
            this.lblItemTax.Text = "Tax Code";
            // 
            // cmbItemPurchaseTax
            // 
            this.cmbItemPurchaseTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            stateEditorButton1.Key = "RMS";
            this.cmbItemPurchaseTax.ButtonsRight.Add(stateEditorButton1);
            this.cmbItemPurchaseTax.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbItemPurchaseTax.DropDownListWidth = -1;
            this.cmbItemPurchaseTax.Location = new System.Drawing.Point(224, 9);
            this.cmbItemPurchaseTax.MaxLength = 10;
            this.cmbItemPurchaseTax.Name = "cmbItemPurchaseTax";
            this.cmbItemPurchaseTax.Nullable = false;
            this.cmbItemPurchaseTax.Size = new System.Drawing.Size(81, 21);
            this.cmbItemPurchaseTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemPurchaseTax.TabIndex = 48;
            this.cmbItemPurchaseTax.AfterCloseUp += new System.EventHandler(this.cmbItemPurchaseTax_AfterCloseUp);
            this.cmbItemPurchaseTax.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbItemPurchaseTax_EditorButtonClick);
            this.cmbItemPurchaseTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemPurchaseTax_Validating);
            // 
            // lblUnitOfMeasure
            // 
            this.lblUnitOfMeasure.Location = new System.Drawing.Point(11, 107);
            this.lblUnitOfMeasure.Name = "lblUnitOfMeasure";
            this.lblUnitOfMeasure.Size = new System.Drawing.Size(100, 16);
            this.lblUnitOfMeasure.TabIndex = 49;
            this.lblUnitOfMeasure.Text = "Unit of Measure";
            // 
            // txtItemTax
            // 
            this.txtItemTax.Location = new System.Drawing.Point(119, 9);
            this.txtItemTax.MaxLength = 30;
            this.txtItemTax.Name = "txtItemTax";
            this.txtItemTax.ReadOnly = true;
            this.txtItemTax.Size = new System.Drawing.Size(99, 21);
            this.txtItemTax.TabIndex = 47;
            // 
            // lblPurchaseUOM
            // 
            this.lblPurchaseUOM.Location = new System.Drawing.Point(11, 211);
            this.lblPurchaseUOM.Name = "lblPurchaseUOM";
            this.lblPurchaseUOM.Size = new System.Drawing.Size(100, 16);
            this.lblPurchaseUOM.TabIndex = 60;
            this.lblPurchaseUOM.Text = "Purchase UOM";
            // 
            // cmbPurchaseUOM
            // 
            this.cmbPurchaseUOM.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbPurchaseUOM.DropDownListWidth = -1;
            this.cmbPurchaseUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchaseUOM.Location = new System.Drawing.Point(119, 209);
            this.cmbPurchaseUOM.Name = "cmbPurchaseUOM";
            this.cmbPurchaseUOM.Size = new System.Drawing.Size(99, 21);
            this.cmbPurchaseUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchaseUOM.TabIndex = 65;
            // 
            // txtPurchUOM3
            // 
            this.txtPurchUOM3.Location = new System.Drawing.Point(224, 181);
            this.txtPurchUOM3.MaxLength = 50;
            this.txtPurchUOM3.Name = "txtPurchUOM3";
            this.txtPurchUOM3.ReadOnly = true;
            this.txtPurchUOM3.Size = new System.Drawing.Size(138, 21);
            this.txtPurchUOM3.TabIndex = 62;
            this.txtPurchUOM3.TabStop = false;
            // 
            // lblPurchUOM1
            // 
            this.lblPurchUOM1.Location = new System.Drawing.Point(11, 135);
            this.lblPurchUOM1.Name = "lblPurchUOM1";
            this.lblPurchUOM1.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM1.TabIndex = 63;
            this.lblPurchUOM1.Text = "UOM / Qty. 1";
            // 
            // txtPurchUOM2
            // 
            this.txtPurchUOM2.Location = new System.Drawing.Point(224, 157);
            this.txtPurchUOM2.MaxLength = 50;
            this.txtPurchUOM2.Name = "txtPurchUOM2";
            this.txtPurchUOM2.ReadOnly = true;
            this.txtPurchUOM2.Size = new System.Drawing.Size(138, 21);
            this.txtPurchUOM2.TabIndex = 58;
            this.txtPurchUOM2.TabStop = false;
            // 
            // lblPurchUOM2
            // 
            this.lblPurchUOM2.Location = new System.Drawing.Point(11, 159);
            this.lblPurchUOM2.Name = "lblPurchUOM2";
            this.lblPurchUOM2.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM2.TabIndex = 67;
            this.lblPurchUOM2.Text = "UOM / Qty. 2";
            // 
            // txtPurchUOM1
            // 
            this.txtPurchUOM1.Location = new System.Drawing.Point(224, 133);
            this.txtPurchUOM1.MaxLength = 50;
            this.txtPurchUOM1.Name = "txtPurchUOM1";
            this.txtPurchUOM1.ReadOnly = true;
            this.txtPurchUOM1.Size = new System.Drawing.Size(138, 21);
            this.txtPurchUOM1.TabIndex = 55;
            this.txtPurchUOM1.TabStop = false;
            // 
            // lblPurchUOM3
            // 
            this.lblPurchUOM3.Location = new System.Drawing.Point(11, 183);
            this.lblPurchUOM3.Name = "lblPurchUOM3";
            this.lblPurchUOM3.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM3.TabIndex = 68;
            this.lblPurchUOM3.Text = "UOM / Qty. 3";
            // 
            // txtPurchaseUOM
            // 
            this.txtPurchaseUOM.Location = new System.Drawing.Point(224, 209);
            this.txtPurchaseUOM.MaxLength = 50;
            this.txtPurchaseUOM.Name = "txtPurchaseUOM";
            this.txtPurchaseUOM.ReadOnly = true;
            this.txtPurchaseUOM.Size = new System.Drawing.Size(138, 21);
            this.txtPurchaseUOM.TabIndex = 66;
            this.txtPurchaseUOM.TabStop = false;
            // 
            // numPurchUOM1
            // 
            this.numPurchUOM1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.numPurchUOM1.FormatString = "#;;#";
            this.numPurchUOM1.Location = new System.Drawing.Point(368, 135);
            this.numPurchUOM1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM1.MinValue = 0;
            this.numPurchUOM1.Name = "numPurchUOM1";
            this.numPurchUOM1.Size = new System.Drawing.Size(78, 21);
            this.numPurchUOM1.TabIndex = 56;
            this.numPurchUOM1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        }

        #endregion
    }
}
