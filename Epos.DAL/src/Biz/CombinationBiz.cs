/*
 * Business calls for combination dishes, passed straight to CombinationDao. The exception is
 * InsertCombinationDish, which also uses DishDao to add a new order line, raise the quantity of an
 * identical one, or update a given line.
 */
using System.Data;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// 组合菜销售处理业务
    /// </summary>
    public static class CombinationBiz
    {
        public static DataSet GetCombinationDishDetail(int id, int orderDetailId=0)
        {
            return CombinationDao.GetCombinationDishDetail(id,orderDetailId);
        }

        public static decimal GetCombinationBasePrice(int dishId)
        {
            return CombinationDao.GetCombinationBasePrice(dishId);
        }

        /// <summary>
        /// With orderDetailId 0 it returns the line that now holds the combination. Given an
        /// existing line, it rewrites that line's price, adds the rows to it and returns 0.
        /// </summary>
        public static int InsertCombinationDish(int dishId, DataTable dtCombinationData, decimal price, int orderDetailId = 0)
        {
            var dishDetailId = 0;
            if (orderDetailId == 0)
            {
                // A nonzero id names a line with the same combination; that line's quantity rises
                // by one instead of a duplicate line being added.
                var sameCombinationDishId = CombinationDao.CheckCombinationData(dtCombinationData);

                if (sameCombinationDishId == 0)
                {
                    dishDetailId = DishDao.InsertDish(dishId, 1, price);
                    CombinationDao.InsertCombination(dtCombinationData, dishDetailId);
                }
                else
                {
                    DishDao.UpdateQuantity(sameCombinationDishId, 1);
                    dishDetailId = sameCombinationDishId;
                }
            }
            else
            {
                CombinationDao.UpdateOrderCombinationPrice(orderDetailId, price);
                CombinationDao.InsertCombination(dtCombinationData, orderDetailId);
            }
            return dishDetailId;
        }

        public static DataTable GetOrderCombinationDetail(int orderDetailId)
        {
            return CombinationDao.GetOrderCombinationDetail(orderDetailId);
        }
    }
}
