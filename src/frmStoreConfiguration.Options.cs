namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration
    {
        #region Options page
        /// <summary>
        /// Builds the nodes of the options tree, which the form's designer parts name but do not
        /// create: one folder per group, in the order ultraTreeOptions_AfterExpand counts them,
        /// and one option per key the form reads (AssignLabel gives them their texts).
        /// </summary>
        private void BuildOptionNodes()
        {
            string[] l_Groups = { "Customer", "General", "Item", "POS", "PurchaseOrder", "ReasonCode", "SerialNumber" };
            string[] l_Prefixes = { "Customer", "General", "Item", "POS", "PURCH", "ReasonCode", "SerialNumber" };
            int[] l_Counts = { 10, 7, 11, 18, 2, 15, 5 };
            ultraTreeOptions.Nodes.Clear();
            for (int i = 0; i < l_Groups.Length; i++)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode l_Group = ultraTreeOptions.Nodes.Add(l_Groups[i], l_Groups[i]);
                for (int j = 1; j <= l_Counts[i]; j++)
                    l_Group.Nodes.Add(l_Prefixes[i] + j, l_Prefixes[i] + j);
            }
        }
        #endregion
    }
}
