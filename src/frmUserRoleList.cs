/*
 * Shows application user roles in a grid in one of two modes, set by the constructor argument:
 * manager roles (0) or POS roles (1). The mode sets the access-right key, the PrivilegesType row
 * filter, the visible limit columns and the editor that opens. POS roles use one frmUserRoles card
 * form, created on first use and kept. Manager roles use a new frmPrivilegesEditor for each add,
 * edit or copy. In manager lookup mode the query adds two fixed rows with set negative IDs above
 * the stored roles; activating either row disables edit, delete and copy for it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;


namespace MELDADEX.POP
{
    public class frmUserRoleList : frmBaseList
    {
        #region Tree Query
        /// <summary>
        /// Template for one fixed row: {0} to {3} fill ID, Code, Name and Privileges, and the type
        /// and limit columns are constant 0, so each row matches the eight columns of SQL_QUERY for
        /// the UNION ALL below.
        /// </summary>
        private static string qry1 = "Select {0} As ID,{1} As Code,{2} As Name,0 As PrivilegesType,{3} as Privileges,\r\n" +
                                    "                                    0 as OverShortLimitType,0 As MaxOverShortAmount,0 As MaxOverShortPercent";

        /// <summary>
        /// Starts at the column list with no SELECT keyword, just as SQL_MGR_ROLE starts at " *
        /// FROM(", so both go to rrQuery in the same form; the union below adds its own SELECT
        /// before embedding this text.
        /// </summary>
        private static string SQL_QUERY = 
                "A.ID, A.Code, A.Name, A.PrivilegesType, A.Privileges, A.OverShortLimitType, A.MaxOverShortAmount, A.MaxOverShortPercent " +
                "from MELDADEX_ApplicationRole A";

        /// <summary>
        /// Wraps the two fixed rows and all stored roles in a derived table aliased A, so the
        /// "A.PrivilegesType = 0" filter set in LayoutForm still applies; the fixed rows have
        /// PrivilegesType 0, so they pass it.
        /// </summary>
        private static string SQL_MGR_ROLE =
            " * FROM(" +
                string.Format(qry1, -91933321, "'<Full Access>'", "'<Full Access Role>'", "'00'") +
                                            "\r\n                                            UNION ALL " +
                string.Format(qry1, -19828853, "'<View Only Access>'", "'<View Only Access>'", "'00'") +
                                            "\r\n                                            UNION ALL SELECT " +
                 SQL_QUERY +
            " ) A";
        #endregion

        /// <summary>
        /// Picks the right key by mode; onAfterRowActivate passes it to the view-only check.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                if (privilegesType == POS_PRIVILEGES)
                    return MELDADEX.APP.Common.ManagerRights.Setup.PeopleAndSecurity.POS_User_Roles;
                return MELDADEX.APP.Common.ManagerRights.Setup.PeopleAndSecurity.Manager_User_Roles;
            }
        }

        /// <summary>
        /// Holds the visibility given to the edit, add and delete buttons at the end of LayoutForm.
        /// </summary>
        private bool blnvalue = false;

        /// <summary>
        /// Created by InitCardForm on first use, reused for every POS add, edit and copy, and
        /// disposed in FormUnloaded.
        /// </summary>
        private frmUserRoles _formCard;

        private Action<long> _showRecord;

        /// <summary>
        /// 0 for manager roles and 1 for POS roles; set once in the constructor.
        /// </summary>
        private int privilegesType = 0;

        private System.ComponentModel.IContainer components = null;

        private static int MGR_PRIVILEGES = 0; // Manager user roles
        private static int POS_PRIVILEGES = 1; // POS user roles

        public frmUserRoleList(int privilegeType)
        {
            InitializeComponent();
            privilegesType = privilegeType;
            if (privilegeType == 1)
                this.Text = AppResource.LBL_USER_ROLES;
            else
                this.Text = AppResource.LBL_MANAGER_USER_ROLES;
        }
        protected override void InitForm()
        {
            // The fixed rows join the query only in manager mode while opened as a lookup.
            var qry = new rrQuery((privilegesType == MGR_PRIVILEGES && this._lookupMode == true) ? SQL_MGR_ROLE : SQL_QUERY);
            _listView.Query = qry;
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "PrivilegesType";

        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "RecDel":
                    // Manager roles are deleted here after a Yes answer: the active row goes
                    // straight to DelRow, then SynchData reloads the list. POS deletes go to the
                    // base handler.
                    if (privilegesType == MGR_PRIVILEGES)
                    {
                        if (MessageBox.Show(AppResource.MSG_SHIPPING_DELETE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                            return;

                        DataRowView drv1 = ultraGrid.ActiveRow.ListObject as DataRowView;
                        DataRow dr = drv1.Row;

                        DelRow(dr);

                        base.SynchData();
                    }
                    else
                        base.ToolbarClicked(e);
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        protected override void LayoutForm(bool lookup)
        {
            // Chooses the query again from the lookup argument before the base layout runs, with
            // the same rule as InitForm.
            var qry = new rrQuery((privilegesType == MGR_PRIVILEGES && lookup == true) ? SQL_MGR_ROLE : SQL_QUERY);
            _listView.Query = qry;

            base.LayoutForm(lookup);
            // Any non-zero mode gets the POS filter; 0 gets the manager filter.
            if (privilegesType != 0)
                _listView.Query.Filters = "A.PrivilegesType = 1";
            else
                _listView.Query.Filters = "A.PrivilegesType = 0";

            _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
            _toolBar.Tools["RecDel"].SharedProps.Visible = true;

            if (Global.Session.Store.IsHQControlled)
            {
                this.blnvalue = false;
            }
            else
            {
                this.blnvalue = true;
            }
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;

            //---------------------------Filter Buttons visibility--------------
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;

            this.blnvalue = true;

            // blnvalue is true at this point, so all three record buttons end up visible.
            _toolBar.Tools["RecEdit"].SharedProps.Visible = this.blnvalue;
            _toolBar.Tools["RecAdd"].SharedProps.Visible = this.blnvalue;
            _toolBar.Tools["RecDel"].SharedProps.Visible = this.blnvalue;
        }

        /// <summary>
        /// Copies ID, Code and Name into the lookup result; ObjectType keeps the whole row view so
        /// the caller can read the other columns.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["Name"]);
            lookup.ObjectType = drv;
        }

        protected override void onAfterRowActivate(object sender, EventArgs e)
        {
            var id = Convert.ToInt32(ultraGrid.ActiveRow.Cells["ID"].Value);

            // False only for the two fixed rows from SQL_MGR_ROLE.
            var enabled = (id != -91933321 && id != -19828853);

            _toolBar.Tools["RecEdit"].SharedProps.Enabled = enabled;

            // Delete also needs no view-only access. With no AccessManager it is allowed.
            // Otherwise both HasViewOnlyAccess and the check on the mode's right key must be
            // false. For example, a user who is view-only for POS roles alone loses delete only in
            // POS mode.
            _toolBar.Tools["RecDel"].SharedProps.Enabled = enabled && (
                AccessManager == null || 
                (AccessManager != null && 
                    !AccessManager.HasViewOnlyAccess &&
                    !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)
                )
            );

            _toolBar.Tools["RecCopy"].SharedProps.Enabled = enabled && (
                AccessManager == null ||
                (AccessManager != null &&
                    !AccessManager.HasViewOnlyAccess &&
                    !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)
                )
            );
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // A header click only marks the sort column; the grid does not reorder rows itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Only Code and Name are shown in both modes, plus the two limit columns in POS mode;
            // every other column is hidden and kept out of the column chooser.
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Code":
                        col.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;
                    case "Name":
                        col.Header.Caption = "Name";
                        break;
                    case "MaxOverShortAmount":
                        col.Header.Caption = "Limit Amount";
                        if (privilegesType == 1)
                            col.Hidden = false;
                        else
                            col.Hidden = true;
                        col.Format = FormHelper.GetCurrencyFormat(0);
                        col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;
                    case "MaxOverShortPercent":
                        col.Header.Caption = "Limit Percent";
                        if (privilegesType == 1)
                            col.Hidden = false;
                        else
                            col.Hidden = true;
                        col.MaskInput = FormHelper.GetWindowSetting_PercentMask();
                        col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;
                    default:
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// POS: true only if the card form opens a new record and its dialog returns OK. Manager:
        /// the result of the privileges editor.
        /// </summary>
        protected override bool AddRow()
        {
            switch (privilegesType)
            {
                case 1:
                    InitCardForm();

                    if (_formCard.OpenRecord(CardFormAction.New))
                        if (_formCard.ShowDialog() == DialogResult.OK)
                            return true;

                    break;

                default:  // manager privileges
                    return LoadManagerRoles(CardFormAction.New);
            }
            return false;
        }

        protected override bool CopyRow(DataRow dr)
        {
            // Reads the row's key column, named by the list table, as an int.
            var drId = (int)dr[_listView.Table.Key];

            switch (privilegesType)
            {
                case 1:
                    InitCardForm();
                    if (this._formCard == null)// To initialize the object for shows in panel on panel layout. 
                        this._formCard = new frmUserRoles();
                    // Opens a new record seeded from the source role; the list is reloaded and
                    // true returned whatever the dialog result.
                    if (_formCard.OpenRecord(CardFormAction.New, drId))
                        _formCard.ShowDialog();
                    // refresh the roles data
                    Open();
                    return true;

                case 0:  // manager privileges
                    // Only the first fixed row is refused here; copy is already disabled for both
                    // fixed rows in onAfterRowActivate.
                    if (drId == -91933321)
                        throw new Exception(AppResource.MSG_COPY_SYSTEM_ADMIN_ROLE);
                    else
                        return LoadManagerRoles(CardFormAction.New, drId);
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh editor for each call over the full manager-rights tree; id 0 with New
        /// starts an empty role. Returns true only when the dialog closes with OK.
        /// </summary>
        private bool LoadManagerRoles(CardFormAction action, int id = 0)
        {
            var dialog = new frmPrivilegesEditor();

            dialog.RecordOwner = this;
            dialog.Init(ManagerRights.Build(), null, AppResource.LBL_MANAGER_USER_ROLES);
            dialog.OpenRecord(action, id);
            dialog.Navigator = this;

            return (dialog.ShowDialog() == DialogResult.OK) ? true : false;
        }

        /// <summary>
        /// Same mode split as AddRow, but opens the chosen role for editing; the first fixed row is
        /// rejected with an exception in manager mode.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            var drId = (int)dr[_listView.Table.Key];

            switch (privilegesType)
            {
                case 1:
                    InitCardForm();

                    if (_formCard.OpenRecord(CardFormAction.Edit, drId))
                        if (_formCard.ShowDialog() == DialogResult.OK)
                        {
                            return true;
                        }
                    break;

                case 0:  // manager privileges
                    if (drId == -91933321)
                        throw new Exception(AppResource.MSG_CANNOT_EDIT_SYSTEM_ADMIN_ROLE);
                    else
                        return LoadManagerRoles(CardFormAction.Edit, drId);
            }
            return false;
        }

        /// <summary>
        /// Refuses the first fixed row in either mode, then deletes by ID and the row's
        /// PrivilegesType, converted to Int16.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            var drId = (int)dr[_listView.Table.Key];
            if (drId == -91933321)
                throw new Exception(AppResource.MSG_CANNOT_DEL_SYSTEM_ADMIN_ROLE);

            UserRoles RoleDel = new UserRoles();
            return RoleDel.Delete(drId, Convert.ToInt16(dr["PrivilegesType"]));
        }

        /// <summary>
        /// Sets owner and navigator once, when the form is first created, so reuse keeps them.
        /// </summary>
        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmUserRoles();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }
        /// <summary>
        /// Clears the field after disposing, so the next InitCardForm builds a new card form.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the grid is read-only (no add, update or delete in place), a click
        /// selects the whole row, several rows can be selected, and a filter row is shown.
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
            this.pnlSearch.SuspendLayout();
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
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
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
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(866, 286);
            // 
            // frmUserRoleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 531);
            this.Name = "frmUserRoleList";
            this.Text = "frmUserRoleList";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
