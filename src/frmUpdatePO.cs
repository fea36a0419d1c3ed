/*
 * Lists purchase orders whose line prices no longer match the supplier cost for the current item,
 * and lets the user pick some of them. On load or Apply, FillGrid runs one price-check query per
 * supplier of BOU.Current and gathers the matching order IDs into an IN list kept in strGQuery.
 * SetDataSet runs that query, adding a day-range clause when the date filter is on, binds the
 * grid, and FormatGrid hides the key columns. SaveRecord turns the selected rows into clsSuppUp
 * entries in BOU.SuppArray, so BOU must be set before the form loads.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win.Misc;
using MELDADEX.RMSPOP.Forms;
namespace MELDADEX.POP
{
    public partial class frmUpdatePO : frmBaseCard
    {
        /// <summary>
        /// Must be assigned before Load, because every query reads its connection string and
        /// current item; SaveRecord writes the chosen orders into its SuppArray.
        /// </summary>
        public boItem BOU;
        /// <summary>
        /// Rebuilt by FillGrid on each load or Apply, then run by SetDataSet with or without the
        /// date clause.
        /// </summary>
        public string strGQuery = "";
        /// <summary>
        /// An inclusive range counted in whole days: a difference of zero or less against FromDate
        /// means created on or after that day, and zero or more against ToDate means created on or
        /// before it.
        /// </summary>
        public string strGDateAppend = "  Datediff(dd,O.Datecreated ,'@FromDate' ) <= 0 AND datediff(dd,O.Datecreated ,'@ToDate') >= 0";
        


        /// <summary>
        /// Grid column positions, matching the select list built in FillGrid: ID, RmsId,
        /// SupplierId, Select, PO number, Supplier.
        /// </summary>
        private const int keyId = 0;
        private const int keyRMSId = 1;
        private const int keySuppId = 2;
        private const int keySelect = 3;
        private const int keyPoNo = 4;
        private const int keySuppName = 5;
        public frmUpdatePO()
        {
            InitializeComponent();
            // Default range is today; only the date part reaches the SQL, so the times set here do
            // not change the filter.
            dtpFromDate.Value = Convert.ToDateTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,0,0,1));
            dtpToDate.Value = Convert.ToDateTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59));
            this.Text = MELDADEX.APP.Resources.AppResource.LBL_UPD_PO;
            AssignLabel();
        }
        private void AssignLabel()
        {
            lblFromDate.Text = MELDADEX.APP.Resources.AppResource.UPDATEPO_LBL_FROMDATE;
            lblToDate.Text = MELDADEX.APP.Resources.AppResource.UPDATEPO_LBL_TODATE;
            cmdApply.Text = MELDADEX.APP.Resources.AppResource.UPDATEPO_LBL_APPLY;
            chkDate.Text = MELDADEX.APP.Resources.AppResource.UPDATEPO_LBL_DATEFILTER;
        }
        private void frmUpdatePO_Load(object sender, EventArgs e)
        {
            ShowData();
        }
        private void ShowData()
        {
            // FillGrid already reaches FormatGrid through SetDataSet, so this second call
            // reapplies the same settings.
            FillGrid();            
            FormatGrid();
        }
        private void SetDataSet()
        {

            // With the filter off, strGQuery runs unchanged.
            if (chkDate.Checked == false)
            {
                this.grdPO1.DataSource= SqlHelper.ExecuteDataset(BOU.BRule.DbRms.Session.ConnectionString, CommandType.Text, strGQuery);
            }
            else
            {
                string strUseQuery = null;
                // The placeholders are replaced by plain text, so a value at any time of day
                // becomes just its yyyy-MM-dd day inside quotes.
                strUseQuery = strGQuery + " And " + strGDateAppend;
                DateTime useDate = new DateTime() ;
                useDate = Convert.ToDateTime(dtpFromDate.Value);
                strUseQuery = strUseQuery.Replace("@FromDate", useDate.ToString("yyyy-MM-dd"));
                useDate = Convert.ToDateTime(dtpToDate.Value);
                strUseQuery = strUseQuery.Replace("@ToDate", useDate.ToString("yyyy-MM-dd"));
                this.grdPO1.DataSource = SqlHelper.ExecuteDataset(BOU.BRule.DbRms.Session.ConnectionString, CommandType.Text, strUseQuery);
            }
            FormatGrid();

        }       
        private void FillGrid()
        {
            string purPriceChangedIds ="";
            SqlDataReader dr;
            string purchasePriceChangedQuery = " Select O.ID as OrderID, Price , SL.Cost - Price  as RMSDBPriceChanged from POD_order O " +
           " INNER JOIN POD_orderentry E ON O.ID=E.OrderID" +
           " Inner Join PurchaseOrderEntry RMSPOE on RMSPOE.ID = E.RMSID "+
           " Inner Join SupplierList SL on SL.ItemID = RMSPOE.ItemID And SL.SupplierID = O.SupplierID " +
           " Where O.DocType=0   and O.status<>5 And O.SupplierId = @SID And RMSPOE.ItemID = @IID ";
            string purchasePriceChangedOrders = " Select Distinct O.ID,O.RmsId,O.SupplierId , 0 as 'Select',O.Number As 'PO number' , S.SupplierName  as 'Supplier' " +
            " From POD_order O INNER JOIN POD_orderentry E ON O.ID=E.OrderId  "+
            " Inner Join Supplier S ON O.SupplierId=S.Id where O.ID IN ( ";

            string useQuery = "";
            bool IsKeyNotFixst = false;
            // One query per supplier of the current item, each filtered on that supplier and item.
            foreach(boItem.borSupplierItem supplier in BOU.Current.Suppliers)
            {
                
                    useQuery = purchasePriceChangedQuery;
                    useQuery = useQuery.Replace("@SID", supplier.SupplierID.ToString());
                    useQuery = useQuery.Replace("@IID", supplier.ItemID.ToString());
                    dr = SqlHelper.ExecuteReader(BOU.BRule.DbRms.Session.ConnectionString, CommandType.Text, useQuery);
                    if(dr.HasRows)
                    {
                        while(dr.Read())
                        {
                            // An order counts when the supplier list cost differs from the line
                            // price, or the line price differs from this supplier's cost on the
                            // item.
                            if(Convert.ToDecimal(dr["RMSDBPriceChanged"])!=0 || Convert.ToDecimal(dr["Price"]) != supplier.Cost)
                            {
                                // A comma goes before every ID but the first, so orders 12 and 15
                                // give "12,15"; one order can be added more than once, which the
                                // IN list and Distinct tolerate.
                                if(IsKeyNotFixst)
                                {
                                    purPriceChangedIds += ",";
                                
                                }
                                purPriceChangedIds += dr["OrderID"].ToString();
                                IsKeyNotFixst = true;
                            }
                        }
                    }
                    dr.Close();
            }
            purchasePriceChangedOrders = purchasePriceChangedOrders.Replace("IID", BOU.Current.ID.ToString());
            if (purPriceChangedIds.Length > 0)
            {
                strGQuery = purchasePriceChangedOrders + purPriceChangedIds + ")";                
            }
            else
            {
                // With no matches the list becomes IN (0), which keeps the SQL valid and returns
                // only an order with ID 0, if there is one.
                strGQuery = purchasePriceChangedOrders + purPriceChangedIds + "0)";

            }
            // Binding and formatting happen inside SetDataSet.
            SetDataSet(); 
            }      
        
        private void FormatGrid()
        {
            // Hides the keys and the Select column by index, leaving PO number and Supplier
            // visible; this relies on the column order of the select list.
            this.grdPO1.DisplayLayout.Bands[0].Columns[keyId].Hidden = true;
            this.grdPO1.DisplayLayout.Bands[0].Columns[keyRMSId].Hidden = true;
            this.grdPO1.DisplayLayout.Bands[0].Columns[keySuppId].Hidden = true;
            this.grdPO1.DisplayLayout.Bands[0].Columns[keySelect].Hidden = true;
            // Replaces the SortSingle header action set in the designer.
            this.grdPO1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            this.grdPO1.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.grdPO1.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
        }
        private void chkDate_CheckedValueChanged(object sender, EventArgs e)
        {

            // The date editors and Apply follow the check box, enabled only while the filter is
            // on.
            if (chkDate.Checked == true)
            {
                dtpFromDate.Enabled = true;
                dtpToDate.Enabled = true;
                cmdApply.Enabled = true;
            }
            else
            {
                dtpFromDate.Enabled = false;
                dtpToDate.Enabled = false;
                cmdApply.Enabled = false;
                
            }

        }
        /// <summary>
        /// Returns true once the selection is copied; returns false on a CancellException, or on a
        /// ValidationException after its message is passed to GlobalRMS.HandleValidation.
        /// </summary>
        protected override bool SaveRecord(int action)
        {                
            bool Result = false;
            
            try
            {
                
                RefreshGrid();                                        
                UltraGridBand uGridBand = this.grdPO1.DisplayLayout.Bands[0];
                // Cleared first so the list holds only this save's selection.
                BOU.SuppArray.Clear();          
                if(this.grdPO1.Rows.Count > 0)
                    foreach(UltraGridRow Row in this.grdPO1.Selected.Rows)
                    {
                        clsSuppUp newCls = new clsSuppUp();
                        newCls.PoPOPID = Convert.ToInt32(Row.Cells[keyId].Value);
                        newCls.PoRMSID = Convert.ToInt32(Row.Cells[keyRMSId].Value);
                        newCls.PoSupplierId = Convert.ToInt32(Row.Cells[keySuppId].Value);
                        // Cost is left at zero here; only the three IDs are taken from the row.
                        newCls.PoItemCost = new decimal();
                        BOU.SuppArray.Add(newCls);                           
                    }
                Result = true;                
            }
            catch (CancellException)
            {
            }
            catch (ValidationException vAsk)
            {
                GlobalRMS.HandleValidation(vAsk.Message);
            }
            return Result;
        }
        private void RefreshGrid()
        {
            this.grdPO1.Refresh();
            UltraGridBand uGridBand = this.grdPO1.DisplayLayout.Bands[0];
            foreach (UltraGridRow urow in uGridBand.Layout.Rows)
            {
                // Flips the Select value of any row whose Select cell is in edit mode at save
                // time.
                if (urow.Cells[keySelect].IsInEditMode)
                {
                    if (Convert.ToBoolean(urow.Cells[keySelect].Value))
                        urow.Cells[keySelect].Value = false;
                    else
                        urow.Cells[keySelect].Value = true;
                }
            }
        }
        /// <summary>
        /// Always reports success; nothing is loaded for the record.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            return true;
        }

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Reruns the whole query build, so a changed date range or filter state takes effect.
            ShowData();

        }
    }
}
