using Infragistics.Win.UltraWinToolbars;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Builds the ribbon the base forms share: one "HOME" tab whose groups hold the record tools.
    /// The derived forms find the tools and groups by these keys.
    /// </summary>
    internal static class RibbonBuilder
    {
        /// <summary>Key of the ribbon tab every base form has.</summary>
        public const string TAB_HOME = "HOME";

        /// <summary>Name of the dock area above the form that shows the ribbon (the cards find it by it).</summary>
        public const string DOCK_AREA_TOP = "_frmBase_Toolbars_Dock_Area_Top";

        /// <summary>
        /// Docks a new ribbon on <paramref name="form"/> and adds its HOME tab.
        /// </summary>
        public static UltraToolbarsManager Create(System.ComponentModel.IContainer components, System.Windows.Forms.Form form)
        {
            UltraToolbarsManager l_Manager = new UltraToolbarsManager(components);
            ((System.ComponentModel.ISupportInitialize)l_Manager).BeginInit();
            l_Manager.DockWithinContainer = form;
            UltraToolbarsDockArea l_Top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, Name = DOCK_AREA_TOP };
            l_Top.ToolbarsManager = l_Manager;
            form.Controls.Add(l_Top);
            l_Manager.Ribbon.Visible = true;
            RibbonTab l_Home = new RibbonTab(TAB_HOME);
            l_Home.Caption = "Home";
            l_Manager.Ribbon.NonInheritedRibbonTabs.AddRange(new RibbonTab[] { l_Home });
            ((System.ComponentModel.ISupportInitialize)l_Manager).EndInit();
            return l_Manager;
        }

        /// <summary>
        /// Adds a group to the HOME tab.
        /// </summary>
        public static RibbonGroup AddGroup(UltraToolbarsManager manager, string key, string caption)
        {
            RibbonGroup l_Group = new RibbonGroup(key);
            l_Group.Caption = caption;
            manager.Ribbon.Tabs[TAB_HOME].Groups.AddRange(new RibbonGroup[] { l_Group });
            return l_Group;
        }

        /// <summary>
        /// Adds a button to the manager and shows it in <paramref name="group"/>.
        /// </summary>
        public static ButtonTool AddButton(UltraToolbarsManager manager, RibbonGroup group, string key, string caption)
        {
            ButtonTool l_Tool = new ButtonTool(key);
            l_Tool.SharedProps.Caption = caption;
            manager.Tools.AddRange(new ToolBase[] { l_Tool });
            group.Tools.AddTool(key);
            return l_Tool;
        }

        /// <summary>
        /// Shows or hides a tool if the manager has it.
        /// </summary>
        public static void SetVisible(UltraToolbarsManager manager, string key, bool visible)
        {
            if (manager.Tools.Exists(key))
                manager.Tools[key].SharedProps.Visible = visible;
        }

        /// <summary>
        /// Enables or disables a tool if the manager has it.
        /// </summary>
        public static void SetEnabled(UltraToolbarsManager manager, string key, bool enabled)
        {
            if (manager.Tools.Exists(key))
                manager.Tools[key].SharedProps.Enabled = enabled;
        }
    }
}
