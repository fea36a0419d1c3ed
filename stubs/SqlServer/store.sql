-- Stand-in for the store database, written for this program: the host's tables and columns the program reads
-- and writes, typed as the host types them, with one store, its configuration row and one cashier
-- (number 1, password 1) to log on with, the store's manager: its privilege bits let it view costs (bit 0), manage
-- (bit 9), change prices (bit 10) and administer (bit 16). The database server stand-in runs this script on each
-- new database.
-- The program's own tables (POD_*, POP_*, POH_*, RR_* ...) are not here: the program creates them itself.

CREATE TABLE [Store] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreCode] nvarchar(20) NOT NULL DEFAULT (''),
    [Name] nvarchar(50) NOT NULL DEFAULT (''),
    [Address1] nvarchar(50) NOT NULL DEFAULT (''),
    [Address2] nvarchar(50) NOT NULL DEFAULT (''),
    [City] nvarchar(50) NOT NULL DEFAULT (''),
    [State] nvarchar(20) NOT NULL DEFAULT (''),
    [Zip] nvarchar(15) NOT NULL DEFAULT (''),
    [Country] nvarchar(20) NOT NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [Type] int NOT NULL DEFAULT ((0)),
    [ItemTaxID] int NOT NULL DEFAULT ((0)),
    [TaxSystem] smallint NOT NULL DEFAULT ((0)),
    [RecordItemComments] bit NOT NULL DEFAULT ((0)),
    [UseLandedCost] bit NOT NULL DEFAULT ((0)),
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [Configuration] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [StoreName] nvarchar(50) NOT NULL DEFAULT (''),
    [StoreAddress1] nvarchar(50) NOT NULL DEFAULT (''),
    [StoreAddress2] nvarchar(50) NOT NULL DEFAULT (''),
    [StoreCity] nvarchar(50) NOT NULL DEFAULT (''),
    [StoreState] nvarchar(20) NOT NULL DEFAULT (''),
    [StoreZip] nvarchar(15) NOT NULL DEFAULT (''),
    [StoreCountry] nvarchar(20) NOT NULL DEFAULT (''),
    [StorePhone] nvarchar(30) NOT NULL DEFAULT (''),
    [StoreFax] nvarchar(30) NOT NULL DEFAULT (''),
    [StoreEmail] nvarchar(255) NOT NULL DEFAULT (''),
    [StoreWebAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [TaxNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [NextPONumber] int NOT NULL DEFAULT ((1)),
    [NextTransferNumber] int NOT NULL DEFAULT ((1)),
    [NextItemLookupCode] int NOT NULL DEFAULT ((1)),
    [UseAutoItemLookupCode] bit NOT NULL DEFAULT ((0)),
    [LocalCurrencyID] int NOT NULL DEFAULT ((1)),
    [DefaultItemTaxID] int NOT NULL DEFAULT ((0)),
    [TaxSystem] smallint NOT NULL DEFAULT ((0)),
    [UseLandedCost] bit NOT NULL DEFAULT ((0)),
    [LastUpdated] datetime NULL
)
GO
CREATE TABLE [Cashier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [Number] nvarchar(9) NOT NULL DEFAULT (''),
    [Name] nvarchar(50) NOT NULL DEFAULT (''),
    [Password] nvarchar(50) NOT NULL DEFAULT (''),
    [SecurityLevel] smallint NOT NULL DEFAULT ((0)),
    [Privileges] int NULL DEFAULT ((0)),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [FloorLimit] money NOT NULL DEFAULT ((0)),
    [ReturnLimit] money NOT NULL DEFAULT ((0)),
    [CashDrawerNumber] smallint NOT NULL DEFAULT ((0)),
    [MaxOverShortAmount] money NOT NULL DEFAULT ((0)),
    [MaxOverShortPercent] float NOT NULL DEFAULT ((0)),
    [OverShortLimitType] int NOT NULL DEFAULT ((0)),
    [Inactive] bit NOT NULL DEFAULT ((0)),
    [LastUpdated] datetime NULL,
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [Register] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] int NOT NULL DEFAULT ((0)),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [StoreID] int NOT NULL DEFAULT ((0)),
    [CurrentBatchNumber] int NOT NULL DEFAULT ((0)),
    [StoreLogo] nvarchar(255) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Batch] (
    [BatchNumber] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [RegisterID] int NOT NULL DEFAULT ((0)),
    [Status] int NOT NULL DEFAULT ((0)),
    [OpeningTime] datetime NULL,
    [ClosingTime] datetime NULL,
    [OpeningTotal] money NOT NULL DEFAULT ((0)),
    [ClosingTotal] money NOT NULL DEFAULT ((0)),
    [Sales] money NOT NULL DEFAULT ((0)),
    [Returns] money NOT NULL DEFAULT ((0)),
    [Tax] money NOT NULL DEFAULT ((0)),
    [Shipping] money NOT NULL DEFAULT ((0)),
    [PaidOut] money NOT NULL DEFAULT ((0)),
    [Dropped] money NOT NULL DEFAULT ((0)),
    [LayawayPaid] money NOT NULL DEFAULT ((0)),
    [LayawayClosed] money NOT NULL DEFAULT ((0)),
    [PaidOnAccount] money NOT NULL DEFAULT ((0)),
    [PaidToAccount] money NOT NULL DEFAULT ((0)),
    [CustomerDepositMade] money NOT NULL DEFAULT ((0)),
    [CustomerDepositRedeemed] money NOT NULL DEFAULT ((0)),
    [DebitSurcharge] money NOT NULL DEFAULT ((0)),
    [CashBackSurcharge] money NOT NULL DEFAULT ((0)),
    [Vouchers] money NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Department] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Name] nvarchar(30) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Category] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepartmentID] int NOT NULL DEFAULT ((0)),
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Name] nvarchar(30) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Tax] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [Percentage] float NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [ItemTax] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [TaxID01] int NOT NULL DEFAULT ((0)),
    [TaxID02] int NOT NULL DEFAULT ((0)),
    [TaxID03] int NOT NULL DEFAULT ((0)),
    [TaxID04] int NOT NULL DEFAULT ((0)),
    [TaxID05] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [ItemMessage] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(30) NOT NULL DEFAULT (''),
    [Message] nvarchar(255) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Currency] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(3) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [ExchangeRate] float NOT NULL DEFAULT ((1)),
    [LocaleID] int NOT NULL DEFAULT ((1033))
)
GO
CREATE TABLE [Supplier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [SupplierName] nvarchar(30) NOT NULL DEFAULT (''),
    [ContactName] nvarchar(30) NOT NULL DEFAULT (''),
    [Address1] nvarchar(30) NOT NULL DEFAULT (''),
    [Address2] nvarchar(30) NOT NULL DEFAULT (''),
    [City] nvarchar(30) NOT NULL DEFAULT (''),
    [State] nvarchar(20) NOT NULL DEFAULT (''),
    [Zip] nvarchar(15) NOT NULL DEFAULT (''),
    [Country] nvarchar(20) NOT NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [FaxNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [WebPageAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [AccountNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [TaxNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [Terms] nvarchar(30) NOT NULL DEFAULT (''),
    [CurrencyID] int NOT NULL DEFAULT ((0)),
    [Notes] ntext NULL,
    [CustomText1] nvarchar(30) NOT NULL DEFAULT (''),
    [CustomText2] nvarchar(30) NOT NULL DEFAULT (''),
    [CustomText3] nvarchar(30) NOT NULL DEFAULT (''),
    [CustomText4] nvarchar(30) NOT NULL DEFAULT (''),
    [CustomText5] nvarchar(30) NOT NULL DEFAULT (''),
    [CustomNumber1] float NOT NULL DEFAULT ((0)),
    [CustomNumber2] float NOT NULL DEFAULT ((0)),
    [CustomNumber3] float NOT NULL DEFAULT ((0)),
    [CustomNumber4] float NOT NULL DEFAULT ((0)),
    [CustomNumber5] float NOT NULL DEFAULT ((0)),
    [CustomDate1] datetime NULL,
    [CustomDate2] datetime NULL,
    [CustomDate3] datetime NULL,
    [CustomDate4] datetime NULL,
    [CustomDate5] datetime NULL,
    [LastUpdated] datetime NULL,
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [Item] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemLookupCode] nvarchar(25) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [ExtendedDescription] ntext NULL,
    [SubDescription1] nvarchar(30) NOT NULL DEFAULT (''),
    [SubDescription2] nvarchar(30) NOT NULL DEFAULT (''),
    [SubDescription3] nvarchar(30) NOT NULL DEFAULT (''),
    [ItemType] smallint NOT NULL DEFAULT ((0)),
    [DepartmentID] int NOT NULL DEFAULT ((0)),
    [CategoryID] int NOT NULL DEFAULT ((0)),
    [SupplierID] int NOT NULL DEFAULT ((0)),
    [TaxID] int NOT NULL DEFAULT ((0)),
    [MessageID] int NOT NULL DEFAULT ((0)),
    [QuantityDiscountID] int NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((0)),
    [QuantityCommitted] float NOT NULL DEFAULT ((0)),
    [ReorderPoint] float NOT NULL DEFAULT ((0)),
    [RestockLevel] float NOT NULL DEFAULT ((0)),
    [Price] money NOT NULL DEFAULT ((0)),
    [PriceA] money NOT NULL DEFAULT ((0)),
    [PriceB] money NOT NULL DEFAULT ((0)),
    [PriceC] money NOT NULL DEFAULT ((0)),
    [SalePrice] money NOT NULL DEFAULT ((0)),
    [SaleStartDate] datetime NULL,
    [SaleEndDate] datetime NULL,
    [Cost] money NOT NULL DEFAULT ((0)),
    [LastCost] money NOT NULL DEFAULT ((0)),
    [ReplacementCost] money NOT NULL DEFAULT ((0)),
    [MSRP] money NOT NULL DEFAULT ((0)),
    [Weight] float NOT NULL DEFAULT ((0)),
    [TareWeight] float NOT NULL DEFAULT ((0)),
    [TareWeightPercent] float NOT NULL DEFAULT ((0)),
    [BinLocation] nvarchar(20) NOT NULL DEFAULT (''),
    [PictureName] nvarchar(50) NOT NULL DEFAULT (''),
    [BarcodeFormat] smallint NOT NULL DEFAULT ((0)),
    [SerialNumberCount] smallint NOT NULL DEFAULT ((0)),
    [UnitOfMeasure] nvarchar(4) NOT NULL DEFAULT (''),
    [Inactive] bit NOT NULL DEFAULT ((0)),
    [DoNotOrder] bit NOT NULL DEFAULT ((0)),
    [FoodStampable] bit NOT NULL DEFAULT ((0)),
    [PriceMustBeEntered] bit NOT NULL DEFAULT ((0)),
    [WebItem] bit NOT NULL DEFAULT ((0)),
    [Consignment] bit NOT NULL DEFAULT ((0)),
    [BlockSalesBeforeDate] datetime NULL,
    [BlockSalesAfterDate] datetime NULL,
    [DateCreated] datetime NULL DEFAULT (getdate()),
    [LastReceived] datetime NULL,
    [LastSold] datetime NULL,
    [LastUpdated] datetime NULL,
    [Notes] ntext NULL,
    [Taxable] bit NOT NULL DEFAULT ((1)),
    [SaleType] int NOT NULL DEFAULT ((0)),
    [SaleScheduleID] int NOT NULL DEFAULT ((0)),
    [PriceLowerBound] money NOT NULL DEFAULT ((0)),
    [PriceUpperBound] money NOT NULL DEFAULT ((0)),
    [BuydownPrice] money NOT NULL DEFAULT ((0)),
    [BuydownQuantity] float NOT NULL DEFAULT ((0)),
    [ParentItem] int NOT NULL DEFAULT ((0)),
    [ParentQuantity] float NOT NULL DEFAULT ((0)),
    [TagAlongItem] int NOT NULL DEFAULT ((0)),
    [TagAlongQuantity] float NOT NULL DEFAULT ((0)),
    [QuantityEntryNotAllowed] bit NOT NULL DEFAULT ((0)),
    [ItemNotDiscountable] bit NOT NULL DEFAULT ((0)),
    [BlockSalesType] int NOT NULL DEFAULT ((0)),
    [BlockSalesReason] nvarchar(30) NOT NULL DEFAULT (''),
    [LastOrdered] datetime NULL,
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE INDEX [IX_ItemLookupCode] ON [Item] ([ItemLookupCode])
GO
CREATE TABLE [SupplierList] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [SupplierID] int NOT NULL DEFAULT ((0)),
    [ReorderNumber] nvarchar(25) NOT NULL DEFAULT (''),
    [MinimumOrder] float NOT NULL DEFAULT ((0)),
    [MasterPackQuantity] int NOT NULL DEFAULT ((1)),
    [TaxRate] float NOT NULL DEFAULT ((0)),
    [Cost] money NOT NULL DEFAULT ((0)),
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [Alias] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [Alias] nvarchar(25) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [ItemClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemLookupCode] nvarchar(25) NOT NULL DEFAULT (''),
    [ClassType] smallint NOT NULL DEFAULT ((0)),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [SubDescription1] nvarchar(30) NOT NULL DEFAULT (''),
    [SubDescription2] nvarchar(30) NOT NULL DEFAULT (''),
    [SubDescription3] nvarchar(30) NOT NULL DEFAULT (''),
    [Dimensions] int NOT NULL DEFAULT ((0)),
    [Title1] nvarchar(20) NOT NULL DEFAULT (''),
    [Title2] nvarchar(20) NOT NULL DEFAULT (''),
    [Title3] nvarchar(20) NOT NULL DEFAULT (''),
    [Notes] ntext NULL,
    [TaxID] int NOT NULL DEFAULT ((0)),
    [UseComponentPrice] bit NOT NULL DEFAULT ((0)),
    [Price] money NOT NULL DEFAULT ((0)),
    [Cost] money NOT NULL DEFAULT ((0)),
    [DepartmentID] int NOT NULL DEFAULT ((0)),
    [CategoryID] int NOT NULL DEFAULT ((0)),
    [SupplierID] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [ItemClassComponent] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemClassID] int NOT NULL DEFAULT ((0)),
    [ItemID] int NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((1)),
    [Detail1] nvarchar(20) NOT NULL DEFAULT (''),
    [Detail2] nvarchar(20) NOT NULL DEFAULT (''),
    [Detail3] nvarchar(20) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Serial] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [SerialNumber] nvarchar(25) NOT NULL DEFAULT (''),
    [SerialNumber2] nvarchar(25) NOT NULL DEFAULT (''),
    [SerialNumber3] nvarchar(25) NOT NULL DEFAULT (''),
    [Status] smallint NOT NULL DEFAULT ((0)),
    [TransactionEntryID] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Transaction] (
    [TransactionNumber] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [BatchNumber] int NOT NULL DEFAULT ((0)),
    [CashierID] int NOT NULL DEFAULT ((0)),
    [CustomerID] int NOT NULL DEFAULT ((0)),
    [Time] datetime NULL,
    [Total] money NOT NULL DEFAULT ((0)),
    [SalesTax] money NOT NULL DEFAULT ((0)),
    [Comment] nvarchar(255) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [TransactionEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TransactionNumber] int NOT NULL DEFAULT ((0)),
    [ItemID] int NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((0)),
    [Price] money NOT NULL DEFAULT ((0)),
    [Cost] money NOT NULL DEFAULT ((0)),
    [Comment] nvarchar(255) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Customer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(20) NOT NULL DEFAULT (''),
    [AccountTypeID] int NOT NULL DEFAULT ((0)),
    [FirstName] nvarchar(30) NOT NULL DEFAULT (''),
    [LastName] nvarchar(50) NOT NULL DEFAULT (''),
    [Company] nvarchar(50) NOT NULL DEFAULT (''),
    [Address] nvarchar(50) NOT NULL DEFAULT (''),
    [City] nvarchar(50) NOT NULL DEFAULT (''),
    [PhoneNumber] nvarchar(30) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [Employee] bit NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [ShipTo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerID] int NOT NULL DEFAULT ((0)),
    [Name] nvarchar(50) NOT NULL DEFAULT (''),
    [Company] nvarchar(50) NOT NULL DEFAULT (''),
    [Address] nvarchar(50) NOT NULL DEFAULT (''),
    [City] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [AccountType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [AnnualInterestRate] float NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [PurchaseOrder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PONumber] nvarchar(20) NOT NULL DEFAULT (''),
    [POType] int NOT NULL DEFAULT ((0)),
    [Status] int NOT NULL DEFAULT ((0)),
    [StoreID] int NOT NULL DEFAULT ((0)),
    [SupplierID] int NOT NULL DEFAULT ((0)),
    [OtherStoreID] int NOT NULL DEFAULT ((0)),
    [DateCreated] datetime NULL,
    [RequiredDate] datetime NULL,
    [ShipTo] nvarchar(255) NOT NULL DEFAULT (''),
    [Remarks] nvarchar(255) NOT NULL DEFAULT (''),
    [LastUpdated] datetime NULL
)
GO
CREATE TABLE [PurchaseOrderEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PurchaseOrderID] int NOT NULL DEFAULT ((0)),
    [ItemID] int NOT NULL DEFAULT ((0)),
    [ItemDescription] nvarchar(30) NOT NULL DEFAULT (''),
    [QuantityOrdered] float NOT NULL DEFAULT ((0)),
    [QuantityReceivedToDate] float NOT NULL DEFAULT ((0)),
    [Price] money NOT NULL DEFAULT ((0)),
    [OrderNumber] nvarchar(25) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [InventoryOffline] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((0)),
    [ReasonCodeID] int NOT NULL DEFAULT ((0)),
    [DetailID] int NOT NULL DEFAULT ((0)),
    [PurchaseOrderID] int NOT NULL DEFAULT ((0)),
    [Date] datetime NULL,
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [ReasonCode] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type] int NOT NULL DEFAULT ((0)),
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [Kit] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [ComponentItemID] int NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Substitute] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NOT NULL DEFAULT ((0)),
    [SubstituteItemID] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Schedule] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(30) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [MELDADEX_WAM_TareConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT (''),
    [Weight] money NOT NULL DEFAULT ((0)),
    [Percent] money NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Check] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LookupCode] nvarchar(20) NOT NULL DEFAULT (''),
    [AccountName] nvarchar(50) NOT NULL DEFAULT (''),
    [StatusCode] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [PriceRounding] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PriceFrom] money NOT NULL DEFAULT ((0)),
    [PriceTo] money NOT NULL DEFAULT ((0)),
    [UseMultipleOfRule] bit NOT NULL DEFAULT ((0)),
    [MultipleOf] money NOT NULL DEFAULT ((0)),
    [UseEndsInRule] bit NOT NULL DEFAULT ((0)),
    [EndsIn] money NOT NULL DEFAULT ((0)),
    [SyncGuid] uniqueidentifier NOT NULL DEFAULT (newid())
)
GO
CREATE TABLE [QuantityDiscount] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [Type] smallint NOT NULL DEFAULT ((0)),
    [DiscountOddItems] bit NOT NULL DEFAULT ((0)),
    [Quantity1] float NOT NULL DEFAULT ((0)),
    [Quantity2] float NOT NULL DEFAULT ((0)),
    [Quantity3] float NOT NULL DEFAULT ((0)),
    [Quantity4] float NOT NULL DEFAULT ((0)),
    [Price1] money NOT NULL DEFAULT ((0)),
    [Price2] money NOT NULL DEFAULT ((0)),
    [Price3] money NOT NULL DEFAULT ((0)),
    [Price4] money NOT NULL DEFAULT ((0)),
    [Price1A] money NOT NULL DEFAULT ((0)),
    [Price2A] money NOT NULL DEFAULT ((0)),
    [Price3A] money NOT NULL DEFAULT ((0)),
    [Price4A] money NOT NULL DEFAULT ((0)),
    [Price1B] money NOT NULL DEFAULT ((0)),
    [Price2B] money NOT NULL DEFAULT ((0)),
    [Price3B] money NOT NULL DEFAULT ((0)),
    [Price4B] money NOT NULL DEFAULT ((0)),
    [Price1C] money NOT NULL DEFAULT ((0)),
    [Price2C] money NOT NULL DEFAULT ((0)),
    [Price3C] money NOT NULL DEFAULT ((0)),
    [Price4C] money NOT NULL DEFAULT ((0)),
    [PercentOffPrice1] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice2] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice3] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice4] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice1A] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice2A] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice3A] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice4A] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice1B] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice2B] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice3B] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice4B] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice1C] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice2C] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice3C] float NOT NULL DEFAULT ((0)),
    [PercentOffPrice4C] float NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [PhysicalInventory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(30) NOT NULL DEFAULT (''),
    [Status] int NOT NULL DEFAULT ((0)),
    [OpenTime] datetime NULL,
    [CloseTime] datetime NULL,
    [LastRefresh] datetime NULL
)
GO
CREATE TABLE [PhysicalInventoryEntry] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [PhysicalInventoryID] int NOT NULL DEFAULT ((0)),
    [ReasonCodeID] int NOT NULL DEFAULT ((0)),
    [ItemID] int NOT NULL DEFAULT ((0)),
    [BinLocation] nvarchar(20) NOT NULL DEFAULT (''),
    [Price] money NOT NULL DEFAULT ((0)),
    [Cost] money NOT NULL DEFAULT ((0)),
    [QuantitySold] float NOT NULL DEFAULT ((0)),
    [QuantityReturned] float NOT NULL DEFAULT ((0)),
    [QuantityXferIn] float NOT NULL DEFAULT ((0)),
    [QuantityXferOut] float NOT NULL DEFAULT ((0)),
    [QuantityAdjusted] float NOT NULL DEFAULT ((0)),
    [QuantityRefreshed] float NOT NULL DEFAULT ((0)),
    [QuantityCounted] float NOT NULL DEFAULT ((0)),
    [Quantity] float NOT NULL DEFAULT ((0)),
    [CountTime] datetime NULL,
    [Status] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Tender] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(25) NOT NULL DEFAULT (''),
    [AdditionalDetailType] int NOT NULL DEFAULT ((0)),
    [CurrencyID] int NOT NULL DEFAULT ((0)),
    [DisplayOrder] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [TenderTotals] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BatchNumber] int NOT NULL DEFAULT ((0)),
    [TenderID] int NOT NULL DEFAULT ((0)),
    [Description] nvarchar(25) NOT NULL DEFAULT (''),
    [Tendered] money NOT NULL DEFAULT ((0)),
    [Counted] money NOT NULL DEFAULT ((0)),
    [DBTIMESTAMP] timestamp NULL
)
GO
CREATE TABLE [ShippingCarrier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [SalesRep] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] nvarchar(20) NOT NULL DEFAULT (''),
    [Name] nvarchar(50) NOT NULL DEFAULT (''),
    [Telephone] nvarchar(30) NOT NULL DEFAULT (''),
    [EmailAddress] nvarchar(255) NOT NULL DEFAULT (''),
    [PercentOfSale] float NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [ReceiptFormat] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(30) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [PoleDisplayMessage] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT (''),
    [Line1] nvarchar(20) NOT NULL DEFAULT (''),
    [Line2] nvarchar(20) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [NetDisplayChannel] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(30) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [TimeClock] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [CashierID] int NOT NULL DEFAULT ((0)),
    [TimeIn] datetime NULL,
    [TimeOut] datetime NULL
)
GO
CREATE TABLE [TaskPad] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [CustomButtons] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] int NOT NULL DEFAULT ((0)),
    [Caption] nvarchar(30) NOT NULL DEFAULT (''),
    [Command] nvarchar(255) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [ItemCustomProperty] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(30) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [MELDADEX_POSProfile] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [PSEFTPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT (''),
    [AccountID] int NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [PSEFTFUNCTIONALITYPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [PSEFTDEVICEPROFILE] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT ('')
)
GO
CREATE TABLE [PSAUTHTRANSACTION] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(17) NOT NULL DEFAULT (''),
    [Description] nvarchar(50) NOT NULL DEFAULT (''),
    [ProfileID] int NOT NULL DEFAULT ((0)),
    [TransactionTime] datetime NULL,
    [Amount] money NOT NULL DEFAULT ((0))
)
GO
CREATE TABLE [Journal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StoreID] int NOT NULL DEFAULT ((0)),
    [BatchNumber] int NOT NULL DEFAULT ((0)),
    [TransactionNumber] int NOT NULL DEFAULT ((0)),
    [Time] datetime NULL,
    [Type] int NOT NULL DEFAULT ((0)),
    [Text] nvarchar(4000) NOT NULL DEFAULT ('')
)
GO
-- One store, its configuration row (tax system 1: tax exclusive), a local currency, a tax and one cashier (number 1, password 1).
INSERT INTO [Store] ([StoreCode], [Name], [Address1], [City], [State], [Zip], [Country], [PhoneNumber]) VALUES (N'1', N'Main Store', N'1 Market Street', N'Springfield', N'IL', N'62701', N'USA', N'555-0100')
INSERT INTO [Configuration] ([StoreID], [StoreName], [StoreAddress1], [StoreCity], [StoreState], [StoreZip], [StoreCountry], [StorePhone], [LocalCurrencyID], [TaxSystem]) VALUES (1, N'Main Store', N'1 Market Street', N'Springfield', N'IL', N'62701', N'USA', N'555-0100', 1, 1)
INSERT INTO [Currency] ([Code], [Description], [ExchangeRate], [LocaleID]) VALUES (N'USD', N'US Dollar', 1, 1033)
INSERT INTO [Tax] ([Code], [Description], [Percentage]) VALUES (N'ST', N'Sales Tax', 0)
INSERT INTO [ItemTax] ([Code], [Description], [TaxID01]) VALUES (N'ST', N'Sales Tax', 1)
INSERT INTO [Register] ([Number], [Description], [StoreID]) VALUES (1, N'Register 1', 1)
INSERT INTO [Cashier] ([StoreID], [Number], [Name], [Password], [SecurityLevel], [Privileges]) VALUES (1, N'1', N'Manager', N'1', 0, 67073)
