/*
 * Adds one supplier cost record to an item held by a boItem business object. The boItem
 * constructor fills the currency list. InitForm loads the item's suppliers and its valid purchase
 * units of measure. InitRecord starts a new cost row, and InitRecordControl copies that row's
 * dates, quantity and cost into the editors. SaveRecord writes the editor values back into the row
 * and saves it. A hashtable built in InitForm maps each supplier to its currency, so picking a
 * supplier sets the currency combo, and that in turn sets the cost editor's number format.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
	public class frmItemPriceAdd : frmBaseCard
	{
		private System.Windows.Forms.Label lblSupplier;
		private UltraComboEditor cmbSupplier;
		private UltraComboEditor cmbCurrency;
		private UltraComboEditor cmbUOM;
		private System.Windows.Forms.Label lblStartingDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datEndingDate;
		private System.Windows.Forms.Label lblEndingDate;
		private System.Windows.Forms.Label lblUOM;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numMinQuantity;
		private System.Windows.Forms.Label lblMinQuantity;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.Label lblUnitCost;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numUnitCost;

		#region Local const
		private const string FORM_CAPTION = "Item Cost";
		#endregion

		private boItem BO;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datStartingDate;

		private System.ComponentModel.IContainer components = null;

		#region Construction, Dispose
		/// <summary>
		/// Builds only the controls and labels. BO stays null, so InitForm returns false for a form
		/// created this way.
		/// </summary>
		public frmItemPriceAdd()
		{
			InitializeComponent();
			AssignLabel();
		}

		// Assign labels
		private void AssignLabel()
		{
			lblSupplier.Text = AppResource.COL_SUPPLIER_CODE + ":";
			lblStartingDate.Text = AppResource.COL_CAP_STARTING_DATE + ":";
			lblEndingDate.Text = AppResource.COL_CAP_ENDING_DATE + ":";
			lblUnitCost.Text = AppResource.ITEMPRICE_LBL_COST + ":";
			lblUOM.Text = AppResource.SUPPLIERDIS_LBL_UOM + ":";
			lblMinQuantity.Text = AppResource.COL_CAP_MIN_QTY + ":";
			lblCurrency.Text = AppResource.ITEMADDPRICE_LBL_CURRENCYCODE + ":";
		}

		public frmItemPriceAdd(boItem bo)
		{
			InitializeComponent();
			AssignLabel();
			BO = bo;
			// InitForm clears this table, so it must exist before InitForm runs; only this
			// constructor creates it.
			_sc = new Hashtable();

			cmbCurrency.Items.Clear();
			foreach(horCurrency k in Global.BRule.Shared.Currency)
				cmbCurrency.Items.Add(k.ID, k.Code);

			// ID 0 gives the list a blank choice alongside the real currencies.
			cmbCurrency.Items.Add(0, " ");
			numUnitCost.MaskInput = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemPriceAdd));
			this.lblSupplier = new System.Windows.Forms.Label();
			this.cmbSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbCurrency = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.numMinQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.datEndingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblStartingDate = new System.Windows.Forms.Label();
			this.lblEndingDate = new System.Windows.Forms.Label();
			this.lblUOM = new System.Windows.Forms.Label();
			this.lblMinQuantity = new System.Windows.Forms.Label();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lblUnitCost = new System.Windows.Forms.Label();
			this.numUnitCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.datStartingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSupplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTB
			// 
			this.ultraTB.MenuSettings.ForceSerialization = true;
			appearance5.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance5;
			appearance6.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance6;
			this.ultraTB.Ribbon.Visible = true;
			this.ultraTB.ToolbarSettings.ForceSerialization = true;
			// 
			// lblSupplier
			// 
			this.lblSupplier.Location = new System.Drawing.Point(15, 167);
			this.lblSupplier.Name = "lblSupplier";
			this.lblSupplier.Size = new System.Drawing.Size(100, 16);
			this.lblSupplier.TabIndex = 21;
			this.lblSupplier.Text = "Supplier Code:";
			// 
			// cmbSupplier
			// 
			this.cmbSupplier.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
			this.cmbSupplier.DropDownListWidth = -1;
			this.cmbSupplier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbSupplier.Location = new System.Drawing.Point(112, 165);
			this.cmbSupplier.Name = "cmbSupplier";
			this.cmbSupplier.Size = new System.Drawing.Size(148, 21);
			this.cmbSupplier.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbSupplier.TabIndex = 0;
			this.cmbSupplier.ValueChanged += new System.EventHandler(this.cmbSupplier_ValueChanged);
			// 
			// cmbCurrency
			// 
			this.cmbCurrency.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
			this.cmbCurrency.DropDownListWidth = -1;
			this.cmbCurrency.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbCurrency.Location = new System.Drawing.Point(358, 250);
			this.cmbCurrency.Name = "cmbCurrency";
			this.cmbCurrency.Size = new System.Drawing.Size(100, 21);
			this.cmbCurrency.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbCurrency.TabIndex = 6;
			this.cmbCurrency.ValueChanged += new System.EventHandler(this.cmbCurrency_ValueChanged);
			// 
			// cmbUOM
			// 
			this.cmbUOM.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.cmbUOM.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
			this.cmbUOM.DropDownListWidth = -1;
			this.cmbUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbUOM.Location = new System.Drawing.Point(358, 195);
			this.cmbUOM.Name = "cmbUOM";
			this.cmbUOM.Size = new System.Drawing.Size(100, 21);
			this.cmbUOM.TabIndex = 4;
			// 
			// numMinQuantity
			// 
			this.numMinQuantity.Location = new System.Drawing.Point(358, 223);
			this.numMinQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numMinQuantity.MinValue = 0;
			this.numMinQuantity.Name = "numMinQuantity";
			this.numMinQuantity.PromptChar = ' ';
			this.numMinQuantity.Size = new System.Drawing.Size(100, 21);
			this.numMinQuantity.TabIndex = 5;
			this.numMinQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
			this.numMinQuantity.Enter += new System.EventHandler(this.numMinQuantity_Enter);
			// 
			// datEndingDate
			// 
			this.datEndingDate.Location = new System.Drawing.Point(112, 221);
			this.datEndingDate.Name = "datEndingDate";
			this.datEndingDate.Size = new System.Drawing.Size(88, 21);
			this.datEndingDate.TabIndex = 2;
			this.datEndingDate.Value = null;
			this.datEndingDate.ValueChanged += new System.EventHandler(this.datEndingDate_ValueChanged);
			// 
			// lblStartingDate
			// 
			this.lblStartingDate.Location = new System.Drawing.Point(15, 195);
			this.lblStartingDate.Name = "lblStartingDate";
			this.lblStartingDate.Size = new System.Drawing.Size(91, 16);
			this.lblStartingDate.TabIndex = 31;
			this.lblStartingDate.Text = "Starting Date:";
			// 
			// lblEndingDate
			// 
			this.lblEndingDate.Location = new System.Drawing.Point(15, 223);
			this.lblEndingDate.Name = "lblEndingDate";
			this.lblEndingDate.Size = new System.Drawing.Size(69, 16);
			this.lblEndingDate.TabIndex = 32;
			this.lblEndingDate.Text = "Ending Date:";
			// 
			// lblUOM
			// 
			this.lblUOM.Location = new System.Drawing.Point(266, 195);
			this.lblUOM.Name = "lblUOM";
			this.lblUOM.Size = new System.Drawing.Size(86, 16);
			this.lblUOM.TabIndex = 33;
			this.lblUOM.Text = "UOM:";
			// 
			// lblMinQuantity
			// 
			this.lblMinQuantity.Location = new System.Drawing.Point(266, 223);
			this.lblMinQuantity.Name = "lblMinQuantity";
			this.lblMinQuantity.Size = new System.Drawing.Size(86, 16);
			this.lblMinQuantity.TabIndex = 34;
			this.lblMinQuantity.Text = "Min Qty.:";
			// 
			// lblCurrency
			// 
			this.lblCurrency.Location = new System.Drawing.Point(266, 251);
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size(86, 16);
			this.lblCurrency.TabIndex = 35;
			this.lblCurrency.Text = "Currency Code:";
			// 
			// lblUnitCost
			// 
			this.lblUnitCost.Location = new System.Drawing.Point(15, 251);
			this.lblUnitCost.Name = "lblUnitCost";
			this.lblUnitCost.Size = new System.Drawing.Size(69, 16);
			this.lblUnitCost.TabIndex = 36;
			this.lblUnitCost.Text = "Cost:";
			// 
			// numUnitCost
			// 
			this.numUnitCost.Location = new System.Drawing.Point(112, 249);
			this.numUnitCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.numUnitCost.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numUnitCost.Name = "numUnitCost";
			this.numUnitCost.PromptChar = ' ';
			this.numUnitCost.Size = new System.Drawing.Size(100, 21);
			this.numUnitCost.TabIndex = 3;
			this.numUnitCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
			this.numUnitCost.Enter += new System.EventHandler(this.numUnitCost_Enter);
			// 
			// datStartingDate
			// 
			this.datStartingDate.Location = new System.Drawing.Point(112, 193);
			this.datStartingDate.Name = "datStartingDate";
			this.datStartingDate.Size = new System.Drawing.Size(88, 21);
			this.datStartingDate.TabIndex = 37;
			this.datStartingDate.Value = null;
			this.datStartingDate.ValueChanged += new System.EventHandler(this.datStartingDate_ValueChanged_1);
			// 
			// frmItemPriceAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(499, 285);
			this.Controls.Add(this.datStartingDate);
			this.Controls.Add(this.numUnitCost);
			this.Controls.Add(this.lblUnitCost);
			this.Controls.Add(this.lblCurrency);
			this.Controls.Add(this.lblMinQuantity);
			this.Controls.Add(this.lblUOM);
			this.Controls.Add(this.lblEndingDate);
			this.Controls.Add(this.lblStartingDate);
			this.Controls.Add(this.datEndingDate);
			this.Controls.Add(this.numMinQuantity);
			this.Controls.Add(this.cmbUOM);
			this.Controls.Add(this.cmbCurrency);
			this.Controls.Add(this.lblSupplier);
			this.Controls.Add(this.cmbSupplier);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(499, 272);
			this.Name = "frmItemPriceAdd";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Controls.SetChildIndex(this.cmbSupplier, 0);
			this.Controls.SetChildIndex(this.lblSupplier, 0);
			this.Controls.SetChildIndex(this.cmbCurrency, 0);
			this.Controls.SetChildIndex(this.cmbUOM, 0);
			this.Controls.SetChildIndex(this.numMinQuantity, 0);
			this.Controls.SetChildIndex(this.datEndingDate, 0);
			this.Controls.SetChildIndex(this.lblStartingDate, 0);
			this.Controls.SetChildIndex(this.lblEndingDate, 0);
			this.Controls.SetChildIndex(this.lblUOM, 0);
			this.Controls.SetChildIndex(this.lblMinQuantity, 0);
			this.Controls.SetChildIndex(this.lblCurrency, 0);
			this.Controls.SetChildIndex(this.lblUnitCost, 0);
			this.Controls.SetChildIndex(this.numUnitCost, 0);
			this.Controls.SetChildIndex(this.datStartingDate, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSupplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region Properties
		public override int RecordID
		{
			// Returns 0 when the item has no current cost row.
			get { return BO.Current.Costs.Current != null ? BO.Current.Costs.Current.ID : 0; }
		}

		public boItem CBO
		{
			get { return BO;}
		}

		public boItem.borItemSupplCost CBOE
		{
			get { return BO.Current.Costs.Current;}
		}
		#endregion

		/// <summary>
		/// Maps supplier ID to that supplier's currency ID and is rebuilt on each InitForm. A
		/// supplier listed twice would make Hashtable.Add throw.
		/// </summary>
		private Hashtable _sc;

		#region Local functions
		protected override bool InitForm(bool readOnly)
		{
			// Returns before the base initialisation when there is no business object or no
			// current item.
			if(BO == null || BO.Current == null) return false;
			
			base.InitForm(readOnly);
			_toolBar.Tools["SAVE3"].SharedProps.Visible = false;

			// init supplier
			_sc.Clear();
			cmbSupplier.Items.Clear();
			foreach(boItem.borSupplierItem r in CBO.Current.Suppliers)
			{
				cmbSupplier.Items.Add(r.SupplierID, r.SupplierCode);
				_sc.Add(r.SupplierID, r.CurrencyID);
			}
			// Returns false when the item has no suppliers, because every cost is saved against a
			// supplier.
			if(cmbSupplier.Items.Count == 0) return false;

			// init UOM
			boItem.borPurchaseItem p = CBO.Current.Purchase;
			cmbUOM.Items.Clear();
			// The blank entry with ID 0 is added first, so the fallback to index 0 below selects
			// it.
			cmbUOM.Items.Add(0, " ");
			// Checks purchase UOM slots 0 through 3. A slot is added only if IsValidUOM accepts it
			// and its base UOM has a non-empty code.
			for(int k=0; k <= 3; k++)
				if(p.IsValidUOM(k))
				{
					horBaseUOM u = BO.BaseUOM[p.PurchUOMID(k)];
					if(u.Code != null && u.Code.Length > 0) cmbUOM.Items.Add(u.ID, u.Code);
				}

			// Selecting a supplier raises cmbSupplier_ValueChanged, which fills the currency combo
			// from _sc.
			cmbSupplier.SelectedIndex = 0;
			cmbUOM.Value = p.PurchUOMID(p.PurchaseUOM);
			// If the default purchase UOM is not in the list, SelectedIndex is -1 and the blank
			// entry is chosen instead.
			if(cmbUOM.SelectedIndex < 0) cmbUOM.SelectedIndex = 0;
			return true;
		}

		protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
		{
			// Only the New action is handled; every other action returns false.
			if(action != CardFormAction.New) return false;
			// Costs.Init creates the row that CBOE then returns to InitRecordControl and
			// SaveRecord.
			if(!CBO.Current.Costs.Init()) return false;

			base.InitRecord(action, ID);
			InitRecordControl();
			Text = $"{AppResource.FRM_ITEM_COST}: {((boItem)CBO).Current.ItemLookupCode} - {((boItem)CBO).Current.Description}";
			ActiveControl = cmbSupplier;
			return true;
		}

		protected override void InitRecordControl()
		{
			boItem.borItemSupplCost c = CBOE;
			// A null date in the row leaves its editor empty.
			if (c.IsStartingDateNull())
			{
				datStartingDate.Value = null;
			}
			else
			{
				datStartingDate.Value = c.StartingDate;
			}
			if (c.IsEndingDateNull())
			{
				datEndingDate.Value = null;
			}
			else
			{
				datEndingDate.Value = c.EndingDate;
			}
			numMinQuantity.Value =c.MinQuantity;
            numUnitCost.Value = c.UnitCost;
		}

		protected override bool SaveRecord(int action)
		{
			bool retVal = false;
			try
			{
				boItem.borItemSupplCost c = CBOE;

				int i = (int)cmbSupplier.Value;
				// The supplier is reassigned only when the selection differs from the row's
				// current supplier.
				if(c.SupplierID != i)
					c.SetSupplier(i);
				c.SetCurrency((int)cmbCurrency.Value);
				c.SetUnitofMeasure((int)cmbUOM.Value);
				// An empty date editor stores a null date rather than a default value.
				if(datStartingDate.Value == null)
					c.SetStartingDateNull();
				else
					c.SetStartingDate(Convert.ToDateTime(datStartingDate.Value));
				if(datEndingDate.Value == null)
					c.SetEndingDateNull();
				else
					c.SetEndingDate(Convert.ToDateTime(datEndingDate.Value));
				c.MinQuantity = Convert.ToDouble(numMinQuantity.Value);
				c.SetUnitCost(Convert.ToDecimal(numUnitCost.Value));

				// retVal stays false unless Save returns true; the exceptions handled below also
				// leave it false.
				retVal = CBO.Current.Costs.Save();
			}
			catch(CancellException) {}
			catch(System.Data.ConstraintException)
			{
				// A data ConstraintException is reported to the user as a uniqueness validation
				// message.
				GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.VAL_UNIQUEMSG);
			}
            catch (ValidationException exp)
			{
                GlobalRMS.HandleValidation(exp.Message);
			}
			return retVal;
		}
		#endregion

		private void numMinQuantity_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numMinQuantity);
		}

		private void numUnitCost_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numUnitCost);
		}

		private void cmbSupplier_ValueChanged(object sender, System.EventArgs e)
		{
			cmbCurrency.Value = _sc[cmbSupplier.Value];
		}

		private void cmbCurrency_ValueChanged(object sender, System.EventArgs e)
		{
			if(cmbCurrency.Value != null)
			{
				// The cost editor takes the culture of the chosen currency, for example its
				// decimal separator. A null currency value leaves the format unchanged.
				numUnitCost.FormatProvider = BO.BRule.Shared.Currency[(int)cmbCurrency.Value].Culture;
			}
		}

		private void datEndingDate_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void datStartingDate_ValueChanged_1(object sender, System.EventArgs e)
		{
			// Any change to the starting date enables the ending date editor.
			datEndingDate.Enabled = true;
		}
	}
}
