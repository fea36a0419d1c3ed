using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Lookup of the customers (Customer) a purchase limit holds; with employees set, only the customers that are employees.
    /// </summary>
    public class frmPurchaseCustomerList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.AccountNumber, A.FirstName, A.LastName, A.Company, A.PhoneNumber FROM Customer A";

        public frmPurchaseCustomerList(bool employees = false)
            : base("Customers", SQL_QUERY, "AccountNumber", "LastName", null,
                   "AccountNumber", AppResource.CUST_ACC_NUM, "FirstName", "First Name", "LastName", "Last Name", "Company", "Company", "PhoneNumber", "Phone")
        {
            _employees = employees;
        }

        /// <summary>Whether only the employees are listed.</summary>
        private readonly bool _employees;

        protected override void InitForm()
        {
            base.InitForm();
            if (_employees)
                _listView.Query.Filters = "A.Employee = 1";
        }
    }
}
