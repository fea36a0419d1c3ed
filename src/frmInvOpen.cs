/*
 * A wizard dialog that collects a cost adjustment task and its invoice and document filters, runs
 * a worksheet calculation job, and copies the job's result into the business object passed to the
 * constructor. Four step panels share one slot on the form, and SetStep hides the panel for
 * _currentStep before showing the panel for the requested step. FindStep picks the next step from
 * the current step, the direction and the selected task; the supplier-order task skips the invoice
 * filter page. Finish runs Calculate, which builds its queries from either the advanced or the
 * simple filter controls, depending on the checkbox. While the job runs, the Cancel button, the
 * Escape key and the progress callback use _cancelled and _jobactive to stop it.
 */
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
    /// <summary>
    /// Wizard that fills the cost adjustment worksheet.
    /// </summary>
	public class frmInvOpen : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
        private System.Windows.Forms.Panel linebox;
        private Infragistics.Win.Misc.UltraButton cmdNext;
        private Infragistics.Win.Misc.UltraButton cmdFinish;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdBack;
        private System.Windows.Forms.Label lblItemCode2;
        private System.Windows.Forms.Label lblItemCode1;
        private System.Windows.Forms.Label lblTask;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTask;
        private RrAdvFilter InvFilter;
        private RrAdvFilter DocFilter;
        private FormWksh.ctlInvFilter InvFilter2;
        private FormWksh.ctlInvFilter DocFilter2;
        private Label lblInvFilter;
        private Label lblDocFilter;
        private UltraCheckEditor chkAdvFilter;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Captured once when the form is built and passed to every simple filter's Init call, so
        /// all of them get the same reference time.
        /// </summary>
        private DateTime _lastStamp = DateTime.Now;
        private const string FORM_CAPTION = "Cost Adjustment Wizard";

        public frmInvOpen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            AssignLabel();
        }

        /// <summary>
        /// Overwrites the English literals that InitializeComponent sets with resource strings, so
        /// both constructors must call it after InitializeComponent.
        /// </summary>
        private void AssignLabel()
        {
            lblTask.Text = MELDADEX.APP.Resources.AppResource.LBL_COST_ADJUSTMENT_TASK + ":";
            this.chkAdvFilter.Text = MELDADEX.APP.Resources.AppResource.CTL_STD_FLT_AF;
            cmdCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            cmdBack.Text = MELDADEX.APP.Resources.AppResource.CMD_BACK;
            cmdNext.Text = MELDADEX.APP.Resources.AppResource.CMD_NEXT;
            this.cmdFinish.Text = MELDADEX.APP.Resources.AppResource.CMD_FINISH;
            lblDocFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_FILTER + ":";
            lblInvFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_INVOICE_FILTER + ":";
            lblDocFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_FILTER + ":";
		}

        /// <summary>
        /// Each combo item stores the integer value of its task as its data value, which the Task
        /// property converts back. The Order task is offered only when the store's
        /// PurchaseUpdateCost flag is set.
        /// </summary>
        public frmInvOpen(boInvoiceWksh bo)
        {
            InitializeComponent();
            AssignLabel();
            this.BO = bo;

            this.SuspendLayout();

            this.cmbTask.Items.Clear();
            this.cmbTask.Items.Add((int)boInvoiceWkshTask.Receipt, BO.GetTaskName(boInvoiceWkshTask.Receipt));
            if (((SessionRMS)BO.BRule.Session).Store.PurchaseUpdateCost)
                this.cmbTask.Items.Add((int)boInvoiceWkshTask.Order, BO.GetTaskName(boInvoiceWkshTask.Order));
            // 3.51.15
            this.cmbTask.Items.Add((int)boInvoiceWkshTask.SupplierOrder, BO.GetTaskName(boInvoiceWkshTask.SupplierOrder));
            // Selecting the first item (Receipt) changes the combo value, which raises
            // ValueChanged and points the document filter at the receipt table.
            this.cmbTask.SelectedIndex = 0;

            rrTable tb;

            // The default invoice condition is DatePosted between today and today, which selects
            // only invoices posted on the current date.
            tb = ((TableSchema)BO.BRule.TableSchema)["invoiceentry"];
            rrFilterConditions fc = new rrFilterConditions();
            fc.Add(new rrFilterCondition(tb["DatePosted"], rrFilterComparisionOperator.Between, DateTime.Today, DateTime.Today));
            this.InvFilter.SetFilter(fc, tb, "Supplier");
            InvFilter2.Load();
            InvFilter2.Init(tb, 0, _lastStamp);

            DocFilter2.Load();

            // The designer size of 946x671 spreads the panels out for editing. This shrinks the
            // form to 554x355, which holds the logo, the single panel slot at x=172 and the button
            // row at y=328 (bottom edge 351).
            ClientSize = new System.Drawing.Size(554, 179 + 176);

            Control ctl;
            // Indices 0 to 3 cover all four panels through GetStepPanel. Each is moved to the
            // shared slot at (172,4) and hidden, so only the panel that SetStep shows is visible.
            for (int i = 0; i < 4; i++)
            {
                ctl = this.GetStepPanel(i);
                ctl.Location = new Point(172, 4);
                ctl.Enabled = false;
                ctl.Visible = false;
            }
            // Direction None skips the forward validation in SetStep and simply shows panel1.
            SetStep(frmInvWizardStep.Init, frmWizardDirection.None);
            this.ResumeLayout(false);
        }
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.linebox = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAdvFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblTask = new System.Windows.Forms.Label();
            this.cmbTask = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.InvFilter2 = new MELDADEX.POP.FormWksh.ctlInvFilter();
            this.lblInvFilter = new System.Windows.Forms.Label();
            this.InvFilter = new MELDADEX.RMSPOP.Forms.RrAdvFilter();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdFinish = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblItemCode1 = new System.Windows.Forms.Label();
            this.lblItemCode2 = new System.Windows.Forms.Label();
            this.pgbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.DocFilter2 = new MELDADEX.POP.FormWksh.ctlInvFilter();
            this.lblDocFilter = new System.Windows.Forms.Label();
            this.DocFilter = new MELDADEX.RMSPOP.Forms.RrAdvFilter();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdvFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTask)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picLogo.Image = global::MELDADEX.POP.Properties.Resources._5_Cost_Adjustment_Wizard_A;
            this.picLogo.Location = new System.Drawing.Point(4, 4);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(164, 312);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // linebox
            // 
            this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linebox.Location = new System.Drawing.Point(8, 320);
            this.linebox.Name = "linebox";
            this.linebox.Size = new System.Drawing.Size(540, 4);
            this.linebox.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAdvFilter);
            this.panel1.Controls.Add(this.lblTask);
            this.panel1.Controls.Add(this.cmbTask);
            this.panel1.Location = new System.Drawing.Point(172, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 312);
            this.panel1.TabIndex = 0;
            // 
            // chkAdvFilter
            // 
            this.chkAdvFilter.Location = new System.Drawing.Point(8, 284);
            this.chkAdvFilter.Name = "chkAdvFilter";
            this.chkAdvFilter.Size = new System.Drawing.Size(204, 20);
            this.chkAdvFilter.TabIndex = 1;
            this.chkAdvFilter.Text = "Advanced Filter";
            // 
            // lblTask
            // 
            this.lblTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTask.Location = new System.Drawing.Point(8, 12);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(364, 16);
            this.lblTask.TabIndex = 0;
            this.lblTask.Text = "Cost Adjustment Task:";
            // 
            // cmbTask
            // 
            this.cmbTask.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTask.Location = new System.Drawing.Point(8, 32);
            this.cmbTask.Name = "cmbTask";
            this.cmbTask.Size = new System.Drawing.Size(364, 21);
            this.cmbTask.TabIndex = 0;
            this.cmbTask.ValueChanged += new System.EventHandler(this.cmbTask_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.InvFilter2);
            this.panel2.Controls.Add(this.lblInvFilter);
            this.panel2.Controls.Add(this.InvFilter);
            this.panel2.Location = new System.Drawing.Point(560, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 312);
            this.panel2.TabIndex = 1;
            // 
            // InvFilter2
            // 
            this.InvFilter2.Location = new System.Drawing.Point(11, 46);
            this.InvFilter2.Name = "InvFilter2";
            this.InvFilter2.Size = new System.Drawing.Size(372, 288);
            this.InvFilter2.TabIndex = 2;
            // 
            // lblInvFilter
            // 
            this.lblInvFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInvFilter.Location = new System.Drawing.Point(8, 8);
            this.lblInvFilter.Name = "lblInvFilter";
            this.lblInvFilter.Size = new System.Drawing.Size(368, 16);
            this.lblInvFilter.TabIndex = 1;
            this.lblInvFilter.Text = "Invoice Filter:";
            // 
            // InvFilter
            // 
            this.InvFilter.Location = new System.Drawing.Point(4, 28);
            this.InvFilter.Name = "InvFilter";
            this.InvFilter.Size = new System.Drawing.Size(372, 288);
            this.InvFilter.TabIndex = 0;
            // 
            // cmdNext
            // 
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdNext.Location = new System.Drawing.Point(392, 328);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 5;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdFinish
            // 
            this.cmdFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdFinish.Location = new System.Drawing.Point(472, 328);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(72, 23);
            this.cmdFinish.TabIndex = 6;
            this.cmdFinish.Text = "&Finish";
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdCancel.Location = new System.Drawing.Point(236, 328);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdBack.Location = new System.Drawing.Point(320, 328);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 4;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblItemCode1);
            this.panel4.Controls.Add(this.lblItemCode2);
            this.panel4.Controls.Add(this.pgbProgress);
            this.panel4.Location = new System.Drawing.Point(560, 356);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(380, 312);
            this.panel4.TabIndex = 3;
            // 
            // lblItemCode1
            // 
            this.lblItemCode1.Location = new System.Drawing.Point(116, 256);
            this.lblItemCode1.Name = "lblItemCode1";
            this.lblItemCode1.Size = new System.Drawing.Size(256, 16);
            this.lblItemCode1.TabIndex = 2;
            // 
            // lblItemCode2
            // 
            this.lblItemCode2.Location = new System.Drawing.Point(8, 256);
            this.lblItemCode2.Name = "lblItemCode2";
            this.lblItemCode2.Size = new System.Drawing.Size(104, 16);
            this.lblItemCode2.TabIndex = 1;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(8, 280);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(364, 23);
            this.pgbProgress.TabIndex = 0;
            this.pgbProgress.Text = "[Formatted]";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.DocFilter2);
            this.panel3.Controls.Add(this.lblDocFilter);
            this.panel3.Controls.Add(this.DocFilter);
            this.panel3.Location = new System.Drawing.Point(172, 356);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 312);
            this.panel3.TabIndex = 2;
            // 
            // DocFilter2
            // 
            this.DocFilter2.Location = new System.Drawing.Point(3, 27);
            this.DocFilter2.Name = "DocFilter2";
            this.DocFilter2.Size = new System.Drawing.Size(372, 111);
            this.DocFilter2.TabIndex = 3;
            // 
            // lblDocFilter
            // 
            this.lblDocFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocFilter.Location = new System.Drawing.Point(8, 8);
            this.lblDocFilter.Name = "lblDocFilter";
            this.lblDocFilter.Size = new System.Drawing.Size(368, 16);
            this.lblDocFilter.TabIndex = 0;
            this.lblDocFilter.Text = "Receipt Filter:";
            // 
            // DocFilter
            // 
            this.DocFilter.Location = new System.Drawing.Point(4, 28);
            this.DocFilter.Name = "DocFilter";
            this.DocFilter.Size = new System.Drawing.Size(372, 288);
            this.DocFilter.TabIndex = 0;
            // 
            // frmInvOpen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(946, 671);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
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
            this.Name = "frmInvOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FORM_CAPTION;
            this.Load += new System.EventHandler(this.frmInvOpen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdvFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTask)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        #region Current Step

        /// <summary>
        /// The integer values 0 to 3 double as panel indices for GetStepPanel, so the order of the
        /// members fixes which panel each step shows.
        /// </summary>
        private enum frmInvWizardStep
        {
            Init,
            Filter,
            Param,
            Progress
        }
        /// <summary>
        /// Changed only at the end of SetButtons. It starts at Init, its default value.
        /// </summary>
        private frmInvWizardStep _currentStep;

        #endregion

        #region Cancel

        /// <summary>
        /// Set by the Cancel button or Escape while a job runs. It is read and reset in
        /// JO_OnProgressStep, which asks the user to confirm.
        /// </summary>
        private bool _cancelled;

        /// <summary>
        /// True only while Calculate runs. It decides whether Cancel or Escape requests a cancel or
        /// closes the dialog.
        /// </summary>
        private bool _jobactive;

        #endregion

        #region Properties

        /// <summary>
        /// Converts the combo's stored integer back into the task enum.
        /// </summary>
        private boInvoiceWkshTask Task
        {
            get { return (boInvoiceWkshTask)Convert.ToInt32(cmbTask.Value); }
        }

        private bool AdvFilter
        {
            get { return chkAdvFilter.Checked; }
        }
        #endregion

        #region BO

        private boInvoiceWksh BO;

        #endregion

        #region Private Methods

        /// <summary>
        /// Points the document filter at the table and date column of the selected task. Order and
        /// SupplierOrder both use orderentry and OrderDate and differ only in the mode value (2 or
        /// 4) passed to DocFilter2.Init. Any exception is swallowed.
        /// </summary>
        private void cmbTask_ValueChanged(object sender, System.EventArgs e)
        {
            rrTable tb;
            try
            {
                boInvoiceWkshTask tsk = Task;
                switch (tsk)
                {
                    case boInvoiceWkshTask.Receipt:
                        tb = ((TableSchema)BO.BRule.TableSchema)["receiptentry"];
                        DocFilter.SetFilter(null, tb, "DatePosted");
                        DocFilter2.Init(tb, 1, _lastStamp);
                        lblDocFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_FILTER + ":";
                        break;

                    case boInvoiceWkshTask.Order:
                        tb = ((TableSchema)BO.BRule.TableSchema)["orderentry"];
                        DocFilter.SetFilter(null, tb, "OrderDate");
                        DocFilter2.Init(tb, 2, _lastStamp);
                        lblDocFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_ORDER_FILTER + ":";
                        break;

                    // 3.51.15
                    case boInvoiceWkshTask.SupplierOrder:
                        tb = ((TableSchema)BO.BRule.TableSchema)["orderentry"];
                        DocFilter.SetFilter(null, tb, "OrderDate");
                        DocFilter2.Init(tb, 4, _lastStamp);
                        lblDocFilter.Text = MELDADEX.APP.Resources.AppResource.LBL_ORDER_FILTER + ":";
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the invoice filter for the current task. Supplier orders get the orderentry
        /// table with an empty condition set; other tasks get invoiceentry with the posted-today
        /// condition, as the constructor sets up.
        /// </summary>
        private void SetFilter()
        {
            rrTable tb;
            rrFilterConditions fc;

            // 3.51.15
            if (Task == boInvoiceWkshTask.SupplierOrder)
            {
                tb = ((TableSchema)BO.BRule.TableSchema)["orderentry"];
                fc = new rrFilterConditions();
                this.InvFilter.SetFilter(fc, tb, "Supplier");
                InvFilter2.Load();
                InvFilter2.Init(tb, 0, _lastStamp);
            }
            else
            {
                tb = ((TableSchema)BO.BRule.TableSchema)["invoiceentry"];
                fc = new rrFilterConditions();
                fc.Add(new rrFilterCondition(tb["DatePosted"], rrFilterComparisionOperator.Between, DateTime.Today, DateTime.Today));
                this.InvFilter.SetFilter(fc, tb, "Supplier");
                InvFilter2.Load();
                InvFilter2.Init(tb, 0, _lastStamp);
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Outside a job this closes the dialog with Cancel. During a job it only raises a flag,
        /// which the progress callback acts on at its next step.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            if (_jobactive) _cancelled = true;
            else DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// If FindStep finds no earlier step it returns the current one, and SetStep shows the same
        /// panel again.
        /// </summary>
        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            SetStep(FindStep(frmWizardDirection.Backward), frmWizardDirection.Backward);
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            SetStep(FindStep(frmWizardDirection.Forward), frmWizardDirection.Forward);
        }

        /// <summary>
        /// The Progress panel is shown first, so the progress bar is visible and the Back, Next and
        /// Finish buttons are disabled while Calculate blocks. After a failure or a cancel the
        /// wizard restarts at Init, with direction None so no validation runs.
        /// </summary>
        private void cmdFinish_Click(object sender, System.EventArgs e)
        {
            SetStep(frmInvWizardStep.Progress, frmWizardDirection.Forward);
            if (Calculate())
                DialogResult = DialogResult.OK;
            else
                SetStep(frmInvWizardStep.Init, frmWizardDirection.None);
        }

        /// <summary>
        /// Only forward moves are checked. A return, or an exception caught below, leaves the
        /// current panel and _currentStep unchanged.
        /// </summary>
        private void SetStep(frmInvWizardStep step, frmWizardDirection dir)
        {
            try
            {
                if (dir == frmWizardDirection.Forward)
                {
                    switch (step)
                    {
                        // The advanced checkbox sits on the Init panel, so the visibility of the
                        // advanced and simple filter pairs is fixed on leaving it.
                        case frmInvWizardStep.Filter:
                            InvFilter.Visible = AdvFilter;
                            InvFilter2.Visible = !AdvFilter;
                            DocFilter.Visible = AdvFilter;
                            DocFilter2.Visible = !AdvFilter;
                            break;

                        case frmInvWizardStep.Param:
                            // 3.51.15
                            if (Task == boInvoiceWkshTask.SupplierOrder)
                            {
                                InvFilter.Visible = AdvFilter;
                                InvFilter2.Visible = !AdvFilter;
                                DocFilter.Visible = AdvFilter;
                                DocFilter2.Visible = !AdvFilter;
                            }
                            else if (AdvFilter)
                            {
                                // Moving from the invoice filter page (Filter) to the document
                                // filter page (Param) requires at least one invoice condition. For
                                // example, with an empty advanced filter, Next does nothing.
                                if (InvFilter.Filters.Count == 0)
                                    return;
                            }
                            else
                            {
                                // The simple control must build its condition list before the
                                // count can be checked.
                                InvFilter2.BuildFilter();
                                if (InvFilter2.Filters.Count == 0)
                                    return;
                            }
                            break;

                        case frmInvWizardStep.Progress:
                            break;
                    }
                }

                // The old panel must be hidden before the new one is shown, because every panel
                // sits at the same location.
                Control ctl = GetStepPanel((int)_currentStep);
                ctl.Visible = false;
                ctl.Enabled = false;

                // Show and enable
                ctl = GetStepPanel((int)step);
                ctl.Enabled = true;
                ctl.Visible = true;

                SetCaption(step);

                // SetButtons stores the new step last, which is why the hide step above still sees
                // the previous one.
                SetButtons(step);
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Progress disables Back, Next and Finish so the steps cannot change during the job.
        /// Cancel stays enabled so a cancel can still be requested.
        /// </summary>
        private void SetButtons(frmInvWizardStep step)
        {
            switch (step)
            {
                case frmInvWizardStep.Init:
                    cmdBack.Enabled = false;
                    cmdNext.Enabled = true;
                    cmdFinish.Enabled = false;
                    break;

                case frmInvWizardStep.Filter:
                    cmdBack.Enabled = true;
                    cmdNext.Enabled = true;
                    cmdFinish.Enabled = false;
                    break;

                case frmInvWizardStep.Param:
                    cmdBack.Enabled = true;
                    cmdNext.Enabled = false;
                    cmdFinish.Enabled = true;
                    break;

                case frmInvWizardStep.Progress:
                    cmdBack.Enabled = false;
                    cmdNext.Enabled = false;
                    cmdFinish.Enabled = false;
                    break;
            }
            _currentStep = step;
        }

        /// <summary>
        /// Every step except Init appends the selected task's display text, giving "wizard title -
        /// task name".
        /// </summary>
        private void SetCaption(frmInvWizardStep step)
        {
            if (step == frmInvWizardStep.Init)
                this.Text = MELDADEX.APP.Resources.AppResource.FRM_COST_ADJUSTMENT_WIZ;
            else
                this.Text = string.Format("{0} - {1}", MELDADEX.APP.Resources.AppResource.FRM_COST_ADJUSTMENT_WIZ, cmbTask.Text);
        }

        /// <summary>
        /// Example for Receipt: Next goes Init, Filter, Param, then Progress. Example for
        /// SupplierOrder: Next goes Init, Param; Back from Param returns to Init. Any pair with no
        /// mapping, such as Back from Init or an unlisted task, returns the current step.
        /// </summary>
        private frmInvWizardStep FindStep(frmWizardDirection dir)
        {
            if (dir == frmWizardDirection.None)
                return _currentStep;
            switch (Task)
            {
                case boInvoiceWkshTask.Receipt:
                case boInvoiceWkshTask.Order:
                    if (dir == frmWizardDirection.Forward)
                        switch (_currentStep)
                        {
                            case frmInvWizardStep.Init:
                                return frmInvWizardStep.Filter;

                            case frmInvWizardStep.Filter:
                                return frmInvWizardStep.Param;

                            case frmInvWizardStep.Param:
                                return frmInvWizardStep.Progress;
                        }
                    else
                        switch (_currentStep)
                        {
                            case frmInvWizardStep.Progress:
                                return frmInvWizardStep.Param;

                            case frmInvWizardStep.Param:
                                return frmInvWizardStep.Filter;

                            case frmInvWizardStep.Filter:
                                return frmInvWizardStep.Init;
                        }
                    break;

                case boInvoiceWkshTask.SupplierOrder:
                    if (dir == frmWizardDirection.Forward)
                        switch (_currentStep)
                        {
                            case frmInvWizardStep.Init:
                                return frmInvWizardStep.Param;

                            case frmInvWizardStep.Filter:
                                return frmInvWizardStep.Param;

                            case frmInvWizardStep.Param:
                                return frmInvWizardStep.Progress;
                        }
                    else
                        switch (_currentStep)
                        {
                            case frmInvWizardStep.Progress:
                                return frmInvWizardStep.Param;

                            case frmInvWizardStep.Param:
                                return frmInvWizardStep.Init;

                            case frmInvWizardStep.Filter:
                                return frmInvWizardStep.Init;
                        }
                    break;
            }
            return _currentStep;
        }

        /// <summary>
        /// Step index 0, or any unmatched value, falls through to panel1.
        /// </summary>
        private Control GetStepPanel(int step)
        {
            switch (step)
            {
                case 1:
                    return panel2;

                case 2:
                    return panel3;

                case 3:
                    return panel4;
            }
            return panel1;
        }

        /// <summary>
        /// Returns true only when the job finishes and its result has been copied into BO. A
        /// confirmed cancel or an error returns false.
        /// </summary>
        private bool Calculate()
        {
            bool ret = false;

            _jobactive = true;
            _cancelled = false;

            try
            {
                rrFilterQuery tqry;
                rrFilterQuery dqry;

                if (AdvFilter)
                {
                    // 3.51.15
                    if (Task == boInvoiceWkshTask.SupplierOrder)
                    {
                        // For supplier orders, the invoice filter's conditions are cleared before
                        // its query is taken.
                        InvFilter.Filters.Clear();
                    }
                    tqry = InvFilter.Query;
                    dqry = DocFilter.Query;
                }
                else
                {
                    // The simple document filter is built here because no forward validation step
                    // builds it, unlike the invoice filter.
                    DocFilter2.BuildFilter();
                    // 3.51.15
                    if (Task == boInvoiceWkshTask.SupplierOrder)
                    {
                        InvFilter2.Filters.Clear();
                    }
                    tqry = InvFilter2.Query;
                    dqry = DocFilter2.Query;
                }

                bohInvWkshBatch wksh = new bohInvWkshBatch(Task, tqry, dqry);

                // Resets the bar and pumps messages so the Progress panel paints before the
                // synchronous job starts.
                pgbProgress.Value = 0;
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;

                // The progress handler must be attached before Calulate runs so that it receives
                // every step. CopyTo then writes the computed worksheet into the BO passed to the
                // constructor.
                joInvWksh jo = Global.BRule.JobMngt.CreateInvWksh(null);
                jo.OnProgressStep += new ProgressHandler(JO_OnProgressStep);
                jo.Calulate(wksh);
                jo.CopyTo(this.BO);

                Cursor = Cursors.Default;
                ret = true;
            }
            catch (CancellException)
            {
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                GlobalRMS.HandleError(this, err);
            }

            // The two catch blocks handle every exception, so the flag is always cleared and
            // Cancel and Escape return to closing the dialog.
            _jobactive = false;

            return ret;

        }
        /// <summary>
        /// Runs on each job step. The Cancel and Escape handlers run only inside
        /// Application.DoEvents here, because the job runs on the UI thread.
        /// </summary>
        private void JO_OnProgressStep(object sender, ProgressEventArgs pe)
        {
            try
            {
                // On an exception step the user is offered a retry; declining sets Cancelled to
                // stop the job.
                if (pe.Result == ProgressResultEnum.Exception)
                {
                    Application.DoEvents();
                    // international: OK
                    pe.Cancelled = !GlobalRMS.HandleErrorRetry(pe.Messsage);
                }
                else
                {
                    pgbProgress.Value = pe.Percent;
                    Application.DoEvents();
                    // The flag is reset before the prompt, so after a No answer the job continues
                    // and a later cancel request asks again.
                    if (_cancelled)
                    {
                        _cancelled = false;
                        if (MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_ASK_CANCEL, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            pe.Cancelled = true;
                    }
                }
            }
            catch
            { }
        }
        #endregion


        private void frmInvOpen_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the wizard when Escape is pressed.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape closes the form outside a job. During a job it requests a cancel, as the
                // Cancel button does.
                if (_jobactive) _cancelled = true;
                else this.Close();
                // Returning true marks Escape as handled, so base processing never sees it.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);

        }

    }
}
