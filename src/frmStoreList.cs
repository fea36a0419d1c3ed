using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the stores (Store), the lookup of a store for transfers and store filters.
    /// </summary>
    public class frmStoreList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.StoreCode, A.Name, A.City FROM Store A";

        public frmStoreList()
            : base("Stores", SQL_QUERY, "StoreCode", "Name", null,
                   "StoreCode", AppResource.LBL_CODE, "Name", AppResource.LBL_NAME, "City", "City")
        {
        }
    }
}
