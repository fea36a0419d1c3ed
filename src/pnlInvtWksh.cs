/*
 * Shows one worksheet row in one of two stacked bordered panels: pnlItem, which holds no child
 * controls, or pnlUOM, a grid of caption labels over bordered value labels. The constructor moves
 * pnlUOM to the top and hides both panels. UpdateData then reads bo.Task to choose which panel to
 * show. For the two UOM tasks it loads the row into bo.Items and copies the current item's UOM
 * names and quantities into the value labels, or blanks them when the load fails.
 */
using System.Data;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public class pnlInvtWksh : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Shown for every task except ExpandUOM and ShrinkUOM, so whatever fills it has to be
        /// added to this panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.Panel pnlUOM;
        private System.Windows.Forms.Label lblUOMQty31;
        /// <summary>
        /// In pnlUOM, labels whose names end in 1 are bordered value boxes at y=21. Labels ending
        /// in 2 are captions at y=5 that keep their designer text.
        /// </summary>
        private System.Windows.Forms.Label lblUOMID31;
        private System.Windows.Forms.Label lblUOMQty32;
        private System.Windows.Forms.Label lblUOMID32;
        private System.Windows.Forms.Label lblUOMQty21;
        private System.Windows.Forms.Label lblUOMID21;
        private System.Windows.Forms.Label lblUOMQty22;
        private System.Windows.Forms.Label lblUOMID22;
        private System.Windows.Forms.Label lblUOMQty11;
        private System.Windows.Forms.Label lblUOMID11;
        private System.Windows.Forms.Label lblUOMQty12;
        private System.Windows.Forms.Label lblUOMID12;
        private System.Windows.Forms.Label lblUOMID01;
        private System.Windows.Forms.Label lblUOMID02;
        private System.Windows.Forms.Label lblUOMID1;
        private System.Windows.Forms.Label lblUOMID2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public pnlInvtWksh()
        {

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The designer places pnlUOM at y=52 below pnlItem. Moving it to 0,0 makes both panels
            // share the top slot, which works because UpdateData never shows both at once.
            pnlUOM.Location = new System.Drawing.Point(0, 0);
            // Both panels start hidden until UpdateData picks one.
            pnlItem.Visible = false;
            pnlUOM.Visible = false;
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
            this.pnlItem = new System.Windows.Forms.Panel();
            this.pnlUOM = new System.Windows.Forms.Panel();
            this.lblUOMID1 = new System.Windows.Forms.Label();
            this.lblUOMID2 = new System.Windows.Forms.Label();
            this.lblUOMID01 = new System.Windows.Forms.Label();
            this.lblUOMID02 = new System.Windows.Forms.Label();
            this.lblUOMQty11 = new System.Windows.Forms.Label();
            this.lblUOMID11 = new System.Windows.Forms.Label();
            this.lblUOMQty12 = new System.Windows.Forms.Label();
            this.lblUOMID12 = new System.Windows.Forms.Label();
            this.lblUOMQty21 = new System.Windows.Forms.Label();
            this.lblUOMID21 = new System.Windows.Forms.Label();
            this.lblUOMQty22 = new System.Windows.Forms.Label();
            this.lblUOMID22 = new System.Windows.Forms.Label();
            this.lblUOMQty31 = new System.Windows.Forms.Label();
            this.lblUOMID31 = new System.Windows.Forms.Label();
            this.lblUOMQty32 = new System.Windows.Forms.Label();
            this.lblUOMID32 = new System.Windows.Forms.Label();
            this.pnlUOM.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItem
            // 
            this.pnlItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlItem.Location = new System.Drawing.Point(0, 0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(580, 44);
            this.pnlItem.TabIndex = 0;
            // 
            // pnlUOM
            // 
            this.pnlUOM.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlUOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUOM.Controls.Add(this.lblUOMID1);
            this.pnlUOM.Controls.Add(this.lblUOMID2);
            this.pnlUOM.Controls.Add(this.lblUOMID01);
            this.pnlUOM.Controls.Add(this.lblUOMID02);
            this.pnlUOM.Controls.Add(this.lblUOMQty11);
            this.pnlUOM.Controls.Add(this.lblUOMID11);
            this.pnlUOM.Controls.Add(this.lblUOMQty12);
            this.pnlUOM.Controls.Add(this.lblUOMID12);
            this.pnlUOM.Controls.Add(this.lblUOMQty21);
            this.pnlUOM.Controls.Add(this.lblUOMID21);
            this.pnlUOM.Controls.Add(this.lblUOMQty22);
            this.pnlUOM.Controls.Add(this.lblUOMID22);
            this.pnlUOM.Controls.Add(this.lblUOMQty31);
            this.pnlUOM.Controls.Add(this.lblUOMID31);
            this.pnlUOM.Controls.Add(this.lblUOMQty32);
            this.pnlUOM.Controls.Add(this.lblUOMID32);
            this.pnlUOM.Location = new System.Drawing.Point(0, 52);
            this.pnlUOM.Name = "pnlUOM";
            this.pnlUOM.Size = new System.Drawing.Size(580, 44);
            this.pnlUOM.TabIndex = 1;
            // 
            // lblUOMID1
            // 
            this.lblUOMID1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMID1.Location = new System.Drawing.Point(24, 21);
            this.lblUOMID1.Name = "lblUOMID1";
            this.lblUOMID1.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID1.TabIndex = 67;
            this.lblUOMID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUOMID2
            // 
            this.lblUOMID2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID2.Location = new System.Drawing.Point(24, 5);
            this.lblUOMID2.Name = "lblUOMID2";
            this.lblUOMID2.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID2.TabIndex = 66;
            this.lblUOMID2.Text = "UOM";
            // 
            // lblUOMID01
            // 
            this.lblUOMID01.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMID01.Location = new System.Drawing.Point(104, 21);
            this.lblUOMID01.Name = "lblUOMID01";
            this.lblUOMID01.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID01.TabIndex = 65;
            this.lblUOMID01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUOMID02
            // 
            this.lblUOMID02.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID02.Location = new System.Drawing.Point(104, 5);
            this.lblUOMID02.Name = "lblUOMID02";
            this.lblUOMID02.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID02.TabIndex = 64;
            this.lblUOMID02.Text = "Purch. UOM";
            // 
            // lblUOMQty11
            // 
            this.lblUOMQty11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMQty11.Location = new System.Drawing.Point(260, 21);
            this.lblUOMQty11.Name = "lblUOMQty11";
            this.lblUOMQty11.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty11.TabIndex = 63;
            this.lblUOMQty11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUOMID11
            // 
            this.lblUOMID11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMID11.Location = new System.Drawing.Point(184, 21);
            this.lblUOMID11.Name = "lblUOMID11";
            this.lblUOMID11.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID11.TabIndex = 62;
            this.lblUOMID11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUOMQty12
            // 
            this.lblUOMQty12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty12.Location = new System.Drawing.Point(260, 5);
            this.lblUOMQty12.Name = "lblUOMQty12";
            this.lblUOMQty12.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty12.TabIndex = 61;
            this.lblUOMQty12.Text = "Qty.";
            // 
            // lblUOMID12
            // 
            this.lblUOMID12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID12.Location = new System.Drawing.Point(184, 5);
            this.lblUOMID12.Name = "lblUOMID12";
            this.lblUOMID12.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID12.TabIndex = 60;
            this.lblUOMID12.Text = "UOM 1";
            // 
            // lblUOMQty21
            // 
            this.lblUOMQty21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMQty21.Location = new System.Drawing.Point(392, 21);
            this.lblUOMQty21.Name = "lblUOMQty21";
            this.lblUOMQty21.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty21.TabIndex = 59;
            this.lblUOMQty21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUOMID21
            // 
            this.lblUOMID21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMID21.Location = new System.Drawing.Point(316, 21);
            this.lblUOMID21.Name = "lblUOMID21";
            this.lblUOMID21.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID21.TabIndex = 58;
            this.lblUOMID21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUOMQty22
            // 
            this.lblUOMQty22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty22.Location = new System.Drawing.Point(392, 5);
            this.lblUOMQty22.Name = "lblUOMQty22";
            this.lblUOMQty22.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty22.TabIndex = 57;
            this.lblUOMQty22.Text = "Qty.";
            // 
            // lblUOMID22
            // 
            this.lblUOMID22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID22.Location = new System.Drawing.Point(316, 5);
            this.lblUOMID22.Name = "lblUOMID22";
            this.lblUOMID22.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID22.TabIndex = 56;
            this.lblUOMID22.Text = "UOM 2";
            // 
            // lblUOMQty31
            // 
            this.lblUOMQty31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMQty31.Location = new System.Drawing.Point(524, 21);
            this.lblUOMQty31.Name = "lblUOMQty31";
            this.lblUOMQty31.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty31.TabIndex = 55;
            this.lblUOMQty31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUOMID31
            // 
            this.lblUOMID31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUOMID31.Location = new System.Drawing.Point(448, 21);
            this.lblUOMID31.Name = "lblUOMID31";
            this.lblUOMID31.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID31.TabIndex = 54;
            this.lblUOMID31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUOMQty32
            // 
            this.lblUOMQty32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMQty32.Location = new System.Drawing.Point(524, 5);
            this.lblUOMQty32.Name = "lblUOMQty32";
            this.lblUOMQty32.Size = new System.Drawing.Size(48, 16);
            this.lblUOMQty32.TabIndex = 53;
            this.lblUOMQty32.Text = "Qty.";
            // 
            // lblUOMID32
            // 
            this.lblUOMID32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUOMID32.Location = new System.Drawing.Point(448, 5);
            this.lblUOMID32.Name = "lblUOMID32";
            this.lblUOMID32.Size = new System.Drawing.Size(72, 16);
            this.lblUOMID32.TabIndex = 52;
            this.lblUOMID32.Text = "UOM 3";
            // 
            // pnlInvtWksh
            // 
            this.Controls.Add(this.pnlUOM);
            this.Controls.Add(this.pnlItem);
            this.Name = "pnlInvtWksh";
            this.Size = new System.Drawing.Size(580, 100);
            this.pnlUOM.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        public void UpdateData(BO.boInvtWksh bo, DataRowView row)
        {
            switch(bo.Task)
            {
                // Both UOM tasks use the same panel and filling. Any other task value falls to
                // default and shows pnlItem without touching its contents.
                case BO.boInvtWkshTask.ExpandUOM:
                case BO.boInvtWkshTask.ShrinkUOM:
                    this.pnlItem.Visible = false;
                    this.pnlUOM.Visible = true;
                    UpdateDataUOM(bo, row);
                    break;
                default:
                    this.pnlUOM.Visible = false;
                    this.pnlItem.Visible = true;
                    break;
            }
        }

        private void UpdateDataUOM(BO.boInvtWksh bo, DataRowView row)
        {
            // Current is read only after Load succeeds. On failure every value label is cleared so
            // text from a previously shown row does not linger.
            if (bo.Items.Load(row))
            {
                BO.boInvtWksh.borInvtItem bori = bo.Items.Current;
                // Index -1 fills the box under the "Purch. UOM" caption and index 0 the box under
                // "UOM". Indexes 1 to 3 fill the "UOM 1" to "UOM 3" columns, each paired with its
                // quantity from PurchUOMQtyText at the same index.
                lblUOMID01.Text = bori.PurchUOMText(-1);
                lblUOMID1.Text = bori.PurchUOMText(0);
                lblUOMID11.Text = bori.PurchUOMText(1);
                lblUOMQty11.Text = bori.PurchUOMQtyText(1);
                lblUOMID21.Text = bori.PurchUOMText(2);
                lblUOMQty21.Text = bori.PurchUOMQtyText(2);
                lblUOMID31.Text = bori.PurchUOMText(3);
                lblUOMQty31.Text = bori.PurchUOMQtyText(3);
            }
            else
            {
                lblUOMID01.Text = string.Empty;
                lblUOMID1.Text = string.Empty;
                lblUOMID11.Text = string.Empty;
                lblUOMQty11.Text = string.Empty;
                lblUOMID21.Text = string.Empty;
                lblUOMQty21.Text = string.Empty;
                lblUOMID31.Text = string.Empty;
                lblUOMQty31.Text = string.Empty;
            }
        }
    }
}
