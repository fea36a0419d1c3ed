using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the item taxes (ItemTax), maintained through frmItemTaxCard.
    /// </summary>
    public class frmCrItemTaxList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description FROM ItemTax A";

        public frmCrItemTaxList()
            : base("Item Taxes", SQL_QUERY, "Code", "Description", () => new frmItemTaxCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }
}
