namespace Epos.DAL.Common
{
    /// <summary>
    /// 日志类型（LogType.ID），SaveLogicText 用
    /// </summary>
    public enum EmLogicText
    {
        Exception = 1
    }
}
