using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Asks which kind of item to create: a standard item, a matrix, a lot matrix or an
    /// assembly (only the last three for matrix components). OK leaves the choice in
    /// <see cref="ItemType"/>.
    /// </summary>
    public class frmItemType : frmSimpleDialog
    {
        private UltraOptionSet optType;

        public frmItemType()
        {
            Text = AppResource.ITEMCARD_LBL_ITEMTYPE;
            optType = AddField(null, new UltraOptionSet { Name = "optType" }, 100);
        }

        /// <summary>The kind of item chosen.</summary>
        public ItemType ItemType
        {
            get { return optType.Value == null ? ItemType.None : (ItemType)(int)optType.Value; }
        }

        /// <summary>Offers the kinds of item of <paramref name="component"/>, the first chosen.</summary>
        public void Initialize(enumItem_Component component)
        {
            optType.Items.Clear();
            if (component == enumItem_Component.EnumStandard)
                optType.Items.Add((int)ItemType.Standard, "Standard");
            optType.Items.Add((int)ItemType.Matrix, "Matrix");
            optType.Items.Add((int)ItemType.Lot, AppResource.LOTMATRIX_ITEMTYPE);
            optType.Items.Add((int)ItemType.Assembly, "Assembly");
            optType.CheckedIndex = 0;
        }

        protected override bool Accept()
        {
            if (optType.Value == null)
            {
                GlobalRMS.HandleValidation(AppResource.MSG_SELECT_ITEM_TYPE);
                return false;
            }
            return true;
        }
    }
}
