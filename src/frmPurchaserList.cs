using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the purchasers (POA_Purchaser). As a lookup it shows only the active ones and hands the
    /// chosen row back; otherwise it adds, edits, copies and deletes them through frmPurchaserCard.
    /// </summary>
    public class frmPurchaserList : frmBaseList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created on the first add, edit, copy or delete and reused until the form unloads.
        /// </summary>
        private frmPurchaserCard _formCard;

        const string SQL_QUERY = "A.ID, A.Code, A.Name, A.Inactive FROM POA_Purchaser A";

        #region Constructor

        public frmPurchaserList()
        {
            components = null;
            InitializeComponent();
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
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

        #region Layout Form

        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);

            _listView.Query = query;
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "Code";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            // A lookup offers only the active records.
            if (lookup)
                _listView.Query.Filters = "A.Inactive = 0";
            else
            {
                _listView.Query.Filters = null;

                _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                _toolBar.Tools["RecDel"].SharedProps.Visible = true;
                _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
                _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
                _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            }
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;

            // A store under central control keeps its master data from the head office.
            if (((SessionRMS)Global.Session).Store.IsHQControlled)
            {
                _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
                _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
                _toolBar.Tools["RecDel"].SharedProps.Visible = false;
            }
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "Code": c.Header.Caption = AppResource.FRM_SELECT_CODE; break;
                    case "Name": c.Header.Caption = AppResource.FRM_SELECT_NAME; break;
                    case "Inactive":
                        c.Header.Caption = AppResource.CARD_COLUMN_INACTIVE;
                        // Lookup rows are all active.
                        if (_lookupMode) c.Hidden = true;
                        break;
                    default: c.Hidden = true; break;
                }
            }

            GridAutoResize(e.Layout);
        }

        #endregion

        #region Form events

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        #endregion

        #region Convert

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["Name"]);
        }

        #endregion

        #region Record life cycle

        protected override bool AddRow()
        {
            InitCardForm();

            bool res = false;
            if (_formCard.OpenRecord(CardFormAction.NEW, 0))
                if (_formCard.ShowDialog() == DialogResult.OK)
                    res = true;

            this.Open();
            return res;
        }

        protected override bool EditRow(DataRow dr)
        {
            int rid = (int)dr[_listView.Table.Key];
            bool res = false;

            InitCardForm();

            // In lookup mode the card opens read-only.
            if (_formCard.OpenRecord((_lookupMode) ? CardFormAction.VIEW : CardFormAction.EDIT, rid))
                if (_formCard.ShowDialog() == DialogResult.OK)
                    res = true;

            this.Open();
            return res;
        }

        protected override bool DelRow(DataRow dr)
        {
            int rid = (int)dr[_listView.Table.Key];
            bool res = false;

            InitCardForm();

            // Deletion goes through the card's business object without showing the card.
            if (_formCard.CBO.Load(rid))
                res = _formCard.CBO.Delete();

            this.Open();
            return res;
        }

        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            int rid = (int)dr[_listView.Table.Key];
            // A new record seeded from the selected one.
            if (_formCard.OpenRecord(CardFormAction.NEW, rid))
                _formCard.ShowDialog();

            this.Open();
            return true;
        }

        #endregion

        #region Utils

        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmPurchaserCard();
                _formCard.RecordOwner = (IParentForm)this;
                _formCard.Navigator = (IParentNavigator)this;
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Name = "frmPurchaserList";
            this.Text = "Purchasers";
            this.ResumeLayout(false);
        }
    }
}
