namespace MELDADEX.RMSPOP.CrossDB
{
    /// <summary>A substitute of an item (host table Substitute): the item offered in its place.</summary>
    public class Substitute
    {
        /// <summary>ID of the substitute row.</summary>
        public int ID { get; set; }

        /// <summary>The item the substitute is for.</summary>
        public int ItemID { get; set; }

        /// <summary>The item offered in its place.</summary>
        public int SubstituteItemID { get; set; }

        /// <summary>Lookup code of the substitute item.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;

        /// <summary>Description of the substitute item.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>Price of the substitute item.</summary>
        public double Price { get; set; }

        /// <summary>1 when the substitute is marked for removal, else 0.</summary>
        public int Deleted { get; set; }

        /// <summary>The key the item card's grid finds the substitute by: its lookup code.</summary>
        public string Key
        {
            get { return ItemLookupCode; }
        }
    }
}
