/*
 * A modal dialog that adds item lines, one scan at a time, to the order held in a boOrder. A typed
 * code is resolved when txtCode is validated, and a looked-up code is resolved by cmdLookup_Click;
 * both pass the item to InitItem, which caches it in _item and sets the quantity format and a
 * default quantity chosen by cmbMode. cmdAccept_Click then calls BatchAdd on the cached item with
 * the quantity, line number and warning choice. It tells the owner card to select the new row,
 * clears the code and moves the line number on. The static SetStaticQty is written on Accept, read
 * on Load and reset to 1 on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Forms;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared.Contracts;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public class frmOrderQuickScan : System.Windows.Forms.Form
    {
        #region "Member (Internal) Variables"

        /// <summary>
        /// Order business object; its Current order receives the new lines and its
        /// BRule.DbRul.Record supplies item and supplier reads.
        /// </summary>
        private boOrder _bo;
        /// <summary>
        /// Order card told to select each newly added row; may be null, in which case no row is
        /// selected.
        /// </summary>
        private frmOrderBaseCard _owner;
        /// <summary>
        /// Passed unchanged as the first argument of BatchAdd.
        /// </summary>
        private int _mode;
        /// <summary>
        /// Passed to the item lookup dialog.
        /// </summary>
        private DateTime _lastStamp;
        private Infragistics.Win.Misc.UltraButton cmdLookup;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private Infragistics.Win.Misc.UltraButton cmdAccept;
        private System.Windows.Forms.ErrorProvider errPRV;
        private System.Windows.Forms.Label lblWarning;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWarning;
        private System.Windows.Forms.Label lblMode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numLineNo;
        private System.Windows.Forms.Label lblLineNo;
        /// <summary>
        /// Item resolved from the current code; null means the code is not resolved yet. It is
        /// cleared on every code text change, so the next validation resolves the code again.
        /// </summary>
        private recItemPO _item = null;
        /// <summary>
        /// Id of the last row added; an Accept that returns the same id does not reselect the row
        /// in the owner.
        /// </summary>
        private int _lastID = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so one value is shared by every instance of this dialog.
        /// </summary>
        private static double SetStaticQty = 1;

        #endregion

        #region "Constructors"


        /// <summary>
        /// Leaves _bo and _owner null and adds no combo items; only the labels are set.
        /// </summary>
        public frmOrderQuickScan()
        {
            InitializeComponent();
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.lblCode.Text = AppResource.QUICKSCAN_LBL_LOOKUPCODE;
            this.lblQuantity.Text = AppResource.ITEMMOVE_LBL_QUANTITY;
            this.lblLineNo.Text = AppResource.SAVEFILTER_LBL_LINENO;
            this.lblMode.Text = AppResource.SAVEFILTER_LBL_MODE;
            this.lblWarning.Text = AppResource.SAVEFILTER_LBL_WARNING;
            this.cmdAccept.Text = AppResource.QUICKSCAN_BTN_ACCEPT;
            this.cmdLookup.Text = AppResource.QUICKSCAN_BTN_LOOKUP;
            this.cmdCancel.Text = AppResource.QUICKSCAN_BTN_DONE;
        }

        /// <summary>
        /// The combos are filled with keys 1 and 2. InitItem's switch reads the mode key, and
        /// BatchAdd receives the warning key. lineno seeds the line number field.
        /// </summary>
        public frmOrderQuickScan(boOrder bo, frmOrderBaseCard owner, int mode, DateTime lastStamp, int lineno=0)
        {
            _bo = bo;
            _owner = owner;
            _mode = mode;
            _lastStamp = lastStamp;
          
            InitializeComponent();

            this.cmbMode.Items.Clear();
            this.cmbMode.Items.Add(1, AppResource.LBL_SUPP_MPQ);
            this.cmbMode.Items.Add(2, AppResource.ITEMCARD_LBL_PURCHASEUOM);

            this.cmbWarning.Items.Clear();
            this.cmbWarning.Items.Add(1, AppResource.LBL_IGNORE);
            this.cmbWarning.Items.Add(2, AppResource.LBL_STOP);

            //PLEASE USE BUTTONS WITH UP TO 8 CHARACTER LENGTH, SINCE WE DO NOT WANT THEM TO GROW IN WIDTH AND BECOME TOO BIG
            AssignLabel(); //resource translations

            // Changing the mode re-runs InitItem for the current code so the default quantity
            // follows the new mode.
            this.cmbMode.ValueChanged += new EventHandler(CmbMode_ValueChanged);

            numLineNo.Value = lineno;
        }

        private void CmbMode_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other two paths, this lookup always passes false for the kit flag,
            // whatever the document type.
            if (!string.IsNullOrEmpty(this.txtCode.Text))
                InitItem(_bo.BRule.DbRul.Record.GetItem(this.txtCode.Text, false, false));
            return;
        }
        #endregion

        #region "Public Properties"

        public boOrder CBO
        {
            get { return this._bo; }
        }

        public boOrder.borOrder CBOE
        {
            get { return this._bo.Current; }
        }
        #endregion

        #region "Lookups"

        private void cmdLookup_Click(object sender, EventArgs e)
        {
            try
            {
                recLookup lookup = new recLookup();
                lookup.Code = this.txtCode.Text;

                bool isKit = false;
                // Transfer orders (RegularTransferPrice or StockTransfer) look up kit items.
                if (this.CBO.Current.DocType == PurchaseOrderType.RegularTransferPrice || this.CBO.Current.DocType == PurchaseOrderType.StockTransfer)
                    isKit = true;


                if (Global.LookupApp.Item(lookup, _lastStamp, null, false, isKit))
                {
                    // Setting the text fires txtCode_ValueChanged, which clears _item; InitItem
                    // must run after it so the new item is not wiped.
                    this.txtCode.Text = lookup.Code;
                    InitItem(_bo.BRule.DbRul.Record.GetItem(lookup.ID, false, isKit));
                }
                else
                {
                    // An unselected lookup clears the code, which also clears _item through
                    // ValueChanged.
                    txtCode.Text = "";
                }

            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)//8007 - poss only issue is item alias is invalid date. don't need to rollback anything
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            finally
            {
                // Focus returns to the code box whatever the outcome, ready for the next scan.
                this.txtCode.Focus();
            }
        }

        private void txtCode_ValueChanged(object sender, System.EventArgs e)
        {
            _item = null;
        }

        private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An unchanged, already resolved code is not reloaded, so leaving the box does not
            // repeat the read or reset the quantity.
            if (_item != null)
                return;
            try
            {
                // An empty code clears the error but leaves _item null, so Accept adds nothing.
                if (string.IsNullOrEmpty(this.txtCode.Text))
                    errPRV.Clear();
                else
                {
                    bool isKit = false;
                    if (this.CBO.Current.DocType == PurchaseOrderType.RegularTransferPrice || this.CBO.Current.DocType == PurchaseOrderType.StockTransfer)
                    {
                        isKit = true;
                    }
                    InitItem(_bo.BRule.DbRul.Record.GetItem(this.txtCode.Text, true, isKit));
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Whole-number items get an integer mask; other items get the window's number mask.
        /// </summary>
        private void FormatQuantity(recItemPO item)
        {
            if (item.IsWholeNumber)
            {
                this.numQuantity.MaskInput = "nnnnnnnnnnn"; //only whole numbers
                this.numQuantity.NumericType = NumericType.Integer; //do not allow negatives
            }
            else
            {
                this.numQuantity.NumericType = NumericType.Double; //do not allow negatives
                this.numQuantity.MaskInput = FormHelper.GetWindowSetting_NumberMask(true);
            }
        }


        /// <summary>
        /// For a null item or ID 0 it shows an error on the code box and leaves _item unchanged.
        /// </summary>
        private void InitItem(recItemPO item)
        {
            this.errPRV.Clear();
            if (item == null || item.ID == 0)
            {
                this.errPRV.SetError(this.txtCode, string.Format(MELDADEX.APP.Resources.AppResource.MSG_VAL_INVALID2, "Item", "Code", this.txtCode.Text));
            }
            else
            {
                FormatQuantity(item);

                _item = item;

                //HL72049
                //If the quantity type is whole number and item is a weighed item for supplier order then need not allow to input decimal value
                //rather than the type of the current selected line. 
                if (item.ItemType != ItemType.Weighted && item.IsWholeNumber)
                    this.numQuantity.NumericType = NumericType.Integer;
                else
                    this.numQuantity.NumericType = NumericType.Double;

                recSupplierItem cost = null;
                int uomID;
                float uomQty;

                // In mode 1 the quantity becomes the master pack quantity from the cost calc when
                // that is positive, otherwise it is kept. In mode 2 it becomes the purchase UOM
                // quantity. With no selection Convert.ToInt32(null) gives 0 and the quantity is
                // untouched.
                switch (Convert.ToInt32(this.cmbMode.Value))
                {
                    case 1:
                        this.numQuantity.Value = this.numQuantity.Value;
                        //get the cost calc confirm quantity
                        cost = this.CBOE.LoadCostCalc(item);
                        if (cost != null && cost.MasterPackQuantity > 0)
                            this.numQuantity.Value = cost.MasterPackQuantity;
                        break;
                    case 2:
                        item.GetUOM(item.PurchaseUOM, out uomID, out uomQty);
                        this.numQuantity.Value = uomQty;
                        break;
                }

            }
        }

        private void numQuantity_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(this.numQuantity);
        }

        private void numLineNo_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(this.numLineNo);
        }

        private void cmdAccept_Click(object sender, System.EventArgs e)
        {
            // Read before the lookup below, so a lookup that resets numQuantity through InitItem
            // does not change the quantity that is added.
            double quantity = Convert.ToDouble(this.numQuantity.Value);

            if (_item != null)
            {

                this.errPRV.Clear();

                int itemCount = _bo.BRule.DbRul.Record.GetItemCount(this.txtCode.Text, true);
                // A code that matches other than exactly one item opens the lookup dialog. If no
                // item is picked, _item ends up null and nothing is added.
                if (itemCount != 1)
                {
                    cmdLookup_Click(sender, e);
                    if (_item == null)
                        return;
                }
                try
                {
                    // A zero quantity adds nothing but still clears the code and advances the line
                    // number below.
                    if (quantity > 0)
                    {
                        recSupplierPO supplier = this.CBO.Current.BO.BRule.DbRul.Record.GetSupplier(_item.SupplierID, 0);
                        // Transfer order with no supplier, or with another store set.
                        bool isOSTFlag = ((this.CBO.Current.DocType == PurchaseOrderType.RegularTransferPrice || this.CBO.Current.DocType == PurchaseOrderType.StockTransfer) && (this.CBO.Current.SupplierID == 0 || this.CBO.Current.OtherStoreId != 0));
                        //order for regular store with tax code as blank in supplier item should be added with the tax code in item
                        if (((isOSTFlag) && supplier != null && supplier.TaxExempt == false) || (((this.CBO.Current.DocType == PurchaseOrderType.RegularTransferPrice || this.CBO.Current.DocType == PurchaseOrderType.StockTransfer) && supplier != null) && (supplier != null && supplier.TaxExempt == true)))
                            _item.TaxID = 0;

                        // Returns the row id; 0 means no row to select.
                        int id = CBOE.Items.BatchAdd(_mode, _item, quantity, Convert.ToInt32(this.numLineNo.Value), Convert.ToInt32(this.cmbWarning.Value));
                        if (_lastID != id && id != 0)
                        {
                            _lastID = id;
                            if (_owner != null)
                            {
                                //HL72688: As this is the only way to add rows to ReceiveGoodsOrder from POP, 
                                //the new rows added with Quick Scan (with input qty >0) should not be Off List. 
                                //Adding a variable to POP Order table to check the Off List status.
                                if (_owner.GetType() == typeof(frmOrderCard))
                                {
                                    ((frmOrderCard)_owner).AddedNewRowFromQuickScan = true;
                                }
                                _owner.SubListSelect("Item", id);
                            }
                        }

                    }

                    // Clearing the code fires ValueChanged, so _item becomes null and the next
                    // Accept needs a new code.
                    txtCode.Text = string.Empty;

                    this.numQuantity.NumericType = NumericType.Double;
                    this.numQuantity.MaskInput = FormHelper.GetWindowSetting_NumberMask(false);
                    // Saves the quantity now shown, read again by the next Load.
                    SetStaticQty = Convert.ToDouble(this.numQuantity.Value);
                    
                    this.numLineNo.Value = Convert.ToInt32(this.numLineNo.Value) + 1;
                }
                catch (CancellException)
                {
                }
                catch (ValidationException ex)
                {
                    // On a validation failure the code is kept and the line number is not
                    // advanced.
                    errPRV.SetError(txtCode, ex.Message);
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(this, ex);
                }
            }
            this.txtCode.Focus();
          
        }
        #endregion

        private void frmOrderQuickScan_Load(object sender, EventArgs e)
        {
            // Replaces the designer default of 1 with the shared quantity.
            numQuantity.Value = SetStaticQty;
        }

        private void frmOrderQuickScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Reset static variable to 1
            SetStaticQty = 1;
            // Runs on every close, including Done and Escape, which map to cmdCancel.
            numQuantity.Value = SetStaticQty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Enter triggers Accept and Escape triggers Done, which closes the dialog with Cancel.
        /// Codes are limited to 25 characters and both number fields have a minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.cmdLookup = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.numQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cmdAccept = new Infragistics.Win.Misc.UltraButton();
            this.errPRV = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmbWarning = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numLineNo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblLineNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdLookup
            // 
            this.cmdLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLookup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdLookup.Location = new System.Drawing.Point(89, 181);
            this.cmdLookup.Name = "cmdLookup";
            this.cmdLookup.Size = new System.Drawing.Size(75, 23);
            this.cmdLookup.TabIndex = 6;
            this.cmdLookup.Text = "Lookup";
            this.cmdLookup.Click += new System.EventHandler(this.cmdLookup_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(170, 181);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Done";
            // 
            // txtCode
            // 
            appearance1.Image = 0;
            editorButton1.Appearance = appearance1;
            editorButton1.Key = "FL";
            editorButton1.Visible = false;
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.Location = new System.Drawing.Point(8, 27);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(220, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.ValueChanged += new System.EventHandler(this.txtCode_ValueChanged);
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(5, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(211, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Item Lookup Code or Alias:";
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(118, 56);
            this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numQuantity.Size = new System.Drawing.Size(110, 21);
            this.numQuantity.TabIndex = 1;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQuantity.Value = 1D;
            this.numQuantity.Enter += new System.EventHandler(this.numQuantity_Enter);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(5, 58);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(107, 16);
            this.lblQuantity.TabIndex = 2;
            this.lblQuantity.Text = "Quantity:";
            // 
            // cmdAccept
            // 
            this.cmdAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAccept.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdAccept.Location = new System.Drawing.Point(8, 181);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(75, 23);
            this.cmdAccept.TabIndex = 5;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // errPRV
            // 
            this.errPRV.ContainerControl = this;
            // 
            // cmbWarning
            // 
            this.cmbWarning.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbWarning.Location = new System.Drawing.Point(118, 147);
            this.cmbWarning.Name = "cmbWarning";
            this.cmbWarning.Size = new System.Drawing.Size(110, 21);
            this.cmbWarning.TabIndex = 4;
            this.cmbWarning.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new System.Drawing.Point(5, 149);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(107, 16);
            this.lblWarning.TabIndex = 8;
            this.lblWarning.Text = "Warnings:";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(5, 122);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(107, 16);
            this.lblMode.TabIndex = 6;
            this.lblMode.Text = "Mode:";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMode.Location = new System.Drawing.Point(118, 120);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(110, 21);
            this.cmbMode.TabIndex = 3;
            this.cmbMode.TabStop = false;
            // 
            // numLineNo
            // 
            this.numLineNo.Location = new System.Drawing.Point(118, 94);
            this.numLineNo.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numLineNo.MinValue = 0;
            this.numLineNo.Name = "numLineNo";
            this.numLineNo.Size = new System.Drawing.Size(110, 21);
            this.numLineNo.TabIndex = 2;
            this.numLineNo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineNo.Enter += new System.EventHandler(this.numLineNo_Enter);
            // 
            // lblLineNo
            // 
            this.lblLineNo.Location = new System.Drawing.Point(5, 96);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(107, 16);
            this.lblLineNo.TabIndex = 4;
            this.lblLineNo.Text = "Line Number:";
            // 
            // frmOrderQuickScan
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(249, 209);
            this.Controls.Add(this.numLineNo);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.cmbWarning);
            this.Controls.Add(this.cmdAccept);
            this.Controls.Add(this.numQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.cmdLookup);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrderQuickScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quick Scan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrderQuickScan_FormClosing);
            this.Load += new System.EventHandler(this.frmOrderQuickScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
