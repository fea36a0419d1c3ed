/*
 * Card form that edits a lot-matrix or assembly item: a lookup code, a description, an optional
 * use-component-price flag and a grid of component rows held in a borLotMatrixNAssembly. The
 * ItemType passed to the constructor picks the labels, whether the price checkbox and column show,
 * the ClassType written on save and the delete confirmation text. InitRecord loads or resets the
 * record through ItemClassComp and SetCheckDetails and calls the base card in between. The
 * toolbar's NEW, EDIT and DELETE buttons add components through a lookup or a wizard, open the
 * attribute preview, or remove the active row, and the grid is unbound and rebound after each
 * change to the component list. SaveRecordBase wraps SaveRecord, turns database errors into
 * messages and sends the saved lookup code to the owning list form.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmLotNAssembly : frmBaseCard
    {
        /// <summary>
        /// Working record that the controls edit. InitRecord and ItemClassComp replace it with a
        /// new instance, so the grid must be rebound after those calls to show the new Items list.
        /// </summary>
        borLotMatrixNAssembly _lotItem;
        /// <summary>
        /// Persists _lotItem in SaveRecord.
        /// </summary>
        LotMatrixNAssembly BO;
        /// <summary>
        /// Assigned only after a successful save, from _lotItem.ID, and stays 0 until then. Both
        /// ParentRecordID and RecordID report it.
        /// </summary>
        int _RecordID;
        /// <summary>
        /// Fixed in the constructor. LotMatrix is tested explicitly and every other value takes the
        /// assembly path: ClassType 1 instead of 2, the price checkbox shown, and the assembly
        /// texts.
        /// </summary>
        private ItemType _createItemType;
        /// <summary>
        /// Components passed to frmNewItemWizard. SetCheckDetails rebuilds it from _lotItem.Items
        /// on every InitRecord, and wizard_finished appends to it.
        /// </summary>
        ClassComponents _ClassComponents;
        /// <summary>
        /// Set to OK by the validation handler whenever it reports a message. Exposed through
        /// Result.
        /// </summary>
        private DialogResult _result;

        public override int ParentRecordID { get{ return _RecordID;}}
        public override int RecordID{ get {return _RecordID;}}

        /// <summary>
        /// Navigate sets this true when the neighbouring item in the owner list is neither a lot
        /// matrix nor an assembly. InitRecord(New) then leaves the title and description empty
        /// instead of showing the new-item text.
        /// </summary>
        public bool NavigateOtherItemIsDifferentItemType = false;
        
        public frmLotNAssembly(ItemType createItemType)
        {
            // InitializeComponent has to run before AssignLabel, which writes to the labels and
            // checkbox that it creates.
            _ClassComponents = new ClassComponents();
            _createItemType = createItemType;
            InitializeComponent();
            AssignLabel();
            _lotItem = new borLotMatrixNAssembly();
            this.BO = new LotMatrixNAssembly();
            // The layout handler is attached before DataSource is assigned, so the first binding
            // already gets the column setup.
            ultraGrid1.InitializeLayout += new InitializeLayoutEventHandler(ultraGrid1_InitializeLayout);
            IEnumerable<borClassComponent> bor = _lotItem.Items;
            ultraGrid1.DataSource = bor;
            // From here on, every row the grid initialises, including the rows of each later
            // rebind, gets a quantity editor chosen by its IsWholeNumber value.
            ultraGrid1.InitializeRow += new InitializeRowEventHandler(UltraGrid1_InitializeRow);
            this.Shown += new EventHandler(FrmLotNAssembly_Shown);
        }

        private void FrmLotNAssembly_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Asks the owning frmCreateItemList for the item in the given direction. A null result
        /// leaves the form unchanged. An item of another type is handed back to the owner to open,
        /// and this form resets to an empty New record with only the NAV and EXIT groups visible.
        /// Lot matrices and assemblies go through the shared Navigator.
        /// </summary>
        protected override void Navigate(int action)
        {
            // Set before InitRecord can run on either branch, and cleared again only when the
            // target type matches.
            NavigateOtherItemIsDifferentItemType = true;

            DataRowView navigateItem = (Owner as frmCreateItemList).GetNavigatedItem(action);

            if (navigateItem == null)
                return;

            int navigateItemId = Convert.ToInt32(navigateItem.Row["ItemID"]);
            // The ItemType column is converted to an int and cast to ItemType.
            ItemType? navigateItemType = (ItemType)Convert.ToInt32(navigateItem.Row["ItemType"]);
            
            if (navigateItemType != ItemType.LotMatrix && navigateItemType != ItemType.Assembly)
            {
                NavigateOtherItemIsDifferentItemType = true;

                (Owner as frmCreateItemList).Navigate(action, 0, 0);

                // Because the flag is now true, InitRecord(New) blanks the title and description.
                InitRecord(CardFormAction.New, 0);

                // Walks every group on the HOME tab, so afterwards exactly NAV and EXIT are
                // visible whatever the earlier state was.
                for (int i = 0; i < ultraTB.Ribbon.Tabs["HOME"].Groups.Count; i++)
                {
                    if (ultraTB.Ribbon.Tabs["HOME"].Groups[i] != (ultraTB.Ribbon.Tabs["HOME"].Groups["NAV"]) &&
                        ultraTB.Ribbon.Tabs["HOME"].Groups[i] != ultraTB.Ribbon.Tabs["HOME"].Groups["EXIT"])
                    {
                        ultraTB.Ribbon.Tabs["HOME"].Groups[i].Visible = false;//OFF(SAVE.CANCEL,NEW,DELETE...ทุกอย่างใน Tab "HOME"
                    }
                    else ultraTB.Ribbon.Tabs["HOME"].Groups[i].Visible = true;
                }

            }
            else
            {
                NavigateOtherItemIsDifferentItemType = false;
                Navigator.Navigate(action, this);
            }
        }

        /// <summary>
        /// Lot matrices leave the price checkbox at its designer state, hidden. Every other type
        /// shows it with a resource caption. Each label's text comes from resources, with a colon
        /// appended.
        /// </summary>
        private void AssignLabel()
        {
            if (this._createItemType == ItemType.LotMatrix)
                this.lblMatrixLookupCode.Text = AppResource.LOTMATRIX_ITEMLC + ":";
            else
            {
                this.lblMatrixLookupCode.Text = AppResource.ASSEMBLY_ITEMLC + ":";
                this.chkUsePrice.Visible = true;
                this.chkUsePrice.Text = AppResource.LOTMATRIX_COMP_PRICE;
            }
            this.lblDesc.Text = AppResource.NEWMATRIX_LBL_DESC + ":";
            this.lblComp.Text = AppResource.LOTMATRIX_COMP + ":";
        }

        /// <summary>
        /// Builds two new masked editors for each row. A whole-number component gets the fixed
        /// eleven-character 'n' mask. Any other component gets the mask from the window number
        /// setting. Both edit as strings. Every row must have IsWholeNumber and componentquantity
        /// cells.
        /// </summary>
        void UltraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraMaskedEdit maskEdt = new UltraMaskedEdit();
            maskEdt.InputMask = "nnnnnnnnnnn";
            maskEdt.EditAs = EditAsType.String;
            UltraMaskedEdit maskEdt1 = new UltraMaskedEdit();
            maskEdt1.InputMask = FormHelper.GetWindowSetting_NumberMask(false);
            maskEdt1.EditAs = EditAsType.String;
            if (Convert.ToBoolean(e.Row.Cells["IsWholeNumber"].Value))
                e.Row.Cells["componentquantity"].EditorComponent = maskEdt;
            else
                e.Row.Cells["componentquantity"].EditorComponent = maskEdt1;
            // A space prompt character leaves unfilled mask positions blank.
            e.Row.Cells["componentquantity"].Column.PromptChar = ' ';
        }

        /// <summary>
        /// Runs on each binding. Columns are fitted to the grid width and row selectors are shown.
        /// A filter keeps only rows whose DELETED value equals 0. Column keys are matched in lower
        /// case. Only the lookup code, description, dimension1, quantity and price columns get
        /// captions and positions 0 to 4; every other column is hidden.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.ViewStyle = ViewStyle.SingleBand;
            FilterCondition fc = new FilterCondition(e.Layout.Bands[0].Columns["DELETED"], FilterComparisionOperator.Equals, 0);
            e.Layout.Bands[0].ColumnFilters["DELETED"].FilterConditions.Add(fc);

            foreach (UltraGridColumn ultraColumn in e.Layout.Bands[0].Columns)
            {
                switch (ultraColumn.Key.ToLower())
                {
                    //set field from item bo
                    case "itemlookupcode":
                        ultraColumn.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        ultraColumn.Width = 130;
                        // Setting MinWidth and MaxWidth equal to Width pins the column, so neither
                        // auto-fit nor the user can resize it. Tag keeps a copy of that width.
                        ultraColumn.MinWidth = ultraColumn.Width;
                        ultraColumn.MaxWidth = ultraColumn.Width;
                        ultraColumn.Tag = ultraColumn.Width;
                        ultraColumn.Header.VisiblePosition = 0;
                        // The lookup code and description are read-only and shaded Gainsboro.
                        // dimension1 and the quantity stay editable.
                        ultraColumn.CellActivation = Activation.NoEdit; 
                        ultraColumn.CellAppearance.BackColor = System.Drawing.Color.Gainsboro;

                        break;
                    case "description":
                        ultraColumn.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        ultraColumn.Width = 290;
                        ultraColumn.MinWidth = ultraColumn.Width;
                        ultraColumn.MaxWidth = ultraColumn.Width;
                        ultraColumn.Header.VisiblePosition = 1;
                        ultraColumn.Tag = ultraColumn.Width;
                        ultraColumn.CellActivation = Activation.NoEdit;
                        ultraColumn.CellAppearance.BackColor = System.Drawing.Color.Gainsboro;

                        break;
                    case "dimension1":
                        // dimension1 is captioned with the FRM_SELECT_NAME resource.
                        ultraColumn.Header.Caption = AppResource.FRM_SELECT_NAME;
                        ultraColumn.Width = 130;
                        ultraColumn.MinWidth = ultraColumn.Width;
                        ultraColumn.MaxWidth = ultraColumn.Width;
                        ultraColumn.Tag = ultraColumn.Width;
                        ultraColumn.CellActivation = Activation.AllowEdit;
                        ultraColumn.Header.VisiblePosition = 2;
                        break;
                    case "componentquantity":
                        ultraColumn.Header.Caption = AppResource.LBL_QUANTITY;
                        ultraColumn.Width = 130;
                        ultraColumn.MinWidth = ultraColumn.Width;
                        ultraColumn.MaxWidth = ultraColumn.Width;
                        ultraColumn.Tag = ultraColumn.Width;
                        ultraColumn.CellActivation = Activation.AllowEdit;
                        ultraColumn.Header.VisiblePosition = 3;
                        break;
                    case "componentprice":
                        ultraColumn.Header.Caption = AppResource.LBL_PRICE;
                        ultraColumn.Width = 130;
                        ultraColumn.MinWidth = ultraColumn.Width;
                        ultraColumn.MaxWidth = ultraColumn.Width;
                        ultraColumn.Tag = ultraColumn.Width;
                        // Format "C" shows the price as currency.
                        ultraColumn.Format = "C";
                        ultraColumn.Header.VisiblePosition = 4;
                        // Starts hidden. chkUsePrice_CheckedChanged, InitRecord and comp_okClicked
                        // show it for assemblies while the checkbox is checked.
                        ultraColumn.Hidden = true;
                        break;
                    default:
                        ultraColumn.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the data-option ribbon group and re-labels NEW and EDIT with the add and attribute
        /// captions. EDIT needs at least one component. DELETE also needs a non-Client store
        /// database. NEW's Enabled is set twice, and the Client test on the later line is the one
        /// that holds. Example: a Client store with 3 components leaves EDIT on, DELETE off and NEW
        /// off.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly); 
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Visible = true;
            _toolBar.Tools["DELETE"].SharedProps.Visible = true;
            _toolBar.Tools["EDIT"].SharedProps.Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Enabled = true;

            _toolBar.Tools["EDIT"].SharedProps.Enabled = (_lotItem.Items.Count() > 0);

            _toolBar.Tools["DELETE"].SharedProps.Enabled = (_lotItem.Items.Count() > 0 && ApplicationSession.Configuration.StoreType != StoreDatabaseType.Client);
            _toolBar.Tools["NEW"].SharedProps.Enabled = !(ApplicationSession.Configuration.StoreType == StoreDatabaseType.Client);
            _toolBar.Tools["NEW"].SharedProps.Caption = AppResource.MNU_REC_ADD;
            _toolBar.Tools["EDIT"].SharedProps.Caption = AppResource.CONCAT_COL_ATTR;

            return true;
        }

        /// <summary>
        /// Copies the text boxes and checkbox into _lotItem, validates the lookup code, then saves
        /// through BO. Validation codes 1 and 3 focus the lookup box and code 2 the description,
        /// and each returns false without saving. Any other code lets the save go ahead. A
        /// CancellException is ignored and a ValidationException is shown; both end with false.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool saveCompleted = false;
            try
            {
                int resultMsgTxtItem = 0;

                //Fix Scenario R2 #103 (In Usage)
                ultraGrid1.PerformAction(UltraGridAction.ExitEditMode); 
                
                _lotItem.ItemLookupCode = txtLookupCode.Text;
                _lotItem.Description = txtDescription.Text;
                // ClassType 2 is written for lot matrices and 1 for every other type.
                if(_createItemType == ItemType.LotMatrix)
                    _lotItem.ClassType = 2;
                else
                    _lotItem.ClassType = 1;
                _lotItem.UseComponentPrice = chkUsePrice.Checked ? true : false;
                // The handler is hooked up before ValidateItemLookupCode runs, so messages it
                // raises reach GlobalRMS.HandleError.
                _lotItem.ValidationResult = new MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borLotMatrixItem_ValidationResult);
                resultMsgTxtItem = _lotItem.ValidateItemLookupCode(_createItemType);
                if (resultMsgTxtItem == 1)
                {
                    txtLookupCode.Focus();
                    return false;
                }
                if (resultMsgTxtItem == 2)
                {
                    txtDescription.Focus();
                    return false;
                }
                if (resultMsgTxtItem == 3)
                {
                    txtLookupCode.Focus();
                    return false;
                }
                
                BO.Save(_lotItem);
                // Records the saved ID, which SaveRecordBase passes to the owner through
                // ParentRecordID.
                _RecordID = _lotItem.ID;
                saveCompleted = true;

                
            }
            catch (CancellException)
            {
            }
            catch (ValidationException exp)
            {
                GlobalRMS.HandleError(exp.Message);
            }
            return saveCompleted;
        }

        /// <summary>
        /// A concurrency error shows the ERR_CONCURRENCY text and a SqlException shows its message;
        /// both leave the save marked as failed. After a failure the controls are re-initialised
        /// through InitRecordControl. After a success the owner receives one replace entry: for
        /// lookup code ABC, the entry is "1:ItemLookupCode:0:ABC".
        /// </summary>
        protected override bool SaveRecordBase(int action)
        {
            bool saveCompleted = false;
            try
            {
                if (!SaveRecord(action))
                    return false;
                saveCompleted = true;
            }
            catch (System.Data.DBConcurrencyException)
            {
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (SqlException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            if (saveCompleted)
            {
                if (Owner != null)
                {
                    // SynchRecord receives the saved ID together with the entry so the list can
                    // update that record.
                    IParentFormV2 owner = RecordOwner as IParentFormV2;
                    List<string> replaceItem = new List<string>();
                    replaceItem.Add(string.Format("{0}:{1}:{2}:{3}", 1, "ItemLookupCode", 0, _lotItem.ItemLookupCode));
                    owner.SynchRecord(ParentRecordID, replaceItem);
                }
            }
            else
                InitRecordControl();
            return saveCompleted;
        }

        /// <summary>
        /// Setting DataSource to null first forces a full rebind even when Items is the same object
        /// as before, and a full rebind re-runs the layout and row handlers.
        /// </summary>
        private void FillComponentItem()
        {
            ultraGrid1.DataSource = null;
            ultraGrid1.DataSource = this._lotItem.Items;
            ultraGrid1.Refresh();
        }

        /// <summary>
        /// Each wizard component is added to _ClassComponents, which the next wizard is opened
        /// with, and added to _lotItem by its ID before the grid is rebound once.
        /// </summary>
        private void wizard_finished(ClassComponents components)
        {
            foreach (borClassComponent classItem in components)
            {
                _ClassComponents.Add(classItem);
                _lotItem.AddComponent(classItem.ID);
            }
            FillComponentItem();

            
        }

        /// <summary>
        /// For a standard item, the lookup dialog opens again and again until a component is
        /// accepted, AddComponent returns null, or the lookup is cancelled; a false result opens
        /// the lookup again. For an advanced item, frmNewItemWizard opens seeded with
        /// _ClassComponents, and its result is used only if the dialog returns OK.
        /// </summary>
        private void comp_okClicked(RMSAddMatrixComponent addMatrixComp)
        {
            bool haveItemOnly = false;
            recItem itemComponent;
            frmNewItemWizard wizard;

            switch (addMatrixComp)
            {
                case RMSAddMatrixComponent.StanardItem:

                    haveItemOnly = false;
                    itemComponent = new recItem();
                    while (!haveItemOnly)
                    {
                        if (Global.FormApp.LookupRMSItem(itemComponent, this._lastStamp, null))
                        {
                            //
                            //  12/12/2007 check component item
                            //
                            ItemType itemType;
                            DataRowView currentComponentItem = ((recItemLookup)itemComponent).ObjectType;
                            // An empty ItemTypeId becomes ItemType.Unknow, which skips the
                            // component-item check below.
                            if (string.IsNullOrEmpty(currentComponentItem["ItemTypeId"].ToString()))
                                itemType = ItemType.Unknow;
                            else
                                itemType = (ItemType)Convert.ToInt32(currentComponentItem["ItemTypeId"]);

                            // Assemblies, lot matrices and plain items go through
                            // GlobalRMS.Lookup.ComponentItem. On success the looked-up row is read
                            // again; on failure the local row reference is set to null.
                            if (itemType == ItemType.Assembly || itemType == ItemType.LotMatrix || itemType == ItemType.Item)
                            {
                                DateTime currentModifyDate = DateTime.Now;
                                if (GlobalRMS.Lookup.ComponentItem(itemComponent, currentModifyDate, itemType, Convert.ToInt32(currentComponentItem["ItemId"])))
                                {
                                    currentComponentItem = ((recItemLookup)itemComponent).ObjectType;
                                }
                                else
                                    currentComponentItem = null;
                            }

                            // Three outcomes: true adds the component and ends the loop, null ends
                            // the loop without changes, and false reopens the lookup.
                            bool? check = _lotItem.AddComponent(itemComponent.ID);
                            if (check != null && check == true)
                            {
                                haveItemOnly = true;
                                ultraGrid1.DataSource = null;
                                ultraGrid1.DataSource = _lotItem.Items;
                                ultraGrid1.Refresh();
                                // The rebind resets the column layout, so the price column is
                                // shown again only when the checkbox is checked.
                                if (chkUsePrice.Checked == true)
                                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = false;
                                else
                                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = true;
                                // Once a component has been added, DELETE depends only on the
                                // store type.
                                _toolBar.Tools["DELETE"].SharedProps.Enabled = (ApplicationSession.Configuration.StoreType != StoreDatabaseType.Client);
                                if (ultraGrid1.Rows.Count > 0)
                                    _toolBar.Tools["EDIT"].SharedProps.Enabled = true;
                            }
                            else if (check == null)
                                haveItemOnly = true;
                        }
                        else
                            haveItemOnly = true;
                    }//while
                    break;

                case RMSAddMatrixComponent.AdvancedItem:
                    wizard = new frmNewItemWizard(this._ClassComponents);
                    if (wizard.ShowDialog() == DialogResult.OK)
                        wizard_finished(wizard.ClassComponents);
                    break;
            }
        }

        /// <summary>
        /// The NEW, EDIT and DELETE keys are handled here and return. Every other key falls through
        /// to the base card.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "new":
                    frmAddMatrixComp comp_add = new frmAddMatrixComp();
                    comp_add.Initialize();
                    if (comp_add.ShowDialog() == DialogResult.OK)
                        comp_okClicked(comp_add.ItemType);
                    return;
                case "edit":
                    // With unsaved changes, the user must confirm a save before the attributes
                    // open. Cancel leaves without opening the preview.
                    if (_lotItem.IsDirty)
                    {
                        DialogResult _dlgRes = MessageBox.Show(AppResource.MSG_LOTM_ATTRIBUTE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        ConfirmActionEventArgs confirm = new ConfirmActionEventArgs(AppResource.MSG_LOTM_ATTRIBUTE, MessageBoxButtons.OKCancel, _dlgRes);
                        if (_dlgRes == DialogResult.OK)
                            SaveRecord(0);
                        else
                            return;
                    }
                    // Current text box values are copied into the record so the preview shows them
                    // even when no save ran.
                    _lotItem.ItemLookupCode = Convert.ToString(txtLookupCode.Value);
                    _lotItem.Description = Convert.ToString(txtDescription.Value);
                    frmLotMatrixItemPreiview editAttr = new frmLotMatrixItemPreiview(_lotItem);

                    // In lookup mode the preview opens for navigation instead of editing. If
                    // OpenRecord returns false, the dialog is not shown.
                    if (editAttr.OpenRecord(this._lookupMode == false ? CardFormAction.Edit : CardFormAction.Navigate, this._lotItem.ID))
                        if (editAttr.ShowDialog() == DialogResult.OK)
                            return;
                    return;
                case "delete":
                    DialogResult result;
                    // Nothing is removed unless there is an active row and the user answers Yes.
                    // The warning text depends on the item type.
                    if (ultraGrid1.ActiveRow != null)
                    {
                        if (_createItemType == ItemType.LotMatrix)
                            result = MessageBox.Show(AppResource.MSG_LOTM_REMOVE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        else
                            result = MessageBox.Show(AppResource.MSG_ASSEMBLY_REMOVE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            // If the active row is not bound to a borClassComponent, the method
                            // returns before the button-state check below.
                            borClassComponent activeObj = ultraGrid1.ActiveRow.ListObject as borClassComponent;
                            if (activeObj == null) return;
                            _lotItem.RemoveComponent(activeObj);
                            ultraGrid1.DataSource = null;
                            ultraGrid1.DataSource = _lotItem.Items;
                            ultraGrid1.Refresh();
                        }
                    }

                    // This check also runs when nothing was removed. With zero grid rows, both
                    // EDIT and DELETE are disabled.
                    if (ultraGrid1.Rows.Count <= 0)
                    {
                        _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                    }
                    return;
            }

            base.ToolbarClicked(e);
        }

        public DialogResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Shows the validator's custom message and records OK in Result.
        /// </summary>
        private void borLotMatrixItem_ValidationResult(RMSPOP.Forms.RREventArgs e)
        {
            GlobalRMS.HandleError(e.CustomMessage);
            Result = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Adds the looked-up item's ID only when the lookup succeeds, but rebinds the grid either
        /// way.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            recItem itemComponent = new recItem();

            if (Global.FormApp.LookupRMSItem(itemComponent, this._lastStamp, null))
                _lotItem.AddComponent(itemComponent.ID);
            ultraGrid1.DataSource = null;
            ultraGrid1.DataSource = this._lotItem.Items;
            ultraGrid1.Refresh();
        }

        /// <summary>
        /// Replaces _lotItem with a fresh object for this ID. If no header row comes back, the text
        /// boxes and checkbox keep their previous values. The grid is rebound after the component
        /// rows are added.
        /// </summary>
        private void ItemClassComp(int ID)
        {
            try
            {
                _lotItem = new borLotMatrixNAssembly();
                _lotItem.ID = ID;

                borClassComponent _borItem = new borClassComponent();
                // Row 0 of table 0 supplies the lookup code, the description and
                // UseComponentPrice.
                DataSet ds = _borItem.LoadLMItemClass(ID);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtLookupCode.Text = Convert.ToString(ds.Tables[0].Rows[0]["ItemLookupCode"]);
                    txtDescription.Text = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    bool flag = Convert.ToBoolean(ds.Tables[0].Rows[0]["UseComponentPrice"]);
                    chkUsePrice.Checked = flag ? true : false;
                }

                // Each row of table 0 in the component set goes through AddItemClassComp, in table
                // order.
                DataSet decs = _borItem.LoadLMItemClassComp(ID);
                if (decs.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < decs.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = decs.Tables[0].Rows[i];
                        _lotItem.AddItemClassComp(row);
                    }
                }
                ultraGrid1.DataSource = null;
                ultraGrid1.DataSource = _lotItem.Items;
                ultraGrid1.Refresh();
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }

        /// <summary>
        /// For Edit, loads the record and builds the title from the description and lookup code
        /// using the format for the item type. For New, sets the default title and description, or
        /// blanks them after a cross-type navigation, and then loads ID as a template. A non-zero
        /// ID copies its components but resets the item ID and each ComponentID to 0. The price
        /// checkbox and column visibility are set last, before the base call.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Starts from a new object. ItemClassComp replaces it again on both the Edit and New
            // paths.
            _lotItem = new borLotMatrixNAssembly();
            if (action == CardFormAction.Edit)
            {
                ItemClassComp(ID);
                
                _toolBar.Tools["DELETE"].SharedProps.Enabled = (ApplicationSession.Configuration.StoreType != StoreDatabaseType.Client);
                if (ultraGrid1.Rows.Count > 0)
                    _toolBar.Tools["EDIT"].SharedProps.Enabled = true;
                if (this._createItemType == ItemType.LotMatrix)
                    this.Text = string.Format(MELDADEX.APP.Resources.AppResource.LBL_LOTMATRIX_HEADER_EDIT, this.txtDescription.Value, this.txtLookupCode.Value);
                else
                    this.Text = string.Format(MELDADEX.APP.Resources.AppResource.LBL_ASSEMBLY_HEADER_EDIT, this.txtDescription.Value, this.txtLookupCode.Value);
            }
            if (action == CardFormAction.New)
            {
                if (this._createItemType == ItemType.LotMatrix)
                {
                    if (!NavigateOtherItemIsDifferentItemType)
                    {
                        this.Text = AppResource.NEWLOTMATRIX_ITEM;
                        this.txtDescription.Text = AppResource.NEWLOTMATRIX_ITEM;
                    }
                    else
                    {
                        this.Text = this.txtDescription.Text = string.Empty;
                    }
                }
                else
                {
                    if (!NavigateOtherItemIsDifferentItemType)
                    {
                        this.Text = AppResource.NEWASSEMBLY_ITEM;
                        this.txtDescription.Text = AppResource.NEWASSEMBLY_ITEM;
                    }
                    else
                    {
                        this.Text = this.txtDescription.Text = string.Empty;
                    }
                }
                // Runs after the default text is set, so a header row that is found overwrites the
                // description with the stored value.
                ItemClassComp(ID);
                if (_lotItem.ID != 0)
                {
                    _lotItem.ID = 0;
                    if (_lotItem.Items.Count() > 0)
                    {
                        // Items.Count() is already known to be above 0 here, so EDIT ends up
                        // enabled. DELETE also requires a non-Client store.
                        _toolBar.Tools["EDIT"].SharedProps.Enabled = _lotItem.Items.Count() > 0;
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = _lotItem.Items.Count() > 0 && ApplicationSession.Configuration.StoreType != StoreDatabaseType.Client;
                        foreach (borClassComponent _borClassComponentList in _lotItem.Items)
                        {
                            _borClassComponentList.ComponentID = 0;
                            _ClassComponents.Add(_borClassComponentList);
                        }
                    }
                }
            }
            // Lot matrices always hide the checkbox, and hide the price column only once the grid
            // has columns. Assemblies show the checkbox and let its state decide the column.
            if (_createItemType == ItemType.LotMatrix)
            {
                chkUsePrice.Visible = false;
                if (ultraGrid1.DisplayLayout.Bands[0].Columns.Count > 0)
                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = true;
            }
            else
            {
                chkUsePrice.Visible = true;
                if (this.chkUsePrice.Checked == true)
                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = false;
                else
                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = true;
            }

            base.InitRecord(action, ID);
            // Called after the base InitRecord. It branches on this.Action.
            SetCheckDetails(_lotItem);
            this.ActiveControl = txtLookupCode;
            return true;
        }

        /// <summary>
        /// Rebuilds _ClassComponents from the given item's components. For New, it zeroes the ID,
        /// clears the lookup code and rebinds the grid to Items. For any other action it works with
        /// a new borLotMatrixNAssembly. Inside this method _lotItem is the parameter, which hides
        /// the field, so assigning it changes only the parameter.
        /// </summary>
        private void SetCheckDetails(borLotMatrixNAssembly _lotItem)
        {
            _ClassComponents = new ClassComponents();
            foreach (borClassComponent _borClassComponentList in _lotItem.Items)
            {
                _ClassComponents.Add(_borClassComponentList);
            }

            if (this.Action == CardFormAction.New)
            {

                if (_lotItem.ID != 0)
                {
                    _lotItem.ID = 0;
                }

                // Runs for every New, after ItemClassComp may have filled the lookup box, so a
                // copied record starts with an empty lookup code.
                this.txtLookupCode.Text = "";
                ultraGrid1.DataSource = null;
                ultraGrid1.DataSource = _lotItem.Items;
                ultraGrid1.Refresh();
            }
            else
            {
                _lotItem = new borLotMatrixNAssembly();
                borClassComponent _borItem = new borClassComponent();
                DataSet ds = _borItem.LoadLMItemClass(_lotItem.ID);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtLookupCode.Text = Convert.ToString(ds.Tables[0].Rows[0]["ItemLookupCode"]);
                    txtDescription.Text = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                }
                if (_lotItem.ID > 0)
                {
                    DataSet decs = _borItem.LoadLMItemClassComp(_lotItem.ID);
                    if (decs.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < decs.Tables[0].Rows.Count; i++)
                        {
                            DataRow row = decs.Tables[0].Rows[i];
                            _lotItem.AddItemClassComp(row);
                            ultraGrid1.DataSource = null;
                            // In this branch the grid is bound to _ClassComponents instead of
                            // Items, and it is rebound once for every row read.
                            ultraGrid1.DataSource = _ClassComponents;
                            ultraGrid1.Refresh();
                        }
                    }
                }
            }
        }

        private void chkUsePrice_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows ComponentPrice while the box is checked and hides it otherwise. Band 0 must
        /// already contain a ComponentPrice column.
        /// </summary>
        private void chkUsePrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUsePrice.Checked == true)
                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = false;
                else {
                    ultraGrid1.DisplayLayout.Bands[0].Columns["ComponentPrice"].Hidden = true;
                }

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
