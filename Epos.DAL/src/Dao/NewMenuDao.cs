/*
 * Loads an order's dish lines and their related rows (set-meal children, comments, printable
 * toppings, pizza options, bundle modules, parts and items, seat allocations) as a multi-table
 * DataSet, from either the Temp tables or the committed Order tables. It can also copy such a
 * DataSet back into the Temp tables, and it applies a configured price markup. The query methods
 * build their IN lists through ToInList, so every id and seat is sent as a named SqlParameter
 * rather than spliced into the text. ReOrder writes the current order's lines using
 * OrdersBean.OrderId and StaffBean.StaffId. MenuPriceUp caches the markup rate in
 * OrdersBean.upPriceRate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos.DAL.Bean;
using Epos.DAL.Dao;
using TelMessage;

namespace Epos.DAL.Dao
{
    public static class NewMenuDao
    {
        const string GetOrderDetail = "SELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.Price - a.CommentPrice AS Price, a.DishIndex, a.OrderDetailID, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.TempId, a.Vat, a.ShareNum, a.IsFree, a.IsBundle, a.DishComment,CanAddSide FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0)  AND (SuiteId = 0) ORDER BY DishIndex;\r\n\r\nSELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.Price - a.CommentPrice AS Price, a.DishIndex, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.SuiteId AS OrderDetailID, a.Vat, a.DishComment,CanAddSide FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0) AND (SuiteId <> 0);\r\n\r\nSELECT b.OrderDetailId, b.ID, b.@Name@ AS Name, b.NameLanguage1, b.NameLanguage2, b.CommentPrice FROM TempOrderDetailComment b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0);\r\n\r\nSELECT b.OrderDetailID, ToppingID, Position, IsPrint, b.Name FROM TempOrderDetailToppingDetail b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0) AND (IsPrint=1);\r\n\r\nSELECT a.ID AS OrderDetailID, a.PizzaSplit, CASE WHEN e.PizzaBaseID <> a.PizzaBaseID THEN b.Name ELSE '' END AS BaseName, CASE WHEN e.PizzaSauceID <> a.PizzaSauceID THEN c.Name ELSE '' END AS SauceName, CASE WHEN e.PizzaCheeseID <> a.PizzaCheeseID THEN d.Name ELSE '' END AS CheeseName, ToppingPrice FROM TempOrderDetail a INNER JOIN PizzaBase b ON a.PizzaBaseId = b.ID INNER JOIN PizzaSauce c ON a.PizzaSauceID = c.ID INNER JOIN PizzaCheese d ON a.PizzaCheeseID = d.ID INNER JOIN PizzaType e ON a.PizzaTypeID = e.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0);\r\n";

        const string GetPrintDetail = "SELECT a.ID, a.Advanced, a.DishID, a.NameLanguage1, a.NameLanguage2, a.Abbreviation, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.PrimePrice - a.CommentPrice - a.CountPrice AS Price, a.DishIndex, a.OrderDetailID, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.IsFree, a.TempId, a.Vat, a.ShareNum, a.DishComment, a.IsBundle, a.IsComment FROM OrderDetail a WHERE (OrderID = @OrderId) AND (IsDeleted = 0) AND (SuiteId = 0) AND (1 = 1)\r\n\r\nSELECT a.ID, a.Advanced, a.DishID, a.NameLanguage1, a.NameLanguage2, a.Abbreviation, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.PrimePrice - a.CommentPrice - a.CountPrice AS Price, a.DishIndex, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.IsFree, a.SuiteId AS OrderDetailID, a.DishComment, a.TempId, a.Vat, a.IsComment FROM OrderDetail a WHERE (OrderID = @OrderId) AND (IsDeleted = 0) AND (SuiteId <> 0);\r\n\r\nSELECT b.OrderDetailId, b.ID, b.NameLanguage1, b.NameLanguage2, b.CommentPrice FROM OrderDetailComment b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0);\r\n\r\nSELECT b.OrderDetailID, ToppingID, Position, IsPrint, b.Name FROM OrderDetailToppingDetail b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0) AND (IsPrint=1);\r\n\r\nSELECT a.ID AS OrderDetailID, a.PizzaSplit, CASE WHEN e.PizzaBaseID <> a.PizzaBaseID THEN b.Name ELSE '' END AS BaseName, CASE WHEN e.PizzaSauceID <> a.PizzaSauceID THEN c.Name ELSE '' END AS SauceName, CASE WHEN e.PizzaCheeseID <> a.PizzaCheeseID THEN d.Name ELSE '' END AS CheeseName, ToppingPrice FROM OrderDetail a INNER JOIN PizzaBase b ON a.PizzaBaseId = b.ID INNER JOIN PizzaSauce c ON a.PizzaSauceID = c.ID INNER JOIN PizzaCheese d ON a.PizzaCheeseID = d.ID INNER JOIN PizzaType e ON a.PizzaTypeID = e.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0);\r\n";

        /// <summary>
        /// Seat allocation per line: {0} is the order-id parameter list and {1} the seat parameter
        /// list. It is appended after another batch, so its rows form the last result set.
        /// </summary>
        const string GetSeatInfo = "SELECT b.OrderDetailID, SeatNo,DishNum FROM TempOrderDetailTable b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (SeatNo IN ({1})) AND (a.IsDeleted = 0);";
        const string GetPrintSeatInfo = "SELECT b.OrderDetailID, SeatNo,DishNum FROM OrderDetailTable b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (SeatNo IN ({0})) AND (a.IsDeleted = 0);";

        /// <summary>
        /// Returns nine result sets in fixed order: 0 main lines by DishIndex, 1 set-meal children
        /// (SuiteId exposed as OrderDetailID), 2 comments, 3 printable toppings, 4 pizza options, 5
        /// bundle modules, 6 bundle parts, 7 bundle items, 8 seats. type 2 reads the committed
        /// Order tables and any other value reads the Temp tables. seatList must be non-null and
        /// orderIdList needs at least one id.
        /// </summary>
        internal static DataSet GetOrderMenu(string orderIdList,int type, int languageId,string seatList)
        {
            // For Advanced 4 or 8 the deposit is the sum of its bundle rows' DepositPrice, with
            // nulls counted as 0. The bundle statements keep only rows that are not default, have
            // a null IsDefault, or are flagged isMinus.
            string strSql = "SELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.Price - a.CommentPrice AS Price, (case when a.Advanced in (4,8) then (select sum(case when DepositPrice is null then 0 else DepositPrice end) from TempOrderDetailBundle where OrderDetailID=a.ID) else a.DepositPrice end) as DepositPrice, a.DishIndex, a.OrderDetailID, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.TempId, a.Vat, a.ShareNum, a.IsFree, a.IsBundle, a.DishComment,CanAddSide,a.PrintSeparate,a.SeparateStr FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0)  AND (SuiteId = 0) ORDER BY DishIndex;\r\n\r\nSELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.Price - a.CommentPrice AS Price, a.DepositPrice, a.DishIndex, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.SuiteId AS OrderDetailID, a.Vat, a.DishComment,CanAddSide FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0) AND (SuiteId <> 0);\r\n\r\nSELECT b.OrderDetailId, b.ID, b.@Name@ AS Name, b.NameLanguage1, b.NameLanguage2, b.CommentPrice FROM TempOrderDetailComment b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0);\r\n\r\nSELECT b.OrderDetailID, ToppingID, Position, IsPrint, b.Name FROM TempOrderDetailToppingDetail b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0) AND (IsPrint=1);\r\n\r\nSELECT a.ID AS OrderDetailID, a.PizzaSplit, CASE WHEN e.PizzaBaseID <> a.PizzaBaseID THEN b.Name ELSE '' END AS BaseName, CASE WHEN e.PizzaSauceID <> a.PizzaSauceID THEN c.Name ELSE '' END AS SauceName, CASE WHEN e.PizzaCheeseID <> a.PizzaCheeseID THEN d.Name ELSE '' END AS CheeseName, ToppingPrice FROM TempOrderDetail a INNER JOIN PizzaBase b ON a.PizzaBaseId = b.ID INNER JOIN PizzaSauce c ON a.PizzaSauceID = c.ID INNER JOIN PizzaCheese d ON a.PizzaCheeseID = d.ID INNER JOIN PizzaType e ON a.PizzaTypeID = e.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0);\r\n\r\nSELECT distinct ModuleSequence, b.OrderDetailId,b.@Name2@ AS Name, b.ModuleId,b.ModuleName1,b.ModuleName2,b.DishCombinationId,b.PrintSeparate,b.SeparateStr,b.IsDisplayTitle FROM TempOrderDetailBundle b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by ModuleSequence;\r\n\r\nSELECT distinct PartSequence, b.OrderDetailId,b.@Name3@ AS Name, b.ModuleId,b.DishCombinationId, b.PartName1, b.PartName2, b.PrintTitle, b.PartPrintSeparate, b.PartSeparateStr, b.BundleIndex as PartId FROM TempOrderDetailBundle b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by PartSequence;\r\n\r\nSELECT b.OrderDetailId, b.ID, b.@Name@ AS Name, b.NameLanguage1, b.NameLanguage2, b.Price, b.DishCombinationId, b.BundleIndex as PartId, b.DepositPrice FROM TempOrderDetailBundle b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by ModuleSequence,PartSequence,b.ID;";
            // languageId 1 selects the Language1 columns and any other value selects Language2.
            // For example, languageId 3 fills @Name@ with NameLanguage2, @Name2@ with ModuleName2
            // and @Name3@ with PartName2.
            StringBuilder sb = new StringBuilder(strSql.Replace("@Name@", (languageId == 1 ? "NameLanguage1" : "NameLanguage2")).Replace("@Name2@", (languageId == 1 ? "ModuleName1" : "ModuleName2")).Replace("@Name3@", (languageId == 1 ? "PartName1" : "PartName2")));

            if (type == 2)
            {
                // A plain text replace, so TempOrderDetail, TempOrderDetailComment,
                // TempOrderDetailBundle and the rest all lose the Temp prefix. The seat query is
                // appended afterwards, so it needs its own replace below.
                sb.Replace("TempOrder", "Order");
            }
            if (seatList.Length > 0)
            {
                sb.Append(type == 2 ? GetSeatInfo.Replace("TempOrder", "Order") : GetSeatInfo);
            }
            else
            {
                // A one-row placeholder keeps the result-set count at nine, so callers can read
                // table 8 whether or not seats were given.
                sb.Append("SELECT 1");
            }

            List<SqlParameter> param = new List<SqlParameter>();
            // Both lists share one parameter list. The distinct prefixes yield names such as @oid0
            // and @seat0 that cannot collide.
            string orderIds = ToInList(orderIdList, "oid", param);
            // An empty seatList gives an empty string here. That is harmless because the
            // placeholder SELECT contains no {1}.
            string seats = ToInList(seatList, "seat", param);

            // string.Format fills {0} and {1} in the whole batch, so the SQL text must hold no
            // other braces.
            return Common.Common.SqlQuery(string.Format(sb.ToString(), orderIds, seats), param.ToArray());
        }

        private static string ToInList(string list, string prefix, List<SqlParameter> param)
        {
            List<string> names = new List<string>();
            foreach (string item in list.Split(','))
            {
                string value = item.Trim().Trim('\'');
                if (value.Length == 0)
                {
                    continue;
                }
                // Numbering uses names.Count rather than the loop position, so skipped empty items
                // leave no gaps in the names.
                string name = "@" + prefix + names.Count;
                int number;
                // Parameters are appended to the caller's list, which is later passed whole to the
                // query. Every generated name must therefore be unique across all calls made for
                // one query.
                param.Add(int.TryParse(value, out number) ? new SqlParameter(name, number) : new SqlParameter(name, value));
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }



        //获取副菜
        internal static DataSet GetSideDish(string orderIdList, int languageId)
        {
            // Three result sets from the Temp tables, all limited to lines with DishQuantity above
            // 0. Main lines are further limited to Advanced = 2 with SuiteId 0, followed by
            // set-meal children and comments.
            string strSql = "SELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.DepositPrice, a.Price - a.CommentPrice AS Price, a.DishIndex, a.OrderDetailID, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.TempId, a.Vat, a.ShareNum, a.IsFree, a.IsBundle, a.DishComment,CanAddSide FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0 and a.DishQuantity>0)  AND (SuiteId = 0) AND Advanced=2 ORDER BY DishIndex;\r\n\r\nSELECT a.ID, a.Advanced, a.DishID, a.@Name@ AS Dish, a.NameLanguage1, a.NameLanguage2, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.Price - a.CommentPrice AS Price, a.DishIndex, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.SuiteId AS OrderDetailID, a.Vat, a.DishComment,CanAddSide FROM TempOrderDetail a WHERE (OrderID IN ({0})) AND (IsDeleted = 0 and a.DishQuantity>0) AND (SuiteId <> 0);\r\n\r\nSELECT b.OrderDetailId, b.ID, b.@Name@ AS Name, b.NameLanguage1, b.NameLanguage2, b.CommentPrice FROM TempOrderDetailComment b INNER JOIN TempOrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID IN ({0})) AND (a.IsDeleted = 0 and a.DishQuantity>0);\r\n";
            StringBuilder sb = new StringBuilder(strSql.Replace("@Name@", (languageId == 1 ? "NameLanguage1" : "NameLanguage2")));

            List<SqlParameter> param = new List<SqlParameter>();
            // Only {0} appears in this batch, so no seat list is needed.
            string orderIds = ToInList(orderIdList, "oid", param);

            return Common.Common.SqlQuery(string.Format(sb.ToString(), orderIds), param.ToArray());
        }

        public static DataSet GetPrintMenu(int orderId, string seatList, bool isOnlyNew)
        {
            // Only the first statement contains (1 = 1), which serves as the hook for the
            // isOnlyNew filter below.
            string sql = "SELECT a.ID, a.Advanced, a.DishID, a.NameLanguage1, a.NameLanguage2, a.Abbreviation, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, (case when a.Advanced in (4,8) then (select sum(case when DepositPrice is null then 0 else DepositPrice end) from OrderDetailBundle where OrderDetailID=a.ID) else a.DepositPrice end) as DepositPrice, a.PrimePrice - a.CommentPrice - a.CountPrice AS Price, a.DishIndex, a.OrderDetailID, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.IsFree, a.TempId, a.Vat, a.ShareNum, a.DishComment, a.IsBundle, a.IsComment,a.PrintSeparate,a.SeparateStr,a.IsPrintHeader FROM OrderDetail a WHERE (OrderID = @OrderId) AND (IsDeleted = 0) AND (SuiteId = 0) AND (1 = 1)\r\n\r\nSELECT a.ID, a.Advanced, a.DishID, a.NameLanguage1, a.NameLanguage2, a.Abbreviation, a.DishQuantity AS QTY, a.DefaultQuantity, a.Price AS DishPrice, a.DepositPrice, a.PrimePrice - a.CommentPrice - a.CountPrice AS Price, a.DishIndex, a.CountComment, a.CountPrice, a.PrimePrice, a.ClassTypeID, a.IsFree, a.SuiteId AS OrderDetailID, a.DishComment, a.TempId, a.Vat, a.IsComment FROM OrderDetail a WHERE (OrderID = @OrderId) AND (IsDeleted = 0) AND (SuiteId <> 0);\r\n\r\nSELECT b.OrderDetailId, b.ID, b.NameLanguage1, b.NameLanguage2, b.CommentPrice FROM OrderDetailComment b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0);\r\n\r\nSELECT b.OrderDetailID, ToppingID, Position, IsPrint, b.Name FROM OrderDetailToppingDetail b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0) AND (IsPrint=1);\r\n\r\nSELECT a.ID AS OrderDetailID, a.PizzaSplit, CASE WHEN e.PizzaBaseID <> a.PizzaBaseID THEN b.Name ELSE '' END AS BaseName, CASE WHEN e.PizzaSauceID <> a.PizzaSauceID THEN c.Name ELSE '' END AS SauceName, CASE WHEN e.PizzaCheeseID <> a.PizzaCheeseID THEN d.Name ELSE '' END AS CheeseName, ToppingPrice FROM OrderDetail a INNER JOIN PizzaBase b ON a.PizzaBaseId = b.ID INNER JOIN PizzaSauce c ON a.PizzaSauceID = c.ID INNER JOIN PizzaCheese d ON a.PizzaCheeseID = d.ID INNER JOIN PizzaType e ON a.PizzaTypeID = e.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0);\r\n\r\nSELECT distinct ModuleSequence, b.OrderDetailId, b.ModuleId,b.ModuleName1,b.ModuleName2,b.DishCombinationId,b.PrintSeparate,b.SeparateStr,b.IsDisplayTitle FROM OrderDetailBundle b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by ModuleSequence;\r\n\r\nSELECT distinct PartSequence, b.OrderDetailId, b.ModuleId,b.DishCombinationId, b.PartName1, b.PartName2, b.PrintTitle, b.PartPrintSeparate, b.PartSeparateStr, b.BundleIndex as PartId FROM OrderDetailBundle b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by PartSequence;\r\n\r\nSELECT b.OrderDetailId, b.ID, b.NameLanguage1, b.NameLanguage2, b.Price, b.DishCombinationId, b.BundleIndex as PartId, b.DepositPrice FROM OrderDetailBundle b INNER JOIN OrderDetail a ON b.OrderDetailId = a.ID WHERE (a.OrderID = @OrderId) AND (a.IsDeleted = 0) and (b.IsDefault=0 or b.IsDefault is null or b.isMinus=1) order by ModuleSequence,PartSequence,b.ID;\r\n";
            List<SqlParameter> seatParam = new List<SqlParameter>();
            if (seatList.Length == 0)
            {
                // Placeholder result set so the seat table is still table 8 when no seats are
                // given.
                sql += "SELECT 1;";
            }
            else
            {
                // The seat parameters go into their own list here. They are merged after the order
                // id so both end up in the command.
                sql += string.Format(GetPrintSeatInfo, ToInList(seatList, "seat", seatParam));
            }

            if (isOnlyNew)
            {
                // The filter applies to main lines only: with isOnlyNew, table 0 holds just lines
                // whose DishQuantity is 0. Children, comments, toppings and bundles are still
                // returned for every non-deleted line.
                sql = sql.Replace("(1 = 1)", "(DishQuantity = 0)");
            }

            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(new SqlParameter("@OrderID", orderId));
            param.AddRange(seatParam);

            return Common.Common.SqlQuery(sql, param.ToArray());
        }

        /// <summary>
        /// Replaces the current order's TempOrderDetail rows with the rows of ds and returns true
        /// if the batch ran. Table 0 holds the detail lines. Tables 1 to 3 are inserted, by
        /// position, into the Bundle, Comment and ToppingDetail temp tables. Each old line ID is
        /// kept in TempID, so parent links can be rewritten to the newly assigned IDs. Returns
        /// false for a null DataSet or when the batch throws.
        /// </summary>
        internal static bool ReOrder(DataSet ds)
        {
            if (ds == null)
            {
                return false;
            }
            List<BatchSql> list = new List<BatchSql>();
            // The order id is concatenated, not parameterised. Only detail rows are deleted by
            // this statement; the child temp tables are not touched here.
            list.Add(new BatchSql { SqlText = "DELETE FROM TempOrderDetail WHERE OrderId = " + OrdersBean.OrderId });

            string strInsertSql = "INSERT INTO TempOrderDetail ({0}) VALUES ({1})";
            StringBuilder sb = new StringBuilder();
            StringBuilder sbVal = new StringBuilder();
            // The column list is built from table 0's schema. The incoming ID is stored as TempID,
            // the order and taker are forced to the current OrdersBean and StaffBean values, and
            // CreatedTime, DeletedTime and the old TempID are not copied.
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                switch (col.ColumnName.ToLower())
                {
                    case "id":
                        sb.Append(",TempID");
                        sbVal.Append(",@ID");
                        break;
                    case "defaultquantity": //不是直接插入原表数量，可以强制清除已提交的，下单数，以便重新计算
                        sb.Append("," + col.ColumnName);
                        sbVal.Append(", 0");
                        break;
                    case "takestaffid":
                        sb.Append("," + col.ColumnName);
                        sbVal.Append(", " + StaffBean.StaffId);
                        break;
                    case "orderid":
                        sb.Append("," + col.ColumnName);
                        sbVal.Append(", " + OrdersBean.OrderId);
                        break;
                    case "createdtime":
                        break;
                    case "deletedtime":
                        break;
                    case "tempid":
                        break;
                    default:
                        sb.Append("," + col.ColumnName);
                        sbVal.Append(", @" + col.ColumnName);
                        break;
                }

            }
            // Remove(0, 1) drops the leading comma that each appended column carries.
            strInsertSql = string.Format(strInsertSql, sb.Remove(0, 1), sbVal.Remove(0, 1));

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A parameter is made for every column, including ones the INSERT leaves out.
                // Because names follow @ColumnName, each placeholder in the text finds its value.
                SqlParameter[] p = new SqlParameter[ds.Tables[0].Columns.Count];
                for (int i = 0; i < p.Length; i++)
                {
                    p[i] = new SqlParameter("@" + ds.Tables[0].Columns[i].ColumnName, dr[i]);
                }
                list.Add(new BatchSql { SqlText = strInsertSql, Sp = p });
            }
            // Runs after all detail inserts. SuiteID and OrderDetailID still hold old IDs at this
            // point, so each is replaced by the ID of the row whose TempID equals it. Example: a
            // parent re-inserted with new ID 900 and TempID 501 turns a child's SuiteID of 501
            // into 900.
            list.Add(new BatchSql
            {
                SqlText = "UPDATE TempOrderDetail SET SuiteID = (SELECT TOP (1) ID FROM TempOrderDetail AS od1 WHERE (TempID = TempOrderDetail.SuiteID)) WHERE (OrderID = @OrderID) AND (SuiteID <> 0); UPDATE TempOrderDetail SET OrderDetailID = (SELECT TOP (1) ID FROM TempOrderDetail AS od1 WHERE (TempID = TempOrderDetail.OrderDetailID)) WHERE (OrderID = @OrderID) AND (OrderDetailID <> 0)",
                Sp = new SqlParameter[] { new SqlParameter("@OrderID", OrdersBean.OrderId) }
            });

            // Tables 1, 2 and 3 map to these suffixes in this order, so ds must hold at most four
            // tables arranged that way.
            string[] tbName = { "Bundle", "Comment", "ToppingDetail" };
            for (int i = 1; i < ds.Tables.Count; i++)
            {
                DataTable dt = ds.Tables[i];
                // Empty tables add no statements.
                if (dt.Rows.Count <= 0)
                {
                    continue;
                };
                strInsertSql = "INSERT INTO TempOrderDetail{2} ({0}) VALUES ({1})";
                sb = new StringBuilder();
                sbVal = new StringBuilder();
                foreach (DataColumn col in dt.Columns)
                {
                    switch (col.ColumnName.ToLower())
                    {
                        // The child's own ID is not copied.
                        case "id":
                            break;
                        case "orderdetailid":
                            sb.Append("," + col.ColumnName);
                            // The parent link is resolved when the row is inserted by looking up
                            // the parent's TempID. This works only because every detail insert
                            // sits earlier in the batch list.
                            sbVal.Append(", (SELECT TOP (1) ID FROM TempOrderDetail WHERE (TempID = @OrderDetailID))");
                            break;
                        default:
                            sb.Append("," + col.ColumnName);
                            sbVal.Append(", @" + col.ColumnName);
                            break;
                    }

                }
                // Suffix index i - 1 gives, for example, table 2 → TempOrderDetailComment.
                strInsertSql = string.Format(strInsertSql, sb.Remove(0, 1), sbVal.Remove(0, 1), tbName[i - 1]);

                foreach (DataRow dr in dt.Rows)
                {
                    SqlParameter[] p = new SqlParameter[dt.Columns.Count];
                    for (int j = 0; j < p.Length; j++)
                    {
                        p[j] = new SqlParameter("@" + dt.Columns[j].ColumnName, dr[j]);
                    }
                    list.Add(new BatchSql { SqlText = strInsertSql, Sp = p });
                }
            }


            // The statements run in list order: delete, detail inserts, link rewrite, then child
            // inserts. Any exception from the batch is reported only as false.
            try
            {
                Common.Common.SqlBatchExec(list);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Raises a price by the configured rate, only when OrdersBean.orderSource is 1; otherwise
        /// the price comes back unchanged. type 1 rounds to one decimal place with decimal.Round's
        /// default banker's rounding, and any other type is unrounded. Example: rate 0.15, price
        /// 9.99, type 1 gives 11.4885, which rounds to 11.5.
        /// </summary>
        public static decimal MenuPriceUp(decimal price,int type)
        {
            decimal numPrice = price;
            if (OrdersBean.orderSource==1)
            {
                // A rate of 0 is treated as not loaded. When the stored value is 0 or null,
                // GlobalConfig is read again on every call.
                if (OrdersBean.upPriceRate == 0)
                {
                    // The rate is read from the FloatFlag column of GlobalConfig row 116.
                    DataTable dt = Common.Common.SqlQueryDt(" select FloatFlag from GlobalConfig where id=116");
                    if (dt != null && dt.Rows.Count>0)
                    {
                        // A null FloatFlag is stored as 0, which leaves the price unchanged.
                        OrdersBean.upPriceRate = dt.Rows[0]["FloatFlag"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[0]["FloatFlag"]);
                    }
                }
                if (OrdersBean.upPriceRate>0)
                {
                    if (type==1)
                    {
                        // Half-way values go to the even digit: 11.45 becomes 11.4 and 11.55
                        // becomes 11.6.
                        numPrice = decimal.Round(price * (1 + OrdersBean.upPriceRate),1);
                    }
                    else
                    {
                        numPrice = price * (1 + OrdersBean.upPriceRate);
                    }                    
                }                
            }

            return numPrice;
        }

    }
}
