using Epos.DAL.Bean;
using Epos.DAL.Dao;

namespace Epos.DAL.Print
{
    /// <summary>
    /// 打印充值卡充值小票
    /// </summary>
    public static class PrintRechargeTopup
    {
        /// <summary>
        /// 打印充值小票
        /// </summary>
        /// <param name="price">充值金额（含货币符号）</param>
        /// <param name="tradeNo">交易号</param>
        /// <param name="cardNo">卡号</param>
        public static void PrintTopUpReceipt(string price, string tradeNo, string cardNo)
        {
            var rows = string.Format("<tr><td colspan='3' style='text-align:center'>{0}</td></tr>\r\n" +
                                     "<tr><td>Card No:</td><td colspan='2' style='text-align:right'>{1}</td></tr>\r\n" +
                                     "<tr><td>Top-up:</td><td colspan='2' style='text-align:right'>{2}</td></tr>\r\n" +
                                     "<tr><td>Trade No:</td><td colspan='2' style='text-align:right'>{3}</td></tr>\r\n" +
                                     "<tr><td>Staff:</td><td colspan='2' style='text-align:right'>{4}</td></tr>\r\n",
                PrinterDao.GetPrinterStoreName(), cardNo, price, tradeNo, StaffBean.StaffName);
            ReportPrinter.Print("Recharge Card Top-up", rows, "topup");
        }
    }
}
