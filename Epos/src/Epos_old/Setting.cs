namespace Epos_old
{
    /// <summary>
    /// GlobalConfig 的设置 ID
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// 菜名显示语言（IntFlag：1 名称1，2 名称2，3 两种都显示）
        /// </summary>
        public const int LANGUAGE = 87;
    }
}
