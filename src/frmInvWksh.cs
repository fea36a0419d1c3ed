/*
 * Shows a cost adjustment worksheet as a two-level grid: band 0 holds item rows and band 1 holds
 * entry rows, all read from the storage of a business object created in the constructor. The
 * constructor builds the toolbar, fills two picture value lists and binds the grid and a
 * CurrencyManager to the same storage and member. SetTaskView then picks the visible columns and
 * their widths from BO.Task; it runs from InitForm and again after OpenWiz or Commit whenever the
 * task has changed. The grid never writes cell values itself: BeforeCellUpdate cancels every
 * update, and CellChange sends Accepted clicks to BO.Items or BO.Entries, which toggle the flag.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.POP
{
    public partial class frmInvWksh : frmBaseWksh
    {
        /// <summary>
        /// The "SHOW" popup and its three buttons open related cards. Each button's Tag (1, 2, 3)
        /// is the source number that ToolbarClicked passes to ShowSource, and ActiveRowChanged
        /// enables or disables the buttons.
        /// </summary>
        private PopupMenuTool tbpLookup;
        private ButtonTool tbbLookup1;
        private ButtonTool tbbLookup2;
        private ButtonTool tbbLookup3;
        /// <summary>
        /// Business object behind the form. Its Storage is the grid's data source, its Task drives
        /// the column layout, its Items and Entries take Accepted toggles, and its Caption is the
        /// status text.
        /// </summary>
        private boInvoiceWksh BO;

        /// <summary>
        /// Order matters here. InitializeComponent must run before the panels are touched. BO must
        /// exist before the value lists are filled, because they read its session, and before the
        /// grid is bound to BO.Storage.
        /// </summary>
        public frmInvWksh()
        {
            // Dispose checks components for null, so with null here it disposes nothing through
            // that field.
            components = null;
            InitializeComponent();
            SuspendLayout();
            // The header and bottom panels are hidden, so the positions set for them in
            // InitializeComponent have no visible effect.
            pnlHeader.Visible = false;
            pnlBottom.Visible = false;

            //toolbar appearance
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            // The keys used here name groups and tools that already exist on _toolBar; only their
            // captions and visibility are set. The captions come from resource strings.
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = MELDADEX.APP.Resources.AppResource.LBL_DATA_OPT;
            _toolBar.Ribbon.Tabs["HOME"].Groups["Filter"].Caption = MELDADEX.APP.Resources.AppResource.LBL_FILTER;
            _toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Caption = MELDADEX.APP.Resources.AppResource.LBL_LIST_OPTIONS;
            _toolBar.Ribbon.Tabs["HOME"].Groups["EXIT"].Caption = MELDADEX.APP.Resources.AppResource.TOOL_EXIT;
		    _toolBar.Tools["Refresh"].SharedProps.Caption = APP.Resources.AppResource.LBL_REFRESH;
            _toolBar.Tools["INIT"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.BTN_WIZARD;
            _toolBar.Tools["COMMIT"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_COMMIT;
	  	    // The record add, edit, delete and copy tools are hidden. In this form, grid edits are
	  	    // cancelled in ultraGrid_BeforeCellUpdate, and the Accepted flag changes only through
	  	    // the business object.
	  	    _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = false;
            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;

            //view toolbar
            RibbonGroup rgView = new RibbonGroup("VIEW"); ;
		    // The new VIEW group is inserted at position 3 of the HOME tab. From then on it is
		    // addressed by its key "VIEW".
		    _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(3,rgView);
            _toolBar.Ribbon.Tabs["HOME"].Groups["VIEW"].Caption = APP.Resources.AppResource.ATN_View;
            //Lookup
            tbpLookup = new PopupMenuTool("SHOW");
            tbpLookup.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            tbpLookup.SharedProps.Caption = APP.Resources.AppResource.LBL_SHOW;
            _toolBar.Tools.Add(tbpLookup);
		    rgView.Tools.AddTool("SHOW");
            _toolBar.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["SHOW"].InstanceProps.IsFirstInGroup = true;
            tbbLookup1 = new ButtonTool("SHOW1");
            tbbLookup1.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.RADIO_ITEM;
            // The Tag values 1, 2 and 3 match the cases in ShowSource: item card, supplier card
            // and document card.
            tbbLookup1.SharedProps.Tag = 1;
            _toolBar.Tools.Add(tbbLookup1);
            tbpLookup.Tools.AddTool("SHOW1");
            tbbLookup2 = new ButtonTool("SHOW2");
            tbbLookup2.SharedProps.Caption = APP.Resources.AppResource.COL_CAP_SUPPLIER;
            tbbLookup2.SharedProps.Tag = 2;
            _toolBar.Tools.Add(tbbLookup2);
            tbpLookup.Tools.AddTool("SHOW2");
            tbbLookup3 = new ButtonTool("SHOW3");
            tbbLookup3.SharedProps.Caption = APP.Resources.AppResource.LBL_DOCUMENT;
            tbbLookup3.SharedProps.Tag = 3;
            _toolBar.Tools.Add(tbbLookup3);
            tbpLookup.Tools.AddTool("SHOW3");
            // Marking SHOW3 as first in its group puts a separator above the document entry in the
            // popup.
            tbpLookup.Tools["SHOW3"].InstanceProps.IsFirstInGroup = true;


            // INIT, captioned as the wizard, and COMMIT, captioned as commit, are both shown on
            // the toolbar.
            _toolBar.Tools["INIT"].SharedProps.Visible = true;
            _toolBar.Tools["COMMIT"].SharedProps.Visible = true;

            // These three grid events carry all user interaction with cells: the Accepted toggle,
            // the blocking of edits and the Ctrl+click card opening.
            _listGrid.CellChange += new CellEventHandler(ultraGrid_CellChange);
            _listGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ultraGrid_BeforeCellUpdate);
            _listGrid.ClickCellButton += new CellEventHandler(ultraGrid_ClickCellButton);

            // This call pairs with the SuspendLayout above; the toolbar changes are then laid out
            // in one pass.
            ResumeLayout();

            // BO is created here, after the toolbar setup but before anything that reads its
            // session or storage.
            BO = Global.BRule.Activator.CreateInvoiceWksh();

            // The "ITEM" and "RTYPE" value lists must exist before the grid is bound. LayOutGrid
            // assigns them to the ItemType and DocType columns when the layout is initialised.
            // With the Picture style, a cell shows the list item's image instead of the raw value.
            _listGrid.DisplayLayout.ValueLists.Add("ITEM");
            _listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.Picture;
            
            // The session is cast to SessionRMS to reach TextRms; the "RTYPE" list below reads
            // TextApp from the plain session instead.
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((SessionRMS)BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
            _listGrid.DisplayLayout.ValueLists.Add("RTYPE");
            _listGrid.DisplayLayout.ValueLists["RTYPE"].DisplayStyle = ValueListDisplayStyle.Picture;
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["RTYPE"].ValueListItems, BO.BRule.Session.TextApp["TBL_RECEIPT_DOCTYPE_OPTION2"]);

            // _listMng is taken from BindingContext with the same data source and member that the
            // grid is bound to below, so both track one position. Position changes go to
            // CM_PositionChanged.
            _listMng = (CurrencyManager)BindingContext[BO.Storage, "Item"];
            _listMng.PositionChanged += new EventHandler(CM_PositionChanged);
            // Binding the grid raises its layout initialisation, and LayOutGrid handles that.
            _listGrid.SetDataBinding(BO.Storage, "Item");
        }
        #region Init

        /// <summary>
        /// The base setup runs first, then the grid is sorted by ItemLookupCode. SetTaskView runs
        /// last so that it applies the task layout on top of what LayOutGrid set.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();
            this.InitGridSort("ItemLookupCode");
            SetTaskView();
        }

        /// <summary>
        /// Sets the base layout for both bands. Every listed column gets a caption, and all of them
        /// except Accepted are ActivateOnly with a grey background. Any column not listed is
        /// hidden. ItemLookupCode, SupplierCode and DocNumber use the Button style so that
        /// ultraGrid_ClickCellButton can react to them. SetTaskView later narrows which of these
        /// columns show.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            Color gainsboro = Color.Gainsboro;
            UltraGridLayout layout = e.Layout;
            // AllowUpdate is switched on for the whole layout so that the Accepted check box can
            // be clicked. The other columns stay read-only through ActivateOnly, and every update
            // is still cancelled in ultraGrid_BeforeCellUpdate.
            layout.Override.AllowUpdate = DefaultableBoolean.True;
            layout.Override.CellClickAction = CellClickAction.Default;
            //Items
            foreach (UltraGridColumn column1 in layout.Bands[0].Columns)
            {
                switch (column1.Key)
                {
                    case "ItemLookupCode":
                        column1.Header.Caption = APP.Resources.AppResource.LBL_LOOKUP_CODE;
                        // ActivateOnly lets the cell take focus and be selected, but not be
                        // edited.
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        column1.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        // The Button style makes a click raise ClickCellButton. The transparent
                        // button border keeps the cell looking like plain text.
                        column1.Style = ColumnStyle.Button;
                        break;
                    case "ItemType":
                        // The empty header and the fixed width of 35 (Width, MinWidth and MaxWidth
                        // all set) leave room for a single picture. SetTaskView subtracts this
                        // same 35 before sharing out the band 0 width.
                        column1.Header.Caption = "";
                        column1.Width = column1.MinWidth = column1.MaxWidth = 35;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        column1.ValueList = layout.ValueLists["ITEM"];
                        break;
                    case "Description":
                        column1.Header.Caption = APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        break;
                    case "SupplierCode":
                        column1.Header.Caption = APP.Resources.AppResource.COL_CAP_SUPPLIER;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        column1.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        column1.Style = ColumnStyle.Button;
                        break;
                    case "CurrencyCode":
                        column1.Header.Caption = APP.Resources.AppResource.COL_CAP_CURR;
                        column1.Width = column1.MinWidth = column1.MaxWidth = 60;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        break;
                    case "Quantity":
                        column1.Header.Caption = APP.Resources.AppResource.LBL_QUANTITY;
                        column1.CellAppearance.TextHAlign = HAlign.Right;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        break;
                    case "Cost":
                        column1.Header.Caption = APP.Resources.AppResource.COL_CAPTION_COST;
                        column1.CellAppearance.TextHAlign = HAlign.Right;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        column1.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        break;
                    // AvgCost gets no caption here; SetTaskView sets its caption for the
                    // CostIncrease task.
                    case "AvgCost":
                        column1.CellAppearance.TextHAlign = HAlign.Right;
                        column1.CellActivation = Activation.ActivateOnly;
                        column1.CellAppearance.BackColor = gainsboro;
                        column1.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        break;
                    case "Accepted":
                        column1.Header.Caption = APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;
                        column1.Width = column1.MinWidth = column1.MaxWidth = 45;
                        column1.Style = ColumnStyle.CheckBox;
                        break;
                    // Hidden columns stay in the row data. ShowSource still reads ids such as
                    // ItemID from the DataRowView.
                    default:
                        column1.Hidden = true;
                        break;
                }
            }
            //Entries
            layout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;
            foreach (UltraGridColumn column2 in layout.Bands[1].Columns)
            {
                switch (column2.Key)
                {
                    case "DocNumber":
                        column2.Header.Caption = APP.Resources.AppResource.SALESREP_COLUMN_NUMBER;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        column2.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        column2.Style = ColumnStyle.Button;
                        break;
                    case "DocType":
                        column2.Header.Caption = "";
                        column2.Width = column2.MinWidth = column2.MaxWidth = 35;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        column2.ValueList = layout.ValueLists["RTYPE"];
                        break;
                    case "ExternalDocNo":
                        column2.Header.Caption = APP.Resources.AppResource.COL_CAP_EXT_DOC_NO;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    case "OrderDate":
                        column2.Header.Caption = APP.Resources.AppResource.ORDERCARD_LBL_ORDERDATE;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    case "DatePosted":
                        column2.Header.Caption = APP.Resources.AppResource.COL_CAP_POSTING_DATE;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    case "UOMCode":
                        column2.Header.Caption = APP.Resources.AppResource.SUPPLIERDIS_LBL_UOM;
                        column2.Width = column2.MinWidth = column2.MaxWidth = 50;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    case "Quantity":
                        column2.Header.Caption = APP.Resources.AppResource.LBL_QUANTITY;
                        column2.CellAppearance.TextHAlign = HAlign.Right;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    case "CurrencyCode":
                        column2.Header.Caption = APP.Resources.AppResource.COL_CAP_CURR;
                        column2.Width = column2.MinWidth = column2.MaxWidth = 60;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        break;
                    // The captions for UnitCost and AdjCost depend on the task, so SetTaskView
                    // sets them.
                    case "UnitCost":
                        column2.CellAppearance.TextHAlign = HAlign.Right;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        column2.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        break;
                    case "AdjCost":
                        column2.CellAppearance.TextHAlign = HAlign.Right;
                        column2.CellActivation = Activation.ActivateOnly;
                        column2.CellAppearance.BackColor = gainsboro;
                        column2.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        break;
                    case "Accepted":
                        column2.Header.Caption = APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;
                        column2.Width = column2.MinWidth = column2.MaxWidth = 45;
                        column2.Style = ColumnStyle.CheckBox;
                        break;
                    default:
                        column2.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows, per BO.Task, a subset of columns in each band and shares the free width among the
        /// flexible columns by fixed fractions. The fixed-width columns are subtracted first.
        /// Example for band 0 with a client width of 900: size = 900-20-35-45 = 800. For
        /// CostIncrease the fractions add up to 1.00, giving widths of 152, 208, 152, 80, 96 and
        /// 112.
        /// </summary>
        private void SetTaskView()
        {
            UltraGridLayout layout = _listGrid.DisplayLayout;
            boInvoiceWkshTask task = BO.Task;
            // The 35 and 45 are the fixed widths of ItemType and Accepted from LayOutGrid, and a
            // further 20 is kept back.
            int size = _listGrid.ClientSize.Width - 20 - 35 - 45;
            switch (task)
            {
                case boInvoiceWkshTask.CostIncrease:
                    foreach (UltraGridColumn column in layout.Bands[0].Columns)
                    {
                        // Each column is hidden first and only the cases below show it again. Any
                        // column not named in the switch stays hidden, whatever LayOutGrid set.
                        column.Hidden = true;
                        switch (column.Key)
                        {
                            case "ItemLookupCode":
                                column.Hidden = false;
                                // Convert.ToInt32 on a double rounds to the nearest integer, with
                                // ties going to the even value.
                                column.Width = Convert.ToInt32(size * 0.19);
                                break;
                            case "ItemType":
                                column.Hidden = false;
                                break;
                            case "Description":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32(size * 0.26);
                                break;
                            case "SupplierCode":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32(size * 0.19);
                                break;
                            case "Quantity":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32(size * 0.10);
                                break;
                            case "Cost":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32(size * 0.12);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "AvgCost":
                                // For this task, the AvgCost column is captioned as the invoice
                                // cost.
                                column.Header.Caption = APP.Resources.AppResource.COL_CAP_INVOICE_COST;
                                column.Hidden = false;
                                column.Width = Convert.ToInt32(size * 0.14);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "Accepted":
                                column.Hidden = false;
                                break;
                        }
                    }
                    break;
                case boInvoiceWkshTask.MovementCost:
                case boInvoiceWkshTask.OrderCost:
                    // The extra 60 is the fixed width of CurrencyCode, which is shown for these
                    // tasks. For example, 800-60 = 740, and the fractions 0.25, 0.35, 0.25 and
                    // 0.15 give widths of 185, 259, 185 and 111.
                    size -= 60;
                    foreach (UltraGridColumn column in layout.Bands[0].Columns)
                    {
                        column.Hidden = true;
                        switch (column.Key)
                        {
                            case "ItemLookupCode":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.25);
                                break;
                            case "ItemType":
                                column.Hidden = false;
                                break;
                            case "Description":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.35);
                                break;
                            case "SupplierCode":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.25);
                                break;
                            case "CurrencyCode":
                                column.Hidden = false;
                                break;
                            case "Cost":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "Accepted":
                                // Inside this case the task is MovementCost or OrderCost, so the
                                // expression is false and Accepted is shown.
                                column.Hidden = task == boInvoiceWkshTask.CostIncrease;
                                break;
                        }
                    }
                    break;
                default:
                    // For any other task, every item column is hidden; below, the grid also
                    // switches to a single band.
                    foreach (UltraGridColumn column in layout.Bands[0].Columns)
                        column.Hidden = true;
                    break;
            }
            // The band 1 width is worked out again from the full client width: 60 for CurrencyCode
            // and 45 for Accepted, then a further amount per task.
            size = _listGrid.ClientSize.Width - 60 - 45;
            switch (task)
            {
                case boInvoiceWkshTask.CostIncrease:
                    // The extra 35 is the width of DocType. With a width of 900 this gives size =
                    // 900-105-35 = 760, and the six fractions add up to 1.00.
                    size -= 35;
                    // MultiBand shows the entry rows nested under their item rows.
                    layout.ViewStyle = ViewStyle.MultiBand;
                    foreach (UltraGridColumn column in layout.Bands[1].Columns)
                    {
                        column.Hidden = true;
                        switch (column.Key)
                        {
                            case "DocNumber":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.23);
                                break;
                            case "DocType":
                                column.Hidden = false;
                                break;
                            case "ExternalDocNo":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.2);
                                break;
                            case "OrderDate":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                break;
                            case "DatePosted":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                break;
                            case "Quantity":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.12);
                                break;
                            case "UnitCost":
                                column.Header.Caption = APP.Resources.AppResource.COL_CAP_INVOICE_COST;
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "Accepted":
                                column.Hidden = false;
                                break;
                        }
                    }
                    break;
                case boInvoiceWkshTask.MovementCost:
                case boInvoiceWkshTask.OrderCost:
                    // The 110 is the fixed UOMCode width (50) plus CurrencyCode (60). With a width
                    // of 900: 900-105-110 = 685, so DocNumber gets 0.23*685 = 157.55, which rounds
                    // to 158.
                    size -= 110;
                    layout.ViewStyle = ViewStyle.MultiBand;
                    foreach (UltraGridColumn column in layout.Bands[1].Columns)
                    {
                        column.Hidden = true;
                        switch (column.Key)
                        {
                            case "DocNumber":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.23);
                                break;
                            case "ExternalDocNo":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.2);
                                break;
                            case "OrderDate":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                break;
                            case "UOMCode":
                                column.Hidden = false;
                                break;
                            case "Quantity":
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.12);
                                break;
                            case "CurrencyCode":
                                column.Hidden = false;
                                break;
                            case "UnitCost":
                                column.Header.Caption = APP.Resources.AppResource.INVOICEITEMCARD_LBL_UNITCOST;
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "AdjCost":
                                // The caption is built from two resource strings joined by a
                                // space.
                                column.Header.Caption = APP.Resources.AppResource.LBL_NEW + " " + APP.Resources.AppResource.COL_CAPTION_COST;
                                column.Hidden = false;
                                column.Width = Convert.ToInt32((double)size * 0.15);
                                column.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
                                break;
                            case "Accepted":
                                column.Hidden = false;
                                break;
                        }
                    }
                    break;
                default:
                    // With SingleBand the entries band is not shown, so its columns are left as
                    // they are.
                    layout.ViewStyle = ViewStyle.SingleBand;
                    break;
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Every grid update is cancelled first, so no value typed or toggled in a cell is written
        /// by the grid. A DBNull new value returns at once. CancellException is ignored, validation
        /// messages go to HandleValidation, and other errors go to HandleError.
        /// </summary>
        private void ultraGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                e.Cancel = true;
                if (Convert.IsDBNull(e.NewValue)) return;
                switch (e.Cell.Column.Key)
                {}
            }
            catch (CancellException) {}
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation((ex).Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Toggle accepted
        /// </summary>
        private void ultraGrid_CellChange(object sender, CellEventArgs e)
        {
            // Only clicks on the Accepted column are handled. The grid's pending check-box change
            // is discarded, and the row is then loaded into BO.Items (band 0) or BO.Entries (band
            // 1), where ToggleAccepted flips the flag. If Load returns false, nothing is toggled.
            try
            {
                if (!e.Cell.Column.Key.Equals("Accepted")) return;
                e.Cell.CancelUpdate();

                // The band decides which collection owns the row, so an item row never reaches
                // Entries and an entry row never reaches Items.
                if (e.Cell.Row.Band == _listGrid.DisplayLayout.Bands[0])
                {
                    if (BO.Items.Load((e.Cell.Row.ListObject as DataRowView)))
                        BO.Items.Current.ToggleAccepted();
                }
                else
                {
                    if (BO.Entries.Load((e.Cell.Row.ListObject as DataRowView)))
                        BO.Entries.Current.ToggleAccepted();
                }
            }
            catch (CancellException) {}
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation((ex).Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Opens a card only when exactly Control is held; for example, Ctrl+Shift does not count.
        /// The column keys map to the same source numbers as the SHOW toolbar buttons.
        /// </summary>
        private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            if (ModifierKeys != Keys.Control) return;
            try
            {
                switch (e.Cell.Column.Key)
                {
                    //Open cards directly.
                    case "ItemLookupCode":
                        ShowSource(1);
                        break;
                    case "SupplierCode":
                        ShowSource(2);
                        break;
                    case "DocNumber":
                        ShowSource(3);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        #endregion

        /// <summary>
        /// The status text is the business object's Caption.
        /// </summary>
        public override string StatusText
        {
            get { return BO.Caption; }
        }

        /// <summary>
        /// With no active row, all three lookup buttons are disabled. The local named entry is true
        /// when the row comes from the "Item" table; in that case SHOW3 (document) is disabled and
        /// only SHOW1 and SHOW2 are enabled.
        /// </summary>
        protected override void ActiveRowChanged(DataRowView row)
        {
            if (row != null)
            {
                bool entry = row.Row.Table.TableName.Equals("Item");
                tbbLookup1.SharedProps.Enabled = true;
                tbbLookup2.SharedProps.Enabled = true;
                tbbLookup3.SharedProps.Enabled = !entry;
            }
            else
            {
                tbbLookup1.SharedProps.Enabled = false;
                tbbLookup2.SharedProps.Enabled = false;
                tbbLookup3.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// The three SHOW buttons pass their Tag as the source number to ShowSource; every other
        /// tool goes to the base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "SHOW1":
                case "SHOW2":
                case "SHOW3":
                    this.ShowSource(Convert.ToInt32(e.Tool.SharedProps.Tag));
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        #region Actions
        /// <summary>
        /// Shows the frmInvOpen dialog over BO while grid row synchronisation is suspended. ok is
        /// true for any result other than Cancel. The finally block resumes synchronisation and
        /// calls DatasetChanged even if the dialog throws. If the dialog changed BO.Task, the
        /// columns are laid out again. Returns ok.
        /// </summary>
        public override bool OpenWiz()
        {
            bool ok = false;
            boInvoiceWkshTask tsk = BO.Task;
            try
            {
                _listGrid.SuspendRowSynchronization();
                using (frmInvOpen frm = new frmInvOpen(BO))
                    ok = frm .ShowDialog() != DialogResult.Cancel ;
            }
            finally
            {
                _listGrid.ResumeRowSynchronization();
                DatasetChanged();
            }
            if (BO.Task != tsk)
                SetTaskView();
            return ok;
        }

        /// <summary>
        /// Builds a job from BO and runs it inside a modal progress dialog while grid row
        /// synchronisation is suspended. The finally block calls DatasetChanged and then resumes
        /// synchronisation, whether or not the job throws. A changed BO.Task triggers SetTaskView.
        /// </summary>
        protected override void Commit()
        {
            boInvoiceWkshTask tsk = BO.Task;
            try
            {
                _listGrid.SuspendRowSynchronization();
                joInvWksh job = Global.BRule.JobMngt.CreateInvWksh(BO);
                using (frmProgress frm = new frmProgress(job, APP.Resources.AppResource.LBL_COMMIT_CHANGES, APP.Resources.AppResource.LBL_UPDATING))
                    frm.ShowDialog();
            }
            finally
            {
                DatasetChanged();
                _listGrid.ResumeRowSynchronization();
            }
            if (BO.Task != tsk)
                SetTaskView();
        }
        #endregion

        /// <summary>
        /// Opens the card chosen by source for the active row: 1 is the item, 2 the supplier and 3
        /// the document. It does nothing when there is no active row, when the row is not a
        /// DataRowView, or when the id is 0. A DBNull id makes Convert.ToInt32 throw. The
        /// ClickCellButton path catches that; ToolbarClicked does not.
        /// </summary>
        private void ShowSource(int source)
        {
            if (_listGrid.ActiveRow == null) return;
            DataRowView dr = _listGrid.ActiveRow.ListObject as DataRowView;
            if (dr == null) return;
            // t is 0 for an item row in band 0 and 1 for an entry row. Documents are opened only
            // from entries.
            int t = _listGrid.ActiveRow.Band == _listGrid.DisplayLayout.Bands[0] ? 0 : 1;
            int id = -1;
            switch (source)
            {
                case 1:
                    id = Convert.ToInt32(dr["ItemID"]);
                    if (id != 0) Global.FormCard.Item(id);
                    break;
                case 2:
                    id = Convert.ToInt32(dr["SupplierID"]);
                    if (id != 0) Global.FormCard.Supplier(id);
                    break;
                case 3:
                    if (t == 1)
                    {
                        id = Convert.ToInt32(dr["DocumentID"]);
                        // For CostIncrease the document opens as a receipt, and for MovementCost
                        // as an order; for OrderCost no card is opened.
                        if (id != 0)
                            switch (BO.Task)
                            {
                                case boInvoiceWkshTask.CostIncrease:
                                    Global.FormCard.Receipt(id);
                                    break;
                                case boInvoiceWkshTask.MovementCost:
                                    Global.FormCard.Order(id);
                                    break;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// On load, the form's texts are passed through the session's translator.
        /// </summary>
        private void frmInvWksh_Load(object sender, EventArgs e)
        {
             ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }

    }
}
