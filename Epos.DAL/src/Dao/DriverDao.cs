/*
 * Reads and updates delivery orders and the drivers assigned to them, using static methods that
 * each build one SQL batch and pass it to the Common.Common query and exec helpers. The order
 * listings and reports are limited to the current business through the Shift join on
 * Bean.LocalBean.BusinessId. Assigning orders sets Orders.DriverID and IsShipment, adds
 * DriverSendOrder rows and refreshes the driver's DriverLogin row. The cancel methods reset
 * DriverID and IsShipment, while GetTraceNumByDriverId and DeleteDriverSend remove DriverSendOrder
 * rows. Comma-separated ID lists from callers go through ToIdList before they reach IN clauses,
 * and GetReport turns three aggregate result sets into a printable three-column summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace Epos.DAL.Dao
{
  /// <summary>
  /// Holds no state of its own. Each call reads Bean.LocalBean.BusinessId when it builds its SQL,
  /// so a change there takes effect on the next call.
  /// </summary>
  public static class DriverDao
  {
      /// <summary>
      /// Returns every open delivery order (OrderTypeID 2, not canceled, not yet shipped) for the
      /// business, oldest first. The INNER JOIN on CustomerAddress drops orders that have no
      /// address row. IsPay totals Amount minus Change over the order's transactions and is 1 when
      /// that covers Cost, or Cost plus DeliveryCharge when TypeString is '1'. For example, Cost 20
      /// and charge 3 with 25 paid and 2 change gives 23 - 23 = 0, so IsPay is 1. An order with no
      /// transactions gets a NULL sum and therefore 0. InDayNumber 7 is shown as 'D0007'.
      /// </summary>
      public static DataTable GetDeliveryOrder()
      {
          return Common.Common.SqlQueryDt(string.Format(@"SELECT (SELECT CASE WHEN SUM(OrderTransaction.Amount - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge ELSE Orders.Cost END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address, Orders.DeliveryCharge, Orders.CreatedTime, Orders.Cost FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.IsShipment = 0) AND (Shift.BusinessID = {0}) ORDER BY Orders.CreatedTime", Bean.LocalBean.BusinessId));
      }

      /// <summary>
      /// Pages the same open-order set in two round trips. The first query takes pageSize IDs after
      /// skipping the first currentPage * pageSize IDs by CreatedTime, so currentPage counts from
      /// zero. With page 2 and size 10, it skips 20 and takes the next 10. The second batch returns
      /// two tables: the full rows for those IDs, and a count (Num) of all matching orders for the
      /// pager.
      /// </summary>
      public static DataSet GetDeliveryOrder(int currentPage, int pageSize)
      {
          DataTable dt = Common.Common.SqlQueryDt(string.Format(@"select top {1}  Orders.id FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.IsShipment = 0) AND (Shift.BusinessID = {0}) and Orders.id not in (select top {2}  Orders.id FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.IsShipment = 0) AND (Shift.BusinessID = {0}) ORDER BY Orders.CreatedTime)  ORDER BY Orders.CreatedTime", Bean.LocalBean.BusinessId, pageSize, currentPage * pageSize));
          // The leading "0" keeps the IN list syntactically valid when the page is empty. A page
          // holding orders 15 and 16 becomes "0,15,16".
          StringBuilder sb = new StringBuilder("0");
          foreach (DataRow row in dt.Rows)
          {
              sb.Append("," + row["ID"]);
          }
          // Unlike the unpaged overload, the amount due here adds ServiceFee, PaymentFee and
          // DepositPrice, with NULL read as 0. The returned Cost column also includes
          // DepositPrice.
          return Common.Common.SqlQuery(string.Format(@"SELECT (SELECT CASE WHEN SUM(OrderTransaction.Amount - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge +(CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END) +(CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) ELSE Orders.Cost+(CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address, Orders.DeliveryCharge, Orders.CreatedTime, ((CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) + Orders.Cost) as Cost FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.IsShipment = 0) AND (Shift.BusinessID = {0}) and Orders.ID in ({1}) ORDER BY Orders.CreatedTime;Select Count(distinct Orders.ID) as Num FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.IsShipment = 0) AND (Shift.BusinessID = {0})", Bean.LocalBean.BusinessId, sb));
      }

      /// <summary>
      /// Lists staff whose role has access-control entry 9 and who are not deleted, with an IsIn
      /// flag. In auto mode, only staff with a DriverSendOrder row are returned, all with IsIn
      /// false. Otherwise every such staff member is returned with IsIn true, except those holding
      /// DriverSendOrder rows.
      /// </summary>
      public static DataTable GetDrivers(bool isAutoDriver)
      {
          if (isAutoDriver)
          {
              return
                  Common.Common.SqlQueryDt(
                      "SELECT DISTINCT Staff.ID, Staff.Name, Staff.StaffNo, CAST(0 AS BIT) As IsIn FROM Staff INNER JOIN RoleAccessControl ON Staff.RoleID = RoleAccessControl.RoleID INNER JOIN DriverSendOrder ON Staff.ID = DriverSendOrder.DriverID WHERE (RoleAccessControl.AccessControlID = 9) AND (Staff.IsDeleted = 0)");
          }
          DataTable dtResult;
          // One batch, two tables: table 0 holds the candidate drivers with IsIn preset to true,
          // and table 1 holds the distinct driver IDs that currently have DriverSendOrder rows.
          using (DataSet drivers = Common.Common.SqlQuery("SELECT Staff.ID, Staff.Name, Staff.StaffNo, CAST(1 AS BIT) As IsIn  FROM Staff INNER JOIN RoleAccessControl ON Staff.RoleID = RoleAccessControl.RoleID WHERE (RoleAccessControl.AccessControlID = 9) AND (Staff.IsDeleted = 0);SELECT DISTINCT DriverID FROM DriverSendOrder"))
          {
              foreach (DataRow row in drivers.Tables[1].Rows)
              {
                  // Looks up the driver row in memory. Only the first match is flipped, and a
                  // DriverSendOrder driver who is not in table 0 is ignored.
                  DataRow[] r = drivers.Tables[0].Select("ID=" + row["DriverID"]);
                  if (r.Length > 0)
                  {
                      r[0]["IsIn"] = false;
                  }
              }
              dtResult = drivers.Tables[0];
          }
          return dtResult;
      }

      /// <summary>
      /// Reads the distinct staff who have a DriverLogin row for the current business. The query
      /// applies no date filter, so the result depends on which DriverLogin rows exist.
      /// </summary>
      public static DataTable GetTodayDrivers
      {
          get
          {
              return
                  Common.Common.SqlQueryDt(string.Format("SELECT Distinct Staff.ID, Staff.Name, Staff.StaffNo FROM DriverLogin INNER JOIN Staff ON DriverLogin.DriverID = Staff.ID WHERE (DriverLogin.BusinessId = {0})", Bean.LocalBean.BusinessId));
          }
      }

      /// <summary>
      /// True when the order exists and is canceled or shipped. The SqlGetId result is compared
      /// with the string "0", which the code treats as no matching row.
      /// </summary>
      public static bool IsCancelOrShipmentOrder(int orderId)
      {
          return !Common.Common.SqlGetId(string.Format("SELECT ID FROM Orders WHERE (ID={0}) AND (IsCanceled='true' OR IsShipment='true') ", orderId)).Equals("0");
      }

      /// <summary>
      /// Looks staff up by staff number with a parameterized query. When a row is found, it fills
      /// the driver value, marks it in and stamps SignTime and InOutTime with the local clock. With
      /// no match, the freshly constructed value comes back untouched.
      /// </summary>
      public static Bean.DriverBean.StDriverStaff GetDriverName(string staffNo)
      {
          Bean.DriverBean.StDriverStaff driver = new Bean.DriverBean.StDriverStaff();
          const string strSql = "SELECT ID, Name, staffNo FROM Staff WHERE staffNo=@StaffNo";
          using (DataTable dt = Common.Common.SqlQueryDt(strSql, new[] { new SqlParameter("@StaffNo", staffNo) }))
          {
          if (dt.Rows.Count > 0)
          {
              driver.DriverId = Convert.ToInt32(dt.Rows[0]["ID"]);
              driver.DriverName = dt.Rows[0]["Name"].ToString();
              driver.IsIn = true;
              driver.SignTime = DateTime.Now;
              driver.InOutTime = DateTime.Now;
              driver.StaffNo = dt.Rows[0]["staffNo"].ToString();
          }
          }
          return driver;
      }

      /// <summary>
      /// Assigns one order to a driver and marks it shipped, then refreshes the driver's
      /// DriverLogin row. Unlike CreateDriverReportDetail, this adds no DriverSendOrder row.
      /// </summary>
      public static void ShipmentReport(int orderId, int driverId)
      {
          Common.Common.Sqlexec(string.Format("UPDATE Orders SET DriverID = {1}, IsShipment='true' WHERE ID = {0}", orderId, driverId));
          DriverLogin(driverId);
      }

      /// <summary>
      /// Returns a single order to the unassigned, unshipped state by setting DriverID to 0. Any
      /// DriverSendOrder rows for it are left as they are.
      /// </summary>
      public static void CancelSelectedOrderReport(int orderId)
      {
          Common.Common.Sqlexec(string.Format("UPDATE Orders SET IsShipment='false', DriverID = 0 WHERE ID={0}",
              orderId));
      }

      /// <summary>
      /// Does the same reset as CancelSelectedOrderReport for every numeric ID in the
      /// comma-separated list.
      /// </summary>
      public static void CancelSelectedOrder(string idList)
      {
          Common.Common.Sqlexec(string.Format("Update Orders SET IsShipment='false', DriverID = 0 WHERE ID IN ({0});", ToIdList(idList)));
      }

      /// <summary>
      /// In one batch, marks the listed orders shipped under the driver and inserts a
      /// DriverSendOrder row for each listed ID that exists in Orders, then refreshes DriverLogin.
      /// Calling it again for the same order adds another row, which the DISTINCT in GetDrivers
      /// absorbs.
      /// </summary>
      public static void CreateDriverReportDetail(int driverId, string idList)
      {
          Common.Common.Sqlexec(string.Format("UPDATE Orders SET DriverID = {1}, IsShipment='true' WHERE ID IN ({0});" +
            "INSERT INTO DriverSendOrder(DriverID,OrderID) SELECT {1}, Orders.ID AS OrderID FROM Orders WHERE ID IN ({0})", ToIdList(idList), driverId));
          DriverLogin(driverId);
      }

      /// <summary>
      /// Orders assigned to the driver but not yet marked shipped, for the current business. The
      /// LEFT joins keep orders without an address, customer or phone, with those columns as NULL.
      /// </summary>
      public static DataTable GetUnGoOrdersByDriverId(int driverId)
      {
          return Common.Common.SqlQueryDt(string.Format(@"SELECT (SELECT CASE WHEN SUM(OrderTransaction.Amount - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge ELSE Orders.Cost END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, CustomerAddress.Address, Orders.DeliveryCharge, Orders.CreatedTime, Orders.TypeString, Orders.Cost, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber FROM Orders LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.IsShipment = 0) AND (Shift.BusinessID = {1}) AND (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.DriverID = {0}) ORDER BY Orders.CreatedTime", driverId, Bean.LocalBean.BusinessId));
      }

      /// <summary>
      /// Like GetUnGoOrdersByDriverId, but for orders already marked shipped. Cost includes
      /// DepositPrice, and Amount is converted to decimal(18,2) before the subtraction.
      /// </summary>
      public static DataTable GetDriverSendOrder(int driverId)
      {
          return Common.Common.SqlQueryDt(string.Format(@"SELECT (SELECT CASE WHEN SUM(Convert(decimal(18,2),OrderTransaction.Amount) - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge ELSE Orders.Cost END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, CustomerAddress.Address, Orders.DeliveryCharge, Orders.CreatedTime, Orders.TypeString, ((CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) + Orders.Cost) as Cost, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber FROM Orders LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Orders.IsShipment = 1) AND (Shift.BusinessID = {1}) AND (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.DriverID = {0}) ORDER BY Orders.CreatedTime", driverId, Bean.LocalBean.BusinessId));
      }

      /// <summary>
      /// Returns three tables for the driver within the current business. Table 0 holds totals over
      /// non-canceled delivery orders. Table 1 lists every delivery order, canceled ones included,
      /// with the fields the per-order loops need. Table 2 holds a 'pay' row and an 'unpay' row.
      /// </summary>
      private static DataSet GetReport(int driverid)
      {
          // In table 2, an order counts as paid when anything has been paid or nothing is due, and
          // contributes PayAmount minus its delivery charge, which is zeroed when TypeString is
          // NULL. It counts as unpaid when the payments, with NULL read as 0, fall short of cost,
          // and contributes cost plus charge minus paid. For example, cost 20, charge 3 and 10
          // paid adds 13 to unpaid.
          return
              Common.Common.SqlQuery(string.Format(@"SELECT SUM(Orders.DeliveryCharge) as CustomerDeliveryCharge, COUNT(Orders.ID) AS ordersNum, Sum(Orders.Cost+(CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END)) AS CostTotal FROM Orders INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = {1}) AND (Orders.IsCanceled = 0) AND (Orders.OrderTypeID = 2) AND (Orders.DriverID = {0});
SELECT Orders.CreatedTime, Orders.IsCanceled, Orders.TypeString,Orders.DeliveryCharge FROM Orders INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = {1}) AND (Orders.OrderTypeID = 2) AND (Orders.DriverID = {0});
select 'pay', count(orders.id) as num, sum(PayAmount - DeliveryCharge) as cost from (select orders.ID,case when TypeString is null then 0 else orders.DeliveryCharge end as DeliveryCharge,cost+(CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) as cost,(SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) as PayAmount from orders INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = {1}) AND (Orders.OrderTypeID = 2) AND (orders.DriverID = {0})) as Orders  where PayAmount>0 or cost=0
	union 
select 'unpay' ,count(orders.id) as num,sum(cost + DeliveryCharge - PayAmount) as cost from (select orders.ID,case when TypeString is null then 0 else orders.DeliveryCharge end as DeliveryCharge,cost+(CASE WHEN Orders.ServiceFee IS NULL THEN 0 ELSE Orders.ServiceFee END)+(CASE WHEN Orders.PaymentFee IS NULL THEN 0 ELSE Orders.PaymentFee END) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) as cost,ISNULL((SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)),0) as PayAmount from orders INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (Shift.BusinessID = {1}) AND (Orders.OrderTypeID = 2) AND (orders.DriverID = {0})) as Orders where PayAmount<cost", driverid, Bean.LocalBean.BusinessId));
      }

      /// <summary>
      /// Builds a three-column string table (label, count, amount) from the private GetReport. The
      /// rows run: header, totals, delivery-charge lines, paid and unpaid lines, and a closing
      /// balance. Blocks are skipped when their source table has no rows.
      /// </summary>
      public static DataTable GetReport(string driverName, int driverid)
      {
          DataSet ds = GetReport(driverid);
          DataTable dt = new DataTable();
          dt.Columns.Add("Str1", Type.GetType("System.String"));
          dt.Columns.Add("Str2", Type.GetType("System.String"));
          dt.Columns.Add("Str3", Type.GetType("System.String"));
          // dFloat totals the configured per-order amounts, dCdpFloat totals delivery charges on
          // TypeString '1' orders, and dOwe is the paid-orders amount. All three are subtracted
          // from sumCost in the closing balance.
          decimal dFloat = 0;
          decimal dCdpFloat = 0;
          decimal sumCost = 0;
          decimal dOwe = 0;
          DataRow dr = dt.NewRow();
          dr[0] = "--------------------";
          dr[1] = driverName;
          dr[2] = "------------";
          dt.Rows.Add(dr);
          if (ds.Tables[0].Rows.Count > 0)
          {
              dr = dt.NewRow();
              dr[0] = "Total:";
              dr[1] = ds.Tables[0].Rows[0]["ordersNum"] ?? 0;
              sumCost = ds.Tables[0].Rows[0]["CostTotal"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["CostTotal"]);
              // The Total amount is the fee-inclusive cost plus all delivery charges, with a NULL
              // aggregate treated as 0. For example, 80.00 in cost and 6.00 in charges prints
              // 86.00 after MonetaryUnit.
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", sumCost + (ds.Tables[0].Rows[0]["CustomerDeliveryCharge"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["CustomerDeliveryCharge"])));
              dt.Rows.Add(dr);
              decimal dTemp = ds.Tables[0].Rows[0]["CustomerDeliveryCharge"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["CustomerDeliveryCharge"]);
              dr = dt.NewRow();
              dr[0] = "Customer Paid DC**";
              dr[1] = "";
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", dTemp);
              dt.Rows.Add(dr);
          }
          if (ds.Tables[1].Rows.Count > 0)
          {
              dr = dt.NewRow();
              dr[0] = "Shop Paid DC**:";
              // When the ChargeAll setting's IntFlag equals the short value 1, canceled orders
              // also count towards the amount below. The comparison is made against a boxed short.
              bool chargeAll = Bean.LocalBean.Gc(Epos.Bean.SystemConfigId.ChargeAll, "IntFlag").Equals((short) 1);
              foreach (DataRow dr2 in ds.Tables[1].Rows)
              {
                  if (chargeAll || !Convert.ToBoolean(dr2["IsCanceled"]))
                  {
                      // Only orders whose TypeString is not "2" earn the amount, and that includes
                      // orders with a NULL TypeString. Each one adds the CdpFloatOp or
                      // CdpFloatComso FloatFlag value, depending on IsNowInArea for its
                      // CreatedTime.
                      if (!dr2["TypeString"].Equals("2"))
                      {
                          dFloat += Bean.DriverBean.IsNowInArea(Convert.ToDateTime(dr2["CreatedTime"])) ? Convert.ToDecimal(Bean.LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatOp, "FloatFlag")) : Convert.ToDecimal(Bean.LocalBean.Gc(Epos.Bean.SystemConfigId.CdpFloatComso, "FloatFlag"));
                      }
                  }
              }
              dr[1] = "";
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", dFloat);
              dt.Rows.Add(dr);
              dr = dt.NewRow();
              dr[0] = "DC** Paid To Shop:";
              // This loop has no IsCanceled check, so canceled TypeString "1" orders add their
              // DeliveryCharge too.
              foreach (DataRow dr2 in ds.Tables[1].Rows)
              {
                  if (dr2["TypeString"].Equals("1"))
                  {
                      dCdpFloat += Convert.ToDecimal(dr2["DeliveryCharge"]);
                  }

              }
              dr[1] = "";
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", dCdpFloat);
              dt.Rows.Add(dr);
          }
          if (ds.Tables[2].Rows.Count > 0)
          {
              dr = dt.NewRow();
              dr[0] = "Paid Orders Excl CDC**";
              // Rows[0] is read as the 'pay' row and Rows[1] as the 'unpay' row of the UNION. Only
              // the paid amount is kept in dOwe for the balance.
              dr[1] = ds.Tables[2].Rows[0]["num"] ?? 0;
              dOwe = ds.Tables[2].Rows[0]["cost"].Equals(DBNull.Value) ? 0 :
                  Convert.ToDecimal(ds.Tables[2].Rows[0]["cost"]);
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", dOwe);
              dt.Rows.Add(dr);
              dr = dt.NewRow();
              dr[0] = "Unpaid Orders Excl CDC**";
              dr[1] = ds.Tables[2].Rows[1]["num"] ?? 0;
              dr[2] = Common.Common.MonetaryUnit + string.Format("{0:F2}", ds.Tables[2].Rows[1]["cost"] ?? 0);
              dt.Rows.Add(dr);
          }
          // The balance is the fee-inclusive cost minus the three running totals, printed without
          // MonetaryUnit. For example, 100 - 6 - 9 - 50 gives 35.00. The row is left out when
          // sumCost is 0.
          if (sumCost != 0)
          {
              dr = dt.NewRow();
              dr[0] = "Outstanding Balance";
              dr[1] = "";
              dr[2] = string.Format("{0:F2}", sumCost - dFloat - dCdpFloat - dOwe);
              dt.Rows.Add(dr);
          }
          return dt;
      }

      /// <summary>
      /// Records a settlement for each listed order whose outstanding amount is positive. The row
      /// has PaidType 1, Change 0, the current server time, and the driver ID as StaffID. The
      /// amount due includes the fees and deposit, plus DeliveryCharge when TypeString is '1'. Past
      /// payments are subtracted, with NULL read as 0. For example, 23 due with 10 paid inserts 13,
      /// and fully paid orders get no row.
      /// </summary>
      public static void PayDriver(int driverid, string idList)
      {
          Common.Common.Sqlexec(string.Format(@"INSERT INTO OrderTransaction (OrderID, PaidType, Amount, PaidTime, StaffID, Change) SELECT ID, PaidType, Amount, PaidTime, StaffID, Change FROM (SELECT ID, 1 AS PaidType, CASE WHEN TypeString = '1' THEN COST + DeliveryCharge+(case when ServiceFee is null then 0 else ServiceFee end)+(case when PaymentFee is null then 0 else PaymentFee end) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) ELSE COST+(case when ServiceFee is null then 0 else ServiceFee end)+(case when PaymentFee is null then 0 else PaymentFee end) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) END - (SELECT CASE WHEN SUM(Amount-Change) is null THEN 0 ELSE SUM(Amount-Change) END FROM OrderTransaction WHERE OrderID = Orders.ID) AS Amount, GetDate() AS PaidTime, {1} AS StaffID, 0 AS Change FROM Orders WHERE Orders.ID IN ({0})) AS TB1 WHERE Amount>0", ToIdList(idList), driverid));
      }

      /// <summary>
      /// Searches the business's non-canceled delivery orders, shipped or not, newest first, then
      /// pages them the same way as the paged GetDeliveryOrder. The name, address and phone
      /// arguments must not be null; an empty string turns that filter off. Otherwise each becomes
      /// a contains match wrapped in % signs.
      /// </summary>
      public static DataSet GetOrderPageByCustomer(string customerName, string address, string customerPhone, int currentPage, int pageSize)
      {
          string sqlWhere = "";
          if (customerName.Length > 0)
          {
              sqlWhere += " AND (Customer.Name LIKE @CustomerName) ";
          }
          if (address.Length > 0)
          {
              sqlWhere += " AND (CustomerAddress.Address LIKE @Address) ";
          }
          if (customerPhone.Length > 0)
          {
              // The phone filter runs on the stored PhoneNumberText after it has passed through
              // [dbo].[DPwdMothod], so it matches what the listings display in their phone
              // columns.
              sqlWhere += " AND ([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') LIKE @Phone) ";
          }
          string strSql = "Select top {1} Orders.ID FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.ShiftID IN (SELECT ID FROM Shift WHERE (BusinessID = {0}))) {3} and Orders.ID not in (Select top {2} Orders.ID FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.ShiftID IN (SELECT ID FROM Shift WHERE (BusinessID = {0}))) {3} ORDER BY Orders.CreatedTime DESC) ORDER BY Orders.CreatedTime DESC";
          // All three parameters are always supplied, even when sqlWhere does not refer to them.
          // The same filter fragment appears in both the outer query and the skip subquery, so
          // paging works over the filtered set.
          DataTable dt = Common.Common.SqlQueryDt(string.Format(strSql, Bean.LocalBean.BusinessId, pageSize, currentPage * pageSize, sqlWhere), new[] { new SqlParameter("@CustomerName", "%" + customerName + "%"), new SqlParameter("@Address", "%" + address + "%"), new SqlParameter("@Phone", "%" + customerPhone + "%") });
          StringBuilder sb = new StringBuilder("0");
          foreach (DataRow row in dt.Rows)
          {
              sb.Append("," + row["ID"]);
          }
          dt.Dispose();
          // Fetches the full rows for the page's IDs and applies the filters again. The count
          // query that follows uses the same filters, so Num matches the searched set rather than
          // all orders.
          string sql = string.Format(@"SELECT (SELECT CASE WHEN SUM(OrderTransaction.Amount - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge ELSE Orders.Cost END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, Orders.Cost, Orders.CreatedTime, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, Orders.CustomerID, CustomerAddress.GoogleMapAddress, CustomerAddress.Address, Orders.DeliveryCharge, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') AS phone, Orders.IsShipment, Customer.Name FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.ShiftID IN (SELECT ID FROM Shift WHERE (BusinessID = {0}))) and Orders.ID in ({1}) ", Bean.LocalBean.BusinessId, sb);
          sql += sqlWhere;
          sql += " ORDER BY Orders.CreatedTime DESC;";
          sql += string.Format(@"Select count(Orders.ID) as Num FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID WHERE (Orders.OrderTypeID = 2) AND (Orders.IsCanceled = 0) AND (Orders.ShiftID IN (SELECT ID FROM Shift WHERE (BusinessID = {0}))) {1}", Bean.LocalBean.BusinessId, sqlWhere);
          // Fresh SqlParameter objects are built for this second command instead of reusing the
          // first set.
          return Common.Common.SqlQuery(sql, new[] { new SqlParameter("@CustomerName", "%" + customerName + "%"), new SqlParameter("@Address", "%" + address + "%"), new SqlParameter("@Phone", "%" + customerPhone + "%") });
      }

      /// <summary>
      /// Inserts or refreshes the driver's DriverLogin row for the current business, setting
      /// LoginTime to the server time. This keeps one row per driver and business pair.
      /// </summary>
      private static void DriverLogin(int driverId)
      {
          Common.Common.Sqlexec(string.Format("IF NOT EXISTS (SELECT ID FROM DriverLogin WHERE DriverID = {0} AND BusinessID = {1}) INSERT INTO DriverLogin(DriverID, LoginTime, BusinessId) Values ({0}, GetDate(), {1}) ELSE UPDATE DriverLogin SET LoginTime = GetDate() WHERE DriverID = {0} AND BusinessID = {1}", driverId, Bean.LocalBean.BusinessId));
      }

      /// <summary>
      /// Orders currently listed in DriverSendOrder for the driver. It has no business, shipment or
      /// cancel filter, and the INNER JOIN on CustomerAddress drops orders without an address.
      /// </summary>
      public static DataTable GetDriverSendById(int driverId)
      {
          const string strSql = @"SELECT (SELECT CASE WHEN SUM(OrderTransaction.Amount - OrderTransaction.Change) - (CASE WHEN Orders.TypeString = '1' THEN Orders.Cost + Orders.DeliveryCharge ELSE Orders.Cost END) >= 0 THEN 1 ELSE 0 END AS IsPay FROM OrderTransaction WHERE (OrderID = Orders.ID)) AS IsPay, Orders.ID, 'D' + RIGHT('00000' + CAST(Orders.InDayNumber AS nvarchar), 4) AS InDayNumber, Customer.Name, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address, Orders.DeliveryCharge, Orders.CreatedTime, Orders.Cost FROM Orders INNER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID LEFT JOIN Customer ON Orders.CustomerID = Customer.ID LEFT JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID INNER JOIN Shift ON Orders.ShiftID = Shift.ID WHERE Orders.ID IN (SELECT OrderID FROM DriverSendOrder WHERE DriverID=@DriverID)";
          return Common.Common.SqlQueryDt(strSql, new[] { new SqlParameter("@DriverID", driverId) });
      }

      /// <summary>
      /// Trace rows for the listed order IDs, with cost, charge and customer details. Orders
      /// without a Trace row are left out by the inner join.
      /// </summary>
      public static DataTable GetTraceNumByOrderId(string idlist)
      {
          return
              Common.Common.SqlQueryDt(string.Format(
                  "Select TraceNum,Orders.Cost,Orders.DeliveryCharge,Trace.WebOrderID,Trace.OrderID,Customer.Name,Customer.Email from Orders inner join Trace on Orders.ID=Trace.OrderId left join Customer on Orders.CustomerID=Customer.ID where Orders.ID in ({0})",
                  ToIdList(idlist)));
      }

      /// <summary>
      /// Looks up by web order ID in Trace alone. The constant 0 columns give it the same column
      /// shape as the other two trace lookups.
      /// </summary>
      public static DataTable GetTraceNumByWebId(string idlist)
      {
          return
              Common.Common.SqlQueryDt(string.Format(
                  "Select TraceNum,0 as Cost,0 as DeliveryCharge,Trace.WebOrderID,Trace.OrderID,0 as Name,0 as Email from  Trace where Trace.WebOrderID in ({0})",
                  ToIdList(idlist)));

      }

      /// <summary>
      /// Reads the trace rows for every order in the driver's DriverSendOrder list, then deletes
      /// that list in the same batch. A second call for the same driver finds nothing until new
      /// assignments are made.
      /// </summary>
      public static DataTable GetTraceNumByDriverId(int driverId)
      {
          return
              Common.Common.SqlQueryDt(
                  string.Format(
                      "Select TraceNum,Orders.Cost,Orders.DeliveryCharge,Trace.WebOrderID,Trace.OrderID,Customer.Name,Customer.Email from Orders inner join DriverSendOrder on DriverSendOrder.OrderID=Orders.id inner join Trace on Orders.ID=Trace.OrderId left join Customer on Orders.CustomerID=Customer.ID where DriverSendOrder.DriverID={0};DELETE FROM DriverSendOrder WHERE DriverID={0}",
                      driverId));
      }

      /// <summary>
      /// Reads WebOrderID from TempOrders for the order and converts the SqlGetId result with
      /// Convert.ToInt32.
      /// </summary>
      public static int GetWebIdById(int orderId)
      {
          const string strSwl = "Select WebOrderID from TempOrders where TempOrders.ID=@ID";
          return Convert.ToInt32(Common.Common.SqlGetId(strSwl, new[] { new SqlParameter("@ID", orderId) }));
      }

      /// <summary>
      /// Removes one driver-order pairing from DriverSendOrder. Orders.DriverID and IsShipment are
      /// not changed.
      /// </summary>
      public static void DeleteDriverSend(int driverId, int orderId)
      {
          const string strSql = "DELETE FROM DriverSendOrder WHERE DriverID=@DriverID AND OrderID=@OrderID";
          Common.Common.Sqlexec(strSql, new[] { new SqlParameter("@DriverID",driverId),new SqlParameter("@OrderID",orderId) });
      }

      /// <summary>
      /// The same staff filter as GetDrivers, without the IsIn column or any DriverSendOrder check.
      /// </summary>
      public static DataTable GetAllDrivers()
      {
          return Common.Common.SqlQueryDt("SELECT Staff.ID, Staff.Name, Staff.StaffNo FROM Staff INNER JOIN RoleAccessControl ON Staff.RoleID = RoleAccessControl.RoleID WHERE (RoleAccessControl.AccessControlID = 9) AND (Staff.IsDeleted = 0)");
      }

      /// <summary>
      /// Reads PointId from TempPointOrder for the order and converts the SqlGetId result with
      /// Convert.ToInt32.
      /// </summary>
      public static int GetPointIdById(int orderId)
      {
          const string strSwl = "Select PointId from TempPointOrder where TempPointOrder.OrderId=@ID";
          return Convert.ToInt32(Common.Common.SqlGetId(strSwl, new[] { new SqlParameter("@ID", orderId) }));
      }

      /// <summary>
      /// Rebuilds a comma-separated ID list from only the parts that parse as a long once trimmed.
      /// For example, " 12, x ,7" becomes "12,7". Null or empty input comes back unchanged.
      /// </summary>
      private static string ToIdList(string idList)
      {
          if (string.IsNullOrEmpty(idList))
          {
              return idList;
          }
          List<string> ids = new List<string>();
          foreach (string part in idList.Split(','))
          {
              long id;
              if (long.TryParse(part.Trim(), out id))
              {
                  ids.Add(id.ToString());
              }
          }
          return string.Join(",", ids.ToArray());
      }

  }
}
