namespace Epos.Bean
{
    /// <summary>
    /// GlobalConfig 的 ID
    /// </summary>
    public static class SystemConfigId
    {
        public const int CdpFloatOp = 48;//时段内司机送餐费
        public const int CdpFloatComso = 49;//时段外司机送餐费
        public const int ChargeAll = 50;//取消的订单也计送餐费
    }
}
