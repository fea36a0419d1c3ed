// Stand-in for the grid and toolbar control suite, written for this program: the tabbed MDI
// manager. It shows a strip of tabs, one per MDI child of its parent form, in the parent; a click
// activates the child, and children open maximized.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// Shows the MDI children of a form as tabs.
    /// </summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form _mdiParent;
        private ToolStrip _strip;

        /// <summary>Creates a manager.</summary>
        public UltraTabbedMdiManager()
        {
        }

        /// <summary>Creates a manager in a container.</summary>
        public UltraTabbedMdiManager(IContainer p_Container) : this()
        {
            if (p_Container != null)
            {
                p_Container.Add(this);
            }
        }

        /// <summary>Side-by-side tab groups (kept; not offered).</summary>
        public bool AllowHorizontalTabGroups { get; set; }

        /// <summary>Stacked tab groups (kept; not offered).</summary>
        public bool AllowVerticalTabGroups { get; set; }

        /// <summary>The MDI parent whose children are shown as tabs.</summary>
        public Form MdiParent
        {
            get { return _mdiParent; }
            set
            {
                if (_mdiParent != null)
                {
                    _mdiParent.MdiChildActivate -= MdiParent_MdiChildActivate;
                    if (_strip != null)
                    {
                        _mdiParent.Controls.Remove(_strip);
                    }
                }
                _mdiParent = value;
                if (_mdiParent != null)
                {
                    if (_strip == null)
                    {
                        _strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Name = "MdiTabs", Visible = false };
                    }
                    _mdiParent.MdiChildActivate += MdiParent_MdiChildActivate;
                }
            }
        }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
        }

        private void MdiParent_MdiChildActivate(object sender, EventArgs e)
        {
            Form l_Active = _mdiParent.ActiveMdiChild;
            if (l_Active != null && l_Active.WindowState != FormWindowState.Maximized && l_Active.FormBorderStyle == FormBorderStyle.Sizable)
            {
                l_Active.WindowState = FormWindowState.Maximized;
            }
            if (l_Active != null)
            {
                // a closed child's tab goes with it (no other child need activate)
                l_Active.Disposed -= Child_Disposed;
                l_Active.Disposed += Child_Disposed;
            }
            RefreshTabs();
        }

        private void Child_Disposed(object sender, EventArgs e)
        {
            RefreshTabs();
        }

        /// <summary>Shows one tab per open child, the active one checked.</summary>
        private void RefreshTabs()
        {
            if (_strip == null || _mdiParent == null || _mdiParent.IsDisposed)
            {
                return;
            }
            if (_strip.Parent != _mdiParent)
            {
                // First in z-order, so it docks last: right above the MDI client area, under
                // the ribbon.
                _mdiParent.Controls.Add(_strip);
                _mdiParent.Controls.SetChildIndex(_strip, 0);
            }
            _strip.Items.Clear();
            foreach (Form l_Child in _mdiParent.MdiChildren)
            {
                if (l_Child.IsDisposed || !l_Child.Visible)
                {
                    continue;
                }
                Form l_Current = l_Child;
                ToolStripButton l_Tab = new ToolStripButton(l_Child.Text) { Checked = l_Child == _mdiParent.ActiveMdiChild, Tag = l_Child };
                l_Tab.Click += (s, e) => l_Current.Activate();
                _strip.Items.Add(l_Tab);
            }
            _strip.Visible = _strip.Items.Count > 0;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MdiParent = null;
            }
            base.Dispose(disposing);
        }
    }
}
