/*
 * Runs dish ordering on top of Dao.DishDao: fills language-dependent name columns on menu tables
 * and adds dishes, sub dishes and set-menu bundles to the current order. It also changes
 * quantities and prices and merges identical order lines. Order lines are identified by the
 * order-detail Id that the insert methods return; the other methods take that Id back. The name
 * columns depend on the shared Epos_Resource.GetResource.LanguageType, and InsertDish depends on
 * OrdersBean.DishClassType, so both must be set before these calls.
 */
using System;
using System.Data;
using Epos.DAL.Bean;
using System.Data.SqlClient;
using Epos.DAL.Common;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// 点菜业务类
    /// </summary>
    public static class DishBiz
    {
        /// <summary>
        /// 获取双语言分类菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDishClassDoubleLanguage()
        {
            using (DataTable dt = Dao.DishDao.GetDishClassDoubleLanguage())
            {
                // Each row's DisplayName is copied from Name2 when LanguageType is 2 and from
                // Name1 when it is 1; for any other language value, DisplayName keeps what the DAO
                // returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    switch (Epos_Resource.GetResource.LanguageType)
                    {
                        case 2:
                            dt.Rows[i]["DisplayName"] = dt.Rows[i]["Name2"];
                            break;
                        case 1:
                            dt.Rows[i]["DisplayName"] = dt.Rows[i]["Name1"];
                            break;
                    }
                }

                return dt;
            }
        }

        /// <summary>
        /// 获取内卷分类菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPizzaDishClass()
        {
            // Applies the same DisplayName mapping as GetDishClassDoubleLanguage, but to the class
            // list returned by GetPizzaDishClass.
            using (DataTable dt = Dao.DishDao.GetPizzaDishClass())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    switch (Epos_Resource.GetResource.LanguageType)
                    {
                        case 2:
                            dt.Rows[i]["DisplayName"] = dt.Rows[i]["Name2"];
                            break;
                        case 1:
                            dt.Rows[i]["DisplayName"] = dt.Rows[i]["Name1"];
                            break;
                    }
                }

                return dt;
            }
        }

        /// <summary>
        /// 获取分类菜单列表
        /// </summary>
        /// <param name="classId">分类ID</param>
        /// <returns></returns>
        public static DataTable GetDishList(int classId)
        {
            // The table goes through InitDishdt, so dName holds the name in the current language.
            return InitDishdt(Dao.DishDao.GetDishList(classId));
        }

        /// <summary>
        /// 根据名称查询菜单
        /// </summary>
        /// <param name="dishName">菜单名称</param>
        /// <returns></returns>
        public static DataTable GetDishList(string dishName, int searchType = 0)
        {
            // searchType defaults to 0 and is handed to the DAO as-is; the rows get the same dName
            // mapping as the class-based lookup.
            return InitDishdt(Dao.DishDao.GetDishList(dishName, searchType));
        }

        /// <summary>
        /// 从排号上或取推荐菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSubDishList()
        {
            return InitDishdt(Dao.DishDao.GetSubDishList());
        }

        /// <summary>
        /// 获取套餐菜单
        /// </summary>
        /// <returns></returns>
        public static DataTable GetMenuList()
        {
            // Unlike the other list methods, the set-menu list is returned without the dName
            // mapping.
            return Dao.DishDao.GetMenuList();
        }

        /// <summary>
        /// 获取内卷下的菜单
        /// </summary>
        /// <param name="classId">分类Id</param>
        /// <returns></returns>
        public static DataTable GetPizzaDishList(int classId)
        {
            // Uses the same DAO query as GetDishList(int) but passes typeId 1, so dName is always
            // NameLanguage1 whatever the current language.
            return InitDishdt(Dao.DishDao.GetDishList(classId), 1);
        }

        /// <summary>
        /// 按条件获得菜品信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public static DataTable GetTempDishByCondition(string condition)
        {
            return Dao.DishDao.GetTempDishByCondition(condition);
        }

        /// <summary>
        /// 菜名显示格式控制
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="typeId">1 表示固定语言1，其他按当前语言</param>
        /// <returns></returns>
        private static DataTable InitDishdt(DataTable dt, int typeId = 0)
        {
            // Writes dName in place and returns the same table object, so the input needs dName,
            // NameLanguage1 and NameLanguage2 columns. NameLanguage1 is chosen when typeId is 1 or
            // LanguageType is 1, and NameLanguage2 otherwise; for example, typeId 0 with
            // LanguageType 2 gives NameLanguage2.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["dName"] = (typeId == 1 || Epos_Resource.GetResource.LanguageType == 1) ? dt.Rows[i]["NameLanguage1"].ToString() : dt.Rows[i]["NameLanguage2"].ToString();
            }

            return dt;
        }

        /// <summary>
        /// 获取菜单分类
        /// </summary>
        /// <returns></returns>
        public static DataTable GetClassType()
        {
            return Dao.DishDao.GetClassType();
        }

        /// <summary>
        /// 获取税率类型
        /// </summary>
        /// <returns></returns>
        public static DataTable GetVat()
        {
            return Dao.DishDao.GetVat();
        }

        /// <summary>
        /// 获取suite的子菜单
        /// </summary>
        /// <param name="id">套餐ID</param>
        /// <param name="orderdetailId">选择的套餐哪行字段 0为默认套餐</param>
        /// <returns></returns>
        public static DataSet GetSuiteBundle(int id, int orderdetailId = 0)
        {
            return Dao.DishDao.GetSuiteBundleDishDetail(id, orderdetailId);
        }


        /// <summary>
        /// 是否能加套餐
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static object GetCanAddSide(int id)
        {
            return Epos.DAL.Dao.DishDao.GetCanAddSide(id);
        }

        /// <summary>
        /// 插入套餐菜单  为空0表示确定用户已经点好该菜单
        /// </summary>
        /// <param name="dt">套菜的子菜单ID</param>
        /// <param name="orderDetailId">订单详细Id</param>
        /// <returns></returns>
        public static int InsertSuiteDish(DataTable dt, int orderDetailId = 0)
        {
            int orderdetailid = 0;
            // The suite dish Id travels in the table's TableName, which Convert.ToInt32 must be
            // able to parse; a non-numeric name throws FormatException.
            int id = Convert.ToInt32(dt.TableName);
            if (orderDetailId == 0)
            {
                //先检查是否已经有点过这个单
                int result = Dao.DishDao.CheckBundle(dt);
                // CheckBundle returns 0 when no order line already holds this exact bundle. In
                // that case a new line with quantity 1 is created and the chosen sub dishes are
                // attached to it.
                if (result == 0)
                {
                    orderdetailid = Dao.DishDao.InsertDish(id, 1);
                    Dao.DishDao.InsertBundle(dt, orderdetailid);
                    //将菜单下的子菜单加进去
                }
                else
                {
                    // An identical bundle already on the order gets its quantity raised by 1, the
                    // same way InsertDish handles a repeated dish, and that existing line's Id is
                    // returned.
                    Dao.DishDao.UpdateQuantity(result, 1);
                    orderdetailid = result;
                }
            }
            else
            {
                // The sub dishes are attached to the given line, but orderdetailid stays 0 in this
                // branch, so the method returns 0 rather than orderDetailId.
                Dao.DishDao.InsertBundle(dt, orderDetailId);
                //将菜单下的子菜单加进去
            }

            return orderdetailid;
        }

        /// <summary>
        /// 创建临时菜单
        /// </summary>
        /// <param name="price">菜单价格</param>
        /// <returns></returns>
        public static int NewTempDish(string name1, string name2, decimal price, int taxId, int type, int calorie)
        {
            return Dao.DishDao.NewTempDish(name1, name2, price, taxId, type, calorie);
        }

        /// <summary>
        /// 插入临时菜单
        /// </summary>
        /// <param name="dishId">菜单Id</param>
        /// <param name="price">菜单价格</param>
        /// <returns></returns>
        public static int InsertTempDish(int dishId, decimal price = 0)
        {
            return Dao.DishDao.InsertTempDish(dishId, price);
        }

        /// <summary>
        /// 返回ID-NAME
        /// </summary>
        /// <returns></returns>
        public static DataTable GetTempDishName(int id)
        {
            return Dao.DishDao.GetDishName(id);
        }

        /// <summary>
        /// 获取自定义菜单名称
        /// </summary>
        /// <returns></returns>
        public static string GetCombinationName(int dishId)
        {
            return Dao.DishDao.GetCombinationName(dishId);
        }

        /// <summary>
        /// 查询默认自定义菜单价格信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDishOrderPrice(int id)
        {
            return Dao.DishDao.GetDishOrderPrice(id);
        }

        /// <summary>
        /// 更改菜品数量
        /// </summary>
        /// <param name="orderDetailId">订单详细Id</param>
        /// <param name="quantity">菜品数量</param>
        public static void UpdateDishQuantity(int orderDetailId, int quantity)
        {
            // Uses UpdateQuantity, the call InsertDish uses to add 1 to an existing line, unlike
            // SetDishQuantity, which goes through SetQuantity.
            Dao.DishDao.UpdateQuantity(orderDetailId, quantity);
        }

        /// <summary>
        /// 菜单已修改
        /// </summary>
        /// <param name="orderDetailID"></param>
        public static void SetDishEdited(int orderDetailID)
        {
            Dao.DishDao.SetDishEdited(orderDetailID);
        }

        /// <summary>
        /// For a line that is not original, the quantity is set directly. For an original line, the
        /// quantity may not exceed the originally ordered count; any surplus is split into a copied
        /// line. For example, with an original count of 3, a request for 5 sets the line to 3 and
        /// calls CopyDish with 2, while a request for 2 just sets it to 2.
        /// </summary>
        public static void SetDishQuantity(int orderDetailId, int quantity, bool isOrginal = false)
        {
            if (!isOrginal)
            {
                Dao.DishDao.SetQuantity(orderDetailId, quantity);
                return;
            }

            //如果是原始菜
            int oriNum = Dao.DishDao.GetOrginalNum(orderDetailId);//原始单的数量
            if (oriNum >= quantity)
            {
                Dao.DishDao.SetQuantity(orderDetailId, quantity);
            }
            else
            {
                Dao.DishDao.SetQuantity(orderDetailId, oriNum);
                Dao.DishDao.CopyDish(orderDetailId, true, quantity - oriNum);
            }
        }

        /// <summary>
        /// 删除菜品
        /// </summary>
        /// <param name="orderDetailId">订单详细Id</param>
        /// <returns></returns>
        public static Boolean DeleteDish(int orderDetailId)
        {
            return Dao.DishDao.DeleteDish(orderDetailId);
        }

        /// <summary>
        /// 插入菜品到订单
        /// </summary>
        /// <param name="dishId">菜品ID</param>
        /// <returns>订单详细Id</returns>
        public static int InsertDish(int dishId, decimal price = 0, bool isBarcodeDish = false)
        {
            // The dish class type comes from the shared OrdersBean.DishClassType, so the same dish
            // under different class types is tracked on separate lines.
            return InsertDish(dishId, OrdersBean.DishClassType, price, isBarcodeDish);
        }

        /// <summary>
        /// 插入菜品到订单
        /// </summary>
        /// <param name="dishId">菜品ID</param>
        /// <returns>订单详细Id</returns>
        private static int InsertDish(int dishId, int dishClassType, decimal price = 0, bool isBarcodeDish = false)
        {
            // CheckDish returns the Id of an existing matching order line, or 0 when there is
            // none.
            int result = Dao.DishDao.CheckDish(dishId, dishClassType);
            int orderdetailid;
            // Barcode dishes always get a new line, even when a match exists, so each scan stays a
            // separate entry.
            if (result == 0 || result.Equals(DBNull.Value) || isBarcodeDish)
            {
                orderdetailid = Dao.DishDao.InsertDish(dishId, 1, price);
            }
            else
            {
                // A repeat order of the same dish reuses the existing line and returns that line's
                // Id instead of inserting a new one.
                orderdetailid = Convert.ToInt32(result);
                Dao.DishDao.UpdateQuantity(orderdetailid, 1);//如果已经点过，数量增加1
            }

            return orderdetailid;
        }

        /// <summary>
        /// 往订单加SubDish
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="subDishId"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static int InsertSubDish(int orderDetailId, int subDishId, int quantity)
        {
            // With orderDetailId 0, the sub dish is a standalone line, matched with class type 0.
            // An existing line has its quantity raised by quantity and its Id returned; otherwise
            // a new line is inserted. With a nonzero orderDetailId, the sub dish is inserted under
            // that parent line.
            int result;
            if (orderDetailId == 0)
            {
                result = Dao.DishDao.CheckDish(subDishId, 0);
                if (result == 0)
                {
                    result = Dao.DishDao.InsertSubDish(subDishId, quantity);
                }
                else
                {
                    Dao.DishDao.UpdateQuantity(result, quantity);
                }
            }
            else
            {
                result = Dao.DishDao.InsertSubDish(subDishId, orderDetailId, quantity);
            }

            return result;
        }

        /// <summary>
        /// 更新菜单名称
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateDishName(int id, string name1, string name2)
        {
            Dao.DishDao.UpdateDishName(id, name1, name2);
        }

        /// <summary>
        /// 设置新的菜品信息
        /// </summary>
        /// <param name="price"></param>
        /// <param name="disPrice"></param>
        /// <param name="orderDetailId"></param>
        /// <param name="disComment"></param>
        /// <param name="defaultPrice"></param>
        /// <param name="dishQuantity">last菜品的数量</param>
        /// <param name="selQty">newSel菜品的数量</param>
        /// <returns></returns>
        public static void SetDishDisCount(decimal price, decimal disPrice, int orderDetailId, string disComment, decimal defaultPrice, int dishQuantity, int selQty)
        {
            Dao.DishDao.SetDishDisCount(price, disPrice, orderDetailId, disComment, defaultPrice, dishQuantity, selQty);
        }

        /// <summary>
        /// 清除订单下所有的Menu菜
        /// </summary>
        /// <param name="orderId"></param>
        public static void ClearMenuDish(int orderId)
        {
            Dao.DishDao.ClearMenuDish(orderId);
        }

        /// <summary>
        /// 更改菜品价/套餐价
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="price"></param>
        public static void UpdateDishPrice(int dishId, decimal price, int type)
        {
            // type 0 updates the dish price, 1 the suite price and 2 the meal price; any other
            // type value changes nothing.
            if (type == 1) Dao.DishDao.UpdateSuitePrice(dishId, price);
            else if (type == 0) Dao.DishDao.UpdatePrice(dishId, price);
            else if (type == 2) Dao.DishDao.UpdateMealPrice(dishId, price);
        }

        /// <summary>
        /// 复制订单中的某个菜品
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isNew">是否是全新的菜品</param>
        /// <returns></returns>
        public static int CopyDish(int id, bool isNew)
        {
            // Copies with a count of 1, whereas SetDishQuantity passes the surplus count to the
            // same DAO call.
            return Dao.DishDao.CopyDish(id, isNew, 1);
        }

        /// <summary>
        /// 分离选择菜
        /// </summary>
        /// <param name="id"></param>
        /// <param name="num"></param>
        public static void SplitSelectDish(int id, int num)
        {
            Dao.DishDao.SplitSelectDish(id, num);
        }

        /// <summary>
        /// 合并菜单
        /// </summary>
        public static void MergeDish()
        {
            // GetSameDish yields candidate groups with a Num count; groups with Num of 1 or less
            // have nothing to merge and are skipped.
            using (DataTable dt = Dao.DishDao.GetSameDish())
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int count = Convert.ToInt32(dr["Num"]);
                    if (count <= 1) continue;
                    DataTable dtId = Dao.DishDao.GetSameDishID(dr);
                    try
                    {
                        // Each line's Detail is filled from GetSameDishDetail, so two lines count
                        // as identical only when their detail values are equal, not just their
                        // dish.
                        foreach (DataRow dr1 in dtId.Rows)
                        {
                            dr1["Detail"] = Dao.DishDao.GetSameDishDetail(Convert.ToInt32(dr1["ID"]));
                        }

                        // Each unabsorbed row i adds the Num and DNum of every later row with
                        // equal Detail; null DNum counts as 0. Absorbed rows are marked Type -1
                        // and the surviving row Type 1, while rows without a match keep their
                        // Type. For example, Num 1, 2, 1 with Detail A, A, B gives row 0 Num 3 and
                        // Type 1, and row 1 Type -1, while row 2 is left unchanged.
                        for (int i = 0; i < dtId.Rows.Count; i++)
                        {
                            // Skipping rows already marked -1, both as base and as candidate,
                            // ensures each row's counts are added into at most one sum.
                            if (dtId.Rows[i]["Type"].Equals(-1)) continue;
                            object obj = dtId.Rows[i]["Detail"];
                            int orginalCount = Convert.ToInt32(dtId.Rows[i]["Num"]);
                            int discountCount = dtId.Rows[i]["DNum"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dtId.Rows[i]["DNum"]);
                            for (int j = i + 1; j < dtId.Rows.Count; j++)
                            {
                                if (dtId.Rows[j]["Type"].Equals(-1)) continue;
                                if (dtId.Rows[j]["Detail"].Equals(obj))
                                {
                                    orginalCount += Convert.ToInt32(dtId.Rows[j]["Num"]);
                                    discountCount += dtId.Rows[j]["DNum"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dtId.Rows[j]["DNum"]);
                                    dtId.Rows[j]["Type"] = -1;
                                    dtId.Rows[i]["Type"] = 1;
                                }
                            }

                            dtId.Rows[i]["Num"] = orginalCount;
                            dtId.Rows[i]["DNum"] = discountCount;
                        }

                        // The whole marked table is handed to the DAO, which persists the new
                        // counts and the absorbed rows according to the Type marks.
                        Dao.DishDao.MergeDish(dtId);
                    }
                    finally
                    {
                        // dtId is disposed even when a DAO call throws, before the next group is
                        // processed.
                        if (dtId != null) dtId.Dispose();
                    }
                }
            }
        }
    }
}
