namespace Epos_old.Forms
{
    /// <summary>
    /// WebBackoffice打开的后台页面：1 Rewards，2 Sent Message
    /// </summary>
    public static class WebBackOfficeType
    {
        public static int WebType { get; set; }
    }
}
