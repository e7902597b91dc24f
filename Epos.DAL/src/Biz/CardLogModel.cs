/*
 * Plain record for one card log entry: time, operator, amount, staff, shop and type.
 */
using System;

namespace Epos.DAL.Biz
{
    public  class CardLogModel
    {
        public DateTime Time;
        public string OperatorName;
        public decimal Value;
        public int StaffId;
        public int ShopId;
        public int Type;

    }
}
