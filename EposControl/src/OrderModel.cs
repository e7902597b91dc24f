using System;

namespace EposControl{
    /// <summary>
    /// Plain property bag with no checks. Strings stay null until set, and orderStartTime stays
    /// DateTime.MinValue.
    /// </summary>
    public class OrderModel{
        /// <summary>
        /// The order iD, which was generated from server
        /// </summary>
        public int orderId{get;set;}
        /// <summary>
        /// The activation url.
        /// </summary>
        public string orderUrl{get;set;}
        /// <summary>
        /// The order start time.
        /// </summary>
        public DateTime orderStartTime{get;set;}
        /// <summary>
        /// Order Type Name.
        /// </summary>
        public string orderTypeName {get;set;}
        /// <summary>
        /// Order Type Id.
        /// </summary>
        public int orderTypeId {get;set;}
        /// <summary>
        /// In day number for 7/8/9
        /// </summary>
        /// <value>In day number for 7/8/9</value>
        public int inDayNumber{get;set;}

        public int wbbHeight { get; set; }
    }
}
