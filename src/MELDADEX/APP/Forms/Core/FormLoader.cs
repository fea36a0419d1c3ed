using System.Windows.Forms;

namespace MELDADEX.APP.Forms.Core
{
    /// <summary>
    /// Shows a form modally, owned by another.
    /// </summary>
    public static class FormLoader
    {
        /// <summary>
        /// Shows <paramref name="form"/> as a dialog of <paramref name="owner"/> and disposes it.
        /// </summary>
        public static DialogResult ShowDialog(Form form, IWin32Window owner)
        {
            using (form)
                return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
        }
    }
}
