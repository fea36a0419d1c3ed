// Stand-in for the grid and toolbar control suite, written for this program: the text editor,
// a TextBox with editor buttons.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A text box holding a Value (the text typed, or the value code set) with optional editor
    /// buttons.
    /// </summary>
    public class UltraTextEditor : TextEditorControlBase
    {
        private readonly TextBox _textBox;
        private object _value;
        private bool _settingValue;

        /// <summary>Creates the editor.</summary>
        public UltraTextEditor()
        {
            _textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            _textBox.TextChanged += TextBox_TextChanged;
            SetInnerControl(_textBox);
        }

        #region Properties

        /// <summary>The value: the text the user typed, or what code set.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _settingValue = true;
                try
                {
                    _textBox.Text = IsEmpty(value) ? string.Empty : Convert.ToString(value);
                }
                finally
                {
                    _settingValue = false;
                }
                RaiseValueChanged();
            }
        }

        /// <summary>Whether Enter makes a new line.</summary>
        public bool AcceptsReturn { get { return _textBox.AcceptsReturn; } set { _textBox.AcceptsReturn = value; } }

        /// <summary>Upper or lower casing of typed text.</summary>
        public CharacterCasing CharacterCasing { get { return _textBox.CharacterCasing; } set { _textBox.CharacterCasing = value; } }

        /// <summary>Longest text the user may type.</summary>
        public int MaxLength { get { return _textBox.MaxLength; } set { _textBox.MaxLength = value > 0 ? value : 32767; } }

        /// <summary>Several lines or one.</summary>
        public bool Multiline { get { return _textBox.Multiline; } set { _textBox.Multiline = value; } }

        /// <summary>Scroll bars of a multi-line editor.</summary>
        public ScrollBars Scrollbars { get { return _textBox.ScrollBars; } set { _textBox.ScrollBars = value; } }

        /// <summary>Whether long lines wrap.</summary>
        public bool WordWrap { get { return _textBox.WordWrap; } set { _textBox.WordWrap = value; } }

        /// <summary>Length of the text.</summary>
        public int TextLength { get { return _textBox.TextLength; } }

        #endregion

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (_settingValue)
            {
                return;
            }
            _value = _textBox.Text;
            RaiseValueChanged();
        }
    }
}
