using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Quantities of a matrix item (host ItemClass with its components) on an order, edited as a
    /// grid: one dimension down, one across and, for three dimensions, one as selector. Each cell
    /// is a component item; a quantity entered becomes (or changes, or removes) that item's order
    /// line.
    /// </summary>
    public class boMatrix : boBase
    {
        #region Constants

        /// <summary>Prefix of the quantity columns ("Q0", "Q1" ...).</summary>
        public const string QTY_PREFIX = "Q";
        private const string TBL_SEL = "Selector";
        private const string TBL_ROWS = "Matrix";
        private const string REL_ROWS = "SelectorRows";

        #endregion

        private readonly horMatrixLayout _layout = new horMatrixLayout();
        private horMatrix _matrix;
        private boOrder.borOrder _order;
        private int _mode;

        /// <summary>Creates an empty matrix editor.</summary>
        public boMatrix(BusinessRule brule) : base(brule) { }

        #region Properties

        /// <summary>The matrix being edited (null before Load).</summary>
        public horMatrix Matrix { get { return _matrix; } }

        /// <summary>How the dimensions are laid out.</summary>
        public horMatrixLayout Layout { get { return _layout; } }

        /// <summary>The table (or relation path) the grid binds to.</summary>
        public string DataMemeber { get { return _matrix != null && _matrix.Dimensions > 2 ? TBL_SEL : TBL_ROWS; } }

        #endregion

        #region Methods

        /// <summary>
        /// The quantity column index of a grid column key ("Q3" gives 3), -1 for other columns.
        /// </summary>
        public static int ColTextToNumber(object key)
        {
            string k = Convert.ToString(key);
            int n;
            if (k != null && k.StartsWith(QTY_PREFIX, StringComparison.Ordinal) && int.TryParse(k.Substring(QTY_PREFIX.Length), out n))
                return n;
            return -1;
        }

        /// <summary>The dimension shown at a position of the layout (0 rows, 1 columns, 2 selector).</summary>
        public horMatrixDimension Dimension(int position)
        {
            if (_matrix == null) return null;
            int d = _matrix.Dimensions <= 1 ? 0 : _layout.GetPos(_matrix.Dimensions, position);
            return d < _matrix.Dimensions ? _matrix.Dimension(d) : null;
        }

        /// <summary>
        /// Loads a matrix (item class) for the order of <paramref name="source"/>, with the
        /// quantities its lines already hold.
        /// </summary>
        public bool Load(biMatrixEdit source, int matrixId, int mode)
        {
            _order = source == null ? null : source.MatrixOrder;
            _mode = mode;
            using (SqlConnection cn = OpenConnection())
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT ID, ItemLookupCode, Description, ClassType, Dimensions, Title1, Title2, Title3 FROM ItemClass WHERE ID = @ID", P("@ID", matrixId));
                if (ds.Tables[0].Rows.Count == 0)
                    return false;
                DataRow r = ds.Tables[0].Rows[0];
                DataSet comp = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT C.ItemID, C.Detail1, C.Detail2, C.Detail3, I.ItemLookupCode, I.Description FROM ItemClassComponent C " +
                    "INNER JOIN Item I ON I.ID = C.ItemID WHERE C.ItemClassID = @ID ORDER BY C.ID", P("@ID", matrixId));
                _matrix = new horMatrix(r, comp.Tables[0]);
            }
            InitDataSource();
            return true;
        }

        /// <summary>
        /// Builds the grid tables for the current layout, with the quantities of the order's lines.
        /// </summary>
        public void InitDataSource()
        {
            DataSet ds = new DataSet("Matrix");
            if (_matrix == null) { _storage = ds; return; }
            int dims = _matrix.Dimensions;
            horMatrixDimension rowDim = Dimension(0);
            horMatrixDimension colDim = dims >= 2 ? Dimension(1) : null;
            horMatrixDimension selDim = dims >= 3 ? Dimension(2) : null;
            int cols = colDim == null ? 1 : colDim.Fields.Count;

            DataTable rows = ds.Tables.Add(TBL_ROWS);
            rows.Columns.Add("SelID", typeof(int));
            rows.Columns.Add("RowID", typeof(int));
            rows.Columns.Add("Detail", typeof(string));
            rows.Columns.Add("Quantity", typeof(double));
            for (int c = 0; c < cols; c++)
                rows.Columns.Add(QTY_PREFIX + c, typeof(double));

            int sels = selDim == null ? 1 : selDim.Fields.Count;
            if (selDim != null)
            {
                DataTable sel = ds.Tables.Add(TBL_SEL);
                sel.Columns.Add("SelID", typeof(int));
                sel.Columns.Add("Detail", typeof(string));
                for (int s = 0; s < sels; s++)
                    sel.Rows.Add(s, selDim.Fields[s]);
                ds.Relations.Add(REL_ROWS, sel.Columns["SelID"], rows.Columns["SelID"], false);
            }
            for (int s = 0; s < sels; s++)
            {
                for (int rw = 0; rw < rowDim.Fields.Count; rw++)
                {
                    DataRow n = rows.NewRow();
                    n["SelID"] = s;
                    n["RowID"] = rw;
                    n["Detail"] = rowDim.Fields[rw];
                    n["Quantity"] = 1d;
                    for (int c = 0; c < cols; c++)
                    {
                        horMatrixPointer mp = GetMatrixPointer(s, rw, c);
                        double q = 0;
                        if (mp != null && mp.Refs != null) q = Receiving ? mp.Refs.QtyToReceive : mp.Refs.Quantity;
                        n[QTY_PREFIX + c] = q;
                    }
                    rows.Rows.Add(n);
                }
            }
            ds.AcceptChanges();
            _storage = ds;
        }

        /// <summary>
        /// The component item at a cell (null when the matrix has none there); its Refs is the
        /// order line of the item, when there is one.
        /// </summary>
        public horMatrixPointer GetMatrixPointer(int selId, int rowId, int colIdx)
        {
            if (_matrix == null) return null;
            int[] detail = new int[3];
            int dims = _matrix.Dimensions;
            detail[_layout.GetPos(Math.Max(dims, 1), 0) % 3] = rowId;
            if (dims >= 2) detail[_layout.GetPos(dims, 1)] = colIdx;
            else if (colIdx != 0) return null;
            if (dims >= 3) detail[_layout.GetPos(dims, 2)] = selId;
            horMatrixComponent comp = _matrix.Find(detail[0], detail[1], detail[2]);
            if (comp == null) return null;
            boOrder.borOrderItemEntry line = _order == null ? null
                : _order.Items.FirstOrDefault(e => e.EntryID == comp.ItemID && e.IsItemEntry);
            return new horMatrixPointer(comp.ItemID, line);
        }

        /// <summary>
        /// Sets the quantity of a cell: the component's order line gets it (a new line is added,
        /// a line set to 0 that has nothing received is removed). Quantities below what was
        /// received are refused unless <paramref name="suppressWarnings"/>.
        /// </summary>
        public void UpdateMatrixQty(int selId, int rowId, int colIdx, double qty, bool suppressWarnings)
        {
            if (_order == null) throw new ValidationException(boText.MSG_NO_RECORD);
            if (qty < 0) throw new ValidationException(boText.MSG_NEGATIVE_QUANTITY);
            horMatrixPointer mp = GetMatrixPointer(selId, rowId, colIdx);
            if (mp == null || mp.ID == 0) return;
            boOrder.borOrderItemEntry line = mp.Refs;
            if (Receiving)
            {
                // On a delivery the cells are the quantities received now, of the order's lines.
                if (line == null && qty != 0) throw new ValidationException(boText.MSG_ITEM_NOT_ON_ORDER);
                if (line != null) line.SetQtyToReceive(qty);
            }
            else if (line != null)
            {
                if (qty < line.QtyReceived && !suppressWarnings)
                    throw new ValidationException(boText.MSG_LINE_RECEIVED);
                if (qty == 0 && line.QtyReceived == 0)
                {
                    if (_order.Items.Load(line.ID)) _order.Items.Delete(false);
                }
                else
                    line.SetQuantity(qty);
            }
            else if (qty != 0)
            {
                _order.Items.Init(0);
                boOrder.borOrderItemEntry n = _order.Items.Current;
                n.SetItemID(mp.ID, null, true, false, false);
                n.Row["MatrixID"] = _matrix.ID;
                n.SetQuantity(qty);
            }
            DataRow cell = _storage.Tables[TBL_ROWS].Rows.Cast<DataRow>()
                .FirstOrDefault(r => (int)r["SelID"] == selId && (int)r["RowID"] == rowId);
            if (cell != null) cell[QTY_PREFIX + colIdx] = qty;
        }

        /// <summary>Whether the order is open on its delivery card (the cells are quantities to receive).</summary>
        private bool Receiving
        {
            get { return _order != null && _order.BO.EditMode == boOrderEditMode.boOrderDelivery_Edit; }
        }

        /// <summary>Accepts the quantities (the order's totals are recalculated).</summary>
        public bool Save()
        {
            if (_order == null) return false;
            _order.CalcTotal();
            if (_storage != null) _storage.AcceptChanges();
            return true;
        }

        /// <summary>Drops the loaded matrix.</summary>
        public void Clear()
        {
            _matrix = null;
            _order = null;
            _storage = null;
        }

        #endregion
    }

    /// <summary>
    /// A matrix (host ItemClass) with its dimensions and components.
    /// </summary>
    public class horMatrix
    {
        private readonly List<horMatrixDimension> _dims = new List<horMatrixDimension>();
        private readonly List<horMatrixComponent> _components = new List<horMatrixComponent>();

        internal horMatrix(DataRow r, DataTable components)
        {
            ID = Convert.ToInt32(r["ID"]);
            ItemLookupCode = Convert.ToString(r["ItemLookupCode"]);
            Description = Convert.ToString(r["Description"]);
            ClassType = (ItemClassType)Convert.ToInt32(r["ClassType"]);
            Dimensions = Math.Max(1, Math.Min(3, r["Dimensions"] == DBNull.Value ? 1 : Convert.ToInt32(r["Dimensions"])));
            for (int d = 0; d < Dimensions; d++)
            {
                string col = "Detail" + (d + 1);
                List<object> fields = components.Rows.Cast<DataRow>().Select(c => c[col] == DBNull.Value ? "" : Convert.ToString(c[col]))
                    .Distinct().Cast<object>().ToList();
                _dims.Add(new horMatrixDimension(Convert.ToString(r["Title" + (d + 1)]), fields));
            }
            foreach (DataRow c in components.Rows)
            {
                int[] idx = new int[3];
                for (int d = 0; d < Dimensions; d++)
                    idx[d] = _dims[d].Fields.IndexOf(c["Detail" + (d + 1)] == DBNull.Value ? "" : Convert.ToString(c["Detail" + (d + 1)]));
                _components.Add(new horMatrixComponent(Convert.ToInt32(c["ItemID"]), idx));
            }
        }

        public int ID { get; private set; }
        public string ItemLookupCode { get; private set; }
        public string Description { get; private set; }
        public ItemClassType ClassType { get; private set; }
        /// <summary>Number of dimensions (1-3).</summary>
        public int Dimensions { get; private set; }
        /// <summary>A dimension by number (0-2).</summary>
        public horMatrixDimension Dimension(int index) { return _dims[index]; }

        internal horMatrixComponent Find(int d1, int d2, int d3)
        {
            return _components.FirstOrDefault(c => c.Detail[0] == d1 && (Dimensions < 2 || c.Detail[1] == d2) && (Dimensions < 3 || c.Detail[2] == d3));
        }
    }

    /// <summary>A dimension of a matrix: its title and field values.</summary>
    public class horMatrixDimension
    {
        internal horMatrixDimension(string title, List<object> fields)
        {
            Title = new horMatrixTitle(title);
            Fields = fields;
        }

        /// <summary>The dimension's title.</summary>
        public horMatrixTitle Title { get; private set; }
        /// <summary>The dimension's values (text).</summary>
        public List<object> Fields { get; private set; }
    }

    /// <summary>The title of a dimension.</summary>
    public class horMatrixTitle
    {
        internal horMatrixTitle(string title) { Title = title ?? string.Empty; }

        /// <summary>Title text.</summary>
        public string Title { get; private set; }
    }

    /// <summary>A component item of a matrix with its position in each dimension.</summary>
    internal class horMatrixComponent
    {
        internal horMatrixComponent(int itemId, int[] detail) { ItemID = itemId; Detail = detail; }

        internal int ItemID { get; private set; }
        internal int[] Detail { get; private set; }
    }

    /// <summary>
    /// A cell of the matrix grid: the component item and its order line (Refs, null when the
    /// order has none).
    /// </summary>
    public class horMatrixPointer
    {
        internal horMatrixPointer(int id, boOrder.borOrderItemEntry refs) { ID = id; Refs = refs; }

        /// <summary>Item ID of the component.</summary>
        public int ID { get; private set; }
        /// <summary>The order line of the component.</summary>
        public boOrder.borOrderItemEntry Refs { get; private set; }
    }

    /// <summary>
    /// Which dimension is shown down (0), across (1) and as selector (2), per number of
    /// dimensions; kept per user as text.
    /// </summary>
    public class horMatrixLayout
    {
        private int[] _two = { 0, 1 };
        private int[] _three = { 0, 1, 2 };

        /// <summary>Reads a layout saved by <see cref="ToString"/> ("0,1;0,1,2"); bad text keeps the default.</summary>
        public void Init(string text)
        {
            _two = new[] { 0, 1 };
            _three = new[] { 0, 1, 2 };
            if (string.IsNullOrEmpty(text)) return;
            string[] parts = text.Split(';');
            int[] a = Parse(parts[0], 2);
            if (a != null) _two = a;
            if (parts.Length > 1) { int[] b = Parse(parts[1], 3); if (b != null) _three = b; }
        }

        private static int[] Parse(string s, int n)
        {
            string[] p = s.Split(',');
            if (p.Length != n) return null;
            int[] r = new int[n];
            for (int i = 0; i < n; i++)
                if (!int.TryParse(p[i], out r[i]) || r[i] < 0 || r[i] >= n) return null;
            return r.Distinct().Count() == n ? r : null;
        }

        /// <summary>The dimension at a position for a matrix of <paramref name="dims"/> dimensions.</summary>
        public int GetPos(int dims, int position)
        {
            if (dims == 2) return position < 2 ? _two[position] : 0;
            if (dims == 3) return position < 3 ? _three[position] : 0;
            return 0;
        }

        /// <summary>
        /// Puts dimension <paramref name="value"/> at a position; the position that showed it gets
        /// the dimension the first one had. Returns that other position, -1 when nothing changed.
        /// </summary>
        public int SetPos(int dims, int position, int value)
        {
            int[] a = dims == 2 ? _two : dims == 3 ? _three : null;
            if (a == null || position < 0 || position >= a.Length || value < 0 || value >= a.Length || a[position] == value) return -1;
            int other = Array.IndexOf(a, value);
            a[other] = a[position];
            a[position] = value;
            return other;
        }

        /// <summary>The layout as text for <see cref="Init"/>.</summary>
        public override string ToString()
        {
            return string.Join(",", _two.Select(i => i.ToString()).ToArray()) + ";" + string.Join(",", _three.Select(i => i.ToString()).ToArray());
        }
    }
}
