// Stand-in for the grid/control suite, written for this program: the plain controls (button,
// label, group box, panel) built on the Windows Forms ones. Their appearance's colours, font,
// alignment and image are applied.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Border looks of a group box.</summary>
    public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularInset, RectangularInsetSolid, RectangularSolid, Rounded }

    /// <summary>
    /// A push button.
    /// </summary>
    public class UltraButton : Button
    {
        private Appearance _appearance;

        /// <summary>Creates the button.</summary>
        public UltraButton()
        {
            AcceptsFocus = true;
            // The face's text uses the whole button: Mono's own inset leaves a 20-pixel button no line for it.
            Padding = new Padding(-2);
        }

        /// <summary>False keeps the focus where it is when clicked.</summary>
        public bool AcceptsFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>Colours, font, alignment and image of the button.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set
            {
                if (_appearance != null)
                {
                    _appearance.Changed -= Appearance_Changed;
                }
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                    Appearance_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The look of the button (kept).</summary>
        public UIElementButtonStyle ButtonStyle { get; set; }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _appearance.ApplyTo(this);
            TextAlign = _appearance.ToContentAlignment(ContentAlignment.MiddleCenter);
            Image l_Image = _appearance.GetImage(ImageList);
            if (l_Image != null)
            {
                Image = l_Image;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>
    /// A text label.
    /// </summary>
    public class UltraLabel : Label
    {
        private Appearance _appearance;

        /// <summary>Colours, font, alignment and image of the label.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set
            {
                if (_appearance != null)
                {
                    _appearance.Changed -= Appearance_Changed;
                }
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                    Appearance_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The background colour drawn behind the label.</summary>
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>Inner border (kept).</summary>
        public UIElementBorderStyle BorderStyleInner { get; set; }

        /// <summary>Outer border: any visible style draws a single line.</summary>
        public UIElementBorderStyle BorderStyleOuter
        {
            get { return _borderStyleOuter; }
            set
            {
                _borderStyleOuter = value;
                BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? BorderStyle.None : BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle _borderStyleOuter;

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _appearance.ApplyTo(this);
            TextAlign = _appearance.ToContentAlignment(ContentAlignment.TopLeft);
            Image l_Image = _appearance.GetImage(ImageList);
            if (l_Image != null)
            {
                Image = l_Image;
                ImageAlign = ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>
    /// A group box.
    /// </summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Appearance _appearance;

        /// <summary>Starts a batch of settings (as the designer does).</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        /// <summary>Ends a batch of settings.</summary>
        public void EndInit()
        {
            ResumeLayout(false);
        }

        /// <summary>Colours and font of the group box.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set
            {
                _appearance = value;
                _appearance?.ApplyTo(this);
            }
        }

        /// <summary>The border look (kept).</summary>
        public GroupBoxBorderStyle BorderStyle { get; set; }

        /// <summary>The header border (kept).</summary>
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
    }

    /// <summary>
    /// A panel whose child controls live in its client area.
    /// </summary>
    public class UltraPanel : Panel
    {
        private readonly Panel _clientArea;
        private Appearance _appearance;
        private UIElementBorderStyle _borderStyle;

        /// <summary>Creates the panel with its client area.</summary>
        public UltraPanel()
        {
            _clientArea = new Panel { Dock = DockStyle.Fill, Name = "ClientArea" };
            Controls.Add(_clientArea);
        }

        /// <summary>The area holding the panel's controls.</summary>
        public Panel ClientArea { get { return _clientArea; } }

        /// <summary>
        /// The client area takes the panel's size at once, also while the layout is suspended (the
        /// designer anchors the area's controls after sizing the panel, before resuming).
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (_clientArea != null)
                _clientArea.Bounds = DisplayRectangle;
            base.OnSizeChanged(e);
        }

        /// <summary>Colours and font of the panel.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set
            {
                _appearance = value;
                _appearance?.ApplyTo(this);
            }
        }

        /// <summary>Scrolls the client area when its controls do not fit.</summary>
        public override bool AutoScroll
        {
            get { return _clientArea != null && _clientArea.AutoScroll; }
            set
            {
                if (_clientArea != null)
                {
                    _clientArea.AutoScroll = value;
                }
            }
        }

        /// <summary>The border: any visible style draws a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
