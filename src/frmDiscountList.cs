/*
 * Shows quantity discounts in a grid from SQL_QUERY, sorted and filtered on Description.
 * frmBaseList drives the list and calls back into these overrides to set the query, shape the
 * toolbar and columns, map a picked row, and add, edit, copy or delete. Add, edit and copy all go
 * through ShowCard, which opens a modal frmDiscount and reloads the list afterwards.
 */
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
    /// List of the quantity discounts (QuantityDiscount). Adds, edits and copies them in
    /// frmDiscount and deletes them through ClsConnection.
    /// </summary>
    public class frmDiscountList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause only. ID is selected so each row carries it, though the
        /// grid hides it.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Description, A.Type FROM QuantityDiscount A";
        private System.ComponentModel.IContainer components = null;

        public frmDiscountList()
        {
            InitializeComponent();
            // FormName is the assembly name, a dot and the form's Name, e.g. the assembly name
            // followed by ".frmDiscountList". It reads Name, so it has to come after
            // InitializeComponent sets it.
            this.FormName = string.Concat(this.GetType().Assembly.GetName().Name, ".", this.Name);
            Text = AppResource.QUANTITYDIS_FORM_CAPTION;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "Description";
            _listView.FilterColumn = "Description";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // In lookup mode the add and delete tools are hidden, leaving only picking and
            // viewing.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = !lookup;
            _toolBar.Tools["FltDel"].SharedProps.Visible = !lookup;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingleAllowRemoveSort;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                // Only Description stays visible, with a resource caption. ID, Type and any other
                // column are hidden and kept out of the column chooser.
                switch (c.Key)
                {
                    case "Description":
                        c.Header.Caption = AppResource.LBL_DESCRIPTION;
                        break;
                    default:
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Convert.ToInt32 throws on DBNull, so every row needs a non-null ID.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Name = Convert.ToString(drv["Description"]);
        }

        /// <summary>
        /// Opens a card of the discount <paramref name="id"/> (0 for a blank one) as
        /// <paramref name="action"/>; true when it was saved. The list reloads either way.
        /// </summary>
        private bool ShowCard(CardFormAction action, int id)
        {
            bool l_Res = false;
            // A zero id takes the parameterless constructor. CopyRow passes a real id with
            // OpenNewForm, so the card receives the source id both here and in OpenRecord.
            using (frmDiscount l_Card = id == 0 ? new frmDiscount() : new frmDiscount(id))
            {
                l_Card.RecordOwner = this;
                l_Card.Navigator = this;
                // When OpenRecord returns false, the dialog is not shown and the result stays
                // false.
                if (l_Card.OpenRecord(action, id))
                    l_Res = l_Card.ShowDialog() == DialogResult.OK;
            }
            // Reloads after the card is disposed, even when it was cancelled or never shown.
            Open();
            return l_Res;
        }

        protected override bool AddRow()
        {
            return ShowCard(CardFormAction.OpenNewForm, 0);
        }

        protected override bool EditRow(DataRow dr)
        {
            // In lookup mode editing only views the record. The id is read from the column named
            // by the table key, not from a fixed name.
            return ShowCard(_lookupMode ? CardFormAction.VIEW : CardFormAction.OpenEditForm, Convert.ToInt32(dr[_listView.Table.Key]));
        }

        protected override bool CopyRow(DataRow dr)
        {
            // A new discount seeded from the selected one.
            return ShowCard(CardFormAction.OpenNewForm, Convert.ToInt32(dr[_listView.Table.Key]));
        }

        protected override bool DelRow(DataRow dr)
        {
            // Deletes by key value alone, and the result goes back to the base list unchanged.
            return ClsConnection.Delete(Convert.ToInt32(dr[_listView.Table.Key]));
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
            this.Name = "frmDiscountList";
            this.Text = "Quantity Discounts";
        }
    }
}
