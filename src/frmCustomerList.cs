using System;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the customers (Customer), maintained through frmCustomerCard. Its Account tool
    /// hands the current customer to the program's account view (the cashier list the caller
    /// also passes is not needed here).
    /// </summary>
    public class frmCustomerList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.AccountNumber, A.FirstName, A.LastName, A.Company, A.City, A.PhoneNumber, A.EmailAddress FROM Customer A";

        /// <summary>Shows the account of a customer (by ID); null when there is none.</summary>
        private readonly Action<long> _showAccountRecord;

        public frmCustomerList(Action<long> showAccountRecord, Func<string> showCashierList)
            : base("Customers", SQL_QUERY, "AccountNumber", "LastName", () => new frmCustomerCard(),
                   "AccountNumber", AppResource.CUST_ACC_NUM, "FirstName", "First Name", "LastName", "Last Name",
                   "Company", "Company", "City", "City", "PhoneNumber", "Phone", "EmailAddress", AppResource.COL_EMAIL)
        {
            _showAccountRecord = showAccountRecord;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            if (!lookup && _showAccountRecord != null && !_toolBar.Tools.Exists("Account"))
                RibbonBuilder.AddButton(_toolBar, _toolBar.Ribbon.Tabs[RibbonBuilder.TAB_HOME].Groups["DATAOPT"], "Account", "Account");
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Account")
            {
                System.Data.DataRowView l_Drv = CurrentRowView();
                if (l_Drv != null && _showAccountRecord != null)
                    _showAccountRecord(Convert.ToInt64(l_Drv["ID"]));
                return;
            }
            base.ToolbarClicked(e);
        }
    }
}
