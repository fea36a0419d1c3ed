// Stand-in for the grid and toolbar control suite, written for this program: the date editor, a
// DateTimePicker that can also be empty (Value null).
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A date picker whose Value is a DateTime, or null when empty.
    /// </summary>
    public class UltraDateTimeEditor : TextEditorControlBase
    {
        private readonly DateTimePicker _picker;
        private object _value;
        private bool _settingValue;
        private string _format;

        /// <summary>Creates the editor, holding today's date.</summary>
        public UltraDateTimeEditor()
        {
            _picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
            _picker.ValueChanged += Picker_ValueChanged;
            _picker.KeyDown += Picker_KeyDown;
            _picker.DropDown += Picker_DropDown;
            // Mono's drop-down calendar, kept in a field of the picker, is closed only by a click
            // outside it or a chosen date, and chooses nothing where the picker holds that date.
            MonthCalendar l_Calendar = typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(_picker) as MonthCalendar;
            if (l_Calendar != null)
            {
                l_Calendar.KeyDown += Calendar_KeyDown;
                l_Calendar.DateSelected += Calendar_DateSelected;
            }
            SetInnerControl(_picker);
            _value = DateTime.Today;
        }

        /// <summary>The date, or null when empty.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                object l_New = IsEmpty(value) ? null : (object)Convert.ToDateTime(value);
                if (l_New == null && !Nullable)
                {
                    l_New = DateTime.Today;
                }
                bool l_Changed = !Equals(l_New, _value);
                _value = l_New;
                ShowValue();
                if (l_Changed)
                {
                    RaiseValueChanged();
                }
            }
        }

        /// <summary>The date; today when empty.</summary>
        public DateTime DateTime
        {
            get { return _value == null ? DateTime.Today : (DateTime)_value; }
            set { Value = value; }
        }

        /// <summary>Format of the shown date (a .NET date format).</summary>
        public string FormatString
        {
            get { return _format; }
            set
            {
                _format = value;
                ShowValue();
            }
        }

        /// <inheritdoc/>
        protected override void OnReadOnlyChanged()
        {
            _picker.Enabled = !ReadOnly;
        }

        private void ShowValue()
        {
            _settingValue = true;
            try
            {
                if (_value == null)
                {
                    // The drop-down of an empty box opens on today.
                    _picker.Value = DateTime.Today;
                    _picker.Format = DateTimePickerFormat.Custom;
                    _picker.CustomFormat = " ";
                }
                else
                {
                    DateTime l_Date = (DateTime)_value;
                    if (l_Date < _picker.MinDate) l_Date = _picker.MinDate;
                    if (l_Date > _picker.MaxDate) l_Date = _picker.MaxDate;
                    _picker.Value = l_Date;
                    _picker.CustomFormat = _format;
                    _picker.Format = string.IsNullOrEmpty(_format) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
                }
            }
            finally
            {
                _settingValue = false;
            }
        }

        private void Picker_ValueChanged(object sender, EventArgs e)
        {
            if (_settingValue)
            {
                return;
            }
            _value = _picker.Value;
            ShowValue();
            RaiseValueChanged();
        }

        private void Picker_DropDown(object sender, EventArgs e)
        {
            // Mono's calendar gives a day a row of its font's Height and draws no text taller than
            // its row, where a font's line can take a pixel more: the nearest size whose line fits.
            Font l_Font = _picker.Font;
            while (TextRenderer.MeasureText("0", l_Font).Height > l_Font.Height)
            {
                l_Font = new Font(l_Font.FontFamily, l_Font.Size + 0.25f, l_Font.Style);
            }
            _picker.CalendarFont = l_Font;
        }

        private void Calendar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                typeof(DateTimePicker).GetMethod("HideMonthCalendar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_picker, null);
            }
        }

        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (_value == null)
            {
                Picker_ValueChanged(sender, e);
            }
        }

        private void Picker_KeyDown(object sender, KeyEventArgs e)
        {
            if (Nullable && !ReadOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = null;
                e.Handled = true;
            }
        }
    }
}
