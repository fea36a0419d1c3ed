/*
 * Lets the user pick a value for one supplier worksheet task and copies it into a batch. Init
 * moves the four panels to the same spot at the origin and hides them. SetTask then shows only the
 * panel for the current task. InitBatch reads the Manual Update box and the editor that matches
 * the batch's task into the batch. Checking Manual Update disables the value editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
	public class pnlVendOpen : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel0;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkManualUpdate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTaxExempt;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numMinAmount;
		private System.Windows.Forms.Label lblMinAmount;

		private MELDADEX.POP.BO.boSupplierWksh BO;
		private MELDADEX.POP.BO.boSupplierWkshTask _task;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel _panel = null;

		public pnlVendOpen()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent so the resource strings replace the designer's
			// default texts; before it the controls are still null.
			AssignLabel();
		}

		public void AssignLabel()
		{
			//-- label for tab page Tax Exempt
			this.chkInactive.Text = AppResource.CARD_COLUMN_INACTIVE;
			this.chkTaxExempt.Text = AppResource.SUPPLIER_TAXEXEMPT;
			this.lblMinAmount.Text = AppResource.COL_MIN_ORDER_AMT + ":";
			this.chkManualUpdate.Text = AppResource.LBL_MANUAL_UPDATE;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel0 = new System.Windows.Forms.Panel();
			this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkTaxExempt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblMinAmount = new System.Windows.Forms.Label();
			this.numMinAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkManualUpdate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTaxExempt)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkManualUpdate)).BeginInit();
			this.SuspendLayout();
			// 
			// panel0
			// 
			this.panel0.Controls.Add(this.chkInactive);
			this.panel0.Location = new System.Drawing.Point(4, 4);
			this.panel0.Name = "panel0";
			this.panel0.Size = new System.Drawing.Size(380, 236);
			this.panel0.TabIndex = 0;
			// 
			// chkInactive
			// 
			this.chkInactive.Location = new System.Drawing.Point(8, 8);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new System.Drawing.Size(120, 20);
			this.chkInactive.TabIndex = 0;
			this.chkInactive.Text = "Inactive";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkTaxExempt);
			this.panel1.Location = new System.Drawing.Point(392, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(380, 236);
			this.panel1.TabIndex = 1;
			// 
			// chkTaxExempt
			// 
			this.chkTaxExempt.Location = new System.Drawing.Point(8, 8);
			this.chkTaxExempt.Name = "chkTaxExempt";
			this.chkTaxExempt.Size = new System.Drawing.Size(208, 20);
			this.chkTaxExempt.TabIndex = 0;
			this.chkTaxExempt.Text = "Tax Exempt";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblMinAmount);
			this.panel2.Controls.Add(this.numMinAmount);
			this.panel2.Location = new System.Drawing.Point(4, 276);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(380, 236);
			this.panel2.TabIndex = 2;
			// 
			// lblMinAmount
			// 
			this.lblMinAmount.Location = new System.Drawing.Point(8, 10);
			this.lblMinAmount.Name = "lblMinAmount";
			this.lblMinAmount.Size = new System.Drawing.Size(100, 16);
			this.lblMinAmount.TabIndex = 54;
			this.lblMinAmount.Text = "Min. Order Amt.:";
			// 
			// numMinAmount
			// 
			this.numMinAmount.Location = new System.Drawing.Point(116, 8);
			this.numMinAmount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numMinAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numMinAmount.Name = "numMinAmount";
			this.numMinAmount.Size = new System.Drawing.Size(100, 21);
			this.numMinAmount.TabIndex = 0;
			this.numMinAmount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(392, 276);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(380, 236);
			this.panel3.TabIndex = 3;
			// 
			// chkManualUpdate
			// 
			this.chkManualUpdate.Location = new System.Drawing.Point(8, 244);
			this.chkManualUpdate.Name = "chkManualUpdate";
			this.chkManualUpdate.Size = new System.Drawing.Size(282, 20);
			this.chkManualUpdate.TabIndex = 1;
			this.chkManualUpdate.Text = "Manual Update";
			this.chkManualUpdate.CheckedChanged += new System.EventHandler(this.chkManualUpdate_CheckedChanged);
			// 
			// pnlVendOpen
			// 
			this.Controls.Add(this.chkManualUpdate);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel0);
			this.Name = "pnlVendOpen";
			this.Size = new System.Drawing.Size(784, 520);
			this.Load += new System.EventHandler(this.pnlVendOpen_Load);
			this.panel0.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkTaxExempt)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkManualUpdate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public void Init(MELDADEX.POP.BO.boSupplierWksh bo) {
			this.BO = bo;
			// Stacking every panel at the origin makes them overlap, so whichever SetTask shows
			// fills the same area. chkManualUpdate, at y 244, stays visible below the 236-high
			// panels.
			for(int i = 0; i < 4; ++i) {
				Panel p = null;
				switch(i) {
					case 0:
						p = this.panel0;
						break;
					case 1:
						p = this.panel1;
						break;
					case 2:
						p = this.panel2;
						break;
					case 3:
						p = this.panel3;
						break;
				}
				p.Location = new System.Drawing.Point(0, 0);
				p.Enabled = false;
				p.Visible = false;
			}
		}

		public void SetTask(MELDADEX.POP.BO.boSupplierWkshTask task) {
			// Hiding the previous panel first keeps at most one panel shown when the task changes.
			if(_panel != null) {
				_panel.Visible = false;
				_panel.Enabled = false;
			}
			switch(task) {
				case boSupplierWkshTask.Inactive:
					_panel = panel0;
					break;
				case boSupplierWkshTask.TaxExempt:
					_panel = panel1;
					break;
				case boSupplierWkshTask.MinOrderAmt:
					_panel = panel2;
					break;
				// No task maps to panel3, so any task not listed here leaves every panel hidden.
				default:
					_panel = null;
					break;
			}
			if(_panel != null) {
				_panel.Enabled = true;
				_panel.Visible = true;
			}
			this._task = task;
		}

		public void CheckTask() {
		}

		public void InitBatch(MELDADEX.POP.BO.bohSupplierBatch batch) {
			// ManualUpdate is copied for every task. Only the batch field for batch.Task is then
			// set from its editor, and the other fields are left untouched.
			batch.ManualUpdate = chkManualUpdate.Checked;
			switch(batch.Task) {
				case boSupplierWkshTask.Inactive:
					batch.Inactive = chkInactive.Checked;
					break;
				case boSupplierWkshTask.TaxExempt:
					batch.TaxExempt = chkTaxExempt.Checked;
					break;
				case boSupplierWkshTask.MinOrderAmt:
					batch.MinOrderValue = numMinAmount.Value;
					break;
			}
		}

		#region Event handlers

		private void chkManualUpdate_CheckedChanged(object sender, System.EventArgs e) {
			// Checking Manual Update disables all three value editors, and unchecking it enables
			// them again.
			bool enabled = !chkManualUpdate.Checked;
			chkInactive.Enabled = enabled;
			chkTaxExempt.Enabled = enabled;
			numMinAmount.Enabled = enabled;
		}
		#endregion

		private void pnlVendOpen_Load(object sender, System.EventArgs e) {
		}
	}
}
