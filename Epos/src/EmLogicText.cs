namespace Epos
{
    /// <summary>
    /// 日志类型 (LogType.ID, Common.SaveLogicText)
    /// </summary>
    public enum EmLogicText
    {
        Exception = 1
    }
}
