// Stand-in for the grid and toolbar control suite, written for this program: the toolbars
// manager. It keeps the tools, toolbars and ribbon of a form and shows them in the form's top
// dock area as tool strips: a row of ribbon tab buttons, the selected tab's groups, then the
// visible toolbars. Clicking a tool raises ToolClick with that tool; a combo raises
// ToolValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    #region Settings

    /// <summary>Settings kept for the designer.</summary>
    public class SettingsBase
    {
        /// <summary>Appearance of the settings' owner (kept).</summary>
        public Appearance Appearance { get; set; }

        /// <summary>Whether the designer writes the settings (kept).</summary>
        public bool ForceSerialization { get; set; }
    }

    /// <summary>What the user may do with the toolbars (kept).</summary>
    public class ToolbarSettings : SettingsBase
    {
        /// <summary>Customising allowed.</summary>
        public DefaultableBoolean AllowCustomize { get; set; }

        /// <summary>Docking at the bottom allowed.</summary>
        public DefaultableBoolean AllowDockBottom { get; set; }

        /// <summary>Docking at the left allowed.</summary>
        public DefaultableBoolean AllowDockLeft { get; set; }

        /// <summary>Docking at the right allowed.</summary>
        public DefaultableBoolean AllowDockRight { get; set; }

        /// <summary>Docking at the top allowed.</summary>
        public DefaultableBoolean AllowDockTop { get; set; }

        /// <summary>Floating allowed.</summary>
        public DefaultableBoolean AllowFloating { get; set; }

        /// <summary>Hiding allowed.</summary>
        public DefaultableBoolean AllowHiding { get; set; }
    }

    #endregion

    /// <summary>
    /// Keeps a form's tools, toolbars and ribbon and shows them in its dock areas.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        #region Fields

        private readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<string, List<Action>> _itemUpdaters = new Dictionary<string, List<Action>>(StringComparer.OrdinalIgnoreCase);
        private Control _dockWithinContainer;
        private bool _initializing;
        private bool _rebuildPending;
        private int _updating;

        #endregion

        #region Events

        /// <summary>Raised when a tool is clicked.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>Raised when the value of a combo tool changes.</summary>
        public event ToolEventHandler ToolValueChanged;

        #endregion

        #region Construction

        /// <summary>Creates a manager.</summary>
        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            Ribbon = new Ribbon(this);
            OptionSets = new OptionSetsCollection();
            ToolbarSettings = new ToolbarSettings();
            MenuSettings = new SettingsBase();
        }

        /// <summary>Creates a manager in a container.</summary>
        public UltraToolbarsManager(IContainer p_Container) : this()
        {
            if (p_Container != null)
            {
                p_Container.Add(this);
            }
        }

        #endregion

        #region Properties

        /// <summary>The root tools, by key.</summary>
        public ToolsCollection Tools { get; private set; }

        /// <summary>The toolbars.</summary>
        public UltraToolbarsCollection Toolbars { get; private set; }

        /// <summary>The ribbon.</summary>
        public Ribbon Ribbon { get; private set; }

        /// <summary>The option sets of the state buttons.</summary>
        public OptionSetsCollection OptionSets { get; private set; }

        /// <summary>Toolbar settings (kept).</summary>
        public ToolbarSettings ToolbarSettings { get; private set; }

        /// <summary>Menu settings (kept).</summary>
        public SettingsBase MenuSettings { get; private set; }

        /// <summary>A hook called when the ribbon's tab row is made.</summary>
        public IUIElementCreationFilter CreationFilter { get; set; }

        /// <summary>Images the tools' small images refer to by index or key.</summary>
        public ImageList ImageListSmall { get; set; }

        /// <summary>Images the tools' large images refer to by index or key.</summary>
        public ImageList ImageListLarge { get; set; }

        /// <summary>Designer flags (kept).</summary>
        public int DesignerFlags { get; set; }

        /// <summary>The form or control whose dock areas show the tools.</summary>
        public Control DockWithinContainer
        {
            get { return _dockWithinContainer; }
            set
            {
                if (_dockWithinContainer != null)
                {
                    _dockWithinContainer.HandleCreated -= Container_HandleCreated;
                }
                _dockWithinContainer = value;
                if (_dockWithinContainer != null)
                {
                    _dockWithinContainer.HandleCreated += Container_HandleCreated;
                }
            }
        }

        /// <summary>The base type of the container (kept).</summary>
        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>Whether the toolbars can be moved (kept).</summary>
        public bool LockToolbars { get; set; }

        /// <summary>Office 2007 compatibility (kept).</summary>
        public bool Office2007UICompatibility { get; set; }

        /// <summary>Run-time customising (kept).</summary>
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

        /// <summary>Delay before full menus show (kept).</summary>
        public int ShowFullMenusDelay { get; set; }

        /// <summary>Shortcuts in tooltips (kept).</summary>
        public bool ShowShortcutsInToolTips { get; set; }

        /// <summary>Look of the toolbars (kept).</summary>
        public ToolbarStyle Style { get; set; }

        #endregion

        #region ISupportInitialize

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Ends the designer's initialisation and shows the tools.</summary>
        public void EndInit()
        {
            _initializing = false;
            EnsureDockArea();
            OnLayoutChanged();
        }

        #endregion

        #region Tool behaviour

        /// <summary>Raises ToolClick for a tool once the focused control is validated.</summary>
        internal void OnToolClick(ToolBase p_Tool)
        {
            if (ValidateFocus())
            {
                ToolClick?.Invoke(this, new ToolClickEventArgs(p_Tool));
            }
        }

        /// <summary>
        /// A tool causes validation: the cell being edited in the grid that has the focus is stored,
        /// then the focused control and the containers it is in are validated, as leaving them with
        /// Tab validates them (the focus stays). False when a validation failed: the tool does not run.
        /// </summary>
        private bool ValidateFocus()
        {
            Form l_Form = _dockWithinContainer == null ? null : _dockWithinContainer.FindForm();
            Control l_Focus = l_Form;
            while (l_Focus is ContainerControl && ((ContainerControl)l_Focus).ActiveControl != null)
            {
                l_Focus = ((ContainerControl)l_Focus).ActiveControl;
            }
            for (Control l_Grid = l_Focus; l_Grid != null; l_Grid = l_Grid.Parent)
            {
                if (l_Grid is UltraWinGrid.UltraGrid)
                {
                    ((UltraWinGrid.UltraGrid)l_Grid).PerformAction(UltraWinGrid.UltraGridAction.ExitEditMode);
                    l_Focus = l_Grid;
                    break;
                }
            }
            System.Reflection.BindingFlags l_Flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            for (; l_Focus != null && l_Focus != l_Form; l_Focus = l_Focus.Parent)
            {
                if (!l_Focus.CausesValidation)
                {
                    continue;
                }
                CancelEventArgs l_Args = new CancelEventArgs();
                typeof(Control).GetMethod("OnValidating", l_Flags).Invoke(l_Focus, new object[] { l_Args });
                if (l_Args.Cancel)
                {
                    return false;
                }
                typeof(Control).GetMethod("OnValidated", l_Flags).Invoke(l_Focus, new object[] { EventArgs.Empty });
            }
            return true;
        }

        /// <summary>Raises ToolValueChanged.</summary>
        internal void RaiseToolValueChanged(ToolEventArgs p_Args)
        {
            ToolValueChanged?.Invoke(this, p_Args);
        }

        /// <summary>Unchecks the other state buttons of a checked button's option set.</summary>
        internal void UncheckOthers(StateButtonTool p_Checked)
        {
            if (string.IsNullOrEmpty(p_Checked.OptionSetKey))
            {
                return;
            }
            foreach (ToolBase l_Tool in Tools.List)
            {
                StateButtonTool l_State = l_Tool as StateButtonTool;
                if (l_State != null && l_State != p_Checked && string.Equals(l_State.OptionSetKey, p_Checked.OptionSetKey, StringComparison.OrdinalIgnoreCase))
                {
                    l_State.Checked = false;
                }
            }
        }

        /// <summary>Clicks a state button: toggles it (an option set without AllowAllUp keeps one down).</summary>
        private void ClickStateButton(StateButtonTool p_Tool)
        {
            if (!ValidateFocus())
            {
                return;
            }
            OptionSet l_Set = string.IsNullOrEmpty(p_Tool.OptionSetKey) ? null : OptionSets[p_Tool.OptionSetKey];
            if (!(p_Tool.Checked && l_Set != null && !l_Set.AllowAllUp))
            {
                p_Tool.Checked = !p_Tool.Checked;
            }
            ToolClick?.Invoke(this, new ToolClickEventArgs(p_Tool));
        }

        #endregion

        #region Showing

        /// <summary>Refreshes the shown items of a key after its shared properties or state changed.</summary>
        internal void UpdateItems(string p_Key)
        {
            List<Action> l_Updaters;
            if (p_Key != null && _itemUpdaters.TryGetValue(p_Key, out l_Updaters))
            {
                foreach (Action l_Update in l_Updaters.ToArray())
                {
                    l_Update();
                }
                // a tool shown or hidden may take the ribbon's tools to more or fewer rows; its strip lays it out
                // (Mono lays out only the strip an item was shown on: one hidden at the last layout has none)
                foreach (UltraToolbarsDockArea l_Area in _dockAreas.FindAll(a => a.IsHandleCreated && !a.IsDisposed))
                {
                    l_Area.Controls.OfType<ToolStrip>().ToList().ForEach(s => s.PerformLayout());
                    FitArea(l_Area);
                }
            }
        }

        /// <summary>Shows the tools again after tools, groups, tabs or toolbars changed.</summary>
        internal void OnLayoutChanged()
        {
            if (_initializing || _rebuildPending)
            {
                return;
            }
            UltraToolbarsDockArea l_Area = _dockAreas.Find(a => a.IsHandleCreated && !a.IsDisposed);
            if (l_Area == null)
            {
                return;
            }
            _rebuildPending = true;
            l_Area.BeginInvoke((MethodInvoker)Rebuild);
        }

        internal void RegisterDockArea(UltraToolbarsDockArea p_Area)
        {
            if (!_dockAreas.Contains(p_Area))
            {
                _dockAreas.Add(p_Area);
            }
        }

        internal void UnregisterDockArea(UltraToolbarsDockArea p_Area)
        {
            _dockAreas.Remove(p_Area);
        }

        private void Container_HandleCreated(object sender, EventArgs e)
        {
            EnsureDockArea();
        }

        /// <summary>Adds a top dock area to the container when the form has none.</summary>
        private void EnsureDockArea()
        {
            if (_dockWithinContainer == null || _dockWithinContainer.IsDisposed || _dockAreas.Exists(a => a.DockedPosition == DockedPosition.Top && !a.IsDisposed))
            {
                return;
            }
            UltraToolbarsDockArea l_Area = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, Name = "_Toolbars_Dock_Area_Top", AutoCreated = true };
            l_Area.ToolbarsManager = this;
            _dockWithinContainer.Controls.Add(l_Area);
        }

        /// <summary>Makes the tool strips of every dock area.</summary>
        internal void Rebuild()
        {
            _rebuildPending = false;
            _itemUpdaters.Clear();
            foreach (UltraToolbarsDockArea l_Area in _dockAreas.ToArray())
            {
                if (!l_Area.IsDisposed)
                {
                    BuildArea(l_Area);
                }
            }
        }

        private void BuildArea(UltraToolbarsDockArea p_Area)
        {
            p_Area.SuspendLayout();
            while (p_Area.Controls.Count > 0)
            {
                Control l_Old = p_Area.Controls[0];
                p_Area.Controls.RemoveAt(0);
                l_Old.Dispose();
            }
            List<ToolStrip> l_Strips = new List<ToolStrip>();
            if (p_Area.DockedPosition == DockedPosition.Top)
            {
                if (Ribbon.Visible && Ribbon.Tabs.List.Exists(t => t.Visible))
                {
                    l_Strips.Add(BuildTabRow());
                    l_Strips.Add(BuildRibbonBody(Ribbon.SelectedTab));
                }
                List<UltraToolbar> l_Toolbars = Toolbars.List.FindAll(t => t.Visible);
                l_Toolbars.Sort((a, b) => a.DockedRow.CompareTo(b.DockedRow));
                foreach (UltraToolbar l_Toolbar in l_Toolbars)
                {
                    l_Strips.Add(BuildToolbar(l_Toolbar));
                }
            }
            for (int i = l_Strips.Count - 1; i >= 0; i--)
            {
                l_Strips[i].Dock = DockStyle.Top;
                p_Area.Controls.Add(l_Strips[i]);
            }
            FitArea(p_Area);
            p_Area.ResumeLayout(true);
        }

        /// <summary>Makes an area as high as its strips at its width, the ribbon's tools in as many rows as they take.</summary>
        internal void FitArea(UltraToolbarsDockArea p_Area)
        {
            int l_Height = 0;
            foreach (ToolStrip l_Strip in p_Area.Controls.OfType<ToolStrip>())
            {
                if (l_Strip.LayoutStyle == ToolStripLayoutStyle.Flow)
                {
                    // the rows the tools take at the area's width (a separator is as high as its row)
                    int l_X = 0, l_Row = 0, l_Rows = 0;
                    foreach (ToolStripItem l_Item in l_Strip.Items.Cast<ToolStripItem>().Where(i => i.Available))
                    {
                        Size l_Size = l_Item.GetPreferredSize(Size.Empty) + l_Item.Margin.Size;
                        if (l_X > 0 && l_X + l_Size.Width > p_Area.Width - l_Strip.Padding.Horizontal)
                        {
                            l_Rows += l_Row;
                            l_X = l_Row = 0;
                        }
                        l_X += l_Size.Width;
                        l_Row = l_Item is ToolStripSeparator ? l_Row : Math.Max(l_Row, l_Size.Height);
                    }
                    l_Strip.Height = l_Rows + l_Row + l_Strip.Padding.Vertical + 3;
                }
                l_Height += l_Strip.AutoSize ? l_Strip.GetPreferredSize(Size.Empty).Height : l_Strip.Height;
            }
            p_Area.Extent = l_Height;
        }

        private ToolStrip BuildTabRow()
        {
            ToolStrip l_Row = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, Name = "RibbonTabs" };
            RibbonTab l_Selected = Ribbon.SelectedTab;
            foreach (RibbonTab l_Tab in Ribbon.Tabs.List)
            {
                if (!l_Tab.Visible)
                {
                    continue;
                }
                RibbonTab l_Current = l_Tab;
                ToolStripButton l_Button = new ToolStripButton(l_Tab.Caption ?? l_Tab.Key) { Checked = l_Tab == l_Selected, Tag = l_Tab };
                l_Button.Click += (s, e) => { Ribbon.SelectedTab = l_Current; };
                l_Row.Items.Add(l_Button);
            }
            if (CreationFilter != null)
            {
                // The tab row's elements: the application-menu button (not shown by this stand-in)
                // and the tab pager; a filter may move or remove them.
                RibbonTabAreaUIElement l_TabArea = new RibbonTabAreaUIElement(null, new Rectangle(Point.Empty, l_Row.GetPreferredSize(Size.Empty)));
                if (!CreationFilter.BeforeCreateChildElements(l_TabArea))
                {
                    new ScenicApplicationMenuButtonUIElement(l_TabArea, new Rectangle(0, 0, 0, 0));
                    new RibbonPagerAreaUIElement(l_TabArea, l_TabArea.Rect);
                }
                CreationFilter.AfterCreateChildElements(l_TabArea);
            }
            return l_Row;
        }

        private ToolStrip BuildRibbonBody(RibbonTab p_Tab)
        {
            ToolStrip l_Body = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), Name = "RibbonGroups" };
            if (p_Tab == null)
            {
                return l_Body;
            }
            foreach (RibbonGroup l_Group in p_Tab.Groups.List)
            {
                if (!l_Group.Visible || l_Group.Tools.Count == 0)
                {
                    continue;
                }
                if (l_Body.Items.Count > 0)
                {
                    l_Body.Items.Add(new ToolStripSeparator());
                }
                bool l_First = true;
                foreach (ToolBase l_Tool in l_Group.Tools.List)
                {
                    if (!l_First && l_Tool.InstanceProps.IsFirstInGroup)
                    {
                        l_Body.Items.Add(new ToolStripSeparator());
                    }
                    RibbonToolSize l_Size = l_Tool.InstanceProps.PreferredSizeOnRibbon != RibbonToolSize.Default ? l_Tool.InstanceProps.PreferredSizeOnRibbon : l_Group.PreferredToolSize;
                    ToolStripItem l_Item = CreateItem(l_Tool, false, l_Size == RibbonToolSize.Large);
                    l_Item.ToolTipText = string.IsNullOrEmpty(l_Group.Caption) ? l_Item.ToolTipText : l_Group.Caption + ": " + l_Item.ToolTipText;
                    l_Body.Items.Add(l_Item);
                    l_First = false;
                }
            }
            // the groups wrap to more rows where the form is too narrow for them (FitArea)
            l_Body.LayoutStyle = ToolStripLayoutStyle.Flow;
            l_Body.AutoSize = false;
            return l_Body;
        }

        private ToolStrip BuildToolbar(UltraToolbar p_Toolbar)
        {
            ToolStrip l_Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Name = p_Toolbar.Key, Text = p_Toolbar.Text };
            bool l_First = true;
            foreach (ToolBase l_Tool in p_Toolbar.Tools.List)
            {
                if (!l_First && l_Tool.InstanceProps.IsFirstInGroup)
                {
                    l_Strip.Items.Add(new ToolStripSeparator());
                }
                l_Strip.Items.Add(CreateItem(l_Tool, false, false));
                l_First = false;
            }
            return l_Strip;
        }

        /// <summary>Makes the tool-strip item of a tool instance and keeps it up to date.</summary>
        private ToolStripItem CreateItem(ToolBase p_Tool, bool p_InMenu, bool p_Large)
        {
            ToolBase l_Root = p_Tool.Root;
            ToolStripItem l_Item;
            if (l_Root is PopupMenuTool)
            {
                ToolStripDropDownItem l_Drop = p_InMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (ToolBase l_Child in ((PopupMenuTool)l_Root).OwnTools.List)
                {
                    if (l_Child.InstanceProps.IsFirstInGroup && l_Drop.DropDownItems.Count > 0)
                    {
                        l_Drop.DropDownItems.Add(new ToolStripSeparator());
                    }
                    l_Drop.DropDownItems.Add(CreateItem(l_Child, true, false));
                }
                l_Item = l_Drop;
            }
            else if (l_Root is PopupGalleryTool)
            {
                PopupGalleryTool l_Gallery = (PopupGalleryTool)l_Root;
                ToolStripDropDownItem l_Drop = p_InMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                l_Drop.DropDownItems.Add(new ToolStripMenuItem());
                l_Drop.DropDownOpening += (s, e) => FillGallery(l_Drop, l_Gallery);
                l_Item = l_Drop;
            }
            else if (l_Root is ComboBoxTool)
            {
                ComboBoxTool l_Combo = (ComboBoxTool)l_Root;
                ToolStripComboBox l_Box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                l_Box.SelectedIndexChanged += (s, e) =>
                {
                    if (_updating == 0 && l_Box.SelectedItem is ValueListItem)
                    {
                        l_Combo.Value = ((ValueListItem)l_Box.SelectedItem).DataValue;
                    }
                };
                // the list's keys go where the focus is: a click that ends a grid cell's edit drops it with the focus nowhere
                l_Box.DropDown += (s, e) => l_Box.Focus();
                l_Item = l_Box;
            }
            else if (l_Root is LabelTool)
            {
                l_Item = new ToolStripLabel();
            }
            else
            {
                l_Item = p_InMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                StateButtonTool l_State = l_Root as StateButtonTool;
                if (l_State != null)
                {
                    l_Item.Click += (s, e) => ClickStateButton(l_State);
                }
                else
                {
                    ToolBase l_Clicked = p_Tool;
                    l_Item.Click += (s, e) => OnToolClick(l_Clicked);
                }
            }
            l_Item.Name = p_Tool.Key;
            l_Item.Tag = p_Tool;
            Action l_Update = () => ApplyProps(l_Item, p_Tool, p_InMenu, p_Large);
            List<Action> l_List;
            if (!_itemUpdaters.TryGetValue(p_Tool.Key, out l_List))
            {
                l_List = new List<Action>();
                _itemUpdaters[p_Tool.Key] = l_List;
            }
            l_List.Add(l_Update);
            l_Update();
            return l_Item;
        }

        /// <summary>Puts a tool's caption, image, visibility, enabled and checked state on its item.</summary>
        private void ApplyProps(ToolStripItem p_Item, ToolBase p_Tool, bool p_InMenu, bool p_Large)
        {
            if (p_Item.IsDisposed)
            {
                return;
            }
            _updating++;
            try
            {
                ToolBase l_Root = p_Tool.Root;
                SharedProps l_Props = l_Root.SharedProps;
                string l_Caption = p_Tool.InstanceProps.Caption ?? l_Props.Caption ?? p_Tool.Key;
                Image l_Small = l_Props.AppearancesSmall.GetImage(ImageListSmall);
                Image l_LargeImage = l_Props.AppearancesLarge.GetImage(ImageListLarge ?? ImageListSmall);
                Image l_Image = p_Large ? (l_LargeImage ?? l_Small) : (l_Small ?? l_LargeImage);
                p_Item.Text = l_Caption.Replace("&", "&&");
                p_Item.ToolTipText = string.IsNullOrEmpty(l_Props.ToolTipText) ? l_Caption : l_Props.ToolTipText;
                p_Item.Available = l_Props.Visible;
                p_Item.Enabled = l_Props.Enabled;
                if (!(p_Item is ToolStripComboBox))
                {
                    p_Item.Image = l_Props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || (p_InMenu && l_Props.DisplayStyle == ToolDisplayStyle.TextOnlyInMenus) ? null : l_Image;
                    p_Item.ImageScaling = p_Large ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
                    p_Item.DisplayStyle = p_Item.Image == null ? ToolStripItemDisplayStyle.Text
                        : !p_InMenu && !p_Large && l_Props.DisplayStyle == ToolDisplayStyle.ImageOnlyOnToolbars ? ToolStripItemDisplayStyle.Image
                        : ToolStripItemDisplayStyle.ImageAndText;
                    p_Item.TextImageRelation = p_Large && !p_InMenu ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                    if (p_Large && !p_InMenu && p_Item.Image != null)
                    {
                        // a large ribbon tool: a 32-pixel image above its text
                        Size l_Text = TextRenderer.MeasureText(p_Item.Text, p_Item.Font);
                        p_Item.AutoSize = false;
                        p_Item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                        p_Item.Size = new Size(Math.Max(l_Text.Width + 8, 40), 32 + l_Text.Height + 10);
                    }
                }
                StateButtonTool l_State = l_Root as StateButtonTool;
                if (l_State != null)
                {
                    if (p_Item is ToolStripButton) ((ToolStripButton)p_Item).Checked = l_State.Checked;
                    if (p_Item is ToolStripMenuItem) ((ToolStripMenuItem)p_Item).Checked = l_State.Checked;
                }
                ToolStripComboBox l_Box = p_Item as ToolStripComboBox;
                ComboBoxTool l_Combo = l_Root as ComboBoxTool;
                if (l_Box != null && l_Combo != null)
                {
                    l_Box.Items.Clear();
                    foreach (ValueListItem l_ValueItem in l_Combo.ValueList.ValueListItems)
                    {
                        l_Box.Items.Add(l_ValueItem);
                    }
                    l_Box.SelectedIndex = l_Combo.SelectedIndex;
                    if (l_Props.Width > 0)
                    {
                        l_Box.Width = l_Props.Width;
                    }
                }
            }
            finally
            {
                _updating--;
            }
        }

        private void FillGallery(ToolStripDropDownItem p_Drop, PopupGalleryTool p_Gallery)
        {
            p_Drop.DropDownItems.Clear();
            foreach (GalleryToolItem l_GalleryItem in p_Gallery.Items)
            {
                GalleryToolItem l_Current = l_GalleryItem;
                string l_Text = string.IsNullOrEmpty(l_GalleryItem.Description) ? l_GalleryItem.Title : l_GalleryItem.Title + " - " + l_GalleryItem.Description;
                ToolStripMenuItem l_MenuItem = new ToolStripMenuItem(l_Text ?? l_GalleryItem.Key) { Checked = p_Gallery.SelectedItem == l_GalleryItem };
                l_MenuItem.Click += (s, e) => p_Gallery.ClickItem(l_Current);
                p_Drop.DropDownItems.Add(l_MenuItem);
            }
        }

        #endregion

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DockWithinContainer = null;
                _itemUpdaters.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// An edge of a form where a toolbars manager shows its tool strips (the top one holds the
    /// ribbon and toolbars).
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition _dockedPosition;
        private UltraToolbarsManager _manager;

        /// <summary>Creates a dock area.</summary>
        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        /// <summary>The edge this area covers.</summary>
        public DockedPosition DockedPosition
        {
            get { return _dockedPosition; }
            set
            {
                _dockedPosition = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        /// <summary>Size of the resize area (kept).</summary>
        public int InitialResizeAreaExtent { get; set; }

        /// <summary>Height of the shown tool strips (the top area); the other areas stay empty.</summary>
        internal int Extent
        {
            get { return _extent; }
            set
            {
                _extent = value;
                Size = new Size(Width, value);
            }
        }
        private int _extent;

        /// <inheritdoc/>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Only the top area shows tool strips; it is as high as they are, the others are empty.
            if (_dockedPosition == DockedPosition.Left || _dockedPosition == DockedPosition.Right)
            {
                width = 0;
            }
            else
            {
                height = _extent;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>The manager whose tools this area shows.</summary>
        public UltraToolbarsManager ToolbarsManager
        {
            get { return _manager; }
            set
            {
                if (_manager != null)
                {
                    _manager.UnregisterDockArea(this);
                }
                _manager = value;
                if (_manager != null)
                {
                    _manager.RegisterDockArea(this);
                }
            }
        }

        /// <inheritdoc/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return DropDownKeys.CloseList(ref msg, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>True for the area the manager added to a form that had none.</summary>
        internal bool AutoCreated { get; set; }

        /// <inheritdoc/>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_manager != null && Width != _fittedWidth && IsHandleCreated)
            {
                // after the layout that sized it: a height set during that layout is not kept
                _fittedWidth = Width;
                BeginInvoke((MethodInvoker)(() => _manager?.FitArea(this)));
            }
        }
        private int _fittedWidth;

        /// <inheritdoc/>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (AutoCreated)
            {
                // last in z-order, so it docks first: above every other docked control
                SendToBack();
            }
            if (_manager != null)
            {
                _manager.Rebuild();
            }
        }
    }
}
