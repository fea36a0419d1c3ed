using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Chooses the extra columns of the component grid of the matrix card that opens it: each
    /// column the matrix offers, checked when shown. OK puts the checked ones into the matrix's
    /// shown columns (the card then shows them) and takes the others out.
    /// </summary>
    public class frmAddColumns : frmSimpleDialog
    {
        private readonly ArrayList _shown;
        private CheckedListBox lstColumns;

        public frmAddColumns()
        {
            Text = "Choose Columns";
            lstColumns = AddField(null, new CheckedListBox { Name = "lstColumns", CheckOnClick = true, IntegralHeight = false }, 200);
            // The matrix card that opens it: the active one, else the last one shown.
            frmCreateMatrixItem l_Card = Form.ActiveForm as frmCreateMatrixItem
                ?? Application.OpenForms.OfType<frmCreateMatrixItem>().LastOrDefault(f => f.Visible);
            if (l_Card == null)
                return;
            _shown = l_Card.CBO.ShowFields;
            foreach (object l_Field in l_Card.CBO.AvailableFields)
            {
                string l_Name = ColumnName(l_Field);
                lstColumns.Items.Add(l_Name, _shown.Contains(l_Name));
            }
        }

        /// <summary>The column an offered field names (a row of the field list or its name).</summary>
        private static string ColumnName(object field)
        {
            DataRow l_Row = field as DataRow;
            return l_Row != null ? Convert.ToString(l_Row["Description"]) : Convert.ToString(field);
        }

        protected override bool Accept()
        {
            if (_shown == null)
                return false;
            for (int i = 0; i < lstColumns.Items.Count; i++)
            {
                string l_Name = Convert.ToString(lstColumns.Items[i]);
                bool l_Checked = lstColumns.GetItemChecked(i);
                if (l_Checked && !_shown.Contains(l_Name))
                    _shown.Add(l_Name);
                else if (!l_Checked)
                    _shown.Remove(l_Name);
            }
            return true;
        }
    }
}
