using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Asks for the code and name of a unit of measure of the store configuration: blank for a
    /// new one, filled by <see cref="EditRow"/> or <see cref="CopyRow"/>. OK puts them into
    /// <see cref="strCode"/> and <see cref="strName"/>; they stay empty when the dialog is cancelled.
    /// </summary>
    public class frmUnitOfMeasure : frmSimpleDialog
    {
        /// <summary>Code entered (empty unless OK was pressed).</summary>
        public string strCode = string.Empty;
        /// <summary>Name entered (empty unless OK was pressed).</summary>
        public string strName = string.Empty;

        private UltraTextEditor txtCode;
        private UltraTextEditor txtName;

        public frmUnitOfMeasure()
        {
            Text = AppResource.MNU_UNIT_OF_MEASURE;
            txtCode = AddField(AppResource.LBL_CODE, new UltraTextEditor { Name = "txtCode", MaxLength = 4 });
            txtName = AddField(AppResource.LBL_NAME, new UltraTextEditor { Name = "txtName", MaxLength = 50 });
        }

        /// <summary>Shows the unit <paramref name="id"/> to change its code and name.</summary>
        public void EditRow(int id, string code, string name)
        {
            txtCode.Text = code;
            txtName.Text = name;
        }

        /// <summary>Starts a new unit from the unit <paramref name="id"/>'s code and name.</summary>
        public void CopyRow(int id, string code, string name)
        {
            txtCode.Text = code;
            txtName.Text = name;
        }

        protected override bool Accept()
        {
            if (txtCode.Text.Trim().Length == 0)
            {
                GlobalRMS.HandleValidation(string.Format(MELDADEX.POP.BO.mdText.MSG_CODE_REQUIRED, Text));
                txtCode.Focus();
                return false;
            }
            strCode = txtCode.Text.Trim();
            strName = txtName.Text.Trim();
            return true;
        }
    }
}
