/*
 * Shows batch records from POH_ReqBatch in a grid and sends add, edit, copy and delete through one
 * lazily created frmBatchCard dialog. InitForm sets the query, sort and filter columns, and
 * LayoutForm then sets toolbar visibility from lookup mode, the store's HQ control and the
 * constructor flag. LayOutGrid shows only Code, Name and Inactive. The record methods share
 * _formCard, which InitCardForm creates and FormUnloaded disposes. The blnvalue field set in
 * LayoutForm also gates which record tools ApplySecurity enables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    //-------------------------------------------------
    public class frmBatchList : frmBaseList
    {
        private System.ComponentModel.IContainer components;
        private frmBatchCard _formCard;

        //------------------------------

        const string SQL_QUERY = "A.ID, A.Code, A.Name, A.Inactive FROM POH_ReqBatch A";

        #region Constructor

        /// <summary>
        /// True only when the session store is not HQ-controlled; set in LayoutForm and read again
        /// by ApplySecurity.
        /// </summary>
        bool blnvalue= false;
        /// <summary>
        /// When true, LayoutForm's last step hides every record tool, overriding all earlier
        /// visibility settings.
        /// </summary>
        bool blnBatchList = false;

        public frmBatchList(bool blnBatch)
        {
            components = null;
            InitializeComponent();
            // Needs Name, so it must run after InitializeComponent; the result is the assembly
            // name, a dot and "frmBatchList".
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
            blnBatchList = blnBatch;
            // Set after InitializeComponent, so the resource caption replaces the designer text
            // "Batches".
            Text = AppResource.BATCH_FORM_CAPTION;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Descrizione Component

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            //
            // pnlGrid
            //
            this.pnlGrid.Size = new System.Drawing.Size(348, 98);
            //
            // ultraSB
            //
            this.ultraSB.Location = new System.Drawing.Point(0, 319);
            this.ultraSB.Size = new System.Drawing.Size(356, 20);
            //
            // pnlCommand
            //
            this.pnlCommand.Location = new System.Drawing.Point(4, 287);
            this.pnlCommand.Size = new System.Drawing.Size(348, 32);
            //
            // pnlEditCard
            //
            this.pnlEditCard.Location = new System.Drawing.Point(4, 275);
            this.pnlEditCard.Size = new System.Drawing.Size(348, 12);
            //
            // pnlSearch
            //
            this.pnlSearch.Size = new System.Drawing.Size(348, 30);
            //
            // ultraGrid
            //
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance21;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance12;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combobox;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance17.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance23;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(348, 98);
            //
            // frmBatchList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(356, 339);
            this.MinimumSize = new System.Drawing.Size(340, 300);
            this.Name = "frmBatchList";
            this.Text = "Batches";
            this.Load += new System.EventHandler(frmBatchList_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Layout Form

        //-------------------------------------------------
        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);

            _listView.Query = query;
            _listView.SortColumn = "Code";

            _listView.FilterColumn = "Code";
        }

        //-------------------------------------------------
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            // Lookup mode lists only active batches; the normal list clears the filter and shows
            // the add, delete and filter tools.
            if (lookup)
                _listView.Query.Filters = "A.Inactive = 0";
            else
            {
                _listView.Query.Filters = null;

                _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                _toolBar.Tools["RecDel"].SharedProps.Visible = true;
                _toolBar.Tools["fltAdd"].SharedProps.Visible = true;
                _toolBar.Tools["fltDel"].SharedProps.Visible = true;
            }

            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            if (((SessionRMS)Global.Session).Store.IsHQControlled)
            {
                blnvalue = false;
            }
            else
            {
                blnvalue = true;
            }

            // These settings come after the branch above, so for an HQ-controlled store RecAdd and
            // RecDel end up hidden even outside lookup mode.
            _toolBar.Tools["RecEdit"].SharedProps.Visible = blnvalue;
            _toolBar.Tools["RecAdd"].SharedProps.Visible = blnvalue;
            _toolBar.Tools["RecDel"].SharedProps.Visible = blnvalue;
            //hide the Record menus
            
            if (blnBatchList)
            {
                // Last step wins; RecCopy is hidden only here.
                _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
                _toolBar.Tools["RecEdit"].SharedProps.Visible = false;
                _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
                _toolBar.Tools["RecDel"].SharedProps.Visible = false;

            }
        }

        //-------------------------------------------------
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Only Code, Name and Inactive stay visible; ID and any other column fall to the
            // default and are hidden.
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "Code": c.Header.Caption = AppResource.FRM_SELECT_CODE; break;
                    case "Name": c.Header.Caption = AppResource.FRM_SELECT_NAME; break;
                    case "Inactive":
                        c.Header.Caption = AppResource.CARD_COLUMN_INACTIVE;
                        // In lookup mode the filter already keeps only active rows, so the column
                        // would carry no information.
                        if (_lookupMode) c.Hidden = true;
                        break;
                    default: c.Hidden = true; break;
                }
            }

            GridAutoResize(e.Layout);
        }

        #endregion

        #region Evento Form

        //-------------------------------------------------
        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            // Releases the shared card so a later InitCardForm builds a fresh one.
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        #endregion

        #region Convert

        //-------------------------------------------------
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Convert.ToInt32 throws on a DBNull ID, while Convert.ToString turns a DBNull Code or
            // Name into an empty string.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["Name"]);
        }

        #endregion

        #region Ciclo di vita del record

        //-------------------------------------------------
        protected override bool AddRow()
        {
            InitCardForm();

            bool res = false;

            // True only when the card opens and the user confirms with OK; cancelling yields
            // false.
            if (_formCard.OpenRecord(CardFormAction.NEW, 0))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    res = true;
                }

            return res;
        }

        //-------------------------------------------------
        protected override bool EditRow(DataRow dr)
        {
            // The direct cast needs the key column to hold a boxed int; any other numeric type
            // throws InvalidCastException.
            int rid = (int)dr[_listView.Table.Key];
            bool res = false;

            InitCardForm();

            // A lookup list opens the card read-only, so changes cannot be saved from it.
            if (_formCard.OpenRecord((_lookupMode) ? CardFormAction.VIEW : CardFormAction.EDIT, rid))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {
                    res = true;
                }

            return res;
        }

        //-------------------------------------------------
        protected override bool DelRow(DataRow dr)
        {
            int rid = (int)dr[_listView.Table.Key];
            bool res = false;

            InitCardForm();

            // Deletion goes through the card's CBO without showing the dialog; a failed load
            // returns false and nothing is deleted.
            if (_formCard.CBO.Load(rid))
            {
                res = _formCard.CBO.Delete();
            }

            return res;
        }

        protected override bool CopyRow(DataRow dr)
        {

            InitCardForm();
            if (_formCard == null) _formCard = new frmBatchCard();
            int ID = (int)dr[_listView.Table.Key];
            // The card opens as a new record seeded with the selected row's ID.
            if (_formCard.OpenRecord((_lookupMode) ? CardFormAction.NEW : CardFormAction.NEW, ID))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {

                }
            // The list reloads whatever the dialog result, and the method reports success
            // unconditionally.
            this.Open();    
            return true;
        }
        #endregion

        #region Utils
        /// <summary>
        /// Creates the card once and wires it back to this list; the casts throw if the form does
        /// not implement IParentForm and IParentNavigator.
        /// </summary>
        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmBatchCard();
                _formCard.RecordOwner = (IParentForm)this;
                _formCard.Navigator = (IParentNavigator)this;
            }
        }
        #endregion

        /// <summary>
        /// Translation runs on Load, after the constructor has already set the resource caption.
        /// </summary>
        private void frmBatchList_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }

        private void ApplySecurity()
        {
            if (_listMng != null)
            {
                DataView view = (DataView)_listMng.List;

                // Each tool needs both the view's permission and blnvalue; edit and delete also
                // need at least one row, so with 0 rows both stay disabled.
                _toolBar.Tools["RecAdd"].SharedProps.Enabled = view.AllowNew && blnvalue;
                _toolBar.Tools["RecEdit"].SharedProps.Enabled = view.AllowEdit && _listMng.Count > 0 && blnvalue;
                _toolBar.Tools["RecDel"].SharedProps.Enabled = view.AllowDelete && _listMng.Count > 0 && blnvalue;
            }
        }
    }
}
