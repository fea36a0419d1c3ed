/*
 * Lists the tare configuration rows and edits them through one shared card dialog. InitForm gives
 * the list its query, sort and filter column, and LayOutGrid captions three columns and hides the
 * rest. Add, copy and edit all go through ShowCard. Delete runs one parameterised statement.
 * FormUnloaded disposes the card, so the next use builds a fresh one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the tares of the scales (MELDADEX_WAM_TareConfig), maintained through frmTareCard.
    /// </summary>
    public class frmTareList : frmBaseList
    {
        /// <summary>
        /// The text begins at the column list. Percent is bracketed because PERCENT is a reserved
        /// word in T-SQL. ID stays in the result even though LayOutGrid hides it.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Code, A.Weight, A.[Percent] FROM MELDADEX_WAM_TareConfig A";
        /// <summary>Created on the first add, edit or copy and reused until the form unloads.</summary>
        private frmTareCard _frmTareCard = null;
        private System.ComponentModel.IContainer components = null;

        public frmTareList()
        {
            InitializeComponent();
            // Name is set by InitializeComponent, so this line must stay after that call. With
            // assembly name A the result is "A.frmTareList".
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "Code";
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                // Only Code, Weight and Percent stay visible. ID and any other column fall to the
                // default branch.
                switch (c.Key)
                {
                    case "Code": c.Header.Caption = "Label"; break;
                    case "Weight": c.Header.Caption = "Weight"; break;
                    case "Percent": c.Header.Caption = "Percent"; break;
                    default: c.Hidden = true; break;
                }
            }
            GridAutoResize(e.Layout);
        }

        private void InitCardForm()
        {
            // The owner and navigator links are set only when the card is built, not on every
            // call.
            if (_frmTareCard == null)
            {
                _frmTareCard = new frmTareCard();
                _frmTareCard.RecordOwner = this;
                _frmTareCard.Navigator = this;
            }
        }

        private bool ShowCard(CardFormAction action, int id)
        {
            bool l_Res = false;
            InitCardForm();
            // If OpenRecord returns false, no dialog is shown and the result stays false. Open
            // runs in every case, so the list reloads even after a cancel.
            if (_frmTareCard.OpenRecord(action, id))
                l_Res = _frmTareCard.ShowDialog() == DialogResult.OK;
            Open();
            return l_Res;
        }

        protected override bool AddRow()
        {
            return ShowCard(CardFormAction.OpenNewForm, 0);
        }

        protected override bool EditRow(DataRow dr)
        {
            // Convert.ToInt32 throws if the key cell holds DBNull.
            return ShowCard(_lookupMode ? CardFormAction.VIEW : CardFormAction.OpenEditForm, Convert.ToInt32(dr[_listView.Table.Key]));
        }

        protected override bool CopyRow(DataRow dr)
        {
            // Uses the same action as AddRow. Only the source row's id differs from the 0 that
            // AddRow passes.
            return ShowCard(CardFormAction.OpenNewForm, Convert.ToInt32(dr[_listView.Table.Key]));
        }

        protected override bool DelRow(DataRow dr)
        {
            // Returns true only when at least one row was deleted. A row that is already gone
            // yields 0 and false.
            return SqlHelper.ExecuteNonQuery(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text,
                "DELETE FROM MELDADEX_WAM_TareConfig WHERE ID = @ID", new SqlParameter("@ID", Convert.ToInt32(dr[_listView.Table.Key]))) > 0;
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_frmTareCard != null)
            {
                // Setting the field to null lets InitCardForm build a new card if the form is used
                // again.
                _frmTareCard.Dispose();
                _frmTareCard = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmTareList";
            this.Text = "Tares";
        }
    }
}
