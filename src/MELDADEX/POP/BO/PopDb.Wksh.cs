using System.Collections.Generic;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Install scripts of the tables the master data and the worksheets keep: the program's
    /// purchase settings of an item, the supplier costs of an item, the request lines of the
    /// requisition batches and the saved filters of the advanced item update.
    /// </summary>
    public static partial class PopDb
    {
        /// <summary>The install scripts of the master-data and worksheet tables, run after <see cref="InstallScripts"/>.</summary>
        public static IEnumerable<string> WorksheetScripts
        {
            get
            {
                yield return Table("POA_Item", "[ID] [int] NOT NULL PRIMARY KEY, [UnitOfMeasureID] [int] NOT NULL DEFAULT ((0)), [PurchaseUOM] [int] NOT NULL DEFAULT ((0)), " +
                    "[PurchUOMID1] [int] NOT NULL DEFAULT ((0)), [PurchQtyUOM1] [float] NOT NULL DEFAULT ((0)), [PurchUOMID2] [int] NOT NULL DEFAULT ((0)), " +
                    "[PurchQtyUOM2] [float] NOT NULL DEFAULT ((0)), [PurchUOMID3] [int] NOT NULL DEFAULT ((0)), [PurchQtyUOM3] [float] NOT NULL DEFAULT ((0)), " +
                    "[PurchTaxID] [int] NOT NULL DEFAULT ((0)), [ChildReorder] [int] NOT NULL DEFAULT ((0))");
                yield return Table("POA_ItemSupplCost", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [SupplierID] [int] NOT NULL DEFAULT ((0)), [UOMID] [int] NOT NULL DEFAULT ((0)), " +
                    "[CurrencyID] [int] NOT NULL DEFAULT ((0)), [MinQuantity] [float] NOT NULL DEFAULT ((0)), [UnitCost] [money] NOT NULL DEFAULT ((0)), " +
                    "[StartingDate] [datetime] NULL, [EndingDate] [datetime] NULL");
                yield return Table("POP_ReqEntry", ID + "[BatchID] [int] NOT NULL DEFAULT ((0)), [DocType] [int] NOT NULL DEFAULT ((0)), [ItemID] [int] NOT NULL DEFAULT ((0)), " +
                    "[Quantity] [float] NOT NULL DEFAULT ((0)), [SupplierID] [int] NOT NULL DEFAULT ((0)), [DateCreated] [datetime] NULL");
                yield return Table("POP_ItemUpdateFilter", ID + "[Name] [nvarchar](50) NOT NULL DEFAULT (''), [FilterType] [int] NOT NULL DEFAULT ((0)), " +
                    "[SelectedFilter] [ntext] NULL, [SelectedAdvFilter] [ntext] NULL");
            }
        }
    }
}
