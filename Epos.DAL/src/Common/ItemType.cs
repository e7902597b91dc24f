namespace Epos.DAL.Common
{
    /// <summary>
    /// 菜单行类型（OrderMenuItem.Type）
    /// </summary>
    public static class ItemType
    {
        /// <summary>
        /// 单品行
        /// </summary>
        public const int 单品11 = 1;

        /// <summary>
        /// 额外费用行（送餐费等，可用加减调整送餐费）
        /// </summary>
        public const int 额外11 = 6;
    }
}
