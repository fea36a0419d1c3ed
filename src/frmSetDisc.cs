/*
 * A discount dialog that collects a discount type, value, optional saving with a date range, a bid
 * flag and an apply-to scope. The constructor swaps the designer's option items for resource-text
 * items keyed 0 and 1 and hides some base toolbar tools. On load the date pickers start disabled,
 * and the save-discount box later toggles them. The discount-type choice switches the numeric
 * editor's mask between percent and currency. Only the SAVE1 tool copies the control values into
 * the public fields and sets DialogResult to OK, while CLOSE sets Cancel and leaves the fields at
 * their defaults.
 */
using System;
using System.Linq;
using System.Windows.Forms;
//
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Common;
using MELDADEX.SR.Rules;
//EnumGrid
using Infragistics.Win.UltraWinGrid;
//Licencia
using MELDADEX.Framework.License.LicenseSpring;
using LicenseSpring;
using System.Runtime.Caching;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.Reports.Core;
using MELDADEX.RMSPOP.Common;
using System.Net.NetworkInformation;
using MELDADEX.RMSPOP.DB;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmSetDisc : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region <<<Declaracion de variables/objetos >>>

        /// <summary>
        /// Result fields, written only by the SAVE1 branch of ultraTB_ToolClick. intDiscOption is
        /// optDiscountType's checked index, where 0 means percentage and 1 means amount per item.
        /// </summary>
        public int intDiscOption = 0;
        public double dblDiscValue = 0.0;
        public bool blnSaveDisc = false;

        public DateTime dtFromDate = new DateTime();
        public DateTime dtToDate = new DateTime();
        public bool blnBid = false;
        public int intSelectionOption = 0;

        #endregion

        public frmSetDisc()
        {
            // The designer's option items are cleared and re-added after InitializeComponent, so
            // the data values are the integers 0 and 1 and the texts come from resources. The
            // order of adding fixes the checked indexes read in SAVE1.
            InitializeComponent();
            // Carga de valores del option
            this.optDiscountType.ValueList.ValueListItems.Clear();
            optDiscountType.Items.Add(0, MELDADEX.APP.Resources.AppResource.OPT_SET_DISCOUNT_PERCENTAGE);
            optDiscountType.Items.Add(1, MELDADEX.APP.Resources.AppResource.OPT_SET_DIS_AMT_ITEM);

            optSelection.ValueList.ValueListItems.Clear();
            optSelection.Items.Add(0, MELDADEX.APP.Resources.AppResource.OPT_APPLY_TO_SELECTION);
            optSelection.Items.Add(1, MELDADEX.APP.Resources.AppResource.OPT_APPLY_TO_ALL_ROW);

            // Ocultando toolbar
            this._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            this._toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;

            // Overwrites the designer's literal captions with resource strings, so it must run
            // after InitializeComponent.
            AssignLabel();
        }

        ///////////////////////////////////////////////////////////
        // Asignacion de Textos																																			//
        ///////////////////////////////////////////////////////////
        private void AssignLabel()
        {
            chkDaveDisc.Text = MELDADEX.APP.Resources.AppResource.CHK_SAVE_DISCOUNT;
            ultraLabel1.Text = MELDADEX.APP.Resources.AppResource.FRM_PRICERND_TXT_002;
            ultraLabel2.Text = MELDADEX.APP.Resources.AppResource.FRM_PRICERND_TXT_003;
            chkBid.Text = MELDADEX.APP.Resources.AppResource.CHK_BID_FLAG;
        }

        ///////////////////////////////////////////////////////////
        // Eventos																																									 //
        ///////////////////////////////////////////////////////////
        private void chkDaveDisc_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are editable only while the discount is to be saved. Load disables
            // them to match the box starting unchecked.
            if (chkDaveDisc.Checked)
            {
                this.dtpFrom.Enabled = true;
                this.dtpTo.Enabled = true;
            }
            else
            {
                this.dtpFrom.Enabled = false;
                this.dtpTo.Enabled = false;
            }
        }

        /// <summary>
        /// Evento del formulario que acaba de cargar
        /// </summary>
        private void frmSetDisc_Load(object sender, EventArgs e)
        {
            this.dtpFrom.Enabled = false;
            this.dtpTo.Enabled = false;
            // Both option sets open with their first item checked, which is percentage and this
            // selection.
            this.optDiscountType.CheckedIndex = 0;
            this.optSelection.CheckedIndex = 0;
        }

        private void optDiscountType_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 gets a currency mask. Any other index, including -1 when nothing is checked,
            // gets the percent mask.
            if (optDiscountType.CheckedIndex == 1)
            {
                txtValue.MaskInput = FormHelper.GetCurrencyMask(0, true);
            }
            else
            {
                txtValue.MaskInput = FormHelper.GetWindowSetting_PercentMask();
            }
        }

        private void optSelection_ValueChanged(object sender, EventArgs e)
        {

        }

        ///////////////////////////////////////////////////////////
        // Eventos Propios del Formulario                        //
        ///////////////////////////////////////////////////////////
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the form without setting DialogResult. Returning true stops the key
            // from being processed further.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Evento del clic de toolbar
        /// </summary>
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "CLOSE":	//Cierre de formulario
                    // Cancel tells the caller that none of the result fields were updated.
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case "SAVE1":	//Cierre y guardar de formulario
                    intDiscOption = optDiscountType.CheckedIndex;
                    dblDiscValue = Convert.ToDouble(txtValue.Value);
                    blnSaveDisc = chkDaveDisc.Checked;
                    DateTime from = Convert.ToDateTime(dtpFrom.Value);
                    DateTime to = Convert.ToDateTime(dtpTo.Value);
                    // The range is widened to whole days: picking 5 March for both dates gives 5
                    // March 00:00:00 to 5 March 23:59:59.
                    from = new DateTime(from.Year, from.Month, from.Day, 0, 0, 0);
                    to = new DateTime(to.Year, to.Month, to.Day, 23, 59, 59);
                    dtFromDate = from;
                    dtToDate = to;
                    blnBid = chkBid.Checked;
                    // 0 means apply to this selection and 1 means apply to all rows, following the
                    // add order in the constructor.
                    intSelectionOption = Convert.ToInt32(optSelection.CheckedIndex);
                    // On a form shown with ShowDialog, setting DialogResult closes it, so no Close
                    // call follows.
                    this.DialogResult = DialogResult.OK;
                    break;
            }
        }
    }
}
