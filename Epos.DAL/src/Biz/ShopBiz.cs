/*
 * Syncs shop account state between a remote service reached through ShopDao and the local
 * GlobalConfig table, and switches the shop offline or online. Status and registration data arrive
 * as JSON in StrResult, are deserialized with Json.NET, and are written into fixed GlobalConfig
 * rows: 25 and 97 for payment status, 108 and 109 for registration. Each ...Async method, and also
 * GoOffline and BackOnline, starts its work on the thread pool through delegate BeginInvoke and
 * returns at once. Only the offline/online pair has a completion callback, which broadcasts the
 * code "105" through SendMessageBiz.
 */
using Epos.DAL.Dao;
using Epos.DAL.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
using Epos.DAL.Common;
using System;

namespace Epos.DAL.Biz
{
    public class ShopBiz
    {
        public static void GetShopStatusAsync(int shopId)
        {
            DlGetShopStatus dlGetShopStatus = GetShopStatus;
            // There is no callback and no EndInvoke, so exceptions from the DAO call or the
            // database update never reach the caller.
            dlGetShopStatus.BeginInvoke(shopId, null, null);
        }

        /// <summary>
        /// 获取用户付费状态
        /// </summary>
        public static void GetShopStatus(int shopId)
        {
            // A JSON null reply deserializes to null and leaves GlobalConfig unchanged.
            ShopModel shop = JsonConvert.DeserializeObject<ShopModel>(ShopDao.GetShopStatus(shopId).StrResult);
            if (shop != null)
            {
                UpdateShopStatus(shop);
            }
        }


        /// <summary>
        /// 保存用户付费状态
        /// </summary>
        /// <param name="shop">用户付费状态</param>
        public static void UpdateShopStatus(ShopModel shop)
        {
            // Both updates run as one batch. Row 25 takes the status in IntFlag. Row 97 stores the
            // added days in IntFlag, the debt amount in FloatFlag and the debt date text in
            // TextFlag.
            string sql = "update GlobalConfig set IntFlag=@Statu where ID=25;update GlobalConfig set IntFlag=@AddDays,FloatFlag=@DebtAmount,TextFlag=@DebtDate where ID=97;";
            List<SqlParameter> list = new List<SqlParameter>();
            list.Add(new SqlParameter("@Statu", shop.Status));
            list.Add(new SqlParameter("@AddDays", shop.AddDays));
            list.Add(new SqlParameter("@DebtAmount", shop.DebtAmount));
            list.Add(new SqlParameter("@DebtDate", shop.DebtDateStr));
            Common.Common.Sqlexec(sql, list, 0);
        }

        public static void UpdateShopUsePosDateAsync(int shopId)
        {
            DlUpdateShopUsePosDate dlUpdateShopUsePosDate = UpdateShopUsePosDate;
            // Fire-and-forget like GetShopStatusAsync; the caller gets no sign of whether
            // ShopDao.UpdateShopUsePosDate succeeded.
            dlUpdateShopUsePosDate.BeginInvoke(shopId, null, null);
        }

        /// <summary>
        /// 更新用户使用POS时间
        /// </summary>
        public static void UpdateShopUsePosDate(int shopId)
        {
            ShopDao.UpdateShopUsePosDate(shopId);
        }

        public static void GetShopRegisterStatusAsync(int shopId)
        {
            DlGetShopRegisterStatus dlGetShopRegisterStatus = GetShopRegisterStatus;
            dlGetShopRegisterStatus.BeginInvoke(shopId, null, null);

        }

        /// <summary>
        /// 括侍注册
        /// </summary>
        /// <param name="shopId">POS key</param>
        public static void GetShopRegisterStatus(int shopId)
        {

            // Deserializes the service reply and hands the model to the overload below, which
            // ignores a null model.
            ShopRegisterModel shopRegisterModel = JsonConvert.DeserializeObject<ShopRegisterModel>(ShopDao.GetShopRegisterStatus(shopId).StrResult);

            GetShopRegisterStatus(shopRegisterModel);
        }

        /// <summary>
        /// 更新注册数据
        /// </summary>
        /// <param name="shopRegisterModel"></param>
        public static void GetShopRegisterStatus(ShopRegisterModel shopRegisterModel)
        {
            if (shopRegisterModel != null)
            {
                // A DBNull status skips the whole write, so rows 108 and 109 keep their old
                // values.
                if (!shopRegisterModel.RegisterStatus.Equals(DBNull.Value))
                {
                    List<SqlParameter> list;
                    // Row 108 gets the status in IntFlag and the registration date in TextFlag;
                    // row 109 gets the holder name in TextFlag.
                    string sql = @"UPDATE GlobalConfig
                                   SET IntFlag=@statu,TextFlag=@registerDate
                                   WHERE ID=108;UPDATE GlobalConfig
                                   SET TextFlag=@holdername WHERE ID=109;";
                    list = new List<SqlParameter>();
                    list.Add(new SqlParameter("@statu", shopRegisterModel.RegisterStatus));
                    list.Add(new SqlParameter("@holdername", shopRegisterModel.HolderName));
                    list.Add(new SqlParameter("@registerDate", shopRegisterModel.RegisterDate));
                    Common.Common.Sqlexec(sql, list, 0);
                }
            }
        }

        /// <summary>
        /// 设置店铺状态-离线
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="mins">暂停时间(0:暂停完);,-1:永久暂停</param>
        public static void GoOffline(int shopId, int typeId, int mins)
        {
            DlGoOffline dlGoOffline = GoOfflineMethod;
            AsyncCallback sendCallBack = FinishSetBusiness;
            // FinishSetBusiness runs on the pool thread once GoOfflineMethod ends, whether it
            // returned or threw. Any exception would only surface in EndInvoke, which is never
            // called.
            dlGoOffline.BeginInvoke(shopId, typeId, mins, sendCallBack, null);
        }

        /// <summary>
        /// 设置店铺状态 - 上线
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="typeId">类型ID</param>
        /// 
        public static void BackOnline(int shopId, int typeId)
        {
            DlBackOnline dlBackOnline = BackOnlineMethod;
            AsyncCallback sendCallBack = FinishSetBusiness;
            // Same flow as GoOffline: the callback sends "105" even if ShopDao.BackOnline fails.
            dlBackOnline.BeginInvoke(shopId, typeId, sendCallBack, null);
        }

        /// <summary>
        /// 完成设置Business:1)更新前台店铺状态；2)发送消息让菜单机更新店铺状态
        /// </summary>
        /// <param name="ar"></param>
        private static void FinishSetBusiness(IAsyncResult ar)
        {
            // Goes through the asynchronous Send(string), so this callback finishes before the
            // message actually leaves.
            SendMessageBiz.Send("105");
        }

        private static void GoOfflineMethod(int shopId, int typeId, int mins)
        {
            ShopDao.GoOffline(shopId, typeId, mins);
        }

        private static void BackOnlineMethod(int shopId, int typeId)
        {
            ShopDao.BackOnline(shopId, typeId);
        }

        private delegate void DlGoOffline(int shopId, int typeId, int mins);

        private delegate void DlBackOnline(int shopId, int typeId);

        private delegate void DlGetShopStatus(int shopId);

        private delegate void DlUpdateShopUsePosDate(int shopId);

        private delegate void DlGetShopRegisterStatus(int shopId);
    }
}
