/*
 * Shows purchase limit records in a filterable grid and opens a detail form to add, edit, copy or
 * delete them. The constructor builds a SQL query that reads RR1042_PurchaseLimit and turns each
 * numeric code column into a localized label. InitForm gives that query to the inherited list
 * view, with a system filter that keeps only rows whose Deleted column is 0. The grid and toolbar
 * callbacks then route record actions to one frmPurchaseLimit instance, created on first use and
 * disposed when the list unloads. A nested class can replace the list's user filters with one
 * equality condition for each filter combo that is not None, and then reload the data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using TL = MELDADEX.APP.Common;


namespace MELDADEX.POP
{
    public class frmPurchaseLimitList : frmBaseList
    {
        private IContainer components;
        private ImageList imgList;
        public frmPurchaseLimit _formPurchase;
        mnuLimitFilter mnuFilter;
        private const string FORM_CAPTION = "Purchase Limit";
        private string SQL_QUERY;

        public frmPurchaseLimitList()
        {
            // Literal SQL fragments alternate with escaped resource labels. For example, a
            // LimitType of 1 shows the COL_AMOUNT text, and LimitValue gets a '$' prefix only for
            // that type. Unmatched LimitType codes show an empty string, while the other unmatched
            // codes show TXT_ACTION_NONE. The aliases LimitType, LimitBaseon, LimitHolder,
            // LimitValue and LimitPeriod are the column keys that LayOutGrid matches.
            string[] caseString = {"A.ID, A.LimitCode, A.LimitDescription,Case A.LimitType when 0 then '", SqlText(AppResource.LBL_QUANTITY)
            , "' when 1 then '", SqlText(AppResource.COL_AMOUNT)
            , "' when 2 then '", SqlText(AppResource.LBL_POINTS)
            , "' else '' end As LimitType,Case A.LimitBaseType when 0 then '", SqlText(AppResource.CMD_ALL)
            , "'when 1 then '", SqlText(AppResource.MASK_DEPARTMENT)
            , "' when 2  then '", SqlText(AppResource.LBL_CATEGORY)
            , "' when 3 then '", SqlText(AppResource.RADIO_ITEM)
            , "' else '", SqlText(AppResource.TXT_ACTION_NONE)
            , "' end  As LimitBaseon,Case A.LimitHolderType when 0 then '", SqlText(AppResource.RADIO_CUSTOMERS)
            , "' when 1 then '", SqlText(AppResource.RADIO_EMPLOYEES)
            , "' when 2  then '", SqlText(AppResource.LBL_ACC_TYPE)
            , "' when 3 then '", SqlText(AppResource.RADIO_ALL_CUSTS)
            , "' when 4 then '", SqlText(AppResource.RADIO_ALL_EMPS)
            , "' else '", SqlText(AppResource.TXT_ACTION_NONE)
            , "' end As LimitHolder, Case LimitType when 1 then '$'+ CONVERT(VARCHAR(10), LimitValue) else " +
              " CONVERT(VARCHAR(10), LimitValue)  end As " +
              " LimitValue, Case A.LimitPeriod when 0 then '", SqlText(AppResource.LBL_DAY)
            , "' when 1 then '", SqlText(AppResource.LBL_WEEK)
            , "' when 2  then '", SqlText(AppResource.LBL_MONTH)
            , "' when 3 then '", SqlText(AppResource.LBL_YEAR)
            , "' else '", SqlText(AppResource.TXT_ACTION_NONE)
            , "' end As LimitPeriod FROM RR1042_PurchaseLimit As A "};

            // The query has no WHERE clause, so row selection depends on the filters set on the
            // list view.
            SQL_QUERY = String.Concat(caseString);

            InitializeComponent();

            mnuFilter = new mnuLimitFilter(this);

            // this.Name is set inside InitializeComponent, so this line has to run after it.
            FormName = GetType().Assembly.GetName().Name + "." + this.Name;
            _toolBar.ImageListSmall = imgList;
            AssignLabel();
        }

        /// <summary>
        /// Doubles single quotes so a label can sit inside a quoted SQL literal; for example, Emp's
        /// becomes Emp''s. A null label stays null, and String.Concat adds it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        void AssignLabel()
        {
            // Replaces the caption that the designer code sets.
            Text = AppResource.MERCH_LIMITPURCH;
        }

        /// <summary>
        /// Disposes the components container, which owns imgList, before the base form's cleanup.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(4, 177);
            this.pnlGrid.Size = new System.Drawing.Size(592, 59);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(4, 248);
            this.pnlCommand.Size = new System.Drawing.Size(592, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(4, 236);
            this.pnlEditCard.Size = new System.Drawing.Size(592, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(592, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(592, 59);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 280);
            this.ultraSB.Size = new System.Drawing.Size(600, 20);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmPurchaseLimitList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmPurchaseLimitList";
            this.Text = "Limit Purchases";
            this.Load += new System.EventHandler(this.frmPurchaseLimit_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region Methods

        /// <summary>
        /// Filtering and sorting both use LimitCode. Related names the underlying table, because
        /// the query itself selects computed columns.
        /// </summary>
        protected override void InitForm()
        {
            rrQuery q = new rrQuery(SQL_QUERY);
            q.Related = "RR1042_PurchaseLimit";
            _listView.Query = q;

            _listView.FilterColumn = "LimitCode";
            _listView.SortColumn = "LimitCode";

            // This system filter on Deleted = 0 hides records marked as deleted, and it is kept
            // separate from the UserFilters that the filter menu clears.
            var colPosted = new rrTableColumn("Deleted", "Deleted", rrTableColumnType.Boolean);
            var condition = new rrFilterCondition(colPosted, rrFilterComparisionOperator.Equal, 0);
            rrFilterConditions conditions = new rrFilterConditions();
            conditions.Add(condition);
            _listView.SystFilters = conditions;
            _listView.WithLimit = true;
        }

        protected override void LayoutForm(bool lookup)
        {
            // The base layout runs first, so these three tools are shown after it has applied its
            // own settings.
            base.LayoutForm(lookup);

            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

            // Reserves 220 pixels of the grid width. For example, a client width of 600 leaves
            // 380, so LimitCode gets 76 and each 0.3 column gets 114.
            int fullWidth = _listGrid.ClientSize.Width - 20 - 80 - 80;
            fullWidth -= 40;

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "LimitCode":
                        col.Width = Convert.ToInt32(fullWidth * 0.2);
                        col.Header.Caption = AppResource.COL_LIMIT_CODE;
                        break;
                    case "LimitDescription":
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        col.Header.Caption = AppResource.COL_LIMIT_DESC;
                        break;
                    case "LimitType":
                        col.Header.Caption = AppResource.COL_CAP_LIMIT_TYPE;
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        break;
                    case "LimitBaseon":
                        col.Header.Caption = AppResource.COL_CAP_LIMIT_BASE_ON;
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        break;
                    case "LimitHolder":
                        col.Header.Caption = AppResource.COL_CAP_LIMIT_HOLDER;
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        break;
                    case "LimitValue":
                        col.Header.Caption = AppResource.COL_CAP_LIMIT_VAL;
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        break;
                    case "LimitPeriod":
                        col.Header.Caption = AppResource.COL_CAP_LIMIT_PERIOD;
                        col.Width = Convert.ToInt32(fullWidth * 0.3);
                        break;
                    // Any column not listed, including ID, is hidden and left out of the column
                    // chooser.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }

        /// <summary>
        /// Disposing and clearing the shared detail form makes the next InitCardForm call create a
        /// new one.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formPurchase != null)
            {
                _formPurchase.Dispose();
                _formPurchase = null;
            }
        }

        /// <summary>
        /// Only the ID, code and description go to the lookup caller; the label columns are not
        /// copied.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["LimitCode"]);
            lookup.Name = Convert.ToString(drv["LimitDescription"]);
        }

        /// <summary>
        /// Opens the detail form in Add mode with ID 0. The result is true only when OpenRecord
        /// succeeds and the dialog closes with OK.
        /// </summary>
        protected override bool AddRow()
        {
            InitCardForm();

            bool saved = false;
            if (_formPurchase.OpenRecord(CardFormAction.Add, 0))
            {
                if (_formPurchase.ShowDialog() == DialogResult.OK)
                {
                    saved = true;
                }
            }

            return saved;
        }

        protected override bool EditRow(DataRow dr)
        {
            // The key column is cast straight to int, so the table key must hold an integer value.
            int ID = (int)dr[_listView.Table.Key];
            bool BC = false;

            InitCardForm();
           
            CardFormAction fstate;
            // In lookup mode the record opens as View instead of Edit. SynchData runs only after
            // the dialog returns OK.
            if (_lookupMode == true)
            { 
                fstate = CardFormAction.View;
            }
            else
            {
                fstate = CardFormAction.Edit;
            }

            if (_formPurchase.OpenRecord(fstate, ID))
            {
                if (_formPurchase.ShowDialog() == DialogResult.OK)
                {
                    BC = true;

                    SynchData();
                }
            }
            return BC;
        }

        /// <summary>
        /// Loads the record through the detail form's CBO. If the load succeeds, the holder rows
        /// are deleted first and then the limit itself. The value returned is the result of
        /// PLDelete.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];
            bool BC = false;

            InitCardForm();

            if (_formPurchase.CBO.Load(ID))
            {
                BC = _formPurchase.CBO.PLHolderDelete(ID);
                BC = _formPurchase.CBO.PLDelete(ID);
                SynchData();
            }
            return BC;
        }

        /// <summary>
        /// Passes the selected row's ID together with the Add action. The result is true only when
        /// the dialog closes with OK.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];

            InitCardForm();

            CardFormAction fstate;
            if (_lookupMode == true)
            {
                fstate = CardFormAction.Add;
            }
            else
            {
                fstate = CardFormAction.Add;
            }

            if (_formPurchase.OpenRecord(fstate, ID))
            {
                if (_formPurchase.ShowDialog() == DialogResult.OK) 
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Only the first call creates the detail form; later calls reuse it. That form gets this
        /// list as both RecordOwner and Navigator, and KeyColumn is taken from the list table's
        /// key.
        /// </summary>
        private void InitCardForm()
        {
            if (_formPurchase == null)
            {
                _formPurchase = new frmPurchaseLimit();
                _formPurchase.RecordOwner = this;

                KeyColumn = _listView.Table.Key;
                _formPurchase.Navigator = this;
            }
        }

        /// <summary>
        /// PRINT, EMAIL, STATUS and HISTDEL stop here, while Refresh and any other key go to the
        /// base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "PRINT":
                    break;

                case "EMAIL":
                    break;

                case "STATUS":
                    if (e.Tool.SharedProps.Tag.ToString().Trim().Length > 0)
                    {
                    }
                    break;

                case "HISTDEL":
                    break;

                case "Refresh": base.ToolbarClicked(e); break;
                default: base.ToolbarClicked(e); break;
            }
        }

        private void InitDelCardForm()
        {
        }

        /// <summary>
        /// Translates the form's controls at Load time, which comes after the constructor has set
        /// the caption and toolbar images.
        /// </summary>
        private void frmPurchaseLimit_Load(object sender, EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

        #endregion Methods

        /// <summary>
        /// Holds a reference to the owning list and three combo tools whose values are cast to the
        /// limit enums when the filter is applied.
        /// </summary>
        private class mnuLimitFilter
        {
            private const string MENU_NAME = "FILTER";
            public const string TOOL_LIMITPERIOD = "FILTER_LimitPeriod";
            public const string TOOL_LIMITBASEON = "FILTER_Limitbaseon";
            public const string TOOL_LIMITHOLDER = "FILTER_LimitHolder";
            public const string TOOL_GROUP = "FILTER_GROUP";

            private readonly frmPurchaseLimitList FRM;
            private readonly PopupMenuTool menu;
            private readonly ComboBoxTool cmbLimitPeriod;
            private readonly ComboBoxTool cmbLimitBaseOn;
            private readonly ComboBoxTool cmbLimitHolder;

            private bool initialized;

            public mnuLimitFilter(frmPurchaseLimitList frm)
            {
            }

            /// <summary>
            /// Clears the user filters and then adds one Equal condition for each combo not set to
            /// None. The conditions compare the stored integer columns LimitPeriod, LimitBaseType
            /// and LimitHolderType. For example, a period of Month with the other two combos at
            /// None gives a single condition, and the data is then reloaded through
            /// RefreshData(true).
            /// </summary>
            public void ApplyLimitFilter()
            {
                FRM._listView.UserFilters.Clear();

                var condition = new rrFilterCondition();
                var col = new rrTableColumn();

                // The cast expects the combo to hold an enumLimitperiod value.
                if ((enumLimitperiod)cmbLimitPeriod.Value != enumLimitperiod.None)
                {
                    col = new rrTableColumn("LimitPeriod", "LimitPeriod", rrTableColumnType.Integer);
                    condition = new rrFilterCondition(col, rrFilterComparisionOperator.Equal, cmbLimitPeriod.Value);
                    FRM._listView.UserFilters.Add(condition);
                }

                if ((enumLimitbaseon)cmbLimitBaseOn.Value != enumLimitbaseon.None)
                {
                    col = new rrTableColumn("LimitBaseType", "LimitBaseType", rrTableColumnType.Integer);
                    condition = new rrFilterCondition(col, rrFilterComparisionOperator.Equal, cmbLimitBaseOn.Value);
                    FRM._listView.UserFilters.Add(condition);
                }

                if ((enumLimitHolder)cmbLimitHolder.Value != enumLimitHolder.None)
                {
                    col = new rrTableColumn("LimitHolderType", "LimitHolderType", rrTableColumnType.Integer);
                    condition = new rrFilterCondition(col, rrFilterComparisionOperator.Equal, cmbLimitHolder.Value);
                    FRM._listView.UserFilters.Add(condition);
                }

                FRM.RefreshData(true);
                initialized = true;
            }
        }
    }
}
