using System;

namespace EposControl
{
    /// <summary>
    /// 订单列表选中行改变时传递选中的菜
    /// </summary>
    public class MenuControlEventArgs : EventArgs
    {
        public MenuControlEventArgs(OrderMenuItem item)
        {
            Item = item;
        }

        public OrderMenuItem Item { get; private set; }
    }
}
