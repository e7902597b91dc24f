namespace Epos.DAL.Biz
{
    /// <summary>
    /// 后台接口返回结果
    /// </summary>
    public class BaseResult
    {
        public string ErrorMsg;//空为成功
    }
}
