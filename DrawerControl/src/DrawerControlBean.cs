namespace DrawerControl
{
    /// <summary>
    /// 钱箱共用数据
    /// </summary>
    static class DrawerControlBean
    {
        /// <summary>
        /// 芯烨打印机USB句柄
        /// </summary>
        public static int XP80Handel { get; set; }
    }
}
