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
    /// A list of one master-data table with a code, a name and an inactive flag (charges, pay terms,
    /// purchasers, ship methods). As a lookup it shows only the active rows and hands the chosen row
    /// back; otherwise it adds, edits, copies and deletes them through the table's card.
    /// </summary>
    public abstract class frmMasterDataList : frmBaseList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created on the first add, edit, copy or delete and reused until the form unloads.
        /// </summary>
        private frmBaseCard _formCard;

        private readonly string _query;
        private readonly string _nameColumn;
        private readonly string _nameCaption;

        #region Constructor

        /// <summary>
        /// A list over <paramref name="query"/> (ID, Code, the name column and Inactive of the
        /// table, alias A), named and titled as given.
        /// </summary>
        protected frmMasterDataList(string name, string text, string query, string nameColumn, string nameCaption)
        {
            components = null;
            _query = query;
            _nameColumn = nameColumn;
            _nameCaption = nameCaption;
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Name = name;
            this.Text = text;
            this.ResumeLayout(false);
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
        }

        /// <summary>A new card of the table.</summary>
        protected abstract frmBaseCard CreateCard();

        /// <summary>The business object of the card.</summary>
        protected abstract MELDADEX.POP.BO.boSimpleBase CardObject(frmBaseCard card);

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
            rrQuery query = new rrQuery(_query);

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
            if (Global.Session.Store.IsHQControlled)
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
                if (c.Key == _nameColumn)
                {
                    c.Header.Caption = _nameCaption;
                    continue;
                }
                switch (c.Key)
                {
                    case "Code": c.Header.Caption = AppResource.FRM_SELECT_CODE; break;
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
            lookup.Name = Convert.ToString(drv[_nameColumn]);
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
            if (CardObject(_formCard).Load(rid))
                res = CardObject(_formCard).Delete();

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
                _formCard = CreateCard();
                _formCard.RecordOwner = (IParentForm)this;
                _formCard.Navigator = (IParentNavigator)this;
            }
        }

        #endregion
    }
}
