namespace MELDADEX.POP
{
    using Infragistics.Win.UltraWinTree;
    using MELDADEX.RMSPOP.Forms.Base;
    using System.Windows.Forms;

    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// The option groups of the Global options tree and how many check-box options each holds,
        /// in the order the expand and collapse handlers index them.
        /// </summary>
        private static readonly string[][] OPTION_GROUPS =
        {
            new[] { "Customer", "Customer", "10" },
            new[] { "General", "General", "7" },
            new[] { "Item", "Item", "11" },
            new[] { "POS", "POS", "18" },
            new[] { "PurchaseOrder", "PURCH", "2" },
            new[] { "ReasonCode", "ReasonCode", "15" },
            new[] { "SerialNumber", "SerialNumber", "5" },
        };

        /// <summary>
        /// Fills the Global options tree with its groups and their check-box options (keyed
        /// group name + number), which AssignLabel captions and the load and save of the
        /// configuration read, and shows it on its tab page.
        /// </summary>
        private void CreateOptionTree()
        {
            ultraTreeOptions.CheckBoxes = true;
            ultraTreeOptions.Dock = DockStyle.Fill;
            foreach (string[] l_Group in OPTION_GROUPS)
            {
                UltraTreeNode l_Node = ultraTreeOptions.Nodes.Add(l_Group[0], l_Group[0]);
                for (int i = 1; i <= int.Parse(l_Group[2]); i++)
                {
                    l_Node.Nodes.Add(l_Group[1] + i, l_Group[1] + i);
                }
            }
            ultraTreeOptions.AfterExpand += new AfterNodeChangedEventHandler(ultraTreeOptions_AfterExpand);
            ultraTreeOptions.AfterCollapse += new AfterNodeChangedEventHandler(ultraTreeOptions_AfterCollapse);
            ultraTabPageControl2.Controls.Add(ultraTreeOptions);
        }
    }
}
