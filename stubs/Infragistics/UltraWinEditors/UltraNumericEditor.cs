// Stand-in for the grid and toolbar control suite, written for this program: the numeric and
// currency editors, a TextBox that parses what is typed into a number of the editor's type and
// shows the number with the editor's format when it does not have the focus.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>The type of number a numeric editor holds.</summary>
    public enum NumericType { Integer, Decimal, Double }

    /// <summary>
    /// What a handler of ValidationError may ask: a beep, and keeping the focus in the editor.
    /// </summary>
    public class ValidationErrorEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public ValidationErrorEventArgs(string p_ErrorText)
        {
            ErrorText = p_ErrorText;
            Beep = true;
        }

        /// <summary>Why the value is refused.</summary>
        public string ErrorText { get; private set; }

        /// <summary>Whether to beep.</summary>
        public bool Beep { get; set; }

        /// <summary>Whether the focus stays in the editor.</summary>
        public bool RetainFocus { get; set; }
    }

    /// <summary>
    /// The common part of the numeric and currency editors.
    /// </summary>
    public class UltraNumericEditorBase : TextEditorControlBase
    {
        /// <summary>Handles ValidationError.</summary>
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        #region Fields

        private readonly TextBox _textBox;
        private NumericType _numericType = NumericType.Integer;
        private object _value;
        private string _formatString;
        private string _maskInput;
        private IFormatProvider _formatProvider;
        private bool _settingText;

        #endregion

        /// <summary>Raised when the typed value is outside MinValue..MaxValue.</summary>
        public event ValidationErrorEventHandler ValidationError;

        /// <summary>Creates the editor.</summary>
        public UltraNumericEditorBase()
        {
            _textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, TextAlign = HorizontalAlignment.Right };
            _textBox.TextChanged += TextBox_TextChanged;
            _textBox.Enter += (s, e) => ShowText();
            _textBox.Leave += (s, e) => ShowText();
            SetInnerControl(_textBox);
            Nullable = false;
            _value = ToType(0m);
            ShowText();
        }

        #region Properties

        /// <summary>The number type of Value.</summary>
        public NumericType NumericType
        {
            get { return _numericType; }
            set
            {
                _numericType = value;
                _value = IsEmpty(_value) ? _value : ToType(Convert.ToDecimal(_value, CultureInfo.InvariantCulture));
                ShowText();
            }
        }

        /// <summary>The value: a number of NumericType, or null when empty and Nullable.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                object l_New = Normalize(value);
                bool l_Changed = !Equals(l_New, _value);
                _value = l_New;
                ShowText();
                if (l_Changed)
                {
                    RaiseValueChanged();
                }
            }
        }

        /// <summary>Smallest value allowed (until set, the smallest decimal).</summary>
        public object MinValue { get; set; } = decimal.MinValue;

        /// <summary>Largest value allowed (until set, the largest decimal).</summary>
        public object MaxValue { get; set; } = decimal.MaxValue;

        /// <summary>Format of the shown number when the editor does not have the focus.</summary>
        public string FormatString { get { return _formatString; } set { _formatString = value; ShowText(); } }

        /// <summary>Culture or number format used to show and read numbers.</summary>
        public IFormatProvider FormatProvider { get { return _formatProvider; } set { _formatProvider = value; ShowText(); } }

        /// <summary>Input mask such as "-nnnnnn.nn": its digits after the point give the decimals shown.</summary>
        public string MaskInput { get { return _maskInput; } set { _maskInput = value; ShowText(); } }

        /// <summary>Which mask characters the text shows (kept).</summary>
        public MaskMode MaskDisplayMode { get; set; }

        /// <summary>Which mask characters are copied (kept).</summary>
        public MaskMode MaskClipMode { get; set; }

        /// <summary>Prompt character of the mask (kept).</summary>
        public char PromptChar { get; set; }

        /// <summary>Text shown when there is no value.</summary>
        public string NullText { get; set; }

        /// <summary>When the spin buttons show (kept).</summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        /// <summary>Step of the Up/Down keys.</summary>
        public object SpinIncrement { get; set; } = 1;

        /// <summary>Whether spinning past a limit wraps (kept).</summary>
        public bool SpinWrap { get; set; }

        /// <summary>Ink button (kept).</summary>
        public ShowInkButton ShowInkButton { get; set; }

        #endregion

        #region Conversions

        private IFormatProvider Provider { get { return FormatProvider ?? CultureInfo.CurrentCulture; } }

        /// <summary>The value as the editor's number type (or null when empty).</summary>
        private object Normalize(object p_Value)
        {
            if (IsEmpty(p_Value))
            {
                return Nullable ? null : ToType(0m);
            }
            decimal l_Number;
            if (p_Value is string)
            {
                if (!decimal.TryParse((string)p_Value, NumberStyles.Any, Provider, out l_Number))
                {
                    return Nullable ? null : ToType(0m);
                }
            }
            else
            {
                try
                {
                    l_Number = Convert.ToDecimal(p_Value, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    l_Number = p_Value is double && (double)p_Value < 0 ? decimal.MinValue : decimal.MaxValue;
                }
            }
            return ToType(l_Number);
        }

        private object ToType(decimal p_Number)
        {
            switch (_numericType)
            {
                case NumericType.Integer:
                    return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(p_Number)));
                case NumericType.Double:
                    return (double)p_Number;
                default:
                    return p_Number;
            }
        }

        /// <summary>Digits after the decimal point the mask allows.</summary>
        private int MaskDecimals
        {
            get
            {
                if (string.IsNullOrEmpty(_maskInput))
                {
                    return _numericType == NumericType.Integer ? 0 : 2;
                }
                int l_Point = _maskInput.IndexOf('.');
                if (l_Point < 0)
                {
                    return 0;
                }
                int l_Count = 0;
                for (int i = l_Point + 1; i < _maskInput.Length && (_maskInput[i] == 'n' || _maskInput[i] == '#' || _maskInput[i] == '9'); i++)
                {
                    l_Count++;
                }
                return l_Count;
            }
        }

        /// <summary>Shows the value: formatted without the focus, plain while editing.</summary>
        private void ShowText()
        {
            if (_textBox == null)
            {
                return;
            }
            string l_Text;
            if (IsEmpty(_value))
            {
                l_Text = _textBox.Focused ? string.Empty : (NullText ?? string.Empty);
            }
            else if (!_textBox.Focused && !string.IsNullOrEmpty(_formatString))
            {
                l_Text = ((IFormattable)_value).ToString(_formatString, Provider);
            }
            else
            {
                l_Text = Convert.ToDecimal(_value).ToString("F" + MaskDecimals, Provider);
            }
            _settingText = true;
            try
            {
                _textBox.Text = l_Text;
            }
            finally
            {
                _settingText = false;
            }
        }

        #endregion

        #region Editing

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (_settingText)
            {
                return;
            }
            decimal l_Number;
            object l_New;
            if (_textBox.Text.Trim().Length == 0)
            {
                l_New = Nullable ? null : ToType(0m);
            }
            else if (decimal.TryParse(_textBox.Text, NumberStyles.Any, Provider, out l_Number))
            {
                l_New = ToType(l_Number);
            }
            else
            {
                return;
            }
            if (!Equals(l_New, _value))
            {
                _value = l_New;
                RaiseValueChanged();
            }
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                decimal l_Step = Convert.ToDecimal(SpinIncrement ?? 1);
                decimal l_Current = IsEmpty(_value) ? 0m : Convert.ToDecimal(_value);
                Value = Clamp(l_Current + (e.KeyCode == Keys.Up ? l_Step : -l_Step));
                e.Handled = true;
            }
        }

        private decimal Clamp(decimal p_Number)
        {
            if (MinValue != null && p_Number < Convert.ToDecimal(MinValue))
            {
                return Convert.ToDecimal(MinValue);
            }
            if (MaxValue != null && p_Number > Convert.ToDecimal(MaxValue))
            {
                return Convert.ToDecimal(MaxValue);
            }
            return p_Number;
        }

        /// <summary>The editing part of the editor (this editor: IsInEditMode, IsValid).</summary>
        public UltraNumericEditorBase Editor { get { return this; } }

        /// <summary>True while the edit area has the focus.</summary>
        public bool IsInEditMode { get { return ContainsFocus; } }

        /// <summary>True when the value is inside MinValue..MaxValue.</summary>
        public bool IsValid
        {
            get { return IsEmpty(_value) || Clamp(Convert.ToDecimal(_value)) == Convert.ToDecimal(_value); }
        }

        /// <inheritdoc/>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!IsValid)
            {
                ValidationErrorEventArgs l_Args = new ValidationErrorEventArgs("The value is out of range.");
                ValidationError?.Invoke(this, l_Args);
                if (l_Args.Beep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                if (l_Args.RetainFocus)
                {
                    e.Cancel = true;
                }
                else
                {
                    Value = Clamp(Convert.ToDecimal(_value));
                }
            }
            base.OnValidating(e);
        }

        #endregion
    }

    /// <summary>
    /// A numeric editor holding an int, double or decimal.
    /// </summary>
    public class UltraNumericEditor : UltraNumericEditorBase
    {
    }

    /// <summary>
    /// A currency editor holding a decimal.
    /// </summary>
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        /// <summary>Creates the editor.</summary>
        public UltraCurrencyEditor()
        {
            NumericType = NumericType.Decimal;
            FormatString = "C";
        }

        /// <summary>The value as a decimal.</summary>
        public new decimal Value
        {
            get { return IsEmpty(base.Value) ? 0m : Convert.ToDecimal(base.Value); }
            set { base.Value = value; }
        }
    }
}
