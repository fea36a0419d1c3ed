/*
 * Dialog for building a price formula: the current amount of a chosen price type is combined with
 * an operator and a typed value, then optionally rounded. The caller builds it with the wizard
 * business object and then calls InitForm with the field name, an amount and a hashtable of
 * amounts keyed by price type caption. Each change to price type, operator, value or rounding
 * rebuilds the example line through calculateNewAmt, which also records the chosen price type,
 * value and rounding type. Saving or clicking OK stores the scope, operator and final amount,
 * which the caller reads back through the read-only properties.
 */
namespace MELDADEX.POP
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.Core.Shared.BO.Organization;
    using MELDADEX.POP.BIZRule;
    using MELDADEX.POP.BO;
    using MELDADEX.POP.Common;
    using MELDADEX.RMS.BO;
    using MELDADEX.RMSPOP.Forms;
    using MELDADEX.RMSPOP.Forms.Base;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.ResMgr;
    using System.Configuration;

    public class frmUpdateItemformula : frmBaseCard
    {
        /// <summary>
        /// Labels come from resources after the designer layout runs, so they replace the
        /// designer's placeholder texts.
        /// </summary>
        public frmUpdateItemformula()
        {
            this.InitializeComponent();
            this.AssignLabel();
            this.Text = MELDADEX.APP.Resources.AppResource.ITEMFORMULA_FORM_CAPTION;
        }

        private void AssignLabel()
        {
            this.gbformula.Text = MELDADEX.APP.Resources.AppResource.ITEMFORMULA_GRB_FIELDNAME;
            this.lblRounding.Text = MELDADEX.APP.Resources.AppResource.ITEMFORMULA_LBL_ROUNDING;
            this.cmdPriceRules.Text = MELDADEX.APP.Resources.AppResource.ITEMFORMULA_CMD_PRICERULES;
        }

        /// <summary>
        /// Chains to the default constructor, then keeps the wizard object whose price type table
        /// Fillcombo loads, so InitForm needs this constructor to have been used.
        /// </summary>
        public frmUpdateItemformula(POP.BO.boAdvItemUpdateWzd Bo)
            : this()
        {
            _bo = Bo;
        }

        public void InitForm(string SelectedFieldName, decimal amount, System.Collections.Hashtable ht)
        {
            // The hashtable is stored before Fillcombo because filling and selecting the lists can
            // raise the value-changed handlers, and cmbPriceType's handler reads it.
            this._htfieldDetails = ht;
            _SelectedFieldName = SelectedFieldName;
            _amount = amount;

            Fillcombo();
            if (cmbRounding.SelectedIndex == 0)
                cmdPriceRules.Enabled = false;
            // Looks up the amount of the price type selected after filling; if the caption is not
            // a key, _Fieldamount keeps its current value, which is zero on a first call. An empty
            // string or DBNull, whose ToString is empty, becomes 0.
            if (_htfieldDetails.ContainsKey(cmbPriceType.Text))
            {
                this._Fieldamount = Convert.ToDecimal(string.IsNullOrEmpty(_htfieldDetails[cmbPriceType.Text].ToString()) ? 0 : _htfieldDetails[cmbPriceType.Text]);
            }
            this.gbformula.Text = MELDADEX.APP.Resources.AppResource.LBL_SET + " " + _SelectedFieldName;
            // With 2 currency decimals this reads like 48.00 + 100.00 =  148.00; a null value is
            // shown as a fixed 0.00.
            this.lblExample.Text = string.Format("{0:0."+CurrencyDecimalFormat()+ "}", _Fieldamount) + " " + cmbAction.Text + " " + (this.txtValue.Value == null ? "0.00" : string.Format("{0:0." + CurrencyDecimalFormat() + "}", this.txtValue.Value)) + " =  " + string.Format("{0:0." + CurrencyDecimalFormat() + "}", calculateNewAmt());

            // Hides the base card's alternate save tools, refresh and the navigation ribbon group;
            // the tools are looked up by key and must exist in the base toolbar.
            base._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            base._toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            base._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            base._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
        }

        /// <summary>
        /// The cast requires the global session to be a SessionRMS.
        /// </summary>
        private void frmUpdateItemformula_Load(object sender, EventArgs e)
        {
            ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
        }

        private void ultraGroupBox1_Click(object sender, EventArgs e)
        {
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Persists nothing. It only captures the scope (option 0 is this selection, 1 is all rows
        /// in the column), the operator symbol and the computed amount, and it always reports
        /// success. Any other option index leaves the previous flag.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool returnVal = true;
            switch (this.optOrderType.CheckedIndex)
            {
                case 0:
                    this._applyformulatoallrow = false;
                    break;
                case 1:
                    this._applyformulatoallrow = true;
                    break;
            }
            this._action = cmbAction.Text;
            this._enteredamonut = calculateNewAmt();
            return returnVal;
        }

        /// <summary>
        /// Captures the same results as SaveRecord, so the properties are filled whichever path
        /// closes the dialog.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            switch (this.optOrderType.CheckedIndex)
            {
                case 0:
                    this._applyformulatoallrow = false;
                    break;
                case 1:
                    this._applyformulatoallrow = true;
                    break;
            }
            this._action = cmbAction.Text;
            this._enteredamonut = calculateNewAmt();
        }

        /// <summary>
        /// Meaningful after SaveRecord or the OK click; until then it holds the default false.
        /// </summary>
        public bool ApplyFormulaToAllRow
        {
            get
            {
                return _applyformulatoallrow;
            }
        }

        /// <summary>
        /// Holds the formula result after rounding, not the typed value; the typed value is
        /// PriceValue.
        /// </summary>
        public decimal AddedValue
        {
            get
            {
                return this._enteredamonut;
            }
        }

        public string Action
        {
            get
            {
                return this._action;
            }
        }


        /// <summary>
        /// Set on every calculateNewAmt call, so it follows the latest example refresh and is not
        /// limited to the save.
        /// </summary>
        public string PriceType
        {
            get
            {
                return this._PriceType;
            }
        }
        public decimal PriceValue
        {
            get
            {
                return this._PriceValue;
            }
        }
        public int RoundingType
        {
            get
            {
                return this._RoundingType;
            }
        }
        MELDADEX.POP.BO.boAdvItemUpdateWzd _bo = null;
        string _SelectedFieldName;
        decimal _amount;
        /// <summary>
        /// Left operand of the formula: the amount of the selected price type taken from
        /// _htfieldDetails.
        /// </summary>
        decimal _Fieldamount;
        /// <summary>
        /// Maps price type caption to current amount; values may be DBNull or empty.
        /// </summary>
        System.Collections.Hashtable _htfieldDetails;
        CultureInfo cultureinfo = System.Threading.Thread.CurrentThread.CurrentCulture;

        string _action;
        bool _applyformulatoallrow;
        decimal _enteredamonut;
        string _PriceType;
        decimal _PriceValue;
        int _RoundingType;

        private Infragistics.Win.Misc.UltraGroupBox gbformula;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPriceType;
        private System.Windows.Forms.Label lblRounding;
        private Infragistics.Win.Misc.UltraButton cmdPriceRules;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRounding;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optOrderType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValue;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The order of the entries matters: calculateNewAmt switches on the cmbAction index (0
        /// '+', 1 '-', 2 '*', 3 '/') and the cmbRounding index (0 none, 1 configured rules, 2 up, 3
        /// down), and SaveRecord switches on the option index.
        /// </summary>
        private void Fillcombo()
        {
            ComboHelper.FillCombo(cmbPriceType, _bo.dtPriceType(), "Caption");
            cmbAction.Items.Clear();
            cmbAction.Items.Add("+");
            cmbAction.Items.Add("-");
            cmbAction.Items.Add("*");
            cmbAction.Items.Add("/");
            cmbAction.SelectedIndex = 0;
            
            cmbRounding.Items.Clear();
            cmbRounding.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_DONT_ROUND_RESULT);
            cmbRounding.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ROUND_RESULT_CONFI_RULES);
            cmbRounding.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ROUND_RESULT_UP);
            cmbRounding.Items.Add(MELDADEX.APP.Resources.AppResource.LBL_ROUND_RESULT_DOWN);
            cmbRounding.SelectedIndex = 0;

            // Replaces the designer's option items with resource texts; only CheckedIndex is read
            // later, not the data values 1 and 2.
            optOrderType.Items.Clear();
            this.optOrderType.Items.Add(1, MELDADEX.APP.Resources.AppResource.LBL_APPLY_FORMULA_TO_THIS_SELECTION);
            this.optOrderType.Items.Add(2, MELDADEX.APP.Resources.AppResource.LBL_APPLY_FORMULA_TO_ALL_ROWS);
            this.optOrderType.CheckedIndex = 0;
        }

        /// <summary>
        /// Refreshes the example, and enables Price Rules only when some rounding is chosen.
        /// </summary>
        private void cmbRounding_ValueChanged(object sender, EventArgs e)
        {
            this.lblExample.Text = string.Format("{0:0."+CurrencyDecimalFormat()+"}", _Fieldamount) + " " + cmbAction.Text + " " + (this.txtValue.Value == null ? "0.00" : string.Format("{0:0." + CurrencyDecimalFormat() + "}", this.txtValue.Value)) + " =  " + string.Format("{0:0." + CurrencyDecimalFormat() + "}", calculateNewAmt());
            if (cmbRounding.SelectedIndex == 0)
                cmdPriceRules.Enabled = false;
            else
                cmdPriceRules.Enabled = true;
        }

        /// <summary>
        /// Applies the operator to _Fieldamount and the typed value, then the rounding. For
        /// example, 48 + 12.30 gives 60.30, which rounds up to 61 or down to 60.
        /// </summary>
        public decimal calculateNewAmt()
        {
            decimal tmpAmt = 0;
            _RoundingType = cmbRounding.SelectedIndex;
            _PriceType = cmbPriceType.Text;
            // Convert.ToDecimal returns 0 for null, so both null and DBNull give a PriceValue of
            // 0.
            _PriceValue = Convert.ToDecimal(this.txtValue.Value == DBNull.Value ? 0 : this.txtValue.Value);
            // A blank value is written back as 0 so the arithmetic below has a number. This
            // assignment can itself raise txtValue's ValueChanged handler, which calls back here
            // once with a value that is no longer null.
            if (this.txtValue.Value == null || this.txtValue.Value == DBNull.Value)
                    this.txtValue.Value = 0.0;
            switch (cmbAction.SelectedIndex)
            {
                case 0:
                    tmpAmt = _Fieldamount + Convert.ToDecimal(this.txtValue.Value);
                    break;
                case 1:
                    tmpAmt = _Fieldamount - Convert.ToDecimal(this.txtValue.Value);
                    break;
                case 2:
                    tmpAmt = _Fieldamount * Convert.ToDecimal(this.txtValue.Value);
                    break;
                case 3:
                    // A zero divisor leaves the amount unchanged, so 48 / 0 gives 48 and no
                    // exception is thrown.
                    if (this.txtValue.Value == null || Convert.ToDouble(this.txtValue.Value) == 0)
                        tmpAmt = _Fieldamount;
                    else
                     tmpAmt = _Fieldamount / Convert.ToDecimal(this.txtValue.Value);
                    break;
            }
           
            switch (cmbRounding.SelectedIndex)
            {
                case 0://None
                    tmpAmt = tmpAmt;
                    break;
                case 1://Round
                    // A result of 0 from the configured rules is treated as no rounding, and the
                    // unrounded amount is kept.
                    decimal Result = Global.BRule.Configuration.PriceRounding.Calculate(tmpAmt, Global.BRule.Configuration.PriceRounding.CalcOK);
                    tmpAmt = (Result == 0 ? tmpAmt : Result);
                    break;
                case 2://up $
                    // Ceiling and Floor round to whole units: 12.30 becomes 13 or 12, and -12.30
                    // becomes -12 or -13.
                    tmpAmt = System.Math.Ceiling(tmpAmt);
                    break;
                case 3://down $
                    tmpAmt = System.Math.Floor(tmpAmt);
                    break;
            }
            return tmpAmt;
        }

        private void cmbAction_ValueChanged(object sender, EventArgs e)
        {
            this.lblExample.Text = string.Format("{0:0."+CurrencyDecimalFormat()+"}", _Fieldamount) + " " + cmbAction.Text + " " + (this.txtValue.Value == null ? "0.00" : string.Format("{0:0." + CurrencyDecimalFormat() + "}", this.txtValue.Value)) + " =  " + string.Format("{0:0." + CurrencyDecimalFormat() + "}", calculateNewAmt());
        }

        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            if (_htfieldDetails.ContainsKey(cmbPriceType.Text))
            {
                this._Fieldamount = Convert.ToDecimal(_htfieldDetails[cmbPriceType.Text] == DBNull.Value ? "0.00" : _htfieldDetails[cmbPriceType.Text]);
            }
            this.lblExample.Text = string.Format("{0:0." + CurrencyDecimalFormat() + "}", _Fieldamount) + " " + cmbAction.Text + " " + (this.txtValue.Value == null ? "0.00" : string.Format("{0:0." + CurrencyDecimalFormat() + "}", this.txtValue.Value)) + " =  " + string.Format("{0:0." + CurrencyDecimalFormat() + "}", calculateNewAmt());
        }
        /// <summary>
        /// Builds the zeros after the decimal point for the format strings. With 2 currency digits
        /// it returns 00, giving {0:0.00}; a price type caption containing Cost gets 2 more, giving
        /// 0000. The Cost match is case-sensitive.
        /// </summary>
        private string CurrencyDecimalFormat()
        {
            string FormatedString = "";
            CultureInfo _MachineCulture = MELDADEX.APP.Forms.FormHelper.MachinCultureInfo;
            //+2 for get 2 more decimal point for unit cost
            int i = (cmbPriceType.Text.Contains("Cost")) ? _MachineCulture.NumberFormat.CurrencyDecimalDigits + 2 : _MachineCulture.NumberFormat.CurrencyDecimalDigits;
            
            for (int j = 1; j <= i; j++)            
                FormatedString += "0";            

            return FormatedString;
        }

        private void txtValue_ValueChanged(object sender, EventArgs e)
        {
            this.lblExample.Text = string.Format("{0:0." + CurrencyDecimalFormat() + "}", _Fieldamount) + " " + cmbAction.Text + " " + (this.txtValue.Value == null ? "0.00" : string.Format("{0:0." + CurrencyDecimalFormat() + "}", this.txtValue.Value)) + " =  " + string.Format("{0:0." + CurrencyDecimalFormat() + "}", calculateNewAmt());
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Its texts, such as the example line, the group caption and the option captions, are
        /// placeholders that AssignLabel, InitForm and Fillcombo replace at run time.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateItemformula));
            this.gbformula = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.optOrderType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblExample = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdPriceRules = new Infragistics.Win.Misc.UltraButton();
            this.cmbRounding = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblRounding = new System.Windows.Forms.Label();
            this.cmbAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPriceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbformula)).BeginInit();
            this.gbformula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRounding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // gbformula
            // 
            this.gbformula.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbformula.Controls.Add(this.txtValue);
            this.gbformula.Controls.Add(this.optOrderType);
            this.gbformula.Controls.Add(this.lblExample);
            this.gbformula.Controls.Add(this.label2);
            this.gbformula.Controls.Add(this.label1);
            this.gbformula.Controls.Add(this.cmdPriceRules);
            this.gbformula.Controls.Add(this.cmbRounding);
            this.gbformula.Controls.Add(this.lblRounding);
            this.gbformula.Controls.Add(this.cmbAction);
            this.gbformula.Controls.Add(this.cmbPriceType);
            this.gbformula.Location = new System.Drawing.Point(14, 161);
            this.gbformula.Name = "gbformula";
            this.gbformula.Size = new System.Drawing.Size(418, 238);
            this.gbformula.TabIndex = 0;
            this.gbformula.Text = "Set Field Name";
            this.gbformula.Click += new System.EventHandler(this.ultraGroupBox1_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(269, 34);
            this.txtValue.Name = "txtValue";
            this.txtValue.Nullable = true;
            this.txtValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValue.Size = new System.Drawing.Size(137, 21);
            this.txtValue.TabIndex = 2;
            this.txtValue.Value = null;
            this.txtValue.ValueChanged += new System.EventHandler(this.txtValue_ValueChanged);
            // 
            // optOrderType
            // 
            this.optOrderType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optOrderType.ItemOrigin = new System.Drawing.Point(0, 2);
            valueListItem1.DataValue = ((byte)(0));
            valueListItem1.DisplayText = "Apply formula to this selection";
            valueListItem2.DataValue = ((byte)(1));
            valueListItem2.DisplayText = "Apply formula to all rows in this column";
            this.optOrderType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optOrderType.ItemSpacingHorizontal = 20;
            this.optOrderType.ItemSpacingVertical = 2;
            this.optOrderType.Location = new System.Drawing.Point(12, 187);
            this.optOrderType.Name = "optOrderType";
            this.optOrderType.Size = new System.Drawing.Size(238, 40);
            this.optOrderType.TabIndex = 5;
            this.optOrderType.TextIndentation = 3;
            // 
            // lblExample
            // 
            this.lblExample.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExample.Location = new System.Drawing.Point(12, 160);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(389, 15);
            this.lblExample.TabIndex = 8;
            this.lblExample.Text = "Example :$48.00 + $100= $148.00";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(12, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(387, 1);
            this.label2.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(387, 1);
            this.label1.TabIndex = 6;
            // 
            // cmdPriceRules
            // 
            this.cmdPriceRules.Location = new System.Drawing.Point(269, 96);
            this.cmdPriceRules.Name = "cmdPriceRules";
            this.cmdPriceRules.Size = new System.Drawing.Size(77, 23);
            this.cmdPriceRules.TabIndex = 4;
            this.cmdPriceRules.Text = "Price Rules";
            this.cmdPriceRules.Visible = false;
            // 
            // cmbRounding
            // 
            this.cmbRounding.Location = new System.Drawing.Point(9, 96);
            this.cmbRounding.Name = "cmbRounding";
            this.cmbRounding.Size = new System.Drawing.Size(256, 21);
            this.cmbRounding.TabIndex = 3;
            this.cmbRounding.ValueChanged += new System.EventHandler(this.cmbRounding_ValueChanged);
            // 
            // lblRounding
            // 
            this.lblRounding.AutoSize = true;
            this.lblRounding.Location = new System.Drawing.Point(6, 80);
            this.lblRounding.Name = "lblRounding";
            this.lblRounding.Size = new System.Drawing.Size(53, 13);
            this.lblRounding.TabIndex = 3;
            this.lblRounding.Text = "Rounding";
            // 
            // cmbAction
            // 
            this.cmbAction.Location = new System.Drawing.Point(196, 34);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(69, 21);
            this.cmbAction.TabIndex = 1;
            this.cmbAction.ValueChanged += new System.EventHandler(this.cmbAction_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Location = new System.Drawing.Point(6, 35);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(186, 21);
            this.cmbPriceType.TabIndex = 0;
            this.cmbPriceType.ValueChanged += new System.EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // frmUpdateItemformula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 417);
            this.Controls.Add(this.gbformula);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUpdateItemformula";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Formula";
            this.Load += new System.EventHandler(this.frmUpdateItemformula_Load);
            this.Controls.SetChildIndex(this.gbformula, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbformula)).EndInit();
            this.gbformula.ResumeLayout(false);
            this.gbformula.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRounding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
