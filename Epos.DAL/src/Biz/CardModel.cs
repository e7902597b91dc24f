/*
 * Plain record for one card: its code, customer phone, integer Value and NCode.
 */
using System.Data.SqlClient;

namespace Epos.DAL.Biz
{
    public class CardModel
    {
        public string Code;//卡号
        public string Phone;//客户手机
        public int Value;//额度
        public string NCode;//代码
    }
}
