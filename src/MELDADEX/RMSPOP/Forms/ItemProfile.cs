using System.Data;
using System.Linq;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// An item profile (table MELDADEX_ItemProfile): the defaults and masks a new item or matrix
    /// is created with, the price formulas and the matrix titles it uses.
    /// </summary>
    public class borItemProfile
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>Code of the profile (unique).</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>Description of the profile.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>How items are created (enumMode: simple, single level matrix ...).</summary>
        public short CreateMode { get; set; }
        /// <summary>How many linked items a matrix item gets.</summary>
        public int CreateQty { get; set; }
        /// <summary>Mask of the item lookup code.</summary>
        public string ItemLookupCodeMask { get; set; } = string.Empty;
        /// <summary>Mask of the description.</summary>
        public string DescriptionMask { get; set; } = string.Empty;
        /// <summary>Mask of the extended description.</summary>
        public string ExtendedDescriptionMask { get; set; } = string.Empty;
        /// <summary>Mask of sub description 1.</summary>
        public string SubDescription1Mask { get; set; } = string.Empty;
        /// <summary>Mask of sub description 2.</summary>
        public string SubDescription2Mask { get; set; } = string.Empty;
        /// <summary>Mask of sub description 3.</summary>
        public string SubDescription3Mask { get; set; } = string.Empty;
        /// <summary>Mask of the bin location.</summary>
        public string BinLocationMask { get; set; } = string.Empty;
        /// <summary>Mask of the lookup code of a linked item.</summary>
        public string LinkedLookupCodeMask { get; set; } = string.Empty;
        /// <summary>Mask of the description of a linked item.</summary>
        public string LinkedDescriptionMask { get; set; } = string.Empty;
        /// <summary>Formula of the cost.</summary>
        public string CostFormula { get; set; } = string.Empty;
        /// <summary>Formula of the replacement cost.</summary>
        public string ReplacementCostFormula { get; set; } = string.Empty;
        /// <summary>Formula of the price.</summary>
        public string PriceFormula { get; set; } = string.Empty;
        /// <summary>Formula of price A.</summary>
        public string PriceAFormula { get; set; } = string.Empty;
        /// <summary>Formula of price B.</summary>
        public string PriceBFormula { get; set; } = string.Empty;
        /// <summary>Formula of price C.</summary>
        public string PriceCFormula { get; set; } = string.Empty;
        /// <summary>Order the formulas are calculated in.</summary>
        public string FormulaOrder { get; set; } = string.Empty;
        /// <summary>Default item tax (index in the tax list).</summary>
        public int ItemTaxID { get; set; }
        /// <summary>Default barcode format.</summary>
        public short ItemBarcodeFormat { get; set; }
        /// <summary>Default tax rate of the supplier.</summary>
        public float SupplierTaxRate { get; set; }
        /// <summary>Matrix title (dimension) 1.</summary>
        public int MatrixTitleID1 { get; set; }
        /// <summary>Matrix title (dimension) 2.</summary>
        public int MatrixTitleID2 { get; set; }
        /// <summary>Matrix title (dimension) 3.</summary>
        public int MatrixTitleID3 { get; set; }
        /// <summary>Whether the sequence number goes into matrix codes.</summary>
        public bool SeqNoInMatrix { get; set; }
        /// <summary>Whether the items use attributes.</summary>
        public bool UseAttributes { get; set; }
        /// <summary>Whether the items use user fields.</summary>
        public bool UserFields { get; set; }

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: code).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>The code must be given and no other profile may have it.</summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(Code))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_CODE), 0);
            ItemProfile.EnsureTable();
            if (RecordDb.Exists(ItemProfile.TABLE, "Code", Code, ID))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            return true;
        }

        /// <summary>The matrix dimensions (ID, Title) with the IDs of the profile's matrix titles.</summary>
        public DataSet Title(int[] titleIds)
        {
            MatrixDimension.EnsureTables();
            int[] l_Ids = (titleIds ?? new int[0]).Where(i => i != 0).Distinct().ToArray();
            return RecordDb.SelectSet("SELECT ID, Title FROM " + MatrixDimension.TABLE + " WHERE ID IN (" +
                (l_Ids.Length == 0 ? "0" : string.Join(", ", l_Ids)) + ")");
        }

        /// <summary>The item taxes (ID, Code, Description) the profile chooses from, after none (ID 0).</summary>
        public DataTable LoadItemTax()
        {
            return PreviewData.ItemTaxWithNone();
        }
    }

    /// <summary>
    /// Loads, saves and deletes the item profiles (table MELDADEX_ItemProfile).
    /// </summary>
    public class ItemProfile
    {
        internal const string TABLE = "MELDADEX_ItemProfile";
        private borItemProfile _current = new borItemProfile();

        /// <summary>The profile the card shows.</summary>
        public borItemProfile current
        {
            get { return _current; }
        }

        internal static void EnsureTable()
        {
            RecordDb.Ensure(TABLE, "[Code] [nvarchar](17) NOT NULL DEFAULT (''), [Description] [nvarchar](50) NOT NULL DEFAULT (''), " +
                "[CreateMode] [smallint] NOT NULL DEFAULT ((0)), [CreateQty] [int] NOT NULL DEFAULT ((0)), [ItemLookupCodeMask] [nvarchar](50) NOT NULL DEFAULT (''), " +
                "[DescriptionMask] [nvarchar](50) NOT NULL DEFAULT (''), [ExtendedDescriptionMask] [nvarchar](255) NOT NULL DEFAULT (''), " +
                "[SubDescription1Mask] [nvarchar](50) NOT NULL DEFAULT (''), [SubDescription2Mask] [nvarchar](50) NOT NULL DEFAULT (''), " +
                "[SubDescription3Mask] [nvarchar](50) NOT NULL DEFAULT (''), [BinLocationMask] [nvarchar](50) NOT NULL DEFAULT (''), " +
                "[LinkedLookupCodeMask] [nvarchar](50) NOT NULL DEFAULT (''), [LinkedDescriptionMask] [nvarchar](50) NOT NULL DEFAULT (''), " +
                "[CostFormula] [nvarchar](255) NOT NULL DEFAULT (''), [ReplacementCostFormula] [nvarchar](255) NOT NULL DEFAULT (''), " +
                "[PriceFormula] [nvarchar](255) NOT NULL DEFAULT (''), [PriceAFormula] [nvarchar](255) NOT NULL DEFAULT (''), " +
                "[PriceBFormula] [nvarchar](255) NOT NULL DEFAULT (''), [PriceCFormula] [nvarchar](255) NOT NULL DEFAULT (''), " +
                "[FormulaOrder] [nvarchar](50) NOT NULL DEFAULT (''), [ItemTaxID] [int] NOT NULL DEFAULT ((0)), [ItemBarcodeFormat] [smallint] NOT NULL DEFAULT ((0)), " +
                "[SupplierTaxRate] [real] NOT NULL DEFAULT ((0)), [MatrixTitleID1] [int] NOT NULL DEFAULT ((0)), [MatrixTitleID2] [int] NOT NULL DEFAULT ((0)), " +
                "[MatrixTitleID3] [int] NOT NULL DEFAULT ((0)), [SeqNoInMatrix] [bit] NOT NULL DEFAULT ((0)), [UseAttributes] [bit] NOT NULL DEFAULT ((0)), " +
                "[UserFields] [bit] NOT NULL DEFAULT ((0))");
        }

        /// <summary>Starts a new, empty profile.</summary>
        public bool InitRec()
        {
            _current = new borItemProfile();
            return true;
        }

        /// <summary>Loads the profile with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            EnsureTable();
            borItemProfile l_Rec = new borItemProfile();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the profile; its ID is set after an insert.</summary>
        public void Save(borItemProfile rec)
        {
            EnsureTable();
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID);
            _current = rec;
        }

        /// <summary>Deletes the profile with the ID.</summary>
        public bool Delete(int id)
        {
            EnsureTable();
            return RecordDb.Delete(TABLE, id);
        }
    }
}
