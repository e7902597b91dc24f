namespace Epos.DAL.Bean
{
    /// <summary>
    /// 输入窗口的临时值
    /// </summary>
    public static class TempInputBean
    {
        public static int CloseType { get; set; }

        public static decimal TempInputNum { get; set; }

        public static decimal TempInputInt { get; set; }

        public static string TempInputStr { get; set; } = "";

        public static string TempGoogleAddress { get; set; } = "";

        public static double TempLatitude { get; set; }

        public static double TempLongitude { get; set; }

        public static decimal TempDistance { get; set; }

        public static string AddCustomerName { get; set; } = "";

        public static string AddCustomerPhone { get; set; } = "";
    }
}
