/*
 * Holds fixed English user-interface text: dialog messages, validation errors, field captions,
 * option descriptions and one registry key path. Every member is a public const string, reachable
 * as Repository.Name without an instance and fixed at compile time. Most entries are whole
 * sentences. Others are fragments with a leading or trailing space or a lowercase start, which
 * only read as a sentence when joined to another string. A few carry a format placeholder or
 * access-key markers.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Contains only constants. Because each value is a const, it is copied into any assembly
    /// compiled against it, so an edited text here only shows in those assemblies after they are
    /// rebuilt.
    /// </summary>
    public class Repository
    {
        /// <summary>
        /// Complete sentences for refused kit contents; the class only supplies the wording and
        /// tests no item.
        /// </summary>
        public const string cKitNotAllowed = "Kit items may not be added to kits.";
        public const string cSNVocNotAllowed = "Serialized and voucher items may not be added to kits.";

        public const string cSelectCreateMode = "Please select create mode";
        /// <summary>
        /// The ampersand marks the next character as the access key when the text is a Windows
        /// Forms label or button caption, so '&amp;1' shows an underlined 1 that Alt+1 selects. A
        /// literal ampersand would need '&amp;&amp;'.
        /// </summary>
        public const string cSerialNumber1 = "Serial number &1:";
        public const string cSerialPrefix1 = "Serial &1 prefix:";
        public const string cSerialNumber2 = "Serial number &2:";
        public const string cSerialPrefix2 = "Serial &2 prefix:";
        public const string cSerialNumber3 = "Serial number &3:";
        public const string cSerialPrefix3 = "Serial &3 prefix:";
        /// <summary>
        /// Prompts ending in a colon with no number inside; any count shown beside them has to be
        /// supplied separately.
        /// </summary>
        public const string cBuildCaption1 = "Components exist to build:";
        public const string cBuildCaption2 = "Enter number to build:";
        public const string cBreakoutCaption1 = "Currently there are:";
        public const string cBreakoutCaption2 = "Enter number to breakout:";
        public const string cKitsTobeBuild = "Kits to be build:";
        public const string cKitsTobeBrokenout = "Kits to be broken out:";


        /// <summary>
        /// The \r\n breaks the message onto a second line in a message box, and the space after it
        /// starts that line with a blank.
        /// </summary>
        public const string cConfirmDelete = "The selected entry will be deleted.\r\n This operation can NOT be undone, do you wish to continue?";
        public const string cCellCanNotBeBlank = "Cell can not be blank.";

        public const string cDimensionSetCanNotBeBlank = "Dimension set can not be blank.";
        public const string cDimensionDescCanNotBeBlank = "Dimension description can not be blank.";
        public const string cDimensionAttributesCanNotBeBlank = "Dimension should have atleast one attribute and code.";

        /// <summary>
        /// The doubled \r\n leaves an empty line before the closing question. The text tells the
        /// user that answering no leaves room to edit the component items first.
        /// </summary>
        public const string cConfirmsCreateCompItems = "You can apply your new attributes to your component items.To do this, click NO in this message, and then make your desired changes int the list of component items. Otherwise, RR Optical Module will create new component items for every dimension and attribute combination.\r\n \r\nAre you ready to continue with creating the new component items?";
        public const string cAtleastOneDimension = "You must first create at least one dimension.";
        /// <summary>
        /// cAtleastOneAttribute and cDimensionCanNotBeBlank start in lowercase, and cDimension ends
        /// in a space, so they only read as sentences when joined. For example, "Dimension " +
        /// "Color " + "description can not be blank." gives "Dimension Color description can not be
        /// blank."
        /// </summary>
        public const string cAtleastOneAttribute = "should have at least one Attribute and Code.";
        public const string cDimensionCanNotBeBlank = "description can not be blank.";
        public const string cDimension = "Dimension ";
        public const string cCreateAleastOneDimension = "You must create atleast one dimension.";
        public const string cCreateComponentItems = "Your changes to the attributes or dimensions for this matrix item are not complete. To complete the changes, you must click CreateComponents Items before saving this matrix item.";

        public const string cWelcomeToNewItemWizard = "Welcome to the New Item Wizard";
        public const string cNext = "Next";
        public const string cFinish = "Finish";

        public const string cConfirmItemSave = "You are about to create this item. Do you want to continue?";
        public const string cSelectDiffCode = "Please select different code.";
        public const string cSelectDiffDesc = "Please select different description.";
        /// <summary>
        /// {0} is a composite-format placeholder. string.Format(cComponentsNotDefined, "A100")
        /// gives "There are no component items for the item: A100", while formatting it with no
        /// argument throws FormatException.
        /// </summary>
        public const string cComponentsNotDefined = "There are no component items for the item: {0}";
        public const string cExistWizard = "Do you wish to exit the wizard ?";
        public const string cItemCreated = "Items successfully created.";
        public const string cEnterMaxtixILC = "Please Enter Matrix ItemLookupCode";
        public const string cUniqueMatrixILC = "Please Enter Unique Matrix ItemLookupCode";
        public const string cSelectDimension = "Please Select dimensions";
        public const string cAboutToCreate = "You are about to create new item, do you wish to continue?";

        /// <summary>
        /// Three fixed labels; the combined one is its own string, not built from the other two.
        /// </summary>
        public const string cCreatedByRROPT = "Created By RR OPTICAL MODULE";
        public const string cApprovedByRROPT = "Approved By RR OPTICAL MODULE";
        public const string cCreatedAndApprovedByRROPT = "Created And Approved By RR OPTICAL MODULE";

        /// <summary>
        /// cDescriptioncannotbeblank holds the same text as cDescCanNotBeBlank, and
        /// cDepartmentcannotbeblank the same as cSelectDepartment, so either name gives identical
        /// output.
        /// </summary>
        public const string cDescriptioncannotbeblank = "Description can not be blank or contain only spaces";
        public const string cExtDescriptioncannotbeblank = "Extended Description can not be blank or contain only spaces";
        public const string cDepartmentcannotbeblank = "Please select department";
        public const string cCategorycannotbeblank = "Please select category";
        public const string cSubDescription1cannotbeblank = "Sub Description 1 can not be blank or contain only spaces";
        public const string cSubDescription2cannotbeblank = "Sub Description 2 can not be blank or contain only spaces";
        public const string cSubDescription3cannotbeblank = "Sub Description 3 can not be blank or contain only spaces";
        public const string cBinLocationcannotbeblank = "Bin Location can not be blank or contain only spaces";

        public const string cWeightcannotbeblank = "Please enter weight";

        public const string cUnidoseReasnCodeDesc = "The reasoncode will be used to keep track of inventory adjustment done while unidose item quantity are built using the Unidose Wizard.";
        public const string cMsgFillReasonCode = "Please Create the Reason Codes for Inventory Manual Adjustment in MRMS";

        /// <summary>
        /// Short captions for stock and sales figures; the This and Last pairs cover week, month
        /// and year.
        /// </summary>
        public const string cAvailable = "Available";
        public const string cOnOrder = "On order";
        public const string cRestockLevel = "Restock level";
        public const string cReorderPoint = "Reorder point";
        public const string cMinimumOrder = "Minimum order";
        public const string cMPQ = "MPQ";
        public const string cSuggestedQty = "Suggested qty";
        public const string cCommitte = "Committed";
        public const string cCost = "Cost";
        public const string cLastCost = "Last cost";
        public const string cPrice = "Price";
        public const string cSupplier = "Supplier";
        public const string cThisWeek = "This week";
        public const string cLastWeek = "Last week";
        public const string cThisMonth = "This month";
        public const string cLastMonth = "Last month";
        public const string cThisYear = "This year";
        public const string cLastYear = "Last year";
        public const string cQuantity = "Quantity";
        public const string cSales = "Sales";
        public const string cProfit = "Profit";

        public const string cPONumber = "PO number";
        public const string cDatePlaced = "Date placed";
        public const string cQtyOrdered = "Qty ordered";
        public const string cQtyRecvd = "Qty received";

        public const string cDeleteCategory = "Delete Category ?";
        public const string cCodeDescmustunique = "Code And Description must be unique";
        public const string cCodeCanNotBeBlank = "Code can not be blank";
        public const string cDescCanNotBeBlank = "Description can not be blank or contain only spaces";
        public const string cCodemustunique = "Code must be unique";
        public const string cTitlemustunique = "Title must be unique";
        public const string cSelectDepartment = "Please select department";
        public const string cItemllokupcodecannotbeblank = "ItemlookupCode can not be blank or contain only spaces";
        public const string cItemLookupCodeMustbeUnique = "ItemLookupCode must be unique.";
        public const string crestockLevelMustbeGreater = "Restock level must be greater than or equal to reorder point.";
        public const string cSupplierisAlreadyListed = "That supplier is already listed for this item.";
        public const string cDuplicateAlias = "You entered an alias that is already being used as an Item Lookup Code or Alias for another item.";
        public const string cBlankAlias = "Alias cannot be blank, or contain only spaces!";
        public const string cBlankTitle = "Title cannot be blank, or contain only spaces!";
        public const string cTagQuantity = "Tag along quantity must be greater than zero.";
        public const string cParentQuantity = "Parent quantity must be greater than zero.";
        public const string cCircularRelation = "That relationship will create a Circular Reference, and is not allowed.";
        public const string cCanNotPointToItself = "Tag along item can not point to itself.";
        /// <summary>
        /// cSerialNumber ends in a space and cCanNotBlank starts in lowercase, so "Serial number "
        /// + "1 " + cCanNotBlank reads as one message. cCode starts with a space so it can follow
        /// another word directly.
        /// </summary>
        public const string cSerialNumber = "Serial number ";
        public const string cCanNotBlank = "can not be blank, or contain only spaces!";
        public const string cSerialCount = "you must specify a count of serial number to generate!";
        public const string cCanNotPointToItselfParent = "parent item can not point to itself.";
        public const string cCode = " code";
        public const string cSelect = "Select";
        public const string cMaskfields = "Mask fields";
        public const string cValue = "Value";
        /// <summary>
        /// Names of mask parts; the three constant parts are told apart only by their 01 to 03
        /// suffixes.
        /// </summary>
        public const string cConstant1 = "Constant-01";
        public const string cConstant2 = "Constant-02";
        public const string cConstant3 = "Constant-03";
        public const string cSequenceNumber = "Sequence number";
        public const string cCategorycode = "Category code";
        public const string cStoreId = "Store Id";
        public const string cCustomeraccountnumber = "Customer account number";
        /// <summary>
        /// The bracketed pattern gives two digits each for day, month and year. cTimeMask likewise
        /// gives two digits each for hours, minutes and seconds.
        /// </summary>
        public const string cDateMask = "Date [DDMMYY]";
        public const string cDepartmentcode = "Department code";
        public const string cItemlookupcode = "Itemlookupcode";
        public const string cTimeMask = "Time [HHMMSS]";
        /// <summary>
        /// Describes the sample behind a mask preview, including its price of 100.00.
        /// </summary>
        public const string cMaskCodeExample = "In example of mask first item & first customer in database is considered , price considered is 100.00";
        public const string cMaskCodeTitle = "Mask example";
        /// <summary>
        /// Single quotes need no escaping inside a C# string literal, so 'To' and 'From' appear
        /// exactly as written.
        /// </summary>
        public const string cTovaluecannotbelessthenFromvalue = "'To' value can not be less then 'From' value for price range";

        /// <summary>
        /// These names drop the c prefix, but they are members of the same class and are read the
        /// same way, as Repository.Name.
        /// </summary>
        public const string RegValue = "Could not read registry value";
        public const string TransNotInProgress = "Transaction not in progress";
        public const string TaskSucess = "Task Completed Successfully";
        public const string Unregistered = "Unregistered";
        public const string SetCongigurationMsg = "Please set the mask configuration through configuration form.";
        public const string NoLotItemAvailableMsg = "No lot items available";
        public const string SelectSrNoItemMsg = "Please select the Serial items first.";
        public const string UpdatePOCostMsg = "Do you want to update Po cost ?";
        public const string UniqueMsg = "Combination of Supplier, Currency, UOM, Min. Qty and Starting Date has to be unique.";
        public const string ExitMsg = "Exit?";
        public const string AppRestartMsg = "Application has to be restarted.";
        /// <summary>
        /// Each of these six option labels has a longer explanation further down in the same order:
        /// find window, expiry change, expiry warning, stop sale, scan screen and label preview
        /// match cMsgFindItem through cMsgDispLabelPreview.
        /// </summary>
        public const string AlwaysDisplayFindWindowForCustomers = "Always display find window for Items";
        public const string AllowExpiryDatestoChange = "Allow expiry dates to be changed";
        public const string DisplayWarningWhenExpiryDateCrossed = "Display warning when item expired";
        public const string StopSaleWhenExpiryCrossed = "Stop sale when item expired";
        public const string DisplayScanScreenforEachTrans = "Automatically display lot scan screen for each transaction";
        public const string DisplayLabelPreviewBfPrint = "Display preview of labels before printing";
        public const string cMsgFindItem = "When this option is checked, Find Window is displayed instead of standard list. This settings is useful for databases with very large number of items.";
        public const string cMsgAllowExpChanged = "When this option is checked, Change Expiry Date wizard will be activated. This wizard will help to change the expiry date of selected lot items within selected range.";
        public const string cMsgWarnExpItem = "When this option is checked, the user will be warned after selection of expired lot item at POS.";
        public const string cMsgStopExpItemSale = "When this option is checked, the sale of current transaction will be stopped after entering expired lot item at POS.";
        public const string cMsgDispyScanScreen = "When this option is checked, Scan Lot Item screen will be displayed for each transaction.";
        public const string cMsgDispLabelPreview = "When this option is checked, Preview of labels will be displayed before printing.";
        public const string cExample = "Example";
        public const string cOptions = "Options";
        public const string cMaskLotNumber = "Mask Lot Number";
        public const string cUseSeparator = "Use Separator";
        public const string cMaskFields = "Mask Fileds";
        public const string cMaskLength = "Mask Length";
        /// <summary>
        /// Three ways of putting a price into a mask. For 100.00 they are the whole value, the part
        /// left of the decimal (100) and the part right of it (00).
        /// </summary>
        public const string cMaskPrice = "Total Price of the lot item";
        public const string cMaskPriceL = "Total Price to the left of decimal";
        public const string cMaskPriceR = "Total Price to the right of decimal";
        /// <summary>
        /// States that a mask must contain both the lookup code and the lot number; the string
        /// itself checks nothing.
        /// </summary>
        public const string cMaskNeededField = "Lookup Code and Lot Number must be entered in the mask";
        public const string cLabelsPerPrint = "Number of barcodes per print";
        public const string cItemLookup = "Lookup Code";
        public const string cItemLotNo = "Lot Number";
        public const string cVariable = "Variables";
        public const string cSProgram = "Program";
        /// <summary>
        /// Registry subkey path. Each doubled backslash is a C# escape, so the runtime value has
        /// single backslashes between key levels.
        /// </summary>
        public const string cSNRegKey = "SOFTWARE\\EvviBex\\RR RMS Utilities - Store";
        /// <summary>
        /// A bare name with no backslash, unlike the path in cSNRegKey.
        /// </summary>
        public const string RegKey_ApplicationPath = "ApplicationPath";
        /// <summary>
        /// cCommitWizard and cDeleteFilter begin with a space, which appears at the start of the
        /// shown text.
        /// </summary>
        public const string cCommitWizard = " Do you want to commit this changes?";
        public const string cCommitucessfully = "Commit changes successfully!";
        public const string cDeleteFilter = " Do you want to delete selected filter?";
    }
}
