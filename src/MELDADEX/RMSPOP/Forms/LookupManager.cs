using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Lets the user choose a record of a table in a lookup list and hands it back in an
    /// <see cref="ILookupable"/>. Each lookup returns true only when the user confirmed a row.
    /// The program's own manager derives from this one and shows its own list forms for the
    /// tables it knows; the tables below are offered in a plain list of their rows.
    /// </summary>
    public class LookupManager
    {
        #region Properties
        /// <summary>The rights of the user logged on; the list forms read them.</summary>
        public ContextAccessManager AccessManager { get; set; }
        #endregion

        #region Lookups
        /// <summary>
        /// Lookup on a table of <see cref="GlobalRMS.TableSchema"/> by its name.
        /// </summary>
        public virtual bool Table(string table, int subtype, ILookupable lookup, DateTime timestamp)
        {
            rrTable l_Table = GlobalRMS.TableSchema == null ? null : GlobalRMS.TableSchema[table];
            if (l_Table == null)
                return false;
            return Show(l_Table, l_Table.Caption, null, null, "Code", "Name", lookup);
        }

        /// <summary>Lookup on the suppliers.</summary>
        public virtual bool Supplier(ILookupable lookup, DateTime timestamp)
        {
            return Show("Supplier", "Supplier", "A.ID, A.Code, A.SupplierName FROM Supplier A", null, "Code", "SupplierName", lookup);
        }

        /// <summary>Lookup on the departments.</summary>
        public virtual bool Department(ILookupable lookup, DateTime timestamp)
        {
            return Show("Department", "Department", "A.ID, A.Code, A.Name FROM Department A", null, "Code", "Name", lookup);
        }

        /// <summary>Lookup on the categories of the department <paramref name="departmentId"/> (0: all).</summary>
        public virtual bool Category(ILookupable lookup, DateTime timestamp, int departmentId)
        {
            return Show("Category", "Category", "A.ID, A.Code, A.Name, A.DepartmentID FROM Category A",
                departmentId == 0 ? null : "A.DepartmentID = " + Int(departmentId), "Code", "Name", lookup);
        }

        /// <summary>Lookup on the customers (code: account number, name: company or last and first name).</summary>
        public virtual bool Customer(ILookupable lookup, DateTime timestamp)
        {
            return Show("Customer", "Customer",
                "A.ID, A.AccountNumber, CASE WHEN A.Company <> '' THEN A.Company ELSE A.LastName + ', ' + A.FirstName END AS Name, A.Company, A.LastName, A.FirstName FROM Customer A",
                null, "AccountNumber", "Name", lookup);
        }

        /// <summary>Lookup on the ship-to addresses of the lookup's customer.</summary>
        public virtual bool ShippingAddress(ILookupable lookup, DateTime timestamp)
        {
            recShippingAddressLookup l_Ship = lookup as recShippingAddressLookup;
            int l_Customer = l_Ship != null ? l_Ship.CustomerID : (lookup == null ? 0 : lookup.ID);
            return Show("ShipTo", "Ship To", "A.ID, A.Name, A.Company, A.Address, A.City, A.CustomerID FROM ShipTo A",
                "A.CustomerID = " + Int(l_Customer), "Name", "Company", lookup);
        }

        /// <summary>
        /// Lookup on the serial numbers of the item <paramref name="itemId"/> (with
        /// <paramref name="available"/>, those in stock): the chosen rows come back as lists, their
        /// IDs comma-separated in Code and their serial numbers in Name, ID the first one.
        /// </summary>
        public virtual bool Serial(ILookupable lookup, DateTime timestamp, int itemId, bool available)
        {
            if (lookup == null)
                return false;
            using (frmLookupList l_List = new frmLookupList("Serial Number",
                "A.ID, A.SerialNumber, A.SerialNumber2, A.SerialNumber3, A.Status FROM Serial A",
                "A.ItemID = " + Int(itemId) + (available ? " AND A.Status = 0" : string.Empty), "SerialNumber", "SerialNumber2"))
            {
                if (!l_List.Initialize(new rrTable("Serial", "Serial", "ID"), true) || !l_List.Open())
                    return false;
                if (l_List.ShowDialog() != DialogResult.OK)
                    return false;
                DataRowView[] l_Rows = l_List.GetRows();
                if (l_Rows.Length == 0)
                    return false;
                lookup.ID = Convert.ToInt32(l_Rows[0]["ID"]);
                lookup.Code = string.Join(",", Array.ConvertAll(l_Rows, r => Convert.ToString(r["ID"], CultureInfo.InvariantCulture)));
                lookup.Name = string.Join(",", Array.ConvertAll(l_Rows, r => Convert.ToString(r["SerialNumber"])));
                return true;
            }
        }

        /// <summary>
        /// Lookup on the serial numbers of an item received on an order; false (and no change)
        /// when the user cancels.
        /// </summary>
        public virtual bool POSerial(ref ILookupable lookup, DateTime timestamp, int itemId, int orderId, int receiptId, string connectionString, enumSerialNumberCount serialNumberCount)
        {
            return Serial(lookup, timestamp, itemId, true);
        }

        /// <summary>Lookup on the matrix and assembly classes.</summary>
        public virtual bool ItemClass(ILookupable lookup, DateTime timestamp, int classId)
        {
            return Show("ItemClass", "Matrix", "A.ID, A.ItemLookupCode, A.Description, A.ClassType FROM ItemClass A",
                null, "ItemLookupCode", "Description", lookup, classId);
        }

        /// <summary>Lookup on the component items of the class <paramref name="classId"/>.</summary>
        public virtual bool ItemClassDetails(ILookupable lookup, DateTime timestamp, int classId)
        {
            return Show("Item", "Item",
                "A.ID, A.ItemLookupCode, A.Description FROM Item A INNER JOIN ItemClassComponent ICC ON ICC.ItemID = A.ID",
                "ICC.ItemClassID = " + Int(classId), "ItemLookupCode", "Description", lookup);
        }

        /// <summary>Lookup on the items.</summary>
        public virtual bool RMSItem(ILookupable lookup, DateTime timestamp)
        {
            return Show("Item", "Item", "A.ID, A.ItemLookupCode, A.Description, A.ItemType, A.Price FROM Item A",
                null, "ItemLookupCode", "Description", lookup);
        }

        /// <summary>
        /// Fills the lookup with the item <paramref name="itemId"/> (a component of a kit); false
        /// when there is no such item of a type that can be a component.
        /// </summary>
        public virtual bool ComponentItem(ILookupable lookup, DateTime timestamp, ItemType itemType, int itemId)
        {
            rrTableView l_View = new rrTableView(new rrTable("Item", "Item", "ID"));
            // The columns of the item list's rows the kit and lot cards read from it.
            rrQuery l_Query = new rrQuery("A.ID, A.ID AS ItemID, A.ItemLookupCode, A.Description, A.ItemType, A.ItemType AS ItemTypeID, A.Price, A.Cost, " +
                "A.QuantityCommitted, A.Quantity - A.QuantityCommitted AS [Available Quantity] FROM Item A");
            l_Query.Filters = "A.ID = " + Int(itemId);
            l_View.Query = l_Query;
            DataTable l_Rows = l_View.Load(GlobalRMS.DbRms.Session.ConnectionString);
            if (l_Rows.Rows.Count == 0)
                return false;
            DataRowView l_Row = l_Rows.DefaultView[0];
            lookup.ID = itemId;
            lookup.Code = Convert.ToString(l_Row["ItemLookupCode"]);
            lookup.Name = Convert.ToString(l_Row["Description"]);
            lookup.ObjectType = l_Row;
            return true;
        }

        /// <summary>Lookup on the reason codes of a kind.</summary>
        public virtual bool ReasonCodeLookup(ILookupable lookup, DateTime timestamp, ReasonCodeType type)
        {
            return Show("ReasonCode", "Reason Code", "A.ID, A.Code, A.Description, A.Type FROM ReasonCode A",
                "A.Type = " + Int((int)type), "Code", "Description", lookup);
        }

        /// <summary>Lookup on the item messages.</summary>
        public virtual bool ItemMessage(ILookupable lookup, DateTime timestamp)
        {
            return Show("ItemMessage", "Item Message", "A.ID, A.Title, A.Message FROM ItemMessage A",
                null, "Title", "Message", lookup);
        }

        /// <summary>
        /// Frees the lists kept open between lookups.
        /// </summary>
        public virtual void Close()
        {
        }
        #endregion

        #region Helpers
        private bool Show(string table, string caption, string query, string filter, string codeColumn, string nameColumn, ILookupable lookup, int preselectId = 0)
        {
            return Show(new rrTable(table, table, "ID"), caption, query, filter, codeColumn, nameColumn, lookup, preselectId);
        }

        private bool Show(rrTable table, string caption, string query, string filter, string codeColumn, string nameColumn, ILookupable lookup, int preselectId = 0)
        {
            if (lookup == null)
                return false;
            using (frmLookupList l_List = new frmLookupList(caption, query, filter, codeColumn, nameColumn))
            {
                if (!l_List.Initialize(table, true) || !l_List.Open())
                    return false;
                if (preselectId != 0)
                    l_List.FindByID(preselectId);
                else if (lookup.ID != 0)
                    l_List.FindByID(lookup.ID);
                else if (!string.IsNullOrEmpty(lookup.Code))
                    l_List.FindByKey(lookup.Code);
                if (l_List.ShowDialog() != DialogResult.OK)
                    return false;
                return l_List.GetRow(lookup);
            }
        }

        private static string Int(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
