/*
 * A list form that shows rows from the ItemClass table in an Infragistics grid and opens a
 * frmCreateMatrixItem card dialog to add, edit or copy a row. The constructor fills a "TYPE" value
 * list from session text, which LayOutGrid later attaches to the ClassType column by that key.
 * InitForm supplies the query and the sort and filter column. RowToObject copies a picked row into
 * a lookup object. SetPurchFilter swaps the system filters and reloads the data, and each add,
 * edit or copy first builds a new card through InitMatrixForm.
 */
using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
	public class frmMatrixList : frmBaseList 
	{
		//--------------------------------- private fields ---------------------------------
		private System.ComponentModel.IContainer components = null;
 
		// Тут лежит окно карточки матриц
		private frmCreateMatrixItem _formMatrix = null;

		private String FORM_CAPTION = AppResource.ITEMMATRIX_FORM_CAPTION;
		//--------------------------------- public methods ---------------------------------

		/// <summary>
		/// Construct
		/// </summary>
		public frmMatrixList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Name is only set inside InitializeComponent, so this must follow it; the result is
			// the assembly name, a dot, then "frmMatrixList".
			FormName = GetType().Assembly.GetName().Name + "." + this.Name;
			
			// Заполняем типом продукта
			_listGrid.DisplayLayout.ValueLists.Add("TYPE");
			// The list is created here, before any grid layout runs, because LayOutGrid looks it
			// up by the "TYPE" key.
			_listGrid.DisplayLayout.ValueLists["TYPE"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			// The items come from the session text resource and are parsed in the format
			// FormHelper expects.
			FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["TYPE"].ValueListItems, (((SessionRMS)Global.Session).TextRms["TBL_MATRIX_CLASSTYPE_OPTION2"]));
		}

		/// <summary>
		/// Dispose resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			Appearance appearance1 = new Appearance();
			Appearance appearance2 = new Appearance();
			Appearance appearance3 = new Appearance();
			Appearance appearance4 = new Appearance();
			Appearance appearance5 = new Appearance();
			Appearance appearance6 = new Appearance();
			Appearance appearance7 = new Appearance();
			Appearance appearance8 = new Appearance();
			Appearance appearance9 = new Appearance();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(684	, 205);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(8, 398);
			this.pnlCommand.Size = new System.Drawing.Size(684, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
			this.pnlEditCard.Size = new System.Drawing.Size(684, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(684, 30);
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
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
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
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(684, 205);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 430);
			this.ultraSB.Size = new System.Drawing.Size(700, 20);
			// 
			// frmMatrixList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(700, 450);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "frmMatrixList";
			this.Load += new System.EventHandler(this.frmMatrixList_Load);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region override frmBaseList
		
		/// <summary>
		/// Запрос
		/// </summary>
		private const string SQL_QUERY = 
			"A.ID, A.ItemLookupCode, A.ClassType, A.Description, A.Dimensions, A.Title1, A.Title2, A.Title3 " +
			"FROM ItemClass A";

		/// <summary>
		/// The list view is queried from ItemClass, sorted by ItemLookupCode, and the quick filter
		/// applies to that same column.
		/// </summary>
		protected override void InitForm()
		{
			// Инициализируем запрос
			// Создаем его в памяти
			rrQuery query = new rrQuery(SQL_QUERY);

			_listView.Query = query;

			_listView.SortColumn = "ItemLookupCode";

			// Колонка для фильтра
			_listView.FilterColumn = "ItemLookupCode";
		}

		protected override void LayoutForm(Boolean lookup)
		{

			base.LayoutForm(lookup);
			// These are set after base.LayoutForm, so they are the last visibility values applied
			// to the two filter tools.
			_toolBar.Tools["FltAdd"].SharedProps.Visible = true;
			_toolBar.Tools["FltDel"].SharedProps.Visible = true;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="e"></param>
		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{
			// запрет сортировки
			e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;

			// ширина колонок подгоняет под ширину грида
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			// заголовки и размеры полей
			foreach(UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				// Only seven columns stay visible; three get new captions and the rest keep their
				// default headers.
				switch (col.Key)
				{
					case "ItemLookupCode":
						col.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
						break;

					case "ClassType":
						col.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
						// ClassType values are shown through the "TYPE" value list built in the
						// constructor.
						col.ValueList = e.Layout.ValueLists["TYPE"];
						break;

					case "Dimensions":
						col.Header.Caption = AppResource.ITEMMATRIX_LBL_DIM;
						col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						break;
				
					case "Description":
					case "Title1":
					case "Title2":
					case "Title3":
						break;

					// ID and any other column the query returns end up here and are hidden.
					default:
						col.Hidden = true;
						break;
				}
			}
		    // The resize runs after captions and hidden flags are set, so it works on the final
		    // visible columns.
		    GridAutoResize(e.Layout);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="lookup"></param>
		/// <param name="drv"></param>
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			// Convert is used so any numeric or text cell type maps to the lookup's ID, Code and
			// Name.
			lookup.ID = Convert.ToInt32(drv["ID"]);
			lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
			lookup.Name = Convert.ToString(drv["Description"]);
		}

		/// <summary>
		/// Установка необходимых фильтров
		/// </summary>
		public Boolean SetPurchFilter(Int32 SupplierID)
		{
			// The result is true only when the ClassType column exists and the new filter was
			// applied; if an exception is passed to HandleError, the result stays false.
			var res = false;

			try
			{
				var columnClassType = this._listView.Table["ClassType"];

				// Добавляем ограничения со стороны Поставщика
				var columnSupplierID = this._listView.Table["SupplierID"];
				// Читаем матрицы с ClassType == Basic и тот, что есть у поставщика ретейлера
				if (columnClassType != null)
				{
					var filter = new rrFilterConditions();

					// With SupplierID 0 no supplier condition is added, so only the two ClassType
					// conditions remain.
					if (SupplierID != 0)
					{
						filter.Add(new rrFilterCondition(columnSupplierID, rrFilterComparisionOperator.Equal, SupplierID));
					}
					filter.Add(new rrFilterCondition(columnClassType, rrFilterComparisionOperator.Equal, (int)(rrMatrixType.Basic)));
					filter.Add(new rrFilterCondition(columnClassType, rrFilterComparisionOperator.Equal, (int)(rrMatrixType.PerSupplier), null,true,false));

					// This replaces any earlier system filter instead of adding to it, and
					// InvalidateData then refreshes the rows.
					this._listView.SystFilters = filter;
					this.InvalidateData();
					res = true;
				}
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return res;
		}

		#endregion // override frmBaseList

		#region event handlers

		private void frmMatrixList_Load(object sender, System.EventArgs e)
		{
			((SessionRMS)Global.Session).Translate.TranslateForm(this);
			Text = AppResource.ITEMMATRIX_FORM_CAPTION;
		}

		#endregion // event handlers

		#region abstract methods implementation

		/// <summary>
		/// True only when the card opens a new record (id 0) and its dialog closes with OK.
		/// </summary>
		protected override Boolean AddRow()
		{
			// создаем экземпляр формы с деталями для сопровождения записи
			InitMatrixForm();

			//  если форма открылась 
			if (_formMatrix.OpenRecord(CardFormAction.Add, 0))
			{
				if (_formMatrix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			}
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		protected override Boolean EditRow(DataRow dr)
		{
			// The cast needs the ID cell to hold a boxed int.
			int id = (int)dr["ID"];
			// Инициализация формы
			InitMatrixForm();

			//  если форма открылась 
			if (_formMatrix.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
				if (_formMatrix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			// In lookup mode the card opens read-only (View) rather than in Edit.
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		protected override Boolean CopyRow(DataRow dr)
		{
			// Copy opens the card in Add mode but passes the source record's id.
			int id = (int)dr["ID"];
            // Инициализация формы
			InitMatrixForm();

			//  если форма открылась 
			if (_formMatrix.OpenRecord(CardFormAction.Add, id))
				if (_formMatrix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			return false;
		}

		/// <summary>
		/// A new card instance replaces _formMatrix on each call, and this list becomes its Owner,
		/// RecordOwner and Navigator.
		/// </summary>
		private void	InitMatrixForm()
		{
			// Создает экземпляр формы
			_formMatrix = new frmCreateMatrixItem();

			// Инициализирует базовую форму
			_formMatrix.Owner  = this;

			// Выставляем ссылку на владельца записей в карточке
			_formMatrix.RecordOwner = this;
			_formMatrix.Navigator   = this;
		}

		#endregion // abstract methods implementation

	}
}
