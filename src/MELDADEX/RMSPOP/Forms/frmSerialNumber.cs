using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.SR.BO;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Takes the serial numbers of new units of an item, one unit a line; an item with two or
    /// three serial numbers a unit takes them on one line separated by commas. OK hands them to
    /// <see cref="Ok_Clicked"/>.
    /// </summary>
    public class frmSerialNumber : frmSimpleDialog
    {
        /// <summary>Receives the serial numbers entered.</summary>
        public delegate void OkClicked(SerialNumbers serialNumbers);

        /// <summary>Raised by OK with the serial numbers entered.</summary>
        public event OkClicked Ok_Clicked;

        private const string MSG_SERIAL_COUNT = "Line {0}: enter {1} serial numbers separated by commas.";

        private readonly int _perUnit;
        private TextBox txtSerials;

        public frmSerialNumber(enumSerialNumberCount count)
        {
            // One, two or three serial numbers a unit; "multiple" items take one a line.
            _perUnit = count == enumSerialNumberCount.Two ? 2 : count == enumSerialNumberCount.Three ? 3 : 1;
            Text = AppResource.LBL_SERIAL_NUMBER;
            txtSerials = AddField(null, new TextBox { Name = "txtSerials", Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true }, 160);
        }

        protected override bool Accept()
        {
            SerialNumbers l_Serials = new SerialNumbers();
            string[] l_Lines = txtSerials.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 0; i < l_Lines.Length; i++)
            {
                if (l_Lines[i].Trim().Length == 0) continue;
                string[] l_Parts = _perUnit == 1 ? new[] { l_Lines[i] } : l_Lines[i].Split(',');
                if (l_Parts.Length != _perUnit)
                {
                    GlobalRMS.HandleValidation(string.Format(MSG_SERIAL_COUNT, i + 1, _perUnit));
                    txtSerials.Focus();
                    return false;
                }
                l_Serials.Add(new ItemSerial
                {
                    SerialNumber = l_Parts[0].Trim(),
                    SerialNumber2 = _perUnit > 1 ? l_Parts[1].Trim() : string.Empty,
                    SerialNumber3 = _perUnit > 2 ? l_Parts[2].Trim() : string.Empty
                });
            }
            if (Ok_Clicked != null)
                Ok_Clicked(l_Serials);
            return true;
        }
    }
}
