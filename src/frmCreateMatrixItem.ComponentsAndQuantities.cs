/*
 * Builds the component-item side of the matrix-item card. It gathers the three dimension
 * definitions from the dimension controls and opens a dialog that generates component items. It
 * merges those items into the matrix's component list and binds them to the component grid. From
 * the non-deleted components it builds a pivoted quantity table whose rows are Dimension1 values
 * (or Dimension1/Dimension2 pairs) and whose columns are Dimension2 or Dimension3 values. Edits in
 * that table are written back to the matching components while a SubTotal column is kept up to
 * date. _Dimensions, _dimensionMode, _ClassComponents and _DisplayQtyView are shared state: one
 * step sets them and later steps read them, so AddComponent has to run before the grid formatting
 * and quantity methods use _Dimensions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;   
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmCreateMatrixItem : frmBaseCard
    {
        /********************************************Methods*****************************************/
        #region Private Method

        private void InitQuantityTable()
        {
            // Reset to an empty table on every call; when there are no components the method stops
            // here and grdQuantity keeps whatever data source it had before.
            _dtQuantityView = new DataTable();

            if (_ClassComponents.Count > 0)
            {
                // SingleOrDefault returns null when no live dimension has that count and throws
                // when more than one does; both results are dereferenced below without a check, so
                // _Dimensions must hold exactly one live entry per count, as AddComponent builds
                // it.
                borDimension borDimension2 = _Dimensions.SingleOrDefault(dim => dim.DimensionCount == enumDimensionCount.Two && dim.Deleted == 0);
                borDimension borDimension3 = _Dimensions.SingleOrDefault(dim => dim.DimensionCount == enumDimensionCount.Three && dim.Deleted == 0);

                //////////////////Generate the Qunatity Grid///////////////
                //No Dimensions->Dimension 1 grid
                //One Dimension->Dimension 1 and Dimension 2
                //Two Dimensions->Dimension1,Dimension2 and Dimension3
                if (borDimension3.DimensionAttributes.NonDeletedCount == 0)
                {
                    // Without a third dimension each row is keyed by Dimension1 alone: grouping
                    // and selecting the key yields one anonymous object per distinct Dimension1,
                    // which ToDataTable turns into a single "Dimension1" column.
                    var items = (from c1 in _ClassComponents.Where(c1 => c1.Deleted == 0) group c1.ItemLookupCode by new { c1.Dimension1 } into g select g.Key).Distinct();
                    _dtQuantityView = ToDataTable(items.ToList());
                    // The empty Dimension2 column gives this table the same leading columns as the
                    // two-key table built in the else branch.
                    _dtQuantityView.Columns.Add("Dimension2");
                }
                else
                {
                    // With a third dimension each row is a distinct (Dimension1, Dimension2) pair;
                    // for example, components Red/S/Cotton, Red/S/Wool and Red/M/Cotton give two
                    // rows, Red/S and Red/M.
                    var items = (from c1 in _ClassComponents.Where(c1 => c1.Deleted == 0) group c1.ItemLookupCode by new { c1.Dimension1, c1.Dimension2 } into g select g.Key).Distinct();
                    _dtQuantityView = ToDataTable(items.ToList());
                }

                //Add Columns
                if (borDimension3.DimensionAttributes.NonDeletedCount == 0)
                {
                    // The mode depends on which dimensions have non-deleted attributes; if only
                    // the first has any, the table gets a single Quantity column.
                    if (borDimension2.DimensionAttributes.NonDeletedCount == 0)
                    {
                        _dimensionMode = enumDimensionCount.One;
                        _dtQuantityView.Columns.Add("Quantity");
                    }
                    else
                    {
                        _dimensionMode = enumDimensionCount.Two;

                        // In Two mode each distinct Dimension2 of the live components becomes a
                        // value column; a null or empty value gets the column name "(none)", which
                        // grdQuantity_AfterCellUpdate maps back to "" when it matches components.
                        var Dim2 = (from c in _ClassComponents.Where(c => c.Deleted == 0) select c.Dimension2).Distinct();

                        foreach (var dim2 in Dim2)
                        {
                            if (dim2 != string.Empty && dim2 != null)
                                _dtQuantityView.Columns.Add(dim2);
                            else
                                _dtQuantityView.Columns.Add("(none)");
                        }
                    }
                }
                else
                {
                    _dimensionMode = enumDimensionCount.Three;

                    // Three mode works the same way with Dimension3, so in the example above the
                    // rows Red/S and Red/M get the columns Cotton and Wool.
                    var Dim3 = (from c in _ClassComponents.Where(c => c.Deleted == 0) select c.Dimension3).Distinct();
                    foreach (var dim3 in Dim3)
                    {
                        if (dim3 != string.Empty && dim3 != null)
                            _dtQuantityView.Columns.Add(dim3);
                        else
                            _dtQuantityView.Columns.Add("(none)");
                    }

                }

                // SubTotal is added after all value columns, so it is always the last column.
                _dtQuantityView.Columns.Add("SubTotal");

                // Runs once every column exists and before the table is bound to grdQuantity.
                AssignComponentItemsQuantityTodimension();

                grdQuantity.DataSource = _dtQuantityView;
                grdQuantity.Refresh();
            }
        }

        /// <summary>
        /// Creates one column per public instance property of T, typed as that property, and one
        /// row per item, so an empty list gives the columns but no rows. Any exception is passed to
        /// GlobalRMS.HandleError as a message, and the table is returned as far as it was filled.
        /// </summary>
        private DataTable ToDataTable<T>(List<T> items)
        {
            var dataTable = new DataTable();
            PropertyInfo[] infos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            try
            {
                foreach (PropertyInfo info in infos)
                {
                    dataTable.Columns.Add(info.Name, info.PropertyType);
                }

                foreach (T item in items)
                {
                    var values = new object[infos.Length];
                    for (int i = 0; i < infos.Length; i++)
                    {
                        // Each value is stored as its Convert.ToString form, so a null property
                        // value becomes an empty string rather than DBNull.
                        values[i] = Convert.ToString(infos[i].GetValue(item, null));
                    }
                    dataTable.Rows.Add(values);
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return dataTable;
        }


        #endregion

        /// <summary>
        /// The editor button on the Dimension 1 box opens the dimension set.
        /// </summary>
        private void txtDimension1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenDimensionSet();
        }

        /// <summary>
        /// Validates the three controls in order and stops at the first failure, so later controls
        /// are not checked once one fails.
        /// </summary>
        private bool ValidateDimensions()
        {
            if (!ctlDimension1.ValidateDimension(enumDimensionCount.One)) return false;
            if (!ctlDimension2.ValidateDimension(enumDimensionCount.Two)) return false;
            if (!ctlDimension3.ValidateDimension(enumDimensionCount.Three)) return false;
            return true;
        }

        /// <summary>
        /// Always returns true, so CreateComponents always goes on to rebuild the quantity table
        /// after the dialog closes.
        /// </summary>
        private bool CreateComponentItems()
        {
            AddComponent();
            ShowCreateCompItem();
            return true;
        }

        /// <summary>
        /// Rebuilds _Dimensions from scratch on each call and tags each control's details with its
        /// position; GetValueList, InitQuantityTable and the create dialog all look dimensions up
        /// by that DimensionCount.
        /// </summary>
        void AddComponent()
        {
            _Dimensions = new Dimensions();

            borDimension dimension = ctlDimension1.GetDetails();
            dimension.DimensionCount = enumDimensionCount.One;
            _Dimensions.Add(dimension);

            dimension = ctlDimension2.GetDetails();
            dimension.DimensionCount = enumDimensionCount.Two;
            _Dimensions.Add(dimension);

            dimension = ctlDimension3.GetDetails();
            dimension.DimensionCount = enumDimensionCount.Three;
            _Dimensions.Add(dimension);
        }

        private void btnCreateComp_Click(object sender, EventArgs e)
        {
            CreateComponents();
        }

        /// <summary>
        /// Runs in this order: confirm, validate, generate, rebuild the quantity table, then clear
        /// the DimensionChanged flags. A refused confirmation or a failed validation leaves
        /// everything unchanged. Because the component dialog is modal, InitQuantityTable already
        /// sees the _ClassComponents set by the OK handler.
        /// </summary>
        private void CreateComponents()
        {
            if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMSCREATECOMPITEMS + "\r\n" + AppResource.VAL_MSGCREATECOMPITEMS, true))
            {
                if (ValidateDimensions())
                {
                    if (CreateComponentItems())
                    {
                        InitQuantityTable();
                        FormatQuantityGrid();

                        ctlDimension1.DimensionChanged = false;
                        ctlDimension2.DimensionChanged = false;
                        ctlDimension3.DimensionChanged = false;
                    }
                }
            }
        }


        /// <summary>
        /// GetDimensionCount and ReadProperties run before the dialog is built, and
        /// frmCreateComponents receives the matrix, the list from AddComponent and _dimensionMode.
        /// The OK handler is attached before ShowDialog so that it can fire while the dialog is
        /// open.
        /// </summary>
        private void ShowCreateCompItem()
        {
            GetDimensionCount();
            ReadProperties();

            frmCreateComponents frmComp = new frmCreateComponents(_borMatrix, _Dimensions, _dimensionMode);
          
            frmComp.OkClicked += new frmCreateComponents.OkClickedHandler(frmComp_OkClicked);            
            frmComp.Initialize();
            frmComp.ShowDialog();
        }

        /// <summary>
        /// Takes the generated components as the working list; if any lookup code is longer than 25
        /// characters or any description longer than 30, the user decides what happens next.
        /// </summary>
        private void frmComp_OkClicked(ClassComponents ClassComponents)
        {
            _ClassComponents = ClassComponents;

            if (_ClassComponents.Any(i => i.ItemLookupCode.Length > 25 || i.Description.Length > 30))
            {
                DialogResult dr = MessageBox.Show(AppResource.MSG_LOOKUPCODE_DESC_EXCEED_CONFIRM, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNoCancel);

                // Yes shortens every component in place; for example, a 28-character lookup code
                // keeps its first 25 characters. No or Cancel restores the matrix's existing list
                // and returns without touching the grid.
                if (dr == DialogResult.Yes)
                {
                    foreach (borClassComponent item in _ClassComponents)
                    {
                        item.ItemLookupCode = item.ItemLookupCode.Length > 25 ? item.ItemLookupCode.Substring(0, 25) : item.ItemLookupCode;
                        item.Description = item.Description.Length > 30 ? item.Description.Substring(0, 30) : item.Description;
                    }
                }
                else
                {
                    _ClassComponents = _borMatrix.ClassComponents;
                    return;
                }
            }

            FillComponentItem();
        }

        /// <summary>
        /// Merges the working list into the matrix and rebinds grdCompItem; afterwards
        /// _ClassComponents refers to the matrix's list, so later changes made through it act on
        /// the matrix's components.
        /// </summary>
        private void FillComponentItem()
        {
            // Clears any data bindings before the data source is reset.
            grdCompItem.DataBindings.Clear();

            //Initialize Item if this is first time.
            if (_borMatrix.ClassComponents.Count > 0)
            {
                // When the matrix already has components, a new item is appended only if its
                // ItemLookupCode is not present yet, so items with a duplicate code are dropped;
                // otherwise the generated list becomes the matrix's list.
                foreach (borClassComponent Item in _ClassComponents)
                {
                    //If Item does not exissts in list then add it.
                    if (!_borMatrix.ClassComponents.Any(comp => comp.ItemLookupCode == Item.ItemLookupCode))
                        _borMatrix.ClassComponents.Add(Item);
                }

            }
            else
                _borMatrix.ClassComponents = _ClassComponents;

            //Now assign the list to compItems
            _ClassComponents = _borMatrix.ClassComponents;

            grdCompItem.DataSource = _ClassComponents.DataSouce;
            grdCompItem.Refresh();
            FormatCompItemGrid();
            // Add and Remove are enabled only when the grid has rows and the store type is not
            // Classic.
            btnAddItems.Enabled = (grdCompItem.Rows.Count > 0) && (MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType != StoreDatabaseType.Classic);
            btnRemove.Enabled = (grdCompItem.Rows.Count > 0) && (MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType != StoreDatabaseType.Classic);
        }

        /// <summary>
        /// Sets captions and hides columns first, then calls columns_Ok. The dimension columns
        /// become dropdowns only when rows exist; a null value list from GetValueList leaves a
        /// column with no choices.
        /// </summary>
        private void FormatCompItemGrid()
        {
            ShowDefaultColumns();
            columns_Ok();

            if (grdCompItem.Rows.Count > 0)
            {
                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension1"].Style = ColumnStyle.DropDownList;
                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension2"].Style = ColumnStyle.DropDownList;
                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension3"].Style = ColumnStyle.DropDownList;

                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension1"].ValueList = GetValueList(enumDimensionCount.One);
                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension2"].ValueList = GetValueList(enumDimensionCount.Two);
                grdCompItem.DisplayLayout.Bands[0].Columns["Dimension3"].ValueList = GetValueList(enumDimensionCount.Three);
            }
        }

        /// <summary>
        /// Columns with a known key get a localized caption; every other column is hidden.
        /// Department and Category get dropdown lists, and Price is explicitly made visible with a
        /// currency format and input mask. A space prompt character shows unfilled mask positions
        /// as blanks.
        /// </summary>
        private void ShowDefaultColumns()
        {
            foreach (UltraGridColumn col in grdCompItem.DisplayLayout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Dimension1":
                        col.Header.Caption = AppResource.LBL_DIMENSION + " 1";
                        break;
                    case "Dimension2":
                        col.Header.Caption = AppResource.LBL_DIMENSION + " 2";
                        break;
                    case "Dimension3":
                        col.Header.Caption = AppResource.LBL_DIMENSION + " 3";
                        break;
                    case "ItemLookupCode":
                        col.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        break;
                    case "Description":
                        col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
                    case "Quantity":
                        col.Header.Caption = AppResource.LBL_QUANTITY;
                        col.PromptChar = ' ';
                        break;

                    case "Department":
                        col.Header.Caption = AppResource.MASK_DEPARTMENT;
                        col.Style = ColumnStyle.DropDownList;
                        col.ValueList = FillDepartmentList();
                        break;
                    case "Category":
                        col.Header.Caption = AppResource.LBL_CATEGORY;
                        col.Style = ColumnStyle.DropDownList;
                        col.ValueList = FillCategoryList(0);
                        break;
                    case "Price":
                        col.Hidden = false;
                        col.Header.Caption = AppResource.LBL_PRICE;
                        col.Format = FormHelper.GetCurrencyFormat(0);
                        col.MaskInput = FormHelper.GetWindowSetting_DisplayCurrencyNumber();
                        col.PromptChar = ' ';
                        break;
                    default:
                        col.Hidden = true;
                        break;

                }
            }

        }

        /// <summary>
        /// Finds the single live dimension at the given position and returns null if there is none;
        /// SingleOrDefault throws if there are several.
        /// </summary>
        private Infragistics.Win.ValueList GetValueList(enumDimensionCount DimCount)
        {
            var attributeValuesList = new Infragistics.Win.ValueList();

            var selectedDimension = _Dimensions.SingleOrDefault(d => d.DimensionCount == DimCount && d.Deleted == 0);

            if (selectedDimension == null)
                return null;

            // When at least one attribute is not deleted, the loop adds every entry in
            // DimensionAttributes as a choice; when none are left, an empty list is returned.
            if (selectedDimension.DimensionAttributes.NonDeletedCount > 0)
            {
                foreach (DimensionAttribute item in selectedDimension.DimensionAttributes)
                {
                    attributeValuesList.ValueListItems.Add(item.Attribute);
                }
            }

            return attributeValuesList;
        }

        /// <summary>
        /// The selected value is cast straight to enumQuantityView, so the combo's data values must
        /// match the enum's numbers; the quantity table is then rebuilt for the new view.
        /// </summary>
        private void cmbDisplayQty_SelectionChanged(object sender, EventArgs e)
        {
            int selectIndex = ComboHelper.SelectDataValue(cmbDisplayQty);// Handle Selection.

            _DisplayQtyView = (enumQuantityView)selectIndex;

            InitQuantityTable();
            FormatQuantityGrid();
        }

        /// <summary>
        /// The Inventory, OnOrder and Available views are read-only: every column is disabled and
        /// greyed.
        /// </summary>
        private void EnableQuantityGrid()
        {
            switch (_DisplayQtyView)
            {
                case enumQuantityView.Inventory:
                case enumQuantityView.OnOrder:
                case enumQuantityView.Available:
                    {
                        foreach (UltraGridColumn col in grdQuantity.DisplayLayout.Bands[0].Columns)
                        {
                            col.Format = "G";
                            col.CellActivation = Activation.Disabled;
                            col.CellAppearance.BackColor = Color.LightGray;
                        }
                    }
                    break;
                default:
                    {
                        // In other views the key columns and SubTotal stay locked, and "continue"
                        // skips the editable styling for them. The value columns are editable only
                        // when AllowToChangeItemOnHandQuantity returns true.
                        foreach (UltraGridColumn col in grdQuantity.DisplayLayout.Bands[0].Columns)
                        {
                            switch (col.Key)
                            {
                                case "Dimension1":
                                case "Dimension2":
                                case "SubTotal":
                                    col.CellActivation = Activation.Disabled;
                                    col.CellAppearance.BackColor = Color.LightGray;
                                    continue;
                            }

                            if (AllowToChangeItemOnHandQuantity())
                                col.CellActivation = Activation.AllowEdit;
                            else
                                col.CellActivation = Activation.Disabled;

                            col.CellAppearance.BackColor = Color.Transparent;
                            col.PromptChar = ' ';
                            col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Only the QuantityOnHand and Committed views write to a component; in any other view the
        /// value is ignored.
        /// </summary>
        void AssignQtytoComponent(borClassComponent compItem, double Quantity)
        {

            switch (_DisplayQtyView)
            {
                case enumQuantityView.QuantityOnHand:
                    compItem.Quantity = Convert.ToDouble(Quantity);
                    break;
                case enumQuantityView.Committed:
                    compItem.QuantityCommitted = Quantity;
                    break;
            }
        }

        /// <summary>
        /// Matches live components against the row's key values according to _dimensionMode. A null
        /// Dimension2 or Dimension3 is compared as "" through "??", which is how the "(none)"
        /// column finds them. Returns null when the mode is none of the three cases.
        /// </summary>
        IEnumerable<borClassComponent> GetComponentItem(string Dim1, string Dim2, string Dim3)
        {
            IEnumerable<borClassComponent> components = null;

            switch (_dimensionMode)
            {
                case enumDimensionCount.One:
                    components = _ClassComponents.Where(c => c.Dimension1 == Convert.ToString(Dim1) && c.Deleted == 0);
                    break;

                case enumDimensionCount.Two:
                    components = _ClassComponents.Where(c => c.Dimension1 == Convert.ToString(Dim1) && (c.Dimension2 ?? "") == Dim2 && c.Deleted == 0);
                    break;

                case enumDimensionCount.Three:
                    components = _ClassComponents.Where(c => c.Dimension1 == Convert.ToString(Dim1) && c.Dimension2 == Convert.ToString(Dim2) && (c.Dimension3 ?? "") == Dim3 && c.Deleted == 0);
                    break;
            }

            return components;
        }

        /// <summary>
        /// Commits the row, looks up the components behind the edited cell and writes the new value
        /// to each one. The header caption serves both as the dimension value and as the cell key,
        /// with "(none)" mapped to "".
        /// </summary>
        private void grdQuantity_AfterCellUpdate(object sender, CellEventArgs e)
        {
            grdQuantity.PerformAction(UltraGridAction.CommitRow);
            UltraGridRow activeRow = e.Cell.Row;
            string cap = e.Cell.Column.Header.Caption;
            IEnumerable<borClassComponent> componets = null;
            switch (_dimensionMode)
            {
                case enumDimensionCount.One:
                    componets = GetComponentItem(Convert.ToString(activeRow.Cells["Dimension1"].Value), "", "");
                    if (componets != null)
                    {
                        foreach (borClassComponent item in componets)
                        {
                            AssignQtytoComponent(item, Convert.ToDouble(activeRow.Cells["Quantity"].Value));
                            // In One mode the handler is detached while SubTotal is written, so
                            // that write does not run this handler again.
                            grdQuantity.AfterCellUpdate -= grdQuantity_AfterCellUpdate;

                            double activeQty = Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                            // SubTotal is adjusted by removing the cell's previous value when it
                            // was positive and then adding the new one; for example, SubTotal 10
                            // with a cell changed from 4 to 6 gives 10 - 4 + 6 = 12.
                            if (activeQty > 0) activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) - Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                            activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) + Convert.ToDouble(activeRow.Cells["Quantity"].Value);
                            grdQuantity.AfterCellUpdate += grdQuantity_AfterCellUpdate;
                        }
                    }
                    break;
                case enumDimensionCount.Two:
                    componets = GetComponentItem(Convert.ToString(activeRow.Cells["Dimension1"].Value), cap == "(none)" ? "" : cap, "");
                    foreach (borClassComponent item in componets)
                    {
                        AssignQtytoComponent(item, Convert.ToDouble(activeRow.Cells[cap].Value));
                        // Same SubTotal adjustment as in One mode, using the column named by the
                        // caption instead of Quantity.
                        double activeQty = Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                        if (activeQty > 0) activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) - Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                        activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) + Convert.ToDouble(activeRow.Cells[cap].Value);
                    }
                    break;

                case enumDimensionCount.Three:
                    componets = GetComponentItem(Convert.ToString(activeRow.Cells["Dimension1"].Value), Convert.ToString(activeRow.Cells["Dimension2"].Value), cap == "(none)" ? "" : cap);
                    foreach (borClassComponent item in componets)
                    {
                        AssignQtytoComponent(item, Convert.ToDouble(activeRow.Cells[cap].Value));
                        double activeQty = Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                        if (activeQty > 0) activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) - Convert.ToDouble(grdQuantity.ActiveCell.OriginalValue);
                        activeRow.Cells["SubTotal"].Value = Convert.ToDouble(activeRow.Cells["SubTotal"].Value) + Convert.ToDouble(activeRow.Cells[cap].Value);
                    }

                    break;
            }
        }

        /// <summary>
        /// Rebuilds _Dimensions and the dimension count before asking the user what to add, and
        /// passes the chosen type to comp_okClicked only when the dialog returns OK.
        /// </summary>
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            AddComponent();
            GetDimensionCount();

            frmAddMatrixComp frmComp = new frmAddMatrixComp();
            frmComp.Initialize();            
            if (frmComp.ShowDialog() == DialogResult.OK)
            {
                comp_okClicked(frmComp.ItemType);
            }
        }

        private void comp_okClicked(RMSAddMatrixComponent addMatrixComp)
        {
            switch (addMatrixComp)
            {
                case RMSAddMatrixComponent.Component:
                    {
                        // The lookup fills rec; an ID of 0 means no item was picked, and nothing
                        // is added.
                        recLookup rec = new recLookup();
						DateTime dtMatrix = DateTime.Now;
                        GlobalRMS.Lookup.RMSItem(rec, dtMatrix);

                        if (rec.ID != 0)
                        {
                            var Component = new borClassComponent();
                            // The dimension fields used by the current mode start as "" before the
                            // item is loaded.
                            switch (_dimensionMode)
                            {
                                case enumDimensionCount.One:
                                    Component.Dimension1 = "";
                                    break;

                                case enumDimensionCount.Two:
                                    Component.Dimension1 = "";
                                    Component.Dimension2 = "";
                                    break;
                                case enumDimensionCount.Three:
                                    Component.Dimension1 = "";
                                    Component.Dimension2 = "";
                                    Component.Dimension3 = "";
                                    break;
                            }

                            Component.Load(rec.ID);
                            // The component is appended to the working list, and FillComponentItem
                            // merges it and rebinds the grid.
                            _ClassComponents.Add(Component);
                            FillComponentItem();
                        }
                    }
                    break;
                case RMSAddMatrixComponent.Wizard:
                    {
                        // The wizard works on the current list, and its result is passed to
                        // wizard_finished only when the wizard returns OK.
                        frmNewItemWizard wizard = new frmNewItemWizard(_ClassComponents);
                        if (wizard.ShowDialog() == DialogResult.OK)
                            wizard_finished(wizard.ClassComponents);
                    }
                    break;
            }
        }
    }
}
