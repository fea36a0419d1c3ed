/*
 * Shows invoice lines with entry type 2, read from an invoice entry view joined to the item,
 * unit-of-measure and currency tables, sorted and filtered by Number. The constructor fills the
 * document type and status value lists. InitForm builds the query. LayOutGrid shows only a chosen
 * set of columns, sizes them, and binds those value lists to the DocType and Status codes. Editing
 * a row passes its InvoiceID to Global.FormCard.Invoice. SetReceiptEntry narrows the list to one
 * receipt entry and retitles the form.
 */
#region USE
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Controls;

using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
#endregion

namespace MELDADEX.POP
{
	public class frmInvoiceLines : frmBaseList
	{
		private System.ComponentModel.IContainer components = null;

		private const string FORM_CAPTION = "Invoice Lines";

		/// <summary>
		/// The text starts at the column list with no SELECT keyword. Aliases such as UOMCode and
		/// CurrencyCode are the keys LayOutGrid matches, so renaming one here hides that column.
		/// </summary>
		private const string SQL_QUERY = "A.ID, A.InvoiceID, A.Number, A.DocType, A.Status, A.DatePosted, A.SupplierInvNo, A.SupplierInvDate, A.Reference, A.EntryID AS ItemID, Item.ItemLookupCode, Item.ItemType, A.OrderNumber, A.Description, A.UOMID, POA_UOM.Code AS UOMCode, A.Quantity, A.CurrencyID, Currency.Code AS CurrencyCode, A.UnitCost, A.LineDiscRate, A.Comment " + 
			"FROM POD_InvoiceEntryVw A LEFT OUTER JOIN Item ON A.EntryID = Item.ID LEFT OUTER JOIN POA_UOM ON A.UOMID = POA_UOM.ID LEFT OUTER JOIN Currency ON A.CurrencyID = Currency.ID ";

		/// <summary>
		/// Kept apart from the query text and applied through rrQuery.Filters in InitForm.
		/// </summary>
		private const string SQL_FILTER = "(A.EntryType = 2)";

		public frmInvoiceLines()
		{
			InitializeComponent();
			// Combines the assembly name with the form's Name, for example
			// "Assembly.frmInvoiceLines".
			FormName = GetType().Assembly.GetName().Name + "." + Name;
			// Both value lists must exist before LayOutGrid looks them up by key. DisplayText
			// makes cells show the item text rather than the stored code.
			_listGrid.DisplayLayout.ValueLists.Add("DOCTYPE");
			_listGrid.DisplayLayout.ValueLists["DOCTYPE"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["DOCTYPE"].ValueListItems, Global.BRule.Session.TextApp["TBL_INVOICE_DOCTYPE_OPTION2"]);
			_listGrid.DisplayLayout.ValueLists.Add("STATUS");
			_listGrid.DisplayLayout.ValueLists["STATUS"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["STATUS"].ValueListItems, Global.BRule.Session.TextApp["TBL_INVOICE_STATUS_OPTION2"]);
		}

		protected override void
		Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != components)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			 Infragistics.Win.Appearance a = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance b = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance c = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance d = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance e = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance f = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance g = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance h = new Infragistics.Win.Appearance();
			 Infragistics.Win.Appearance i = new Infragistics.Win.Appearance();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(608, 98);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 319);
			this.ultraSB.Size = new System.Drawing.Size(616, 20);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(4, 287);
			this.pnlCommand.Size = new System.Drawing.Size(608, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(4, 275);
			this.pnlEditCard.Size = new System.Drawing.Size(608, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(608, 30);
			// 
			// ultraGrid
			// 
			a.BackColor = System.Drawing.SystemColors.Window;
			a.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = a;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			b.BackColor = System.Drawing.SystemColors.Window;
			b.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = b;
			c.BackColor = System.Drawing.SystemColors.Highlight;
			c.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = c;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			d.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = d;
			e.BorderColor = System.Drawing.Color.Silver;
			e.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = e;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			f.BackColor = System.Drawing.SystemColors.Control;
			f.BackColor2 = System.Drawing.SystemColors.ControlDark;
			f.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			f.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			f.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = f;
			g.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = g;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			h.BackColor = System.Drawing.SystemColors.Window;
			h.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = h;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			i.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = i;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(608, 98);
			// 
			// frmInvoiceLines
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(616, 339);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "frmInvoiceLines";
			this.Load += new System.EventHandler(this.frmInvoiceLines_Load);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void
		InitForm()
		{
			rrQuery q = new rrQuery(SQL_QUERY);
			// Semicolon-separated names of the tables joined in SQL_QUERY.
			q.Related = "Item;Currency;POA_UOM";
			q.Filters = SQL_FILTER;
			_listView.Query = q;
			_listView.SortColumn = "Number";
			_listView.FilterColumn = "Number";
		}

		protected override void
		LayoutForm(bool lookup)
		{
			base.LayoutForm (lookup);

			// Runs after the base layout, so this visibility setting is the one that stays.
			_toolBar.Tools["RecEdit"].SharedProps.Visible = true;
		}

		protected override bool
		EditRow(DataRow dr)
		{
			// The cast throws if InvoiceID is DBNull. The method reports success whether or not
			// the card changes anything.
			Global.FormCard.Invoice((int) dr["InvoiceID"]);

			return true;
		}

		protected override void
		LayOutGrid(InitializeLayoutEventArgs e)
		{
			// column sizing constants
			int width = _listGrid.ClientSize.Width - 20 - 30 - 30; // subtract room for scroll bar, row selector and record type

			// Widths are shares of the client width minus 80. For a width of 600 that leaves 520,
			// so Number gets 520 × .16 = 83.2, which is 83. The nine shares add up to 1.00;
			// DocType and Status are fixed at 30 outside them.
			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				switch(col.Key)
				{
					case "Number":
						col.Header.Caption = AppResource.SALESREP_COLUMN_NUMBER;
						col.Width = Convert.ToInt32(width * .16);
						break;

					case "DocType":
						col.Header.Caption = AppResource.COL_T;
						// Equal minimum and maximum pin the column at 30 so auto-fit cannot resize
						// it.
						col.MinWidth = col.MaxWidth = col.Width = 30;
						col.ValueList = e.Layout.ValueLists["DOCTYPE"];
						break;

					case "Status":
						col.Header.Caption = AppResource.COL_S;
						col.MinWidth = col.MaxWidth = col.Width = 30;
						col.ValueList = e.Layout.ValueLists["STATUS"];
						break;

					case "DatePosted":
						col.Header.Caption = AppResource.COL_CAP_POSTING_DATE;
						col.Width = Convert.ToInt32(width * .10);
						break;

					case "SupplierInvNo":
						col.Header.Caption = AppResource.COL_SUPP_INV_NO;
						col.Width = Convert.ToInt32(width * .16);
						break;

					case "Description":
						col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
						col.Width = Convert.ToInt32(width * .21);
						break;

					case "UOMCode":
						col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						col.Width = Convert.ToInt32(width * .06);
						break;

					case "Quantity":
						col.Header.Caption = AppResource.LBL_QUANTITY;
						col.Width = Convert.ToInt32(width * .08);
						col.CellAppearance.TextHAlign = HAlign.Right;
						break;

					case "CurrencyCode":
						col.Header.Caption = AppResource.LBL_CURR;
						col.Width = Convert.ToInt32(width * .06);
						break;

					case "UnitCost":
						col.Header.Caption = AppResource.INVOICEITEMCARD_LBL_UNITCOST;
						col.Width = Convert.ToInt32(width * .10);
						col.CellAppearance.TextHAlign = HAlign.Right;
						// The space prompt character leaves unfilled mask positions blank.
						col.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
						col.PromptChar = ' ';
						break;

					case "LineDiscRate":
						col.Header.Caption = AppResource.LBL_DISCOUNT;
						col.Width = Convert.ToInt32(width * .07);
						col.CellAppearance.TextHAlign = HAlign.Right;
						// Takes up to two digits on each side of the point. IncludeLiterals keeps
						// the % sign in the displayed text.
						col.MaskInput = "nn.nn%";
						col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
						col.PromptChar = ' ';
						break;

					default:
						// Any column not named above is hidden; continue here has the same effect
						// as break.
						col.Hidden = true;
						continue;
				}
			}

			// All columns are then scaled to fill the grid, so the shares above set proportions
			// rather than exact widths.
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		public bool SetReceiptEntry(int ID, string title)
		{
			// Returns false, leaving the filter and caption unchanged, when the view's table has
			// no ReceiptEntryID column.
			rrTableColumn col = _listView.Table["ReceiptEntryID"];
			if (col == null)
				return false;

			rrFilterConditions cons = new rrFilterConditions();
			cons.Add(new rrFilterCondition(col, rrFilterComparisionOperator.EqualTo, ID));

			// Replaces any system filter set by an earlier call instead of adding to it.
			_listView.SystFilters = cons;
			this.Text = string.Format("{0} - {1}", title, FORM_CAPTION);
			base.InvalidateData();

			return true;
		}

		private void
		frmInvoiceLines_Load(object sender, EventArgs e)
		{
			// Load overwrites Text, so a title set by SetReceiptEntry before the form loads is
			// replaced here.
			this.Text = AppResource.LBL_INVOICE_LINES;
			Global.Session.Translate.TranslateForm(this);
		}
	}
}
