namespace Epos.DAL.Bean
{
    /// <summary>
    /// 当前选择的顾客
    /// </summary>
    public static class CustomerBean
    {
        public static decimal Charge { get; set; }

        public static string CustomerName { get; set; } = "";

        public static int CustomerId { get; set; }

        public static string CustomerAddress { get; set; } = "";

        public static int CustomerAddressId { get; set; }

        public static string CustomerPhone { get; set; } = "";

        public static int CustomerPhoneId { get; set; }

        public static int AreaId { get; set; }

        public static string AreaName { get; set; } = "";

        public static string UK_Postcode { get; set; } = "";

        public static decimal Distance { get; set; }
    }
}
