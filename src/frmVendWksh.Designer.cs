namespace MELDADEX.POP {
    partial class frmVendWksh {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(8, 240);
            this.pnlBottom.Size = new System.Drawing.Size(584, 52);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Location = new System.Drawing.Point(8, 151);
            this.pnlHeader.Size = new System.Drawing.Size(584, 13);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Name = "frmVendWksh";
            this.Load += new System.EventHandler(this.frmVendWksh_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
