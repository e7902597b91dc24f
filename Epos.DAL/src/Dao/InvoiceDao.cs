namespace Epos.DAL.Dao
{
    /// <summary>
    /// 店铺账单
    /// </summary>
    public class InvoiceDao
    {
        /// <summary>
        /// 下载Shop Bills
        /// </summary>
        /// <param name="shopId">ShopID</param>
        /// <returns>List&lt;BillPosModel&gt; 的 JSON</returns>
        public static Common.Common.RequestResult GetBills(int shopId)
        {
            return Common.Common.WebRequest("GetBills", shopId.ToString(), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }
    }
}
