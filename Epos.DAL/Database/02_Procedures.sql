-- Epos database: the stored procedures the program calls (SQL Server, T-SQL).
-- Run after 01_Tables.sql. The phone functions DPwdMothod/EPwdMothod are created by the
-- program itself (CustomerDao.InitCustomerPhoneAES) at the first login.

-- Moves a temporary order (TempOrders/TempOrderDetail...) into the real order tables.
-- Paying (OrderDao.PayOrders): all amounts are passed; the real order is created, or replaced
-- when @RealOrderID is set, and the temporary order is removed.
-- Finishing an order that is already real (OrderDao.FinishOrder): only @TempOrderID and
-- @RealOrderID are passed; the real order takes the temporary order's dishes and amounts and
-- the temporary order stays open for payment.
-- @orderId returns the real order id.
CREATE PROCEDURE [dbo].[OrderFromTempToReal]
    @TempOrderID int,
    @RealOrderID int = 0,
    @Cost money = NULL,
    @DisCountCost money = 0,
    @PointCountPrice money = 0,
    @Vat money = NULL,
    @DepositPrice money = NULL,
    @StaffID int = NULL,
    @DeliveryCharge money = NULL,
    @VoucherID nvarchar(50) = '',
    @BusinessID int = NULL,
    @Credit money = 0,
    @RadNum int = 1,
    @CouponDiscount money = 0,
    @CouponDiscountRate decimal(18, 4) = 0,
    @CouponDiscountValue money = 0,
    @CouponID int = 0,
    @CouponEntityID bigint = 0,
    @TempInDayNumber int = 0,
    @orderId int = 0 OUTPUT
AS
BEGIN
    DECLARE @IsPay bit
    DECLARE @ShiftID int
    DECLARE @CustomerID int
    DECLARE @ReferenceID int
    DECLARE @InDayNumber int

    SET @orderId = 0
    IF NOT EXISTS (SELECT ID FROM TempOrders WHERE ID = @TempOrderID)
    BEGIN
        SELECT @orderId
        RETURN
    END

    SET @IsPay = 1
    IF @Cost IS NULL
        SET @IsPay = 0
    IF @RealOrderID IS NULL
        SET @RealOrderID = 0

    SELECT @ShiftID = ShiftID, @CustomerID = CustomerID, @ReferenceID = ReferenceID
    FROM TempOrders WHERE ID = @TempOrderID

    IF @IsPay = 0
        SELECT @Cost = Cost, @Vat = Vat, @DepositPrice = DepositPrice, @DeliveryCharge = DeliveryCharge
        FROM TempOrders WHERE ID = @TempOrderID
    IF @Vat IS NULL
        SELECT @Vat = Vat FROM TempOrders WHERE ID = @TempOrderID
    IF @DepositPrice IS NULL
        SELECT @DepositPrice = DepositPrice FROM TempOrders WHERE ID = @TempOrderID
    IF @DeliveryCharge IS NULL
        SELECT @DeliveryCharge = DeliveryCharge FROM TempOrders WHERE ID = @TempOrderID

    IF @RealOrderID = 0
    BEGIN
        IF @BusinessID IS NULL
            SELECT @BusinessID = BusinessID FROM Shift WHERE ID = @ShiftID
        IF @TempInDayNumber IS NOT NULL AND @TempInDayNumber > 0
            SET @InDayNumber = @TempInDayNumber
        ELSE
            SELECT @InDayNumber = ISNULL(MAX(Orders.InDayNumber), 0) + 1
            FROM Orders INNER JOIN Shift ON Orders.ShiftID = Shift.ID
            WHERE Shift.BusinessID = @BusinessID
        IF @ReferenceID IS NULL
            SELECT @ReferenceID = ISNULL(MAX(ReferenceID), 0) + ISNULL(@RadNum, 1) FROM Orders

        INSERT INTO Orders (OrderTypeID, ShiftID, CreatedTime, ReadyTime, CustomerID, CustomerAddressID, CustomerPhoneID,
            CustomerName, CustomerNum, OrderOpenStaff, BillComment, CountComment, IsWebOrder, WebOrderID, ReferenceID,
            InDayNumber, TableID, TableNumber, DeliveryAreaID, ServiceFee, ServiceAmount, PaymentFee, IsJusteat,
            JusteatNumber, OrderSource, CouponEasydishPay, IsCanceled, Cost, CountPrice, PointCountPrice, Vat,
            DepositPrice, DeliveryCharge, CouponDiscount, CouponDiscountRate, CouponDiscountValue, CouponID, CouponEntityID)
        SELECT OrderTypeID, ShiftID, CreatedTime, ReadyTime, CustomerID, CustomerAddressID, CustomerPhoneID,
            CustomerName, CustomerNum, ISNULL(OrderOpenStaff, @StaffID), BillComment, CountComment, IsWebOrder, WebOrderID, @ReferenceID,
            @InDayNumber, TableID, TableNumber, DeliveryAreaID, ISNULL(ServiceFee, 0), ISNULL(ServiceAmount, 0), ISNULL(PaymentFee, 0), ISNULL(IsJusteat, 0),
            JusteatNumber, ISNULL(OrderSource, 0), ISNULL(CouponEasydishPay, 0), 0, ISNULL(@Cost, 0),
            CASE WHEN @IsPay = 1 THEN ISNULL(@DisCountCost, 0) ELSE ISNULL(CountPrice, 0) END,
            ISNULL(@PointCountPrice, 0), ISNULL(@Vat, 0), ISNULL(@DepositPrice, 0), ISNULL(@DeliveryCharge, 0),
            CASE WHEN @IsPay = 1 THEN ISNULL(@CouponDiscount, 0) ELSE ISNULL(CouponDiscount, 0) END,
            CASE WHEN @IsPay = 1 THEN ISNULL(@CouponDiscountRate, 0) ELSE ISNULL(CouponDiscountRate, 0) END,
            CASE WHEN @IsPay = 1 THEN ISNULL(@CouponDiscountValue, 0) ELSE ISNULL(CouponDiscountValue, 0) END,
            CASE WHEN @IsPay = 1 THEN @CouponID ELSE CouponID END,
            CASE WHEN @IsPay = 1 THEN ISNULL(@CouponEntityID, 0) ELSE ISNULL(CouponEntityID, 0) END
        FROM TempOrders WHERE ID = @TempOrderID

        SET @orderId = IDENT_CURRENT('Orders')

        IF @IsPay = 1 AND @CustomerID IS NOT NULL AND @CustomerID <> 0
        BEGIN
            UPDATE Customer SET Expenditure = ISNULL(Expenditure, 0) + ISNULL(@Cost, 0) WHERE ID = @CustomerID
            IF @Credit IS NOT NULL AND @Credit > 0
                UPDATE Customer SET Credit = ISNULL(Credit, 0) - @Credit WHERE ID = @CustomerID
        END
    END
    ELSE
    BEGIN
        SET @orderId = @RealOrderID

        UPDATE Orders SET
            OrderTypeID = (SELECT OrderTypeID FROM TempOrders WHERE ID = @TempOrderID),
            ReadyTime = (SELECT ReadyTime FROM TempOrders WHERE ID = @TempOrderID),
            CustomerID = (SELECT CustomerID FROM TempOrders WHERE ID = @TempOrderID),
            CustomerAddressID = (SELECT CustomerAddressID FROM TempOrders WHERE ID = @TempOrderID),
            CustomerPhoneID = (SELECT CustomerPhoneID FROM TempOrders WHERE ID = @TempOrderID),
            CustomerNum = (SELECT CustomerNum FROM TempOrders WHERE ID = @TempOrderID),
            BillComment = (SELECT BillComment FROM TempOrders WHERE ID = @TempOrderID),
            TableNumber = (SELECT TableNumber FROM TempOrders WHERE ID = @TempOrderID),
            ServiceFee = (SELECT ISNULL(ServiceFee, 0) FROM TempOrders WHERE ID = @TempOrderID),
            PaymentFee = (SELECT ISNULL(PaymentFee, 0) FROM TempOrders WHERE ID = @TempOrderID),
            Cost = ISNULL(@Cost, 0),
            Vat = ISNULL(@Vat, 0),
            DepositPrice = ISNULL(@DepositPrice, 0),
            DeliveryCharge = ISNULL(@DeliveryCharge, 0)
        WHERE ID = @orderId

        IF @IsPay = 1
            UPDATE Orders SET CountPrice = ISNULL(@DisCountCost, 0), PointCountPrice = ISNULL(@PointCountPrice, 0),
                CouponDiscount = ISNULL(@CouponDiscount, 0), CouponDiscountRate = ISNULL(@CouponDiscountRate, 0),
                CouponDiscountValue = ISNULL(@CouponDiscountValue, 0), CouponID = @CouponID,
                CouponEntityID = ISNULL(@CouponEntityID, 0)
            WHERE ID = @orderId
        ELSE
            UPDATE Orders SET CountPrice = (SELECT ISNULL(CountPrice, 0) FROM TempOrders WHERE ID = @TempOrderID)
            WHERE ID = @orderId

        DELETE FROM OrderDetailComment WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID = @orderId)
        DELETE FROM OrderDetailToppingDetail WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID = @orderId)
        DELETE FROM OrderDetailBundle WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID = @orderId)
        DELETE FROM OrderDetailTable WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID = @orderId)
        DELETE FROM OrderDetail WHERE OrderID = @orderId
    END

    -- dishes: OrderDetail.TempID keeps the TempOrderDetail id they came from
    INSERT INTO OrderDetail (OrderID, TempID, Abbreviation, Advanced, Calorie, CanAddSide, ClassTypeID, CommentPrice,
        CountComment, CountPrice, CountStaffID, CreatedTime, DefaultQuantity, DeletedTime, DeleteStaffID, Deposit,
        DepositConfigId, DepositPrice, DishComment, DishID, DishIndex, DishQuantity, IsBundle, IsComment, IsDeleted,
        IsFree, IsPrintHeader, IsSuite, Items, NameLanguage1, NameLanguage2, OrderDetailID, PizzaBaseID, PizzaCheeseID,
        PizzaSauceID, PizzaSizeID, PizzaSplit, PizzaTypeID, Price, PrimePrice, PrintSeparate, SeparateStr, ShareNum,
        SuiteID, SuiteIndex, TakeStaffID, TempDishID, ToppingPrice, Vat, VatConfigID, WebOrderDetailID)
    SELECT @orderId, ID, Abbreviation, Advanced, Calorie, CanAddSide, ClassTypeID, CommentPrice,
        CountComment, CountPrice, CountStaffID, CreatedTime, DefaultQuantity, DeletedTime, DeleteStaffID, Deposit,
        DepositConfigId, DepositPrice, DishComment, DishID, DishIndex, DishQuantity, IsBundle, IsComment, IsDeleted,
        IsFree, IsPrintHeader, IsSuite, Items, NameLanguage1, NameLanguage2, OrderDetailID, PizzaBaseID, PizzaCheeseID,
        PizzaSauceID, PizzaSizeID, PizzaSplit, PizzaTypeID, Price, PrimePrice, PrintSeparate, SeparateStr, ShareNum,
        SuiteID, SuiteIndex, TakeStaffID, TempDishID, ToppingPrice, Vat, VatConfigID, WebOrderDetailID
    FROM TempOrderDetail WHERE OrderID = @TempOrderID

    UPDATE OrderDetail SET SuiteID = (SELECT TOP (1) od1.ID FROM OrderDetail AS od1 WHERE od1.OrderID = @orderId AND od1.TempID = OrderDetail.SuiteID)
    WHERE OrderID = @orderId AND SuiteID <> 0
    UPDATE OrderDetail SET OrderDetailID = (SELECT TOP (1) od1.ID FROM OrderDetail AS od1 WHERE od1.OrderID = @orderId AND od1.TempID = OrderDetail.OrderDetailID)
    WHERE OrderID = @orderId AND OrderDetailID <> 0

    INSERT INTO OrderDetailComment (OrderDetailID, Calorie, CommentActionID, CommentID, CommentPrice, NameLanguage1, NameLanguage2, TempCommentID)
    SELECT OrderDetail.ID, c.Calorie, c.CommentActionID, c.CommentID, c.CommentPrice, c.NameLanguage1, c.NameLanguage2, c.TempCommentID
    FROM TempOrderDetailComment AS c INNER JOIN OrderDetail ON c.OrderDetailID = OrderDetail.TempID
    WHERE OrderDetail.OrderID = @orderId

    INSERT INTO OrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint)
    SELECT OrderDetail.ID, t.ToppingID, t.Name, t.Position, t.IsBaseTopping, t.IsMinus, t.IsPrint
    FROM TempOrderDetailToppingDetail AS t INNER JOIN OrderDetail ON t.OrderDetailID = OrderDetail.TempID
    WHERE OrderDetail.OrderID = @orderId

    INSERT INTO OrderDetailBundle (OrderDetailID, BundleIndex, DepositConfigId, DepositPrice, DishCombinationId, DishID,
        IsDefault, IsDisplayTitle, IsMinus, ModuleId, ModuleName1, ModuleName2, ModuleSequence, NameLanguage1, NameLanguage2,
        PartId, PartName1, PartName2, PartPrintSeparate, PartSeparateStr, PartSequence, Price, PrintSeparate, PrintTitle,
        SeparateStr, Vat)
    SELECT OrderDetail.ID, b.BundleIndex, b.DepositConfigId, b.DepositPrice, b.DishCombinationId, b.DishID,
        b.IsDefault, b.IsDisplayTitle, b.IsMinus, b.ModuleId, b.ModuleName1, b.ModuleName2, b.ModuleSequence, b.NameLanguage1, b.NameLanguage2,
        b.PartId, b.PartName1, b.PartName2, b.PartPrintSeparate, b.PartSeparateStr, b.PartSequence, b.Price, b.PrintSeparate, b.PrintTitle,
        b.SeparateStr, b.Vat
    FROM TempOrderDetailBundle AS b INNER JOIN OrderDetail ON b.OrderDetailID = OrderDetail.TempID
    WHERE OrderDetail.OrderID = @orderId

    INSERT INTO OrderDetailTable (OrderDetailID, TableID, SeatNo, DishNum)
    SELECT OrderDetail.ID, s.TableID, s.SeatNo, s.DishNum
    FROM TempOrderDetailTable AS s INNER JOIN OrderDetail ON s.OrderDetailID = OrderDetail.TempID
    WHERE OrderDetail.OrderID = @orderId

    IF EXISTS (SELECT OrderID FROM TempTableSeatOrder WHERE OrderID = @TempOrderID)
    BEGIN
        DELETE FROM TableSeatOrder WHERE OrderID = @orderId
        INSERT INTO TableSeatOrder (OrderID, TableID, SeatNo, IsPay)
        SELECT @orderId, TableID, SeatNo, IsPay FROM TempTableSeatOrder WHERE OrderID = @TempOrderID
    END
    IF EXISTS (SELECT OrderID FROM TempTableOrderStatu WHERE OrderID = @TempOrderID)
    BEGIN
        DELETE FROM TableOrderStatu WHERE OrderID = @orderId AND OrderStatuID <> 4
        INSERT INTO TableOrderStatu (OrderID, OrderStatuID, StatuTime, StaffID, ServiceNumber, ServiceType)
        SELECT @orderId, OrderStatuID, StatuTime, StaffID, ServiceNumber, ServiceType FROM TempTableOrderStatu WHERE OrderID = @TempOrderID
    END

    INSERT INTO PointOrder (OrderID, Issue, Redeem, IsWebOrder, TrackNum)
    SELECT @orderId, Issue, Redeem, IsWebOrder, TrackNum FROM TempPointOrder WHERE OrderID = @TempOrderID
    DELETE FROM TempPointOrder WHERE OrderID = @TempOrderID

    IF @IsPay = 1
    BEGIN
        IF @VoucherID IS NOT NULL AND @VoucherID <> ''
            UPDATE Voucher SET IsUsed = 1 WHERE CAST(ID AS nvarchar(50)) = @VoucherID

        DELETE FROM TempOrderDetailComment WHERE OrderDetailID IN (SELECT ID FROM TempOrderDetail WHERE OrderID = @TempOrderID)
        DELETE FROM TempOrderDetailToppingDetail WHERE OrderDetailID IN (SELECT ID FROM TempOrderDetail WHERE OrderID = @TempOrderID)
        DELETE FROM TempOrderDetailBundle WHERE OrderDetailID IN (SELECT ID FROM TempOrderDetail WHERE OrderID = @TempOrderID)
        DELETE FROM TempOrderDetailTable WHERE OrderDetailID IN (SELECT ID FROM TempOrderDetail WHERE OrderID = @TempOrderID)
        DELETE FROM TempOrderDetail WHERE OrderID = @TempOrderID
        DELETE FROM TempTableSeatOrder WHERE OrderID = @TempOrderID
        DELETE FROM TempTableOrderStatu WHERE OrderID = @TempOrderID
        DELETE FROM TempOrders WHERE ID = @TempOrderID
    END
    ELSE
        UPDATE TempOrders SET RealOrderID = @orderId WHERE ID = @TempOrderID

    SELECT @orderId
END
GO

-- The same move for web orders (OrderDao.PayWebOrders).
CREATE PROCEDURE [dbo].[OrderFromTempToRealNew]
    @TempOrderID int,
    @RealOrderID int = 0,
    @Cost money = NULL,
    @DisCountCost money = 0,
    @PointCountPrice money = 0,
    @Vat money = NULL,
    @DepositPrice money = NULL,
    @StaffID int = NULL,
    @DeliveryCharge money = NULL,
    @VoucherID nvarchar(50) = '',
    @BusinessID int = NULL,
    @Credit money = 0,
    @RadNum int = 1,
    @CouponDiscount money = 0,
    @CouponDiscountRate decimal(18, 4) = 0,
    @CouponDiscountValue money = 0,
    @CouponID int = 0,
    @CouponEntityID bigint = 0,
    @TempInDayNumber int = 0,
    @orderId int = 0 OUTPUT
AS
BEGIN
    EXEC [dbo].[OrderFromTempToReal] @TempOrderID = @TempOrderID, @RealOrderID = @RealOrderID, @Cost = @Cost,
        @DisCountCost = @DisCountCost, @PointCountPrice = @PointCountPrice, @Vat = @Vat, @DepositPrice = @DepositPrice,
        @StaffID = @StaffID, @DeliveryCharge = @DeliveryCharge, @VoucherID = @VoucherID, @BusinessID = @BusinessID,
        @Credit = @Credit, @RadNum = @RadNum, @CouponDiscount = @CouponDiscount, @CouponDiscountRate = @CouponDiscountRate,
        @CouponDiscountValue = @CouponDiscountValue, @CouponID = @CouponID, @CouponEntityID = @CouponEntityID,
        @TempInDayNumber = @TempInDayNumber, @orderId = @orderId OUTPUT
END
GO

-- Opens a real order again as a temporary order (OrderDao.NewOrder for a paid order).
-- TempOrderDetail.TempID keeps the OrderDetail id each dish came from.
-- @TempOrderID returns the new temporary order id.
CREATE PROCEDURE [dbo].[OrderFromRealToTemp]
    @orderId int,
    @EposID int,
    @TempOrderID int = 0 OUTPUT
AS
BEGIN
    SET @TempOrderID = 0
    IF NOT EXISTS (SELECT ID FROM Orders WHERE ID = @orderId)
    BEGIN
        SELECT @TempOrderID
        RETURN
    END

    INSERT INTO TempOrders (RealOrderID, EposID, StateID, IsManualSetServiceCharge, IsVoucherUsed, IsProcessing,
        OrderTypeID, ShiftID, CreatedTime, ReadyTime, CustomerID, CustomerAddressID, CustomerPhoneID, CustomerName,
        CustomerNum, OrderOpenStaff, BillComment, CountComment, IsWebOrder, WebOrderID, ReferenceID, InDayNumber,
        TableID, TableNumber, DeliveryAreaID, DeliveryCharge, ServiceFee, ServiceAmount, PaymentFee, IsJusteat,
        JusteatNumber, OrderSource, CouponEasydishPay, IsCanceled, Cost, CountPrice, Vat, DepositPrice,
        CouponDiscount, CouponDiscountRate, CouponDiscountValue, CouponID, CouponEntityID)
    SELECT @orderId, @EposID, 0, 0, 0, 0,
        OrderTypeID, ShiftID, CreatedTime, ReadyTime, CustomerID, CustomerAddressID, CustomerPhoneID, CustomerName,
        CustomerNum, OrderOpenStaff, BillComment, CountComment, IsWebOrder, WebOrderID, ReferenceID, InDayNumber,
        TableID, TableNumber, DeliveryAreaID, DeliveryCharge, ServiceFee, ServiceAmount, PaymentFee, IsJusteat,
        JusteatNumber, OrderSource, CouponEasydishPay, IsCanceled, Cost, CountPrice, Vat, DepositPrice,
        CouponDiscount, CouponDiscountRate, CouponDiscountValue, CouponID, CouponEntityID
    FROM Orders WHERE ID = @orderId

    SET @TempOrderID = IDENT_CURRENT('TempOrders')

    INSERT INTO TempOrderDetail (OrderID, TempID, Abbreviation, Advanced, Calorie, CanAddSide, ClassTypeID, CommentPrice,
        CountComment, CountPrice, CountStaffID, CreatedTime, DefaultQuantity, DeletedTime, DeleteStaffID, Deposit,
        DepositConfigId, DepositPrice, DishComment, DishID, DishIndex, DishQuantity, IsBundle, IsComment, IsDeleted,
        IsFree, IsPrintHeader, IsSuite, Items, NameLanguage1, NameLanguage2, OrderDetailID, PizzaBaseID, PizzaCheeseID,
        PizzaSauceID, PizzaSizeID, PizzaSplit, PizzaTypeID, Price, PrimePrice, PrintSeparate, SeparateStr, ShareNum,
        SuiteID, SuiteIndex, TakeStaffID, TempDishID, ToppingPrice, Vat, VatConfigID, WebOrderDetailID)
    SELECT @TempOrderID, ID, Abbreviation, Advanced, Calorie, CanAddSide, ClassTypeID, CommentPrice,
        CountComment, CountPrice, CountStaffID, CreatedTime, DefaultQuantity, DeletedTime, DeleteStaffID, Deposit,
        DepositConfigId, DepositPrice, DishComment, DishID, DishIndex, DishQuantity, IsBundle, IsComment, IsDeleted,
        IsFree, IsPrintHeader, IsSuite, Items, NameLanguage1, NameLanguage2, OrderDetailID, PizzaBaseID, PizzaCheeseID,
        PizzaSauceID, PizzaSizeID, PizzaSplit, PizzaTypeID, Price, PrimePrice, PrintSeparate, SeparateStr, ShareNum,
        SuiteID, SuiteIndex, TakeStaffID, TempDishID, ToppingPrice, Vat, VatConfigID, WebOrderDetailID
    FROM OrderDetail WHERE OrderID = @orderId

    UPDATE TempOrderDetail SET SuiteID = (SELECT TOP (1) od1.ID FROM TempOrderDetail AS od1 WHERE od1.OrderID = @TempOrderID AND od1.TempID = TempOrderDetail.SuiteID)
    WHERE OrderID = @TempOrderID AND SuiteID <> 0
    UPDATE TempOrderDetail SET OrderDetailID = (SELECT TOP (1) od1.ID FROM TempOrderDetail AS od1 WHERE od1.OrderID = @TempOrderID AND od1.TempID = TempOrderDetail.OrderDetailID)
    WHERE OrderID = @TempOrderID AND OrderDetailID <> 0

    INSERT INTO TempOrderDetailComment (OrderDetailID, Calorie, CommentActionID, CommentID, CommentPrice, NameLanguage1, NameLanguage2, TempCommentID)
    SELECT TempOrderDetail.ID, c.Calorie, c.CommentActionID, c.CommentID, c.CommentPrice, c.NameLanguage1, c.NameLanguage2, c.TempCommentID
    FROM OrderDetailComment AS c INNER JOIN TempOrderDetail ON c.OrderDetailID = TempOrderDetail.TempID
    WHERE TempOrderDetail.OrderID = @TempOrderID

    INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint)
    SELECT TempOrderDetail.ID, t.ToppingID, t.Name, t.Position, t.IsBaseTopping, t.IsMinus, t.IsPrint
    FROM OrderDetailToppingDetail AS t INNER JOIN TempOrderDetail ON t.OrderDetailID = TempOrderDetail.TempID
    WHERE TempOrderDetail.OrderID = @TempOrderID

    INSERT INTO TempOrderDetailBundle (OrderDetailID, BundleIndex, DepositConfigId, DepositPrice, DishCombinationId, DishID,
        IsDefault, IsDisplayTitle, IsMinus, ModuleId, ModuleName1, ModuleName2, ModuleSequence, NameLanguage1, NameLanguage2,
        PartId, PartName1, PartName2, PartPrintSeparate, PartSeparateStr, PartSequence, Price, PrintSeparate, PrintTitle,
        SeparateStr, Vat)
    SELECT TempOrderDetail.ID, b.BundleIndex, b.DepositConfigId, b.DepositPrice, b.DishCombinationId, b.DishID,
        b.IsDefault, b.IsDisplayTitle, b.IsMinus, b.ModuleId, b.ModuleName1, b.ModuleName2, b.ModuleSequence, b.NameLanguage1, b.NameLanguage2,
        b.PartId, b.PartName1, b.PartName2, b.PartPrintSeparate, b.PartSeparateStr, b.PartSequence, b.Price, b.PrintSeparate, b.PrintTitle,
        b.SeparateStr, b.Vat
    FROM OrderDetailBundle AS b INNER JOIN TempOrderDetail ON b.OrderDetailID = TempOrderDetail.TempID
    WHERE TempOrderDetail.OrderID = @TempOrderID

    INSERT INTO TempOrderDetailTable (OrderDetailID, TableID, SeatNo, DishNum)
    SELECT TempOrderDetail.ID, s.TableID, s.SeatNo, s.DishNum
    FROM OrderDetailTable AS s INNER JOIN TempOrderDetail ON s.OrderDetailID = TempOrderDetail.TempID
    WHERE TempOrderDetail.OrderID = @TempOrderID

    INSERT INTO TempTableSeatOrder (OrderID, TableID, SeatNo, IsPay)
    SELECT @TempOrderID, TableID, SeatNo, IsPay FROM TableSeatOrder WHERE OrderID = @orderId

    INSERT INTO TempTableOrderStatu (OrderID, OrderStatuID, StatuTime, StaffID, ServiceNumber, ServiceType)
    SELECT @TempOrderID, OrderStatuID, StatuTime, StaffID, ServiceNumber, ServiceType FROM TableOrderStatu WHERE OrderID = @orderId

    SELECT @TempOrderID
END
GO

-- VAT of a real order per VAT rate (OrderDao.UpdateOrderVat):
-- first the amounts worked out from the dishes, then the OrderVat rows already stored (OpID 0 = not yet matched).
CREATE PROCEDURE [dbo].[GetOrderVat_Procedure]
    @orderId int
AS
BEGIN
    SELECT ISNULL(VatConfigID, 0) AS VatConfigID, SUM(Vat * DishQuantity) AS VatAmount, SUM(Price * DishQuantity) AS VatRevenue
    FROM OrderDetail
    WHERE OrderID = @orderId AND IsDeleted = 0 AND SuiteID = 0
    GROUP BY ISNULL(VatConfigID, 0)

    SELECT ID, VatConfigID, VatAmount, VatRevenue, 0 AS OpID
    FROM OrderVat WHERE OrderID = @orderId
END
GO

-- VAT of a temporary order per VAT rate (OrderDao.GetOrderVat type 1), in the shape of the real order's list.
CREATE PROCEDURE [dbo].[GetTempOrderVat_Procedure]
    @orderId int
AS
BEGIN
    SELECT TempOrderDetail.VatConfigID, SUM(TempOrderDetail.Price * TempOrderDetail.DishQuantity) AS VatRevenue,
        SUM(TempOrderDetail.Vat * TempOrderDetail.DishQuantity) AS VatAmount, VatConfig.Name
    FROM TempOrderDetail INNER JOIN VatConfig ON TempOrderDetail.VatConfigID = VatConfig.ID
    WHERE TempOrderDetail.OrderID = @orderId AND TempOrderDetail.IsDeleted = 0 AND TempOrderDetail.SuiteID = 0
    GROUP BY TempOrderDetail.VatConfigID, VatConfig.Name
END
GO

-- Price of the toppings of a pizza size by a topping price plan (same rule as EditPizzaForm.GetToppingPrice):
-- one range: number * price; else the price of the first range that holds the number;
-- above the last range: the last range's price plus the first range's price per extra topping.
CREATE PROCEDURE [dbo].[Get_ToppingPrice_Procedure]
    @SizeID int,
    @ToppingNum decimal(18, 2),
    @ToppingPricePlan int,
    @ToppingPrice money = 0 OUTPUT
AS
BEGIN
    DECLARE @Ranges int
    DECLARE @FirstPrice money
    DECLARE @MaxEnd decimal(18, 2)
    DECLARE @MaxPrice money

    SET @ToppingPrice = 0
    IF @ToppingNum IS NULL OR @ToppingNum <= 0
        RETURN

    SELECT @Ranges = COUNT(a.ID)
    FROM ToppingPricePlanDetail AS a INNER JOIN SizeToppingPricePlanDetail AS b ON a.ID = b.ToppingPricePlanDetailID
    WHERE a.ToppingPricePlanID = @ToppingPricePlan AND b.PizzaSizeID = @SizeID
    IF @Ranges = 0
        RETURN

    SELECT TOP (1) @FirstPrice = b.Price
    FROM ToppingPricePlanDetail AS a INNER JOIN SizeToppingPricePlanDetail AS b ON a.ID = b.ToppingPricePlanDetailID
    WHERE a.ToppingPricePlanID = @ToppingPricePlan AND b.PizzaSizeID = @SizeID
    ORDER BY a.StartRange

    IF @Ranges = 1
    BEGIN
        SET @ToppingPrice = @ToppingNum * @FirstPrice
        RETURN
    END

    SET @ToppingPrice = NULL
    SELECT TOP (1) @ToppingPrice = b.Price
    FROM ToppingPricePlanDetail AS a INNER JOIN SizeToppingPricePlanDetail AS b ON a.ID = b.ToppingPricePlanDetailID
    WHERE a.ToppingPricePlanID = @ToppingPricePlan AND b.PizzaSizeID = @SizeID AND @ToppingNum <= a.EndRange
    ORDER BY a.StartRange

    IF @ToppingPrice IS NULL
    BEGIN
        SELECT TOP (1) @MaxEnd = a.EndRange, @MaxPrice = b.Price
        FROM ToppingPricePlanDetail AS a INNER JOIN SizeToppingPricePlanDetail AS b ON a.ID = b.ToppingPricePlanDetailID
        WHERE a.ToppingPricePlanID = @ToppingPricePlan AND b.PizzaSizeID = @SizeID
        ORDER BY a.EndRange DESC
        SET @ToppingPrice = (@ToppingNum - @MaxEnd) * @FirstPrice + @MaxPrice
    END
END
GO

-- Price of a pizza with the chosen base, sauce, cheese and number of toppings (PizzaDao.GetPizzaPrice).
-- One row: total price, total VAT, default price, default VAT.
-- @Decrease1 (GlobalConfig 77) lets a cheaper base lower the price, @Decrease2 (GlobalConfig 78) a cheaper sauce or cheese.
CREATE PROCEDURE [dbo].[Get_PizzaPrice_Procedure]
    @DishID int,
    @BaseID int,
    @SauceID int,
    @CheeseID int,
    @ToppingNum decimal(18, 2),
    @ToppingPricePlan int,
    @Decrease1 bit = 0,
    @Decrease2 bit = 0,
    @IsMeal bit = 0
AS
BEGIN
    DECLARE @DefaultBaseID int
    DECLARE @DefaultSauceID int
    DECLARE @DefaultCheeseID int
    DECLARE @DefaultPrice money
    DECLARE @SizeID int
    DECLARE @BasePriceChange money
    DECLARE @ToppingPriceChange money
    DECLARE @VatRate float
    DECLARE @IsVatInclude bit
    DECLARE @Price1 money
    DECLARE @Price2 money
    DECLARE @TotalPrice money
    DECLARE @TotalVat money
    DECLARE @DefaultVat money

    SET @BasePriceChange = 0
    SET @ToppingPriceChange = 0

    SELECT @SizeID = Dish.PizzaSizeID, @DefaultBaseID = PizzaType.PizzaBaseID,
        @DefaultSauceID = PizzaType.PizzaSauceID, @DefaultCheeseID = PizzaType.PizzaCheeseID,
        @DefaultPrice = Dish.Price, @IsVatInclude = VatConfig.IsVatIncluded,
        @VatRate = CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100
                        WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate)
                        ELSE 0.0 END
    FROM Dish INNER JOIN PizzaType ON Dish.PizzaTypeID = PizzaType.ID
        LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID
    WHERE Dish.ID = @DishID

    IF @IsVatInclude IS NULL
        SET @IsVatInclude = 0
    IF @VatRate IS NULL
        SET @VatRate = 0
    IF @DefaultPrice IS NULL
        SET @DefaultPrice = 0

    SET @Price1 = NULL
    SET @Price2 = NULL
    SELECT @Price1 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeBasePrice WHERE PizzaSizeID = @SizeID AND PizzaBaseID = @BaseID
    SELECT @Price2 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeBasePrice WHERE PizzaSizeID = @SizeID AND PizzaBaseID = @DefaultBaseID
    IF ISNULL(@Price1, 0) > ISNULL(@Price2, 0) OR @Decrease1 = 1
        SET @BasePriceChange = @BasePriceChange + ISNULL(@Price1, 0) - ISNULL(@Price2, 0)

    SET @Price1 = NULL
    SET @Price2 = NULL
    SELECT @Price1 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeSaucePrice WHERE PizzaSizeID = @SizeID AND PizzaSauceID = @SauceID
    SELECT @Price2 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeSaucePrice WHERE PizzaSizeID = @SizeID AND PizzaSauceID = @DefaultSauceID
    IF ISNULL(@Price1, 0) > ISNULL(@Price2, 0) OR @Decrease2 = 1
        SET @BasePriceChange = @BasePriceChange + ISNULL(@Price1, 0) - ISNULL(@Price2, 0)

    SET @Price1 = NULL
    SET @Price2 = NULL
    SELECT @Price1 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeCheesePrice WHERE PizzaSizeID = @SizeID AND PizzaCheeseID = @CheeseID
    SELECT @Price2 = CASE WHEN @IsMeal = 1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeCheesePrice WHERE PizzaSizeID = @SizeID AND PizzaCheeseID = @DefaultCheeseID
    IF ISNULL(@Price1, 0) > ISNULL(@Price2, 0) OR @Decrease2 = 1
        SET @BasePriceChange = @BasePriceChange + ISNULL(@Price1, 0) - ISNULL(@Price2, 0)

    IF @ToppingNum <> 0
        EXEC Get_ToppingPrice_Procedure @SizeID = @SizeID, @ToppingNum = @ToppingNum,
            @ToppingPricePlan = @ToppingPricePlan, @ToppingPrice = @ToppingPriceChange OUTPUT
    IF @ToppingPriceChange IS NULL
        SET @ToppingPriceChange = 0

    IF @IsVatInclude = 1
        SET @TotalPrice = @DefaultPrice + @ToppingPriceChange + @BasePriceChange
    ELSE
    BEGIN
        SET @TotalPrice = (@DefaultPrice + @ToppingPriceChange + @BasePriceChange) * (1 + @VatRate)
        SET @DefaultPrice = @DefaultPrice * (1 + @VatRate)
    END
    SET @TotalVat = CASE WHEN @IsVatInclude = 1 THEN @TotalPrice * @VatRate ELSE (@TotalPrice / (1 + @VatRate)) * @VatRate END
    SET @DefaultVat = CASE WHEN @IsVatInclude = 1 THEN @DefaultPrice * @VatRate ELSE (@DefaultPrice / (1 + @VatRate)) * @VatRate END
    SELECT @TotalPrice AS TotalPrice, @TotalVat AS TotalVat, @DefaultPrice AS DefaultPrice, @DefaultVat AS DefaultVat
END
GO

-- The pizzas of a meal (MealDao.GetMealPizzaDetail): PizzaDetail, PizzaTopping and PizzaSize.
-- @orderDetailId 0: the meal's default pizzas with their pizza type's base, sauce, cheese and toppings;
-- otherwise the pizzas already in that meal of the temporary order.
CREATE PROCEDURE [dbo].[Get_MealPizzaDetail_Procedure]
    @DishID int,
    @orderDetailId int = 0
AS
BEGIN
    IF @orderDetailId IS NULL OR @orderDetailId = 0
    BEGIN
        SELECT DishMeal.ID AS MealID, Dish.ID AS DishID, Dish.PizzaSizeID AS SizeID, Dish.PizzaTypeID AS typeId,
            PizzaType.PizzaBaseID AS BaseID, PizzaType.PizzaSauceID AS SauceID, PizzaType.PizzaCheeseID AS CheeseID, 1 AS SplitNum
        FROM DishMeal INNER JOIN DishMealDetail ON DishMeal.ID = DishMealDetail.DishMealID
            INNER JOIN Dish ON DishMealDetail.DishID = Dish.ID
            INNER JOIN PizzaType ON Dish.PizzaTypeID = PizzaType.ID
        WHERE DishMeal.MealID = @DishID AND DishMealDetail.IsDefault = 1 AND Dish.Advanced = 5

        SELECT DishMeal.ID AS MealID, PizzaTopping.ID AS ToppingID, PizzaTopping.Name AS ToppingName, 1 AS Position,
            CAST(1 AS bit) AS IsBaseTopping, CAST(0 AS bit) AS IsMinus, CAST(0 AS bit) AS IsPrint
        FROM DishMeal INNER JOIN DishMealDetail ON DishMeal.ID = DishMealDetail.DishMealID
            INNER JOIN Dish ON DishMealDetail.DishID = Dish.ID
            INNER JOIN PizzaTypeTopping ON Dish.PizzaTypeID = PizzaTypeTopping.PizzaTypeID
            INNER JOIN PizzaTopping ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID
        WHERE DishMeal.MealID = @DishID AND DishMealDetail.IsDefault = 1 AND Dish.Advanced = 5 AND PizzaTopping.Expired = 0
    END
    ELSE
    BEGIN
        SELECT SuiteIndex AS MealID, DishID, PizzaSizeID AS SizeID, PizzaTypeID AS typeId,
            PizzaBaseID AS BaseID, PizzaSauceID AS SauceID, PizzaCheeseID AS CheeseID, ISNULL(PizzaSplit, 1) AS SplitNum
        FROM TempOrderDetail
        WHERE SuiteID = @orderDetailId AND Advanced = 5 AND IsDeleted = 0

        SELECT TempOrderDetail.SuiteIndex AS MealID, t.ToppingID, t.Name AS ToppingName, t.Position,
            t.IsBaseTopping, t.IsMinus, t.IsPrint
        FROM TempOrderDetailToppingDetail AS t INNER JOIN TempOrderDetail ON t.OrderDetailID = TempOrderDetail.ID
        WHERE TempOrderDetail.SuiteID = @orderDetailId AND TempOrderDetail.IsDeleted = 0
    END

    SELECT ID, Size, ToppingLimit FROM PizzaSize WHERE Expired = 0
END
GO

-- The dishes of a real order for the kitchen (KitchenDao.GetDishMenuDs):
-- Dish, Comment, Topping, Combination, CombinationModule and CombinationPart.
-- @SeatOrderID other than 0 keeps the dishes of that seat only.
CREATE PROCEDURE [dbo].[Get_MenuList_ProceDure]
    @orderId int,
    @OrderType int = 0,
    @tableId int = 0,
    @SeatOrderID int = 0,
    @LanguageID int = 1
AS
BEGIN
    SELECT a.ID AS id, a.DishID AS dishId, CASE WHEN @LanguageID = 1 THEN a.NameLanguage1 ELSE a.NameLanguage2 END AS Dish,
        a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS Qty, a.Price AS price, a.Price AS DishPrice, a.PrimePrice,
        a.CountPrice, a.CountComment AS countComment, a.DishComment, a.Advanced, a.IsSuite, a.IsComment,
        a.ClassTypeID AS classTypeId, a.SuiteID AS suiteId, a.DishIndex, a.OrderDetailID AS orderDetailId,
        a.PizzaTypeID, a.PizzaBaseID, a.PizzaSauceID, a.PizzaCheeseID, ISNULL(a.PizzaSplit, 1) AS PizzaSplit,
        a.PrintSeparate, a.SeparateStr
    FROM OrderDetail AS a
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0
        AND (@SeatOrderID = 0 OR a.ID IN (SELECT OrderDetailID FROM OrderDetailTable WHERE SeatNo = @SeatOrderID))
    ORDER BY a.DishIndex, a.ID

    SELECT c.OrderDetailID AS id, CASE WHEN @LanguageID = 1 THEN c.NameLanguage1 ELSE c.NameLanguage2 END AS Comment,
        c.CommentPrice AS priceChange
    FROM OrderDetailComment AS c INNER JOIN OrderDetail AS a ON c.OrderDetailID = a.ID
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0

    SELECT t.OrderDetailID AS orderDetailId, t.ToppingID, t.Position, t.Name, t.IsMinus
    FROM OrderDetailToppingDetail AS t INNER JOIN OrderDetail AS a ON t.OrderDetailID = a.ID
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0 AND t.IsPrint = 1

    SELECT b.OrderDetailID AS orderDetailId, b.ID, b.DishCombinationId, b.BundleIndex AS PartId,
        b.NameLanguage1, b.NameLanguage2, b.Price
    FROM OrderDetailBundle AS b INNER JOIN OrderDetail AS a ON b.OrderDetailID = a.ID
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0 AND (b.IsDefault = 0 OR b.IsDefault IS NULL OR b.IsMinus = 1)
    ORDER BY b.ModuleSequence, b.PartSequence, b.ID

    SELECT DISTINCT b.ModuleSequence, b.OrderDetailID AS orderDetailId, b.DishCombinationId, b.ModuleName1, b.ModuleName2,
        b.PrintSeparate, b.SeparateStr, b.IsDisplayTitle
    FROM OrderDetailBundle AS b INNER JOIN OrderDetail AS a ON b.OrderDetailID = a.ID
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0 AND (b.IsDefault = 0 OR b.IsDefault IS NULL OR b.IsMinus = 1)
    ORDER BY b.ModuleSequence

    SELECT DISTINCT b.PartSequence, b.OrderDetailID AS orderDetailId, b.DishCombinationId, b.BundleIndex AS PartId,
        b.PartName1, b.PartName2, b.PrintTitle, b.PartPrintSeparate, b.PartSeparateStr
    FROM OrderDetailBundle AS b INNER JOIN OrderDetail AS a ON b.OrderDetailID = a.ID
    WHERE a.OrderID = @orderId AND a.IsDeleted = 0 AND (b.IsDefault = 0 OR b.IsDefault IS NULL OR b.IsMinus = 1)
    ORDER BY b.PartSequence
END
GO

-- Opens a new shift on a POS (ShiftDao.NewShift) in the open business day, starting one when
-- none is open. Returns the new shift id.
CREATE PROCEDURE [dbo].[NewShift_Procedure]
    @EposID int,
    @StaffID int
AS
BEGIN
    DECLARE @BusinessID int
    SELECT @BusinessID = MAX(ID) FROM Business WHERE EndTime IS NULL
    IF @BusinessID IS NULL
    BEGIN
        INSERT INTO Business (StartTime) VALUES (GETDATE())
        SET @BusinessID = IDENT_CURRENT('Business')
    END
    INSERT INTO Shift (BusinessID, PosID, StaffID, StartTime) VALUES (@BusinessID, @EposID, @StaffID, GETDATE())
    SELECT CAST(IDENT_CURRENT('Shift') AS int) AS ShiftID
END
GO

-- Counts, at the end of a shift (ShiftDao.UpdateCommentStatic), how often each comment was used
-- in the shift's orders, into Comment.frequency.
CREATE PROCEDURE [dbo].[Update_CommentStatic_Procedure]
    @ShiftID int
AS
BEGIN
    UPDATE Comment SET frequency = ISNULL(frequency, 0) +
        (SELECT COUNT(OrderDetailComment.ID) FROM OrderDetailComment
            INNER JOIN OrderDetail ON OrderDetailComment.OrderDetailID = OrderDetail.ID
            INNER JOIN Orders ON OrderDetail.OrderID = Orders.ID
         WHERE Orders.ShiftID = @ShiftID AND Orders.IsCanceled = 0 AND OrderDetailComment.CommentID = Comment.ID)
    WHERE ID IN (SELECT OrderDetailComment.CommentID FROM OrderDetailComment
            INNER JOIN OrderDetail ON OrderDetailComment.OrderDetailID = OrderDetail.ID
            INNER JOIN Orders ON OrderDetail.OrderID = Orders.ID
         WHERE Orders.ShiftID = @ShiftID AND Orders.IsCanceled = 0)
END
GO

-- Sets up the phone lines of a POS (PosDao.InsertPhoneAndLine): one Phone row per line, in use, numbered from 0 as the
-- caller-ID boxes report them (PhoneStatu.Id).
CREATE PROCEDURE [dbo].[Insert_PhoneAndLine]
    @POS_ID int,
    @LineCount int
AS
BEGIN
    DECLARE @Line int
    UPDATE Phone SET IsWork = 0 WHERE POS_ID = @POS_ID
    SET @Line = 0
    WHILE @Line < @LineCount
    BEGIN
        IF EXISTS (SELECT ID FROM Phone WHERE POS_ID = @POS_ID AND Line = @Line)
            UPDATE Phone SET IsWork = 1, CallNumber = '', Status = -1, TelState = 0, IsRing = 0
            WHERE POS_ID = @POS_ID AND Line = @Line
        ELSE
            INSERT INTO Phone (POS_ID, Line, CallNumber, Status, TelState, IsRing, IsWork)
            VALUES (@POS_ID, @Line, '', -1, 0, 0, 1)
        SET @Line = @Line + 1
    END
END
GO

-- Marks a phone line's call as taken or cleared (PosDao.UpdateCallNumById).
CREATE PROCEDURE [dbo].[Update_CallNumByID]
    @ID int,
    @Status int,
    @CallNumber nvarchar(50)
AS
BEGIN
    UPDATE Phone SET Status = @Status, CallNumber = @CallNumber WHERE ID = @ID
END
GO

-- Writes what the caller-ID device reports for a line of a POS (PosDao.UpdateCallNumByPosAndLine).
-- A number keeps showing until it is taken; returns 1 when a new number came in on the line, else 0.
CREATE PROCEDURE [dbo].[Update_CallNumByPosAndLine]
    @POS_ID int,
    @Line int,
    @CallNumber nvarchar(50),
    @TelState int,
    @IsRing bit
AS
BEGIN
    DECLARE @Old nvarchar(50)
    DECLARE @IsNew int
    SET @IsNew = 0
    SELECT @Old = CallNumber FROM Phone WHERE POS_ID = @POS_ID AND Line = @Line AND IsWork = 1
    IF @CallNumber IS NOT NULL AND @CallNumber <> '' AND ISNULL(@Old, '') <> @CallNumber
    BEGIN
        UPDATE Phone SET CallNumber = @CallNumber, Status = @TelState, TelState = @TelState, IsRing = @IsRing
        WHERE POS_ID = @POS_ID AND Line = @Line AND IsWork = 1
        SET @IsNew = 1
    END
    ELSE
        UPDATE Phone SET Status = CASE WHEN Status = -1 THEN -1 ELSE @TelState END, TelState = @TelState, IsRing = @IsRing
        WHERE POS_ID = @POS_ID AND Line = @Line AND IsWork = 1
    SELECT @IsNew
END
GO
