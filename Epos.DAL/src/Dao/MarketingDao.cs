/*
 * Reads marketing coupon data for orders from CouponIssueByPOS and forwards coupon and advertising
 * requests to the back-office web API. Coupon rows carry a JSON MarketingModel that is
 * deserialized with Newtonsoft.Json. GetNcCouponCode also renders the coupon's claim URL as a QR
 * image on disk and builds an HTML receipt fragment from it and the current OrdersBean.OrderCost.
 * The web methods are thin wrappers over Common.Common.WebRequest, each passing an action name, a
 * request body and WebAPI.ashx under BackOfficeUrl.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Model;
using Newtonsoft.Json;
using ThoughtWorks.QRCode.Codec;
using System.IO;

using System.Net;
namespace Epos.DAL.Dao
{
    public class MarketingDao
    {
        /// <summary>
        /// 根据orderid或orderguid获取营销model
        /// </summary>
        public static MarketingModel GetMarketModel(string searchStr, Type valueType, string searchValue)
        {
            // Returned unchanged, as an empty model, when no coupon row matches.
            var marketObj = new MarketingModel();//营销类对象
            // The conversion gives the SQL parameter the requested type; a value that does not
            // convert throws before any query runs.
            object tempValue = Convert.ChangeType(searchValue, valueType);//参数类型转换
            // A column name cannot be a parameter, so it is wrapped in brackets with any ]
            // doubled. A null searchStr becomes [].
            var column = "[" + (searchStr ?? "").Replace("]", "]]") + "]";
            // Only type-3 coupons with IssueStatus above 0 are considered, and only the first
            // matching row is used.
            var sql = string.Format(@"select MarketingModel from CouponIssueByPOS where CouponTypeID=3 and IssueStatus>0 and {0}=@Value", column);
            using (DataTable tempCurrentOrderMarket = Common.Common.SqlQueryDt(sql, new[] { new SqlParameter("@Value", tempValue) }))
            {
                if (tempCurrentOrderMarket != null && tempCurrentOrderMarket.Rows.Count > 0)
                {
                    marketObj = JsonConvert.DeserializeObject<MarketingModel>(tempCurrentOrderMarket.Rows[0]["MarketingModel"].ToString());//获取对象
                }
            }
            return marketObj;
        }

        /// <summary>
        /// 获取nc优惠券凭据
        /// </summary>
        public static string GetNcCouponCode(int realOrderId)
        {
            // Stays empty unless a QR image is written and then found on disk.
            var printContent = "";

            string ncCode = "";
            string ncClaimUrl = "";
            MarketingModel ncMarket = new MarketingModel();

            const string sql =
                @"select Code,ClaimUrl,MarketingModel from CouponIssueByPOS where CouponTypeID=3 and IssueStatus>=1 and OrderID=@OrderID";
            SqlParameter[] parameters ={
                                                 new SqlParameter("@OrderID", realOrderId)
                                             };
            var tempCurrentOrderMarket = Common.Common.SqlQueryDt(sql, parameters);
            if (tempCurrentOrderMarket != null && tempCurrentOrderMarket.Rows.Count > 0)
            {
                ncCode = tempCurrentOrderMarket.Rows[0]["Code"].ToString();
                ncCode = ncCode.Replace("o", "0");//替换o为0
                ncClaimUrl = tempCurrentOrderMarket.Rows[0]["ClaimUrl"].ToString();
                ncMarket = JsonConvert.DeserializeObject<MarketingModel>(tempCurrentOrderMarket.Rows[0]["MarketingModel"].ToString());//获取对象
            }
            // The receipt section is built only when a coupon code exists and the model asks for a
            // coupon receipt.
            if (ncCode.Length > 0 && ncMarket.CouponReceipt)
            {
                //二维码存放地址
                DirectoryInfo folder = new DirectoryInfo(Path.Combine(Application.StartupPath, @"Print\NcCouponQR"));
                if (!folder.Exists)
                {
                    folder.Create();
                }

                //创建二维码储存
                var qr = new QRCodeEncoder
                {
                    QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                    QRCodeScale = 3,//像素corext基础上大小
                    QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q,//存放量
                    QRCodeVersion = 0//大小
                };


                try
                {
                    // The QR image encodes the claim URL and is saved as the code plus .png, so a
                    // repeated code overwrites the earlier file.
                    var bmp = qr.Encode(ncClaimUrl);
                    //截图地址式绝对地址
                    string cloudChartFilePath = Path.Combine(folder.ToString(), ncCode + ".png");
                    bmp.Save(cloudChartFilePath);
                    if (File.Exists(cloudChartFilePath))
                    {
                        const string temp_code =
                           "\r\n<br/>" +
                           "\r\n<div style='float:left;width:100%;border:1px solid;border-radius:5px'>" +
                           "\r\n<div style='float:left;width: 40%'><table style='width: 100%'><tr><td><img src='file:///{0}/Print/NcCouponQR/{1}.png' /></td></tr><tr><td>{1}</td></tr></table></div>" +
                           "\r\n<div style='float:right;width: 60%'><table><tr><td style='font-size: 16px;font-weight: bold'>{3}{2:N2} Off</td></tr><tr><td>valid {4} day(s), scan QR code for more information. mention the coupon when you order again.</td></tr><tr><td><span style='font-style: italic'>Powered by {5}</span></td></tr></table></div>" +
                           "\r\n</div>\r\n";
                        // The amount is rounded up to one decimal and shown with two: a rate of
                        // 0.1 on a cost of 23.45 gives 2.345, times 10 is 23.45, the ceiling is
                        // 24, and divided by 10 it is 2.4, printed as 2.40. Currency 1 puts €
                        // before the amount, 2 puts £, and any other value puts no symbol.
                        printContent = string.Format(temp_code, Environment.CurrentDirectory.Replace(@"\", "/"),
                          ncCode,
                          Math.Ceiling(ncMarket.CalculateRate * OrdersBean.OrderCost * 10) / 10,
                          ncMarket.Currency == 1 ? "€" : ncMarket.Currency == 2 ? "£" : "",
                          ncMarket.ValidEndDays,
                          ncMarket.BrandName);
                    }
                    else
                    {
                        printContent = "";
                    }
                }
                catch (Exception)
                {

                }

            }


            // Any exception while encoding, saving or formatting leaves printContent empty,
            // because the HTML is assigned only as the last step.
            return printContent;

        }

        /// <summary>
        /// 获取BackOffice中所有优惠卷信息
        /// </summary>
        /// <param name="cpiM">Post请求参数Model</param>
        /// <returns>Json字符串</returns>
        public static Common.Common.RequestResult GetCouponPos(CouponInquireModel cpiM)
        {
            // For search type 1, CheckCellPhone normalizes the search text and writes it back into
            // the caller's model before the model is sent as JSON.
            if (cpiM.SearchType == 1)
            {
                cpiM.SearchStr = Common.Common.CheckCellPhone(cpiM.SearchStr);
            }
            return Common.Common.WebRequest("GetCouponsPos", JsonConvert.SerializeObject(cpiM),
                Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// 使用指定的优惠卷
        /// </summary>
        /// <param name="cpdM">Post请求参数Model</param>
        /// <returns>Json字符串</returns>
        public static Common.Common.RequestResult UseCouponFromPos(CouponDownModel cpdM)
        {
            // Only the coupon entity ID is sent, as plain text, not the whole model.
            return Common.Common.WebRequest("UseCouponFromPos", cpdM.CpEtyId.ToString(),
                Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// 获取广告语
        /// </summary>
        /// <param name="queryStr"></param>
        /// <returns></returns>
        public static Common.Common.RequestResult GetAdvertisings(string queryStr)
        {
            const string url = "WebAPI/WebAPI.ashx";
            // queryStr is sent unchanged as the request body.
            return Common.Common.WebRequest("GetAdvertising", queryStr, Common.Common.BackOfficeUrl + url);
        }

        /// <summary>
        /// 获取增值服务内容
        /// </summary>
        /// <param name="shopId">餐厅Id</param>
        /// <returns>Json字符串</returns>
        public static Common.Common.RequestResult GetAddService(int shopId)
        {
            // The shop ID is sent as its decimal string.
            return Common.Common.WebRequest("GetAddService", shopId.ToString(),
                Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }
    }
}
