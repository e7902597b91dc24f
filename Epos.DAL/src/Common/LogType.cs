namespace Epos.DAL.Common
{
    /// <summary>
    /// 日志类型（LogType.ID）
    /// </summary>
    public enum LogType
    {
        Error = 1
    }
}
