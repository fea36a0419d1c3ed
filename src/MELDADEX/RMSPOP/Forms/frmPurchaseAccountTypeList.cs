/*
 * Lists account types to pick from, showing code, description and annual interest rate. The list
 * sorts on code and uses the description as its name column. No edit form factory is passed.
 */
using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Lookup of the account types (AccountType) a purchase limit holds.
    /// </summary>
    public class frmPurchaseAccountTypeList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.AnnualInterestRate FROM AccountType A";

        public frmPurchaseAccountTypeList()
            : base("Account Types", SQL_QUERY, "Code", "Description", null,
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "AnnualInterestRate", AppResource.LBL_FINANCECHARGE_ANNUALINTRATE)
        {
        }
    }
}
