namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A card that moves through the rows of a list of its own
    /// (<c>int Navigate(int action, int current, int param)</c>).
    /// </summary>
    public interface IParentList
    {
        /// <summary>
        /// Moves the current row (first, last, previous, next) and gives back the ID of the row
        /// then current.
        /// </summary>
        int Navigate(int action, int current, int param);
    }

    /// <summary>
    /// An offline inventory entry (host table InventoryOffline) as the edited-event carries it.
    /// </summary>
    public interface IOfflineInventory
    {
        /// <summary>ID of the entry.</summary>
        int ID { get; set; }
        /// <summary>Store of the entry.</summary>
        int StoreID { get; set; }
        /// <summary>Item counted.</summary>
        int ItemID { get; set; }
        /// <summary>Serial number or other detail of the item.</summary>
        int DetailID { get; set; }
        /// <summary>Reason of the adjustment.</summary>
        int ReasonCodeID { get; set; }
        /// <summary>Quantity.</summary>
        double Quantity { get; set; }
        /// <summary>Comment.</summary>
        string Comment { get; set; }
        /// <summary>Host purchase order the entry is linked to.</summary>
        int PurchaseOrderID { get; set; }
        /// <summary>Date of the entry.</summary>
        System.DateTime Date { get; set; }
        /// <summary>Synchronisation key.</summary>
        string SyncGuid { get; set; }
    }

    /// <summary>
    /// Which way a wizard moves from its current step.
    /// </summary>
    public enum frmWizardDirection
    {
        /// <summary>Stays on the step.</summary>
        None = 0,
        /// <summary>To the next step.</summary>
        Forward = 1,
        /// <summary>To the previous step.</summary>
        Backward = 2
    }

    /// <summary>
    /// The navigation actions of a card over its list's rows (as the lists count them).
    /// </summary>
    public enum RMSNavigate
    {
        /// <summary>First row.</summary>
        First = 0,
        /// <summary>Last row.</summary>
        Last = 1,
        /// <summary>Previous row.</summary>
        Prev = 2,
        /// <summary>Next row.</summary>
        Next = 3
    }
}
