using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the rows of one store table: shows the captioned columns of its query, hands the
    /// chosen row back as a lookup (ID, code and name columns), and, when the list has a card, adds, edits, copies and deletes the rows through it.
    /// </summary>
    public class frmSimpleList : frmBaseList
    {
        #region ATTRIBUTES
        private readonly string _query;
        private readonly string _codeColumn;
        private readonly string _nameColumn;
        /// <summary>Builds the card of a row; null when the list only shows its rows.</summary>
        private readonly Func<frmSimpleCard> _createCard;
        /// <summary>Captions of the visible columns, in the order of the query; the others are hidden.</summary>
        private readonly Dictionary<string, string> _captions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Created on the first add, edit, copy or delete and reused until the form unloads.</summary>
        private frmSimpleCard _formCard;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// A list titled <paramref name="title"/> over <paramref name="query"/> (column list and
        /// FROM clause, main table on alias A), sorted and searched on <paramref name="codeColumn"/>;
        /// <paramref name="captions"/> pairs a column with its caption.
        /// </summary>
        public frmSimpleList(string title, string query, string codeColumn, string nameColumn, Func<frmSimpleCard> createCard, params string[] captions)
        {
            _createCard = createCard;
            _query = query;
            _codeColumn = codeColumn;
            _nameColumn = nameColumn;
            for (int i = 0; i + 1 < captions.Length; i += 2)
                _captions[captions[i]] = captions[i + 1];
            InitializeComponent();
            this.Text = title;
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
        }

        #region Selection
        /// <summary>
        /// Lets the user choose several rows (a lookup that hands back <see cref="frmBaseList.GetRows"/>)
        /// or only one.
        /// </summary>
        protected void SetMultiSelect(bool multiSelect)
        {
            ultraGrid.DisplayLayout.Override.SelectTypeRow = multiSelect ? SelectType.Extended : SelectType.Single;
        }
        #endregion

        #region Card
        private bool InitCardForm()
        {
            if (_formCard == null)
            {
                if (_createCard == null)
                    return false;
                _formCard = _createCard();
                _formCard.RecordOwner = (IParentForm)this;
                _formCard.Navigator = (IParentNavigator)this;
            }
            return true;
        }
        #endregion

        #region Layout Form
        protected override void InitForm()
        {
            _listView.Query = new rrQuery(_query);
            _listView.SortColumn = _codeColumn;
            _listView.FilterColumn = _codeColumn;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            bool l_Card = !lookup && _createCard != null;
            _toolBar.Tools["RecAdd"].SharedProps.Visible = l_Card;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = l_Card;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = l_Card;
            _toolBar.Tools["RecDel"].SharedProps.Visible = l_Card;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = !lookup;
            _toolBar.Tools["FltDel"].SharedProps.Visible = !lookup;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                string l_Caption;
                if (_captions.TryGetValue(c.Key, out l_Caption))
                    c.Header.Caption = l_Caption;
                else
                {
                    c.Hidden = true;
                    c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }
            GridAutoResize(e.Layout);
        }
        #endregion

        #region Convert
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv[_listView.Table.Key]);
            // A code column qualified with its table (A.Code) is read under its own name.
            lookup.Code = Convert.ToString(drv[_codeColumn.Substring(_codeColumn.LastIndexOf('.') + 1)]);
            lookup.Name = Convert.ToString(drv[_nameColumn]);
        }
        #endregion

        #region Record life cycle
        protected override bool AddRow()
        {
            bool res = false;
            if (InitCardForm() && _formCard.OpenRecord(CardFormAction.NEW, 0))
                if (_formCard.ShowDialog() == DialogResult.OK)
                    res = true;
            this.Open();
            return res;
        }

        protected override bool EditRow(DataRow dr)
        {
            int rid = Convert.ToInt32(dr[_listView.Table.Key]);
            bool res = false;
            // A lookup opens the card read-only.
            if (InitCardForm() && _formCard.OpenRecord(_lookupMode ? CardFormAction.VIEW : CardFormAction.EDIT, rid))
                if (_formCard.ShowDialog() == DialogResult.OK)
                    res = true;
            this.Open();
            return res;
        }

        protected override bool CopyRow(DataRow dr)
        {
            int rid = Convert.ToInt32(dr[_listView.Table.Key]);
            bool res = false;
            if (InitCardForm() && _formCard.OpenRecord(CardFormAction.NEW, rid))
                if (_formCard.ShowDialog() == DialogResult.OK)
                    res = true;
            this.Open();
            return res;
        }

        protected override bool DelRow(DataRow dr)
        {
            if (!InitCardForm())
                return false;
            return frmSimpleCard.Delete(_formCard.TableName, Convert.ToInt32(dr[_listView.Table.Key]));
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Name = GetType().Name;
            this.ResumeLayout(false);
        }
    }
}
