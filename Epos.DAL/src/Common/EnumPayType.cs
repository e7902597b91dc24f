namespace Epos.DAL.Common
{
    /// <summary>
    /// 付款方式（OrderTransaction.PaidType）
    /// </summary>
    public enum EnumPayType
    {
        JustEat = 2,
        Credit = 4,
        Card = 5,
        Recharge = 7
    }
}
