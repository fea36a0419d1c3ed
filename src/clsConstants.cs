/*
 * Holds the long explanatory texts for store configuration options, grouped by name prefix:
 * customers, reason codes, serial numbers, items, point of sale and general settings. Each text is
 * a public static string field numbered within its group. The numbers only order the texts;
 * nothing in this class links a number to a particular checkbox or setting. The fields are read
 * directly as clsConstants.Name.
 */
namespace MELDADEX.POP
{
    /// <summary>
    /// These are static string fields, not const or readonly. They get their values when the class
    /// is first used, and any code can assign new text, which every later reader then sees. Unlike
    /// a const, a changed value here needs no rebuild of other assemblies.
    /// </summary>
    public static class clsConstants
    {
        /// <summary>
        /// Customer7 to Customer9 share one sentence and differ only in the action that needs a
        /// customer: work order, quote or tender.
        /// </summary>
        public static string Customer1 = "This option must be checked in order for a cashier to be able to create a new customer at the point of sale.";
        public static string Customer2 = "If this option is set, the 'Find' window will always be shown for Customers instead of the standard list. This setting is useful for databases with a very large number of Customers.";
        public static string Customer3 = "If selected, Store Operations will connect to Headquarters and retrieve all open accounts receivable for the global customer selected in the POS Receive Payment window. Customers can then pay any of their open accounts from any of your stores.";
        /// <summary>
        /// Customer4 and Customer5 both limit their option to use with Headquarters, and Customer3
        /// also relies on a Headquarters connection.
        /// </summary>
        public static string Customer4 = "This option will configure the system to use global customers in a multi-store environment and should only be used with Headquarters.";
        public static string Customer5 = "Set this option to default all new customers as global customers. Use only with Headquarters.";
        public static string Customer6 = "If this option is checked, the software will prompt the cashier to select a customer after logging on, cancelling a sale, or tendering a sale.";
        public static string Customer7 = "This option will require that a customer name be selected when the cashier tries to generate a work order.";
        public static string Customer8 = "This option will require that a customer name be selected when the cashier tries to generate a quote.";
        public static string Customer9 = "This option will require that a customer name be selected when the cashier tries to to tender a sale.";

        /// <summary>
        /// ReasonCode1 to ReasonCode6 describe prompting, while ReasonCode7 to ReasonCode15
        /// describe mandatory entry. Their topics pair up: account adjustments 1 and 7, discounts 2
        /// and 8, inventory adjustment 3 and 10, no sale 4 and 11, returns 5 and 14, tax change 6
        /// and 15. Drops (9), payouts (12) and physical count (13) appear only in the mandatory
        /// set.
        /// </summary>
        public static string ReasonCode1 = "When this option is set, the user will be prompted to enter a reason code on any adjustments made to customer account.";
        public static string ReasonCode2 = "When this option is set, the user will be prompted to enter a reason code on any customer discounts.";
        public static string ReasonCode3 = "When this option is set, the user will be prompted to enter a reason code on any manual adjustment of inventory.";
        public static string ReasonCode4 = "When this option is set, the user will be prompted to enter a reason code on any no sale.";
        public static string ReasonCode5 = "When this option is set, the user will be prompted to enter a reason code on any return.";
        public static string ReasonCode6 = "When this option is set, the user will be prompted to enter a reason code on any change of tax at the POS.";

        public static string ReasonCode7 = "When this option is set, reason codes must be entered on any adjustments made to customer accounts.";
        public static string ReasonCode8 = "When this option is set, reason codes must be entered for all customer discounts.";
        public static string ReasonCode9 = "When this option is set, reason codes must be entered on drops.";
        public static string ReasonCode10 = "When this option is set, reason codes must be entered on any manual adjustment of inventory.";
        public static string ReasonCode11 = "When this option is set, reason codes must be entered for all no sales.";
        public static string ReasonCode12 = "When this option is set, reason codes must be entered on payouts.";
        public static string ReasonCode13 = "When this option is set, reason codes must be entered when adjusting quantities via physical inventory count.";
        public static string ReasonCode14 = "When this option is set, reason codes must be entered for all returns.";
        public static string ReasonCode15 = "When this option is set, reason codes must be entered on any change of tax at the POS.";

        /// <summary>
        /// SerialNumber2 forbids duplicate serial numbers, and SerialNumber3 and SerialNumber4
        /// require entry at sale and at receiving.
        /// </summary>
        public static string SerialNumber1 = "This option allows the cashiers to create new serial numbers from the point-of-sale terminal.";
        public static string SerialNumber2 = "Setting this option will force the cashier to select unique serial numbers for each item. No duplicates will be allowed.";
        public static string SerialNumber3 = "Setting this option will force the cashier to enter a serial number for each serialized item at the POS.";
        public static string SerialNumber4 = "Setting this option will force the cashier to enter serial numbers when receiving inventory.";
        /// <summary>
        /// Ties the quantity of serialized and voucher items to the count of serial numbers
        /// entered.
        /// </summary>
        public static string SerialNumber5 = "If this option is set, the quantity level of Serialized items and Voucher items will be synchronized with the number of serial numbers entered for each item.";

        /// <summary>
        /// Item1 gives the same advice as Repository.cMsgFindItem in different words. They are
        /// separate strings, so changing one leaves the other as it is.
        /// </summary>
        public static string Item1 = "If this option is set, the 'Find' window will always be shown for items instead of the standard list. This setting is useful for databases with a very large number of items.";
        public static string Item2 = "If this option is set, the cost of kit items will be calculated automatically from the cost of the component items.";
        public static string Item3 = "If this option is checked, the software will display a warning message when the cashier attempts to sell more than the current quantity of an item in stock.";
        public static string Item4 = "If this option is set, when an unknown item is entered, the POS will display a message requiring the cashier to press escape to continue.";
        /// <summary>
        /// The parenthesis defines out of stock as an available quantity of zero or less, so a
        /// quantity of exactly 0 already blocks the sale under this option.
        /// </summary>
        public static string Item5 = "If this option is set, the POS will not allow the sale of items that are out of stock (quantity available <= 0).";
        public static string Item6 = "If this option is checked, the POS will aid the cashier in looking up an item whose Item Lookup Code was not found.";
        public static string Item7 = "When this option is set, extended description will be included in the item entries at the POS.";
        public static string Item8 = "When this option is set, item notes will be included in line item entries at the POS.";
        public static string Item9 = "When this option is set, subdescriptions will be included in line item entries at the POS.";
        public static string Item10 = "This option allows the user to select Item Sub Description from a list of existing Sub Description.";

        /// <summary>
        /// POS4 depends on the out-of-stock display option and on a selected customer, as its own
        /// text says.
        /// </summary>
        public static string POS1 = "If this option is set, shipping will automatically be added using the default carrier and serivce on every new transaction.";
        public static string POS2 = "This option will automatically close the change screen at the end of every transaction.";
        public static string POS3 = "When this option is selected, food slamps will NOT be rounded.";
        public static string POS4 = "This option will allow back orders when the cashier attempts to sell more than the current quantity of an item in stock and the Dsiplay out of stock option is set.(Requires that a customer be selected at the POS.)";
        public static string POS5 = "If this option is set, the logon screen will appear after each transaction.";
        public static string POS6 = "If this option is set, inactive item can not be added to sales transactions, lawways, quotes, back orders, or work orders.";
        public static string POS7 = "If this option is checked, the software will print no sale receipts.";
        public static string POS8 = "This option will prompt the cashier to enter the details (reference number, comment...) with every transaction.";
        public static string POS9 = "This option will prompt the cashier to select a Sales Representative at the beginning of each sale.";
        /// <summary>
        /// POS10 warns that storing item comments makes the database grow, and advises using it
        /// only when the comments need tracking.
        /// </summary>
        public static string POS10 = "If this option is set, any item comments that are entered or modified will be stored in the transaction's history when the item is sold. This will cause the Store Operations database to grow in size and should only be used if the item comments need to be tracked.";
        public static string POS11 = "If this option is set, a sales rep will be required for every item sold at the POS.";
        public static string POS12 = "If this option is checked, the software will display the amount of change in local currency, otherwise it will display the amount of change in the foreign currency used.";
        public static string POS13 = "When this option is selected, tender information is saved / recalled with quotes.";
        /// <summary>
        /// Releasing the printer after each use lets other programs share it, at the cost of slower
        /// printing when graphic logos are used.
        /// </summary>
        public static string POS14 = "When this option is set, the OPOS printer will be released after every use so that other application may share it, however receipt printing may be slower if graphic logos are used.";
        public static string POS15 = "This option causes the item Bin Location (if available) to be sent to the Pole Display instead of the Item Description.";
        public static string POS16 = "This option will present a change calculator to the cashier when a foreign currency is used. This allows the cashier to count back change in different currencies.";
        /// <summary>
        /// POS17 and POS18 differ only in the barcode family, EAN or UPC.
        /// </summary>
        public static string POS17 = "This option utilizes random weight EAN codes.";
        public static string POS18 = "This option utilizes random weight UPC codes.";

        /// <summary>
        /// General texts covering list sorting, the network service, Z reports, receipts, decimal
        /// entry and the backup reminder.
        /// </summary>
        public static string General1 = "When this option is selected, all lists will sort column 1 in ascending order when displayed.";
        public static string General2 = "When this option is checked, the POS is allowed to start the RMS Network service.";
        public static string General3 = "If this option is set, the cashier must enter opening and closing amounts before performing a Z report.";
        public static string General4 = "If this option is set, each receipt printed from the journal will be marked as a duplicate receipt.";
        /// <summary>
        /// With the option off, digits are implied from the tender type's currency digits: with two
        /// digits, an entry of 125 reads as 1.25.
        /// </summary>
        public static string General5 = "If this option is set, the cashier must enter a decimal point in all numbers to indicate a fraction of the currency. If it is not set, the number of digits that will be implied is the number set in the currency digits field, which is tender type dependent.";
        public static string General6 = "Set this option to suppress the backup reminder message displayed when the Store Operations software is exited.";
        /// <summary>
        /// Advises contacting a support partner before enabling the blank receipt option.
        /// </summary>
        public static string General7 = "When this option is set, a blank receipt will be posted in the receipt journal for the use of add-in programs. Before selecting this option, contact your Microsoft Certified Partner.";
    }
}
