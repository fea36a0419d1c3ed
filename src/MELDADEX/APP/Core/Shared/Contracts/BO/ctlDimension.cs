using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.APP.Core.Shared.Contracts.BO
{
    /// <summary>
    /// Editor of one dimension of a matrix item: its name and its values (code and text), with
    /// buttons to add a value and to clear the dimension.
    /// </summary>
    public class ctlDimension : UserControl
    {
        #region Constants
        private const string COL_CODE = "Code";
        private const string COL_ATTRIBUTE = "Attribute";
        #endregion

        #region Fields
        private readonly TextBox _name;
        private readonly UltraGrid _grid;
        private readonly Button _add;
        private readonly Button _clear;
        private readonly DataTable _values;
        private borDimension _loaded;
        private bool _loading;
        #endregion

        #region Events
        /// <summary>Raised when a value is added or the dimension's name is set.</summary>
        public event Action DimensionAdded;

        /// <summary>Raised when the dimension is cleared.</summary>
        public event Action DimensionDeleted;
        #endregion

        #region Constructors
        /// <summary>
        /// An empty dimension.
        /// </summary>
        public ctlDimension()
        {
            _values = new DataTable("Dimension");
            _values.Columns.Add(COL_CODE, typeof(string));
            _values.Columns.Add(COL_ATTRIBUTE, typeof(string));

            Label l_Label = new Label { Text = AppResource.LBL_DIMENSION, Dock = DockStyle.Left, Width = 80, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            _name = new TextBox { Dock = DockStyle.Fill };
            _add = new Button { Text = "Add", Dock = DockStyle.Right, Width = 60 };
            _clear = new Button { Text = "Clear", Dock = DockStyle.Right, Width = 60 };
            Panel l_Top = new Panel { Dock = DockStyle.Top, Height = 26 };
            l_Top.Controls.Add(_name);
            l_Top.Controls.Add(l_Label);
            l_Top.Controls.Add(_add);
            l_Top.Controls.Add(_clear);
            _grid = new UltraGrid { Dock = DockStyle.Fill };
            Controls.Add(_grid);
            Controls.Add(l_Top);
            _grid.DataSource = _values;

            DimensionChanged = true;
            _name.TextChanged += delegate { MarkChanged(); if (!_loading) Raise(DimensionAdded); };
            _values.RowChanged += delegate { MarkChanged(); };
            _values.RowDeleted += delegate { MarkChanged(); };
            _add.Click += Add_Click;
            _clear.Click += Clear_Click;
        }
        #endregion

        #region Properties
        /// <summary>The grid of the dimension's values (columns Code and Attribute).</summary>
        public UltraGrid Grid
        {
            get { return _grid; }
        }

        /// <summary>Which dimension of the matrix this is.</summary>
        public enumDimensionCount DimensionCount { get; set; }

        /// <summary>Name of the dimension (size, colour ...).</summary>
        public string DimensionName
        {
            get { return _name.Text.Trim(); }
        }

        /// <summary>Whether the name or the values changed since they were loaded.</summary>
        public bool DimensionChanged { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Shows <paramref name="dimension"/>: its name and the values not removed.
        /// </summary>
        public void SetDetails(borDimension dimension)
        {
            _loading = true;
            try
            {
                _loaded = dimension;
                _values.Rows.Clear();
                _name.Text = dimension != null ? dimension.Description : string.Empty;
                if (dimension != null)
                {
                    DimensionCount = dimension.DimensionCount;
                    foreach (DimensionAttribute l_Attr in dimension.DimensionAttributes)
                        if (l_Attr.Deleted == 0) _values.Rows.Add(l_Attr.Code, l_Attr.Attribute);
                }
                _values.AcceptChanges();
                DimensionChanged = true;
            }
            finally
            {
                _loading = false;
            }
        }

        /// <summary>
        /// The dimension as edited (an unused one has no name and no values; the card sets its
        /// count and counts its values). Values of the loaded dimension that were taken out come
        /// back marked as removed.
        /// </summary>
        public borDimension GetDetails()
        {
            List<DimensionAttribute> l_Values = ReadValues();

            borDimension l_Dimension = new borDimension();
            if (_loaded != null) l_Dimension.Key = _loaded.Key;
            l_Dimension.Description = DimensionName;
            l_Dimension.DimensionCount = DimensionCount;
            l_Dimension.DimensionAttributes.AddRange(l_Values);
            if (_loaded != null)
            {
                foreach (DimensionAttribute l_Old in _loaded.DimensionAttributes)
                {
                    if (l_Old.Deleted != 0 || l_Values.Exists(v => string.Equals(v.Code, l_Old.Code, StringComparison.OrdinalIgnoreCase))) continue;
                    l_Dimension.DimensionAttributes.Add(new DimensionAttribute { Code = l_Old.Code, Attribute = l_Old.Attribute, Deleted = 1 });
                }
            }
            return l_Dimension;
        }

        /// <summary>
        /// Whether the dimension has a name and at least one value, every value with a code and
        /// no code twice.
        /// </summary>
        public bool IsSetAndValid(enumDimensionCount count)
        {
            List<DimensionAttribute> l_Values = ReadValues();
            return DimensionName.Length > 0 && l_Values.Count > 0 && FindProblem(l_Values) == null;
        }

        /// <summary>
        /// Checks the dimension before its variants are made: an unused dimension passes (the
        /// first one must be used); a used one needs a name, values with codes and unique codes.
        /// Shows what is wrong.
        /// </summary>
        public bool ValidateDimension(enumDimensionCount count)
        {
            List<DimensionAttribute> l_Values = ReadValues();
            string l_Problem;
            if (DimensionName.Length == 0 && l_Values.Count == 0)
                l_Problem = count == enumDimensionCount.One ? AppResource.VAL_ITEMONEDIMENSION : null;
            else if (DimensionName.Length == 0)
                l_Problem = AppResource.LBL_DIMENSION + ": a name is required.";
            else if (l_Values.Count == 0)
                l_Problem = DimensionName + ": at least one value is required.";
            else
                l_Problem = FindProblem(l_Values);

            if (l_Problem == null) return true;
            Dialog.HandleValidation(l_Problem);
            _grid.Focus();
            return false;
        }

        /// <summary>
        /// Whether every value has a code; shows which dimension lacks one.
        /// </summary>
        public bool CheckCodeEmpty()
        {
            foreach (DimensionAttribute l_Value in ReadValues())
            {
                if (l_Value.Code.Length == 0)
                {
                    Dialog.HandleValidation(string.Format("{0}: every value needs a code.", DimensionName.Length > 0 ? DimensionName : AppResource.LBL_DIMENSION));
                    _grid.Focus();
                    return false;
                }
            }
            return true;
        }

        private List<DimensionAttribute> ReadValues()
        {
            List<DimensionAttribute> l_Values = new List<DimensionAttribute>();
            foreach (DataRow l_Row in _values.Rows)
            {
                if (l_Row.RowState == DataRowState.Deleted) continue;
                string l_Code = Convert.ToString(l_Row[COL_CODE]).Trim();
                string l_Text = Convert.ToString(l_Row[COL_ATTRIBUTE]).Trim();
                if (l_Code.Length == 0 && l_Text.Length == 0) continue;
                l_Values.Add(new DimensionAttribute { Code = l_Code, Attribute = l_Text });
            }
            return l_Values;
        }

        private static string FindProblem(List<DimensionAttribute> values)
        {
            HashSet<string> l_Codes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DimensionAttribute l_Value in values)
            {
                if (l_Value.Code.Length == 0) return "Every value needs a code.";
                if (!l_Codes.Add(l_Value.Code)) return AppResource.VAL_DIMENSIONUNIQUE;
            }
            return null;
        }

        private void MarkChanged()
        {
            if (!_loading) DimensionChanged = true;
        }

        private static void Raise(Action handler)
        {
            if (handler != null) handler();
        }

        private void Add_Click(object sender, EventArgs e)
        {
            _values.Rows.Add(string.Empty, string.Empty);
            Raise(DimensionAdded);
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            _loading = true;
            try
            {
                _values.Rows.Clear();
                _name.Text = string.Empty;
            }
            finally
            {
                _loading = false;
            }
            DimensionChanged = true;
            Raise(DimensionDeleted);
        }
        #endregion
    }
}
