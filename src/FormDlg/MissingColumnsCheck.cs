/*
 * Two flags for missing restock-level and reorder-point columns, both false by default.
 */
namespace MELDADEX.POP.FormDlg
{
    public class MissingColumnsCheck
    {
        public bool MissingRestockLevel { get; set; }
        public bool MissingReorderPoint { get; set; }
    }
}
