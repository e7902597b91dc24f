/*
 * Reads and writes order data for the point-of-sale data layer through the Common.Common query
 * helpers. It works on two parallel table sets: TempOrders for the order being edited and Orders
 * for the committed copy, linked by TempOrders.RealOrderID. Several methods take the order, staff,
 * shift or order type from the static OrdersBean, StaffBean and LocalBean state rather than from
 * parameters, so that state must describe the current order before they run. Coupon methods keep
 * OrdersBean's coupon fields in step with the stored columns. Postcode lookups fill the local
 * Postcode table from an online source and read it back, and delivery charges are computed from
 * GlobalConfig rows.
 */
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Epos.DAL.Dao
{
	public static class OrdersDao
	{
		/// <summary>
		/// Returns one row for a committed order from Orders, joined to its customer, phone and
		/// address; the customer tables are LEFT OUTER joined, so an order without a customer still
		/// returns a row with nulls in those columns.
		/// </summary>
		public static DataTable GetRealOrderDetail(int orderId)
		{
			// The given id is echoed back as RealOrderID, so callers see the same column layout as
			// GetOrderDetail. Amount nets each transaction's Change out of its Amount, and
			// OnlinePayment sums only PaidType 4 rows. The phone number is returned through the
			// database function DPwdMothod rather than as the raw stored text.
			return Common.Common.SqlQueryDt(string.Format("SELECT Customer.Name, Customer.Credit, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address, CustomerAddress.DeliveryAreaID, Orders.DeliveryCharge, Customer.IsBlocked, Orders.CustomerID, Orders.OrdertypeID, Orders.ReadyTime, {0} AS RealOrderID, Orders.CustomerPhoneID, Orders.CustomerAddressID, Orders.DeliveryAreaID, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (orderId = Orders.ID)) AS Amount,(SELECT SUM(Amount) FROM OrderTransaction WHERE (orderId = Orders.ID) AND PaidType=4) AS OnlinePayment, Orders.CountPrice, Orders.IsWebOrder, Customer.Email,Customer.Pcode,Customer.WebCustomerID, Orders.CreatedTime, Orders.CountComment, Orders.WebOrderID, Orders.tableId, Orders.TableNumber,Orders.CouponID,Orders.CouponEntityID,Orders.CouponDiscount,Orders.CouponDiscountRate, Orders.CouponDiscountValue FROM Orders LEFT OUTER JOIN Customer ON Orders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON Orders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON Orders.CustomerAddressID = CustomerAddress.ID WHERE (Orders.ID = {0})", orderId), null, false);
		}

		/// <summary>
		/// Returns the same shape of row as GetRealOrderDetail, but for an order in TempOrders. It
		/// adds the address's own DeliveryCharge as CustomerDeliveryCharge next to the order's
		/// charge.
		/// </summary>
		public static DataTable GetOrderDetail(int orderId)
		{
			// Payment sums are looked up by TempOrders.RealOrderID, not by the temp id, so they
			// stay null until the temp order is linked to a committed order.
			return Common.Common.SqlQueryDt(string.Format("SELECT Customer.Name, Customer.Credit, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber, CustomerAddress.Address, CustomerAddress.DeliveryAreaID,CustomerAddress.DeliveryCharge as CustomerDeliveryCharge, TempOrders.DeliveryCharge, Customer.IsBlocked, TempOrders.CustomerID, TempOrders.OrdertypeID, TempOrders.ReadyTime, TempOrders.RealOrderID, TempOrders.CustomerPhoneID, TempOrders.CustomerAddressID, TempOrders.DeliveryAreaID, (SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (orderId = TempOrders.RealOrderID)) AS Amount,(SELECT SUM(Amount) FROM OrderTransaction WHERE (orderId = TempOrders.RealOrderID) AND PaidType=4) AS OnlinePayment, TempOrders.CountPrice, IsWebOrder, Customer.Email,Customer.Pcode,Customer.WebCustomerID, TempOrders.CreatedTime, TempOrders.CountComment, TempOrders.WebOrderID, TempOrders.tableId, TempOrders.TableNumber, TempOrders.CouponID, TempOrders.CouponEntityID, TempOrders.CouponDiscount, TempOrders.CouponDiscountRate, TempOrders.CouponDiscountValue FROM TempOrders LEFT OUTER JOIN Customer ON TempOrders.CustomerID = Customer.ID LEFT OUTER JOIN CustomerPhone ON TempOrders.CustomerPhoneID = CustomerPhone.ID LEFT OUTER JOIN CustomerAddress ON TempOrders.CustomerAddressID = CustomerAddress.ID WHERE (TempOrders.ID = {0})", orderId), null, false);
		}

		/// <summary>
		/// Overwrites the customer, phone, address and delivery charge of the given TempOrders row;
		/// the committed Orders row is left unchanged.
		/// </summary>
		public static void UpdateOrder(int orderId, int customerId, int customerPhoneId, int customerAddressId, decimal charge)
		{
			string cmdText = "UPDATE TempOrders SET CustomerID = @customerId, CustomerPhoneID = @customerPhoneId, CustomerAddressID = @customerAddressId, DeliveryCharge = @charge WHERE ID = @orderId";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@customerId", customerId),
				new SqlParameter("@customerPhoneId", customerPhoneId),
				new SqlParameter("@customerAddressId", customerAddressId),
				new SqlParameter("@orderId", orderId),
				new SqlParameter("@charge", charge)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Writes the customer, order type, delivery area, ready time and charge into the
		/// TempOrders row whose id is OrdersBean.OrderId; no order id parameter is taken, so the
		/// bean must already hold the current order.
		/// </summary>
		public static void SetCustomer(int customerId, int customerPhoneId, int customerAddressId, int orderType, int deliveryId, DateTime collectionTime, decimal charge)
		{
			// Stays 0 for a walk-in order (customerId 0), or when the lookup result does not parse
			// as an integer, because TryParse then sets its out value to 0.
			int webCustomerID = 0;
			if (customerId != 0)
			{
				int.TryParse(Common.Common.SqlGetId(string.Format("SELECT WebCustomerID FROM Customer WHERE ID ={0}", customerId), null, false).ToString(), out webCustomerID);
			}
			string text = "UPDATE TempOrders SET CustomerID =@customerId, CustomerphoneID =@customerPhoneId, CustomerAddressID = @customerAddressId, OrderTypeId = @orderType,DeliveryAreaID = @deliveryId, ReadyTime =@ReadyTime, DeliveryCharge =@charge, WebCustomerID=@WebCustomerID WHERE ID = @OrderId";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@ReadyTime", collectionTime),
				new SqlParameter("@OrderId", OrdersBean.OrderId),
				new SqlParameter("@customerId", customerId),
				new SqlParameter("@customerPhoneId", customerPhoneId),
				new SqlParameter("@customerAddressId", customerAddressId),
				new SqlParameter("@orderType", orderType),
				new SqlParameter("@deliveryId", deliveryId),
				new SqlParameter("@charge", charge),
				new SqlParameter("@WebCustomerID", webCustomerID)
			};
			Common.Common.Sqlexec(text, parameters, 0);
		}

		/// <summary>
		/// Creates an empty TempOrders row for this terminal (Common.EposId), the logged-in staff,
		/// the current shift and OrdersBean.OrderType, with StateID 0 and the server's current
		/// time, and returns the new id.
		/// </summary>
		public static int NewOrder()
		{
			// SCOPE_IDENTITY in the same batch returns the id generated by this insert, so the
			// scalar read by SqlGetId is the new row's id.
			string cmdText = "INSERT INTO TempOrders(EposID,OrderOpenStaff,CreatedTime,StateID,ShiftID,OrderTypeId) VALUES({0},{1}, GetDate() ,0 ,{2},{3});SELECT SCOPE_IDENTITY()";
			object[] args = new object[]
			{
				Common.Common.EposId,
				StaffBean.StaffId,
				LocalBean.ShiftId,
				OrdersBean.OrderType
			};
			return Convert.ToInt32(Common.Common.SqlGetId(string.Format(cmdText, args), null, false).ToString());
		}

		/// <summary>
		/// Records a complaint stamped with the server time and the current staff id.
		/// </summary>
		public static void NewCustomerComplain(string customerId, string reason, string solution)
		{
			string cmdText = string.Format("INSERT INTO CustomerComplain(CustomerID,Reason,ComplainTime,Solution,StaffID) VALUES(@CustomerID,@Reason,GetDate(),@Solution,{0})", StaffBean.StaffId);
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@CustomerID", (object)customerId ?? DBNull.Value),
				new SqlParameter("@Reason", reason),
				new SqlParameter("@Solution", solution)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Replaces the solution text of an existing complaint and records the current staff as the
		/// one who updated it.
		/// </summary>
		public static void UpdateCustomerComplain(string solution, int customerComplainId)
		{
			string cmdText = string.Format("UPDATE CustomerComplain SET Solution=@Solution,UpdateStaffID={1} WHERE ID={0}", customerComplainId, StaffBean.StaffId);
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@Solution", solution)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Returns the TraceNum already stored for a web order.
		/// </summary>
		public static string GetTraceNum(int webOrderId)
		{
			string cmdText = "SELECT TraceNum FROM Trace WHERE WebOrderId=@WebOrderID";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@WebOrderID", webOrderId)
			};
			return Common.Common.SqlGetId(cmdText, parameters, false).ToString();
		}

		/// <summary>
		/// Builds a trace number for a local order and stores it in Trace, linked to the order with
		/// WebOrderId 0. The format is the local date as yyMMdd, then today's Orders count padded
		/// to 5 digits, then '0', then the shop id padded to 4 digits. For example, with 12 orders
		/// today and shop id 7, the suffix after the date is "00012" + "0" + "0007". The shop id
		/// comes from GlobalConfig entry 21 via LocalBean.Gc.
		/// </summary>
		public static string GetOrderTraceNum(int orderId)
		{
			string shopId = LocalBean.Gc(21, "IntFlag").ToString();
			string datetime = string.Format("{0:yyMMdd}", DateTime.Now);
			// The datediff on the date part of getDate() counts rows created from midnight today
			// onwards. RIGHT('00000' + ..., 5) left-pads with zeros and keeps the last five
			// characters.
			string cmd = "SELECT RIGHT('00000' + CAST(Count(ID) AS nvarchar), 5)+'0'+RIGHT('0000' + CAST(@ShopID AS nvarchar), 4) FROM Orders WHERE datediff(dd, CONVERT(char(11),getDate() ,120),CreatedTime)>=0";
			SqlParameter[] objp = new SqlParameter[]
			{
				new SqlParameter("@ShopID", shopId)
			};
			string traceNum = datetime + Common.Common.SqlGetId(cmd, objp, false);
			// The insert is skipped when the number already exists, for example when this is
			// called twice before a new order is added. The number is still returned in that case.
			string cmdn = "IF NOT EXISTS (SELECT TraceNum FROM Trace WHERE TraceNum=@TraceNum) INSERT INTO Trace(TraceNum,OrderId,WebOrderId) VALUES(@TraceNum,@OrderID,0)";
			SqlParameter[] objn = new SqlParameter[]
			{
				new SqlParameter("@TraceNum", traceNum),
				new SqlParameter("@OrderID", orderId)
			};
			Common.Common.Sqlexec(cmdn, objn, 0);
			return traceNum;
		}

		/// <summary>
		/// Links the Trace row created for a web order to the local order id. A webOrderId of 0
		/// marks a non-web order and is ignored.
		/// </summary>
		public static void UpdateTrace(int orderId, int webOrderId)
		{
			if (webOrderId != 0)
			{
				string cmdText = "UPDATE Trace SET OrderId=@OrderID WHERE WebOrderId=@webOrderId";
				SqlParameter[] parameters = new SqlParameter[]
				{
					new SqlParameter("@OrderID", orderId),
					new SqlParameter("@webOrderId", webOrderId)
				};
				Common.Common.Sqlexec(cmdText, parameters, 0);
			}
		}

		/// <summary>
		/// Marks the committed order as having a customer-requested receipt.
		/// </summary>
		public static void UpdateOrderReceipt(int orderId)
		{
			Common.Common.Sqlexec(string.Format("UPDATE ORDERS SET IsCusReqReciept = '1' WHERE ID = {0}", orderId), null, 0);
		}

		/// <summary>
		/// Looks up addresses for a postcode in the local Postcode table. Addresslist joins the
		/// non-empty parts with ", " and always ends in "Street, PostTown". HouseNumber uses the
		/// same parts without street and town, and puts no separator before BuildingNumber when
		/// BuildingName or BuildingNumber is empty.
		/// </summary>
		public static DataTable GetStreetByLocal(string postcode)
		{
			string cmdText = "SELECT   OrganisatioName+case when OrganisatioName ='' then '' else ', ' end +DepartmentName + case when DepartmentName ='' then '' else ', ' end + Sub_buildinName+case when Sub_buildinName ='' then '' else ', ' end+BuildingName+case when BuildingName ='' then '' else ', ' end+BuildingNumber+ case when BuildingNumber ='' then '' else ', ' end + Street + ', '  + PostTown AS Addresslist,Street + ', ' + PostTown AS Street,OrganisatioName+case when OrganisatioName ='' then '' else ', ' end +DepartmentName + case when DepartmentName ='' then '' else ', ' end + Sub_buildinName+case when Sub_buildinName ='' then '' else ', ' end+BuildingName+case when BuildingName ='' or BuildingNumber =''  then '' else ', ' end+BuildingNumber as HouseNumber FROM Postcode WHERE Postcode = @Postcode";
			DataTable dataTable;
			using (DataTable dataTable2 = dataTable = Common.Common.SqlQueryDt(cmdText, new SqlParameter[]
			{
				new SqlParameter("@Postcode", postcode)
			}, false))
			{
				return dataTable;
			}
		}

		/// <summary>
		/// Fetches addresses for a postcode from UK_PostcodeBiz, copies each one into the local
		/// Postcode table, and then returns them through the same query that GetStreetByLocal uses.
		/// If the first line of the response is empty, it returns an empty DataTable with no
		/// columns.
		/// </summary>
		public static DataTable GetStreetByNet(string postcode)
		{
			DataTable dataTable = new DataTable();
			string uK_StreetByPostcode = UK_PostcodeBiz.GetUK_StreetByPostcode(postcode);
			// The response holds one address per line.
			string[] array = uK_StreetByPostcode.Split(new char[]
			{
				'\n'
			});
			if (array.Length > 0 && !string.IsNullOrEmpty(array[0]))
			{
				DataTable dataTable2 = new DataTable("dtStreet");
				dataTable2.Columns.Add("Addresslist", Type.GetType("System.String"));
				dataTable2.Columns.Add("Sub_buildinname", Type.GetType("System.String"));
				dataTable2.Columns.Add("HouseNumber", typeof(string));
				dataTable2.Columns.Add("Street", Type.GetType("System.String"));
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					// Each line must hold at least eight '$'-separated fields, in the order
					// building number, sub-building, building name, department, organisation,
					// street, post town, postcode, matching InsertLocalPostCode's parameters.
					string[] array2 = text.Split(new char[]
					{
						'$'
					});
					dataTable2.NewRow();
					array2[0] = (array2[0] ?? "");
					array2[1] = (array2[1] ?? "");
					array2[2] = (array2[2] ?? "");
					array2[3] = (array2[3] ?? "");
					array2[4] = (array2[4] ?? "");
					array2[5] = (array2[5] ?? "");
					array2[6] = (array2[6] ?? "");
					array2[7] = (array2[7] ?? "");
					// Rows are inserted without checking for existing entries, so repeating a
					// lookup for the same postcode stores the addresses again.
					OrdersDao.InsertLocalPostCode(array2[0], array2[1], array2[2], array2[3], array2[4], array2[5], array2[6], array2[7]);
				}
				string cmdText = "SELECT   OrganisatioName+case when OrganisatioName ='' then '' else ', ' end +DepartmentName + case when DepartmentName ='' then '' else ', ' end + Sub_buildinName+case when Sub_buildinName ='' then '' else ', ' end+BuildingName+case when BuildingName ='' then '' else ', ' end+BuildingNumber+ case when BuildingNumber ='' then '' else ', ' end + Street + ', '  + PostTown AS Addresslist,Street + ', ' + PostTown AS Street,OrganisatioName+case when OrganisatioName ='' then '' else ', ' end +DepartmentName + case when DepartmentName ='' then '' else ', ' end + Sub_buildinName+case when Sub_buildinName ='' then '' else ', ' end+BuildingName+case when BuildingName ='' or BuildingNumber =''  then '' else ', ' end+BuildingNumber as HouseNumber FROM Postcode WHERE Postcode = @Postcode";
				SqlParameter[] parameters = new SqlParameter[]
				{
					new SqlParameter("@Postcode", postcode)
				};
				// The returned rows are the ones just stored plus any that were already in the
				// table for this postcode.
				dataTable = Common.Common.SqlQueryDt(cmdText, parameters, false);
			}
			return dataTable;
		}

		/// <summary>
		/// Inserts one address row into the local Postcode table. Its parameter order matches the
		/// field order of GetStreetByNet's response lines.
		/// </summary>
		private static void InsertLocalPostCode(string buildingNumber, string subBuildinname, string buildingName, string departmentName, string organisatioName, string street, string postTown, string postcode)
		{
			string cmdText = "INSERT INTO Postcode(BuildingNumber, Sub_buildinname, buildingname, DepartmentName, OrganisatioName, Street, PostTown, Postcode) VALUES(@BuildingNumber, @Sub_buildinname, @buildingname, @DepartmentName, @OrganisatioName, @Street, @PostTown, @Postcode)";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@BuildingNumber", buildingNumber),
				new SqlParameter("@Sub_buildinname", subBuildinname),
				new SqlParameter("@buildingname", buildingName),
				new SqlParameter("@DepartmentName", departmentName),
				new SqlParameter("@OrganisatioName", organisatioName),
				new SqlParameter("@Street", street),
				new SqlParameter("@PostTown", postTown),
				new SqlParameter("@Postcode", postcode)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Writes the service number and type to the status rows in both TableOrderStatu and
		/// TempTableOrderStatu, and copies the service number into CustomerNum on both Orders and
		/// TempOrders, all keyed by the same orderId. Rows that do not exist in a table are simply
		/// not updated.
		/// </summary>
		public static void UpdateServiceCharge(int orderId, int type, int serviceNum)
		{
			string cmdText = "UPDATE TableOrderStatu SET ServiceNumber=@servicenumber,ServiceType=@servicetype WHERE OrderID=@orderid;update TempTableOrderStatu SET ServiceNumber=@servicenumber,ServiceType=@servicetype WHERE OrderID=@orderid;UPDATE Orders SET CustomerNum=@servicenumber WHERE ID=@orderid;UPDATE TempOrders SET CustomerNum=@servicenumber WHERE ID=@orderid;";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@servicenumber", serviceNum),
				new SqlParameter("@servicetype", type),
				new SqlParameter("@orderid", orderId)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Returns every column of the temp table-status rows for an order; GetServiceInfo is the
		/// same read against the committed table.
		/// </summary>
		public static DataTable GetTempServiceInfo(int orderId)
		{
			string cmdText = "  select  *  from TempTableOrderStatu where OrderID=@orderid";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@orderid", orderId)
			};
			return Common.Common.SqlQueryDt(cmdText, parameters, false);
		}

		public static DataTable GetServiceInfo(int orderId)
		{
			string cmdText = "  select  *  from TableOrderStatu where OrderID=@orderid";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@orderid", orderId)
			};
			return Common.Common.SqlQueryDt(cmdText, parameters, false);
		}

		/// <summary>
		/// Sets the committed order's PointAmount to pointAmount minus the net points (Redeem minus
		/// Issue) over its PointOrder rows. For example, pointAmount 100 with Redeem 30 and Issue
		/// 10 stores 80.
		/// </summary>
		internal static void UpdateBonus(int orderId, decimal pointAmount)
		{
			Common.Common.Sqlexec(string.Format("UPDATE Orders SET PointAmount={0}-(SELECT SUM(Redeem-Issue) FROM PointOrder WHERE OrderId={1}) WHERE Orders.ID = {1}", pointAmount, orderId), null, 0);
		}

		/// <summary>
		/// Returns one row with the summed Redeem and Issue points for an order, read from the temp
		/// point tables when isRealOrder is false and from the committed ones otherwise.
		/// </summary>
		internal static DataTable GetPointDetailByOrderId(int orderId, bool isRealOrder)
		{
			if (!isRealOrder)
			{
				return Common.Common.SqlQueryDt(string.Format("SELECT SUM(TempPointOrder.Redeem) AS Redeem,SUM(TempPointOrder.Issue) AS Issue FROM TempOrders INNER JOIN TempPointOrder ON TempOrders.ID=TempPointOrder.OrderId WHERE TempPointOrder.OrderId= {0}", orderId), null, false);
			}
			return Common.Common.SqlQueryDt(string.Format("SELECT SUM(PointOrder.Redeem) AS Redeem,SUM(PointOrder.Issue) AS Issue FROM Orders INNER JOIN PointOrder ON Orders.ID=PointOrder.OrderId WHERE PointOrder.OrderId= {0}", orderId), null, false);
		}

		public static void InsertPointRecord(int orderId, string pcode)
		{
			Common.Common.Sqlexec("", null, 0);
		}

		/// <summary>
		/// Stores a coupon discount and adjusts Cost. A positive discount is subtracted from Cost.
		/// A zero or negative value adds the previously stored CouponDiscount back to Cost, because
		/// SQL Server evaluates the right-hand side of SET against the row's values before the
		/// update. For example, with Cost 18 and a stored discount of 2, a call with 0 gives Cost
		/// 20 and CouponDiscount 0.
		/// </summary>
		public static void UpdateCouponDiscount(int orderId, int typeId, decimal couponDiscount)
		{
			string cmdText = "";
			if (couponDiscount > 0m)
			{
				cmdText = "UPDATE TempOrders SET CouponDiscount=@couponDiscount, Cost=Cost-@couponDiscount WHERE ID=@orderId";
			}
			else
			{
				cmdText = "UPDATE TempOrders SET CouponDiscount=@couponDiscount, Cost=Cost+CouponDiscount WHERE ID=@orderId";
			}
			// typeId 2 points both statements at the committed Orders table by renaming the table
			// in the SQL text; any other value keeps TempOrders.
			if (typeId == 2)
			{
				cmdText = cmdText.Replace("TempOrders", "Orders");
			}
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@orderId", orderId),
				new SqlParameter("@couponDiscount", couponDiscount)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Applies a coupon to the temp order. It records the coupon and its computed discount in
		/// OrdersBean, then stores the coupon ids, discount, rate and value on the TempOrders row.
		/// Cost is not changed here.
		/// </summary>
		public static void UseCoupon(int orderId, CouponDownModel cpdM)
		{
			OrdersBean.CpUsed = cpdM;
			decimal num = 0m;
			// ClassId 1 is a rate: rate 0.1 on OrderCost 20 gives 2. ClassId 2 is a fixed value
			// capped at the order cost: value 5 on cost 3 gives 3. Any other class gives a
			// discount of 0.
			if (cpdM.ClassId == 1)
			{
				num = cpdM.Rate * OrdersBean.OrderCost;
			}
			else if (cpdM.ClassId == 2)
			{
				num = ((cpdM.Value <= OrdersBean.OrderCost) ? cpdM.Value : OrdersBean.OrderCost);
			}
			OrdersBean.CouponDiscount = num;
			string cmdText = "update TempOrders set CouponEntityID=@CouponEntityID, CouponID=@CouponID, CouponDiscount=@CouponDiscount, CouponDiscountRate=@CouponDiscountRate, CouponDiscountValue=@CouponDiscountValue where ID=@orderId;";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@orderId", orderId),
				new SqlParameter("@CouponEntityID", cpdM.CpEtyId),
				new SqlParameter("@CouponID", cpdM.CouponId),
				new SqlParameter("@CouponDiscount", num),
				new SqlParameter("@CouponDiscountRate", cpdM.Rate),
				new SqlParameter("@CouponDiscountValue", cpdM.Value)
			};
			Common.Common.Sqlexec(cmdText, parameters, 0);
		}

		/// <summary>
		/// Removes a coupon from an order. It first resets the in-memory coupon state in
		/// OrdersBean, then clears the stored coupon columns and returns the discount to Cost.
		/// </summary>
		public static void UndoUseCoupon(int orderId, int type, int shiftId)
		{
			OrdersBean.CpUsed = new CouponDownModel();
			OrdersBean.CouponDiscount = 0m;
			string cmdText = "";
			// Type 2 works on a committed order. It restores Cost and clears the coupon columns on
			// Orders, then logs an IsUse 0 row in CouponUseByPOS carrying OrderID, but only when a
			// coupon entity had been set.
			if (type == 2)
			{
				cmdText = "\r\ndeclare @CpEtyId bigint;\r\ndeclare @CouponDiscount decimal(18,2) = 0;\r\nselect @CpEtyId=CouponEntityID,@CouponDiscount=CouponDiscount from Orders where ID=@OrderID;\r\nupdate Orders set Cost=Cost+@CouponDiscount,CouponEntityID=0,CouponID=0,CouponDiscount=0,CouponDiscountRate=0,CouponDiscountValue=0 where ID=@OrderID; \r\nif(@CpEtyId>0)\r\n\tinsert into CouponUseByPOS(StaffID,ShiftID,TempOrderID,OrderID,CpEtyID,IsUse,Recordtime) values(@StaffID,@ShiftID,null,@OrderID,@CpEtyId,0,GETDATE());\r\nselect @CouponDiscount\r\n";
			}
			else if (type == 1)
			{
				// Type 1 works on a temp order. It clears the coupon columns on TempOrders without
				// touching its Cost, and restores Cost and clears coupon columns only on the
				// linked Orders row when RealOrderID is greater than 0. Any CouponUseByPOS row it
				// logs carries TempOrderID instead of OrderID.
				cmdText = "\r\ndeclare @CpEtyId bigint;\r\ndeclare @realOrderId int;\r\ndeclare @CouponDiscount decimal(18,2) = 0;\r\nselect @CpEtyId=CouponEntityID,@realOrderId=RealOrderID,@CouponDiscount=CouponDiscount from TempOrders where ID=@OrderID;\r\nupdate TempOrders set CouponEntityID=0,CouponID=0,CouponDiscount=0,CouponDiscountRate=0,CouponDiscountValue=0 where ID=@OrderID;\r\nif(@realOrderId>0)\r\n    update Orders set Cost=Cost+@CouponDiscount,CouponEntityID=0,CouponID=0,CouponDiscount=0,CouponDiscountRate=0,CouponDiscountValue=0 where ID=@realOrderId;\r\nif(@CpEtyId>0)\r\n\tinsert into CouponUseByPOS(StaffID,ShiftID,TempOrderID,OrderID,CpEtyID,IsUse,Recordtime) values(@StaffID,@ShiftID,@OrderID,null,@CpEtyId,0,GETDATE());\r\n\r\nselect @CouponDiscount\r\n";
			}
			SqlParameter[] objp = new SqlParameter[]
			{
				new SqlParameter("@StaffID", StaffBean.StaffId),
				new SqlParameter("@OrderID", orderId),
				new SqlParameter("@ShiftID", shiftId)
			};
			Convert.ToDecimal(Common.Common.SqlGetId(cmdText, objp, false));
			// The call is logged with its arguments after the SQL has run.
			Common.Common.SaveLogicText(1, "pos OrdersDao UndoUseCoupon orderId:" + orderId + "  type:" + type + "  shiftId:" + shiftId, true);
		}

		/// <summary>
		/// Copies the order type, phone and address from OrdersBean onto the TempOrders row whose
		/// id is OrdersBean.OrderId.
		/// </summary>
		internal static void UpdateOrderInfo()
		{
			string cmdText = "UPDATE TempOrders SET OrderTypeID = @OrderType, CustomerPhoneID = @CustomerPhoneID, CustomerAddressID = @CustomerAddressID WHERE ID = @ID";
			List<SqlParameter> list = new List<SqlParameter>();
			list.Add(new SqlParameter("@OrderType", OrdersBean.OrderType));
			list.Add(new SqlParameter("@CustomerPhoneID", OrdersBean.CustomerPhoneId));
			list.Add(new SqlParameter("@CustomerAddressID", OrdersBean.CustomerAddressId));
			list.Add(new SqlParameter("@ID", OrdersBean.OrderId));
			Common.Common.Sqlexec(cmdText, list, 0);
		}

		internal static decimal SetDelivery(decimal distance, decimal orderCost)
		{
			return 0m;
		}

		/// <summary>
		/// Computes a delivery charge from seven GlobalConfig rows. Because they are sorted by ID,
		/// the row positions map to IDs 11, 12, 23, 70, 71, 100 and 113 in that order, and fewer
		/// rows make the indexing throw. If the query returns null, or anything inside the try
		/// throws, defaultCharge is returned.
		/// </summary>
		public static decimal GetDeliveryChargeByDistance(decimal distance, decimal orderCost, decimal defaultCharge)
		{
			DeliveryModel deliveryModel = new DeliveryModel();
			decimal result;
			using (DataTable dataTable = Common.Common.SqlQueryDt("SELECT IntFlag, FloatFlag, TextFlag FROM GlobalConfig WHERE ID IN (11,12,23,70,71,100,113) ORDER BY ID", null, false))
			{
				if (dataTable == null)
				{
					result = defaultCharge;
				}
				else
				{
					try
					{
						// Flag columns are compared with a boxed short, so only a smallint 1 (or 0
						// for cp) matches; any other stored type counts as not set.
						deliveryModel.umo = (dataTable.Rows[5]["IntFlag"].Equals((short)1) ? 1 : 0);
						deliveryModel.mo = (dataTable.Rows[5]["FloatFlag"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dataTable.Rows[5]["FloatFlag"]));
						deliveryModel.mt = (dataTable.Rows[5]["TextFlag"].Equals(DBNull.Value) ? "" : dataTable.Rows[5]["TextFlag"].ToString());
						deliveryModel.cp = (dataTable.Rows[1]["IntFlag"].Equals((short)0) ? 1 : 0);
						deliveryModel.um = (dataTable.Rows[2]["IntFlag"].Equals((short)1) ? 1 : 0);
						deliveryModel.mc = (dataTable.Rows[2]["FloatFlag"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dataTable.Rows[2]["FloatFlag"]));
						deliveryModel.dc = (dataTable.Rows[0]["FloatFlag"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dataTable.Rows[0]["FloatFlag"]));
						deliveryModel.dDis = (dataTable.Rows[3]["FloatFlag"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dataTable.Rows[3]["FloatFlag"]));
						deliveryModel.dUnit = (dataTable.Rows[3]["IntFlag"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dataTable.Rows[3]["IntFlag"]));
						deliveryModel.fpd = (dataTable.Rows[4]["FloatFlag"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dataTable.Rows[4]["FloatFlag"]));
						decimal num;
						if (decimal.TryParse(dataTable.Rows[4]["TextFlag"].ToString().Trim(), out num))
						{
							deliveryModel.maxDis = num;
						}
						// miniRound is the rounding step, defaulting to 0.1 when null and rounded
						// to one decimal place.
						deliveryModel.miniRound = Math.Round(dataTable.Rows[6]["FloatFlag"].Equals(DBNull.Value) ? new decimal(1, 0, 0, false, 1) : Convert.ToDecimal(dataTable.Rows[6]["FloatFlag"]), 1);
						deliveryModel.roundType = (dataTable.Rows[6]["IntFlag"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dataTable.Rows[6]["IntFlag"]));
						// dUnit 0 uses the distance as given, and dUnit 1 multiplies it by 1.609.
						switch (deliveryModel.dUnit)
						{
						case 0:
							deliveryModel.tDis = distance;
							break;
						case 1:
							deliveryModel.tDis = distance * 1609m / 1000m;
							break;
						}
						deliveryModel.cost = orderCost;
						// num2 is the distance beyond the free distance dDis, floored at 0.
						decimal num2 = (deliveryModel.tDis - deliveryModel.dDis > 0m) ? (deliveryModel.tDis - deliveryModel.dDis) : 0m;
						// The base charge dc is kept only when cp is 1, and it is waived even then
						// when um is 1 and the order cost reaches mc. When cp is 0 the base charge
						// is always 0.
						if (deliveryModel.cp == 1)
						{
							if (deliveryModel.um == 1 && deliveryModel.cost >= deliveryModel.mc)
							{
								deliveryModel.dc = 0m;
							}
						}
						else
						{
							deliveryModel.dc = 0m;
						}
						// Each unit of extra distance costs fpd. For example, dc 2.00, dDis 3, fpd
						// 0.5 and distance 5 give num2 2 and tdc 3.00.
						deliveryModel.tdc = ((num2 > 0m) ? (deliveryModel.dc + num2 * deliveryModel.fpd) : deliveryModel.dc);
						// roundType 2 rounds to a whole amount, using miniRound's fractional part
						// as the threshold. With miniRound 0.5, 3.2 goes down to 3 and 3.6 goes up
						// to 4.
						if (deliveryModel.roundType == 2)
						{
							deliveryModel.tdc = Math.Round(deliveryModel.tdc, 1);
							if (deliveryModel.tdc % 1m < deliveryModel.miniRound % 1m)
							{
								deliveryModel.tdc = Math.Floor(deliveryModel.tdc);
							}
							else
							{
								deliveryModel.tdc = Math.Floor(deliveryModel.tdc) + 1m;
							}
							// Adding 0.001 before rounding to two places changes nothing for a
							// one-decimal amount; the result keeps two decimals, such as 4.00.
							deliveryModel.tdc = Math.Round(deliveryModel.tdc + new decimal(1, 0, 0, false, 3), 2);
						}
						else if (deliveryModel.miniRound.Equals(new decimal(1, 0, 0, false, 1)) || deliveryModel.miniRound.Equals(0m))
						{
							deliveryModel.tdc = Math.Round(Math.Round(deliveryModel.tdc, 1) + new decimal(1, 0, 0, false, 3), 2);
						}
						else
						{
							// For other steps, d is the charge rounded to one decimal place, and
							// it is then moved to a multiple of miniRound.
							decimal d = Math.Round(deliveryModel.tdc, 1);
							if (deliveryModel.roundType == 1)
							{
								// roundType 1 rounds up to the next multiple. For example, d 3.2
								// with step 0.5 has remainder 0.2, so 0.3 is added, giving 3.50.
								deliveryModel.tdc = Math.Round(Math.Round(d + ((d % deliveryModel.miniRound == 0m) ? 0m : (deliveryModel.miniRound - d % deliveryModel.miniRound)), 1) + new decimal(1, 0, 0, false, 3), 2);
							}
							else
							{
								// Any other roundType rounds down by dropping the remainder, so
								// 3.2 with step 0.5 gives 3.00.
								deliveryModel.tdc = Math.Round(Math.Round(d - d % deliveryModel.miniRound, 1) + new decimal(1, 0, 0, false, 3), 2);
							}
						}
						result = deliveryModel.tdc;
					}
					catch (Exception ex)
					{
						Common.Common.SaveLogicText(1, ex.ToString(), true);
						result = defaultCharge;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns every column of the temp payment transaction rows for an order.
		/// </summary>
		public static DataTable GetTempPayTransaction(int orderId)
		{
			string cmdText = "select * from TempPayTransaction where OrderID=@orderId";
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@orderId", orderId)
			};
			return Common.Common.SqlQueryDt(cmdText, parameters, false);
		}
	}
}
