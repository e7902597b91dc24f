/*
 * Static business layer that moves an order through its life: it creates, loads, prices, pays,
 * cancels, resumes and copies orders, mostly by passing values to OrderDao and OrdersDao and
 * sometimes by running SQL directly. Shared state lives in static beans: GetOrderDetail or
 * GetRealOrderDetail fill OrdersBean from the first row of the order query, and later calls such
 * as CancelOrder, CancelWebOrder, CancelRealOrder, ResumeRealOrder, UndoCouponUse and
 * GetOrderSubTotalItem read that bean instead of taking parameters. So the order in question must
 * be loaded first. Payment takes its amounts from PayBean, and a successful pay clears the bean's
 * OrderId and RealOrderId. Customer counters, coupon use, VAT and notifications are updated as
 * side steps of these flows.
 */
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using EposControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// Every member is static and has no state of its own. Methods that omit parameters read the
    /// current order from OrdersBean, PayBean, StaffBean and LocalBean. Two calls made in a row
    /// therefore act on whatever order those beans hold at the moment of each call.
    /// </summary>
    public static class OrderBiz
    {
        /// <summary>
        /// 新増Order。同時誌顧客訂単数。
        /// </summary>
        /// <param name="orderTypeId">訂単類型 1 外売 2 送貨 3 自取 4 清真</param>
        /// <param name="realOrderId">対於現金送貨（第二張訂単）玩家返回的信息</param>
        /// <param name="customerId">顧客ID（電話亜是可能没附送完数据）</param>
        /// <param name="addressId">送貨地址ID（可能没附送完数据）</param>
        /// <param name="phoneId">電話号碼ID（電話亜是可能没附送完数据）</param>
        /// <param name="readyTime">預計完成時間（分単位）</param>
        /// <param name="deliveryCharge">送貨費</param>
        /// <returns>ID</returns>
        public static int NewOrder(
            int orderTypeId,
            int realOrderId = 0, 
            int customerId = 0,
            int addressId = 0,
            int phoneId = 0,
            int readyTime = 0,
            decimal deliveryCharge = 0)
        {
            // When customerId is 0, the customer fields are wiped from both OrdersBean and
            // CustomerBean. The delivery, payment and service fees and the deposit are wiped too.
            // A nonzero customerId leaves those bean values as the caller set them.
            if (customerId == 0)
                ClearCustomerInfo();//外売送另外清理，防止以前的客戶信息
            // Runs in both cases so that the bean's CustomerId matches the order being created.
            // OrdersBean.OrderId is not set here; the caller gets the new ID only from the return
            // value.
            OrdersBean.CustomerId = customerId;
            // All optional arguments default to 0, so a plain call with only the order type stores
            // zero customer, address, phone, ready time and delivery charge.
            return OrderDao.NewOrder(
                orderTypeId,
                realOrderId,
                customerId,
                addressId,
                phoneId,
                readyTime,
                deliveryCharge);
        }
        /// <summary>
        ///訂座的同時更改訂単的状態變成可以送厨房
        /// </summary>
        /// <param name="orderId"> w1的ID</param>
        /// <param name="isWeb"></param>
        public static void CheckInOrder(int orderId, bool isWeb) { OrderDao.CheckInOrders(orderId, Common.Common.EposId,isWeb); }
        /// <summary>
        /// 新増ProcessWebOrder。
        /// 返回値：ture:成功。false:想定以外。
        /// </summary>
        /// <param name="orderId">訂単ID</param>
        /// <returns></returns>
        public static bool CheckProcessWebOrder(int orderId) { return OrderDao.CheckProcessWebOrder(orderId); }
        /// <summary>
        /// 更改ProcessWebOrder的状態變玩闊以送厨房
        /// </summary>
        /// <param name="orderId">訂単ID</param>
        public static void CheckInWebOrder(int orderId) { OrderDao.CheckInWebOrder(orderId); }
        /// <summary>
        /// 更改ProcessWebOrder的状態変玩成不可以送厨房
        /// </summary>
        /// <param name="orderId">訂単ID</param>
        public static void CheckOutWebOrder(int orderId) { OrderDao.CheckOutWebOrder(orderId); }
        /// <summary>
        /// 訂座後把該単的w2設成EPOS機号的IntFlag
        /// </summary>
        public static void InitProcessWebOrder() { OrderDao.InitProcessWebOrder(); }

        #region 刪除訂単
        
        /// <summary>
        /// 刪除（刪除的是設置有刪除標記）訂単
        /// </summary>
        public static void CancelOrder()
        {
            // A non-empty TraceNum means the loaded order has a tracking number. A cancellation
            // notice is then sent through SendMessageBiz before anything is cancelled. Phone
            // carries the trace number, StaffId carries the web order ID, and OrderId carries the
            // linked real order ID.
            if (OrdersBean.TraceNum.Length != 0)
            {
                var msg = new SendMessageBiz.StMessage();
                msg.Phone = OrdersBean.TraceNum;
                msg.PlanId = -2;
                msg.StaffId = OrdersBean.WebOrderId;
                msg.OrderId = OrdersBean.RealOrderId;
                msg.Email = OrdersBean.Email;
                // The three values are joined with '&'. For example, cost 12.50 and delivery 2.00
                // give "12.50&2.00&" followed by the customer name.
                msg.EmailText = OrdersBean.OrderCost + "&" + OrdersBean.DeliveryCharge + "&" + OrdersBean.CustomerName;
                msg.MessagText = "5";
                SendMessageBiz.Send(msg);
            }
            // With no linked real order, only the working order is cancelled, through the overload
            // below. Otherwise the coupon is undone on the real order as type 2, and OrderDao
            // cancels the real order together with the working order ID.
            if (OrdersBean.RealOrderId == 0)
            {
                CancelOrder(OrdersBean.OrderId);
            }
            else
            {
                // This has an effect only when OrdersBean.CpUsed.CpEtyId is above 0, because
                // UndoCouponUse tests the bean, not the order ID.
                OrderBiz.UndoCouponUse(OrdersBean.RealOrderId, 2);
                OrderDao.CancelRealOrder(OrdersBean.RealOrderId, OrdersBean.OrderId);
            }
            // Clears the payment types and OrderId so that no order stays current. RealOrderId,
            // TraceNum and the customer fields keep their values until the next load or clear.
            OrdersBean.DtPayType.Rows.Clear();
            OrdersBean.OrderId = 0;
        }

        /// <summary>
        /// The coupon undo uses OrdersBean.OrderId, while the cancellation uses the orderId
        /// argument. CancelOrder() passes OrdersBean.OrderId, so both refer to the same order on
        /// that path.
        /// </summary>
        public static void CancelOrder(int orderId)
        {
            if (OrdersBean.RealOrderId == 0)
            {
                OrderBiz.UndoCouponUse(OrdersBean.OrderId, 1);
            }
            else
            {
                // With a linked real order, the working order's coupon is undone only when the
                // real order has no coupon entity, that is when the DAO returns 0. A nonzero
                // entity ID leaves the working order's coupon untouched here.
                int couponEntityId = OrderDao.GetRealOrderCouponEntityId(OrdersBean.RealOrderId);
                if (couponEntityId == 0)
                {
                    OrderBiz.UndoCouponUse(OrdersBean.OrderId, 1);
                }
           }
            OrderDao.CancelOrder(orderId);
            // CheckCellPhone returns a string for the customer's phone. When that string is
            // non-empty, it is passed with the order ID to MarketingBiz.NcCouponIssueUndo.
            string res = Common.Common.CheckCellPhone(OrdersBean.CustomerPhone);
            if (res.Length > 0)
            {
                MarketingBiz.NcCouponIssueUndo(res, orderId);
            }
        }
        /// <summary>
        /// An unsettled web order is first settled into a real order and then cancelled, so both
        /// branches end in the same cancellation block. A web order that already has a real order
        /// skips straight to that block.
        /// </summary>
        public static void CancelWebOrder(int orderId)
        {
            string res = Common.Common.CheckCellPhone(OrdersBean.CustomerPhone);
            if (res.Length > 0)
            {
                MarketingBiz.NcCouponIssueUndo(res, orderId);
            }
            // Starts as the bean's real order ID and is replaced by the value PayOrders returns
            // when the web order had none.
            var realOrderId = OrdersBean.RealOrderId;
            if (OrdersBean.RealOrderId == 0)
            {
                OrderDao.CheckOutWebOrders(orderId);
                // The temporary payment rows are read before PayOrders creates the real order, so
                // they can be copied onto it just afterwards.
                var dtPayInSprite = OrdersDao.GetTempPayTransaction(orderId);
                // The amount charged is the order cost minus the coupon discount; for example,
                // 20.00 with a 3.00 coupon gives 17.00. Discount, point discount, voucher,
                // existing real order and credit are all passed as 0 or empty.
                realOrderId = OrderDao.PayOrders( orderId,
                                                  OrdersBean.OrderCost - OrdersBean.CouponDiscount, //counrate不要
                                                  0,
                                                  0,
                                                  OrdersBean.OrderVat,
                                                  StaffBean.StaffId,
                                                  OrdersBean.DeliveryCharge,
                                                  "",
                                                  LocalBean.BusinessId,0, 0,
                                                  OrdersBean.CouponDiscount,
                                                  OrdersBean.CpUsed.Rate,
                                                  OrdersBean.CpUsed.CouponId,
                                                  OrdersBean.CpUsed.CpEtyId,
                                                  OrdersBean.CpUsed.Value,OrdersBean.OrderDepositPrice); //杜店中取消
                // Payments are copied only when the temporary table has rows; with none, the real
                // order carries no transactions.
                if (dtPayInSprite.Rows.Count > 0)
                {
                    OrderDao.InsertOrderTransaction(realOrderId, StaffBean.StaffId, dtPayInSprite);
                }
                // Counts the newly created real order against the customer. The cancellation block
                // below then calls CancelCustomerOrderQty for the same customer with OrderCost.
                if (OrdersBean.CustomerId != 0)
                    OrderDao.UpdateCustomerOrderQty(OrdersBean.CustomerId);
            }
            // A real order ID of 0 means PayOrders produced nothing. In that case no counter,
            // coupon, cancellation or trace update happens.
            if (realOrderId != 0)
            {
                if (OrdersBean.CustomerId != 0)
                    OrderDao.CancelCustomerOrderQty(OrdersBean.CustomerId, OrdersBean.OrderCost);
                // Type 2 is the web order type in UndoCouponUse's own comment.
                OrderBiz.UndoCouponUse(realOrderId, 2);
                OrderDao.CancelWebOrder(realOrderId, StaffBean.StaffId);
                // Updates the trace for the real order, using the web order ID from the bean.
                OrdersDao.UpdateTrace(realOrderId, OrdersBean.WebOrderId);
            }
        }

        /// <summary>
        /// The notice is sent before CancelWebOrder(int) runs. For a web order that has not been
        /// settled, msg.OrderId is therefore the bean's RealOrderId of 0, because the real order is
        /// created only inside that overload.
        /// </summary>
        public static void CancelWebOrder()
        {
            if (OrdersBean.TraceNum.Length != 0)
            {
                var msg = new SendMessageBiz.StMessage();
                msg.Phone = OrdersBean.TraceNum;
                msg.PlanId = -2;
                msg.StaffId = OrdersBean.WebOrderId;
                msg.OrderId = OrdersBean.RealOrderId;
                msg.Email = OrdersBean.Email;
                msg.EmailText = OrdersBean.OrderCost + "&" + OrdersBean.DeliveryCharge + "&" + OrdersBean.CustomerName;
                msg.MessagText = "5";
                SendMessageBiz.Send(msg);
            }
            CancelWebOrder(OrdersBean.OrderId);
            // Same reset as in CancelOrder(). WebOrderId and TraceNum are left as they were.
            OrdersBean.DtPayType.Rows.Clear();
            OrdersBean.OrderId = 0;
        }
        /// <summary>
        /// Sends the same kind of cancellation notice as the bean-based methods, but takes every
        /// field from the database. The lookup is by web order ID when isWeb is true and by order
        /// ID otherwise. When several rows come back, only the first is used.
        /// </summary>
        public static void DeleteTrace(int orderId, bool isWeb)
        {
            using (var dtMessage = isWeb ? DriverDao.GetTraceNumByWebId(orderId.ToString()) : DriverDao.GetTraceNumByOrderId(orderId.ToString()))
            {
                if (dtMessage.Rows.Count != 0)
                {
                    var msg = new SendMessageBiz.StMessage();
                    msg.Phone = dtMessage.Rows[0]["TraceNum"].ToString();
                    msg.PlanId = -2;
                    // WebOrderID and OrderID must be non-null in the row, because Convert.ToInt32
                    // throws InvalidCastException on DBNull.
                    msg.StaffId = Convert.ToInt32(dtMessage.Rows[0]["WebOrderID"]);
                    msg.OrderId = Convert.ToInt32(dtMessage.Rows[0]["OrderID"]);
                    msg.Email = dtMessage.Rows[0]["Email"].ToString();
                    msg.EmailText = dtMessage.Rows[0]["Cost"] + "&" + dtMessage.Rows[0]["DeliveryCharge"] + "&" + dtMessage.Rows[0]["Name"];
                    msg.MessagText = "5";
                    SendMessageBiz.Send(msg);
                }
            }
        }

        /// <summary>
        /// 刪除(恢復現金訂単的H卡的Bonus)
        /// </summary>
        public static void CancelRealOrder(int orderId)
        {
            //刪解除常客積分(回訪)
            if (OrdersBean.CustomerId != 0)
            {
                // Amount taken back from the customer's total. With a rate set (CountRate not -1)
                // it is OrderCost*CountRate, plus DefaultCharge for type 5, minus PointRedeem,
                // minus the coupon. With no rate it is OrderCost minus CountPrice instead of the
                // rate term. The coupon part applies only when CouponDiscount > 0: it is
                // OrderCost*Rate when Rate > 0, else Value capped at OrderCost. For example, cost
                // 40, rate 0.9, redeem 2 and coupon value 5 give 36-2-5=29.
                OrderDao.CancelCustomerOrderQty(OrdersBean.CustomerId, OrdersBean.CountRate != -1 ?
                    OrdersBean.OrderCost * OrdersBean.CountRate + (OrdersBean.OrderType == 5 ? 
                    OrdersBean.DefaultCharge : 0) - OrdersBean.PointRedeem -
                    (OrdersBean.CouponDiscount > 0M ? OrdersBean.CpUsed.Rate > 0
                    ? (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) :
                    (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ?
                    OrdersBean.OrderCost : OrdersBean.CpUsed.Value) : 0M) :
                    (OrdersBean.OrderCost + (OrdersBean.OrderType == 5 ? OrdersBean.DefaultCharge : 0) - OrdersBean.CountPrice
                    - OrdersBean.PointRedeem - (OrdersBean.CouponDiscount > 0M ? OrdersBean.CpUsed.Rate > 0
                    ? (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) :
                    (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ?
                    OrdersBean.OrderCost : OrdersBean.CpUsed.Value) : 0M)));
            }
            // The coupon is undone before the order is cancelled. The 0 passed to CancelRealOrder
            // is the place where CancelOrder() passes the working order ID.
            OrderBiz.UndoCouponUse(orderId, 2);
            OrderDao.CancelRealOrder(orderId, 0);
        }

        /// <summary>
        /// True only when the DAO check returns 0. GetTempOrder below returns the same raw value.
        /// </summary>
        public static bool CheckOrders(int orderId,int typeId)
        {
            return (OrderDao.CheckOrders(orderId, typeId) == 0);
        }
        /// <summary>
        /// Returns the unprocessed result of OrderDao.CheckOrders, whose 0 case makes CheckOrders
        /// return true.
        /// </summary>
        public static int GetTempOrder(int orderId, int typeId)
        {
            return (OrderDao.CheckOrders(orderId, typeId));
        }
        #endregion

        #region 恢複訂単

        /// <summary>
        /// Undoes CancelRealOrder. The order is restored first, and then the customer's total is
        /// credited with the same amount formula. The two formulas must stay identical, or a cancel
        /// followed by a resume leaves the customer's total changed.
        /// </summary>
        public static void ResumeRealOrder(int orderId)
        {
            //恢復刪除訂単
            OrderDao.ResumeRealOrder(orderId);
            //恢復常客積分(回訪)
            if (OrdersBean.CustomerId != 0)
            {
                // Same arithmetic as CancelRealOrder; for example, cost 40, no rate, CountPrice 4,
                // redeem 2 and coupon 5 give 40-4-2-5=29.
                OrderDao.ResumeCustomerOrderQty(OrdersBean.CustomerId, OrdersBean.CountRate != -1 ? 
                    OrdersBean.OrderCost * OrdersBean.CountRate + (OrdersBean.OrderType == 5 ? 
                    OrdersBean.DefaultCharge : 0) - OrdersBean.PointRedeem - 
                    (OrdersBean.CouponDiscount > 0M ? OrdersBean.CpUsed.Rate > 0 ? 
                    (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ? OrdersBean.OrderCost : OrdersBean.CpUsed.Value) : 0M) :
                    (OrdersBean.OrderCost + (OrdersBean.OrderType == 5 ? 
                    OrdersBean.DefaultCharge : 0) - OrdersBean.CountPrice - 
                    OrdersBean.PointRedeem - (OrdersBean.CouponDiscount > 0M ? OrdersBean.CpUsed.Rate > 0 ? 
                    (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ? OrdersBean.OrderCost : 
OrdersBean.CpUsed.Value) : 0M)));
            }
        }

        #endregion
        /// <summary>
        /// Settles the current order with the figures staged in PayBean. OrdersBean.RealOrderId is
        /// passed so that an order already settled once is updated rather than created again. The
        /// method returns the real order ID, or 0 when the DAO produced none.
        /// </summary>
        public static int PayOrders() 
        {
           var realOrderId = OrderDao.PayOrders(
                PayBean.OrderId,
                PayBean.OrderCost,
                PayBean.Discount,
                PayBean.PointDiscount,
                PayBean.OrderVat,
                StaffBean.StaffId,
                PayBean.DeliveryCharge,
                PayBean.VoucherId,
                LocalBean.BusinessId,
                OrdersBean.RealOrderId,
                PayBean.Credit,
                PayBean.CouponDiscount,
                PayBean.CpUsed.Rate,
                PayBean.CpUsed.CouponId,
                PayBean.CpUsed.CpEtyId,
                PayBean.CpUsed.Value, PayBean.OrderDepositPrice);
           // On a failed pay, none of the customer updates run and the bean IDs stay as they were.
           if (realOrderId != 0)
           {
               if (OrdersBean.CustomerId != 0)
               {
                   // Records the order's creation time as the customer's latest order time. The
                   // phone is updated only when one is known.
                   OrderDao.UpdateCustomerOrderTime(OrdersBean.CreateTime, OrdersBean.CustomerId);
                   if (OrdersBean.CustomerPhone.Length > 0)
                   {
                       OrderDao.UpdateCustomerPhoneLoad(OrdersBean.CustomerId, OrdersBean.CustomerPhone);
                   }
                   // The order count rises only on the first settlement. Paying again against an
                   // existing real order does not count the customer twice.
                   if (OrdersBean.RealOrderId == 0)
                   {
                       OrderDao.UpdateCustomerOrderQty(OrdersBean.CustomerId);
                   }
               }
               // Clearing both IDs ends the current order, so later calls that read
               // OrdersBean.OrderId see 0.
               OrdersBean.OrderId = 0;
               OrdersBean.RealOrderId = 0;
               return realOrderId;
           }
            return 0;

        }
        /// <summary>
        /// Same arguments as PayOrders but through PayWebOrders. Here the customer updates come
        /// before the result check, so they run even when the DAO returns 0. Only the bean reset
        /// and the return value depend on success.
        /// </summary>
        public static int PayWebOrders()
        {

           var realOrderId = OrderDao.PayWebOrders(PayBean.OrderId,
                PayBean.OrderCost,
                PayBean.Discount,
                PayBean.PointDiscount,
                PayBean.OrderVat,
                StaffBean.StaffId,
                PayBean.DeliveryCharge,
                PayBean.VoucherId,
                LocalBean.BusinessId,
                OrdersBean.RealOrderId,
                PayBean.Credit,
                PayBean.CouponDiscount,
                PayBean.CpUsed.Rate,
                PayBean.CpUsed.CouponId,
                PayBean.CpUsed.CpEtyId,
                PayBean.CpUsed.Value, PayBean.OrderDepositPrice);
            if (OrdersBean.CustomerId != 0)
            {
                OrderDao.UpdateCustomerOrderTime(OrdersBean.CreateTime, OrdersBean.CustomerId);
                if (OrdersBean.CustomerPhone.Length > 0)
                {
                    OrderDao.UpdateCustomerPhoneLoad(OrdersBean.CustomerId, OrdersBean.CustomerPhone);
                }
                if (OrdersBean.RealOrderId == 0)
                {
                    OrderDao.UpdateCustomerOrderQty(OrdersBean.CustomerId);
                }
            }
            if (realOrderId != 0)
            {
                OrdersBean.OrderId = 0;
                OrdersBean.RealOrderId = 0;
                return realOrderId;
            }
            return 0;
        }
        /// <summary>
        /// Stores the payment rows in dt together with the change and the discount comment. The
        /// discount and coupon fields are taken from PayBean.
        /// </summary>
        public static void PayOrders(int orderId, DataTable dt, decimal payChange, string countComment)
        {
            OrderDao.PayOrders(
                orderId, 
                dt,
                payChange,
                countComment,
                StaffBean.StaffId,
                PayBean.Discount,
                PayBean.PointDiscount,
                PayBean.CouponDiscount,
                PayBean.CpUsed.Rate,
                PayBean.CpUsed.CouponId,
                PayBean.CpUsed.CpEtyId,
                PayBean.CpUsed.Value);
            // VAT is recomputed after the payment, so that it reflects the discounts just stored.
            OrderDao.UpdateOrderVat(orderId);
        }
        /// <summary>
        /// 更新訂単是否已發送獲取時間的信息的状態
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="sendSatus">是否已発送</param>
        public static void UpdateOrdersSendAcceptMsgStatus(int orderId, bool sendSatus)
        {
            // Stores whether the accept-time message has been sent for this order.
            OrderDao.UpdateOrdersSendAcceptMsgStatus(orderId, sendSatus);
        }
        /// <summary>
        /// 更新網絡訂単的時間数据
        /// </summary>
        /// <param name="dt">確認的時間数据</param>
        public static void SetOrderReadyTime(DateTime dt)
        {
            // Applies to the order currently in OrdersBean, not to a passed ID.
            OrderDao.SetOrderReadyTime(dt, OrdersBean.OrderId);
        }
        /// <summary>
        /// 店舗把訂単的預計完成時間
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="orderId"></param>
        public static void SetShopReadyTime(DateTime dt, int orderId)
        {
            // Same update as SetOrderReadyTime, but for any order ID and through SetShopReadyTime.
            OrderDao.SetShopReadyTime(dt, orderId);
        }
        /// <summary>
        /// 收取所有菜品加工時長之和（製做時間）＋前置時長（備貨時間）作爲預計完成時間
        /// </summary>
        /// <param name="orderId"></param>
        public static void AutoSetShopReadyTime(int orderId)
        {
            // The ready time is worked out by the DAO, so nothing is passed but the order ID.
            OrderDao.AutoSetShopReadyTime(orderId);
        }
        /// <summary>
        /// 修改訂単類型
        /// </summary>
        /// <param name="orderType"></param>
        public static void SetOrderType(int orderType)
        {
            // With no current order (OrderId 0), the call is skipped and nothing reports it.
            if (OrdersBean.OrderId != 0)
            {
                OrderDao.SetOrderType(OrdersBean.OrderId, orderType);
            }
        }
        /// <summary>
        /// 取得訂単的不同種類的金額形態
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static decimal[] GetOrderPrice(int orderId, int typeId)
        {
            // Returns the DAO's array unchanged; its length and order of values are set by
            // OrderDao.
            return OrderDao.GetOrderPrice(orderId, typeId);
        }
        /// <summary>
        /// 取訂単詳細表明細ID中某一行的折後單價
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="suiteId"></param>
        /// <returns></returns>
        public static decimal GetOrderDetailPrice(int orderDetailId, int suiteId)
        {
            // Pass-through for a single detail row and suite ID.
            return OrderDao.GetOrderDetailPrice(orderDetailId, suiteId);
        }
        /// <summary>
        /// 取得訂単的付款方式
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static DataTable GetOrderPay(int orderId)
        {
            // Returns the payment table that GetOrderDetail also loads into DtPayType for web
            // orders.
            return OrderDao.GetOrderPay(orderId);
        }
        /// <summary>
        /// 获取订单明细及备注信息并存储到OrdersBean.
        /// </summary>
        /// <param name="orderId">订单ID</param>
        public static void GetOrderDetail(int orderId, bool retry = true)
        {            
            // An ID of 0 wipes the order fields through ClearOrderDetail instead of querying.
            if (orderId != 0)
            {
                using (var dt = OrderDao.GetOrderDetail(orderId))
                {

                    // A null or empty result triggers at most one retry. The first pass sleeps one
                    // second on the calling thread and recurses with retry=false. If the second
                    // query is also empty, the order fields are cleared.
                    if (null == dt || dt.Rows.Count == 0)
                    {
                        //网络订单添加订单号后，信息可能还未写完，延时重新查询（只再查一次，仍没有则清空）
                        if (retry)
                        {
                            Thread.Sleep(1000);
                            // Passing false caps the work at two queries, however long the rows
                            // take to appear.
                            GetOrderDetail(orderId, false);
                        }
                        else
                            ClearOrderDetail();
                        // Returning here keeps InitOrderDetail from indexing the first row of an
                        // empty table.
                        return;
                    }
                    InitOrderDetail(dt);
                    // Payment types are reloaded only for a web order with no real order yet. In
                    // every other case, DtPayType keeps whatever it held before.
                    if (OrdersBean.WebOrderId != 0 && OrdersBean.RealOrderId == 0)
                        OrdersBean.DtPayType = OrderDao.GetOrderPay(orderId);
                }
            }
            else
                ClearOrderDetail();
        }
        /// <summary>
        /// 根据网络订单Orders的ID取TableID
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <returns></returns>
        public static int GetWebOrderTableID(int orderId)
        {
            // Pass-through to the DAO lookup for a web order's table.
            return OrderDao.GetWebOrderTableID(orderId);
        }
        /// <summary>
        /// 订单不可以修改
        /// </summary>
        /// <param name="orderId"></param>
        public static void UpdateJusteatOrder(int orderId)
        {
            // Pass-through; all changes to the order are made by OrderDao.
            OrderDao.UpdateJusteatOrder(orderId);
        }
        /// <summary>
        /// 需微友付寸款
        /// </summary>
        /// <param name="orderId"></param>
        public static void UpdateJusteatOrderPay(int orderId)
        {
            // Pass-through to OrderDao.UpdateJusteatOrderPay.
            OrderDao.UpdateJusteatOrderPay(orderId);
        }
        /// <summary>
        /// 根据订单号获得该单的桌台ID
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <returns>桌台I</returns>
        public static DataTable GetOrderTableID(int orderId)
        {
            // Returns a DataTable, not a single ID, so callers must read the column themselves.
            return OrderDao.GetOrderTableID(orderId);
        }
        /// <summary>
        /// 從CUSTOMER表取出pcode欄位
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static string GetCustomerPcodeById(int customerId)
        {
            // Reads the pcode for a customer through the DAO.
            return OrderDao.GetCustomerPcodeById(customerId);
        }
        /// <summary>
        /// 更新CUSTOMER時插入pcode
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="pcode"></param>
        public static void SetCustomerPcodeById(int customerId, string pcode)
        {
             // Calls OrderDao.SerCustomerPcodeById under that name.
             OrderDao.SerCustomerPcodeById(customerId, pcode);
        }
        /// <summary>
        /// 兌換積分時插入一単現金訂単
        /// </summary>
        /// <param name="trackNum">跟蹤号</param>
        /// <param name="redeem">兌換積分</param>
        /// <param name="orderId">訂単号</param>
        public static void InsertTempPointOrderById(string trackNum, decimal redeem, int orderId)
        {
            // The DAO takes the arguments in a different order from this wrapper: redeem, orderId,
            // then trackNum.
            OrderDao.InsertTempPointOrderById(redeem, orderId, trackNum);
        }

        #region 取trackNum
        /// <summary>
        /// 現金訂単時取trackNum作爲訂単号 0爲網絡x爲當前 前兩位年（00-99） 3-4月份(01-12） 5-6日（01-31） 7-8 時（00-23） 9-10QQ(00-59) 11-12秒（00-59）14 phoneIn 15 webOrder 16 TableOrder 17 takeaway
        /// </summary>
        /// <returns></returns>
        public static string GetTempOrderTraceNum()
        {
            // Builds the number from a 12-digit time stamp in the format yyMMddhhmmss, followed by
            // a counter and the shop ID. The shop ID comes from config entry 21 IntFlag.
            string shopID = LocalBean.Gc(21, "IntFlag").ToString();
            var nstr = string.Format("{0:yyMMddhhmmss}", DateTime.Now);
            // The SQL counts the TempOrders rows created on or after the start of today, keeps the
            // last five digits of that count, then appends '0' and the shop ID padded to four
            // digits. For example, 37 rows and shop 12 give "37" + "0" + "0012" = "3700012". The
            // counter is not padded, so the total length grows with the count.
            var sqlId = "Select RIGHT(CAST(Count(ID) AS nvarchar), 5)+'0'+RIGHT('0000' + CAST(@ShopID AS nvarchar), 4) from TempOrders where datediff(dd, CONVERT(char(11),getDate() ,120),CreatedTime)>=0";

            var pars = new[]{

                new SqlParameter("@ShopID", shopID)
            };
            // The time stamp and the SQL result are joined as strings.
            return nstr + Common.Common.SqlGetId(sqlId, pars);

        }
        /// <summary>
        /// 取trackNum
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="webOrderId"></param>
        /// <returns></returns>
        public static string GetTraceNumById(int orderId, int webOrderId)
        {
            // Returns the trace number for the pair of order and web order IDs. InitOrderDetail
            // uses it when a real order exists.
            return OrderDao.GetTraceNumById(orderId, webOrderId);
        }
        /// <summary>
        /// 兌換積分時插入一単網絡訂単
        /// </summary>
        /// <param name="trackNum">跟蹤号</param>
        /// <param name="redeemOrIssue">兌換積分或卡折扣</param>
        /// <param name="orderId">訂単号</param>
        /// <param name="isRedeem">true:兌換积分,false:赠送卡折扣</param>
        public static void InsertPointOrderById(string trackNum, decimal redeemOrIssue, int orderId, bool isRedeem = true)
        {
            // isRedeem defaults to true, so a call without it records a redemption.
            OrderDao.InsertPointOrderById(redeemOrIssue, orderId, trackNum, isRedeem);
        }
        /// <summary>
        /// 然得網絡訂単號時提交限時信息
        /// </summary>
        /// <param name="tempTrackNum">臨時訂単號</param>
        /// <param name="trackNum">跟蹤号</param>
        /// <returns></returns>
        public static void SubmitCashTempTrackNum(string tempTrackNum, string trackNum)
        {
            // Hands both numbers to the DAO, which links the temporary number to the tracking
            // number.
            OrderDao.SubmitCashTempTrackNum(tempTrackNum, trackNum);
        }
        #endregion
        #region 初始化訂単明細数据

        /// <summary>
        ///初始化訂単明細数据
        /// </summary>
        private static void InitOrderDetail(DataTable dt)
        {
            // Only the first row of dt is read, so the caller must pass a table with at least one
            // row. The menu ID follows from the order type.
            OrdersBean.OrderType = Convert.ToInt32(dt.Rows[0]["OrderTypeID"]);
            OrdersBean.MenuId = GetDefaultMenuId(OrdersBean.OrderType);
            // The customer fields are blanked first, so a row without a customer leaves them empty
            // instead of keeping the last order's values.
            OrdersBean.CustomerName = "";
            OrdersBean.CustomerPhone = "";
            OrdersBean.CustomerAddress = "";
            OrdersBean.CustomerDistance = 0;
            // A null OrderSource becomes 0.
            OrdersBean.orderSource = Convert.ToInt32(
                dt.Rows[0]["OrderSource"].Equals(DBNull.Value) ? 0 : dt.Rows[0]["OrderSource"]);
            // The price rate is read from the database on every load and not cached.
            OrdersBean.upPriceRate = GetUpPriceRate();
            // Types 4 and 5 take the delivery charge from the row, and other types start at 0. For
            // any order with a customer, the block below sets both charges from the row again,
            // whatever the type.
            if (OrdersBean.OrderType == 4 || OrdersBean.OrderType == 5)
            {
                decimal delch = !dt.Rows[0]["DeliveryCharge"].Equals(DBNull.Value) ?
                Convert.ToDecimal(dt.Rows[0]["DeliveryCharge"]) : 0;
                OrdersBean.DeliveryCharge = delch;
                OrdersBean.DefaultCharge = delch;
            }
            else
            {
                OrdersBean.DeliveryCharge = 0;
                OrdersBean.DefaultCharge = 0;
            }
            // CreatedTime must be non-null, since Convert.ToDateTime on DBNull throws.
            // CollectionTime starts at 0 and is filled only for orders with a customer.
            OrdersBean.CreateTime = Convert.ToDateTime(dt.Rows[0]["CreatedTime"]);
            OrdersBean.CollectionTime = 0;
            // A null or zero TableNumber counts as one guest.
            OrdersBean.CustomerNum = dt.Rows[0]["TableNumber"].Equals(DBNull.Value) || dt.Rows[0]["TableNumber"].Equals(0) ?
                1 : Convert.ToInt32(dt.Rows[0]["TableNumber"]);
            // Customer details load only when CustomerID is neither null nor 0. Otherwise the
            // customer fields stay as blanked above, and CustomerId keeps its previous value.
            if (!dt.Rows[0]["CustomerID"].Equals(DBNull.Value) && !dt.Rows[0]["CustomerID"].Equals(0))
            {
                OrdersBean.CustomerId = Convert.ToInt32(dt.Rows[0]["CustomerID"]);
                // A null IsBlocked counts as blocked (true). Only an explicit false leaves the
                // customer unblocked.
                OrdersBean.CustomerIsBlocked = dt.Rows[0]["IsBlocked"].Equals(DBNull.Value) || Convert.ToBoolean(dt.Rows[0]["IsBlocked"]);
                OrdersBean.CustomerName = dt.Rows[0]["Name"].ToString();
                OrdersBean.CustomerPhone = dt.Rows[0]["PhoneNumber"].ToString();
                OrdersBean.CustomerAddress = dt.Rows[0]["Address"].ToString();
                OrdersBean.CustomerDistance = dt.Rows[0]["Distance"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[0]["Distance"]);
                OrdersBean.Email = dt.Rows[0]["Email"].ToString();
                decimal delch = !dt.Rows[0]["DeliveryCharge"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["DeliveryCharge"]) : 0;
                OrdersBean.DeliveryCharge = delch;
                OrdersBean.DefaultCharge = delch;
                OrdersBean.CustomerDeliveryCharge = !dt.Rows[0]["CustomerDeliveryCharge"].Equals(DBNull.Value) ? 
                    Convert.ToDecimal(dt.Rows[0]["CustomerDeliveryCharge"]) : 0;
                // The whole minutes from creation to ReadyTime, with the fraction cut off. For
                // example, created at 12:00:00 and ready at 12:35:40 gives 35.
                OrdersBean.CollectionTime = !dt.Rows[0]["ReadyTime"].Equals(DBNull.Value) ? (int)(Convert.ToDateTime(dt.Rows[0]["ReadyTime"]) - OrdersBean.CreateTime).TotalMinutes : 0;
                OrdersBean.CustomerPhoneId = !dt.Rows[0]["CustomerPhoneID"].Equals(DBNull.Value) ? Convert.ToInt32(dt.Rows[0]["CustomerPhoneID"]) : 0;
                OrdersBean.CustomerAddressId = !dt.Rows[0]["CustomerAddressID"].Equals(DBNull.Value) ? Convert.ToInt32(dt.Rows[0]["CustomerAddressID"]) : 0;
                OrdersBean.CustomerAreaId = !dt.Rows[0]["DeliveryAreaID"].Equals(DBNull.Value) ? Convert.ToInt32(dt.Rows[0]["DeliveryAreaID"]) : 0;
                OrdersBean.Credit = !dt.Rows[0]["Credit"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["Credit"]) : 0;
                // Positions 2 and 3 of the returned array supply the last order time and the last
                // complaint.
                var cInf = CustomerBiz.GetCustomerDetail(OrdersBean.CustomerId);
                OrdersBean.LastOrderTime = cInf[2];
                OrdersBean.LastComplain = cInf[3];
            }
            // RealOrderID must be non-null, since Convert.ToInt32 on DBNull throws. Every later
            // branch depends on this value.
            OrdersBean.RealOrderId = Convert.ToInt32(dt.Rows[0]["RealOrderID"]);
            OrdersBean.ExistCash = !dt.Rows[0]["Amount"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["Amount"]) : 0;
            OrdersBean.ExistOnlinePayment = !dt.Rows[0]["OnlinePayment"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["OnlinePayment"]) : 0;
            OrdersBean.CountPrice = !dt.Rows[0]["CountPrice"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["CountPrice"]) : 0;
            // -1 marks that no discount rate applies. The cancel, resume, VAT and total formulas
            // then use CountPrice instead of a rate.
            OrdersBean.CountRate = -1;
            //Coupon信息
            OrdersBean.CpUsed.CouponId = !dt.Rows[0]["CouponID"].Equals(DBNull.Value) ? Convert.ToInt32(dt.Rows[0]["CouponID"]) : 0;
            OrdersBean.CpUsed.CpEtyId = (!dt.Rows[0]["CouponEntityID"].Equals(DBNull.Value))
                ? Convert.ToInt64((dt.Rows[0]["CouponEntityID"])) : 0;
            OrdersBean.CouponDiscount = !dt.Rows[0]["CouponDiscount"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["CouponDiscount"]) : 0;
            OrdersBean.CpUsed.Rate = !dt.Rows[0]["CouponDiscountRate"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["CouponDiscountRate"]) : 0;
            OrdersBean.CpUsed.Value = !dt.Rows[0]["CouponDiscountValue"].Equals(DBNull.Value) ? Convert.ToDecimal(dt.Rows[0]["CouponDiscountValue"]) : 0;
            OrdersBean.CountReason = dt.Rows[0]["countComment"].ToString();
            OrdersBean.IsWebOrder = dt.Rows[0]["IsWebOrder"].Equals(DBNull.Value) ? false : Convert.ToBoolean(dt.Rows[0]["IsWebOrder"]);
            OrdersBean.WebOrderId = dt.Rows[0]["WebOrderID"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dt.Rows[0]["WebOrderID"]);
            OrdersBean.ServiceFee = dt.Rows[0]["ServiceFee"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[0]["ServiceFee"]);
            OrdersBean.PaymentFee = dt.Rows[0]["PaymentFee"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[0]["PaymentFee"]);
            OrdersBean.OrderDepositPrice = dt.Rows[0]["DepositPrice"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[0]["DepositPrice"]);
            // The trace number comes from the web order ID when the order is not yet settled, and
            // from the real order when one exists. Otherwise it is empty, so CancelOrder and
            // CancelWebOrder send no notice.
            if (OrdersBean.RealOrderId == 0 && OrdersBean.WebOrderId != 0)
            {
                OrdersBean.TraceNum = OrderDao.GetTraceNumByWebId(OrdersBean.WebOrderId);
            }
            else if (OrdersBean.RealOrderId != 0)
            {
                OrdersBean.TraceNum = OrderDao.GetTraceNumById(OrdersBean.RealOrderId, OrdersBean.WebOrderId);
            }
            else
            {
                OrdersBean.TraceNum = "";
            }

            // The snapshot is written only for web orders; see AddWebOrderLog.
            AddWebOrderLog("OrderBiz.InitOrderDetail");

            // The table passed in is disposed here. Callers such as GetOrderDetail dispose it
            // again with using, and must not read it after this call.
            dt.Dispose();
        }
        /// <summary>
        /// Logs the current IDs and every charge field through SaveLogicText, but only when the
        /// loaded order is a web order. In-store orders produce no entry.
        /// </summary>
        public static void AddWebOrderLog(string step)
        {
            if (OrdersBean.IsWebOrder || OrdersBean.WebOrderId > 0)
            {
                Common.Common.SaveLogicText(7,
                    "OrdersBean Data. Source: " + step
                    + "\nOrdersBean.RealOrderId:" + OrdersBean.RealOrderId
                    + "\nCustomerBean.Charge:" + CustomerBean.Charge
                    + "\nOrdersBean.DeliveryCharge:" + OrdersBean.DeliveryCharge
                    + "\nOrdersBean.OrderId:" + OrdersBean.OrderId
                    + "\nOrdersBean.CustomerId:" + OrdersBean.CustomerId
                    + "\nOrdersBean.IsWebOrder:" + OrdersBean.IsWebOrder
                    + "\nOrdersBean.WebOrderId:" + OrdersBean.WebOrderId
                    + "\nPayBean.DeliveryCharge:" + PayBean.DeliveryCharge
                    + "\nOrdersBean.CustomerDeliveryCharge:" + OrdersBean.CustomerDeliveryCharge
                    , false);
            }
        }
        /// <summary>
        /// 從網絡訂単表取在線支付金額
        /// </summary>
        public static decimal GetWebOrderOnlinePayment(int orderId)
        {
            // Reads the online payment amount for a web order.
            return OrderDao.GetWebOrderOnlinePayment(orderId);
        }
        /// <summary>
        /// 獲取網絡訂単關聯現金訂単的訂単明細及付款形式并存儲到OrdersBean(訂座發送厨房使用)
        /// </summary>
        /// <param name="orderId">訂単ID</param>
        public static void GetRealOrderDetail(int orderId)
        {
            // Any nonzero ID is passed straight to InitOrderDetail. The DAO result must therefore
            // hold at least one row, since that method reads Rows[0] without a check, and there is
            // no retry here.
            if (orderId != 0)
            {
                InitOrderDetail(OrderDao.GetRealOrderDetail(orderId));

            }
            else
                ClearOrderDetail();
        }
        
        /// <summary>
        /// 清楚訂単明細数据
        /// </summary>
        private static void ClearOrderDetail()
        {
            // Resets the fields InitOrderDetail fills, along with the table, coupon, points and
            // pcode state. OrderId, WebOrderId, IsWebOrder, Email, CreateTime and MenuId are left
            // untouched.
            OrdersBean.OrderType = 0;
            OrdersBean.CustomerName = "";
            OrdersBean.CustomerPhone = "";
            OrdersBean.CustomerAddress = "";
            OrdersBean.DeliveryCharge = 0;
            OrdersBean.CustomerDistance = 0;
            OrdersBean.CustomerDeliveryCharge = 0;
            OrdersBean.CustomerId = 0;
            OrdersBean.CustomerPhoneId = 0;
            OrdersBean.CustomerAddressId = 0;
            OrdersBean.CustomerAreaId = 0;
            OrdersBean.RealOrderId = 0;
            OrdersBean.ExistCash = 0;
            OrdersBean.ExistOnlinePayment = 0;
            OrdersBean.PaymentFee = 0;
            OrdersBean.ServiceFee = 0;
            OrdersBean.OrderDepositPrice = 0;
            OrdersBean.CountPrice = 0;
            // -1 is the same "no rate" marker that InitOrderDetail sets.
            OrdersBean.CountRate=-1;
            // Replaces the coupon object rather than zeroing its fields. Any other reference to
            // the old object keeps the old values.
            OrdersBean.CpUsed = new CouponDownModel();
            OrdersBean.CouponDiscount = 0M;
            OrdersBean.CouponEasydishPay = false;
            OrdersBean.Credit = 0;
            // The table bean's guest count is reset here as well, not only the order bean.
            TableBean.PeopleNum = 0;
            OrdersBean.OrderTableId = 0;
            OrdersBean.TraceNum = "";
            OrdersBean.CustomerNum = 1;
            OrdersBean.DefaultCharge = 0;
            // new decimal(0,0,0,false,2) is zero with a scale of 2, so it prints as 0.00.
            OrdersBean.PointIssue=new decimal(0,0,0,false,2);
            OrdersBean.PointRedeem = new decimal(0, 0, 0, false, 2);
            OrdersBean.Pcode = "";
        }
        /// <summary>
        /// Clears only the points and pcode part of ClearOrderDetail, leaving the rest of the order
        /// in place.
        /// </summary>
        public static void ClearOrderPoint()
        {
            OrdersBean.Pcode = "";
            OrdersBean.PointIssue = new decimal(0, 0, 0, false, 2);
            OrdersBean.PointRedeem = new decimal(0, 0, 0, false, 2);
        }
        /// <summary>
        /// 按訂単類型取得默認菜単ID
        /// </summary>
        public static int GetDefaultMenuId(int orderType)
        {
            // Uses row orderType-1 of the local config table, so orderType must be at least 1.
            // When the table has fewer rows than orderType, menu 1 is returned. For example, with
            // 3 rows, type 5 gives 1 and type 2 reads row 1's IntFlag.
            return LocalBean.DtLocalConfig.Rows.Count < orderType ? 
                1 : Convert.ToInt32(LocalBean.DtLocalConfig.Rows[orderType - 1 ]["IntFlag"]);
        }
        #endregion
        #region 更新訂単状態
        /// <summary>
        /// 標志訂単已完成
        /// </summary>
        /// <param name="orderId">訂単ＩＤ</param>
        public static void FinishOrder(int orderId)
        {
            // Passes a fixed status of 3 for every order.
            OrderDao.FinishOrder(orderId, 3);
        }
        #endregion
        #region 複製訂単

        /// <summary>
        /// Copies the dishes of fromOrderId into orderId by queuing SQL statements and running them
        /// in a single batch at the end. It returns quietly, with no change, when the DAO yields
        /// null, a number of tables other than seven, or no header row.
        /// </summary>
        public static void CopyOrder(int fromOrderId, int orderId)
        {
            using (var ds = OrderDao.GetOrderMenuDetail(fromOrderId))
            {
                if (null == ds)
                    return;
                if (ds.Tables.Count != 7)//Z6包含Advanced5
                {
                    return;
                }
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                var listSql = new List<BatchSql>();
                // The bill comment is copied only when it is non-empty, and it is passed as a
                // parameter. The target ID is joined into the SQL text as an int.
                if (ds.Tables[0].Rows[0]["BillComment"].ToString().Length > 0)
                {
                    listSql.Add(new BatchSql
                    {
                        SqlText = @"UPDATE TempOrders SET BillComment = @BillComment WHERE ID = " + orderId,
                        InSp = new[]{
                            new SqlParameter("@BillComment",ds.Tables[0].Rows[0]["BillComment"])
                        },
                        IsOut = false,
                        IsResult = false
                    });
                }
                // The number of statements already queued (0 or 1) is given to each builder as its
                // starting position. After each builder, the count grows by its statement count.
                // For example, with a comment present and a normal dish that yields 3 statements,
                // the next dish starts at 4.
                int publicSerial = listSql.Count;

                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    int advanced = Convert.ToInt32(dr["Advanced"]);
                    // Only top-level rows, where OrderDetailId is 0, start a copy. Their child
                    // rows are pulled from the other tables with the filter "OrderDetailID=<ID>".
                    if (dr["OrderDetailId"].Equals(0))
                    {
                        var lstBatchSql = new List<BatchSql>();
                        var ostr = "OrderDetailID=" + dr["ID"];
                        switch (advanced)
                        {
                            case 1:
                                lstBatchSql = OrderDao.BuildNormalDish(dr, ds.Tables[1].Select(ostr), ds.Tables[2].Select(ostr), publicSerial, orderId);
                                break;
                            case 2:
                                lstBatchSql = OrderDao.BuildSubDish(dr, ds.Tables[2].Select(ostr), publicSerial, orderId);
                                break;
                            case 3:
                            // Types 3 and 6 gather their child dishes from table 6 and build an IN
                            // filter over the child IDs. For example, children 11 and 12 give
                            // ",11,12", which becomes "OrderDetailID IN (11,12)" once the leading
                            // comma is removed. With no children, nothing is queued.
                            case 6:
                                var lstChildDish = ds.Tables[6].Select(ostr);
                                var strBuilder = new StringBuilder();
                                foreach (DataRow drDish in lstChildDish)
                                {
                                    strBuilder.Append("," + drDish["ID"]);
                                }
                                if (strBuilder.Length > 0)
                                {
                                    var condition = string.Format("OrderDetailID IN ({0})", strBuilder.Remove(0, 1));
                                    lstBatchSql = OrderDao.BuildMeal(dr, ds.Tables[6].Select(ostr), ds.Tables[2].Select(condition), ds.Tables[4].Select(condition),
                                        ds.Tables[5].Select(condition), publicSerial, orderId);
                                }
                                break;
                            case 4:
                                lstBatchSql = OrderDao.BuildBundleDish(dr, ds.Tables[2].Select(ostr), ds.Tables[3].Select(ostr), publicSerial, orderId); ;
                                break;
                            case 5:
                                var pizza5s = ds.Tables[5].Select(ostr);
                                if (pizza5s.Length > 0)
                                {
                                    // Only the first matching row of table 5 is used. With none,
                                    // the pizza is skipped.
                                    lstBatchSql = OrderDao.BuildPizza2(dr, ds.Tables[4].Select(ostr), pizza5s[0], publicSerial, orderId);
                                }
                                break;
                        }
                        // An Advanced value with no case, or a builder that returns nothing,
                        // leaves the list empty and adds nothing.
                        if (lstBatchSql.Count > 0)
                        {
                            publicSerial += lstBatchSql.Count;
                            listSql.AddRange(lstBatchSql);
                        }
                    }
                }
                // All statements, including the bill comment, go to the database together in one
                // batch call.
                Common.Common.SqlBatchExec(listSql, false);
            }
        }
        #endregion
        #region 訂単列表

        /// <summary>
        /// After loading, list type 1 adds WebCash into ExistCash whenever that column exists,
        /// treating nulls as 0. List type 2 rewrites InDayNumber as a letter for the order type
        /// followed by four digits; for example, type 2 and 7 give "D0007". Order types outside 1-5
        /// keep the raw number.
        /// </summary>
        public static DataTable GetOrders(int type, string whereCondition, string orderCondition, int pageIndex, int pagesize)
        {
            using (var dt = OrderDao.GetOrders(type, whereCondition, orderCondition, pageIndex, pagesize))
            {
                if (type == 1 && dt.Columns.Contains("WebCash"))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        decimal existCash = dr["ExistCash"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["ExistCash"]);
                        existCash += dr["WebCash"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["WebCash"]);
                        dr["ExistCash"] = existCash;
                    }
                }
                else if (type == 2 && null != dt)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        switch (Convert.ToInt16(dr["OrderTypeID"]))
                        {
                            case 1: dr["InDayNumber"] = "T" + string.Format("{0:D4}", Convert.ToInt32(dr["InDayNumber"])); break;
                            case 2: dr["InDayNumber"] = "D" + string.Format("{0:D4}", Convert.ToInt32(dr["InDayNumber"])); break;
                            case 3: dr["InDayNumber"] = "C" + string.Format("{0:D4}", Convert.ToInt32(dr["InDayNumber"])); break;
                            case 4: dr["InDayNumber"] = "Q" + string.Format("{0:D4}", Convert.ToInt32(dr["InDayNumber"])); break;
                            case 5: dr["InDayNumber"] = "E" + string.Format("{0:D4}", Convert.ToInt32(dr["InDayNumber"])); break;
                        }
                    }
                }
                // Leaving the using block disposes the table as it is returned. A disposed
                // DataTable still holds its rows and columns.
                return dt;
            }
        }
        /// <summary>
        /// 網絡単列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pagesize">分页大小</param>
        /// <returns>符合条件的網絡単</returns>
        public static DataTable GetWebOrders(int pageIndex, int pagesize)
        {
            // Each row gets a PaidStatu from cash against Cost: "Paid" when cash ≥ cost, "Partly
            // paid" when 0 < cash < cost, and "Unpaid" otherwise. For example, cost 25 with
            // ExistCash 10 and WebCash 15 is Paid, while 10 and 5 is Partly paid.
            using (var dt = OrderDao.GetWebOrders(pageIndex, pagesize))
            {
                if (null != dt && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        decimal existCash = 0;
                        decimal cost = dr["Cost"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["Cost"]);
                        // Without a WebCash column, cash stays 0. Rows then read "Paid" only when
                        // Cost is 0 or less, and "Unpaid" otherwise.
                        if (dt.Columns.Contains("WebCash"))
                        {
                            existCash = dr["ExistCash"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["ExistCash"]);
                            existCash += dr["WebCash"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["WebCash"]);
                            dr["ExistCash"] = existCash;
                        }
                        if (existCash >= cost)
                        {
                            dr["PaidStatu"] = "Paid";
                        }
                        else if (existCash > 0 && existCash < cost)
                        {
                            dr["PaidStatu"] = "Partly paid";
                        }
                        else
                        {
                            dr["PaidStatu"] = "Unpaid";
                        }
                    }
                }

                return dt;
            }
        }
        /// <summary>
        /// 取得指定退款單號的退款記錄
        /// </summary>
        public static DataTable GetRefund(string trackingNo, int pageIndex, int pagesize)
        {
            // Pages refund records for one tracking number.
            return OrderDao.GetRefund(trackingNo, pageIndex, pagesize);
        }
        /// <summary>
        /// 取得退款表信息
        /// </summary>
        public static DataTable GetRefundId(int refundId)
        {
            // Returns the refund row or rows for one ID through the DAO.
            return OrderDao.GetRefundId(refundId);
        }
        /// <summary>
        /// 符合查詢条件的現金訂単列表數量
        /// </summary>
        /// <param name="type">訂単状態</param>
        /// <param name="whereCondition">查詢条件（不包括訂単状態等）</param>
        /// <returns>數量</returns>
        public static int GetOrdersNums(int type, string whereCondition)
        {
            // Counts the same set of orders that GetOrders pages through for the given state.
            return OrderDao.GetOrdersNums(type, whereCondition);
        }

        /// <summary>
        /// 符合查詢条件的網絡單數量
        /// </summary>
        /// <returns>數量</returns>
        public static int GetWebOrdersNums()
        {
            // Count that goes with GetWebOrders.
            return OrderDao.GetWebOrdersNums();
        }

        public static int GetRefundNums()
        {
            // Count that goes with GetRefund.
            return OrderDao.GetRefundNums();
        }

        public static bool CheckWebOrder()
        {
            // Pass-through check with no parameters.
            return OrderDao.CheckWebOrder();
        }
        public static DataTable GetWebOrderID()
        {
            return OrderDao.GetWebOrderID();
        }
        public static bool CheckReFund()
        {
            // Pass-through refund check.
            return OrderDao.CheckReFund();
        }

        public static bool CheckWebOrder(string traceNum, int webOrderId)
        {
            // Checks by trace number together with web order ID.
            return OrderDao.CheckWebOrder(traceNum, webOrderId);
        }

        #endregion
        /// <summary>
        /// 查詢當前已存在（發送到厨房）的訂単，規定時間之後倒序排列
        /// </summary>
        /// <returns></returns>
        public static DataTable GetExistOrder()
        {
            // Uses this terminal's EposId, so each terminal sees its own list.
            return OrderDao.GetExistOrder(Common.Common.EposId);
        }
        /// <summary>
        /// 訂単金額和現收総量比較，大達到訂単金額，0如default，EPOS未用價格，HOME包含平台收款
        /// </summary>
        /// <returns></returns>
        public static bool CheckOrderCost(int orderId)
        {
            // Returns true when OrderCost is no more than PayCost plus PointCost, with null
            // payments counted as 0.00. For example, cost 30 with 25 paid and 5 in points is true.
            // No row, or a null OrderCost, gives false.
            using (var dt = OrderDao.CheckOrderPay(orderId))
            {
                if (dt.Rows.Count > 0 && !dt.Rows[0]["OrderCost"].Equals(DBNull.Value))
                {

                    decimal existCash = !dt.Rows[0]["PayCost"].Equals(DBNull.Value) ?
                        Convert.ToDecimal(dt.Rows[0]["PayCost"]) : new decimal(0, 0, 0, false, 2);
                    decimal pointCash = !dt.Rows[0]["PointCost"].Equals(DBNull.Value) ?
                        Convert.ToDecimal(dt.Rows[0]["PointCost"]) : new decimal(0, 0, 0, false, 2);

                    return Convert.ToDecimal(dt.Rows[0]["OrderCost"]) <= existCash + pointCash;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the message rows stored for a type.
        /// </summary>
        public static DataTable GetMessage(int typeId) { return OrderDao.GetMessage(typeId); }

        /// <summary>
        /// A nonzero ID copies the first message row into MessageBean, and an ID of 0 blanks those
        /// fields. When the query returns no rows, MessageBean keeps its previous values.
        /// </summary>
        public static void InitMessage(int orderId)
        {
            if (orderId != 0)
            {
                using (var dt = OrderDao.GetOrderMessage(orderId))
                {
                    if (dt.Rows.Count != 0)
                    {
                        MessageBean.Email = dt.Rows[0]["Email"].ToString();
                        MessageBean.Phone = dt.Rows[0]["PhoneNumber"].ToString();
                        // WebOrderID must be non-null here, since Convert.ToInt32 throws on
                        // DBNull.
                        MessageBean.WebOrderId = Convert.ToInt32(dt.Rows[0]["WebOrderID"]);
                        MessageBean.CreateTime = dt.Rows[0]["CreatedTime"].ToString();
                        MessageBean.CustomerName = dt.Rows[0]["Name"].ToString();
                    }
                }
            }
            else
            {
                MessageBean.Email = "";
                MessageBean.Phone = "";
                MessageBean.WebOrderId = 0;
                MessageBean.CreateTime = "";
                MessageBean.CustomerName = "";
            }
        }

        public static void UpdateMessage(string message, int typeId)
        {
            OrderDao.UpdateMessage(message, typeId);
        }

        /// <summary>
        /// 會員付運費處理
        /// </summary>
        public static decimal CountDc()
        {
            // Only order type 2 gets a delivery charge; every other type returns 0. Web orders
            // keep the charge they arrived with.
            if (OrdersBean.OrderType != 2)
                return 0;
            // The config tests compare against a boxed short, so the stored IntFlag must come back
            // as Int16 to match.
            if (OrdersBean.IsWebOrder)
                return OrdersBean.DeliveryCharge;
            else if (LocalBean.Gc(79, "IntFlag").Equals((short)1))
            {
                // With config entry 79 on but no FloatFlag threshold, the current charge is
                // returned unchanged.
                if (LocalBean.Gc(79, "FloatFlag").Equals(DBNull.Value))
                    return OrdersBean.DeliveryCharge;
                // At or above the threshold, only the customer's charge above the base is billed.
                // For example, 4.50 against a base of 3.00 gives 1.50, and anything at or below
                // the base gives 0.
                if (OrdersBean.OrderCost >= Convert.ToDecimal(LocalBean.Gc(79, "FloatFlag")))
                {
                    if (OrdersBean.CustomerDeliveryCharge > LocalBean.BaseDeliveryCharge)
                        return OrdersBean.CustomerDeliveryCharge - LocalBean.BaseDeliveryCharge;
                    else
                        return 0;
                }
                // Below the threshold, a charge that is nonzero and differs from the default is
                // kept. Otherwise the default charge applies.
                if (OrdersBean.DeliveryCharge != 0 && OrdersBean.DeliveryCharge != OrdersBean.DefaultCharge)
                    return OrdersBean.DeliveryCharge;
                else
                    return OrdersBean.DefaultCharge;
            }
            else if ((LocalBean.IsCustomerPayDc)
            && LocalBean.Gc(22, "IntFlag").Equals((short)1))
            {
                // A NoDeliveryCharge of 0 turns the free-delivery threshold off. The
                // customer-specific charge is then used first, before the current and default
                // charges.
                if (LocalBean.NoDeliveryCharge != 0
                && OrdersBean.OrderCost >= LocalBean.NoDeliveryCharge)
                {
                    if (OrdersBean.CustomerDeliveryCharge > LocalBean.BaseDeliveryCharge)
                        return OrdersBean.CustomerDeliveryCharge - LocalBean.BaseDeliveryCharge;
                    else
                        return 0;
                }
                else
                {
                    if (OrdersBean.CustomerDeliveryCharge > 0)
                        return OrdersBean.CustomerDeliveryCharge;
                    else if (OrdersBean.DeliveryCharge != 0)
                        return OrdersBean.DeliveryCharge;
                    else
                        return OrdersBean.DefaultCharge;
                }
            }
            else
                return OrdersBean.DeliveryCharge;
        }

        public static void OrderPayDc(int orderId, string typeString)
        {
            // Records payment of the delivery charge with the given type text.
            OrderDao.OrderPayDc(orderId, typeString);
        }

        public static bool IsPaidDc(int orderId)
        {
            // Reports whether the delivery charge for the order is marked paid.
            return OrderDao.IsPaidDc(orderId);
        }
        /// <summary>
        /// 獲取打包菜單列表
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<OrderMenuItem> GetOrderSubTotalItem()
        {
            // Builds the summary lines shown under an order. This also writes the bean: the
            // delivery charge is recomputed through CountDc, the coupon discount is recomputed and
            // saved to the database as type 1, and this happens on every call.
            var items = new List<OrderMenuItem>();
            OrdersBean.DeliveryCharge = OrderBiz.CountDc();
            // With a coupon entity, the discount is OrderCost*Rate when Rate > 0, else Value
            // capped at OrderCost; for example, value 10 on an 8.00 order gives 8.00. Without an
            // entity it is 0.
            OrdersBean.CouponDiscount = OrdersBean.CpUsed.CpEtyId > 0 ? OrdersBean.CpUsed.Rate > 0 ?
                (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ?
                OrdersBean.OrderCost : OrdersBean.CpUsed.Value) : 0M;
            OrderBiz.UpdateCouponDiscount(OrdersBean.OrderId, 1, OrdersBean.CouponDiscount);
            items.Add(new OrderMenuItem()
            {
                ID = -1,
                Name = new string[]{"===","============",
                    "====="},
                Type = ItemType.单品11
            });
            // The subtotal adds the dish discounts back onto OrderCost; for example, cost 45 with
            // 5 of dish discounts shows 50.00. The Discount line below subtracts them again.
            items.Add(new OrderMenuItem()
            {
                ID = -1,
                Name = new string[]{"","Sub-Total:",
                    string.Format("{0:F2}",(OrdersBean.OrderCost+OrdersBean.OrderDishDisCount))},
                Type = ItemType.单品11
            });
            if (OrdersBean.OrderVat != 0)
            {
                // VAT is scaled by the share of the cost that remains after discount, points and
                // coupon. The discount is cost*(1-rate) when a rate is set, else CountPrice. For
                // example, cost 50, VAT 10, rate 0.9 and coupon 5 give 10*(50-5-5)/50 = 8.00. A
                // zero cost shows 0, so nothing is divided by zero.
                items.Add(new OrderMenuItem()
                {
                    ID = -1,
                    Name = new string[]{"","Vat:",
                    string.Format("{0:F2}",
                    OrdersBean.OrderCost != 0 ? 
                    OrdersBean.OrderVat * (OrdersBean.OrderCost- (OrdersBean.CountRate != -1 ? OrdersBean.OrderCost*(1-OrdersBean.CountRate) : OrdersBean.CountPrice) - OrdersBean.PointRedeem -
                                    (OrdersBean.CouponDiscount > 0M ? OrdersBean.CpUsed.Rate > 0
                                    ? (OrdersBean.OrderCost * OrdersBean.CpUsed.Rate) :
                                    (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ?
                                    OrdersBean.OrderCost : OrdersBean.CpUsed.Value) : 0M)) / OrdersBean.OrderCost
                     : 0)},
                    Type = ItemType.单品11
                });
            }
            
            // Lines for charges use ID 0 and ItemType.额外11. Summary lines use ID -1 and
            // ItemType.单品11.
            if (OrdersBean.OrderDepositPrice != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = 0,
                    Name = new string[]{"","Deposit Return Scheme:",
                    string.Format("{0:F2}",OrdersBean.OrderDepositPrice)},
                    Type = ItemType.额外11
                });
            }

            if (OrdersBean.DeliveryCharge != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = 0,
                    Name = new string[]{"","DeliveryCharge:",
                    string.Format("{0:F2}",OrdersBean.DeliveryCharge)},
                    Type = ItemType.额外11
                });
            }
            if (OrdersBean.PaymentFee != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = 0,
                    Name = new string[]{"","Online Payment Fee:",
                    string.Format("{0:F2}",OrdersBean.PaymentFee)},
                    Type = ItemType.额外11
                });
            }
            if (OrdersBean.ServiceFee != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = 0,
                    Name = new string[]{"","Online Service Fee:",
                    string.Format("{0:F2}",OrdersBean.ServiceFee)},
                    Type = ItemType.额外11
                });
            }
            // && binds tighter than ||, so the line shows when dish discounts exist or when a rate
            // other than 1 and -1 is set. With rate 0.9, cost 50 and dish discounts 5, it shows
            // -(5+5) = -10.00.
            if (OrdersBean.OrderDishDisCount!=0 || OrdersBean.CountRate != 1 && OrdersBean.CountRate != -1)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = -1,
                    Name = new string[]{"","Discount:",
                    string.Format("{0:F2}",(OrdersBean.OrderDishDisCount+OrdersBean.OrderCost * (1 - OrdersBean.CountRate))*-1)},
                    Type = ItemType.单品11
                });
            }
            if (OrdersBean.PointRedeem != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = -1,
                    Name = new string[]{"","Reward Discount:",
                    string.Format("{0:F2}",OrdersBean.PointRedeem*-1)},
                    Type = ItemType.单品11
                });
            }
            // The coupon line follows the entity ID, not whether the discount is nonzero.
            if (OrdersBean.CpUsed.CpEtyId > 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = -1,
                    Name = new string[]{"","Coupon Discount:",
                    string.Format("{0:F2}",OrdersBean.CouponDiscount*-1)},
                    Type = ItemType.单品11
                });
            }
            // Printed exactly as stored, without F2 formatting.
            if (OrdersBean.Calorie != 0)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = -1,
                    Name = new string[]{"","Calorie(kcal):",
                    OrdersBean.Calorie +""},
                    Type = ItemType.单品11
                });
            }

            // For type 5, DefaultCharge is shown as a service charge and is also added into the
            // total.
            if (OrdersBean.DefaultCharge !=0 && OrdersBean.OrderType == 5)
            {
                items.Add(new OrderMenuItem()
                {
                    ID = 0,
                    Name = new string[]{"","Service Charge:",
                    string.Format("{0:F2}",OrdersBean.DefaultCharge)},
                    Type = ItemType.额外11
                });
            }
            // With a rate set: OrderCost*CountRate plus delivery, payment fee, service fee,
            // deposit and the type-5 charge, minus points and coupon. Without a rate, OrderCost
            // minus CountPrice takes the place of the rate term. For example, cost 50, rate 0.9,
            // delivery 2.50 and coupon 5 give 45+2.5-5 = 42.50.
            items.Add(new OrderMenuItem()
            {
                ID = -1,
                Name = new string[]{"","Total:",
                    OrdersBean.CountRate!=-1 ? string.Format("{0:F2}",OrdersBean.OrderCost * OrdersBean.CountRate 
                    + OrdersBean.DeliveryCharge + OrdersBean.PaymentFee + OrdersBean.ServiceFee + OrdersBean.OrderDepositPrice 
                    + (OrdersBean.OrderType == 5 ? OrdersBean.DefaultCharge : 0) - OrdersBean.PointRedeem
                    - OrdersBean.CouponDiscount) :
                    string.Format("{0:F2}",OrdersBean.OrderCost + OrdersBean.DeliveryCharge + OrdersBean.PaymentFee + OrdersBean.ServiceFee + OrdersBean.OrderDepositPrice
                    + (OrdersBean.OrderType == 5 ? OrdersBean.DefaultCharge : 0) - OrdersBean.CountPrice
                    - OrdersBean.PointRedeem - OrdersBean.CouponDiscount)},
                Type = ItemType.单品11
            });
            items.Add(new OrderMenuItem()
            {
                ID = -1,
                Name = new string[]{"","Items:",
                    OrdersBean.OrderItems.ToString()},
                Type = ItemType.单品11
            });

            return items;
        }
        /// <summary>
        /// 積分返現積分
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="pointAmount"></param>
        public static void UpdateBonus(int orderId, decimal pointAmount)
        {
            // Pass-through to OrdersDao.UpdateBonus.
            OrdersDao.UpdateBonus(orderId, pointAmount);
        }
        /// <summary>
        /// 獲取訂単的該単的積分兌換明細
        /// </summary>
        /// <param name="orderId">訂単ID</param>
        /// <param name="isRealOrder">是否是現金訂単</param>
        public static void GetPointDetailByOrderId(int orderId, bool isRealOrder)
        {
            // Only the first row is read. Null columns, or no rows at all, give 0.00 for both
            // issue and redeem.
            using (var dt=OrdersDao.GetPointDetailByOrderId(orderId, isRealOrder))
            {
                if (null != dt && dt.Rows.Count > 0)
                {
                    OrdersBean.PointIssue = dt.Rows[0]["Issue"] != DBNull.Value ? Convert.ToDecimal(dt.Rows[0]["Issue"]) : new decimal(0, 0, 0, false, 2);
                    OrdersBean.PointRedeem = dt.Rows[0]["Redeem"] != DBNull.Value ? Convert.ToDecimal(dt.Rows[0]["Redeem"]) : new decimal(0, 0, 0, false, 2);
                }
                else
                {
                    decimal m = new decimal(0, 0, 0, false, 2);
                    OrdersBean.PointRedeem = m;
                    OrdersBean.PointIssue = m;
                }
            }
        }
        /// <summary>
        /// 更新订单优惠金额
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="typeId">订单类型 1现金订单 2网络订单</param>
        /// <param name="couponDiscount">优惠金额</param>
        public static void UpdateCouponDiscount(int orderId, int typeId, decimal couponDiscount)
        {
            // The discount is stored first, then VAT is recomputed, but only for type 2 orders.
            OrdersDao.UpdateCouponDiscount(orderId, typeId, couponDiscount);
            if (typeId == 2)
            {
                OrderDao.UpdateOrderVat(orderId);
            }
        }
        /// <summary>
        /// 下单使用卡券
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="cpdM">要使用的卡券</param>
        /// <param name="type">订单类型 1现金订单 2网络订单</param>
        public static void UseCoupon(int orderId, CouponDownModel cpdM, int type)
        {
            // Same VAT rule as UpdateCouponDiscount: only type 2 recomputes after the coupon is
            // attached.
            OrdersDao.UseCoupon(orderId, cpdM);
            if (type == 2)
            {
                OrderDao.UpdateOrderVat(orderId);
            }
        }
        /// <summary>
        /// 撤销下单时使用卡券
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="type">订单类型 1现金订单 2网络订单</param>
        public static void UndoCouponUse(int orderId, int type)
        {
            // Acts only when the loaded bean holds a coupon entity, whichever orderId is passed.
            // The order must therefore be loaded into OrdersBean first. The method undoes the use
            // for the current shift, sends a message with the type as text, then recomputes VAT.
            if (OrdersBean.CpUsed.CpEtyId > 0)
            {
                OrdersDao.UndoUseCoupon(orderId, type, LocalBean.ShiftId);
                SendMessageBiz.Send(new SendMessageBiz.StMessage() { Phone = "", Email = "", 
                    EmailText = "", MessagText = type.ToString(), OrderId = orderId, 
                    PlanId = -6, StaffId = StaffBean.StaffId });
                // Type 2 recomputes VAT on the order itself. Type 1 recomputes it on the bean's
                // linked real order, when there is one.
                if (type == 2)
                {
                    OrderDao.UpdateOrderVat(orderId);
                }
                if (type == 1 && OrdersBean.RealOrderId > 0)
                {
                    OrderDao.UpdateOrderVat(OrdersBean.RealOrderId);
                }
            }
        }
        /// <summary>
        /// 生成订单流水号二维码
        /// </summary>
        public static void CreateOrderNumQR()
        {
            // Starts CreateOrderNumQRMethod asynchronously and returns at once. No callback or
            // EndInvoke is attached, so failures are seen only in that method's own log entry.
            CreateOrderNumQRSync createQR = new CreateOrderNumQRSync(CreateOrderNumQRMethod);
            createQR.BeginInvoke(null, null);
        }
        /// <summary>
        /// Delegate type used only to run the QR method asynchronously.
        /// </summary>
        public delegate void CreateOrderNumQRSync();
        /// <summary>
        /// 订单打印加密支付订单流水号二维码
        /// </summary>
        public static void CreateOrderNumQRMethod()
        {
            try
            {
                // The image is made only when config entry 101 IntFlag is 1. A null value counts
                // as 0 and does nothing.
                int orderQrSwitch = LocalBean.Gc(101, "IntFlag").Equals(System.DBNull.Value) ? 0 : Convert.ToInt32(LocalBean.Gc(101, "IntFlag"));
                if (orderQrSwitch == 1)
                {
                    // The folder under the startup path is created on first use.
                    DirectoryInfo newDir = new DirectoryInfo(Path.Combine(Application.StartupPath, @"Print\OrderQR"));
                    if (!newDir.Exists)
                    {
                        newDir.Create();
                    }
                    // The image file is named after PayBean.RealOrderId, so it uses that bean and
                    // not OrdersBean, which PayOrders clears.
                    string outOrderId = "" + PayBean.RealOrderId;
                    // Amount in hundredths, then '#', trace number, '#' and a 14-digit time stamp.
                    // For example, 12.34 becomes "1234#" followed by the trace number and the
                    // time.
                    string info = (Convert.ToDecimal(OrdersBean.OrderCost) * 100).ToString("0") + "#" + OrdersBean.TraceNum + "#" + (DateTime.Now.ToString("yyyyMMddHHmmss")) + "";
                    string key = LocalBean.Gc(101, Convert.ToString("TextFlag")).Equals(System.DBNull.Value) ? "QR_KEY_PLACEHOLDER" : Convert.ToString(LocalBean.Gc(101, Convert.ToString("TextFlag")));

                    byte[] data = System.Text.Encoding.Default.GetBytes(info);
                    byte[] result = data;
                    for (int i = 0; i < data.Length; i++)
                    {
                        result[i] = Convert.ToByte(data[i] ^ key[i % key.Length]);
                    }

                    // A null shop ID becomes "0" in the encoded text.
                    string shopId = LocalBean.Gc(21, "IntFlag").Equals(System.DBNull.Value) ? "0" : Convert.ToString(LocalBean.Gc(21, "IntFlag"));
                    // The encoded text joins a fixed path with the shop ID and the plain info
                    // string.
                    var imgFile = string.Format("points.rewards.example/apache/app_loyalty/r/{0}/{1}",shopId,info);
                    ThoughtWorks.QRCode.Codec.QRCodeEncoder qrCodeEncoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();

                    // Byte mode, 4 pixels per module, the highest error correction level (H) and a
                    // fixed version 20. A version-20 symbol is 97 modules on a side.
                    qrCodeEncoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
                    qrCodeEncoder.QRCodeScale = 4;
                    qrCodeEncoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.H;
                    qrCodeEncoder.QRCodeVersion = 20;
                    ThoughtWorks.QRCode.Codec.QRCodeEncoder qr = qrCodeEncoder;

                    System.Drawing.Image img = qr.Encode(imgFile);
                    // The PNG is written into the same folder, under the real order ID.
                    img.Save(Path.Combine(Path.Combine(Application.StartupPath, @"Print\OrderQR"), outOrderId + ".png"));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a full folder or an encoding error, is only logged. The
                // caller has already returned and gets no signal.
                Common.Common.SaveLogicText(1, "CreateOrderNumQRMethod:\n" + ex.Message + "\n" + ex.StackTrace, true);
            }
        }

        public static void UpdateOrderInfo()
        {
            OrdersDao.UpdateOrderInfo();
        }
        /// <summary>
        /// 清除OrdersBean的客户相关信息
        /// </summary>
        public static void ClearCustomerInfo()
        {
            // Blanks every customer field in OrdersBean along with the fees and deposit, and then
            // resets the matching fields in CustomerBean, so neither bean keeps the previous
            // customer.
            OrdersBean.CustomerId = 0;
            OrdersBean.CustomerPhoneId = 0;
            OrdersBean.CustomerAddressId = 0;
            OrdersBean.CustomerPhone = "";
            OrdersBean.CustomerName = "";
            OrdersBean.CustomerAddress = "";
            // Zero in a local, assigned to both the current and the default delivery charge.
            decimal noCharge = 0;
            OrdersBean.DeliveryCharge = noCharge;
            OrdersBean.DefaultCharge = noCharge;
            OrdersBean.CustomerDistance = 0;
            OrdersBean.CustomerDeliveryCharge = 0;
            OrdersBean.TelPhone = "";
            OrdersBean.PaymentFee = 0;
            OrdersBean.ServiceFee = 0;
            OrdersBean.OrderDepositPrice = 0;
            // 更改用户信息
            CustomerBean.CustomerId = 0;
            CustomerBean.CustomerPhoneId = 0;
            CustomerBean.CustomerAddressId = 0;
            CustomerBean.CustomerAddress = "";
            CustomerBean.CustomerName = "";
            CustomerBean.CustomerPhone = "";
            CustomerBean.Charge = 0;
            CustomerBean.Distance = 0;
        }
        #region 充值卡
        /// <summary>
        /// BB初始化訂単充值卡使用明細
        /// </summary>
        /// <param name="realOrderId"></param>
        public static void InitRechargeCard(int realOrderId)
        {
            // Resets the card values first, so an order with no card record leaves them at 0 and
            // empty. Only the first matching row is read, and its Value must be non-null.
            OrdersBean.RechargeValue = 0; OrdersBean.RechargeCardCode = string.Empty;
            var pars = new[] { new SqlParameter("@OrderID", realOrderId) };
            using (var dt = Common.Common.SqlQueryDt("SELECT CardNumber, Value FROM OrderTransactionCharge WHERE OrderID = @OrderID", pars))
            {
                if (null != dt && dt.Rows.Count > 0)
                {
                    OrdersBean.RechargeValue = Convert.ToDecimal(dt.Rows[0]["Value"]);
                    OrdersBean.RechargeCardCode = dt.Rows[0]["CardNumber"].ToString();
                }
            }
        }
        /// <summary>
        ///結算BB使用充值卡
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="message"></param>
        /// <param name="value"></param>
        public static bool UseRechargeCard(int orderId, out string message, out decimal value)
        {
            // Uses the card and amount loaded by InitRechargeCard, so that method must run for
            // this order first. A value of 0 or less returns true and changes nothing.
            value = OrdersBean.RechargeValue;
            string cardNumber = OrdersBean.RechargeCardCode;
            message = "";
            if (value > 0)
            {
                // Converts the value to a negative count of hundredths; for example, 12.50 gives
                // -1250. Convert.ToInt32 rounds any finer fraction to the nearest even.
                int balanceChange = Convert.ToInt32(value * -100);
                RechargeCardBiz.RechargeCard(cardNumber, balanceChange, out message, orderId);
                // A non-empty message from the card service returns false before the charge record
                // is inserted.
                if (message.Length > 0)
                {
                    return false;
                }
                // The charge record is inserted only after the card balance change went through
                // without a message.
                const string sql = @"INSERT INTO OrderTransactionCharge (OrderID, CardNumber, Value, StaffId) 
                                                VALUES (@OrderID, @CardNumber, @Value, @StaffID)";
                var prams = new List<SqlParameter>();
                prams.Add(new SqlParameter("@OrderID", orderId));
                prams.Add(new SqlParameter("@CardNumber", cardNumber));
                prams.Add(new SqlParameter("@Value", value));
                prams.Add(new SqlParameter("@StaffID", StaffBean.StaffId));
                Common.Common.Sqlexec(sql, prams);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 單品10
        /// </summary>
        /// <returns></returns>
        public static decimal GetUpPriceRate()
        {
            // Reads FloatFlag of GlobalConfig row 116. A missing row, or a null value, gives 0.
            using (var dt = Common.Common.SqlQueryDt("select FloatFlag from GlobalConfig where id=116"))
            {
                return Convert.ToDecimal(dt != null && dt.Rows.Count > 0 ? 
                    (dt.Rows[0]["FloatFlag"].Equals(DBNull.Value) ? 
                    0 : Convert.ToDecimal(dt.Rows[0]["FloatFlag"])) : 0);
            }
        }
        #region 充分模板的訂單來源
        /// <summary>
        /// 充分模板的訂單來源
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static decimal GetOrderSource(int orderId, int type)
        {
            // Type 2 reads TempOrders, and every other type reads Orders. The source is returned
            // as a decimal, and a missing row or null value gives 0.
            var sql = type == 2 ? "SELECT OrderSource from TempOrders where ID = @OrderID" : 
                "SELECT OrderSource from Orders where ID = @OrderID";
            var par = new[] { new SqlParameter("@OrderID", orderId) };
            using (var dt = Common.Common.SqlQueryDt(sql, par))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    int orderSource = Convert.ToInt32(dt.Rows[0][0].Equals(DBNull.Value) ? 0 : dt.Rows[0][0]);
                    return orderSource;
                }
                return 0;
            }
        }
        #endregion 根據訂單Id得到訂單的來源
        /// <summary>
        /// 检查是否存在线上支付订单
        /// </summary>
        public static bool CheckOnlinePayment()
        {
            // Counts online transactions not yet handled (IsOperator 0) whose orders are not
            // cancelled. The result is true when the count is anything but "0".
            const string sql = @"SELECT COUNT(a.ID) FROM OrderOnlineTranaction a INNER JOIN Orders b ON a.OrderID = b.ID WHERE a.IsOperator = 0 AND b.IsCanceled = 0";
            var num = Common.Common.SqlGetId(sql, null).ToString();
                        
            return num != "0";
        }
        #region 單品1.8且不關閉在線支付訂單清除
        /// <summary>
        /// 單品1.8且不關閉在線支付訂單清除，將is_Operator置1
        /// </summary>
        /// <param name="orderId"></param>
        public static void UpdateOrderOnlinePayment(int orderId)
        {
            // Sets IsOperator to 1 on every transaction of the order. This takes the order out of
            // both CheckOnlinePayment and GetFirstOnlinePayment.
            var prams = new List<SqlParameter>();
            prams.Add(new SqlParameter("@OrderID", orderId));
            Common.Common.Sqlexec(@"UPDATE OrderOnlineTranaction SET IsOperator = 1 WHERE OrderID = @OrderID", prams);
        }
        #endregion
        /// <summary>
        /// 获取最早的一笔待展示的在线支付订单.
        /// </summary>
        public static DataTable GetFirstOnlinePayment()
        {
            // Selects one order with an unhandled online transaction. The inner joins exclude
            // orders lacking a customer, phone or address row. The empty PaidStatu column matches
            // the shape of the GetWebOrders rows.
            const string sql = @"SELECT TOP 1 a.ID, Cost, a.DeliveryCharge, PaymentFee, ServiceFee, DepositPrice, Name, PhoneNumber, Address, OrdertypeID, '' AS PaidStatu, CreatedTime FROM Orders a INNER JOIN Customer b ON a.CustomerID = b.ID INNER JOIN CustomerPhone c ON a.CustomerPhoneID = c.ID INNER JOIN CustomerAddress d ON a.CustomerAddressID = d.ID INNER JOIN OrderOnlineTranaction e ON e.OrderID = a.ID WHERE e.IsOperator = 0 AND a.IsCanceled = 0";
            
            // The table is returned without a using block, so disposing it is left to the caller.
            var result = Common.Common.SqlQueryDt(sql);

            return result;
        }

        /// <summary>
        /// 判断是否能取消网络单
        /// </summary>
        /// <returns></returns>
        public static bool AllowCancelWebOrder(int webOrderId)
        {
            // Whether the web order may be cancelled is decided by the DAO.
            return OrderDao.AllowCancelWebOrder(webOrderId);
        }

    }
}
