/*
 * A dialog that copies an existing order into a target order passed in by the caller. The user
 * picks Open or Completed, then types an order number or fills it from the lookup button, and
 * chooses whether to copy the header and recalculate cost. Editing the number or switching the
 * order type clears stale state, so a lookup result is only kept while the text still matches it.
 * OK loads the source order in view mode and hands it to the target order's Copy together with
 * both check box values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
	public class frmOrderCopy : Form
	{
		private UltraButton cmdOK;
		private UltraButton cmdCancel;
		private UltraTextEditor txtOrderNo;
		private Label lblOrderNo;
		private UltraOptionSet optOrderType;
		private Label lblOrderType;
		private UltraCheckEditor chkCopyHeader;
		private UltraCheckEditor chkCalcCost;

		/// <summary>
		/// Target order that receives the copy; only the two-argument constructor sets it.
		/// </summary>
		private boOrder ToOrder;
		/// <summary>
		/// Timestamp from the caller, passed unchanged to the order lookup.
		/// </summary>
		private DateTime _lastStamp;
		/// <summary>
		/// Result of the last lookup; its Code is compared with the text box to tell whether the
		/// number came from the lookup.
		/// </summary>
		private recLookup _lookup = new recLookup();

		/// <summary>
		/// required Designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parameterless constructor; it sets no target order or timestamp.
		/// </summary>
		public frmOrderCopy()
		{
			//
			// required for Windows Form Designer support
			//
			InitializeComponent();

			AssignLabel();

			optOrderType.Items[0].CheckState = System.Windows.Forms.CheckState.Checked;
		}

		/// <summary>
		/// Throws when the order or its current record is null, because the header rules and the
		/// lookup both read order.Current.
		/// </summary>
		public frmOrderCopy(boOrder order, DateTime lastStamp)
		{
			if (order == null || order.Current == null)
				throw new ArgumentNullException("order");

			InitializeComponent();
			this.Text = AppResource.LBL_COPY_ORDER;

			// This value is set against the designer items, which AssignLabel replaces further
			// down.
			optOrderType.Value = true; // Open

			// With a supplier ID of 0 the header is always copied and the box is locked. Otherwise
			// header copy starts off and can be turned on only when the target has no items, e.g.
			// 0 items enables it and 3 items leaves it disabled.
			if (order.Current.SupplierID == 0)
			{
				chkCopyHeader.Checked = true;
				chkCopyHeader.Enabled = false;
			}
			else
			{
				chkCopyHeader.Checked = false;
				chkCopyHeader.Enabled = (order.Current.Items.Count == 0);
			}
			chkCalcCost.Checked = true;
			txtOrderNo.ImageList = Global.FormRes.IconList;
			// Shows image 0 of the shared icon list on the lookup button keyed "FL".
			txtOrderNo.ButtonsRight["FL"].Appearance.Image = 0;

			ToOrder = order;
			_lastStamp = lastStamp;

			// AssignLabel swaps the designer items (data values true and false) for items valued 0
			// and 1, so the lookup's Int16 conversion reads 0 for Open and 1 for Completed.
			AssignLabel();

			// Needed after AssignLabel, because clearing the items drops the earlier selection.
			optOrderType.Items[0].CheckState = System.Windows.Forms.CheckState.Checked;
		}
		//***************************************************************************
		// Method Name   :                AssignLabel
		//---------------------------------------------------------------------------
		// Purpose       :                Resource Manager.
		//---------------------------------------------------------------------------
		// Parameters    :
		//   Parameter
		//   Description
		//---------------------------------------------------------------------------
		// Return Value/s:
		//---------------------------------------------------------------------------
		// Method Logic  :
		//***************************************************************************
		private void AssignLabel()
		{
			// Clearing first keeps the set at exactly two items when this runs more than once.
			optOrderType.Items.Clear();
			optOrderType.Items.AddRange(new ValueListItem[]
				{
					new ValueListItem(0, AppResource.COL_OPEN),
					new ValueListItem(1, AppResource.LBL_COMPLETED),
				});

			this.lblOrderType.Text = AppResource.LBL_ORDER_TYPE + ":";
			this.lblOrderNo.Text = AppResource.COL_CAP_ORDERNO + ":";
			this.chkCopyHeader.Text = AppResource.LBL_COPY_HEADER;
			this.chkCalcCost.Text = AppResource.LBL_RECALC_COST;

			cmdOK.Text = AppResource.CMD_OK;
			cmdCancel.Text = AppResource.CMD_CANCEL;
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

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton txtOrderNoButtonLeft = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.ValueListItem optOrderTypeItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem optOrderTypeItem2 = new Infragistics.Win.ValueListItem();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.txtOrderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblOrderNo = new System.Windows.Forms.Label();
			this.optOrderType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lblOrderType = new System.Windows.Forms.Label();
			this.chkCopyHeader = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkCalcCost = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optOrderType)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdOK.Location = new System.Drawing.Point(152, 127);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(236, 127);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			// 
			// txtOrderNo
			// 
			txtOrderNoButtonLeft.Key = "FL";
			this.txtOrderNo.ButtonsRight.Add(txtOrderNoButtonLeft);
			this.txtOrderNo.Location = new System.Drawing.Point(136, 34);
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.Nullable = false;
			this.txtOrderNo.Size = new System.Drawing.Size(172, 21);
			this.txtOrderNo.TabIndex = 3;
			this.txtOrderNo.ValueChanged += new System.EventHandler(this.txtOrderNo_ValueChanged);
			this.txtOrderNo.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtOrderNo_EditorButtonClick);
			// 
			// lblOrderNo
			// 
			this.lblOrderNo.Location = new System.Drawing.Point(8, 36);
			this.lblOrderNo.Name = "lblOrderNo";
			this.lblOrderNo.Size = new System.Drawing.Size(118, 16);
			this.lblOrderNo.TabIndex = 2;
			this.lblOrderNo.Text = "Order Number:";
			// 
			// optOrderType
			// 
			this.optOrderType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.optOrderType.CheckedIndex = 0;
			this.optOrderType.ItemOrigin = new System.Drawing.Point(0, 2);
			optOrderTypeItem.DataValue = true;
			optOrderTypeItem.DisplayText = "Open";
			optOrderTypeItem2.DataValue = false;
			optOrderTypeItem2.DisplayText = "Completed";
			this.optOrderType.Items.Add(optOrderTypeItem);
			this.optOrderType.Items.Add(optOrderTypeItem2);
			this.optOrderType.ItemSpacingHorizontal = 20;
			this.optOrderType.ItemSpacingVertical = 2;
			this.optOrderType.Location = new System.Drawing.Point(136, 8);
			this.optOrderType.Name = "optOrderType";
			this.optOrderType.Size = new System.Drawing.Size(172, 20);
			this.optOrderType.TabIndex = 1;
			this.optOrderType.Text = "Open";
			this.optOrderType.TextIndentation = 3;
			this.optOrderType.ValueChanged += new System.EventHandler(this.optOrderType_ValueChanged);
			// 
			// lblOrderType
			// 
			this.lblOrderType.Location = new System.Drawing.Point(8, 10);
			this.lblOrderType.Name = "lblOrderType";
			this.lblOrderType.Size = new System.Drawing.Size(118, 16);
			this.lblOrderType.TabIndex = 0;
			this.lblOrderType.Text = "Order Type:";
			// 
			// chkCopyHeader
			// 
			this.chkCopyHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCopyHeader.Location = new System.Drawing.Point(8, 61);
			this.chkCopyHeader.Name = "chkCopyHeader";
			this.chkCopyHeader.Size = new System.Drawing.Size(141, 20);
			this.chkCopyHeader.TabIndex = 4;
			this.chkCopyHeader.Text = "Copy Header";
			// 
			// chkCalcCost
			// 
			this.chkCalcCost.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCalcCost.Checked = true;
			this.chkCalcCost.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCalcCost.Location = new System.Drawing.Point(8, 87);
			this.chkCalcCost.Name = "chkCalcCost";
			this.chkCalcCost.Size = new System.Drawing.Size(141, 20);
			this.chkCalcCost.TabIndex = 5;
			this.chkCalcCost.Text = "Recalculate Cost";
			// 
			// frmOrderCopy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(313, 155);
			this.Controls.Add(this.chkCalcCost);
			this.Controls.Add(this.chkCopyHeader);
			this.Controls.Add(this.lblOrderType);
			this.Controls.Add(this.optOrderType);
			this.Controls.Add(this.txtOrderNo);
			this.Controls.Add(this.lblOrderNo);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOrderCopy";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmOrderCopy_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtOrderNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optOrderType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Methods : txtOrderNo
		//***************************************************************************
		// Method Name   :              txtOrderNo_EditorButtonClick
		//---------------------------------------------------------------------------
		// Purpose       :              On Clicks on Lookup button
		//---------------------------------------------------------------------------
		// Parameters    :
		//   Parameter
		//   Description
		//
		//---------------------------------------------------------------------------
		// Return Value/s:
		//---------------------------------------------------------------------------
		// Method Logic  :
		//***************************************************************************
		private void txtOrderNo_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL")
					return;

				// Without a selected type there is no open/completed filter, so no lookup is
				// shown.
				if (! string.IsNullOrEmpty(Convert.ToString(optOrderType.Value)))
				{
					// The fourth argument is true when Open (value 0) is chosen. Writing the code
					// into the box fires ValueChanged, which keeps _lookup because the text now
					// matches its Code.
					if (Global.LookupApp.Order(_lookup, _lastStamp,
							ToOrder.Current.DocType, Convert.ToInt16(optOrderType.Value) == 0,
							ToOrder.Current.SupplierLookup))
						txtOrderNo.Value = _lookup.Code;
				}
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		//***************************************************************************
		// Method Name   :              txtOrderNo_ValueChanged
		//---------------------------------------------------------------------------
		// Purpose       :                Valid Value Changed.
		//---------------------------------------------------------------------------
		// Parameters    :
		//   Parameter
		//   Description
		//
		//---------------------------------------------------------------------------
		// Return Value/s:
		//---------------------------------------------------------------------------
		// Method Logic  :
		//***************************************************************************
		private void txtOrderNo_ValueChanged(object sender, System.EventArgs e)
		{
			// A number typed by hand that differs from the looked-up code discards the lookup
			// result.
			if (txtOrderNo.Text != _lookup.Code)
				_lookup.Clear();
		}
		#endregion

		#region Methods : optOrderType
		//***************************************************************************
		// Method Name   :                optOrderType_ValueChanged
		//---------------------------------------------------------------------------
		// Purpose       :                Value Changed.
		//---------------------------------------------------------------------------
		// Parameters    :
		//   Parameter
		//   Description
		//
		//---------------------------------------------------------------------------
		// Return Value/s:
		//---------------------------------------------------------------------------
		// Method Logic  :
		//***************************************************************************
		private void optOrderType_ValueChanged(object sender, System.EventArgs e)
		{
			// An order number found under one type is cleared when the type changes; this also
			// fires ValueChanged, which clears the lookup.
			txtOrderNo.Value = null;
		}
		#endregion

		#region Event Methods

		//***************************************************************************
		// Method Name   :                cmdOK_Click
		//---------------------------------------------------------------------------
		// Purpose       :                On Clicks on OK button.
		//---------------------------------------------------------------------------
		// Parameters    :
		//   Parameter  : Description
		//   sender     :
		//   e          :
		//---------------------------------------------------------------------------
		// Return Value/s:
		//---------------------------------------------------------------------------
		// Method Logic  :
		//***************************************************************************
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			bool blnLoaded = false;

			try
			{
				// An empty number leaves the dialog open with no message.
				if (txtOrderNo.Text == String.Empty)
					return;

				boOrder frOrder = Global.BRule.Activator.CreateOrder();

				// A number that does not load raises a validation message, and the dialog stays
				// open because blnLoaded is still false.
				if (!frOrder.Load(this.txtOrderNo.Text, boOrderEditMode.View))
                    throw new ValidationException(string.Format(AppResource.VAL_INVALID_ORDER, txtOrderNo.Text), null);

				// Set before Copy runs, so the dialog result depends on the load, not on the copy.
				blnLoaded = true;

				ToOrder.Copy(frOrder, chkCopyHeader.Checked, chkCalcCost.Checked);
			}

			catch (CancellException){}
			catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
			}
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
			// Cancel, validation and other errors from the load all leave blnLoaded false and keep
			// the dialog open.
			if (blnLoaded)
				this.DialogResult = DialogResult.OK;
		}

        private void frmOrderCopy_Load(object sender, System.EventArgs e)
        {
            // Runs on load, after AssignLabel has already set the resource texts in the
            // constructor.
            Global.Session.Translate.TranslateForm(this);
        }

        #endregion
    }
}
