/*
 * Holds a set of delivery-related numeric fields plus one string field, mt. Only maxDis starts at
 * a non-zero value, -1; every other field starts at zero or null.
 */
namespace Epos.DAL.Model
{
    public class DeliveryModel
    {
        public int cp;
        public int um;
        public decimal mc;
        public decimal dc;
        public decimal dDis;
        public decimal tDis;
        public decimal fpd;
        public decimal tdc;
        public decimal maxDis = -1;
        public int nd;
        public int dUnit;
        public int umo;
        public decimal mo;
        public string mt;
        public decimal cost;
        public decimal miniRound;
        public int roundType;
    }
}
