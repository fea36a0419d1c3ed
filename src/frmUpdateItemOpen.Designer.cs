using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using MELDADEX.POP;
namespace MELDADEX.POP
{
    public class frmUpdateItemOpen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panel1;
        private MELDADEX.RMSPOP.Forms.RrStdFilter ItemFilter;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
        DateTime _lastStamp = DateTime.Now;
        private System.Windows.Forms.Panel linebox;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton cmdNext;
        private Infragistics.Win.Misc.UltraButton cmdFinish;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdBack;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblItemCode2;
        private System.Windows.Forms.Label lblItemCode1;
        private pnlInvtOpen panel3;
        private frmReqOpenStep _currentStep;
        bool _cancelled;
        bool _jobactive;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private  Infragistics.Win.Misc.UltraButton btnSaveFilter;
        private  Infragistics.Win.Misc.UltraButton btLoadFilter;

        int _SelectedfilterId=0;
        string _SelectedfilterName="";
        frmLoadFilter _LoadFilter;
        const string FORM_CAPTION = "Advance Item Update Wizard";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmUpdateItemOpen()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            AssignLabel();
            picLogo.Image = MELDADEX.POP.Properties.Resources.advance_item_wizard_005_red_a;
            this.SuspendLayout();
            ItemFilter.AddTableFilter(MELDADEX.APP.Resources.AppResource.COL_CAP_DEPT, "department", "A.DepartmentID {0}");
            ItemFilter.AddTableFilter(MELDADEX.APP.Resources.AppResource.FLD_ITEM_CAT, "category", "A.CategoryID {0}");
            ItemFilter.AddTableFilter(MELDADEX.APP.Resources.AppResource.FLD_ITEM_SUPP, "supplier", "EXISTS (SELECT * FROM SupplierList WHERE SupplierList.ItemID = A.ID and SupplierID {0})");
            ItemFilter.AddTableFilter(MELDADEX.APP.Resources.AppResource.LBL_PRIMARY_SUPP, "supplier", "EXISTS (SELECT * FROM SupplierList WHERE SupplierID = Supplier.ID AND SupplierID {0})");
            Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = 0;
            ItemFilter.AddAdvancedFilter();
            ItemFilter.AddManualEntry(); 
            this.ItemFilter.SetFilter(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["advitemupdwzd"], "ItemLookupCode");
            // size the form
            this.ClientSize = new System.Drawing.Size(554, 307);
            System.Windows.Forms.Control panel;
            for (int i = 0; i < 3; i++)
            {
                panel = this.GetStepPanel(i);
                panel.Location = new System.Drawing.Point(172, 4);
                panel.Enabled = false;
                panel.Visible = false;
            }
            this.ResumeLayout(false);

            _LoadFilter = new frmLoadFilter(Global.BRule,_SelectedfilterId);
            this.btLoadFilter.Enabled = ((_LoadFilter.GetFilterCount) > 0);

            this.ItemFilter.onFiltertypeSelectionTypeChanged += ItemFilter_onFiltertypeSelectionTypeChanged;
        }

        private void ItemFilter_onFiltertypeSelectionTypeChanged(int obj)
        {
            Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = obj;
        }


        #region AssignLabel
        private void AssignLabel()
        {
            this.label1.Text = MELDADEX.APP.Resources.AppResource.WIZ_WELCOME_ADV_ITEM_UPD;
            this.label2.Text = MELDADEX.APP.Resources.AppResource.WIZ_HELP_UPDATE_INFO;
            this.label3.Text = MELDADEX.APP.Resources.AppResource.WIZ_COMPLETION;
            this.label4.Text = MELDADEX.APP.Resources.AppResource.WIZ_TO_BEGIN;
            this.cmdBack.Text = MELDADEX.APP.Resources.AppResource.CMD_BACK;
            this.cmdNext.Text = MELDADEX.APP.Resources.AppResource.CMD_NEXT;
            this.cmdFinish.Text = MELDADEX.APP.Resources.AppResource.CMD_FINISH;
            this.cmdCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            this.btnSaveFilter.Text = MELDADEX.APP.Resources.AppResource.SAVEFILTER_FORM_CAPTION;
            this.btLoadFilter.Text = MELDADEX.APP.Resources.AppResource.CMD_LOAD_FILTER;
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateItemOpen));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.linebox = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ItemFilter = new MELDADEX.RMSPOP.Forms.RrStdFilter();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdFinish = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblItemCode1 = new System.Windows.Forms.Label();
            this.lblItemCode2 = new System.Windows.Forms.Label();
            this.pgbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btnSaveFilter = new Infragistics.Win.Misc.UltraButton();
            this.btLoadFilter = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new MELDADEX.POP.pnlInvtOpen();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();

            // picLogo
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(8, 4);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(145, 264);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;

            // linebox
            this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.linebox.Location = new System.Drawing.Point(4, 272);
            this.linebox.Name = "linebox";
            this.linebox.Size = new System.Drawing.Size(540, 4);
            this.linebox.TabIndex = 10;

            // panel1
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(154, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 264);
            this.panel1.TabIndex = 0;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 189);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "To begin, click Next.";

            // label3
            this.label3.Location = new System.Drawing.Point(8, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 28);
            this.label3.TabIndex = 2;
            this.label3.Text = "on completion of wizard  you can commit  the changes to update item properties";

            // label2
            this.label2.Location = new System.Drawing.Point(8, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(357, 33);
            this.label2.TabIndex = 1;
            this.label2.Text = "Use this wizard will help you to update item information in your database in a single step.";
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(353, 49);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to Advance Item Update Wizard ";
            // panel2
            this.panel2.Controls.Add(this.ItemFilter);
            this.panel2.Location = new System.Drawing.Point(560, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 264);
            this.panel2.TabIndex = 1;

            // ItemFilter
            this.ItemFilter.Location = new System.Drawing.Point(4, 8);
            this.ItemFilter.Name = "ItemFilter";
            this.ItemFilter.Size = new System.Drawing.Size(372, 252);
            this.ItemFilter.TabIndex = 0;

            // cmdNext
            this.cmdNext.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.cmdNext.Location = new System.Drawing.Point(388, 280);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 6;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            
            // cmdFinish
            this.cmdFinish.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.cmdFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdFinish.Location = new System.Drawing.Point(472, 280);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(72, 23);
            this.cmdFinish.TabIndex = 7;
            this.cmdFinish.Text = "&Finish";
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
           
            // cmdCancel
            this.cmdCancel.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.cmdCancel.Location = new System.Drawing.Point(231, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            
            // cmdBack
            this.cmdBack.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.cmdBack.Location = new System.Drawing.Point(316, 280);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 5;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);

            // panel4
            this.panel4.Controls.Add(this.lblItemCode1);
            this.panel4.Controls.Add(this.lblItemCode2);
            this.panel4.Controls.Add(this.pgbProgress);
            this.panel4.Location = new System.Drawing.Point(560, 308);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(380, 264);
            this.panel4.TabIndex = 3;

            // lblItemCode1
            this.lblItemCode1.Location = new System.Drawing.Point(116, 208);
            this.lblItemCode1.Name = "lblItemCode1";
            this.lblItemCode1.Size = new System.Drawing.Size(256, 16);
            this.lblItemCode1.TabIndex = 2;
            
            // lblItemCode2
            this.lblItemCode2.Location = new System.Drawing.Point(8, 208);
            this.lblItemCode2.Name = "lblItemCode2";
            this.lblItemCode2.Size = new System.Drawing.Size(104, 16);
            this.lblItemCode2.TabIndex = 1;

            // pgbProgress
            this.pgbProgress.Location = new System.Drawing.Point(8, 232);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(364, 23);
            this.pgbProgress.TabIndex = 0;
            this.pgbProgress.Text = "[Formatted]";
            
            //btnSaveFilter
            this.btnSaveFilter.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.btnSaveFilter.Location = new System.Drawing.Point(6, 282) ;
            this.btnSaveFilter.Name = "btnSaveFilter";
            this.btnSaveFilter.Size = new System.Drawing.Size(75, 23);
            this.btnSaveFilter.TabIndex = 11;
            this.btnSaveFilter.Text = "Save Filter";
            this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);

            //btLoadFilter
            this.btLoadFilter.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.btLoadFilter.Location = new System.Drawing.Point(82, 282);
            this.btLoadFilter.Name = "btLoadFilter";
            this.btLoadFilter.Size = new System.Drawing.Size(75, 23);
            this.btLoadFilter.TabIndex = 12;
            this.btLoadFilter.Text = "LoadFilter";
            this.btLoadFilter.Click += new System.EventHandler(this.btLoadFilter_Click);

            // panel3
            this.panel3.Location = new System.Drawing.Point(172, 308);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 264);
            this.panel3.TabIndex = 2;
            this.panel3.Load += new System.EventHandler(this.panel3_Load);

            // frmUpdateItemOpen
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(942, 575);
            this.Controls.Add(this.btLoadFilter);
            this.Controls.Add(this.btnSaveFilter);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdFinish);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linebox);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateItemOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FORM_CAPTION;
            this.Load += new System.EventHandler(frmUpdateItemOpen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region  cmdCancel_Click
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            if (this._jobactive)
                this._cancelled = true;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            this.SetStep(this.FindStep(frmReqOpenDirection.Back), frmReqOpenDirection.Back);
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            this.SetStep(this.FindStep(frmReqOpenDirection.Next), frmReqOpenDirection.Next);
        }

        private void cmdFinish_Click(object sender, System.EventArgs e)
        {
            this.SetStep(frmReqOpenStep.Progress, frmReqOpenDirection.Next);
            MELDADEX.RMSPOP.DB.rrFilterQuery query = this.ItemFilter.Query;
            this.Close();
        }

        public MELDADEX.RMSPOP.DB.rrFilterQuery FilterQuery
        {
            get
            {
                return this.ItemFilter.Query;
            }
        }

        private void SetStep(frmReqOpenStep step, frmReqOpenDirection dir)
        {
            try
            {
                if (dir == frmReqOpenDirection.Next)
                {
                  switch (step)
                  {
                        case frmReqOpenStep.Progress:
                            this.panel3.CheckTask();
                        break;
                  }
                }
                
                System.Windows.Forms.Control panel = this.GetStepPanel((int)_currentStep);
                panel.Visible = false;
                panel.Enabled = false;
                panel = this.GetStepPanel((int)step);
                panel.Enabled = true;
                panel.Visible = true;
                this.SetCaption(_SelectedfilterName);
                this.SetButtons(step);
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Exception ex1)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, ex1);
            }
        }

        private void SetButtons(frmReqOpenStep step)
        {
            switch (step)
            {
                case frmReqOpenStep.Init:
                    this.cmdBack.Enabled = false;
                    this.cmdNext.Enabled = true;
                    this.cmdFinish.Enabled = false;
                    this.btLoadFilter.Visible = this.btnSaveFilter.Visible = false;
                    break;
                case frmReqOpenStep.Filter:
                    this.cmdBack.Enabled = true;
                    this.cmdNext.Enabled = false;
                    this.cmdFinish.Enabled = true;
                    this.btLoadFilter.Visible = this.btnSaveFilter.Visible = true;
                    this.btLoadFilter.Enabled = (_LoadFilter.GetFilterCount > 0);
                    break;
                default:
                    break;
            }
            this._currentStep = step;
        }

        private void SetCaption(string _SelectedfilterName)
        {
            if (_SelectedfilterName == "")
                this.Text = MELDADEX.APP.Resources.AppResource.MERCH_ADV_ITEM_UPDATE_WIZARD;
            else
                this.Text = string.Format("{0} - {1}", MELDADEX.APP.Resources.AppResource.MERCH_ADV_ITEM_UPDATE_WIZARD, _SelectedfilterName);
        }

        private frmReqOpenStep FindStep(frmReqOpenDirection dir)
        {
            switch (dir)
            {
                case (frmReqOpenDirection.None):
                    return this._currentStep;
                case (frmReqOpenDirection.Next):
                    switch (this._currentStep)
                    {
                        case frmReqOpenStep.Init:
                            this.SetCaption(_SelectedfilterName);
                            return frmReqOpenStep.Filter;
                        case frmReqOpenStep.Filter:
                            return frmReqOpenStep.Progress;
                    }
                    break;
                default:
                    switch (this._currentStep)
                    {
                        case frmReqOpenStep.Progress:
                            this.SetCaption(_SelectedfilterName);
                            return frmReqOpenStep.Filter;
                        case frmReqOpenStep.Filter:
                            return frmReqOpenStep.Init;
                    }
                    break;
            }
            // no where to go so stay where we are at
            return this._currentStep;
        }

        private System.Windows.Forms.Control GetStepPanel(int step)
        {
            switch ((frmReqOpenStep)step)
            {
                case (frmReqOpenStep.Filter):
                    return this.panel2;
            }
            return this.panel1;
        }

        private void JO_OnProgressStep(object sender, MELDADEX.RMSPOP.Common.ProgressEventArgs pe)
        {
            try
            {
                if (pe.Result == MELDADEX.RMSPOP.Common.ProgressResultEnum.Error)
                {
                    System.Windows.Forms.Application.DoEvents();
                    pe.Cancelled = !MELDADEX.RMSPOP.Forms.GlobalRMS.HandleErrorRetry(pe.Messsage);
                }
                else
                {
                    this.pgbProgress.Value = pe.Percent;
                    System.Windows.Forms.Application.DoEvents();
                    if (this._cancelled)
                    {
                        this._cancelled = false;
                        if (System.Windows.Forms.MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_ASK_CANCEL, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            pe.Cancelled = true;
                    }
                }
            }
            catch
            {
            }
        }
        #region Form events
        private void panel3_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Save current filter 
        /// </summary>
        /// <param name="sender">btnSaveFilter button</param>
        /// <param name="e">event data</param>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            frmSaveFilter sForm = new frmSaveFilter();
            if (sForm.ShowDialog() == DialogResult.OK)
            {
                SaveFilter(ItemFilter.htSaveFilter(), sForm.FilterName);
                _SelectedfilterName = sForm.FilterName;
                this.SetCaption(_SelectedfilterName);
                btLoadFilter.Enabled = true;
            }
        }
        private void btLoadFilter_Click(object sender, EventArgs e)
        {

            _SelectedfilterName = "";
            _LoadFilter = new frmLoadFilter(Global.BRule,_SelectedfilterId);
            if (_LoadFilter.ShowDialog() == DialogResult.OK)
            {
                DataSet dsFilter;
                SqlConnection conn = new SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
                dsFilter = Global.BRule.DbApp.DO.ItemUpdatewzd.SelectFilter(_LoadFilter.FilterID, conn);
                _SelectedfilterId = _LoadFilter.FilterID;
                _SelectedfilterName = _LoadFilter.FilterName;
                foreach (DataRow dr in dsFilter.Tables[0].Rows)
                {
                    ItemFilter.LoadFilter(Convert.ToInt32(dr["FilterType"]),
                        Convert.ToString(dr["SelectedFilter"]),
                    (string)dr["SelectedAdvFilter"]);
                }
                this.SetCaption(_SelectedfilterName);
            }
            this.btLoadFilter.Enabled = (_LoadFilter.GetFilterCount > 0);

        }

        #endregion
        #region Save Filter Method
        public Boolean SaveFilter(Hashtable ht, string FilterName)
        {
            int intSelecttype = Convert.ToInt32(ht["FilterType"]);
            SqlConnection conn = new SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
            if (intSelecttype != 4) // consider filtertype 4 is for advance filer
            {
                string strSelectedValue = Convert.ToString(ht["SelectedFilter"]);
                Global.BRule.DbApp.DO.ItemUpdatewzd.SaveFilter(intSelecttype, strSelectedValue, FilterName, conn);
            }
            else
            {
                string strSelectedValue = Convert.ToString(ht["SelectedFilter"]);
                DataTable dtFilter = new DataTable();
                dtFilter.Columns.AddRange(new DataColumn[] { new DataColumn("FilterType", typeof(Int32)),
                                                             new DataColumn("selectedFilter", typeof(string)),
                                                             new DataColumn("FilterName",typeof(String))});
                DataRow drAdvFilter = dtFilter.NewRow();
                drAdvFilter["FilterType"] = intSelecttype;
                drAdvFilter["selectedFilter"] = strSelectedValue;
                drAdvFilter["FilterName"] = FilterName;
                dtFilter.Rows.Add(drAdvFilter);
                Global.BRule.DbApp.DO.ItemUpdatewzd.SaveAdvanceFilter(dtFilter, conn);
            }
            return true;
        }
        #endregion
        public void LoadCurrentFilter(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                ItemFilter.LoadFilter(Convert.ToInt32(dr["FilterType"]),
                     Convert.ToString(dr["SelectedFilter"]),
                 (string)dr["SelectedAdvFilter"]);
            }
        }

        private void frmUpdateItemOpen_Load(object sender, System.EventArgs e)
        {
            this.SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
            ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
        private enum frmReqOpenDirection
        {
            None = 0,
            Back = 1,
            Next = 2
        }

        private enum frmReqOpenStep
        {
            Init,
            Filter,
            Progress
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (this._jobactive) this._cancelled = true;
                else Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
