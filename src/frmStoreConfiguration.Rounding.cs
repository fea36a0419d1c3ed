using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration
    {
        #region Rounding rules page
        /// <summary>
        /// Puts the price rounding rules on the "Rounding rules" tab page: the designer parts
        /// create the page's panel and its controls and place the lower rows, but leave the
        /// headings, the first three ranges and the rounding methods without a place and none of
        /// them on the page. Five rows of from / to / multiple / end price, as the placed rows
        /// already stand (27 pixels apart from y 72).
        /// </summary>
        private void PlaceRoundingPage()
        {
            panel2.Name = "panel2";
            panel2.Dock = DockStyle.Fill;
            Place(chkPriceRounding, "chkPriceRounding", "Round prices calculated from cost", 22, 8, 300, 17);
            Place(chkEntryRounding, "chkEntryRounding", "Round prices entered", 330, 8, 200, 17);
            Place(lblPriceRange, "lblPriceRange", "Price range", 22, 32, 190, 14);
            Place(lblRoundingRules, "lblRoundingRules", "Rounding rules", 245, 32, 250, 14);
            Place(lblFrom, "lblFrom", "From", 22, 52, 82, 14);
            Place(lblTo, "lblTo", "To", 132, 52, 82, 14);
            Place(lblMakePrice, "lblMakePrice", "Make price a multiple of", 245, 52, 140, 14);
            Place(lblEndPrice, "lblEndPrice", "End price with", 388, 52, 104, 14);
            UltraNumericEditor[] l_From = { txtRangeFr1, txtRangeFr2, txtRangeFr3 };
            UltraNumericEditor[] l_To = { txtRangeTo1, txtRangeTo2, txtRangeTo3 };
            for (int i = 0; i < 3; i++)
            {
                int l_Y = 72 + 27 * i;
                foreach (UltraNumericEditor l_Box in new[] { l_From[i], l_To[i] })
                {
                    l_Box.NumericType = NumericType.Double;
                    l_Box.PromptChar = ' ';
                    l_Box.Tag = (i + 1).ToString();
                }
                Place(l_From[i], "txtRangeFr" + (i + 1), null, 22, l_Y, 82, 21);
                Place(l_To[i], "txtRangeTo" + (i + 1), null, 132, l_Y, 82, 21);
            }
            txtRangeTo1.Validating += txtRangeTo1_Validating;
            txtRangeTo2.Validating += txtRangeTo2_Validating;
            txtRangeTo3.Validating += txtRangeTo3_Validating;
            Place(optUp, "optUp", "Round up", 132, 221, 107, 17);
            Place(optDown, "optDown", "Round down", 245, 221, 107, 17);
            foreach (Control l_Control in new Control[] { OptNear, txtRangeFr4, txtRangeTo4, txtRangeFr5, txtRangeTo5,
                chkMultiple1, chkMultiple2, chkMultiple3, chkMultiple4, chkMultiple5, txtMultiple1, txtMultiple2, txtMultiple3, txtMultiple4, txtMultiple5,
                chkEndPrice1, chkEndPrice2, chkEndPrice3, chkEndPrice4, chkEndPrice5, txtEndPrice1, txtEndPrice2, txtEndPrice3, txtEndPrice4, txtEndPrice5 })
                panel2.Controls.Add(l_Control);
            ultraTabPageControl2.Controls.Add(panel2);
        }
        #endregion

        #region Sales taxes page
        /// <summary>
        /// Puts the method of taxation in its frame on the "Sales taxes" tab page: the designer
        /// parts create the frame's option set and VAT boxes and place none of them, nor the frame
        /// itself: it stands above the tax schedule basis, as wide, its boxes under that frame's
        /// boxes. The VAT boxes are in use with the value added tax alone
        /// (ultraOptionMethodOfTaxation_ValueChanged).
        /// </summary>
        private void PlaceTaxationFrame()
        {
            ugrpMethodOfTaxation.Bounds = new Rectangle(ugrpTaxScheduleBasis.Left, 3, ugrpTaxScheduleBasis.Width, 88);
            ultraOptionMethodOfTaxation.ItemSpacingVertical = 5;
            int l_X = cmbDefaultItemTaxGroup.Left, l_Width = cmbDefaultItemTaxGroup.Width;
            Place(ugrpMethodOfTaxation, ultraOptionMethodOfTaxation, "ultraOptionMethodOfTaxation", null, 20, 19, 200, 57);
            Place(ugrpMethodOfTaxation, lblVATRegNo, "lblVATRegNo", null, 240, 24, l_X - 250, 14);
            Place(ugrpMethodOfTaxation, txtVATRegNo, "txtVATRegNo", null, l_X, 21, l_Width, 21);
            Place(ugrpMethodOfTaxation, lblVATDetailID, "lblVATDetailID", null, 240, 51, l_X - 250, 14);
            Place(ugrpMethodOfTaxation, txtVATDetailID, "txtVATDetailID", null, l_X, 48, l_Width, 21);
        }
        #endregion

        #region Placing
        private void Place(Control control, string name, string text, int x, int y, int width, int height)
        {
            Place(panel2, control, name, text, x, y, width, height);
        }

        private void Place(Control parent, Control control, string name, string text, int x, int y, int width, int height)
        {
            control.Name = name;
            if (text != null) control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
        }
        #endregion
    }
}
