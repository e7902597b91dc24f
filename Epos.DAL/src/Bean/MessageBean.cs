using Epos.DAL.Biz;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 网上订单的顾客消息
    /// </summary>
    public static class MessageBean
    {
        public static string Email { get; set; } = "";

        public static string CustomerName { get; set; } = "";

        public static string Phone { get; set; } = "";

        public static int WebOrderId { get; set; }

        public static string CreateTime { get; set; } = "";

        /// <summary>
        /// 读取当前订单的顾客消息
        /// </summary>
        public static void GetMessage()
        {
            OrderBiz.InitMessage(OrdersBean.OrderId);
        }

        public static void ClearMessage()
        {
            OrderBiz.InitMessage(0);
        }
    }
}
