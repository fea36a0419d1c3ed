using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB.DO;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A purchase limit (program table RR1042_PurchaseLimit): what it limits (units, amount or
    /// points) per period, whom it holds for (customers, employees, account types or all) and on
    /// what it is based (all, departments, categories or items). The holders and bases are rows of
    /// RR1042_PurchaseLimitEntry.
    /// </summary>
    public class borPurchaseLimit
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>Code of the limit.</summary>
        public string LimitCode { get; set; } = string.Empty;
        /// <summary>Description of the limit.</summary>
        public string LimitDescription { get; set; } = string.Empty;
        /// <summary>Units, amount or points.</summary>
        public enumLimitType LimitType { get; set; }
        /// <summary>On what the limit is based.</summary>
        public enumLimitbaseon LimitBaseType { get; set; }
        /// <summary>Who holds the limit.</summary>
        public enumLimitHolder LimitHolderType { get; set; }
        /// <summary>The period the limit counts over.</summary>
        public enumLimitperiod LimitPeriod { get; set; }
        /// <summary>The limit.</summary>
        public double LimitValue { get; set; }
        /// <summary>Whether the limit is in force.</summary>
        public bool LimitActive { get; set; }
        /// <summary>Whether the limit may be overridden.</summary>
        public bool LimitOverride { get; set; }
        /// <summary>Whether an override is a value or a percentage.</summary>
        public enumLimitOverride LimitOverrideBase { get; set; }
        /// <summary>How far the limit may be overridden.</summary>
        public double LimitOverrideValue { get; set; }
        /// <summary>Set by the card while it copies the tabs' choices into the record.</summary>
        public bool LimitTabs { get; set; }

        /// <summary>The customers holding the limit.</summary>
        public List<Customer> Customers { get; } = new List<Customer>();
        /// <summary>The employees holding the limit.</summary>
        public List<Customer> Employees { get; } = new List<Customer>();
        /// <summary>The account types holding the limit.</summary>
        public List<AccountType> AccountTypes { get; } = new List<AccountType>();
        /// <summary>The departments the limit is based on.</summary>
        public List<borDepartment> Departments { get; } = new List<borDepartment>();
        /// <summary>The categories the limit is based on.</summary>
        public List<borCategory> Categories { get; } = new List<borCategory>();
        /// <summary>The items the limit is based on (with their points).</summary>
        public List<borRmsItem> Items { get; } = new List<borRmsItem>();
        /// <summary>Grid rows the card removed.</summary>
        public List<DataRow> drDelete { get; } = new List<DataRow>();

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: code).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>The code must be given and no other limit that is not deleted may have it.</summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(LimitCode))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_CODE), 0);
            PurchaseLimit.EnsureTables();
            object l_N = RecordDb.Scalar("SELECT COUNT(*) FROM " + PurchaseLimit.TABLE + " WHERE LimitCode = @C AND Deleted = 0 AND ID <> @ID",
                new SqlParameter("@C", LimitCode), new SqlParameter("@ID", ID));
            if (Convert.ToInt32(l_N) > 0)
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            return true;
        }
    }

    /// <summary>
    /// Loads, saves and deletes the purchase limits with their holders and bases.
    /// </summary>
    public class PurchaseLimit
    {
        internal const string TABLE = "RR1042_PurchaseLimit";
        internal const string ENTRY = "RR1042_PurchaseLimitEntry";
        // Kinds of the entry rows.
        private const int HOLDER_CUSTOMER = 0, HOLDER_EMPLOYEE = 1, HOLDER_ACCOUNT = 2, BASE_DEPARTMENT = 11, BASE_CATEGORY = 12, BASE_ITEM = 13;
        private static readonly string[] _extra = { "LimitActive [bit] NOT NULL DEFAULT ((0))", "LimitOverride [bit] NOT NULL DEFAULT ((0))",
            "LimitOverrideBase [int] NOT NULL DEFAULT ((0))", "LimitOverrideValue [float] NOT NULL DEFAULT ((0))" };
        private borPurchaseLimit _current = new borPurchaseLimit();

        /// <summary>The limit the card shows.</summary>
        public borPurchaseLimit current
        {
            get { return _current; }
        }

        internal static void EnsureTables()
        {
            RecordDb.Ensure(ENTRY, "[PurchaseLimitID] [int] NOT NULL DEFAULT ((0)), [EntryKind] [int] NOT NULL DEFAULT ((0)), " +
                "[EntryID] [int] NOT NULL DEFAULT ((0)), [Points] [float] NOT NULL DEFAULT ((0))");
            DataTable l_Cols = RecordDb.Select("SELECT * FROM " + TABLE + " WHERE 1 = 0");
            foreach (string l_Col in _extra)
            {
                string l_Name = l_Col.Substring(0, l_Col.IndexOf(' '));
                if (!l_Cols.Columns.Contains(l_Name))
                    RecordDb.Execute(null, "ALTER TABLE " + TABLE + " ADD " + l_Col);
            }
        }

        /// <summary>Starts a new limit: active, on all purchases of all customers.</summary>
        public bool InitRec()
        {
            _current = new borPurchaseLimit { LimitActive = true, LimitBaseType = enumLimitbaseon.All, LimitHolderType = enumLimitHolder.AllCustomer };
            return true;
        }

        /// <summary>Loads the limit with the ID, its holders and bases; false when there is none.</summary>
        public bool Load(int id)
        {
            EnsureTables();
            borPurchaseLimit l_Rec = new borPurchaseLimit();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            DataTable l_Entries = RecordDb.Select("SELECT E.EntryKind, E.EntryID, E.Points, C.AccountNumber, C.FirstName, C.LastName, C.Company, C.PhoneNumber, " +
                "D.Code AS DCode, D.Name AS DName, G.Code AS GCode, G.Name AS GName, G.DepartmentID, A.Description AS ADesc, A.AnnualInterestRate, " +
                "I.ItemLookupCode, I.Description AS IDesc, I.ItemType, I.Price, I.Quantity - I.QuantityCommitted AS Available " +
                "FROM " + ENTRY + " E LEFT JOIN Customer C ON C.ID = E.EntryID AND E.EntryKind IN (0, 1) " +
                "LEFT JOIN Department D ON D.ID = E.EntryID AND E.EntryKind = 11 LEFT JOIN Category G ON G.ID = E.EntryID AND E.EntryKind = 12 " +
                "LEFT JOIN AccountType A ON A.ID = E.EntryID AND E.EntryKind = 2 LEFT JOIN Item I ON I.ID = E.EntryID AND E.EntryKind = 13 " +
                "WHERE E.PurchaseLimitID = @ID ORDER BY E.ID", new SqlParameter("@ID", id));
            foreach (DataRow l_Row in l_Entries.Rows)
            {
                int l_Id = Convert.ToInt32(l_Row["EntryID"]);
                switch (Convert.ToInt32(l_Row["EntryKind"]))
                {
                    case HOLDER_CUSTOMER:
                    case HOLDER_EMPLOYEE:
                        Customer l_Cust = new Customer { ID = l_Id, AccountNumber = Str(l_Row["AccountNumber"]), FirstName = Str(l_Row["FirstName"]),
                            LastName = Str(l_Row["LastName"]), Company = Str(l_Row["Company"]), PhoneNumber = Str(l_Row["PhoneNumber"]) };
                        (Convert.ToInt32(l_Row["EntryKind"]) == HOLDER_CUSTOMER ? l_Rec.Customers : l_Rec.Employees).Add(l_Cust);
                        break;
                    case HOLDER_ACCOUNT:
                        l_Rec.AccountTypes.Add(new AccountType { ID = l_Id, Code = l_Id.ToString(), Description = Str(l_Row["ADesc"]), AnnualInterestRate = Str(l_Row["AnnualInterestRate"]) });
                        break;
                    case BASE_DEPARTMENT:
                        l_Rec.Departments.Add(new borDepartment { ID = l_Id, Code = Str(l_Row["DCode"]), Name = Str(l_Row["DName"]) });
                        break;
                    case BASE_CATEGORY:
                        l_Rec.Categories.Add(new borCategory { ID = l_Id, Code = Str(l_Row["GCode"]), Name = Str(l_Row["GName"]),
                            DepartmentID = l_Row["DepartmentID"] == DBNull.Value ? 0 : Convert.ToInt32(l_Row["DepartmentID"]) });
                        break;
                    case BASE_ITEM:
                        borRmsItem l_Item = new borRmsItem();
                        l_Item.ID = l_Id;
                        l_Item.ItemLookupCode = Str(l_Row["ItemLookupCode"]);
                        l_Item.Description = Str(l_Row["IDesc"]);
                        l_Item.Points = Convert.ToDouble(l_Row["Points"]);
                        if (l_Row["Price"] != DBNull.Value)
                            l_Item.Price = Convert.ToDecimal(l_Row["Price"]);
                        if (l_Row["Available"] != DBNull.Value)
                            l_Item.QuantityAvailable = Convert.ToDouble(l_Row["Available"]);
                        l_Rec.Items.Add(l_Item);
                        break;
                }
            }
            _current = l_Rec;
            return true;
        }

        /// <summary>
        /// Inserts or updates the limit and writes its holders and bases again, in one transaction.
        /// </summary>
        public void Save(borPurchaseLimit rec)
        {
            EnsureTables();
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    int l_Id = RecordDb.Save(rec, TABLE, rec.ID, l_Trn);
                    RecordDb.Execute(l_Trn, "DELETE FROM " + ENTRY + " WHERE PurchaseLimitID = @ID", new SqlParameter("@ID", l_Id));
                    foreach (Customer l_C in rec.Customers)
                        AddEntry(l_Trn, l_Id, HOLDER_CUSTOMER, l_C.ID, 0);
                    foreach (Customer l_C in rec.Employees)
                        AddEntry(l_Trn, l_Id, HOLDER_EMPLOYEE, l_C.ID, 0);
                    foreach (AccountType l_A in rec.AccountTypes)
                        AddEntry(l_Trn, l_Id, HOLDER_ACCOUNT, l_A.ID, 0);
                    foreach (borDepartment l_D in rec.Departments)
                        AddEntry(l_Trn, l_Id, BASE_DEPARTMENT, l_D.ID, 0);
                    foreach (borCategory l_G in rec.Categories)
                        AddEntry(l_Trn, l_Id, BASE_CATEGORY, l_G.ID, 0);
                    foreach (borRmsItem l_I in rec.Items)
                        AddEntry(l_Trn, l_Id, BASE_ITEM, l_I.ID, l_I.Points);
                    l_Trn.Commit();
                    rec.ID = l_Id;
                }
            }
            rec.drDelete.Clear();
            _current = rec;
        }

        /// <summary>Marks the limit with the ID deleted (the list shows only limits not deleted).</summary>
        public bool PLDelete(int id)
        {
            EnsureTables();
            return RecordDb.Execute(null, "UPDATE " + TABLE + " SET Deleted = 1 WHERE ID = @ID", new SqlParameter("@ID", id)) > 0;
        }

        /// <summary>Deletes the holders and bases of the limit with the ID.</summary>
        public bool PLHolderDelete(int id)
        {
            EnsureTables();
            RecordDb.Execute(null, "DELETE FROM " + ENTRY + " WHERE PurchaseLimitID = @ID", new SqlParameter("@ID", id));
            return true;
        }

        private static void AddEntry(SqlTransaction trn, int limitId, int kind, int entryId, double points)
        {
            RecordDb.Execute(trn, "INSERT INTO " + ENTRY + " (PurchaseLimitID, EntryKind, EntryID, Points) VALUES (@L, @K, @E, @P)",
                new SqlParameter("@L", limitId), new SqlParameter("@K", kind), new SqlParameter("@E", entryId), new SqlParameter("@P", points));
        }

        private static string Str(object value)
        {
            return value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }
    }

    /// <summary>An account type of the host table AccountType, as a purchase limit holds it.</summary>
    public class AccountType
    {
        /// <summary>ID of the account type.</summary>
        public int ID { get; set; }
        /// <summary>Code.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>Description.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>Annual interest rate, as the list shows it.</summary>
        public string AnnualInterestRate { get; set; } = string.Empty;
    }

    /// <summary>A department of the host table Department, as a purchase limit is based on it.</summary>
    public class borDepartment
    {
        /// <summary>ID of the department.</summary>
        public int ID { get; set; }
        /// <summary>Code.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>Name.</summary>
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>A category of the host table Category, as a purchase limit is based on it.</summary>
    public class borCategory
    {
        /// <summary>ID of the category.</summary>
        public int ID { get; set; }
        /// <summary>Code.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>Name.</summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>ID of the category's department.</summary>
        public int DepartmentID { get; set; }
        /// <summary>Name of the category's department.</summary>
        public string DepartmentName { get; set; } = string.Empty;
    }
}
