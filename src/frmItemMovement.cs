/*
 * Defines a list form that shows the stock movements of one item, read from POH_ItemMovement
 * through the view and grid of its base form. InitForm sets the query, with Date as the filter and
 * sort column, and LayOutGrid picks and sizes the visible columns, sums Quantity, and groups rows
 * by month and then by Type. SetItem binds the form to one item by filtering on its ID, and also
 * sets a default user filter for movements from today onward. The Type column's filter drop-down
 * is filled from _vltypes rather than from the grid's own values.
 */
using System;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP {
	public class frmItemMovement : MELDADEX.RMSPOP.Forms.Base.frmBaseView {
		#region Private constants ..................................................

		/// <summary>
		/// Holds only the column list and FROM clause, with no SELECT keyword. DATEADD/DATEDIFF
		/// from day 0 cuts the time off: a movement at 15:30 on the 17th gets Date at midnight of
		/// the 17th and Period at the 1st of that month.
		/// </summary>
		private const String SQL_QUERY = "A.ID, A.ItemID, DATEADD(dd, DATEDIFF(dd, 0, A.[Date]), 0) AS Date, " +
											   "DATEADD(mm, DATEDIFF(mm, 0, A.[Date]), 0) AS Period, A.Type, A.TransactionNumber, A.PONumber, A.Quantity, A.SerialNumber, A.SerialNumber2, " +
											   "A.SerialNumber3, A.CashierName, A.ReasonCode " +
										 "FROM POH_ItemMovement A";
		#endregion

		#region Private fields .....................................................

		/// <summary>
		/// Set by SetItem to the ID of the item whose movements are shown.
		/// </summary>
		private Int32 _itemID;
		private Infragistics.Win.ValueList _vltypes;
		private System.ComponentModel.IContainer components = null;
		private String FORM_CAPTION = AppResource.ITEMMOVE_FORM_CAPTION;

		#endregion

		#region Constructors .......................................................
		
		public frmItemMovement() {
			InitializeComponent();			
			// Hooked after InitializeComponent, so only the Type column's filter list is replaced
			// at run time.
			_listGrid.BeforeRowFilterDropDownPopulate += new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownPopulateEventHandler(this._listGrid_BeforeRowFilterDropDownPopulate);			
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemMovement));
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(512, 206);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 246);
			this.ultraSB.Size = new System.Drawing.Size(512, 20);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(0, 234);
			this.pnlEditCard.Size = new System.Drawing.Size(512, 12);
			// 
			// frmItemMovement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(512, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(520, 300);
			this.Name = "frmItemMovement";
			this.Load += new System.EventHandler(this.frmItemMovement_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Methods ............................................................

		protected override void InitForm() {
            // The Date filter and sort columns refer to the truncated Date alias in SQL_QUERY, not
            // the raw timestamp.
            rrQuery SQL = new rrQuery(SQL_QUERY);
            _listView.Query = SQL;
            _listView.FilterColumn = "Date";
            _listView.SortColumn = "Date";
            _listView.WithLimit = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			base.LayOutGrid(e);

			// Removes the fixed Date (80) and Period (60) widths and a further 20 from the grid
			// width. For a 512-pixel client area this gives 352.
			Int32 maxWidth = _listGrid.ClientSize.Width - 20 - 80 - 60;
			
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns) {
				switch (column.Key) {
					case "Date":
						// Setting MinWidth and MaxWidth to the same value fixes the column width,
						// so the auto-fit below cannot change it.
						Int32 MinW = 80;
						column.MaxWidth = MinW;
						column.MinWidth = MinW;						
						column.Width = MinW;
						column.Tag = MinW;
						break;
					case "Period":
						MinW = 60;
						column.MaxWidth = MinW;
						column.MinWidth = MinW;
						column.Width = MinW;
						column.Tag = MinW;
						column.Format = "MMM yyyy";
						break;
					case "Type":
						column.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
						column.ValueList = _vltypes;
						// The six percentages (0.17, 0.12, 0.18 three times, 0.17) add up to 1.0
						// of maxWidth. With 352, Type gets 60 after rounding and Quantity gets 42.
						column.Width = Convert.ToInt32(maxWidth * 0.17);
						column.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
						column.FilterOperatorDropDownItems = (Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.Equals | Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.StartsWith);
						column.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith;                                                                                 
                        break;
					case "Quantity":
						column.Header.Caption = AppResource.ITEMMOVE_LBL_QUANTITY;
						column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						column.Width = Convert.ToInt32(maxWidth * 0.12);
						break;
					case "TransactionNumber":
						column.Header.Caption = AppResource.ITEMMOVE_LBL_TRANS;
						column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						column.Width = Convert.ToInt32(maxWidth * 0.18);
						break;
					case "PONumber":
						column.Header.Caption = AppResource.ITEMMOVE_LBL_PON;
						column.Width = Convert.ToInt32(maxWidth * 0.18);
						break;
					case "SerialNumber":
						column.Header.Caption = AppResource.ITEMMOVE_LBL_SERIAL;
						column.Width = Convert.ToInt32(maxWidth * 0.18);
						break;
					case "CashierName":
						column.Header.Caption = AppResource.TIMECLOCK_LBL_CASHIERNAME;
						column.Width = Convert.ToInt32(maxWidth * 0.17);
						break;
					default:
						// Every column without its own case is hidden, including ID, ItemID,
						// ReasonCode and SerialNumber2/3.
						column.Hidden = true;
						break;
				}
			}
			
			e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			
			Infragistics.Win.UltraWinGrid.UltraGridColumn col = e.Layout.Bands[0].Columns["Quantity"];
			// This sum appears in the band footer and, with the grouping below, in each group as
			// well.
			Infragistics.Win.UltraWinGrid.SummarySettings ss = e.Layout.Bands[0].Summaries.Add("Total", Infragistics.Win.UltraWinGrid.SummaryType.Sum, col);
			ss.DisplayFormat = "Total = {0}";
			ss.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			ss.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			
			e.Layout.Override.GroupBySummaryValueAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			e.Layout.Override.SummaryValueAppearance.BackColor = System.Drawing.SystemColors.Window;
			e.Layout.Override.SummaryFooterAppearance.BorderColor = System.Drawing.Color.LightGray;
			e.Layout.Override.SummaryFooterSpacingBefore = 0;
			e.Layout.Override.SummaryFooterSpacingAfter = 2;
			e.Layout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Override.BorderStyleSummaryValue = Infragistics.Win.UIElementBorderStyle.None;

			// The third argument (true) turns these sorts into group-by levels, ascending by month
			// and then by Type within each month.
			e.Layout.Bands[0].SortedColumns.Add("Period", false, true);
			e.Layout.Bands[0].SortedColumns.Add("Type", false, true);
        }

		public Boolean SetItem(MELDADEX.RMSPOP.Common.recLookup parent) {
			// A null parent, an ItemID column missing from the view, or an exception passed to
			// HandleError all leave the result false.
			if (parent == null) return false;
			
			Boolean result = false;
			try {
				rrTableColumn col = _listView.Table["ItemID"];
				if (col != null) {
					//	Set Parent-Child relationship
					rrFilterConditions flts = new rrFilterConditions();
					flts.Add(new rrFilterCondition(col, rrFilterComparisionOperator.Equal, parent.ID));
					// The system filter limits rows to this item's movements.
					_listView.SystFilters = flts;
					col = _listView.Table["Date"];
					if (col != null) {
						_userflt = new rrFilterConditions();
						// The default user filter keeps movements dated today or later. The Date
						// column is already cut to midnight, so all of today's rows are included.
						_userflt.Add(new rrFilterCondition(col, rrFilterComparisionOperator.GreatherThanEqual, DateTime.Today));
					}

					_itemID = parent.ID;
					this.Text = String.Format("{0}: {1} - {2}", FORM_CAPTION, parent.Code, parent.Name);
					result = true;
				}
			}
            catch (Exception Ex) {
				MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, Ex);
            }

			return result;
        }


        #endregion Methods

        #region Private event handlers .............................................

        private void _listGrid_BeforeRowFilterDropDownPopulate(object sender, Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownPopulateEventArgs e) {
			// Suppresses the grid's own value list and fills it with the movement types instead.
			// Only the Type column gets this list; other columns keep their own values.
			if (e.Column.Key != "Type") return;
			e.Handled = true;
			e.ValueList.ValueListItems.Clear();

			foreach (Infragistics.Win.ValueListItem item in _vltypes.ValueListItems) {
				// Each entry copies DataValue as well as DisplayText, so the filter compares
				// stored type values while the list shows readable text.
				e.ValueList.ValueListItems.Add(item.DataValue, item.DisplayText);
			}
        }

        private void frmItemMovement_Load(object sender, EventArgs e) {
			((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
			this.Text = AppResource.ITEMMOVE_FORM_CAPTION;
        }

		#endregion

    }
}
