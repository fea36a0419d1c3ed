/*
 * A small fixed-size dialog where the user types an item code or alias and a quantity, and the
 * item is handed to an owning wizard. Lookup runs a search through Global.LookupApp.Item and, when
 * it finds a match, stores the item ID and writes the returned code back into the box. Accept
 * first asks the owner to turn the typed code into an ID. When that ID is zero it runs the same
 * search. Otherwise it passes the ID and quantity to the owner's LoadItemByQuickScan and clears
 * the code, ready for the next scan. Both handlers return focus to the code box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
namespace MELDADEX.POP
{
	#region frmLabelQuickScan Class
	/// <summary> 
	/// frmLabelQuickScan.
	/// </summary>
	public class frmLabelQuickScan : System.Windows.Forms.Form
	{
        #region Declaration
        /// <summary>
        /// ID of the item resolved by the owner or by the last successful lookup. Zero means
        /// unresolved, which makes Accept run a lookup instead of loading an item.
        /// </summary>
        public int LookupID;
        /// <summary>
        /// Passed as the stamp argument to every lookup search. Nothing in this class assigns it,
        /// so here it stays DateTime.MinValue.
        /// </summary>
        protected System.DateTime _lastStamp = DateTime.MinValue;
        /// <summary>
        /// Null when the parameterless constructor is used. Accept then neither resolves the code
        /// through the wizard nor loads an item.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.frmWizard _owner;
        private Infragistics.Win.Misc.UltraButton cmdLookup;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private Infragistics.Win.Misc.UltraButton cmdAccept;
        /// <summary>
        /// Shows validation errors from Accept beside the code box, while Lookup reports its
        /// validation errors through GlobalRMS.HandleValidation.
        /// </summary>
        private ErrorProvider errPRV;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        public frmLabelQuickScan()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels and buttons it relabels are
            // created there.
            AssignLabel();
        }
        public frmLabelQuickScan(MELDADEX.RMSPOP.Forms.frmWizard owner)
        {
            InitializeComponent();
            AssignLabel();
            _owner = owner;
        }
        /// <summary>
        /// Replaces the designer's fixed captions with resource strings; the code and quantity
        /// labels get a trailing colon.
        /// </summary>
        private void AssignLabel()
        {
            this.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_FORM_CAPTION;
            this.lblCode.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_LBL_LOOKUPCODE + ":";
            this.lblQuantity.Text = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY + ":";
            this.cmdAccept.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;
            this.cmdLookup.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_LOOKUP;
            this.cmdCancel.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_DONE;
        }
        #region Control Events Taskforce 
        private void cmdLookup_Click(object sender, System.EventArgs e)
        {
            try
            {
                MELDADEX.RMSPOP.Common.recLookup search = new MELDADEX.RMSPOP.Common.recLookup();
                search.Code = this.txtCode.Text;
                // Item returns true only when a match is chosen. On false, LookupID and the typed
                // text are left unchanged, and a cancel exception is swallowed silently.
                if (Global.LookupApp.Item(search, this._lastStamp, null))
                {
                    this.LookupID = search.ID;
                    this.txtCode.Text = search.Code;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Exception exx)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, exx);
            }
            // Runs on every path, including after a handled exception, so the next scan goes into
            // the code box.
            this.txtCode.Focus();
        }
        private void cmdAccept_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_owner != null)
                {
                    // Re-resolves on every Accept, overwriting any ID left by an earlier lookup.
                    LookupID = _owner.GetItemID(this.txtCode.Text);
                }
                // When the owner cannot resolve the text (for example, "ABC" yields 0), a lookup
                // runs instead. A successful lookup only fills in the code and ID, so the user
                // presses Accept again, and the owner then resolves the returned code.
                if (LookupID == 0)
                {
                    this.cmdLookup_Click(sender, e);
                }
                else
                {
                    System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
                    if (_owner != null)
                    {
                        // The quantity editor allows values down to 0 and starts at 1, so a
                        // quantity of zero can reach the owner.
                        _owner.LoadItemByQuickScan(LookupID, Convert.ToInt32(numQuantity.Value));
                    }
                    // Only the code is cleared; the quantity and LookupID keep their values for
                    // the next scan.
                    this.txtCode.Text = "";
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                this.errPRV.SetError(txtCode, ex.Message);
            }
            catch (System.Exception exx)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, exx);
            }
            this.txtCode.Focus();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdLookup
            // 
            this.cmdLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLookup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdLookup.Location = new System.Drawing.Point(89, 95);
            this.cmdLookup.Name = "cmdLookup";
            this.cmdLookup.Size = new System.Drawing.Size(75, 23);
            this.cmdLookup.TabIndex = 11;
            this.cmdLookup.Text = "Lookup";
            this.cmdLookup.Click += new System.EventHandler(this.cmdLookup_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(170, 95);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 12;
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
            this.txtCode.TabIndex = 1;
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
            this.numQuantity.Size = new System.Drawing.Size(110, 21);
            this.numQuantity.TabIndex = 3;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQuantity.Value = 1;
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
            this.cmdAccept.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdAccept.Location = new System.Drawing.Point(8, 95);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(75, 23);
            this.cmdAccept.TabIndex = 10;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // errPRV
            // 
            this.errPRV.ContainerControl = this;
            // 
            // frmLabelQuickScan
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(249, 123);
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
            this.Name = "frmLabelQuickScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuickScan";
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
    }
	#endregion
}
