/*
 * Lists the POA_Charge rows through the shared master-data list base, and opens frmChargeCard to
 * edit one.
 */
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the charges (POA_Charge), edited through frmChargeCard.
    /// </summary>
    public class frmChargeList : frmMasterDataList
    {
        public frmChargeList()
            : base("frmChargeList", "Charges", "A.ID, A.Code, A.Description, A.Inactive FROM POA_Charge A", "Description", AppResource.LBL_DESCRIPTION)
        {
        }

        protected override frmBaseCard CreateCard()
        {
            return new frmChargeCard();
        }

        /// <summary>
        /// The cast holds because every card of this list comes from CreateCard.
        /// </summary>
        protected override MELDADEX.POP.BO.boSimpleBase CardObject(frmBaseCard card)
        {
            return ((frmChargeCard)card).CBO;
        }
    }
}
