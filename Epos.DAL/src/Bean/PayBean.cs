using Epos.DAL.Model;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 支付临时变量
    /// </summary>
    public static class PayBean
    {
        public static int OrderId { get; set; }

        public static decimal Discount { get; set; }

        public static decimal PointDiscount { get; set; }

        public static decimal OrderCost { get; set; }

        public static decimal OrderVat { get; set; }

        public static decimal OrderDepositPrice { get; set; }

        public static decimal PayCost { get; set; }

        public static decimal PayChange { get; set; }

        public static decimal DeliveryCharge { get; set; }

        public static decimal Credit { get; set; }

        public static int RealOrderId { get; set; }

        public static decimal CouponDiscount { get; set; }

        public static CouponDownModel CpUsed { get; set; } = new CouponDownModel();

        public static string Pcode { get; set; } = "";

        public static decimal BonusAmount { get; set; }

        public static string VoucherId { get; set; } = "";

        /// <summary>
        /// 清空支付临时变量
        /// </summary>
        public static void ClearPayBean()
        {
            OrderId = 0;
            Discount = 0;
            PointDiscount = 0;
            OrderCost = 0;
            OrderVat = 0;
            OrderDepositPrice = 0;
            PayCost = 0;
            PayChange = 0;
            DeliveryCharge = 0;
            Credit = 0;
            RealOrderId = 0;
            CouponDiscount = 0;
            CpUsed = new CouponDownModel();
            Pcode = "";
            BonusAmount = 0;
            VoucherId = "";
        }
    }
}
