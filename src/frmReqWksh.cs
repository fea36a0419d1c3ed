/*
 * Hosts a requisition worksheet as an MDI child: a business object built in the constructor holds
 * the worksheet data, and a grid shows one of three storage tables depending on the view chosen in
 * the ribbon combo box. Initialize or a view change calls SetViewMode, which switches the business
 * object's mode and rebinds the grid, and InitializeLayout then picks one of three column layouts
 * keyed on that mode. Cell edits, Accepted check boxes and ribbon actions are routed to the
 * business object rather than written straight to the bound rows, and the bottom panel and toolbar
 * state are refreshed from the active row through RowActivated. The INIT tool runs one of two
 * modal wizards, COMMIT runs an order-creation job behind a progress dialog, and the search box,
 * sort and currency-position handlers share the _searchMode flag so that a search does not clear
 * its own text.
 */
namespace MELDADEX.POP
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using Infragistics.Win.UltraWinToolbars;
    using MELDADEX.APP.Core.Shared.Contracts;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.Resources;
    using MELDADEX.POP.BO;
    using MELDADEX.POP.Properties;
    using MELDADEX.RMSPOP.Forms;
    using MELDADEX.RMSPOP.Forms.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    

    /// <summary>
    /// Implements IMDIChild through ActivateChild and IParentForm through FormMessageReceived;
    /// StatusChanged is how the hosting window learns that toolbar state may have changed.
    /// </summary>
    public class frmReqWksh : FrmBase, IMDIChild, IParentForm
    
    {




        #region Events

        /// <summary>
        /// Raised by NotifyStatus with the ControlState reason after view changes, wizard runs,
        /// commits and child activation; nothing happens when no handler is attached.
        /// </summary>
        public event StatusChangeEventHandler StatusChanged;


        #endregion
        #region Variables & Constructor

        /// <summary>
        /// Business object created in the constructor and kept for the form's lifetime; its Storage
        /// is the grid's data source, its EditMode picks the column layout, and its Entries and
        /// Headers collections receive every edit the grid forwards.
        /// </summary>
        private BO.boReqWksh BO;

        private UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Left;

        private UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Right;

        private UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Top;

        private UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Bottom;

        private UltraToolbarsManager ultraTB;

        private Panel pnlGrid;

        private Panel pnlBottom;

        private Panel pnlHeader;

        private UltraGrid ultraGrid;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;

        /// <summary>
        /// Bottom panel that RowActivated feeds with the rule engine, edit mode, band and active
        /// row; after a wizard or commit it receives a null row and band 0.
        /// </summary>
        private pnlReqWksh pnlExtension;

        private IContainer components;

        /// <summary>
        /// Currency manager for the table currently bound; reassigned on each SetViewMode and read
        /// by UpdateToolbar for the row count and by the search and sort helpers. It stays null
        /// until the first SetViewMode, so those paths depend on Initialize having run.
        /// </summary>
        private CurrencyManager CM;

        /// <summary>
        /// The VIEW combo box on the ribbon; Initialize and the value-changed handler cast its
        /// Value to boReqWkshEditMode, so the items loaded from WIN_REQWKSH_VIEWMODE need data
        /// values that convert to that enum.
        /// </summary>
        private ComboBoxTool cbViewTool;

        /// <summary>
        /// Set from the constructor argument; it picks the window title for TransferIn, is passed
        /// to both wizards and the progress dialog, and chooses the confirmation text in
        /// CreateOrders.
        /// </summary>
        private MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType Otype = PurchaseOrderType.PurchaseOrder;

        /// <summary>
        /// Remembers which wizard ran last: OpenWizUD sets it and OpenWiz clears it, and the INIT
        /// tool reopens the same kind. It starts false, so INIT opens frmReqOpen until OpenWizUD
        /// has been called from outside.
        /// </summary>
        private bool blnUD = false;


        /// <summary>
        /// The order below matters: controls exist only after InitializeComponent, the business
        /// object must be initialised before its session texts fill the ITEM, EACT and OLOC value
        /// lists, and those lists must exist before any layout method assigns them to columns. No
        /// data is bound here; Initialize does that.
        /// </summary>
        public frmReqWksh(MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType OtypePara)
            : base()
        {
            this.InitializeComponent();

            this.Otype = OtypePara;
            if (Otype == PurchaseOrderType.TransferIn)
            {
                this.Text = AppResource.LBL_TRANSFER_IN_REQUISITION;
            }

            this.SuspendLayout();
            this.pnlHeader.Visible = false;

            // ExternalSortSingle makes the grid show the sort indicator without reordering rows
            // itself; ultraGrid_AfterSortChange passes the grid and CM to GridHelper.ApplySort.
            // The layout methods later override the header click action for some bands.
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            this.ultraGrid.DrawFilter = new NoFocusRectDrawFilter();
            this.ResumeLayout();

            // Global.BRule.Activator builds the business object, and Init runs before any session
            // text is read through BO.BRule below.
            this.BO = Global.BRule.Activator.CreateReqWksh();
            this.BO.Init();

            // Picture-style value lists let the ItemType, ActType and LocationType columns show
            // their codes as images; the item-type list comes from the RMS session texts and the
            // other two from the application texts.
            this.ultraGrid.DisplayLayout.ValueLists.Add("ITEM");
            this.ultraGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.Picture;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ultraGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((MELDADEX.RMSPOP.Common.SessionRMS)this.BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);

            this.ultraGrid.DisplayLayout.ValueLists.Add("EACT");
            this.ultraGrid.DisplayLayout.ValueLists["EACT"].DisplayStyle = ValueListDisplayStyle.Picture;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ultraGrid.DisplayLayout.ValueLists["EACT"].ValueListItems, this.BO.BRule.Session.TextApp["TBL_REQWKSH_ACTIONTYPE2"]);

            this.ultraGrid.DisplayLayout.ValueLists.Add("OLOC");
            this.ultraGrid.DisplayLayout.ValueLists["OLOC"].DisplayStyle = ValueListDisplayStyle.Picture;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ultraGrid.DisplayLayout.ValueLists["OLOC"].ValueListItems, this.BO.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION2"]);

            // The VIEW combo is filled and set to 0 before ToolValueChanged is subscribed on the
            // next step, so this assignment does not trigger SetViewMode while the form is still
            // being built.
            this.cbViewTool = (ComboBoxTool)this.ultraTB.Tools["VIEW"];
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.cbViewTool.ValueList.ValueListItems, AppResource.WIN_REQWKSH_VIEWMODE);
            this.cbViewTool.Value = 0;

            this.ultraTB.ToolValueChanged += new ToolEventHandler(this.ultraTB_ToolValueChanged);

            // All three tables' currency managers are watched, not only the one bound now; because
            // BindingContext returns the same manager for a given source and member, the manager
            // SetViewMode stores in CM is always one of these, and its position changes reach
            // CM_PositionChanged.
            this.BindingContext[this.BO.Storage, "ReqEntry"].PositionChanged += new EventHandler(this.CM_PositionChanged);
            this.BindingContext[this.BO.Storage, "ReqItem"].PositionChanged += new EventHandler(this.CM_PositionChanged);
            this.BindingContext[this.BO.Storage, "ReqHeader"].PositionChanged += new EventHandler(this.CM_PositionChanged);
            // Run-time captions come from the localised resources and replace the English captions
            // the designer set.
            this.ultraTB.Tools["INIT"].SharedProps.Caption = AppResource.LBL_CALC;
            this.ultraTB.Tools["ExpandAll"].SharedProps.Caption = AppResource.LBL_EXPAND_ALL;
            this.ultraTB.Tools["CollapseAll"].SharedProps.Caption = AppResource.LBL_COLLAPSE_ALL;
            this.ultraTB.Tools["COMMIT"].SharedProps.Caption = AppResource.CMD_COMMIT;
            this.ultraTB.Tools["SHOW"].SharedProps.Caption = AppResource.LBL_SHOW;
            this.ultraTB.Tools["SHOW1"].SharedProps.Caption = AppResource.RADIO_ITEM;
            this.ultraTB.Tools["SHOW2"].SharedProps.Caption = AppResource.SUPPLIER_CARD_CAPTION;
            this.ultraTB.Tools["SHOW3"].SharedProps.Caption = AppResource.LBL_ORDER;

            this.ultraTB.Tools["VIEW"].SharedProps.Caption = AppResource.ATN_View;

            this.ultraTB.Tools["Refresh"].SharedProps.Caption = AppResource.LBL_REFRESH;
            this.ultraTB.Tools["Delete"].SharedProps.Caption = AppResource.ATN_Delete;


        }




        /// <summary>
        /// The designer container owns the toolbars manager, so disposing it releases that manager
        /// before the base form releases the rest.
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


        #endregion

        #region Designer Genrated Code

        /// <summary>
        /// Designer-built layout: each ribbon and toolbar tool is declared once in ultraTB.Tools
        /// with its shared caption, image and Tag, and the copies placed in the Home ribbon groups
        /// and the two hidden toolbars are instances that share those properties by key. SHOW1 to
        /// SHOW3 carry Tags 1, 2 and 3, which the ToolClick handler passes to ShowSource. It also
        /// wires the grid, search box, toolbar and form events and docks the header, grid and
        /// bottom panels inside the four toolbar dock areas.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("FILTER");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("VIEW");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SHOW");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("FUNC");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("COMMIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INIT");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("VIEW2");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("VIEW");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("COMMIT");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SHOW");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("VIEW");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("VIEW2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INIT");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("COMMIT");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SHOW");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SHOW3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReqWksh));
            this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmReqWksh_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlExtension = new MELDADEX.POP.pnlReqWksh();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlHeader = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainer = this;
            this.ultraTB.DockWithinContainerBaseType = typeof(MELDADEX.RMSPOP.Forms.Base.FrmBase);
            this.ultraTB.LockToolbars = true;
            this.ultraTB.Office2007UICompatibility = false;
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "Filter";
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            comboBoxTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            comboBoxTool1,
            popupMenuTool1,
            buttonTool2,
            buttonTool3});
            ribbonGroup2.Caption = "";
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.ultraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.ShowShortcutsInToolTips = true;
            this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.ToolbarsManager2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "MainMenu";
            ultraToolbar1.Visible = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool14.InstanceProps.IsFirstInGroup = true;
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            buttonTool17.InstanceProps.IsFirstInGroup = true;
            buttonTool18.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.InstanceProps.IsFirstInGroup = true;

            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            labelTool1,
            comboBoxTool2,
            buttonTool18,
            popupMenuTool2,
            buttonTool19,
            buttonTool20});
            ultraToolbar2.Text = "MainToolbar";
            ultraToolbar2.Visible = false;
            this.ultraTB.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.Image = global::MELDADEX.POP.Properties.Resources.Refresh_4_48;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = global::MELDADEX.POP.Properties.Resources.Refresh_4_24;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool21.SharedPropsInternal.Caption = "Refresh";
            buttonTool21.SharedPropsInternal.Category = "General";
            appearance3.Image = ((object)(resources.GetObject("appearance8.Image")));
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool22.SharedPropsInternal.Caption = "Edit Filter";
            buttonTool22.SharedPropsInternal.Category = "Filter";
            buttonTool22.SharedPropsInternal.Visible = false;
            appearance4.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool23.SharedPropsInternal.Caption = "Remove Filter";
            buttonTool23.SharedPropsInternal.Category = "Filter";
            buttonTool23.SharedPropsInternal.Visible = false;
            appearance5.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool24.SharedPropsInternal.Caption = "Add";
            buttonTool24.SharedPropsInternal.Category = "Record";
            buttonTool24.SharedPropsInternal.Visible = false;
            appearance6.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool25.SharedPropsInternal.Caption = "Properties";
            buttonTool25.SharedPropsInternal.Category = "Record";
            buttonTool25.SharedPropsInternal.Visible = false;
            appearance7.Image = ((object)(resources.GetObject("appearance12.Image")));
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool26.SharedPropsInternal.Caption = "Delete";
            buttonTool26.SharedPropsInternal.Category = "Record";
            buttonTool26.SharedPropsInternal.Visible = false;
            appearance8.Image = ((object)(resources.GetObject("appearance13.Image")));
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool27.SharedPropsInternal.Caption = "Copy";
            buttonTool27.SharedPropsInternal.Category = "Record";
            buttonTool27.SharedPropsInternal.Visible = false;
            appearance9.Image = ((object)(resources.GetObject("appearance14.Image")));
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool28.SharedPropsInternal.Caption = "Select All";
            buttonTool28.SharedPropsInternal.Category = "Select";
            buttonTool28.SharedPropsInternal.Visible = false;
            appearance10.Image = ((object)(resources.GetObject("appearance15.Image")));
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool29.SharedPropsInternal.Caption = "Select None";
            buttonTool29.SharedPropsInternal.Category = "Select";
            buttonTool29.SharedPropsInternal.Visible = false;
            appearance11.Image = ((object)(resources.GetObject("appearance16.Image")));
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool30.SharedPropsInternal.Caption = "Print";
            buttonTool30.SharedPropsInternal.Category = "Other";
            buttonTool30.SharedPropsInternal.Visible = false;
            comboBoxTool3.AutoComplete = true;
            comboBoxTool3.SharedPropsInternal.Caption = "View";
            comboBoxTool3.SharedPropsInternal.Category = "VIEW";
            comboBoxTool3.ValueList = valueList1;
            labelTool2.SharedPropsInternal.Caption = "View:";
            labelTool2.SharedPropsInternal.Category = "VIEW";
            labelTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            appearance12.Image = global::MELDADEX.POP.Properties.Resources.Email_Statement_1_48;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool31.SharedPropsInternal.Caption = "Calculate";
            buttonTool31.SharedPropsInternal.Category = "VIEW";
            buttonTool31.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;

            appearance13.Image = global::MELDADEX.POP.Properties.Resources.commit_1_48;
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = global::MELDADEX.POP.Properties.Resources.commit_1_24;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool32.SharedPropsInternal.Caption = "Commit";
            buttonTool32.SharedPropsInternal.Category = "Action";
            buttonTool32.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;


            popupMenuTool3.SharedPropsInternal.Caption = "Show";
            popupMenuTool3.SharedPropsInternal.Category = "Show";
            buttonTool35.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34,
            buttonTool35});
            buttonTool36.SharedPropsInternal.Caption = "Item";
            buttonTool36.SharedPropsInternal.Category = "Show";
            buttonTool36.SharedPropsInternal.Tag = 1;
            buttonTool37.SharedPropsInternal.Caption = "Supplier";
            buttonTool37.SharedPropsInternal.Category = "Show";
            buttonTool37.SharedPropsInternal.Tag = 2;
            buttonTool38.SharedPropsInternal.Caption = "Order";
            buttonTool38.SharedPropsInternal.Category = "Show";
            buttonTool38.SharedPropsInternal.Tag = 3;
            buttonTool39.SharedPropsInternal.Caption = "Expand All";
            buttonTool39.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool40.SharedPropsInternal.Caption = "Collapse All";
            buttonTool40.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance15.Image = global::MELDADEX.POP.Properties.Resources.build_kit_3_48;
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = global::MELDADEX.POP.Properties.Resources.delete__record_6_48;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool41.SharedPropsInternal.Caption = "Delete";
            this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            comboBoxTool3,
            labelTool2,
            buttonTool31,
            buttonTool32,
            popupMenuTool3,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41});
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Left
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmReqWksh_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Left.Name = "_frmReqWksh_Toolbars_Dock_Area_Left";
            this._frmReqWksh_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 293);
            this._frmReqWksh_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Right
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmReqWksh_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(698, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Right.Name = "_frmReqWksh_Toolbars_Dock_Area_Right";
            this._frmReqWksh_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 293);
            this._frmReqWksh_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Top
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmReqWksh_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmReqWksh_Toolbars_Dock_Area_Top.Name = "_frmReqWksh_Toolbars_Dock_Area_Top";
            this._frmReqWksh_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(706, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Bottom
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 444);
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Name = "_frmReqWksh_Toolbars_Dock_Area_Bottom";
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(706, 8);
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlExtension);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(8, 392);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(690, 52);
            this.pnlBottom.TabIndex = 1;
            // 
            // pnlExtension
            // 
            this.pnlExtension.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExtension.Location = new System.Drawing.Point(4, 2);
            this.pnlExtension.Name = "pnlExtension";
            this.pnlExtension.Size = new System.Drawing.Size(682, 46);
            this.pnlExtension.TabIndex = 0;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.txtSearch);
            this.pnlGrid.Controls.Add(this.ultraGrid);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(8, 164);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(690, 228);
            this.pnlGrid.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(4, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(682, 21);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.ValueChanged += new System.EventHandler(this.txtSearch_ValueChanged);
            // 
            // ultraGrid
            // 
            this.ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid.Cursor = System.Windows.Forms.Cursors.Default;
            appearance17.BackColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance17;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance18;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 3;
            this.ultraGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance19.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            appearance20.BorderColor = System.Drawing.Color.LightGray;
            appearance20.TextVAlignAsString = "Middle";
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance21.BorderColor = System.Drawing.Color.Black;
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance21;
            this.ultraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.Location = new System.Drawing.Point(4, 28);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(682, 197);
            this.ultraGrid.TabIndex = 1;
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            this.ultraGrid.AfterRowActivate += new EventHandler(ultraGrid_AfterRowActivate);
            this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ClickCellButton);
            this.ultraGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_BeforeCellUpdate);
            this.ultraGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid_AfterSortChange);
            this.ultraGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid_KeyDown);
            this.ultraGrid.AfterHeaderCheckStateChanged += UltraGrid_AfterHeaderCheckStateChanged;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(8, 151);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(690, 13);
            this.pnlHeader.TabIndex = 2;
            // 
            // frmReqWksh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(706, 452);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmReqWksh";
            this.ShowInTaskbar = false;
            this.Text = "Purchase Order Requisition";
            this.Activated += new System.EventHandler(this.frmReqWksh_Activated);
            this.Load += new System.EventHandler(this.frmReqWksh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Binds the grid for the first time in whatever view the combo box holds; the constructor
        /// never calls SetViewMode, so this has to run after construction. Errors go to
        /// GlobalRMS.HandleError and the result is false; true means the view was set.
        /// </summary>
        public bool Initialize()
        {
            bool flag = false;
            try
            {
                SetViewMode((boReqWkshEditMode)cbViewTool.Value);
                flag = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return flag;
        }

        private void NotifyStatus()
        {
            if (StatusChanged != null) StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.ControlState));
        }

        public void SynchRecord(int ID, int mode)
        {
        }


        #endregion

        #region Methods

        /// <summary>
        /// Maps the edit mode to a storage table and default sort column: Item binds ReqItem sorted
        /// by ItemCode, Header binds ReqHeader sorted by SupplierCode, and any other value binds
        /// ReqEntry sorted by ItemCode.
        /// </summary>
        private void SetViewMode(boReqWkshEditMode mode)
        {
            string dataSource;
            string gridSort;
            switch (mode)
            {
                case boReqWkshEditMode.Item:
                    dataSource = "ReqItem";
                    gridSort = "ItemCode";
                    break;
                case boReqWkshEditMode.Header:
                    dataSource = "ReqHeader";
                    gridSort = "SupplierCode";
                    break;
                default:
                    dataSource = "ReqEntry";
                    gridSort = "ItemCode";
                    break;
            }
            // Unbinding first drops the old bands before the business object changes mode;
            // BO.SetMode has to precede SetDataBinding because ultraGrid_InitializeLayout, raised
            // by the binding, reads BO.EditMode to choose the layout.
            this.ultraGrid.DataSource = null;
            this.BO.SetMode(mode);
            // CM is taken from the form's BindingContext with the same source and member the grid
            // binds to, so it tracks the grid's current row and row count.
            CM = this.BindingContext[this.BO.Storage, dataSource] as CurrencyManager;
            // Refreshes the panel and toolbar while the grid is unbound; CM must already be
            // assigned because UpdateToolbar reads CM.Count.
            RowActivated(false);
            this.ultraGrid.SetDataBinding(this.BO.Storage, dataSource);
            GridHelper.InitSort(this.ultraGrid, gridSort);
            NotifyStatus();
        }

        /// <summary>
        /// Enables the three SHOW tools with the same guards ShowSource applies: SHOW1 (item) is
        /// off only for band-0 rows in Header view, and SHOW2 (supplier) and SHOW3 (order) are off
        /// for band-0 rows in Item view and also when the row's SupplierID or ReferenceID is zero.
        /// For example, a band-0 row in Header view with SupplierID 12 and ReferenceID 0 enables
        /// SHOW2 only.
        /// </summary>
        private void UpdateToolbar(boReqWkshEditMode mode, int band, DataRowView row)
        {
            if (row != null)
            {
                this.ultraTB.Tools["SHOW1"].SharedProps.Enabled = mode != boReqWkshEditMode.Header || band != 0;
                // The && short-circuits, so SupplierID and ReferenceID are not read for band-0
                // rows in Item view; elsewhere the row needs both columns with non-null values,
                // since Convert.ToInt32 throws on DBNull.
                this.ultraTB.Tools["SHOW2"].SharedProps.Enabled = (mode != boReqWkshEditMode.Item || band != 0) && System.Convert.ToInt32(row["SupplierID"]) != 0;
                this.ultraTB.Tools["SHOW3"].SharedProps.Enabled = (mode != boReqWkshEditMode.Item || band != 0) && System.Convert.ToInt32(row["ReferenceID"]) != 0;
            }
            else
            {
                // Without an active row, or when a wizard or commit passes a blank row, every SHOW
                // tool is disabled.
                this.ultraTB.Tools["SHOW1"].SharedProps.Enabled = false;
                this.ultraTB.Tools["SHOW2"].SharedProps.Enabled = false;
                this.ultraTB.Tools["SHOW3"].SharedProps.Enabled = false;
            }
            // COMMIT and Delete depend only on how many rows CM's list holds, not on the active
            // row; an empty view disables both.
            this.ultraTB.Tools["COMMIT"].SharedProps.Enabled = CM.Count > 0;
            this.ultraTB.Tools["Delete"].SharedProps.Enabled = CM.Count > 0;
        }

        #endregion

        #region UltraGrid Event Handlers

        /// <summary>
        /// Runs each time the grid is bound; the layout follows BO.EditMode, which SetViewMode set
        /// before binding, and the default branch matches SetViewMode's so the ReqEntry table
        /// always gets the entry layout.
        /// </summary>
        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            switch (this.BO.EditMode)
            {
                case boReqWkshEditMode.Item:
                    this.InitializeItemLayout(e.Layout);
                    break;
                case boReqWkshEditMode.Header:
                    this.InitializeHeaderLayout(e.Layout);
                    break;
                default:
                    this.InitializeEntryLayout(e.Layout);
                    break;
            }

        }

        /// <summary>
        /// Single-band layout for ReqEntry: every column starts with its key as caption and is
        /// hidden unless named below, read-only columns get a grey background, and only Accepted,
        /// Description, Quantity, QuantityonHand and UnitCost are not set to NoEdit.
        /// </summary>
        private void InitializeEntryLayout(UltraGridLayout l)
        {
            Color BackColor = Color.Gainsboro;

            l.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            l.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            l.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            l.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Default;
            l.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            l.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;

            // w is the width shared by the proportional columns after subtracting 100 pixels; with
            // a client width of 682, w is 582, so ItemCode gets Convert.ToInt32(87.3) = 87 and
            // Description Convert.ToInt32(151.32) = 151. The visible fractions add to well over
            // one, and AutoFitStyle.ResizeAllColumns at the end rescales every column to the grid
            // width.
            int w = this.ultraGrid.ClientSize.Width - 20 - 35 - 45;

            foreach (UltraGridColumn c in l.Bands[0].Columns)
            {
                c.Header.Caption = c.Key;
                switch (c.Key)
                {
                    case "ItemCode":
                        c.Header.Caption = AppResource.FRM_SELECT_CODE;
                        c.Width = System.Convert.ToInt32(w * 0.15);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        // Button-style cells raise ClickCellButton, which opens the item card from
                        // ItemCode and the supplier card from SupplierCode through ShowSource.
                        c.Style = ColumnStyle.Button;
                        c.SortIndicator = SortIndicator.None;
                        c.Hidden = false;
                        break;
                    case "ItemType":
                        c.Header.Caption = "";
                        // Setting MaxWidth and MinWidth to the same value fixes this icon column
                        // at 35 pixels.
                        c.Width = c.MaxWidth = c.MinWidth = 35;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["ITEM"];
                        c.Hidden = false;
                        break;
                    case "Accepted":
                        c.Header.Caption = AppResource.QUICKSCAN_BTN_ACCEPT;
                        c.Width = c.MaxWidth = c.MinWidth = 65;
                        c.Hidden = false;
                        // The header check box appears only in this layout; toggling it raises
                        // UltraGrid_AfterHeaderCheckStateChanged, which toggles every top-level
                        // entry.
                        c.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        c.CellActivation = Activation.AllowEdit;
                        break;
                    case "Description":
                        c.Header.Caption = AppResource.TENDER_COLUMN_DESC;
                        c.Width = System.Convert.ToInt32(w * 0.26);
                        c.MaxLength = 50;
                        c.Hidden = false;
                        break;
                    case "SupplierCode":
                        c.Header.Caption = AppResource.COL_SUPPLIER_CODE;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "SupplierName":
                        c.Header.Caption = AppResource.COL_SUPPLIER_NAME;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Hidden = false;
                        break;
                    case "OrderNumber":
                        c.Header.Caption = AppResource.COL_CAP_REORDER_NO;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "UOMCode":
                        c.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        c.Width = System.Convert.ToInt32(w * 0.07);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "ReorderPoint":
                        c.Header.Caption = AppResource.COL_CAPTION_REORDER_POINT;
                        c.Width = System.Convert.ToInt32(w * 0.12);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "RestockLevel":
                        c.Header.Caption = AppResource.COL_CAPTION_RESTOCK_LEVEL;
                        c.Width = System.Convert.ToInt32(w * 0.12);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "QuantityCommitted":
                        c.Header.Caption = AppResource.MSG_QTYCOMM;
                        c.Width = System.Convert.ToInt32(w * 0.12);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "ActType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 20;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["EACT"];
                        c.Hidden = false;
                        break;
                    case "Quantity":
                        c.Header.Caption = AppResource.LBL_QUANTITY;
                        c.Width = System.Convert.ToInt32(w * 0.08);
                        c.CellAppearance.TextHAlign = HAlign.Right;

                        c.Hidden = false;
                        break;
                    case "QuantityonHand":
                        c.Header.Caption = AppResource.COL_CAP_QTYON_HAND;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellAppearance.TextHAlign = HAlign.Right;

                        c.Hidden = false;
                        break;
                    case "CurrencyCode":
                        c.Header.Caption = AppResource.LBL_CURR;
                        c.Width = System.Convert.ToInt32(w * 0.07);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "UnitCost":
                        c.Header.Caption = AppResource.COL_CAPTION_COST;
                        c.Width = System.Convert.ToInt32(w * 0.11);
                        c.CellAppearance.TextHAlign = HAlign.Right;

                        c.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();

                        c.Hidden = false;
                        break;
                    case "ExtendedCost":
                        c.Header.Caption = AppResource.LBL_EXTENDED;
                        c.Width = System.Convert.ToInt32(w * 0.12);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Format = MELDADEX.APP.Forms.FormHelper.GetCurrrencyFormatForCost();
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            // VisiblePosition is set after the loop so the column order does not follow the
            // storage's column order; these lookups assume every listed key is present in the
            // bound table.
            l.Bands[0].Columns["ItemCode"].Header.VisiblePosition = 0;
            l.Bands[0].Columns["ItemType"].Header.VisiblePosition = 1;
            l.Bands[0].Columns["Accepted"].Header.VisiblePosition = 2;
            l.Bands[0].Columns["Description"].Header.VisiblePosition = 3;
            l.Bands[0].Columns["SupplierCode"].Header.VisiblePosition = 4;
            l.Bands[0].Columns["SupplierName"].Header.VisiblePosition = 5;
            l.Bands[0].Columns["UOMCode"].Header.VisiblePosition = 6;
            l.Bands[0].Columns["ActType"].Header.VisiblePosition = 7;
            l.Bands[0].Columns["RestockLevel"].Header.VisiblePosition = 8;
            l.Bands[0].Columns["ReorderPoint"].Header.VisiblePosition = 9;
            l.Bands[0].Columns["QuantityCommitted"].Header.VisiblePosition = 10;
            l.Bands[0].Columns["Quantity"].Header.VisiblePosition = 11;
            l.Bands[0].Columns["CurrencyCode"].Header.VisiblePosition = 12;
            l.Bands[0].Columns["UnitCost"].Header.VisiblePosition = 13;
            l.Bands[0].Columns["ExtendedCost"].Header.VisiblePosition = 14;

            l.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Two-band layout for ReqItem: band 0 is fully read-only, and band 1 rows are edited
        /// through BO.Entries, where Accepted is a check box and Description, Quantity, UnitCost
        /// and LineDiscRate are the only other columns not set to NoEdit.
        /// </summary>
        private void InitializeItemLayout(UltraGridLayout l)
        {
            Color BackColor = Color.Gainsboro;

            l.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            l.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            l.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            l.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Default;
            l.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;

            // With a client width of 682, w is 682 - 75 = 607, so ItemName gets
            // Convert.ToInt32(151.75) = 152 and each 0.10 column gets Convert.ToInt32(60.7) = 61.
            int w = this.ultraGrid.ClientSize.Width - 40 - 35;

            foreach (UltraGridColumn c in l.Bands[0].Columns)
            {
                c.Header.Caption = c.Key;
                switch (c.Key)
                {
                    case "ItemCode":
                        c.Header.Caption = AppResource.FRM_SELECT_CODE;
                        c.Width = System.Convert.ToInt32(w * 0.15);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "ItemType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 35;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["ITEM"];
                        c.Hidden = false;
                        break;
                    case "ItemName":
                        c.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        c.Width = System.Convert.ToInt32(w * 0.25);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "QtyOrder":
                        c.Header.Caption = AppResource.COL_CAP_QTY_ORDER;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "QtyNeeded":
                        c.Header.Caption = AppResource.COL_CAP_QTY_NEEDED;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "QtyAvail":
                        c.Header.Caption = AppResource.COL_CAP_QTY_AVIL;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "ReorderPoint":
                        c.Header.Caption = AppResource.LOTMATRIX_PREV_REORDERPOINT;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "RestockLevel":
                        c.Header.Caption = AppResource.LOTMATRIX_PREV_RESTOCKLEV;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "LastSold":
                        c.Header.Caption = AppResource.ITEM_COLCAP_LASTSOLD;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        // Format "d" shows LastSold as a short date in the current culture.
                        c.Format = "d";
                        c.Hidden = false;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            l.Bands[0].Columns["ItemCode"].Header.VisiblePosition = 0;
            l.Bands[0].Columns["ItemType"].Header.VisiblePosition = 1;
            l.Bands[0].Columns["ItemName"].Header.VisiblePosition = 2;
            l.Bands[0].Columns["QtyOrder"].Header.VisiblePosition = 3;
            l.Bands[0].Columns["QtyNeeded"].Header.VisiblePosition = 4;
            l.Bands[0].Columns["QtyAvail"].Header.VisiblePosition = 5;
            l.Bands[0].Columns["ReorderPoint"].Header.VisiblePosition = 6;
            l.Bands[0].Columns["RestockLevel"].Header.VisiblePosition = 7;
            l.Bands[0].Columns["LastSold"].Header.VisiblePosition = 8;

            // Band 1 sorts on header click inside the grid, unlike the external sorting set for
            // the grid as a whole; its widths use a separate base of the client width minus 105,
            // so with 682 Description gets Convert.ToInt32(173.1) = 173.
            l.Bands[1].Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            w = this.ultraGrid.ClientSize.Width - 60 - 45;
            foreach (UltraGridColumn c in l.Bands[1].Columns)
            {
                switch (c.Key)
                {
                    case "OrderNumber":
                        c.Header.Caption = AppResource.COL_CAP_ORDERNO;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "Accepted":
                        c.Header.Caption = AppResource.QUICKSCAN_BTN_ACCEPT;
                        // Value changes in this check box are handled in ultraGrid_CellChange,
                        // which toggles the matching entry through BO.Entries.
                        c.Style = ColumnStyle.CheckBox;
                        c.Width = c.MaxWidth = c.MinWidth = 45;
                        c.Hidden = false;
                        break;
                    case "Description":
                        c.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        c.Width = System.Convert.ToInt32(w * 0.30);
                        c.MaxLength = 50;
                        c.Hidden = false;
                        break;
                    case "SupplierCode":
                        c.Header.Caption = AppResource.COL_CAP_SUPPLIER;
                        c.Width = System.Convert.ToInt32(w * 0.15);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "UOMCode":
                        c.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        c.Width = System.Convert.ToInt32(w * 0.07);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "ActType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 20;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["EACT"];
                        c.Hidden = false;
                        break;
                    case "Quantity":
                        c.Header.Caption = AppResource.LBL_QUANTITY;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.Hidden = false;
                        break;
                    case "CurrencyCode":
                        c.Header.Caption = AppResource.LBL_CURR;
                        c.Width = System.Convert.ToInt32(w * 0.07);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "UnitCost":
                        c.Header.Caption = AppResource.COL_CAPTION_COST;
                        c.Width = System.Convert.ToInt32(w * 0.11);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        // UnitCost here takes an input mask from FormHelper instead of the display
                        // format the entry layout uses.
                        c.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true); ;
                        c.Hidden = false;
                        break;
                    case "LineDiscRate":
                        c.Header.Caption = AppResource.SUPPLIERDIS_LBL_DISCOUNT;
                        c.Width = System.Convert.ToInt32(w * 0.08);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.MaskInput = "nn.nn%";
                        c.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        c.PromptChar = ' ';
                        c.Hidden = false;
                        break;
                    case "ExtendedCost":
                        c.Header.Caption = AppResource.LBL_EXTENDED;
                        c.Width = System.Convert.ToInt32(w * 0.12);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            l.Bands[1].Columns["Accepted"].Header.VisiblePosition = 0;
            l.Bands[1].Columns["Description"].Header.VisiblePosition = 1;
            l.Bands[1].Columns["SupplierCode"].Header.VisiblePosition = 2;
            l.Bands[1].Columns["UOMCode"].Header.VisiblePosition = 3;
            l.Bands[1].Columns["ActType"].Header.VisiblePosition = 4;
            l.Bands[1].Columns["Quantity"].Header.VisiblePosition = 5;
            l.Bands[1].Columns["CurrencyCode"].Header.VisiblePosition = 6;
            l.Bands[1].Columns["UnitCost"].Header.VisiblePosition = 7;
            l.Bands[1].Columns["LineDiscRate"].Header.VisiblePosition = 8;
            l.Bands[1].Columns["ExtendedCost"].Header.VisiblePosition = 9;

            l.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Two-band layout for ReqHeader: band-0 rows are edited through BO.Headers and band-1 rows
        /// through BO.Entries. In band 0, Accepted is a three-state check box and RequiredDate is
        /// the only other column not set to NoEdit, matching HeaderEdit, which handles only
        /// RequiredDate.
        /// </summary>
        private void InitializeHeaderLayout(UltraGridLayout l)
        {
            Color BackColor = Color.Gainsboro;

            l.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            l.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            l.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            l.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Default;
            l.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            // Client width minus 115: with 682 that is 567, so SupplierCode gets
            // Convert.ToInt32(113.4) = 113 and LocationCode Convert.ToInt32(90.72) = 91.
            int w = this.ultraGrid.ClientSize.Width - 40 - 45 - 30;
            foreach (UltraGridColumn c in l.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "SupplierCode":
                        c.Header.Caption = AppResource.LOTMATRIX_SUPPLIER;
                        c.Width = System.Convert.ToInt32(w * 0.2);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "SupplierName":
                        c.Header.Caption = AppResource.COL_SUPPLIER_NAME;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Hidden = false;
                        break;
                    case "Accepted":
                        c.Header.Caption = AppResource.QUICKSCAN_BTN_ACCEPT;
                        // TriStateCheckBox can also show an indeterminate state; changes on band-0
                        // rows go through ultraGrid_CellChange, which toggles the header through
                        // BO.Headers.
                        c.Style = ColumnStyle.TriStateCheckBox;
                        c.Width = c.MaxWidth = c.MinWidth = 45;
                        c.Hidden = false;
                        break;
                    case "CurrencyCode":
                        c.Header.Caption = AppResource.LBL_CURR;
                        c.Width = System.Convert.ToInt32(w * 0.08);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "TotalAmount":
                        c.Header.Caption = AppResource.LBL_TOTAL;
                        c.Width = System.Convert.ToInt32(w * 0.14);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "OrderDate":
                        c.Header.Caption = AppResource.ORDERCARD_LBL_ORDERDATE;
                        c.Width = System.Convert.ToInt32(w * 0.13);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Format = "d";
                        c.Hidden = false;
                        break;
                    case "RequiredDate":
                        c.Header.Caption = AppResource.LBL_REQ_DATE;
                        c.Width = System.Convert.ToInt32(w * 0.13);                   
                        c.Format = "d";
                        c.Hidden = false;
                        break;
                    case "LocationType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 30;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["OLOC"];
                        c.Hidden = false;
                        break;
                    case "LocationCode":
                        c.Header.Caption = AppResource.ORDERCARD_LBL_SHIPTO;
                        c.Width = System.Convert.ToInt32(w * 0.16);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.Hidden = false;
                        break;
                    case "ReferenceNumber":
                        c.Header.Caption = AppResource.LBL_ORDER_NO;
                        c.Width = System.Convert.ToInt32(w * 0.16);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        // ClickCellButton sends ReferenceNumber to ShowSource(3), which opens the
                        // order card when ReferenceID is non-zero.
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            l.Bands[0].Columns["SupplierCode"].Header.VisiblePosition = 0;
            l.Bands[0].Columns["SupplierName"].Header.VisiblePosition = 1;
            l.Bands[0].Columns["Accepted"].Header.VisiblePosition = 2;
            l.Bands[0].Columns["CurrencyCode"].Header.VisiblePosition = 3;
            l.Bands[0].Columns["TotalAmount"].Header.VisiblePosition = 4;
            l.Bands[0].Columns["OrderDate"].Header.VisiblePosition = 5;
            l.Bands[0].Columns["RequiredDate"].Header.VisiblePosition = 6;
            l.Bands[0].Columns["LocationType"].Header.VisiblePosition = 7;
            l.Bands[0].Columns["LocationCode"].Header.VisiblePosition = 8;
            l.Bands[0].Columns["ReferenceNumber"].Header.VisiblePosition = 9;

            l.Bands[1].Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            // Band 1 base width is the client width minus 140; with 682 that is 542, so
            // Description gets Convert.ToInt32(178.86) = 179.
            w = this.ultraGrid.ClientSize.Width - 60 - 35 - 45;
            foreach (UltraGridColumn c in l.Bands[1].Columns)
            {
                c.Header.Caption = c.Key;
                switch (c.Key)
                {
                    case "ItemCode":
                        c.Header.Caption = AppResource.FRM_SELECT_CODE;
                        c.Width = System.Convert.ToInt32(w * 0.18);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.CellButtonAppearance.BorderAlpha = Alpha.Transparent;
                        c.Style = ColumnStyle.Button;
                        c.Hidden = false;
                        break;
                    case "ItemType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 35;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["ITEM"];
                        c.Hidden = false;
                        break;
                    // Cases that do not set Hidden, such as Accepted and Description here, keep
                    // the visibility the grid gives them; only the default branch hides a column.
                    case "Accepted":
                        c.Header.Caption = AppResource.QUICKSCAN_BTN_ACCEPT;
                        c.Style = ColumnStyle.CheckBox;
                        c.Width = c.MaxWidth = c.MinWidth = 45;
                        break;
                    case "Description":
                        c.Header.Caption = AppResource.TENDER_COLUMN_DESC;
                        c.Width = System.Convert.ToInt32(w * 0.33);
                        c.MaxLength = 50;
                        break;
                    case "UOMCode":
                        c.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        c.Width = System.Convert.ToInt32(w * 0.07);
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        break;
                    case "ActType":
                        c.Header.Caption = "";
                        c.Width = c.MaxWidth = c.MinWidth = 20;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        c.ValueList = l.ValueLists["EACT"];
                        c.Hidden = false;
                        break;
                    case "Quantity":
                        c.Header.Caption = AppResource.LBL_QUANTITY;
                        c.Width = System.Convert.ToInt32(w * 0.10);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    case "UnitCost":
                        c.Header.Caption = AppResource.COL_CAPTION_COST;
                        c.Width = System.Convert.ToInt32(w * 0.11);
                        c.CellAppearance.TextHAlign = HAlign.Right;

                        break;
                    case "LineDiscRate":
                        c.Header.Caption = AppResource.LBL_DISCOUNT;
                        c.Width = System.Convert.ToInt32(w * 0.08);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.MaskInput = "nn.nn%";
                        c.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        c.PromptChar = ' ';
                        break;
                    case "ExtendedCost":
                        c.Header.Caption = AppResource.LBL_EXTENDED;
                        c.Width = System.Convert.ToInt32(w * 0.13);
                        c.CellAppearance.TextHAlign = HAlign.Right;
                        c.CellActivation = Activation.NoEdit;
                        c.CellAppearance.BackColor = BackColor;
                        break;
                    default:
                        c.Hidden = true;
                        break;
                }
            }
            l.Bands[1].Columns["ItemCode"].Header.VisiblePosition = 0;
            l.Bands[1].Columns["ItemType"].Header.VisiblePosition = 1;
            l.Bands[1].Columns["Accepted"].Header.VisiblePosition = 2;
            l.Bands[1].Columns["Description"].Header.VisiblePosition = 3;
            l.Bands[1].Columns["UOMCode"].Header.VisiblePosition = 4;
            l.Bands[1].Columns["ActType"].Header.VisiblePosition = 5;
            l.Bands[1].Columns["Quantity"].Header.VisiblePosition = 6;
            l.Bands[1].Columns["UnitCost"].Header.VisiblePosition = 7;
            l.Bands[1].Columns["LineDiscRate"].Header.VisiblePosition = 8;
            l.Bands[1].Columns["ExtendedCost"].Header.VisiblePosition = 9;

            l.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Any failure while refreshing the panel and toolbar is ignored, so activating a row shows
        /// no error from this path.
        /// </summary>
        private void ultraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                this.RowActivated(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the active row and its band to the bottom panel and then to UpdateToolbar. band
        /// is 0 for top-level rows and 1 for a row in any other band, which in the two-band layouts
        /// means a child row. blank forces a null row and band 0, which the wizards and
        /// CreateOrders use after their dialogs close.
        /// </summary>
        private void RowActivated(bool blank)
        {
            DataRowView row = null;
            int band = 0;
            if (!blank && this.ultraGrid.ActiveRow != null)
            {
                // ListObject is the bound DataRowView; the as cast leaves row null if the active
                // row is bound to something else.
                row = this.ultraGrid.ActiveRow.ListObject as DataRowView;
                if (this.ultraGrid.ActiveRow.Band != this.ultraGrid.DisplayLayout.Bands[0])
                    band = 1;
            }
            this.pnlExtension.UpdateData(Global.BRule, BO.EditMode, band, row);
            this.UpdateToolbar(BO.EditMode, band, row);
        }

        /// <summary>
        /// Runs when the Accepted header check box, shown only in the entry layout, changes;
        /// nothing happens without an active row. For each top-level row it loads the entry by the
        /// row's ID and calls ToggleAccepted, so each row's own value is flipped rather than set to
        /// the header's new state.
        /// </summary>
        private void UltraGrid_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {


            UltraGridRow cRow = this.ultraGrid.ActiveRow;
            if (cRow == null) return;

            string key = e.Column.Key;
            switch (key)
            {
                case "Accepted":
                    {
                        foreach (UltraGridRow r in this.ultraGrid.Rows)
                        {
                            // The (int) unboxing needs the ID cell to hold an int; any other type
                            // or DBNull throws InvalidCastException.
                            if (this.BO.Entries.Load((int)r.Cells["ID"].Value))
                            {
                                this.BO.Entries.Current.ToggleAccepted();
                            }
                        }
                        return;
                    }
                default:
                    return;
            }


        }

        /// <summary>
        /// Every cell update except on Accepted is cancelled in the grid, and the new value is
        /// handed to the business object through EntryEdit or HeaderEdit instead; such a cell shows
        /// a new value only if the business object changes the bound row. Accepted updates reach
        /// the bound row, and ultraGrid_CellChange does the business-object side.
        /// </summary>
        private void ultraGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key != "Accepted") e.Cancel = true;
                if (e.Cell.Column.Key == "Accepted") return;
                UltraGridRow cRow = this.ultraGrid.ActiveRow;
                if (cRow == null) return;
                // A cleared cell arrives as DBNull and is dropped here, after the cancel above, so
                // clearing a cell leaves its value unchanged.
                if (System.Convert.IsDBNull(e.NewValue)) return;
                int band = cRow.Band == this.ultraGrid.DisplayLayout.Bands[0] ? 0 : 1;
                // Item view forwards only band-1 edits, so band-0 item rows take no edits; Header
                // view sends band 1 to EntryEdit and band 0 to HeaderEdit; any other view is
                // single-band and goes to EntryEdit.
                switch (BO.EditMode)
                {
                    case boReqWkshEditMode.Item:
                        if (band == 1) this.EntryEdit(cRow, e);
                        break;
                    case boReqWkshEditMode.Header:
                        if (band == 1)
                            this.EntryEdit(cRow, e);
                        else
                            this.HeaderEdit(cRow, e);
                        break;
                    default:
                        this.EntryEdit(cRow, e);
                        break;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                // Validation failures from the business object's setters are shown as messages,
                // while a CancellException ends the edit without any message.
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Loads the entry whose ID matches the row and applies the new value through the matching
        /// setter, converting from the grid's object value; if Load returns false the edit is
        /// dropped. A conversion failure, such as text that is not a number for Quantity, throws
        /// and reaches the general handler in the caller.
        /// </summary>
        private void EntryEdit(UltraGridRow cRow, BeforeCellUpdateEventArgs e)
        {
            if (!this.BO.Entries.Load((int)cRow.Cells["ID"].Value)) return;
            switch (e.Cell.Column.Key)
            {
                case "Description":
                    this.BO.Entries.Current.Description = System.Convert.ToString(e.NewValue);
                    break;
                case "Quantity":
                    this.BO.Entries.Current.SetQuantity(System.Convert.ToDouble(e.NewValue));
                    break;
                case "UnitCost":
                    this.BO.Entries.Current.SetUnitCost(System.Convert.ToDecimal(e.NewValue));
                    break;
                case "LineDiscRate":
                    this.BO.Entries.Current.SetLineDiscRate(System.Convert.ToDouble(e.NewValue));
                    break;
                case "Accepted":
                    this.BO.Entries.Current.ToggleAccepted();
                    break;
            }
        }

        /// <summary>
        /// Same pattern for band-0 rows in Header view through BO.Headers; RequiredDate is the only
        /// key handled, and any other key changes nothing.
        /// </summary>
        private void HeaderEdit(UltraGridRow cRow, BeforeCellUpdateEventArgs e)
        {
            if (!this.BO.Headers.Load((int)cRow.Cells["ID"].Value)) return;
            switch (e.Cell.Column.Key)
            {
                case "RequiredDate":
                    this.BO.Headers.Current.SetRequiredDate(System.Convert.ToDateTime(e.NewValue));
                    break;
            }
        }

        /// <summary>
        /// Reacts to the Accepted cell as it is clicked. mode 1 toggles an entry through BO.Entries
        /// and mode 2 a header through BO.Headers; in Header view a band-0 row gives mode 2 and a
        /// child row mode 1, while in Item view a band-0 row leaves mode 0, so neither case below
        /// runs.
        /// </summary>
        private void ultraGrid_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key != "Accepted") return;
                UltraGridRow cRow = this.ultraGrid.ActiveRow;
                if (cRow == null) return;
                int band = cRow.Band == this.ultraGrid.DisplayLayout.Bands[0] ? 0 : 1;
                int mode = 0;
                switch (BO.EditMode)
                {
                    case boReqWkshEditMode.Item:
                        if (band == 1) mode = 1;
                        break;
                    case boReqWkshEditMode.Header:
                        if (band == 1)
                            mode = 1; // entry
                        else
                            mode = 2; // header
                        break;
                    default:
                        mode = 1; // entry
                        break;
                }
                switch (mode)
                {
                    case 1:
                        if (this.BO.Entries.Load((int)cRow.Cells["ID"].Value))
                        {
                            this.BO.Entries.Current.ToggleAccepted();
                        }
                        break;
                    case 2:
                        if (this.BO.Headers.Load((int)cRow.Cells["ID"].Value))
                        {
                            this.BO.Headers.Current.ToggleAccepted();
                        }
                        break;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Maps the button column to a ShowSource code, the same codes the SHOW tools carry in
        /// their Tags: ItemCode 1, SupplierCode 2, ReferenceNumber 3; other columns do nothing
        /// here.
        /// </summary>
        private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                switch (e.Cell.Column.Key)
                {
                    case "ItemCode":
                        this.ShowSource(1);
                        break;
                    case "SupplierCode":
                        this.ShowSource(2);
                        break;
                    case "ReferenceNumber":
                        this.ShowSource(3);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Key handling for the active cell is delegated to GridHelper.
        /// </summary>
        private void ultraGrid_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(this.ultraGrid, e, true);
        }

        /// <summary>
        /// On activation, focus goes to the search box when it is enabled and the grid does not
        /// already have focus, otherwise to the grid; focus failures are ignored.
        /// </summary>
        private void frmReqWksh_Activated(object sender, EventArgs e)
        {
            try
            {
                if (this.txtSearch.Enabled && !this.ultraGrid.Focused)
                    this.txtSearch.Select();
                else
                    this.ultraGrid.Focus();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Each edit of the search box sets _searchMode before searching, so the position change
        /// caused by activating the found row does not clear the box through UpdateSearchText. A
        /// negative index from GridHelper.FindText leaves the active row where it is, and search
        /// errors are ignored. The flag is cleared only once the text is empty, so later sorting or
        /// navigation keeps the text until the user clears it.
        /// </summary>
        private void txtSearch_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    _searchMode = true;
                    int index = GridHelper.FindText(this.ultraGrid, CM, this.txtSearch.Text);
                    if (index >= 0)
                        GridHelper.ActivateGridRow(this.ultraGrid, index, true);
                }
                catch
                {
                }
            }
            finally
            {
                if (this.txtSearch.Text == string.Empty) _searchMode = false;
            }
        }

        /// <summary>
        /// True from the first search keystroke until the box is emptied; while true,
        /// UpdateSearchText leaves the search text alone.
        /// </summary>
        private bool _searchMode = false;

        /// <summary>
        /// After a header sort, the grid and CM go to GridHelper.ApplySort, and the search text is
        /// cleared unless a search is in progress.
        /// </summary>
        private void ultraGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            try
            {
                GridHelper.ApplySort(this.ultraGrid, CM);
                UpdateSearchText();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Raised for position changes on any of the three watched tables; it clears the search
        /// text when the user moves by means other than searching.
        /// </summary>
        private void CM_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateSearchText();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Clearing the text raises txtSearch_ValueChanged with an empty string, whose finally
        /// block keeps _searchMode false.
        /// </summary>
        private void UpdateSearchText()
        {
            if (!_searchMode)
            {
                if (this.txtSearch.Text != string.Empty) this.txtSearch.Text = string.Empty;
            }
        }

        #endregion

        #region Ultratoolbar Events

        /// <summary>
        /// Dispatches ribbon commands by tool key; CancellException ends a command quietly,
        /// ValidationException shows its message, and other errors go to HandleError.
        /// </summary>
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                string tool = e.Tool.Key;
                switch (tool)
                {
                    case "INIT":
                        // INIT reopens the kind of wizard that ran last, as recorded in blnUD.
                        if (!blnUD)
                        {
                            OpenWiz();
                        }
                        else
                        {
                            OpenWizUD();
                        }
                        break;
                    case "Delete":
                        // Removes the selected rows without the grid's confirmation prompt and
                        // repaints; with no selection nothing happens.
                        if (ultraGrid.Selected.Rows.Count > 0)
                        {
                            this.ultraGrid.DeleteSelectedRows(false);
                            ultraGrid.Refresh();
                        }
                        break;
                    case "COMMIT":
                        // UpdateData commits any cell still in edit mode, such as an Accepted
                        // check box, before the order-creation job reads the business object.
                        this.ultraGrid.UpdateData();
                        CreateOrders();
                        break;
                    case "SHOW1":
                    case "SHOW2":
                    case "SHOW3":
                        // The Tag holds 1, 2 or 3, set in InitializeComponent, which ShowSource
                        // maps to the item, supplier and order cards.
                        this.ShowSource(System.Convert.ToInt32(e.Tool.SharedProps.Tag));
                        break;
                    case "ExpandAll":
                        // Expand and collapse include all descendant rows and are skipped on an
                        // empty grid.
                        if (this.ultraGrid.Rows.Count > 0) this.ultraGrid.Rows.ExpandAll(true);
                        break;
                    case "CollapseAll":
                        if (this.ultraGrid.Rows.Count > 0) this.ultraGrid.Rows.CollapseAll(true);
                        break;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Only the VIEW combo is handled: choosing a view rebinds the grid through SetViewMode,
        /// which also resets the panel and toolbar.
        /// </summary>
        private void ultraTB_ToolValueChanged(object sender, ToolEventArgs e)
        {
            try
            {
                string key = e.Tool.Key;
                switch (key)
                {
                    case "VIEW":
                        this.SetViewMode((boReqWkshEditMode)cbViewTool.Value);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }


        #endregion

        #region Action Methods

        /// <summary>
        /// Shows frmReqOpenUD modally with the business object and order type and records it as the
        /// wizard INIT reopens. Row synchronisation is suspended while the dialog may change the
        /// bound data; the finally block clears the panel and toolbar with a blank row, notifies
        /// status and resumes synchronisation even if the dialog throws. Returns true unless the
        /// dialog closed with Cancel.
        /// </summary>
        public bool OpenWizUD()
        {
            bool flag = false;
            blnUD = true;
            try
            {
                this.ultraGrid.SuspendRowSynchronization();
                using (frmReqOpenUD wiz = new frmReqOpenUD(BO, this.Otype))
                {
                    flag = wiz.ShowDialog() != DialogResult.Cancel;
                }
            }
            finally
            {
                this.RowActivated(true);
                NotifyStatus();
                this.ultraGrid.ResumeRowSynchronization();
            }
            return flag;
        }

        /// <summary>
        /// Same sequence as OpenWizUD with frmReqOpen; clearing blnUD makes INIT reopen this
        /// wizard.
        /// </summary>
        public bool OpenWiz()
        {
            bool flag = false;
            blnUD = false;
            try
            {
                this.ultraGrid.SuspendRowSynchronization();
                using (frmReqOpen wiz = new frmReqOpen(BO, this.Otype))
                {
                    flag = wiz.ShowDialog() != DialogResult.Cancel;
                }
            }
            finally
            {
                this.RowActivated(true);
                NotifyStatus();
                this.ultraGrid.ResumeRowSynchronization();
            }
            return flag;
        }

        /// <summary>
        /// Creates a job from the worksheet through Global.BRule.JobMngt and runs it under
        /// frmProgress, whose question text depends on Otype. The created count is read only when
        /// the dialog was not cancelled, and a summary appears only for a non-zero count; for
        /// example a count of 3 is formatted into MSG_ORDERS_CREATED. The panel, toolbar and row
        /// synchronisation are reset in a finally block, as after the wizards.
        /// </summary>
        private void CreateOrders()
        {
            string msg = "";
            if (this.Otype == PurchaseOrderType.PurchaseOrder)
                msg = AppResource.LBL_CREATE_PURCHASE_ORDERS + "?";
            else
                msg = AppResource.LBL_CREATE_TRANSFERIN_ORDERS + "?";
            int counter = 0;
            try
            {
                this.ultraGrid.SuspendRowSynchronization();
                joReqWksh job = Global.BRule.JobMngt.CreateReqWksh(BO);
                using (frmProgress progress = new frmProgress(job, msg, AppResource.LBL_UPDATING, this.Otype))
                {
                    if (progress.ShowDialog() != DialogResult.Cancel) counter = progress.Counter;
                }
            }
            finally
            {
                this.RowActivated(true);
                NotifyStatus();
                this.ultraGrid.ResumeRowSynchronization();
            }

            if (counter != 0) MessageBox.Show(string.Format(AppResource.MSG_ORDERS_CREATED, counter), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens a card for the active row: 1 the item by ItemID, 2 the supplier by SupplierID, 3
        /// the order by ReferenceID. The item card is refused for band-0 rows in Header view and
        /// the supplier and order cards for band-0 rows in Item view, matching UpdateToolbar; a
        /// zero ID, no active row or a row that is not a DataRowView opens nothing.
        /// </summary>
        private void ShowSource(int source)
        {
            if (this.ultraGrid.ActiveRow == null) return;
            DataRowView row = this.ultraGrid.ActiveRow.ListObject as DataRowView;
            if (row == null) return;
            int band = this.ultraGrid.ActiveRow.Band == this.ultraGrid.DisplayLayout.Bands[0] ? 0 : 1;
            int id;
            switch (source)
            {
                case 1:
                    if (this.BO.EditMode != boReqWkshEditMode.Header || band != 0)
                    {
                        id = System.Convert.ToInt32(row["ItemID"]);
                        if (id != 0) Global.FormCard.Item(id);
                    }
                    break;
                case 2:
                    if (this.BO.EditMode != boReqWkshEditMode.Item || band != 0)
                    {
                        id = System.Convert.ToInt32(row["SupplierID"]);
                        if (id != 0) Global.FormCard.Supplier(id);
                    }
                    break;
                case 3:
                    if (this.BO.EditMode != boReqWkshEditMode.Item || band != 0)
                    {
                        id = System.Convert.ToInt32(row["ReferenceID"]);
                        if (id != 0) Global.FormCard.Order(id);
                    }
                    break;
            }
        }

        #endregion

        #region Normal Form Event Handlers

        /// <summary>
        /// Translates the form's texts through the session once it loads, after the constructor has
        /// set the run-time captions and title.
        /// </summary>
        private void frmReqWksh_Load(object sender, EventArgs e)
        {
            ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
        }

        #endregion
        #region IMDIChild Members

        /// <summary>
        /// When the MDI parent activates this child, NotifyStatus lets the parent re-read the
        /// control state.
        /// </summary>
        public virtual void ActivateChild()
        {
            NotifyStatus();
        }

        #endregion

        #region IParentForm Members

        public virtual void FormMessageReceived(object sender, FormMessageEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Forwards a message to the MDI parent with this form as sender; nothing is sent when the
        /// form has no parent or the parent is not a frmBaseMDI.
        /// </summary>
        public void SendFormMessage(FormMessageEventArgs e)
        {
            frmBaseMDI pForm = this.MdiParent as frmBaseMDI;
            if (pForm != null) pForm.SendFormMessage(this, e);
        }
    }
}
