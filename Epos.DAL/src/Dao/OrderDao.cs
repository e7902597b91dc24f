/*
 * Reads and writes restaurant orders in SQL Server through the Common.Common helpers. An order
 * lives in two stages: open orders sit in TempOrders and TempOrderDetail, and settled orders sit
 * in Orders and OrderTransaction. The stored procedures OrderFromRealToTemp and
 * OrderFromTempToReal move an order between the two. Many methods read or change static state on
 * OrdersBean, StaffBean and LocalBean, such as the per-type day counter that NewOrder advances and
 * PayOrders passes on. Web orders are claimed and released through the IsProcessing flag. The
 * Build methods return BatchSql lists for SqlBatchExec, in which later entries refer to earlier
 * inserts by their position in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Newtonsoft.Json;

namespace Epos.DAL.Dao
{
    internal static class OrderDao
    {
        #region 公开方法
        /// <summary>
        /// 增加临时订单
        /// </summary>
        /// <returns>临时订单的ID</returns>
        internal static Int32 NewOrder(int orderTypeId,int realOrderId, int customerId, int addressId, int phoneId, int readyTime,Decimal deliveryCharge)
        {
            // Clears the shared payment-type table on OrdersBean before either branch runs, so
            // payments picked for a previous order do not carry over into the order being opened
            // or reopened.
            OrdersBean.DtPayType.Rows.Clear();
            Int32 tempId;
            //当前真实订单未存在
            if (realOrderId == 0)
            {
                // A new order starts with state 0, the manual-service-charge, web and voucher
                // flags off, and a ready time readyTime minutes from now: readyTime 30 at 12:00
                // stores 12:30. SELECT SCOPE_IDENTITY() hands the new row's ID back to SqlGetId.
                string sqlText = "INSERT INTO TempOrders (IsManualSetServiceCharge, IsWebOrder, IsVoucherUsed, EposId, StateId, OrderOpenStaff, CreatedTime, OrderTypeId, ShiftId, ReadyTime, CustomerId, CustomerAddressId, CustomerPhoneId, DeliveryCharge) VALUES (0, 0, 0, @PosId, 0, @StaffId, GETDATE(), @OrderTypeId, @ShiftId, DATEADD(mi, @ReadyTime, GETDATE()), @CustomerId, @CustomerAddressId, @CustomerPhoneId, @DeliveryCharge); SELECT SCOPE_IDENTITY()";
                // Common.Common.EposId, StaffBean.StaffId and LocalBean.ShiftId are read from
                // static state, so the terminal, staff and shift must already be set when this
                // runs.
                var strSql = new[]
                {
                    new SqlParameter("@PosId", Common.Common.EposId),
                    new SqlParameter("@StaffId", StaffBean.StaffId),
                    new SqlParameter("@OrderTypeId", orderTypeId),
                    new SqlParameter("@ShiftId", LocalBean.ShiftId),
                    new SqlParameter("@ReadyTime", readyTime), 
                    new SqlParameter("@CustomerId", customerId),
                    new SqlParameter("@CustomerAddressId", addressId),
                    new SqlParameter("@CustomerPhoneId", phoneId),
                    new SqlParameter("@DeliveryCharge",deliveryCharge)
                };
                // The identity comes back as an object and is converted to Int32; the day counter
                // below is advanced only when this ID is positive.
                tempId = Convert.ToInt32(Common.Common.SqlGetId(sqlText, strSql, false));

                if (tempId>0)
                {
                    // Only freshly inserted orders advance the per-type day number; reopening an
                    // existing real order in the else branch leaves OrdersBean.OrderInDayNumber
                    // untouched.
                    NewOrderInDayNumber(orderTypeId);
                }
            }
            //当前的真实订单已存在
            else
            {
                // The procedure copies the real order back into TempOrders and reports the new
                // temporary ID through @TempOrderID. That is why the third slot is switched to
                // Output on the next line; if the array is reordered, that index must follow.
                var strSql = new[]
                {
                    new SqlParameter("@orderId", realOrderId),
                    new SqlParameter("@EposID", Common.Common.EposId),
                    new SqlParameter("@TempOrderID", System.Data.SqlDbType.Int)
                };
                strSql[2].Direction = ParameterDirection.Output;
                tempId = Convert.ToInt32(Common.Common.SqlGetIdBySp("OrderFromRealToTemp", strSql, false));
            }

            return tempId;
        }
        /// <summary>
        /// 更新在当天，当前模式的的细单号
        /// </summary>
        private static void NewOrderInDayNumber(int orderTypeId)
        {
            // The counting rule is on only when LocalBean.Gc(111, "IntFlag") is not DBNull and
            // converts to 1; any other value takes the reset path.
            bool useNewOrderTypeRule = !LocalBean.Gc(111, "IntFlag").Equals(DBNull.Value) && Convert.ToInt32(LocalBean.Gc(111, "IntFlag")) == 1;
            if (!useNewOrderTypeRule)
            {
                // With the rule off, the cached slot is zeroed, so turning the rule back on later
                // makes the next call reload the number from the database. The array is indexed by
                // orderTypeId - 1, so type IDs must start at 1 and stay within the array's length.
                OrdersBean.OrderInDayNumber[orderTypeId - 1] = 0;
                return;
            }
            
            // A cached value of 0 means no number is known for this type yet. The first call
            // fetches the highest InDayNumber of this order type in the current business period
            // and adds one; later calls just increment in memory without a query.
            if (OrdersBean.OrderInDayNumber[orderTypeId - 1] == 0)
            {
                const string sqlText = "SELECT MAX(Orders.InDayNumber) + 1 AS Expr1 FROM Orders LEFT OUTER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = @BusinessID) AND (Orders.OrderTypeID = @orderTypeID)";
                var strSql = new[]
                {
                    new SqlParameter("@BusinessID", LocalBean.BusinessId),
                    new SqlParameter("@orderTypeID",orderTypeId)
                };
                var inDayNumber = Convert.ToInt32(Common.Common.SqlGetId(sqlText,strSql, false));
                // Worked example: if the highest stored number for the type is 41, the slot
                // becomes 42, and the next new order makes it 43 without a query. A query result
                // of 0 starts the sequence at 1.
                OrdersBean.OrderInDayNumber[orderTypeId - 1] = inDayNumber == 0 ? 1 : inDayNumber;
            }
            else
            {
                OrdersBean.OrderInDayNumber[orderTypeId - 1]++;
            }
        }

        /// <summary>
        /// 检入订单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="eposId">POS编号</param>
        /// <param name="isWeb">是否是From_web</param>
        internal static void CheckInOrders(Int32 orderId, Int32 eposId, bool isWeb)
        {
            string sqlText;
            // For a web order, the row is claimed by this terminal and shift. OrderOpenStaff is
            // filled with the current staff only when it is empty, which keeps whoever opened the
            // order first. Mind the placeholder order: {0} is eposId, {1} is orderId, {2} is the
            // shift and {3} is the staff.
            if (isWeb)
                sqlText = string.Format("UPDATE TempOrders SET StateID = 0, EposID ={0}, ShiftID = {2}, OrderOpenStaff =  (CASE WHEN OrderOpenStaff IS NULL THEN {3} ELSE OrderOpenStaff END) WHERE ID = {1}", eposId, orderId, LocalBean.ShiftId, StaffBean.StaffId);
            else
                sqlText = string.Format("UPDATE TempOrders SET StateID = 0 WHERE ID = {0}", orderId);
            Common.Common.Sqlexec(sqlText);
        }
        /// <summary>
        /// 检入订单
        /// </summary>
        /// <param name="orderId">检查webOrder或者processWebOrder是否正在处理</param>
        internal static bool CheckProcessWebOrder(int orderId)
        {
            // A NULL IsProcessing reads as 0, so an order that was never claimed gives false.
            string sqlText = "select case when IsProcessing is null then 0 else IsProcessing end from TempOrders where ID=@orderId";
            List<SqlParameter> strSql = new List<SqlParameter>();
            strSql.Add(new SqlParameter("@orderId", orderId));
            return Convert.ToBoolean(Common.Common.SqlGetId(sqlText, strSql));
        }
        /// <summary>
        /// 检入自动打印的webOrder,防止多客户端重复打印
        /// </summary>
        /// <param name="orderId">订单编号</param>
        internal static void CheckInWebOrder(int orderId)
        {
            // Pairs with CheckOutWebOrder. Setting IsProcessing to 1 keeps the order out of
            // GetWebOrders and the parameterless CheckWebOrder, which both filter out rows being
            // processed, so another terminal does not pick it up meanwhile.
            string sqlText = "update TempOrders set IsProcessing=1 where id=@orderId";
            List<SqlParameter> strSql = new List<SqlParameter>();
            strSql.Add(new SqlParameter("@orderId", orderId));
            Common.Common.Sqlexec(sqlText,strSql);
        }
        /// <summary>
        /// 检出自动打印的webOrder
        /// </summary>
        /// <param name="orderId">订单编号</param>
        internal static void CheckOutWebOrder(int orderId)
        {
            // Releases the claim taken by CheckInWebOrder. PayOrders also calls this when
            // settlement throws, so a failed payment puts the order back in the web-order queue.
            string sqlText = "update TempOrders set IsProcessing=0 where id=@orderId";
            List<SqlParameter> strSql = new List<SqlParameter>();
            strSql.Add(new SqlParameter("@orderId", orderId));
            Common.Common.Sqlexec(sqlText, strSql);
        }

        /// <summary>
        /// 程序启动的时候重置awaiting表
        /// </summary>
        internal static void InitProcessWebOrder()
        {
            // Only web orders that are not canceled and were created at least three minutes ago
            // lose their claim. At 10:05, a stuck order created at 10:01 is released, while one
            // created at 10:03 keeps IsProcessing 1.
            Common.Common.Sqlexec("update TempOrders set IsProcessing=0 where CreatedTime<=DATEADD(MINUTE,-3,GETDATE()) and IsWebOrder=1 and IsCanceled=0 and IsProcessing=1");
        }
        /// <summary>
        /// 检出订单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        internal static void CheckOutWebOrders(Int32 orderId)
        {
            // Undoes the web branch of CheckInOrders by nulling the terminal, shift and opening
            // staff. The next web CheckInOrders call therefore fills OrderOpenStaff anew.
            Common.Common.Sqlexec(string.Format("UPDATE TempOrders SET EposID =null, ShiftID = null, OrderOpenStaff = null WHERE ID = {0}", orderId));
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        internal static void CancelOrder(int orderId)
        {
            // Removes only the TempOrders row; nothing here touches its detail rows or any linked
            // real order.
            Common.Common.Sqlexec(string.Format("DELETE FROM TempOrders WHERE ID = {0}", orderId));
        }

        /// <summary>
        /// 根据订单编号，获得优惠券实体ID
        /// </summary>
        /// <param name="realOrderId">订单编号</param>
        internal static int GetRealOrderCouponEntityId(int realOrderId)
        {
            // Reads Orders.CouponEntityID for the given real order and converts it to Int32, while
            // PayOrders takes the coupon entity ID as Int64.
            return Convert.ToInt32(Common.Common.SqlGetId(string.Format(@"select CouponEntityID from orders where id={0}", realOrderId)));
        }
        /// <summary>
        /// 取消web订单
        /// </summary>
        /// <param name="orderId">临时订单编号</param>
        /// <param name="staffId">取消订单员工编号</param>
        internal static void CancelWebOrder(int orderId, int staffId)
        {
            // Runs as one batch. The web order ID is read before the cancel flag is written, then
            // WebOrders.ReadyTime is set to now for that web order. orderId is matched against
            // Orders.ID; if no Orders row matches, @webOrderId keeps 0.
            Common.Common.Sqlexec(
                string.Format(@"declare @webOrderId int = 0
SELECT @webOrderId=WebOrderID FROM Orders WHERE ID = {0}
UPDATE Orders SET IsCanceled=1, CancelStaffID = {1} WHERE ID = {0}; 
UPDATE WebOrders SET ReadyTime = GetDate() WHERE WebOrderID = @webOrderId", orderId, staffId));
        }

        /// <summary>
        /// 取消正式的订单
        /// </summary>
        /// <param name="id">正式的订单编号</param>
        /// <param name="orderId">关联的临时订单编号</param>
        internal static void CancelRealOrder(int id, int orderId)
        {
            // The canceling staff is taken from StaffBean.StaffId, not passed in. Both statements
            // go to the database in one Sqlexec call, and the temporary copy is deleted only when
            // orderId is nonzero.
            var sqlText = string.Format("UPDATE Orders SET IsCanceled = 1, CancelStaffID = {1} WHERE ID ={0};", id, StaffBean.StaffId);
            if (orderId != 0)
            {
                sqlText += string.Format("DELETE FROM TempOrders WHERE ID = {0}", orderId);
            }
            Common.Common.Sqlexec(sqlText);
        }

        /// <summary>
        /// 恢复取消的订单
        /// </summary>
        /// <param name="id">ID</param>
        internal static void ResumeRealOrder(int id)
        {
            // Only IsCanceled is reset; CancelStaffID keeps the value written at cancel time.
            Common.Common.Sqlexec(string.Format("UPDATE Orders SET IsCanceled = 0 WHERE ID ={0}", id));
        }

        /// <summary>
        /// 正式订单结算(一笔支付)
        /// </summary>
        /// <param name="tempOrderId">临时订单编号</param>
        /// <param name="staffId">员工</param>
        /// <param name="deliveryCharge">送货费</param>
        /// <param name="voucherId">优惠券号</param>
        /// <param name="businessId">营业ID</param>
        /// <param name="realOrderId">已经存在的正式订单编号</param>
        /// <param name="credit">微讯金额</param>
        internal static Int32 PayOrders(Int32 tempOrderId, Decimal cost, Decimal disCountCost, Decimal pointCountCost, Decimal vat, Int32 staffId, Decimal deliveryCharge, string voucherId, Int32 businessId, Int32 realOrderId, decimal credit, decimal couponCountCost, decimal couponCountRate, Int32 couponId, Int64 couponEntityId, decimal couponCountValue, decimal depositPrice)
        {
            // A new Random is made for each call and feeds @RadNum a value from 1 to 3, because
            // the upper bound of Next is exclusive.
            var rand = new Random();
            try
            {
                //创建previous
                var strSql = new[]{
                    new SqlParameter("@PointCountPrice", pointCountCost), 
                    new SqlParameter("@TempOrderID", tempOrderId), 
                    new SqlParameter("@Cost", cost), 
                    new SqlParameter("@DisCountCost", disCountCost),
                    new SqlParameter("@Vat", vat),
                    new SqlParameter("@DepositPrice",depositPrice),
                    new SqlParameter("@StaffID",staffId),
                    new SqlParameter("@DeliveryCharge", deliveryCharge), 
                    new SqlParameter("@VoucherID", voucherId),  
                    new SqlParameter("@BusinessID", businessId), 
                    new SqlParameter("@RealOrderID", realOrderId),
                    new SqlParameter("@Credit",credit), 
                    new SqlParameter("@RadNum", rand.Next(1, 4)),
                    new SqlParameter("@CouponDiscount",couponCountCost),
                    new SqlParameter("@CouponDiscountRate",couponCountRate),
                    new SqlParameter("@CouponDiscountValue",couponCountValue),
                    new SqlParameter("@CouponID",couponId),
                    new SqlParameter("@CouponEntityID",couponEntityId),
                    new SqlParameter("@TempInDayNumber",OrdersBean.OrderInDayNumber[OrdersBean.OrderType-1]),
                    new SqlParameter("@orderId", System.Data.SqlDbType.Int)
                    };
                // The output @orderId is the twentieth entry, index 19, so adding or removing a
                // parameter above it means changing this index. @TempInDayNumber carries the
                // OrdersBean.OrderInDayNumber slot for OrdersBean.OrderType, the slot that
                // NewOrderInDayNumber keeps.
                strSql[19].Direction = ParameterDirection.Output;

                // The procedure's @orderId output is returned as the real order ID.
                return Convert.ToInt32(Common.Common.SqlGetIdBySp("OrderFromTempToReal", strSql, false));
            }
            catch(Exception ex)
            {
                CheckOutWebOrder(tempOrderId);//失败的话要恢复awaitng标志
                // Any failure is logged with the temporary ID and the stack trace, and 0 is
                // returned, so callers must read 0 as a failed settlement.
                Common.Common.SaveLogicText((int)LogType.Error, "PayOrders tempOrderId:" + tempOrderId + " error:" + ex.ToString() + "\n" + ex.StackTrace,true);
                return 0;
            }
        }

        /// <summary>
        /// 正式订单结算
        /// </summary>
        /// <param name="tempOrderId">临时订单编号</param>
        /// <param name="staffId">员工</param>
        /// <param name="deliveryCharge">送货费</param>
        /// <param name="voucherId">优惠券号</param>
        /// <param name="businessId">营业ID</param>
        /// <param name="realOrderId">已经存在的正式订单编号</param>
        /// <param name="credit">微讯金额</param>
        internal static Int32 PayWebOrders(Int32 tempOrderId, Decimal cost, Decimal disCountCost, Decimal pointCountCost, Decimal vat, Int32 staffId, Decimal deliveryCharge, string voucherId, Int32 businessId, Int32 realOrderId, decimal credit, decimal couponCountCost, decimal couponCountRate, Int32 couponId, Int64 couponEntityId, decimal couponCountValue, decimal depositPrice)
        {
            // Builds the same parameter list as the first PayOrders but calls
            // OrderFromTempToRealNew. It has no catch, so exceptions reach the caller and the
            // IsProcessing claim is not released here.
            var rand = new Random();
            //创建previous
            var strSql = new[]{
                    new SqlParameter("@PointCountPrice", pointCountCost), 
                    new SqlParameter("@TempOrderID", tempOrderId), 
                    new SqlParameter("@Cost", cost), 
                    new SqlParameter("@DisCountCost", disCountCost),
                    new SqlParameter("@Vat", vat),
                    new SqlParameter("@DepositPrice",depositPrice),
                    new SqlParameter("@StaffID",staffId),
                    new SqlParameter("@DeliveryCharge", deliveryCharge), 
                    new SqlParameter("@VoucherID", voucherId),  
                    new SqlParameter("@BusinessID", businessId), 
                    new SqlParameter("@RealOrderID", realOrderId),
                    new SqlParameter("@Credit",credit), 
                    new SqlParameter("@RadNum",rand.Next(1, 4)),
                    new SqlParameter("@CouponDiscount",couponCountCost),
                    new SqlParameter("@CouponDiscountRate",couponCountRate),
                    new SqlParameter("@CouponDiscountValue",couponCountValue),
                    new SqlParameter("@CouponID",couponId),
                    new SqlParameter("@CouponEntityID",couponEntityId),
                    new SqlParameter("@TempInDayNumber",OrdersBean.OrderInDayNumber[OrdersBean.OrderType-1]),
                    new SqlParameter("@orderId", System.Data.SqlDbType.Int)
                };
            // Index 19 is again the output @orderId; keep it in step with the array above.
            strSql[19].Direction = ParameterDirection.Output;

            return Convert.ToInt32(Common.Common.SqlGetIdBySp("OrderFromTempToRealNew", strSql, false));
        }

        /// <summary>
        /// 更新OrderTransaction表
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="staffId">结账员工ID</param>
        /// <param name="dtOrderTransaction">订单的支付信息</param>
        internal static void InsertOrderTransaction(Int32 orderId, int staffId, DataTable dtOrderTransaction)
        {
            // Each row of dtOrderTransaction becomes one guarded insert with Change fixed at 0.
            // All rows go to SqlBatchExec together, and an empty table sends nothing.
            var sqlBatchs = new List<BatchSql>();
            if (dtOrderTransaction.Rows.Count > 0)
                for (var i = 0; i < dtOrderTransaction.Rows.Count; i++)
                {
                    // The IF guard skips a row when an identical one (same order, pay type,
                    // amount, zero change and staff) was written in the last five seconds. A
                    // payment of 20 submitted twice two seconds apart is stored once; submitted
                    // again ten seconds later, it is stored twice.
                    sqlBatchs.Add(
                        new BatchSql {
                            SqlText = "if (select count(id) from OrderTransaction where OrderID=@OrderId and PaidType=@PayType and Amount = @Amount and Change=@payChange and DATEADD(SS, 5, PaidTime)>=GETDATE() and StaffID=@staffId)=0 begin INSERT INTO OrderTransaction (orderId, PaidType, Amount, Change, PaidTime, StaffID) VALUES (@OrderId, @PayType, @Amount, @payChange, GetDate(), @staffId) end; ", 
                            Sp = new[] {
                                new SqlParameter("@OrderId", orderId), 
                                new SqlParameter("@Amount", Common.Common.ToDecimal(dtOrderTransaction.Rows[i]["Amount"])), 
                                new SqlParameter("@payChange", 0M),
                                new SqlParameter("@PayType", dtOrderTransaction.Rows[i]["PayType"]),

                                new SqlParameter("@staffId", staffId)
                            }});
                }
            if (sqlBatchs.Count>0)
            {
                Common.Common.SqlBatchExec(sqlBatchs);
            }
        }
        /// <summary>
        /// 支付订单
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="dt">订单的支付信息</param>
        /// <param name="payChange">找零</param>
        internal static void PayOrders(Int32 orderId, DataTable dt, Decimal payChange, string countComment, int staffId,decimal disCount,decimal pointCount,decimal couponCount,decimal couponCountRate,int couponId,long couponEntityId,decimal couponCountValue)
        {
            // Writes the payment rows first. It then folds the order discount, points and coupon
            // back into Orders.Cost, and finally refreshes the table status and the web order's
            // ready time. Each step after the batch is a separate Sqlexec call.
            var sqlBatchs = new List<BatchSql>();
            #region 写订单支付信息
            //在支付信息中增加各种支付方式(永远保留1条支付记录)
            for (var i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // Rows are walked from last to first, so row 0 is written last and is the only one
                // carrying payChange. For example, rows cash 20 and card 10 with change 5 store
                // card 10 without change, then cash 20 with change 5.
                if (i == 0)//添加找零
                {
                    sqlBatchs.Add(new BatchSql { SqlText = "if (select count(id) from OrderTransaction where OrderID=@OrderId and PaidType=@PayType and Amount = @Amount and Change=@payChange and DATEADD(SS, 5, PaidTime)>=GETDATE() and StaffID=@staffId)=0 begin INSERT INTO OrderTransaction (orderId, PaidType, Amount, Change, PaidTime, StaffID) VALUES (@OrderId, @PayType, @Amount, @payChange, GetDate(), @staffId) end; ", Sp = new[] { new SqlParameter("@OrderId", orderId), new SqlParameter("@Amount", dt.Rows[i]["Amount"]), new SqlParameter("@payChange", payChange), new SqlParameter("@PayType", dt.Rows[i]["PayType"]), new SqlParameter("@staffId", staffId) } });
                }
                else
                {
                    // Rows other than the first leave Change out of both the duplicate guard and
                    // the insert, so that column gets whatever the table supplies when it is not
                    // given.
                    sqlBatchs.Add(new BatchSql { SqlText = "if (select count(id) from OrderTransaction where OrderID=@OrderId and PaidType=@PayType and Amount = @Amount and DATEADD(SS, 5, PaidTime)>=GETDATE() and StaffID=@staffId)=0 begin INSERT INTO OrderTransaction (orderId, PaidType, Amount, PaidTime, StaffID) VALUES (@OrderId, @PayType, @Amount, GetDate(), @staffId) end; ", Sp = new[] { new SqlParameter("@OrderId", orderId), new SqlParameter("@Amount", dt.Rows[i]["Amount"]), new SqlParameter("@PayType", dt.Rows[i]["PayType"]), new SqlParameter("@staffId", staffId) } });
                }
            }
            if (sqlBatchs.Count>0)
            {
                Common.Common.SqlBatchExec(sqlBatchs);
            }
            #endregion
            //回写优惠码
            const string comStrSql = "UPDATE Orders SET CountComment = @CountComment, Cost = Cost+CountPrice, DeliveryCharge = (CASE WHEN OrderTypeID=5 THEN Convert(decimal(18,2),@DefaultCharge) ELSE DeliveryCharge END ), CountPrice=0 WHERE ID = @orderId;";
            // With a discount, the previous CountPrice is added back before the new one is taken
            // off: Cost 45 with CountPrice 5 and disCount 8 becomes Cost 42 and CountPrice 8. This
            // statement also writes staffId into CancelStaffID.
            var disStrSql = "UPDATE Orders SET CountComment = @CountComment, CancelStaffID= @staffId, Cost = Cost+CountPrice - @disCount, DeliveryCharge = (CASE WHEN OrderTypeID = 5 THEN Convert(decimal(18,2),@DefaultCharge) ELSE DeliveryCharge END ), CountPrice=@disCount WHERE ID = @orderId;";
            var smsDisSql = new[] { new SqlParameter("@CountComment", countComment.Trim()), new SqlParameter("@orderId", orderId), new SqlParameter("@DefaultCharge", OrdersBean.DefaultCharge), new SqlParameter("@staffId", staffId), new SqlParameter("@disCount", disCount) };

            if (disCount==0)
            {
                //如果订单支付时有优惠码得到使用时进行回写
                var smsComSql = new[] { new SqlParameter("@CountComment", countComment.Trim()), new SqlParameter("@orderId", orderId), new SqlParameter("@DefaultCharge", OrdersBean.DefaultCharge) };
                Common.Common.Sqlexec(comStrSql, smsComSql);
            }
            else
                Common.Common.Sqlexec(disStrSql, smsDisSql);
            //积分回写
            if (pointCount == 0)
            {
                // A zero points amount only clears PointCountPrice; unlike the discount step, Cost
                // is not adjusted on this path.
                string strSql = "Update Orders SET PointCountPrice = 0 WHERE ID = @orderId;";
                Common.Common.Sqlexec(strSql, new[] { new SqlParameter("@orderId", orderId) });
            }
            else
            {
                // A nonzero amount replaces the previous point deduction in Cost: Cost 42 with
                // PointCountPrice 2 and pointCount 3 becomes Cost 41 and PointCountPrice 3.
                string strSql = "Update Orders SET Cost = Cost+PointCountPrice - @pointCount, PointCountPrice=@pointCount WHERE ID = @orderId;";
                Common.Common.Sqlexec(strSql, new[] { new SqlParameter("@orderId", orderId), new SqlParameter("@pointCount", pointCount) });
            }

            //优惠券回写
            if (couponCount == 0)
            {
                // A zero coupon amount only clears CouponDiscount; Cost and the other coupon
                // columns are left as they are.
                string strSql = "Update Orders SET CouponDiscount = 0 WHERE ID = @orderId;";
                Common.Common.Sqlexec(strSql, new[] { new SqlParameter("@orderId", orderId) });
            }
            else
            {
                // A coupon replaces the previous CouponDiscount in Cost; Cost 41 with
                // CouponDiscount 0 and couponCount 4 gives 37. The coupon's rate, ID, entity ID
                // and value are stored alongside.
                string strSql = "Update Orders SET Cost = Cost+CouponDiscount - @couponCount, CouponDiscount=@couponCount, CouponDiscountRate=@couponCountRate, CouponID = @couponId,CouponEntityID=@couponEntityId,CouponDiscountValue=@couponCountValue WHERE ID = @orderId;";
                Common.Common.Sqlexec(strSql, new[] { new SqlParameter("@orderId", orderId), new SqlParameter("@couponCount", couponCount), new SqlParameter("@couponCountRate", couponCountRate), new SqlParameter("@couponId", couponId), new SqlParameter("@couponEntityId", couponEntityId), new SqlParameter("@couponCountValue", couponCountValue) });// 优惠券记录 已使用
            }


            //更新桌子状态
            string SqlText = "DECLARE @OrderType INT; SELECT @OrderType = OrderTypeID FROM Orders WHERE ID = @orderId; IF @OrderType=5 BEGIN DECLARE @TableID INT SET @TableID = (SELECT TOP 1 TableID FROM TableSeatOrder WHERE OrderID = @orderId); IF @TableID IS NOT NULL BEGIN UPDATE TableStatus SET Cost = (SELECT Cost FROM Orders WHERE ID = @orderId), OrderTime = (SELECT CreatedTime FROM Orders WHERE ID = @orderId) WHERE ID = @TableID END END ";
            var strSql1 = new[] { new SqlParameter("@orderId", orderId) };//方法是客人成功下单时调用
            Common.Common.Sqlexec(SqlText, strSql1);

            // Sets the linked web order's ReadyTime to now; an order without a WebOrderID matches
            // nothing.
            string SqlText2 = "UPDATE WebOrders SET ReadyTime = GetDate() WHERE WebOrderID IN (SELECT WebOrderID FROM Orders WHERE ID = @orderId)";
            var strSql2 = new[] { new SqlParameter("@orderId", orderId) };//方法是客人成功下单时调用
            Common.Common.Sqlexec(SqlText2, strSql2);
        }

        /// <summary>
        /// 更新顾客最后订餐时间
        /// </summary>
        /// <param name="orderTime"></param>
        /// <param name="customerId"></param>
        internal static void UpdateCustomerOrderTime(DateTime orderTime, int customerId)
        {
            // Stores the caller's time as given, whether or not it is later than the LastOrderTime
            // already stored.
            string strSql = "Update Customer SET LastOrderTime = @OrderTime WHERE ID = @customerId";
            var sqlparameter = new[]
                {
            new SqlParameter("@OrderTime", orderTime),
            new SqlParameter("@customerId", customerId)
            };
            Common.Common.Sqlexec(strSql, sqlparameter);
        }

        internal static void UpdateCustomerPhoneLoad(int customerId, string phone)
        {
            // Does nothing unless GlobalConfig row 101 has IntFlag 1; a NULL flag reads as 0.
            var smsEnablePhoneLoad = Common.Common.SqlGetId("SELECT CASE WHEN IntFlag IS NULL THEN 0 ELSE IntFlag END AS IntFlag FROM GlobalConfig WHERE ID=101");
            if (smsEnablePhoneLoad.ToString() == "1")
            {
                // The prefix checks run one after another on strPhone, and each replaces the
                // matched leading digits with a single 0. 353871234567 drops its first three
                // characters and becomes 0871234567; 447912345678 becomes 07912345678. Anything
                // still lacking a leading 0 gets one.
                var strPhone = phone;
                if (strPhone.StartsWith("3538"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 3));
                }
                if (strPhone.StartsWith("+3538"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 4));
                }
                if (strPhone.StartsWith("003538"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 5));
                }
                if (strPhone.StartsWith("00447"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 4));
                }
                if (strPhone.StartsWith("447"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 2));
                }
                if (strPhone.StartsWith("+447"))
                {
                    strPhone = "0" + (strPhone.Remove(0, 3));
                }
                if (!strPhone.StartsWith("0"))
                {
                    strPhone = "0" + strPhone;
                }
                var parsePhone = 0L;
                // The numeric test uses the original phone, while the length and 08 tests use the
                // rewritten strPhone. Only a ten-character result starting with 08 qualifies, so
                // 0871234567 passes and 07912345678 does not.
                if (Int64.TryParse(phone, out parsePhone) && strPhone.Length == 10 && strPhone.StartsWith("08"))
                {
                    // PhoneNumberText is compared with the original phone passed through
                    // [dbo].[EPwdMothod] with a fixed key, not with the rewritten strPhone, and
                    // only rows of this customer are changed.
                    string strSql = @"Update CustomerPhone SET LoadStatus = 0 WHERE PhoneNumberText = [dbo].[EPwdMothod](@PhoneNumber, 'PHONE_KEY_PLACEHOLDER') AND CustomerID=@customerId";
                    var sqlparameter = new[]
                    {
                    new SqlParameter("@PhoneNumber",phone),
                    new SqlParameter("@customerId", customerId)
                    };
                    Common.Common.Sqlexec(strSql, sqlparameter);
                }
            }
        }

        /// <summary>
        /// 更新顾客的订餐次数
        /// </summary>
        /// <param name="customerId"></param>
        internal static void UpdateCustomerOrderQty(int customerId)
        {
            // A NULL OrderQty counts as 0, so a customer's first order sets it to 1.
            const string strSql = "Update Customer SET OrderQty = CASE WHEN OrderQty is NULL THEN 1 ELSE OrderQty + 1 END WHERE ID = @customerId";
            var sqlparameter = new[]
            {
                new SqlParameter("@customerId", customerId)
            };
            Common.Common.Sqlexec(strSql, sqlparameter);
        }
        /// <summary>
        /// 撤消次数
        /// </summary>
        /// <param name="customerId"></param>
        internal static void CancelCustomerOrderQty(int customerId, decimal orderCost)
        {
            // OrderQty never goes below 0. An Expenditure that is NULL or 0 becomes 0; otherwise
            // orderCost is subtracted with no floor. Quantity 3 and expenditure 100 with a cost of
            // 30 become 2 and 70.
            const string strSql = "Update Customer SET OrderQty = (CASE WHEN (OrderQty is NULL OR OrderQty=0) THEN 0 ELSE OrderQty - 1 END),Expenditure=(CASE WHEN (Expenditure IS NULL OR Expenditure=0) THEN 0 ELSE Expenditure-@cost END) WHERE ID = @customerId";
            var sqlparameter = new[]
            {
                new SqlParameter("@customerId", customerId),
                new SqlParameter("@cost", orderCost)
            };
            Common.Common.Sqlexec(strSql, sqlparameter);
        }
        /// <summary>
        /// 恢复次数
        /// </summary>
        /// <param name="customerId"></param>
        internal static void ResumeCustomerOrderQty(int customerId, decimal orderCost)
        {
            // Reverses CancelCustomerOrderQty: an OrderQty that is NULL or 0 becomes 1, otherwise
            // it goes up by one. orderCost is added to Expenditure, and a NULL Expenditure becomes
            // orderCost.
            const string strSql = "Update Customer SET OrderQty = (CASE WHEN (OrderQty is NULL OR OrderQty=0) THEN 1 ELSE OrderQty + 1 END),Expenditure=(CASE WHEN Expenditure IS NULL THEN @cost ELSE Expenditure+@cost END) WHERE ID = @customerId";
            var sqlparameter = new[]
            {
                new SqlParameter("@customerId", customerId),
                new SqlParameter("@cost", orderCost)
            };
            Common.Common.Sqlexec(strSql, sqlparameter);
        }
        /// <summary>
        /// 更新订单税
        /// </summary>
        /// <param name="orderId">订单ID</param>
        internal static void UpdateOrderVat(int orderId)
        {
            const string spName = "GetOrderVat_Procedure";
            var sqlParameters = new[]
            {
                new SqlParameter("@orderId",orderId)
            };
            // The procedure returns two tables: Tables[0] has the computed amount and revenue per
            // VatConfigID, and Tables[1] has OrderVat rows with ID and an OpID column. The first
            // loop marks each Tables[1] row with the operation to run; the second loop turns those
            // marks into SQL.
            using (var ds = Common.Common.SqlSelectBySp(spName, sqlParameters))
            {
                //更新OrderVat表中的税率信息
                for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    var vatAmount = Convert.ToDecimal(ds.Tables[0].Rows[i]["VatAmount"]);
                    var vatRevenue = Convert.ToDecimal(ds.Tables[0].Rows[i]["VatRevenue"]);
                    // Stored rows are matched by VatConfigID through DataTable.Select, with the
                    // value formatted as a quoted string; only the first match is used.
                    var rows = ds.Tables[1].Select(string.Format("VatConfigID = '{0}'", ds.Tables[0].Rows[i]["VatConfigID"]));
                    if (rows.Length > 0)
                    {
                        // OpID 1 means the stored row differs and will be updated. OpID 3 means it
                        // is unchanged and gets no statement. Tables[1] rows that are never
                        // matched keep the OpID the procedure gave them, and an OpID of 0 turns
                        // into a delete below.
                        if (Convert.ToDecimal(rows[0]["VatAmount"]) != vatAmount || Convert.ToDecimal(rows[0]["VatRevenue"]) != vatRevenue)
                        {
                            rows[0]["VatAmount"] = vatAmount;
                            rows[0]["VatRevenue"] = vatRevenue;
                            rows[0]["OpID"] = 1;
                        }
                        else
                        {
                            rows[0]["OpID"] = 3;
                        }
                    }
                    else
                    {
                        // A VatConfigID with no stored row gets a new Tables[1] row marked 2,
                        // which the batch later inserts.
                        DataRow dr = ds.Tables[1].NewRow();
                        dr["VatConfigID"] = Convert.ToInt32(ds.Tables[0].Rows[i]["VatConfigID"]);
                        dr["VatAmount"] = vatAmount;
                        dr["VatRevenue"] = vatRevenue;
                        dr["OpID"] = 2;
                        ds.Tables[1].Rows.Add(dr);
                    }
                }
                var sqlBatchs = new List<BatchSql>();
                for (var i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    // Rows whose VatConfigID equals the boxed Int32 0 are skipped and produce no
                    // statement.
                    if (!ds.Tables[1].Rows[i]["VatConfigID"].Equals(0))
                    {
                        switch (Convert.ToInt32(ds.Tables[1].Rows[i]["OpID"]))
                        {
                            case 0:
                                // The delete targets OrderVat.ID with the row's own ID, bound
                                // under the parameter name @OrderId.
                                sqlBatchs.Add(new BatchSql { SqlText = "DELETE FROM OrderVat WHERE ID = @OrderId;", Sp = new[] { new SqlParameter("@OrderId", ds.Tables[1].Rows[i]["ID"]) } });
                                break;
                            case 1:
                                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE OrderVat SET VatAmount = @VatAmount, VatRevenue = @VatRevenue WHERE ID = @OrderVatID;", Sp = new[] { new SqlParameter("@VatAmount", ds.Tables[1].Rows[i]["VatAmount"]), new SqlParameter("@VatRevenue", ds.Tables[1].Rows[i]["VatRevenue"]), new SqlParameter("@OrderVatID", ds.Tables[1].Rows[i]["ID"]) } });
                                break;
                            case 2:
                                // The insert is guarded, so an identical OrderVat row (same order,
                                // config, amount and revenue) is not written twice.
                                sqlBatchs.Add(new BatchSql { SqlText = @" if (select count(id) from OrderVat where  OrderID=@OrderID and VatConfigId=@VatConfigID and VatAmount = @VatAmount and VatRevenue=@VatRevenue)=0 begin INSERT INTO OrderVat(orderId, VatConfigID, VatAmount, VatRevenue) VALUES(@OrderID,@VatConfigID,@VatAmount,@VatRevenue); end; ", Sp = new[] { new SqlParameter("@OrderID", orderId), new SqlParameter("@VatConfigID", ds.Tables[1].Rows[i]["VatConfigID"]), new SqlParameter("@VatAmount", ds.Tables[1].Rows[i]["VatAmount"]), new SqlParameter("@VatRevenue", ds.Tables[1].Rows[i]["VatRevenue"]) } });
                                break;
                        }
                    }
                }
                if (sqlBatchs.Count>0)
                {
                    Common.Common.SqlBatchExec(sqlBatchs);
                }
            }
        }
        /// <summary>
        /// 获得订单税
        /// </summary>
        internal static DataTable GetOrderVat(int typeId,int orderId)
        {
            // Type 1 reads VAT for a temporary order through a procedure, and type 2 reads the
            // stored OrderVat rows with the config name. Any other typeId returns an empty table
            // with no columns.
            var result = new DataTable();
            switch (typeId)
            {
                //临时订单
                case 1:
                    const string spName = "GetTempOrderVat_Procedure";
                    var sqlParameters = new[]
                    {
                        new SqlParameter("@orderId",orderId)
                    };
                    result = Common.Common.SqlSelectBySpdt(spName, sqlParameters);
                    break;
                //真实订单
                case 2:
                    var sqlText = string.Format("SELECT OrderVat.ID, OrderVat.VatConfigID, OrderVat.VatRevenue, OrderVat.VatAmount, VatConfig.Name FROM OrderVat INNER JOIN VatConfig ON OrderVat.VatConfigID = VatConfig.ID  WHERE OrderVat.OrderId = {0}", orderId);
                    result = Common.Common.SqlQueryDt(sqlText);
                    break;
            }
            return result;
        }

        /// <summary>
        /// 设置货站的要求时间
        /// </summary>
        /// <param name="dt">设置的时间</param>
        /// <param name="orderId">临时订单ID</param>
        internal static void SetOrderReadyTime(DateTime dt, int orderId)
        {
            const string strSql = "UPDATE TempOrders SET ReadyTime = @Time WHERE ID = @ID";
            var param = new[]
            {
                new SqlParameter("@Time", dt),
                new SqlParameter("@ID", orderId)
            };

            Common.Common.Sqlexec(strSql, param);
        }

        /// <summary>
        /// 通知厨房开始做菜
        /// </summary>
        /// <param name="dt">设置的时间</param>
        /// <param name="orderId">临时订单ID</param>
        internal static void SetShopReadyTime(DateTime dt, int orderId)
        {
            // Writes ShopReadyTime, the column that AutoSetShopReadyTime derives on its own, and
            // leaves ReadyTime as it is.
            const string strSql = "UPDATE TempOrders SET ShopReadyTime = @Time WHERE ID = @ID";
            var param = new[]
            {
                new SqlParameter("@Time", dt),
                new SqlParameter("@ID", orderId)
            };

            Common.Common.Sqlexec(strSql, param);
        }

        internal static void AutoSetShopReadyTime(int orderId)
        {
            //餐厅收益问题：到店自提不被优先打印厨房单的订单，远期的单无法自动打印
            //DATEDIFF(MINUTE,CreatedTime,ReadyTime)>5 是为了确认该订单不是即时订单
            const string strSql = @"UPDATE TempOrders SET ShopReadyTime = 
case when DATEDIFF(MINUTE,CreatedTime,ReadyTime)>5 then ReadyTime 
else DATEADD(MINUTE, (select case when AutoDelayTime is null or AutoDelayTime=0 then 0 else AutoDelayTime end from OrderType where ID=OrderTypeID), CreatedTime) end
WHERE ID = @ID";
            var param = new[]
            {
                new SqlParameter("@ID", orderId)
            };

            Common.Common.Sqlexec(strSql, param);
        }

        /// <summary>
        /// 设置订单类型
        /// </summary>
        /// <param name="orderId">临时订单ID</param>
        /// <param name="orderType">订单类型</param>
        internal static void SetOrderType(int orderId, int orderType)
        {
            Common.Common.Sqlexec(string.Format("UPDATE TempOrders SET OrdertypeID = {1} WHERE ID = {0}", orderId, orderType));
        }

        /// <summary>
        /// 获得订单营业额
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="typeId">订单类型</param>
        internal static decimal[] GetOrderPrice(Int32 orderId, Int32 typeId)
        {
            // The seven slots are: 0 price times quantity, 1 CountPrice times quantity, 2 VAT
            // times quantity, 3 quantity, 4 Items, 5 Calorie and 6 DepositPrice. At the end, money
            // slots are rounded to 2 places and counts to whole numbers.
            var result = new decimal[7];
            var sqlText = "";
            switch (typeId)
            {
                //临时订单
                case 1:
                    // For Advanced 4 and 8, the deposit is the sum of the bundle rows' deposits,
                    // with NULLs counting as 0; other rows use their own DepositPrice. Type 2
                    // reads the same columns from the real tables, and any other typeId leaves
                    // sqlText empty.
                    sqlText = string.Format(@"SELECT TempOrderDetail.ID, TempOrderDetail.Items, TempOrderDetail.Price, TempOrderDetail.PrimePrice, TempOrderDetail.Vat, TempOrderDetail.CountPrice, TempOrderDetail.Dishquantity, TempOrderDetail.SuiteID, TempOrderDetail.Advanced, TempOrderDetail.Calorie, (case when TempOrderDetail.Advanced in (4,8) then (select sum(case when DepositPrice is null then 0 else DepositPrice end) from TempOrderDetailBundle where OrderDetailID=TempOrderDetail.ID) else TempOrderDetail.DepositPrice end) as DepositPrice FROM TempOrderDetail LEFT JOIN Dish ON TempOrderDetail.DishID = Dish.ID WHERE (TempOrderDetail.OrderId = {0}) AND (TempOrderDetail.IsDeleted = 0)", orderId);
                    break;
                //真实订单
                case 2:
                    sqlText = string.Format(@"SELECT OrderDetail.ID, OrderDetail.Items, OrderDetail.Price, OrderDetail.PrimePrice, OrderDetail.Vat, OrderDetail.CountPrice, OrderDetail.Dishquantity, OrderDetail.SuiteID, OrderDetail.Advanced, OrderDetail.Calorie, (case when OrderDetail.Advanced in (4,8) then (select sum(case when DepositPrice is null then 0 else DepositPrice end) from OrderDetailBundle where OrderDetailID=OrderDetail.ID) else OrderDetail.DepositPrice end) as DepositPrice FROM OrderDetail LEFT JOIN Dish ON OrderDetail.DishID = Dish.ID WHERE (OrderDetail.OrderId = {0}) AND (OrderDetail.IsDeleted = 0)", orderId);
                    break;
            }

            // A null table skips the loop and returns seven zeros.
            using (var dtOrder = Common.Common.SqlQueryDt(sqlText))
            {
                if (dtOrder != null)
                {
                    for (var i = 0; i < dtOrder.Rows.Count; i++)
                    {
                        // Rows with SuiteID 0 are top-level lines and add to every slot. Equals
                        // compares boxed values, so only an Int32 zero matches here.
                        if (dtOrder.Rows[i]["SuiteID"].Equals(0))
                        {
                            result[0] += Common.Common.ToDecimal(dtOrder.Rows[i]["Price"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                            result[1] += Common.Common.ToDecimal(dtOrder.Rows[i]["CountPrice"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                            result[2] += Common.Common.ToDecimal(dtOrder.Rows[i]["Vat"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                            result[3] += Common.Common.ToDecimal(dtOrder.Rows[i]["Dishquantity"]);
                            if (!dtOrder.Rows[i]["Advanced"].Equals(3) && !dtOrder.Rows[i]["Advanced"].Equals(6))//如果是Extra菜式、Add菜式(相当于Extra中的很小一部分)，不须要计算Item
                                result[4] += Common.Common.ToDecimal(dtOrder.Rows[i]["Items"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                            // A NULL Calorie adds nothing; other rows add Calorie times quantity.
                            if (dtOrder.Rows[i]["Calorie"] == DBNull.Value)
                                result[5] = result[5];
                            else
                                result[5] += Common.Common.ToDecimal(dtOrder.Rows[i]["Calorie"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                            result[6] += Common.Common.ToDecimal(dtOrder.Rows[i]["DepositPrice"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]);
                        }
                        else if (!dtOrder.Rows[i]["SuiteID"].Equals(DBNull.Value))
                        {
                            var dishSet = dtOrder.Select(string.Format("ID = {0}", dtOrder.Rows[i]["SuiteID"]));
                            if (dishSet.Length>0)
                            {
                                var dishSetNum = Common.Common.ToInt32(dishSet[0]["Dishquantity"]);
                                result[3] += Common.Common.ToDecimal(dtOrder.Rows[i]["Dishquantity"]) * dishSetNum;
                                result[4] += Common.Common.ToDecimal(dtOrder.Rows[i]["Items"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]) * dishSetNum;
                                result[6] += Common.Common.ToDecimal(dtOrder.Rows[i]["DepositPrice"]) * Common.Common.ToInt32(dtOrder.Rows[i]["Dishquantity"]) * dishSetNum;
                            }
                        }
                    }
                    result[0] = decimal.Round(result[0], 2);
                    result[1] = decimal.Round(result[1], 2);
                    result[2] = decimal.Round(result[2], 2);
                    result[3] = decimal.Round(result[3], 0);
                    result[4] = decimal.Round(result[4], 0);
                    result[5] = decimal.Round(result[5], 0);
                    result[6] = decimal.Round(result[6], 2);
                }
            }
            return result;
        }

        public static decimal GetOrderDetailPrice(Int32 orderDetailId, Int32 suiteId)
        {
            // Reads the price of the parent set line when suiteId is positive, otherwise the price
            // of the line itself; both come from TempOrderDetail.
            const string sqlText = "select Price from TempOrderDetail where ID = (case when @suiteId > 0 then @suiteId else @orderDetailId end)";

            var param = new[]
            {
                new SqlParameter("@orderDetailId",orderDetailId),
                new SqlParameter("@suiteId",suiteId)
            };
            return Common.Common.ToDecimal(Common.Common.SqlGetId(sqlText, param));
        }

        /// <summary>
        /// 结束订单(订单状态,1->快结账)
        /// </summary>
        /// <param name="orderId">ID</param>
        /// <param name="stateId">订单状态</param>
        internal static void FinishOrder(Int32 orderId, Int32 stateId)
        {
            // Totals are recomputed from the temporary detail rows. Cost is written as price plus
            // VAT, so 10.00 and 2.30 store 12.30; the terminal is cleared to 0 and stateId is
            // stored.
            var result = GetOrderPrice(orderId, 1);

            string SqlText = "UPDATE TempOrders SET Cost = @Cost, Vat = @Vat, StateID = @stateId, EposID = 0, DepositPrice = @DepositPrice  WHERE (ID = @orderId)"; //CountPrice is the order discount; Cost already has the dish discounts off
            SqlParameter[] strSql = { 
                new SqlParameter("@Cost", result[0] + result[2]),
                new SqlParameter("@Vat", result[2]),
                new SqlParameter("@stateId", stateId),
                new SqlParameter("@orderId", orderId),
                new SqlParameter("@DepositPrice",result[6])
            };
            Common.Common.Sqlexec(SqlText, strSql);

            //更新真实订单为未支付状态：处理已结账订单追加Extra或修改数量后需要重新付款情况
            if (OrdersBean.RealOrderId == 0)
                return;
            // When OrdersBean.RealOrderId is set, the same OrderFromTempToReal procedure runs with
            // only the temporary ID, the real ID and the output parameter, and its output is not
            // read.
            SqlParameter[] orderStrSql =
            {
                new SqlParameter("@TempOrderID", orderId),
                new SqlParameter("@RealOrderID", OrdersBean.RealOrderId),
                new SqlParameter("@orderId", System.Data.SqlDbType.Int)
            };
            orderStrSql[2].Direction = System.Data.ParameterDirection.Output;
            Common.Common.SqlNoSelectBySp("OrderFromTempToReal", orderStrSql, false);
        }
        #endregion
        internal static int GetOrdersNums(int type,string whereCondition)
        {
            string sqlText = "";
            switch(type)
            {
                case 1:
                    // whereCondition is appended as raw text, so it must start with WHERE and use
                    // the joined table names. Type 1 counts TempOrders, type 2 counts Orders, and
                    // any other type sends an empty query.
                    sqlText = "SELECT Count(TempOrders.ID) AS Count FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT OUTER JOIN Shift ON TempOrders.ShiftID = Shift.ID " + whereCondition;
                    break;
                case 2:
                    sqlText = "SELECT Count(Orders.ID) AS Count FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT OUTER JOIN Shift ON Orders.ShiftID = Shift.ID " + whereCondition;
                    break;
            }
            return Convert.ToInt32(Common.Common.SqlGetId(sqlText));
        }

        internal static int GetWebOrdersNums()
        {
            //IsAutoPrint is null 为统一处理临时表数据
            string sqlText = "SELECT Count(TempOrders.ID) AS Count FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT OUTER JOIN Shift ON TempOrders.ShiftID = Shift.ID " +
                             " WHERE (IsCanceled = 'False')    AND (IsWebOrder = 'True') AND (((RealOrderID <> 0) AND ((SELECT SUM(Amount) FROM TempPayTransaction WHERE (OrderID = TempOrders.ID)) >= TempOrders.Cost)) OR (RealOrderID = 0)) AND (IsLock IS NULL OR IsLock=0) and (OrderType.IsAutoPrint = 0 or OrderType.IsAutoPrint is null or DATEADD(SECOND, -15, GETDATE()) > TempOrders.CreatedTime) ";
            // Counts web orders that are not canceled and not locked, and that either have no real
            // order yet or have temporary payments reaching Cost. The order type must not be
            // auto-printed, or the order must be over 15 seconds old; an auto-print order becomes
            // countable 15 seconds after creation. Unlike GetWebOrders, IsProcessing is not
            // filtered.
            return Convert.ToInt32(Common.Common.SqlGetId(sqlText));
        }

        internal static int GetRefundNums()
        {
            // Counts refunds that are neither confirmed nor rejected, whereas CheckReFund counts
            // every row.
            string sqlText = "SELECT Count(ID) as Count from [RefundInfo] where IsConfirm=0 and IsReject=0 ";
            return Convert.ToInt32(Common.Common.SqlGetId(sqlText));
        }

        internal static DataTable GetOrders(int type,string whereCondition, string orderCondition, int pageIndex, int pageSize)
        {
            string sqlText;
            if (type==1)
            {
                // Temporary orders also drop locked rows; the appended AND clause needs
                // whereCondition to already carry a WHERE.
                whereCondition = whereCondition +
                                 " AND (IsLock IS NULL OR IsLock=0)";
                // Later pages take TOP pageSize rows outside the first (pageIndex - 1) * pageSize
                // rows of the same filter and order; page 3 of size 20 skips 40 rows and returns
                // the next 20. orderCondition is used in both places, so it must give a stable
                // order. Cost adds DeliveryCharge and the fees, each NULL fee counting as 0, and a
                // NULL total becomes 0.
                if (pageIndex != 1)
                    sqlText = string.Format(@"SELECT TOP {0} TempOrders.ID,TempOrders.WebOrderID, TempOrders.CountPrice, TempOrders.IsCanceled, OrderType.ID AS OrdertypeID, TempOrders.CustomerID, Customer.Name, TempOrders.ReferenceID, CAST(TempOrders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, '' AS TypeString, CustomerAddress.Address, Pos.PosName, CASE WHEN (TempOrders.Cost + TempOrders.DeliveryCharge + (CASE WHEN TempOrders.ServiceFee IS NULL THEN 0 ELSE TempOrders.ServiceFee END) + (CASE WHEN TempOrders.PaymentFee IS NULL THEN 0 ELSE TempOrders.PaymentFee END) + (CASE WHEN TempOrders.DepositPrice IS NULL THEN 0 ELSE TempOrders.DepositPrice END)) IS NULL THEN 0 ELSE (TempOrders.Cost + TempOrders.DeliveryCharge + (CASE WHEN TempOrders.ServiceFee IS NULL THEN 0 ELSE TempOrders.ServiceFee END) + (CASE WHEN TempOrders.PaymentFee IS NULL THEN 0 ELSE TempOrders.PaymentFee END) + (CASE WHEN TempOrders.DepositPrice IS NULL THEN 0 ELSE TempOrders.DepositPrice END)) END AS Cost, TempOrders.CreatedTime, TempOrders.DeliveryCharge,TempOrders.ServiceFee,TempOrders.PaymentFee,TempOrders.DepositPrice, OrderType.TypeName, TempOrders.ServiceAmount, TempOrders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE OrderId = TempOrders.RealOrderID) AS ExistCash, (SELECT SUM(Amount) FROM TempPayTransaction WHERE PayType=4 AND OrderID = TempOrders.ID) AS WebCash, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue, TempOrders.CouponEasydishPay, TempOrders.IsJusteat, TempOrders.JusteatNumber FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} AND TempOrders.ID NOT IN (SELECT TOP {2} TempOrders.ID FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID  {1} {3}) {3}", pageSize, whereCondition, (pageIndex - 1) * pageSize, orderCondition);
                else
                {
                    sqlText = string.Format(@"SELECT TOP {0} TempOrders.ID,TempOrders.WebOrderID, TempOrders.CountPrice, TempOrders.IsCanceled, TempOrders.CustomerID, (case when TempOrders.CustomerName is null or len(TempOrders.CustomerName)=0 then Customer.Name else TempOrders.CustomerName end) as Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, '' AS TypeString, TempOrders.ReferenceID, CAST(TempOrders.InDayNumber AS Nvarchar(5)) AS InDayNumber, CustomerAddress.Address, Pos.PosName,  CASE WHEN (TempOrders.Cost + TempOrders.DeliveryCharge + (CASE WHEN TempOrders.ServiceFee IS NULL THEN 0 ELSE TempOrders.ServiceFee END) + (CASE WHEN TempOrders.PaymentFee IS NULL THEN 0 ELSE TempOrders.PaymentFee END) + (CASE WHEN TempOrders.DepositPrice IS NULL THEN 0 ELSE TempOrders.DepositPrice END)) IS NULL THEN 0 ELSE (TempOrders.Cost + TempOrders.DeliveryCharge + (CASE WHEN TempOrders.ServiceFee IS NULL THEN 0 ELSE TempOrders.ServiceFee END) + (CASE WHEN TempOrders.PaymentFee IS NULL THEN 0 ELSE TempOrders.PaymentFee END) + (CASE WHEN TempOrders.DepositPrice IS NULL THEN 0 ELSE TempOrders.DepositPrice END)) END AS Cost, TempOrders.CreatedTime, TempOrders.DeliveryCharge, TempOrders.ServiceFee, TempOrders.PaymentFee, TempOrders.DepositPrice,OrderType.TypeName, OrderType.ID AS OrdertypeID, TempOrders.ServiceAmount, TempOrders.ReadyTime,(SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = TempOrders.RealOrderID) AS ExistCash, (SELECT SUM(Amount) FROM TempPayTransaction WHERE PayType=4 AND OrderID = TempOrders.ID) AS WebCash, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue, TempOrders.CouponEasydishPay, TempOrders.IsJusteat, TempOrders.JusteatNumber FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} {2}", pageSize, whereCondition, orderCondition);
                }
            }
            else
            {
                // Real orders are paged the same way. Their Cost sums the same parts without the
                // outer NULL check, and ExistCash and WebCash come from OrderTransaction, net of
                // change.
                if (pageIndex != 1)
                    sqlText = string.Format(@"SELECT TOP {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice,OrderType.ID AS OrdertypeID, Orders.IsCanceled, Orders.CustomerID,Customer.Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, (Orders.Cost + Orders.DeliveryCharge + (CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) + (CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END)) AS Cost, Orders.CreatedTime, Orders.DeliveryCharge,Orders.ServiceFee, Orders.PaymentFee, Orders.DepositPrice, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE PaidType=4 AND orderId = Orders.ID) AS WebCash, Shift.BusinessID, Orders.CouponID, Orders.CouponEntityID, Orders.CouponDiscount, Orders.CouponDiscountRate, Orders.CouponDiscountValue, Orders.CouponEasydishPay, Orders.IsJusteat, Orders.JusteatNumber FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} AND Orders.ID NOT IN ( SELECT TOP {2} Orders.ID FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID {1} {3}) {3}", pageSize, whereCondition, (pageIndex - 1) * pageSize, orderCondition);
                else
                    sqlText = string.Format(@"SELECT TOP {0} Orders.ID,Orders.WebOrderID, Orders.CountPrice, OrderType.ID AS OrdertypeID, Orders.IsCanceled,  Orders.CustomerID,(case when Orders.CustomerName is null or len(Orders.CustomerName)=0 then Customer.Name else Orders.CustomerName end) as Name, Orders.ReferenceID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, Orders.TypeString, CustomerAddress.Address, Pos.PosName, Orders.DeliveryCharge,Orders.ServiceFee,Orders.PaymentFee, Orders.DepositPrice, (Orders.Cost + Orders.DeliveryCharge + (CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) + (CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END)) AS Cost, Orders.CreatedTime, OrderType.TypeName, Orders.ServiceAmount, Orders.ReadyTime, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = Orders.ID) AS ExistCash, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE PaidType=4 AND orderId = Orders.ID) AS WebCash, Shift.BusinessID, Orders.CouponID, Orders.CouponEntityID, Orders.CouponDiscount, Orders.CouponDiscountRate, Orders.CouponDiscountValue, Orders.CouponEasydishPay, Orders.IsJusteat, Orders.JusteatNumber FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON Orders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} {2}", pageSize, whereCondition, orderCondition);
            }
            return Common.Common.SqlQueryDt(sqlText);
        }

        internal static DataTable GetWebOrders(int pageIndex, int pageSize)
        {
            // Listed web orders must be not canceled, not being processed and not locked, and must
            // either have no real order or be covered by their temporary payments. Results come
            // oldest first, by CreatedTime.
            string whereCondition = " WHERE (IsCanceled = 'False') AND (IsWebOrder = 'True') AND (IsProcessing = 'False' or IsProcessing is null) AND (((RealOrderID <> 0) AND ((SELECT SUM(Amount) FROM TempPayTransaction WHERE (OrderID = TempOrders.ID)) >= TempOrders.Cost)) OR (RealOrderID = 0)) AND (IsLock IS NULL OR IsLock=0) ";
            string sqlText;
            // TableName is empty when there is no table, the TableStatus name when that row
            // exists, and otherwise 'No ' followed by the ID. Cost here is only Cost plus
            // DeliveryCharge; the fees come back in their own columns.
            if (pageIndex != 1)
                sqlText = string.Format(@"SELECT TOP {0} TempOrders.IsSendKitchen,TempOrders.OldOrderID,TempOrders.ID,TempOrders.WebOrderID, case when TableID is null or TableID=0 then '' when exists (select ID from TableStatus where id = TempOrders.TableID) then (select TableName from TableStatus where id = TempOrders.TableID) else 'No ' + CONVERT(varchar(5),TableID,5) end as TableName,TempOrders.CountPrice, TempOrders.IsCanceled, OrderType.ID AS OrdertypeID, TempOrders.CustomerID, Customer.Name, TempOrders.ReferenceID, CAST(TempOrders.InDayNumber AS Nvarchar(5)) AS InDayNumber,(Select top 1 TraceNum from Trace where WebOrderId=TempOrders.WebOrderID order by TraceNum desc) as TraceNum, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, '' AS TypeString, CustomerAddress.Address, Pos.PosName, CASE WHEN (TempOrders.Cost + TempOrders.DeliveryCharge) IS NULL THEN 0 ELSE (TempOrders.Cost + TempOrders.DeliveryCharge) END AS Cost, TempOrders.PaymentFee, TempOrders.DepositPrice,ServiceFee,TempOrders.IsWebOrder,TempOrders.CreatedTime, TempOrders.DeliveryCharge, OrderType.TypeName, TempOrders.ServiceAmount, TempOrders.ReadyTime,TempOrders.BillComment, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE OrderId = TempOrders.RealOrderID) AS ExistCash, (SELECT SUM(Amount) FROM TempPayTransaction WHERE PayType=4 AND OrderID = TempOrders.ID) AS WebCash,'' as PaidStatu, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue, TempOrders.CouponEasydishPay, TempOrders.IsJusteat, TempOrders.JusteatNumber FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} AND TempOrders.ID NOT IN (SELECT TOP {2} TempOrders.ID FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID  {1} {3}) {3}", pageSize, whereCondition, (pageIndex - 1) * pageSize, " order by TempOrders.CreatedTime ");
            else
            {
                sqlText = string.Format(@"SELECT TOP {0} TempOrders.IsSendKitchen,TempOrders.OldOrderID,TempOrders.ID,TempOrders.WebOrderID, case when TableID is null or TableID=0 then '' when exists (select ID from TableStatus where id = TempOrders.TableID) then (select TableName from TableStatus where id = TempOrders.TableID) else 'No ' + CONVERT(varchar(5),TableID,5) end as TableName, TempOrders.CountPrice, TempOrders.IsCanceled, TempOrders.CustomerID, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, '' AS TypeString, TempOrders.ReferenceID, CAST(TempOrders.InDayNumber AS Nvarchar(5)) AS InDayNumber,(Select top 1 TraceNum from Trace where WebOrderId=TempOrders.WebOrderID order by TraceNum desc) as TraceNum, CustomerAddress.Address, Pos.PosName,  CASE WHEN (TempOrders.Cost + TempOrders.DeliveryCharge) IS NULL THEN 0 ELSE (TempOrders.Cost + TempOrders.DeliveryCharge) END AS Cost,TempOrders.PaymentFee, TempOrders.DepositPrice,ServiceFee,TempOrders.IsWebOrder, TempOrders.CreatedTime, TempOrders.DeliveryCharge, OrderType.TypeName, OrderType.ID AS OrdertypeID, TempOrders.ServiceAmount, TempOrders.ReadyTime,TempOrders.BillComment,(SELECT SUM(Amount - Change) FROM OrderTransaction WHERE orderId = TempOrders.RealOrderID) AS ExistCash, (SELECT SUM(Amount) FROM TempPayTransaction WHERE PayType=4 AND OrderID = TempOrders.ID) AS WebCash,'' as PaidStatu, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue, TempOrders.CouponEasydishPay, TempOrders.IsJusteat, TempOrders.JusteatNumber FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID INNER JOIN OrderType ON TempOrders.OrdertypeID = OrderType.ID LEFT JOIN Shift ON TempOrders.ShiftID = Shift.ID LEFT JOIN Pos ON Shift.PosID = Pos.ID {1} {2}", pageSize, whereCondition, " order by TempOrders.CreatedTime ");
            }
            try
            {
                return Common.Common.SqlQueryDt(sqlText);
            }
            catch (Exception ex)
            {
                Common.Common.SaveLogicText((int)LogType.Error, "sql text:" + sqlText + "\n" + ex.ToString(), true);
                // A query failure is logged with the SQL text and null is returned, so callers
                // must check for null, not only for an empty table.
                return null;
            }

        }

        internal static DataTable GetRefund(string trackingNo, int pageIndex, int pageSize)
        {
            // An empty trackingNo drops the tracking filter. TOP takes parameters here, so page 2
            // of size 10 skips the 10 lowest IDs and returns the next 10 by ID.
            var condition = trackingNo != "" ? " and TrackingNo=@TrackingNo" : "";
            var sqlText = "SELECT TOP (@pageSize) ID,CreateTime,WebCustomerID,RefundCost,RefundInformation,WebOrderId,ShopID,RefundInformationboss,isdown,TrackingNo,IsConfirm,IsReject from [RefundInfo] where 1=1" + condition
                + " and ID NOT IN (SELECT TOP (@skip) ID from [RefundInfo] where 1=1" + condition + " ORDER BY ID) ORDER BY ID";
            var strSql = new[]
            {
                new SqlParameter("@pageSize", pageSize),
                new SqlParameter("@skip", (pageIndex - 1) * pageSize),
                new SqlParameter("@TrackingNo", trackingNo)
            };
            // The same @TrackingNo parameter serves both the outer filter and the skip subquery,
            // so both apply the same condition.
            return Common.Common.SqlQueryDt(sqlText,strSql );
        }
        internal static DataTable GetRefundId(int refundId)
        {
            var sqlText = "SELECT * from [RefundInfo] where ID =@ID";
            var strSql = new[]
            {
                new SqlParameter("@ID", refundId),
            };
            return Common.Common.SqlQueryDt(sqlText, strSql);
        }

        /// <summary>
        /// Returns true when some TempOrders row is a web order without IsJusteat, has no real
        /// order, and is neither locked nor processing. Its type must also be not auto-printed, or,
        /// when some POS has IsWaiterPrinter 1, the order must be over 15 seconds old.
        /// </summary>
        internal static bool CheckWebOrder()
        {
            //IsAutoPrint is null 为统一处理临时表数据
            return Convert.ToInt32(Common.Common.SqlGetId(@"SELECT COUNT(a.ID) FROM TempOrders as a left join OrderType as b on a.OrderTypeID=b.ID WHERE (b.IsAutoPrint = 0 or b.IsAutoPrint is null or ((select Count(ID) from POS where IsWaiterPrinter = 1)>=1 and DATEADD(SECOND, -15, GETDATE()) > a.CreatedTime)) and  IsWebOrder = 1 and (IsJusteat is null or IsJusteat=0) and (RealOrderID IS NULL OR RealOrderID=0) AND (IsLock IS NULL OR IsLock=0) AND (IsProcessing IS NULL OR IsProcessing=0) ")) > 0;
        }

        /// <summary>
        /// Returns IDs of unlinked, unlocked orders that are either web orders of an auto-print
        /// type or IsJusteat orders while GlobalConfig row 127 has IntFlag 0 or NULL. If row 127 is
        /// missing, the second case is false.
        /// </summary>
        internal static DataTable GetWebOrderID()
        {
            return Common.Common.SqlQueryDt(
                @"select a.ID from TempOrders as a left join OrderType as b on a.OrderTypeID=b.ID 
				WHERE ((b.IsAutoPrint = 1 and IsWebOrder = 1) or (a.IsJusteat=1 and (select CASE WHEN IntFlag IS NULL THEN 0 ELSE IntFlag END from GlobalConfig where ID=127)=0)) AND (RealOrderID IS NULL OR RealOrderID=0) AND (IsLock IS NULL OR IsLock=0)");
        }

        internal static bool CheckReFund()
        {
            // Any row in RefundInfo counts, whatever its confirmed or rejected state.
            return Convert.ToInt32(Common.Common.SqlGetId(@"SELECT COUNT(ID) FROM [RefundInfo] ")) > 0;
        }

        internal static DataTable GetExistOrder(int eposId)
        {
            // Lists this terminal's open temporary orders: state 0, not canceled, and with no
            // TableNumber.
            return Common.Common.SqlQueryDt(string.Format("SELECT ID, OrdertypeID FROM TempOrders WHERE (EposID ={0}) AND (StateID =0) AND (IsCanceled = 0) AND TableNumber IS NULL", eposId));
        }

        internal static bool CheckWebOrder(string traceNum, int webOrderId)
        {
            var strSql = new[]
            {
                new SqlParameter("@TraceNum", traceNum ?? ""),
                new SqlParameter("@WebOrderId", webOrderId)
            };
            // A match on either the trace number or the web order ID counts. A null traceNum is
            // sent as an empty string.
            return Convert.ToInt32(Common.Common.SqlGetId("SELECT Count(*) FROM Trace WHERE TraceNum=@TraceNum OR WebOrderId=@WebOrderId", strSql, false)) != 0;
        }

        internal static DataTable CheckOrderPay(int orderId)
        {
            // Returns one row. OrderCost is Cost alone when TypeString is NULL and the type is not
            // 5, otherwise Cost plus DeliveryCharge. PayCost is the payments net of change and
            // PointCost the redeemed points; sums over no rows come back NULL.
            return
                Common.Common.SqlQueryDt(
                    string.Format(
                        "SELECT (SELECT CASE WHEN TypeString IS NULL and OrderTypeID<>5 THEN Cost ELSE Cost+DeliveryCharge END AS Cost FROM Orders WHERE (ID = {0})) AS OrderCost, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (orderId = {0})) AS PayCost,(SELECT SUM(Redeem) FROM PointOrder WHERE OrderId={0}) AS PointCost",
                        orderId));
        }
        internal static DataTable GetMessage(int typeId)
        {
            return Common.Common.SqlQueryDt(string.Format("SELECT Message FROM Message WHERE typeId = {0}", typeId));
        }
        internal static DataTable GetOrderMessage(int orderId)
        {
            // Uses inner joins, so an order without a customer or phone row returns no rows.
            return Common.Common.SqlQueryDt(string.Format("SELECT Customer.Name, Customer.Email, TempOrders.WebOrderID, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, TempOrders.CreatedTime FROM TempOrders INNER JOIN Customer ON TempOrders.CustomerID = Customer.ID INNER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID WHERE TempOrders.ID = {0}", orderId));
        }
        internal static void UpdateMessage(string message, int typeId)
        {
            // typeId is formatted into the text while the message goes as a parameter. The insert
            // runs only if this message and type are not stored yet, so repeated saves leave one
            // row.
            string sqlText = string.Format(@"IF NOT EXISTS (SELECT ID FROM Message WHERE Message = @Message AND typeId = {0}) INSERT INTO Message 
            (Message, typeId) Values (@Message,{0})", typeId);
            var strSql = new[] { 
                new SqlParameter("@Message", message)
            };
            Common.Common.Sqlexec(sqlText, strSql);
        }

        /// <summary>
        /// Returns the temporary payments of a TempOrders ID, with ReferenceID renamed to
        /// ReferenceNum.
        /// </summary>
        internal static DataTable GetOrderPay(int orderId)
        {
            //从数据库中查找该订单已支付的金额
            string strSql = "SELECT PayType, Amount, ReferenceID AS ReferenceNum FROM TempPayTransaction WHERE orderId = " + orderId;
            return Common.Common.SqlQueryDt(strSql);
        }
        internal static void OrderPayDc(int orderId, string typeString)
        {
            // A null typeString is stored as an empty string, never NULL, so IsPaidDc reports the
            // order as paid after any call here.
            var strSql = new[] { new SqlParameter("@TypeString", typeString ?? "") };
            Common.Common.Sqlexec(string.Format("Update Orders SET TypeString = @TypeString WHERE ID = {0}", orderId), strSql);
        }
        /// <summary>
        /// 查询该订单是否已经付款了
        /// </summary>
        /// <returns>false=未付款，true=已付款</returns>
        internal static Boolean IsPaidDc(int orderId)
        {
            // Only a NULL TypeString counts as unpaid; any stored value, even an empty string,
            // gives 1 and so true.
            string sqlText = string.Format(@"select case when TypeString is null then 0 else 1 end as TypeString from Orders where id={0}", orderId);
            return Common.Common.SqlGetId(sqlText).ToString().Equals("1");
        }

        internal static string GetTraceNumByWebId(int webOrderId)
        {
            string strSql = string.Format("Select TraceNum from  Trace where WebOrderID ={0}", webOrderId);
            return Common.Common.SqlGetId(strSql).ToString();
        }
        /// <summary>
        /// 根据订单ID和网络订单ID得到TraceNum
        /// </summary>
        /// <param name="id">订单ID</param>
        /// <param name="webOrderId">网络订单ID</param>
        internal static string GetTraceNumById(int id, int webOrderId)
        {
            string strSql = string.Format("Select TraceNum from Trace where OrderId = {0} and WebOrderId = {1}", id, webOrderId);
            return Common.Common.SqlGetId(strSql).ToString();
        }

        internal static decimal GetWebOrderOnlinePayment(int orderId)
        {
            // Sums the PayType 4 temporary payments of the order before converting the result to
            // decimal.
            string strSql = string.Format("SELECT SUM(Amount) FROM TempPayTransaction WHERE PayType=4 AND OrderID = {0}", orderId);
            return Convert.ToDecimal(Common.Common.SqlGetId(strSql));
        }

        internal static int GetWebOrderTableID(int orderId)
        {
            // The inner join returns a table ID only when a matching TableStatus row exists.
            string strSql = "select TableID from temporders inner join TableStatus on TempOrders.TableID=TableStatus.ID where temporders.id=" + orderId;
            return Convert.ToInt32(Common.Common.SqlGetId(strSql));
        }

        internal static void UpdateJusteatOrder(int orderId)
        {
            // Sets OrderSource to 0 and clears IsWebOrder, so the order no longer passes the
            // IsWebOrder filters used by the web-order queries.
            Common.Common.Sqlexec("update TempOrders set OrderSource=0,IsWebOrder=0 where id=" + orderId);
        }

        internal static void UpdateJusteatOrderPay(int orderId)
        {
            // Moves the real order's PaidType 4 payments to type 2, so WebCash and OnlinePayment,
            // which read type 4, no longer include them.
            Common.Common.Sqlexec("update OrderTransaction set PaidType=2 where PaidType=4 and OrderId=" + orderId);
        }

        internal static DataTable GetOrderTableID(int orderId)
        {
            // Returns each distinct pair of the order's own TableID and a seat table ID linked
            // through TableSeatOrder; an order with no seat row returns nothing.
            return Common.Common.SqlQueryDt("select distinct Orders.TableID as OrderTableID,TableSeatOrder.TableID as SeatTableID from TableSeatOrder inner join orders on TableSeatOrder.OrderID=orders.ID where orders.ID=" + orderId);
        }

        internal static DataTable GetOrderDetail(int orderId)
        {
            // Amount is the linked real order's payments net of change, and OnlinePayment is its
            // type-4 payments before change. Left joins keep the row even without a customer,
            // phone or address.
            string sqlText = string.Format(@"SELECT Customer.Name, Customer.Credit, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address,CustomerAddress.Distance, CustomerAddress.DeliveryAreaID,CustomerAddress.DeliveryCharge as CustomerDeliveryCharge, TempOrders.DeliveryCharge, Customer.IsBlocked, TempOrders.CustomerID, TempOrders.OrdertypeID, TempOrders.ReadyTime, TempOrders.RealOrderID, TempOrders.CustomerPhoneID, TempOrders.CustomerAddressID, TempOrders.DeliveryAreaID, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (orderId = TempOrders.RealOrderID)) AS Amount,(SELECT SUM(Amount) FROM OrderTransaction WHERE (orderId = TempOrders.RealOrderID) AND PaidType=4) AS OnlinePayment, TempOrders.CountPrice, IsWebOrder, Customer.Email,Customer.Pcode,Customer.WebCustomerID, TempOrders.CreatedTime, TempOrders.CountComment, TempOrders.WebOrderID, TempOrders.tableId, TempOrders.TableNumber, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue,TempOrders.ServiceFee,TempOrders.PaymentFee, TempOrders.DepositPrice,TempOrders.OrderSource, TempOrders.CouponEasydishPay, TempOrders.IsJusteat, TempOrders.JusteatNumber FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID WHERE (TempOrders.ID = {0})",
                 orderId);
            return Common.Common.SqlQueryDt(sqlText);
        }

        internal static string GetCustomerPcodeById(int customerId)
        {
            return Common.Common.SqlGetId(string.Format("SELECT Pcode FROM Customer WHERE ID  = {0}", customerId)).ToString();//微讯单据的客户ID
        }

        internal static void SerCustomerPcodeById(int customerId, string pcode)
        {
            // A null pcode is written as DBNull, so the column is cleared.
            var strSql = new[] { new SqlParameter("@Pcode", (object)pcode ?? DBNull.Value) };
            Common.Common.Sqlexec(string.Format("UPDATE Customer SET Pcode=@Pcode WHERE ID  = {0}", customerId), strSql);
        }

        /// <summary>
        /// 插入临时订单积分记录
        /// </summary>
        internal static void InsertTempPointOrderById(decimal redeem, int orderId, string trackNum)
        {
            // IsWebOrder is 0 for every row written here; the track number is stored as given.
            var strSql = "INSERT INTO TempPointOrder (Redeem,IsWebOrder,OrderId,TrackNum) VALUES(@redeem,0,@orderId,@trackNum)";
            var sqlPara = new[] { new SqlParameter("@redeem", redeem), new SqlParameter("@orderId", orderId), new SqlParameter("@trackNum", trackNum) };
            Common.Common.Sqlexec(strSql, sqlPara);
        }
        /// <summary>
        /// 插入订单积分记录
        /// </summary>
        internal static void InsertPointOrderById(decimal redeemOrIssue, int orderId, string trackNum, bool isRedeem)
        {
            // isRedeem decides whether Redeem or Issue is filled. Both parameters are supplied, so
            // one array serves either statement.
            var strSql = isRedeem ? "INSERT INTO PointOrder (Redeem,IsWebOrder,OrderId,TrackNum) VALUES(@redeem,0,@orderId,@trackNum)" : "INSERT INTO PointOrder (Issue,IsWebOrder,OrderId,TrackNum) VALUES(@Issue,0,@orderId,@trackNum)";
            var sqlPara = new[] {
                                    new SqlParameter("@redeem", redeemOrIssue),
                                    new SqlParameter("@Issue", redeemOrIssue),
                                    new SqlParameter("@orderId", orderId),
                                    new SqlParameter("@trackNum", trackNum)
                                };
            Common.Common.Sqlexec(strSql, sqlPara);
        }
        /// <summary>
        /// 订单积分提交
        /// </summary>
        internal static void SubmitCashTempTrackNum(string tempTrackNum, string trackNum)
        {
            var sqlPara = new[]
            {
                new SqlParameter("@TrackNum", (object)trackNum ?? DBNull.Value),
                new SqlParameter("@TempTrackNum", (object)tempTrackNum ?? DBNull.Value)
            };
            // Renames every PointOrder row carrying the temporary track number to the final one;
            // null values are sent as DBNull.
            Common.Common.Sqlexec("UPDATE PointOrder SET TrackNum=@TrackNum WHERE TrackNum=@TempTrackNum", sqlPara);
        }

        internal static DataTable GetRealOrderDetail(int orderId)
        {
            // Has the same columns as GetOrderDetail but reads Orders, and reports orderId itself
            // as RealOrderID, so callers can handle both results alike.
            var sqlText = string.Format(@"SELECT Customer.Name, Customer.Credit, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address,CustomerAddress.Distance, CustomerAddress.DeliveryAreaID,CustomerAddress.DeliveryCharge as CustomerDeliveryCharge, Orders.DeliveryCharge, Customer.IsBlocked, Orders.CustomerID, Orders.OrdertypeID, Orders.ReadyTime, {0} AS RealOrderID, Orders.CustomerPhoneID, Orders.CustomerAddressID, Orders.DeliveryAreaID, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (orderId = Orders.ID)) AS Amount,(SELECT SUM(Amount) FROM OrderTransaction WHERE (orderId = Orders.ID) AND PaidType=4) AS OnlinePayment, Orders.CountPrice, Orders.IsWebOrder, Customer.Email,Customer.Pcode,Customer.WebCustomerID, Orders.CreatedTime, Orders.CountComment, Orders.WebOrderID, Orders.tableId, Orders.TableNumber,Orders.CouponID,Orders.CouponEntityID,Orders.CouponDiscount,Orders.CouponDiscountRate, Orders.CouponDiscountValue,Orders.ServiceFee,Orders.PaymentFee, Orders.DepositPrice,Orders.OrderSource, Orders.CouponEasydishPay, Orders.IsJusteat, Orders.JusteatNumber FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID WHERE (Orders.ID = {0})", orderId);
            return Common.Common.SqlQueryDt(sqlText);
        }
        internal static DataSet GetOrderMenuDetail(int orderId)
        {
            // Returns seven tables in order: the order's Id and BillComment; top-level lines
            // (SuiteIndex 0); comments, priced times PriceChange when set; bundle items; toppings;
            // pizza settings for Advanced 5 lines; and set members. With VAT applied but not
            // included, Price is grossed up and Vat is Price * Rate / 100; if included, Vat is
            // Price * Rate / (100 + Rate). Rate 20, price 10 gives 12 and 2, or 10 and about 1.67.
            const string sqlText = @"SELECT Id, BillComment FROM Orders WHERE Id = @Id; 

SELECT a.Id, a.OrderDetailId, DishId, DishQuantity, b.Advanced, CASE WHEN b.Advanced <> 2 THEN CASE WHEN (c.IsVatIncluded = 0) AND (c.IsApplied = 1) THEN b.Price * (100 + c.Rate) / 100 ELSE b.Price END ELSE CASE WHEN (c.IsVatIncluded = 0) AND (c.IsApplied = 1) THEN b.SubPrice * (100 + c.Rate) / 100 ELSE b.SubPrice END END AS Price, CASE WHEN b.Advanced <> 2 THEN CASE WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 0) THEN b.Price * c.Rate / 100 WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 1) THEN b.Price * c.Rate / (100 + c.Rate) ELSE 0 END ELSE CASE WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 0) THEN b.SubPrice * c.Rate / 100 WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 1) THEN b.SubPrice * c.Rate / (100 + c.Rate) ELSE 0 END END AS Vat FROM OrderDetail a INNER JOIN Dish b ON DishId = b.Id INNER JOIN VatConfig c ON b.VatConfigId = c.Id WHERE OrderId = @Id AND IsDeleted = 0 AND IsDelete = 0 AND a.SuiteIndex = 0;

SELECT a.OrderDetailId, CommentId, TempCommentId, CommentActionId, CASE WHEN CommentId <> 0 THEN CASE WHEN d.PriceChange IS NULL THEN c.Price ELSE c.Price * d.PriceChange END ELSE CASE WHEN d.PriceChange IS NULL THEN e.Price ELSE e.Price * d.PriceChange END END AS Price, a.NameLanguage1, a.NameLanguage2 FROM OrderDetailComment a INNER JOIN OrderDetail b ON a.OrderDetailId = b.Id LEFT JOIN Comment c ON a.CommentId = c.Id LEFT JOIN TempComment e ON a.TempCommentId = e.Id LEFT JOIN CommentAction d ON a.CommentActionId = d.Id WHERE OrderId = @Id AND IsDeleted = 0;

SELECT a.OrderDetailId, a.DishId, c.NameLanguage1, c.NameLanguage2, c.Abbreviation, CASE WHEN (d.IsVatIncluded = 0) AND (d.IsApplied = 1) THEN e.RelativePrice * (100 + d.Rate) / 100 ELSE e.RelativePrice END AS Price, CASE WHEN (d.IsApplied = 1) AND (d.IsVatIncluded = 0) THEN e.RelativePrice * d.Rate / 100 WHEN (d.IsApplied = 1) AND (d.IsVatIncluded = 1) THEN e.RelativePrice * d.Rate / (100 + d.Rate) ELSE 0 END AS Vat, a.BundleIndex FROM OrderDetailBundle a INNER JOIN OrderDetail b ON a.OrderDetailId = b.Id INNER JOIN Dish c ON a.DishId = c.Id LEFT JOIN VatConfig d ON c.VatConfigId = d.Id INNER JOIN DishSuiteDetail e ON b.DishId = e.SuiteDishId AND a.DishId = e.DishId AND a.BundleIndex = e.Suiteindex WHERE OrderId = @Id AND IsDeleted = 0 AND IsDelete = 0; 

SELECT a.OrderDetailId, ToppingId, Position, IsBaseTopping, IsMinus, IsPrint, c.Name FROM OrderDetailToppingDetail a INNER JOIN OrderDetail b ON a.OrderDetailId = b.Id INNER JOIN PizzaTopping c ON ToppingId = c.Id WHERE OrderId = @Id AND IsDeleted = 0 AND Expired=0; 

SELECT a.Id AS OrderDetailId, a.PizzaSizeId, a.PizzaTypeId, a.PizzaBaseId, a.PizzaSauceId, a.PizzaCheeseId, a.PizzaSplit, CASE WHEN SuiteIndex = 0 THEN b.NormalToppingPricePlanId ELSE b.SetToppingPricePlanId END AS PricePlanId, (SELECT COUNT(d.ID) FROM PizzaTypeTopping c INNER JOIN PizzaTopping d ON c.PizzaToppingID = d.ID WHERE c.PizzaTypeId = a.PizzaTypeId AND d.Name NOT LIKE '%! FREE') AS DefaultToppingNum FROM OrderDetail a INNER JOIN Dish b ON a.DishId = b.Id WHERE OrderId = @Id AND a.Advanced = 5 AND IsDeleted = 0

SELECT a.Id, a.SuiteId AS OrderDetailId, a.DishId, DishQuantity, b.Advanced, CASE WHEN (d.IsVatIncluded = 0) AND (d.IsApplied = 1) THEN c.RelativePrice * (100 + d.Rate) / 100 ELSE c.RelativePrice END AS Price, CASE WHEN (d.IsApplied = 1) AND (d.IsVatIncluded = 0) THEN c.RelativePrice * d.Rate / 100 WHEN (d.IsApplied = 1) AND (d.IsVatIncluded = 1) THEN c.RelativePrice * d.Rate / (100 + d.Rate) ELSE 0 END AS Vat, a.SuiteIndex FROM OrderDetail a INNER JOIN Dish b ON a.DishId = b.Id INNER JOIN DishMealDetail c ON a.SuiteIndex = c.DishMealId AND a.DishId = c.DishId INNER JOIN VatConfig d ON b.VatConfigId = d.Id WHERE a.OrderId = @Id AND a.IsDeleted = 0 AND b.IsDelete = 0 AND a.SuiteIndex <> 0
";
            var param = new[]
            {
                new SqlParameter("@Id", orderId)
            };

            // All seven statements share the single @Id parameter.
            return Common.Common.SqlQuery(sqlText, param);
        }

        internal static List<BatchSql> BuildNormalDish(DataRow drDish, DataRow[] drSubDish, DataRow[] drComment, int index, int orderId)
        {
            var sqlBatchs = new List<BatchSql>();

            // BuildDish emits two entries, the insert and one update, so a sub dish's insert sits
            // at index + 2. index is the batch position through which later entries reach the main
            // line's new ID.
            sqlBatchs.AddRange(BuildDish(drDish, index, orderId));

            // Only the first sub-dish row is written, linked to the main line; all comments attach
            // to the main line at index.
            if (drSubDish.Length != 0)
                sqlBatchs.AddRange(BuildDish(drSubDish[0], index + 2, orderId, index));

            if (drComment.Length > 0)
                sqlBatchs.AddRange(BuildComment(drComment, index));

            return sqlBatchs;
        }
        internal static  List<BatchSql> BuildSubDish(DataRow drDish, DataRow[] drComment, int index, int orderId)
        {
            var sqlBatchs = new List<BatchSql>();

            // Writes the line as a top-level dish and attaches its comments to the same insert
            // position.
            sqlBatchs.AddRange(BuildDish(drDish, index, orderId));

            if (drComment.Length > 0)
                sqlBatchs.AddRange(BuildComment(drComment, index));

            return sqlBatchs;
        }
        internal static List<BatchSql> BuildBundleDish(DataRow drDish, DataRow[] drComment, DataRow[] drBundle, int index, int orderId)
        {
            var sqlBatchs = new List<BatchSql>();

            sqlBatchs.AddRange(BuildDish(drDish, index, orderId));

            // Bundle details run before comments because BuildBundleDetail sets Price and
            // PrimePrice to the bundle total, while BuildComment adds to them. Run in the other
            // order, the comment price would be overwritten.
            if (drBundle.Length > 0)
                sqlBatchs.AddRange(BuildBundleDetail(drBundle, index));

            if (drComment.Length > 0)
                sqlBatchs.AddRange(BuildComment(drComment, index));

            return sqlBatchs;
        }

        /// <summary>
        /// mainDishIndex -1 writes a standalone pizza line; any other value is the batch position
        /// of the set line that the pizza joins.
        /// </summary>
        internal static List<BatchSql> BuildPizza(DataRow drDish, IEnumerable<DataRow> drTopping, DataRow drPizza, int index, int orderId, int mainDishIndex=-1)
        {
            var sqlBatchs = new List<BatchSql>();

            // DishIndex takes the next odd value above the order's current maximum, using integer
            // division in (max - 1) / 2 * 2 + 3. Max 1 gives 3, max 4 gives 5, and an order with
            // no lines gives 1. Price and VAT are left for a later update.
            const string inputSql = "INSERT INTO TempOrderDetail (DishId, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, Abbreviation, Advanced, VatConfigId, Items, OrderId, DishQuantity, CreatedTime, DishIndex, IsBundle, IsSuite, IsFree, TakeStaffId, DefaultQuantity, PizzaSizeId, PizzaTypeId, PizzaBaseId, PizzaSauceId, PizzaCheeseId, PizzaSplit) SELECT Dish.Id, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, Abbreviation, Advanced, VatConfigId, Items, @OrderId, @Quantity, GetDate(),(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END AS Expr1 FROM TempOrderDetail WHERE (orderId = @OrderId)) AS DishIndex, 0, 0, 0, @StaffId, @Quantity, @PizzaSizeId, @PizzaTypeId, @PizzaBaseId, @PizzaSauceId, @PizzaCheeseId, @PizzaSplit From Dish LEFT JOIN VatConfig ON Dish.VatConfigId = VatConfig.Id left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE (Dish.Id = @DishId); SELECT SCOPE_IDENTITY()";

            // IsOut marks this insert as the one whose new ID the following entries take through
            // InValue with index.
            sqlBatchs.Add(new BatchSql { SqlText = inputSql, Sp = new[] { new SqlParameter("@Quantity", drDish["DishQuantity"]), new SqlParameter("@DishId", drDish["DishId"]), new SqlParameter("@OrderId", orderId), new SqlParameter("@StaffId", StaffBean.StaffId), 
                new SqlParameter("@PizzaSizeId", drPizza["PizzaSizeId"]), new SqlParameter("@PizzaTypeId", drPizza["PizzaTypeId"]), new SqlParameter("@PizzaBaseId", drPizza["PizzaBaseId"]), new SqlParameter("@PizzaSauceId", drPizza["PizzaSauceId"]),
                new SqlParameter("@PizzaCheeseId", drPizza["PizzaCheeseId"]), new SqlParameter("@PizzaSplit", drPizza["PizzaSplit"])}, IsOut = true });

            // A missing PizzaSplit, or one below 1, is treated as 1, so the division below always
            // has a divisor of at least 1.
            var split = drPizza["PizzaSplit"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(drPizza["PizzaSplit"]);
            if (split < 1)//如果小于当前Pizza等分
                split = 1;

            var numberOfToppingChargedOver = 0M;
            var numberOfToppingDicountCharged = 0M;
            // Toppings whose name ends in "! free", in any case, are written but not counted. A
            // counted topping with Position 1 adds a whole unit; any other position adds to the
            // second counter.
            foreach (var item in drTopping)
            {
                if (!item["Name"].ToString().ToLower().EndsWith("! free"))
                {
                    if (item["Position"].Equals(1))
                        ++numberOfToppingChargedOver;
                    else
                        ++numberOfToppingDicountCharged;
                }

                const string inputSqlDetail = "INSERT INTO TempOrderDetailToppingDetail (Name, OrderDetailId, ToppingId, Position, IsBaseTopping, IsMinus, IsPrint) VALUES (@Name, @OrderDetailId, @ToppingId, @Position, @IsBaseTopping, @IsMinus, @IsPrint)";
                // Each topping row is inserted under the pizza line's new ID, with its name and
                // flags copied as given.
                sqlBatchs.Add(new BatchSql { SqlText = inputSqlDetail, Sp = new[] { new SqlParameter("@Name", item["Name"]), new SqlParameter("@ToppingId", item["ToppingId"]), new SqlParameter("@Position", item["Position"]), new SqlParameter("@IsBaseTopping", item["IsBaseTopping"]), new SqlParameter("@IsMinus", item["IsMinus"]), new SqlParameter("@IsPrint", item["IsPrint"]) }, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });//写订单Detail信息
            }
            // The second counter is divided by the split: 3 Position-1 toppings and 2 others on a
            // split of 2 give 3 + 2 / 2 = 4 charged units. DefaultToppingNum is then subtracted
            // from this for the topping price.
            numberOfToppingChargedOver = numberOfToppingChargedOver + numberOfToppingDicountCharged / split;

            //获得Pizza价格
            var getPizzaPrice = PizzaDao.GetPizzaPrice(Convert.ToInt32(drDish["DishId"]), Convert.ToInt32(drPizza["PizzaSauceId"]), Convert.ToInt32(drPizza["PizzaCheeseId"]), Convert.ToInt32(drPizza["PizzaBaseId"]), numberOfToppingChargedOver, Convert.ToInt32(drPizza["PricePlanId"]), !(mainDishIndex == 0));
            //获得ToppingPrice价格
            var toppingPrice = PizzaDao.GetToppingPrice(Convert.ToDecimal(drPizza["PizzaSizeId"]), numberOfToppingChargedOver - Convert.ToDecimal(drPizza["DefaultToppingNum"]), Convert.ToDecimal(drPizza["PricePlanId"]));

            // A standalone pizza gets its computed price, VAT and topping price outright. In a
            // set, the third and fourth entries of the price array are taken off, the row's own
            // Price and Vat are added, and the line is tied to the parent at mainDishIndex with
            // isSuite 1.
            if (mainDishIndex == -1)
                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET Price = @Price, Vat = @Vat, PrimePrice = @Price, ToppingPrice = @ToppingPrice WHERE Id = @OrderDetailId", InSp = new[] { new SqlParameter("@OrderDetailId",DbType.Int32) }, InValue = new[] { new[] { index, 0 } }, Sp = new[] { new SqlParameter("@Price", getPizzaPrice[0]), new SqlParameter("@Vat", getPizzaPrice[1]), new SqlParameter("@ToppingPrice", toppingPrice) } });
            else
            {
                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET Price = Price + @Price, Vat = Vat + @Vat, PrimePrice = @Price, SuiteId = @Id, SuiteIndex = @SuiteIndex, isSuite = 1 WHERE Id = @OrderDetailId", InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32), new SqlParameter("@Id", DbType.Int32) },InValue = new[] { new[] { index, 0 }, new[] { mainDishIndex, 0 } }, Sp = new[] { new SqlParameter("@Price", getPizzaPrice[0] - getPizzaPrice[2] + Convert.ToDecimal(drDish["Price"])), new SqlParameter("@Vat", getPizzaPrice[1] - getPizzaPrice[3] + Convert.ToDecimal(drDish["Vat"])), new SqlParameter("@SuiteIndex", drDish["SuiteIndex"]) } });
            }
            return sqlBatchs;
        }
        internal static List<BatchSql> BuildPizza2(DataRow drDish, IEnumerable<DataRow> drTopping, DataRow drPizza, int index, int orderId, int mainDishIndex = -1)//改进算法
        {
            var sqlBatchs = new List<BatchSql>();

            const string inputSql = "INSERT INTO TempOrderDetail (DishId, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, Abbreviation, Advanced, VatConfigId, Items, OrderId, DishQuantity, CreatedTime, DishIndex, IsBundle, IsSuite, IsFree, TakeStaffId, DefaultQuantity, PizzaSizeId, PizzaTypeId, PizzaBaseId, PizzaSauceId, PizzaCheeseId, PizzaSplit) SELECT Dish.Id, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, Abbreviation, Advanced, VatConfigId, Items, @OrderId, @Quantity, GetDate(),(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END AS Expr1 FROM TempOrderDetail WHERE (orderId = @OrderId)) AS DishIndex, 0, 0, 0, @StaffId, @Quantity, @PizzaSizeId, @PizzaTypeId, @PizzaBaseId, @PizzaSauceId, @PizzaCheeseId, @PizzaSplit From Dish LEFT JOIN VatConfig ON Dish.VatConfigId = VatConfig.Id left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE (Dish.Id = @DishId); SELECT SCOPE_IDENTITY()";

            sqlBatchs.Add(new BatchSql { SqlText = inputSql, Sp = new[] { new SqlParameter("@Quantity", drDish["DishQuantity"]), new SqlParameter("@DishId", drDish["DishId"]), new SqlParameter("@OrderId", orderId), new SqlParameter("@StaffId", StaffBean.StaffId), 
                new SqlParameter("@PizzaSizeId", drPizza["PizzaSizeId"]), new SqlParameter("@PizzaTypeId", drPizza["PizzaTypeId"]), new SqlParameter("@PizzaBaseId", drPizza["PizzaBaseId"]), new SqlParameter("@PizzaSauceId", drPizza["PizzaSauceId"]),
                new SqlParameter("@PizzaCheeseId", drPizza["PizzaCheeseId"]), new SqlParameter("@PizzaSplit", drPizza["PizzaSplit"])}, IsOut = true });

            var split = drPizza["PizzaSplit"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(drPizza["PizzaSplit"]);
            if (split < 1)//如果小于当前Pizza等分
                split = 1;

            // A DBNull from LocalBean.Gc(110, "IntFlag") gives tempMax a default of 4.
            var tempMax = LocalBean.Gc(110, "IntFlag").Equals(DBNull.Value) ? 4 : Convert.ToDecimal(LocalBean.Gc(110, "IntFlag"));//全局设定为每份菜里面的免费配菜数量

            var numberOfToppingChargedOver = 0M;//超出后计费个数
            var numberOfToppingDicountCharged = 0M;//超出后折扣个数
            foreach (var item in drTopping)
            {
                #region 累加是否超过免费数

                // Here only removed base toppings (IsBaseTopping and IsMinus) feed the first
                // counter, and added toppings feed the second. Position 1 counts 1 and any other
                // position 1 / split, so on a split of 2 an added topping elsewhere counts 0.5.
                // Base toppings that are kept count nothing.
                if (!item["Name"].ToString().ToLower().EndsWith("! free"))
                {
                    if (item["IsBaseTopping"].Equals(true))
                    {
                        if (item["IsMinus"].Equals(true))
                        {
                            if (item["Position"].Equals(1))
                                ++numberOfToppingChargedOver;
                            else
                            {
                                numberOfToppingChargedOver += (1 / Convert.ToDecimal(split));
                            }
                        }
                    }
                    else
                    {
                        if (item["Position"].Equals(1))
                            ++numberOfToppingDicountCharged;
                        else
                        {
                            numberOfToppingDicountCharged += (1 / Convert.ToDecimal(split));
                        }
                    }
                }
                #endregion
                const string inputSqlDetail =
                    "INSERT INTO TempOrderDetailToppingDetail (Name, OrderDetailId, ToppingId, Position, IsBaseTopping, IsMinus, IsPrint) VALUES (@Name, @OrderDetailId, @ToppingId, @Position, @IsBaseTopping, @IsMinus, @IsPrint)";
                sqlBatchs.Add(new BatchSql
                {
                    SqlText = inputSqlDetail,
                    Sp = new[]
                    {
                        new SqlParameter("@Name", item["Name"]),
                        new SqlParameter("@ToppingId", item["ToppingId"]), new SqlParameter("@Position", item["Position"]),
                        new SqlParameter("@IsBaseTopping", item["IsBaseTopping"]),
                        new SqlParameter("@IsMinus", item["IsMinus"]), new SqlParameter("@IsPrint", item["IsPrint"])
                    },
                    InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) },
                    InValue = new[] { new[] { index, 0 } }
                }); //写订单Detail信息
            }

            // Charged units are max(0, min(added, removed) - tempMax) plus max(0, added -
            // removed). With tempMax 4, removed 2 and added 5 give 0 + 3 = 3; removed 6 and added
            // 7 give 2 + 1 = 3.
            var baseCharge=  Math.Min(numberOfToppingDicountCharged, numberOfToppingChargedOver);
            baseCharge = baseCharge - tempMax;
            if (baseCharge < 0)
                baseCharge = 0;

            var extendCharge = numberOfToppingDicountCharged - numberOfToppingChargedOver;//返回正数或0（这个结果相当于只剩下配菜了）
            if (extendCharge < 0)
                extendCharge = 0;

            var toppingCharge = baseCharge + extendCharge;

            //获得Pizza价格
            var getPizzaPrice = PizzaDao.GetPizzaPrice2(Convert.ToInt32(drDish["DishId"]), Convert.ToInt32(drPizza["PizzaSauceId"]), Convert.ToInt32(drPizza["PizzaCheeseId"]), Convert.ToInt32(drPizza["PizzaBaseId"]), toppingCharge, Convert.ToInt32(drPizza["PricePlanId"]), !(mainDishIndex == 0),Convert.ToInt32(drDish["SuiteIndex"]));
            //获得ToppingPrice价格
            var toppingPrice = PizzaDao.GetToppingPrice(Convert.ToDecimal(drPizza["PizzaSizeId"]), toppingCharge, Convert.ToDecimal(drPizza["PricePlanId"]));

            // Unlike BuildPizza, the price call also gets the row's SuiteIndex, and the topping
            // price uses toppingCharge directly without subtracting DefaultToppingNum. The two
            // update shapes match BuildPizza's.
            if (mainDishIndex == -1)
                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET Price = @Price, Vat = @Vat, PrimePrice = @Price, ToppingPrice = @ToppingPrice WHERE Id = @OrderDetailId", InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } }, Sp = new[] { new SqlParameter("@Price", getPizzaPrice[0]), new SqlParameter("@Vat", getPizzaPrice[1]), new SqlParameter("@ToppingPrice", toppingPrice) } });
            else
            {
                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET Price = Price + @Price, Vat = Vat + @Vat, PrimePrice = @Price, SuiteId = @Id, SuiteIndex = @SuiteIndex, isSuite = 1 WHERE Id = @OrderDetailId", InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32), new SqlParameter("@Id", DbType.Int32) }, InValue = new[] { new[] { index, 0 }, new[] { mainDishIndex, 0 } }, Sp = new[] { new SqlParameter("@Price", getPizzaPrice[0]-getPizzaPrice[2]+Convert.ToDecimal(drDish["Price"])), new SqlParameter("@Vat", getPizzaPrice[1]-getPizzaPrice[3]+Convert.ToDecimal(drDish["Vat"])), new SqlParameter("@SuiteIndex", drDish["SuiteIndex"]) } });
            }
            return sqlBatchs;
        }

        internal static List<BatchSql> BuildMeal(DataRow drDish, DataRow[] drDishDetail, DataRow[] drComment, DataRow[] drTopping, DataRow[] drPizzaDetail, int index, int orderId)
        {
            var sqlBatchs = new List<BatchSql>();

            //写Meal主菜
            sqlBatchs.AddRange(BuildDish(drDish, index, orderId));

            // tempIndexDish tracks the batch position of the next child insert. After each child
            // it becomes index plus the entries written so far, since every builder starts with
            // its insert.
            var tempIndexDish = index + sqlBatchs.Count;
            for (var i = 0; i < drDishDetail.Length; i++)
            {
                // An Advanced 5 child is written as a pizza, using the toppings and the pizza row
                // whose OrderDetailId equals the child's Id. Without such a pizza row, the child
                // is not written at all.
                if (drDishDetail[i]["Advanced"].Equals(5))
                {
                    var drTopList = new List<DataRow>();
                    foreach (var t in drTopping)
                        if (t["OrderDetailId"].Equals(drDishDetail[i]["Id"]))
                            drTopList.Add(t);

                    DataRow drPizzaDet = null;
                    foreach (var k in drPizzaDetail)
                        if (k["OrderDetailId"].Equals(drDishDetail[i]["Id"]))
                        {
                            drPizzaDet = k;
                            break;
                        }
                    if (drPizzaDet != null)
                    {
                        // Passing index as mainDishIndex ties the pizza to this set line; with
                        // index 0, the price call receives false for its last flag.
                        sqlBatchs.AddRange(BuildPizza2(drDishDetail[i], drTopList, drPizzaDet, tempIndexDish, orderId,index));
                        tempIndexDish = index + sqlBatchs.Count;
                    }
                }
                else
                {
                    //写Meal子菜
                    sqlBatchs.AddRange(BuildDish(drDishDetail[i], tempIndexDish, orderId, index));
                    // Comments are matched to the child by OrderDetailId equal to the child's Id
                    // and attached at the child's insert position.
                    var commentsList = new List<DataRow>();
                    foreach (var c in drComment)
                        if (c["OrderDetailId"].Equals(drDishDetail[i]["Id"]))
                            commentsList.Add(c);
                    if (commentsList.Count > 0)
                        sqlBatchs.AddRange(BuildComment(commentsList, tempIndexDish));
                    tempIndexDish = index + sqlBatchs.Count;
                }
            }

            #region 更新Meal主菜的价格
            // The set line's Price, Vat, CommentPrice and PrimePrice become sums over lines whose
            // SuiteId is this line. Children linked by OrderDetailId (Advanced 2 in BuildDish) do
            // not enter these sums. This entry comes last, so every child has been inserted first.
            const string comStrSql = "UPDATE TempOrderDetail SET Price = (SELECT SUM(Price) FROM TempOrderDetail a WHERE a.SuiteId = @OrderDetailId AND a.Price IS NOT NULL), Vat = (SELECT SUM(Vat) FROM TempOrderDetail a WHERE a.SuiteId = @OrderDetailId AND a.Vat IS NOT NULL), CommentPrice = (SELECT SUM(CommentPrice) FROM TempOrderDetail a WHERE a.SuiteId = @OrderDetailId AND a.CommentPrice IS NOT NULL), PrimePrice = (SELECT SUM(PrimePrice) FROM TempOrderDetail a WHERE a.SuiteId = @OrderDetailId AND a.PrimePrice IS NOT NULL) WHERE Id = @OrderDetailId";
            sqlBatchs.Add(new BatchSql { SqlText = comStrSql, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
            #endregion
            return sqlBatchs;
        }

        private static IEnumerable<BatchSql> BuildDish(DataRow drDish, int index, int orderId, int mainDishIndex = -1)
        {
            var sqlBatchs = new List<BatchSql>();

            // Writes the caller's Price and Vat and copies the name, VAT config, deposit and
            // CanAddSide from Dish. DishIndex follows the same odd-number rule as in BuildPizza.
            const string inputSql = "INSERT INTO TempOrderDetail (DishId, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, price, Abbreviation, Advanced, VatConfigId, Items, Vat, OrderId, DishQuantity, CreatedTime, DishIndex, IsBundle, IsSuite, IsFree,CanAddSide) SELECT Dish.Id, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeId, @Price, Abbreviation, Advanced, VatConfigId, Items, @Vat, @OrderId, @Quantity, GetDate(),(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END AS Expr1 FROM TempOrderDetail WHERE (orderId = @OrderId)) AS DishIndex, 0, 0, 0,Dish.CanAddSide From Dish left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE (Id = @DishId); SELECT SCOPE_IDENTITY()";

            sqlBatchs.Add(new BatchSql { SqlText = inputSql, Sp = new[] { new SqlParameter("@Quantity", drDish["DishQuantity"]), new SqlParameter("@DishId", drDish["DishId"]), new SqlParameter("@OrderId", orderId), new SqlParameter("@Price", drDish["Price"]), new SqlParameter("@Vat", drDish["Vat"]) }, IsOut = true });

            // A top-level line copies Price into PrimePrice and its quantity into DefaultQuantity.
            // A child also records SuiteIndex and the parent's new ID: in OrderDetailId for
            // Advanced 2, otherwise in SuiteId with isSuite 1.
            if (mainDishIndex == -1)
                sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET PrimePrice = price, TakeStaffId = @StaffId, DefaultQuantity = DishQuantity WHERE Id = @Id", Sp = new[] { new SqlParameter("@StaffId", StaffBean.StaffId) }, InSp = new[] { new SqlParameter("@Id", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
            else
            {
                if (drDish["Advanced"].Equals(2))
                    sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET PrimePrice = price, TakeStaffId = @StaffId, OrderDetailId = @OrderDetailId, DefaultQuantity = DishQuantity, SuiteIndex = @SuiteIndex WHERE Id = @Id", Sp = new[] { new SqlParameter("@StaffId", StaffBean.StaffId), new SqlParameter("@SuiteIndex", drDish["SuiteIndex"]) }, InSp = new[] { new SqlParameter("@Id", DbType.Int32), new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 }, new[] { mainDishIndex, 0 } } });
                else
                    sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET PrimePrice = price, TakeStaffId = @StaffId, SuiteId = @OrderDetailId, DefaultQuantity = DishQuantity, SuiteIndex = @SuiteIndex, isSuite = 1 WHERE Id = @Id", Sp = new[] { new SqlParameter("@StaffId", StaffBean.StaffId), new SqlParameter("@SuiteIndex", drDish["SuiteIndex"]) }, InSp = new[] { new SqlParameter("@Id", DbType.Int32), new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 }, new[] { mainDishIndex, 0 } } });
            }

            return sqlBatchs;
        }
        private static IEnumerable<BatchSql> BuildComment(IEnumerable<DataRow> drComment, int index)
        {
            decimal commentTotal = 0;
            var sqlBatchs = new List<BatchSql>();

            foreach (var drCom in drComment)
            {
                const string inputSql = "INSERT INTO TempOrderDetailComment (CommentId, TempCommentId, CommentActionId, OrderDetailId, CommentPrice, NameLanguage1, NameLanguage2) VALUES (@CommentId, @TempCommentId, @CommentActionId, @OrderDetailId, @CommentPrice, @NameLanguage1, @NameLanguage2)";
                sqlBatchs.Add(new BatchSql { SqlText = inputSql, Sp = new[] { new SqlParameter("@CommentId", drCom["CommentId"]), new SqlParameter("@TempCommentId", drCom["TempCommentId"]), new SqlParameter("@CommentActionId", drCom["CommentActionId"]), new SqlParameter("@CommentPrice", drCom["Price"]), new SqlParameter("@NameLanguage1", drCom["NameLanguage1"]), new SqlParameter("@NameLanguage2", drCom["NameLanguage2"]) }, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
                // A NULL comment price counts as 0 in the total.
                commentTotal += drCom["Price"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drCom["Price"]);
            }
            // Adds the comment total to Price and PrimePrice and grows VAT in the line's existing
            // ratio, using pre-update values. Price 10, Vat 2 and comments of 1.50 give Price
            // 11.50 and Vat 2.30; a Price of 0 adds no VAT.
            sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET PrimePrice = PrimePrice + @Price, Price = Price + @Price, CommentPrice = @Price, VAT = VAT + CASE WHEN Price = 0 THEN 0 ELSE Vat/Price*@Price END, IsComment = 1 WHERE Id = @OrderDetailId", Sp = new[] { new SqlParameter("@Price", commentTotal) }, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
            return sqlBatchs;
        }
        private static IEnumerable<BatchSql> BuildBundleDetail(IEnumerable<DataRow> drBundle, int index)
        {
            var sqlBatchs = new List<BatchSql>();
            var strName = new StringBuilder();
            var strName2 = new StringBuilder();
            var strAbb = new StringBuilder();
            decimal bundleTotal = 0;

            foreach (var drBun in drBundle)
            {
                // Each part's names and abbreviation are appended with a leading space and trimmed
                // after the loop, so parts A, B and C give "A B C".
                strName.Append(" " + drBun["NameLanguage1"]);
                strName2.Append(" " + drBun["NameLanguage2"]);
                strAbb.Append(" " + drBun["Abbreviation"]);
                bundleTotal += drBun["Price"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drBun["Price"]);
                const string inputSql = "INSERT INTO TempOrderDetailBundle (OrderDetailId, DishId, NameLanguage1, NameLanguage2, Price, Vat, BundleIndex) VALUES(@OrderDetailId, @DishId, @NameLanguage1, @NameLanguage2, @Price, @Vat, @BundleIndex)";
                sqlBatchs.Add(new BatchSql { SqlText = inputSql, Sp = new[] { new SqlParameter("@DishId", drBun["DishId"]), new SqlParameter("@NameLanguage1", drBun["NameLanguage1"]), new SqlParameter("@NameLanguage2", drBun["NameLanguage2"]), new SqlParameter("@Price", drBun["Price"]), new SqlParameter("@Vat", drBun["Vat"]), new SqlParameter("@BundleIndex", drBun["BundleIndex"]) }, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
            }

            var name = strName.ToString().Trim();
            var name2 = strName2.ToString().Trim();
            var abb = strAbb.ToString().Trim();
            // Price and PrimePrice become the bundle total, replacing the inserted price. Vat is
            // the total times Rate / (100 + Rate) from the line's VAT config, so rate 20 and a
            // total of 12 give 2. Names are cut to 200 characters.
            sqlBatchs.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET PrimePrice = @Price, Price = @Price, Vat = @Price*(SELECT TOP (1) Rate/(100+Rate) FROM VatConfig INNER JOIN TempOrderDetail a ON VatConfig.ID = a.VatConfigID WHERE a.ID = @OrderDetailId), NameLanguage1 = @Name1, NameLanguage2 = @Name2, Abbreviation = @Abb WHERE Id = @OrderDetailId;", Sp = new[] { new SqlParameter("@Price", bundleTotal), new SqlParameter("@Name1", name.Length > 200 ? name.Substring(0, 200) : name), new SqlParameter("@Name2", name2.Length > 200 ? name2.Substring(0, 200) : name2), new SqlParameter("@Abb", abb.Length > 200 ? abb.Substring(0, 200) : abb) }, InSp = new[] { new SqlParameter("@OrderDetailId", DbType.Int32) }, InValue = new[] { new[] { index, 0 } } });
            return sqlBatchs;
        }

        internal static Int32 CheckOrders(Int32 orderId,Int32 typeId)
        {
            string sqlText = "";
            // Both types look in TempOrders for state 0. Type 1 matches by the row's own ID, type
            // 2 by RealOrderID, and any other typeId sends an empty query.
            switch (typeId)
            {
                //临时订单
                case 1:
                    sqlText = string.Format(@"SELECT ID FROM TempOrders WHERE (ID ={0}) AND (StateID = 0)", orderId);
                    break;
                //真实订单
                case 2:
                    sqlText = string.Format(@"SELECT ID FROM TempOrders WHERE (RealOrderID ={0}) AND (StateID = 0)", orderId);
                    break;
            }
            return Convert.ToInt32(Common.Common.SqlGetId(sqlText));
        }
        public static string GetShortUrlMethod(string longUrl)
        {
            string ret;
            // The web client is disposed when the block ends, whether the call succeeds or not.
            using (var client = new WebClientQuick())
            {
                client.Timeout = 30;//Extend 超时时间
                // The JSON body is built by concatenation, with longUrl placed inside the quotes
                // as given.
                var longUrlPost = "{longUrl:\"" + longUrl + "\"}";
                client.Headers.Add("Content-Type", "application/json");

                try
                {
                    // The reply is split on double quotes and the eighth segment is taken as the
                    // short URL; a shorter reply throws and ends in the catch.
                    string s = client.UploadString("https://www.googleapis.com/urlshortener/v1/url", longUrlPost);
                    string[] resultArray = s.Split(new[] { '"' });
                    ret = resultArray[7];
                }
                catch (Exception ex)
                {
                    Common.Common.SaveLogicText((int)LogType.Error, "GetShortUrlMethod:\nlongUrl:" + longUrl + "\n" + ex.Message + "\n" + ex.StackTrace, true);
                    // Any failure, in the network call or in reading the reply, is logged and
                    // yields an empty string instead of an exception.
                    ret = "";
                }
            }
            return ret;
        }
        public static void UpdateOrdersSendAcceptMsgStatus(int orderId,bool sendStatus)
        {
            // The flag is written as 1 or 0 from sendStatus.
            const string strSql = "Update Orders set SendAcceptMsg=@SendStatus where ID=@ID";
            var sqlParameters = new[]
            {
                new SqlParameter("@ID",orderId),
                new SqlParameter("@SendStatus",sendStatus?1:0)
            };
            Common.Common.Sqlexec(strSql, sqlParameters);
        }

        public static bool AllowCancelWebOrder(int webOrderId)
        {
            // GlobalConfig row 130's IntFlag is a window in minutes. With 30, an order created 20
            // minutes ago is found and one created 40 minutes ago is not. A missing row keeps
            // @time at 0, and a NULL flag fails the test; either way the query looks for any order
            // of the web order.
            const string strSql =
                @"declare @time int = 0
select @time=IntFlag from GlobalConfig where id=130
if @time is not null and @time > 0
begin
	select ID from orders where WebOrderID=@webOrderId and CreatedTime >= DATEADD(MINUTE, -@time, GETDATE())
end
else
begin
	select ID from orders where WebOrderID=@webOrderId
end";
            var sqlParameters = new[]
            {
                new SqlParameter("@webOrderId",webOrderId), 
            };
            // Returns true when a positive Orders ID comes back, meaning an order for that web
            // order exists within the window, if one is set.
            return Convert.ToInt32(Common.Common.SqlGetId(strSql, sqlParameters)) > 0;
        }
    }
}
