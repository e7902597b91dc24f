/*
 * Decides whether a downloaded coupon can be applied to the current order, and builds messages
 * explaining the result. CheckCouponAvailable tests the coupon against shared static state and the
 * clock: the shop id from Common.Common, and the order type, cost and real order id from
 * OrdersBean. If every check passes, it returns true with "Available" texts. Otherwise it runs a
 * second, ordered chain of checks to choose one reason for the refusal. CheckShopContain supplies
 * the shop membership test to both passes.
 */
using System;
using System.Collections.Generic;
using Epos.DAL.Model;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Dao
{
    public class CouponDao
    {

        /// <summary>
        /// Convenience overload that throws away both messages and returns only the verdict.
        /// </summary>
        public static bool CheckCouponAvailable(CouponDownModel cpdM)
        {            
            string s1 = "";
            string s2 = "";
            return CheckCouponAvailable(cpdM, out s1, out s2);
        }

        /// <summary>
        /// availableStr carries the detailed text for the customer and availableStr2 a short
        /// status. Both start as "Unavailable", and on failure availableStr2 changes only to
        /// "Redeemed".
        /// </summary>
        public static bool CheckCouponAvailable(CouponDownModel cpdM,out string availableStr,out string availableStr2)
        {
            bool available = false;
            availableStr = "Unavailable";
            availableStr2 = "Unavailable";
            //Check whether the coupon available
            if (cpdM.CpEtyId > 0 && cpdM.Enabled
                && cpdM.StartDate <= DateTime.Now && DateTime.Now <= cpdM.EndDate
                && CheckShopContain(Common.Common.ShopId, cpdM.Shops)
                && cpdM.UserSides.Contains("3")
                && cpdM.WeekDays.Contains(Common.Common.GetWeekDay(DateTime.Now)))
            {
                // The per-customer test is strict: with CusUseLimit 2, a customer who has used the
                // coupon once passes and one who has used it twice fails.
                if (cpdM.OrderTypes.Contains(OrdersBean.OrderType.ToString())
                    && cpdM.RealCusUseCount < cpdM.CusUseLimit)
                {
                    // A TotalLimit of zero or less means no overall cap, so the coupon passes
                    // whatever RealTotalCount is.
                    if (cpdM.RealTotalCount < cpdM.TotalLimit || cpdM.TotalLimit <= 0)
                    {
                        // Type 3 is accepted only when it came from a different order than the
                        // current one. Any TypeId other than 1 to 4 never passes.
                        if ((cpdM.TypeId == 1 || cpdM.TypeId == 2)
                            || (cpdM.TypeId == 3 && cpdM.OrderId != OrdersBean.RealOrderId)
                            || cpdM.TypeId == 4)
                        {
                            // The minimum is inclusive: a cost of 20 meets a MinOrderValue of 20.
                            if (OrdersBean.OrderCost >= cpdM.MinOrderValue)
                            {
                                available = true;
                                availableStr = "Available";
                                availableStr2 = "Available";
                                // An empty order still counts as available. Only the detailed text
                                // changes, and availableStr2 stays "Available".
                                if (OrdersBean.OrderCost == 0)
                                {
                                    availableStr = "No order cost, coupon discount will be displayed after adding dish.";
                                }
                                else
                                {
                                    // For ClassId 2, a value above the order cost (for example 10
                                    // against 6) only changes the message; the coupon remains
                                    // usable.
                                    if(cpdM.ClassId == 2 
                                        && cpdM.Value > OrdersBean.OrderCost ){
                                    
                                        availableStr = "No change given, coupons are not redeemable for cash.";
                                    }
                                }
                                return available;
                            }
                        }
                    }
                }
            }
            // The first matching branch wins, so this order decides which reason is shown. A type
            // 3 coupon gets only redemption messages, even if its dates or shop are wrong. When no
            // inner test matches, availableStr keeps "Unavailable".
            if (cpdM.CpEtyId <= 0
                    || !cpdM.Enabled)
            {
                availableStr = "Invalid coupon.";
            }
            else if (cpdM.TypeId == 3)
            {

                // Unlike the check above, this message requires a positive limit, so a type 3
                // coupon with limit 0 falls through with the generic text.
                if (cpdM.RealCusUseCount >= cpdM.CusUseLimit && cpdM.CusUseLimit > 0)
                {
                    availableStr = "The Coupon has been redeemed.";
                    availableStr2 = "Redeemed";
                }
                else if (cpdM.OrderId == OrdersBean.RealOrderId)
                {
                    availableStr = "This coupon can ONLY be redeemed for next order.";
                }
            }
            else if (cpdM.StartDate > DateTime.Now)
            {
                availableStr = string.Format("Your coupon is invalid, valid between {0:dd/MMM/yyyy} and {1:dd/MMM/yyyy}.", cpdM.StartDate, cpdM.EndDate);
            }
            else if (cpdM.EndDate < DateTime.Now)
            {
                availableStr = string.Format("Your coupon is expired, valid between {0:dd/MMM/yyyy} and {1:dd/MMM/yyyy}.", cpdM.StartDate, cpdM.EndDate);
            }
            else if (!CheckShopContain(Common.Common.ShopId, cpdM.Shops))
            {
                availableStr = " Your coupon is not valid to use in current store, please check the Terms & Conditions.";
            }
            else if (!cpdM.WeekDays.Contains(Common.Common.GetWeekDay(DateTime.Now)))
            {
                // An empty weekday list gets its own text instead of listing no days.
                if (cpdM.WeekDays.Count > 0)
                {
                    availableStr = string.Format("Your coupon is not valid on {0},but only valid at {1}.", DateTime.Now.DayOfWeek,
                        Common.Common.GetWeekDaysStr(cpdM.WeekDays));
                }
                else
                {
                    availableStr = "Your coupon is not valid on any weekday.";
                }
            }
            else if (!cpdM.OrderTypes.Contains(OrdersBean.OrderType.ToString()))
            {
                if (cpdM.OrderTypes.Count > 0)
                {
                    availableStr = string.Format("Your coupon is not valid for {0}, but valid for ({1}).", Common.
                        Common.GetOrderTypeStr(OrdersBean.OrderType.ToString()),
                        Common.Common.GetOrderTypesStr(cpdM.OrderTypes));
                }
                else
                {
                    availableStr = "Your coupon is not valid for any order type.";
                }
            }
            else
            {
                // Reaching this branch means dates, shop, weekday and order type all passed, so
                // the remaining failure is a usage count, the minimum cost or the user side.
                if ((cpdM.TypeId == 1 || cpdM.TypeId == 2 || cpdM.TypeId == 4)
                    && cpdM.RealCusUseCount >= cpdM.CusUseLimit)
                {
                    availableStr = string.Format("Your coupon is valid for up to {0} time(s) per customer only, please check the Terms & Conditions.", cpdM.CusUseLimit);
                }
                else if (OrdersBean.OrderCost < cpdM.MinOrderValue)
                {
                    // {0:N} formats the amount using the current culture's number format.
                    availableStr = string.Format("The minimum purchase for this coupon is € {0:N}, please check the Terms & Conditions.", cpdM.MinOrderValue);
                }
                else
                {
                    // The overall-cap message is given only for types 1 and 2, even though the
                    // first pass applies the cap to every type.
                    if ((cpdM.TypeId == 1 || cpdM.TypeId == 2)
                        && cpdM.TotalLimit > 0
                        && cpdM.RealTotalCount >= cpdM.TotalLimit)
                    {
                        availableStr = string.Format("Your coupon is valid for the first {0} uses only,please check the Terms & Conditions.", cpdM.TotalLimit);
                    }
                    else
                    {
                        if (!cpdM.UserSides.Contains("3"))
                        {
                            availableStr = "This coupon is not valid for in-store(over phone or walk in).";
                        }
                    }
                }
            }
            return available;
        }

        /// <summary>
        /// Linear scan that stops at the first shop whose Id matches; an empty list yields false.
        /// </summary>
        private static bool CheckShopContain(int shopId, List<ShopBaseModel> shops)
        {
            bool contain = false;
            foreach (ShopBaseModel shopBaseModel in shops)
            {
                if (shopBaseModel.Id == shopId)
                {
                    contain = true;
                    break;
                }
            }
            return contain;
        }

    }
}
