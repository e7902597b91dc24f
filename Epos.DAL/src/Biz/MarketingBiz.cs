/*
 * Fetches coupons, advertisements and add-on services from the marketing DAO and stores the parsed
 * results in static fields on OrdersBean, and sends coupon-issue and undo messages through
 * SendMessageBiz. Each Begin method invokes a DAO call on a delegate asynchronously and passes
 * that delegate as the async state, so its Finish callback can cast it back and call EndInvoke. A
 * callback writes to OrdersBean only when the result code is 2 and the response text is not empty.
 * The coupon and first advertising paths also call the shared DoneAction with 0 after storing
 * their result.
 */
using System;
using Epos.DAL.Model;
using Epos.DAL.Bean;
using Epos.DAL.Dao;
using Newtonsoft.Json;
using RequestResult = Epos.DAL.Common.Common.RequestResult;

namespace Epos.DAL.Biz
{
    public class MarketingBiz
    {
        /// <summary>
        /// Set by each Begin method that takes a callback, so starting a second request before the
        /// first completes replaces the callback that both completions will invoke.
        /// </summary>
        public Action<int> DoneAction;

        /// <summary>
        /// Sends a message with plan id -4 for the order, passing the current shift id as the
        /// message text; the email fields are left empty.
        /// </summary>
        public static void NcCouponIssue(string mobile, int tempOrderId)
        {
            SendMessageBiz.Send(new SendMessageBiz.StMessage()
            {
                Phone =mobile,
                PlanId=-4,
                StaffId=StaffBean.StaffId,
                OrderId=tempOrderId,
                Email="",
                EmailText= "",
                MessagText = LocalBean.ShiftId.ToString()
            });
        }

        /// <summary>
        /// Sends a message with plan id -5, which differs from NcCouponIssue in the plan id and in
        /// leaving the message text empty.
        /// </summary>
        public static void NcCouponIssueUndo(string mobile, int tempOrderId)
        {
            SendMessageBiz.Send(new SendMessageBiz.StMessage()
            {
                Phone = mobile,
                PlanId = -5,
                StaffId = StaffBean.StaffId,
                OrderId = tempOrderId,
                Email = "",
                EmailText = "",
                MessagText = ""
            });
        }

        #region 获取卡券
        public void BeginGetCouponPos(CouponInquireModel cpiM, Action<int> doneAction)
        {
            DoneAction = doneAction;
            DlGetCouponPos cpDl = MarketingDao.GetCouponPos;
            AsyncCallback cpCb = FinishGetCouponPos;
            // The delegate is passed as the state object so FinishGetCouponPos can call EndInvoke
            // on the same instance.
            cpDl.BeginInvoke(cpiM, cpCb, cpDl);
        }

        /// <summary>
        /// Runs on the completing thread rather than the caller's thread, so DoneAction runs there
        /// too and is skipped on any failure code, empty response or Re other than 1.
        /// </summary>
        void FinishGetCouponPos(IAsyncResult ar)
        {
            DlGetCouponPos dl = (DlGetCouponPos)ar.AsyncState;
            RequestResult result = dl.EndInvoke(ar);
            if (result.IntResult == 2 && result.StrResult.Length > 0)
            {
                CouponDownResultModel cpM = JsonConvert.DeserializeObject<CouponDownResultModel>(result.StrResult);
                if (cpM.Re==1)
                {
                    cpM.DownloadTime = DateTime.Now;
                    if (cpM.CpList!=null)
                    {
                        foreach (CouponDownModel cdM in cpM.CpList)
                        {
                            // Converts each coupon's start and end dates to local time before they
                            // are stored.
                            cdM.StartDate = cdM.StartDate.ToLocalTime();
                            cdM.EndDate = cdM.EndDate.ToLocalTime();
                        }
                    }
                    OrdersBean.CouponDownResult = cpM;
                    if (DoneAction!=null)
                    {
                        DoneAction(0);
                    }
                }
            }
        }

        /// <summary>
        /// Synchronous form of the same DAO call; it returns the raw result without parsing or
        /// storing it.
        /// </summary>
        public static RequestResult GetCouponPos(CouponInquireModel cpiM)
        {
            return MarketingDao.GetCouponPos(cpiM);
        }
        #endregion

        #region 使用卡券
        public static RequestResult UseCouponFromPos(CouponDownModel cpdM)
        {
            return MarketingDao.UseCouponFromPos(cpdM);
        }
        #endregion

        #region 获取广告位
        /// <summary>
        /// Same pattern as BeginGetCouponPos, but the done callback fires only when the JSON
        /// deserializes to a non-null list.
        /// </summary>
        public void BeginGetAdvertising(string queryStr,Action<int> doneAction)
        {
            DoneAction = doneAction;
            DlGetAdvertings dlSend = MarketingDao.GetAdvertisings;
            AsyncCallback cb = FinishGetAdvertings;
            dlSend.BeginInvoke(queryStr, cb, dlSend);
        }

        void FinishGetAdvertings(IAsyncResult ar)
        {
            DlGetAdvertings dl = (DlGetAdvertings)ar.AsyncState;
            RequestResult result = dl.EndInvoke(ar);
            if (result.IntResult == 2 && result.StrResult.Length > 0)
            {
                var adModels = JsonConvert.DeserializeObject<System.Collections.Generic.List<AdvertisingModel>>(result.StrResult);

                if (adModels!=null)
                {
                    OrdersBean.Advertisings = adModels;
                    if (DoneAction!=null)
                    {
                        DoneAction(0);
                    }
                }
            }
        }

        /// <summary>
        /// Updates OrdersBean.Advertisings like BeginGetAdvertising but does not touch or invoke
        /// DoneAction.
        /// </summary>
        public void BeginGetAdvertising2(string queryStr)
        {
            DlGetAdvertings2 dlSend = MarketingDao.GetAdvertisings;
            AsyncCallback cb = FinishGetAdvertings2;
            dlSend.BeginInvoke(queryStr, cb, dlSend);
        }

        void FinishGetAdvertings2(IAsyncResult ar)
        {
            DlGetAdvertings2 dl = (DlGetAdvertings2)ar.AsyncState;
            RequestResult result = dl.EndInvoke(ar);
            if (result.IntResult == 2 && result.StrResult.Length > 0)
            {
                var adModels = JsonConvert.DeserializeObject<System.Collections.Generic.List<AdvertisingModel>>(result.StrResult);

                if (adModels != null)
                {
                    OrdersBean.Advertisings = adModels;
                }
            }
        }
        #endregion

        #region 获取加载项
        public void BeginGetAddService(int shopId)
        {
            DlGetAddService getAdService = MarketingDao.GetAddService;
            AsyncCallback cb = FinishGetAddService;
            getAdService.BeginInvoke(shopId, cb, getAdService);
        }

        /// <summary>
        /// An empty list does not replace the stored add-on list, so OrdersBean.AddServiceList
        /// keeps its previous value.
        /// </summary>
        void FinishGetAddService(IAsyncResult ar)
        {
            DlGetAddService dl = (DlGetAddService)ar.AsyncState;
            RequestResult result = dl.EndInvoke(ar);
            if (result.IntResult == 2 && result.StrResult.Length > 0)
            {
                var asModels = JsonConvert.DeserializeObject<System.Collections.Generic.List<AddServiceModel>>(result.StrResult);
                if (asModels.Count>0)
                {
                    OrdersBean.AddServiceList = asModels;
                }
            }
        }
        #endregion

        #region delegate
        /// <summary>
        /// Each delegate matches the signature of the DAO method it wraps, which is what makes
        /// BeginInvoke and EndInvoke available for that call.
        /// </summary>
        delegate RequestResult DlGetAdvertings(string queryStr);
        delegate RequestResult DlGetAdvertings2(string queryStr);

        delegate RequestResult DlGetAddService(int shopId);

        delegate RequestResult DlGetCouponPos(CouponInquireModel cpiM);
        #endregion
    }
}
