/*
 * Lists Check records and opens a card form for adding, editing, copying and deleting them.
 * InitForm binds the list view to a query over the Check table, sorted and filtered by LookupCode,
 * and LayOutGrid leaves only the lookup code and account name columns visible. Add, edit and copy
 * each show one shared card form as a modal dialog. Delete loads the record through the card's CBO
 * and deletes it without showing the dialog. Every row action then reloads the list by calling
 * Open, and the card form is disposed when the list unloads.
 */
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using PerpetuumSoft.Reporting.Preview;

using System.Data.SqlClient;
using MELDADEX.APP.Core;
using MELDADEX.APP.DB;

namespace MELDADEX.POP.FormData
{
    public class frmCheckList : frmBaseList
    {
        /// <summary>
        /// Column list and source handed to rrQuery. LayOutGrid later hides ID and StatusCode, so
        /// only LookupCode and AccountName are shown to the user.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.LookupCode, A.AccountName, A.StatusCode FROM [Check] A";
        /// <summary>
        /// Created on first use by InitCardForm and reused by every row action until FormUnloaded
        /// disposes it.
        /// </summary>
        private frmChecksCard _frmChecksCard = null;
        private System.ComponentModel.IContainer components = null;

        public frmCheckList()
        {
            InitializeComponent();
            Text = AppResource.LBL_CHECKS;
        }

        protected override void InitForm()
        {
            var qr = new rrQuery(SQL_QUERY);
            _listView.Query = qr;
            _listView.SortColumn = "LookupCode";
            _listView.FilterColumn = "LookupCode";
        }



        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // These run after base.LayoutForm, so the filter add and remove tools end up visible
            // whatever the base layout set.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Any column other than the two named cases is hidden and kept out of the column
            // chooser, so the user cannot bring ID or StatusCode back.
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "LookupCode":
                        c.Header.Caption = AppResource.COL_ACC_NUM;
                        break;

                    case "AccountName":
                        c.Header.Caption = AppResource.COL_ACC_NAME;
                        break;

                    default:
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }


        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            // The card exists only if some row action ran, so a list closed without one has
            // nothing to dispose.
            if (_frmChecksCard != null)
            {
                _frmChecksCard.Dispose();
                _frmChecksCard = null;
            }
        }

        /// <summary>
        /// Later calls reuse the existing instance. The list registers itself as both record owner
        /// and navigator so the card can report back and move between records.
        /// </summary>
        private void InitCardForm()
        {
            if (_frmChecksCard == null)
            {
                _frmChecksCard = new frmChecksCard();
                _frmChecksCard.RecordOwner = this;
                _frmChecksCard.Navigator = this;
            }
        }

        protected override bool EditRow(DataRow dr)
        {
            bool Res = false;

            // Unboxing needs the key value to be an int; a DBNull or another numeric type throws
            // InvalidCastException.
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_frmChecksCard.OpenRecord(CardFormAction.OpenEditForm, id))
                if (_frmChecksCard.ShowDialog() == DialogResult.OK)
                    Res = true;
                

            Res = true;
            // The list is reloaded after the dialog closes, so changes made in the card show up.
            Open();
            return Res;
        }

        protected override bool AddRow()
       {
            bool Res = false;
            InitCardForm();
            // Id 0 is passed because a new record has no key yet.
            if (_frmChecksCard.OpenRecord(CardFormAction.OpenNewForm, 0))
               if (_frmChecksCard.ShowDialog() == DialogResult.OK)
            {
                Res = true;
               }

            Open();
            return Res;
        }

        protected override bool DelRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];

            bool result = false;
            InitCardForm();

            // The delete runs only if the record loads; otherwise false is returned and nothing is
            // deleted, but the list still reloads.
            if (_frmChecksCard.CBO.Load(id))
            {
                result = _frmChecksCard.CBO.Delete(id);
            }

            Open();
            return result;
        }

        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            int id = (int)dr[_listView.Table.Key];
            // Opens the card as a new record, passing the source row's id to OpenRecord. This
            // method returns true whatever the dialog result.
            if (_frmChecksCard.OpenRecord(_lookupMode ? CardFormAction.OpenNewForm : CardFormAction.OpenNewForm, id))
                if (_frmChecksCard.ShowDialog() == DialogResult.OK)
                {
                }

            Open();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frmCheckList";
        }
    }
}
