using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Asks how to add a component: an existing item, or a new one made in the new-item wizard.
    /// The lot and assembly card takes them as a standard or an advanced item, the matrix card as
    /// a component or the wizard. OK leaves the choice in <see cref="ItemType"/>.
    /// </summary>
    public class frmAddMatrixComp : frmSimpleDialog
    {
        private UltraOptionSet optAdd;

        public frmAddMatrixComp()
        {
            Text = "Add Component";
            optAdd = AddField(null, new UltraOptionSet { Name = "optAdd" }, 60);
        }

        /// <summary>The way chosen to add the component.</summary>
        public RMSAddMatrixComponent ItemType
        {
            get { return (RMSAddMatrixComponent)(int)optAdd.Value; }
        }

        /// <summary>Offers the two ways of the card that opens the dialog, the first chosen.</summary>
        public void Initialize()
        {
            // The card that opens it: the active one, else the last card shown.
            Form l_Card = Form.ActiveForm is frmLotNAssembly || Form.ActiveForm is frmCreateMatrixItem ? Form.ActiveForm
                : Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f is frmLotNAssembly || f is frmCreateMatrixItem));
            bool l_Lot = l_Card is frmLotNAssembly;
            optAdd.Items.Clear();
            optAdd.Items.Add((int)(l_Lot ? RMSAddMatrixComponent.StanardItem : RMSAddMatrixComponent.Component), "Existing item");
            optAdd.Items.Add((int)(l_Lot ? RMSAddMatrixComponent.AdvancedItem : RMSAddMatrixComponent.Wizard), "New item (wizard)");
            optAdd.CheckedIndex = 0;
        }
    }
}
