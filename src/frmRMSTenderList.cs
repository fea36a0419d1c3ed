using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the tenders (Tender), maintained through frmRMSTenderCard. A lookup that sets
    /// <see cref="AdditionalDetailType"/> offers only the tenders of that kind.
    /// </summary>
    public class frmRMSTenderList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.DisplayOrder FROM Tender A";

        public frmRMSTenderList()
            : base("Tender Types", SQL_QUERY, "Code", "Description", () => new frmRMSTenderCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_TENDER_DESCRIPTION)
        {
        }

        /// <summary>
        /// Kind of tender (Tender.AdditionalDetailType) the list is limited to; 0 for all. Set it
        /// before Initialize.
        /// </summary>
        public int AdditionalDetailType { get; set; }

        protected override void InitForm()
        {
            base.InitForm();
            if (AdditionalDetailType != 0)
                _listView.SystFilters.Add(new rrFilterCondition(
                    new rrTableColumn("AdditionalDetailType", "Additional Detail Type", rrTableColumnType.Integer, "A", "AdditionalDetailType", 0, null),
                    rrFilterComparisionOperator.Equal, AdditionalDetailType));
        }
    }

    /// <summary>
    /// Card of one tender: its code, description and place in the tender list of the point of sale.
    /// </summary>
    public class frmRMSTenderCard : frmSimpleCard
    {
        public frmRMSTenderCard()
            : base("Tender", AppResource.MNU_TENDER,
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_TENDER_DESCRIPTION, FieldKind.Text, 25),
                   new Field("DisplayOrder", "Display Order", FieldKind.Number))
        {
        }
    }
}
