/*
 * A small dialog that lets the user enter or look up an item code and passes the matching item ID
 * to the owning wizard through MergeQuickScanItem. Typing clears the cached item, and leaving the
 * text box checks the code against the database, then either caches the record or shows an error
 * beside the box. Accept opens the lookup when the box is empty or no item is cached; otherwise it
 * confirms the cached item through ItemShow. Any nonzero ItemId is then merged into the owner, and
 * the box is reset for the next scan.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;

namespace MELDADEX.POP {
    public class frmUpdateItemQuickScan : System.Windows.Forms.Form {

        #region Fields (6)
        
        /// <summary>
        /// Receives the chosen item IDs; the call at merge time uses a null-conditional, so the
        /// form also works without an owner.
        /// </summary>
        private frmUpdateItemWizard _owner;
        private int _mode;
        /// <summary>
        /// Passed to every lookup call made from this form.
        /// </summary>
        private DateTime _lastStamp;

        /// <summary>
        /// Record found by the last successful validation; set back to null on every text change so
        /// Validating queries again.
        /// </summary>
        private MELDADEX.POP.DB.recItemPO _item = null;
        private int _lastID = 0;
        /// <summary>
        /// ID picked by Lookup or ItemShow; 0 means nothing to merge, and it is reset to 0 after
        /// each merge.
        /// </summary>
        private int ItemId = 0;
        /// <summary>
        /// True once the Lookup button's handler has run, so Accept skips the ItemShow step;
        /// cleared at the end of each Accept.
        /// </summary>
        private bool blnItemLookup = false;

        #endregion Fields

        #region Form Designer

        #region Constructors (2)

        public frmUpdateItemQuickScan() {
            InitializeComponent();
            AssignLabel();
            this.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_FORM_CAPTION;
        }
        private void AssignLabel() {
            this.lblCode.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_LBL_LOOKUPCODE
                + " : ";
            this.cmdAccept.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;
            this.cmdLookup.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_LOOKUP;
            this.cmdCancel.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_DONE;
        }
        public frmUpdateItemQuickScan(frmUpdateItemWizard owner)
            : this() {
            this._owner = owner;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not run AssignLabel or set the
        /// resource caption, so the designer texts stay until the Load handler translates the form.
        /// </summary>
        public frmUpdateItemQuickScan(frmUpdateItemWizard owner, int mode, DateTime lastStamp) {
          
            this._owner = owner;
            this._mode = mode;
            this._lastStamp = lastStamp;

            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (6)

        // Private Methods (6) 

        #region Events (6) 

        private void cmdLookup_Click(object sender, System.EventArgs e) {
            try {
                this.blnItemLookup = true; // MODE: Standard Item Lookup
                recLookup lookup = new recLookup();
                lookup.Code = this.txtCode.Text;
                // ItemId and the code are updated only when the lookup returns true; otherwise
                // both keep their previous values.
                if (Global.LookupApp.Item(lookup, this._lastStamp, null, false, true)) {
                    this.txtCode.Text = lookup.Code;
                    this.ItemId = lookup.ID;
                }
            } catch (CancellException) {
            } catch (ValidationException ex) {
                GlobalRMS.HandleValidation(ex.Message);
            } catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }

            // Focus returns to the box so the next code can be typed straight away.
            this.txtCode.Focus();
        }

        private void txtCode_ValueChanged(object sender, System.EventArgs e) {
            this._item = null;
        }

        private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // The cached item already matches the current text, so the database is not queried
            // again.
            if ((this._item != null))
                return;

            try {
                // An empty box clears any shown error and leaves _item null.
                if (string.IsNullOrEmpty(this.txtCode.Text))
                    this.errPRV.Clear();
                else
                    this.InitItem(Global.BRule.DbRul.Record.GetItem(
                        this.txtCode.Text, false, true)
                        );
            } catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void InitItem(recItemPO item) {
            this.errPRV.Clear();
            // A missing record or an ID of 0 counts as not found; only an error icon is set,
            // because e.Cancel is never set and focus can still leave the box.
            if ((null == item) || (0 == item.ID)) {
                this.errPRV.SetError(this.txtCode,
                    string.Format(MELDADEX.APP.Resources.AppResource.MSG_VAL_INVALID2,
                    "Item",
                    "Code", this.txtCode.Text));
            } else {
                this._item = item;
            }
        }

        private void cmdAccept_Click(object sender, System.EventArgs e) {
            try {
                // With an empty box, Accept behaves like Lookup, which also sets blnItemLookup and
                // so skips the block below.
                if (this.txtCode.Text == string.Empty) cmdLookup_Click(sender, e);
                if (!this.blnItemLookup) {
                   recLookup rec= new recLookup();
                    if (null != this._item) {
                        rec.Code = this._item.ItemLookupCode;
                        // Only a true result from ItemShow sets ItemId, so declining it merges
                        // nothing.
                        if (Global.LookupApp.ItemShow(rec, this._lastStamp, null)) {
                        
                            this.txtCode.Text = rec.Code;
                            this.ItemId = rec.ID;
                        }
                   }
                    else
                   {
                                  // No valid item is cached, so the box is cleared and the lookup
                                  // opens with an empty code.
                                  this.txtCode.Text ="";
                                  cmdLookup_Click(sender, e);
                   }

                }
                
                #region RMInit( result .. ) Masuk sini
                // Resetting ItemId after the merge keeps a second Accept from merging the same
                // item twice.
                if (this.ItemId != 0 ) {
                    this._owner?.MergeQuickScanItem(this.ItemId);
                    this.ItemId = 0;

                }
                #endregion RMInit( result .. )

                // Clearing the text also fires ValueChanged, which drops _item, so every scan
                // starts fresh.
                this.txtCode.Text = string.Empty;
                this.blnItemLookup = false;
            } catch (CancellException) {
            } catch (ValidationException ex) {
                // Validation failures appear as an error icon beside the box, not as a message
                // dialog.
                this.errPRV.SetError(this.txtCode, ex.Message);
            } catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }
            this.txtCode.Focus();
        }

        private void frmOrderQuickScan_Load(object sender, System.EventArgs e) {

            ((SessionRMS)Global.Session).Translate.TranslateForm(this);

        }

        #endregion Events

        #endregion Methods

        #endregion


        // Component Methods

        #region Methods (2)

        // Protected Methods (1) 

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Private Methods (1) 

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.cmdLookup = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmdAccept = new Infragistics.Win.Misc.UltraButton();
            this.errPRV = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdLookup
            // 
            this.cmdLookup.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdLookup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdLookup.Location = new System.Drawing.Point(84, 63);
            this.cmdLookup.Name = "cmdLookup";
            this.cmdLookup.Size = new System.Drawing.Size(75, 23);
            this.cmdLookup.TabIndex = 2;
            this.cmdLookup.Text = "Lookup";
            this.cmdLookup.Click += new System.EventHandler(this.cmdLookup_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(165, 63);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Done";
            // 
            // txtCode
            // 
            editorButton1.Key = "FL";
            editorButton1.Visible = false;
            appearance1.Image = 0;
            editorButton1.Appearance = appearance1;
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
            // cmdAccept
            // 
            this.cmdAccept.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdAccept.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdAccept.Location = new System.Drawing.Point(3, 63);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(75, 23);
            this.cmdAccept.TabIndex = 1;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // errPRV
            // 
            this.errPRV.ContainerControl = this;
            // 
            // frmUpdateItemQuickScan
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(245, 98);
            this.Controls.Add(this.cmdAccept);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.cmdLookup);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateItemQuickScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quick Scan";
            this.Load += new System.EventHandler(this.frmOrderQuickScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion Methods

        #region Fields (5)

        private Infragistics.Win.Misc.UltraButton cmdLookup;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.Misc.UltraButton cmdAccept;
        private System.Windows.Forms.ErrorProvider errPRV;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields
    }
}
