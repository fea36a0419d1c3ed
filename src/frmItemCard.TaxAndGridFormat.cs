/*
 * Handles tax-code edits on the item card and lays out several read-only summary grids. Tax combo
 * validation pushes the typed text into CBOE.Purchase and rewrites the combo from that object
 * afterwards, while the editor button switches the tax ID between 0 and -1 and refreshes the
 * field. FormatGMROI is the shared base layout that each grid formatter calls before applying its
 * own settings. Those later settings look up columns by name, so the grids must already be bound
 * to data with those columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.POP.BO;
using static MELDADEX.POP.BO.boItem;
using static MELDADEX.POP.BO.boSupplier;
using MELDADEX.RMSPOP.Common.Objects;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.Entities.ExtendedProperties;
using Img = MELDADEX.RMSPOP.Forms.Properties.Resources;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms;
using System.Linq;
using MELDADEX.APP.DB;
using MELDADEX.SR.Rules;
using MELDADEX.POP.BO.Wrappers;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.RP.Objects;
using MELDADEX.RMSPOP.Common;

/// <summary>
/// The GUI for Item.
/// </summary>
namespace MELDADEX.POP
{

	public partial class frmItemCard : frmBaseCard, IParentForm
	{
		#region Event Control

		private void cmbItemTax_Validating(object sender, CancelEventArgs e)
		{
			// The status has three values: 0 means SetTaxCode threw, 1 means a new code was
			// accepted, and 2 means the text already equals the current code.
			int vStatus = 0;
			try
			{
				string s = cmbItemTax.Text;
				if (!s.Equals(CBOE.Purchase.TaxCode))
				{
					CBOE.Purchase.SetTaxCode(s);
					vStatus = 1;
				}
				else
					vStatus = 2;
			}
			catch (ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			// After a failure, validation is cancelled so focus stays in the combo. For both
			// failure and a new code, the combo is rewritten with the code the object holds after
			// the call.
			if (vStatus == 0)
				e.Cancel = true;
			if (vStatus < 2)
				cmbItemTax.Value = CBOE.Purchase.TaxCode;
		}

		private void cmbItemTax_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// Only the button keyed "RMS" is handled here.
			if (e.Button.Key != "RMS")
				return;
			StateEditorButton stateEditorButton = (StateEditorButton)e.Button;
			bool vSuccess = false;
			try
			{
				// A checked button sets tax ID 0; otherwise the ID is set to -1.
				if (stateEditorButton.Checked)
					CBOE.Purchase.SetTaxID(0);
				else
					CBOE.Purchase.SetTaxID(-1);
				UpdateFieldTax();
				vSuccess = true;
			}
			catch (ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			// After a failure, the button is resynced from the object, so it is checked unless
			// TaxGroupID is -1.
			if (!vSuccess)
				stateEditorButton.Checked = (CBOE.Purchase.TaxGroupID != -1);
		}

		private void frmItemCard_Load(object sender, EventArgs e)
		{
		}

		private void FormatOrderingGuidance()
		{
			FormatGMROI(grdOrdGuidance);
			DataTable dt = (DataTable)grdOrdGuidance.DataSource;

			if (dt == null)
				return;
			
			// Removes the ILC, QTYITD and Description rows from the bound DataTable itself, so
			// they leave the data and not just the display.
			DataRow[] rows = dt.Select("FieldName='ILC' OR FieldName='QTYITD' OR FIeldName='Description'");
			foreach(DataRow dr in rows)
				dt.Rows.Remove(dr);
		}

		private void FormatSaleHistory()
		{

			if (grdSaleHistory.DataSource == null )
				return;
			FormatGMROI(grdSaleHistory);

			foreach (UltraGridRow row in grdSaleHistory.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
			{
				// Names are compared in lower case. Quantity, sales and profit fall through to the
				// bold step, and every other row skips it through continue.
				switch (row.Cells["FieldName"].Value.ToString().ToLower())
				{
					case "quantity":
						break;
					case "sales":
						break;
					case "profit":
						break;
					default:
						continue;
				}
				row.Appearance.FontData.Bold = DefaultableBoolean.True;
			}
		}

		private void formatOrderHistory()
		{
			if (grdOrderHistory.DataSource == null)
				return;
			this.grdOrderHistory.ResetDisplayLayout();
			FormatGMROI(grdOrderHistory);
			grdOrderHistory.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			// The first column takes 30% of the grid width, so a 400-pixel grid gives 120.
			grdOrderHistory.DisplayLayout.Bands[0].Columns[0].Width = (int)(grdOrderHistory.Width * 0.3);
			grdOrderHistory.DisplayLayout.Bands[0].Columns["POType"].Hidden = true;
			grdOrderHistory.DisplayLayout.Bands[0].Columns["id"].Hidden = true;
			grdOrderHistory.DisplayLayout.Bands[0].Columns["SupplierID"].Hidden = true;
			// Card view with headers turned back on, after FormatGMROI hid them, shows each record
			// as a card labelled by column name.
			grdOrderHistory.DisplayLayout.Bands[0].CardView = true;
			grdOrderHistory.DisplayLayout.Bands[0].ColHeadersVisible = true;
			grdOrderHistory.DisplayLayout.Bands[0].Columns["Cost"].Format = "c";
		}

		void FormatKPIData()
		{
			FormatGMROI(grdKPIData);
			grdKPIData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			grdKPIData.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
			grdKPIData.DisplayLayout.Bands[0].CardView = true;
			grdKPIData.DisplayLayout.Bands[0].ColHeadersVisible = true;
			// "c" shows currency, "p" shows a percent (0.25 displays as 25%), and "0.00" shows two
			// decimals.
			grdKPIData.DisplayLayout.Bands[0].Columns["Profit Margin"].Format = "c";
			grdKPIData.DisplayLayout.Bands[0].Columns["Profit Margin%"].Format = "p";
			grdKPIData.DisplayLayout.Bands[0].Columns["InventoryTurnsByCost"].Format = "c";
			grdKPIData.DisplayLayout.Bands[0].Columns["InventoryTurnsByQty"].Format = "0.00";
			grdKPIData.DisplayLayout.Bands[0].Columns["GMROI"].Format = "c";
			grdKPIData.DisplayLayout.Bands[0].Columns["GMROI%"].Format = "p";
		}

		private void FormatGMROI(UltraGrid grid)
		{
			// Clearing the bindings and resetting the layout gives each call the same starting
			// point, whatever formatting was applied before.
			grid.DataBindings.Clear();

			grid.ResetDisplayLayout();
			grid.DisplayLayout.Bands[0].ColHeadersVisible = false;
			grid.DisplayLayout.Override.RowAppearance.BackColor = Color.LightGray;
			grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			grid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

			// Without a data source only the appearance settings apply, and autofit, read-only and
			// column width are skipped because they need bound columns.
			if (grid.DataSource == null)
				return;
			grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
			grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

			grid.DisplayLayout.Bands[0].Columns[0].Width = (int)(grid.Width * 0.3);

		}
		#endregion
	}
}
