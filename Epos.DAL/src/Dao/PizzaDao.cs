/*
 * Reads pizza menu data, prices and configuration from SQL Server, and writes pizza order lines
 * with their toppings and comments into TempOrderDetail and its child tables. Read methods return
 * DataTables or DataSets straight from the Common.Common query helpers, and some name their result
 * tables so callers can look them up by name. The two four-value price calculators take the same
 * base, sauce, cheese and topping-count inputs. Each returns an array of total price, total VAT,
 * default price and default VAT. The write methods build a list of BatchSql steps, with the line
 * insert or update first when there is one and the topping and comment rows after it, and pass the
 * whole list to one batch call.
 */
using System;
using System.Data;
using Epos.DAL.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using Epos.DAL.Bean;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// Has no fields. Every member is a static method that builds SQL and hands it to Common.Common
    /// to run.
    /// </summary>
    internal static class PizzaDao
    {
        /// <summary>
        /// Returns the sellable dishes for one time slot and order type, optionally narrowed to one
        /// dish class. date and orderTypeId are 1-based character positions in Dish.TimeConstraint
        /// and Dish.OrderTypeConstraint, and a dish qualifies only when the character at that
        /// position is 1; for example, date 3 tests the third character. Pizza types with ID 1 or
        /// lower, expired types or sizes, and deleted dishes are excluded, and rows come back in
        /// PizzaType.DisplayPosition order.
        /// </summary>
        internal static DataTable GetPizza(int date, int orderTypeId, int classId)
        {
            //All visiable pizza based on time stage and order type
            if (classId == 0)
            {
                // With classId 0 the DishClassPizza join is skipped. Both branches return the same
                // seven columns, so callers can treat either table alike.
                return Common.Common.SqlQueryDt(String.Format("SELECT PizzaType.Name, Dish.PizzaSizeID, Dish.ID, Dish.PizzaTypeID, Colors.RGBString, Dish.Price, PizzaSize.Frequency " +
                                                              "FROM Dish " +
                                                              "INNER JOIN PizzaType  ON Dish.PizzatypeID = PizzaType.ID "+
                                                              "INNER JOIN PizzaSize ON Dish.PizzaSizeID = PizzaSize.ID " +
                                                              "INNER JOIN Colors ON Dish.DisplayColorID = Colors.ID " +
                                                              "WHERE (SUBSTRING(Dish.TimeConstraint, {0}, 1) = 1) " +
                                                              "AND (SUBSTRING(Dish.OrderTypeConstraint, {1}, 1) = 1)" +
                                                              "AND(PizzaType.ID >1 and PizzaType.Expired=0) AND (PizzaSize.Expired=0) AND (Dish.IsDelete = 0) ORDER BY PizzaType.DisplayPosition", date,
                                                              orderTypeId));
            }
            
            //As above, limited to certain class
            return
                Common.Common.SqlQueryDt(
                    String.Format(
                        "SELECT PizzaType.Name, Dish.PizzaSizeID, Dish.ID, Dish.PizzaTypeID, Colors.RGBString, Dish.Price, PizzaSize.Frequency " +
                        "FROM Dish " +
                        "INNER JOIN PizzaType ON Dish.PizzaTypeID = PizzaType.ID " +
                        "INNER JOIN DishClassPizza ON PizzaType.ID = DishClassPizza.PizzaTypeID " +
                        "INNER JOIN PizzaSize ON Dish.PizzaSizeID = PizzaSize.ID " +
                        "INNER JOIN Colors ON Dish.DisplayColorID = Colors.ID " +
                        "WHERE (DishClassPizza.DishClassID = {2}) AND (SUBSTRING(Dish.TimeConstraint, {0}, 1) = 1) " +
                        "AND (SUBSTRING(Dish.OrderTypeConstraint, {1}, 1) = 1)" +
                        "AND(PizzaType.ID >1 and PizzaType.Expired=0)AND (PizzaSize.Expired=0) AND (Dish.IsDelete = 0) ORDER BY PizzaType.DisplayPosition", date, orderTypeId, classId));
        }
        
        /// <summary>
        /// Runs two statements in one call. The first gives the dish row with its default base,
        /// sauce and cheese and a VAT-inclusive price; the second lists the pizza type's
        /// non-expired default toppings. With VAT rate 20 not included, price 10 gives Price 12 and
        /// Vat 2. With price 12 already VAT-included, Price stays 12 and Vat is 12*20/120 = 2.
        /// Without an applied VatConfig, Vat is 0.
        /// </summary>
        internal static DataSet GetPizzaDetail(int pizzaId)
        {
            // Each default topping row is marked Position 1, IsBaseTopping 'true', IsMinus 'false'
            // and IsPrint 'false' as strings. This is the column shape BuildToppingBs reads when
            // these rows are saved to an order line.
            string sql = "SELECT Dish.ID, Dish.PizzaSizeID, Dish.PizzaTypeID, PizzaType.PizzaBaseID, PizzaType.PizzaSauceID, PizzaType.PizzaCheeseID, " +
                         "Dish.NormalToppingPricePlanID AS PriceTypeID, PizzaType.Name, PizzaSize.Size, CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) " +
                         "THEN Price * (100 + VatConfig.Rate) / 100 ELSE Price END AS Price, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN Price * VatConfig.Rate / 100 " +
                         "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN Price * VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0 END AS Vat, Dish.Calorie " +
                         "FROM Dish " +
                         "INNER JOIN PizzaType ON Dish.PizzaTypeID = PizzaType.ID " +
                         "INNER JOIN PizzaSize ON Dish.PizzaSizeID = PizzaSize.ID " +
                         "LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID " +
                         "WHERE (Dish.ID = @PizzaID) " +
                         "SELECT PizzaTopping.ID AS ToppingID, PizzaTopping.Name AS ToppingName, 1 AS Position, 'true' AS IsBaseTopping, 'false' AS IsMinus, 'false' AS IsPrint " +
                         "FROM PizzaType " +
                         "INNER JOIN PizzaTypeTopping ON PizzaType.ID = PizzaTypeTopping.PizzaTypeID " +
                         "INNER JOIN PizzaTopping ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID " +
                         "INNER JOIN Dish ON Dish.PizzaTypeID = PizzaType.ID WHERE (Dish.ID = @PizzaID) AND PizzaTopping.Expired=0";
            // Both statements in sql refer to @PizzaID, so this one parameter serves them both.
            var temp = new SqlParameter[] {
                                              new SqlParameter("@PizzaID", pizzaId)
                                          };
            using (DataSet ds = Common.Common.SqlQuery(sql, temp))
            {
                // Tables are renamed by index, so the statement order in sql must stay dish first
                // and toppings second.
                ds.Tables[0].TableName = "PizzaBase";
                ds.Tables[1].TableName = "Topping";
                return ds;
            }
        }

        /// <summary>
        /// Lists non-expired sizes with their topping limit and calorie factor, ordered by
        /// Frequency.
        /// </summary>
        internal static DataTable GetPizzaSize()
        {
            return Common.Common.SqlQueryDt("SELECT ID, Size, ToppingLimit, CalorieFactor FROM PizzaSize WHERE Expired = 0 ORDER BY Frequency");
        }
        
        /// <summary>
        /// Counts the non-expired default toppings of a pizza type, leaving out any whose name ends
        /// in '! FREE', so those toppings do not add to the number. The scalar from SqlGetId is
        /// converted with Convert.ToInt32.
        /// </summary>
        internal static int GetDefaultToppingNum(int pizzaTypeId)
        {
            return Convert.ToInt32(
                    Common.Common.SqlGetId(
                    String.Format("SELECT Count(PizzaTopping.ID) FROM PizzaTypeTopping INNER JOIN PizzaTopping " +
                                  "ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID WHERE PizzaTypeTopping.PizzaTypeID = {0} " +
                                  "AND PizzaTopping.Expired = 0 AND PizzaTopping.Name NOT LIKE '%! FREE'", pizzaTypeId)));
        }

        /// <summary>
        /// Looks up the dish that combines a size and a pizza type and returns the raw object from
        /// SqlGetId, so callers convert it themselves.
        /// </summary>
        internal static object GetPizzaId(int pizzaTypeId, int sizeId)
        {
            return Common.Common.SqlGetId(String.Format("SELECT ID FROM Dish WHERE PizzaSizeID = {0} AND (PizzatypeID = {1})",
                                                        sizeId, pizzaTypeId));
        }

        /// <summary>
        /// isMeal chooses which price column, SetPrice or NormalPrice, is read from the base,
        /// cheese and sauce price tables; the column name is spliced into the SQL text as {2}.
        /// These three joins are inner joins limited to sizeId, so the result is empty when the
        /// type's base, cheese or sauce has no price row for that size. VatRate is a fraction: rate
        /// 20 gives 0.2 when VAT is added on top and 20/120 when it is already included.
        /// </summary>
        internal static DataTable GetPizzaPrice(int sizeId, int pizzaTypeId,bool isMeal)
        {
            return Common.Common.SqlQueryDt(String.Format("SELECT CASE WHEN (f.IsVatIncluded = 0) AND (f.IsApplied = 1) THEN a.Price * (100 + f.Rate) / 100 " +
                                                          "ELSE a.Price END AS Price, CASE WHEN (f.IsApplied = 1) AND (f.IsVatIncluded = 0) THEN f.Rate / 100 WHEN " +
                                                          "(f.IsApplied = 1) AND (f.IsVatIncluded = 1) THEN f.Rate / (100 + f.Rate) ELSE 0.0 END AS VatRate, " +
                                                          "c.{2} AS BasePrice, d.{2} AS CheesePrice, e.{2} AS SaucePrice FROM Dish AS a " +
                                                          "INNER JOIN PizzaType AS b ON a.PizzaTypeID = b.ID " +
                                                          "INNER JOIN PizzaSizeBasePrice AS c ON b.PizzaBaseID = c.PizzaBaseID AND c.PizzaSizeID = {1} " +
                                                          "INNER JOIN PizzaSizeCheesePrice AS d ON b.PizzaCheeseID = d.PizzaCheeseID AND d.PizzaSizeID = {1} " +
                                                          "INNER JOIN PizzaSizeSaucePrice AS e ON b.PizzaSauceID = e.PizzaSauceID AND e.PizzaSizeID = {1} "+
                                                          "LEFT OUTER JOIN VatConfig AS f ON a.VatConfigID = f.ID " +
                                                          "WHERE (a.PizzaSizeID = {1}) AND (a.PizzaTypeID = {0})", pizzaTypeId, sizeId, isMeal?"SetPrice":"NormalPrice"));
        }

        /// <summary>
        /// Returns the topping price bands of one plan for one size, ordered by StartRange so a
        /// caller can walk them upward. Each band carries its Price for that size and an IsPremium
        /// flag.
        /// </summary>
        internal static DataTable GetToppingPricePlan(int planId, int sizeId)
        {
            return Common.Common.SqlQueryDt(
                String.Format(
                    "SELECT a.StartRange, a.EndRange, b.Price,a.IsPremium FROM ToppingPricePlanDetail as a INNER JOIN SizeToppingPricePlanDetail " +
                    "as b ON a.ID = b.ToppingPricePlanDetailID WHERE a.ToppingPricePlanID={0} AND b.PizzaSizeID={1} order by a.StartRange", planId,
                    sizeId));
        }

        /// <summary>
        /// Reloads a saved pizza order line and its toppings. ToppingPricePlan is the dish's set
        /// plan when the line belongs to a meal (SuiteID not 0) and its normal plan otherwise.
        /// MealDishID comes from the parent line found through SuiteID. The second result set has
        /// the topping columns BuildToppingBs reads but no IsPrint column, so saving toppings from
        /// it recomputes IsPrint.
        /// </summary>
        internal static DataSet GetExistPizzaDetail(int orderDetailId)
        {
            return
                Common.Common.SqlQuery(
                    String.Format(
                        "SELECT TempOrderDetail.DishID, TempOrderDetail.NameLanguage1 AS DishName, TempOrderDetail.Price, TempOrderDetail.Dishquantity, " +
                        "TempOrderDetail.PizzaSizeID, TempOrderDetail.PizzatypeID, TempOrderDetail.PizzaBaseID, TempOrderDetail.PizzaSauceID, TempOrderDetail.PizzaCheeseID, " +
                        "TempOrderDetail1.DishID as MealDishID, TempOrderDetail.SuiteIndex AS MealID, " +
                        "CASE WHEN TempOrderDetail.SuiteID <> 0 THEN Dish.SetToppingPricePlanID ELSE Dish.NormalToppingPricePlanID END AS ToppingPricePlan, " +
                        "TempOrderDetail.PizzaSplit AS Position, DishMeal.DishID FROM TempOrderDetail LEFT OUTER JOIN Dish ON TempOrderDetail.DishID = Dish.ID LEFT OUTER JOIN " +
                        "TempOrderDetail AS TempOrderDetail1 ON TempOrderDetail.SuiteID = TempOrderDetail1.ID LEFT OUTER JOIN DishMeal ON TempOrderDetail.SuiteIndex = DishMeal.ID " +
                        "WHERE (TempOrderDetail.ID = {0});" +
                        "SELECT ToppingID, Position, Name AS ToppingName, IsBaseTopping, IsMinus " +
                        "FROM TempOrderDetailToppingDetail WHERE orderDetailId = {0}", orderDetailId));
        }

        /// <summary>
        /// Loads all pizza building blocks in one round trip. It returns the non-expired bases,
        /// cheeses, sauces, types and toppings (toppings in DisplayPosition order), then the
        /// per-size normal and set prices of bases, cheeses and sauces. Each price table aliases
        /// its component id as ID so it lines up with the matching component table.
        /// </summary>
        internal static DataSet GetPizzaConfig()
        {
             using (var ds = Common.Common.SqlQuery("SELECT ID, [Name], Calorie FROM PizzaBase WHERE Expired = 0;" +
                                     "SELECT ID, [Name], Calorie FROM PizzaCheese WHERE Expired = 0;" +
                                     "SELECT ID, [Name], Calorie FROM PizzaSauce WHERE Expired = 0;" +
                                     "SELECT ID, Name, PizzaBaseID, PizzaCheeseID, PizzaSauceID FROM PizzaType WHERE Expired = 0;" +
                                     "SELECT ID ,[Name], Calorie FROM PizzaTopping WHERE Expired = 0 ORDER BY DisplayPosition;" +
                                     "SELECT PizzaSizeID, PizzaBaseID AS ID, NormalPrice, SetPrice FROM PizzaSizeBasePrice WHERE Expired = 0;" +
                                     "SELECT PizzaSizeID, PizzaCheeseID AS ID, NormalPrice, SetPrice FROM PizzaSizeCheesePrice;" +
                                     "SELECT PizzaSizeID, PizzaSauceID AS ID, NormalPrice, SetPrice FROM PizzaSizeSaucePrice;"))
                                     {
            // Names are assigned by position, so any added or reordered statement must be matched
            // here.
            ds.Tables[0].TableName = "PizzaBase";
            ds.Tables[1].TableName = "PizzaCheese";
            ds.Tables[2].TableName = "PizzaSauce";
            ds.Tables[3].TableName = "PizzaType";
            ds.Tables[4].TableName = "PizzaTopping";
            ds.Tables[5].TableName = "PizzaBasePrice";
            ds.Tables[6].TableName = "PizzaCheesePrice";
            ds.Tables[7].TableName = "PizzaSaucePrice";
            return ds;}
        }

        /// <summary>
        /// Returns every non-expired comment with its class colour, ordered by class display
        /// position and then by the comment's own position. NameLanguage1 is returned under the
        /// alias Name.
        /// </summary>
        internal static DataTable GetComment()
        {
            return
                Common.Common.SqlQueryDt(
                    "SELECT Comment.ID,Comment.CommentClassID,Comment.NameLanguage1 AS Name,Comment.NameLanguage2,Comment.DisplayPosition," +
                    "Comment.Price,Comment.IsTemporary,Comment.Expired,Comment.Frequency,Comment.Calorie,Comment.IsNuts,Comment.HotRank,Comment.IsVegetarian,Colors.RGBString " +
                    "FROM Comment INNER JOIN CommentClass ON Comment.CommentClassID=CommentClass.ID INNER JOIN Colors ON CommentClass.ColorID=Colors.ID " +
                    "WHERE Comment.Expired=0 ORDER BY CommentClass.DisplayPosition,Comment.DisplayPosition");
        }

        /// <summary>
        /// Lists every size variant of a pizza type with its topping price plan and its VAT rate as
        /// a fraction. The two queries differ only in the plan column: SetToppingPricePlanID for
        /// meals and NormalToppingPricePlanID otherwise. Both alias it as ToppingPricePlan, so
        /// callers read one column name.
        /// </summary>
        internal static DataTable GetPizzaPricePlanList(int pizzaTypeId,bool isMeal)
        {
            return Common.Common.SqlQueryDt(!isMeal ? string.Format("SELECT Dish.ID, Dish.PizzaSizeID, NormalToppingPricePlanID AS ToppingPricePlan, VatConfigID, PizzaType.Name, Dish.NameLanguage1 AS PizzaName, " +
                                                         "CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
                                                         "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0 END AS VatRate " +
                                                         "FROM Dish JOIN PizzaType ON PizzaType.ID = PizzatypeID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID " +
                                                         "WHERE PizzatypeID = {0}", pizzaTypeId) : string.Format("SELECT Dish.ID, Dish.PizzaSizeID, SetToppingPricePlanID AS ToppingPricePlan, VatConfigID, PizzaType.Name, Dish.NameLanguage1 AS PizzaName, " +
                                                         "CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 " +
                                                         "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0 END AS VatRate " +
                                                         "FROM Dish JOIN PizzaType ON PizzaType.ID = PizzatypeID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID " +
                                                         "WHERE PizzatypeID = {0}", pizzaTypeId));
        }

        /// <summary>
        /// Returns the non-expired default toppings of a pizza type, as ID and Name.
        /// </summary>
        internal static DataTable GetPizzaTypeTopping(int id)
        {
            return Common.Common.SqlQueryDt(String.Format("Select PizzaTopping.ID, PizzaTopping.Name FROM PizzaTopping INNER JOIN PizzaTypeTopping " +
                                                          "ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID WHERE (PizzaTypeTopping.PizzaTypeID={0}) AND (PizzaTopping.Expired=0)", id));
        }
        /// <summary>
        /// Returns the comments linked to a pizza type through PizzaTypeComment, with their price
        /// and calorie.
        /// </summary>
        internal static DataTable GetPizzaTypeComment(int id)
        {
            return Common.Common.SqlQueryDt(String.Format("Select Comment.ID, Comment.NameLanguage1 as Name,Comment.Price,Comment.Calorie FROM Comment " +
                                                          "INNER JOIN PizzaTypeComment ON Comment.ID = PizzaTypeComment.CommentID WHERE (PizzaTypeComment.PizzaTypeID={0})",id));
        }

        /// <summary>
        /// 0: Total Pizza Price
        /// 1: Total Pizza Vat
        /// 2: Default Pizza Price
        /// 3: Default Pizza Vat
        /// </summary>
        internal static decimal[] GetPizzaPrice(int dishId, int saucesId, int cheeseId, int baseId, decimal toppingNum, int toppingPricePlan,bool isMeal)
        {
            // Hands the calculation to the stored procedure Get_PizzaPrice_Procedure with the
            // chosen parts, topping count and plan. The array stays all zeros if no table or no
            // row comes back. Otherwise it takes the first four columns of the first row, in the
            // order the summary lists.
            decimal[] results = new decimal[] { 0, 0, 0, 0 };
            bool decreaseBase = false, decreaseOther = false;
            // Each flag is true only when the value LocalBean.Gc gives back equals a boxed Int16
            // 1. A value of another numeric type, such as an Int32 1, does not match, because
            // Equals compares the boxed types.
            if (LocalBean.Gc(77, "IntFlag").Equals((Int16)1)) decreaseBase = true;
            if (LocalBean.Gc(78, "IntFlag").Equals((Int16)1)) decreaseOther = true;
            // Runs as a stored procedure through SqlSelectBySpdt, unlike GetPizzaPrice2, which
            // sends its own batch text.
            const string sqlText = "Get_PizzaPrice_Procedure";
            var temp = new []
                           {
                               new SqlParameter("@DishID", dishId),
                               new SqlParameter("@BaseID", baseId),
                               new SqlParameter("@SauceID", saucesId),
                               new SqlParameter("@CheeseID", cheeseId),
                               new SqlParameter("@ToppingNum", toppingNum),
                               new SqlParameter("@ToppingPricePlan", toppingPricePlan),
                               new SqlParameter("@Decrease1", decreaseBase),
                               new SqlParameter("@Decrease2", decreaseOther),
                               new SqlParameter("@IsMeal",isMeal)
                           };
            // The table is disposed once its first row has been copied into results.
            using (DataTable pizzaDetail = Common.Common.SqlSelectBySpdt(sqlText, temp))
            {
                if (pizzaDetail != null && pizzaDetail.Rows.Count != 0)
                {
                    results[0] = Convert.ToDecimal(pizzaDetail.Rows[0][0]);
                    results[1] = Convert.ToDecimal(pizzaDetail.Rows[0][1]);
                    results[2] = Convert.ToDecimal(pizzaDetail.Rows[0][2]);
                    results[3] = Convert.ToDecimal(pizzaDetail.Rows[0][3]);
                }
                return results;
            }
        }

        /// <summary>
        /// 0: Total Pizza Price
        /// 1: Total Pizza Vat
        /// 2: Default Pizza Price
        /// 3: Default Pizza Vat
        /// </summary>
        internal static decimal[] GetPizzaPrice2(int dishId, int saucesId, int cheeseId, int baseId, decimal toppingNum, int toppingPricePlan, bool isMeal, int suiteIndex)
        {
            // Computes the same four values as GetPizzaPrice, but from an inline T-SQL batch. It
            // also takes suiteIndex, so a meal pizza can start from its meal price. It returns
            // zeros when no row comes back.
            decimal[] results = new decimal[] { 0, 0, 0, 0 };
            bool decreaseBase = false, decreaseOther = false;
            if (LocalBean.Gc(77, "IntFlag").Equals((Int16)1)) decreaseBase = true;
            if (LocalBean.Gc(78, "IntFlag").Equals((Int16)1)) decreaseOther = true;
            // The batch loads the dish's size, default parts, price and VAT setting. It then adds
            // to @BasePriceChange the difference between the chosen and default base, sauce and
            // cheese prices for that size, adds the topping charge from
            // Get_ToppingPrice_Procedure, and applies VAT. A part change counts only when the
            // chosen part costs more, unless @Decrease1 (base) or @Decrease2 (sauce and cheese)
            // allows a negative difference. Example with 20% VAT not included: default 10,
            // toppings 2 and base change 1 give total 13*1.2 = 15.6, total VAT 15.6/1.2*0.2 = 2.6,
            // default 12 and default VAT 2.
            const string sqlText = @"
DECLARE @DefaultBaseID int
DECLARE @DefaultSauceID int
DECLARE @DefaultCheeseID int
DECLARE @DefaultPrice money
DECLARE @SizeID int
DECLARE @BasePriceChange money=0
DECLARE @ToppingPriceChange money
DECLARE @TypeID int
DECLARE @VatRate float
DECLARE @IsVatInclude bit
SELECT @SizeID = Dish.PizzaSizeID, @DefaultBaseID = PizzaType.PizzaBaseID,
              @DefaultSauceID = PizzaType.PizzaSauceID,
              @DefaultCheeseID = PizzaType.PizzaCheeseID, @DefaultPrice = Dish.Price,
              @TypeID = Dish.PizzaTypeID,
              @IsVatInclude = VatConfig.IsVatIncluded,
              @VatRate = CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0)
              THEN VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) AND
              (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate)
              ELSE 0.0 END
FROM    Dish INNER JOIN
              PizzaType ON Dish.PizzaTypeID = PizzaType.ID LEFT OUTER JOIN
              VatConfig ON Dish.VatConfigID = VatConfig.ID
WHERE (Dish.ID = @DishID)
if(@IsMeal = 1)
    select @DefaultPrice=RelativePrice from DishMealDetail where DishMealID=@SuiteIndex and DishID=@DishID;

IF @IsVatInclude IS NULL
    SET @IsVatInclude = 0

SELECT @BasePriceChange+=(CASE WHEN Price1 > Price2 or @Decrease1=1 THEN Price1 - Price2 ELSE 0 END)
    FROM  (SELECT (SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM  PizzaSizeBasePrice WHERE (PizzaSizeID = @SizeID) AND (PizzaBaseID = @BaseID)) AS Price1,(SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM  PizzaSizeBasePrice AS PizzaSizeBasePrice_2 WHERE (PizzaSizeID = @SizeID) AND (PizzaBaseID = @DefaultBaseID)) AS Price2) as a;

SELECT @BasePriceChange+=(CASE WHEN Price1 > Price2 or @Decrease2=1  THEN Price1 - Price2 ELSE 0 END)
    FROM (SELECT (SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM  PizzaSizeSaucePrice WHERE PizzaSizeID = @SizeID AND PizzaSauceID = @SauceID) AS Price1,(SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM  PizzaSizeSaucePrice AS PizzaSizeSaucePrice_2 WHERE PizzaSizeID = @SizeID AND PizzaSauceID = @DefaultSauceID) AS Price2) as a;

SELECT @BasePriceChange+=(CASE WHEN Price1 > Price2 or @Decrease2=1 THEN Price1 - Price2 ELSE 0 END)
    FROM (SELECT (SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM  PizzaSizeCheesePrice WHERE PizzaSizeID = @SizeID AND PizzaCheeseID = @CheeseID) AS Price1,(SELECT CASE WHEN @IsMeal=1 THEN SetPrice ELSE NormalPrice END FROM PizzaSizeCheesePrice AS PizzaSizeCheesePrice_2 WHERE PizzaSizeID = @SizeID AND PizzaCheeseID = @DefaultCheeseID) AS Price2) AS a

IF @ToppingNum =0
    SET @ToppingPriceChange = 0
ELSE
BEGIN
    EXEC Get_ToppingPrice_Procedure
                                @SizeID = @SizeID,
                                @ToppingNum = @ToppingNum,
                                @ToppingPricePlan = @ToppingPricePlan,
                                @ToppingPrice= @ToppingPriceChange output
END
DECLARE @TotalPrice money
DECLARE @TotalVat money
DECLARE @DefaultVat money
IF @IsVatInclude = 1
    SET @TotalPrice = @DefaultPrice + @ToppingPriceChange + @BasePriceChange
ELSE
BEGIN
    SET @TotalPrice = (@DefaultPrice + @ToppingPriceChange + @BasePriceChange) * (1 + @VatRate)
    SET @DefaultPrice = @DefaultPrice * (1 + @VatRate)
END
SET @TotalVat = CASE WHEN @IsVatInclude = 1 THEN @TotalPrice * @VatRate ELSE (@TotalPrice / (1 + @VatRate)) * @VatRate END
SET @DefaultVat = CASE WHEN @IsVatInclude = 1 THEN @DefaultPrice * @VatRate ELSE (@DefaultPrice / (1 + @VatRate)) * @VatRate END
SELECT @TotalPrice, @TotalVat, @DefaultPrice, @DefaultVat
return";
            // Parameter names must match the batch variables. @SuiteIndex matters only when
            // @IsMeal is true: then a DishMealDetail row for that meal and dish replaces the
            // default price with RelativePrice, and if no row matches the SELECT assigns nothing
            // and Dish.Price stays. A @ToppingNum of 0 skips the topping procedure and charges 0.
            // With no VatConfig row the VAT rate is 0 and @IsVatInclude is set to 0, so prices
            // pass through unchanged.
            var temp = new[]
                           {
                               new SqlParameter("@DishID", dishId),
                               new SqlParameter("@BaseID", baseId),
                               new SqlParameter("@SauceID", saucesId),
                               new SqlParameter("@CheeseID", cheeseId),
                               new SqlParameter("@ToppingNum", toppingNum),
                               new SqlParameter("@ToppingPricePlan", toppingPricePlan),
                               new SqlParameter("@IsMeal", isMeal),
                               new SqlParameter("@SuiteIndex", suiteIndex),
                               new SqlParameter("@Decrease1", decreaseBase),
                               new SqlParameter("@Decrease2", decreaseOther)
                           };
            // Only the first four columns of the first row are read, matching the final SELECT of
            // the batch.
            using (DataTable pizzaDetail = Common.Common.SqlQueryDt(sqlText, temp))
            {
                if (pizzaDetail != null && pizzaDetail.Rows.Count != 0)
                {
                    results[0] = Convert.ToDecimal(pizzaDetail.Rows[0][0]);
                    results[1] = Convert.ToDecimal(pizzaDetail.Rows[0][1]);
                    results[2] = Convert.ToDecimal(pizzaDetail.Rows[0][2]);
                    results[3] = Convert.ToDecimal(pizzaDetail.Rows[0][3]);
                }
                return results;
            }
        }

        internal static decimal GetToppingPrice(decimal sizeid, decimal toppingNum, decimal planid)
        {
            SqlParameter[] sqlParameter = new SqlParameter[]{
                    new SqlParameter("@SizeID", sizeid),
                    new SqlParameter("@ToppingNum", toppingNum),
                    new SqlParameter("@ToppingPricePlan", planid),
                    new SqlParameter("@ToppingPrice",SqlDbType.Money)};
            // The Output direction lets the procedure's @ToppingPrice value be read back after the
            // call.
            sqlParameter[3].Direction = ParameterDirection.Output;
            object toppingPrice = Common.Common.SqlGetIdBySp("Get_ToppingPrice_Procedure", sqlParameter);
            if (toppingPrice == null)
            {
                return 0;
            }
            return Convert.ToDecimal(toppingPrice);
        }

        /// <summary>
        /// Adds a pizza line to an order and returns the id from SqlBatchExecGetId. Steps are
        /// queued in order: the TempOrderDetail insert, which copies dish fields and ends with
        /// select scope_identity() with IsOut and IsResult set, then one topping insert per row,
        /// then an optional rename. When pizzaId is 0 no line insert is queued, so only the topping
        /// and rename steps are sent.
        /// </summary>
        internal static int InsertPizza(int pizzaId, int baseId, int sauceId, int cheeseId, decimal price, decimal vat, int quantity, DataTable topping, int staffId, int orderId, int splitNum, string name, decimal toppingPrice, int calorie)
        {
            List<BatchSql> bss = new List<BatchSql>();
            if (pizzaId != 0)
            {
                // DishIndex is computed in SQL from the order's current maximum. With no lines it
                // is 1; otherwise it is (MAX-1)/2*2+3 with integer division, so a maximum of 1 or
                // 2 gives 3 and a maximum of 3 or 4 gives 5. Each new pizza thus lands on the next
                // odd index above every existing line. Price and PrimePrice both start at @price,
                // and DefaultQuantity starts at 0.
                bss.Add(new BatchSql
                {
                    SqlText = "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, " +
                              "ClasstypeID, price, PrimePrice, Abbreviation, Advanced, VatConfigID, Items, Vat, PizzaSizeID, PizzatypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID," +
                              "Dishquantity,DefaultQuantity, orderId, TakeStaffID, CreatedTime, DishIndex, PizzaSplit, IsFree, ToppingPrice, calorie,CanAddSide) SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage1," +
                              "ClasstypeID, @price, @price, Abbreviation, Advanced, VatConfigID, Items, @Vat, PizzaSizeID, PizzatypeID, @BaseID, @SauceID, @CheeseID, @quantity,0,"+
                              "@orderId, @TakeStaffID, GetDate(),(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END " +
                              "AS Expr1 FROM TempOrderDetail WHERE (orderId = @orderId)), @SplitNum, 0, @ToppingPrice, @Calorie,Dish.CanAddSide From Dish left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE Dish.ID = @ID; select scope_identity()",
                    Sp = new[] {
                                       new SqlParameter("@BaseID",baseId),
                                       new SqlParameter("@SauceID",sauceId),
                                       new SqlParameter("@CheeseID",cheeseId),
                                       new SqlParameter("@quantity",quantity),
                                       new SqlParameter("@TakeStaffID",staffId),
                                       new SqlParameter("@orderId",orderId),
                                       new SqlParameter("@ID",pizzaId),
                                       new SqlParameter("@price",price),
                                       new SqlParameter("@Vat",vat),
                                       new SqlParameter("@SplitNum",splitNum),
                                       new SqlParameter("@ToppingPrice",toppingPrice),
                                       new SqlParameter("@Calorie",calorie)},
                    IsOut = true, IsResult = true
                });
            }
            // Each topping step declares @orderDetailId without a value and passes the index pair
            // {0,0} as InValue, because the new line's id does not exist yet when the list is
            // built.
            for (int i = 0; i < topping.Rows.Count; i++)
                bss.Add(BuildToppingBs(topping.Rows[i], new[] { new[] { 0, 0 } }));
            // A non-blank name overwrites both language names of the new line, with @ID supplied
            // through the same {0,0} index pair. A blank or whitespace name keeps the names copied
            // from Dish.
            if (name.Trim().Length != 0) bss.Add(new BatchSql { SqlText = "UPDATE TempOrderDetail SET NameLanguage1 = @Name, NameLanguage2 = @Name WHERE ID = @ID", Sp = new[] { new SqlParameter("@Name", name) }, InSp = new[] { new SqlParameter("@ID", SqlDbType.Int) }, InValue = new[] { new[] { 0, 0 } } });
            return Common.Common.SqlBatchExecGetId(bss);
        }

        /// <summary>
        /// Follows the same flow as InsertPizza, but names the line with deliName in both
        /// languages, sets no base, sauce, cheese or CanAddSide values, and queues comment rows
        /// after the toppings. A null comment table is skipped, while the topping table is always
        /// iterated and so must be present.
        /// </summary>
        internal static int InsertPizzaComment(int pizzaId, string deliName, decimal price, decimal vat, int quantity, DataTable topping, int staffId, int orderId, int splitNum, string name, decimal toppingPrice, int calorie, DataTable comment)
        {
            List<BatchSql> bss = new List<BatchSql>();
            if (pizzaId != 0)
            {
                bss.Add(new BatchSql
                {
                    SqlText = "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, price, " +
                              "PrimePrice, Abbreviation, Advanced, VatConfigID, Items, Vat, PizzaSizeID, PizzatypeID,Dishquantity,DefaultQuantity, orderId, TakeStaffID, CreatedTime, DishIndex, PizzaSplit, IsFree, " +
                              "ToppingPrice, calorie) SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, @deliName, @deliName, ClasstypeID, @price, @price, Abbreviation, Advanced, VatConfigID, Items, @Vat, PizzaSizeID, PizzatypeID, @quantity,0, " +
                              "@orderId, @TakeStaffID, GetDate(),(SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END " +
                              "AS Expr1 FROM TempOrderDetail WHERE (orderId = @orderId)), @SplitNum, 0, @ToppingPrice, @Calorie From Dish left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE Dish.ID = @ID; select scope_identity()",
                    Sp = new[] {
                                       new SqlParameter("@quantity",quantity),new SqlParameter("@TakeStaffID",staffId),new SqlParameter("@orderId",orderId),
                                       new SqlParameter("@ID",pizzaId),new SqlParameter("@deliName",deliName),new SqlParameter("@price",price),new SqlParameter("@Vat",vat),
                                       new SqlParameter("@SplitNum",splitNum),new SqlParameter("@ToppingPrice",toppingPrice),new SqlParameter("@Calorie",calorie)},
                    IsOut = true,
                    IsResult = true
                });
            }
            for (int i = 0; i < topping.Rows.Count; i++)
                bss.Add(BuildToppingBs(topping.Rows[i], new[] { new[] { 0, 0 } }));
            if (comment != null)
            {
                // Comment rows need ID, Price, NameLanguage1, NameLanguage2 and Calorie columns,
                // which BuildCommentBs reads.
                for (int i = 0; i < comment.Rows.Count; i++)
                    bss.Add(BuildCommentBs(comment.Rows[i], new[] { new[] { 0, 0 } }));
            }
            // As in InsertPizza, a non-blank name replaces deliName on the new line.
            if (name.Trim().Length != 0) bss.Add(new BatchSql { 
                  SqlText = "UPDATE TempOrderDetail SET NameLanguage1 = @Name, NameLanguage2 = @Name WHERE ID = @ID", Sp = new[] { new SqlParameter("@Name", name) }, InSp = new[] { new SqlParameter("@ID", SqlDbType.Int) }, InValue = new[] { new[] { 0, 0 } } });
            return Common.Common.SqlBatchExecGetId(bss);
        }

        /// <summary>
        /// Rewrites an existing pizza line in place. One step updates prices and parts and deletes
        /// the line's old toppings; then each selected topping is inserted again against
        /// orderDetailId. The delete runs before the inserts in the same batch, so the saved
        /// toppings end up being exactly the rows in topping.
        /// </summary>
        internal static void UpdatePizza(int sizeId, int baseId, int saucesId, int cheeseId, decimal price, decimal vat, DataTable topping, int orderDetailId, int splitNum, decimal toppingPrice, int calorie)
        {
            var bss = new List<BatchSql>();
            BatchSql bs = new BatchSql();
            
            // The format fills only {0}, {3}, {4} to {7} and {9}; price, vat and toppingPrice are
            // bound as parameters instead. PrimePrice moves by the change in price: PrimePrice 15,
            // price 12 and a new @price of 14 give PrimePrice 17.
            bs.SqlText = String.Format("UPDATE TempOrderDetail SET PrimePrice = PrimePrice + @price - price, price = @price, Vat = @vat, PizzaSizeID = {4}, PizzaBaseID = {5}, PizzaSauceID = {6}, PizzaCheeseID = {7}, PizzaSplit = {0}, ToppingPrice = @toppingPrice, Calorie = {9} WHERE ID = {3}; DELETE FROM TempOrderDetailToppingDetail WHERE orderDetailId = {3}", 
                splitNum, price, vat, orderDetailId, sizeId, baseId, saucesId, cheeseId, toppingPrice, calorie);
            bs.Sp = new[] { new SqlParameter("@price", price),new SqlParameter("@vat", vat),new SqlParameter("@toppingPrice", toppingPrice) };
            bs.IsOut = true;
            bss.Add(bs);
            // The index pair {-1,0} is passed but has no effect, because BuildToppingBs uses index
            // only when orderDetailId is 0.
            for (int i = 0; i < topping.Rows.Count; i++)
                bss.Add(BuildToppingBs(topping.Rows[i], new[] { new[] { -1, 0 } }, orderDetailId));
            Common.Common.SqlBatchExec(bss);
        }

       

        /// <summary>
        /// Applies a price change to a pizza inside a meal and to the meal's parent line, keeping
        /// the split between charged price and CountPrice. The current row is read first, and if it
        /// does not exist nothing is written. radio is price/PrimePrice, or 1 when PrimePrice is 0.
        /// With price 8, PrimePrice 10 and priceChange 2, radio is 0.8: price gains 1.6, CountPrice
        /// gains 0.4, PrimePrice gains the full 2, and vat and toppingPrice are scaled by 0.8.
        /// </summary>
        internal static void UpdateMealPizza(int dishId, int sizeId, int baseId, int saucesId, int cheeseId, decimal priceChange, decimal vat, DataTable dtSelectTopping, int orderDetailId, int splitNum, decimal toppingPrice, int calorie)

        {
            using (DataTable detailTable = Common.Common.SqlQueryDt(String.Format("SELECT price, Vat, PrimePrice, Calorie FROM TempOrderDetail WHERE ID = {0}", orderDetailId)))
            {
                if (detailTable.Rows.Count != 0)
                {
                    decimal newDishPrice = Convert.ToDecimal(detailTable.Rows[0]["Price"]);
                    decimal primePrice = Convert.ToDecimal(detailTable.Rows[0]["PrimePrice"]);
                    // A null calorie is read as 0. The parent line's calorie is then adjusted by
                    // the difference calorie - calorie1.
                    int calorie1 = detailTable.Rows[0]["Calorie"].Equals(DBNull.Value) ? 0 :
                        Convert.ToInt32(detailTable.Rows[0]["Calorie"]);
                    decimal radio;
                    if (primePrice == 0) radio = 1;
                    else radio = newDishPrice / Convert.ToDecimal(detailTable.Rows[0]["PrimePrice"]);
                    var bss = new List<BatchSql>();
                    BatchSql bs = new BatchSql();
                    // Three statements run in one step. The first updates the pizza line, the
                    // second applies the same increments to the parent line whose ID is this
                    // line's SuiteID, and the third deletes the old toppings before the re-inserts
                    // that follow. In the first format, {1} to {4} and {11} are not placed in the
                    // text, since those amounts come from bs.Sp; the second format uses only {4}
                    // and {5}. Both lines are set to IsFree = 1.
                    bs.SqlText = String.Format("Update TempOrderDetail SET DishID = {0}, price = price + @countPrice, PrimePrice = " +
                        "PrimePrice + @priceChange, Vat = Vat + @countVat, CountPrice = CountPrice + @countPrice2, PizzaSizeID = {5}, " +
                        "PizzaBaseID = {6}, PizzaSauceID = {7}, PizzaCheeseID = {8}, PizzaSplit = {9}, IsFree = 1, ToppingPrice = @toppingPrice, Calorie = {12} " +
                        "WHERE TempOrderDetail.ID = {10};", dishId, priceChange * radio, priceChange, vat * radio, priceChange * (1 - radio),
                        sizeId, baseId, saucesId, cheeseId, splitNum, orderDetailId, toppingPrice * radio, calorie) +
                        String.Format("Update TempOrderDetail SET PrimePrice = PrimePrice + @priceChange, price = price + @countPrice, Vat = Vat + @countVat, CountPrice = CountPrice + @countPrice2, IsFree = 1, Calorie = Calorie+{5} WHERE ID in (SELECT SuiteID FROM TempOrderDetail As TempOrderDetail1 WHERE TempOrderDetail1.ID = {4})", priceChange, priceChange * radio, vat * radio, priceChange * (1 - radio), orderDetailId, calorie - calorie1) +
                        String.Format("DELETE FROM TempOrderDetailToppingDetail WHERE orderDetailId = {0}", orderDetailId);
                    // These parameter values carry the radio-scaled amounts the SQL text refers to
                    // by name.
                    bs.Sp = new[] { new SqlParameter("@countPrice", priceChange * radio), new SqlParameter("@priceChange", priceChange), new SqlParameter("@countVat", vat * radio), new SqlParameter("@countPrice2", priceChange * (1 - radio)), new SqlParameter("@toppingPrice", toppingPrice * radio) };
                    bss.Add(bs);
                    for (int i = 0; i < dtSelectTopping.Rows.Count; i++)
                        bss.Add(BuildToppingBs(dtSelectTopping.Rows[i], new[] { new[] { -1, 0 } }, orderDetailId));
                    Common.Common.SqlBatchExec(bss);
                }
            }
        }

        /// <summary>
        /// Builds one TempOrderDetailToppingDetail insert from a topping row with ToppingID,
        /// ToppingName, Position, IsBaseTopping and IsMinus columns. When the row has an IsPrint
        /// column, its value is used. Otherwise a topping is left unprinted only if it is a base
        /// topping that is not removed (IsMinus false), so added and removed toppings print.
        /// </summary>
        internal static BatchSql BuildToppingBs(DataRow drTopping, int[][] index, int orderDetailId = 0)
        {
            bool isPrint = true;
            if (!drTopping.Table.Columns.Contains("IsPrint"))
            {
                if (!Convert.ToBoolean(drTopping["IsMinus"]) && Convert.ToBoolean(drTopping["IsBaseTopping"])) isPrint = false;
            }
            else { isPrint = Convert.ToBoolean(drTopping["IsPrint"]); }
            BatchSql bs = new BatchSql() { SqlText = "Insert INTO TempOrderDetailToppingDetail (orderDetailId, ToppingID, Name, Position, " + "IsBaseTopping, IsMinus, IsPrint) Values(@orderDetailId, @ToppingID, @Name, @Position, @IsBaseTopping, @IsMinus, @IsPrint)" };
            // With orderDetailId 0, @orderDetailId goes into InSp without a value and index is
            // attached as InValue, which suits lines whose id exists only after an earlier batch
            // step. Any other orderDetailId is bound directly and index is ignored.
            if (orderDetailId == 0)
            {
                bs.Sp = new[] { new SqlParameter("@ToppingID", drTopping["ToppingID"]), new SqlParameter("@Name", drTopping["ToppingName"]), new SqlParameter("@Position", drTopping["Position"]), new SqlParameter("@IsBaseTopping", drTopping["IsBaseTopping"]), new SqlParameter("@IsMinus", drTopping["IsMinus"]), new SqlParameter("@IsPrint", isPrint) };
                bs.InSp = new[] { new SqlParameter("@orderDetailId", SqlDbType.Int) };
                bs.InValue = index;
            }
            else
            {
                bs.Sp = new[] { new SqlParameter("@ToppingID", drTopping["ToppingID"]), new SqlParameter("@Name", drTopping["ToppingName"]), new SqlParameter("@Position", drTopping["Position"]), new SqlParameter("@IsBaseTopping", drTopping["IsBaseTopping"]), new SqlParameter("@IsMinus", drTopping["IsMinus"]), new SqlParameter("@IsPrint", isPrint), new SqlParameter("@orderDetailId", orderDetailId) };
            }
            return bs;
        }
        
        internal static BatchSql BuildCommentBs(DataRow drComment, int[][] index, int orderDetailId = 0)
        {
            BatchSql bs = new BatchSql() { SqlText = "Insert INTO TempOrderDetailComment (CommentID, OrderDetailID, CommentPrice, NameLanguage1, NameLanguage2, Calorie) Values(@CommentID, @OrderDetailID, @CommentPrice, @NameLanguage1, @NameLanguage2, @Calorie)" };
            if (orderDetailId == 0)
            {
                bs.Sp = new[] { new SqlParameter("@CommentID", drComment["ID"]), new SqlParameter("@CommentPrice", drComment["Price"]), new SqlParameter("@NameLanguage1", drComment["NameLanguage1"]), new SqlParameter("@NameLanguage2", drComment["NameLanguage2"]), new SqlParameter("@Calorie", drComment["Calorie"]) };
                bs.InSp = new[] { new SqlParameter("@OrderDetailID", SqlDbType.Int) };
                bs.InValue = index;
            }
            else
            {
                bs.Sp = new[] {  new SqlParameter("@OrderDetailID", orderDetailId),new SqlParameter("@CommentID", drComment["ID"]), new SqlParameter("@CommentPrice", drComment["Price"]), new SqlParameter("@NameLanguage1", drComment["NameLanguage1"]), new SqlParameter("@NameLanguage2", drComment["NameLanguage2"]), new SqlParameter("@Calorie", drComment["Calorie"]) };
            }
            return bs;
        }

        /// <summary>
        /// Runs the GetPizzaTypeTopping and GetPizzaTypeComment queries as one two-statement call,
        /// toppings first and comments second, so both lists for a pizza type come back in one
        /// round trip.
        /// </summary>
        internal static DataSet GetPizzaypeSet(int id)
        {
            return Common.Common.SqlQuery(String.Format("SELECT PizzaTopping.ID, PizzaTopping.Name FROM PizzaTopping INNER JOIN PizzaTypeTopping ON PizzaTypeTopping.PizzaToppingID = PizzaTopping.ID WHERE (PizzaTypeTopping.PizzaTypeID={0}) AND (PizzaTopping.Expired=0);"+
                   "SELECT Comment.ID, Comment.NameLanguage1 as Name,Comment.Price,Comment.Calorie FROM Comment INNER JOIN PizzaTypeComment ON Comment.ID = PizzaTypeComment.CommentID WHERE (PizzaTypeComment.PizzaTypeID={0})",id));
        }
    }
}
