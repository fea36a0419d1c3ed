/*
 * Records an offline inventory adjustment for one item, with an optional list of serial numbers.
 * The constructor copies the item's values from the lookup's current row, and InitRecord then
 * picks a mode. A new record gets an editable form with a serial grid. An existing record is
 * loaded through BO and shown read-only, with its serial numbers taken from the description. The
 * NEW and DELETE tools add or remove serial rows through a dialog that shares this BO. SaveRecord
 * copies the controls into BO.current, validates, saves the record with its serial table, then
 * raises two session events carrying the item's remaining quantity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.SR.Rules;
using MELDADEX.POP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using CashierModel = MELDADEX.RMS.DB.CashierModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using System.Runtime.Caching;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.POP
{
	public partial class frmOfflineInvCard : frmBaseCard
	{
		#region Member Variables
		/// <summary>
		/// Passed to the serial-number dialog, so rows it adds to BO.current._SerialStatus are the
		/// same table this form binds and saves.
		/// </summary>
		public BO.OfflineInventory BO;
		/// <summary>
		/// Set by FillData from the lookup row; 0 when no lookup was given.
		/// </summary>
		private int _ItemID = 0;
		/// <summary>
		/// Set by the reason-code Add button and reset to 0 by Delete; 0 means no reason chosen.
		/// </summary>
		private int _ReasonCodeID = 0;
		/// <summary>
		/// Quantity on hand when the form opened; ReadProperties subtracts the entered quantity
		/// from it.
		/// </summary>
		private double _ItemQuantity;
		private decimal Cost; 
	    /// <summary>
	    /// Not assigned in this class; ReadProperties copies it into the record as it stands.
	    /// </summary>
	    public int CashierID;
		/// <summary>
		/// Value 1 switches a new record into serial-number mode in InitRecord.
		/// </summary>
		private int _ItemType;
		#endregion

		private ILookupable _lookup;
		private ApplicationSession _appSession;

		protected override string GetManagerRightKey
		{
			get
			{
				return ManagerRights.InventoryAndPurchase.INV_OFFLINEINVENTORY;
			}
		}

		#region Constructor/Destructor
		/// <summary>
		/// InitializeComponent must run before FillData and AssignLabel, because both write to
		/// controls it creates.
		/// </summary>
		public frmOfflineInvCard(ILookupable lookup)
			: base()
		{
			BO = new BO.OfflineInventory(Global.BRule);
            _lookup = lookup;
			InitializeComponent();
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
			FillData();
			AssignLabel();
		}
		#endregion

		/// <summary>
		/// Hides record navigation and the extra save tools and shows NEW and DELETE, which
		/// ToolbarClicked routes to the serial grid. The form appears in the taskbar only when it
		/// is editable.
		/// </summary>
		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);
			this.ShowInTaskbar = !readOnly;
			this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
			this._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
			this._toolBar.Tools["SAVE3"].SharedProps.Visible = false;
			this._toolBar.Tools["FIRST"].SharedProps.Visible = false;
			this._toolBar.Tools["LAST"].SharedProps.Visible = false;
			this._toolBar.Tools["NEXT"].SharedProps.Visible = false;
			this._toolBar.Tools["PREV"].SharedProps.Visible = false;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
			this._toolBar.Tools["NEW"].SharedProps.Visible = true;
			this._toolBar.Tools["DELETE"].SharedProps.Visible = true;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;

			return true;

		}
		
		/// <summary>
		/// Replaces the designer captions with resource text plus " :"; lblComment has no designer
		/// text, so this is its only caption.
		/// </summary>
		private void AssignLabel()
		{
			lblItemLookUpCode.Text = AppResource.LBL_ITEM_LOOKUP_CODE +" :";
			lblDesc.Text = AppResource.LBL_DESCRIPTION +" :";
            lblReasonCode.Text = AppResource.SETUP_REASON_CODES + " :";
            lblComment.Text = AppResource.INVOICE_LBL_COMMENT + " :";
			lblQuantity.Text = AppResource.ITEMMOVE_LBL_QUANTITY + " :";
			lblSerialNo.Text = AppResource.OFFLINEINV_SERIALNO + " :";
		}

		
		/// <summary>
		/// With a null lookup every item field keeps its default of 0. An empty ItemTypeID,
		/// including a DBNull whose ToString is "", becomes "0" and then type 0.
		/// </summary>
		private void FillData()
		{
            if ((_lookup != null))
            {
                var ObjectType = (DataRowView)_lookup.ObjectType;
                _ItemID = Convert.ToInt32(ObjectType["ItemID"]);
                this.txtItemLookUpCode.Text = Convert.ToString(ObjectType["ItemLookupCode"]);
                this.txtDesc.Text = Convert.ToString(ObjectType["Description"]);
                _ItemQuantity = Convert.ToDouble(ObjectType["Qty On Hand"]);
                _ItemType = Convert.ToInt32(string.IsNullOrEmpty(ObjectType["ItemTypeID"].ToString()) ? "0" : ObjectType["ItemTypeID"].ToString());
                Cost = Convert.ToDecimal(ObjectType["Cost"]);
            }
		}

        /// <summary>
        /// Focus goes to the item code box first. The New branch starts a blank record; any other
        /// action loads record ID into a read-only view.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, Int32 ID)
		{
			base.ActiveControl = this.txtItemLookUpCode;
			var isSuccess = false;
			if (action == CardFormAction.New)
			{
				isSuccess = BO.InitRec();

				this.Text = AppResource.OFFLINEINV_FORM_CAPTION + " : " + AppResource.TXT_NEW;
                // Gives the grid the three serial columns before any row exists, so
                // grdSerialNo_InitializeLayout can caption them.
                grdSerialNo.DataSource = BlankSrNoTbl(); //create blank table
                // Type 1 disables the quantity box and enables NEW/DELETE, so the quantity comes
                // from the count of serial rows; other types are typed in directly.
                if (_ItemType == 1) //serial number item
                    EnableDisableControl(true);
                else
                    EnableDisableControl(false);
				txtDisplaySerial.Visible = false;
				txtComment.MaxLength = 25;
			}
			else
			{
				// In the view branch every input, NEW and DELETE are disabled and the SAVE group
				// is hidden. The serial grid is replaced by the multiline box that SetOfflineInv
				// fills.
				isSuccess = BO.InitRec();
				isSuccess = BO.Load(ID);
				
				this.txtItemLookUpCode.Enabled = false;
				this.txtDesc.Enabled = false;
				this.txtReasonCode.Enabled = false;
				this.txtComment.Enabled = false;
				this.txtQuantity.Enabled = false;
                this.txtDisplaySerial.Enabled = false;
				this.txtDisplaySerial.Visible = true;
                grdSerialNo.Visible = false;
				this._toolBar.Tools["NEW"].SharedProps.Enabled = false;
				this._toolBar.Tools["DELETE"].SharedProps.Enabled = false;
				this._toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
                SetOfflineInv();
				isSuccess = true;

                // The caption shows the description before the lookup code only when a description
                // is stored.
                if (BO.current.Description != "")
					this.Text = AppResource.OFFLINEINV_FORM_CAPTION + " : "  +BO.current.Description  + " - " + BO.current.ItemLookupCode; 
				else
                    this.Text = AppResource.OFFLINEINV_FORM_CAPTION + " : " + BO.current.ItemLookupCode; 


			}
			return isSuccess;
		}

        /// <summary>
        /// The column names match the keys grdSerialNo_InitializeLayout captions; any other column
        /// would be hidden.
        /// </summary>
        private DataTable BlankSrNoTbl()
        {
            var dTbl = new DataTable();
            dTbl.Columns.Add("SerialNumber");
            dTbl.Columns.Add("SerialNumber2");
            dTbl.Columns.Add("SerialNumber3");
            return dTbl;
        }

        /// <summary>
        /// The stored description holds the item text and up to three serials, joined by '-'. Part
        /// 0 goes to the description box and parts 1 to 3 go on separate lines. For example
        /// "Phone-A1-B2" has two dashes, so it shows "Phone" and "A1 \r\nB2". With more than three
        /// dashes only parts 1 to 3 are shown.
        /// </summary>
        private void SetOfflineInv()
        {
            txtItemLookUpCode.Text = BO.current.ItemLookupCode;
            txtDesc.Text = BO.current.Description.Split('-')[0];
            txtReasonCode.Text = BO.current.ReasonCode;
            txtComment.Text = BO.current.Comment;
			txtQuantity.Value = BO.current.Quantity;
			int count = BO.current.Description.Count(x => x == '-');
			if (count == 0 )
				txtDisplaySerial.Text = "";
			else if (count == 1)
				txtDisplaySerial.Text = BO.current.Description.Split('-')[1];
			else if (count == 2)
				txtDisplaySerial.Text = BO.current.Description.Split('-')[1] + " \r\n" + BO.current.Description.Split('-')[2];
			else
				txtDisplaySerial.Text = BO.current.Description.Split('-')[1] + " \r\n" + BO.current.Description.Split('-')[2] + " \r\n" + BO.current.Description.Split('-')[3];

        }
        
        /// <summary>
        /// True means serial mode: quantity locked and the NEW/DELETE row tools enabled.
        /// </summary>
        private void EnableDisableControl(bool check)
        {
            txtQuantity.Enabled = !check;
            _toolBar.Tools["NEW"].SharedProps.Enabled = check;
            _toolBar.Tools["DELETE"].SharedProps.Enabled = check;
        }

        /// <summary>
        /// Shows the validation message. Status 0 then focuses quantity and 1 focuses reason code;
        /// any other status moves no focus.
        /// </summary>
        private void borOfflineInventory_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            switch (e.CustomStatus)
            {
                case 0:
                    txtQuantity.Focus();
                    break;
                case 1:
                    txtReasonCode.Focus();
                    break;
            }
        }

        /// <summary>
        /// Clearing ActiveControl moves focus off the editors before ReadProperties reads them. A
        /// failed validation reactivates the form and returns false. A CancellException also
        /// returns false without a message, and a ValidationException shows its message.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            var isSuccess = false;
            base.ActiveControl = null;

            try
            {
                ReadProperties();

                if (!BO.current.Validation())
                {
                    Activate();
                }
                else
                {
                        BO.Save(BO.current, BO.current._SerialStatus );

                        // After the save, listeners get the new adjustment, then an item update
                        // whose only changed property is Quantity, set to FinalItemQuantity for
                        // this store.
                        _appSession.RaiseEvent_onOfflineInvAddedAfter(BO.current);

                        var properties = new Dictionary<string, bool>();
                        properties.Add("Quantity", true);
                        var itemPrice = new borRmsItem();
                        itemPrice.ID = BO.current.ItemID;
                        itemPrice.Quantity = BO.current.FinalItemQuantity;
                        _appSession.RaiseEvent_OnItemPricesSavedAfter(itemPrice, properties, BO.current.StoreID); 

                        return true;
                    
                }
            }
            catch (CancellException) { 
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return isSuccess;
        }
        
        /// <summary>
        /// With serial rows the record quantity is fixed at 1, but FinalItemQuantity still
        /// subtracts the quantity box. For example, on hand 10 with three serial rows leaves the
        /// box at 3, so Quantity is 1 and FinalItemQuantity is 7. DetailID and PurchaseOrderID are
        /// always 0 and Date is the save time.
        /// </summary>
        private void ReadProperties()
		{
			BO.current.StoreID = ApplicationSession.Configuration.StoreID;
			BO.current.ItemID = _ItemID;
			BO.current.DetailID = 0;
			BO.current.ReasonCodeID = _ReasonCodeID;
            if (grdSerialNo.Rows.Count > 0)
                BO.current.Quantity = 1;
            else            
                BO.current.Quantity = Convert.ToDouble(txtQuantity.Value);
			BO.current.Comment = txtComment.Text;
			BO.current.PurchaseOrderID = 0;
			BO.current.Date = System.DateTime.Now;
            BO.current.FinalItemQuantity = _ItemQuantity - Convert.ToDouble(txtQuantity.Value);
			BO.current.CashierID = CashierID;
			BO.current.Cost = Cost;
		}

		/// <summary>
		/// Add opens the reason-code lookup limited to inventory-adjustment codes as of now, and on
		/// success shows "Name - Code" and keeps the ID. Delete clears both.
		/// </summary>
		private void ultraTextEditor3_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
					
				case "Add":
					recLookup lookup = new recLookup();
					if (GlobalRMS.Lookup.ReasonCodeLookup(lookup, DateTime.Now,  ReasonCodeType.INVENTORY_INVOICE_ADJUSTMENT))
					{
						this.txtReasonCode.Text = lookup.Name + " - " + lookup.Code;
						_ReasonCodeID = lookup.ID;
					}

					

					break;
				case "Delete":
					this.txtReasonCode.Text = "";
					_ReasonCodeID = 0;
					break;
			}
		}

        /// <summary>
        /// Opens the serial dialog on the shared BO. On OK the grid is rebound to the serial table
        /// and the quantity box is set to its row count. The first row is then made active and
        /// selected.
        /// </summary>
        protected override bool AddNewRow()
        {
            bool isSuccess = false;
            try
            {
                var card = new frmOfflineInvSerialNo(_lookup, BO);
                if (card.OpenRecord(CardFormAction.New, 0))
                    if (card.ShowDialog() == DialogResult.OK)
                    {
                        this.grdSerialNo.DataSource = BO.current._SerialStatus;
                        this.txtQuantity.Value = BO.current._SerialStatus.Rows.Count;
                    }

                if (grdSerialNo.Rows.Count > 0)
                {
                    this.grdSerialNo.ActiveRow = this.grdSerialNo.Rows[0];
                    this.grdSerialNo.Rows[0].Selected = true;
                }
                isSuccess = true;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return isSuccess;
        }

        /// <summary>
        /// NEW and DELETE are handled here and any other tool goes to the base form. Errors from
        /// either path are shown rather than thrown.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "NEW":
                        AddNewRow();
                        break;
                    case "DELETE":
                        RemoveSelRow();
                        break;
                    default:
                        base.ToolbarClicked(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// The quantity box is lowered by one before the row is deleted. Focus moves to the row
        /// above the removed one, or to the first row when index 0 was removed; for example
        /// deleting index 2 activates index 1. Row 0 is always marked selected. The method returns
        /// false as written.
        /// </summary>
        protected override bool RemoveSelRow()
        {
            bool isSuccess = false;
            try
            {
                if (this.grdSerialNo.ActiveRow != null)
                {
                    this.txtQuantity.Value = BO.current._SerialStatus.Rows.Count - 1;
                    int _index = this.grdSerialNo.ActiveRow.Index;
                    BO.current._SerialStatus.Rows[_index].Delete();
                    if (grdSerialNo.Rows.Count > 0)
                    {
                        if (_index != 0)
                            this.grdSerialNo.ActiveRow = this.grdSerialNo.Rows[_index - 1];
                        else
                            this.grdSerialNo.ActiveRow = this.grdSerialNo.Rows[0];

                        this.grdSerialNo.Rows[0].Selected = true;
                    }


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return isSuccess;
        }
        
        #region ../UTIL METHODS
        /// <summary>
        /// Header clicks use the external-sort setting rather than the grid's own sorting. Each
        /// serial column is fixed at 115 pixels, because equal MinWidth and MaxWidth block
        /// resizing, and its width is also kept in Tag. Any column other than the three serial keys
        /// is hidden.
        /// </summary>
        private void grdSerialNo_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (var column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "SerialNumber":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
                        column.Width = 115;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    case "SerialNumber2":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_2;
                        column.Width = 115;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    case "SerialNumber3":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_3;
                        column.Width = 115;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    default:
                        column.Hidden = true;
                        break;

                }
            }
        }
        #endregion        
    }
}
