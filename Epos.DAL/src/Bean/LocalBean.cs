using System;
using System.Collections.Generic;
using System.Data;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 本机加载的配置和营业状态
    /// </summary>
    public static class LocalBean
    {
        private static readonly List<string> PhoneList = new List<string>();

        public static int ShiftId { get; set; }

        public static int BusinessId { get; set; }

        public static DataTable DtPrinter { get; set; }

        public static DataTable DtAction { get; set; }

        public static DataTable DtPizzaSize { get; set; }

        public static DataSet DsPizzaConfig { get; set; }

        public static bool IsCustomerPayDc { get; set; }

        public static decimal DcAdjustStep { get; set; }

        public static DataTable DtClassType { get; set; }

        public static DataTable DtOrderType { get; set; }

        public static string PosName { get; set; } = "";

        public static DataTable DtComment { get; set; }

        public static DataTable DtLocalConfig { get; set; }

        public static decimal NoDeliveryCharge { get; set; }

        public static decimal BaseDeliveryCharge { get; set; }

        public static decimal DefaultDc { get; set; }

        public static string ShopName { get; set; } = "";

        /// <summary>
        /// GlobalConfig (ID, IntFlag, FloatFlag, TextFlag)
        /// </summary>
        public static DataTable DtGlobalConfig { get; set; }

        /// <summary>
        /// 最后一次取得Pos状态的时间
        /// </summary>
        public static DateTime GetPosStatusTime { get; set; }

        /// <summary>
        /// 读取 GlobalConfig 的值，没有时返回 DBNull
        /// </summary>
        /// <param name="id">GlobalConfig ID</param>
        /// <param name="field">IntFlag, FloatFlag 或 TextFlag</param>
        public static object Gc(int id, string field = "IntFlag")
        {
            if (DtGlobalConfig != null)
            {
                foreach (DataRow dr in DtGlobalConfig.Rows)
                {
                    if (Convert.ToInt32(dr["ID"]) == id)
                    {
                        return dr[field];
                    }
                }
            }
            return DBNull.Value;
        }

        /// <summary>
        /// Pizza 配菜位置：1 整个，2 起为各等分
        /// </summary>
        public static string GetPizzaPosition(int position)
        {
            return position == 1 ? "All Over" : "Position " + (position - 1);
        }

        /// <summary>
        /// 记录来电号码
        /// </summary>
        public static void AddPhone(string phone)
        {
            if (!PhoneList.Contains(phone))
            {
                PhoneList.Add(phone);
            }
        }
    }
}
