// Stand-in for the grid/control suite, written for this program: appearance objects. An
// appearance keeps the values the forms set; the controls of this stand-in apply the easy ones
// (colours, font, alignment, image) to the Windows Forms controls they are built on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Font settings of an appearance; unset values keep the control's own font.
    /// </summary>
    public class FontData
    {
        private DefaultableBoolean _bold;
        private DefaultableBoolean _italic;
        private DefaultableBoolean _underline;
        private string _name;
        private float _sizeInPoints;

        internal event EventHandler Changed;

        /// <summary>Bold or not.</summary>
        public DefaultableBoolean Bold { get { return _bold; } set { _bold = value; OnChanged(); } }

        /// <summary>Bold as the text "True"/"False".</summary>
        public string BoldAsString
        {
            get { return _bold.ToString(); }
            set { DefaultableBoolean l_Value; Bold = Enum.TryParse(value, true, out l_Value) ? l_Value : DefaultableBoolean.Default; }
        }

        /// <summary>Italic or not.</summary>
        public DefaultableBoolean Italic { get { return _italic; } set { _italic = value; OnChanged(); } }

        /// <summary>Underlined or not.</summary>
        public DefaultableBoolean Underline { get { return _underline; } set { _underline = value; OnChanged(); } }

        /// <summary>Font family name; null keeps the control's.</summary>
        public string Name { get { return _name; } set { _name = value; OnChanged(); } }

        /// <summary>Size in points; 0 keeps the control's.</summary>
        public float SizeInPoints { get { return _sizeInPoints; } set { _sizeInPoints = value; OnChanged(); } }

        /// <summary>True when any value is set.</summary>
        internal bool HasValues
        {
            get { return _bold != DefaultableBoolean.Default || _italic != DefaultableBoolean.Default || _underline != DefaultableBoolean.Default || !string.IsNullOrEmpty(_name) || _sizeInPoints > 0; }
        }

        private Font _lastBase;
        private Font _lastResult;

        /// <summary>The font these settings make from a base font (the last one is reused).</summary>
        internal Font Apply(Font p_Base)
        {
            if (p_Base == null || !HasValues)
            {
                return p_Base;
            }
            if (p_Base == _lastBase && _lastResult != null)
            {
                return _lastResult;
            }
            _lastBase = p_Base;
            _lastResult = Create(p_Base);
            return _lastResult;
        }

        private Font Create(Font p_Base)
        {
            FontStyle l_Style = p_Base.Style;
            l_Style = Set(l_Style, FontStyle.Bold, _bold);
            l_Style = Set(l_Style, FontStyle.Italic, _italic);
            l_Style = Set(l_Style, FontStyle.Underline, _underline);
            try
            {
                return new Font(string.IsNullOrEmpty(_name) ? p_Base.FontFamily.Name : _name, _sizeInPoints > 0 ? _sizeInPoints : p_Base.SizeInPoints, l_Style, GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return p_Base;
            }
        }

        internal void Reset()
        {
            _bold = _italic = _underline = DefaultableBoolean.Default;
            _name = null;
            _sizeInPoints = 0;
            OnChanged();
        }

        private static FontStyle Set(FontStyle p_Style, FontStyle p_Flag, DefaultableBoolean p_Value)
        {
            if (p_Value == DefaultableBoolean.True)
            {
                return p_Style | p_Flag;
            }
            if (p_Value == DefaultableBoolean.False)
            {
                return p_Style & ~p_Flag;
            }
            return p_Style;
        }

        private void OnChanged()
        {
            _lastBase = null;
            _lastResult = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The values of an appearance. Colours left empty and alignments left Default keep what the
    /// control has.
    /// </summary>
    public abstract class AppearanceBase
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private HAlign _textHAlign;
        private VAlign _textVAlign;
        private object _image;
        private readonly FontData _fontData = new FontData();

        /// <summary>Raised when a value the controls apply changes.</summary>
        internal event EventHandler Changed;

        protected AppearanceBase()
        {
            _fontData.Changed += (s, e) => OnChanged();
        }

        /// <summary>Background colour.</summary>
        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }

        /// <summary>Second gradient colour (kept, not drawn).</summary>
        public Color BackColor2 { get; set; }

        /// <summary>Background colour when disabled (kept).</summary>
        public Color BackColorDisabled { get; set; }

        /// <summary>Gradient alignment (kept).</summary>
        public GradientAlignment BackGradientAlignment { get; set; }

        /// <summary>Gradient style (kept).</summary>
        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>Border colour (kept).</summary>
        public Color BorderColor { get; set; }

        /// <summary>Border alpha (kept).</summary>
        public Alpha BorderAlpha { get; set; }

        /// <summary>Font settings.</summary>
        public FontData FontData { get { return _fontData; } }

        /// <summary>Text colour.</summary>
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }

        /// <summary>Text colour when disabled (kept).</summary>
        public Color ForeColorDisabled { get; set; }

        /// <summary>The image: an Image, or a name or index into the owner's image list.</summary>
        public object Image { get { return _image; } set { _image = value; OnChanged(); } }

        /// <summary>Horizontal image alignment (kept).</summary>
        public HAlign ImageHAlign { get; set; }

        /// <summary>Vertical image alignment (kept).</summary>
        public VAlign ImageVAlign { get; set; }

        /// <summary>Background image style (kept).</summary>
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        /// <summary>Horizontal text alignment.</summary>
        public HAlign TextHAlign { get { return _textHAlign; } set { _textHAlign = value; OnChanged(); } }

        /// <summary>Horizontal text alignment by name ("Left", "Center", "Right").</summary>
        public string TextHAlignAsString
        {
            get { return _textHAlign.ToString(); }
            set { HAlign l_Value; TextHAlign = Enum.TryParse(value, true, out l_Value) ? l_Value : HAlign.Default; }
        }

        /// <summary>Vertical text alignment.</summary>
        public VAlign TextVAlign { get { return _textVAlign; } set { _textVAlign = value; OnChanged(); } }

        /// <summary>Vertical text alignment by name ("Top", "Middle", "Bottom").</summary>
        public string TextVAlignAsString
        {
            get { return _textVAlign.ToString(); }
            set { VAlign l_Value; TextVAlign = Enum.TryParse(value, true, out l_Value) ? l_Value : VAlign.Default; }
        }

        /// <summary>Text trimming (kept).</summary>
        public TextTrimming TextTrimming { get; set; }

        /// <summary>Alpha of themed elements (kept).</summary>
        public Alpha ThemedElementAlpha { get; set; }

        /// <summary>Clears every value.</summary>
        public void Reset()
        {
            _backColor = _foreColor = Color.Empty;
            BackColor2 = BackColorDisabled = BorderColor = ForeColorDisabled = Color.Empty;
            _textHAlign = HAlign.Default;
            _textVAlign = VAlign.Default;
            _image = null;
            _fontData.Reset();
        }

        #region Applying

        /// <summary>The image as an Image, looked up in an image list when it is a key or index.</summary>
        internal Image GetImage(ImageList p_ImageList)
        {
            if (_image is Image)
            {
                return (Image)_image;
            }
            if (p_ImageList != null)
            {
                if (_image is int && (int)_image >= 0 && (int)_image < p_ImageList.Images.Count)
                {
                    return p_ImageList.Images[(int)_image];
                }
                if (_image is string && p_ImageList.Images.ContainsKey((string)_image))
                {
                    return p_ImageList.Images[(string)_image];
                }
            }
            return null;
        }

        /// <summary>Puts the colours and font on a control.</summary>
        internal void ApplyTo(Control p_Control)
        {
            if (p_Control == null)
            {
                return;
            }
            if (!_backColor.IsEmpty)
            {
                try
                {
                    p_Control.BackColor = _backColor;
                }
                catch (ArgumentException)
                {
                    // the control does not take a transparent colour
                }
            }
            if (!_foreColor.IsEmpty)
            {
                p_Control.ForeColor = _foreColor;
            }
            if (_fontData.HasValues)
            {
                p_Control.Font = _fontData.Apply(p_Control.Font);
            }
        }

        /// <summary>Puts the colours, font and alignment on a grid cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle p_Style, Font p_BaseFont)
        {
            if (!_backColor.IsEmpty && _backColor.A == 255)
            {
                p_Style.BackColor = _backColor;
            }
            if (!_foreColor.IsEmpty)
            {
                p_Style.ForeColor = _foreColor;
            }
            if (_fontData.HasValues)
            {
                p_Style.Font = _fontData.Apply(p_Style.Font ?? p_BaseFont);
            }
            if (_textHAlign != HAlign.Default || _textVAlign != VAlign.Default)
            {
                p_Style.Alignment = ToAlignment(_textHAlign, _textVAlign);
            }
        }

        /// <summary>The content alignment of an HAlign/VAlign pair.</summary>
        internal static DataGridViewContentAlignment ToAlignment(HAlign p_H, VAlign p_V)
        {
            int l_Col = p_H == HAlign.Right ? 2 : p_H == HAlign.Center ? 1 : 0;
            int l_Row = p_V == VAlign.Top ? 0 : p_V == VAlign.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (l_Row * 4 + l_Col));
        }

        /// <summary>The content alignment as a ContentAlignment (labels, buttons).</summary>
        internal ContentAlignment ToContentAlignment(ContentAlignment p_Default)
        {
            if (_textHAlign == HAlign.Default && _textVAlign == VAlign.Default)
            {
                return p_Default;
            }
            return (ContentAlignment)(int)ToAlignment(_textHAlign, _textVAlign);
        }

        #endregion

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// An appearance the forms create and hand to controls.
    /// </summary>
    public class Appearance : AppearanceBase
    {
        /// <summary>Creates an empty appearance.</summary>
        public Appearance()
        {
        }

        /// <summary>Creates an empty appearance with a key.</summary>
        public Appearance(string p_Key)
        {
            Key = p_Key;
        }

        /// <summary>The key given at creation.</summary>
        public string Key { get; set; }
    }
}
