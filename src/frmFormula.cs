/*
 * Dialog for building a pricing formula string from an operation, a value, a rounding mode and an
 * operator sign, with a preview of the result for an example cost of 100. On load, an existing
 * formula is parsed through the shared Global.BRule.Formula object and its parts fill the
 * controls; otherwise defaults are chosen. Each control change calls UpdateFormula, which rebuilds
 * strFormula through that same object and shows the computed preview. The caller sets Formula
 * before showing the dialog and reads it back after OK.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP
{
	/// <summary>
	/// Summary description for frmFormula.
	/// </summary>
	public class frmFormula : System.Windows.Forms.Form
	{
		/// <summary>
		/// Formula given by the caller and rewritten by UpdateFormula; an empty string makes Load
		/// treat the dialog as creating a new formula.
		/// </summary>
		private string strFormula = "";
		private System.Windows.Forms.ComboBox cmbSeparator;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optRounding;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optOperation;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdOk;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValue;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Label txtCalcValue;
        private Label txtOriValue;
        private Label txtFormula;
		/// <summary>
		/// True while Load copies parsed parts into the controls, so the change handlers those
		/// assignments fire do not rebuild the formula from partly filled controls.
		/// </summary>
		private bool InLoad = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmFormula()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The description is shown in a read-only editor only.
		/// </summary>
		public frmFormula(string strDesc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtDesc.Text = strDesc;
		}

		public string Formula{
			get{
				return strFormula;
			}
			set{
				strFormula = value;
			}
		}

		private void frmFormula_Load(object sender, System.EventArgs e)
		{
			// Cap nhat lai tinh toan
			cmbSeparator.Items.Clear();
			cmbSeparator.Items.Add("+");
			cmbSeparator.Items.Add("-");
			cmbSeparator.Items.Add("/");
			cmbSeparator.Items.Add("*");
			if(strFormula.Length > 0)
			{
				InLoad = true;
				// Item id and formula must be set on the shared object before DeparseFormula,
				// which supplies displayValue and the index properties read below.
				Global.BRule.Formula.SetItemID = 0;
				Global.BRule.Formula.SetFormula = strFormula;
				// phan tich cac thanh phan
				Global.BRule.Formula.DeparseFormula();
				txtValue.NumericType = NumericType.Double;
				txtValue.Value = Global.BRule.Formula.displayValue();
				optRounding.CheckedIndex = Global.BRule.Formula.RoundingIndex;
				optOperation.CheckedIndex = Global.BRule.Formula.OperationIndex;
				cmbSeparator.SelectedIndex = Global.BRule.Formula.SignIndex;
				// InLoad is cleared first so that this single rebuild runs once every control
				// holds its parsed value.
				InLoad = false;
				UpdateFormula();
			}
			else
			{
				// dang tao moi
				optOperation.CheckedIndex = 0;
				optRounding.CheckedIndex = 0;
			}

            // The designer caption is replaced here, and the form is then passed to the session
            // translator.
            this.Text = AppResource.LBL_RR_BUYBACK + " - " + AppResource.ITEMFORMULA_FORM_CAPTION;
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// With no value entered, OK supplies one inside the chosen operation's range: 0.1 for
			// the first and fourth, 1 for the two percentage ones. An unselected operation leaves
			// the value null.
			if(txtValue.Value == null)
			{
				switch(optOperation.CheckedIndex)
				{
					case 0:
						txtValue.Value = 0.1;
						break;
					case 1:
						txtValue.Value = 1;
						break;
					case 2:
						txtValue.Value = 1;
						break;
					case 3:
						txtValue.Value = 0.1;
						break;
				}
			}
			// Rebuilding before closing makes Formula reflect the final control state for the
			// caller.
			UpdateFormula();
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Returns early, leaving strFormula unchanged, during load or when the value is null or
		/// not numeric. For the two percentage operations the value is divided by 100, so an entry
		/// of 15 is passed as "0.15". The preview is the formula applied to 100.
		/// </summary>
		private void UpdateFormula()
		{
			if(InLoad)return;
			if(txtValue.Value == null)return;
			if(!Global.BRule.Configuration.IsNumeric(txtValue.Value))
			{
				return;
			}
			string strValue;
			strValue = txtValue.Value.ToString();
			if(optOperation.CheckedIndex == 1 || optOperation.CheckedIndex == 2)
			{
				strValue = (Convert.ToDecimal(txtValue.Value) / Convert.ToDecimal(100)).ToString();
			}
			// tinh formula
			strFormula = Global.BRule.Formula.GetFormulaString(optOperation.CheckedIndex, optRounding.CheckedIndex, strValue, cmbSeparator.SelectedIndex);
			txtFormula.Text = strFormula;
			txtCalcValue.Text = Global.BRule.Formula.GetvalueFromFormula(Convert.ToDecimal(100)).ToString();
		}

		private void optOperation_ValueChanged(object sender, System.EventArgs e)
		{
			optRounding.Enabled = true;
			// The sign list is enabled again only in the fourth case.
			cmbSeparator.Enabled = false;
			switch(optOperation.CheckedIndex)
			{
				case 0:
					// Fix value
					txtValue.MinValue = 0.1;
					txtValue.MaxValue = 999999999;
					txtValue.NumericType = NumericType.Double;
					// The first operation always uses no rounding, and the rounding choice is
					// locked.
					optRounding.CheckedIndex = 0;
					// xoa round
					optRounding.Enabled = false;
					break;
				case 1:
					// A value outside 1 to 100 is reset to 1 before the editor's range narrows to
					// that span. For example, 250 becomes 1 and 0.5 becomes 1.
					if(Global.BRule.Configuration.IsNumeric(txtValue.Value))
					{
						if(Convert.ToDecimal(txtValue.Value) > Convert.ToDecimal(100))
						{
							txtValue.Value = 1;
						}
						if(Convert.ToDecimal(txtValue.Value) < Convert.ToDecimal(1))
						{
							txtValue.Value = 1;
						}
					}
					// Percen inc
					txtValue.MinValue = 1;
					txtValue.MaxValue = 100;
					txtValue.NumericType = NumericType.Double;
					
					break;
				case 2:
					if(Global.BRule.Configuration.IsNumeric(txtValue.Value))
					{
						if(Convert.ToDecimal(txtValue.Value) > Convert.ToDecimal(100))
						{
							txtValue.Value = 1;
						}
						if(Convert.ToDecimal(txtValue.Value) < Convert.ToDecimal(1))
						{
							txtValue.Value = 1;
						}
					}
					txtValue.MinValue = 1;
					txtValue.MaxValue = 100;
					txtValue.NumericType = NumericType.Double;
					break;
				case 3:
					// calculate
					cmbSeparator.Enabled = true;
					txtValue.MinValue = 0.1;
					txtValue.MaxValue = 999999999;
					txtValue.NumericType = NumericType.Double;
					break;
			}
			// Rebuilds after the range and rounding changes, so the preview matches the adjusted
			// value.
			UpdateFormula();
		}

		private void cmbSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateFormula();
		}

		private void optRounding_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateFormula();
		}

		private void txtValue_ValueChanged(object sender, System.EventArgs e)
		{
			// Non-numeric or empty entries do not trigger a rebuild, so the last formula stays
			// shown.
			if(Global.BRule.Configuration.IsNumeric(txtValue.Value))
			{
				UpdateFormula();
			}
		}

		private void cmdRounding_Click(object sender, System.EventArgs e)
		{
		
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormula));
			this.cmbSeparator = new System.Windows.Forms.ComboBox();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.optRounding = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.optOperation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdOk = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.txtOriValue = new System.Windows.Forms.Label();
			this.txtCalcValue = new System.Windows.Forms.Label();
			this.txtFormula = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.optRounding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbSeparator
			// 
			this.cmbSeparator.Enabled = false;
			this.cmbSeparator.FormattingEnabled = true;
			this.cmbSeparator.Items.AddRange(new object[] {
            "+",
            "-",
            "/",
            "*"});
			this.cmbSeparator.Location = new System.Drawing.Point(85, 82);
			this.cmbSeparator.Name = "cmbSeparator";
			this.cmbSeparator.Size = new System.Drawing.Size(38, 21);
			this.cmbSeparator.TabIndex = 4;
			this.cmbSeparator.SelectedIndexChanged += new System.EventHandler(this.cmbSeparator_SelectedIndexChanged);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(400, 3);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(117, 18);
			this.ultraLabel3.TabIndex = 45;
			this.ultraLabel3.Text = "Rounding";
			// 
			// optRounding
			// 
			this.optRounding.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Do not round result.";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Round result with configured rules ";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Round result up";
			valueListItem4.DataValue = "ValueListItem3";
			valueListItem4.DisplayText = "Round result down";
			this.optRounding.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this.optRounding.ItemSpacingVertical = 5;
			this.optRounding.Location = new System.Drawing.Point(400, 27);
			this.optRounding.Name = "optRounding";
			this.optRounding.Size = new System.Drawing.Size(193, 84);
			this.optRounding.TabIndex = 5;
			this.optRounding.ValueChanged += new System.EventHandler(this.optRounding_ValueChanged);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularInsetSolid;
			this.ultraGroupBox1.Controls.Add(this.optRounding);
			this.ultraGroupBox1.Controls.Add(this.txtValue);
			this.ultraGroupBox1.Controls.Add(this.cmbSeparator);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.optOperation);
			this.ultraGroupBox1.Location = new System.Drawing.Point(12, 78);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(599, 129);
			this.ultraGroupBox1.TabIndex = 49;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(264, 48);
			this.txtValue.Name = "txtValue";
			this.txtValue.Nullable = true;
			this.txtValue.Size = new System.Drawing.Size(116, 21);
			this.txtValue.TabIndex = 3;
			this.txtValue.Value = null;
			this.txtValue.ValueChanged += new System.EventHandler(this.txtValue_ValueChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(6, 3);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(117, 18);
			this.ultraLabel2.TabIndex = 43;
			this.ultraLabel2.Text = "Operation";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(264, 3);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(43, 18);
			this.ultraLabel1.TabIndex = 42;
			this.ultraLabel1.Text = "Value";
			// 
			// optOperation
			// 
			this.optOperation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem5.DataValue = "Default Item";
			valueListItem5.DisplayText = "Fixed price";
			valueListItem6.DataValue = "ValueListItem1";
			valueListItem6.DisplayText = "Set margin in % (1 to 100)";
			valueListItem7.DataValue = "ValueListItem3";
			valueListItem7.DisplayText = "% Up from Buyback Cost (1 to 100)";
			valueListItem8.DataValue = "Calculate";
			valueListItem8.DisplayText = "Calculate";
			this.optOperation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
			this.optOperation.ItemSpacingVertical = 5;
			this.optOperation.Location = new System.Drawing.Point(6, 27);
			this.optOperation.Name = "optOperation";
			this.optOperation.Size = new System.Drawing.Size(231, 75);
			this.optOperation.TabIndex = 2;
			this.optOperation.ValueChanged += new System.EventHandler(this.optOperation_ValueChanged);
			// 
			// txtDesc
			// 
			appearance1.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtDesc.Appearance = appearance1;
			this.txtDesc.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtDesc.Location = new System.Drawing.Point(12, 12);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ReadOnly = true;
			this.txtDesc.Size = new System.Drawing.Size(599, 21);
			this.txtDesc.TabIndex = 0;
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(12, 213);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(211, 18);
			this.ultraLabel5.TabIndex = 45;
			this.ultraLabel5.Text = "Calculated Buyback price using formula";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(11, 54);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(180, 18);
			this.ultraLabel4.TabIndex = 44;
			this.ultraLabel4.Text = "Buyback Cost (Example)";
			// 
			// cmdCancel
			// 
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(535, 265);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 26);
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.cmdOk.Location = new System.Drawing.Point(447, 265);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(76, 26);
			this.cmdOk.TabIndex = 8;
			this.cmdOk.Text = "&OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(12, 241);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(150, 18);
			this.ultraLabel6.TabIndex = 50;
			this.ultraLabel6.Text = "Formula";
			// 
			// txtOriValue
			// 
			this.txtOriValue.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtOriValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOriValue.ForeColor = System.Drawing.Color.Red;
			this.txtOriValue.Location = new System.Drawing.Point(276, 53);
			this.txtOriValue.Name = "txtOriValue";
			this.txtOriValue.Size = new System.Drawing.Size(116, 21);
			this.txtOriValue.TabIndex = 1;
			this.txtOriValue.Text = "100";
			this.txtOriValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCalcValue
			// 
			this.txtCalcValue.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtCalcValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCalcValue.ForeColor = System.Drawing.Color.Red;
			this.txtCalcValue.Location = new System.Drawing.Point(276, 212);
			this.txtCalcValue.Name = "txtCalcValue";
			this.txtCalcValue.Size = new System.Drawing.Size(335, 21);
			this.txtCalcValue.TabIndex = 6;
			this.txtCalcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFormula
			// 
			this.txtFormula.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtFormula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFormula.ForeColor = System.Drawing.Color.Red;
			this.txtFormula.Location = new System.Drawing.Point(59, 241);
			this.txtFormula.Name = "txtFormula";
			this.txtFormula.Size = new System.Drawing.Size(552, 21);
			this.txtFormula.TabIndex = 7;
			// 
			// frmFormula
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(625, 300);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.txtFormula);
			this.Controls.Add(this.txtCalcValue);
			this.Controls.Add(this.txtOriValue);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFormula";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RR Buyback - Formula";
			this.Load += new System.EventHandler(this.frmFormula_Load);
			((System.ComponentModel.ISupportInitialize)(this.optRounding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
