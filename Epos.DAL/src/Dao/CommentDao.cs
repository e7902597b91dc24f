/*
 * Reads and writes comment data for an ordering system through the static SQL helpers in
 * Common.Common. It covers catalog comments and comment actions, comments attached to temporary
 * order lines, and bill and discount comment text. Adding or removing a line comment also rewrites
 * that line's Price, PrimePrice, CommentPrice, Vat and Calorie in TempOrderDetail, using the
 * line's Price/PrimePrice ratio and its VAT fraction, which are read first. For lines inside a
 * suite, the suite's parent row is then recomputed, and PriceSum supplies the comment totals used
 * there. InsertComment on only part of a line's quantity first splits the line through
 * DishDao.SplitDishByNum and then recurses on the new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epos.DAL.Common;
using System.Data.SqlClient;
using System.Data;

using Epos_Resource;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// Stateless: every method opens its own query through Common.Common, and the only shared input
    /// is GetResource.LanguageType, which picks the display-name column.
    /// </summary>
    internal static class CommentDao
    {
        /// <summary>
        /// DisplayName is filled from NameLanguage1 when LanguageType is 1 and from NameLanguage2
        /// when it is 2; both raw names are returned as well, and priceChange is renamed to price.
        /// </summary>
        internal static DataTable GetCommentAction()
        {
            var sql = " ";
            switch (GetResource.LanguageType)
            {
                case 1:
                    sql = "SELECT ID, NameLanguage1 AS DisplayName, NameLanguage1, NameLanguage2, priceChange AS price FROM CommentAction ";
                    break;
                case 2:
                    sql = "SELECT ID, NameLanguage2 AS DisplayName, NameLanguage1, NameLanguage2, priceChange AS price FROM CommentAction ";
                    break;
            }
            return Common.Common.SqlQueryDt(sql);
        }

        /// <summary>
        /// Two SELECTs run in one batch. The first returns active, non-temporary catalog comments
        /// with their class colour, ordered by class position and then comment position, tagged
        /// CommentType 0. The second returns undeleted temporary comments tagged CommentType 1 with
        /// an empty Color.
        /// </summary>
        internal static DataTable GetAllComment()
        {
            var sql = "";
            switch (GetResource.LanguageType)
            {
                case 1:
                    sql = "SELECT Comment.ID, Comment.NameLanguage1 AS DisplayName, Comment.NameLanguage1, Comment.NameLanguage2, Comment.Price, Colors.RGBString AS Color, 0 AS CommentType, Comment.Calorie " +
                        "FROM Comment LEFT OUTER JOIN CommentClass ON Comment.CommentClassID = CommentClass.ID LEFT OUTER JOIN Colors ON CommentClass.ColorID = Colors.ID " +
                        "WHERE (Comment.Expired = 0) AND (Comment.IsTemporary = 0 OR Comment.IsTemporary is null) " +
                        "ORDER BY CommentClass.DisplayPosition, Comment.DisplayPosition; " +
                        "SELECT ID, NameLanguage1 AS DisplayName, NameLanguage1, NameLanguage2, price  as price, '' AS Color, 1 AS CommentType, Calorie " +
                        "FROM TempComment WHERE (IsDelete = 0)";
                    break;
                case 2:
                    sql = "SELECT Comment.ID, Comment.NameLanguage2 AS DisplayName, Comment.NameLanguage1, Comment.NameLanguage2, Comment.Price, Colors.RGBString AS Color, 0 AS CommentType, Comment.Calorie " +
                        "FROM Comment LEFT OUTER JOIN CommentClass ON Comment.CommentClassID = CommentClass.ID LEFT OUTER JOIN Colors ON CommentClass.ColorID = Colors.ID " +
                        "WHERE (Comment.Expired = 0) AND (Comment.IsTemporary = 0 OR Comment.IsTemporary is null) " +
                        "ORDER BY CommentClass.DisplayPosition, Comment.DisplayPosition; " +
                        "SELECT ID, NameLanguage2 AS DisplayName, NameLanguage1, NameLanguage2, price  as price, '' AS Color, 1 AS CommentType, Calorie " +
                        "FROM TempComment WHERE (IsDelete = 0)";
                    break;
            }
            using (DataSet ds = Common.Common.SqlQuery(sql))
            {
                // Both SELECTs yield the same eight columns in the same order, so each ItemArray
                // lines up when appended; temporary comments therefore follow all catalog comments
                // in the returned table.
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    ds.Tables[0].Rows.Add(dr.ItemArray);
                }
                return ds.Tables[0];
            }
        }

        internal static DataTable GetComment(int orderDetailId)
        {
            return Common.Common.SqlQueryDt(("SELECT ID, CommentID, CommentActionID, CommentPrice AS PriceChange, TempCommentID, NameLanguage1, NameLanguage2, @Name@ AS CommentName, " +
                                 "CASE WHEN Calorie IS NULL THEN 0 ELSE Calorie END AS Calorie " +
                                 "FROM TempOrderDetailComment " +
                                 "WHERE OrderDetailID = " + orderDetailId).Replace("@Name@", GetResource.LanguageType == 1 ? "NameLanguage1" : "NameLanguage2"));
        }

        internal static int AddTempComment(string commentName1, string commentName2, decimal commentPrice, int calorie)
        {
            // Inserts a free-text comment and returns its new ID, read back from scope_identity
            // through SqlGetId in the same batch.
            const string sql = "INSERT INTO TempComment (NameLanguage1, NameLanguage2, price, Calorie) VALUES (@Name1,@Name2, @Price, @Calorie); " +
                               "SELECT scope_identity()";

            // Names longer than 200 characters are cut to their first 200 before being sent; price
            // and calorie go through unchanged.
            var parameters = new[]
                {
                new SqlParameter("@Name1", commentName1.Length > 200 ? commentName1.Substring(0, 200) : commentName1),
                new SqlParameter("@Name2", commentName2.Length > 200 ? commentName2.Substring(0, 200) : commentName2),
                new SqlParameter("@Price", commentPrice),
                new SqlParameter("@Calorie", calorie)
            };

            return Convert.ToInt32(Common.Common.SqlGetId(sql, parameters));
        }

        /// <summary>
        /// 点菜画面插入comment
        /// </summary>
        /// <param name="dt">插入的comment合计</param>
        /// <param name="orderDetailId">订单详细ID</param>
        /// <param name="priceChange">合计价格</param>
        /// <param name="selQty">选中的菜品数量</param>
        /// <param name="dishNum">菜品总数量</param>
        /// <param name="suiteId">套菜的话，传套菜的ID</param>
        /// <param name="calorieChange">合计卡路里</param>
        internal static void InsertComment(DataTable dt, int orderDetailId, decimal priceChange, int selQty, int dishNum, int suiteId = 0, int calorieChange = 0)
        {
            // These defaults mean no price ratio, no VAT and no discount, and they stay in effect
            // when the line is not found or has no matching VatConfig row in the inner join.
            var countRate = 1.0m;
            var vatRate = 0.0m;
            var countPrice = 0.0m;
            // The CASE turns the VAT rate into a fraction: Rate/100 when VAT is added on top,
            // Rate/(100+Rate) when prices include it, and 0 when it is not applied. For example,
            // Rate 10 gives 0.1 or 10/110 ≈ 0.0909.
            using (var dishDt = Common.Common.SqlQueryDt(string.Format("SELECT Price, PrimePrice,CountPrice, CASE WHEN (VatConfig.IsApplied = 1) " +
                                              "AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) " +
                                              "AND (VatConfig.IsVatIncluded = 1) THEN  VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat " +
                                              "FROM TempOrderDetail INNER JOIN VatConfig ON VatConfigID = VatConfig.ID WHERE (TempOrderDetail.ID = {0})", orderDetailId)))
            {
                if (dishDt.Rows.Count != 0)
                {
                    // countRate is the share of the original price still charged. For example,
                    // Price 80 and PrimePrice 100 give 0.8. A PrimePrice equal to decimal 0 yields
                    // 1 so there is no division by zero.
                    countRate = dishDt.Rows[0]["PrimePrice"].Equals((decimal)0) ? 1 : (Convert.ToDecimal(dishDt.Rows[0]["Price"]) / Convert.ToDecimal(dishDt.Rows[0]["PrimePrice"]));
                    vatRate = Convert.ToDecimal(dishDt.Rows[0]["Vat"]);
                    countPrice = Convert.ToDecimal(dishDt.Rows[0]["CountPrice"]);
                }
            }
            // 如果是新的 comment 需要乘以相应价格
            foreach (DataRow dr in dt.Rows)
            {
                // Rows with an empty ID are new comments. When the line carries a discount
                // (CountPrice > 0), their priceChange is scaled by countRate in the row itself, so
                // the INSERT below stores the discounted amount. For example, 5 at countRate 0.8
                // becomes 4. All rows add to the running total, which starts from the passed
                // priceChange.
                if (string.IsNullOrEmpty(dr["ID"].ToString()) && countPrice > 0)
                {
                    dr["priceChange"] = Convert.ToDecimal(dr["priceChange"]) * countRate;
                    priceChange += Convert.ToDecimal(dr["priceChange"]);
                }
                else
                {
                    priceChange += Convert.ToDecimal(dr["priceChange"]);
                }
            }
            // 如果不是套菜的话，需要把套菜的comment 价格加到菜品上
            if (suiteId == 0)
            {

                // PriceSum with type 0 sums the comment prices of rows whose SuiteID is this line,
                // meaning its child items. That sum joins the total only when the caller passed no
                // suiteId.
                priceChange += Convert.ToDecimal(PriceSum(orderDetailId, 0));
            }
            // 全选菜品时 直接对该菜品进行增加comment处理
            if (dishNum == selQty)
            {
                // The batch deletes every existing comment of the line before inserting the rows
                // of dt, so dt must hold the line's complete comment set, not only the additions.
                var batchSqlList = new List<BatchSql> { new BatchSql { SqlText = string.Format("DELETE FROM TempOrderDetailComment WHERE orderDetailId = {0}", orderDetailId) } };
                foreach (DataRow dr in dt.Rows)
                {
                    // DBNull CommentID, CommentActionID and TempCommentID values are stored as 0;
                    // priceChange is the possibly rescaled value from the loop above.
                    batchSqlList.Add(new BatchSql
                    {
                        SqlText = "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, orderDetailId, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) " +
                                "VALUES (@CommentID,@CommentActionID,@orderDetailId,@priceChange,@TempCommentID, @NameLanguage1, @NameLanguage2, @Calorie)",
                        Sp = new[] {
                                new SqlParameter("@NameLanguage1", dr["NameLanguage1"]),
                                new SqlParameter("@NameLanguage2", dr["NameLanguage2"]),
                                new SqlParameter("@Calorie", dr["Calorie"]),
                                new SqlParameter("@priceChange", Convert.ToDecimal(dr["priceChange"])),
                                new SqlParameter("@CommentID", dr["CommentID"].Equals(DBNull.Value) ? 0 : dr["CommentID"]),
                                new SqlParameter("@CommentActionID", dr["CommentActionID"].Equals(DBNull.Value) ? 0 : dr["CommentActionID"]),
                                new SqlParameter("@orderDetailId", orderDetailId),
                                new SqlParameter("@TempCommentID", dr["TempCommentID"].Equals(DBNull.Value) ? 0 : dr["TempCommentID"])
                            }
                    });
                }

                // IsComment becomes 1 when dt has rows and 0 when it is empty; the two UPDATE
                // statements are otherwise identical.
                if (dt.Rows.Count > 0)
                {
                    // @priceChange is the total in undiscounted terms (total / countRate on
                    // discounted lines). Price and CommentPrice get @priceChange*countRate, and
                    // PrimePrice gets @priceChange, each after removing the old CommentPrice. SQL
                    // Server reads the old CommentPrice on every right-hand side. For example,
                    // countRate 0.8 and total 4 give @priceChange 5, PrimePrice +5, CommentPrice
                    // 4. Vat grows by @priceChange*vatRate and Calorie by calorieChange.
                    batchSqlList.Add(new BatchSql
                    {
                        SqlText = "UPDATE TempOrderDetail Set IsComment = 1, price = price - CommentPrice + @priceChange * @countRate, " +
                                  "PrimePrice = PrimePrice - CommentPrice * @countRate2 + @priceChange, CommentPrice = @priceChange * @countRate, " +
                                  "Vat = Vat+@priceChange*@vatRate, Calorie = calorie+@calorieChange WHERE (ID = @orderDetailId)",
                        Sp = new[] {
                            new SqlParameter("@orderDetailId", orderDetailId),
                            new SqlParameter("@priceChange",countRate==0 ? 0: countPrice > 0 ? priceChange / countRate : priceChange),
                            new SqlParameter("@countRate", countRate),
                            new SqlParameter("@countRate2", countRate==0 ? 0: 1 / countRate),
                            new SqlParameter("@vatRate", vatRate),
                            new SqlParameter("@calorieChange", calorieChange)
                        }
                    });
                }
                else
                {
                    // Same arithmetic as the branch above for a line left with no comments,
                    // clearing IsComment.
                    batchSqlList.Add(new BatchSql
                    {
                        SqlText = "UPDATE TempOrderDetail Set IsComment = 0, price = price - CommentPrice + @priceChange * @countRate, " +
                                  "PrimePrice = PrimePrice - CommentPrice * @countRate2 + @priceChange, CommentPrice = @priceChange * @countRate, " +
                                  "Vat = Vat+@priceChange*@vatRate, Calorie = calorie+@calorieChange WHERE (ID = @orderDetailId)",
                        Sp = new[] {
                            new SqlParameter("@orderDetailId", orderDetailId),
                            new SqlParameter("@priceChange",countRate==0 ? 0: countPrice > 0 ? priceChange / countRate : priceChange),
                            new SqlParameter("@countRate", countRate),
                            new SqlParameter("@countRate2", countRate==0 ? 0: 1 / countRate),
                            new SqlParameter("@vatRate", vatRate),
                            new SqlParameter("@calorieChange", calorieChange)
                        }
                    });
                }

                // The delete, the inserts and the line update are sent as one batch list, in the
                // order they were added.
                Common.Common.SqlBatchExec(batchSqlList);
                if (countRate > 0)
                {
                    // CountPrice is recomputed as the discount amount from the new prices. For
                    // example, PrimePrice 105 and Price 84 give CountPrice 21.
                    Common.Common.Sqlexec(string.Format("Update TempOrderDetail set CountPrice=PrimePrice - Price where id ={0}",orderDetailId));
                }
                // For a suite child, the parent row (ID = suiteId) is rebuilt from the sums of its
                // undeleted children. psum, from PriceSum with type 1, is the total of comments
                // attached directly to the parent, and it is added to Price and CommentPrice. The
                // parent is also marked IsFree = 1.
                if (suiteId != 0)//套菜的话
                {
                    var psum = Convert.ToDecimal(PriceSum(suiteId, 1));
                    const string sql = @"UPDATE TempOrderDetail SET TempOrderDetail.Price = tb0.Price+@priceSum, 
                                       TempOrderDetail.Vat = tb0.Vat,
                                       TempOrderDetail.PrimePrice = tb0.PrimePrice+@countPrice, 
                                       TempOrderDetail.CommentPrice= tb0.CommentPrice+@priceSum, 
                                       TempOrderDetail.Calorie = tb0.Calorie, TempOrderDetail.IsFree = 1
                              FROM TempOrderDetail INNER JOIN
                              (SELECT SuiteID, SUM(Price) AS Price, SUM(Vat) AS Vat, SUM(PrimePrice) AS PrimePrice, 
                              SUM(CommentPrice) AS CommentPrice, SUM(Calorie) AS Calorie
                              FROM TempOrderDetail AS TempOrderDetail_1 WHERE (SuiteID = @suiteId) AND (isDeleted = 0) GROUP BY SuiteID) AS tb0 ON TempOrderDetail.ID = tb0.SuiteID ";
                    // PrimePrice receives psum in undiscounted terms, psum/countRate, when this
                    // child line is discounted; countRate and countPrice here are the child's
                    // values read at the start.
                    var param = new[]
                {
                    new SqlParameter("@suiteId", suiteId),
                    new SqlParameter("@priceSum", psum),
                    new SqlParameter("@countPrice",countPrice > 0 ? psum/countRate : psum)
                };
                    Common.Common.Sqlexec(sql, param);
                    // The parent's CountPrice is refreshed from its new prices, but only when the
                    // child line carries a discount.
                    if (countPrice > 0)
                    {
                        Common.Common.Sqlexec(string.Format("Update TempOrderDetail set CountPrice=PrimePrice - Price where id ={0}", suiteId));
                    }
                }
                // Flags the line as edited through DishDao, after all price updates for it and any
                // parent have run.
                DishDao.SetDishEdited(orderDetailId);
                
            }
            else
            {
                // SplitDishByNum separates selQty units into a new line and returns its ID. The
                // recursive call passes priceChange 0 and dishNum equal to selQty, so it takes the
                // whole-line branch on that new row. A non-positive ID leaves everything
                // unchanged.
                var dishId = DishDao.SplitDishByNum(orderDetailId, selQty);
                if (dishId > 0)
                    InsertComment(dt, dishId, 0, selQty, selQty, suiteId, calorieChange);
            }
        }

        internal static int GetOrderDetailForCommentId(int id)
        {
            // Maps a comment row ID to the order line that owns it.
            return Convert.ToInt32(Common.Common.SqlGetId(string.Format("SELECT OrderDetailID FROM TempOrderDetailComment WHERE ID = {0}", id)));
        }

        internal static void DeleteComment(int id, int suiteId)
        {
            // Counts the comments on the same line as comment id; when this comment is the only
            // one, the line's IsComment is cleared before the comment is removed below.
            using (DataTable dt = Common.Common.SqlQueryDt(string.Format(" SELECT COUNT(ID) AS Num,TempOrderDetailComment.OrderDetailID AS ID FROM TempOrderDetailComment WHERE TempOrderDetailComment.OrderDetailID " +
                "IN (SELECT TempOrderDetailComment.OrderDetailID FROM TempOrderDetailComment WHERE TempOrderDetailComment.ID ={0}) GROUP BY TempOrderDetailComment.OrderDetailID", id)))
            {
                if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["Num"]) == 1)
                {
                    Common.Common.Sqlexec(string.Format("UPDATE TempOrderDetail SET IsComment=0 WHERE ID={0}", Convert.ToInt32(dt.Rows[0]["ID"])));
                }
            }
            // Same defaults as in InsertComment, kept when the owning line or its VatConfig row is
            // not found.
            decimal countRate = 1;
            decimal vatRate = 0;
            decimal countPrice = 0;
            // 获取该订单详细的 countrate和vatrate
            using (var dishDt = Common.Common.SqlQueryDt(string.Format("SELECT Price, PrimePrice,CountPrice, CASE WHEN (VatConfig.IsApplied = 1) " +
                                              "AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) " +
                                              "AND (VatConfig.IsVatIncluded = 1) THEN  VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat " +
                                              "FROM TempOrderDetail INNER JOIN VatConfig ON VatConfigID = VatConfig.ID WHERE (TempOrderDetail.ID IN (SELECT TempOrderDetailComment.OrderDetailID FROM TempOrderDetailComment WHERE TempOrderDetailComment.ID ={0}))", id)))
            {
                // Same ratio and VAT fraction as in InsertComment, but the line is located through
                // the comment row rather than by its own ID.
                if (dishDt.Rows.Count != 0)
                {
                    countRate = dishDt.Rows[0]["PrimePrice"].Equals((decimal)0) ? 1 : (Convert.ToDecimal(dishDt.Rows[0]["Price"]) / Convert.ToDecimal(dishDt.Rows[0]["PrimePrice"]));
                    vatRate = Convert.ToDecimal(dishDt.Rows[0]["Vat"]);
                    countPrice = Convert.ToDecimal(dishDt.Rows[0]["CountPrice"]);
                }
            }
            // dt holds the single comment being removed; the suite and discount steps read its
            // Price through Rows[0], so the comment row must exist.
            using (var dt = Common.Common.SqlQueryDt(string.Format("SELECT Calorie, OrderDetailID, CommentPrice AS Price FROM TempOrderDetailComment WHERE ID = {0}", id)))
            {
                var batchSqlList = new List<BatchSql>();

                // The parameter @OrderDetailId actually carries the comment ID, and @PrimePrice
                // carries countRate. Price and CommentPrice drop the stored discounted price;
                // PrimePrice drops price/countRate, Vat drops that times vatRate, and Calorie
                // drops the comment's calorie. For example, price 4, countRate 0.8 and VAT 0.1
                // give PrimePrice −5 and Vat −0.5. The DELETE runs after the UPDATE because the
                // UPDATE's subquery reads this comment row.
                batchSqlList.Add(new BatchSql
                {
                    SqlText = "UPDATE TempOrderDetail SET Calorie = a.Calorie - tb0.Calorie, Price = a.Price - tb0.Price, " +
                              "PrimePrice = a.PrimePrice - tb0.Price / @PrimePrice, " +
                              "CommentPrice = a.CommentPrice - tb0.Price, Vat = a.Vat - tb0.Price / @PrimePrice * @vat " +
                              "FROM TempOrderDetail a INNER JOIN " +
                              "(SELECT Calorie, OrderDetailID, CommentPrice AS Price " +
                              "FROM TempOrderDetailComment WHERE ID = @OrderDetailId) AS tb0 ON a.ID = tb0.OrderDetailID " +
                              "WHERE ID = tb0.OrderDetailID; DELETE FROM TempOrderDetailComment WHERE ID =@OrderDetailId",
                    Sp = new[] {
                    new SqlParameter("@OrderDetailId", id),
                    new SqlParameter("@PrimePrice", countRate),
                    new SqlParameter("@vat", vatRate)
                }
                });
                // The subquery filters on ID = suiteId, so its sums cover only the parent row
                // itself, and the effect is to subtract the comment price from the parent's Price
                // and CommentPrice. PrimePrice drops price/countRate when the line is discounted,
                // and a null price counts as 0.
                if (suiteId != 0)//套菜的话
                {
                    batchSqlList.Add(new BatchSql
                    {
                        SqlText = "UPDATE TempOrderDetail SET TempOrderDetail.Price = tb0.Price-@Price, " +
                                  "TempOrderDetail.Vat = tb0.Vat, TempOrderDetail.PrimePrice = tb0.PrimePrice-@Price2," +
                                  " TempOrderDetail.CountPrice = tb0.CountPrice, TempOrderDetail.CommentPrice= tb0.CommentPrice-@Price, " +
                                  "TempOrderDetail.Calorie = tb0.Calorie FROM " +
                                  "TempOrderDetail INNER JOIN (SELECT ID, SUM(Price) AS Price, SUM(Vat) AS Vat," +
                                  " SUM(PrimePrice) AS PrimePrice, SUM(CountPrice) AS CountPrice," +
                                  " SUM(CommentPrice) AS CommentPrice, SUM(Calorie) AS Calorie " +
                                  "FROM TempOrderDetail AS TempOrderDetail_1 WHERE (ID = @suiteId) AND (isDeleted = 0)" +
                                  " GROUP BY ID) AS tb0 ON TempOrderDetail.ID = tb0.ID ",
                        Sp = new[] {
                        new SqlParameter("@suiteId", suiteId),
                        new SqlParameter("@Price", string.IsNullOrEmpty(dt.Rows[0]["Price"].ToString())? 0 : (decimal)dt.Rows[0]["Price"]),
                        new SqlParameter("@Price2", string.IsNullOrEmpty(dt.Rows[0]["Price"].ToString())? 0 : countPrice > 0 ? (decimal)dt.Rows[0]["Price"]/countRate :  (decimal)dt.Rows[0]["Price"])
                        }
                    });
                }
                if (countPrice > 0)
                {
                    // temp is the discount share of the removed comment. For example, 4/0.8 − 4 =
                    // 1, which is taken off CountPrice of the suite parent or, for a plain line,
                    // of the comment's own line.
                    var temp = Convert.ToDecimal(dt.Rows[0]["Price"]) / countRate - Convert.ToDecimal(dt.Rows[0]["Price"]);
                    batchSqlList.Add(new BatchSql
                    {
                        SqlText = "Update TempOrderDetail set CountPrice = CountPrice - @Price where ID=@suiteId ",
                        Sp=new[]{new SqlParameter("@suiteId",suiteId!=0?(object)suiteId : dt.Rows[0]["OrderDetailID"]),
                            new SqlParameter("@Price",temp)}
                    });
                }
                // Runs the line update and delete, then the optional suite and CountPrice updates,
                // in that order.
                Common.Common.SqlBatchExec(batchSqlList);
            }
        }

        /// <summary>
        /// 根据订单类型和订单ID获得订单备注
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="type">订单类型</param>
        /// <returns>订单备注</returns>
        internal static string GetOrderComment(int orderId, int type)
        {
            var sql = "";
            // Type 1 reads the bill comment of an open order from TempOrders; type 2 reads a
            // closed order from Orders.
            switch (type)
            {
                case 1:
                    sql = string.Format("Select BillComment FROM TempOrders WHERE ID = {0}", orderId);
                    break;
                case 2:
                    sql = string.Format("Select BillComment FROM Orders WHERE ID = {0}", orderId);
                    break;
            }
            var comment = Common.Common.SqlGetId(sql).ToString();

            // A result whose text is "0" is returned as an empty string, so callers see an empty
            // comment instead of "0".
            if (comment.Equals("0")) comment = "";

            return comment;
        }

        /// <summary>
        /// 更新订单备注
        /// </summary>
        /// <param name="commentText">订单备注</param>
        /// <param name="orderId">订单ID</param>
        internal static void SetOrderComment(string commentText, int orderId)
        {
            // string.Format fills only {1}, with orderId; the comment text reaches the database
            // through the @Comment parameter.
            const string sql = "UPDATE TempOrders SET BillComment = @Comment WHERE ID = {1}";
            var param = new[] {
                new SqlParameter("@Comment", commentText)
                };
            Common.Common.Sqlexec(string.Format(sql, commentText, orderId), param);
        }

        internal static DataTable GetOrderComment(string comment)
        {
            // Prefix search over distinct past bill comments; for example, input "no" matches "no
            // onion". Empty input returns null instead of an empty table, so callers must handle
            // null.
            if (comment.Length > 0)
            {
                const string sql = "SELECT Distinct BillComment AS Comment FROM Orders " +
                                   "WHERE (BillComment LIKE @Comment)";
                var param = new[] {
                new SqlParameter("@Comment", comment + "%")
                };
                return Common.Common.SqlQueryDt(sql, param);
            }
            return null;
        }

        internal static DataTable GetDiscountComment(string reason, int type)
        {
            // Same prefix search over discount reasons: type 1 searches per-line CountComment in
            // OrderDetail, and any other type searches the order-level CountComment in Orders.
            // Empty input returns null.
            if (reason.Length != 0)
            {
                var sql = type == 1
                    ? "SELECT Distinct CountComment AS Comment FROM OrderDetail WHERE (CountComment LIKE @Reason)"
                    : "SELECT Distinct CountComment AS Comment FROM Orders WHERE (CountComment LIKE @Reason)";
                var param = new[] {
                new SqlParameter("@Reason", reason + "%")
                };
                return Common.Common.SqlQueryDt(sql, param);
            }
            return null;
        }

        internal static void DeleteDishComment(int id)
        {
            // Clears the free-text DishComment of one line to an empty string; the comment rows
            // and prices of the line are not touched.
            Common.Common.Sqlexec("UPDATE TempOrderDetail SET DishComment = '' WHERE ID = " + id);
        }

        /// <summary>
        /// ID 套菜的话是orderdetailid 不是套菜的话是SuiteId
        /// type 1 查询comment总和 0 查询套菜下的comment总和
        /// </summary>
        internal static decimal PriceSum(int SuiteID, int type)
        {
            // With type 0, the argument is a line ID and its children are the rows whose SuiteID
            // equals it; any other type uses the argument itself as the only line. The result is
            // the total CommentPrice of comments on those lines.
            try
            {
                var ordertable = new DataTable();
                var sql = string.Empty; //拼凑语句
                var result = 0.0m; //计算
                if (type == 0)//该方法用于未保存的时候 插入comment的时候调用 
                {//取得套菜下的ID 用于统计套菜菜品下的comment总和 

                    ordertable = Common.Common.SqlQueryDt(string.Format("select ID from TempOrderDetail where SuiteID={0}", SuiteID));
                    if (ordertable.Rows.Count > 0 && ordertable != null)
                    {
                        for (int i = 0; i < ordertable.Rows.Count; i++)
                        {
                            // Builds a comma-separated ID list for the IN clause. For example,
                            // children 12 and 15 give "12,15,", and the trailing comma is then cut
                            // to "12,15".
                            sql = sql + ordertable.Rows[i]["ID"] + ",";
                        }
                        sql = sql.Substring(0, sql.Length - 1);
                    }
                }
                else
                {
                    sql = SuiteID.ToString();
                }
                var commenttable = Common.Common.SqlQueryDt(string.Format("select CommentPrice from TempOrderDetailComment where OrderDetailID in ({0})", sql));
                for (var i = 0; i < commenttable.Rows.Count; i++)//计算
                {
                    result = result + Convert.ToDecimal(commenttable.Rows[i]["CommentPrice"]);
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception from the queries or conversions returns 0, the same value as when
                // the lines have no comments.
                return 0M;
            }
        }
    }
}
