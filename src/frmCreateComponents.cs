using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Creates the components of a matrix: one for each combination of the attributes checked in
    /// its dimensions, coded as the matrix's lookup code followed by the attribute codes and
    /// described as the matrix's description followed by the attributes. Components the matrix
    /// already has for a combination are kept (one removed is taken back). OK hands the whole list
    /// to <see cref="OkClicked"/>.
    /// </summary>
    public class frmCreateComponents : frmSimpleDialog
    {
        /// <summary>Receives the matrix's components after the creation.</summary>
        public delegate void OkClickedHandler(ClassComponents ClassComponents);

        /// <summary>Raised by OK with the components.</summary>
        public event OkClickedHandler OkClicked;

        private readonly borMatrix _matrix;
        private readonly List<borDimension> _dimensions = new List<borDimension>();
        private readonly List<CheckedListBox> _lists = new List<CheckedListBox>();
        private UltraTextEditor txtSeparator;

        public frmCreateComponents(borMatrix matrix, Dimensions dimensions, enumDimensionCount dimensionMode)
        {
            _matrix = matrix;
            Text = "Create Components";
            for (int i = 1; i <= (int)dimensionMode && i <= 3; i++)
            {
                borDimension l_Dim = dimensions == null ? null : dimensions.FirstOrDefault(d => (int)d.DimensionCount == i && d.Deleted == 0);
                if (l_Dim != null)
                    _dimensions.Add(l_Dim);
            }
        }

        /// <summary>Lists the attributes of each dimension, all checked.</summary>
        public void Initialize()
        {
            foreach (borDimension l_Dim in _dimensions)
            {
                CheckedListBox l_List = AddField(l_Dim.Description, new CheckedListBox { Name = "lstDimension" + ((int)l_Dim.DimensionCount), CheckOnClick = true }, 90);
                foreach (DimensionAttribute l_Attr in l_Dim.DimensionAttributes.Where(a => a.Deleted == 0))
                    l_List.Items.Add(l_Attr, true);
                l_List.DisplayMember = "Attribute";
                _lists.Add(l_List);
            }
            txtSeparator = AddField("Separator", new UltraTextEditor { Name = "txtSeparator", Text = "-", MaxLength = 1 });
        }

        /// <summary>
        /// The matrix's components with one added for each combination of <paramref name="checkedAttributes"/>
        /// (one list a dimension) that has none yet.
        /// </summary>
        public static ClassComponents Create(borMatrix matrix, List<List<DimensionAttribute>> checkedAttributes, string separator)
        {
            ClassComponents l_Result = new ClassComponents();
            l_Result.AddRange(matrix.ClassComponents);
            IEnumerable<DimensionAttribute[]> l_Combinations = new[] { new DimensionAttribute[0] };
            foreach (List<DimensionAttribute> l_Attrs in checkedAttributes)
                l_Combinations = l_Combinations.SelectMany(c => l_Attrs.Select(a => c.Concat(new[] { a }).ToArray())).ToArray();

            foreach (DimensionAttribute[] l_Combination in l_Combinations)
            {
                if (l_Combination.Length == 0)
                    continue;
                string[] l_Values = new string[3];
                for (int i = 0; i < 3; i++)
                    l_Values[i] = i < l_Combination.Length ? l_Combination[i].Attribute : string.Empty;
                // One removed on the card (marked deleted) comes back with its item.
                borClassComponent l_Had = l_Result.Where(c => c.Dimension1 == l_Values[0] && c.Dimension2 == l_Values[1] && c.Dimension3 == l_Values[2]).OrderBy(c => c.Deleted).FirstOrDefault();
                if (l_Had != null)
                {
                    l_Had.Deleted = 0;
                    continue;
                }
                borClassComponent l_Comp = new borClassComponent
                {
                    ItemLookupCode = matrix.Item.ItemLookupCode + separator + string.Join(separator, l_Combination.Select(a => string.IsNullOrEmpty(a.Code) ? a.Attribute : a.Code)),
                    Description = (matrix.Item.Description + " " + string.Join(" ", l_Combination.Select(a => a.Attribute))).Trim(),
                    Dimension1 = l_Values[0],
                    Dimension2 = l_Values[1],
                    Dimension3 = l_Values[2],
                    ItemType = matrix.Item.ItemType,
                    Price = matrix.Item.Price,
                    Cost = matrix.Item.Cost
                };
                l_Result.Add(l_Comp);
            }
            return l_Result;
        }

        protected override bool Accept()
        {
            List<List<DimensionAttribute>> l_Checked = _lists.Select(l => l.CheckedItems.Cast<DimensionAttribute>().ToList()).ToList();
            if (l_Checked.Count == 0 || l_Checked.Any(l => l.Count == 0))
            {
                GlobalRMS.HandleValidation("Check at least one attribute of each dimension.");
                return false;
            }
            if (OkClicked != null)
                OkClicked(Create(_matrix, l_Checked, txtSeparator.Text));
            return true;
        }
    }
}
