/*
 * Lists the physical inventory counts, with code, description, status and open and close times,
 * sorted on OpenTime and filtered on Code. Adding and editing run in separate dialogs and then
 * call Open, so the list is reread and shows what they changed. Deleting runs two DELETE
 * statements straight against the database, first the entries and then the count. The toolbar's
 * copy tool is hidden, so a count cannot be copied from here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the physical inventory counts (PhysicalInventory). Add starts a count in
    /// frmCreatePhysicalInventoryCount, Edit opens its entries in frmPhysicalInventoryCount, and
    /// Delete removes a count with its entries.
    /// </summary>
    public class frmPhysicalInventory : frmBaseList
    {
        /// <summary>
        /// ID is selected but falls into the hidden default case of LayOutGrid.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.Status, A.OpenTime, A.CloseTime FROM PhysicalInventory A";
        private System.ComponentModel.IContainer components = null;

        public frmPhysicalInventory()
        {
            InitializeComponent();
            // The assembly name and the form name joined by a dot, e.g. an assembly POP gives
            // "POP.frmPhysicalInventory".
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "OpenTime";
            _listView.FilterColumn = "Code";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // The copy tool exists only after base.LayoutForm has built the toolbar, so this line
            // must follow the base call.
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Clicking a header sorts on that single column, and the sort can be removed again.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "Code": c.Header.Caption = AppResource.LBL_CODE; break;
                    case "Description": c.Header.Caption = AppResource.LBL_DESCRIPTION; break;
                    case "Status": c.Header.Caption = "Status"; break;
                    case "OpenTime": c.Header.Caption = "Opened"; break;
                    case "CloseTime": c.Header.Caption = "Closed"; break;
                    default: c.Hidden = true; break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override bool AddRow()
        {
            // The dialog's result is not read; the list is reread whether a count was created or
            // the dialog cancelled.
            using (frmCreatePhysicalInventoryCount l_Form = new frmCreatePhysicalInventoryCount())
                l_Form.ShowDialog(this);
            Open();
            return true;
        }

        protected override bool EditRow(DataRow dr)
        {
            // The row's ID is read from the list's key column.
            int l_ID = Convert.ToInt32(dr[_listView.Table.Key]);
            bool l_Res = false;
            using (frmPhysicalInventoryCount l_Form = new frmPhysicalInventoryCount(string.Empty, CardFormAction.Edit, l_ID))
            {
                // The dialog is shown only when the record opens; if OpenRecord fails the result
                // stays false, yet the list is still reread.
                if (l_Form.OpenRecord(CardFormAction.Edit, l_ID))
                    l_Res = l_Form.ShowDialog(this) == DialogResult.OK;
            }
            Open();
            return l_Res;
        }

        protected override bool DelRow(DataRow dr)
        {
            // The one @ID parameter serves both DELETE statements of the command.
            SqlParameter l_ID = new SqlParameter("@ID", Convert.ToInt32(dr[_listView.Table.Key]));
            // Entries go first, so no PhysicalInventoryEntry row is left pointing at a count
            // already deleted.
            SqlHelper.ExecuteNonQuery(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "DELETE FROM PhysicalInventoryEntry WHERE PhysicalInventoryID = @ID; DELETE FROM PhysicalInventory WHERE ID = @ID", l_ID);
            // Returns true whenever the delete call returns.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmPhysicalInventory";
            this.Text = "Physical Inventory";
        }
    }
}
