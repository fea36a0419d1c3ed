/*
 * Declares the state that the matrix card's save works on, and builds the card's three tabs of
 * controls. The item lists, the disposition table, the database target and the class item are only
 * declared and initialised here. The save itself and the event handlers wired up in
 * InitializeComponent are not in this part of the class. The tabs carry the keys General, CompItem
 * and QtyView.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Core.Shared.Contracts.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace MELDADEX.POP
{
  public partial class frmCreateMatrixItem : frmBaseCard
  {
    #region Variables of SaveMatrixItem

    /// <summary>The matrix's items to save, and the items it had when it was read.</summary>
    private System.Collections.Generic.List<MELDADEX.RMSPOP.Forms.borRmsItem> items = new System.Collections.Generic.List<MELDADEX.RMSPOP.Forms.borRmsItem>();
    private System.Collections.Generic.List<MELDADEX.RMSPOP.Forms.borRmsItem> oldItems = new System.Collections.Generic.List<MELDADEX.RMSPOP.Forms.borRmsItem>();
    /// <summary>What becomes of an item, by its disposition code: "UPDATE", "DELETE" or another word.</summary>
    private System.Collections.Hashtable dispositions = new System.Collections.Hashtable();
    /// <summary>Where the items are saved (a connection string, connection or transaction) and the matrix class they belong to.</summary>
    private object _database;
    private object _selectedClassItem;
    /// <summary>The operation's transaction, flagged for rollback when the save fails.</summary>
    private MELDADEX.APP.Core.borApplicationTransaction _applicationTransactionData;

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates the matrix card's controls: the General tab (codes, descriptions, department,
    /// category, supplier, tax, price, cost, barcode and notes), the component-item tab (the three
    /// dimensions above, the component items and their buttons below) and the quantity-view tab.
    /// AssignLabel gives the labels and tabs their texts afterwards.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tabMatrix = new UltraTabControl();
      this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
      this.ultraTabPageControl1 = new UltraTabPageControl();
      this.ultraTabPageControl2 = new UltraTabPageControl();
      this.ultraTabPageControl3 = new UltraTabPageControl();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.tableLayoutPanel2 = new TableLayoutPanel();
      this.tableLayoutPanel3 = new TableLayoutPanel();
      this.splitContainer1 = new SplitContainer();
      this.panel1 = new Panel();
      this.panel2 = new Panel();
      this.imageList1 = new ImageList(this.components);
      this.txtLookupCode = new UltraTextEditor();
      this.txtDescription = new UltraTextEditor();
      this.txtSubDesc1 = new UltraComboEditor();
      this.txtSubDesc2 = new UltraComboEditor();
      this.txtDesc3 = new UltraComboEditor();
      this.txtNotes = new UltraTextEditor();
      this.txtDepartment = new UltraTextEditor();
      this.txtCategory = new UltraTextEditor();
      this.txtSupplier = new UltraTextEditor();
      this.cmbItemTax = new UltraComboEditor();
      this.txtPrice = new UltraNumericEditor();
      this.txtCost = new UltraNumericEditor();
      this.cmbBarcode = new UltraComboEditor();
      this.ctlDimension1 = new ctlDimension();
      this.ctlDimension2 = new ctlDimension();
      this.ctlDimension3 = new ctlDimension();
      this.grdCompItem = new UltraGrid();
      this.grdQuantity = new UltraGrid();
      this.ultraGrid4 = new UltraGrid();
      this.btnCreateComp = new UltraButton();
      this.btnAddItems = new UltraButton();
      this.btnRemove = new UltraButton();
      this.btnFilter = new UltraButton();
      this.btnChooseColms = new UltraButton();
      this.ultraButton1 = new UltraButton();
      this.cmbDisplayQty = new UltraComboEditor();
      this.cmbQty1 = new UltraComboEditor();
      this.cmbQty2 = new UltraComboEditor();
      this.cmbQty3 = new UltraComboEditor();
      this.ultraLabel1 = new UltraLabel();
      this.ultraLabel2 = new UltraLabel();
      this.ultraLabel3 = new UltraLabel();
      this.ultraLabel4 = new UltraLabel();
      this.ultraLabel5 = new UltraLabel();
      this.ultraLabel6 = new UltraLabel();
      this.ultraLabel7 = new UltraLabel();
      this.ultraLabel8 = new UltraLabel();
      this.ultraLabel9 = new UltraLabel();
      this.ultraLabel10 = new UltraLabel();
      this.ultraLabel11 = new UltraLabel();
      this.ultraLabel12 = new UltraLabel();
      this.ultraLabel13 = new UltraLabel();
      this.ultraLabel14 = new UltraLabel();
      this.ultraLabel15 = new UltraLabel();
      this.ultraLabel16 = new UltraLabel();
      this.ultraLabel17 = new UltraLabel();
      this.ultraLabel18 = new UltraLabel();
      this.ultraLabel19 = new UltraLabel();
      this.ultraLabel20 = new UltraLabel();
      this.ultraLabel21 = new UltraLabel();
      this.ultraLabel22 = new UltraLabel();
      this.ultraLabel23 = new UltraLabel();
      this.ultraLabel24 = new UltraLabel();
      this.SuspendLayout();

      // 
      // tableLayoutPanel1: the General tab, label and editor pairs in two columns
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 9;
      for (int i = 0; i < 6; i++)
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel9, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.txtLookupCode, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel16, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.txtDepartment, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel10, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel17, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.txtCategory, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel11, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.txtSubDesc1, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel21, 2, 2);
      this.tableLayoutPanel1.Controls.Add(this.txtSupplier, 3, 2);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel12, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.txtSubDesc2, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel18, 2, 3);
      this.tableLayoutPanel1.Controls.Add(this.cmbItemTax, 3, 3);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel13, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.txtDesc3, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel19, 2, 4);
      this.tableLayoutPanel1.Controls.Add(this.txtPrice, 3, 4);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel22, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.cmbBarcode, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel20, 2, 5);
      this.tableLayoutPanel1.Controls.Add(this.txtCost, 3, 5);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel14, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.txtNotes, 1, 6);
      this.tableLayoutPanel1.SetColumnSpan(this.txtNotes, 3);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel15, 0, 7);
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel15, 4);
      foreach (Control l_Ctl in new Control[] { this.txtLookupCode, this.txtDescription, this.txtSubDesc1, this.txtSubDesc2, this.txtDesc3,
        this.cmbBarcode, this.txtDepartment, this.txtCategory, this.txtSupplier, this.cmbItemTax, this.txtPrice, this.txtCost, this.txtNotes, this.ultraLabel15 })
        l_Ctl.Dock = DockStyle.Fill;
      this.txtLookupCode.Name = "txtLookupCode";
      this.txtLookupCode.MaxLength = 25;
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.MaxLength = 30;
      this.txtSubDesc1.Name = "txtSubDesc1";
      this.txtSubDesc2.Name = "txtSubDesc2";
      this.txtDesc3.Name = "txtDesc3";
      this.txtNotes.Name = "txtNotes";
      this.txtNotes.Multiline = true;
      this.txtDepartment.Name = "txtDepartment";
      this.txtDepartment.ReadOnly = true;
      this.txtDepartment.ButtonsRight.Add(new EditorButton("delete"));
      this.txtDepartment.ButtonsRight.Add(new EditorButton("lookup"));
      this.txtDepartment.EditorButtonClick += new EditorButtonEventHandler(this.txtDepartment_EditorButtonClick);
      this.txtCategory.Name = "txtCategory";
      this.txtCategory.ReadOnly = true;
      this.txtCategory.ButtonsRight.Add(new EditorButton("delete"));
      this.txtCategory.ButtonsRight.Add(new EditorButton("lookup"));
      this.txtCategory.EditorButtonClick += new EditorButtonEventHandler(this.txtCategory_EditorButtonClick);
      this.txtSupplier.Name = "txtSupplier";
      this.txtSupplier.ReadOnly = true;
      this.txtSupplier.ButtonsRight.Add(new EditorButton("delete"));
      this.txtSupplier.ButtonsRight.Add(new EditorButton("lookup"));
      this.txtSupplier.EditorButtonClick += new EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
      this.cmbItemTax.Name = "cmbItemTax";
      this.txtPrice.Name = "txtPrice";
      this.txtPrice.NumericType = NumericType.Decimal;
      this.txtCost.Name = "txtCost";
      this.txtCost.NumericType = NumericType.Decimal;
      this.cmbBarcode.Name = "cmbBarcode";
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel13.Name = "ultraLabel13";
      this.ultraLabel14.Name = "ultraLabel14";
      this.ultraLabel15.Name = "ultraLabel15";
      this.ultraLabel16.Name = "ultraLabel16";
      this.ultraLabel17.Name = "ultraLabel17";
      this.ultraLabel18.Name = "ultraLabel18";
      this.ultraLabel19.Name = "ultraLabel19";
      this.ultraLabel20.Name = "ultraLabel20";
      this.ultraLabel21.Name = "ultraLabel21";
      this.ultraLabel22.Name = "ultraLabel22";
      this.ultraTabPageControl1.Controls.Add(this.tableLayoutPanel1);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";

      // 
      // tableLayoutPanel2: the three dimensions, each under its label
      // 
      this.tableLayoutPanel2.ColumnCount = 3;
      for (int i = 0; i < 3; i++)
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
      this.tableLayoutPanel2.RowCount = 3;
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel2.Dock = DockStyle.Fill;
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel1, 0, 0);
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel1, 3);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel3, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel4, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel5, 2, 1);
      this.tableLayoutPanel2.Controls.Add(this.ctlDimension1, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.ctlDimension2, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.ctlDimension3, 2, 2);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Dock = DockStyle.Fill;
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel5.Name = "ultraLabel5";
      this.ctlDimension1.Name = "ctlDimension1";
      this.ctlDimension1.Dock = DockStyle.Fill;
      this.ctlDimension1.DimensionCount = enumDimensionCount.One;
      this.ctlDimension2.Name = "ctlDimension2";
      this.ctlDimension2.Dock = DockStyle.Fill;
      this.ctlDimension2.DimensionCount = enumDimensionCount.Two;
      this.ctlDimension3.Name = "ctlDimension3";
      this.ctlDimension3.Dock = DockStyle.Fill;
      this.ctlDimension3.DimensionCount = enumDimensionCount.Three;
      this.panel1.Controls.Add(this.tableLayoutPanel2);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Name = "panel1";

      // 
      // panel2: the component items' caption and buttons
      // 
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Dock = DockStyle.Top;
      this.ultraLabel2.Height = 20;
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Dock = DockStyle.Top;
      this.ultraLabel7.Height = 20;
      this.tableLayoutPanel3.ColumnCount = 6;
      for (int i = 0; i < 5; i++)
        this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
      this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel3.RowCount = 1;
      this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel3.Dock = DockStyle.Top;
      this.tableLayoutPanel3.Height = 30;
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.Controls.Add(this.btnCreateComp, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnAddItems, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnRemove, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnFilter, 3, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnChooseColms, 4, 0);
      foreach (UltraButton l_Btn in new[] { this.btnCreateComp, this.btnAddItems, this.btnRemove, this.btnFilter, this.btnChooseColms })
        l_Btn.Dock = DockStyle.Fill;
      this.btnCreateComp.Name = "btnCreateComp";
      this.btnCreateComp.Click += new EventHandler(this.btnCreateComp_Click);
      this.btnAddItems.Name = "btnAddItems";
      this.btnAddItems.Click += new EventHandler(this.btnAddItems_Click);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
      this.btnFilter.Name = "btnFilter";
      this.btnFilter.Click += new EventHandler(this.btnFilter_Click);
      this.btnChooseColms.Name = "btnChooseColms";
      this.btnChooseColms.Click += new EventHandler(this.btnChooseColms_Click);
      this.grdCompItem.Name = "grdCompItem";
      this.grdCompItem.Dock = DockStyle.Fill;
      this.panel2.Controls.Add(this.grdCompItem);
      this.panel2.Controls.Add(this.tableLayoutPanel3);
      this.panel2.Controls.Add(this.ultraLabel7);
      this.panel2.Controls.Add(this.ultraLabel2);
      this.panel2.Dock = DockStyle.Fill;
      this.panel2.Name = "panel2";

      // 
      // splitContainer1: dimensions above, component items below
      // 
      this.splitContainer1.Dock = DockStyle.Fill;
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.panel1);
      this.splitContainer1.Panel2.Controls.Add(this.panel2);
      this.ultraTabPageControl2.Controls.Add(this.splitContainer1);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";

      // 
      // ultraTabPageControl3: the quantity view
      // 
      this.ultraLabel23.Name = "ultraLabel23";
      this.ultraLabel23.Location = new System.Drawing.Point(8, 10);
      this.ultraLabel23.Size = new System.Drawing.Size(300, 18);
      this.ultraLabel24.Name = "ultraLabel24";
      this.ultraLabel24.Location = new System.Drawing.Point(8, 36);
      this.ultraLabel24.Size = new System.Drawing.Size(170, 18);
      this.cmbDisplayQty.Name = "cmbDisplayQty";
      this.cmbDisplayQty.Location = new System.Drawing.Point(180, 33);
      this.cmbDisplayQty.Size = new System.Drawing.Size(160, 21);
      this.cmbDisplayQty.SelectionChanged += new EventHandler(this.cmbDisplayQty_SelectionChanged);
      this.cmbQty1.Name = "cmbQty1";
      this.cmbQty1.Location = new System.Drawing.Point(350, 33);
      this.cmbQty1.Size = new System.Drawing.Size(140, 21);
      this.cmbQty2.Name = "cmbQty2";
      this.cmbQty2.Location = new System.Drawing.Point(500, 33);
      this.cmbQty2.Size = new System.Drawing.Size(140, 21);
      this.cmbQty3.Name = "cmbQty3";
      this.cmbQty3.Location = new System.Drawing.Point(650, 33);
      this.cmbQty3.Size = new System.Drawing.Size(140, 21);
      this.grdQuantity.Name = "grdQuantity";
      this.grdQuantity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.grdQuantity.Location = new System.Drawing.Point(8, 64);
      this.grdQuantity.Size = new System.Drawing.Size(900, 360);
      this.ultraTabPageControl3.Controls.Add(this.grdQuantity);
      this.ultraTabPageControl3.Controls.Add(this.cmbQty3);
      this.ultraTabPageControl3.Controls.Add(this.cmbQty2);
      this.ultraTabPageControl3.Controls.Add(this.cmbQty1);
      this.ultraTabPageControl3.Controls.Add(this.cmbDisplayQty);
      this.ultraTabPageControl3.Controls.Add(this.ultraLabel24);
      this.ultraTabPageControl3.Controls.Add(this.ultraLabel23);
      this.ultraTabPageControl3.Name = "ultraTabPageControl3";

      // 
      // tabMatrix
      // 
      UltraTab l_TabGeneral = new UltraTab();
      l_TabGeneral.Key = "General";
      l_TabGeneral.TabPage = this.ultraTabPageControl1;
      l_TabGeneral.Text = "&General";
      UltraTab l_TabComp = new UltraTab();
      l_TabComp.Key = "CompItem";
      l_TabComp.TabPage = this.ultraTabPageControl2;
      l_TabComp.Text = "&Component Items";
      UltraTab l_TabQty = new UltraTab();
      l_TabQty.Key = "QtyView";
      l_TabQty.TabPage = this.ultraTabPageControl3;
      l_TabQty.Text = "&Quantity View";
      this.tabMatrix.Controls.Add(this.ultraTabSharedControlsPage1);
      this.tabMatrix.Controls.Add(this.ultraTabPageControl1);
      this.tabMatrix.Controls.Add(this.ultraTabPageControl2);
      this.tabMatrix.Controls.Add(this.ultraTabPageControl3);
      this.tabMatrix.Dock = DockStyle.Fill;
      this.tabMatrix.Name = "tabMatrix";
      this.tabMatrix.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.tabMatrix.Tabs.AddRange(new UltraTab[] { l_TabGeneral, l_TabComp, l_TabQty });
      this.tabMatrix.SelectedTabChanged += new SelectedTabChangedEventHandler(this.tabMatrix_SelectedTabChanged);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";

      // 
      // frmCreateMatrixItem
      // 
      this.ClientSize = new System.Drawing.Size(940, 560);
      this.Controls.Add(this.tabMatrix);
      this.Controls.SetChildIndex(this.tabMatrix, 0);
      this.Name = "frmCreateMatrixItem";
      this.Text = "Matrix Item";
      this.Load += new EventHandler(this.frmCreateMatrixItem_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
