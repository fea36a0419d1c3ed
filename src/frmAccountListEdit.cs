/*
 * A Windows Forms screen that lists G/L account rows from POE_Accounting in a grid and edits them
 * through an edit card below the grid. The overridden list hooks set the query and the column
 * layout. EditRow copies a grid row into the card and remembers its key in editID. The Add and
 * Update handlers copy the card into the business object's current record, save it, and call
 * SynchRecord with the saved ID. A store flagged IsHQControlled gets disabled Add and Update
 * buttons and hidden edit and delete toolbar tools.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public class frmAccountListEdit : frmBaseList
    {
        private GroupBox grpCardEdit;
        private Label lblDescription;
        private Label lblAccNumber;
        private Label lblAccType;
        private UltraTextEditor txtDescription;
        private UltraTextEditor txtAccNumber;
        private UltraComboEditor cmbAccType;
        private UltraButton cmdAdd;
        private UltraButton cmdUpdate;
        private IContainer components;
        /// <summary>
        /// Column list and source given to rrQuery in InitForm. ID is the table key and is hidden
        /// by LayOutGrid's default case; AccountType is the initial sort column.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.AccountType, A.AccountNo, A.Description FROM POE_Accounting A";
        private boGlAccount BO;
        /// <summary>
        /// Key of the row loaded into the card by EditRow. Zero means no row is loaded, which keeps
        /// Update disabled and makes cmdUpdate_Click do nothing.
        /// </summary>
        private int editID;

        public frmAccountListEdit()
        {
            this.components = null;
            this.editID = 0;
            this.InitializeComponent();
            // The card controls are created here, so this must run before cmbAccType.Items is
            // filled below.
            this.InitializeComponentAdd();
            this.pnlGrid.Left = 0;
            this.FormName = base.GetType().Assembly.GetName().Name + "." + this.Name;
            this.BO = Global.BRule.Activator.CreateAccount();
            // The "TYPE" value list turns stored AccountType values into display text. It must
            // exist before LayOutGrid attaches it to the AccountType column. It is filled from the
            // same TBL_ACCOUNT_TYPE text as the combo.
            this._listGrid.DisplayLayout.ValueLists.Add("TYPE");
            this._listGrid.DisplayLayout.ValueLists["TYPE"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(this._listGrid.DisplayLayout.ValueLists["TYPE"].ValueListItems, Global.Session.TextApp["TBL_ACCOUNT_TYPE"]);
            FormHelper.StringToValueListCollection(this.cmbAccType.Items, this.BO.BRule.Session.TextApp["TBL_ACCOUNT_TYPE"]);
            // Runs last, after the value lists and combo are filled, with POE_Accounting keyed on
            // ID.
            this.Initialize(GlobalRMS.TableSchema.Blank("POE_Accounting", "G/L Account", "ID"), false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout for the inherited grid, panels and status bar, plus the Load hook
        /// that translates the form.
        /// </summary>
        private void InitializeComponent()
        {
            AppearanceBase appearanceBase = new Appearance();
            AppearanceBase appearanceBase2 = new Appearance();
            AppearanceBase appearanceBase3 = new Appearance();
            AppearanceBase appearanceBase4 = new Appearance();
            AppearanceBase appearanceBase5 = new Appearance();
            AppearanceBase appearanceBase6 = new Appearance();
            AppearanceBase appearanceBase7 = new Appearance();
            AppearanceBase appearanceBase8 = new Appearance();
            AppearanceBase appearanceBase9 = new Appearance();
            this.pnlGrid.SuspendLayout();
            ((ISupportInitialize)this.ultraGrid).BeginInit();
            ((ISupportInitialize)this.ultraSB).BeginInit();
            base.SuspendLayout();
            this.pnlGrid.Size = new Size(499, 145);
            this.pnlCommand.Location = new Point(8, 398);
            this.pnlCommand.Size = new Size(499, 32);
            this.pnlEditCard.Location = new Point(8, 326);
            this.pnlEditCard.Size = new Size(499, 72);
            this.pnlSearch.Size = new Size(499, 30);
            appearanceBase.BackColor = SystemColors.Window;
            appearanceBase.BorderColor = SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearanceBase;
            this.ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceBase2.BackColor = SystemColors.Window;
            appearanceBase2.ForeColor = SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearanceBase2;
            appearanceBase3.BackColor = SystemColors.Highlight;
            appearanceBase3.ForeColor = SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearanceBase3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearanceBase4.BackColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearanceBase4;
            appearanceBase5.BorderColor = Color.Silver;
            appearanceBase5.TextTrimming = TextTrimming.Word;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearanceBase5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearanceBase6.BackColor = SystemColors.Control;
            appearanceBase6.BackColor2 = SystemColors.ControlDark;
            appearanceBase6.BackGradientAlignment = GradientAlignment.Element;
            appearanceBase6.BackGradientStyle = GradientStyle.Horizontal;
            appearanceBase6.BorderColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearanceBase6;
            appearanceBase7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearanceBase7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearanceBase8.BackColor = SystemColors.Window;
            appearanceBase8.BorderColor = Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearanceBase8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearanceBase9.BackColor = SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearanceBase9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new Size(499, 145);
            this.ultraSB.Location = new Point(0, 430);
            this.ultraSB.Size = new Size(515, 20);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(515, 450);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(444, 360);
            base.Name = "frmAccountListEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "G/L Accounts";
            base.Load += this.frmAccountListEdit_Load;
            this.pnlGrid.ResumeLayout(false);
            ((ISupportInitialize)this.ultraGrid).EndInit();
            ((ISupportInitialize)this.ultraSB).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the edit card inside pnlEditCard: type combo, account number, description and the
        /// Add and Update buttons.
        /// </summary>
        private void InitializeComponentAdd()
        {
            this.grpCardEdit = new GroupBox();
            this.lblDescription = new Label();
            this.lblAccNumber = new Label();
            this.lblAccType = new Label();
            this.txtDescription = new UltraTextEditor();
            this.txtAccNumber = new UltraTextEditor();
            this.cmbAccType = new UltraComboEditor();
            this.cmdAdd = new UltraButton();
            this.cmdUpdate = new UltraButton();
            this.pnlEditCard.SuspendLayout();
            this.grpCardEdit.SuspendLayout();
            ((ISupportInitialize)this.txtDescription).BeginInit();
            ((ISupportInitialize)this.txtAccNumber).BeginInit();
            ((ISupportInitialize)this.cmbAccType).BeginInit();
            base.SuspendLayout();
            this.pnlEditCard.Controls.Add(this.grpCardEdit);
            // Panel height grows to 102 so the 96-high group box, placed at y = 2, fits.
            this.pnlEditCard.Size = new Size(this.pnlEditCard.Size.Width, 102);
            this.grpCardEdit.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
            this.grpCardEdit.Controls.Add(this.lblDescription);
            this.grpCardEdit.Controls.Add(this.lblAccNumber);
            this.grpCardEdit.Controls.Add(this.lblAccType);
            this.grpCardEdit.Controls.Add(this.txtDescription);
            this.grpCardEdit.Controls.Add(this.txtAccNumber);
            this.grpCardEdit.Controls.Add(this.cmbAccType);
            this.grpCardEdit.Controls.Add(this.cmdAdd);
            this.grpCardEdit.Controls.Add(this.cmdUpdate);
            this.grpCardEdit.Location = new Point(4, 2);
            this.grpCardEdit.Name = "grpCardEdit";
            this.grpCardEdit.Size = new Size(428, 96);
            this.grpCardEdit.TabIndex = 0;
            this.grpCardEdit.TabStop = false;
            this.lblDescription.Location = new Point(8, 70);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(100, 16);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = AppResource.LBL_GENERAL_DESCRIPTION;
            this.lblAccNumber.Location = new Point(8, 42);
            this.lblAccNumber.Name = "lblAccNumber";
            this.lblAccNumber.Size = new Size(100, 16);
            this.lblAccNumber.TabIndex = 7;
            this.lblAccNumber.Text = AppResource.ACCOUNTLISTEDIT_LBL_ACCNO;
            this.lblAccType.Location = new Point(8, 14);
            this.lblAccType.Name = "lblAccType";
            this.lblAccType.Size = new Size(100, 16);
            this.lblAccType.TabIndex = 6;
            this.lblAccType.Text = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
            this.txtDescription.Location = new Point(116, 68);
            // Description is capped at 50 characters and the account number at 20.
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(224, 21);
            this.txtDescription.TabIndex = 2;
            this.txtAccNumber.Location = new Point(116, 40);
            this.txtAccNumber.MaxLength = 20;
            this.txtAccNumber.Name = "txtAccNumber";
            this.txtAccNumber.Size = new Size(144, 21);
            this.txtAccNumber.TabIndex = 1;
            // DropDownList allows only listed types, so Value is either null or a listed item's
            // value, and the click handlers cast it to NominalAccountType.
            this.cmbAccType.DropDownStyle = DropDownStyle.DropDownList;
            this.cmbAccType.Location = new Point(116, 12);
            this.cmbAccType.Name = "cmbAccType";
            this.cmbAccType.TabIndex = 0;
            this.cmbAccType.ValueChanged += this.cmbAccType_ValueChanged;
            this.cmdAdd.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdAdd.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.cmdAdd.Location = new Point(348, 12);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new Size(72, 23);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = AppResource.MNU_REC_ADD;
            // Add starts disabled and is enabled by cmbAccType_ValueChanged once a type is chosen.
            this.cmdAdd.Enabled = false;
            this.cmdAdd.Click += this.cmdAdd_Click;
            this.cmdUpdate.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdUpdate.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.cmdUpdate.Location = new Point(348, 40);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new Size(72, 23);
            this.cmdUpdate.TabIndex = 4;
            this.cmdUpdate.Text = AppResource.ORDERCARD_LBL_UPDATE;
            this.cmdUpdate.Click += this.cmdUpdate_Click;
            this.pnlEditCard.ResumeLayout(false);
            this.grpCardEdit.ResumeLayout(false);
            ((ISupportInitialize)this.txtDescription).EndInit();
            ((ISupportInitialize)this.txtAccNumber).EndInit();
            ((ISupportInitialize)this.cmbAccType).EndInit();
            base.ResumeLayout(false);
        }

        protected override void InitForm()
        {
            // Sets the list query and sorts by AccountType at first.
            rrQuery query = new rrQuery(SQL_QUERY);
            this._listView.Query = query;
            this._listView.SortColumn = "AccountType";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // In lookup mode the edit tools and card stay in their base state; otherwise they are
            // shown and Update is enabled or disabled from editID.
            if (!lookup)
            {
                base._toolBar.Tools["RecEdit"].SharedProps.Visible = true;
                base._toolBar.Tools["RecDel"].SharedProps.Visible = true;
                this.pnlEditCard.Visible = true;
                this.UpdateEditMode();
            }
            // This check runs after the lookup branch, so HQ-controlled stores hide Edit and
            // Delete in both modes.
            if (((SessionRMS)Global.Session).Store.IsHQControlled)
            {
                base._toolBar.Tools["RecEdit"].SharedProps.Visible = false;
                base._toolBar.Tools["RecDel"].SharedProps.Visible = false;
            }
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Widths are shares of the client width less 20, for example 420 wide gives num = 400,
            // so type is 80, number 100 and description 200. ResizeAllColumns then scales them to
            // fit.
            int num = this._listGrid.ClientSize.Width - 20;
            foreach (UltraGridColumn current in e.Layout.Bands[0].Columns)
            {
                switch (current.Key)
                {
                    case "AccountType":
                        current.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        current.Width = Convert.ToInt32(num * 0.2);
                        current.ValueList = e.Layout.ValueLists["TYPE"];
                        break;
                    case "AccountNo":
                        current.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_ACCNO;
                        current.Width = Convert.ToInt32(num * 0.25);
                        break;
                    case "Description":
                        current.Header.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
                        current.Width = Convert.ToInt32(num * 0.5);
                        break;
                    default:
                        // Every other column, including ID, is hidden.
                        current.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the card from the selected row and stores its key, which enables Update. It always
        /// returns true.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            this.cmbAccType.Value = Convert.ToInt32(dr["AccountType"]);
            this.txtAccNumber.Text = Convert.ToString(dr["AccountNo"]);
            this.txtDescription.Text = Convert.ToString(dr["Description"]);
            this.editID = (int)dr[this._listView.Table.Key];
            this.UpdateEditMode();
            return true;
        }

        /// <summary>
        /// Delete runs only if Load of the row's key succeeds, because &amp;&amp; short-circuits.
        /// Otherwise false is returned.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int id = (int)dr[this._listView.Table.Key];
            return this.BO.Load(id) && this.BO.Delete();
        }

        /// <summary>
        /// The business object's current record, which InitRec or Load has just prepared in the
        /// click handlers.
        /// </summary>
        public boGlAccount.borGlAccount CBOE
        {
            get
            {
                return this.BO.Current;
            }
        }

        /// <summary>
        /// Moving to another grid row clears the card and editID, so Update cannot write values
        /// meant for one row into another.
        /// </summary>
        protected override void PositionChanged()
        {
            this.ClearEntryControls();
        }

        private void cmbAccType_ValueChanged(object sender, EventArgs e)
        {
            // HQ-controlled stores never get Add enabled, whatever type is chosen.
            if (((SessionRMS)Global.Session).Store.IsHQControlled)
            {
                this.cmdAdd.Enabled = false;
                return;
            }
            this.cmdAdd.Enabled = (this.cmbAccType.Value != null);
        }

        /// <summary>
        /// Needs a type and a non-empty account number; the description may be empty. InitRec
        /// starts a new record, and the saved ID is passed to SynchRecord. The card is not cleared,
        /// so pressing Add again with the same values saves another record.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbAccType.Value != null && this.txtAccNumber.Text != string.Empty && this.BO.InitRec())
                {
                    boGlAccount.borGlAccount cboe = this.CBOE;
                    cboe.AccountType = (NominalAccountType)this.cmbAccType.Value;
                    cboe.AccountNo = this.txtAccNumber.Text;
                    cboe.Description = this.txtDescription.Text;
                    if (this.BO.Save())
                    {
                        base.SynchRecord(cboe.ID, 0);
                    }
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException e2)
            {
                GlobalRMS.HandleValidation(e2.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Works like Add but reloads the record by editID first, so only the fields shown in the
        /// card are overwritten on that stored record. It does nothing when editID is 0 or Load
        /// fails.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.editID != 0 && this.cmbAccType.Value != null && this.txtAccNumber.Text != string.Empty && this.BO.Load(this.editID))
                {
                    boGlAccount.borGlAccount cboe = this.CBOE;
                    cboe.AccountType = (NominalAccountType)this.cmbAccType.Value;
                    cboe.AccountNo = this.txtAccNumber.Text;
                    cboe.Description = this.txtDescription.Text;
                    if (this.BO.Save())
                    {
                        base.SynchRecord(cboe.ID, 0);
                    }
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException e2)
            {
                GlobalRMS.HandleValidation(e2.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Resets the card to the no-row state, which disables Update. Clearing the combo to null
        /// also fires ValueChanged, which disables Add.
        /// </summary>
        private void ClearEntryControls()
        {
            this.editID = 0;
            this.cmbAccType.Value = null;
            this.txtAccNumber.Text = string.Empty;
            this.txtDescription.Text = string.Empty;
            this.UpdateEditMode();
        }

        private void UpdateEditMode()
        {
            // HQ-controlled stores never get Update enabled, even after EditRow sets editID.
            if (((SessionRMS)Global.Session).Store.IsHQControlled)
            {
                this.cmdUpdate.Enabled = false;
                return;
            }
            this.cmdUpdate.Enabled = (this.editID != 0);
        }

        /// <summary>
        /// Translates the form's text when it loads.
        /// </summary>
        private void frmAccountListEdit_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
    }
}
