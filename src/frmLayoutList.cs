/*
 * Lists stored layout records in a grid and routes add, copy, edit and delete actions through one
 * frmLayoutCard dialog. InitForm gives the base list a query over MELDADEX_Layout sorted by Name.
 * LayOutGrid then captions the Name, Description and Version columns and hides every other column.
 * Each row action first calls InitCardForm, which creates the card once and links it back to this
 * list, then opens the card on the row's key. FormUnloaded disposes that card, so the next action
 * after an unload builds a new one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public class frmLayoutList : frmBaseList
    {
        private frmLayoutCard _formCard;
        /// <summary>
        /// Column list and FROM clause with no SELECT keyword, passed as is to rrQuery in InitForm;
        /// the ID and Data columns it returns are hidden by LayOutGrid.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Name, A.Description, A.Data, A.Version from MELDADEX_Layout A";
        private bool blnvalue = false;
        private System.ComponentModel.IContainer components = null;

        public frmLayoutList()
            : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this caption replaces the designer's
            // "frmLayoutList".
            this.Text = "Layouts";           
        }

        protected override void InitForm()
        {
            rrQuery query;

            query = new rrQuery(SQL_QUERY);

            _listView.Query = query;

            _listView.SortColumn = "Name";
        }

        protected override void LayoutForm(bool lookup)
        {
            // The base layout runs first, so the tool visibility set below is applied on top of
            // it.
            base.LayoutForm(lookup);

            _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
            _toolBar.Tools["RecDel"].SharedProps.Visible = true;

            if (((SessionRMS)Global.Session).Store.IsHQControlled)
                blnvalue = false;
            else
                blnvalue = true;

            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;

            blnvalue = true;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = blnvalue;
            _toolBar.Tools["RecAdd"].SharedProps.Visible = blnvalue;
            _toolBar.Tools["RecDel"].SharedProps.Visible = blnvalue;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            //*** Layout columns
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            // ExternalSortMulti lets header clicks mark a multi-column sort without the grid
            // reordering the rows itself.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;           

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {                    
                    case "Name":
                        column.Header.Caption = AppResource.FRM_SELECT_NAME;
                        break;
                   
                    case "Description":
                        column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
                    case "Version":
                        column.Header.Caption = AppResource.TXT_VERSION;
                        break;
                    // Any column other than the three named ones, such as ID and Data from
                    // SQL_QUERY, is hidden and kept out of the column chooser.
                    default:
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        column.Hidden = true;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override bool AddRow()
        {
            //*** Add new record
            
            bool rv = false;

            InitCardForm();

            // Append with id 0 opens a card with no existing record; the result is true only when
            // the card opens and the user closes it with OK, so a cancel returns false.
            if (_formCard.OpenRecord(CardFormAction.Append, 0))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    rv = true;

            return rv;
        }       

        protected override bool CopyRow(DataRow dr)
        {
            //*** Copy new record
            
            InitCardForm();
             if (_formCard == null)
                _formCard = new frmLayoutCard();
            // Reads the row's key column named by the list table; the cast throws if that value is
            // not a boxed int.
            int id = (int)dr[_listView.Table.Key];

            // Opens the card in Append mode with the selected row's id.
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Append : CardFormAction.Append, id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                } 
            // Reloads the list whatever the dialog returned; the method reports true even when the
            // user cancels.
            Open();
            return true;
        }

        protected override bool EditRow(DataRow dr)
        {
            //*** Edit selected record
           
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();

            bool rv = false;
            // In lookup mode the card opens in View mode rather than Edit, and the result is true
            // only when the dialog ends with OK.
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    rv = true;
                }     
            return rv;
        }
        
        protected override bool DelRow(DataRow dr)
        {
            //*** Delete selected record of the view

            int id = (int)dr[_listView.Table.Key];

            InitCardForm();

            bool del = false;
            // Deletion goes through the card's CBO without showing the dialog; if Load fails for
            // the id, nothing is deleted and false is returned.
            if (_formCard.CBO.Load(id))
            {
                del = _formCard.CBO.Delete(id);
            }
            return (del);
        }

        /// <summary>
        /// Inits the card form.
        /// </summary>
        private void InitCardForm()
        {
            // Creates the card only once; later row actions reuse this same instance until
            // FormUnloaded clears it.
            if (_formCard == null)
            {
                _formCard = new frmLayoutCard();
                // Links the card back to this list as its record owner and navigator.
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        #region Override

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            //*** Close card form

            if (_formCard != null)
            {
                // Clearing the field after disposing makes InitCardForm build a new card on the
                // next row action.
                _formCard.Dispose();
                _formCard = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it stays null and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Designer setup: the grid allows no in-place update or delete, selects whole rows on
        /// click with extended multi-row selection, and shows a filter row, so record changes go
        /// through the card actions above. The SortMulti header action set here is replaced by
        /// LayOutGrid's ExternalSortMulti on the layout it receives.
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
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 479);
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
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Cut;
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
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(866, 286);
            // 
            // frmLayoutList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 531);
            this.Name = "frmLayoutList";
           
            this.Text = "frmLayoutList";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
