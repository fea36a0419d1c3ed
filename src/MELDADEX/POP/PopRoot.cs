using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Common.Utils;

namespace MELDADEX.POP
{
    /// <summary>Values the item forms share while the program runs.</summary>
    public class borGlobalVariables
    {
    }

    /// <summary>A line of the item-creation defaults (store configuration).</summary>
    public static class ControlLine
    {
        /// <summary>What a default line accepts.</summary>
        public enum EnumOnt
        {
            strings = 0,
            decimals = 1,
            chars = 2,
            pA = 3
        }
    }

    /// <summary>
    /// Picks a saved filter of the advanced item update wizard (table POP_ItemUpdateFilter).
    /// </summary>
    public class frmLoadFilter : Form
    {
        private readonly BusinessRule _brule;
        private readonly ListBox _list = new ListBox();
        private DataTable _filters;

        /// <summary>Lists the saved filters; the given one is preselected.</summary>
        public frmLoadFilter(BusinessRule brule, int selectedId)
        {
            _brule = brule;
            Text = "Load Filter";
            _list.Dock = DockStyle.Fill;
            _list.DoubleClick += (s, e) => { if (_list.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button cancel = new Button { Text = MELDADEX.APP.Resources.AppResource.BTN_CANCEL, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = MELDADEX.APP.Resources.AppResource.BTN_OK };
            ok.Click += (s, e) => { if (_list.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_list);
            Controls.Add(buttons);
            Reload();
            for (int i = 0; i < _filters.Rows.Count; i++)
                if (Convert.ToInt32(_filters.Rows[i]["ID"]) == selectedId) _list.SelectedIndex = i;
        }

        private void Reload()
        {
            using (SqlConnection cn = new SqlConnection(_brule.Session.ConnectionString))
            {
                cn.Open();
                _filters = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Name FROM POP_ItemUpdateFilter ORDER BY Name").Tables[0];
            }
            _list.DisplayMember = "Name";
            _list.DataSource = _filters;
        }

        /// <summary>Number of saved filters.</summary>
        public int GetFilterCount { get { Reload(); return _filters.Rows.Count; } }

        /// <summary>ID of the chosen filter (0: none).</summary>
        public int FilterID { get { DataRowView r = _list.SelectedItem as DataRowView; return r == null ? 0 : Convert.ToInt32(r["ID"]); } }

        /// <summary>Name of the chosen filter.</summary>
        public string FilterName { get { DataRowView r = _list.SelectedItem as DataRowView; return r == null ? string.Empty : Convert.ToString(r["Name"]); } }
    }

    /// <summary>
    /// Reads an item's ordering guidance, order and sales history and key figures (GMROI) from
    /// the store database in the background, and fills its tables with them part by part.
    /// </summary>
    public class GMROIViewer
    {
        /// <summary>Raised when a load starts.</summary>
        public event EventHandler<workerArgs> onWorkerStarted;
        /// <summary>Raised when a load is done.</summary>
        public event EventHandler<workerArgs> onCompleted;

        /// <summary>The parts of All (and ALLKPI): the four tables and the sales periods.</summary>
        private static readonly GMROIViewOption[] ALL_PARTS = { GMROIViewOption.Ordering, GMROIViewOption.OrderHistory, GMROIViewOption.SalesHistory,
            GMROIViewOption.KPI, GMROIViewOption.Last4Weeks, GMROIViewOption.Last4WeeksTY, GMROIViewOption.Last8WeeksTY, GMROIViewOption.Last12WeeksTY,
            GMROIViewOption.Last52WeeksTY };

        /// <summary>The tables the parts fill in place: the order history first (a grid bound to the set shows it).</summary>
        private readonly DataSet _figures = new DataSet();

        /// <summary>
        /// Empty tables of the shapes GMROI gives (field name, caption and value, the ID in the
        /// ordering guidance alone; the orders by their columns).
        /// </summary>
        public GMROIViewer()
        {
            _figures.Tables.Add("OrderHistory");
            foreach (DataTable l_Table in new[] { GMROI.OrderingGuidance, GMROI.SalesHistory, GMROI.KPIFields })
                _figures.Tables.Add(l_Table.Clone());
            SalesHistory.Columns.Remove("ID");
            KPIData.Columns.Remove("ID");
        }

        public DataTable OrderingGuidance { get { return _figures.Tables["OrderingGuidance"]; } }
        public DataTable OrderHistory { get { return _figures.Tables["OrderHistory"]; } }
        public DataTable SalesHistory { get { return _figures.Tables["SalesHistory"]; } }
        public DataTable KPIData { get { return _figures.Tables["KPIFields"]; } }

        /// <summary>Loads the parts of an item's figures the option names.</summary>
        public Task LoadGMROIAsync(int itemId, short taxSystem, GMROIViewOption option)
        {
            return LoadGMROIAsync(itemId, taxSystem, option, 0);
        }

        /// <summary>
        /// Loads the figures of the item anew (GMROI) and reports each part the option names
        /// (supplier for the ordering guidance): its table is filled and onCompleted raised after
        /// the returned task ends, as the caller's messages come.
        /// </summary>
        public async Task LoadGMROIAsync(int itemId, short taxSystem, GMROIViewOption option, int supplierId)
        {
            GMROIViewOption[] l_Parts = option == GMROIViewOption.All || option == GMROIViewOption.ALLKPI ? ALL_PARTS : new[] { option };
            foreach (GMROIViewOption l_Part in l_Parts)
                onWorkerStarted?.Invoke(this, new workerArgs(l_Part));
            SynchronizationContext l_Context = SynchronizationContext.Current;
            object l_Session = MELDADEX.POP.BO.BusinessRule.Current.Session;
            DataSet l_Loaded = null;
            Exception l_Error = null;
            try
            {
                l_Loaded = await Task.Run(() =>
                {
                    GMROI.ClearCache();
                    GMROI.LoadGMROI(l_Session, itemId);
                    DataSet l_Set = new DataSet();
                    foreach (DataTable l_Table in new[] { GMROI.OrderingGuidance, GMROI.SalesHistory, GMROI.KPIFields, GMROI.OrderHistory })
                        l_Set.Tables.Add(l_Table.Copy());
                    return l_Set;
                });
            }
            catch (Exception ex)
            {
                l_Error = ex;
            }
            foreach (GMROIViewOption l_Part in l_Parts)
                l_Context.Post(o => Complete(l_Part, l_Loaded, l_Part == l_Parts[0] ? l_Error : null), null);
        }

        private void Complete(GMROIViewOption part, DataSet loaded, Exception error)
        {
            string l_Name = part == GMROIViewOption.Ordering ? "OrderingGuidance" : part == GMROIViewOption.KPI ? "KPIFields"
                : part == GMROIViewOption.OrderHistory || part == GMROIViewOption.SalesHistory ? part.ToString() : null;
            if (loaded != null && l_Name != null)
            {
                _figures.Tables[l_Name].Clear();
                _figures.Tables[l_Name].Merge(loaded.Tables[l_Name], false, l_Name == "OrderHistory" ? MissingSchemaAction.Add : MissingSchemaAction.Ignore);
            }
            onCompleted?.Invoke(this, new workerArgs(part) { Result = _figures, Error = error });
        }
    }
}
