using System;

namespace EposControl
{
    /// <summary>
    /// 网络订单列表中一行的数据
    /// </summary>
    public class WebOrderModel
    {
        public int OrderID { get; set; }

        public string OrderName { get; set; }

        public string OrderPhone { get; set; }

        public string OrderAddress { get; set; }

        public string OrderCost { get; set; }

        public int OrderType { get; set; }

        public string OrderPaidStatu { get; set; }

        public DateTime OrderTime { get; set; }

        public string TableName { get; set; }
    }
}
