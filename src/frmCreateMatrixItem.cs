/*
 * Drives a card form for creating, editing, copying and browsing matrix items, backed by a Matrix
 * business object held in BO. InitRecord loads or initialises the record, then hands off to
 * InitRecordControl to wire the dimension controls, fill the combos and reset copied data, and
 * finally to AssignAdditionalLabel for custom captions. Three ctlDimension controls feed the
 * component grid and the quantity grid, whose InitializeRow handlers pick integer or decimal masks
 * per cell. Navigate works with the owning frmCreateItemList so stepping onto a non-matrix item
 * leaves this form blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
  public partial class frmCreateMatrixItem : frmBaseCard
  {
    #region Class-level Declarations

    /// <summary>
    /// Business object behind the form; InitRecord fills it through InitRec or Load, and
    /// InitRecordControl caches its Current record in _borMatrix.
    /// </summary>
    private RMSPOP.Forms.Matrix BO;

    private enumQuantityView _DisplayQtyView = enumQuantityView.Quantity;
    private int _RecordID;
    private bool blnDuplicate = false;
    private borMatrix _borMatrix;
    private RMSPOP.Forms.Dimensions _Dimensions;
    private DataTable _dtQuantityView;
    private RMSPOP.Forms.ClassComponents _ClassComponents;
    /// <summary>
    /// Selects how GrdQuantity_InitializeRow builds the key that matches a quantity cell to a class
    /// component (one, two or three dimension values).
    /// </summary>
    private enumDimensionCount _dimensionMode;
    /// <summary>
    /// Shared appearance that greys out both background and text when a control is disabled.
    /// </summary>
    private Infragistics.Win.Appearance _disabledAppearance;

    private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private UltraLabel ultraLabel15;
    private UltraTextEditor txtNotes;
    private UltraTextEditor txtDescription;
    private UltraTextEditor txtSupplier;
    private UltraTextEditor txtCategory;
    private UltraTextEditor txtDepartment;
    private UltraTextEditor txtLookupCode;
    private UltraLabel ultraLabel14;
    private UltraLabel ultraLabel13;
    private UltraLabel ultraLabel12;
    private UltraLabel ultraLabel11;
    private UltraLabel ultraLabel10;
    private UltraLabel ultraLabel22;
    private UltraLabel ultraLabel21;
    private UltraLabel ultraLabel20;
    private UltraLabel ultraLabel19;
    private UltraLabel ultraLabel18;
    private UltraLabel ultraLabel17;
    private UltraLabel ultraLabel16;
    private UltraLabel ultraLabel9;
    private UltraTabPageControl ultraTabPageControl2;
    private UltraLabel ultraLabel8;
    private UltraLabel ultraLabel6;
    private UltraButton btnFilter;
    private UltraButton btnRemove;
    private UltraButton btnAddItems;
    private UltraButton btnChooseColms;
    private UltraButton btnCreateComp;
    private UltraLabel ultraLabel7;
    private UltraLabel ultraLabel5;
    private UltraLabel ultraLabel4;
    private UltraLabel ultraLabel3;
    private UltraLabel ultraLabel2;
    private UltraLabel ultraLabel1;
    private UltraTabPageControl ultraTabPageControl3;
    private UltraGrid grdQuantity;
    private UltraComboEditor cmbQty3;
    private UltraComboEditor cmbQty2;
    private UltraComboEditor cmbQty1;
    private UltraComboEditor cmbDisplayQty;
    private UltraLabel ultraLabel24;
    private UltraLabel ultraLabel23;
    private ImageList imageList1;
    private UltraComboEditor cmbBarcode;
    private UltraNumericEditor txtCost;
    private UltraNumericEditor txtPrice;
    private UltraComboEditor cmbItemTax;
    private ctlDimension ctlDimension1;
    private ctlDimension ctlDimension2;
    private ctlDimension ctlDimension3;
    private UltraButton ultraButton1;
    private UltraGrid ultraGrid4;
    protected UltraTabControl tabMatrix;
    protected UltraTabPageControl ultraTabPageControl1;
    private Panel panel2;
    private Panel panel1;
    private SplitContainer splitContainer1;
    private UltraGrid grdCompItem;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tableLayoutPanel3;
    private UltraComboEditor txtSubDesc1;
    private UltraComboEditor txtDesc3;
    private UltraComboEditor txtSubDesc2;

    private System.ComponentModel.IContainer components = null;

    #region Public Properties

    /// <summary>
    /// ParentRecordID, RecordID and MatrixID all report the same stored _RecordID value.
    /// </summary>
    public override int ParentRecordID
    {
      get { return _RecordID; }
    }

    public override int RecordID
    {
      get { return _RecordID; }
    }

    public int MatrixID
    {
      get { return _RecordID; }
    }

    /// <summary>
    /// Exposes the form's Matrix business object to callers.
    /// </summary>
    public Matrix CBO
    {
      get { return BO; }
    }

    /// <summary>
    /// While true, InitRecord leaves the window title empty when it starts a new blank record;
    /// Navigate sets it depending on the item type it lands on.
    /// </summary>
    public bool NavigateOtherItemIsDifferentItemType = false;

    #endregion Public Properties

    protected UltraToolbarsManager ToolBar
    {
      get { return ultraTB; }
    }

    #endregion Class-level Declarations

    #region Constructors

    public frmCreateMatrixItem()
    {
      // InitializeComponent must run first because AssignLabel writes captions onto the controls
      // it creates.
      InitializeComponent();
      AssignLabel();
      BO = new RMSPOP.Forms.Matrix();

      // Combines the assembly name and the form's Name, for example
      // "Assembly.frmCreateMatrixItem", as the key the base form uses for this form.
      base.FormName = base.GetType().Assembly.GetName().Name + "." + this.Name;

      grdCompItem.AfterCellListCloseUp += grdCompItem_AfterCellListCloseUp;
      cmbQty1.SelectionChanged += cmbQty1_SelectionChanged;
      grdCompItem.InitializeRow += GrdCompItem_InitializeRow;
      grdQuantity.InitializeRow += GrdQuantity_InitializeRow;

      _disabledAppearance = new Infragistics.Win.Appearance
      {
        BackColorDisabled = System.Drawing.Color.Gray,
        ForeColorDisabled = System.Drawing.Color.Gray
      };
      SetPropertiesControl();
    }

    private void SetPropertiesControl()
    {
      this.MaximizeBox = true;
    }

    /// <summary>
    /// Turns the add and remove buttons on or off from the state of the dimension controls. Each
    /// later flag also needs every earlier one, so the result is true exactly when dimension 1 is
    /// set and valid.
    /// </summary>
    private void UpdateButtonsEnable()
    {
      bool autoValid1 = ctlDimension1.IsSetAndValid(enumDimensionCount.One);
      bool autoValid2 = autoValid1 && ctlDimension2.IsSetAndValid(enumDimensionCount.Two);
      bool autoValid3 = autoValid1 && autoValid2 && ctlDimension3.IsSetAndValid(enumDimensionCount.Three);
      bool enabled = autoValid1 || autoValid2 || autoValid3;

      btnAddItems.Enabled = enabled;
      btnRemove.Enabled = enabled;
    }

    /// <summary>
    /// Gives each editable cell of a quantity-view row an input mask. New mask editors are built
    /// for every row, and the first two columns, which hold the dimension labels, are skipped.
    /// </summary>
    private void GrdQuantity_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      UltraMaskedEdit maskedItemTransferQtyInteger = new UltraMaskedEdit()
      {
        InputMask = "-nnnnnnnnnnn",
        EditAs = EditAsType.UseSpecifiedMask
      };

      UltraMaskedEdit maskedItemTransferQtyNumeric = new UltraMaskedEdit()
      {
        InputMask = "-" + FormHelper.GetWindowSetting_NumberMask(false),
        EditAs = EditAsType.UseSpecifiedMask
      };

      var columnIndex = 0;
      var matchTester = string.Empty;
      var mappingSLU = new List<borClassComponent>();
      foreach (UltraGridCell cell in e.Row.Cells)
      {
        // Columns 0 and 1 are label columns and get only the blank prompt character set further
        // down.
        if (columnIndex > 1)
        {
          var key = cell.Column.Key;
          switch (_dimensionMode)
          {
            // One dimension: the row's Dimension1 text alone must equal a component's trimmed
            // Dimension1.
            case enumDimensionCount.One:
              matchTester = Convert.ToString(e.Row.Cells["Dimension1"].Value);
              mappingSLU = _ClassComponents.Where(d => d.Dimension1.ToString().Trim() == matchTester).ToList();
              break;
            // Two dimensions: the column key is the second value. A row "Red" under column "Large"
            // gives "Red Large", matched against Dimension1 + " " + Dimension2.
            case enumDimensionCount.Two:
              matchTester = Convert.ToString(e.Row.Cells["Dimension1"].Value) + " " + Convert.ToString(key);
              mappingSLU = _ClassComponents.Where(d => d.Dimension1 + " " + d.Dimension2 == Convert.ToString(matchTester).Trim()).ToList();
              break;
            // Three dimensions: rows carry Dimension1 and Dimension2, and the column key supplies
            // the third value, all joined by single spaces.
            case enumDimensionCount.Three:
              matchTester = Convert.ToString(e.Row.Cells["Dimension1"].Value) + " " + Convert.ToString(e.Row.Cells["Dimension2"].Value) + " " + Convert.ToString(key);
              mappingSLU = _ClassComponents.Where(d => d.Dimension1 + " " + d.Dimension2 + " " + d.Dimension3 == matchTester).ToList();
              break;
          }

          // Subtotal columns keep their default editor, but they still get the mask display mode
          // and prompt character.
          if (!cell.Column.Key.ToString().Contains("SubTotal"))
          {
            // Cloud SQL stores always take whole-number quantities here, whatever the matched
            // component says.
            if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.CloudSQL)
            {
              e.Row.Cells[cell.Column.Key].EditorComponent = maskedItemTransferQtyInteger;
            }
            else
            {
              // Otherwise the first matching component's IsWholeNumber flag decides. With no
              // match, the decimal mask is used.
              if ((mappingSLU.Count > 0 && mappingSLU != null) && mappingSLU[0].IsWholeNumber)
                e.Row.Cells[cell.Column.Key].EditorComponent = maskedItemTransferQtyInteger;
              else
                e.Row.Cells[cell.Column.Key].EditorComponent = maskedItemTransferQtyNumeric;
            }

          }
          e.Row.Cells[cell.Column.Key].Column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        }
        // A blank prompt character keeps unfilled mask positions from showing placeholder
        // characters in the grid.
        e.Row.Cells[cell.Column.Key].Column.PromptChar = ' ';
        columnIndex++;
      }
    }

    #endregion Constructors

    /// <summary>
    /// Masks the Quantity cell of each component row according to that row's IsWholeNumber value:
    /// integer-only if true, the window's decimal format otherwise.
    /// </summary>
    private void GrdCompItem_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      UltraMaskedEdit maskedFancyCost1 = new UltraMaskedEdit()
      {
        InputMask = "-nnnnnnnnnnn",
        EditAs = EditAsType.UseSpecifiedMask
      };

      UltraMaskedEdit maskedFancyCost2 = new UltraMaskedEdit()
      {
        InputMask = "-" + FormHelper.GetWindowSetting_NumberMask(false),
        EditAs = EditAsType.UseSpecifiedMask
      };
      if (Convert.ToBoolean(e.Row.Cells["IsWholeNumber"].Value))
        e.Row.Cells["Quantity"].EditorComponent = maskedFancyCost1;
      else
        e.Row.Cells["Quantity"].EditorComponent = maskedFancyCost2;

      e.Row.Cells["Quantity"].Column.PromptChar = ' ';
    }

    private void cmbQty1_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
      }
      catch
      {
      }
    }

    /// <summary>
    /// After the Department drop-down closes, resets the row's Category to 0 and loads a new
    /// category list built from the selected department index, so a category from the old
    /// department cannot stay selected. Any exception is passed to GlobalRMS.HandleError.
    /// </summary>
    private void grdCompItem_AfterCellListCloseUp(object sender, CellEventArgs e)
    {
      try
      {
        if ((string)grdCompItem.ActiveCell.Column.Key == "Department")
        {
          int index = e.Cell.Column.ValueList.SelectedItemIndex;
          ((UltraGridBase)grdCompItem).Rows[((UltraGridBase)grdCompItem).ActiveRow.Index].Cells["Category"].Value = 0;
          ((UltraGridBase)grdCompItem).Rows[((UltraGridBase)grdCompItem).ActiveRow.Index].Cells["Category"].ValueList = this.FillCategoryList(index);
        }
      }
      catch (Exception ex)
      {
        GlobalRMS.HandleError(ex.Message);
      }
    }

    /// <summary>
    /// Applies localized captions to the tabs, whose keys are "General", "CompItem" and "QtyView",
    /// and to the labels and buttons. Sub-description captions set here may later be replaced by
    /// AssignAdditionalLabel.
    /// </summary>
    private void AssignLabel()
    {
      this.tabMatrix.Tabs["General"].Text = AppResource.LBL_GENERAL;
      this.tabMatrix.Tabs["CompItem"].Text = AppResource.TAB_COMPO_ITEM;
      this.tabMatrix.Tabs["QtyView"].Text = AppResource.LBL_QUANTITY + " " + AppResource.ATN_View;

      this.ultraLabel9.Text = AppResource.LBL_MATR_LOOKUP_CODE + ":";
      this.ultraLabel10.Text = AppResource.LBL_DESCRIPTION + ":";
      this.ultraLabel11.Text = AppResource.LBL_SUB_DESC_1 + ":";
      this.ultraLabel12.Text = AppResource.LBL_SUB_DESC_2 + ":";
      this.ultraLabel13.Text = AppResource.LBL_SUB_DESC_3 + ":";
      this.ultraLabel14.Text = AppResource.CUST_LBL_NOTES + ":";
      this.ultraLabel15.Text = AppResource.LBL_NOTE_FOR_MATRIX;
      this.ultraLabel16.Text = AppResource.MASK_DEPARTMENT + ":";
      this.ultraLabel17.Text = AppResource.LBL_CATEGORY + ":";
      this.ultraLabel18.Text = AppResource.LOTMATRIX_TAX + ":";
      this.ultraLabel19.Text = AppResource.COL_CAP_PRICE + ":";
      this.ultraLabel20.Text = AppResource.ITEMPRICE_LBL_COST + ":";
      this.ultraLabel21.Text = AppResource.ITEMPRICE_LBL_SUPPLIER + ":";
      this.ultraLabel22.Text = AppResource.ITEM_BARCODE_CAPTION + ":";

      this.ultraLabel1.Text = AppResource.LBL_SELECT_DIM_AND_ATTR;
      this.ultraLabel2.Text = AppResource.LBL_DIM_COMP_ITEM;
      this.ultraLabel3.Text = AppResource.LBL_DIMENSION + " &1";
      this.ultraLabel4.Text = AppResource.LBL_DIMENSION + " &2";
      this.ultraLabel5.Text = AppResource.LBL_DIMENSION + " &3";
      this.btnCreateComp.Text = AppResource.CMD_CREATE_COMPO;
      this.ultraLabel7.Text = AppResource.LBL_COMPO_ITEMS;
      this.btnAddItems.Text = AppResource.MNU_REC_ADD + " " + AppResource.INVOICES_TAB_CAPTION2;
      this.btnRemove.Text = AppResource.TXT_ACTION_REMOVE;
      this.btnChooseColms.Text = AppResource.BTN_CHOOSE_COLS;
      this.btnFilter.Text = AppResource.LBL_FILTER + "...";

      this.ultraLabel23.Text = AppResource.LBL_SELECT_QTY_VALUES;
      this.ultraLabel24.Text = AppResource.LBL_DISPLAY_THESE_QTYS + ":";
    }

    /// <summary>
    /// Replaces the three sub-description labels with store-defined captions. A row with Style 16,
    /// 17 or 18 targets sub-description 1, 2 or 3. An empty caption falls back to a fixed English
    /// text rather than the localized one.
    /// </summary>
    private void AssignAdditionalLabel()
    {
      System.Data.DataTable dtCustomCaption = new System.Data.DataTable();
      dtCustomCaption = borRmsItem.GetCustomCaption();
      for (int j = 0; j < dtCustomCaption.Rows.Count; j++)
      {
        string strCustomCol = string.Empty;
        int intStyle = 0;
        intStyle = Convert.ToInt32(dtCustomCaption.Rows[j]["Style"]);
        strCustomCol = Convert.ToString(dtCustomCaption.Rows[j]["Caption"]);
        if (intStyle == 16)
          ultraLabel11.Text = strCustomCol == "" ? "Sub Description 1" : strCustomCol;
        if (intStyle == 17)
          ultraLabel12.Text = strCustomCol == "" ? "Sub Description 2" : strCustomCol;
        if (intStyle == 18)
          ultraLabel13.Text = strCustomCol == "" ? "Sub Description 3" : strCustomCol;
      }
    }

    #region Overrides

    /// <summary>
    /// Moves to the previous or next item as chosen by the owning frmCreateItemList, which must be
    /// the owner for the cast to work. A null result means there is nowhere to go.
    /// </summary>
    protected override void Navigate(int action)
    {
      NavigateOtherItemIsDifferentItemType = true;
      DataRowView navigatedItemID = ((frmCreateItemList)Owner).GetNavigatedItem(action);

      if (navigatedItemID == null)
        return;

      int intRecordID = Convert.ToInt32(navigatedItemID.Row["ItemID"]);
      ItemType? ingItemType = (ItemType)Convert.ToInt32(navigatedItemID.Row["ItemType"]);

      // A non-matrix item cannot be shown here. The owner navigates to it instead, this form
      // resets to a blank Add record, and the HOME ribbon keeps only the NAV and EXIT groups
      // visible.
      if (ingItemType != ItemType.MatrixItem)
      {
        NavigateOtherItemIsDifferentItemType = true;
        ((frmCreateItemList)Owner).Navigate(action, 0, 0);
        InitRecord(CardFormAction.Add, 0);

        for (int jj = 0; jj < ultraTB.Ribbon.Tabs["HOME"].Groups.Count; jj++)
        {
          if (ultraTB.Ribbon.Tabs["HOME"].Groups[jj] != ultraTB.Ribbon.Tabs["HOME"].Groups["NAV"] && ultraTB.Ribbon.Tabs["HOME"].Groups[jj] != ultraTB.Ribbon.Tabs["HOME"].Groups["EXIT"])
          {
            ultraTB.Ribbon.Tabs["HOME"].Groups[jj].Visible = false;
          }
          else
            ultraTB.Ribbon.Tabs["HOME"].Groups[jj].Visible = true;

        }
      }
      else
      {
        // Matrix item: clear the flag so the title is set normally, and let the shared navigator
        // load it into this form.
        NavigateOtherItemIsDifferentItemType = false;

        Navigator.Navigate(action, this);
      }
    }

    protected override bool InitForm(bool readOnly)
    {
      base.InitForm(readOnly);

      // A read-only card gets no taskbar button; an editable one does.
      this.ShowInTaskbar = !readOnly;

      base._toolBar.Tools["REFRESH"].SharedProps.Visible = false;

      return true;
    }

    /// <summary>
    /// Loads the record for the given action. Add with ID 0 starts a new matrix. Add with a
    /// non-zero ID loads that matrix as a copy source, and InitRecordControl then strips its
    /// identity. Any other action loads the ID and titles the window with the item's description
    /// and lookup code.
    /// </summary>
    protected override bool InitRecord(CardFormAction action, int ID)
    {
      bool valid;

      if (action == CardFormAction.Add)
      {
        if (ID == 0)
        {
          valid = BO.InitRec();
          if (!NavigateOtherItemIsDifferentItemType)
          {
            this.Text = AppResource.MATRIXITEM_HEADER;
          }
          else
            this.Text = string.Empty;
        }
        else
        {
          valid = BO.Load(ID);
        }
      }
      else
      {
        valid = BO.Load(ID);
        this.Text = string.Format(AppResource.LBL_MATRIX_HEADER_EDIT, BO.Current.Item.Description, BO.Current.Item.ItemLookupCode);
      }

      // If the business object fails to initialise or load, stop before the base form and the
      // controls are touched.
      if (!valid)
        return false;

      base.InitRecord(action, ID);
      InitRecordControl();
      // Runs after InitRecordControl so the store's custom captions win over the default
      // sub-description labels.
      AssignAdditionalLabel();
      return true;
    }

    protected override void InitRecordControl()
    {
      // SPO-997
      btnCreateComp.Enabled = ApplicationSession.Configuration.StoreType != StoreDatabaseType.CloudSQL;

      ctlDimension1.DimensionCount = enumDimensionCount.One;
      ctlDimension2.DimensionCount = enumDimensionCount.Two;
      ctlDimension3.DimensionCount = enumDimensionCount.Three;
      ctlDimension1.DimensionAdded += UpdateButtonsEnableAndDimensions;
      ctlDimension1.DimensionDeleted += ctlDimension1_DimensionDeleted;
      ctlDimension2.DimensionAdded += UpdateButtonsEnableAndDimensions;
      ctlDimension2.DimensionDeleted += ctlDimension2_DimensionDeleted;
      ctlDimension3.DimensionAdded += UpdateButtonsEnableAndDimensions;
      ctlDimension3.DimensionDeleted += ctlDimension3_DimensionDeleted;

      ctlDimension1.Grid.AfterCellUpdate += Grid_AfterCellUpdate1;
      ctlDimension2.Grid.AfterCellUpdate += Grid_AfterCellUpdate2;
      ctlDimension3.Grid.AfterCellUpdate += Grid_AfterCellUpdate3;
      txtDepartment.ReadOnly = true;
      txtCategory.ReadOnly = true;
      txtSupplier.ReadOnly = true;

      this.tabMatrix.Tabs["General"].Selected = true;

      // The validation callback goes on the cached current record, so results for this record come
      // back to the form.
      _borMatrix = BO.Current;
      _borMatrix.ValidationResult = _borMatrix_ValidationResult;
      ComboHelper.FillCombo(cmbItemTax, PreviewData.ItemTax(), "Description");
      ComboHelper.FillCombo(cmbBarcode, PreviewData.BarcodeType, "Description", 0);

      if (this.Action == CardFormAction.Add)
      {
        // A copied matrix keeps its descriptive data but loses its ID, lookup code, HQID,
        // components, dimensions and titles, so saving creates a new matrix instead of overwriting
        // the source.
        if (_borMatrix.Item.ID != 0)
        {
          _borMatrix.Item.ID = 0;
          _borMatrix.Item.ItemLookupCode = "";
          _borMatrix.Item.HQID = 0;
          _borMatrix.ClassComponents = new RMSPOP.Forms.ClassComponents();
          _borMatrix.Dimensions = new RMSPOP.Forms.Dimensions();
          _borMatrix.Title1 = "";
          _borMatrix.Title2 = "";
          _borMatrix.Title3 = "";
        }
      }

      // The store setting decides whether the sub-description boxes suggest earlier entries.
      // LoadSubDescriptions returns lists keyed by short numbers 1 to 3, one per box. If it
      // returns null, the boxes keep their drop-down style but get no list.
      if (((SessionRMS)Global.Session).Store.Item_ShowPreviouslyDefinedItemSubDescriptions)
      {
        txtSubDesc1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        txtSubDesc2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        txtDesc3.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        txtSubDesc1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
        txtSubDesc2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
        txtDesc3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;

        var subDescriptions = Item.LoadSubDescriptions();
        if (subDescriptions != null)
        {
          txtSubDesc1.DataSource = subDescriptions[(short)1];
          txtSubDesc2.DataSource = subDescriptions[(short)2];
          txtDesc3.DataSource = subDescriptions[(short)3];
        }
      }
      else
      {
        txtSubDesc1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
        txtSubDesc2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
        txtDesc3.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
        txtSubDesc1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
        txtSubDesc2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
        txtDesc3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
      }

      SetDetails();
    }

    /// <summary>
    /// Runs when any dimension control adds a value: it re-checks the add and remove buttons, then
    /// calls UpdateDeleted(0) on the form's Dimensions collection.
    /// </summary>
    private void UpdateButtonsEnableAndDimensions()
    {
      UpdateButtonsEnable();
      _Dimensions.UpdateDeleted(0);
    }



    #endregion Overrides
  }
}
