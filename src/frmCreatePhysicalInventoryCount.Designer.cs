namespace MELDADEX.POP
{
    partial class frmCreatePhysicalInventoryCount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.optItemSelection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.grpSelectedGroupItems = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.optItemType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblNoOption = new System.Windows.Forms.Label();
            this.lstManualEntry = new System.Windows.Forms.ListBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optItemSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectedGroupItems)).BeginInit();
            this.grpSelectedGroupItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optItemType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.optItemSelection);
            this.ultraGroupBox1.Location = new System.Drawing.Point(7, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(580, 129);
            this.ultraGroupBox1.TabIndex = 9;
            // 
            // optItemSelection
            // 
            this.optItemSelection.ItemSpacingVertical = 5;
            this.optItemSelection.Location = new System.Drawing.Point(11, 19);
            this.optItemSelection.Name = "optItemSelection";
            this.optItemSelection.Size = new System.Drawing.Size(557, 104);
            this.optItemSelection.TabIndex = 4;
            this.optItemSelection.ValueChanged += new System.EventHandler(this.optItemSelection_ValueChanged);
            // 
            // grpSelectedGroupItems
            // 
            this.grpSelectedGroupItems.Controls.Add(this.grdItem);
            this.grpSelectedGroupItems.Controls.Add(this.optItemType);
            this.grpSelectedGroupItems.Controls.Add(this.btnNone);
            this.grpSelectedGroupItems.Controls.Add(this.btnAll);
            this.grpSelectedGroupItems.Controls.Add(this.dtpTime);
            this.grpSelectedGroupItems.Controls.Add(this.lblTime);
            this.grpSelectedGroupItems.Controls.Add(this.dtpDate);
            this.grpSelectedGroupItems.Controls.Add(this.lblDate);
            this.grpSelectedGroupItems.Controls.Add(this.lblNoOption);
            this.grpSelectedGroupItems.Controls.Add(this.lstManualEntry);
            this.grpSelectedGroupItems.Location = new System.Drawing.Point(7, 147);
            this.grpSelectedGroupItems.Name = "grpSelectedGroupItems";
            this.grpSelectedGroupItems.Size = new System.Drawing.Size(580, 173);
            this.grpSelectedGroupItems.TabIndex = 10;
            // 
            // grdItem
            // 
            this.grdItem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grdItem.Location = new System.Drawing.Point(257, 23);
            this.grdItem.Name = "grdItem";
            this.grdItem.Size = new System.Drawing.Size(311, 108);
            this.grdItem.TabIndex = 14;
            // 
            // optItemType
            // 
            this.optItemType.ItemSpacingVertical = 5;
            this.optItemType.Location = new System.Drawing.Point(11, 23);
            this.optItemType.Name = "optItemType";
            this.optItemType.Size = new System.Drawing.Size(239, 108);
            this.optItemType.TabIndex = 13;
            this.optItemType.ValueChanged += new System.EventHandler(this.optItemType_ValueChanged);
            // 
            // btnNone
            // 
            this.btnNone.Location = new System.Drawing.Point(417, 146);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(75, 23);
            this.btnNone.TabIndex = 12;
            this.btnNone.UseVisualStyleBackColor = true;
            this.btnNone.Visible = false;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(498, 146);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 23);
            this.btnAll.TabIndex = 11;
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Visible = false;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "hh:mm:ss tt";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(77, 80);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(99, 20);
            this.dtpTime.TabIndex = 10;
            this.dtpTime.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(26, 67);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(33, 13);
            this.lblTime.TabIndex = 9;
            this.lblTime.Text = "Time ";
            this.lblTime.Visible = false;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "MM/dd/yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(77, 53);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(99, 20);
            this.dtpDate.TabIndex = 8;
            this.dtpDate.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(26, 40);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(33, 13);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date ";
            this.lblDate.Visible = false;
            // 
            // lblNoOption
            // 
            this.lblNoOption.AutoSize = true;
            this.lblNoOption.Location = new System.Drawing.Point(185, 10);
            this.lblNoOption.Name = "lblNoOption";
            this.lblNoOption.Size = new System.Drawing.Size(65, 13);
            this.lblNoOption.TabIndex = 7;
            this.lblNoOption.Text = "( No option )";
            this.lblNoOption.Visible = false;
            // 
            // lstManualEntry
            // 
            this.lstManualEntry.BackColor = System.Drawing.SystemColors.Control;
            this.lstManualEntry.FormattingEnabled = true;
            this.lstManualEntry.Location = new System.Drawing.Point(6, 19);
            this.lstManualEntry.Name = "lstManualEntry";
            this.lstManualEntry.Size = new System.Drawing.Size(567, 121);
            this.lstManualEntry.TabIndex = 4;
            this.lstManualEntry.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(512, 326);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(431, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(350, 326);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmCreatePhysicalInventoryCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 354);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpSelectedGroupItems);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreatePhysicalInventoryCount";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Physical Inventory Count";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optItemSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectedGroupItems)).EndInit();
            this.grpSelectedGroupItems.ResumeLayout(false);
            this.grpSelectedGroupItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optItemType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox grpSelectedGroupItems;
        private System.Windows.Forms.Label lblNoOption;
        private System.Windows.Forms.ListBox lstManualEntry;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optItemSelection;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optItemType;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdItem;
    }
}
