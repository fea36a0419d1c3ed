/*
 * Shows a filtered list of register batches, read from the Batch table with its Register, and lets
 * the user enter opening and closing amounts, generate X and Z reports, preview batches as a
 * report, and reprint or journal-view reports made in this session. InitForm builds the list query
 * and LayoutForm builds the ribbon. LayoutForm then calls SetRecepitPrinterButtons to set the two
 * print flags and loads the cashier privileges, so it must run before any report button is
 * handled. ToolbarClicked reads the active grid row and dispatches on the tool key. Each generated
 * report is kept as an item in the activity gallery whose Tag holds "batch:#:journal:#:receipt",
 * which VIEW_IN_JV and PrintReport later split apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using RetailHero.POS.Device.NewReceiptPrinter;
using RetailHero.POS.Receipt.Builders;
using RetailHero.POS.Receipt.Framework.Printer;
using RetailHero.POS.Core.Shared.Helpers;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Properties;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP.FormData.UpdateBatch
{
    /// <summary>
    /// Batch list form built on frmBaseList, which supplies the grid, toolbar and query plumbing
    /// used here.
    /// </summary>
    public class frmUpdateBatchInfoList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause for the grid query. "Status &amp; 9" keeps bits 1 and 8, so
        /// 0 is Open, 8 is Blind Closed, and 1 or 9 is Closed. ClosingTime shows a blank when it is
        /// earlier than OpeningTime. OverShort is money out plus ClosingTotal minus OpeningTotal
        /// and money in. For example, ClosingTotal 150, OpeningTotal 100, Sales 50 and all else 0
        /// gives 150 - 150 = 0. The aliases ID, RegisterID, Status, OverShort and ClosingTotal are
        /// read back by name in ToolbarClicked.
        /// </summary>
        private const string SQL_QUERY =
            @"A.BatchNumber As ID ,
                                           A.Status, 
                                           CASE A.Status & 9 WHEN 0 THEN 'Open' WHEN 8 THEN 'Blind Closed' ELSE 'Closed' END AS BatchStatus, 
                                           ISNULL(Register.Number,0) as RegisterID, 
                                           CONVERT(nvarchar, A.OpeningTime, 20) AS OpeningTime, 
                                           CASE WHEN(A.ClosingTime >= A.OpeningTime) THEN CONVERT(nvarchar, A.ClosingTime, 20) ELSE ' ' END AS ClosingTime, 
                                           A.OpeningTotal, 
                                           A.ClosingTotal, 
                                           (PaidOut + Dropped + LayawayClosed + PaidOnAccount + CustomerDepositRedeemed + ClosingTotal) - 
                                           (OpeningTotal + Sales + Returns + Tax + Shipping + LayawayPaid + PaidToAccount + CustomerDepositMade + DebitSurcharge + CashBackSurcharge + Vouchers)  AS OverShort 
                                           FROM 
                                           Batch A";

        /// <summary>
        /// The outer join keeps batches with no matching register, and the ISNULL in the select
        /// list turns their register number into 0.
        /// </summary>
        private const string QRY_JOIN = @"LEFT OUTER JOIN Register ON A.RegisterID = Register.ID ";
        /// <summary>
        /// Set by SetRecepitPrinterButtons and read by PromptForPrint; true only when that printer
        /// is enabled and its option is not Report.
        /// </summary>
        private bool printOnPrinter1;
        private bool printOnPrinter2;
        private GalleryToolItemGroup xreportActivities = new GalleryToolItemGroup("XREPORT");
        private GalleryToolItemGroup zreportActivities = new GalleryToolItemGroup("ZREPORT");
        /// <summary>
        /// Ribbon gallery holding one item per generated report, keyed by report kind, batch and
        /// register, so regenerating the same report reuses its item.
        /// </summary>
        private PopupGalleryTool activityList = new PopupGalleryTool("ACTIVITY_LIST");
        /// <summary>
        /// Stays null until LayoutForm runs; the X and Z report cases dereference it.
        /// </summary>
        private CashierPrivileges _cashierPrivileges = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the gallery and wires its selection events. FormName is built after
        /// InitializeComponent because that call sets Name.
        /// </summary>
        public frmUpdateBatchInfoList()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            activityList.ItemStyle = ItemStyle.ImagesOnlyOnRibbon;
            activityList.ShowItemText = ShowGalleryItemText.FirstRow;
            activityList.ItemSettings.SelectionDisplayStyle = SelectionDisplayStyle.ImageAndText;
            activityList.GalleryToolItemClick += ActivityList_GalleryToolItemClick;
            activityList.GalleryToolActiveItemChange += ActivityList_GalleryToolActiveItemChange;
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        /// <summary>
        /// Keeps the journal and print-activity tools enabled only while a gallery item is
        /// selected. Both tool keys are added in LayoutForm, so this relies on the ribbon being
        /// built first.
        /// </summary>
        private void ActivityList_GalleryToolActiveItemChange(object sender, GalleryToolItemEventArgs e)
        {
            _toolBar.Tools["VIEW_IN_JV"].SharedProps.Enabled = e.GalleryTool.SelectedItem != null;
            _toolBar.Tools["PRINT_ACTIVITY"].SharedProps.Enabled = e.GalleryTool.SelectedItem != null;
        }

        /// <summary>
        /// Same enabling rule as the active-item handler, applied when an item is clicked.
        /// </summary>
        private void ActivityList_GalleryToolItemClick(object sender, GalleryToolItemEventArgs e)
        {
            _toolBar.Tools["VIEW_IN_JV"].SharedProps.Enabled = e.GalleryTool.SelectedItem != null;
            _toolBar.Tools["PRINT_ACTIVITY"].SharedProps.Enabled = e.GalleryTool.SelectedItem != null;
        }

        /// <summary>
        /// Configures the list query. The filter keeps only rows whose status bit 1 is clear, which
        /// by the CASE in the query means Open or Blind Closed batches.
        /// </summary>
        protected override void InitForm()
        {
            var qry = new rrQuery(SQL_QUERY);
            _listView.Query = qry;
            _listView.Query.Filters = "(A.Status & 1) = 0";
            // The join text is set separately because the select text already ends at "FROM Batch
            // A".
            _listView.Query.Join = QRY_JOIN;
            _listView.Query.Related = @"A;Batch;Register";
            Text = AppResource.FRM_HEADER_OPEN_AND_CLOSED_BATCHES;
            _listView.WithLimit = true;
            _keepFilter = true;
            _listView.ShowFilterFirst = true;
            RHSettingsBase.LoadConfig("");
        }

        /// <summary>
        /// The base layout runs first so that _toolBar and its HOME tab exist before tools and
        /// groups are added.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            var btnOpeningAmt = new ButtonTool("OPENING_AMT");
            btnOpeningAmt.SharedProps.AppearancesLarge.Appearance.Image = Resources.Enter_opening_Amounts_11;
            btnOpeningAmt.SharedProps.AppearancesSmall.Appearance.Image = Resources.Enter_opening_Amounts_11;
            // Users with view-only access can see the amount buttons but cannot use them.
            btnOpeningAmt.SharedProps.Enabled = !AccessManager.HasViewOnlyAccess;
            btnOpeningAmt.SharedProps.Caption = AppResource.BTN_CAPTION_OPENING;

            var btnClosingAmt = new ButtonTool("CLOSING_AMT");
            btnClosingAmt.SharedProps.AppearancesLarge.Appearance.Image = Resources.Enter_Closing_Amounts_11;
            btnClosingAmt.SharedProps.AppearancesSmall.Appearance.Image = Resources.Enter_Closing_Amounts_11;
            btnClosingAmt.SharedProps.Enabled = !AccessManager.HasViewOnlyAccess;
            btnClosingAmt.SharedProps.Caption = AppResource.LBL_CLOSING;

            var btnXRpt = new ButtonTool("GEN_X_REPORT");
            btnXRpt.SharedProps.AppearancesLarge.Appearance.Image = Resources.X_Report_1_256;
            btnXRpt.SharedProps.AppearancesSmall.Appearance.Image = Resources.X_Report_1_256;
            btnXRpt.SharedProps.Caption = AppResource.WIZ_NEW_ITEM_MAT_X;

            var btnZRpt = new ButtonTool("GEN_Z_REPORT");
            btnZRpt.SharedProps.AppearancesLarge.Appearance.Image = Resources.z_Report_1_256;
            btnZRpt.SharedProps.AppearancesSmall.Appearance.Image = Resources.z_Report_1_256;
            btnZRpt.SharedProps.Caption = AppResource.BTN_CAPTION_Z;

            var btnViewBatch = new ButtonTool("VIEW_BATCHES");
            btnViewBatch.SharedProps.AppearancesLarge.Appearance.Image = Resources.printer_4_48;
            btnViewBatch.SharedProps.AppearancesSmall.Appearance.Image = Resources.printer_4_48;
            btnViewBatch.SharedProps.Caption = AppResource.MSG_PREVIEW_REPORT;

            var btnViewJV = new ButtonTool("VIEW_IN_JV");
            btnViewJV.SharedProps.Caption = "Open in Journal";
            btnViewJV.SharedProps.AppearancesSmall.Appearance.Image = Resources.Batch_List_3_16;
            var btnPrintActivityMenu = new PopupMenuTool("PRINT_ACTIVITY");
            btnPrintActivityMenu.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            // Both tools start disabled; the gallery event handlers enable them once an item is
            // selected.
            btnViewJV.SharedProps.Enabled = false;
            btnPrintActivityMenu.SharedProps.Enabled = false;

            var btnPrintReceipt1 = new ButtonTool("RECEIPT_PRN1");
            btnPrintReceipt1.SharedProps.Caption = AppResource.BTN_CAPTION_RECEIPT_PRINTER_1;

            var btnPrintReceipt2 = new ButtonTool("RECEIPT_PRN2");
            btnPrintReceipt2.SharedProps.Caption = AppResource.BTN_CAPTION_RECEIPT_PRINTER_2;

            var btnWinPrinter = new ButtonTool("WIN_PRINTER");
            btnWinPrinter.SharedProps.Caption = AppResource.BTN_CAPTION_WINDOWS_PRINTER;

            btnPrintActivityMenu.SharedProps.Caption = AppResource.CAP_BATCH_PRINT;
            btnPrintActivityMenu.SharedProps.AppearancesSmall.Appearance.Image = Resources.Print_Statement_4_24;

            // Tools must be registered in the toolbar's collection before the menu and ribbon
            // groups below refer to them by key.
            _toolBar.Tools.AddRange(new ToolBase[]
            {
                btnOpeningAmt, btnClosingAmt, btnXRpt, btnZRpt, btnViewBatch, btnPrintReceipt1, btnPrintReceipt2,
                btnWinPrinter, activityList, btnViewJV, btnPrintActivityMenu
            });
            // The print-activity dropdown reuses the three printer buttons, so its entries share
            // their enabled state.
            btnPrintActivityMenu.Tools.AddToolRange(new[]
            {
                "RECEIPT_PRN1", "RECEIPT_PRN2",
                "WIN_PRINTER"
            });

            // The four new groups are inserted at indexes 0 to 3, which places them ahead of any
            // groups the base layout added to HOME.
            var viewAsRptGroup = new RibbonGroup("VIEW_AS_RPT");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(0, viewAsRptGroup);
            viewAsRptGroup.Tools.AddToolRange(new[]
            {
                "VIEW_BATCHES"
            });
            viewAsRptGroup.Caption = "";
            viewAsRptGroup.PreferredToolSize = RibbonToolSize.Large;

            var funcEnterAmtGroup = new RibbonGroup("FUNC_ENTER_AMT");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, funcEnterAmtGroup);
            funcEnterAmtGroup.Caption = AppResource.RIB_GROUP_ENTER_AMOUNTS;
            funcEnterAmtGroup.Tools.AddToolRange(new[] { "OPENING_AMT", "CLOSING_AMT" });
            funcEnterAmtGroup.PreferredToolSize = RibbonToolSize.Large;

            var genReportGroup = new RibbonGroup("FUNC_GENRATE_REPORT");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, genReportGroup);
            genReportGroup.Caption = AppResource.RIB_GROUP_GENERATE_REPORT;
            genReportGroup.Tools.AddToolRange(new[]
            {
                "GEN_X_REPORT",
                "GEN_Z_REPORT"
            });
            genReportGroup.PreferredToolSize = RibbonToolSize.Large;

            var printOptionGroup = new RibbonGroup("PRINT_OPTIONS");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(3, printOptionGroup);
            printOptionGroup.Caption = AppResource.RIB_GROUP_RECENT_ACTIVITIES;
            printOptionGroup.Tools.AddToolRange(new[]
            {
                "ACTIVITY_LIST",
                "VIEW_IN_JV", "PRINT_ACTIVITY"
            });
            printOptionGroup.PreferredToolSize = RibbonToolSize.Large;
            // Starts a new column inside the group so the two smaller tools sit beside the large
            // gallery.
            _toolBar.Ribbon.Tabs["HOME"].Groups["PRINT_OPTIONS"].Tools["VIEW_IN_JV"].InstanceProps.IsFirstInGroup =
                true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["PRINT_OPTIONS"].Tools["VIEW_IN_JV"].InstanceProps
                .PreferredSizeOnRibbon = RibbonToolSize.Normal;
            _toolBar.Ribbon.Tabs["HOME"].Groups["PRINT_OPTIONS"].Tools["PRINT_ACTIVITY"].InstanceProps
                .PreferredSizeOnRibbon = RibbonToolSize.Normal;
            // Needs RECEIPT_PRN1 and RECEIPT_PRN2 to exist in _toolBar, so it must follow the
            // AddRange above.
            SetRecepitPrinterButtons();
            _cashierPrivileges = new CashierPrivileges(Global.BRule.Login.User.Privileges);
        }

        /// <summary>
        /// Handles only the listed keys and passes any other key to the base form. Errors are
        /// reported through GlobalRMS rather than thrown.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            try
            {
                string[] toolSupported =
                {
                    "OPENING_AMT",
                    "CLOSING_AMT",
                    "GEN_X_REPORT",
                    "GEN_Z_REPORT",
                    "RECEIPT_PRN1",
                    "RECEIPT_PRN2",
                    "WIN_PRINTER",
                    "VIEW_BATCHES", "VIEW_IN_JV"
                };

                if (!toolSupported.Contains(e.Tool.Key))
                {
                    base.ToolbarClicked(e);
                    return;
                }
                // With no active row, the batch, register and totals stay 0 and the status stays
                // Open. That default makes GEN_Z_REPORT stop at its open-batch check.
                UltraGridRow row = _listGrid.ActiveRow;
                var batchNo = 0;
                var registerID = 0;
                int journalID = 0;
                decimal overShort = 0;
                decimal closingTotal = 0;
                BatchStatus batchStatus = BatchStatus.Open;
                if (row != null)
                {
                    batchNo = Convert.ToInt32(row.Cells["ID"].Value);
                    registerID = Convert.ToInt32(row.Cells["RegisterID"].Value);
                    // Status is read as a short and cast straight to BatchStatus, so the enum must
                    // use the same bit values as the database column.
                    batchStatus = (BatchStatus) Convert.ToInt16(row.Cells["Status"].Value);
                    overShort = Convert.ToDecimal(row.Cells["OverShort"].Value);
                    closingTotal = Convert.ToDecimal(row.Cells["ClosingTotal"].Value);
                }
                string sreceipt = string.Empty;
                var boUpdateBatch = new boUpdateBatch(Global.BRule);

                switch (e.Tool.Key)
                {
                    case "OPENING_AMT":
                    case "CLOSING_AMT":
                        // Both amount buttons share one dialog; the key text picks opening or
                        // closing entry.
                        UpdateBatchEnum updateType = e.Tool.Key.Contains("OPENING")
                            ? UpdateBatchEnum.enterOpeningAmount
                            : UpdateBatchEnum.enterClosingAmount;
                        var frmtenderentry = new frmTenderAmount();
                        frmtenderentry.Load(batchNo, batchStatus, updateType);
                        // The grid is reloaded only when the dialog returns OK.
                        if (frmtenderentry.ShowDialog() == DialogResult.OK) RefreshData(true);
                        break;
                    case "GEN_X_REPORT":
                        if (!_cashierPrivileges.Allowed_ToGenerateXReports)
                        {
                            GlobalRMS.HandleValidation(string.Format(AppResource.MSG_YOU_DO_NOT_HV_PERMISSION_TO_GENERATE, AppResource.LBL_X_REPORT));
                            return;
                        }
                        // Returns the receipt text and sets journalID through the ref argument.
                        // Both values are stored in the gallery item's Tag.
                        sreceipt = boUpdateBatch.GenerateXReport(batchNo, registerID, ref journalID);
                        PromptForPrint(sreceipt);
                        // For batch 12 on register 3 the key is "X:B:12R:3". If that key already
                        // exists, only its Tag is replaced and no new item is added.
                        string xTag = string.Format("X:B:{0}R:{1}", batchNo, registerID);
                        if (activityList.Items.Exists(xTag))
                        {
                            GalleryToolItem item = activityList.Items[xTag];
                            // Tag layout is batch, journal and receipt joined by ":#:", for
                            // example "12:#:45:#:" followed by the receipt text.
                            item.Tag = string.Format("{0}:#:{1}:#:{2}", batchNo, journalID, sreceipt);
                            return;
                        }
                        var xActivityItem = new GalleryToolItem(xTag);
                        xActivityItem.Title = AppResource.LBL_X_REPORT;
                        xActivityItem.Description = string.Format("Batch:{0}-Register{1}", batchNo, registerID);
                        xActivityItem.Tag = string.Format("{0}:#:{1}:#:{2}", batchNo, journalID, sreceipt);
                        activityList.Items.Add(xActivityItem);
                        break;
                    case "GEN_Z_REPORT":
                        // Uses the same mask as the query. Status 0 gives 0, so the batch is Open
                        // and refused. Status 8 gives 8, so Blind Closed is allowed.
                        short st = Convert.ToInt16(batchStatus);
                        if ((st & 9) == 0)
                        {
                            GlobalRMS.HandleValidation(AppResource.MSG_BATCH_IS_OPEN_CANNOT_GENERATE_Z_REPORT);
                            return;
                        }
                        if (!_cashierPrivileges.Allowed_ToGenerateZAndZZReports)
                        {
                            GlobalRMS.HandleValidation(string.Format(AppResource.MSG_YOU_DO_NOT_HV_PERMISSION_TO_GENERATE, AppResource.LBL_Z_REPORT));
                            return;
                        }
                        // The user must confirm, since the message states that the Z report also
                        // closes the batch.
                        if (!GlobalRMS.Confirm(AppResource.MSG_CONFIRM_GENERATE_Z_REPORT_AND_CLOSE_BATCH, true)) return;
                        // Passes the closing total and over/short taken from the grid row, not
                        // values recomputed here.
                        sreceipt = boUpdateBatch.GenerateZreport(batchNo, closingTotal, overShort, registerID,
                            ref journalID);
                        PromptForPrint(sreceipt);
                        string zTag = string.Format("Z:B:{0}R:{1}", batchNo, registerID);
                        if (activityList.Items.Exists(zTag))
                        {
                            GalleryToolItem item = activityList.Items[zTag];
                            item.Tag = string.Format("{0}:#:{1}:#:{2}", batchNo, journalID, sreceipt);
                            return;
                        }
                        var zActivityItem = new GalleryToolItem(zTag);
                        zActivityItem.Title = AppResource.LBL_Z_REPORT;
                        zActivityItem.Description = string.Format("Batch:{0}-Register{1}", batchNo, registerID);
                        zActivityItem.Tag = string.Format("{0}:#:{1}:#:{2}", batchNo, journalID, sreceipt);
                        activityList.Items.Add(zActivityItem);
                        // Reloads the grid so the batch's new state is shown under the open-batch
                        // filter.
                        RefreshData(true);
                        break;
                    case "VIEW_IN_JV":
                        // Uses only the first two Tag fields, batch number and journal ID, to open
                        // the journal viewer on that entry.
                        if (activityList.SelectedItem == null) return;
                        string[] dtls = Convert.ToString(activityList.SelectedItem.Tag).Split(new[] {":#:"},
                            StringSplitOptions.None);
                        batchNo = Convert.ToInt32(dtls[0]);
                        journalID = Convert.ToInt32(dtls[1]);
                        var journalFrom = new frmJournalViewer();
                        journalFrom.InitWithBatchAndJournalId(batchNo, journalID);
                        journalFrom.ShowDialog();
                        break;
                    case "RECEIPT_PRN1":
                        // A null receipt makes PrintReport take the receipt from the selected
                        // gallery item.
                        PrintReport(borJournal.ActiveRegister.Printer1Name, borJournal.ActiveRegister.Printer1Type,
                            null);
                        break;
                    case "RECEIPT_PRN2":
                        PrintReport(borJournal.ActiveRegister.Printer2Name, borJournal.ActiveRegister.Printer2Type,
                            null);
                        break;
                    case "WIN_PRINTER":
                        // Prints to the default Windows printer through the Window printer type.
                        string printerName = borJournal.GetDefaultWindowPrinterName();
                        PrintReport(printerName, PrinterType.Window, null);
                        break;
                    case "VIEW_BATCHES":
                        // Opens the batch report view, passing the MDI parent cast to
                        // IMDIController.
                        Global.FormApp.UpdateBatchInfo((IMDIController)MdiParent);
                        break;
                    default:
                        base.ToolbarClicked(e);
                        break;
                }
            }
            catch (ValidationException validation)
            {
                GlobalRMS.HandleValidation(validation.Message);
            }
            catch (Exception err)
            {
                GlobalRMS.HandleError(this, err);
            }
        }

        /// <summary>
        /// Sorts by the status text ascending, so "Blind Closed" and "Closed" come before "Open",
        /// and puts the status label in the search caption.
        /// </summary>
        protected override bool InitSortOrder()
        {
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("BatchStatus", false);
            lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), AppResource.LBL_STATUS);
            return true;
        }

        /// <summary>
        /// After a report is generated, asks once for each printer whose flag is set, printer 1
        /// first, and prints the receipt on each printer the user accepts.
        /// </summary>
        private void PromptForPrint(string receipt)
        {
            string prompt = "Would you like to print a receipt on printer {0}?";
            if (!printOnPrinter1 && !printOnPrinter2) return;
            if (printOnPrinter1)
            {
                bool result = GlobalRMS.Confirm(string.Format(prompt, 1), true);
                if (result) PrintReport(borJournal.ActiveRegister.Printer1Name, borJournal.ActiveRegister.Printer1Type, receipt);
            }
            if (printOnPrinter2)
            {
                bool result = GlobalRMS.Confirm(string.Format(prompt, 2), true);
                if (result) PrintReport(borJournal.ActiveRegister.Printer2Name, borJournal.ActiveRegister.Printer2Type, receipt);
            }
        }

        /// <summary>
        /// Prints either the given receipt or, when receipt is null, the receipt stored in the
        /// selected gallery item. Nothing is printed when both are missing.
        /// </summary>
        private void PrintReport(string printerName, PrinterType printerType, string receipt)
        {
            if (receipt == null && activityList.SelectedItem == null) return;
            if (receipt == null)
            {
                string tag = Convert.ToString(activityList.SelectedItem.Tag);
                if (!string.IsNullOrEmpty(tag))
                {
                    string[] tagDtls = tag.Split(new[] {":#:"}, StringSplitOptions.None);
                    // The third Tag field is the receipt text.
                    receipt = tagDtls[2];
                    // Clearing the selection means the same item must be chosen again to print it
                    // once more.
                    activityList.SelectedItem = null;
                }
            }
            var receiptPrinterManager = new ReceiptPrinterManager();
            IReceiptPrinter mReceiptPrinter = null;
            // The printer class is chosen by type: OPOS devices or Windows printers, each opened
            // by name.
            switch (printerType)
            {
                case PrinterType.Opos:
                    mReceiptPrinter = new RetailHero.POS.Receipt.Printers.OposReceiptPrinter(printerName);
                    break;
                case PrinterType.Window:
                    mReceiptPrinter = new RetailHero.POS.Receipt.Printers.WindowReceiptPrinter(printerName);
                    break;
            }
            var xmlReceiptBuilder = new XMLReceiptBuilder();
            // The receipt string is turned into a printable document by the XML receipt builder
            // before it is sent to the printer.
            var document = xmlReceiptBuilder.SerializeDocument(receipt);
            mReceiptPrinter.Print(document, false, false);
        }

        /// <summary>
        /// Runs after the base handler on every data change so the DATAOPT group ends hidden.
        /// </summary>
        protected override void DatasetChanged()
        {
            base.DatasetChanged();
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
        }

        /// <summary>
        /// Decodes each printer's option value. A value of 4 or more means the printer is enabled,
        /// and the option is the value minus 3, so 5 gives option 2. Lower values are used as the
        /// option directly and leave the printer disabled.
        /// </summary>
        private void SetRecepitPrinterButtons()
        {
            PrinterOptions printerOption = PrinterOptions.Report;
            bool printerEnabled = false;
            if (borJournal.ActiveRegister.Printer1Options >= 4)
            {
                printerEnabled = true;
                printerOption = (PrinterOptions) (borJournal.ActiveRegister.Printer1Options - 3);
            }
            else
                printerOption = (PrinterOptions) borJournal.ActiveRegister.Printer1Options;
            var btnReceiptPrinter1 = _toolBar.Tools["RECEIPT_PRN1"].SharedProps;
            bool enabled;
            // The button and the print flag are both true only for an enabled printer whose option
            // is not Report.
            btnReceiptPrinter1.Enabled =
                enabled = (printerOption != PrinterOptions.Report) && printerEnabled;
            printOnPrinter1 = enabled;
            // Reset before decoding printer 2 so that printer 1's enabled state does not carry
            // over.
            printerEnabled = false;
            if (borJournal.ActiveRegister.Printer2Options >= 4)
            {
                printerEnabled = true;
                printerOption = (PrinterOptions) (borJournal.ActiveRegister.Printer2Options - 3);
            }
            else
                printerOption = (PrinterOptions) borJournal.ActiveRegister.Printer2Options;
            var btnReceiptPrinter2 = _toolBar.Tools["RECEIPT_PRN2"].SharedProps;
            btnReceiptPrinter2.Enabled =
                enabled = (printerOption != PrinterOptions.Report) && printerEnabled;
            printOnPrinter2 = enabled;
        }

        /// <summary>
        /// Header clicks use external sorting instead of the grid's own sort. Only the batch,
        /// register, status and three money columns are shown, and every other column is hidden.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                switch (c.Key)
                {
                    case "ID":
                        c.Header.Caption = AppResource.GRID_HEADER_BATCH;
                        break;
                    case "RegisterID":
                        c.Header.Caption = AppResource.LBL_REGISTER_HASH;
                        break;
                    case "BatchStatus":
                        c.Header.Caption = AppResource.LBL_STATUS;
                        break;
                    case "OpeningTotal":
                        c.Header.Caption = AppResource.MSG_OPENINGTOTAL;
                        // "c" shows the amount as currency in the current culture, right-aligned
                        // like the other totals.
                        c.Format = "c";
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "ClosingTotal":
                        c.Header.Caption = AppResource.MSG_CLOSINGTOTAL;
                        c.Format = "c";
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "OverShort":
                        c.Header.Caption = AppResource.MSG_OVERSHORT;
                        c.Format = "c";
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            // Column widths are fitted after captions and formats are set, so the new header text
            // is measured.
            GridAutoResize(e.Layout);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only during an explicit dispose, then lets the base
            // form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 479);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyToClipboard;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.TextualOperatorsOnly;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(866, 286);
            // 
            // frmUpdateBatchInfoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 531);
            this.Name = "frmUpdateBatchInfoList";
            this.Text = "frmUpdateBatchInfoList";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
