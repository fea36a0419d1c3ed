namespace MELDADEX.POP
{
    using System;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using MELDADEX.APP.Resources;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.Forms;

    public partial class frmInvWksh
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // pnlBottom
            // 
            pnlBottom.Location = new System.Drawing.Point(8, 240);
            pnlBottom.Size = new System.Drawing.Size(584, 52);
            // 
            // pnlHeader
            // 
            pnlHeader.Location = new System.Drawing.Point(8, 151);
            pnlHeader.Size = new System.Drawing.Size(584, 13);
            // 
            // frmInvWksh
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(600, 300);
            Name = "frmInvWksh";
            Text = "Cost Adjustment WorkSheet";
            Load += new EventHandler(frmInvWksh_Load);
            ResumeLayout(false);
        }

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
    }
}
