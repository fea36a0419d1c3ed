// Stand-in for the grid and toolbar control suite, written for this program: a toolbar of a
// toolbars manager, shown as a tool strip in the top dock area.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A toolbar: a row of tool instances.
    /// </summary>
    public class UltraToolbar
    {
        private bool _visible = true;
        private string _text;

        /// <summary>Creates a toolbar with a key.</summary>
        public UltraToolbar(string p_Key)
        {
            Key = p_Key;
            Tools = new ToolsCollection(this);
            NonInheritedTools = new NonInheritedToolsCollection(Tools);
        }

        /// <summary>The key of the toolbar.</summary>
        public string Key { get; private set; }

        /// <summary>Caption of the toolbar.</summary>
        public string Text { get { return _text; } set { _text = value; Changed(); } }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }

        /// <summary>Column of the toolbar in its dock row (kept).</summary>
        public int DockedColumn { get; set; }

        /// <summary>Row of the toolbar in its dock area; rows are shown in this order.</summary>
        public int DockedRow { get; set; }

        /// <summary>The tools of the toolbar.</summary>
        public ToolsCollection Tools { get; private set; }

        /// <summary>The tools the form's designer adds (they go into Tools).</summary>
        public NonInheritedToolsCollection NonInheritedTools { get; private set; }

        internal UltraToolbarsManager Manager { get; set; }

        private void Changed()
        {
            if (Manager != null)
            {
                Manager.OnLayoutChanged();
            }
        }
    }

    /// <summary>The tools a form's designer adds to a toolbar.</summary>
    public class NonInheritedToolsCollection
    {
        private readonly ToolsCollection _tools;

        internal NonInheritedToolsCollection(ToolsCollection p_Tools)
        {
            _tools = p_Tools;
        }

        /// <summary>Adds tools to the toolbar.</summary>
        public void AddRange(ToolBase[] p_Tools)
        {
            _tools.AddRange(p_Tools);
        }
    }

    /// <summary>The toolbars of a manager.</summary>
    public class UltraToolbarsCollection : IEnumerable
    {
        private readonly List<UltraToolbar> _list = new List<UltraToolbar>();
        private readonly UltraToolbarsManager _manager;

        internal UltraToolbarsCollection(UltraToolbarsManager p_Manager)
        {
            _manager = p_Manager;
        }

        /// <summary>The number of toolbars.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The toolbar at an index.</summary>
        public UltraToolbar this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The toolbar with a key; throws when there is none.</summary>
        public UltraToolbar this[string p_Key]
        {
            get
            {
                UltraToolbar l_Toolbar = _list.Find(t => string.Equals(t.Key, p_Key, StringComparison.OrdinalIgnoreCase));
                if (l_Toolbar == null)
                {
                    throw new KeyNotFoundException("No toolbar with the key '" + p_Key + "'.");
                }
                return l_Toolbar;
            }
        }

        /// <summary>Adds a toolbar.</summary>
        public UltraToolbar Add(UltraToolbar p_Toolbar)
        {
            p_Toolbar.Manager = _manager;
            _list.Add(p_Toolbar);
            _manager.OnLayoutChanged();
            return p_Toolbar;
        }

        /// <summary>Adds toolbars.</summary>
        public void AddRange(UltraToolbar[] p_Toolbars)
        {
            foreach (UltraToolbar l_Toolbar in p_Toolbars)
            {
                Add(l_Toolbar);
            }
        }

        /// <summary>Enumerates the toolbars.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<UltraToolbar> List { get { return _list; } }
    }
}
