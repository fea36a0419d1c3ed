using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms.Common;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        /// <summary>
        /// Button images resolve by imageList1 key names, so both spellings must stay identical.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance484 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance485 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance486 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance487 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateItem));
            Infragistics.Win.Appearance appearance488 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance489 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance490 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance491 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance492 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance493 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance494 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance495 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance496 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance497 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance498 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance499 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance500 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance501 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance502 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance503 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance504 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance505 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance506 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance507 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance508 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance509 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance510 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance511 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance512 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance513 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance514 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(608, 328);
            this.tableLayoutPanel2.TabIndex = 30;
            // 
            // ultraLabel8
            // 
            appearance484.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance484;
            this.ultraLabel8.Location = new System.Drawing.Point(3, 13);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(122, 21);
            this.ultraLabel8.TabIndex = 14;
            this.ultraLabel8.Text = "Item &Type:";
            // 
            // txtCategory
            // 
            this.txtCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance485.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtCategory.Appearance = appearance485;
            this.txtCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance486.Image = "Delete.BMP";
            editorButton15.Appearance = appearance486;
            editorButton15.Key = "delete";
            appearance487.Image = "lookup.ico";
            editorButton16.Appearance = appearance487;
            editorButton16.Key = "lookup";
            this.txtCategory.ButtonsRight.Add(editorButton15);
            this.txtCategory.ButtonsRight.Add(editorButton16);
            this.txtCategory.ImageList = this.imageList1;
            this.txtCategory.Location = new System.Drawing.Point(153, 164);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(450, 21);
            this.txtCategory.TabIndex = 21;
            this.txtCategory.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCategory_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtGProfitMargin
            // 
            this.txtGProfitMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGProfitMargin.FormatString = "";
            this.txtGProfitMargin.Location = new System.Drawing.Point(153, 303);
            this.txtGProfitMargin.Name = "txtGProfitMargin";
            this.txtGProfitMargin.Nullable = true;
            this.txtGProfitMargin.NullText = "N/A";
            this.txtGProfitMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGProfitMargin.PromptChar = ' ';
            this.txtGProfitMargin.Size = new System.Drawing.Size(155, 21);
            this.txtGProfitMargin.TabIndex = 29;
            this.txtGProfitMargin.Value = null;
            this.txtGProfitMargin.AfterExitEditMode += new System.EventHandler(this.txtGProfitMargin_AfterExitEditMode);
            // 
            // txtGCost
            // 
            this.txtGCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGCost.FormatString = "";
            this.txtGCost.Location = new System.Drawing.Point(153, 276);
            this.txtGCost.MaxValue = 999999999999.0D;
            this.txtGCost.MinValue = -999999999999.0D;
            this.txtGCost.Name = "txtGCost";
            this.txtGCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGCost.PromptChar = ' ';
            this.txtGCost.Size = new System.Drawing.Size(155, 21);
            this.txtGCost.TabIndex = 27;
            this.txtGCost.AfterExitEditMode += new System.EventHandler(this.txtGCost_AfterExitEditMode);
            // 
            // cmbItemType
            // 
            this.cmbItemType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbItemType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbItemType.Location = new System.Drawing.Point(153, 13);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.Size = new System.Drawing.Size(450, 21);
            this.cmbItemType.TabIndex = 15;
            this.cmbItemType.SelectionChanged += new System.EventHandler(this.cmbItemType_SelectionChanged);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance488.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance = appearance488;
            this.ultraLabel10.Location = new System.Drawing.Point(3, 138);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(122, 20);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Departmen&t:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance489.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance489;
            this.ultraLabel12.Location = new System.Drawing.Point(3, 191);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(122, 20);
            this.ultraLabel12.TabIndex = 22;
            this.ultraLabel12.Text = "Item ta&x:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance490.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance490;
            this.ultraLabel11.Location = new System.Drawing.Point(3, 165);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(122, 20);
            this.ultraLabel11.TabIndex = 20;
            this.ultraLabel11.Text = "Categor&y:";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance491.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtDepartment.Appearance = appearance491;
            this.txtDepartment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance492.Image = "Delete.BMP";
            editorButton17.Appearance = appearance492;
            editorButton17.Key = "delete";
            appearance493.Image = "lookup.ico";
            editorButton18.Appearance = appearance493;
            editorButton18.Key = "lookup";
            this.txtDepartment.ButtonsRight.Add(editorButton17);
            this.txtDepartment.ButtonsRight.Add(editorButton18);
            this.txtDepartment.ImageList = this.imageList1;
            this.txtDepartment.Location = new System.Drawing.Point(153, 138);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(450, 21);
            this.txtDepartment.TabIndex = 19;
            this.txtDepartment.ValueChanged += new System.EventHandler(this.txtDepartment_ValueChanged);
            this.txtDepartment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDepartment_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            appearance494.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance494;
            this.ultraLabel9.Location = new System.Drawing.Point(3, 41);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(122, 23);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "&Member of:";
            // 
            // grdMemberof
            // 
            this.grdMemberof.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance495.BackColor = System.Drawing.SystemColors.Window;
            appearance495.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMemberof.DisplayLayout.Appearance = appearance495;
            this.grdMemberof.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdMemberof.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMemberof.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance496.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance496.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance496.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance496.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMemberof.DisplayLayout.GroupByBox.Appearance = appearance496;
            appearance497.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMemberof.DisplayLayout.GroupByBox.BandLabelAppearance = appearance497;
            this.grdMemberof.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMemberof.DisplayLayout.GroupByBox.Hidden = true;
            appearance498.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance498.BackColor2 = System.Drawing.SystemColors.Control;
            appearance498.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance498.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMemberof.DisplayLayout.GroupByBox.PromptAppearance = appearance498;
            this.grdMemberof.DisplayLayout.MaxColScrollRegions = 1;
            this.grdMemberof.DisplayLayout.MaxRowScrollRegions = 1;
            appearance499.BackColor = System.Drawing.SystemColors.Window;
            appearance499.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdMemberof.DisplayLayout.Override.ActiveCellAppearance = appearance499;
            appearance500.BackColor = System.Drawing.SystemColors.Highlight;
            appearance500.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdMemberof.DisplayLayout.Override.ActiveRowAppearance = appearance500;
            this.grdMemberof.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdMemberof.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance501.BackColor = System.Drawing.SystemColors.Window;
            this.grdMemberof.DisplayLayout.Override.CardAreaAppearance = appearance501;
            appearance502.BorderColor = System.Drawing.Color.Silver;
            appearance502.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdMemberof.DisplayLayout.Override.CellAppearance = appearance502;
            this.grdMemberof.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdMemberof.DisplayLayout.Override.CellPadding = 0;
            appearance503.BackColor = System.Drawing.SystemColors.Control;
            appearance503.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance503.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance503.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance503.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMemberof.DisplayLayout.Override.GroupByRowAppearance = appearance503;
            appearance504.TextHAlignAsString = "Left";
            this.grdMemberof.DisplayLayout.Override.HeaderAppearance = appearance504;
            this.grdMemberof.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdMemberof.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance505.BackColor = System.Drawing.SystemColors.Window;
            appearance505.BorderColor = System.Drawing.Color.Silver;
            this.grdMemberof.DisplayLayout.Override.RowAppearance = appearance505;
            this.grdMemberof.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance506.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdMemberof.DisplayLayout.Override.TemplateAddRowAppearance = appearance506;
            this.grdMemberof.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdMemberof.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdMemberof.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdMemberof.Location = new System.Drawing.Point(153, 41);
            this.grdMemberof.Name = "grdMemberof";
            this.grdMemberof.Size = new System.Drawing.Size(450, 91);
            this.grdMemberof.TabIndex = 17;
            this.grdMemberof.Text = "ultraGrid1";
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbItemTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbItemTax.Location = new System.Drawing.Point(153, 191);
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Size = new System.Drawing.Size(450, 21);
            this.cmbItemTax.TabIndex = 23;
            this.cmbItemTax.ValueChanged += new System.EventHandler(this.cmbItemTax_ValueChanged);
            // 
            // txtGPrice
            // 
            this.txtGPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGPrice.FormatString = "c";
            this.txtGPrice.Location = new System.Drawing.Point(153, 246);
            this.txtGPrice.MaxValue = 999999999999.0D;
            this.txtGPrice.MinValue = -999999999999.0D;
            this.txtGPrice.Name = "txtGPrice";
            this.txtGPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGPrice.PromptChar = ' ';
            this.txtGPrice.Size = new System.Drawing.Size(155, 21);
            this.txtGPrice.TabIndex = 25;
            this.txtGPrice.AfterExitEditMode += new System.EventHandler(this.txtGPrice_AfterExitEditMode);
            this.txtGPrice.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.txtGPrice_BeforeExitEditMode);
            // 
            // chkTaxable
            // 
            this.chkTaxable.Location = new System.Drawing.Point(153, 217);
            this.chkTaxable.Name = "chkTaxable";
            this.chkTaxable.Size = new System.Drawing.Size(155, 14);
            this.chkTaxable.TabIndex = 30;
            this.chkTaxable.Text = "Item is taxable";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance507.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance507;
            this.ultraLabel15.Location = new System.Drawing.Point(3, 303);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel15.TabIndex = 28;
            this.ultraLabel15.Text = "Profit Mar&gin:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance508.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance508;
            this.ultraLabel14.Location = new System.Drawing.Point(3, 280);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(122, 17);
            this.ultraLabel14.TabIndex = 26;
            this.ultraLabel14.Text = "C&ost:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance509.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.Appearance = appearance509;
            this.ultraLabel13.Location = new System.Drawing.Point(3, 247);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(122, 20);
            this.ultraLabel13.TabIndex = 24;
            this.ultraLabel13.Text = "Pri&ce:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ultraTabPageControl2.Controls.Add(this.spcInv);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1182, 328);
            // 
            // spcInv
            // 
            this.spcInv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcInv.Location = new System.Drawing.Point(0, 0);
            this.spcInv.Name = "spcInv";
            // 
            // spcInv.Panel1
            // 
            this.spcInv.Panel1.Controls.Add(this.splitContainer7);
            this.spcInv.Panel1Collapsed = true;
            // 
            // spcInv.Panel2
            // 
            this.spcInv.Panel2.Controls.Add(this.spcInventory);
            this.spcInv.Size = new System.Drawing.Size(1182, 328);
            this.spcInv.SplitterDistance = 480;
            this.spcInv.TabIndex = 4;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.ultraGroupBox13);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.ultraGroupBox12);
            this.splitContainer7.Panel2.Controls.Add(this.ultraGroupBox3);
            this.splitContainer7.Size = new System.Drawing.Size(480, 100);
            this.splitContainer7.SplitterDistance = 180;
            this.splitContainer7.TabIndex = 8;
            // 
            // ultraGroupBox13
            // 
            this.ultraGroupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox13.Controls.Add(this.ultraTextEditor5);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel71);
            this.ultraGroupBox13.Controls.Add(this.ultraNumericEditor2);
            this.ultraGroupBox13.Controls.Add(this.txtCommited);
            this.ultraGroupBox13.Controls.Add(this.ultraNumericEditor3);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel72);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel73);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel77);
            this.ultraGroupBox13.Controls.Add(this.ultraLabel78);
            this.ultraGroupBox13.Location = new System.Drawing.Point(8, 3);
            this.ultraGroupBox13.Name = "ultraGroupBox13";
            this.ultraGroupBox13.Size = new System.Drawing.Size(162, 91);
            this.ultraGroupBox13.TabIndex = 4;
            this.ultraGroupBox13.Text = "Current";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.Location = new System.Drawing.Point(140, 181);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(159, 21);
            this.ultraTextEditor5.TabIndex = 9;
            // 
            // ultraLabel71
            // 
            this.ultraLabel71.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel71.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel71.Location = new System.Drawing.Point(11, 247);
            this.ultraLabel71.Name = "ultraLabel71";
            this.ultraLabel71.Size = new System.Drawing.Size(277, 1);
            this.ultraLabel71.TabIndex = 4;
            // 
            // ultraNumericEditor2
            // 
            this.ultraNumericEditor2.Location = new System.Drawing.Point(140, 267);
            this.ultraNumericEditor2.Name = "ultraNumericEditor2";
            this.ultraNumericEditor2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor2.PromptChar = ' ';
            this.ultraNumericEditor2.ReadOnly = true;
            this.ultraNumericEditor2.Size = new System.Drawing.Size(159, 21);
            this.ultraNumericEditor2.TabIndex = 0;
            this.ultraNumericEditor2.TabStop = false;
            // 
            // txtCommited
            // 
            this.txtCommited.Location = new System.Drawing.Point(140, 56);
            this.txtCommited.MaxValue = 99999999999.0D;
            this.txtCommited.MinValue = -99999999999.0D;
            this.txtCommited.Name = "txtCommited";
            this.txtCommited.Nullable = true;
            this.txtCommited.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCommited.PromptChar = ' ';
            this.txtCommited.Size = new System.Drawing.Size(159, 21);
            this.txtCommited.TabIndex = 3;
            this.txtCommited.Value = null;
            // 
            // ultraNumericEditor3
            // 
            this.ultraNumericEditor3.Location = new System.Drawing.Point(140, 25);
            this.ultraNumericEditor3.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.ultraNumericEditor3.Name = "ultraNumericEditor3";
            this.ultraNumericEditor3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor3.PromptChar = ' ';
            this.ultraNumericEditor3.Size = new System.Drawing.Size(159, 21);
            this.ultraNumericEditor3.TabIndex = 1;
            // 
            // ultraLabel72
            // 
            this.ultraLabel72.Location = new System.Drawing.Point(9, 267);
            this.ultraLabel72.Name = "ultraLabel72";
            this.ultraLabel72.Size = new System.Drawing.Size(99, 15);
            this.ultraLabel72.TabIndex = 1;
            this.ultraLabel72.Text = "Offline:";
            // 
            // ultraLabel73
            // 
            this.ultraLabel73.Location = new System.Drawing.Point(9, 185);
            this.ultraLabel73.Name = "ultraLabel73";
            this.ultraLabel73.Size = new System.Drawing.Size(99, 15);
            this.ultraLabel73.TabIndex = 8;
            this.ultraLabel73.Text = "&Unit of measure:";
            // 
            // ultraLabel77
            // 
            this.ultraLabel77.Location = new System.Drawing.Point(9, 61);
            this.ultraLabel77.Name = "ultraLabel77";
            this.ultraLabel77.Size = new System.Drawing.Size(83, 15);
            this.ultraLabel77.TabIndex = 2;
            this.ultraLabel77.Text = "Co&mmited:";
            // 
            // ultraLabel78
            // 
            this.ultraLabel78.Location = new System.Drawing.Point(9, 30);
            this.ultraLabel78.Name = "ultraLabel78";
            this.ultraLabel78.Size = new System.Drawing.Size(83, 15);
            this.ultraLabel78.TabIndex = 0;
            this.ultraLabel78.Text = "On hand:";
            // 
            // ultraGroupBox12
            // 
            this.ultraGroupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox12.Controls.Add(this.txtLastSold2);
            this.ultraGroupBox12.Controls.Add(this.txtLastOrdered2);
            this.ultraGroupBox12.Controls.Add(this.txtLastReceived2);
            this.ultraGroupBox12.Controls.Add(this.txtDateCreated2);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox12.Controls.Add(this.txtLastCost);
            this.ultraGroupBox12.Controls.Add(this.txtReplacementCost2);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel27);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel69);
            this.ultraGroupBox12.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox12.Name = "ultraGroupBox12";
            this.ultraGroupBox12.Size = new System.Drawing.Size(269, 243);
            this.ultraGroupBox12.TabIndex = 4;
            this.ultraGroupBox12.Text = "History";
            // 
            // txtLastSold2
            // 
            appearance510.TextHAlignAsString = "Right";
            this.txtLastSold2.Appearance = appearance510;
            this.txtLastSold2.Location = new System.Drawing.Point(150, 118);
            this.txtLastSold2.Name = "txtLastSold2";
            this.txtLastSold2.ReadOnly = true;
            this.txtLastSold2.Size = new System.Drawing.Size(159, 21);
            this.txtLastSold2.TabIndex = 17;
            this.txtLastSold2.TabStop = false;
            // 
            // txtLastOrdered2
            // 
            appearance511.TextHAlignAsString = "Right";
            this.txtLastOrdered2.Appearance = appearance511;
            this.txtLastOrdered2.Location = new System.Drawing.Point(150, 87);
            this.txtLastOrdered2.Name = "txtLastOrdered2";
            this.txtLastOrdered2.ReadOnly = true;
            this.txtLastOrdered2.Size = new System.Drawing.Size(159, 21);
            this.txtLastOrdered2.TabIndex = 15;
            this.txtLastOrdered2.TabStop = false;
            // 
            // txtLastReceived2
            // 
            appearance512.TextHAlignAsString = "Right";
            this.txtLastReceived2.Appearance = appearance512;
            this.txtLastReceived2.Location = new System.Drawing.Point(150, 56);
            this.txtLastReceived2.Name = "txtLastReceived2";
            this.txtLastReceived2.ReadOnly = true;
            this.txtLastReceived2.Size = new System.Drawing.Size(159, 21);
            this.txtLastReceived2.TabIndex = 13;
            this.txtLastReceived2.TabStop = false;
            // 
            // txtDateCreated2
            // 
            appearance513.TextHAlignAsString = "Right";
            this.txtDateCreated2.Appearance = appearance513;
            this.txtDateCreated2.Location = new System.Drawing.Point(150, 25);
            this.txtDateCreated2.Name = "txtDateCreated2";
            this.txtDateCreated2.ReadOnly = true;
            this.txtDateCreated2.Size = new System.Drawing.Size(159, 21);
            this.txtDateCreated2.TabIndex = 11;
            this.txtDateCreated2.TabStop = false;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(18, 185);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel17.TabIndex = 20;
            this.ultraLabel17.Text = "Replacement cost:";
            // 
            // txtLastCost
            // 
            this.txtLastCost.FormatString = "c";
            this.txtLastCost.Location = new System.Drawing.Point(150, 149);
            this.txtLastCost.Name = "txtLastCost";
            this.txtLastCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLastCost.PromptChar = ' ';
            this.txtLastCost.ReadOnly = true;
            this.txtLastCost.Size = new System.Drawing.Size(159, 21);
            this.txtLastCost.TabIndex = 19;
            this.txtLastCost.TabStop = false;
            // 
            // txtReplacementCost2
            // 
            this.txtReplacementCost2.FormatString = "c";
            this.txtReplacementCost2.Location = new System.Drawing.Point(150, 180);
            this.txtReplacementCost2.MaxValue = 999999999999.0D;
            this.txtReplacementCost2.MinValue = -999999999999.0D;
            this.txtReplacementCost2.Name = "txtReplacementCost2";
            this.txtReplacementCost2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtReplacementCost2.PromptChar = ' ';
            this.txtReplacementCost2.Size = new System.Drawing.Size(159, 21);
            this.txtReplacementCost2.TabIndex = 21;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Location = new System.Drawing.Point(18, 154);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel27.TabIndex = 18;
            this.ultraLabel27.Text = "Last cost:";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(18, 123);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel18.TabIndex = 16;
            this.ultraLabel18.Text = "Last sold:";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(18, 92);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel19.TabIndex = 14;
            this.ultraLabel19.Text = "Last ordered:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(18, 61);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel20.TabIndex = 12;
            this.ultraLabel20.Text = "Last received:";
            // 
            // ultraLabel69
            // 
            this.ultraLabel69.Location = new System.Drawing.Point(18, 30);
            this.ultraLabel69.Name = "ultraLabel69";
            this.ultraLabel69.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel69.TabIndex = 10;
            this.ultraLabel69.Text = "Date created:";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox3.Controls.Add(this.ultraLabel30);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel29);
            this.ultraGroupBox3.Controls.Add(this.txtReorderPoint);
            this.ultraGroupBox3.Controls.Add(this.txtRestockLevel);
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 252);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(269, 49);
            this.ultraGroupBox3.TabIndex = 5;
            this.ultraGroupBox3.Text = "Reorder";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Location = new System.Drawing.Point(18, 53);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel30.TabIndex = 24;
            this.ultraLabel30.Text = "Re&order point:";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Location = new System.Drawing.Point(18, 23);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(102, 21);
            this.ultraLabel29.TabIndex = 22;
            this.ultraLabel29.Text = "Restock &level:";
            // 
            // txtReorderPoint
            // 
            this.txtReorderPoint.Location = new System.Drawing.Point(150, 49);
            this.txtReorderPoint.MaxValue = 999999999999.0D;
            this.txtReorderPoint.MinValue = -999999999999.0D;
            this.txtReorderPoint.Name = "txtReorderPoint";
            this.txtReorderPoint.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtReorderPoint.PromptChar = ' ';
            this.txtReorderPoint.Size = new System.Drawing.Size(159, 21);
            this.txtReorderPoint.TabIndex = 25;
            // 
            // txtRestockLevel
            // 
            this.txtRestockLevel.Location = new System.Drawing.Point(150, 23);
            this.txtRestockLevel.MaxValue = 999999999999.0D;
            this.txtRestockLevel.MinValue = -999999999999.0D;
            this.txtRestockLevel.Name = "txtRestockLevel";
            this.txtRestockLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRestockLevel.PromptChar = ' ';
            this.txtRestockLevel.Size = new System.Drawing.Size(159, 21);
            this.txtRestockLevel.TabIndex = 23;
            // 
            // spcInventory
            // 
            this.spcInventory.BackColor = System.Drawing.SystemColors.Control;
            this.spcInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcInventory.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcInventory.Location = new System.Drawing.Point(0, 0);
            this.spcInventory.Name = "spcInventory";
            this.spcInventory.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcInventory.Panel1
            // 
            this.spcInventory.Panel1.Controls.Add(this.splitContainer9);
            // 
            // spcInventory.Panel2
            // 
            this.spcInventory.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.spcInventory.Size = new System.Drawing.Size(1182, 328);
            this.spcInventory.SplitterDistance = 177;
            this.spcInventory.TabIndex = 3;
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.ultraGroupBox1);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.ultraGroupBox2);
            this.splitContainer9.Size = new System.Drawing.Size(1182, 177);
            this.splitContainer9.SplitterDistance = 552;
            this.splitContainer9.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtOnHand);
            this.ultraGroupBox1.Controls.Add(this.txtTransferOut);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel74);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel75);
            this.ultraGroupBox1.Controls.Add(this.txtOnOrder);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel76);
            this.ultraGroupBox1.Controls.Add(this.txtAvailable);
            this.ultraGroupBox1.Controls.Add(this.txtUOM);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel70);
            this.ultraGroupBox1.Controls.Add(this.txtOffline);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(552, 177);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Current";
            // 
            // txtOnHand
            // 
            this.txtOnHand.Location = new System.Drawing.Point(140, 14);
            this.txtOnHand.MaskInput = "{LOC}nnnnnnn.nn";
            this.txtOnHand.MaxValue = 999999999999.0D;
            this.txtOnHand.MinValue = -999999999999.0D;
            this.txtOnHand.Name = "txtOnHand";
            this.txtOnHand.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtOnHand.PromptChar = ' ';
            this.txtOnHand.Size = new System.Drawing.Size(159, 21);
            this.txtOnHand.TabIndex = 12;
            this.txtOnHand.AfterExitEditMode += new System.EventHandler(this.txtOnHand_AfterExitEditMode);
            // 
            // txtTransferOut
            // 
            this.txtTransferOut.Location = new System.Drawing.Point(140, 146);
            this.txtTransferOut.Name = "txtTransferOut";
            this.txtTransferOut.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTransferOut.PromptChar = ' ';
            this.txtTransferOut.ReadOnly = true;
            this.txtTransferOut.Size = new System.Drawing.Size(159, 21);
            this.txtTransferOut.TabIndex = 11;
            this.txtTransferOut.TabStop = false;
            // 
            // ultraLabel74
            // 
            this.ultraLabel74.Location = new System.Drawing.Point(9, 146);
            this.ultraLabel74.Name = "ultraLabel74";
            this.ultraLabel74.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel74.TabIndex = 10;
            this.ultraLabel74.Text = "Transfer out:";
            // 
            // ultraLabel75
            // 
            this.ultraLabel75.Location = new System.Drawing.Point(9, 121);
            this.ultraLabel75.Name = "ultraLabel75";
            this.ultraLabel75.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel75.TabIndex = 9;
            this.ultraLabel75.Text = "On Order:";
            // 
            // txtOnOrder
            // 
            appearance514.TextHAlignAsString = "Right";
            this.txtOnOrder.Appearance = appearance514;
            this.txtOnOrder.Location = new System.Drawing.Point(140, 121);
            this.txtOnOrder.Name = "txtOnOrder";
            this.txtOnOrder.ReadOnly = true;
            this.txtOnOrder.Size = new System.Drawing.Size(159, 21);
            this.txtOnOrder.TabIndex = 8;
            // 
            // ultraLabel76
            // 
            this.ultraLabel76.Location = new System.Drawing.Point(9, 71);
            this.ultraLabel76.Name = "ultraLabel76";
            this.ultraLabel76.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel76.TabIndex = 7;
            this.ultraLabel76.Text = "Available:";
            // 
            // txtAvailable
            // 
            this.txtAvailable.Location = new System.Drawing.Point(140, 71);
            this.txtAvailable.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.txtAvailable.MaxValue = 999999999999.0D;
            this.txtAvailable.MinValue = -999999999999.0D;
            this.txtAvailable.Name = "txtAvailable";
            this.txtAvailable.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAvailable.PromptChar = ' ';
            this.txtAvailable.ReadOnly = true;
            this.txtAvailable.Size = new System.Drawing.Size(159, 21);
            this.txtAvailable.TabIndex = 6;
            this.txtAvailable.TabStop = false;
            // 
            // txtUOM
            // 
            this.txtUOM.Location = new System.Drawing.Point(140, 40);
            this.txtUOM.MaxLength = 4;
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.Size = new System.Drawing.Size(159, 21);
            this.txtUOM.TabIndex = 3;
            // 
            // ultraLabel70
            // 
            this.ultraLabel70.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel70.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel70.Location = new System.Drawing.Point(9, 66);
            this.ultraLabel70.Name = "ultraLabel70";
            this.ultraLabel70.Size = new System.Drawing.Size(291, 1);
            this.ultraLabel70.TabIndex = 4;
            // 
            // txtOffline
            // 
            this.txtOffline.Location = new System.Drawing.Point(140, 96);
            this.txtOffline.Name = "txtOffline";
            this.txtOffline.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtOffline.PromptChar = ' ';
            this.txtOffline.ReadOnly = true;
            this.txtOffline.Size = new System.Drawing.Size(159, 21);
            this.txtOffline.TabIndex = 5;
            this.txtOffline.TabStop = false;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(9, 96);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel22.TabIndex = 4;
            this.ultraLabel22.Text = "&Offline:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(9, 44);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel21.TabIndex = 2;
            this.ultraLabel21.Text = "&Unit of measure:";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(9, 20);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(125, 15);
        }
    }
}
