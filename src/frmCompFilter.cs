using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Filter of a matrix's components by attribute: one checked list per dimension in use. OK
    /// leaves the checked attributes of each dimension in <see cref="Attribute1"/> to
    /// <see cref="Attribute3"/> (an empty list lets every value of that dimension through).
    /// </summary>
    public class frmCompFilter : frmSimpleDialog
    {
        private readonly CheckedListBox[] _lists = new CheckedListBox[3];

        public frmCompFilter(Dimensions dimensions, enumDimensionCount dimensionMode)
        {
            Text = "Filter Components";
            for (int i = 0; i < 3; i++)
            {
                enumDimensionCount l_Count = (enumDimensionCount)(i + 1);
                borDimension l_Dim = dimensions == null ? null : dimensions.FirstOrDefault(d => d.DimensionCount == l_Count && d.Deleted == 0);
                if (l_Dim == null || (int)dimensionMode < i + 1)
                    continue;
                _lists[i] = AddField(l_Dim.Description, new CheckedListBox { Name = "lstDimension" + (i + 1), CheckOnClick = true }, 90);
                foreach (DimensionAttribute l_Attr in l_Dim.DimensionAttributes.Where(a => a.Deleted == 0))
                    _lists[i].Items.Add(l_Attr.Attribute);
            }
        }

        /// <summary>Attributes checked in the first dimension.</summary>
        public ArrayList Attribute1 { get { return Checked(0); } }

        /// <summary>Attributes checked in the second dimension.</summary>
        public ArrayList Attribute2 { get { return Checked(1); } }

        /// <summary>Attributes checked in the third dimension.</summary>
        public ArrayList Attribute3 { get { return Checked(2); } }

        private ArrayList Checked(int index)
        {
            ArrayList l_Items = new ArrayList();
            if (_lists[index] != null)
                foreach (object l_Value in _lists[index].CheckedItems)
                    l_Items.Add(new UltraListViewItem(System.Convert.ToString(l_Value), l_Value));
            return l_Items;
        }
    }
}
