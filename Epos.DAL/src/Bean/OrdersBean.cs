using System;
using System.Collections.Generic;
using System.Data;
using Epos.DAL.Model;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 当前订单
    /// </summary>
    public static class OrdersBean
    {
        public static bool IsTableFormProcess { get; set; }

        public static int SubDishNum { get; set; }

        public static int OrderSubDishNum { get; set; }

        public static int TempDishId { get; set; }

        public static int OrderDetailId { get; set; }

        public static string CountReason { get; set; } = "";

        public static int CountStaffId { get; set; }

        public static decimal CountPrice { get; set; }

        public static int OrderType { get; set; }

        public static int OrderId { get; set; }

        public static DataTable DtPayType { get; set; } = new DataTable();

        public static decimal ExistCash { get; set; }

        public static decimal OrderDishDisCount { get; set; }

        public static decimal OrderCost { get; set; }

        public static decimal CountRate { get; set; }

        public static decimal PointRedeem { get; set; }

        public static decimal OrderVat { get; set; }

        public static decimal DeliveryCharge { get; set; }

        public static decimal ServiceFee { get; set; }

        public static decimal OrderDepositPrice { get; set; }

        public static int CustomerId { get; set; }

        public static int RealOrderId { get; set; }

        public static int CustomerPhoneId { get; set; }

        public static int CustomerAddressId { get; set; }

        public static bool IsWebOrder { get; set; }

        public static int WebOrderId { get; set; }

        public static string TempTraceNum { get; set; } = "";

        public static string CustomerPhone { get; set; } = "";

        public static string RechargeCardNCode { get; set; } = "";

        public static decimal RechargeCardBalance { get; set; }

        public static decimal Credit { get; set; }

        public static decimal SelectCost { get; set; }

        public static decimal SelectVat { get; set; }

        public static decimal SelectDeposit { get; set; }

        public static decimal RechargeValue { get; set; }

        public static string RechargeCardCode { get; set; } = "";

        public static List<AddServiceModel> AddServiceList { get; set; } = new List<AddServiceModel>();

        public static int MenuId { get; set; }

        public static int DishClassType { get; set; }

        public static string CustomerAddress { get; set; } = "";

        public static decimal DefaultCharge { get; set; }

        public static CouponDownResultModel CouponDownResult { get; set; }

        public static CouponDownModel CpUsed { get; set; } = new CouponDownModel();

        public static string CustomerName { get; set; } = "";

        public static decimal CustomerDistance { get; set; }

        public static bool CustomerIsBlocked { get; set; }

        public static string LastOrderTime { get; set; } = "";

        public static string LastComplain { get; set; } = "";

        public static decimal ExistOnlinePayment { get; set; }

        public static decimal CouponDiscount { get; set; }

        public static decimal PaymentFee { get; set; }

        public static int CustomerAreaId { get; set; }

        public static string Pcode { get; set; } = "";

        public static string TraceNum { get; set; } = "";

        public static decimal CustomerDeliveryCharge { get; set; }

        public static string Email { get; set; } = "";

        public static bool CouponEasydishPay { get; set; }

        public static int NewOrderId { get; set; }

        public static bool IsProcessOrder { get; set; }

        public static int CustomerNum { get; set; }

        public static bool IsConvert { get; set; }

        public static int orderSource { get; set; }

        public static decimal upPriceRate { get; set; }

        public static List<AdvertisingModel> Advertisings { get; set; } = new List<AdvertisingModel>();

        public static string TelPhone { get; set; } = "";

        public static int OrderItems { get; set; }

        public static int Calorie { get; set; }

        /// <summary>
        /// 每种订单类型当天的细单号 (OrderTypeID - 1，最多 20 种，同 Dish.OrderTypeConstraint)
        /// </summary>
        public static int[] OrderInDayNumber { get; set; } = new int[20];

        public static DateTime CreateTime { get; set; }

        public static int CollectionTime { get; set; }

        public static int OrderTableId { get; set; }

        public static decimal PointIssue { get; set; }
    }
}
