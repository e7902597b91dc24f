/*
 * Runs prepaid card operations against a back-office web handler and records top-ups locally. Each
 * remote call serializes a RechargeModel to JSON, AES-encrypts it, URL-encodes it and posts it to
 * RechargeUrl through Common.WebRequest under an action name, then parses the JSON reply into a
 * result type. RechargeCard and BindCard first fetch a verify code with GetVerifyCode and send it
 * with their request. RechargeCardTopup makes no web call and writes a row to the local database
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;

namespace Epos.DAL.Biz
{
    public static class RechargeCardBiz
    {
        /// <summary>
        /// Every remote call in this class posts to this one handler and names its action as the
        /// first argument to WebRequest.
        /// </summary>
        private static readonly string RechargeUrl = Common.Common.BackOfficeUrl + "WebApi/Recharge.ashx";

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="code">卡号</param>
        /// <param name="value">充值金额</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public static bool RechargeCard(string code, int value,  out string errorMessage, int orderId = 0, string receiptNo = "")
        {
            // An empty verify code means that request failed, and the recharge is then not sent.
            string verifyCode = GetVerifyCode();
            if (verifyCode.Length == 0)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            RechargeModel recharge = new RechargeModel
            {
                Code = code,
                Value = value,
                EposId = Common.Common.EposId,
                ShopId = Common.Common.ShopId,
                StaffId = StaffBean.StaffId,
                OrderId = orderId,
                VerifyCode = verifyCode,
                ReceiptNo = receiptNo
            };
            // JSON, then AES, then URL-encoding: the same envelope every request in this class
            // uses.
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            Common.Common.RequestResult req = Common.Common.WebRequest("RechargeByPos", postData, RechargeUrl);
            // An IntResult of 1 marks a failed request; any other value is taken as success and
            // StrResult is parsed.
            if (req.IntResult == 1)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            BaseResult baseResult = JsonConvert.DeserializeObject<BaseResult>(req.StrResult);
            if (baseResult == null)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            errorMessage = baseResult.ErrorMsg;
            // Success means the server sent an empty ErrorMsg; any text is passed back as the
            // error.
            return baseResult.ErrorMsg.Length == 0;
        }

        /// <summary>
        /// 充值采用本地记录
        /// </summary>
        /// <param name="code"></param>
        /// <param name="value"></param>
        /// <param name="receiptNo"></param>
        public static void RechargeCardTopup(string code, decimal value, string receiptNo, int staffId, string staffName, int shiftId)
        {
            // Writes only a local row and calls no web API; CreateTime comes from the database
            // server clock through GETDATE().
            const string sqlCmd = "INSERT INTO RechargeTopup(ShiftID,Value,StaffId,StaffName,CardNumber,ReceiptNo,CreateTime) " +
                                  "VALUES(@ShiftID,@Value,@StaffId,@StaffName,@CardNumber,@ReceiptNo,GETDATE())";
            SqlParameter[] param = new[]{
                                         new SqlParameter("@ShiftID", shiftId),
                                         new SqlParameter("@Value", value),
                                         new SqlParameter("@StaffId", staffId),
                                         new SqlParameter("@StaffName", staffName),
                                         new SqlParameter("@CardNumber", code),
                                         new SqlParameter("@ReceiptNo", receiptNo)
                                     };
            Common.Common.Sqlexec(sqlCmd, param, 0);
        }

        /// <summary>
        /// 根据卡号查询
        /// </summary>
        /// <param name="code">卡号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="type">1表示不查未激活的</param>
        /// <returns>CardModel</returns>
        public static List<CardModel> GetCardByCode(string code, out string errorMessage, int type = 1)
        {
            List<CardModel> resultModel = new List<CardModel>();
            RechargeModel recharge = new RechargeModel
            {
                Code = code,
                ShopId = Common.Common.ShopId
            };
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            // A type of 1 calls GetCardByCode, and any other value calls GetCardByNCode.
            Common.Common.RequestResult req = Common.Common.WebRequest(type == 1 ? "GetCardByCode" : "GetCardByNCode", postData, RechargeUrl);
            if (req.IntResult == 1)
            {
                errorMessage = "Query Web Api Failed";
                // A failure returns an empty list rather than null, with the error text set.
                return resultModel;
            }
            CardCodeList baseResult = JsonConvert.DeserializeObject<CardCodeList>(req.StrResult);
            if (baseResult == null)
            {
                errorMessage = "Query Web Api Failed";
                return resultModel;
            }
            errorMessage = baseResult.ErrorMsg;
            // With a reply, the list is whatever CodeList the JSON held, and errorMessage carries
            // the server's ErrorMsg even when cards come back.
            return baseResult.CodeList;
        }

        /// <summary>
        /// 根据电话查询
        /// </summary>
        /// <param name="phone">电话</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>CardModel</returns>
        public static List<CardModel> GetCardByPhone(string phone, out string errorMessage)
        {
            List<CardModel> resultModel = new List<CardModel>();
            RechargeModel recharge = new RechargeModel
            {
                Phone = phone,
                ShopId = Common.Common.ShopId
            };
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            Common.Common.RequestResult req = Common.Common.WebRequest("GetCardByPhone", postData, RechargeUrl);
            if (req.IntResult == 1)
            {
                errorMessage = "Query Web Api Failed";
                return resultModel;
            }
            CardCodeList baseResult = JsonConvert.DeserializeObject<CardCodeList>(req.StrResult);
            if (baseResult == null)
            {
                errorMessage = "Query Web Api Failed";
                return resultModel;
            }
            errorMessage = baseResult.ErrorMsg;
            return baseResult.CodeList;
        }


        /// <summary>
        /// Sends the terminal, shop and staff ids and reads the verify code from the reply's
        /// ErrorMsg field; both failure paths return an empty string, which RechargeCard and
        /// BindCard test for.
        /// </summary>
        private static string GetVerifyCode()
        {
            RechargeModel recharge = new RechargeModel
            {
                EposId = Common.Common.EposId,
                ShopId = Common.Common.ShopId,
                StaffId = StaffBean.StaffId
            };
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            Common.Common.RequestResult req = Common.Common.WebRequest("RequestVerifyCode", postData, RechargeUrl);
            if (req.IntResult == 1)
            {
                return "";
            }
            BaseResult baseResult = JsonConvert.DeserializeObject<BaseResult>(req.StrResult);
            if (baseResult == null)
            {
                return "";
            }
            return baseResult.ErrorMsg;
        }

        /// <summary>
        /// 绑定卡
        /// </summary>
        /// <param name="code"></param>
        /// <param name="phone"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static bool BindCard(string code, string phone, out string errorMessage)
        {
            string verifyCode = GetVerifyCode();
            if (verifyCode.Length == 0)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            RechargeModel recharge = new RechargeModel
             {
                 Code = code,
                 Phone = phone,
                 EposId = Common.Common.EposId,
                 ShopId = Common.Common.ShopId,
                 StaffId = StaffBean.StaffId,
                 VerifyCode = verifyCode
             };
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            Common.Common.RequestResult req = Common.Common.WebRequest("BindCard", postData, RechargeUrl);
            if (req.IntResult == 1)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            BaseResult baseResult = JsonConvert.DeserializeObject<BaseResult>(req.StrResult);
            if (baseResult == null)
            {
                errorMessage = "Query Web Api Failed";
                return false;
            }
            errorMessage = baseResult.ErrorMsg;
            return baseResult.ErrorMsg.Length == 0;
        }

        /// <summary>
        /// 查询卡日志
        /// </summary>
        /// <param name="code"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static string GetCardLog(string code, out string errorMessage)
        {
            string returnValue = string.Empty;
            // Stays empty on success, because the ErrorMsg in CardLogList is not read.
            errorMessage = string.Empty;
            const string outerFormater = "<table border='1' cellspacing='0' cellpadding='0'>" +
                                            "<tr><td style='width: 150px'>Store Name</td><td style='width: 130px'>Operator</td><td style='width: 120px'>Time</td></tr>" +
                                            "{Content}" +
                                            "</table>";
            // Placeholders are filled by string Replace for each entry; {ShopName} takes
            // item.OperatorName.
            const string rowFormater = "<tr><td>{ShopName}</td><td>{Value}</td><td>{Time}</td></tr>";

            RechargeModel recharge = new RechargeModel
            {
                Code = code
            };
            string postData = HttpUtility.UrlEncode(Aes.AesEncrypt(JsonConvert.SerializeObject(recharge)));
            Common.Common.RequestResult req = Common.Common.WebRequest("GetCardLog", postData, RechargeUrl);
            if (req.IntResult == 1)
            {
                errorMessage = "Query Web Api Failed";
                return returnValue;
            }
            CardLogList baseResult = JsonConvert.DeserializeObject<CardLogList>(req.StrResult);
            if (baseResult == null)
            {
                errorMessage = "Query Web Api Failed";
                return returnValue;
            }
            StringBuilder content = new StringBuilder();
            // The type checks come before the sign: type 4 is a bind and type 1 shows the value
            // reached; otherwise a negative value is a spend shown without its sign. Example:
            // Value -12.5 with type 2 becomes "Consumption 12.50".
            foreach (CardLogModel item in baseResult.List)
            {
                string valueContent;
                if (item.Type == 4)
                {
                    valueContent = "Bind Card";
                }
                else if (item.Type == 1)
                {
                    valueContent = string.Format("Topup To {0:F2}", item.Value);
                }
                else if (item.Value < 0)
                {
                    valueContent = string.Format("Consumption {0:F2}", item.Value * -1);
                }
                else
                {
                    valueContent = string.Format("Topup {0:F2}", item.Value);
                }
                content.Append(rowFormater
                    .Replace("{Value}", valueContent)
                    .Replace("{Time}", item.Time.ToString("yyyy-MM-dd HH:mm"))
                    .Replace("{ShopName}", item.OperatorName));
            }
            // A failure returns an empty string, so callers learn of it only through errorMessage.
            return outerFormater.Replace("{Content}", content.ToString());
        }
    }

    #region 类

    /// <summary>
    /// One request body for every action: each call fills only the fields it needs, and the rest
    /// are serialized with their default values.
    /// </summary>
    public class RechargeModel
    {
        /// <summary>
        /// Card number.
        /// </summary>
        public string Code;
        /// <summary>
        /// 充值金额
        /// </summary>
        public int Value;
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone;
        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode;
        /// <summary>
        /// EposId
        /// </summary>
        public int EposId;
        /// <summary>
        /// 员工Id
        /// </summary>
        public int StaffId;
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId;
        /// <summary>
        /// 订单Id，仅充值时有效
        /// </summary>
        public int OrderId;
        /// <summary>
        /// 收据号
        /// </summary>
        public string ReceiptNo;
    }

    #endregion
}
