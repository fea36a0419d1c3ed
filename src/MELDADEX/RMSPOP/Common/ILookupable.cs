using System.Data;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// What a lookup list hands back to its caller: the chosen row's ID, code and name, and the
    /// row itself.
    /// </summary>
    public interface ILookupable
    {
        /// <summary>ID of the chosen row.</summary>
        int ID { get; set; }

        /// <summary>Code of the chosen row.</summary>
        string Code { get; set; }

        /// <summary>Name or description of the chosen row.</summary>
        string Name { get; set; }

        /// <summary>The chosen row of the list.</summary>
        DataRowView ObjectType { get; set; }

        /// <summary>Free text the caller passes to the list (e.g. a filter key).</summary>
        string Tag { get; set; }
    }
}
