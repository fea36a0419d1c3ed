// Stand-in for the grid and toolbar control suite, written for this program: the masked editor,
// a TextBox whose value is read as the type its EditAs names (a number, or the text).
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>
    /// A text box whose Value is the typed text read as EditAs says; DBNull when empty.
    /// </summary>
    public class UltraMaskedEdit : TextEditorControlBase
    {
        private readonly TextBox _textBox;
        private EditAsType _editAs = EditAsType.UseSpecifiedMask;
        private bool _settingText;

        /// <summary>Creates the editor.</summary>
        public UltraMaskedEdit()
        {
            _textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            _textBox.TextChanged += (s, e) => { if (!_settingText) RaiseValueChanged(); };
            SetInnerControl(_textBox);
        }

        /// <summary>The type the text is read as.</summary>
        public EditAsType EditAs
        {
            get { return _editAs; }
            set
            {
                _editAs = value;
                _textBox.TextAlign = IsNumeric ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        /// <summary>Input mask such as "-nnnnnn.nn" (its decimals are used to show numbers).</summary>
        public string InputMask { get; set; }

        /// <summary>Culture used to read and show numbers.</summary>
        public CultureInfo CultureInfo { get; set; }

        /// <summary>Height when not sized by the font (kept).</summary>
        public int NonAutoSizeHeight { get; set; }

        /// <summary>The value: a number for numeric EditAs types, else the text; DBNull when empty.</summary>
        public object Value
        {
            get
            {
                string l_Text = _textBox.Text.Trim();
                if (l_Text.Length == 0)
                {
                    return DBNull.Value;
                }
                if (!IsNumeric)
                {
                    return _textBox.Text;
                }
                decimal l_Number;
                if (!decimal.TryParse(l_Text, NumberStyles.Any, Culture, out l_Number))
                {
                    return DBNull.Value;
                }
                if (_editAs == EditAsType.PositiveNumber)
                {
                    l_Number = Math.Abs(l_Number);
                }
                return _editAs == EditAsType.Double ? (object)(double)l_Number : l_Number;
            }
            set
            {
                _settingText = true;
                try
                {
                    if (IsEmpty(value))
                    {
                        _textBox.Text = string.Empty;
                    }
                    else if (IsNumeric && !(value is string))
                    {
                        _textBox.Text = Convert.ToDecimal(value).ToString("F" + Decimals, Culture);
                    }
                    else
                    {
                        _textBox.Text = Convert.ToString(value, Culture);
                    }
                }
                finally
                {
                    _settingText = false;
                }
                RaiseValueChanged();
            }
        }

        private CultureInfo Culture { get { return CultureInfo ?? CultureInfo.CurrentCulture; } }

        private bool IsNumeric
        {
            get { return _editAs != EditAsType.String && _editAs != EditAsType.UseSpecifiedMask && _editAs != EditAsType.Date && _editAs != EditAsType.Time; }
        }

        private int Decimals
        {
            get
            {
                string l_Mask = InputMask ?? string.Empty;
                // A numeric mask like "{double:9.2}": integer and fraction digits.
                System.Text.RegularExpressions.Match l_Numeric = System.Text.RegularExpressions.Regex.Match(l_Mask, @"^\{\w+:-?\d+\.(\d+)\}$");
                if (l_Numeric.Success)
                {
                    return int.Parse(l_Numeric.Groups[1].Value, CultureInfo.InvariantCulture);
                }
                int l_Point = l_Mask.IndexOf('.');
                if (l_Point < 0)
                {
                    return _editAs == EditAsType.Double || _editAs == EditAsType.Currency || _editAs == EditAsType.CurrencyPositiveWithNegative ? 2 : 0;
                }
                int l_Count = 0;
                for (int i = l_Point + 1; i < l_Mask.Length && (l_Mask[i] == 'n' || l_Mask[i] == '#' || l_Mask[i] == '9'); i++)
                {
                    l_Count++;
                }
                return l_Count;
            }
        }
    }
}
