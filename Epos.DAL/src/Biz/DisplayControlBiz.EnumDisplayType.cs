namespace Epos.DAL.Biz
{
    public static partial class DisplayControlBiz
    {
        /// <summary>
        /// 客显显示类型
        /// </summary>
        public enum EnumDisplayType
        {
            OrderTotal = 2,//总价
            CashPay = 3//金额
        }
    }
}
