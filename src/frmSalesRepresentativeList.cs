/*
 * Lists SalesRep rows for editing in frmSalesRepresentativeCard. The base is given the query, the
 * Number and Name fields, a card factory, and then column/caption pairs.
 */
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the sales representatives (SalesRep); maintained through frmSalesRepresentativeCard.
    /// </summary>
    public class frmSalesRepresentativeList : frmSimpleList
    {
        /// <summary>
        /// A.ID is selected but is not among the displayed column pairs.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Number, A.Name, A.Telephone, A.EmailAddress FROM SalesRep A";

        public frmSalesRepresentativeList()
            : base("Sales Representatives", SQL_QUERY, "Number", "Name", () => new frmSalesRepresentativeCard(),
                   "Number", AppResource.SALESREP_COLUMN_NUMBER, "Name", AppResource.LBL_SALESREPR_NAME, "Telephone", AppResource.SALESREP_COLUMN_TELEPHONE, "EmailAddress", AppResource.LBL_SALESREPR_EMAIL)
        {
        }
    }
}
