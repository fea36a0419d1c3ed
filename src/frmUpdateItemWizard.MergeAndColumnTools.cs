using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Service.Client;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;
using MELDADEX.RMS.Common;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Common.Constants;
using MELDADEX.RMSPOP.DB.DataSetModule;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Dialog used for the POP Item Update Wizard
    /// </summary>
    public partial class frmUpdateItemWizard : frmBaseList
    {
        private void ModifyDataForTask5040(DataSet listData)
        {
            foreach (DataRow row in listData.Tables[0].Rows)
            {
                // A BlockSalesType outside the three cases leaves both string columns as they
                // were; a DBNull value makes Convert.ToInt32 throw.
                switch (Convert.ToInt32(row["BlockSalesType"]))
                {
                    case (int)ItemSaleType.All:
                        // The new-value column starts equal to the current one, so a row shows no
                        // change until it is edited.
                        row["BlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.All);
                        row["NewBlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.All);
                        break;

                    case (int)ItemSaleType.Pos:
                        row["BlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Pos);
                        row["NewBlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Pos);
                        break;

                    case (int)ItemSaleType.Slm:
                        row["BlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Slm);
                        row["NewBlockSalesTypeString"] = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Slm);
                        break;
                }
            }
        }

        /// <summary>
        /// This method is used to merge the data obtained using the keys form the File (.xml) with the data obtained from the DataBase.
        /// The two datasets are merged in such a way that the values in the keys are preserved
        /// </summary>
        /// <param name="dsDB">Data set from the DB that will be merge to the key data set</param>
        /// <returns>Merged Dataset</returns>
        private DataSet MergeDataset(DataSet dsDB)
        {
            try
            {
                string filterExpr = "";
                if (_listData == null) return dsDB;

                foreach (DataRow row in _listData.Tables[0].Rows)
                {
                    // A key row with no supplier matches on ID alone, so every database row for
                    // that ID is dropped, whatever its supplier; e.g. ID 12 with supplier 3 gives
                    // "ID =12 AND [Supplier ID] =3".
                    if (row["Supplier ID"] == DBNull.Value)
                        filterExpr = "ID =" + row["ID"];
                    else filterExpr = "ID =" + row["ID"] + " AND [Supplier ID] =" + ((row["Supplier ID"] != null && row["Supplier ID"] != DBNull.Value) ? row["Supplier ID"] : 0);

                    DataRow[] foundRows = dsDB.Tables[0].Select(filterExpr);

                    foreach (DataRow r in foundRows)
                    {
                        // Database rows that match a key row are removed before the merge so the
                        // values loaded from the file are kept rather than replaced.
                        dsDB.Tables[0].Rows.Remove(r);
                    }
                }
                // Only the database rows without a matching key row are added here; the returned
                // set is _listData itself, not a copy.
                _listData.Tables[0].Merge(dsDB.Tables[0]);

                return _listData;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                // Rows already removed from dsDB stay removed when it is returned here.
                return dsDB;
            }
        }

        /// <summary>
        /// This method is called when the user selects one of the columns and then click on the formula buttton.
        /// This will start the Formula dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFormula_Click(object sender, EventArgs e)
        {
            if (_listGrid.ActiveCell == null)
                return;

            // Get the key for the selected cell
            //
            boLayoutField selectedCell = _bo.Layout.LayoutFields.Search(_listGrid.ActiveCell.Column.Key.ToString());

            // Validate if the selected cell can be edited
            //
            if (selectedCell != null && !selectedCell.ReadOnly && selectedCell.FormulaBase)
            {
                frmUpdateItemformula oFrm = new frmUpdateItemformula(_bo);

                // Convert.ToDecimal cannot take DBNull, so the cell is set to 0 first; it stays 0
                // even if the dialog is cancelled.
                if (_listGrid.ActiveCell.Value == DBNull.Value)
                {
                    _listGrid.ActiveCell.Value = 0;
                }

                oFrm.InitForm(
                    Convert.ToString(
                        _listGrid.ActiveCell.Column.Key),
                    Convert.ToDecimal(_listGrid.ActiveCell.Value),
                    htgrddata());

                if (oFrm.ShowDialog() == DialogResult.OK)
                {
                    ApplyFormula(oFrm.AddedValue, oFrm.ApplyFormulaToAllRow, oFrm.Action, oFrm.PriceType, oFrm.PriceValue, oFrm.RoundingType);
                }
            }
        }

        /// <summary>
        /// Opens the column format dialog and applies the changed layout when confirmed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFormat_Click(object sender, EventArgs e)
        {
            frmFormatcolumns frm = new frmFormatcolumns(_bo);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                ChangeLayout();
            }
        }

        /// <summary>
        /// Lays out the grid and shows only the columns that apply to the selected task
        /// </summary>
        /// <param name="e"></param>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // The base column set-up runs first so that the task filter is applied to the finished
            // layout.
            _listGrid_InitializeLayout(this, e);

            var band = _gvm.Data.Layout?.Bands[0];
            // With no band there are no columns to show or hide.
            if (band == null)
            {
                return;
            }
            this.UpdateLayoutColumnsForSelectedTask(band, _taskVisibleColums);
        }
    }
}
