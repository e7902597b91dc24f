/*
 * Event data that carries one order id as a string; it starts empty and can be changed after
 * construction.
 */
using System;

namespace EposControl
{
    public class OrderEventArgs : EventArgs
    {
        private string orderIdStr="";

        public OrderEventArgs(string orderId)
        {
            orderIdStr = orderId;
        }

        public string orderId
        {
            get { return orderIdStr; }
            set { orderIdStr = value; }
        }
    }
}
