/*
 * Shows a fixed dialog listing the mask special codes, each label holding a code prefix followed
 * by a localized description. The designer places sixteen labels in three columns inside a group
 * box, and DisplayLabel overwrites their placeholder texts right after InitializeComponent. The
 * Close button only closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public class frmShowMask : Form
    {
        private Infragistics.Win.Misc.UltraGroupBox grpSpChar;
        private Infragistics.Win.Misc.UltraLabel lbl_11;
        private Infragistics.Win.Misc.UltraLabel lbl_10;
        private Infragistics.Win.Misc.UltraLabel lbl_9;
        private Infragistics.Win.Misc.UltraLabel lbl_8;
        private Infragistics.Win.Misc.UltraLabel lbl_7;
        private Infragistics.Win.Misc.UltraLabel lbl_6;
        private Infragistics.Win.Misc.UltraLabel lbl_5;
        private Infragistics.Win.Misc.UltraLabel lbl_4;
        private Infragistics.Win.Misc.UltraLabel lbl_3;
        private Infragistics.Win.Misc.UltraLabel lbl_2;
        private Infragistics.Win.Misc.UltraLabel lbl_1;
        private Infragistics.Win.Misc.UltraLabel lbl_16;
        private Infragistics.Win.Misc.UltraLabel lbl_15;
        private Infragistics.Win.Misc.UltraLabel lbl_14;
        private Infragistics.Win.Misc.UltraLabel lbl_13;
        private Infragistics.Win.Misc.UltraLabel lbl_12;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private System.ComponentModel.IContainer components = null;

        public frmShowMask()
        {
            InitializeComponent();
            DisplayLabel();
        }
        /// <summary>
        /// Labels 1–6 fill the left column, 7–11 the middle and 12–16 the right, following their
        /// designer locations. Codes written with a slash list both letter cases of the same code.
        /// </summary>
        private void DisplayLabel()
        {
            this.Text = MELDADEX.APP.Resources.AppResource.MASK_FORM_CAPTION;
            lbl_1.Text = "%N - " + MELDADEX.APP.Resources.AppResource.MASK_SEQUE_NO;
            lbl_2.Text = "%M - " + MELDADEX.APP.Resources.AppResource.MASK_MATRIX_DE_CODE;
            lbl_3.Text = "%K - " + MELDADEX.APP.Resources.AppResource.MASK_MATRIX_DE_NUM;
            lbl_4.Text = "%P - " + MELDADEX.APP.Resources.AppResource.MASK_PARENT_ITEM;
            lbl_5.Text = "%S - " + MELDADEX.APP.Resources.AppResource.MASK_STORE_ID;
            lbl_6.Text = "%Q - " + MELDADEX.APP.Resources.AppResource.MASK_CHILD_QTY;
            lbl_7.Text = "%D/d - " + MELDADEX.APP.Resources.AppResource.MASK_DEPARTMENT ;
            lbl_8.Text = "%C/c - " + MELDADEX.APP.Resources.AppResource.MERCH_CATEGORY ;
            lbl_9.Text = "%V/v - " + MELDADEX.APP.Resources.AppResource.ORDERCARD_LBL_SUPPLIER;
            lbl_10.Text = "%W - " + MELDADEX.APP.Resources.AppResource.OPT_SHIPPINGCARSERVICE_WEIGHT;
            lbl_11.Text = "%B - " + MELDADEX.APP.Resources.AppResource.COL_CAPTION_BINLOCATION;
            // From here on, a range in parentheses is appended straight after the description with
            // no space, for example "(1-5)" for the user field and "(0-3)" for %A.
            lbl_12.Text = "%? - " + MELDADEX.APP.Resources.AppResource.MASK_SUB_DESC + "(1-3)";
            lbl_13.Text = "%T/t - " + MELDADEX.APP.Resources.AppResource.MASK_MATRIX_DIM + "(1-3)";
            lbl_14.Text = "%U - " + MELDADEX.APP.Resources.AppResource.MASK_USER_FIELD + "(1-5)";
            lbl_15.Text = "%X - " + MELDADEX.APP.Resources.AppResource.MASK_MATRIX_DESC + "(1-3)";
            lbl_16.Text = "%A - " + MELDADEX.APP.Resources.AppResource.MASK_MATRIX_ATT + "(0-3)";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left column holds six rows, so lbl_6 alone sits at y 157. The group box caption and
        /// the button text keep their designer values, because DisplayLabel does not set them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowMask));
            this.grpSpChar = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_16 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_15 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_14 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_13 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_12 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_11 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_10 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_9 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_8 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_7 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_6 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpSpChar)).BeginInit();
            this.grpSpChar.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSpChar
            // 
            this.grpSpChar.Controls.Add(this.lbl_16);
            this.grpSpChar.Controls.Add(this.lbl_15);
            this.grpSpChar.Controls.Add(this.lbl_14);
            this.grpSpChar.Controls.Add(this.lbl_13);
            this.grpSpChar.Controls.Add(this.lbl_12);
            this.grpSpChar.Controls.Add(this.lbl_11);
            this.grpSpChar.Controls.Add(this.lbl_10);
            this.grpSpChar.Controls.Add(this.lbl_9);
            this.grpSpChar.Controls.Add(this.lbl_8);
            this.grpSpChar.Controls.Add(this.lbl_7);
            this.grpSpChar.Controls.Add(this.lbl_6);
            this.grpSpChar.Controls.Add(this.lbl_5);
            this.grpSpChar.Controls.Add(this.lbl_4);
            this.grpSpChar.Controls.Add(this.lbl_3);
            this.grpSpChar.Controls.Add(this.lbl_2);
            this.grpSpChar.Controls.Add(this.lbl_1);
            this.grpSpChar.Location = new System.Drawing.Point(9, 9);
            this.grpSpChar.Name = "grpSpChar";
            this.grpSpChar.Size = new System.Drawing.Size(518, 186);
            this.grpSpChar.TabIndex = 0;
            this.grpSpChar.Text = "Special Character";
            // 
            // lbl_16
            // 
            this.lbl_16.Location = new System.Drawing.Point(350, 131);
            this.lbl_16.Name = "lbl_16";
            this.lbl_16.Size = new System.Drawing.Size(150, 23);
            this.lbl_16.TabIndex = 15;
            this.lbl_16.Text = "ultraLabel16";
            // 
            // lbl_15
            // 
            this.lbl_15.Location = new System.Drawing.Point(350, 105);
            this.lbl_15.Name = "lbl_15";
            this.lbl_15.Size = new System.Drawing.Size(150, 23);
            this.lbl_15.TabIndex = 14;
            this.lbl_15.Text = "ultraLabel15";
            // 
            // lbl_14
            // 
            this.lbl_14.Location = new System.Drawing.Point(350, 79);
            this.lbl_14.Name = "lbl_14";
            this.lbl_14.Size = new System.Drawing.Size(150, 23);
            this.lbl_14.TabIndex = 13;
            this.lbl_14.Text = "ultraLabel14";
            // 
            // lbl_13
            // 
            this.lbl_13.Location = new System.Drawing.Point(350, 53);
            this.lbl_13.Name = "lbl_13";
            this.lbl_13.Size = new System.Drawing.Size(150, 23);
            this.lbl_13.TabIndex = 12;
            this.lbl_13.Text = "ultraLabel13";
            // 
            // lbl_12
            // 
            this.lbl_12.Location = new System.Drawing.Point(350, 27);
            this.lbl_12.Name = "lbl_12";
            this.lbl_12.Size = new System.Drawing.Size(150, 23);
            this.lbl_12.TabIndex = 11;
            this.lbl_12.Text = "ultraLabel12";
            // 
            // lbl_11
            // 
            this.lbl_11.Location = new System.Drawing.Point(181, 131);
            this.lbl_11.Name = "lbl_11";
            this.lbl_11.Size = new System.Drawing.Size(150, 23);
            this.lbl_11.TabIndex = 10;
            this.lbl_11.Text = "ultraLabel11";
            // 
            // lbl_10
            // 
            this.lbl_10.Location = new System.Drawing.Point(181, 105);
            this.lbl_10.Name = "lbl_10";
            this.lbl_10.Size = new System.Drawing.Size(150, 23);
            this.lbl_10.TabIndex = 9;
            this.lbl_10.Text = "ultraLabel10";
            // 
            // lbl_9
            // 
            this.lbl_9.Location = new System.Drawing.Point(181, 79);
            this.lbl_9.Name = "lbl_9";
            this.lbl_9.Size = new System.Drawing.Size(150, 23);
            this.lbl_9.TabIndex = 8;
            this.lbl_9.Text = "ultraLabel9";
            // 
            // lbl_8
            // 
            this.lbl_8.Location = new System.Drawing.Point(181, 53);
            this.lbl_8.Name = "lbl_8";
            this.lbl_8.Size = new System.Drawing.Size(150, 23);
            this.lbl_8.TabIndex = 7;
            this.lbl_8.Text = "ultraLabel8";
            // 
            // lbl_7
            // 
            this.lbl_7.Location = new System.Drawing.Point(181, 27);
            this.lbl_7.Name = "lbl_7";
            this.lbl_7.Size = new System.Drawing.Size(150, 23);
            this.lbl_7.TabIndex = 6;
            this.lbl_7.Text = "ultraLabel7";
            // 
            // lbl_6
            // 
            this.lbl_6.Location = new System.Drawing.Point(17, 157);
            this.lbl_6.Name = "lbl_6";
            this.lbl_6.Size = new System.Drawing.Size(150, 23);
            this.lbl_6.TabIndex = 5;
            this.lbl_6.Text = "ultraLabel6";
            // 
            // lbl_5
            // 
            this.lbl_5.Location = new System.Drawing.Point(17, 131);
            this.lbl_5.Name = "lbl_5";
            this.lbl_5.Size = new System.Drawing.Size(150, 23);
            this.lbl_5.TabIndex = 4;
            this.lbl_5.Text = "ultraLabel5";
            // 
            // lbl_4
            // 
            this.lbl_4.Location = new System.Drawing.Point(17, 105);
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Size = new System.Drawing.Size(150, 23);
            this.lbl_4.TabIndex = 3;
            this.lbl_4.Text = "ultraLabel4";
            // 
            // lbl_3
            // 
            this.lbl_3.Location = new System.Drawing.Point(17, 79);
            this.lbl_3.Name = "lbl_3";
            this.lbl_3.Size = new System.Drawing.Size(150, 23);
            this.lbl_3.TabIndex = 2;
            this.lbl_3.Text = "ultraLabel3";
            // 
            // lbl_2
            // 
            this.lbl_2.Location = new System.Drawing.Point(17, 53);
            this.lbl_2.Name = "lbl_2";
            this.lbl_2.Size = new System.Drawing.Size(150, 23);
            this.lbl_2.TabIndex = 1;
            this.lbl_2.Text = "ultraLabel2";
            // 
            // lbl_1
            // 
            this.lbl_1.Location = new System.Drawing.Point(17, 27);
            this.lbl_1.Name = "lbl_1";
            this.lbl_1.Size = new System.Drawing.Size(150, 23);
            this.lbl_1.TabIndex = 0;
            this.lbl_1.Text = "ultraLabel1";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(430, 196);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmShowMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 223);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSpChar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShowMask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmShowMask";
            ((System.ComponentModel.ISupportInitialize)(this.grpSpChar)).EndInit();
            this.grpSpChar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
