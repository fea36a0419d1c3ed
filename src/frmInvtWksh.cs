/*
 * Shows a grid worksheet where the user reviews items and enters new values for one kind of bulk
 * change at a time: the do-not-order flag, the purchase tax group, or the units of measure. The
 * constructor creates the business object, fills the grid's value lists from its shared tax and
 * unit-of-measure data, and binds the grid to its "Item" table. LayOutGrid styles the columns
 * once, and SetTaskView shows and sizes them for the current BO.Task. Grid edits do not write to
 * the row directly: BeforeCellUpdate and CellChange cancel the grid's own update and pass the new
 * value to setters on BO.Items.Current. The wizard and Commit each run a modal dialog with row
 * synchronization suspended, then refresh the data and re-run SetTaskView if the task changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinMaskedEdit;

using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
	public class frmInvtWksh : frmBaseWksh
	{
		/// <summary>
		/// Sits inside pnlBottom and receives the business object and the new row on every
		/// ActiveRowChanged.
		/// </summary>
		pnlInvtWksh pnlExtension;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Created in the constructor. It supplies the grid data, the value list contents, the
		/// current task and the status caption.
		/// </summary>
		private boInvtWksh BO;
		/// <summary>
		/// Holds every active base UOM plus a blank 0 entry. All UOM drop-down columns share it,
		/// and it is put back on the PurchUOMIDNew cell when that cell is left.
		/// </summary>
		private ValueList vluom;
		/// <summary>
		/// Rebuilt for each row in ultraGrid_BeforeEnterEditMode so that it holds only the units
		/// that row already uses.
		/// </summary>
		private ValueList vlpuom;
		/// <summary>
		/// Holds a single blank entry for 0. It is assigned to quantity cells whose matching UOM
		/// slot is 0, so those cells show nothing.
		/// </summary>
		private ValueList vlblank;

		public frmInvtWksh()
		{
			//
			// Required for Windows Form Designer support
			//
			this.components = null;
			InitializeComponent();

			#region Local component initialization

			// Layout is suspended so the panel insertion and toolbar changes are applied together
			// at ResumeLayout.
			SuspendLayout();

			pnlHeader.Visible = false;

			this.pnlExtension = new pnlInvtWksh();
			this.pnlBottom.Controls.Add(this.pnlExtension);
			this.pnlExtension.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			this.pnlExtension.Location = new System.Drawing.Point(4, 2);
			this.pnlExtension.Name = "pnlExtension";
			this.pnlExtension.Size = new System.Drawing.Size(584, 46);
			this.pnlExtension.TabIndex = 0;

			this._toolBar.Ribbon.Tabs["HOME"].Groups["EXIT"].Visible = false;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["Filter"].Visible=false;
			this._toolBar.Tools["REFRESH"].SharedProps.Enabled=false; /*not applicable, at this worksheet you can refresh form directly with "GO" in upper match code, do not even allow this*/

			this._toolBar.Tools["INIT"].SharedProps.Visible = true;
			this._toolBar.Tools["COMMIT"].SharedProps.Visible = true;
			this._toolBar.Tools["RecAdd"].SharedProps.Visible = true;
			this._toolBar.Tools["RecDel"].SharedProps.Visible = true;
			this._toolBar.Tools["RecEdit"].SharedProps.Visible = true;

			this._toolBar.Tools["COMMIT"].SharedProps.Caption = AppResource.LBL_COMMIT;
			this._toolBar.Tools["INIT"].SharedProps.Caption = AppResource.BTN_WIZARD;
			this._toolBar.Tools["RecAdd"].SharedProps.Caption = AppResource.CMD_ADD;
			this._toolBar.Tools["RecDel"].SharedProps.Caption = AppResource.ATN_Delete;
			this._toolBar.Tools["RecEdit"].SharedProps.Caption = AppResource.ATN_Edit;


			// These handlers are attached before the grid is bound at the end of the constructor.
			// By the time rows are bound and these events fire, BO and the value lists already
			// exist.
			_listGrid.CellChange += new CellEventHandler(this.ultraGrid_CellChange);
			_listGrid.BeforeEnterEditMode += new CancelEventHandler(this.ultraGrid_BeforeEnterEditMode);
			_listGrid.BeforeCellDeactivate += new CancelEventHandler(this.ultraGrid_BeforeCellDeactivate);
			_listGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.ultraGrid_BeforeCellUpdate);
			_listGrid.InitializeRow += new InitializeRowEventHandler(this.ultraGrid_InitializeRow);
			_listGrid.ClickCellButton += new CellEventHandler(this.ultraGrid_ClickCellButton);


			ResumeLayout();

			#endregion

			// BO must exist before the value lists are built, because they read its session text,
			// shared item taxes and BaseUOM collection.
			BO = Global.BRule.Activator.CreateInvtWksh();

			this._listGrid.DisplayLayout.ValueLists.Add("ITEM");
			this._listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle=ValueListDisplayStyle.DisplayText;
			// The item type list is parsed from session text and is used only by the ItemType
			// column.
			FormHelper.StringToValueListCollection(this._listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems, BO.BRule.Session.TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);

			// TAX maps 0 to "none" and is used for the read-only TaxID column. TAX2 also puts a -1
			// entry first and is used for TaxGroupID and TaxGroupIDNew. Both lists then receive
			// every shared item tax as ID to Code.
			this._listGrid.DisplayLayout.ValueLists.Add("TAX");
			ValueList taxList = this._listGrid.DisplayLayout.ValueLists["TAX"];
			taxList.DisplayStyle = ValueListDisplayStyle.DisplayText;
			taxList.ValueListItems.Add(0, "<" + AppResource.TXT_ACTION_NONE + ">");

			this._listGrid.DisplayLayout.ValueLists.Add("TAX2");
			ValueList taxList2 = this._listGrid.DisplayLayout.ValueLists["TAX2"];
			taxList2.DisplayStyle = ValueListDisplayStyle.DisplayText;
			taxList2.ValueListItems.Add(-1, "<MELDADEX>");
			taxList2.ValueListItems.Add(0, "<" + AppResource.TXT_ACTION_NONE + ">");

			foreach (horItemTax tax in BO.BRule.Shared.ItemTax)
			{
				taxList.ValueListItems.Add(tax.ID, tax.Code);
				taxList2.ValueListItems.Add(tax.ID, tax.Code);
			}

			this._listGrid.DisplayLayout.ValueLists.Add("UOM");
			vluom = this._listGrid.DisplayLayout.ValueLists["UOM"];
			vluom.DisplayStyle=ValueListDisplayStyle.DisplayText;
			// The blank 0 entry lets an unset UOM ID show as empty. Inactive units are left out,
			// so they cannot be picked.
			vluom.ValueListItems.Add(0,"");
			foreach (horBaseUOM type in BO.BaseUOM) 
				if (!type.Inactive)
					vluom.ValueListItems.Add(type.ID, type.Code);


			// Left empty here and filled each time a PurchUOMIDNew cell enters edit mode.
			this._listGrid.DisplayLayout.ValueLists.Add("PUOM");
			vlpuom = this._listGrid.DisplayLayout.ValueLists["PUOM"];
			vlpuom.DisplayStyle = ValueListDisplayStyle.DisplayText;

			this._listGrid.DisplayLayout.ValueLists.Add("BLANK");
			vlblank = this._listGrid.DisplayLayout.ValueLists["BLANK"];
			vlblank.DisplayStyle = ValueListDisplayStyle.DisplayText;
			vlblank.ValueListItems.Add(0,"");

			// Taken from the form's BindingContext for the same source and member that the grid is
			// bound to on the next line.
			_listMng = (CurrencyManager)BindingContext[BO.Storage, "Item"];
			_listMng.PositionChanged += new EventHandler(CM_PositionChanged);
			_listGrid.SetDataBinding(BO.Storage,"Item");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(8, 240);
			this.pnlBottom.Size = new System.Drawing.Size(584, 52);
			// 
			// pnlHeader
			// 
			this.pnlHeader.Location = new System.Drawing.Point(8, 151);
			this.pnlHeader.Size = new System.Drawing.Size(584, 13);
			// 
			// frmInvtWksh
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(600, 300);
			this.Name = "frmInvtWksh";
			this.Text = "Purchasing Tasks";
			this.Load += new System.EventHandler(this.frmInvtWksh_Load);
			this.ResumeLayout(false);
		}
		#endregion	

		/// <summary>
		/// The default sort is on ItemLookupCode. SetTaskView then applies column visibility for
		/// whatever task BO already holds.
		/// </summary>
		protected override void InitForm()
		{
			base.InitForm();
			base.InitGridSort("ItemLookupCode");

			SetTaskView();
		}

		/// <summary>
		/// Sets captions and styles for known column keys and hides every other column. Read-only
		/// columns are disabled and shaded grey, while the "New" columns are editable, with
		/// drop-down lists over the UOM or TAX2 lists. Which columns are visible for a task is
		/// decided later, in SetTaskView.
		/// </summary>
		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{
			Color lockColor = Color.Gainsboro;

			UltraGridLayout layout = e.Layout;
			layout.Override.AllowUpdate = DefaultableBoolean.True;
			layout.Override.CellClickAction = CellClickAction.Default;
			layout.ViewStyle = ViewStyle.SingleBand;

			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				switch (col.Key)
				{
					case "ItemLookupCode":
						col.Header.Caption = AppResource.LBL_LOOKUP_CODE;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						col.CellButtonAppearance.BorderAlpha = Alpha.UseAlphaLevel;
						// The button style goes with ultraGrid_ClickCellButton, which opens the
						// item card when the button is Ctrl+clicked.
						col.Style = ColumnStyle.Button;
						break;

					case "ItemType":
						col.Header.Caption = "";
						// The width is fixed at 35, and SetTaskView subtracts the same 35 before
						// sharing out the remaining width.
						col.MinWidth = col.MaxWidth = col.Width = 35;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						col.ValueList=e.Layout.ValueLists["ITEM"];
						break;

					case "Description":
						col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						break;

					case "DepartmentCode":
						col.Header.Caption = AppResource.COL_DEPT;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						break;

					case "CategoryCode":
						col.Header.Caption = AppResource.COL_CATG;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						break;

					case "Cost":
						col.Header.Caption = AppResource.COL_CAPTION_COST;
						col.CellAppearance.TextHAlign = HAlign.Right;
						col.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						break;

					case "Price":
						col.Header.Caption = AppResource.LBL_PRICE;
						col.CellAppearance.TextHAlign = HAlign.Right;
						col.Format = "c";
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						break;

					case "DoNotOrder":
						col.Header.Caption = AppResource.COL_DONT_ORDER;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						col.Style = ColumnStyle.CheckBox;
						break;

					case "DoNotOrderNew":
						col.Header.Caption = AppResource.COL_DONT_ORDER + " " + AppResource.LBL_NEW;
						col.Style = ColumnStyle.CheckBox;
						break;


					case "TaxID":
						col.Header.Caption = AppResource.LBL_TAX;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						col.ValueList=e.Layout.ValueLists["TAX"];
						break;

					case "TaxGroupID":
						col.Header.Caption = AppResource.COL_PURCH_TAX;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = lockColor;
						col.ValueList=e.Layout.ValueLists["TAX2"];
						break;

					case "TaxGroupIDNew":
						col.Header.Caption = AppResource.COL_PURCH_TAX + " " + AppResource.LBL_NEW;
						col.ValueList=e.Layout.ValueLists["TAX2"];
						col.Style = ColumnStyle.DropDownList;
						break;

					case "UnitOfMeasureNew":
						col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						col.ValueList=e.Layout.ValueLists["UOM"];
						col.Style = ColumnStyle.DropDownList;
						break;

					// Uses the full UOM list for display. While the cell is being edited, the list
					// is swapped for vlpuom.
					case "PurchUOMIDNew":
						col.Header.Caption = AppResource.COL_PURCH_UOM;
						col.ValueList=e.Layout.ValueLists["UOM"];
						col.Style = ColumnStyle.DropDownList;
						break;

					case "PurchUOMID1New":
						col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM + " 1";
						col.ValueList=e.Layout.ValueLists["UOM"];
						col.Style = ColumnStyle.DropDownList;
						break;

					case "PurchQtyUOM1New":
						col.Header.Caption = AppResource.COL_QTY;
						col.CellAppearance.TextHAlign = HAlign.Right;

						col.MaskDisplayMode = MaskMode.IncludePromptChars;
						col.MaskInput = "nnnnnnn";
						col.PromptChar = ' ';
						break;

					case "PurchUOMID2New":
						col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM + " 2";
						col.ValueList=e.Layout.ValueLists["UOM"];
						col.Style = ColumnStyle.DropDownList;
						break;

					case "PurchQtyUOM2New":
						col.Header.Caption = AppResource.COL_QTY;
						col.CellAppearance.TextHAlign = HAlign.Right;

						col.MaskDisplayMode = MaskMode.IncludePromptChars;
						col.MaskInput = "nnnnnnn";
						col.PromptChar = ' ';
						break;

					case "PurchUOMID3New":
						col.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM + " 3";
						col.ValueList=e.Layout.ValueLists["UOM"];
						col.Style = ColumnStyle.DropDownList;
						break;

					case "PurchQtyUOM3New":
						col.Header.Caption = AppResource.COL_QTY;
						col.CellAppearance.TextHAlign = HAlign.Right;

						col.MaskDisplayMode = MaskMode.IncludePromptChars;
						col.MaskInput = "nnnnnnn";
						col.PromptChar = ' ';
						break;

					default:
						col.Hidden = true;
						break;
				}
			}
		}

		/// <summary>
		/// Maps BO.Task to vis_state: 1 for DoNotOrder, 2 for TaxGroup, 3 for both UOM tasks, and 0
		/// for anything else, which hides the item columns as well. Width example with a client
		/// width of 600 and a UOM task: totalWidth is 545, labels get 218 and controls 327. That
		/// gives lookup code 65, description 109, department 44, each UOM column 49 and each
		/// quantity column 26.
		/// </summary>
		private void SetTaskView()
		{
			//Vis_
			//1-RO/DNO tasks: ItemCode, ItemType, Desc, DNO, DNO_New
			//2-Tax tasks: ItemCode, ItemType, Desc, PO_Tax, PO_Tax_New
			//3-UOM
			UltraGridLayout layout = _listGrid.DisplayLayout;
			// 20 is taken for the scroll bar and 35 for the fixed-width ItemType column.
			int totalWidth = _listGrid.ClientSize.Width - 20 - 35;//- scroll bar & item type column
			double widthLabels = totalWidth;
			int vis_state = 0;

			switch(BO.Task)
			{
				case boInvtWkshTask.eDoNotOrder:
					vis_state = 1;
					// The label columns share widthLabels as 0.3, 0.5 and 0.2. Each task splits
					// widthControls among its own columns: 0.5 and 0.5 for do-not-order, 0.3, 0.3
					// and 0.4 for tax, and five 0.15 UOM plus three 0.08 quantity shares for UOM.
					widthLabels = (double) totalWidth*0.6; 
					break;

				case boInvtWkshTask.eTaxGroup:
					vis_state=2;
					widthLabels = (double) totalWidth*0.6; 
					break;

				case boInvtWkshTask.eUOM:
				case boInvtWkshTask.eUOMMisc:
					vis_state=3;
					widthLabels = (double) totalWidth*0.4; 
					break;
			}
			double widthControls = (double) totalWidth - widthLabels;

			foreach (UltraGridColumn col in layout.Bands[0].Columns)
			{
				switch (col.Key)
				{
					case "ItemLookupCode":
						col.Hidden = vis_state==0;
						col.Width = Convert.ToInt32(widthLabels * 0.3);
						break;

					case "ItemType":
						col.Hidden = vis_state==0;
						break;

					case "Description":
						col.Hidden = vis_state==0;
						col.Width = Convert.ToInt32(widthLabels * 0.5);
						break;

					case "DepartmentCode":
						col.Hidden = vis_state==0;
						col.Width = Convert.ToInt32(widthLabels * 0.2);
						break;

					// Category, cost and price are styled in LayOutGrid but hidden for every task.
					case "CategoryCode":
						col.Hidden = true;
						break;

					case "Cost":
						col.Hidden = true;
						break;

					case "Price":
						col.Hidden = true;
						break;


					case "DoNotOrder":
						col.Hidden = vis_state != 1;
						col.Width = Convert.ToInt32(widthControls*0.5);
						break;

					case "DoNotOrderNew":
						col.Hidden = vis_state!=1;
						col.Width = Convert.ToInt32(widthControls*0.5);
						break;

					case "TaxID":
						col.Hidden = vis_state!=2;
						col.Width = Convert.ToInt32(widthControls*0.3);
						break;

					case "TaxGroupID":
						col.Hidden = vis_state!=2;
						col.Width = Convert.ToInt32(widthControls*0.3);
						break;

					case "TaxGroupIDNew":
						col.Hidden = vis_state!=2;
						col.Width = Convert.ToInt32(widthControls*0.4);
						break;

					case "UnitOfMeasureNew":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.15);
						break;

					case "PurchUOMIDNew":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.15);
						break;

					case "PurchUOMID1New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.15);
						break;

					case "PurchQtyUOM1New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.08);
						break;

					case "PurchUOMID2New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.15);
						break;

					case "PurchQtyUOM2New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.08);
						break;

					case "PurchUOMID3New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.15);
						break;

					case "PurchQtyUOM3New":
						col.Hidden = vis_state!=3;
						col.Width = Convert.ToInt32(widthControls*0.08);
						break;
				}
			}

			// The bottom panel, which holds pnlExtension, is visible only for the UOM tasks.
			pnlBottom.Visible = vis_state==3;
		}

		#region UltraGrid events

		/// <summary>
		/// Runs only for UOM tasks. For each slot 1 to 3, the quantity cell is disabled and shown
		/// blank through vlblank while its UOM ID is 0; otherwise it is editable with no value
		/// list. A DBNull UOM ID makes Convert.ToInt32 throw, and the empty catch then leaves the
		/// remaining cells of that row as they were.
		/// </summary>
		private void ultraGrid_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			try
			{
				if (BO.Task != boInvtWkshTask.eUOM && BO.Task!=boInvtWkshTask.eUOMMisc)
					return;

				UltraGridCell cell = e.Row.Cells["PurchQtyUOM1New"];
				if (Convert.ToInt32(e.Row.Cells["PurchUOMID1New"].Value) == 0)
				{
					cell.Activation = Activation.Disabled;
					cell.ValueList = vlblank;
				}
				else
				{
					cell.Activation = Activation.AllowEdit;
					cell.ValueList = null;
				}

				cell = e.Row.Cells["PurchQtyUOM2New"];
				if (Convert.ToInt32(e.Row.Cells["PurchUOMID2New"].Value) == 0)
				{
					cell.Activation = Activation.Disabled;
					cell.ValueList = vlblank;
				}
				else
				{
					cell.Activation = Activation.AllowEdit;
					cell.ValueList = null;
				}

				cell = e.Row.Cells["PurchQtyUOM3New"];
				if (Convert.ToInt32(e.Row.Cells["PurchUOMID3New"].Value) == 0)
				{
					cell.Activation = Activation.Disabled;
					cell.ValueList = vlblank;
				}
				else
				{
					cell.Activation = Activation.AllowEdit;
					cell.ValueList = null;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Acts only on PurchUOMIDNew. It rebuilds the shared vlpuom from the row's base unit plus
		/// each nonzero slot 1 to 3, so the purchase unit can be picked only from those. Example:
		/// base 5, slot 1 id 7, slot 2 id 0 and slot 3 id 9 give the list 5, 7, 9. Clearing the
		/// list first stops entries from a previous row from staying in it.
		/// </summary>
		private void ultraGrid_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			try
			{
				if (_listGrid.ActiveCell == null)
					return;
				if (!_listGrid.ActiveCell.Column.Key.Equals("PurchUOMIDNew"))
					return;

				UltraGridCell cell = _listGrid.ActiveCell;
				vlpuom.ValueListItems.Clear();
				vlpuom.ValueListItems.Add(cell.Row.Cells["UnitOfMeasureNew"].Value, cell.Row.Cells["UnitOfMeasureNew"].Text);
				if (Convert.ToInt32(cell.Row.Cells["PurchUOMID1New"].Value)!=0)
					vlpuom.ValueListItems.Add(cell.Row.Cells["PurchUOMID1New"].Value, cell.Row.Cells["PurchUOMID1New"].Text);
				if (Convert.ToInt32(cell.Row.Cells["PurchUOMID2New"].Value)!=0)
					vlpuom.ValueListItems.Add(cell.Row.Cells["PurchUOMID2New"].Value, cell.Row.Cells["PurchUOMID2New"].Text);
				if (Convert.ToInt32(cell.Row.Cells["PurchUOMID3New"].Value)!=0)
					vlpuom.ValueListItems.Add(cell.Row.Cells["PurchUOMID3New"].Value, cell.Row.Cells["PurchUOMID3New"].Text);
				
				cell.ValueList = vlpuom;
			}
			catch
			{}
		}

		/// <summary>
		/// vlpuom holds only one row's units, so the full vluom is restored when the cell is left.
		/// This lets the display text resolve for every row.
		/// </summary>
		private void ultraGrid_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			try
			{
				if (_listGrid.ActiveCell == null)
					return;
				if (!_listGrid.ActiveCell.Column.Key.Equals("PurchUOMIDNew"))
					return;
				
				_listGrid.ActiveCell.ValueList = vluom;
			}
			catch
			{}
		}


		/// <summary>
		/// Cancel is set first and stays true on every path, so the grid never writes the value
		/// itself; only the business object setters receive it. DBNull input and rows that BO.Items
		/// cannot load are ignored. UnitOfMeasureNew uses slot 0 and the numbered columns use slots
		/// 1 to 3. Columns not listed here are simply cancelled.
		/// </summary>
		private void ultraGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			try
			{
				e.Cancel=true;

				if ( Convert.IsDBNull(e.NewValue) ) 
					return;

				if(!BO.Items.Load(e.Cell.Row.ListObject as DataRowView)) 
					return; 

				switch ( e.Cell.Column.Key)
				{
					case "TaxGroupIDNew":
						BO.Items.Current.PurchTaxIDNew = Convert.ToInt32(e.NewValue);
						break;

					case "UnitOfMeasureNew":
						BO.Items.Current.SetPurchUOMID(0, Convert.ToInt32(e.NewValue));
						break;

					case "PurchUOMID1New":
						BO.Items.Current.SetPurchUOMID(1, Convert.ToInt32(e.NewValue));
						break;
					case "PurchQtyUOM1New":
						BO.Items.Current.SetPurchUOMQty(1, Convert.ToDouble(e.NewValue));
						break;

					case "PurchUOMID2New":
						BO.Items.Current.SetPurchUOMID(2, Convert.ToInt32(e.NewValue));
						break;
					case "PurchQtyUOM2New":
						BO.Items.Current.SetPurchUOMQty(2, Convert.ToDouble(e.NewValue));
						break;

					case "PurchUOMID3New":
						BO.Items.Current.SetPurchUOMID(3, Convert.ToInt32(e.NewValue));
						break;
					case "PurchQtyUOM3New":
						BO.Items.Current.SetPurchUOMQty(3, Convert.ToDouble(e.NewValue));
						break;

					case "PurchUOMIDNew":
						BO.Items.Current.SetPurchUOMID(Convert.ToInt32(e.NewValue));
						break;
				}
			}
			catch (CancellException) { }
			catch (ValidationException ex)	{	GlobalRMS.HandleValidation(ex.Message);	}
			catch (Exception ex)	{	GlobalRMS.HandleError(this, ex);	}
		}

		/// <summary>
		/// For DoNotOrderNew, the checkbox's pending edit is discarded and the business object's
		/// flag is flipped instead. Each change event therefore toggles the value once, whatever
		/// the checkbox state was.
		/// </summary>
		private void ultraGrid_CellChange(object sender, CellEventArgs e)
		{
			try
			{
				 if (!e.Cell.Column.Key.Equals("DoNotOrderNew"))
					return;

				e.Cell.CancelUpdate();
				if(BO.Items.Load(e.Cell.Row.ListObject as DataRowView)) 
					BO.Items.Current.DoNotOrderNew = !BO.Items.Current.DoNotOrderNew;
			}
			catch (CancellException) { }
			catch (ValidationException ex) {GlobalRMS.HandleValidation(ex.Message);}
			catch (Exception ex) {GlobalRMS.HandleError(this, ex);}
		}

		private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
		{
			try
			{
				// The comparison is exact, so only Control on its own qualifies; Ctrl+Shift does
				// not. An ID of 0 opens nothing.
				if (ModifierKeys != Keys.Control)
					return;
				if (!e.Cell.Column.Key.Equals("ItemLookupCode"))
					return;

				int itemID = Convert.ToInt32(e.Cell.Row.Cells["ID"].Value);
				if (itemID != 0)
					Global.FormCard.Item(itemID);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}
		#endregion

		#region Base overrides
		/// <summary>
		/// Keeps the extension panel in step with the grid's current row.
		/// </summary>
		protected override void ActiveRowChanged(DataRowView row)
		{
			pnlExtension.UpdateData(BO, row);
		}

		public override string StatusText
		{ get { return BO.Caption; } }

		/// <summary>
		/// Rows can be added only after a task has been chosen.
		/// </summary>
		public override bool InsertAllowed
		{ get { return BO.Task!=boInvtWkshTask.eNone; } }

		/// <summary>
		/// Opens the item lookup. It returns the chosen ID only when a record was picked and
		/// BO.AddItem accepts it, otherwise 0.
		/// </summary>
		protected override int AddRow()
		{
			int itemID = 0;
			recItem rec = new recItem();
			if (Global.LookupApp.Item(rec, _lastStamp, null ))
				if (BO.AddItem(rec.ID)) itemID=rec.ID;

			return itemID;
		}

		/// <summary>
		/// Opens the item card and returns true for any non-null row, even when the ID is 0. The
		/// direct (int) cast requires the ID value to be an int.
		/// </summary>
		protected override bool EditRow(DataRow dr)
		{
			if (dr == null)
				return false;

			int itemID = (int) dr["ID"];
			if (itemID != 0) Global.FormCard.Item(itemID);
			return true;
		}

		/// <summary>
		/// The row must load into BO.Items first, because Delete acts on the loaded current item.
		/// </summary>
		protected override bool DelRow(DataRow dr)
		{
			if (!BO.Items.Load(dr)) 
				return false;

			return BO.Items.Delete();
		}

		/// <summary>
		/// Row synchronization stays suspended while the wizard dialog may change the data. The
		/// finally block refreshes and resumes even if the dialog throws. The result is true unless
		/// the dialog returned Cancel, and columns are re-laid out only when the task changed.
		/// </summary>
		public override bool OpenWiz()
		{
			bool result = false;
			boInvtWkshTask prevTask;
		
			prevTask = BO.Task;
			try
			{
				_listGrid.SuspendRowSynchronization();
				using(frmInvtOpen fin = new frmInvtOpen(BO))
				{
					result = (fin.ShowDialog() != DialogResult.Cancel);
				}
			}
			finally
			{
				DatasetChanged();
				_listGrid.ResumeRowSynchronization();
			}

			if (BO.Task!=prevTask) SetTaskView();
			_toolBar.Tools["Wizard"].SharedProps.Caption = AppResource.BTN_WIZARD;
			return result;
		}

		/// <summary>
		/// Builds a job from BO and runs it inside a modal progress dialog. The same suspend,
		/// refresh and resume pattern as OpenWiz applies, including re-laying out the columns when
		/// the task changed.
		/// </summary>
		protected override void Commit()
		{
			boInvtWkshTask prevTask;
		
			prevTask = BO.Task;
			try
			{
				_listGrid.SuspendRowSynchronization();
			
				joInvtWksh jo = Global.BRule.JobMngt.CreateInvtWksh(BO);	
				using ( frmProgress fpr = new frmProgress(jo, AppResource.LBL_COMMIT_CHANGES, AppResource.LBL_UPDATING))
				{
					fpr.ShowDialog();
				}
			}
			finally
			{
				DatasetChanged();
				_listGrid.ResumeRowSynchronization();
			}

			if (BO.Task!=prevTask) SetTaskView();
		}
		#endregion

		/// <summary>
		/// Translation runs on Load, after the constructor has set the toolbar captions from
		/// resources.
		/// </summary>
		private void frmInvtWksh_Load(object sender, EventArgs e)
		{
			Global.Session.Translate.TranslateForm(this);
		}
	}
}
