/*
 * A WinForms user control that collects a document number, a date range and, in some modes, a
 * supplier, and turns them into filter conditions on one table. The host calls Load to attach the
 * button icons and Init to set the table, the mode and the stamp. Init also relabels the fields
 * and picks the date column. BuildFilter then clears and refills the single _filters list from the
 * editor values, and Query wraps the table and that list. The "FL" buttons open lookups through
 * Global.LookupApp, chosen by mode. A picked supplier's ID is kept in txtSupplier.Tag, and any
 * edit of that text clears it.
 */
#region using

using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MELDADEX.POP.FormWksh
{
    /// <summary>
    /// Summary description for ctlInvFilter.
    /// </summary>
    public class ctlInvFilter : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Holds the supplier code as text; the ID resolved for that code lives in its Tag, not in
        /// its value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDocument;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblDatePosted;
        /// <summary>
        /// Lower bound of the date range; a null value means no lower bound is applied.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datDatePosted1;
        /// <summary>
        /// Upper bound of the date range; a null value means no upper bound is applied.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datDatePosted2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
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
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
			this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSupplier = new System.Windows.Forms.Label();
			this.txtDocument = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblInvoiceNo = new System.Windows.Forms.Label();
			this.datDatePosted1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblDatePosted = new System.Windows.Forms.Label();
			this.datDatePosted2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocument)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datDatePosted1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datDatePosted2)).BeginInit();
			this.SuspendLayout();
			// 
			// txtSupplier
			// 
			editorButton1.Key = "FL";
			this.txtSupplier.ButtonsRight.Add(editorButton1);
			this.txtSupplier.Location = new System.Drawing.Point(128, 60);
			this.txtSupplier.Name = "txtSupplier";
			this.txtSupplier.Nullable = false;
			this.txtSupplier.Size = new System.Drawing.Size(240, 21);
			this.txtSupplier.TabIndex = 3;
			this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
			// 
			// lblSupplier
			// 
			this.lblSupplier.Location = new System.Drawing.Point(4, 62);
			this.lblSupplier.Name = "lblSupplier";
			this.lblSupplier.Size = new System.Drawing.Size(116, 16);
			this.lblSupplier.TabIndex = 38;
			this.lblSupplier.Text = "Supplier:";
			// 
			// txtDocument
			// 
			editorButton2.Key = "FL";
			this.txtDocument.ButtonsRight.Add(editorButton2);
			this.txtDocument.Location = new System.Drawing.Point(128, 4);
			this.txtDocument.Name = "txtDocument";
			this.txtDocument.Nullable = false;
			this.txtDocument.Size = new System.Drawing.Size(240, 21);
			this.txtDocument.TabIndex = 0;
			this.txtDocument.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtInvoiceNo_EditorButtonClick);
			// 
			// lblInvoiceNo
			// 
			this.lblInvoiceNo.Location = new System.Drawing.Point(4, 6);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Size = new System.Drawing.Size(116, 16);
			this.lblInvoiceNo.TabIndex = 40;
			this.lblInvoiceNo.Text = "Document Number:";
			// 
			// datDatePosted1
			// 
			this.datDatePosted1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.datDatePosted1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.datDatePosted1.Location = new System.Drawing.Point(128, 32);
			this.datDatePosted1.Name = "datDatePosted1";
			this.datDatePosted1.Size = new System.Drawing.Size(104, 21);
			this.datDatePosted1.TabIndex = 1;
			this.datDatePosted1.Value = null;
			// 
			// lblDatePosted
			// 
			this.lblDatePosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDatePosted.Location = new System.Drawing.Point(4, 34);
			this.lblDatePosted.Name = "lblDatePosted";
			this.lblDatePosted.Size = new System.Drawing.Size(116, 16);
			this.lblDatePosted.TabIndex = 42;
			this.lblDatePosted.Text = "Document Date:";
			// 
			// datDatePosted2
			// 
			this.datDatePosted2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.datDatePosted2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.datDatePosted2.Location = new System.Drawing.Point(264, 32);
			this.datDatePosted2.Name = "datDatePosted2";
			this.datDatePosted2.Size = new System.Drawing.Size(104, 21);
			this.datDatePosted2.TabIndex = 2;
			this.datDatePosted2.Value = null;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(240, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 16);
			this.label1.TabIndex = 44;
			this.label1.Text = "..";
			// 
			// ctlInvFilter
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.datDatePosted2);
			this.Controls.Add(this.datDatePosted1);
			this.Controls.Add(this.lblDatePosted);
			this.Controls.Add(this.txtDocument);
			this.Controls.Add(this.lblInvoiceNo);
			this.Controls.Add(this.txtSupplier);
			this.Controls.Add(this.lblSupplier);
			this.Name = "ctlInvFilter";
			this.Size = new System.Drawing.Size(372, 288);
			((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocument)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datDatePosted1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datDatePosted2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        #region Private Member Variable

        /// <summary>
        /// 1: Receipt
        /// 2: Supplier Order
        /// 3: Customer Order
        /// 0: Invoice
        /// 4: Return Supplier
        /// </summary>
        private int _mode;
        /// <summary>
        /// Stamp (waktu) terakhir terjadi perubahan pada database sejak user membuka FReceipt window terakhir kali
        /// (apabila time stamp tidak cocok dengan data yang disimpan pada browser dan user mencoba
        /// untuk mencari/mendapatkan receipt tertentu, informasi yang didapatkan tidak valid sehingga
        /// diharuskan men-synchronize browser dengan database terlebih dahulu)
        /// </summary>

        /// <summary>
        /// Tabel (SQL server) yang akan diakses oleh browser ini
        /// </summary>
        private rrTable _table;
        /// <summary>
        /// Kondisi-kondisi yang akan digunakan sebagai filter dari lookup terhadap
        /// invoice
        /// </summary>
        private rrFilterConditions _filters;
        /// <summary>
        /// Nama kolom tanggal pada tabel yang bersangkutan
        /// </summary>
        private string _dateColName;

        /// <summary>
        /// Defaults to construction time until Init replaces it, and is passed to every lookup
        /// call.
        /// </summary>
        private DateTime _lastStamp = DateTime.Now;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ctlInvFilter()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // instatiate filters
            _filters = new rrFilterConditions();
            // Image index 0 refers to the ImageList that Load assigns, so the button icon shows
            // only after Load runs.
            txtDocument.ButtonsRight["FL"].Appearance.Image = 0;
            txtSupplier.ButtonsRight["FL"].Appearance.Image = 0;
            // The handler clears the supplier Tag on every value change, so any ID cached from an
            // earlier lookup is dropped once the text differs.
            txtSupplier.ValueChanged += new EventHandler(txtSupplier_ValueChanged);

            // Sets the default captions; Init later overwrites the document and date captions for
            // the chosen mode.
            AssingLabel();
        }

        private void AssingLabel()
        {
            lblInvoiceNo.Text = AppResource.LBL_DOC_NUM + ":";
            lblDatePosted.Text = AppResource.LBL_DOC_DATE + ":";
            lblSupplier.Text = AppResource.LOTMATRIX_SUPPLIER + ":";
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Get the FilterCondition object(s)
        /// </summary>
        public rrFilterConditions Filters
        {
            // This is the same instance for the control's whole lifetime; BuildFilter clears and
            // refills it in place, so anyone holding it sees the new conditions.
            get { return _filters; }
        }

        /// <summary>
        /// Kondisi-kondisi yang akan digunakan untuk memfilter query terhadap
        /// invoice
        /// </summary>
        public rrFilterQuery Query
        {
            // A fresh query is built on each read from the current table and conditions, so
            // BuildFilter must run first for it to reflect the editors.
            get { return new rrFilterQuery(_table, _filters); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Load the control
        /// </summary>
        public void Load()
        {
            // assign images for the edit field
            txtDocument.ImageList = Global.FormRes.IconList;
            // Both editors use the same shared icon list; until this runs, the index set in the
            // constructor has no image to show.
            txtSupplier.ImageList = Global.FormRes.IconList;
        }

        /// <summary>
        /// Melakukan inisialisasi dari user control ini dengan menentukan
        /// tabel mana yang akan di-filter. Tabel yang bisa di-filter adalah
        /// tabel SX_Invoice dan PO_Order
        /// </summary>
        /// <param name="table"></param>
        /// <param name="mode"></param>
        /// <param name="lastStamp"></param>
        public void Init(rrTable table, int mode, DateTime lastStamp)
        {
            // assign property
            _table = table;
            // Modes 1, 2 and 4 get their own handling, and any other value falls to the default
            // invoice behaviour below.
            _mode = mode;
            // This stamp replaces the construction-time default and is what all later lookups
            // receive.
            _lastStamp = lastStamp;

            // default values
            txtDocument.Text = string.Empty;

            // Every branch resets both dates to null so no earlier range survives; the supplier
            // text and its Tag are not reset here.
            switch(mode)
            {
            // Receipt mode filters on DatePosted and hides the supplier field.
            case 1:
                _dateColName = "DatePosted";
                lblInvoiceNo.Text = AppResource.LBL_DELIVERY_NUMBER + ":";
                lblDatePosted.Text = AppResource.COL_CAP_POSTING_DATE + ":";
                datDatePosted1.Value = null;
                datDatePosted2.Value = null;
                lblSupplier.Visible = false;
                txtSupplier.Visible = false;
                break;
              // Modes 2 and 4 share the OrderDate column and the captions; they differ only in
              // whether the supplier field is visible.
              case 2:
                _dateColName = "OrderDate";
                lblInvoiceNo.Text = AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER + ":";
                lblDatePosted.Text = AppResource.ORDERCARD_LBL_ORDERDATE + ":";
                datDatePosted1.Value = null;
                datDatePosted2.Value = null;
                lblSupplier.Visible = false;
                txtSupplier.Visible = false;
                break;
              case 4:
                _dateColName = "OrderDate";
                lblInvoiceNo.Text = AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER + ":";
                lblDatePosted.Text = AppResource.ORDERCARD_LBL_ORDERDATE + ":";
                datDatePosted1.Value = null;
                datDatePosted2.Value = null;
                lblSupplier.Visible = true;
                txtSupplier.Visible = true;
                break;
            // The default covers invoices (mode 0) and any unlisted mode, filtering on DatePosted
            // with the supplier field shown.
            default:
                _dateColName = "DatePosted";
                lblInvoiceNo.Text = AppResource.LBL_INVOICE_NUMBER + ":";
                lblDatePosted.Text = AppResource.COL_CAP_POSTING_DATE + ":";
                datDatePosted1.Value = null;
                datDatePosted2.Value = null;
                lblSupplier.Visible = true;
                txtSupplier.Visible = true;
                break;
            }
        }

        /// <summary>
        /// Membangun sebuah kondisi filter 
        /// </summary>
        public void BuildFilter()
        {
            // clear all previous filters
            _filters.Clear();

            // validate date posted
            if (datDatePosted1.Value != null)
                _filters.Add(new rrFilterCondition(_table[_dateColName],
                    rrFilterComparisionOperator.numGreaterThanEquals, datDatePosted1.Value));
            // Both bounds are inclusive and independent; for example, with only the upper date
            // set, one "less than or equal" condition on the date column is added and no lower
            // bound.
            if (datDatePosted2.Value != null)
                _filters.Add(new rrFilterCondition(_table[_dateColName],
                    rrFilterComparisionOperator.numLessThanEquals, datDatePosted2.Value));
            // validate invoice number
            if (txtDocument.Text != string.Empty)
                _filters.Add(new rrFilterCondition(_table["Number"],
                    rrFilterComparisionOperator.txtLike, txtDocument.Text));
            // supplier
            if ((_mode == 0 || _mode == 4) && txtSupplier.Text != string.Empty)
            {
                // A null Tag means the typed text was never resolved, so the code is resolved here
                // through the same lookup the button uses.
                if (txtSupplier.Tag == null)
                {
                    recSupplierLookup result = new recSupplierLookup();
                    result.Code = txtSupplier.Text;
                    // If the lookup returns false, Tag stays null and Convert.ToInt32(null) gives
                    // 0, so the condition compares SupplierID with 0.
                    if (Global.LookupApp.Supplier(result, _lastStamp))
                    {
                        // Setting Value raises ValueChanged, which clears Tag, so the ID must be
                        // assigned after this line and not before.
                        txtSupplier.Value = result.Code;
                        txtSupplier.Tag = result.ID;
                    }
                }
                _filters.Add(new rrFilterCondition(_table["SupplierID"],
                    rrFilterComparisionOperator.eq, Convert.ToInt32(txtSupplier.Tag)));
            }
        }

        /// <summary>
        /// Builds only the number condition and, in mode 0 alone, a supplier condition on the
        /// "Supplier" column. It applies no date bounds and runs no lookup, so an unresolved Tag
        /// converts to 0.
        /// </summary>
        public void BuildFilterNew()
        {
            // clear all previous filters
            _filters.Clear();

            // validate invoice number
            if (txtDocument.Text != string.Empty)
                _filters.Add(new rrFilterCondition(_table["Number"],
                    rrFilterComparisionOperator.txtLike, txtDocument.Text));
            // supplier
            if (_mode == 0 && txtSupplier.Text != string.Empty)
                _filters.Add(new rrFilterCondition(_table["Supplier"],
                    rrFilterComparisionOperator.eq, Convert.ToInt32(txtSupplier.Tag)));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Do a lookup
        /// </summary>
        private void txtInvoiceNo_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                // Only the "FL" button starts a lookup; any other button key is ignored.
                if (e.Button.Key != "FL")
                    return;

                // The current text seeds the lookup, and the text is replaced only when the lookup
                // returns true.
                recLookup result = new recLookup();
                result.Code = txtDocument.Text;
                // Mode 1 looks up delivery receipts, modes 2 and 4 look up supplier orders, and
                // every other mode looks up standard invoices.
                switch(_mode)
                {
                case 1:
                    if (Global.LookupApp.Receipt(result, _lastStamp,
                            APP.Core.Shared.Contracts.ReceiptType.Delivery))
                        txtDocument.Text = result.Code;
                    break;
                case 2:
                    if (Global.LookupApp.Order(result, _lastStamp,
                            APP.Core.Shared.Contracts.PurchaseOrderType.SupplierOrder, true, null))
                        txtDocument.Text = result.Code;
                    break;
                case 4:
                    if (Global.LookupApp.Order(result, _lastStamp,
                            APP.Core.Shared.Contracts.PurchaseOrderType.SupplierOrder, true, null))
                        txtDocument.Text = result.Code;
                    break;
                default:
                    if (Global.LookupApp.Invoice(result, _lastStamp,
                            APP.Core.Shared.Contracts.InvoiceType.Standard, false))
                        txtDocument.Text = result.Code;
                    break;
                }
            }

            catch (Exception err)
            {
                // Any failure in the lookup is passed to the shared error handler, and the text
                // field is left as it was.
                GlobalRMS.HandleError(this, err);
            }
        }

        /// <summary>
        /// Any edit of the supplier text drops the ID from the previous lookup
        /// </summary>
        private void txtSupplier_ValueChanged(object sender, EventArgs e)
        {
            // This forces BuildFilter to resolve the supplier again from the new text.
            txtSupplier.Tag = null;
        }

        /// <summary>
        /// Do a supplier lookup
        /// </summary>
        private void txtSupplier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key != "FL")
                    return;

                // create and initialize 
                recSupplierLookup result = new recSupplierLookup();
                // The typed code seeds the supplier lookup, so a partial code can start the
                // search.
                result.Code = txtSupplier.Text;

                // Perform lookup and assign the result
                if (Global.LookupApp.Supplier(result, _lastStamp))
                {
                    // Assigning Value triggers ValueChanged, which nulls Tag; the next line then
                    // stores the ID, and this order keeps the ID.
                    txtSupplier.Value = result.Code;
                    txtSupplier.Tag = result.ID;
                }
            }
            catch (Exception err)
            {
                // Errors are reported through the shared handler and not rethrown, so Tag keeps
                // whatever it held before the click.
                GlobalRMS.HandleError(this, err);
            }
        }

        #endregion
    }
}
