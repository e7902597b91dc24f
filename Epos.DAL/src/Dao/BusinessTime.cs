using System;
using System.Collections.Generic;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 某天的营业时间段
    /// </summary>
    public class BusinessTime
    {
        public int WeekDayId;    //星期（1-7）
        public List<string> TimeList;   //营业时间段 "HH:mm-HH:mm"，"0" 为当天休息
        public int IsClosed;
        public DateTime OfflineStartTime;
        public DateTime OfflineEndTime;
    }
}
