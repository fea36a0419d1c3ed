namespace MELDADEX.POP.FormOrder {
    
    
    public class frmQuickScan : System.Windows.Forms.Form {

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmQuickScan() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }






        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMPQ;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAuto;

        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;


        

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.numQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.chkMPQ = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAuto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMPQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            appearance1.Image = 0;
            editorButton1.Appearance = appearance1;
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.Location = new System.Drawing.Point(6, 28);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(234, 21);
            this.txtCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(232, 16);
            this.lblCode.TabIndex = 38;
            this.lblCode.Text = global::MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP;
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(140, 56);
            this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(100, 21);
            this.numQuantity.TabIndex = 1;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(8, 58);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(128, 16);
            this.lblQuantity.TabIndex = 45;
            this.lblQuantity.Text = global::MELDADEX.APP.Resources.AppResource.LBL_QUANTITY + ":";
            // 
            // chkMPQ
            // 
            this.chkMPQ.Location = new System.Drawing.Point(8, 84);
            this.chkMPQ.Name = "chkMPQ";
            this.chkMPQ.Size = new System.Drawing.Size(232, 20);
            this.chkMPQ.TabIndex = 2;
            this.chkMPQ.Text = global::MELDADEX.APP.Resources.AppResource.LBL_USE_SUPP_MP;
            // 
            // chkAuto
            // 
            this.chkAuto.Location = new System.Drawing.Point(8, 108);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(232, 20);
            this.chkAuto.TabIndex = 3;
            this.chkAuto.Text = global::MELDADEX.APP.Resources.AppResource.LBL_AUTO_ADD;
            // 
            // cmdOK
            // 
            this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdOK.Location = new System.Drawing.Point(84, 136);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = global::MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_ACCEPT;
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(168, 136);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = global::MELDADEX.APP.Resources.AppResource.QUICKSCAN_BTN_DONE;
            // 
            // frmQuickScan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(246, 163);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.chkAuto);
            this.Controls.Add(this.chkMPQ);
            this.Controls.Add(this.numQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuickScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::MELDADEX.APP.Resources.AppResource.QUICKSCAN_FORM_CAPTION;
            this.Load += new System.EventHandler(this.frmQuickScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMPQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void frmQuickScan_Load(object sender, System.EventArgs e) {
            ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
    }
}
