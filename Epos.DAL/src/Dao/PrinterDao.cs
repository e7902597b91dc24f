/*
 * Reads order, payment and print-layout data used for printing, and keeps the PT_WinPrinter rows
 * of this POS up to date. Most methods query through Common.Common helpers. GetPrinter,
 * GetDefaultPrinter and GetCurrentDefaultPrinter instead filter the cached LocalBean.DtPrinter
 * table, so they return nothing until that table has been loaded. GetOrderPrinterMessage runs
 * three queries in one batch, then writes PaidType and NoCash into the order row from the payment
 * totals. Common.Common.EposId stands for the current POS throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Dao
{
    public static class PrinterDao
    {
        /// <summary>
        /// 获取订单打印信息
        /// </summary>
        /// <returns></returns>
        internal static DataSet GetOrderPrinterMessage(int orderId)
        {
            // The first result set holds the order header. COST adds the cost, the delivery charge
            // and the fees that may be null. The transaction join can repeat rows, so TOP 1 by
            // latest PaidTime picks the row of the most recent payment, which supplies
            // EndStaffName. The second set holds net amounts paid (Amount minus Change) per
            // PaidType. The third holds point totals. PaidType and NoCash are selected as zero
            // placeholders and filled in below.
            using (DataSet ds =
                     Common.Common.SqlQuery(string.Format("SELECT TOP (1) Orders.TableID,Orders.ID,Orders.OrderTypeID,IsWebOrder,IsCanceled, " +
                  "Orders.Cost + Orders.DeliveryCharge + (CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) + (CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) as COST, Orders.CreatedTime, Orders.CustomerID, " +
                  "Orders.DeliveryCharge,Orders.CustomerPhoneID, Orders.CustomerAddressID, " +
                  "Orders.InDayNumber, Orders.BillComment, Staff.TrueName AS OrderOpenStaff, " +
                  "Orders.ReadyTime, Orders.ReferenceID, Orders.Vat, Orders.CountPrice, " +
                  "(case when Orders.CustomerName is null or len(Orders.CustomerName)=0 then Customer.Name else Orders.CustomerName end) as Name, " +
                  "[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber,[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText2,'PHONE_KEY_PLACEHOLDER') as PhoneNumber2, " +
                  "CustomerAddress.Address,CustomerAddress.Distance, " +
                  "Staff1.TrueName AS EndStaffName, 0 AS PaidType, " +
                  "CAST(0 AS MONEY) AS NoCash, DeliveryArea.AreaName, " +
                  "Trace.TraceNum,Orders.CountComment, " +
                  "Orders.EarnBonus, Orders.PointAmount,Orders.Bonus, Orders.TableNumber, " +
                  "Orders.Calorie,Orders.CouponID,Orders.CouponEntityID,Orders.CouponDiscount,Orders.CouponDiscountRate,Orders.CouponDiscountValue, " +
                  "Orders.PaymentFee,Orders.ServiceFee,Orders.DepositPrice,Orders.CouponEasydishPay,Orders.IsJusteat,Orders.JusteatNumber " +
                  "FROM Orders " +
                  "LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID " +
                  "LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID " +
                  "LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID " +
                  "LEFT OUTER JOIN DeliveryArea ON CustomerAddress.DeliveryAreaID = DeliveryArea.ID " +
                  "INNER JOIN Staff ON Orders.OrderOpenStaff = Staff.ID " +
                  "LEFT OUTER JOIN OrderTransaction ON Orders.ID = OrderTransaction.OrderID " +
                  "LEFT OUTER JOIN Staff AS Staff1 ON OrderTransaction.StaffID = Staff1.ID " +
                  "LEFT OUTER JOIN Trace ON Orders.ID = Trace.OrderID and Orders.WebOrderId=Trace.WebOrderId " +
                  "WHERE (Orders.ID = {0}) ORDER BY OrderTransaction.PaidTime DESC;" +
                  "SELECT SUM(Amount-Change) AS PayCount, PaidType " +
                  "FROM OrderTransaction WHERE (OrderID = {0}) AND (Amount <> 0) AND(Amount IS NOT NULL) AND (Change IS NOT NULL) " +
                  "GROUP BY PaidType;" +
                  "SELECT SUM(PointOrder.Issue) as Issue,SUM(PointOrder.Redeem) as Redeem FROM Orders " +
                  "INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId " +
                  "WHERE PointOrder.OrderId={0}", orderId), null, false)
                )
            {
                decimal paycount = 0;
                // For an unknown order id the set is returned as is, with an empty first table and
                // no payment figures filled in.
                if (ds.Tables[0].Rows.Count == 0) return ds;
                // noncash starts at the order total and becomes the unpaid balance below.
                decimal noncash = Convert.ToDecimal(ds.Tables[0].Rows[0]["Cost"]);
                foreach (DataRow r in ds.Tables[1].Rows)
                {
                    // A null PayCount is rewritten to 0, so callers reading the second table
                    // always see a number.
                    if (!r["PayCount"].Equals(DBNull.Value))
                    {
                        paycount += Convert.ToDecimal(r["PayCount"]);
                    }
                    else
                    {
                        r["PayCount"] = 0;
                    }
                }
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Sets 0 when nothing is paid, 1 when part is paid and 2 when the order is
                    // fully paid or overpaid. For example, with Cost 20, payments of 15 give
                    // PaidType 1 and NoCash 5, while payments of 25 give PaidType 2 and NoCash 0.
                    if (paycount == 0)
                    {
                        ds.Tables[0].Rows[0]["PaidType"] = 0;
                    }
                    else if (paycount < Convert.ToDecimal(ds.Tables[0].Rows[0]["Cost"]))
                    {
                        ds.Tables[0].Rows[0]["PaidType"] = 1;
                    }
                    else
                    {
                        ds.Tables[0].Rows[0]["PaidType"] = 2;
                    }
                }
                else
                {
                    ds.Tables[0].Rows[0]["PaidType"] = 0;
                }
                // The outstanding amount is clamped at zero, so overpayment never shows as a
                // negative value.
                ds.Tables[0].Rows[0]["NoCash"] = noncash < paycount ? 0 : noncash - paycount;
                return ds;
            }
        }

        internal static String GetPosName()
        {
            // Reads the PosName of the current POS as a single value and returns its string form.
            return Common.Common.SqlGetId("SELECT PosName FROM Pos WHERE ID = " + Common.Common.EposId, null, false).ToString();
        }

        internal static DataTable GetPrinterByClassType(string orderType)
        {
            // Returns the distinct logical printer ids that have printing switched on for the
            // given order type.
            return Common.Common.SqlQueryDt("SELECT Distinct PT_LogicPrinterID FROM PT_OT_ClassType WHERE (IsPrint = 1) AND (OrderTypeID = @OrderTypeID) ",
                    new[] { new SqlParameter("@OrderTypeID", orderType) }, false);
        }

        internal static DataTable GetReminderPrinterByClassType(string orderType, int classTypeid)
        {
            // Same as GetPrinterByClassType, but it also narrows to one dish class type. The class
            // type id is joined into the SQL text rather than passed as a parameter.
            return
                Common.Common.SqlQueryDt("SELECT Distinct PT_LogicPrinterID FROM PT_OT_ClassType WHERE (IsPrint = 1) AND (OrderTypeID = @OrderTypeID) AND (ClassTypeID = " + classTypeid + ")",
                                           new[] { new SqlParameter("@OrderTypeID", orderType) }, false);
        }

        internal static int[] GetPrinterWidth()
        {
            // Index 0 comes from PrintContent row 38 and index 1 from row 43. The defaults 270 and
            // 15 stay only when a row is missing. If BodyText is not numeric, TryParse writes 0
            // over the default.
            int[] width = { 270, 15 };
            using (DataTable wdt = Common.Common.SqlQueryDt("SELECT ID, BodyText FROM PrintContent WHERE (ID = 38) OR (ID = 43)", null, false))
            {
                for (int j = 0; j < wdt.Rows.Count; j++)
                {
                    if (wdt.Rows[j]["ID"].Equals(38))
                    {
                        int.TryParse(wdt.Rows[j]["BodyText"].ToString(), out width[0]);
                    }
                    else if (wdt.Rows[j]["ID"].Equals(43))
                    {
                        int.TryParse(wdt.Rows[j]["BodyText"].ToString(), out width[1]);
                    }
                }
            }
            return width;
        }

        internal static String GetPrinterStoreName()
        {
            string name = "";
            // Concatenates BodyText from rows 1, 2 and 3 in the order the query returns them, with
            // no separator, skipping null and empty values. If none has text the result is "".
            using (DataTable dt = Common.Common.SqlQueryDt("SELECT ID, BodyText FROM PrintContent WHERE ID IN (1,2,3)", null, false))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!dt.Rows[i]["BodyText"].Equals(DBNull.Value) && !dt.Rows[i]["BodyText"].ToString().Equals(""))
                    {
                        name += dt.Rows[i]["BodyText"].ToString();
                    }
                }
            }
            return name;
        }

        internal static IEnumerable<StPrinter> GetPrinter(int logicPrinterId, int posId)
        {
            var list = new List<StPrinter>();
            // Filters the cached printer table by logical printer id. When posId is greater than 0
            // it also filters by POS; with 0 or less, matching printers on every POS are returned.
            // An empty list comes back when the cache is missing or empty.
            if (LocalBean.DtPrinter != null && LocalBean.DtPrinter.Rows.Count != 0)
            {
                DataRow[] r =
                    LocalBean.DtPrinter.Select("PrinterID = '" + logicPrinterId + "'" +
                                               (
                                                posId > 0 ? " and PosId=" + posId : "")
                       );
                foreach (DataRow dr in r)
                {
                    list.Add(new StPrinter
                    {
                        Name = dr["WinPrinterName"].ToString(),
                        PrinterIp = dr["IpInfor"].ToString(),
                        PosId = Common.Common.ToInt32(dr["PosId"]),
                        IsPos = false,
                        IsLabelPrinter = !dr["IsLabelPrinter"].Equals(DBNull.Value) && Convert.ToBoolean(dr["IsLabelPrinter"])
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// 获得小票默认的打印机
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printerId"></param>
        /// <param name="posId"></param>
        /// <param name="printerIp"></param>
        public static bool GetDefaultPrinter(out string printerName, out int printerId, out int posId, out string printerIp)
        {
            var result = false;
            printerIp = "";
            printerName = "";
            printerId = 0;
            posId = 0;
            if (LocalBean.DtPrinter != null && LocalBean.DtPrinter.Rows.Count != 0)
            {
                // Takes the first row flagged as the default shift printer on any POS. printerIp
                // stays empty when that printer belongs to this POS, which lets callers tell a
                // local printer from a remote one. When there is no match, the method returns
                // false and leaves the outputs as "" and 0.
                DataRow[] r = LocalBean.DtPrinter.Select("DefaultShiftPrinter='true'");
                if (r.Length > 0)
                {
                    printerName = r[0]["WinPrinterName"].ToString();
                    printerId = Convert.ToInt32(r[0]["PrinterID"]);
                    posId = Convert.ToInt32(r[0]["PosId"]);
                    printerIp = posId == Common.Common.EposId ? "" : r[0]["IPInfor"].ToString();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 获得当前Pos的默认打印机
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public static bool GetCurrentDefaultPrinter(out string printerName, out int printerId)
        {
            var result = false;
            printerName = "";
            printerId = 0;
            if (LocalBean.DtPrinter != null && LocalBean.DtPrinter.Rows.Count != 0)
            {
                // Same lookup as GetDefaultPrinter, limited to rows of this POS, and no IP is
                // returned.
                DataRow[] r = LocalBean.DtPrinter.Select("DefaultShiftPrinter='true' and PosId=" + Common.Common.EposId);
                if (r.Length > 0)
                {
                    printerName = r[0]["WinPrinterName"].ToString();
                    printerId = Convert.ToInt32(r[0]["PrinterID"]);
                    result = true;
                }
            }
            return result;
        }

        public static void UpdateWinPrinter(IList<string> alNew, IList<int> alDelete)
        {
            var tranSql = new List<BatchSql>();
            // Each new name reuses the first remaining id in alDelete and renames that row,
            // removing the id from the caller's list. Once the ids run out, new rows are inserted
            // with SerialID set to this POS. For example, new {A, B, C} with ids {7, 9} renames 7
            // to A and 9 to B, then inserts C.
            for (int i = 0; i < alNew.Count; i++)
            {
                var bs = new BatchSql();
                if (alDelete.Count != 0)
                {
                    bs.SqlText = string.Format("UPDATE PT_WinPrinter SET WinPrinterName = @PrinterName WHERE ID = {0}", alDelete[0]);
                    alDelete.Remove(alDelete[0]);
                }
                else
                {
                    bs.SqlText = string.Format("INSERT INTO PT_WinPrinter(SerialID, WinPrinterName) Values ('{0}',@PrinterName)", Common.Common.EposId);
                }
                bs.Sp = new[] { new SqlParameter("@PrinterName", alNew[i]) };
                tranSql.Add(bs);
            }
            // Ids left over after every new name is placed get SerialID '-1', which detaches them
            // from any POS. For example, new {A} with ids {7, 9, 11} renames 7 and detaches 9 and
            // 11.
            if (alDelete.Count != 0)
            {
                var sb = new StringBuilder();
                for (int i = 0; i < alDelete.Count; i++)
                {
                    sb.Append(("," + alDelete[i]));
                }
                // Remove(0, 1) drops the leading comma, turning ",9,11" into "9,11" for the IN
                // list.
                if (sb.Length != 0) tranSql.Add(new BatchSql { SqlText = string.Format("Update PT_WinPrinter SET SerialID = '-1' WHERE ID IN ({0})", sb.Remove(0, 1)) });
            }
            // All renames, inserts and detaches run as one batch.
            Common.Common.SqlBatchExec(tranSql, false);
        }

        internal static object GetOrderItems(int orderid, bool isOnlyNew, string seatList)
        {
            // Counts items as Items times DishQuantity for top-level lines, leaving out Advanced
            // values 3 and 6. Suite children are counted as Items times their own quantity times
            // the parent's quantity. With isOnlyNew, both parts also require DishQuantity = 0. The
            // raw scalar object is returned unchanged.
            if (isOnlyNew)
            {
                return Common.Common.SqlGetId(string.Format("SELECT SUM(CASE WHEN ItemCount IS NULL THEN 0 ELSE ItemCount END) AS Expr1 FROM " +
                                                            "(SELECT SUM(Items * DishQuantity) AS ItemCount FROM OrderDetail WHERE (OrderID = {0}) AND (Advanced <> 3) AND (Advanced <> 6) AND (SuiteID = 0) AND (Items IS NOT NULL) AND (DishQuantity = 0) UNION " +
                                                            "SELECT SUM(OD1.Items * OD1.DishQuantity * OD2.DishQuantity) AS ItemCount FROM OrderDetail AS OD1 INNER JOIN OrderDetail AS OD2 ON OD1.SuiteID = OD2.ID WHERE (OD1.OrderID = {0}) AND (OD2.OrderID = {0}) AND (OD1.SuiteID <> 0) AND (OD1.Items IS NOT NULL) AND (OD1.DishQuantity = 0)) AS Table1", orderid), null, false);
            }
            return Common.Common.SqlGetId(string.Format("SELECT SUM(CASE WHEN ItemCount IS NULL THEN 0 ELSE ItemCount END) AS Expr1 FROM " +
                                                           "(SELECT SUM(Items * DishQuantity) AS ItemCount FROM OrderDetail WHERE (OrderID = {0}) AND (Advanced <> 3) AND (Advanced <> 6) AND (SuiteID = 0) AND (Items IS NOT NULL) UNION " +
                                                           "SELECT SUM(OD1.Items * OD1.DishQuantity * OD2.DishQuantity) AS ItemCount FROM OrderDetail AS OD1 INNER JOIN OrderDetail AS OD2 ON OD1.SuiteID = OD2.ID WHERE (OD1.OrderID = {0}) AND (OD2.OrderID = {0}) AND (OD1.SuiteID <> 0) AND (OD1.Items IS NOT NULL)) AS Table1", orderid), null, false);
        }

        internal static System.Data.DataSet GetPrinterPar(int orderTypeId, int logicPrinterId)
        {
            // Runs four queries for one order type and logical printer: the class types to print
            // ordered by display position, the contribute settings, the content lines with their
            // fonts, and the regions.
            DataSet ds = Common.Common.SqlQuery(string.Format("SELECT PT_OT_ClassType.OrderTypeID, PT_OT_ClassType.ClassTypeID, "
                  + "PT_OT_ClassType.IsPrintSeparator FROM PT_OT_ClassType INNER JOIN "
                  + "DishClassType ON "
                  + "PT_OT_ClassType.ClassTypeID = DishClassType.ID WHERE "
                  + "(PT_OT_ClassType.IsPrint = 1) AND (PT_OT_ClassType.OrderTypeID = {0}) AND (PT_OT_ClassType.PT_LogicPrinterID = {1}) ORDER BY DishClassType.DisplayPoisition; "
                  + "SELECT * FROM PT_OT_Contribute WHERE (OrderTypeID = {0}) AND (PT_LogicPrinterID = {1});"
                  + "SELECT b.ID as PrintContentID,a.Allignment, b.Comment, b.BodyText, b.HasAlign, b.HasBlank, FontFamily, FontSize, FontStyle, FontColor "
                  + "FROM PT_OT_PrintContent a "
                  + "INNER JOIN PrintContent b on a.PrintContentID=b.ID "
                  + "LEFT OUTER JOIN Fonts on a.FontsID=Fonts.ID "
                  + "WHERE (a.OrderTypeID={0}) AND (a.PT_LogicPrinterID={1});"
                  + "SELECT b.ID as RegionID, b.Comment, a.IsPrint FROM PT_OT_REgion a INNER JOIN OrderRegion b on a.OrderRegionID=b.ID "
                  + "WHERE (a.OrderTypeID={0}) AND (a.PT_LogicPrinterID={1})",
                   orderTypeId, logicPrinterId), null, false);
            // Names the tables PT, Contribute, Content and Region so that callers can index them
            // by name. This relies on all four result sets being present.
            ds.Tables[0].TableName = "PT";
            ds.Tables[1].TableName = "Contribute";
            ds.Tables[2].TableName = "Content";
            ds.Tables[3].TableName = "Region";
            return ds;
        }

        public static DataTable GetPrinterByPosId(int posId)
        {
            // Lists this POS's Windows printers with IsExist set to false, a column the caller can
            // mark while comparing against installed printers.
            return
                Common.Common.SqlQueryDt(
                    String.Format(
                        "SELECT ID, WinPrinterName, CAST(0 AS BIT) AS IsExist FROM PT_WinPrinter WHERE SerialID = {0}",
                        posId), null, false);
        }

        public static DataTable GetPaidDetail(int orderid)
        {
            // Returns every payment row in time order with the order total repeated on each row.
            // Here the delivery charge is added only for order types 5 and 2, whereas
            // GetOrderPrinterMessage always adds it.
            return Common.Common.SqlQueryDt(string.Format("SELECT PaidTime,PaidType,Amount,Change,(CASE WHEN Orders.OrderTypeID=5 or Orders.OrderTypeID=2 THEN Orders.Cost+Convert(decimal(18, 2), DeliveryCharge) ELSE Orders.Cost  END) + (CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) + (CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) AS Cost FROM OrderTransaction LEFT JOIN Orders ON Orders.ID=OrderTransaction.OrderID WHERE OrderID = {0}  ORDER BY PaidTime ASC", orderid), null, false);
        }
    }
}
