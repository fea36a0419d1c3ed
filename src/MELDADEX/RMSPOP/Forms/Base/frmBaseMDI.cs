using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the main window: the MDI container the lists and worksheets open in
    /// (<see cref="IMDIController"/>), the status its children report, the messages they send
    /// each other, and the application menu on the main window's ribbon: tab "APPMENU" with the
    /// tools FileExit, RMSCnf, RMSAdm, SetupKey, SetupUOM, SetupGL, PrintSet1, PrintSet2,
    /// PrintSet3 and HelpAbout, which the main window's ToolClick handler runs.
    /// </summary>
    public class frmBaseMDI : Form, IMDIController
    {
        #region Constants
        /// <summary>Key of the ribbon tab of the application menu.</summary>
        public const string TAB_APPMENU = "APPMENU";
        #endregion

        #region Constructors
        /// <summary>
        /// An MDI container.
        /// </summary>
        public frmBaseMDI()
        {
            IsMdiContainer = true;
        }
        #endregion

        #region IMDIController
        /// <summary>The main window.</summary>
        public Form Form
        {
            get { return this; }
        }

        /// <summary>
        /// A child reported its status; the main window shows it.
        /// </summary>
        public virtual void ChildStatusChanged(object sender, StatusChangeEventArgs e)
        {
        }
        #endregion

        #region Messages
        /// <summary>
        /// Hands a message of <paramref name="sender"/> to every other child that receives form
        /// messages (a public FormMessageReceived(object, FormMessageEventArgs)).
        /// </summary>
        public void SendFormMessage(Form sender, FormMessageEventArgs e)
        {
            foreach (Form l_Child in MdiChildren)
            {
                if (l_Child == sender) continue;
                MethodInfo l_Method = l_Child.GetType().GetMethod("FormMessageReceived", new Type[] { typeof(object), typeof(FormMessageEventArgs) });
                if (l_Method != null)
                    l_Method.Invoke(l_Child, new object[] { sender, e });
            }
        }
        #endregion

        #region Application menu
        /// <summary>
        /// Adds the application menu to the ribbon of the main window.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            UltraToolbarsManager l_Manager = FindToolbarsManager();
            if (l_Manager != null)
                AddApplicationMenu(l_Manager);
            base.OnLoad(e);
        }

        private UltraToolbarsManager FindToolbarsManager()
        {
            foreach (Control l_Control in Controls)
            {
                UltraToolbarsDockArea l_Area = l_Control as UltraToolbarsDockArea;
                if (l_Area != null && l_Area.ToolbarsManager != null)
                    return l_Area.ToolbarsManager;
            }
            return null;
        }

        private static void AddApplicationMenu(UltraToolbarsManager manager)
        {
            if (manager.Tools.Exists("FileExit")) return;
            RibbonTab l_Tab = new RibbonTab(TAB_APPMENU);
            l_Tab.Caption = "Program";
            manager.Ribbon.NonInheritedRibbonTabs.AddRange(new RibbonTab[] { l_Tab });

            RibbonGroup l_File = AddGroup(l_Tab, "FILE", "File");
            RibbonBuilder.AddButton(manager, l_File, "FileExit", "Exit");
            RibbonGroup l_Setup = AddGroup(l_Tab, "SETUP", "Setup");
            RibbonBuilder.AddButton(manager, l_Setup, "RMSCnf", "Database Connection");
            RibbonBuilder.AddButton(manager, l_Setup, "RMSAdm", "Database Administration");
            RibbonBuilder.AddButton(manager, l_Setup, "SetupKey", "Setup Key");
            RibbonBuilder.AddButton(manager, l_Setup, "SetupUOM", "Units of Measure");
            RibbonBuilder.AddButton(manager, l_Setup, "SetupGL", "G/L Accounts");
            RibbonGroup l_Print = AddGroup(l_Tab, "PRINTSET", "Report Output");
            RibbonBuilder.AddButton(manager, l_Print, "PrintSet1", "PDF/XPS File");
            RibbonBuilder.AddButton(manager, l_Print, "PrintSet2", "PDF Viewer");
            RibbonBuilder.AddButton(manager, l_Print, "PrintSet3", AppResource.LBL_PREVIEW);
            RibbonGroup l_Help = AddGroup(l_Tab, "HELP", "Help");
            RibbonBuilder.AddButton(manager, l_Help, "HelpAbout", "About");
        }

        private static RibbonGroup AddGroup(RibbonTab tab, string key, string caption)
        {
            RibbonGroup l_Group = new RibbonGroup(key);
            l_Group.Caption = caption;
            tab.Groups.AddRange(new RibbonGroup[] { l_Group });
            return l_Group;
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// Closes the children when the main window unloads.
        /// </summary>
        protected virtual void FormUnloaded()
        {
            foreach (Form l_Child in MdiChildren)
                l_Child.Dispose();
        }
        #endregion
    }
}
