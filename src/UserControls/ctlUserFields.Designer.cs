namespace MELDADEX.POP.UserControls
{
    partial class ctlUserFields
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdUserField = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserField)).BeginInit();
            this.SuspendLayout();
            // 
            // grdUserField
            // 
            this.grdUserField.Location = new System.Drawing.Point(5, 0);
            this.grdUserField.Name = "grdUserField";
            this.grdUserField.Size = new System.Drawing.Size(656, 257);
            this.grdUserField.TabIndex = 1;
            this.grdUserField.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdUserFields_AfterCellUpdate);
            this.grdUserField.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdUserField_ClickCellButton);
            this.grdUserField.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdUserField_BeforeCellUpdate);
            // 
            // ctlUserFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdUserField);
            this.Name = "ctlUserFields";
            this.Size = new System.Drawing.Size(664, 260);
            ((System.ComponentModel.ISupportInitialize)(this.grdUserField)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid grdUserField;
    }
}
