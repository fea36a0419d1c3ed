/*
 * Lists stored panel records in a grid and opens a frmPanelCard dialog for adding, copying,
 * editing and deleting them. InitForm points the base list at MELDADEX_Panel, sorted by Name, and
 * LayOutGrid shows only the Name, Description and Version columns with localized captions. Row
 * actions share one lazily created card, built by InitCardForm and wired back to this list before
 * any OpenRecord call. When the form unloads the card is disposed and the field cleared, so a
 * later action starts from a new card.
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
    public class frmPanelList : frmBaseList
    {
        private frmPanelCard _formCard;
        /// <summary>
        /// Fragment without SELECT handed to rrQuery; ID and Data are fetched but hidden in the
        /// grid.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Name, A.Description, A.Data, A.Version from MELDADEX_Panel A";
        private bool blnvalue = false;
        private System.ComponentModel.IContainer components = null;

        public frmPanelList()
            : base()
        {
            InitializeComponent();

            // Set after InitializeComponent so it overrides the designer caption "frmPanelList".
            this.Text = "Panels";           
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
            // Base layout first; the tool settings below then override its visibility for the
            // record and filter tools.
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
            // External multi-sort leaves row ordering to the list code rather than the grid.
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
                    // Columns outside Name, Description and Version fall here, e.g. ID and Data,
                    // and are both hidden and removed from the column chooser.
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

            // Id 0 with Append means no existing record is loaded; true comes back only when
            // OpenRecord succeeds and the dialog ends with OK.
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
                _formCard = new frmPanelCard();
            // The key column name comes from the list table; a non-int value there makes the cast
            // throw.
            int id = (int)dr[_listView.Table.Key];

            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Append : CardFormAction.Append, id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                } 
            // The list is reopened after the dialog closes, and true is returned regardless of its
            // result.
            Open();
            return true;
        }

        protected override bool EditRow(DataRow dr)
        {
            //*** Edit selected record
           
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();

            bool rv = false;
            // Lookup mode opens the card in View mode, otherwise Edit; only an OK result yields
            // true.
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
            // The record must load through the card's CBO before Delete is tried; a failed load
            // returns false without deleting, and no dialog is shown.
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
            // Guarded so the card is built once and reused by every row action until FormUnloaded.
            if (_formCard == null)
            {
                _formCard = new frmPanelCard();
                // Owner and navigator links point the card back at this list.
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        #region Override

        protected override void FormUnloaded()
        {
            // The base unload runs before the card is disposed; nulling the field lets
            // InitCardForm create a fresh card later.
            base.FormUnloaded();

            //*** Close card form

            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is disposed here before the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates the components container and sets font autoscaling and a designer caption; no
        /// grid appearance is set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Text = "frmPanelList";
        }
    }
}
