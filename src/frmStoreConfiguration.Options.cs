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
            PlaceOptionsPage();
            PlaceRoundingPage();
            PlaceTaxationFrame();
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

        /// <summary>
        /// Puts the options tree, with the explanation of the chosen option below it, on the
        /// "Store rules" tab page: the designer parts create the page's panel, tree and label and
        /// handle the tree's events, but place and wire none of them.
        /// </summary>
        private void PlaceOptionsPage()
        {
            pnlOptions.Name = "pnlOptions";
            lblExplanation.Name = "lblExplanation";
            ultraTreeOptions.Name = "ultraTreeOptions";
            lblExplanation.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblExplanation.Height = 48;
            ultraTreeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraTreeOptions.CheckBoxes = true;
            pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlOptions.Controls.Add(ultraTreeOptions);
            pnlOptions.Controls.Add(lblExplanation);
            ultraTabPageControl1.Controls.Add(pnlOptions);
            ultraTreeOptions.AfterExpand += ultraTreeOptions_AfterExpand;
            ultraTreeOptions.AfterCollapse += ultraTreeOptions_AfterCollapse;
            ultraTreeOptions.MouseDown += ultraTreeOptions_MouseDown;
            ultraTreeOptions.MouseUp += ultraTreeOptions_MouseUp;
            ultraTreeOptions.KeyUp += ultraTreeOptions_KeyUp;
        }
        #endregion
    }
}
