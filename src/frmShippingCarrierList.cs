using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the shipping carriers (ShippingCarrier) the point of sale ships with; maintained through frmShippingCarrierCard.
    /// </summary>
    public class frmShippingCarrierList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description FROM ShippingCarrier A";

        public frmShippingCarrierList()
            : base("Shipping Carriers", SQL_QUERY, "Code", "Description", () => new frmShippingCarrierCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }
}
