namespace Epos.DAL.Bean
{
    /// <summary>
    /// 套餐中修改Pizza或备注产生的差价
    /// </summary>
    public static class PizzaMealBean
    {
        public static decimal Price { get; set; }

        public static decimal Vat { get; set; }
    }
}
