/*
 * Lists the items one supplier carries, read from SupplierList joined to Item, and routes adding,
 * editing and deleting through a single item-price card form. SetSupplier must be called with the
 * parent supplier: it filters the list on SupplierID and stores the id that later add and edit
 * calls pass to the card. The base list form is the one that calls InitForm, LayoutForm,
 * LayOutGrid and the row operations. The card form is created on first use, shared by add, edit
 * and delete, and disposed when the form unloads. SearchExtended lets a search on the lookup-code
 * column also match item aliases.
 */
namespace MELDADEX.POP
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.Resources;
    using MELDADEX.POP.BO;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.RMSPOP.Forms;
    using MELDADEX.RMSPOP.Forms.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSupplierItem : frmBaseList
    {
        private IContainer components;
        /// <summary>
        /// Created lazily by InitCardForm, reused for every add, edit and delete, and disposed and
        /// cleared in FormUnloaded.
        /// </summary>
        private frmItemPrice _formCard;
        /// <summary>
        /// Set only by SetSupplier and zero until then; EditAddRow passes it to OpenSupplier.
        /// </summary>
        private int _supplierID;
        /// <summary>
        /// Used as the prefix of the window title that SetSupplier builds.
        /// </summary>
        private string FORM_CAPTION;
        /// <summary>
        /// Column list and join handed to rrQuery in InitForm; EditRow and DelRow read ItemID from
        /// each row, and TaxRate is fetched but hidden by LayOutGrid.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.ItemID, Item.ItemLookupCode, Item.ItemType, Item.Description, A.ReorderNumber, A.MinimumOrder, A.MasterPackQuantity, A.TaxRate, A.Cost FROM SupplierList A INNER JOIN Item ON A.ItemID = Item.ID";

        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.InventoryAndPurchase.MERCH_SUPPLIERS;
            }
        }

        public frmSupplierItem()
        {
            this.components = null;
            this.InitializeComponent();
            this.FORM_CAPTION = AppResource.SUPPLIER_ITEM;
            // InitializeComponent has already set Name, so an assembly named X gives the form name
            // "X.frmSupplierItem".
            base.FormName = base.GetType().Assembly.GetName().Name + "." + base.Name;
            // The ITEM value list is filled from session text and attached to the ItemType column
            // in LayOutGrid, so stored type codes show as text.
            base._listGrid.DisplayLayout.ValueLists.Add("ITEM");
            base._listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(base._listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((SessionRMS)Global.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid disallows in-place updates and deletes, so every change goes through the card
        /// form or DelRow.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSupplierItem));
            this.pnlGrid.SuspendLayout();
            this.ultraGrid.BeginInit();
            this.ultraSB.BeginInit();
            base.SuspendLayout();
            this.pnlGrid.Location = new Point(8, 180);
            this.pnlGrid.Size = new Size(0x2ef, 0xf5);
            this.pnlCommand.Location = new Point(8, 0x1b5);
            this.pnlCommand.Size = new Size(0x2ef, 0x20);
            this.pnlEditCard.Location = new Point(8, 0x1a9);
            this.pnlEditCard.Size = new Size(0x2ef, 12);
            this.pnlSearch.Size = new Size(0x2ef, 30);
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance;
            this.ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = SystemColors.Window;
            appearance2.ForeColor = SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = SystemColors.Highlight;
            appearance3.ForeColor = SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Copy;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance4.BackColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = Color.Silver;
            appearance5.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.WithOperator;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Edit;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearance6.BackColor = SystemColors.Control;
            appearance6.BackColor2 = SystemColors.ControlDark;
            appearance6.BackGradientAlignment = GradientAlignment.Element;
            appearance6.BackGradientStyle = GradientStyle.VerticalBump;
            appearance6.BorderColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = SystemColors.Window;
            appearance8.BorderColor = Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance9.BackColor = SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new Size(0x2ef, 0xf5);
            this.ultraSB.Location = new Point(0, 0x1d5);
            this.ultraSB.Size = new Size(0x2ff, 20);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x2ff, 0x1e9);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            this.MinimumSize = new Size(0x27f, 0x1e9);
            base.Name = "frmSupplierItem";
            this.Load += new EventHandler(this.frmSupplierItem_Load);
            this.pnlGrid.ResumeLayout(false);
            this.ultraGrid.EndInit();
            this.ultraSB.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only when the first sorted column is ItemLookupCode is the search label changed to name
        /// aliases as well; otherwise the label is left alone.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (base.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count != 0)
            {
                UltraGridColumn column = base.ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
                if (column.Key == "ItemLookupCode")
                {
                    this.lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), column.Header.Caption + "/" + AppResource.LBL_ALIAS);
                }
            }
        }

        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            // Doubled single quotes are collapsed back to one before the text is reprocessed by
            // VerifySearchText for the alias filters.
            searchCriteria = searchCriteria.Replace("''", "'");
            // Only lookup-code searches use aliases; searches on any other column leave the list
            // untouched here.
            if (searchColumn.ToLower().Contains("itemlookupcode"))
            {
                SqlConnection selectConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                DataSet set = GlobalRMS.DbRms.DO.CommandItem.SelectItemAliasSearch(selectConnection, searchCriteria);
                DataTable table = new DataTable();
                table = set.Tables[0];
                bool flag = false;
                string str = SearchHelper.VerifySearchText(searchCriteria);
                // Aliases are tried in three tiers: exact match, then prefix, then substring. The
                // flag records whether the exact tier found anything.
                DataRow[] rowArray = table.Select(string.Format("Alias ='{0}'", str));
                if (rowArray.Length == 0)
                {
                    rowArray = table.Select(string.Format("Alias Like '{0}%'", str));
                }
                else
                {
                    flag = true;
                }
                if (rowArray.Length == 0)
                {
                    rowArray = table.Select(string.Format("Alias like '%{0}%'", str));
                }
                // If no alias matched at any tier, the existing row filter is left unchanged.
                if (rowArray.Length != 0)
                {
                    // Builds a quoted, comma-separated list for an IN clause, e.g. codes A1 and B2
                    // become 'A1','B2'.
                    string[] strArray = rowArray.AsEnumerable<DataRow>().Select<DataRow, string>(fld => fld.Field<string>("ItemLookupCode")).Select<string, string>(fld => ("'" + fld + "'")).ToArray<string>();
                    DataView list = (DataView) base._listMng.List;
                    string str2 = strArray.Aggregate<string>((a, b) => (a + "," + b));
                    // Only an exact alias hit narrows the list to the alias codes alone; without
                    // one, the count check below reads whatever filter the view already had.
                    if (flag)
                    {
                        list.RowFilter = string.Format("[{0}] in ({1})", searchColumn, str2);
                    }
                    if (list.Count == 0)
                    {
                        // Falls back to codes that both start with the text and belong to the
                        // alias set, then to codes containing the text or in the alias set.
                        list.RowFilter = string.Format("[{0}] like '{1}%' AND [{0}] in ({2})", new object[] { searchColumn, str, str2 });
                    }
                    if (list.Count == 0)
                    {
                        list.RowFilter = string.Format("[{0}] like '%{1}%' OR [{0}] in ({2})", new object[] { searchColumn, str, str2 });
                    }
                    // Selects the first visible row whenever any filter tier left rows.
                    if (list.Count > 0)
                    {
                        GridHelper.ActivateGridRow(base.ultraGrid, 0, true);
                    }
                }
            }
        }

        /// <summary>
        /// The list is sorted and filtered on ItemLookupCode by default.
        /// </summary>
        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);
            query.Related = "Item";
            base._listView.Query = query;
            base._listView.SortColumn = "ItemLookupCode";
            base._listView.FilterColumn = "ItemLookupCode";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // After the base layout, the filter and record add, delete and edit tools are shown.
            base._toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            base._toolBar.Tools["FltDel"].SharedProps.Visible = true;
            base._toolBar.Tools["RecAdd"].SharedProps.Visible = true;
            base._toolBar.Tools["RecDel"].SharedProps.Visible = true;
            base._toolBar.Tools["RecEdit"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMultiForce;
            // Width budget for the proportional columns: grid width minus 20 and minus 40 for the
            // fixed ItemType column. For a 700-pixel grid num is 640, so lookup code gets
            // 0.24*640=153.6, rounded to 154.
            int num = base._listGrid.ClientSize.Width - 20;
            num -= 40;
            string currencyFormat = MELDADEX.APP.Forms.FormHelper.GetCurrencyFormat(0);
            ColumnEnumerator enumerator = e.Layout.Bands[0].Columns.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    UltraGridColumn current = enumerator.Current;
                    switch (current.Key)
                    {
                        case "ItemLookupCode":
                            current.Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
                            current.Width = Convert.ToInt32((double) (num * 0.24));
                            break;
                        case "ItemType":
                            current.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;
                            current.ValueList = e.Layout.ValueLists["ITEM"];
                            current.Width = 40;
                            current.MaxWidth = 40;
                            current.MinWidth = 40;
                            current.Tag = 40;
                            break;
                        case "Description":
                            current.Header.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
                            // The ratios 0.24, 0.3, 0.22, 0.12 and 0.12 add up to 1.0. Cost gets
                            // no width, and ResizeAllColumns below rescales all columns anyway.
                            current.Width = Convert.ToInt32((double) (num * 0.3));
                            break;
                        case "ReorderNumber":
                            current.Header.Caption = AppResource.SUPPLIER_COLUMN_REORDERNO;
                            current.Width = Convert.ToInt32((double) (num * 0.22));
                            break;
                        case "MinimumOrder":
                            current.Header.Caption = AppResource.SUPPLIER_COLUMN_MINORDER;
                            current.CellAppearance.TextHAlign = HAlign.Right;
                            current.Width = Convert.ToInt32((double) (num * 0.12));
                            break;
                        case "MasterPackQuantity":
                            current.Header.Caption = AppResource.SUPPLIER_COLUMN_MPQ;
                            current.CellAppearance.TextHAlign = HAlign.Right;
                            current.Width = Convert.ToInt32((double) (num * 0.12));
                            break;
                        case "TaxRate":
                            current.Hidden = true;
                            break;
                        case "Cost":
                            current.Header.Caption = AppResource.COL_CAPTION_COST;
                            current.CellAppearance.TextHAlign = HAlign.Right;
                            current.Format = currencyFormat;
                            // Moves Cost to the end of the visible column order.
                            current.Header.VisiblePosition = 8;
                            break;
                        // ID, ItemID and any other unlisted column are hidden and kept out of the
                        // column chooser; TaxRate is hidden but still offered there.
                        default:
                            current.Hidden = true;
                            current.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            break;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator the same way a foreach loop would.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            base.GridAutoResize(e.Layout);
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (this._formCard != null)
            {
                this._formCard.Dispose();
                this._formCard = null;
            }
        }

        /// <summary>
        /// Returns false for a null parent, when the list table has no SupplierID column, or when
        /// an error is reported through HandleError. On success the title becomes "caption: Code -
        /// Name" and the data is reloaded.
        /// </summary>
        public bool SetSupplier(recLookup parent)
        {
            if (parent == null)
            {
                return false;
            }
            bool flag = false;
            try
            {
                rrTableColumn column = base._listView.Table["SupplierID"];
                if (column != null)
                {
                    rrFilterConditions conditions = new rrFilterConditions();
                    conditions.Add(new rrFilterCondition(column, rrFilterComparisionOperator.EqualTo, parent.ID));
                    base._listView.SystFilters = conditions;
                    this._supplierID = parent.ID;
                    base.Text = string.Format("{0}: {1} - {2}", this.FORM_CAPTION, parent.Code, parent.Name);
                    base.InvalidateData();
                    flag = true;
                }
            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(this, exception);
            }
            return flag;
        }

        private void InitCardForm()
        {
            if (this._formCard == null)
            {
                this._formCard = new frmItemPrice();
                // The card form gets this list as its record owner.
                this._formCard.RecordOwner = this;
            }
        }

        protected override bool AddRow()
        {
            recItem rec = new recItem();
            // The card opens only if the user picks an item in the lookup; cancelling returns
            // false and adds nothing.
            return (Global.FormApp.LookupRMSItem(rec, base._lastStamp, null) && this.EditAddRow(rec.ID, CardFormAction.New));
        }

        protected override bool EditRow(DataRow dr)
        {
            return this.EditAddRow((int) dr["ItemID"], CardFormAction.Edit);
        }

        private bool EditAddRow(int ItemID, CardFormAction action)
        {
            this.InitCardForm();
            // The item is always opened in Edit mode; the action only applies to the supplier
            // entry. The dialog appears only if both opens succeed, and the result is true only
            // when it closes with OK.
            return ((this._formCard.OpenRecord(CardFormAction.Edit, ItemID) && this._formCard.OpenSupplier(action, this._supplierID)) && (this._formCard.ShowDialog() == DialogResult.OK));
        }

        protected override bool DelRow(DataRow dr)
        {
            int num = (int) dr[base._listView.Table.Key];
            int itemID = (int) dr["ItemID"];
            this.InitCardForm();
            boItem cBO = this._formCard.CBO;
            // Deletes through the card's business object without showing it: it loads the item in
            // the limited edit mode, loads the supplier row by the list key, deletes it and saves.
            // The chain stops at the first step that returns false.
            return (((cBO.Load(itemID, boItemEditMode.EditUPCEtcOnly) && cBO.Current.Suppliers.Load(num)) && cBO.Current.Suppliers.Delete()) && cBO.Save());
        }

        private void frmSupplierItem_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
            // Set after translation, so this caption replaces the translated title and any title
            // set before loading, such as by SetSupplier.
            this.Text = AppResource.LBL_SUPP_ITEMS;
        }
    }
}
