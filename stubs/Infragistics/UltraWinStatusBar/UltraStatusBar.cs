// Stand-in for the grid and toolbar control suite, written for this program: the status bar, a
// StatusStrip with one label per panel; panels are found by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>How a panel is sized.</summary>
    public enum PanelSizingMode { Fixed, Automatic, Adjustable, Spring }

    /// <summary>What a panel shows: its text, or the date or time.</summary>
    public enum PanelStyle { Text, AutoStatusText, Date, Time, Progress, Button, Control }

    /// <summary>
    /// A panel of the status bar.
    /// </summary>
    public class UltraStatusPanel
    {
        private readonly ToolStripStatusLabel _label = new ToolStripStatusLabel { AutoSize = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, BorderSides = ToolStripStatusLabelBorderSides.Right };
        private PanelSizingMode _sizingMode;
        private PanelStyle _style;
        private int _width;

        /// <summary>The key the panel is found by.</summary>
        public string Key { get; set; }

        /// <summary>Text of the panel.</summary>
        public string Text { get { return _label.Text; } set { _label.Text = value; } }

        /// <summary>Width of the panel; 0 sizes it to its text.</summary>
        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                _label.AutoSize = value <= 0;
                if (value > 0)
                {
                    _label.Width = value;
                }
            }
        }

        /// <summary>How the panel is sized; Spring takes the rest of the bar.</summary>
        public PanelSizingMode SizingMode
        {
            get { return _sizingMode; }
            set
            {
                _sizingMode = value;
                _label.Spring = value == PanelSizingMode.Spring;
            }
        }

        /// <summary>What the panel shows; Date shows today's date.</summary>
        public PanelStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                if (value == PanelStyle.Date)
                {
                    _label.Text = DateTime.Today.ToShortDateString();
                }
                else if (value == PanelStyle.Time)
                {
                    _label.Text = DateTime.Now.ToShortTimeString();
                }
            }
        }

        internal ToolStripStatusLabel Label { get { return _label; } }
    }

    /// <summary>The panels of a status bar.</summary>
    public class StatusPanelsCollection : IEnumerable
    {
        private readonly List<UltraStatusPanel> _list = new List<UltraStatusPanel>();
        private readonly UltraStatusBar _owner;

        internal StatusPanelsCollection(UltraStatusBar p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>The number of panels.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The panel at an index.</summary>
        public UltraStatusPanel this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The panel with a key; throws when there is none.</summary>
        public UltraStatusPanel this[string p_Key]
        {
            get
            {
                UltraStatusPanel l_Panel = _list.Find(p => p.Key == p_Key);
                if (l_Panel == null)
                {
                    throw new KeyNotFoundException("No status panel with the key '" + p_Key + "'.");
                }
                return l_Panel;
            }
        }

        /// <summary>Adds a panel.</summary>
        public UltraStatusPanel Add(UltraStatusPanel p_Panel)
        {
            AddRange(new[] { p_Panel });
            return p_Panel;
        }

        /// <summary>Adds panels.</summary>
        public void AddRange(UltraStatusPanel[] p_Panels)
        {
            foreach (UltraStatusPanel l_Panel in p_Panels)
            {
                _list.Add(l_Panel);
                _owner.Items.Add(l_Panel.Label);
            }
        }

        /// <summary>Enumerates the panels.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// A status bar of keyed panels, on a StatusStrip.
    /// </summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        /// <summary>Creates the status bar.</summary>
        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
            SizingGrip = false;
        }

        /// <summary>The panels.</summary>
        public StatusPanelsCollection Panels { get; private set; }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
        }
    }
}
