/*
 * A three-step wizard dialog for filling a requisition worksheet (BO): an options page, an item
 * filter page and a progress page, each on its own panel stacked at the same spot. Back and Next
 * go through FindStep and SetStep. SetStep checks the options page when moving forward, swaps the
 * visible panel and updates the buttons and _currentStep. Finish shows the progress page and runs
 * Calculate, which builds a bohReqBatch from the controls, runs the job with progress callbacks
 * and copies the result into BO. The job can be stopped through the shared _cancelled and
 * _jobactive flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using System.Collections.Generic;
using System.Linq;
namespace MELDADEX.POP
{
	/// <summary>
	/// Summary description for frmReqOpen.
	/// </summary>
	public class frmReqOpenUD : System.Windows.Forms.Form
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
		private RrStdFilter ItemFilter;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
		private System.Windows.Forms.Panel linebox;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraButton cmdNext;
		private Infragistics.Win.Misc.UltraButton cmdFinish;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdBack;

		/// <summary>
		/// Set only by SetButtons, so it changes only after the panel swap in SetStep has worked;
		/// it starts at Init.
		/// </summary>
		private frmReqOpenStep _currentStep;
		private enum frmReqOpenDirection { None, Back, Next };
		private enum frmReqOpenStep { Init, Filter, Progress  };
		/// <summary>
		/// The supplier picked for the Specified option. Its Code is always written back into
		/// txtSupplier, and an ID of 0 counts as no supplier in SetStep.
		/// </summary>
		private recLookup _supplier = new recLookup();
		/// <summary>
		/// Set by Cancel while a job runs and read, then cleared, by JO_OnProgressStep.
		/// </summary>
		private bool _cancelled = false;
		/// <summary>
		/// True only inside Calculate; it decides whether Cancel stops the job or closes the
		/// dialog.
		/// </summary>
		private bool _jobactive = false;
		/// <summary>
		/// Passed to the supplier lookup together with the current ID.
		/// </summary>
		private DateTime _lastStamp = DateTime.Now;	//save last stamp before update!
		private System.Windows.Forms.Label lblItemCode2;
		private System.Windows.Forms.Label lblItemCode1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton OptPackUd;
		private System.Windows.Forms.RadioButton optFavUD;
		/// <summary>
		/// The worksheet that receives the calculated lines through JO.CopyTo.
		/// </summary>
		private MELDADEX.POP.BO.boReqWksh BO;
		/// <summary>
		/// Only TRANSFER_LIST changes anything, the window title in frmReqOpen_Load.
		/// </summary>
		private MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType _oType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmReqOpenUD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmReqOpenUD(MELDADEX.POP.BO.boReqWksh bo, MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType Otype)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_oType = Otype;
			BO = bo;

			// The layout pause covers all the control changes below and ends with ResumeLayout at
			// the end of the constructor.
			this.SuspendLayout();

			///////////////// Initialise controls /////////////////

			///Method
			optMethod.ValueList.ValueListItems.Clear();
			// Clears the method value list and fills it with values 1 to 3 only, so the designer's
			// value 0 entry is not offered.
			optMethod.ItemOrigin = new Point(5,3);
			optMethod.ItemSpacingVertical = 10;
			optMethod.ValueList.ValueListItems.Add(1, APP.Resources.AppResource.LBL_ORDER_ITEMS_BASED_ON);
			optMethod.ValueList.ValueListItems.Add(2, APP.Resources.AppResource.LBL_ORDER_ITEMS_SOLD);
			optMethod.ValueList.ValueListItems.Add(3, APP.Resources.AppResource.LBL_ORDER_ALL_SELECTED_ITEMS);
			////Supplier
			optSupplier.ValueList.ValueListItems.Clear();
			optSupplier.ValueList.ValueListItems.Add(0, APP.Resources.AppResource.LBL_PRIMARY_SUPP);
			optSupplier.ValueList.ValueListItems.Add(1, APP.Resources.AppResource.LBL_LOW_COST_SUPP);
			optSupplier.ValueList.ValueListItems.Add(2, APP.Resources.AppResource.LBL_SPECIFIED);

			///Filter
			ItemFilter.AddNoFilter();
			ItemFilter.AddTableFilter("Department", "department", "A.DepartmentID {0}");
			ItemFilter.AddTableFilter("Category", "category", "A.CategoryID {0}");
			ItemFilter.AddTableFilter("Supplier", "supplier", "A.SupplierID {0}");
			// Unlike the plain Supplier entry, this one matches items through the SupplierList
			// table instead of the item's own SupplierID column.
			ItemFilter.AddTableFilter("Primary Supplier", "supplier", "EXISTS (SELECT * FROM SupplierList WHERE ItemID = A.ID AND SupplierID {0})");
			ItemFilter.AddAdvancedFilter();
			ItemFilter.SetFilter(GlobalRMS.TableSchema["Item"], "ItemLookupCode");

			//Asistinte
			txtSupplier.ImageList = Global.FormRes.IconList;
			// Shows the first icon of the shared list on the lookup button keyed "FL", the key
			// txtSupplier_EditorButtonClick checks.
			txtSupplier.ButtonsRight["FL"].Appearance.Image = 0;


			///////////////// Set main screen size /////////////////

			ClientSize = new System.Drawing.Size(554, 307);

			///////////////// Evaluate screen layout /////////////////

			for(int i = 0; i < 3 ; i++) {
				Panel p = GetStepPanel(i);
				// All three panels share one spot. At x 172 a 380-wide panel ends at 552, inside
				// the 554-wide client area set above, so the designer's side-by-side layout
				// collapses into one page at a time.
				p.Location = new System.Drawing.Point(172, 4);
				p.Enabled = false;
				p.Visible = false;
			}
				
			///////////////// Start /////////////////
			
			SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);

			// The order date is set before the method option. If setting optMethod raises
			// optMethod_ValueChanged, the end date it derives is then based on today.
			datOrderDate.Value = System.DateTime.Today;
			optMethod.Value = 1;
			optSupplier.Value = 0;
			optFavUD.Checked = true;
			
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReqOpenUD));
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptPackUd = new System.Windows.Forms.RadioButton();
            this.optFavUD = new System.Windows.Forms.RadioButton();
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
            this.groupBox1.SuspendLayout();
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
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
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
            this.panel1.Controls.Add(this.groupBox1);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptPackUd);
            this.groupBox1.Controls.Add(this.optFavUD);
            this.groupBox1.Location = new System.Drawing.Point(11, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 63);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            // 
            // OptPackUd
            // 
            this.OptPackUd.AutoSize = true;
            this.OptPackUd.Location = new System.Drawing.Point(6, 41);
            this.OptPackUd.Name = "OptPackUd";
            this.OptPackUd.Size = new System.Drawing.Size(160, 17);
            this.OptPackUd.TabIndex = 1;
            this.OptPackUd.TabStop = true;
            this.OptPackUd.UseVisualStyleBackColor = true;
            // 
            // optFavUD
            // 
            this.optFavUD.AutoSize = true;
            this.optFavUD.Location = new System.Drawing.Point(6, 18);
            this.optFavUD.Name = "optFavUD";
            this.optFavUD.Size = new System.Drawing.Size(144, 17);
            this.optFavUD.TabIndex = 0;
            this.optFavUD.TabStop = true;
            this.optFavUD.UseVisualStyleBackColor = true;
            // 
            // chkNotOpenOrder
            // 
            this.chkNotOpenOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNotOpenOrder.Location = new System.Drawing.Point(213, 12);
            this.chkNotOpenOrder.Name = "chkNotOpenOrder";
            this.chkNotOpenOrder.Size = new System.Drawing.Size(127, 20);
            this.chkNotOpenOrder.TabIndex = 6;
            // 
            // txtSupplier
            // 
            editorButton1.Key = "FL";
            this.txtSupplier.ButtonsRight.Add(editorButton1);
            this.txtSupplier.Location = new System.Drawing.Point(94, 151);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(168, 21);
            this.txtSupplier.TabIndex = 4;
            this.txtSupplier.Validating += new System.ComponentModel.CancelEventHandler(this.txtSupplier_Validating);
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(8, 156);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(80, 16);
            this.lblSupplier.TabIndex = 36;
            // 
            // optSupplier
            // 
            this.optSupplier.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.optSupplier.ItemOrigin = new System.Drawing.Point(5, 2);
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_PRIMARY_SUPP;
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_LOW_COST_SUPP;
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_SPECIFIED;
            this.optSupplier.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optSupplier.ItemSpacingHorizontal = 20;
            this.optSupplier.ItemSpacingVertical = 5;
            this.optSupplier.Location = new System.Drawing.Point(8, 175);
            this.optSupplier.Name = "optSupplier";
            this.optSupplier.Size = new System.Drawing.Size(364, 24);
            this.optSupplier.TabIndex = 5;
            this.optSupplier.TextIndentation = 3;
            this.optSupplier.ValueChanged += new System.EventHandler(this.optSupplier_ValueChanged);
            // 
            // lblEndingDate
            // 
            this.lblEndingDate.Location = new System.Drawing.Point(201, 130);
            this.lblEndingDate.Name = "lblEndingDate";
            this.lblEndingDate.Size = new System.Drawing.Size(80, 16);
            this.lblEndingDate.TabIndex = 34;
            this.lblEndingDate.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_ENDING_DATE + ":";
            // 
            // lblStartingDate
            // 
            this.lblStartingDate.Location = new System.Drawing.Point(8, 131);
            this.lblStartingDate.Name = "lblStartingDate";
            this.lblStartingDate.Size = new System.Drawing.Size(80, 16);
            this.lblStartingDate.TabIndex = 33;
            this.lblStartingDate.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_STARTING_DATE + ":";
            // 
            // datEndingDate
            // 
            this.datEndingDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.datEndingDate.Location = new System.Drawing.Point(284, 126);
            this.datEndingDate.Name = "datEndingDate";
            this.datEndingDate.Size = new System.Drawing.Size(88, 21);
            this.datEndingDate.TabIndex = 3;
            this.datEndingDate.Value = null;
            // 
            // datStartingDate
            // 
            this.datStartingDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.datStartingDate.Location = new System.Drawing.Point(94, 125);
            this.datStartingDate.Name = "datStartingDate";
            this.datStartingDate.Size = new System.Drawing.Size(92, 21);
            this.datStartingDate.TabIndex = 2;
            this.datStartingDate.Value = null;
            // 
            // lblMethod
            // 
            this.lblMethod.Location = new System.Drawing.Point(8, 39);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(84, 16);
            this.lblMethod.TabIndex = 30;
            this.lblMethod.Text = MELDADEX.APP.Resources.AppResource.LBL_METHOD + ":";
            // 
            // optMethod
            // 
            this.optMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.optMethod.ItemOrigin = new System.Drawing.Point(5, 2);
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_MANUAL;
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_ORDER_ITEMS_BASED_ON;
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_ORDER_ITEMS_SOLD;
            valueListItem7.DataValue = 3;
            valueListItem7.DisplayText = MELDADEX.APP.Resources.AppResource.LBL_ORDER_ALL_SELECTED_ITEMS;
            this.optMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.optMethod.ItemSpacingHorizontal = 5;
            this.optMethod.ItemSpacingVertical = 5;
            this.optMethod.Location = new System.Drawing.Point(96, 39);
            this.optMethod.Name = "optMethod";
            this.optMethod.Size = new System.Drawing.Size(244, 80);
            this.optMethod.TabIndex = 1;
            this.optMethod.TextIndentation = 3;
            this.optMethod.ValueChanged += new System.EventHandler(this.optMethod_ValueChanged);
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Location = new System.Drawing.Point(8, 16);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(84, 16);
            this.lblOrderDate.TabIndex = 28;
            this.lblOrderDate.Text = MELDADEX.APP.Resources.AppResource.ORDERCARD_LBL_ORDERDATE + ":";
            // 
            // datOrderDate
            // 
            this.datOrderDate.DateTime = new System.DateTime(2004, 12, 14, 0, 0, 0, 0);
            this.datOrderDate.Location = new System.Drawing.Point(96, 12);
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
            this.ItemFilter.Location = new System.Drawing.Point(0, 0);
            this.ItemFilter.Name = "ItemFilter";
            this.ItemFilter.Size = new System.Drawing.Size(372, 212);
            this.ItemFilter.TabIndex = 0;
            // 
            // cmdNext
            // 
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdNext.Location = new System.Drawing.Point(388, 280);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 5;
            this.cmdNext.Text = MELDADEX.APP.Resources.AppResource.LBL_NEXT + ">";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdFinish
            // 
            this.cmdFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdFinish.Location = new System.Drawing.Point(472, 280);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(72, 23);
            this.cmdFinish.TabIndex = 6;
            this.cmdFinish.Text = MELDADEX.APP.Resources.AppResource.CMD_FINISH;
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdCancel.Location = new System.Drawing.Point(232, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdBack.Location = new System.Drawing.Point(316, 280);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 4;
            this.cmdBack.Text = "<" + MELDADEX.APP.Resources.AppResource.LBL_BACK;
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
            this.lblItemCode2.Text = MELDADEX.APP.Resources.AppResource.LBL_LOOKUP_CODE + ":";
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(8, 232);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(364, 23);
            this.pgbProgress.TabIndex = 0;
            this.pgbProgress.Text = MELDADEX.APP.Resources.AppResource.LBL_FORMATTED;
            // 
            // frmReqOpenUD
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
            this.Name = "frmReqOpenUD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = MELDADEX.APP.Resources.AppResource.INV_WKSH_PURCHASE;
            this.Load += new System.EventHandler(this.frmReqOpen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
		/// Convert.ToInt32 turns a null option value into 0 before the cast to the enum.
		/// </summary>
		private MELDADEX.POP.DB.ReqWkshItemSelect ItemSelect { get { return (ReqWkshItemSelect)Convert.ToInt32(optMethod.Value); } }
		private MELDADEX.POP.DB.ReqWkshSupplierSelect SupplierSelect { get  { return (ReqWkshSupplierSelect)Convert.ToInt32(optSupplier.Value); } }

		/// <summary>
		/// Enables or clears the date fields to match the chosen method. The pack-size option is
		/// enabled again on every change and disabled only for SalesPercentage.
		/// </summary>
		private void optMethod_ValueChanged(object sender, System.EventArgs e)
		{
			OptPackUd.Enabled = true;
			switch(ItemSelect) {
				case ReqWkshItemSelect.SalesPercentage:
					datStartingDate.Value = null;  datStartingDate.Enabled = false;
					// For example, an order date of the 1st gives an ending date of the 15th. The
					// cast relies on datOrderDate being non-nullable.
					datEndingDate.Value = ((DateTime)datOrderDate.Value).AddDays(14);  datEndingDate.Enabled = true;
					// This method forces the favourite option, so Calculate passes an IsFav of 0.
					optFavUD.Checked = true;
					OptPackUd.Enabled = false;
					break;
				case ReqWkshItemSelect.ItemsSold:
					datStartingDate.Value = null;    datStartingDate.Enabled = true;
					datEndingDate.Value = null;      datEndingDate.Enabled = true;
					break;
				default:	// Manually & All selected items
					datStartingDate.Value = null; datStartingDate.Enabled = false;
					datEndingDate.Value = null; datEndingDate.Enabled = false;
					break;
			}
		}
		private void optSupplier_ValueChanged(object sender, System.EventArgs e)
		{
			if (SupplierSelect == ReqWkshSupplierSelect.Specified)
				txtSupplier.Enabled = true;
			else {
				// Clearing both the record and the text box keeps a supplier from an earlier
				// Specified choice from reaching the batch.
				_supplier.Clear();
				txtSupplier.Value = _supplier.Code;
				txtSupplier.Enabled = false;
			}
		}

		private void txtSupplier_EditorButtonClick(object sender, EditorButtonEventArgs e) {
			try {
				if (e.Button.Key == "FL") {
					recSupplierLookup record = new recSupplierLookup();
					record.ID = _supplier.ID;
					// The lookup starts from the current supplier ID. _supplier changes only when
					// the lookup returns true with a different ID.
					if (Global.LookupApp.Supplier(record, _lastStamp)) 
						if (_supplier.ID != record.ID) {
							_supplier.ID = record.ID;
							_supplier.Code = record.Code;
							_supplier.Name = record.Name;
						}
					// The box is refreshed even when nothing changed, undoing any typing left in
					// it.
					txtSupplier.Value = _supplier.Code;
				}
			}
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
		}

		private void txtSupplier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Skips the database lookup when the text still equals the cached code, as after the
			// lookup button or a refresh.
			if (_supplier.Code == (string)txtSupplier.Value) return;
			bool ok = false;
			try {
				if (txtSupplier.Value == null) {
					_supplier.Clear();
				}
				else {
					recSupplier record = Global.BRule.DbRms.Record.GetSupplier(txtSupplier.Value, 2, null);
					// A missing record or an ID of 0 both count as an unknown code.
					if (record == null || record.ID == 0) throw new ValidationException(string.Format(APP.Resources.AppResource.MSG_VAL_INVALID2, "Supplier", "Code", txtSupplier.Value));
					_supplier.ID = record.ID;
					_supplier.Code = record.Code;
					_supplier.Name = record.Name;
				}
				ok = true;
			}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			// Cancelling keeps focus in the box. Either way the text falls back to the last good
			// code, so a bad entry is replaced by the previous supplier.
			if (ok == false)
				e.Cancel = true;
			txtSupplier.Value = _supplier.Code;
		}


		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// While Calculate runs, Cancel only raises the flag. The progress handler asks for
			// confirmation at its next step.
			if (_jobactive) 
				_cancelled = true;
			else
				DialogResult = DialogResult.Cancel;
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			SetStep(FindStep(frmReqOpenDirection.Back), frmReqOpenDirection.Back);
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			SetStep(FindStep(frmReqOpenDirection.Next), frmReqOpenDirection.Next);
		}

		private void cmdFinish_Click(object sender, System.EventArgs e)
		{
			// Moving to Progress passes SetStep's check without any test. The options page was
			// already checked when Next led to Filter.
			SetStep(frmReqOpenStep.Progress, frmReqOpenDirection.Next);
			if (Calculate())
				DialogResult = DialogResult.OK;
			else 
				SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);	//cancelled or error
		}

		private void SetStep(frmReqOpenStep step, frmReqOpenDirection dir)
		{
			#region Check previous Step
			// Checks apply only when moving forward into Filter, so Back never blocks and an
			// invalid options page cannot be left with Next.
			try {
				if (dir == frmReqOpenDirection.Next) {
					switch(step) {
						case frmReqOpenStep.Filter:
							if (ItemSelect == ReqWkshItemSelect.ItemsSold && datStartingDate.Value == null) 
								throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Starting Date"], "StartingDate");
							if ((ItemSelect == ReqWkshItemSelect.ItemsSold || ItemSelect == ReqWkshItemSelect.SalesPercentage) && datEndingDate.Value == null) 
								throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Ending Date"], "EndingDate");
							if (SupplierSelect == ReqWkshSupplierSelect.Specified && _supplier.ID == 0) 
								throw new ValidationException(Global.BRule.Session.TextRms["MSG_NOT_BLANK", "Supplier"], "Supplier");
							break;
						case frmReqOpenStep.Progress:
							break;
					}
				}
			}
			catch (ValidationException ex) {
				GlobalRMS.HandleValidation(ex.Message);
				// The switch matches Source against the names passed when throwing and returns
				// focus to that control if it can take it. The early return leaves the current
				// step unchanged.
				switch(ex.Source) {
					case "StartingDate": if (datStartingDate.Enabled) datStartingDate.Focus(); break;
					case "EndingDate": if (datEndingDate.Enabled) datEndingDate.Focus(); break;
					case "Supplier": if (txtSupplier.Enabled) txtSupplier.Focus(); break;
				}
				return;
			}
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); return; }
			#endregion

			try {
				// The old panel is hidden before the new one is shown. When both are the same
				// panel, as on the first call from the constructor, it simply ends up visible.
				Panel pnl = GetStepPanel((int)_currentStep);
				pnl.Visible = false;
				pnl.Enabled = false;

				pnl = GetStepPanel((int)step);
				pnl.Enabled = true;
				pnl.Visible = true;

				SetCaption(step);
				SetButtons(step);	
			}
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
		}

		private void SetButtons(frmReqOpenStep step)
		{
			switch (step) {
				case frmReqOpenStep.Init:
					cmdBack.Enabled = false;
					cmdNext.Enabled = true;
					cmdFinish.Enabled = false;
					break;
				case frmReqOpenStep.Filter:
					cmdBack.Enabled = true;
					// Next is off on the filter page because Finish is the only way to start the
					// job.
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
		/// Moves one step in the given direction. A step with no neighbour that way, such as Back
		/// from Init, returns the current step, so SetStep redraws the same page.
		/// </summary>
		private frmReqOpenStep FindStep(frmReqOpenDirection dir)
		{
			if (dir == frmReqOpenDirection.None) return _currentStep;
			if (dir == frmReqOpenDirection.Next) {
				switch(_currentStep) {
					case frmReqOpenStep.Init: return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter: return frmReqOpenStep.Progress;
				}
			}
			else {
				switch(_currentStep) {
					case frmReqOpenStep.Progress: return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter: return frmReqOpenStep.Init;
				}
			}
			return _currentStep;
		}


		private System.Windows.Forms.Panel GetStepPanel(int step) 
		{
			switch(step) {
				case (int)frmReqOpenStep.Filter: return panel2;
				case (int)frmReqOpenStep.Progress: return panel3;
			}
			// Init and any number outside the enum both map to the options panel.
			return panel1;
		}

		private bool Calculate()
		{
			bool ret = false;
			// Marks the job active before anything else, so Cancel clicks during the run set
			// _cancelled instead of closing the form.
			_jobactive = true;
			_cancelled = false;
			try {
				//Get values from gui
				bohReqBatch batch = new bohReqBatch(
					Convert.ToDateTime(datOrderDate.Value),
					ItemSelect,
					SupplierSelect,
					ItemFilter.Query);
				// Dates are copied only for the methods that enabled them. The matching blank
				// checks ran in SetStep.
				if (batch.ItemSelect == ReqWkshItemSelect.ItemsSold && datStartingDate.Value != null) 
					batch.StartDate = Convert.ToDateTime(datStartingDate.Value);
				if ((batch.ItemSelect == ReqWkshItemSelect.ItemsSold || batch.ItemSelect == ReqWkshItemSelect.SalesPercentage) && datEndingDate.Value != null) 
					batch.EndDate = Convert.ToDateTime(datEndingDate.Value);
				if (batch.SupplierSelect == ReqWkshSupplierSelect.Specified) 
					batch.SupplierID = _supplier.ID;
				batch.IncludeOpenOrders = chkNotOpenOrder.Checked;

				//Prepare Progress
				pgbProgress.Value = 0;
				lblItemCode1.Text = string.Empty;
				// Lets the reset progress bar and label repaint before the long job takes over the
				// UI thread.
				Application.DoEvents();
				this.Cursor = Cursors.WaitCursor;

				bool Change = false;

				Change = false; // Do not change Preffered Pack, otherwise the attr. selection will not be show if there is preffered pack in display range
				// Change is true only when the method value is 1.
				if (Convert.ToUInt32(optMethod.Value) == 1u)
				{
					Change = true;
				}

				// Calulate new
				joReqWksh JO = Global.BRule.JobMngt.CreateReqWksh(null);
				JO.OnProgressStep += new ProgressHandler(JO_OnProgressStep);

				// To store Fav_breakaway value and necessary for Purchase Order from calculate order qty
				int IsFav = 0;

				// IsFav is 0 with the favourite option checked and 2 with the pack-size option.
				if(optFavUD.Checked == true)
				{
					IsFav = 0;
				}
				else
				{
					IsFav = 2;
				}
				
				// The supplier ID is passed as it stands whatever the supplier option. The results
				// reach BO only if the calculation returns without an exception.
				JO.CalulateUD(batch, true, IsFav, _supplier.ID, Change);
				JO.CopyTo(BO);

				this.Cursor = Cursors.Default;
				ret = true;
			}
			catch (CancellException) { this.Cursor = Cursors.Default; }
			catch (Exception ex) { 
				this.Cursor = Cursors.Default;
				GlobalRMS.HandleError(this, ex); 
			}
			finally {
				// The flag is cleared on every path, so a later Cancel closes the dialog again.
				_jobactive = false;
			}
			return ret;
		}

		private void JO_OnProgressStep(object sender, ProgressEventArgs pe)
		{
			try {
				// On an error step the user chooses retry or stop, and declining retry cancels the
				// job.
				if (pe.Result == ProgressResultEnum.Error) {
					Application.DoEvents();
					pe.Cancelled = ! GlobalRMS.HandleErrorRetry(pe.Messsage);
				}
				else {
					pgbProgress.Value = pe.Percent;
					lblItemCode1.Text = pe.Messsage;
					// Pumping messages here is what lets a Cancel click run during the job and set
					// _cancelled. The flag is cleared before the question, so one click asks once.
					Application.DoEvents();
					if (_cancelled) {
						_cancelled = false;
						if (MessageBox.Show(APP.Resources.AppResource.MSG_ASK_CANCEL, APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
							pe.Cancelled = true;
					}
				}
			}
			catch {}
		}

		private void frmReqOpen_Load(object sender, System.EventArgs e) {
			// The translation runs before the resource texts below, so those texts are the ones
			// left on the three option controls.
			Global.Session.Translate.TranslateForm(this);
			Global.Session.Translate.TranslateControls(ItemFilter.Controls);
			OptPackUd.Text = APP.Resources.AppResource.LBL_SHOW_PACK_SIZE_SELECTION;
			optFavUD.Text = APP.Resources.AppResource.LBL_FAV_BREAKAWAY_ITEM + " ";
			chkNotOpenOrder.Text = APP.Resources.AppResource.LBL_UPD_OPEN_ORDERS;

			if (_oType == PurchaseOrderType.TRANSFER_LIST)
				this.Text = APP.Resources.AppResource.INV_WKSH_TRIN;
		}

		private void ItemFilter_Load(object sender, EventArgs e)
		{

		}

		
	}
}
