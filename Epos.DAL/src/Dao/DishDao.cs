/*
 * Reads dish catalog data (dish classes, dishes, menus, VAT options, suite choices) and maintains
 * the lines of the current order in TempOrderDetail and its side tables for bundle picks, comments
 * and toppings. Each method builds SQL text and runs it through Common.Common's query helpers, and
 * many of them read shared static state (OrdersBean.MenuId, OrderId, OrderType, orderSource,
 * upPriceRate, DishClassType and StaffBean.StaffId), so that state must be set before they are
 * called. Line prices are computed in SQL from the VAT configuration and, when orderSource is 1,
 * multiplied by (1 + upPriceRate) and in several queries converted to one decimal place instead of
 * two. Multi-step writes are queued as BatchSql lists, where later entries declare InSp parameters
 * whose InValue points at the list index of an earlier insert ending in SELECT SCOPE_IDENTITY().
 * Splitting, copying, merging and bundle editing all act on a parent line plus the rows linked to
 * it through SuiteID or OrderDetailID.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos_Resource;

#endregion

namespace Epos.DAL.Dao
{
    /// <summary>
    ///     菜品信息的数据访问对象
    /// </summary>
    internal static class DishDao
    {
        private const bool DoublePizzaMenu = true;

        /// <summary>
        ///     读取菜单中的菜品类型双语
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetDishClassDoubleLanguage()
        {
            // Lists the undeleted dish classes attached to OrdersBean.MenuId with both language
            // names, the RGB colour and the menu's IsTop flag, ordered by DisplayPosition.
            // DishClassSet is left-joined, so a class without a set row still appears, with a NULL
            // DishClassType; DISTINCT collapses the repeated rows the joins can produce. Classes
            // with Advanced = 3 are excluded, and DisplayName comes back as an empty string
            // column.
            return Common.Common.SqlQueryDt(

                string.Format(
                    "SELECT DISTINCT DishClass.ID, '' AS DisplayName, DishClass.DisplayArea, DishClass.DisplayPosition, DishClass.NameLanguage1 AS Name1, "
                    +
                    "DishClass.NameLanguage2 AS Name2, Colors.RGBString AS Color, DishClassMenu.IsTop, DishClassSet.DishClassType FROM DishClass LEFT OUTER JOIN "
                    + "Colors ON DishClass.DisplayColorID = Colors.ID INNER JOIN DishClassMenu ON DishClass.ID = DishClassMenu.DishClassID LEFT JOIN DishClassSet "
                    + "ON DishClass.ID = DishClassSet.DishClassID WHERE (DishClass.Advanced <> 3) AND (DishClass.IsDeleted = 0) AND "
                    + "(DishClassMenu.MenuID = {0}) ORDER BY DishClass.DisplayPosition", OrdersBean.MenuId),null);
        }

        /// <summary>
        ///     读取的pizza菜单类型
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetPizzaDishClass()
        {
            // Same class list as GetDishClassDoubleLanguage but without the DishClassType column,
            // and limited to classes whose DishClassSet type is 1 or that have no DishClassSet row
            // at all (the LEFT JOIN yields NULL for those). A class with several DishClassSet rows
            // appears once if any of them is type 1, because DISTINCT runs over the selected
            // columns, which do not include the type.
            return Common.Common.SqlQueryDt(

                string.Format(
                    "SELECT DISTINCT DishClass.ID, '' AS DisplayName, DishClass.DisplayArea, DishClass.DisplayPosition, DishClass.NameLanguage1 AS Name1, "
                    +
                    "DishClass.NameLanguage2 AS Name2, Colors.RGBString AS Color, DishClassMenu.IsTop FROM DishClass LEFT OUTER JOIN "
                    + "Colors ON DishClass.DisplayColorID = Colors.ID INNER JOIN DishClassMenu ON DishClass.ID = DishClassMenu.DishClassID LEFT JOIN DishClassSet "
                    + "ON DishClass.ID = DishClassSet.DishClassID WHERE (DishClass.Advanced <> 3) AND (DishClass.IsDeleted = 0) AND "
                    + "(DishClassMenu.MenuID = {0}) AND (DishClassSet.DishClassType=1 OR DishClassSet.DishClassType IS NULL) ORDER BY DishClass.DisplayPosition",
                    OrdersBean.MenuId),null);
        }

        /// <summary>
        ///     读取菜品列表
        /// </summary>
        /// <param name="classId">menu id</param>
        /// <returns></returns>
        internal static DataTable GetDishList(int classId)
        {
            // classId -1 switches to the TempDish table; any other value returns only dishes of
            // that class. A regular dish must be undeleted, not hidden (NULL counts as not
            // hidden), not have Advanced 2, 5 or 7, and pass two position flags: the
            // TimeConstraint character at Common.GetDateOfWeek() and the OrderTypeConstraint
            // character at OrdersBean.OrderType must both be 1. For example, with GetDateOfWeek()
            // returning 3, '1111111' passes and '1101111' fails. The TempDish branch fills the
            // catalog columns with constants (Advanced -1, DisplayPosition 999, NULL Color, bit 0
            // flags) and sorts by NameLanguage1.
            return classId != -1 //不是临时菜
                ? Common.Common.SqlQueryDt(
                    string.Format(
                        "SELECT Dish.ID, Dish.Advanced, Dish.NameLanguage1 as NameLanguage, Dish.NameLanguage1,Dish.NameLanguage2, Dish.Abbreviation, '' AS dName, Dish.Price, "
                        +
                        "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.CanAddSide FROM Dish LEFT OUTER JOIN " +
                        "Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.DishClassID = {2}) AND (Dish.Advanced <> 7) AND (Dish.Advanced <> 2) AND (Dish.Advanced <> 5) AND " +
                        "(Dish.IsDelete = 0) AND (Dish.IsHidden=0 OR Dish.IsHidden IS NULL) AND (SUBSTRING(Dish.TimeConstraint, {0}, 1) =1) AND " +
                        "(SUBSTRING(Dish.OrderTypeConstraint, {1}, 1) = 1) ORDER BY Dish.DisplayPosition ",
                        Common.Common.GetDateOfWeek(), OrdersBean.OrderType, classId),null)
                : Common.Common.SqlQueryDt(
                    string.Format(
                        "SELECT DISTINCT ID, -1 AS Advanced, 999 as DisplayPosition,NameLanguage1 AS NameLanguage, NameLanguage1, NameLanguage2, '' as Abbreviation, "
                        + "'' AS dName,'' AS DisplayName, price, NULL AS Color, 0 AS SubClass, CAST(0 AS BIT) AS SeasonDish,CAST(0 AS BIT) AS CanAddside FROM "
                        + "TempDish WHERE isDeleted = 0 ORDER BY NameLanguage1"),null); //临时菜直接返回临时菜
        }

        /// <summary>
        ///     根据菜品名称获取菜品
        /// </summary>
        /// <param name="dishName">菜品名称</param>
        /// <param name="searchType">菜品条码/名称</param>
        /// <returns></returns>
        internal static DataTable GetDishList(string dishName, int searchType)
        {
            // dt is assigned on every branch below, and every branch returns columns named
            // NameLanguage, Advanced, Price, Color, SubClass, SeasonDish and CanAddSide among
            // others, so callers can read any of the results the same way.
            DataTable dt;
            // searchType 0 treats dishName as a barcode and tries three lookups in turn; any other
            // value runs the substring name search.
            if (searchType == 0) //按条码查询
            {
                long temp;
                // A Deli barcode must be exactly 14 characters, parse as a long and start with
                // Common.BarcodeTag; a 14-digit code with that prefix goes to the Deli table,
                // while a 13-digit code or one with another prefix falls through to Dish.Barcode.
                // TryParse only serves as a numeric check here; temp is not read afterwards.
                if ((dishName.Length == 14) && long.TryParse(dishName, out temp) &&
                    dishName.StartsWith(Common.Common.BarcodeTag))
                {
                    // The Deli row supplies its own ID, Name and Price, Advanced is fixed at -2,
                    // and the joined Dish row only adds display fields such as names, position,
                    // colour and CanAddSide.
                    const string sqlText = "SELECT Deli.ID,Deli.Name as NameLanguage, -2 AS Advanced, Dish.DisplayPosition, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName, Deli.Price, "
                                         + "Colors.RGBString AS Color, 0 AS SubClass, 0 AS SeasonDish,Dish.CanAddSide FROM Dish INNER JOIN Deli ON Dish.ID = Deli.DishID LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID "
                                         + "WHERE Deli.Barcode = @DishName";
                    dt = Common.Common.SqlQueryDt(sqlText, new[] { new SqlParameter("@DishName", dishName) });
                }
                else if (OrdersBean.MenuId == 0)
                {
                    // With MenuId 0 the barcode is matched across all menus; the LEFT JOINs to
                    // DishClassMenu and DishClass add no filter, and DISTINCT removes the
                    // duplicates a dish listed in several menus would otherwise produce.
                    const string sqlText = "SELECT DISTINCT Dish.ID,Dish.Advanced, Dish.DisplayPosition, Dish.NameLanguage1 as NameLanguage, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName, Dish.Price, "
                                         + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.CanAddSide FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID LEFT JOIN "
                                         +
                                         "DishClassMenu ON Dish.DishClassID = DishClassMenu.DishClassID LEFT OUTER JOIN DishClass ON Dish.DishClassID = DishClass.ID "
                                         +
                                         "WHERE Dish.IsDelete=0  AND (Dish.IsHidden=0 OR Dish.IsHidden IS NULL) AND (Barcode = @DishName)";
                    dt = Common.Common.SqlQueryDt(sqlText, new[] { new SqlParameter("@DishName", dishName) });
                }
                else
                {
                    // With a menu selected the dish must reach it either through its own
                    // DishClassID or through DishClassPizza, which maps its PizzaTypeID to a
                    // class; the OR in the INNER JOIN condition lets either path match
                    // DishClassMenu, and @MenuID then pins the menu. None of the barcode lookups
                    // apply the day or order-type constraints.
                    const string sqlText = "SELECT DISTINCT Dish.ID, Dish.Advanced, Dish.DisplayPosition, Dish.NameLanguage1 as NameLanguage, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName, Dish.Price, "
                                             + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.CanAddSide FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID LEFT JOIN "
                                             + "DishClassPizza ON Dish.PizzaTypeID = DishClassPizza.PizzaTypeID INNER JOIN DishClassMenu ON (Dish.DishClassID = DishClassMenu.DishClassID or DishClassMenu.DishClassID=DishClassPizza.DishClassID) "
                                             +
                                             "LEFT OUTER JOIN DishClass ON Dish.DishClassID = DishClass.ID WHERE Dish.IsDelete=0  AND (Dish.IsHidden=0 OR Dish.IsHidden IS NULL) AND (Barcode = @DishName) AND (DishClassMenu.MenuID = @MenuID)";
                    dt = Common.Common.SqlQueryDt(sqlText,
                        new[]
                        {
                            new SqlParameter("@DishName", dishName),
                            new SqlParameter("@MenuID", OrdersBean.MenuId)
                        });
                }
            }
            else //按菜名搜索
            {
                // The same pattern is matched against Abbreviation, both names, DisplayName and
                // PinYin of Dish rows that pass the menu, day and order-type filters, and against
                // both names of undeleted TempDish rows; UNION merges the two halves and drops
                // duplicate rows. Dish rows flagged IsTemporary, hidden, or in classes with
                // Advanced 3 are left out. {0} is written quoted as '{0}', so MenuID is compared
                // with a string literal.
                string sqlText = string.Format("SELECT DISTINCT Dish.ID, Dish.Advanced, Dish.DisplayPosition, Dish.NameLanguage1 as NameLanguage, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName, Dish.Price, "
                                               + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.CanAddSide FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID "
                                               +
                                               "INNER JOIN DishClassMenu ON Dish.DishClassID = DishClassMenu.DishClassID LEFT OUTER JOIN DishClass ON Dish.DishClassID = DishClass.ID "
                                               + "WHERE ((Abbreviation like @Name) OR (Dish.NameLanguage1 LIKE @Name) OR (Dish.NameLanguage2 LIKE @Name) OR "
                                               + "(Dish.DisplayName LIKE @Name) OR (Dish.PinYin LIKE @Name)) AND (Dish.IsDelete = 0) AND DishClass.Advanced <> 3 AND (Dish.IsTemporary = 0) "
                                               + "AND (SUBSTRING(Dish.TimeConstraint, {1}, 1) = 1) AND (SUBSTRING(Dish.OrderTypeConstraint, {2}, 1) = 1) " +
                                               " AND (Dish.Advanced <> 7) AND (Dish.Advanced <> 2) AND (Dish.Advanced <> 5) "
                                               + "AND (Dish.IsHidden=0 OR Dish.IsHidden IS NULL) AND (DishClassMenu.MenuID = '{0}') UNION "
                                               + "SELECT DISTINCT ID, -1 AS Advanced, 999 as DisplayPosition,NameLanguage1 as NameLanguage, NameLanguage1, NameLanguage2, '' as Abbreviation, '' AS dName, price, NULL AS Color, 0 AS SubClass, CAST(0 AS BIT) AS SeasonDish,CAST(0 AS BIT) AS CanAddside FROM TempDish WHERE "
                                                +
                                                "((NameLanguage1 LIKE @Name) OR (NameLanguage2 LIKE @Name)) AND (IsDeleted = 0)",
                    OrdersBean.MenuId, Common.Common.GetDateOfWeek(), OrdersBean.OrderType);
                // The wildcards are added around dishName here, so LIKE sees '%name%'; any % or _
                // typed by the user also acts as a wildcard, and an empty dishName gives '%%',
                // which matches every non-NULL value in the searched columns.
                dt = Common.Common.SqlQueryDt(sqlText, new[] { new SqlParameter("@Name", "%" + dishName + "%") });
            }

            return dt;
        }

        /// <summary>
        ///     获取可加入套菜中的菜品种类
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetSubDishList()
        {
            // Returns dishes with Advanced = 2 on the current menu that pass the day and
            // order-type position checks, priced by Dish.SubPrice exposed as price and ordered by
            // DisplayPosition. Unlike GetDishList it does not test IsHidden, and the INNER JOIN to
            // DishClass drops dishes whose class row is missing.
            return Common.Common.SqlQueryDt(
                string.Format(
                    "SELECT DISTINCT Dish.ID, Dish.Advanced, Dish.DisplayPosition, Dish.NameLanguage1, Dish.NameLanguage2, "
                    +
                    "Dish.Abbreviation, '' AS dName, Dish.SubPrice AS price, Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish"
                    + " FROM Dish LEFT OUTER JOIN " +
                    "Colors ON Dish.DisplayColorID = Colors.ID INNER JOIN DishClassMenu ON Dish.DishClassID = DishClassMenu.DishClassID INNER JOIN DishClass ON Dish.DishClassID = DishClass.ID WHERE (SUBSTRING(Dish.TimeConstraint, {0}, 1) = 1) AND (SUBSTRING(Dish.OrderTypeConstraint, {1}, 1) = 1)  AND (Dish.Advanced = 2) AND (DishClassMenu.MenuID = {2}) AND (Dish.IsDelete = 0) ORDER BY Dish.DisplayPosition",
                    Common.Common.GetDateOfWeek(), OrdersBean.OrderType, OrdersBean.MenuId),null);
        }

        /// <summary>
        ///     读取菜单列表
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetMenuList()
        {
            var sqlText = "";

            // Only LanguageType 1 and 2 assign query text; either way the undeleted menus come
            // back ordered by Sequence, with the matching language name exposed as Name.
            switch (GetResource.LanguageType)
            {
                case 1:
                    sqlText = "SELECT ID, NameLanguage1 AS Name FROM Menu WHERE IsDelete = 0 ORDER BY Sequence";
                    break;
                case 2:
                    sqlText = "SELECT ID, NameLanguage2 AS Name FROM Menu WHERE IsDelete = 0 ORDER BY Sequence";
                    break;
            }
            return Common.Common.SqlQueryDt(sqlText,null);
        }

        /// <summary>
        ///     获取临时菜
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        internal static DataTable GetTempDishByCondition(string condition)
        {
            // condition is pasted directly after both FROM Dish and FROM TempDish and is followed
            // by ' AND ...', so it must start with WHERE and use only columns present in both
            // tables, for example 'WHERE ID > 0'. DishType marks the origin, 0 for Dish rows
            // (limited to Advanced 1) and 1 for TempDish rows. TOP 10 is applied to the unioned
            // set without ORDER BY, so which ten rows come back is not fixed. LanguageType 2 fills
            // DishName from NameLanguage2, any other value from NameLanguage1.
            return Common.Common.SqlQueryDt(GetResource.LanguageType == 2
                ? string.Format(
                    "SELECT Top 10 * FROM (SELECT ID, NameLanguage2 AS DishName, NameLanguage1, NameLanguage2, price, VatConfigID, ClasstypeID, 0 As DishType FROM Dish {0} AND Advanced = 1 AND IsDelete = 0 UNION "
                    +
                    "SELECT ID, NameLanguage2 AS DishName, NameLanguage1, NameLanguage2, price, VatConfigID, ClasstypeID, 1 As DishType FROM TempDish {0} AND isDeleted = 0) AS DishTable",
                    condition)
                : string.Format(
                    "SELECT Top 10 * FROM (SELECT ID, NameLanguage1 AS DishName, NameLanguage1, NameLanguage2, price, VatConfigID, ClasstypeID, 0 As DishType FROM Dish {0} AND Advanced = 1 AND IsDelete = 0 UNION "
                    +
                    "SELECT ID, NameLanguage1 AS DishName, NameLanguage1, NameLanguage2, price, VatConfigID, ClasstypeID, 1 As DishType FROM TempDish {0} AND isDeleted = 0) AS DishTable",
                    condition),null);
        }

        /// <summary>
        ///     获取菜品口味
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetClassType()
        {
            var sqlText = " ";

            // Returns every DishClassType row (there is no delete filter) with its colour from a
            // LEFT JOIN, so a type without a colour still appears with a NULL RGBString; Name
            // carries the language chosen by LanguageType 1 or 2, and rows follow the
            // DisplayPoisition column.
            switch (GetResource.LanguageType)
            {
                case 1:
                    sqlText = "SELECT DishClassType.ID, NameLanguage1 AS Name, NameLanguage1, NameLanguage2, CustomerFavoriteNum, Colors.RGBString FROM DishClassType LEFT JOIN Colors ON DishClassType.ColorID = Colors.ID Order BY DisplayPoisition; ";
                    break;
                case 2:
                    sqlText = "SELECT DishClassType.ID, NameLanguage2 AS Name, NameLanguage1, NameLanguage2, CustomerFavoriteNum, Colors.RGBString FROM DishClassType LEFT JOIN Colors ON DishClassType.ColorID = Colors.ID Order BY DisplayPoisition; ";
                    break;
            }
            return Common.Common.SqlQueryDt(sqlText,null);
        }

        /// <summary>
        ///     获取VAT
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetVat()
        {
            // Builds a label for the first eight applied VAT configurations: Name 'Reduced' with
            // Rate 5 becomes 'Reduced (5%)', with the digits shown following Rate's SQL type when
            // cast to nvarchar. TOP 8 has no ORDER BY, so with more than eight applied rows the
            // chosen eight are not fixed.
            return Common.Common.SqlQueryDt(
                "SELECT TOP 8 ID, (Name + ' ' +'('+ CAST(Rate AS nvarchar(10))+ '%'+')') AS Name FROM VatConfig WHERE IsApplied = 1",null);
        }

        /// <summary>
        /// Loads the choices of suite dish suiteId as a DataSet: table 0 counts the valid choices
        /// per SuiteIndex, table 1 lists each choice with display name, colour, adjusted price and
        /// deposit plus Selected and Index columns preset to 0, and, when orderdetailId is not 0,
        /// table 2 holds the DishID and BundleIndex already picked for that order line. Choices
        /// whose dish is deleted or named 'None' in either language are excluded from both the
        /// counts and the list.
        /// </summary>
        internal static DataSet GetSuiteBundleDishDetail(int suiteId, int orderdetailId)
        {
            string s = "";
            // LanguageType only changes which name becomes DisplayName; both cases fill the same
            // placeholders: {0} the suite ID, {1} the price multiplier and {2} the number of
            // decimal places.
            switch (GetResource.LanguageType)
            {
                case 1:
                    // Worked price: with orderSource 1 and upPriceRate 0.1, {1} becomes '(1+0.1)'
                    // and {2} is 1, so RelativePrice 2.50 turns into Convert(decimal(18,1), 2.50 *
                    // 1.1), which rounds 2.75 to 2.8; for any other source the multiplier is '1'
                    // and two decimals are kept, giving 2.50. The invariant culture keeps the
                    // rate's decimal point a dot.
                    s = string.Format(" SELECT COUNT([Suiteindex]) AS IndexCount,[Suiteindex] from [DishSuiteDetail] LEFT OUTER JOIN Dish ON DishSuiteDetail.DishID = Dish.ID WHERE (DishSuiteDetail.SuiteDishID = {0}) AND (Dish.IsDelete = 0) and (Dish.NameLanguage1<>'None' and Dish.NameLanguage2<>'None') GROUP BY [Suiteindex];     SELECT DishSuiteDetail.SuiteIndex AS SuiteArea,"
                                     +
                                     "DishSuiteDetail.SuiteDishID, DishSuiteDetail.DishID, Dish.NameLanguage1 AS DisplayName, Dish.NameLanguage1, "
                                     +
                                     "Dish.NameLanguage2, Colors.RGBString AS Color,Convert(decimal(18,{2}),DishSuiteDetail.RelativePrice * {1}) AS Price,(SELECT 0) AS Selected,(SELECT 0) AS [Index], DishSuiteDetail.DepositConfigId, DepositConfig.DepositPrice FROM DishSuiteDetail "
                                     +
                                     "LEFT OUTER JOIN Dish ON DishSuiteDetail.DishID = Dish.ID LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID left join DepositConfig on DishSuiteDetail.DepositConfigId = DepositConfig.ID ",
                        suiteId,
                        OrdersBean.orderSource == 1
                            ? string.Format(CultureInfo.InvariantCulture, "(1+{0})",
                                OrdersBean.upPriceRate == 0
                                    ? 0
                                    : OrdersBean.upPriceRate)
                            : "1", OrdersBean.orderSource == 1 ? 1 : 2);
                    break;
                case 2:
                    s = string.Format("SELECT COUNT([Suiteindex]) AS IndexCount,[Suiteindex] from [DishSuiteDetail] LEFT OUTER JOIN Dish ON DishSuiteDetail.DishID = Dish.ID WHERE (DishSuiteDetail.SuiteDishID = {0}) AND (Dish.IsDelete = 0) and (Dish.NameLanguage1<>'None' and Dish.NameLanguage2<>'None') GROUP BY [Suiteindex];     SELECT DishSuiteDetail.SuiteIndex AS SuiteArea,"
                                      + "DishSuiteDetail.SuiteDishID, DishSuiteDetail.DishID, Dish.NameLanguage2 AS DisplayName, Dish.NameLanguage1, "
                                      +
                                      "Dish.NameLanguage2, Colors.RGBString AS Color,Convert(decimal(18,{2}),DishSuiteDetail.RelativePrice * {1}) AS Price,(SELECT 0) AS Selected,(SELECT 0) AS [Index], DishSuiteDetail.DepositConfigId, DepositConfig.DepositPrice FROM DishSuiteDetail "
                                      +
                                      "LEFT OUTER JOIN Dish ON DishSuiteDetail.DishID = Dish.ID LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID left join DepositConfig on DishSuiteDetail.DepositConfigId = DepositConfig.ID  ",
                        suiteId,
                        OrdersBean.orderSource == 1
                            ? string.Format(CultureInfo.InvariantCulture, "(1+{0})",
                                OrdersBean.upPriceRate == 0
                                    ? 0
                                    : OrdersBean.upPriceRate)
                            : "1", OrdersBean.orderSource == 1 ? 1 : 2);
                    break;
            }
            // The WHERE for the second query is appended afterwards and s goes through
            // string.Format a second time, so the text built above must hold no brace characters
            // by now; the first Format has already replaced its three placeholders, leaving only
            // the new {0}. Ordering by SuiteIndex and then DisplayPosition keeps the choices of
            // each suite area together.
            s = string.Format(s + " WHERE (DishSuiteDetail.SuiteDishID = {0})  AND (Dish.IsDelete = 0) and (Dish.NameLanguage1<>'None' and Dish.NameLanguage2<>'None') ORDER BY SuiteIndex,DisplayPosition",
                        suiteId);
            // A third result set is added only for an existing order line; with orderdetailId 0
            // the DataSet holds two tables, so callers have to check the table count before
            // reading table 2.
            if (orderdetailId != 0)
            {
                s += string.Format("; SELECT DishID,BundleIndex FROM TempOrderDetailBundle WHERE OrderDetailID={0}", orderdetailId);
            }
            return Common.Common.SqlQuery(s, null);
        }

        /// <summary>
        /// Returns the first TempOrderDetail ID of the current order whose saved bundle picks match
        /// dt exactly, or 0 when none does. dt.TableName must hold the suite's dish ID as an
        /// integer string, and dt must have DishID and Index columns. The table is disposed before
        /// returning on every path, so the caller must not use it afterwards.
        /// </summary>
        internal static int CheckBundle(DataTable dt)
        {
            var suiteId = Convert.ToInt32(dt.TableName);
            var orderDetailId = 0;
            // Candidates are undeleted top-level lines of the current order for this dish with
            // Advanced 4 that carry no comment and are neither bundle nor IsFree lines.
            using (var temp = Common.Common.SqlQueryDt(
                    string.Format(
                        "Select ID FROM TempOrderDetail WHERE (DishID = {0}) AND (IsComment = 0) AND (Advanced = 4) AND (orderId = {1}) AND (IsDeleted = 0) AND (orderDetailId = 0) AND (IsBundle = 0) AND (IsFree = 0)",
                        suiteId, OrdersBean.OrderId),null))
            {
                if (temp.Rows.Count == 0)
                {
                    orderDetailId = 0;
                }
                else
                {
                    // Candidates are checked in row order; the loop stops at the first full match,
                    // and a candidate that fails leaves orderDetailId at 0 before the next one is
                    // tried.
                    for (var k = 0; k < temp.Rows.Count; k++)
                    {
                        var tempOrderDetailId = Convert.ToInt32(temp.Rows[k]["id"]);//临时表编号
                        using (var dt1 = Common.Common.SqlQueryDt(
                                       string.Format(
                                           "Select DishID, BundleIndex FROM TempOrderDetailBundle WHERE (orderDetailId = {0})",
                                           tempOrderDetailId),null))
                        {
                            // Counts are compared first, so a candidate with extra or missing
                            // picks is rejected without any row lookup; for example dt with 3
                            // picks against a candidate holding 4 bundle rows fails here.
                            if (dt.Rows.Count != dt1.Rows.Count)
                            {
                                orderDetailId = 0;
                            }
                            else
                            {
                                var equal = true;
                                for (var i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Each picked (DishID, Index) pair must exist as (DishID,
                                    // BundleIndex) among the candidate's bundle rows. The values
                                    // are formatted unquoted into a DataTable.Select filter, so
                                    // they need to be numeric for the expression to parse.
                                    if (
                                        dt1.Select(string.Format("DishID = {0} AND BundleIndex = {1}", dt.Rows[i]["DishID"],
                                            dt.Rows[i]["Index"])).Length == 0)
                                    {
                                        equal = false;
                                        break;
                                    }
                                }
                                if (equal)
                                {
                                    orderDetailId = tempOrderDetailId;
                                    break;
                                }
                                orderDetailId = 0;
                            }
                        }
                    }

                }
            }
            dt.Dispose();
            return orderDetailId;
        }

        /// <summary>
        ///     新增临时菜
        /// </summary>
        /// <returns>编号</returns>
        internal static int NewTempDish(string name1, string name2, decimal price, int taxId, int type, int calorie)
        {
            // The insert runs only when no undeleted TempDish has the same two names and price,
            // and SELECT SCOPE_IDENTITY() sits inside the same BEGIN...END, so a duplicate
            // produces no identity row at all for SqlGetId to read. Names travel as parameters,
            // while price, VAT ID, type and calorie are formatted into the text.
            const string sqlText =
                "if NOT EXISTS(select * from TempDish where NameLanguage1=@Name1 AND NameLanguage2=@Name2 AND price={0} AND isDeleted=0) BEGIN INSERT INTO TempDish "
                + "(NameLanguage1, NameLanguage2, price, VatConfigID, ClasstypeID, Calorie) VALUES (@Name1, @Name2, {0}, {1}, {2}, {3}); SELECT SCOPE_IDENTITY() END";
            // InvariantCulture writes price with a dot as decimal separator under any UI culture,
            // so 12.5 stays 12.5 in SQL; {0} appears twice and both places take the same price.
            var sqlText2 = string.Format(CultureInfo.InvariantCulture, sqlText, price, taxId, type, calorie);
            return
                Convert.ToInt32(Common.Common.SqlGetId(sqlText2,
                    new[] { new SqlParameter("@Name1", name1), new SqlParameter("@Name2", name2) }));
        }

        /// <summary>
        ///     插入临时菜
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        internal static int InsertTempDish(int dishId, decimal price)
        {
            // Builds the insert that turns TempDish dishId into an order line. A non-zero price
            // replaces the stored TempDish price for this line, while 0 keeps the stored one;
            // either way the line price is made VAT-inclusive when the VAT config is applied and
            // exclusive, then multiplied by the order-source factor.
            var sb = new StringBuilder();
            if (price != 0)
            {
                // Worked example for price 10 with an applied, VAT-exclusive rate of 20 and factor
                // 1: price = 10 * 120 / 100 * 1 = 12 and Vat = 10 * 20 / 100 * 1 = 2. With a
                // VAT-inclusive rate of 20 the price stays 10 and Vat = 10 * 20 / 120 ≈ 1.6667.
                // With orderSource 1 and upPriceRate 0.1 the factor becomes (1+0.1), giving 13.2
                // and 2.2 in the exclusive case. Advanced is set to 1 and DishID to 0.
                sb.Append(
                    string.Format(CultureInfo.InvariantCulture, "INSERT INTO TempOrderDetail (TempDishID, NameLanguage1, NameLanguage2, ClasstypeID, "
                                  +
                                  "price, Advanced, VatConfigID, Items, Vat, DishID, Calorie) SELECT TempDish.ID, NameLanguage1, NameLanguage2, ClasstypeID, "
                                  +
                                  "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN {1} * (100 + VatConfig.Rate) / 100 * {2} ELSE {1} * {2}  END AS price, 1, VatConfigID, 1, "
                                  +
                                  "CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN {1}" +
                                  " * VatConfig.Rate / 100 * {2} WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN " +
                                  "{1} * VatConfig.Rate / (100 + VatConfig.Rate) * {2} ELSE 0 END AS Vat, 0, Calorie FROM TempDish LEFT JOIN VatConfig ON TempDish.VatConfigID "
                                  + "= VatConfig.ID WHERE TempDish.ID = {0}; select SCOPE_IDENTITY()",
                        dishId, price, OrdersBean.orderSource == 1 ? string.Format(CultureInfo.InvariantCulture, "(1+{0})", OrdersBean.upPriceRate == 0 ? 0 : OrdersBean.upPriceRate) : "1"));
            }
            else
            {
                // price 0 uses the stored TempDish.price in the same formulas; only {1}, the
                // multiplier, is substituted, formatted with the invariant culture so a comma
                // never reaches the SQL.
                sb.Append(
                    string.Format(
                        "INSERT INTO TempOrderDetail (TempDishID, NameLanguage1, NameLanguage2, ClasstypeID, "
                        +
                        "price, Advanced, VatConfigID, Items, Vat, DishID, Calorie) SELECT TempDish.ID, NameLanguage1, NameLanguage2, ClasstypeID, "
                        +
                        "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN price * (100 + VatConfig.Rate) / 100 * {1} ELSE price * {1} END AS price, 1, VatConfigID, 1, "
                        +
                        "CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN price * VatConfig.Rate / 100 * " +
                        "{1}  WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN price * VatConfig.Rate / (100 + VatConfig.Rate) * {1} ELSE 0 END AS Vat, 0,"
                        + " Calorie FROM TempDish LEFT JOIN VatConfig ON TempDish.VatConfigID" +
                        " = VatConfig.ID WHERE TempDish.ID = {0}; select SCOPE_IDENTITY()", dishId, OrdersBean.orderSource == 1 ? string.Format(CultureInfo.InvariantCulture, "(1+{0})", OrdersBean.upPriceRate == 0 ? 0 : OrdersBean.upPriceRate) : "1"));
            }
            // The two statements run as one batch: entry 0 inserts and selects SCOPE_IDENTITY()
            // with IsOut and IsResult set, and entry 1 declares @ID through InSp with InValue {0,
            // 0}, pointing at entry 0. The UPDATE copies the computed price into PrimePrice, links
            // the row to OrdersBean.OrderId and StaffBean.StaffId, sets quantity 1 and
            // DefaultQuantity 0, and assigns the next odd DishIndex in the order.
            var sqlTextArrary = new List<BatchSql>
                                {
                                    new BatchSql {SqlText = sb.ToString(), IsOut = true, IsResult = true},
                                    new BatchSql
                                    {
                                        SqlText = string.Format(
                                            "UPDATE TempOrderDetail Set PrimePrice = price, orderId = {0}, TakeStaffID = {1}, "
                                            +
                                            "Dishquantity = 1,DefaultQuantity=0, IsComment = 0, CreatedTime = GetDate(), IsBundle = 0, IsSuite = 0, DishIndex = (SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END "
                                            +
                                            "AS Expr1 FROM TempOrderDetail WHERE (orderId = '{0}')) WHERE (ID = @ID)",
                                            OrdersBean.OrderId, StaffBean.StaffId),
                                        InSp =
                                            new[]
                                            {
                                                new SqlParameter("@ID", SqlDbType.Int)
                                            },
                                        InValue = new[]
                                                  {
                                                      new[] {0, 0}
                                                  }
                                    }
                                };
            // The batch's single IsResult entry is the insert, so the value handed back comes from
            // that entry.
            return Common.Common.SqlBatchExecGetId(sqlTextArrary);
        }

        /// <summary>
        ///     获取菜品名称
        /// </summary>
        /// <param name="id">菜品编号</param>
        /// <returns></returns>
        internal static DataTable GetDishName(int id)
        {
            // Reads the stored names, price and DishComment of one order line; id is a
            // TempOrderDetail ID, not a catalog dish ID.
            return
                Common.Common.SqlQueryDt(
                    "SELECT NameLanguage1, NameLanguage2, price, DishComment FROM TempOrderDetail WHERE ID = " + id,null);
        }

        /// <summary>
        ///     获取套菜名
        /// </summary>
        /// <param name="id">菜品编号</param>
        /// <returns></returns>
        internal static string GetCombinationName(int id)
        {
            // Reads NameLanguage1 of a catalog dish whatever the language setting is, and converts
            // SqlGetId's result to a string.
            return Common.Common.SqlGetId("SELECT NameLanguage1 FROM Dish WHERE ID = " + id,null).ToString();
        }

        /// <summary>
        ///     修改菜品是否被编辑
        /// </summary>
        /// <param name="orderDetailID"></param>
        internal static void SetDishEdited(int orderDetailID)
        {
            // Sets IsFree = 1 on bundle rows around the given line: the first statement hits the
            // line itself and rows whose SuiteID points to it, but only those with IsBundle = 1;
            // the second hits the line's suite parent, and only when the given line is itself a
            // bundle row. For example, for a bundle member whose SuiteID is 40, row 40 is marked
            // as well.
            Common.Common.Sqlexec(
                "UPDATE TempOrderDetail SET IsFree = 1 WHERE (ID = @OrderDetailID OR SuiteID = @OrderDetailID) AND IsBundle = 1; UPDATE TempOrderDetail SET IsFree = 1 WHERE ID IN "
                + "(SELECT SuiteID FROM TempOrderDetail WHERE ID = @OrderDetailID AND IsBundle = 1)",new[] { new SqlParameter("@OrderDetailID", orderDetailID) },0);
        }

        /// <summary>
        ///     获取菜品原单价
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetDishOrderPrice(int id)
        {
            // Returns Price, PrimePrice and CountComment of one order line; PrimePrice is
            // initialised from the computed price by the insert methods in this class, so
            // comparing the two shows any later price change.
            return
                Common.Common.SqlQueryDt("SELECT Price, PrimePrice, CountComment FROM TempOrderDetail WHERE ID = " + id,null);
        }

        /// <summary>
        ///     修改菜品数量
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="quantity"></param>
        internal static void UpdateQuantity(int orderDetailId, int quantity)
        {
            // quantity is a delta added to DishQuantity, not a new value: -1 on a line of 3 leaves
            // 2. The change hits the line and every row whose orderDetailId is that line, within
            // the current order. A positive delta records TakeStaffID; zero or a negative delta
            // records DeleteStaffID and the local DateTime.Now as DeletedTime.
            if (quantity > 0)
            {
                Common.Common.Sqlexec(
                    string.Format("Update TempOrderDetail SET Dishquantity = Dishquantity + {3}, TakeStaffID = {1} WHERE (orderId = {0}) AND ((ID = {2}) OR (orderDetailId = {2}))",
                        OrdersBean.OrderId, StaffBean.StaffId, orderDetailId, quantity),null,0);
            }
            else
            {
                Common.Common.Sqlexec(
                    string.Format("Update TempOrderDetail SET Dishquantity = Dishquantity + {3}, DeleteStaffID = {1}, DeletedTime = @DeleteTime WHERE (orderId = {0}) AND ((ID = {2}) OR (orderDetailId = {2}))",
                        OrdersBean.OrderId, StaffBean.StaffId, orderDetailId, quantity), new[] { new SqlParameter("@DeleteTime", DateTime.Now) },0);
            }
        }

        internal static void SetQuantity(int orderDetailId, int quantity)
        {
            // Unlike UpdateQuantity this writes an absolute DishQuantity and touches only the line
            // itself, not rows attached through orderDetailId; TakeStaffID is overwritten with the
            // current staff.
            Common.Common.Sqlexec(
                string.Format("Update TempOrderDetail SET DishQuantity ={3}, TakeStaffID = {1} WHERE (orderId = {0}) AND (ID = {2})",
                    OrdersBean.OrderId, StaffBean.StaffId, orderDetailId, quantity),null,0);
        }
        /// <summary>
        ///     删除菜品
        /// </summary>
        /// <param name="orderDetailId"></param>
        internal static bool DeleteDish(int orderDetailId)
        {
            // Bundle lines are kept but zeroed, with DishQuantity 0 plus DeleteStaffID and
            // DeletedTime; any other line is physically deleted. Both branches cover the line,
            // rows whose SuiteID is the line and rows attached through orderDetailId except those
            // with Advanced 2, which stay as they are. The IsBundle test looks at the given line
            // only, so its suite members follow the parent's branch.
            const string sqlText =
                "IF EXISTS (SELECT ID FROM TempOrderDetail WHERE ID = @ID AND IsBundle = 1) BEGIN UPDATE TempOrderDetail SET DishQuantity = 0, DeleteStaffID = @StaffID, DeletedTime = GetDate() WHERE (ID = @ID) OR (SuiteID = @ID) OR (orderDetailId =@ID and Advanced<>2); END ELSE BEGIN DELETE TempOrderDetail WHERE ID = @ID OR (SuiteID = @ID) OR (orderDetailId =@ID and Advanced<>2) END";
            var result = Common.Common.Sqlexec(sqlText,
                new[] { new SqlParameter("@ID", orderDetailId), new SqlParameter("@StaffID", StaffBean.StaffId) },0);

            // The boolean from Sqlexec is passed back unchanged.
            return result;
        }

        /// <summary>
        ///     检查要插入的临时菜品是否已存在
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="dishClassTypeId"></param>
        /// <returns></returns>
        internal static int CheckDish(int dishId, int dishClassTypeId)
        {
            // Looks for an existing plain line of dishId in the current order: Advanced 1 or 2, no
            // comment, not a suite member, not an attached row, not deleted, not discounted
            // (CountPrice 0) and not a bundle.
            var sqlText =
                string.Format(
                    "SELECT ID FROM TempOrderDetail WHERE (DishID = {0}) AND (OrderId = {1}) AND (Advanced IN (1, 2)) AND (IsComment = 0) AND (SuiteID = 0)"
                    + " AND (OrderDetailID = 0) AND (IsDeleted = 0) AND (CountPrice =0) AND (IsBundle = 0)", dishId,
                    OrdersBean.OrderId);
            // dishClassTypeId 0 lets any ClassTypeID match; any other value must match ClassTypeID
            // as well.
            if (dishClassTypeId != 0)
            {
                sqlText += string.Format(" AND (ClassTypeID = {0})", dishClassTypeId);
            }
            return Convert.ToInt32(Common.Common.SqlGetId(sqlText,null));
        }

        /// <summary>
        ///     插入菜品
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="quantity"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        internal static int InsertDish(int dishId, int quantity, decimal price = 0)
        {
            // Builds an insert that copies catalog dish dishId into a new order line, followed by
            // an UPDATE that completes it. The SQL carries $Nums$ and $UpPrice$ markers that are
            // replaced after either price branch has written its text.
            var sqlText = new List<BatchSql>();
            var sbSql = new StringBuilder();
            // price 0 takes the stored Dish.price; a non-zero price overrides it for this line
            // only.
            if (price == 0)
            {
                sbSql.Append(
                    "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, price, " +
                    "Abbreviation, Advanced, VatConfigID, Items, Vat, isFree, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) ");
                // OrdersBean.DishClassType 0 keeps the dish's own ClasstypeID; any other value is
                // written into that column instead. Example with Dish.price 10, an applied
                // exclusive VAT rate of 20 and a normal order source: Convert(decimal(18,2), 10 *
                // 120 / 100 * 1) = 12.00 and Vat = 10 * 20 / 100 * 1 = 2; with an inclusive rate
                // the price stays 10.00 and Vat ≈ 1.6667.
                sbSql.Append(
                    OrdersBean.DishClassType == 0
                        ? "SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, " +
                          "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN Convert(decimal(18, $Nums$),price * (100 + VatConfig.Rate) / 100 $UpPrice$)" +
                          " ELSE Convert(decimal(18, $Nums$), price $UpPrice$) END, " +
                          "Abbreviation, Advanced, VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN price * VatConfig.Rate / 100 $UpPrice$" +
                          " WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN " +
                          " price * VatConfig.Rate / (100 + VatConfig.Rate) $UpPrice$ ELSE 0 END AS Vat "

                        : string.Format(
                            "SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, {0}, " +
                            "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN Convert(decimal(18, $Nums$), price * (100 + VatConfig.Rate) / 100 $UpPrice$) ELSE Convert(decimal(18, $Nums$), price $UpPrice$) END, " +
                            "Abbreviation, Advanced, VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN price * VatConfig.Rate / 100 $UpPrice$ " +
                            "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN price * VatConfig.Rate / (100 + VatConfig.Rate) $UpPrice$ ELSE 0 END AS Vat ",
                            OrdersBean.DishClassType));

                // The trailing columns set isFree to 0 and copy calorie and printing fields from
                // the dish, and the statement ends with SELECT SCOPE_IDENTITY(), returning the new
                // line's ID from this entry.
                sbSql.Append(",0, Dish.Calorie,Dish.CanAddSide,Dish.PrintSeparate,Dish.SeparateStr,IsPrintHeader From Dish LEFT JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID WHERE (Dish.ID = '" +
                                dishId + "'); SELECT SCOPE_IDENTITY(); ");
            }
            else
            {
                sbSql.Append(
                    "INSERT INTO TempOrderDetail (DishID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, price, " +
                    "Abbreviation, Advanced, VatConfigID, Items, Vat, isFree, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) ");
               
               // An override price enters the text via ToString with commas turned into dots, so
               // 12,5 under a comma-decimal culture becomes 12.5. In the non-zero DishClassType
               // branch the price expressions are not wrapped in Convert, so $Nums$ only affects
               // the other three variants of this SELECT.
               sbSql.Append(
                    OrdersBean.DishClassType == 0
                        ? string.Format(
                            "SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, ClasstypeID, " +
                            "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN Convert(decimal(18, $Nums$), {0} * (100 + VatConfig.Rate) / 100 $UpPrice$) ELSE Convert(decimal(18, $Nums$), {0} $UpPrice$) END, " +
                            "Abbreviation, Advanced, VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN {0} * VatConfig.Rate / 100 $UpPrice$ " +
                            "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN {0} * VatConfig.Rate / (100 + VatConfig.Rate) $UpPrice$ ELSE 0 END AS Vat ",
                            price.ToString().Replace(",", "."))
                        : string.Format(
                            "SELECT Dish.ID, Deposit, DepositConfigId, DepositPrice, NameLanguage1, NameLanguage2, {1}, " +
                            "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN {0} * (100 + VatConfig.Rate) / 100 $UpPrice$ ELSE {0} $UpPrice$ END, " +
                            "Abbreviation, Advanced, VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN {0} * VatConfig.Rate / 100 $UpPrice$ " +
                            "WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN {0} * VatConfig.Rate / (100 + VatConfig.Rate) $UpPrice$ ELSE 0 END AS Vat ",
                            price.ToString().Replace(",", "."), OrdersBean.DishClassType));

                sbSql.Append(",0, Dish.Calorie,Dish.CanAddSide,Dish.PrintSeparate,Dish.SeparateStr,IsPrintHeader From Dish LEFT JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID Where (Dish.ID = '" +
                                dishId + "'); SELECT SCOPE_IDENTITY(); ");
            }
            // orderSource 1 turns $UpPrice$ into ' * (1+rate)' and $Nums$ into 1 decimal place, so
            // an exclusive-VAT price of 10 at rate 20 with upPriceRate 0.1 becomes 10 * 120 / 100
            // * 1.1 = 13.2; any other source multiplies by 1 and keeps 2 decimals. Replace(",",
            // ".") keeps the rate in dot notation under comma-decimal cultures.
            if (OrdersBean.orderSource == 1)
                sbSql.Replace("$UpPrice$", string.Format(" * (1+{0})", OrdersBean.upPriceRate == 0 ? 0 : OrdersBean.upPriceRate)
                    .Replace(",", ".")).Replace("$Nums$", "1");
            else
                sbSql.Replace("$UpPrice$", "* 1").Replace("$Nums$", "2");
            sqlText.Add(new BatchSql { SqlText = sbSql.ToString(), IsOut = true, IsResult = true });
            // The UPDATE sets PrimePrice from the price just computed, links the line to the order
            // and staff, stores the requested quantity with DefaultQuantity 0, and derives
            // DishIndex from the order's current maximum. Under integer division a maximum of 4
            // gives (4 - 1) / 2 * 2 + 3 = 5 and a maximum of 5 gives 7, so positive maxima lead to
            // the next odd index, and an order with no indexed lines gets 1. @ID is an InSp slot
            // with InValue {0, 0}, pointing at entry 0.
            sqlText.Add(new BatchSql
            {
                SqlText = string.Format(
                    "UPDATE TempOrderDetail Set PrimePrice = price, orderId = {0}, TakeStaffID = {1}, Dishquantity = {2},DefaultQuantity=0, IsComment = 0, "
                    +
                    "CreatedTime = GetDate(), IsBundle = 0, IsSuite = 0, DishIndex = (SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END "
                    + "AS Expr1 FROM TempOrderDetail WHERE (orderId = {0})) WHERE (ID = @ID)", OrdersBean.OrderId,
                    StaffBean.StaffId, quantity),
                InSp =
                    new[]
                    {
                        new SqlParameter("@ID", DbType.Int32)
                    },
                InValue = new[]
                              {
                                  new[] {0, 0}
                              }
            });

            // DishClassType acts as a one-shot override: it is cleared here, before the batch
            // runs, so only this insert uses it and the next call falls back to the dish's own
            // ClasstypeID.
            OrdersBean.DishClassType = 0;
            
            return Common.Common.SqlBatchExecGetId(sqlText);
        }

        /// <summary>
        ///     获取菜品数量
        /// </summary>
        /// <param name="orderDetailId">订单详情编号</param>
        /// <returns></returns>
        private static int GetDishNum(int orderDetailId)
        {
            // Reads the current DishQuantity of one order line; InsertSubDish uses it to choose
            // between replacing the attached sub dish and splitting the line first.
            return
                Convert.ToInt32(
                    Common.Common.SqlGetId("SELECT DishQuantity FROM TempOrderDetail WHERE ID = " + orderDetailId,null));
        }

        /// <summary>
        ///     修改临时菜名称
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name1"></param>
        /// <param name="name2"></param>
        internal static void UpdateDishName(int id, string name1, string name2)
        {
            // Renames one order line in both languages, cutting each name to its first 200
            // characters, and sets IsFree = 1 on that line.
            Common.Common.Sqlexec(
                string.Format("Update TempOrderDetail SET NameLanguage1 = @Name1, NameLanguage2 = @Name2, IsFree = 1 WHERE ID = {0}",
                    id), new[]
                               {
                                   new SqlParameter("@Name1", name1.Length > 200 ? name1.Substring(0, 200) : name1),
                                   new SqlParameter("@Name2", name2.Length > 200 ? name2.Substring(0, 200) : name2)
                               },0);
        }

        /// <summary>
        ///     菜品折价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="disPrice"></param>
        /// <param name="orderDetailId"></param>
        /// <param name="disComment"></param>
        /// <param name="defaultPrice"></param>
        /// <param name="dishQty"></param>
        /// <param name="selQty"></param>
        internal static void SetDishDisCount(decimal price, decimal disPrice, int orderDetailId,
            string disComment, decimal defaultPrice, int dishQty, int selQty)
        {
            // When only part of the line is selected, selQty units are split off into a new line
            // first and the discount is applied to that new line; a line of 5 with selQty 2
            // becomes 3 undiscounted units plus a new line of 2. The split happens before the zero
            // checks below, so it stays in place even when no discount is written.
            if (selQty != dishQty)
            {
                orderDetailId = SplitDishByNum(orderDetailId, selQty);
            }
            // Guards the two divisions below: a zero price + disPrice or a zero defaultPrice ends
            // the method without touching any price.
            if (price + disPrice == 0 || defaultPrice == 0)
            {
                return;
            }
            // discountRate is the share of the price that is kept and pRate the ratio of the new
            // price to the default one. Example: price 8, disPrice 2 and defaultPrice 10 give
            // discountRate 8 / 10 = 0.8 and pRate 0.8; a line with PrimePrice 10 then gets price 8
            // and CountPrice 10 * (1 - 0.8) = 2, and its CommentPrice and Vat are multiplied by
            // 0.8.
            var discountRate = price / (price + disPrice);
            var pRate = price / defaultPrice;
            var sb = new StringBuilder();
            // Price and CountPrice are always derived from PrimePrice, so a second discount
            // replaces the first rather than compounding, while CommentPrice and Vat are
            // multiplied in place and scale from their current values. Suite members are included
            // through SuiteID, and InvariantCulture keeps the rates in dot notation.
            sb.AppendFormat(CultureInfo.InvariantCulture,
                "UPDATE TempOrderDetail SET price = PrimePrice * ({0}), " //注意去零
                + "CountComment = @DisComment, CountPrice = PrimePrice * (1-({0})), CommentPrice = CommentPrice * ({3}), Vat = Vat * ({3}), CountStaffID = {2} WHERE (ID = {1}) OR (SuiteID = {1});",
                discountRate, orderDetailId, OrdersBean.CountStaffId, pRate);
            // Comment prices in TempOrderDetailComment belonging to the line and its suite members
            // are scaled by the same pRate.
            sb.AppendFormat(CultureInfo.InvariantCulture,
                "UPDATE TempOrderDetailComment SET CommentPrice = CommentPrice * ({1}) WHERE orderDetailId IN (SELECT ID FROM TempOrderDetail WHERE (ID = {0}) OR (SuiteID = ({0})))",
                orderDetailId, pRate);
            // @DisComment is the only parameter; its text becomes CountComment on every updated
            // row.
            Common.Common.Sqlexec(sb.ToString(), new[] { new SqlParameter("@DisComment", disComment) },0);
        }

        /// <summary>
        ///     保存套菜
        /// </summary>
        /// <param name="dt">套菜表</param>
        /// <param name="orderDetailId"></param>
        internal static void InsertBundle(DataTable dt, int orderDetailId)
        {
            // Replaces the saved bundle picks of order line orderDetailId with the rows of dt,
            // then rebuilds the line's names, price, VAT and calorie from the stored picks and
            // reapplies its discount ratio and comment price through UpdateOrderBundlePrice.
            var name1 = new StringBuilder();
            var name2 = new StringBuilder();
            var price = new decimal(0);
            var calorie = 0;
            // The DELETE is the first batch entry, so the inserts that follow start from an empty
            // pick list for this line; an empty dt leaves the line with no picks.
            var bundleSql =
                new List<BatchSql>
                {
                    new BatchSql
                    {
                        SqlText =
                            "DELETE FROM TempOrderDetailBundle WHERE orderDetailId = " + orderDetailId
                    }
                };
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                // Each dt row must supply DishID, Index, Price, DepositConfigId and DepositPrice;
                // the price comes from dt rather than the catalog, while the names are copied from
                // Dish. A DishID with no Dish row inserts nothing, because the INSERT ... SELECT
                // finds no source row.
                bundleSql.Add(
                    new BatchSql
                    {
                        SqlText =
                            "INSERT INTO TempOrderDetailBundle (NameLanguage1, NameLanguage2, Price, DishID, orderDetailId, BundleIndex, DepositConfigId, DepositPrice) "
                            +
                            "SELECT Dish.NameLanguage1, Dish.NameLanguage2, @Price, Dish.ID, @orderDetailId, @Index, @DepositConfigId, @DepositPrice FROM Dish LEFT JOIN VatConfig " +
                            "ON Dish.VatConfigID = VatConfig.ID WHERE Dish.ID = @DishID ",
                        Sp =
                            new[]
                            {
                                new SqlParameter("@orderDetailId", orderDetailId),
                                new SqlParameter("@DishID", dt.Rows[i]["DishID"]),
                                new SqlParameter("@Index", dt.Rows[i]["Index"]),
                                new SqlParameter("@Price", dt.Rows[i]["Price"]),
                                new SqlParameter("@DepositConfigId", dt.Rows[i]["DepositConfigId"]),
                                new SqlParameter("@DepositPrice", dt.Rows[i]["DepositPrice"]),
                            }
                    });
            }
            // Runs the batch before the read-back below, which depends on the new pick rows being
            // stored.
            Common.Common.SqlBatchExec(bundleSql, false);
            // Reads the picks back through an INNER JOIN to Dish, so picks without a catalog dish
            // are left out of the totals.
            using (var dt2 = Common.Common.SqlQueryDt(
                "Select TempOrderDetailBundle.NameLanguage1, TempOrderDetailBundle.NameLanguage2, TempOrderDetailBundle.Price, Dish.Calorie " +
                "FROM TempOrderDetailBundle INNER JOIN Dish ON TempOrderDetailBundle.DishID = Dish.ID WHERE orderDetailId =" +
                orderDetailId,null))
            {
                for (var i = 0; i < dt2.Rows.Count; i++)
                {
                    // Names are concatenated with a trailing space each, so picks 'Soup' and
                    // 'Rice' give 'Soup Rice ' before the 200-character cut below; prices add up
                    // to the line price, and a NULL calorie counts as 0.
                    name1.Append(dt2.Rows[i]["NameLanguage1"].ToString().Trim() + " ");
                    name2.Append(dt2.Rows[i]["NameLanguage2"].ToString().Trim() + " ");
                    price += Convert.ToDecimal(dt2.Rows[i]["price"]);
                    calorie += dt2.Rows[i]["Calorie"].Equals(DBNull.Value)
                        ? 0
                        : Convert.ToInt32(dt2.Rows[i]["Calorie"]);
                }
                // Price and PrimePrice are both set to the pick total, and Vat is computed as if
                // that total already includes VAT: a total of 12 at rate 20 gives 12 * 20 / 120 =
                // 2. The rate comes from the line's own VatConfig through TOP (1).
                Common.Common.Sqlexec(

                    string.Format(
                        "UPDATE TempOrderDetail SET NameLanguage1 = @Name1, NameLanguage2 = @Name2, Price = @Price, PrimePrice = @Price, Vat = @Price*(SELECT top (1) Rate/(100+Rate) FROM VatConfig INNER JOIN TempOrderDetail ON VatConfig.ID = TempOrderDetail.VatConfigID WHERE TempOrderDetail.ID=@orderDetailId), Calorie = @Calorie WHERE ID = @orderDetailId",
                        orderDetailId),

                    new[]
                    {
                        new SqlParameter("@Name1",
                            name1.Length > 200 ? name1.ToString().Substring(0, 200) : name1.ToString()),
                        new SqlParameter("@Name2",
                            name2.Length > 200 ? name2.ToString().Substring(0, 200) : name2.ToString()),
                        new SqlParameter("@Calorie", calorie),
                        new SqlParameter("@Price", price),
                        new SqlParameter("@orderDetailId", orderDetailId)
                    },0);
                // UpdateOrderBundlePrice reads the line back; since Price and PrimePrice were just
                // set equal above, the ratio it derives is 1 unless PrimePrice is 0.
                UpdateOrderBundlePrice(orderDetailId, price);
            }
        }

        /// <summary>
        /// Rewrites an order line around a new base price: it reads the ratio Price / PrimePrice
        /// rounded to 2 places, the line's VAT share and its CommentPrice, then sets price =
        /// CommentPrice + base * ratio, PrimePrice = CommentPrice / ratio + base and Vat = (base +
        /// that rescaled comment price) * ratio * VAT share. When no row comes back, because the
        /// line is missing or its VatConfigID matches no VatConfig row, ratio 1, share 0 and
        /// comment 0 are used and the UPDATE still runs.
        /// </summary>
        internal static void UpdateOrderBundlePrice(int orderDetailId, decimal price)
        {
            var discountRate = new decimal(1);
            decimal vat = 0;
            decimal comment = 0;
            // The VAT share is Rate / 100 for an applied exclusive rate, Rate / (100 + Rate) for
            // an applied inclusive one and 0.0 otherwise; for rate 20 that is 0.2 or about 0.1667.
            using (var dt1 = Common.Common.SqlQueryDt(
                "SELECT Price, PrimePrice,CountPrice,CommentPrice, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) AND " +
                "(VatConfig.IsVatIncluded = 1) THEN  VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0.0 END AS Vat FROM TempOrderDetail INNER JOIN VatConfig ON VatConfigID = VatConfig.ID " +
                "WHERE (TempOrderDetail.ID = " + orderDetailId + ")",null))
            {
                // A PrimePrice of 0 would divide by zero, so it yields ratio 1; the check uses
                // Equals(0m), which only matches when the column comes back as a decimal.
                if (dt1.Rows.Count != 0)
                {
                    //折扣
                    discountRate = Math.Round(dt1.Rows[0]["PrimePrice"].Equals(0m)
                        ? 1
                        : Convert.ToDecimal(dt1.Rows[0]["Price"])/Convert.ToDecimal(dt1.Rows[0]["PrimePrice"]), 2);
                    vat = Convert.ToDecimal(dt1.Rows[0]["Vat"]);
                    //折扣额  
                    var disPrice = Convert.ToDecimal(dt1.Rows[0]["CountPrice"]);
                    //主单价备注
                    comment = dt1.Rows[0]["CommentPrice"].ToDecimal();
                }
                // Worked example with base 20, stored Price 16 and PrimePrice 20 (ratio 0.8),
                // CommentPrice 4 and an inclusive rate of 20: @commentPrice = round(4 * (1 / 0.8),
                // 2) = 5, price = 4 + 20 * 0.8 = 20, PrimePrice = 5 + 20 = 25 and Vat = 25 * 0.8 *
                // 0.1667 ≈ 3.33. price uses the CommentPrice column, while PrimePrice and Vat use
                // the rescaled parameter.
                const string sqlText = "UPDATE TempOrderDetail Set price = CommentPrice + @price * @discountRate, PrimePrice = @commentPrice + @price, Vat = (@price+@commentPrice)*@discountRate*@vRate WHERE (ID = @orderDetailId)";
                // A ratio of 0 sends @commentPrice 0 instead of dividing by zero.
                Common.Common.Sqlexec(sqlText, new[]
                                               {
                                                   new SqlParameter("@orderDetailId", orderDetailId),
                                                   new SqlParameter("@price", price),
                                                   new SqlParameter("@discountRate", discountRate),
                                                   new SqlParameter("@commentPrice",discountRate == 0?0:Math.Round(comment*(1/discountRate),2)),
                                                   new SqlParameter("@vRate", vat)
                                               },0);
            }
        }

        /// <summary>
        ///     增加订单中套菜菜品
        /// </summary>
        /// <param name="subDishId"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        internal static int InsertSubDish(int subDishId, int quantity)
        {
            // Adds a catalog dish as its own line of the current order, priced from Dish.SubPrice.
            // Placeholders: {0} quantity, {1} dish ID, {2} order ID, {3} staff ID, {4} price
            // multiplier and {5} decimal places. The price is made VAT-inclusive for applied
            // exclusive rates, multiplied by {4} and converted to {5} places, while PrimePrice
            // gets the VAT step without the multiplier: SubPrice 5, exclusive rate 20, source 1
            // with upPriceRate 0.1 gives price 6.6 and PrimePrice 6. DishIndex follows the same
            // next-odd rule as InsertDish.
            const string sqlText =
                "INSERT INTO TempOrderDetail (orderId, Deposit, DepositConfigId, DepositPrice, DishID, NameLanguage1, NameLanguage2, ClasstypeID, price, PrimePrice, Abbreviation, Advanced, VatConfigID, Items, "
                +
                "Vat, DishIndex, Dishquantity,DefaultQuantity, TakeStaffID, IsComment, IsBundle, IsSuite, CreatedTime, IsFree, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) SELECT " +
                "{2}, Dish.Deposit, DepositConfigId, DepositPrice, Dish.ID, NameLanguage1, NameLanguage2, ClasstypeID, CASE WHEN (VatConfig.IsVatIncluded = 0) AND " +
                "(VatConfig.IsApplied = 1) THEN Convert(decimal(18, {5}), SubPrice * (100 + VatConfig.Rate) / 100 *{4}) ELSE Convert(decimal(18, {5}), SubPrice*{4}) END, " +
                "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN SubPrice * (100 + VatConfig.Rate) / 100 ELSE SubPrice END, Abbreviation, Advanced, " +
                "VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN Convert(decimal(18, {5}), SubPrice * VatConfig.Rate / 100 * {4}) WHEN " +
                "(VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN Convert(decimal(18, {5}), SubPrice * VatConfig.Rate / (100 + VatConfig.Rate) * {4})" +
                " ELSE 0 END AS Vat, (SELECT CASE WHEN MAX(DishIndex) IS NULL THEN 1 ELSE (MAX(DishIndex) - 1) / 2 * 2 + 3 END AS Expr1 FROM TempOrderDetail WHERE (orderId = {2})), {0},0, {3}, 0, 0, 0, GetDate(), 0, Dish.Calorie,Dish.CanAddSide,Dish.PrintSeparate,Dish.SeparateStr,IsPrintHeader " +
                "From Dish LEFT JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID Where (Dish.ID = {1}); SELECT SCOPE_IDENTITY()";
            // The multiplier here is formatted with the current culture and its comma replaced by
            // a dot, and the identity that SqlGetId reads is converted to the new line's ID.
            return
                Convert.ToInt32(Common.Common.SqlGetId(
                    string.Format(sqlText, quantity, subDishId, OrdersBean.OrderId, StaffBean.StaffId, OrdersBean.orderSource == 1 ? string.Format("(1+{0})", OrdersBean.upPriceRate).Replace(",", ".") : "1", OrdersBean.orderSource == 1 ? 1 : 2),null));
        }

        /// <summary>
        ///     增加订单中套菜菜品
        /// </summary>
        /// <param name="subDishId"></param>
        /// <param name="orderDetailId"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        internal static int InsertSubDish(int subDishId, int orderDetailId, int quantity)
        {
            // Attaches sub dish subDishId to order line orderDetailId. result only changes on the
            // direct replace path below.
            var result = 0;
            var num = GetDishNum(orderDetailId);
            // quantity 0, or a request covering the whole line (line quantity 3 with quantity 3 or
            // more), replaces the line's attached sub dish directly; a smaller request such as 1
            // of 3 first splits one unit into a new line and attaches the sub dish there, leaving
            // the original line at 2 without the new attachment.
            if ((quantity == 0) || (num <= quantity))
            {
                var sb = new StringBuilder();
                // Every row attached to the line through orderDetailId is deleted first, so after
                // this batch the newly inserted row, when the dish exists, is the only one
                // attached.
                sb.AppendFormat("DELETE FROM TempOrderDetail WHERE orderDetailId = {0};", orderDetailId);
                // The child copies its quantity from the parent line and takes DishIndex parent +
                // 1, so with parent index 5 the sub dish gets 6 and sorts right after it. Its
                // price and PrimePrice are the VAT-adjusted SubPrice without the order-source
                // multiplier, and orderDetailId links it to the parent.
                sb.AppendFormat(
                    "INSERT INTO TempOrderDetail (orderId, Deposit, DepositConfigId, DepositPrice, DishID, NameLanguage1, NameLanguage2, "
                    +
                    "ClasstypeID, price, PrimePrice, Abbreviation, Advanced, VatConfigID, Items, Vat, orderDetailId, DishIndex, Dishquantity, DefaultQuantity,TakeStaffID, IsComment, IsBundle, IsSuite, CreatedTime, IsFree, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                    "SELECT {2}, Dish.Deposit, DepositConfigId, DepositPrice, Dish.ID, NameLanguage1, NameLanguage2, ClasstypeID, CASE WHEN (VatConfig.IsVatIncluded = 0) " +
                    "AND (VatConfig.IsApplied = 1) THEN SubPrice * (100 + VatConfig.Rate) / 100 ELSE SubPrice END, CASE WHEN " +
                    "(VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN SubPrice * (100 + VatConfig.Rate) / 100 ELSE SubPrice END, Abbreviation, Advanced, " +
                    "VatConfigID, Items, CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN SubPrice * VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) AND" +
                    " (VatConfig.IsVatIncluded = 1) THEN SubPrice * VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0 END AS Vat, {0}, (SELECT DishIndex + 1 FROM TempOrderDetail WHERE (ID = '{0}')), " +
                    "(SELECT Dishquantity FROM TempOrderDetail WHERE (ID = {0})),0, {3}, 0, 0, 0, GetDate(), IsFree, Dish.Calorie,Dish.CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader From Dish LEFT JOIN VatConfig ON Dish.VatConfigID" +
                    " = VatConfig.ID left join DepositConfig on Dish.DepositConfigId = DepositConfig.ID Where (Dish.ID = {1}); SELECT SCOPE_IDENTITY()",
                    orderDetailId, subDishId, OrdersBean.OrderId, StaffBean.StaffId);
                result =
                    Convert.ToInt32(Common.Common.SqlGetId(sb.ToString(),null));
            }
            else
            {
                // The split returns the new line's ID, and a value of 0 or less skips the attach.
                // The recursive call passes quantity 0, so it always takes the replace path; its
                // result is not returned, and this path returns 0.
                orderDetailId = SplitDishByNum(orderDetailId, quantity);
                if (orderDetailId > 0)
                {
                    InsertSubDish(subDishId, orderDetailId, 0);
                }
            }
            return result;
        }

        /// <summary>
        ///     清除菜单
        /// </summary>
        /// <param name="orderId"></param>
        internal static void ClearMenuDish(int orderId)
        {
            // Lines of the order without a TempID (0 or NULL) are deleted outright, while lines
            // with a non-zero TempID are only flagged isDeleted = 1.
            Common.Common.Sqlexec(string.Format(
                "DELETE FROM TempOrderDetail WHERE (orderId = {0}) AND ((TempID = 0) OR (TempID IS NULL));" +
                "Update TempOrderDetail SET isDeleted = 1 WHERE (orderId = {0}) AND (TempID <> 0)", orderId),null,0);
        }
        /// <summary>
        /// 获取是否允许添加加配
        /// </summary>
        /// <param name="dishId"></param>
        /// <returns></returns>
        internal static object GetCanAddSide(int dishId)
        {
            // Returns the raw scalar from SqlGetId without converting it; the caller decides how
            // to read the CanAddSide value.
            return Common.Common.SqlGetId(string.Format(" SELECT CanAddSide FROM Dish WHERE ID={0}", dishId),null);
        }

        /// <summary>
        ///     修改套菜价格
        /// </summary>
        /// <param name="id"></param>
        /// <param name="price"></param>
        internal static void UpdateSuitePrice(int id, decimal price)
        {
            // Changes the catalog price of one suite choice (DishSuiteDetail.RelativePrice), which
            // GetSuiteBundleDishDetail later multiplies by the order-source factor; id is a
            // DishSuiteDetail row ID, not a dish ID.
            const string sqlText = "UPDATE DishSuiteDetail SET RelativePrice = @price WHERE ID = @id";
            Common.Common.Sqlexec(sqlText, new[] { new SqlParameter("@id", id), new SqlParameter("@price", price) },0);
        }

        /// <summary>
        ///     修改单点菜品价格
        /// </summary>
        /// <param name="id"></param>
        /// <param name="price"></param>
        internal static void UpdatePrice(int id, decimal price)
        {
            // Writes a new catalog price into both price and PrimePrice of a Dish row, so later
            // InsertDish calls with price 0 pick it up.
            const string sqlText = "UPDATE Dish SET price = @price, PrimePrice = @price WHERE ID = @id";
            Common.Common.Sqlexec(sqlText, new[] { new SqlParameter("@id", id), new SqlParameter("@price", price) },0);
        }

        /// <summary>
        ///     修改套餐价格
        /// </summary>
        /// <param name="id"></param>
        /// <param name="price"></param>
        internal static void UpdateMealPrice(int id, decimal price)
        {
            // Changes RelativePrice of one DishMealDetail catalog row; no order line is touched.
            const string sqlText = "UPDATE DishMealDetail SET RelativePrice = @price WHERE ID = @id";
            Common.Common.Sqlexec(sqlText, new[] { new SqlParameter("@id", id), new SqlParameter("@price", price) },0);
        }

        /// <summary>
        ///     赠送菜品
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isNew"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        internal static int CopyDish(int id, bool isNew, int num = 1)
        {
            // Collects the rows attached to line id: Type 1 for rows linked through OrderDetailID
            // (their SuiteID is 0) and Type 0 for suite members whose SuiteID is id.
            // SplitDishByNum and SplitSelectDish use the same query.
            const string sqlText =
                "SELECT ID, CASE WHEN SuiteID = 0 THEN 1 ELSE 0 END AS Type FROM TempOrderDetail WHERE SuiteID = @ID OR OrderDetailID = @ID";
            int result;
            using (
                var dt = Common.Common.SqlQueryDt(sqlText,
                    new[] {new SqlParameter("@ID", id)}))
            {
                var sqlArray = new List<BatchSql>();
                // Entry 0 duplicates line id with DishQuantity and DefaultQuantity set to num.
                // With isNew the copy gets IsFree 0 and IsBundle 0; otherwise every column, flags
                // included, is copied as is. CreatedTime, DishIndex and staff IDs are copied, not
                // regenerated.
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree," +
                        " Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, " +
                        "CountPrice, CountStaffID, OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID," +
                        " PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                        (isNew
                            ? "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, @Qty, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, 0, Abbreviation, Advanced, VatConfigID, Items, " +
                              "TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, 0, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                              "OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, @Qty, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM" +
                              " TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();"
                            : "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, @Qty, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, " +
                              "TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                              "OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, @Qty, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM" +
                              " TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();"),
                    IsOut = true,
                    IsResult = true,
                    Sp = new[] {new SqlParameter("@ID", id), new SqlParameter("@Qty", num)}
                });
                // p records the list index of that insert so the entries added below can point
                // their InValue at it.
                var p = sqlArray.Count - 1;
                // Copies the line's toppings, bundle picks and comments to the new line: source
                // rows are selected by @ID and written with @OrderDetailID, which is declared
                // through InSp with InValue {p, 0}, the insert whose last statement selects
                // SCOPE_IDENTITY().
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                        +
                        " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; " +
                        "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                        "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; " +
                        "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, @OrderDetailID, " +
                        "CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                    Sp = new[] {new SqlParameter("@ID", id)},
                    InSp = new[] {new SqlParameter("@OrderDetailID", DbType.Int32)},
                    InValue = new[]
                    {
                        new[] {p, 0}
                    }
                });
                // Each attached row is copied with DishQuantity and DefaultQuantity 1 whatever its
                // original count, and its own details are copied the same way as the parent's.
                if (dt.Rows.Count > 0)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        // Type decides which link the copy keeps: Type 0 fills the SuiteID,
                        // OrderDetailID pair with '@SuiteID, 0', Type 1 with '0, @SuiteID', where
                        // @SuiteID is bound through InValue {p, 0} to the parent copy. With isNew
                        // the child's IsBundle is set to 0 but its IsFree is kept. This entry sets
                        // IsOut but not IsResult.
                        sqlArray.Add(
                            new BatchSql
                            {
                                SqlText =
                                        "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, " +
                                        "DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, OrderDetailID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                        "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                                        string.Format(isNew
                                            ? "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, 1, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, " +
                                              "TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, 0, IsComment, IsSuite, {0}, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                              "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, " +
                                              "PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, 1, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();"
                                            : "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, 1, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, " +
                                              "TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, {0}, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                              "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, " +
                                              "PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, 1, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();",
                                            dt.Rows[i]["Type"].Equals(0) ? "@SuiteID, 0" : "0, @SuiteID"),
                                IsOut = true,
                                Sp =
                                    new[]
                                    {
                                        new SqlParameter("@ID", dt.Rows[i]["ID"])
                                    },
                                InSp =
                                    new[]
                                    {
                                        new SqlParameter("@SuiteID", DbType.Int32)
                                    },
                                InValue = new[]
                                          {
                                              new[] {p, 0}
                                          }
                            });
                        // sqlArray.Count - 1 is evaluated while building, giving the index of the
                        // child insert just added, so each child's details follow its own copy
                        // rather than the parent's.
                        sqlArray.Add(new BatchSql
                        {
                            SqlText =
                                "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                                +
                                " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; "
                                + "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                                "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; "
                                + "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, " +
                                "@OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                            Sp =
                                new[]
                                {
                                    new SqlParameter("@ID", dt.Rows[i]["ID"])
                                },
                            InSp =
                                new[]
                                {
                                    new SqlParameter("@OrderDetailID", DbType.Int32)
                                },
                            InValue = new[]
                                      {
                                          new[] {sqlArray.Count - 1, 0}
                                      }
                        });
                    }
                }
                // result takes SqlBatchExecGetId's return value; only entry 0 of the batch is
                // marked IsResult.
                result =
                    Common.Common.SqlBatchExecGetId(sqlArray);
            }
            return result;
        }
        /// <summary>
        /// 拆分菜品
        /// </summary>
        /// <param name="id"></param>
        /// <param name="splitNum"></param>
        /// <returns></returns>
        internal static int SplitDishByNum(int id, int splitNum)
        {
            // Moves splitNum units of line id into a new line with the same columns and details
            // and returns SqlBatchExecGetId's value; a line of 5 split by 2 becomes 3, and the new
            // line gets DishQuantity and DefaultQuantity 2. The attached rows are read first so
            // they can be copied under the new line.
            const string sqlText =
                "SELECT ID, CASE WHEN SuiteID = 0 THEN 1 ELSE 0 END AS Type FROM TempOrderDetail WHERE SuiteID = @ID OR OrderDetailID = @ID";
            using (var dt = Common.Common.SqlQueryDt(sqlText,
                    new[] { new SqlParameter("@ID", id) }))
            {
                var sqlArray = new List<BatchSql>();
                // The original line loses splitNum from both DishQuantity and DefaultQuantity;
                // nothing here compares splitNum with the current quantity, so the caller has to
                // pass a value below it.
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "UPDATE TempOrderDetail SET DishQuantity = DishQuantity - @SplitNum, DefaultQuantity = DefaultQuantity - @SplitNum WHERE ID = @ID",
                    Sp =
                        new[]
                        {
                            new SqlParameter("@ID", id),
                            new SqlParameter("@SplitNum", splitNum)
                        }
                });
                // Unlike CopyDish, this copy always keeps the source's IsFree, IsBundle and
                // DishIndex, so both lines share the same DishIndex.
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree," +
                        " Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, " +
                        "CountPrice, CountStaffID, OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID," +
                        " PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                        "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, @Qty, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                        "OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, @Qty, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM" +
                        " TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();",
                    IsOut = true,
                    IsResult = true,
                    Sp = new[] {new SqlParameter("@ID", id), new SqlParameter("@Qty", splitNum)}
                });
                // p marks the copy's position; the detail entry and every attached-row copy point
                // their InValue at it.
                var p = sqlArray.Count - 1;
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                        +
                        " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; " +
                        "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                        "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; "
                        + "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, @OrderDetailID, " +
                        "CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                    Sp = new[] {new SqlParameter("@ID", id)},
                    InSp = new[] {new SqlParameter("@OrderDetailID", DbType.Int32)},
                    InValue = new[]
                    {
                        new[] {p, 0}
                    }
                });
                if (dt.Rows.Count > 0)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        // Attached rows are copied once each with quantity 1 and relinked to the
                        // new line through SuiteID or OrderDetailID according to Type; the
                        // originals stay with line id.
                        sqlArray.Add(new BatchSql
                        {
                            SqlText =
                                "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, " +
                                "DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, OrderDetailID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                                "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, 1, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, " +
                                (dt.Rows[i]["Type"].Equals(0) ? "@SuiteID, 0" : "0, @SuiteID") +
                                ", SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, " +
                                "PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, 1, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();",
                            IsOut = true,
                            Sp =
                                new[]
                                {
                                    new SqlParameter("@ID", dt.Rows[i]["ID"])
                                },
                            InSp =
                                new[]
                                {
                                    new SqlParameter("@SuiteID", DbType.Int32)
                                },
                            InValue = new[]
                                      {
                                          new[] {p, 0}
                                      }
                        });
                        // Each attached copy gets its own toppings, bundle picks and comments
                        // through InValue {sqlArray.Count - 1, 0}, the index of the copy just
                        // added.
                        sqlArray.Add(new BatchSql
                        {
                            SqlText =
                                "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                                +
                                " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; "
                                + "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                                "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; "
                                + "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, @OrderDetailID, " +
                                "CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                            Sp =
                                new[]
                                {
                                    new SqlParameter("@ID", dt.Rows[i]["ID"])
                                },
                            InSp =
                                new[]
                                {
                                    new SqlParameter("@OrderDetailID", DbType.Int32)
                                },
                            InValue = new[]
                                      {
                                          new[] {sqlArray.Count - 1, 0}
                                      }
                        });
                    }
                }
                return Common.Common.SqlBatchExecGetId(sqlArray);
            }
        }
        /// <summary>
        /// Breaks line id into qty single-unit lines: the line itself is cut to DishQuantity 1 and
        /// qty - 1 copies with quantity 1 are added, each with its own toppings, bundle picks,
        /// comments and attached rows. qty is taken as given rather than read from the row, and for
        /// qty 1 or less only the first UPDATE runs.
        /// </summary>
        internal static void SplitSelectDish(int id, int qty)
        {
            const string sqlText =
                "SELECT ID, CASE WHEN SuiteID = 0 THEN 1 ELSE 0 END AS Type FROM TempOrderDetail WHERE SuiteID = @ID OR OrderDetailID = @ID";
            using (var dt = Common.Common.SqlQueryDt(sqlText, new[] { new SqlParameter("@ID", id) }))
            {
                var sqlArray = new List<BatchSql>();
                // All SET expressions of one UPDATE see the row's old values, so DefaultQuantity
                // drops by the old DishQuantity minus 1; DishQuantity 4 with DefaultQuantity 4
                // gives 1 and 1.
                sqlArray.Add(new BatchSql
                {
                    SqlText =
                        "UPDATE TempOrderDetail SET DishQuantity = 1, DefaultQuantity = DefaultQuantity - (DishQuantity - 1) WHERE ID = @ID",
                    Sp =
                        new[]
                        {
                            new SqlParameter("@ID", id)
                        }
                });
                // Each pass adds one copy plus its detail and attached-row entries; with qty 4 the
                // loop runs three times, giving four lines of 1 in total.
                for (var j = 0; j < qty - 1; j++)
                {
                    // Every copy takes DishQuantity and DefaultQuantity 1 and every other column
                    // from line id, and each one is marked IsResult.
                    sqlArray.Add(new BatchSql
                    {
                        SqlText =
                            "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree," +
                            " Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, " +
                            "CountPrice, CountStaffID, OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID," +
                            " PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                            "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, @Qty, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                            "OrderDetailID, isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, @Qty, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM" +
                            " TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();",
                        IsOut = true,
                        IsResult = true,
                        Sp =
                            new[]
                            {
                                new SqlParameter("@ID", id),
                                new SqlParameter("@Qty", 1)
                            }
                    });
                    // p is recomputed on every pass, so the details and attached rows added in a
                    // pass point at that pass's copy.
                    var p = sqlArray.Count - 1;
                    sqlArray.Add(new BatchSql
                    {
                        SqlText =
                            "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                            +
                            " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; " +
                            "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                            "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; "
                            +
                            "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, @OrderDetailID, " +
                            "CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                        Sp =
                            new[]
                            {
                                new SqlParameter("@ID", id)
                            },
                        InSp =
                            new[]
                            {
                                new SqlParameter("@OrderDetailID", DbType.Int32)
                            },
                        InValue = new[]
                                  {
                                      new[] {p, 0}
                                  }
                    });
                    // Attached rows are duplicated for every copy: with 2 attached rows and qty 3
                    // the loop adds 2 * (3 - 1) = 4 attached-row copies.
                    if (dt.Rows.Count > 0)
                    {
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            sqlArray.Add(
                                new BatchSql
                                {
                                    SqlText =
                                        "INSERT INTO TempOrderDetail (DishID, NameLanguage1, NameLanguage2, ClassTypeID, DishQuantity, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, " +
                                        "DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, SuiteID, OrderDetailID, SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                        "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, DefaultQuantity, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader) " +
                                        "SELECT DishID, NameLanguage1, NameLanguage2, ClassTypeID, 1, PrimePrice, Price, CommentPrice, Deposit, DepositConfigId, DepositPrice, Vat, IsFree, Abbreviation, Advanced, VatConfigID, Items, TakeStaffID, CreatedTime, DeleteStaffID, DeletedTime, IsBundle, IsComment, IsSuite, " +
                                        (dt.Rows[i]["Type"].Equals(0) ? "@SuiteID, 0" : "0, @SuiteID") + ", SuiteIndex, OrderID, CountComment, DishIndex, CountPrice, CountStaffID, " +
                                        "isDeleted, DishComment, WebOrderDetailID, PizzaSizeID, PizzaTypeID, " +
                                        "PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, TempDishID, TempID, ShareNum, 1, ToppingPrice, Calorie,CanAddSide,PrintSeparate,SeparateStr,IsPrintHeader FROM TempOrderDetail WHERE ID = @ID; SELECT SCOPE_IDENTITY();",
                                    IsOut = true,
                                    Sp =
                                        new[]
                                        {
                                            new SqlParameter("@ID", dt.Rows[i]["ID"])
                                        },
                                    InSp =
                                        new[]
                                        {
                                            new SqlParameter("@SuiteID", DbType.Int32)
                                        },
                                    InValue = new[]
                                              {
                                                  new[] {p, 0}
                                              }
                                });
                            sqlArray.Add(new BatchSql
                            {
                                SqlText =
                                    "INSERT INTO TempOrderDetailToppingDetail (OrderDetailID, ToppingID, Name, Position, IsBaseTopping, IsMinus, IsPrint) SELECT @OrderDetailID, ToppingID,"
                                    +
                                    " Name, Position, IsBaseTopping, IsMinus, IsPrint FROM TempOrderDetailToppingDetail WHERE OrderDetailID=@ID; "
                                    + "INSERT INTO TempOrderDetailBundle(DishID, NameLanguage1, NameLanguage2, Price, Vat, OrderDetailID, BundleIndex, DepositConfigId, DepositPrice) SELECT DishID, NameLanguage1, NameLanguage2, " +
                                    "Price, Vat, @OrderDetailID, BundleIndex, DepositConfigId, DepositPrice FROM TempOrderDetailBundle WHERE OrderDetailID=@ID; "
                                    + "INSERT INTO TempOrderDetailComment (CommentID, CommentActionID, OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie) SELECT CommentID, CommentActionID, " +
                                    "@OrderDetailID, CommentPrice, TempCommentID, NameLanguage1, NameLanguage2, Calorie FROM TempOrderDetailComment WHERE OrderDetailID=@ID",
                                Sp =
                                    new[]
                                    {
                                        new SqlParameter("@ID", dt.Rows[i]["ID"])
                                    },
                                InSp =
                                    new[]
                                    {
                                        new SqlParameter("@OrderDetailID", DbType.Int32)
                                    },
                                InValue = new[]
                                          {
                                              new[] {sqlArray.Count - 1, 0}
                                          }
                            });
                        }
                    }
                }
                // The batch result is not used, and the new line IDs are not passed back to the
                // caller.
                Common.Common.SqlBatchExec(sqlArray, false);
            }
        }

        /// <summary>
        ///     获取相同菜品
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetSameDish()
        {
            // Groups the undeleted top-level lines of the current order (SuiteID 0 and
            // OrderDetailID 0) by dish, names, Advanced, ClassTypeID, TempDishID, Price, IsBundle,
            // IsFree and DishComment; Num counts the lines in each group. Lines that differ only
            // in toppings, bundle picks or comments still fall into one group.
            const string sqlText =
                "SELECT COUNT(ID) AS Num, DishID, NameLanguage1, NameLanguage2, Advanced, ClassTypeID, Price,  TempDishID, IsBundle, IsFree, DishComment FROM TempOrderDetail WHERE "
                +
                "OrderID = @ID AND isDeleted = 0 AND SuiteID =0 AND OrderDetailID = 0 GROUP BY DishID, NameLanguage1, NameLanguage2, Advanced, ClassTypeID, TempDishID, Price, IsBundle, IsFree, DishComment";
            return
                Common.Common.SqlQueryDt(sqlText, new[] { new SqlParameter("@ID", OrdersBean.OrderId) });
        }

        /// <summary>
        ///     获取相同菜品的编号
        /// </summary>
        /// <param name="dr">菜品信息行</param>
        /// <returns></returns>
        internal static DataTable GetSameDishID(DataRow dr)
        {
            // DishComment decides the query form because '= NULL' never matches in SQL, so a group
            // without a comment needs IS NULL. Both forms match names, Advanced, ClassTypeID,
            // IsBundle, IsFree and the order, require DishQuantity above 0, and check TempDishID
            // only when DishID is 0, since AND binds tighter than OR in that condition.
            if (!dr["DishComment"].Equals(DBNull.Value))
            {
                // Num and DNum expose DishQuantity and DefaultQuantity, while Detail '' and Type 0
                // are constant columns in the shape MergeDish reads; MergeDish acts only on Type
                // -1 and 1.
                const string sqlText =
                    "SELECT ID, DishQuantity AS Num, DefaultQuantity AS DNum, '' AS Detail, 0 AS Type, IsBundle FROM TempOrderDetail WHERE DishID = @DishID AND NameLanguage1 = @NameLanguage1 AND "
                    + "NameLanguage2 = @NameLanguage2 AND Advanced = @Advanced AND ClassTypeID = @ClassTypeID AND isDeleted = 0 AND IsBundle = @IsBundle AND "
                    + "IsFree = @IsFree AND ((DishID = 0) AND (TempDishID = @TempDishID) OR DishID <> 0) AND (OrderID = @OrderID) AND (DishQuantity > 0) AND (DishComment = @DishComment)";
                return
                    Common.Common.SqlQueryDt(sqlText, new[]
                                                      {
                                                          new SqlParameter("@DishID", dr["DishID"]),
                                                          new SqlParameter("@NameLanguage1", dr["NameLanguage1"]),
                                                          new SqlParameter("@NameLanguage2", dr["NameLanguage2"]),
                                                          new SqlParameter("@Advanced", dr["Advanced"]),
                                                          new SqlParameter("@ClassTypeID", dr["ClassTypeID"]),
                                                          new SqlParameter("@TempDishID", dr["TempDishID"]),
                                                          new SqlParameter("@Price", dr["Price"]),
                                                          new SqlParameter("@IsBundle", dr["IsBundle"]),
                                                          new SqlParameter("@IsFree", dr["IsFree"]),
                                                          new SqlParameter("@DishComment", dr["DishComment"]),
                                                          new SqlParameter("@OrderID", OrdersBean.OrderId)
                                                      });
            }
            else
            {
                const string sqlText =
                    "SELECT ID, DishQuantity AS Num, DefaultQuantity AS DNum, '' AS Detail, 0 AS Type, IsBundle FROM TempOrderDetail WHERE DishID = @DishID AND NameLanguage1 = @NameLanguage1 AND "
                    + "NameLanguage2 = @NameLanguage2 AND Advanced = @Advanced AND ClassTypeID = @ClassTypeID AND isDeleted = 0 AND IsBundle = @IsBundle AND "
                    +
                    "IsFree = @IsFree AND ((DishID = 0) AND (TempDishID = @TempDishID) OR DishID <> 0) AND (OrderID = @OrderID) AND (DishQuantity > 0) AND (DishComment IS NULL)";
                return
                    Common.Common.SqlQueryDt(sqlText, new[]
                                                      {
                                                          new SqlParameter("@DishID", dr["DishID"]),
                                                          new SqlParameter("@NameLanguage1", dr["NameLanguage1"]),
                                                          new SqlParameter("@NameLanguage2", dr["NameLanguage2"]),
                                                          new SqlParameter("@Advanced", dr["Advanced"]),
                                                          new SqlParameter("@ClassTypeID", dr["ClassTypeID"]),
                                                          new SqlParameter("@TempDishID", dr["TempDishID"]),
                                                          new SqlParameter("@Price", dr["Price"]),
                                                          new SqlParameter("@IsBundle", dr["IsBundle"]),
                                                          new SqlParameter("@IsFree", dr["IsFree"]),
                                                          new SqlParameter("@OrderID", OrdersBean.OrderId)
                                                      });
            }
        }

        /// <summary>
        ///     获取相同菜品明细
        /// </summary>
        /// <returns></returns>
        internal static string GetSameDishDetail(int id)
        {
            // Builds four result sets for the line and all rows linked to it by OrderDetailID or
            // SuiteID: the lines themselves, their bundle picks, comments and toppings, each
            // tagged with SuiteIndex and ordered by SuiteIndex, BundleIndex, CommentID and
            // ToppingID respectively. Row IDs and quantities are not selected, so lines with the
            // same content yield the same column values.
            const string sqlText =
                "SELECT DishID, NameLanguage1, NameLanguage2, Price, CommentPrice, CountPrice, CountComment, Advanced, SuiteIndex, PizzaSizeID, PizzaTypeID, " +
                "PizzaBaseID, PizzaSauceID, PizzaCheeseID, PizzaSplit, ToppingPrice, DishComment FROM TempOrderDetail WHERE (ID = @ID) OR (OrderDetailID = @ID) OR (SuiteID = @ID) ORDER BY SuiteIndex;\r\n" +
                "SELECT b.SuiteIndex, a.DishID, a.BundleIndex, a.DepositConfigId, a.DepositPrice FROM TempOrderDetailBundle a INNER JOIN TempOrderDetail b ON a.OrderDetailID = b.ID WHERE (b.ID = @ID) OR (b.OrderDetailID = @ID) OR (b.SuiteID = @ID) ORDER BY a.BundleIndex;\r\n" +
                "SELECT b.SuiteIndex, a.CommentID, a.CommentActionID, a.CommentPrice, a.TempCommentID, a.NameLanguage1, a.NameLanguage2 FROM TempOrderDetailComment a INNER JOIN TempOrderDetail b ON a.OrderDetailID = b.ID WHERE (b.ID = @ID) OR (b.OrderDetailID = @ID) OR (b.SuiteID = @ID) ORDER BY a.CommentID;\r\n" +
                "SELECT b.SuiteIndex, a.ToppingID, a.Name, a.Position, a.IsBaseTopping, a.IsMinus FROM TempOrderDetailToppingDetail a INNER JOIN TempOrderDetail b ON a.OrderDetailID = b.ID WHERE (b.ID = @ID) OR (b.OrderDetailID = @ID) OR (b.SuiteID = @ID) ORDER BY a.ToppingID";
            using (var ds =
                Common.Common.SqlQuery(sqlText, new[] { new SqlParameter("@ID", id) }))
            {
                // DataSet.GetXml serialises all four tables into one string, and the DataSet is
                // disposed once the string is taken.
                return ds.GetXml();
            }
        }

        /// <summary>
        ///     合并相同菜品
        /// </summary>
        /// <param name="dtDish"></param>
        internal static void MergeDish(DataTable dtDish)
        {
            // Applies the plan held in dtDish: each row needs ID and Type, plus IsBundle for Type
            // -1 and Num and DNum for Type 1. Statements are gathered into one batch that runs
            // only when at least one row produced a statement; rows with any other Type, such as
            // the 0 that GetSameDishID returns, are skipped.
            var sqlText = new List<BatchSql>();
            foreach (var dr in dtDish.Rows.Cast<DataRow>())
            {
                var type = Convert.ToInt32(dr["Type"]);
                switch (type)
                {
                        //自身
                    case -1:
                        //删除
                        if (dr["IsBundle"].Equals(true))
                        {
                            // A bundle line is kept with both quantities at 0 rather than deleted;
                            // the test above uses Equals(true), so only a boxed bool true counts
                            // as a bundle.
                            sqlText.Add(new BatchSql
                            {
                                SqlText =
                                    "UPDATE TempOrderDetail SET DishQuantity = 0, DefaultQuantity = 0 WHERE ID = @ID",
                                Sp =
                                    new[]
                                    {
                                        new SqlParameter("@ID", dr["ID"]),
                                        
                                    }
                            });
                        }
                        else
                        {
                            // Other Type -1 lines are deleted by ID alone; rows attached to them
                            // through SuiteID or OrderDetailID are not touched here.
                            sqlText.Add(
                            new BatchSql
                            {
                                SqlText =
                                    "DELETE FROM TempOrderDetail WHERE ID = @ID",
                                Sp =
                                    new[]
                                    {
                                        new SqlParameter("@ID", dr["ID"])
                                    }
                            });
                        }
                        break;
                        //被删除菜品
                    case 1:
                        // Type 1 rows keep their line and have DishQuantity and DefaultQuantity
                        // overwritten with the Num and DNum supplied in dtDish, for example Num 3
                        // when three single lines are folded into this one.
                        sqlText.Add(new BatchSql
                        {
                            SqlText =
                                "UPDATE TempOrderDetail SET DishQuantity = @QTY, DefaultQuantity = @QTY1 WHERE ID = @ID",
                            Sp =
                                new[]
                                {
                                    new SqlParameter("@QTY", dr["Num"]),
                                    new SqlParameter("@ID", dr["ID"]),
                                    new SqlParameter("@QTY1", dr["DNum"])
                                }
                        });
                        break;
                }
            }
            if (sqlText.Count > 0)
            {
                Common.Common.SqlBatchExec(sqlText, false);
            }
        }

        /// <summary>
        /// 获取菜品原数量
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <returns></returns>
        internal static int GetOrginalNum(int orderDetailId)
        {
            // Reads DefaultQuantity of one order line; InsertDish and InsertTempDish set it to 0,
            // while the copy and split methods set or reduce it together with DishQuantity.
            return
                Convert.ToInt32(Common.Common.SqlGetId("SELECT DefaultQuantity FROM TempOrderDetail WHERE ID = " + orderDetailId,null));
        }
    }
}
