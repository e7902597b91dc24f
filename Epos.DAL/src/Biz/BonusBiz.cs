using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// 积分（Bonus）平台：交易以 TraceNum 标识，顾客以 Pcode 标识
    /// </summary>
    public static class BonusBiz
    {
        /// <summary>
        /// 取消该交易的积分
        /// </summary>
        public static void CancelBonus(string traceNum, string pcode)
        {
            BonusRequest("CancelBonus", traceNum + "|" + pcode);
        }

        /// <summary>
        /// 取消该交易的积分使用
        /// </summary>
        public static void CancelUsePoint(string traceNum)
        {
            BonusRequest("CancelUsePoint", traceNum);
        }

        /// <summary>
        /// 提交现金交易的积分
        /// </summary>
        /// <param name="traceNum"></param>
        /// <param name="flag">0 更换消费者账号，1 不再使用消费者账号</param>
        public static void SubmitCashPoint(string traceNum, string flag)
        {
            BonusRequest("SubmitCashPoint", traceNum + "|" + flag);
        }

        /// <summary>
        /// 订单积分提交：临时交易号换为正式交易号
        /// </summary>
        public static void SubmitCashTempTrackNum(string tempTraceNum, string traceNum)
        {
            OrderDao.SubmitCashTempTrackNum(tempTraceNum, traceNum);
            BonusRequest("SubmitCashTempTrackNum", tempTraceNum + "|" + traceNum);
        }

        private static void BonusRequest(string operaType, string data)
        {
            var result = Common.Common.WebRequest(operaType, data, Common.Common.BonusApiUrl);
            if (result.IntResult != 2)
            {
                Common.Common.SaveLogicText(3, operaType + " " + data + " failed:" + result.Reason, true);
            }
        }
    }
}
