using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A matrix dimension (title and type, table MELDADEX_MatrixDimension) or one of its details
    /// (code, detail, sequence and description, table MELDADEX_MatrixDimensionDetail), as the
    /// matrix type and matrix detail cards edit them.
    /// </summary>
    public class borMatrixDimension
    {
        /// <summary>ID of the dimension or detail row (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>Title of the dimension.</summary>
        public string Title { get; set; } = string.Empty;
        /// <summary>Type of the dimension (index in the card's list).</summary>
        public int Type { get; set; }
        /// <summary>The dimension a detail belongs to.</summary>
        public int DimID { get; set; }
        /// <summary>Code of the detail.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>The detail (attribute value).</summary>
        public string Detail { get; set; } = string.Empty;
        /// <summary>Position of the detail.</summary>
        public int Sequence { get; set; }
        /// <summary>Description of the detail.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>True when the dimension cannot be saved: no title, or a title another dimension has.</summary>
        public bool Validation()
        {
            if (string.IsNullOrEmpty(Title))
                return Refuse(string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME));
            MatrixDimension.EnsureTables();
            if (RecordDb.Exists(MatrixDimension.TABLE, "Title", Title, ID))
                return Refuse(AppResource.VAL_DIMENSIONUNIQUE);
            return false;
        }

        /// <summary>True when the detail cannot be saved: no code, or a code another detail of the dimension has.</summary>
        public bool DetailValidation()
        {
            if (string.IsNullOrEmpty(Code))
                return Refuse(string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_CODE));
            MatrixDimension.EnsureTables();
            object l_N = RecordDb.Scalar("SELECT COUNT(*) FROM " + MatrixDimension.DETAIL + " WHERE DimID = @D AND Code = @C AND ID <> @ID",
                new SqlParameter("@D", DimID), new SqlParameter("@C", Code), new SqlParameter("@ID", ID));
            if (System.Convert.ToInt32(l_N) > 0)
                return Refuse(AppResource.VAL_UNIQUEMSG);
            return false;
        }

        /// <summary>The dimensions (ID, Title, Type); with an ID only that one.</summary>
        public DataSet LoadDimension(int id)
        {
            MatrixDimension.EnsureTables();
            return RecordDb.SelectSet("SELECT ID, Title, Type FROM " + MatrixDimension.TABLE + " WHERE @ID = 0 OR ID = @ID ORDER BY ID",
                new SqlParameter("@ID", id));
        }

        /// <summary>The details of a dimension in their sequence.</summary>
        public DataSet LoadDimDetail(int dimId)
        {
            MatrixDimension.EnsureTables();
            return RecordDb.SelectSet("SELECT ID, DimID, Sequence, Code, Detail, Description FROM " + MatrixDimension.DETAIL +
                " WHERE DimID = @D ORDER BY Sequence, ID", new SqlParameter("@D", dimId));
        }

        private static bool Refuse(string message)
        {
            GlobalRMS.HandleValidation(message);
            return true;
        }
    }

    /// <summary>
    /// Loads, saves and deletes the matrix dimensions and their details.
    /// </summary>
    public class MatrixDimension
    {
        internal const string TABLE = "MELDADEX_MatrixDimension";
        internal const string DETAIL = "MELDADEX_MatrixDimensionDetail";
        private borMatrixDimension _current = new borMatrixDimension();

        /// <summary>The dimension or detail the card shows.</summary>
        public borMatrixDimension Current
        {
            get { return _current; }
        }

        internal static void EnsureTables()
        {
            RecordDb.Ensure(TABLE, "[Title] [nvarchar](20) NOT NULL DEFAULT (''), [Type] [int] NOT NULL DEFAULT ((0))");
            RecordDb.Ensure(DETAIL, "[DimID] [int] NOT NULL DEFAULT ((0)), [Code] [nvarchar](17) NOT NULL DEFAULT (''), " +
                "[Detail] [nvarchar](50) NOT NULL DEFAULT (''), [Sequence] [int] NOT NULL DEFAULT ((0)), [Description] [nvarchar](50) NOT NULL DEFAULT ('')");
        }

        /// <summary>Starts a new, empty dimension or detail.</summary>
        public bool InitRec()
        {
            _current = new borMatrixDimension();
            return true;
        }

        /// <summary>Loads the dimension with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            return LoadStyle(id);
        }

        /// <summary>Loads the dimension (title and type) with the ID; false when there is none.</summary>
        public bool LoadStyle(int id)
        {
            EnsureTables();
            borMatrixDimension l_Rec = new borMatrixDimension();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Starts a new detail of the dimension with the ID.</summary>
        public bool LoadDetail(int dimId)
        {
            _current = new borMatrixDimension { DimID = dimId };
            return true;
        }

        /// <summary>Loads the detail with the ID; false when there is none.</summary>
        public bool LoadDetailByID(int id)
        {
            EnsureTables();
            borMatrixDimension l_Rec = new borMatrixDimension();
            if (!RecordDb.Load(l_Rec, DETAIL, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the dimension.</summary>
        public void Save(borMatrixDimension rec)
        {
            EnsureTables();
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID);
            _current = rec;
        }

        /// <summary>Inserts or updates the detail.</summary>
        public void SaveDetail(borMatrixDimension rec)
        {
            EnsureTables();
            rec.ID = RecordDb.Save(rec, DETAIL, rec.ID);
            _current = rec;
        }

        /// <summary>Deletes the dimension with the ID and its details.</summary>
        public bool Delete(int id)
        {
            EnsureTables();
            RecordDb.Execute(null, "DELETE FROM " + DETAIL + " WHERE DimID = @ID", new SqlParameter("@ID", id));
            return RecordDb.Delete(TABLE, id);
        }

        /// <summary>Deletes the detail with the ID.</summary>
        public bool DeleteDimDetail(int id)
        {
            EnsureTables();
            return RecordDb.Delete(DETAIL, id);
        }
    }
}
