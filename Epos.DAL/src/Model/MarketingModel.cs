/*
 * Holds marketing settings: on/off triggers for coupons and for order or coupon notifications by
 * email, text or receipt. It also carries branding and sender details, a currency code, and coupon
 * values such as ValidEndDays, CalculateRate and CouponId.
 */
namespace Epos.DAL.Model
{
    public class MarketingModel
    {
        /// <summary>
        /// Sets UnionID and Currency to -1 and BudgetPercentage to -1.0 rather than zero. It sets
        /// the brand, sender, website and image-path strings to empty. ClUrl is not touched and
        /// stays null, and the remaining numbers and flags stay 0 or false.
        /// </summary>
        public MarketingModel()
        {
            UnionID = Currency = -1;
            BudgetPercentage = -1.0f;
            BrandName = BrandSignature = SenderEmail = SenderName =
            BrandLogoUrl = UnionWebSite = EmailImagesPath = "";
        }

        public bool MarketingTrigger { get; set; }
        public int UnionID { get; set; }
        public bool NcCouponTrigger { get; set; }
        public float BudgetPercentage { get; set; }
        public bool OrderSentTrigger { get; set; }
        public bool OrderEmail { get; set; }
        public bool OrderText { get; set; }
        public bool CouponEmail { get; set; }
        public bool CouponText { get; set; }
        public bool CouponReceipt { get; set; }
        public string BrandName { get; set; }
        public string BrandSignature { get; set; }
        public string SenderEmail { get; set; }
        public string SenderName { get; set; }
        public int Currency { get; set; }
        public string BrandLogoUrl { get; set; }
        public string UnionWebSite { get; set; }
        public string ClUrl { get; set; }
        public string EmailImagesPath { get; set; }
        public int ValidEndDays { get; set; }
        public decimal CalculateRate { get; set; }
        public int CouponId { get; set; }
    }
}
