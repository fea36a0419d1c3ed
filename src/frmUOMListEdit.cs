using System;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// The purchase units of measure (POA_UOM) in a dialog: lists them and adds, edits, copies
    /// and deletes them through frmUOMCard. Sets itself on the table, so a caller only opens it.
    /// </summary>
    public class frmUOMListEdit : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.Inactive FROM POA_UOM A";

        public frmUOMListEdit()
            : base(AppResource.MNU_UNIT_OF_MEASURE, SQL_QUERY, "Code", "Description", () => new frmUOMCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "Inactive", AppResource.CARD_COLUMN_INACTIVE)
        {
            Initialize(new rrTable("POA_UOM", "POA_UOM", "ID"), false);
        }
    }

    /// <summary>
    /// Card of one purchase unit of measure: code, description and whether it is inactive.
    /// </summary>
    public class frmUOMCard : frmSimpleCard
    {
        public frmUOMCard()
            : base("POA_UOM", AppResource.MNU_UNIT_OF_MEASURE,
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50),
                   new Field("Inactive", AppResource.CARD_COLUMN_INACTIVE, FieldKind.Flag))
        {
        }
    }
}
