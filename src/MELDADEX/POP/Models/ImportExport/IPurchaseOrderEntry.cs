namespace MELDADEX.POP.Models.ImportExport
{
    /// <summary>
    /// A purchase order line that the CSV serializer reads or writes (export and import forms).
    /// </summary>
    public interface IPurchaseOrderEntry
    {
    }
}
