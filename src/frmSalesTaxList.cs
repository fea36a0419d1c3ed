using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the sales taxes (Tax) with their rates, maintained through frmSalesTaxCard.
    /// </summary>
    public class frmSalesTaxList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.Percentage FROM Tax A";

        public frmSalesTaxList()
            : base("Sales Taxes", SQL_QUERY, "Code", "Description", () => new frmSalesTaxCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "Percentage", "Percentage")
        {
        }
    }

    /// <summary>
    /// Card of one sales tax: code, description and rate in percent.
    /// </summary>
    public class frmSalesTaxCard : frmSimpleCard
    {
        public frmSalesTaxCard()
            : base("Tax", "Sales Tax",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 30),
                   new Field("Percentage", "Percentage", FieldKind.Number))
        {
        }
    }
}
