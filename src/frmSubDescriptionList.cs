using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// Offers the values the items already have in one of their sub-descriptions, for the
    /// advanced item update: OK leaves the chosen one in <see cref="SelectedDescription"/>.
    /// </summary>
    public class frmSubDescriptionList : frmSimpleDialog
    {
        private readonly string _column;
        private ListBox lstValues;

        /// <summary>A list of the values of the item column <paramref name="columnKey"/> (SubDescription1, 2 or 3).</summary>
        public frmSubDescriptionList(string columnKey)
        {
            // Only the three sub-description columns are offered; the key is put into the query.
            _column = columnKey == "SubDescription2" || columnKey == "SubDescription3" ? columnKey : "SubDescription1";
            Text = "Sub Description";
            lstValues = AddField(null, new ListBox { Name = "lstValues", IntegralHeight = false }, 220);
            lstValues.DoubleClick += (s, e) => cmdOK.PerformClick();
        }

        /// <summary>The value chosen.</summary>
        public string SelectedDescription
        {
            get { return lstValues.SelectedItem == null ? string.Empty : Convert.ToString(lstValues.SelectedItem); }
        }

        /// <summary>Reads the values over <paramref name="connection"/>.</summary>
        public void InitForm(SqlConnection connection)
        {
            DataSet l_Ds = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                "SELECT DISTINCT [" + _column + "] FROM Item WHERE [" + _column + "] <> @Blank ORDER BY [" + _column + "]",
                new SqlParameter("@Blank", string.Empty));
            lstValues.Items.Clear();
            foreach (DataRow l_Row in l_Ds.Tables[0].Rows)
                lstValues.Items.Add(Convert.ToString(l_Row[0]));
        }

        protected override bool Accept()
        {
            return lstValues.SelectedItem != null;
        }
    }
}
