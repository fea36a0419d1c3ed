/*
 * Sets up the Advanced Item Wizard list form: a grid of items, a task selector on the ribbon, and
 * the drop-down lists that grid cells use for editing. The constructor does all the wiring in a
 * fixed order. It builds the designer controls, subscribes to the grid events and registers each
 * value list on the grid layout under a string key. It then fills a task combo whose item values
 * count up from zero and adds it to the toolbar before placing it in the ribbon's FILTER group.
 * Three dictionaries keep ID-to-text pairs for barcode formats, item messages and commission
 * options, because those value lists store only display text. The import handler opens a modal
 * import dialog bound to the same grid and form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.APP.Core.Shared.Base;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.Reports.Core.DB;
using MELDADEX.RMS.DB;
using MELDADEX.RMS.DB.Settings;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB.Update.ItemWizard;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Resx;
using MELDADEX.RMSPOP.Reports.Core;
using SelneRia.POS.Device.ReceiptPrinter.Tender;
using MELDADEX.POP.FormDlg;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common.Settings;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    ///  Class : frmUpdateItemWizard
    ///  PURPOSE : represents class for Update Item Wizard
    /// </summary>
    public partial class frmUpdateItemWizard : frmBaseList
    {
        //Menu Name
        private const string MENU_NAME = "FILTER";
        //Tool name Select Task ComboBox
        public const string TOOL_SELECTED_TASK = "seletedTaskForAdvancedItemWizard1";

        //String <None>
        private const string NoneString = "<None>";
        //Filter type for Task200
        private const int TASK200_FILTER_TYPE = 200;
        //Filter type for Task210
        private const int TASK210_FILTER_TYPE = 210;
        //Maximum length of block sales reason
        private const int MAX_BLOCK_SALES_REASON_LENGTH = 30;

        /// <summary>
        /// Protected, so forms derived from this one can read it; it starts at DateTime.MinValue,
        /// the smallest value a DateTime can hold.
        /// </summary>
        protected DateTime _lastStamp = DateTime.MinValue;

        private MELDADEX.POP.BO.boAdvItemUpdateWzd _bo;
        private frmUpdateItemOpen _UpdateItemOpen;
        private decimal _Fieldamount;

        /// <summary>
        /// Filled in the constructor from the ItemSaleType enum names through FormOptionText rather
        /// than added item by item.
        /// </summary>
        private Infragistics.Win.ValueList vlSaleType;
        //ValueList Sale schedule
        private Infragistics.Win.ValueList vlSaleSchedule;

        //ValueList Reason code
        private Infragistics.Win.ValueList vlReasonCode;

        //ValueList Tax
        private Infragistics.Win.ValueList vlItemTax;

        //ValueList Department
        private Infragistics.Win.ValueList vlDepartment;

        //ValueList Active
        private Infragistics.Win.ValueList vlActive;

        //ValueList Inactive
        private Infragistics.Win.ValueList vlInactive;

        //ValueList Yes No
        private Infragistics.Win.ValueList vlYesNo;

        //ValueList Quantity discount
        private Infragistics.Win.ValueList vlQuantityDiscount;

        //Block sales type
        private Infragistics.Win.ValueList vlBlockSalesType;

        //Block sale schedule
        private Infragistics.Win.ValueList vlBlockSaleSchedule;

        //Barcode Format
        private Infragistics.Win.ValueList vlBarcodeFormat;

        /// <summary>
        /// The item message list always starts with the localized None entry, which is paired with
        /// key 0 in itemMessageDict.
        /// </summary>
        private Infragistics.Win.ValueList vlItemMessage;
        /// <summary>
        /// Holds exactly three commission options, added in the same order as their keys 0, 1 and 2
        /// in itemCommissionDict.
        /// </summary>
        private Infragistics.Win.ValueList vlItemCommission;

        /// <summary>
        /// Keeps the ID of each barcode type paired with its description, since vlBarcodeFormat
        /// stores the description as both value and text.
        /// </summary>
        private Dictionary<int, string> barcodeFormatDescriptionDict = new Dictionary<int, string>();

        /// <summary>
        /// Key 0 is reserved for the None text; every other key is a positive message ID read from
        /// PreviewData.ItemMessages.
        /// </summary>
        private Dictionary<int, string> itemMessageDict = new Dictionary<int, string>();

        /// <summary>
        /// Keys 0 to 2 match the order of entries in vlItemCommission, so an entry's position in
        /// that list equals its key here.
        /// </summary>
        private Dictionary<int, string> itemCommissionDict = new Dictionary<int, string>();

        private string subDescription1Label = string.Empty;
        private string subDescription2Label = string.Empty;
        private string subDescription3Label = string.Empty;

        private IContainer components = null;

        //Tools
        private UltraGroupBox ultraGroupBox1;
        private UltraButton btnQuickScan;
        private UltraButton btnAdd;
        private UltraButton btnRemove;
        private UltraButton btnClose;
        private UltraButton btnCommit;
        private UltraButton btnFormula;
        private UltraButton btnFormat;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem Wizard;
        private ToolStripMenuItem QuickScan;
        private ToolStripMenuItem Remove;
        private ToolStripMenuItem Format;
        private ToolStripMenuItem Formula;
        private ToolStripMenuItem CopyToAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem ExportToExcel;
        private ToolStripMenuItem ExportToPdf;

        private UltraButton btnCopyToAll;
        private UltraButton btnImport;

        /// <summary>
        /// All menu above to a toolbar selecting task based on Task name.
        /// </summary>
        private readonly Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbSeletedTask;

        //List name of column will be show when seleting task.
        private List<string> _taskVisibleColums;

        //Contains ItemId that no sale schedule
        List<int> _newQuickScanItemIds = new List<int>();

        //Get name is seleted taskselect from Selected. Default is <Non>.
        private string currentlyTask = string.Empty;

        //Decide when the add suppiler. Default is false.
        private bool isAddingSupplier = false;

        //// when after cell update is process, value is true, else is false.
        private bool isProccessingAfterCellUpdate = false;

        /// <summary>
        /// constructor
        /// </summary>
        public frmUpdateItemWizard()
            : base()
        {

            // Runs first so that the designer-created controls exist before any handler is
            // attached or any control is referenced below.
            InitializeComponent();

            // Each grid handler is attached once per form instance, so each grid event reaches its
            // handler once.
            _listGrid.ClickCellButton += new CellEventHandler(_listGrid_ClickCellButton);
            _listGrid.CellChange += new CellEventHandler(_listGrid_CellChange);
            _listGrid.KeyDown += new KeyEventHandler(_listGrid_KeyDown);
            _listGrid.MouseUp += new MouseEventHandler(_listGrid_MouseUp);
            _listGrid.BeforeRowActivate += new RowEventHandler(_listGrid_BeforeRowActivate);
            _listGrid.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(_listGrid_BeforeRowDeactivate);
            _listGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(_listGrid_AfterCellUpdate);
            // Built from the assembly name and the form's Name, which is read after
            // InitializeComponent; for example assembly "X" and Name "frmUpdateItemWizard" give
            // "X.frmUpdateItemWizard".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            AssignLabel();

            StatusChanged += new MELDADEX.APP.Forms.StatusChangeEventHandler(FrmUpdateItemWizard_StatusChanged);

            // Each list is registered on the grid layout under a string key, so a grid column can
            // be bound to it by that key; DisplayText makes the cell show the item's text rather
            // than its data value.
            vlSaleType = _listGrid.DisplayLayout.ValueLists.Add("SaleType");
            vlSaleType.DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormOptionText.ArrayToValueListCollection(typeof(ItemSaleType), vlSaleType.ValueListItems, Enum.GetNames(typeof(ItemSaleType)), true, 0);

            vlSaleSchedule = _listGrid.DisplayLayout.ValueLists.Add("SaleScheduleID");
            vlSaleSchedule.DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormOptionText.ArrayToValueListCollection(vlSaleSchedule.ValueListItems, this.GetScheduleArray(), true, 0);

            vlReasonCode = _listGrid.DisplayLayout.ValueLists.Add("ReasonCode");
            vlReasonCode.DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormOptionText.ArrayToValueListCollection(vlReasonCode.ValueListItems, this.GetReasonCodeArray(), true, 0);

            vlItemTax = _listGrid.DisplayLayout.ValueLists.Add("ItemTax");
            vlItemTax.DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormOptionText.ArrayToValueListCollection(vlItemTax.ValueListItems, this.GetItemTaxArray(), true, 0);

            vlDepartment = _listGrid.DisplayLayout.ValueLists.Add("DepartmentName");
            vlDepartment.DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormOptionText.ArrayToValueListCollection(vlDepartment.ValueListItems, this.GetDepartmentArray(), true, 0);

            // Active and Inactive are separate one-entry lists, each using the same string as data
            // value and display text.
            vlActive = _listGrid.DisplayLayout.ValueLists.Add("Active");
            vlActive.DisplayStyle = ValueListDisplayStyle.DisplayText;
            vlActive.ValueListItems.Add("Active", "Active");
            vlInactive = _listGrid.DisplayLayout.ValueLists.Add("Inactive");
            vlInactive.DisplayStyle = ValueListDisplayStyle.DisplayText;
            vlInactive.ValueListItems.Add("Inactive", "Inactive");

            // The stored values are the strings "Yes" and "No", not booleans.
            vlYesNo = _listGrid.DisplayLayout.ValueLists.Add("YesNo");
            vlYesNo.DisplayStyle = ValueListDisplayStyle.DisplayText;
            vlYesNo.ValueListItems.Add("Yes", "Yes");
            vlYesNo.ValueListItems.Add("No", "No");

            vlQuantityDiscount = _listGrid.DisplayLayout.ValueLists.Add("QuantityDiscountID");
            vlQuantityDiscount.DisplayStyle = ValueListDisplayStyle.DisplayText;

            // Quantity discount entries use each string as both value and text, unlike
            // vlSaleSchedule, which is filled from the same kind of array through FormOptionText.
            foreach (String item in this.GetQuantityDiscountArray())
            {
                vlQuantityDiscount.ValueListItems.Add(item, item);
            }

            vlBlockSalesType = _listGrid.DisplayLayout.ValueLists.Add("BlockSalesType");
            vlBlockSalesType.DisplayStyle = ValueListDisplayStyle.DisplayText;

            // Enum.GetName returns the member names, so the block sales type cells store those
            // names; they are added as Regular, Free, Schedule whatever order the enum declares
            // them in.
            string ItemSaleTypeSchedule = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Schedule);
            string ItemSaleTypeFree = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Free);
            string ItemSaleTypeRegular = Enum.GetName(typeof(ItemSaleType), ItemSaleType.Regular);

            vlBlockSalesType.ValueListItems.Add(ItemSaleTypeRegular, ItemSaleTypeRegular);
            vlBlockSalesType.ValueListItems.Add(ItemSaleTypeFree, ItemSaleTypeFree);
            vlBlockSalesType.ValueListItems.Add(ItemSaleTypeSchedule, ItemSaleTypeSchedule);

            vlBlockSaleSchedule = _listGrid.DisplayLayout.ValueLists.Add("BlockSalesScheduleName");
            vlBlockSaleSchedule.DisplayStyle = ValueListDisplayStyle.DisplayText;

            foreach (String item in this.GetScheduleArray())
            {
                vlBlockSaleSchedule.ValueListItems.Add(item, item);
            }

            // The barcode formats come from PreviewData.BarcodeType. Each row feeds both the
            // dictionary and the value list.
            DataTable barDataTable = PreviewData.BarcodeType;

            vlBarcodeFormat = _listGrid.DisplayLayout.ValueLists.Add("BarcodeFormat");
            vlBarcodeFormat.DisplayStyle = ValueListDisplayStyle.DisplayText;
            // A repeated ID overwrites the earlier description in the dictionary through the
            // indexer, while the value list still gains a second entry.
            foreach (DataRow row in barDataTable.Rows)
            {
                int id = Convert.ToInt32(row["ID"]);
                string des = row["Description"].ToString();
                this.barcodeFormatDescriptionDict[id] = des;
                vlBarcodeFormat.ValueListItems.Add((string)row["Description"], (string)row["Description"]);
            }

            vlItemMessage = _listGrid.DisplayLayout.ValueLists.Add("ItemMessage");
            vlItemMessage.DisplayStyle = ValueListDisplayStyle.DisplayText;
            // The None entry is added first, so it heads the list.
            this.itemMessageDict[0] = AppResource.TXT_LIST_NONE;
            vlItemMessage.ValueListItems.Add(AppResource.TXT_LIST_NONE, AppResource.TXT_LIST_NONE);
            var itemMessages = PreviewData.ItemMessages();
            foreach (DataRow row in itemMessages.Rows)
            {
                int id = Convert.ToInt32(row["ID"]);
                // Rows whose ID is zero or negative are skipped, so they can never replace the
                // None text at key 0; for example a row with ID 3 and title "T" is stored as
                // itemMessageDict[3] = "T" and listed as "T".
                if (id > 0)
                {
                    string title = row["Title"].ToString();
                    this.itemMessageDict[id] = title;
                    vlItemMessage.ValueListItems.Add(title, title);
                }
            }

            // Unlike the lists above, no DisplayStyle is set here; the value and text of each
            // entry are the same localized string anyway.
            vlItemCommission = _listGrid.DisplayLayout.ValueLists.Add("ItemCommission");
            this.itemCommissionDict[0] = AppResource.OPT_DONT_ALLOW_COMM_TO_ITEM;
            this.itemCommissionDict[1] = AppResource.OPT_ITEM_COMM_FOR_SCHEDULE;
            this.itemCommissionDict[2] = AppResource.OPT_ITEM_COOM_SCHDULE_BEFORE;
            vlItemCommission.ValueListItems.Add(AppResource.OPT_DONT_ALLOW_COMM_TO_ITEM, AppResource.OPT_DONT_ALLOW_COMM_TO_ITEM);
            vlItemCommission.ValueListItems.Add(AppResource.OPT_ITEM_COMM_FOR_SCHEDULE, AppResource.OPT_ITEM_COMM_FOR_SCHEDULE);
            vlItemCommission.ValueListItems.Add(AppResource.OPT_ITEM_COOM_SCHDULE_BEFORE, AppResource.OPT_ITEM_COOM_SCHDULE_BEFORE);

            // The tool key TOOL_SELECTED_TASK is used again below to place this combo in the
            // ribbon group, so both uses must stay the same.
            cmbSeletedTask = new ComboBoxTool(TOOL_SELECTED_TASK);

            cmbSeletedTask.SharedProps.Caption = AppResource.LBL_SELECT_TASK + ":";
            cmbSeletedTask.SharedProps.Width = 400;
            // Item values come from taskValue++, so they follow line order: None is 0, TASK110 is
            // 1, TASK210 is 10, TASK1010 is 11 and TASK5090 is 34. Inserting or moving a line
            // renumbers every task after it.
            int taskValue = 0;
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.LBL_NONE);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK110);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK120);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK130);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK140);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK150);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK160);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK170);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK180);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK200);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK210);

            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1010);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1030);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1040);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1060);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1070);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1080);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1120);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1130);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1150);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1180);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1190);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1200);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1220);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1230);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1240);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK1260);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5000);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5020);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5030);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5040);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5050);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5070);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5080);
            cmbSeletedTask.ValueList.ValueListItems.Add(taskValue++, AppResource.TASK5090);
            // Value 0 selects the None entry, and currentlyTask is set to the same None text so
            // that the combo and the stored task name agree before the None button state is
            // applied.
            cmbSeletedTask.Value = 0;
            currentlyTask = AppResource.LBL_NONE;//set the current task for application
            SetButtonEnableForTaskNone();

            // The tool is added to the toolbar's Tools collection first, because AddToolRange
            // places tools in the group by key and the key must already be in that collection.
            _toolBar.Tools.AddRange(new ToolBase[] { cmbSeletedTask });

            // Places the combo in the HOME tab's FILTER group (MENU_NAME); both the tab and the
            // group are looked up by key.
            _toolBar.Ribbon.Tabs["HOME"].Groups[MENU_NAME].Tools.AddToolRange(new string[] { TOOL_SELECTED_TASK });

            return;
        }


        /// <summary>
        /// Opens the import dialog for the ImportFileAIW type, passing the grid and this form. The
        /// call blocks until the dialog closes, and the using block disposes the dialog right
        /// after. The dialog result is not checked here.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            using (frmImportExport importDialog = new frmImportExport(DialogType.ImportFileAIW, _listGrid, this))
            {
                importDialog.ShowDialog(this);
            }
        }
    }

}
