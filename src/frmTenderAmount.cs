/*
 * Lets the user enter opening or closing amounts for each tender in a batch and saves them through
 * the business layer. Load must be called before the form is shown: it stores the batch, its
 * status and the action, then binds a table of tenders with an added TAmount column. Grid events
 * give each row an amount editor in its own locale and recompute the total whenever a cell
 * changes. The OK button turns each row into a tender total, dividing the entered amount by the
 * row's exchange rate, and sends the list to the opening or closing update that matches the stored
 * action.
 */
using SelneRia.POS.Core.Shared.Enumerations;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinToolbars;
    using System.Drawing;
    using System.Globalization;
    using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

    public class frmTenderAmount : Form
    {
        /// <summary>
        /// Set by Load and read by btnOK_Click, together with _batchStatus and _action.
        /// </summary>
        private int _batchNumber;

        private BatchStatus _batchStatus;

        private TenderTypes BO;

        private UpdateBatchEnum _action;

        public frmTenderAmount()
        {
            // The grid must exist before handlers attach, and the handlers must be attached before
            // Load sets DataSource, so InitializeLayout and InitializeRow fire on binding.
            this.InitializeComponent();
            this.BO = new TenderTypes();
            this.AssigneLabel();
            this.grdTenderAmount.AfterCellUpdate += this.GrdTenderAmount_AfterCellUpdate;
            this.grdTenderAmount.InitializeLayout += this.GrdTenderAmount_InitializeLayout;
            this.grdTenderAmount.AfterRowActivate += GrdTenderAmount_AfterRowActivate;
            this.grdTenderAmount.KeyDown += this.GrdTenderAmount_KeyDown;
            this.grdTenderAmount.InitializeRow += GrdTenderAmount_InitializeRow;
        }

        /// <summary>
        /// Gives each row's amount cell a decimal mask editor in the row's culture, so tenders in
        /// different currencies show their own symbol and separators.
        /// </summary>
        private void GrdTenderAmount_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            EmbeddableEditorBase textEditor = null;

            var owner = new DefaultEditorOwnerSettings();
            var dr = (e.Row.ListObject as DataRowView)?.Row;
            // A null LocaleID converts to 0, which falls back to the current culture.
            var localeID = Convert.ToInt32(dr.Field<int?>("LocaleID"));
            if (localeID <= 0)
                localeID = CultureInfo.CurrentCulture.LCID;

            var culture = CultureInfo.GetCultureInfo(localeID);
            var currencySymbol = culture.NumberFormat.CurrencySymbol;

            owner.FormatProvider = culture;
            owner.MaskInput = FormHelper.GetCurrencyMask(culture);
            owner.DataType = typeof(decimal);
            textEditor = new EditorWithMask(new DefaultEditorOwner(owner));

            e.Row.Cells["TAmount"].Editor = textEditor;
            e.Row.Cells["TAmount"].Column.MaskDisplayMode = MaskMode.IncludeLiterals;
            e.Row.Cells["TAmount"].Column.PromptChar = ' ';
        }

        /// <summary>
        /// Enter moves down to the next amount cell. On the last row it leaves edit mode and moves
        /// focus to OK. Delete empties the amount, which the total counts as zero.
        /// </summary>
        private void GrdTenderAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.grdTenderAmount.ActiveRow != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        if (this.grdTenderAmount.ActiveRow.Index < grdTenderAmount.Rows.Count)
                        {
                            this.grdTenderAmount.PerformAction(UltraGridAction.BelowCell);
                        }

                        if (grdTenderAmount.ActiveRow.Index == this.grdTenderAmount.Rows.Count - 1)
                        {
                            this.grdTenderAmount.PerformAction(UltraGridAction.ExitEditMode);
                            this.ActiveControl = this.btnOK;
                        }

                        break;

                    case Keys.Delete:
                        this.grdTenderAmount.ActiveRow.Cells["TAmount"].Value = DBNull.Value;
                        break;
                }
            }
        }

        private void GrdTenderAmount_AfterRowActivate(object sender, EventArgs e)
        {
            // Keeps editing in the amount column whichever row becomes active, since Description
            // is disabled.
            this.grdTenderAmount.ActiveRow.Cells["TAmount"].Activate();
        }

        private void GrdTenderAmount_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var dt = this.grdTenderAmount.DataSource as DataTable;
            if (dt != null)
            {
                this.lblAmountTotal.Text = string.Format("{0:c}", GetTotalAmount(dt));
            }
        }

        /// <summary>
        /// Sums each row's amount divided by its exchange rate. A null amount counts as 0, and a
        /// null or zero rate becomes 1. For example, rows of 50 at rate 2.5 and 30 with no rate
        /// give 20 + 30 = 50, which the callers format as currency in the current culture.
        /// </summary>
        private static decimal GetTotalAmount(DataTable tbl)
        {
            return tbl.AsEnumerable().Select(dr => new { totalAmout = (Convert.ToDecimal(dr.Field<decimal?>("TAmount")) / Convert.ToDecimal(Convert.ToDecimal(dr.Field<double?>("ExchangeRate")) == 0 ? 1 : dr.Field<double>("ExchangeRate"))) }).Sum(s => s.totalAmout);
        }

        /// <summary>
        /// Rows show their foreign amount when present, or else their local amount. TAmount is
        /// added here because the loaded table does not contain it. Any action other than
        /// enterClosingAmount titles the form as opening amounts.
        /// </summary>
        public void Load(int batchNumber, BatchStatus batchStatus, UpdateBatchEnum action)
        {
            _action = action;
            _batchStatus = batchStatus;
            _batchNumber = batchNumber;
            DataTable dt = this.BO.LoadTenderAmount(batchNumber);
            dt.Columns.Add("TAmount", typeof(decimal));
            foreach (DataRow dr in dt.Rows)
            {
                dr["TAmount"] = GetAmountLocalOrForeign(dr, action == UpdateBatchEnum.enterOpeningAmount);
            }

            this.grdTenderAmount.DataSource = dt;
            this.lblAmountTotal.Text = string.Format("{0:c}", GetTotalAmount(dt));
            this.Text = _action == UpdateBatchEnum.enterClosingAmount ? "Closing Amounts" : "Opening Amounts";
        }

        /// <summary>
        /// Reads the OPEN or CLOSE pair. The FOREIGN column wins if it is non-null and non-zero,
        /// then the local column under the same rule. Otherwise DBNull leaves the cell blank. For
        /// example, OPENFOREIGN 0 and OPEN 40 give 40.
        /// </summary>
        private object GetAmountLocalOrForeign(DataRow dr, bool openingAmt)
        {
            var localColumnName = openingAmt ? "OPEN" : "CLOSE";
            var foreignColumnName = localColumnName + "FOREIGN";

            if (dr[foreignColumnName] != (DBNull.Value) && Convert.ToDecimal(dr[foreignColumnName]) != decimal.Zero)
                return Convert.ToDecimal(dr[foreignColumnName]);
            else if (dr[localColumnName] != (DBNull.Value) && Convert.ToDecimal(dr[localColumnName]) != decimal.Zero)
                return Convert.ToDecimal(dr[localColumnName]);
            else
                return DBNull.Value;
        }

        private void GrdTenderAmount_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Overrides the designer's SortMulti header click with single external sorting.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.ViewStyle = ViewStyle.SingleBand;
            e.Layout.Override.SelectTypeCol = SelectType.Single;
            e.Layout.Override.SelectTypeRow = SelectType.None;
            // Only Description and TAmount stay visible. Description is read-only and grayed, and
            // its width is also kept in Tag.
            foreach (UltraGridColumn cc in this.grdTenderAmount.DisplayLayout.Bands[0].Columns)
            {
                switch (cc.Key)
                {
                    case "Description":
                        cc.Width = 150;
                        cc.Tag = cc.Width;
                        cc.CellActivation = Activation.Disabled;
                        cc.Header.Caption = MELDADEX.APP.Resources.AppResource.DESCRIPTION_CAPTION;
                        cc.CellAppearance.BackColor = Color.LightGray;
                        break;
                    case "TAmount":
                        cc.CellAppearance.TextHAlign = HAlign.Right;
                        cc.CellActivation = Activation.AllowEdit;
                        cc.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_AMOUNT;
                        break;
                    default:
                        cc.Hidden = true;
                        break;
                }
            }
        }

        private void AssigneLabel()
        {
            // The title is cleared here and then set by Load according to the action.
            this.Text = "";
            this.lblTenderAmounts.Text = MELDADEX.APP.Resources.AppResource.LBL_TENDER_AMOUNTS;
            this.lblAmount.Text = MELDADEX.APP.Resources.AppResource.LBL_TOTAL;
            this.btnCancel.Text = MELDADEX.APP.Resources.AppResource.BTN_CANCEL;
            this.btnOK.Text = MELDADEX.APP.Resources.AppResource.BTN_OK;
        }

        /// <summary>
        /// Only the two known actions trigger an update. For any other action no update is made,
        /// yet the dialog still closes with OK because DialogResult is set unconditionally.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            boUpdateBatch bo = new boUpdateBatch(Global.BRule);
            switch (_action)
            {
                case UpdateBatchEnum.enterOpeningAmount:
                    bo.UpdateOpeningAmount(GetAmounts(), _batchNumber, _batchStatus);
                    break;
                case UpdateBatchEnum.enterClosingAmount:
                    bo.UpdateClosingAmount(GetAmounts(), _batchNumber, _batchStatus);
                    break;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Builds one tender total per grid row, with the previous stored values and the new entry.
        /// The entered amount is kept as the new foreign amount, and the new local amount is that
        /// value divided by the exchange rate under the same null or zero to 1 rule. For example,
        /// 100 at rate 4 gives 25. Null old values and a blank entry become 0.
        /// </summary>
        private IEnumerable<borTenderTotal> GetAmounts()
        {
            List<borTenderTotal> lst = new List<borTenderTotal>();
            var dt = this.grdTenderAmount.DataSource as DataTable;
            foreach (DataRow dr in dt.Rows)
            {
                borTenderTotal total = new borTenderTotal();
                total.ID = Convert.ToInt32(dr["TENDERTOTALID"]);
                total.TenderID = Convert.ToInt32(dr["ID"]);
                total.TenderType = (TenderType)Convert.ToInt16(dr["AdditionalDetailType"]);
                // Any action other than enterOpeningAmount fills the closing fields.
                if (_action == UpdateBatchEnum.enterOpeningAmount)
                {
                    total.Open = dr["OPEN"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OPEN"]);
                    total.OpenForeign = dr["OPENFOREIGN"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OPENFOREIGN"]);
                    total.NewOpenForeignAmount = dr["TAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TAmount"]);
                    total.NewOpeningAmount = total.NewOpenForeignAmount / Convert.ToDecimal(Convert.ToDecimal(dr.Field<double?>("ExchangeRate")) == 0 ? 1 : dr.Field<double>("ExchangeRate"));
                }
                else
                {
                    total.Close = dr["CLOSE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CLOSE"]);
                    total.CloseForeign = dr["CLOSEFOREIGN"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CLOSEFOREIGN"]);
                    total.NewCloseForeignAmount = dr["TAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TAmount"]);
                    total.NewClosingAmount = total.NewCloseForeignAmount / Convert.ToDecimal(Convert.ToDecimal(dr.Field<double?>("ExchangeRate")) == 0 ? 1 : dr.Field<double>("ExchangeRate"));
                }
                // The row's database timestamp is passed through unchanged with each total.
                total.TimeStamp = dr["DBTIMESTAMP"];
                lst.Add(total);
            }
            return lst;
        }

        /// <summary>
        /// components is disposed only when it exists; the base form then releases its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel, so it closes the form without saving. btnOK
        /// carries none, so its click handler saves first and then sets the result itself.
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.lblTenderAmounts = new Infragistics.Win.Misc.UltraLabel();
            this.grdTenderAmount = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblAmountTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblAmount = new Infragistics.Win.Misc.UltraLabel();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdTenderAmount)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTenderAmounts
            // 
            this.lblTenderAmounts.Location = new System.Drawing.Point(4, 12);
            this.lblTenderAmounts.Name = "lblTenderAmounts";
            this.lblTenderAmounts.Size = new System.Drawing.Size(100, 15);
            this.lblTenderAmounts.TabIndex = 0;
            this.lblTenderAmounts.Text = "Tender Amounts";
            // 
            // grdTenderAmount
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdTenderAmount.DisplayLayout.Appearance = appearance1;
            this.grdTenderAmount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdTenderAmount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grdTenderAmount.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTenderAmount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdTenderAmount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdTenderAmount.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTenderAmount.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdTenderAmount.DisplayLayout.MaxColScrollRegions = 1;
            this.grdTenderAmount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdTenderAmount.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdTenderAmount.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdTenderAmount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdTenderAmount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grdTenderAmount.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdTenderAmount.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdTenderAmount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdTenderAmount.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdTenderAmount.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grdTenderAmount.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grdTenderAmount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdTenderAmount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grdTenderAmount.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdTenderAmount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdTenderAmount.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdTenderAmount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdTenderAmount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdTenderAmount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdTenderAmount.Location = new System.Drawing.Point(4, 32);
            this.grdTenderAmount.Name = "grdTenderAmount";
            this.grdTenderAmount.Size = new System.Drawing.Size(337, 274);
            this.grdTenderAmount.TabIndex = 1;
            this.grdTenderAmount.Text = "ultraGrid1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblAmountTotal);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblAmount);
            this.ultraPanel1.Location = new System.Drawing.Point(4, 313);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(337, 29);
            this.ultraPanel1.TabIndex = 2;
            // 
            // lblAmountTotal
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.lblAmountTotal.Appearance = appearance13;
            this.lblAmountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountTotal.Location = new System.Drawing.Point(166, 1);
            this.lblAmountTotal.Name = "lblAmountTotal";
            this.lblAmountTotal.Size = new System.Drawing.Size(162, 23);
            this.lblAmountTotal.TabIndex = 1;
            this.lblAmountTotal.Text = "ultraLabel2";
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(2, 1);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(100, 23);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "Total";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(184, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(266, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmTenderAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 390);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.grdTenderAmount);
            this.Controls.Add(this.lblTenderAmounts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTenderAmount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tender Amount";
            ((System.ComponentModel.ISupportInitialize)(this.grdTenderAmount)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel lblTenderAmounts;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdTenderAmount;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Rewritten by Load and after every cell update with the converted total.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lblAmountTotal;
        private Infragistics.Win.Misc.UltraLabel lblAmount;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
