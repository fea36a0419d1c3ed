/*
 * Lets the user enter or look up an item code and a quantity during a physical inventory count,
 * and turns each Accept into a new count row. cmdLookup_Click fills LookupID and the code box from
 * the item lookup. cmdAccept_Click passes LookupID and the quantity to AddItemInList, which reads
 * the item from the database and appends a row to the first table of _dsItem. It then clears
 * LookupID and hands the whole dataset to the owner form. _dsItem and _owner are set only by the
 * two-argument constructor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public class frmItemQuickScan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the row built by the most recent accepted scan; each new scan replaces it.
        /// </summary>
        public DataRow drSelect;

        /// <summary>
        /// Passed as is to the item lookup; nothing in this class changes it from
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime _lastStamp = DateTime.MinValue;

        /// <summary>
        /// Dataset that contains a list of items to be added on a physical inventory session.
        /// </summary>
        public DataSet _dsItem { get; set; }

        /// <summary>
        /// Form that receives the full dataset after each Accept.
        /// </summary>
        private frmPhysicalInventoryCount _owner = null;
        #region Designer Fields
        private Infragistics.Win.Misc.UltraButton cmdLookup;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private Infragistics.Win.Misc.UltraButton cmdAccept;
        private System.Windows.Forms.ErrorProvider errPRV;
        private System.ComponentModel.IContainer components = null;
        #endregion
        public frmItemQuickScan()
        {
            InitializeComponent();
            AssignLabel();
        }
        /// <summary>
        /// Stores the dataset that count rows are appended to and the form notified after each
        /// Accept.
        /// </summary>
        public frmItemQuickScan(DataSet ds, frmPhysicalInventoryCount owner)
        {
            _owner = owner;
            _dsItem = ds;
            InitializeComponent();
            // Runs after InitializeComponent because the labels and buttons exist only once it has
            // run.
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_FORM_CAPTION;

            // The resource text has a colon appended here, so it should not end with one itself.
            lblCode.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_LBL_LOOKUPCODE + ":";
            lblQuantity.Text = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY + ":";

            cmdAccept.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;

            cmdLookup.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_LOOKUP;

            cmdCancel.Text = MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_DONE;
        }

        #region Event Methods
        private void cmdLookup_Click(object sender, System.EventArgs e)
        {
            try
            {
                recLookup lkupRec = new recLookup();
                lkupRec.Code = txtCode.Text;
                // On success lkupRec carries the chosen item's ID and code; otherwise LookupID and
                // the code box keep their current values.
                if (Global.LookupApp.Item(lkupRec, _lastStamp, null))
                {
                    LookupID = lkupRec.ID;
                    txtCode.Text = lkupRec.Code;
                }
            }
            catch (CancellException)
            {	/* ignore */	}
            catch (ValidationException vex)
            {	GlobalRMS.HandleValidation(vex.Message); 	}
            catch (Exception ex)
            {	GlobalRMS.HandleError(this, ex);	}

            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)txtCode).Focus();
        }

        /// <summary>
        /// Zero means no item was picked through the lookup, so AddItemInList falls back to the
        /// typed code; it is reset to 0 after every Accept.
        /// </summary>
        public int LookupID;
        /// <summary>
        /// Acts only when no dataset was supplied, and then only clears the error marker when the
        /// code box is empty; it never sets e.Cancel.
        /// </summary>
        private void txtCode_Validating(object sender, CancelEventArgs e)
        {
            if (_dsItem == null)
            {
                try
                {
                    if (String.IsNullOrEmpty(txtCode.Text))
                        errPRV.Clear();
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(this, ex);
                }
            }
        }

        private void numQuantity_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(numQuantity);
        }

        private void cmdAccept_Click(object sender, System.EventArgs e)
        {
            Double matcode = Convert.ToDouble(numQuantity.Value);
            // The row is added before the dataset check below; when LookupID is 0 and the code box
            // is empty, nothing is added.
            AddItemInList(LookupID, matcode);
            // Cleared so the next Accept uses the typed code unless another lookup is made first.
            LookupID = 0;
            if (_dsItem != null)
            {
                errPRV.Clear();
                try
                {
                    var Items = from p in _dsItem.Tables[0].AsEnumerable()
                              where p.Field<String>("ItemLookupCode") == txtCode.Text
                              select p;

                    if (Items != null)
                    {
                        // The owner receives the whole dataset, including the row just added, not
                        // only the new row.
                        _owner.AddItemInList(_dsItem);
                        // Clears the code for the next scan; the quantity entered stays for the
                        // next item.
                        txtCode.Text = String.Empty;
                        numQuantity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                        numQuantity.Value = numQuantity.Value;
                    }
                }
                catch (CancellException)
                {   /*	ignored	*/  }
                catch (ValidationException vex)
                {   errPRV.SetError(this.txtCode, vex.Message);   }
                catch (Exception ex)
                {   GlobalRMS.HandleError(this, ex);  }
            }
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)txtCode).Focus();
        }

        /// <summary>
        /// Translates the form's texts, then defaults the quantity to 1 for each opening.
        /// </summary>
        private void frmOrderQuickScan_Load(object sender, System.EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);

            numQuantity.Value = 1;
        }

        /// <summary>
        /// A lookup ID takes precedence over the typed code. With lkupID 42 and the text "ABC",
        /// item 42 is read. With lkupID 0, the trimmed text is used instead.
        /// </summary>
        private void AddItemInList(int lkupID, double quantity)
        {
            if(lkupID == 0 && String.IsNullOrEmpty(txtCode.Text))
                return;

            // The connection is opened for this single query and closed right after it.
            System.Data.SqlClient.SqlConnection oCon = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            oCon.Open();
            DataSet _dsTemp = null;
            if (lkupID > 0)
                _dsTemp = GlobalRMS.DbRms.DO.CommandItems.GetItemByID(oCon, lkupID);
            else if (!String.IsNullOrEmpty(txtCode.Text))
                _dsTemp = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCode(oCon, txtCode.Text.Trim());

            oCon.Close();
            // Only the first row of the result is used; an unknown code or ID adds nothing and
            // shows no message.
            if (_dsTemp.Tables[0].Rows.Count > 0)
            {
                // The stored item type is read as a 16-bit integer and cast to the enum.
                ItemType type = (ItemType)Convert.ToInt16(_dsTemp.Tables[0].Rows[0]["ItemType"]);
                // Non-inventory items only get a warning and no count row.
                if (type == ItemType.NonInventory)
                {
                    System.Windows.Forms.MessageBox.Show(AppResource.PHYSICAL_INV_MSG_NON_INV
                     , AppResource.STORE_OPR_MANAGER
                     , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
					drSelect = this._dsItem.Tables[0].NewRow();
					// The session, price and movement columns start at zero for a scanned row.
					drSelect["ID"] = 0;
					drSelect["StoreID"] = 0;
					drSelect["PhysicalInventoryID"] = 0;
					drSelect["ReasonCodeID"] = 0;
					drSelect["BinLocation"] = 0;
					drSelect["Price"] = 0;
					drSelect["QuantitySold"] = 0;
					drSelect["QuantityReturned"] = 0;
					drSelect["QuantityXferIn"] = 0;
					drSelect["QuantityXferOut"] = 0;
					drSelect["QuantityAdjusted"] = 0;
					drSelect["QuantityToOffline"] = 0;
					drSelect["QuantityFromOffline"] = 0;
					drSelect["QuantityRefreshed"] = 0;

					drSelect["ItemID"] = Convert.ToInt32(_dsTemp.Tables[0].Rows[0]["ItemID"]);
					drSelect["ItemLookupCode"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["ItemLookupCode"]);
					drSelect["Description"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["Description"]);
					drSelect["Department"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["Department"]);
					drSelect["Category"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["Category"]);
					// Replaces the 0 set above with the item's own bin location.
					drSelect["BinLocation"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["BinLocation"]);
					// Every accepted scan records the quantity entered as QuantityCounted, and the
					// item's quantity on hand as Quantity (the quantity expected).
					drSelect["QuantityCounted"] = quantity;
					drSelect["Quantity"] = _dsTemp.Tables[0].Rows[0]["Quantity"];
					drSelect["Cost"] = Convert.ToString(_dsTemp.Tables[0].Rows[0]["Cost"]);
					// Records the local clock as text in the current culture's format.
					drSelect["CountTime"] = Convert.ToString(DateTime.Now);

					// Each scan adds a separate row; scanning the same item twice gives two rows
					// rather than one combined count.
					_dsItem.Tables[0].Rows.Add(drSelect);
				}
			}
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // This button is also the form's CancelButton, so pressing Escape ends the scanning
            // session the same way.
            this.Close();
        }
        #endregion

        #region SYSTEM CODE BELOW!!
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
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
            this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(110, 21);
            this.numQuantity.TabIndex = 3;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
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
            // frmItemQuickScan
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
            this.Name = "frmItemQuickScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmOrderQuickScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
