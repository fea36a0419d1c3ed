/*
 * Shows a read-only strip of captioned fields for a receipt line: action, reference, ship-to,
 * quantity per UOM, discount rate and supplier. Captions come from AppResource, and most get a
 * colon appended. They are set once in InitializeComponent, and the value labels start empty or at
 * "0".
 */
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public class pnlReceiptLines : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Labels whose names end in 2 are captions at y=5. Labels ending in 1 are bordered value
        /// boxes at y=21 directly beneath them.
        /// </summary>
        private System.Windows.Forms.Panel pnlEntry;
        /// <summary>
        /// The supplier labels are anchored Left and Right as well as Top, so they change width
        /// with the control while the other labels keep a fixed size.
        /// </summary>
        private System.Windows.Forms.Label lblSupplier1;
        private System.Windows.Forms.Label lblSupplier2;
        private System.Windows.Forms.Label lblDiskRate1;
        private System.Windows.Forms.Label lblQtyPerUOM1;
        private System.Windows.Forms.Label lblDiskRate2;
        private System.Windows.Forms.Label lblQtyPerUOM2;
        private System.Windows.Forms.Label lblShipTo1;
        private System.Windows.Forms.Label lblShipTo2;
        private System.Windows.Forms.Label lblReference1;
        private System.Windows.Forms.Label lblReference2;
        private System.Windows.Forms.Label lblAction1;
        private System.Windows.Forms.Label lblAction2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public pnlReceiptLines()
        {

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.lblSupplier1 = new System.Windows.Forms.Label();
            this.lblSupplier2 = new System.Windows.Forms.Label();
            this.lblDiskRate1 = new System.Windows.Forms.Label();
            this.lblQtyPerUOM1 = new System.Windows.Forms.Label();
            this.lblDiskRate2 = new System.Windows.Forms.Label();
            this.lblQtyPerUOM2 = new System.Windows.Forms.Label();
            this.lblShipTo1 = new System.Windows.Forms.Label();
            this.lblShipTo2 = new System.Windows.Forms.Label();
            this.lblReference1 = new System.Windows.Forms.Label();
            this.lblReference2 = new System.Windows.Forms.Label();
            this.lblAction1 = new System.Windows.Forms.Label();
            this.lblAction2 = new System.Windows.Forms.Label();
            this.pnlEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEntry
            // 
            this.pnlEntry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEntry.Controls.Add(this.lblSupplier1);
            this.pnlEntry.Controls.Add(this.lblSupplier2);
            this.pnlEntry.Controls.Add(this.lblDiskRate1);
            this.pnlEntry.Controls.Add(this.lblQtyPerUOM1);
            this.pnlEntry.Controls.Add(this.lblDiskRate2);
            this.pnlEntry.Controls.Add(this.lblQtyPerUOM2);
            this.pnlEntry.Controls.Add(this.lblShipTo1);
            this.pnlEntry.Controls.Add(this.lblShipTo2);
            this.pnlEntry.Controls.Add(this.lblReference1);
            this.pnlEntry.Controls.Add(this.lblReference2);
            this.pnlEntry.Controls.Add(this.lblAction1);
            this.pnlEntry.Controls.Add(this.lblAction2);
            this.pnlEntry.Location = new System.Drawing.Point(0, 0);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(580, 44);
            this.pnlEntry.TabIndex = 1;
            // 
            // lblSupplier1
            // 
            this.lblSupplier1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSupplier1.Location = new System.Drawing.Point(524, 21);
            this.lblSupplier1.Name = "lblSupplier1";
            this.lblSupplier1.Size = new System.Drawing.Size(48, 16);
            this.lblSupplier1.TabIndex = 45;
            this.lblSupplier1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplier2
            // 
            this.lblSupplier2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier2.Location = new System.Drawing.Point(524, 5);
            this.lblSupplier2.Name = "lblSupplier2";
            this.lblSupplier2.Size = new System.Drawing.Size(48, 16);
            this.lblSupplier2.TabIndex = 44;
            this.lblSupplier2.Text = AppResource.LOTMATRIX_SUPPLIER + ":";
            // 
            // lblDiskRate1
            // 
            this.lblDiskRate1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiskRate1.Location = new System.Drawing.Point(444, 21);
            this.lblDiskRate1.Name = "lblDiskRate1";
            this.lblDiskRate1.Size = new System.Drawing.Size(72, 16);
            this.lblDiskRate1.TabIndex = 43;
            this.lblDiskRate1.Text = "0";
            this.lblDiskRate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtyPerUOM1
            // 
            this.lblQtyPerUOM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyPerUOM1.Location = new System.Drawing.Point(364, 21);
            this.lblQtyPerUOM1.Name = "lblQtyPerUOM1";
            this.lblQtyPerUOM1.Size = new System.Drawing.Size(72, 16);
            this.lblQtyPerUOM1.TabIndex = 42;
            this.lblQtyPerUOM1.Text = "0";
            this.lblQtyPerUOM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiskRate2
            // 
            this.lblDiskRate2.Location = new System.Drawing.Point(444, 5);
            this.lblDiskRate2.Name = "lblDiskRate2";
            this.lblDiskRate2.Size = new System.Drawing.Size(72, 16);
            this.lblDiskRate2.TabIndex = 41;
            this.lblDiskRate2.Text = AppResource.LBL_DISC_RATE;
            // 
            // lblQtyPerUOM2
            // 
            this.lblQtyPerUOM2.Location = new System.Drawing.Point(364, 5);
            this.lblQtyPerUOM2.Name = "lblQtyPerUOM2";
            this.lblQtyPerUOM2.Size = new System.Drawing.Size(76, 16);
            this.lblQtyPerUOM2.TabIndex = 40;
            this.lblQtyPerUOM2.Text = AppResource.LBL_QTY_PER_UOM + ":";
            // 
            // lblShipTo1
            // 
            this.lblShipTo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblShipTo1.Location = new System.Drawing.Point(196, 21);
            this.lblShipTo1.Name = "lblShipTo1";
            this.lblShipTo1.Size = new System.Drawing.Size(160, 16);
            this.lblShipTo1.TabIndex = 39;
            this.lblShipTo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShipTo2
            // 
            this.lblShipTo2.Location = new System.Drawing.Point(196, 5);
            this.lblShipTo2.Name = "lblShipTo2";
            this.lblShipTo2.Size = new System.Drawing.Size(160, 16);
            this.lblShipTo2.TabIndex = 38;
            this.lblShipTo2.Text = AppResource.ORDERCARD_LBL_SHIPTO + ":";
            // 
            // lblReference1
            // 
            this.lblReference1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReference1.Location = new System.Drawing.Point(72, 21);
            this.lblReference1.Name = "lblReference1";
            this.lblReference1.Size = new System.Drawing.Size(116, 16);
            this.lblReference1.TabIndex = 37;
            this.lblReference1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReference2
            // 
            this.lblReference2.Location = new System.Drawing.Point(72, 5);
            this.lblReference2.Name = "lblReference2";
            this.lblReference2.Size = new System.Drawing.Size(116, 16);
            this.lblReference2.TabIndex = 36;
            this.lblReference2.Text = AppResource.COL_REF + ":";
            // 
            // lblAction1
            // 
            this.lblAction1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAction1.Location = new System.Drawing.Point(8, 21);
            this.lblAction1.Name = "lblAction1";
            this.lblAction1.Size = new System.Drawing.Size(60, 16);
            this.lblAction1.TabIndex = 35;
            this.lblAction1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAction2
            // 
            this.lblAction2.Location = new System.Drawing.Point(8, 5);
            this.lblAction2.Name = "lblAction2";
            this.lblAction2.Size = new System.Drawing.Size(60, 16);
            this.lblAction2.TabIndex = 34;
            this.lblAction2.Text = AppResource.LBL_ACTION + ":";
            // 
            // pnlReceiptLines
            // 
            this.Controls.Add(this.pnlEntry);
            this.Name = "pnlReceiptLines";
            this.Size = new System.Drawing.Size(580, 44);
            this.pnlEntry.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
