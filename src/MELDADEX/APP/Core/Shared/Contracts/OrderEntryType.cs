namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of an order, receipt or invoice line.
    /// </summary>
    public enum OrderEntryType
    {
        /// <summary>Not yet chosen.</summary>
        Unassigned = 0,
        /// <summary>Same as Unassigned.</summary>
        UNDEFINED = Unassigned,
        /// <summary>Same as Unassigned.</summary>
        Blank = Unassigned,
        /// <summary>Comment line.</summary>
        Comment = 1,
        /// <summary>Same as Comment.</summary>
        FreeText = Comment,
        /// <summary>Inventory item line.</summary>
        Item = 2,
        /// <summary>Same as Item.</summary>
        ItemEntry = Item,
        /// <summary>Same as Item.</summary>
        ENTRY_ITEM = Item,
        /// <summary>Same as Item.</summary>
        RecItems = Item,
        /// <summary>Charge line.</summary>
        Charge = 3,
        /// <summary>Same as Charge.</summary>
        ENTRY_CHARGE = Charge,
        /// <summary>Same as Charge.</summary>
        ChargeAmount = Charge,
        /// <summary>Same as Charge.</summary>
        Money = Charge,
        /// <summary>Matrix item line.</summary>
        Matrix = 4,
        /// <summary>Item not in inventory.</summary>
        ItemFree = 5
    }
}
