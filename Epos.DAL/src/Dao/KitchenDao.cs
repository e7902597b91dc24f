/*
 * Reads and updates kitchen order state in SQL Server: it pages open orders per business or per
 * logical printer, loads orders by id, flattens their details into one printable dish table, and
 * records finished dishes and orders. Dish menus come from one stored procedure (GetDishMenu) or
 * from per-order queries (GetDishMenuByOrderStr); each appends a dish row followed by its
 * discount, modifier, note, pizza and combination rows, and folds repeat plain details of a dish
 * into one row. Finish state lives in KitchenOrder.OrderEndTime and KitchenOrderDetail, which the
 * list queries filter on, so the Update methods decide what the next fetch shows. GetDishMenu also
 * writes order totals into static OrdersBean fields.
 */
#region usingֽ
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Common;
using Epos.DAL.Bean;
using Epos.DAL.Dao;

#endregion

namespace Epos.DAL.Dao
{
    /// <summary>
    /// Holds no fields of its own; every method runs its own statement through Common.Common. The
    /// state shared across calls lives in OrdersBean, which GetDishMenu and BuildOrderPrice write,
    /// and in LocalBean.DsPizzaConfig, which the pizza builders read. Several jobs exist twice. The
    /// DataSet-based builders read the tables returned by one stored procedure.
    /// GetDishMenuByOrderStr and the two-argument Build* overloads query the database detail by
    /// detail instead.
    /// </summary>
    public static class KitchenDao
    {
        /// <summary>
        /// 获取厨房点菜列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKitchenOrders(int type, int businessId,int pageIndex,int pageSize,int printId)
        {
            // Stays empty when type is neither 1 nor 2, because the switch below has no default
            // branch.
            string strSql = "";

            // type picks the query. Type 1 lists open orders that still have unfinished details
            // routed to logical printer printId. Type 2 lists every open order of the business,
            // with customer, phone, address and payment columns, and ignores printId.
            switch (type)
            {
                case 1:
                    // Pages are built with TOP plus NOT IN. Page n takes the first pageSize rows
                    // whose ID is not among the first (n-1)*pageSize rows in the same
                    // OrderStartTime order. For pageSize 10 and pageIndex 3 the inner TOP is 20,
                    // so rows 21 to 30 come back. pageIndex 1 takes the branch below, which has no
                    // exclusion subquery.
                    if (pageIndex != 1)
                    {
                        // Subquery A joins each order to its details and to PT_OT_ClassType. An
                        // order qualifies only if at least one of its details has a class type
                        // mapped to this printer for the order's type with IsPrint=1, and that
                        // detail is not marked IsFinish=1 in KitchenOrderDetail. DISTINCT folds
                        // the several qualifying details of one order back into one row. A and the
                        // excluded set B must keep identical filters and ordering, or pages would
                        // overlap or skip orders.
                        strSql = string.Format("SELECT TOP {0} ID,OrderTypeID,OrderStartTime,Cost,TypeName,InDayNumber,OrderTypeID FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID,Orders.CreatedTime,Cost,KitchenOrder.OrderStartTime,OrderType.TypeName,CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber FROM Orders INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN OrderDetail ON OrderDetail.OrderID=Orders.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN PT_OT_ClassType ON PT_OT_ClassType.OrderTypeID=Orders.OrderTypeID WHERE KitchenOrder.OrderEndTime IS NULL AND OrderDetail.ClassTypeID = PT_OT_ClassType.ClassTypeID AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) AND  PT_LogicPrinterID={2} AND IsPrint=1 AND OrderDetail.ID NOT IN (SELECT OrderDetailID FROM KitchenOrderDetail WHERE OrderID=Orders.ID AND IsFinish=1)) AS A WHERE ID NOT IN (SELECT TOP {3} ID FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID,Orders.CreatedTime,Cost,KitchenOrder.OrderStartTime,OrderType.TypeName,CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber FROM Orders INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN OrderDetail ON OrderDetail.OrderID=Orders.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN PT_OT_ClassType ON PT_OT_ClassType.OrderTypeID=Orders.OrderTypeID WHERE KitchenOrder.OrderEndTime IS NULL AND OrderDetail.ClassTypeID = PT_OT_ClassType.ClassTypeID AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) AND  PT_LogicPrinterID={2} AND IsPrint=1 AND OrderDetail.ID NOT IN (SELECT OrderDetailID FROM KitchenOrderDetail WHERE OrderID=Orders.ID AND IsFinish=1)) AS B  ORDER BY B.OrderStartTime) ORDER BY A.OrderStartTime", pageSize, businessId, printId, (pageIndex-1)*pageSize);
                    }
                    else
                    {
                        // First page: the same filtered set as above, returning the earliest
                        // pageSize orders by OrderStartTime, oldest first.
                        strSql = string.Format("SELECT TOP {0} ID,OrderTypeID,OrderStartTime,Cost,TypeName,InDayNumber,OrderTypeID FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID,Orders.CreatedTime,Cost,KitchenOrder.OrderStartTime,OrderType.TypeName,CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber FROM Orders INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN OrderDetail ON OrderDetail.OrderID=Orders.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN PT_OT_ClassType ON PT_OT_ClassType.OrderTypeID=Orders.OrderTypeID WHERE KitchenOrder.OrderEndTime IS NULL AND OrderDetail.ClassTypeID = PT_OT_ClassType.ClassTypeID AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) AND  PT_LogicPrinterID={2} AND IsPrint=1 AND OrderDetail.ID NOT IN (SELECT OrderDetailID FROM KitchenOrderDetail WHERE OrderID=Orders.ID AND IsFinish=1)) AS A ORDER BY A.OrderStartTime", pageSize, businessId, printId);
                    }
                    break;
                case 2:
                    // Returns every order of the business whose KitchenOrder row has no
                    // OrderEndTime, leaving out orders flagged IsJusteat; a NULL flag counts as
                    // not flagged. Cost here is Cost plus DeliveryCharge. ExistCash sums Amount -
                    // Change over the order's transactions, so it is NULL for an order with no
                    // transactions. The second format string is the variant for pages after the
                    // first, using the same TOP/NOT IN paging as type 1.
                    strSql = pageIndex == 1 ? string.Format("SELECT top {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID, KitchenOrder.OrderStartTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE KitchenOrder.OrderEndTime IS NULL AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) ORDER BY   KitchenOrder.OrderStartTime", pageSize, businessId) :
                                                               string.Format("SELECT top {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID, KitchenOrder.OrderStartTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE KitchenOrder.OrderEndTime IS NULL AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0)  AND Orders.ID NOT IN ( SELECT top {2} Orders.ID FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE KitchenOrder.OrderEndTime IS NULL AND  BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) ORDER BY   KitchenOrder.OrderStartTime) ORDER BY   KitchenOrder.OrderStartTime", pageSize, businessId, (pageIndex - 1) * pageSize);
                    break;
            }

            // Returns what SqlQueryDt yields for the assembled SQL. Unlike GetOrderByID and
            // GetKitchenRecallOrders, InDayNumber stays the bare number text with no order-type
            // letter.
            return Common.Common.SqlQueryDt(strSql, null, false);
        }

        /// <summary>
        /// 获取订单总数
        /// </summary>
        /// <returns></returns>
        public static int GetOrdersNums(int type, int businessId, int printId)
        {
            string strSql = "";

            // Counts the same order sets that GetKitchenOrders pages through for the same type,
            // businessId and printId, so a page count can be derived from it: 23 orders at
            // pageSize 10 give three pages, the last holding 3 rows.
            switch (type)
            {
                case 1:
                    // Counts IDs over the same DISTINCT subquery that type 1 of GetKitchenOrders
                    // uses, so an order with several open details for the printer counts once.
                    strSql = string.Format("SELECT COUNT(ID) FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID,Orders.CreatedTime,Cost,KitchenOrder.OrderStartTime,OrderType.TypeName,CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber FROM Orders INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN OrderDetail ON OrderDetail.OrderID=Orders.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN PT_OT_ClassType ON PT_OT_ClassType.OrderTypeID=Orders.OrderTypeID WHERE KitchenOrder.OrderEndTime IS NULL AND OrderDetail.ClassTypeID = PT_OT_ClassType.ClassTypeID AND  BusinessID={0} and (Orders.IsJusteat is null or Orders.IsJusteat=0) AND  PT_LogicPrinterID={1} AND IsPrint=1 AND OrderDetail.ID NOT IN (SELECT OrderDetailID FROM KitchenOrderDetail WHERE OrderID=Orders.ID AND IsFinish=1)) AS A", businessId, printId);
                    break;
                case 2:
                    // Counts the open orders of the business that are not flagged IsJusteat, the
                    // same filter that type 2 of GetKitchenOrders applies.
                    strSql = string.Format("SELECT Count(Orders.ID) AS Count FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT OUTER JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE KitchenOrder.OrderEndTime IS NULL AND BusinessID={0} and (Orders.IsJusteat is null or Orders.IsJusteat=0)", businessId);
                    break;
            }

            // The scalar is converted with Convert.ToInt32, so the COUNT result comes back as a
            // plain int.
            return Convert.ToInt32(Common.Common.SqlGetId(strSql, null, false));
        }

        /// <summary>
        /// 根据订单ID获取订单信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetOrderByID(int type,int orderId)
        {
            string strSql = "";

            // Only type 2 builds a query. It returns one order by ID, with the fee breakdown and
            // coupon columns that the list queries do not carry.
            switch (type)
            {
                case 2:
                    // Cost here adds DeliveryCharge, ServiceFee, PaymentFee and DepositPrice to
                    // Cost, with each of the last three counted as 0 when NULL. For Cost 20.00,
                    // DeliveryCharge 2.50, ServiceFee NULL, PaymentFee 0.30 and DepositPrice NULL
                    // the total is 22.80. The INNER JOIN on KitchenOrder means that an order
                    // without a KitchenOrder row, which InsertOrderToKitchen creates, returns no
                    // row.
                    strSql = string.Format("SELECT Orders.ID,Orders.WebOrderID, Orders.CountPrice, OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, Orders.DeliveryCharge,Orders.ServiceFee,Orders.PaymentFee,Orders.DepositPrice, (Orders.Cost + Orders.DeliveryCharge + (CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) + (CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END)) AS Cost, Orders.CreatedTime, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID,Orders.CouponID,Orders.CouponEntityID,Orders.CouponDiscount,Orders.CouponDiscountRate,Orders.CouponDiscountValue,KitchenOrder.OrderStartTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID where Orders.ID={0}", orderId);
                    break;
            }
            DataTable dt = Common.Common.SqlQueryDt(strSql, null, false);

            // Reads the first row without checking the row count, so an id that returns no row
            // throws here. The OrderTypeID lookup finds the OrdertypeID alias because DataTable
            // column names are matched without regard to case.
            if (type == 2)
            {
                switch (Convert.ToInt16(dt.Rows[0]["OrderTypeID"]))
                {
                    case 1:
                        // Turns the day number into a label: a one-letter prefix chosen by
                        // OrderTypeID, then the number zero-padded to four digits. Type 1 with
                        // number 7 becomes "T0007" and type 3 with 123 becomes "C0123". Numbers
                        // above 9999 are not cut, so 12345 gives "T12345". The SQL casts
                        // InDayNumber to Nvarchar(5), which makes the column a string that can
                        // hold the prefixed text. Order types outside 1 to 5 keep the plain
                        // number.
                        dt.Rows[0]["InDayNumber"] = "T" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[0]["InDayNumber"]));
                        break;
                    case 2:
                        dt.Rows[0]["InDayNumber"] = "D" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[0]["InDayNumber"]));
                        break;
                    case 3:
                        dt.Rows[0]["InDayNumber"] = "C" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[0]["InDayNumber"]));
                        break;
                    case 4:
                        dt.Rows[0]["InDayNumber"] = "Q" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[0]["InDayNumber"]));
                        break;
                    case 5:
                        dt.Rows[0]["InDayNumber"] = "E" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[0]["InDayNumber"]));
                        break;
                }
            }

            return dt;
        }

        /// <summary>
        /// 获取订单菜品
        /// </summary>
        /// <param name="typeId">订单类型</param>
        /// <param name="orderId">订单Id</param>
        /// <returns></returns>
        public static DataTable GetDishMenu(int typeId, int orderId, int tableId, int seatOrderId)
        {

            // Loads all six menu tables for the order with one stored-procedure call. The DataSet
            // is disposed at the end, but dtTemp is a separate table and stays usable after that.
            using (DataSet ds = GetDishMenuDs(typeId, orderId, tableId, seatOrderId))
            {
                DataTable dtDish = ds.Tables["Dish"];
                // The output has the InitDt(2) schema. Rows are appended in print order, and each
                // dish row is followed by its discount, modifier, note, pizza and combination
                // rows.
                DataTable dtTemp = InitDt(2);

                if (dtDish != null)
                {
                    // Walks the Dish table in the order the procedure returns it. Merging looks
                    // only at rows already in dtTemp, so this order decides which detail becomes
                    // the row that later ones merge into.
                    for (int i = 0; i < dtDish.Rows.Count; i++)
                    {
                        // Details with Qty 0 add nothing, not even modifier or note rows.
                        // Equals(0) compares the boxed value with an Int32 zero, so it matches
                        // only when the column holds an Int32.
                        if (!dtDish.Rows[i]["Qty"].Equals(0))
                        {//数量不为0添加到物理菜单
                            // Looks for an earlier row of the same dish with a positive id.
                            // Discount and pizza-setting rows use -1, and modifier and combination
                            // rows use 0, so none of those can become a merge target. drTemps[0]
                            // is the match the steps below use.
                            DataRow[] drTemps = dtTemp.Select(string.Format("dishId = '{0}' AND id>0", dtDish.Rows[i]["dishId"]));
                            // Child rows of this detail are found by its id: toppings and
                            // combination items by orderDetailId, modifiers by id.
                            DataRow[] drToppings = ds.Tables["Topping"].Select(string.Format("orderDetailId = '{0}'", dtDish.Rows[i]["id"]));
                            bool isExistTopping = drToppings.Length > 0;
                            DataRow[] drComments = ds.Tables["Comment"].Select(string.Format("id = '{0}'", dtDish.Rows[i]["id"]));
                            bool isExistCommnet = drComments.Length > 0;
                            DataRow[] drCombinations = ds.Tables["Combination"].Select(string.Format("orderDetailId = '{0}'", dtDish.Rows[i]["id"]));
                            DataRow[] drCombinationModules = ds.Tables["CombinationModule"].Select(string.Format("orderDetailId = '{0}'", dtDish.Rows[i]["id"]));

                            // A combination counts as one for merging only if it has at least one
                            // item row; a combination with no items merges like a plain dish.
                            bool isCombination = Common.Common.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Combination && drCombinations.Length > 0;

                            // Merging needs an earlier row of the same dish, no modifiers on this
                            // detail (IsComment false), no IsExistComment flag on the earlier row,
                            // and a detail that is not part of a suite. A merge appends this
                            // detail's id to OrderDetailIdStr, adds its Qty, and skips every later
                            // step, so the detail gets no discount, note or topping rows of its
                            // own. Plain details 11 (Qty 1) and 15 (Qty 2) of one dish end up as
                            // one row with OrderDetailIdStr "11,15" and Qty 3.
                            if (drTemps.Length > 0 && !Convert.ToBoolean(dtDish.Rows[i]["IsComment"]) && !Convert.ToBoolean(drTemps[0]["IsExistComment"]) && !Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]))
                            {//Combination的订单详情添加到相同的菜品
                                // A pizza merges only when it has no toppings; with toppings it
                                // falls through and gets its own row.
                                if (Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Pizza)
                                {//有配料的披萨菜品不加入
                                    if (!isExistTopping)
                                    {
                                        drTemps[0]["OrderDetailIdStr"] = drTemps[0]["OrderDetailIdStr"] + "," + dtDish.Rows[i]["id"];
                                        drTemps[0]["Qty"] = Convert.ToInt32(drTemps[0]["Qty"]) + Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                        continue;
                                    }
                                }
                                else if (Common.Common.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Combination)
                                {//Combination菜品不加入
                                    // A combination merges only when it has no item rows.
                                    if (!isCombination)
                                    {
                                        drTemps[0]["OrderDetailIdStr"] = drTemps[0]["OrderDetailIdStr"] + "," + dtDish.Rows[i]["id"];
                                        drTemps[0]["Qty"] = Convert.ToInt32(drTemps[0]["Qty"]) + Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                        continue;
                                    }
                                }
                                else if (!isExistCommnet)
                                {//普通菜品加入
                                    drTemps[0]["OrderDetailIdStr"] = drTemps[0]["OrderDetailIdStr"] + "," + dtDish.Rows[i]["id"];
                                    drTemps[0]["Qty"] = Convert.ToInt32(drTemps[0]["Qty"]) + Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                    continue;
                                }
                            }
                            // Details whose DishID is -2 are left out of the menu entirely once
                            // the merge check has passed.
                            if (dtDish.Rows[i]["DishID"].Equals(-2))
                            {//更换菜品
                                continue;
                            }

                            // For delivery orders the order id is written to the static
                            // OrdersBean.RealOrderId once for each detail that reaches this point.
                            // Other order types leave that field as it was.
                            if (typeId == (int)Common.Enumeration.OrderType.Delivery)
                            {
                                OrdersBean.RealOrderId = orderId;
                            }

                            bool isPizza1 = Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Pizza;
                            bool isCombination2 = Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Combination;
                            // Reads the detail's finish flag with one query per detail; a detail
                            // with no KitchenOrderDetail row counts as unfinished.
                            bool isFinish = GetDisStatu(Convert.ToInt32(dtDish.Rows[i]["id"]));

                            // Suite members get their own row prefixed " <> " with no Cost.
                            // IsExistComment is set to true, so no later detail of the same dish
                            // merges into this row.
                            if (Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]))
                            {//如果是Suite添加到物理菜单
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["Dish"] = " <> " + Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                drTemp["Cost"] = System.DBNull.Value;
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;
                                drTemp["IsExistComment"] = true;
                                dtTemp.Rows.Add(drTemp);
                            }
                            else if (Convert.ToInt32(dtDish.Rows[i]["orderDetailId"]) != 0)
                            {//如果是菜品配置添加到物理菜单
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["Dish"] = " + " + Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                // A NULL price sets both price and Cost to 0 rather than leaving
                                // them NULL.
                                if (!dtDish.Rows[i]["price"].Equals(System.DBNull.Value))
                                {
                                    drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                    drTemp["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["price"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                }
                                else
                                {
                                    drTemp["price"] = 0;
                                    drTemp["Cost"] = 0;

                                }
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;
                                drTemp["IsExistComment"] = false;
                                dtTemp.Rows.Add(drTemp);
                            }
                            else
                            {
                                // A main dish row. price comes from the price column but Cost from
                                // DishPrice * Qty, so the two can differ.
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["Dish"] = Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                if (!dtDish.Rows[i]["price"].Equals(System.DBNull.Value))
                                {
                                    drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                    // DishPrice 8.00 with Qty 2 gives Cost 16.00. A NULL price
                                    // sets both price and Cost to 0 without reading DishPrice.
                                    drTemp["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["DishPrice"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                }
                                else
                                {
                                    drTemp["price"] = 0;
                                    drTemp["Cost"] = 0;

                                }
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;

                                // IsExistComment blocks later merges into this row. For a pizza it
                                // is set when toppings exist; for other dishes it is set when
                                // modifier rows exist.
                                if (isPizza1)
                                {
                                    drTemp["IsExistComment"] = isExistTopping;
                                }
                                else
                                {
                                    drTemp["IsExistComment"] = isExistCommnet;
                                }

                                  dtTemp.Rows.Add(drTemp);
                            }
                            // Adds a negative discount line for a discounted dish that is not
                            // inside a suite: Cost = -CountPrice * Qty, so CountPrice 0.50 with
                            // Qty 3 gives -1.50. Its id of -1 keeps it out of merge lookups. The
                            // suiteId test uses Equals(0), so it matches only an Int32 zero and
                            // not NULL.
                            if (Convert.ToDecimal(dtDish.Rows[i]["CountPrice"]) != 0 && dtDish.Rows[i]["suiteId"].Equals(0))
                            {//菜品折扣
                                DataRow drCount = dtTemp.NewRow();
                                drCount["id"] = -1;
                                drCount["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drCount["Dish"] = "Discount: " + dtDish.Rows[i]["countComment"];
                                drCount["Qty"] = System.DBNull.Value;
                                drCount["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["CountPrice"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]) * -1;
                                drCount["IsComment"] = false;
                                drCount["isPizza"] = isPizza1;
                                drCount["isCombination"] = isCombination2;
                                drCount["dishId"] = dtDish.Rows[i]["dishId"];
                                drCount["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drCount["IsExistComment"] = false;
                                dtTemp.Rows.Add(drCount);
                            }
                            // Adds one row per modifier from the Comment table, each costed at
                            // priceChange * Qty; a +0.80 change on Qty 2 costs 1.60. The id of 0
                            // keeps these rows out of merge lookups, and Qty and price stay NULL
                            // so only Cost carries money.
                            if (Convert.ToBoolean(dtDish.Rows[i]["IsComment"]))
                            {//菜品修改
                                for (int j = 0; j < drComments.Length; j++)
                                {
                                    DataRow drCom = dtTemp.NewRow();
                                    drCom["id"] = 0;
                                    drCom["Dish"] = " >>" + drComments[j]["Comment"];
                                    drCom["Qty"] = System.DBNull.Value;
                                    drCom["price"] = System.DBNull.Value;
                                    drCom["Cost"] = Convert.ToDecimal(drComments[j]["priceChange"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                    drCom["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                    drCom["IsComment"] = true;
                                    drCom["suiteId"] = dtDish.Rows[i]["suiteId"];
                                    drCom["isPizza"] = isPizza1;
                                    drCom["isCombination"] =isCombination2;
                                    drCom["dishId"] = dtDish.Rows[i]["dishId"];
                                    drCom["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                    drCom["IsExistComment"] = false;
                                    dtTemp.Rows.Add(drCom);
                                }
                            }
                            // A free-text dish note prints as a " >>" row that carries the detail
                            // id and its finish flag. Both an empty string and NULL are skipped.
                            if (!dtDish.Rows[i]["DishComment"].Equals("") && !dtDish.Rows[i]["DishComment"].Equals(System.DBNull.Value))
                            {
                                DataRow dr = dtTemp.NewRow();
                                dr["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                dr["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                dr["Dish"] = " >>" + dtDish.Rows[i]["DishComment"];
                                dr["dishId"] = dtDish.Rows[i]["dishId"];
                                dr["isPizza"] = isPizza1;
                                dr["isCombination"] = isCombination2;
                                dr["IsSuite"] = false;
                                dr["IsComment"] = true;
                                dr["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                dr["IsFinish"] = isFinish;
                                dr["IsExistComment"] = false;
                                dtTemp.Rows.Add(dr);
                            }
                            // Pizza settings and toppings are appended right after the dish's own
                            // rows, so they stay grouped under it when printed.
                            if (isPizza1)//披萨配置
                            {
                                BuildPizzaRows(dtDish.Rows[i], ref dtTemp, ds);
                            }

                            // Combination items follow any pizza rows for the same detail, using
                            // the CombinationModule, CombinationPart and Combination tables of
                            // this DataSet.
                            if (isCombination2)
                            {//Combination
                                BuildCombinationRows(dtDish.Rows[i], ref dtTemp, ds);
                            }
                        }
                    }
                }
                // Runs after the loop on every call, even when there is no Dish table, and
                // overwrites the order totals held in OrdersBean.
                BuildOrderPrice(orderId, typeId);
                return dtTemp;
            }
        }

        /// <summary>
        /// Copies the totals for orderId into OrdersBean. Index 0 is the order cost, 1 the dish
        /// discount, 2 VAT and 4 the item count; index 3 is not read here.
        /// </summary>
        private static void BuildOrderPrice(int orderId, int typeId)
        {
            decimal[] prices = GetOrderPrice(orderId, typeId);
            OrdersBean.OrderCost = prices[0];
            OrdersBean.OrderDishDisCount = prices[1];
            OrdersBean.OrderVat = prices[2];
            OrdersBean.OrderItems = Convert.ToInt32(prices[4]);

            // A CountRate of -1 means the rate has not been set yet. The rate then becomes the
            // share of cost left after CountPrice: OrderCost 20 with CountPrice 5 gives 0.75. An
            // OrderCost of 0 gives 1, which avoids a division by zero. Any other CountRate is
            // kept.
            if (OrdersBean.CountRate == -1)
            {
                OrdersBean.CountRate = OrdersBean.OrderCost != 0 ? (OrdersBean.OrderCost - OrdersBean.CountPrice) / OrdersBean.OrderCost : 1;
            }
        }

        private static decimal[] GetOrderPrice(int orderId, int typeId)
        {
            // Delegates to OrderDao.GetOrderPrice. BuildOrderPrice reads index 4, so the array
            // must hold at least five entries.
            return OrderDao.GetOrderPrice(orderId, typeId);
        }

        /// <summary>
        /// build combination row
        /// </summary>
        /// <param name="drDish"></param>
        /// <param name="drTemp"></param>
        private static void BuildCombinationRows(DataRow drDish, ref DataTable dtTemp, DataSet ds)
        {
            // Module rows for this detail. They are used only when the dish is not printed as one
            // group.
            DataRow[] drmodules = ds.Tables["CombinationModule"].Select(string.Format("orderDetailId = '{0}'", Common.Common.ToInt32(drDish["id"])));

            // PrintSeparate on the dish decides the layout. OneGroup joins every item of the
            // combination into one line; any other value lays items out module by module.
            int combinationType = Common.Common.ToInt32(drDish["PrintSeparate"]);
            string comibinationSeparator = Common.Common.ToString(drDish["SeparateStr"]);
            if (combinationType == (int)Common.Enumeration.CombinationPrintType.OneGroup)
            {
                DataRow[] drs = ds.Tables["Combination"].Select(string.Format("orderDetailId = '{0}'", Common.Common.ToInt32(drDish["id"])));
                string temp = "";
                foreach (DataRow dr in drs)
                {
                    // Builds "A<sep>B<sep>C" with no leading separator, so items Chips and Coke
                    // with separator "/" give the row " Chips/Coke". An empty SeparateStr runs the
                    // names together, and no items at all yields a row that holds only a space.
                    temp = temp.Length > 0 ? temp + comibinationSeparator + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                }
                // Item rows get id 0 and set only Dish, dishId and classTypeId; Qty, price and the
                // flags stay NULL.
                DataRow drTemp = dtTemp.NewRow();
                drTemp["id"] = 0;
                drTemp["Dish"] = " " + temp;
                drTemp["dishId"] = drDish["dishId"];
                drTemp["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                dtTemp.Rows.Add(drTemp);
            }
            else
            {
                foreach (DataRow drmodule in drmodules)
                {
                    int moduleId = Common.Common.ToInt32(drmodule["DishCombinationId"]);
                    int modulePrintType = Common.Common.ToInt32(drmodule["PrintSeparate"]);
                    string moduleSeparatorString = Common.Common.ToString(drmodule["SeparateStr"]);
                    // An empty module separator falls back to a single space.
                    moduleSeparatorString = moduleSeparatorString.Length > 0 ? moduleSeparatorString : " ";
                    bool ifDisplayTitle = Common.Common.ToBoolean(drmodule["IsDisplayTitle"]);
                    string moduleName1 = Common.Common.ToString(drmodule["ModuleName1"]);
                    string moduleName2 = Common.Common.ToString(drmodule["ModuleName2"]);

                    //横板行
                    if (modulePrintType == (int)Common.Enumeration.CombinationPrintType.OneGroup)
                    {
                        DataRow[] drs = ds.Tables["Combination"].Select(string.Format("orderDetailId = '{0}' and DishCombinationId={1}", Common.Common.ToInt32(drDish["id"]), moduleId));
                        string only1 = "";
                        foreach (DataRow dr in drs)
                        {
                            only1 = only1.Length > 0 ? only1 + moduleSeparatorString + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                        }
                        DataRow drTemp = dtTemp.NewRow();
                        drTemp["id"] = 0;
                        drTemp["Dish"] = " " + only1;//条例打印，打印Combination进去产生的菜品名，第一个为空格，保留一个空格的作为进去产生菜名的格式
                        drTemp["dishId"] = drDish["dishId"];
                        drTemp["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                        dtTemp.Rows.Add(drTemp);
                    }
                    //竖版打印
                    else  //行内显示部分
                    {
                        // Otherwise the module is printed part by part, using the CombinationPart
                        // rows for this detail and module.
                        DataRow[] drmodulesparts = ds.Tables["CombinationPart"].Select(string.Format("orderDetailId = '{0}' and DishCombinationId={1}", Common.Common.ToInt32(drDish["id"]), moduleId));
                        foreach (DataRow drmodulespart in drmodulesparts)
                        {
                            int partId = Common.Common.ToInt32(drmodulespart["PartId"]);
                            int partPrintType = Common.Common.ToInt32(drmodulespart["PartPrintSeparate"]);
                            string partSeparatorString = Common.Common.ToString(drmodulespart["PartSeparateStr"]);
                            // An empty part separator also falls back to a single space.
                            partSeparatorString = partSeparatorString.Length > 0 ? partSeparatorString : " ";
                            bool ifPartNameDisplay = Common.Common.ToBoolean(drmodulespart["PrintTitle"]);
                            string partName1 = Common.Common.ToString(drmodulespart["PartName1"]);
                            string partName2 = Common.Common.ToString(drmodulespart["PartName2"]);

                            //小标题处理
                            if (ifDisplayTitle && partName1.Length > 0)
                            {
                                DataRow drPart = dtTemp.NewRow();
                                drPart["id"] = 0;
                                drPart["Dish"] = " ===" + partName1 + "===";
                                drPart["dishId"] = drDish["dishId"];
                                drPart["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                dtTemp.Rows.Add(drPart);
                            }

                            // Items of this part are matched on detail id, module and PartId.
                            DataRow[] drs = ds.Tables["Combination"].Select(string.Format("orderDetailId = '{0}' and DishCombinationId={1} and PartId={2}", Common.Common.ToInt32(drDish["id"]), moduleId, partId));
                            switch (partPrintType)
                            {
                                // Vertical and OneMultipleRow both print one indented line per
                                // item.
                                case (int)Common.Enumeration.CombinationPrintType.Vertical://单行显示
                                case (int)Common.Enumeration.CombinationPrintType.OneMultipleRow:
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow drProductName = dtTemp.NewRow();
                                        drProductName["id"] = 0;
                                        drProductName["Dish"] = " " + dr["NameLanguage1"];
                                        drProductName["dishId"] = drDish["dishId"];
                                        drProductName["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                        dtTemp.Rows.Add(drProductName);
                                    }
                                    break;
                                // HorizonalMultipleRow joins the part's items on one line with the
                                // part separator; Ham and Cheese with the default space give " Ham
                                // Cheese". A part print type that matches none of these cases adds
                                // no item rows, though its heading may already have been added.
                                case (int)Common.Enumeration.CombinationPrintType.HorizonalMultipleRow://横向显示
                                    string temp = "";
                                    foreach (DataRow dr in drs)
                                    {
                                        temp = temp.Length > 0 ? temp + partSeparatorString + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                                    }
                                    DataRow drTemp = dtTemp.NewRow();
                                    drTemp["id"] = 0;
                                    drTemp["Dish"] = " " + temp;
                                    drTemp["dishId"] = drDish["dishId"];
                                    drTemp["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                    dtTemp.Rows.Add(drTemp);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// build pizza row
        /// </summary>
        /// <param name="drDish"></param>
        /// <param name="drTemp"></param>
        private static void BuildPizzaRows(DataRow drPizza, ref DataTable dtTemp, DataSet ds)
        {
            // Looks up the pizza type in the shared LocalBean.DsPizzaConfig. That DataSet must
            // already hold the PizzaType, PizzaBase, PizzaSauce and PizzaCheese tables.
            DataRow[] drPizzaType = LocalBean.DsPizzaConfig.Tables["PizzaType"].Select(string.Format("id = '{0}'", drPizza["PizzaTypeID"]));
            bool ifShowBase = true;
            bool ifShowSauce = true;
            bool ifShowCheese = true;
            // Base, sauce and cheese lines print only when they differ from the defaults of the
            // pizza type. If the type is not found, all three are printed.
            if (drPizzaType.Length > 0)
            {
                // Equals compares the boxed IDs, so they must have the same runtime type to count
                // as equal.
                ifShowBase = !drPizza["PizzaBaseID"].Equals(drPizzaType[0]["PizzaBaseID"]);
                ifShowSauce = !drPizza["PizzaSauceID"].Equals(drPizzaType[0]["PizzaSauceID"]);
                ifShowCheese = !drPizza["PizzaCheeseID"].Equals(drPizzaType[0]["PizzaCheeseID"]);
            }

            if (ifShowBase)
            {
                // A line is added only if the chosen ID exists in the config table; otherwise
                // nothing is printed for it.
                DataRow[] drPizzaBase = LocalBean.DsPizzaConfig.Tables["PizzaBase"].Select(string.Format("id = '{0}'", drPizza["PizzaBaseID"]));
                if (drPizzaBase.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Base: " + drPizzaBase[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            if (ifShowSauce)
            {
                DataRow[] drPizzaSauce = LocalBean.DsPizzaConfig.Tables["PizzaSauce"].Select(string.Format("id = '{0}'", drPizza["PizzaSauceID"]));
                if (drPizzaSauce.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Sauce: " + drPizzaSauce[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            if (ifShowCheese)
            {
                DataRow[] drPizzaCheese = LocalBean.DsPizzaConfig.Tables["PizzaCheese"].Select(string.Format("id = '{0}'", drPizza["PizzaCheeseID"]));
                if (drPizzaCheese.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Cheese: " + drPizzaCheese[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            // Any split value other than 1 is printed as "Split: n".
            if (Convert.ToInt32(drPizza["PizzaSplit"]) != 1)
            {
                DataRow drTemp = dtTemp.NewRow();
                drTemp["id"] = -1;
                drTemp["Dish"] = "Split: " + drPizza["PizzaSplit"];
                drTemp["dishId"] = drPizza["dishId"];
                drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                dtTemp.Rows.Add(drTemp);
            }

            // Positions run from 1 to PizzaSplit + 1, and the loop stops after position 1 when
            // PizzaSplit is 1. So PizzaSplit 1 reads position 1 only, 2 reads positions 1 to 3,
            // and 4 reads positions 1 to 5. Each position that has toppings gets a " ===label==="
            // heading from LocalBean.GetPizzaPosition(j), followed by one indented line per
            // topping.
            for (int j = 1; j < Convert.ToInt32(drPizza["PizzaSplit"]) + 2; j++)
            {
                string filterString = string.Format("orderDetailId = '{0}' AND Position = '{1}'", drPizza["id"], j);
                // Toppings come from the Topping table of the stored-procedure DataSet, filtered
                // on this detail and position.
                DataRow[] drToppings = ds.Tables["Topping"].Select(filterString);

                if (drToppings.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = " ===" + LocalBean.GetPizzaPosition(j) + "===";
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);

                    foreach (DataRow drTopping in drToppings)
                    {
                        DataRow drTemp1 = dtTemp.NewRow();
                        drTemp1["id"] = 0;
                        drTemp1["Dish"] = " " + drTopping["Name"];
                        drTemp1["dishId"] = drPizza["dishId"];
                        drTemp1["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                        dtTemp.Rows.Add(drTemp1);
                    }
                }

                if (Convert.ToInt32(drPizza["PizzaSplit"]) == 1)
                    break;
            }
        }

        /// <summary>
        /// 初始化Dish临时表(临时存储菜单)
        /// </summary>
        /// <returns></returns>
        private static DataTable InitDt(int i)
        {
            // Builds the empty output table for the dish menu. Only i = 2 defines columns; any
            // other value returns a table with no columns.
            DataTable dtTemp = new DataTable();
            switch (i)
            {
                case 2:
                    // DataTable column lookups ignore case when no two columns differ only by
                    // case. That is why writes elsewhere to "isPizza", "isCombination" and
                    // "PrimePrice" land in IsPizza, IsCombination and primePrice.
                    dtTemp.Columns.Add("id", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("Qty", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("Dish", System.Type.GetType("System.String"));
                    dtTemp.Columns.Add("price", System.Type.GetType("System.Decimal"));
                    dtTemp.Columns.Add("Cost", System.Type.GetType("System.Decimal"));
                    dtTemp.Columns.Add("IsSuite", System.Type.GetType("System.Boolean"));
                    dtTemp.Columns.Add("IsPizza", System.Type.GetType("System.Boolean"));
                    dtTemp.Columns.Add("IsCombination", System.Type.GetType("System.Boolean"));
                    dtTemp.Columns.Add("IsComment", System.Type.GetType("System.Boolean"));
                    dtTemp.Columns.Add("suiteId", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("DishIndex", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("dishId", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("Advanced", System.Type.GetType("System.Int32"));
                    dtTemp.Columns.Add("primePrice", System.Type.GetType("System.Decimal"));
                    // classTypeId is Int16, so the Int32 values assigned elsewhere are converted
                    // when they are stored.
                    dtTemp.Columns.Add("classTypeId", System.Type.GetType("System.Int16"));
                    dtTemp.Columns.Add("IsFinish", System.Type.GetType("System.Boolean"));
                    // OrderDetailIdStr collects the comma-separated detail ids folded into a row.
                    // OrderIdStr is filled only by GetDishMenuByOrderStr and collects id-orderId
                    // pairs.
                    dtTemp.Columns.Add("OrderDetailIdStr", System.Type.GetType("System.String"));
                    dtTemp.Columns.Add("IsExistComment", System.Type.GetType("System.Boolean"));
                    dtTemp.Columns.Add("OrderIdStr", System.Type.GetType("System.String"));
                    break;
            }
            return dtTemp;
        }

        /// <summary>
        /// 判断是否完成
        /// </summary>
        /// <param name="orderDetailID"></param>
        /// <returns></returns>
        private static bool GetDisStatu(int orderDetailID)
        {
            using (DataTable dt = Common.Common.SqlQueryDt(string.Format(@"SELECT IsFinish FROM KitchenOrderDetail WHERE OrderDetailID = {0}", orderDetailID), null, false))
            {
                // Returns true only when a KitchenOrderDetail row exists for the detail and the
                // first such row has IsFinish set; no row means unfinished.
                return dt != null && dt.Rows.Count != 0 && Convert.ToBoolean(dt.Rows[0]["IsFinish"]);
            }
        }

        /// <summary>
        /// 更新订单详情状态
        /// </summary>
        /// <param name="orderId">需要更新的订单Id</param>
        public static bool UpdateDishStatu(int orderDetailId, int orderId)
        {
            // Marks one detail as finished. It updates IsFinish and FinishTime when a
            // KitchenOrderDetail row exists and inserts one otherwise. Together with the list
            // overload, which uses the same IF EXISTS pattern, this keeps one row per detail for
            // IsFinishOrder to join against.
            string str = string.Format(@"IF EXISTS (SELECT id FROM KitchenOrderDetail WHERE OrderDetailID={0}) BEGIN UPDATE KitchenOrderDetail SET IsFinish =1,FinishTime=GETDATE() WHERE OrderDetailID={0} END ELSE BEGIN INSERT INTO KitchenOrderDetail(OrderID,OrderDetailID,IsFinish,FinishTime) VALUES({1},{0},1,GETDATE()) END", orderDetailId, orderId);
            // Returns what Sqlexec reports for the batch.
            return Common.Common.Sqlexec(str, null, 0);
        }

        /// <summary>
        /// 更新录入菜单的状态
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <returns></returns>
        public static void UpdateDishStatu(string orderDetailId)
        {
            // Reopens details by clearing IsFinish and FinishTime for a comma-separated id list
            // such as "11,15". Details without a KitchenOrderDetail row are untouched, and those
            // already count as unfinished. Clearing FinishTime makes these details show again in
            // GetDishMenuByOrderStr, which hides details that have a FinishTime.
            Common.Common.Sqlexec(string.Format(@"UPDATE KitchenOrderDetail SET IsFinish = 0,FinishTime=NULL WHERE OrderDetailID IN({0})", orderDetailId), null, 0);
        }

        /// <summary>
        /// 更新订单详情状态
        /// </summary>
        /// <param name="orderId">需要更新的订单Id</param>
        public static void UpdateDishStatu(string orderDetailList,int orderId)
        {
            // Marks every id in a comma-separated list as finished and sends all the upserts as
            // one batch in a single Sqlexec call.
            string[] orderDetail = orderDetailList.Split(',');
            string strSql ="";

            for (int i = 0; i < orderDetail.Length; i++)
            {
                // Empty entries, such as those from "11,,15" or a trailing comma, produce no
                // statement.
                if (orderDetail[i] != "")
                {
                    strSql = strSql + string.Format(" IF EXISTS (SELECT id FROM KitchenOrderDetail WHERE OrderDetailID={0}) BEGIN UPDATE KitchenOrderDetail SET IsFinish =1,FinishTime=GETDATE() WHERE OrderDetailID={0} END ELSE BEGIN INSERT INTO KitchenOrderDetail(OrderID,OrderDetailID,IsFinish,FinishTime) VALUES({1},{0},1,GETDATE()) END ", orderDetail[i], orderId);
                }
            }
            Common.Common.Sqlexec(strSql, null, 0);
        }

        /// <summary>
        /// 订单完成
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static void UpdateOrderStatuYes(int orderId)
        {
            // Setting OrderEndTime removes the order from GetKitchenOrders and GetOrdersNums,
            // which require OrderEndTime IS NULL. The recall queries still return the order,
            // marked "Finished!".
            Common.Common.Sqlexec(string.Format(@"UPDATE KitchenOrder SET OrderEndTime = GETDATE() WHERE OrderID={0}", orderId), null, 0);
        }

        /// <summary>
        /// 订单未完成
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static void UpdateOrderStatuNo(int orderId)
        {
            // Clearing OrderEndTime puts the order back into the open lists. Its OrderStartTime is
            // unchanged, so it returns to the same place in start-time order.
            Common.Common.Sqlexec(string.Format(@"UPDATE KitchenOrder SET OrderEndTime = NULL WHERE OrderID={0}", orderId), null, 0);
        }

        /// <summary>
        /// 厨房打印点菜
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public static void InsertOrderToKitchen(int orderId)
        {
            try
            {
                // Creates the KitchenOrder row once per order; a second call keeps the existing
                // OrderStartTime. The open-order, recall and single-order queries inner-join
                // KitchenOrder, so an order shows up there only after this has run.
                Common.Common.Sqlexec(string.Format(@"IF NOT EXISTS(SELECT OrderID FROM KitchenOrder WHERE OrderID={0}) INSERT INTO KitchenOrder(OrderID,OrderStartTime,OrderEndTime) VALUES({0},GETDATE(),null)", orderId), null, 0);
            }
            catch (Exception em)
            {
                // Failures are logged as errors and not rethrown, so the caller cannot tell
                // whether the row was created.
                Common.Common.SaveLogicText((int)Common.Enumeration.LogicTextType.Error, "InsertOrderToKitchen error:" + em.ToString(), true);
            }
        }

        /// <summary>
        /// 已完成点菜
        /// </summary>
        /// <param name="businessId">店铺ID</param>
        /// <param name="whereCondition">搜索条件</param>
        /// <returns></returns>
        public static DataTable GetKitchenRecallOrders(int type, int businessId,string whereCondition,int pageIndex, int pageSize)
        {
            string strSql = "";

            // Only type 2 builds a query. Unlike GetKitchenOrders it does not filter on
            // OrderEndTime, so finished and open orders both come back, newest OrderStartTime
            // first. OrderEndTime is replaced by the text 'Unfinish!' or 'Finished!'.
            switch (type)
            {
                case 2:
                      if (pageIndex != 1)
                    {
                        // whereCondition is pasted into the WHERE clause after the IsJusteat test,
                        // in both the outer query and the paging subquery, so it must be empty or
                        // start with AND. It is placeholder {3} here and {2} on the first page.
                        // Paging works as in GetKitchenOrders but in descending order, so
                        // pageIndex 2 with pageSize 15 skips the 15 newest orders.
                        strSql = string.Format("SELECT top {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID, KitchenOrder.OrderStartTime,CASE WHEN KitchenOrder.OrderEndTime IS NULL THEN 'Unfinish!' ELSE 'Finished!' END AS OrderEndTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) {3}  AND Orders.ID NOT IN ( SELECT top {2} Orders.ID FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) {3} ORDER BY OrderStartTime DESC) ORDER BY OrderStartTime DESC", pageSize, businessId, (pageIndex - 1) * pageSize, whereCondition);
                    }
                      else
                      {
                          strSql = string.Format("SELECT top {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID, KitchenOrder.OrderStartTime,CASE WHEN KitchenOrder.OrderEndTime IS NULL THEN 'Unfinish!' ELSE 'Finished!' END AS OrderEndTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE BusinessID={1} and (Orders.IsJusteat is null or Orders.IsJusteat=0) {2} ORDER BY OrderStartTime DESC", pageSize, businessId, whereCondition );
                      }
                    break;
            }

            DataTable dt = Common.Common.SqlQueryDt(strSql, null, false);

            if (type == 2)
            {
                // Adds the order-type letter prefix to every row, as GetOrderByID does:
                // OrderTypeID 4 with day number 9 becomes "Q0009".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    switch (Convert.ToInt16(dt.Rows[i]["OrderTypeID"]))
                    {
                        case 1:
                            dt.Rows[i]["InDayNumber"] = "T" + string.Format("{0:D4}",Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                            break;
                        case 2:
                            dt.Rows[i]["InDayNumber"] = "D" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                            break;
                        case 3:
                            dt.Rows[i]["InDayNumber"] = "C" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                            break;
                        case 4:
                            dt.Rows[i]["InDayNumber"] = "Q" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                            break;
                        case 5:
                            dt.Rows[i]["InDayNumber"] = "E" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                            break;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 已完成点菜
        /// </summary>
        /// <param name="businessId">店铺ID</param>
        /// <param name="whereCondition">搜索条件</param>
        /// <returns></returns>
        public static int GetRecallOrdersNums(int type, int businessId, string whereCondition)
        {
            string strSql = "";

            // Counts the same rows that GetKitchenRecallOrders pages through for the same
            // whereCondition, finished or not, which must also be empty or start with AND.
            switch (type)
            {
                case 2:
                    strSql = string.Format("SELECT Count(Orders.ID) AS Count FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT OUTER JOIN Shift ON Orders.ShiftID = Shift.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE BusinessID={0} and (Orders.IsJusteat is null or Orders.IsJusteat=0) {1}", businessId, whereCondition);
                    break;
            }

            return Convert.ToInt32(Common.Common.SqlGetId(strSql, null, false));
        }

        /// <summary>
        /// 获取POS列表IP地址
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKitchenPosIp()
        {
            // Lists IPInfor for POS terminals configured with IntFlag=1 and TextFlag 'true' whose
            // PosOnlineTime is within the last five minutes by the database clock; a terminal last
            // seen six minutes ago is left out. A POS that has several matching config or online
            // rows can appear more than once.
            return Common.Common.SqlQueryDt("SELECT IPInfor FROM POS INNER JOIN POSLocalConfig ON POS.ID=POSLocalConfig.PosID inner join PosOnlineTime on PosOnlineTime.PosId = Pos.ID WHERE POSLocalConfig.IntFlag=1 AND TextFlag='true' and OnlineTime > dateadd(MINUTE, -5, getdate())", null, false);
        }

        /// <summary>
        /// 插入厨房log日志
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static void InsertLog(string logText)
        {
            // Passes the text as the @opLog parameter; a null logText is stored as an empty
            // string, and opTime comes from the database server's GETDATE().
            Common.Common.Sqlexec(@"INSERT INTO OperateLog(opTime,opLog) VALUES(GETDATE(),@opLog)", new SqlParameter[] { new SqlParameter("@opLog", logText ?? "") }, 0);
        }

        /// <summary>
        /// 根据OrderStr获取Order
        /// </summary>
        /// <param name="orderStr"></param>
        /// <returns></returns>
        public static DataTable GetKitchenOrderByOrderStr(string orderStr)
        {
            // orderStr is a comma-separated list of order ids placed inside IN (...), so it must
            // hold at least one id for the SQL to be valid. Finished and open orders are both
            // returned, newest first, as in the recall list.
            string strSql = string.Format("SELECT Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, Shift.BusinessID, KitchenOrder.OrderStartTime,CASE WHEN KitchenOrder.OrderEndTime IS NULL THEN 'Unfinish!' ELSE 'Finished!' END AS OrderEndTime FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID INNER JOIN KitchenOrder ON KitchenOrder.OrderID = Orders.ID WHERE Orders.ID IN ({0}) ORDER BY OrderStartTime DESC", orderStr);

            DataTable dt = Common.Common.SqlQueryDt(strSql, null, false);

            // Applies the same day-number labelling as GetKitchenRecallOrders to every row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                switch (Convert.ToInt16(dt.Rows[i]["OrderTypeID"]))
                {
                    case 1:
                        dt.Rows[i]["InDayNumber"] = "T" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                    case 2:
                        dt.Rows[i]["InDayNumber"] = "D" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                    case 3:
                        dt.Rows[i]["InDayNumber"] = "C" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                    case 4:
                        dt.Rows[i]["InDayNumber"] = "Q" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                    case 5:
                        dt.Rows[i]["InDayNumber"] = "E" + string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                }
            }

            return dt;
        }

        /// <summary>
        /// 根据orderstr获取订单菜品
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="orderStr"></param>
        /// <param name="tableId"></param>
        /// <param name="seatOrderId"></param>
        /// <returns></returns>
        public static DataTable GetDishMenuByOrderStr(int typeId, string orderStr, int tableId, int seatOrderId)
        {
            // Builds one merged menu for several orders and tags rows with id-orderId pairs in
            // OrderIdStr, so each line can be traced back to its order. Unlike GetDishMenu, it
            // reads details, modifiers, toppings and combination parts with separate queries
            // instead of the stored procedure, and it does not touch OrdersBean.
            DataTable dtTemp = InitDt(2);
            DataTable dtDish = new DataTable(); 
            string strOrderDetails = "";
            // Collects every detail of these orders that has a FinishTime, meaning it was marked
            // finished and not reopened, into a comma-separated list such as "11,15".
            using (DataTable dtFinishOrderDetail = Common.Common.SqlQueryDt(string.Format(@"SELECT OrderDetailID FROM KitchenOrderDetail WHERE FinishTime IS NOT NULL AND OrderID IN ({0})",orderStr), null, false))
            {
                if (dtFinishOrderDetail.Rows.Count > 0)
                {
                    for (int i = 0; i < dtFinishOrderDetail.Rows.Count; i++)
                    {
                        if (strOrderDetails == "")
                        {
                            strOrderDetails = dtFinishOrderDetail.Rows[i][0].ToString();
                        }
                        else
                        {
                            strOrderDetails = strOrderDetails + "," + dtFinishOrderDetail.Rows[i][0];
                        }
                    }
                }
            }

            // The list becomes a DataTable.Select filter, "ID NOT IN (11,15)". With nothing
            // finished the filter is empty, and Select then returns all rows.
            string filter = strOrderDetails == "" ? "" : " ID NOT IN (" + strOrderDetails + ") "; 

            // Queries the non-deleted details of each order separately, ordered by DishIndex, and
            // joins the results in the order the ids appear in orderStr.
            string[] ss = orderStr.Split(',');

            if (ss.Length > 0)
            {
                for (int i = 0; i < ss.Length; i++)
                {
                    if (i == 0)
                    {
                        using (DataTable dtDishTemp = Common.Common.SqlQueryDt(string.Format("SELECT OrderDetail.ID, OrderDetail.DishComment, OrderDetail.Advanced, OrderDetail.DishID,OrderDetail.NameLanguage1 AS Dish, OrderDetail.DishQuantity AS QTY, OrderDetail.Price AS DishPrice, OrderDetail.PrimePrice - OrderDetail.CommentPrice - OrderDetail.CountPrice AS Price, OrderDetail.IsComment, OrderDetail.DishIndex, OrderDetail.IsSuite, OrderDetail.SuiteID, Dish.SubClass, Dish.FreeDish, OrderDetail.OrderDetailID, OrderDetail.PizzaSplit, OrderDetail.CountComment, OrderDetail.CountPrice, OrderDetail.PrimePrice, OrderDetail.ClassTypeID, OrderDetail.PizzaTypeID, OrderDetail.PizzaBaseID, OrderDetail.PizzaSauceID, OrderDetail.PizzaCheeseID,OrderDetail.PrintSeparate, OrderDetail.SeparateStr,OrderDetail.OrderID FROM    OrderDetail LEFT OUTER JOIN Dish ON OrderDetail.DishID = Dish.ID WHERE (OrderDetail.OrderID = {0}) AND (OrderDetail.IsDeleted = 'false') ORDER BY OrderDetail.DishIndex", ss[i]), null, false))
                        {
                            // The first order's result supplies the schema through Clone. Rows of
                            // later orders are copied in through ItemArray, which relies on every
                            // query returning the same column order.
                            dtDish = dtDishTemp.Clone();
                            DataRow[] drs = dtDishTemp.Select(filter);
                            foreach (DataRow dr in drs)
                            {
                                dtDish.Rows.Add(dr.ItemArray);
                            }
                        }
                       
                    }
                    else
                    {
                        using (DataTable dtDishTemp = Common.Common.SqlQueryDt(string.Format("SELECT OrderDetail.ID, OrderDetail.DishComment, OrderDetail.Advanced, OrderDetail.DishID,OrderDetail.NameLanguage1 AS Dish, OrderDetail.DishQuantity AS QTY, OrderDetail.Price AS DishPrice, OrderDetail.PrimePrice - OrderDetail.CommentPrice - OrderDetail.CountPrice AS Price, OrderDetail.IsComment, OrderDetail.DishIndex, OrderDetail.IsSuite, OrderDetail.SuiteID, Dish.SubClass, Dish.FreeDish, OrderDetail.OrderDetailID, OrderDetail.PizzaSplit, OrderDetail.CountComment, OrderDetail.CountPrice, OrderDetail.PrimePrice, OrderDetail.ClassTypeID, OrderDetail.PizzaTypeID, OrderDetail.PizzaBaseID, OrderDetail.PizzaSauceID, OrderDetail.PizzaCheeseID,OrderDetail.PrintSeparate, OrderDetail.SeparateStr,OrderDetail.OrderID FROM    OrderDetail LEFT OUTER JOIN Dish ON OrderDetail.DishID = Dish.ID WHERE (OrderDetail.OrderID = {0}) AND (OrderDetail.IsDeleted = 'false') ORDER BY OrderDetail.DishIndex", ss[i]), null, false))
                        {
                            DataRow[] drs = dtDishTemp.Select(filter);
                            foreach (DataRow dr in drs)
                            {
                                dtDish.Rows.Add(dr.ItemArray);
                            }
                        }
                    }
                }
            }

            if (dtDish != null)
            {
                for (int i = 0; i < dtDish.Rows.Count; i++)
                {
                    // Skips details with Qty 0, using the same Int32 comparison as GetDishMenu.
                    if (!dtDish.Rows[i]["Qty"].Equals(0))
                    {
                        // Candidate rows of the same dish with a positive id, found as in
                        // GetDishMenu.
                        DataRow[] drTemps = dtTemp.Select(string.Format("dishId = '{0}' AND id>0", dtDish.Rows[i]["dishId"]));

                        bool isPizza = Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Pizza;
                        // Starts as the detail's IsComment flag. When the flag is set, the
                        // modifier rows are loaded and isExistCommnet becomes whether any came
                        // back.
                        bool isExistCommnet = Convert.ToBoolean(dtDish.Rows[i]["IsComment"]);
                        bool isCombination = Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Combination;
                        DataTable dt = new DataTable();
                        if (isExistCommnet)
                        {
                            // Builds each modifier's text from its action name plus either the
                            // stock comment name or the one-off comment name, depending on which
                            // IDs are nonzero. CommentPrice is returned as PriceChange for
                            // costing.
                            dt = Common.Common.SqlQueryDt("SELECT OrderDetail.ID, OrderDetailComment.ID AS CommentID,CASE WHEN OrderDetailComment.CommentActionID <> 0 AND OrderDetailComment.CommentID <> 0 THEN CommentAction.NameLanguage1 + ' ' + Comment.NameLanguage1 WHEN OrderDetailComment.CommentActionID <> 0 AND OrderDetailComment.TempCommentID <> 0 THEN CommentAction.NameLanguage1 + ' ' + TempComment.NameLanguage1 WHEN OrderDetailComment.CommentActionID = 0 AND OrderDetailComment.CommentID <> 0 THEN Comment.NameLanguage1 ELSE TempComment.NameLanguage1 END AS Comment, OrderDetailComment.CommentPrice AS PriceChange, Comment.Price AS CommentPrice FROM OrderDetail INNER JOIN OrderDetailComment ON OrderDetail.ID = OrderDetailComment.OrderDetailID LEFT OUTER JOIN Comment ON OrderDetailComment.CommentID = Comment.ID LEFT OUTER JOIN CommentAction ON  OrderDetailComment.CommentActionID = CommentAction.ID LEFT OUTER JOIN TempComment ON OrderDetailComment.TempCommentID = TempComment.ID WHERE (OrderDetail.ID = " + dtDish.Rows[i]["ID"] + ") AND (OrderDetail.isDeleted = 'false') ORDER BY OrderDetail.DishIndex;", null, false);
                            isExistCommnet = dt.Rows.Count > 0;
                        }
                        // Unlike GetDishMenu, every candidate row is tried in turn. A candidate
                        // flagged IsExistComment is passed over, and the first acceptable one
                        // takes the detail. built records whether a merge happened, so that the
                        // detail is not also added as its own row.
                        if (drTemps.Length > 0)
                        {
                            bool built = false;
                            for (int j = 0; j < drTemps.Length; j++)
                            {
                                if (!Convert.ToBoolean(dtDish.Rows[i]["IsComment"]) && !Convert.ToBoolean(drTemps[j]["IsExistComment"]) && !Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]))
                                {
                                    // Pizza details end the search here and are added as their own
                                    // row.
                                    if (Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Pizza)
                                    {
                                        if (isPizza)
                                        {
                                            break;
                                        }
                                        drTemps[j]["OrderDetailIdStr"] = drTemps[j]["OrderDetailIdStr"] + "," + dtDish.Rows[i]["id"];
                                        drTemps[j]["OrderIdStr"] = drTemps[j]["OrderIdStr"] + "," + dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                        drTemps[j]["Qty"] = Convert.ToInt32(drTemps[j]["Qty"]) + Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                        built = true; 
                                        break;
                                    }
                                    else if (isCombination || isExistCommnet)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // Other dishes merge into the candidate: the detail id is
                                        // appended to OrderDetailIdStr, "id-orderId" is appended
                                        // to OrderIdStr, and Qty is added. Detail 11 of order 5
                                        // merged with detail 15 of order 6 gives "11,15" and
                                        // "11-5,15-6".
                                        drTemps[j]["OrderDetailIdStr"] = drTemps[j]["OrderDetailIdStr"] + "," + dtDish.Rows[i]["id"];
                                        drTemps[j]["OrderIdStr"] = drTemps[j]["OrderIdStr"] + "," + dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                        drTemps[j]["Qty"] = Convert.ToInt32(drTemps[j]["Qty"]) + Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                        built = true;
                                        break;
                                    }
                                }
                            }
                            if (built)
                            {
                                continue;
                            }
                        }
                        
                        // Details with DishID -2 get no rows, as in GetDishMenu.
                        if (!dtDish.Rows[i]["DishID"].Equals(-2))
                        {
                            bool isPizza1 = Convert.ToInt32(dtDish.Rows[i]["Advanced"]) == (int)Common.Enumeration.KindType.Pizza;
                            bool isCombination2 = isCombination;
                            bool isFinish = GetDisStatu(Convert.ToInt32(dtDish.Rows[i]["id"]));

                            // The row layout below matches GetDishMenu, plus OrderIdStr set to
                            // "id-orderId" on each row that carries a detail id.
                            if (Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]))
                            {//如果是Suite添加到物理菜单
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["OrderIdStr"] = dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                drTemp["Dish"] = " <> " + Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                drTemp["Cost"] = System.DBNull.Value;
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;
                                drTemp["IsExistComment"] = true;
                                dtTemp.Rows.Add(drTemp);
                            }
                            else if (Convert.ToInt32(dtDish.Rows[i]["orderDetailId"]) != 0)
                            {//如果是菜品配置添加到物理菜单
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["OrderIdStr"] = dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                drTemp["Dish"] = " + " + Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                if (!dtDish.Rows[i]["price"].Equals(System.DBNull.Value))
                                {
                                    drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                    drTemp["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["price"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                }
                                else
                                {
                                    drTemp["price"] = 0;
                                    drTemp["Cost"] = 0;

                                }
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;
                                drTemp["IsExistComment"] = false;
                                dtTemp.Rows.Add(drTemp);
                            }
                            else
                            {
                                DataRow drTemp = dtTemp.NewRow();
                                drTemp["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                drTemp["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                drTemp["OrderIdStr"] = dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                drTemp["Dish"] = Convert.ToString(dtDish.Rows[i]["Dish"]);
                                drTemp["Qty"] = Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                if (!dtDish.Rows[i]["price"].Equals(System.DBNull.Value))
                                {
                                    drTemp["price"] = Convert.ToDecimal(dtDish.Rows[i]["price"]);
                                    drTemp["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["DishPrice"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                }
                                else
                                {
                                    drTemp["price"] = 0;
                                    drTemp["Cost"] = 0;

                                }
                                drTemp["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drTemp["IsComment"] = false;
                                drTemp["suiteId"] = dtDish.Rows[i]["suiteId"];
                                drTemp["DishIndex"] = dtDish.Rows[i]["DishIndex"];
                                drTemp["isPizza"] = isPizza1;
                                drTemp["isCombination"] = isCombination2;
                                drTemp["dishId"] = dtDish.Rows[i]["dishId"];
                                drTemp["Advanced"] = Convert.ToInt32(dtDish.Rows[i]["Advanced"]);
                                drTemp["PrimePrice"] = Convert.ToDecimal(dtDish.Rows[i]["PrimePrice"]);
                                drTemp["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drTemp["IsFinish"] = isFinish;
                                // isPizza is true on this path for pizzas, so every pizza row is
                                // flagged IsExistComment and later details of the same dish pass
                                // over it.
                                if (isPizza1)
                                {
                                    drTemp["IsExistComment"] = isPizza;
                                }
                                else
                                {
                                    drTemp["IsExistComment"] = isExistCommnet;
                                }
                                dtTemp.Rows.Add(drTemp);
                            }
                            // Adds the same negative discount line as GetDishMenu: CountPrice 0.50
                            // with Qty 3 gives Cost -1.50.
                            if (Convert.ToDecimal(dtDish.Rows[i]["CountPrice"]) != 0 && dtDish.Rows[i]["suiteId"].Equals(0))
                            {//菜品折扣
                                DataRow drCount = dtTemp.NewRow();
                                drCount["id"] = -1;
                                drCount["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                drCount["Dish"] = "Discount: " + dtDish.Rows[i]["countComment"];
                                drCount["Qty"] = System.DBNull.Value;
                                drCount["Cost"] = Convert.ToDecimal(dtDish.Rows[i]["CountPrice"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]) * -1;
                                drCount["IsComment"] = false;
                                drCount["isPizza"] = isPizza1;
                                drCount["isCombination"] = isCombination2;
                                drCount["dishId"] = dtDish.Rows[i]["dishId"];
                                drCount["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                drCount["IsExistComment"] = false;
                                dtTemp.Rows.Add(drCount);
                            }
                            // Modifier rows come from the per-detail query above (dt), not from a
                            // shared Comment table.
                            if (Convert.ToBoolean(dtDish.Rows[i]["IsComment"]))
                            {//菜品修改
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    DataRow drCom = dtTemp.NewRow();
                                    drCom["id"] = 0;
                                    drCom["Dish"] = " >>" + dt.Rows[j]["Comment"];
                                    drCom["Qty"] = System.DBNull.Value;
                                    drCom["price"] = System.DBNull.Value;
                                    drCom["Cost"] = Convert.ToDecimal(dt.Rows[j]["priceChange"]) * Convert.ToInt32(dtDish.Rows[i]["Qty"]);
                                    drCom["IsSuite"] = Convert.ToBoolean(dtDish.Rows[i]["IsSuite"]);
                                    drCom["IsComment"] = true;
                                    drCom["suiteId"] = dtDish.Rows[i]["suiteId"];
                                    drCom["isPizza"] = isPizza;
                                    drCom["isCombination"] = isCombination;
                                    drCom["dishId"] = dtDish.Rows[i]["dishId"];
                                    drCom["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                    drCom["IsExistComment"] = false;
                                    dtTemp.Rows.Add(drCom);
                                }
                            }
                            if (!dtDish.Rows[i]["DishComment"].Equals("") && !dtDish.Rows[i]["DishComment"].Equals(System.DBNull.Value))
                            {
                                DataRow dr = dtTemp.NewRow();
                                dr["id"] = Convert.ToInt32(dtDish.Rows[i]["id"]);
                                dr["OrderDetailIdStr"] = dtDish.Rows[i]["id"].ToString();
                                dr["OrderIdStr"] = dtDish.Rows[i]["id"] + "-" + dtDish.Rows[i]["OrderID"];
                                dr["Dish"] = " >>" + dtDish.Rows[i]["DishComment"];
                                dr["dishId"] = dtDish.Rows[i]["dishId"];
                                dr["isPizza"] = isPizza;
                                dr["isCombination"] = isCombination;
                                dr["IsSuite"] = false;
                                dr["IsComment"] = true;
                                dr["classTypeId"] = Convert.ToInt32(dtDish.Rows[i]["classTypeId"]);
                                dr["IsFinish"] = isFinish;
                                dr["IsExistComment"] = false;
                                dtTemp.Rows.Add(dr);
                            }
                            if (isPizza1)//披萨配置
                            {
                                // These overloads query the toppings and bundle rows of this
                                // detail from the database instead of reading a DataSet.
                                BuildPizzaRows(dtDish.Rows[i], ref dtTemp);
                            }

                            if (isCombination2)
                            {//Combination
                                BuildCombinationRows(dtDish.Rows[i], ref dtTemp);
                            }
                        }
                    }
                }
            }

            return dtTemp;
        }

        /// <summary>
        /// build combination row
        /// </summary>
        /// <param name="drDish"></param>
        /// <param name="drTemp"></param>
        private static void BuildCombinationRows(DataRow drDish, ref DataTable dtTemp)
        {
            // Module list for the detail: distinct module settings in ModuleSequence order. The
            // bundle filter keeps rows that are not defaults (IsDefault 0 or NULL) plus any marked
            // isMinus=1, so unchanged default items do not print.
            string partSql = @"SELECT distinct OrderDetailBundle.ModuleSequence, OrderDetailBundle.OrderDetailId,OrderDetailBundle.ModuleId,
	ModuleName1,ModuleName2,DishCombinationId,OrderDetailBundle.PrintSeparate,
	OrderDetailBundle.SeparateStr,IsDisplayTitle
	FROM    OrderDetailBundle LEFT OUTER JOIN
	              OrderDetail ON
	              OrderDetailBundle.OrderDetailID = OrderDetail.ID
	WHERE (OrderDetail.ID = @orderDetailId) AND (OrderDetail.isDeleted = 'false') and (OrderDetailBundle.IsDefault=0 or OrderDetailBundle.IsDefault is null or OrderDetailBundle.isMinus=1) Order by ModuleSequence";
            DataTable dtOrderDetailBundle = Common.Common.SqlQueryDt(partSql, new SqlParameter[] { 
            new SqlParameter("@orderDetailId",Common.Common.ToInt32(drDish["id"]))}, false);

            

            // Part list with each part's own print settings, in PartSequence order. BundleIndex is
            // exposed as PartId so it can be matched against the item query below.
            string partsql2 = @"SELECT distinct OrderDetailBundle.PartSequence, OrderDetailBundle.OrderDetailId, OrderDetailBundle.ModuleId,OrderDetailBundle.DishCombinationId, OrderDetailBundle.PartName1, OrderDetailBundle.PartName2, OrderDetailBundle.PrintTitle, OrderDetailBundle.PartPrintSeparate, OrderDetailBundle.PartSeparateStr, OrderDetailBundle.BundleIndex as PartId
	FROM    OrderDetailBundle LEFT OUTER JOIN
	              OrderDetail ON
	              OrderDetailBundle.OrderDetailID = OrderDetail.ID
	WHERE (OrderDetail.ID = @orderDetailId) AND (OrderDetail.isDeleted = 'false') and (OrderDetailBundle.IsDefault=0 or OrderDetailBundle.IsDefault is null or OrderDetailBundle.isMinus=1)
	ORDER BY OrderDetailBundle.PartSequence";
            DataTable dtPartSql = Common.Common.SqlQueryDt(partsql2, new SqlParameter[] { 
            new SqlParameter("@orderDetailId",Common.Common.ToInt32(drDish["id"]))}, false);
            // Every kept bundle row, ordered by module, part and row id. The layouts below draw
            // their item names from its NameLanguage1 column.
            string sql = @"SELECT OrderDetailBundle.*,OrderDetailBundle.BundleIndex as PartId
	                                        FROM    OrderDetailBundle LEFT OUTER JOIN
	                                                      OrderDetail ON
	                                                      OrderDetailBundle.OrderDetailID = OrderDetail.ID
	                                        WHERE (OrderDetail.ID = @orderDetailId) AND (OrderDetail.isDeleted = 'false') and (OrderDetailBundle.IsDefault=0 or OrderDetailBundle.IsDefault is null or OrderDetailBundle.isMinus=1)
	                                        ORDER BY ModuleSequence,PartSequence,OrderDetailBundle.ID";
            DataTable totalTable = Common.Common.SqlQueryDt(sql, new SqlParameter[] { 
            new SqlParameter("@orderDetailId",Common.Common.ToInt32(drDish["id"]))}, false);
            int combinationType = Common.Common.ToInt32(drDish["PrintSeparate"]);
            string comibinationSeparator = Common.Common.ToString(drDish["SeparateStr"]);
            // OneGroup on the dish joins all kept items into one line with the dish's separator,
            // so Burger, Chips and Coke with "/" give " Burger/Chips/Coke".
            if (combinationType == (int)Common.Enumeration.CombinationPrintType.OneGroup)
            {
                string temp = "";
                foreach (DataRow dr in totalTable.Rows)
                {
                    temp = temp.Length > 0 ? temp + comibinationSeparator + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                }
                DataRow drTemp = dtTemp.NewRow();
                drTemp["id"] = 0;
                drTemp["Dish"] = " " + temp;
                drTemp["dishId"] = drDish["dishId"];
                drTemp["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                dtTemp.Rows.Add(drTemp);
            }
            else
            {
                foreach (DataRow drmodule in dtOrderDetailBundle.Rows)
                {
                    int moduleId = Common.Common.ToInt32(drmodule["DishCombinationId"]);
                    int modulePrintType = Common.Common.ToInt32(drmodule["PrintSeparate"]);
                    // Here an empty separator is not replaced by a space, so the items of a module
                    // run together.
                    string moduleSeparatorString = Common.Common.ToString(drmodule["SeparateStr"]);
                    bool ifDisplayTitle = Common.Common.ToBoolean(drmodule["IsDisplayTitle"]);
                    string moduleName1 = Common.Common.ToString(drmodule["ModuleName1"]);
                    string moduleName2 = Common.Common.ToString(drmodule["ModuleName2"]);
                    //横板行
                    if (modulePrintType == (int)Common.Enumeration.CombinationPrintType.OneGroup)
                    {
                        // Items of the module are matched by DishCombinationId alone.
                        DataRow[] drs = totalTable.Select(string.Format("DishCombinationId={0}", moduleId));//actuall product list
                        string only1 = "";
                        foreach (DataRow dr in drs)
                        {
                            only1 = only1.Length > 0 ? only1 + moduleSeparatorString + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                        }
                        DataRow drTemp = dtTemp.NewRow();
                        drTemp["id"] = 0;
                        drTemp["Dish"] = " " + only1;//条例打印，打印Combination进去产生的菜品名，第一个为空格，保留一个空格的作为进去产生菜名的格式
                        drTemp["dishId"] = drDish["dishId"];
                        drTemp["classTypeId"] =Convert.ToInt32(drDish["classTypeId"]);
                        dtTemp.Rows.Add(drTemp);
                    }
                    //竖版打印
                    else  //行内显示部分
                    {
                        // Parts of the module are taken from the part list. Each part gets a
                        // heading when the module shows titles and the part has a name, and here
                        // the heading ends with a trailing space, as in " ===Drinks=== ".
                        DataRow[] drmodulesparts = dtPartSql.Select(string.Format("DishCombinationId={0}", moduleId));
                        foreach (DataRow drmodulespart in drmodulesparts)
                        {
                            int partId = Common.Common.ToInt32(drmodulespart["PartId"]);
                            int partPrintType = Common.Common.ToInt32(drmodulespart["PartPrintSeparate"]);
                            string partSeparatorString = Common.Common.ToString(drmodulespart["PartSeparateStr"]);
                            bool ifPartNameDisplay = Common.Common.ToBoolean(drmodulespart["PrintTitle"]);
                            string partName1 = Common.Common.ToString(drmodulespart["PartName1"]);
                            string partName2 = Common.Common.ToString(drmodulespart["PartName2"]);
                            //小标题处理
                            if (ifDisplayTitle && partName1.Length > 0)
                            {
                                DataRow drPart = dtTemp.NewRow();
                                drPart["id"] = 0;
                                drPart["Dish"] = " ===" + partName1 + "=== ";
                                drPart["dishId"] = drDish["dishId"];
                                drPart["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                dtTemp.Rows.Add(drPart);
                            }

                            // Items of one part are matched on module and PartId, which is the
                            // BundleIndex alias in both the part query and the item query.
                            DataRow[] drs = totalTable.Select(string.Format("DishCombinationId={0} and partId={1}", moduleId, partId));
                            switch (partPrintType)
                            {
                                case (int)Common.Enumeration.CombinationPrintType.Vertical://单行显示
                                case (int)Common.Enumeration.CombinationPrintType.OneMultipleRow:
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow drProductName = dtTemp.NewRow();
                                        drProductName["id"] = 0;
                                        drProductName["Dish"] = " " + dr["NameLanguage1"];
                                        drProductName["dishId"] = drDish["dishId"];
                                        drProductName["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                        dtTemp.Rows.Add(drProductName);
                                    }
                                    break;

                                case (int)Common.Enumeration.CombinationPrintType.HorizonalMultipleRow://横向显示
                                    string temp = "";
                                    foreach (DataRow dr in drs)
                                    {
                                        // Parts joined on one line use the part separator as it
                                        // is; an empty separator runs the names together.
                                        temp = temp.Length > 0 ? temp + partSeparatorString + dr["NameLanguage1"].ToString() : dr["NameLanguage1"].ToString();
                                    }

                                    DataRow drTemp = dtTemp.NewRow();
                                    drTemp["id"] = 0;
                                    drTemp["Dish"] = " " + temp;
                                    drTemp["dishId"] = drDish["dishId"];
                                    drTemp["classTypeId"] = Convert.ToInt32(drDish["classTypeId"]);
                                    dtTemp.Rows.Add(drTemp);
                                    break;
                            }

                        }
                    }

                }
            }
        }

        private static void BuildPizzaRows(DataRow drPizza, ref DataTable dtTemp)
        {
            // Uses the same base, sauce, cheese and split logic as the DataSet overload, reading
            // the shared LocalBean.DsPizzaConfig.
            DataRow[] drPizzaType = LocalBean.DsPizzaConfig.Tables["PizzaType"].Select(string.Format("id = '{0}'", drPizza["PizzaTypeID"]));
            bool ifShowBase = true;
            bool ifShowSauce = true;
            bool ifShowCheese = true;
            if (drPizzaType.Length > 0)
            {
                ifShowBase = !drPizza["PizzaBaseID"].Equals(drPizzaType[0]["PizzaBaseID"]);
                ifShowSauce = !drPizza["PizzaSauceID"].Equals(drPizzaType[0]["PizzaSauceID"]);
                ifShowCheese = !drPizza["PizzaCheeseID"].Equals(drPizzaType[0]["PizzaCheeseID"]);
            }

            if (ifShowBase)
            {
                DataRow[] drPizzaBase = LocalBean.DsPizzaConfig.Tables["PizzaBase"].Select(string.Format("id = '{0}'", drPizza["PizzaBaseID"]));
                if (drPizzaBase.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Base: " + drPizzaBase[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            if (ifShowSauce)
            {
                DataRow[] drPizzaSauce = LocalBean.DsPizzaConfig.Tables["PizzaSauce"].Select(string.Format("id = '{0}'", drPizza["PizzaSauceID"]));
                if (drPizzaSauce.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Sauce: " + drPizzaSauce[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            if (ifShowCheese)
            {
                DataRow[] drPizzaCheese = LocalBean.DsPizzaConfig.Tables["PizzaCheese"].Select(string.Format("id = '{0}'", drPizza["PizzaCheeseID"]));
                if (drPizzaCheese.Length > 0)
                {
                    DataRow drTemp = dtTemp.NewRow();
                    drTemp["id"] = -1;
                    drTemp["Dish"] = "Cheese: " + drPizzaCheese[0]["Name"];
                    drTemp["dishId"] = drPizza["dishId"];
                    drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                    dtTemp.Rows.Add(drTemp);
                }
            }

            if (Convert.ToInt32(drPizza["PizzaSplit"]) != 1)
            {
                DataRow drTemp = dtTemp.NewRow();
                drTemp["id"] = -1;
                drTemp["Dish"] = "Split: " + drPizza["PizzaSplit"];
                drTemp["dishId"] = drPizza["dishId"];
                drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                dtTemp.Rows.Add(drTemp);
            }

            // Uses the same position loop as the DataSet overload, but each position is a separate
            // query that returns only toppings with IsPrint set on non-deleted details. PizzaSplit
            // 2 therefore issues three queries, for positions 1, 2 and 3.
            for (int j = 1; j < Convert.ToInt32(drPizza["PizzaSplit"]) + 2; j++)
            {
                using (DataTable dt = Epos.DAL.Common.Common.SqlQueryDt(string.Format("SELECT OrderDetailToppingDetail.ID, OrderDetailToppingDetail.Name, OrderDetailToppingDetail.Position, OrderDetailToppingDetail.OrderDetailID, OrderDetailToppingDetail.IsBaseTopping, OrderDetailToppingDetail.IsMinus FROM    OrderDetailToppingDetail LEFT OUTER JOIN OrderDetail ON OrderDetailToppingDetail.OrderDetailID = OrderDetail.ID WHERE (OrderDetailToppingDetail.OrderDetailID = {0}) AND Position = '{1}' AND (OrderDetailToppingDetail.IsPrint = 'true') AND (OrderDetail.IsDeleted = 'false') ORDER BY OrderDetailToppingDetail.OrderDetailID, OrderDetailToppingDetail.Position", drPizza["id"],j), null, false))
                {
                    DataRow[] drToppings = dt.Select();
                    if (drToppings.Length > 0)
                    {

                        DataRow drTemp = dtTemp.NewRow();
                        drTemp["id"] = -1;
                        drTemp["Dish"] = " ===" + LocalBean.GetPizzaPosition(j) + "===";
                        drTemp["dishId"] = drPizza["dishId"];
                        drTemp["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                        dtTemp.Rows.Add(drTemp);

                        foreach (DataRow drTopping in drToppings)
                        {
                            DataRow drTemp1 = dtTemp.NewRow();
                            drTemp1["id"] = 0;
                            drTemp1["Dish"] = " " + drTopping["Name"];
                            drTemp1["dishId"] = drPizza["dishId"];
                            drTemp1["classTypeId"] = Convert.ToInt32(drPizza["classTypeId"]);
                            dtTemp.Rows.Add(drTemp1);
                        }
                    }

                    // Stops after position 1 when PizzaSplit is 1. The check runs inside the using
                    // block, so the table is still disposed.
                    if (Convert.ToInt32(drPizza["PizzaSplit"]) == 1)
                        break;
                }
            }
        }

        private static DataSet GetDishMenuDs(int typeId, int orderId, int tableId, int seatOrderId)
        {
            // Uses the current UI language from Epos_Resource.GetResource.LanguageType.
            return GetDishMenuDs(typeId, orderId, tableId, seatOrderId, Epos_Resource.GetResource.LanguageType);
        }

        private static DataSet GetDishMenuDs(int typeId, int orderId, int tableId, int seatOrderId, int languageId)
        {
            // Calls Get_MenuList_ProceDure once for all the menu data of one order, table and
            // seat.
            const string strProceName = "Get_MenuList_ProceDure";

            var sqlParas = new[]
            {
                new SqlParameter("@orderId", orderId),
                new SqlParameter("@OrderType", typeId),
                new SqlParameter("@tableId", tableId),
                new SqlParameter("@SeatOrderID", seatOrderId),
                new SqlParameter("@LanguageID",languageId)
            };

            var ds = Epos.DAL.Common.Common.SqlSelectBySp(strProceName, sqlParas, false);
            // Names the six result sets by position so GetDishMenu and the Build* helpers can read
            // them by name. The procedure must return them in this order; with fewer than six
            // result sets, reading the missing index throws.
            ds.Tables[0].TableName = "Dish";
            ds.Tables[1].TableName = "Comment";
            ds.Tables[2].TableName = "Topping";
            ds.Tables[3].TableName = "Combination";
            ds.Tables[4].TableName = "CombinationModule";
            ds.Tables[5].TableName = "CombinationPart";
            return ds;
        }

        public static DataTable GetLogicPrinter(int posID)
        {
            // Returns the logical printers set up for a POS, with LocalConfigID as PrinterID plus
            // FloatFlag. It uses the same IntFlag=1 and TextFlag 'true' filter as GetKitchenPosIp.
            return Epos.DAL.Common.Common.SqlQueryDt(string.Format("SELECT LocalConfigID AS PrinterID,FloatFlag FROM POSLocalConfig WHERE PosID={0} AND IntFlag=1 AND TextFlag='true'", posID), null, false);
        }

        public static DataTable GetOrderDetail(int orderId, int printerId = 0)
        {
            // printerId 0 returns every detail of the order, with only an ID column. Any other
            // value returns ID and ClassTypeID for details whose class type is routed to that
            // printer for the order's type with IsPrint=1, the same routing test as type 1 of
            // GetKitchenOrders.
            var strSql = printerId != 0 ? string.Format(@"SELECT OrderDetail.ID,OrderDetail.ClassTypeID FROM OrderDetail INNER JOIN Orders ON OrderDetail.OrderID=Orders.ID INNER JOIN PT_OT_ClassType ON PT_OT_ClassType.OrderTypeID=Orders.OrderTypeID WHERE OrderID={0} AND  OrderDetail.ClassTypeID = PT_OT_ClassType.ClassTypeID AND  PT_LogicPrinterID={1} AND IsPrint=1", orderId, printerId) :
                                                        string.Format(@"SELECT ID FROM OrderDetail WHERE OrderID={0}", orderId);
            return Epos.DAL.Common.Common.SqlQueryDt(strSql, null, false);
        }

        public static bool IsFinishOrder(int orderId)
        {
            // Compares two counts in one batch: details of the order with a finished
            // KitchenOrderDetail row, and all details of the order. Three details with two
            // finished give 2 against 3, which returns false. An order with no details gives 0
            // against 0 and counts as finished.
            return Convert.ToInt32(Epos.DAL.Common.Common.SqlGetId(string.Format(@"DECLARE @A INT DECLARE @B INT SET @A = (SELECT COUNT(OrderDetail.ID) FROM OrderDetail INNER JOIN KitchenOrderDetail ON OrderDetail.ID=KitchenOrderDetail.OrderDetailID WHERE OrderDetail.OrderID={0} AND IsFinish=1) SET @B = (SELECT COUNT(ID) FROM OrderDetail WHERE OrderID={0}) IF @A = @B SELECT 1 ELSE SELECT 0", orderId), null, false)) == 1;
        }
    }
}
