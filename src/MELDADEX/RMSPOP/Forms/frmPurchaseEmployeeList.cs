namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Lookup of the employees (customers marked as employees) a purchase limit holds.
    /// </summary>
    public class frmPurchaseEmployeeList : frmPurchaseCustomerList
    {
        public frmPurchaseEmployeeList()
            : base(true)
        {
            Text = "Employees";
        }
    }
}
