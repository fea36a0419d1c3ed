/*
 * A three-step wizard that builds a list of items and prints shelf or product labels for them.
 * Step 0 picks how items are found: by item type, a single item, department and category,
 * supplier, order or receipt, or a saved filter. Step 1 runs the matching SQL into a selection
 * grid and lets the user move rows into a print list, each with its own label count. Step 2 lists
 * .rst layouts from a folder and prints or previews the chosen one. m_intStepMo holds the current
 * step, and ManageTabs shows its panel. One SqlConnection opened in CreateReportTable carries
 * every query and the session temp table #POPLabel, into which ShowReport writes one row per label
 * copy before joining it to item data for the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Collections;
using System.IO;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Admin.Core.Helpers;
using MELDADEX.POP;
using MELDADEX.POP.RP;
using Infragistics.Win;
using System.Reflection;
using MELDADEX.APP.BO;
using MELDADEX.RV.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Core.Shared.Contracts;
using System.Drawing.Printing;
using PerpetuumSoft.Reporting;
using BarCodeType = PerpetuumSoft.Framework.Drawing.BarCodeType;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmWizard : Form
    {

        #region varibales
        /// <summary>
        /// Filter state returned by the ItemMulti lookup in cmbFilter_EditorButtonClick; it is
        /// handed back into the next lookup call and is not read anywhere else.
        /// </summary>
        private object _userFilters = null;

        /// <summary>
        /// Set by the second constructor. Only element 0 is ever read, cast to borRmsItem, and only
        /// while filterExpression is non-null.
        /// </summary>
        object[] items_Expr = null;

        #region DataTables
        /// <summary>
        /// Backing table for the selection grid; FillItemsToSelect replaces it with the table its
        /// query returns.
        /// </summary>
        DataTable dtSelectItem;
        /// <summary>
        /// Print list bound to grdShowLblItems; AddToGrid appends to it, and ShowReport reads the
        /// rows back through the grid.
        /// </summary>
        DataTable dtShowItem;
        /// <summary>
        /// Label names and full .rst paths that TraverseFolder adds; the grid shows the name and
        /// hides the path.
        /// </summary>
        DataTable dtLabelPath;
        #endregion


        #region OnQuickScan
        /// <summary>
        /// Opened once in CreateReportTable and kept open, because the #POPLabel temp table exists
        /// only inside this connection's SQL Server session.
        /// </summary>
        SqlConnection cn;
        /// <summary>
        /// Empty until CreateReportTable sets it to "#POPLabel". Until then the delete in
        /// CreateTempReportTable fails and returns false.
        /// </summary>
        string strTempTableName = "";
        #endregion

        // wizard step value
        int m_intStepMo = 0;

        // department 
        int m_intDeptId = 0;
        /// <summary>
        /// Last chosen department code, used to seed the next department lookup; m_intDeptId goes
        /// into the departmentid condition in FillItemsToSelect.
        /// </summary>
        string m_strDeptCode = "";

        // category
        int m_intCatId = 0;
        /// <summary>
        /// Last chosen category code, used to seed the next category lookup; m_intCatId goes into
        /// the categoryid condition.
        /// </summary>
        string m_strCatCode = "";

        /// <summary>
        /// Passed to the ItemMulti lookup as a collection argument; nothing else here reads or
        /// writes it.
        /// </summary>
        ArrayList objArray = new ArrayList();

        /// <summary>
        /// Keys of rows already in the print list, each made of the item id text followed by its
        /// description: id 42 with description "Blue Mug" gives "42Blue Mug". AddToGrid checks it
        /// to block duplicates, the remove buttons take keys out, and step 0 clears it.
        /// </summary>
        ArrayList objItemArray = new ArrayList();

        /// <summary>
        /// True only while cmdAddAllLbl_Click loops. During that loop AddToGrid counts duplicates
        /// instead of warning once per row.
        /// </summary>
        bool blnAddAll = false;

        /// <summary>
        /// Number of duplicates skipped in the current Add All run; reset to 0 at the start of each
        /// run.
        /// </summary>
        int intDupCnt = 0;
        /// <summary>
        /// Receipt id chosen when the order type is Delivery Note (index 3), otherwise 0. It
        /// narrows the order query and is placed into the Pod_receipt join of the report query.
        /// </summary>
        int intReceiptId = 0;

        #region transaction
        /// <summary>
        /// Step numbers stored in m_intStepMo. ManageTabs switches on the raw numbers 0, 1 and 2,
        /// so these values must stay as they are.
        /// </summary>
        enum enSteps : int
        {
            /// <summary>
            /// Choose how items are selected (grpStart).
            /// </summary>
            SelectFilter = 0,
            /// <summary>
            /// Fill the selection grid and build the print list (grpSelect).
            /// </summary>
            SelectItem = 1,
            /// <summary>
            /// Choose the label layout and print (grpSelectLabel).
            /// </summary>
            SelectLabel = 2
        }

        #endregion 

        /// <summary>
        /// Never assigned after this, so it stays true and ShowReport always takes the
        /// frmReportManual or direct-print branch; the frmReport branch needs it false.
        /// </summary>
        bool ManaualRender = true;
        #endregion

        #region grid index

        /// <summary>
        /// Column positions shared by the selection table, the print table and the SQL select
        /// lists. All three list the same 13 fields in this order, so index i names the same field
        /// in each.
        /// </summary>
        const int keyId = 0;
        const int keyItemLookupCode = 1;
        const int keyDescription = 2;
        const int keyitemtypet = 3;
        /// <summary>
        /// Stock on hand; UpdateQuantity(4) copies it into the print quantity.
        /// </summary>
        const int keyQuantity = 4;
        /// <summary>
        /// Ordered quantity; UpdateQuantity(5) copies it.
        /// </summary>
        const int keyQtyOrder = 5;
        /// <summary>
        /// Received quantity; UpdateQuantity(6) copies it.
        /// </summary>
        const int keyQtyReceived = 6;
        const int keyPrice = 7;
        /// <summary>
        /// Number of labels to print for the row; ShowReport inserts that many temp rows.
        /// </summary>
        const int keyQtyPrint = 8;
        /// <summary>
        /// ItemClassComponent id for the row, or 0; the report query joins on it.
        /// </summary>
        const int keyItemClassId = 9;
        const int keySerailId = 10;
        const int keySerailInfo = 11;
        /// <summary>
        /// Last of the 13 positions; the copy loops run for i from 0 to 12.
        /// </summary>
        const int SerialNumberCount = 12;
        #endregion

        #region constructor
        /// <summary>
        /// Designer container holding imgList, reportManager1, fileReportSlot1 and the tooltip
        /// manager; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the control tree, then the empty table schemas, then the layout handlers, then
        /// localized captions. The handlers must be attached before any DataSource is set, because
        /// binding is what raises InitializeLayout.
        /// </summary>
        public frmWizard()
        {
            InitializeComponent();

            // Only the column schemas are created here. The grids are bound later, in
            // ShowLblItems, FillItemsToSelect, AddToGrid and TraverseFolder.
            dtSelectItem = FillSelectItemGrid();
            dtShowItem = FillShowItemGrid();
            dtLabelPath = FillLabelPathGrid();

            

            // Each handler runs whenever its grid gets a new DataSource. It hides the helper
            // columns and refreshes the entry-count labels.
            grdSelLblItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdSelLblItems_InitializeLayout);
            grdShowLblItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdShowLblItems_InitializeLayout);

            grdLabelPath.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdLabelPath_InitializeLayout);
            // Overwrites the designer's fixed English captions with resource strings.
            AssignLabel();
        }

        #endregion

        /// <summary>
        /// When non-null, the form works on the single item passed to the constructor. Load jumps
        /// to step 1 with that item already in the print list, AddtoFlexSelLblItems copies from the
        /// item instead of the grid, and AddtoFlexSelLblItemsTwo takes its serial count. Only its
        /// null state is tested. cmdNext sets it to null once the user picks a different selection.
        /// </summary>
        public Dictionary<string, string> filterExpression { get; set; }


        #region Assign Label

        /// <summary>
        /// Sets localized captions for step 0, step 1 and the navigation buttons. The step 2
        /// captions and the window title are set in frmWizard_Load instead.
        /// </summary>
        private void AssignLabel()
        {
            ultraGroupBox1.Text = MELDADEX.APP.Resources.AppResource.LBL_ITEM_SELECTION + ":";
            optItemType.Text = MELDADEX.APP.Resources.AppResource.LBL_WIZ_PRINT_LABEL;
            chkStdItem.Text = MELDADEX.APP.Resources.AppResource.CHK_WIZ_STANDARD_ITEMS;
            chkMatrixItem.Text = MELDADEX.APP.Resources.AppResource.CHK_MATRIX_ITEMS;
            chkLotItem.Text = MELDADEX.APP.Resources.AppResource.CHK_LOT_MAT_ITEMS;
            chkAssemblyItem.Text = MELDADEX.APP.Resources.AppResource.CHK_ASSEMBLY_ITEMS;
            optItem.Text = MELDADEX.APP.Resources.AppResource.OPT_PRINT_LABEL_FOR_SPECIFIC_ITEM + ":";
            optDeptCat.Text = MELDADEX.APP.Resources.AppResource.OPT_ITEMS_BELONG_DEPT_CAT + ":";
            optSupp.Text = MELDADEX.APP.Resources.AppResource.OPT_PRINT_LABEL_ITEMS_SUPP + ":";
            optOrder.Text = MELDADEX.APP.Resources.AppResource.OPT_ORDER + ":";
            optFilter.Text = MELDADEX.APP.Resources.AppResource.OPT_FILTER + ":";
            ultraGroupBox2.Text = MELDADEX.APP.Resources.AppResource.GRP_SELECTION_OPT;
            chklItemDuplicate.Text = MELDADEX.APP.Resources.AppResource.CHK_ALLOW_ITEM_DUPLICATE;
            ultraLabel1.Text = MELDADEX.APP.Resources.AppResource.LBL_COPYOF_SINGLE_ITEM;
            chkSerialDetail.Text = MELDADEX.APP.Resources.AppResource.CHK_SERIAL_NO;
            ultraLabel2.Text = MELDADEX.APP.Resources.AppResource.LBL_SERIAL_ITEM;
            cmdHelp.Text = MELDADEX.APP.Resources.AppResource.CMD_HELP;
            OptPrintPreview.Text = MELDADEX.APP.Resources.AppResource.OPT_PRINT_PREVIEW;
            OptPrint.Text = MELDADEX.APP.Resources.AppResource.OPT_DIRECT_PRINT;
            cmdBack.Text = MELDADEX.APP.Resources.AppResource.LBL_BACK;
            cmdNext.Text = MELDADEX.APP.Resources.AppResource.LBL_NEXT;
            cmdClose.Text = MELDADEX.APP.Resources.AppResource.CMD_CLOSE;


            cmdSetQuantity.Text = MELDADEX.APP.Resources.AppResource.BTN_SET_QTY;
            optFixedQty.Text = MELDADEX.APP.Resources.AppResource.OPT_FIXED_QTY;
            optStock.Text = MELDADEX.APP.Resources.AppResource.OPT_STOCK_ON_HAND;
            optQtyOrdered.Text = MELDADEX.APP.Resources.AppResource.OPT_QTY_ORDER;
            optQTD.Text = MELDADEX.APP.Resources.AppResource.OPT_ISSUE_RECEIVED_DATE;
            optReceivedRecent.Text = MELDADEX.APP.Resources.AppResource.OPT_RECV_RECENT;
            cmdPreview.Text = MELDADEX.APP.Resources.AppResource.LBL_PREVIEW;
            lblSeletionList1.Text = MELDADEX.APP.Resources.AppResource.LBL_SELECTION_LIST;
            label1.Text = MELDADEX.APP.Resources.AppResource.LBL_PRINT_LIST;
            // "Add All" is built from two resource strings joined by a space.
            cmdAddAllLbl.Text = MELDADEX.APP.Resources.AppResource.MNU_REC_ADD + " " + MELDADEX.APP.Resources.AppResource.CMD_ALL;
            cmdAddLbl.Text = MELDADEX.APP.Resources.AppResource.MNU_REC_ADD;
            cmdRemoveLbl.Text = MELDADEX.APP.Resources.AppResource.TXT_ACTION_REMOVE;
            cmdRemoveAllLbl.Text = MELDADEX.APP.Resources.AppResource.CMD_REMOVE_ALL;
            groupBox1.Text = MELDADEX.APP.Resources.AppResource.GRP_NUM_OF_LABEL_PER_ITEM;
            cmdItemScan.Text = MELDADEX.APP.Resources.AppResource.CMD_QUICK_SCAN;

            // optOrder has AutoEllipsis set, so a long caption can be cut off; the tooltip shows
            // the full text.
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
            toolTipInfo.ToolTipText = MELDADEX.APP.Resources.AppResource.OPT_ORDER + ":";
            this.ultraToolTipManager1.SetUltraToolTip(this.optOrder, toolTipInfo);

        }


        #endregion

        /// <summary>
        /// Chains to the parameterless constructor first, so the tables and handlers exist. The
        /// argument must be an object[] or the cast throws; the caller must also set
        /// filterExpression for element 0 to be used.
        /// </summary>
        public frmWizard(object itemsExpr)
            : this()
        {
            items_Expr = (object[])itemsExpr;
        }

        #region selection label

        #region setup grid

        /// <summary>
        /// Shows only the label name. Path stays hidden but is still read as cell 1 by
        /// TraverseFolder, ChangeParamaters and ShowReport.
        /// </summary>
        private void grdLabelPath_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key.ToLower())
                {
                    case "label":
                         col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_LABEL;
                        col.CellActivation = Activation.NoEdit;                       
                         // The starting width is 35 percent of the print-list grid's width, which
                         // ResizeAllColumns then rescales to fill this grid.
                         col.Width = Convert.ToInt32(grdShowLblItems.Width * 0.35);
                         break;
                    case "path":
                         col.Hidden = true;
                         break;
                    
                }

            }
        }

        /// <summary>
        /// Shows three columns: lookup code and description as read-only grey cells, and the label
        /// quantity as the only editable cell. Clicking a cell enters edit mode and clicking a
        /// header sorts.
        /// </summary>
        private void grdShowLblItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.CellMultiLine = DefaultableBoolean.True;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.CellClickAction = CellClickAction.Edit;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key.ToLower())
                {

                    case "keyitemlookupcode":
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC;
                        col.CellActivation = Activation.NoEdit;
                        col.Width = Convert.ToInt32(grdShowLblItems.Width * 0.35);
                        col.CellAppearance.TextHAlign = HAlign.Left;
                        col.CellAppearance.BackColor = Color.LightGray;
                        break;

                    case "keydescription":
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
                        col.CellActivation = Activation.NoEdit;
                        col.Width = Convert.ToInt32(grdShowLblItems.Width * 0.55);
                        col.CellAppearance.TextHAlign = HAlign.Left;
                        col.CellAppearance.BackColor = Color.LightGray;
                        break;

                    case "keyqtyprint":
                        col.CellActivation = Activation.AllowEdit;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY;
                        col.Width = Convert.ToInt32(grdShowLblItems.Width * 0.35);
                        col.CellAppearance.TextHAlign = HAlign.Left;
                        col.Format = "C";
                        col.Style = ColumnStyle.Double;

                        break;

                    default:
                        col.Hidden = true;
                        break;
                }

            }
            // InitializeLayout runs on every rebinding, and AddToGrid rebinds after each added
            // row, so the count label stays current on adds. cmdRemoveLbl updates it itself
            // because deleting does not rebind.
            lblPrintListCount.Text = string.Format("{0} Entries", grdShowLblItems.Rows.Count);

        }

        /// <summary>
        /// Shows only lookup code (45 percent) and description (55 percent); all other query
        /// columns stay hidden but are still copied by index when a row is added.
        /// </summary>
        private void grdSelLblItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;


            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key.ToLower())
                {
                    case "itemlookupcode":
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.ITEM_COLCAP_ITEMLC;
                        col.CellActivation = Activation.NoEdit;
                        col.Width = Convert.ToInt32(grdSelLblItems.Width * 0.45);
                        col.CellAppearance.TextHAlign = HAlign.Left;
                        col.CellAppearance.BackColor = Color.LightGray;
                        break;

                    case "description":
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
                        col.CellActivation = Activation.NoEdit;
                        col.Width = Convert.ToInt32(grdSelLblItems.Width * 0.55);
                        col.CellAppearance.TextHAlign = HAlign.Left;
                        col.CellAppearance.BackColor = Color.LightGray;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }

            }
            // Refreshed each time FillItemsToSelect or ShowLblItems binds a table.
            lblSelectionListCount.Text =  string.Format(@"{0} Entries",grdSelLblItems.Rows.Count);

        }

        #endregion

        #region grid fill
        /// <summary>
        /// Placeholder schema in key order. Once FillItemsToSelect runs, the grid shows the
        /// dataset's own table, whose unnamed 0 columns get default names such as Column1. The
        /// layout switch only needs ItemLookupCode and Description, which both schemas share.
        /// </summary>
        DataTable FillSelectItemGrid()
        {

            DataTable dt = new DataTable();

            // select Item
            dt.Columns.Add("id", typeof(string));
            dt.Columns.Add("ItemLookupCode", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("itemtype", typeof(short));
            dt.Columns.Add("quantity", typeof(double));
            dt.Columns.Add("Column1", typeof(string));
            dt.Columns.Add("Column2", typeof(string));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("QtyPrint", typeof(string));
            dt.Columns.Add("ItemClassId", typeof(string));
            dt.Columns.Add("SerailId", typeof(string));
            dt.Columns.Add("SerailInfo", typeof(string));
            dt.Columns.Add("SerialNumberCount", typeof(int));

            return dt;
        }

        /// <summary>
        /// Two columns: Label is the file name without ".rst", Path is the full file path.
        /// </summary>
        DataTable FillLabelPathGrid()
        {

            DataTable dt = new DataTable();

            dt.Columns.Add("Label", typeof(string));
            dt.Columns.Add("Path", typeof(string));

            return dt;
        }
        
        DataTable FillShowItemGrid()
        {

            DataTable dt = new DataTable();

            dt.Columns.Add("keyId", typeof(int));
            dt.Columns.Add("keyItemLookupCode", typeof(string));
            dt.Columns.Add("keyDescription", typeof(string));
            dt.Columns.Add("keyitemtype", typeof(short));
            dt.Columns.Add("keyQuantity", typeof(double));

            dt.Columns.Add("keyQtyOrder", typeof(string));
            dt.Columns.Add("keyQtyReceived", typeof(string));

            dt.Columns.Add("keyPrice", typeof(decimal));
            dt.Columns.Add("keyQtyPrint", typeof(string));
            dt.Columns.Add("keyItemClassId", typeof(string));
            dt.Columns.Add("keySerailId", typeof(string));
            dt.Columns.Add("keySerailInfo", typeof(string));
            dt.Columns.Add("SerialNumberCount", typeof(int));
            return dt;

        }
        #endregion

        #endregion

        #region Controls handler

        /// <summary>
        /// Disables every input in step 0, then enables only those under the checked radio button.
        /// Each radio's CheckedChanged fires for both the button being checked and the one being
        /// unchecked, so this runs twice per switch with the same result. Disabled checkboxes keep
        /// their checked state.
        /// </summary>
        private void EnableDisableControls()
        {

            this.chkStdItem.Enabled = false;
            this.chkAssemblyItem.Enabled = false;
            this.chkLotItem.Enabled = false;
            this.chkMatrixItem.Enabled = false;

            this.cmbItem.Enabled = false;

            this.cmbDeptCat.Enabled = false;

            this.cmbSupp.Enabled = false;

            this.cmbOrderType.Enabled = false;
            this.cmbOrder.Enabled = false;

            this.cmbFilter.Enabled = false;
          

            if (this.optItemType.Checked)
            {
                this.chkStdItem.Enabled = true;
                this.chkAssemblyItem.Enabled = true;
                this.chkLotItem.Enabled = true;
                chkMatrixItem.Enabled = true;

            }
            else if (this.optItem.Checked)
                this.cmbItem.Enabled = true;
            else if (this.optDeptCat.Checked)
                this.cmbDeptCat.Enabled = true;
            else if (this.optSupp.Checked)
                this.cmbSupp.Enabled = true;
            else if (this.optOrder.Checked)
            {
                
                // Order type and order lookup are enabled together, because the lookup dialog
                // depends on the chosen type.
                this.cmbOrderType.Enabled = true;
                this.cmbOrder.Enabled = true;
            }
            else if (this.optFilter.Checked)
            {
                this.cmbFilter.Enabled = true;
            }

         }


       
        private void optItemType_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        private void optItem_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        private void optDeptCat_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        private void optSupp_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        private void optOrder_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        private void optFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }
        #endregion

        #region From load

        /// <summary>
        /// LoadForm must run first, so that the connection and temp table exist before any query.
        /// In filterExpression mode the wizard skips step 0. The handed-in item is then put into
        /// cmbItem with its Tag set, so Back followed by Next with the single-item option still
        /// sees a valid item.
        /// </summary>
        private void frmWizard_Load(object sender, System.EventArgs e)
        {

            LoadForm();
            this.objItemArray.Clear();


            grpSelectLabel.Text = MELDADEX.APP.Resources.AppResource.CMD_SELECT + MELDADEX.APP.Resources.AppResource.LBL_LABEL_FORMAT;

            label7.Text = MELDADEX.APP.Resources.AppResource.LBL_COL_COUNT;
            label5.Text = MELDADEX.APP.Resources.AppResource.LBL_NO_OF_ROWS;
            ultraLabel4.Text = MELDADEX.APP.Resources.AppResource.LBL_LABEL_FORMAT;

            this.Text =  MELDADEX.APP.Resources.AppResource.LBL_PRINT_LABEL_WIZ;



            if (filterExpression != null)
            {
                // ShowLblItems moves to step 1 and binds the empty tables. AddtoFlexSelLblItems(0)
                // then takes its filterExpression branch, so it reads items_Expr[0] and not grid
                // row 0.
                ShowLblItems();
                AddtoFlexSelLblItems(0);
                borRmsItem pSource1 = (borRmsItem)items_Expr[0];
                cmbItem.Text = pSource1.ItemLookupCode;
                cmbItem.Tag = pSource1.ID;

            }



        }


        #region from load method



        /// <summary>
        /// Moves to step 1 and binds the current tables. It defaults to a fixed quantity of 1 label
        /// and disables Add, since the selection grid has no rows in this mode.
        /// </summary>
        private void ShowLblItems()
        {
            m_intStepMo = System.Convert.ToInt32(enSteps.SelectItem);
            ManageTabs();

            grdSelLblItems.DataSource = dtSelectItem;
            grdShowLblItems.DataSource = dtShowItem;

            optFixedQty.Checked = true;
            txtFixedQty.Value = "1";

            cmdAddLbl.Enabled = false;
            cmdAddAllLbl.Enabled = false;
        }


        /// <summary>
        /// Sets the step 0 defaults: single-item selection and order type Purchase Order. It then
        /// opens the connection and creates #POPLabel; each call replaces cn with a newly opened
        /// connection.
        /// </summary>
        public void LoadForm()
        {
            optItem.Checked = true;
            // Setting the index raises cmbOrderType_SelectedIndexChanged, which clears cmbOrder's
            // text.
            cmbOrderType.SelectedIndex = 0;

            EnableDisableControls();
            grpStart.BringToFront();
            CreateReportTable();
        }

        #region non implement search button
        /// <summary>
        /// Opens the item lookup seeded with the current text. On success the code goes to Text and
        /// the id to Tag. cmdNext requires Tag to be non-zero, and FillItemsToSelect uses it in the
        /// id condition. A cancel exception is ignored and leaves both unchanged.
        /// </summary>
        private void cmbItem_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                recLookup objRow = new recLookup();
                DateTime now = System.DateTime.Now;
                objRow.Code = cmbItem.Text;

                if (MELDADEX.POP.Global.FormApp.LookupRMSItem(objRow, now, null))
                {
                    this.cmbItem.Text = objRow.Code;
                    this.cmbItem.Tag = objRow.ID;
                }
            }
            catch (CancellException)
            { }
            catch (ValidationException verr)
            {

                GlobalRMS.HandleValidation(verr.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }
            // assign value
            this.cmbItem.Focus();
        }

        /// <summary>
        /// Runs two lookups in sequence: a department, then a category limited to that department.
        /// If the category lookup returns false, the text shows only the department and m_intCatId
        /// keeps its earlier value, which FillItemsToSelect still uses.
        /// </summary>
        private void cmbDeptCat_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                recLookup pSource = new recLookup();

                pSource.Code = this.m_strDeptCode;


                if (MELDADEX.POP.Global.LookupApp.Department(pSource, DateTime.MinValue))
                {
                    // The display text is "( code ) name"; a successful category lookup appends
                    // its own "( code ) name" to it.
                    this.cmbDeptCat.Text = "( " + pSource.Code + " ) " + pSource.Name;
                    this.m_intDeptId = pSource.ID;
                    this.m_strDeptCode = pSource.Code;


                    recLookup pSource1 = new recLookup();

                    pSource1.Code = this.m_strCatCode;


                    if (MELDADEX.POP.Global.LookupApp.Category(pSource1, System.DateTime.Now, m_intDeptId))
                    {
                        this.cmbDeptCat.Text = this.cmbDeptCat.Text + "( " + pSource1.Code + " ) " + pSource1.Name;
                        this.m_intCatId = pSource1.ID;
                        this.m_strCatCode = pSource1.Code;
                    }
                }
            }


            catch (CancellException)
            { }
            catch (ValidationException ex)
            {

                GlobalRMS.HandleValidation(ex.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }
            // assign value
            this.cmbDeptCat.Focus();
            
        }

        /// <summary>
        /// Supplier lookup seeded from cmbItem's text. The chosen id goes to cmbSupp.Tag, which the
        /// designer starts at "0" and FillItemsToSelect concatenates into its supplier query.
        /// </summary>
        private void cmbSupp_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                recLookup objRow = new recLookup();
                objRow.Code = this.cmbItem.Text;

                if (MELDADEX.POP.Global.LookupApp.Supplier(objRow, System.DateTime.Now))
                {
                    cmbSupp.Text = objRow.Code;
                    cmbSupp.Tag = objRow.ID;
                }

            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {

                GlobalRMS.HandleValidation(ex.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }
            // assign value
            this.cmbSupp.Focus();
        }

        /// <summary>
        /// Tag and intReceiptId are reset first, so if the lookup throws, Tag stays 0 and cmdNext
        /// refuses to continue without an order. Delivery Note (index 3) opens the receipt list;
        /// the other three types open the order list filtered by PurchaseOrderType.
        /// </summary>
        private void cmbOrder_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            cmbOrder.Tag = 0;
            intReceiptId = 0;

            try
            {
                MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType oType = new MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType();
                // Maps combo positions 0 to 2 to order types. Position 3 maps to none and keeps
                // the default-constructed value, which only the receipt branch follows.
                switch (cmbOrderType.SelectedIndex)
                {
                    case 0:
                        oType = MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.PurchaseOrder;
                        break;
                    case 1:
                        oType = MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn;
                        break;
                    case 2:
                        oType = MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut;
                        break;
                    case 3:
                        break;
                }
                // Receipt path: the receipt's code, id and Tag are copied whether or not the
                // dialog was confirmed. objRow.Tag becomes intReceiptId, and Convert.ToInt32 turns
                // null into 0.
                if (cmbOrderType.SelectedIndex == 3)
                {
                    recLookup objRow = new recLookup();
                    objRow.Code = cmbOrder.Text;

                    MELDADEX.POP.frmReceiptListNew dlgLookup = new MELDADEX.POP.frmReceiptListNew();

                    if (dlgLookup.Initialize(GlobalRMS.TableSchema["receiptentry"], true))
                    {
                        if (dlgLookup.Open(System.DateTime.MinValue))
                        {
                            dlgLookup.ShowDialog();

                            if (dlgLookup.DialogResult == DialogResult.OK)
                            {
                                dlgLookup.GetRow(objRow);

                            }

                        }
                    }
                    cmbOrder.Text = objRow.Code;
                    cmbOrder.Tag = objRow.ID;
                    intReceiptId = System.Convert.ToInt32(objRow.Tag);
                }
                else
                {


                    recLookup objRow = new recLookup();

                    objRow.Code = cmbOrder.Text;

                    MELDADEX.POP.frmOrderList dlgLookup = new MELDADEX.POP.frmOrderList();

                    // The order list only opens if Initialize, SetOrder and Open all return true;
                    // otherwise objRow keeps its seeded code.
                    if (dlgLookup.Initialize(GlobalRMS.TableSchema["Order"], true))
                    {
                        if (dlgLookup.SetOrder(oType, true, null, true))
                        {
                            if (dlgLookup.Open())
                            {
                                dlgLookup.ShowDialog();

                                if (dlgLookup.DialogResult == DialogResult.OK)
                                {
                                    dlgLookup.GetRow(objRow);

                                }

                            }
                        }
                    }
                    cmbOrder.Text = objRow.Code;
                    cmbOrder.Tag = objRow.ID;
                }


            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {

                GlobalRMS.HandleValidation(ex.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }
            // assign value
            this.cmbItem.Focus();
        }

        /// <summary>
        /// Public entry for callers that open the wizard on a known order. It sets the order type,
        /// code and id, and selects the order option, which also enables the order controls. From
        /// step 0 it runs the query at once and moves to step 1. Types other than the three listed
        /// leave the combo index unchanged.
        /// </summary>
        public void InitScreenForPO(MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType objType, int popOrderID, String POCode)
        {

            switch (objType)
            {
                case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.PurchaseOrder:
                    cmbOrderType.SelectedIndex = 0;
                    break;
                case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
                    cmbOrderType.SelectedIndex = 1;
                    break;
                case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
                    cmbOrderType.SelectedIndex = 2;
                    break;
            }
            cmbOrder.Text = POCode;
            optOrder.Checked = true;
            cmbOrder.Tag = popOrderID;

            // Only the first call from step 0 queries and advances; at a later step ManageTabs
            // just redraws the current panel.
            if (m_intStepMo == Convert.ToInt32(enSteps.SelectFilter))
            {
                FillItemsToSelect();
                m_intStepMo = Convert.ToInt32(enSteps.SelectItem);
            }
            ManageTabs();
        }

        /// <summary>
        /// Opens the multi-criteria item filter, seeded with cmbItem's text as the name. On success
        /// the filter's name is shown and its Code goes to Tag. FillItemsToSelect runs that Tag as
        /// the full item query.
        /// </summary>
        private void cmbFilter_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                recLookup pSource = new recLookup();

                pSource.Name = cmbItem.Text;
                pSource.UserFilters = this._userFilters;

                if (MELDADEX.POP.Global.LookupApp.ItemMulti(pSource, System.DateTime.Now, null, objArray, true))
                {
                    cmbFilter.Text = pSource.Name;
                    // The Tag text must contain "WHERE" followed later by "ORDER", because
                    // PrepareSqlStringWithSupplierList cuts the condition out between them.
                    cmbFilter.Tag = pSource.Code;
                    this._userFilters = pSource.UserFilters;
                    
                }
            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {

                GlobalRMS.HandleValidation(ex.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }
            // assign value
            this.cmbFilter.Focus();
        }


        #endregion

        /// <summary>
        /// Closing raises frmWizard_FormClosing, which drops the temp table.
        /// </summary>
        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// Next has three roles, chosen by Tag and step. At the finish step it prints and closes.
        /// At step 0 it validates the choice and queries items. At step 1 it requires a non-empty
        /// print list. Leaving edit mode on the label grid first commits any pending cell edit.
        /// </summary>
        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            grdLabelPath.PerformAction(UltraGridAction.ExitEditMode);
            // ManageTabs sets Tag to "1" only at step 2, when the caption becomes Finish. Close
            // does not leave this method, so control then falls through to the step tests below;
            // at step 2 neither matches, and ManageTabs runs once more.
            if ((string)cmdNext.Tag == "1")
            {
                if (grdLabelPath.ActiveRow == null)
                {
                    GlobalRMS.HandleError(MELDADEX.APP.Resources.AppResource.VAL_LABEL_DIRECTORY_NOT_FOUND);

                    return;
                }
                // Selecting the active row means the count check below passes whenever an active
                // row exists.
                grdLabelPath.ActiveRow.Selected = true;
                if (grdLabelPath.Selected.Rows.Count <= 0)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_WIZARDSELECTLABELFORMAT, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    return;
                }
                ShowReport(false);
                this.Close();
            }


            // Each mode must have its value before querying. The & operator evaluates every
            // operand, so each Tag is converted even when its option is unchecked; an unset Tag
            // (null) or the designer's "0" both convert to 0. The department and supplier modes
            // are not checked here.
            if (m_intStepMo == Convert.ToInt32(enSteps.SelectFilter))
            {


                // Example: "all items of these types" with all four type boxes cleared shows
                // MSG_SELECT_ITEM_TYPE and stays on step 0.
                if (this.optItemType.Checked & !this.chkStdItem.Checked & !this.chkMatrixItem.Checked & !this.chkLotItem.Checked & !this.chkAssemblyItem.Checked)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_SELECT_ITEM_TYPE, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if (this.optItem.Checked & Convert.ToInt32(this.cmbItem.Tag) == 0)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_SELECT_ITEM, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;

                }
                else if (this.optFilter.Checked & this.cmbFilter.Text.ToString().Length == 0)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_SELECT_FILTER, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                else if (this.optOrder.Checked & Convert.ToInt32(this.cmbOrder.Tag) == 0)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_SELECT_ORDER, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;

                }

                // Reached when the user came back to step 0 in filterExpression mode. The tables
                // are rebuilt, so the earlier print list is dropped. If the single-item option
                // still names the handed-in item, that item is re-added as on load; any other
                // choice leaves filterExpression mode and runs a normal query.
                if ((this.filterExpression != null))
                {

                    borRmsItem pSource1 = (borRmsItem)items_Expr[0];



                    if (this.optItem.Checked)
                    {
                        dtSelectItem = FillSelectItemGrid();
                        dtShowItem = FillShowItemGrid();
                        ShowLblItems();
                        // Concatenating with "" turns a null Value into an empty string before
                        // comparing it with the handed-in lookup code.
                        if ((this.cmbItem.Value + "" != pSource1.ItemLookupCode.ToString()))
                        {
                            this.filterExpression = null;
                            FillItemsToSelect();
                            cmdAddLbl.Enabled = true;
                            cmdAddAllLbl.Enabled = true;
                        }
                        else
                            AddtoFlexSelLblItems(0);
                    }
                    else
                    {
                        dtSelectItem = FillSelectItemGrid();
                        dtShowItem = FillShowItemGrid();
                        this.filterExpression = null;
                        FillItemsToSelect();
                        m_intStepMo = Convert.ToInt32(enSteps.SelectItem);
                        cmdAddLbl.Enabled = true;
                        cmdAddAllLbl.Enabled = true;
                    }
                }
                else
                {
                    // FillItemsToSelect binds the grids before the tables are replaced. The
                    // selection grid keeps showing the query table, and the new empty dtShowItem
                    // becomes the print list the first time AddToGrid rebinds.
                    FillItemsToSelect();
                    m_intStepMo = Convert.ToInt32(enSteps.SelectItem);
                    dtSelectItem = FillSelectItemGrid();
                    dtShowItem = FillShowItemGrid();
                }

            }
            else if (m_intStepMo == Convert.ToInt32(enSteps.SelectItem))
            {

                // Step 2 is reached only with at least one row in the print list.
                if (this.grdShowLblItems.Rows.Count > 0)
                {
                    m_intStepMo = Convert.ToInt32(enSteps.SelectLabel);
                }
                else
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.VAL_SELECT_ITEM, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

            }
            ManageTabs();
        }

        /// <summary>
        /// Moves back one step and turns Finish back into Next. Returning to step 0 makes
        /// ManageTabs clear the duplicate keys. dtSelectItem is replaced here, but the selection
        /// grid keeps showing its old rows until the next query rebinds it.
        /// </summary>
        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            if (this.m_intStepMo == Convert.ToInt32(enSteps.SelectItem))
            {
                this.m_intStepMo = Convert.ToInt32(enSteps.SelectFilter);
            }
            else if (this.m_intStepMo == Convert.ToInt32(enSteps.SelectLabel))
            {
                this.m_intStepMo = Convert.ToInt32(enSteps.SelectItem);
            }

            cmdNext.Tag = "0";
            cmdNext.Text = MELDADEX.APP.Resources.AppResource.LBL_NEXT;

            ManageTabs();
            dtSelectItem = FillSelectItemGrid();

        }

        /// <summary>
        /// All three panels share the same position, so it hides all of them and shows only the one
        /// for m_intStepMo. The BringToFront calls in steps 0 and 1 act on a hidden panel and only
        /// change stacking order.
        /// </summary>
        private void ManageTabs()
        {
            grpStart.Visible = false;
            grpSelect.Visible = false;
            grpSelectLabel.Visible = false;


            switch (m_intStepMo)
            {
                case 0:

                    this.grpStart.Visible = true;
                    grpSelectLabel.BringToFront();
                    #region back button to make inactive
                    this.cmdBack.Enabled = false;

                    #endregion

                    cmdNext.Enabled = true;
                    cmdNext.Tag = "0";
                    cmdNext.Text = MELDADEX.APP.Resources.AppResource.LBL_NEXT;
                    this.OptPrint.Visible = false;
                    this.OptPrintPreview.Visible = false;

                    // Quantity options that depend on order data are disabled again whenever the
                    // user returns to step 0.
                    optQTD.Enabled = false;
                    optQtyOrdered.Enabled = false;
                    optReceivedRecent.Enabled = false;
                    this.objItemArray.Clear();

                    break;
                case 1:

                    this.grpSelect.Visible = true;
                    grpSelectLabel.BringToFront();

                    this.cmdBack.Enabled = true;

                    cmdNext.Tag = "0";
                    cmdNext.Text = MELDADEX.APP.Resources.AppResource.LBL_NEXT;
                    this.optFixedQty.Checked = true;
                    this.OptPrint.Visible = false;
                    this.OptPrintPreview.Visible = false;
                    // Stock-on-hand and Fixed Quantity are always usable. The ordered and received
                    // options apply only when items came from an order.
                    if (this.optOrder.Checked)
                    {
                        optQTD.Enabled = true;
                        optQtyOrdered.Enabled = true;
                        optReceivedRecent.Enabled = true;
                    }
                    break;
                case 2:

                    // TraverseFolder may scan a folder and load a report file, so a wait cursor is
                    // shown. TraverseFolder catches all exceptions, so the cursor is always
                    // restored.
                    Cursor curCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;

                    // Tag "1" tells cmdNext_Click that the next press prints and closes.
                    cmdNext.Tag = "1";
                    cmdNext.Text = MELDADEX.APP.Resources.AppResource.CMD_FINISH;
                    this.OptPrint.Visible = true;
                    this.OptPrintPreview.Visible = true;

                    TraverseFolder();
                    this.grpSelectLabel.Visible = true;
                    grpSelectLabel.BringToFront();
                    this.cmdBack.Enabled = true;

                    Cursor=curCursor;
                    break;
            }

        }

        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {

        }



        /// <summary>
        /// Finds the label folder and adds each .rst file to the layout grid. It then selects the
        /// first row and loads that layout's row and column defaults. A missing folder shows the
        /// label-directory message; any other error goes to HandleError.
        /// </summary>
        private void TraverseFolder()
        {
            try
            {
                string Path = string.Empty;


                MELDADEX.APP.Admin.Core.rrappConfiguration con = MELDADEX.APP.Admin.Core.ConfigurationManagement.Read(string.Empty, rrappConfigurationType.Folder);

                if (!string.IsNullOrEmpty(con.Path.Labels))
                {
                    // Path.Combine with a single argument returns that argument unchanged.
                    Path = System.IO.Path.Combine(con.Path.Labels);
                }
                else
                {
                    // Fallback beside the executable. The exe path plus "Labels" gives
                    // "C:\Prog\App.exe\Labels", and removing "App.exe\" leaves "C:\Prog\Labels".
                    Path = System.IO.Path.Combine(System.Reflection.Assembly.GetEntryAssembly().Location, "Labels");
                    string exeName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name + @".exe\";
                    Path = Path.Replace(exeName, "");
                }

                object[] obj = new object[2];
                string val = "";
                // Files are only added while the grid has at most one row, so returning to step 2
                // does not list the folder again.
                if ((grdLabelPath.Rows.Count <= 1))
                {
                    String[] dartboards = Directory.GetFiles(Path, "*.rst");


                    foreach (string archer in dartboards)
                    {

                        DataRow dr = dtLabelPath.NewRow();
                        val = archer;
                        obj[1] = val;
                        dr["Path"] = val;
                        // The name is taken from after the last backslash, with ".rst" removed:
                        // "C:\Labels\Shelf.rst" gives "Shelf".
                        val = val.Substring(val.LastIndexOf('\\') + 1);
                        val = val.Replace(".rst", "");
                        obj[0] = val;
                        dr["Label"] = val;
                        dtLabelPath.Rows.Add(dr);
                    }
                    grdLabelPath.DataSource = dtLabelPath;
                }
                if (!(grdLabelPath.Rows.Count < 1))
                {

                    // Row 0 is selected only when its path is non-empty. ChangeParamaters reads
                    // the active row, not the selected one.
                    if (Convert.ToString(grdLabelPath.Rows[0].Cells[1].Value).Length > 0)
                    {
                        grdLabelPath.Rows[0].Selected = true;
                        ChangeParamaters();
                    }
                }
            }

            catch (DirectoryNotFoundException)
            {
                GlobalRMS.HandleError(MELDADEX.APP.Resources.AppResource.VAL_LABEL_DIRECTORY_NOT_FOUND);
            }

            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
                
            }

        }

        /// <summary>
        /// Joins OR terms: the first term is returned as is, and each later one is prefixed with "
        /// or ". Starting from "", " itemtype=2 " then " itemtype=4 " builds " itemtype=2  or
        /// itemtype=4 ".
        /// </summary>
        private string CheckStringLength(string strChk, string strAppend)
        {
            if (strChk.Length == 0)
            {
                return strAppend;
            }
            else
            {
                return " or " + strAppend;
            }
        }

        /// <summary>
        /// Builds the item query for the chosen step 0 mode, runs it on cn and binds the result to
        /// the selection grid. It then clears the print grid and selects the first row. With
        /// blnFlag false, strItemSql holds only a condition that is wrapped in a SELECT on item,
        /// plus an optional UNION over itemclass. With blnFlag true it is already a complete
        /// statement. Every select list follows the 13-column key order, with literal 0
        /// placeholders.
        /// </summary>
        private void FillItemsToSelect()
        {

            string strItemSql;
            string strItemClassSql = "";
            strItemSql = "";
            bool blnFlag = false;
            SqlParameter[] itemParameters = new SqlParameter[0];

            if ((this.optItemType.Checked))
            {
                //Standard
                if (this.chkStdItem.Checked)
                {
                    // ClassType is mapped through CASE to 2, 8 or 4 (and NULL for any other
                    // value), so this "= 0" term matches no itemclass row. Standard items come
                    // only from the item part.
                    strItemSql = strItemSql + CheckStringLength(strItemSql, " itemtype<> 99 ");
                    strItemClassSql = strItemClassSql + CheckStringLength(strItemClassSql, " CASE ClassType WHEN 0 THEN 2 WHEN 1 THEN 8 WHEN 2 THEN 4 END= 0 ");
                }


                //Matrix
                if (this.chkMatrixItem.Checked)
                {
                    // Matrix: items of type 2, plus classes whose ClassType 0 maps to 2.
                    strItemSql = strItemSql + CheckStringLength(strItemSql, " itemtype=2 ");
                    strItemClassSql = strItemClassSql + CheckStringLength(strItemClassSql, " CASE ClassType WHEN 0 THEN 2 WHEN 1 THEN 8 WHEN 2 THEN 4 END= 2 ");
                }

                //Lot
                if (this.chkLotItem.Checked)
                {
                    // Lot: items of type 4, plus classes whose ClassType 2 maps to 4.
                    strItemSql = strItemSql + CheckStringLength(strItemSql, " itemtype=4 ");
                    strItemClassSql = strItemClassSql + CheckStringLength(strItemClassSql, " CASE ClassType WHEN 0 THEN 2 WHEN 1 THEN 8 WHEN 2 THEN 4 END= 4 ");
                }


                //Assembly
                if (this.chkAssemblyItem.Checked)
                {
                    // Assembly: items of type 8, plus classes whose ClassType 1 maps to 8.
                    // Example: Standard and Assembly checked give " itemtype<> 99  or  itemtype=8
                    // ".
                    strItemSql = strItemSql + CheckStringLength(strItemSql, " itemtype=8 ");
                    strItemClassSql = strItemClassSql + CheckStringLength(strItemClassSql, " CASE ClassType WHEN 0 THEN 2 WHEN 1 THEN 8 WHEN 2 THEN 4 END= 8 ");
                }

                // Remove stays disabled until rows are added (cmdAddLbl_Click and
                // cmdAddAllLbl_Click enable it).
                this.cmdRemoveLbl.Enabled = false;
                this.cmdRemoveAllLbl.Enabled = false;

            }
            else if ((this.optItem.Checked))
            {

                // The same condition goes to both item and itemclass, so the UNION also returns a
                // class whose lookup code matches. The id is formatted into the text, while the
                // lookup code travels as @ItemLookupCode, used by both halves. RefillDataSet may
                // then replace these rows.
                strItemSql = strItemClassSql = string.Format(" (id = {0} or itemlookupcode = @ItemLookupCode) ", this.cmbItem.Tag);
                itemParameters = new SqlParameter[] { new SqlParameter("@ItemLookupCode", this.cmbItem.Text ?? string.Empty) };

                this.cmdRemoveLbl.Enabled = true;
                this.cmdRemoveAllLbl.Enabled = true;

            }
            else if ((this.optDeptCat.Checked))
            {
                blnFlag = true;
                // Department and category ids are concatenated into a complete SELECT ordered by
                // id.
                strItemSql = " departmentid = " + this.m_intDeptId + " and  categoryid= " + this.m_intCatId + "";

                strItemSql = "select id ,ItemLookupCode, Description ,itemtype,quantity,0,0,Price,0,0,0,0,SerialNumberCount from item  where " + strItemSql + " order by id ";
                this.cmdRemoveLbl.Enabled = false;
                this.cmdRemoveAllLbl.Enabled = false;

            }
            else if ((this.optSupp.Checked))
            {
                blnFlag = true;
                // Items listed for the chosen supplier in SupplierList, not only those whose
                // primary supplier it is.
                strItemSql = "select I.Id,I.ItemLookupCode, I.Description ,I.itemtype,I.Quantity,0,0,I.Price,0,0,0,0,SerialNumberCount from SupplierList SL inner join Item I on I.Id=SL.ItemId  where SL.supplierid= " + cmbSupp.Tag;

                this.cmdRemoveLbl.Enabled = false;
                this.cmdRemoveAllLbl.Enabled = false;

            }
            else if ((this.optOrder.Checked))
            {
                blnFlag = true;
                // Delivery Note with a receipt: items on that receipt of the order. Ordered
                // quantity comes from the order entry and received quantity from the receipt
                // entry, and the serial count column is 0 in this branch.
                if (cmbOrderType.SelectedIndex == 3 && intReceiptId > 0)
                {
                    strItemSql = "select  I.Id,I.ItemLookupCode, I.Description ,I.itemtype,I.Quantity ,  OE.Quantity as QtyOrder,POE.Quantity as QtyReceived ,I.Price,0,0,0,0,0 " +
                        " from POD_ReceiptEntryVw POE  inner join item I on POE.entryid=I.Id " +
                        " inner join pod_orderentry OE on OE.Id= POE.OrderEntryID " +
                        "where POE.orderid=  " + this.cmbOrder.Tag.ToString()
                        + "and POE.ReceiptID= " + intReceiptId.ToString() +
                        "  order by I.ItemLookUpCode";
                }
                else
                {
                    // All order entries of the order with EntryType = 2, each with ordered and
                    // received quantities for the step 1 quantity options.
                    strItemSql = "SELECT Item.ID,Item.ItemLookupCode,Item.Description,Item.itemtype,Item.Quantity,POD_OrderEntry.Quantity as QtyOrder,POD_OrderEntry.QtyReceived,  Item.Price,0,0,0,0,Item.SerialNumberCount FROM POD_OrderEntry INNER JOIN  Item ON POD_OrderEntry.EntryID = Item.ID WHERE(POD_OrderEntry.OrderID = " + this.cmbOrder.Tag + ") AND (POD_OrderEntry.EntryType = 2)";
                    this.cmdRemoveLbl.Enabled = false;
                    this.cmdRemoveAllLbl.Enabled = false;
                }

            }
            else if ((this.optFilter.Checked))
            {
                blnFlag = true;

                // The saved filter query is used as is, with two rewrites. If its condition
                // mentions a supplier, the primary-supplier join is swapped for a join over
                // SupplierList. If "ALIAS" appears anywhere, a join to Alias is added.
                strItemSql = this.cmbFilter.Tag.ToString();
                string supplierCondition = PrepareSqlStringWithSupplierList(cmbFilter.Tag.ToString());

                if (!String.IsNullOrEmpty(supplierCondition))
                {
                    var oldSupplierCondition = "LEFT JOIN Supplier ON A.SupplierID = Supplier.ID";
                    var newSupplierCondition = "LEFT JOIN (SELECT Supplier.*,SupplierList.ItemID, SupplierList.SupplierID  FROM SupplierList JOIN Supplier ON SupplierList.SupplierID = Supplier.ID) AS Supplier ON A.ID = Supplier.ItemID";
                    // The replacement only happens if the filter text contains this exact join
                    // string; otherwise the text is unchanged.
                    strItemSql = strItemSql.Replace(oldSupplierCondition, newSupplierCondition);
                }

                if (strItemSql.ToUpper().Contains("ALIAS"))
                {
                    // Replace is case-sensitive and changes every uppercase "WHERE", so the Alias
                    // join is inserted before each one.
                    strItemSql = strItemSql.Replace("WHERE", " LEFT JOIN Alias ON Alias.ItemID = A.ID   WHERE ");
                }
                this.cmdRemoveLbl.Enabled = false;
                this.cmdRemoveAllLbl.Enabled = false;

            }
            // Name given to the dataset's first table; RefillDataSet refills the same name.
            string[] myStringArray = { "Items" };
            if (!(blnFlag))
            {

                // and 
                strItemSql = "select id ,ItemLookupCode, Description ,itemtype,quantity,0,0,Price,0,0,0,0,SerialNumberCount from item  where   " + strItemSql;
                //or
                string strProcessCommodity = "union select id ,ItemLookupCode, Description ,CASE ClassType WHEN 0 THEN 2 WHEN 1 THEN 8 WHEN 2 THEN 4 END AS ItemType ,0,0,0,0,0,0,0,0,0 from itemclass  where " + strItemClassSql + "order by ItemLookupCode ";
                // The UNION and its ORDER BY are appended only when a class condition exists, so
                // item-type mode without a checked box never gets here (cmdNext blocks it). The
                // ORDER BY sorts the combined result.
                if (strItemClassSql.Trim().Length > 0)
                {
                    strItemSql += strProcessCommodity;
                }
            }



            DataSet objDs = new DataSet();
            SqlHelper.FillDataset(this.cn, CommandType.Text, strItemSql, objDs, myStringArray, itemParameters);

            // Only changes the data in single-item mode.
            RefillDataSet(objDs, strItemClassSql, myStringArray);

            dtSelectItem = FillSelectItemGrid();



           // The grid shows the dataset's own table, so its column names are the SQL names.
           // AddtoFlexSelLblItems copies by position, so the names do not matter there.
           dtSelectItem =(DataTable) objDs.Tables[0];

            // clear grids 
           this.grdShowLblItems.DataSource =FillShowItemGrid();
            grdSelLblItems.DataSource = dtSelectItem;
            cmdAddLbl.Enabled = true;
            cmdAddAllLbl.Enabled = true;
            // The first row is made active and selected, so Add works without a click.
            if (grdSelLblItems.Rows.Count > 0)
            {
                grdSelLblItems.ActiveRow = this.grdSelLblItems.Rows[0];
                this.grdSelLblItems.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Single-item mode only. It finds the item type of the row whose lookup code equals
        /// cmbItem's text (the last match wins) and requeries. Type 0 keeps only the item with that
        /// id, which drops the UNION's class rows. Types 2, 4 and 8 load every component item of a
        /// class whose own or component lookup code matches. Other types keep the first result.
        /// </summary>
        private void RefillDataSet(DataSet objDs, string strQuery, string[] myStringArray)

        {

            if (this.optItem.Checked)
            {
                if (objDs.Tables[0].Rows.Count > 0)
                {
                    int intItemType = 0;
                    for (int i = 0; i < objDs.Tables[0].Rows.Count; i++)
                    {
                        if (objDs.Tables[0].Rows[i]["itemlookupcode"].ToString() == cmbItem.Text)
                        {
                            intItemType = Convert.ToInt32(objDs.Tables[0].Rows[i]["itemtype"].ToString());
                        }
                    }
                    string sql;

                    sql = "";
                    string str;
                    str = "SELECT I.ID ,I.ItemLookupCode, I.Description ,itemtype,I.quantity,0,0,I.Price,0,0,0,0,SerialNumberCount \r\n                        " +
                            "FROM Item I\r\n\t                         JOIN ItemClassComponent ICC ON I.ID = ICC.ItemID\r\n\t                         JOIN ItemClass IC ON IC.ID = ICC.ItemClassID\r\n                        WHERE {0} order by ItemLookupCode ";
                    // If no row's lookup code equals the text, intItemType stays 0 and the id-only
                    // query runs.
                    if (intItemType == 0)
                    {
                        sql = "select id ,ItemLookupCode, Description ,itemtype,quantity,0,0,Price,0,0,0,0,SerialNumberCount from item  where " + string.Format(" id = {0} ", cmbItem.Tag);
                    }
                    else if (intItemType == 2 || intItemType == 4 || intItemType == 8)
                    {
                        // The condition passed in is discarded and replaced by this parameterized
                        // one; both placeholders take the same @ItemLookupCode value.
                        strQuery = " (IC.itemlookupcode = @ItemLookupCode OR I.itemlookupcode = @ItemLookupCode) ";


                        sql = String.Format(str, strQuery);

                    }

                    if (!String.IsNullOrEmpty(sql))
                    {
                        // The old rows are cleared so the refill into the same "Items" table
                        // replaces them instead of adding to them.
                        objDs.Tables[0].Clear();

                        SqlHelper.FillDataset(this.cn, CommandType.Text, sql, objDs, myStringArray, new SqlParameter("@ItemLookupCode", cmbItem.Text));
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the condition between the first "WHERE" and the next "ORDER", splits it on " AND "
        /// and " OR ", and keeps the parts that mention "supplier". AND/OR tokens are collected in
        /// order after a leading "", so joiners[i] is taken as the connector before filters[i].
        /// Without "WHERE", or "ORDER" after it, Substring throws.
        /// </summary>
        private string PrepareSqlStringWithSupplierList(string strSql)
        {
            string supplierCondition = "";
            List<string> filters = new List<string>();
            List<string> joiners = new List<string>() { "" };

            // Every later "WHERE" is removed too, not only the first.
            strSql = strSql.Substring(strSql.IndexOf("WHERE")).Replace("WHERE", "");
            strSql = strSql.Substring(0, strSql.IndexOf("ORDER"));

            string[] firstSplitters = strSql.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string f in firstSplitters)
            {
                string[] secondSplitters = f.Split(new string[] { " OR " }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in secondSplitters)
                {
                    filters.Add(s);
                }
            }

            // Splits on runs of spaces to find the standalone AND/OR words; matching ignores case.
            string[] joinSplitters = strSql.Split(new string[] { " ", "  ", "   " }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string s in joinSplitters)
            {
                if ((s.ToUpper() == "AND") || (s.ToUpper() == "OR"))
                {
                    joiners.Add(s);
                }
            }

            for (int i = 0; i < filters.Count; i++)
            {
                if (filters[i].ToLower().Contains("supplier"))
                {
                    // R2723 
                    if (String.IsNullOrEmpty(supplierCondition))
                    {
                        // The first supplier part gets no connector; later ones get the connector
                        // stored at the same index.
                        supplierCondition += " " + filters[i] + " ";
                    }
                    else
                    {
                        supplierCondition += " " + joiners[i] + " ";
                        supplierCondition += " " + filters[i] + " ";
                    }
                }
            }

            // Parentheses are dropped. The caller only tests whether the result is empty.
            return supplierCondition.Replace("(", "").Replace(")", "");
        }





        /// <summary>
        /// Adds each selected selection-grid row by index, then enables Remove if anything reached
        /// the print list.
        /// </summary>
        private void cmdAddLbl_Click(object sender, System.EventArgs e)
        {
            int SelRow;
            foreach (UltraGridRow row in grdSelLblItems.Selected.Rows)
            {

                SelRow = row.Index;
                AddtoFlexSelLblItems(SelRow);

            }
            if (grdShowLblItems.Rows.Count > 0)
            {

                cmdRemoveAllLbl.Enabled = true;
                cmdRemoveLbl.Enabled = true;

            }


        }

        /// <summary>
        /// Builds a 13-field row either from the handed-in item or from selection-grid row
        /// intSelRow, and sets its label count to 1. A row with zero stock, ordered, received and
        /// price whose type is Assembly, MatrixItem or Lot is treated as a class: ItemClassDetails
        /// lists its components, and each becomes its own print row. Every other row goes straight
        /// to AddtoFlexSelLblItemsTwo. Any error is shown and nothing further is added.
        /// </summary>
        private void AddtoFlexSelLblItems(int intSelRow)
        {

            DataRow dritems = dtShowItem.NewRow();

            if (filterExpression != null)
            {

                borRmsItem pSource1 = (borRmsItem)items_Expr[0];

                if (pSource1 != null)
                {

                    dritems["keyId"] = pSource1.ID;
                    dritems["keyItemLookupCode"] = pSource1.ItemLookupCode;
                    dritems["keyDescription"] = pSource1.Description;
                    dritems["keyitemtype"] = pSource1.ItemType;
                    dritems["keyQuantity"] = pSource1.Quantity;
                    dritems["keyQtyOrder"] = 0;
                    dritems["keyQtyReceived"] = 0;
                    dritems["keyPrice"] = pSource1.Price;
                    dritems["keyQtyPrint"] = null;
                    dritems["keyItemClassId"] = 0;
                    dritems["keySerailId"] = null;
                    dritems["keySerailInfo"] = null;
                    dritems["SerialNumberCount"] = pSource1.SerialNumberCount;

                }
            }
            else
            {

                // Copies the first 13 cells by position, so every item query must list its columns
                // in key order.
                for (int i = 0; i < 13; i++)
                {
                    dritems[i] = grdSelLblItems.Rows[intSelRow].Cells[i].Value;
                }


               
 
            }
            // Every new print row starts at 1 label; AddToGrid also turns 0 into 1.
            dritems["keyQtyPrint"] = 1;





            #region find all used  item class

            recLookup objRow = new recLookup();

            int IccId = 0;
            string strFinalItems = "";

            // Fetches one component item by ItemClassComponent id; @ICCID is replaced in the text
            // with an int.
            string sqlComponent = @"select I.id ,I.ItemLookupCode, I.Description , I.ItemType ,I.quantity,0,0,I.Price,ICC.ItemClassID from item I inner join itemclasscomponent ICC on ICC.ItemId=I.Id inner join itemclass IC on IC.ID=ICC.ItemClassID where ICC.Id=@ICCID ";

            DataSet objDsComponent = new DataSet();
            try{
            // The & and | operators evaluate every conversion, so a DBNull in any of these columns
            // throws and is reported by the catch below.
            if (( Convert.ToDouble(dritems[keyQuantity]) == 0 & Convert.ToDouble(dritems[keyQtyOrder]) == 0 & Convert.ToDouble(dritems[keyQtyReceived]) == 0 & Convert.ToDouble(dritems[keyPrice]) == 0) & ( (Convert.ToInt16(dritems[keyitemtypet]) == Convert.ToInt32(ItemType.Assembly) | (Convert.ToInt16(dritems[keyitemtypet]) == Convert.ToInt32(ItemType.MatrixItem))) | (Convert.ToInt16(dritems[keyitemtypet]) == Convert.ToInt32(ItemType.Lot))))
            {
                 if (optItemType.Checked = (this.chkMatrixItem.Checked | chkLotItem.Checked) | chkAssemblyItem.Checked)
                {
                   //lookup itemclass using defalut parameter

                    
                    if (MELDADEX.POP.Global.LookupApp.ItemClassDetails(objRow, System.DateTime.Now, Convert.ToInt32(dritems[keyId])))
                    {
                        // Code is a comma-separated list of component ids, and empty entries are
                        // skipped: "12,15," gives two queries. The same DataRow is overwritten for
                        // each component, which is safe because AddToGrid copies values into a new
                        // row each time.
                        string[] strClassId = objRow.Code.Split(',');

                        if (strClassId != null)
                        {
                            for (int i = 0; i < strClassId.Length; i++)
                                if (strClassId[i].Length>0)
                            {
                                IccId = Convert.ToInt32(strClassId[i]);
                                strFinalItems = sqlComponent;
                                strFinalItems = strFinalItems.Replace("@ICCID", IccId.ToString());
                                objDsComponent.Clear();
                                objDsComponent = SqlHelper.ExecuteDataset(this.cn, CommandType.Text, strFinalItems);
                                if (objDsComponent.Tables[0].Rows.Count > 0)
                                {

                                    DataRow row = objDsComponent.Tables[0].Rows[0];
                                    // The direct casts need the exact SQL types (int, string,
                                    // double, decimal); any other type throws InvalidCastException
                                    // and lands in the catch.
                                    dritems[keyId] = (int)row[0];
                                    dritems[keyItemLookupCode] = (string)row[1];
                                    dritems[keyDescription] = (string)row[2];
                                    // The component query follows key order up to price, so the
                                    // key constants index it directly; position 8 is
                                    // ICC.ItemClassID.
                                    dritems[keyitemtypet] = Convert.ToInt32(row[keyitemtypet]);
                                    dritems[keyQuantity] = (double)row[keyQuantity];
                                    dritems[keyQtyOrder] = (int)row[keyQtyOrder];
                                    dritems[keyQtyReceived] = (int)row[keyQtyReceived];
                                    dritems[keyPrice] = (decimal)row[keyPrice];
                                    dritems[keyItemClassId] = (int)row[8];

                                    AddtoFlexSelLblItemsTwo(dritems, intSelRow);

                                }
                            
                              
                            
                            }
                        }

                       
                    }
                    else
                    {
                        AddtoFlexSelLblItemsTwo(dritems, intSelRow);
                    }
                }
                else
                {
                    AddtoFlexSelLblItemsTwo(dritems, intSelRow);
                }
            }
            else
            {
                AddtoFlexSelLblItemsTwo(dritems, intSelRow);
            }
             }
           
     catch (Exception ex)
     {
       
         MELDADEX.APP.Forms.Dialog.HandleError(this, ex);

     }
            #endregion

        }



        /// <summary>
        /// Works out the row's ItemClassComponent id and serial count. With serial detail on, an
        /// item of type 1 becomes one print row per serial number returned by POSerial; every other
        /// row is added once through AddToGrid.
        /// </summary>
        private void AddtoFlexSelLblItemsTwo(DataRow dritems, int intSelRow)
        {
            recLookup objRow = new recLookup();

            int csvId = 0;

            if (Convert.ToInt32(dritems[keyItemClassId]) == 0)
            {

                // @IID is replaced in the text with the item id.
                string strsql = "select ID from ItemClassComponent where Itemid = @IID";
                strsql = strsql.Replace("@IID", Convert.ToString(dritems[keyId]));
                DataSet objDs = SqlHelper.ExecuteDataset(this.cn, CommandType.Text, strsql);
                // Outside item-type mode, the component id comes from how many components
                // reference the item: none gives 0, one gives its ID, and several go through the
                // ItemClass lookup, whose ID is used when it returns true.
                if (!optItemType.Checked)
                {
                    switch (objDs.Tables[0].Rows.Count)
                    {
                        case 0:
                            {
                                csvId = 0;
                                break;
                            }
                        case 1:
                            {
                                DataRow row = objDs.Tables[0].Rows[0];
                                csvId = (int)row["ID"];
                                break;
                            }
                        default:
                            {
                                if (MELDADEX.POP.Global.LookupApp.ItemClass(objRow, System.DateTime.Now, Convert.ToInt32(dritems[keyId])))
                                {
                                    csvId = objRow.ID;

                                }
                                break;
                            }
                    }
                }
            }
             Boolean blnLeaveDR = false;

             // csvId is written back whatever the branch above decided, starting from 0.
             dritems[keyItemClassId] = csvId;
             MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount intSerialNumberCount;
             // In filterExpression mode the count comes from the handed-in item, since its row was
             // not built from a query.
             if (filterExpression != null)
             {

                 borRmsItem pSource1 = (borRmsItem)items_Expr[0];
                 intSerialNumberCount = pSource1.SerialNumberCount;
             }
             else
             {
                 intSerialNumberCount = (MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount)Convert.ToInt16(dritems[SerialNumberCount]);
             }
             if (chkSerialDetail.Checked)
             {
                 if (Convert.ToInt32(dritems[keyitemtypet]) == 1)
                 {
                     ILookupable objLU = new recLookup();
                     Boolean blnErr = false;
                     blnErr = false;

                     // In order mode with an order chosen, the lookup gets the order and receipt,
                     // and the receipt is reset to 0 unless the type is Delivery Note. In other
                     // modes it gets 0 for both.
                     if (optOrder.Checked)
                     {
                         if (Convert.ToInt32(cmbOrder.Tag) > 0)
                         {
                             if (!(cmbOrderType.SelectedIndex == 3))
                             {
                                 intReceiptId = 0;
                             }

                             blnErr = MELDADEX.POP.Global.LookupApp.POSerial(ref objLU, DateTime.Now, Convert.ToInt32(dritems[keyId]), Convert.ToInt32(cmbOrder.Tag), intReceiptId, ((SessionRMS)MELDADEX.POP.Global.Session).ConnectionString, intSerialNumberCount);
                             // When POSerial returns false in order mode, a warning shows and the
                             // item is not added.
                             if (!blnErr)
                             {
                                 if (!(objLU == null))
                                 {
                                     MessageBox.Show(MELDADEX.APP.Resources.AppResource.UNCHECK_SERIALNUM_CHECKBOX, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                     return;
                                 }
                             }
                         }
                     }
                     else
                     {
                         blnErr = MELDADEX.POP.Global.LookupApp.POSerial(ref objLU, System.DateTime.Now, Convert.ToInt32(dritems[keyId]), 0, 0, ((SessionRMS)MELDADEX.POP.Global.Session).ConnectionString, intSerialNumberCount);

                     }
                        
                     // When POSerial returns false, no row is added; the warning appears only if
                     // objLU is still non-null.
                     if (!blnErr)
                     {
                         if (!(objLU == null))
                         {
                             MessageBox.Show(MELDADEX.APP.Resources.AppResource.UNCHECK_SERIALNUM_CHECKBOX, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                         }
                     }
                     else if (!(objLU == null))
                     {
                         // Code holds serial ids and Name their display text, matched by position;
                         // Name must have at least as many entries as Code. Example: Code "7,9"
                         // with Name "A,B" adds "DescA" with serial 7 and "DescB" with serial 9,
                         // each with ordered and received set to 1.
                         string[] strClassId = objLU.Code.Split(',');
                         string[] strClassName = objLU.Name.Split(',');
                         // The base description is kept so each serial's text replaces the
                         // previous one instead of piling up.
                         string strDescription = dritems[keyDescription].ToString();
                         if (strClassId != null)
                         {
                             for (int i = 0; i < strClassId.Length; i++)
                                 if (strClassId[i].Length>0)
                             {
                                 csvId = Convert.ToInt32(strClassId[i]);
                                 dritems[keyDescription] = strDescription + strClassName[i].ToString();
                                 dritems[keySerailId] = csvId;
                                 dritems[keyQtyReceived] = 1;
                                 dritems[keyQtyOrder] = 1;

                                 AddToGrid(dritems, intSelRow);
                             }
                         }
                     }
                 }
                 else
                 {
                     if (!blnLeaveDR)
                     {
                         AddToGrid(dritems, intSelRow);
                     }
                 }
             }
             else
             {
                 if (!blnLeaveDR)
                 {
                     AddToGrid(dritems, intSelRow);
                 }
             }
        }

        /// <summary>
        /// Appends a copy of dritems to the print list unless duplicates are disallowed and its
        /// id-plus-description key is already present. Serial rows differ in description, so they
        /// are not duplicates of each other. During Add All, duplicates are counted and reported
        /// once, when the last selection row is handled. Example with 5 rows where rows 2 and 5
        /// repeat: row 2 counts 1 silently, and row 5 counts 2 and shows "2 ...".
        /// </summary>
        private void AddToGrid(DataRow dritems, int intSelRow)
        {
            string strValue = "";

            if (!(chklItemDuplicate.Checked))
            {
                strValue = Convert.ToString(dritems[keyId]) + Convert.ToString(dritems[keyDescription]);

                if (objItemArray.Contains(strValue))
                {
                    if (blnAddAll == true)
                    {
                        intDupCnt += 1;
                        if (intSelRow == grdSelLblItems.Rows.Count - 1 && intDupCnt > 0)
                        {
                            MessageBox.Show(intDupCnt + " " + MELDADEX.APP.Resources.AppResource.MSG_WIZ_ITEM_DUPLICATE, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // A single Add warns about each duplicate on its own.
                        MessageBox.Show(" 1 " + MELDADEX.APP.Resources.AppResource.MSG_WIZARD_ITEM_DUPLICATE, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }
                else
                {

                    // Covers an Add All where earlier rows were duplicates but the last row is
                    // new.
                    if (intSelRow == grdSelLblItems.Rows.Count - 1 & blnAddAll == true & intDupCnt > 0)
                    {
                        MessageBox.Show(intDupCnt + " " + MELDADEX.APP.Resources.AppResource.MSG_WIZARD_ITEM_DUPLICATE, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    // Keys are recorded only while duplicates are disallowed. Rows added while
                    // duplicates were allowed are not known to the check later.
                    objItemArray.Add(strValue);
                }
            }


            DataRow dr = dtShowItem.NewRow();

            dr["keyId"] = dritems[keyId];
            dr["keyItemLookupCode"] = dritems[keyItemLookupCode];
            dr["keyDescription"] = dritems[keyDescription];
            dr["keyitemtype"] = dritems[keyitemtypet];
            dr["keyQuantity"] = dritems[keyQuantity];
            dr["keyQtyOrder"] = dritems[keyQtyOrder];
            dr["keyQtyReceived"] = dritems[keyQtyReceived];
            dr["keyPrice"] = dritems[keyPrice];
            // A label count of 0 becomes 1; for example, a quick scan with quantity 0 still gives
            // one label.
            dr["keyQtyPrint"] = Convert.ToInt32(dritems[keyQtyPrint]) == 0 ? 1 : dritems[keyQtyPrint];
            dr["keyItemClassId"] = dritems["keyItemClassId"];
            dr["keySerailId"] = dritems["keySerailId"];
            dr["keySerailInfo"] = dritems["keySerailInfo"];



            dtShowItem.Rows.Add(dr);
            // Clearing and rebinding forces InitializeLayout, which reapplies the column setup and
            // updates the entry count.
            grdShowLblItems.DataSource = null;
            grdShowLblItems.DataSource = dtShowItem;
        }

        /// <summary>
        /// Sends every selection row through the normal add path in grid order. blnAddAll and
        /// intDupCnt batch the duplicate warnings and are reset around the loop.
        /// </summary>
        private void cmdAddAllLbl_Click(object sender, System.EventArgs e)
        {

            if (this.grdSelLblItems.Rows.Count > 0)
            {

                blnAddAll = true;
                intDupCnt =0;
                for (int i = 0; i < this.grdSelLblItems.Rows.Count; i++)
                {

                    AddtoFlexSelLblItems(i);

                }
                if (this.grdShowLblItems.Rows.Count > 0)
                {

                    cmdRemoveAllLbl.Enabled = true;
                    cmdRemoveLbl.Enabled = true;

                }

                blnAddAll = false;
            }

        }

        /// <summary>
        /// Removes the selected print rows plus the active row, so a row that only has focus is
        /// removed too. Their id-plus-description keys are taken out of objItemArray so they can be
        /// added again. No confirmation appears because grdShowLblItems_BeforeRowsDeleted turns the
        /// prompt off.
        /// </summary>
        private void cmdRemoveLbl_Click(object sender, System.EventArgs e)
        {
            int i = 0;

            #region move the active to selected rows cells
            if (this.grdShowLblItems.ActiveRow != null)
            grdShowLblItems.Selected.Rows.Add(this.grdShowLblItems.ActiveRow);
            #endregion 


            string[] strRowId = new string[grdShowLblItems.Selected.Rows.Count];
            foreach (UltraGridRow row in grdShowLblItems.Selected.Rows)
            {
                // Cells 0 and 2 are keyId and keyDescription, the same parts AddToGrid uses for
                // its key.
                strRowId[i] = Convert.ToString(row.Cells[0].Value) + Convert.ToString(row.Cells[2].Value);
                i += 1;
            }
            grdShowLblItems.DeleteSelectedRows();

            for (int j = 0; j < strRowId.Length; j++)
                objItemArray.Remove(strRowId[j]);

            if (this.grdShowLblItems.Rows.Count == 0)
            {
                cmdRemoveAllLbl.Enabled = false;
                cmdRemoveLbl.Enabled = false;
            }
            lblPrintListCount.Text = string.Format("{0} Entries", grdShowLblItems.Rows.Count);
        }

        /// <summary>
        /// Clearing the table empties it in one pass, so the loop body runs once. The duplicate
        /// keys are cleared with it.
        /// </summary>
        private void cmdRemoveAllLbl_Click(object sender, System.EventArgs e)
        {
            while (dtShowItem.Rows.Count > 0)
            {
                dtShowItem.Rows.Clear();
                lblPrintListCount.Text = string.Format("{0} Entries", grdShowLblItems.Rows.Count);
            }
            objItemArray.Clear();
            if (this.grdShowLblItems.Rows.Count == 0)
            {
                cmdRemoveAllLbl.Enabled = false;
                cmdRemoveLbl.Enabled = false;
            }

        }

        /// <summary>
        /// Copies the given column (4 stock, 5 ordered, 6 received) into every row's label count,
        /// with zero or negative values becoming 0. Stock 3.6 converts to 4 for the test and is
        /// copied as 3.6, which ShowReport turns into 3 labels; stock of -2 gives 0 labels.
        /// </summary>
        private void UpdateQuantity(int UpdateColumn)
        {

            for (int i = 0; i < grdShowLblItems.Rows.Count; i++)
            {
                if (Convert.ToInt64(grdShowLblItems.Rows[i].Cells[UpdateColumn].Value) > 0)
                    this.grdShowLblItems.Rows[i].Cells["keyQtyPrint"].Value = grdShowLblItems.Rows[i].Cells[UpdateColumn].Value;
                else
                    this.grdShowLblItems.Rows[i].Cells["keyQtyPrint"].Value = 0;

            }

        }

        /// <summary>
        /// The fixed-quantity editor is enabled and focused only while Fixed Quantity is the chosen
        /// option.
        /// </summary>
        private void HandleQtyTextBox()
        {
            this.txtFixedQty.Enabled = false;
            if (this.optFixedQty.Checked)
            {
                this.txtFixedQty.Enabled = true;
                this.txtFixedQty.Focus();
            }
        }

        private void optFixedQty_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleQtyTextBox();
        }

        private void optStock_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleQtyTextBox();
        }

        private void optQTD_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleQtyTextBox();

        }

        private void optQtyOrdered_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleQtyTextBox();
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {

        }

        #region gird event

     

        /// <summary>
        /// handle the row cickes event in an grid 
        /// </summary>
        private void ChangeParamaters()
        {
            // Loads the active row's report file. Only a layout with exactly four parameters is
            // treated as a label; its rowLength and rowLimit defaults go into the column-count and
            // row-count editors. Other files leave the editors as they were.
            if (grdLabelPath.ActiveRow != null)
            {

                if (Convert.ToString(grdLabelPath.Rows[grdLabelPath.ActiveRow.Index].Cells[1].Value).Length > 0)
                {
                    PerpetuumSoft.Reporting.Components.FileReportSlot fp = new PerpetuumSoft.Reporting.Components.FileReportSlot();
                    fp.FilePath = Convert.ToString(grdLabelPath.Rows[grdLabelPath.ActiveRow.Index].Cells[1].Value);
                    PerpetuumSoft.Reporting.DOM.Document dsRepFlexD = fp.LoadReport();
                    if ((dsRepFlexD.Parameters.Count == 4)) // Has to be a label
                    {
                        this.txtRowLength.Value = dsRepFlexD.Parameters["rowLength"].DefaultValue;
                        this.txtNoOfRows.Value = dsRepFlexD.Parameters["rowLimit"].DefaultValue;
                    }
                }
            }

        }

        #endregion

        #region Create Temp Table
        /// <summary>
        /// Empties #POPLabel instead of creating it; CreateReportTable has already created it. Any
        /// error returns false, and ShowReport then skips the inserts but still runs the report
        /// query.
        /// </summary>
        bool CreateTempReportTable()
        {
            string sdql;
            bool blnReturn;
            try
            {
                sdql = "delete from  " + strTempTableName;
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sdql);
                blnReturn = true;

            }
            catch
            {

                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Errors are ignored, so the first call in CreateReportTable passes even though the table
        /// does not exist yet.
        /// </summary>
        void DropTempReportTable()
        {
            try
            {
                string sdql = "drop table  " + strTempTableName;
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sdql);
            }
            catch
            {
            }
            finally
            {

            }
        }
        #endregion



        /// <summary>
        /// Reads lot history recorded against the order in cmbOrder.Tag, totals the quantity per
        /// lot, and inserts one #POPLabel row per whole unit. A lot total of 2.5 gives 2 rows,
        /// because the loop runs while i ≤ 2.5.
        /// </summary>
        void FillLotTrackingData()
        {

            ArrayList list = new ArrayList();
            string strSql = " SELECT LE.ItemID, LE.ID, MAX(LE.LotNumber), SUM(LH.Quantity), LE.ExpiryDate " +
                " FROM RR1038_LotHistory LH  " +
                " INNER JOIN RR1038_LotEntry LE ON LE.ID = LH.LotEntryID  " +
                " WHERE LH.ReferenceNumber = @OID  " +
                " AND LH.id > @IID " +
                " GROUP BY LE.ItemID, LE.ID, LE.ExpiryDate";

            // gets the order id
            strSql = strSql.Replace("@OID", cmbOrder.Tag.ToString());

            int intLotTrackingMax = 0;
            strSql = strSql.Replace("@IID", intLotTrackingMax.ToString());

            SqlDataReader reader = SqlHelper.ExecuteReader(cn, CommandType.Text, strSql);

            while (reader.Read())
            {
                LtObj ltObj = new LtObj();
                ltObj.intItemID = reader.GetInt32(0);
                ltObj.intLotID = reader.GetInt32(1);
                ltObj.strLotNo = reader.GetString(2);
                // GetDouble requires the summed column to be a SQL float.
                ltObj.intQty = reader.GetDouble(3);
                ltObj.expiryDate = Convert.ToDateTime(reader.GetValue(4));
                list.Add(ltObj);
            }
            reader.Close();

            if (list.Count > 0)
            {
                string sql = "Insert into #POPLabel (Itemid, LotId, LotNumber, Quantity, ExpiryDate, ItemClassId, serialId, SerailInfo) values (@Itemid, @LotId, @LotNumber, @Quantity, @ExpiryDate, @ItemClassId, @serialId, @SerailInfo )";
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = cn;
                oCmd.CommandText = sql;
                oCmd.CommandTimeout = 0;


                oCmd.Parameters.Add(new SqlParameter("@ItemId", SqlDbType.Int, 4, "ItemId"));
                oCmd.Parameters.Add(new SqlParameter("@LotId", SqlDbType.Int, 4, "LotId"));
                oCmd.Parameters.Add(new SqlParameter("@LotNumber", SqlDbType.NVarChar, 200, "LotNumber"));
                oCmd.Parameters.Add("@Quantity", SqlDbType.Float);
                oCmd.Parameters.Add(new SqlParameter("@ExpiryDate", SqlDbType.DateTime));
                oCmd.Parameters.Add(new SqlParameter("@ItemClassId", SqlDbType.Int, 4, "ItemClassId"));
                oCmd.Parameters.Add(new SqlParameter("@serialId", SqlDbType.Int, 4, "serialId"));
                oCmd.Parameters.Add(new SqlParameter("@SerailInfo", SqlDbType.NVarChar, 800, "SerailInfo"));

                oCmd.Prepare();

                foreach (LtObj ltObj in list)
                {
                    oCmd.Parameters["@ItemId"].Value = ltObj.intItemID;
                    oCmd.Parameters["@LotId"].Value = ltObj.intLotID;
                    oCmd.Parameters["@LotNumber"].Value = ltObj.strLotNo;
                    oCmd.Parameters["@Quantity"].Value = ltObj.intQty;
                    oCmd.Parameters["@ExpiryDate"].Value = ltObj.expiryDate;
                    oCmd.Parameters["@ItemClassId"].Value = 0;
                    oCmd.Parameters["@serialId"].Value = 0;
                    oCmd.Parameters["@SerailInfo"].Value = 0;
                    for (int i = 1; i <= ltObj.intQty; i++)
                    {
                        oCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// gets the application exe path
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationPath()
        {
            Assembly asm = Assembly.GetExecutingAssembly();

            string sPath = Path.GetDirectoryName(asm.Location);

            if (!(sPath.EndsWith(@"\")))
            {
                sPath = sPath + @"\";
            }

            return sPath;
        }

        /// <summary>
        /// take the preview or direct print 
        /// review
        /// </summary>
        void ShowReport(bool blnPreview)
        {

            int intValue = 0;
            double intQtyPrint =0;

            if (!ValidateStartRowAndStartColumn())
                return;

            if (CreateTempReportTable())
            {

                string sql = "Insert into #POPLabel (Itemid,LotId,LotNumber,Quantity, ItemClassId,serialId,SerailInfo) values (@Itemid,@LotId,@LotNumber,@Quantity,@ItemClassId,@serialId ,@SerailInfo )";

                sql = ReplaceTableName(sql);
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = cn;
                oCmd.CommandText = sql;
                oCmd.CommandTimeout = 0;

                oCmd.Parameters.Add(new SqlParameter("@ItemId", SqlDbType.Int, 4, "ItemId"));
                oCmd.Parameters.Add(new SqlParameter("@LotId", SqlDbType.Int, 4, "LotId"));
                oCmd.Parameters.Add(new SqlParameter("@LotNumber", SqlDbType.NVarChar, 200, "LotNumber"));
                oCmd.Parameters.Add("@Quantity", SqlDbType.Float);
                oCmd.Parameters.Add(new SqlParameter("@ItemClassId", SqlDbType.Int, 4, "ItemClassId"));
                oCmd.Parameters.Add(new SqlParameter("@serialId", SqlDbType.Int, 4, "serialId"));
                oCmd.Parameters.Add(new SqlParameter("@SerailInfo", SqlDbType.NVarChar, 800, "SerailInfo"));

                oCmd.Prepare();
                // Rows are read in the grid's current display order, by key position.
                int intCount = grdShowLblItems.Rows.Count;
                if (blnPreview)
                {
                }
                for (int i = 0; i < intCount; i++)
                {
                    intValue = Convert.ToInt32(grdShowLblItems.Rows[i].Cells[keyId].Value);
                    // The insert loop below runs while j ≤ count, so 3 gives 3 rows, 2.5 gives 2
                    // and 0 gives none.
                    intQtyPrint = Convert.ToDouble(grdShowLblItems.Rows[i].Cells[keyQtyPrint].Value);


                    oCmd.Parameters["@ItemId"].Value = Convert.ToInt32(grdShowLblItems.Rows[i].Cells[keyId].Value);
                    oCmd.Parameters["@LotId"].Value = 0;
                    oCmd.Parameters["@LotNumber"].Value = "";
                    oCmd.Parameters["@Quantity"].Value = intQtyPrint;
                    // A DBNull cell gives an empty string from ToString and is sent as 0.
                    if (String.IsNullOrEmpty(grdShowLblItems.Rows[i].Cells[keyItemClassId].Value.ToString()))
                    {

                        oCmd.Parameters["@ItemClassId"].Value = 0;
                    }
                    else
                    {
                        oCmd.Parameters["@ItemClassId"].Value = Convert.ToInt32(grdShowLblItems.Rows[i].Cells[keyItemClassId].Value);
                    }
                    if (String.IsNullOrEmpty(grdShowLblItems.Rows[i].Cells[keySerailId].Value.ToString()))
                    {

                        oCmd.Parameters["@serialId"].Value = 0;
                    }
                    else
                    {
                        oCmd.Parameters["@serialId"].Value = Convert.ToInt32(grdShowLblItems.Rows[i].Cells[keySerailId].Value);
                    }
                    if (String.IsNullOrEmpty(grdShowLblItems.Rows[i].Cells[keySerailInfo].Value.ToString()))
                    {
                        oCmd.Parameters["@SerailInfo"].Value = 0;
                    }

                    else
                    {
                        oCmd.Parameters["@SerailInfo"].Value = Convert.ToString(grdShowLblItems.Rows[i].Cells[keySerailInfo].Value);
                    }


                    for (int j = 1; j <= intQtyPrint; j++)
                    {
                        oCmd.ExecuteNonQuery();
                    }
                }
            }

            string strRFile = null;

            // The layout file comes from the active row's hidden path. If it is missing, the
            // method stops after the rows have been inserted.
            if (!((grdLabelPath.ActiveRow) == null))
                strRFile = Convert.ToString(grdLabelPath.ActiveRow.Cells[1].Value);

            if (!(File.Exists(strRFile)))
            {

                GlobalRMS.HandleError(MELDADEX.APP.Resources.AppResource.VAL_LABEL_DIRECTORY_NOT_FOUND);

                return;
            }

            // Joins each #POPLabel row to its item and, where present, to lot, class component,
            // class, serial, department, category, supplier, supplier-item, alias and receipt
            // data. The result has one row per label copy. @RRReplace and @RECEIPTID are text
            // tokens replaced below, not SQL parameters.
            string sQry = " select P.LotId ,P.LotNumber , P.ExpiryDate, @RRReplace as LotBarcodeData , IC.ID as ItemClassId, IC.Description as ItemClassDescription ,IC.Dimensions as ItemClassDimensions ,  IC.Title1 as ItemClassTitle1,IC.Title2 as ItemClassTitle2,IC.Title3 as ItemClassTitle3,  IC.ClassType as ItemClassClassType ,IC.UseComponentPrice as ItemClassUseComponentPrice ,  IC.ItemLookupCode as ItemClassItemLookupCode ,  Icc.Detail1 as ItemClassComponentDetail1, Icc.Detail2 as ItemClassComponentDetail2, Icc.Detail3 as ItemClassComponentDetail3,  P.SerialId, S.SerialNumber,S.SerialNumber2 ,S.SerialNumber3 ,S.status as SerailNoStatus ,  S.TransactionEntryID as SerailNoTransactionEntryID ,  D.Id as DepartmentId, D.Name as DepartmentName,D.Code as DepartmentCode ,  C.Id as CategoryId, C.Name as CategoryName,C.Code as CategoryCode ,  Su.Id as SupplierId, Su.State as SupplierState ,Su.SupplierName ,  Su.ContactName as SupplierContactName ,Su.Address1 as SupplierAddress1 ,  Su.Address2 as SupplierAddress2 ,Su.City as  SupplierCity , Su.Zip as SupplierZip ,  Su.EmailAddress as SupplierEmailAddress ,Su.WebPageAddress as SupplierWebPageAddress ,  Su.Code as SupplierCode , Su.AccountNumber as  SupplierAccountNumber ,Su.TaxNumber as SupplierTaxNumber ,  Su.PhoneNumber as SupplierPhoneNumber ,Su.FaxNumber as SupplierFaxNumber ,Su.Notes as SupplierNotes ,   Su.Terms as SupplierTerms ,Su.CustomText1 as SupplierCustomText1 ,Su.CustomText2 as SupplierCustomText2 ,  Su.CustomText3 as SupplierCustomText3 ,Su.CustomText4 as SupplierCustomText4 ,Su.CustomText5 as SupplierCustomText5 ,  Su.CustomNumber1 as SupplierCustomNumber1 , Su.CustomNumber2 as SupplierCustomNumber2 , Su.CustomNumber3 as SupplierCustomNumber3 ,   Su.CustomNumber4 as SupplierCustomNumber4 ,  Su.CustomNumber5 as SupplierCustomNumber5 ,  Su.CustomDate1 as SupplierCustomDate1 ,Su.CustomDate2 as SupplierCustomDate2 ,Su.CustomDate3 as SupplierCustomDate3 ,  Su.CustomDate4 as SupplierCustomDate4 ,Su.CustomDate5 as SupplierCustomDate5 , P.SerailInfo  ,SuLi.ReorderNumber as SupplierItemReorderNumber ,SuLi.MinimumOrder as  SupplierItemMinimumOrder  ,SuLi.MasterPackQuantity as  SupplierItemMasterPackQuantity   ,PRe.SupplierDelDate as POPSupplierDelDate , PRe.SupplierDelNo as POPSupplierDelNo ,RA.aliasid as Itemaliasid , RA.alias as Itemalias   ,I.*  from  #POPLabel P  inner join Item I on I.id=P.ItemId  left JOIN pop_RRAlias RA on I.id=RA.ItemId  left join ItemClassComponent Icc on Icc.Id = P.ItemclassId  left join ItemClass Ic on Ic.Id = Icc.ItemClassID  left join Serial S on S.id=P.SerialId  left join Department D on D.Id=I.DepartmentId  left join Category C on C.Id=I.Categoryid  left join Supplier Su on Su.Id=I.SupplierId  left join SupplierList  SuLi on SuLi.SupplierId =I.SupplierId  and I.id =SuLi.ItemId  left join Pod_receipt PRe  on Pre.Id=@RECEIPTID  ";
            sQry = ReplaceTableName(sQry);
            // LotBarcodeData becomes an empty string literal.
            sQry = sQry.Replace("@RRReplace", "''");
            sQry = sQry.Replace("@RECEIPTID", intReceiptId.ToString());
            DataSet DsRepData = SqlHelper.ExecuteDataset(cn, CommandType.Text, sQry);

            string filepath = string.Empty;
            // The pictures folder uses the same beside-the-exe fallback as labels, with a trailing
            // backslash: "C:\Prog\App.exe\Pictures\" becomes "C:\Prog\Pictures\".
            var cf = ConfigurationManagement.Read(string.Empty, rrappConfigurationType.Folder);
            if (!string.IsNullOrEmpty(cf.Path.Pictures))
            {
                if (!cf.Path.Pictures.EndsWith(@"\"))
                    filepath = cf.Path.Pictures + @"\";
                else
                    filepath = cf.Path.Pictures;

            }
            else
            {
                filepath = System.IO.Path.Combine(System.Reflection.Assembly.GetEntryAssembly().Location, "Pictures\\");
                string exeName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name + @".exe\";
                filepath = filepath.Replace(exeName, "");
            }



            // Prefixes each non-empty picture name with the folder, and converts the stored
            // barcode code to the reporting library's value.
            for (int z = 0; z <= DsRepData.Tables[0].Rows.Count - 1; z++)
            {
                if (DsRepData.Tables[0].Rows[z]["PictureName"].ToString() != string.Empty)
                    DsRepData.Tables[0].Rows[z]["PictureName"] = filepath + DsRepData.Tables[0].Rows[z]["PictureName"].ToString();
                DsRepData.Tables[0].Rows[z]["BarcodeFormat"] = GetSharpShooterCompatibleBarcodeFormat(Convert.ToInt16(DsRepData.Tables[0].Rows[z]["BarcodeFormat"]));
            }
            // The whole configuration table is passed to the report as "StoreInfo".
            string strSql = "select * from configuration";
            DataSet dsConfiguration = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql);
            if (!ManaualRender)
            {
                this.reportManager1.DataSources.Clear();
                this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] { "NewDataset" }, new object[] { DsRepData });
                this.reportManager1.DataSources.Add("StoreInfo", dsConfiguration);
                this.fileReportSlot1.FilePath = strRFile;

                frmReport frm = new frmReport(this.fileReportSlot1);
                frm.ShowFilter(false);
                frm.RRRefresh();
                frm.Show((Form)this.ParentForm);
            }
            else
            {
                // The manual report form gets both datasets, the layout file and the four editor
                // values as given.
                if (OptPrintPreview.Checked | blnPreview)
                {
                    frmReportManual frmMan = new frmReportManual();
                    frmMan.GetManager().DataSources.Clear();
                    frmMan.GetManager().DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] { "NewDataset" }, new object[] { DsRepData });
                    frmMan.GetManager().DataSources.Add("StoreInfo", dsConfiguration);
                    frmMan.SetPath(strRFile);
                    frmMan.SetParameters(Convert.ToInt32(this.txtRowLength.Value), Convert.ToInt32(this.txtNoOfRows.Value), Convert.ToInt32(this.txtStartRow.Value), Convert.ToInt32(this.txtStartCol.Value));
                    frmMan.GetViewer().RefreshReport();
                    frmMan.ShowDialog();
                }
                else if (OptPrint.Checked)
                {
                    // Uses the saved label printer, or asks through the print dialog; cancelling
                    // returns with the rows already inserted.
                    PrinterSettings ps = GetLabelPrinterSettings();
                    if (ps == null) if (Dialog.ShowDialog() != DialogResult.OK) return;

                    var dtId = SqlHelper.ExecuteDataset(cn, CommandType.Text, "select distinct itemid from " + strTempTableName);
                    if (dtId.Tables[0].Rows.Count > 0)
                    {
                        var dtIDValues = dtId.Tables[0];
                        // Builds a quoted id list: ids 3 and 8 give "where I.id  in ('3','8')",
                        // appended after the last join of the report query.
                        string sWhr = "where I.id  in (@idlist)";
                        string strSql1;
                        string strStr = "";
                        foreach (DataRow dr in dtIDValues.Rows)
                        {
                            if (strStr.Length == 0)
                            {
                                strStr = string.Format("'{0}'", dr[0].ToString());
                            }
                            else
                            {
                                strStr = strStr + string.Format(",'{0}'", dr[0].ToString());
                            }
                        }
                        strSql1 = sQry.ToString() + sWhr.Replace("@idlist", strStr);
                        DsRepData = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql1);
                        foreach (DataRow dr in DsRepData.Tables[0].Rows)
                            if (dr["PictureName"].ToString() != string.Empty)
                                dr["PictureName"] = filepath + dr["PictureName"].ToString();

                        this.reportManager1.DataSources.Clear();
                        this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] { "NewDataset" }, new object[] { DsRepData });
                        this.reportManager1.DataSources.Add("StoreInfo", dsConfiguration);
                        this.fileReportSlot1.FilePath = strRFile;
                        // fileReportSlot1 belongs to reportManager1, so rendering here goes
                        // through reportManager1_GetReportParameter for the layout values.
                        this.fileReportSlot1.RenderDocument();

                        using (PerpetuumSoft.Reporting.Components.ReportPrintDocument printDocument = new PerpetuumSoft.Reporting.Components.ReportPrintDocument())
                        {
                            printDocument.Source = this.fileReportSlot1;
                            // The dialog's settings are used only when no saved printer was found.
                            printDocument.PrinterSettings = ps ?? Dialog.PrinterSettings;
                            printDocument.Print();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the stored barcode code to the reporting library's BarCodeType through the named
        /// enum cases. A value with no case is returned unchanged, and a mapped one is returned as
        /// its numeric value.
        /// </summary>
        private short GetSharpShooterCompatibleBarcodeFormat(short meldadexBarcodeFormat)
        {
            var meldadexBarCodeType = (MELDADEXBarcodeFormatType)meldadexBarcodeFormat;
            BarCodeType? barcodeFormat = null;

            switch (meldadexBarCodeType)
            {
                case MELDADEXBarcodeFormatType.Industrial25:
                    barcodeFormat = BarCodeType.Industrial25;
                    break;
                case MELDADEXBarcodeFormatType.Code128:
                    barcodeFormat = BarCodeType.Code128;
                    break;
                case MELDADEXBarcodeFormatType.EAN128:
                    barcodeFormat = BarCodeType.EAN128;
                    break;
                case MELDADEXBarcodeFormatType.QRCode:
                    barcodeFormat = BarCodeType.QRCode;
                    break;
                case MELDADEXBarcodeFormatType.Code39:
                    barcodeFormat = BarCodeType.Code39;
                    break;
                case MELDADEXBarcodeFormatType.Code93:
                    barcodeFormat = BarCodeType.Code93;
                    break;
                case MELDADEXBarcodeFormatType.MSIPlessy:
                    barcodeFormat = BarCodeType.MSIPlessy;
                    break;
                case MELDADEXBarcodeFormatType.ModifiedMSIPlessy:
                    barcodeFormat = BarCodeType.ModifiedPlessy;
                    break;
                case MELDADEXBarcodeFormatType.EAN:
                    barcodeFormat = BarCodeType.EAN;
                    break;
                case MELDADEXBarcodeFormatType.UPCA:
                    barcodeFormat = BarCodeType.UPCA;
                    break;
                case MELDADEXBarcodeFormatType.UPCE:
                    barcodeFormat = BarCodeType.UPCE;
                    break;
                case MELDADEXBarcodeFormatType.ITF14:
                    barcodeFormat = BarCodeType.ITF14;
                    break;
                case MELDADEXBarcodeFormatType.EAN14:
                    barcodeFormat = BarCodeType.EAN14;
                    break;
                case MELDADEXBarcodeFormatType.GS1128:
                    barcodeFormat = BarCodeType.GS1128;
                    break;
                case MELDADEXBarcodeFormatType.DataMatrix:
                    barcodeFormat = BarCodeType.DataMatrix;
                    break;
                case MELDADEXBarcodeFormatType.Code11:
                    barcodeFormat = BarCodeType.Code11;
                    break;
            }

            if (barcodeFormat == null)
            {
                return meldadexBarcodeFormat;
            }

            return Convert.ToInt16(barcodeFormat);
        }

        /// <summary>
        /// The start position must lie inside the grid: rows 5 with start row 6 is rejected, and
        /// row length 2 with start column 3 is rejected. The row is checked first, so only one
        /// message shows.
        /// </summary>
        private bool ValidateStartRowAndStartColumn()
        {
            if (Convert.ToInt32(txtStartRow.Value) > Convert.ToInt32(txtNoOfRows.Value))
            {
                GlobalRMS.HandleValidation("Invalid starting position of row.\r\n Row start position cannot be greater than maximum number of rows allowed.");
                return false;
            }
            else if (Convert.ToInt32(txtStartCol.Value) > Convert.ToInt32(txtRowLength.Value))
            {
                GlobalRMS.HandleValidation("Invalid starting position of column.\r\n Column start position cannot be greater than maximum number of columns allowed.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the saved printer record with the fixed id. An empty printer name or any exception
        /// gives null, which makes ShowReport fall back to the print dialog.
        /// </summary>
        private PrinterSettings GetLabelPrinterSettings()
        {
            try
            {
                boPrinterSettings printerSettings = new boPrinterSettings(((ContextAccessManager)MELDADEX.POP.Global.BRule.AccessManager).Context);
                printerSettings.Load(901000002);

                if (String.IsNullOrEmpty(printerSettings.PrinterName)) return null;

                var settings = new PrinterSettings();
                settings.PrinterName = printerSettings.PrinterName;
                return settings;
            }
            catch
            {
                return null;
            }
        }


        #endregion

        /// <summary>
        /// Applies the chosen quantity rule to every print row. Fixed copies the editor value;
        /// stock, received-to-date and ordered copy key columns 4, 6 and 5.
        /// </summary>
        private void cmdSetQuantity_Click(object sender, System.EventArgs e)
        {
            if (this.optFixedQty.Checked)
            {

                foreach (UltraGridRow row in grdShowLblItems.Rows)
                {

                    row.Cells["keyQtyPrint"].Value = txtFixedQty.Value;

                }
            }

            else if (this.optStock.Checked)
            {
                //update for stock on hand
                UpdateQuantity(4);
            }
            else if (this.optQTD.Checked)
            {
                // update fro Qty receives
                UpdateQuantity(6);

            }
            else if (this.optQtyOrdered.Checked)
            {
                UpdateQuantity(5);

            }
            else if (optReceivedRecent.Checked)
            {
                UpdateReceivedRecentQuantity();

            }
        }

        /// <summary>
        /// Sets each row's label count to what is still to be received for that item on the chosen
        /// order, one query per row.
        /// </summary>
        private void UpdateReceivedRecentQuantity()
        {
            for (int i = 0; i < grdShowLblItems.Rows.Count; i++)
            {
                grdShowLblItems.Rows[i].Cells["keyQtyPrint"].Value = 0;
                grdShowLblItems.Rows[i].Cells["keyQtyPrint"].Value = GetRecentReceivedQuantity(Convert.ToInt32(grdShowLblItems.Rows[i].Cells["keyId"].Value));
            }
        }

        /// <summary>
        /// The item and order ids are replaced into the text, so cmbOrder.Tag must be non-null.
        /// ISNULL returns 0 when the item has no entry on the order.
        /// </summary>
        private string GetRecentReceivedQuantity(int intItemId)
        {
            string sql = @"SELECT isnull (SUM(QtyToReceive),0) as Qty FROM pod_orderentry WHERE EntryId =  @IID  AND OrderID = @POOD ";

            // gets the item id
            sql = sql.Replace("@IID", intItemId.ToString());

            // get order Id
            sql = sql.Replace("@POOD", cmbOrder.Tag.ToString());

            return Convert.ToString(SqlHelper.ExecuteScalar(cn, CommandType.Text, sql));
        }

        /// <summary>
        /// Only the order text is cleared; cmbOrder.Tag keeps the earlier id.
        /// </summary>
        private void cmbOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //resets the text
            cmbOrder.Value = "";

        }

        /// <summary>
        /// Preview always opens, whichever output option is checked.
        /// </summary>
        private void cmdPreview_Click(object sender, System.EventArgs e)
        {
            

            ShowReport(true);

        }


        #region initialize report
        /// <summary>
        /// Opens a new connection from the session, drops any leftover table, and creates #POPLabel
        /// with eight columns (SerailInfo defaults to ''). The connection stays open because the
        /// temp table lives only in this session.
        /// </summary>
        public void CreateReportTable()
        {
            cn = new SqlConnection(((SessionRMS)MELDADEX.POP.Global.Session).ConnectionString);
            cn.Open();

            string sql = "CREATE TABLE #POPLabel ([ItemId][int], [LotId][int], [LotNumber][nvarchar](200), [Quantity][float], [ExpiryDate][DateTime], [ItemClassId][int], [serialId][int], [SerailInfo][nvarchar](800)DEFAULT(''))";
            this.strTempTableName = "#POPLabel";
            DropTempReportTable();
            sql = sql.Replace("#POPLabel", strTempTableName);

            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sql);
        }
        /// <summary>
        /// Returns true when selecting from the table succeeds, and false on any error.
        /// </summary>
        public bool CheckTable(string TableName)
        {
            try
            {
                string sql = "select *  from " + TableName;
                DataSet oWkDs = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql);
                oWkDs.Clear();

            }
            catch
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Swaps "#POPLabel" in the SQL text for strTempTableName.
        /// </summary>
        public string ReplaceTableName(string Qry)
        {
            return Qry.Replace("#POPLabel", strTempTableName);
        }

        /// <summary>
        /// Drops #POPLabel on the same connection that created it.
        /// </summary>
        private void frmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            DropTempReportTable();

        }

        private void optReceivedRecent_CheckedChanged(object sender, EventArgs e)
        {
            HandleQtyTextBox();

        }

        private void cmbOrder_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chkRRSerailDetail_CheckedChanged(object sender, EventArgs e)
        {

        }


        private void EnableDiableLotTracking(bool blnValue)
        {

        }

        private void chkRRLotTrackingDetails_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkRRBuyBackDetail_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void optBuyback_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();

        }

        private void cmbTransaction_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                recLookup pSource = new recLookup();
                
            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {

                GlobalRMS.HandleValidation(ex.Message);

            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(this, ex);

            }



        }

#endregion

        #region report paramters

        /// <summary>
        /// For four-parameter label layouts rendered through reportManager1, it starts at row 0 and
        /// column 0. rowLength is the column count minus 1 (3 columns give 2), and rowLimit is the
        /// row count.
        /// </summary>
        private void reportManager1_GetReportParameter(object sender, PerpetuumSoft.Reporting.Components.GetReportParameterEventArgs e)
        {
            if ((e.Parameters.Count == 4)) // Has to be a label
            {
                e.Parameters["startRow"].Value = 0;
                e.Parameters["startColumn"].Value = 0;
                e.Parameters["rowLength"].Value = Convert.ToInt32(txtRowLength.Value) - 1;
                e.Parameters["rowLimit"].Value = Convert.ToInt32(txtNoOfRows.Value);
            }
        }

        #endregion

        /// <summary>
        /// Selects the row that was clicked, so Add uses it even without a drag selection.
        /// </summary>
        private void grdSelLblItems_Click(object sender, EventArgs e)
        {
            if (!(this.grdSelLblItems.ActiveRow == null))
            {
                if (this.grdSelLblItems.ActiveRow.Index >= 0)
                    grdSelLblItems.Rows[this.grdSelLblItems.ActiveRow.Index].Selected = true;
            }
        }

        /// <summary>
        /// Escape closes the form from any control, before the focused control sees the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == (Keys.Escape))
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The quick scan dialog is given this form, whose public LoadItemByQuickScan and GetItemID
        /// it can call.
        /// </summary>
        private void cmdItemScan_Click(object sender, EventArgs e)
        {
            MELDADEX.POP.frmLabelQuickScan Scan = new MELDADEX.POP.frmLabelQuickScan(this);
            Scan.ShowDialog();
        }

        /// <summary>
        /// Loads one item by id and adds it to the print list with the scanned quantity (0 becomes
        /// 1 in AddToGrid). It skips the class-component expansion and goes straight to
        /// AddtoFlexSelLblItemsTwo. Index 0 is passed only to satisfy the signature; outside Add
        /// All it affects nothing.
        /// </summary>
        public void LoadItemByQuickScan(int ItemID, int quantity)
        {

            string sql = @"select id,ItemLookupCode,Description,itemtype,quantity,0,0,Price,0,0,0,0,SerialNumberCount from item  where    id =" + ItemID;

            DataSet objDs = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql);

            DataTable dataTable = objDs.Tables[0];
            ILookupable objRow = new recLookup();

            foreach (DataRow r in dataTable.Rows)
            {
                DataRow dritems = dtShowItem.NewRow();
                // Copies the 13 query columns by position into the print row layout.
                for (int i = 0; i < 13; i++)
                {
                    dritems[i] = r[i];

                }

                dritems["keyQtyPrint"] = quantity;
                AddtoFlexSelLblItemsTwo(dritems, 0);

                if (grdShowLblItems.Rows.Count > 0)
                {

                    cmdRemoveAllLbl.Enabled = true;
                    cmdRemoveLbl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Finds an item whose alias starts with the text or whose lookup code equals it. With
        /// several matches the first row returned wins; with none, ExecuteScalar gives null and
        /// Convert.ToInt32 returns 0.
        /// </summary>
        public int GetItemID(string ItemLookUpCodeORAlias)
        {
            string sql = "select I.ID from item I left outer join Alias A on I.ID = A.ItemID where A.Alias like @Code + '%'  OR I.ItemLookupCode = @Code";
            return Convert.ToInt32(SqlHelper.ExecuteScalar(cn, CommandType.Text, sql, new SqlParameter("@Code", ItemLookUpCodeORAlias ?? string.Empty)));
        }

        /// <summary>
        /// Turns off the grid's confirmation prompt, so cmdRemoveLbl_Click deletes without asking.
        /// </summary>
        private void grdShowLblItems_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Choosing a different layout reloads its row and column defaults.
        /// </summary>
        private void grdLabelPath_AfterRowActivate(object sender, EventArgs e)
        {
            ChangeParamaters();
        }



    }
}
