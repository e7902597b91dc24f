using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EposControl;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 送餐司机队列
    /// </summary>
    public static class DriverBean
    {
        public struct StDriverStaff
        {
            public int DriverId { get; set; }

            public string DriverName { get; set; }

            public string StaffNo { get; set; }

            public bool IsIn { get; set; }

            /// <summary>
            /// 签到时间
            /// </summary>
            public DateTime SignTime { get; set; }

            /// <summary>
            /// 最后进出时间
            /// </summary>
            public DateTime InOutTime { get; set; }
        }

        private static bool _isInit;
        private static int _time1;
        private static int _time2 = 24;

        public static List<StDriverStaff> DriverList { get; set; } = new List<StDriverStaff>();

        /// <summary>
        /// 读取送餐费时段 (GlobalConfig 44: IntFlag 开始小时+1，FloatFlag 结束小时+1)
        /// </summary>
        public static void InitDate()
        {
            _time1 = !LocalBean.Gc(44, "IntFlag").Equals(DBNull.Value) ? Convert.ToInt32(LocalBean.Gc(44, "IntFlag")) - 1 : 0;
            _time2 = !LocalBean.Gc(44, "FloatFlag").Equals(DBNull.Value) ? Convert.ToInt32(LocalBean.Gc(44, "FloatFlag")) - 1 : 24;
            _isInit = true;
        }

        /// <summary>
        /// 订单时间是否在送餐费时段内 (GlobalConfig 48 的费用，否则 49)
        /// </summary>
        public static bool IsNowInArea(DateTime time)
        {
            if (!_isInit)
            {
                InitDate();
            }
            if (_time1 <= _time2)
            {
                return time.Hour >= _time1 && time.Hour < _time2;
            }
            return time.Hour >= _time1 || time.Hour < _time2;
        }

        /// <summary>
        /// 司机签到，不是有效的员工返回 false
        /// </summary>
        public static bool AddDriver(StDriverStaff staff)
        {
            if (staff.DriverId == 0)
            {
                return false;
            }
            RemoveDriver(staff.DriverId);
            DriverList.Add(staff);
            return true;
        }

        /// <summary>
        /// 司机签出
        /// </summary>
        public static void RemoveDriver(int driverId)
        {
            DriverList.RemoveAll(d => d.DriverId == driverId);
        }

        public static StDriverStaff SelectDriver(int driverId)
        {
            return DriverList.Find(d => d.DriverId == driverId);
        }

        /// <summary>
        /// 司机出去或回来，排到队尾
        /// </summary>
        public static void ChangeDriverQueue(int driverId, bool isIn)
        {
            int index = DriverList.FindIndex(d => d.DriverId == driverId);
            if (index < 0)
            {
                return;
            }
            StDriverStaff staff = DriverList[index];
            staff.IsIn = isIn;
            staff.InOutTime = DateTime.Now;
            DriverList.RemoveAt(index);
            DriverList.Add(staff);
        }

        /// <summary>
        /// 按订单号顺序加入订单按钮
        /// </summary>
        public static void AddDrb(DriverOrderButton drb, FlowLayoutPanel flp)
        {
            int index = 0;
            foreach (Control c in flp.Controls)
            {
                if (Common.Common.ToInt32(c.Name) < Common.Common.ToInt32(drb.Name))
                {
                    index++;
                }
            }
            flp.Controls.Add(drb);
            flp.Controls.SetChildIndex(drb, index);
        }
    }
}
