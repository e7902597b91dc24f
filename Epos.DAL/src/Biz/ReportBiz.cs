/*
 * Wraps a report web service client held in one static field, so every method shares it. Each
 * argument, plus Common.ShopId, is AES-encrypted before it is sent. The Begin* calls run
 * asynchronously and deliver their result to the caller's AsyncCallback; an exception thrown while
 * a call starts is logged through SaveLogicText and not rethrown. The constructor sets the service
 * URL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Biz
{
    public class ReportBiz
    {
        public ReportBiz()
        {
            // The URL set here goes on the static client, so it applies to every later static
            // call; the setting read through LocalBean.Gc replaces the fixed default when it is
            // not DBNull.
            rws.Url = LocalBean.Gc(106, "TextFlag").Equals(DBNull.Value)
                          ? "http://www.report-host.example/backoffice/reportwebservice.asmx"
                          : LocalBean.Gc(106, "TextFlag").ToString();
        }

        private static ReportWebService rws = new ReportWebService();

        /// <summary>
        /// 网页具有非常脆弱的验证，多线程的时候会导至转发等一系列珍bug
        /// </summary>
        /// <param name="email">邮箱</param>
        /// <param name="password">密码</param>
        /// <param name="FinishReportAdminLogin">回调</param>
        public static void ReportAdminLogin(string email, string password, AsyncCallback FinishReportAdminLogin)
        {
            try
            {
                // Only exceptions raised while the call starts are caught here; the result arrives
                // in the callback.
                rws.BeginAdminLogin(Aes.AesEncrypt(email), Aes.AesEncrypt(password), Aes.AesEncrypt(Common.Common.ShopId.ToString()), FinishReportAdminLogin, null);
            }
            catch (Exception exp)
            {
                Common.Common.SaveLogicText(1, exp.Message + "\n" + exp.StackTrace, true);
            }
        }

        public static void GetBusinessId(DateTime startTime, AsyncCallback FinishGetBusinessId)
        {
            try
            {
                string reportdate1 = Aes.AesEncrypt(startTime.ToString("yyyy-MM-dd"));
                // The range runs from the start day to the same day one month later, both written
                // as yyyy-MM-dd before encryption.
                string reportdate2 = Aes.AesEncrypt(startTime.AddMonths(1).ToString("yyyy-MM-dd"));
                rws.BeginGetBusinessId(reportdate1, reportdate2, Aes.AesEncrypt(Common.Common.ShopId.ToString()), FinishGetBusinessId, null);
            }
            catch (Exception e)
            {
                Common.Common.SaveLogicText(1, e.Message + "\n" + e.StackTrace, true);
            }
        }

        public DataTable GetBusinessId(DateTime startTime)
        {
            DataTable dt = new DataTable();
            try
            {
                string reportdate1 = Aes.AesEncrypt(startTime.ToString("yyyy-MM-dd"));
                string reportdate2 = Aes.AesEncrypt(startTime.AddMonths(1).ToString("yyyy-MM-dd"));
                dt = rws.GetBusinessId(reportdate1, reportdate2, Aes.AesEncrypt(Common.Common.ShopId.ToString())).Tables[0];
            }
            catch (Exception e)
            {
                Common.Common.SaveLogicText(1, e.Message + "\n" + e.StackTrace, true);
            }
            // On an error, the empty table created above is returned.
            return dt;
        }

        public static void GetBusinessReportData(string businessId, AsyncCallback FinishGetBusinessReportData)
        {
            try
            {
                rws.BeginGetBusinessReportDataNew(Aes.AesEncrypt(businessId.ToString()), Aes.AesEncrypt(Common.Common.ShopId.ToString()), FinishGetBusinessReportData, null);
            }
            catch (Exception e)
            {
                Common.Common.SaveLogicText(1, e.Message + "\n" + e.StackTrace, true);
            }
        }
    }
}
