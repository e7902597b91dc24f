/*
 * Holds coupon data as public fields: a coupon with its validity window, weekday and order-type
 * lists, usage limits and counts, value or rate, and the shops it applies to. A result wrapper
 * returns a list of such coupons together with the inquiry and the customer. Text fields start as
 * empty strings, while list fields start null.
 */
using System.Collections.Generic;
using System;

namespace Epos.DAL.Model
{
    public class CouponDownModel
    {
        public int CouponId;
        public int OrderId;
        public long CpEtyId;
        public string Code;
        public string Name = "";
        public int TypeId;
        public string TypeName = "";
        public int ClassId;
        public DateTime CreateTime;
        public DateTime GenDateTime;
        public DateTime StartDate;
        public DateTime EndDate;
        public int ValidEndDays;
        public string StartDateStr = "";
        public string EndDateStr = "";
        public List<string> WeekDays;
        public List<string> OrderTypes;
        public decimal MinOrderValue;
        public decimal Value;
        public decimal Rate;
        public decimal CalcRate;
        public string IssueSeller = "";
        public int CusUseLimit;
        public int RealCusUseCount;
        public int TotalLimit;
        public int RealTotalCount;
        public List<ShopBaseModel> Shops;
        public int Statu;
        public List<string> UserSides;
        public bool Enabled;
    }

    public class ShopBaseModel
    {
        public int Id; 
        public string Name = "";
        public string Address = "";
    }

    public class CouponDownResultModel
    {
        public int Re;
        public string ResultStr = "";
        public List<CouponDownModel> CpList;
        public CouponInquireModel Cpim;
        /// <summary>
        /// Created up front, so Cm is not null on a new result unless a caller replaces it.
        /// </summary>
        public CustomerModel Cm = new CustomerModel();
        public string ClUrl;
        public DateTime DownloadTime;
    }

    public class CouponInquireModel
    {
        public int SearchType;
        public string SearchStr;
        public string CusStr;
        public decimal OrderCost;
        public int OrderType;
        public int ShopId;
        /// <summary>
        /// Filter starts at 1 rather than 0. The other search fields start at their type defaults.
        /// </summary>
        public int Filter = 1;
    }
}
