/*
 * Stores and reads delis, which are dishes saved with a chosen size, type, toppings and comments,
 * and also serves dish lists and print data, all through the Common.Common query helpers. SaveDeli
 * inserts the deli row with a placeholder barcode and reads back its new ID and the count of delis
 * created today. It then sends one batch that inserts the toppings, replaces the barcode with one
 * built by GetBarcode from that count, and inserts the comments. GetDeli pages through delis by ID
 * first, then loads those rows with their toppings and folds the topping names into one column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Epos.DAL.Common;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// Deli Dao
    /// </summary>
    internal static class DeliDao
    {
        #region Price Management

        /// <summary>
        /// Get DefaultValue of Price
        /// </summary>
        /// <param name="typeId">Type Id</param>
        /// <returns>Deli Default Price</returns>
        internal static DataTable GetDefaultPrice(int typeId)
        {
            // Price is returned VAT-inclusive: when VAT applies but is not included, the stored
            // price is grossed up, so price 10 at rate 20 gives 10 * 120 / 100 = 12. Vat is
            // Rate/100 of the net price when excluded, or Rate/(100+Rate) of the gross price when
            // included. A dish with no VatConfig row gets nulls from the LEFT JOIN, so both CASEs
            // fall to ELSE: price unchanged and Vat 0.
            const string SQL_GET_DEFAULT_PRICE = "SELECT "
                + "CASE WHEN (VatConfig.IsVatIncluded = 0) AND (VatConfig.IsApplied = 1) THEN price * (100 + VatConfig.Rate) / 100 ELSE price END AS Price, "
                + "CASE WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 0) THEN VatConfig.Rate / 100 WHEN (VatConfig.IsApplied = 1) AND (VatConfig.IsVatIncluded = 1) THEN VatConfig.Rate / (100 + VatConfig.Rate) ELSE 0 END AS Vat, "
                + "PizzaSizeID, Dish.ID, NormalToppingPricePlanID AS PricePlan "
                + "FROM Dish LEFT JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID "
                + "WHERE Dish.IsDelete = 0 AND Dish.PizzaTypeID = @TypeID";
            SqlParameter[] sp = new SqlParameter[]
					{
						new SqlParameter("@TypeID", typeId)
					};
            return Common.Common.SqlQueryDt(SQL_GET_DEFAULT_PRICE, sp, false);
        }

        #endregion

        #region SAVE DELI

        /// <summary>
        /// Save Deli
        /// </summary>
        /// <param name="dishId">Dish ID</param>
        /// <param name="deliName">Deli Name</param>
        /// <param name="price">Price</param>
        /// <param name="vat">Vat</param>
        /// <param name="sizeId">Size ID</param>
        /// <param name="typeId">Type ID</param>
        /// <param name="dtTopping">DataTable of Topping</param>
        /// <param name="toppingPrice">Topping Price</param>
        /// <param name="calorie">Calorie</param>
        /// <param name="dtComment">Comment</param>
        /// <returns>Deli Id</returns>
        internal static int SaveDeli(int dishId, string deliName, decimal price, decimal vat, int sizeId, int typeId, DataTable dtTopping, decimal toppingPrice, int calorie, DataTable dtComment)
        {
            // The second statement returns the new identity together with the number of Deli rows
            // whose CreateTime is on the current day. CONVERT style 1 gives mm/dd/yy text on both
            // sides, so rows match by calendar day. That count is the serial that GetBarcode puts
            // into the barcode.
            const string SQL_INSERT_DELI = "INSERT INTO Deli (DishID, Name, Price, Vat, PizzaSizeID, PizzaTypeID, Barcode, Calorie, ToppingPrice) "
                + "VALUES(@DishID, @Name, @Price, @Vat, @PizzaSizeID, @PizzaTypeID, @Barcode, @Calorie, @ToppingPrice); "
                + "SELECT SCOPE_IDENTITY() AS ID, COUNT(ID) AS SerialID FROM Deli WHERE CONVERT(varchar(10), GETDATE(), 1) = CONVERT(varchar(10), CreateTime, 1) ";
            const string SQL_UPDATE_DELI_BARCODE = "UPDATE Deli SET Barcode = @Barcode WHERE ID = @ID";

            // Barcode starts as "0" because the real code needs the serial count, which is only
            // known after this insert; the batch below overwrites it.
            SqlParameter[] sp = new SqlParameter[]
                {
                    new SqlParameter("@DishID", dishId),
                    new SqlParameter("@Name", deliName),
                    new SqlParameter("@Price", price),
                    new SqlParameter("@Vat", vat),
                    new SqlParameter("@PizzaSizeID", sizeId),
                    new SqlParameter("@PizzaTypeID", typeId),
                    new SqlParameter("@Barcode", "0"),
                    new SqlParameter("@Calorie", calorie),
                    new SqlParameter("@ToppingPrice",toppingPrice)
                };

            using (DataTable dtSerial = Common.Common.SqlQueryDt(SQL_INSERT_DELI, sp, false))
            {
                // A null or empty result from the insert query makes the method return 0 with no
                // toppings, comments or barcode written.
                if (dtSerial == null || dtSerial.Rows.Count == 0)
                {
                    return 0;
                }
                else
                {
                    int deliId = Convert.ToInt32(dtSerial.Rows[0]["ID"]);
                    // A non-positive identity skips all child rows and the barcode update, but
                    // that value is still returned below.
                    if (deliId > 0)
                    {
                        // Topping inserts, the barcode update and comment inserts are collected
                        // and sent in one SqlBatchExec call. dtTopping must have ToppingID and
                        // ToppingName columns and dtComment a CommentID column, and neither may be
                        // null. Empty tables just add no rows.
                        List<BatchSql> batchSql = new List<BatchSql>();

                        // Topping
                        foreach (DataRow dr in dtTopping.Rows)
                        {
                            batchSql.Add(new BatchSql
                            {
                                SqlText = "INSERT INTO DeliTopping (DeliID, ToppingID, Name) VALUES (@DeliID, @ToppingID, @Name)",
                                Sp = new SqlParameter[] 
                                    {
                                        new SqlParameter("@DeliID", deliId),
                                        new SqlParameter("@ToppingID", dr["ToppingID"]),
                                        new SqlParameter("@Name", dr["ToppingName"])
                                    }
                            });
                        }

                        // Update Barcode
                        batchSql.Add(new BatchSql
                        {
                            SqlText = SQL_UPDATE_DELI_BARCODE,
                            Sp = new SqlParameter[]
                                {
                                    new SqlParameter("@ID",deliId),
                            new SqlParameter("@Barcode",GetBarcode(Convert.ToInt32(dtSerial.Rows[0]["SerialID"])))
                                }
                        });

                        // Save DeliComment
                        foreach (DataRow dr in dtComment.Rows)
                        {
                            batchSql.Add(new BatchSql
                            {
                                SqlText = "INSERT INTO DeliComment (DeliID, CommentID) VALUES (@DeliID, @CommentID)",
                                Sp = new SqlParameter[] 
                                    {
                                        new SqlParameter("@DeliID", deliId),
                                        new SqlParameter("@CommentID", dr["CommentID"])
                                    }
                            });
                        }

                        Common.Common.SqlBatchExec(batchSql, false);
                    }

                    return deliId;
                }
            }
        }

        /// <summary>
        /// Builds BarcodeTag, a two-digit year, a three-digit day of the year and a four-digit
        /// serial, then appends one check digit.
        /// </summary>
        private static string GetBarcode(int id)
        {
            // PadLeft only widens: serial 7 becomes "0007" and day 45 becomes "045". A serial
            // above 9999 keeps all its digits, which makes the code longer.
            string deliCode = Common.Common.BarcodeTag + DateTime.Now.ToString("yy") + DateTime.Now.DayOfYear.ToString().PadLeft(3, '0') + id.ToString().PadLeft(4, '0');

            // Digits at odd indexes are summed into num1 and weighted by 3, and digits at even
            // indexes into num2 with weight 1. Every character, BarcodeTag included, must be a
            // digit, or int.Parse throws.
            int num1 = 0, num2 = 0;
            for (int i = 0; i < deliCode.Length; i++)
            {
                if (i % 2 != 0)
                    num1 += int.Parse(deliCode[i].ToString());
                else
                    num2 += int.Parse(deliCode[i].ToString());
            }

            // For "1234": num1 = 2+4 = 6 and num2 = 1+3 = 4, so 6*3+4 = 22 and (10 - 2) % 10 = 8,
            // giving "12348". The outer % 10 turns a result of 10 into 0 when the sum is already a
            // multiple of 10.
            return deliCode + ((10 - (num1 * 3 + num2) % 10) % 10);
        }

        #endregion

        #region Get DeliList
        /// <summary>
        /// Get Deli Count
        /// </summary>
        /// <returns>Deli Count</returns>
        internal static int GetDeliCount()
        {
            // Counts every deli with no filter; this is the total that matches GetDeli's paging.
            return Convert.ToInt32(Common.Common.SqlGetId("SELECT COUNT(ID) FROM Deli", null, false));
        }

        /// <summary>
        /// Get Deli
        /// </summary>
        /// <param name="page">Page</param>
        /// <param name="size">Size</param>
        /// <returns>Deli List</returns>
        internal static DataTable GetDeli(int page, int size)
        {
            // page is zero-based: the subquery skips the page*size newest IDs and the outer query
            // takes the next size. page 2 with size 10 skips 20 and returns the 21st to 30th
            // newest.
            const string SQL_GET_CURRENT_DELIID = "SELECT TOP {0} ID FROM Deli WHERE ID NOT IN (SELECT TOP {1} ID FROM Deli ORDER BY CreateTime DESC) ORDER BY CreateTime DESC";
            // Returns two result sets: deli rows and topping rows for the same ID list. The INNER
            // JOIN drops delis without a matching PizzaSize, while base, cheese and sauce come
            // from LEFT JOINs and may be null. Topping starts as an empty string so it can be
            // filled in per row.
            const string SQL_GET_DELI = "SELECT Deli.ID, PizzaSize.Size, PizzaBase.Name AS Base, PizzaCheese.Name AS Cheese, PizzaSauce.Name AS Sauce, Deli.Price, Deli.Calorie, Deli.CreateTime, '' AS Topping "
                + "FROM Deli INNER JOIN PizzaSize ON Deli.PizzaSizeID = PizzaSize.ID LEFT JOIN PizzaBase ON Deli.PizzaBaseID = PizzaBase.ID LEFT JOIN PizzaCheese ON Deli.PizzaCheeseID = PizzaCheese.ID LEFT JOIN PizzaSauce ON Deli.PizzaSauceID = PizzaSauce.ID WHERE Deli.ID IN ({0}) ORDER BY ID DESC;"
                + "SELECT DeliID, Name FROM DeliTopping WHERE DeliID IN ({0})";


            using (DataTable dt = Common.Common.SqlQueryDt(string.Format(SQL_GET_CURRENT_DELIID, size, page * size), null, false))
            {
                // Seeding the list with "0" keeps the IN clause valid when the page has no IDs.
                StringBuilder strIds = new StringBuilder("0");
                foreach (DataRow dr in dt.Rows)
                {
                    strIds.Append("," + dr["ID"]);
                }

                string sql = string.Format(SQL_GET_DELI, strIds);

                using (DataSet ds = Common.Common.SqlQuery(sql, null, false))
                {
                    // Rows come back ordered by ID descending, not by CreateTime as in the ID
                    // query.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Picks this deli's toppings out of the second result set by DeliID.
                        DataRow[] tmpTopping = ds.Tables[1].Select("DeliID=" + dr["ID"]);
                        // The builder is reused for the topping names; each name is prefixed with
                        // a comma, and the leading comma is removed below.
                        strIds = new StringBuilder();

                        foreach (DataRow dr1 in tmpTopping)
                        {
                            strIds.Append("," + dr1["Name"]);
                        }

                        // Toppings Ham and Olive give ",Ham,Olive", which becomes "Ham,Olive";
                        // with no toppings the column stays "".
                        if (strIds.Length > 0) strIds.Remove(0, 1);

                        dr["Topping"] = strIds.ToString();
                    }

                    return ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Get Deli Detail
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>DataSet</returns>
        internal static DataSet GetDeliDetail(int id)
        {
            // Returns three result sets for one deli: the header with DishID exposed as ID, its
            // toppings, and its comments. The toppings are shaped with constant Position 1 and the
            // string flags 'false', 'false' and 'true'. Comments come through the DeliComment link
            // table.
            const string SQL_GET_DELI_DETAIL = "SELECT DishID AS ID,Deli.Name, PizzaBaseID, PizzaCheeseID, PizzaSauceID, Price, Vat, ToppingPrice, Calorie FROM Deli WHERE ID = @ID; "
                + "SELECT ToppingID, Name AS ToppingName, 1 AS Position, 'false' AS IsBaseTopping, 'false' AS IsMinus, 'true' AS IsPrint FROM DeliTopping WHERE DeliID = @ID; "
                + "SELECT Comment.ID,CommentClassID,NameLanguage1,NameLanguage2,DisplayPosition,Price,IsTemporary,Expired,Frequency,Calorie,IsNuts,HotRank,IsVegetarian FROM Comment INNER JOIN DeliComment ON Comment.ID=DeliComment.CommentID WHERE DeliComment.DeliID=@ID";

            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@ID", id) };

            return Common.Common.SqlQuery(SQL_GET_DELI_DETAIL, sp, false);
        }

        #endregion

        #region PRINT

        public static DataTable GetPrintConfig()
        {
            // Returns every style row with no filter.
            const string sql = "SELECT CssClass, CssText FROM DeliPrintStyle";
            return Common.Common.SqlQueryDt(sql, null, false);
        }

        public static DataTable GetDeliPrint(int deliId)
        {
            // Price, calorie and barcode are read from the saved deli, and the INNER JOIN drops a
            // deli whose DishID has no Dish row.
            string sql = "SELECT Name, Deli.Price, Deli.Calorie, Deli.Barcode FROM Deli INNER JOIN Dish ON Deli.DishID = Dish.ID WHERE Deli.ID=" + deliId;
            return Common.Common.SqlQueryDt(sql, null, false);
        }

        /// <summary>
        /// Get Deli Info For Print
        /// </summary>
        /// <param name="pizzaTypeId">Pizza Type Id</param>
        /// <param name="sizeId">Size Id</param>
        /// <returns>Deli Info</returns>
        internal static DataTable GetDeliPrint(int pizzaTypeId, int sizeId)
        {
            // Reads from Dish by size and type rather than from a saved deli. Every matching dish
            // is returned, whether or not IsDelete is set.
            const string SQL_GET_DELI_PRINT = "SELECT NameLanguage1 AS Name, Price, Calorie, Barcode FROM Dish WHERE PizzaSizeID = @SizeID AND PizzaTypeID = @TypeID";
            SqlParameter[] sp = new SqlParameter[] 
                {
                    new SqlParameter("@SizeID",sizeId),
                    new SqlParameter("@TypeID", pizzaTypeId)
                };

            return Common.Common.SqlQueryDt(SQL_GET_DELI_PRINT, sp, false);
        }

        public static DataTable GetDishPrint(int dishId)
        {
            // Returns the same four columns as the deli print queries, so both can feed the same
            // print layout.
            string sql = "SELECT Dish.NameLanguage1 AS Name, Dish.Price, Dish.Calorie, Dish.Barcode FROM Dish WHERE Dish.ID=" + dishId;
            return Common.Common.SqlQueryDt(sql, null, false);
        }
        #endregion

        #region Dish List
        /// <summary>
        /// Get Dish List
        /// </summary>
        /// <returns>Dish List</returns>
        public static DataTable GetDishList(int classTypeId)
        {
            // A classTypeId of -1 means all classes; any other value filters on DishClassID. Both
            // branches skip deleted dishes and sort by DisplayPosition, and dName is an empty
            // placeholder column.
            if (classTypeId != -1)
            {
                return Common.Common.SqlQueryDt(string.Format("SELECT Dish.ID, Dish.Advanced, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName,Dish.Price, "
                    + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish "
                    + "FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.DishClassID = {0}) AND (Dish.IsDelete = 0) "
                    + "ORDER BY Dish.DisplayPosition ", classTypeId), null, false);
            }
            else
            {
                return Common.Common.SqlQueryDt("SELECT Dish.ID, Dish.Advanced, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName,Dish.Price, "
                + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish "
                + "FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.IsDelete = 0) "
                + "ORDER BY Dish.DisplayPosition", null, false);
            }
        }

        /// <summary>
        /// pageIndex is zero-based: the NOT IN subquery repeats the outer filter and order so it
        /// skips exactly the earlier pages. pageSize 20 with pageIndex 1 skips 20 dishes and
        /// returns the next 20.
        /// </summary>
        public static DataTable GetDishListByPage(int classTypeId, int pageSize, int pageIndex)
        {
            if (classTypeId != -1)
            {
                return Common.Common.SqlQueryDt(string.Format("SELECT TOP {1} Dish.ID, Dish.Advanced, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName,Dish.Price, "
                    + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.Barcode "
                    + "FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.DishClassID = {0}) AND (Dish.IsDelete = 0) "
                    + "    AND Dish.ID NOT IN (SELECT TOP {2} Dish.ID FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.DishClassID = {0}) AND (Dish.IsDelete = 0) ORDER BY Dish.DisplayPosition) "
                    + "ORDER BY Dish.DisplayPosition", classTypeId, pageSize, pageIndex * pageSize), null, false);
            }
            else
            {
                // Without the class filter the placeholders shift: {0} is the page size and {1}
                // the number of dishes skipped.
                return Common.Common.SqlQueryDt(string.Format("SELECT TOP {0} Dish.ID, Dish.Advanced, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, '' AS dName,Dish.Price, "
                + "Colors.RGBString AS Color, Dish.SubClass, Dish.SeasonDish,Dish.Barcode "
                + "FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.IsDelete = 0) "
                + "    AND Dish.ID NOT IN (SELECT TOP {1} Dish.ID FROM Dish LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID WHERE (Dish.IsDelete = 0) ORDER BY Dish.DisplayPosition) "
                + "ORDER BY Dish.DisplayPosition", pageSize, pageIndex * pageSize), null, false);
            }
        }
        #endregion
    }
}
