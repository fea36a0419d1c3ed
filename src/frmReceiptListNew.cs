/*
 * Lists receipt entry lines from POD_ReceiptEntryVw that are not yet fully invoiced, and groups
 * them under receipt header rows built in memory, in a two-band grid. InitForm sets the query and
 * InitDataset builds an entry table and a header table joined by the ReceiptEntry relation. After
 * the base fill, FillDataset derives one header per distinct ReceiptID, and LayOutGrid captions
 * both bands. InitInvoice must run before CheckInvoice, which filters the list to the current
 * invoice's supplier. ShowInvoice opens the invoice-lines dialog for the active entry line.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
	public class frmReceiptListNew : frmBaseList
	{
		private System.ComponentModel.IContainer components;

		private ButtonTool tbbInvoice;

		/// <summary>
		/// Set only by InitInvoice; CheckInvoice reads _boi.Current, so InitInvoice has to be
		/// called first.
		/// </summary>
		private boInvoice _boi;
		/// <summary>
		/// Supplier whose filter is currently applied; it starts at 0, so a first CheckInvoice for
		/// supplier 0 returns true without touching filter or caption.
		/// </summary>
		private int _supplierid;
		/// <summary>
		/// Created on first use by ShowInvoice, reused afterwards and disposed together with this
		/// form.
		/// </summary>
		private frmInvoiceLines _formInvEntries;

		private const string FORM_CAPTION       = "Receipt Lines";
		/// <summary>
		/// {0} takes the supplier code in CheckInvoice.
		/// </summary>
		private const string FORM_CAPTIONS      = "Supplier {0} Receipt Lines";
		#region SQL_QUERY
		/// <summary>
		/// Column list and joins without the SELECT keyword, handed to rrQuery; LocationCode comes
		/// from Customer only when LocationType is 1 and is NULL otherwise, and the inner join
		/// drops lines whose EntryID has no Item row.
		/// </summary>
		private const string SQL_QUERY = 
			"A.ID, A.ReceiptID, A.Number, A.OrderDate, A.DatePosted, A.SupplierDelNo, A.SupplierDelDate, " +
			"A.LocationType, A.LocationID, CASE WHEN (A.LocationType = 1) THEN Customer.AccountNumber ELSE NULL END AS LocationCode, " +
			"A.Reference, A.CurrencyID, A.EntryID AS ItemID, Item.ItemLookupCode, Item.ItemType, " +
			"A.OrderNumber, A.Description, A.UOMID, POA_UOM.Code AS UOMCode, A.Quantity, A.QtyInvoiced, A.UnitCost, A.LineDiscRate, A.BIDPrice, A.Comment " +
			", A.OrderID " +
			"FROM POD_ReceiptEntryVw A " +
			"INNER JOIN Item ON A.EntryID = Item.ID " +
			"LEFT OUTER JOIN Customer ON A.LocationID = Customer.ID " +
			"LEFT OUTER JOIN POA_UOM ON A.UOMID = POA_UOM.ID ";
		#endregion
		/// <summary>
		/// Keeps only lines where Quantity differs from QtyInvoiced, so fully invoiced lines never
		/// appear.
		/// </summary>
		private const string SQL_FILTER = "(A.DocType = 0) AND (A.Status = 0) AND (A.EntryType = 2) AND (A.Quantity <> A.QtyInvoiced) AND (A.Correction = 0)";

		
		public frmReceiptListNew()
		{
			components = null;
			InitializeComponent();
			// Depends on this.Name, which InitializeComponent sets, so it must follow that call.
			FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;

			// The ITEM and OLOC lists must exist before LayOutGrid, which assigns them to the
			// ItemType and LocationType columns; cells then show the list text instead of the
			// stored number.
			_listGrid.DisplayLayout.ValueLists.Add("ITEM");
			_listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle =
				Infragistics.Win.ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(
				_listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems,
				Global.BRule.Session.TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);

			_listGrid.DisplayLayout.ValueLists.Add("OLOC");
			_listGrid.DisplayLayout.ValueLists["OLOC"].DisplayStyle =
				Infragistics.Win.ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(
				_listGrid.DisplayLayout.ValueLists["OLOC"].ValueListItems,
				Global.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION2"]);

			MenuManager.CreateOrderToolBarMenu(_toolBar);

			// ToolbarClicked routes the INVOICE key to ShowInvoice; the tool is added to the tool
			// collection before the ribbon group references it by key.
			tbbInvoice = new ButtonTool("INVOICE");
			tbbInvoice.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
			tbbInvoice.SharedProps.Caption = AppResource.LBL_INVOICING;
			_toolBar.Tools.Add(tbbInvoice);
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("INVOICE");
			_toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["INVOICE"].InstanceProps.IsFirstInGroup = true;
			// The invoicing button starts hidden.
			_toolBar.Tools["INVOICE"].SharedProps.Visible = false;
			InitializeComponentPanel();
		}

		private void InitializeComponentPanel()
		{
		}

		/// <summary>
		/// Besides designer components, also releases the invoice-lines form created by
		/// ShowInvoice.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (_formInvEntries != null)
				{
					_formInvEntries.Dispose();
					_formInvEntries = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; LayOutGrid later overrides the grid's view style and row selection, and
		/// the Load handler is wired here.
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
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
															   
			// pnlGrid									    
															   
			this.pnlGrid.Location = new System.Drawing.Point(4, 177);
			this.pnlGrid.Size = new System.Drawing.Size(600, 159);
																   
			// pnlCommand									    
																   
			this.pnlCommand.Location = new System.Drawing.Point(4, 348);
			this.pnlCommand.Size = new System.Drawing.Size(600, 32);
																   
			// pnlEditCard									    
																   
			this.pnlEditCard.Location = new System.Drawing.Point(4, 336);
			this.pnlEditCard.Size = new System.Drawing.Size(600, 12);
																   
			// pnlSearch									    
																   
			this.pnlSearch.Size = new System.Drawing.Size(600, 30);
																   
			// ultraGrid									    
																   
			appearance.BackColor = System.Drawing.SystemColors.Window;
			appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance;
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
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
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
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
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
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(600, 159);
																   
			// ultraSB										    
																   
			this.ultraSB.Location = new System.Drawing.Point(0, 380);
			this.ultraSB.Size = new System.Drawing.Size(608, 20);
																   
			// frmReceiptListNew								    
																   
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(608, 400);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmReceiptListNew";
			this.Load += new System.EventHandler(this.frmReceiptLines_Load);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Related names the joined tables and Number is the default sort and quick-filter column.
		/// </summary>
		protected override void InitForm()
		{
			rrQuery query = new rrQuery(SQL_QUERY);
			query.Related = "Item;Customer;POA_UOM";
			query.Filters = SQL_FILTER;
			_listView.Query = query;

			_listView.SortColumn   = "Number";
			_listView.FilterColumn = "Number";
		}

		protected override void LayoutForm(bool lookup)
		{
			base.LayoutForm(lookup);
	

			// Edit and filter tools are shown after the base layout, which could otherwise leave
			// them in another state.
			_toolBar.Tools["RecEdit"].SharedProps.Visible   = true;
			_toolBar.Tools["FltAdd"].SharedProps.Visible    = true;
			_toolBar.Tools["FltDel"].SharedProps.Visible    = true;
		}

		/// <summary>
		/// Entry rows carry the receipt in ReceiptID, while a header row's ID is itself the receipt
		/// ID, so either row opens the same receipt card.
		/// </summary>
		protected override bool EditRow(DataRow dr)
		{
			if (dr.Table.TableName ==_listView.Table.Name)
				Global.FormCard.Receipt((int)dr["ReceiptID"]);
			else
				Global.FormCard.Receipt((int)dr["ID"]);
			return true;
		}

		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{
			e.Layout.Override.SelectTypeCol = SelectType.None;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.ViewStyle              = ViewStyle.MultiBand;

			// Example: a client width of 600 gives 545; Number gets Convert.ToInt32(545 * 0.20) =
			// 109, and a 10% column gets 54.5, which Convert rounds to even, 54.
			int iWidth = (_listGrid.ClientSize.Width - 20 - 35);
			// Header rows sort externally through the list view, while detail lines in band 1 are
			// sorted by the grid itself.
			e.Layout.Bands[0].Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
			foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
				switch (column.Key)
				{
					case "Number":
						column.Header.Caption = AppResource.SALESREP_COLUMN_NUMBER;
						column.Width = System.Convert.ToInt32(iWidth * 0.20);
						break;
					case "OrderDate":
						column.Header.Caption = AppResource.ORDERCARD_LBL_ORDERDATE;
						column.Width = System.Convert.ToInt32(iWidth * 0.10);
						break;
					case "DatePosted":
						column.Header.Caption = AppResource.COL_CAP_POSTING_DATE;
						column.Width = System.Convert.ToInt32(iWidth * 0.10);
						break;
					case "SupplierDelNo":
						column.Header.Caption = AppResource.COL_SUPPLIER_DEL_NO;
						column.Width = System.Convert.ToInt32(iWidth * 0.15);
						break;
					case "SupplierDelDate":
						column.Header.Caption = AppResource.TIMECLOCK_LBL_DATE;
						column.Width = System.Convert.ToInt32(iWidth * 0.10);
						break;
					// CurrencyCode is not in the query; FillDataset looks it up from CurrencyID.
					case "CurrencyCode":
						column.Header.Caption = AppResource.COL_CAP_CURR;
						column.Width = System.Convert.ToInt32(iWidth * 0.08);
						break;
					case "LocationType":
						column.Header.Caption = string.Empty;
						// Fixed 35-pixel icon-style column with an empty caption, shown through
						// the OLOC value list.
						column.MinWidth = column.MaxWidth = column.Width = 35;
						column.ValueList = e.Layout.ValueLists["OLOC"];
						break;
					case "LocationCode":
						column.Header.Caption = AppResource.ORDERCARD_LBL_SHIPTO;
						column.Width = System.Convert.ToInt32(iWidth * 0.12);
						break;
					case "Reference":
						column.Header.Caption = AppResource.COL_REF;
						column.Width = System.Convert.ToInt32(iWidth * 0.15);
						break;
					// Any other header column, such as ID, CurrencyID, LocationID or OrderID,
					// stays hidden but remains in the data for EditRow and RowToObject.
					default:
						column.Hidden = true;
						break;
				}

			// Band 1 holds the entry lines reached through the ReceiptEntry relation.
			e.Layout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;
			foreach (UltraGridColumn column in e.Layout.Bands[1].Columns)
				switch (column.Key)
				{
					case "ItemLookupCode":
						column.Header.Caption = AppResource.FRM_SELECT_CODE;
						column.Width = System.Convert.ToInt32(iWidth * 0.20);
						column.CellActivation = Activation.NoEdit;
						break;
					case "ItemType":
						column.Header.Caption = string.Empty;
						column.MinWidth = column.MaxWidth = column.Width = 35;
						column.ValueList = e.Layout.ValueLists["ITEM"];
						break;
					case "OrderNumber":
						column.Header.Caption = AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER;
						column.Width = System.Convert.ToInt32(iWidth * 0.15);
						column.CellActivation = Activation.NoEdit;
						break;
					case "Description":
						column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
						column.Width = System.Convert.ToInt32(iWidth * 0.24);
						column.CellActivation = Activation.NoEdit;
						break;
					case "UOMCode":
						column.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						column.Width = System.Convert.ToInt32(iWidth * 0.07);
						column.CellActivation = Activation.NoEdit;
						break;
					case "Quantity":
						column.Header.Caption = AppResource.LBL_QUANTITY;
						column.Width = System.Convert.ToInt32(iWidth * 0.08);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.CellActivation = Activation.NoEdit;
						break;
					case "QtyInvoiced":
						column.Header.Caption = AppResource.COL_CAP_QTY_INV;
						column.Width = System.Convert.ToInt32(iWidth * 0.08);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.CellActivation = Activation.NoEdit;
						break;
					case "UnitCost":
						column.Header.Caption = AppResource.INVOICEITEMCARD_LBL_UNITCOST;
						column.Width = System.Convert.ToInt32(iWidth * 0.10);
						column.CellAppearance.TextHAlign = HAlign.Right;
						column.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
						column.PromptChar = ' ';
						column.CellActivation = Activation.NoEdit;
						break;
					case "BIDPrice":
						column.Header.Caption = AppResource.COL_CAP_BID;
						column.Style = ColumnStyle.CheckBox;
						column.MinWidth = column.MaxWidth = column.Width = 30;
						column.CellActivation = Activation.NoEdit;
						break;
					case "LineDiscRate":
						column.Header.Caption = AppResource.LBL_DISCOUNT;
						column.Width = System.Convert.ToInt32(iWidth * 0.08);
						column.CellAppearance.TextHAlign = HAlign.Right;
						// Two digits, a decimal point, two digits, shown with the percent literal.
						column.MaskInput = "nn.nn%";
						column.MaskDisplayMode = MaskMode.IncludeLiterals;
						column.PromptChar = ' ';
						column.CellActivation = Activation.NoEdit;
						break;
					default:
						column.Hidden = true;
						break;
				}
			
			// Every column is rescaled to fill the grid, so the widths above act as proportions.
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		/// <summary>
		/// The entry table is declared with only its key and ReceiptID; the other columns read by
		/// the grid and FillDataset are not declared here.
		/// </summary>
		protected override void InitDataset()
		{
			_listCopy = new DataSet();
			_listData = new DataSet();

			DataTable dtEntry = new DataTable(_listView.Table.Name);
			DataColumn dcId = new DataColumn(_listView.Table.Key, typeof(int));
			dtEntry.Columns.Add(dcId);
			// Primary-key constraint, so a repeated entry ID is rejected.
			dtEntry.Constraints.Add(new UniqueConstraint("EntryKey", new DataColumn[] {dcId}, true));
			DataColumn dcReceiptID = new DataColumn("ReceiptID", typeof(int));
			dtEntry.Columns.Add(dcReceiptID);

			DataTable dtMaster = new DataTable("RcptHeader");
			DataColumn dcID = new DataColumn("ID", typeof(int));
			dtMaster.Columns.Add(dcID);
			dtMaster.Constraints.Add(new UniqueConstraint("HeaderKey", new DataColumn[] {dcID}, true));
			dtMaster.Columns.Add(new DataColumn("Number", typeof(string)));
			dtMaster.Columns.Add(new DataColumn("OrderDate", typeof(DateTime)));
			dtMaster.Columns.Add(new DataColumn("DatePosted", typeof(DateTime)));
			dtMaster.Columns.Add(new DataColumn("SupplierDelNo", typeof(string)));
			dtMaster.Columns.Add(new DataColumn("SupplierDelDate", typeof(DateTime)));
			dtMaster.Columns.Add(new DataColumn("CurrencyID", typeof(int)));
			dtMaster.Columns.Add(new DataColumn("CurrencyCode", typeof(string)));
			dtMaster.Columns.Add(new DataColumn("LocationType", typeof(int), null));
			dtMaster.Columns.Add(new DataColumn("LocationID", typeof(int), null));
			dtMaster.Columns.Add(new DataColumn("LocationCode", typeof(string)));
			dtMaster.Columns.Add(new DataColumn("Reference", typeof(string), null));
			dtMaster.Columns.Add(new DataColumn("OrderID", typeof(int), null));

			_listData.Tables.Add(dtEntry);
			_listData.Tables.Add(dtMaster);
			// Header ID to entry ReceiptID; with createConstraints false, no foreign key is added,
			// so entries are never checked against existing headers.
			_listData.Relations.Add(
				new DataRelation(
				    "ReceiptEntry",
					new DataColumn[] {dcID},
					new DataColumn[] {dcReceiptID}, false));

			// Detail lines show ordered by receipt and then item code.
			_listData.DefaultViewManager.DataViewSettings[_listView.Table.Name].Sort = "ReceiptID, ItemLookupCode";

			// The position manager follows the header table (Tables[1]), not the entry lines.
			_listMng = (CurrencyManager)this.BindingContext[_listData, _listData.Tables[1].TableName];
			_listMng.PositionChanged += new EventHandler(this.cm_PositionChanged);
		}

		protected override void BindDataset()
		{
			// Binding to the header table makes headers band 0 and their related entries band 1.
			_listGrid.SetDataBinding(_listData, _listData.Tables[1].TableName);
		}

		protected override void FillDataset()
		{
			base.FillDataset();

			// create master based on detail
			Hashtable ht = new Hashtable();
			int iKey;
			DataRow drEntry;
			foreach (DataRow drM in _listData.Tables[0].Rows)
			{
				iKey = (int)drM["ReceiptID"];
				if (!ht.Contains(iKey))
				{
					ht.Add(iKey, null);
					drEntry = _listData.Tables[1].NewRow();
					drEntry.BeginEdit();
					drEntry["ID"]               = drM["ReceiptID"];
					drEntry["Number"]           = drM["Number"];
					drEntry["OrderDate"]        = drM["OrderDate"];
					drEntry["DatePosted"]       = drM["DatePosted"];
					drEntry["SupplierDelNo"]    = drM["SupplierDelNo"];
					drEntry["SupplierDelDate"]  = drM["SupplierDelDate"];
					drEntry["LocationType"]     = drM["LocationType"];
					drEntry["LocationID"]       = drM["LocationID"];
					drEntry["LocationCode"]     = drM["LocationCode"];
					drEntry["Reference"]        = drM["Reference"];
					drEntry["CurrencyID"]       = drM["CurrencyID"];
					drEntry["OrderID"]       = drM["OrderID"];
					int iValue = (int)drM["CurrencyID"];
					// A CurrencyID of 0 leaves CurrencyCode null instead of looking it up.
					if (iValue != 0)
						drEntry["CurrencyCode"] = Global.BRule.Shared.Currency[iValue].Code;
					drEntry.EndEdit();
					_listData.Tables[1].Rows.Add(drEntry);
				}
			}
			// Marks the built header rows as unchanged so they are not treated as pending edits.
			_listData.AcceptChanges();
		}

		/// <summary>
		/// Cancellation only restores the cursor, validation failures show their message, and any
		/// other error goes to the general handler.
		/// </summary>
		protected override void RecordSelected()
		{
			try
			{
				base.RecordSelected();
			}
			catch (RMSPOP.Common.CancellException)
			{
				this.Cursor = Cursors.Default;
			}
			catch (RMSPOP.Common.ValidationException ex)
			{
				this.Cursor = Cursors.Default;
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				GlobalRMS.HandleError(this, ex);
			}
		}

		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			// ID takes the order, Code is Number or "Number / SupplierDelNo" when a delivery
			// number is present (e.g. "R100 / D55"), and Tag keeps the row ID as text.
			lookup.ID = System.Convert.ToInt32(drv["OrderID"]);
			if (System.Convert.ToString(drv["SupplierDelNo"]).Trim().Length > 0)
			{
				lookup.Code = System.Convert.ToString(drv["Number"]) + " / " + System.Convert.ToString(drv["SupplierDelNo"]);
			}
			else
			{
				lookup.Code = System.Convert.ToString(drv["Number"]);
			}
			lookup.Tag = System.Convert.ToString(drv["ID"]);
		}

		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "INVOICE":
					ShowInvoice();
					break;
				default:
					base.ToolbarClicked(e);
					break;
			}
		}

		public void InitInvoice(boInvoice boi)
		{
			_boi = boi;
		}

		/// <summary>
		/// Returns false when there is no current invoice or the list has no SupplierID column, and
		/// true without reloading when the supplier is unchanged.
		/// </summary>
		public bool CheckInvoice()
		{
			if (_boi.Current == null)
				return false;

			if (_boi.Current.SupplierID == _supplierid)
				return true;

			rrTableColumn column = _listView.Table["SupplierID"];
			if (column == null)
				return false;

			_supplierid = _boi.Current.SupplierID;
			rrFilterConditions filters = new rrFilterConditions();
			// Supplier 0 leaves the condition list empty, which removes the supplier filter and
			// restores the plain caption.
			if (_supplierid != 0)
				filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, _supplierid));
			_listView.SystFilters = filters;

			if (_supplierid != 0)
				this.Text = string.Format(FORM_CAPTIONS, _boi.Current.SupplierCode); 
			else
				this.Text = FORM_CAPTION;

			// Forces the list to reload with the new system filter.
			this.InvalidateData();

			return true;
		}
		
		private void ShowInvoice()
		{
			
			// Only an active entry line qualifies; header rows belong to another table and are
			// ignored.
			if (_listGrid.ActiveRow == null) return;
			
			DataRowView drv = _listGrid.ActiveRow.ListObject as DataRowView;
			if (drv == null) return;
			if (drv.DataView.Table.TableName != _listView.Table.Name) return;
			
			int iID = (int)drv["ID"];
			string sText = string.Format("Receipt {0}, Item {1}", drv["Number"], drv["ItemLookupCode"]);

			if (_formInvEntries == null)
				_formInvEntries = Global.FormApp.GetInvoiceLines(false);
			if (_formInvEntries == null) return;
			
			// The && stops at a failed SetReceiptEntry, so Open runs only after it succeeds, and
			// the dialog is shown modally only if both return true.
			if (_formInvEntries.SetReceiptEntry(iID, sText) && _formInvEntries.Open())
				_formInvEntries.ShowDialog();            
		}

		private void frmReceiptLines_Load(object sender, EventArgs e)
		{
			// Translation runs first, then the caption is replaced, which also overwrites any
			// caption CheckInvoice set before the form loaded.
			Global.Session.Translate.TranslateForm(this);
			this.Text = AppResource.LBL_DELIVERY_NOTES;
		}
	}
}
