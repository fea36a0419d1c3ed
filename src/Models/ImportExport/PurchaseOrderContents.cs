/*
 * Holds a purchase order's entries in a list that the constructor creates empty, so Entry is never
 * null on a new instance.
 */
using System.Collections.Generic;

namespace MELDADEX.POP.Models.ImportExport
{
    public class PurchaseOrderContents
    {
        public PurchaseOrderContents()
        {
            this.Entry = new List<PurchaseOrderEntry>();

        }

        public List<PurchaseOrderEntry> Entry { get; set; }
    }
}
