using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks for a new alias of an item. OK hands it to <see cref="AddAlias"/>; the handler sets
    /// <see cref="invalidAlias"/> when it refuses the alias, and the dialog then stays open.
    /// </summary>
    public class frmAlias : frmSimpleDialog
    {
        /// <summary>Receives the alias entered.</summary>
        public delegate void AddAliasHandler(borAlias borAlias);

        /// <summary>Raised by OK with the alias entered.</summary>
        public event AddAliasHandler AddAlias;

        /// <summary>Set by the AddAlias handler when it refuses the alias.</summary>
        public bool invalidAlias;

        private UltraTextEditor txtAlias;

        public frmAlias()
        {
            txtAlias = AddField(AppResource.LBL_ALIAS, new UltraTextEditor { Name = "txtAlias", MaxLength = 25 });
            Text = AppResource.GRP_CAPTION_MANAGE_ALIASES;
        }

        /// <summary>Each showing starts with an empty alias.</summary>
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            txtAlias.Text = string.Empty;
            txtAlias.Focus();
        }

        protected override bool Accept()
        {
            string l_Alias = txtAlias.Text.Trim();
            if (l_Alias.Length == 0)
            {
                txtAlias.Focus();
                return false;
            }
            invalidAlias = false;
            if (AddAlias != null)
                AddAlias(new borAlias { Alias = l_Alias });
            if (invalidAlias)
            {
                txtAlias.Focus();
                return false;
            }
            return true;
        }
    }
}
