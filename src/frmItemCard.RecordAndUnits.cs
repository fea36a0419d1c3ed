/*
 * Shows one item record from BO in an item card and writes edits to its purchase units, purchase
 * quantities and ordering flags back into BO.Current.Purchase. InitRecord loads the record and
 * calls InitRecordControl, which fills the controls and then calls InitItemUOM, InitItemTAX and
 * InitRecordStatistic. InitRecord also loads the GMROI tables into four grids. The Validating
 * handlers share one pattern: compare the control with the business object, call a setter only on
 * a difference, refresh the dependent controls, and on an exception cancel and put back the stored
 * value. SaveRecord copies the two fields these handlers do not push, then calls BO.Save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;

namespace MELDADEX.POP
{
	public partial class frmItemCard : frmBaseCard, IParentForm
	{                
		#region Properties

		public override int RecordID
		{
			get
			{
				// Gives 0 when no record is loaded, so callers can treat 0 as "no record".
				return BO.Current != null ? BO.Current.ID : 0;
			}
		}

		protected override bool HasChanges
		{
			get {return BO.HasChanges;}
		}

		public boItem CBO
		{
			get { return BO; }
		}

		public boItem.borItem CBOE
		{
			get { return CBO.Current; }
		}
		#endregion

		#region Methods
		#region Base overrides
		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);
						
			_toolBar.Tools["SAVE2"].SharedProps.Visible = false;

			// Locks the purchase-unit editors, the child-reorder combo, the do-not-order box and
			// the tax button when the card is opened read-only.
			UpdateFieldStatus(readOnly);

			ShowInTaskbar = !readOnly;
			

			return true;
		}

		protected override bool InitRecord(CardFormAction action, int ID)
        {
            base.InitRecord(action, ID);

            // A failed load returns false before any control is filled or any grid is bound.
            if (!BO.Load(ID))
                return false;

            isAdd = (action == CardFormAction.Add);            
            InitRecordControl();

            // Set the databinding of the tax details
            if (ugMember.DataSource == null)
                ugMember.SetDataBinding(BO.Storage, "Item.MemberOf");
            
			Text = string.Format("{0}: {1} - {2}", FORM_CAPTION, BO.Current.ItemLookupCode, BO.Current.Description);
			// GMROI Code
			spcGMROI.Panel2Collapsed = !Global.BRule.Session.GMROIViewable;
			// Panel1 is always the opposite of Panel2, so exactly one of the two panels shows: the
			// GMROI panel when the session allows it, the other panel otherwise.
			spcGMROI.Panel1Collapsed = !spcGMROI.Panel2Collapsed;
			// These handlers format each grid when its layout initializes, so they are attached
			// before the DataSource assignments below.
			grdOrdGuidance.InitializeLayout += (sender_1, e_1)
				=> FormatOrderingGuidance();
			grdSaleHistory.InitializeLayout += (sender_2, e_2)
				=> FormatSaleHistory();
			grdOrderHistory.InitializeLayout += (sender_3, e_3)
				=> formatOrderHistory();
			grdKPIData.InitializeLayout += (sender_4, e_4)
				=> FormatKPIData();
			GMROI.LoadGMROI(Global.BRule, ID);
			// Only tables with at least 16 rows are touched. A row gets the currency symbol put in
			// front of its Value when its index is 10, 11, 12 or 16 and above. For example, row 5
			// keeps its value, while row 11 holding 4.50 becomes the symbol followed by 4.50. A
			// DBNull value becomes an empty string.
			if (GMROI.OrderingGuidance.Rows.Count >= 16)
			{
				for (int i = 0; i < GMROI.OrderingGuidance.Rows.Count; i++)
				{
					if (!(i < 16 && i != 10 && i != 11) || i == 12)
						GMROI.OrderingGuidance.Rows[i]["Value"] = Convert.ToString(GMROI.OrderingGuidance.Rows[i]["Value"] == DBNull.Value ? "" : System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol + Convert.ToString(GMROI.OrderingGuidance.Rows[i]["Value"]));
				}
			}
			grdOrdGuidance.DataSource = GMROI.OrderingGuidance;
			// Only tables with at least 8 rows are touched. Every row from index 8 onward gets the
			// currency prefix, except row 14. DBNull becomes an empty string, as above.
			if (GMROI.SalesHistory.Rows.Count >= 8)
			{
				for (int i = 0; i < GMROI.SalesHistory.Rows.Count; i++)
				{
					if (i >= 8 && i != 14)
						GMROI.SalesHistory.Rows[i]["Value"] = Convert.ToString(GMROI.SalesHistory.Rows[i]["Value"] == DBNull.Value ? "" : System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol + Convert.ToString(GMROI.SalesHistory.Rows[i]["Value"]));
				}
			}
			grdSaleHistory.DataSource = GMROI.SalesHistory;


			// Order history and KPI data are bound without reformatting.
			grdOrderHistory.DataSource = GMROI.OrderHistory;

			grdKPIData.DataSource = GMROI.KPIData;

            return true;
        }

        

		protected override bool SaveRecord(int action)
		{
			bool saved = false;
			try
			{
				// Purchase units and quantities are already written into the business object by
				// the Validating handlers. Only the do-not-order flag and the child-reorder value
				// are copied here. A null combo value converts to 0.
				boItem.borItem i = CBOE;

				i.DoNotOrder = chkDoNotOrder.Checked;
				i.Purchase.ChildReorder = Convert.ToInt32(cmbChildReorder.Value);

				this.BO.Save();
				saved = true;
			}
			catch (CancellException) { }
			catch (ValidationException e)
			{
				// A validation failure is shown to the user and the method returns false. A
				// CancellException also returns false, with no message. Other exceptions are not
				// caught here.
				GlobalRMS.HandleValidation(e.Message);
			}

			return saved;
		}

		public void SynchRecord(int ID, int mode)
		{
			try
			{
				// Reloads the record currently shown (by RecordID) and refreshes the controls.
				// Errors are reported to the user rather than thrown.
				if (BO.Load(RecordID))
					InitRecordControl();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}


		#endregion
		#region toolbar / form child
		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				// The price card opens only after CheckChanges(false) succeeds for the current
				// record.
				case "PRICE": if (CheckChanges(false)) EditPrice(RecordID, Action); break;
				// Item movement is shown only if the form validates. The lookup is built from the
				// current record's ID, code and description.
				case "ISTAT": if (Validate())
					{
						recLookup item = new recLookup();
						item.ID = CBOE.ID;
						item.Code = CBOE.ItemLookupCode;
						item.Name = CBOE.Description;

						ShowItemMovement(item);
					}
					break;
				default: base.ToolbarClicked(e); break;
			}
		}

		public void EditPrice(int ID, CardFormAction action)
		{
			// The price form is created on first use and reused on later calls. It is shown
			// modally only when OpenRecord succeeds.
			if (_formItemPrice == null)
			{
				_formItemPrice = new frmItemPrice();
			}

			if (_formItemPrice.OpenRecord(CardFormAction.Edit, ID))
				_formItemPrice.ShowDialog();
		}

		public void ShowItemMovement(recLookup lookup)
		{
			// The movement form comes from Global.FormApp on first use. If none is returned, the
			// call does nothing.
			if (_formItemMovement == null)
				_formItemMovement = Global.FormApp.GetItemMovement();

			if (_formItemMovement == null)
				return;

			if (_formItemMovement.SetItem(lookup) && _formItemMovement.Open())
				_formItemMovement.ShowDialog();
		}

		#endregion

		/// <summary>
		/// Switching tabs may load the statistics shown on the "IN" tab. Any exception raised here
		/// is ignored.
		/// </summary>
		private void ultraTC_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			try
			{
				InitRecordStatistic();
			}
			catch { }
		}

        #region record control
        /// <summary>
        /// Several values appear twice because they are shown on two tabs (for example numOnHand
        /// and numOnHand2). The on-order, transfer, offline and last-ordered fields are reset here
        /// and filled only by InitRecordStatistic.
        /// </summary>
        protected override void InitRecordControl()
		{
			boItem.borItem i = CBOE;
			
			txtItemLookupCode.Text = i.ItemLookupCode;
			txtDescription.Text = i.Description;
			txtExtDescription.Text = i.ExtendedDescription;
			txtSubDescription1.Text = i.SubDescription1;
			txtSubDescription2.Text = i.SubDescription2;
			txtSubDescription3.Text = i.SubDescription3;
			txtBinLocation.Text = i.BinLocation;
			txtDepartment.Text = i.DepartmentName;
			txtCategory.Text = i.CategoryName;

			cmbItemType.Value = (int)i.ItemType;
			numPrice.Value = i.Price;
			numCost.Value = i.Cost;
			numWeight.Value = i.Weight;
			numTareWeight.Value = i.TareWeight;
			numTareWeightPct.Value = i.TareWeightPercent;
			txtParentItem.Text = i.ParentCode;
			numParentQuantity.Value = i.ParentQuantity;
			numOnHand.Value = numOnHand2.Value = i.Quantity;
			numCommitted.Value = i.QuantityCommitted;
			// Available is on-hand minus committed; for example, 10 on hand with 3 committed shows
			// 7.
			numAvailable.Value = i.Quantity - i.QuantityCommitted;
			txtDateCreated.Text = txtDateCreated2.Text = i.DateCreated.ToShortDateString();
			txtLastReceived.Text = txtLastReceived2.Text = i.LastReceived;
			txtLastSold.Text = txtLastSold2.Text = i.LastSold;
			numLastCost.Value = i.LastCost;
			numReplacementCost.Value = i.ReplacementCost;
			numReplacementCost2.Value = i.ReplacementCost;
			numRestockLevel.Value = i.RestockLevel;
			numReorderPoint.Value = i.ReorderPoint;
			chkDoNotOrder.Checked = i.DoNotOrder;
			numOnOrder.Value = 0;
			numTransferOut.Value = 0;
			numOffline.Value = numOffline2.Value = 0;
			txtLastOrdered.Text = txtLastOrdered2.Text = string.Empty;
			txtItemTax.Text = i.TaxCode;
			txtUOM.Text = i.UnitOfMeasure;

			boItem.borPurchaseItem m = CBOE.Purchase;

			// Index 0 is the base unit of measure; indexes 1 to 3 are the three purchase units.
			cmbUnitOfMeasure.Value = m.PurchUOMCode(0);
			txtUnitOfMeasure.Text = m.PurchUOMName(0);
			cmbPurchUOM1.Value = m.PurchUOMCode(1);
			txtPurchUOM1.Text = m.PurchUOMName(1);

			cmbPurchUOM2.Value = m.PurchUOMCode(2);
			txtPurchUOM2.Text = m.PurchUOMName(2);

			cmbPurchUOM3.Value = m.PurchUOMCode(3);
			txtPurchUOM3.Text = m.PurchUOMName(3);

			numPurchUOM1.Value = m.PurchaseQtyUOM1;
			numPurchUOM2.Value = m.PurchaseQtyUOM2;
			numPurchUOM3.Value = m.PurchaseQtyUOM3;

			cmbChildReorder.Value = m.ChildReorder;

			// Runs after the combos are filled, because visibility depends on each combo's text.
			EnableUomQty(1);
			EnableUomQty(2);
			EnableUomQty(3);

			InitItemUOM();
			InitItemTAX();
			InitRecordStatistic();
		}

		private void InitRecordStatistic()
		{
			// Statistics load only while the "IN" tab is selected. They are calculated only when
			// the record has none yet. The controls are filled only if CalcStatictic returns true;
			// otherwise they keep their current values.
			if (ultraTC.SelectedTab == null || ultraTC.SelectedTab.Key != "IN")
				return;

			boItem.borItem i = CBOE;
			if (i.Statistic == null)
				if (i.CalcStatictic())
				{
					recItemStat staTistic = i.Statistic;
					numOnOrder.Value = staTistic.QtyOrder;
					numTransferOut.Value = staTistic.QtyTransfer;
					numOffline.Value = numOffline2.Value = staTistic.QtyOffline;
					txtLastOrdered.Text = txtLastOrdered2.Text = staTistic.LastOrdered;
				}
		}

		/// <summary>
		/// Rebuilds the purchase-unit choice list. Entry 0 is the base unit's code, or " " when
		/// UnitOfMeasureID is 0. Entries 1 to 3 appear when valid or when equal to the current
		/// PurchaseUOM, so the current choice stays selectable. For example, with only unit 1 valid
		/// and PurchaseUOM 3, the list holds 0, 1 and 3.
		/// </summary>
		private void InitItemUOM()
		{
			boItem.borPurchaseItem a = CBOE.Purchase;
			int iUOM = a.PurchaseUOM;

			cmbPurchaseUOM.Items.Clear();

			cmbPurchaseUOM.Items.Add(0, a.UnitOfMeasureID == 0 ? " " : BO.BaseUOM[a.UnitOfMeasureID].Code);
			for (int i = 1; i <= 3; i++)
			{
				if (a.IsValidUOM(i) || i == iUOM)
					cmbPurchaseUOM.Items.Add(i, BO.BaseUOM[a.PurchUOMID(i)].Code);
			}

			cmbPurchaseUOM.Value = iUOM;
			txtPurchaseUOM.Text = a.UOMName;
		}

		private void InitItemTAX()
		{
			StateEditorButton b = (StateEditorButton)cmbItemTax.ButtonsRight["RMS"];
			// A TaxGroupID of -1 leaves the button unchecked, and UpdateFieldTax then makes the
			// tax combo read-only.
			b.Checked = CBOE.Purchase.TaxGroupID != -1;
			UpdateFieldTax();
		}
        #endregion

        #region update field
        private void UpdateFieldStatus(bool disable)
        {
            cmbUnitOfMeasure.ReadOnly = disable;
            cmbPurchaseUOM.ReadOnly = disable;

            cmbPurchUOM1.ReadOnly = disable;
            cmbPurchUOM2.ReadOnly = disable;
            cmbPurchUOM3.ReadOnly = disable;

            numPurchUOM1.ReadOnly = disable;
            numPurchUOM2.ReadOnly = disable;
            numPurchUOM3.ReadOnly = disable;

            cmbChildReorder.ReadOnly = disable;
            chkDoNotOrder.Enabled = !disable;

            cmbItemTax.ButtonsRight["RMS"].Enabled = !disable;            
        }

        private void UpdateFieldTax()
        {
            boItem.borPurchaseItem iPO = CBOE.Purchase;

            // The tax combo is editable only when a tax group is set and the form itself is not
            // read-only.
            cmbItemTax.ReadOnly = iPO.TaxGroupID == -1 || ReadOnly;
            cmbItemTax.Value = iPO.TaxCode;
        }

        #endregion

        /// <summary>
        /// Splits a ';'-separated string into list items and skips empty pieces. For example,
        /// "EA;;BOX;" gives EA and BOX. A null string leaves the list empty.
        /// </summary>
        private void UomToValueListCollection(ValueListItemsCollection list, string uomtext)
        {
            list.Clear();
            if (uomtext == null)
                return;

            string[] UOMs = uomtext.Split(';');
            if (UOMs != null)
                for (int i = 0; i < UOMs.Length; i++)
                    if (UOMs[i].Length > 0)
                        list.Add(UOMs[i]);
        }

		/// <summary>
		/// Only ClassType and ItemLookupCode stay visible; every other column is hidden. ClassType
		/// is fixed at 60 pixels and shown through the layout's "TYPE" value list.
		/// </summary>
		private void ugMember_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			e.Layout.Override.RowSelectors = DefaultableBoolean.False;
			e.Layout.Override.HeaderClickAction = HeaderClickAction.Default;
			
			foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
			{
				switch (c.Key)
				{
					case "ClassType":
						c.CellAppearance.FontData.Bold = DefaultableBoolean.True;
						c.Header.Caption = APP.Resources.AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
						c.ValueList = e.Layout.ValueLists["TYPE"];
						c.Width = 60;
						c.MinWidth = c.Width;
						c.MaxWidth = c.Width;
						break;
					case "ItemLookupCode":
						c.Header.Caption = APP.Resources.AppResource.ITEM_COLCAP_ITEMLC;
						break;
					default: c.Hidden = true; break;
				}
			}
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}


		#region Purchase
		/// <summary>
		/// Closing the drop-down moves focus on to the next unit field.
		/// </summary>
		private void cmbUnitOfMeasure_AfterCloseUp(object sender, EventArgs e)
		{
			cmbPurchUOM1.Focus();
		}

		/// <summary>
		/// f records the outcome. 0 means an exception: the edit is cancelled and the stored code
		/// is restored. 1 means the code changed: the combo is reset to the code as the object
		/// stored it. 2 means unchanged: nothing more is done.
		/// </summary>
		private void cmbUnitOfMeasure_Validating(object sender, CancelEventArgs e)
		{
			int f = 0;
			try
			{
				string code = cmbUnitOfMeasure.Text;
				if (!code.Equals(CBOE.Purchase.PurchUOMCode(0)))
				{
					BO.Current.Purchase.SetPurchUOMCode(0, code);
					txtUnitOfMeasure.Text = CBOE.Purchase.PurchUOMName(0);
					InitItemUOM();
					f = 1;
				}
				else
					f = 2;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (f == 0)
				e.Cancel = true;
			if (f < 2)
				cmbUnitOfMeasure.Value = CBOE.Purchase.PurchUOMCode(0);
		}

		private void cmbPurchUOM1_AfterCloseUp(object sender, EventArgs e)
		{
			txtPurchUOM1.Focus();
		}

		/// <summary>
		/// Same outcome codes as the base-unit handler. A change also refreshes the unit name,
		/// quantity, quantity visibility and purchase-unit list, and then moves focus to the
		/// quantity editor.
		/// </summary>
		private void cmbPurchUOM1_Validating(object sender, CancelEventArgs e)
		{
			int r = 0;
			try
			{
				string code = cmbPurchUOM1.Text;
				if (!code.Equals(CBOE.Purchase.PurchUOMCode(1)))
				{
					BO.Current.Purchase.SetPurchUOMCode(1, code);

					txtPurchUOM1.Text = CBOE.Purchase.PurchUOMName(1);

					numPurchUOM1.Value = CBOE.Purchase.PurchaseQtyUOM1;

					EnableUomQty(1);
					InitItemUOM();

					r = 1;
				}
				else r = 2;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (r == 0)
				e.Cancel = true;
			if (r < 2)
				cmbPurchUOM1.Value = CBOE.Purchase.PurchUOMCode(1);
			// Focus moves to the quantity only after a successful change, and only if that editor
			// is visible.
			if (r == 1)
				FocusUomQty(1);
		}

		private void cmbPurchUOM2_AfterCloseUp(object sender, EventArgs e)
		{
			txtPurchUOM2.Focus();
		}

		private void cmbPurchUOM2_Validating(object sender, CancelEventArgs e)
		{
			int r = 0;
			try
			{
				string code = cmbPurchUOM2.Text;
				if (!code.Equals(CBOE.Purchase.PurchUOMCode(2)))
				{
					BO.Current.Purchase.SetPurchUOMCode(2, code);

					txtPurchUOM2.Text = CBOE.Purchase.PurchUOMName(2);
					numPurchUOM2.Value = CBOE.Purchase.PurchaseQtyUOM2;

					EnableUomQty(2);
					InitItemUOM();

					r = 1;
				}
				else r = 2;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (r == 0)
				e.Cancel = true;
			if (r < 2)
				cmbPurchUOM2.Value = CBOE.Purchase.PurchUOMCode(2);
			if (r == 1)
				FocusUomQty(2);
		}

		private void cmbPurchUOM3_AfterCloseUp(object sender, EventArgs e)
		{
			txtPurchUOM3.Focus();
		}

		private void cmbPurchUOM3_Validating(object sender, CancelEventArgs e)
		{
			int r = 0;
			try
			{
				string code = cmbPurchUOM3.Text;
				if (!code.Equals(CBOE.Purchase.PurchUOMCode(3)))
				{
					BO.Current.Purchase.SetPurchUOMCode(3, code);

					txtPurchUOM3.Text = CBOE.Purchase.PurchUOMName(3);
					numPurchUOM3.Value = CBOE.Purchase.PurchaseQtyUOM3;

					EnableUomQty(3);
					InitItemUOM();

					r = 1;
				}
				else r = 2;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (r == 0)
				e.Cancel = true;
			if (r < 2)
				cmbPurchUOM3.Value = CBOE.Purchase.PurchUOMCode(3);
			if (r == 1)FocusUomQty(3);
		}

		private void numPurchUOM1_Enter(object sender, EventArgs e)
		{
			GridHelper.ActivateNumEditor(numPurchUOM1);
		}

		/// <summary>
		/// A null value converts to 0. The setter is called only when the value differs. On any
		/// failure the stored quantity is restored and leaving the field is cancelled.
		/// </summary>
		private void numPurchUOM1_Validating(object sender, CancelEventArgs e)
		{
			bool valid = false;
			try
			{
				double i = Convert.ToDouble(numPurchUOM1.Value);
				if (!BO.Current.Purchase.PurchaseQtyUOM1.Equals(i))
					BO.Current.Purchase.SetPurchUOMQty(1, i);
				valid = true;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (!valid)
			{
				numPurchUOM1.Value = BO.Current.Purchase.PurchaseQtyUOM1;
				e.Cancel = true;
			}
		}

		private void numPurchUOM2_Enter(object sender, EventArgs e)
		{
			GridHelper.ActivateNumEditor(numPurchUOM2);
		}

		private void numPurchUOM2_Validating(object sender, CancelEventArgs e)
		{
			bool valid = false;
			try
			{
				double i = Convert.ToDouble(numPurchUOM2.Value);
				if (!BO.Current.Purchase.PurchaseQtyUOM2.Equals(i))
					BO.Current.Purchase.SetPurchUOMQty(2, i);
				valid = true;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (!valid)
			{
				numPurchUOM2.Value = BO.Current.Purchase.PurchaseQtyUOM2;
				e.Cancel = true;
			}
		}

		private void numPurchUOM3_Enter(object sender, EventArgs e)
		{
			GridHelper.ActivateNumEditor(numPurchUOM3);
		}

		private void numPurchUOM3_Validating(object sender, CancelEventArgs e)
		{
			bool valid = false;
			try
			{
				double i = Convert.ToDouble(numPurchUOM3.Value);
				if (!BO.Current.Purchase.PurchaseQtyUOM3.Equals(i))
					BO.Current.Purchase.SetPurchUOMQty(3, i);
				valid = true;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (!valid)
			{
				numPurchUOM3.Value = BO.Current.Purchase.PurchaseQtyUOM3;
				e.Cancel = true;
			}
		}

		private void cmbPurchaseUOM_AfterCloseUp(object sender, EventArgs e)
		{
			txtPurchaseUOM.Focus();
		}

		private void cmbPurchaseUOM_Validating(object sender, CancelEventArgs e)
		{
			// With nothing selected in the list, validation is skipped and the stored purchase
			// unit is not touched.
			if (cmbPurchaseUOM.SelectedIndex < 0)
				return;
			bool valid = false;
			try
			{
				// The combo's value is the index 0 to 3 added by InitItemUOM, not a unit ID.
				int u = Convert.ToInt32(cmbPurchaseUOM.Value);
				if (!BO.Current.Purchase.PurchaseUOM.Equals(u))
				{
					BO.Current.Purchase.SetPurchUOM(u);
					txtPurchaseUOM.Text = BO.Current.Purchase.UOMName;
				}
				valid = true;
			}
			catch (ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			if (!valid)
			{
				cmbPurchaseUOM.Value = BO.Current.Purchase.PurchaseUOM;
				e.Cancel = true;
			}
		}

		private void EnableUomQty(int index)
		{
			switch (index)
			{
				// A quantity editor is visible only while its unit combo has text, so clearing a
				// unit hides its quantity.
				case 1: numPurchUOM1.Visible = cmbPurchUOM1.Text.Length > 0; break;
				case 2: numPurchUOM2.Visible = cmbPurchUOM2.Text.Length > 0; break;
				case 3: numPurchUOM3.Visible = cmbPurchUOM3.Text.Length > 0; break;
			}
		}

		private void FocusUomQty(int index)
		{
			switch (index)
			{
				// Focus is moved only to a visible editor.
				case 1: if (numPurchUOM1.Visible) numPurchUOM1.Focus(); break;
				case 2: if (numPurchUOM2.Visible) numPurchUOM2.Focus(); break;
				case 3: if (numPurchUOM3.Visible) numPurchUOM3.Focus(); break;
			}
		}

		private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
		{
			// After the tax drop-down closes, focus continues to the child-reorder combo.
			cmbChildReorder.Focus();
		}
		#endregion
		#endregion

	}
}
