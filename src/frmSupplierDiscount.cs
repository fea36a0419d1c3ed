/*
 * Card form for editing a supplier's discount entries in a grid bound to the
 * "Supplier.SupplierDiscount" list of a supplier business object. The constructor creates that
 * object, builds the "ENTRY" value list and binds the grid. InitForm sets the read-only state,
 * InitRecord loads a supplier by ID and sets the caption, and SaveRecord saves the whole object.
 * The grid never writes cells itself: BeforeCellUpdate pushes each new value into the discount
 * object and then cancels the grid's own update. Add and Delete work through the same object's
 * Discounts collection, and the add dialog shares the same business object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core.Shared;

using MELDADEX.POP.BO;
using MELDADEX.APP.Common;

using AppResource = MELDADEX.APP.Resources.AppResource;
using ManagerRights = MELDADEX.APP.Common.ManagerRights;

using MELDADEX.RMSPOP.Forms;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
	public partial class frmSupplierDiscount : frmBaseCard, IParentForm
	{
		protected override String GetManagerRightKey
		{
			get { return ManagerRights.InventoryAndPurchase.MERCH_SUPPLIERS; }
		}

		/// <summary>
		/// BO holds the loaded supplier and its discounts. CM manages the same list the grid shows,
		/// and SynchRecord uses it to turn a discount ID into a row index.
		/// </summary>
		private boSupplier BO;
		private CurrencyManager CM;

		private String FORM_CAPTION;

		public frmSupplierDiscount()
		{
			InitializeComponent();

			FORM_CAPTION = AppResource.SUPPLIER_DISCOUNT;
			ugDisc.DrawFilter = new NoFocusRectDrawFilter();

			BO = Global.BRule.Activator.CreateSupplier();
			// The "ENTRY" list must exist before SetDataBinding below, because binding raises
			// InitializeLayout, which assigns this list to the EntryType column.
			ugDisc.DisplayLayout.ValueLists.Add("ENTRY");
			ugDisc.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			FormHelper.StringToValueListCollection(ugDisc.DisplayLayout.ValueLists["ENTRY"].ValueListItems, BO.BRule.Session.TextApp["TBL_SUPPLDISC_ENTRYTYPE_OPTION2"]);

			// CM is taken from the same data source and member as the grid binding, so its
			// positions match the grid's rows.
			CM = this.BindingContext[BO.Storage, "Supplier.SupplierDiscount"] as CurrencyManager;
			ugDisc.SetDataBinding(BO.Storage, "Supplier.SupplierDiscount");

			cmdAdd.Text = AppResource.CMD_ADD;
			cmdDel.Text = AppResource.ATN_Delete;
		}

		private frmSupplierDiscountAdd _formAddCard = null;

		public override int RecordID
		{
			// Returns 0 when no supplier is loaded.
			get { return BO.Current != null ? BO.Current.ID : 0; }
		}
		protected override Boolean HasChanges
		{
			get { return BO.HasChanges; }
		}
		public boSupplier CBO
		{
			get { return BO; }
		}
		public boSupplier.borSupplier CBOE
		{
			get { return BO.Current; }
		}

		/// <summary>
		/// Read-only mode blocks grid edits, disables the Add/Delete panel and hides the form from
		/// the taskbar. The SAVE2 tool is hidden in either mode.
		/// </summary>
		protected override Boolean InitForm(Boolean readOnly)
		{
			base.InitForm(readOnly);

			_toolBar.Tools["SAVE2"].SharedProps.Visible = false;
			ugDisc.DisplayLayout.Override.AllowUpdate = readOnly ? DefaultableBoolean.False : DefaultableBoolean.True;
			pnlCmd.Enabled = !readOnly;
			this.ShowInTaskbar = !readOnly;

			InitStamp();
			return true;
		}

		protected override Boolean InitRecord(CardFormAction action, Int32 ID)
		{
			this.ActiveControl = null;

			// The grid's row synchronization is suspended while Load replaces the bound data, and
			// any user sort is cleared first.
			ugDisc.SuspendRowSynchronization();
			ugDisc.DisplayLayout.Bands[0].SortedColumns.Clear();
			Boolean f = BO.Load(ID, boSupplierEditMode.Card);
			ugDisc.ResumeRowSynchronization();

			// A failed load returns before base.InitRecord, so the caption and buttons keep their
			// previous state.
			if (!f) return false;

			base.InitRecord(action, ID);
			// Add and Delete are disabled when the store database is a satellite.
			cmdAdd.Enabled = cmdDel.Enabled = (ApplicationSession.Configuration.StoreType != MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Satellite);
			this.Text = String.Format("{0}: {1} - {2}", FORM_CAPTION, BO.Current.Code, BO.Current.SupplierName);

			return true;
		}

		/// <summary>
		/// Returns true only when Save completes. A cancellation returns false silently, a
		/// validation error shows its message and returns false, and any other exception propagates
		/// to the caller.
		/// </summary>
		protected override Boolean SaveRecord(Int32 action)
		{
			Boolean r = false;
			try
			{
				BO.Save();
				r = true;
			}
			catch (RMSPOP.Common.CancellException) { }
			catch (RMSPOP.Common.ValidationException e)
			{
				GlobalRMS.HandleValidation(e.Message);
			}
			return r;
		}

		/// <summary>
		/// Activates the grid row whose discount ID matches. Any exception from the lookup or the
		/// activation is swallowed.
		/// </summary>
		public void SynchRecord(int ID, int mode)
		{
			try
			{
				GridHelper.ActivateGridRow(ugDisc, GridHelper.FindIndexByID(CM, ID), false);
			}
			catch { }
		}

		private void ugDisc_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			Color itemEditBg = Color.Gainsboro;

			e.Layout.Override.AllowDelete = DefaultableBoolean.False;
			e.Layout.Override.AllowAddNew = AllowAddNew.No;
			e.Layout.Override.SelectTypeCol = SelectType.None;
			e.Layout.Override.SelectTypeRow = SelectType.Default;
			e.Layout.Override.HeaderClickAction = HeaderClickAction.Default;
			// w is the client width minus 50 pixels, and the columns below take fractions of it.
			// For example, a width of 600 gives w = 550, so EntryCode gets 0.19 * 550 = 104.5,
			// which Convert.ToInt32 rounds to the even value 104. ResizeAllColumns then scales the
			// columns to fit.
			int w = ugDisc.ClientSize.Width - 20 - 30;

			foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
			{
				switch (c.Key)
				{
					case "EntryType":
						c.Header.Caption = AppResource.SUPPLIER_COLUMN_TYPE;
						// EntryType is pinned at 30 pixels, and Tag keeps that width.
						c.MinWidth = c.MaxWidth = c.Width = 30;
						c.Tag = c.MinWidth;
						c.CellActivation = Activation.NoEdit;
						c.CellAppearance.BackColor = itemEditBg;
						c.ValueList = e.Layout.ValueLists["ENTRY"];
						break;

					case "EntryCode":
						c.Header.Caption = AppResource.FRM_SELECT_CODE;
						c.CellActivation = Activation.NoEdit;
						c.CellAppearance.BackColor = itemEditBg;
						c.Width = Convert.ToInt32(w * 0.19);
						c.CellButtonAppearance.BorderAlpha = Alpha.UseAlphaLevel;
						break;

					case "EntryName":
						c.Header.Caption = AppResource.FRM_SELECT_NAME;
						c.CellActivation = Activation.NoEdit;
						c.CellAppearance.BackColor = itemEditBg;
						c.Width = Convert.ToInt32(w * 0.25);
						break;

					case "UOMCode":
						c.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						c.CellActivation = Activation.NoEdit;
						c.CellAppearance.BackColor = itemEditBg;
						c.Width = Convert.ToInt32(w * 0.1);
						break;

					case "MinQuantity":
						c.Header.Caption = AppResource.SUPPLIERDIS_LBL_MINQTY;
						c.CellAppearance.TextHAlign = HAlign.Right;
						c.Width = Convert.ToInt32(w * 0.1);
						break;

					case "StartingDate":
						c.Header.Caption = AppResource.SUPPLIERDIS_LBL_STARTDATE;
						c.Width = Convert.ToInt32(w * 0.13);
						break;

					case "EndingDate":
						c.Header.Caption = AppResource.SUPPLIERDIS_LBL_ENDDATE;
						c.Width = Convert.ToInt32(w * 0.13);
						break;

					case "Discount":
						c.Header.Caption = AppResource.MERCH_DISCOUNTS;
						c.CellAppearance.TextHAlign = HAlign.Right;
						// The mask accepts two integer digits and two decimals, and shows the
						// percent sign as a literal.
						c.MaskInput = "nn.nn%";
						c.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
						c.PromptChar = ' ';
						c.Width = Convert.ToInt32(w * 0.15);
						break;

					default:
						// Every other column, including the ID and EntryID columns read by the
						// handlers below, is hidden.
						c.Hidden = true;
						break;
				}
			}

			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		/// <summary>
		/// Loads the discount with the active row's ID into Discounts.Current and applies the edit
		/// through its setters. A DBNull clears a date but is ignored for MinQuantity and Discount.
		/// e.Cancel is set after the try block, so it applies after the switch or a handled
		/// exception. The early returns, for no active row or a failed load, skip it.
		/// </summary>
		private void ugDisc_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			try
			{
				UltraGridRow res = ugDisc.ActiveRow;
				if (res == null) return;
				if (!CBOE.Discounts.Load((int)res.Cells["ID"].Value)) return;
				var itemDisc = CBOE.Discounts.Current;

				switch (e.Cell.Column.Key)
				{
					case "MinQuantity":
						if (!Convert.IsDBNull(e.NewValue))
							itemDisc.MinQuantity = Convert.ToDouble(e.NewValue);
						break;
					case "StartingDate":
						if (Convert.IsDBNull(e.NewValue))
							itemDisc.SetStartingDateNull();
						else
							itemDisc.SetStartingDate(Convert.ToDateTime(e.NewValue));
						break;
					case "EndingDate":
						if (Convert.IsDBNull(e.NewValue))
							itemDisc.SetEndingDateNull();
						else
							itemDisc.SetEndingDate(Convert.ToDateTime(e.NewValue));
						break;
					case "Discount":
						if (!Convert.IsDBNull(e.NewValue))
							itemDisc.Discount = Convert.ToDouble(e.NewValue);
						break;
				}
			}
			catch (RMSPOP.Common.CancellException) { }
			catch (ConstraintException)
			{
				// A ConstraintException is reported as a uniqueness violation.
				GlobalRMS.HandleValidation(AppResource.VAL_UNIQUEMSG);
			}
			catch (RMSPOP.Common.ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			e.Cancel = true;
		}

		private void ugDisc_Enter(object sender, EventArgs e)
		{
			// Entering the grid puts the active cell on Discount.
			GridHelper.ActivateGridCell(ugDisc, "Discount", false);
		}

		private void ugDisc_KeyDown(object sender, KeyEventArgs e)
		{
			GridHelper.ActiveCellKeyDown(ugDisc, e, true);
		}

		private void ugDisc_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			try
			{
				// Rows with EntryType 5 show EntryCode as a button. Rows whose type fails to
				// convert are left unchanged.
				if (Convert.ToInt32(e.Row.Cells["EntryType"].Value) == 5)
					e.Row.Cells["EntryCode"].Style = ColumnStyle.Button;
			}
			catch { }
		}

		private void ugDisc_ClickCellButton(object sender, CellEventArgs e)
		{
			try
			{
				// Acts only when Control is the sole modifier held, so Ctrl+Shift does nothing.
				if (Control.ModifierKeys != Keys.Control) return;

				if (!e.Cell.Column.Key.Equals("EntryCode")) return;
				int val = Convert.ToInt32(e.Cell.Row.Cells["EntryID"].Value);
				// Opens the card for the row's EntryID.
				Global.FormCard.Item(val);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// One add dialog is reused for the life of the form and disposed with it; its
				// stamp is refreshed on every open. The discount it starts in the supplier is
				// dropped when it closes without saving it.
				if (_formAddCard == null)
				{
					_formAddCard = new frmSupplierDiscountAdd(BO);
				}
				_formAddCard.LastStamp = base.LastStamp;
				// ShowDialog runs only when OpenRecord succeeds.
				if (_formAddCard.OpenRecord(CardFormAction.AddNew, 0) && _formAddCard.ShowDialog() != DialogResult.OK)
					CBOE.Discounts.Delete();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			// Focus returns to the grid even after an error.
			ugDisc.Select();
		}

		private void cmdDel_Click(object sender, EventArgs e)
		{
			try
			{
				// The active row is added to the selection, so Delete acts on it even if it was
				// not highlighted.
				if (ugDisc.ActiveRow != null) ugDisc.ActiveRow.Selected = true;
				if (ugDisc.Selected.Rows.Count == 0) return;
				if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;

				// The row views are copied into a list first, so deletions do not run while
				// Selected.Rows is being enumerated.
				System.Collections.ArrayList l = new System.Collections.ArrayList();
				foreach (UltraGridRow row in ugDisc.Selected.Rows)
					l.Add(row.ListObject as DataRowView);
				foreach (DataRowView view in l)
					if (view != null)
						if (CBOE.Discounts.Load((int)view["ID"]))
							CBOE.Discounts.Delete();
			}
			catch (RMSPOP.Common.CancellException) { }
			catch (RMSPOP.Common.ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			ugDisc.Select();
		}

		/// <summary>
		/// Empty handler. Setup happens in the constructor, InitForm and InitRecord.
		/// </summary>
		private void frmSupplierDiscount_Load(object sender, EventArgs e)
		{

		}
	}
}
