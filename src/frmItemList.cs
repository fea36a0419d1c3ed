/*
 * Shows inventory items in a grid, either as a browse list or as a lookup, and opens the item card
 * form to add, edit, copy or delete them. The constructor records the mode flags and the
 * drill-down callback, InitForm checks access and builds the base query, and LayoutForm sets the
 * row filters and adds the ribbon tools. Before each load FillDataset rewrites the select and join
 * on `_listView.Query`, using the supplier set through SetSupplierFilter, the state of the ENABLE
 * button and any alias user filter. Transfer mode (`_CHECK_INVOFFLINEFORM`) uses a separate query
 * over InventoryOffline. Toolbar clicks either reload the list or pass the selected item to the
 * `_drillDownItem` callback or the ShowDrillDown event.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using HAlign = Infragistics.Win.HAlign;

#endregion

namespace MELDADEX.POP
{
	/// <summary>
	/// Summary description for frmItemList.
	/// </summary>
	public class frmItemList : frmBaseList
	{
		/// <summary>
		/// Container for designer components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the ENABLE and DISABLE state buttons as one group; LayoutForm sets AllowAllUp to
		/// false, so one of them stays checked.
		/// </summary>
		private OptionSet tboState;

		private StateButtonTool tbsEnable;
		private StateButtonTool tbsDisable;
		/// <summary>
		/// Callback passed to the constructor; the MOVEMENTRPT and LABELS tools call it, and do
		/// nothing when it is null.
		/// </summary>
		private Action<object, ActionType, Dictionary<string, string>> _drillDownItem;
		public event Action<object, ActionType, Dictionary<string, string>> ShowDrillDown;

		/// <summary>
		/// Created on first use by InitCardForm, reused by every add, edit, copy and delete, and
		/// disposed in FormUnloaded.
		/// </summary>
		private frmCreateItem _formCard;
		/// <summary>
		/// Supplier set by SetSupplierFilter; null means no supplier restriction. FillDataset reads
		/// it to choose the join.
		/// </summary>
		private recLookup _supplier;

		private string FORM_CAPTION = AppResource.INVOICES_TAB_CAPTION2;
		private string FORM_CAPTION2 = AppResource.ITEMLIST_FORM_CAPTION;

		/// <summary>
		/// The ROW_NUMBER column takes the alias ID, so the real key comes out as ItemID, which
		/// KeyColumn and the row handlers read. QtyAvailable is Quantity minus QuantityCommitted,
		/// so 10 on hand with 3 committed shows 7.
		/// </summary>
		private const string fieldsItem = "ROW_NUMBER() over(order by a.ID) AS ID,A.ID as ItemID, A.ItemLookupCode, A.ItemType, A.Description, (A.Quantity - A.QuantityCommitted) AS QtyAvailable, A.Price";

		/// <summary>
		/// Appended after fieldsItem by FillDataset; it appears as the "reordernumber" column that
		/// LayOutGrid captions.
		/// </summary>
		private const string fieldsSupplierItem = "SupplierList.reordernumber";

		// **** No need to join to Alias table, all we do is make use of a subquery to get what we need.
		private const string SQL_QUERY = " FROM Item AS A";

		/// <summary>
		/// The {0} is filled with the supplier's ID in FillDataset. The inner join keeps only items
		/// on that supplier's list, and DISTINCT collapses repeated ItemID/ReorderNumber pairs so
		/// that no item appears twice.
		/// </summary>
		private const string SQL_QUERY2 =
			"INNER JOIN (SELECT DISTINCT ItemID,ReorderNumber FROM SupplierList WHERE SupplierID = {0}) AS SupplierList ON A.ID = SupplierList.ItemID LEFT OUTER JOIN Supplier ON Supplier.ID = A.SupplierID";

		// **** NEW - (24-02-2004) Supplier was being filtered if there was an orderID set to 0 in the Supplier table.
		// this error was due to the join being filtered out by SupplierID = 0
		private const string SQL_QUERY3 =
			"LEFT OUTER JOIN SupplierList ON A.ID = SupplierList.ItemID AND A.SUPPLIERID=SUPPLIERLIST.SUPPLIERID LEFT OUTER JOIN Supplier ON Supplier.ID = A.SupplierID";

		// **** NEW - (10-05-2003) - Dont order items which do NOT or CANNOT be ordered from suppliers.
		private const string SQL_FILTER1 = "A.Inactive = 0 AND A.DoNotOrder = 0";

		// Need to limit list to those not deleted only (for standard mangagement)
		private const string SQL_FILTER2 = "A.Inactive = 0";

		//ROW_NUMBER order into second query
		private const string SQL_TRANSFERQUERY =
			"ROW_NUMBER() over(order by a.ID) AS ID, A.ID, A.ItemLookupCode, A.ItemType, NULL,A.Description,  (A.Quantity - A.QuantityCommitted) AS QtyAvailable, A.Price FROM Item AS A INNER JOIN InventoryOffline  on A.ID = InventoryOffline.ItemID";

		/// <summary>
		/// LayoutForm applies this in transfer mode, so only InventoryOffline rows whose
		/// PurchaseOrderID is 0 are listed.
		/// </summary>
		private const string SQL_TRANSFERFILTER = "InventoryOffline.PurchaseOrderID = 0";

		/// <summary>
		/// Set by the constructor; InitForm, LayoutForm, RowToObject and FillDataset all branch on
		/// it.
		/// </summary>
		public bool _CHECK_INVOFFLINEFORM = false;
		/// <summary>
		/// Read only in lookup mode: when false, items marked DoNotOrder are filtered out as well
		/// as inactive ones.
		/// </summary>
		public bool _ALLOW_DONOTORDER = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public frmItemList(Action<object, ActionType, Dictionary<string, string>> showDrillDown,
			bool CHECK_INVOFFLINEFORM, bool ALLOW_DONOTORDER)
		{
			_CHECK_INVOFFLINEFORM = CHECK_INVOFFLINEFORM;
			_ALLOW_DONOTORDER = ALLOW_DONOTORDER;
			// The key is ItemID because the query's ID column is only a row number.
			KeyColumn = "ItemID";
			_drillDownItem = showDrillDown;
			// Must run before FormName is built, because the designer code sets Name.
			InitializeComponent();
			FormName = GetType().Assembly.GetName().Name + "." + Name;

			// --- Attach our icon lists ---
			SuspendLayout();
			_toolBar.ImageListSmall = Global.FormRes.IconList;
			ResumeLayout();

			// The ITEM value list maps stored ItemType numbers to display text from the session
			// text table; LayOutGrid attaches it to the ItemType column.
			_listGrid.DisplayLayout.ValueLists.Add("ITEM");
			_listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems,
				((SessionRMS) Global.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
			// Replaces the designer's default caption.
			Text = FORM_CAPTION;
		}


		/// <summary>
		/// Changes the search label only when the first sorted column is ItemLookupCode, to show
		/// that the search also matches aliases; with no sorted column nothing changes.
		/// </summary>
		protected override void DisplayFindLabel()
		{
			if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0) return;
			var sortedCol = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
			if (sortedCol.Key == "ItemLookupCode")
				lblSearch.Text =
					string.Format(
						ResAppText.Text("FRM_LIST_SEARCH1"),
						sortedCol.Header.Caption + " / " + AppResource.LBL_ALIAS);
		}

		/// <summary>
		/// For item lookup code searches, finds matching aliases and filters the loaded view to
		/// their item codes. A search on any other column does nothing here.
		/// </summary>
		protected override void SearchExtended(string searchColumn, string searchCriteria)
		{
			// Collapses doubled single quotes back to one before the text goes through
			// SearchHelper.VerifySearchText.
			searchCriteria = searchCriteria.Replace("''", "'");

			if (searchColumn.ToLower().Contains("itemlookupcode"))
			{
				// The first table of the alias search result is expected to hold Alias and
				// ItemLookupCode columns.
				var de = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
				DataSet dst = GlobalRMS.DbRms.DO.CommandItem.SelectItemAliasSearch(de, searchCriteria);


				var oResult = new DataTable();
				oResult = dst.Tables[0];

				bool isBeginns = false;

				// Search for exact match
				var searcText = SearchHelper.VerifySearchText(searchCriteria);
				// Tries an exact alias match first, then a prefix match, then a contains match.
				// isBeginns is set only when the exact match finds rows.
				var rows = oResult.Select(string.Format("Alias ='{0}'", searcText));
				if (rows.Length == 0)
					rows = oResult.Select(string.Format("Alias Like '{0}%'", searcText));
				else
					isBeginns = true;
				if (rows.Length == 0)
					rows = oResult.Select(string.Format("Alias like '%{0}%'", searcText));

				if (rows.Length > 0)
				{
					// Quotes each matched code and joins the codes with commas for an IN list, so
					// codes A1 and B2 become 'A1','B2'.
					var strRows =
						rows.AsEnumerable()
							.Select(fld => fld.Field<string>("ItemLookupCode"))
							.Select(fld => "'" + fld + "'").ToArray();

					var view = (DataView) _listMng.List;
					var searchCriteriaList = strRows.Aggregate((a, b) => a + "," + b);

					// After an exact alias match the view is limited to those codes. Each later
					// step runs only while the view is empty: first codes that start with the text
					// and are alias matches, then codes that contain the text or are alias
					// matches.
					if (isBeginns)
						view.RowFilter = string.Format("{0} in ({1})", searchColumn, searchCriteriaList);

					if (view.Count == 0)
						view.RowFilter = string.Format("{0} like '{1}%' AND {0} in ({2})", searchColumn, searcText, searchCriteriaList);

					if (view.Count == 0)
						view.RowFilter = string.Format("{0} like '%{1}%' OR {0} in ({2})", searchColumn, searcText, searchCriteriaList);

					// Selects the first remaining row.
					if (view.Count > 0)
						GridHelper.ActivateGridRow(ultraGrid, 0, true);
				}
			}
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, never from the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			pnlGrid.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(652, 155);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(8, 348);
			this.pnlCommand.Size = new System.Drawing.Size(652, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(8, 336);
			this.pnlEditCard.Size = new System.Drawing.Size(652, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(652, 30);
			// 
			// ultraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.BorderStyle =
				Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle =
				Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew =
				Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations =
				Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell =
				Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow =
				Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.CellClickAction =
				Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation =
				Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle =
				Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.ultraGrid.DisplayLayout.Override.FilterUIType =
				Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction =
				Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing =
				Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell =
				Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol =
				Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow =
				Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds =
				Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation =
				Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand =
				Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(652, 155);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 380);
			this.ultraSB.Size = new System.Drawing.Size(668, 20);
			// 
			// frmItemList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(668, 400);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmItemList";
			this.Text = "Items";
			this.Load += new System.EventHandler(this.frmItemList_Load);
			pnlGrid.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ultraSB)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Implementation

		// ---------------------------------------------------------------------
		protected override void InitForm()
		{
			// Throws before any query is built if the user lacks item rights.
			if (!Global.BRule.AccessManager.Probe((ManagerRights.Merchandising.ITEM)))
				throw new PermissionException(ResAppText.ErrorAccessDenied("Item"));
			rrQuery query;

			if (_CHECK_INVOFFLINEFORM)
			{
				// The select in this query returns two ID columns, which is why RowToObject reads
				// ID1 in this mode.
				query = new rrQuery(SQL_TRANSFERQUERY);
			}
			else
			{
				query = new rrQuery(string.Format("{0} {1}", fieldsItem, SQL_QUERY));
			}

			_listView.Query = query;
			_listView.FilterColumn = "ItemLookupCode";
			_listView.SortColumn = "ItemLookupCode";
			_listView.DatabaseIndex = "IX_ItemLookupCode";
			// The record cap comes from the session's per-table setting for Item. WithLimit
			// applies it.
			_listView.MaxRecords = ((SessionRMS) Global.Session).TableMaxRecords("Item");
			_listView.WithLimit = true; // By default the list form restricts records returned from database
		}

		// ---------------------------------------------------------------------
		protected override void LayoutForm(bool lookup)
		{
			// The base layout runs first; the filters below then replace whatever it set.
			base.LayoutForm(lookup);

			if (_CHECK_INVOFFLINEFORM == false)
			{
				// Lookups that disallow DoNotOrder items use the stricter filter; browsing, and
				// lookups that allow them, exclude inactive items only.
				if ((lookup) && !_ALLOW_DONOTORDER)
					_listView.Query.Filters = SQL_FILTER1;
				else
					_listView.Query.Filters = SQL_FILTER2;
			}
			else
			{
				_listView.Query.Filters = SQL_TRANSFERFILTER;
			}

			_toolBar.Tools["RecEdit"].SharedProps.Visible = true;


			_toolBar.Tools["FltAdd"].SharedProps.Visible = true;
			_toolBar.Tools["FltDel"].SharedProps.Visible = true;

			//list toolbar item group
			var myGroup = new RibbonGroup("FUNC");
			// Inserts the Functions group at position 2 of the HOME tab.
			_toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, myGroup);
			myGroup.Caption = "Functions";

			var toolLabelItem = new ButtonTool("LABELS");

			toolLabelItem.SharedProps.AppearancesLarge.Appearance.Image =
				MELDADEX.POP.Properties.Resources.labels_3_48;
			toolLabelItem.SharedProps.AppearancesSmall.Appearance.Image =
				MELDADEX.POP.Properties.Resources.labels_3_24;
			toolLabelItem.SharedProps.Caption = AppResource.LBL_LABELS;

			var toolHistory = new ButtonTool("MOVEMENTRPT");
			toolHistory.SharedProps.AppearancesLarge.Appearance.Image =
				MELDADEX.POP.Properties.Resources.Item_Movement_2_48;
			toolHistory.SharedProps.AppearancesSmall.Appearance.Image =
				MELDADEX.POP.Properties.Resources.Item_Movement_History_2_24;
			toolHistory.SharedProps.Caption = AppResource.TAB_CAPTION_MOVEMENT;

			// The tools must be in the toolbar's collection before the group can add them by key.
			_toolBar.Tools.AddRange(new ToolBase[] {toolLabelItem, toolHistory});

			//add tool to main Acount Group
			myGroup.Tools.AddToolRange(new string[] {"LABELS", "MOVEMENTRPT"});
			myGroup.PreferredToolSize = RibbonToolSize.Large;

			tboState = new OptionSet("STATE");
			tboState.AllowAllUp = false;
			_toolBar.OptionSets.Add(tboState);

			// Build a toolbar for this form
			tbsEnable = new StateButtonTool("ENABLE", "STATE");
			tbsEnable.SharedProps.Caption = AppResource.LBL_GROUP_SELECTION_OPT1;
			// Image indexes refer to IconList, which the constructor assigned to ImageListSmall.
			tbsEnable.SharedProps.AppearancesSmall.Appearance.Image = 1;
			// Both state buttons stay hidden until SetSupplierFilter receives a supplier.
			tbsEnable.SharedProps.Visible = false;
			_toolBar.Tools.Add(tbsEnable);

			tbsDisable = new StateButtonTool("DISABLE", "STATE");
			tbsDisable.SharedProps.Caption = AppResource.LBL_SUPPLIED_ONLY;
			tbsDisable.SharedProps.AppearancesSmall.Appearance.Image = 2;
			tbsDisable.SharedProps.Visible = false;
			_toolBar.Tools.Add(tbsDisable);

			// References may have to be refreshed due to aggregations
			tbsDisable = (StateButtonTool)_toolBar.Tools["DISABLE"];
			tbsEnable = (StateButtonTool)_toolBar.Tools["ENABLE"];

			_toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Tools.AddToolRange(new[] {"DISABLE", "ENABLE"});
			// Marking DISABLE as first in the group sets the pair apart from the other FILTER
			// tools.
			_toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Tools["DISABLE"].InstanceProps.IsFirstInGroup = true;

			ApplySecurity();
		}

		/// <summary>
		/// RecEdit is enabled only when the view allows editing and has at least one row. When
		/// `_listMng` is null the tool is left as it is.
		/// </summary>
		private void ApplySecurity()
		{
			if (_listMng != null)
			{
				var view = (DataView) _listMng.List;
				_toolBar.Tools["RecEdit"].SharedProps.Enabled = view.AllowEdit && _listMng.Count > 0;
			}
		}

		// ---------------------------------------------------------------------
		//Add extra columns to grid with various format and working on the width
		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{
			// With the external sort style the grid shows sort indicators but does not reorder
			// rows itself; sorting is left to the list form.
			e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;


			// Format the grid columns
			foreach (var grdCol in e.Layout.Bands[0].Columns)
			{
				// Column Name
				switch (grdCol.Key)
				{
					case "ItemLookupCode":
						grdCol.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
						break;
					case "ItemType":
						grdCol.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
						grdCol.ValueList = e.Layout.ValueLists["ITEM"];
						break;
					case "reordernumber":
						grdCol.Header.Caption = AppResource.ITEMPRICE_LBL_REORDER;
						break;
					case "Description":
						grdCol.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
						break;
					case "QtyAvailable":
						grdCol.Header.Caption = AppResource.MULTIITEMLIST_LBL_AVAL;
						grdCol.CellAppearance.TextHAlign = HAlign.Right;
						break;
					case "Price":
						grdCol.Header.Caption = AppResource.LBL_PRICE;
						grdCol.CellAppearance.TextHAlign = HAlign.Right;
						// "c" formats the price as currency in the current culture.
						grdCol.Format = "c";
						break;
					default:
						grdCol.Hidden = true;
						grdCol.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
						break;
				}
			}

			// Resizes the columns after the visible set has been decided.
			GridAutoResize(e.Layout);
		}

		// ---------------------------------------------------------------------
		protected override void FormUnloaded()
		{
			// Once the base clean-up has run, the cached card form is disposed so the next
			// InitCardForm creates a fresh one.
			base.FormUnloaded();

			// Clean up all children
			if (_formCard != null)
			{
				_formCard.Dispose();
				_formCard = null;
			}
		}

		// ---------------------------------------------------------------------
		// Copy relevant fields from the grid to the lookup object
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			// In transfer mode the item key is the second ID column, which the data table names
			// ID1 because ID already exists.
			if (_CHECK_INVOFFLINEFORM == true)
			{
				lookup.ID = Convert.ToInt32(drv["ID1"]);
			}
			else
			{
				lookup.ID = Convert.ToInt32(drv["ItemID"]);
			}
			lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
			lookup.Name = Convert.ToString(drv["Description"]);

			// Type, available quantity and price are copied only when the caller passed a
			// recItemLookup.
			var ri = lookup as recItemLookup;
			if (ri != null)
			{
				ri.ItemType = (ItemType) Convert.ToInt32(drv["ItemType"]);
				ri.Quantity = Convert.ToDouble(drv["QtyAvailable"]);
				ri.Price = Convert.ToDecimal(drv["Price"]);
			}
		}

		// ---------------------------------------------------------------------
		// Using design strings, decide what to do
		protected override bool EditRow(DataRow dr)
		{
			// Retrieve the item primary key
			var itemID = (int) dr["ItemID"];
			// Stays false unless the card opens and the user confirms.
			var bResult = false;

			// Creates the card form on the first call; later calls reuse it.
			InitCardForm();

			// Needs both a successful open and OK. On success only ApplySecurity runs and the data
			// is not reloaded.
			if (_formCard.OpenDrillDownRecord(itemID))
				if (_formCard.ShowDialog() == DialogResult.OK)
				{
					bResult = true;
					ApplySecurity();
				}

			return bResult;
		}


		// ---------------------------------------------------------------------
		// Using design strings, decide what to do
		protected override bool AddRow()
		{
			InitCardForm();
			var bResult = false;

			// Opens an empty card with ID 0, then reloads the list after OK so the new item shows.
			if (_formCard.OpenRecord(CardFormAction.AddNew, 0))
				if (_formCard.ShowDialog() == DialogResult.OK)
				{
					bResult = true;
					SynchData();
				}

			return bResult;
		}

		// ---------------------------------------------------------------------
		// Using design strings, decide what to do
		protected override bool CopyRow(DataRow dr)
		{
			// Retrieve the item primary key
			var itemID = (int) dr["ItemID"];

			InitCardForm();

			// Opens the card in AddNew mode with the source item's ID. The list is not reloaded
			// afterwards.
			if (_formCard.OpenRecord(_lookupMode ? CardFormAction.AddNew : CardFormAction.AddNew, itemID))
				if (_formCard.ShowDialog() == DialogResult.OK) return true;
			return false;
		}

		// ---------------------------------------------------------------------
		protected override bool DelRow(DataRow dr)
		{
			var itemID = (int) dr["ItemID"];
			var bResult = false;

			InitCardForm();

			// Deletes only if the item loads. SynchData runs even when Delete returns false.
			if (_formCard.CBO.Load(itemID))
			{
				bResult = _formCard.CBO.Delete(itemID);
				SynchData();
			}

			return bResult;
		}


		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			// The active row's item is loaded on every click, whatever tool was pressed.
			DataRowView dr = null;
			if (_listGrid.ActiveRow != null)
				dr = _listGrid.ActiveRow.ListObject as DataRowView;

			Item _rowItem = null;
			if (dr != null)
			{
				var i = Convert.ToInt32(dr.Row["ItemID"]);
				_rowItem = new Item();
				_rowItem.Load(i);
			}

			switch (e.Tool.Key)
			{
				case "PRICE":
					EditPrice();
					return;

				// Both state buttons reload at once; FillDataset then reads tbsEnable.Checked to
				// choose between all items and the supplier's items.
				case "ENABLE":
				case "DISABLE":
					EnableSupplier(true);
					return;

				case "MOVEMENTRPT":
					if (_drillDownItem != null && dr != null)
					{
						var xItemLookupCode = Convert.ToString(dr.Row["ItemLookupCode"]);
						var xItem = Convert.ToString(dr.Row["Description"]);

						var p = new Dictionary<string, string>();

						// The value is the month number, 1 and the year, joined by slashes with no
						// zero padding, so month 7 gives "7/1/" plus the year.
						p.Add("Date;DateTransferred ",  DateTime.Now.Month +"/" +  1 +"/"  +  DateTime.Now.Year  );

						p.Add("Cashier Inactive;Inactive", "0");
						p.Add("ItemLookUpCode;ItemLookUpCode", xItemLookupCode);
						// Asks the host to show the report "IMH" with these parameters.
						_drillDownItem("IMH", ActionType.ShowReport, p);
					}

					return;
				case "LABELS":
					if (_drillDownItem != null && dr != null)
					{
						var xItemLookupCode = Convert.ToString(dr.Row["ItemLookupCode"]);
						var xItem = Convert.ToString(dr.Row["Description"]);

						var p = new Dictionary<string, string>();
						p.Add("ItemLookUpCode;ItemLookUpCode", xItemLookupCode);
						p.Add("Discription;Discription", xItem);
						p.Add("Qty;Quantity", "1");
						// The label wizard receives the loaded item's Current value and false,
						// plus code, description and a quantity of 1.
						if (_drillDownItem != null)
							_drillDownItem(new object[] {_rowItem.Current, false}, ActionType.OpenLabelWizard, p);
					}

					return;
			}


			// Pass off unhandled tools to the base class
			base.ToolbarClicked(e);
		}

		/// <summary>
		/// Builds the select and join for the current mode before the base class fetches rows.
		/// </summary>
		protected override void FillDataset()
		{
			var haveAlias = false;
			var xtraJoin = "";
			var xtraQuery = "";
			//check if we need alias table
			foreach (rrFilterCondition rr in _listView.UserFilters)
			{
				// The loop stops at the first user filter whose column name contains "alias", so
				// the Alias join is added only when such a filter exists.
				haveAlias = rr.Column.Name.ToLower().Contains("alias");
				if (haveAlias)
				{
					break;
				}
			}
			if (haveAlias)
			{
				xtraJoin += " LEFT OUTER JOIN Alias ON Alias.ItemID = A.ID";
			}

			// Transfer mode keeps the select from InitForm and only swaps the join.
			if (_CHECK_INVOFFLINEFORM)
			{
				// Transfer mode keeps its own select and InventoryOffline join.
				_listView.Query.Join = xtraJoin;
			}
			else if (_supplier == null || tbsEnable.Checked)
			{
				// With no supplier, or with ENABLE checked, all items are listed through the left
				// join. The Format call with 0 leaves the text unchanged because SQL_QUERY3 has no
				// placeholder.
				xtraQuery = SQL_QUERY3 + xtraJoin;

				_listView.Query.Select = string.Format("{0},{1} {2}  ", fieldsItem, fieldsSupplierItem, SQL_QUERY);
				_listView.Query.Join = string.Format(xtraQuery, 0);
				_listView.WithLimit = true; // By default the list form restricts records returned from database
				Text = FORM_CAPTION;
			}
			else
			{
				// A supplier is set and ENABLE is not checked, so only that supplier's items are
				// fetched, with no record cap and the supplier's code in the caption.
				xtraQuery = SQL_QUERY2 + xtraJoin;

				_listView.Query.Select = string.Format("{0},{1} {2}", fieldsItem, fieldsSupplierItem, SQL_QUERY);
				_listView.Query.Join = string.Format(xtraQuery, _supplier.ID);
				_listView.WithLimit = false;

				Text = string.Format(FORM_CAPTION2, _supplier.Code);
			}
			base.FillDataset();
		}

		// ---------------------------------------------------------------------
		private void EditPrice()
		{
			// Returns when there is no list or no current position.
			var mng = _listMng;
			if (mng == null || mng.Position < 0) return;

			var view = (DataView) mng.List;
			var itemID = (int) view[mng.Position]["ItemID"];

			var objItem = new Item();
			objItem.Load(itemID);

			// Sends the loaded item and true to any ShowDrillDown subscribers for pricing; with no
			// subscribers nothing happens.
			if (ShowDrillDown != null) ShowDrillDown(new object[] { objItem.Current, true }, ActionType.ItemTreePricing, null);
		}

		private void InitCardForm()
		{
			// Builds the card once and makes this form its owner and navigator.
			if (_formCard == null)
			{
				_formCard = new frmCreateItem();
				_formCard.RecordOwner = this;
				_formCard.Navigator = this;
			}
		}

		// ---------------------------------------------------------------------
		public bool SetItemTypeFilter(ItemType itype)
		{
			// Returns true only when an ItemType column exists and the filter is applied.
			var bResult = false;

			try
			{
				// The filter is left in place
				var col = _listView.Table["ItemType"];
				if (col != null)
				{
					// The column's ParamArray is indexed by the enum value to get the name shown
					// in the filter. Any exception in this block goes to HandleError and the
					// method returns false.
					var filterItemName = col.ParamArray[(int) itype];
					var filter = new rrFilterConditions();

					filter.Add(new rrFilterCondition(col, rrFilterComparisionOperator.eq, (int) itype, filterItemName));

					// Replaces the system filters and leaves user filters alone; the caption then
					// shows the filter text.
					_listView.SystFilters = filter;
					_listView.WithLimit = true; // By default the list form restricts records returned from database

					Text = string.Format("{0}: {1}", FORM_CAPTION, filter.ToString());

					// Marks the data stale instead of reloading at once.
					InvalidateData();
					bResult = true;
				}
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return bResult;
		}

		// ---------------------------------------------------------------------
		public bool SetSupplierFilter(DateTime timestamp, recLookup supplier)
		{
			// A null supplier counts as ID 0 on both sides, so two nulls compare equal.
			var targ = _supplier == null ? (int) 0 : _supplier.ID;
			var src = supplier == null ? (int) 0 : supplier.ID;

			// Returns true without changes when the supplier ID and the timestamp are both
			// unchanged.
			if (targ == src && _lastStamp.CompareTo(timestamp) == 0) return true;

			var bResult = false;

			try
			{
				// The ENABLE and DISABLE buttons are shown only while a supplier is set.
				if (src != 0)
				{
					_supplier = supplier;
					tbsEnable.SharedProps.Visible = true;
					tbsDisable.SharedProps.Visible = true;
				}
				else
				{
					_supplier = null;
					tbsEnable.SharedProps.Visible = false;
					tbsDisable.SharedProps.Visible = false;
				}

				// Passing false only invalidates the data; FillDataset applies the new supplier on
				// the next load.
				EnableSupplier(false);
				bResult = true;
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return bResult;
		}

		// ---------------------------------------------------------------------
		private void EnableSupplier(bool refresh)
		{
			// True reloads at once through SynchData; false only marks the data stale.
			if (refresh)
				SynchData();
			else
				InvalidateData();
		}

		private void frmItemList_Load(object sender, EventArgs e)
		{
			((SessionRMS) Global.Session).Translate.TranslateForm(this); //96870
			ApplySecurity();
		}

		#endregion
	}
}
