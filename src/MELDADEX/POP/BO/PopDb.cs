/*
 * Collects the T-SQL statements that install the program's tables, its index and its views into an
 * AppDb, under the application name and APP_VERSION. InstallScripts yields the statements lazily
 * in a fixed order, and Create appends WorksheetScripts and numbers every statement. Each
 * statement first checks for its object through OBJECT_ID, sys.indexes or sys.columns. Running the
 * whole list on a database that already holds some or all of the objects therefore creates only
 * what is missing and leaves existing objects as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The program's own tables: the install scripts (T-SQL) that create them where they are
    /// missing. Each script can run again on an installed database.
    /// </summary>
    public static partial class PopDb
    {
        /// <summary>The program's database objects with their install scripts.</summary>
        public static AppDb Create()
        {
            // The AppDb carries the application name constant and the table version that the
            // statements belong to.
            AppDb db = new AppDb(BusinessRule.Const.REG_APP_NAME, APP_VERSION);
            // n is incremented before it is used, so the names run "POP install 1", "POP install
            // 2" and so on. The count continues through WorksheetScripts without restarting, so
            // every statement name is unique and shows its run position.
            int n = 0;
            foreach (string script in InstallScripts.Concat(WorksheetScripts))
                db.AddInstall("POP install " + (++n), script);
            return db;
        }

        /// <summary>Version of the program's tables.</summary>
        public const int APP_VERSION = 1022;

        /// <summary>
        /// Wraps a column list into a CREATE TABLE that runs only when no object of that name
        /// exists. For example Table("X", "[A] int") gives "IF OBJECT_ID('X') IS NULL CREATE TABLE
        /// [dbo].[X] ([A] int)". An existing table is never altered, so a new column for an
        /// existing table needs its own ALTER statement, as NewPrice below shows.
        /// </summary>
        private static string Table(string name, string columns)
        {
            return "IF OBJECT_ID('" + name + "') IS NULL CREATE TABLE [dbo].[" + name + "] (" + columns + ")";
        }

        /// <summary>
        /// An identity key that starts at 1 and steps by 1. The trailing ", " lets the table's
        /// other columns be appended directly. A table that takes its key from elsewhere leaves
        /// this part out.
        /// </summary>
        private const string ID = "[ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, ";

        /// <summary>The install scripts, in the order they run.</summary>
        public static IEnumerable<string> InstallScripts
        {
            get
            {
                // The list runs top to bottom, and statements that refer to other objects, such as
                // the index, the ALTER and the views, come after the tables they need. AppName
                // defaults to an empty string and DbVersion to 0.
                yield return Table("RR_Application", ID + "[AppName] [nvarchar](50) NOT NULL DEFAULT (''), [DbVersion] [int] NOT NULL DEFAULT ((0))");
                // Name/value pairs. Name is required with no default, and Value may be NULL, up to
                // 255 characters.
                yield return Table("POP_Config", ID + "[Name] [nvarchar](50) NOT NULL, [Value] [nvarchar](255) NULL");
                // A mask row holds a type, the mask text, a separator, three constants of up to 10
                // characters and a bigint StartNo that defaults to 1. Every text column defaults
                // to an empty string, so an insert needs only Type.
                yield return Table("POP_Mask", ID + "[Type] [int] NOT NULL, [MaskS] [nvarchar](20) NOT NULL DEFAULT (''), [Seperator] [nvarchar](5) NOT NULL DEFAULT (''), " +
                    "[Constant1] [nvarchar](10) NOT NULL DEFAULT (''), [Constant2] [nvarchar](10) NOT NULL DEFAULT (''), [Constant3] [nvarchar](10) NOT NULL DEFAULT (''), [StartNo] [bigint] NOT NULL DEFAULT ((1))");
                // RmsID defaults to 0, and DateUpdated stays NULL until it is set.
                yield return Table("POP_OrderUpdateHistory", ID + "[RmsID] [int] NOT NULL DEFAULT ((0)), [DateUpdated] [datetime] NULL");
                // Three int columns, each defaulting to 0, so a row inserted with no values holds
                // zeros.
                yield return Table("POP_FranMapping", ID + "[MappingType] [int] NOT NULL DEFAULT ((0)), [LocalID] [int] NOT NULL DEFAULT ((0)), [FranID] [int] NOT NULL DEFAULT ((0))");
                // Code is required and has no default, so every insert must supply it. Inactive is
                // a bit flag that defaults to 0.
                yield return Table("POA_Purchaser", ID + "[Code] [nvarchar](17) NOT NULL, [Name] [nvarchar](50) NOT NULL DEFAULT (''), [EmailAddress] [nvarchar](100) NOT NULL DEFAULT (''), " +
                    "[Telephone] [nvarchar](30) NOT NULL DEFAULT (''), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // Pay terms follow the same code, name and inactive pattern as purchasers.
                yield return Table("POA_PayTerm", ID + "[Code] [nvarchar](17) NOT NULL, [Name] [nvarchar](50) NOT NULL DEFAULT (''), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // Ship-via rows follow the same code, name and inactive pattern.
                yield return Table("POA_ShipVia", ID + "[Code] [nvarchar](17) NOT NULL, [Name] [nvarchar](50) NOT NULL DEFAULT (''), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // Units of measure keep their text in Description rather than Name. boInvoice
                // joins this table on UOMID to show UOMCode.
                yield return Table("POA_UOM", ID + "[Code] [nvarchar](17) NOT NULL, [Description] [nvarchar](50) NOT NULL DEFAULT (''), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // Charges also carry an ItemTaxID. boInvoice.SetChargeID reads Code and
                // Description and looks up the tax code through ItemTaxID.
                yield return Table("POA_Charge", ID + "[Code] [nvarchar](17) NOT NULL, [Description] [nvarchar](50) NOT NULL DEFAULT (''), [ExtendedDescription] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[ItemTaxID] [int] NOT NULL DEFAULT ((0)), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // No identity here, so the key must be supplied by the code that inserts the row.
                // MinOrderValue is money, and the flags default to 0.
                yield return Table("POA_Supplier", "[ID] [int] NOT NULL PRIMARY KEY, [MinOrderValue] [money] NOT NULL DEFAULT ((0)), [Inactive] [bit] NOT NULL DEFAULT ((0)), [TaxExempt] [bit] NOT NULL DEFAULT ((0))");
                // StartDate and EndDate may be NULL. MinQuantity and Discount are float and
                // default to 0.
                yield return Table("POA_SupplierDiscount", ID + "[SupplierID] [int] NOT NULL DEFAULT ((0)), [PromoType] [int] NOT NULL DEFAULT ((0)), [EntryType] [int] NOT NULL DEFAULT ((0)), " +
                    "[EntryID] [int] NOT NULL DEFAULT ((0)), [UOMID] [int] NOT NULL DEFAULT ((0)), [StartDate] [datetime] NULL, [EndDate] [datetime] NULL, " +
                    "[MinQuantity] [float] NOT NULL DEFAULT ((0)), [Discount] [float] NOT NULL DEFAULT ((0))");
                // AccountType is a smallint that defaults to 0. AccountNo and Description default
                // to empty strings.
                yield return Table("POE_Accounting", ID + "[AccountType] [smallint] NOT NULL DEFAULT ((0)), [AccountNo] [nvarchar](30) NOT NULL DEFAULT (''), [Description] [nvarchar](50) NOT NULL DEFAULT ('')");
                // Order header. ExchangeRate defaults to 1 rather than 0, all the date columns and
                // SyncGuid may be NULL, and every other column has a default, so a minimal insert
                // needs no values. InvStatus is the column that boInvoice.Post sets after booking
                // invoiced quantities.
                yield return Table("POD_Order", ID + "[Number] [nvarchar](20) NOT NULL DEFAULT (''), [DocType] [int] NOT NULL DEFAULT ((0)), [DocSource] [int] NOT NULL DEFAULT ((0)), " +
                    "[DocOption] [int] NOT NULL DEFAULT ((0)), [Status] [int] NOT NULL DEFAULT ((0)), [DelStatus] [int] NOT NULL DEFAULT ((0)), [InvStatus] [int] NOT NULL DEFAULT ((0)), " +
                    "[SupplierID] [int] NOT NULL DEFAULT ((0)), [PurchaserID] [int] NOT NULL DEFAULT ((0)), [PayTermID] [int] NOT NULL DEFAULT ((0)), [ShipViaID] [int] NOT NULL DEFAULT ((0)), " +
                    "[LocationType] [int] NOT NULL DEFAULT ((0)), [LocationID] [int] NOT NULL DEFAULT ((0)), [LocationCode] [nvarchar](25) NOT NULL DEFAULT (''), [ShipToID] [int] NOT NULL DEFAULT ((0)), " +
                    "[CustomerID] [int] NOT NULL DEFAULT ((0)), [StoreID] [int] NOT NULL DEFAULT ((0)), [OtherStoreID] [int] NOT NULL DEFAULT ((0)), [RmsID] [int] NOT NULL DEFAULT ((0)), " +
                    "[CurrencyID] [int] NOT NULL DEFAULT ((0)), [ExchangeRate] [float] NOT NULL DEFAULT ((1)), [SupplierDocNo] [nvarchar](30) NOT NULL DEFAULT (''), " +
                    "[Reference] [nvarchar](50) NOT NULL DEFAULT (''), [Requisitioner] [nvarchar](50) NOT NULL DEFAULT (''), [AddrTo] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[ShipTo] [nvarchar](255) NOT NULL DEFAULT (''), [FOBPoint] [nvarchar](30) NOT NULL DEFAULT (''), [Freight] [nvarchar](30) NOT NULL DEFAULT (''), " +
                    "[Comment] [nvarchar](255) NOT NULL DEFAULT (''), [PostingComment] [nvarchar](255) NOT NULL DEFAULT (''), [SupplierDelNo] [nvarchar](30) NOT NULL DEFAULT (''), " +
                    "[SupplierDelDate] [datetime] NULL, [InvDiscMode] [int] NOT NULL DEFAULT ((0)), [InvDiscValue] [float] NOT NULL DEFAULT ((0)), [TotalAmount] [money] NOT NULL DEFAULT ((0)), " +
                    "[TotalTax] [money] NOT NULL DEFAULT ((0)), [DatePlaced] [datetime] NULL, [OrderDate] [datetime] NULL, [RequiredDate] [datetime] NULL, [DateCreated] [datetime] NULL, " +
                    "[ViewLocalCurrency] [bit] NOT NULL DEFAULT ((0)), [MatrixLayout] [bit] NOT NULL DEFAULT ((0)), [CostDistribution] [int] NOT NULL DEFAULT ((0)), " +
                    "[SyncGuid] [uniqueidentifier] NULL");
                // The index comes after the table it indexes. The check looks only at the index
                // name in sys.indexes, so any index called IX_POD_Order_Number on any table stops
                // the creation.
                yield return "IF NOT EXISTS (SELECT * FROM sys.indexes WHERE name = 'IX_POD_Order_Number') CREATE INDEX [IX_POD_Order_Number] ON [dbo].[POD_Order] ([Number])";
                // OrderID is required with no default. QtyInvoiced is raised by boInvoice.Post,
                // and the statement already includes NewPrice for databases created from scratch.
                yield return Table("POD_OrderEntry", ID + "[OrderID] [int] NOT NULL, [LineNumber] [int] NOT NULL DEFAULT ((0)), [EntryType] [int] NOT NULL DEFAULT ((0)), " +
                    "[EntryID] [int] NOT NULL DEFAULT ((0)), [MatrixID] [int] NOT NULL DEFAULT ((0)), [Description] [nvarchar](255) NOT NULL DEFAULT (''), [Comment] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[OrderNumber] [nvarchar](25) NOT NULL DEFAULT (''), [UOMID] [int] NOT NULL DEFAULT ((0)), [Quantity] [float] NOT NULL DEFAULT ((0)), [QtyReceived] [float] NOT NULL DEFAULT ((0)), " +
                    "[QtyToReceive] [float] NOT NULL DEFAULT ((0)), [QtyInvoiced] [float] NOT NULL DEFAULT ((0)), [UnitCost] [money] NOT NULL DEFAULT ((0)), " +
                    "[LineDiscRate] [float] NOT NULL DEFAULT ((0)), [ExtendedCost] [money] NOT NULL DEFAULT ((0)), [ItemTaxID] [int] NOT NULL DEFAULT ((0)), [TaxRate] [float] NOT NULL DEFAULT ((0)), " +
                    "[BIDPrice] [bit] NOT NULL DEFAULT ((0)), [RmsID] [int] NOT NULL DEFAULT ((0)), [InventoryOfflineID] [int] NOT NULL DEFAULT ((0)), [LandedCost] [money] NOT NULL DEFAULT ((0)), " +
                    "[NewPrice] [float] NOT NULL DEFAULT ((0)), [SyncGuid] [uniqueidentifier] NULL");
                // Table() leaves an existing POD_OrderEntry alone, so this ALTER adds NewPrice
                // where the table exists without it. It must run after the CREATE above, and the
                // sys.columns check keeps a second run from failing.
                yield return "IF NOT EXISTS (SELECT * FROM sys.columns WHERE object_id = OBJECT_ID('POD_OrderEntry') AND name = 'NewPrice') " +
                    "ALTER TABLE [dbo].[POD_OrderEntry] ADD [NewPrice] [float] NOT NULL DEFAULT ((0))";
                // OrderID is required. Status is what aoInvoice filters on for open receipts and
                // what boInvoice.Post sets when a receipt is fully invoiced.
                yield return Table("POD_Receipt", ID + "[OrderID] [int] NOT NULL, [Number] [nvarchar](20) NOT NULL DEFAULT (''), [DocType] [int] NOT NULL DEFAULT ((0)), [Status] [int] NOT NULL DEFAULT ((0)), " +
                    "[SupplierID] [int] NOT NULL DEFAULT ((0)), [PurchaserID] [int] NOT NULL DEFAULT ((0)), [ShipViaID] [int] NOT NULL DEFAULT ((0)), [LocationType] [int] NOT NULL DEFAULT ((0)), " +
                    "[LocationID] [int] NOT NULL DEFAULT ((0)), [LocationCode] [nvarchar](25) NOT NULL DEFAULT (''), [CurrencyID] [int] NOT NULL DEFAULT ((0)), [ExchangeRate] [float] NOT NULL DEFAULT ((1)), " +
                    "[SupplierDelNo] [nvarchar](30) NOT NULL DEFAULT (''), [SupplierDelDate] [datetime] NULL, [Reference] [nvarchar](50) NOT NULL DEFAULT (''), [Requisitioner] [nvarchar](50) NOT NULL DEFAULT (''), " +
                    "[AddrTo] [nvarchar](255) NOT NULL DEFAULT (''), [ShipTo] [nvarchar](255) NOT NULL DEFAULT (''), [FOBPoint] [nvarchar](30) NOT NULL DEFAULT (''), [Freight] [nvarchar](30) NOT NULL DEFAULT (''), " +
                    "[PostingComment] [nvarchar](255) NOT NULL DEFAULT (''), [OrderDate] [datetime] NULL, [DatePosted] [datetime] NULL, [TotalAmount] [money] NOT NULL DEFAULT ((0)), " +
                    "[TotalTax] [money] NOT NULL DEFAULT ((0)), [StoreID] [int] NOT NULL DEFAULT ((0))");
                // ReceiptID, OrderID and OrderEntryID are required. Quantity minus QtyInvoiced is
                // the open quantity that boInvoice.Load, boInvoice.Post and aoInvoice.LoadReceipt
                // all compute.
                yield return Table("POD_ReceiptEntry", ID + "[ReceiptID] [int] NOT NULL, [OrderID] [int] NOT NULL, [OrderEntryID] [int] NOT NULL, [LineNumber] [int] NOT NULL DEFAULT ((0)), " +
                    "[EntryType] [int] NOT NULL DEFAULT ((0)), [EntryID] [int] NOT NULL DEFAULT ((0)), [Description] [nvarchar](255) NOT NULL DEFAULT (''), [Comment] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[UOMID] [int] NOT NULL DEFAULT ((0)), [Quantity] [float] NOT NULL DEFAULT ((0)), [QtyInvoiced] [float] NOT NULL DEFAULT ((0)), [UnitCost] [money] NOT NULL DEFAULT ((0)), " +
                    "[LineDiscRate] [float] NOT NULL DEFAULT ((0)), [BIDPrice] [bit] NOT NULL DEFAULT ((0)), [Correction] [bit] NOT NULL DEFAULT ((0)), [ItemTaxID] [int] NOT NULL DEFAULT ((0)), " +
                    "[TaxRate] [float] NOT NULL DEFAULT ((0))");
                // The columns match boInvoice.HeaderColumns plus SyncGuid, which boInvoice fills
                // only on insert. ExchangeRate defaults to 1, and the date columns may be NULL.
                yield return Table("POD_Invoice", ID + "[Number] [nvarchar](20) NOT NULL DEFAULT (''), [DocType] [int] NOT NULL DEFAULT ((0)), [Status] [int] NOT NULL DEFAULT ((0)), " +
                    "[SupplierID] [int] NOT NULL DEFAULT ((0)), [PurchaserID] [int] NOT NULL DEFAULT ((0)), [PayTermID] [int] NOT NULL DEFAULT ((0)), [CurrencyID] [int] NOT NULL DEFAULT ((0)), " +
                    "[ExchangeRate] [float] NOT NULL DEFAULT ((1)), [SupplierInvNo] [nvarchar](30) NOT NULL DEFAULT (''), [SupplierInvDate] [datetime] NULL, [SupplierInvAmt] [money] NOT NULL DEFAULT ((0)), " +
                    "[Reference] [nvarchar](50) NOT NULL DEFAULT (''), [AddrTo] [nvarchar](255) NOT NULL DEFAULT (''), [ShipTo] [nvarchar](255) NOT NULL DEFAULT (''), [Comment] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[InvDiscMode] [int] NOT NULL DEFAULT ((0)), [InvDiscValue] [float] NOT NULL DEFAULT ((0)), [TotalAmount] [money] NOT NULL DEFAULT ((0)), [TotalTax] [money] NOT NULL DEFAULT ((0)), " +
                    "[DatePosted] [datetime] NULL, [DateCreated] [datetime] NULL, [SyncGuid] [uniqueidentifier] NULL");
                // The columns match boInvoice.EntryColumns. Item lines and charge lines both live
                // here, told apart only by EntryType, and ExtendedCost is not stored.
                yield return Table("POD_InvoiceEntry", ID + "[InvoiceID] [int] NOT NULL, [LineNumber] [int] NOT NULL DEFAULT ((0)), [EntryType] [int] NOT NULL DEFAULT ((0)), " +
                    "[EntryID] [int] NOT NULL DEFAULT ((0)), [OrderID] [int] NOT NULL DEFAULT ((0)), [ReceiptID] [int] NOT NULL DEFAULT ((0)), [ReceiptEntryID] [int] NOT NULL DEFAULT ((0)), " +
                    "[OrderNumber] [nvarchar](20) NOT NULL DEFAULT (''), [Description] [nvarchar](255) NOT NULL DEFAULT (''), [Comment] [nvarchar](255) NOT NULL DEFAULT (''), " +
                    "[UOMID] [int] NOT NULL DEFAULT ((0)), [Quantity] [float] NOT NULL DEFAULT ((0)), [UnitCost] [money] NOT NULL DEFAULT ((0)), [UnitCostRMS] [money] NOT NULL DEFAULT ((0)), " +
                    "[UnitCostRMSRec] [money] NOT NULL DEFAULT ((0)), [LineDiscRate] [float] NOT NULL DEFAULT ((0)), [BIDPrice] [bit] NOT NULL DEFAULT ((0)), [ItemTaxID] [int] NOT NULL DEFAULT ((0)), " +
                    "[TaxRate] [float] NOT NULL DEFAULT ((0))");
                // Three serial number columns of 40 characters each. The ID columns default to 0
                // rather than being required.
                yield return Table("POD_SerialNumber", ID + "[OrderID] [int] NOT NULL DEFAULT ((0)), [OrderEntryID] [int] NOT NULL DEFAULT ((0)), [ItemID] [int] NOT NULL DEFAULT ((0)), " +
                    "[SerialID] [int] NOT NULL DEFAULT ((0)), [ReceiptID] [int] NOT NULL DEFAULT ((0)), [SerialNumber] [nvarchar](40) NOT NULL DEFAULT (''), " +
                    "[SerialNumber2] [nvarchar](40) NOT NULL DEFAULT (''), [SerialNumber3] [nvarchar](40) NOT NULL DEFAULT ('')");
                // Lot numbers take up to 200 characters, and ExpiryDate may be NULL.
                yield return Table("POD_LotNumber", ID + "[OrderEntryID] [int] NOT NULL DEFAULT ((0)), [ItemID] [int] NOT NULL DEFAULT ((0)), [LotNumber] [nvarchar](200) NOT NULL DEFAULT (''), " +
                    "[ExpiryDate] [datetime] NULL, [Quantity] [float] NOT NULL DEFAULT ((0))");
                // Serial numbers per item, with an optional creation date.
                yield return Table("POP_SerialDownLoad", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [SerialNumber] [nvarchar](40) NOT NULL DEFAULT (''), [DateCreated] [datetime] NULL");
                // Lot numbers per item, using the same 200-character width as POD_LotNumber.
                yield return Table("POP_LotDownLoad", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [LotNumber] [nvarchar](200) NOT NULL DEFAULT (''), [DateCreated] [datetime] NULL");
                // Another table in the code, name and inactive pattern.
                yield return Table("POH_ReqBatch", ID + "[Code] [nvarchar](17) NOT NULL DEFAULT (''), [Name] [nvarchar](50) NOT NULL DEFAULT (''), [Inactive] [bit] NOT NULL DEFAULT ((0))");
                // Movement rows carry the serial columns at the same 40-character width as
                // POD_SerialNumber. Date may be NULL, and every other column has a default.
                yield return Table("POH_ItemMovement", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [Type] [int] NOT NULL DEFAULT ((0)), [Date] [datetime] NULL, [TransactionNumber] [int] NOT NULL DEFAULT ((0)), " +
                    "[PONumber] [nvarchar](20) NOT NULL DEFAULT (''), [Quantity] [float] NOT NULL DEFAULT ((0)), [SerialNumber] [nvarchar](40) NOT NULL DEFAULT (''), " +
                    "[SerialNumber2] [nvarchar](40) NOT NULL DEFAULT (''), [SerialNumber3] [nvarchar](40) NOT NULL DEFAULT (''), [CashierName] [nvarchar](50) NOT NULL DEFAULT (''), " +
                    "[ReasonCode] [nvarchar](17) NOT NULL DEFAULT ('')");
                // One serial number per item and transaction entry. All columns default, so no
                // value is required.
                yield return Table("RR_SerialEntry", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [TransactionEntryID] [int] NOT NULL DEFAULT ((0)), [SerialNumber] [nvarchar](40) NOT NULL DEFAULT ('')");
                // Lot entries per item, with an optional expiry date.
                yield return Table("RR1038_LotEntry", ID + "[ItemID] [int] NOT NULL DEFAULT ((0)), [LotNumber] [nvarchar](200) NOT NULL DEFAULT (''), [ExpiryDate] [datetime] NULL");
                // Quantity is float and ReferenceNumber is int, both defaulting to 0.
                yield return Table("RR1038_LotHistory", ID + "[LotEntryID] [int] NOT NULL DEFAULT ((0)), [Quantity] [float] NOT NULL DEFAULT ((0)), [ReferenceNumber] [int] NOT NULL DEFAULT ((0))");
                // Limit definitions. The type, period and holder columns are ints defaulting to 0,
                // and LimitValue is money.
                yield return Table("RR1042_PurchaseLimit", ID + "[LimitCode] [nvarchar](17) NOT NULL DEFAULT (''), [LimitDescription] [nvarchar](50) NOT NULL DEFAULT (''), " +
                    "[LimitType] [int] NOT NULL DEFAULT ((0)), [LimitBaseType] [int] NOT NULL DEFAULT ((0)), [LimitHolderType] [int] NOT NULL DEFAULT ((0)), [LimitPeriod] [int] NOT NULL DEFAULT ((0)), " +
                    "[LimitValue] [money] NOT NULL DEFAULT ((0)), [Deleted] [bit] NOT NULL DEFAULT ((0))");
                // Privileges has a non-empty default string instead of an empty one. The
                // over/short columns default to 0.
                yield return Table("MELDADEX_ApplicationRole", ID + "[Code] [nvarchar](17) NOT NULL DEFAULT (''), [Name] [nvarchar](50) NOT NULL DEFAULT (''), [PrivilegesType] [int] NOT NULL DEFAULT ((0)), " +
                    "[Privileges] [nvarchar](255) NOT NULL DEFAULT ('00'), [OverShortLimitType] [int] NOT NULL DEFAULT ((0)), [MaxOverShortAmount] [money] NOT NULL DEFAULT ((0)), " +
                    "[MaxOverShortPercent] [float] NOT NULL DEFAULT ((0))");
                // BatchNumber is required with no default. The store, user and date columns are
                // optional.
                yield return Table("POP_PostedBatch", ID + "[BatchNumber] [int] NOT NULL, [StoreID] [int] NOT NULL DEFAULT ((0)), [UserID] [int] NOT NULL DEFAULT ((0)), [DatePosted] [datetime] NULL");
                // Layout and Panel share one shape. Data is ntext and may be NULL, and Version
                // defaults to 0.
                yield return Table("MELDADEX_Layout", ID + "[Name] [nvarchar](50) NOT NULL DEFAULT (''), [Description] [nvarchar](255) NOT NULL DEFAULT (''), [Data] [ntext] NULL, [Version] [int] NOT NULL DEFAULT ((0))");
                // Panel rows have the same shape as layout rows.
                yield return Table("MELDADEX_Panel", ID + "[Name] [nvarchar](50) NOT NULL DEFAULT (''), [Description] [nvarchar](255) NOT NULL DEFAULT (''), [Data] [ntext] NULL, [Version] [int] NOT NULL DEFAULT ((0))");
                // CREATE VIEW must begin its own batch, so it runs through EXEC instead of
                // directly after IF. The view text sits inside a quoted literal, so any quote
                // added to it must be doubled. The inner joins leave out receipt lines whose
                // receipt or order row is missing, and an existing view is kept even if its
                // definition differs.
                yield return "IF OBJECT_ID('POD_ReceiptEntryVw') IS NULL EXEC('CREATE VIEW POD_ReceiptEntryVw AS SELECT E.ID, E.ReceiptID, R.Number, R.OrderDate, R.DatePosted, R.SupplierDelNo, " +
                    "R.SupplierDelDate, R.LocationType, R.LocationID, R.Reference, R.CurrencyID, R.DocType, R.Status, E.OrderID, E.OrderEntryID, E.EntryType, E.EntryID, O.Number AS OrderNumber, " +
                    "E.Description, E.UOMID, E.Quantity, E.QtyInvoiced, E.UnitCost, E.LineDiscRate, E.BIDPrice, E.Correction, E.Comment FROM POD_ReceiptEntry E " +
                    "INNER JOIN POD_Receipt R ON R.ID = E.ReceiptID INNER JOIN POD_Order O ON O.ID = E.OrderID')";
                // The same EXEC form applies here. Invoice lines whose invoice row is missing drop
                // out of the join.
                yield return "IF OBJECT_ID('POD_InvoiceEntryVw') IS NULL EXEC('CREATE VIEW POD_InvoiceEntryVw AS SELECT E.ID, E.InvoiceID, I.Number, I.DocType, I.Status, I.DatePosted, I.SupplierInvNo, " +
                    "I.SupplierInvDate, I.Reference, I.CurrencyID, E.EntryType, E.EntryID, E.OrderNumber, E.Description, E.UOMID, E.Quantity, E.UnitCost, E.LineDiscRate, E.Comment " +
                    "FROM POD_InvoiceEntry E INNER JOIN POD_Invoice I ON I.ID = E.InvoiceID')";
            }
        }
    }
}
