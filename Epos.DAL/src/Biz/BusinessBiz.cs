/*
 * Builds end-of-shift and end-of-business sales reports from a point-of-sale database, and closes
 * shifts and businesses. Each report runs one aggregate query for a single header row of
 * payment-type totals and zero placeholders. A long batch of statements then follows, and its
 * result tables are read back strictly by position, 0 to 17, to overwrite those placeholders.
 * Delivery amounts that depend on GlobalConfig settings come from GetDeliveryByShop and
 * GetDeliveryToShopPaid, which take comma-separated shift id lists. Shop name, address and
 * telephone are looked up once and then served from static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using System.Web;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// All members are static. The only state is the three lazily filled shop-detail strings, which
    /// every caller in the process shares.
    /// </summary>
    public static class BusinessBiz
    {
        /// <summary>
        /// Closes a business and all of its shifts in one command, stamping both with the database
        /// server's current time. The WHERE on BusinessID matches every shift of the business,
        /// including shifts that already have an EndTime, so those get the new EndTime and
        /// EndStaffID as well.
        /// </summary>
        public static void FinishBusiness(int staffId, int businessId)
        {
            // Both statements share @BusinessId, so the shift rows and the business row are
            // updated with the same id in a single round trip.
            string sql = "UPDATE Shift SET EndTime = GETDATE(), EndStaffID = @FinishStaffID WHERE BusinessID=@BusinessId;UPDATE Business SET EndTime = GETDATE() WHERE ID = @BusinessId";

            SqlParameter[] parameters = new SqlParameter[] {
                                                new SqlParameter("@FinishStaffID", staffId),
                                                new SqlParameter("@BusinessId",businessId)
                                                                };

            // Staff and business ids travel as SqlParameters rather than being formatted into the
            // text.
            Common.Common.Sqlexec(sql, parameters);
        }

        /// <summary>
        /// Closes exactly one shift by its primary key. The shift's Business row is left open;
        /// FinishBusiness closes that separately.
        /// </summary>
        public static void FinishShift(int finishStaffId, int shiftId)
        {
            string sql = "UPDATE Shift SET EndTime = GETDATE(), EndStaffID = @FinishStaffID WHERE ID = @ShiftID";

            SqlParameter[] parameters = new SqlParameter[] {                            
                                                new SqlParameter("@FinishStaffID", finishStaffId),
                                                new SqlParameter("@ShiftID",shiftId)
                                                                };

            Common.Common.Sqlexec(sql, parameters);
        }
        /// <summary>
        /// Returns a DataSet whose tables come in a fixed order: 0 is the header row, 1 the VAT
        /// breakdown, 2 the loyalty-point rows and 3 the deposit breakdown. Returns null when the
        /// header query yields null. The id string is formatted directly into every query below, so
        /// it is first reduced to plain integers.
        /// </summary>
        public static DataSet GetShiftReport(string shiftid)
        {
            // Keeps only the comma-separated pieces that parse as integers and rewrites them
            // canonically. For example, "12, 13" becomes "12,13" and "12,x" becomes "12".
            shiftid = ToIdList(shiftid);
            // Yields one row per shift. The LEFT joins keep a shift with no orders: its payment
            // COUNTs are 0 and its SUMs are NULL. Only non-cancelled orders and transactions with
            // a nonzero Amount or Change are joined, and each payment value is Amount minus
            // Change. For example, paying 20 with 5 change counts as 15. The constant columns fix
            // the header's shape and are overwritten from the batch below. IsWebOrders starts as
            // the text 'true'.
            DataTable dtShiftHeader = Common.Common.SqlQueryDt(string.Format(@"SELECT '' AS ShopName, Shift.ID, Shift.StartTime, Shift.EndTime, Staff.Name AS SStaff, staff1.Name AS EStaff, 0 AS TakeawayNum, 0.0 AS TakeawayCost, 0 AS DeliveryNum, 
                      0.0 AS DeliveryCost, 0 AS CollectionNum, 0.0 AS CollectionCost, 0 AS QuickfoodNum, 0.0 AS QuickfoodCost, 0 AS DineinNum, 
                      0.0 AS DineinCost, COUNT(CASE WHEN (OrderTransaction.PaidType = 1) THEN OrderTransaction.id END) AS CashNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 1 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CashCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 5) THEN OrderTransaction.id END) AS CreditCardNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 5 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CreditCardCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 2) THEN OrderTransaction.id END) AS JustEatNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 2 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS JustEatCost,
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 3) THEN OrderTransaction.id END) AS VoucherNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 3 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS VoucherCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 4) THEN OrderTransaction.id END) AS CustomerCreditNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 4 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CustomerCreditCost,
                      SUM(CASE WHEN OrderTransaction.PaidType = 7 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS RechargeCardCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 7) THEN OrderTransaction.id END) AS RechargeCardNum,
                      0 AS RechargeTopupNum, 0.0 AS RechargeTopupCost,  0 AS UnpaidNum, 0.0 AS UnpaidCost, 0 AS CustomerPaidNum, 0.0 AS UnpaidCost,
                      0 AS CustomerPaidNum, 0.0 AS CustomerPaidCost, 0 AS ShopPaidNum, 0.0 AS ShopPaidCost, 0 AS ShopPaidDeliveryNum, 0.0 AS ShopPaidDeliveryCost,0 AS ServiceFeeNum, 0.0 AS ServiceFeeCost,0 AS DepositNum, 0.0 AS DepositCost,0 AS OnlinePaidServiceFeeNum, 0.0 AS OnlinePaidServiceFeeCost,0 AS PaymentFeeNum, 0.0 AS PaymentFeeCost,0 AS OnlinePaidPaymentFeeNum, 0.0 AS OnlinePaidPaymentFeeCost,0 AS VoidsOrdersNum, 0.0 AS VoidsOrdersCost, 0 AS DeletedDishNum, 0.0 AS DeletedDishCost, 0 AS DiscountDishNum, 0.0 AS DiscountDishCost,
                      0 AS DiscountOrderNum, 0.0 AS DiscountOrderCost, 0 AS CouponDiscountNum, 0.0 AS CouponDiscountCost,0 as NumOnlineTakeaway, 0.0 as InclCostTakeaway,
                      0.0 as ExclCostTakeaway, 0 as NumOnlineDelivery, 0.0 as InclCostDelivery, 0.0 as ExclCostDelivery, 0 as NumOnlineCollection, 0.0 as InclCostCollection,
                      0.0 as ExclCostCollection, 0 as NumOnlineQuickfood, 0.0 as InclCostQuickfood, 0.0 as ExclCostQuickfood, 0 as NumOnlineDineIn, 0.0 as InclCostDineIn,
                      0.0 as ExclCostDineIn, 0.0 as NumPaidCash, 0.0 as InclCash, 0.0 as ExclCash, 0 as  NumOnlinePayment, 0.0 as InclOnlinePayment, 0.0 as ExclOnlinePayment,
                      'true' as IsWebOrders 
FROM Shift LEFT OUTER JOIN Staff ON Shift.StaffId = Staff.ID LEFT OUTER JOIN Staff AS staff1 ON Shift.EndStaffID = staff1.ID LEFT OUTER JOIN Orders ON Orders.ShiftID = Shift.ID AND 
                      Orders.IsCanceled = 'false' LEFT OUTER JOIN OrderTransaction ON Orders.ID = OrderTransaction.OrderID AND 
                      (OrderTransaction.Amount <> 0 OR OrderTransaction.Change <> 0) WHERE (Shift.ID = {0}) GROUP BY Shift.ID, Shift.StartTime, 
                      Shift.EndTime, Staff.Name, staff1.Name", shiftid));
            // Each UNION ALL branch aggregates without GROUP BY, so the table always has exactly
            // two rows, Redeem first and Issue second. When no PointOrder matches, the sums are
            // NULL and the count is 0. Only PointOrder rows with a nonzero value in the respective
            // column are counted.
            DataTable dtPoint = Common.Common.SqlQueryDt(string.Format(@"SELECT 'Redeem' AS 'PointType',SUM(PointOrder.Redeem) AS 'Value',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Redeem) AS 'Amount' 
FROM Orders INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId WHERE PointOrder.Redeem<>0 AND Orders.ShiftID={0}
UNION ALL
SELECT 'Issue' AS 'PointType',SUM(PointOrder.Issue) AS 'Value',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Issue) AS 'Amount' 
FROM Orders INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId WHERE PointOrder.Issue<>0 AND Orders.ShiftID={0}", shiftid));


            // Stops before the batch runs. Every step below writes into Rows[0] of this table.
            if (dtShiftHeader == null)
            {
                return null;
            }
            #region 让业务类干活

            // Result tables are consumed by index, so adding, removing or reordering a SELECT
            // shifts every index read below. DECLARE statements and SELECT @var = assignments
            // produce no result set, and the IF/ELSE produces exactly one. The order is: 0 deleted
            // dishes, 1 dish discounts, 2 unpaid orders, 3 delivery charges, 4 config-based
            // delivery pay, 5 cancelled orders, 6 per-order-type totals, 7 VAT, 8 coupons, 9 order
            // discounts, 10 service fees, 11 online-paid service fees, 12 top-ups, 13 web orders,
            // 14 online payments, 15 payment fees, 16 online-paid payment fees, 17 deposits.
            string orderSql = string.Format(@"SELECT SUM(OrderDetail.Price * (OrderDetail.HisQuantity - OrderDetail.DishQuantity)) AS Cost, 
                        SUM(OrderDetail.HisQuantity - OrderDetail.DishQuantity) AS Num FROM Orders INNER JOIN OrderDetail ON Orders.ID = OrderDetail.OrderID WHERE (Orders.IsCanceled = 'false') 
                        AND (OrderDetail.HisQuantity > OrderDetail.DishQuantity)  AND (OrderDetail.SuiteID = 0) AND Orders.shiftid={0} GROUP BY Orders.ShiftID;

 
SELECT (CASE WHEN SUM(OrderDetail.CountPrice*OrderDetail.DishQuantity) IS NULL THEN 0 ELSE SUM(OrderDetail.CountPrice*OrderDetail.DishQuantity) END) AS Cost, COUNT(OrderDetail.ID) AS Num FROM OrderDetail 
INNER JOIN Orders ON OrderDetail.OrderID = Orders.ID WHERE (Orders.ShiftID = {0}) AND (Orders.IsCanceled = 0) AND (OrderDetail.IsDeleted = 0) 
AND (OrderDetail.OrderDetailID = 0) AND (OrderDetail.CountPrice > 0);

SELECT SUM(Cost - PayCount) AS Cost, COUNT(ID) AS Num FROM 
(SELECT ID, 
Cost+(CASE WHEN Orders.OrderTypeID=5 THEN Orders.DeliveryCharge ELSE 0 END)+(CASE WHEN Orders.ServiceFee is null THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee is null THEN 0 ELSE Orders.PaymentFee END)+(CASE WHEN Orders.DepositPrice is null THEN 0 ELSE Orders.DepositPrice END) AS Cost,
 ShiftID, 
CASE WHEN (SELECT  SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) IS NULL THEN 0 ELSE (SELECT  SUM(Amount - Change) FROM OrderTransaction
 WHERE (OrderID = Orders.ID)) END AS PayCount FROM Orders WHERE (Cost IS NOT NULL) AND (IsCanceled = 0) and shiftid={0} ) AS Tb1 WHERE (PayCount < Cost) GROUP BY ShiftID;
SELECT Count(ID) AS Num, SUM(DeliveryCharge) AS Cost FROM Orders WHERE (OrderTypeID = 2) AND (IsCanceled = 'false') AND (ShiftID = {0});
DEClARE @IsPaidWhenCancel int;
DECLARE @PayPerOrder money;
SELECT @IsPaidWhenCancel = IntFlag FROM GlobalConfig WHERE ID = 51 SELECT @PayPerOrder = CAST(FloatFlag AS MONEY) FROM GlobalConfig WHERE ID = 19 IF @PayPerOrder IS Null SET @PayPerOrder = 0 IF @IsPaidWhenCancel = 1 SELECT Count(ID) AS Num, SUM(CASE WHEN (TypeString = '1') AND (IsCanceled = 'false')THEN DeliveryCharge ELSE @PayPerOrder END) AS Cost FROM Orders WHERE (ShiftID ={0}) AND (OrderTypeID = 2) AND (IsShipment = 1) ElSE SELECT COUNT(ID) AS Num, SUM(CASE WHEN (TypeString = '1') THEN DeliveryCharge ELSE @PayPerOrder END) AS Cost FROM Orders WHERE (ShiftID = {0}) AND (OrderTypeID = 2) AND (IsShipMent = 1) AND (IsCanceled = 'false');

SELECT COUNT(ID) AS Num, SUM(Cost) AS Cost FROM Orders WHERE (ShiftID = {0}) AND (IsCanceled = 1) AND (Cost is not null);
SELECT COUNT(CASE WHEN orders.orderTypeid = 1 THEN orders.id END) AS TakeawayNum,SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.cost ELSE 0 END) AS TakeawayCost,COUNT(CASE WHEN orders.orderTypeid = 2 THEN orders.id END) AS DeliveryNum,SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.cost ELSE 0 END) AS DeliveryCost,COUNT(CASE WHEN orders.orderTypeid = 3 THEN orders.id END) AS CollectionNum,SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.cost ELSE 0 END) AS CollectionCost,COUNT(CASE WHEN orders.orderTypeid = 4 THEN orders.id END) AS QuickfoodNum,SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.cost ELSE 0 END) AS QuickfoodCost,COUNT(CASE WHEN orders.orderTypeid = 5 THEN orders.id END) AS DineinNum,SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.cost ELSE 0 END) AS DineinCost FROM Orders INNER JOIN OrderType ON Orders.OrderTypeID = OrderType.ID WHERE (Orders.ShiftID = {0})AND (Orders.IsCanceled = 0); 
SELECT Orders.ShiftID, VatConfig.Name, VatConfig.Rate, SUM(OrderVat.VatAmount) AS Amount, SUM(OrderVat.VatRevenue) AS Revenue FROM Orders INNER JOIN  OrderVat ON Orders.ID = OrderVat.OrderID INNER JOIN VatConfig ON OrderVat.VatConfigID = VatConfig.ID WHERE (Orders.IsCanceled = 'false') AND orders.shiftid={0} group by Orders.ShiftID, VatConfig.Name, VatConfig.Rate;

SELECT (CASE WHEN SUM(Orders.CouponDiscount) IS NULL THEN 0 ELSE SUM(Orders.CouponDiscount) END) AS Cost, 
COUNT(Orders.ID) AS Num FROM Orders WHERE (ShiftID = {0}) 
AND (IsCanceled = 0) AND (CouponDiscount > 0);

SELECT (CASE WHEN SUM(Orders.CountPrice) IS NULL THEN 0 ELSE SUM(Orders.CountPrice) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders WHERE (ShiftID = {0}) AND (IsCanceled = 0) AND (CountPrice > 0);

SELECT (CASE WHEN SUM(Orders.ServiceFee) IS NULL THEN 0 ELSE SUM(Orders.ServiceFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders WHERE (ShiftID = {0}) AND (Orders.IsCanceled=0) AND (Orders.ServiceFee > 0);

SELECT (CASE WHEN SUM(Orders.ServiceFee) IS NULL THEN 0 ELSE SUM(Orders.ServiceFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN OrderTransaction on Orders.ID=OrderTransaction.OrderID WHERE (ShiftID = {0}) AND (Orders.IsCanceled=0) AND (Orders.ServiceFee > 0) and (OrderTransaction.PaidType=4 and Amount>0);

SELECT (CASE WHEN SUM(value) IS NULL THEN 0 ELSE SUM(value) END) AS Cost, COUNT(ID) AS Num FROM RechargeTopup WHERE (ShiftID = {0});


SELECT COUNT(CASE WHEN orders.orderTypeid = 1 THEN orders.id END) AS NumOnlineTakeaway,SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostTakeaway,SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostTakeaway,COUNT(CASE WHEN orders.orderTypeid = 2 THEN orders.id END) AS NumOnlineDelivery,SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostDelivery,SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostDelivery,COUNT(CASE WHEN orders.orderTypeid = 3 THEN orders.id END) AS NumOnlineCollection,SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostCollection,SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostCollection,COUNT(CASE WHEN orders.orderTypeid = 4 THEN orders.id END) AS NumOnlineQuickfood,SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END) AS InclCostQuickfood,SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostQuickfood,COUNT(CASE WHEN orders.orderTypeid = 5 THEN orders.id END) AS NumOnlineDineIn,SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostDineIn,SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostDineIn FROM Orders INNER JOIN OrderType ON Orders.OrderTypeID = OrderType.ID WHERE (Orders.ShiftID = {0}) AND (Orders.IsCanceled = 0) and IsWebOrder = 1;
SELECT COUNT(orders.id) AS NumOnlinePayment,Sum(OrderTransaction.Amount - OrderTransaction.Change) AS OnlinePayment from Orders Inner Join OrderTransaction on Orders.ID = OrderTransaction.OrderID INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Orders.ShiftID = {0}) and OrderTransaction.PaidType=4 and ((OrderTransaction.Amount <> 0) OR (OrderTransaction.Change <> 0)) and Orders.IsWebOrder = 1 AND (Orders.IsCanceled = 0);
SELECT (CASE WHEN SUM(Orders.PaymentFee) IS NULL THEN 0 ELSE SUM(Orders.PaymentFee) END) AS Cost, 
COUNT(Orders.ID) AS Num FROM Orders WHERE (ShiftID = {0}) 
AND (Orders.IsCanceled=0) AND (Orders.PaymentFee > 0);

SELECT (CASE WHEN SUM(Orders.PaymentFee) IS NULL THEN 0 ELSE SUM(Orders.PaymentFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN OrderTransaction on Orders.ID=OrderTransaction.OrderID WHERE (ShiftID = {0}) AND (Orders.IsCanceled=0) AND (Orders.PaymentFee > 0) and ((OrderTransaction.PaidType=4 or OrderTransaction.PaidType=2) and Amount>0);

select DepositConfigId,DepositConfigPrice,sum(DishItem) as Num, sum(DishItem*DepositPrice) as Cost from (
SELECT 0 as OrderDetailBundleId,OrderDetail.ID,DepositConfigId, OrderDetail.DepositPrice, (case when SuiteID > 0 then (select DishQuantity from OrderDetail as b where b.ID=OrderDetail.SuiteID) else DishQuantity end) as DishItem, DepositConfig.DepositPrice as DepositConfigPrice FROM Orders INNER JOIN OrderDetail on Orders.ID=OrderDetail.OrderID and OrderDetail.Advanced not in (4,8) inner join DepositConfig on OrderDetail.DepositConfigId = DepositConfig.ID WHERE (ShiftID = {0}) AND (Orders.IsCanceled=0) AND (Orders.DepositPrice > 0) and DishQuantity > 0 and OrderDetail.DepositConfigId > 0
union
select OrderDetailBundle.ID as OrderDetailBundleId,OrderDetail.ID,OrderDetailBundle.DepositConfigId, OrderDetailBundle.DepositPrice, OrderDetail.DishQuantity as DishItem, DepositConfig.DepositPrice as DepositConfigPrice from Orders inner join OrderDetail on Orders.ID = OrderDetail.OrderID inner join OrderDetailBundle on OrderDetail.ID = OrderDetailBundle.OrderDetailID inner join DepositConfig on OrderDetailBundle.DepositConfigId = DepositConfig.ID where (ShiftID = {0}) AND (Orders.IsCanceled=0) AND (Orders.DepositPrice > 0) and DishQuantity > 0 and OrderDetailBundle.DepositConfigId > 0
) as DepositTable group by DepositConfigId,DepositConfigPrice;
", shiftid);
            #endregion

            // Tables 7 and 17 are copied into the result before this using block disposes the
            // batch DataSet. Copying is also required because a DataTable can belong to only one
            // DataSet at a time.
            using (DataSet dsTmp = Common.Common.SqlQuery(orderSql))
            {


                #region
                // Table 6 aggregates without GROUP BY, so it always has one row. When the shift
                // has no non-cancelled orders, its SUM columns are NULL and the header columns
                // receive DBNull.
                if (dsTmp.Tables[6].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["TakeawayNum"] = dsTmp.Tables[6].Rows[0]["TakeawayNum"];
                    dtShiftHeader.Rows[0]["TakeawayCost"] = dsTmp.Tables[6].Rows[0]["TakeawayCost"];
                    dtShiftHeader.Rows[0]["DeliveryNum"] = dsTmp.Tables[6].Rows[0]["DeliveryNum"];
                    dtShiftHeader.Rows[0]["DeliveryCost"] = dsTmp.Tables[6].Rows[0]["DeliveryCost"];
                    dtShiftHeader.Rows[0]["CollectionNum"] = dsTmp.Tables[6].Rows[0]["CollectionNum"];
                    dtShiftHeader.Rows[0]["CollectionCost"] = dsTmp.Tables[6].Rows[0]["CollectionCost"];
                    dtShiftHeader.Rows[0]["QuickfoodNum"] = dsTmp.Tables[6].Rows[0]["QuickfoodNum"];
                    dtShiftHeader.Rows[0]["QuickfoodCost"] = dsTmp.Tables[6].Rows[0]["QuickfoodCost"];
                    dtShiftHeader.Rows[0]["DineinNum"] = dsTmp.Tables[6].Rows[0]["DineinNum"];
                    dtShiftHeader.Rows[0]["DineinCost"] = dsTmp.Tables[6].Rows[0]["DineinCost"];
                }
                // Web-order totals (IsWebOrder = 1) per order type. The Incl columns add
                // DeliveryCharge, ServiceFee, PaymentFee and DepositPrice to Cost. The Excl
                // columns add only DeliveryCharge.
                if (dsTmp.Tables[13].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["NumOnlineTakeaway"] = dsTmp.Tables[13].Rows[0]["NumOnlineTakeaway"];
                    dtShiftHeader.Rows[0]["InclCostTakeaway"] = dsTmp.Tables[13].Rows[0]["InclCostTakeaway"];
                    dtShiftHeader.Rows[0]["ExclCostTakeaway"] = dsTmp.Tables[13].Rows[0]["ExclCostTakeaway"];
                    dtShiftHeader.Rows[0]["NumOnlineDelivery"] = dsTmp.Tables[13].Rows[0]["NumOnlineDelivery"];
                    dtShiftHeader.Rows[0]["InclCostDelivery"] = dsTmp.Tables[13].Rows[0]["InclCostDelivery"];
                    dtShiftHeader.Rows[0]["ExclCostDelivery"] = dsTmp.Tables[13].Rows[0]["ExclCostDelivery"];
                    dtShiftHeader.Rows[0]["NumOnlineCollection"] = dsTmp.Tables[13].Rows[0]["NumOnlineCollection"];
                    dtShiftHeader.Rows[0]["InclCostCollection"] = dsTmp.Tables[13].Rows[0]["InclCostCollection"];
                    dtShiftHeader.Rows[0]["ExclCostCollection"] = dsTmp.Tables[13].Rows[0]["ExclCostCollection"];
                    dtShiftHeader.Rows[0]["NumOnlineQuickfood"] = dsTmp.Tables[13].Rows[0]["NumOnlineQuickfood"];
                    dtShiftHeader.Rows[0]["InclCostQuickfood"] = dsTmp.Tables[13].Rows[0]["InclCostQuickfood"];
                    dtShiftHeader.Rows[0]["ExclCostQuickfood"] = dsTmp.Tables[13].Rows[0]["ExclCostQuickfood"];
                    dtShiftHeader.Rows[0]["NumOnlineDineIn"] = dsTmp.Tables[13].Rows[0]["NumOnlineDineIn"];
                    dtShiftHeader.Rows[0]["InclCostDineIn"] = dsTmp.Tables[13].Rows[0]["InclCostDineIn"];
                    dtShiftHeader.Rows[0]["ExclCostDineIn"] = dsTmp.Tables[13].Rows[0]["ExclCostDineIn"];
                }
                // Row 0 of table 13 is read without a row check. This relies on the table's
                // aggregate having no GROUP BY, which always yields one row whose COUNT columns
                // are never NULL.
                int NumWebOrders = Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineTakeaway"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineDelivery"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineCollection"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineQuickfood"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineDineIn"]);
                // The Incl sums are NULL for order types with no web orders, so each is treated as
                // 0. For example, takeaway 30, delivery 12.5 and the rest NULL give 42.5.
                decimal InclCostWebOrders = Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostTakeaway"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostTakeaway"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostDelivery"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostDelivery"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostCollection"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostCollection"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostQuickfood"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostQuickfood"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostDineIn"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostDineIn"]);
                // Replaces the 'true' placeholder with the outcome of the web-order count, so a
                // shift without web orders reports false.
                if (NumWebOrders == 0)
                {
                    dtShiftHeader.Rows[0]["IsWebOrders"] = false;
                }
                else
                {
                    dtShiftHeader.Rows[0]["IsWebOrders"] = true;
                }
                // Table 14 counts one row per qualifying PaidType 4 transaction of a non-cancelled
                // web order, because the COUNT runs over the transaction join.
                if (dsTmp.Tables[14].Rows.Count != 0)
                {
                    // Web orders not covered by a PaidType 4 transaction. For example, 5 web
                    // orders and 3 online payments give 2.
                    dtShiftHeader.Rows[0]["NumPaidCash"] = (NumWebOrders - Convert.ToInt32(dsTmp.Tables[14].Rows[0]["NumOnlinePayment"]));
                    // Web-order value not paid online. For example, 42.5 incl minus 30 online
                    // gives 12.5. A NULL online total counts as 0.
                    dtShiftHeader.Rows[0]["InclCash"] = InclCostWebOrders - ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dsTmp.Tables[14].Rows[0]["OnlinePayment"]));
                    // Also removes the service fees not paid online: table 10 minus table 11, both
                    // single-row with NULL mapped to 0. For example, fees of 5 with 2 paid online
                    // give 12.5 - 3 = 9.5.
                    dtShiftHeader.Rows[0]["ExclCash"] = InclCostWebOrders - ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dsTmp.Tables[14].Rows[0]["OnlinePayment"])) - (Convert.ToDecimal(dsTmp.Tables[10].Rows[0]["Cost"]) - Convert.ToDecimal(dsTmp.Tables[11].Rows[0]["Cost"]));
                    dtShiftHeader.Rows[0]["NumOnlinePayment"] = dsTmp.Tables[14].Rows[0]["NumOnlinePayment"];
                    // Stores 0 instead of DBNull when no online payment exists.
                    dtShiftHeader.Rows[0]["InclOnlinePayment"] = (dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[14].Rows[0]["OnlinePayment"];
                    // Online payments minus the online-paid service fee, computed in double. For
                    // example, 30 - 2 = 28. When no online payment exists the result is 0, with no
                    // service-fee deduction.
                    dtShiftHeader.Rows[0]["ExclOnlinePayment"] = ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : (Convert.ToDouble(dsTmp.Tables[14].Rows[0]["OnlinePayment"]) - Convert.ToDouble(dsTmp.Tables[11].Rows[0]["Cost"])));

                }
                // Table 5 counts cancelled orders and sums their Cost. Orders with a NULL Cost are
                // excluded.
                if (dsTmp.Tables[5].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["VoidsOrdersNum"] = dsTmp.Tables[5].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["VoidsOrdersCost"] = dsTmp.Tables[5].Rows[0]["Cost"];
                }
                // Table 3 covers delivery orders (OrderTypeID 2) that are not cancelled: their
                // count and the sum of their DeliveryCharge.
                if (dsTmp.Tables[3].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["CustomerPaidNum"] = dsTmp.Tables[3].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["CustomerPaidCost"] = dsTmp.Tables[3].Rows[0]["Cost"];
                }
                // Table 4 is a single aggregate row whichever IF branch ran. Its values are not
                // copied; the shop-paid totals come from GetDeliveryByShop, where element 0 is the
                // amount and element 1 the count.
                if (dsTmp.Tables[4].Rows.Count != 0)
                {
                    decimal[] deliveryByShop = GetDeliveryByShop(shiftid);
                    dtShiftHeader.Rows[0]["ShopPaidNum"] = Convert.ToInt32(deliveryByShop[1]);
                    dtShiftHeader.Rows[0]["ShopPaidCost"] = deliveryByShop[0];
                }
                // The paid-delivery totals come from GetDeliveryToShopPaid, using the same
                // [amount, count] layout.
                if (dsTmp.Tables[4].Rows.Count != 0)
                {
                    decimal[] deliveryToShopPaid = GetDeliveryToShopPaid(shiftid);
                    dtShiftHeader.Rows[0]["ShopPaidDeliveryNum"] = Convert.ToInt32(deliveryToShopPaid[1]);
                    dtShiftHeader.Rows[0]["ShopPaidDeliveryCost"] = deliveryToShopPaid[0];
                }
                // Table 2 is grouped by ShiftID, so it has no row when every order is paid in
                // full, and the placeholders then stay 0. An order is unpaid when net payments are
                // below Cost plus service, payment and deposit fees, plus DeliveryCharge for
                // OrderTypeID 5. For example, 20 + 2 fee with 15 paid counts as 7.
                if (dsTmp.Tables[2].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["UnpaidNum"] = dsTmp.Tables[2].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["UnpaidCost"] = dsTmp.Tables[2].Rows[0]["Cost"];
                }
                // Table 1 sums CountPrice times DishQuantity over non-deleted top-level dishes
                // (OrderDetailID = 0) with a positive CountPrice.
                if (dsTmp.Tables[1].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["DiscountDishNum"] = dsTmp.Tables[1].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["DiscountDishCost"] = dsTmp.Tables[1].Rows[0]["Cost"];
                }
                // Table 9 is the order-level counterpart: orders whose own CountPrice is positive.
                if (dsTmp.Tables[9].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["DiscountOrderNum"] = dsTmp.Tables[9].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["DiscountOrderCost"] = dsTmp.Tables[9].Rows[0]["Cost"];
                }
                // Table 8 covers orders with a positive CouponDiscount. Its CASE turns an empty
                // sum into 0.
                if (dsTmp.Tables[8].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["CouponDiscountNum"] = dsTmp.Tables[8].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["CouponDiscountCost"] = dsTmp.Tables[8].Rows[0]["Cost"];
                }
                // Table 0 is grouped by ShiftID, so it is empty when nothing was removed. Each
                // dish counts the drop from HisQuantity to DishQuantity. For example, 3 to 1 at
                // price 4 gives Num 2 and Cost 8. Suite components (SuiteID other than 0) are
                // excluded.
                if (dsTmp.Tables[0].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["DeletedDishNum"] = dsTmp.Tables[0].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["DeletedDishCost"] = dsTmp.Tables[0].Rows[0]["Cost"];
                }
                // Table 10 holds all positive service fees of non-cancelled orders.
                if (dsTmp.Tables[10].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["ServiceFeeNum"] = dsTmp.Tables[10].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["ServiceFeeCost"] = dsTmp.Tables[10].Rows[0]["Cost"];
                }
                // Table 11 joins PaidType 4 transactions with a positive Amount, so an order with
                // two such transactions contributes its fee twice.
                if (dsTmp.Tables[11].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["OnlinePaidServiceFeeNum"] = dsTmp.Tables[11].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["OnlinePaidServiceFeeCost"] = dsTmp.Tables[11].Rows[0]["Cost"];
                }
                // Table 12 sums RechargeTopup values recorded against the shift. Those rows are
                // not tied to orders.
                if (dsTmp.Tables[12].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["RechargeTopupNum"] = dsTmp.Tables[12].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["RechargeTopupCost"] = dsTmp.Tables[12].Rows[0]["Cost"];
                }
                // Table 15 holds all positive payment fees of non-cancelled orders.
                if (dsTmp.Tables[15].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["PaymentFeeNum"] = dsTmp.Tables[15].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["PaymentFeeCost"] = dsTmp.Tables[15].Rows[0]["Cost"];
                }
                // Table 16 limits payment fees to orders with a positive PaidType 4 or 2
                // transaction. The join counts once per such transaction.
                if (dsTmp.Tables[16].Rows.Count != 0)
                {
                    dtShiftHeader.Rows[0]["OnlinePaidPaymentFeeNum"] = dsTmp.Tables[16].Rows[0]["Num"];
                    dtShiftHeader.Rows[0]["OnlinePaidPaymentFeeCost"] = dsTmp.Tables[16].Rows[0]["Cost"];
                }
                // Table 17 has one row per deposit configuration and price, so the rows are summed
                // into the header. For example, rows of (3, 0.30) and (2, 0.50) give DepositNum 5
                // and DepositCost 0.80. In its SQL, a suite component takes its parent's
                // DishQuantity, and including OrderDetailBundleId and ID keeps UNION from merging
                // distinct items.
                if (dsTmp.Tables[17].Rows.Count != 0)
                {
                    int num = 0;
                    decimal cost = 0;
                    foreach (DataRow dr in dsTmp.Tables[17].Rows)
                    {
                        num += dr["Num"].ToInt32();
                        cost += dr["Cost"].ToDecimal();
                    }
                    dtShiftHeader.Rows[0]["DepositNum"] = num;
                    dtShiftHeader.Rows[0]["DepositCost"] = cost;
                }

                #endregion
                // Filled last from the cached shop name, which replaces the empty-string
                // placeholder.
                dtShiftHeader.Rows[0]["ShopName"] = GetShopName();

                // The table order set here is what callers index into, so it must match the order
                // the business report uses.
                DataSet reportSet = new DataSet();
                reportSet.Tables.Add(dtShiftHeader);
                reportSet.Tables.Add(dsTmp.Tables[7].Copy());
                reportSet.Tables.Add(dtPoint);
                reportSet.Tables.Add(dsTmp.Tables[17].Copy());
                return reportSet;
            }
        }
        /// <summary>
        /// Lists every open business (EndTime NULL) plus the most recent one, each as its shift
        /// rows followed by one summary row whose ID is "0". Returns null when no business exists.
        /// As a side effect, a listed business with no matching shift rows is closed through
        /// FinishBusiness, using StaffBean.StaffId as the closing staff.
        /// </summary>
        public static DataTable GetBusinessReport()
        {
            #region 业务走起
            string businessId;
            // UNION removes the duplicate when the newest business is also open. TOP 1 with ORDER
            // BY sits in a derived table because T-SQL allows ORDER BY only at the end of a UNION.
            using (DataTable dt = Common.Common.SqlQueryDt(@"SELECT ID FROM Business WHERE (EndTime Is NULL) UNION SELECT * FROM (SELECT TOP 1 ID FROM Business ORDER BY ID DESC) AS TB1"))
            {
                // Returning here avoids removing a leading comma from an empty builder.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return null;
                }
                // Each id is appended with a leading comma, which is stripped afterwards. For
                // example, ids 7 and 9 become ",7,9" and then "7,9".
                StringBuilder stb = new StringBuilder();
                foreach (DataRow dr in dt.Rows)
                {
                    stb.Append("," + dr["ID"]);
                }
                businessId = stb.Remove(0, 1).ToString();
            }
            #endregion
            // The batch returns two tables: 0 has one row per shift of the listed businesses, and
            // 1 has the business rows. Order totals come from CASE expressions with ELSE 0, so a
            // shift without orders sums to 0. The INNER joins to Pos, Staff and Business drop
            // shifts lacking those rows. Status '1' and Report 'Z-Reading' are placeholders
            // overwritten or kept per row below.
            using (DataSet dtBusinessHeader = Common.Common.SqlQuery(string.Format("SELECT '1' AS Status, Shift.BusinessId, Shift.ID, POS.PosName, Shift.StartTime, Shift.EndTime, sum(case when orders.Iscanceled='true' then 1 ELSE 0 end) as OrderCancelQuantity,sum(case when orders.Iscanceled='true' then orders.cost else 0 end) as OrderCancelCost,Staff.Name as StartStaff,staff1.name as EndStaff,sum(case when orders.IsCanceled='false' then orders.cost else 0 end) as OrderCost,count(case when orders.IsCanceled='false' then orders.id end) as OrderNum, 'Z-Reading' AS Report FROM Pos INNER JOIN Shift ON Pos.ID = Shift.PosID LEFT JOIN orders on orders.shiftid=shift.id INNER JOIN Staff ON Shift.staffID = Staff.ID LEFT JOIN staff as staff1 on shift.endstaffid=staff1.id INNER JOIN Business ON Shift.BusinessId = Business.ID WHERE (Business.ID IN ({0})) group by Shift.BusinessId, Shift.ID, POS.POSName, Shift.StartTime, Shift.EndTime, shift.Id,Staff.Name,staff1.name;SELECT ID, StartTime, EndTime FROM Business WHERE (ID IN ({0}))", businessId)))
            {
                // Clone copies only the schema. Rows are added as value arrays because a DataRow
                // cannot belong to two tables.
                using (DataTable dtTmp = dtBusinessHeader.Tables[0].Clone())
                {
                    for (int i = 0; i < dtBusinessHeader.Tables[1].Rows.Count; i++)
                    {
                        // Finds the shift rows of the current business by filtering on the numeric
                        // business id.
                        DataRow[] drs = dtBusinessHeader.Tables[0].Select("BusinessId=" + dtBusinessHeader.Tables[1].Rows[i]["ID"]);
                        // A business with no shift rows gets no entry in the output and is closed
                        // in the database immediately.
                        if (drs.Length == 0)
                        {
                            #region
                            FinishBusiness(StaffBean.StaffId,Convert.ToInt32(dtBusinessHeader.Tables[1].Rows[i]["ID"]));
                            #endregion
                        }
                        else
                        {
                            decimal cost = 0;
                            decimal cost_Cancel = 0;
                            int num_Cancel = 0;
                            int num = 0;
                            foreach (DataRow dr in drs)
                            {
                                if (drs.Length != 0)
                                {
                                    // Each shift row is marked by its own EndTime before its
                                    // values are copied.
                                    dr["Status"] = ((dr["EndTime"].Equals(DBNull.Value))) ? "In Progress" : "Finished";
                                    dtTmp.Rows.Add(dr.ItemArray);
                                }
                                // The running totals across the business's shifts feed the summary
                                // row.
                                cost_Cancel += Convert.ToDecimal(dr["OrderCancelCost"]);
                                cost += Convert.ToDecimal(dr["OrderCost"]);
                                num_Cancel += Convert.ToInt32(dr["OrderCancelQuantity"]);
                                num += Convert.ToInt32(dr["OrderNum"]);
                            }
                            // The summary row uses ID "0" as its marker. GetBusinessReport(int)
                            // selects on BusinessId and ID=0 to read its staff names.
                            DataRow drTmp = dtTmp.NewRow();
                            drTmp["BusinessId"] = dtBusinessHeader.Tables[1].Rows[i]["ID"];
                            drTmp["ID"] = "0";
                            // The start staff is taken from the first shift row the Select
                            // returned for this business.
                            drTmp["StartStaff"] = drs[0]["StartStaff"];
                            // Under EndTime DESC, SQL Server sorts NULLs last, so row 0 is the
                            // most recently ended shift when any shift has ended. Its EndStaff
                            // becomes the business's end staff.
                            using (DataTable dtStaff = Common.Common.SqlQueryDt(string.Format(@"  SELECT  Shift.BusinessId, Shift.ID, POS.PosName, Shift.StartTime, Shift.EndTime, Staff.Name as StartStaff,staff1.name as EndStaff FROM Pos INNER JOIN Shift ON Pos.ID = Shift.PosID LEFT JOIN orders on orders.shiftid=shift.id INNER JOIN Staff ON Shift.staffID = Staff.ID LEFT JOIN staff as staff1 on shift.endstaffid=staff1.id INNER JOIN Business ON Shift.BusinessId = Business.ID WHERE (Business.ID IN ({0})) order by EndTime DESC", drTmp["BusinessId"])))
                            {
                                // An open business keeps EndStaff empty. dtStaff is only read when
                                // the business has an EndTime.
                                if (!dtBusinessHeader.Tables[1].Rows[i]["EndTime"].Equals(DBNull.Value))
                                {
                                    drTmp["EndStaff"] = dtStaff.Rows[0]["EndStaff"];
                                }
                            }
                            // The summary spans several POS terminals, so no single PosName
                            // applies.
                            drTmp["PosName"] = "-";
                            // Times and status for the summary come from the Business row, not
                            // from its shifts.
                            drTmp["StartTime"] = dtBusinessHeader.Tables[1].Rows[i]["StartTime"];
                            drTmp["EndTime"] = dtBusinessHeader.Tables[1].Rows[i]["EndTime"];
                            drTmp["Status"] = ((dtBusinessHeader.Tables[1].Rows[i]["EndTime"].Equals(DBNull.Value))) ? "In Progress" : "Finished";
                            drTmp["OrderCancelQuantity"] = num_Cancel;
                            drTmp["OrderCancelCost"] = cost_Cancel;
                            drTmp["OrderCost"] = cost;
                            drTmp["OrderNum"] = num;
                            // Distinguishes the summary row from the per-shift "Z-Reading" rows.
                            drTmp["Report"] = "End of day Z-Reading";
                            dtTmp.Rows.Add(drTmp);
                        }
                    }
                    // Within each business the shift rows come before its summary row, and
                    // businesses appear in the order of the Business result table.
                    return dtTmp;
                }
            }
        }
        /// <summary>
        /// Returns ids of businesses whose EndTime is earlier than the current time and that have
        /// no DataSync row for the table 'Business'. Open businesses have a NULL EndTime, which
        /// fails the comparison, so they are excluded.
        /// </summary>
        public static DataTable GetBusiness()
        {
            return Common.Common.SqlQueryDt(string.Format(@"SELECT ID FROM Business WHERE EndTime<DATEADD(day,0,GETDATE()) AND ID NOT IN (SELECT DataID FROM DataSync WHERE TableName='Business')"));
        }
        /// <summary>
        /// Type 1 selects the shift query. Every other value, including 0, selects the business
        /// query.
        /// </summary>
        public static DataTable GetServiceCharge(int id, int type)
        {
            // This condition is inverted compared with GetReport but routes the same way: 1 means
            // shift.
            if (type != 1)
            {
                return GetBusinessService(id);
            }
            else
            {
                return GetShiftService(id);
            }
        }
        /// <summary>
        /// Always returns one row over the business's non-cancelled orders with OrderTypeID 5.
        /// ServiceNum counts transactions with a nonzero Amount, ServiceQty sums CustomerNum, and
        /// ServiceCharge sums DeliveryCharge. Each is 0 instead of NULL when nothing matches.
        /// </summary>
        public static DataTable GetBusinessService(int id)
        {
            return Common.Common.SqlQueryDt(string.Format(@"  SELECT case when sum(OrderData.TransactionNum) is null then 0 else sum(OrderData.TransactionNum) end as ServiceNum,case when sum(OrderData.CustomerNum) is null then 0 else sum(OrderData.CustomerNum) end as ServiceQty,case when sum(OrderData.DeliveryCharge) is null then 0 else sum(OrderData.DeliveryCharge) end as ServiceCharge FROM (select (select count(id) as Num from OrderTransaction where OrderID=Orders.ID and OrderTransaction.Amount <> 0) as TransactionNum,Orders.CustomerNum,Orders.DeliveryCharge,Orders.ShiftID from orders inner join Shift on orders.ShiftID=Shift.ID where Orders.OrderTypeID=5 AND Orders.IsCanceled='false' and (Shift.BusinessID = {0})) as OrderData ", id));
        }
        /// <summary>
        /// Same computation as GetBusinessService, filtered by Shift.ID instead of
        /// Shift.BusinessID.
        /// </summary>
        public static DataTable GetShiftService(int id)
        {
            return Common.Common.SqlQueryDt(string.Format(@" SELECT case when sum(OrderData.TransactionNum) is null then 0 else sum(OrderData.TransactionNum) end as ServiceNum,case when sum(OrderData.CustomerNum) is null then 0 else sum(OrderData.CustomerNum) end as ServiceQty,case when sum(OrderData.DeliveryCharge) is null then 0 else sum(OrderData.DeliveryCharge) end as ServiceCharge FROM (select (select count(id) as Num from OrderTransaction where OrderID=Orders.ID and OrderTransaction.Amount <> 0) as TransactionNum,Orders.CustomerNum,Orders.DeliveryCharge,Orders.ShiftID from orders inner join Shift on orders.ShiftID=Shift.ID where Orders.OrderTypeID=5 AND Orders.IsCanceled='false' and (Shift.ID = {0})) as OrderData ", id));
        }

        #region 获取系统名称，地址，电话

        /// <summary>
        /// A null value means the name has not been loaded yet. Once set, it is never refreshed for
        /// the life of the process.
        /// </summary>
        private static string _shopName;
        /// <summary>
        /// Concatenates the BodyText of PrintContent rows 1, 2 and 3, each preceded by a space. For
        /// example, rows "A" and "B" give " A B". The query has no ORDER BY, so row order follows
        /// what the database returns.
        /// </summary>
        public static string GetShopName()
        {
            if (_shopName != null)
            {
                return _shopName;
            }
            // If no rows come back, _shopName stays null and the next call queries again.
            using (DataTable dt = Common.Common.SqlQueryDt("select bodyText as BodyText from printcontent where id in (1,2,3)"))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _shopName += " " + dt.Rows[i]["bodyText"];
                }
            }
            return _shopName;
        }

        /// <summary>
        /// Cached after the first lookup and never cleared.
        /// </summary>
        private static string _shopAddress;

        /// <summary>
        /// Reads PrintContent row 4 once. Later calls return the cached string even if the row
        /// changes.
        /// </summary>
        public static string GetShopAddress()
        {
            if (_shopAddress != null)
            {
                return _shopAddress;
            }
            // SqlGetId's result is turned into text with ToString and stored, so the next call
            // skips the database.
            _shopAddress = Common.Common.SqlGetId(@"SELECT BodyText FROM PrintContent WHERE ID = 4").ToString();
            return _shopAddress;
        }

        /// <summary>
        /// Cached after the first lookup, like the address.
        /// </summary>
        private static string _shopTel;

        /// <summary>
        /// Reads PrintContent row 8 once and serves the cached value afterwards.
        /// </summary>
        public static string GetShopTel()
        {
            if (_shopTel != null)
            {
                return _shopTel;
            }
            _shopTel = Common.Common.SqlGetId(@"SELECT BodyText FROM PrintContent WHERE ID = 8").ToString();
            return _shopTel;
        }
        #endregion
        /// <summary>
        /// 获取商家自己送餐数量和价钱
        /// </summary>
        /// <param name="shiftid"></param>
        /// <returns></returns>

        public static decimal[] GetDeliveryByShop(string shiftid)
        {
            // Returns [amount, count] for the given shifts. Delivery orders are split by creation
            // hour into a band [time1, time2) charged deliveryCharge1 and the remaining hours
            // charged deliveryCharge2. Config rows 45, 49, 50 and 51 supply the hours, the two
            // charges and the query variant.
            shiftid = ToIdList(shiftid);
            decimal[] deliveryByShop = new decimal[2];
            StringBuilder stb = new StringBuilder();
            // Without config row 45 the band covers hours 0 to 23, so every order gets
            // deliveryCharge1.
            int time1 = 0;
            int time2 = 24;
            decimal deliveryCharge1;
            decimal deliveryCharge2;
            #region
            {
                // The four settings are loaded together and picked out with DataTable.Select.
                using (DataTable dtTmp = Common.Common.SqlQueryDt(@"SELECT ID, IntFlag, FloatFlag FROM GlobalConfig WHERE ID IN (45,49,50,51)"))
                {
                    DataRow[] drs = dtTmp.Select("ID=45");
                    if (drs.Length > 0)
                    {
                        if (!drs[0]["IntFlag"].Equals(DBNull.Value))
                        {
                            // Both bounds are the stored value minus one. For example, IntFlag 18
                            // and FloatFlag 23 give a band from hour 17 up to, but excluding, hour
                            // 22.
                            time1 = Convert.ToInt32(drs[0]["IntFlag"]) - 1;
                        }
                        if (!drs[0]["FloatFlag"].Equals(DBNull.Value))
                        {
                            time2 = Convert.ToInt32(drs[0]["FloatFlag"]) - 1;
                        }
                    }
                    drs = dtTmp.Select("ID=49");
                    // A missing row or a NULL FloatFlag makes that charge 0.
                    deliveryCharge1 = drs.Length > 0 && !drs[0]["FloatFlag"].Equals(DBNull.Value) ? Convert.ToDecimal(drs[0]["FloatFlag"]) : 0;
                    drs = dtTmp.Select("ID=50");
                    deliveryCharge2 = drs.Length > 0 && !drs[0]["FloatFlag"].Equals(DBNull.Value) ? Convert.ToDecimal(drs[0]["FloatFlag"]) : 0;
                    drs = dtTmp.Select("ID=51");
                    #region

                    // Equals on the boxed value matches only a boxed Int16 of 1. An IntFlag that
                    // comes back as another numeric type never takes this branch.
                    if (drs.Length > 0 && drs[0]["IntFlag"].Equals((short)1))
                    {
                        // This variant counts delivery orders whose TypeString is '2', whatever
                        // their cancellation state. The second SELECT takes the complementary
                        // hours. For example, with band 17 to 22, an order at 18:10 falls in the
                        // band and one at 22:05 falls outside it.
                        stb.Append(@"SELECT Count(ID) * @DeliveryCharge1 AS Amount,Count(ID) FROM Orders WHERE (OrderTypeID = 2) AND (DATEPART(Hour, CreatedTime) >= @Time1) AND (DATEPART(Hour, CreatedTime) < @Time2) AND (ShiftID IN ({0})) AND (TypeString='2');
SELECT Count(ID) * @DeliveryCharge2 AS Amount,Count(ID) FROM Orders WHERE (OrderTypeID = 2) AND ((DATEPART(Hour, CreatedTime) < @Time1) OR (DATEPART(Hour, CreatedTime) >= @Time2)) AND (ShiftID IN ({0})) AND (TypeString='2');");
                    }
                    else
                    {
                        // This variant counts every non-cancelled delivery order, whatever its
                        // TypeString.
                        stb.Append(@"SELECT Count(ID) * @DeliveryCharge1 AS Amount,Count(ID) FROM Orders WHERE (OrderTypeID = 2) AND (DATEPART(Hour, CreatedTime) >= @Time1) AND (DATEPART(Hour, CreatedTime) < @Time2) AND (IsCanceled = 'false') AND (ShiftID IN ({0}));
SELECT Count(ID) * @DeliveryCharge2 AS Amount,Count(ID) FROM Orders WHERE (OrderTypeID = 2) AND ((DATEPART(Hour, CreatedTime) < @Time1) OR (DATEPART(Hour, CreatedTime) >= @Time2)) AND (IsCanceled = 'false') AND (ShiftID IN ({0}));
");
                    } 
                    #endregion

                }
                // When the configured band wraps past midnight, the bounds and the charges swap
                // together so the same hours keep the same price. For example, time1 22 and time2
                // 6 become 6 and 22, and the original charge1 now applies to hours below 6 or from
                // 22 on.
                if (time1 > time2)
                {
                    int tmpTime = time1;
                    time1 = time2;
                    time2 = tmpTime;
                    decimal tmpCharge = deliveryCharge1;
                    deliveryCharge1 = deliveryCharge2;
                    deliveryCharge2 = tmpCharge;
                }
                // Only the sanitized id list is formatted into the text; both {0} slots receive
                // it. Hours and charges are bound as parameters.
                string sql = string.Format(stb.ToString(), shiftid);

                using (DataSet dsTmp = Common.Common.SqlQuery(sql, new SqlParameter[] { new SqlParameter("@Time1", time1), new SqlParameter("@Time2", time2), new SqlParameter("@DeliveryCharge1", deliveryCharge1), new SqlParameter("@DeliveryCharge2", deliveryCharge2) }))
                {
                    #region
                    // Both tables are expected here, one for each hour range. Their amounts are
                    // added, with NULL counted as 0.
                    if (dsTmp.Tables.Count > 1)
                    {
                        deliveryByShop[0] += dsTmp.Tables[0].Rows[0][0].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dsTmp.Tables[0].Rows[0][0]);
                        deliveryByShop[0] += dsTmp.Tables[1].Rows[0][0].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dsTmp.Tables[1].Rows[0][0]);

                    }
                    // The count is filled only when the total amount is positive. With both
                    // charges 0, the result is [0, 0] even when delivery orders exist.
                    if (deliveryByShop[0] > 0)
                    {
                        deliveryByShop[1] = Convert.ToDecimal(dsTmp.Tables[0].Rows[0][1]) + Convert.ToDecimal(dsTmp.Tables[1].Rows[0][1]);
                    } 
                    #endregion
                    return deliveryByShop;
                }
            }
            #endregion

        }
        /// <summary>
        /// 已付外卖总和
        /// </summary>
        /// <param name="shiftid"></param>
        /// <returns></returns>
        public static decimal[] GetDeliveryToShopPaid(string shiftid)
        {
            // Returns [amount, count] for non-cancelled delivery orders whose TypeString is '1',
            // using their stored DeliveryCharge.
            shiftid = ToIdList(shiftid);
            decimal[] deliveryToShopPaid = new decimal[2];
            #region
            // The aggregate has no GROUP BY, so one row always comes back. Cost is NULL when
            // nothing matches.
            using (DataTable dtTmp = Common.Common.SqlQueryDt(string.Format("SELECT Count(ID) AS Num, SUM(DeliveryCharge) AS Cost FROM Orders WHERE (OrderTypeID = 2) AND (TypeString = '1') AND (ShiftID IN ({0})) AND (IsCanceled = 'false')", shiftid)))
            {
                // Index 1 is the Cost column and index 0 is Num, following the SELECT order.
                if (dtTmp.Rows.Count > 0 && !dtTmp.Rows[0][1].Equals(DBNull.Value))
                {
                    deliveryToShopPaid[0] = Convert.ToDecimal(dtTmp.Rows[0][1]);
                }
                // As in GetDeliveryByShop, the count stays 0 unless the amount is positive. For
                // example, two matching orders with zero charges give [0, 0].
                if (deliveryToShopPaid[0] > 0)
                {
                    deliveryToShopPaid[1] = Convert.ToDecimal(dtTmp.Rows[0][0]);
                }
            }
            return deliveryToShopPaid;
            #endregion
        }
        /// <summary>
        /// 获取单据总数
        /// </summary>
        /// <returns></returns>
        internal static int GetOrderNum()
        {
            // Counts every row in Orders, across all shifts and including cancelled orders.
            return Convert.ToInt32(Common.Common.SqlGetId("SELECT Count(ID) FROM Orders"));
        }
        /// <summary>
        /// Type 1 builds a shift report from the id as text. Any other type builds the business
        /// report for that business id. Both return the same four-table layout.
        /// </summary>
        public static DataSet GetReport(int id, int type)
        {
            if (type != 1)
            {
                return GetBusinessReport(id);
            }
            return GetShiftReport(id.ToString());
        }

        /// <summary>
        /// Uses the same header shape and batch layout as GetShiftReport, aggregated over every
        /// shift of the business. It first calls GetBusinessReport(), which can close open
        /// businesses that have no shifts, and reuses that list's summary row for the start and end
        /// staff names.
        /// </summary>
        private static DataSet GetBusinessReport(int id)
        {
            DataTable dtBusiness = GetBusinessReport();
            // Finds the summary row (ID 0) of this business. When the listing is null, an empty
            // array leads to the fallback below.
            DataRow[] staffRows = dtBusiness == null ? new DataRow[0] : dtBusiness.Select("BusinessId=" + id + " AND ID=0");
            // A business outside the open and latest set has no summary row, so the names are
            // queried directly.
            if (staffRows.Length == 0)
            {
                // The start staff comes from the earliest-started shift and the end staff from the
                // shift with the latest EndTime. Each subquery yields NULL when nothing matches.
                DataTable dtStaff = Common.Common.SqlQueryDt(string.Format(@"SELECT (SELECT TOP 1 Staff.Name FROM Shift INNER JOIN Staff ON Shift.StaffID = Staff.ID WHERE Shift.BusinessId = {0} ORDER BY Shift.StartTime) AS StartStaff, (SELECT TOP 1 staff1.Name FROM Shift LEFT JOIN Staff AS staff1 ON Shift.EndStaffID = staff1.ID WHERE Shift.BusinessId = {0} ORDER BY Shift.EndTime DESC) AS EndStaff", id));
                staffRows = dtStaff == null ? new DataRow[0] : dtStaff.Select();
            }
            // The names are bound as parameters and echoed back as SStaff and EStaff. With no rows
            // they are empty strings. Convert.ToString turns DBNull into an empty string too.
            SqlParameter[] staffParameters = new SqlParameter[] {
                                                new SqlParameter("@SStaff", staffRows.Length > 0 ? Convert.ToString(staffRows[0]["StartStaff"]) : ""),
                                                new SqlParameter("@EStaff", staffRows.Length > 0 ? Convert.ToString(staffRows[0]["EndStaff"]) : "")
                                                                };
            // Grouped by business over its shifts through an INNER JOIN, so the payment totals
            // cover every shift at once. Only non-cancelled orders and transactions with a nonzero
            // Amount or Change are counted, each as Amount minus Change.
            DataTable dtBusinessHeader = Common.Common.SqlQueryDt(string.Format(@"SELECT '' AS ShopName, Business.ID, Business.StartTime, Business.EndTime, @SStaff AS SStaff, @EStaff AS EStaff, 0 AS TakeawayNum, 0.0 AS TakeawayCost, 0 AS DeliveryNum, 
                      0.0 AS DeliveryCost, 0 AS CollectionNum, 0.0 AS CollectionCost, 0 AS QuickfoodNum, 0.0 AS QuickfoodCost, 0 AS DineinNum, 
                      0.0 AS DineinCost, COUNT(CASE WHEN (OrderTransaction.PaidType = 1) THEN OrderTransaction.id END) AS CashNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 1 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CashCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 5) THEN OrderTransaction.id END) AS CreditCardNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 5 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CreditCardCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 2) THEN OrderTransaction.id END) AS JustEatNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 2 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS JustEatCost,
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 3) THEN OrderTransaction.id END) AS VoucherNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 3 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS VoucherCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 4) THEN OrderTransaction.id END) AS CustomerCreditNum, 
                      SUM(CASE WHEN OrderTransaction.PaidType = 4 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS CustomerCreditCost,
                      SUM(CASE WHEN OrderTransaction.PaidType = 7 THEN (OrderTransaction.Amount - OrderTransaction.Change) ELSE 0 END) AS RechargeCardCost, 
                      COUNT(CASE WHEN (OrderTransaction.PaidType = 7) THEN OrderTransaction.id END) AS RechargeCardNum,
                      0 AS RechargeTopupNum, 0.0 AS RechargeTopupCost,  0 AS UnpaidNum, 0.0 AS UnpaidCost, 0 AS CustomerPaidNum, 0.0 AS CustomerPaidCost,
                      0 AS ShopPaidNum, 0.0 AS ShopPaidCost, 0 AS ShopPaidDeliveryNum, 0.0 AS ShopPaidDeliveryCost,0 AS ServiceFeeNum, 0.0 AS ServiceFeeCost,0 AS OnlinePaidServiceFeeNum, 0.0 AS OnlinePaidServiceFeeCost,0 AS DepositNum, 0.0 AS DepositCost,0 AS PaymentFeeNum, 0.0 AS PaymentFeeCost,0 AS OnlinePaidPaymentFeeNum, 0.0 AS OnlinePaidPaymentFeeCost, 0 AS VoidsOrdersNum, 0.0 AS VoidsOrdersCost, 0 AS DeletedDishNum, 0.0 AS DeletedDishCost, 0 AS DiscountDishNum, 0.0 AS DiscountDishCost,
                      0 AS DiscountOrderNum, 0.0 AS DiscountOrderCost, 0 AS CouponDiscountNum, 0.0 AS CouponDiscountCost,0 as NumOnlineTakeaway, 0.0 as InclCostTakeaway,
                      0.0 as ExclCostTakeaway, 0 as NumOnlineDelivery, 0.0 as InclCostDelivery, 0.0 as ExclCostDelivery, 0 as NumOnlineCollection, 0.0 as InclCostCollection,
                      0.0 as ExclCostCollection, 0 as NumOnlineQuickfood, 0.0 as InclCostQuickfood, 0.0 as ExclCostQuickfood, 0 as NumOnlineDineIn, 0.0 as InclCostDineIn,
                      0.0 as ExclCostDineIn, 0.0 as NumPaidCash, 0.0 as InclCash, 0.0 as ExclCash, 0 as  NumOnlinePayment, 0.0 as InclOnlinePayment, 0.0 as ExclOnlinePayment,
                      'true' as IsWebOrders 
FROM Business INNER JOIN Shift ON Business.ID = Shift.BusinessID LEFT OUTER JOIN Orders ON Orders.ShiftID = Shift.ID AND Orders.IsCanceled = 'false' 
                      LEFT OUTER JOIN OrderTransaction ON Orders.ID = OrderTransaction.OrderID AND (OrderTransaction.Amount <> 0 OR OrderTransaction.Change <> 0) 
                      WHERE (Business.ID = {0}) GROUP BY Business.ID, Business.StartTime, Business.EndTime", id), staffParameters, false);
            // Each UNION ALL branch still returns one row when nothing matches, so the result
            // always has a Redeem row and an Issue row for the business.
            DataTable dtPoint = Common.Common.SqlQueryDt(string.Format(@"SELECT 'Redeem' AS 'PointType',SUM(PointOrder.Redeem) AS 'Value',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Redeem) AS 'Amount' 
FROM Business INNER JOIN Shift ON Business.ID = Shift.BusinessID INNER JOIN Orders ON Orders.ShiftID = Shift.ID 
INNER JOIN PointOrder ON  Orders.ID=PointOrder.OrderId 
WHERE PointOrder.Redeem<>0 AND (Business.ID = {0})
UNION ALL
SELECT 'Issue' AS 'PointType',SUM(PointOrder.Issue) AS 'Value',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Issue) AS 'Amount' 
FROM Business INNER JOIN Shift ON Business.ID = Shift.BusinessID INNER JOIN Orders ON Orders.ShiftID = Shift.ID 
INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId 
WHERE PointOrder.Issue<>0 AND (Business.ID = {0}) ", id));

            // Bails out before the batch when the header query yields null.
            if (dtBusinessHeader == null)
            {
                return null;
            }
            #region 让业务类干活

            // This batch mirrors GetShiftReport's batch statement for statement. Each query
            // reaches the business through Shift.BusinessID, and the 0 to 17 table positions are
            // identical, so the index reads below match the shift version.
            string orderSql = string.Format(@"SELECT SUM(OrderDetail.Price*(OrderDetail.HisQuantity-OrderDetail.DishQuantity)) AS Cost, 
SUM(OrderDetail.HisQuantity-OrderDetail.DishQuantity) AS Num FROM Orders INNER JOIN OrderDetail ON Orders.ID=OrderDetail.OrderID 
INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.IsCanceled = 'false') 
AND (OrderDetail.HisQuantity > OrderDetail.DishQuantity) AND (OrderDetail.SuiteID = 0) AND Shift.BusinessID={0} GROUP BY Shift.BusinessID;


SELECT (CASE WHEN SUM(OrderDetail.CountPrice*OrderDetail.DishQuantity) IS NULL THEN 0 ELSE SUM(OrderDetail.CountPrice*OrderDetail.DishQuantity) END) AS Cost, COUNT(OrderDetail.ID) AS Num FROM OrderDetail 
INNER JOIN Orders ON OrderDetail.OrderID = Orders.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = {0}) 
AND (Orders.IsCanceled = 0) AND (OrderDetail.IsDeleted = 0) 
AND (OrderDetail.OrderDetailID = 0) AND (OrderDetail.CountPrice > 0);

SELECT SUM(Cost - PayCount) AS Cost, COUNT(ID) AS Num FROM 
(SELECT Orders.ID, 
Cost+(CASE WHEN Orders.OrderTypeID=5 THEN Orders.DeliveryCharge ELSE 0 END)+(CASE WHEN Orders.ServiceFee is null THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee is null THEN 0 ELSE Orders.PaymentFee END)+(CASE WHEN Orders.DepositPrice is null THEN 0 ELSE Orders.DepositPrice END) AS Cost,Shift.BusinessId AS ShiftId, 
CASE WHEN (SELECT  SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) IS NULL THEN 0 ELSE (SELECT  SUM(Amount-Change) FROM OrderTransaction
 WHERE (OrderID = Orders.ID)) END AS PayCount FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Cost IS NOT NULL) AND (Orders.IsCanceled = 0) and (Shift.BusinessID = {0}) ) AS Tb1 WHERE (PayCount < Cost) GROUP BY ShiftID;

SELECT Count(Orders.ID) AS Num, SUM(Orders.DeliveryCharge) AS Cost FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 'false') AND (Shift.BusinessID = {0});

DEClARE @IsPaidWhenCancel int;
DECLARE @PayPerOrder money;
SELECT @IsPaidWhenCancel = IntFlag FROM GlobalConfig WHERE ID = 51 SELECT @PayPerOrder = CAST(FloatFlag AS MONEY) FROM GlobalConfig WHERE ID = 19 IF @PayPerOrder IS Null SET @PayPerOrder = 0 IF @IsPaidWhenCancel = 1 SELECT Count(Orders.ID) AS Num, SUM(CASE WHEN (TypeString = '1') AND (IsCanceled = 'false')THEN DeliveryCharge ELSE @PayPerOrder END) AS Cost FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID ={0}) AND (OrderTypeID = 2) AND (IsShipment = 1) ElSE SELECT COUNT(Orders.ID) AS Num, SUM(CASE WHEN (TypeString = '1') THEN DeliveryCharge ELSE @PayPerOrder END) AS Cost FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID = {0}) AND (OrderTypeID = 2) AND (IsShipMent = 1) AND (IsCanceled = 'false');

SELECT COUNT(Orders.ID) AS Num, SUM(Cost) AS Cost FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID = {0}) AND (IsCanceled = 1) AND (Cost is not null);
SELECT COUNT(CASE WHEN orders.orderTypeid=1 THEN orders.id END) AS TakeawayNum,SUM(CASE WHEN orders.ordertypeid=1 THEN orders.cost ELSE 0 END) AS TakeawayCost,COUNT(CASE WHEN orders.orderTypeid=2 THEN orders.id END) AS DeliveryNum,SUM(CASE WHEN orders.ordertypeid=2 THEN orders.cost ELSE 0 END) AS DeliveryCost,COUNT(CASE WHEN orders.orderTypeid=3 THEN orders.id END) AS CollectionNum,SUM(CASE WHEN orders.ordertypeid=3 THEN orders.cost ELSE 0 END) AS CollectionCost,COUNT(CASE WHEN orders.orderTypeid=4 THEN orders.id END) AS QuickfoodNum,SUM(CASE WHEN orders.ordertypeid=4 THEN orders.cost ELSE 0 END) AS QuickfoodCost,COUNT(CASE WHEN orders.orderTypeid=5 THEN orders.id END) AS DineinNum,SUM(CASE WHEN orders.ordertypeid=5 THEN orders.cost ELSE 0 END) AS DineinCost FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID INNER JOIN OrderType ON Orders.OrderTypeID=OrderType.ID WHERE (Shift.BusinessID={0})AND (Orders.IsCanceled=0); 
SELECT Shift.BusinessID, VatConfig.Name, VatConfig.Rate, SUM(OrderVat.VatAmount) AS Amount, SUM(OrderVat.VatRevenue) AS Revenue FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID INNER JOIN OrderVat ON Orders.ID=OrderVat.OrderID INNER JOIN VatConfig ON OrderVat.VatConfigID=VatConfig.ID WHERE (Orders.IsCanceled = 'false') AND Shift.BusinessID={0} GROUP BY Shift.BusinessID, VatConfig.Name, VatConfig.Rate;

SELECT (CASE WHEN SUM(Orders.CouponDiscount) IS NULL THEN 0 ELSE SUM(Orders.CouponDiscount) END) AS Cost, 
COUNT(Orders.ID) AS Num FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID={0}) 
AND (Orders.IsCanceled=0) AND (Orders.CouponDiscount > 0);

SELECT (CASE WHEN SUM(Orders.CountPrice) IS NULL THEN 0 ELSE SUM(Orders.CountPrice) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.CountPrice > 0);

SELECT (CASE WHEN SUM(Orders.ServiceFee) IS NULL THEN 0 ELSE SUM(Orders.ServiceFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.ServiceFee > 0);

SELECT (CASE WHEN SUM(Orders.ServiceFee) IS NULL THEN 0 ELSE SUM(Orders.ServiceFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID INNER JOIN OrderTransaction on Orders.ID=OrderTransaction.OrderID WHERE (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.ServiceFee > 0) and (OrderTransaction.PaidType=4 and Amount>0);

SELECT (CASE WHEN SUM(value) IS NULL THEN 0 ELSE SUM(value) END) AS Cost, COUNT(RechargeTopup.ID) AS Num FROM RechargeTopup inner join Shift on RechargeTopup.ShiftID=Shift.ID WHERE (Shift.BusinessID = {0});

SELECT COUNT(CASE WHEN orders.orderTypeid = 1 THEN orders.id END) AS NumOnlineTakeaway,SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostTakeaway,SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 1 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostTakeaway,COUNT(CASE WHEN orders.orderTypeid = 2 THEN orders.id END) AS NumOnlineDelivery,SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostDelivery,SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 2 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostDelivery,COUNT(CASE WHEN orders.orderTypeid = 3 THEN orders.id END) AS NumOnlineCollection,SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.PaymentFee ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostCollection,SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 3 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostCollection,COUNT(CASE WHEN orders.orderTypeid = 4 THEN orders.id END) AS NumOnlineQuickfood,SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostQuickfood,SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 4 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostQuickfood,COUNT(CASE WHEN orders.orderTypeid = 5 THEN orders.id END) AS NumOnlineDineIn,SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.DeliveryCharge ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.ServiceFee is null then 0 else orders.ServiceFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.PaymentFee is null then 0 else orders.PaymentFee end) ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN (case when orders.DepositPrice is null then 0 else orders.DepositPrice end) ELSE 0 END)  AS InclCostDineIn,SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.cost ELSE 0 END) + SUM(CASE WHEN orders.ordertypeid = 5 THEN orders.DeliveryCharge ELSE 0 END) AS ExclCostDineIn FROM Orders INNER JOIN OrderType ON Orders.OrderTypeID = OrderType.ID INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID = {0}) AND (Orders.IsCanceled = 0) and IsWebOrder = 1;
SELECT COUNT(orders.id) AS NumOnlinePayment,Sum(OrderTransaction.Amount - OrderTransaction.Change) AS OnlinePayment from Orders Inner Join OrderTransaction on Orders.ID = OrderTransaction.OrderID INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID = {0}) and OrderTransaction.PaidType=4 and ((OrderTransaction.Amount <> 0) OR (OrderTransaction.Change <> 0)) and Orders.IsWebOrder = 1 AND (Orders.IsCanceled = 0);
SELECT (CASE WHEN SUM(Orders.PaymentFee) IS NULL THEN 0 ELSE SUM(Orders.PaymentFee) END) AS Cost, 
COUNT(Orders.ID) AS Num FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID WHERE (Shift.BusinessID={0}) 
AND (Orders.IsCanceled=0) AND (Orders.PaymentFee > 0);

SELECT (CASE WHEN SUM(Orders.PaymentFee) IS NULL THEN 0 ELSE SUM(Orders.PaymentFee) END) AS Cost, COUNT(Orders.ID) AS Num 
FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID INNER JOIN OrderTransaction on Orders.ID=OrderTransaction.OrderID WHERE (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.PaymentFee > 0) and ((OrderTransaction.PaidType=4 or OrderTransaction.PaidType=2) and Amount>0);

select DepositConfigId,DepositConfigPrice,sum(DishItem) as Num, sum(DishItem*DepositPrice) as Cost from (
SELECT 0 as OrderDetailBundleId,OrderDetail.ID,DepositConfigId, OrderDetail.DepositPrice, (case when SuiteID > 0 then (select DishQuantity from OrderDetail as b where b.ID=OrderDetail.SuiteID) else DishQuantity end) as DishItem, DepositConfig.DepositPrice as DepositConfigPrice FROM Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID INNER JOIN OrderDetail on Orders.ID=OrderDetail.OrderID and OrderDetail.Advanced not in (4,8) inner join DepositConfig on OrderDetail.DepositConfigId = DepositConfig.ID WHERE (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.DepositPrice > 0) and DishQuantity > 0 and OrderDetail.DepositConfigId > 0
union
select OrderDetailBundle.ID as OrderDetailBundleId,OrderDetail.ID,OrderDetailBundle.DepositConfigId, OrderDetailBundle.DepositPrice, OrderDetail.DishQuantity as DishItem, DepositConfig.DepositPrice as DepositConfigPrice from Orders INNER JOIN Shift ON Orders.ShiftID=Shift.ID inner join OrderDetail on Orders.ID = OrderDetail.OrderID inner join OrderDetailBundle on OrderDetail.ID = OrderDetailBundle.OrderDetailID inner join DepositConfig on OrderDetailBundle.DepositConfigId = DepositConfig.ID where (Shift.BusinessID={0}) AND (Orders.IsCanceled=0) AND (Orders.DepositPrice > 0) and DishQuantity > 0 and OrderDetailBundle.DepositConfigId > 0
) as DepositTable group by DepositConfigId,DepositConfigPrice;
", id);
            #endregion

            // Disposed at the end. Tables 7 and 17 are copied into the result before that happens.
            using (DataSet dsTmp = Common.Common.SqlQuery(orderSql))
            {
                #region
                // Table 6 always has one row of per-order-type totals for the whole business.
                if (dsTmp.Tables[6].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["TakeawayNum"] = dsTmp.Tables[6].Rows[0]["TakeawayNum"];
                    dtBusinessHeader.Rows[0]["TakeawayCost"] = dsTmp.Tables[6].Rows[0]["TakeawayCost"];
                    dtBusinessHeader.Rows[0]["DeliveryNum"] = dsTmp.Tables[6].Rows[0]["DeliveryNum"];
                    dtBusinessHeader.Rows[0]["DeliveryCost"] = dsTmp.Tables[6].Rows[0]["DeliveryCost"];
                    dtBusinessHeader.Rows[0]["CollectionNum"] = dsTmp.Tables[6].Rows[0]["CollectionNum"];
                    dtBusinessHeader.Rows[0]["CollectionCost"] = dsTmp.Tables[6].Rows[0]["CollectionCost"];
                    dtBusinessHeader.Rows[0]["QuickfoodNum"] = dsTmp.Tables[6].Rows[0]["QuickfoodNum"];
                    dtBusinessHeader.Rows[0]["QuickfoodCost"] = dsTmp.Tables[6].Rows[0]["QuickfoodCost"];
                    dtBusinessHeader.Rows[0]["DineinNum"] = dsTmp.Tables[6].Rows[0]["DineinNum"];
                    dtBusinessHeader.Rows[0]["DineinCost"] = dsTmp.Tables[6].Rows[0]["DineinCost"];
                }
                // Table 13 holds the web-order totals for all shifts of the business.
                if (dsTmp.Tables[13].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["NumOnlineTakeaway"] = dsTmp.Tables[13].Rows[0]["NumOnlineTakeaway"];
                    dtBusinessHeader.Rows[0]["InclCostTakeaway"] = dsTmp.Tables[13].Rows[0]["InclCostTakeaway"];
                    dtBusinessHeader.Rows[0]["ExclCostTakeaway"] = dsTmp.Tables[13].Rows[0]["ExclCostTakeaway"];
                    dtBusinessHeader.Rows[0]["NumOnlineDelivery"] = dsTmp.Tables[13].Rows[0]["NumOnlineDelivery"];
                    dtBusinessHeader.Rows[0]["InclCostDelivery"] = dsTmp.Tables[13].Rows[0]["InclCostDelivery"];
                    dtBusinessHeader.Rows[0]["ExclCostDelivery"] = dsTmp.Tables[13].Rows[0]["ExclCostDelivery"];
                    dtBusinessHeader.Rows[0]["NumOnlineCollection"] = dsTmp.Tables[13].Rows[0]["NumOnlineCollection"];
                    dtBusinessHeader.Rows[0]["InclCostCollection"] = dsTmp.Tables[13].Rows[0]["InclCostCollection"];
                    dtBusinessHeader.Rows[0]["ExclCostCollection"] = dsTmp.Tables[13].Rows[0]["ExclCostCollection"];
                    dtBusinessHeader.Rows[0]["NumOnlineQuickfood"] = dsTmp.Tables[13].Rows[0]["NumOnlineQuickfood"];
                    dtBusinessHeader.Rows[0]["InclCostQuickfood"] = dsTmp.Tables[13].Rows[0]["InclCostQuickfood"];
                    dtBusinessHeader.Rows[0]["ExclCostQuickfood"] = dsTmp.Tables[13].Rows[0]["ExclCostQuickfood"];
                    dtBusinessHeader.Rows[0]["NumOnlineDineIn"] = dsTmp.Tables[13].Rows[0]["NumOnlineDineIn"];
                    dtBusinessHeader.Rows[0]["InclCostDineIn"] = dsTmp.Tables[13].Rows[0]["InclCostDineIn"];
                    dtBusinessHeader.Rows[0]["ExclCostDineIn"] = dsTmp.Tables[13].Rows[0]["ExclCostDineIn"];
                }
                // Row 0 is read directly, relying on table 13's aggregate always producing one
                // row.
                int NumWebOrders = Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineTakeaway"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineDelivery"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineCollection"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineQuickfood"]) + Convert.ToInt32(dsTmp.Tables[13].Rows[0]["NumOnlineDineIn"]);
                // NULL Incl sums for unused order types count as 0 in the business-wide web-order
                // total.
                decimal InclCostWebOrders = Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostTakeaway"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostTakeaway"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostDelivery"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostDelivery"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostCollection"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostCollection"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostQuickfood"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostQuickfood"]) + Convert.ToDecimal((dsTmp.Tables[13].Rows[0]["InclCostDineIn"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[13].Rows[0]["InclCostDineIn"]);
                if (NumWebOrders == 0)
                {
                    dtBusinessHeader.Rows[0]["IsWebOrders"] = false;
                }
                else
                {
                    dtBusinessHeader.Rows[0]["IsWebOrders"] = true;
                }
                // The cash and online splits use the same arithmetic as the shift report, with
                // business-wide totals from tables 10, 11 and 14.
                if (dsTmp.Tables[14].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["NumPaidCash"] = (NumWebOrders - Convert.ToInt32(dsTmp.Tables[14].Rows[0]["NumOnlinePayment"]));
                    // Web-order value minus online payments. For example, 100 incl minus 60 online
                    // gives 40.
                    dtBusinessHeader.Rows[0]["InclCash"] = InclCostWebOrders - ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value))?0:Convert.ToDecimal(dsTmp.Tables[14].Rows[0]["OnlinePayment"]));
                    // Further removes service fees not paid online. For example, fees of 8 with 3
                    // online-paid give 40 - 5 = 35.
                    dtBusinessHeader.Rows[0]["ExclCash"] = InclCostWebOrders - ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dsTmp.Tables[14].Rows[0]["OnlinePayment"])) - (Convert.ToDecimal(dsTmp.Tables[10].Rows[0]["Cost"]) - Convert.ToDecimal(dsTmp.Tables[11].Rows[0]["Cost"]));
                    dtBusinessHeader.Rows[0]["NumOnlinePayment"] = dsTmp.Tables[14].Rows[0]["NumOnlinePayment"];
                    dtBusinessHeader.Rows[0]["InclOnlinePayment"] = (dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : dsTmp.Tables[14].Rows[0]["OnlinePayment"];
                    // Online payments minus the online-paid service fee, as a double. For example,
                    // 60 - 3 = 57.
                    dtBusinessHeader.Rows[0]["ExclOnlinePayment"] = ((dsTmp.Tables[14].Rows[0]["OnlinePayment"].Equals(DBNull.Value)) ? 0 : (Convert.ToDouble(dsTmp.Tables[14].Rows[0]["OnlinePayment"]) - Convert.ToDouble(dsTmp.Tables[11].Rows[0]["Cost"])));

                }
                // Cancelled orders across the business, excluding those with a NULL Cost.
                if (dsTmp.Tables[5].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["VoidsOrdersNum"] = dsTmp.Tables[5].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["VoidsOrdersCost"] = dsTmp.Tables[5].Rows[0]["Cost"];
                }
                // Delivery orders and their DeliveryCharge sum across the business.
                if (dsTmp.Tables[3].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["CustomerPaidNum"] = dsTmp.Tables[3].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["CustomerPaidCost"] = dsTmp.Tables[3].Rows[0]["Cost"];
                }
                // GetShiftList supplies "-1" followed by the business's shift ids, so the IN list
                // is never empty even for a business without shifts.
                if (dsTmp.Tables[4].Rows.Count != 0)
                {
                    decimal[] deliveryByShop = GetDeliveryByShop(GetShiftList(id));
                    dtBusinessHeader.Rows[0]["ShopPaidNum"] = Convert.ToInt32(deliveryByShop[1]);
                    dtBusinessHeader.Rows[0]["ShopPaidCost"] = deliveryByShop[0];
                }
                // Same shift list as above, fetched again for the paid-delivery totals.
                if (dsTmp.Tables[4].Rows.Count != 0)
                {
                    decimal[] deliveryToShopPaid = GetDeliveryToShopPaid(GetShiftList(id));
                    dtBusinessHeader.Rows[0]["ShopPaidDeliveryNum"] = Convert.ToInt32(deliveryToShopPaid[1]);
                    dtBusinessHeader.Rows[0]["ShopPaidDeliveryCost"] = deliveryToShopPaid[0];
                }
                // Table 2 is grouped by the business id, aliased ShiftId, so there is at most one
                // row. It is absent when every order is paid.
                if (dsTmp.Tables[2].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["UnpaidNum"] = dsTmp.Tables[2].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["UnpaidCost"] = dsTmp.Tables[2].Rows[0]["Cost"];
                }
                // Dish-level discounts across the business.
                if (dsTmp.Tables[1].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["DiscountDishNum"] = dsTmp.Tables[1].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["DiscountDishCost"] = dsTmp.Tables[1].Rows[0]["Cost"];
                }
                // Order-level CountPrice totals across the business.
                if (dsTmp.Tables[9].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["DiscountOrderNum"] = dsTmp.Tables[9].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["DiscountOrderCost"] = dsTmp.Tables[9].Rows[0]["Cost"];
                }
                // Coupon discounts across the business.
                if (dsTmp.Tables[8].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["CouponDiscountNum"] = dsTmp.Tables[8].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["CouponDiscountCost"] = dsTmp.Tables[8].Rows[0]["Cost"];
                }
                // Table 0 is grouped by BusinessID, so it is empty when no dish quantity was
                // reduced.
                if (dsTmp.Tables[0].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["DeletedDishNum"] = dsTmp.Tables[0].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["DeletedDishCost"] = dsTmp.Tables[0].Rows[0]["Cost"];
                }
                // All positive service fees of the business's non-cancelled orders.
                if (dsTmp.Tables[10].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["ServiceFeeNum"] = dsTmp.Tables[10].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["ServiceFeeCost"] = dsTmp.Tables[10].Rows[0]["Cost"];
                }
                // Service fees on orders with a positive PaidType 4 transaction, counted once per
                // such transaction.
                if (dsTmp.Tables[11].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["OnlinePaidServiceFeeNum"] = dsTmp.Tables[11].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["OnlinePaidServiceFeeCost"] = dsTmp.Tables[11].Rows[0]["Cost"];
                }
                // Top-ups reach the business through RechargeTopup.ShiftID joined to Shift.
                if (dsTmp.Tables[12].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["RechargeTopupNum"] = dsTmp.Tables[12].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["RechargeTopupCost"] = dsTmp.Tables[12].Rows[0]["Cost"];
                }
                // Payment fees across the business.
                if (dsTmp.Tables[15].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["PaymentFeeNum"] = dsTmp.Tables[15].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["PaymentFeeCost"] = dsTmp.Tables[15].Rows[0]["Cost"];
                }
                // Payment fees on orders with a positive PaidType 4 or 2 transaction.
                if (dsTmp.Tables[16].Rows.Count != 0)
                {
                    dtBusinessHeader.Rows[0]["OnlinePaidPaymentFeeNum"] = dsTmp.Tables[16].Rows[0]["Num"];
                    dtBusinessHeader.Rows[0]["OnlinePaidPaymentFeeCost"] = dsTmp.Tables[16].Rows[0]["Cost"];
                }
                // Adds up the per-configuration deposit rows into single header totals, as in the
                // shift report.
                if (dsTmp.Tables[17].Rows.Count != 0)
                {
                    int num = 0;
                    decimal cost = 0;
                    foreach (DataRow dr in dsTmp.Tables[17].Rows)
                    {
                        num += dr["Num"].ToInt32();
                        cost += dr["Cost"].ToDecimal(); 
                    }
                    dtBusinessHeader.Rows[0]["DepositNum"] = num;
                    dtBusinessHeader.Rows[0]["DepositCost"] = cost;
                }
                #endregion
                // Cached shop name, the same value used by every report.
                dtBusinessHeader.Rows[0]["ShopName"] = GetShopName();

                // Keeps the table order of GetShiftReport: header, VAT, points, deposits.
                DataSet reportSet = new DataSet();
                reportSet.Tables.Add(dtBusinessHeader);
                reportSet.Tables.Add(dsTmp.Tables[7].Copy());
                reportSet.Tables.Add(dtPoint);
                reportSet.Tables.Add(dsTmp.Tables[17].Copy());
                return reportSet;
            }

        }

        /// <summary>
        /// Builds "-1" followed by the business's shift ids. For example, shifts 4 and 5 give
        /// "-1,4,5". The leading -1 keeps a later IN (...) valid when there are no shifts, and it
        /// survives ToIdList because negative integers parse.
        /// </summary>
        private static string GetShiftList(int id)
        {
            // The id is an int, so the concatenated text contains only a numeric literal.
            using (DataTable dt = Common.Common.SqlQueryDt("SELECT ID FROM Shift WHERE BusinessId=" + id))
            {
                StringBuilder stb = new StringBuilder("-1");
                foreach (DataRow dr in dt.Rows)
                {
                    stb.Append("," + dr["ID"]);
                }
                return stb.ToString();
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise it keeps the pieces that int.TryParse
        /// accepts, with surrounding whitespace allowed, and joins their canonical forms. For
        /// example, "1,abc, 02" becomes "1,2", and input with no valid piece becomes an empty
        /// string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            List<string> list = new List<string>();
            // Splitting on commas turns empty pieces such as those in "1,,2" into failed parses,
            // which are dropped.
            foreach (string part in ids.Split(','))
            {
                int value;
                if (int.TryParse(part, out value))
                {
                    // Re-rendering the parsed value ensures only digits and an optional minus sign
                    // reach the SQL text.
                    list.Add(value.ToString());
                }
            }
            return string.Join(",", list.ToArray());
        }
    }
}
