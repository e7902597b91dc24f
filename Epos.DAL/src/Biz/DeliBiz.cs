/*
 * Forwards deli price lookups, saves, counts, paged listings and dish lists to Dao.DeliDao without
 * changing them. The exception is InsertDeli, which reads a stored deli's detail and adds it to
 * the current order through Dao.PizzaDao.InsertPizzaComment. It takes the staff and order from
 * Bean.StaffBean and Bean.OrdersBean, so those must be set before InsertDeli is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// Holds no state of its own; apart from InsertDeli, every member returns the DAO result
    /// unchanged.
    /// </summary>
    public static class DeliBiz
    {
        /// <summary>
        /// 获取缺省内卷价格
        /// </summary>
        /// <param name="pizzaTypeId">内卷类型ID</param>
        /// <returns></returns>
        public static DataTable GetDefaultPrice(int pizzaTypeId)
        {
            return Dao.DeliDao.GetDefaultPrice(pizzaTypeId);
        }

        /// <summary>
        /// 保存内卷
        /// </summary>
        /// <param name="deliName">内卷名称</param>
        /// <param name="price">内卷价格</param>
        /// <param name="sizeId">内卷尺寸</param>
        /// <param name="typeId">内卷类型</param>
        /// <param name="dtTopping">配料信息</param>
        /// <param name="toppingPrice">配料价格</param>
        /// <param name="dtComment">内卷评论</param>
        /// <returns></returns>
        public static int SaveDeli(int dishId, string deliName, decimal price, decimal vat, 
                                    int sizeId, int typeId, DataTable dtTopping, 
                                    decimal toppingPrice, int calorie, DataTable dtComment)
        {
            // dtTopping and dtComment go to the DAO as whole tables, and toppingPrice is passed
            // separately rather than computed from dtTopping here; the return value is whatever
            // DeliDao.SaveDeli reports.
            return Dao.DeliDao.SaveDeli(dishId, deliName, price, vat, sizeId, 
                                            typeId, dtTopping, toppingPrice, calorie, dtComment);
        }

        /// <summary>
        /// 获取内卷的数量
        /// </summary>
        /// <returns></returns>
        public static int GetDeliCount()
        {
            // Returns the total with no paging applied; a caller can use it beside GetDeli to work
            // out how many pages of a given size exist.
            return Dao.DeliDao.GetDeliCount();
        }

        /// <summary>
        /// 获取内卷
        /// </summary>
        /// <param name="page">当前页码</param>
        /// <param name="size">每页大小</param>
        /// <returns></returns>
        public static DataTable GetDeli(int page, 
                                            int size)
        {

            // page and size are passed through unchanged, so DeliDao decides whether page
            // numbering starts at 0 or 1.
            return Dao.DeliDao.GetDeli(page, size);
        }

        /// <summary>
        /// 使用卷
        /// </summary>
        /// <param name="id">内卷ID</param>
        /// <returns></returns>
        public static int InsertDeli(int id)
        {
            //获取这个披萨Id以及名称	
            using (DataSet ds = Dao.DeliDao.GetDeliDetail(id))
            {
                // When the detail lookup yields no data set or no header row, the method returns 0
                // without touching the order, so callers can treat 0 as "nothing added".
                if (ds == null || ds.Tables[0].Rows.Count == 0 || ds.Tables.Count < 2)
                    return 0;

                // Row 0 of the first table supplies the scalar fields ID, Name, price, Vat,
                // ToppingPrice and Calorie, each converted from its column value. The second and
                // third tables are passed whole, in the positions that SaveDeli uses for toppings
                // and comments. The result is the value InsertPizzaComment returns.
                return Dao.PizzaDao.InsertPizzaComment(Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]),
                                                        ds.Tables[0].Rows[0]["Name"].ToString(),
                                                        Convert.ToDecimal(ds.Tables[0].Rows[0]["price"]),
                                                        Convert.ToDecimal(ds.Tables[0].Rows[0]["Vat"]),
                                                        1, ds.Tables[1],
                                                        Bean.StaffBean.StaffId,
                                                        Bean.OrdersBean.OrderId, 1, "",
                                                        Convert.ToDecimal(ds.Tables[0].Rows[0]["ToppingPrice"]),
                                                        Convert.ToInt32(ds.Tables[0].Rows[0]["Calorie"]),
                                                        ds.Tables[2]);
            }
        }


        /// <summary>
        /// 获取分类菜单列表
        /// </summary>
        /// <param name="classTypeId">分类类型ID</param>
        /// <returns></returns>
        public static DataTable GetDishList(int classTypeId)
        {
            return Dao.DeliDao.GetDishList(classTypeId);
        }

        /// <summary>
        /// 获取分类菜单列表
        /// </summary>
        /// <param name="classTypeId">分类类型ID</param>
        /// <param name="pageSize">一页的product数量</param>
        /// <param name="pageIndex">当前页数</param>
        /// <returns></returns>
        public static DataTable GetDishListByPage(int classTypeId, int pageSize, int pageIndex)
        {
            // pageSize and pageIndex reach the DAO in the opposite order to their declaration
            // here, matching the DAO's own parameter order.
            return Dao.DeliDao.GetDishListByPage(classTypeId, pageSize, pageIndex);
        }
    }
}
