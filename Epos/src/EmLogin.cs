namespace Epos
{
    /// <summary>
    /// 登录结果 (LoginBiz.CheckStaff: 0 用户不存在, 1 成功)
    /// </summary>
    public enum EmLogin
    {
        NoExistUser = 0,
        Success = 1,
        NoNetwork = 2
    }
}
