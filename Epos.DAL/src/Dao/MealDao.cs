/*
 * Reads and writes the meal and suite records of an open order: menu set-ups come from
 * DishMeal/DishSuiteDetail and chosen items go into TempOrderDetail. The read methods build a
 * language-dependent SELECT or call a stored procedure and return DataSets or DataTables. Their
 * rows (orderDetailId, ID, DishID, price, Vat, Calorie, DepositConfigId, DepositPrice) match the
 * columns InsertMeal later reads from its DataTable. InsertMeal writes a parent row, then one
 * child row per chosen item that points back through SuiteID. UpdateDish swaps a single child and
 * then recomputes the parent's totals from its children.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 套餐
    /// </summary>
    internal static class MealDao
    {
        /// <summary>
        /// Returns four result sets for a suite dish, in order: its default items (Suiteindex
        /// exposed as ID), every non-deleted candidate item with its VAT-adjusted price, the
        /// TempOrderDetail children already saved under orderDetailId, and the suite dish's own
        /// name. LanguageType 1 puts NameLanguage1 in the Name column; any other value uses
        /// NameLanguage2.
        /// </summary>
        internal static DataSet GetSuiteDetail(int dishId, int orderDetailId)
        {
			// Price is grossed up only when VAT applies but is not included. Vat is a rate rather
			// than an amount: for an included 20% rate it is 20/120. The TempOrderDetail query
			// turns the stored Vat amount back into a rate and returns 0.0 when Price is 0, so it
			// never divides by zero.
			string getTempOrderDetailSql = GetResource.LanguageType == 1 ?
    "SELECT a.Suiteindex AS ID, b.NameLanguage1 AS Name,b.NameLanguage1,b.NameLanguage2 FROM DishSuiteDetail a INNER JOIN Dish b ON a.DishID = b.ID WHERE a.SuiteDishID={0} AND a.isDefault = 1 ORDER BY a.Suiteindex;" +
			"SELECT a.Suiteindex, a.DishID, b.NameLanguage1 AS Name,b.NameLanguage1,b.NameLanguage2, b.Abbreviation, a.IsDefault, b.DisplayPosition, CASE WHEN (c.IsVatIncluded = 0) AND (c.IsApplied = 1) THEN a.RelativePrice * (100 + c.Rate) / 100 ELSE a.RelativePrice END AS price, " +
			"CASE WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 0) THEN c.Rate / 100" +
						" WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 1) THEN c.Rate / (100 + c.Rate) ELSE 0.0 END AS Vat, b.Advanced, b.Calorie, a.DepositConfigId, DepositConfig.DepositPrice " +
			"FROM DishSuiteDetail a INNER JOIN " +
			"Dish b ON a.DishID = b.ID LEFT JOIN " +
						" DepositConfig ON a.DepositConfigId = DepositConfig.ID LEFT OUTER JOIN " +
						" VatConfig c ON b.VatConfigID = c.ID " +
			"WHERE (a.SuiteDishID = {0}) AND (b.IsDelete=0) ORDER BY b.DisplayPosition" +
			";SELECT ID AS OrderDetailID, DishID, Price, CASE WHEN Price=0 THEN 0.0 ELSE Vat/Price END AS Vat, SuiteIndex FROM TempOrderDetail WHERE SuiteId={1}" +
			";SELECT NameLanguage1 AS Name,NameLanguage1,NameLanguage2 FROM Dish WHERE ID = {0}"
    :
    "SELECT a.Suiteindex AS ID, b.NameLanguage2 AS Name,b.NameLanguage1,b.NameLanguage2 FROM DishSuiteDetail a INNER JOIN Dish b ON a.DishID = b.ID WHERE a.SuiteDishID={0} AND a.isDefault = 1 ORDER BY a.Suiteindex;" +
			"SELECT a.Suiteindex, a.DishID, b.NameLanguage2 AS Name,b.NameLanguage1,b.NameLanguage2, b.Abbreviation, a.IsDefault, b.DisplayPosition, CASE WHEN (c.IsVatIncluded = 0) AND (c.IsApplied = 1) THEN a.RelativePrice * (100 + c.Rate) / 100 ELSE a.RelativePrice END AS price, " +
			"CASE WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 0) THEN c.Rate / 100" +
						" WHEN (c.IsApplied = 1) AND (c.IsVatIncluded = 1) THEN c.Rate / (100 + c.Rate) ELSE 0.0 END AS Vat, b.Advanced, b.Calorie, a.DepositConfigId, DepositConfig.DepositPrice " +
			"FROM DishSuiteDetail a INNER JOIN " +
			"Dish b ON a.DishID = b.ID LEFT JOIN " +
						" DepositConfig ON a.DepositConfigId = DepositConfig.ID LEFT OUTER JOIN " +
						" VatConfig c ON b.VatConfigID = c.ID " +
			"WHERE (a.SuiteDishID = {0}) AND (b.IsDelete=0) ORDER BY b.DisplayPosition" +
			";SELECT ID AS OrderDetailID, DishID, Price, CASE WHEN Price=0 THEN 0.0 ELSE Vat/Price END AS Vat, SuiteIndex FROM TempOrderDetail WHERE SuiteId={1}" +
			";SELECT NameLanguage2 AS Name,NameLanguage1,NameLanguage2 FROM Dish WHERE ID = {0}";
            // dishId fills {0} (the suite filter and the name lookup), and orderDetailId fills {1}
            // (SuiteId of the saved children).
            return Common.Common.SqlQuery(string.Format(getTempOrderDetailSql, dishId, orderDetailId));
        }

        /// <summary>
        /// Same four-table shape as GetSuiteDetail, but for meals. Table 0 lists the DishMeal
        /// groups ordered by Quantity. In table 1 each candidate's SuiteIndex is its DishMeal group
        /// ID, so items can be grouped under table 0 rows. Tables 2 and 3 are the saved children
        /// and the meal dish name.
        /// </summary>
        internal static DataSet GetMealDetail(int dishId, int orderDetailId)
        {
			string getTempOrderDetailSql = GetResource.LanguageType == 1 ?
     "SELECT ID, NameLanguage1 AS Name,NameLanguage1,NameLanguage2 FROM DishMeal WHERE MealID={0} ORDER BY Quantity" +
";SELECT DishMealDetail.DishMealID AS SuiteIndex,DishMealDetail.DishID, Dish.NameLanguage1 AS Name,Dish.NameLanguage1,Dish.NameLanguage2, Dish.Abbreviation, DishMealDetail.IsDefault, DishMealDetail.DisplayPosition," +
" CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN DishMealDetail.RelativePrice * (100 + VatConfig.Rate) / 100" +
" ELSE DishMealDetail.RelativePrice END AS price, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
" WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat," +
" Dish.Advanced, Dish.Calorie,DishMealDetail.DepositConfigId,DepositConfig.DepositPrice  " +
"FROM DishMealDetail INNER JOIN " +
"Dish ON DishMealDetail.DishID = Dish.ID LEFT JOIN " +
" DepositConfig ON DishMealDetail.DepositConfigId = DepositConfig.ID INNER JOIN " +
" DishMeal ON DishMealDetail.DishMealID = DishMeal.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID" +
" WHERE (DishMeal.MealID = {0}) AND (Dish.IsDelete=0) ORDER BY DishMealDetail.DisplayPosition" +
";SELECT ID AS OrderDetailID, DishID, Price, CASE WHEN Price=0 THEN 0.0 ELSE Vat/Price END AS Vat, SuiteIndex FROM TempOrderDetail WHERE SuiteId={1}" +
";SELECT NameLanguage1 AS Name,NameLanguage1,NameLanguage2 FROM Dish WHERE ID = {0}"
     :
     "SELECT ID, NameLanguage2 AS Name,NameLanguage1,NameLanguage2 FROM DishMeal WHERE MealID={0} ORDER BY Quantity" +
";SELECT DishMealDetail.DishMealID AS SuiteIndex,DishMealDetail.DishID, Dish.NameLanguage2 AS Name,Dish.NameLanguage1,Dish.NameLanguage2, Dish.Abbreviation, DishMealDetail.IsDefault, DishMealDetail.DisplayPosition," +
" CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN DishMealDetail.RelativePrice * (100 + VatConfig.Rate) / 100" +
" ELSE DishMealDetail.RelativePrice END AS price, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
" WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat," +
" Dish.Advanced, Dish.Calorie,DishMealDetail.DepositConfigId,DepositConfig.DepositPrice  " +
"FROM DishMealDetail INNER JOIN " +
"Dish ON DishMealDetail.DishID = Dish.ID LEFT JOIN " +
" DepositConfig ON DishMealDetail.DepositConfigId = DepositConfig.ID INNER JOIN "+
" DishMeal ON DishMealDetail.DishMealID = DishMeal.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID" +
" WHERE (DishMeal.MealID = {0}) AND (Dish.IsDelete=0) ORDER BY DishMealDetail.DisplayPosition" +
";SELECT ID AS OrderDetailID, DishID, Price, CASE WHEN Price=0 THEN 0.0 ELSE Vat/Price END AS Vat, SuiteIndex FROM TempOrderDetail WHERE SuiteId={1}" +
";SELECT NameLanguage2 AS Name,NameLanguage1,NameLanguage2 FROM Dish WHERE ID = {0}";

            // Placeholder {0} is the meal dish ID and {1} is the parent TempOrderDetail ID whose
            // children are loaded.
            return Common.Common.SqlQuery(string.Format(getTempOrderDetailSql, dishId, orderDetailId));
        }

        /// <summary>
        /// Returns only the default items of each DishMeal group of the meal, ordered by group
        /// Quantity. Each row carries orderDetailId 0, which marks it as not yet saved, so the
        /// table can go straight into InsertMeal. Name is always NameLanguage1 here, whatever
        /// LanguageType is.
        /// </summary>
        internal static DataTable GetMeal(int dishId)
        {
            const string getTempOrderDetailSql =
"SELECT 0 AS orderDetailId, Dish.NameLanguage1 AS Name,Dish.NameLanguage1,Dish.NameLanguage2, DishMeal.ID, DishMeal.Type, DishMealDetail.DishID, CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN DishMealDetail.RelativePrice * (100 + VatConfig.Rate) / 100" +
" ELSE DishMealDetail.RelativePrice END AS price, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
" WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat, Dish.Calorie,DishMealDetail.DepositConfigId,DepositConfig.DepositPrice   " +
"FROM DishMeal INNER JOIN " +
" DishMealDetail ON DishMeal.ID = DishMealDetail.DishMealID INNER JOIN " +
" Dish ON DishMealDetail.DishID = Dish.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID LEFT JOIN " +
" DepositConfig ON DishMealDetail.DepositConfigId = DepositConfig.ID "+
" WHERE (DishMeal.MealID = {0}) AND (DishMealDetail.isDefault = 1) ORDER BY DishMeal.Quantity";
            return Common.Common.SqlQueryDt(string.Format(getTempOrderDetailSql, dishId));
        }

        /// <summary>
        /// Builds the suite equivalent of GetMeal: default items only, orderDetailId 0, ID taken
        /// from Suiteindex and Type fixed at 2.
        /// </summary>
        internal static DataTable GetSuite(int dishId)
        {
			// Only the leading column list depends on the language; the shared remainder is
			// appended after it.
			string getTempOrderDetailSql3 = GetResource.LanguageType == 1 ?
     "SELECT 0 AS orderDetailId,Dish.NameLanguage1 AS Name,Dish.NameLanguage1,Dish.NameLanguage2" :
	 "SELECT 0 AS orderDetailId,Dish.NameLanguage2 AS Name,Dish.NameLanguage1,Dish.NameLanguage2";
			// dishId is formatted into the appended text here, so the final string is passed to
			// SqlQueryDt unchanged.
			getTempOrderDetailSql3 +=
			string.Format(",DishSuiteDetail.Suiteindex AS ID, 2 AS Type, DishSuiteDetail.DishID, CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN DishSuiteDetail.RelativePrice * (100 + VatConfig.Rate) / 100" +
" ELSE DishSuiteDetail.RelativePrice END AS price, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
" WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat, Dish.Calorie,DishSuiteDetail.DepositConfigId,DepositConfig.DepositPrice " +
"FROM DishSuiteDetail INNER JOIN " +
"Dish ON DishSuiteDetail.DishID = Dish.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID LEFT JOIN DepositConfig ON DishSuiteDetail.DepositConfigId = DepositConfig.ID WHERE DishSuiteDetail.SuiteDishID={0} AND DishSuiteDetail.IsDefault=1 ORDER BY DishSuiteDetail.Suiteindex", dishId);
            return Common.Common.SqlQueryDt(getTempOrderDetailSql3);
        }

        /// <summary>
        /// Calls the stored procedure with the dish and order-detail IDs and names its first three
        /// result sets. The procedure must return at least three tables, or the renaming throws.
        /// </summary>
        internal static DataSet GetMealPizzaDetail(int dishId, int orderDetailId)
        {
            const string getTempOrderDetailSql = "Get_MealPizzaDetail_Procedure";
            var ret =
                Common.Common.SqlSelectBySp(getTempOrderDetailSql, new[]
                    {
                        new SqlParameter("@DishID", dishId), 
                        new SqlParameter("@orderDetailId",orderDetailId)
                    }
                    
                    );
            ret.Tables[0].TableName = "PizzaDetail";
            ret.Tables[1].TableName = "PizzaTopping";
            ret.Tables[2].TableName = "PizzaSize";
            return ret;
        }

        /// <summary>
        /// Adds a whole meal to the order and returns the new parent TempOrderDetail ID, or 0 if
        /// the insert gave none. The parent takes totalDishPrice and totalDishVat as its
        /// PrimePrice, price and Vat, with IsSuite 0 and SuiteID 0. Both dtMealSelect and
        /// dsMealPizza are disposed on every path that returns, so callers must not reuse them.
        /// </summary>
        internal static int InsertMeal(int dishId, decimal totalDishPrice, decimal totalDishVat, DataTable dtMealSelect, DataSet dsMealPizza, int staffId, int orderId, int quantity,int calorie)
        {
            // Format slots: {2} orderId, {3} staffId, {4} the literal GetDate() call, {5}
            // quantity, {6} dishId, {7} calorie; {0} and {1} are not referenced. DishIndex becomes
            // 1 for an empty order, or else the next odd number above the current maximum: a
            // maximum of 1 gives 3 and a maximum of 3 gives 5. Children later take parent
            // DishIndex + 1.
            string insertTempOrderDetailSql =
                "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, PrimePrice, price, Vat, IsFree, IsBundle, orderId, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, IsSuite, SuiteID, IsComment, Dishquantity,DefaultQuantity, DishIndex, Calorie,CanAddSide) " +
                "SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, @totalDishPrice,@totalDishPrice,@totalDishVat,0,0,{2},Abbreviation, Advanced, VatConfigID, Items, {3},{4}, 0, 0,0,{5},0, " +
                "(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END AS Expr1 FROM TempOrderDetail WHERE (orderId = {2})), {7},Dish.CanAddSide " +
                "FROM Dish left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE Dish.ID = {6}; select scope_identity()";

            // Price and VAT go in as SqlParameters, and the integer values are formatted into the
            // text. scope_identity() returns the new row's ID.
            var orderDetailId = Convert.ToInt32(Common.Common.SqlGetId(string.Format(insertTempOrderDetailSql, 0, 0, orderId, staffId, ("GetDate()"), quantity, dishId,calorie), new SqlParameter[]
            {
                new SqlParameter("@totalDishPrice",totalDishPrice),
                new SqlParameter("@totalDishVat",totalDishVat),
            }));

            // No ID means no parent row was written, so no children are inserted.
            if (orderDetailId == 0)
            {
                dtMealSelect.Dispose();
                dsMealPizza.Dispose();
                return 0;
            }
            // The new parent ID is also published on the shared OrdersBean state before the
            // children are written.
            OrdersBean.OrderDetailId = orderDetailId;

            InsertMealDetail(orderDetailId, dtMealSelect, dsMealPizza, staffId, orderId);
            return orderDetailId;
        }

        /// <summary>
        /// Queues one INSERT per chosen item and runs them all in a single SqlBatchExec call. Each
        /// child has IsSuite 1, SuiteID set to the parent ID, SuiteIndex set to the row's ID,
        /// Dishquantity 1 and DishIndex equal to the parent's plus one. Both inputs are disposed
        /// after the batch runs.
        /// </summary>
        private static void InsertMealDetail(int orderDetailId, DataTable dtMealSelect, DataSet dsMealPizza, int staffId, int orderId)
        {
            //2 添加套餐详细
            List<BatchSql> batchSqlList = new List<BatchSql>();
            // Rows whose orderDetailId is non-zero are skipped, as are rows whose DishID equals 0.
            for (int i = 0; i < dtMealSelect.Rows.Count; i++)
            {
                if (Convert.ToInt32(dtMealSelect.Rows[i]["orderDetailId"]) == 0 && !dtMealSelect.Rows[i]["DishID"].Equals(0))
                {
					// The stored VAT amount is the row's Vat rate times its price, taken before
					// either value goes through NewMenuDao.MenuPriceUp. For example, price 12 with
					// an included 20% rate gives a Vat of 20/120 and an amount of 2.
					decimal price = Convert.ToDecimal(dtMealSelect.Rows[i]["price"]);
					decimal vat = Convert.ToDecimal(dtMealSelect.Rows[i]["Vat"]) * price;
					price = NewMenuDao.MenuPriceUp(price, 1);
					vat = NewMenuDao.MenuPriceUp(vat, 2);

                    // A matching row in the pizza table (MealID equal to this row's ID) decides
                    // whether the child is written as a plain dish or as a pizza.
                    var dr = dsMealPizza.Tables[0].Select(string.Format("MealID = '{0}'", dtMealSelect.Rows[i]["ID"]));
                    if (dr.Length == 0)
                    {
                        // Despite its name, @DishIndex carries the dish ID for the WHERE clause;
                        // the DishIndex column itself is computed from the parent row.
                        batchSqlList.Add(new BatchSql
                        {
                            SqlText = "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice,NameLanguage1, NameLanguage2, ClasstypeID, PrimePrice, price, Vat, IsFree, IsBundle, orderId, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, IsSuite, SuiteID, IsComment, Dishquantity,DefaultQuantity, SuiteIndex, DishIndex, Calorie,CanAddSide) " +
                                  "SELECT Dish.ID, Deposit, @DepositConfigId, @DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, @price, @price, @vat, 0, 0, @orderId," +
                                  "Abbreviation, Advanced, VatConfigID, Items, @staffId, GetDate(), 1, @orderDetailId , 0, @Dishquantity,0, @SuiteIndex, " +
                                  "(SELECT DishIndex + 1 FROM TempOrderDetail WHERE (ID = @orderDetailId)), @Calorie,Dish.CanAddSide " +
                                  "FROM Dish WHERE Dish.ID = @DishIndex",
                            Sp = new[]
                                         {
                                             new SqlParameter("@orderId", orderId), 
                                             new SqlParameter("@staffId", staffId), 
                                             new SqlParameter("@orderDetailId", orderDetailId), 
                                             new SqlParameter("@Dishquantity", 1), 
                                             new SqlParameter("@SuiteIndex",dtMealSelect.Rows[i]["ID"]),//dishMealDetailId
                                             new SqlParameter("@DishIndex",dtMealSelect.Rows[i]["DishID"]), //dishId
                                             new SqlParameter("@DepositConfigId",dtMealSelect.Rows[i]["DepositConfigId"]),//DepositConfigId
                                             new SqlParameter("@DepositPrice",dtMealSelect.Rows[i]["DepositPrice"]),//DepositPrice
                                             new SqlParameter("@price",price), 
                                             new SqlParameter("@vat",vat),
                                             new SqlParameter("@Calorie",dtMealSelect.Rows[i]["Calorie"].Equals(DBNull.Value)?0:dtMealSelect.Rows[i]["Calorie"])
                                         }
                        });
                    }
                    else
                    {
                        // The pizza variant also copies size, type, base, sauce, cheese and split
                        // from the first matching pizza row. It returns scope_identity() and is
                        // flagged IsOut.
                        batchSqlList.Add(new BatchSql
                        {
                            SqlText = "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, PrimePrice, price, Vat, IsFree, IsBundle, orderId, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, IsSuite, SuiteID, IsComment, Dishquantity,DefaultQuantity, SuiteIndex ,DishIndex, PizzaSizeID, PizzatypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, Calorie,CanAddSide) " +
                            "SELECT Dish.ID, Deposit, @DepositConfigId, @DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, @price, @price, @vat, 0, 0, @orderId, " +
                            "Abbreviation, Advanced, VatConfigID, Items, @staffId, GetDate(), 1, @orderDetailId, 0, @Dishquantity,0, @SuiteIndex, " +
                            "(SELECT DishIndex + 1 FROM TempOrderDetail WHERE (ID = @orderDetailId)), @SizeID, @typeId, @BaseID, @SauceID, @CheeseID, @SplitNum, @Calorie,Dish.CanAddSide " +
                            "FROM Dish WHERE Dish.ID = @DishIndex; select scope_identity()",
                            Sp = new[]
                                         {
                                             new SqlParameter("@orderId", orderId), 
                                             new SqlParameter("@staffId", staffId), 
                                             new SqlParameter("@orderDetailId", orderDetailId),
                                             new SqlParameter("@Dishquantity", 1), 
                                             new SqlParameter("@SuiteIndex",dtMealSelect.Rows[i]["ID"]),//dishMealDetailId
                                             new SqlParameter("@DishIndex",dtMealSelect.Rows[i]["DishID"]), //dishId
                                             new SqlParameter("@DepositConfigId",dtMealSelect.Rows[i]["DepositConfigId"]),//DepositConfigId
                                             new SqlParameter("@DepositPrice",dtMealSelect.Rows[i]["DepositPrice"]), //DepositPrice
                                             new SqlParameter("@SizeID",dr[0]["SizeID"]), 
                                             new SqlParameter("@typeId",dr[0]["typeId"]),
                                             new SqlParameter("@BaseID",dr[0]["BaseID"]),
                                             new SqlParameter("@SauceID",dr[0]["SauceID"]),
                                             new SqlParameter("@CheeseID",dr[0]["CheeseID"]),
                                             new SqlParameter("@SplitNum",dr[0]["SplitNum"]),
                                             new SqlParameter("@price",price), 
                                             new SqlParameter("@vat",vat),
                                             new SqlParameter("@Calorie",dtMealSelect.Rows[i]["Calorie"].Equals(DBNull.Value)?0:dtMealSelect.Rows[i]["Calorie"])
                                         },
                            IsOut = true
                        });
                        // j is this pizza insert's position in batchSqlList. It is passed to
                        // PizzaDao.BuildToppingBs for each topping, so the toppings are built
                        // against that batch entry.
                        int j = batchSqlList.Count - 1;
                        // Every topping row with the same MealID is added straight after its pizza
                        // insert.
                        var drt = dsMealPizza.Tables[1].Select(string.Format("MealID = '{0}'", dtMealSelect.Rows[i]["ID"]));
                        foreach (var r in drt)
                            batchSqlList.Add(PizzaDao.BuildToppingBs(r, new[] { new[] { j, 0 } }, 0));
                    }
                }
            }
            // Nothing is written for the children until this point, so the batch keeps the order
            // in which the entries were queued.
            Common.Common.SqlBatchExec(batchSqlList);
            dtMealSelect.Dispose();
            dsMealPizza.Dispose();
        }

        /// <summary>
        /// Replaces the dish on child row selectId with dishId, marks it free and applies the given
        /// price and VAT. The staff ID comes from StaffBean. The row's comment, count and comment
        /// prices are reset, and its comments are deleted, so none carry over to the new dish.
        /// </summary>
        internal static void UpdateDish(int orderDetailId, int selectId, int dishId, decimal price, decimal vat)
        {
			// The second statement refreshes the deposit only when a DishMealDetail row matches
			// both the new DishID and the row's SuiteIndex as DishMealID. The LEFT JOIN leaves
			// DepositPrice null when the config is missing.
			const string sql = @"
Update TempOrderDetail SET TempOrderDetail.IsFree = 1, TempOrderDetail.DishID=Dish.ID, TempOrderDetail.NameLanguage1=Dish.NameLanguage1, TempOrderDetail.NameLanguage2=Dish.NameLanguage2, TempOrderDetail.ClassTypeID=Dish.ClassTypeID, TempOrderDetail.price=@price, TempOrderDetail.Abbreviation=Dish.Abbreviation, TempOrderDetail.Advanced=Dish.Advanced, TempOrderDetail.VatConfigID=Dish.VatConfigID, TempOrderDetail.Items=Dish.Items, TempOrderDetail.Vat=@vat, TempOrderDetail.PrimePrice=@price, TempOrderDetail.IsComment=0, TempOrderDetail.CommentPrice=0, TempOrderDetail.CountPrice=0, TempOrderDetail.TakeStaffID=@StaffId, TempOrderDetail.Calorie = Dish.Calorie FROM TempOrderDetail INNER JOIN Dish ON TempOrderDetail.ID=@selectId AND Dish.ID=@dishId;

update TempOrderDetail set DepositConfigId=DishMealDetail.DepositConfigId,DepositPrice=DepositConfig.DepositPrice from TempOrderDetail inner join DishMealDetail on TempOrderDetail.DishId = DishMealDetail.DishID and TempOrderDetail.SuiteIndex = DishMealDetail.DishMealID left join DepositConfig on DishMealDetail.DepositConfigId = DepositConfig.ID where TempOrderDetail.ID=@selectId

DELETE TempOrderDetailComment WHERE orderDetailID = @selectId; ";

			// The parent totals can only be recomputed after this call has updated the child.
			Common.Common.Sqlexec(sql, new[]{
					new SqlParameter("@price", price),new SqlParameter("@vat", vat), new SqlParameter("@StaffId", StaffBean.StaffId), new SqlParameter("@selectId", selectId),new SqlParameter("@dishId", dishId)});

            //修改价格 set Price等于(comment+主菜品价格-comment) Vat等于套餐的vat primePrice等于(comment+主菜品价格-comment) countPrice 等于原来子菜品得数量  Calorie等于 套餐的卡路里
            InitSuitePrice(orderDetailId);
        }

        /// <summary>
        /// Swaps the child dish, then resets the child's pizza options to the new dish's defaults.
        /// selectId is the child row that SetPizzaDetail receives as its orderDetailId.
        /// </summary>
        internal static void UpdateSuiteDetailPizza(int orderDetailId, int selectId, int dishId, decimal price, decimal vat)
        {
            UpdateDish(orderDetailId, selectId, dishId, price, vat);
            SetPizzaDetail(dishId, selectId);
        }

        /// <summary>
        /// Rewrites the parent row orderDetailId from the sums over its non-deleted children. Price
        /// is the parent's CommentPrice + children's Price − children's CommentPrice. For example,
        /// a parent CommentPrice of 1 with child prices 5 and 3, one of them with CommentPrice 0.5,
        /// gives 1 + 8 − 0.5 = 8.5. PrimePrice follows the same formula. Vat, CountPrice and
        /// Calorie become plain sums. If no child remains, the inner join matches nothing and the
        /// parent is left unchanged.
        /// </summary>
        private static void InitSuitePrice(int orderDetailId)
        {
            Common.Common.Sqlexec(string.Format("UPDATE TempOrderDetail SET TempOrderDetail.Price = " +
                "TempOrderDetail.CommentPrice+tb0.Price-tb0.CommentPrice, TempOrderDetail.Vat = tb0.Vat, " +
                "TempOrderDetail.PrimePrice = TempOrderDetail.CommentPrice+tb0.PrimePrice-tb0.CommentPrice, " +
                "TempOrderDetail.CountPrice = tb0.CountPrice, TempOrderDetail.Calorie = tb0.Calorie FROM TempOrderDetail INNER JOIN " +
                "(SELECT SuiteID, SUM(Price) AS Price, SUM(Vat) AS Vat, SUM(PrimePrice) AS PrimePrice, SUM(CountPrice) AS CountPrice, " +
                "SUM(CommentPrice) AS CommentPrice, SUM(Calorie) AS Calorie FROM TempOrderDetail AS TempOrderDetail_1 WHERE (SuiteID = {0}) " +
                "AND (isDeleted = 0) GROUP BY SuiteID) AS tb0 ON TempOrderDetail.ID = tb0.SuiteID ", orderDetailId));

        }

        /// <summary>
        /// 下拉披萨该变披萨的选项
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="orderDetailId"></param>
        private static void SetPizzaDetail(int dishId, int orderDetailId)
        {
            // Loads two tables: the dish's pizza type, size, base, sauce and cheese, and the
            // non-expired toppings of that type. Both use inner joins, so a dish without a pizza
            // type returns no rows.
            using (DataSet dsPizza = Common.Common.SqlQuery(string.Format("SELECT Dish.PizzaTypeID, Dish.PizzaSizeID, PizzaType.PizzaBaseID, PizzaType.PizzaSauceID," +
                "PizzaType.PizzaCheeseID FROM Dish INNER JOIN PizzaType ON Dish.PizzaTypeID = PizzaType.ID WHERE Dish.ID={0}; SELECT PizzaTopping.ID AS ToppingID, " +
                "PizzaTopping.Name AS ToppingName FROM PizzaType INNER JOIN PizzaTypeTopping ON PizzaType.ID = PizzaTypeTopping.PizzaTypeID " +
                "INNER JOIN PizzaTopping ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID INNER JOIN Dish ON Dish.PizzaTypeID = PizzaType.ID " +
                "WHERE (Dish.ID = {0}) AND PizzaTopping.Expired=0", dishId)))
            {
                // A dish that is not a pizza leaves the row and its toppings untouched.
                if (dsPizza.Tables[0].Rows.Count != 0)
                {
                    // Existing toppings are deleted first, so the defaults below replace them
                    // rather than adding to them.
                    string strSqlText = "DELETE FROM TempOrderDetailToppingDetail WHERE orderDetailId=@orderDetailId";
                    List<BatchSql> batchExecutes = new List<BatchSql>();

                    batchExecutes.Add(new BatchSql
                    {
                        SqlText = strSqlText,
                        Sp = new[]{
                            new SqlParameter("@orderDetailId",orderDetailId)
                        }
                    });

                    // The pizza fields come from the first row of table 0, and PizzaSplit is reset
                    // to 1.
                    batchExecutes.Add(new BatchSql
                    {
                        SqlText = "UPDATE TempOrderDetail SET PizzaTypeID = @PizzaTypeID, PizzaSizeID = @PizzaSizeID, PizzaBaseID = @PizzaBaseID, PizzaSauceID = @PizzaSauceID, PizzaCheeseID = @PizzaCheeseID, PizzaSplit=1 WHERE ID = @orderDetailID",
                        Sp = new[]
                            {
                                new SqlParameter("@PizzaTypeID", dsPizza.Tables[0].Rows[0]["PizzaTypeID"]),
                                new SqlParameter("@PizzaSizeID", dsPizza.Tables[0].Rows[0]["PizzaSizeID"]),
                                new SqlParameter("@PizzaBaseID", dsPizza.Tables[0].Rows[0]["PizzaBaseID"]),
                                new SqlParameter("@PizzaSauceID", dsPizza.Tables[0].Rows[0]["PizzaSauceID"]),
                                new SqlParameter("@PizzaCheeseID", dsPizza.Tables[0].Rows[0]["PizzaCheeseID"]),
                                new SqlParameter("@orderDetailID", orderDetailId)
                            }
                    });

                    // Each default topping is written with Position 1 as a base topping, with
                    // IsMinus and IsPrint false.
                    foreach (DataRow dr in dsPizza.Tables[1].Rows)
                    {
                        batchExecutes.Add(new BatchSql
                        {
                            SqlText = "Insert INTO TempOrderDetailToppingDetail (orderDetailId, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) " +
                                      "Values(@orderDetailId, @ToppingID, @Name, @Position, @IsBaseTopping, @IsMinus, @IsPrint)",
                            Sp = new[]
                            {
                                new SqlParameter("@orderDetailId", orderDetailId),
                                new SqlParameter("@ToppingID", dr["ToppingID"]),
                                new SqlParameter("@Name", dr["ToppingName"]),
                                new SqlParameter("@Position", 1),
                                new SqlParameter("@IsBaseTopping", true),
                                new SqlParameter("@IsMinus", false),
                                new SqlParameter("@IsPrint", false)                                
                            }
                        });
                    }
                    // The delete, the update and the topping inserts are sent together in this one
                    // batch.
                    Common.Common.SqlBatchExec(batchExecutes);
                }
            }
        }


    }
}
