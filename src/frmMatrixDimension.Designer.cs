using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.POP
{
    partial class frmMatrixDimension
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.grdStyle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdDimension = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDimension)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // grdStyle
            // 
            this.grdStyle.Location = new System.Drawing.Point(15, 157);
            this.grdStyle.Name = "grdStyle";
            this.grdStyle.Size = new System.Drawing.Size(208, 256);
            this.grdStyle.TabIndex = 9;
            this.grdStyle.AfterRowActivate += new System.EventHandler(this.grdStyle_AfterRowActivate);
            // 
            // grdDimension
            // 
            this.grdDimension.Location = new System.Drawing.Point(229, 157);
            this.grdDimension.Name = "grdDimension";
            this.grdDimension.Size = new System.Drawing.Size(560, 256);
            this.grdDimension.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(630, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 27);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(714, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMatrixDimension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 455);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdStyle);
            this.Controls.Add(this.grdDimension);
            this.Name = "frmMatrixDimension";
            this.Text = "frmMatrixDimension";
            this.Controls.SetChildIndex(this.grdDimension, 0);
            this.Controls.SetChildIndex(this.grdStyle, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDimension)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraGrid grdStyle;
        private UltraGrid grdDimension;
        private UltraButton btnOK;
        private UltraButton btnCancel;
    }
}
