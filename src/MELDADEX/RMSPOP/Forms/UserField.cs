using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>What a user field of an item profile holds.</summary>
    public enum enumFieldType
    {
        /// <summary>The field is not used.</summary>
        enumNone = 0,
        /// <summary>Text.</summary>
        enumText = 1,
        /// <summary>A number.</summary>
        enumNumeric = 2,
        /// <summary>A value of a matrix dimension.</summary>
        enumMatrix = 3,
        /// <summary>A date.</summary>
        enumDate = 4,
        /// <summary>One of a list of values.</summary>
        enumList = 5
    }

    /// <summary>
    /// The five user fields of an item profile (program table MELDADEX_ItemProfileUserField):
    /// per field its type, name, length, formats and list values.
    /// </summary>
    public class UserField
    {
        private const string TABLE = "MELDADEX_ItemProfileUserField";
        private const int FIELDS = 5;
        private int _profileID;
        private readonly DataTable _fields = NewTable();

        /// <summary>The fields as the grid binds them (ID, FieldType, FieldName, MaxLength, Format, Format1, Format2, ListValue).</summary>
        public DataTable DataSource
        {
            get { return _fields; }
        }

        /// <summary>Reads the fields of the profile; fields not saved yet are empty rows.</summary>
        public void Load(int profileID)
        {
            _profileID = profileID;
            EnsureTable(null);
            _fields.Clear();
            DataTable l_Saved = RecordDb.Select("SELECT FieldNo, FieldType, FieldName, MaxLength, Format, Format1, Format2, ListValue FROM " + TABLE +
                " WHERE ProfileID = @P", new SqlParameter("@P", profileID));
            for (int l_No = 1; l_No <= FIELDS; l_No++)
            {
                DataRow[] l_Rows = l_Saved.Select("FieldNo = " + l_No);
                if (l_Rows.Length == 0)
                    _fields.Rows.Add(l_No, (short)enumFieldType.enumNone, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty);
                else
                {
                    DataRow l_R = l_Rows[0];
                    _fields.Rows.Add(l_No, Convert.ToInt16(l_R["FieldType"]), Convert.ToString(l_R["FieldName"]), Convert.ToInt32(l_R["MaxLength"]),
                        Convert.ToString(l_R["Format"]), Convert.ToString(l_R["Format1"]), Convert.ToString(l_R["Format2"]), Convert.ToString(l_R["ListValue"]));
                }
            }
            _fields.AcceptChanges();
        }

        /// <summary>
        /// A used field must have a name (raised as a validation error); the fields of type none
        /// are emptied.
        /// </summary>
        public bool Validate()
        {
            foreach (DataRow l_Row in _fields.Rows)
            {
                if (Convert.ToInt16(l_Row["FieldType"]) == (short)enumFieldType.enumNone)
                {
                    l_Row["FieldName"] = string.Empty;
                    continue;
                }
                if (string.IsNullOrEmpty(Convert.ToString(l_Row["FieldName"]).Trim()))
                    throw new MELDADEX.RMSPOP.Common.ValidationException(string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME));
            }
            return true;
        }

        /// <summary>Writes the fields of the profile, in the caller's transaction.</summary>
        public void Save(SqlTransaction trn)
        {
            EnsureTable(trn);
            RecordDb.Execute(trn, "DELETE FROM " + TABLE + " WHERE ProfileID = @P", new SqlParameter("@P", _profileID));
            foreach (DataRow l_Row in _fields.Rows)
                RecordDb.Execute(trn, "INSERT INTO " + TABLE + " (ProfileID, FieldNo, FieldType, FieldName, MaxLength, Format, Format1, Format2, ListValue) " +
                    "VALUES (@P, @N, @T, @Name, @Len, @F, @F1, @F2, @L)", new SqlParameter("@P", _profileID), new SqlParameter("@N", Convert.ToInt32(l_Row["ID"])),
                    new SqlParameter("@T", Convert.ToInt32(l_Row["FieldType"])), new SqlParameter("@Name", Convert.ToString(l_Row["FieldName"])),
                    new SqlParameter("@Len", l_Row["MaxLength"] == DBNull.Value ? 0 : Convert.ToInt32(l_Row["MaxLength"])),
                    new SqlParameter("@F", Convert.ToString(l_Row["Format"])), new SqlParameter("@F1", Convert.ToString(l_Row["Format1"])),
                    new SqlParameter("@F2", Convert.ToString(l_Row["Format2"])), new SqlParameter("@L", Convert.ToString(l_Row["ListValue"])));
            _fields.AcceptChanges();
        }

        /// <summary>The matrix dimensions a matrix field takes its values from (ID, Title).</summary>
        public DataSet LoadTitle()
        {
            return new borMatrixDimension().LoadDimension(0);
        }

        /// <summary>The values of a matrix dimension (ID, Code, Detail ...); 0 gives every dimension's values.</summary>
        public DataSet SelectDimention(int dimensionID)
        {
            MatrixDimension.EnsureTables();
            return RecordDb.SelectSet("SELECT ID, DimID, Code, Detail, Description FROM " + MatrixDimension.DETAIL +
                " WHERE @D = 0 OR DimID = @D ORDER BY DimID, Sequence", new SqlParameter("@D", dimensionID));
        }

        private static void EnsureTable(SqlTransaction trn)
        {
            RecordDb.Ensure(TABLE, "[ProfileID] [int] NOT NULL DEFAULT ((0)), [FieldNo] [int] NOT NULL DEFAULT ((0)), [FieldType] [smallint] NOT NULL DEFAULT ((0)), " +
                "[FieldName] [nvarchar](30) NOT NULL DEFAULT (''), [MaxLength] [int] NOT NULL DEFAULT ((0)), [Format] [nvarchar](30) NOT NULL DEFAULT (''), " +
                "[Format1] [nvarchar](30) NOT NULL DEFAULT (''), [Format2] [nvarchar](30) NOT NULL DEFAULT (''), [ListValue] [nvarchar](255) NOT NULL DEFAULT ('')", trn);
        }

        private static DataTable NewTable()
        {
            DataTable l_Tbl = new DataTable("UserField");
            l_Tbl.Columns.Add("ID", typeof(int));
            l_Tbl.Columns.Add("FieldType", typeof(short));
            l_Tbl.Columns.Add("FieldName", typeof(string));
            l_Tbl.Columns.Add("MaxLength", typeof(int));
            l_Tbl.Columns.Add("Format", typeof(string));
            l_Tbl.Columns.Add("Format1", typeof(string));
            l_Tbl.Columns.Add("Format2", typeof(string));
            l_Tbl.Columns.Add("ListValue", typeof(string));
            return l_Tbl;
        }
    }
}
