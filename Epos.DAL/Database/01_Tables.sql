-- Epos database: the tables the program reads and writes (SQL Server, T-SQL).
-- Run first; 02_Procedures.sql and 03_Data.sql follow.

CREATE TABLE [dbo].[Business] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [EndTime] datetime NULL,
    [StartTime] datetime NULL
)
GO

CREATE TABLE [dbo].[Colors] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RGBString] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[Comment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [CommentClassID] int NULL,
    [DisplayPosition] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [frequency] int NULL,
    [HotRank] int NULL,
    [IsNuts] bit NULL DEFAULT 0,
    [IsTemporary] bit NULL DEFAULT 0,
    [IsVegetarian] bit NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Price] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[CommentAction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [PriceChange] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[CommentClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColorID] int NULL,
    [DisplayPosition] int NULL
)
GO

CREATE TABLE [dbo].[CouponIssueByPOS] (
    [ClaimUrl] nvarchar(200) NULL,
    [Code] nvarchar(200) NULL,
    [CouponTypeID] int NULL,
    [IssueStatus] int NULL,
    [MarketingModel] nvarchar(max) NULL,
    [OrderID] int NULL
)
GO

CREATE TABLE [dbo].[CouponUseByPOS] (
    [CpEtyID] bigint NULL,
    [IsUse] bit NULL DEFAULT 0,
    [OrderID] int NULL,
    [Recordtime] datetime NULL,
    [ShiftID] int NULL,
    [StaffID] int NULL,
    [TempOrderID] int NULL
)
GO

CREATE TABLE [dbo].[Customer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountCreatedTime] datetime NULL,
    [BlockReason] nvarchar(200) NULL,
    [Comment] nvarchar(200) NULL,
    [Credit] money NULL DEFAULT 0,
    [Email] nvarchar(200) NULL,
    [Expenditure] money NULL DEFAULT 0,
    [Expired] bit NULL DEFAULT 0,
    [IsBlocked] bit NULL DEFAULT 0,
    [LastOrderTime] datetime NULL,
    [Name] nvarchar(200) NULL,
    [OrderQty] int NULL DEFAULT 0,
    [Pcode] nvarchar(200) NULL,
    [PhoneBlockStatu] bit NULL DEFAULT 0,
    [PhoneBlockTime] datetime NULL,
    [WebCustomerID] int NULL
)
GO

CREATE TABLE [dbo].[CustomerAddress] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Address] nvarchar(200) NULL,
    [CustomerID] int NULL,
    [DeliveryAreaID] int NULL,
    [DeliveryCharge] money NULL DEFAULT 0,
    [Distance] float NULL,
    [Expire] bit NULL DEFAULT 0,
    [frequency] int NULL,
    [GoogleMapAddress] nvarchar(200) NULL,
    [Latitude] float NULL,
    [Longitude] float NULL,
    [OrderTime] datetime NULL
)
GO

CREATE TABLE [dbo].[CustomerComplain] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ComplainTime] datetime NULL,
    [Credit] money NULL DEFAULT 0,
    [CustomerID] int NULL,
    [Reason] nvarchar(200) NULL,
    [Solution] nvarchar(200) NULL,
    [StaffID] int NULL,
    [UpdateStaffID] int NULL
)
GO

CREATE TABLE [dbo].[CustomerPhone] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerID] int NULL,
    [DefaultSMSPhone] bit NULL DEFAULT 0,
    [Expire] bit NULL DEFAULT 0,
    [frequency] int NULL,
    [LoadStatus] int NULL,
    [OrderTime] datetime NULL,
    [PhoneNumber] nvarchar(200) NULL,
    [PhoneNumberText] nvarchar(200) NULL,
    [PhoneNumberText2] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[DataSync] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DataID] int NULL,
    [TableName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[Deli] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Barcode] nvarchar(200) NULL,
    [Calorie] int NULL,
    [CreateTime] datetime NULL DEFAULT GETDATE(),
    [DishID] int NULL,
    [Name] nvarchar(200) NULL,
    [PizzaBaseID] int NULL,
    [PizzaCheeseID] int NULL,
    [PizzaSauceID] int NULL,
    [PizzaSizeID] int NULL,
    [PizzaTypeID] int NULL,
    [Price] money NULL DEFAULT 0,
    [ToppingPrice] money NULL DEFAULT 0,
    [Vat] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DeliComment] (
    [CommentID] int NULL,
    [DeliID] int NULL
)
GO

CREATE TABLE [dbo].[DeliPrintStyle] (
    [CssClass] nvarchar(200) NULL,
    [CssText] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[DeliTopping] (
    [DeliID] int NULL,
    [Name] nvarchar(200) NULL,
    [ToppingID] int NULL
)
GO

CREATE TABLE [dbo].[DeliveryArea] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaName] nvarchar(200) NULL,
    [DeliveryCharge] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DepositConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepositPrice] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Dish] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Abbreviation] nvarchar(200) NULL,
    [Advanced] int NULL DEFAULT 0,
    [Barcode] nvarchar(200) NULL,
    [Calorie] int NULL,
    [CanAddSide] bit NULL DEFAULT 0,
    [ClassTypeID] int NULL,
    [Deposit] bit NULL DEFAULT 0,
    [DepositConfigId] int NULL,
    [DishClassID] int NULL,
    [DisplayColorID] int NULL,
    [DisplayName] nvarchar(200) NULL,
    [DisplayPosition] int NULL,
    [FreeDish] bit NULL DEFAULT 0,
    [IsDelete] bit NULL DEFAULT 0,
    [IsFree] bit NULL DEFAULT 0,
    [IsHidden] bit NULL DEFAULT 0,
    [IsPrintHeader] bit NULL DEFAULT 0,
    [IsTemporary] bit NULL DEFAULT 0,
    [IsWebDish] bit NULL DEFAULT 0,
    [Items] int NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [NormalToppingPricePlanID] int NULL,
    [OrderTypeConstraint] nvarchar(50) NULL DEFAULT '1111111111',
    [PinYin] nvarchar(200) NULL,
    [PizzaSizeID] int NULL,
    [PizzaTypeID] int NULL,
    [Price] money NULL DEFAULT 0,
    [PrimePrice] money NULL DEFAULT 0,
    [PrintSeparate] int NULL DEFAULT 0,
    [SeasonDish] bit NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL,
    [SetToppingPricePlanID] int NULL,
    [SubClass] int NULL,
    [SubPrice] money NULL DEFAULT 0,
    [TimeConstraint] nvarchar(50) NULL DEFAULT '1111111',
    [VatConfigID] int NULL
)
GO

CREATE TABLE [dbo].[DishClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Advanced] int NULL DEFAULT 0,
    [DisplayArea] int NULL,
    [DisplayColorID] int NULL,
    [DisplayPosition] int NULL,
    [IsDeleted] bit NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[DishClassMenu] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DishClassID] int NULL,
    [IsTop] bit NULL DEFAULT 0,
    [MenuID] int NULL
)
GO

CREATE TABLE [dbo].[DishClassPizza] (
    [DishClassID] int NULL,
    [PizzaTypeID] int NULL
)
GO

CREATE TABLE [dbo].[DishClassSet] (
    [DishClassID] int NULL,
    [DishClassType] int NULL
)
GO

CREATE TABLE [dbo].[DishClassType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColorID] int NULL,
    [DisplayPoisition] int NULL,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [CustomerFavoriteNum] int NULL
)
GO

CREATE TABLE [dbo].[DishCombination] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DishID] int NULL,
    [IsDisplayTitle] bit NULL DEFAULT 0,
    [ModuleID] int NULL,
    [ModuleName1] nvarchar(200) NULL,
    [ModuleName2] nvarchar(200) NULL,
    [ModuleSequence] int NULL DEFAULT 0,
    [PrintSeparate] int NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[DishCombinationDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepositConfigId] int NULL,
    [DishCombinationPartID] int NULL,
    [DishID] int NULL,
    [DisplayPosition] int NULL DEFAULT 0,
    [IsDefault] bit NULL DEFAULT 0,
    [Price] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DishCombinationPart] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DishCombinationID] int NULL,
    [FreeNum] int NULL DEFAULT 0,
    [IsDefaultFree] bit NULL DEFAULT 0,
    [IsItemMultiple] bit NULL DEFAULT 0,
    [IsMultiple] bit NULL DEFAULT 0,
    [IsNoneOption] bit NULL DEFAULT 0,
    [MaxNum] int NULL DEFAULT 0,
    [MinNum] int NULL DEFAULT 0,
    [PartName1] nvarchar(200) NULL,
    [PartName2] nvarchar(200) NULL,
    [PartPrintSeparate] int NULL DEFAULT 0,
    [PartSeparateStr] nvarchar(200) NULL,
    [PartSequence] int NULL DEFAULT 0,
    [PrintTitle] bit NULL DEFAULT 0,
    [ReplaceNum] int NULL DEFAULT 0,
    [SameNum] int NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DishMeal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DefaultPrice] money NULL DEFAULT 0,
    [DishID] int NULL,
    [MealID] int NULL,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Quantity] int NULL,
    [Type] int NULL
)
GO

CREATE TABLE [dbo].[DishMealDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepositConfigId] int NULL,
    [DishID] int NULL,
    [DishMealID] int NULL,
    [DisplayPosition] int NULL,
    [IsDefault] bit NULL DEFAULT 0,
    [RelativePrice] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DishSuiteDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepositConfigId] int NULL,
    [DishID] int NULL,
    [IsDefault] bit NULL DEFAULT 0,
    [RelativePrice] money NULL DEFAULT 0,
    [SuiteDishID] int NULL,
    [SuiteIndex] int NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[DrawerControl] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DrawerNo] int NULL,
    [EposID] int NULL,
    [PrinterPort] nvarchar(200) NULL,
    [PrinterTypeClass] nvarchar(200) NULL,
    [WinPrinterID] int NULL
)
GO

CREATE TABLE [dbo].[DriverLogin] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BusinessID] int NULL,
    [DriverID] int NULL,
    [LoginTime] datetime NULL
)
GO

CREATE TABLE [dbo].[DriverSendOrder] (
    [DriverID] int NULL,
    [OrderID] int NULL
)
GO

CREATE TABLE [dbo].[Fonts] (
    [ID] int NOT NULL PRIMARY KEY,
    [FontFamily] nvarchar(200) NULL,
    [FontSize] int NULL,
    [FontStyle] nvarchar(200) NULL,
    [FontColor] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[GlobalConfig] (
    [ID] int NOT NULL PRIMARY KEY,
    [FloatFlag] float NULL,
    [IntFlag] smallint NULL,
    [TextFlag] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[KitchenOrder] (
    [OrderEndTime] datetime NULL,
    [OrderID] int NULL,
    [OrderStartTime] datetime NULL
)
GO

CREATE TABLE [dbo].[KitchenOrderDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FinishTime] datetime NULL,
    [IsFinish] bit NULL DEFAULT 0,
    [OrderDetailID] int NULL,
    [OrderID] int NULL
)
GO

CREATE TABLE [dbo].[LogDetails] (
    [Content] nvarchar(max) NULL,
    [CreateTime] datetime NULL,
    [IsEposServer] nvarchar(50) NULL,
    [IsError] bit NULL DEFAULT 0,
    [LogTypeID] int NULL,
    [OSVersion] nvarchar(200) NULL,
    [PosID] int NULL
)
GO

CREATE TABLE [dbo].[LogType] (
    [ID] int NOT NULL PRIMARY KEY,
    [IsUse] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Menu] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsDelete] bit NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Sequence] int NULL
)
GO

CREATE TABLE [dbo].[Message] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Message] nvarchar(max) NULL,
    [typeId] int NULL
)
GO

CREATE TABLE [dbo].[OperateLog] (
    [opLog] nvarchar(max) NULL,
    [opTime] datetime NULL
)
GO

CREATE TABLE [dbo].[OrderDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Abbreviation] nvarchar(200) NULL,
    [Advanced] int NULL DEFAULT 0,
    [Calorie] int NULL,
    [ClassTypeID] int NULL,
    [CommentPrice] money NULL DEFAULT 0,
    [CountComment] nvarchar(200) NULL,
    [CountPrice] money NULL DEFAULT 0,
    [DefaultQuantity] int NULL DEFAULT 0,
    [DepositConfigId] int NULL,
    [DepositPrice] money NULL DEFAULT 0,
    [DishComment] nvarchar(200) NULL,
    [DishID] int NULL,
    [DishIndex] int NULL DEFAULT 0,
    [DishQuantity] int NULL DEFAULT 0,
    [HisQuantity] int NULL DEFAULT 0,
    [IsBundle] bit NULL DEFAULT 0,
    [IsComment] bit NULL DEFAULT 0,
    [IsDeleted] bit NULL DEFAULT 0,
    [IsFree] bit NULL DEFAULT 0,
    [IsSuite] bit NULL DEFAULT 0,
    [Items] int NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [OrderDetailID] int NULL DEFAULT 0,
    [OrderID] int NULL,
    [PizzaBaseID] int NULL,
    [PizzaCheeseID] int NULL,
    [PizzaSauceID] int NULL,
    [PizzaSizeID] int NULL,
    [PizzaSplit] decimal(18, 2) NULL,
    [PizzaTypeID] int NULL,
    [Price] money NULL DEFAULT 0,
    [PrimePrice] money NULL DEFAULT 0,
    [PrintSeparate] int NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL,
    [ShareNum] int NULL DEFAULT 0,
    [SuiteID] int NULL DEFAULT 0,
    [SuiteIndex] int NULL DEFAULT 0,
    [TempID] int NULL DEFAULT 0,
    [Vat] money NULL DEFAULT 0,
    [CanAddSide] bit NULL DEFAULT 0,
    [CountStaffID] int NULL,
    [CreatedTime] datetime NULL,
    [DeletedTime] datetime NULL,
    [DeleteStaffID] int NULL,
    [Deposit] bit NULL DEFAULT 0,
    [IsPrintHeader] bit NULL DEFAULT 0,
    [TakeStaffID] int NULL,
    [TempDishID] int NULL,
    [ToppingPrice] money NULL DEFAULT 0,
    [VatConfigID] int NULL,
    [WebOrderDetailID] int NULL
)
GO

CREATE TABLE [dbo].[OrderDetailBundle] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BundleIndex] int NULL,
    [DepositConfigId] int NULL,
    [DepositPrice] money NULL DEFAULT 0,
    [DishCombinationId] int NULL,
    [DishID] int NULL,
    [IsDefault] bit NULL DEFAULT 0,
    [IsMinus] bit NULL DEFAULT 0,
    [ModuleId] int NULL,
    [ModuleSequence] int NULL,
    [OrderDetailID] int NULL,
    [PartName1] nvarchar(200) NULL,
    [PartName2] nvarchar(200) NULL,
    [PartPrintSeparate] int NULL DEFAULT 0,
    [PartSeparateStr] nvarchar(200) NULL,
    [PartSequence] int NULL,
    [PrintSeparate] int NULL DEFAULT 0,
    [PrintTitle] bit NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL,
    [IsDisplayTitle] bit NULL DEFAULT 0,
    [ModuleName1] nvarchar(200) NULL,
    [ModuleName2] nvarchar(200) NULL,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Price] money NULL DEFAULT 0,
    [Vat] money NULL DEFAULT 0,
    [PartId] int NULL
)
GO

CREATE TABLE [dbo].[OrderDetailComment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CommentActionID] int NULL,
    [CommentID] int NULL,
    [CommentPrice] money NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [OrderDetailID] int NULL,
    [TempCommentID] int NULL,
    [Calorie] int NULL
)
GO

CREATE TABLE [dbo].[OrderDetailTable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DishNum] int NULL DEFAULT 0,
    [OrderDetailID] int NULL,
    [SeatNo] int NULL,
    [TableID] int NULL
)
GO

CREATE TABLE [dbo].[OrderDetailToppingDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsBaseTopping] bit NULL DEFAULT 0,
    [IsMinus] bit NULL DEFAULT 0,
    [IsPrint] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL,
    [OrderDetailID] int NULL,
    [Position] int NULL,
    [ToppingID] int NULL
)
GO

CREATE TABLE [dbo].[OrderOnlineTranaction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsOperator] bit NULL DEFAULT 0,
    [OrderID] int NULL
)
GO

CREATE TABLE [dbo].[OrderRegion] (
    [ID] int NOT NULL PRIMARY KEY,
    [Comment] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[Orders] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BillComment] nvarchar(200) NULL,
    [Bonus] money NULL DEFAULT 0,
    [Calorie] int NULL,
    [CancelStaffID] int NULL,
    [Cost] money NULL DEFAULT 0,
    [CountComment] nvarchar(200) NULL,
    [CountPrice] money NULL DEFAULT 0,
    [CouponDiscount] money NULL DEFAULT 0,
    [CouponDiscountRate] decimal(18, 4) NULL DEFAULT 0,
    [CouponDiscountValue] money NULL DEFAULT 0,
    [CouponEasydishPay] bit NULL DEFAULT 0,
    [CouponEntityID] bigint NULL DEFAULT 0,
    [CouponID] int NULL,
    [CreatedTime] datetime NULL DEFAULT GETDATE(),
    [CustomerAddressID] int NULL,
    [CustomerID] int NULL,
    [CustomerName] nvarchar(200) NULL,
    [CustomerNum] int NULL DEFAULT 0,
    [CustomerPhoneID] int NULL,
    [DeliveryAreaID] int NULL,
    [DeliveryCharge] money NULL DEFAULT 0,
    [DepositPrice] money NULL DEFAULT 0,
    [DriverID] int NULL,
    [EarnBonus] money NULL DEFAULT 0,
    [InDayNumber] int NULL,
    [IsCanceled] bit NULL DEFAULT 0,
    [IsCusReqReciept] bit NULL DEFAULT 0,
    [IsJusteat] bit NULL DEFAULT 0,
    [IsShipment] bit NULL DEFAULT 0,
    [IsWebOrder] bit NULL DEFAULT 0,
    [JusteatNumber] nvarchar(200) NULL,
    [OrderOpenStaff] int NULL,
    [OrderSource] int NULL DEFAULT 0,
    [OrderTypeID] int NULL,
    [PaymentFee] money NULL DEFAULT 0,
    [PointAmount] money NULL DEFAULT 0,
    [PointCountPrice] money NULL DEFAULT 0,
    [ReadyTime] datetime NULL,
    [ReferenceID] int NULL,
    [SendAcceptMsg] bit NULL DEFAULT 0,
    [ServiceAmount] money NULL DEFAULT 0,
    [ServiceFee] money NULL DEFAULT 0,
    [ShiftID] int NULL,
    [TableID] int NULL,
    [TableNumber] int NULL DEFAULT 0,
    [TypeString] nvarchar(50) NULL,
    [Vat] money NULL DEFAULT 0,
    [WebOrderID] int NULL
)
GO

CREATE TABLE [dbo].[OrderTransaction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Amount] money NULL DEFAULT 0,
    [Change] money NULL DEFAULT 0,
    [OrderID] int NULL,
    [PaidTime] datetime NULL,
    [PaidType] int NULL,
    [StaffID] int NULL
)
GO

CREATE TABLE [dbo].[OrderTransactionCharge] (
    [CardNumber] nvarchar(200) NULL,
    [OrderID] int NULL,
    [StaffID] int NULL,
    [Value] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[OrderType] (
    [ID] int NOT NULL PRIMARY KEY,
    [IsAutoPrint] bit NULL DEFAULT 0,
    [TypeName] nvarchar(200) NULL,
    [AutoDelayTime] int NULL
)
GO

CREATE TABLE [dbo].[OrderVat] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderID] int NULL,
    [VatAmount] money NULL DEFAULT 0,
    [VatConfigID] int NULL,
    [VatRevenue] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Phone] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsWork] bit NULL DEFAULT 0,
    [POS_ID] int NULL,
    [Line] int NULL,
    [CallNumber] nvarchar(200) NULL,
    [Status] int NULL,
    [TelState] int NULL,
    [IsRing] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PizzaBase] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PizzaCheese] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PizzaSauce] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PizzaSize] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CalorieFactor] decimal(18, 4) NULL,
    [Expired] bit NULL DEFAULT 0,
    [frequency] int NULL,
    [Size] nvarchar(50) NULL,
    [ToppingLimit] int NULL
)
GO

CREATE TABLE [dbo].[PizzaSizeBasePrice] (
    [Expired] bit NULL DEFAULT 0,
    [NormalPrice] money NULL DEFAULT 0,
    [PizzaBaseID] int NULL,
    [PizzaSizeID] int NULL,
    [SetPrice] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PizzaSizeCheesePrice] (
    [NormalPrice] money NULL DEFAULT 0,
    [PizzaCheeseID] int NULL,
    [PizzaSizeID] int NULL,
    [SetPrice] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PizzaSizeSaucePrice] (
    [NormalPrice] money NULL DEFAULT 0,
    [PizzaSauceID] int NULL,
    [PizzaSizeID] int NULL,
    [SetPrice] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PizzaTopping] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [DisplayPosition] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PizzaType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DisplayPosition] int NULL,
    [Expired] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL,
    [PizzaBaseID] int NULL,
    [PizzaCheeseID] int NULL,
    [PizzaSauceID] int NULL
)
GO

CREATE TABLE [dbo].[PizzaTypeComment] (
    [CommentID] int NULL,
    [PizzaTypeID] int NULL
)
GO

CREATE TABLE [dbo].[PizzaTypeTopping] (
    [PizzaToppingID] int NULL,
    [PizzaTypeID] int NULL
)
GO

CREATE TABLE [dbo].[PointOrder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Issue] money NULL DEFAULT 0,
    [IsWebOrder] bit NULL DEFAULT 0,
    [OrderID] int NULL,
    [Redeem] money NULL DEFAULT 0,
    [TrackNum] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[Pos] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CloseDisplay] bit NULL DEFAULT 0,
    [ComPortList] nvarchar(200) NULL,
    [DisplayClassName] nvarchar(200) NULL,
    [DisplayPortName] nvarchar(200) NULL,
    [IPInfor] nvarchar(200) NULL,
    [PosName] nvarchar(200) NULL,
    [SerialID] nvarchar(200) NULL,
    [IsWaiterPrinter] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[POSLocalConfig] (
    [FloatFlag] float NULL,
    [IntFlag] smallint NULL,
    [LocalConfigID] int NOT NULL,
    [PosID] int NULL,
    [TextFlag] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PosOnlineTime] (
    [OnlineTime] datetime NULL,
    [PosID] int NULL
)
GO

CREATE TABLE [dbo].[Postcode] (
    [BuildingName] nvarchar(200) NULL,
    [BuildingNumber] nvarchar(200) NULL,
    [DepartmentName] nvarchar(200) NULL,
    [OrganisatioName] nvarchar(200) NULL,
    [Postcode] nvarchar(200) NULL,
    [PostTown] nvarchar(200) NULL,
    [Street] nvarchar(200) NULL,
    [Sub_buildinName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PrintContent] (
    [ID] int NOT NULL PRIMARY KEY,
    [BodyText] nvarchar(max) NULL,
    [Comment] nvarchar(200) NULL,
    [HasAlign] bit NULL DEFAULT 0,
    [HasBlank] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PT_LogicPrinter] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DefaultShiftPrinter] bit NULL DEFAULT 0,
    [LogicPrinterName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PT_OT_ClassType] (
    [ClassTypeID] int NULL,
    [IsPrint] bit NULL DEFAULT 0,
    [IsPrintSeparator] bit NULL DEFAULT 0,
    [OrderTypeID] int NULL,
    [PT_LogicPrinterID] int NULL
)
GO

CREATE TABLE [dbo].[PT_OT_Contribute] (
    [OrderTypeID] int NULL,
    [PT_LogicPrinterID] int NULL,
    [Copy] int NULL,
    [CustomerSimpleReceiptCopy] int NULL,
    [Gap1] int NULL,
    [Gap2] int NULL,
    [IsTwoLineMode] bit NULL DEFAULT 0,
    [IsOrderTypeImage] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[PT_OT_PrintContent] (
    [Allignment] int NULL,
    [FontsID] int NULL,
    [OrderTypeID] int NULL,
    [PrintContentID] int NULL,
    [PT_LogicPrinterID] int NULL
)
GO

CREATE TABLE [dbo].[PT_OT_REgion] (
    [IsPrint] bit NULL DEFAULT 0,
    [OrderRegionID] int NULL,
    [OrderTypeID] int NULL,
    [PT_LogicPrinterID] int NULL
)
GO

CREATE TABLE [dbo].[PT_WinPrinter] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SerialID] int NULL,
    [WinPrinterName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PT_WinPrinterLogicPrinterMapping] (
    [IsLabelPrinter] bit NULL DEFAULT 0,
    [LogicPrinterID] int NULL,
    [Maped] bit NULL DEFAULT 0,
    [PosID] int NULL,
    [WinPrinterID] int NULL
)
GO

CREATE TABLE [dbo].[RechargeTopup] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardNumber] nvarchar(200) NULL,
    [CreateTime] datetime NULL,
    [ReceiptNo] nvarchar(200) NULL,
    [ShiftID] int NULL,
    [StaffID] int NULL,
    [StaffName] nvarchar(200) NULL,
    [Value] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[RefundInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreateTime] datetime NULL,
    [IsConfirm] bit NULL DEFAULT 0,
    [isdown] bit NULL DEFAULT 0,
    [IsReject] bit NULL DEFAULT 0,
    [RefundCost] money NULL DEFAULT 0,
    [RefundInformation] nvarchar(max) NULL,
    [RefundInformationboss] nvarchar(max) NULL,
    [ShopID] int NULL,
    [TrackingNo] nvarchar(200) NULL,
    [WebCustomerID] int NULL,
    [WebOrderID] int NULL
)
GO

CREATE TABLE [dbo].[Role] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[RoleAccessControl] (
    [AccessControlID] int NULL,
    [RoleID] int NULL
)
GO

CREATE TABLE [dbo].[Shift] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BusinessID] int NULL,
    [EndStaffID] int NULL,
    [EndTime] datetime NULL,
    [PosID] int NULL,
    [StaffID] int NULL,
    [StartTime] datetime NULL
)
GO

CREATE TABLE [dbo].[ShopOpen] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type] int NULL,
    [IsOn] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[ShopOpenTime] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FID] int NULL,
    [WeekDay] int NULL,
    [TimeArea] nvarchar(200) NULL,
    [IsClosed] bit NULL DEFAULT 0,
    [OfflineStartTime] datetime NULL,
    [OfflineEndTime] datetime NULL
)
GO

CREATE TABLE [dbo].[SizeToppingPricePlanDetail] (
    [PizzaSizeID] int NULL,
    [Price] money NULL DEFAULT 0,
    [ToppingPricePlanDetailID] int NULL
)
GO

CREATE TABLE [dbo].[Staff] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsDeleted] bit NULL DEFAULT 0,
    [IsUsepwd] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL,
    [Password] nvarchar(200) NULL,
    [RoleID] int NULL,
    [StaffNo] nvarchar(200) NULL,
    [TrueName] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[Street] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [streetname] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[TableArea] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaName] nvarchar(200) NULL,
    [bgImage] varbinary(max) NULL,
    [IsUse] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[TableOrderStatu] (
    [OrderID] int NULL,
    [OrderStatuID] int NULL,
    [ServiceNumber] int NULL,
    [ServiceType] int NULL,
    [StaffID] int NULL,
    [StatuTime] datetime NULL
)
GO

CREATE TABLE [dbo].[TableSeatOrder] (
    [IsPay] int NULL DEFAULT 0,
    [OrderID] int NULL,
    [SeatNo] int NULL,
    [ServerCharge] money NULL DEFAULT 0,
    [TableID] int NULL
)
GO

CREATE TABLE [dbo].[TableStatuColor] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColorID] int NULL
)
GO

CREATE TABLE [dbo].[TableStatus] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaID] int NULL,
    [Capacity] int NULL,
    [Cost] money NULL DEFAULT 0,
    [Height] int NULL,
    [IsDelete] bit NULL DEFAULT 0,
    [OrderTime] datetime NULL,
    [StartX] int NULL,
    [StartY] int NULL,
    [TableName] nvarchar(200) NULL,
    [TableShape] int NULL,
    [TableStatuID] int NULL,
    [Width] int NULL
)
GO

CREATE TABLE [dbo].[TelMessageLog] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreatedTime] datetime NULL,
    [PhoneNumber] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[TempComment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [IsDelete] bit NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Price] money NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[TempDish] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [ClassTypeID] int NULL,
    [IsDeleted] bit NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [Price] money NULL DEFAULT 0,
    [VatConfigID] int NULL
)
GO

CREATE TABLE [dbo].[TempOrderDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Abbreviation] nvarchar(200) NULL,
    [Advanced] int NULL DEFAULT 0,
    [Calorie] int NULL,
    [CanAddSide] bit NULL DEFAULT 0,
    [ClassTypeID] int NULL,
    [CommentPrice] money NULL DEFAULT 0,
    [CountComment] nvarchar(200) NULL,
    [CountPrice] money NULL DEFAULT 0,
    [CountStaffID] int NULL,
    [CreatedTime] datetime NULL,
    [DefaultQuantity] int NULL DEFAULT 0,
    [DeletedTime] datetime NULL,
    [DeleteStaffID] int NULL,
    [Deposit] bit NULL DEFAULT 0,
    [DepositConfigId] int NULL,
    [DepositPrice] money NULL DEFAULT 0,
    [DishComment] nvarchar(200) NULL,
    [DishID] int NULL,
    [DishIndex] int NULL DEFAULT 0,
    [DishQuantity] int NULL DEFAULT 0,
    [IsBundle] bit NULL DEFAULT 0,
    [IsComment] bit NULL DEFAULT 0,
    [IsDeleted] bit NULL DEFAULT 0,
    [IsFree] bit NULL DEFAULT 0,
    [IsPrintHeader] bit NULL DEFAULT 0,
    [IsSuite] bit NULL DEFAULT 0,
    [Items] int NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [OrderDetailID] int NULL DEFAULT 0,
    [OrderID] int NULL,
    [PizzaBaseID] int NULL,
    [PizzaCheeseID] int NULL,
    [PizzaSauceID] int NULL,
    [PizzaSizeID] int NULL,
    [PizzaSplit] decimal(18, 2) NULL,
    [PizzaTypeID] int NULL,
    [Price] money NULL DEFAULT 0,
    [PrimePrice] money NULL DEFAULT 0,
    [PrintSeparate] int NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL,
    [ShareNum] int NULL DEFAULT 0,
    [SuiteID] int NULL DEFAULT 0,
    [SuiteIndex] int NULL DEFAULT 0,
    [TakeStaffID] int NULL,
    [TempDishID] int NULL,
    [TempID] int NULL DEFAULT 0,
    [ToppingPrice] money NULL DEFAULT 0,
    [Vat] money NULL DEFAULT 0,
    [VatConfigID] int NULL,
    [WebOrderDetailID] int NULL
)
GO

CREATE TABLE [dbo].[TempOrderDetailBundle] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BundleIndex] int NULL,
    [DepositConfigId] int NULL,
    [DepositPrice] money NULL DEFAULT 0,
    [DishCombinationId] int NULL,
    [DishID] int NULL,
    [IsDefault] bit NULL DEFAULT 0,
    [IsDisplayTitle] bit NULL DEFAULT 0,
    [IsMinus] bit NULL DEFAULT 0,
    [ModuleId] int NULL,
    [ModuleName1] nvarchar(200) NULL,
    [ModuleName2] nvarchar(200) NULL,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [OrderDetailID] int NULL,
    [PartName1] nvarchar(200) NULL,
    [PartName2] nvarchar(200) NULL,
    [PartPrintSeparate] int NULL DEFAULT 0,
    [PartSeparateStr] nvarchar(200) NULL,
    [Price] money NULL DEFAULT 0,
    [PrintSeparate] int NULL DEFAULT 0,
    [PrintTitle] bit NULL DEFAULT 0,
    [SeparateStr] nvarchar(200) NULL,
    [Vat] money NULL DEFAULT 0,
    [ModuleSequence] int NULL,
    [PartSequence] int NULL,
    [PartId] int NULL
)
GO

CREATE TABLE [dbo].[TempOrderDetailComment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calorie] int NULL,
    [CommentActionID] int NULL,
    [CommentID] int NULL,
    [CommentPrice] money NULL DEFAULT 0,
    [NameLanguage1] nvarchar(200) NULL,
    [NameLanguage2] nvarchar(200) NULL,
    [OrderDetailID] int NULL,
    [TempCommentID] int NULL
)
GO

CREATE TABLE [dbo].[TempOrderDetailTable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DishNum] int NULL DEFAULT 0,
    [OrderDetailID] int NULL,
    [SeatNo] int NULL,
    [TableID] int NULL
)
GO

CREATE TABLE [dbo].[TempOrderDetailToppingDetail] (
    [IsBaseTopping] bit NULL DEFAULT 0,
    [IsMinus] bit NULL DEFAULT 0,
    [IsPrint] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL,
    [OrderDetailID] int NULL,
    [Position] int NULL,
    [ToppingID] int NULL
)
GO

CREATE TABLE [dbo].[TempOrders] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BillComment] nvarchar(200) NULL,
    [Cost] money NULL DEFAULT 0,
    [CountComment] nvarchar(200) NULL,
    [CountPrice] money NULL DEFAULT 0,
    [CouponDiscount] money NULL DEFAULT 0,
    [CouponDiscountRate] decimal(18, 4) NULL DEFAULT 0,
    [CouponDiscountValue] money NULL DEFAULT 0,
    [CouponEasydishPay] bit NULL DEFAULT 0,
    [CouponEntityID] bigint NULL DEFAULT 0,
    [CouponID] int NULL,
    [CreatedTime] datetime NULL DEFAULT GETDATE(),
    [CustomerAddressID] int NULL,
    [CustomerID] int NULL,
    [CustomerName] nvarchar(200) NULL,
    [CustomerNum] int NULL DEFAULT 0,
    [CustomerPhoneID] int NULL,
    [DeliveryAreaID] int NULL,
    [DeliveryCharge] money NULL DEFAULT 0,
    [DepositPrice] money NULL DEFAULT 0,
    [EposID] int NULL,
    [InDayNumber] int NULL,
    [IsCanceled] bit NULL DEFAULT 0,
    [IsJusteat] bit NULL DEFAULT 0,
    [IsManualSetServiceCharge] bit NULL DEFAULT 0,
    [IsProcessing] bit NULL DEFAULT 0,
    [IsSendKitchen] bit NULL DEFAULT 0,
    [IsVoucherUsed] bit NULL DEFAULT 0,
    [IsWebOrder] bit NULL DEFAULT 0,
    [JusteatNumber] nvarchar(200) NULL,
    [OldOrderID] int NULL,
    [OrderOpenStaff] int NULL,
    [OrderSource] int NULL DEFAULT 0,
    [OrderTypeID] int NULL,
    [PaymentFee] money NULL DEFAULT 0,
    [ReadyTime] datetime NULL,
    [RealOrderID] int NULL DEFAULT 0,
    [ReferenceID] int NULL,
    [ServiceAmount] money NULL DEFAULT 0,
    [ServiceFee] money NULL DEFAULT 0,
    [ShiftID] int NULL,
    [ShopReadyTime] datetime NULL,
    [StateID] int NULL DEFAULT 0,
    [TableID] int NULL,
    [TableNumber] int NULL DEFAULT 0,
    [Vat] money NULL DEFAULT 0,
    [WebCustomerID] int NULL,
    [WebOrderID] int NULL,
    [IsLock] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[TempPayTransaction] (
    [Amount] money NULL DEFAULT 0,
    [OrderID] int NULL,
    [PayType] int NULL,
    [ReferenceID] int NULL
)
GO

CREATE TABLE [dbo].[TempPointOrder] (
    [Issue] money NULL DEFAULT 0,
    [IsWebOrder] bit NULL DEFAULT 0,
    [OrderID] int NULL,
    [PointId] int NULL,
    [Redeem] money NULL DEFAULT 0,
    [TrackNum] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[TempTableOrderStatu] (
    [OrderID] int NULL,
    [OrderStatuID] int NULL,
    [ServiceNumber] int NULL,
    [ServiceType] int NULL,
    [StaffID] int NULL,
    [StatuTime] datetime NULL
)
GO

CREATE TABLE [dbo].[TempTableSeatOrder] (
    [IsPay] int NULL DEFAULT 0,
    [OrderID] int NULL,
    [SeatNo] int NULL,
    [TableID] int NULL
)
GO

CREATE TABLE [dbo].[ToppingPricePlan] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[ToppingPricePlanDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [EndRange] int NULL,
    [IsPremium] bit NULL DEFAULT 0,
    [StartRange] int NULL,
    [ToppingPricePlanID] int NULL
)
GO

CREATE TABLE [dbo].[Trace] (
    [OrderID] int NULL,
    [TraceNum] nvarchar(200) NULL,
    [WebOrderID] int NULL
)
GO

CREATE TABLE [dbo].[TransionName] (
    [ID] int NOT NULL PRIMARY KEY,
    [Name] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[UpdateFileTable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FileName] nvarchar(200) NULL,
    [FileUrl] nvarchar(200) NULL,
    [Version] nvarchar(200) NULL,
    [FileMD5] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[VatConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsApplied] bit NULL DEFAULT 0,
    [IsVatIncluded] bit NULL DEFAULT 0,
    [Name] nvarchar(200) NULL,
    [Rate] decimal(18, 4) NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Voucher] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerID] int NULL,
    [ExpiredTime] datetime NULL,
    [IsUsed] bit NULL DEFAULT 0,
    [IsValid] bit NULL DEFAULT 0,
    [Value] money NULL DEFAULT 0,
    [Type] int NULL
)
GO

CREATE TABLE [dbo].[WebOrders] (
    [ReadyTime] datetime NULL,
    [WebOrderID] int NULL
)
GO
