using System;
using System.Drawing;
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// Strongly typed access to the application's user-interface strings, kept in AppResource.resx.
    /// Each property reads its string from the resource manager in the current UI culture.
    /// </summary>
    public class AppResource
    {
        #region Fields
        private static ResourceManager _resourceMan;
        private static CultureInfo _resourceCulture;
        #endregion

        #region Resource manager
        /// <summary>
        /// The resource manager that reads AppResource.resx from this assembly.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceMan == null)
                {
                    // The build names the embedded resx after its folder under the project's root
                    // namespace, so the name is looked up rather than assumed.
                    Assembly l_Assembly = typeof(AppResource).Assembly;
                    string l_BaseName = "MELDADEX.APP.Resources.AppResource";
                    foreach (string l_Name in l_Assembly.GetManifestResourceNames())
                    {
                        if (l_Name.EndsWith(".APP.Resources.AppResource.resources", StringComparison.Ordinal))
                        {
                            l_BaseName = l_Name.Substring(0, l_Name.Length - ".resources".Length);
                            break;
                        }
                    }
                    _resourceMan = new ResourceManager(l_BaseName, l_Assembly);
                }
                return _resourceMan;
            }
        }

        /// <summary>
        /// The culture the strings are read in; null reads them in the current UI culture.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        /// Reads the string stored under <paramref name="name"/>, or null when there is none.
        /// </summary>
        public static string GetString(string name)
        {
            return ResourceManager.GetString(name, _resourceCulture);
        }

        /// <summary>
        /// A blank toolbar image of the standard small size.
        /// </summary>
        private static Bitmap BlankImage()
        {
            return new Bitmap(24, 24);
        }
        #endregion

        #region Images
        /// <summary>
        /// Toolbar image COMPLETEORDER (a blank placeholder).
        /// </summary>
        public static Bitmap COMPLETEORDER
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// Toolbar image EDITORDER (a blank placeholder).
        /// </summary>
        public static Bitmap EDITORDER
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// Toolbar image FIND (a blank placeholder).
        /// </summary>
        public static Bitmap FIND
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// Toolbar image RELEASEORDER (a blank placeholder).
        /// </summary>
        public static Bitmap RELEASEORDER
        {
            get { return BlankImage(); }
        }

        #endregion

        #region Strings
        /// <summary>Looks up "Account No.".</summary>
        public static string ACCOUNTLISTEDIT_LBL_ACCNO { get { return ResourceManager.GetString("ACCOUNTLISTEDIT_LBL_ACCNO", _resourceCulture); } }
        /// <summary>Looks up "Type".</summary>
        public static string ACCOUNTLISTEDIT_LBL_TYPE { get { return ResourceManager.GetString("ACCOUNTLISTEDIT_LBL_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Allow Customer At POS".</summary>
        public static string ALLOW_CUST_AT_POS { get { return ResourceManager.GetString("ALLOW_CUST_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Allow POS Serial No. Creation".</summary>
        public static string ALLOW_POS_SERIAL_NO_CREATION { get { return ResourceManager.GetString("ALLOW_POS_SERIAL_NO_CREATION", _resourceCulture); } }
        /// <summary>Looks up "Always Display Find Items".</summary>
        public static string ALWAYS_DISPLAY_FIND_ITEMS { get { return ResourceManager.GetString("ALWAYS_DISPLAY_FIND_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Always Display Find Window".</summary>
        public static string ALWAYS_DISPLAY_FIND_WINDOW { get { return ResourceManager.GetString("ALWAYS_DISPLAY_FIND_WINDOW", _resourceCulture); } }
        /// <summary>Looks up "Application Configuration".</summary>
        public static string APP_Configuration { get { return ResourceManager.GetString("APP_Configuration", _resourceCulture); } }
        /// <summary>Looks up "Purchase Order Processing".</summary>
        public static string APP_PRODCT_NAME { get { return ResourceManager.GetString("APP_PRODCT_NAME", _resourceCulture); } }
        /// <summary>Looks up "The application must be restarted for the changes to take effect. Restart now?".</summary>
        public static string APPRESTARTMSG { get { return ResourceManager.GetString("APPRESTARTMSG", _resourceCulture); } }
        /// <summary>Looks up "Is the order correct?".</summary>
        public static string ASK_CORRECT_ORDER_MSG { get { return ResourceManager.GetString("ASK_CORRECT_ORDER_MSG", _resourceCulture); } }
        /// <summary>Looks up "Assembly Item Lookup Code".</summary>
        public static string ASSEMBLY_ITEMLC { get { return ResourceManager.GetString("ASSEMBLY_ITEMLC", _resourceCulture); } }
        /// <summary>Looks up "Delete".</summary>
        public static string ATN_Delete { get { return ResourceManager.GetString("ATN_Delete", _resourceCulture); } }
        /// <summary>Looks up "Edit".</summary>
        public static string ATN_Edit { get { return ResourceManager.GetString("ATN_Edit", _resourceCulture); } }
        /// <summary>Looks up "Print".</summary>
        public static string ATN_Print { get { return ResourceManager.GetString("ATN_Print", _resourceCulture); } }
        /// <summary>Looks up "View".</summary>
        public static string ATN_View { get { return ResourceManager.GetString("ATN_View", _resourceCulture); } }
        /// <summary>Looks up "Auto Close Change Screen".</summary>
        public static string AUTO_CLOSE_CHANGE_SCREEN { get { return ResourceManager.GetString("AUTO_CLOSE_CHANGE_SCREEN", _resourceCulture); } }
        /// <summary>Looks up "Auto Shipping".</summary>
        public static string AUTO_SHIPPING { get { return ResourceManager.GetString("AUTO_SHIPPING", _resourceCulture); } }
        /// <summary>Looks up "Batch".</summary>
        public static string BATCH_FORM_CAPTION { get { return ResourceManager.GetString("BATCH_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Batch Card".</summary>
        public static string BATCHCARD_FORM_CAPTION { get { return ResourceManager.GetString("BATCHCARD_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Attribute Lookup Code".</summary>
        public static string BTN_ATTR_LOOKUP_CODE { get { return ResourceManager.GetString("BTN_ATTR_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Cancel".</summary>
        public static string BTN_CANCEL { get { return ResourceManager.GetString("BTN_CANCEL", _resourceCulture); } }
        /// <summary>Looks up "Opening".</summary>
        public static string BTN_CAPTION_OPENING { get { return ResourceManager.GetString("BTN_CAPTION_OPENING", _resourceCulture); } }
        /// <summary>Looks up "Receipt Printer 1".</summary>
        public static string BTN_CAPTION_RECEIPT_PRINTER_1 { get { return ResourceManager.GetString("BTN_CAPTION_RECEIPT_PRINTER_1", _resourceCulture); } }
        /// <summary>Looks up "Receipt Printer 2".</summary>
        public static string BTN_CAPTION_RECEIPT_PRINTER_2 { get { return ResourceManager.GetString("BTN_CAPTION_RECEIPT_PRINTER_2", _resourceCulture); } }
        /// <summary>Looks up "Windows Printer".</summary>
        public static string BTN_CAPTION_WINDOWS_PRINTER { get { return ResourceManager.GetString("BTN_CAPTION_WINDOWS_PRINTER", _resourceCulture); } }
        /// <summary>Looks up "Z Report".</summary>
        public static string BTN_CAPTION_Z { get { return ResourceManager.GetString("BTN_CAPTION_Z", _resourceCulture); } }
        /// <summary>Looks up "Child Description".</summary>
        public static string BTN_CHIELD_DESC { get { return ResourceManager.GetString("BTN_CHIELD_DESC", _resourceCulture); } }
        /// <summary>Looks up "Child Lookup Code".</summary>
        public static string BTN_CHILED_LOOKUP_CODE { get { return ResourceManager.GetString("BTN_CHILED_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Choose Columns".</summary>
        public static string BTN_CHOOSE_COLS { get { return ResourceManager.GetString("BTN_CHOOSE_COLS", _resourceCulture); } }
        /// <summary>Looks up "Copy".</summary>
        public static string BTN_COPY { get { return ResourceManager.GetString("BTN_COPY", _resourceCulture); } }
        /// <summary>Looks up "Finish".</summary>
        public static string BTN_FINISH { get { return ResourceManager.GetString("BTN_FINISH", _resourceCulture); } }
        /// <summary>Looks up "Matrix Lookup Code".</summary>
        public static string BTN_MAT_LOOKUP_CODE { get { return ResourceManager.GetString("BTN_MAT_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Next".</summary>
        public static string BTN_NEXT { get { return ResourceManager.GetString("BTN_NEXT", _resourceCulture); } }
        /// <summary>Looks up "OK".</summary>
        public static string BTN_OK { get { return ResourceManager.GetString("BTN_OK", _resourceCulture); } }
        /// <summary>Looks up "Set Quantity".</summary>
        public static string BTN_SET_QTY { get { return ResourceManager.GetString("BTN_SET_QTY", _resourceCulture); } }
        /// <summary>Looks up "Shipments".</summary>
        public static string BTN_SHIPMENTS { get { return ResourceManager.GetString("BTN_SHIPMENTS", _resourceCulture); } }
        /// <summary>Looks up "Save and Open Designer".</summary>
        public static string BTN_TOOLBAR_SAVE_OPEN_DESIGNER { get { return ResourceManager.GetString("BTN_TOOLBAR_SAVE_OPEN_DESIGNER", _resourceCulture); } }
        /// <summary>Looks up "Wizard".</summary>
        public static string BTN_WIZARD { get { return ResourceManager.GetString("BTN_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "Calculate Cost of Kits".</summary>
        public static string CALC_COST_KITS { get { return ResourceManager.GetString("CALC_COST_KITS", _resourceCulture); } }
        /// <summary>Looks up "A released transfer cannot be changed.".</summary>
        public static string CANNOT_CHANGE_RELEASED_TRANSFER_MSG { get { return ResourceManager.GetString("CANNOT_CHANGE_RELEASED_TRANSFER_MSG", _resourceCulture); } }
        /// <summary>Looks up "Batch Print".</summary>
        public static string CAP_BATCH_PRINT { get { return ResourceManager.GetString("CAP_BATCH_PRINT", _resourceCulture); } }
        /// <summary>Looks up "Charge".</summary>
        public static string CARD_CHARGE_CARD { get { return ResourceManager.GetString("CARD_CHARGE_CARD", _resourceCulture); } }
        /// <summary>Looks up "Inactive".</summary>
        public static string CARD_COLUMN_INACTIVE { get { return ResourceManager.GetString("CARD_COLUMN_INACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Extended Description".</summary>
        public static string CARD_EXT_DESC { get { return ResourceManager.GetString("CARD_EXT_DESC", _resourceCulture); } }
        /// <summary>Looks up "Tax Code".</summary>
        public static string CARD_TAX_CODE { get { return ResourceManager.GetString("CARD_TAX_CODE", _resourceCulture); } }
        /// <summary>Looks up "Category Code".</summary>
        public static string CATEGORYCODE { get { return ResourceManager.GetString("CATEGORYCODE", _resourceCulture); } }
        /// <summary>Looks up "New Check Account".</summary>
        public static string CHECK_NEW_CHECK { get { return ResourceManager.GetString("CHECK_NEW_CHECK", _resourceCulture); } }
        /// <summary>Looks up "Active".</summary>
        public static string CHK_ACTIVE { get { return ResourceManager.GetString("CHK_ACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Allow Item Duplicates".</summary>
        public static string CHK_ALLOW_ITEM_DUPLICATE { get { return ResourceManager.GetString("CHK_ALLOW_ITEM_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "Ascending".</summary>
        public static string CHK_ASC { get { return ResourceManager.GetString("CHK_ASC", _resourceCulture); } }
        /// <summary>Looks up "Assembly Items".</summary>
        public static string CHK_ASSEMBLY_ITEMS { get { return ResourceManager.GetString("CHK_ASSEMBLY_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Auto Release Order".</summary>
        public static string CHK_AUTO_RELEASE_ORDER { get { return ResourceManager.GetString("CHK_AUTO_RELEASE_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Set Bid Flag".</summary>
        public static string CHK_BID_FLAG { get { return ResourceManager.GetString("CHK_BID_FLAG", _resourceCulture); } }
        /// <summary>Looks up "Block purchase order when quantity on hand is less than quantity being received".</summary>
        public static string CHK_BLOCK_PURCHASE_ORDER { get { return ResourceManager.GetString("CHK_BLOCK_PURCHASE_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Block transfer out when quantity on hand is less than transfer out quantity".</summary>
        public static string CHK_BLOCK_SHIPPING_TO { get { return ResourceManager.GetString("CHK_BLOCK_SHIPPING_TO", _resourceCulture); } }
        /// <summary>Looks up "Check Supplier MPQ".</summary>
        public static string CHK_CHECK_MPQ { get { return ResourceManager.GetString("CHK_CHECK_MPQ", _resourceCulture); } }
        /// <summary>Looks up "Child Reorder".</summary>
        public static string CHK_CHILD_REORDER { get { return ResourceManager.GetString("CHK_CHILD_REORDER", _resourceCulture); } }
        /// <summary>Looks up "Create Item Aliases".</summary>
        public static string CHK_CR_ITEM_ALIASES { get { return ResourceManager.GetString("CHK_CR_ITEM_ALIASES", _resourceCulture); } }
        /// <summary>Looks up "Descending".</summary>
        public static string CHK_DESC { get { return ResourceManager.GetString("CHK_DESC", _resourceCulture); } }
        /// <summary>Looks up "Disable Order Number Editing".</summary>
        public static string CHK_DISABLE_ORDER { get { return ResourceManager.GetString("CHK_DISABLE_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Change PO When Shipped".</summary>
        public static string CHK_DO_NOT_ALLOW_CHANGE_PO_WHEN_SHIPPED { get { return ResourceManager.GetString("CHK_DO_NOT_ALLOW_CHANGE_PO_WHEN_SHIPPED", _resourceCulture); } }
        /// <summary>Looks up "Entry Price Rounding".</summary>
        public static string CHK_ENTRY_PRICE_ROUNDING { get { return ResourceManager.GetString("CHK_ENTRY_PRICE_ROUNDING", _resourceCulture); } }
        /// <summary>Looks up "Formula Price Rounding".</summary>
        public static string CHK_FORMULA_PRICE_ROUNDING { get { return ResourceManager.GetString("CHK_FORMULA_PRICE_ROUNDING", _resourceCulture); } }
        /// <summary>Looks up "Hide Matrix Header".</summary>
        public static string CHK_HIDE_MATRIX_HEADER { get { return ResourceManager.GetString("CHK_HIDE_MATRIX_HEADER", _resourceCulture); } }
        /// <summary>Looks up "This item is on sale".</summary>
        public static string CHK_ITEM_ON_SALE { get { return ResourceManager.GetString("CHK_ITEM_ON_SALE", _resourceCulture); } }
        /// <summary>Looks up "Kit Reorder".</summary>
        public static string CHK_KIT_REORDER { get { return ResourceManager.GetString("CHK_KIT_REORDER", _resourceCulture); } }
        /// <summary>Looks up "Use landed cost when receiving merchandise".</summary>
        public static string CHK_LANDED_COST_RECV_MERCHANDISE { get { return ResourceManager.GetString("CHK_LANDED_COST_RECV_MERCHANDISE", _resourceCulture); } }
        /// <summary>Looks up "Lot Matrix Items".</summary>
        public static string CHK_LOT_MAT_ITEMS { get { return ResourceManager.GetString("CHK_LOT_MAT_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Use Matrix Attributes".</summary>
        public static string CHK_MAT_ATTR { get { return ResourceManager.GetString("CHK_MAT_ATTR", _resourceCulture); } }
        /// <summary>Looks up "Matrix Attribute".</summary>
        public static string CHK_MATRIX_ATTR { get { return ResourceManager.GetString("CHK_MATRIX_ATTR", _resourceCulture); } }
        /// <summary>Looks up "Matrix Items".</summary>
        public static string CHK_MATRIX_ITEMS { get { return ResourceManager.GetString("CHK_MATRIX_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Use Sequential Number in Matrix".</summary>
        public static string CHK_MATRIX_SEQ { get { return ResourceManager.GetString("CHK_MATRIX_SEQ", _resourceCulture); } }
        /// <summary>Looks up "Override".</summary>
        public static string CHK_OVERRIDE { get { return ResourceManager.GetString("CHK_OVERRIDE", _resourceCulture); } }
        /// <summary>Looks up "Return Local Currency".</summary>
        public static string CHK_RETURN_LOCAL_CURR { get { return ResourceManager.GetString("CHK_RETURN_LOCAL_CURR", _resourceCulture); } }
        /// <summary>Looks up "Save Discount".</summary>
        public static string CHK_SAVE_DISCOUNT { get { return ResourceManager.GetString("CHK_SAVE_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Serial Number Detail".</summary>
        public static string CHK_SERIAL_NO { get { return ResourceManager.GetString("CHK_SERIAL_NO", _resourceCulture); } }
        /// <summary>Looks up "Show Cost in Supplier Currency".</summary>
        public static string CHK_SUPP_CURRENCY { get { return ResourceManager.GetString("CHK_SUPP_CURRENCY", _resourceCulture); } }
        /// <summary>Looks up "Private User Fields".</summary>
        public static string CHK_USER_FIELD { get { return ResourceManager.GetString("CHK_USER_FIELD", _resourceCulture); } }
        /// <summary>Looks up "Standard Items".</summary>
        public static string CHK_WIZ_STANDARD_ITEMS { get { return ResourceManager.GetString("CHK_WIZ_STANDARD_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Add".</summary>
        public static string CMD_ADD { get { return ResourceManager.GetString("CMD_ADD", _resourceCulture); } }
        /// <summary>Looks up "All".</summary>
        public static string CMD_ALL { get { return ResourceManager.GetString("CMD_ALL", _resourceCulture); } }
        /// <summary>Looks up "Back".</summary>
        public static string CMD_BACK { get { return ResourceManager.GetString("CMD_BACK", _resourceCulture); } }
        /// <summary>Looks up "Cancel".</summary>
        public static string CMD_CANCEL { get { return ResourceManager.GetString("CMD_CANCEL", _resourceCulture); } }
        /// <summary>Looks up "Child Description".</summary>
        public static string CMD_CHILD_DESC { get { return ResourceManager.GetString("CMD_CHILD_DESC", _resourceCulture); } }
        /// <summary>Looks up "Child Lookup Code".</summary>
        public static string CMD_CHILD_LOOKUP_CODE { get { return ResourceManager.GetString("CMD_CHILD_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Close".</summary>
        public static string CMD_CLOSE { get { return ResourceManager.GetString("CMD_CLOSE", _resourceCulture); } }
        /// <summary>Looks up "Commit".</summary>
        public static string CMD_COMMIT { get { return ResourceManager.GetString("CMD_COMMIT", _resourceCulture); } }
        /// <summary>Looks up "Create Component".</summary>
        public static string CMD_CREATE_COMPO { get { return ResourceManager.GetString("CMD_CREATE_COMPO", _resourceCulture); } }
        /// <summary>Looks up "Finish".</summary>
        public static string CMD_FINISH { get { return ResourceManager.GetString("CMD_FINISH", _resourceCulture); } }
        /// <summary>Looks up "Help".</summary>
        public static string CMD_HELP { get { return ResourceManager.GetString("CMD_HELP", _resourceCulture); } }
        /// <summary>Looks up "Load Filter".</summary>
        public static string CMD_LOAD_FILTER { get { return ResourceManager.GetString("CMD_LOAD_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Match".</summary>
        public static string CMD_MATCH { get { return ResourceManager.GetString("CMD_MATCH", _resourceCulture); } }
        /// <summary>Looks up "Next".</summary>
        public static string CMD_NEXT { get { return ResourceManager.GetString("CMD_NEXT", _resourceCulture); } }
        /// <summary>Looks up "OK".</summary>
        public static string CMD_OK { get { return ResourceManager.GetString("CMD_OK", _resourceCulture); } }
        /// <summary>Looks up "Print Receipt".</summary>
        public static string CMD_PRINT_RECEIPT { get { return ResourceManager.GetString("CMD_PRINT_RECEIPT", _resourceCulture); } }
        /// <summary>Looks up "Property".</summary>
        public static string CMD_PROPERTY { get { return ResourceManager.GetString("CMD_PROPERTY", _resourceCulture); } }
        /// <summary>Looks up "Quick Scan".</summary>
        public static string CMD_QUICK_SCAN { get { return ResourceManager.GetString("CMD_QUICK_SCAN", _resourceCulture); } }
        /// <summary>Looks up "Remove All".</summary>
        public static string CMD_REMOVE_ALL { get { return ResourceManager.GetString("CMD_REMOVE_ALL", _resourceCulture); } }
        /// <summary>Looks up "Revaluate PO".</summary>
        public static string CMD_REVALUATEPO { get { return ResourceManager.GetString("CMD_REVALUATEPO", _resourceCulture); } }
        /// <summary>Looks up "Run".</summary>
        public static string CMD_RUN { get { return ResourceManager.GetString("CMD_RUN", _resourceCulture); } }
        /// <summary>Looks up "Select".</summary>
        public static string CMD_SELECT { get { return ResourceManager.GetString("CMD_SELECT", _resourceCulture); } }
        /// <summary>Looks up "Wizard".</summary>
        public static string CMD_WIZARD { get { return ResourceManager.GetString("CMD_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "Account Name".</summary>
        public static string COL_ACC_NAME { get { return ResourceManager.GetString("COL_ACC_NAME", _resourceCulture); } }
        /// <summary>Looks up "Account Number".</summary>
        public static string COL_ACC_NUM { get { return ResourceManager.GetString("COL_ACC_NUM", _resourceCulture); } }
        /// <summary>Looks up "Account Number".</summary>
        public static string COL_ACCOUNT_NUMBER { get { return ResourceManager.GetString("COL_ACCOUNT_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Allowed".</summary>
        public static string COL_ALLOWED { get { return ResourceManager.GetString("COL_ALLOWED", _resourceCulture); } }
        /// <summary>Looks up "Amount".</summary>
        public static string COL_AMOUNT { get { return ResourceManager.GetString("COL_AMOUNT", _resourceCulture); } }
        /// <summary>Looks up "Account No.".</summary>
        public static string COL_CAP_ACC_NO { get { return ResourceManager.GetString("COL_CAP_ACC_NO", _resourceCulture); } }
        /// <summary>Looks up "Batch Name".</summary>
        public static string COL_CAP_BATCH_NAME { get { return ResourceManager.GetString("COL_CAP_BATCH_NAME", _resourceCulture); } }
        /// <summary>Looks up "Bid".</summary>
        public static string COL_CAP_BID { get { return ResourceManager.GetString("COL_CAP_BID", _resourceCulture); } }
        /// <summary>Looks up "Calculated".</summary>
        public static string COL_CAP_CALC { get { return ResourceManager.GetString("COL_CAP_CALC", _resourceCulture); } }
        /// <summary>Looks up "Closed".</summary>
        public static string COL_CAP_CLOSED { get { return ResourceManager.GetString("COL_CAP_CLOSED", _resourceCulture); } }
        /// <summary>Looks up "Code".</summary>
        public static string COL_CAP_CODE { get { return ResourceManager.GetString("COL_CAP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Contact Name".</summary>
        public static string COL_CAP_CONT_NAME { get { return ResourceManager.GetString("COL_CAP_CONT_NAME", _resourceCulture); } }
        /// <summary>Looks up "Count Date".</summary>
        public static string COL_CAP_COUNT_DATE { get { return ResourceManager.GetString("COL_CAP_COUNT_DATE", _resourceCulture); } }
        /// <summary>Looks up "Currency".</summary>
        public static string COL_CAP_CURR { get { return ResourceManager.GetString("COL_CAP_CURR", _resourceCulture); } }
        /// <summary>Looks up "Delivery Status".</summary>
        public static string COL_CAP_DELVERYSTATUS { get { return ResourceManager.GetString("COL_CAP_DELVERYSTATUS", _resourceCulture); } }
        /// <summary>Looks up "Department".</summary>
        public static string COL_CAP_DEPT { get { return ResourceManager.GetString("COL_CAP_DEPT", _resourceCulture); } }
        /// <summary>Looks up "Dimension Details".</summary>
        public static string COL_CAP_DIMENSION_DETAILS { get { return ResourceManager.GetString("COL_CAP_DIMENSION_DETAILS", _resourceCulture); } }
        /// <summary>Looks up "Ending Date".</summary>
        public static string COL_CAP_ENDING_DATE { get { return ResourceManager.GetString("COL_CAP_ENDING_DATE", _resourceCulture); } }
        /// <summary>Looks up "External Document No.".</summary>
        public static string COL_CAP_EXT_DOC_NO { get { return ResourceManager.GetString("COL_CAP_EXT_DOC_NO", _resourceCulture); } }
        /// <summary>Looks up "Invoice Cost".</summary>
        public static string COL_CAP_INVOICE_COST { get { return ResourceManager.GetString("COL_CAP_INVOICE_COST", _resourceCulture); } }
        /// <summary>Looks up "Invoice Status".</summary>
        public static string COL_CAP_INVOICESTATUS { get { return ResourceManager.GetString("COL_CAP_INVOICESTATUS", _resourceCulture); } }
        /// <summary>Looks up "Limit Based On".</summary>
        public static string COL_CAP_LIMIT_BASE_ON { get { return ResourceManager.GetString("COL_CAP_LIMIT_BASE_ON", _resourceCulture); } }
        /// <summary>Looks up "Limit Holder".</summary>
        public static string COL_CAP_LIMIT_HOLDER { get { return ResourceManager.GetString("COL_CAP_LIMIT_HOLDER", _resourceCulture); } }
        /// <summary>Looks up "Limit Period".</summary>
        public static string COL_CAP_LIMIT_PERIOD { get { return ResourceManager.GetString("COL_CAP_LIMIT_PERIOD", _resourceCulture); } }
        /// <summary>Looks up "Limit Type".</summary>
        public static string COL_CAP_LIMIT_TYPE { get { return ResourceManager.GetString("COL_CAP_LIMIT_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Limit Value".</summary>
        public static string COL_CAP_LIMIT_VAL { get { return ResourceManager.GetString("COL_CAP_LIMIT_VAL", _resourceCulture); } }
        /// <summary>Looks up "Line".</summary>
        public static string COL_CAP_LINE { get { return ResourceManager.GetString("COL_CAP_LINE", _resourceCulture); } }
        /// <summary>Looks up "Minimum Quantity".</summary>
        public static string COL_CAP_MIN_QTY { get { return ResourceManager.GetString("COL_CAP_MIN_QTY", _resourceCulture); } }
        /// <summary>Looks up "New Price".</summary>
        public static string COL_CAP_NEW_PRICE { get { return ResourceManager.GetString("COL_CAP_NEW_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Opened".</summary>
        public static string COL_CAP_OPENED { get { return ResourceManager.GetString("COL_CAP_OPENED", _resourceCulture); } }
        /// <summary>Looks up "Order No.".</summary>
        public static string COL_CAP_ORDERNO { get { return ResourceManager.GetString("COL_CAP_ORDERNO", _resourceCulture); } }
        /// <summary>Looks up "Posting Date".</summary>
        public static string COL_CAP_POSTING_DATE { get { return ResourceManager.GetString("COL_CAP_POSTING_DATE", _resourceCulture); } }
        /// <summary>Looks up "Price".</summary>
        public static string COL_CAP_PRICE { get { return ResourceManager.GetString("COL_CAP_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Price A".</summary>
        public static string COL_CAP_PRICEA { get { return ResourceManager.GetString("COL_CAP_PRICEA", _resourceCulture); } }
        /// <summary>Looks up "Price B".</summary>
        public static string COL_CAP_PRICEB { get { return ResourceManager.GetString("COL_CAP_PRICEB", _resourceCulture); } }
        /// <summary>Looks up "Price C".</summary>
        public static string COL_CAP_PRICEC { get { return ResourceManager.GetString("COL_CAP_PRICEC", _resourceCulture); } }
        /// <summary>Looks up "Quantity Available".</summary>
        public static string COL_CAP_QTY_AVIL { get { return ResourceManager.GetString("COL_CAP_QTY_AVIL", _resourceCulture); } }
        /// <summary>Looks up "Quantity Invoiced".</summary>
        public static string COL_CAP_QTY_INV { get { return ResourceManager.GetString("COL_CAP_QTY_INV", _resourceCulture); } }
        /// <summary>Looks up "Quantity Needed".</summary>
        public static string COL_CAP_QTY_NEEDED { get { return ResourceManager.GetString("COL_CAP_QTY_NEEDED", _resourceCulture); } }
        /// <summary>Looks up "Quantity to Order".</summary>
        public static string COL_CAP_QTY_ORDER { get { return ResourceManager.GetString("COL_CAP_QTY_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Quantity On Hand".</summary>
        public static string COL_CAP_QTYON_HAND { get { return ResourceManager.GetString("COL_CAP_QTYON_HAND", _resourceCulture); } }
        /// <summary>Looks up "Reorder No.".</summary>
        public static string COL_CAP_REORDER_NO { get { return ResourceManager.GetString("COL_CAP_REORDER_NO", _resourceCulture); } }
        /// <summary>Looks up "Reorder Number".</summary>
        public static string COL_CAP_REORDER_NUM { get { return ResourceManager.GetString("COL_CAP_REORDER_NUM", _resourceCulture); } }
        /// <summary>Looks up "Replacement Cost".</summary>
        public static string COL_CAP_REPLACEMENT_COST { get { return ResourceManager.GetString("COL_CAP_REPLACEMENT_COST", _resourceCulture); } }
        /// <summary>Looks up "Starting Date".</summary>
        public static string COL_CAP_STARTING_DATE { get { return ResourceManager.GetString("COL_CAP_STARTING_DATE", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 1".</summary>
        public static string COL_CAP_SUB_DESC1 { get { return ResourceManager.GetString("COL_CAP_SUB_DESC1", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 2".</summary>
        public static string COL_CAP_SUB_DESC2 { get { return ResourceManager.GetString("COL_CAP_SUB_DESC2", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 3".</summary>
        public static string COL_CAP_SUB_DESC3 { get { return ResourceManager.GetString("COL_CAP_SUB_DESC3", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string COL_CAP_SUPPLIER { get { return ResourceManager.GetString("COL_CAP_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Transfer From".</summary>
        public static string COL_CAP_TRANSFER_FROM { get { return ResourceManager.GetString("COL_CAP_TRANSFER_FROM", _resourceCulture); } }
        /// <summary>Looks up "Accept Food Stamps For Items".</summary>
        public static string COL_Caption_AcceptFoodStampsForItems { get { return ResourceManager.GetString("COL_Caption_AcceptFoodStampsForItems", _resourceCulture); } }
        /// <summary>Looks up "Active".</summary>
        public static string COL_Caption_ACTIVE { get { return ResourceManager.GetString("COL_Caption_ACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Bin Location".</summary>
        public static string COL_CAPTION_BINLOCATION { get { return ResourceManager.GetString("COL_CAPTION_BINLOCATION", _resourceCulture); } }
        /// <summary>Looks up "Block Sales After Date".</summary>
        public static string COL_Caption_BlockSalesAfterDate { get { return ResourceManager.GetString("COL_Caption_BlockSalesAfterDate", _resourceCulture); } }
        /// <summary>Looks up "Block Sales Before Date".</summary>
        public static string COL_Caption_BlockSalesBeforeDate { get { return ResourceManager.GetString("COL_Caption_BlockSalesBeforeDate", _resourceCulture); } }
        /// <summary>Looks up "Block Sales Reason".</summary>
        public static string COL_Caption_BlockSalesReason { get { return ResourceManager.GetString("COL_Caption_BlockSalesReason", _resourceCulture); } }
        /// <summary>Looks up "Block Sales Schedule".</summary>
        public static string COL_Caption_BlockSalesSchedule { get { return ResourceManager.GetString("COL_Caption_BlockSalesSchedule", _resourceCulture); } }
        /// <summary>Looks up "Block Sales Type".</summary>
        public static string COL_Caption_BlockSalesType { get { return ResourceManager.GetString("COL_Caption_BlockSalesType", _resourceCulture); } }
        /// <summary>Looks up "Buydown Price".</summary>
        public static string COL_Caption_BuydownPrice { get { return ResourceManager.GetString("COL_Caption_BuydownPrice", _resourceCulture); } }
        /// <summary>Looks up "Buydown Quantity".</summary>
        public static string COL_Caption_BuydownQuantity { get { return ResourceManager.GetString("COL_Caption_BuydownQuantity", _resourceCulture); } }
        /// <summary>Looks up "Cost".</summary>
        public static string COL_CAPTION_COST { get { return ResourceManager.GetString("COL_CAPTION_COST", _resourceCulture); } }
        /// <summary>Looks up "Item Is Available On Website".</summary>
        public static string COL_Caption_ItemIsAvailableOnWebsite { get { return ResourceManager.GetString("COL_Caption_ItemIsAvailableOnWebsite", _resourceCulture); } }
        /// <summary>Looks up "Item Is Not Discountable At POS".</summary>
        public static string COL_Caption_ItemIsNotDiscountableAtPOS { get { return ResourceManager.GetString("COL_Caption_ItemIsNotDiscountableAtPOS", _resourceCulture); } }
        /// <summary>Looks up "Item Is Taxable".</summary>
        public static string COL_Caption_ItemIsTaxable { get { return ResourceManager.GetString("COL_Caption_ItemIsTaxable", _resourceCulture); } }
        /// <summary>Looks up "May Not Be Placed On Purchase Order".</summary>
        public static string COL_Caption_MayNotBePlacedOnPurchaseOrder { get { return ResourceManager.GetString("COL_Caption_MayNotBePlacedOnPurchaseOrder", _resourceCulture); } }
        /// <summary>Looks up "Price Must Be Entered At POS".</summary>
        public static string COL_Caption_PriceMustBeEnteredAtPOS { get { return ResourceManager.GetString("COL_Caption_PriceMustBeEnteredAtPOS", _resourceCulture); } }
        /// <summary>Looks up "Promotional Cost".</summary>
        public static string COL_CAPTION_PROMOTIONAL_COST { get { return ResourceManager.GetString("COL_CAPTION_PROMOTIONAL_COST", _resourceCulture); } }
        /// <summary>Looks up "Quantity Discount".</summary>
        public static string COL_Caption_QuantityDiscount { get { return ResourceManager.GetString("COL_Caption_QuantityDiscount", _resourceCulture); } }
        /// <summary>Looks up "Quantity Entry At POS Not Allowed".</summary>
        public static string COL_Caption_QuantityEntryAtPOSNotAllowed { get { return ResourceManager.GetString("COL_Caption_QuantityEntryAtPOSNotAllowed", _resourceCulture); } }
        /// <summary>Looks up "Reorder Point".</summary>
        public static string COL_CAPTION_REORDER_POINT { get { return ResourceManager.GetString("COL_CAPTION_REORDER_POINT", _resourceCulture); } }
        /// <summary>Looks up "Replacement Cost".</summary>
        public static string COL_CAPTION_REPLACEMENT_COST { get { return ResourceManager.GetString("COL_CAPTION_REPLACEMENT_COST", _resourceCulture); } }
        /// <summary>Looks up "Restock Level".</summary>
        public static string COL_CAPTION_RESTOCK_LEVEL { get { return ResourceManager.GetString("COL_CAPTION_RESTOCK_LEVEL", _resourceCulture); } }
        /// <summary>Looks up "Tare Weight".</summary>
        public static string COL_CAPTION_TARE_WEIGHT { get { return ResourceManager.GetString("COL_CAPTION_TARE_WEIGHT", _resourceCulture); } }
        /// <summary>Looks up "Type".</summary>
        public static string COL_CAPTION_TYPE { get { return ResourceManager.GetString("COL_CAPTION_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Cashier Right".</summary>
        public static string COL_CASHIERRIGHT { get { return ResourceManager.GetString("COL_CASHIERRIGHT", _resourceCulture); } }
        /// <summary>Looks up "Category".</summary>
        public static string COL_CATG { get { return ResourceManager.GetString("COL_CATG", _resourceCulture); } }
        /// <summary>Looks up "City".</summary>
        public static string COL_CITY { get { return ResourceManager.GetString("COL_CITY", _resourceCulture); } }
        /// <summary>Looks up "Company".</summary>
        public static string COL_COMPANY { get { return ResourceManager.GetString("COL_COMPANY", _resourceCulture); } }
        /// <summary>Looks up "Contact".</summary>
        public static string COL_CONTACT { get { return ResourceManager.GetString("COL_CONTACT", _resourceCulture); } }
        /// <summary>Looks up "Counted".</summary>
        public static string COL_COUNTED { get { return ResourceManager.GetString("COL_COUNTED", _resourceCulture); } }
        /// <summary>Looks up "Country".</summary>
        public static string COL_COUNTRY { get { return ResourceManager.GetString("COL_COUNTRY", _resourceCulture); } }
        /// <summary>Looks up "Customer ID".</summary>
        public static string COL_CUSTOMERID { get { return ResourceManager.GetString("COL_CUSTOMERID", _resourceCulture); } }
        /// <summary>Looks up "Date Posted".</summary>
        public static string COL_DATE_POSTED { get { return ResourceManager.GetString("COL_DATE_POSTED", _resourceCulture); } }
        /// <summary>Looks up "Delivery No.".</summary>
        public static string COL_DEL_NO { get { return ResourceManager.GetString("COL_DEL_NO", _resourceCulture); } }
        /// <summary>Looks up "Deltas".</summary>
        public static string COL_DELTAS { get { return ResourceManager.GetString("COL_DELTAS", _resourceCulture); } }
        /// <summary>Looks up "Department".</summary>
        public static string COL_DEPT { get { return ResourceManager.GetString("COL_DEPT", _resourceCulture); } }
        /// <summary>Looks up "Don't Order".</summary>
        public static string COL_DONT_ORDER { get { return ResourceManager.GetString("COL_DONT_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Email".</summary>
        public static string COL_EMAIL { get { return ResourceManager.GetString("COL_EMAIL", _resourceCulture); } }
        /// <summary>Looks up "Field Position".</summary>
        public static string COL_FIELD_POSITION { get { return ResourceManager.GetString("COL_FIELD_POSITION", _resourceCulture); } }
        /// <summary>Looks up "Field Type".</summary>
        public static string COL_FIELD_TYPE { get { return ResourceManager.GetString("COL_FIELD_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Fixed".</summary>
        public static string COL_FIXED { get { return ResourceManager.GetString("COL_FIXED", _resourceCulture); } }
        /// <summary>Looks up "Invoice Date".</summary>
        public static string COL_INVOICE_DATE { get { return ResourceManager.GetString("COL_INVOICE_DATE", _resourceCulture); } }
        /// <summary>Looks up "Invoice No.".</summary>
        public static string COL_INVOICE_NO { get { return ResourceManager.GetString("COL_INVOICE_NO", _resourceCulture); } }
        /// <summary>Looks up "Label".</summary>
        public static string COL_LABEL { get { return ResourceManager.GetString("COL_LABEL", _resourceCulture); } }
        /// <summary>Looks up "Last Ordered".</summary>
        public static string COL_LAST_ORDERED { get { return ResourceManager.GetString("COL_LAST_ORDERED", _resourceCulture); } }
        /// <summary>Looks up "Last Received".</summary>
        public static string COL_LAST_RECEIVED { get { return ResourceManager.GetString("COL_LAST_RECEIVED", _resourceCulture); } }
        /// <summary>Looks up "Length".</summary>
        public static string COL_LENGTH { get { return ResourceManager.GetString("COL_LENGTH", _resourceCulture); } }
        /// <summary>Looks up "Limit Code".</summary>
        public static string COL_LIMIT_CODE { get { return ResourceManager.GetString("COL_LIMIT_CODE", _resourceCulture); } }
        /// <summary>Looks up "Limit Description".</summary>
        public static string COL_LIMIT_DESC { get { return ResourceManager.GetString("COL_LIMIT_DESC", _resourceCulture); } }
        /// <summary>Looks up "Line No.".</summary>
        public static string COL_LINE_NO { get { return ResourceManager.GetString("COL_LINE_NO", _resourceCulture); } }
        /// <summary>Looks up "Lot Size".</summary>
        public static string COL_LOT_SIZE { get { return ResourceManager.GetString("COL_LOT_SIZE", _resourceCulture); } }
        /// <summary>Looks up "Matrix Layout".</summary>
        public static string COL_MATRIX_LAYOUT { get { return ResourceManager.GetString("COL_MATRIX_LAYOUT", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order Amount".</summary>
        public static string COL_MIN_ORDER_AMT { get { return ResourceManager.GetString("COL_MIN_ORDER_AMT", _resourceCulture); } }
        /// <summary>Looks up "Modified".</summary>
        public static string COL_MODIFIED { get { return ResourceManager.GetString("COL_MODIFIED", _resourceCulture); } }
        /// <summary>Looks up "Open".</summary>
        public static string COL_OPEN { get { return ResourceManager.GetString("COL_OPEN", _resourceCulture); } }
        /// <summary>Looks up "Order Source".</summary>
        public static string COL_ORDER_SOURCE { get { return ResourceManager.GetString("COL_ORDER_SOURCE", _resourceCulture); } }
        /// <summary>Looks up "Phone".</summary>
        public static string COL_PHONE { get { return ResourceManager.GetString("COL_PHONE", _resourceCulture); } }
        /// <summary>Looks up "Purchase Tax".</summary>
        public static string COL_PURCH_TAX { get { return ResourceManager.GetString("COL_PURCH_TAX", _resourceCulture); } }
        /// <summary>Looks up "Purchase UOM".</summary>
        public static string COL_PURCH_UOM { get { return ResourceManager.GetString("COL_PURCH_UOM", _resourceCulture); } }
        /// <summary>Looks up "Quantity".</summary>
        public static string COL_QTY { get { return ResourceManager.GetString("COL_QTY", _resourceCulture); } }
        /// <summary>Looks up "Quantity Issued".</summary>
        public static string COL_QTY_ISS { get { return ResourceManager.GetString("COL_QTY_ISS", _resourceCulture); } }
        /// <summary>Looks up "Quantity Received".</summary>
        public static string COL_QTY_RCV { get { return ResourceManager.GetString("COL_QTY_RCV", _resourceCulture); } }
        /// <summary>Looks up "Reference".</summary>
        public static string COL_REF { get { return ResourceManager.GetString("COL_REF", _resourceCulture); } }
        /// <summary>Looks up "S".</summary>
        public static string COL_S { get { return ResourceManager.GetString("COL_S", _resourceCulture); } }
        /// <summary>Looks up "Sale Schedule".</summary>
        public static string COL_SALE_SCHEDULE { get { return ResourceManager.GetString("COL_SALE_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "Ship to City".</summary>
        public static string COL_SHIPTOCITY { get { return ResourceManager.GetString("COL_SHIPTOCITY", _resourceCulture); } }
        /// <summary>Looks up "Ship to Country".</summary>
        public static string COL_SHIPTOCOUNTRY { get { return ResourceManager.GetString("COL_SHIPTOCOUNTRY", _resourceCulture); } }
        /// <summary>Looks up "Ship to State".</summary>
        public static string COL_SHIPTOSTATE { get { return ResourceManager.GetString("COL_SHIPTOSTATE", _resourceCulture); } }
        /// <summary>Looks up "Ship to Zip Code".</summary>
        public static string COL_SHIPTOZIPCODE { get { return ResourceManager.GetString("COL_SHIPTOZIPCODE", _resourceCulture); } }
        /// <summary>Looks up "State".</summary>
        public static string COL_STATE { get { return ResourceManager.GetString("COL_STATE", _resourceCulture); } }
        /// <summary>Looks up "Store ID".</summary>
        public static string COL_STOREID { get { return ResourceManager.GetString("COL_STOREID", _resourceCulture); } }
        /// <summary>Looks up "Supplier Invoice No.".</summary>
        public static string COL_SUPP_INV_NO { get { return ResourceManager.GetString("COL_SUPP_INV_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Code".</summary>
        public static string COL_SUPPLIER_CODE { get { return ResourceManager.GetString("COL_SUPPLIER_CODE", _resourceCulture); } }
        /// <summary>Looks up "Supplier Delivery No.".</summary>
        public static string COL_SUPPLIER_DEL_NO { get { return ResourceManager.GetString("COL_SUPPLIER_DEL_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Name".</summary>
        public static string COL_SUPPLIER_NAME { get { return ResourceManager.GetString("COL_SUPPLIER_NAME", _resourceCulture); } }
        /// <summary>Looks up "T".</summary>
        public static string COL_T { get { return ResourceManager.GetString("COL_T", _resourceCulture); } }
        /// <summary>Looks up "Tax Base".</summary>
        public static string COL_TAX_BASE { get { return ResourceManager.GetString("COL_TAX_BASE", _resourceCulture); } }
        /// <summary>Looks up "Tax Code".</summary>
        public static string COL_TAX_CODE { get { return ResourceManager.GetString("COL_TAX_CODE", _resourceCulture); } }
        /// <summary>Looks up "Transfer".</summary>
        public static string COL_TRANSFER { get { return ResourceManager.GetString("COL_TRANSFER", _resourceCulture); } }
        /// <summary>Looks up "Zip".</summary>
        public static string COL_ZIP { get { return ResourceManager.GetString("COL_ZIP", _resourceCulture); } }
        /// <summary>Looks up "Attribute".</summary>
        public static string CONCAT_COL_ATTR { get { return ResourceManager.GetString("CONCAT_COL_ATTR", _resourceCulture); } }
        /// <summary>Looks up "Codes".</summary>
        public static string CONCAT_COL_CODES { get { return ResourceManager.GetString("CONCAT_COL_CODES", _resourceCulture); } }
        /// <summary>Looks up "When checked, the details pane of a purchase order is hidden when the order opens.".</summary>
        public static string CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_DETAILS_PANE_DESCRIPTION { get { return ResourceManager.GetString("CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_DETAILS_PANE_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "Hide Details Pane by Default".</summary>
        public static string CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_OPTION { get { return ResourceManager.GetString("CONFIG_OPTION_PURCHASE_ORDER_SHOW_HIDE_OPTION", _resourceCulture); } }
        /// <summary>Looks up "When checked, the supplier's cost and tax rate of an item are updated from the purchase order.".</summary>
        public static string CONFIG_OPTION_SUPP_COST_UPDATE_DESCRIPTION { get { return ResourceManager.GetString("CONFIG_OPTION_SUPP_COST_UPDATE_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "Update Supplier Cost and Tax Rate from Purchase Order".</summary>
        public static string CONFIG_OPTION_UPDATE_SUPP_COST_TAXRATE_FROM_PO { get { return ResourceManager.GetString("CONFIG_OPTION_UPDATE_SUPP_COST_TAXRATE_FROM_PO", _resourceCulture); } }
        /// <summary>Looks up "Save the item?".</summary>
        public static string CONFIRM_ITEM_SAVE { get { return ResourceManager.GetString("CONFIRM_ITEM_SAVE", _resourceCulture); } }
        /// <summary>Looks up "Connect to HQ".</summary>
        public static string CONNECT_TO_HQ { get { return ResourceManager.GetString("CONNECT_TO_HQ", _resourceCulture); } }
        /// <summary>Looks up "Constant 1".</summary>
        public static string CONSTANT1 { get { return ResourceManager.GetString("CONSTANT1", _resourceCulture); } }
        /// <summary>Looks up "Constant 2".</summary>
        public static string CONSTANT2 { get { return ResourceManager.GetString("CONSTANT2", _resourceCulture); } }
        /// <summary>Looks up "Constant 3".</summary>
        public static string CONSTANT3 { get { return ResourceManager.GetString("CONSTANT3", _resourceCulture); } }
        /// <summary>Looks up "Supplier Code".</summary>
        public static string CTL_LOC_GRID0 { get { return ResourceManager.GetString("CTL_LOC_GRID0", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string CTL_LOC_GRID1 { get { return ResourceManager.GetString("CTL_LOC_GRID1", _resourceCulture); } }
        /// <summary>Looks up "Advanced Filter".</summary>
        public static string CTL_STD_FLT_AF { get { return ResourceManager.GetString("CTL_STD_FLT_AF", _resourceCulture); } }
        /// <summary>Looks up "Alphanumeric (A-Z, a-z, 0-9)".</summary>
        public static string CTLUSERFIELD_ALPHANUM_AZ__az_09 { get { return ResourceManager.GetString("CTLUSERFIELD_ALPHANUM_AZ__az_09", _resourceCulture); } }
        /// <summary>Looks up "Lowercase alphanumeric (a-z, 0-9)".</summary>
        public static string CTLUSERFIELD_LOWERCASE_ALPHANUM_AZ_09 { get { return ResourceManager.GetString("CTLUSERFIELD_LOWERCASE_ALPHANUM_AZ_09", _resourceCulture); } }
        /// <summary>Looks up "Lowercase (a-z)".</summary>
        public static string CTLUSERFIELD_LOWERCASE_az { get { return ResourceManager.GetString("CTLUSERFIELD_LOWERCASE_az", _resourceCulture); } }
        /// <summary>Looks up "Numbers (0-9)".</summary>
        public static string CTLUSERFIELD_NUMBERS_09 { get { return ResourceManager.GetString("CTLUSERFIELD_NUMBERS_09", _resourceCulture); } }
        /// <summary>Looks up "Uppercase alphanumeric (A-Z, 0-9)".</summary>
        public static string CTLUSERFIELD_UPPERCASE_ALPHANUM_AZ_09 { get { return ResourceManager.GetString("CTLUSERFIELD_UPPERCASE_ALPHANUM_AZ_09", _resourceCulture); } }
        /// <summary>Looks up "Uppercase (A-Z)".</summary>
        public static string CTLUSERFIELD_UPPERCASE_AZ { get { return ResourceManager.GetString("CTLUSERFIELD_UPPERCASE_AZ", _resourceCulture); } }
        /// <summary>Looks up "Customer Account Number".</summary>
        public static string CUST_ACC_NUM { get { return ResourceManager.GetString("CUST_ACC_NUM", _resourceCulture); } }
        /// <summary>Looks up "First Name".</summary>
        public static string CUST_LBL_FNAME { get { return ResourceManager.GetString("CUST_LBL_FNAME", _resourceCulture); } }
        /// <summary>Looks up "Last Name".</summary>
        public static string CUST_LBL_LNAME { get { return ResourceManager.GetString("CUST_LBL_LNAME", _resourceCulture); } }
        /// <summary>Looks up "Notes".</summary>
        public static string CUST_LBL_NOTES { get { return ResourceManager.GetString("CUST_LBL_NOTES", _resourceCulture); } }
        /// <summary>Looks up "Voucher".</summary>
        public static string CUST_LBL_VOUCHER { get { return ResourceManager.GetString("CUST_LBL_VOUCHER", _resourceCulture); } }
        /// <summary>Looks up "Additional".</summary>
        public static string CUST_TAB_ADDITIONAL { get { return ResourceManager.GetString("CUST_TAB_ADDITIONAL", _resourceCulture); } }
        /// <summary>Looks up "Customer Options".</summary>
        public static string CUST_TAB_CUSTOPTIONAL { get { return ResourceManager.GetString("CUST_TAB_CUSTOPTIONAL", _resourceCulture); } }
        /// <summary>Looks up "Date (DDMMYY)".</summary>
        public static string DATE_DDMMYY { get { return ResourceManager.GetString("DATE_DDMMYY", _resourceCulture); } }
        /// <summary>Looks up "Department Code".</summary>
        public static string DEPT_CODE { get { return ResourceManager.GetString("DEPT_CODE", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string DESCRIPTION_CAPTION { get { return ResourceManager.GetString("DESCRIPTION_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Mix and match, percent off".</summary>
        public static string DISCOUNT_MIXMATCH_PERCENTOFF { get { return ResourceManager.GetString("DISCOUNT_MIXMATCH_PERCENTOFF", _resourceCulture); } }
        /// <summary>Looks up "Mix and match, unit price".</summary>
        public static string DISCOUNT_MIXMATCH_UNITPRICE { get { return ResourceManager.GetString("DISCOUNT_MIXMATCH_UNITPRICE", _resourceCulture); } }
        /// <summary>Looks up "Mix and match, unit price".</summary>
        public static string DISCOUNT_OPTION1_LBL { get { return ResourceManager.GetString("DISCOUNT_OPTION1_LBL", _resourceCulture); } }
        /// <summary>Looks up "Mix and match, percent off".</summary>
        public static string DISCOUNT_OPTION2_LBL { get { return ResourceManager.GetString("DISCOUNT_OPTION2_LBL", _resourceCulture); } }
        /// <summary>Looks up "Buy X, get Y, unit price".</summary>
        public static string DISCOUNT_OPTION3_LBL { get { return ResourceManager.GetString("DISCOUNT_OPTION3_LBL", _resourceCulture); } }
        /// <summary>Looks up "Buy X, get Y, percent off".</summary>
        public static string DISCOUNT_OPTION4_LBL { get { return ResourceManager.GetString("DISCOUNT_OPTION4_LBL", _resourceCulture); } }
        /// <summary>Looks up "Buy X, get Y, percent off".</summary>
        public static string DISCOUNT_XY_PERCENTOFF { get { return ResourceManager.GetString("DISCOUNT_XY_PERCENTOFF", _resourceCulture); } }
        /// <summary>Looks up "Buy X, get Y, unit price".</summary>
        public static string DISCOUNT_XY_UNITPRICE { get { return ResourceManager.GetString("DISCOUNT_XY_UNITPRICE", _resourceCulture); } }
        /// <summary>Looks up "Display Out Of Stock".</summary>
        public static string DISPLAY_OUT_OF_STOCK { get { return ResourceManager.GetString("DISPLAY_OUT_OF_STOCK", _resourceCulture); } }
        /// <summary>Looks up "Display Unknown Item Screen".</summary>
        public static string DISPLAY_UNKNOWN_ITEM_SCREEN { get { return ResourceManager.GetString("DISPLAY_UNKNOWN_ITEM_SCREEN", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Editing of Item Cost".</summary>
        public static string DO_NOT_ALLOW_TO_EDIT_iTEM_COST { get { return ResourceManager.GetString("DO_NOT_ALLOW_TO_EDIT_iTEM_COST", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Sale of Items Out of Stock".</summary>
        public static string DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK { get { return ResourceManager.GetString("DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK", _resourceCulture); } }
        /// <summary>Looks up "Don't Remember List Sorts".</summary>
        public static string DONT_REMB_LIST_SORTS { get { return ResourceManager.GetString("DONT_REMB_LIST_SORTS", _resourceCulture); } }
        /// <summary>Looks up "Don't Round Food Stamps".</summary>
        public static string DONT_ROUND_FOOD_STAMPS { get { return ResourceManager.GetString("DONT_ROUND_FOOD_STAMPS", _resourceCulture); } }
        /// <summary>Looks up "Enable Back Order".</summary>
        public static string EANBLE_BACK_ORDER { get { return ResourceManager.GetString("EANBLE_BACK_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Enable Force Logon Each Sale".</summary>
        public static string ENABLE_FORCE_LOGON_EACH_SALE { get { return ResourceManager.GetString("ENABLE_FORCE_LOGON_EACH_SALE", _resourceCulture); } }
        /// <summary>Looks up "Enable Global Customer".</summary>
        public static string ENABLE_GLOBLE_CUST { get { return ResourceManager.GetString("ENABLE_GLOBLE_CUST", _resourceCulture); } }
        /// <summary>Looks up "Enable RMS Network Service".</summary>
        public static string ENABLE_RMS_NETWORK_SERVICE { get { return ResourceManager.GetString("ENABLE_RMS_NETWORK_SERVICE", _resourceCulture); } }
        /// <summary>Looks up "Enforce Unique Serial No.".</summary>
        public static string ENFORCE_UNIQUE_SERIAL_NO { get { return ResourceManager.GetString("ENFORCE_UNIQUE_SERIAL_NO", _resourceCulture); } }
        /// <summary>Looks up "The value is too long (at most {0} characters).".</summary>
        public static string ERR_MSG_LEN_PHY_INV_WIZARD { get { return ResourceManager.GetString("ERR_MSG_LEN_PHY_INV_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "No data is available".</summary>
        public static string ERR_MSG_NO_DATA { get { return ResourceManager.GetString("ERR_MSG_NO_DATA", _resourceCulture); } }
        /// <summary>Looks up "Physical inventory wizard: {0}".</summary>
        public static string ERR_MSG_PHY_INV_WIZARD { get { return ResourceManager.GetString("ERR_MSG_PHY_INV_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "The store cannot be this store.".</summary>
        public static string ERR_MSG_STORE_CANNOT_SAME { get { return ResourceManager.GetString("ERR_MSG_STORE_CANNOT_SAME", _resourceCulture); } }
        /// <summary>Looks up "This combination already exists.".</summary>
        public static string ERR_UNIQUE_COMBINATION { get { return ResourceManager.GetString("ERR_UNIQUE_COMBINATION", _resourceCulture); } }
        /// <summary>Looks up "The data could not be read: ".</summary>
        public static string ERROR_GETDATAREADER { get { return ResourceManager.GetString("ERROR_GETDATAREADER", _resourceCulture); } }
        /// <summary>Looks up "Do you want to exit the application?".</summary>
        public static string EXITMSG { get { return ResourceManager.GetString("EXITMSG", _resourceCulture); } }
        /// <summary>Looks up "Item Category".</summary>
        public static string FLD_ITEM_CAT { get { return ResourceManager.GetString("FLD_ITEM_CAT", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Code".</summary>
        public static string FLD_ITEM_LC { get { return ResourceManager.GetString("FLD_ITEM_LC", _resourceCulture); } }
        /// <summary>Looks up "Item Quantity".</summary>
        public static string FLD_ITEM_QTY { get { return ResourceManager.GetString("FLD_ITEM_QTY", _resourceCulture); } }
        /// <summary>Looks up "Item Supplier".</summary>
        public static string FLD_ITEM_SUPP { get { return ResourceManager.GetString("FLD_ITEM_SUPP", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string FLD_ITEM_TYPE0 { get { return ResourceManager.GetString("FLD_ITEM_TYPE0", _resourceCulture); } }
        /// <summary>Looks up "Force Opening and Closing Amounts".</summary>
        public static string FORCE_OPEN_CLOSE_AMTS { get { return ResourceManager.GetString("FORCE_OPEN_CLOSE_AMTS", _resourceCulture); } }
        /// <summary>Looks up "Profile".</summary>
        public static string FORM_CAPTION_PROFILE { get { return ResourceManager.GetString("FORM_CAPTION_PROFILE", _resourceCulture); } }
        /// <summary>Looks up "Barcode Format".</summary>
        public static string FRM_CONF_OPT_BARC { get { return ResourceManager.GetString("FRM_CONF_OPT_BARC", _resourceCulture); } }
        /// <summary>Looks up "Options".</summary>
        public static string FRM_CONF_TAB_OP { get { return ResourceManager.GetString("FRM_CONF_TAB_OP", _resourceCulture); } }
        /// <summary>Looks up "Cost Adjustment Wizard".</summary>
        public static string FRM_COST_ADJUSTMENT_WIZ { get { return ResourceManager.GetString("FRM_COST_ADJUSTMENT_WIZ", _resourceCulture); } }
        /// <summary>Looks up "Open and Closed Batches".</summary>
        public static string FRM_HEADER_OPEN_AND_CLOSED_BATCHES { get { return ResourceManager.GetString("FRM_HEADER_OPEN_AND_CLOSED_BATCHES", _resourceCulture); } }
        /// <summary>Looks up "Import Data".</summary>
        public static string FRM_IMPORT_DATA { get { return ResourceManager.GetString("FRM_IMPORT_DATA", _resourceCulture); } }
        /// <summary>Looks up "Item Cost".</summary>
        public static string FRM_ITEM_COST { get { return ResourceManager.GetString("FRM_ITEM_COST", _resourceCulture); } }
        /// <summary>Looks up "Find".</summary>
        public static string FRM_LIST_SEARCH2 { get { return ResourceManager.GetString("FRM_LIST_SEARCH2", _resourceCulture); } }
        /// <summary>Looks up "List Settings".</summary>
        public static string FRM_LISTSET { get { return ResourceManager.GetString("FRM_LISTSET", _resourceCulture); } }
        /// <summary>Looks up "Layout".</summary>
        public static string FRM_LISTVIEW { get { return ResourceManager.GetString("FRM_LISTVIEW", _resourceCulture); } }
        /// <summary>Looks up "Accounts".</summary>
        public static string FRM_NAME_ACCOUNT { get { return ResourceManager.GetString("FRM_NAME_ACCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Discount".</summary>
        public static string FRM_NAME_DISCOUNT { get { return ResourceManager.GetString("FRM_NAME_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Item".</summary>
        public static string FRM_NAME_ITEM { get { return ResourceManager.GetString("FRM_NAME_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Item Message".</summary>
        public static string FRM_NAME_ITEM_MSG { get { return ResourceManager.GetString("FRM_NAME_ITEM_MSG", _resourceCulture); } }
        /// <summary>Looks up "Price range".</summary>
        public static string FRM_PRICERND_TXT_001 { get { return ResourceManager.GetString("FRM_PRICERND_TXT_001", _resourceCulture); } }
        /// <summary>Looks up "From".</summary>
        public static string FRM_PRICERND_TXT_002 { get { return ResourceManager.GetString("FRM_PRICERND_TXT_002", _resourceCulture); } }
        /// <summary>Looks up "To".</summary>
        public static string FRM_PRICERND_TXT_003 { get { return ResourceManager.GetString("FRM_PRICERND_TXT_003", _resourceCulture); } }
        /// <summary>Looks up "Rounding rules".</summary>
        public static string FRM_PRICERND_TXT_004 { get { return ResourceManager.GetString("FRM_PRICERND_TXT_004", _resourceCulture); } }
        /// <summary>Looks up "End price with".</summary>
        public static string FRM_PRICERND_TXT_006 { get { return ResourceManager.GetString("FRM_PRICERND_TXT_006", _resourceCulture); } }
        /// <summary>Looks up "Name".</summary>
        public static string FRM_PSW_TXT_NAME { get { return ResourceManager.GetString("FRM_PSW_TXT_NAME", _resourceCulture); } }
        /// <summary>Looks up "Reindex".</summary>
        public static string FRM_REINDEX { get { return ResourceManager.GetString("FRM_REINDEX", _resourceCulture); } }
        /// <summary>Looks up "Code".</summary>
        public static string FRM_SELECT_CODE { get { return ResourceManager.GetString("FRM_SELECT_CODE", _resourceCulture); } }
        /// <summary>Looks up "Name".</summary>
        public static string FRM_SELECT_NAME { get { return ResourceManager.GetString("FRM_SELECT_NAME", _resourceCulture); } }
        /// <summary>Looks up "New Query".</summary>
        public static string FRM_TITLE_NEW_QUERY { get { return ResourceManager.GetString("FRM_TITLE_NEW_QUERY", _resourceCulture); } }
        /// <summary>Looks up "The settings have changed. The application will now restart.".</summary>
        public static string GLOBLE_APP_RESTART { get { return ResourceManager.GetString("GLOBLE_APP_RESTART", _resourceCulture); } }
        /// <summary>Looks up "Commission".</summary>
        public static string GRB_SALESREPR_COMM { get { return ResourceManager.GetString("GRB_SALESREPR_COMM", _resourceCulture); } }
        /// <summary>Looks up "Batch".</summary>
        public static string GRID_HEADER_BATCH { get { return ResourceManager.GetString("GRID_HEADER_BATCH", _resourceCulture); } }
        /// <summary>Looks up "Block Sales".</summary>
        public static string GRP_BLOCK_SALES { get { return ResourceManager.GetString("GRP_BLOCK_SALES", _resourceCulture); } }
        /// <summary>Looks up "Data Options".</summary>
        public static string GRP_CAPTION_DATA_OPTIONS { get { return ResourceManager.GetString("GRP_CAPTION_DATA_OPTIONS", _resourceCulture); } }
        /// <summary>Looks up "Manage Aliases".</summary>
        public static string GRP_CAPTION_MANAGE_ALIASES { get { return ResourceManager.GetString("GRP_CAPTION_MANAGE_ALIASES", _resourceCulture); } }
        /// <summary>Looks up "Manage Kits".</summary>
        public static string GRP_CAPTION_MANAGE_KITS { get { return ResourceManager.GetString("GRP_CAPTION_MANAGE_KITS", _resourceCulture); } }
        /// <summary>Looks up "Manage Serials".</summary>
        public static string GRP_CAPTION_MANAGE_SERIALS { get { return ResourceManager.GetString("GRP_CAPTION_MANAGE_SERIALS", _resourceCulture); } }
        /// <summary>Looks up "Manage Substitutes".</summary>
        public static string GRP_CAPTION_MANAGE_SUBSTI { get { return ResourceManager.GetString("GRP_CAPTION_MANAGE_SUBSTI", _resourceCulture); } }
        /// <summary>Looks up "Manage Supplier".</summary>
        public static string GRP_CAPTION_MANAGE_SUPP { get { return ResourceManager.GetString("GRP_CAPTION_MANAGE_SUPP", _resourceCulture); } }
        /// <summary>Looks up "Commission Basis".</summary>
        public static string GRP_COMMISSION_BASIS { get { return ResourceManager.GetString("GRP_COMMISSION_BASIS", _resourceCulture); } }
        /// <summary>Looks up "Commission Schedule".</summary>
        public static string GRP_COMMISSION_SCHEDULE { get { return ResourceManager.GetString("GRP_COMMISSION_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "File Specification".</summary>
        public static string GRP_IMPORT_FILE_SPECIFICATION { get { return ResourceManager.GetString("GRP_IMPORT_FILE_SPECIFICATION", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Codes".</summary>
        public static string GRP_ITEM_LOOKUP_CODES { get { return ResourceManager.GetString("GRP_ITEM_LOOKUP_CODES", _resourceCulture); } }
        /// <summary>Looks up "Last Counted".</summary>
        public static string GRP_LAST_COUNTED { get { return ResourceManager.GetString("GRP_LAST_COUNTED", _resourceCulture); } }
        /// <summary>Looks up "Number of Labels per Item".</summary>
        public static string GRP_NUM_OF_LABEL_PER_ITEM { get { return ResourceManager.GetString("GRP_NUM_OF_LABEL_PER_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Order Guidance".</summary>
        public static string GRP_ORDER_GUIDENCE { get { return ResourceManager.GetString("GRP_ORDER_GUIDENCE", _resourceCulture); } }
        /// <summary>Looks up "Over/Short Limits".</summary>
        public static string GRP_OVER_LIMIT { get { return ResourceManager.GetString("GRP_OVER_LIMIT", _resourceCulture); } }
        /// <summary>Looks up "Price Bounds".</summary>
        public static string GRP_PRICE_BOUNDS { get { return ResourceManager.GetString("GRP_PRICE_BOUNDS", _resourceCulture); } }
        /// <summary>Looks up "Sales History".</summary>
        public static string GRP_SALES_HISTORY { get { return ResourceManager.GetString("GRP_SALES_HISTORY", _resourceCulture); } }
        /// <summary>Looks up "Selection Options".</summary>
        public static string GRP_SELECTION_OPT { get { return ResourceManager.GetString("GRP_SELECTION_OPT", _resourceCulture); } }
        /// <summary>Looks up "Options".</summary>
        public static string GRPBOX_OPTIONS { get { return ResourceManager.GetString("GRPBOX_OPTIONS", _resourceCulture); } }
        /// <summary>Looks up "Posted Receipts".</summary>
        public static string HIST_POSTED_RCPTS { get { return ResourceManager.GetString("HIST_POSTED_RCPTS", _resourceCulture); } }
        /// <summary>Looks up "Items not supplied by the selected supplier:".</summary>
        public static string ImportOrder_Log_NotBelongToSelectedSupplier { get { return ResourceManager.GetString("ImportOrder_Log_NotBelongToSelectedSupplier", _resourceCulture); } }
        /// <summary>Looks up "Items that do not exist:".</summary>
        public static string ImportOrder_Log_NotExist { get { return ResourceManager.GetString("ImportOrder_Log_NotExist", _resourceCulture); } }
        /// <summary>Looks up "Items not on the {0}:".</summary>
        public static string ImportOrder_Log_NotOnOrder { get { return ResourceManager.GetString("ImportOrder_Log_NotOnOrder", _resourceCulture); } }
        /// <summary>Looks up "Items that may not be ordered:".</summary>
        public static string ImportOrder_Log_NotOrder { get { return ResourceManager.GetString("ImportOrder_Log_NotOrder", _resourceCulture); } }
        /// <summary>Looks up "The increment of the next number is not a valid number.".</summary>
        public static string INCREMENT_NEXT_NUMBER_BY_IS_NOT_A_VALID_NUMBER { get { return ResourceManager.GetString("INCREMENT_NEXT_NUMBER_BY_IS_NOT_A_VALID_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Credit Note".</summary>
        public static string INV_CR_NOTE { get { return ResourceManager.GetString("INV_CR_NOTE", _resourceCulture); } }
        /// <summary>Looks up "Invoice".</summary>
        public static string INV_INVOICE { get { return ResourceManager.GetString("INV_INVOICE", _resourceCulture); } }
        /// <summary>Looks up "Physical Inventory".</summary>
        public static string INV_PHYSICALINVENTORY { get { return ResourceManager.GetString("INV_PHYSICALINVENTORY", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string INV_SUPPLIER { get { return ResourceManager.GetString("INV_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Suppliers".</summary>
        public static string INV_SUPPLIERS { get { return ResourceManager.GetString("INV_SUPPLIERS", _resourceCulture); } }
        /// <summary>Looks up "Purchase Worksheet".</summary>
        public static string INV_WKSH_PURCHASE { get { return ResourceManager.GetString("INV_WKSH_PURCHASE", _resourceCulture); } }
        /// <summary>Looks up "Transfer In Worksheet".</summary>
        public static string INV_WKSH_TRIN { get { return ResourceManager.GetString("INV_WKSH_TRIN", _resourceCulture); } }
        /// <summary>Looks up "Comment".</summary>
        public static string INVOICE_LBL_COMMENT { get { return ResourceManager.GetString("INVOICE_LBL_COMMENT", _resourceCulture); } }
        /// <summary>Looks up "Currency/Rate".</summary>
        public static string INVOICE_LBL_CUR { get { return ResourceManager.GetString("INVOICE_LBL_CUR", _resourceCulture); } }
        /// <summary>Looks up "Delivered Item Cost".</summary>
        public static string INVOICE_LBL_DELITEMCOST { get { return ResourceManager.GetString("INVOICE_LBL_DELITEMCOST", _resourceCulture); } }
        /// <summary>Looks up "Order/Delivery No.".</summary>
        public static string INVOICE_LBL_DELIVERYNO { get { return ResourceManager.GetString("INVOICE_LBL_DELIVERYNO", _resourceCulture); } }
        /// <summary>Looks up "Invoice Amount".</summary>
        public static string INVOICE_LBL_INV_AMT { get { return ResourceManager.GetString("INVOICE_LBL_INV_AMT", _resourceCulture); } }
        /// <summary>Looks up "Invoice Date".</summary>
        public static string INVOICE_LBL_INV_DT { get { return ResourceManager.GetString("INVOICE_LBL_INV_DT", _resourceCulture); } }
        /// <summary>Looks up "Invoice Discount".</summary>
        public static string INVOICE_LBL_INVDIS { get { return ResourceManager.GetString("INVOICE_LBL_INVDIS", _resourceCulture); } }
        /// <summary>Looks up "Invoice No.".</summary>
        public static string INVOICE_LBL_INVOICENO { get { return ResourceManager.GetString("INVOICE_LBL_INVOICENO", _resourceCulture); } }
        /// <summary>Looks up "Invoice Status".</summary>
        public static string INVOICE_LBL_INVOICESTATUS { get { return ResourceManager.GetString("INVOICE_LBL_INVOICESTATUS", _resourceCulture); } }
        /// <summary>Looks up "Item Cost".</summary>
        public static string INVOICE_LBL_ITEMCOST { get { return ResourceManager.GetString("INVOICE_LBL_ITEMCOST", _resourceCulture); } }
        /// <summary>Looks up "Local Currency".</summary>
        public static string INVOICE_LBL_LOCALCUR { get { return ResourceManager.GetString("INVOICE_LBL_LOCALCUR", _resourceCulture); } }
        /// <summary>Looks up "Posting Date".</summary>
        public static string INVOICE_LBL_POSTINGDT { get { return ResourceManager.GetString("INVOICE_LBL_POSTINGDT", _resourceCulture); } }
        /// <summary>Looks up "Purchaser".</summary>
        public static string INVOICE_LBL_PURCHASER { get { return ResourceManager.GetString("INVOICE_LBL_PURCHASER", _resourceCulture); } }
        /// <summary>Looks up "Quantity Delivered, Not Invoiced".</summary>
        public static string INVOICE_LBL_QTYDELNI { get { return ResourceManager.GetString("INVOICE_LBL_QTYDELNI", _resourceCulture); } }
        /// <summary>Looks up "Reference".</summary>
        public static string INVOICE_LBL_REFERANCE { get { return ResourceManager.GetString("INVOICE_LBL_REFERANCE", _resourceCulture); } }
        /// <summary>Looks up "Sales Tax".</summary>
        public static string INVOICE_LBL_SALESTAX { get { return ResourceManager.GetString("INVOICE_LBL_SALESTAX", _resourceCulture); } }
        /// <summary>Looks up "Subtotal".</summary>
        public static string INVOICE_LBL_SUBTOTAL { get { return ResourceManager.GetString("INVOICE_LBL_SUBTOTAL", _resourceCulture); } }
        /// <summary>Looks up "Supplier Invoice No.".</summary>
        public static string INVOICE_LBL_SUPPINV_NO { get { return ResourceManager.GetString("INVOICE_LBL_SUPPINV_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Name".</summary>
        public static string INVOICE_LBL_SUPPLIERNAME { get { return ResourceManager.GetString("INVOICE_LBL_SUPPLIERNAME", _resourceCulture); } }
        /// <summary>Looks up "Terms".</summary>
        public static string INVOICE_LBL_TERMS { get { return ResourceManager.GetString("INVOICE_LBL_TERMS", _resourceCulture); } }
        /// <summary>Looks up "Invoice Item Card".</summary>
        public static string INVOICEITEMCARD_FORM_CAPTION { get { return ResourceManager.GetString("INVOICEITEMCARD_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Details".</summary>
        public static string INVOICEITEMCARD_LBL_DETAILS { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_DETAILS", _resourceCulture); } }
        /// <summary>Looks up "Extended Cost".</summary>
        public static string INVOICEITEMCARD_LBL_EXTCOST { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_EXTCOST", _resourceCulture); } }
        /// <summary>Looks up "Line Discounts".</summary>
        public static string INVOICEITEMCARD_LBL_LINEDIS { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_LINEDIS", _resourceCulture); } }
        /// <summary>Looks up "Line No.".</summary>
        public static string INVOICEITEMCARD_LBL_LINENO { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_LINENO", _resourceCulture); } }
        /// <summary>Looks up "Order/Delivery No.".</summary>
        public static string INVOICEITEMCARD_LBL_ORDERNO { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_ORDERNO", _resourceCulture); } }
        /// <summary>Looks up "Order Number".</summary>
        public static string INVOICEITEMCARD_LBL_ORDERNUMBER { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_ORDERNUMBER", _resourceCulture); } }
        /// <summary>Looks up "Unit Cost".</summary>
        public static string INVOICEITEMCARD_LBL_UNITCOST { get { return ResourceManager.GetString("INVOICEITEMCARD_LBL_UNITCOST", _resourceCulture); } }
        /// <summary>Looks up "Invoices".</summary>
        public static string INVOICES_FORM_CAPTION { get { return ResourceManager.GetString("INVOICES_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Header".</summary>
        public static string INVOICES_TAB_CAPTION1 { get { return ResourceManager.GetString("INVOICES_TAB_CAPTION1", _resourceCulture); } }
        /// <summary>Looks up "Items".</summary>
        public static string INVOICES_TAB_CAPTION2 { get { return ResourceManager.GetString("INVOICES_TAB_CAPTION2", _resourceCulture); } }
        /// <summary>Looks up "Charges".</summary>
        public static string INVOICES_TAB_CAPTION3 { get { return ResourceManager.GetString("INVOICES_TAB_CAPTION3", _resourceCulture); } }
        /// <summary>Looks up "Item Bar Code".</summary>
        public static string ITEM_BARCODE_CAPTION { get { return ResourceManager.GetString("ITEM_BARCODE_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Available Quantity".</summary>
        public static string ITEM_COLCAP_AVAILQTY { get { return ResourceManager.GetString("ITEM_COLCAP_AVAILQTY", _resourceCulture); } }
        /// <summary>Looks up "Extended Description".</summary>
        public static string ITEM_COLCAP_EXTDESC { get { return ResourceManager.GetString("ITEM_COLCAP_EXTDESC", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Code".</summary>
        public static string ITEM_COLCAP_ITEMLC { get { return ResourceManager.GetString("ITEM_COLCAP_ITEMLC", _resourceCulture); } }
        /// <summary>Looks up "Item Type".</summary>
        public static string ITEM_COLCAP_ITEMTY { get { return ResourceManager.GetString("ITEM_COLCAP_ITEMTY", _resourceCulture); } }
        /// <summary>Looks up "Last Cost".</summary>
        public static string ITEM_COLCAP_LASTCOST { get { return ResourceManager.GetString("ITEM_COLCAP_LASTCOST", _resourceCulture); } }
        /// <summary>Looks up "Last Sold".</summary>
        public static string ITEM_COLCAP_LASTSOLD { get { return ResourceManager.GetString("ITEM_COLCAP_LASTSOLD", _resourceCulture); } }
        /// <summary>Looks up "Price A".</summary>
        public static string ITEM_COLCAP_PRICEA { get { return ResourceManager.GetString("ITEM_COLCAP_PRICEA", _resourceCulture); } }
        /// <summary>Looks up "Price B".</summary>
        public static string ITEM_COLCAP_PRICEB { get { return ResourceManager.GetString("ITEM_COLCAP_PRICEB", _resourceCulture); } }
        /// <summary>Looks up "Price C".</summary>
        public static string ITEM_COLCAP_PRICEC { get { return ResourceManager.GetString("ITEM_COLCAP_PRICEC", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 1".</summary>
        public static string ITEM_COLCAP_SUBDESC1 { get { return ResourceManager.GetString("ITEM_COLCAP_SUBDESC1", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 2".</summary>
        public static string ITEM_COLCAP_SUBDESC2 { get { return ResourceManager.GetString("ITEM_COLCAP_SUBDESC2", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 3".</summary>
        public static string ITEM_COLCAP_SUBDESC3 { get { return ResourceManager.GetString("ITEM_COLCAP_SUBDESC3", _resourceCulture); } }
        /// <summary>Looks up "Supplier Name".</summary>
        public static string ITEM_COLCAP_SUPNAME { get { return ResourceManager.GetString("ITEM_COLCAP_SUPNAME", _resourceCulture); } }
        /// <summary>Looks up "This item lookup code is already assigned:".</summary>
        public static string ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED { get { return ResourceManager.GetString("ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED", _resourceCulture); } }
        /// <summary>Looks up "An item lookup code cannot be longer than 25 characters.".</summary>
        public static string ITEM_LOOKUP_CODES_CANNOT_EXCEED_25_CHARACTERS { get { return ResourceManager.GetString("ITEM_LOOKUP_CODES_CANNOT_EXCEED_25_CHARACTERS", _resourceCulture); } }
        /// <summary>Looks up "Item Movement History".</summary>
        public static string ITEM_MOVE_HIS_REPORT { get { return ResourceManager.GetString("ITEM_MOVE_HIS_REPORT", _resourceCulture); } }
        /// <summary>Looks up "Item Purchase UOM".</summary>
        public static string ITEM_PURCH_UOM { get { return ResourceManager.GetString("ITEM_PURCH_UOM", _resourceCulture); } }
        /// <summary>Looks up "Currency Code".</summary>
        public static string ITEMADDPRICE_LBL_CURRENCYCODE { get { return ResourceManager.GetString("ITEMADDPRICE_LBL_CURRENCYCODE", _resourceCulture); } }
        /// <summary>Looks up "Supplier Cost".</summary>
        public static string ITEMADDPRICE_LBL_SUPCOST { get { return ResourceManager.GetString("ITEMADDPRICE_LBL_SUPCOST", _resourceCulture); } }
        /// <summary>Looks up "Item Card".</summary>
        public static string ITEMCARD_FORM_CAPTION { get { return ResourceManager.GetString("ITEMCARD_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Current".</summary>
        public static string ITEMCARD_GRB_CURRENT { get { return ResourceManager.GetString("ITEMCARD_GRB_CURRENT", _resourceCulture); } }
        /// <summary>Looks up "History".</summary>
        public static string ITEMCARD_GRB_HISTORY { get { return ResourceManager.GetString("ITEMCARD_GRB_HISTORY", _resourceCulture); } }
        /// <summary>Looks up "KPI Data".</summary>
        public static string ITEMCARD_GRB_KPIDATA { get { return ResourceManager.GetString("ITEMCARD_GRB_KPIDATA", _resourceCulture); } }
        /// <summary>Looks up "Ordering Guidance".</summary>
        public static string ITEMCARD_GRB_ORDERGUIDANCE { get { return ResourceManager.GetString("ITEMCARD_GRB_ORDERGUIDANCE", _resourceCulture); } }
        /// <summary>Looks up "Order History".</summary>
        public static string ITEMCARD_GRB_ORDERHISTORY { get { return ResourceManager.GetString("ITEMCARD_GRB_ORDERHISTORY", _resourceCulture); } }
        /// <summary>Looks up "Reorder".</summary>
        public static string ITEMCARD_GRB_REORDER { get { return ResourceManager.GetString("ITEMCARD_GRB_REORDER", _resourceCulture); } }
        /// <summary>Looks up "Sale History".</summary>
        public static string ITEMCARD_GRB_SALEHISTORY { get { return ResourceManager.GetString("ITEMCARD_GRB_SALEHISTORY", _resourceCulture); } }
        /// <summary>Looks up "Bin Location".</summary>
        public static string ITEMCARD_LBL_BINLOC { get { return ResourceManager.GetString("ITEMCARD_LBL_BINLOC", _resourceCulture); } }
        /// <summary>Looks up "Child Quantity".</summary>
        public static string ITEMCARD_LBL_CHILDQUANTITY { get { return ResourceManager.GetString("ITEMCARD_LBL_CHILDQUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Child/Kit Reorder".</summary>
        public static string ITEMCARD_LBL_CHILDREORDER { get { return ResourceManager.GetString("ITEMCARD_LBL_CHILDREORDER", _resourceCulture); } }
        /// <summary>Looks up "Do Not Order".</summary>
        public static string ITEMCARD_LBL_DONOTORDER { get { return ResourceManager.GetString("ITEMCARD_LBL_DONOTORDER", _resourceCulture); } }
        /// <summary>Looks up "Item Type".</summary>
        public static string ITEMCARD_LBL_ITEMTYPE { get { return ResourceManager.GetString("ITEMCARD_LBL_ITEMTYPE", _resourceCulture); } }
        /// <summary>Looks up "Member of".</summary>
        public static string ITEMCARD_LBL_MEMBEROF { get { return ResourceManager.GetString("ITEMCARD_LBL_MEMBEROF", _resourceCulture); } }
        /// <summary>Looks up "Parent Item".</summary>
        public static string ITEMCARD_LBL_PARENTITEM { get { return ResourceManager.GetString("ITEMCARD_LBL_PARENTITEM", _resourceCulture); } }
        /// <summary>Looks up "Purchase UOM".</summary>
        public static string ITEMCARD_LBL_PURCHASEUOM { get { return ResourceManager.GetString("ITEMCARD_LBL_PURCHASEUOM", _resourceCulture); } }
        /// <summary>Looks up "Tare Weight".</summary>
        public static string ITEMCARD_LBL_TAREWT { get { return ResourceManager.GetString("ITEMCARD_LBL_TAREWT", _resourceCulture); } }
        /// <summary>Looks up "Unit of Measure".</summary>
        public static string ITEMCARD_LBL_UNITOFM { get { return ResourceManager.GetString("ITEMCARD_LBL_UNITOFM", _resourceCulture); } }
        /// <summary>Looks up "UOM Quantity 1".</summary>
        public static string ITEMCARD_LBL_UNMQTY1 { get { return ResourceManager.GetString("ITEMCARD_LBL_UNMQTY1", _resourceCulture); } }
        /// <summary>Looks up "UOM Quantity 2".</summary>
        public static string ITEMCARD_LBL_UNMQTY2 { get { return ResourceManager.GetString("ITEMCARD_LBL_UNMQTY2", _resourceCulture); } }
        /// <summary>Looks up "UOM Quantity 3".</summary>
        public static string ITEMCARD_LBL_UNMQTY3 { get { return ResourceManager.GetString("ITEMCARD_LBL_UNMQTY3", _resourceCulture); } }
        /// <summary>Looks up "Inventory".</summary>
        public static string ITEMCARD_TAB_CAPTION { get { return ResourceManager.GetString("ITEMCARD_TAB_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Purchase".</summary>
        public static string ITEMCARD_TAB_PURCHASE { get { return ResourceManager.GetString("ITEMCARD_TAB_PURCHASE", _resourceCulture); } }
        /// <summary>Looks up "Price Rules".</summary>
        public static string ITEMFORMULA_CMD_PRICERULES { get { return ResourceManager.GetString("ITEMFORMULA_CMD_PRICERULES", _resourceCulture); } }
        /// <summary>Looks up "Item Formula".</summary>
        public static string ITEMFORMULA_FORM_CAPTION { get { return ResourceManager.GetString("ITEMFORMULA_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Set Field Name".</summary>
        public static string ITEMFORMULA_GRB_FIELDNAME { get { return ResourceManager.GetString("ITEMFORMULA_GRB_FIELDNAME", _resourceCulture); } }
        /// <summary>Looks up "Rounding".</summary>
        public static string ITEMFORMULA_LBL_ROUNDING { get { return ResourceManager.GetString("ITEMFORMULA_LBL_ROUNDING", _resourceCulture); } }
        /// <summary>Looks up "Item List".</summary>
        public static string ITEMLIST_FORM_CAPTION { get { return ResourceManager.GetString("ITEMLIST_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Code".</summary>
        public static string ITEMLOOKUPCODE { get { return ResourceManager.GetString("ITEMLOOKUPCODE", _resourceCulture); } }
        /// <summary>Looks up "Item Matrix".</summary>
        public static string ITEMMATRIX_FORM_CAPTION { get { return ResourceManager.GetString("ITEMMATRIX_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Dimension".</summary>
        public static string ITEMMATRIX_LBL_DIM { get { return ResourceManager.GetString("ITEMMATRIX_LBL_DIM", _resourceCulture); } }
        /// <summary>Looks up "Item Movement".</summary>
        public static string ITEMMOVE_FORM_CAPTION { get { return ResourceManager.GetString("ITEMMOVE_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "PO Number".</summary>
        public static string ITEMMOVE_LBL_PON { get { return ResourceManager.GetString("ITEMMOVE_LBL_PON", _resourceCulture); } }
        /// <summary>Looks up "Quantity".</summary>
        public static string ITEMMOVE_LBL_QUANTITY { get { return ResourceManager.GetString("ITEMMOVE_LBL_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Serial".</summary>
        public static string ITEMMOVE_LBL_SERIAL { get { return ResourceManager.GetString("ITEMMOVE_LBL_SERIAL", _resourceCulture); } }
        /// <summary>Looks up "Transactions".</summary>
        public static string ITEMMOVE_LBL_TRANS { get { return ResourceManager.GetString("ITEMMOVE_LBL_TRANS", _resourceCulture); } }
        /// <summary>Looks up "Item Price".</summary>
        public static string ITEMPRICE_FORM_CAPTION { get { return ResourceManager.GetString("ITEMPRICE_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Buydown Pricing".</summary>
        public static string ITEMPRICE_GRB_BUYDOWNPRICING { get { return ResourceManager.GetString("ITEMPRICE_GRB_BUYDOWNPRICING", _resourceCulture); } }
        /// <summary>Looks up "General Pricing".</summary>
        public static string ITEMPRICE_GRB_GENPRICING { get { return ResourceManager.GetString("ITEMPRICE_GRB_GENPRICING", _resourceCulture); } }
        /// <summary>Looks up "Price Bounds".</summary>
        public static string ITEMPRICE_GRB_PRICEBOUND { get { return ResourceManager.GetString("ITEMPRICE_GRB_PRICEBOUND", _resourceCulture); } }
        /// <summary>Looks up "Sale Pricing".</summary>
        public static string ITEMPRICE_GRB_SALEPRICING { get { return ResourceManager.GetString("ITEMPRICE_GRB_SALEPRICING", _resourceCulture); } }
        /// <summary>Looks up "Cost".</summary>
        public static string ITEMPRICE_LBL_COST { get { return ResourceManager.GetString("ITEMPRICE_LBL_COST", _resourceCulture); } }
        /// <summary>Looks up "Local Cost".</summary>
        public static string ITEMPRICE_LBL_LOCALCOST { get { return ResourceManager.GetString("ITEMPRICE_LBL_LOCALCOST", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order".</summary>
        public static string ITEMPRICE_LBL_MINORDER { get { return ResourceManager.GetString("ITEMPRICE_LBL_MINORDER", _resourceCulture); } }
        /// <summary>Looks up "MPQ".</summary>
        public static string ITEMPRICE_LBL_MPQ { get { return ResourceManager.GetString("ITEMPRICE_LBL_MPQ", _resourceCulture); } }
        /// <summary>Looks up "Primary".</summary>
        public static string ITEMPRICE_LBL_PRIMARY { get { return ResourceManager.GetString("ITEMPRICE_LBL_PRIMARY", _resourceCulture); } }
        /// <summary>Looks up "Reorder".</summary>
        public static string ITEMPRICE_LBL_REORDER { get { return ResourceManager.GetString("ITEMPRICE_LBL_REORDER", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string ITEMPRICE_LBL_SUPPLIER { get { return ResourceManager.GetString("ITEMPRICE_LBL_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string ITEMPRICE_TAB_LBL_SUPPLIER { get { return ResourceManager.GetString("ITEMPRICE_TAB_LBL_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "This item is on sale".</summary>
        public static string ITEMPRICING_CHK_ITEMONSALE { get { return ResourceManager.GetString("ITEMPRICING_CHK_ITEMONSALE", _resourceCulture); } }
        /// <summary>Looks up "Lower Bound".</summary>
        public static string ITEMPRICING_LBL_LOWERBOUND { get { return ResourceManager.GetString("ITEMPRICING_LBL_LOWERBOUND", _resourceCulture); } }
        /// <summary>Looks up "MSRP".</summary>
        public static string ITEMPRICING_LBL_MSRP { get { return ResourceManager.GetString("ITEMPRICING_LBL_MSRP", _resourceCulture); } }
        /// <summary>Looks up "Profit Margin".</summary>
        public static string ITEMPRICING_LBL_PROFITMARGIN { get { return ResourceManager.GetString("ITEMPRICING_LBL_PROFITMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Sale Price".</summary>
        public static string ITEMPRICING_LBL_SALEPRICE { get { return ResourceManager.GetString("ITEMPRICING_LBL_SALEPRICE", _resourceCulture); } }
        /// <summary>Looks up "Upper Bound".</summary>
        public static string ITEMPRICING_LBL_UPPERBOUND { get { return ResourceManager.GetString("ITEMPRICING_LBL_UPPERBOUND", _resourceCulture); } }
        /// <summary>Looks up "Buy-down Price".</summary>
        public static string ITEMPRICING_OPT_BUYDNPRICE { get { return ResourceManager.GetString("ITEMPRICING_OPT_BUYDNPRICE", _resourceCulture); } }
        /// <summary>Looks up "Buy-down Quantity".</summary>
        public static string ITEMPRICING_OPT_BUYDNQUN { get { return ResourceManager.GetString("ITEMPRICING_OPT_BUYDNQUN", _resourceCulture); } }
        /// <summary>Looks up "This sale is in effect for a specific period".</summary>
        public static string ITEMPRICING_OPT_PERIOD { get { return ResourceManager.GetString("ITEMPRICING_OPT_PERIOD", _resourceCulture); } }
        /// <summary>Looks up "This sale is in effect according to a schedule".</summary>
        public static string ITEMPRICING_OPT_SCHEDULE { get { return ResourceManager.GetString("ITEMPRICING_OPT_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "UOM".</summary>
        public static string ITEMPRICING_OPT_UOM { get { return ResourceManager.GetString("ITEMPRICING_OPT_UOM", _resourceCulture); } }
        /// <summary>Looks up "The title "{0}" is already used.".</summary>
        public static string ITEMPROFILE_CHECKTITLE { get { return ResourceManager.GetString("ITEMPROFILE_CHECKTITLE", _resourceCulture); } }
        /// <summary>Looks up "Landscape".</summary>
        public static string LABELDESIGNER_CHK_LANDSCAPE { get { return ResourceManager.GetString("LABELDESIGNER_CHK_LANDSCAPE", _resourceCulture); } }
        /// <summary>Looks up "Portrait".</summary>
        public static string LABELDESIGNER_CHK_PORTRAIT { get { return ResourceManager.GetString("LABELDESIGNER_CHK_PORTRAIT", _resourceCulture); } }
        /// <summary>Looks up "Bottom Margin".</summary>
        public static string LABELDESIGNER_LBL_BOTTOMMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_BOTTOMMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Column Margin".</summary>
        public static string LABELDESIGNER_LBL_COLMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_COLMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Columns".</summary>
        public static string LABELDESIGNER_LBL_COLS { get { return ResourceManager.GetString("LABELDESIGNER_LBL_COLS", _resourceCulture); } }
        /// <summary>Looks up "Enter a name for the label.".</summary>
        public static string LABELDESIGNER_LBL_ENTERNAME { get { return ResourceManager.GetString("LABELDESIGNER_LBL_ENTERNAME", _resourceCulture); } }
        /// <summary>Looks up "Select Existing Label".</summary>
        public static string LABELDESIGNER_LBL_EXISTINGLABEL { get { return ResourceManager.GetString("LABELDESIGNER_LBL_EXISTINGLABEL", _resourceCulture); } }
        /// <summary>Looks up "Grid Size".</summary>
        public static string LABELDESIGNER_LBL_GRIDSIZE { get { return ResourceManager.GetString("LABELDESIGNER_LBL_GRIDSIZE", _resourceCulture); } }
        /// <summary>Looks up "Label Height".</summary>
        public static string LABELDESIGNER_LBL_HEIGHT { get { return ResourceManager.GetString("LABELDESIGNER_LBL_HEIGHT", _resourceCulture); } }
        /// <summary>Looks up "Left Margin".</summary>
        public static string LABELDESIGNER_LBL_LEFTMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_LEFTMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Orientation".</summary>
        public static string LABELDESIGNER_LBL_ORIENTATION { get { return ResourceManager.GetString("LABELDESIGNER_LBL_ORIENTATION", _resourceCulture); } }
        /// <summary>Looks up "Right Margin".</summary>
        public static string LABELDESIGNER_LBL_RIGHTMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_RIGHTMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Row Margin".</summary>
        public static string LABELDESIGNER_LBL_ROWMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_ROWMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Rows".</summary>
        public static string LABELDESIGNER_LBL_ROWS { get { return ResourceManager.GetString("LABELDESIGNER_LBL_ROWS", _resourceCulture); } }
        /// <summary>Looks up "Top Margin".</summary>
        public static string LABELDESIGNER_LBL_TOPMARGIN { get { return ResourceManager.GetString("LABELDESIGNER_LBL_TOPMARGIN", _resourceCulture); } }
        /// <summary>Looks up "Unit".</summary>
        public static string LABELDESIGNER_LBL_UNIT { get { return ResourceManager.GetString("LABELDESIGNER_LBL_UNIT", _resourceCulture); } }
        /// <summary>Looks up "Label Width".</summary>
        public static string LABELDESIGNER_LBL_WIDTH { get { return ResourceManager.GetString("LABELDESIGNER_LBL_WIDTH", _resourceCulture); } }
        /// <summary>Looks up "New Label Properties".</summary>
        public static string LABELDESIGNER_PROPERTIES { get { return ResourceManager.GetString("LABELDESIGNER_PROPERTIES", _resourceCulture); } }
        /// <summary>Looks up "2 Dimensions".</summary>
        public static string LBL_2_DIAMENSIONS { get { return ResourceManager.GetString("LBL_2_DIAMENSIONS", _resourceCulture); } }
        /// <summary>Looks up "3 Dimensions".</summary>
        public static string LBL_3_DIAMENSIONS { get { return ResourceManager.GetString("LBL_3_DIAMENSIONS", _resourceCulture); } }
        /// <summary>Looks up "Account Name".</summary>
        public static string LBL_ACC_NAME { get { return ResourceManager.GetString("LBL_ACC_NAME", _resourceCulture); } }
        /// <summary>Looks up "Account Number".</summary>
        public static string LBL_ACC_NUMBER { get { return ResourceManager.GetString("LBL_ACC_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Account Type".</summary>
        public static string LBL_ACC_TYPE { get { return ResourceManager.GetString("LBL_ACC_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Account Lockout".</summary>
        public static string LBL_ACCOUNTLOCKOUT { get { return ResourceManager.GetString("LBL_ACCOUNTLOCKOUT", _resourceCulture); } }
        /// <summary>Looks up "Action".</summary>
        public static string LBL_ACTION { get { return ResourceManager.GetString("LBL_ACTION", _resourceCulture); } }
        /// <summary>Looks up "Add and Change Quantity".</summary>
        public static string LBL_ADD_CHANGE_QTY { get { return ResourceManager.GetString("LBL_ADD_CHANGE_QTY", _resourceCulture); } }
        /// <summary>Looks up "Alias".</summary>
        public static string LBL_ALIAS { get { return ResourceManager.GetString("LBL_ALIAS", _resourceCulture); } }
        /// <summary>Looks up "Allow Open Tare".</summary>
        public static string LBL_ALLOW_OPEN_TARE { get { return ResourceManager.GetString("LBL_ALLOW_OPEN_TARE", _resourceCulture); } }
        /// <summary>Looks up "Apply Formula to All Rows".</summary>
        public static string LBL_APPLY_FORMULA_TO_ALL_ROWS { get { return ResourceManager.GetString("LBL_APPLY_FORMULA_TO_ALL_ROWS", _resourceCulture); } }
        /// <summary>Looks up "Apply Formula to This Selection".</summary>
        public static string LBL_APPLY_FORMULA_TO_THIS_SELECTION { get { return ResourceManager.GetString("LBL_APPLY_FORMULA_TO_THIS_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "Assembly {0} ({1})".</summary>
        public static string LBL_ASSEMBLY_HEADER_EDIT { get { return ResourceManager.GetString("LBL_ASSEMBLY_HEADER_EDIT", _resourceCulture); } }
        /// <summary>Looks up "Assign".</summary>
        public static string LBL_ASSIGN { get { return ResourceManager.GetString("LBL_ASSIGN", _resourceCulture); } }
        /// <summary>Looks up "Attribute 1".</summary>
        public static string LBL_ATTR1 { get { return ResourceManager.GetString("LBL_ATTR1", _resourceCulture); } }
        /// <summary>Looks up "Auto Add".</summary>
        public static string LBL_AUTO_ADD { get { return ResourceManager.GetString("LBL_AUTO_ADD", _resourceCulture); } }
        /// <summary>Looks up "Automatically Generate Numbers".</summary>
        public static string LBL_AUTO_GENERATE_NO { get { return ResourceManager.GetString("LBL_AUTO_GENERATE_NO", _resourceCulture); } }
        /// <summary>Looks up "Auto Generated".</summary>
        public static string LBL_AUTOGENERATED { get { return ResourceManager.GetString("LBL_AUTOGENERATED", _resourceCulture); } }
        /// <summary>Looks up "Back".</summary>
        public static string LBL_BACK { get { return ResourceManager.GetString("LBL_BACK", _resourceCulture); } }
        /// <summary>Looks up "Back Order".</summary>
        public static string LBL_BACK_ORDER { get { return ResourceManager.GetString("LBL_BACK_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Barcode".</summary>
        public static string LBL_BARCODE { get { return ResourceManager.GetString("LBL_BARCODE", _resourceCulture); } }
        /// <summary>Looks up "Batch GL Accounts".</summary>
        public static string LBL_BATCH_GLACCOUNTS { get { return ResourceManager.GetString("LBL_BATCH_GLACCOUNTS", _resourceCulture); } }
        /// <summary>Looks up "Bin Location".</summary>
        public static string LBL_BIN_LOCATION { get { return ResourceManager.GetString("LBL_BIN_LOCATION", _resourceCulture); } }
        /// <summary>Looks up "Bin Location".</summary>
        public static string LBL_BINLOCATION { get { return ResourceManager.GetString("LBL_BINLOCATION", _resourceCulture); } }
        /// <summary>Looks up "Block After".</summary>
        public static string LBL_BLOCK_AFTER { get { return ResourceManager.GetString("LBL_BLOCK_AFTER", _resourceCulture); } }
        /// <summary>Looks up "Block Before".</summary>
        public static string LBL_BLOCK_BEFORE { get { return ResourceManager.GetString("LBL_BLOCK_BEFORE", _resourceCulture); } }
        /// <summary>Looks up "The block is in effect for a specific period".</summary>
        public static string LBL_BLOCK_EFFECT { get { return ResourceManager.GetString("LBL_BLOCK_EFFECT", _resourceCulture); } }
        /// <summary>Looks up "The block is in effect according to a schedule".</summary>
        public static string LBL_BLOCK_EFFECT_TO_SCHEDULE { get { return ResourceManager.GetString("LBL_BLOCK_EFFECT_TO_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "Block the sale of this item".</summary>
        public static string LBL_BLOCK_SALE_FOR_ITEM { get { return ResourceManager.GetString("LBL_BLOCK_SALE_FOR_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Breakout".</summary>
        public static string LBL_BREAKOUT { get { return ResourceManager.GetString("LBL_BREAKOUT", _resourceCulture); } }
        /// <summary>Looks up "Build".</summary>
        public static string LBL_BUILD { get { return ResourceManager.GetString("LBL_BUILD", _resourceCulture); } }
        /// <summary>Looks up "Buydown Price".</summary>
        public static string LBL_BUYDOWN_PRICE { get { return ResourceManager.GetString("LBL_BUYDOWN_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Buydown Quantity".</summary>
        public static string LBL_BUYDOWN_QTY { get { return ResourceManager.GetString("LBL_BUYDOWN_QTY", _resourceCulture); } }
        /// <summary>Looks up "Calculate".</summary>
        public static string LBL_CALC { get { return ResourceManager.GetString("LBL_CALC", _resourceCulture); } }
        /// <summary>Looks up "Calculation Order".</summary>
        public static string LBL_CALC_ORDER { get { return ResourceManager.GetString("LBL_CALC_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Cashier Entered".</summary>
        public static string LBL_CASHIERENTERED { get { return ResourceManager.GetString("LBL_CASHIERENTERED", _resourceCulture); } }
        /// <summary>Looks up "Category".</summary>
        public static string LBL_CATEGORY { get { return ResourceManager.GetString("LBL_CATEGORY", _resourceCulture); } }
        /// <summary>Looks up "Change Inactive".</summary>
        public static string LBL_CHANGE_INACTIVE { get { return ResourceManager.GetString("LBL_CHANGE_INACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Change Tax Exempt".</summary>
        public static string LBL_CHANGE_TAX_EXEMPT { get { return ResourceManager.GetString("LBL_CHANGE_TAX_EXEMPT", _resourceCulture); } }
        /// <summary>Looks up "Check".</summary>
        public static string LBL_CHECK { get { return ResourceManager.GetString("LBL_CHECK", _resourceCulture); } }
        /// <summary>Looks up "Checks".</summary>
        public static string LBL_CHECKS { get { return ResourceManager.GetString("LBL_CHECKS", _resourceCulture); } }
        /// <summary>Looks up "Child Quantity".</summary>
        public static string LBL_CHIELD_QTY { get { return ResourceManager.GetString("LBL_CHIELD_QTY", _resourceCulture); } }
        /// <summary>Looks up "Child/Kit Reorder".</summary>
        public static string LBL_CHILE_REORDER { get { return ResourceManager.GetString("LBL_CHILE_REORDER", _resourceCulture); } }
        /// <summary>Looks up "Clear".</summary>
        public static string LBL_CLEAR { get { return ResourceManager.GetString("LBL_CLEAR", _resourceCulture); } }
        /// <summary>Looks up "Closing".</summary>
        public static string LBL_CLOSING { get { return ResourceManager.GetString("LBL_CLOSING", _resourceCulture); } }
        /// <summary>Looks up "Code".</summary>
        public static string LBL_CODE { get { return ResourceManager.GetString("LBL_CODE", _resourceCulture); } }
        /// <summary>Looks up "Count".</summary>
        public static string LBL_COL_COUNT { get { return ResourceManager.GetString("LBL_COL_COUNT", _resourceCulture); } }
        /// <summary>Looks up "Collapse All".</summary>
        public static string LBL_COLLAPSE_ALL { get { return ResourceManager.GetString("LBL_COLLAPSE_ALL", _resourceCulture); } }
        /// <summary>Looks up "Column".</summary>
        public static string LBL_COLUMN { get { return ResourceManager.GetString("LBL_COLUMN", _resourceCulture); } }
        /// <summary>Looks up "Comment Delimiter".</summary>
        public static string LBL_COMMENT_DELIMITER { get { return ResourceManager.GetString("LBL_COMMENT_DELIMITER", _resourceCulture); } }
        /// <summary>Looks up "Commit".</summary>
        public static string LBL_COMMIT { get { return ResourceManager.GetString("LBL_COMMIT", _resourceCulture); } }
        /// <summary>Looks up "Commit Changes".</summary>
        public static string LBL_COMMIT_CHANGES { get { return ResourceManager.GetString("LBL_COMMIT_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Committed".</summary>
        public static string LBL_COMMITTED { get { return ResourceManager.GetString("LBL_COMMITTED", _resourceCulture); } }
        /// <summary>Looks up "Complete".</summary>
        public static string LBL_COMPLETE { get { return ResourceManager.GetString("LBL_COMPLETE", _resourceCulture); } }
        /// <summary>Looks up "Completed".</summary>
        public static string LBL_COMPLETED { get { return ResourceManager.GetString("LBL_COMPLETED", _resourceCulture); } }
        /// <summary>Looks up "Component Items".</summary>
        public static string LBL_COMPO_ITEMS { get { return ResourceManager.GetString("LBL_COMPO_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Contact Name".</summary>
        public static string LBL_CONTACT_NAME { get { return ResourceManager.GetString("LBL_CONTACT_NAME", _resourceCulture); } }
        /// <summary>Looks up "Copy Header".</summary>
        public static string LBL_COPY_HEADER { get { return ResourceManager.GetString("LBL_COPY_HEADER", _resourceCulture); } }
        /// <summary>Looks up "Copy Order".</summary>
        public static string LBL_COPY_ORDER { get { return ResourceManager.GetString("LBL_COPY_ORDER", _resourceCulture); } }
        /// <summary>Looks up "More than one copy of an item may appear in the print list.".</summary>
        public static string LBL_COPYOF_SINGLE_ITEM { get { return ResourceManager.GetString("LBL_COPYOF_SINGLE_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Cost".</summary>
        public static string LBL_COST { get { return ResourceManager.GetString("LBL_COST", _resourceCulture); } }
        /// <summary>Looks up "Cost Adjustment Task".</summary>
        public static string LBL_COST_ADJUSTMENT_TASK { get { return ResourceManager.GetString("LBL_COST_ADJUSTMENT_TASK", _resourceCulture); } }
        /// <summary>Looks up "Default Cost Distribution Method".</summary>
        public static string LBL_COST_DISRI_METHOD { get { return ResourceManager.GetString("LBL_COST_DISRI_METHOD", _resourceCulture); } }
        /// <summary>Looks up "Create Item".</summary>
        public static string LBL_CREATE_ITEM { get { return ResourceManager.GetString("LBL_CREATE_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Create Mode".</summary>
        public static string LBL_CREATE_MODE { get { return ResourceManager.GetString("LBL_CREATE_MODE", _resourceCulture); } }
        /// <summary>Looks up "Create Purchase Orders".</summary>
        public static string LBL_CREATE_PURCHASE_ORDERS { get { return ResourceManager.GetString("LBL_CREATE_PURCHASE_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Create Transfer In Orders".</summary>
        public static string LBL_CREATE_TRANSFERIN_ORDERS { get { return ResourceManager.GetString("LBL_CREATE_TRANSFERIN_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Credit Account".</summary>
        public static string LBL_CREDIT_ACCOUNT { get { return ResourceManager.GetString("LBL_CREDIT_ACCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Credit Note Amount".</summary>
        public static string LBL_CREDIT_AMT { get { return ResourceManager.GetString("LBL_CREDIT_AMT", _resourceCulture); } }
        /// <summary>Looks up "Credit Note Date".</summary>
        public static string LBL_CREDIT_DATE { get { return ResourceManager.GetString("LBL_CREDIT_DATE", _resourceCulture); } }
        /// <summary>Looks up "Credit Note".</summary>
        public static string LBL_CREDIT_INVOICE { get { return ResourceManager.GetString("LBL_CREDIT_INVOICE", _resourceCulture); } }
        /// <summary>Looks up "Credit Note No.".</summary>
        public static string LBL_CREDIT_NO { get { return ResourceManager.GetString("LBL_CREDIT_NO", _resourceCulture); } }
        /// <summary>Looks up "Credit Note Status".</summary>
        public static string LBL_CREDIT_STATUS { get { return ResourceManager.GetString("LBL_CREDIT_STATUS", _resourceCulture); } }
        /// <summary>Looks up "Currency".</summary>
        public static string LBL_CURR { get { return ResourceManager.GetString("LBL_CURR", _resourceCulture); } }
        /// <summary>Looks up "Update Exchange Rate".</summary>
        public static string LBL_CURR_EXCHANGE_RATE { get { return ResourceManager.GetString("LBL_CURR_EXCHANGE_RATE", _resourceCulture); } }
        /// <summary>Looks up "The current lines are replaced by the imported ones.".</summary>
        public static string LBL_CURRENT_CONTENTS_IMPORTED { get { return ResourceManager.GetString("LBL_CURRENT_CONTENTS_IMPORTED", _resourceCulture); } }
        /// <summary>Looks up "Customer".</summary>
        public static string LBL_CUSTOMER { get { return ResourceManager.GetString("LBL_CUSTOMER", _resourceCulture); } }
        /// <summary>Looks up "Data Error".</summary>
        public static string LBL_DATA_ERROR { get { return ResourceManager.GetString("LBL_DATA_ERROR", _resourceCulture); } }
        /// <summary>Looks up "Data Options".</summary>
        public static string LBL_DATA_OPT { get { return ResourceManager.GetString("LBL_DATA_OPT", _resourceCulture); } }
        /// <summary>Looks up "Date Created".</summary>
        public static string LBL_DATE_CREATED { get { return ResourceManager.GetString("LBL_DATE_CREATED", _resourceCulture); } }
        /// <summary>Looks up "Day".</summary>
        public static string LBL_DAY { get { return ResourceManager.GetString("LBL_DAY", _resourceCulture); } }
        /// <summary>Looks up "Days".</summary>
        public static string LBL_DAYS { get { return ResourceManager.GetString("LBL_DAYS", _resourceCulture); } }
        /// <summary>Looks up "Debit Account".</summary>
        public static string LBL_DEBIT_ACCOUTN { get { return ResourceManager.GetString("LBL_DEBIT_ACCOUTN", _resourceCulture); } }
        /// <summary>Looks up "Default Change Tender".</summary>
        public static string LBL_DEFAULT_TENDER { get { return ResourceManager.GetString("LBL_DEFAULT_TENDER", _resourceCulture); } }
        /// <summary>Looks up "Define the New Item's Properties".</summary>
        public static string LBL_DEFINE_NEW_ITEM_PROP { get { return ResourceManager.GetString("LBL_DEFINE_NEW_ITEM_PROP", _resourceCulture); } }
        /// <summary>Looks up "Delivery Date".</summary>
        public static string LBL_DELIVERY_DATE { get { return ResourceManager.GetString("LBL_DELIVERY_DATE", _resourceCulture); } }
        /// <summary>Looks up "Delivery Notes".</summary>
        public static string LBL_DELIVERY_NOTES { get { return ResourceManager.GetString("LBL_DELIVERY_NOTES", _resourceCulture); } }
        /// <summary>Looks up "Delivery Number".</summary>
        public static string LBL_DELIVERY_NUMBER { get { return ResourceManager.GetString("LBL_DELIVERY_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Deposit".</summary>
        public static string LBL_DEPOSIT { get { return ResourceManager.GetString("LBL_DEPOSIT", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string LBL_DESCRIPTION { get { return ResourceManager.GetString("LBL_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "Description Item Settings".</summary>
        public static string LBL_DESCRIPTION_ITEM_SETTINGS { get { return ResourceManager.GetString("LBL_DESCRIPTION_ITEM_SETTINGS", _resourceCulture); } }
        /// <summary>Looks up "Dimensions of the Component Items".</summary>
        public static string LBL_DIM_COMP_ITEM { get { return ResourceManager.GetString("LBL_DIM_COMP_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Dimension".</summary>
        public static string LBL_DIMENSION { get { return ResourceManager.GetString("LBL_DIMENSION", _resourceCulture); } }
        /// <summary>Looks up "Dimensions".</summary>
        public static string LBL_DIMENTIONS { get { return ResourceManager.GetString("LBL_DIMENTIONS", _resourceCulture); } }
        /// <summary>Looks up "Discount Rate".</summary>
        public static string LBL_DISC_RATE { get { return ResourceManager.GetString("LBL_DISC_RATE", _resourceCulture); } }
        /// <summary>Looks up "Discount".</summary>
        public static string LBL_DISCOUNT { get { return ResourceManager.GetString("LBL_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Discount Odd Items".</summary>
        public static string LBL_DISCOUNT_ODD_ITEMS { get { return ResourceManager.GetString("LBL_DISCOUNT_ODD_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Display These Quantities".</summary>
        public static string LBL_DISPLAY_THESE_QTYS { get { return ResourceManager.GetString("LBL_DISPLAY_THESE_QTYS", _resourceCulture); } }
        /// <summary>Looks up "Document Date".</summary>
        public static string LBL_DOC_DATE { get { return ResourceManager.GetString("LBL_DOC_DATE", _resourceCulture); } }
        /// <summary>Looks up "Document Number".</summary>
        public static string LBL_DOC_NUM { get { return ResourceManager.GetString("LBL_DOC_NUM", _resourceCulture); } }
        /// <summary>Looks up "Document".</summary>
        public static string LBL_DOCUMENT { get { return ResourceManager.GetString("LBL_DOCUMENT", _resourceCulture); } }
        /// <summary>Looks up "Don't Round Result".</summary>
        public static string LBL_DONT_ROUND_RESULT { get { return ResourceManager.GetString("LBL_DONT_ROUND_RESULT", _resourceCulture); } }
        /// <summary>Looks up "Due Days".</summary>
        public static string LBL_DUE_DAYS { get { return ResourceManager.GetString("LBL_DUE_DAYS", _resourceCulture); } }
        /// <summary>Looks up "Enable".</summary>
        public static string LBL_ENABLE { get { return ResourceManager.GetString("LBL_ENABLE", _resourceCulture); } }
        /// <summary>Looks up "Use Automatic Item Lookup Codes".</summary>
        public static string LBL_ENABLE_USE_AUTO_ITEM_LOOKUP_CODE { get { return ResourceManager.GetString("LBL_ENABLE_USE_AUTO_ITEM_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "End Price".</summary>
        public static string LBL_END_PRICE { get { return ResourceManager.GetString("LBL_END_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Enforce the Limit per".</summary>
        public static string LBL_ENFORCE_LIMIT_PER { get { return ResourceManager.GetString("LBL_ENFORCE_LIMIT_PER", _resourceCulture); } }
        /// <summary>Looks up "Entries".</summary>
        public static string LBL_ENTRIES { get { return ResourceManager.GetString("LBL_ENTRIES", _resourceCulture); } }
        /// <summary>Looks up "Entries to Add".</summary>
        public static string LBL_ENTRIES_TO_ADD { get { return ResourceManager.GetString("LBL_ENTRIES_TO_ADD", _resourceCulture); } }
        /// <summary>Looks up "Entries to Update".</summary>
        public static string LBL_ENTRIES_TO_UPDATE { get { return ResourceManager.GetString("LBL_ENTRIES_TO_UPDATE", _resourceCulture); } }
        /// <summary>Looks up "Entries With Errors".</summary>
        public static string LBL_ENTRIES_WITH_ERRORS { get { return ResourceManager.GetString("LBL_ENTRIES_WITH_ERRORS", _resourceCulture); } }
        /// <summary>Looks up "Example".</summary>
        public static string LBL_EXAM { get { return ResourceManager.GetString("LBL_EXAM", _resourceCulture); } }
        /// <summary>Looks up "Expected".</summary>
        public static string LBL_EXP { get { return ResourceManager.GetString("LBL_EXP", _resourceCulture); } }
        /// <summary>Looks up "Expand All".</summary>
        public static string LBL_EXPAND_ALL { get { return ResourceManager.GetString("LBL_EXPAND_ALL", _resourceCulture); } }
        /// <summary>Looks up "Expected".</summary>
        public static string LBL_EXPECTED { get { return ResourceManager.GetString("LBL_EXPECTED", _resourceCulture); } }
        /// <summary>Looks up "Expiration".</summary>
        public static string LBL_EXPIRATION { get { return ResourceManager.GetString("LBL_EXPIRATION", _resourceCulture); } }
        /// <summary>Looks up "Explanation".</summary>
        public static string LBL_EXPLAINATION { get { return ResourceManager.GetString("LBL_EXPLAINATION", _resourceCulture); } }
        /// <summary>Looks up "Export Data".</summary>
        public static string LBL_EXPORT_DATA { get { return ResourceManager.GetString("LBL_EXPORT_DATA", _resourceCulture); } }
        /// <summary>Looks up "File Specification".</summary>
        public static string LBL_EXPORT_FILE_SPECIFICATION { get { return ResourceManager.GetString("LBL_EXPORT_FILE_SPECIFICATION", _resourceCulture); } }
        /// <summary>Looks up "Export to Excel".</summary>
        public static string LBL_EXPORT_TO_EXCEL { get { return ResourceManager.GetString("LBL_EXPORT_TO_EXCEL", _resourceCulture); } }
        /// <summary>Looks up "Export to PDF".</summary>
        public static string LBL_EXPORT_TO_PDF { get { return ResourceManager.GetString("LBL_EXPORT_TO_PDF", _resourceCulture); } }
        /// <summary>Looks up "Extended".</summary>
        public static string LBL_EXT { get { return ResourceManager.GetString("LBL_EXT", _resourceCulture); } }
        /// <summary>Looks up "Extended Description".</summary>
        public static string LBL_EXT_DESC { get { return ResourceManager.GetString("LBL_EXT_DESC", _resourceCulture); } }
        /// <summary>Looks up "Extended".</summary>
        public static string LBL_EXTENDED { get { return ResourceManager.GetString("LBL_EXTENDED", _resourceCulture); } }
        /// <summary>Looks up "Extended Price".</summary>
        public static string LBL_EXTENDED_PRICE { get { return ResourceManager.GetString("LBL_EXTENDED_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Favorite Breakaway Items".</summary>
        public static string LBL_FAV_BREAKAWAY_ITEM { get { return ResourceManager.GetString("LBL_FAV_BREAKAWAY_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Fax".</summary>
        public static string LBL_FAX { get { return ResourceManager.GetString("LBL_FAX", _resourceCulture); } }
        /// <summary>Looks up "Fax Number".</summary>
        public static string LBL_FAX_NUMBER { get { return ResourceManager.GetString("LBL_FAX_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Field Delimiter".</summary>
        public static string LBL_FIELD_DELIMITER { get { return ResourceManager.GetString("LBL_FIELD_DELIMITER", _resourceCulture); } }
        /// <summary>Looks up "Field text is enclosed in quotes".</summary>
        public static string LBL_FIELD_ENCLOSED { get { return ResourceManager.GetString("LBL_FIELD_ENCLOSED", _resourceCulture); } }
        /// <summary>Looks up "Field Matching".</summary>
        public static string LBL_FIELD_MATCHING { get { return ResourceManager.GetString("LBL_FIELD_MATCHING", _resourceCulture); } }
        /// <summary>Looks up "Specify File Format Details".</summary>
        public static string LBL_FILE_FORMAT { get { return ResourceManager.GetString("LBL_FILE_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Select File to Import".</summary>
        public static string LBL_FILE_IMPORT_MSG { get { return ResourceManager.GetString("LBL_FILE_IMPORT_MSG", _resourceCulture); } }
        /// <summary>Looks up "Select the file you want to import and its file type.".</summary>
        public static string LBL_FILE_IMPORT_MSG1 { get { return ResourceManager.GetString("LBL_FILE_IMPORT_MSG1", _resourceCulture); } }
        /// <summary>Looks up "File to Import".</summary>
        public static string LBL_FILE_TO_IMPORT { get { return ResourceManager.GetString("LBL_FILE_TO_IMPORT", _resourceCulture); } }
        /// <summary>Looks up "File Type".</summary>
        public static string LBL_FILE_TYPE { get { return ResourceManager.GetString("LBL_FILE_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Filter".</summary>
        public static string LBL_FILTER { get { return ResourceManager.GetString("LBL_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Find".</summary>
        public static string LBL_FIND { get { return ResourceManager.GetString("LBL_FIND", _resourceCulture); } }
        /// <summary>Looks up "Filter Specification".</summary>
        public static string LBL_FILTER_SPECIFICATION { get { return ResourceManager.GetString("LBL_FILTER_SPECIFICATION", _resourceCulture); } }
        /// <summary>Looks up "Finance Charge Annual Interest Rate".</summary>
        public static string LBL_FINANCECHARGE_ANNUALINTRATE { get { return ResourceManager.GetString("LBL_FINANCECHARGE_ANNUALINTRATE", _resourceCulture); } }
        /// <summary>Looks up "Fixed Amount".</summary>
        public static string LBL_FIXED_AMT { get { return ResourceManager.GetString("LBL_FIXED_AMT", _resourceCulture); } }
        /// <summary>Looks up "Fixed Tare Weight".</summary>
        public static string LBL_FIXED_TARE_WEIGHT { get { return ResourceManager.GetString("LBL_FIXED_TARE_WEIGHT", _resourceCulture); } }
        /// <summary>Looks up "Specify how the information in the file you want to import is organized.".</summary>
        public static string LBL_FOLE_FORMAT_MSG { get { return ResourceManager.GetString("LBL_FOLE_FORMAT_MSG", _resourceCulture); } }
        /// <summary>Looks up "[Formatted]".</summary>
        public static string LBL_FORMATTED { get { return ResourceManager.GetString("LBL_FORMATTED", _resourceCulture); } }
        /// <summary>Looks up "Functions".</summary>
        public static string LBL_FUCTIONS { get { return ResourceManager.GetString("LBL_FUCTIONS", _resourceCulture); } }
        /// <summary>Looks up "Count Selection".</summary>
        public static string LBL_GEN_SELECTION { get { return ResourceManager.GetString("LBL_GEN_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "General".</summary>
        public static string LBL_GENERAL { get { return ResourceManager.GetString("LBL_GENERAL", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string LBL_GENERAL_DESCRIPTION { get { return ResourceManager.GetString("LBL_GENERAL_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "All Items".</summary>
        public static string LBL_GENERATION_SELECTION_OPT1 { get { return ResourceManager.GetString("LBL_GENERATION_SELECTION_OPT1", _resourceCulture); } }
        /// <summary>Looks up "Manual Entry".</summary>
        public static string LBL_GENERATION_SELECTION_OPT2 { get { return ResourceManager.GetString("LBL_GENERATION_SELECTION_OPT2", _resourceCulture); } }
        /// <summary>Looks up "Items Matching a Filter".</summary>
        public static string LBL_GENERATION_SELECTION_OPT3 { get { return ResourceManager.GetString("LBL_GENERATION_SELECTION_OPT3", _resourceCulture); } }
        /// <summary>Looks up "Items by Last Count Date".</summary>
        public static string LBL_GENERATION_SELECTION_OPT4 { get { return ResourceManager.GetString("LBL_GENERATION_SELECTION_OPT4", _resourceCulture); } }
        /// <summary>Looks up "Selection".</summary>
        public static string LBL_GROUP_SELECTION { get { return ResourceManager.GetString("LBL_GROUP_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "All Items".</summary>
        public static string LBL_GROUP_SELECTION_OPT1 { get { return ResourceManager.GetString("LBL_GROUP_SELECTION_OPT1", _resourceCulture); } }
        /// <summary>Looks up "Items of Selected Departments".</summary>
        public static string LBL_GROUP_SELECTION_OPT2 { get { return ResourceManager.GetString("LBL_GROUP_SELECTION_OPT2", _resourceCulture); } }
        /// <summary>Looks up "Items of Selected Categories".</summary>
        public static string LBL_GROUP_SELECTION_OPT3 { get { return ResourceManager.GetString("LBL_GROUP_SELECTION_OPT3", _resourceCulture); } }
        /// <summary>Looks up "Items of Selected Suppliers".</summary>
        public static string LBL_GROUP_SELECTION_OPT4 { get { return ResourceManager.GetString("LBL_GROUP_SELECTION_OPT4", _resourceCulture); } }
        /// <summary>Looks up "Items of Selected Primary Suppliers".</summary>
        public static string LBL_GROUP_SELECTION_OPT5 { get { return ResourceManager.GetString("LBL_GROUP_SELECTION_OPT5", _resourceCulture); } }
        /// <summary>Looks up "Hide Comments".</summary>
        public static string LBL_HIDE_COMMENTS { get { return ResourceManager.GetString("LBL_HIDE_COMMENTS", _resourceCulture); } }
        /// <summary>Looks up "Hide cost information in".</summary>
        public static string LBL_HIDE_COST_INFO_IN { get { return ResourceManager.GetString("LBL_HIDE_COST_INFO_IN", _resourceCulture); } }
        /// <summary>Looks up "History".</summary>
        public static string LBL_HISTORY { get { return ResourceManager.GetString("LBL_HISTORY", _resourceCulture); } }
        /// <summary>Looks up "Home".</summary>
        public static string LBL_HOME { get { return ResourceManager.GetString("LBL_HOME", _resourceCulture); } }
        /// <summary>Looks up "Ignore".</summary>
        public static string LBL_IGNORE { get { return ResourceManager.GetString("LBL_IGNORE", _resourceCulture); } }
        /// <summary>Looks up "Import File".</summary>
        public static string LBL_IMPORT_FILE { get { return ResourceManager.GetString("LBL_IMPORT_FILE", _resourceCulture); } }
        /// <summary>Looks up "Specify how to import items and quantities.".</summary>
        public static string LBL_IMPORT_OPTION_MSG { get { return ResourceManager.GetString("LBL_IMPORT_OPTION_MSG", _resourceCulture); } }
        /// <summary>Looks up "Import RMS Orders".</summary>
        public static string LBL_IMPORT_RMS_ORDERS { get { return ResourceManager.GetString("LBL_IMPORT_RMS_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Inactive".</summary>
        public static string LBL_INACTIVE { get { return ResourceManager.GetString("LBL_INACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Include Closed Orders".</summary>
        public static string LBL_INCLUDE_CLOSE_ORDERS { get { return ResourceManager.GetString("LBL_INCLUDE_CLOSE_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Increment Next Number By".</summary>
        public static string LBL_INCREMENT_NEXT_NUMBER_BY { get { return ResourceManager.GetString("LBL_INCREMENT_NEXT_NUMBER_BY", _resourceCulture); } }
        /// <summary>Looks up "Inter-Store".</summary>
        public static string LBL_INTER_STORE { get { return ResourceManager.GetString("LBL_INTER_STORE", _resourceCulture); } }
        /// <summary>Looks up "Invoice Amount".</summary>
        public static string LBL_INVOICE_AMT { get { return ResourceManager.GetString("LBL_INVOICE_AMT", _resourceCulture); } }
        /// <summary>Looks up "Invoice Charge".</summary>
        public static string LBL_INVOICE_CHARGE_CARD { get { return ResourceManager.GetString("LBL_INVOICE_CHARGE_CARD", _resourceCulture); } }
        /// <summary>Looks up "Invoice Filter".</summary>
        public static string LBL_INVOICE_FILTER { get { return ResourceManager.GetString("LBL_INVOICE_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Invoice GL Accounts".</summary>
        public static string LBL_INVOICE_GLACCUNTS { get { return ResourceManager.GetString("LBL_INVOICE_GLACCUNTS", _resourceCulture); } }
        /// <summary>Looks up "Invoice Lines".</summary>
        public static string LBL_INVOICE_LINES { get { return ResourceManager.GetString("LBL_INVOICE_LINES", _resourceCulture); } }
        /// <summary>Looks up "Invoice Number".</summary>
        public static string LBL_INVOICE_NUMBER { get { return ResourceManager.GetString("LBL_INVOICE_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Invoice Status".</summary>
        public static string LBL_INVOICE_STATUS { get { return ResourceManager.GetString("LBL_INVOICE_STATUS", _resourceCulture); } }
        /// <summary>Looks up "Invoicing".</summary>
        public static string LBL_INVOICING { get { return ResourceManager.GetString("LBL_INVOICING", _resourceCulture); } }
        /// <summary>Looks up "Item".</summary>
        public static string LBL_ITEM { get { return ResourceManager.GetString("LBL_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Use a Buy X and get Y for Z discount scheme".</summary>
        public static string LBL_ITEM_BUYX_GETY_FORZ { get { return ResourceManager.GetString("LBL_ITEM_BUYX_GETY_FORZ", _resourceCulture); } }
        /// <summary>Looks up "Committed".</summary>
        public static string LBL_ITEM_COMMITTED { get { return ResourceManager.GetString("LBL_ITEM_COMMITTED", _resourceCulture); } }
        /// <summary>Looks up "Item Creation Setting".</summary>
        public static string LBL_ITEM_CREATION_SETTING { get { return ResourceManager.GetString("LBL_ITEM_CREATION_SETTING", _resourceCulture); } }
        /// <summary>Looks up "Item Description".</summary>
        public static string LBL_ITEM_DESC { get { return ResourceManager.GetString("LBL_ITEM_DESC", _resourceCulture); } }
        /// <summary>Looks up "Item Discount".</summary>
        public static string LBL_ITEM_DISCOUNT { get { return ResourceManager.GetString("LBL_ITEM_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Item is not discountable at the POS".</summary>
        public static string LBL_ITEM_DISCOUNT_AT_POS { get { return ResourceManager.GetString("LBL_ITEM_DISCOUNT_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Item Discount Scheme".</summary>
        public static string LBL_ITEM_DISCOUNT_SCHEME { get { return ResourceManager.GetString("LBL_ITEM_DISCOUNT_SCHEME", _resourceCulture); } }
        /// <summary>Looks up "Price must be entered at the POS".</summary>
        public static string LBL_ITEM_ENTER_PRICE_AT_POS { get { return ResourceManager.GetString("LBL_ITEM_ENTER_PRICE_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Accept food stamps for this item".</summary>
        public static string LBL_ITEM_FOOD_STAMPS { get { return ResourceManager.GetString("LBL_ITEM_FOOD_STAMPS", _resourceCulture); } }
        /// <summary>Looks up "Item is inactive".</summary>
        public static string LBL_ITEM_INACTIVE { get { return ResourceManager.GetString("LBL_ITEM_INACTIVE", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Code".</summary>
        public static string LBL_ITEM_LOOKUP_CODE { get { return ResourceManager.GetString("LBL_ITEM_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Item Message".</summary>
        public static string LBL_ITEM_MESSAGE { get { return ResourceManager.GetString("LBL_ITEM_MESSAGE", _resourceCulture); } }
        /// <summary>Looks up "Use a Mix and Match discount scheme".</summary>
        public static string LBL_ITEM_MIX_MATCH_DISCOUNT_SCHEME { get { return ResourceManager.GetString("LBL_ITEM_MIX_MATCH_DISCOUNT_SCHEME", _resourceCulture); } }
        /// <summary>Looks up "Do not use a discount scheme".</summary>
        public static string LBL_ITEM_NOT_DISCOUNT_SCHEME { get { return ResourceManager.GetString("LBL_ITEM_NOT_DISCOUNT_SCHEME", _resourceCulture); } }
        /// <summary>Looks up "Item is available on the website".</summary>
        public static string LBL_ITEM_ON_WEBSITE { get { return ResourceManager.GetString("LBL_ITEM_ON_WEBSITE", _resourceCulture); } }
        /// <summary>Looks up "On Hand".</summary>
        public static string LBL_ITEM_ONHAND { get { return ResourceManager.GetString("LBL_ITEM_ONHAND", _resourceCulture); } }
        /// <summary>Looks up "On Order".</summary>
        public static string LBL_ITEM_ONORDER { get { return ResourceManager.GetString("LBL_ITEM_ONORDER", _resourceCulture); } }
        /// <summary>Looks up "Item Picture".</summary>
        public static string LBL_ITEM_PICTURE { get { return ResourceManager.GetString("LBL_ITEM_PICTURE", _resourceCulture); } }
        /// <summary>Looks up "Item Profile".</summary>
        public static string LBL_ITEM_PROFILE { get { return ResourceManager.GetString("LBL_ITEM_PROFILE", _resourceCulture); } }
        /// <summary>Looks up "Item Quantity".</summary>
        public static string LBL_ITEM_QTY { get { return ResourceManager.GetString("LBL_ITEM_QTY", _resourceCulture); } }
        /// <summary>Looks up "Quantity".</summary>
        public static string LBL_ITEM_QUANTITY { get { return ResourceManager.GetString("LBL_ITEM_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Replacement Cost".</summary>
        public static string LBL_ITEM_REPL_COST { get { return ResourceManager.GetString("LBL_ITEM_REPL_COST", _resourceCulture); } }
        /// <summary>Looks up "Item Selection".</summary>
        public static string LBL_ITEM_SELECTION { get { return ResourceManager.GetString("LBL_ITEM_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "Serial Number Count".</summary>
        public static string LBL_ITEM_SERIAL_NO_COUNT { get { return ResourceManager.GetString("LBL_ITEM_SERIAL_NO_COUNT", _resourceCulture); } }
        /// <summary>Looks up "Item Settings".</summary>
        public static string LBL_ITEM_SETTINGS { get { return ResourceManager.GetString("LBL_ITEM_SETTINGS", _resourceCulture); } }
        /// <summary>Looks up "Item Tax".</summary>
        public static string LBL_ITEM_TAX { get { return ResourceManager.GetString("LBL_ITEM_TAX", _resourceCulture); } }
        /// <summary>Looks up "Item cannot be returned".</summary>
        public static string LBL_ITEMCANNOTRETURN { get { return ResourceManager.GetString("LBL_ITEMCANNOTRETURN", _resourceCulture); } }
        /// <summary>Looks up "Item cannot be sold".</summary>
        public static string LBL_ITEMCANNOTSOLD { get { return ResourceManager.GetString("LBL_ITEMCANNOTSOLD", _resourceCulture); } }
        /// <summary>Looks up "Item Quantity on Hand".</summary>
        public static string LBL_ITEMQTYONHAND { get { return ResourceManager.GetString("LBL_ITEMQTYONHAND", _resourceCulture); } }
        /// <summary>Looks up "Label".</summary>
        public static string LBL_LABEL { get { return ResourceManager.GetString("LBL_LABEL", _resourceCulture); } }
        /// <summary>Looks up "Label Format".</summary>
        public static string LBL_LABEL_FORMAT { get { return ResourceManager.GetString("LBL_LABEL_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Labels".</summary>
        public static string LBL_LABELS { get { return ResourceManager.GetString("LBL_LABELS", _resourceCulture); } }
        /// <summary>Looks up "Landed Cost".</summary>
        public static string LBL_LANDED_COST { get { return ResourceManager.GetString("LBL_LANDED_COST", _resourceCulture); } }
        /// <summary>Looks up "Last Ordered".</summary>
        public static string LBL_LAST_ORDERED { get { return ResourceManager.GetString("LBL_LAST_ORDERED", _resourceCulture); } }
        /// <summary>Looks up "Last Received".</summary>
        public static string LBL_LAST_RECEIVED { get { return ResourceManager.GetString("LBL_LAST_RECEIVED", _resourceCulture); } }
        /// <summary>Looks up "Last Sold".</summary>
        public static string LBL_LAST_SOLD { get { return ResourceManager.GetString("LBL_LAST_SOLD", _resourceCulture); } }
        /// <summary>Looks up "Level A".</summary>
        public static string LBL_LEVEL_A { get { return ResourceManager.GetString("LBL_LEVEL_A", _resourceCulture); } }
        /// <summary>Looks up "Level B".</summary>
        public static string LBL_LEVEL_B { get { return ResourceManager.GetString("LBL_LEVEL_B", _resourceCulture); } }
        /// <summary>Looks up "Level C".</summary>
        public static string LBL_LEVEL_C { get { return ResourceManager.GetString("LBL_LEVEL_C", _resourceCulture); } }
        /// <summary>Looks up "Linked Tender".</summary>
        public static string LBL_LINKEDTENDER { get { return ResourceManager.GetString("LBL_LINKEDTENDER", _resourceCulture); } }
        /// <summary>Looks up "List Options".</summary>
        public static string LBL_LIST_OPTIONS { get { return ResourceManager.GetString("LBL_LIST_OPTIONS", _resourceCulture); } }
        /// <summary>Looks up "Lockout period (minutes)".</summary>
        public static string LBL_LOCKOUT_PERIOD { get { return ResourceManager.GetString("LBL_LOCKOUT_PERIOD", _resourceCulture); } }
        /// <summary>Looks up "Failed logon attempts allowed".</summary>
        public static string LBL_LOGONATTEMPT_FAIL { get { return ResourceManager.GetString("LBL_LOGONATTEMPT_FAIL", _resourceCulture); } }
        /// <summary>Looks up "Lookup Code".</summary>
        public static string LBL_LOOKUP_CODE { get { return ResourceManager.GetString("LBL_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Lookup Code Format".</summary>
        public static string LBL_LOOKUP_CODE_FORMAT { get { return ResourceManager.GetString("LBL_LOOKUP_CODE_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Lookup Code Length".</summary>
        public static string LBL_LOOKUP_CODE_LENGTH { get { return ResourceManager.GetString("LBL_LOOKUP_CODE_LENGTH", _resourceCulture); } }
        /// <summary>Looks up "Lookup Code".</summary>
        public static string LBL_LOOKUPCODE { get { return ResourceManager.GetString("LBL_LOOKUPCODE", _resourceCulture); } }
        /// <summary>Looks up "Lot Matrix {0} ({1})".</summary>
        public static string LBL_LOTMATRIX_HEADER_EDIT { get { return ResourceManager.GetString("LBL_LOTMATRIX_HEADER_EDIT", _resourceCulture); } }
        /// <summary>Looks up "Low Cost Supplier".</summary>
        public static string LBL_LOW_COST_SUPP { get { return ResourceManager.GetString("LBL_LOW_COST_SUPP", _resourceCulture); } }
        /// <summary>Looks up "Lower Bound".</summary>
        public static string LBL_LOWER_BOUND { get { return ResourceManager.GetString("LBL_LOWER_BOUND", _resourceCulture); } }
        /// <summary>Looks up "Make Price Multiple".</summary>
        public static string LBL_MAKE_PRICE_MULTIPLE { get { return ResourceManager.GetString("LBL_MAKE_PRICE_MULTIPLE", _resourceCulture); } }
        /// <summary>Looks up "Manage Supplier Cost".</summary>
        public static string LBL_MANAGE_SUPP_COST { get { return ResourceManager.GetString("LBL_MANAGE_SUPP_COST", _resourceCulture); } }
        /// <summary>Looks up "Manage Tares".</summary>
        public static string LBL_MANAGE_TARES { get { return ResourceManager.GetString("LBL_MANAGE_TARES", _resourceCulture); } }
        /// <summary>Looks up "Manager User Roles".</summary>
        public static string LBL_MANAGER_USER_ROLES { get { return ResourceManager.GetString("LBL_MANAGER_USER_ROLES", _resourceCulture); } }
        /// <summary>Looks up "Manual".</summary>
        public static string LBL_MANUAL { get { return ResourceManager.GetString("LBL_MANUAL", _resourceCulture); } }
        /// <summary>Looks up "Manual Update".</summary>
        public static string LBL_MANUAL_UPDATE { get { return ResourceManager.GetString("LBL_MANUAL_UPDATE", _resourceCulture); } }
        /// <summary>Looks up "Mask".</summary>
        public static string LBL_MASK { get { return ResourceManager.GetString("LBL_MASK", _resourceCulture); } }
        /// <summary>Looks up "Matrix Lookup Code".</summary>
        public static string LBL_MATR_LOOKUP_CODE { get { return ResourceManager.GetString("LBL_MATR_LOOKUP_CODE", _resourceCulture); } }
        /// <summary>Looks up "Matrix".</summary>
        public static string LBL_MATRIX { get { return ResourceManager.GetString("LBL_MATRIX", _resourceCulture); } }
        /// <summary>Looks up "Matrix {0} ({1})".</summary>
        public static string LBL_MATRIX_HEADER_EDIT { get { return ResourceManager.GetString("LBL_MATRIX_HEADER_EDIT", _resourceCulture); } }
        /// <summary>Looks up "Maximum Commission".</summary>
        public static string LBL_MAX_COMMISSION { get { return ResourceManager.GetString("LBL_MAX_COMMISSION", _resourceCulture); } }
        /// <summary>Looks up "Maximum".</summary>
        public static string LBL_MAXIMUM { get { return ResourceManager.GetString("LBL_MAXIMUM", _resourceCulture); } }
        /// <summary>Looks up "MELDADEX Tax".</summary>
        public static string LBL_MELDADEX_TAX { get { return ResourceManager.GetString("LBL_MELDADEX_TAX", _resourceCulture); } }
        /// <summary>Looks up "MELDADEX Unit of Measure".</summary>
        public static string LBL_MELDADEX_Uom { get { return ResourceManager.GetString("LBL_MELDADEX_Uom", _resourceCulture); } }
        /// <summary>Looks up "MELDADEX XML".</summary>
        public static string LBL_MELDADEX_XML { get { return ResourceManager.GetString("LBL_MELDADEX_XML", _resourceCulture); } }
        /// <summary>Looks up "Memorise".</summary>
        public static string LBL_MEMORISE { get { return ResourceManager.GetString("LBL_MEMORISE", _resourceCulture); } }
        /// <summary>Looks up "Method".</summary>
        public static string LBL_METHOD { get { return ResourceManager.GetString("LBL_METHOD", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order Amount".</summary>
        public static string LBL_MIN_ORDER_AMOUNT { get { return ResourceManager.GetString("LBL_MIN_ORDER_AMOUNT", _resourceCulture); } }
        /// <summary>Looks up "Minimum".</summary>
        public static string LBL_MINIMUM { get { return ResourceManager.GetString("LBL_MINIMUM", _resourceCulture); } }
        /// <summary>Looks up "Month".</summary>
        public static string LBL_MONTH { get { return ResourceManager.GetString("LBL_MONTH", _resourceCulture); } }
        /// <summary>Looks up "This supplier is already listed for the item.".</summary>
        public static string LBL_MSG_SUPP_HAS_UNIQUE { get { return ResourceManager.GetString("LBL_MSG_SUPP_HAS_UNIQUE", _resourceCulture); } }
        /// <summary>Looks up "Name".</summary>
        public static string LBL_NAME { get { return ResourceManager.GetString("LBL_NAME", _resourceCulture); } }
        /// <summary>Looks up "New".</summary>
        public static string LBL_NEW { get { return ResourceManager.GetString("LBL_NEW", _resourceCulture); } }
        /// <summary>Looks up "Next".</summary>
        public static string LBL_NEXT { get { return ResourceManager.GetString("LBL_NEXT", _resourceCulture); } }
        /// <summary>Looks up "Next Number".</summary>
        public static string LBL_NEXT_NO { get { return ResourceManager.GetString("LBL_NEXT_NO", _resourceCulture); } }
        /// <summary>Looks up "Next Number".</summary>
        public static string LBL_NEXT_NUMBER { get { return ResourceManager.GetString("LBL_NEXT_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Number of Rows".</summary>
        public static string LBL_NO_OF_ROWS { get { return ResourceManager.GetString("LBL_NO_OF_ROWS", _resourceCulture); } }
        /// <summary>Looks up "None".</summary>
        public static string LBL_NONE { get { return ResourceManager.GetString("LBL_NONE", _resourceCulture); } }
        /// <summary>Looks up "Note For Matrix".</summary>
        public static string LBL_NOTE_FOR_MATRIX { get { return ResourceManager.GetString("LBL_NOTE_FOR_MATRIX", _resourceCulture); } }
        /// <summary>Looks up "Note For POS".</summary>
        public static string LBL_Note_For_POS { get { return ResourceManager.GetString("LBL_Note_For_POS", _resourceCulture); } }
        /// <summary>Looks up "Number to Create".</summary>
        public static string LBL_NUM_TO_CREATE { get { return ResourceManager.GetString("LBL_NUM_TO_CREATE", _resourceCulture); } }
        /// <summary>Looks up "Number Format".</summary>
        public static string LBL_NUMBERFORMAT { get { return ResourceManager.GetString("LBL_NUMBERFORMAT", _resourceCulture); } }
        /// <summary>Looks up "Numbering".</summary>
        public static string LBL_NUMBERING { get { return ResourceManager.GetString("LBL_NUMBERING", _resourceCulture); } }
        /// <summary>Looks up "Number of passwords to save".</summary>
        public static string LBL_NUMBEROFPASS_SAVE { get { return ResourceManager.GetString("LBL_NUMBEROFPASS_SAVE", _resourceCulture); } }
        /// <summary>Looks up "Offline".</summary>
        public static string LBL_OFFLINE { get { return ResourceManager.GetString("LBL_OFFLINE", _resourceCulture); } }
        /// <summary>Looks up "On Hand".</summary>
        public static string LBL_ON_HAND { get { return ResourceManager.GetString("LBL_ON_HAND", _resourceCulture); } }
        /// <summary>Looks up "Order".</summary>
        public static string LBL_ORDER { get { return ResourceManager.GetString("LBL_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Order All Selected Items".</summary>
        public static string LBL_ORDER_ALL_SELECTED_ITEMS { get { return ResourceManager.GetString("LBL_ORDER_ALL_SELECTED_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Order Amount".</summary>
        public static string LBL_ORDER_AMOUNT { get { return ResourceManager.GetString("LBL_ORDER_AMOUNT", _resourceCulture); } }
        /// <summary>Looks up "Order Charge".</summary>
        public static string LBL_ORDER_CHANGE_CARD { get { return ResourceManager.GetString("LBL_ORDER_CHANGE_CARD", _resourceCulture); } }
        /// <summary>Looks up "Order/Delivery No.".</summary>
        public static string LBL_ORDER_DELIVERY_NO { get { return ResourceManager.GetString("LBL_ORDER_DELIVERY_NO", _resourceCulture); } }
        /// <summary>Looks up "Order Filter".</summary>
        public static string LBL_ORDER_FILTER { get { return ResourceManager.GetString("LBL_ORDER_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Order Line".</summary>
        public static string LBL_ORDER_ITEM_CARD { get { return ResourceManager.GetString("LBL_ORDER_ITEM_CARD", _resourceCulture); } }
        /// <summary>Looks up "Order items based on reorder information".</summary>
        public static string LBL_ORDER_ITEMS_BASED_ON { get { return ResourceManager.GetString("LBL_ORDER_ITEMS_BASED_ON", _resourceCulture); } }
        /// <summary>Looks up "Order items that have been recently sold".</summary>
        public static string LBL_ORDER_ITEMS_SOLD { get { return ResourceManager.GetString("LBL_ORDER_ITEMS_SOLD", _resourceCulture); } }
        /// <summary>Looks up "Order No.".</summary>
        public static string LBL_ORDER_NO { get { return ResourceManager.GetString("LBL_ORDER_NO", _resourceCulture); } }
        /// <summary>Looks up "Order Settings".</summary>
        public static string LBL_ORDER_SETTING { get { return ResourceManager.GetString("LBL_ORDER_SETTING", _resourceCulture); } }
        /// <summary>Looks up "Order Open/Rel./Standing".</summary>
        public static string LBL_ORDER_STANDING { get { return ResourceManager.GetString("LBL_ORDER_STANDING", _resourceCulture); } }
        /// <summary>Looks up "Order Type".</summary>
        public static string LBL_ORDER_TYPE { get { return ResourceManager.GetString("LBL_ORDER_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Over".</summary>
        public static string LBL_OVER { get { return ResourceManager.GetString("LBL_OVER", _resourceCulture); } }
        /// <summary>Looks up "Over".</summary>
        public static string LBL_OVER_QTY { get { return ResourceManager.GetString("LBL_OVER_QTY", _resourceCulture); } }
        /// <summary>Looks up "These set the amount of over/short error allowed for the cashier when closing batches.".</summary>
        public static string LBL_OVER_SHORT_AMT { get { return ResourceManager.GetString("LBL_OVER_SHORT_AMT", _resourceCulture); } }
        /// <summary>Looks up "Parent Item".</summary>
        public static string LBL_PARENT_ITEM { get { return ResourceManager.GetString("LBL_PARENT_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Parent Quantity".</summary>
        public static string LBL_PARENT_QUANTITY { get { return ResourceManager.GetString("LBL_PARENT_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Password Complexity".</summary>
        public static string LBL_PASS_COMPLEXITY { get { return ResourceManager.GetString("LBL_PASS_COMPLEXITY", _resourceCulture); } }
        /// <summary>Looks up "Password Expiration".</summary>
        public static string LBL_PASS_EXPIRATION { get { return ResourceManager.GetString("LBL_PASS_EXPIRATION", _resourceCulture); } }
        /// <summary>Looks up "Passwords expire periodically".</summary>
        public static string LBL_PASS_EXPIRE_PERIODICALLY { get { return ResourceManager.GetString("LBL_PASS_EXPIRE_PERIODICALLY", _resourceCulture); } }
        /// <summary>Looks up "Maximum age of password (days)".</summary>
        public static string LBL_PASS_MAX_AGE { get { return ResourceManager.GetString("LBL_PASS_MAX_AGE", _resourceCulture); } }
        /// <summary>Looks up "Minimum password length".</summary>
        public static string LBL_PASS_MAXLENGTH { get { return ResourceManager.GetString("LBL_PASS_MAXLENGTH", _resourceCulture); } }
        /// <summary>Looks up "Password history to prevent reuse".</summary>
        public static string LBL_PASSHISTORY_PREVENTREUSE { get { return ResourceManager.GetString("LBL_PASSHISTORY_PREVENTREUSE", _resourceCulture); } }
        /// <summary>Looks up "Enforce password complexity".</summary>
        public static string LBL_PASSWORD_COMPLEXITY { get { return ResourceManager.GetString("LBL_PASSWORD_COMPLEXITY", _resourceCulture); } }
        /// <summary>Looks up "Password Policy Settings".</summary>
        public static string LBL_PASSWORD_POLICY_SETTING { get { return ResourceManager.GetString("LBL_PASSWORD_POLICY_SETTING", _resourceCulture); } }
        /// <summary>Looks up "Percent".</summary>
        public static string LBL_PERCENT { get { return ResourceManager.GetString("LBL_PERCENT", _resourceCulture); } }
        /// <summary>Looks up "Percent Of Profit".</summary>
        public static string LBL_PERCENT_OF_PROFIT { get { return ResourceManager.GetString("LBL_PERCENT_OF_PROFIT", _resourceCulture); } }
        /// <summary>Looks up "Percent Of Sale".</summary>
        public static string LBL_PERCENT_OF_SALE { get { return ResourceManager.GetString("LBL_PERCENT_OF_SALE", _resourceCulture); } }
        /// <summary>Looks up "% Over".</summary>
        public static string LBL_PERCENT_OVER { get { return ResourceManager.GetString("LBL_PERCENT_OVER", _resourceCulture); } }
        /// <summary>Looks up "% Value".</summary>
        public static string LBL_PERCENT_U_VALUE { get { return ResourceManager.GetString("LBL_PERCENT_U_VALUE", _resourceCulture); } }
        /// <summary>Looks up "Percent (%)".</summary>
        public static string LBL_PERCENTTEXT { get { return ResourceManager.GetString("LBL_PERCENTTEXT", _resourceCulture); } }
        /// <summary>Looks up "Points".</summary>
        public static string LBL_POINTS { get { return ResourceManager.GetString("LBL_POINTS", _resourceCulture); } }
        /// <summary>Looks up "POS".</summary>
        public static string LBL_POS { get { return ResourceManager.GetString("LBL_POS", _resourceCulture); } }
        /// <summary>Looks up "Post".</summary>
        public static string LBL_POST { get { return ResourceManager.GetString("LBL_POST", _resourceCulture); } }
        /// <summary>Looks up "Preview".</summary>
        public static string LBL_PREVIEW { get { return ResourceManager.GetString("LBL_PREVIEW", _resourceCulture); } }
        /// <summary>Looks up "Price".</summary>
        public static string LBL_PRICE { get { return ResourceManager.GetString("LBL_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Price Level A".</summary>
        public static string LBL_PRICE_LEVEL_A { get { return ResourceManager.GetString("LBL_PRICE_LEVEL_A", _resourceCulture); } }
        /// <summary>Looks up "Price Level B".</summary>
        public static string LBL_PRICE_LEVEL_B { get { return ResourceManager.GetString("LBL_PRICE_LEVEL_B", _resourceCulture); } }
        /// <summary>Looks up "Price Level C".</summary>
        public static string LBL_PRICE_LEVEL_C { get { return ResourceManager.GetString("LBL_PRICE_LEVEL_C", _resourceCulture); } }
        /// <summary>Looks up "Price A".</summary>
        public static string LBL_PRICEA { get { return ResourceManager.GetString("LBL_PRICEA", _resourceCulture); } }
        /// <summary>Looks up "Price B".</summary>
        public static string LBL_PRICEB { get { return ResourceManager.GetString("LBL_PRICEB", _resourceCulture); } }
        /// <summary>Looks up "Price C".</summary>
        public static string LBL_PRICEC { get { return ResourceManager.GetString("LBL_PRICEC", _resourceCulture); } }
        /// <summary>Looks up "Price".</summary>
        public static string LBL_PRICEP { get { return ResourceManager.GetString("LBL_PRICEP", _resourceCulture); } }
        /// <summary>Looks up "Pricing Table".</summary>
        public static string LBL_PRICING_TABLE { get { return ResourceManager.GetString("LBL_PRICING_TABLE", _resourceCulture); } }
        /// <summary>Looks up "Primary Supplier".</summary>
        public static string LBL_PRIMARY_SUPP { get { return ResourceManager.GetString("LBL_PRIMARY_SUPP", _resourceCulture); } }
        /// <summary>Looks up "Print Label Wizard".</summary>
        public static string LBL_PRINT_LABEL_WIZ { get { return ResourceManager.GetString("LBL_PRINT_LABEL_WIZ", _resourceCulture); } }
        /// <summary>Looks up "Print List".</summary>
        public static string LBL_PRINT_LIST { get { return ResourceManager.GetString("LBL_PRINT_LIST", _resourceCulture); } }
        /// <summary>Looks up "Use Sequential Number in Matrix".</summary>
        public static string LBL_PROFILE_MATRIX_SEQ { get { return ResourceManager.GetString("LBL_PROFILE_MATRIX_SEQ", _resourceCulture); } }
        /// <summary>Looks up "Progress".</summary>
        public static string LBL_PROGRESS { get { return ResourceManager.GetString("LBL_PROGRESS", _resourceCulture); } }
        /// <summary>Looks up "Purchase Order".</summary>
        public static string LBL_PURCHASE_ORDER { get { return ResourceManager.GetString("LBL_PURCHASE_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Purchase Receipt".</summary>
        public static string LBL_PURCHASE_RECPT { get { return ResourceManager.GetString("LBL_PURCHASE_RECPT", _resourceCulture); } }
        /// <summary>Looks up "Purchase Requisition Unidose".</summary>
        public static string LBL_PURCHASE_REQ_UNIDOSE { get { return ResourceManager.GetString("LBL_PURCHASE_REQ_UNIDOSE", _resourceCulture); } }
        /// <summary>Looks up "Purchasing Tasks".</summary>
        public static string LBL_PURCHASING_TASKS { get { return ResourceManager.GetString("LBL_PURCHASING_TASKS", _resourceCulture); } }
        /// <summary>Looks up "Quantity".</summary>
        public static string LBL_QTY { get { return ResourceManager.GetString("LBL_QTY", _resourceCulture); } }
        /// <summary>Looks up "Quantity entry at the POS not allowed".</summary>
        public static string LBL_QTY_AT_POS { get { return ResourceManager.GetString("LBL_QTY_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Quantity Counted".</summary>
        public static string LBL_QTY_COUNTED { get { return ResourceManager.GetString("LBL_QTY_COUNTED", _resourceCulture); } }
        /// <summary>Looks up "Quantity ITD".</summary>
        public static string LBL_QTY_ITD { get { return ResourceManager.GetString("LBL_QTY_ITD", _resourceCulture); } }
        /// <summary>Looks up "Quantity Per UOM".</summary>
        public static string LBL_QTY_PER_UOM { get { return ResourceManager.GetString("LBL_QTY_PER_UOM", _resourceCulture); } }
        /// <summary>Looks up "Count Time".</summary>
        public static string LBL_QTY_TIME { get { return ResourceManager.GetString("LBL_QTY_TIME", _resourceCulture); } }
        /// <summary>Looks up "Quantity on Hand".</summary>
        public static string LBL_QTYONHAND { get { return ResourceManager.GetString("LBL_QTYONHAND", _resourceCulture); } }
        /// <summary>Looks up "Quantity on Order".</summary>
        public static string LBL_QTYONORD { get { return ResourceManager.GetString("LBL_QTYONORD", _resourceCulture); } }
        /// <summary>Looks up "Quantity Ordered".</summary>
        public static string LBL_QTYORDERED { get { return ResourceManager.GetString("LBL_QTYORDERED", _resourceCulture); } }
        /// <summary>Looks up "Quantity".</summary>
        public static string LBL_QUANTITY { get { return ResourceManager.GetString("LBL_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "The query has a syntax error.".</summary>
        public static string LBL_QUERYSYNTAX { get { return ResourceManager.GetString("LBL_QUERYSYNTAX", _resourceCulture); } }
        /// <summary>Looks up "Reason".</summary>
        public static string LBL_REASON { get { return ResourceManager.GetString("LBL_REASON", _resourceCulture); } }
        /// <summary>Looks up "Recalculate Cost".</summary>
        public static string LBL_RECALC_COST { get { return ResourceManager.GetString("LBL_RECALC_COST", _resourceCulture); } }
        /// <summary>Looks up "Recalculate Costs and Discounts".</summary>
        public static string LBL_RECALC_COST_AND_DIS { get { return ResourceManager.GetString("LBL_RECALC_COST_AND_DIS", _resourceCulture); } }
        /// <summary>Looks up "Recalculate Costs and Discounts".</summary>
        public static string LBL_RECALC_COST_DISCOUNT { get { return ResourceManager.GetString("LBL_RECALC_COST_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Receipt".</summary>
        public static string LBL_RECEIPT { get { return ResourceManager.GetString("LBL_RECEIPT", _resourceCulture); } }
        /// <summary>Looks up "Receipt Filter".</summary>
        public static string LBL_RECEIPT_FILTER { get { return ResourceManager.GetString("LBL_RECEIPT_FILTER", _resourceCulture); } }
        /// <summary>Looks up "{0} - {1}".</summary>
        public static string LBL_RECEIPT_LIST { get { return ResourceManager.GetString("LBL_RECEIPT_LIST", _resourceCulture); } }
        /// <summary>Looks up "Receipts".</summary>
        public static string LBL_RECEIPTS { get { return ResourceManager.GetString("LBL_RECEIPTS", _resourceCulture); } }
        /// <summary>Looks up "Receive".</summary>
        public static string LBL_RECEIVE { get { return ResourceManager.GetString("LBL_RECEIVE", _resourceCulture); } }
        /// <summary>Looks up "Reference Number".</summary>
        public static string LBL_REF_NUMBER { get { return ResourceManager.GetString("LBL_REF_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Refresh".</summary>
        public static string LBL_REFRESH { get { return ResourceManager.GetString("LBL_REFRESH", _resourceCulture); } }
        /// <summary>Looks up "Regular Price".</summary>
        public static string LBL_REG_PRICE { get { return ResourceManager.GetString("LBL_REG_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Register Hash".</summary>
        public static string LBL_REGISTER_HASH { get { return ResourceManager.GetString("LBL_REGISTER_HASH", _resourceCulture); } }
        /// <summary>Looks up "Release".</summary>
        public static string LBL_RELEASE { get { return ResourceManager.GetString("LBL_RELEASE", _resourceCulture); } }
        /// <summary>Looks up "Replacement Cost".</summary>
        public static string LBL_REPLACEMENT_COST { get { return ResourceManager.GetString("LBL_REPLACEMENT_COST", _resourceCulture); } }
        /// <summary>Looks up "Required Date".</summary>
        public static string LBL_REQ_DATE { get { return ResourceManager.GetString("LBL_REQ_DATE", _resourceCulture); } }
        /// <summary>Looks up "Required numeric digit".</summary>
        public static string LBL_REQUIRED_NUMDIGIT { get { return ResourceManager.GetString("LBL_REQUIRED_NUMDIGIT", _resourceCulture); } }
        /// <summary>Looks up "Required special character".</summary>
        public static string LBL_REQUIRED_SPECIALCHAR { get { return ResourceManager.GetString("LBL_REQUIRED_SPECIALCHAR", _resourceCulture); } }
        /// <summary>Looks up "Required uppercase letter".</summary>
        public static string LBL_REQUIRED_UPPERCASELETTER { get { return ResourceManager.GetString("LBL_REQUIRED_UPPERCASELETTER", _resourceCulture); } }
        /// <summary>Looks up "Return".</summary>
        public static string LBL_RETURN { get { return ResourceManager.GetString("LBL_RETURN", _resourceCulture); } }
        /// <summary>Looks up "Round Result by Configured Rules".</summary>
        public static string LBL_ROUND_RESULT_CONFI_RULES { get { return ResourceManager.GetString("LBL_ROUND_RESULT_CONFI_RULES", _resourceCulture); } }
        /// <summary>Looks up "Round Result Down".</summary>
        public static string LBL_ROUND_RESULT_DOWN { get { return ResourceManager.GetString("LBL_ROUND_RESULT_DOWN", _resourceCulture); } }
        /// <summary>Looks up "Round Result Up".</summary>
        public static string LBL_ROUND_RESULT_UP { get { return ResourceManager.GetString("LBL_ROUND_RESULT_UP", _resourceCulture); } }
        /// <summary>Looks up "Row".</summary>
        public static string LBL_ROW { get { return ResourceManager.GetString("LBL_ROW", _resourceCulture); } }
        /// <summary>Looks up "Buy-back".</summary>
        public static string LBL_RR_BUYBACK { get { return ResourceManager.GetString("LBL_RR_BUYBACK", _resourceCulture); } }
        /// <summary>Looks up "Sale Price".</summary>
        public static string LBL_SALE_PRICE { get { return ResourceManager.GetString("LBL_SALE_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Email".</summary>
        public static string LBL_SALESREPR_EMAIL { get { return ResourceManager.GetString("LBL_SALESREPR_EMAIL", _resourceCulture); } }
        /// <summary>Looks up "Name".</summary>
        public static string LBL_SALESREPR_NAME { get { return ResourceManager.GetString("LBL_SALESREPR_NAME", _resourceCulture); } }
        /// <summary>Looks up "Sample".</summary>
        public static string LBL_SAMPLE { get { return ResourceManager.GetString("LBL_SAMPLE", _resourceCulture); } }
        /// <summary>Looks up "Sample".</summary>
        public static string LBL_SAMPLE1 { get { return ResourceManager.GetString("LBL_SAMPLE1", _resourceCulture); } }
        /// <summary>Looks up "Sample".</summary>
        public static string LBL_SAMPLE2 { get { return ResourceManager.GetString("LBL_SAMPLE2", _resourceCulture); } }
        /// <summary>Looks up "Schedule".</summary>
        public static string LBL_SCHEDULE { get { return ResourceManager.GetString("LBL_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "Scope".</summary>
        public static string LBL_SCOPE { get { return ResourceManager.GetString("LBL_SCOPE", _resourceCulture); } }
        /// <summary>Looks up "Select Coupon Format".</summary>
        public static string LBL_SELECT_COUPON_FORMAT { get { return ResourceManager.GetString("LBL_SELECT_COUPON_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Select Dimensions and Attributes".</summary>
        public static string LBL_SELECT_DIM_AND_ATTR { get { return ResourceManager.GetString("LBL_SELECT_DIM_AND_ATTR", _resourceCulture); } }
        /// <summary>Looks up "Select the Excel or CSV file to import.".</summary>
        public static string LBL_SELECT_EXCEL_CSV_FILE { get { return ResourceManager.GetString("LBL_SELECT_EXCEL_CSV_FILE", _resourceCulture); } }
        /// <summary>Looks up "Select Import Options".</summary>
        public static string LBL_SELECT_IMPORT_OPTION { get { return ResourceManager.GetString("LBL_SELECT_IMPORT_OPTION", _resourceCulture); } }
        /// <summary>Looks up "Select Picture".</summary>
        public static string LBL_SELECT_PIC { get { return ResourceManager.GetString("LBL_SELECT_PIC", _resourceCulture); } }
        /// <summary>Looks up "Select Quantity Values".</summary>
        public static string LBL_SELECT_QTY_VALUES { get { return ResourceManager.GetString("LBL_SELECT_QTY_VALUES", _resourceCulture); } }
        /// <summary>Looks up "Select Task".</summary>
        public static string LBL_SELECT_TASK { get { return ResourceManager.GetString("LBL_SELECT_TASK", _resourceCulture); } }
        /// <summary>Looks up "Select the file to import. Required columns: {ImportMandatoryColumns}.".</summary>
        public static string LBL_SELECT_TEXT_FILE { get { return ResourceManager.GetString("LBL_SELECT_TEXT_FILE", _resourceCulture); } }
        /// <summary>Looks up "Select the text file to export the data to.".</summary>
        public static string LBL_SELECT_TEXT_FILE_TO_EXPORT_DATA { get { return ResourceManager.GetString("LBL_SELECT_TEXT_FILE_TO_EXPORT_DATA", _resourceCulture); } }
        /// <summary>Looks up "Select The Local Tax".</summary>
        public static string LBL_Select_The_Local_Tax { get { return ResourceManager.GetString("LBL_Select_The_Local_Tax", _resourceCulture); } }
        /// <summary>Looks up "Selector".</summary>
        public static string LBL_SELECTER { get { return ResourceManager.GetString("LBL_SELECTER", _resourceCulture); } }
        /// <summary>Looks up "Selection List".</summary>
        public static string LBL_SELECTION_LIST { get { return ResourceManager.GetString("LBL_SELECTION_LIST", _resourceCulture); } }
        /// <summary>Looks up "Obtain specific serial number information for serialized items.".</summary>
        public static string LBL_SERIAL_ITEM { get { return ResourceManager.GetString("LBL_SERIAL_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Serial Number".</summary>
        public static string LBL_SERIAL_NUMBER { get { return ResourceManager.GetString("LBL_SERIAL_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Serialised Item Detail".</summary>
        public static string LBL_SERILISED_ITEM_DETAIL { get { return ResourceManager.GetString("LBL_SERILISED_ITEM_DETAIL", _resourceCulture); } }
        /// <summary>Looks up "Set".</summary>
        public static string LBL_SET { get { return ResourceManager.GetString("LBL_SET", _resourceCulture); } }
        /// <summary>Looks up "Set Dates".</summary>
        public static string LBL_SET_DATES { get { return ResourceManager.GetString("LBL_SET_DATES", _resourceCulture); } }
        /// <summary>Looks up "You must specify field positions for the Item Lookup Code field and Quantity field before continuing.".</summary>
        public static string LBL_SET_FIELD_POSITIONS { get { return ResourceManager.GetString("LBL_SET_FIELD_POSITIONS", _resourceCulture); } }
        /// <summary>Looks up "Set Filter".</summary>
        public static string LBL_SET_FILTER { get { return ResourceManager.GetString("LBL_SET_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Ship".</summary>
        public static string LBL_SHIP { get { return ResourceManager.GetString("LBL_SHIP", _resourceCulture); } }
        /// <summary>Looks up "Ship Via".</summary>
        public static string LBL_SHIP_VIA { get { return ResourceManager.GetString("LBL_SHIP_VIA", _resourceCulture); } }
        /// <summary>Looks up "Shipping to the Customer".</summary>
        public static string LBL_Shipping_To_The_Customer { get { return ResourceManager.GetString("LBL_Shipping_To_The_Customer", _resourceCulture); } }
        /// <summary>Looks up "Show".</summary>
        public static string LBL_SHOW { get { return ResourceManager.GetString("LBL_SHOW", _resourceCulture); } }
        /// <summary>Looks up "Show Comments".</summary>
        public static string LBL_SHOW_COMMENTS { get { return ResourceManager.GetString("LBL_SHOW_COMMENTS", _resourceCulture); } }
        /// <summary>Looks up "Show Pack Size Selection".</summary>
        public static string LBL_SHOW_PACK_SIZE_SELECTION { get { return ResourceManager.GetString("LBL_SHOW_PACK_SIZE_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "Show Details".</summary>
        public static string LBL_SHOWDETAILS { get { return ResourceManager.GetString("LBL_SHOWDETAILS", _resourceCulture); } }
        /// <summary>Looks up "Show reminder (days before)".</summary>
        public static string LBL_SHOWREMINDER { get { return ResourceManager.GetString("LBL_SHOWREMINDER", _resourceCulture); } }
        /// <summary>Looks up "Sort Entries By".</summary>
        public static string LBL_SORT_ENTRIES_BY { get { return ResourceManager.GetString("LBL_SORT_ENTRIES_BY", _resourceCulture); } }
        /// <summary>Looks up "Specified".</summary>
        public static string LBL_SPECIFIED { get { return ResourceManager.GetString("LBL_SPECIFIED", _resourceCulture); } }
        /// <summary>Looks up "Specify the properties of this item".</summary>
        public static string LBL_SPECIFY_PROP_OF_THIS_ITEM { get { return ResourceManager.GetString("LBL_SPECIFY_PROP_OF_THIS_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Start import at line".</summary>
        public static string LBL_START_IMPORT_LINE { get { return ResourceManager.GetString("LBL_START_IMPORT_LINE", _resourceCulture); } }
        /// <summary>Looks up "Start S/N 1 with".</summary>
        public static string LBL_START_SN_1 { get { return ResourceManager.GetString("LBL_START_SN_1", _resourceCulture); } }
        /// <summary>Looks up "Start S/N 2 with".</summary>
        public static string LBL_START_SN_2 { get { return ResourceManager.GetString("LBL_START_SN_2", _resourceCulture); } }
        /// <summary>Looks up "Start S/N 3 with".</summary>
        public static string LBL_START_SN_3 { get { return ResourceManager.GetString("LBL_START_SN_3", _resourceCulture); } }
        /// <summary>Looks up "Start Column".</summary>
        public static string LBL_STARTCOLUMN { get { return ResourceManager.GetString("LBL_STARTCOLUMN", _resourceCulture); } }
        /// <summary>Looks up "Start Row".</summary>
        public static string LBL_STARTROW { get { return ResourceManager.GetString("LBL_STARTROW", _resourceCulture); } }
        /// <summary>Looks up "Status".</summary>
        public static string LBL_STATUS { get { return ResourceManager.GetString("LBL_STATUS", _resourceCulture); } }
        /// <summary>Looks up "Stop".</summary>
        public static string LBL_STOP { get { return ResourceManager.GetString("LBL_STOP", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 1".</summary>
        public static string LBL_SUB_DESC_1 { get { return ResourceManager.GetString("LBL_SUB_DESC_1", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 2".</summary>
        public static string LBL_SUB_DESC_2 { get { return ResourceManager.GetString("LBL_SUB_DESC_2", _resourceCulture); } }
        /// <summary>Looks up "Sub Description 3".</summary>
        public static string LBL_SUB_DESC_3 { get { return ResourceManager.GetString("LBL_SUB_DESC_3", _resourceCulture); } }
        /// <summary>Looks up "Supplier Delivery No.".</summary>
        public static string LBL_SUPP_DELIVERY_NO { get { return ResourceManager.GetString("LBL_SUPP_DELIVERY_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Items".</summary>
        public static string LBL_SUPP_ITEMS { get { return ResourceManager.GetString("LBL_SUPP_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Supplier Minimum Amount".</summary>
        public static string LBL_SUPP_MIN_AMT { get { return ResourceManager.GetString("LBL_SUPP_MIN_AMT", _resourceCulture); } }
        /// <summary>Looks up "Supplier MPQ".</summary>
        public static string LBL_SUPP_MPQ { get { return ResourceManager.GetString("LBL_SUPP_MPQ", _resourceCulture); } }
        /// <summary>Looks up "Supplier Order No.".</summary>
        public static string LBL_SUPP_ORDER_NO { get { return ResourceManager.GetString("LBL_SUPP_ORDER_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Task".</summary>
        public static string LBL_SUPP_TASK { get { return ResourceManager.GetString("LBL_SUPP_TASK", _resourceCulture); } }
        /// <summary>Looks up "Supplier Tax Rate".</summary>
        public static string LBL_SUPP_TAXRATE { get { return ResourceManager.GetString("LBL_SUPP_TAXRATE", _resourceCulture); } }
        /// <summary>Looks up "Supplied Only".</summary>
        public static string LBL_SUPPLIED_ONLY { get { return ResourceManager.GetString("LBL_SUPPLIED_ONLY", _resourceCulture); } }
        /// <summary>Looks up "Supplier Wizard".</summary>
        public static string LBL_SUPPLIER_WIZARD { get { return ResourceManager.GetString("LBL_SUPPLIER_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "Suppress".</summary>
        public static string LBL_SUPRESS { get { return ResourceManager.GetString("LBL_SUPRESS", _resourceCulture); } }
        /// <summary>Looks up "Accounting".</summary>
        public static string LBL_TAB_ACCOUNTING { get { return ResourceManager.GetString("LBL_TAB_ACCOUNTING", _resourceCulture); } }
        /// <summary>Looks up "Tag Along Item".</summary>
        public static string LBL_TAG_ALONG_ITEM { get { return ResourceManager.GetString("LBL_TAG_ALONG_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Tag Along Item".</summary>
        public static string LBL_TAG_ALONG_ITEM1 { get { return ResourceManager.GetString("LBL_TAG_ALONG_ITEM1", _resourceCulture); } }
        /// <summary>Looks up "Tag Along Quantity".</summary>
        public static string LBL_TAG_ALONG_QUANTITY { get { return ResourceManager.GetString("LBL_TAG_ALONG_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Tare".</summary>
        public static string LBL_TARE { get { return ResourceManager.GetString("LBL_TARE", _resourceCulture); } }
        /// <summary>Looks up "Open Tare Rounding".</summary>
        public static string LBL_TARE_ROUNDING { get { return ResourceManager.GetString("LBL_TARE_ROUNDING", _resourceCulture); } }
        /// <summary>Looks up "Tare Weights".</summary>
        public static string LBL_TARE_WEIGHTS { get { return ResourceManager.GetString("LBL_TARE_WEIGHTS", _resourceCulture); } }
        /// <summary>Looks up "Task".</summary>
        public static string LBL_TASK { get { return ResourceManager.GetString("LBL_TASK", _resourceCulture); } }
        /// <summary>Looks up "Tax".</summary>
        public static string LBL_TAX { get { return ResourceManager.GetString("LBL_TAX", _resourceCulture); } }
        /// <summary>Looks up "Tax Detail".</summary>
        public static string LBL_TAX_DETAIL { get { return ResourceManager.GetString("LBL_TAX_DETAIL", _resourceCulture); } }
        /// <summary>Looks up "Telephone".</summary>
        public static string LBL_TELEPHONE { get { return ResourceManager.GetString("LBL_TELEPHONE", _resourceCulture); } }
        /// <summary>Looks up "Tender Amounts".</summary>
        public static string LBL_TENDER_AMOUNTS { get { return ResourceManager.GetString("LBL_TENDER_AMOUNTS", _resourceCulture); } }
        /// <summary>Looks up "Tender Currency".</summary>
        public static string LBL_TENDER_CURRENCY { get { return ResourceManager.GetString("LBL_TENDER_CURRENCY", _resourceCulture); } }
        /// <summary>Looks up "Tender Description".</summary>
        public static string LBL_TENDER_DESCRIPTION { get { return ResourceManager.GetString("LBL_TENDER_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "General".</summary>
        public static string LBL_TENDER_TAB_0 { get { return ResourceManager.GetString("LBL_TENDER_TAB_0", _resourceCulture); } }
        /// <summary>Looks up "Then End Price With".</summary>
        public static string LBL_THEN_END_PRICE_WITH { get { return ResourceManager.GetString("LBL_THEN_END_PRICE_WITH", _resourceCulture); } }
        /// <summary>Looks up "Time".</summary>
        public static string LBL_TIME { get { return ResourceManager.GetString("LBL_TIME", _resourceCulture); } }
        /// <summary>Looks up "Title 1".</summary>
        public static string LBL_TITLE1 { get { return ResourceManager.GetString("LBL_TITLE1", _resourceCulture); } }
        /// <summary>Looks up "Title 2".</summary>
        public static string LBL_TITLE2 { get { return ResourceManager.GetString("LBL_TITLE2", _resourceCulture); } }
        /// <summary>Looks up "Title 3".</summary>
        public static string LBL_TITLE3 { get { return ResourceManager.GetString("LBL_TITLE3", _resourceCulture); } }
        /// <summary>Looks up "{0} - {1}".</summary>
        public static string LBL_TITLE_RECEIPT_CARD { get { return ResourceManager.GetString("LBL_TITLE_RECEIPT_CARD", _resourceCulture); } }
        /// <summary>Looks up "To Main Inventory".</summary>
        public static string LBL_TO_MAIN { get { return ResourceManager.GetString("LBL_TO_MAIN", _resourceCulture); } }
        /// <summary>Looks up "Total".</summary>
        public static string LBL_TOTAL { get { return ResourceManager.GetString("LBL_TOTAL", _resourceCulture); } }
        /// <summary>Looks up "Total Entries".</summary>
        public static string LBL_TOTAL_ENTRIES { get { return ResourceManager.GetString("LBL_TOTAL_ENTRIES", _resourceCulture); } }
        /// <summary>Looks up "Transfer In".</summary>
        public static string LBL_TRANSFER_IN { get { return ResourceManager.GetString("LBL_TRANSFER_IN", _resourceCulture); } }
        /// <summary>Looks up "Transfer In/Out".</summary>
        public static string LBL_TRANSFER_IN_OUT { get { return ResourceManager.GetString("LBL_TRANSFER_IN_OUT", _resourceCulture); } }
        /// <summary>Looks up "Transfer In Requisition".</summary>
        public static string LBL_TRANSFER_IN_REQUISITION { get { return ResourceManager.GetString("LBL_TRANSFER_IN_REQUISITION", _resourceCulture); } }
        /// <summary>Looks up "Transfer Out".</summary>
        public static string LBL_TRANSFER_OUT { get { return ResourceManager.GetString("LBL_TRANSFER_OUT", _resourceCulture); } }
        /// <summary>Looks up "Type".</summary>
        public static string LBL_TYPE { get { return ResourceManager.GetString("LBL_TYPE", _resourceCulture); } }
        /// <summary>Looks up "% Quantity".</summary>
        public static string LBL_U_QTY { get { return ResourceManager.GetString("LBL_U_QTY", _resourceCulture); } }
        /// <summary>Looks up "Under (%)".</summary>
        public static string LBL_UNDER_PERCENT { get { return ResourceManager.GetString("LBL_UNDER_PERCENT", _resourceCulture); } }
        /// <summary>Looks up "Undo Delete".</summary>
        public static string LBL_UNDO_DEL { get { return ResourceManager.GetString("LBL_UNDO_DEL", _resourceCulture); } }
        /// <summary>Looks up "Unit Price".</summary>
        public static string LBL_UNIT_PRICE { get { return ResourceManager.GetString("LBL_UNIT_PRICE", _resourceCulture); } }
        /// <summary>Looks up "UOM Quantity".</summary>
        public static string LBL_UOM_QTY { get { return ResourceManager.GetString("LBL_UOM_QTY", _resourceCulture); } }
        /// <summary>Looks up "Update Open Orders".</summary>
        public static string LBL_UPD_OPEN_ORDERS { get { return ResourceManager.GetString("LBL_UPD_OPEN_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Update Purchase Orders".</summary>
        public static string LBL_UPD_PO { get { return ResourceManager.GetString("LBL_UPD_PO", _resourceCulture); } }
        /// <summary>Looks up "Updating".</summary>
        public static string LBL_UPDATING { get { return ResourceManager.GetString("LBL_UPDATING", _resourceCulture); } }
        /// <summary>Looks up "Upper Bound".</summary>
        public static string LBL_UPPER_BOUND { get { return ResourceManager.GetString("LBL_UPPER_BOUND", _resourceCulture); } }
        /// <summary>Looks up "Use account lockout".</summary>
        public static string LBL_USE_ACCOUNTLOCKOUT { get { return ResourceManager.GetString("LBL_USE_ACCOUNTLOCKOUT", _resourceCulture); } }
        /// <summary>Looks up "Use a quantity discount pricing table".</summary>
        public static string LBL_USE_QTY_DIS_PRICING { get { return ResourceManager.GetString("LBL_USE_QTY_DIS_PRICING", _resourceCulture); } }
        /// <summary>Looks up "Use Supplier MPQ".</summary>
        public static string LBL_USE_SUPP_MP { get { return ResourceManager.GetString("LBL_USE_SUPP_MP", _resourceCulture); } }
        /// <summary>Looks up "User Roles".</summary>
        public static string LBL_USER_ROLES { get { return ResourceManager.GetString("LBL_USER_ROLES", _resourceCulture); } }
        /// <summary>Looks up "VAT Detail ID".</summary>
        public static string LBL_VAT_DETAIL_ID { get { return ResourceManager.GetString("LBL_VAT_DETAIL_ID", _resourceCulture); } }
        /// <summary>Looks up "VAT Registration No.".</summary>
        public static string LBL_VAT_REG_NO { get { return ResourceManager.GetString("LBL_VAT_REG_NO", _resourceCulture); } }
        /// <summary>Looks up "Voucher Expiration".</summary>
        public static string LBL_VOUCHER_EXPIRATION { get { return ResourceManager.GetString("LBL_VOUCHER_EXPIRATION", _resourceCulture); } }
        /// <summary>Looks up "Voucher Text".</summary>
        public static string LBL_VOUCHERTEXT { get { return ResourceManager.GetString("LBL_VOUCHERTEXT", _resourceCulture); } }
        /// <summary>Looks up "Warning".</summary>
        public static string LBL_WARNING { get { return ResourceManager.GetString("LBL_WARNING", _resourceCulture); } }
        /// <summary>Looks up "Week".</summary>
        public static string LBL_WEEK { get { return ResourceManager.GetString("LBL_WEEK", _resourceCulture); } }
        /// <summary>Looks up "Weight".</summary>
        public static string LBL_WEIGHT { get { return ResourceManager.GetString("LBL_WEIGHT", _resourceCulture); } }
        /// <summary>Looks up "Weighted Average".</summary>
        public static string LBL_WEIGHTED_AVG { get { return ResourceManager.GetString("LBL_WEIGHTED_AVG", _resourceCulture); } }
        /// <summary>Looks up "Welcome to the Wizard".</summary>
        public static string LBL_WELCOME_PAGE { get { return ResourceManager.GetString("LBL_WELCOME_PAGE", _resourceCulture); } }
        /// <summary>Looks up "Print labels for all items of these types:".</summary>
        public static string LBL_WIZ_PRINT_LABEL { get { return ResourceManager.GetString("LBL_WIZ_PRINT_LABEL", _resourceCulture); } }
        /// <summary>Looks up "Use this wizard to update the physical inventory count with the contents of a text file.".</summary>
        public static string LBL_WIZARD_TEXT1 { get { return ResourceManager.GetString("LBL_WIZARD_TEXT1", _resourceCulture); } }
        /// <summary>Looks up "The wizard helps you choose the import settings and import only the information you want. You can preview the result before you import.".</summary>
        public static string LBL_WIZARD_TEXT2 { get { return ResourceManager.GetString("LBL_WIZARD_TEXT2", _resourceCulture); } }
        /// <summary>Looks up "To begin, click Next.".</summary>
        public static string LBL_WIZARD_TEXT3 { get { return ResourceManager.GetString("LBL_WIZARD_TEXT3", _resourceCulture); } }
        /// <summary>Looks up "Worksheet".</summary>
        public static string LBL_WORKSHEET { get { return ResourceManager.GetString("LBL_WORKSHEET", _resourceCulture); } }
        /// <summary>Looks up "X Report".</summary>
        public static string LBL_X_REPORT { get { return ResourceManager.GetString("LBL_X_REPORT", _resourceCulture); } }
        /// <summary>Looks up "Year".</summary>
        public static string LBL_YEAR { get { return ResourceManager.GetString("LBL_YEAR", _resourceCulture); } }
        /// <summary>Looks up "Z Report".</summary>
        public static string LBL_Z_REPORT { get { return ResourceManager.GetString("LBL_Z_REPORT", _resourceCulture); } }
        /// <summary>Looks up "The lookup code format is not valid.".</summary>
        public static string LOOKUP_CODE_FORMAT_IS_NOT_A_VALID_STRING { get { return ResourceManager.GetString("LOOKUP_CODE_FORMAT_IS_NOT_A_VALID_STRING", _resourceCulture); } }
        /// <summary>Looks up "Lookup Unknown Items".</summary>
        public static string LOOKUP_UNKNOWN_ITEMS { get { return ResourceManager.GetString("LOOKUP_UNKNOWN_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Components".</summary>
        public static string LOTMATRIX_COMP { get { return ResourceManager.GetString("LOTMATRIX_COMP", _resourceCulture); } }
        /// <summary>Looks up "Use Component Price".</summary>
        public static string LOTMATRIX_COMP_PRICE { get { return ResourceManager.GetString("LOTMATRIX_COMP_PRICE", _resourceCulture); } }
        /// <summary>Looks up "The ending date cannot be before the starting date.".</summary>
        public static string LOTMATRIX_DATE_VALIDATION { get { return ResourceManager.GetString("LOTMATRIX_DATE_VALIDATION", _resourceCulture); } }
        /// <summary>Looks up "Lot Matrix Lookup Code".</summary>
        public static string LOTMATRIX_ITEMLC { get { return ResourceManager.GetString("LOTMATRIX_ITEMLC", _resourceCulture); } }
        /// <summary>Looks up "Lot Matrix".</summary>
        public static string LOTMATRIX_ITEMTYPE { get { return ResourceManager.GetString("LOTMATRIX_ITEMTYPE", _resourceCulture); } }
        /// <summary>Looks up "Commission Mode".</summary>
        public static string LOTMATRIX_PREV_COMMMODE { get { return ResourceManager.GetString("LOTMATRIX_PREV_COMMMODE", _resourceCulture); } }
        /// <summary>Looks up "Price Lower Bound".</summary>
        public static string LOTMATRIX_PREV_PRICE_L_BOUND { get { return ResourceManager.GetString("LOTMATRIX_PREV_PRICE_L_BOUND", _resourceCulture); } }
        /// <summary>Looks up "Price Upper Bound".</summary>
        public static string LOTMATRIX_PREV_PRICE_U_BOUND { get { return ResourceManager.GetString("LOTMATRIX_PREV_PRICE_U_BOUND", _resourceCulture); } }
        /// <summary>Looks up "Reorder Point".</summary>
        public static string LOTMATRIX_PREV_REORDERPOINT { get { return ResourceManager.GetString("LOTMATRIX_PREV_REORDERPOINT", _resourceCulture); } }
        /// <summary>Looks up "Restock Level".</summary>
        public static string LOTMATRIX_PREV_RESTOCKLEV { get { return ResourceManager.GetString("LOTMATRIX_PREV_RESTOCKLEV", _resourceCulture); } }
        /// <summary>Looks up "Sale End Date".</summary>
        public static string LOTMATRIX_PREV_SALE_END_DATE { get { return ResourceManager.GetString("LOTMATRIX_PREV_SALE_END_DATE", _resourceCulture); } }
        /// <summary>Looks up "Sale Start Date".</summary>
        public static string LOTMATRIX_PREV_SALE_ST_DATE { get { return ResourceManager.GetString("LOTMATRIX_PREV_SALE_ST_DATE", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string LOTMATRIX_SUPPLIER { get { return ResourceManager.GetString("LOTMATRIX_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Tax".</summary>
        public static string LOTMATRIX_TAX { get { return ResourceManager.GetString("LOTMATRIX_TAX", _resourceCulture); } }
        /// <summary>Looks up "Mark Journal Receipts as Duplicate".</summary>
        public static string MARK_JOURNAL_RECPT_AS_DUPLICATE { get { return ResourceManager.GetString("MARK_JOURNAL_RECPT_AS_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "Child Quantity".</summary>
        public static string MASK_CHILD_QTY { get { return ResourceManager.GetString("MASK_CHILD_QTY", _resourceCulture); } }
        /// <summary>Looks up "Department".</summary>
        public static string MASK_DEPARTMENT { get { return ResourceManager.GetString("MASK_DEPARTMENT", _resourceCulture); } }
        /// <summary>Looks up "Mask".</summary>
        public static string MASK_FORM_CAPTION { get { return ResourceManager.GetString("MASK_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Matrix Attribute".</summary>
        public static string MASK_MATRIX_ATT { get { return ResourceManager.GetString("MASK_MATRIX_ATT", _resourceCulture); } }
        /// <summary>Looks up "Matrix Dimension Code".</summary>
        public static string MASK_MATRIX_DE_CODE { get { return ResourceManager.GetString("MASK_MATRIX_DE_CODE", _resourceCulture); } }
        /// <summary>Looks up "Matrix Dimension Number".</summary>
        public static string MASK_MATRIX_DE_NUM { get { return ResourceManager.GetString("MASK_MATRIX_DE_NUM", _resourceCulture); } }
        /// <summary>Looks up "Matrix Description".</summary>
        public static string MASK_MATRIX_DESC { get { return ResourceManager.GetString("MASK_MATRIX_DESC", _resourceCulture); } }
        /// <summary>Looks up "Matrix Dimension".</summary>
        public static string MASK_MATRIX_DIM { get { return ResourceManager.GetString("MASK_MATRIX_DIM", _resourceCulture); } }
        /// <summary>Looks up "Parent Item".</summary>
        public static string MASK_PARENT_ITEM { get { return ResourceManager.GetString("MASK_PARENT_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Sequence Number".</summary>
        public static string MASK_SEQUE_NO { get { return ResourceManager.GetString("MASK_SEQUE_NO", _resourceCulture); } }
        /// <summary>Looks up "Store ID".</summary>
        public static string MASK_STORE_ID { get { return ResourceManager.GetString("MASK_STORE_ID", _resourceCulture); } }
        /// <summary>Looks up "Sub Description".</summary>
        public static string MASK_SUB_DESC { get { return ResourceManager.GetString("MASK_SUB_DESC", _resourceCulture); } }
        /// <summary>Looks up "User Field".</summary>
        public static string MASK_USER_FIELD { get { return ResourceManager.GetString("MASK_USER_FIELD", _resourceCulture); } }
        /// <summary>Looks up "An example of a number made with this mask.".</summary>
        public static string MASKCODEEXAMPLE { get { return ResourceManager.GetString("MASKCODEEXAMPLE", _resourceCulture); } }
        /// <summary>Looks up "Example".</summary>
        public static string MASKCODETITLE { get { return ResourceManager.GetString("MASKCODETITLE", _resourceCulture); } }
        /// <summary>Looks up "Mask Fields".</summary>
        public static string MASKFIELDS { get { return ResourceManager.GetString("MASKFIELDS", _resourceCulture); } }
        /// <summary>Looks up "The type Dimension cannot be saved here. Choose another type.".</summary>
        public static string MATRIXDIM_INV_TYPE { get { return ResourceManager.GetString("MATRIXDIM_INV_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Sequence".</summary>
        public static string MATRIXDIM_SEQUENCE { get { return ResourceManager.GetString("MATRIXDIM_SEQUENCE", _resourceCulture); } }
        /// <summary>Looks up "Matrix Item".</summary>
        public static string MATRIXITEM_HEADER { get { return ResourceManager.GetString("MATRIXITEM_HEADER", _resourceCulture); } }
        /// <summary>Looks up "Customer".</summary>
        public static string MENU_CUSTOMER { get { return ResourceManager.GetString("MENU_CUSTOMER", _resourceCulture); } }
        /// <summary>Looks up "Advanced Item Update Wizard".</summary>
        public static string MERCH_ADV_ITEM_UPDATE_WIZARD { get { return ResourceManager.GetString("MERCH_ADV_ITEM_UPDATE_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "Category".</summary>
        public static string MERCH_CATEGORY { get { return ResourceManager.GetString("MERCH_CATEGORY", _resourceCulture); } }
        /// <summary>Looks up "Charges".</summary>
        public static string MERCH_CHARGES { get { return ResourceManager.GetString("MERCH_CHARGES", _resourceCulture); } }
        /// <summary>Looks up "Department".</summary>
        public static string MERCH_DEPT { get { return ResourceManager.GetString("MERCH_DEPT", _resourceCulture); } }
        /// <summary>Looks up "Discounts".</summary>
        public static string MERCH_DISCOUNTS { get { return ResourceManager.GetString("MERCH_DISCOUNTS", _resourceCulture); } }
        /// <summary>Looks up "Items".</summary>
        public static string MERCH_ITEM { get { return ResourceManager.GetString("MERCH_ITEM", _resourceCulture); } }
        /// <summary>Looks up "New Item Wizard".</summary>
        public static string MERCH_ITEM_WIZARD { get { return ResourceManager.GetString("MERCH_ITEM_WIZARD", _resourceCulture); } }
        /// <summary>Looks up "Label Designer".</summary>
        public static string MERCH_LBL_DESIGNER { get { return ResourceManager.GetString("MERCH_LBL_DESIGNER", _resourceCulture); } }
        /// <summary>Looks up "Purchase Limit".</summary>
        public static string MERCH_LIMITPURCH { get { return ResourceManager.GetString("MERCH_LIMITPURCH", _resourceCulture); } }
        /// <summary>Looks up "Purchaser".</summary>
        public static string MERCH_PURCHASERS { get { return ResourceManager.GetString("MERCH_PURCHASERS", _resourceCulture); } }
        /// <summary>Looks up "Sales Taxes".</summary>
        public static string MERCH_SALES_TAXES { get { return ResourceManager.GetString("MERCH_SALES_TAXES", _resourceCulture); } }
        /// <summary>Looks up "Suppliers".</summary>
        public static string MERCH_SUPPLIERS { get { return ResourceManager.GetString("MERCH_SUPPLIERS", _resourceCulture); } }
        /// <summary>Looks up "Inventory Rules".</summary>
        public static string MNU_INV_RULES { get { return ResourceManager.GetString("MNU_INV_RULES", _resourceCulture); } }
        /// <summary>Looks up "Item Setup".</summary>
        public static string MNU_ITEM_SETUP { get { return ResourceManager.GetString("MNU_ITEM_SETUP", _resourceCulture); } }
        /// <summary>Looks up "Ordering Rules".</summary>
        public static string MNU_ORDERING_RULES { get { return ResourceManager.GetString("MNU_ORDERING_RULES", _resourceCulture); } }
        /// <summary>Looks up "Add".</summary>
        public static string MNU_REC_ADD { get { return ResourceManager.GetString("MNU_REC_ADD", _resourceCulture); } }
        /// <summary>Looks up "Delete".</summary>
        public static string MNU_REC_DEL { get { return ResourceManager.GetString("MNU_REC_DEL", _resourceCulture); } }
        /// <summary>Looks up "Rounding Rules".</summary>
        public static string MNU_ROUNDING_RULES { get { return ResourceManager.GetString("MNU_ROUNDING_RULES", _resourceCulture); } }
        /// <summary>Looks up "Store Rules".</summary>
        public static string MNU_STORE_RULES { get { return ResourceManager.GetString("MNU_STORE_RULES", _resourceCulture); } }
        /// <summary>Looks up "Tender".</summary>
        public static string MNU_TENDER { get { return ResourceManager.GetString("MNU_TENDER", _resourceCulture); } }
        /// <summary>Looks up "Unit of Measure".</summary>
        public static string MNU_UNIT_OF_MEASURE { get { return ResourceManager.GetString("MNU_UNIT_OF_MEASURE", _resourceCulture); } }
        /// <summary>Looks up "This alias is already used.".</summary>
        public static string MSG_ALISE_VALIDATION { get { return ResourceManager.GetString("MSG_ALISE_VALIDATION", _resourceCulture); } }
        /// <summary>Looks up "Do you want to {0} all lines?".</summary>
        public static string MSG_ASK_ALL { get { return ResourceManager.GetString("MSG_ASK_ALL", _resourceCulture); } }
        /// <summary>Looks up "Do you want to cancel?".</summary>
        public static string MSG_ASK_CANCEL { get { return ResourceManager.GetString("MSG_ASK_CANCEL", _resourceCulture); } }
        /// <summary>Looks up "Do you want to complete this {0}?".</summary>
        public static string MSG_ASK_COMPLETE { get { return ResourceManager.GetString("MSG_ASK_COMPLETE", _resourceCulture); } }
        /// <summary>Looks up "Do you want to continue?".</summary>
        public static string MSG_ASK_CONTINUE { get { return ResourceManager.GetString("MSG_ASK_CONTINUE", _resourceCulture); } }
        /// <summary>Looks up "Do you want to delete the selected lines?".</summary>
        public static string MSG_ASK_DEL { get { return ResourceManager.GetString("MSG_ASK_DEL", _resourceCulture); } }
        /// <summary>Looks up "Do you want to rebuild the indexes".</summary>
        public static string MSG_ASK_FOR_REBUILD_INDEXES { get { return ResourceManager.GetString("MSG_ASK_FOR_REBUILD_INDEXES", _resourceCulture); } }
        /// <summary>Looks up "?".</summary>
        public static string MSG_ASK_QUES { get { return ResourceManager.GetString("MSG_ASK_QUES", _resourceCulture); } }
        /// <summary>Looks up "Do you want to recalculate the costs and discounts?".</summary>
        public static string MSG_ASK_RE { get { return ResourceManager.GetString("MSG_ASK_RE", _resourceCulture); } }
        /// <summary>Looks up "Are you sure?".</summary>
        public static string MSG_ASK_SURE { get { return ResourceManager.GetString("MSG_ASK_SURE", _resourceCulture); } }
        /// <summary>Looks up "Do you want to update the exchange rate?".</summary>
        public static string MSG_ASK_UP { get { return ResourceManager.GetString("MSG_ASK_UP", _resourceCulture); } }
        /// <summary>Looks up "Do you want to remove this component from the assembly?".</summary>
        public static string MSG_ASSEMBLY_REMOVE { get { return ResourceManager.GetString("MSG_ASSEMBLY_REMOVE", _resourceCulture); } }
        /// <summary>Looks up "The batch is open. A Z report cannot be generated.".</summary>
        public static string MSG_BATCH_IS_OPEN_CANNOT_GENERATE_Z_REPORT { get { return ResourceManager.GetString("MSG_BATCH_IS_OPEN_CANNOT_GENERATE_Z_REPORT", _resourceCulture); } }
        /// <summary>Looks up "Cannot delete system admin role.".</summary>
        public static string MSG_CANNOT_DEL_SYSTEM_ADMIN_ROLE { get { return ResourceManager.GetString("MSG_CANNOT_DEL_SYSTEM_ADMIN_ROLE", _resourceCulture); } }
        /// <summary>Looks up "The system administrator role cannot be edited.".</summary>
        public static string MSG_CANNOT_EDIT_SYSTEM_ADMIN_ROLE { get { return ResourceManager.GetString("MSG_CANNOT_EDIT_SYSTEM_ADMIN_ROLE", _resourceCulture); } }
        /// <summary>Looks up "The central server URL cannot be blank.".</summary>
        public static string MSG_CENTRAL_SERVER_URL_CANNT_BLANK { get { return ResourceManager.GetString("MSG_CENTRAL_SERVER_URL_CANNT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "POS registers must be restarted for the changes to take effect.".</summary>
        public static string MSG_CHANGES_TO_TAKE_EFFECT { get { return ResourceManager.GetString("MSG_CHANGES_TO_TAKE_EFFECT", _resourceCulture); } }
        /// <summary>Looks up "The parent item "{0}" is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_Invalid_NewParentItem { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_Invalid_NewParentItem", _resourceCulture); } }
        /// <summary>Looks up "The tag-along item "{0}" is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_Invalid_NewTagAlongItem { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_Invalid_NewTagAlongItem", _resourceCulture); } }
        /// <summary>Looks up "Item "{0}" cannot point to itself.".</summary>
        public static string MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELF { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELF", _resourceCulture); } }
        /// <summary>Looks up "Item "{0}" cannot be its own parent.".</summary>
        public static string MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELFPARENT { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELFPARENT", _resourceCulture); } }
        /// <summary>Looks up "Item "{0}" would create a circular relation.".</summary>
        public static string MSG_Check_ItemLookupCode_VAL_CIRCULARRELATION { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_VAL_CIRCULARRELATION", _resourceCulture); } }
        /// <summary>Looks up "The lower bound is greater than the upper bound. Do you want to correct it?".</summary>
        public static string MSG_CHECK_UPPERLOWERBOUND { get { return ResourceManager.GetString("MSG_CHECK_UPPERLOWERBOUND", _resourceCulture); } }
        /// <summary>Looks up "Enter serial number 1.".</summary>
        public static string MSG_CHECKSERIALNUM_1 { get { return ResourceManager.GetString("MSG_CHECKSERIALNUM_1", _resourceCulture); } }
        /// <summary>Looks up "Enter serial number 2.".</summary>
        public static string MSG_CHECKSERIALNUM_2 { get { return ResourceManager.GetString("MSG_CHECKSERIALNUM_2", _resourceCulture); } }
        /// <summary>Looks up "Enter serial number 3.".</summary>
        public static string MSG_CHECKSERIALNUM_3 { get { return ResourceManager.GetString("MSG_CHECKSERIALNUM_3", _resourceCulture); } }
        /// <summary>Looks up "Do you want to close the item without creating the new components?".</summary>
        public static string MSG_CLOSE_ITEM_WITHOUT_CREATING_NEWCOMPS { get { return ResourceManager.GetString("MSG_CLOSE_ITEM_WITHOUT_CREATING_NEWCOMPS", _resourceCulture); } }
        /// <summary>Looks up "Closing Amount".</summary>
        public static string MSG_CLOSINGTOTAL { get { return ResourceManager.GetString("MSG_CLOSINGTOTAL", _resourceCulture); } }
        /// <summary>Looks up "The quantities to {0} have been changed. Do you want to continue?".</summary>
        public static string MSG_CONFIG_MODIFY_QTY { get { return ResourceManager.GetString("MSG_CONFIG_MODIFY_QTY", _resourceCulture); } }
        /// <summary>Looks up "Do you want to generate the Z report and close the batch?".</summary>
        public static string MSG_CONFIRM_GENERATE_Z_REPORT_AND_CLOSE_BATCH { get { return ResourceManager.GetString("MSG_CONFIRM_GENERATE_Z_REPORT_AND_CLOSE_BATCH", _resourceCulture); } }
        /// <summary>Looks up "Is the store ID correct?".</summary>
        public static string MSG_CONFIRM_STOREID { get { return ResourceManager.GetString("MSG_CONFIRM_STOREID", _resourceCulture); } }
        /// <summary>Looks up "The system administrator role cannot be copied.".</summary>
        public static string MSG_COPY_SYSTEM_ADMIN_ROLE { get { return ResourceManager.GetString("MSG_COPY_SYSTEM_ADMIN_ROLE", _resourceCulture); } }
        /// <summary>Looks up "Orders from a supplier B2B cannot be deleted.".</summary>
        public static string MSG_DELETE_ST_ORDERS { get { return ResourceManager.GetString("MSG_DELETE_ST_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "The discount quantity must be greater than zero.".</summary>
        public static string MSG_DISCOUNT_QTYGRETERTHANZERO { get { return ResourceManager.GetString("MSG_DISCOUNT_QTYGRETERTHANZERO", _resourceCulture); } }
        /// <summary>Looks up "Two levels cannot have the same quantity.".</summary>
        public static string MSG_DUPLICATENOTZEROQUANTITY_NOTALLOW { get { return ResourceManager.GetString("MSG_DUPLICATENOTZEROQUANTITY_NOTALLOW", _resourceCulture); } }
        /// <summary>Looks up "The email has been sent.".</summary>
        public static string MSG_EMAIL_SENT { get { return ResourceManager.GetString("MSG_EMAIL_SENT", _resourceCulture); } }
        /// <summary>Looks up "To synchronize quantities with serial numbers, check the other serial number options too.".</summary>
        public static string MSG_ENFORCETOCHECKOPTION { get { return ResourceManager.GetString("MSG_ENFORCETOCHECKOPTION", _resourceCulture); } }
        /// <summary>Looks up "Do you want to continue".</summary>
        public static string MSG_FOR_CONTINUE { get { return ResourceManager.GetString("MSG_FOR_CONTINUE", _resourceCulture); } }
        /// <summary>Looks up "Start Import".</summary>
        public static string MSG_IMPORT { get { return ResourceManager.GetString("MSG_IMPORT", _resourceCulture); } }
        /// <summary>Looks up "The central server URL is not valid.".</summary>
        public static string MSG_INVALID_CENTRAL_URL_FORMAT { get { return ResourceManager.GetString("MSG_INVALID_CENTRAL_URL_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Do you want to save the item?".</summary>
        public static string MSG_ITEM_SAVEDATA { get { return ResourceManager.GetString("MSG_ITEM_SAVEDATA", _resourceCulture); } }
        /// <summary>Looks up "The lockout period must be between {0} and {1} minutes.".</summary>
        public static string MSG_LOCKOUT_PERIOD { get { return ResourceManager.GetString("MSG_LOCKOUT_PERIOD", _resourceCulture); } }
        /// <summary>Looks up "The number of failed logon attempts must be between {0} and {1}.".</summary>
        public static string MSG_LOGON_ATTEMPTS { get { return ResourceManager.GetString("MSG_LOGON_ATTEMPTS", _resourceCulture); } }
        /// <summary>Looks up "Some lookup codes are longer than 25 characters or descriptions longer than 30. Do you want to shorten them?".</summary>
        public static string MSG_LOOKUPCODE_DESC_EXCEED_CONFIRM { get { return ResourceManager.GetString("MSG_LOOKUPCODE_DESC_EXCEED_CONFIRM", _resourceCulture); } }
        /// <summary>Looks up "The lot matrix must be saved before its attributes are edited. Save it now?".</summary>
        public static string MSG_LOTM_ATTRIBUTE { get { return ResourceManager.GetString("MSG_LOTM_ATTRIBUTE", _resourceCulture); } }
        /// <summary>Looks up "Do you want to remove this component from the lot matrix?".</summary>
        public static string MSG_LOTM_REMOVE { get { return ResourceManager.GetString("MSG_LOTM_REMOVE", _resourceCulture); } }
        /// <summary>Looks up "No components can be selected.".</summary>
        public static string MSG_NO_COMPONENTS_TO_SELECT { get { return ResourceManager.GetString("MSG_NO_COMPONENTS_TO_SELECT", _resourceCulture); } }
        /// <summary>Looks up "No rows are selected.".</summary>
        public static string MSG_NO_ROWS_SELECTED { get { return ResourceManager.GetString("MSG_NO_ROWS_SELECTED", _resourceCulture); } }
        /// <summary>Looks up "The number of passwords remembered must be between {0} and {1}.".</summary>
        public static string MSG_NOPASSWORDSAVE { get { return ResourceManager.GetString("MSG_NOPASSWORDSAVE", _resourceCulture); } }
        /// <summary>Looks up "{0} cannot be blank.".</summary>
        public static string MSG_NOT_BLANK { get { return ResourceManager.GetString("MSG_NOT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "Enter a valid number that is not negative.".</summary>
        public static string MSG_NUMBER_VALIDATION { get { return ResourceManager.GetString("MSG_NUMBER_VALIDATION", _resourceCulture); } }
        /// <summary>Looks up "Opening Amount".</summary>
        public static string MSG_OPENINGTOTAL { get { return ResourceManager.GetString("MSG_OPENINGTOTAL", _resourceCulture); } }
        /// <summary>Looks up "The operation was cancelled.".</summary>
        public static string MSG_OPRT_CANCELLED { get { return ResourceManager.GetString("MSG_OPRT_CANCELLED", _resourceCulture); } }
        /// <summary>Looks up "Only an open order can be deleted.".</summary>
        public static string MSG_ORDER_STATUS_MUST_BE_OPEN_TO_DELETE { get { return ResourceManager.GetString("MSG_ORDER_STATUS_MUST_BE_OPEN_TO_DELETE", _resourceCulture); } }
        /// <summary>Looks up "Orders created: {0}.".</summary>
        public static string MSG_ORDERS_CREATED { get { return ResourceManager.GetString("MSG_ORDERS_CREATED", _resourceCulture); } }
        /// <summary>Looks up "Orders imported: {0}.".</summary>
        public static string MSG_ORDERS_IMPORTED { get { return ResourceManager.GetString("MSG_ORDERS_IMPORTED", _resourceCulture); } }
        /// <summary>Looks up "Over/Short Amount".</summary>
        public static string MSG_OVERSHORT { get { return ResourceManager.GetString("MSG_OVERSHORT", _resourceCulture); } }
        /// <summary>Looks up "No help is available for this page yet.".</summary>
        public static string MSG_PAGE_IS_WORKINPROGRESS { get { return ResourceManager.GetString("MSG_PAGE_IS_WORKINPROGRESS", _resourceCulture); } }
        /// <summary>Looks up "The password length must be between {0} and {1}.".</summary>
        public static string MSG_PASS_LIMIT { get { return ResourceManager.GetString("MSG_PASS_LIMIT", _resourceCulture); } }
        /// <summary>Looks up "The password age must be between {0} and {1} days.".</summary>
        public static string MSG_PASSWORD_AGE_LIMIT { get { return ResourceManager.GetString("MSG_PASSWORD_AGE_LIMIT", _resourceCulture); } }
        /// <summary>Looks up "The password reminder must be between {0} and {1} days.".</summary>
        public static string MSG_PASSWORD_REMINDER_LIMIT { get { return ResourceManager.GetString("MSG_PASSWORD_REMINDER_LIMIT", _resourceCulture); } }
        /// <summary>Looks up "The receipt was not committed.".</summary>
        public static string MSG_PO_NOTCOMMIT { get { return ResourceManager.GetString("MSG_PO_NOTCOMMIT", _resourceCulture); } }
        /// <summary>Looks up "The order has not been placed. Do you want to receive it anyway?".</summary>
        public static string MSG_PO_RECEV { get { return ResourceManager.GetString("MSG_PO_RECEV", _resourceCulture); } }
        /// <summary>Looks up "Do you want to save the changes?".</summary>
        public static string MSG_PO_SAVE_CHANGES { get { return ResourceManager.GetString("MSG_PO_SAVE_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "The description cannot be blank.".</summary>
        public static string MSG_POLE_BLANKMESSAGE { get { return ResourceManager.GetString("MSG_POLE_BLANKMESSAGE", _resourceCulture); } }
        /// <summary>Looks up "Post the credit note".</summary>
        public static string MSG_POST_CREDIT_NOTE { get { return ResourceManager.GetString("MSG_POST_CREDIT_NOTE", _resourceCulture); } }
        /// <summary>Looks up "Post the invoice".</summary>
        public static string MSG_POST_INVOICE { get { return ResourceManager.GetString("MSG_POST_INVOICE", _resourceCulture); } }
        /// <summary>Looks up "Report Preview".</summary>
        public static string MSG_PREVIEW_REPORT { get { return ResourceManager.GetString("MSG_PREVIEW_REPORT", _resourceCulture); } }
        /// <summary>Looks up "The profit margin cannot be 100% for an item with a cost.".</summary>
        public static string MSG_PROFIT_MARGIN_VALUE { get { return ResourceManager.GetString("MSG_PROFIT_MARGIN_VALUE", _resourceCulture); } }
        /// <summary>Looks up "Enter a profit margin below 100%.".</summary>
        public static string MSG_PROFIT_MARGIN_VALUE_MAIN { get { return ResourceManager.GetString("MSG_PROFIT_MARGIN_VALUE_MAIN", _resourceCulture); } }
        /// <summary>Looks up "Quantity Committed".</summary>
        public static string MSG_QTYCOMM { get { return ResourceManager.GetString("MSG_QTYCOMM", _resourceCulture); } }
        /// <summary>Looks up "A level with a price needs a quantity.".</summary>
        public static string MSG_QUANTITYPRICE_NONZERO { get { return ResourceManager.GetString("MSG_QUANTITYPRICE_NONZERO", _resourceCulture); } }
        /// <summary>Looks up ""{1}" needs "{0}" to be checked.".</summary>
        public static string MSG_REASON_CODE_REQUIRED_AND_PROMPT_CHECKBOX { get { return ResourceManager.GetString("MSG_REASON_CODE_REQUIRED_AND_PROMPT_CHECKBOX", _resourceCulture); } }
        /// <summary>Looks up "The indexes were rebuilt.".</summary>
        public static string MSG_REINDEX_SUCCESSFULLY { get { return ResourceManager.GetString("MSG_REINDEX_SUCCESSFULLY", _resourceCulture); } }
        /// <summary>Looks up "The reminder period must be shorter than the maximum password age.".</summary>
        public static string MSG_REMINDERPERIOD_MAXAGE_VAL { get { return ResourceManager.GetString("MSG_REMINDERPERIOD_MAXAGE_VAL", _resourceCulture); } }
        /// <summary>Looks up "The number of digits must be between {0} and {1}.".</summary>
        public static string MSG_REQUIRED_NUMRICDIGIT { get { return ResourceManager.GetString("MSG_REQUIRED_NUMRICDIGIT", _resourceCulture); } }
        /// <summary>Looks up "The number of special characters must be between {0} and {1}.".</summary>
        public static string MSG_REQUIRED_SPECIALCHARACTER { get { return ResourceManager.GetString("MSG_REQUIRED_SPECIALCHARACTER", _resourceCulture); } }
        /// <summary>Looks up "The number of upper-case letters must be between {0} and {1}.".</summary>
        public static string MSG_REQUIRED_UPPERCASELETTERNO { get { return ResourceManager.GetString("MSG_REQUIRED_UPPERCASELETTERNO", _resourceCulture); } }
        /// <summary>Looks up "Restart the program for the changes to take effect.".</summary>
        public static string MSG_RESTART_MANAGER_TO_EFFECTIVE_CHANGES { get { return ResourceManager.GetString("MSG_RESTART_MANAGER_TO_EFFECTIVE_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Select one record.".</summary>
        public static string MSG_SELECT1RECORD { get { return ResourceManager.GetString("MSG_SELECT1RECORD", _resourceCulture); } }
        /// <summary>Looks up "Select a filter.".</summary>
        public static string MSG_SELECT_FILTER { get { return ResourceManager.GetString("MSG_SELECT_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Select an item.".</summary>
        public static string MSG_SELECT_ITEM { get { return ResourceManager.GetString("MSG_SELECT_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Select an item type.".</summary>
        public static string MSG_SELECT_ITEM_TYPE { get { return ResourceManager.GetString("MSG_SELECT_ITEM_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Select a name.".</summary>
        public static string MSG_SELECT_NAME { get { return ResourceManager.GetString("MSG_SELECT_NAME", _resourceCulture); } }
        /// <summary>Looks up "Select an order.".</summary>
        public static string MSG_SELECT_ORDER { get { return ResourceManager.GetString("MSG_SELECT_ORDER", _resourceCulture); } }
        /// <summary>Looks up "The connection to the server works.".</summary>
        public static string MSG_SERVER_TEST_CONN_SUCCESS { get { return ResourceManager.GetString("MSG_SERVER_TEST_CONN_SUCCESS", _resourceCulture); } }
        /// <summary>Looks up "Do you want to delete the selected role?".</summary>
        public static string MSG_SHIPPING_DELETE { get { return ResourceManager.GetString("MSG_SHIPPING_DELETE", _resourceCulture); } }
        /// <summary>Looks up "The store ID cannot be zero.".</summary>
        public static string MSG_STOREID_CANNOT_ZERO { get { return ResourceManager.GetString("MSG_STOREID_CANNOT_ZERO", _resourceCulture); } }
        /// <summary>Looks up "Store Operations Admin".</summary>
        public static string MSG_TITLE_STORE_ADMIN { get { return ResourceManager.GetString("MSG_TITLE_STORE_ADMIN", _resourceCulture); } }
        /// <summary>Looks up "Do you want to copy the changes to the existing components?".</summary>
        public static string MSG_UPDATE_MATRIXCOMPONENT { get { return ResourceManager.GetString("MSG_UPDATE_MATRIXCOMPONENT", _resourceCulture); } }
        /// <summary>Looks up "This value already exists.".</summary>
        public static string MSG_VAL_DUPLICATE { get { return ResourceManager.GetString("MSG_VAL_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "{0}: the {1} "{2}" is not valid.".</summary>
        public static string MSG_VAL_INVALID2 { get { return ResourceManager.GetString("MSG_VAL_INVALID2", _resourceCulture); } }
        /// <summary>Looks up "The server cannot be reached. Check the URL and port.".</summary>
        public static string MSG_VALIDATE_SERVER_PORT { get { return ResourceManager.GetString("MSG_VALIDATE_SERVER_PORT", _resourceCulture); } }
        /// <summary>Looks up "Enter a value. A blank value is set to 0.".</summary>
        public static string MSG_VALIDCURRENCY { get { return ResourceManager.GetString("MSG_VALIDCURRENCY", _resourceCulture); } }
        /// <summary>Looks up "The value in the editor is not valid.".</summary>
        public static string MSG_VALUE_IN_THE_EDITOR_IS_NOT_VALID { get { return ResourceManager.GetString("MSG_VALUE_IN_THE_EDITOR_IS_NOT_VALID", _resourceCulture); } }
        /// <summary>Looks up "of the items were already in the print list and were not added again.".</summary>
        public static string MSG_WIZ_ITEM_DUPLICATE { get { return ResourceManager.GetString("MSG_WIZ_ITEM_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "of the items were already in the print list and were not added again.".</summary>
        public static string MSG_WIZARD_ITEM_DUPLICATE { get { return ResourceManager.GetString("MSG_WIZARD_ITEM_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "Select a label format.".</summary>
        public static string MSG_WIZARDSELECTLABELFORMAT { get { return ResourceManager.GetString("MSG_WIZARDSELECTLABELFORMAT", _resourceCulture); } }
        /// <summary>Looks up "You do not have permission to generate {0}.".</summary>
        public static string MSG_YOU_DO_NOT_HV_PERMISSION_TO_GENERATE { get { return ResourceManager.GetString("MSG_YOU_DO_NOT_HV_PERMISSION_TO_GENERATE", _resourceCulture); } }
        /// <summary>Looks up "Available".</summary>
        public static string MULTIITEMLIST_LBL_AVAL { get { return ResourceManager.GetString("MULTIITEMLIST_LBL_AVAL", _resourceCulture); } }
        /// <summary>Looks up "Price".</summary>
        public static string MULTIITEMLIST_LBL_PRICE { get { return ResourceManager.GetString("MULTIITEMLIST_LBL_PRICE", _resourceCulture); } }
        /// <summary>Looks up "POS".</summary>
        public static string NETDISPLAYCHANNEL_POS { get { return ResourceManager.GetString("NETDISPLAYCHANNEL_POS", _resourceCulture); } }
        /// <summary>Looks up "New Customer Defaults".</summary>
        public static string NEW_CUST_DEFAULT { get { return ResourceManager.GetString("NEW_CUST_DEFAULT", _resourceCulture); } }
        /// <summary>Looks up "New Assembly Item".</summary>
        public static string NEWASSEMBLY_ITEM { get { return ResourceManager.GetString("NEWASSEMBLY_ITEM", _resourceCulture); } }
        /// <summary>Looks up "New Lot Matrix Item".</summary>
        public static string NEWLOTMATRIX_ITEM { get { return ResourceManager.GetString("NEWLOTMATRIX_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string NEWMATRIX_LBL_DESC { get { return ResourceManager.GetString("NEWMATRIX_LBL_DESC", _resourceCulture); } }
        /// <summary>Looks up "The next number is not a valid number.".</summary>
        public static string NEXT_NUMBER_IS_NOT_A_VALID_NUMBER { get { return ResourceManager.GetString("NEXT_NUMBER_IS_NOT_A_VALID_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Customer Lookup at Central".</summary>
        public static string NOTALLOW_CUST_LOOKUP_CENTRAL { get { return ResourceManager.GetString("NOTALLOW_CUST_LOOKUP_CENTRAL", _resourceCulture); } }
        /// <summary>Looks up "A non-inventory item cannot be set aside.".</summary>
        public static string OFFLINE_INV_MSG_NON_INV { get { return ResourceManager.GetString("OFFLINE_INV_MSG_NON_INV", _resourceCulture); } }
        /// <summary>Looks up "Offline Inventory".</summary>
        public static string OFFLINEINV_FORM_CAPTION { get { return ResourceManager.GetString("OFFLINEINV_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Offline Quantity".</summary>
        public static string OFFLINEINV_OFFLINE_QUANTITY { get { return ResourceManager.GetString("OFFLINEINV_OFFLINE_QUANTITY", _resourceCulture); } }
        /// <summary>Looks up "Serial No.".</summary>
        public static string OFFLINEINV_SERIALNO { get { return ResourceManager.GetString("OFFLINEINV_SERIALNO", _resourceCulture); } }
        /// <summary>Looks up "Serial No. 1".</summary>
        public static string OFFLINEINV_SERIALNO_1 { get { return ResourceManager.GetString("OFFLINEINV_SERIALNO_1", _resourceCulture); } }
        /// <summary>Looks up "Serial No. 2".</summary>
        public static string OFFLINEINV_SERIALNO_2 { get { return ResourceManager.GetString("OFFLINEINV_SERIALNO_2", _resourceCulture); } }
        /// <summary>Looks up "Serial No. 3".</summary>
        public static string OFFLINEINV_SERIALNO_3 { get { return ResourceManager.GetString("OFFLINEINV_SERIALNO_3", _resourceCulture); } }
        /// <summary>Looks up "Offline Inventory Serial Numbers".</summary>
        public static string OFFLINEINV_SERIALNO_FORM_CAPTION { get { return ResourceManager.GetString("OFFLINEINV_SERIALNO_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Do you want to move the selected items to the main inventory?".</summary>
        public static string OFFLINEINV_TOMAIN_MSG { get { return ResourceManager.GetString("OFFLINEINV_TOMAIN_MSG", _resourceCulture); } }
        /// <summary>Looks up "Update matching items only".</summary>
        public static string OPT2_UPDATE_MATACHING_ITEMS { get { return ResourceManager.GetString("OPT2_UPDATE_MATACHING_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Update matching items and add new ones".</summary>
        public static string OPT2_UPDATE_MATCHING_AND_ADD_NEW { get { return ResourceManager.GetString("OPT2_UPDATE_MATCHING_AND_ADD_NEW", _resourceCulture); } }
        /// <summary>Looks up "Apply to All Rows".</summary>
        public static string OPT_APPLY_TO_ALL_ROW { get { return ResourceManager.GetString("OPT_APPLY_TO_ALL_ROW", _resourceCulture); } }
        /// <summary>Looks up "Apply to Selection".</summary>
        public static string OPT_APPLY_TO_SELECTION { get { return ResourceManager.GetString("OPT_APPLY_TO_SELECTION", _resourceCulture); } }
        /// <summary>Looks up "Character Delimited".</summary>
        public static string OPT_CHARACTER_DELIMITED { get { return ResourceManager.GetString("OPT_CHARACTER_DELIMITED", _resourceCulture); } }
        /// <summary>Looks up "Direct Print".</summary>
        public static string OPT_DIRECT_PRINT { get { return ResourceManager.GetString("OPT_DIRECT_PRINT", _resourceCulture); } }
        /// <summary>Looks up "Do not allow commissions for this item".</summary>
        public static string OPT_DONT_ALLOW_COMM_TO_ITEM { get { return ResourceManager.GetString("OPT_DONT_ALLOW_COMM_TO_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Down".</summary>
        public static string OPT_DOWN { get { return ResourceManager.GetString("OPT_DOWN", _resourceCulture); } }
        /// <summary>Looks up "Print labels for items that satisfy the following filter".</summary>
        public static string OPT_FILTER { get { return ResourceManager.GetString("OPT_FILTER", _resourceCulture); } }
        /// <summary>Looks up "Fixed Length Field".</summary>
        public static string OPT_FIXED_LENGTH_FIELD { get { return ResourceManager.GetString("OPT_FIXED_LENGTH_FIELD", _resourceCulture); } }
        /// <summary>Looks up "Fixed Quantity".</summary>
        public static string OPT_FIXED_QTY { get { return ResourceManager.GetString("OPT_FIXED_QTY", _resourceCulture); } }
        /// <summary>Looks up "Issued/Received to Date (ITD/RTD)".</summary>
        public static string OPT_ISSUE_RECEIVED_DATE { get { return ResourceManager.GetString("OPT_ISSUE_RECEIVED_DATE", _resourceCulture); } }
        /// <summary>Looks up "Use the commission schedule of this item".</summary>
        public static string OPT_ITEM_COMM_FOR_SCHEDULE { get { return ResourceManager.GetString("OPT_ITEM_COMM_FOR_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "Use the commission schedule of the sales representative".</summary>
        public static string OPT_ITEM_COOM_SCHDULE_BEFORE { get { return ResourceManager.GetString("OPT_ITEM_COOM_SCHDULE_BEFORE", _resourceCulture); } }
        /// <summary>Looks up "Print labels for items belonging to Department and Category".</summary>
        public static string OPT_ITEMS_BELONG_DEPT_CAT { get { return ResourceManager.GetString("OPT_ITEMS_BELONG_DEPT_CAT", _resourceCulture); } }
        /// <summary>Looks up "Round to Nearest".</summary>
        public static string OPT_NEAR { get { return ResourceManager.GetString("OPT_NEAR", _resourceCulture); } }
        /// <summary>Looks up "Print labels for items from this".</summary>
        public static string OPT_ORDER { get { return ResourceManager.GetString("OPT_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Print labels for a specific item".</summary>
        public static string OPT_PRINT_LABEL_FOR_SPECIFIC_ITEM { get { return ResourceManager.GetString("OPT_PRINT_LABEL_FOR_SPECIFIC_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Print labels for items whose supplier is".</summary>
        public static string OPT_PRINT_LABEL_ITEMS_SUPP { get { return ResourceManager.GetString("OPT_PRINT_LABEL_ITEMS_SUPP", _resourceCulture); } }
        /// <summary>Looks up "Preview and Print".</summary>
        public static string OPT_PRINT_PREVIEW { get { return ResourceManager.GetString("OPT_PRINT_PREVIEW", _resourceCulture); } }
        /// <summary>Looks up "Prioritize In Order".</summary>
        public static string OPT_PRIORITIZE_IN_ORDER { get { return ResourceManager.GetString("OPT_PRIORITIZE_IN_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Quantity Ordered".</summary>
        public static string OPT_QTY_ORDER { get { return ResourceManager.GetString("OPT_QTY_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Issued/Received on This Order".</summary>
        public static string OPT_RECV_RECENT { get { return ResourceManager.GetString("OPT_RECV_RECENT", _resourceCulture); } }
        /// <summary>Looks up "This sale is in effect according to a schedule".</summary>
        public static string OPT_SALE_EFFECT_ACC_TO_SCHEDULE { get { return ResourceManager.GetString("OPT_SALE_EFFECT_ACC_TO_SCHEDULE", _resourceCulture); } }
        /// <summary>Looks up "This sale is in effect for a specific period".</summary>
        public static string OPT_SALE_EFFECT_FOR_SEPCIFIC_PERIOD { get { return ResourceManager.GetString("OPT_SALE_EFFECT_FOR_SEPCIFIC_PERIOD", _resourceCulture); } }
        /// <summary>Looks up "Set Discount Amount per Item".</summary>
        public static string OPT_SET_DIS_AMT_ITEM { get { return ResourceManager.GetString("OPT_SET_DIS_AMT_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Set Discount Percentage".</summary>
        public static string OPT_SET_DISCOUNT_PERCENTAGE { get { return ResourceManager.GetString("OPT_SET_DISCOUNT_PERCENTAGE", _resourceCulture); } }
        /// <summary>Looks up "Total".</summary>
        public static string OPT_SHIPPINGCARSERVICE_TOTAL { get { return ResourceManager.GetString("OPT_SHIPPINGCARSERVICE_TOTAL", _resourceCulture); } }
        /// <summary>Looks up "Weight".</summary>
        public static string OPT_SHIPPINGCARSERVICE_WEIGHT { get { return ResourceManager.GetString("OPT_SHIPPINGCARSERVICE_WEIGHT", _resourceCulture); } }
        /// <summary>Looks up "Stock On Hand".</summary>
        public static string OPT_STOCK_ON_HAND { get { return ResourceManager.GetString("OPT_STOCK_ON_HAND", _resourceCulture); } }
        /// <summary>Looks up "Tax Exclusive".</summary>
        public static string OPT_TAX_EXCLUSIVE { get { return ResourceManager.GetString("OPT_TAX_EXCLUSIVE", _resourceCulture); } }
        /// <summary>Looks up "Up".</summary>
        public static string OPT_UP { get { return ResourceManager.GetString("OPT_UP", _resourceCulture); } }
        /// <summary>Looks up "Use If It Exists".</summary>
        public static string OPT_USE_IF_EXIST { get { return ResourceManager.GetString("OPT_USE_IF_EXIST", _resourceCulture); } }
        /// <summary>Looks up "Use Minimum Price".</summary>
        public static string OPT_USE_MIN_PRICE { get { return ResourceManager.GetString("OPT_USE_MIN_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Value Added Tax".</summary>
        public static string OPT_VALUE_ADDED_TAX { get { return ResourceManager.GetString("OPT_VALUE_ADDED_TAX", _resourceCulture); } }
        /// <summary>Looks up "Local Currency".</summary>
        public static string ORDERCARD_CHK_LOCALCURRENCY { get { return ResourceManager.GetString("ORDERCARD_CHK_LOCALCURRENCY", _resourceCulture); } }
        /// <summary>Looks up "Matrix Layout".</summary>
        public static string ORDERCARD_CHK_MATRIXLAYOUT { get { return ResourceManager.GetString("ORDERCARD_CHK_MATRIXLAYOUT", _resourceCulture); } }
        /// <summary>Looks up "Order Card".</summary>
        public static string ORDERCARD_FORM_CAPTION { get { return ResourceManager.GetString("ORDERCARD_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Currency".</summary>
        public static string ORDERCARD_LBL_CURRENCY { get { return ResourceManager.GetString("ORDERCARD_LBL_CURRENCY", _resourceCulture); } }
        /// <summary>Looks up "Date Placed".</summary>
        public static string ORDERCARD_LBL_DATEPLACED { get { return ResourceManager.GetString("ORDERCARD_LBL_DATEPLACED", _resourceCulture); } }
        /// <summary>Looks up "Date Required".</summary>
        public static string ORDERCARD_LBL_DATEREQUIRED { get { return ResourceManager.GetString("ORDERCARD_LBL_DATEREQUIRED", _resourceCulture); } }
        /// <summary>Looks up "Delivery Status".</summary>
        public static string ORDERCARD_LBL_DELIVERYSTATUS { get { return ResourceManager.GetString("ORDERCARD_LBL_DELIVERYSTATUS", _resourceCulture); } }
        /// <summary>Looks up "Details".</summary>
        public static string ORDERCARD_LBL_DETAILS { get { return ResourceManager.GetString("ORDERCARD_LBL_DETAILS", _resourceCulture); } }
        /// <summary>Looks up "FOB Point/Freight".</summary>
        public static string ORDERCARD_LBL_FOB { get { return ResourceManager.GetString("ORDERCARD_LBL_FOB", _resourceCulture); } }
        /// <summary>Looks up "Hide Details".</summary>
        public static string ORDERCARD_LBL_HIDEDETAILS { get { return ResourceManager.GetString("ORDERCARD_LBL_HIDEDETAILS", _resourceCulture); } }
        /// <summary>Looks up "Invoice Discount".</summary>
        public static string ORDERCARD_LBL_INVOICEDIS { get { return ResourceManager.GetString("ORDERCARD_LBL_INVOICEDIS", _resourceCulture); } }
        /// <summary>Looks up "Item Entries".</summary>
        public static string ORDERCARD_LBL_ITEMENTRIES { get { return ResourceManager.GetString("ORDERCARD_LBL_ITEMENTRIES", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order Value".</summary>
        public static string ORDERCARD_LBL_MINORDERVALUE { get { return ResourceManager.GetString("ORDERCARD_LBL_MINORDERVALUE", _resourceCulture); } }
        /// <summary>Looks up "Order Date".</summary>
        public static string ORDERCARD_LBL_ORDERDATE { get { return ResourceManager.GetString("ORDERCARD_LBL_ORDERDATE", _resourceCulture); } }
        /// <summary>Looks up "Order No.".</summary>
        public static string ORDERCARD_LBL_ORDERNO { get { return ResourceManager.GetString("ORDERCARD_LBL_ORDERNO", _resourceCulture); } }
        /// <summary>Looks up "Purchaser".</summary>
        public static string ORDERCARD_LBL_PURCHASER { get { return ResourceManager.GetString("ORDERCARD_LBL_PURCHASER", _resourceCulture); } }
        /// <summary>Looks up "Quantity Committed".</summary>
        public static string ORDERCARD_LBL_QTYCOMM { get { return ResourceManager.GetString("ORDERCARD_LBL_QTYCOMM", _resourceCulture); } }
        /// <summary>Looks up "Quantity ITD".</summary>
        public static string ORDERCARD_LBL_QTYITD { get { return ResourceManager.GetString("ORDERCARD_LBL_QTYITD", _resourceCulture); } }
        /// <summary>Looks up "Quantity on Hand".</summary>
        public static string ORDERCARD_LBL_QTYONHAND { get { return ResourceManager.GetString("ORDERCARD_LBL_QTYONHAND", _resourceCulture); } }
        /// <summary>Looks up "Quantity RTD".</summary>
        public static string ORDERCARD_LBL_QTYRTD { get { return ResourceManager.GetString("ORDERCARD_LBL_QTYRTD", _resourceCulture); } }
        /// <summary>Looks up "Recalculate".</summary>
        public static string ORDERCARD_LBL_RECALCULATE { get { return ResourceManager.GetString("ORDERCARD_LBL_RECALCULATE", _resourceCulture); } }
        /// <summary>Looks up "Requisitioner".</summary>
        public static string ORDERCARD_LBL_REQUISITIONER { get { return ResourceManager.GetString("ORDERCARD_LBL_REQUISITIONER", _resourceCulture); } }
        /// <summary>Looks up "Ship to".</summary>
        public static string ORDERCARD_LBL_SHIPTO { get { return ResourceManager.GetString("ORDERCARD_LBL_SHIPTO", _resourceCulture); } }
        /// <summary>Looks up "Ship Via".</summary>
        public static string ORDERCARD_LBL_SHIPVIA { get { return ResourceManager.GetString("ORDERCARD_LBL_SHIPVIA", _resourceCulture); } }
        /// <summary>Looks up "Source".</summary>
        public static string ORDERCARD_LBL_SOURCE { get { return ResourceManager.GetString("ORDERCARD_LBL_SOURCE", _resourceCulture); } }
        /// <summary>Looks up "Status".</summary>
        public static string ORDERCARD_LBL_STATUS { get { return ResourceManager.GetString("ORDERCARD_LBL_STATUS", _resourceCulture); } }
        /// <summary>Looks up "Supplier".</summary>
        public static string ORDERCARD_LBL_SUPPLIER { get { return ResourceManager.GetString("ORDERCARD_LBL_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Supplier Order No.".</summary>
        public static string ORDERCARD_LBL_SUPPLIERORDERNO { get { return ResourceManager.GetString("ORDERCARD_LBL_SUPPLIERORDERNO", _resourceCulture); } }
        /// <summary>Looks up "Transfer Type".</summary>
        public static string ORDERCARD_LBL_TRANSFERTYPE { get { return ResourceManager.GetString("ORDERCARD_LBL_TRANSFERTYPE", _resourceCulture); } }
        /// <summary>Looks up "Update".</summary>
        public static string ORDERCARD_LBL_UPDATE { get { return ResourceManager.GetString("ORDERCARD_LBL_UPDATE", _resourceCulture); } }
        /// <summary>Looks up "BID".</summary>
        public static string ORDERITEMCARD_CHK_BID { get { return ResourceManager.GetString("ORDERITEMCARD_CHK_BID", _resourceCulture); } }
        /// <summary>Looks up "Quantity Invoiced".</summary>
        public static string ORDERITEMCARD_LBL_QTYINV { get { return ResourceManager.GetString("ORDERITEMCARD_LBL_QTYINV", _resourceCulture); } }
        /// <summary>Looks up "Quantity Received".</summary>
        public static string ORDERITEMCARD_LBL_QTYRECEIVE { get { return ResourceManager.GetString("ORDERITEMCARD_LBL_QTYRECEIVE", _resourceCulture); } }
        /// <summary>Looks up "Both matrix and normal orders are selected. Yes prints the matrix orders, No the normal orders.".</summary>
        public static string ORDERLIST_MESSAGE { get { return ResourceManager.GetString("ORDERLIST_MESSAGE", _resourceCulture); } }
        /// <summary>Looks up "Do you want to {0} the selected order?".</summary>
        public static string ORDERLIST_ORDER_MSG { get { return ResourceManager.GetString("ORDERLIST_ORDER_MSG", _resourceCulture); } }
        /// <summary>Looks up "Payment Terms".</summary>
        public static string PAYTERMCARD_FORM_CAPTION { get { return ResourceManager.GetString("PAYTERMCARD_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Click Calculate to compare the counted quantities with the expected ones.".</summary>
        public static string PHYINV_CALCULATE_MSG { get { return ResourceManager.GetString("PHYINV_CALCULATE_MSG", _resourceCulture); } }
        /// <summary>Looks up "Click Commit to update the quantities on hand with the counted ones.".</summary>
        public static string PHYINV_COMMIT_MSG { get { return ResourceManager.GetString("PHYINV_COMMIT_MSG", _resourceCulture); } }
        /// <summary>Looks up "A non-inventory item cannot be counted.".</summary>
        public static string PHYSICAL_INV_MSG_NON_INV { get { return ResourceManager.GetString("PHYSICAL_INV_MSG_NON_INV", _resourceCulture); } }
        /// <summary>Looks up "Do you want to delete this physical inventory count?".</summary>
        public static string PHYSICALINV_DELETE_MSG { get { return ResourceManager.GetString("PHYSICALINV_DELETE_MSG", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string POLE_COLUMN_DESCRIPTION { get { return ResourceManager.GetString("POLE_COLUMN_DESCRIPTION", _resourceCulture); } }
        /// <summary>Looks up "Prevent Sale of Inactive Items".</summary>
        public static string PREVENT_SALE_INACTIVE_ITEMS { get { return ResourceManager.GetString("PREVENT_SALE_INACTIVE_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Abort Transactions".</summary>
        public static string PREVILEGES_ALLOWEDTOABOUTTRANS { get { return ResourceManager.GetString("PREVILEGES_ALLOWEDTOABOUTTRANS", _resourceCulture); } }
        /// <summary>Looks up "Print No-Sale Receipt".</summary>
        public static string PRINT_NO_SALE_RECEIPT { get { return ResourceManager.GetString("PRINT_NO_SALE_RECEIPT", _resourceCulture); } }
        /// <summary>Looks up "Print PO".</summary>
        public static string Print_PO { get { return ResourceManager.GetString("Print_PO", _resourceCulture); } }
        /// <summary>Looks up "Print Transfer In".</summary>
        public static string Print_TI { get { return ResourceManager.GetString("Print_TI", _resourceCulture); } }
        /// <summary>Looks up "Print Transfer Out".</summary>
        public static string Print_TO { get { return ResourceManager.GetString("Print_TO", _resourceCulture); } }
        /// <summary>Looks up "Admin Rights".</summary>
        public static string PRIVILEGES_ADMINRIGHTS { get { return ResourceManager.GetString("PRIVILEGES_ADMINRIGHTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Generate X Reports".</summary>
        public static string PRIVILEGES_ALLOWDTOGENERATEXREPORTS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWDTOGENERATEXREPORTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Access Pricing".</summary>
        public static string PRIVILEGES_ALLOWEDTOACCESSPRICING { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOACCESSPRICING", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Change Tax Status".</summary>
        public static string PRIVILEGES_ALLOWEDTOCHANGETAXSTATUS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOCHANGETAXSTATUS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Delete Entries From Transactions".</summary>
        public static string PRIVILEGES_ALLOWEDTODELETEENTRIESFROMTRANS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTODELETEENTRIESFROMTRANS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Edit Time Clock Entries".</summary>
        public static string PRIVILEGES_ALLOWEDTOEDITTIMECLOCKENTRIES { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOEDITTIMECLOCKENTRIES", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Enter Closing Amount".</summary>
        public static string PRIVILEGES_ALLOWEDTOENTERCLOSINGAMT { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOENTERCLOSINGAMT", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Enter Opening Amount".</summary>
        public static string PRIVILEGES_ALLOWEDTOENTEROPENINGAMT { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOENTEROPENINGAMT", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Exit POS".</summary>
        public static string PRIVILEGES_ALLOWEDTOEXITPOS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOEXITPOS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Generate Z and ZZ Reports".</summary>
        public static string PRIVILEGES_ALLOWEDTOGENERATEZANDZZREPORTS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOGENERATEZANDZZREPORTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Perform Closeouts".</summary>
        public static string PRIVILEGES_ALLOWEDTOPERFORMCLOSEOUTS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOPERFORMCLOSEOUTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Perform Drops and Payouts".</summary>
        public static string PRIVILEGES_ALLOWEDTOPERFORMDROPSANDPAYOUTS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOPERFORMDROPSANDPAYOUTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Perform No Sales".</summary>
        public static string PRIVILEGES_ALLOWEDTOPERFORMNOSALES { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOPERFORMNOSALES", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Post Empty Transactions".</summary>
        public static string PRIVILEGES_ALLOWEDTOPOSTEMPTYTRANS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOPOSTEMPTYTRANS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Put Transactions on Hold".</summary>
        public static string PRIVILEGES_ALLOWEDTOPUTTRANSONHOLD { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOPUTTRANSONHOLD", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Review Printed Journals".</summary>
        public static string PRIVILEGES_ALLOWEDTOREVIEWPRINTEDJOURNALS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOREVIEWPRINTEDJOURNALS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to Sell to Employees With Discounts".</summary>
        public static string PRIVILEGES_ALLOWEDTOSELLTOEMPSWITHDIS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOSELLTOEMPSWITHDIS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to View and Edit All Customers".</summary>
        public static string PRIVILEGES_ALLOWEDTOVIEWANDEDITALLCUSTS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOVIEWANDEDITALLCUSTS", _resourceCulture); } }
        /// <summary>Looks up "Allowed to View Cost Information".</summary>
        public static string PRIVILEGES_ALLOWEDTOVIEWCOSTINFOR { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOVIEWCOSTINFOR", _resourceCulture); } }
        /// <summary>Looks up "Allowed to View Others Time Clock Entries".</summary>
        public static string PRIVILEGES_ALLOWEDTOVIEWOTHERSTIMECLOCKENTRIES { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOVIEWOTHERSTIMECLOCKENTRIES", _resourceCulture); } }
        /// <summary>Looks up "Allowed to View Sales Graphs".</summary>
        public static string PRIVILEGES_ALLOWEDTOVIEWSALESGRAPHS { get { return ResourceManager.GetString("PRIVILEGES_ALLOWEDTOVIEWSALESGRAPHS", _resourceCulture); } }
        /// <summary>Looks up "Manager Rights".</summary>
        public static string PRIVILEGES_MANAGERRIGHTS { get { return ResourceManager.GetString("PRIVILEGES_MANAGERRIGHTS", _resourceCulture); } }
        /// <summary>Looks up "Prompt for Transaction Details".</summary>
        public static string PROMPT_DETAILS_TRANS { get { return ResourceManager.GetString("PROMPT_DETAILS_TRANS", _resourceCulture); } }
        /// <summary>Looks up "Prompt For Customer".</summary>
        public static string PROMPT_FOR_CUST { get { return ResourceManager.GetString("PROMPT_FOR_CUST", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Account Adjustments".</summary>
        public static string PROMPT_REASON_CODE_ACC_ADJUST { get { return ResourceManager.GetString("PROMPT_REASON_CODE_ACC_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Discounts".</summary>
        public static string PROMPT_REASON_CODE_DISCOUNT { get { return ResourceManager.GetString("PROMPT_REASON_CODE_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Prompt for Sales Representative".</summary>
        public static string PROMPT_SALES_REPRES { get { return ResourceManager.GetString("PROMPT_SALES_REPRES", _resourceCulture); } }
        /// <summary>Looks up "Purchaser Card".</summary>
        public static string PURCHASER_CARD { get { return ResourceManager.GetString("PURCHASER_CARD", _resourceCulture); } }
        /// <summary>Looks up "Discount odd items".</summary>
        public static string QUANTITYDIS_CHK_DISOCUNT { get { return ResourceManager.GetString("QUANTITYDIS_CHK_DISOCUNT", _resourceCulture); } }
        /// <summary>Looks up "Quantity Discounts".</summary>
        public static string QUANTITYDIS_FORM_CAPTION { get { return ResourceManager.GetString("QUANTITYDIS_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Discount Price".</summary>
        public static string QUANTITYDIS_LBL_DISCOUNTPRICE { get { return ResourceManager.GetString("QUANTITYDIS_LBL_DISCOUNTPRICE", _resourceCulture); } }
        /// <summary>Looks up "Discount Percent".</summary>
        public static string QUANTITYDIS_LBL_PERCENT { get { return ResourceManager.GetString("QUANTITYDIS_LBL_PERCENT", _resourceCulture); } }
        /// <summary>Looks up "Discount Price".</summary>
        public static string QUANTITYDIS_LBL_PRICE { get { return ResourceManager.GetString("QUANTITYDIS_LBL_PRICE", _resourceCulture); } }
        /// <summary>Looks up "Pricing Schedule:".</summary>
        public static string QUANTITYDIS_LBL_PRICINGSCH { get { return ResourceManager.GetString("QUANTITYDIS_LBL_PRICINGSCH", _resourceCulture); } }
        /// <summary>Looks up "Quantity to Buy at Full Price".</summary>
        public static string QUANTITYDIS_LBL_QTYFULLPRICE { get { return ResourceManager.GetString("QUANTITYDIS_LBL_QTYFULLPRICE", _resourceCulture); } }
        /// <summary>Looks up "Quantity to Get at Discount".</summary>
        public static string QUANTITYDIS_LBL_QTYGETPRICE { get { return ResourceManager.GetString("QUANTITYDIS_LBL_QTYGETPRICE", _resourceCulture); } }
        /// <summary>Looks up "New Quantity Discount".</summary>
        public static string QUANTITYDIS_TEXT { get { return ResourceManager.GetString("QUANTITYDIS_TEXT", _resourceCulture); } }
        /// <summary>Looks up "Accept".</summary>
        public static string QUICKSCAN_BTN_ACCEPT { get { return ResourceManager.GetString("QUICKSCAN_BTN_ACCEPT", _resourceCulture); } }
        /// <summary>Looks up "Done".</summary>
        public static string QUICKSCAN_BTN_DONE { get { return ResourceManager.GetString("QUICKSCAN_BTN_DONE", _resourceCulture); } }
        /// <summary>Looks up "Lookup".</summary>
        public static string QUICKSCAN_BTN_LOOKUP { get { return ResourceManager.GetString("QUICKSCAN_BTN_LOOKUP", _resourceCulture); } }
        /// <summary>Looks up "Quick Scan".</summary>
        public static string QUICKSCAN_FORM_CAPTION { get { return ResourceManager.GetString("QUICKSCAN_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Lookup Code".</summary>
        public static string QUICKSCAN_LBL_LOOKUPCODE { get { return ResourceManager.GetString("QUICKSCAN_LBL_LOOKUPCODE", _resourceCulture); } }
        /// <summary>Looks up "Status Code".</summary>
        public static string RAD_STATUS_CODE { get { return ResourceManager.GetString("RAD_STATUS_CODE", _resourceCulture); } }
        /// <summary>Looks up "Status Code 0".</summary>
        public static string RAD_STATUS_CODE_0 { get { return ResourceManager.GetString("RAD_STATUS_CODE_0", _resourceCulture); } }
        /// <summary>Looks up "Status Code 1".</summary>
        public static string RAD_STATUS_CODE_1 { get { return ResourceManager.GetString("RAD_STATUS_CODE_1", _resourceCulture); } }
        /// <summary>Looks up "Status Code 2".</summary>
        public static string RAD_STATUS_CODE_2 { get { return ResourceManager.GetString("RAD_STATUS_CODE_2", _resourceCulture); } }
        /// <summary>Looks up "Account Type".</summary>
        public static string RADIO_ACC_TYPES { get { return ResourceManager.GetString("RADIO_ACC_TYPES", _resourceCulture); } }
        /// <summary>Looks up "All Customers".</summary>
        public static string RADIO_ALL_CUSTS { get { return ResourceManager.GetString("RADIO_ALL_CUSTS", _resourceCulture); } }
        /// <summary>Looks up "All Employees".</summary>
        public static string RADIO_ALL_EMPS { get { return ResourceManager.GetString("RADIO_ALL_EMPS", _resourceCulture); } }
        /// <summary>Looks up "Limit total amounts of purchase to".</summary>
        public static string RADIO_AMOUNT_PURCHASE { get { return ResourceManager.GetString("RADIO_AMOUNT_PURCHASE", _resourceCulture); } }
        /// <summary>Looks up "By Percentage".</summary>
        public static string RADIO_BY_PERCENTAGE { get { return ResourceManager.GetString("RADIO_BY_PERCENTAGE", _resourceCulture); } }
        /// <summary>Looks up "By Value".</summary>
        public static string RADIO_BY_VALUE { get { return ResourceManager.GetString("RADIO_BY_VALUE", _resourceCulture); } }
        /// <summary>Looks up "Customers".</summary>
        public static string RADIO_CUSTOMERS { get { return ResourceManager.GetString("RADIO_CUSTOMERS", _resourceCulture); } }
        /// <summary>Looks up "Employees".</summary>
        public static string RADIO_EMPLOYEES { get { return ResourceManager.GetString("RADIO_EMPLOYEES", _resourceCulture); } }
        /// <summary>Looks up "Item".</summary>
        public static string RADIO_ITEM { get { return ResourceManager.GetString("RADIO_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Limit total points to".</summary>
        public static string RADIO_LIMIT_POINT { get { return ResourceManager.GetString("RADIO_LIMIT_POINT", _resourceCulture); } }
        /// <summary>Looks up "Limit total number of units to".</summary>
        public static string RADIO_LIMIT_UNIT { get { return ResourceManager.GetString("RADIO_LIMIT_UNIT", _resourceCulture); } }
        /// <summary>Looks up "Limit Amount".</summary>
        public static string RD_LIMIT_AMT { get { return ResourceManager.GetString("RD_LIMIT_AMT", _resourceCulture); } }
        /// <summary>Looks up "Limit Percent".</summary>
        public static string RD_LIMIT_PERCENT { get { return ResourceManager.GetString("RD_LIMIT_PERCENT", _resourceCulture); } }
        /// <summary>Looks up "No Limit".</summary>
        public static string RD_NO_LIMIT { get { return ResourceManager.GetString("RD_NO_LIMIT", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Manual Inventory".</summary>
        public static string REASON_CODE_MANUAL_INV { get { return ResourceManager.GetString("REASON_CODE_MANUAL_INV", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Account Adjustments".</summary>
        public static string REASON_CODE_REQ_ACC_ADJUST { get { return ResourceManager.GetString("REASON_CODE_REQ_ACC_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Discount".</summary>
        public static string REASON_CODE_REQ_DISOCUNT { get { return ResourceManager.GetString("REASON_CODE_REQ_DISOCUNT", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Drops".</summary>
        public static string REASON_CODE_REQ_DROPS { get { return ResourceManager.GetString("REASON_CODE_REQ_DROPS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required on Returns".</summary>
        public static string REASON_CODE_REQ_ON_RETURNS { get { return ResourceManager.GetString("REASON_CODE_REQ_ON_RETURNS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Payouts".</summary>
        public static string REASON_CODE_REQ_PAYOUTS { get { return ResourceManager.GetString("REASON_CODE_REQ_PAYOUTS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Sales".</summary>
        public static string REASON_CODE_REQ_SALES { get { return ResourceManager.GetString("REASON_CODE_REQ_SALES", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Tax Changes".</summary>
        public static string REASON_CODE_REQ_TAX_CHANGES { get { return ResourceManager.GetString("REASON_CODE_REQ_TAX_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Reason Code ".</summary>
        public static string REASONCODE_FORM_CAPTION { get { return ResourceManager.GetString("REASONCODE_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "End Date".</summary>
        public static string REASONCODE_LBL_ENDDATE { get { return ResourceManager.GetString("REASONCODE_LBL_ENDDATE", _resourceCulture); } }
        /// <summary>Looks up "Start Date".</summary>
        public static string REASONCODE_LBL_STDATE { get { return ResourceManager.GetString("REASONCODE_LBL_STDATE", _resourceCulture); } }
        /// <summary>Looks up "Code".</summary>
        public static string REC_USER_CODE { get { return ResourceManager.GetString("REC_USER_CODE", _resourceCulture); } }
        /// <summary>Looks up "Layaway".</summary>
        public static string RECEIPTFORMAT_LBL_LAYAWAY { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_LAYAWAY", _resourceCulture); } }
        /// <summary>Looks up "Quote".</summary>
        public static string RECEIPTFORMAT_LBL_QUOTE { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_QUOTE", _resourceCulture); } }
        /// <summary>Looks up "Report".</summary>
        public static string RECEIPTFORMAT_LBL_REPORT { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_REPORT", _resourceCulture); } }
        /// <summary>Looks up "Sales".</summary>
        public static string RECEIPTFORMAT_LBL_SALES { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_SALES", _resourceCulture); } }
        /// <summary>Looks up "Title".</summary>
        public static string RECEIPTFORMAT_LBL_TITLE { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_TITLE", _resourceCulture); } }
        /// <summary>Looks up "Work Order".</summary>
        public static string RECEIPTFORMAT_LBL_WORKORDER { get { return ResourceManager.GetString("RECEIPTFORMAT_LBL_WORKORDER", _resourceCulture); } }
        /// <summary>Looks up "Record Item Comments".</summary>
        public static string RECORD_ITEM_COMMENTS { get { return ResourceManager.GetString("RECORD_ITEM_COMMENTS", _resourceCulture); } }
        /// <summary>Looks up "Require Sales Representative".</summary>
        public static string REQ_SALES_REPREVS { get { return ResourceManager.GetString("REQ_SALES_REPREVS", _resourceCulture); } }
        /// <summary>Looks up "Require Serial Number at POS".</summary>
        public static string REQ_SER_NO_AT_POS { get { return ResourceManager.GetString("REQ_SER_NO_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Require Serial Number When Receiving Inventory".</summary>
        public static string REQ_SER_NO_WHEN_RECV_INV { get { return ResourceManager.GetString("REQ_SER_NO_WHEN_RECV_INV", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Orders".</summary>
        public static string REQUIRE_CUST_ORDERS { get { return ResourceManager.GetString("REQUIRE_CUST_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Quotes".</summary>
        public static string REQUIRE_CUST_QUOTES { get { return ResourceManager.GetString("REQUIRE_CUST_QUOTES", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Sales".</summary>
        public static string REQUIRE_CUST_SALES { get { return ResourceManager.GetString("REQUIRE_CUST_SALES", _resourceCulture); } }
        /// <summary>Looks up "Require Decimal Entry".</summary>
        public static string REQUIRE_DECIMAL_ENTRY { get { return ResourceManager.GetString("REQUIRE_DECIMAL_ENTRY", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Physical Inventory Count Adjustments".</summary>
        public static string RESASON_CODE_REQ_PHY_INV_CNT_ADJUST { get { return ResourceManager.GetString("RESASON_CODE_REQ_PHY_INV_CNT_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Enter Amounts".</summary>
        public static string RIB_GROUP_ENTER_AMOUNTS { get { return ResourceManager.GetString("RIB_GROUP_ENTER_AMOUNTS", _resourceCulture); } }
        /// <summary>Looks up "Generate Report".</summary>
        public static string RIB_GROUP_GENERATE_REPORT { get { return ResourceManager.GetString("RIB_GROUP_GENERATE_REPORT", _resourceCulture); } }
        /// <summary>Looks up "Recent Activities".</summary>
        public static string RIB_GROUP_RECENT_ACTIVITIES { get { return ResourceManager.GetString("RIB_GROUP_RECENT_ACTIVITIES", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Manual Inventory".</summary>
        public static string RPOMPT_REASON_CODE_MANAUL_INVT { get { return ResourceManager.GetString("RPOMPT_REASON_CODE_MANAUL_INVT", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for No Sale".</summary>
        public static string RPOMPT_REASON_CODE_NO_SALE { get { return ResourceManager.GetString("RPOMPT_REASON_CODE_NO_SALE", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Returns".</summary>
        public static string RPOMPT_REASON_CODE_RETURNS { get { return ResourceManager.GetString("RPOMPT_REASON_CODE_RETURNS", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Tax Changes".</summary>
        public static string RPOMPT_REASON_CODE_TAX_CHANGES { get { return ResourceManager.GetString("RPOMPT_REASON_CODE_TAX_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Number".</summary>
        public static string SALESREP_COLUMN_NUMBER { get { return ResourceManager.GetString("SALESREP_COLUMN_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "Telephone".</summary>
        public static string SALESREP_COLUMN_TELEPHONE { get { return ResourceManager.GetString("SALESREP_COLUMN_TELEPHONE", _resourceCulture); } }
        /// <summary>Looks up "Save Tender Info With Quotes".</summary>
        public static string SAVE_TENDER_INFO_WITH_QUOTES { get { return ResourceManager.GetString("SAVE_TENDER_INFO_WITH_QUOTES", _resourceCulture); } }
        /// <summary>Looks up "Save Filter".</summary>
        public static string SAVEFILTER_FORM_CAPTION { get { return ResourceManager.GetString("SAVEFILTER_FORM_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Filter Name".</summary>
        public static string SAVEFILTER_LBL_FILTERNAME { get { return ResourceManager.GetString("SAVEFILTER_LBL_FILTERNAME", _resourceCulture); } }
        /// <summary>Looks up "Line No.".</summary>
        public static string SAVEFILTER_LBL_LINENO { get { return ResourceManager.GetString("SAVEFILTER_LBL_LINENO", _resourceCulture); } }
        /// <summary>Looks up "Mode".</summary>
        public static string SAVEFILTER_LBL_MODE { get { return ResourceManager.GetString("SAVEFILTER_LBL_MODE", _resourceCulture); } }
        /// <summary>Looks up "Warning".</summary>
        public static string SAVEFILTER_LBL_WARNING { get { return ResourceManager.GetString("SAVEFILTER_LBL_WARNING", _resourceCulture); } }
        /// <summary>Looks up "Enable Force Logon Each Sale".</summary>
        public static string SC__CHK_ENABLE_FORCE_LOGON_EACH_SALE { get { return ResourceManager.GetString("SC__CHK_ENABLE_FORCE_LOGON_EACH_SALE", _resourceCulture); } }
        /// <summary>Looks up "Allow Customer At POS".</summary>
        public static string SC_CHK_ALLOW_CUST_AT_POS { get { return ResourceManager.GetString("SC_CHK_ALLOW_CUST_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Allow POS Serial No. Creation".</summary>
        public static string SC_CHK_ALLOW_POS_SERIAL_NO_CREATION { get { return ResourceManager.GetString("SC_CHK_ALLOW_POS_SERIAL_NO_CREATION", _resourceCulture); } }
        /// <summary>Looks up "Always Display".</summary>
        public static string SC_CHK_ALWAYS_DISPLAY { get { return ResourceManager.GetString("SC_CHK_ALWAYS_DISPLAY", _resourceCulture); } }
        /// <summary>Looks up "Always Display Find Items".</summary>
        public static string SC_CHK_ALWAYS_DISPLAY_FIND_ITEMS { get { return ResourceManager.GetString("SC_CHK_ALWAYS_DISPLAY_FIND_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Auto Close Change Screen".</summary>
        public static string SC_CHK_AUTO_CLOSE_CHANGE_SCREEN { get { return ResourceManager.GetString("SC_CHK_AUTO_CLOSE_CHANGE_SCREEN", _resourceCulture); } }
        /// <summary>Looks up "Auto Shipping".</summary>
        public static string SC_CHK_AUTO_SHIPPING { get { return ResourceManager.GetString("SC_CHK_AUTO_SHIPPING", _resourceCulture); } }
        /// <summary>Looks up "Calculate Cost of Kits".</summary>
        public static string SC_CHK_CALC_COST_KITS { get { return ResourceManager.GetString("SC_CHK_CALC_COST_KITS", _resourceCulture); } }
        /// <summary>Looks up "Connect to HQ".</summary>
        public static string SC_CHK_CONNECT_TO_HQ { get { return ResourceManager.GetString("SC_CHK_CONNECT_TO_HQ", _resourceCulture); } }
        /// <summary>Looks up "Display Out Of Stock".</summary>
        public static string SC_CHK_DISPLAY_OUT_OF_STOCK { get { return ResourceManager.GetString("SC_CHK_DISPLAY_OUT_OF_STOCK", _resourceCulture); } }
        /// <summary>Looks up "Display Unknown Item Screen".</summary>
        public static string SC_CHK_DISPLAY_UNKNOWN_ITEM_SCREEN { get { return ResourceManager.GetString("SC_CHK_DISPLAY_UNKNOWN_ITEM_SCREEN", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Sale of Items Out of Stock".</summary>
        public static string SC_CHK_DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK { get { return ResourceManager.GetString("SC_CHK_DONOT_ALLOW_SALE_ITEMS_OUT_OF_STOCK", _resourceCulture); } }
        /// <summary>Looks up "Don't Remember List Sorts".</summary>
        public static string SC_CHK_DONT_REMB_LIST_SORTS { get { return ResourceManager.GetString("SC_CHK_DONT_REMB_LIST_SORTS", _resourceCulture); } }
        /// <summary>Looks up "Don't Round Food Stamps".</summary>
        public static string SC_CHK_DONT_ROUND_FOOD_STAMPS { get { return ResourceManager.GetString("SC_CHK_DONT_ROUND_FOOD_STAMPS", _resourceCulture); } }
        /// <summary>Looks up "Enable Back Order".</summary>
        public static string SC_CHK_EANBLE_BACK_ORDER { get { return ResourceManager.GetString("SC_CHK_EANBLE_BACK_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Enable Global Customer".</summary>
        public static string SC_CHK_ENABLE_GLOBLE_CUST { get { return ResourceManager.GetString("SC_CHK_ENABLE_GLOBLE_CUST", _resourceCulture); } }
        /// <summary>Looks up "Enable RMS Network Service".</summary>
        public static string SC_CHK_ENABLE_RMS_NETWORK_SERVICE { get { return ResourceManager.GetString("SC_CHK_ENABLE_RMS_NETWORK_SERVICE", _resourceCulture); } }
        /// <summary>Looks up "Enforce Unique Serial No.".</summary>
        public static string SC_CHK_ENFORCE_UNIQUE_SERIAL_NO { get { return ResourceManager.GetString("SC_CHK_ENFORCE_UNIQUE_SERIAL_NO", _resourceCulture); } }
        /// <summary>Looks up "Force Opening and Closing Amounts".</summary>
        public static string SC_CHK_FORCE_OPEN_CLOSE_AMTS { get { return ResourceManager.GetString("SC_CHK_FORCE_OPEN_CLOSE_AMTS", _resourceCulture); } }
        /// <summary>Looks up "Lookup Unknown Items".</summary>
        public static string SC_CHK_LOOKUP_UNKNOWN_ITEMS { get { return ResourceManager.GetString("SC_CHK_LOOKUP_UNKNOWN_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Mark Journal Receipts as Duplicate".</summary>
        public static string SC_CHK_MARK_JOURNAL_RECPT_AS_DUPLICATE { get { return ResourceManager.GetString("SC_CHK_MARK_JOURNAL_RECPT_AS_DUPLICATE", _resourceCulture); } }
        /// <summary>Looks up "New Customer Defaults".</summary>
        public static string SC_CHK_NEW_CUST_DEFAULT { get { return ResourceManager.GetString("SC_CHK_NEW_CUST_DEFAULT", _resourceCulture); } }
        /// <summary>Looks up "Do Not Allow Customer Lookup at Central".</summary>
        public static string SC_CHK_NOTALLOW_CUST_LOOKUP_CENTRAL { get { return ResourceManager.GetString("SC_CHK_NOTALLOW_CUST_LOOKUP_CENTRAL", _resourceCulture); } }
        /// <summary>Looks up "Prevent Sale of Inactive Items".</summary>
        public static string SC_CHK_PREVENT_SALE_INACTIVE_ITEMS { get { return ResourceManager.GetString("SC_CHK_PREVENT_SALE_INACTIVE_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Print No-Sale Receipt".</summary>
        public static string SC_CHK_PRINT_NO_SALE_RECEIPT { get { return ResourceManager.GetString("SC_CHK_PRINT_NO_SALE_RECEIPT", _resourceCulture); } }
        /// <summary>Looks up "Prompt for Transaction Details".</summary>
        public static string SC_CHK_PROMPT_DETAILS_TRANS { get { return ResourceManager.GetString("SC_CHK_PROMPT_DETAILS_TRANS", _resourceCulture); } }
        /// <summary>Looks up "Prompt For Customer".</summary>
        public static string SC_CHK_PROMPT_FOR_CUST { get { return ResourceManager.GetString("SC_CHK_PROMPT_FOR_CUST", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Account Adjustments".</summary>
        public static string SC_CHK_PROMPT_REASON_CODE_ACC_ADJUST { get { return ResourceManager.GetString("SC_CHK_PROMPT_REASON_CODE_ACC_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Discounts".</summary>
        public static string SC_CHK_PROMPT_REASON_CODE_DISCOUNT { get { return ResourceManager.GetString("SC_CHK_PROMPT_REASON_CODE_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Prompt for Sales Representative".</summary>
        public static string SC_CHK_PROMPT_SALES_REPRES { get { return ResourceManager.GetString("SC_CHK_PROMPT_SALES_REPRES", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Manual Inventory".</summary>
        public static string SC_CHK_REASON_CODE_MANUAL_INV { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_MANUAL_INV", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Account Adjustments".</summary>
        public static string SC_CHK_REASON_CODE_REQ_ACC_ADJUST { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_ACC_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Discount".</summary>
        public static string SC_CHK_REASON_CODE_REQ_DISOCUNT { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_DISOCUNT", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Drops".</summary>
        public static string SC_CHK_REASON_CODE_REQ_DROPS { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_DROPS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required on Returns".</summary>
        public static string SC_CHK_REASON_CODE_REQ_ON_RETURNS { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_ON_RETURNS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Payouts".</summary>
        public static string SC_CHK_REASON_CODE_REQ_PAYOUTS { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_PAYOUTS", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Sales".</summary>
        public static string SC_CHK_REASON_CODE_REQ_SALES { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_SALES", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Tax Changes".</summary>
        public static string SC_CHK_REASON_CODE_REQ_TAX_CHANGES { get { return ResourceManager.GetString("SC_CHK_REASON_CODE_REQ_TAX_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Record Item Comments".</summary>
        public static string SC_CHK_RECORD_ITEM_COMMENTS { get { return ResourceManager.GetString("SC_CHK_RECORD_ITEM_COMMENTS", _resourceCulture); } }
        /// <summary>Looks up "Require Sales Representative".</summary>
        public static string SC_CHK_REQ_SALES_REPREVS { get { return ResourceManager.GetString("SC_CHK_REQ_SALES_REPREVS", _resourceCulture); } }
        /// <summary>Looks up "Require Serial Number at POS".</summary>
        public static string SC_CHK_REQ_SER_NO_AT_POS { get { return ResourceManager.GetString("SC_CHK_REQ_SER_NO_AT_POS", _resourceCulture); } }
        /// <summary>Looks up "Require Serial Number When Receiving Inventory".</summary>
        public static string SC_CHK_REQ_SER_NO_WHEN_RECV_INV { get { return ResourceManager.GetString("SC_CHK_REQ_SER_NO_WHEN_RECV_INV", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Orders".</summary>
        public static string SC_CHK_REQUIRE_CUST_ORDERS { get { return ResourceManager.GetString("SC_CHK_REQUIRE_CUST_ORDERS", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Quotes".</summary>
        public static string SC_CHK_REQUIRE_CUST_QUOTES { get { return ResourceManager.GetString("SC_CHK_REQUIRE_CUST_QUOTES", _resourceCulture); } }
        /// <summary>Looks up "Require Customer for Sales".</summary>
        public static string SC_CHK_REQUIRE_CUST_SALES { get { return ResourceManager.GetString("SC_CHK_REQUIRE_CUST_SALES", _resourceCulture); } }
        /// <summary>Looks up "Require Decimal Entry".</summary>
        public static string SC_CHK_REQUIRE_DECIMAL_ENTRY { get { return ResourceManager.GetString("SC_CHK_REQUIRE_DECIMAL_ENTRY", _resourceCulture); } }
        /// <summary>Looks up "Reason Code Required for Physical Inventory Count Adjustments".</summary>
        public static string SC_CHK_RESASON_CODE_REQ_PHY_INV_CNT_ADJUST { get { return ResourceManager.GetString("SC_CHK_RESASON_CODE_REQ_PHY_INV_CNT_ADJUST", _resourceCulture); } }
        /// <summary>Looks up "Return Local Currency".</summary>
        public static string SC_CHK_RETURN_LOCAL_CURR { get { return ResourceManager.GetString("SC_CHK_RETURN_LOCAL_CURR", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Manual Inventory".</summary>
        public static string SC_CHK_RPOMPT_REASON_CODE_MANAUL_INVT { get { return ResourceManager.GetString("SC_CHK_RPOMPT_REASON_CODE_MANAUL_INVT", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for No Sale".</summary>
        public static string SC_CHK_RPOMPT_REASON_CODE_NO_SALE { get { return ResourceManager.GetString("SC_CHK_RPOMPT_REASON_CODE_NO_SALE", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Returns".</summary>
        public static string SC_CHK_RPOMPT_REASON_CODE_RETURNS { get { return ResourceManager.GetString("SC_CHK_RPOMPT_REASON_CODE_RETURNS", _resourceCulture); } }
        /// <summary>Looks up "Prompt Reason Code for Tax Changes".</summary>
        public static string SC_CHK_RPOMPT_REASON_CODE_TAX_CHANGES { get { return ResourceManager.GetString("SC_CHK_RPOMPT_REASON_CODE_TAX_CHANGES", _resourceCulture); } }
        /// <summary>Looks up "Save Tender Information with Quotes".</summary>
        public static string SC_CHK_SAVE_TENDER_INFO_WITH_QUOTES { get { return ResourceManager.GetString("SC_CHK_SAVE_TENDER_INFO_WITH_QUOTES", _resourceCulture); } }
        /// <summary>Looks up "Share OPOS Printer".</summary>
        public static string SC_CHK_SHARE_OPOS_PRINTER { get { return ResourceManager.GetString("SC_CHK_SHARE_OPOS_PRINTER", _resourceCulture); } }
        /// <summary>Looks up "Show Bin Location on Pole Display".</summary>
        public static string SC_CHK_SHOW_BINLOCATION_POLE_DISPLAY { get { return ResourceManager.GetString("SC_CHK_SHOW_BINLOCATION_POLE_DISPLAY", _resourceCulture); } }
        /// <summary>Looks up "Show Item Extended Description".</summary>
        public static string SC_CHK_SHOW_ITEM_EXTEND_DESC { get { return ResourceManager.GetString("SC_CHK_SHOW_ITEM_EXTEND_DESC", _resourceCulture); } }
        /// <summary>Looks up "Show Item Notes".</summary>
        public static string SC_CHK_SHOW_ITEM_NOTES { get { return ResourceManager.GetString("SC_CHK_SHOW_ITEM_NOTES", _resourceCulture); } }
        /// <summary>Looks up "Show Item Sub Description".</summary>
        public static string SC_CHK_SHOW_ITEM_SUB_DESC { get { return ResourceManager.GetString("SC_CHK_SHOW_ITEM_SUB_DESC", _resourceCulture); } }
        /// <summary>Looks up "Show Previously Defined Item Sub Descriptions".</summary>
        public static string SC_CHK_SHOW_PREV_DEFINED_ITEM_SUB_DESC { get { return ResourceManager.GetString("SC_CHK_SHOW_PREV_DEFINED_ITEM_SUB_DESC", _resourceCulture); } }
        /// <summary>Looks up "Suppress Backup Reminder".</summary>
        public static string SC_CHK_SUPPRESS_BACKUP_REMINDER { get { return ResourceManager.GetString("SC_CHK_SUPPRESS_BACKUP_REMINDER", _resourceCulture); } }
        /// <summary>Looks up "Synchronize Quantity with Serial Numbers".</summary>
        public static string SC_CHK_SYNCHRONIZE_QTY_SR_NOS { get { return ResourceManager.GetString("SC_CHK_SYNCHRONIZE_QTY_SR_NOS", _resourceCulture); } }
        /// <summary>Looks up "Use Blank Receipt in Journal".</summary>
        public static string SC_CHK_USE_BLANK_RECPT_IN_JOURNAL { get { return ResourceManager.GetString("SC_CHK_USE_BLANK_RECPT_IN_JOURNAL", _resourceCulture); } }
        /// <summary>Looks up "Use Change Calculator".</summary>
        public static string SC_CHK_USE_CHANGE_CALC { get { return ResourceManager.GetString("SC_CHK_USE_CHANGE_CALC", _resourceCulture); } }
        /// <summary>Looks up "Utilize Random Weight EAN".</summary>
        public static string SC_CHK_UTILIZE_RANDOM_WEIGHT_EAN { get { return ResourceManager.GetString("SC_CHK_UTILIZE_RANDOM_WEIGHT_EAN", _resourceCulture); } }
        /// <summary>Looks up "Utilize Random Weight UPC".</summary>
        public static string SC_CHK_UTILIZE_RANDOM_WEIGHT_UPC { get { return ResourceManager.GetString("SC_CHK_UTILIZE_RANDOM_WEIGHT_UPC", _resourceCulture); } }
        /// <summary>Looks up "Sequence Number".</summary>
        public static string SEQNUM { get { return ResourceManager.GetString("SEQNUM", _resourceCulture); } }
        /// <summary>Looks up "Reason Code".</summary>
        public static string SETUP_REASON_CODES { get { return ResourceManager.GetString("SETUP_REASON_CODES", _resourceCulture); } }
        /// <summary>Looks up "Schedule".</summary>
        public static string SETUP_SCHEDULES { get { return ResourceManager.GetString("SETUP_SCHEDULES", _resourceCulture); } }
        /// <summary>Looks up "Share OPOS Printer".</summary>
        public static string SHARE_OPOS_PRINTER { get { return ResourceManager.GetString("SHARE_OPOS_PRINTER", _resourceCulture); } }
        /// <summary>Looks up "Ship Via".</summary>
        public static string SHIP_HEADER_CAPTION { get { return ResourceManager.GetString("SHIP_HEADER_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "Show Bin Location on Pole Display".</summary>
        public static string SHOW_BINLOCATION_POLE_DISPLAY { get { return ResourceManager.GetString("SHOW_BINLOCATION_POLE_DISPLAY", _resourceCulture); } }
        /// <summary>Looks up "Show Item Extended Description".</summary>
        public static string SHOW_ITEM_EXTEND_DESC { get { return ResourceManager.GetString("SHOW_ITEM_EXTEND_DESC", _resourceCulture); } }
        /// <summary>Looks up "Show Item Notes".</summary>
        public static string SHOW_ITEM_NOTES { get { return ResourceManager.GetString("SHOW_ITEM_NOTES", _resourceCulture); } }
        /// <summary>Looks up "Show Item Sub Description".</summary>
        public static string SHOW_ITEM_SUB_DESC { get { return ResourceManager.GetString("SHOW_ITEM_SUB_DESC", _resourceCulture); } }
        /// <summary>Looks up "Show Previously Defined Item Sub Descriptions".</summary>
        public static string SHOW_PREV_DEFINED_ITEM_SUB_DESC { get { return ResourceManager.GetString("SHOW_PREV_DEFINED_ITEM_SUB_DESC", _resourceCulture); } }
        /// <summary>Looks up "Store ID".</summary>
        public static string STORE_ID { get { return ResourceManager.GetString("STORE_ID", _resourceCulture); } }
        /// <summary>Looks up "Store Operations Admin".</summary>
        public static string STORE_OPR_ADMIN { get { return ResourceManager.GetString("STORE_OPR_ADMIN", _resourceCulture); } }
        /// <summary>Looks up "Store Operations Manager".</summary>
        public static string STORE_OPR_MANAGER { get { return ResourceManager.GetString("STORE_OPR_MANAGER", _resourceCulture); } }
        /// <summary>Looks up "Accepted Currency".</summary>
        public static string SUPPLIER_ACC_CUR { get { return ResourceManager.GetString("SUPPLIER_ACC_CUR", _resourceCulture); } }
        /// <summary>Looks up "Account Number".</summary>
        public static string SUPPLIER_ACC_NO { get { return ResourceManager.GetString("SUPPLIER_ACC_NO", _resourceCulture); } }
        /// <summary>Looks up "Supplier Card".</summary>
        public static string SUPPLIER_CARD_CAPTION { get { return ResourceManager.GetString("SUPPLIER_CARD_CAPTION", _resourceCulture); } }
        /// <summary>Looks up "City".</summary>
        public static string SUPPLIER_CITY { get { return ResourceManager.GetString("SUPPLIER_CITY", _resourceCulture); } }
        /// <summary>Looks up "Contact Name".</summary>
        public static string SUPPLIER_COLUMN_CONTACTNAME { get { return ResourceManager.GetString("SUPPLIER_COLUMN_CONTACTNAME", _resourceCulture); } }
        /// <summary>Looks up "Fax Number".</summary>
        public static string SUPPLIER_COLUMN_FAXNO { get { return ResourceManager.GetString("SUPPLIER_COLUMN_FAXNO", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order".</summary>
        public static string SUPPLIER_COLUMN_MINORDER { get { return ResourceManager.GetString("SUPPLIER_COLUMN_MINORDER", _resourceCulture); } }
        /// <summary>Looks up "MPQ".</summary>
        public static string SUPPLIER_COLUMN_MPQ { get { return ResourceManager.GetString("SUPPLIER_COLUMN_MPQ", _resourceCulture); } }
        /// <summary>Looks up "Phone Number".</summary>
        public static string SUPPLIER_COLUMN_PHNO { get { return ResourceManager.GetString("SUPPLIER_COLUMN_PHNO", _resourceCulture); } }
        /// <summary>Looks up "Reorder Number".</summary>
        public static string SUPPLIER_COLUMN_REORDERNO { get { return ResourceManager.GetString("SUPPLIER_COLUMN_REORDERNO", _resourceCulture); } }
        /// <summary>Looks up "Type".</summary>
        public static string SUPPLIER_COLUMN_TYPE { get { return ResourceManager.GetString("SUPPLIER_COLUMN_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Country".</summary>
        public static string SUPPLIER_COUNTRY { get { return ResourceManager.GetString("SUPPLIER_COUNTRY", _resourceCulture); } }
        /// <summary>Looks up "Supplier Discount".</summary>
        public static string SUPPLIER_DISCOUNT { get { return ResourceManager.GetString("SUPPLIER_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Supplier Item".</summary>
        public static string SUPPLIER_ITEM { get { return ResourceManager.GetString("SUPPLIER_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Minimum Order Amount".</summary>
        public static string SUPPLIER_MIN_AMT { get { return ResourceManager.GetString("SUPPLIER_MIN_AMT", _resourceCulture); } }
        /// <summary>Looks up "State".</summary>
        public static string SUPPLIER_STATE { get { return ResourceManager.GetString("SUPPLIER_STATE", _resourceCulture); } }
        /// <summary>Looks up "Tax Number".</summary>
        public static string SUPPLIER_TAX_NO { get { return ResourceManager.GetString("SUPPLIER_TAX_NO", _resourceCulture); } }
        /// <summary>Looks up "Tax Exempt".</summary>
        public static string SUPPLIER_TAXEXEMPT { get { return ResourceManager.GetString("SUPPLIER_TAXEXEMPT", _resourceCulture); } }
        /// <summary>Looks up "Terms".</summary>
        public static string SUPPLIER_TERM { get { return ResourceManager.GetString("SUPPLIER_TERM", _resourceCulture); } }
        /// <summary>Looks up "Web Page".</summary>
        public static string SUPPLIER_WEBPAGE { get { return ResourceManager.GetString("SUPPLIER_WEBPAGE", _resourceCulture); } }
        /// <summary>Looks up "Zip".</summary>
        public static string SUPPLIER_ZIP { get { return ResourceManager.GetString("SUPPLIER_ZIP", _resourceCulture); } }
        /// <summary>Looks up "Discount".</summary>
        public static string SUPPLIERDIS_LBL_DISCOUNT { get { return ResourceManager.GetString("SUPPLIERDIS_LBL_DISCOUNT", _resourceCulture); } }
        /// <summary>Looks up "End Date".</summary>
        public static string SUPPLIERDIS_LBL_ENDDATE { get { return ResourceManager.GetString("SUPPLIERDIS_LBL_ENDDATE", _resourceCulture); } }
        /// <summary>Looks up "Minimum Quantity".</summary>
        public static string SUPPLIERDIS_LBL_MINQTY { get { return ResourceManager.GetString("SUPPLIERDIS_LBL_MINQTY", _resourceCulture); } }
        /// <summary>Looks up "Start Date".</summary>
        public static string SUPPLIERDIS_LBL_STARTDATE { get { return ResourceManager.GetString("SUPPLIERDIS_LBL_STARTDATE", _resourceCulture); } }
        /// <summary>Looks up "UOM".</summary>
        public static string SUPPLIERDIS_LBL_UOM { get { return ResourceManager.GetString("SUPPLIERDIS_LBL_UOM", _resourceCulture); } }
        /// <summary>Looks up "Address".</summary>
        public static string SUPPLIERS_ADDRESS { get { return ResourceManager.GetString("SUPPLIERS_ADDRESS", _resourceCulture); } }
        /// <summary>Looks up "Suppress Backup Reminder".</summary>
        public static string SUPPRESS_BACKUP_REMINDER { get { return ResourceManager.GetString("SUPPRESS_BACKUP_REMINDER", _resourceCulture); } }
        /// <summary>Looks up "Synchronize Quantity with Serial Numbers".</summary>
        public static string SYNCHRONIZE_QTY_SR_NOS { get { return ResourceManager.GetString("SYNCHRONIZE_QTY_SR_NOS", _resourceCulture); } }
        /// <summary>Looks up "Aliases".</summary>
        public static string TAB_ALIASES { get { return ResourceManager.GetString("TAB_ALIASES", _resourceCulture); } }
        /// <summary>Looks up "Auto Mode".</summary>
        public static string TAB_AUTO_MODE { get { return ResourceManager.GetString("TAB_AUTO_MODE", _resourceCulture); } }
        /// <summary>Looks up "Calculation".</summary>
        public static string TAB_CALCULATION { get { return ResourceManager.GetString("TAB_CALCULATION", _resourceCulture); } }
        /// <summary>Looks up "Movement".</summary>
        public static string TAB_CAPTION_MOVEMENT { get { return ResourceManager.GetString("TAB_CAPTION_MOVEMENT", _resourceCulture); } }
        /// <summary>Looks up "Pricing".</summary>
        public static string TAB_CAPTION_PRICING { get { return ResourceManager.GetString("TAB_CAPTION_PRICING", _resourceCulture); } }
        /// <summary>Looks up "Component Item".</summary>
        public static string TAB_COMPO_ITEM { get { return ResourceManager.GetString("TAB_COMPO_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Defaults".</summary>
        public static string TAB_DEFAULTS { get { return ResourceManager.GetString("TAB_DEFAULTS", _resourceCulture); } }
        /// <summary>Looks up "GL Account".</summary>
        public static string TAB_GL_ACC { get { return ResourceManager.GetString("TAB_GL_ACC", _resourceCulture); } }
        /// <summary>Looks up "GL Account".</summary>
        public static string TAB_GL_ACCOUNT { get { return ResourceManager.GetString("TAB_GL_ACCOUNT", _resourceCulture); } }
        /// <summary>Looks up "Global Option".</summary>
        public static string TAB_GLOBAL_OPTION { get { return ResourceManager.GetString("TAB_GLOBAL_OPTION", _resourceCulture); } }
        /// <summary>Looks up "Item Profile".</summary>
        public static string TAB_ITEM_PROFILE { get { return ResourceManager.GetString("TAB_ITEM_PROFILE", _resourceCulture); } }
        /// <summary>Looks up "Kit".</summary>
        public static string TAB_KIT { get { return ResourceManager.GetString("TAB_KIT", _resourceCulture); } }
        /// <summary>Looks up "Mandatory".</summary>
        public static string TAB_MANDATORY { get { return ResourceManager.GetString("TAB_MANDATORY", _resourceCulture); } }
        /// <summary>Looks up "Multi Store".</summary>
        public static string TAB_MULTI_STORE { get { return ResourceManager.GetString("TAB_MULTI_STORE", _resourceCulture); } }
        /// <summary>Looks up "Options".</summary>
        public static string TAB_OPTIONS { get { return ResourceManager.GetString("TAB_OPTIONS", _resourceCulture); } }
        /// <summary>Looks up "Result".</summary>
        public static string TAB_RESULT { get { return ResourceManager.GetString("TAB_RESULT", _resourceCulture); } }
        /// <summary>Looks up "Serial".</summary>
        public static string TAB_SERIAL { get { return ResourceManager.GetString("TAB_SERIAL", _resourceCulture); } }
        /// <summary>Looks up "Special".</summary>
        public static string TAB_SPECIAL { get { return ResourceManager.GetString("TAB_SPECIAL", _resourceCulture); } }
        /// <summary>Looks up "SQL".</summary>
        public static string TAB_SQL { get { return ResourceManager.GetString("TAB_SQL", _resourceCulture); } }
        /// <summary>Looks up "Substitutes".</summary>
        public static string TAB_SUBSTITUTES { get { return ResourceManager.GetString("TAB_SUBSTITUTES", _resourceCulture); } }
        /// <summary>Looks up "Templates".</summary>
        public static string TAB_TEMPLATES { get { return ResourceManager.GetString("TAB_TEMPLATES", _resourceCulture); } }
        /// <summary>Looks up "User Fields".</summary>
        public static string TAB_USER_FIELDS { get { return ResourceManager.GetString("TAB_USER_FIELDS", _resourceCulture); } }
        /// <summary>Looks up "Update Purchase Order Blocking".</summary>
        public static string TASK1010 { get { return ResourceManager.GetString("TASK1010", _resourceCulture); } }
        /// <summary>Looks up "Update Bin Locations".</summary>
        public static string TASK1030 { get { return ResourceManager.GetString("TASK1030", _resourceCulture); } }
        /// <summary>Looks up "Update Buydown Pricing".</summary>
        public static string TASK1040 { get { return ResourceManager.GetString("TASK1040", _resourceCulture); } }
        /// <summary>Looks up "Update Descriptions".</summary>
        public static string TASK1060 { get { return ResourceManager.GetString("TASK1060", _resourceCulture); } }
        /// <summary>Looks up "Update Food Stamp Acceptance".</summary>
        public static string TASK1070 { get { return ResourceManager.GetString("TASK1070", _resourceCulture); } }
        /// <summary>Looks up "Update Discounting at POS".</summary>
        public static string TASK1080 { get { return ResourceManager.GetString("TASK1080", _resourceCulture); } }
        /// <summary>Looks up "Update Prices".</summary>
        public static string TASK110 { get { return ResourceManager.GetString("TASK110", _resourceCulture); } }
        /// <summary>Looks up "Update Departments and Categories".</summary>
        public static string TASK1120 { get { return ResourceManager.GetString("TASK1120", _resourceCulture); } }
        /// <summary>Looks up "Update Item Messages".</summary>
        public static string TASK1130 { get { return ResourceManager.GetString("TASK1130", _resourceCulture); } }
        /// <summary>Looks up "Update Sub Descriptions".</summary>
        public static string TASK1150 { get { return ResourceManager.GetString("TASK1150", _resourceCulture); } }
        /// <summary>Looks up "Update Units of Measure".</summary>
        public static string TASK1180 { get { return ResourceManager.GetString("TASK1180", _resourceCulture); } }
        /// <summary>Looks up "Update Quantity Entry at POS".</summary>
        public static string TASK1190 { get { return ResourceManager.GetString("TASK1190", _resourceCulture); } }
        /// <summary>Looks up "Update Price Bounds".</summary>
        public static string TASK120 { get { return ResourceManager.GetString("TASK120", _resourceCulture); } }
        /// <summary>Looks up "Update Price Entry at POS".</summary>
        public static string TASK1200 { get { return ResourceManager.GetString("TASK1200", _resourceCulture); } }
        /// <summary>Looks up "Update Taxable Flag".</summary>
        public static string TASK1220 { get { return ResourceManager.GetString("TASK1220", _resourceCulture); } }
        /// <summary>Looks up "Update Website Availability".</summary>
        public static string TASK1230 { get { return ResourceManager.GetString("TASK1230", _resourceCulture); } }
        /// <summary>Looks up "Update Extended Descriptions".</summary>
        public static string TASK1240 { get { return ResourceManager.GetString("TASK1240", _resourceCulture); } }
        /// <summary>Looks up "Set the Primary Supplier".</summary>
        public static string TASK1260 { get { return ResourceManager.GetString("TASK1260", _resourceCulture); } }
        /// <summary>Looks up "Update Costs".</summary>
        public static string TASK130 { get { return ResourceManager.GetString("TASK130", _resourceCulture); } }
        /// <summary>Looks up "Update Supplier Information".</summary>
        public static string TASK140 { get { return ResourceManager.GetString("TASK140", _resourceCulture); } }
        /// <summary>Looks up "Update Quantities".</summary>
        public static string TASK150 { get { return ResourceManager.GetString("TASK150", _resourceCulture); } }
        /// <summary>Looks up "Update Inventory Levels".</summary>
        public static string TASK160 { get { return ResourceManager.GetString("TASK160", _resourceCulture); } }
        /// <summary>Looks up "Update Item Tax".</summary>
        public static string TASK170 { get { return ResourceManager.GetString("TASK170", _resourceCulture); } }
        /// <summary>Looks up "Update Sale Prices".</summary>
        public static string TASK180 { get { return ResourceManager.GetString("TASK180", _resourceCulture); } }
        /// <summary>Looks up "Activate Items".</summary>
        public static string TASK200 { get { return ResourceManager.GetString("TASK200", _resourceCulture); } }
        /// <summary>Looks up "Deactivate Items".</summary>
        public static string TASK210 { get { return ResourceManager.GetString("TASK210", _resourceCulture); } }
        /// <summary>Looks up "Add a Supplier to Items".</summary>
        public static string TASK5000 { get { return ResourceManager.GetString("TASK5000", _resourceCulture); } }
        /// <summary>Looks up "Update Quantity Discounts".</summary>
        public static string TASK5020 { get { return ResourceManager.GetString("TASK5020", _resourceCulture); } }
        /// <summary>Looks up "Update Commissions".</summary>
        public static string TASK5030 { get { return ResourceManager.GetString("TASK5030", _resourceCulture); } }
        /// <summary>Looks up "Update Sales Blocking".</summary>
        public static string TASK5040 { get { return ResourceManager.GetString("TASK5040", _resourceCulture); } }
        /// <summary>Looks up "Update Tag-Along Items".</summary>
        public static string TASK5050 { get { return ResourceManager.GetString("TASK5050", _resourceCulture); } }
        /// <summary>Looks up "Update Parent Items".</summary>
        public static string TASK5070 { get { return ResourceManager.GetString("TASK5070", _resourceCulture); } }
        /// <summary>Looks up "Update Costs and Prices".</summary>
        public static string TASK5080 { get { return ResourceManager.GetString("TASK5080", _resourceCulture); } }
        /// <summary>Looks up "Update Barcode Formats".</summary>
        public static string TASK5090 { get { return ResourceManager.GetString("TASK5090", _resourceCulture); } }
        /// <summary>Looks up "0;New|1;Posted".</summary>
        public static string TBL_INVOICE_STATUS_OPTION { get { return ResourceManager.GetString("TBL_INVOICE_STATUS_OPTION", _resourceCulture); } }
        /// <summary>Looks up "0;Standard|1;Serialized|2;Matrix|3;Kit|4;Lot Matrix|5;Gift Card|6;Weighed|7;Non-inventory|8;Assembly|9;Voucher|11;Class|12;Combo|13;Movie|14;Open Tare|15;Preset Tare|16;Percent of Sales|17;Gasoline".</summary>
        public static string TBL_ITEM_ITEMTYPE_OPTION { get { return ResourceManager.GetString("TBL_ITEM_ITEMTYPE_OPTION", _resourceCulture); } }
        /// <summary>Looks up "Description".</summary>
        public static string TENDER_COLUMN_DESC { get { return ResourceManager.GetString("TENDER_COLUMN_DESC", _resourceCulture); } }
        /// <summary>Looks up "Item Lookup Code".</summary>
        public static string TENDER_COLUMN_ITEMLOOKUP { get { return ResourceManager.GetString("TENDER_COLUMN_ITEMLOOKUP", _resourceCulture); } }
        /// <summary>Looks up "Cashier Name".</summary>
        public static string TIMECLOCK_LBL_CASHIERNAME { get { return ResourceManager.GetString("TIMECLOCK_LBL_CASHIERNAME", _resourceCulture); } }
        /// <summary>Looks up "Date".</summary>
        public static string TIMECLOCK_LBL_DATE { get { return ResourceManager.GetString("TIMECLOCK_LBL_DATE", _resourceCulture); } }
        /// <summary>Looks up "Save".</summary>
        public static string TOOL_BTN_SAVE1 { get { return ResourceManager.GetString("TOOL_BTN_SAVE1", _resourceCulture); } }
        /// <summary>Looks up "Discount and Items".</summary>
        public static string TOOL_DISOCUNT_AND_ITEMS { get { return ResourceManager.GetString("TOOL_DISOCUNT_AND_ITEMS", _resourceCulture); } }
        /// <summary>Looks up "Exit".</summary>
        public static string TOOL_EXIT { get { return ResourceManager.GetString("TOOL_EXIT", _resourceCulture); } }
        /// <summary>Looks up "Save".</summary>
        public static string TOOL_RIBBON_SAVE { get { return ResourceManager.GetString("TOOL_RIBBON_SAVE", _resourceCulture); } }
        /// <summary>Looks up "The To value cannot be less than the From value.".</summary>
        public static string TOVALCANNOTBELESSTHENFORMVAL { get { return ResourceManager.GetString("TOVALCANNOTBELESSTHENFORMVAL", _resourceCulture); } }
        /// <summary>Looks up "None".</summary>
        public static string TXT_ACTION_NONE { get { return ResourceManager.GetString("TXT_ACTION_NONE", _resourceCulture); } }
        /// <summary>Looks up "Remove".</summary>
        public static string TXT_ACTION_REMOVE { get { return ResourceManager.GetString("TXT_ACTION_REMOVE", _resourceCulture); } }
        /// <summary>Looks up "None".</summary>
        public static string TXT_LIST_NONE { get { return ResourceManager.GetString("TXT_LIST_NONE", _resourceCulture); } }
        /// <summary>Looks up "New".</summary>
        public static string TXT_NEW { get { return ResourceManager.GetString("TXT_NEW", _resourceCulture); } }
        /// <summary>Looks up "Version".</summary>
        public static string TXT_VERSION { get { return ResourceManager.GetString("TXT_VERSION", _resourceCulture); } }
        /// <summary>Looks up "Cost Update Method".</summary>
        public static string UG_COST_UPD_METHOD { get { return ResourceManager.GetString("UG_COST_UPD_METHOD", _resourceCulture); } }
        /// <summary>Looks up "Method of Taxation".</summary>
        public static string UG_METHOD_OF_TAXATION { get { return ResourceManager.GetString("UG_METHOD_OF_TAXATION", _resourceCulture); } }
        /// <summary>Looks up "Price Calculation".</summary>
        public static string UG_PRICE_CALC { get { return ResourceManager.GetString("UG_PRICE_CALC", _resourceCulture); } }
        /// <summary>Looks up "Tax Schedule Basis".</summary>
        public static string UG_TAX_SCHEDULE_BASIS { get { return ResourceManager.GetString("UG_TAX_SCHEDULE_BASIS", _resourceCulture); } }
        /// <summary>Looks up "Tender Information".</summary>
        public static string UG_TENDER_INFO { get { return ResourceManager.GetString("UG_TENDER_INFO", _resourceCulture); } }
        /// <summary>Looks up "Summary".</summary>
        public static string ULTRA_GRP_BOX_SUMMARY { get { return ResourceManager.GetString("ULTRA_GRP_BOX_SUMMARY", _resourceCulture); } }
        /// <summary>Looks up "No serial numbers were chosen. Uncheck Serial Number to print labels without them.".</summary>
        public static string UNCHECK_SERIALNUM_CHECKBOX { get { return ResourceManager.GetString("UNCHECK_SERIALNUM_CHECKBOX", _resourceCulture); } }
        /// <summary>Looks up "Apply".</summary>
        public static string UPDATEPO_LBL_APPLY { get { return ResourceManager.GetString("UPDATEPO_LBL_APPLY", _resourceCulture); } }
        /// <summary>Looks up "Date Filter".</summary>
        public static string UPDATEPO_LBL_DATEFILTER { get { return ResourceManager.GetString("UPDATEPO_LBL_DATEFILTER", _resourceCulture); } }
        /// <summary>Looks up "From Date".</summary>
        public static string UPDATEPO_LBL_FROMDATE { get { return ResourceManager.GetString("UPDATEPO_LBL_FROMDATE", _resourceCulture); } }
        /// <summary>Looks up "To Date".</summary>
        public static string UPDATEPO_LBL_TODATE { get { return ResourceManager.GetString("UPDATEPO_LBL_TODATE", _resourceCulture); } }
        /// <summary>Looks up "Use Blank Receipt in Journal".</summary>
        public static string USE_BLANK_RECPT_IN_JOURNAL { get { return ResourceManager.GetString("USE_BLANK_RECPT_IN_JOURNAL", _resourceCulture); } }
        /// <summary>Looks up "Use Change Calculator".</summary>
        public static string USE_CHANGE_CALC { get { return ResourceManager.GetString("USE_CHANGE_CALC", _resourceCulture); } }
        /// <summary>Looks up "Allow Space".</summary>
        public static string USER_FIELD_ALLOWSPACE { get { return ResourceManager.GetString("USER_FIELD_ALLOWSPACE", _resourceCulture); } }
        /// <summary>Looks up "Format".</summary>
        public static string USER_FIELD_FORMAT { get { return ResourceManager.GetString("USER_FIELD_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "List Values".</summary>
        public static string USER_FIELD_LISTVAL { get { return ResourceManager.GetString("USER_FIELD_LISTVAL", _resourceCulture); } }
        /// <summary>Looks up "Maximum Length".</summary>
        public static string USER_FIELD_MAXLENGTH { get { return ResourceManager.GetString("USER_FIELD_MAXLENGTH", _resourceCulture); } }
        /// <summary>Looks up "Utilize Random Weight EAN".</summary>
        public static string UTILIZE_RANDOM_WEIGHT_EAN { get { return ResourceManager.GetString("UTILIZE_RANDOM_WEIGHT_EAN", _resourceCulture); } }
        /// <summary>Looks up "Utilize Random Weight UPC".</summary>
        public static string UTILIZE_RANDOM_WEIGHT_UPC { get { return ResourceManager.GetString("UTILIZE_RANDOM_WEIGHT_UPC", _resourceCulture); } }
        /// <summary>Looks up "The account number cannot be blank.".</summary>
        public static string VAL_ACC_NUM_CANNOT_BLANK { get { return ResourceManager.GetString("VAL_ACC_NUM_CANNOT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "The account type cannot be blank.".</summary>
        public static string VAL_ACCOUNT_TYPE_CANNOT_BLANK { get { return ResourceManager.GetString("VAL_ACCOUNT_TYPE_CANNOT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "An alias must differ from the item lookup code.".</summary>
        public static string VAL_ALIAS_DIFFERENT_THAN_LOOKUPCODE { get { return ResourceManager.GetString("VAL_ALIAS_DIFFERENT_THAN_LOOKUPCODE", _resourceCulture); } }
        /// <summary>Looks up "An item cannot point to itself.".</summary>
        public static string VAL_CANNOTPOINTTOITSELF { get { return ResourceManager.GetString("VAL_CANNOTPOINTTOITSELF", _resourceCulture); } }
        /// <summary>Looks up "An item cannot be its own parent.".</summary>
        public static string VAL_CANNOTPOINTTOITSELFPARENT { get { return ResourceManager.GetString("VAL_CANNOTPOINTTOITSELFPARENT", _resourceCulture); } }
        /// <summary>Looks up "This would create a circular relation.".</summary>
        public static string VAL_CIRCULARRELATION { get { return ResourceManager.GetString("VAL_CIRCULARRELATION", _resourceCulture); } }
        /// <summary>Looks up "The code cannot be blank.".</summary>
        public static string VAL_CODEBLANCK { get { return ResourceManager.GetString("VAL_CODEBLANCK", _resourceCulture); } }
        /// <summary>Looks up "Do you want to delete this line?".</summary>
        public static string VAL_CONFIRMDELETE { get { return ResourceManager.GetString("VAL_CONFIRMDELETE", _resourceCulture); } }
        /// <summary>Looks up "Create the component items now?".</summary>
        public static string VAL_CONFIRMSCREATECOMPITEMS { get { return ResourceManager.GetString("VAL_CONFIRMSCREATECOMPITEMS", _resourceCulture); } }
        /// <summary>Looks up "Each dimension must be unique.".</summary>
        public static string VAL_DIMENSIONUNIQUE { get { return ResourceManager.GetString("VAL_DIMENSIONUNIQUE", _resourceCulture); } }
        /// <summary>Looks up "The serial number "{0}" is already used.".</summary>
        public static string VAL_DUPLICATE_SERIAL_NO { get { return ResourceManager.GetString("VAL_DUPLICATE_SERIAL_NO", _resourceCulture); } }
        /// <summary>Looks up "This alias already exists.".</summary>
        public static string VAL_DUPLICATEALIAS { get { return ResourceManager.GetString("VAL_DUPLICATEALIAS", _resourceCulture); } }
        /// <summary>Looks up "Enter a query on the SQL tab.".</summary>
        public static string VAL_EMPTY_TEXT { get { return ResourceManager.GetString("VAL_EMPTY_TEXT", _resourceCulture); } }
        /// <summary>Looks up "Then click Run to see its result here.".</summary>
        public static string VAL_EMPTY_TEXT1 { get { return ResourceManager.GetString("VAL_EMPTY_TEXT1", _resourceCulture); } }
        /// <summary>Looks up "Enter a reason code.".</summary>
        public static string VAL_ENTER_REASON_CODE { get { return ResourceManager.GetString("VAL_ENTER_REASON_CODE", _resourceCulture); } }
        /// <summary>Looks up "The filter cannot be blank.".</summary>
        public static string VAL_FILTER_NOT_BLANK { get { return ResourceManager.GetString("VAL_FILTER_NOT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "Enter a number.".</summary>
        public static string VAL_FOR_BLANK_NUMBER { get { return ResourceManager.GetString("VAL_FOR_BLANK_NUMBER", _resourceCulture); } }
        /// <summary>Looks up "This supplier is already listed for the item.".</summary>
        public static string VAL_FOR_DUPLICATE_SUPPLIER { get { return ResourceManager.GetString("VAL_FOR_DUPLICATE_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Select the items to move to the main inventory.".</summary>
        public static string VAL_FOR_ITEMS_TRANS_TO_MAIN { get { return ResourceManager.GetString("VAL_FOR_ITEMS_TRANS_TO_MAIN", _resourceCulture); } }
        /// <summary>Looks up "Select the items to transfer out.".</summary>
        public static string VAL_FOR_ITEMS_TRANSFER_OUT { get { return ResourceManager.GetString("VAL_FOR_ITEMS_TRANSFER_OUT", _resourceCulture); } }
        /// <summary>Looks up "The currency "{0}" is not valid.".</summary>
        public static string VAL_INVALID_CURRENCY { get { return ResourceManager.GetString("VAL_INVALID_CURRENCY", _resourceCulture); } }
        /// <summary>Looks up "The order "{0}" is not valid.".</summary>
        public static string VAL_INVALID_ORDER { get { return ResourceManager.GetString("VAL_INVALID_ORDER", _resourceCulture); } }
        /// <summary>Looks up "Not every combination of the attributes has a component item.".</summary>
        public static string VAL_ITEMCHANGEATTRIBUTEFORMATRIX { get { return ResourceManager.GetString("VAL_ITEMCHANGEATTRIBUTEFORMATRIX", _resourceCulture); } }
        /// <summary>Looks up "Enter an item lookup code.".</summary>
        public static string VAL_ITEMLOOKUPCODE { get { return ResourceManager.GetString("VAL_ITEMLOOKUPCODE", _resourceCulture); } }
        /// <summary>Looks up "The item lookup code must be unique.".</summary>
        public static string VAL_ITEMLOOKUPCODEUNIQUE { get { return ResourceManager.GetString("VAL_ITEMLOOKUPCODEUNIQUE", _resourceCulture); } }
        /// <summary>Looks up "The item needs at least one dimension.".</summary>
        public static string VAL_ITEMONEDIMENSION { get { return ResourceManager.GetString("VAL_ITEMONEDIMENSION", _resourceCulture); } }
        /// <summary>Looks up "A kit cannot be a component of another kit.".</summary>
        public static string VAL_KITNOTALLOWED { get { return ResourceManager.GetString("VAL_KITNOTALLOWED", _resourceCulture); } }
        /// <summary>Looks up "Kits to break out".</summary>
        public static string VAL_KITSTOBEBROKENOUT { get { return ResourceManager.GetString("VAL_KITSTOBEBROKENOUT", _resourceCulture); } }
        /// <summary>Looks up "Kits to be built".</summary>
        public static string VAL_KITSTOBEBUILD { get { return ResourceManager.GetString("VAL_KITSTOBEBUILD", _resourceCulture); } }
        /// <summary>Looks up "The label folder was not found.".</summary>
        public static string VAL_LABEL_DIRECTORY_NOT_FOUND { get { return ResourceManager.GetString("VAL_LABEL_DIRECTORY_NOT_FOUND", _resourceCulture); } }
        /// <summary>Looks up "Select a label format.".</summary>
        public static string VAL_LABEL_FORMAT { get { return ResourceManager.GetString("VAL_LABEL_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "The lookup code format cannot be blank.".</summary>
        public static string VAL_LOOKUP_CODE_FORMAT_BLANK { get { return ResourceManager.GetString("VAL_LOOKUP_CODE_FORMAT_BLANK", _resourceCulture); } }
        /// <summary>Looks up "The picture name can have at most {0} characters.".</summary>
        public static string VAL_MAX_LENGTH_PICTURE_NAME { get { return ResourceManager.GetString("VAL_MAX_LENGTH_PICTURE_NAME", _resourceCulture); } }
        /// <summary>Looks up "The picture path can have at most {0} characters.".</summary>
        public static string VAL_MAX_LENGTH_PICTURE_PATH { get { return ResourceManager.GetString("VAL_MAX_LENGTH_PICTURE_PATH", _resourceCulture); } }
        /// <summary>Looks up "The serial number can have at most {0} characters.".</summary>
        public static string VAL_MAX_LENGTH_SERIAL_NO { get { return ResourceManager.GetString("VAL_MAX_LENGTH_SERIAL_NO", _resourceCulture); } }
        /// <summary>Looks up "is a non-inventory item.".</summary>
        public static string VAL_MSG_NON_INVENTORY_ITEM { get { return ResourceManager.GetString("VAL_MSG_NON_INVENTORY_ITEM", _resourceCulture); } }
        /// <summary>Looks up "A component item is made for each combination of the chosen attributes.".</summary>
        public static string VAL_MSGCREATECOMPITEMS { get { return ResourceManager.GetString("VAL_MSGCREATECOMPITEMS", _resourceCulture); } }
        /// <summary>Looks up "The picture was not found.".</summary>
        public static string VAL_NOTFOUND_PICTURE_PATH { get { return ResourceManager.GetString("VAL_NOTFOUND_PICTURE_PATH", _resourceCulture); } }
        /// <summary>Looks up "The operation was cancelled.".</summary>
        public static string VAL_OPRT_HAS_CANCELLED { get { return ResourceManager.GetString("VAL_OPRT_HAS_CANCELLED", _resourceCulture); } }
        /// <summary>Looks up "Do you want to deactivate this purchase limit?".</summary>
        public static string VAL_PURCHASE_LIMIT_DEACTIVATE { get { return ResourceManager.GetString("VAL_PURCHASE_LIMIT_DEACTIVATE", _resourceCulture); } }
        /// <summary>Looks up "The restock level cannot be less than the reorder point.".</summary>
        public static string VAL_RESTOCK_LEVEL { get { return ResourceManager.GetString("VAL_RESTOCK_LEVEL", _resourceCulture); } }
        /// <summary>Looks up "The sales data was deleted.".</summary>
        public static string VAL_SALES_DATA_DELETED { get { return ResourceManager.GetString("VAL_SALES_DATA_DELETED", _resourceCulture); } }
        /// <summary>Looks up "Select an item.".</summary>
        public static string VAL_SELECT_ITEM { get { return ResourceManager.GetString("VAL_SELECT_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Select a label format.".</summary>
        public static string VAL_SELECT_LABEL_FORMAT { get { return ResourceManager.GetString("VAL_SELECT_LABEL_FORMAT", _resourceCulture); } }
        /// <summary>Looks up "Select a supplier.".</summary>
        public static string VAL_SELECT_SUPPLIER { get { return ResourceManager.GetString("VAL_SELECT_SUPPLIER", _resourceCulture); } }
        /// <summary>Looks up "Serialized items and savings vouchers are not allowed as components.".</summary>
        public static string VAL_SNVOCNOTALLOWED { get { return ResourceManager.GetString("VAL_SNVOCNOTALLOWED", _resourceCulture); } }
        /// <summary>Looks up "This supplier is already listed.".</summary>
        public static string VAL_SUPPLIERISALREADYLISTED { get { return ResourceManager.GetString("VAL_SUPPLIERISALREADYLISTED", _resourceCulture); } }
        /// <summary>Looks up "The tag-along quantity must be greater than zero.".</summary>
        public static string VAL_TAGQUANTITY { get { return ResourceManager.GetString("VAL_TAGQUANTITY", _resourceCulture); } }
        /// <summary>Looks up "This entry already exists.".</summary>
        public static string VAL_UNIQUEMSG { get { return ResourceManager.GetString("VAL_UNIQUEMSG", _resourceCulture); } }
        /// <summary>Looks up "Value".</summary>
        public static string VALUE { get { return ResourceManager.GetString("VALUE", _resourceCulture); } }
        /// <summary>Looks up "Are you sure you want to delete all sales information".</summary>
        public static string WARNING_DELETE_SALES_INFOR { get { return ResourceManager.GetString("WARNING_DELETE_SALES_INFOR", _resourceCulture); } }
        /// <summary>Looks up "This removes all sales information.".</summary>
        public static string WARNING_REMOVE_ALL_SALES_INFOR { get { return ResourceManager.GetString("WARNING_REMOVE_ALL_SALES_INFOR", _resourceCulture); } }
        /// <summary>Looks up "0;By line|1;By supplier|2;By item".</summary>
        public static string WIN_REQWKSH_VIEWMODE { get { return ResourceManager.GetString("WIN_REQWKSH_VIEWMODE", _resourceCulture); } }
        /// <summary>Looks up "You will be able to:".</summary>
        public static string WIZ_ABLE_TO { get { return ResourceManager.GetString("WIZ_ABLE_TO", _resourceCulture); } }
        /// <summary>Looks up "Completing the New Item Wizard".</summary>
        public static string WIZ_COMPLETING_NEW_ITEM_WIZ { get { return ResourceManager.GetString("WIZ_COMPLETING_NEW_ITEM_WIZ", _resourceCulture); } }
        /// <summary>Looks up "When the wizard is completed, you can commit the changes to update the item properties.".</summary>
        public static string WIZ_COMPLETION { get { return ResourceManager.GetString("WIZ_COMPLETION", _resourceCulture); } }
        /// <summary>Looks up "Create Another New Item".</summary>
        public static string WIZ_CREATE_ANOTHER_NEW_ITEM { get { return ResourceManager.GetString("WIZ_CREATE_ANOTHER_NEW_ITEM", _resourceCulture); } }
        /// <summary>Looks up "To create the new item and continue, click Finish.".</summary>
        public static string WIZ_CREATE_NEW_ITEM_AND_CONTINUE { get { return ResourceManager.GetString("WIZ_CREATE_NEW_ITEM_AND_CONTINUE", _resourceCulture); } }
        /// <summary>Looks up "Define matrix and components".</summary>
        public static string WIZ_DEFINE_MATRIX_COMPO { get { return ResourceManager.GetString("WIZ_DEFINE_MATRIX_COMPO", _resourceCulture); } }
        /// <summary>Looks up "Edit Item Properties".</summary>
        public static string WIZ_EDIT_ITEM_PROPERTIES { get { return ResourceManager.GetString("WIZ_EDIT_ITEM_PROPERTIES", _resourceCulture); } }
        /// <summary>Looks up "You have given the wizard all the information needed to create the items.".</summary>
        public static string WIZ_GIVEN_WIZ_ALL_INFOR { get { return ResourceManager.GetString("WIZ_GIVEN_WIZ_ALL_INFOR", _resourceCulture); } }
        /// <summary>Looks up "This wizard helps you update item information in your database in a single step.".</summary>
        public static string WIZ_HELP_UPDATE_INFO { get { return ResourceManager.GetString("WIZ_HELP_UPDATE_INFO", _resourceCulture); } }
        /// <summary>Looks up "X Report".</summary>
        public static string WIZ_NEW_ITEM_MAT_X { get { return ResourceManager.GetString("WIZ_NEW_ITEM_MAT_X", _resourceCulture); } }
        /// <summary>Looks up "Restart the New Item Wizard after this item is created.".</summary>
        public static string WIZ_RESTART_NEW_ITEM_WIZ { get { return ResourceManager.GetString("WIZ_RESTART_NEW_ITEM_WIZ", _resourceCulture); } }
        /// <summary>Looks up "Set the item's type".</summary>
        public static string WIZ_SET_ITEMS_TYPE { get { return ResourceManager.GetString("WIZ_SET_ITEMS_TYPE", _resourceCulture); } }
        /// <summary>Looks up "Set standard item properties".</summary>
        public static string WIZ_SET_STAND_ITEM { get { return ResourceManager.GetString("WIZ_SET_STAND_ITEM", _resourceCulture); } }
        /// <summary>Looks up "Show the item properties after this item is created.".</summary>
        public static string WIZ_SHOW_ITEM_PROPERTIES { get { return ResourceManager.GetString("WIZ_SHOW_ITEM_PROPERTIES", _resourceCulture); } }
        /// <summary>Looks up "This wizard guides you through the steps to create a new item in your database.".</summary>
        public static string WIZ_STEPS_TO_CREATE_ITEM { get { return ResourceManager.GetString("WIZ_STEPS_TO_CREATE_ITEM", _resourceCulture); } }
        /// <summary>Looks up "To begin, click Next.".</summary>
        public static string WIZ_TO_BEGIN { get { return ResourceManager.GetString("WIZ_TO_BEGIN", _resourceCulture); } }
        /// <summary>Looks up "To continue, click Next.".</summary>
        public static string WIZ_TO_CONTINUE { get { return ResourceManager.GetString("WIZ_TO_CONTINUE", _resourceCulture); } }
        /// <summary>Looks up "Welcome to the Advanced Item Update Wizard".</summary>
        public static string WIZ_WELCOME_ADV_ITEM_UPD { get { return ResourceManager.GetString("WIZ_WELCOME_ADV_ITEM_UPD", _resourceCulture); } }
        /// <summary>Looks up "You may select an option to continue.".</summary>
        public static string WIZ_YOU_MAY_SELECT_OPTION_TO_CONTINUE { get { return ResourceManager.GetString("WIZ_YOU_MAY_SELECT_OPTION_TO_CONTINUE", _resourceCulture); } }
        /// <summary>Looks up "Print Order".</summary>
        public static string ATN_Print_Order { get { return ResourceManager.GetString("ATN_Print_Order", _resourceCulture); } }
        /// <summary>Looks up "Quick Scan".</summary>
        public static string BTN_QUICK_SCAN { get { return ResourceManager.GetString("BTN_QUICK_SCAN", _resourceCulture); } }
        /// <summary>Looks up "The changes were committed successfully.".</summary>
        public static string COMMITSUCCESSFULLY { get { return ResourceManager.GetString("COMMITSUCCESSFULLY", _resourceCulture); } }
        /// <summary>Looks up "Commit the changes?".</summary>
        public static string COMMITWIZARD { get { return ResourceManager.GetString("COMMITWIZARD", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the supplier is listed twice.".</summary>
        public static string MSG_CHECK_ItemLookupCode_Dupliate_Supplier { get { return ResourceManager.GetString("MSG_CHECK_ItemLookupCode_Dupliate_Supplier", _resourceCulture); } }
        /// <summary>Looks up "Some item lookup codes do not exist.".</summary>
        public static string MSG_CHECK_ItemLookupCode_Not_Existed { get { return ResourceManager.GetString("MSG_CHECK_ItemLookupCode_Not_Existed", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the upper bound must not be less than the lower bound.".</summary>
        public static string MSG_CHECK_ItemLookupCode_UPPERLOWERBOUND { get { return ResourceManager.GetString("MSG_CHECK_ItemLookupCode_UPPERLOWERBOUND", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the commission amount is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_CommissionAmount { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_CommissionAmount", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the commission maximum is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_CommissionMaximum { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_CommissionMaximum", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the commission percent of profit is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_CommissionPercentProfit { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_CommissionPercentProfit", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the commission percent of sale is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_CommissionPercentSale { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_CommissionPercentSale", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the supplier is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_Invalid_Supplier { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_Invalid_Supplier", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the parent quantity is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_ParentQuantity { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_ParentQuantity", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the tag-along quantity is not valid.".</summary>
        public static string MSG_Check_ItemLookupCode_TagQuantity { get { return ResourceManager.GetString("MSG_Check_ItemLookupCode_TagQuantity", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: {1} can have at most {2} characters.".</summary>
        public static string MSG_ItemLookupCode_VALID_FIELD_LENGTH { get { return ResourceManager.GetString("MSG_ItemLookupCode_VALID_FIELD_LENGTH", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the restock level must be greater than the reorder point.".</summary>
        public static string MSG_ItemLookupCode_VAL_RESTOCK_LEVEL_MUST_BE_GREATER { get { return ResourceManager.GetString("MSG_ItemLookupCode_VAL_RESTOCK_LEVEL_MUST_BE_GREATER", _resourceCulture); } }
        /// <summary>Looks up "Print Credit Note".</summary>
        public static string Print_CN { get { return ResourceManager.GetString("Print_CN", _resourceCulture); } }
        /// <summary>Looks up "Item {0}: the block sales reason can have at most {1} characters.".</summary>
        public static string VAL_MAX_LENGTH_BLOCK_SALES_REASON { get { return ResourceManager.GetString("VAL_MAX_LENGTH_BLOCK_SALES_REASON", _resourceCulture); } }
        #endregion
    }
}
