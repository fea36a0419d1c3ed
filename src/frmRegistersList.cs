using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the registers (Register) of the store, maintained through frmRegistersCard.
    /// </summary>
    public class frmRegistersList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Number, A.Description FROM Register A";

        public frmRegistersList()
            : base("Registers", SQL_QUERY, "Number", "Description", () => new frmRegistersCard(),
                   "Number", "Number", "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }
}
