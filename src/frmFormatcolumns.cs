using System;
using System.Windows.Forms;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    /// <summary>
    /// Chooses the columns of the advanced item update grid: each column of the wizard's layout
    /// with a check for whether it is shown. OK stores the layout through the wizard.
    /// </summary>
    public class frmFormatcolumns : frmSimpleDialog
    {
        private readonly boAdvItemUpdateWzd _bo;
        private CheckedListBox lstColumns;

        public frmFormatcolumns(boAdvItemUpdateWzd bo)
        {
            _bo = bo;
            Text = "Format Columns";
            lstColumns = AddField(null, new CheckedListBox { Name = "lstColumns", CheckOnClick = true, IntegralHeight = false }, 300);
            foreach (boLayoutField l_Field in _bo.Layout.LayoutFields)
                lstColumns.Items.Add(l_Field.ColName, l_Field.Visible);
        }

        protected override bool Accept()
        {
            for (int i = 0; i < lstColumns.Items.Count; i++)
            {
                boLayoutField l_Field = _bo.Layout.LayoutFields.Search(Convert.ToString(lstColumns.Items[i]));
                if (l_Field != null)
                    l_Field.Visible = lstColumns.GetItemChecked(i);
            }
            _bo.SaveFormatLayoutFields(_bo.Layout.LayoutToXML());
            return true;
        }
    }
}
