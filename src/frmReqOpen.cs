/*
 * A three-step wizard dialog collects requisition settings (order date, item-selection method,
 * date range, supplier choice, open-order flag), then an item filter, and then runs a worksheet
 * calculation whose results are copied into the business object passed to the constructor. Three
 * panels share one spot on the form, and SetStep shows exactly one of them while the
 * Back/Next/Finish buttons follow the current step. Finish checks the filter, shows the progress
 * panel and calls Calculate. Calculate runs the job synchronously on the UI thread. Its progress
 * callback pumps messages, so a Cancel click can set a flag that the callback then turns into a
 * cancellation request. The purchase order type switches supplier handling and captions for
 * transfer-in orders.
 */
#region USING DIRECTIVES
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using ADB = MELDADEX.APP.DB;
using ACO = MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
#endregion USING DIRECTIVES

namespace MELDADEX.POP
{
    /// <summary>
    /// Summary description for frmReqOpen.
    /// </summary>
    public class frmReqOpen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMethod;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optMethod;
        private System.Windows.Forms.Label lblOrderDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNotOpenOrder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private System.Windows.Forms.Label lblSupplier;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optSupplier;
        private System.Windows.Forms.Label lblEndingDate;
        private System.Windows.Forms.Label lblStartingDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datEndingDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datStartingDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datOrderDate;
        private RMSPOP.Forms.RrStdFilter ItemFilter;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
        private System.Windows.Forms.Panel linebox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraButton cmdNext;
        private Infragistics.Win.Misc.UltraButton cmdFinish;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdBack;
        /// <summary>
        /// Current wizard step; it starts at Init through the enum default and is updated only by
        /// SetButtons, so it always names the panel that is currently visible.
        /// </summary>
        private frmReqOpenStep _currentStep;
        /// <summary>
        /// Set by Cancel while a job runs; read and reset by the progress callback, which then asks
        /// the user to confirm.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// True only for the duration of Calculate; it tells Cancel whether to request job
        /// cancellation or close the dialog.
        /// </summary>
        private bool _jobactive;
        private System.Windows.Forms.Label lblItemCode2;
        private System.Windows.Forms.Label lblItemCode1;

        /// <summary>
        /// Direction of a step change; FindStep maps it to a target step, and SetStep validates
        /// input only for Next.
        /// </summary>
        private enum frmReqOpenDirection
        {
            None,
            Back,
            Next
        }

        /// <summary>
        /// Step order matters: GetStepPanel and the constructor's panel loop use the numeric
        /// values, and Progress + 1 gives the panel count of three.
        /// </summary>
        private enum frmReqOpenStep
        {
            Init,
            Filter,
            Progress
        }

        private MELDADEX.POP.BO.boReqWksh BO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplierName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplier picked for the Specified option; an ID of 0 means no supplier has been chosen,
        /// which SetStep rejects before moving to the filter step.
        /// </summary>
        private RMSPOP.Common.recLookup _supplier = new MELDADEX.RMSPOP.Common.recLookup();
        /// <summary>
        /// Passed to the supplier lookup on every button click; it is only set when the form is
        /// created.
        /// </summary>
        private DateTime _lastStamp = DateTime.Now;
        /// <summary>
        /// Order type; TransferInOrder forces all suppliers and hides the supplier controls, and
        /// both transfer types change the last argument of the calculation.
        /// </summary>
        private ACO.PurchaseOrderType _oType;

        /// <summary>
        /// Builds only the controls and button texts; option lists, filter setup, layout and the
        /// order type come from the other constructor.
        /// </summary>
        public frmReqOpen()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            AssignLabel();

        }
        /// <summary>
        /// Sets up a dialog that writes its calculated worksheet into bo. Layout is suspended while
        /// the option lists, filter and panels are rebuilt, then resumed once.
        /// </summary>
        public frmReqOpen(MELDADEX.POP.BO.boReqWksh bo, ACO.PurchaseOrderType Otype)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            AssignLabel();
            _oType = Otype;
            this.BO = bo;
            this.SuspendLayout();
            //Method
            optMethod.ValueList.ValueListItems.Clear();
            // The designer option lists are replaced here. Method values are 0, 1 and 3, and each
            // is cast straight to ReqWkshItemSelect by ItemSelect.
            optMethod.ItemOrigin = new Point(5, 3);
            optMethod.ItemSpacingVertical = 10;
            optMethod.ValueList.ValueListItems.Add(0, AppResource.LBL_ORDER_ITEMS_BASED_ON);
            optMethod.ValueList.ValueListItems.Add(1, AppResource.LBL_ORDER_ITEMS_SOLD);
            optMethod.ValueList.ValueListItems.Add(3, AppResource.LBL_MANUAL);
            //Supplier
            optSupplier.ValueList.ValueListItems.Clear();
            optSupplier.ValueList.ValueListItems.Add(0, AppResource.LBL_PRIMARY_SUPP);
            optSupplier.ValueList.ValueListItems.Add(1, AppResource.LBL_LOW_COST_SUPP);
            optSupplier.ValueList.ValueListItems.Add(2, AppResource.LBL_SPECIFIED);
			//Item Filter
			ItemFilter.AddNoFilter();
			ItemFilter.AddTableFilter("Department", "department", "A.DepartmentID {0}");
			ItemFilter.AddTableFilter("Category", "category", "A.CategoryID {0}");
			ItemFilter.AddTableFilter("Supplier", "supplier", "EXISTS (SELECT * FROM SupplierList WHERE ItemID = A.ID AND SupplierID {0})");
			ItemFilter.AddAdvancedFilter();
			ItemFilter.SetFilter(GlobalRMS.TableSchema["Item"], "ItemLookupCode");
            //Button
            txtSupplier.ImageList = Global.FormRes.IconList;
            // Gives the lookup button FL its icon from the shared image list; FL is the only key
            // the click handler acts on.
            txtSupplier.ButtonsRight["FL"].Appearance.Image = 0;

            //Form Layout
            this.ClientSize = new Size(554, 307);

            Panel pnl;
            // Moves all three step panels onto panel1's position and hides them, so SetStep can
            // show one at a time in the same place.
            for (int ndx = 0; ndx < (int)frmReqOpenStep.Progress + 1; ndx++)
            {
                pnl = GetStepPanel(ndx);
                pnl.Location = new Point(172, 4);
                pnl.Enabled = false;
                pnl.Visible = false;
            }
            // _currentStep is already Init, so this hides and then reshows panel1 and sets the
            // Init button state.
            SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
            // The order date is set before optMethod.Value; this order matters if the method
            // handler runs here, because it reads the order date.
            datOrderDate.Value = DateTime.Today;
            optMethod.Value = 0;
            optSupplier.Value = 0;
            this.ResumeLayout(false);
        }

        void AssignLabel()
        {
            cmdCancel.Text = AppResource.CMD_CANCEL;
            cmdFinish.Text = AppResource.CMD_FINISH;
            cmdNext.Text = AppResource.CMD_NEXT;
            cmdBack.Text = AppResource.CMD_BACK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.linebox = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSupplierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkNotOpenOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.optSupplier = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblEndingDate = new System.Windows.Forms.Label();
            this.lblStartingDate = new System.Windows.Forms.Label();
            this.datEndingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.datStartingDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblMethod = new System.Windows.Forms.Label();
            this.optMethod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.datOrderDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ItemFilter = new MELDADEX.RMSPOP.Forms.RrStdFilter();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdFinish = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblItemCode1 = new System.Windows.Forms.Label();
            this.lblItemCode2 = new System.Windows.Forms.Label();
            this.pgbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOpenOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datOrderDate)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picLogo.Image = global::MELDADEX.POP.Properties.Resources._6_Purchase_Order_Requisition_Wizard_a;
            this.picLogo.Location = new System.Drawing.Point(4, 4);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(164, 264);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // linebox
            // 
            this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linebox.Location = new System.Drawing.Point(4, 272);
            this.linebox.Name = "linebox";
            this.linebox.Size = new System.Drawing.Size(540, 4);
            this.linebox.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSupplierName);
            this.panel1.Controls.Add(this.chkNotOpenOrder);
            this.panel1.Controls.Add(this.txtSupplier);
            this.panel1.Controls.Add(this.lblSupplier);
            this.panel1.Controls.Add(this.optSupplier);
            this.panel1.Controls.Add(this.lblEndingDate);
            this.panel1.Controls.Add(this.lblStartingDate);
            this.panel1.Controls.Add(this.datEndingDate);
            this.panel1.Controls.Add(this.datStartingDate);
            this.panel1.Controls.Add(this.lblMethod);
            this.panel1.Controls.Add(this.optMethod);
            this.panel1.Controls.Add(this.lblOrderDate);
            this.panel1.Controls.Add(this.datOrderDate);
            this.panel1.Location = new System.Drawing.Point(172, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 264);
            this.panel1.TabIndex = 0;
            // 
            // txtSupplierName
            // 
            this.txtSupplierName.Location = new System.Drawing.Point(193, 204);
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.ReadOnly = true;
            this.txtSupplierName.Size = new System.Drawing.Size(179, 21);
            this.txtSupplierName.TabIndex = 37;
            // 
            // chkNotOpenOrder
            // 
            this.chkNotOpenOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNotOpenOrder.Location = new System.Drawing.Point(8, 179);
            this.chkNotOpenOrder.Name = "chkNotOpenOrder";
            this.chkNotOpenOrder.Size = new System.Drawing.Size(176, 20);
            this.chkNotOpenOrder.TabIndex = 6;
            this.chkNotOpenOrder.Text = "Update Open Orders";
            // 
            // txtSupplier
            // 
            editorButton1.Key = "FL";
            this.txtSupplier.ButtonsRight.Add(editorButton1);
            this.txtSupplier.Location = new System.Drawing.Point(93, 204);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(92, 21);
            this.txtSupplier.TabIndex = 4;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            this.txtSupplier.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplier_Validating);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(8, 207);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(80, 16);
            this.lblSupplier.TabIndex = 36;
            this.lblSupplier.Text = "Supplier";
            // 
            // optSupplier
            // 
            this.optSupplier.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.optSupplier.ItemOrigin = new System.Drawing.Point(5, 2);
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Primary Supplier";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Low cost Supplier";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Specified";
            this.optSupplier.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optSupplier.ItemSpacingHorizontal = 20;
            this.optSupplier.ItemSpacingVertical = 5;
            this.optSupplier.Location = new System.Drawing.Point(8, 231);
            this.optSupplier.Name = "optSupplier";
            this.optSupplier.Size = new System.Drawing.Size(364, 24);
            this.optSupplier.TabIndex = 5;
            this.optSupplier.TextIndentation = 3;
            this.optSupplier.ValueChanged += new System.EventHandler(this.optSupplier_ValueChanged);
            // 
            // lblEndingDate
            // 
            this.lblEndingDate.Location = new System.Drawing.Point(200, 147);
            this.lblEndingDate.Name = "lblEndingDate";
            this.lblEndingDate.Size = new System.Drawing.Size(80, 16);
            this.lblEndingDate.TabIndex = 34;
            this.lblEndingDate.Text = "Ending Data";
            // 
            // lblStartingDate
            // 
            this.lblStartingDate.Location = new System.Drawing.Point(8, 147);
            this.lblStartingDate.Name = "lblStartingDate";
            this.lblStartingDate.Size = new System.Drawing.Size(80, 16);
            this.lblStartingDate.TabIndex = 33;
            this.lblStartingDate.Text = "Starting Date";
            // 
            // datEndingDate
            // 
			this.datEndingDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.datEndingDate.Location = new System.Drawing.Point(284, 145);
            this.datEndingDate.Name = "datEndingDate";
            this.datEndingDate.Size = new System.Drawing.Size(88, 21);
            this.datEndingDate.TabIndex = 3;
            this.datEndingDate.Value = null;
            // 
            // datStartingDate
            // 
			this.datStartingDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.datStartingDate.Location = new System.Drawing.Point(92, 145);
            this.datStartingDate.Name = "datStartingDate";
            this.datStartingDate.Size = new System.Drawing.Size(92, 21);
            this.datStartingDate.TabIndex = 2;
            this.datStartingDate.Value = null;
            // 
            // lblMethod
            // 
            this.lblMethod.Location = new System.Drawing.Point(8, 34);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(84, 16);
            this.lblMethod.TabIndex = 30;
            this.lblMethod.Text = "Method";
            // 
            // optMethod
            // 
            this.optMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.optMethod.ItemOrigin = new System.Drawing.Point(5, 2);
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Manual";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Order Items based on re-order information";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Order Items that have been recently sold";
            valueListItem7.DataValue = 3;
            valueListItem7.DisplayText = "Order all selected Items";
            this.optMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.optMethod.ItemSpacingHorizontal = 5;
            this.optMethod.ItemSpacingVertical = 5;
            this.optMethod.Location = new System.Drawing.Point(8, 54);
            this.optMethod.Name = "optMethod";
            this.optMethod.Size = new System.Drawing.Size(364, 80);
            this.optMethod.TabIndex = 1;
            this.optMethod.TextIndentation = 3;
            this.optMethod.ValueChanged += new System.EventHandler(this.optMethod_ValueChanged);
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Location = new System.Drawing.Point(8, 9);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(84, 16);
            this.lblOrderDate.TabIndex = 28;
            this.lblOrderDate.Text = "Order Date";
            // 
            // datOrderDate
            // 
            this.datOrderDate.DateTime = new System.DateTime(2004, 12, 14, 0, 0, 0, 0);
            this.datOrderDate.Location = new System.Drawing.Point(96, 5);
            this.datOrderDate.Name = "datOrderDate";
            this.datOrderDate.Nullable = false;
            this.datOrderDate.Size = new System.Drawing.Size(92, 21);
            this.datOrderDate.TabIndex = 0;
            this.datOrderDate.Value = new System.DateTime(2004, 12, 14, 0, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ItemFilter);
            this.panel2.Location = new System.Drawing.Point(560, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 264);
            this.panel2.TabIndex = 1;
            // 
            // ItemFilter
            // 
            this.ItemFilter.Location = new System.Drawing.Point(4, 8);
            this.ItemFilter.Name = "ItemFilter";
            this.ItemFilter.Size = new System.Drawing.Size(372, 252);
            this.ItemFilter.TabIndex = 0;
            this.ItemFilter.Load += new System.EventHandler(this.ItemFilter_Load);
            // 
            // cmdNext
            // 
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.cmdNext.Location = new System.Drawing.Point(388, 280);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 5;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdFinish
            // 
            this.cmdFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.cmdFinish.Location = new System.Drawing.Point(472, 280);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(72, 23);
            this.cmdFinish.TabIndex = 6;
            this.cmdFinish.Text = "&Finish";
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.cmdCancel.Location = new System.Drawing.Point(232, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.cmdBack.Location = new System.Drawing.Point(316, 280);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 4;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblItemCode1);
            this.panel3.Controls.Add(this.lblItemCode2);
            this.panel3.Controls.Add(this.pgbProgress);
            this.panel3.Location = new System.Drawing.Point(560, 276);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 264);
            this.panel3.TabIndex = 2;
            // 
            // lblItemCode1
            // 
            this.lblItemCode1.Location = new System.Drawing.Point(116, 208);
            this.lblItemCode1.Name = "lblItemCode1";
            this.lblItemCode1.Size = new System.Drawing.Size(256, 16);
            this.lblItemCode1.TabIndex = 2;
            // 
            // lblItemCode2
            // 
            this.lblItemCode2.Location = new System.Drawing.Point(12, 208);
            this.lblItemCode2.Name = "lblItemCode2";
            this.lblItemCode2.Size = new System.Drawing.Size(100, 16);
            this.lblItemCode2.TabIndex = 1;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(8, 232);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(364, 23);
            this.pgbProgress.TabIndex = 0;
            this.pgbProgress.Text = "[Formatted]";
            // 
            // frmReqOpen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(942, 543);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdFinish);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linebox);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReqOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmReqOpen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOpenOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datEndingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datStartingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datOrderDate)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Raw option value cast to the enum, so the values given to optMethod must match
        /// ReqWkshItemSelect members.
        /// </summary>
        private ReqWkshItemSelect ItemSelect
        {
            get { return (ReqWkshItemSelect)Convert.ToInt32(optMethod.Value); }
        }

        private ReqWkshSupplierSelect SupplierSelect
        {
            get
            {
                // Transfer-in orders ignore the supplier options, whose controls are hidden in
                // Load, and use all suppliers.
                if (_oType == ACO.PurchaseOrderType.TransferInOrder)
                    return ReqWkshSupplierSelect.SelectedAllSuppliers;
                else
                    return (ReqWkshSupplierSelect)Convert.ToInt32(optSupplier.Value);
            }
        }

        /// <summary>
        /// Enables only the date fields the chosen method needs and clears them. Calculate and
        /// SetStep read the same method cases.
        /// </summary>
        private void optMethod_ValueChanged(object sender, System.EventArgs e)
        {
            switch (ItemSelect)
            {
                case ReqWkshItemSelect.Recent:
                    {
                        datStartingDate.Value = null;
                        datStartingDate.Enabled = false;
                        // Recent defaults the end date to two weeks after the order date; for
                        // example, an order date of 10 March gives 24 March. The start date stays
                        // empty and disabled.
                        datEndingDate.Value = ((DateTime)datOrderDate.Value).AddDays(14);
                        datEndingDate.Enabled = true;
                        break;
                    }
                case ReqWkshItemSelect.Sold:
                    {
                        datStartingDate.Value = null;
                        datStartingDate.Enabled = true;
                        datEndingDate.Value = null;
                        datEndingDate.Enabled = true;
                        break;
                    }
                // Any other method uses no dates, so both fields are cleared and locked.
                default:
                    {
                        datStartingDate.Value = null;
                        datStartingDate.Enabled = false;
                        datEndingDate.Value = null;
                        datEndingDate.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Only Specified lets the user type a supplier. Any other choice clears _supplier, which
        /// also empties both text boxes, so a stale ID is not sent to Calculate.
        /// </summary>
        private void optSupplier_ValueChanged(object sender, System.EventArgs e)
        {
            if (SupplierSelect == ReqWkshSupplierSelect.Specified)
            {
                txtSupplier.Enabled = true;
            }
            else
            {
                _supplier.Clear();
                txtSupplier.Value = _supplier.Code;
                txtSupplierName.Value = _supplier.Name;
                txtSupplier.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the supplier lookup seeded with the current ID. The stored supplier is replaced
        /// only when the lookup returns true with a different ID. The text boxes are then refreshed
        /// from _supplier in every case.
        /// </summary>
        private void txtSupplier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key != "FL") return;
                recSupplierLookup sup = new recSupplierLookup();
                sup.ID = _supplier.ID;
                if (Global.LookupApp.Supplier(sup, this._lastStamp))
                    if (_supplier.ID != sup.ID)
                    {
                        _supplier.ID = sup.ID;
                        _supplier.Code = sup.Code;
                        _supplier.Name = sup.Name;
                    }
                txtSupplier.Value = _supplier.Code;
                txtSupplierName.Value = _supplier.Name;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Resolves a typed supplier code into _supplier. It returns at once when the text already
        /// matches the stored code, which avoids a database hit on each focus change.
        /// </summary>
        private void txtSupplier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_supplier.Code == (string)txtSupplier.Value) return;
            bool valid = false;
            try
            {
                if (txtSupplier.Value == null)
                {
                    // Clearing the text clears the selection and counts as valid.
                    _supplier.Clear();
                }
                else
                {
                    recSupplier rec = Global.BRule.DbRms.Record.GetSupplier(txtSupplier.Value, (int)LookupType.Code, null);
                    // An unknown code, returned as no record or as ID 0, becomes a validation
                    // message rather than an error.
                    if (rec == null || rec.ID == 0)
                        throw new ValidationException(string.Format(AppResource.MSG_VAL_INVALID2, "Supplier", "Code", txtSupplier.Value));
                    _supplier.ID = rec.ID;
                    _supplier.Code = rec.Code;
                    _supplier.Name = rec.Name;
                }
                valid = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            // On failure, cancelling keeps focus in the box. The text is then reset to the last
            // accepted code, so invalid input is reverted either way.
            if (!valid) e.Cancel = true;
            txtSupplier.Value = _supplier.Code;
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // During Calculate this only raises a flag that the progress callback acts on.
            // Otherwise setting DialogResult closes the dialog.
            if (_jobactive)
                _cancelled = true;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            // FindStep returns the current step when there is nowhere to go, so Back at Init just
            // redraws Init.
            SetStep(FindStep(frmReqOpenDirection.Back), frmReqOpenDirection.Back);
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            SetStep(FindStep(frmReqOpenDirection.Next), frmReqOpenDirection.Next);
        }

        /// <summary>
        /// Requires at least one filter or selection. It then shows the progress panel, runs the
        /// job and closes with OK on success. On failure or cancellation it returns to the first
        /// step with the user's inputs kept.
        /// </summary>
        private void cmdFinish_Click(object sender, System.EventArgs e)
        {
            if (!SelectEntity())
                MessageBox.Show(AppResource.MSG_SELECT_FILTER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);				
            else
            {				
                SetStep(frmReqOpenStep.Progress, frmReqOpenDirection.Next);						
                if (Calculate())
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;		
				else
                    SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
            }
        }

        /// <summary>
        /// Checks if the entity list is filled
        /// </summary>
        private bool SelectEntity()
        {
            // Any filter entry counts as selected; without filters, at least one select entry must
            // be marked Selected. With no filters and no selects, the result is false.
            bool selected = false;
            if (ItemFilter.Query.Filters != null && ItemFilter.Query.Filters.Count != 0)
                return true;
            else
            {
                if (ItemFilter.Query.Selects != null)
                {
                    foreach (rrFilterSelection filt in ItemFilter.Query.Selects)
                    {
                        if (filt.Selected) selected = true;
                    }
                }
                return selected;
            }
        }
       
        /// <summary>
        /// Switches the visible panel to step. Moving Next into Filter first checks the first-page
        /// inputs. A failed check leaves the panels and _currentStep unchanged and focuses the
        /// offending field.
        /// </summary>
        private void SetStep(frmReqOpenStep step, frmReqOpenDirection dir)
        {
            try
            {
                if (dir == frmReqOpenDirection.Next)
                {
                    switch (step)
                    {
                        case frmReqOpenStep.Filter:
                            // Sold needs both dates and Recent needs only the end date, matching
                            // the fields optMethod_ValueChanged enables.
                            if (ItemSelect == ReqWkshItemSelect.Sold && datStartingDate.Value == null)
                                throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Starting Date"], "StartingDate");
                            if ((ItemSelect == ReqWkshItemSelect.Sold || ItemSelect == ReqWkshItemSelect.Recent) && datEndingDate.Value == null)
                                throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Ending Date"], "EndingDate");
                            // A Specified supplier must have been resolved by validation or
                            // lookup, meaning a nonzero ID.
                            if (SupplierSelect == ReqWkshSupplierSelect.Specified && _supplier.ID == 0)
                                throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Supplier"], "Supplier");
                            break;
                        case frmReqOpenStep.Progress:
                            break;
                    }
                }
                // The old panel is hidden before the new one is shown. SetButtons must run last
                // because it records the new current step.
                Panel pnl = GetStepPanel((int)_currentStep);
                pnl.Visible = false;
                pnl.Enabled = false;
                pnl = GetStepPanel((int)step);
                pnl.Enabled = true;
                pnl.Visible = true;
                SetCaption(step);
                SetButtons(step);
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
                // Focus moves only when ex.Source equals one of the names given when throwing
                // above, and only if that control is enabled.
                switch (ex.Source)
                {
                    case "StartingDate":
                        if (datStartingDate.Enabled) datStartingDate.Focus(); break;
                    case "EndingDate":
                        if (datEndingDate.Enabled) datEndingDate.Focus(); break;
                    case "Supplier":
                        if (txtSupplier.Enabled) txtSupplier.Focus(); break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Init allows only Next, Filter allows Back and Finish, and Progress disables all three so
        /// the job cannot be restarted or left through the buttons.
        /// </summary>
        private void SetButtons(frmReqOpenStep step)
        {
            switch (step)
            {
                case frmReqOpenStep.Init:
                    cmdBack.Enabled = false;
                    cmdNext.Enabled = true;
                    cmdFinish.Enabled = false;
                    break;
                case frmReqOpenStep.Filter:
                    cmdBack.Enabled = true;
                    cmdNext.Enabled = false;
                    cmdFinish.Enabled = true;
                    break;
                case frmReqOpenStep.Progress:
                    cmdBack.Enabled = false;
                    cmdNext.Enabled = false;
                    cmdFinish.Enabled = false;
                    break;
            }
            _currentStep = step;
        }

        private void SetCaption(frmReqOpenStep step)
        {
        }

        /// <summary>
        /// Maps the current step and a direction to the target step: Next goes Init→Filter→Progress
        /// and Back goes Progress→Filter→Init. Any move past either end returns the current step.
        /// </summary>
        private frmReqOpenStep FindStep(frmReqOpenDirection dir)
        {
            if (dir == frmReqOpenDirection.None)
                return _currentStep;
            else if (dir == frmReqOpenDirection.Next)
            {
                switch (_currentStep)
                {
                    case frmReqOpenStep.Init:
                        return frmReqOpenStep.Filter;
                    case frmReqOpenStep.Filter:
                        return frmReqOpenStep.Progress;
                }
            }
			else
			{
				switch (_currentStep)
				{
					case frmReqOpenStep.Progress:
						return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter:
						return frmReqOpenStep.Init;
				}
			}
            return _currentStep;
        }
		
        /// <summary>
        /// Anything other than Filter or Progress, including Init, maps to panel1.
        /// </summary>
        private Panel GetStepPanel(int step)
        {
            switch (step)
            {
                case (int)frmReqOpenStep.Filter:
                    return this.panel2;
                case (int)frmReqOpenStep.Progress:
                    return this.panel3;
                default:
                    return this.panel1;
            }
        }

        /// <summary>
        /// Builds a batch from the form and runs the job synchronously. It returns true only when
        /// the job finishes and its results are copied into BO. _jobactive brackets the run, so
        /// Cancel knows a job is in progress.
        /// </summary>
        private bool Calculate()
        {
            bool ret = false;			
			this._jobactive = true;
			this._cancelled = false;
            try
            {
                bohReqBatch Batch = new bohReqBatch(Convert.ToDateTime(datOrderDate.Value), ItemSelect, SupplierSelect, ItemFilter.Query, _oType);
                // Dates are passed only for the methods that use them, mirroring the SetStep
                // checks.
                if (Batch.ItemSelect == ReqWkshItemSelect.Sold && datStartingDate.Value != null)
                    Batch.StartDate = Convert.ToDateTime(datStartingDate.Value);
                if ((Batch.ItemSelect == ReqWkshItemSelect.Sold || Batch.ItemSelect == ReqWkshItemSelect.Recent) && datEndingDate.Value != null)
                    Batch.EndDate = Convert.ToDateTime(datEndingDate.Value);
                // The supplier ID is sent only for Specified; the other supplier modes leave the
                // batch default.
                if (Batch.SupplierSelect == ReqWkshSupplierSelect.Specified)
                    Batch.SupplierID = _supplier.ID;
                Batch.IncludeOpenOrders = chkNotOpenOrder.Checked;
                //reset the progressbar
                this.pgbProgress.Value = 0;
                this.lblItemCode1.Text = string.Empty;

                // Lets the progress panel and reset bar paint before the long synchronous call
                // blocks the UI thread.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                joReqWksh JO = Global.BRule.JobMngt.CreateReqWksh(null);
                JO.OnProgressStep += new ProgressHandler(JO_OnProgressStep);
                // The final flag is true for both transfer order types. The run blocks until it
                // ends or the progress callback requests cancellation.
                JO.Calulate(Batch, false,0, (this._oType == ACO.PurchaseOrderType.TransferInOrder || this._oType == ACO.PurchaseOrderType.TransferInventory));
                JO.CopyTo(this.BO);
                this.Cursor = Cursors.Default;
				ret = true;
            }
            catch (CancellException)
            {
                this.Cursor = Cursors.Default;
                //Cancelled by user
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                GlobalRMS.HandleError(this, ex);
            }
			// Reached after success, cancellation or error, so the Cancel button closes the dialog
			// again afterward.
			this._jobactive = false;
            return ret;
        }

        /// <summary>
        /// Called by the job during Calculate. On an error step it asks whether to retry and
        /// cancels if not. Otherwise it updates the bar and item code, then pumps messages so a
        /// pending Cancel click can set _cancelled.
        /// </summary>
        private void JO_OnProgressStep(object sender, RMSPOP.Common.ProgressEventArgs pe)
        {
            try
            {
                if (pe.Result == ProgressResultEnum.ERROR)
                {
                    Application.DoEvents();
                    pe.Cancelled = !GlobalRMS.HandleErrorRetry(pe.Messsage);
                }
                else
                {
                    this.pgbProgress.Value = pe.Percent;
                    this.lblItemCode1.Text = pe.Messsage;
                    Application.DoEvents();
                    // The flag is reset before asking, so answering No lets the job continue and a
                    // later Cancel click asks again.
                    if (this._cancelled)
                    {
                        _cancelled = false;
                        if (MessageBox.Show(AppResource.MSG_ASK_CANCEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            pe.Cancelled = true;
                    }
                }
            }
            catch { /* intercept app close error inside batch process*/ }
        }

        /// <summary>
        /// Replaces designer texts with resource strings and sets the logo, caption and
        /// supplier-control visibility from the order type.
        /// </summary>
        private void frmReqOpen_Load(object sender, System.EventArgs e)
        {
            // label
            this.Text =  AppResource.INV_WKSH_PURCHASE;
            this.chkNotOpenOrder.Text = AppResource.LBL_UPD_OPEN_ORDERS;
            this.lblSupplier.Text = AppResource.COL_CAP_SUPPLIER + ":";
            this.lblEndingDate.Text = AppResource.COL_CAP_ENDING_DATE + ":";
            this.lblStartingDate.Text = AppResource.COL_CAP_STARTING_DATE + ":";
            this.lblMethod.Text = AppResource.LBL_METHOD + ":";
            this.lblOrderDate.Text = AppResource.ORDERCARD_LBL_ORDERDATE+ ":";
            this.lblItemCode2.Text = AppResource.LBL_LOOKUP_CODE+ ":";
            
            // Items are relabelled by position, not by value, so the texts depend on the list
            // order built in the constructor.
            this.optMethod.Items[0].DisplayText = AppResource.LBL_ORDER_ITEMS_BASED_ON;
            this.optMethod.Items[1].DisplayText = AppResource.LBL_ORDER_ITEMS_SOLD;
            this.optMethod.Items[2].DisplayText = AppResource.LBL_MANUAL;


            switch (_oType)
            {
                case ACO.PurchaseOrderType.PurchaseOrder:
                    this.picLogo.Image = MELDADEX.POP.Properties.Resources._6_Purchase_Order_Requisition_Wizard_a; break;
                case ACO.PurchaseOrderType.TransferInOrder:
                    this.picLogo.Image = MELDADEX.POP.Properties.Resources._6_Transfer_In_Requisition_Wizard_a; break;
            }

            if (_oType == ACO.PurchaseOrderType.TransferInOrder)
            {
                this.Text = AppResource.INV_WKSH_TRIN;
            }

            // One chained assignment hides the open-order flag and all supplier controls for
            // transfer-in orders and shows them for other types.
            this.chkNotOpenOrder.Visible = this.lblSupplier.Visible = this.optSupplier.Visible = this.txtSupplier.Visible = this.txtSupplierName.Visible = 
            (this._oType != ACO.PurchaseOrderType.TransferInOrder);
        }

        private void ItemFilter_Load(object sender, System.EventArgs e)
        {

        }
        #region Overrides
        /// <summary>
        /// Escape closes the form at any step and reports the key as handled, so it is not passed
        /// on to other handlers.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.Escape))
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Overrides
    }
}
