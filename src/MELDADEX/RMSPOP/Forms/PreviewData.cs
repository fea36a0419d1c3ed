using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The choice lists the item cards and wizards fill their combos with: fixed lists (barcode
    /// formats, item types, quantity views) and the store's lists (item taxes, messages,
    /// departments, schedules, discount schemes, reason codes). Each table has an ID and a
    /// Description (Code and Title where the callers read them).
    /// </summary>
    public static class PreviewData
    {
        private static DataTable _categories;

        /// <summary>The barcode formats (ID, Description).</summary>
        public static DataTable BarcodeType
        {
            get { return FromEnum(typeof(MELDADEXBarcodeFormatType)); }
        }

        /// <summary>The kinds of item (ID, Description).</summary>
        public static DataTable ItemTypes
        {
            get { return FromEnum(typeof(ItemType)); }
        }

        /// <summary>Which quantity a matrix shows (ID, Description).</summary>
        public static DataTable QuantityView
        {
            get { return FromEnum(typeof(enumQuantityView)); }
        }

        /// <summary>The item taxes (ID, Code, Description).</summary>
        public static DataTable ItemTax()
        {
            return RecordDb.Select("SELECT ID, Code, Description FROM ItemTax ORDER BY ID");
        }

        /// <summary>The item taxes after a first row that stands for none (ID 0).</summary>
        internal static DataTable ItemTaxWithNone()
        {
            DataTable l_Tbl = ItemTax();
            DataRow l_None = l_Tbl.NewRow();
            l_None["ID"] = 0;
            l_None["Code"] = string.Empty;
            l_None["Description"] = "<" + AppResource.TXT_ACTION_NONE + ">";
            l_Tbl.Rows.InsertAt(l_None, 0);
            return l_Tbl;
        }

        /// <summary>The item messages (ID, Title, Message).</summary>
        public static DataTable ItemMessages()
        {
            return RecordDb.Select("SELECT ID, Title, Message FROM ItemMessage ORDER BY Title");
        }

        /// <summary>The departments (ID, Code, Name, Description).</summary>
        public static DataTable Department()
        {
            return RecordDb.Select("SELECT ID, Code, Name, Name AS Description FROM Department ORDER BY Code");
        }

        /// <summary>Reads the categories with their departments (for the update wizard's lists).</summary>
        public static DataTable LoadDepartmentWithCategories()
        {
            _categories = RecordDb.Select("SELECT C.ID, C.Code, C.Name, C.DepartmentID, ISNULL(D.Code, '') AS DepartmentCode FROM Category C " +
                "LEFT JOIN Department D ON D.ID = C.DepartmentID ORDER BY C.Code");
            return _categories;
        }

        /// <summary>The sale schedules (ID, Description).</summary>
        public static DataTable Schedule()
        {
            return RecordDb.Select("SELECT ID, Description FROM Schedule ORDER BY ID");
        }

        /// <summary>The mix and match discounts (ID, Description), after none: the discount card's types 1 and 3.</summary>
        public static DataTable MixMatchDiscountScheme()
        {
            return Discounts("Type IN (@T, @T + 2)", 1);
        }

        /// <summary>The buy X get Y for Z discounts (ID, Description), after none: the discount card's types 2 and 4.</summary>
        public static DataTable BuyXGetYForZDiscountScheme()
        {
            return Discounts("Type IN (@T, @T + 2)", 2);
        }

        /// <summary>The quantity discounts of every kind (ID, Description, Type).</summary>
        public static DataTable SelectQuantityDiscountWithTypeGreaterThan0()
        {
            return RecordDb.Select("SELECT ID, Description, Type FROM QuantityDiscount WHERE Type > 0 ORDER BY Description");
        }

        /// <summary>The reason codes of manual inventory adjustments (ID, Code, Description).</summary>
        public static DataTable ReasonCodeInventoryManualAdjustment()
        {
            return RecordDb.Select("SELECT ID, Code, Description FROM ReasonCode WHERE Type = @T ORDER BY Code",
                new SqlParameter("@T", (int)ReasonCodeType.INVENTORY_INVOICE_ADJUSTMENT));
        }

        private static DataTable Discounts(string where, int type)
        {
            DataTable l_Tbl = RecordDb.Select("SELECT ID, Description FROM QuantityDiscount WHERE " + where + " ORDER BY Description", new SqlParameter("@T", type));
            DataRow l_None = l_Tbl.NewRow();
            l_None["ID"] = 0;
            l_None["Description"] = "<" + AppResource.TXT_ACTION_NONE + ">";
            l_Tbl.Rows.InsertAt(l_None, 0);
            return l_Tbl;
        }

        private static DataTable FromEnum(Type type)
        {
            DataTable l_Tbl = new DataTable(type.Name);
            l_Tbl.Columns.Add("ID", typeof(int));
            l_Tbl.Columns.Add("Description", typeof(string));
            foreach (object l_V in Enum.GetValues(type))
            {
                int l_Id = Convert.ToInt32(l_V);
                if (l_Tbl.Select("ID = " + l_Id).Length == 0)
                    l_Tbl.Rows.Add(l_Id, l_V.ToString());
            }
            return l_Tbl;
        }
    }
}
