/*
 * Gives the point-of-sale screens static data-access calls for dining areas, tables, seats and
 * orders. Each call builds one SQL statement or batch and hands it to Common.Common, which runs it
 * and returns a DataTable, a success flag or a single scalar. Areas and tables are only flagged as
 * removed (IsUse, IsDelete), and the listing queries filter on those flags. Many order calls work
 * on either the Temp tables or the permanent tables, chosen by a type argument or by replacing
 * table names in the SQL text. Seat numbers carry their table, since dividing one by 100 gives the
 * table ID, and an order stays open until EndOrder writes a status-4 row, which the open-order
 * queries exclude.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Epos.DAL.Common;
using System.Data.SqlTypes;
namespace Epos.DAL.Dao
{
    /// <summary>
    /// Stateless holder of SQL for areas, tables, seats and orders; the methods share no fields, so
    /// they can be called in any order, and where one method's output feeds another (ToNumberList
    /// into the IN lists, EndOrder into the open-order filters) that is noted at the call.
    /// </summary>
    public static class TableDao
    {
        #region 获取桌台相关信息

        /// <summary>
        /// 获取所有区域列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllAreaList()
        {
            // Only areas whose IsUse flag is 1 are listed, so areas hidden by DeleteArea drop out
            // here and in GetAreaInfoById.
            string sql = "SELECT ID,AreaName,bgImage FROM TableArea WHERE IsUse=1 ";
            return Common.Common.SqlQueryDt(sql);
        }
        /// <summary>
        /// 获取区域信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAreaInfoById(int areaId)
        {
            // Returns an empty table both for an unknown ID and for an area already hidden by
            // DeleteArea, because of the IsUse filter.
            string sql = "SELECT ID,AreaName,bgImage FROM TableArea WHERE IsUse=1 AND ID=@Id";
            SqlParameter[] param = {new SqlParameter("@Id", areaId) };
            return Common.Common.SqlQueryDt(sql, param);
        }
        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="areaName">区域名称</param>
        /// <param name="fileByte">背景图二进制流</param>
        /// <returns></returns>
        public static bool AddArea(string areaName, byte[] fileByte)
        {
            // New areas start active; the string 'TRUE' is converted by SQL Server to bit 1, which
            // is what the IsUse=1 filters elsewhere match.
            string sql = "INSERT INTO TableArea (AreaName,bgImage,IsUse) VALUES (@Name,@bgImg,'TRUE') ";
            SqlParameter[] param = { new SqlParameter("@Name", areaName), new SqlParameter("@bgImg", fileByte) };
            return Common.Common.Sqlexec(sql, param);

        }
        /// <summary>
        /// 修改区域
        /// </summary>
        /// <param name="areaName">区域名称</param>
        /// <param name="fileByte">背景图二进制流</param>
        /// <returns></returns>
        public static bool EditArea(string areaName, byte[] fileByte, int areaId)
        {
            // The IsUse=1 condition means a hidden area is left unchanged; the image column is
            // overwritten with whatever byte array is passed, so callers keeping the old image
            // must pass it again.
            string sql = "UPDATE TableArea SET AreaName=@Name,bgImage=@bgImg WHERE IsUse=1 AND ID=@Id";
            SqlParameter[] param = { new SqlParameter("@Name", areaName), new SqlParameter("@Id", areaId), new SqlParameter("@bgImg", fileByte) };
            return Common.Common.Sqlexec(sql, param);
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static bool DeleteArea(int areaId)
        {
            // Soft delete: the row stays so tables whose AreaID points at it keep a valid
            // reference, but it no longer appears in the area queries.
            string sql = "UPDATE TableArea SET IsUse=0 WHERE ID=@Id";
            SqlParameter[] param = { new SqlParameter("@Id", areaId) };
            return Common.Common.Sqlexec(sql, param);
        }
        #endregion
        #region 新建编辑删除桌台信息

        /// <summary>
        /// 添加桌台
        /// </summary>
        /// <param name="tabName">桌台名称</param>
        /// <param name="tabCapacity">桌台容量</param>
        /// <param name="startX">开始X坐标</param>
        /// <param name="startY">开始Y坐标</param>
        /// <param name="tabHeight">桌台高度</param>
        /// <param name="tabWidth">桌台宽度</param>
        /// <param name="tabAreaId">桌台所属区域ID</param>
        /// <param name="tabStatu">桌台状态ID</param>
        /// <param name="tabShape">桌台形状</param>
        /// <returns></returns>
        public static bool AddTable(string tabName, int tabCapacity, int startX, int startY, int tabHeight, int tabWidth, int tabAreaId, int tabStatu, int tabShape)
        {
            // IsDelete starts as 'FALSE' so the new table passes the IsDelete filters used by the
            // edit, drag, status and listing calls.
            string sql = @"INSERT INTO TableStatus (TableName,Capacity,StartX,StartY,Height,Width,AreaID,TableStatuID,TableShape,IsDelete) VALUES (@name,@capacity,@startx,@starty,@height,@width,@areaid,@statu,@shape,'FALSE') ";
            SqlParameter[] param = {new SqlParameter("@name",tabName),new SqlParameter("@capacity",tabCapacity),
                                    new SqlParameter("@startx",startX),new SqlParameter("@starty",startY),
                                    new SqlParameter("@height",tabHeight),new SqlParameter("@width",tabWidth),
                                    new SqlParameter("@areaid",tabAreaId),new SqlParameter("@statu",tabStatu),new SqlParameter("@shape",tabShape)};
            return Common.Common.Sqlexec(sql, param);
        }
        /// <summary>
        /// 删除桌台
        /// </summary>
        /// <param name="tabId">要删除的桌台ID</param>
        /// <returns></returns>
        public static bool DeleteTable(int tabId)
        {
            // Soft delete that only touches a live row; a second call on the same ID matches no
            // row.
            string sql = "UPDATE TableStatus SET IsDelete='TRUE' WHERE ID=@tabId AND IsDelete='FALSE'";
            SqlParameter[] param = { new SqlParameter("@tabId", tabId) };
            return Common.Common.Sqlexec(sql, param);
        }
        /// <summary>
        ///  修改桌台
        /// </summary>
        /// <param name="tabName"></param>
        /// <param name="tabCapacity"></param>
        /// <param name="tabId"></param>
        /// <returns></returns>
        public static bool EditTable(string tabName, int tabCapacity, int tabId)
        {
            // Only the name and capacity can be edited here; position moves through DragTable and
            // size, shape and area are fixed at creation.
            string sql = "UPDATE TableStatus SET TableName=@tablename,Capacity=@capacity WHERE ID=@tabId AND IsDelete='FALSE'";
            SqlParameter[] param = { new SqlParameter("@tablename", tabName), new SqlParameter("@capacity", tabCapacity), new SqlParameter("@tabId", tabId) };
            return Common.Common.Sqlexec(sql, param);
        }
        /// <summary>
        /// 拖动改变坐标
        /// </summary>
        /// <param name="startX">X坐标偏移量</param>
        /// <param name="startY">Y坐标偏移量</param>
        /// <param name="tabId">桌台ID</param>
        public static bool DragTable(int startX, int startY, int tabId)
        {
            // The values are offsets added to the stored position, not absolute coordinates: a
            // table at StartX 100 dragged by -15 ends at 85, so the caller must pass the drag
            // distance.
            string sql = "UPDATE TableStatus SET StartX+=@startX,StartY+=@startY WHERE ID=@tabId AND IsDelete='FALSE'";
            SqlParameter[] param = { new SqlParameter("@startX", startX), new SqlParameter("@startY", startY), new SqlParameter("@tabId", tabId) };
            return Common.Common.Sqlexec(sql, param);
        }
        #endregion
        #region 改变桌台状态信息

        /// <summary>
        /// 更改桌台状态
        /// </summary>
        /// <param name="tabId">桌台ID</param>
        /// <param name="statu">桌台状态</param>
        public static void ChangeTableStatu(int tabId, int statu)
        {
            // IsDelete=0 matches the same bit the other calls write as 'FALSE'; the result of
            // Sqlexec is ignored, so callers get no sign of whether a row changed.
            string sql = "UPDATE TableStatus SET TableStatuID=@tablestatu WHERE ID=@tabId AND IsDelete=0";
            SqlParameter[] param = { new SqlParameter("@tablestatu", statu), new SqlParameter("@tabId", tabId) };
            Common.Common.Sqlexec(sql, param);
        }
        #endregion
        #region 获取桌台信息
        /// <summary>
        /// 获取桌台信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetTable()
        {
            // Returns every live table across all areas; TableStatuID here matches the ID column
            // of GetTableConfig, which gives the colour for that status.
            string sql = "SELECT ID, TableName, Capacity, StartX, StartY, Height, Width, TableStatuID, AreaID,TableShape"
                + " FROM TableStatus"
                + " WHERE IsDelete = 0";
            return Common.Common.SqlQueryDt(sql);
        }
        /// <summary>
        /// 桌台状态配置
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetTableConfig()
        {
            // Inner join, so a status whose ColorID has no Colors row is left out of the mapping.
            string sql = "SELECT TableStatuColor.ID, Colors.RGBString "
                + "FROM TableStatuColor "
                + "INNER JOIN Colors"
                + "        ON TableStatuColor.ColorID = Colors.ID";
            return Common.Common.SqlQueryDt(sql);
        }
        #endregion
        #region Waitor相关
        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetStaff()
        {
            // Lists only non-deleted staff whose RoleID is one of the three values in the filter.
            string sql = @"SELECT ID,Name,RoleID,TrueName,StaffNo,IsUsepwd FROM Staff WHERE IsDeleted=0 AND (RoleID=3 OR RoleID=4 OR RoleID=5)";
            return Common.Common.SqlQueryDt(sql);
        }

        /// <summary>
        /// 更改订单人数
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="num"></param>
        public static void UpdateOrderPeopleNum(int orderId, int num)
        {
            // Writes the same count into both TableNumber and CustomerNum of the temporary order;
            // AddOrderPeopleNum instead adds to the permanent Orders row.
            string sql = string.Format("UPDATE TempOrders SET TableNumber={1},CustomerNum={1} WHERE ID={0}", orderId, num);
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 更新订单总价
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="cost"></param>
        public static void UpdateOrderCost(int orderId, decimal cost)
        {
            // Replaces the stored cost rather than adding to it, so the caller passes the full new
            // total.
            string sql = "UPDATE TempOrders SET Cost=@cost WHERE ID=@orderId";
            SqlParameter[] param = { new SqlParameter("@orderId", orderId), new SqlParameter("@cost", cost) };
            Common.Common.Sqlexec(sql, param);
        }
        #endregion
        #region 确认桌台
        #region 单桌菜单

        /// <summary>
        /// 插入订单选的位置
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="tableId"></param>
        /// <param name="seatNo"></param>
        public static void InsertTableOrder(int orderId, int tableId, int seatNo)
        {
            // Each seat taken by a temporary order gets one row, starting unpaid (IsPay 0), which
            // is what GetOrderSeat with type 1 reads back.
            string sql = string.Format("INSERT INTO TempTableSeatOrder(OrderID,TableID,SeatNo,IsPay) VALUES({0},{1},{2},0)", orderId, tableId, seatNo);
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 插入订单桌台状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="statuId"></param>
        /// <param name="staffId"></param>
        public static void InsertTableOrderStatu(int orderId, int statuId, int staffId, int customerNumber)
        {
            // Records a status change with the server's current time from GETDATE() and a fixed
            // ServiceType of 1; the customer count goes into ServiceNumber.
            string sql = "INSERT INTO TempTableOrderStatu(OrderID, OrderStatuID, StatuTime, StaffID, ServiceNumber, ServiceType) VALUES({0},{1},GETDATE(),{2}, {3}, 1)";
            Common.Common.Sqlexec(string.Format(sql, orderId, statuId, staffId, customerNumber));
        }
        #endregion

        #region 优化_2013/11/15_OrderBC6_为优化Epos底层代码
        /// <summary>
        /// 获取该桌台是否存在订单
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public static bool GetTableOrder(int tableId, int businessId)
        {
            // Counts distinct open orders on the table for this business: not cancelled, seated on
            // the table, and with no status-4 row written by EndOrder; the result is true unless
            // that count compares equal to 0.
            return !Common.Common.SqlGetId(string.Format("SELECT COUNT(DISTINCT Orders.ID) FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (IsCanceled = 'false') AND TableSeatOrder.TableID={0} AND BusinessID={1}  AND Orders.ID NOT IN (SELECT OrderID FROM TableOrderStatu WHERE OrderStatuID=4)", tableId, businessId)).Equals(0);
        }

        /// <summary>
        /// 获取该订单是否成功
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static bool GetTableOrderStatu(int orderId)
        {
            // Same open-order test as GetTableOrder but narrowed to one order ID, so it is true
            // while the order is still open and not cancelled.
            return !Common.Common.SqlGetId(string.Format("SELECT COUNT(DISTINCT Orders.ID) FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (IsCanceled = 'false') AND Orders.ID={0}  AND Orders.ID NOT IN (SELECT OrderID FROM TableOrderStatu WHERE OrderStatuID=4)", orderId)).Equals(0);
        }

        /// <summary>
        /// 获取桌台相关订单信息
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public static DataTable GetTableOrderList(int tableId, int businessId)
        {
            // The Cost column is a total: Cost + DeliveryCharge + ServiceFee + DepositPrice, with
            // a null fee or deposit counted as 0; for example 50 + 5 + null + 10 gives 65. Staff
            // comes from the status rows, and DISTINCT collapses the extra rows the joins produce.
            return Common.Common.SqlQueryDt(string.Format(@"SELECT DISTINCT Orders.ID,Orders.OrderTypeID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber,Orders.TableNumber,Orders.CreatedTime,Orders.Cost+Orders.DeliveryCharge+(case when Orders.ServiceFee is null then 0 else Orders.ServiceFee end) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) AS Cost,Staff.Name,Orders.IsCanceled FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID INNER JOIN Staff ON TableOrderStatu.StaffID=Staff.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (IsCanceled = 'false') AND TableSeatOrder.TableID={0} AND BusinessID={1} AND Orders.ID NOT IN (SELECT OrderID FROM TableOrderStatu WHERE OrderStatuID=4) ORDER BY Orders.ID", tableId, businessId));
        }
        #endregion
        #region 辅助_2013/11/12_OrderBC6_为获取所有的桌台

        /// <summary>
        /// 获取所有的桌台
        /// </summary>
        /// <param name="areaId">区域编号</param>
        /// <param name="tableId">不需要获取的桌台ID</param>
        /// <returns></returns>
        public static DataTable GetTableByAreaId(int areaId, int tableId)
        {
            // Lists the other live tables of an area, leaving out the one passed in, for example
            // for moving or merging away from the current table.
            return Common.Common.SqlQueryDt(string.Format("SELECT ID,TableName,AreaID,Capacity,TableStatuID FROM TableStatus WHERE AreaID={0} AND IsDelete=0 AND ID NOT IN({1})", areaId, tableId));

        }
        #endregion
        #region 分单_2013/11/13_OrderBC6_分单操作
        /// <summary>
        /// 根据菜的ID更新座位号
        /// </summary>
        /// <param name="orderDetailId">菜ID</param>
        /// <param name="seatNoList">座位号集合</param>
        public static void UpdateSeatOfDish(int orderDetailId, List<int> seatNoList)
        {
            // Rebuilds a dish's seat rows from scratch: one DELETE, then one INSERT per seat, all
            // sent as a single batch. An empty list just clears the dish's seats.
            string sql = string.Format("DELETE FROM TempOrderDetailTable WHERE OrderDetailID={0};", orderDetailId);
            for (int i = 0; i < seatNoList.Count; i++)
            {
                // The table is derived from the seat number by integer division: seat 1203 gives
                // table 12.
                int tableId = seatNoList[i] / 100;
                // Each listed seat gets a DishNum of 1, so a seat number listed twice produces two
                // rows.
                sql += string.Format("INSERT INTO TempOrderDetailTable(OrderDetailID,TableID,SeatNo,DishNum) VALUES({0},{1},{2},1);", orderDetailId, tableId, seatNoList[i]);
            }
            Common.Common.Sqlexec(sql);
        }



        #region 分单
        /// <summary>
        /// 根据菜的ID更新座位号
        /// </summary>
        /// <param name="orderDetailId">菜的ID</param>
        /// <param name="seatNo">座位号</param>
        /// <param name="updateType">更新类型（true 增加  false 减少）</param>
        /// <param name="type">订单类型（1 临时订单 2 历史订单）</param>
        public static void UpdateSeatOfDish(int orderDetailId, int seatNo, bool updateType, int type)
        {
            // As in the list version, seat 1203 maps to table 12.
            int tableId = seatNo / 100;
            // The insert only happens when the dish has no row for that table and seat yet; adding
            // a dish to a seat it already has leaves DishNum unchanged.
            string sqlInsert = String.Format("IF NOT EXISTS (SELECT * FROM TempOrderDetailTable WHERE OrderDetailID={0} AND TableID={1} AND SeatNo={2}) BEGIN INSERT INTO TempOrderDetailTable(OrderDetailID,TableID,SeatNo,DishNum) VALUES({0},{1},{2},1) END;", orderDetailId, tableId, seatNo);
            // Removing steps the count down: with DishNum 3 the row becomes 2, and when a row with
            // DishNum 1 exists the row is deleted instead of going to 0.
            string sqlDelete = String.Format(@"IF NOT EXISTS(SELECT * FROM TempOrderDetailTable WHERE OrderDetailID={0} AND SeatNo={1} AND DishNum=1) BEGIN UPDATE TempOrderDetailTable SET DishNum=DishNum-1 WHERE OrderDetailID={0} AND SeatNo={1} END ELSE BEGIN  DELETE FROM TempOrderDetailTable WHERE OrderDetailID={0} AND SeatNo={1} END", orderDetailId, seatNo);
            // Type 2 points both statements at the permanent OrderDetailTable by replacing the
            // table name in the SQL text; any other value keeps the Temp table.
            if (type == 2)
            {
                sqlInsert = sqlInsert.Replace("TempOrderDetailTable", "OrderDetailTable");
                sqlDelete = sqlDelete.Replace("TempOrderDetailTable", "OrderDetailTable");
            }
            // updateType picks between the two prepared statements: true adds the dish to the
            // seat, false takes it away.
            Common.Common.Sqlexec(updateType ? sqlInsert : sqlDelete);
        }

        /// <summary>
        ///  根据菜的ID更新座位号（更新分单数量）
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="seatNo"></param>
        /// <param name="updateType"></param>
        /// <param name="type"></param>
        /// <param name="qty"></param>
        public static void UpdateSeatOfDishQty(int orderDetailId, int seatNo, bool updateType, int type, int qty)
        {
            int tableId = seatNo / 100;
            // Upsert template: inserts the seat row with DishNum = qty, or adds qty to an existing
            // row, so a seat holding 2 of the dish becomes 5 after qty 3.
            string u = "IF NOT EXISTS (SELECT * FROM TempOrderDetailTable WHERE OrderDetailID={0} AND TableID={1} AND SeatNo={2}) BEGIN INSERT INTO TempOrderDetailTable(OrderDetailID,TableID,SeatNo,DishNum) VALUES({0},{1},{2},{3}) END ELSE BEGIN UPDATE TempOrderDetailTable SET DishNum=DishNum+{3} WHERE OrderDetailID={0} AND TableID={1} AND SeatNo={2} END;";
            string sqlInsert = string.Format(u, orderDetailId, tableId, seatNo, qty);
            // Removal ignores qty and deletes the dish's whole row for that seat.
            string sqlDelete = String.Format("DELETE FROM TempOrderDetailTable WHERE OrderDetailID={0} AND SeatNo={1};", orderDetailId, seatNo);
            // As in UpdateSeatOfDish, type 2 moves both statements to the permanent
            // OrderDetailTable.
            if (type == 2)
            {
                sqlInsert = sqlInsert.Replace("TempOrderDetailTable", "OrderDetailTable");
                sqlDelete = sqlDelete.Replace("TempOrderDetailTable", "OrderDetailTable");
            }
            Common.Common.Sqlexec(updateType ? sqlInsert : sqlDelete);
        }
        #endregion
        #endregion

        #region 订单_2013-11-12_Order-BC6_合单操作_辅助功能_获取桌台所在区域名称
        /// <summary>
        /// 查询桌台所在区域名称
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public static DataTable GetCurrentTable(int tableId)
        {
            // Inner join, so a table whose AreaID has no TableArea row returns nothing; this query
            // does not filter on IsDelete or IsUse.
            return Common.Common.SqlQueryDt(string.Format("SELECT TableArea.AreaName,TableStatus.TableName,Capacity FROM TableStatus INNER JOIN TableArea ON TableStatus.AreaID = TableArea.ID WHERE TableStatus.ID={0}", tableId));
        }
        #endregion

        #region 订单_2013-9-6_OrderBC6_查询订单的座位信息
        /// <summary>
        /// 查询订单的座位信息
        /// </summary>
        /// <param name="orderId">订单Id</param>
        /// <param name="typeId">订单在临时表还是正式表的标志 1：临时表  2：正式表</param>
        /// <returns></returns>
        public static DataTable GetOrderSeat(int orderId, int typeId)
        {
            string sql = "";
            // Type 1 reads the temporary seat table and type 2 the permanent one; any other value
            // leaves the SQL empty.
            switch (typeId)
            {
                case 1:
                    // Only unpaid seats are returned, so seats marked by UpdateSeatPayStatu drop
                    // out; rows come in seat order.
                    sql = string.Format("SELECT OrderID,TableID,SeatNo,IsPay FROM TempTableSeatOrder WHERE OrderID={0} AND IsPay=0 ORDER BY SeatNo", orderId);
                    break;
                case 2:
                    sql = string.Format("SELECT OrderID,TableID,SeatNo,IsPay FROM TableSeatOrder WHERE OrderID={0} AND IsPay=0 ORDER BY SeatNo", orderId);
                    break;
            }
            return Common.Common.SqlQueryDt(sql);
        }

        /// <summary>
        /// 查询订单的座位信息(主要用于edit总金额)
        /// </summary>
        /// <param name="orderId">订单Id</param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static DataTable GetTableOrderSeat(int orderId, int typeId)
        {
            string sql = "";
            // Same as GetOrderSeat but without the IsPay filter, so paid seats are included as
            // well.
            switch (typeId)
            {
                case 1:
                    sql = string.Format("SELECT OrderID,TableID,SeatNo,IsPay FROM TempTableSeatOrder WHERE OrderID={0}  ORDER BY SeatNo", orderId);
                    break;
                case 2:
                    sql = string.Format("SELECT OrderID,TableID,SeatNo,IsPay FROM TableSeatOrder WHERE OrderID={0}  ORDER BY SeatNo", orderId);
                    break;
            }
            return Common.Common.SqlQueryDt(sql);
        }
        #endregion

        #region 订单_2013-11-13_OrderBC6_获取某菜的坐位号
        /// <summary>
        /// 获取某菜的坐位号
        /// </summary>
        /// <param name="orderDetailId">菜详情的orderId</param>
        /// <returns></returns>
        public static DataTable GetOrderDetailSeat(int orderDetailId)
        {
            // Always reads the temporary detail-seat table; there is no type switch here.
            return Common.Common.SqlQueryDt(string.Format("SELECT OrderDetailID,TableID,SeatNo FROM TempOrderDetailTable WHERE OrderDetailID={0} ORDER BY SeatNo", orderDetailId));
        }
        #endregion


        #region 订单_2013/11/21_OrderBC6_移位
        /// <summary>
        /// 更新有关正在使用OrderDetailTable表新的桌台ID和座位号
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="newTableId">新的桌台ID</param>
        /// <param name="newSeatNo">新的座位号</param>
        /// <param name="oldSeatNo">旧的座位号</param>
        public static void UpdateOrderSeatNo(int orderId, int newTableId, int newSeatNo, int oldSeatNo)
        {
            // Moves one seat to a new seat number and table in the permanent tables, updating the
            // order's seat row and every dish-seat row of that order's dishes in one batch so the
            // two stay matched.
            string sqlOrderDetailTable = "UPDATE TableSeatOrder SET SeatNo={0},TableID={1} WHERE OrderID={2} AND SeatNo={3};UPDATE OrderDetailTable SET SeatNo={0},TableID={1} WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID={2}) AND SeatNo={3}";
            Common.Common.Sqlexec(string.Format(sqlOrderDetailTable, newSeatNo, newTableId, orderId, oldSeatNo));
        }
        #endregion

        #region 订单_2013/11/21_OrderBC6_为桌台增加座位和增加人数
        /// <summary>
        /// 增加订单就餐人数
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="num">增加的人数</param>
        public static void AddOrderPeopleNum(int orderId, int num)
        {
            // Adds num to the permanent order's TableNumber; a negative num lowers it.
            string sql = string.Format("UPDATE Orders SET TableNumber=TableNumber+{1} WHERE ID={0}", orderId, num);
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 插入订单桌台状态
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="tableId">桌台编号</param>
        /// <param name="seatNo">座位号</param>
        public static void AddSeatByOrder(int orderId, int tableId, int seatNo)
        {
            // Adds an unpaid seat row to a permanent order, the permanent counterpart of
            // InsertTableOrder.
            string sql = string.Format("INSERT INTO TableSeatOrder(OrderID,TableID,SeatNo,IsPay) VALUES({0},{1},{2},0)", orderId, tableId, seatNo);
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 获得订单就餐人数
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="isTrueOrder">临时订单还是结帐订单</param>
        /// <returns></returns>
        public static int GetOrderPeopleNum(int orderId, bool isTrueOrder)
        {
            // isTrueOrder chooses the permanent Orders table when true and TempOrders when false;
            // the scalar is converted to an int.
            return Convert.ToInt32(Common.Common.SqlGetId(string.Format(isTrueOrder ? "SELECT TableNumber FROM Orders WHERE ID={0}" : "SELECT TableNumber FROM TempOrders WHERE ID={0}", orderId)));
        }
        #endregion

        #region 订单_2013/11/21_OrderBC6_更新分享数量
        /// <summary>
        /// 更新菜的分享数量
        /// </summary>
        /// <param name="orderDetailId">菜的ID</param>
        /// <param name="num">分享数量</param>
        public static void UpdateDishShareNum(int orderDetailId, int num)
        {
            // Sets the share count of a temporary order line to num, replacing the old value.
            string sql = string.Format("UPDATE TempOrderDetail SET ShareNum={1} WHERE ID={0}", orderDetailId, num);
            Common.Common.Sqlexec(sql);
        }
        #endregion

        #region 订单_2013/12/3_OrderBC6_手机POS获取订单
        /// <summary>
        /// 更新座位状态
        /// </summary>
        /// <param name="orderId">订单编号</param>
        public static void UpdateSeatPayStatu(int orderId)
        {
            // Marks every seat of the order paid, which removes them from GetOrderSeat and
            // GetUseSeatList.
            string sql = string.Format("UPDATE TableSeatOrder SET IsPay=1 WHERE OrderID={0}", orderId);
            Common.Common.Sqlexec(sql);
        }
        ///<summary>
        ///按座位号更新座位状态
        ///</summary>
        public static void UpdateSeatPayStatu(int orderId, string seatNo)
        {
            // The seat string is run through ToNumberList first, so only its numeric parts reach
            // the IN list.
            string sql = string.Format("UPDATE TableSeatOrder SET IsPay=1 WHERE OrderID={0} AND SeatNo IN ({1})", orderId, ToNumberList(seatNo));
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 结束订单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        public static void EndOrder(int orderId)
        {
            // Writes status 4 with the current time; the open-order queries leave out any order
            // that has such a row, so after this call the order no longer counts as open on its
            // table.
            string sql = string.Format("INSERT INTO TableOrderStatu(OrderID,OrderStatuID,StatuTime) VALUES({0},4,GETDATE())", orderId);
            Common.Common.Sqlexec(sql);
        }

        /// <summary>
        /// 更新订单服务费
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="serviceCharge">订单服务费</param>
        public static void UpdateServiceCharge(int orderId, decimal serviceCharge)
        {
            // The order-level service charge is stored in the DeliveryCharge column, which
            // GetOrderServiceCharge reads back.
            string sql = "UPDATE Orders SET DeliveryCharge=@serviceCharge WHERE ID=@orderId";
            SqlParameter[] param = { new SqlParameter("@orderId", orderId), new SqlParameter("@serviceCharge", serviceCharge) };
            Common.Common.Sqlexec(sql, param);
        }


        /// <summary>
        /// 更新座位服务费
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="seatNo">座位号</param>
        /// <param name="serviceCharge">座位服务费</param>
        public static void UpdateSeatServiceCharge(int orderId, int seatNo, decimal serviceCharge)
        {
            // Per-seat service charge goes into ServerCharge, which GetSeatServiceCharge sums.
            string sql = "UPDATE TableSeatOrder SET ServerCharge=@serviceCharge WHERE OrderID=@orderId AND SeatNo=@seatNo";
            SqlParameter[] param = { new SqlParameter("@orderId", orderId), new SqlParameter("@seatNo", seatNo), new SqlParameter("@serviceCharge", serviceCharge) };
            Common.Common.Sqlexec(sql, param);
        }
        #endregion

        #region 方法：IsFinishSplitOrder(int orderId)
        /// <summary>
        /// 检查订单是否分单完成
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="type">1 临时单 2 正式单</param>
        /// <returns></returns>
        public static bool IsFinishSplitOrder(int orderId, int type)
        {
            string sql = "";
            // Type 1 checks the Temp tables and type 2 the permanent ones; the two batches differ
            // only in table names.
            switch (type)
            {
                case 1:
                    // If no dish of the order has a seat row, the batch first selects 0. Otherwise
                    // @A counts distinct dishes that have at least one seat row and @B counts the
                    // order's dishes with quantity above 0, and 1 is selected only when they
                    // match: 5 dishes with 5 assigned gives 1, with 4 assigned gives 0.
                    sql = string.Format(
                        "IF NOT EXISTS (SELECT ID FROM TempOrderDetailTable WHERE OrderDetailID IN (SELECT ID FROM TempOrderDetail WHERE OrderID={0})) "
                        + "BEGIN "
                            + "SELECT 0 "
                        + "END "
                        + "ELSE "
                        + "DECLARE @A INT "
                        + "DECLARE @B INT "
                        + "SET @A = (SELECT COUNT(DISTINCT TempOrderDetailTable.OrderDetailID) FROM TempOrderDetailTable INNER JOIN TempOrderDetail ON TempOrderDetail.ID=TempOrderDetailTable.OrderDetailID WHERE OrderID={0}) "
                        + "SET @B = (SELECT COUNT(ID) FROM TempOrderDetail WHERE OrderID = {0} AND DishQuantity > 0) "
                        + "IF(@A = @B) SELECT 1 ELSE SELECT 0", orderId);
                    break;
                case 2:
                    sql = string.Format(
                         "IF NOT EXISTS (SELECT ID FROM OrderDetailTable WHERE OrderDetailID IN (SELECT ID FROM OrderDetail WHERE OrderID={0})) "
                        + "BEGIN "
                            + "SELECT 0 "
                        + "END "
                        + "ELSE "
                        + "DECLARE @A INT "
                        + "DECLARE @B INT "
                        + "SET @A = (SELECT COUNT(DISTINCT OrderDetailTable.OrderDetailID) FROM OrderDetailTable INNER JOIN OrderDetail ON OrderDetail.ID=OrderDetailTable.OrderDetailID WHERE OrderID={0}) "
                        + "SET @B = (SELECT COUNT(ID) FROM OrderDetail WHERE OrderID = {0} AND DishQuantity > 0) "
                        + "IF(@A = @B) SELECT 1 ELSE SELECT 0", orderId);
                    break;
            }
            // A nonzero scalar means the split is finished.
            return Convert.ToInt16(Common.Common.SqlGetId(sql)) != 0;
        }
        #endregion
        #endregion

        #region 查询订单列表

        /// <summary>
        /// 分页查询订单列表
        /// </summary>
        /// <param name="businessId">商户ID</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页面大小</param>
        /// <returns></returns>
        public static DataTable GetAllOrderList(int businessId, int pageIndex, int pageSize)
        {
            // Page 1 simply takes the newest pageSize orders. Later pages skip the first
            // (pageIndex - 1) * pageSize IDs in the same CreatedTime order: page 3 with size 20
            // drops the top 40 and returns the next 20. The total shown in Cost is built as in
            // GetTableOrderList. Unlike the open-order queries, cancelled and ended orders are
            // included.
            string sql = pageIndex == 1 ? string.Format("SELECT TOP {0} ID,OrderTypeID,InDayNumber,TableNumber,CreatedTime,Cost,Name,IsCanceled FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber,Orders.TableNumber,Orders.CreatedTime,Orders.Cost+Orders.DeliveryCharge+(case when Orders.ServiceFee is null then 0 else Orders.ServiceFee end) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) AS Cost,Staff.Name,Orders.IsCanceled FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID INNER JOIN Staff ON TableOrderStatu.StaffID=Staff.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE BusinessID={1}) AS A ORDER BY CreatedTime DESC", pageSize, businessId) : string.Format("SELECT TOP {0} ID,OrderTypeID,InDayNumber,TableNumber,CreatedTime,Cost,Name,IsCanceled FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber,Orders.TableNumber,Orders.CreatedTime,Orders.Cost+Orders.DeliveryCharge+(case when Orders.ServiceFee is null then 0 else Orders.ServiceFee end) + (CASE WHEN Orders.DepositPrice IS NULL THEN 0 ELSE Orders.DepositPrice END) AS Cost,Staff.Name,Orders.IsCanceled FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID INNER JOIN Staff ON TableOrderStatu.StaffID=Staff.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE BusinessID={1}) AS A WHERE ID NOT IN (SELECT TOP {2} ID FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber,Orders.TableNumber,Orders.CreatedTime,Orders.Cost+Orders.DeliveryCharge AS Cost,Staff.Name,Orders.IsCanceled FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID INNER JOIN Staff ON TableOrderStatu.StaffID=Staff.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE BusinessID={1}) AS B ORDER BY CreatedTime DESC) ORDER BY CreatedTime DESC", pageSize, businessId, (pageIndex - 1) * pageSize);
            return Common.Common.SqlQueryDt(sql);
        }

        /// <summary>
        /// 获取订单总数
        /// </summary>
        /// <param name="businessId">商户ID</param>
        /// <returns></returns>
        public static int GetAllOrderNum(int businessId)
        {
            // Counts the same set of distinct orders as GetAllOrderList, so the caller can derive
            // the number of pages.
            return Convert.ToInt32(Common.Common.SqlGetId(string.Format("SELECT COUNT(ID) FROM (SELECT DISTINCT Orders.ID,Orders.OrderTypeID, CAST(Orders.InDayNumber AS Nvarchar(5)) AS InDayNumber,Orders.TableNumber,Orders.CreatedTime,Orders.Cost+Orders.DeliveryCharge AS Cost,Staff.Name,Orders.IsCanceled FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID INNER JOIN Staff ON TableOrderStatu.StaffID=Staff.ID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE BusinessID={0}) AS A", businessId)));
        }

        #endregion
        #region 取得员工信息
        /// <summary>
        /// 取得员工信息
        /// </summary>
        /// <param name="staffId"></param>
        /// <returns></returns>
        public static DataTable GetStaffById(int staffId)
        {
            // One row is returned per access-control entry of the staff member's role, each
            // carrying the server's UTC time as SystemTime.
            return Common.Common.SqlQueryDt(string.Format("SELECT Staff.ID, Staff.Name, Staff.TrueName, RoleAccessControl.AccessControlID,Staff.RoleID, GetUTCDate() AS SystemTime FROM Staff JOIN Role ON Staff.RoleID = Role.ID JOIN RoleAccessControl ON Role.ID = RoleAccessControl.RoleID WHERE Staff.ID={0}", staffId));
        }
        #endregion

        #region 获得使用中的座位号集合
        /// <summary>
        /// 获得使用中的座位号集合
        /// </summary>
        /// <param name="businessId"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetUseSeatList(int businessId)
        {
            // Collects the unpaid seat numbers of all open orders of the business, using the same
            // open-order filter as GetTableOrder.
            return Common.Common.SqlQueryDt(string.Format(
                "SELECT DISTINCT SeatNo FROM TableSeatOrder WHERE OrderID IN("
                    + "SELECT DISTINCT Orders.ID FROM Orders INNER JOIN TableSeatOrder ON TableSeatOrder.OrderID=Orders.ID INNER JOIN TableOrderStatu ON Orders.ID=TableOrderStatu.OrderID LEFT JOIN Shift ON Orders.ShiftID = Shift.ID WHERE (IsCanceled = 'false') AND BusinessID={0} AND Orders.ID NOT IN (SELECT OrderID FROM TableOrderStatu WHERE OrderStatuID=4)"
                + ") AND IsPay=0"
            , businessId));
        }
        #endregion

        /// <summary>
        /// 通过桌台ID 查找桌台名称
        /// </summary>
        /// <param name="tableId">桌台ID</param>
        /// <returns>桌台名称</returns>
        public static string GetTableNameByID(int tableId)
        {
            string tableName = "";
            // Reads the name regardless of IsDelete, so removed tables still resolve; an unknown
            // ID gives an empty string.
            DataTable dt = Common.Common.SqlQueryDt(string.Format("SELECT TableName FROM TableStatus WHERE ID={0}", tableId));
            if (dt != null && dt.Rows.Count > 0)
            {
                tableName = dt.Rows[0]["TableName"].ToString();
            }
            return tableName;

        }
        #region 修改菜的类型
        /// <summary>
        /// 修改菜的类型
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="dishTypeId"></param>
        /// <param name="type">1  临时表  2 正式表</param>
        public static void UpdateDishType(string orderDetailId, string dishTypeId, int type)
        {
            string sql = "";
            // Type 1 updates the temporary order line and type 2 the permanent one; any other
            // value leaves the SQL empty.
            switch (type)
            {
                case 1:
                    sql = "UPDATE TempOrderDetail SET ClassTypeID=@dishTypeId WHERE ID=@orderDetailId";
                    break;
                case 2:
                    sql = "UPDATE OrderDetail SET ClassTypeID=@dishTypeId WHERE ID=@orderDetailId";
                    break;
            }
            // Both IDs are passed as strings, and a null is sent as DBNull.
            SqlParameter[] param = { new SqlParameter("@orderDetailId", (object)orderDetailId ?? DBNull.Value), new SqlParameter("@dishTypeId", (object)dishTypeId ?? DBNull.Value) };
            Common.Common.Sqlexec(sql, param);
        }

        #endregion
        #region 得到该座位上的菜的信息
        /// <summary>
        /// 得到该座位上的菜的信息
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatNo"></param>
        /// <param name="type">1临时订单 2 正式订单</param>
        /// <returns></returns>
        public static DataTable GetSeatDish(int orderId, string seatNo, int type)
        {

            string sql = "";
            // Type 1 uses the Temp tables and type 2 the permanent ones; both return the seat's
            // dishes with their DishNum, sorted by the class type's DisplayPoisition.
            switch (type)
            {
                case 1:
                    // ServiceCharge carries the order's DeliveryCharge only when OrderTypeID is 5,
                    // otherwise 0; the seat number is bound as a parameter while the order ID is
                    // formatted into the text.
                    sql = string.Format("SELECT TempOrderDetail.ID,TempOrderDetail.NameLanguage1 AS Dish,Price,TempOrders.Cost AS OrderPrice,TempOrderDetailTable.DishNum,DishClassType.NameLanguage1 AS ClassTypeName,case  when TempOrders.OrderTypeID=5 then TempOrders.DeliveryCharge else 0 end AS ServiceCharge FROM TempOrders inner join TempOrderDetail ON TempOrders.ID = TempOrderDetail.OrderID INNER JOIN TempOrderDetailTable ON TempOrderDetail.ID=TempOrderDetailTable.OrderDetailID INNER JOIN DishClassType ON DishClassType.ID=TempOrderDetail.ClassTypeID WHERE TempOrders.ID={0} AND SeatNo=@seatNo ORDER BY DishClassType.DisplayPoisition", orderId);
                    break;
                case 2:

                    sql = string.Format("SELECT OrderDetail.ID,OrderDetail.NameLanguage1 AS Dish, Price, OrderDetailTable.DishNum, Orders.Cost AS OrderPrice, case  when Orders.OrderTypeID=5 then Orders.DeliveryCharge else 0 end AS ServiceCharge ,DishClassType.NameLanguage1 AS ClassTypeName FROM Orders inner join OrderDetail ON Orders.ID = OrderDetail.OrderID INNER JOIN OrderDetailTable ON OrderDetail.ID=OrderDetailTable.OrderDetailID INNER JOIN DishClassType ON DishClassType.ID=OrderDetail.ClassTypeID WHERE Orders.ID={0} AND SeatNo=@seatNo ORDER BY DishClassType.DisplayPoisition", orderId);
                    break;
            }
            // A null seat string is sent as DBNull, so SeatNo=NULL matches no row.
            SqlParameter[] param = { new SqlParameter("@seatNo", (object)seatNo ?? DBNull.Value) };
            return Common.Common.SqlQueryDt(sql, param);
        }
        #endregion
        #region 移位的时候，得到某订单的所有座位
        /// <summary>
        /// Paged version of GetOrderSeat for moving seats: it skips the first (pageIndex - 1) *
        /// pageSize unpaid seats by seat number, so page 2 with size 4 returns seats five to eight;
        /// on page 1 the inner TOP 0 excludes nothing.
        /// </summary>
        public static DataTable GetOrderSeat(int orderId, int typeId, int pageIndex, int pageSize)
        {
            string sql = "";
            switch (typeId)
            {
                case 1:
                    sql = string.Format("SELECT TOP {1} OrderID,TableID,SeatNo,IsPay FROM TempTableSeatOrder WHERE OrderID={0} AND IsPay=0 AND SeatNo NOT IN(SELECT TOP {2} SeatNo FROM TempTableSeatOrder WHERE OrderID={0} AND IsPay=0 ORDER BY SeatNo) ORDER BY SeatNo", orderId, pageSize, (pageIndex - 1) * pageSize);

                    break;
                case 2:
                    sql = string.Format("SELECT TOP {1} OrderID,TableID,SeatNo,IsPay FROM TableSeatOrder WHERE OrderID={0} AND IsPay=0 AND SeatNo NOT IN(SELECT TOP {2} SeatNo FROM TableSeatOrder WHERE OrderID={0} AND IsPay=0 ORDER BY SeatNo) ORDER BY SeatNo", orderId, pageSize, (pageIndex - 1) * pageSize);

                    break;
            }
            return Common.Common.SqlQueryDt(sql);
        }
        #endregion
        #region 删除菜的座位信息
        /// <summary>
        ///  删除菜的座位信息
        /// </summary>
        /// <param name="orderDetailId"></param>
        public static void DeleteSeatDish(int orderDetailId)
        {
            // Clears every seat row of a temporary dish, the same as UpdateSeatOfDish with an
            // empty list.
            Common.Common.Sqlexec(string.Format("DELETE FROM TempOrderDetailTable WHERE OrderDetailID ={0}", orderDetailId));
        }
        #endregion

        #region 打印购物小票的时候用
        /// <summary>
        /// 打印购物小票的时候用
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static DataTable GetOrderMenu(int orderId, int type)
        {
            // DishQuantity here is what remains unassigned: the ordered quantity minus the sum of
            // DishNum on seat rows, with no seat rows counted as 0, so 3 ordered with 2 on seats
            // gives 1. Suite items and lines with quantity 0 or less are left out.
            string sql = string.Format("SELECT TempOrderDetail.ID,TempOrderDetail.[NameLanguage1] AS Dish,ClassTypeID,Price,DishClassType.[NameLanguage1] AS ClassTypeName, DishQuantity- CASE WHEN(SELECT SUM(TempOrderDetailTable.DishNum)  FROM TempOrderDetailTable WHERE TempOrderDetailTable.OrderDetailID=TempOrderDetail.ID) IS NULL THEN 0 ELSE (SELECT   SUM(TempOrderDetailTable.DishNum)  FROM TempOrderDetailTable WHERE TempOrderDetailTable.OrderDetailID=TempOrderDetail.ID) END AS DishQuantity FROM TempOrderDetail INNER JOIN DishClassType ON TempOrderDetail.ClassTypeID = DishClassType.ID WHERE OrderID={0} AND DishQuantity > 0 AND IsSuite<>1 ORDER BY DishClassType.DisplayPoisition", orderId);
            if (type == 2)
            {
                // The replacement of TempOrderDetail also turns TempOrderDetailTable into
                // OrderDetailTable, since the shorter name is part of the longer one.
                sql = sql.Replace("TempOrderDetail", "OrderDetail");
                sql = sql.Replace("TempOrderDetailTable", "OrderDetailTable");
            }
            // When the resource language is not 1, the dish and class names come from the
            // NameLanguage2 columns instead.
            if (Epos_Resource.GetResource.LanguageType != 1)
            {
                sql = sql.Replace("NameLanguage1", "NameLanguage2");
            }
            return Common.Common.SqlQueryDt(sql);
        }
        #endregion
        #region 取得订单的服务费
        /// <summary>
        /// 取得订单的服务费
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static decimal GetOrderServiceCharge(int orderId)
        {
            // Reads DeliveryCharge, the column UpdateServiceCharge writes.
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("SELECT DeliveryCharge FROM Orders WHERE ID={0}", orderId)));
        }
        #endregion
        #region 获取订单的服务费
        /// <summary>
        /// 取得订单的服务费
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static decimal GetOrderServiceFee(int orderId)
        {
            // Reads the separate ServiceFee column, which the listing totals count as 0 when null.
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("SELECT ServiceFee FROM Orders WHERE ID={0}", orderId)));
        }
        #endregion
        #region 获取订单的押金
        /// <summary>
        /// 取得订单的押金
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static decimal GetOrderDepositPrice(int orderId)
        {
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("SELECT DepositPrice FROM Orders WHERE ID={0}", orderId)));
        }
        #endregion
        #region 取得订单的座位服务费
        /// <summary>
        /// 取得订单的座位服务费
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="strSeatNo"></param>
        /// <returns></returns>
        public static decimal GetSeatServiceCharge(int orderId, string strSeatNo)
        {
            // Sums ServerCharge over the listed seats; the seat string is reduced to numbers by
            // ToNumberList.
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("SELECT SUM(ServerCharge) FROM TableSeatOrder WHERE OrderID={0} AND SeatNo IN ({1})", orderId, ToNumberList(strSeatNo))));
        }
        #endregion
        #region 取得订单的人数
        /// <summary>
        /// 取得订单的人数
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static int GetCustomerNum(int orderId)
        {
            // Reads CustomerNum from the permanent order, which UpdateOrderPeopleNum sets only on
            // the temporary one.
            return Convert.ToInt32(Common.Common.SqlGetId(string.Format("SELECT CustomerNum FROM Orders WHERE ID={0}", orderId)));
        }
        #endregion
        #region 获得订单的支付方式
        /// <summary>
        /// 获得订单的支付方式
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static DataTable GetOrderPay(int orderId)
        {
            // Payments are read from the temporary transaction table, one row per payment with its
            // type, amount and reference.
            string sql = string.Format("SELECT PayType, Amount, ReferenceID AS ReferenceNum FROM TempPayTransaction WHERE orderId = {0}", orderId);
            return Common.Common.SqlQueryDt(sql);
        }
        #endregion

        #region  获得优惠码和优惠金额
        /// <summary>
        /// 获得优惠码和优惠金额
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static DataTable GetOrderDiscount(int orderId)
        {
            // Returns the order's discount amount and comment columns.
            return Common.Common.SqlQueryDt(string.Format("SELECT CountPrice,CountComment FROM Orders WHERE ID={0}", orderId));
        }
        #endregion

        #region 根据订单ID遍历所有桌台
        /// <summary>
        /// 根据订单ID遍历所有桌台
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns></returns>
        public static string GetTableNameByOrderId(string orderId)
        {
            string result = "";
            SqlParameter[] param = { new SqlParameter("@orderId", (object)orderId ?? DBNull.Value) };
            // DISTINCT on TableID and TableName gives one row per table even when several seats of
            // the order sit at it.
            using (DataTable dt = Common.Common.SqlQueryDt("SELECT DISTINCT TableID,TableName FROM TableSeatOrder INNER JOIN TableStatus ON TableStatus.ID=TableSeatOrder.TableID WHERE OrderID=@orderId", param))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each name is prefixed with a comma, so two tables build ",A1,A2".
                        result += "," + dt.Rows[i]["TableName"];
                    }
                    // Dropping the first character removes the leading comma, giving "A1,A2".
                    result = result.Remove(0, 1);
                }
                else
                {
                    result = "";
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 根据订单ID遍历第一张桌台
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns></returns>
        public static int GetTableIdByOrderId(string orderId)
        {
            int result = 0;
            SqlParameter[] param = { new SqlParameter("@orderId", (object)orderId ?? DBNull.Value) };
            // Same query as GetTableNameByOrderId; the result is 0 when the order has no seats.
            using (DataTable dt = Common.Common.SqlQueryDt("SELECT DISTINCT TableID,TableName FROM TableSeatOrder INNER JOIN TableStatus ON TableStatus.ID=TableSeatOrder.TableID WHERE OrderID=@orderId", param))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The query has no ORDER BY, so which table comes first is left to the
                    // database.
                    result = Convert.ToInt32(dt.Rows[0]["TableID"]);
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 将逗号分隔的座位号整理为只含数字的列表
        /// </summary>
        /// <param name="values">逗号分隔的座位号</param>
        /// <returns></returns>
        private static string ToNumberList(string values)
        {
            List<string> result = new List<string>();
            if (!string.IsNullOrEmpty(values))
            {
                foreach (string item in values.Split(','))
                {
                    int number;
                    if (int.TryParse(item.Trim().Trim('\''), out number))
                    {
                        result.Add(number.ToString());
                    }
                }
            }
            return string.Join(",", result.ToArray());
        }
    }
}
