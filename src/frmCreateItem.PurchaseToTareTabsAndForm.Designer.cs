using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
  public partial class frmCreateItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
  {
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponentPart6()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateItem));
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("DEL");
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("ADD");
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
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
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      this.txtUnitOfMeasure.Location = new System.Drawing.Point(224, 105);
      this.txtUnitOfMeasure.MaxLength = 50;
      this.txtUnitOfMeasure.Name = "txtUnitOfMeasure";
      this.txtUnitOfMeasure.ReadOnly = true;
      this.txtUnitOfMeasure.Size = new System.Drawing.Size(138, 21);
      this.txtUnitOfMeasure.TabIndex = 53;
      this.txtUnitOfMeasure.TabStop = false;
      // 
      // numPurchUOM2
      // 
      this.numPurchUOM2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.numPurchUOM2.FormatString = "#;;#";
      this.numPurchUOM2.Location = new System.Drawing.Point(368, 159);
      this.numPurchUOM2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      this.numPurchUOM2.MinValue = 0;
      this.numPurchUOM2.Name = "numPurchUOM2";
      this.numPurchUOM2.Size = new System.Drawing.Size(78, 21);
      this.numPurchUOM2.TabIndex = 59;
      this.numPurchUOM2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      // 
      // cmbUnitOfMeasure
      // 
      this.cmbUnitOfMeasure.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      this.cmbUnitOfMeasure.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
      this.cmbUnitOfMeasure.DropDownListWidth = -1;
      this.cmbUnitOfMeasure.Location = new System.Drawing.Point(119, 105);
      this.cmbUnitOfMeasure.MaxLength = 10;
      this.cmbUnitOfMeasure.Name = "cmbUnitOfMeasure";
      this.cmbUnitOfMeasure.Nullable = false;
      this.cmbUnitOfMeasure.Size = new System.Drawing.Size(99, 21);
      this.cmbUnitOfMeasure.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbUnitOfMeasure.TabIndex = 52;
      // 
      // numPurchUOM3
      // 
      this.numPurchUOM3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.numPurchUOM3.FormatString = "#;;#";
      this.numPurchUOM3.Location = new System.Drawing.Point(368, 183);
      this.numPurchUOM3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      this.numPurchUOM3.MinValue = 0;
      this.numPurchUOM3.Name = "numPurchUOM3";
      this.numPurchUOM3.Size = new System.Drawing.Size(78, 21);
      this.numPurchUOM3.TabIndex = 64;
      this.numPurchUOM3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      // 
      // chkDoNotOrder
      // 
      this.chkDoNotOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkDoNotOrder.Location = new System.Drawing.Point(11, 73);
      this.chkDoNotOrder.Name = "chkDoNotOrder";
      this.chkDoNotOrder.Size = new System.Drawing.Size(120, 20);
      this.chkDoNotOrder.TabIndex = 51;
      this.chkDoNotOrder.Text = "Do not Order";
      // 
      // cmbPurchUOM1
      // 
      this.cmbPurchUOM1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      this.cmbPurchUOM1.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
      this.cmbPurchUOM1.DropDownListWidth = -1;
      this.cmbPurchUOM1.Location = new System.Drawing.Point(119, 133);
      this.cmbPurchUOM1.MaxLength = 10;
      this.cmbPurchUOM1.Name = "cmbPurchUOM1";
      this.cmbPurchUOM1.Nullable = false;
      this.cmbPurchUOM1.Size = new System.Drawing.Size(99, 21);
      this.cmbPurchUOM1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbPurchUOM1.TabIndex = 54;
      // 
      // cmbChildReorder
      // 
      this.cmbChildReorder.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
      this.cmbChildReorder.DropDownListWidth = -1;
      this.cmbChildReorder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbChildReorder.Location = new System.Drawing.Point(119, 41);
      this.cmbChildReorder.Name = "cmbChildReorder";
      this.cmbChildReorder.Size = new System.Drawing.Size(99, 21);
      this.cmbChildReorder.TabIndex = 50;
      // 
      // cmbPurchUOM2
      // 
      this.cmbPurchUOM2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      this.cmbPurchUOM2.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
      this.cmbPurchUOM2.DropDownListWidth = -1;
      this.cmbPurchUOM2.Location = new System.Drawing.Point(119, 157);
      this.cmbPurchUOM2.MaxLength = 10;
      this.cmbPurchUOM2.Name = "cmbPurchUOM2";
      this.cmbPurchUOM2.Nullable = false;
      this.cmbPurchUOM2.Size = new System.Drawing.Size(99, 21);
      this.cmbPurchUOM2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbPurchUOM2.TabIndex = 57;
      // 
      // lblChildReorder
      // 
      this.lblChildReorder.Location = new System.Drawing.Point(11, 43);
      this.lblChildReorder.Name = "lblChildReorder";
      this.lblChildReorder.Size = new System.Drawing.Size(100, 16);
      this.lblChildReorder.TabIndex = 69;
      this.lblChildReorder.Text = "Child/Kit Reorder";
      // 
      // cmbPurchUOM3
      // 
      this.cmbPurchUOM3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
      this.cmbPurchUOM3.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
      this.cmbPurchUOM3.DropDownListWidth = -1;
      this.cmbPurchUOM3.Location = new System.Drawing.Point(119, 181);
      this.cmbPurchUOM3.MaxLength = 10;
      this.cmbPurchUOM3.Name = "cmbPurchUOM3";
      this.cmbPurchUOM3.Nullable = false;
      this.cmbPurchUOM3.Size = new System.Drawing.Size(99, 21);
      this.cmbPurchUOM3.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbPurchUOM3.TabIndex = 61;
      // 
      // spcSupp
      // 
      this.spcSupp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.spcSupp.Location = new System.Drawing.Point(0, 0);
      this.spcSupp.Name = "spcSupp";
      this.spcSupp.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // spcSupp.Panel1
      // 
      this.spcSupp.Panel1.Controls.Add(this.grpSupp);
      // 
      // spcSupp.Panel2
      // 
      this.spcSupp.Panel2.Controls.Add(this.grpSuppCost);
      this.spcSupp.Size = new System.Drawing.Size(729, 328);
      this.spcSupp.SplitterDistance = 124;
      this.spcSupp.TabIndex = 0;
      // 
      // grpSupp
      // 
      this.grpSupp.Controls.Add(this.ugSupl);
      this.grpSupp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpSupp.Location = new System.Drawing.Point(0, 0);
      this.grpSupp.Name = "grpSupp";
      this.grpSupp.Size = new System.Drawing.Size(729, 124);
      this.grpSupp.TabIndex = 68;
      this.grpSupp.Text = "Suppliers";
      // 
      // ugSupl
      // 
      this.ugSupl.Cursor = System.Windows.Forms.Cursors.Default;
      appearance17.BackColor = System.Drawing.Color.White;
      this.ugSupl.DisplayLayout.Appearance = appearance17;
      this.ugSupl.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      appearance18.BackColor = System.Drawing.Color.Transparent;
      this.ugSupl.DisplayLayout.Override.CardAreaAppearance = appearance18;
      this.ugSupl.DisplayLayout.Override.CellPadding = 3;
      appearance19.TextHAlignAsString = "Left";
      this.ugSupl.DisplayLayout.Override.HeaderAppearance = appearance19;
      appearance20.BorderColor = System.Drawing.Color.LightGray;
      appearance20.TextVAlignAsString = "Middle";
      this.ugSupl.DisplayLayout.Override.RowAppearance = appearance20;
      appearance21.BackColor = System.Drawing.Color.LightSteelBlue;
      appearance21.BorderColor = System.Drawing.Color.Black;
      appearance21.ForeColor = System.Drawing.Color.Black;
      this.ugSupl.DisplayLayout.Override.SelectedRowAppearance = appearance21;
      this.ugSupl.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
      this.ugSupl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugSupl.Location = new System.Drawing.Point(3, 16);
      this.ugSupl.Name = "ugSupl";
      this.ugSupl.Size = new System.Drawing.Size(723, 105);
      this.ugSupl.TabIndex = 67;
      // 
      // grpSuppCost
      // 
      this.grpSuppCost.Controls.Add(this.ugCost);
      this.grpSuppCost.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpSuppCost.Location = new System.Drawing.Point(0, 0);
      this.grpSuppCost.Name = "grpSuppCost";
      this.grpSuppCost.Size = new System.Drawing.Size(729, 200);
      this.grpSuppCost.TabIndex = 0;
      this.grpSuppCost.Text = "Supplier Item Cost";
      // 
      // ugCost
      // 
      this.ugCost.Cursor = System.Windows.Forms.Cursors.Default;
      appearance22.BackColor = System.Drawing.Color.White;
      this.ugCost.DisplayLayout.Appearance = appearance22;
      this.ugCost.DisplayLayout.GroupByBox.Prompt = " ";
      this.ugCost.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      appearance23.BackColor = System.Drawing.Color.Transparent;
      this.ugCost.DisplayLayout.Override.CardAreaAppearance = appearance23;
      this.ugCost.DisplayLayout.Override.CellPadding = 3;
      appearance24.TextHAlignAsString = "Left";
      this.ugCost.DisplayLayout.Override.HeaderAppearance = appearance24;
      appearance25.BorderColor = System.Drawing.Color.LightGray;
      appearance25.TextVAlignAsString = "Middle";
      this.ugCost.DisplayLayout.Override.RowAppearance = appearance25;
      appearance26.BackColor = System.Drawing.Color.LightSteelBlue;
      appearance26.BorderColor = System.Drawing.Color.Black;
      appearance26.ForeColor = System.Drawing.Color.Black;
      this.ugCost.DisplayLayout.Override.SelectedRowAppearance = appearance26;
      this.ugCost.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
      this.ugCost.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ugCost.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugCost.Location = new System.Drawing.Point(3, 16);
      this.ugCost.Name = "ugCost";
      this.ugCost.Size = new System.Drawing.Size(723, 181);
      this.ugCost.TabIndex = 2;
      // 
      // ultraTabPageControl14
      // 
      this.ultraTabPageControl14.Controls.Add(this.ultraPanel2);
      this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl14.Name = "ultraTabPageControl14";
      this.ultraTabPageControl14.Size = new System.Drawing.Size(1182, 328);
      // 
      // ultraPanel2
      // 
      appearance27.BackColor = System.Drawing.SystemColors.Control;
      this.ultraPanel2.Appearance = appearance27;
      // 
      // ultraPanel2.ClientArea
      // 
      this.ultraPanel2.ClientArea.Controls.Add(this.spcVoucher);
      this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
      this.ultraPanel2.Name = "ultraPanel2";
      this.ultraPanel2.Size = new System.Drawing.Size(1182, 328);
      this.ultraPanel2.TabIndex = 0;
      // 
      // spcVoucher
      // 
      this.spcVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.spcVoucher.Location = new System.Drawing.Point(3, 3);
      this.spcVoucher.Name = "spcVoucher";
      // 
      // spcVoucher.Panel1
      // 
      this.spcVoucher.Panel1.Controls.Add(this.grbOptions);
      // 
      // spcVoucher.Panel2
      // 
      this.spcVoucher.Panel2.Controls.Add(this.grbNunbering);
      this.spcVoucher.Size = new System.Drawing.Size(1172, 458);
      this.spcVoucher.SplitterDistance = 534;
      this.spcVoucher.TabIndex = 2;
      // 
      // grbOptions
      // 
      this.grbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      appearance28.BackColor = System.Drawing.SystemColors.Control;
      this.grbOptions.Appearance = appearance28;
      this.grbOptions.Controls.Add(this.chkGlobal);
      this.grbOptions.Controls.Add(this.chkVoucher_canreuse);
      this.grbOptions.Controls.Add(this.txtVoucherTender);
      this.grbOptions.Controls.Add(this.lblLinkedTender);
      this.grbOptions.Controls.Add(this.chkItem_canntreturn);
      this.grbOptions.Controls.Add(this.chkItem_cnntsold);
      this.grbOptions.Location = new System.Drawing.Point(6, 3);
      this.grbOptions.Name = "grbOptions";
      this.grbOptions.Size = new System.Drawing.Size(516, 436);
      this.grbOptions.TabIndex = 0;
      this.grbOptions.Text = "Options";
      // 
      // chkGlobal
      // 
      this.chkGlobal.Location = new System.Drawing.Point(19, 109);
      this.chkGlobal.Name = "chkGlobal";
      this.chkGlobal.Size = new System.Drawing.Size(236, 20);
      this.chkGlobal.TabIndex = 5;
      this.chkGlobal.Text = "Global";
      // 
      // chkVoucher_canreuse
      // 
      this.chkVoucher_canreuse.Location = new System.Drawing.Point(19, 82);
      this.chkVoucher_canreuse.Name = "chkVoucher_canreuse";
      this.chkVoucher_canreuse.Size = new System.Drawing.Size(236, 20);
      this.chkVoucher_canreuse.TabIndex = 4;
      this.chkVoucher_canreuse.Text = "Voucher can be reused";
      // 
      // txtVoucherTender
      // 
      appearance29.Image = "Delete.BMP";
      editorButton1.Appearance = appearance29;
      editorButton1.Key = "DEL";
      appearance30.Image = "lookup.ico";
      editorButton2.Appearance = appearance30;
      editorButton2.Key = "ADD";
      this.txtVoucherTender.ButtonsRight.Add(editorButton1);
      this.txtVoucherTender.ButtonsRight.Add(editorButton2);
      this.txtVoucherTender.ImageList = this.imageList1;
      this.txtVoucherTender.Location = new System.Drawing.Point(35, 164);
      this.txtVoucherTender.Name = "txtVoucherTender";
      this.txtVoucherTender.ReadOnly = true;
      this.txtVoucherTender.Size = new System.Drawing.Size(256, 21);
      this.txtVoucherTender.TabIndex = 3;
      // 
      // lblLinkedTender
      // 
      this.lblLinkedTender.Location = new System.Drawing.Point(35, 143);
      this.lblLinkedTender.Name = "lblLinkedTender";
      this.lblLinkedTender.Size = new System.Drawing.Size(132, 23);
      this.lblLinkedTender.TabIndex = 2;
      this.lblLinkedTender.Text = "Linked Tender";
      // 
      // chkItem_canntreturn
      // 
      this.chkItem_canntreturn.Location = new System.Drawing.Point(19, 55);
      this.chkItem_canntreturn.Name = "chkItem_canntreturn";
      this.chkItem_canntreturn.Size = new System.Drawing.Size(239, 20);
      this.chkItem_canntreturn.TabIndex = 1;
      this.chkItem_canntreturn.Text = "Item cannot be returned";
      // 
      // chkItem_cnntsold
      // 
      this.chkItem_cnntsold.Location = new System.Drawing.Point(19, 28);
      this.chkItem_cnntsold.Name = "chkItem_cnntsold";
      this.chkItem_cnntsold.Size = new System.Drawing.Size(239, 20);
      this.chkItem_cnntsold.TabIndex = 0;
      this.chkItem_cnntsold.Text = "Item cannot be sold";
      // 
      // grbNunbering
      // 
      this.grbNunbering.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      appearance31.BackColor = System.Drawing.SystemColors.Control;
      this.grbNunbering.Appearance = appearance31;
      this.grbNunbering.Controls.Add(this.lblSampleText);
      this.grbNunbering.Controls.Add(this.lblSample);
      this.grbNunbering.Controls.Add(this.rbAutoGenerated);
      this.grbNunbering.Controls.Add(this.rbCashierEntered);
      this.grbNunbering.Controls.Add(this.txtNumberFormat);
      this.grbNunbering.Controls.Add(this.lblNumberFormat);
      this.grbNunbering.Controls.Add(this.lblText);
      this.grbNunbering.Location = new System.Drawing.Point(3, 3);
      this.grbNunbering.Name = "grbNunbering";
      this.grbNunbering.Size = new System.Drawing.Size(590, 436);
      this.grbNunbering.TabIndex = 1;
      this.grbNunbering.Text = "Numbering";
      // 
      // lblSampleText
      // 
      this.lblSampleText.Location = new System.Drawing.Point(27, 259);
      this.lblSampleText.Name = "lblSampleText";
      this.lblSampleText.Size = new System.Drawing.Size(400, 23);
      this.lblSampleText.TabIndex = 7;
      this.lblSampleText.Text = "0";
      // 
      // lblSample
      // 
      this.lblSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSample.Location = new System.Drawing.Point(27, 235);
      this.lblSample.Name = "lblSample";
      this.lblSample.Size = new System.Drawing.Size(374, 23);
      this.lblSample.TabIndex = 6;
      this.lblSample.Text = "Sample";
      // 
      // rbAutoGenerated
      // 
      this.rbAutoGenerated.AutoSize = true;
      this.rbAutoGenerated.Location = new System.Drawing.Point(18, 61);
      this.rbAutoGenerated.Name = "rbAutoGenerated";
      this.rbAutoGenerated.Size = new System.Drawing.Size(98, 17);
      this.rbAutoGenerated.TabIndex = 5;
      this.rbAutoGenerated.Text = "Auto generated";
      this.rbAutoGenerated.UseVisualStyleBackColor = true;
      // 
      // rbCashierEntered
      // 
      this.rbCashierEntered.AutoSize = true;
      this.rbCashierEntered.Checked = true;
      this.rbCashierEntered.Location = new System.Drawing.Point(18, 31);
      this.rbCashierEntered.Name = "rbCashierEntered";
      this.rbCashierEntered.Size = new System.Drawing.Size(99, 17);
      this.rbCashierEntered.TabIndex = 4;
      this.rbCashierEntered.TabStop = true;
      this.rbCashierEntered.Text = "Cashier entered";
      this.rbCashierEntered.UseVisualStyleBackColor = true;
      // 
      // txtNumberFormat
      // 
      this.txtNumberFormat.Location = new System.Drawing.Point(27, 202);
      this.txtNumberFormat.MaxLength = 50;
      this.txtNumberFormat.Name = "txtNumberFormat";
      this.txtNumberFormat.Size = new System.Drawing.Size(400, 21);
      this.txtNumberFormat.TabIndex = 3;
      // 
      // lblNumberFormat
      // 
      this.lblNumberFormat.Location = new System.Drawing.Point(27, 179);
      this.lblNumberFormat.Name = "lblNumberFormat";
      this.lblNumberFormat.Size = new System.Drawing.Size(215, 22);
      this.lblNumberFormat.TabIndex = 2;
      this.lblNumberFormat.Text = "Number Format";
      // 
      // lblText
      // 
      this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblText.Location = new System.Drawing.Point(18, 94);
      this.lblText.Name = "lblText";
      this.lblText.Size = new System.Drawing.Size(333, 79);
      this.lblText.TabIndex = 1;
      this.lblText.Text = resources.GetString("lblText.Text");
      // 
      // utabPageTareWeight
      // 
      this.utabPageTareWeight.Controls.Add(this.rbTarePercent);
      this.utabPageTareWeight.Controls.Add(this.rbTareWeight);
      this.utabPageTareWeight.Controls.Add(this.chkFixedTareWt);
      this.utabPageTareWeight.Controls.Add(this.txtTarePercent);
      this.utabPageTareWeight.Controls.Add(this.txtTareWeight);
      this.utabPageTareWeight.Controls.Add(this.grdWAM);
      this.utabPageTareWeight.Controls.Add(this.numOpenTareRouding);
      this.utabPageTareWeight.Controls.Add(this.lblOpenTareRounding);
      this.utabPageTareWeight.Controls.Add(this.chkAllowOpenTare);
      this.utabPageTareWeight.Location = new System.Drawing.Point(-10000, -10000);
      this.utabPageTareWeight.Name = "utabPageTareWeight";
      this.utabPageTareWeight.Size = new System.Drawing.Size(1182, 328);
      // 
      // rbTarePercent
      // 
      this.rbTarePercent.AutoSize = true;
      this.rbTarePercent.BackColor = System.Drawing.Color.White;
      this.rbTarePercent.Location = new System.Drawing.Point(325, 53);
      this.rbTarePercent.Name = "rbTarePercent";
      this.rbTarePercent.Size = new System.Drawing.Size(14, 13);
      this.rbTarePercent.TabIndex = 79;
      this.rbTarePercent.UseVisualStyleBackColor = false;
      // 
      // rbTareWeight
      // 
      this.rbTareWeight.AutoSize = true;
      this.rbTareWeight.BackColor = System.Drawing.Color.White;
      this.rbTareWeight.Location = new System.Drawing.Point(203, 53);
      this.rbTareWeight.Name = "rbTareWeight";
      this.rbTareWeight.Size = new System.Drawing.Size(14, 13);
      this.rbTareWeight.TabIndex = 78;
      this.rbTareWeight.UseVisualStyleBackColor = false;
      // 
      // chkFixedTareWt
      // 
      this.chkFixedTareWt.BackColor = System.Drawing.Color.Transparent;
      this.chkFixedTareWt.BackColorInternal = System.Drawing.Color.Transparent;
      this.chkFixedTareWt.Location = new System.Drawing.Point(11, 49);
      this.chkFixedTareWt.Name = "chkFixedTareWt";
      this.chkFixedTareWt.Size = new System.Drawing.Size(123, 20);
      this.chkFixedTareWt.TabIndex = 77;
      this.chkFixedTareWt.Text = "Fixed Tare Weight";
      // 
      // txtTarePercent
      // 
      this.txtTarePercent.Location = new System.Drawing.Point(345, 49);
      this.txtTarePercent.Name = "txtTarePercent";
      this.txtTarePercent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.txtTarePercent.PromptChar = ' ';
      this.txtTarePercent.Size = new System.Drawing.Size(91, 21);
      this.txtTarePercent.TabIndex = 76;
      this.txtTarePercent.ValueChanged += new System.EventHandler(this.txtTarePercent_ValueChanged);
      // 
      // txtTareWeight
      // 
      this.txtTareWeight.Location = new System.Drawing.Point(223, 49);
      this.txtTareWeight.Name = "txtTareWeight";
      this.txtTareWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.txtTareWeight.PromptChar = ' ';
      this.txtTareWeight.Size = new System.Drawing.Size(91, 21);
      this.txtTareWeight.TabIndex = 74;
      this.txtTareWeight.ValueChanged += new System.EventHandler(this.txtTareWeight_ValueChanged);
      // 
      // grdWAM
      // 
      this.grdWAM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      appearance32.BackColor = System.Drawing.SystemColors.Window;
      appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.grdWAM.DisplayLayout.Appearance = appearance32;
      this.grdWAM.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.grdWAM.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance33.BorderColor = System.Drawing.SystemColors.Window;
      this.grdWAM.DisplayLayout.GroupByBox.Appearance = appearance33;
      appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
      this.grdWAM.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
      this.grdWAM.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance35.BackColor2 = System.Drawing.SystemColors.Control;
      appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
      this.grdWAM.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
      this.grdWAM.DisplayLayout.MaxColScrollRegions = 1;
      this.grdWAM.DisplayLayout.MaxRowScrollRegions = 1;
      appearance36.BackColor = System.Drawing.SystemColors.Window;
      appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
      this.grdWAM.DisplayLayout.Override.ActiveCellAppearance = appearance36;
      appearance37.BackColor = System.Drawing.SystemColors.Highlight;
      appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.grdWAM.DisplayLayout.Override.ActiveRowAppearance = appearance37;
      this.grdWAM.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.grdWAM.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance38.BackColor = System.Drawing.SystemColors.Window;
      this.grdWAM.DisplayLayout.Override.CardAreaAppearance = appearance38;
      appearance39.BorderColor = System.Drawing.Color.Silver;
      appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.grdWAM.DisplayLayout.Override.CellAppearance = appearance39;
      this.grdWAM.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.grdWAM.DisplayLayout.Override.CellPadding = 0;
      appearance40.BackColor = System.Drawing.SystemColors.Control;
      appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance40.BorderColor = System.Drawing.SystemColors.Window;
      this.grdWAM.DisplayLayout.Override.GroupByRowAppearance = appearance40;
      appearance41.TextHAlignAsString = "Left";
      this.grdWAM.DisplayLayout.Override.HeaderAppearance = appearance41;
      this.grdWAM.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.grdWAM.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance42.BackColor = System.Drawing.SystemColors.Window;
      appearance42.BorderColor = System.Drawing.Color.Silver;
      this.grdWAM.DisplayLayout.Override.RowAppearance = appearance42;
      this.grdWAM.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
      this.grdWAM.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
      this.grdWAM.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.grdWAM.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.grdWAM.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.grdWAM.Location = new System.Drawing.Point(8, 79);
      this.grdWAM.Name = "grdWAM";
      this.grdWAM.Size = new System.Drawing.Size(508, 235);
      this.grdWAM.TabIndex = 72;
      // 
      // numOpenTareRouding
      // 
      this.numOpenTareRouding.Enabled = false;
      this.numOpenTareRouding.Location = new System.Drawing.Point(345, 14);
      this.numOpenTareRouding.MaxValue = 3;
      this.numOpenTareRouding.MinValue = 0;
      this.numOpenTareRouding.Name = "numOpenTareRouding";
      this.numOpenTareRouding.PromptChar = ' ';
      this.numOpenTareRouding.Size = new System.Drawing.Size(91, 21);
      this.numOpenTareRouding.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.numOpenTareRouding.TabIndex = 71;
      // 
      // lblOpenTareRounding
      // 
      appearance44.BackColor = System.Drawing.Color.Transparent;
      this.lblOpenTareRounding.Appearance = appearance44;
      this.lblOpenTareRounding.Enabled = false;
      this.lblOpenTareRounding.Location = new System.Drawing.Point(203, 15);
      this.lblOpenTareRounding.Name = "lblOpenTareRounding";
      this.lblOpenTareRounding.Size = new System.Drawing.Size(126, 20);
      this.lblOpenTareRounding.TabIndex = 70;
      this.lblOpenTareRounding.Text = "Open Tare Rounding :";
      // 
      // chkAllowOpenTare
      // 
      appearance45.BackColor = System.Drawing.Color.Transparent;
      this.chkAllowOpenTare.Appearance = appearance45;
      this.chkAllowOpenTare.BackColor = System.Drawing.Color.Transparent;
      this.chkAllowOpenTare.BackColorInternal = System.Drawing.Color.Transparent;
      this.chkAllowOpenTare.Location = new System.Drawing.Point(11, 15);
      this.chkAllowOpenTare.Name = "chkAllowOpenTare";
      this.chkAllowOpenTare.Size = new System.Drawing.Size(123, 20);
      this.chkAllowOpenTare.TabIndex = 69;
      this.chkAllowOpenTare.Text = "Allow Open Tare";
      // 
      // lblTaxAmt
      // 
      this.lblTaxAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      appearance46.BackColor = System.Drawing.Color.Transparent;
      this.lblTaxAmt.Appearance = appearance46;
      this.lblTaxAmt.Location = new System.Drawing.Point(3, 482);
      this.lblTaxAmt.Name = "lblTaxAmt";
      this.lblTaxAmt.Size = new System.Drawing.Size(122, 17);
      this.lblTaxAmt.TabIndex = 31;
      this.lblTaxAmt.Text = "tax";
      // 
      // TabItem
      // 
      appearance47.BackColor = System.Drawing.SystemColors.Control;
      this.TabItem.Appearance = appearance47;
      appearance48.BackColor = System.Drawing.Color.FromArgb(224 ,224 ,224);
      this.TabItem.ClientAreaAppearance = appearance48;
      this.TabItem.Controls.Add(this.ultraTabSharedControlsPage1);
      this.TabItem.Controls.Add(this.ultraTabPageControl1);
      this.TabItem.Controls.Add(this.ultraTabPageControl2);
      this.TabItem.Controls.Add(this.ultraTabPageControl3);
      this.TabItem.Controls.Add(this.ultraTabPageControl4);
      this.TabItem.Controls.Add(this.ultraTabPageControl5);
      this.TabItem.Controls.Add(this.ultraTabPageControl6);
      this.TabItem.Controls.Add(this.ultraTabPageControl7);
      this.TabItem.Controls.Add(this.ultraTabPageControl8);
      this.TabItem.Controls.Add(this.ultraTabPageControl9);
      this.TabItem.Controls.Add(this.ultraTabPageControl10);
      this.TabItem.Controls.Add(this.ultraTabPageControl11);
      this.TabItem.Controls.Add(this.ultraTabPageControl12);
      this.TabItem.Controls.Add(this.ultraTabPageControl13);
      this.TabItem.Controls.Add(this.ultraTabPageControl14);
      this.TabItem.Controls.Add(this.utabPageTareWeight);
      this.TabItem.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TabItem.ImageList = this.imageList1;
      this.TabItem.Location = new System.Drawing.Point(8, 151);
      this.TabItem.Name = "TabItem";
      this.TabItem.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.TabItem.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
      this.TabItem.Size = new System.Drawing.Size(1186, 394);
      this.TabItem.TabIndex = 9;
      this.TabItem.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
      appearance49.BackColor = System.Drawing.SystemColors.Control;
      ultraTab1.Appearance = appearance49;
      ultraTab1.Key = "General";
      ultraTab1.TabPage = this.ultraTabPageControl1;
      ultraTab1.Text = "&General";
      ultraTab2.Key = "Inventory";
      ultraTab2.TabPage = this.ultraTabPageControl2;
      ultraTab2.Text = "&Inventory";
      ultraTab3.Key = "Suppliers";
      ultraTab3.TabPage = this.ultraTabPageControl3;
      ultraTab3.Text = "&Suppliers";
      ultraTab3.Visible = false;
      ultraTab4.Key = "Pricing";
      ultraTab4.TabPage = this.ultraTabPageControl4;
      ultraTab4.Text = "&Pricing";
      ultraTab5.Key = "Discounts";
      ultraTab5.TabPage = this.ultraTabPageControl5;
      ultraTab5.Text = "&Discounts";
      ultraTab6.Key = "Commission";
      ultraTab6.TabPage = this.ultraTabPageControl6;
      ultraTab6.Text = "&Commission";
      ultraTab7.Key = "Aliases";
      ultraTab7.TabPage = this.ultraTabPageControl7;
      ultraTab7.Text = "&Aliases";
      ultraTab8.Key = "Substitutes";
      ultraTab8.TabPage = this.ultraTabPageControl8;
      ultraTab8.Text = "S&ubstitutes";
      ultraTab9.Key = "Special";
      ultraTab9.TabPage = this.ultraTabPageControl9;
      ultraTab9.Text = "Sp&ecial";
      ultraTab10.Key = "Serial";
      ultraTab10.TabPage = this.ultraTabPageControl10;
      ultraTab10.Text = "Se&rial";
      ultraTab11.Key = "Kit";
      ultraTab11.TabPage = this.ultraTabPageControl11;
      ultraTab11.Text = "&Kit";
      ultraTab12.Key = "Options";
      ultraTab12.TabPage = this.ultraTabPageControl12;
      ultraTab12.Text = "&Options";
      ultraTab13.Key = "PURCH";
      ultraTab13.TabPage = this.ultraTabPageControl13;
      ultraTab13.Text = "Purchase";
      ultraTab14.Key = "VOUHER";
      ultraTab14.TabPage = this.ultraTabPageControl14;
      ultraTab14.Text = "Voucher";
      ultraTab15.Key = "WAM";
      ultraTab15.TabPage = this.utabPageTareWeight;
      ultraTab15.Text = "Tare Weights";
      this.TabItem.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15});
      this.TabItem.TabsPerRow = 6;
      this.TabItem.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1182, 328);
      // 
      // ultraTabControl1
      // 
      this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
      this.ultraTabControl1.Name = "ultraTabControl1";
      this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
      this.ultraTabControl1.Size = new System.Drawing.Size(200, 100);
      this.ultraTabControl1.TabIndex = 0;
      // 
      // ultraTabSharedControlsPage2
      // 
      this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 20);
      this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
      this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(196, 77);
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // frmCreateItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(1202, 553);
      this.Controls.Add(this.TabItem);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
      this.MaximizeBox = true;
      this.Name = "frmCreateItem";
      this.ShowInTaskbar = false;
      this.Text = "Item";
      this.Load += new System.EventHandler(this.frmCreateItem_Load);
      this.Controls.SetChildIndex(this.TabItem, 0);
      ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
      this.ultraTabPageControl1.ResumeLayout(false);
      this.spcGeneral.Panel1.ResumeLayout(false);
      this.spcGeneral.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spcGeneral)).EndInit();
      this.spcGeneral.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbBarcode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemlookupcode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtExtDescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSubDescription3)).EndInit();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtGProfitMargin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtGCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdMemberof)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtGPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkTaxable)).EndInit();
      this.ultraTabPageControl2.ResumeLayout(false);
      this.spcInv.Panel1.ResumeLayout(false);
      this.spcInv.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spcInv)).EndInit();
      this.spcInv.ResumeLayout(false);
      this.splitContainer7.Panel1.ResumeLayout(false);
      this.splitContainer7.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
      this.splitContainer7.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).EndInit();
      this.ultraGroupBox13.ResumeLayout(false);
      this.ultraGroupBox13.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCommited)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
      this.ultraGroupBox12.ResumeLayout(false);
      this.ultraGroupBox12.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastSold2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastOrdered2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastReceived2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDateCreated2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReplacementCost2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ultraGroupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtReorderPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRestockLevel)).EndInit();
      this.spcInventory.Panel1.ResumeLayout(false);
      this.spcInventory.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spcInventory)).EndInit();
      this.spcInventory.ResumeLayout(false);
    }
  }
}
