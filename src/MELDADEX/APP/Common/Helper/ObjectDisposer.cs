using System;
using System.Data;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// Frees what a form held on to when it closes.
    /// </summary>
    public static class ObjectDisposer
    {
        /// <summary>
        /// Clears a data table or data set and disposes <paramref name="value"/> when it is
        /// disposable; null is ignored.
        /// </summary>
        public static void DeepDispose(object value)
        {
            if (value == null) return;
            DataTable l_Table = value as DataTable;
            if (l_Table != null)
            {
                l_Table.Clear();
                l_Table.Columns.Clear();
            }
            DataSet l_Set = value as DataSet;
            if (l_Set != null)
            {
                l_Set.Clear();
                l_Set.Tables.Clear();
            }
            IDisposable l_Disposable = value as IDisposable;
            if (l_Disposable != null) l_Disposable.Dispose();
        }
    }
}
