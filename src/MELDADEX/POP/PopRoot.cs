using System;
using System.Data;
using System.Data.SqlClient;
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
            using (SqlConnection cn = new SqlConnection(((SessionRMS)_brule.Session).ConnectionString))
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
    /// the store database in the background.
    /// </summary>
    public class GMROIViewer
    {
        /// <summary>Raised when a load starts.</summary>
        public event EventHandler<workerArgs> onWorkerStarted;
        /// <summary>Raised when a load is done.</summary>
        public event EventHandler<workerArgs> onCompleted;

        public DataTable OrderingGuidance { get; private set; } = new DataTable();
        public DataTable OrderHistory { get; private set; } = new DataTable();
        public DataTable SalesHistory { get; private set; } = new DataTable();
        public DataTable KPIData { get; private set; } = new DataTable();

        /// <summary>Loads the parts of an item's figures the option names.</summary>
        public Task LoadGMROIAsync(int itemId, short taxSystem, GMROIViewOption option)
        {
            return LoadGMROIAsync(itemId, taxSystem, option, 0);
        }

        /// <summary>Loads the parts of an item's figures the option names (supplier for the ordering guidance).</summary>
        public async Task LoadGMROIAsync(int itemId, short taxSystem, GMROIViewOption option, int supplierId)
        {
            workerArgs a = new workerArgs(option);
            onWorkerStarted?.Invoke(this, a);
            string cs = ((SessionRMS)MELDADEX.POP.BO.BusinessRule.Current.Session).ConnectionString;
            try
            {
                await Task.Run(() =>
                {
                    using (SqlConnection cn = new SqlConnection(cs))
                    {
                        cn.Open();
                        OrderHistory = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT O.Number, O.OrderDate, O.Status, E.Quantity, E.QtyReceived, E.UnitCost FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID " +
                            "WHERE E.EntryID = @I AND E.EntryType = 0 ORDER BY O.OrderDate DESC", new SqlParameter("@I", itemId)).Tables[0];
                        SalesHistory = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT T.Time, E.Quantity, E.Price FROM TransactionEntry E INNER JOIN [Transaction] T ON T.TransactionNumber = E.TransactionNumber " +
                            "WHERE E.ItemID = @I ORDER BY T.Time DESC", new SqlParameter("@I", itemId)).Tables[0];
                        OrderingGuidance = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT Quantity, QuantityCommitted, ReorderPoint, RestockLevel, CASE WHEN RestockLevel > Quantity THEN RestockLevel - Quantity ELSE 0 END AS QtyToOrder " +
                            "FROM Item WHERE ID = @I", new SqlParameter("@I", itemId)).Tables[0];
                        KPIData = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT Cost, Price, Quantity, Quantity * Cost AS InventoryValue FROM Item WHERE ID = @I", new SqlParameter("@I", itemId)).Tables[0];
                    }
                });
            }
            catch (Exception ex)
            {
                a.Error = ex;
            }
            onCompleted?.Invoke(this, a);
        }
    }
}
