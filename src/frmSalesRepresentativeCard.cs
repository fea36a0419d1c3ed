using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one sales representative: number, name, telephone, e-mail and the commission in percent of the sale.
    /// </summary>
    public class frmSalesRepresentativeCard : frmSimpleCard
    {
        public frmSalesRepresentativeCard()
            : base("SalesRep", "Sales Representative",
                   new Field("Number", AppResource.SALESREP_COLUMN_NUMBER, FieldKind.Text, 20),
                   new Field("Name", AppResource.LBL_SALESREPR_NAME, FieldKind.Text, 50),
                   new Field("Telephone", AppResource.SALESREP_COLUMN_TELEPHONE, FieldKind.Text, 30),
                   new Field("EmailAddress", AppResource.LBL_SALESREPR_EMAIL, FieldKind.Text, 255),
                   new Field("PercentOfSale", AppResource.GRB_SALESREPR_COMM, FieldKind.Number))
        {
        }
    }
}
