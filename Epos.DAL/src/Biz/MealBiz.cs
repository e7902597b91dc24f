/*
 * Reads meal or suite details and inserts a meal into the current temporary order. MealDao is
 * picked by a flag, either the suite or the plain meal table. InsertMeal adds up price, VAT and
 * calories from the component rows. It runs the price and VAT totals through
 * NewMenuDao.MenuPriceUp, then passes them with the current staff and order ids to MealDao.
 */
using System;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    public static class MealBiz
    {
        public static DataSet GetMealDetail(int dishId, int orderDetailId, bool isSuite)
        {
            return isSuite ? MealDao.GetSuiteDetail(dishId, orderDetailId) : MealDao.GetMealDetail(dishId, orderDetailId);
        }

        public static int InsertMeal(int dishId,int quantity,bool isSuite)
        {
            // The component table is disposed once the DAO insert returns, so MealDao.InsertMeal
            // must finish using mealDt before this block exits.
            using (DataTable mealDt = isSuite? MealDao.GetSuite(dishId) : MealDao.GetMeal(dishId))
            {
                decimal price = new decimal(0);
                decimal vat = new decimal(0);
                int totalCalorie = 0;
                for (int i = 0; i < mealDt.Rows.Count; i++)
                {
                    price += Convert.ToDecimal(mealDt.Rows[i]["Price"]);
                    // Vat is multiplied by the row price, so the total is an amount: rows priced 5
                    // and 3 with Vat 0.1 and 0.2 give price 8 and vat 1.1.
                    vat += Convert.ToDecimal(mealDt.Rows[i]["Vat"]) * Convert.ToDecimal(mealDt.Rows[i]["Price"]);
                    // A null calorie value counts as 0 instead of failing the conversion.
                    totalCalorie += mealDt.Rows[i]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(mealDt.Rows[i]["Calorie"]);
                }

                price = NewMenuDao.MenuPriceUp(price, 1);
                vat = NewMenuDao.MenuPriceUp(vat, 2);

                var pizzaDt = MealDao.GetMealPizzaDetail(dishId, 0);

                //插入套餐到临时订单明细表
                int odId = MealDao.InsertMeal(dishId, price,vat,mealDt, pizzaDt, StaffBean.StaffId, OrdersBean.OrderId, quantity, totalCalorie);
                return odId;
            }
        }

        public static void UpdateSuiteDetailPizza(int orderDetailId,int selectId,int dishId,decimal price,decimal vat)
        {
            MealDao.UpdateSuiteDetailPizza(orderDetailId,selectId,dishId,price,vat);
        }

        /// <summary>
        /// Updates a suite component through MealDao.UpdateDish, unlike the pizza variant above.
        /// </summary>
        public static void UpdateSuiteDetail(int orderDetailId, int selectId, int dishId, decimal price, decimal vat)
        {
            MealDao.UpdateDish(orderDetailId, selectId, dishId, price, vat);
        }
    }
}
