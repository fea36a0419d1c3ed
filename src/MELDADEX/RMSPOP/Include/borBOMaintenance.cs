using System;
using System.Collections;

namespace MELDADEX.RMSPOP.Include
{
    /// <summary>
    /// Saves the items of a matrix (the item class and its component items) to the store database
    /// in one piece.
    /// </summary>
    public class borBOMaintenance
    {
        #region Variables
        private readonly object _database;
        private readonly bool _silent;
        #endregion

        #region Constructor
        /// <summary>Maintenance over the database (its application transaction); silent saves without questions.</summary>
        public borBOMaintenance(object database, bool silent)
        {
            _database = database;
            _silent = silent;
        }
        #endregion

        #region Property
        /// <summary>The object saved last (the matrix with its items).</summary>
        public object bosMain { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Saves the matrix items. True when saved; promptToStore tells whether the stores must be
        /// asked to take the changes.
        /// </summary>
        public bool SaveItem(IList items, object classItem, int storeId, int mode, ref bool promptToStore)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
