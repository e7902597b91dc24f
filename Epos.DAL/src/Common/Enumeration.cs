namespace Epos.DAL.Common
{
    /// <summary>
    /// 枚举定义
    /// </summary>
    public static class Enumeration
    {
        /// <summary>
        /// 菜品类型（Dish.Advanced）
        /// </summary>
        public enum KindType
        {
            Pizza = 5,
            Combination = 8
        }

        /// <summary>
        /// 订单类型（OrderType.ID）
        /// </summary>
        public enum OrderType
        {
            Delivery = 2
        }

        /// <summary>
        /// Combination 打印方式（PrintSeparate / PartPrintSeparate）
        /// </summary>
        public enum CombinationPrintType
        {
            Vertical = 0,//单列，一行一个菜品
            OneMultipleRow = 1,//左右，一行一个菜品
            HorizonalMultipleRow = 2,//横向，菜品间以分隔符相隔
            OneGroup = 2//整组一行
        }

        /// <summary>
        /// 日志类型（LogType.ID）
        /// </summary>
        public enum LogicTextType
        {
            Error = 1
        }
    }
}
