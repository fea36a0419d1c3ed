/*
 * Shows a searchable list of purchase invoices or credit notes, either still open or already
 * posted, on top of a shared base list form. SetInvoice picks the document type and status,
 * installs the matching database filters, toolbar buttons and title, and must run before the list
 * shows the intended documents; SetInvoiceCheck skips it when nothing has changed. Add, copy and
 * edit go through one card form that is created on first use and reused. Delete, print and post go
 * through one lazily created business object. After each card or delete action the list is
 * reopened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.SR.Rules;
using Base = MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    using SR = MELDADEX.APP.Resources.AppResource;
    using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;
    public class frmInvoiceList : MELDADEX.RMSPOP.Forms.Base.frmBaseList
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Document words for the title. SetInvoice puts the status word from the options text in
        /// front of them.
        /// </summary>
        private const string FORM_CAPTION1 = "Invoices";
        private const string FORM_CAPTION2 = "Credit Notes";

        /// <summary>
        /// Created by InitCardForm on first use, shared by add, copy and edit, and disposed in
        /// FormUnloaded.
        /// </summary>
        private frmInvoiceCard _formCard = null;

        /// <summary>
        /// Select list without the SELECT keyword, ending in FROM. When a non-zero SupplierID has
        /// no matching Supplier row, the CASE shows the ID itself: SupplierID 42 with no supplier
        /// shows "42". A zero ID with no match stays NULL. PurchaserCode works the same way.
        /// </summary>
        private const string SQL_QUERY = 
            "A.ID, A.Number, A.SupplierID, " +
            "CASE WHEN (Supplier.Code IS NULL AND A.SupplierID <> 0) THEN CAST(A.SupplierID AS nvarchar) ELSE Supplier.Code END AS SupplierCode, " +
            "A.SupplierInvNo, A.SupplierInvDate, A.DatePosted, A.Reference, " +
            "A.PurchaserID, CASE WHEN (POA_Purchaser.Code IS NULL AND A.PurchaserID <> 0) THEN CAST(A.PurchaserID AS nvarchar) ELSE POA_Purchaser.Code END AS PurchaserCode " +
            "FROM POD_Invoice AS A";
        /// <summary>
        /// Outer joins, so invoices whose supplier or purchaser row is missing still appear in the
        /// list.
        /// </summary>
        private const string SQL_QUERY2 =
            "LEFT OUTER JOIN POA_Purchaser ON A.PurchaserID = POA_Purchaser.ID LEFT OUTER JOIN Supplier ON A.SupplierID = Supplier.ID";

        /// <summary>
        /// Created once by CreateBO and reloaded by ID before each delete, print or post.
        /// </summary>
        private boInvoice BO;
        /// <summary>
        /// _docType and _docOpen change only when SetInvoice succeeds. _docInit becomes true after
        /// the first success, and SetInvoiceCheck relies on all three.
        /// </summary>
        private InvoiceType _docType;
        private bool _docOpen;
        private bool _docInit;
        private ButtonTool tbbPost;
        /// <summary>
        /// Holds the open flag last passed to SetInvoice. It is set even when that call fails, and
        /// it chooses between editing rights and history rights.
        /// </summary>
        private bool _setInvoice = false;
        private ApplicationSession _appSession;

        /// <summary>
        /// Open lists ask for the editing right of the document type, and posted lists ask for the
        /// history right. Any type other than Invoice is treated as a credit note.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                if (_setInvoice)
                {
                    if (_docType == InvoiceType.Invoice)
                        return ManagerRights.InventoryAndPurchase.INV_INVOICE;
                    else
                        return ManagerRights.InventoryAndPurchase.INV_CR_NOTE;
                }
                else
                {
                    if (_docType == InvoiceType.Invoice)
                        return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_INVS;
                    else
                        return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_CRNOTES;
                }
            }
        }

        #region - Constructor / Dispose / Init -

        public frmInvoiceList()
        {
            components = null;

            InitializeComponent();

            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
         
            // Builds a FUNC ribbon group on the HOME tab holding Print and Post. Post is kept in
            // tbbPost so SetInvoice can show or hide it.
            _toolBar.ImageListSmall = MELDADEX.POP.Global.FormRes.IconList;
            RibbonGroup rgFunctions = new RibbonGroup("FUNC");
            rgFunctions.Caption = SR.LBL_FUCTIONS;
            _toolBar.Ribbon.Tabs["HOME"].Groups.Add(rgFunctions);
            //--- tools
            ToolBase tbbPrint = new ButtonTool("PRINT");
            tbbPrint.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Print_Statement_4_48;
            tbbPrint.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Print_Statement_4_24;
            tbbPrint.SharedProps.Caption = SR.ATN_Print;
            tbbPrint.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            tbbPost = new ButtonTool("POST");
            tbbPost.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            tbbPost.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.commit_1_24;
            tbbPost.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.commit_1_48;
            tbbPost.SharedProps.Caption = SR.LBL_POST;
            tbbPost.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            //---
            _toolBar.Tools.AddRange(new ToolBase[] { tbbPrint, tbbPost });
            // The keys must match tools already added to _toolBar.Tools on the line above, since
            // the ribbon group refers to them only by key.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddToolRange(new string[] { "PRINT", "POST" });
            _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["POST"].InstanceProps.IsFirstInGroup = true;

            // Replaces the designer caption. SetInvoice later overwrites it again with the status
            // and document words.
            Text = SR.INVOICES_FORM_CAPTION;

            // The session is fetched once here; DelRow uses it to announce deletions on a sync
            // server database.
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only (no add, update or delete) and allows extended
        /// row selection, which PrintInvoice uses to print several documents at once.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(608, 98);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(4, 287);
            this.pnlCommand.Size = new System.Drawing.Size(608, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(4, 275);
            this.pnlEditCard.Size = new System.Drawing.Size(608, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(608, 30);
            // 
            // ultraGrid
            // 
            appearance162.BackColor = System.Drawing.SystemColors.Window;
            appearance162.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance162;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance163.BackColor = System.Drawing.SystemColors.Window;
            appearance163.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance163;
            appearance164.BackColor = System.Drawing.SystemColors.Highlight;
            appearance164.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance164;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance166.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance166;
            appearance165.BorderColor = System.Drawing.Color.Silver;
            appearance165.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance165;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            appearance168.BackColor = System.Drawing.SystemColors.Control;
            appearance168.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance168.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance168.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance168.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance168;
            appearance169.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance169;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance170.BackColor = System.Drawing.SystemColors.Window;
            appearance170.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance170;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(608, 98);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 319);
            this.ultraSB.Size = new System.Drawing.Size(616, 20);
            // 
            // frmInvoiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(616, 339);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmInvoiceList";
            this.Text = FORM_CAPTION1;
            this.Load += new System.EventHandler(this.frmInvoiceList_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region - Form actions -

        /// <summary>
        /// Number serves as both the quick-filter column and the sort column, backed by the named
        /// index. Related lists the joined tables used by SQL_QUERY2.
        /// </summary>
        protected override void InitForm()
        {
            //--- list
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.Query.Join = SQL_QUERY2;
            _listView.Query.Related = "Supplier;POA_Purchaser";
            _listView.FilterColumn = "Number";
            _listView.SortColumn = "Number";
            _listView.DatabaseIndex = "IX_POD_Invoice_Number";
            _listView.WithLimit = true;
        }

        /// <summary>
        /// After the base layout, open lists enable Add, Edit and Delete from the DataView's Allow
        /// flags. Posted invoices enable Edit only when rows exist. Posted credit notes keep what
        /// the base set.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["PRINT"].SharedProps.Visible = true;

            //---- Access Rights
            if (_setInvoice)
            {
                switch (this._docType)
                {
                    case InvoiceType.Invoice:
                        if (_listMng != null)
                        {
                            DataView dataView = (DataView)_listMng.List;
                            _toolBar.Tools["RecAdd"].SharedProps.Enabled = dataView.AllowNew;
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dataView.AllowEdit;
                            _toolBar.Tools["RecDel"].SharedProps.Enabled = dataView.AllowDelete;
                        }
                        // On invoices the shared Print button takes the order caption; on credit
                        // notes it takes the credit note caption.
                        _toolBar.Tools["PRINT"].SharedProps.Caption = SR.ATN_Print_Order;
                        break;

                    case InvoiceType.CreditNote:
                        if (_listMng != null)
                        {
                            DataView dataView = (DataView)_listMng.List;
                            _toolBar.Tools["RecAdd"].SharedProps.Enabled = dataView.AllowNew;
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dataView.AllowEdit;
                            _toolBar.Tools["RecDel"].SharedProps.Enabled = dataView.AllowDelete;
                        }
                        _toolBar.Tools["PRINT"].SharedProps.Caption = SR.Print_CN;
                        break;
                }
            }
            else
            {
                switch (this._docType)
                {
                    case InvoiceType.Invoice:
                        _toolBar.Tools["PRINT"].SharedProps.Caption = SR.ATN_Print_Order;
                        if (_listMng != null)
                        {
                            DataView dataView = (DataView)_listMng.List;
                            // An empty posted list has Count 0, so Edit stays disabled even when
                            // the view allows editing.
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = (dataView.AllowEdit && _listMng.Count > 0);
                        }
                        break;

                    case InvoiceType.CreditNote:
                        break;
                }
            }
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Subtracts 20 and the two fixed 80-pixel date columns. The five remaining columns
            // each take 0.2 of the rest. With a 608-pixel client, 608 - 180 = 428, and each gets
            // Convert.ToInt32(85.6) = 86 before auto-fit resizes them.
            int widthSum = _listGrid.ClientSize.Width - 20 - 80 - 80;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Number":
                        col.Width = System.Convert.ToInt32(widthSum*0.2);
                        col.Header.Caption = SR.SALESREP_COLUMN_NUMBER;
                        break;
                    case "SupplierCode":
                        col.Header.Caption = SR.ITEMPRICE_LBL_SUPPLIER;
                        col.Width = System.Convert.ToInt32(widthSum * 0.2);
                        break;
                    case "SupplierInvNo":
                        col.Header.Caption = SR.COL_INVOICE_NO;
                        col.Width = System.Convert.ToInt32(widthSum * 0.2);
                        break;
                    case "SupplierInvDate":
                        col.Header.Caption = SR.COL_INVOICE_DATE;
                        col.Width = col.MinWidth = col.MaxWidth = 80;
                        break;
                    case "DatePosted":
                        col.Header.Caption = SR.COL_CAP_POSTING_DATE;
                        col.Width = col.MinWidth = col.MaxWidth = 80;
                        break;
                    case "Reference":
                        col.Width = System.Convert.ToInt32(widthSum * 0.2);
                        col.Header.Caption = SR.COL_REF;
                        break;
                    case "PurchaserCode":
                        col.Header.Caption = SR.MERCH_PURCHASERS;
                        col.Width = System.Convert.ToInt32(widthSum * 0.2);
                        break;
                    // ID, SupplierID, PurchaserID and any other unlisted column are hidden and
                    // kept out of the column chooser.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        /// <summary>
        /// For lookups, the invoice number becomes the code and the supplier code becomes the name.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = System.Convert.ToInt32(drv["ID"]);
            lookup.Code = System.Convert.ToString(drv["Number"]);
            lookup.Name = System.Convert.ToString(drv["SupplierCode"]);
        }

        /// <summary>
        /// Returns true only when the card opens and closes with OK. The list is reopened either
        /// way, so it reflects the saved record.
        /// </summary>
        protected override bool AddRow()
        {
            InitCardForm();

            bool result = false;
            if (_formCard.OpenRecord(Base.CardFormAction.Add, 0))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                    LayoutForm(false);
                }
            Open();
            return result;
        }

        /// <summary>
        /// Opens the card with the Add action plus the source row's key. It returns true whatever
        /// the dialog result, and the list is reopened afterwards.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            if (_formCard == null) _formCard = new frmInvoiceCard();
            int key = (int)dr[_listView.Table.Key];
            if (_formCard.OpenRecord(_lookupMode ? Base.CardFormAction.Add : Base.CardFormAction.Add, key))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                }
            Open();
            return true;
        }

        /// <summary>
        /// The key comes from the table's key column of the clicked row. The result is true only on
        /// OK, and Open refreshes the list in every case.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            int key = (int)dr[this._listView.Table.Key];

            bool result = false;
            InitCardForm();
            // A posted invoice opens read-only (the card refuses to edit it), an open one in lookup
            // mode for editing; on the open list outside lookup mode the card opens with Copy.
            if (_formCard.OpenRecord(_docOpen == false ? Base.CardFormAction.ViewOnly : _lookupMode ? Base.CardFormAction.Edit : Base.CardFormAction.Copy, key))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                    LayoutForm(false);
                }
            Open();
            return result;
        }

        /// <summary>
        /// Loads the record by key before anything else; if it cannot be loaded nothing is deleted
        /// and false is returned.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int key = (int)dr[_listView.Table.Key];
			
            bool result = false;
            CreateBO();
            if (BO.Load(key))
            {
                //syncCardRecordDeletingProcess
				if (AppSettings.Database.DatabaseType == DatabaseType.SyncServer)
				{
					// On a sync server the sync GUID is read and the deletion event raised before
					// Delete runs, while the record is still loaded. So the event fires whatever
					// Delete returns.
					Guid invoiceSyncGuid = BO.ReadInvoiceSyncGuid(BO.Current.ID);
					_appSession.RaiseEvent_onInvoiceDeletedAfter(invoiceSyncGuid);
				}

                result = BO.Delete();
                LayoutForm(false);
            }
            this.Open();
            return result;
        }

        #endregion
        #region - Toolbar -

        /// <summary>
        /// PO_PRINT and PRINT both print the selection, and POST posts the active row. Every other
        /// key goes to the base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {

            switch (e.Tool.Key)
            {
                case "PO_PRINT":
                    PrintInvoice();
                    break;


                case "PRINT":
                    PrintInvoice();
                    break;

                case "POST":
                    PostInvoice();
                    break;

                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// Builds one print object for the current document type and copies in each selected row
        /// that loads. Rows that fail to load are skipped. Nothing prints when no row was selected
        /// or none was copied.
        /// </summary>
        private void PrintInvoice()
        {
            if (_listGrid.Selected.Rows.Count == 0) return;
            CreateBO();
            soInvoice soBO = Global.BRule.DocMngt.CreateInvoice(_docType);

            for (int i = 0; i < _listGrid.Selected.Rows.Count; i++)
            {
                if (BO.Load((int)_listGrid.Selected.Rows[i].Cells["ID"].Value))
                    soBO.Copy(BO);
            }
            if (soBO.IsEmpty) return;
            using (new MELDADEX.RMSPOP.Forms.WaitCursor())
            {
                // The report is printed under a wait cursor, using the template and storage the
                // print object collected.
                Global.Report.PrintOut(soBO.TemplateName, soBO.Storage, (rohParamBase)null, Global.BRule);
            }
        }

        /// <summary>
        /// Works on the active row, not on the selection, and needs confirmation. It then loads the
        /// record and calls Post(false).
        /// </summary>
        private void PostInvoice()
        {
            // check current row
          if (_listGrid.ActiveRow == null) return;
          DataRowView drv = _listGrid.ActiveRow.ListObject as DataRowView;
          if (drv == null) return;

        
            string MessageText = "";

            // confirm question
            MessageText = SR.MSG_POST_INVOICE + "?";
            // The prompt set just above is replaced here by the wording for the current document
            // type.
            if (_docType == InvoiceType.Invoice)
            {
                MessageText = SR.MSG_POST_INVOICE + "?";
            }
            else
            {
                MessageText = SR.MSG_POST_CREDIT_NOTE + "?";
            }
            string message = MessageText;
            if (MessageBox.Show(message, SR.STORE_OPR_MANAGER, buttons: MessageBoxButtons.OKCancel, icon: MessageBoxIcon.Question, defaultButton: MessageBoxDefaultButton.Button1) != DialogResult.OK) return;

            // load document
            CreateBO();
            int id = (int)drv[_listView.Table.Key];
            if (!BO.Load(id)) return;

            // post BO
            bool result = false;
            try
            {
                // A cancel is swallowed silently. Validation, concurrency and SQL errors are
                // reported, and any other exception propagates. In all handled cases result stays
                // false.
                result = BO.Post(false);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                Global.HandleValidation(ex.Message);
            }
            catch (System.Data.DBConcurrencyException)
            {
                Global.HandleError(Global.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Global.HandleError(ex.Message);
            }

            // grid
            if (result) SynchRecord(id, 0);
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// The card gets the document type and open flag in force when it is first created. Later
        /// SetInvoice calls do not rebuild it.
        /// </summary>
        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmInvoiceCard(this, _docType);
                _formCard.SetInvoiceType = this._setInvoice;
                _formCard.Navigator = this;
            }
        }

        /// <summary>
        /// The confirm handler is attached only when the object is created, so it is never
        /// subscribed twice.
        /// </summary>
        private void CreateBO()
        {
            if (BO != null) return;
            BO = Global.BRule.Activator.CreateInvoice();
            ((boBase)BO).ConfirmAction += new ConfirmActionEventHandler(BO_ConfirmAction);
        }

        /// <summary>
        /// Only confirmations whose number starts with IP or IH are shown to the user; any other
        /// leaves e.Result untouched. Number needs at least two characters for Substring(0, 2).
        /// </summary>
        void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {
            if (e.Number.Substring(0, 2).Equals("IP") || e.Number.Substring(0, 2).Equals("IH"))
                e.Result = MessageBox.Show(e.Message, SR.STORE_OPR_MANAGER, e.Buttons, e.Icon, e.DefaultButton);
        }

        /// <summary>
        /// A repeated call with the same type and flag after a successful SetInvoice returns true
        /// without refiltering. An example is (Invoice, true) twice.
        /// </summary>
        public bool SetInvoiceCheck(InvoiceType itype, bool open)
        {
            if (_docType == itype && _docOpen == open && _docInit) return true;
            else
                return SetInvoice(itype, open);
        }

        /// <summary>
        /// Filters the list on DocType equal to the type and on Status Active for open lists or
        /// Posted otherwise. If either column is missing, the state fields stay as they were and
        /// false is returned.
        /// </summary>
        public bool SetInvoice(InvoiceType itype, bool open)
        {
            bool result = false;

            // Assigned before the try, so it changes even when the method later returns false.
            _setInvoice = open;

            try
            {
                InvoiceStatus status = open ? InvoiceStatus.Active : InvoiceStatus.Posted;

                rrTableColumn colType = _listView.Table["DocType"];
                rrTableColumn colStat = _listView.Table["Status"];
                rrTableColumn colData = _listView.Table["DatePosted"];
                if (colType != null && colStat != null)
                {
                    rrFilterConditions fltrs = new rrFilterConditions();
                    fltrs.Add(new rrFilterCondition(colType, rrFilterComparisionOperator.EqualTo, (int)itype));
                    fltrs.Add(new rrFilterCondition(colStat, rrFilterComparisionOperator.EqualTo, (int)status));
                    _listView.SystFilters = fltrs;
                    _listView.WithLimit = true;

                    // Posted lists get a user filter starting three months back from today. It is
                    // recomputed on every call and replaces any earlier user filter.
                    if (!open && colData != null)
                    {
                        this._userflt = new rrFilterConditions();
                        this._userflt.Add(new rrFilterCondition(colData, rrFilterComparisionOperator.GreaterEqualThan, System.DateTime.Today.AddMonths(-3)));
                    }

                    //---
                    if (!_lookupMode & open)
                    {
                        _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                        _toolBar.Tools["RecDel"].SharedProps.Visible = true;
                        tbbPost.SharedProps.Visible = true;
                    }
                    else
                    {
                        tbbPost.SharedProps.Visible = false;
                    }
                    _toolBar.Tools["RecAdd"].SharedProps.Visible = open;
                    _toolBar.Tools["RecDel"].SharedProps.Visible = open;
                    _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
                    _toolBar.Tools["RecCopy"].SharedProps.Visible = open;

                    string doc = itype == InvoiceType.Invoice ? FORM_CAPTION1 : FORM_CAPTION2;
                    // The status word is looked up by the status value in the invoice_status
                    // options text, giving a title such as "<word> Invoices".
                    string word = Global.Session.TextOpt["invoice_status", status];
                    this.Text = string.Format("{0} {1}", word, doc);

                    // Called after the new filters are installed. The state fields are set last,
                    // so SetInvoiceCheck short-circuits only after a complete success.
                    InvalidateData();
                    result = true;
                    _docType = itype;
                    _docOpen = open;
                    _docInit = true;
                }

            }
            catch (Exception ex)
            {
                // Errors are reported here, and false is returned without updating the document
                // type, open flag or init flag.
                Global.HandleError(this, ex);
            }
            return result;
        }

        #endregion

        private void frmInvoiceList_Load(object sender, EventArgs e)
        {
        }
    }
}
