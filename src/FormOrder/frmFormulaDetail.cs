/*
 * A dialog that builds a formula for a grid column: the user picks a source field from the passed
 * hashtable, an action and a value, and a rounding mode, and a label previews the result. The
 * constructor stores the hashtable and defers filling the combos and loading the rounding rules to
 * the Shown event. Every control change reruns DisplayCalculationOnLabel, which awaits
 * calculateNewAmt and stores the result in _NewAmount. After OK sets DialogResult, the caller
 * reads AddedValue, Action, PriceValue, RoundingType, PriceRounding and ApplyFormulaToAllRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraButton = Infragistics.Win.Misc.UltraButton;
using UltraLabel = Infragistics.Win.Misc.UltraLabel;
using MELDADEX.RMSPOP.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.RMS.DB;

namespace MELDADEX.POP.FormOrder
{
    public class frmFormulaDetail : Form
    {
        /// <summary>
        /// Returns the current rules array, which is replaced after the Shown load and again after
        /// the rules dialog closes with OK.
        /// </summary>
        public PriceRoundingModel[] PriceRounding => _priceRounding;

        /// <summary>
        /// Amount of the selected source field. It stays 0 until a selected name matches a
        /// hashtable key, and it keeps its previous value when the text matches no key.
        /// </summary>
        private decimal _Fieldamount = 0;
        private Hashtable _htfieldDetails;
        /// <summary>
        /// Last computed result. It is set only after the awaited calculation finishes, so it can
        /// trail the controls briefly.
        /// </summary>
        private decimal _NewAmount;
        private readonly RoundingRulesDetail roundingRulesDetail;

        #region Form Variables
        private UltraLabel lblTitle;
        private UltraLabel lblSetPriceTo;
        private UltraComboEditor cmbPriceType;
        private UltraComboEditor cmbAction;
        private UltraComboEditor cmbRounding;
        private UltraMaskedEdit txtValue;
        private UltraButton cmbPrice;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblExample;
        private UltraButton btnOK;
        private UltraButton btnCancel;
        private UltraLabel lblRounding;
        private UltraOptionSet optOrderType;

        /// <summary>
        /// CheckedIndex 0 gives false (this row only) and 1 gives true (all rows).
        /// Convert.ToBoolean treats any nonzero index, including -1 for no choice, as true.
        /// </summary>
        public bool ApplyFormulaToAllRow => Convert.ToBoolean(optOrderType.CheckedIndex);

        #endregion Form Variables

        public decimal AddedValue => _NewAmount;
        /// <summary>
        /// The enum value is the combo position, so the item order supplied by FillAction must
        /// match PriceAction.
        /// </summary>
        public PriceAction Action => (PriceAction)cmbAction.SelectedIndex;
        public string PriceType => cmbPriceType.Text;

        /// <summary>
        /// The masked editor edits a double. An empty DBNull value reads as 0.
        /// </summary>
        public decimal PriceValue =>
            Convert.ToDecimal(txtValue.Value == DBNull.Value ? 0 : txtValue.Value);

        public RoundingType RoundingType => (RoundingType)cmbRounding.SelectedIndex;

        /// <summary>
        /// Holds five null slots until InitializeAsync replaces the array.
        /// </summary>
        public PriceRoundingModel[] _priceRounding = new PriceRoundingModel[5];

        public frmFormulaDetail(Hashtable hashtable, string setLabel)
        {
            InitializeComponent();
            roundingRulesDetail = new RoundingRulesDetail();
            _htfieldDetails = hashtable;
            lblSetPriceTo.Text = $@"Set {setLabel} To";
            // Filling the combos here, rather than in the constructor, means their ValueChanged
            // handlers first fire when the form is shown.
            Shown += async (sender, args) => await OnFormShownAsync();
        }

        private void OKClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private async void PriceTypeValueChanged(object sender, EventArgs e)
        {
            // A DBNull field value is converted from "0.00", so it becomes 0.
            if (_htfieldDetails.ContainsKey(cmbPriceType.Text))
                _Fieldamount =
                    Convert.ToDecimal(_htfieldDetails[cmbPriceType.Text] == DBNull.Value
                        ? "0.00"
                        : _htfieldDetails[cmbPriceType.Text]);
            DisplayCalculationOnLabel();
        }

        /// <summary>
        /// Builds the string "00", which gives the "0.00" format used by the preview. For example,
        /// 12.5 displays as "12.50".
        /// </summary>
        private string CurrencyDecimalFormat()
        {
            string _strValue = "";
            for (int i = 1; i <= 2; i++)
                _strValue += "0";

            return _strValue;
        }

        public async Task<decimal> calculateNewAmt()
        {
            boPriceFields _PriceField = new boPriceFields();
            decimal decnewamt;
            decnewamt = 0;

            // Normalises an empty input to 0 before any Convert call.
            if (txtValue.Value == null || txtValue.Value == DBNull.Value)
                txtValue.Value = 0d;

            // Applies the action to the field amount. For example, a field of 10 with Multiply and
            // 1.5 gives 15. An index matching no case, such as -1, leaves the result at 0.
            switch (cmbAction.SelectedIndex)
            {
                case (int)PriceAction.Add:
                    decnewamt = _Fieldamount + Convert.ToDecimal(txtValue.Value);
                    break;

                case (int)PriceAction.Subtract:
                    decnewamt = _Fieldamount - Convert.ToDecimal(txtValue.Value);
                    break;

                case (int)PriceAction.Multiply:
                    decnewamt = _Fieldamount * Convert.ToDecimal(txtValue.Value);
                    break;

                case (int)PriceAction.Divide:
                    // Division by zero is avoided by returning the field amount unchanged.
                    if (txtValue.Value == null || Convert.ToDouble(txtValue.Value) == 0)
                        decnewamt = _Fieldamount;
                    else
                        decnewamt = _Fieldamount / Convert.ToDecimal(txtValue.Value);
                    break;

                default:
                    break;
            }

            decimal decroundamt;
            // The mode is passed to Calculate as 0 for Automatic, 1 for Nearest and 2 for Upwards,
            // together with the loaded rules.
            switch (cmbRounding.SelectedIndex)
            {
                case (int)RoundingType.NoRounding:
                    decnewamt = decnewamt;
                    break;

                case (int)RoundingType.Automatic:
                    decroundamt = await _PriceField.Calculate(decnewamt, 0, _priceRounding);
                    // Automatic keeps the unrounded amount when Calculate returns zero. Nearest
                    // and Upwards take the returned value as it is, even if it is zero.
                    decnewamt = decroundamt == decimal.Zero ? decnewamt : decroundamt;
                    break;

                case (int)RoundingType.Nearest:
                    decroundamt = await _PriceField.Calculate(decnewamt, 1, _priceRounding);
                    decnewamt = decroundamt;
                    break;

                case (int)RoundingType.Upwards:
                    decroundamt = await _PriceField.Calculate(decnewamt, 2, _priceRounding);
                    decnewamt = decroundamt;
                    break;

                default:
                    break;
            }

            return decnewamt;
        }

        private async Task OnFormShownAsync()
        {
            FillCombo();
            try
            {
                // If loading fails, the error is reported and _priceRounding keeps its previous
                // array.
                _priceRounding = await roundingRulesDetail.InitializeAsync();
            }
            catch (Exception ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, ex);
            }
        }

        private void FillCombo()
        {
            cmbPriceType.ValueList = roundingRulesDetail.FillPriceType(_htfieldDetails);
            // Selects "Price" when it is a hashtable key, otherwise the first listed field.
            cmbPriceType.Text = "Price";
            if (!_htfieldDetails.ContainsKey(cmbPriceType.Text) && cmbPriceType.ValueList?.ValueListItems?.Count > 0)
            {
                cmbPriceType.Text = cmbPriceType.ValueList.ValueListItems[0].DisplayText;
            }

            cmbAction.ValueList = roundingRulesDetail.FillAction();
            cmbAction.SelectedIndex = 0;
            cmbRounding.ValueList = roundingRulesDetail.FillRoundingItem();
            cmbRounding.SelectedIndex = 0;
            optOrderType.ValueList = roundingRulesDetail.FillOrderType();
            optOrderType.CheckedIndex = 0;
        }

        /// <summary>
        /// Callers do not await this method, so the label and _NewAmount update after the
        /// calculation completes. For example, a field of 10 with an adding action and 2.5 shows
        /// "10.00 &lt;action text&gt; 2.50 =  12.50".
        /// </summary>
        public async void DisplayCalculationOnLabel()
        {
            _NewAmount = await calculateNewAmt();
            lblExample.Text = string.Format("{0:0." + CurrencyDecimalFormat() + "}", _Fieldamount) + " " +
                              cmbAction.Text + " " + (txtValue.Value == null
                                  ? "0.00"
                                  : string.Format("{0:0." + CurrencyDecimalFormat() + "}",
                                      txtValue.Value)) + " =  " +
                              string.Format("{0:0." + CurrencyDecimalFormat() + "}", _NewAmount);
        }

        private async void RoundingValueChanged(object sender, EventArgs e)
        {
            DisplayCalculationOnLabel();
            // Price Rules is enabled only when a rounding mode other than index 0 is chosen.
            if (cmbRounding.SelectedIndex == 0) cmbPrice.Enabled = false;
            else cmbPrice.Enabled = true;
        }

        private async void Price_ValueChanged(object sender, EventArgs e)
        {
            DisplayCalculationOnLabel();
        }

        private async void ActionValueChanged(object sender, EventArgs e)
        {
            DisplayCalculationOnLabel();
        }

        private async void CmbPrice_Click(object sender, EventArgs e)
        {
            // Rules are reloaded and the preview is recomputed only when the rules dialog returns
            // OK. Cancel leaves the current rules in place.
            if (roundingRulesDetail.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _priceRounding = await roundingRulesDetail.InitializeAsync();
                }
                catch (Exception ex)
                {
                    MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, ex);
                }
                DisplayCalculationOnLabel();
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates and lays out the controls and wires the ValueChanged and Click handlers.
        /// txtValue accepts a double with the mask 9.2, and optOrderType offers two items with data
        /// values 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetPriceTo = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPriceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRounding = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtValue = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cmbPrice = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblExample = new Infragistics.Win.Misc.UltraLabel();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblRounding = new Infragistics.Win.Misc.UltraLabel();
            this.optOrderType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRounding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optOrderType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(58, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(323, 33);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "This Screen will allow you to set the column values based on a formula using other" +
    " columns in the grid.";
            // 
            // lblSetPriceTo
            // 
            this.lblSetPriceTo.Location = new System.Drawing.Point(9, 58);
            this.lblSetPriceTo.Name = "lblSetPriceTo";
            this.lblSetPriceTo.Size = new System.Drawing.Size(100, 16);
            this.lblSetPriceTo.TabIndex = 1;
            this.lblSetPriceTo.Text = "Set Cost To";
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPriceType.Location = new System.Drawing.Point(8, 78);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(141, 21);
            this.cmbPriceType.TabIndex = 3;
            this.cmbPriceType.ValueChanged += PriceTypeValueChanged;
            // 
            // cmbAction
            // 
            this.cmbAction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAction.Location = new System.Drawing.Point(155, 78);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(62, 21);
            this.cmbAction.TabIndex = 4;
            this.cmbAction.ValueChanged += ActionValueChanged;
            // 
            // cmbRounding
            // 
            this.cmbRounding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRounding.Location = new System.Drawing.Point(8, 135);
            this.cmbRounding.Name = "cmbRounding";
            this.cmbRounding.Size = new System.Drawing.Size(209, 21);
            this.cmbRounding.TabIndex = 5;
            this.cmbRounding.ValueChanged += RoundingValueChanged;
            // 
            // txtValue
            // 
            this.txtValue.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.txtValue.InputMask = "{double:9.2}";
            this.txtValue.Location = new System.Drawing.Point(223, 78);
            this.txtValue.Name = "txtValue";
            this.txtValue.NonAutoSizeHeight = 20;
            this.txtValue.Size = new System.Drawing.Size(147, 20);
            this.txtValue.TabIndex = 6;
            this.txtValue.ValueChanged += Price_ValueChanged;
            // 
            // cmbPrice
            // 
            this.cmbPrice.Location = new System.Drawing.Point(283, 135);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.Size = new System.Drawing.Size(87, 23);
            this.cmbPrice.TabIndex = 7;
            this.cmbPrice.Text = "Price Rules";
            this.cmbPrice.Click += CmbPrice_Click;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblExample);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 162);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(366, 58);
            this.ultraGroupBox1.TabIndex = 8;
            this.ultraGroupBox1.Text = "Examples";
            // 
            // lblExample
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblExample.Appearance = appearance1;
            this.lblExample.Location = new System.Drawing.Point(8, 19);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(351, 33);
            this.lblExample.TabIndex = 0;
            this.lblExample.Text = "$12.990 + $0.000 = $12.990";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(217, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += OKClick;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(295, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += CancelClick;
            // 
            // lblRounding
            // 
            this.lblRounding.Location = new System.Drawing.Point(11, 116);
            this.lblRounding.Name = "lblRounding";
            this.lblRounding.Size = new System.Drawing.Size(100, 17);
            this.lblRounding.TabIndex = 12;
            this.lblRounding.Text = "Rounding";
            // 
            // optOrderType
            // 
            this.optOrderType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.optOrderType.ItemOrigin = new System.Drawing.Point(0, 2);
            valueListItem1.DataValue = ((byte)(0));
            valueListItem1.DisplayText = "Apply formula to this row only.";
            valueListItem2.DataValue = ((byte)(1));
            valueListItem2.DisplayText = "Apply formula to all rows in this column";
            this.optOrderType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optOrderType.ItemSpacingHorizontal = 20;
            this.optOrderType.ItemSpacingVertical = 10;
            this.optOrderType.Location = new System.Drawing.Point(8, 224);
            this.optOrderType.Name = "optOrderType";
            this.optOrderType.Size = new System.Drawing.Size(366, 55);
            this.optOrderType.TabIndex = 13;
            this.optOrderType.TextIndentation = 3;
            // 
            // frmFormulaDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 318);
            this.Controls.Add(this.optOrderType);
            this.Controls.Add(this.lblRounding);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cmbPrice);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.cmbRounding);
            this.Controls.Add(this.cmbAction);
            this.Controls.Add(this.cmbPriceType);
            this.Controls.Add(this.lblSetPriceTo);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFormulaDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formula";
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRounding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optOrderType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
