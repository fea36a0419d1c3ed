using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the card forms: one record shown in a dialog under a ribbon with the record tools.
    /// A list opens the card with <see cref="OpenRecord(CardFormAction, int)"/>; the card loads the
    /// record in <see cref="InitRecord"/>, writes it in <see cref="SaveRecord"/>, and moves through
    /// its list's rows by asking its <see cref="Navigator"/>.
    /// Tools (keys): SAVE group SAVE1 (save and close), SAVE2 (save and new), SAVE3 (save);
    /// DATAOPT group NEW, COPY, EDIT, DELETE, REFRESH; NAV group FIRST, PREV, NEXT, LAST;
    /// EXIT group CLOSE.
    /// </summary>
    public class frmBaseCard : Form
    {
        #region Constants
        /// <summary>Navigation action: first row (as the sub lists of the order cards count).</summary>
        public const int NAV_FIRST = 0;
        /// <summary>Navigation action: last row.</summary>
        public const int NAV_LAST = 1;
        /// <summary>Navigation action: previous row.</summary>
        public const int NAV_PREV = 2;
        /// <summary>Navigation action: next row.</summary>
        public const int NAV_NEXT = 3;
        /// <summary>SaveRecord action of the save tools.</summary>
        protected const int SAVE_ACTION = 0;
        #endregion

        #region Fields
        private IContainer components;
        /// <summary>The ribbon of the card.</summary>
        protected UltraToolbarsManager ultraTB;
        /// <summary>Shows the field errors of the card.</summary>
        protected ErrorProvider _errPRV;
        /// <summary>When the record was loaded or saved last.</summary>
        protected DateTime _lastStamp = DateTime.MinValue;
        /// <summary>A list the card shows beside its record (order lines, counts).</summary>
        protected rrTableView _listView;
        /// <summary>The data of that list.</summary>
        protected DataSet _listData;
        /// <summary>A copy of that data, kept to find what changed.</summary>
        protected DataSet _listCopy;
        /// <summary>The user's filter on that list.</summary>
        protected rrFilterConditions _userflt;
        /// <summary>Whether the card was opened from a lookup list.</summary>
        protected bool _lookupMode;
        /// <summary>Whether the card saves only into its owner, which commits later.</summary>
        protected bool _noCommit;
        /// <summary>Name of the card's business object, for messages.</summary>
        protected string _Name = string.Empty;
        /// <summary>The control that had the focus before a tool took it.</summary>
        protected Control cachedActiveControl;
        /// <summary>The extended properties of the record (the item card sets them when it loads it).</summary>
        protected MELDADEX.POP.BO.ItemModelExt extendedObject;

        private static readonly string[] READONLY_TOOLS = { "NEW", "COPY", "DELETE" };
        private readonly List<string> _hiddenForReadOnly = new List<string>();
        private bool _editShownForReadOnly;
        private CardFormAction _action = CardFormAction.View;
        private bool _readOnly;
        private string _formName = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the ribbon with the record tools; the derived form's InitializeComponent then adds
        /// its own controls under it.
        /// </summary>
        public frmBaseCard()
        {
            components = new Container();
            _errPRV = new ErrorProvider(components);
            _errPRV.ContainerControl = this;
            ultraTB = RibbonBuilder.Create(components, this);

            RibbonGroup l_Save = RibbonBuilder.AddGroup(ultraTB, "SAVE", "Save");
            RibbonBuilder.AddButton(ultraTB, l_Save, "SAVE1", "Save and Close");
            RibbonBuilder.AddButton(ultraTB, l_Save, "SAVE2", "Save and New");
            RibbonBuilder.AddButton(ultraTB, l_Save, "SAVE3", "Save");

            RibbonGroup l_Data = RibbonBuilder.AddGroup(ultraTB, "DATAOPT", "Record");
            RibbonBuilder.AddButton(ultraTB, l_Data, "NEW", AppResource.LBL_NEW);
            RibbonBuilder.AddButton(ultraTB, l_Data, "COPY", AppResource.BTN_COPY);
            RibbonBuilder.AddButton(ultraTB, l_Data, "EDIT", AppResource.ATN_Edit).SharedProps.Visible = false;
            RibbonBuilder.AddButton(ultraTB, l_Data, "DELETE", AppResource.ATN_Delete);
            RibbonBuilder.AddButton(ultraTB, l_Data, "REFRESH", AppResource.LBL_REFRESH);

            RibbonGroup l_Nav = RibbonBuilder.AddGroup(ultraTB, "NAV", "Navigate");
            RibbonBuilder.AddButton(ultraTB, l_Nav, "FIRST", "First");
            RibbonBuilder.AddButton(ultraTB, l_Nav, "PREV", "Previous");
            RibbonBuilder.AddButton(ultraTB, l_Nav, "NEXT", AppResource.LBL_NEXT);
            RibbonBuilder.AddButton(ultraTB, l_Nav, "LAST", "Last");

            // The layout tools of a card's lines grid; hidden until a card shows them.
            RibbonGroup l_Options = RibbonBuilder.AddGroup(ultraTB, "ListOptions", AppResource.LBL_LIST_OPTIONS);
            l_Options.Visible = false;
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridView", "Columns");
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridSave", "Save Layout");

            RibbonGroup l_Exit = RibbonBuilder.AddGroup(ultraTB, "EXIT", "Exit");
            RibbonBuilder.AddButton(ultraTB, l_Exit, "CLOSE", AppResource.CMD_CLOSE);

            ultraTB.ToolClick += new ToolClickEventHandler(ultraTB_ToolClick);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            KeyPreview = true;
        }
        #endregion

        #region Properties
        /// <summary>The ribbon of the card.</summary>
        protected UltraToolbarsManager _toolBar
        {
            get { return ultraTB; }
        }

        /// <summary>How the current record was opened.</summary>
        public CardFormAction Action
        {
            get { return _action; }
        }

        /// <summary>Whether the record is shown read-only.</summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
        }

        /// <summary>The name the card's layout and rights are kept under.</summary>
        public string FormName
        {
            get { return _formName; }
            set { _formName = value ?? string.Empty; }
        }

        /// <summary>When the record was loaded or saved last.</summary>
        public DateTime LastStamp
        {
            get { return _lastStamp; }
            set { _lastStamp = value; }
        }

        /// <summary>The list told of saved records (<see cref="frmBaseList.SynchRecord(int, int)"/>).</summary>
        public IParentForm RecordOwner { get; set; }

        /// <summary>The list the card moves through with the navigation tools.</summary>
        public IParentNavigator Navigator { get; set; }

        /// <summary>ID of the record shown (0 while none is loaded).</summary>
        public virtual int RecordID
        {
            get { return 0; }
        }

        /// <summary>ID of the record the card's lines belong to.</summary>
        public virtual int ParentRecordID
        {
            get { return RecordID; }
        }

        /// <summary>Key of the manager right that guards the card; empty for none.</summary>
        protected virtual string GetManagerRightKey
        {
            get { return string.Empty; }
        }

        /// <summary>Whether the record has changes not saved yet.</summary>
        protected virtual bool HasChanges
        {
            get { return false; }
        }

        /// <summary>The key of the last tool clicked.</summary>
        public string ToolbarClickedKey { get; set; }

        /// <summary>The user's rights (null while no one is logged on).</summary>
        protected MELDADEX.RMSPOP.DB.ContextAccessManager AccessManager
        {
            get { return GlobalRMS.Lookup == null ? null : GlobalRMS.Lookup.AccessManager; }
        }
        #endregion

        #region Open
        /// <summary>
        /// Opens the card on a record: <paramref name="action"/> says whether it is new, edited,
        /// viewed or copied, <paramref name="ID"/> which record (0 for a blank new one). Returns
        /// false if the record cannot be loaded.
        /// </summary>
        public bool OpenRecord(CardFormAction action, int ID = 0)
        {
            bool l_ReadOnly = action == CardFormAction.View || HasViewOnlyAccess();
            // A card shown again starts with no result (Mono's ShowDialog keeps the last one).
            DialogResult = DialogResult.None;
            try
            {
                _readOnly = l_ReadOnly;
                if (!InitForm(l_ReadOnly))
                    return false;
                return InitRecord(action, ID);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Opens the card on a record chosen in a report or another document.
        /// </summary>
        public bool OpenDrillDownRecord(int ID)
        {
            return OpenRecord(CardFormAction.Edit, ID);
        }

        /// <summary>
        /// Prepares the form for a record: read-only cards hide the save tools and show EDIT.
        /// </summary>
        protected virtual bool InitForm(bool readOnly)
        {
            _readOnly = readOnly;
            if (readOnly)
            {
                // Hides only what is shown, and remembers it: what the card itself hid stays
                // hidden when the card is edited again.
                RibbonGroup l_Save = ultraTB.Ribbon.Tabs[RibbonBuilder.TAB_HOME].Groups["SAVE"];
                if (l_Save.Visible)
                {
                    l_Save.Visible = false;
                    _hiddenForReadOnly.Add(l_Save.Key);
                }
                foreach (string l_Key in READONLY_TOOLS)
                {
                    if (!ultraTB.Tools[l_Key].SharedProps.Visible) continue;
                    ultraTB.Tools[l_Key].SharedProps.Visible = false;
                    _hiddenForReadOnly.Add(l_Key);
                }
                if (!ultraTB.Tools["EDIT"].SharedProps.Visible && !HasViewOnlyAccess())
                {
                    ultraTB.Tools["EDIT"].SharedProps.Visible = true;
                    _editShownForReadOnly = true;
                }
            }
            else
            {
                foreach (string l_Key in _hiddenForReadOnly)
                {
                    if (ultraTB.Tools.Exists(l_Key)) ultraTB.Tools[l_Key].SharedProps.Visible = true;
                    else ultraTB.Ribbon.Tabs[RibbonBuilder.TAB_HOME].Groups[l_Key].Visible = true;
                }
                _hiddenForReadOnly.Clear();
                if (_editShownForReadOnly)
                {
                    ultraTB.Tools["EDIT"].SharedProps.Visible = false;
                    _editShownForReadOnly = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the record the derived card loaded: keeps the action, stamps the time and sets
        /// the tools. The derived card loads its record first and calls this after.
        /// </summary>
        protected virtual bool InitRecord(CardFormAction action, int ID)
        {
            _action = action;
            InitStamp();
            bool l_Existing = action != CardFormAction.New;
            RibbonBuilder.SetEnabled(ultraTB, "COPY", l_Existing);
            RibbonBuilder.SetEnabled(ultraTB, "REFRESH", l_Existing);
            return true;
        }

        /// <summary>
        /// Fills the controls from the loaded record.
        /// </summary>
        protected virtual void InitRecordControl()
        {
        }

        /// <summary>
        /// Notes the time the record was loaded or saved.
        /// </summary>
        protected void InitStamp()
        {
            _lastStamp = DateTime.Now;
        }

        /// <summary>
        /// Called once the form has been shown.
        /// </summary>
        protected virtual void OnFormLoadFinished()
        {
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes the record; false leaves the card open (validation failed or cancelled).
        /// </summary>
        protected virtual bool SaveRecord(int action)
        {
            return true;
        }

        /// <summary>
        /// Saves the record and tells the owning list which record changed.
        /// </summary>
        protected virtual bool SaveRecordBase(int action)
        {
            if (!SaveRecord(action))
                return false;
            InitStamp();
            NotifyOwner();
            return true;
        }

        /// <summary>
        /// Tells the owner which record was saved: its SynchRecord(int id, int mode), which the
        /// lists and the cards that own cards have.
        /// </summary>
        private void NotifyOwner()
        {
            frmBaseList l_List = RecordOwner as frmBaseList;
            if (l_List != null)
            {
                l_List.SynchRecord(RecordID, (int)_action);
                return;
            }
            if (RecordOwner == null) return;
            System.Reflection.MethodInfo l_Synch = RecordOwner.GetType().GetMethod("SynchRecord", new Type[] { typeof(int), typeof(int) });
            if (l_Synch != null)
                l_Synch.Invoke(RecordOwner, new object[] { RecordID, (int)_action });
        }

        /// <summary>
        /// If the record has changes, asks whether to save them (when <paramref name="prompt"/>)
        /// and saves on Yes. False when the user cancels or the save fails.
        /// </summary>
        protected bool CheckChanges(bool prompt)
        {
            if (_readOnly || !HasChanges)
                return true;
            if (!prompt)
                return SaveRecordBase(SAVE_ACTION);
            switch (ConfirmToSave())
            {
                case DialogResult.Yes: return SaveRecordBase(SAVE_ACTION);
                case DialogResult.No: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Asks whether to save the changes: Yes, No or Cancel.
        /// </summary>
        protected virtual DialogResult ConfirmToSave()
        {
            return MessageBox.Show(this, "Do you want to save the changes?", AppResource.STORE_OPR_MANAGER,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Whether closing the card asks to save its changes.
        /// </summary>
        protected virtual bool PromptForSaveOnExit()
        {
            return true;
        }

        /// <summary>
        /// Saves the extended properties of the record (after the record): the values edited in
        /// the card's property grids (rows PropertyName/Value) are written to their rows.
        /// </summary>
        protected void SaveExtendedProperties()
        {
            foreach (UltraGrid l_Grid in PropertyGrids(this))
            {
                l_Grid.PerformAction(UltraGridAction.ExitEditMode);
                l_Grid.UpdateData();
            }
        }

        /// <summary>
        /// Lets the extended properties format the card's property grids (rows
        /// PropertyName/Value) again.
        /// </summary>
        protected void PerformFormattingOnExtendedProperties()
        {
            if (extendedObject == null) return;
            foreach (UltraGrid l_Grid in PropertyGrids(this))
                extendedObject.OnFormatExtendedGrid(l_Grid);
        }

        private static IEnumerable<UltraGrid> PropertyGrids(Control parent)
        {
            foreach (Control l_Control in parent.Controls)
            {
                UltraGrid l_Grid = l_Control as UltraGrid;
                if (l_Grid != null && l_Grid.DisplayLayout.Bands.Count > 0 && l_Grid.DisplayLayout.Bands[0].Columns.Exists("PropertyName"))
                    yield return l_Grid;
                else if (l_Control.HasChildren)
                    foreach (UltraGrid l_Child in PropertyGrids(l_Control))
                        yield return l_Child;
            }
        }

        /// <summary>
        /// Commits the value being edited in every grid of the card, so a save sees it.
        /// </summary>
        protected void InitUltraGridBeforeSave()
        {
            CommitGrids(this);
        }

        private static void CommitGrids(Control parent)
        {
            foreach (Control l_Control in parent.Controls)
            {
                UltraGrid l_Grid = l_Control as UltraGrid;
                if (l_Grid != null)
                {
                    l_Grid.PerformAction(UltraGridAction.ExitEditMode);
                    l_Grid.UpdateData();
                }
                else if (l_Control.HasChildren)
                    CommitGrids(l_Control);
            }
        }

        /// <summary>
        /// Shows the record read-only (as a card opened to view it).
        /// </summary>
        protected void SetAsReadOnly()
        {
            InitForm(true);
        }

        /// <summary>
        /// Lets the save tools close the card in central (head office) mode.
        /// </summary>
        protected virtual void EnableSaveAndCloseCentralMode()
        {
            RibbonBuilder.SetVisible(ultraTB, "SAVE1", true);
        }
        #endregion

        #region Navigation and lines
        /// <summary>
        /// Moves to another record of the list (<see cref="NAV_FIRST"/> .. <see cref="NAV_NEXT"/>).
        /// </summary>
        protected virtual void Navigate(int action)
        {
            if (Navigator != null)
                Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Adds a line to the card's line list.
        /// </summary>
        protected virtual bool AddNewRow()
        {
            return false;
        }

        /// <summary>
        /// Removes the selected line of the card's line list.
        /// </summary>
        protected virtual bool RemoveSelRow()
        {
            return false;
        }

        /// <summary>
        /// Shows or hides the ribbon.
        /// </summary>
        public void HideMenu(bool hide)
        {
            ultraTB.Ribbon.Visible = !hide;
        }
        #endregion

        #region Toolbar
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            ToolbarClickedKey = e.Tool.Key;
            try
            {
                ToolbarClicked(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Runs the record tools; derived cards handle their own keys and pass the rest here.
        /// </summary>
        protected virtual void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToUpperInvariant())
            {
                case "SAVE1":
                    if (Validate() && SaveRecordBase(SAVE_ACTION))
                    {
                        DialogResult = DialogResult.OK;
                        if (!Modal) Close();
                    }
                    break;
                case "SAVE2":
                    if (Validate() && SaveRecordBase(SAVE_ACTION))
                        OpenRecord(CardFormAction.New, 0);
                    break;
                case "SAVE3":
                    if (Validate() && SaveRecordBase(SAVE_ACTION))
                        OpenRecord(CardFormAction.Edit, RecordID);
                    break;
                case "NEW":
                    if (CheckChanges(true))
                        OpenRecord(CardFormAction.New, 0);
                    break;
                case "COPY":
                    if (CheckChanges(true))
                        OpenRecord(CardFormAction.New, RecordID);
                    break;
                case "EDIT":
                    OpenRecord(CardFormAction.Edit, RecordID);
                    break;
                case "DELETE":
                    RemoveSelRow();
                    break;
                case "REFRESH":
                    if (CheckChanges(true))
                        InitRecord(_action, RecordID);
                    break;
                case "FIRST":
                    if (CheckChanges(true)) Navigate(NAV_FIRST);
                    break;
                case "PREV":
                    if (CheckChanges(true)) Navigate(NAV_PREV);
                    break;
                case "NEXT":
                    if (CheckChanges(true)) Navigate(NAV_NEXT);
                    break;
                case "LAST":
                    if (CheckChanges(true)) Navigate(NAV_LAST);
                    break;
                case "CLOSE":
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Drops the filter of the list the card was opened from, so that the list shows all its
        /// rows again.
        /// </summary>
        protected void DelFilter()
        {
            frmBaseList l_List = RecordOwner as frmBaseList;
            if (l_List != null)
                l_List.DelFilter();
        }
        #endregion

        #region Form events
        /// <summary>
        /// Keeps the card on the screen (a card centred on a smaller parent may start above or
        /// left of it), then tells the derived card the form is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (TopLevel && WindowState == FormWindowState.Normal)
            {
                System.Drawing.Rectangle l_Area = Screen.FromControl(this).WorkingArea;
                Size = new System.Drawing.Size(Math.Min(Width, l_Area.Width), Math.Min(Height, l_Area.Height));
                Location = new System.Drawing.Point(Math.Max(l_Area.Left, Math.Min(Left, l_Area.Right - Width)),
                    Math.Max(l_Area.Top, Math.Min(Top, l_Area.Bottom - Height)));
            }
            base.OnShown(e);
            OnFormLoadFinished();
        }

        /// <summary>
        /// Asks to save unsaved changes before the card closes; Cancel keeps it open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing
                && PromptForSaveOnExit() && !CheckChanges(true))
                e.Cancel = true;
            if (!e.Cancel && DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Closes the card with Escape. A menu open on the card (it holds the card's mouse capture
        /// while it shows) takes the Escape and closes alone.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (Capture)
                    base.ProcessCmdKey(ref msg, keyData);
                else
                    Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Called when the card unloads; the derived card disposes what it made.
        /// </summary>
        protected virtual void FormUnloaded()
        {
        }

        /// <summary>
        /// Disposes the ribbon and the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Rights
        private bool HasViewOnlyAccess()
        {
            string l_Key = GetManagerRightKey;
            var l_Access = AccessManager;
            return !string.IsNullOrEmpty(l_Key) && l_Access != null && l_Access.CheckHasViewOnlyAccess(l_Key);
        }
        #endregion
    }
}
