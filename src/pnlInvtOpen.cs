/*
 * Hosts the option panels for an inventory worksheet batch task: one each for do-not-order, tax
 * code change, purchase unit change and unit management. Init must run first with the worksheet
 * business object. It stacks and hides all four panels at the origin and fills the tax and unit
 * combos. SetTask then shows and enables only the panel for the chosen task. InitBatch copies that
 * panel's choices and the manual-update flag onto a batch. Event handlers keep control visibility
 * in step with the checkboxes and unit selections, and InitItemUOM rebuilds the purchase-unit
 * choices from the current base and purchase units.
 */
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
    /// <summary>
    /// User control whose four inner panels share one spot after Init, so at most one of them is
    /// visible at a time.
    /// </summary>
    public class pnlInvtOpen : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel0;
        private System.Windows.Forms.Panel panel3;        
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoNotOrder;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemTax;
        private System.Windows.Forms.Label lblItemTax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPurchUOM3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPurchUOM2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPurchUOM1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numPurchUOM3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numPurchUOM2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numPurchUOM1;
        private System.Windows.Forms.Label lblPurchUOM3;
        private System.Windows.Forms.Label lblPurchUOM2;
        private System.Windows.Forms.Label lblPurchUOM1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPurchaseUOM;
        private System.Windows.Forms.Label lblPurchaseUOM;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRmsTax;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRmsUOM;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPurchUOM;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numPurchUOM;
        private System.Windows.Forms.Label lblPurchUOM;
        private System.Windows.Forms.Label lblUOM;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUOM;
        /// <summary>
        /// Assign, Add &amp; Change Qty and Delete share panel2, so at most one is checked;
        /// InitBatch turns the second and third into UpdateMode 1 and 2.
        /// </summary>
        private System.Windows.Forms.RadioButton optUOMAction0;
        private System.Windows.Forms.RadioButton optUOMAction1;
        private System.Windows.Forms.RadioButton optUOMAction2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkManualUpdate;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Panel currently shown by SetTask; null before the first call or when the task has no
        /// panel, in which case nothing is shown.
        /// </summary>
        private System.Windows.Forms.Panel _panel = null;
        /// <summary>
        /// Last task passed to SetTask; InitBatch reads the batch's own Task instead of this field.
        /// </summary>
        private boInvtWkshTask _task;
        /// <summary>
        /// Worksheet object given to Init; its BRule.Shared.ItemTax list fills the tax combo.
        /// </summary>
        private boInvtWksh BO;

        public pnlInvtOpen()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Runs after InitializeComponent because the controls must exist; it replaces the
            // designer's fixed texts with resource strings.
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.chkDoNotOrder.Text = AppResource.ITEMCARD_LBL_DONOTORDER;
            this.chkRmsTax.Text = AppResource.LBL_MELDADEX_TAX;
            this.lblItemTax.Text = AppResource.COL_TAX_CODE;
            this.chkManualUpdate.Text = AppResource.LBL_MANUAL_UPDATE;
            this.chkRmsUOM.Text = AppResource.LBL_MELDADEX_Uom;
            this.lblPurchUOM.Text = AppResource.LBL_UOM_QTY;
            this.lblUOM.Text = AppResource.MNU_UNIT_OF_MEASURE;
            this.lblPurchUOM1.Text = AppResource.ITEMCARD_LBL_UNMQTY1;
            this.lblPurchUOM2.Text = AppResource.ITEMCARD_LBL_UNMQTY2;
            this.lblPurchUOM3.Text = AppResource.ITEMCARD_LBL_UNMQTY3;
            this.lblPurchaseUOM.Text = AppResource.ITEMCARD_LBL_PURCHASEUOM;
            this.optUOMAction0.Text = AppResource.LBL_ASSIGN;
            this.optUOMAction1.Text = AppResource.LBL_ADD_CHANGE_QTY;
            this.optUOMAction2.Text = AppResource.ATN_Delete;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel0 = new System.Windows.Forms.Panel();
            this.chkDoNotOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRmsTax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optUOMAction2 = new System.Windows.Forms.RadioButton();
            this.optUOMAction1 = new System.Windows.Forms.RadioButton();
            this.optUOMAction0 = new System.Windows.Forms.RadioButton();
            this.cmbPurchUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numPurchUOM = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPurchUOM = new System.Windows.Forms.Label();
            this.chkRmsUOM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUOM = new System.Windows.Forms.Label();
            this.cmbPurchUOM3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPurchUOM2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPurchUOM1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numPurchUOM3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPurchUOM2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPurchUOM1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPurchUOM3 = new System.Windows.Forms.Label();
            this.lblPurchUOM2 = new System.Windows.Forms.Label();
            this.lblPurchUOM1 = new System.Windows.Forms.Label();
            this.cmbPurchaseUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPurchaseUOM = new System.Windows.Forms.Label();
            this.chkManualUpdate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotOrder)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRmsTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRmsUOM)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel0
            // 
            this.panel0.Controls.Add(this.chkDoNotOrder);
            this.panel0.Location = new System.Drawing.Point(4, 4);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(380, 236);
            this.panel0.TabIndex = 0;
            // 
            // chkDoNotOrder
            // 
            this.chkDoNotOrder.Location = new System.Drawing.Point(8, 8);
            this.chkDoNotOrder.Name = "chkDoNotOrder";
            this.chkDoNotOrder.Size = new System.Drawing.Size(120, 20);
            this.chkDoNotOrder.TabIndex = 0;
            this.chkDoNotOrder.Text = "Do Not Order";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkRmsTax);
            this.panel1.Controls.Add(this.cmbItemTax);
            this.panel1.Controls.Add(this.lblItemTax);
            this.panel1.Location = new System.Drawing.Point(392, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 236);
            this.panel1.TabIndex = 1;
            // 
            // chkRmsTax
            // 
            this.chkRmsTax.Location = new System.Drawing.Point(8, 8);
            this.chkRmsTax.Name = "chkRmsTax";
            this.chkRmsTax.Size = new System.Drawing.Size(208, 20);
            this.chkRmsTax.TabIndex = 0;
            this.chkRmsTax.Text = "MELDADEX Tax";
            this.chkRmsTax.CheckedChanged += new System.EventHandler(this.chkRmsTax_CheckedChanged);
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbItemTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbItemTax.Location = new System.Drawing.Point(116, 32);
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(100, 21);
            this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 2;
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(8, 34);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 1;
            this.lblItemTax.Text = "Tax Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.optUOMAction2);
            this.panel2.Controls.Add(this.optUOMAction1);
            this.panel2.Controls.Add(this.optUOMAction0);
            this.panel2.Controls.Add(this.cmbPurchUOM);
            this.panel2.Controls.Add(this.numPurchUOM);
            this.panel2.Controls.Add(this.lblPurchUOM);
            this.panel2.Controls.Add(this.chkRmsUOM);
            this.panel2.Location = new System.Drawing.Point(4, 276);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 236);
            this.panel2.TabIndex = 2;
            // 
            // optUOMAction2
            // 
            this.optUOMAction2.Location = new System.Drawing.Point(116, 108);
            this.optUOMAction2.Name = "optUOMAction2";
            this.optUOMAction2.Size = new System.Drawing.Size(256, 20);
            this.optUOMAction2.TabIndex = 5;
            this.optUOMAction2.Text = "Delete";
            // 
            // optUOMAction1
            // 
            this.optUOMAction1.Location = new System.Drawing.Point(116, 84);
            this.optUOMAction1.Name = "optUOMAction1";
            this.optUOMAction1.Size = new System.Drawing.Size(256, 20);
            this.optUOMAction1.TabIndex = 4;
            this.optUOMAction1.Text = "Add && Change Qty.";
            // 
            // optUOMAction0
            // 
            this.optUOMAction0.Location = new System.Drawing.Point(116, 60);
            this.optUOMAction0.Name = "optUOMAction0";
            this.optUOMAction0.Size = new System.Drawing.Size(256, 20);
            this.optUOMAction0.TabIndex = 3;
            this.optUOMAction0.Text = "Assign";
            // 
            // cmbPurchUOM
            // 
            this.cmbPurchUOM.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbPurchUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchUOM.Location = new System.Drawing.Point(116, 32);
            this.cmbPurchUOM.Name = "cmbPurchUOM";
            this.cmbPurchUOM.Nullable = false;
            this.cmbPurchUOM.Size = new System.Drawing.Size(172, 21);
            this.cmbPurchUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM.TabIndex = 1;
            this.cmbPurchUOM.ValueChanged += new System.EventHandler(this.cmbPurchUOM_ValueChanged);
            // 
            // numPurchUOM
            // 
            this.numPurchUOM.FormatString = "";
            this.numPurchUOM.Location = new System.Drawing.Point(296, 32);
            this.numPurchUOM.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM.MaskInput = "nnnnnnn";
            this.numPurchUOM.MinValue = 1;
            this.numPurchUOM.Name = "numPurchUOM";
            this.numPurchUOM.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numPurchUOM.SpinWrap = true;
            this.numPurchUOM.TabIndex = 2;
            this.numPurchUOM.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM.Value = 1;
            // 
            // lblPurchUOM
            // 
            this.lblPurchUOM.Location = new System.Drawing.Point(8, 34);
            this.lblPurchUOM.Name = "lblPurchUOM";
            this.lblPurchUOM.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM.TabIndex = 31;
            this.lblPurchUOM.Text = "UOM / Qty.";
            // 
            // chkRmsUOM
            // 
            this.chkRmsUOM.Location = new System.Drawing.Point(8, 8);
            this.chkRmsUOM.Name = "chkRmsUOM";
            this.chkRmsUOM.Size = new System.Drawing.Size(364, 20);
            this.chkRmsUOM.TabIndex = 0;
            this.chkRmsUOM.Text = "MELDADEX Unit of Measure";
            this.chkRmsUOM.CheckedChanged += new System.EventHandler(this.chkRmsUOM_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbUOM);
            this.panel3.Controls.Add(this.lblUOM);
            this.panel3.Controls.Add(this.cmbPurchUOM3);
            this.panel3.Controls.Add(this.cmbPurchUOM2);
            this.panel3.Controls.Add(this.cmbPurchUOM1);
            this.panel3.Controls.Add(this.numPurchUOM3);
            this.panel3.Controls.Add(this.numPurchUOM2);
            this.panel3.Controls.Add(this.numPurchUOM1);
            this.panel3.Controls.Add(this.lblPurchUOM3);
            this.panel3.Controls.Add(this.lblPurchUOM2);
            this.panel3.Controls.Add(this.lblPurchUOM1);
            this.panel3.Controls.Add(this.cmbPurchaseUOM);
            this.panel3.Controls.Add(this.lblPurchaseUOM);
            this.panel3.Location = new System.Drawing.Point(392, 276);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 236);
            this.panel3.TabIndex = 3;
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbUOM.Location = new System.Drawing.Point(116, 8);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Nullable = false;
            this.cmbUOM.Size = new System.Drawing.Size(172, 21);
            this.cmbUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUOM.TabIndex = 0;
            this.cmbUOM.SelectionChangeCommitted += new System.EventHandler(this.cmbUOM_SelectionChangeCommitted);
            // 
            // lblUOM
            // 
            this.lblUOM.Location = new System.Drawing.Point(8, 10);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(100, 16);
            this.lblUOM.TabIndex = 35;
            this.lblUOM.Text = "Unit of Measure";
            // 
            // cmbPurchUOM3
            // 
            this.cmbPurchUOM3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbPurchUOM3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchUOM3.Location = new System.Drawing.Point(116, 92);
            this.cmbPurchUOM3.Name = "cmbPurchUOM3";
            this.cmbPurchUOM3.Nullable = false;
            this.cmbPurchUOM3.Size = new System.Drawing.Size(172, 21);
            this.cmbPurchUOM3.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM3.TabIndex = 5;
            this.cmbPurchUOM3.SelectionChangeCommitted += new System.EventHandler(this.cmbUOM_SelectionChangeCommitted);
            this.cmbPurchUOM3.ValueChanged += new System.EventHandler(this.cmbPurchUOM3_ValueChanged);
            // 
            // cmbPurchUOM2
            // 
            this.cmbPurchUOM2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbPurchUOM2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchUOM2.Location = new System.Drawing.Point(116, 64);
            this.cmbPurchUOM2.Name = "cmbPurchUOM2";
            this.cmbPurchUOM2.Nullable = false;
            this.cmbPurchUOM2.Size = new System.Drawing.Size(172, 21);
            this.cmbPurchUOM2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM2.TabIndex = 3;
            this.cmbPurchUOM2.SelectionChangeCommitted += new System.EventHandler(this.cmbUOM_SelectionChangeCommitted);
            this.cmbPurchUOM2.ValueChanged += new System.EventHandler(this.cmbPurchUOM2_ValueChanged);
            // 
            // cmbPurchUOM1
            // 
            this.cmbPurchUOM1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbPurchUOM1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchUOM1.Location = new System.Drawing.Point(116, 36);
            this.cmbPurchUOM1.Name = "cmbPurchUOM1";
            this.cmbPurchUOM1.Nullable = false;
            this.cmbPurchUOM1.Size = new System.Drawing.Size(172, 21);
            this.cmbPurchUOM1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchUOM1.TabIndex = 1;
            this.cmbPurchUOM1.SelectionChangeCommitted += new System.EventHandler(this.cmbUOM_SelectionChangeCommitted);
            this.cmbPurchUOM1.ValueChanged += new System.EventHandler(this.cmbPurchUOM1_ValueChanged);
            // 
            // numPurchUOM3
            // 
            this.numPurchUOM3.FormatString = "";
            this.numPurchUOM3.Location = new System.Drawing.Point(296, 92);
            this.numPurchUOM3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM3.MaskInput = "nnnnnnn";
            this.numPurchUOM3.MinValue = 1;
            this.numPurchUOM3.Name = "numPurchUOM3";
            this.numPurchUOM3.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM3.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numPurchUOM3.SpinWrap = true;
            this.numPurchUOM3.TabIndex = 6;
            this.numPurchUOM3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM3.Value = 1;
            // 
            // numPurchUOM2
            // 
            this.numPurchUOM2.FormatString = "";
            this.numPurchUOM2.Location = new System.Drawing.Point(296, 64);
            this.numPurchUOM2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM2.MaskInput = "nnnnnnn";
            this.numPurchUOM2.MinValue = 1;
            this.numPurchUOM2.Name = "numPurchUOM2";
            this.numPurchUOM2.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numPurchUOM2.SpinWrap = true;
            this.numPurchUOM2.TabIndex = 4;
            this.numPurchUOM2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM2.Value = 1;
            // 
            // numPurchUOM1
            // 
            this.numPurchUOM1.FormatString = "";
            this.numPurchUOM1.Location = new System.Drawing.Point(296, 36);
            this.numPurchUOM1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numPurchUOM1.MaskInput = "nnnnnnn";
            this.numPurchUOM1.MinValue = 1;
            this.numPurchUOM1.Name = "numPurchUOM1";
            this.numPurchUOM1.Size = new System.Drawing.Size(76, 21);
            this.numPurchUOM1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numPurchUOM1.SpinWrap = true;
            this.numPurchUOM1.TabIndex = 2;
            this.numPurchUOM1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numPurchUOM1.Value = 1;
            // 
            // lblPurchUOM3
            // 
            this.lblPurchUOM3.Location = new System.Drawing.Point(8, 94);
            this.lblPurchUOM3.Name = "lblPurchUOM3";
            this.lblPurchUOM3.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM3.TabIndex = 33;
            this.lblPurchUOM3.Text = "UOM / Qty. 3";
            // 
            // lblPurchUOM2
            // 
            this.lblPurchUOM2.Location = new System.Drawing.Point(8, 66);
            this.lblPurchUOM2.Name = "lblPurchUOM2";
            this.lblPurchUOM2.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM2.TabIndex = 32;
            this.lblPurchUOM2.Text = "UOM / Qty. 2";
            // 
            // lblPurchUOM1
            // 
            this.lblPurchUOM1.Location = new System.Drawing.Point(8, 38);
            this.lblPurchUOM1.Name = "lblPurchUOM1";
            this.lblPurchUOM1.Size = new System.Drawing.Size(100, 16);
            this.lblPurchUOM1.TabIndex = 28;
            this.lblPurchUOM1.Text = "UOM / Qty. 1";
            // 
            // cmbPurchaseUOM
            // 
            this.cmbPurchaseUOM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPurchaseUOM.Location = new System.Drawing.Point(116, 120);
            this.cmbPurchaseUOM.Name = "cmbPurchaseUOM";
            this.cmbPurchaseUOM.Size = new System.Drawing.Size(172, 21);
            this.cmbPurchaseUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPurchaseUOM.TabIndex = 7;
            // 
            // lblPurchaseUOM
            // 
            this.lblPurchaseUOM.Location = new System.Drawing.Point(8, 122);
            this.lblPurchaseUOM.Name = "lblPurchaseUOM";
            this.lblPurchaseUOM.Size = new System.Drawing.Size(100, 16);
            this.lblPurchaseUOM.TabIndex = 25;
            this.lblPurchaseUOM.Text = "Purchase UOM";
            // 
            // chkManualUpdate
            // 
            this.chkManualUpdate.Location = new System.Drawing.Point(8, 244);
            this.chkManualUpdate.Name = "chkManualUpdate";
            this.chkManualUpdate.Size = new System.Drawing.Size(244, 20);
            this.chkManualUpdate.TabIndex = 1;
            this.chkManualUpdate.Text = "Manual Update";
            this.chkManualUpdate.CheckedChanged += new System.EventHandler(this.chkManualUpdate_CheckedChanged);
            // 
            // pnlInvtOpen
            // 
            this.Controls.Add(this.chkManualUpdate);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel0);
            this.Name = "pnlInvtOpen";
            this.Size = new System.Drawing.Size(784, 520);
            this.Load += new System.EventHandler(this.pnlInvtOpen_Load);
            this.panel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRmsTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRmsUOM)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchUOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPurchUOM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualUpdate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Must be called once before SetTask or InitBatch; calling it again would add the tax and
        /// unit entries a second time.
        /// </summary>
        public void Init(boInvtWksh bo)
        {
            this.BO = bo;

            Panel panel;

            // Moves each panel to (0,0) so all four overlap, then hides and disables them until
            // SetTask picks one.
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 1: panel = this.panel1; break;
                    case 2: panel = this.panel2; break;
                    case 3: panel = this.panel3; break;
                    // Index 0 falls through to here and maps to panel0.
                    default: panel = this.panel0; break;
                }
                panel.Location = new Point(0, 0);
                panel.Enabled = false;
                panel.Visible = false;
            }

            // Key 0 stands for no tax, so choosing <None> makes InitBatch set PurchTaxID to 0.
            this.cmbItemTax.Items.Add(0, "<None>");
            foreach (horItemTax tax in BO.BRule.Shared.ItemTax)
                this.cmbItemTax.Items.Add(tax.ID, tax.Code);
            this.cmbItemTax.SelectedIndex = 0;

            // Only active base units are listed, and every unit combo receives the same list;
            // unlike the tax combo, none of them gets a 0 entry.
            foreach (horBaseUOM UOM in bo.BaseUOM)
                if (!UOM.Inactive)
                {
                    this.cmbUOM.Items.Add(UOM.ID, UOM.Title);

                    this.cmbPurchUOM.Items.Add(UOM.ID, UOM.Title);

                    this.cmbPurchUOM1.Items.Add(UOM.ID, UOM.Title);
                    this.cmbPurchUOM2.Items.Add(UOM.ID, UOM.Title);
                    this.cmbPurchUOM3.Items.Add(UOM.ID, UOM.Title);
                }

            // Selecting index 0 picks the first active unit in each combo, which fires the
            // ValueChanged handlers for the purchase combos.
            this.cmbUOM.SelectedIndex = 0;
            this.cmbPurchUOM.SelectedIndex = 0;
            this.cmbPurchUOM1.SelectedIndex = 0;
            this.cmbPurchUOM2.SelectedIndex = 0;
            this.cmbPurchUOM3.SelectedIndex = 0;

            // Runs after the selections above so the purchase-unit list starts from the chosen
            // base and purchase units.
            InitItemUOM();
        }

        /// <summary>
        /// Hides the previous panel before showing the new one, so switching tasks never leaves two
        /// panels visible.
        /// </summary>
        public void SetTask(boInvtWkshTask task)
        {
            if (_panel != null)
            {
                _panel.Visible = false;
                _panel.Enabled = false;
            }
            switch (task)
            {
                case boInvtWkshTask.Inactive: _panel = this.panel0; break;
                case boInvtWkshTask.ChangeTax: _panel = this.panel1; break;
                case boInvtWkshTask.ChangeUOM: _panel = this.panel2; break;
                case boInvtWkshTask.ManageUOM: _panel = this.panel3; break;
                // Any other task value leaves every panel hidden.
                default: _panel = null; break;
            }
            if (_panel != null)
            {
                _panel.Enabled = true;
                _panel.Visible = true;
            }
            _task = task;
        }

        public void CheckTask()
        {
        }

        /// <summary>
        /// Reads the panel chosen by batch.Task, not the one SetTask showed, so the two must agree
        /// for the batch to get the values the user sees.
        /// </summary>
        public void InitBatch(bohInvtBatch batch)
        {
            // Set for every task, including tasks with no case below.
            batch.ManualUpdate = this.chkManualUpdate.Checked;
            switch (batch.Task)
            {
                case boInvtWkshTask.Inactive:
                    batch.DoNotOrder = this.chkDoNotOrder.Checked;
                    break;
                case boInvtWkshTask.ChangeTax:
                    // A checked MELDADEX tax box gives PurchTaxID -1; otherwise the selected tax
                    // key, 0 for <None>.
                    if (this.chkRmsTax.Checked)
                        batch.PurchTaxID = -1;
                    else
                        batch.PurchTaxID = Convert.ToInt32(this.cmbItemTax.Value);
                    break;
                case boInvtWkshTask.ChangeUOM:
                    if (this.chkRmsUOM.Checked)
                    {
                        // UpdateMode -1 marks the MELDADEX unit choice; no unit ID or quantity is
                        // written in that case.
                        batch.UpdateMode = -1;
                    }
                    else
                    {
                        // An empty combo value gives 0, and the quantity is copied only for a
                        // non-zero unit.
                        batch.PurchUOMID1 = ((Convert.ToString(this.cmbPurchUOM.Value) == "") ? 0 : Convert.ToInt32(this.cmbPurchUOM.Value.ToString()));
                        if (batch.PurchUOMID1 != 0)
                            batch.PurchUOMQty1 = Convert.ToDouble(this.numPurchUOM.Value);

                        // With Assign checked neither test matches, so UpdateMode keeps whatever
                        // value the batch already held.
                        if (this.optUOMAction2.Checked)
                            batch.UpdateMode = 2;

                        if (this.optUOMAction1.Checked)
                            batch.UpdateMode = 1;
                    }
                    break;
                case boInvtWkshTask.ManageUOM:
                    // Tracks units already used so each unit is written once; the base unit goes
                    // in first, then purchase slots 1 to 3 in order.
                    ArrayList arrUOM = new ArrayList();
                    if (this.cmbUOM.SelectedIndex != -1)
                    {
                        batch.UOMID = Convert.ToInt32(this.cmbUOM.Value);
                        arrUOM.Add(this.cmbUOM.Value);
                    }
                    int purchUOMID = (Convert.ToString(this.cmbPurchUOM1.Value) == "") ? 0 : Convert.ToInt32(this.cmbPurchUOM1.Value.ToString());
                    // A slot repeating an earlier unit is skipped and its batch fields are left
                    // untouched. Example: base 5, slot 1 unit 5, slot 2 unit 7 gives no
                    // PurchUOMID1 and PurchUOMID2 = 7.
                    if (purchUOMID != 0 && !arrUOM.Contains(this.cmbPurchUOM1.Value))
                    {
                        batch.PurchUOMID1 = purchUOMID;
                        batch.PurchUOMQty1 = Convert.ToDouble(this.numPurchUOM1.Value);
                        arrUOM.Add(this.cmbPurchUOM1.Value);
                    }

                    purchUOMID = (Convert.ToString(this.cmbPurchUOM2.Value) == "") ? 0 : Convert.ToInt32(this.cmbPurchUOM2.Value.ToString());
                    if (purchUOMID != 0 && !arrUOM.Contains(this.cmbPurchUOM2.Value))
                    {
                        batch.PurchUOMID2 = purchUOMID;
                        batch.PurchUOMQty2 = Convert.ToDouble(this.numPurchUOM2.Value);
                        arrUOM.Add(this.cmbPurchUOM2.Value);
                    }

                    purchUOMID = (Convert.ToString(this.cmbPurchUOM3.Value) == "") ? 0 : Convert.ToInt32(this.cmbPurchUOM3.Value.ToString());
                    if (purchUOMID != 0 && !arrUOM.Contains(this.cmbPurchUOM3.Value))
                    {
                        batch.PurchUOMID3 = purchUOMID;
                        batch.PurchUOMQty3 = Convert.ToDouble(this.numPurchUOM3.Value);
                        arrUOM.Add(this.cmbPurchUOM3.Value);
                    }

                    // Stores the slot key 0 to 3 that InitItemUOM gave cmbPurchaseUOM, not a unit
                    // ID; choosing the slot-2 entry gives 2.
                    batch.PurchaseUOM = (Convert.ToString(this.cmbPurchaseUOM.Value) == "") ? 0 : Convert.ToInt32(this.cmbPurchaseUOM.Value.ToString());
                    break;
            }
        }

        /// <summary>
        /// bManual is true when Manual Update is off, so checking it disables every option control
        /// on all four panels at once.
        /// </summary>
        private void chkManualUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bManual = !this.chkManualUpdate.Checked;

            this.chkDoNotOrder.Enabled = bManual;

            this.chkRmsTax.Enabled = bManual;
            this.cmbItemTax.Enabled = bManual;

            this.chkRmsUOM.Enabled = bManual;
            this.cmbPurchUOM.Enabled = bManual;
            this.numPurchUOM.Enabled = bManual;
            this.optUOMAction0.Enabled = bManual;
            this.optUOMAction1.Enabled = bManual;
            this.optUOMAction2.Enabled = bManual;

            this.cmbUOM.Enabled = bManual;
            this.cmbPurchUOM1.Enabled = bManual;
            this.cmbPurchUOM2.Enabled = bManual;
            this.cmbPurchUOM3.Enabled = bManual;
            this.cmbPurchaseUOM.Enabled = bManual;
            this.numPurchUOM1.Enabled = bManual;
            this.numPurchUOM2.Enabled = bManual;
            this.numPurchUOM3.Enabled = bManual;
        }

        /// <summary>
        /// When the MELDADEX tax box is checked the tax combo is hidden, and InitBatch ignores its
        /// value.
        /// </summary>
        private void chkRmsTax_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cmbItemTax.Visible = !this.chkRmsTax.Checked;
            this.lblItemTax.Visible = !this.chkRmsTax.Checked;
        }

        private void chkRmsUOM_CheckedChanged(object sender, System.EventArgs e)
        {
            int purchUOMID1 = (string.IsNullOrEmpty(this.cmbPurchUOM.Value.ToString()) ? 0 : Convert.ToInt32(this.cmbPurchUOM.Value));

            // Hiding these controls matches InitBatch, which reads none of them while the box is
            // checked.
            this.lblPurchUOM.Visible = !this.chkRmsUOM.Checked;
            this.cmbPurchUOM.Visible = !this.chkRmsUOM.Checked;
            this.numPurchUOM.Visible = !this.chkRmsUOM.Checked;
            this.optUOMAction0.Visible = !this.chkRmsUOM.Checked;
            this.optUOMAction1.Visible = !this.chkRmsUOM.Checked;
            this.optUOMAction2.Visible = !this.chkRmsUOM.Checked;
        }

        /// <summary>
        /// A 0 unit hides the quantity and the Add and Delete options, and every change resets the
        /// choice to Assign so a hidden option cannot stay checked.
        /// </summary>
        private void cmbPurchUOM_ValueChanged(object sender, System.EventArgs e)
        {
            int purchUOMID1 = Convert.ToInt32(this.cmbPurchUOM.Value);

            this.numPurchUOM.Visible = (!this.chkRmsUOM.Checked && purchUOMID1 != 0);
            this.optUOMAction1.Visible = (!this.chkRmsUOM.Checked && purchUOMID1 != 0);
            this.optUOMAction2.Visible = (!this.chkRmsUOM.Checked && purchUOMID1 != 0);

            optUOMAction0.Checked = true;
        }

        /// <summary>
        /// The quantity editor is shown only while a non-zero unit is selected in this slot.
        /// </summary>
        private void cmbPurchUOM1_ValueChanged(object sender, System.EventArgs e)
        {
            this.numPurchUOM1.Visible = (Convert.ToInt32(this.cmbPurchUOM1.Value) != 0);
        }

        private void cmbPurchUOM2_ValueChanged(object sender, System.EventArgs e)
        {
            this.numPurchUOM2.Visible = (Convert.ToInt32(this.cmbPurchUOM2.Value) != 0);
        }

        private void cmbPurchUOM3_ValueChanged(object sender, System.EventArgs e)
        {
            this.numPurchUOM3.Visible = (Convert.ToInt32(this.cmbPurchUOM3.Value) != 0);
        }

        /// <summary>
        /// Shared by the base unit combo and the three purchase combos, so a committed user
        /// selection in any of them rebuilds the purchase-unit list.
        /// </summary>
        private void cmbUOM_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            InitItemUOM();
        }

        /// <summary>
        /// Keys 0 to 3 name the slot (base, purchase 1, 2, 3), not the unit. Example: base unit 5,
        /// slot 1 unit 8, slot 2 unit 5, slot 3 unit 9 yields entries 0, 1 and 3.
        /// </summary>
        private void InitItemUOM()
        {
            try
            {
                ArrayList arrUOM = new ArrayList();
                // Cleared first so repeated rebuilds do not pile up entries.
                this.cmbPurchaseUOM.Items.Clear();
                this.cmbPurchaseUOM.Items.Add(0, this.cmbUOM.Text);
                arrUOM.Add(this.cmbUOM.Value);

                // Convert.ToInt32 on an empty value would throw; the surrounding catch then leaves
                // the list holding only the entries added so far.
                if (Convert.ToInt32(this.cmbPurchUOM1.Value) != 0 && !arrUOM.Contains(this.cmbPurchUOM1.Value))
                {
                    this.cmbPurchaseUOM.Items.Add(1, this.cmbPurchUOM1.Text);
                    arrUOM.Add(this.cmbPurchUOM1.Value);
                }
                if (Convert.ToInt32(this.cmbPurchUOM2.Value) != 0 && !arrUOM.Contains(this.cmbPurchUOM2.Value))
                {
                    this.cmbPurchaseUOM.Items.Add(2, this.cmbPurchUOM2.Text);
                    arrUOM.Add(this.cmbPurchUOM2.Value);
                }
                if (Convert.ToInt32(this.cmbPurchUOM3.Value) != 0 && !arrUOM.Contains(this.cmbPurchUOM3.Value))
                {
                    this.cmbPurchaseUOM.Items.Add(3, this.cmbPurchUOM3.Text);
                    arrUOM.Add(this.cmbPurchUOM3.Value);
                }

                // Always resets the purchase unit to the base unit after a rebuild, so an earlier
                // choice of slot is discarded.
                this.cmbPurchaseUOM.Value = 0;
            }
            catch { }
        }

        private void pnlInvtOpen_Load(object sender, EventArgs e)
        {

        }
    }
}
