/*
 * Main MDI window of the application: it builds a navigation pane, a report tree, a ribbon toolbar
 * and a status bar, then turns clicks on them into forms opened through the Global helpers. The
 * constructor fills the report tree from Global.Report.Broker.List(), and ultraTreeRep_Click later
 * prints only the nodes that the constructor marked with a DataKey. Clicks on navigation items and
 * toolbar tools are dispatched by their string Key in two switch statements. Child windows report
 * row and field text back through ChildStatusChanged, which writes to the "RW" and "FL" panels,
 * but only for the active child. Init must be called so the rest of the program can reach this
 * form as Global.MDIController, and a close request is always cancelled and handed to
 * Startup.Context.Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.BO;

namespace MELDADEX.POP
{
    /// <summary>
    /// Inherits frmBaseMDI and overrides its ChildStatusChanged so child forms can push status text
    /// into this window's status bar.
    /// </summary>
    public class frmMaster : frmBaseMDI
    {
        /// <summary>
        /// Status bar with three panels: "RW" for entry counts, "FL" which springs to fill the
        /// remaining width, and a date panel; panels are looked up by these keys in
        /// ChildStatusChanged.
        /// </summary>
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraSB;
        /// <summary>
        /// Outlook-style navigation pane; each item Key set in InitializeComponent must match a
        /// case label in ultraEB_ItemClick, or clicking the item has no effect.
        /// </summary>
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraEB;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Tabbed MDI manager for child windows, with horizontal and vertical tab groups both
        /// disabled.
        /// </summary>
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTMdM;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        /// <summary>
        /// Report tree hosted in the "REP" group's container control; node keys are the report keys
        /// passed to FormRepMgt.Print.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeRep;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMDI_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Ribbon toolbar manager whose tool keys are handled in ultraTB_ToolClick.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMDI_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMDI_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMDI_Toolbars_Dock_Area_Top;
        private System.ComponentModel.IContainer components;

        public frmMaster()
        {
            // Must run first, because ultraTreeRep and the other controls used below are created
            // inside InitializeComponent.
            InitializeComponent();

            // set report image
            ultraTreeRep.ImageList = Global.Report.Res.IconList;

            // load UI from table
            MenuTreeItem[] l_Array = Global.Report.Broker.List();

            // Nodes are added in the order the broker returns them; the tree's own key lookup
            // serves as the parent index.
            Infragistics.Win.UltraWinTree.UltraTreeNode l_Node, l_NodeParent;
            foreach (MenuTreeItem l_Item in l_Array)
            {
                l_NodeParent = null;
                // GetNodeByKey only finds nodes already added, so a parent must come before its
                // children in the array; a child listed before its parent, or whose parent key is
                // unknown, is added at the root instead.
                if (l_Item.Parent != null)
                    l_NodeParent = ultraTreeRep.GetNodeByKey(l_Item.Parent);
                
                if (l_NodeParent != null)
                    l_Node = l_NodeParent.Nodes.Add(l_Item.Key, l_Item.Title);
                else
                    l_Node = ultraTreeRep.Nodes.Add(l_Item.Key, l_Item.Title);

                l_Node.Override.NodeAppearance.Image = l_Item.Icon;    // images
                // Entries flagged NewGroup get 5 pixels of extra space above them to set them
                // apart from the node before.
                if (l_Item.NewGroup == true)
			        {
			            l_Node.Override.NodeSpacingBefore = 5;
			        }

                // Setting DataKey is what marks a node as printable: ultraTreeRep_Click returns
                // early for any node whose DataKey is null, so only EntryDropDown entries print
                // and the others act as category headings.
                if (l_Item.EntryType == MenuTreeItemType.EntryDropDown)
                {
                    l_Node.Override.HotTracking = Infragistics.Win.DefaultableBoolean.True;
                    l_Node.DataKey = 0;
                }
            }

            // Runs after the tree is built so the title reflects the current licence state.
            UpdateAppTitle();
        }

        /// <summary>
        /// FormUnloaded runs only on an explicit dispose, after the container's components are
        /// released and before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                FormUnloaded();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem22 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem23 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem24 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem25 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem26 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem27 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem28 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem29 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem30 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem31 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem32 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem33 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem34 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem35 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem36 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem37 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem38 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem39 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem40 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem41 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem42 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem43 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem44 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem45 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem46 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem47 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem48 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem49 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem50 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem51 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem52 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem53 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem54 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem55 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem56 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem57 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem58 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem59 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem60 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem61 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem62 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem63 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem64 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem65 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem66 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem67 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem68 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));

            ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            ultraTreeRep = new Infragistics.Win.UltraWinTree.UltraTree();
            ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            ultraEB = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            splitter1 = new System.Windows.Forms.Splitter();
            ultraTMdM = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(components);
            ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _frmBaseMDI_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _frmBaseMDI_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _frmBaseMDI_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _frmBaseMDI_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraTreeRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraEB)).BeginInit();
            ultraEB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraTMdM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraTB)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraTreeRep);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(1, 26);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(173, 191);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // ultraTreeRep
            // 
            this.ultraTreeRep.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTreeRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeRep.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeRep.Name = "ultraTreeRep";
            this.ultraTreeRep.Size = new System.Drawing.Size(173, 191);
            this.ultraTreeRep.TabIndex = 0;
            this.ultraTreeRep.Click += new System.EventHandler(this.ultraTreeRep_Click);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 545);
            this.ultraSB.Name = "ultraSB";
            ultraStatusPanel1.Key = "RW";
            ultraStatusPanel1.Width = 120;
            ultraStatusPanel2.Key = "FL";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            ultraStatusPanel3.Width = 80;
            this.ultraSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3});
            this.ultraSB.Size = new System.Drawing.Size(988, 24);
            this.ultraSB.TabIndex = 1;
            // 
            // ultraEB
            // 
            this.ultraEB.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraEB.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraEB.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9});
            this.ultraEB.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraEB_ItemClick);
            this.ultraEB.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            this.ultraEB.ItemSettings.Indent = 3;
            this.ultraEB.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.True;
            this.ultraEB.Location = new System.Drawing.Point(8, 55);
            this.ultraEB.Name = "ultraEB";
            this.ultraEB.Size = new System.Drawing.Size(175, 490);
            this.ultraEB.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraEB.TabIndex = 0;
            // 
            // ultraExplorerBarGroup1
            // 
            ultraExplorerBarItem1.Key = "ORDER_1";
            ultraExplorerBarItem1.Text = "Purchase";
            ultraExplorerBarItem2.Key = "ORDER_2";
            ultraExplorerBarItem2.Settings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            ultraExplorerBarItem2.Text = "Return";
            ultraExplorerBarItem2.Visible = false;
            ultraExplorerBarItem3.Key = "RWKSH_0";
            ultraExplorerBarItem3.Text = "Worksheet Purchase";
            ultraExplorerBarItem4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem4.Text = "New Item";
            ultraExplorerBarItem5.Key = "INVOICE_1";
            ultraExplorerBarItem5.Text = "Invoice";
            ultraExplorerBarItem6.Key = "INVOICE_2";
            ultraExplorerBarItem6.Text = "Credit Note";
            ultraExplorerBarItem6.Visible = false;
            ultraExplorerBarItem7.Key = "COSTADJ";
            ultraExplorerBarItem7.Text = "Cost Adjustment";
            ultraExplorerBarItem13.Key = "TEST";
            ultraExplorerBarItem13.Text = "Test";
            ultraExplorerBarItem13.Visible = false;
            ultraExplorerBarItem8.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem8.Text = "New Item";
            ultraExplorerBarItem9.Key = "Transfer_In";
            ultraExplorerBarItem9.Text = "Transfer In";
            ultraExplorerBarItem10.Key = "Transfer_Out";
            ultraExplorerBarItem10.Text = "Transfer Out";
            ultraExplorerBarItem11.Key = "WZ_TransferIN";
            ultraExplorerBarItem11.Text = "Worksheet Transfer In";
            ultraExplorerBarItem12.Key = "WZ_UNIDOSE";
            ultraExplorerBarItem12.Text = "Worksheet Unidose";
            ultraExplorerBarItem14.Key = "Shipping_Address";
            ultraExplorerBarItem14.Text = "Shipping Address";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6,
            ultraExplorerBarItem7,
            ultraExplorerBarItem13,
            ultraExplorerBarItem8,
            ultraExplorerBarItem9,
            ultraExplorerBarItem10,
            ultraExplorerBarItem11,
            ultraExplorerBarItem12,
            ultraExplorerBarItem14});
            ultraExplorerBarGroup1.Key = "ORDER";
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ListView;
            ultraExplorerBarGroup1.Text = "Orders";
            // 
            // ultraExplorerBarGroup2
            // 
            ultraExplorerBarItem15.Key = "HIST_1";
            ultraExplorerBarItem15.Text = "Purchase Orders";
            ultraExplorerBarItem16.Key = "HIST_2";
            ultraExplorerBarItem16.Text = "Return Orders";
            ultraExplorerBarItem16.Visible = false;
            ultraExplorerBarItem17.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem17.Text = "New Item";
            ultraExplorerBarItem18.Key = "HIST_RCPT";
            ultraExplorerBarItem18.Text = "Posted Receipts";
            ultraExplorerBarItem19.Key = "HIST_SHIP";
            ultraExplorerBarItem19.Text = "Posted Shipments";
            ultraExplorerBarItem19.Visible = false;
            ultraExplorerBarItem20.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem20.Text = "New Item";
            ultraExplorerBarItem21.Key = "HIST_INV";
            ultraExplorerBarItem21.Text = "Posted Invoices";
            ultraExplorerBarItem22.Key = "HIST_CRN";
            ultraExplorerBarItem22.Text = "Posted Cr. Notes";
            ultraExplorerBarItem22.Visible = false;
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem15,
            ultraExplorerBarItem16,
            ultraExplorerBarItem17,
            ultraExplorerBarItem18,
            ultraExplorerBarItem19,
            ultraExplorerBarItem20,
            ultraExplorerBarItem21,
            ultraExplorerBarItem22});
            ultraExplorerBarGroup2.Key = "HIST";
            ultraExplorerBarGroup2.Text = "History";
            // 
            // ultraExplorerBarGroup3
            // 
            ultraExplorerBarItem23.Key = "DB_ITEM";
            ultraExplorerBarItem23.Text = "Items";
            ultraExplorerBarItem24.Key = "DB_CHARGE";
            ultraExplorerBarItem24.Text = "Charges";
            ultraExplorerBarItem25.Key = "DB_INVTWKSH";
            ultraExplorerBarItem25.Text = "Inventory Worksheet";
            ultraExplorerBarItem26.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem26.Text = "New Item";
            ultraExplorerBarItem27.Key = "DB_VENDOR";
            ultraExplorerBarItem27.Text = "Suppliers";
            ultraExplorerBarItem28.Key = "DB_SHIPVIA";
            ultraExplorerBarItem28.Text = "Ship Methods";
            ultraExplorerBarItem29.Key = "DB_PAYTERM";
            ultraExplorerBarItem29.Text = "Pay. Terms";
            ultraExplorerBarItem30.Key = "DB_VENDWKSH";
            ultraExplorerBarItem30.Text = "Supplier Worksheet";
            ultraExplorerBarItem31.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem31.Text = "New Item";
            ultraExplorerBarItem32.Key = "DB_PURCHASER";
            ultraExplorerBarItem32.Text = "Purchasers";
            ultraExplorerBarItem33.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem33.Text = "New Item";
            ultraExplorerBarItem34.Key = "SelectSerialNumber";
            ultraExplorerBarItem34.Text = "Select RR Serial Item";
            ultraExplorerBarItem35.Key = "SerialItem";
            ultraExplorerBarItem35.Text = "RR Serial Item";
            ultraExplorerBarItem36.Key = "SNStatus";
            ultraExplorerBarItem36.Text = "RR Serial Number Status";
            ultraExplorerBarItem37.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem37.Text = "New Item";
            ultraExplorerBarItem38.Key = "AdvItemUpdateWzd";
            ultraExplorerBarItem38.Text = "Advance Item Update Wizard";
            ultraExplorerBarItem39.Key = "DB_BATCH";
            ultraExplorerBarItem39.Text = "Batch";
            ultraExplorerBarItem40.Key = "DB_REQPUR";
            ultraExplorerBarItem40.Text = "Request Purchase";
            ultraExplorerBarItem41.Key = "PCLD";
            ultraExplorerBarItem41.Text = "Price Checker Label Designer";
            ultraExplorerBarItem42.Key = "QTYDISC";
            ultraExplorerBarItem42.Text = "Discounts";
            ultraExplorerBarItem43.Key = "SHIPCAR";
            ultraExplorerBarItem43.Text = "Shipping Carrier";
            ultraExplorerBarItem44.Key = "SALESREP";
            ultraExplorerBarItem44.Text = "Sales Representative";
            ultraExplorerBarItem45.Key = "TENDER";
            ultraExplorerBarItem45.Text = "Tender";
            ultraExplorerBarItem46.Key = "STORE_CONFIG";
            ultraExplorerBarItem46.Text = "Store configuration";
            ultraExplorerBarItem47.Key = "POLE_DISPLAY";
            ultraExplorerBarItem47.Text = "Pole Display";
            ultraExplorerBarItem48.Key = "Items2";
            ultraExplorerBarItem48.Text = "Items2";
            ultraExplorerBarItem49.Key = "REGISTERS";
            ultraExplorerBarItem49.Text = "Register";
            ultraExplorerBarItem50.Key = "CHECKS";
            ultraExplorerBarItem50.Text = "Checks";
            ultraExplorerBarItem51.Key = "REGLIST";
            ultraExplorerBarItem51.Text = "Registers";
            ultraExplorerBarItem52.Text = "New Item";
            ultraExplorerBarItem53.Text = "New Item";
            ultraExplorerBarItem54.Key = "RECEIPT_FORMATS";
            ultraExplorerBarItem54.Text = "Receipt Formats";

            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem23,
            ultraExplorerBarItem24,
            ultraExplorerBarItem25,
            ultraExplorerBarItem26,
            ultraExplorerBarItem27,
            ultraExplorerBarItem28,
            ultraExplorerBarItem29,
            ultraExplorerBarItem30,
            ultraExplorerBarItem31,
            ultraExplorerBarItem32,
            ultraExplorerBarItem33,
            ultraExplorerBarItem34,
            ultraExplorerBarItem35,
            ultraExplorerBarItem36,
            ultraExplorerBarItem37,
            ultraExplorerBarItem38,
            ultraExplorerBarItem39,
            ultraExplorerBarItem40,
            ultraExplorerBarItem41,
            ultraExplorerBarItem42,
            ultraExplorerBarItem43,
            ultraExplorerBarItem44,
            ultraExplorerBarItem45,
            ultraExplorerBarItem46,
            ultraExplorerBarItem47,
            ultraExplorerBarItem48,
            ultraExplorerBarItem49,
            ultraExplorerBarItem50,
            ultraExplorerBarItem51,
            ultraExplorerBarItem52,
            ultraExplorerBarItem53,
            ultraExplorerBarItem54});

            ultraExplorerBarGroup3.Key = "DB";
            ultraExplorerBarGroup3.Text = "Database";
            // 
            // ultraExplorerBarGroup4
            // 
            ultraExplorerBarItem55.Key = "RMSORDER";
            ultraExplorerBarItem55.Text = "Rms Order Import";
            ultraExplorerBarItem56.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            ultraExplorerBarItem56.Text = "";
            ultraExplorerBarItem57.Key = "ACCEXPORT";
            ultraExplorerBarItem57.Text = "Export  to Accounts";

            ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem55,
            ultraExplorerBarItem56,
            ultraExplorerBarItem57});
            ultraExplorerBarGroup4.Key = "ACT";
            ultraExplorerBarGroup4.Text = "Periodic Activities";
            // 
            // ultraExplorerBarGroup5
            // 
            ultraExplorerBarItem58.Key = "SelectSerialNumber";
            ultraExplorerBarItem58.Text = "Select Serial Item";
            ultraExplorerBarItem59.Key = "SerialItem";
            ultraExplorerBarItem59.Text = "Serial Item";
            ultraExplorerBarItem60.Key = "SNStatus";
            ultraExplorerBarItem60.Text = "Serial Number Status";
            ultraExplorerBarGroup5.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem58,
            ultraExplorerBarItem59,
            ultraExplorerBarItem60});
            ultraExplorerBarGroup5.Text = "Serial Number";
            ultraExplorerBarGroup5.Visible = false;
            // 
            // ultraExplorerBarGroup6
            // 
            ultraExplorerBarItem61.Key = "LT_Config";
            ultraExplorerBarItem61.Text = "Configuration";
            ultraExplorerBarItem61.Visible = false;
            ultraExplorerBarItem62.Key = "LT_Select_LotItems";
            ultraExplorerBarItem62.Text = "Select Lot Items";
            ultraExplorerBarItem63.Key = "LT_LotAvailableAtPOP";
            ultraExplorerBarItem63.Text = "Lot Available At POP";
            ultraExplorerBarItem64.Key = "LT_Label_Designer";
            ultraExplorerBarItem64.Text = "Label Designer";
            ultraExplorerBarItem64.Visible = false;
            ultraExplorerBarGroup6.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem61,
            ultraExplorerBarItem62,
            ultraExplorerBarItem63,
            ultraExplorerBarItem64});
            ultraExplorerBarGroup6.Key = "RRLT";
            ultraExplorerBarGroup6.Text = "Lot Tracking";
            // 
            // ultraExplorerBarGroup7
            // 
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup7.Key = "REP";
            ultraExplorerBarGroup7.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup7.Text = "Reports";
            // 
            // ultraExplorerBarGroup8
            // 
            ultraExplorerBarItem65.Key = "LT_Label_Designer";
            ultraExplorerBarItem65.Text = "Lot Tracking Label Designer";
            ultraExplorerBarItem66.Key = "PL";
            ultraExplorerBarItem66.Text = "Print Label Wizard";
            ultraExplorerBarItem67.Key = "ALF";
            ultraExplorerBarItem67.Text = "Label Designer";
            ultraExplorerBarGroup8.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem65,
            ultraExplorerBarItem66,
            ultraExplorerBarItem67,
            ultraExplorerBarItem41});
            ultraExplorerBarGroup8.Key = "Utility";
            ultraExplorerBarGroup8.Text = "Utility";
            // 
            // ultraExplorerBarGroup9
            // 
            ultraExplorerBarItem68.Key = "TEST";
            ultraExplorerBarItem68.Text = "TEST";
            ultraExplorerBarGroup9.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem68});
            ultraExplorerBarGroup9.Text = "New Group";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(183, 55);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 490);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainer = this;
            this.ultraTB.DockWithinContainerBaseType = typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseMDI);
            this.ultraTB.Office2007UICompatibility = false;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);

            this.ultraTMdM.AllowHorizontalTabGroups = false;
            this.ultraTMdM.MdiParent = this;
            this.ultraTMdM.AllowVerticalTabGroups = false;
            // 
            // _frmBaseMDI_Toolbars_Dock_Area_Left
            // 
            _frmBaseMDI_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _frmBaseMDI_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            _frmBaseMDI_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _frmBaseMDI_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _frmBaseMDI_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _frmBaseMDI_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            _frmBaseMDI_Toolbars_Dock_Area_Left.Name = "_frmBaseMDI_Toolbars_Dock_Area_Left";
            _frmBaseMDI_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 490);
            _frmBaseMDI_Toolbars_Dock_Area_Left.ToolbarsManager = ultraTB;
            // 
            // _frmBaseMDI_Toolbars_Dock_Area_Right
            // 
            _frmBaseMDI_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _frmBaseMDI_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            _frmBaseMDI_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _frmBaseMDI_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _frmBaseMDI_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _frmBaseMDI_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(980, 55);
            _frmBaseMDI_Toolbars_Dock_Area_Right.Name = "_frmBaseMDI_Toolbars_Dock_Area_Right";
            _frmBaseMDI_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 490);
            _frmBaseMDI_Toolbars_Dock_Area_Right.ToolbarsManager = ultraTB;
            // 
            // _frmBaseMDI_Toolbars_Dock_Area_Top
            // 
            _frmBaseMDI_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _frmBaseMDI_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            _frmBaseMDI_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _frmBaseMDI_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _frmBaseMDI_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _frmBaseMDI_Toolbars_Dock_Area_Top.Name = "_frmBaseMDI_Toolbars_Dock_Area_Top";
            _frmBaseMDI_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(988, 55);
            _frmBaseMDI_Toolbars_Dock_Area_Top.ToolbarsManager = ultraTB;
            // 
            // _frmBaseMDI_Toolbars_Dock_Area_Bottom
            // 
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 545);
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.Name = "_frmBaseMDI_Toolbars_Dock_Area_Bottom";
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(988, 0);
            _frmBaseMDI_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraTB;
            // 
            // frmMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(988, 569);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraEB);
            this.Controls.Add(this._frmBaseMDI_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBaseMDI_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBaseMDI_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraSB);
            this.Controls.Add(this._frmBaseMDI_Toolbars_Dock_Area_Top);
            
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmMaster";
            this.Text = "POP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaster_Closing);
            this.Load += new System.EventHandler(this.frmMaster_Load);
            this.MdiChildActivate += new System.EventHandler(this.frmMaster_MdiChildActivate);
            
            this.Controls.SetChildIndex(_frmBaseMDI_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this.ultraSB, 0);
            this.Controls.SetChildIndex(_frmBaseMDI_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(_frmBaseMDI_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(_frmBaseMDI_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.ultraEB, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
           
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraEB)).EndInit();
            this.ultraEB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTMdM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ResumeLayout(false);
         
        }
        #endregion

        /// <summary>
        /// Returns true once this form is stored as Global.MDIController; if that throws, the error
        /// is reported through HandleError and false is returned.
        /// </summary>
        public bool Init()
        {
            bool l_Ret = false;
            try
            {
                Global.MDIController = this;
                l_Ret = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return l_Ret;
        }

        /// <summary>
        /// The close is always cancelled here, and shutdown goes through
        /// Startup.Context.Exit(false), the same call the "FileExit" tool makes.
        /// </summary>
        private void frmMaster_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Startup.Context.Exit(false);
        }

        private void ultraTB_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // Keys without a case fall through with no action; the three PrintSet cases only
                // change Global.Report.Output, which affects reports printed afterwards from the
                // tree.
                switch (e.Tool.Key)
                {
                    case "FileExit": Startup.Context.Exit(false); break;
                    case "RMSCnf": Global.RMSConfig(false); break;
                    case "RMSAdm": Global.RMSAdmin(); break;
                    case "SetupKey":
                        string l_Text;
                        // The text returned through the out parameter is not used.
                        Global.FormOnce.ShowConfig(out l_Text);
                        break;
                    case "SetupUOM": Global.FormOnce.ShowSetUOM(); break;
                    case "SetupGL": Global.FormOnce.ShowSetGL(); break;
                    case "PrintSet1": Global.Report.Output = ReportEngineOutput.PdfXps; break;
                    case "PrintSet2": Global.Report.Output = ReportEngineOutput.PdfViewer; break;
                    case "PrintSet3": Global.Report.Output = ReportEngineOutput.Preview; break;
                    case "HelpAbout": Global.About(); break;
                }
            }
            catch (ValidationException E)
            {
                // Validation errors are shown by message only; every other exception goes to
                // HandleError with this form.
                GlobalRMS.HandleValidation(E.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraEB_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            try
            {
                // Cleared before every click so an order type left behind by an earlier form does
                // not carry into the next one.
                Global.BRule.strOrderType = "";

                // The wait cursor is set only for items whose Tag is null; it is restored after
                // the switch and in each catch block so an exception does not leave it busy.
                if (e.Item.Tag == null) Cursor = Cursors.WaitCursor;
                // Keys with no case here, such as "SelectSerialNumber", "SerialItem", "SNStatus"
                // and the "LT_" keys, leave the switch with no action; both items keyed "TEST"
                // reach the same case.
                switch (e.Item.Key)
                {
                    // test button
                    case "TEST": TestSecurityDll(); break;

                    case "Items2": Global.FormApp.OpenAdvItemUpdateWizard(this); break;
                    case "POLE_DISPLAY": Global.FormApp.OpenPoleDisplay(this); break;
                    case "STORE_CONFIG": Global.FormApp.OpenStoreConfiguration(this); break;


                    case "SHIPCAR":
                        Global.FormApp.OpenShippingCarrier(this);
                        break;

                    case "SALESREP":
                        Global.FormApp.OpenSalesRepresentative(this);
                        break;
                    case "TENDER":
                        Global.FormApp.OpenTenderTypes(this);
                        break;
                    case "CHECKS":
                        Global.FormApp.OpenChecks(this);
                        break;
                    case "REGLIST":
                        Global.FormApp.OpenRegister(this);
                        break;
                   case "QTYDISC":
                        Global.FormApp.OpenQuantityDiscount(this);
                        break;
                    case "REGISTERS":
                        {
                            // Opened modally with no owner argument, unlike the FormApp calls,
                            // which all receive this form.
                            frmDevices l_Form = new frmDevices();
                            l_Form.ShowDialog();

                            break;
                        }
                    case "RECEIPT_FORMATS":
                        {
                            Global.FormApp.OpenReceiptFormats(this);
                            break;
                        }
                   

                    case "Transfer_In":
                        // The third argument separates new entry from history: "ORDER_1" opens
                        // OpenOrder(Purchase, true), while "HIST_1" opens the same order form with
                        // false; invoices follow the same pattern.
                        Global.FormApp.OpenOrder(this, PurchaseOrderType.TrIn, true);
                        break;
                    case "Transfer_Out":
                        Global.FormApp.OpenOrder(this, PurchaseOrderType.TrOut, true);
                        break;
                    case "ORDER_1":
                        Global.FormApp.OpenOrder(this, PurchaseOrderType.Purchase, true);
                        break;
                    case "ORDER_2": // not shown
                        break;
                    case "RWKSH_0":
                        // The same worksheet opener serves "RWKSH_0" with Purchase and
                        // "WZ_TransferIN" with TrIn, in both cases with 0 as its second argument.
                        Global.FormApp.OpenReqWksh(this, 0, PurchaseOrderType.Purchase);
                        break;
                    case "WZ_TransferIN":
                        Global.FormApp.OpenReqWksh(this, 0, PurchaseOrderType.TrIn);
                        break;
                    case "WZ_UNIDOSE":
                        Global.FormApp.OpenReqWkshUD(this, 0, PurchaseOrderType.Purchase);
                        break;
                    case "INVOICE_1":
                        Global.FormApp.OpenInvoice(this, InvoiceType.Purchase, true);
                        break;
                    case "INVOICE_2": // not shown
                        break;

                    case "HIST_1":
                        Global.FormApp.OpenOrder(this, PurchaseOrderType.Purchase, false);
                        break;
                    case "HIST_2": // not shown
                        break;

                    case "HIST_RCPT":
                        Global.FormApp.OpenReceipt(this, ReceiptType.Receipt);
                        break;
                    case "HIST_SHIP": // not shown
                        break;

                    case "HIST_INV":
                        Global.FormApp.OpenInvoice(this, InvoiceType.Purchase, false);
                        break;

                    case "HIST_CRN": // not shown
                        break;

                    case "DB_ITEM": Global.FormApp.OpenRMSItem(this, 0); break;
                    case "DB_CHARGE": Global.FormApp.OpenCharge(this); break;
                    case "DB_INVTWKSH": Global.FormApp.OpenInvtWksh(this); break;
                    case "DB_VENDOR": Global.FormApp.OpenSupplier(this); break;
                    case "DB_VENDWKSH": Global.FormApp.OpenSupplierWksh(this); break;
                    case "DB_SHIPVIA": Global.FormApp.OpenShipVia(this); break;
                    case "DB_PAYTERM": Global.FormApp.OpenPayTerm(this); break;
                    case "DB_PURCHASER": Global.FormApp.OpenPurchaser(this); break;
                    case "COSTADJ": Global.FormApp.OpenInvWksh(this, 0); break;
                    case "RMSORDER":
                        {
                            // The using block disposes the import dialog once its modal loop
                            // returns; "ACCEXPORT" handles its dialog the same way.
                            using (var l_Form = new frmRmsOrderImport())
                            {
                                l_Form.ShowDialog();
                            }
                            break;
                        }


                    case "ACCEXPORT":
                        using (var l_Form = new frmInvoiceExport())
                        {
                            l_Form.ShowDialog();
                        }
                        break;
                    case "PL":
                        MELDADEX.RMSPOP.Forms.frmWizard myForm = new MELDADEX.RMSPOP.Forms.frmWizard();
                        myForm.ShowDialog();
                        break;
                    case "ALF":
                        frmLabelDesigner f = new frmLabelDesigner();
                        f.ShowDialog();
                        break;

                   
                    case "AdvItemUpdateWzd":
                        {
                            var l_OpenForm = new frmUpdateItemOpen();
                            // Closing the filter dialog with anything but OK leaves the case
                            // without opening the wizard.
                            if (l_OpenForm.ShowDialog() != DialogResult.OK)
                            {
                                break;
                            }

                            var l_ActiveFilterQuery = l_OpenForm.FilterQuery;
                            // The wizard receives the chosen filter query, the result of the
                            // activator's AdvanceItemUpdateWizard call, and the filter form
                            // itself.
                            var l_WizardForm = new frmUpdateItemWizard(l_ActiveFilterQuery, Global.BRule.Activator.AdvanceItemUpdateWizard(), l_OpenForm);
                            l_WizardForm.ShowDialog();
                            break;
                        }
                    case "PCLD":
                        frmPriceCheckerLabelDesigner form = new frmPriceCheckerLabelDesigner();
                        form.ShowDialog();
                        break;

                    case "DB_BATCH":
                        Global.FormApp.OpenBatch(this);
                        break;
                    case "DB_REQPUR":
                        frmReqWkshPOP myForm1 = new frmReqWkshPOP();
                        myForm1.ShowDialog();
                        break;
                }
                // Reached only when the switch completes without an exception; the catch blocks
                // below do their own reset.
                Cursor = Cursors.Default;
            }
            catch (ValidationException E)
            {
                Cursor = Cursors.Default;
                GlobalRMS.HandleValidation(E.Message);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraTreeRep_Click(object sender, EventArgs e)
        {
            try
            {
                // Click carries no coordinates, so the cursor position is converted to tree client
                // coordinates; a click on empty space gives a null node and returns.
                Point l_Point = ultraTreeRep.PointToClient(Cursor.Position);
                Infragistics.Win.UltraWinTree.UltraTreeNode l_Node = ultraTreeRep.GetNodeFromPoint(l_Point);
                if (l_Node == null || l_Node.DataKey == null) return;       // not found or category clicked

                // The node key is the report key from the broker's MenuTreeItem, and the output
                // mode follows the last PrintSet tool chosen.
                FormRepMgt.Print(l_Node.Key);
            }
            catch (ValidationException E)
            {
                GlobalRMS.HandleValidation(E.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// An active child implementing IMDIChild refreshes the status itself; otherwise
        /// ChildStatusChanged is called with this form as sender, and any exception is swallowed.
        /// </summary>
        private void frmMaster_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                IMDIChild l_Child = this.ActiveMdiChild as IMDIChild;
                if (l_Child != null)
                    l_Child.ActivateChild();
                else
                    ChildStatusChanged(this, new StatusChangeEventArgs());
            }
            catch { }
        }

        /// <summary>
        /// Called when the forms sets the PaneI displays in the status bar
        /// </summary>
        public override void ChildStatusChanged(object sender, StatusChangeEventArgs e)
        {
            // When called from frmMaster_MdiChildActivate, the sender is this form, so the panels
            // are reset only if no child is active; an active child that does not implement
            // IMDIChild makes this return early.
            if (this.ActiveMdiChild != null && this.ActiveMdiChild != sender) return;   // only update for current window;

            try
            {
                switch (e.Reason)
                {
                    case StatusChangeReason.Row:
                        // For example, e.Text "12" gives "12 entries" in the RW panel.
                        ultraSB.Panels["RW"].Text = string.Format("{0} entries", e.Text);
                        break;
                    case StatusChangeReason.Col:
                        // A column change writes the same e.Text to both panels: "12" gives "12
                        // entries" in RW and "12" in FL.
                        ultraSB.Panels["RW"].Text = string.Format("{0} entries", e.Text);
                        ultraSB.Panels["FL"].Text = e.Text;
                        break;
                    default:
                        // Any other reason clears both panels; errors such as a missing panel key
                        // are swallowed by the empty catch.
                        ultraSB.Panels["RW"].Text = string.Empty;
                        ultraSB.Panels["FL"].Text = string.Empty;
                        break;
                }
            }
            catch { }
        }

        private void UpdateAppTitle()
        {
            // The title is the product name, with "-Unregistered" appended when the licence is not
            // registered.
            if (Global.BRule.Licence.Registered) this.Text = Application.ProductName;
            else this.Text = Application.ProductName + "-Unregistered";
            

        }
        private void Tester()
        {
        }

        /// <summary>
        /// Translation runs at Load, after the constructor has built the report tree and set the
        /// title.
        /// </summary>
        private void frmMaster_Load(object sender, EventArgs e)
        {
            // translate form
            Global.Session.Translate.TranslateForm(this);
        }
     
        public void SetAdministrativeTask(bool IsAdmin)
        {
        }

        /// <summary>
        /// Called by the "TEST" navigation items; with an empty body those clicks only toggle the
        /// cursor.
        /// </summary>
        public void TestSecurityDll()
        {
            
        }
    }
}
