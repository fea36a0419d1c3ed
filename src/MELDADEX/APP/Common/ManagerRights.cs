using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// One right of a manager role, with the rights grouped under it.
    /// </summary>
    public class ManagerRight
    {
        /// <summary>
        /// A right with its key and caption.
        /// </summary>
        public ManagerRight(string key, string caption)
        {
            Key = key;
            Caption = caption;
            Children = new List<ManagerRight>();
        }

        /// <summary>Key the role tables keep for the right.</summary>
        public string Key { get; private set; }

        /// <summary>Caption shown in the role editor.</summary>
        public string Caption { get; private set; }

        /// <summary>The rights grouped under this one.</summary>
        public List<ManagerRight> Children { get; private set; }

        /// <summary>Adds a right under this one and returns this.</summary>
        public ManagerRight Add(string key, string caption)
        {
            Children.Add(new ManagerRight(key, caption));
            return this;
        }
    }

    /// <summary>
    /// Keys of the rights a manager role grants, grouped as the menus are. A form names the key
    /// it needs; the role editor lists them all (<see cref="Build"/>).
    /// </summary>
    public static class ManagerRights
    {
        /// <summary>Right to change the store configuration.</summary>
        public const string MANAGE_CONFIGURATION = "MANAGE_CONFIGURATION";

        /// <summary>Customers.</summary>
        public static class Customer
        {
            /// <summary>Customer records.</summary>
            public const string CUSTOMERS = "CUSTOMERS";
            /// <summary>Customer accounts.</summary>
            public const string ACCOUNT = "ACCOUNT";
        }

        /// <summary>Inventory and purchasing documents.</summary>
        public static class InventoryAndPurchase
        {
            /// <summary>Open purchase orders.</summary>
            public const string INV_PURCHASE_ORDERS = "INV_PURCHASE_ORDERS";
            /// <summary>Open transfer-in orders.</summary>
            public const string INV_TRANSFER_INS = "INV_TRANSFER_INS";
            /// <summary>Open transfer-out orders.</summary>
            public const string INV_TRANSFER_OUTS = "INV_TRANSFER_OUTS";
            /// <summary>Supplier invoices.</summary>
            public const string INV_INVOICE = "INV_INVOICE";
            /// <summary>Supplier credit notes.</summary>
            public const string INV_CR_NOTE = "INV_CR_NOTE";
            /// <summary>Offline inventory.</summary>
            public const string INV_OFFLINEINVENTORY = "INV_OFFLINEINVENTORY";
            /// <summary>Suppliers.</summary>
            public const string MERCH_SUPPLIERS = "MERCH_SUPPLIERS";

            /// <summary>Completed documents.</summary>
            public static class History
            {
                /// <summary>Completed purchase orders.</summary>
                public const string INV_PURCHASE_ORDERS = "HIST_INV_PURCHASE_ORDERS";
                /// <summary>Completed transfer-in orders.</summary>
                public const string INV_TRANSFER_INS = "HIST_INV_TRANSFER_INS";
                /// <summary>Completed transfer-out orders.</summary>
                public const string INV_TRANSFER_OUTS = "HIST_INV_TRANSFER_OUTS";
                /// <summary>Posted receipts.</summary>
                public const string HIST_POSTED_RCPTS = "HIST_POSTED_RCPTS";
                /// <summary>Posted invoices.</summary>
                public const string HIST_POSTED_INVS = "HIST_POSTED_INVS";
                /// <summary>Posted credit notes.</summary>
                public const string HIST_POSTED_CRNOTES = "HIST_POSTED_CRNOTES";
            }
        }

        /// <summary>Item privileges.</summary>
        public static class ItemsPrivileges
        {
            /// <summary>Key of the group.</summary>
            public const string KEY = "ITEMS_PRIVILEGES";
            /// <summary>Change the quantity on hand of an item.</summary>
            public const string ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY = "ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY";
        }

        /// <summary>Merchandising.</summary>
        public static class Merchandising
        {
            /// <summary>Items.</summary>
            public const string ITEM = "ITEM";
            /// <summary>Discounts.</summary>
            public const string MERCH_DISCOUNTS = "MERCH_DISCOUNTS";
        }

        /// <summary>Setup.</summary>
        public static class Setup
        {
            /// <summary>Customer setup.</summary>
            public static class Customer
            {
                /// <summary>Customer policy.</summary>
                public const string CUSTOMER_POLICY = "CUSTOMER_POLICY";
            }

            /// <summary>Inventory and purchasing setup.</summary>
            public static class InventoryAndPurchasing
            {
                /// <summary>Charges.</summary>
                public const string MERCH_CHARGES = "MERCH_CHARGES";
                /// <summary>Payment terms.</summary>
                public const string MERCH_PAY_TERM = "MERCH_PAY_TERM";
                /// <summary>Purchasers.</summary>
                public const string MERCH_PURCHASERS = "MERCH_PURCHASERS";
                /// <summary>Ship methods.</summary>
                public const string MERCH_SHIPMETHODS = "MERCH_SHIPMETHODS";
                /// <summary>Order settings.</summary>
                public const string ORDER_SETTING = "ORDER_SETTING";
            }

            /// <summary>Merchandising setup.</summary>
            public static class Merchandising
            {
                /// <summary>Item creation settings.</summary>
                public const string ITEM_CREATION_SETTING = "ITEM_CREATION_SETTING";
                /// <summary>Item settings.</summary>
                public const string ITEM_SETTINGs = "ITEM_SETTINGS";
                /// <summary>Tares.</summary>
                public const string MERCH_TARES = "MERCH_TARES";
            }

            /// <summary>People and security setup.</summary>
            public static class PeopleAndSecurity
            {
                /// <summary>Manager user roles.</summary>
                public const string Manager_User_Roles = "MANAGER_USER_ROLES";
                /// <summary>POS user roles.</summary>
                public const string POS_User_Roles = "POS_USER_ROLES";
                /// <summary>Password policy.</summary>
                public const string PASSWORD_POLICY = "PASSWORD_POLICY";
            }
        }

        /// <summary>
        /// The rights of a manager role as the role editor lists them: one group per menu.
        /// </summary>
        public static List<ManagerRight> Build()
        {
            List<ManagerRight> l_List = new List<ManagerRight>();
            l_List.Add(new ManagerRight("INVENTORY_AND_PURCHASE", "Inventory and Purchase")
                .Add(InventoryAndPurchase.INV_PURCHASE_ORDERS, "Purchase Orders")
                .Add(InventoryAndPurchase.INV_TRANSFER_INS, "Transfer In Orders")
                .Add(InventoryAndPurchase.INV_TRANSFER_OUTS, "Transfer Out Orders")
                .Add(InventoryAndPurchase.INV_INVOICE, "Invoices")
                .Add(InventoryAndPurchase.INV_CR_NOTE, "Credit Notes")
                .Add(InventoryAndPurchase.INV_OFFLINEINVENTORY, "Offline Inventory")
                .Add(InventoryAndPurchase.MERCH_SUPPLIERS, "Suppliers"));
            l_List.Add(new ManagerRight("HISTORY", "History")
                .Add(InventoryAndPurchase.History.INV_PURCHASE_ORDERS, "Completed Purchase Orders")
                .Add(InventoryAndPurchase.History.INV_TRANSFER_INS, "Completed Transfer In Orders")
                .Add(InventoryAndPurchase.History.INV_TRANSFER_OUTS, "Completed Transfer Out Orders")
                .Add(InventoryAndPurchase.History.HIST_POSTED_RCPTS, "Posted Receipts")
                .Add(InventoryAndPurchase.History.HIST_POSTED_INVS, "Posted Invoices")
                .Add(InventoryAndPurchase.History.HIST_POSTED_CRNOTES, "Posted Credit Notes"));
            l_List.Add(new ManagerRight("MERCHANDISING", "Merchandising")
                .Add(Merchandising.ITEM, "Items")
                .Add(Merchandising.MERCH_DISCOUNTS, "Discounts")
                .Add(ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY, "Change Item On Hand Quantity"));
            l_List.Add(new ManagerRight("CUSTOMER", "Customers")
                .Add(Customer.CUSTOMERS, "Customers")
                .Add(Customer.ACCOUNT, "Accounts"));
            l_List.Add(new ManagerRight("SETUP", "Setup")
                .Add(MANAGE_CONFIGURATION, "Store Configuration")
                .Add(Setup.Customer.CUSTOMER_POLICY, "Customer Policy")
                .Add(Setup.InventoryAndPurchasing.MERCH_CHARGES, "Charges")
                .Add(Setup.InventoryAndPurchasing.MERCH_PAY_TERM, "Payment Terms")
                .Add(Setup.InventoryAndPurchasing.MERCH_PURCHASERS, "Purchasers")
                .Add(Setup.InventoryAndPurchasing.MERCH_SHIPMETHODS, "Ship Methods")
                .Add(Setup.InventoryAndPurchasing.ORDER_SETTING, "Order Settings")
                .Add(Setup.Merchandising.ITEM_CREATION_SETTING, "Item Creation Settings")
                .Add(Setup.Merchandising.ITEM_SETTINGs, "Item Settings")
                .Add(Setup.Merchandising.MERCH_TARES, "Tares")
                .Add(Setup.PeopleAndSecurity.Manager_User_Roles, "Manager User Roles")
                .Add(Setup.PeopleAndSecurity.POS_User_Roles, "POS User Roles")
                .Add(Setup.PeopleAndSecurity.PASSWORD_POLICY, "Password Policy"));
            return l_List;
        }
    }
}
