using System.Data;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The base of the records a lookup list fills: the ID of the chosen row.
    /// </summary>
    public abstract class recBase
    {
        /// <summary>ID of the chosen row (0 when none).</summary>
        public int ID { get; set; }
    }

    /// <summary>
    /// The plain lookup record: ID, code and name of the row chosen in a lookup list.
    /// </summary>
    public class recLookup : recBase, ILookupable
    {
        #region Variables
        private string _code = string.Empty;
        private string _name = string.Empty;
        private DataRowView _row;
        private string _tag = string.Empty;
        private object _userFilters;
        #endregion

        #region Property
        /// <summary>Code of the chosen row.</summary>
        public string Code
        {
            get { return _code; }
            set { _code = value ?? string.Empty; }
        }

        /// <summary>Name or description of the chosen row.</summary>
        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        /// <summary>The chosen row of the list.</summary>
        public DataRowView ObjectType
        {
            get { return _row; }
            set { _row = value; }
        }

        /// <summary>Free text the caller passes to the list.</summary>
        public string Tag
        {
            get { return _tag; }
            set { _tag = value ?? string.Empty; }
        }

        /// <summary>The user filters the list had when the row was chosen, kept for the next call.</summary>
        public object UserFilters
        {
            get { return _userFilters; }
            set { _userFilters = value; }
        }
        #endregion

        #region Methods
        /// <summary>Forgets the chosen row.</summary>
        public virtual void Clear()
        {
            ID = 0;
            _code = string.Empty;
            _name = string.Empty;
            _row = null;
        }
        #endregion
    }
}
