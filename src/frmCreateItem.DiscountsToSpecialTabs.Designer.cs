namespace MELDADEX.POP
{   
    partial class frmCreateItem
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("deletePic");
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookupPic");
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("deleteTagAlong");
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("lookupTagAlong");
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("deleteParent");
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("lookupParent");
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPriceTable.DisplayLayout.Appearance = appearance82;
            this.grdPriceTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdPriceTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPriceTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance84.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPriceTable.DisplayLayout.GroupByBox.Appearance = appearance84;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPriceTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance85;
            this.grdPriceTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPriceTable.DisplayLayout.GroupByBox.Hidden = true;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance86.BackColor2 = System.Drawing.SystemColors.Control;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPriceTable.DisplayLayout.GroupByBox.PromptAppearance = appearance86;
            this.grdPriceTable.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPriceTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPriceTable.DisplayLayout.Override.ActiveCellAppearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Highlight;
            appearance88.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPriceTable.DisplayLayout.Override.ActiveRowAppearance = appearance88;
            this.grdPriceTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPriceTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            this.grdPriceTable.DisplayLayout.Override.CardAreaAppearance = appearance89;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            appearance90.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPriceTable.DisplayLayout.Override.CellAppearance = appearance90;
            this.grdPriceTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPriceTable.DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPriceTable.DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance92.TextHAlignAsString = "Left";
            this.grdPriceTable.DisplayLayout.Override.HeaderAppearance = appearance92;
            this.grdPriceTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPriceTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            this.grdPriceTable.DisplayLayout.Override.RowAppearance = appearance93;
            this.grdPriceTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPriceTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance94;
            this.grdPriceTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPriceTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPriceTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdPriceTable.Location = new System.Drawing.Point(204, 218);
            this.grdPriceTable.Name = "grdPriceTable";
            this.grdPriceTable.Size = new System.Drawing.Size(602, 106);
            this.grdPriceTable.TabIndex = 50;
            this.grdPriceTable.Text = "ultraGrid1";
            this.grdPriceTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPriceTable_CellChange);
            // 
            // optMixDiscount
            // 
            this.optMixDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optMixDiscount.AutoSize = true;
            this.optMixDiscount.BackColor = System.Drawing.Color.Transparent;
            this.optMixDiscount.Location = new System.Drawing.Point(16, 47);
            this.optMixDiscount.Name = "optMixDiscount";
            this.optMixDiscount.Size = new System.Drawing.Size(209, 17);
            this.optMixDiscount.TabIndex = 44;
            this.optMixDiscount.Text = "Use a Mix and Match discount scheme";
            this.optMixDiscount.UseVisualStyleBackColor = false;
            this.optMixDiscount.CheckedChanged += new System.EventHandler(this.optMixDiscount_CheckedChanged);
            // 
            // chkOddItems
            // 
            this.chkOddItems.BackColor = System.Drawing.Color.Transparent;
            this.chkOddItems.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkOddItems.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOddItems.Location = new System.Drawing.Point(36, 186);
            this.chkOddItems.Name = "chkOddItems";
            this.chkOddItems.Size = new System.Drawing.Size(131, 19);
            this.chkOddItems.TabIndex = 49;
            this.chkOddItems.Text = "Discount odd items:";
            // 
            // optBuyXDiscount
            // 
            this.optBuyXDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optBuyXDiscount.AutoSize = true;
            this.optBuyXDiscount.BackColor = System.Drawing.Color.Transparent;
            this.optBuyXDiscount.Location = new System.Drawing.Point(16, 107);
            this.optBuyXDiscount.Name = "optBuyXDiscount";
            this.optBuyXDiscount.Size = new System.Drawing.Size(241, 17);
            this.optBuyXDiscount.TabIndex = 46;
            this.optBuyXDiscount.Text = "Use a Buy X and get Y for Z discount scheme";
            this.optBuyXDiscount.UseVisualStyleBackColor = false;
            this.optBuyXDiscount.CheckedChanged += new System.EventHandler(this.optBuyXDiscount_CheckedChanged);
            // 
            // cmbBuyDiscount
            // 
            this.cmbBuyDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBuyDiscount.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbBuyDiscount.Location = new System.Drawing.Point(204, 134);
            this.cmbBuyDiscount.Name = "cmbBuyDiscount";
            this.cmbBuyDiscount.Size = new System.Drawing.Size(602, 21);
            this.cmbBuyDiscount.TabIndex = 47;
            // 
            // optQtyDiscount
            // 
            this.optQtyDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optQtyDiscount.AutoSize = true;
            this.optQtyDiscount.BackColor = System.Drawing.Color.Transparent;
            this.optQtyDiscount.Location = new System.Drawing.Point(16, 163);
            this.optQtyDiscount.Name = "optQtyDiscount";
            this.optQtyDiscount.Size = new System.Drawing.Size(196, 17);
            this.optQtyDiscount.TabIndex = 48;
            this.optQtyDiscount.Text = "Use a quantity discount pricing table";
            this.optQtyDiscount.UseVisualStyleBackColor = false;
            this.optQtyDiscount.CheckedChanged += new System.EventHandler(this.optQtyDiscount_CheckedChanged);
            // 
            // cmbMixDiscount
            // 
            this.cmbMixDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMixDiscount.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbMixDiscount.Location = new System.Drawing.Point(204, 75);
            this.cmbMixDiscount.Name = "cmbMixDiscount";
            this.cmbMixDiscount.Size = new System.Drawing.Size(602, 21);
            this.cmbMixDiscount.TabIndex = 45;
            // 
            // ultraLabel46
            // 
            appearance65.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel46.Appearance = appearance65;
            this.ultraLabel46.Location = new System.Drawing.Point(33, 75);
            this.ultraLabel46.Name = "ultraLabel46";
            this.ultraLabel46.Size = new System.Drawing.Size(165, 22);
            this.ultraLabel46.TabIndex = 1;
            this.ultraLabel46.Text = "Discount scheme:";
            // 
            // ultraLabel48
            // 
            appearance66.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel48.Appearance = appearance66;
            this.ultraLabel48.Location = new System.Drawing.Point(36, 213);
            this.ultraLabel48.Name = "ultraLabel48";
            this.ultraLabel48.Size = new System.Drawing.Size(116, 22);
            this.ultraLabel48.TabIndex = 1;
            this.ultraLabel48.Text = "Pricing table:";
            // 
            // ultraLabel47
            // 
            appearance67.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel47.Appearance = appearance67;
            this.ultraLabel47.Location = new System.Drawing.Point(33, 135);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(165, 22);
            this.ultraLabel47.TabIndex = 1;
            this.ultraLabel47.Text = "Discount scheme:";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.pnlCommission);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1182, 328);
            // 
            // pnlCommission
            // 
            this.pnlCommission.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCommission.Controls.Add(this.ultraGroupBox8);
            this.pnlCommission.Controls.Add(this.ultraGroupBox9);
            this.pnlCommission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommission.Location = new System.Drawing.Point(0, 0);
            this.pnlCommission.Name = "pnlCommission";
            this.pnlCommission.Size = new System.Drawing.Size(1182, 328);
            this.pnlCommission.TabIndex = 1;
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            this.ultraGroupBox8.Appearance = appearance6;
            this.ultraGroupBox8.Controls.Add(this.optCommissionBasis);
            this.ultraGroupBox8.Location = new System.Drawing.Point(17, 13);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(1154, 127);
            this.ultraGroupBox8.TabIndex = 0;
            this.ultraGroupBox8.Text = "Commission basis";
            // 
            // optCommissionBasis
            // 
            this.optCommissionBasis.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Do not allow commission for this item";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Base this item\'s commission on the schedule defined for sales rep";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Base this item\'s commission on schedule defined below";
            this.optCommissionBasis.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optCommissionBasis.ItemSpacingVertical = 15;
            this.optCommissionBasis.Location = new System.Drawing.Point(20, 18);
            this.optCommissionBasis.Name = "optCommissionBasis";
            this.optCommissionBasis.Size = new System.Drawing.Size(437, 95);
            this.optCommissionBasis.TabIndex = 51;
            this.optCommissionBasis.ValueChanged += new System.EventHandler(this.optCommissionBasis_ValueChanged);
            // 
            // ultraGroupBox9
            // 
            this.ultraGroupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.ultraGroupBox9.Appearance = appearance12;
            this.ultraGroupBox9.Controls.Add(this.txtMaxCommission);
            this.ultraGroupBox9.Controls.Add(this.txtPercentProfit);
            this.ultraGroupBox9.Controls.Add(this.txtPercentSale);
            this.ultraGroupBox9.Controls.Add(this.txtFixedAmt);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel52);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel51);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel50);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel49);
            this.ultraGroupBox9.Location = new System.Drawing.Point(17, 151);
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            this.ultraGroupBox9.Size = new System.Drawing.Size(1157, 146);
            this.ultraGroupBox9.TabIndex = 0;
            this.ultraGroupBox9.Text = "Commission schedule";
            // 
            // txtMaxCommission
            // 
            this.txtMaxCommission.FormatString = "c";
            this.txtMaxCommission.Location = new System.Drawing.Point(199, 109);
            this.txtMaxCommission.MaxValue = 999999999999D;
            this.txtMaxCommission.MinValue = -999999999999D;
            this.txtMaxCommission.Name = "txtMaxCommission";
            this.txtMaxCommission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMaxCommission.PromptChar = ' ';
            this.txtMaxCommission.Size = new System.Drawing.Size(143, 21);
            this.txtMaxCommission.TabIndex = 55;
            // 
            // txtPercentProfit
            // 
            this.txtPercentProfit.FormatString = "";
            this.txtPercentProfit.Location = new System.Drawing.Point(199, 81);
            this.txtPercentProfit.MaxValue = 999999999999D;
            this.txtPercentProfit.MinValue = -999999999999D;
            this.txtPercentProfit.Name = "txtPercentProfit";
            this.txtPercentProfit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPercentProfit.PromptChar = ' ';
            this.txtPercentProfit.Size = new System.Drawing.Size(143, 21);
            this.txtPercentProfit.TabIndex = 54;
            // 
            // txtPercentSale
            // 
            this.txtPercentSale.FormatString = "";
            this.txtPercentSale.Location = new System.Drawing.Point(199, 53);
            this.txtPercentSale.MaxValue = 999999999999D;
            this.txtPercentSale.MinValue = -999999999999D;
            this.txtPercentSale.Name = "txtPercentSale";
            this.txtPercentSale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPercentSale.PromptChar = ' ';
            this.txtPercentSale.Size = new System.Drawing.Size(143, 21);
            this.txtPercentSale.TabIndex = 53;
            // 
            // txtFixedAmt
            // 
            this.txtFixedAmt.FormatString = "c";
            this.txtFixedAmt.Location = new System.Drawing.Point(199, 25);
            this.txtFixedAmt.MaxValue = 999999999999D;
            this.txtFixedAmt.MinValue = -999999999999D;
            this.txtFixedAmt.Name = "txtFixedAmt";
            this.txtFixedAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtFixedAmt.PromptChar = ' ';
            this.txtFixedAmt.Size = new System.Drawing.Size(143, 21);
            this.txtFixedAmt.TabIndex = 52;
            // 
            // ultraLabel52
            // 
            this.ultraLabel52.Location = new System.Drawing.Point(20, 114);
            this.ultraLabel52.Name = "ultraLabel52";
            this.ultraLabel52.Size = new System.Drawing.Size(173, 22);
            this.ultraLabel52.TabIndex = 0;
            this.ultraLabel52.Text = "Maximum commission:";
            // 
            // ultraLabel51
            // 
            this.ultraLabel51.Location = new System.Drawing.Point(20, 85);
            this.ultraLabel51.Name = "ultraLabel51";
            this.ultraLabel51.Size = new System.Drawing.Size(173, 22);
            this.ultraLabel51.TabIndex = 0;
            this.ultraLabel51.Text = "Percent of profit (%)";
            // 
            // ultraLabel50
            // 
            this.ultraLabel50.Location = new System.Drawing.Point(20, 56);
            this.ultraLabel50.Name = "ultraLabel50";
            this.ultraLabel50.Size = new System.Drawing.Size(173, 22);
            this.ultraLabel50.TabIndex = 0;
            this.ultraLabel50.Text = "Percent of sale (%):";
            // 
            // ultraLabel49
            // 
            this.ultraLabel49.Location = new System.Drawing.Point(20, 27);
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraLabel49.Size = new System.Drawing.Size(162, 22);
            this.ultraLabel49.TabIndex = 0;
            this.ultraLabel49.Text = "Fixed amount:";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.grdAlias);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1182, 328);
            // 
            // grdAlias
            // 
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdAlias.DisplayLayout.Appearance = appearance95;
            this.grdAlias.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdAlias.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdAlias.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance97.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.grdAlias.DisplayLayout.GroupByBox.Appearance = appearance97;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdAlias.DisplayLayout.GroupByBox.BandLabelAppearance = appearance98;
            this.grdAlias.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdAlias.DisplayLayout.GroupByBox.Hidden = true;
            appearance99.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance99.BackColor2 = System.Drawing.SystemColors.Control;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance99.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdAlias.DisplayLayout.GroupByBox.PromptAppearance = appearance99;
            this.grdAlias.DisplayLayout.MaxColScrollRegions = 1;
            this.grdAlias.DisplayLayout.MaxRowScrollRegions = 1;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            appearance100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdAlias.DisplayLayout.Override.ActiveCellAppearance = appearance100;
            appearance101.BackColor = System.Drawing.SystemColors.Highlight;
            appearance101.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdAlias.DisplayLayout.Override.ActiveRowAppearance = appearance101;
            this.grdAlias.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdAlias.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            this.grdAlias.DisplayLayout.Override.CardAreaAppearance = appearance102;
            appearance103.BorderColor = System.Drawing.Color.Silver;
            appearance103.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdAlias.DisplayLayout.Override.CellAppearance = appearance103;
            this.grdAlias.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdAlias.DisplayLayout.Override.CellPadding = 0;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.grdAlias.DisplayLayout.Override.GroupByRowAppearance = appearance104;
            appearance105.TextHAlignAsString = "Left";
            this.grdAlias.DisplayLayout.Override.HeaderAppearance = appearance105;
            this.grdAlias.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdAlias.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.BorderColor = System.Drawing.Color.Silver;
            this.grdAlias.DisplayLayout.Override.RowAppearance = appearance106;
            this.grdAlias.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdAlias.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.Standard;
            this.grdAlias.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdAlias.DisplayLayout.Override.TemplateAddRowAppearance = appearance107;
            this.grdAlias.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdAlias.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdAlias.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAlias.Location = new System.Drawing.Point(0, 0);
            this.grdAlias.Name = "grdAlias";
            this.grdAlias.Size = new System.Drawing.Size(1182, 328);
            this.grdAlias.TabIndex = 0;
            this.grdAlias.Text = "ultraGrid3";
            this.grdAlias.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdAlias_CellChange);
            this.grdAlias.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdAlias_BeforeCellUpdate);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.grdSubstitute);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1182, 328);
            // 
            // grdSubstitute
            // 
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdSubstitute.DisplayLayout.Appearance = appearance108;
            this.grdSubstitute.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdSubstitute.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSubstitute.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance110.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance110.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance110.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSubstitute.DisplayLayout.GroupByBox.Appearance = appearance110;
            appearance111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSubstitute.DisplayLayout.GroupByBox.BandLabelAppearance = appearance111;
            this.grdSubstitute.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdSubstitute.DisplayLayout.GroupByBox.Hidden = true;
            appearance112.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance112.BackColor2 = System.Drawing.SystemColors.Control;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance112.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdSubstitute.DisplayLayout.GroupByBox.PromptAppearance = appearance112;
            this.grdSubstitute.DisplayLayout.MaxColScrollRegions = 1;
            this.grdSubstitute.DisplayLayout.MaxRowScrollRegions = 1;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSubstitute.DisplayLayout.Override.ActiveCellAppearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.Highlight;
            appearance114.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdSubstitute.DisplayLayout.Override.ActiveRowAppearance = appearance114;
            this.grdSubstitute.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdSubstitute.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            this.grdSubstitute.DisplayLayout.Override.CardAreaAppearance = appearance115;
            appearance116.BorderColor = System.Drawing.Color.Silver;
            appearance116.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdSubstitute.DisplayLayout.Override.CellAppearance = appearance116;
            this.grdSubstitute.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdSubstitute.DisplayLayout.Override.CellPadding = 0;
            appearance117.BackColor = System.Drawing.SystemColors.Control;
            appearance117.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance117.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance117.BorderColor = System.Drawing.SystemColors.Window;
            this.grdSubstitute.DisplayLayout.Override.GroupByRowAppearance = appearance117;
            appearance118.TextHAlignAsString = "Left";
            this.grdSubstitute.DisplayLayout.Override.HeaderAppearance = appearance118;
            this.grdSubstitute.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdSubstitute.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            appearance119.BorderColor = System.Drawing.Color.Silver;
            this.grdSubstitute.DisplayLayout.Override.RowAppearance = appearance119;
            this.grdSubstitute.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdSubstitute.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.Standard;
            this.grdSubstitute.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdSubstitute.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.grdSubstitute.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance120.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdSubstitute.DisplayLayout.Override.TemplateAddRowAppearance = appearance120;
            this.grdSubstitute.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSubstitute.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdSubstitute.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdSubstitute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSubstitute.Location = new System.Drawing.Point(0, 0);
            this.grdSubstitute.Name = "grdSubstitute";
            this.grdSubstitute.Size = new System.Drawing.Size(1182, 328);
            this.grdSubstitute.TabIndex = 0;
            this.grdSubstitute.Text = "ultraGrid4";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.picItem);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel80);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel63);
            this.ultraTabPageControl9.Controls.Add(this.txtPicture);
            this.ultraTabPageControl9.Controls.Add(this.txtChildQty);
            this.ultraTabPageControl9.Controls.Add(this.txtTagAlongItem);
            this.ultraTabPageControl9.Controls.Add(this.txtNotes);
            this.ultraTabPageControl9.Controls.Add(this.txtParentItem);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel53);
            this.ultraTabPageControl9.Controls.Add(this.txtItemMessage);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel54);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel61);
            this.ultraTabPageControl9.Controls.Add(this.txtBinLocation);
            this.ultraTabPageControl9.Controls.Add(this.txtTagQuantity);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel55);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel59);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel56);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel58);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabel57);
            this.ultraTabPageControl9.Controls.Add(this.txtWeight);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(1182, 328);
            // 
            // picItem
            // 
            this.picItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picItem.Location = new System.Drawing.Point(622, 59);
            this.picItem.Name = "picItem";
            this.picItem.Size = new System.Drawing.Size(544, 260);
            this.picItem.TabIndex = 4;
            this.picItem.TabStop = false;
            // 
            // ultraLabel80
            // 
            appearance121.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel80.Appearance = appearance121;
            this.ultraLabel80.Location = new System.Drawing.Point(263, 183);
            this.ultraLabel80.MaximumSize = new System.Drawing.Size(300, 52);
            this.ultraLabel80.Name = "ultraLabel80";
            this.ultraLabel80.Size = new System.Drawing.Size(300, 52);
            this.ultraLabel80.TabIndex = 18;
            this.ultraLabel80.Text = "Note : The tare weight is removed and shifted to menu Setup > Merchandising > Tar" +
                "es. The Tares are available for selection on \"Weights and Measures Tab\" of Item " +
                "Properties form";
            this.ultraLabel80.Visible = false;
            // 
            // ultraLabel63
            // 
            appearance122.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel63.Appearance = appearance122;
            this.ultraLabel63.Location = new System.Drawing.Point(622, 16);
            this.ultraLabel63.Name = "ultraLabel63";
            this.ultraLabel63.Size = new System.Drawing.Size(53, 23);
            this.ultraLabel63.TabIndex = 18;
            this.ultraLabel63.Text = "Pict&ure:";
            // 
            // txtPicture
            // 
            this.txtPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtPicture.Appearance = appearance123;
            this.txtPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance124.Image = "Delete.BMP";
            editorButton1.Appearance = appearance124;
            editorButton1.Key = "deletePic";
            appearance125.Image = "lookup.ico";
            editorButton2.Appearance = appearance125;
            editorButton2.Key = "lookupPic";
            this.txtPicture.ButtonsRight.Add(editorButton1);
            this.txtPicture.ButtonsRight.Add(editorButton2);
            this.txtPicture.ImageList = this.imageList1;
            this.txtPicture.Location = new System.Drawing.Point(682, 16);
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.ReadOnly = true;
            this.txtPicture.Size = new System.Drawing.Size(485, 21);
            this.txtPicture.TabIndex = 19;
            this.txtPicture.AfterExitEditMode += new System.EventHandler(this.txtPicture_AfterExitEditMode);
            this.txtPicture.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPicture_EditorButtonClick);
            // 
            // txtChildQty
            // 
            this.txtChildQty.Location = new System.Drawing.Point(145, 98);
            this.txtChildQty.Name = "txtChildQty";
            this.txtChildQty.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtChildQty.PromptChar = ' ';
            this.txtChildQty.Size = new System.Drawing.Size(83, 21);
            this.txtChildQty.TabIndex = 6;
            // 
            // txtTagAlongItem
            // 
            appearance126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtTagAlongItem.Appearance = appearance126;
            this.txtTagAlongItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance127.Image = "Delete.BMP";
            editorButton3.Appearance = appearance127;
            editorButton3.Key = "deleteTagAlong";
            appearance128.Image = "lookup.ico";
            editorButton4.Appearance = appearance128;
            editorButton4.Key = "lookupTagAlong";
            this.txtTagAlongItem.ButtonsRight.Add(editorButton3);
            this.txtTagAlongItem.ButtonsRight.Add(editorButton4);
            this.txtTagAlongItem.ImageList = this.imageList1;
            this.txtTagAlongItem.Location = new System.Drawing.Point(145, 15);
            this.txtTagAlongItem.Name = "txtTagAlongItem";
            this.txtTagAlongItem.ReadOnly = true;
            this.txtTagAlongItem.Size = new System.Drawing.Size(424, 21);
            this.txtTagAlongItem.TabIndex = 1;
            this.txtTagAlongItem.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtTagAlongItem_EditorButtonClick);
            // 
            // txtNotes
            // 
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNotes.Location = new System.Drawing.Point(145, 236);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(424, 83);
            this.txtNotes.TabIndex = 17;
            // 
            // txtParentItem
            // 
            appearance129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtParentItem.Appearance = appearance129;
            this.txtParentItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance130.Image = "Delete.BMP";
            editorButton7.Appearance = appearance130;
            editorButton7.Key = "deleteParent";
            appearance131.Image = "lookup.ico";
            editorButton8.Appearance = appearance131;
            editorButton8.Key = "lookupParent";
            this.txtParentItem.ButtonsRight.Add(editorButton7);
            this.txtParentItem.ButtonsRight.Add(editorButton8);
            this.txtParentItem.ImageList = this.imageList1;
            this.txtParentItem.Location = new System.Drawing.Point(145, 71);
            this.txtParentItem.Name = "txtParentItem";
            this.txtParentItem.ReadOnly = true;
            this.txtParentItem.Size = new System.Drawing.Size(424, 21);
            this.txtParentItem.TabIndex = 4;
            this.txtParentItem.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtParentItem_EditorButtonClick);
            // 
            // ultraLabel53
            // 
            appearance132.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel53.Appearance = appearance132;
            this.ultraLabel53.Location = new System.Drawing.Point(15, 16);
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.Size = new System.Drawing.Size(107, 23);
            this.ultraLabel53.TabIndex = 0;
            this.ultraLabel53.Text = "&Tag along item:";
            // 
            // txtItemMessage
            // 
            appearance133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtItemMessage.Appearance = appearance133;
            this.txtItemMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
        }
    }
}
