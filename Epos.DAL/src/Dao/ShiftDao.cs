/*
 * Builds the end-of-shift report and answers shift lifecycle queries against SQL Server.
 * GetShiftStatics reads delivery-charge hour bounds and rates from LocalBean configuration and
 * sends one batch of fourteen SELECT statements for a shift. It turns every null cell into 0 and
 * then hands the DataSet to InitShiftReport, which renames, totals and adjusts rows by fixed table
 * index. The other methods start a shift through a stored procedure, look for open shifts by POS,
 * by business or for the current LocalBean shift, close a shift under the current staff member,
 * refresh comment statistics and count local Business rows.
 */
using Epos.DAL.Bean;
using Epos.DAL.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// Shift Dao
    /// </summary>
    internal static class ShiftDao
    {
        #region 获取Shift统计信息

        /// <summary>
        /// 获取Shift统计信息
        /// </summary>
        /// <param name="shiftId">ShiftId</param>
        /// <returns>Shift统计信息</returns>
        internal static DataSet GetShiftStatics(int shiftId)
        {
            // t1 and t2 are the hour window that splits delivery orders between two per-order
            // charges in tables 11 and 12.
            int t1, t2;
            decimal d1, d2;

            // The configured flags are treated as 1-based hours and lowered by one. With both
            // flags null, the window is 0 to 24, so every CreatedTime hour (0 to 23) falls inside
            // it and all delivery orders take d1.
            t1 = !LocalBean.Gc(44, "IntFlag").Equals(DBNull.Value) ? Convert.ToInt32(LocalBean.Gc(44, "IntFlag")) - 1 : 0;
            t2 = !LocalBean.Gc(44, "FloatFlag").Equals(DBNull.Value) ? Convert.ToInt32(LocalBean.Gc(44, "FloatFlag")) - 1 : 24;
            // d1 is the per-order charge inside the window and d2 the charge outside it. A null
            // setting counts as 0.
            d1 = !LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatOp, "FloatFlag").Equals(DBNull.Value) ? Convert.ToDecimal(LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatOp, "FloatFlag")) : 0;
            d2 = !LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatComso, "FloatFlag").Equals(DBNull.Value) ? Convert.ToDecimal(LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatComso, "FloatFlag")) : 0;

            // The bounds are ordered so that the SQL test "hour >= Time1 AND hour < Time2" is a
            // real range, and the rates move with them. For example, flags 23 and 8 give t1 22 and
            // t2 7, which swap to 7 and 22. Hours 7 to 21 then take the CdpFloatComso rate and
            // every other hour the CdpFloatOp rate.
            if (t1 > t2)
            {
                int tmp = t1;
                t1 = t2;
                t2 = tmp;
                decimal dec = d1;
                d1 = d2;
                d2 = dec;
            }

            // Each statement yields one DataTable, and InitShiftReport reads them by position: 0
            // order types, 1 payments per paid type (Amount minus Change), 2 canceled orders, 3
            // quantity reductions, 4 CountPrice totals, 5 customer-paid delivery charges, 6 VAT, 7
            // points, 8 shift header, 9 orders paid below Cost plus ServiceFee, 10 delivery
            // charges with TypeString '1'. Inserting or reordering statements shifts every later
            // index.
            var sb = new StringBuilder(@"
SELECT OrderType.TypeName, COUNT(Orders.ID) AS OrderNum, SUM(Orders.Cost) AS OrderCost FROM Orders INNER JOIN OrderType ON Orders.OrderTypeID = OrderType.ID WHERE (Orders.ShiftID = @ShiftID) AND (Orders.IsCanceled = 0) GROUP BY Orders.OrderTypeID, OrderType.TypeName;
SELECT TransionName.Name, TB1.PaidNum, TB1.PaidAmount FROM (SELECT OrderTransaction.PaidType, COUNT(OrderTransaction.ID) AS PaidNum, SUM(OrderTransaction.Amount - OrderTransaction.Change) AS PaidAmount FROM OrderTransaction INNER JOIN Orders ON OrderTransaction.OrderID = Orders.ID WHERE (Orders.ShiftID = @ShiftID) AND (Orders.IsCanceled = 0) AND ((OrderTransaction.Amount <> 0) OR (OrderTransaction.Change <> 0)) GROUP BY OrderTransaction.PaidType) AS TB1 INNER JOIN TransionName ON TB1.PaidType = TransionName.ID;
SELECT '' AS nodate, COUNT(ID) AS PayNum, SUM(Cost) AS PayCount FROM Orders WHERE (ShiftID = @ShiftID) AND (IsCanceled = 1) AND (Cost is not null);
SELECT '' AS nodate, SUM(OrderDetail.DefaultQuantity - OrderDetail.DishQuantity) AS PayNum, SUM(OrderDetail.Price * (OrderDetail.DefaultQuantity - OrderDetail.DishQuantity)) AS PayCount FROM Orders INNER JOIN OrderDetail ON Orders.ID = OrderDetail.OrderID WHERE (ShiftID = @ShiftID) AND (Orders.IsCanceled = 0) AND (OrderDetail.DefaultQuantity > OrderDetail.DishQuantity) AND (OrderDetail.SuiteID = 0);
SELECT '' AS nodate, SUM(CountNum) AS CountNum, SUM(CASE WHEN CountPrice IS NULL THEN 0 ELSE CountPrice END) AS CountPrice FROM (SELECT SUM(CountPrice) AS CountPrice, COUNT(ID) AS CountNum FROM Orders WHERE (ShiftID = @ShiftID) AND (IsCanceled = 0) AND (CountPrice > 0) UNION SELECT SUM(OrderDetail.CountPrice * OrderDetail.DishQuantity) AS CountPrice, COUNT(OrderDetail.ID) AS CountNum FROM OrderDetail INNER JOIN Orders ON OrderDetail.OrderID = Orders.ID WHERE (Orders.ShiftID = @ShiftID) AND (Orders.IsCanceled = 0) AND (OrderDetail.IsDeleted = 0) AND (OrderDetail.OrderDetailID = 0) AND (OrderDetail.CountPrice > 0)) AS TB1;
SELECT 'Paid By Customer' AS Type, Count(ID) AS Num, SUM(DeliveryCharge) AS CountPrice FROM Orders WHERE (OrderTypeID = 2) AND (IsCanceled = 0) AND (ShiftID = @ShiftID);
SELECT VatConfig.Name, SUM(OrderVat.VatRevenue) AS Revenue, SUM(OrderVat.VatAmount) AS Amount FROM VatConfig INNER JOIN OrderVat ON VatConfig.ID = OrderVat.VatConfigID INNER JOIN Orders ON OrderVat.OrderID = Orders.ID WHERE (Orders.ShiftID = @ShiftID) AND (VatConfig.IsApplied = 1) AND (Orders.IsCanceled = 0) GROUP BY VatConfig.ID, VatConfig.Name;
SELECT 'Redeem' AS 'PointType',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Redeem) AS 'Amount' FROM Orders 
INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId WHERE PointOrder.Redeem<>0 AND Orders.ShiftID=@ShiftID UNION ALL
SELECT 'Issue' AS 'PointType',Count(PointOrder.ID) AS 'Transaction',SUM(PointOrder.Issue) AS 'Amount' FROM Orders 
INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId WHERE PointOrder.Issue<>0 AND Orders.ShiftID=@ShiftID;
SELECT Shift.StartTime, Staff.TrueName AS StaffName, POS.POSName, Staff1.TrueName AS EndStaffName FROM Shift INNER JOIN Staff ON Shift.StaffID = Staff.ID INNER JOIN POS ON Shift.POSID = POS.ID LEFT OUTER JOIN Staff AS Staff1 ON Shift.EndStaffID = Staff1.ID WHERE (Shift.ID = @ShiftID);
SELECT SUM(Cost - PayCount) AS NotPayCount, Count(ID) AS NotPayNum FROM (SELECT ID, Cost+ServiceFee as Cost, CASE WHEN (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) IS NULL THEN 0 ELSE (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) END AS PayCount FROM Orders WHERE (ShiftID = @ShiftID) AND (Orders.IsCanceled = 0) AND (Cost is not null)) AS Tb1 WHERE (PayCount < Cost);
SELECT Count(ID) AS Num, SUM(DeliveryCharge) AS Amount FROM Orders WHERE (OrderTypeID = 2) AND (TypeString = '1') AND (ShiftID = @ShiftID) AND (IsCanceled = 0) AND (DeliveryCharge > 0);
");
            // Tables 11 and 12 price delivery orders as count times rate, inside and outside the
            // hour window. When the ChargeAll flag matches short 1, canceled orders are counted as
            // well; otherwise only live orders are counted.
            sb.Append(LocalBean.Gc(Epos.Bean.SystemConfigId.ChargeAll, "IntFlag").Equals((short)1)
                          ? @"
SELECT Count(ID) * @DeliveryCharge1 AS Amount, Count(ID) AS NUM FROM Orders WHERE (OrderTypeID = 2) AND (DATEPART(Hour, CreatedTime) >= @Time1) AND (DATEPART(Hour, CreatedTime) < @Time2) AND (ShiftID = @ShiftID);
SELECT Count(ID) * @DeliveryCharge2 AS Amount, Count(ID) AS NUM FROM Orders WHERE (OrderTypeID = 2) AND ((DATEPART(Hour, CreatedTime) < @Time1) OR (DATEPART(Hour, CreatedTime) >= @Time2)) AND (ShiftID = @ShiftID);
"
                          : @"
SELECT Count(ID) * @DeliveryCharge1 AS Amount, Count(ID) AS NUM FROM Orders WHERE (OrderTypeID = 2) AND (DATEPART(Hour, CreatedTime) >= @Time1) AND (DATEPART(Hour, CreatedTime) < @Time2) AND (IsCanceled = 0) AND (ShiftID = @ShiftID);
SELECT Count(ID) * @DeliveryCharge2 AS Amount, Count(ID) AS NUM  FROM Orders WHERE (OrderTypeID = 2) AND ((DATEPART(Hour, CreatedTime) < @Time1) OR (DATEPART(Hour, CreatedTime) >= @Time2)) AND (IsCanceled = 0) AND (ShiftID = @ShiftID);
");
            //服务费统计
            sb.Append("select Count(ID) AS NUM,sum(ServiceFee) as Amount from orders where (ShiftID = @ShiftID) AND (IsCanceled = 0) AND (ServiceFee > 0)");

            var strSql = sb.ToString();

            #region 组织参数

            // Only @ShiftID, the two times and the two charges appear in the SQL text.
            var parameters = new[]
                                 {
                                     new SqlParameter("@shiftId", shiftId),
                                     new SqlParameter("@StaffID", StaffBean.StaffId),
                                     new SqlParameter("@PosID", Common.Common.EposId),
                                     new SqlParameter("@Time1", t1),
                                     new SqlParameter("@Time2", t2),
                                     new SqlParameter("@DeliveryCharge1", d1),
                                     new SqlParameter("@DeliveryCharge2", d2)
                                 };

            #endregion

            //  Query
            var ds = Common.Common.SqlQuery(strSql, parameters, false);

            //  Handle DBNull
            for (var i = 0; i < ds.Tables.Count; i++)
            {
                // Aggregates over no rows return NULL, so this pass makes, for example, a shift
                // without canceled orders show table 2 as one row with 0 and 0, and later sums can
                // convert every cell.
                int tableRowCount = ds.Tables[i].Rows.Count;
                int tableColumnCount = ds.Tables[i].Columns.Count;
                for (var j = 0; j < tableRowCount; j++)
                {
                    for (var k = 0; k < tableColumnCount; k++)
                    {
                        if (ds.Tables[i].Rows[j][k].Equals(DBNull.Value))
                        {
                            ds.Tables[i].Rows[j][k] = 0;
                        }
                    }
                }
            }

            // Runs after the null pass, so the Convert calls it makes on table cells meet zeros
            // rather than DBNull.
            InitShiftReport(ref ds);

            return ds;
        }

        /// <summary>
        /// 初始化DataTable 用于输出
        /// </summary>
        /// <param name="ds">数据</param>
        private static void InitShiftReport(ref DataSet ds)
        {
            // dr is reused for every added row. Each one comes from NewRow of the table it is
            // added to, so it carries that table's columns.
            DataRow dr;
            // Only tables 0, 1, 4 and 5 are reshaped here; indexes 2 and 3 fall through the switch
            // unchanged.
            for (var i = 0; i < 6; i++)
            {
                var tmpprice = new decimal(0);
                var tmpordernum = 0;
                switch (i)
                {
                    case 0:
                        for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                        {
                            // The exact type name "Delivery" is relabelled before the Total row is
                            // built, so the label change never reaches Total.
                            if (ds.Tables[i].Rows[j][0].Equals("Delivery"))
                            {
                                ds.Tables[i].Rows[j][0] = "Delivery EXCL DC**";
                            }
                            // Column 2 holds the amount and column 1 the count. For example,
                            // Collection 3 orders costing 45 and Delivery 2 costing 30 give a
                            // Total of 5 and 75.
                            tmpprice += Convert.ToDecimal(ds.Tables[i].Rows[j][2]);
                            tmpordernum += Convert.ToInt32(ds.Tables[i].Rows[j][1]);
                        }
                        //  Sum Rows
                        dr = ds.Tables[i].NewRow();
                        dr[0] = "Total";
                        dr[1] = tmpordernum;
                        dr[2] = tmpprice;
                        ds.Tables[i].Rows.Add(dr);
                        break;
                    // Payment rows are totalled the same way, and this Total always ends table 1;
                    // the UnPaid adjustment below relies on it being the last row.
                    case 1:
                        for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                        {
                            tmpprice += Convert.ToDecimal(ds.Tables[i].Rows[j][2]);
                            tmpordernum += Convert.ToInt32(ds.Tables[i].Rows[j][1]);
                        }
                        //  Sum Rows
                        dr = ds.Tables[i].NewRow();
                        dr[0] = "Total";
                        dr[1] = tmpordernum;
                        dr[2] = tmpprice;
                        ds.Tables[i].Rows.Add(dr);
                        break;
                    // Table 4 is a single aggregate row. When its CountPrice is 0, the row is
                    // dropped and the table is left empty, so nothing is shown for it.
                    case 4:
                        //  Remove onetable default 1st row if null

                        if (ds.Tables[i].Rows.Count > 0 && (ds.Tables[i].Rows[0][2].Equals(DBNull.Value) || Convert.ToDecimal(ds.Tables[i].Rows[0][2]) == new decimal(0)))
                        {
                            ds.Tables[i].Rows.RemoveAt(0);
                        }
                        break;
                    // Table 5 starts as the single Paid By Customer row. Delivery charges from
                    // tables 11 and 12 are merged here into one Paid By Shop row.
                    case 5:
                        //  Paid By Customer
                        if (ds.Tables.Count >= 13)
                        {
                            // Column 0 of tables 11 and 12 is Amount and column 1 is NUM. For
                            // example, 3 orders at 2.50 and 2 at 3.00 give a Paid By Shop row of 5
                            // orders and 13.50.
                            tmpprice += ds.Tables[11].Rows[0][0].Equals(DBNull.Value)
                                            ? new decimal(0)
                                            : Convert.ToDecimal(ds.Tables[11].Rows[0][0]);
                            tmpprice += ds.Tables[12].Rows[0][0].Equals(DBNull.Value)
                                            ? new decimal(0)
                                            : Convert.ToDecimal(ds.Tables[12].Rows[0][0]);

                            tmpordernum += ds.Tables[11].Rows[0][1].Equals(DBNull.Value)
                                               ? 0
                                               : Convert.ToInt32(ds.Tables[11].Rows[0][1]);
                            tmpordernum += ds.Tables[12].Rows[0][1].Equals(DBNull.Value)
                                               ? 0
                                               : Convert.ToInt32(ds.Tables[12].Rows[0][1]);
                        }
                        // With no shop-paid charge, no zero row is added.
                        if (tmpprice > new decimal(0))
                        {
                            dr = ds.Tables[i].NewRow();
                            dr[0] = "Paid By Shop";
                            dr[1] = tmpordernum;
                            dr[2] = tmpprice;
                            ds.Tables[i].Rows.Add(dr);
                        }
                        //  Sum Rows
                        tmpprice = new decimal(0);
                        tmpordernum = 0;
                        // The totals are recomputed over Paid By Customer plus any Paid By Shop
                        // row.
                        for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                        {
                            tmpprice += Convert.ToDecimal(ds.Tables[i].Rows[j][2]);
                            tmpordernum += Convert.ToInt32(ds.Tables[i].Rows[j][1]);
                        }
                        // Total is added only when some order was counted.
                        if (tmpordernum > 0)
                        {
                            dr = ds.Tables[i].NewRow();
                            dr[0] = "Total";
                            dr[1] = tmpordernum;
                            dr[2] = tmpprice;
                            ds.Tables[i].Rows.Add(dr);
                        }
                        break;
                }
            }
            //  Receive UnPaid Part Of Not Paid Orders
            if (ds.Tables[9].Rows[0][1].Equals(0))
            {
                // A NotPayNum of 0 returns here, so table 1 then gets none of the UnPaid, DC** or
                // Online Service Fee rows.
                return;
            }
            //  Payment table
            dr = ds.Tables[1].NewRow();
            dr[0] = "UnPaid";
            // The count goes in as a decimal from NotPayNum, and the amount is NotPayCount, the
            // outstanding sum.
            dr[1] = Convert.ToDecimal(ds.Tables[9].Rows[0][1]);
            dr[2] = Convert.ToDecimal(ds.Tables[9].Rows[0][0]);
            // This is the row count with Total last. For example, rows Cash, Card and Total give
            // 3. UnPaid then goes in at 2, DC** at 3 and the service fee at 4, which leaves Total
            // at 5 = tbSumRowIndex + 2.
            var tbSumRowIndex = ds.Tables[1].Rows.Count;
            if (tbSumRowIndex > 0)
            {
                //  Insert before the Total row
                ds.Tables[1].Rows.InsertAt(dr, tbSumRowIndex - 1);
                //Add DC** 
                var dcPaid = new[] { 0M, 0M };
                // Table 10 columns are Num then Amount. With no row, both values stay 0 but the
                // DC** row is still inserted.
                if (ds.Tables[10].Rows.Count > 0 && !ds.Tables[10].Rows[0][1].Equals(DBNull.Value))
                {
                    dcPaid[0] = Convert.ToDecimal(ds.Tables[10].Rows[0][0]);
                    dcPaid[1] = Convert.ToDecimal(ds.Tables[10].Rows[0][1]);
                }
                dr = ds.Tables[1].NewRow();
                dr[0] = "DC** Paid To Shop";
                dr[1] = dcPaid[0];
                // The charge is entered as a negative amount because it is subtracted from the
                // payment Total below.
                dr[2] = -1 * dcPaid[1];
                ds.Tables[1].Rows.InsertAt(dr, tbSumRowIndex);
                //  Add Online Service Fee
                var serviceFeePaid = new[] { 0M, 0M };
                // Table 13 columns are NUM then Amount, so the same count-then-amount order
                // applies.
                if (ds.Tables[13].Rows.Count > 0 && !ds.Tables[13].Rows[0][1].Equals(DBNull.Value))
                {
                    serviceFeePaid[0] = Convert.ToDecimal(ds.Tables[13].Rows[0][0]);
                    serviceFeePaid[1] = Convert.ToDecimal(ds.Tables[13].Rows[0][1]);
                }
                dr = ds.Tables[1].NewRow();
                dr[0] = "Online Service Fee";
                dr[1] = serviceFeePaid[0];
                dr[2] = -1 * serviceFeePaid[1];
                // After this insert, Total sits at tbSumRowIndex + 2. Its amount gains the unpaid
                // sum and loses the DC** and service fee amounts, while its count is left as it
                // was.
                ds.Tables[1].Rows.InsertAt(dr, tbSumRowIndex + 1);
                //update SumRow
                ds.Tables[1].Rows[tbSumRowIndex + 2][2] = Convert.ToDecimal(ds.Tables[1].Rows[tbSumRowIndex + 2][2]) + Convert.ToDecimal(ds.Tables[9].Rows[0][0]) - dcPaid[1] - serviceFeePaid[1];
            }
            else
            {
                //  Directly last sub total
                ds.Tables[1].Rows.Add(dr.ItemArray);
                // The first Add stores a copy of the UnPaid values, and the same row object is
                // then relabelled and added as Total, so both rows hold equal figures.
                dr[0] = "Total";
                ds.Tables[1].Rows.Add(dr);
            }
        }

        #endregion

        /// <summary>
        /// Returns true while the shift in LocalBean.ShiftId has no EndTime. It returns false only
        /// when SqlGetId yields the string "0".
        /// </summary>
        internal static bool CheckShiftFinish()
        {
            const string strSql = "SELECT ID FROM Shift WHERE ID = @ShiftID AND EndTime is null";

            return !Common.Common.SqlGetId(strSql, new[] { new SqlParameter("@ShiftID", LocalBean.ShiftId) }, false).Equals("0");
        }

        /// <summary>
        /// 更新报表
        /// </summary>
        /// <param name="shiftId">ShiftId</param>
        internal static void UpdateCommentStatic(int shiftId)
        {
            // The stored procedure receives only the shift id; its work is done in the database.
            const string proc = "Update_CommentStatic_Procedure";

            SqlParameter[] parameter =
                           {
                               new SqlParameter("@ShiftID", shiftId)
                           };
            Common.Common.SqlNoSelectBySp(proc, parameter, false);
        }

        /// <summary>
        /// 检查同一店铺是否已存在未关闭的班次
        /// </summary>
        /// <returns>True存在</returns>
        internal static bool CheckIsExistShift()
        {
            // Looks for any shift of LocalBean.BusinessId with no EndTime, whatever POS opened it,
            // and compares the SqlGetId result with the string "0" as CheckShiftFinish does.
            const string strSql =
                "SELECT ID FROM SHIFT WHERE (BusinessID = @BusinessID) AND (EndTime IS NULL)";

            return !Common.Common.SqlGetId(strSql, new[] { new SqlParameter("@BusinessID", LocalBean.BusinessId) }, false).Equals("0");
        }

        /// <summary>
        /// Finish Shift
        /// </summary>
        /// <param name="shiftId">shift id</param>
        public static void FinishShift(int shiftId)
        {
            // EndTime comes from the database server clock (GETDATE) rather than the POS clock,
            // and the closing staff is StaffBean.StaffId.
            const string sqlText = "UPDATE Shift SET EndTime = GETDATE(), EndStaffID = @FinishStaffID WHERE ID = @ShiftID";

            //  Parameters
            var parameters = new[]
                                 {
                                     new SqlParameter("@ShiftID", shiftId),
                                     new SqlParameter("@FinishStaffID", StaffBean.StaffId)
                                 };

            Common.Common.Sqlexec(sqlText, parameters, 0);
        }

        /// <summary>
        /// 检查指定POS是否存在未结束的班次
        /// </summary>
        /// <param name="posId">POSID</param>
        /// <returns>任何未结束班次 ShidtId ShiftStartTime</returns>
        public static DataTable CheckExistShift(int posId)
        {
            // Returns every open shift on the POS with its ID and StartTime; an empty table means
            // none is open.
            const string strSql = "SELECT ID, StartTime FROM Shift WHERE (POSID = @POSID) AND (EndTime IS NULL)";

            return Common.Common.SqlQueryDt(strSql, new[] { new SqlParameter("@POSID", posId) }, false);
        }

        /// <summary>
        /// 检查本机是否包含Business默认信息，不包含表示必须联机获取一次
        /// </summary>
        /// <returns>True是 False否</returns>
        public static bool CheckExistBusiness()
        {
            const string strSql = "select Count(ID) from Business";

            // The count comes back through SqlGetId and is parsed as an int, so a result of 0
            // means Business data must be fetched first.
            return Convert.ToInt32(Common.Common.SqlGetId(strSql, null, false)) > 0;
        }

        /// <summary>
        /// 调用存储过程 建立新班次
        /// </summary>
        /// <param name="posid">posid</param>
        /// <param name="staffId">staffId</param>
        /// <returns>shiftId</returns>
        public static int NewShift(int posid, int staffId)
        {
            const string proc = "NewShift_Procedure";

            //参数
            SqlParameter[] parameter =
                {
                    new SqlParameter("@EposID", posid),
                    new SqlParameter("@StaffID", staffId)
                };
            // The procedure's numeric result is taken as the new shift id.
            return Convert.ToInt32(Common.Common.SqlSelectNumBySp(proc, parameter, false));
        }
    }
}
