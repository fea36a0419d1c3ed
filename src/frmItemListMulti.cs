/*
 * Shows items from the Item table in a selectable grid and lets a caller pick rows and build
 * filter conditions on them. Callers pass conditions in through SetSupplierFilter or
 * SetUserFilters before showing the form. The Shown handler replays the SetSupplierFilter
 * conditions into the list view's user filters. The Load handler translates the form and captures
 * the current filter text in strSql. GetRowMulti then hands back the selected row plus the active
 * filters, as display text, as JSON and as a list of SQL conditions. Ribbon buttons added in
 * LayoutForm open a lazily created item card for prices, movement history or editing.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.POP.DB;
using SelneRia.POS.Core.Shared;
using MELDADEX.Framework.License.LicenseSpring;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using SelneRia.POS.Core.Shared;


namespace MELDADEX.POP
{

	internal class frmItemListMulti : frmBaseList
	{
		#region Constants

		/// <summary>
		/// The text starts at the column list and has no SELECT keyword. The zero literals hold
		/// column positions that carry no data from Item.
		/// </summary>
		private const string SQL_QUERY = "A.ID, A.ItemLookupCode, A.Description,  A.ItemType, A.Quantity,0,0, A.Price,0,0,0,0,A.SerialNumberCount FROM Item AS A LEFT JOIN Supplier ON A.SupplierID = Supplier.ID ";
		/// <summary>
		/// EnableSupplier fills {0} with _supplier.ID. DISTINCT keeps one row per item even when
		/// the supplier has several SupplierList rows for it.
		/// </summary>
		private const string SQL_QUERY2 = "INNER JOIN (SELECT DISTINCT ItemID FROM SupplierList WHERE SupplierID = {0}) AS SupplierList ON A.ID = SupplierList.ItemID";
		/// <summary>
		/// LayoutForm and UpdateQueryDefaultFilterBasedOnUserFilters apply this filter whenever
		/// IncludingDoNotOrder is false.
		/// </summary>
		private const string SQL_FILTER1 = "A.DoNotOrder = 0";
		private const string SQL_FILTER2 = "";

		#endregion

		#region Fields

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinToolbars.ButtonTool tbbPrice;
		private Infragistics.Win.UltraWinToolbars.OptionSet tboState;
		private Infragistics.Win.UltraWinToolbars.StateButtonTool tbsEnable;
		private Infragistics.Win.UltraWinToolbars.StateButtonTool tbsDisable;
		private frmItemCard _formCard;
		/// <summary>
		/// While this is null, EnableSupplier always takes the branch that removes the supplier
		/// join.
		/// </summary>
		private recLookup _supplier = null;
		/// <summary>
		/// Holds the filter text saved during Load. GetRowMulti returns it to the caller as
		/// lookup.Code.
		/// </summary>
		private string strSql = "";
		private string FORM_CAPTION = MELDADEX.APP.Resources.AppResource.INVOICES_TAB_CAPTION2;
		private string FORM_CAPTION2 = MELDADEX.APP.Resources.AppResource.ITEMLIST_FORM_CAPTION;
		/// <summary>
		/// Holds the conditions copied in by SetSupplierFilter. They are replayed into
		/// _listView.UserFilters when the form is shown.
		/// </summary>
		private System.Collections.ArrayList m_objArray=new System.Collections.ArrayList();
		#endregion
		#region Constructors

		public frmItemListMulti()
		{
			//第一個區段設定InitializeComponent();
			//物件的屬性必須設定在InitializeComponent(第一個區段)，否則會造成Forms Designer毀損

			InitializeComponent();

			// Built from the assembly name and the form name, for example
			// "AssemblyName.frmItemListMulti".
			FormName = GetType().Assembly.GetName().Name + "." + Name;



			//第二個區段  一般設計階段需要使用非同步初始化的UI物件設定在此處，此區段的指令會在設計階段。執行
			SuspendLayout();

			_toolBar.ImageListSmall = Global.FormRes.IconList;


			ResumeLayout();
			//第三個區段是一般執行階段需要使用非同步初始化的UI物件設定在此處，此區段的指令只會在程式執行階段執行
			//初始化valuelist

			_listGrid.DisplayLayout.ValueLists.Add("ITEM");
			// The list is created empty here. LayOutGrid attaches it to the ItemType column, where
			// it shows both text and a picture.
			_listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;


		}

		#endregion

		#region Properties

		/// <summary>
		/// SetUserFilters fills this property, and the Load handler passes it to ShowFilter.
		/// </summary>
		public rrFilterConditions UserFilters { get; set; }

		//20180914 added for new item modifiers
		public bool IncludingDoNotOrder { get; set; }

		#endregion

		#region Overridden

		protected override void Dispose(bool disposing)
		{
			if (disposing & components != null) components.Dispose();
			base.Dispose(disposing);
		}

		

		#endregion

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
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(752, 300);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 521);
			this.ultraSB.Size = new System.Drawing.Size(760, 20);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(4, 489);
			this.pnlCommand.Size = new System.Drawing.Size(752, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(4, 477);
			this.pnlEditCard.Size = new System.Drawing.Size(752, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(752, 30);
			// 
			// ultraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(752, 300);
			// 
			// frmItemListMulti
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(760, 541);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "frmItemListMulti";
			this.Load += new System.EventHandler(this.frmItemList_Load);
			this.Shown += new System.EventHandler(this.frmItemListMulti_Shown);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#region Overridden

		/// <summary>
		/// Sets up the item query that the list view runs. The row cap comes from the session
		/// setting for the Item table, and WithLimit turns that cap on.
		/// </summary>
		protected override void InitForm()
		{
			//建立查詢
			rrQuery query = new rrQuery(SQL_QUERY);

			_listView.Query = query;
			_listView.FilterColumn = "ItemLookupCode";
			_listView.SortColumn = "ID";
			_listView.DatabaseIndex = "IX_ItemLookupCode";
			_listView.MaxRecords = Global.Session.TableMaxRecords("Item");
			_listView.WithLimit = true;
		}

		/// <summary>
		/// Calls the base first so the toolbar and its HOME tab exist. Only then are the FUNC group
		/// and the state buttons added.
		/// </summary>
		protected override void LayoutForm(bool lookup)
		{
			base.LayoutForm(lookup);

			//新項目修飾符20180914
			if (!IncludingDoNotOrder)
				_listView.Query.Filters = SQL_FILTER1;
			else
				_listView.Query.Filters = "";

			//Set toolbar button distributions - no override for menu...
			_toolBar.Tools["RecEdit"].SharedProps.Visible = true;
			_toolBar.Tools["FltAdd"].SharedProps.Visible = true;
			_toolBar.Tools["FltDel"].SharedProps.Visible = true;

			//建立著重群組
			RibbonGroup grp = new RibbonGroup("FUNC");

			// Insert at index 2 makes FUNC the third group on the HOME tab.
			this._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, grp);

			//建立著重鈕
			ButtonTool menuPrtLabs = new ButtonTool("LABELS");
			menuPrtLabs.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.labels_3_48;
			menuPrtLabs.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.labels_3_24;

			ButtonTool menuISTAT = new ButtonTool("ISTAT");
			menuISTAT.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Item_Movement_2_48;
			menuISTAT.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Item_Movement_History_2_24;

			// The tools must be in the toolbar's Tools collection before the group can reference
			// them by key.
			_toolBar.Tools.AddRange(new ToolBase[]
				{
					menuPrtLabs, menuISTAT
				});

			//放進Group中
			grp.Tools.AddToolRange(new string[]
				{
					"LABELS", "ISTAT"
				});
			grp.PreferredToolSize = RibbonToolSize.Large;

			//建立著重鈕

			tbbPrice = new ButtonTool("PRICE");
			tbbPrice.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.TAB_CAPTION_PRICING;
			tbbPrice.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Price_list_4_48;
			tbbPrice.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Price_list_4_48;

			_toolBar.Tools.Add(tbbPrice);

			//加入群組
			grp.Tools.AddTool("PRICE");
			// Starts PRICE on a new separated section within the FUNC group.
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["PRICE"].InstanceProps.IsFirstInGroup = true;


			//狀態鈕OptionSet ID
			tboState = new OptionSet("STATE");
			// With AllowAllUp false, one of ENABLE and DISABLE always stays checked.
			tboState.AllowAllUp = false;
			_toolBar.OptionSets.Add(tboState);

			//啟用/關閉供應商鈕
			tbsEnable = new StateButtonTool("ENABLE", "STATE");
			tbsEnable.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_GROUP_SELECTION_OPT1;
			tbsEnable.SharedProps.AppearancesSmall.Appearance.Image = 1;
			tbsEnable.SharedProps.Visible = false;
			_toolBar.Tools.Add(tbsEnable);

			tbsDisable = new StateButtonTool("DISABLE", "STATE");
			tbsDisable.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_SUPPLIED_ONLY;
			tbsDisable.SharedProps.AppearancesSmall.Appearance.Image = 2;
			tbsDisable.SharedProps.Visible = false;
			_toolBar.Tools.Add(tbsDisable);

			// Reads the buttons back by key, so the fields reference what the toolbar's Tools
			// collection holds.
			tbsDisable = (StateButtonTool)_toolBar.Tools["DISABLE"];
			tbsEnable = (StateButtonTool)_toolBar.Tools["ENABLE"];

			//加入群組
			_toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Tools.AddToolRange(new string[]{"DISABLE", "ENABLE"});
			_toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Tools["DISABLE"].InstanceProps.IsFirstInGroup =true;
		}

		/// <summary>
		/// Shows only five columns: lookup code, type, description, available quantity and price.
		/// Every other column, ID included, falls to the default case and is hidden.
		/// </summary>
		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{

			e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			//逐一存取欄
			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				switch (col.Key)
				{
					case "ItemLookupCode":
						col.Header.Caption = MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP;
						break;
					case "ItemType":
						col.Header.Caption = MELDADEX.APP.Resources.AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
						col.ValueList = (ValueList)e.Layout.ValueLists["ITEM"];
						break;
					case "Description":
						col.Header.Caption = MELDADEX.APP.Resources.AppResource.NEWMATRIX_LBL_DESC;
						break;
					case "QtyAvailable":
						col.Header.Caption = MELDADEX.APP.Resources.AppResource.MULTIITEMLIST_LBL_AVAL;
						col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						break;
					case "Price":
						col.Header.Caption = MELDADEX.APP.Resources.AppResource.MULTIITEMLIST_LBL_PRICE;
						col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						// "c" formats the price as currency under the current culture.
						col.Format = "c";
						break;
					default:
						col.Hidden = true;
						break;
				}
			}

			//Auto resize grid for columns and rows
			GridAutoResize(e.Layout);
		}

		/// <summary>
		/// Disposes the shared card form created by InitCardForm, if one exists, and clears the
		/// reference.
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
		/// The grid row must contain ID, ItemLookupCode and Description. ItemType, QtyAvailable and
		/// Price are read only when the lookup is a recItemLookup.
		/// </summary>
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			lookup.ID = Convert.ToInt32(drv["ID"]);
			lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
			lookup.Name = Convert.ToString(drv["Description"]);

			recItemLookup rec = lookup as recItemLookup;
			if (rec != null)
			{
				rec.ItemType = (ItemType) Convert.ToInt32(drv["ItemType"]);
				rec.Quantity = Convert.ToDouble(drv["QtyAvailable"]);
				rec.Price = Convert.ToDecimal(drv["Price"]);
			}
		}

		/// <summary>
		/// Opens the card read-only in lookup mode and editable otherwise. It returns true only
		/// when the record opens and the dialog closes with OK.
		/// </summary>
		protected override bool EditRow(System.Data.DataRow dr)
		{
			int intID = (int) dr[_listView.Table.Key];

			//建立帳戶細節
			InitCardForm();
			if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, intID))
				if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			return false;
		}

		/// <summary>
		/// ENABLE and DISABLE both call EnableSupplier(true), which reads tbsEnable.Checked to
		/// decide which mode applies.
		/// </summary>
		protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "PRICE":
					EditPrice();
					break;
				case "ISTAT":
					ShowMovement();
					break;
				case "ENABLE":
				case "DISABLE":
					EnableSupplier(true);
					break;
				default:
					base.ToolbarClicked(e);
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Takes the current row from the currency manager and returns silently when no row is
		/// current, since Position is -1 then.
		/// </summary>
		private void EditPrice()
		{
			
			CurrencyManager cmr = _listMng;
			if (cmr == null || cmr.Position < 0) return;
			DataView dv = (DataView) cmr.List;
			int intID = (int)dv[cmr.Position][_listView.Table.Key];

			InitCardForm();
			_formCard.EditPrice(intID, CardFormAction.Edit);
		}

		/// <summary>
		/// The direct casts need ItemLookupCode and Description to hold strings in the current row.
		/// </summary>
		private void ShowMovement()
		{
			CurrencyManager cmr = _listMng;
			if (cmr == null || cmr.Position < 0) return;
			DataView dv = (DataView)cmr.List;
			recLookup rec = new recLookup();
			rec.ID = (int)dv[cmr.Position][_listView.Table.Key];
			rec.Code = (string)dv[cmr.Position]["ItemLookupCode"];
			rec.Name = (string)dv[cmr.Position]["Description"];

			InitCardForm();
			_formCard.ShowItemMovement(rec);
		}
		/// <summary>
		/// Creates one card form on first use, owned by this list. Later calls reuse it until
		/// FormUnloaded disposes it.
		/// </summary>
		private void InitCardForm()
		{
			if (_formCard == null)
			{
				_formCard = new frmItemCard();
				_formCard.RecordOwner = this;
			}
		}

		/// <summary>
		/// Uses itype as an index into the column's ParamArray to get the label shown in the
		/// caption. It replaces any previous system filters and reloads the data. It returns false
		/// when the ItemType column is missing or an exception is reported through HandleError.
		/// </summary>
		public bool SetItemTypeFilter(MELDADEX.APP.Core.Shared.Contracts.ItemType itype)
		{
			bool result = false;
			try
			{
				rrTableColumn col = _listView.Table["ItemType"];
				if (col != null)
				{
					string s = col.ParamArray[(int)itype];
					rrFilterConditions filters = new rrFilterConditions();
					filters.Add(new rrFilterCondition(col, rrFilterComparisionOperator.Equal, (int)itype, s));
					_listView.SystFilters = filters;
					_listView.WithLimit = true;
					Text = string.Format("{0}: {1}", FORM_CAPTION, filters.ToString());
					InvalidateData();	
					result = true;
				}
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			return result;
		}

		/// <summary>
		/// Resets UserFilters to an empty set first, so a failed parse leaves no filters. The
		/// stored JSON is parsed as a collection, and each non-null entry's string form is parsed
		/// again as a single condition. It returns true only when the outer parse yields a
		/// collection.
		/// </summary>
		public bool SetUserFilters(ILookupable lookup)
		{
			UserFilters = new rrFilterConditions();
			if (lookup is recLookup)
			{
				object userFilters = ((recLookup)lookup).UserFilters;
				if (userFilters != null)
				{
					rrFilterConditions uF =
						Newtonsoft.Json.JsonConvert.DeserializeObject<rrFilterConditions>(userFilters.ToString());

					if (uF != null)
					{
						foreach (object item in uF)
						{
							if (item != null)
							{
								rrFilterCondition jsonResult =
									Newtonsoft.Json.JsonConvert.DeserializeObject<rrFilterCondition>(item.ToString());
								UserFilters.Add(jsonResult);
							}
						}
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Call this before the form is shown, because the Shown handler reads m_objArray. Each
		/// element must be an rrFilterConditionSql, or the foreach cast throws. It always returns
		/// true.
		/// </summary>
		public bool SetSupplierFilter(System.Collections.ArrayList objArray)
		{
			m_objArray.Clear();
			foreach (rrFilterConditionSql fc in objArray)
			{
				m_objArray.Add(fc);
			}
			return true;
		}

		/// <summary>
		/// Supplier mode joins SupplierList and lifts the row cap. The caption then shows the
		/// supplier code. Passing refresh true calls SynchData; false calls InvalidateData instead.
		/// </summary>
		private void EnableSupplier(bool refresh)
		{
			if (_supplier == null || tbsEnable.Checked)
			{
				_listView.Query.Join = null;
				_listView.WithLimit = true;
				Text = FORM_CAPTION;
			}
			else
			{
				_listView.Query.Join = string.Format(SQL_QUERY2, _supplier.ID);
				_listView.WithLimit = false;
				Text = string.Format(FORM_CAPTION2, _supplier.Code);
			}

			if (refresh) SynchData();
			else InvalidateData();
		}

		#endregion

		#region Events

		/// <summary>
		/// Order matters here: filters are shown and the default filter adjusted before
		/// GetfilterNew captures the filter text into strSql.
		/// </summary>
		private void frmItemList_Load(object sender, System.EventArgs e)
		{
			//Translate form
			Global.Session.Translate.TranslateForm(this);

			//顯示過濾列
			ShowFilter(UserFilters);

			//process and update the query's default filter
			UpdateQueryDefaultFilterBasedOnUserFilters();

			//save current filter
			strSql = GetfilterNew();
			
			//Invoke overridden event
			RecordSelected();
		}

		//process and update query's default filter 
		//based on user filter's coming from Supplier Inventory
		private void UpdateQueryDefaultFilterBasedOnUserFilters()
		{
			// Only the first user filter on a column named "inactive" is acted on, compared
			// case-insensitively. It reapplies the same DoNotOrder filter that LayoutForm chose.
			foreach (rrFilterCondition userFilter in _listView.UserFilters)
			{
				if (userFilter.Column.Name.ToLower() == "inactive")
				{
					_listView.Query.Filters = !IncludingDoNotOrder ? SQL_FILTER1 : "";
					break;
				}
			}
		}

		/// <summary>
		/// Shows the form and always returns true.
		/// </summary>
		public bool ShowFilter()
		{
			Show();
			return true;
		}

		private void frmItemListMulti_Shown(object sender, EventArgs e)
		{
			// Hides the form right after it is shown. It then clears the user filters and sort
			// column and rebuilds the filters from the conditions stored by SetSupplierFilter.
			this.Visible = false;
			((System.Collections.CollectionBase)_listView.UserFilters).Clear();
			_listView.SortColumn = "";
			foreach (rrFilterConditionSql item in m_objArray)
			{
				_listView.UserFilters.Add(new rrFilterCondition(item.Column, item.Operator, item.Value));
			}
		}

		/// <summary>
		/// Clears the caller's array and lets GetRow fill the lookup from the selected row. It then
		/// overwrites Name with the filter text and Code with strSql. For a recLookup, the user
		/// filters are saved as JSON, the form SetUserFilters reads back. objArray receives the SQL
		/// conditions from GetConditions. It always returns true.
		/// </summary>
		public bool GetRowMulti(ILookupable lookup, System.Collections.ArrayList objArray)
		{
			objArray.Clear();
			GetRow(lookup);
			lookup.Name = _listView.UserFilters.ToString();
			lookup.Code = strSql;
			if (lookup is recLookup)
				((recLookup)lookup).UserFilters =
					Newtonsoft.Json.JsonConvert.SerializeObject(_listView.UserFilters);
			foreach (rrFilterConditionSql fc in _listView.UserFilters.GetConditions(false, false))
			{
				objArray.Add(fc);
			}
			return true;
		}

		#endregion
	}
}
