/*
 * Gives order card forms shared helpers for named sub-list grids and a price-formula workflow that
 * rewrites price cells from item prices. A derived card maps list names to grids and currency
 * managers by overriding GetSubListByName and GetSubListCmByName. The base versions return null,
 * so every helper returns early until they are overridden. In the formula flow,
 * InitializeFormulaDetail loads the active column's price fields into _PriceInList,
 * ShowFormulaDetail fills ht with the active row's item prices and opens frmFormulaDetail, and
 * ApplyFormula writes the result through calculateNewAmt. If InitializeFormulaDetail has not run
 * for the active column, _PriceInList is empty or belongs to another column, so ht gets no prices
 * and the chosen price type maps to null.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MELDADEX.POP.FormDlg;
using MELDADEX.POP.FormOrder;
using MELDADEX.POP.Models.ImportExport;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using RetailHero.POS.Core.Shared.Utilities;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmOrderBaseCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Constructors

        public frmOrderBaseCard()
        {
            InitializeComponent();
        }

        #endregion

        #region Constants

        /// <summary>
        /// The LEFT JOIN keeps the item when no SupplierList row exists for its own supplier, with
        /// ISNULL turning the missing cost into 0. GetHashTable and ApplyFormula compare the mapped
        /// model's property names with PriceField._Name, so the column names here need to line up
        /// with those names.
        /// </summary>
        private const string sqlGetItemPriceCost = @"SELECT Item.Cost, LastCost, ReplacementCost, Price, PriceA, PriceB, PriceC, ISNULL(SupplierList.Cost, 0) AS SupplierCost
                                                    FROM Item
                                                    LEFT JOIN SupplierList ON Item.ID = SupplierList.ItemID AND Item.SupplierID = SupplierList.SupplierID
                                                    WHERE Item.ID = @ID";

        protected const String ITEM_LIST = "item";

        #endregion

        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Maps a price-field caption to its value for the active row; handed to frmFormulaDetail,
        /// cleared and refilled by GetHashTable, and extended by htExtra in the second
        /// ShowFormulaDetail overload.
        /// </summary>
        private Hashtable ht = new Hashtable();
        private boPriceFields _boPriceFields = new boPriceFields();
        /// <summary>
        /// Price fields allowed for the active column, used to translate between model property
        /// names (_Name) and dialog captions (_Caption).
        /// </summary>
        private List<PriceField> _PriceInList = new List<PriceField>();

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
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
            // frmOrderBaseCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(496, 271);
            this.Name = "frmOrderBaseCard";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the grid's row count only when it has an active row; a grid with rows but no
        /// active row, or an unknown list name, gives 0.
        /// </summary>
        public virtual int SubListLineNumber(string list)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null) { return 0; }
            else if (ugList.ActiveRow != null) { return ugList.Rows.Count; }
            else { return 0; }
        }

        /// <summary>
        /// Action codes are 0 first, 1 last, 2 previous, 3 next; any other value moves nothing but
        /// still returns the active row's ID. An empty grid, a missing list, no active row or any
        /// exception, such as an ID cell that is not an int, returns 0.
        /// </summary>
        public virtual int SubListNavigate(string list, int action)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null) { return 0; }
            int _result = 0;
            try
            {
                if (ugList.Rows.Count == 0) { return _result; }
                switch (action)
                {
                    case 0: // FIRST
                        ugList.PerformAction(UltraGridAction.FirstRowInBand);
                        break;
                    case 1: // LAST
                        ugList.PerformAction(UltraGridAction.LastRowInBand);
                        break;
                    case 2: // PREVIOUS
                        ugList.PerformAction(UltraGridAction.AboveCell);
                        break;
                    case 3: // NEXT
                        ugList.PerformAction(UltraGridAction.BelowCell);
                        break;
                }
                if (ugList.ActiveRow != null)
                {
                    _result = (int)ugList.ActiveRow.Cells["ID"].Value;
                }
            }
            catch (Exception)
            {
            }
            return _result;
        }

        public virtual void SubListSelect(string list, int ID)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null) { return; }
            try
            {
                // The currency manager turns the ID into a row position that is then activated; a
                // failed lookup or activation is swallowed and leaves the grid as it was.
                int _itemIndex = GridHelper.FindIndexByID(this.GetSubListCmByName(list), ID);
                GridHelper.ActivateGridRow(ugList, _itemIndex, false);
            }
            catch (Exception)
            {
            }
        }

        public virtual void SubListExtText(string list)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null) { return; }
            if (ugList.ActiveRow == null) { return; }
            if (!ugList.ActiveRow.AutoPreviewEnabled) { return; }

            // Hiding and then showing the preview straight away makes the grid redraw the row's
            // extended text; rows without auto preview are left alone.
            ugList.ActiveRow.AutoPreviewHidden = true;
            ugList.ActiveRow.AutoPreviewHidden = false;
        }

        public virtual void ClearDataGrid()
        {
        }

        /// <summary>
        /// The base import overloads import nothing and return 0.
        /// </summary>
        public virtual int ImportContent(PurchaseOrderEntry entry, string ilc, int quantityOrderded = 1)
        {
            return 0;
        }

        public virtual int ImportContent(PurchaseOrderEntry entry, string ilc, MissingColumnsCheck missingColumns, int quantityOrderded = 1)
        {
            return 0;
        }


        public virtual int ImportContent(PurchaseOrderEntryImport entry, string ilc, MissingColumnsCheck missingColumns, int quantityOrderded = 1)
        {
            return 0;
        }

        public virtual string GetItemCode(string ilcOrAlias)
        {
            return String.Empty;
        }

        public virtual void ClearReceivedEntries()
        {
        }

        /// <summary>
        /// Returning null here makes every sub-list helper and the formula flow do nothing for this
        /// list name.
        /// </summary>
        protected virtual UltraGrid GetSubListByName(string list)
        {
            return null;
        }

        /// <summary>
        /// SubListSelect uses this currency manager to turn an ID into a row index.
        /// </summary>
        protected virtual CurrencyManager GetSubListCmByName(string list)
        {
            return null;
        }

        protected virtual Boolean GetFormulaButtonStatus(string list)
        {
            return false;
        }

        protected virtual string SetPriceToLable(string list)
        {
            return string.Empty;
        }

        /// <summary>
        /// Being async void, the caller is not held up; errors inside GetHashTable are caught
        /// there. The dialog returns a caption, which is mapped back to a field _Name; no match
        /// gives null, and ApplyFormula then uses each row's UnitCost.
        /// </summary>
        protected virtual async void ShowFormulaDetail(string list)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null || ugList.ActiveCell == null) { return; }
            var xLable = SetPriceToLable(list);
            await GetHashTable(list);
            var xFormulaDetailDlg = new FormOrder.frmFormulaDetail(ht, xLable);
            if (xFormulaDetailDlg.ShowDialog() == DialogResult.OK)
            {
                string PriceType = _PriceInList.Find(x => x._Caption == xFormulaDetailDlg.PriceType)?._Name; //Get Price Type selected in dialog
                ApplyFormula(list, xFormulaDetailDlg.AddedValue, xFormulaDetailDlg.ApplyFormulaToAllRow, xFormulaDetailDlg.Action, PriceType, xFormulaDetailDlg.PriceValue, xFormulaDetailDlg.RoundingType, xFormulaDetailDlg.PriceRounding);
            }
        }

        /// <summary>
        /// The htExtra entries are merged after the database prices, so an extra entry with the
        /// same caption replaces the loaded value.
        /// </summary>
        protected virtual async void ShowFormulaDetail(string list, Hashtable htExtra)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null || ugList.ActiveCell == null) { return; }
            var xLable = SetPriceToLable(list);

            await GetHashTable(list);

            if (htExtra != null)
            {
                foreach (DictionaryEntry item in htExtra)
                {
                    if (!ht.ContainsKey(item.Key)) { ht.Add(item.Key, item.Value); } else { ht[item.Key] = item.Value; }
                }
            }

            var xFormulaDetailDlg = new FormOrder.frmFormulaDetail(ht, xLable);
            if (xFormulaDetailDlg.ShowDialog() == DialogResult.OK)
            {
                string PriceType = _PriceInList.Find(x => x._Caption == xFormulaDetailDlg.PriceType)?._Name; //Get Price Type selected in dialog
                ApplyFormula(list, xFormulaDetailDlg.AddedValue, xFormulaDetailDlg.ApplyFormulaToAllRow, xFormulaDetailDlg.Action, PriceType, xFormulaDetailDlg.PriceValue, xFormulaDetailDlg.RoundingType, xFormulaDetailDlg.PriceRounding);
            }
        }

        /// <summary>
        /// Reads the active row's item prices and stores only the fields listed in _PriceInList,
        /// keyed by caption. With no grid or active cell it returns before clearing, so ht keeps
        /// its earlier contents.
        /// </summary>
        private async Task GetHashTable(string list)
        {
            try
            {
                UltraGrid ugList = this.GetSubListByName(list);
                if (ugList == null || ugList.ActiveCell == null) { return; }
                ht.Clear();

                // The row's EntryID is passed as Item.ID to the price query.
                int id = Convert.ToInt32(ugList.ActiveRow.Cells["EntryID"].Value);

                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
                {
                    con.Open();

                    // Only the first row returned is used.
                    var item = (await GetItemPriceCost(con, id)).FirstOrDefault();

                    //Populate hashtable with entry's item price fields
                    if (item != null)
                    {
                        PropertyInfo[] properties = item.GetType().GetProperties();
                        foreach (PropertyInfo prop in properties)
                        {
                            // A property enters ht only when a price field has the same _Name. For
                            // example, a field named PriceA with a given caption puts the item's
                            // PriceA under that caption. A duplicate caption makes ht.Add throw,
                            // which is reported by HandleError and leaves ht partly filled.
                            if (_PriceInList.Where(d => d._Name == prop.Name).FirstOrDefault() != null)
                            {
                                string colName = _PriceInList.Where(d => d._Name == prop.Name).FirstOrDefault()._Caption;
                                ht.Add(colName, prop.GetValue(item));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// With Applyallrows false, the dialog's typed value goes straight into the active cell and
        /// the row is reloaded. Otherwise every row gets a value computed from its own base amount
        /// and written into the active cell's column.
        /// </summary>
        private async void ApplyFormula(string list, decimal NewValue, bool Applyallrows, PriceAction Action, string PriceType, decimal PriceValue, RoundingType RoundingType, PriceRoundingModel[] _priceRounding)
        {

            try
            {
                UltraGrid ugList = this.GetSubListByName(list);
                if (ugList == null || ugList.ActiveCell == null) { return; }

                if (Applyallrows)
                {
                    using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
                    {
                        con.Open();

                        FormulaDetailModel item = null;

                        // The column key is read once because the loop keeps changing ActiveRow.
                        string appliedColumn = ugList.ActiveCell.Column.Key;

                        decimal _Fieldamount = default;
                        decimal NewCalculateAmt = default;

                        foreach (var rw in ugList.Rows)
                        {
                            _Fieldamount = default;

                            // UnitCost, and an extra entry such as the PO cost (no price field, so
                            // PriceType is null), are taken from the grid row itself. Every other
                            // price type is read from the database for the row's EntryID.
                            if (PriceType == null || PriceType.Equals("UnitCost"))
                            {
                                _Fieldamount = Convert.ToDecimal(rw.Cells["UnitCost"].Value);
                            }
                            else
                            {
                                var xItemId = Convert.ToInt32(rw.Cells["EntryID"].Value);
                                // One query runs per row on the shared connection;
                                // GetItemPriceCost disposes each reader before the next query
                                // runs.
                                item = (await GetItemPriceCost(con, xItemId)).FirstOrDefault();

                                //Populate hashtable with entry's item price fields
                                if (item != null)
                                {
                                    PropertyInfo[] _propeties = item.GetType().GetProperties();

                                    foreach (PropertyInfo prop in _propeties)
                                    {
                                        if (prop.Name == PriceType) { _Fieldamount = Convert.ToDecimal(prop.GetValue(item)); break; }
                                    }
                                }
                            }

                            NewCalculateAmt = await calculateNewAmt(Action, _Fieldamount, PriceValue, RoundingType, _priceRounding);

                            // A zero result is not written, so the cell keeps its old value. For
                            // example, UnitCost 10 with Subtraction of 10 gives 0, and that row is
                            // skipped.
                            if (NewCalculateAmt != decimal.Zero)
                            {
                                // Moving ActiveRow to each changed row leaves the last changed row
                                // active after the loop.
                                ugList.ActiveRow = rw;
                                rw.Cells[appliedColumn].Value = NewCalculateAmt;
                            }
                        }

                        //check last selected row index
                        if (ugList.Selected.Rows.Count > 1)
                        {
                            int? minSelRowIndex = null;
                            foreach (UltraGridRow ugr in ugList.Selected.Rows)
                            {
                                if (!minSelRowIndex.HasValue) { minSelRowIndex = ugr.Index; }
                                if (ugr.Index < minSelRowIndex.Value) { minSelRowIndex = ugr.Index; }
                                ugr.Selected = false;
                            }

                            if (ugList.ActiveRow != null) { ugList.ActiveRow.Selected = true; }
                            else { ugList.Rows[minSelRowIndex.Value].Selected = true; }
                        }
                    }
                }
                else
                {
                    ugList.ActiveCell.Value = NewValue;
                    ugList.ActiveCell.Row.Refresh(RefreshRow.ReloadData);
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #region Calculations

        /// <summary>
        /// Combines the base amount with NewValue by Action, then rounds. For example, 12.40 with
        /// Multiplication by 1.5 gives 18.60, and Division by 0 returns 12.40 unchanged. An unknown
        /// action gives 0, which ApplyFormula skips.
        /// </summary>
        public async Task<decimal> calculateNewAmt(PriceAction Action, decimal _Fieldamount, decimal NewValue, RoundingType RoundingType, PriceRoundingModel[] _priceRounding)
        {
            var decnewamt = default(decimal);

            if (NewValue.ToString() == null || Convert.ToDouble(NewValue) == 0) NewValue = default;

            switch (Action)
            {
                case PriceAction.Addition:
                    decnewamt = _Fieldamount + NewValue;
                    break;
                case PriceAction.Subtraction:
                    decnewamt = _Fieldamount - NewValue;
                    break;
                case PriceAction.Multiplication:
                    decnewamt = _Fieldamount * NewValue;
                    break;
                case PriceAction.Division:
                    if (NewValue.ToString() == null || Convert.ToDouble(NewValue) == 0) { decnewamt = _Fieldamount; }
                    else { decnewamt = _Fieldamount / Convert.ToDecimal(NewValue); }
                    break;
                default:
                    break;
            }

            // Rounding modes go to Calculate as 0 up, 1 nearer and 2 down. Up falls back to the
            // unrounded amount when Calculate returns zero, while Nearer and Down take Calculate's
            // result as it is, zero included.
            boPriceFields _PriceField = new boPriceFields();
            decimal decroundamt = default;
            switch (RoundingType)
            {
                case RoundingType.None:
                    break;
                case RoundingType.Up:
                    decroundamt = await _PriceField.Calculate(decnewamt, 0, _priceRounding);
                    decnewamt = decroundamt == decimal.Zero ? decnewamt : decroundamt;
                    break;
                case RoundingType.Nearer:
                    decroundamt = await _PriceField.Calculate(decnewamt, 1, _priceRounding);
                    decnewamt = decroundamt;
                    break;
                case RoundingType.Down:
                    decroundamt = await _PriceField.Calculate(decnewamt, 2, _priceRounding);
                    decnewamt = decroundamt;
                    break;
            }
            return decnewamt;
        }

        /// <summary>
        /// The connection has to be open already; the reader is disposed once Map returns.
        /// </summary>
        private async Task<IEnumerable<FormulaDetailModel>> GetItemPriceCost(SqlConnection connection, int id)
        {
            SqlCommand cmd = new SqlCommand(sqlGetItemPriceCost, connection);
            cmd.Parameters.Add(new SqlParameter("@ID", id));
            using (var rdr = await cmd.ExecuteReaderAsync())
            {
                return DataMapping.Map<FormulaDetailModel>(rdr);
            }
        }

        #endregion

        /// <summary>
        /// On first use for a column, the price fields come from FillFieldList with the column key
        /// and are cached as an array in the column's Tag. Later calls copy from that cached array
        /// into a new list, so changes to _PriceInList do not alter the cache.
        /// </summary>
        protected virtual void InitializeFormulaDetail(string list)
        {
            UltraGrid ugList = this.GetSubListByName(list);
            if (ugList == null || ugList.ActiveCell == null) { return; }

            _PriceInList.Clear();
            string sGridKey = ugList.ActiveCell.Column.Key.ToString();
            var _PriceInCol = ugList.ActiveCell.Column.Tag as PriceField[];
            if (_PriceInCol == null)
            {
                _PriceInList = _boPriceFields.FillFieldList(sGridKey);
                ugList.ActiveCell.Column.Tag = _PriceInList.ToArray();
            }
            else _PriceInList = new List<PriceField>(_PriceInCol);
        }
        #endregion
    }
}
