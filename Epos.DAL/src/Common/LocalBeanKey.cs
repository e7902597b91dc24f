namespace Epos.DAL.Common
{
    /// <summary>
    /// LocalBean.Gc 的 GlobalConfig ID
    /// </summary>
    public enum LocalBeanKey
    {
        FloatFlag = 10//默认送餐费（FloatFlag）
    }
}
