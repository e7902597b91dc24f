using System.Collections.Generic;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 当前登录的员工
    /// </summary>
    public static class StaffBean
    {
        public static string StaffName { get; set; } = "";

        public static int StaffId { get; set; }

        public static int RoleId { get; set; }

        public static string StaffTrueName { get; set; } = "";

        public static List<int> StaffControl { get; set; } = new List<int>();
    }
}
