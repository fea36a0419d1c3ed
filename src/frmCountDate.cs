using System;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Asks the date and time a physical inventory count was taken. OK hands them to the open
    /// count form (frmPhysicalInventoryCount.AssignCountDateAndTime), in the formats the count
    /// form writes into its grid.
    /// </summary>
    public class frmCountDate : frmSimpleDialog
    {
        private DateTimePicker dtpDate;
        private DateTimePicker dtpTime;

        public frmCountDate()
        {
            Text = "Count Date";
            dtpDate = AddField("Date", new DateTimePicker { Name = "dtpDate", Format = DateTimePickerFormat.Short });
            dtpTime = AddField("Time", new DateTimePicker { Name = "dtpTime", Format = DateTimePickerFormat.Time, ShowUpDown = true });
        }

        protected override bool Accept()
        {
            foreach (Form l_Form in Application.OpenForms)
            {
                frmPhysicalInventoryCount l_Count = l_Form as frmPhysicalInventoryCount;
                if (l_Count != null)
                {
                    l_Count.AssignCountDateAndTime(dtpDate.Value.ToString("MM/dd/yyyy"), dtpTime.Value.ToString("HH:mm:ss"));
                    return true;
                }
            }
            return false;
        }
    }
}
