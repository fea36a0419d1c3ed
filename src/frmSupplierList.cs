/*
 * Shows suppliers in a read-only grid on top of the shared list form base, builds the SQL select
 * text the list view loads, and opens a supplier card form for add, copy, edit, discount and
 * item-list actions. The constructor adds two ribbon buttons in a new group and fills a status
 * quick-filter combo; picking an entry calls ChangesForFilter, which sets or clears a system
 * filter on the list view and reloads. InitForm sets the plain query, sort and filter column and
 * applies the Active filter without loading; FillDataset then rebuilds the query before each load
 * and adds a ReorderNumber join when a user filter names that column. A single card form is
 * created lazily by InitCardForm, shared by every card action, and disposed in FormUnloaded.
 * SearchExtended narrows searches on code columns by matching supplier reorder numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RV;
using MELDADEX.Reports.Core.Helper;
using MELDADEX.Reports.Core.BO;
using MELDADEX.POP.Common;
using Infragistics.Shared;
using MELDADEX.POP.BO;
using SelneRia.POS.Core.Shared;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared.Helper;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// Summary description for frmSupplierList.
    /// </summary>
    public class frmSupplierList : frmBaseList
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Card form shared by all card actions; it is created on first use and disposed and
        /// cleared in FormUnloaded, so the next action builds a new one.
        /// </summary>
        private frmSupplierCard _formCard = null;

        /// <summary>
        /// Supplier business object created in the constructor; in this form it is used only by
        /// SearchExtended to load suppliers by reorder number.
        /// </summary>
        private boSupplier BO;

        /// <summary>
        /// Caption taken from resources in the constructor; the Load handler later sets Text from a
        /// different resource string.
        /// </summary>
        string FORM_CAPTION;
        /// <summary>
        /// Format template: {0} takes extra select columns and must start with a comma, {1} takes
        /// extra joins; both are empty for the plain list. Supplier is aliased A and left-joined to
        /// POA_Supplier, so suppliers without a POA_Supplier row still appear with MinOrderValue
        /// null.
        /// </summary>
        private const string SQL_QUERY = @"A.ID, A.Code, A.SupplierName, A.ContactName, A.PhoneNumber, A.FaxNumber,
                                          A.City, A.State, A.Zip, A.Country, A.EmailAddress, A.AccountNumber, A.Terms, POA_Supplier.MinOrderValue, 
                                        A.CustomText1,A.CustomText2,A.CustomText3,A.CustomText4,A.CustomText5,
                                        A.CustomNumber1,A.CustomNumber2,A.CustomNumber3,A.CustomNumber4,A.CustomNumber5,
                                        A.CustomDate1,A.CustomDate2,A.CustomDate3,A.CustomDate4,A.CustomDate5 {0}
                                        FROM Supplier A LEFT OUTER JOIN POA_Supplier ON A.ID=POA_Supplier.ID {1}";

        /// <summary>
        /// Manager right key that the base list form reads for this list.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return MELDADEX.APP.Common.ManagerRights.InventoryAndPurchase.MERCH_SUPPLIERS; }
        }
        public frmSupplierList()
        {
            // Required designer variable.
            components = null;
            // Must run before FormName is built, because the form Name is assigned inside
            // InitializeComponent.
            InitializeComponent();
            this.ShowInTaskbar = true;
            // Created once per form instance and kept for later searches.
            this.BO = Global.BRule.Activator.CreateSupplier();
            // Qualifies the form name with the assembly name, for example assembly X gives
            // "X.frmSupplierList".
            FormName = GetType().Assembly.GetName().Name + "." + this.Name;

            #region Discount + ItemList
            // The tool keys "DISCOUNT" and "ITEMLIST" must match the cases in ToolbarClicked, or
            // clicks fall through to the base handler.
            ToolBase itemD = new ButtonTool("DISCOUNT");
            itemD.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.MERCH_DISCOUNTS;
            itemD.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Discounts_2_24;
            itemD.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Discounts_2_48;
            itemD.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            // Tools are added to the toolbar's Tools collection first, because the ribbon group
            // below references them by key through AddTool.
            _toolBar.Tools.Add(itemD);

            ToolBase itemI = new ButtonTool("ITEMLIST");
            itemI.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.MERCH_ITEM;
            itemI.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.item_1_48;
            itemI.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.item_1_24;
            itemI.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            _toolBar.Tools.Add(itemI);

            RibbonGroup g = new RibbonGroup("SUPP_FUNC");
            // Inserting at index 1 places the new group second on the HOME tab, after the existing
            // first group.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, g);
            g.Tools.AddTool("DISCOUNT");
            g.Tools.AddTool("ITEMLIST");
            g.Caption = MELDADEX.APP.Resources.AppResource.TOOL_DISOCUNT_AND_ITEMS;
            g.PreferredToolSize = RibbonToolSize.Large;
            #endregion

            FORM_CAPTION = MELDADEX.APP.Resources.AppResource.INV_SUPPLIERS;
            this.Text = FORM_CAPTION;
            // Fills the status combo and selects its first entry, Active.
            AddQuickFilter();
        }

        private void AddQuickFilter()
        {
            ComboBoxTool cmb = (ComboBoxTool)_toolBar.Tools["cmbFilter"];
            cmb.ToolValueChanged += frmSupplierList_ToolValueChanged;
            // The handler reads SelectedIndex, not the item value, so these items must be added in
            // the same order as the enum numbers 0, 1, 2.
            cmb.ValueList.ValueListItems.Add(EnumStatusInfo.Active, MELDADEX.APP.Resources.AppResource.CHK_ACTIVE);
            cmb.ValueList.ValueListItems.Add(EnumStatusInfo.Inactive, MELDADEX.APP.Resources.AppResource.CARD_COLUMN_INACTIVE);
            cmb.ValueList.ValueListItems.Add(EnumStatusInfo.All, MELDADEX.APP.Resources.AppResource.CMD_ALL);
            cmb.SelectedIndex = 0;
        }
        /// <summary>
        /// Reacts to the quick-filter combo and reloads the list with the chosen status.
        /// </summary>
        private void frmSupplierList_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Index 0, 1 or 2 matches Active, Inactive or All because of the order the items were
            // added in.
            int statusInfo = ((ComboBoxTool)_toolBar.Tools["cmbFilter"]).SelectedIndex;
            ChangesForFilter(statusInfo, true);
        }
        /// <summary>
        /// Numbers passed to ChangesForFilter; values below 2 are also used as the Inactive value
        /// to compare against.
        /// </summary>
        private enum EnumStatusInfo
        {
            Active = 0,
            Inactive = 1,
            All = 2
        }
        /// <summary>
        /// Sets the system filter from a status index and optionally reloads. Status 0 or 1 becomes
        /// the condition POA_Supplier.Inactive equal to status, so 0 lists active suppliers and 1
        /// lists inactive ones; 2 or more clears the system filters and lists everyone. Returns
        /// without doing anything while _listView is null.
        /// </summary>
        public void ChangesForFilter(int status, bool refreshData)
        {
            if (_listView == null)
                return;
            if (status < 2)
            {
                rrTableColumn fl1 = new rrTableColumn("Inactive", "Inactive", rrTableColumnType.rrCTBoolean,
                          "POA_Supplier", "Inactive", status, "Inactive");
                rrFilterCondition cond = new rrFilterCondition(fl1, rrFilterComparisionOperator.rrEqual, status);
                // A new collection replaces the old one, so switching from Active to Inactive
                // never leaves both conditions in place.
                _listView.SystFilters = new rrFilterConditions();
                _listView.SystFilters.Add(cond);
            }
            else
            {
                if (_listView != null)
                    _listView.SystFilters.Clear();
            }
            // InitForm passes false because it applies the filter before the first load.
            if (refreshData)
                RefreshData(true);
        }

        /// <summary>
        /// Updates the search label only when the grid's first sorted column is Code; with no sort
        /// or another first column the label keeps its text.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                return;
            UltraGridColumn col = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
            if (col.Key == "Code")
                lblSearch.Text = string.Format(MELDADEX.APP.Resources.ResAppText.Text("FRM_LIST_SEARCH1"), col.Header.Caption);
        }

        /// <summary>
        /// Rebuilds the query text before the base class loads data, so the select matches the
        /// current user filters.
        /// </summary>
        protected override void FillDataset()
        {
            var hasReorderNumberColumn = false;
            // Looks for any user filter whose column name contains "reordernumber" in any letter
            // case, stopping at the first match.
            foreach (rrFilterCondition cond in _listView.UserFilters)
            {
                hasReorderNumberColumn = cond.Column.Name.ToLower().Contains("reordernumber");
                if (hasReorderNumberColumn)
                {
                    break;
                }
            }
            // Plain query with both placeholders empty.
            var sqlQuery = string.Format(SQL_QUERY, "", "");
            // With a ReorderNumber filter, the select gains ",[SupplierList].[ReorderNumber]" and
            // a left join to SupplierList on SupplierID, so the filtered column exists in the
            // result.
            if (hasReorderNumberColumn) sqlQuery = string.Format(SQL_QUERY, ",[SupplierList].[ReorderNumber]", " LEFT OUTER JOIN [SupplierList] ON [SupplierList].[SupplierID]=[A].[ID]");
            // Replaced on every load, so removing the ReorderNumber filter drops the join again on
            // the next refresh.
            rrQuery _query = new rrQuery(sqlQuery);
            _listView.Query = _query;
            base.FillDataset();
        }
        /// <summary>
        /// Extra search for code columns only (column names containing "code"): finds suppliers
        /// whose reorder number matches the text and moves the grid to their rows. Matching tries
        /// exact, then prefix, then contains, and stops at the first step that finds rows.
        /// </summary>
        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            if (!searchColumn.ToLower().Contains("code"))
                return;
            SqlConnection myConnextion = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            // Loads supplier rows with ReorderNumber and Code through the business object for the
            // search text.
            var ds = this.BO.Load_SupplierByRONum(searchCriteria);
            var data = new DataTable();
            data = ds.Tables[0];
            bool isEqual = false;
            // Single quotes are doubled so the text stays one string literal in DataTable.Select
            // and RowFilter expressions, for example O'Neil becomes O''Neil.
            string escapedCriteria = searchCriteria == null ? null : searchCriteria.Replace("'", "''");
            // Exact match first; only this case sets isEqual.
            var foundedData = data.Select(String.Format("ReorderNumber ='{0}'", escapedCriteria));
            if (foundedData.Length == 0)
                foundedData = data.Select(String.Format("ReorderNumber Like '{0}%'", escapedCriteria));
            else
                isEqual = true;
            // Last fallback: reorder number containing the text anywhere.
            if (foundedData.Length == 0)
                foundedData = data.Select(String.Format("ReorderNumber like '%{0}%'", escapedCriteria));
            // When nothing matched at any step the grid is left as it was.
            if (foundedData.Length > 0)
            {
                // Collects the Code of each matched row as a quoted literal with quotes doubled; a
                // null code becomes ''.
                var ssCodes = foundedData.AsEnumerable().Select(fld => fld.Field<string>("Code")).Select(fld => "'" + (fld ?? "").Replace("'", "''") + "'").ToArray();
                DataView dataView = (DataView)_listMng.List;

                // Joins the literals into an IN list, for example 'S1','S2'; Aggregate is safe
                // here because the array has at least one element.
                string filter = ssCodes.Aggregate((a, b) => a + "," + b);

                // For an exact reorder match the grid view is narrowed to those supplier codes
                // only.
                if (isEqual)
                    dataView.RowFilter = String.Format("{0} in ({1})",
                    searchColumn, filter);
                // Next try: code starts with the text and is one of the matched codes, for example
                // Code like 'AB%' AND Code in ('S1').
                if (dataView.Count == 0)
                    dataView.RowFilter = String.Format("{0} like '{1}%' AND {0} in ({2})",
                    searchColumn, escapedCriteria, filter);
                // Widest try: code contains the text or is one of the matched codes.
                if (dataView.Count == 0)
                    dataView.RowFilter = String.Format("{0} like '%{1}%' OR {0} in ({2})",
                    searchColumn, escapedCriteria, filter);
                // Selects the first visible row when the final filter shows anything.
                if (dataView.Count > 0)
                    GridHelper.ActivateGridRow(ultraGrid, 0, true);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, so the base form releases its own resources too.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: sizes the inherited panels, makes the grid read-only with no add,
        /// delete or update, selects whole rows on click, shows a filter row and multi-column
        /// header sorting, and attaches the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupplierList));
            pnlGrid.SuspendLayout();
            pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraSB)).BeginInit();
            SuspendLayout();
            // 
            // pnlGrid
            // 
            pnlGrid.Size = new Size(751, 230);
            // 
            // pnlCommand
            // 
            pnlCommand.Location = new Point(8, 423);
            pnlCommand.Size = new Size(751, 32);
            // 
            // pnlEditCard
            // 
            pnlEditCard.Location = new Point(8, 411);
            pnlEditCard.Size = new Size(751, 12);
            // 
            // pnlSearch
            // 
            pnlSearch.Size = new Size(751, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            ultraGrid.DisplayLayout.Appearance = appearance1;
            ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = SystemColors.Window;
            appearance2.ForeColor = SystemColors.ControlText;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = SystemColors.Highlight;
            appearance3.ForeColor = SystemColors.HighlightText;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = SystemColors.Window;
            ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGrid.DisplayLayout.Override.CellPadding = 0;
            ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance8.BackColor = SystemColors.Control;
            appearance8.BackColor2 = SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = SystemColors.Window;
            ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance9;
            ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = SystemColors.Window;
            appearance10.BorderColor = Color.Silver;
            ultraGrid.DisplayLayout.Override.RowAppearance = appearance10;
            ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance11.BackColor = SystemColors.ControlLight;
            ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            ultraGrid.DisplayLayout.UseFixedHeaders = true;
            ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ultraGrid.Size = new Size(751, 230);
            // 
            // ultraSB
            // 
            ultraSB.Location = new Point(0, 455);
            ultraSB.Size = new Size(767, 20);
            // 
            // frmSupplierList
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(767, 475);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new Size(628, 475);
            Name = "frmSupplierList";
            Load += new EventHandler(frmSupplierList_Load);
            pnlGrid.ResumeLayout(false);
            pnlSearch.ResumeLayout(false);
            pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraSB)).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// Runs the base layout first and then forces these tool settings, so they take effect over
        /// whatever the base sets.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            // The status filter combo is hidden in lookup mode and shown otherwise.
            _toolBar.Tools["cmbFilter"].SharedProps.Visible = lookup == false;
        }
        /// <summary>
        /// One-time list setup: plain query without the ReorderNumber join, Code as sort and filter
        /// column, limited loading, kept filter, and the Active filter to match the combo's initial
        /// selection.
        /// </summary>
        protected override void InitForm()
        {
            string sqlQuery = string.Format(SQL_QUERY, "", "");
            rrQuery _query = new rrQuery(sqlQuery);
            _listView.Query = _query;

            _listView.SortColumn = "Code";
            _listView.FilterColumn = "Code";
            _listView.WithLimit = true;
            _keepFilter = true;
            // Applies the Active filter without loading, since no data has been loaded yet.
            ChangesForFilter(0, false);
            // LayOutGrid reads CustomCaptionHelper.SupplierCustomCaptions for the custom column
            // headers.
            CustomCaptionHelper.Init();
        }
        /// <summary>
        /// Sets widths, captions and visibility for each grid column. Widths are fractions of the
        /// grid's client width less 40; for a client width of 751 that base is 711, so Code gets
        /// 142 and SupplierName 213. The fractions add up to more than 1, and the AutoFitStyle set
        /// at the end resizes all columns to fit.
        /// </summary>
        protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // External sorting means a header click does not sort rows inside the grid itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            Int32 ClientWidth = (_listGrid.ClientSize.Width - 40);
            // Reassigned in each custom-column case before it is read.
            bool isVisible = false;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Code":
                        col.Width = Convert.ToInt32(ClientWidth * 0.2);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE;
                        break;
                    case "SupplierName":
                        col.Width = Convert.ToInt32(ClientWidth * 0.3);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_SUPNAME;
                        break;
                    case "ContactName":
                        col.Width = Convert.ToInt32(ClientWidth * 0.2);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_CONTACTNAME;
                        break;
                    case "PhoneNumber":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_PHNO;
                        break;
                    case "FaxNumber":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_FAXNO;
                        break;
                    case "City":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CITY;
                        break;
                    case "State":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_STATE;
                        break;
                    case "Zip":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_ZIP;
                        break;
                    case "Country":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_COUNTRY;
                        break;
                    case "EmailAddress":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_EMAIL;
                        break;
                    case "AccountNumber":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_ACC_NUM;
                        break;
                    case "Terms":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.INVOICE_LBL_TERMS;
                        break;
                    case "TaxGroupID":
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_TAXEXEMPT;
                        col.Style = ColumnStyle.CheckBox;
                        break;
                    case "MinOrderValue":
                        col.Format = "C";
                        col.Width = Convert.ToInt32(ClientWidth * 0.15);
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_MIN_ORDER_AMT;
                        break;
                    // Custom text columns are visible and offered in the column chooser only when
                    // a custom caption is configured; with an empty caption they are hidden and
                    // kept out of the chooser.
                    case "CustomText1":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText1];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText1]);
                        col.Hidden = !isVisible;
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText2":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText2];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText2]);
                        col.Hidden = !isVisible;
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText3":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText3];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText3]);
                        col.Hidden = !isVisible;
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText4":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText4];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText4]);
                        col.Hidden = !isVisible;
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText5":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText5];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomText5]);
                        col.Hidden = !isVisible;
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    // Custom number and date columns always start hidden, but when a caption is
                    // configured they stay in the column chooser so the user can show them.
                    case "CustomNumber1":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber1];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber1]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber2":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber2];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber2]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber3":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber3];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber3]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber4":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber4];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber4]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber5":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber5];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomNumber5]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate1":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate1];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate1]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate2":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate2];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate2]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate3":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate3];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate3]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate4":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate4];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate4]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate5":
                        col.Header.Caption = CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate5];
                        isVisible = !string.IsNullOrEmpty(CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.CustomDate5]);
                        col.ExcludeFromColumnChooser = isVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    // Present only when FillDataset added the SupplierList join; keeps its default
                    // visibility.
                    case "ReorderNumber":
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_REORDERNO;
                        break;
                    // Any column not listed above, such as ID, is hidden and kept out of the
                    // column chooser.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        #endregion
        /// <summary>
        /// Base cleanup first, then the shared card form is disposed and cleared.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }
        /// <summary>
        /// Opens the card with the Add action and the source row id, refreshes the list afterwards,
        /// and returns true whatever the dialog result is.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            if (_formCard == null)
                _formCard = new frmSupplierCard();

            // Reads the row id from the list table's key column.
            int recordid = (int)dr[_listView.Table.Key];
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Add : CardFormAction.Add, recordid))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    //just open
                }

            // Refreshes the list so a copied supplier appears.
            Open(); // refresh
            return true;
        }
        /// <summary>
        /// Opens the card to add a new supplier, with record id 0; returns true only when the
        /// dialog ends with OK, and refreshes the list in either case.
        /// </summary>
        protected override bool AddRow()
        {
            InitCardForm();
            bool result = false;

            if (_formCard == null)
                _formCard = new frmSupplierCard();
            if (_formCard.OpenRecord(CardFormAction.Add, 0))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }

            Open(); // refresh
            return result;
        }
        /// <summary>
        /// Loads the supplier through the card's business object in Simple mode and deletes it;
        /// returns false when the load fails, otherwise the Delete result.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int recordid = (int)dr[_listView.Table.Key];
            bool result = false;
            InitCardForm();
            if (_formCard.CBO.Load(recordid, boSupplierEditMode.Simple))
            {
                result = _formCard.CBO.Delete();
                // Recomputes the Edit button state after the delete.
                ApplySecurity();
            }

            return result;
        }
        /// <summary>
        /// Copies ID, Code and SupplierName from the row into the lookup result; ContactName is
        /// copied only when the target is a recSupplierLookup. Convert.ToString returns an empty
        /// string for a DBNull value.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["SupplierName"]);

            recSupplierLookup supp = lookup as recSupplierLookup;
            if (supp != null)
                supp.Contact = Convert.ToString(drv["ContactName"]);
        }

        /// <summary>
        /// Edits the row.
        /// </summary>
        /// <param name="dr">The dr.</param>
        protected override bool EditRow(DataRow dr)
        {
            // Opens the card for the row in Select mode in lookup mode, otherwise in Edit mode;
            // returns true and refreshes the Edit button only when the dialog ends with OK.
            int id = (int)dr[_listView.Table.Key];
            bool result = false;
            InitCardForm();
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Select : CardFormAction.Edit, id))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                    ApplySecurity();
                }

            return result;
        }

        /// <summary>
        /// Handles the two ribbon tools added in the constructor; every other key goes to the base
        /// handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "DISCOUNT":
                    EditDiscount();
                    break;
                case "ITEMLIST":
                    ShowItemList();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        /// <summary>
        /// Opens the discount editor of the card form for the current grid row; does nothing when
        /// there is no list manager or no current row.
        /// </summary>
        private void EditDiscount()
        {

            CurrencyManager cm = _listMng;
            if (cm == null || cm.Position < 0) return;
            DataView view = (DataView)cm.List;

            // zaloha aktualni pozice
            int recordid = (int)view[cm.Position][_listView.Table.Key];
            InitCardForm();
            // The card form is created first if needed, so RecordOwner and Navigator are set
            // before it is used.
            _formCard.EditDiscount(recordid, CardFormAction.Edit);
        }
        /// <summary>
        /// Shows the items of the current supplier through the card form; does nothing when there
        /// is no current row.
        /// </summary>
        private void ShowItemList()
        {

            CurrencyManager cm = _listMng;
            if (cm == null || cm.Position < 0) return;
            DataView view = (DataView)cm.List;

            recLookup rec = new recLookup();
            // Id, Code and SupplierName of the current row are passed to the card as a recLookup.
            rec.ID = (int)view[cm.Position][_listView.Table.Key];
            rec.Code = (string)view[cm.Position]["Code"];
            rec.Name = (string)view[cm.Position]["SupplierName"];
            InitCardForm();
            _formCard.ShowItemList(rec);
        }

        /// <summary>
        /// Inits the card form.
        /// </summary>
        private void InitCardForm()
        {
            // Creates the card form only once and links it back to this list as record owner and
            // navigator; later calls reuse it.
            if (_formCard == null)
            {
                _formCard = new frmSupplierCard();

                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        /// <summary>
        /// Handles the Load event of the frmSupplierList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmSupplierList_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
            // Set after TranslateForm so this resource caption is the final window title.
            Text = MELDADEX.APP.Resources.AppResource.MERCH_SUPPLIERS;
            // Sets the initial state of the Edit button.
            ApplySecurity();
        }

        /// <summary>
        /// Enables the Edit tool only when the bound view allows editing and holds at least one
        /// row; with no list manager the tool state is left unchanged.
        /// </summary>
        private void ApplySecurity()
        {
            if (_listMng != null)
            {
                DataView view = (DataView)_listMng.List;
                _toolBar.Tools["RecEdit"].SharedProps.Enabled = view.AllowEdit && _listMng.Count > 0;
            }
        }

    }
}
