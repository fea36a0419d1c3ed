namespace MELDADEX.POP
{
    partial class frmOrderSerialEdit
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ugSerial = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cmdAdd = new Infragistics.Win.Misc.UltraButton();
            this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
            this.grpNumber = new System.Windows.Forms.GroupBox();
            this.numSerial1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numSerial3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numSerial2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblSerialAuto = new System.Windows.Forms.Label();
            this.numSerialAuto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkSerialAuto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSerial3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSerial2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSerial1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblSerial3 = new System.Windows.Forms.Label();
            this.lblSerial2 = new System.Windows.Forms.Label();
            this.lblSerial1 = new System.Windows.Forms.Label();
            this.txtSerial3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSerial2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSerial1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdSelect = new Infragistics.Win.Misc.UltraButton();
            this.cmdSelectRms = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.grpNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerialAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerialAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // ugSerial
            // 
            this.ugSerial.Cursor = System.Windows.Forms.Cursors.Default;
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.ugSerial.DisplayLayout.Appearance = appearance1;
            this.ugSerial.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ugSerial.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance3.BorderColor = System.Drawing.Color.LightGray;
            this.ugSerial.DisplayLayout.Override.RowAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Navy;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ugSerial.DisplayLayout.Override.SelectedRowAppearance = appearance4;
            this.ugSerial.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugSerial.Location = new System.Drawing.Point(8, 52);
            this.ugSerial.Name = "ugSerial";
            this.ugSerial.Size = new System.Drawing.Size(452, 192);
            this.ugSerial.TabIndex = 0;
            this.ugSerial.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugSerial_InitializeLayout);
            this.ugSerial.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugSerial_InitializeRow);
            this.ugSerial.Enter += new System.EventHandler(this.ugSerial_Enter);
            this.ugSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugSerial_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(168, 16);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "Item Lookup Code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(8, 24);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(168, 21);
            this.txtCode.TabIndex = 7;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(180, 24);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(196, 21);
            this.txtDescription.TabIndex = 8;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(180, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(196, 16);
            this.lblDescription.TabIndex = 30;
            this.lblDescription.Text = "Description:";
            // 
            // cmdAdd
            // 
            this.cmdAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdAdd.Location = new System.Drawing.Point(8, 252);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.TabStop = false;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdDelete.Location = new System.Drawing.Point(92, 252);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(72, 23);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.TabStop = false;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // grpNumber
            // 
            this.grpNumber.Controls.Add(this.numSerial1);
            this.grpNumber.Controls.Add(this.numSerial3);
            this.grpNumber.Controls.Add(this.numSerial2);
            this.grpNumber.Controls.Add(this.lblSerialAuto);
            this.grpNumber.Controls.Add(this.numSerialAuto);
            this.grpNumber.Controls.Add(this.chkSerialAuto);
            this.grpNumber.Controls.Add(this.chkSerial3);
            this.grpNumber.Controls.Add(this.chkSerial2);
            this.grpNumber.Controls.Add(this.chkSerial1);
            this.grpNumber.Controls.Add(this.lblSerial3);
            this.grpNumber.Controls.Add(this.lblSerial2);
            this.grpNumber.Controls.Add(this.lblSerial1);
            this.grpNumber.Controls.Add(this.txtSerial3);
            this.grpNumber.Controls.Add(this.txtSerial2);
            this.grpNumber.Controls.Add(this.txtSerial1);
            this.grpNumber.Location = new System.Drawing.Point(8, 276);
            this.grpNumber.Name = "grpNumber";
            this.grpNumber.Size = new System.Drawing.Size(452, 116);
            this.grpNumber.TabIndex = 6;
            this.grpNumber.TabStop = false;
            // 
            // numSerial1
            // 
            this.numSerial1.FormatString = "#;;#";
            this.numSerial1.Location = new System.Drawing.Point(368, 12);
            this.numSerial1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numSerial1.MinValue = 0;
            this.numSerial1.Name = "numSerial1";
            this.numSerial1.PromptChar = ' ';
            this.numSerial1.Size = new System.Drawing.Size(76, 21);
            this.numSerial1.TabIndex = 1;
            this.numSerial1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numSerial1.Enter += new System.EventHandler(this.numSerial1_Enter);
            // 
            // numSerial3
            // 
            this.numSerial3.FormatString = "#;;#";
            this.numSerial3.Location = new System.Drawing.Point(368, 60);
            this.numSerial3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numSerial3.MinValue = 0;
            this.numSerial3.Name = "numSerial3";
            this.numSerial3.PromptChar = ' ';
            this.numSerial3.Size = new System.Drawing.Size(76, 21);
            this.numSerial3.TabIndex = 5;
            this.numSerial3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numSerial3.Enter += new System.EventHandler(this.numSerial3_Enter);
            // 
            // numSerial2
            // 
            this.numSerial2.FormatString = "#;;#";
            this.numSerial2.Location = new System.Drawing.Point(368, 36);
            this.numSerial2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numSerial2.MinValue = 0;
            this.numSerial2.Name = "numSerial2";
            this.numSerial2.PromptChar = ' ';
            this.numSerial2.Size = new System.Drawing.Size(76, 21);
            this.numSerial2.TabIndex = 3;
            this.numSerial2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numSerial2.Enter += new System.EventHandler(this.numSerial2_Enter);
            // 
            // lblSerialAuto
            // 
            this.lblSerialAuto.Location = new System.Drawing.Point(256, 90);
            this.lblSerialAuto.Name = "lblSerialAuto";
            this.lblSerialAuto.Size = new System.Drawing.Size(108, 16);
            this.lblSerialAuto.TabIndex = 33;
            this.lblSerialAuto.Text = "Number to &create";
            // 
            // numSerialAuto
            // 
            this.numSerialAuto.FormatString = "#;;#";
            this.numSerialAuto.Location = new System.Drawing.Point(368, 88);
            this.numSerialAuto.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numSerialAuto.MinValue = 0;
            this.numSerialAuto.Name = "numSerialAuto";
            this.numSerialAuto.PromptChar = ' ';
            this.numSerialAuto.Size = new System.Drawing.Size(76, 21);
            this.numSerialAuto.TabIndex = 6;
            this.numSerialAuto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numSerialAuto.Enter += new System.EventHandler(this.numSerialAuto_Enter);
            // 
            // chkSerialAuto
            // 
            this.chkSerialAuto.Location = new System.Drawing.Point(12, 88);
            this.chkSerialAuto.Name = "chkSerialAuto";
            this.chkSerialAuto.Size = new System.Drawing.Size(232, 20);
            this.chkSerialAuto.TabIndex = 7;
            this.chkSerialAuto.Text = "Automatically generate numbers";
            this.chkSerialAuto.CheckedChanged += new System.EventHandler(this.chkSerialAuto_CheckedChanged);
            // 
            // chkSerial3
            // 
            this.chkSerial3.Location = new System.Drawing.Point(256, 60);
            this.chkSerial3.Name = "chkSerial3";
            this.chkSerial3.Size = new System.Drawing.Size(108, 20);
            this.chkSerial3.TabIndex = 7;
            this.chkSerial3.Text = "Start S/N 3 with";
            this.chkSerial3.CheckedChanged += new System.EventHandler(this.chkSerial3_CheckedChanged);
            // 
            // chkSerial2
            // 
            this.chkSerial2.Location = new System.Drawing.Point(256, 36);
            this.chkSerial2.Name = "chkSerial2";
            this.chkSerial2.Size = new System.Drawing.Size(108, 20);
            this.chkSerial2.TabIndex = 4;
            this.chkSerial2.Text = "Start S/N 2 with";
            this.chkSerial2.CheckedChanged += new System.EventHandler(this.chkSerial2_CheckedChanged);
            // 
            // chkSerial1
            // 
            this.chkSerial1.Location = new System.Drawing.Point(256, 12);
            this.chkSerial1.Name = "chkSerial1";
            this.chkSerial1.Size = new System.Drawing.Size(108, 20);
            this.chkSerial1.TabIndex = 1;
            this.chkSerial1.Text = "Start S/N 1 with";
            this.chkSerial1.CheckedChanged += new System.EventHandler(this.chkSerial1_CheckedChanged);
            // 
            // lblSerial3
            // 
            this.lblSerial3.Location = new System.Drawing.Point(8, 62);
            this.lblSerial3.Name = "lblSerial3";
            this.lblSerial3.Size = new System.Drawing.Size(96, 16);
            this.lblSerial3.TabIndex = 24;
            this.lblSerial3.Text = "Serial Number &3";
            // 
            // lblSerial2
            // 
            this.lblSerial2.Location = new System.Drawing.Point(8, 38);
            this.lblSerial2.Name = "lblSerial2";
            this.lblSerial2.Size = new System.Drawing.Size(96, 16);
            this.lblSerial2.TabIndex = 23;
            this.lblSerial2.Text = "Serial Number &2";
            // 
            // lblSerial1
            // 
            this.lblSerial1.Location = new System.Drawing.Point(8, 14);
            this.lblSerial1.Name = "lblSerial1";
            this.lblSerial1.Size = new System.Drawing.Size(96, 16);
            this.lblSerial1.TabIndex = 22;
            this.lblSerial1.Text = "Serial Number &1";
            // 
            // txtSerial3
            // 
            this.txtSerial3.Location = new System.Drawing.Point(108, 60);
            this.txtSerial3.MaxLength = 50;
            this.txtSerial3.Name = "txtSerial3";
            this.txtSerial3.Size = new System.Drawing.Size(136, 21);
            this.txtSerial3.TabIndex = 4;
            // 
            // txtSerial2
            // 
            this.txtSerial2.Location = new System.Drawing.Point(108, 36);
            this.txtSerial2.MaxLength = 50;
            this.txtSerial2.Name = "txtSerial2";
            this.txtSerial2.Size = new System.Drawing.Size(136, 21);
            this.txtSerial2.TabIndex = 2;
            // 
            // txtSerial1
            // 
            this.txtSerial1.Location = new System.Drawing.Point(108, 12);
            this.txtSerial1.MaxLength = 50;
            this.txtSerial1.Name = "txtSerial1";
            this.txtSerial1.Size = new System.Drawing.Size(136, 21);
            this.txtSerial1.TabIndex = 0;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(380, 24);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(80, 21);
            this.txtTotal.TabIndex = 9;
            this.txtTotal.ValueChanged += new System.EventHandler(this.txtTotal_ValueChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(380, 8);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(80, 16);
            this.lblTotal.TabIndex = 36;
            this.lblTotal.Text = "Total:";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdOK.Location = new System.Drawing.Point(305, 252);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.TabStop = false;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(389, 252);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.TabStop = false;
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdSelect
            // 
            this.cmdSelect.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdSelect.Location = new System.Drawing.Point(172, 252);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(75, 23);
            this.cmdSelect.TabIndex = 3;
            this.cmdSelect.TabStop = false;
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // cmdSelectRms
            // 
            this.cmdSelectRms.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdSelectRms.Location = new System.Drawing.Point(172, 252);
            this.cmdSelectRms.Name = "cmdSelectRms";
            this.cmdSelectRms.Size = new System.Drawing.Size(75, 23);
            this.cmdSelectRms.TabIndex = 2;
            this.cmdSelectRms.TabStop = false;
            this.cmdSelectRms.Text = "Select";
            this.cmdSelectRms.Click += new System.EventHandler(this.cmdSelectRms_Click);
            // 
            // frmOrderSerialEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(467, 400);
            this.Controls.Add(this.cmdSelectRms);
            this.Controls.Add(this.cmdSelect);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.grpNumber);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.ugSerial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrderSerialEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmOrderSerialEdit_Load);
            this.Click += new System.EventHandler(this.frmOrderSerialEdit_Click);
            ((System.ComponentModel.ISupportInitialize)(this.ugSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.grpNumber.ResumeLayout(false);
            this.grpNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerial2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSerialAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerialAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSerial;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numSerialAuto;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSerialAuto;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSerial3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSerial2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSerial1;
        private System.Windows.Forms.Label lblSerial3;
        private System.Windows.Forms.Label lblSerial2;
        private System.Windows.Forms.Label lblSerial1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSerial3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSerial2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSerial1;
        private System.Windows.Forms.Label lblSerialAuto;
        private Infragistics.Win.Misc.UltraButton cmdSelect;
        private System.Windows.Forms.GroupBox grpNumber;
        private Infragistics.Win.Misc.UltraButton cmdAdd;
        private Infragistics.Win.Misc.UltraButton cmdDelete;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numSerial2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numSerial3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numSerial1;
        private Infragistics.Win.Misc.UltraButton cmdSelectRms;
    }
}
