// Stand-in for the grid and toolbar control suite, written for this program: the tooltip
// manager, a ToolTip whose text and title per control come from tooltip-info objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>
    /// The tooltip of one control: a text and a title.
    /// </summary>
    public class UltraToolTipInfo
    {
        private string _toolTipText;
        private string _toolTipTitle;

        /// <summary>Creates an empty tooltip.</summary>
        public UltraToolTipInfo()
        {
        }

        /// <summary>The text shown.</summary>
        public string ToolTipText { get { return _toolTipText; } set { _toolTipText = value; Apply(); } }

        /// <summary>The title shown above the text.</summary>
        public string ToolTipTitle { get { return _toolTipTitle; } set { _toolTipTitle = value; Apply(); } }

        internal UltraToolTipManager Manager { get; set; }

        internal Control Control { get; set; }

        internal void Apply()
        {
            if (Manager != null && Control != null)
            {
                Manager.Show(this);
            }
        }
    }

    /// <summary>
    /// Gives controls tooltips with a title.
    /// </summary>
    public class UltraToolTipManager : Component, ISupportInitialize
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> _infos = new Dictionary<Control, UltraToolTipInfo>();

        /// <summary>Creates a manager.</summary>
        public UltraToolTipManager()
        {
            _toolTip.Popup += ToolTip_Popup;
        }

        /// <summary>Creates a manager in a container.</summary>
        public UltraToolTipManager(IContainer p_Container) : this()
        {
            if (p_Container != null)
            {
                p_Container.Add(this);
            }
        }

        /// <summary>The form whose controls get tooltips (kept).</summary>
        public Control ContainingControl { get; set; }

        /// <summary>The tooltip of a control (an empty one is made when it has none).</summary>
        public UltraToolTipInfo GetUltraToolTip(Control p_Control)
        {
            UltraToolTipInfo l_Info;
            if (!_infos.TryGetValue(p_Control, out l_Info))
            {
                l_Info = new UltraToolTipInfo();
                SetUltraToolTip(p_Control, l_Info);
            }
            return l_Info;
        }

        /// <summary>Gives a control a tooltip.</summary>
        public void SetUltraToolTip(Control p_Control, UltraToolTipInfo p_Info)
        {
            _infos[p_Control] = p_Info;
            p_Info.Manager = this;
            p_Info.Control = p_Control;
            Show(p_Info);
        }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
        }

        internal void Show(UltraToolTipInfo p_Info)
        {
            _toolTip.SetToolTip(p_Info.Control, p_Info.ToolTipText);
        }

        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            UltraToolTipInfo l_Info;
            _toolTip.ToolTipTitle = e.AssociatedControl != null && _infos.TryGetValue(e.AssociatedControl, out l_Info) ? (l_Info.ToolTipTitle ?? string.Empty) : string.Empty;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
