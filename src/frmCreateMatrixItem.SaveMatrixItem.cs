/*
 * Saves the matrix item from the form's working lists. Each current item gets an entry status and
 * flags from its disposition code. Old items that were updated but have no non-deleted match by
 * lookup code are added back as deletions. The combined list then goes to a maintenance object's
 * SaveItem; success returns its bosMain, and failure flags the shared transaction for rollback and
 * returns null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ResMgr = MELDADEX.APP.ResMgr;
using appTrans = MELDADEX.APP.Core.borApplicationTransaction;
using GlobalVar = MELDADEX.POP.borGlobalVariables;
using borMatrixItem = MELDADEX.RMSPOP.Forms.borMatrixItem;


namespace MELDADEX.POP
{
	public partial class frmCreateMatrixItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
	{
        #region Methods

        /// <summary>
        /// promptToStore is passed by ref to SaveItem, but the parameter itself is by value, so the
        /// caller never sees changes SaveItem makes to it.
        /// </summary>
        private object SaveMatrixItem(bool promptToStore)
        {
            foreach (RMSPOP.Forms.borRmsItem item in items)
            {
                // Items whose disposition code is not a key in dispositions keep their current
                // status and flags.
                if (dispositions.Contains(item.DispositionCode))
                {
                    switch (dispositions[item.DispositionCode].ToString())
                    {
                        case "UPDATE":
                            item.Set_EntStatus(RMSPOP.Forms.Include.frmBase.enumItemEntryStatus.UPDATE);
                            item.Set_ChgStore(true);
                            break;
                        case "DELETE":
                            item.Set_EntStatus(RMSPOP.Forms.Include.frmBase.enumItemEntryStatus.DELETE);
                            item.Set_ChgStore(true);
                            item.Set_MtrxSourceLink(true);
                            break;
                        // Any other mapped value is still saved as UPDATE, but with the source
                        // link cleared and ChgStore left unset.
                        default:
                            item.Set_EntStatus(RMSPOP.Forms.Include.frmBase.enumItemEntryStatus.UPDATE);
                            item.Set_MtrxSourceLink(false);
                            break;
                    }
                }
            }

            foreach (RMSPOP.Forms.borRmsItem item in oldItems)
            {
                if (item.Get_EntStatus() == RMSPOP.Forms.Include.frmBase.enumItemEntryStatus.UPDATE)
                {
                    // A match needs the same ItemLookupCode and Deleted == 0, so a deleted entry
                    // with that code does not count.
                    if (!(items.FindIndex(c => ((RMSPOP.Forms.borRmsItem)c).ItemLookupCode == item.ItemLookupCode && c.Deleted == 0) >= 0))
                    {
                        item.Set_EntStatus(RMSPOP.Forms.Include.frmBase.enumItemEntryStatus.DELETE);
                        item.Set_ChgStore(true);
                        item.Set_MtrxSourceLink(true);
                        items.Add(item);
                    }
                }
            }

            RMSPOP.Include.borBOMaintenance borBOMaintenance = new RMSPOP.Include.borBOMaintenance(_database, false);

            if (borBOMaintenance.SaveItem(items, _selectedClassItem, 0, 0, ref promptToStore))
            {
                return borBOMaintenance.bosMain;
            }
            else
            {
                // Sets the rollback flag on the shared transaction data.
                _applicationTransactionData.Flag_RollBackTransaction = true;
            }
            return null;
        }

        #endregion
    }
}
