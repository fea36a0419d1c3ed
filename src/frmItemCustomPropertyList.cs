using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the custom properties items can carry (ItemCustomProperty), maintained through frmItemCustomPropertyCard.
    /// </summary>
    public class frmItemCustomPropertyList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Name, A.Description FROM ItemCustomProperty A";

        public frmItemCustomPropertyList()
            : base("Item Custom Properties", SQL_QUERY, "Name", "Description", () => new frmItemCustomPropertyCard(),
                   "Name", AppResource.LBL_NAME, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one item custom property: its name and description.
    /// </summary>
    public class frmItemCustomPropertyCard : frmSimpleCard
    {
        public frmItemCustomPropertyCard()
            : base("ItemCustomProperty", "Item Custom Property",
                   new Field("Name", AppResource.LBL_NAME, FieldKind.Text, 30),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
