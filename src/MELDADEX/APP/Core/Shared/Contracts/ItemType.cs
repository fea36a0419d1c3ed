namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of an item, as the Item table's ItemType column keeps it.
    /// </summary>
    public enum ItemType
    {
        /// <summary>Standard item.</summary>
        Standard = 0,
        /// <summary>Same as Standard.</summary>
        Item = Standard,
        /// <summary>Serialized item.</summary>
        Serialized = 1,
        /// <summary>Same as Serialized (the item card gives it and vouchers serial numbers).</summary>
        Inventory = Serialized,
        /// <summary>Same as Serialized (the delivery card asks a stock line's serial numbers).</summary>
        Stock = Serialized,
        /// <summary>Same as Serialized.</summary>
        Serial = Serialized,
        /// <summary>Same as Serialized.</summary>
        SerializedItem = Serialized,
        /// <summary>Matrix item.</summary>
        Matrix = 2,
        /// <summary>Same as Matrix.</summary>
        MatrixItem = Matrix,
        /// <summary>Kit.</summary>
        Kit = 3,
        /// <summary>Same as Kit.</summary>
        KitType = Kit,
        /// <summary>Same as Kit.</summary>
        KitItem = Kit,
        /// <summary>Lot matrix item.</summary>
        LotMatrix = 4,
        /// <summary>Gift card.</summary>
        Gift = 5,
        /// <summary>Same as Gift.</summary>
        Giftcard = Gift,
        /// <summary>Weighed item.</summary>
        Weighed = 6,
        /// <summary>Same as Weighed.</summary>
        Weighted = Weighed,
        /// <summary>Same as Weighed.</summary>
        Scale = Weighed,
        /// <summary>Non-inventory item.</summary>
        NonInventory = 7,
        /// <summary>Same as NonInventory.</summary>
        Service = NonInventory,
        /// <summary>Assembly.</summary>
        Assembly = 8,
        /// <summary>Voucher.</summary>
        Voucher = 9,
        /// <summary>Same as Voucher.</summary>
        SavingsVoucher = Voucher,
        /// <summary>Same as LotMatrix (the item list gives a lot matrix this type).</summary>
        Lot = LotMatrix,
        /// <summary>Item class.</summary>
        Class = 11,
        /// <summary>Combo.</summary>
        Combo = 12,
        /// <summary>Movie.</summary>
        Movie = 13,
        /// <summary>Open tare.</summary>
        Open_Tare = 14,
        /// <summary>Preset tare.</summary>
        PresetTare = 15,
        /// <summary>Percent of sales.</summary>
        PercentSales = 16,
        /// <summary>Gasoline.</summary>
        Gasoline = 17,
        /// <summary>Same as Gasoline.</summary>
        GasService = Gasoline,
        /// <summary>No type.</summary>
        None = -1,
        /// <summary>Same as None.</summary>
        Unknow = None
    }
}
