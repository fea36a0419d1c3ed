namespace MELDADEX.POP
{
    partial class frmSupplierDiscount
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            if (_formAddCard != null)
            {
                _formAddCard.Dispose();
                _formAddCard = null;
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupplierDiscount));
            this.pnlCmd = new System.Windows.Forms.Panel();
            this.cmdDel = new Infragistics.Win.Misc.UltraButton();
            this.cmdAdd = new Infragistics.Win.Misc.UltraButton();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.ugDisc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.pnlCmd.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDisc)).BeginInit();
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
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pnlCmd
            // 
            this.pnlCmd.Controls.Add(this.cmdDel);
            this.pnlCmd.Controls.Add(this.cmdAdd);
            this.pnlCmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCmd.Location = new System.Drawing.Point(8, 332);
            this.pnlCmd.Name = "pnlCmd";
            this.pnlCmd.Size = new System.Drawing.Size(584, 32);
            this.pnlCmd.TabIndex = 1;
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdDel.Location = new System.Drawing.Point(506, 4);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(72, 23);
            this.cmdDel.TabIndex = 1;
            this.cmdDel.Text = "Delete";
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdAdd.Location = new System.Drawing.Point(426, 4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(72, 23);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.ugDisc);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(8, 151);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(584, 181);
            this.pnlBody.TabIndex = 0;
            // 
            // ugDisc
            // 
            this.ugDisc.Cursor = System.Windows.Forms.Cursors.Default;
            appearance3.BackColor = System.Drawing.Color.White;
            this.ugDisc.DisplayLayout.Appearance = appearance3;
            this.ugDisc.DisplayLayout.GroupByBox.Prompt = " ";
            this.ugDisc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ugDisc.DisplayLayout.Override.CardAreaAppearance = appearance4;
            this.ugDisc.DisplayLayout.Override.CellPadding = 3;
            appearance5.TextHAlignAsString = "Left";
            this.ugDisc.DisplayLayout.Override.HeaderAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.LightGray;
            appearance6.TextVAlignAsString = "Middle";
            this.ugDisc.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance7.BorderColor = System.Drawing.Color.Black;
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.ugDisc.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.ugDisc.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugDisc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDisc.Location = new System.Drawing.Point(0, 0);
            this.ugDisc.Name = "ugDisc";
            this.ugDisc.Size = new System.Drawing.Size(584, 181);
            this.ugDisc.TabIndex = 0;
            this.ugDisc.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDisc_InitializeLayout);
            this.ugDisc.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDisc_InitializeRow);
            this.ugDisc.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDisc_ClickCellButton);
            this.ugDisc.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugDisc_BeforeCellUpdate);
            this.ugDisc.Enter += new System.EventHandler(this.ugDisc_Enter);
            this.ugDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDisc_KeyDown);
            // 
            // frmSupplierDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 372);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlCmd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(600, 372);
            this.Name = "frmSupplierDiscount";
            this.Load += new System.EventHandler(this.frmSupplierDiscount_Load);
            this.Controls.SetChildIndex(this.pnlCmd, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.pnlCmd.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDisc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCmd;
        private Infragistics.Win.Misc.UltraButton cmdDel;
        private Infragistics.Win.Misc.UltraButton cmdAdd;
        private System.Windows.Forms.Panel pnlBody;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDisc;
    }
}
