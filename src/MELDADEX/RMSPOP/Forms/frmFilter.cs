using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The filter dialog of the lists: the advanced filter (<see cref="RrAdvFilter"/>) on the
    /// list's columns; OK hands the conditions back in <see cref="Filters"/>.
    /// </summary>
    public class frmFilter : Form
    {
        #region Fields
        private readonly RrAdvFilter ctlFilter;
        private readonly Button cmdOK;
        private readonly Button cmdCancel;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the dialog.
        /// </summary>
        public frmFilter()
        {
            Text = AppResource.LBL_FILTER;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(476, 290);
            ctlFilter = new RrAdvFilter { Location = new Point(10, 10) };
            cmdOK = new Button { Text = AppResource.CMD_OK, Location = new Point(310, 258), Width = 75, DialogResult = DialogResult.OK };
            cmdCancel = new Button { Text = AppResource.CMD_CANCEL, Location = new Point(391, 258), Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { ctlFilter, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }
        #endregion

        #region Properties
        /// <summary>The conditions the user set.</summary>
        public rrFilterConditions Filters
        {
            get { return ctlFilter.Filters; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Prepares the dialog on the columns of <paramref name="table"/> with the conditions of
        /// <paramref name="filters"/>; <paramref name="column"/> is chosen first. False when the
        /// table has no column to filter on.
        /// </summary>
        public bool Init(rrFilterConditions filters, rrTable table, string column)
        {
            return ctlFilter.SetFilter(filters, table, column);
        }

        /// <summary>
        /// Same as <see cref="Init(rrFilterConditions, rrTable, string)"/>, table first.
        /// </summary>
        public bool Init(rrTable table, rrFilterConditions filters, string column)
        {
            return Init(filters, table, column);
        }
        #endregion
    }
}
