/*
 * Shows a supplier worksheet in a grid bound to the "Supplier" table of a business object, where
 * the user picks a task in a wizard, edits the matching "New" columns and commits them through a
 * progress job. The grid never stores edits itself: cell updates are cancelled and the values are
 * written through BO.Suppliers after loading the edited row. SetTaskView shows only the column
 * pair for the current task, and OpenWiz and Commit call it again whenever the task changes. The
 * constructor creates BO before binding because the binding reads BO.Storage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.POP {
	public partial class frmVendWksh : MELDADEX.RMSPOP.Forms.Base.frmBaseWksh {
		/// <summary>
		/// Shared state for every handler below: the bound Storage, the current Task, the Suppliers
		/// accessor used for edits and deletes, and the status Caption.
		/// </summary>
		private MELDADEX.POP.BO.boSupplierWksh BO;

		public frmVendWksh()
		{
			//
			// Required for Windows Form Designer support
			//
			components = null;
			InitializeComponent();

			// Toolbar and grid changes are made inside one layout suspension, after
			// InitializeComponent has created the controls they touch.
			this.SuspendLayout();
			this.pnlHeader.Visible = false;
			this._toolBar.Tools["REFRESH"].SharedProps.Enabled = false;
			this._toolBar.Tools["INIT"].SharedProps.Visible = true;
			this._toolBar.Tools["INIT"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.CMD_WIZARD;
			this._toolBar.Tools["COMMIT"].SharedProps.Visible = true;
			this._toolBar.Tools["COMMIT"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.CMD_COMMIT;
			this._toolBar.Tools["RecAdd"].SharedProps.Visible = true;
			this._toolBar.Tools["RecAdd"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.CMD_ADD;
			this._toolBar.Tools["RecDel"].SharedProps.Visible = true;
			this._toolBar.Tools["RecDel"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.ATN_Delete;
			this._toolBar.Tools["RecEdit"].SharedProps.Visible = true;
			this._toolBar.Tools["RecEdit"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.ATN_Edit;

			this._toolBar.Ribbon.Tabs["HOME"].Groups["EXIT"].Visible = false;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["Filter"].Visible = false;
			// The three grid handlers route edits and Ctrl-clicks to the business object instead
			// of the bound table.
			this._listGrid.CellChange += new CellEventHandler(ultraGrid_CellChange);
			this._listGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ultraGrid_BeforeCellUpdate);
			this._listGrid.ClickCellButton += new CellEventHandler(ultraGrid_ClickCellButton);
			this.ResumeLayout();

			// Must run before the two binding lines, which read BO.Storage.
			this.BO = Global.BRule.Activator.CreateSupplierWksh();

			//---Set Data Source
			_listMng = (CurrencyManager)this.BindingContext[this.BO.Storage, "Supplier"];
			// Position changes on the "Supplier" list are watched through this manager, taken from
			// the form's BindingContext.
			_listMng.PositionChanged += new EventHandler(CM_PositionChanged);
			_listGrid.SetDataBinding(this.BO.Storage, "Supplier");
			
            this.Text = MELDADEX.APP.Resources.AppResource.LBL_WORKSHEET;
		}

		protected override void InitForm() {
			base.InitForm();
			// Sorts by Code, then sizes and shows columns for whatever task BO holds at this
			// point.
			this.InitGridSort("Code");
			this.SetTaskView();
		}

		protected override void LayOutGrid(InitializeLayoutEventArgs e) {

			//-----Setup Display Layout
			Color GridColor = Color.Gainsboro;
			// Editing is allowed on the layout, but each read-only column is disabled per column
			// below, so only the "New" columns accept input.
			UltraGridLayout layout = e.Layout;
			layout.Override.AllowUpdate = DefaultableBoolean.True;
			layout.Override.CellClickAction = CellClickAction.Default;
			layout.ViewStyle = ViewStyle.SingleBand;
			foreach (UltraGridColumn col in layout.Bands[0].Columns) {
				switch (col.Key) {
					// Code is shown as a button so that a Ctrl-click can open the supplier card in
					// ultraGrid_ClickCellButton.
					case "Code":
						col.Header.Caption = APP.Resources.AppResource.FRM_SELECT_CODE;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						col.CellButtonAppearance.BorderAlpha = Alpha.UseAlphaLevel;
						col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
						break;
					case "SupplierName":
						col.Header.Caption = APP.Resources.AppResource.FRM_SELECT_NAME;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "ContactName":
						col.Header.Caption = APP.Resources.AppResource.COL_CONTACT;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "PhoneNumber":
						col.Header.Caption = APP.Resources.AppResource.COL_PHONE;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "City":
						col.Header.Caption = APP.Resources.AppResource.COL_CITY;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "Country":
						col.Header.Caption = APP.Resources.AppResource.COL_COUNTRY;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "Inactive":
						col.Header.Caption = APP.Resources.AppResource.CARD_COLUMN_INACTIVE;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						break;
					case "InactiveNew":
						// The header is the old column's caption with the "new" label appended, so
						// each pair reads as old and new value.
						col.Header.Caption = APP.Resources.AppResource.CARD_COLUMN_INACTIVE + APP.Resources.AppResource.LBL_NEW;
						col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						break;
					case "TaxExempt":
						col.Header.Caption = APP.Resources.AppResource.SUPPLIER_TAXEXEMPT;
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						break;
					case "TaxExemptNew":
						col.Header.Caption = APP.Resources.AppResource.SUPPLIER_TAXEXEMPT + APP.Resources.AppResource.LBL_NEW;
						col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						break;
					case "MinOrderValue":
						col.Header.Caption = APP.Resources.AppResource.COL_MIN_ORDER_AMT;
						col.CellAppearance.TextHAlign = HAlign.Right;
						col.Format = "c";
						col.CellActivation = Activation.Disabled;
						col.CellAppearance.BackColor = GridColor;
						break;
					case "MinOrderValueNew":
						col.Header.Caption = APP.Resources.AppResource.COL_MIN_ORDER_AMT + APP.Resources.AppResource.LBL_NEW;
						col.CellAppearance.TextHAlign = HAlign.Right;
						col.Format = "c";
						//---Maskededit property for currency edit since it shows the thousands separators, we will set the input mask accordingly
						col.MaskInput = "nnnnnnn.nn";
						// Blank positions in the mask are shown as spaces.
						col.PromptChar = ' ';
						break;
					default:
						// Any column not named here stays hidden, because SetTaskView only changes
						// the keys it lists.
						col.Hidden = true;
						break;
				}
			}
			//---end of foreach
		}

		/// <summary>
		/// Splits the grid's client width minus 20 into 65% for the four identifying columns
		/// (25/30/25/20) and 35% for the task's old/new pair, half each. Example: client width 620
		/// gives width 600, first 390 and second 210, so Code 98 (97.5 rounded to even),
		/// SupplierName 117, ContactName 98, PhoneNumber 78 and each task column 105.
		/// </summary>
		private void SetTaskView() {
			UltraGridLayout layout = _listGrid.DisplayLayout;
			int width = _listGrid.ClientSize.Width - 20;
			double first = width * 0.65;
			double second = width - first;
			MELDADEX.POP.BO.boSupplierWkshTask cmd = BO.Task;
			foreach (UltraGridColumn col in layout.Bands[0].Columns) {
				switch (col.Key) {
					case "Code":
						// The identifying columns are shown in every task.
						col.Hidden = false;
						col.Width = Convert.ToInt32(first * 0.25);
						break;
					case "SupplierName":
						col.Hidden = false;
						col.Width = Convert.ToInt32(first * 0.3);
						break;
					case "ContactName":
						col.Hidden = false;
						col.Width = Convert.ToInt32(first * 0.25);
						break;
					case "PhoneNumber":
						col.Hidden = false;
						col.Width = Convert.ToInt32(first * 0.2);
						break;
					case "City":
						col.Hidden = true;
						break;
					case "Country":
						col.Hidden = true;
						break;
					case "Inactive":
						// Each pair is visible only for its own task, so a task matching none of
						// the three compared here, such as stwtReadOnly, shows no pair.
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtInactive);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
					case "InactiveNew":
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtInactive);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
					case "TaxExempt":
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtTaxExempt);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
					case "TaxExemptNew":
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtTaxExempt);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
					case "MinOrderValue":
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtMinOrderAmt);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
					case "MinOrderValueNew":
						col.Hidden = (cmd != MELDADEX.POP.BO.boSupplierWkshTask.stwtMinOrderAmt);
						col.Width = Convert.ToInt32(second * 0.5);
						break;
				}
			}
			//---end of foreach
			this.pnlBottom.Visible = false;
		}

		/// <summary>
		/// Always cancels the grid's own update, so the cell value changes only through the
		/// business object. A DBNull value, or a row that BO.Suppliers cannot load, leaves the
		/// value unchanged. MinOrderValueNew is the only key written here. A CancellException is
		/// swallowed without a message, while validation errors and other errors go to their own
		/// handlers.
		/// </summary>
		private void ultraGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {
			try {
				e.Cancel = true;
				if (Convert.IsDBNull(e.NewValue)) 
					return;
				if (!BO.Suppliers.Load(e.Cell.Row.ListObject as DataRowView)) 
					return;
				switch (e.Cell.Column.Key) {
					case "MinOrderValueNew":
						BO.Suppliers.Current.MinOrderValueNew = Convert.ToDecimal(e.NewValue);
						break;
				}
			} catch (CancellException) {
			} catch (ValidationException xc) {
				GlobalRMS.HandleValidation(xc.Message);
			} catch (Exception xc) {
				GlobalRMS.HandleError(this, xc);
			}
		}

		/// <summary>
		/// Runs on each change to a checkbox cell. The edit is cancelled and the business object's
		/// flag is flipped instead, so the new value comes from BO's current value rather than the
		/// cell state. Every column other than the two "New" checkboxes is ignored.
		/// </summary>
		private void ultraGrid_CellChange(object sender, CellEventArgs e) {
			try {
				if (!e.Cell.Column.Key.Equals("InactiveNew") && !e.Cell.Column.Key.Equals("TaxExemptNew"))
					return;
				e.Cell.CancelUpdate();
				if (!BO.Suppliers.Load(e.Cell.Row.ListObject as DataRowView)) 
					return;
				if (e.Cell.Column.Key.Equals("InactiveNew"))
					BO.Suppliers.Current.InactiveNew = !BO.Suppliers.Current.InactiveNew;
				else
					BO.Suppliers.Current.TaxExemptNew = !BO.Suppliers.Current.TaxExemptNew;
			} catch (CancellException) {
			} catch (ValidationException xc) {
				GlobalRMS.HandleValidation(xc.Message);
			} catch (Exception xc) {
				GlobalRMS.HandleError(this, xc);
			}
		}

		private void ultraGrid_ClickCellButton(object sender, CellEventArgs e) {
			// Needs Control as the only modifier key, because the comparison is exact, so
			// Ctrl+Shift does not count.
			if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Control)
				return;
			try {
				if (!e.Cell.Column.Key.Equals("Code"))
					return;
				int id = Convert.ToInt32(e.Cell.Row.Cells["ID"].Value);
				// ID 0 opens no card.
				if (id != 0)
					MELDADEX.POP.Global.FormCard.Supplier(id);
			} catch (Exception xc) {
				GlobalRMS.HandleError(this, xc);
			}
		}

		/// <summary>
		/// Left empty on purpose, so row changes trigger nothing here.
		/// </summary>
		protected override void ActiveRowChanged(DataRowView row) {}

		public override string StatusText {
			get { return BO.Caption; }
		}

		public override bool InsertAllowed {
			// Adding rows is blocked only in the read-only task.
			get { return (BO.Task != MELDADEX.POP.BO.boSupplierWkshTask.stwtReadOnly); }
		}

		/// <summary>
		/// Returns the chosen supplier's ID, or 0 when the lookup is cancelled or AddSupplier
		/// refuses it.
		/// </summary>
		protected override int AddRow() {
			int ret = 0;
			recLookup rl = new recLookup();
			if (Global.LookupApp.Supplier(rl, _lastStamp))
				if (this.BO.AddSupplier(rl.ID))
					ret = rl.ID; 
			return ret;
		}

		/// <summary>
		/// Returns false only for a null row and true otherwise, even when ID is 0 and no card
		/// opens.
		/// </summary>
		protected override bool EditRow(DataRow dr) {
			if (dr == null) 
				return false;
			int id = (int)dr["ID"];
			if (id != 0)
				MELDADEX.POP.Global.FormCard.Supplier(id);
			return true;
		}

		protected override bool DelRow(DataRow dr) {
			// Deletes only after the row loads into BO.Suppliers, and false is returned if it
			// cannot be loaded.
			if (BO.Suppliers.Load(dr))
				return BO.Suppliers.Delete();
			return false;
		}

		/// <summary>
		/// Remembers the task before the wizard so the columns can be laid out again if the wizard
		/// changes it. Row synchronisation is paused while the dialog runs, and the finally block
		/// resumes it and reports the dataset change even if the dialog throws. Returns true for
		/// any result other than Cancel.
		/// </summary>
		public override bool OpenWiz() {
			bool ret = false;
			MELDADEX.POP.BO.boSupplierWkshTask oldTask = BO.Task;
			try {
				_listGrid.SuspendRowSynchronization();
				using (frmVendOpen frm = new frmVendOpen(BO))
					ret = !(frm.ShowDialog() == DialogResult.Cancel);
			} finally {
				_listGrid.ResumeRowSynchronization();
				this.DatasetChanged();
			}
			if (BO.Task != oldTask)
				this.SetTaskView();
			return ret;
		}

		/// <summary>
		/// Runs the commit job built from BO in a progress dialog and ignores the dialog's result.
		/// Unlike OpenWiz, it reports the dataset change before row synchronisation resumes. The
		/// column view is refreshed only when the commit changed the task.
		/// </summary>
		protected override void Commit() {
			MELDADEX.POP.BO.boSupplierWkshTask oldTask = BO.Task;
			try {
				_listGrid.SuspendRowSynchronization();
				MELDADEX.POP.BO.joSupplierWksh joSup = Global.BRule.JobMngt.CreateSupplierWksh(BO);
				using (frmProgress frm = new frmProgress(joSup, APP.Resources.AppResource.LBL_COMMIT_CHANGES, APP.Resources.AppResource.LBL_UPDATING)) {
						frm.ShowDialog();
				}
			} finally {
				this.DatasetChanged();
				_listGrid.ResumeRowSynchronization();
			}
			if (BO.Task != oldTask)
				this.SetTaskView();
		}

		private void frmVendWksh_Load(object sender, EventArgs e) {
			// Translation runs on Load, after the constructor has set the captions.
			Global.Session.Translate.TranslateForm(this);
		}
	}
}
