using System;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// The registers of the store (Register) in a dialog, added, changed and deleted through
    /// frmRegistersCard. Sets itself on the table and loads its rows when shown.
    /// </summary>
    public class frmDevices : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Number, A.Description FROM Register A";

        public frmDevices()
            : base("Registers", SQL_QUERY, "Number", "Description", () => new frmRegistersCard(),
                   "Number", "Number", "Description", AppResource.LBL_DESCRIPTION)
        {
            Initialize(GlobalRMS.TableSchema["Registers"], false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Open())
                Close();
        }
    }
}
