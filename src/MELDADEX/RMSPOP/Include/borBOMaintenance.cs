/*
 * Writes a matrix's items to the store database in one ADO.NET transaction, and reads each item's
 * values by reflection, so any item type with the expected public members can be saved. SaveItem
 * picks or opens the transaction. It then sends each item to Delete, to Insert followed by a class
 * link, or to Update, chosen by the item's status, deleted flag and ID. The private helpers share
 * only that transaction. A transaction passed in is left for the caller to commit or roll back;
 * otherwise SaveItem finishes the transaction it began.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Include
{
    /// <summary>
    /// Saves the items of a matrix (the item class and its component items) to the store database
    /// in one transaction: new items are added to Item and linked to the class in
    /// ItemClassComponent, changed items are updated, and items marked for deletion are unlinked
    /// and made inactive (the host keeps their history).
    /// </summary>
    public class borBOMaintenance
    {
        #region Constants
        /// <summary>
        /// Compared by exact, case-sensitive string equality with the text that Get_EntStatus
        /// returns.
        /// </summary>
        private const string STATUS_UPDATE = "UPDATE";
        private const string STATUS_DELETE = "DELETE";
        /// <summary>
        /// Columns that Insert and Update write, in this order. Each name serves as the item member
        /// read by reflection, the bracketed column and the parameter name, so a new entry needs a
        /// member and a column of the same name.
        /// </summary>
        private static readonly string[] ITEM_FIELDS = { "ItemLookupCode", "Description", "Price", "Cost", "ItemType", "DepartmentID", "CategoryID", "SupplierID" };
        #endregion

        #region Variables
        /// <summary>
        /// Read by its runtime type on every save. A SqlTransaction is used as it is, a
        /// SqlConnection gets a new transaction, and any other value is converted to a connection
        /// string.
        /// </summary>
        private readonly object _database;
        private readonly bool _silent;
        #endregion

        #region Constructor
        /// <summary>
        /// Maintenance over the database: a connection string, an open connection or a transaction
        /// to save in. Silent saves without asking whether the stores must take the changes.
        /// </summary>
        public borBOMaintenance(object database, bool silent)
        {
            _database = database;
            _silent = silent;
        }
        #endregion

        #region Property
        /// <summary>The matrix class saved last.</summary>
        public object bosMain { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Saves the matrix items of the class. True when saved; promptToStore tells whether the
        /// stores must be asked to take the changes (never when silent). Items are read through
        /// their ID, ItemLookupCode, Description, Price, Cost, ItemType, DepartmentID, CategoryID
        /// and SupplierID members, their Deleted flag and their entry status (Get_EntStatus).
        /// </summary>
        public bool SaveItem(IList items, object classItem, int storeId, int mode, ref bool promptToStore)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            // A null class, or one without a readable ID, gives 0. New items then stay unlinked,
            // and Delete drops the item's links to every class.
            int l_ClassId = Convert.ToInt32(Get(classItem, "ID") ?? 0);
            bool l_Changed = false;
            SqlTransaction l_Trn = _database as SqlTransaction;
            SqlConnection l_Own = null;
            if (l_Trn == null)
            {
                SqlConnection l_Cn = _database as SqlConnection;
                if (l_Cn == null)
                {
                    // A connection built here is the only one this call closes. A connection
                    // passed in is opened when needed but is left open.
                    l_Own = l_Cn = new SqlConnection(Convert.ToString(_database));
                    l_Cn.Open();
                }
                else if (l_Cn.State != ConnectionState.Open)
                    l_Cn.Open();
                l_Trn = l_Cn.BeginTransaction();
            }
            try
            {
                foreach (object l_Item in items)
                {
                    if (l_Item == null)
                        continue;
                    // A missing Get_EntStatus method yields null, which converts to an empty
                    // string and so matches neither status.
                    string l_Status = Convert.ToString(Call(l_Item, "Get_EntStatus"));
                    bool l_Deleted = Convert.ToInt32(Get(l_Item, "Deleted") ?? 0) != 0;
                    int l_Id = Convert.ToInt32(Get(l_Item, "ID") ?? 0);
                    // Deletion wins over every other status. An item without a positive ID has no
                    // row yet, so nothing is sent for it.
                    if (l_Status == STATUS_DELETE || l_Deleted)
                    {
                        if (l_Id > 0)
                            Delete(l_Trn, l_ClassId, l_Id);
                    }
                    else if (l_Id <= 0)
                    {
                        // An item without a positive ID is inserted whatever its status. The new
                        // identity is written back, so a later save updates this row instead of
                        // inserting it again.
                        l_Id = Insert(l_Trn, l_Item);
                        Set(l_Item, "ID", l_Id);
                        if (l_ClassId > 0)
                            SqlHelper.ExecuteNonQuery(l_Trn, CommandType.Text,
                                "INSERT INTO ItemClassComponent (ItemClassID, ItemID) VALUES (@ClassID, @ItemID)",
                                new SqlParameter("@ClassID", l_ClassId), new SqlParameter("@ItemID", l_Id));
                    }
                    else if (l_Status == STATUS_UPDATE)
                        Update(l_Trn, l_Item, l_Id);
                    else
                        continue;
                    // Items with a positive ID and a status other than UPDATE or DELETE skip this
                    // line, so they do not count as changes.
                    l_Changed = true;
                }
                // The cast is repeated because l_Trn now holds either the caller's transaction or
                // the one begun above, and only the latter is committed here.
                if (_database as SqlTransaction == null)
                    l_Trn.Commit();
            }
            catch
            {
                // SqlTransaction.Connection is null once the transaction has been committed or
                // rolled back, so this check skips a second rollback. A caller's transaction is
                // left for the caller to roll back.
                if (_database as SqlTransaction == null && l_Trn.Connection != null)
                    l_Trn.Rollback();
                throw;
            }
            finally
            {
                if (l_Own != null)
                    l_Own.Close();
            }
            bosMain = classItem;
            // Example: two updated items, silent false and storeId 0 give true. The same save with
            // storeId 3, or with silent true, gives false. The method returns true whenever no
            // exception escaped.
            promptToStore = l_Changed && !_silent && storeId == 0;
            return true;
        }

        private static int Insert(SqlTransaction transaction, object item)
        {
            SqlCommand l_Cmd = new SqlCommand(string.Empty, transaction.Connection, transaction);
            string l_Cols = string.Empty, l_Vals = string.Empty;
            foreach (string l_Field in ITEM_FIELDS)
            {
                object l_Value = Get(item, l_Field);
                if (l_Value == null)
                    continue;
                l_Cols += (l_Cols.Length > 0 ? ", " : string.Empty) + "[" + l_Field + "]";
                l_Vals += (l_Vals.Length > 0 ? ", " : string.Empty) + "@" + l_Field;
                // Enum members are sent as their integer value; all other values are sent with
                // their own type.
                l_Cmd.Parameters.AddWithValue("@" + l_Field, l_Value is Enum ? Convert.ToInt32(l_Value) : l_Value);
            }
            // SCOPE_IDENTITY returns the identity made in this batch's scope and not one made by
            // triggers, so the ID returned belongs to the new Item row.
            l_Cmd.CommandText = "INSERT INTO Item (" + l_Cols + ") VALUES (" + l_Vals + "); SELECT CAST(SCOPE_IDENTITY() AS int)";
            using (l_Cmd)
                return Convert.ToInt32(l_Cmd.ExecuteScalar());
        }

        private static void Update(SqlTransaction transaction, object item, int id)
        {
            using (SqlCommand l_Cmd = new SqlCommand(string.Empty, transaction.Connection, transaction))
            {
                string l_Set = string.Empty;
                foreach (string l_Field in ITEM_FIELDS)
                {
                    object l_Value = Get(item, l_Field);
                    if (l_Value == null)
                        continue;
                    l_Set += (l_Set.Length > 0 ? ", " : string.Empty) + "[" + l_Field + "] = @" + l_Field;
                    l_Cmd.Parameters.AddWithValue("@" + l_Field, l_Value is Enum ? Convert.ToInt32(l_Value) : l_Value);
                }
                // When every field is null there is nothing to set, and no statement is sent.
                if (l_Set.Length == 0)
                    return;
                l_Cmd.Parameters.AddWithValue("@ID", id);
                l_Cmd.CommandText = "UPDATE Item SET " + l_Set + " WHERE ID = @ID";
                l_Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes the item's link to the given class, or to every class when classId is 0. It then
        /// marks the Item row inactive, so the row itself stays in place.
        /// </summary>
        private static void Delete(SqlTransaction transaction, int classId, int id)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "DELETE FROM ItemClassComponent WHERE ItemID = @ItemID AND (@ClassID = 0 OR ItemClassID = @ClassID)",
                new SqlParameter("@ItemID", id), new SqlParameter("@ClassID", classId));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "UPDATE Item SET Inactive = 1 WHERE ID = @ItemID", new SqlParameter("@ItemID", id));
        }

        /// <summary>
        /// Looks for a public instance property first and a public field second. A null target, a
        /// missing member or an unreadable property all give null, which callers read as 0 or skip.
        /// </summary>
        private static object Get(object target, string name)
        {
            if (target == null)
                return null;
            PropertyInfo l_Prop = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (l_Prop != null && l_Prop.CanRead)
                return l_Prop.GetValue(target, null);
            FieldInfo l_Field = target.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            return l_Field == null ? null : l_Field.GetValue(target);
        }

        private static void Set(object target, string name, object value)
        {
            // Sets only a writable public property; without one, the value is dropped silently.
            // Convert.ChangeType turns the int ID into the property's type, for example a long or
            // a decimal.
            PropertyInfo l_Prop = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (l_Prop != null && l_Prop.CanWrite)
                l_Prop.SetValue(target, Convert.ChangeType(value, l_Prop.PropertyType), null);
        }

        private static object Call(object target, string name)
        {
            // Matches only a public, parameterless instance method. Without one it returns null
            // and invokes nothing.
            MethodInfo l_Method = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            return l_Method == null ? null : l_Method.Invoke(target, null);
        }
        #endregion
    }
}
