/*
 * Turns pizza menu rows from PizzaDao into grouped, paged button data and passes other pizza reads
 * and writes through to PizzaDao. GetPizza groups dishes by pizza type and gives each type a page
 * and a slot. GetPizzaPrice and InsertDefaultPizza run DAO amounts through NewMenuDao.MenuPriceUp,
 * with 1 for prices and 2 for VAT figures. The insert methods add the staff and order ids current
 * in StaffBean and OrdersBean at call time, so those must be set before a pizza is inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    public static class PizzaBiz
    {
        public static List<StPizzaType> GetPizza(int classId, int pageSize)
        {
            // Rows are limited by Common.GetDateOfWeek(), the current OrdersBean.OrderType and
            // classId; the table is disposed when the method returns.
            using (var pizzaTable = PizzaDao.GetPizza(Common.Common.GetDateOfWeek(), OrdersBean.OrderType, classId))
            {
                var pizzaTypes = new List<StPizzaType>();
                var pageIndex = 0;
                var index = 0;
                var dv = pizzaTable.DefaultView;
                // The distinct (PizzaTypeID, Name) pairs give one entry per pizza type, in the
                // view's row order.
                using (var dt = dv.ToTable(true, "PizzaTypeID", "Name"))
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        var p = new StPizzaType { Name = dt.Rows[i]["Name"].ToString(), Dishs = new List<PizzaDish>() };
                        // Each type's dishes are picked from the full table and sorted by
                        // Frequency in ascending order; a type with no matching rows is left out.
                        var dr = pizzaTable.Select(string.Format("PizzaTypeID = '{0}'", dt.Rows[i]["PizzaTypeID"]), "Frequency");
                        if (dr.Length > 0)
                        {
                            foreach (var c in dr)
                            {
                                p.Dishs.Add(new PizzaDish { Color = c["RGBString"].ToString(), ID = Convert.ToInt32(c["id"]), Size = Convert.ToInt32(c["PizzaSizeID"]), Price = Convert.ToDecimal(c["Price"]) });
                            }
                            p.Count = p.Dishs.Count;
                            // A type takes two slots when it has more than six dishes and one
                            // otherwise, and po is the slot after it. Example with pageSize 4 and
                            // types taking 1, 2 and 2 slots: page 0 slot 0, then page 0 slot 1,
                            // then 5 > 4 puts the third on page 1 slot 0.
                            var po = index + (p.Count > 6 ? 2 : 1);
                            if (po > pageSize)
                            {
                                //换算一下
                                pageIndex++;
                                index = 0;
                                p.PageIndex = pageIndex;
                                p.Index = index;
                                // The type now fills the start of the new page, so the next free
                                // slot comes right after it.
                                index = p.Count > 6 ? 2 : 1;
                            }
                            else if (po == pageSize)
                            {
                                p.PageIndex = pageIndex;
                                p.Index = index;
                                // The page is exactly full, so the next type starts a new page at
                                // slot 0.
                                pageIndex++;
                                index = 0;
                            }
                            else
                            {
                                p.PageIndex = pageIndex;
                                p.Index = index;
                                index = po;
                            }
                            // StPizzaType is a struct, so the list holds a copy; this is why every
                            // field is set before it is added.
                            pizzaTypes.Add(p);
                        }
                    }
                }
                return pizzaTypes;
            }
        }
		
		/// <summary>
        /// Gets the size of the pizza.
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPizzaSize()
        {
            return PizzaDao.GetPizzaSize();
        }

        /// <summary>
        /// Gets the default topping number.
        /// </summary>
        /// <param name="pizzaTypeId">The pizza type identifier.</param>
        /// <returns></returns>
        public static int GetDefaultToppingNum(int pizzaTypeId)
        {
            return PizzaDao.GetDefaultToppingNum(pizzaTypeId);
        }

        /// <summary>
        /// Gets the pizza id.
        /// </summary>
        /// <param name="pizzaTypeId">The pizza type identifier.</param>
        /// <param name="sizeId">The size identifier.</param>
        /// <returns></returns>
        public static int GetPizzaId(int pizzaTypeId, int sizeId)
        {
            int pizzaId;
            // Any DAO result whose text is not an integer gives 0, because TryParse sets its out
            // value to 0 when it fails.
            int.TryParse(PizzaDao.GetPizzaId(pizzaTypeId, sizeId).ToString(), out pizzaId);
            return pizzaId;
        }

        /// <summary>
        /// Gets the pizza price.
        /// </summary>
        /// <param name="sizeId">The size identifier.</param>
        /// <param name="pizzaTypeId">The pizza type identifier.</param>
        /// <param name="isMeal"></param>
        /// <returns></returns>
        public static decimal[] GetPizzaPrice(int sizeId, int pizzaTypeId, bool isMeal)
        {
            using (var dt = PizzaDao.GetPizzaPrice(sizeId, pizzaTypeId, isMeal))
            {
                // Fixed layout: [0] base, [1] cheese, [2] sauce, [3] always 0, [4] price, [5] VAT
                // rate. Only the first row is used, and an empty table gives six zeros.
                return dt.Rows.Count != 0 ? new decimal[6] { NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Rows[0]["BasePrice"]), 1),  
                                NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Rows[0]["CheesePrice"]),1),
                                NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Rows[0]["SaucePrice"]),1),0,
                                NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Rows[0]["Price"]),1),
                                NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Rows[0]["VatRate"]),2),
                    } : new decimal[6];
            }
        }

        /// <summary>
        /// Gets the topping price plan.
        /// </summary>
        /// <param name="planId">The plan id.</param>
        /// <param name="sizeId">The size id.</param>
        /// <returns></returns>
        public static DataTable GetToppingPricePlan(int planId, int sizeId)
        {
            return PizzaDao.GetToppingPricePlan(planId, sizeId);
        }

        public static DataSet GetExistPizzaDetail(int orderDetailId)
        {
            return PizzaDao.GetExistPizzaDetail(orderDetailId);
        }

        public static DataSet GetPizzaConfig()
        {
            return PizzaDao.GetPizzaConfig();
        }

        public static DataTable GetComment()
        {
            return PizzaDao.GetComment();
        } 

        public static DataTable GetPizzaPricePlanList(int pizzaTypeId, bool isMeal)
        {
            return PizzaDao.GetPizzaPricePlanList(pizzaTypeId, isMeal);
        }

        public static DataTable GetPizzaTypeTopping(int id)
        {
            return PizzaDao.GetPizzaTypeTopping(id);
        }

        public static DataTable GetPizzaTypeComment(int id)
        {
            return PizzaDao.GetPizzaTypeComment(id);
        }

        public static DataSet GetPizzaTypeSet(int id)
        {
            return PizzaDao.GetPizzaypeSet(id);
        }

        public static int InsertDefaultPizza(int pizzaId)
        {
            using (var dt = PizzaDao.GetPizzaDetail(pizzaId))
            {
                // Table 0, row 0 holds the pizza itself and table 1 holds its toppings; with no
                // detail nothing is written and 0 is returned.
                if(dt == null || dt.Tables[0].Rows.Count == 0)
                    return 0;
                var price = NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Tables[0].Rows[0]["price"]), 1);
                // The price goes to DisplayControlBiz.DisplayWrite with 1 before the insert runs.
                DisplayControlBiz.DisplayWrite(1, price);
                // Inserted with quantity 1, split 1, an empty string, topping price 0, and calorie
                // 0 when that column is DBNull; the DAO's return value is passed back.
                return PizzaDao.InsertPizza(Convert.ToInt32(dt.Tables[0].Rows[0]["ID"]),
                                            Convert.ToInt32(dt.Tables[0].Rows[0]["PizzaBaseID"]),
                                            Convert.ToInt32(dt.Tables[0].Rows[0]["PizzaSauceID"]),
                                            Convert.ToInt32(dt.Tables[0].Rows[0]["PizzaCheeseID"]),
                                            price,
                                            NewMenuDao.MenuPriceUp(Convert.ToDecimal(dt.Tables[0].Rows[0]["Vat"]), 2),
                                            1,
                                            dt.Tables[1],
											StaffBean.StaffId,
											OrdersBean.OrderId,
                                            1,
                                            "",
                                            0,
                                            Convert.ToInt32(dt.Tables[0].Rows[0]["Calorie"] == DBNull.Value ? 0 : dt.Tables[0].Rows[0]["Calorie"]));
            }
        }

        public static int InsertPizza(int pizzaId,
                                            int baseId,
                                            int saucesId,
                                            int cheeseId,
                                            decimal price,
                                            decimal vat,
                                            int quantity,
                                            DataTable topping,
                                            int splitNum,
                                            decimal toppingPrice,
                                            int calorie)
        {

            // The same DAO insert as InsertDefaultPizza, but with values the caller supplies;
            // staff and order are read from the static beans at call time.
            return PizzaDao.InsertPizza(pizzaId,
                                            baseId,
                                            saucesId,
                                            cheeseId,
                                            price,
                                            vat,
                                            quantity,
                                            topping,
											StaffBean.StaffId,
											OrdersBean.OrderId,
                                            splitNum,
                                            "",
                                            toppingPrice,
                                            calorie);
        }

		/// <summary>
		/// Update Pizza
		/// </summary>
        public static void UpdatePizza(int sizeId,
                                            int baseId,
                                            int saucesId,
                                            int cheeseId,
                                            decimal price,
                                            decimal vat,
                                            DataTable topping,
                                            int orderDetailId,
                                            int splitNum,
                                            decimal toppingPrice,
                                            int calorie)
        {
            // Changes the existing order line orderDetailId; no staff or order id is sent.
            PizzaDao.UpdatePizza(sizeId,
                                            baseId,
                                            saucesId,
                                            cheeseId,
                                            price,
                                            vat,
                                            topping,
                                            orderDetailId,
                                            splitNum,
                                            toppingPrice,
                                            calorie);
        }

        public static void UpdateMealPizza(int dishId,
                                            int sizeId,
                                            int baseId,
                                            int saucesId,
                                            int cheeseId,
                                            decimal priceChange,
                                            decimal vat,
                                            DataTable dtSelectTopping,
                                            int orderDetailId,
                                            int splitNum,
                                            decimal toppingPrice,
                                            int calorie)
        {
            // Unlike UpdatePizza, this also takes dishId, and it takes a price change instead of a
            // price; every value goes straight to the DAO.
            PizzaDao.UpdateMealPizza(dishId,
                                            sizeId,
                                            baseId,
                                            saucesId,
                                            cheeseId,
                                            priceChange,
                                            vat,
                                            dtSelectTopping,
                                            orderDetailId,
                                            splitNum,
                                            toppingPrice,
                                            calorie);
        }

        /// <summary>
        /// One pizza type's button data from GetPizza: Dishs in Frequency order, Count equal to
        /// Dishs.Count, and PageIndex and Index giving its page and starting slot.
        /// </summary>
        public struct StPizzaType
        {
            public string Name { get; set; }

            public List<PizzaDish> Dishs;

            public int Count;

            public int PageIndex;

            public int Index;
        }

        /// <summary>
        /// One size variant: Size from PizzaSizeID, Color from RGBString, ID from the row's id, and
        /// Price as stored, without MenuPriceUp.
        /// </summary>
        public struct PizzaDish
        {
            public int Size;

            public string Color;

            public int ID;

            public decimal Price;
        }
    }

}
