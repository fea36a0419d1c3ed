/*
 * Lists POA_Purchaser rows (ID, code, name, inactive flag) ordered by Name. Editing goes through
 * frmPurchaserCard, whose CBO is what the base list acts on.
 */
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the purchasers (POA_Purchaser), edited through frmPurchaserCard.
    /// </summary>
    public class frmPurchaserList : frmMasterDataList
    {
        public frmPurchaserList()
            : base("frmPurchaserList", "Purchasers", "A.ID, A.Code, A.Name, A.Inactive FROM POA_Purchaser A", "Name", AppResource.FRM_SELECT_NAME)
        {
        }

        protected override frmBaseCard CreateCard()
        {
            return new frmPurchaserCard();
        }

        protected override MELDADEX.POP.BO.boSimpleBase CardObject(frmBaseCard card)
        {
            // The cast holds because every card passed here is one built by CreateCard.
            return ((frmPurchaserCard)card).CBO;
        }
    }
}
