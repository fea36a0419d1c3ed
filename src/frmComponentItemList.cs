using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// Lookup of the component items of one matrix (ItemClassComponent of the class): the chosen
    /// component's item is handed back.
    /// </summary>
    public class frmComponentItemList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.ItemLookupCode, A.Description, A.Quantity FROM Item A INNER JOIN ItemClassComponent CC ON CC.ItemID = A.ID";

        private readonly int _classId;

        /// <summary>The components of the matrix <paramref name="classId"/> (an item of kind <paramref name="itemType"/>).</summary>
        public frmComponentItemList(ItemType itemType, int classId)
            : base("Components", SQL_QUERY, "A.ItemLookupCode", "Description", null,
                   "ItemLookupCode", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "Quantity", "Quantity on Hand")
        {
            _classId = classId;
        }

        protected override void InitForm()
        {
            base.InitForm();
            _listView.SystFilters.Add(new rrFilterCondition(
                new rrTableColumn("ItemClassID", "Matrix", rrTableColumnType.Integer, "CC", "ItemClassID", 0, null),
                rrFilterComparisionOperator.Equal, _classId));
        }
    }
}
