using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.RMSPOP.Forms.Base;
//Licencia
using LicenseSpring;

namespace MELDADEX.POP {
    partial class frmSetDisc {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            this.frmSetDisc_Fill_Panel = new System.Windows.Forms.Panel();
            this.Opt = new Infragistics.Win.Misc.UltraGroupBox();
            this.optSelection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkBid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.dtpTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.chkDaveDisc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.optDiscountType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.frmSetDisc_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Opt)).BeginInit();
            this.Opt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDaveDisc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDiscountType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance29.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance29;
            appearance30.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance30;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
            // 
            // frmSetDisc_Fill_Panel
            // 
            this.frmSetDisc_Fill_Panel.Controls.Add(this.Opt);
            this.frmSetDisc_Fill_Panel.Controls.Add(this.ultraGroupBox2);
            this.frmSetDisc_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.frmSetDisc_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmSetDisc_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmSetDisc_Fill_Panel.Location = new System.Drawing.Point(8, 151);
            this.frmSetDisc_Fill_Panel.Name = "frmSetDisc_Fill_Panel";
            this.frmSetDisc_Fill_Panel.Size = new System.Drawing.Size(393, 217);
            this.frmSetDisc_Fill_Panel.TabIndex = 0;
            // 
            // Opt
            // 
            this.Opt.Controls.Add(this.optSelection);
            this.Opt.Location = new System.Drawing.Point(6, 167);
            this.Opt.Name = "Opt";
            this.Opt.Size = new System.Drawing.Size(381, 43);
            this.Opt.TabIndex = 20;
            // 
            // optSelection
            // 
            this.optSelection.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem7.DataValue = "Default Item";
            valueListItem7.DisplayText = "Apply to this selection";
            valueListItem8.DataValue = "ValueListItem1";
            valueListItem8.DisplayText = "Apply  to all rows";
            this.optSelection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.optSelection.ItemSpacingVertical = 4;
            this.optSelection.Location = new System.Drawing.Point(11, 3);
            this.optSelection.Name = "optSelection";
            this.optSelection.Size = new System.Drawing.Size(169, 35);
            this.optSelection.TabIndex = 6;
            this.optSelection.ValueChanged += new System.EventHandler(this.optSelection_ValueChanged);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.chkBid);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 132);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(381, 27);
            this.ultraGroupBox2.TabIndex = 19;
            // 
            // chkBid
            // 
            this.chkBid.Location = new System.Drawing.Point(13, 3);
            this.chkBid.Name = "chkBid";
            this.chkBid.Size = new System.Drawing.Size(191, 21);
            this.chkBid.TabIndex = 5;
            this.chkBid.Text = "Set bid flag";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtValue);
            this.ultraGroupBox1.Controls.Add(this.dtpTo);
            this.ultraGroupBox1.Controls.Add(this.dtpFrom);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.chkDaveDisc);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.optDiscountType);
            this.ultraGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(381, 120);
            this.ultraGroupBox1.TabIndex = 18;
            // 
            // txtValue
            // 
            this.txtValue.FormatString = "";
            this.txtValue.Location = new System.Drawing.Point(223, 18);
            this.txtValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.txtValue.MinValue = 0;
            this.txtValue.Name = "txtValue";
            this.txtValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValue.PromptChar = ' ';
            this.txtValue.Size = new System.Drawing.Size(105, 21);
            this.txtValue.TabIndex = 1;
            this.txtValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(223, 83);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(105, 21);
            this.dtpTo.TabIndex = 4;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(80, 83);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(103, 21);
            this.dtpFrom.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(38, 87);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(46, 18);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "From";
            // 
            // chkDaveDisc
            // 
            this.chkDaveDisc.Location = new System.Drawing.Point(14, 58);
            this.chkDaveDisc.Name = "chkDaveDisc";
            this.chkDaveDisc.Size = new System.Drawing.Size(191, 21);
            this.chkDaveDisc.TabIndex = 2;
            this.chkDaveDisc.Text = "Save discount";
            this.chkDaveDisc.CheckedChanged += new System.EventHandler(this.chkDaveDisc_CheckedChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(189, 86);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(28, 18);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "To";
            // 
            // optDiscountType
            // 
            this.optDiscountType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem9.DataValue = "Default Item";
            valueListItem9.DisplayText = "Set discount percentage";
            valueListItem10.DataValue = "ValueListItem1";
            valueListItem10.DisplayText = "Set discount amount per item";
            this.optDiscountType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            this.optDiscountType.ItemSpacingVertical = 4;
            this.optDiscountType.Location = new System.Drawing.Point(14, 9);
            this.optDiscountType.Name = "optDiscountType";
            this.optDiscountType.Size = new System.Drawing.Size(169, 46);
            this.optDiscountType.TabIndex = 0;
            this.optDiscountType.ValueChanged += new System.EventHandler(this.optDiscountType_ValueChanged);
            // 
            // frmSetDisc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 376);
            this.Controls.Add(this.frmSetDisc_Fill_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSetDisc";
            this.Text = "Discount";
            this.Load += new System.EventHandler(this.frmSetDisc_Load);
            this.Controls.SetChildIndex(this.frmSetDisc_Fill_Panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.frmSetDisc_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Opt)).EndInit();
            this.Opt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDaveDisc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDiscountType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel frmSetDisc_Fill_Panel;
        private UltraGroupBox Opt;
        private UltraOptionSet optSelection;
        private UltraGroupBox ultraGroupBox2;
        private UltraCheckEditor chkBid;
        private UltraGroupBox ultraGroupBox1;
        private UltraDateTimeEditor dtpTo;
        private UltraDateTimeEditor dtpFrom;
        private UltraLabel ultraLabel1;
        private UltraCheckEditor chkDaveDisc;
        private UltraLabel ultraLabel2;
        private UltraOptionSet optDiscountType;
        private UltraNumericEditor txtValue;
    }
}
