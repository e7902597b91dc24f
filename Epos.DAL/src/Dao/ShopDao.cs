/*
 * Sends status calls about the shop to the back-office web API and works out from local
 * opening-time tables whether the shop is currently taking business. The status, register and date
 * calls, GoOffline and BackOnline each pass a method name and text arguments to WebAPI.ashx under
 * Common.BackOfficeUrl. GetShopBusiness runs IsInBusiness for types 0, 2 and 3 and packs each
 * answer with its enable flag, displayed time areas and closed text into an OtModel. IsInBusiness
 * compares the server time with today's and yesterday's ShopOpenTime ranges and the offline end
 * times stored with them.
 */
using Epos.DAL.Bean;
using Epos.DAL.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 店铺
    /// </summary>
    public class ShopDao
    {
        /// <summary>
        /// 查询Shop Status
        /// </summary>
        /// <param name="shopId">ShopID</param>
        /// <returns>OnLine Status</returns>
        public static Common.Common.RequestResult GetShopStatus(int shopId)
        {
            return Common.Common.WebRequest("GetShopStatus", shopId.ToString(), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// 查询Shop Register Status
        /// </summary>
        /// <param name="shopId">ShopID</param>
        /// <returns>Shop Register Status</returns>
        public static Common.Common.RequestResult GetShopRegisterStatus(int shopId)
        {
            return Common.Common.WebRequest("GetShopRegisterStatus", shopId.ToString(), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// UpdateShopUsePosDate
        /// </summary>
        /// <param name="shopId">ShopID</param>
        /// <returns>UpdateShopUsePosDate</returns>
        public static Common.Common.RequestResult UpdateShopUsePosDate(int shopId)
        {
            return Common.Common.WebRequest("UpdateShopUsePosDate", shopId.ToString(), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// Shop go offline
        /// </summary>
        /// <param name="shopId">Shop Id</param>
        /// <param name="typeId">Shop Type Id</param>
        /// <param name="mins">Shop offline mins</param>
        /// <returns>WebRequest Result - IsSuccess;ErrMsg;Data</returns>
        public static Common.Common.RequestResult GoOffline(int shopId, int typeId, int mins)
        {
            // The minutes are sent as text in the third argument slot.
            return Common.Common.WebRequest("GoOffline", shopId.ToString(), typeId.ToString(), mins.ToString(), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// BackOnline
        /// </summary>
        /// <param name="shopId">Shop Id</param>
        /// <param name="typeId">Shop Type Id</param>
        /// <returns>WebRequest Result - IsSuccess;ErrMsg;Data</returns>
        public static Common.Common.RequestResult BackOnline(int shopId, int typeId)
        {
            // An empty string fills the minutes slot, so the same four-argument WebRequest form is
            // used as in GoOffline.
            return Common.Common.WebRequest("BackOnline", shopId.ToString(), typeId.ToString(), "", Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

        /// <summary>
        /// 获取当前时间所在的营业时间段
        /// </summary>
        /// <returns>营业时间段</returns>
        public static List<OtModel> GetShopBusiness()
        {
            var list = new List<OtModel>();
            // The list keeps the order 0, 2, 3, one entry per type.
            foreach (var type in new[] { 0, 2, 3 })
            {
                // Each type starts from empty text and false, because IsInBusiness only appends to
                // these ref values or sets them under certain conditions.
                string timeAreaOut = "";
                bool isEnable = false;
                string otherInfo = "";
                bool otm = IsInBusiness(type, ref timeAreaOut, ref isEnable, ref otherInfo);
                list.Add(new OtModel() { otm = otm, isEnable = isEnable, oType = type, otArea = timeAreaOut, closeStr = otherInfo });
            }
            return list;

        }

        /// <summary>
        /// 判断当前整数单位时间点是否处于营业时间
        /// 在营业时间点会在Loop过程中被捕获呈现Online状态；非营业时间点会提早离开Loop返回Offline状态
        /// </summary>
        /// <returns>营业状态</returns>
        public static bool IsInBusiness(int type, ref string timeAreaOut, ref bool isEnable, ref string closedStr)
        {
            // Holds yesterday's labels. They are copied to timeAreaOut only when yesterday's
            // ranges decide the result.
            string timeAreaName = "";       // 用来记录配置的人看到的营业状态
            //  Retrieve ServerTime (Ignore TimeZone)
            var now = Common.Common.ServerTime;

            //  Convert WeekDayId
            var weekdayId = Convert.ToInt32(now.DayOfWeek);
            // DayOfWeek puts Sunday at 0; mapping it to 7 gives weekdays Monday 1 to Sunday 7.
            if (weekdayId == 0)
            {
                weekdayId = 7;
            }
            // The previous day wraps the same way, so Monday (1) looks back to 7.
            var weekdayIdOld = weekdayId - 1;//前一天时间
            if (weekdayIdOld == 0)
            {
                weekdayIdOld = 7;
            }

            #region 构建SQL
            // Three result sets: the ShopOpen settings for the type, then today's and yesterday's
            // time rows of the first matching ShopOpen, each ordered by ID.
            var strSql =
                @"select * from ShopOpen where [Type]=@Type;
select * from ShopOpenTime where FID=(select top 1 ID from ShopOpen where [Type]=@Type) and [WeekDay]=@WeekDay order by ID;
select * from ShopOpenTime where FID=(select top 1 ID from ShopOpen where [Type]=@Type) and [WeekDay]=@WeekDayOld order by ID;";
            #endregion

            // The offline times default to one hour ago, so the "now after OfflineEndTime" tests
            // pass when no offline period is stored.
            var bt = new BusinessTime() { WeekDayId = weekdayId, TimeList = new List<string>(), IsClosed = 0, OfflineStartTime = now.AddHours(-1), OfflineEndTime=now.AddHours(-1) };
            var ot = new BusinessTime() { WeekDayId = weekdayIdOld, TimeList = new List<string>(), IsClosed = 0, OfflineStartTime = now.AddHours(-1), OfflineEndTime=now.AddHours(-1)};
            // r1 and r2 hold display labels in step with the TimeList entries, either the range
            // text or "Closed Today".
            var r1 = new List<string>();
            var r2 = new List<string>();
            using (var ds = Common.Common.SqlQuery(strSql,
                                            new[]
                                                {
                                                    new SqlParameter("@Type", type),
                                                    new SqlParameter("@WeekDay", weekdayId),
                                                    new SqlParameter("@WeekDayOld", weekdayIdOld)
                                                }, false))
            {
                // If the query does not give three tables, the lists stay empty and isEnable keeps
                // the caller's value.
                if (ds != null && ds.Tables.Count == 3)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Equals(true) matches only a boxed boolean true, so a null IsOn counts as
                        // off.
                        isEnable = ds.Tables[0].Rows[0]["IsOn"].Equals(true);
                    }
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        // A null IsClosed is read as open.
                        var IsClosed = dr["IsClosed"].Equals(DBNull.Value) ? "0" : dr["IsClosed"];
                        if (Convert.ToInt32(IsClosed) == 0)
                        {
                            bt.TimeList.Add(dr["TimeArea"].ToString());
                            // Each open row overwrites the offline times, so the day's last open
                            // row by ID sets the offline period used for all of that day's ranges.
                            bt.OfflineStartTime = dr["OfflineStartTime"].Equals(DBNull.Value) ? now.AddHours(-1) : Convert.ToDateTime(dr["OfflineStartTime"]);
                            bt.OfflineEndTime = dr["OfflineEndTime"].Equals(DBNull.Value) ? now.AddHours(-1) : Convert.ToDateTime(dr["OfflineEndTime"]);
                            r1.Add(dr["TimeArea"].ToString());
                        }
                        else
                        {
                            // The "0" marker in TimeList stands for a closed day, and the loops
                            // below return false when they reach it.
                            bt.TimeList.Add("0");
                            r1.Add("Closed Today");
                        }
                    }
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        var IsClosed = dr["IsClosed"].Equals(DBNull.Value) ? "0" : dr["IsClosed"];
                        if (Convert.ToInt32(IsClosed) == 0)
                        {
                            ot.TimeList.Add(dr["TimeArea"].ToString());
                            ot.OfflineStartTime = dr["OfflineStartTime"].Equals(DBNull.Value) ? now.AddHours(-1) : Convert.ToDateTime(dr["OfflineStartTime"]);
                            ot.OfflineEndTime = dr["OfflineEndTime"].Equals(DBNull.Value) ? now.AddHours(-1) : Convert.ToDateTime(dr["OfflineEndTime"]);
                            r2.Add(dr["TimeArea"].ToString());
                        }
                        else
                        {
                            ot.TimeList.Add("0");
                            r2.Add("Closed Today");
                        }
                    }
                    //Closed Style
                    DateTime closeAt = bt.OfflineEndTime < ot.OfflineEndTime ? ot.OfflineEndTime : bt.OfflineEndTime;
                    // Uses the later of today's and yesterday's offline ends. The countdown text
                    // is built only while that time is still ahead.
                    if (closeAt>now)
                    {
                        var info = closeAt - now;
                        int totalMinute = (int)info.TotalMinutes;
                        // Hours are split out only above 60 minutes. For example, 135 minutes
                        // gives "2 hrs 15 mins", 61 gives "1 hr 1 min" and exactly 60 gives "60
                        // mins".
                        int hour = totalMinute > 60 ? totalMinute / 60 : 0;
                        int min = totalMinute > 60 ? totalMinute % 60 : totalMinute;
                        string str = (hour>0?(hour > 1 ? hour + " hrs " : hour + " hr "):"")
                            + (min > 0 ? (min > 1 ? min + " mins" : min + " min") : "");
                        closedStr = "Reopen in\r\n\r\n" + str + "";
                    }
                }
            }
            // When the opening-time feature is off, the shop is reported as in business without
            // checking times, and timeAreaOut stays empty.
            if (!isEnable)//营业状态处于关闭
            {
                return true;
            }
            // Labels are appended as ranges are checked, so a match stops the list there. For
            // example, with 11:00-14:00 and 17:00-22:00 at 12:00, timeAreaOut is just
            // "11:00-14:00".
            for (int i = 0; i < bt.TimeList.Count; i++)
            {

                if (timeAreaOut.Length > 0)
                {
                    timeAreaOut += "; ";
                }
                timeAreaOut += r1[i];
                var timeArea = bt.TimeList[i];//Get WeekDay TimeArea
                if (timeArea == "0")//CurrentDay Is Closed
                {
                    // A closed marker today returns false before yesterday's overnight ranges are
                    // looked at.
                    return false;
                }
                var openingArea = timeArea.Split('-');
                // Parsing a time-only string gives that time on the current date. For example,
                // "17:00-22:00" becomes today 17:00 to today 22:00.
                var openingAt = Convert.ToDateTime(openingArea[0]);
                var closingAt = Convert.ToDateTime(openingArea[1]);
                // An overnight range such as 23:00-02:00 ends on the next day, 02:00 tomorrow.
                if (openingAt > closingAt)
                {
                    closingAt = closingAt.AddDays(1);//23:00-02:00 
                }
                // The shop counts as open only after the offline period has ended. For example,
                // offline until 15:00 inside 11:00-22:00 reports false until 15:00.
                if (openingAt <= now && now <= closingAt && now > bt.OfflineEndTime)
                {
                    return true;
                }
                // If the offline end comes less than 5 minutes before closing, or after it, the
                // text becomes "Closed Today" and replaces any "Reopen in" countdown. For example,
                // closing at 22:00 with offline until 21:57 qualifies.
                var offlinedMinutes = closingAt - bt.OfflineEndTime;
                if (offlinedMinutes.TotalMinutes < 5)
                {
                    closedStr = "Closed \r\n\r\nToday";
                }
            }
            // Only yesterday's overnight ranges can still be running today; other ranges only add
            // their label.
            for (int i = 0; i < ot.TimeList.Count; i++)
            {
                if (timeAreaName.Length > 0)
                {
                    timeAreaName += "; ";
                }
                    timeAreaName += r2[i];
                var timeArea = ot.TimeList[i];//Get Day TimeArea
                if (timeArea == "0")//CurrentDay Is Closed
                {
                    // A closed marker yesterday also ends the check as not in business and shows
                    // yesterday's labels.
                    timeAreaOut = timeAreaName;
                    return false;
                }
                var openingArea = timeArea.Split('-');
                var openingAt = Convert.ToDateTime(openingArea[0]);
                var closingAt = Convert.ToDateTime(openingArea[1]);
                if (openingAt > closingAt)//23:00-02:00 
                {
                    timeAreaOut = timeAreaName;
                    // closingAt is not moved forward a day here, because it already falls on
                    // today's date. For example, yesterday's 23:00-02:00 at 01:30 today gives a
                    // closing time of 02:00 today, so the result is true.
                    if (now <= closingAt && now>ot.OfflineEndTime)//处于Show Today or Show Tomorrow
                    {
                        return true;
                    }
                    // The 5-minute rule uses yesterday's offline end against this morning's
                    // closing time.
                    var offlinedMinutes = closingAt - ot.OfflineEndTime;//当前服务器时间使用yesterdayoffline持续时间
                    if (offlinedMinutes.TotalMinutes < 5)
                    {
                        closedStr = "Closed \r\n\r\nToday";//当前时间是上个营业时间段closingAt加持续时间
                    }
                }
            
            }
            // Reached when no range matched. timeAreaOut then holds today's labels, or yesterday's
            // if an overnight range was found.
            return false;
        }
    }
}
