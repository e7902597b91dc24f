using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 组合菜（Advanced = 8）：DishCombination 模块 → DishCombinationPart 分区 → DishCombinationDetail 可选菜品
    /// </summary>
    public static class CombinationDao
    {
        /// <summary>
        /// 组合菜的分区（Tables[0]）与可选菜品（Tables[1]）
        /// </summary>
        /// <param name="dishId">组合菜ID</param>
        /// <param name="orderDetailId"></param>
        /// <returns></returns>
        public static DataSet GetCombinationDishDetail(int dishId, int orderDetailId)
        {
            const string sqlText =
                "SELECT DishCombinationPart.ID AS NewPartId, DishCombination.ID AS DishCombinationId, DishCombinationPart.PartName1, DishCombinationPart.PartName2, " +
                "DishCombinationPart.MinNum, DishCombinationPart.MaxNum, DishCombinationPart.SameNum, DishCombinationPart.FreeNum, DishCombinationPart.ReplaceNum, " +
                "DishCombinationPart.IsDefaultFree, DishCombinationPart.IsMultiple, DishCombinationPart.IsItemMultiple, DishCombinationPart.IsNoneOption, " +
                "(SELECT COUNT(ID) FROM DishCombinationDetail WHERE DishCombinationPartID = DishCombinationPart.ID) AS IndexCount " +
                "FROM DishCombinationPart INNER JOIN DishCombination ON DishCombinationPart.DishCombinationID = DishCombination.ID " +
                "WHERE (DishCombination.DishID = @DishID) ORDER BY DishCombination.ModuleSequence, DishCombinationPart.PartSequence;" +
                "SELECT DishCombinationDetail.ID, DishCombinationDetail.DishID AS DishId, DishCombinationPart.ID AS NewPartId, DishCombination.ID AS DishCombinationId, " +
                "DishCombination.ModuleID, DishCombination.ModuleName1, DishCombination.ModuleName2, DishCombination.ModuleSequence, DishCombination.PrintSeparate, " +
                "DishCombination.SeparateStr, DishCombination.IsDisplayTitle, DishCombinationPart.PartName1, DishCombinationPart.PartName2, DishCombinationPart.PartSequence, " +
                "DishCombinationPart.PrintTitle, DishCombinationPart.PartPrintSeparate, DishCombinationPart.PartSeparateStr, Dish.NameLanguage1, Dish.NameLanguage2, " +
                "Dish.@Name@ AS DisplayName, DishCombinationDetail.Price, Colors.RGBString AS Color, DishCombinationDetail.IsDefault, CAST(0 AS bit) AS IsMinus, " +
                "CAST(0 AS bit) AS IsPrint, 0 AS DishNum, DishCombinationDetail.DepositConfigId, DepositConfig.DepositPrice " +
                "FROM DishCombinationDetail INNER JOIN DishCombinationPart ON DishCombinationDetail.DishCombinationPartID = DishCombinationPart.ID " +
                "INNER JOIN DishCombination ON DishCombinationPart.DishCombinationID = DishCombination.ID INNER JOIN Dish ON DishCombinationDetail.DishID = Dish.ID " +
                "LEFT OUTER JOIN Colors ON Dish.DisplayColorID = Colors.ID LEFT JOIN DepositConfig ON DishCombinationDetail.DepositConfigId = DepositConfig.ID " +
                "WHERE (DishCombination.DishID = @DishID) AND (Dish.IsDelete = 0) " +
                "ORDER BY DishCombination.ModuleSequence, DishCombinationPart.PartSequence, DishCombinationDetail.DisplayPosition";
            return Common.Common.SqlQuery(sqlText.Replace("@Name@", Epos_Resource.GetResource.LanguageType == 2 ? "NameLanguage2" : "NameLanguage1"),
                new[] { new SqlParameter("@DishID", dishId) }, false);
        }

        /// <summary>
        /// 组合菜基本价
        /// </summary>
        public static decimal GetCombinationBasePrice(int dishId)
        {
            return Common.Common.ToDecimal(Common.Common.SqlGetId("SELECT Price FROM Dish WHERE ID = @ID",
                new[] { new SqlParameter("@ID", dishId) }, false));
        }

        /// <summary>
        /// 当前订单中是否已有相同选择的组合菜
        /// </summary>
        /// <param name="dt">选择的菜品</param>
        /// <returns>相同组合菜的 TempOrderDetail.ID，没有则为 0</returns>
        public static int CheckCombinationData(DataTable dt)
        {
            var selected = BundleKeys(dt.Rows.Cast<DataRow>(), "NewPartId", "DishId");
            using (var dtOrder = Common.Common.SqlQueryDt(
                "SELECT b.OrderDetailID, b.DishCombinationId, b.BundleIndex, b.DishID AS DishId, b.IsMinus FROM TempOrderDetailBundle b " +
                "INNER JOIN TempOrderDetail a ON b.OrderDetailID = a.ID WHERE (a.OrderID = @OrderID) AND (a.Advanced = 8) AND (a.IsDeleted = 0) " +
                "AND (a.IsComment = 0) AND (a.SuiteID = 0) AND (a.OrderDetailID = 0) AND (a.IsFree = 0) AND (a.CountPrice = 0)",
                new[] { new SqlParameter("@OrderID", OrdersBean.OrderId) }, false))
            {
                foreach (var g in dtOrder.Rows.Cast<DataRow>().GroupBy(r => Common.Common.ToInt32(r["OrderDetailID"])))
                {
                    if (BundleKeys(g, "BundleIndex", "DishId") == selected)
                    {
                        return g.Key;
                    }
                }
            }
            return 0;
        }

        private static string BundleKeys(IEnumerable<DataRow> rows, string partColumn, string dishColumn)
        {
            return string.Join(";", rows.Select(r => Common.Common.ToInt32(r["DishCombinationId"]) + "-" + Common.Common.ToInt32(r[partColumn]) + "-" +
                Common.Common.ToInt32(r[dishColumn]) + "-" + Common.Common.ToBoolean(r["IsMinus"])).OrderBy(s => s, StringComparer.Ordinal));
        }

        /// <summary>
        /// 保存组合菜的选择（先删除原来的）
        /// </summary>
        /// <param name="dt">选择的菜品</param>
        /// <param name="orderDetailId"></param>
        public static void InsertCombination(DataTable dt, int orderDetailId)
        {
            var bundleSql = new List<BatchSql>
            {
                new BatchSql
                {
                    SqlText = "DELETE FROM TempOrderDetailBundle WHERE OrderDetailID = @OrderDetailID",
                    Sp = new[] { new SqlParameter("@OrderDetailID", orderDetailId) }
                }
            };
            foreach (DataRow dr in dt.Rows)
            {
                var isMinus = Common.Common.ToBoolean(dr["IsMinus"]);
                bundleSql.Add(new BatchSql
                {
                    SqlText =
                        "INSERT INTO TempOrderDetailBundle (OrderDetailID, DishID, NameLanguage1, NameLanguage2, Price, BundleIndex, PartId, DishCombinationId, ModuleId, " +
                        "ModuleName1, ModuleName2, ModuleSequence, PrintSeparate, SeparateStr, IsDisplayTitle, PartName1, PartName2, PartSequence, PrintTitle, " +
                        "PartPrintSeparate, PartSeparateStr, IsDefault, IsMinus, DepositConfigId, DepositPrice) VALUES (@OrderDetailID, @DishID, @NameLanguage1, " +
                        "@NameLanguage2, @Price, @PartId, @PartId, @DishCombinationId, @ModuleId, @ModuleName1, @ModuleName2, @ModuleSequence, @PrintSeparate, " +
                        "@SeparateStr, @IsDisplayTitle, @PartName1, @PartName2, @PartSequence, @PrintTitle, @PartPrintSeparate, @PartSeparateStr, @IsDefault, " +
                        "@IsMinus, @DepositConfigId, @DepositPrice)",
                    Sp = new[]
                    {
                        new SqlParameter("@OrderDetailID", orderDetailId),
                        new SqlParameter("@DishID", dr["DishId"]),
                        new SqlParameter("@NameLanguage1", dr["NameLanguage1"]),
                        new SqlParameter("@NameLanguage2", dr["NameLanguage2"]),
                        new SqlParameter("@Price", isMinus ? 0M : Common.Common.ToDecimal(dr["Price"])),
                        new SqlParameter("@PartId", dr["NewPartId"]),
                        new SqlParameter("@DishCombinationId", dr["DishCombinationId"]),
                        new SqlParameter("@ModuleId", dr["ModuleID"]),
                        new SqlParameter("@ModuleName1", dr["ModuleName1"]),
                        new SqlParameter("@ModuleName2", dr["ModuleName2"]),
                        new SqlParameter("@ModuleSequence", dr["ModuleSequence"]),
                        new SqlParameter("@PrintSeparate", dr["PrintSeparate"]),
                        new SqlParameter("@SeparateStr", dr["SeparateStr"]),
                        new SqlParameter("@IsDisplayTitle", dr["IsDisplayTitle"]),
                        new SqlParameter("@PartName1", dr["PartName1"]),
                        new SqlParameter("@PartName2", dr["PartName2"]),
                        new SqlParameter("@PartSequence", dr["PartSequence"]),
                        new SqlParameter("@PrintTitle", dr["PrintTitle"]),
                        new SqlParameter("@PartPrintSeparate", dr["PartPrintSeparate"]),
                        new SqlParameter("@PartSeparateStr", dr["PartSeparateStr"]),
                        new SqlParameter("@IsDefault", dr["IsDefault"]),
                        new SqlParameter("@IsMinus", isMinus),
                        new SqlParameter("@DepositConfigId", dr["DepositConfigId"]),
                        new SqlParameter("@DepositPrice", isMinus ? 0M : Common.Common.ToDecimal(dr["DepositPrice"]))
                    }
                });
            }
            Common.Common.SqlBatchExec(bundleSql, false);
        }

        /// <summary>
        /// 修改组合菜价格
        /// </summary>
        public static void UpdateOrderCombinationPrice(int orderDetailId, decimal price)
        {
            if (OrdersBean.orderSource == 1)
            {
                price = price * (1 + OrdersBean.upPriceRate);
            }
            using (var dt = Common.Common.SqlQueryDt(
                "SELECT VatConfig.IsApplied, VatConfig.IsVatIncluded, VatConfig.Rate FROM TempOrderDetail LEFT JOIN VatConfig ON TempOrderDetail.VatConfigID = VatConfig.ID WHERE TempOrderDetail.ID = @ID",
                new[] { new SqlParameter("@ID", orderDetailId) }, false))
            {
                var vat = 0M;
                if (dt.Rows.Count > 0 && Common.Common.ToBoolean(dt.Rows[0]["IsApplied"]))
                {
                    var rate = Common.Common.ToDecimal(dt.Rows[0]["Rate"]);
                    if (Common.Common.ToBoolean(dt.Rows[0]["IsVatIncluded"]))
                    {
                        vat = price * rate / (100 + rate);
                    }
                    else
                    {
                        vat = price * rate / 100;
                        price = price * (100 + rate) / 100;
                    }
                }
                Common.Common.Sqlexec("UPDATE TempOrderDetail SET Price = @Price, PrimePrice = @Price, Vat = @Vat, TakeStaffID = @StaffID WHERE ID = @ID",
                    new[]
                    {
                        new SqlParameter("@Price", Math.Round(price, 2)),
                        new SqlParameter("@Vat", vat),
                        new SqlParameter("@StaffID", StaffBean.StaffId),
                        new SqlParameter("@ID", orderDetailId)
                    }, 0);
            }
        }

        /// <summary>
        /// 订单中组合菜已选的菜品
        /// </summary>
        public static DataTable GetOrderCombinationDetail(int orderDetailId)
        {
            return Common.Common.SqlQueryDt(
                "SELECT DishID AS DishId, BundleIndex, DishCombinationId, NameLanguage1, NameLanguage2, IsDefault, IsMinus, " +
                "CAST(CASE WHEN IsDefault = 0 OR IsDefault IS NULL OR IsMinus = 1 THEN 1 ELSE 0 END AS bit) AS IsPrint " +
                "FROM TempOrderDetailBundle WHERE OrderDetailID = @OrderDetailID ORDER BY ID",
                new[] { new SqlParameter("@OrderDetailID", orderDetailId) }, false);
        }
    }
}
