// Stand-in written for this program: the register's POS profile of the SelneRia POS library
// (SelneRia.POS.Receipt). The POS library and its profile store are not present: no register has a
// profile, so Load leaves `current` empty and the program runs with its defaults.
using System;

namespace SelneRia.POS.Receipt
{
    /// <summary>
    /// One stored POS profile: the encrypted profile text.
    /// </summary>
    public class POSProfileRecord
    {
        /// <summary>Profile ID.</summary>
        public int ID { get; set; }

        /// <summary>The encrypted profile text.</summary>
        public string Profile { get; set; }
    }

    /// <summary>
    /// Loads a register's POS profile by its ID.
    /// </summary>
    public class POSProfile
    {
        /// <summary>
        /// The profile loaded last, or null when there is none.
        /// </summary>
        public POSProfileRecord current { get; private set; }

        /// <summary>
        /// Loads the profile with the given ID. The stand-in has no profile store, so none is found.
        /// </summary>
        public bool Load(int id)
        {
            current = null;
            return false;
        }
    }
}
