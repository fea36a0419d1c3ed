using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the read-only views (item movements): a list without the record tools, opened on
    /// its table with <see cref="Initialize(rrTable)"/> and loaded with <see cref="frmBaseList.Open()"/>.
    /// </summary>
    public class frmBaseView : frmBaseList
    {
        /// <summary>
        /// Sets the view on <paramref name="table"/>.
        /// </summary>
        public bool Initialize(rrTable table)
        {
            return Initialize(table, false);
        }

        /// <summary>
        /// Hides the record tools and shows the filter tools.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            RibbonBuilder.SetVisible(ultraTB, "RecAdd", false);
            RibbonBuilder.SetVisible(ultraTB, "RecEdit", false);
            RibbonBuilder.SetVisible(ultraTB, "RecDel", false);
            RibbonBuilder.SetVisible(ultraTB, "RecCopy", false);
            RibbonBuilder.SetVisible(ultraTB, "FltAdd", true);
            RibbonBuilder.SetVisible(ultraTB, "FltDel", true);
        }
    }
}
