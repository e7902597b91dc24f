/*
 * Business layer for restaurant floor plans, table seating and per-seat ordering; most methods
 * forward to TableDao. LoadConfig fills the static TableBean caches for colours, areas and tables,
 * and picks default area and table IDs. Seat numbers encode their table, since seatNo / 100 is the
 * table ID. ChangeTableByOrderID and AddSeatByOrderID rely on this when moving or adding seats.
 * GetServiceCharge works out an order's service charge from a GlobalConfig row and
 * OrdersBean.OrderCost. Several methods join seat lists into text or read SeatNo columns around
 * the DAO calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    public static class TableBiz
    {
        /// <summary>
        /// Order matters: areas load before tables. Each step keeps an AreaId or TableId that is
        /// already chosen, and fills in the first row's ID only when the ID is still 0.
        /// </summary>
        public static void LoadConfig()
        {
            TableBean.DtTableColor = TableDao.GetTableConfig();
            GetAllAreaList();
            GetTable();
        }

        /// <summary>
        /// Takes the status first, but TableDao.ChangeTableStatu takes the table ID first. The
        /// arguments are swapped when forwarding, so callers of this method must keep status first.
        /// </summary>
        public static void ChangeTableStatu(int statuId, int tableId)
        {
            TableDao.ChangeTableStatu(tableId, statuId);
        }

        private static void GetTable()
        {
            TableBean.DtTable = TableDao.GetTable();
            // A non-zero TableId is kept even if that table is missing from the reloaded data.
            // Only a 0 ID is replaced by the first row's ID, and an empty result leaves TableId as
            // it was.
            if (TableBean.DtTable.Rows.Count > 0 && TableBean.TableId == 0)
            {
                TableBean.TableId = Convert.ToInt32(TableBean.DtTable.Rows[0]["ID"]);
            }
        }

        private static void GetAllAreaList()
        {
            DataTable dtAreaList = TableDao.GetAllAreaList();
            // With no areas, AreaId is forced back to 0. Otherwise a non-zero AreaId is kept, and
            // 0 becomes the first area's ID.
            if (dtAreaList.Rows.Count > 0)
            {
                if (TableBean.AreaId.Equals(0))
                {
                    TableBean.AreaId = Convert.ToInt32(dtAreaList.Rows[0]["ID"]);
                }
            }
            else
            {
                TableBean.AreaId = 0;
            }
            // The cache is replaced after the default ID is chosen, from the same rows that chose
            // it.
            TableBean.DtArea = dtAreaList;

        }

        /// <summary>
        /// 通过区域ID返回区域信息
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static DataTable GetAreaInfoById(int areaId)
        {
            return TableDao.GetAreaInfoById(areaId);
        }

        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="areaName">区域名称</param>
        /// <param name="fileByte">背景图片</param>
        /// <returns></returns>
        public static bool AddArea(string areaName, byte[] fileByte)
        {
            return TableDao.AddArea(areaName, fileByte);
        }

        /// <summary>
        /// 修改区域
        /// </summary>
        /// <param name="areaName">区域名称</param>
        /// <param name="fileByte">背景图片</param>
        /// <param name="areaId">区域ID</param>
        /// <returns></returns>
        public static bool EditArea(string areaName, byte[] fileByte, int areaId)
        {
            return TableDao.EditArea(areaName, fileByte, areaId);
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="areaId">区域ID</param>
        /// <returns></returns>
        public static bool DeleteArea(int areaId)
        {
            return TableDao.DeleteArea(areaId);
        }

        /// <summary>
        /// 添加桌位
        /// </summary>
        /// <param name="tabName">桌位名</param>
        /// <param name="tabCapacity">桌位容量</param>
        /// <param name="startX">X坐标</param>
        /// <param name="startY">Y坐标</param>
        /// <param name="tabHeight">高度</param>
        /// <param name="tabWidth">宽度</param>
        /// <param name="tabAreaId">区域ID</param>
        /// <param name="tabStatu">桌位状态</param>
        /// <param name="tabShape">桌位形状</param>
        /// <returns></returns>
        public static bool AddTable(string tabName, int tabCapacity, int startX, int startY, int tabHeight, int tabWidth, int tabAreaId, int tabStatu, int tabShape)
        {
            // All position, size, status and shape values go to TableDao unchanged; nothing is
            // range-checked here.
            return TableDao.AddTable(tabName, tabCapacity, startX, startY, tabHeight, tabWidth, tabAreaId, tabStatu, tabShape);
        }

        /// <summary>
        /// 删除桌位
        /// </summary>
        /// <param name="tabId">桌位ID</param>
        /// <returns></returns>
        public static bool DeleteTable(int tabId)
        {
            return TableDao.DeleteTable(tabId);
        }

        /// <summary>
        /// 编辑桌位
        /// </summary>
        /// <param name="tabName">桌位名称</param>
        /// <param name="tabCapacity">桌位容量</param>
        /// <param name="tabId">桌位ID</param>
        /// <returns></returns>
        public static bool EditTable(string tabName, int tabCapacity, int tabId)
        {
            return TableDao.EditTable(tabName, tabCapacity, tabId);
        }

        /// <summary>
        /// 拖动桌位函数
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="tabId"></param>
        public static void DragTable(int startX, int startY, int tabId)
        {
            // The new coordinates are passed straight to TableDao; no bounds check happens in this
            // layer.
            TableDao.DragTable(startX, startY, tabId);
        }

        /// <summary>
        /// 获取服务员
        /// </summary>
        /// <returns></returns>
        public static DataTable GetStaff()
        {
            return TableDao.GetStaff();
        }

        /// <summary>
        /// 更新就餐人数
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="num"></param>
        public static void UpdateOrderPeopleNum(int orderId, int num)
        {
            TableDao.UpdateOrderPeopleNum(orderId, num);
        }

        /// <summary>
        /// 把订单加到Order_Table关联表中
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="tableId"></param>
        /// <param name="seatNo"></param>
        public static void InsertTableOrder(int orderId, int tableId, int seatNo)
        {
            TableDao.InsertTableOrder(orderId, tableId, seatNo);
        }

        /// <summary>
        /// 添加到订单处理
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="statuId"></param>
        /// <param name="staffId"></param>
        /// <param name="customerNum"></param>
        public static void InsertTableOrderStatu(int orderId, int statuId, int staffId, int customerNum)
        {
            TableDao.InsertTableOrderStatu(orderId, statuId, staffId, customerNum);
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="businessId"></param>
        /// <returns></returns>
        public static DataTable GetTableOrderList(int tableId, int businessId)
        {
            return TableDao.GetTableOrderList(tableId, businessId);
        }

        /// <summary>
        /// 获取订单处理
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="businessId"></param>
        /// <returns></returns>
        public static bool IsExistOrder(int tableId, int businessId)
        {
            // The answer comes from TableDao.GetTableOrder for this table and business ID.
            return TableDao.GetTableOrder(tableId, businessId);
        }

        /// <summary>
        /// 是否正在处理中订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static bool IsProcessOrder(int orderId)
        {
            // The answer comes from TableDao.GetTableOrderStatu for this order.
            return TableDao.GetTableOrderStatu(orderId);
        }

        /// <summary>
        /// 获取区域里的桌位列表
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="tableId">订单桌位</param>
        /// <returns></returns>
        public static DataTable GetTableByAreaId(int areaId, int tableId)
        {
            return TableDao.GetTableByAreaId(areaId, tableId);
        }

        /// <summary>
        /// 更新订单菜品席位
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="seatNo"></param>
        /// <param name="updateType"></param>
        /// <param name="type"></param>
        public static void UpdateSeatOfDish(int orderDetailId, int seatNo, bool updateType, int type)
        {
            TableDao.UpdateSeatOfDish(orderDetailId, seatNo, updateType, type);
        }

        /// <summary>
        /// 更新订单菜品席位
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="seatNo"></param>
        /// <param name="updateType"></param>
        /// <param name="type"></param>
        /// <param name="qty"></param>
        public static void UpdateSeatOfDishQty(int orderDetailId, int seatNo, bool updateType, int type, int qty)
        {
            // Same forwarding as UpdateSeatOfDish, with an added quantity passed to TableDao.
            TableDao.UpdateSeatOfDishQty(orderDetailId, seatNo, updateType, type, qty);
        }

        /// <summary>
        /// 获取当前桌位
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public static DataTable GetCurrentTable(int tableId)
        {
            return TableDao.GetCurrentTable(tableId);
        }

        /// <summary>
        /// 获取订单席位
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static DataTable GetOrderSeat(int orderId, int typeId)
        {
            return TableDao.GetOrderSeat(orderId, typeId);
        }

        /// <summary>
        /// 获取订单席位
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static DataTable GetTableOrderSeat(int orderId, int typeId)
        {
            return TableDao.GetTableOrderSeat(orderId, typeId);
        }

        /// <summary>
        /// 获取菜品的席位号
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <returns></returns>
        public static List<int> GetOrderDetailSeat(int orderDetailId)
        {
            // Copies each row's SeatNo into a list in row order. An empty table gives an empty
            // list, and a DBNull SeatNo makes Convert.ToInt32 throw.
            List<int> list = new List<int>();
            using (DataTable dt = TableDao.GetOrderDetailSeat(orderDetailId))
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        list.Add(Convert.ToInt32(dt.Rows[i]["SeatNo"]));
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 按OrderId修改桌位
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="newSeatNoList"></param>
        /// <param name="oldSeatNoList"></param>
        public static void ChangeTableByOrderID(int orderId, List<int> newSeatNoList, List<int> oldSeatNoList)
        {
            // Both lists are modified in place, so the caller's lists come back holding only the
            // seats that moved. A null list skips the whole move.
            if (newSeatNoList != null && oldSeatNoList != null)
            {
                for (int i = 0; i < oldSeatNoList.Count; i++)
                {
                    // Seats present in both lists need no move and are removed from each. Setting
                    // i to -1 restarts the scan at index 0 after the loop increment, because
                    // removal shifts later items. Example: old [101, 102] and new [102, 205] leave
                    // old [101] and new [205].
                    if (newSeatNoList.Contains(oldSeatNoList[i]))
                    {
                        newSeatNoList.Remove(oldSeatNoList[i]);
                        oldSeatNoList.Remove(oldSeatNoList[i]);
                        i = -1;
                    }
                }
                // Remaining seats are paired by position, so the new list must hold at least as
                // many entries as the old one; otherwise indexing throws
                // ArgumentOutOfRangeException. Extra new seats are ignored. Continuing the
                // example, seat 101 moves to 205 on table 205 / 100 = 2, and table 2 is given
                // status 2.
                for (int i = 0; i < oldSeatNoList.Count; i++)
                {
                    int newTableId = newSeatNoList[i] / 100;
                    TableDao.UpdateOrderSeatNo(orderId, newTableId, newSeatNoList[i], oldSeatNoList[i]);
                    TableDao.ChangeTableStatu(newTableId, 2);
                }
            }
        }

        /// <summary>
        /// 按订单Id添加桌位
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatNoList"></param>
        public static void AddSeatByOrderID(int orderId, List<int> seatNoList)
        {
            // The people count grows by one per added seat before any seat row is written; a null
            // list throws here.
            TableDao.AddOrderPeopleNum(orderId, seatNoList.Count);
            for (int i = 0; i < seatNoList.Count; i++)
            {
                // Integer division recovers the table: seat 1203 belongs to table 12.
                int seatTableId = seatNoList[i] / 100;

                TableDao.AddSeatByOrder(orderId, seatTableId, seatNoList[i]);
            }
        }

        /// <summary>
        /// 服务费
        /// </summary>
        /// <returns></returns>
        public static decimal GetServiceCharge(int orderPeopleNum, int type)
        {
            // Settings come from the GlobalConfig row numbered by type. IntFlag picks the mode,
            // FloatFlag is the threshold, and TextFlag is the amount or percentage. A value that
            // fails to parse counts as 0.
            decimal serviceCharge = 0;
            int serviceChargeType;
            int.TryParse(LocalBean.Gc(type, "IntFlag").ToString(), out serviceChargeType);
            decimal serviceChargeInt;
            decimal.TryParse(LocalBean.Gc(type, "FloatFlag").ToString(), out serviceChargeInt);
            decimal serviceChargeAmount = 0;
            decimal.TryParse(LocalBean.Gc(type, "TextFlag").ToString(), out serviceChargeAmount);

            // Uses the order total cached in OrdersBean, so that total must belong to the order
            // being charged before this is called.
            decimal cost = OrdersBean.OrderCost;
            // Mode 1 charges the amount per person and mode 2 a percentage of cost, both only when
            // the party size reaches the threshold. Mode 3 charges a flat amount and mode 4 a
            // percentage, both only when cost reaches the threshold. Mode 0 or any other value
            // gives 0. E.g. mode 1 with threshold 6, amount 1.50 and 8 people gives 12.00. Mode 4
            // with threshold 50, amount 10 and cost 80 gives 8.00.
            switch (serviceChargeType)
            {
                case 0:
                    serviceCharge = 0;
                    break;
                case 1:
                    if (orderPeopleNum >= serviceChargeInt)
                    {
                        serviceCharge = orderPeopleNum * serviceChargeAmount;
                    }
                    break;
                case 2:
                    if (orderPeopleNum >= serviceChargeInt)
                    {
                        serviceCharge = cost * (serviceChargeAmount / 100);
                    }

                    break;
                case 3:
                    if (cost >= (decimal)serviceChargeInt)
                    {
                        serviceCharge = serviceChargeAmount;
                    }
                    break;
                case 4:
                    if (cost >= (decimal)serviceChargeInt)
                    {
                        serviceCharge = cost * (serviceChargeAmount / 100);
                    }
                    break;
            }
            return serviceCharge;
        }

        /// <summary>
        /// 更新菜品共享人数
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="num"></param>
        public static void UpdateDishShareNum(int orderDetailId, int num)
        {
            TableDao.UpdateDishShareNum(orderDetailId, num);
        }

        /// <summary>
        /// 完成买单
        /// </summary>
        /// <param name="orderId"></param>
        public static void UpdateSeatPayStatu(int orderId)
        {
            // Seat payment status is written before the order is ended.
            TableDao.UpdateSeatPayStatu(orderId);
            TableDao.EndOrder(orderId);
        }

        /// <summary>
        /// 更新订单Seat付款状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatNoList"></param>
        public static void UpdateSeatPayStatu(int orderId, List<int> seatNoList)
        {
            // Seat numbers are joined with commas, so [101, 102] becomes "101,102". An empty list
            // passes an empty string, and a null list throws.
            string seatNos = "";
            if (seatNoList.Count > 0)
            {
                for (int i = 0; i < seatNoList.Count; i++)
                {
                    if (i == 0)
                    {
                        seatNos = seatNoList[i].ToString();
                    }
                    else
                    {
                        seatNos = seatNos + "," + seatNoList[i].ToString();
                    }
                }
            }
            TableDao.UpdateSeatPayStatu(orderId, seatNos);
        }

        /// <summary>
        /// 更新服务费
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="serviceCharge"></param>
        public static void UpdateServiceCharge(int orderId, decimal serviceCharge)
        {
            TableDao.UpdateServiceCharge(orderId, serviceCharge);
        }

        /// <summary>
        /// 更新Seat服务费
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatNo"></param>
        /// <param name="serviceCharge"></param>
        public static void UpdateSeatServiceCharge(int orderId, int seatNo, decimal serviceCharge)
        {
            TableDao.UpdateSeatServiceCharge(orderId, seatNo, serviceCharge);
        }

        /// <summary>
        /// 获取全部订单列表
        /// </summary>
        /// <param name="businessId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static DataTable GetAllOrderList(int businessId, int pageIndex, int pageSize)
        {
            return TableDao.GetAllOrderList(businessId, pageIndex, pageSize);
        }

        /// <summary>
        /// 获取全部订单数量
        /// </summary>
        /// <param name="businessId"></param>
        /// <returns></returns>
        public static int GetAllOrderNum(int businessId)
        {
            return TableDao.GetAllOrderNum(businessId);
        }

        /// <summary>
        /// 桌号来自订单的席位号
        /// </summary>
        /// <returns></returns>
        public static List<int> GetUseSeatList(int businessId)
        {
            List<int> list = new List<int>();
            // Unlike GetOrderDetailSeat, a null table from the DAO is tolerated and gives an empty
            // list.
            using (DataTable dt = TableDao.GetUseSeatList(businessId))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        list.Add(Convert.ToInt32(dt.Rows[i]["SeatNo"]));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 查询桌位名字
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public static string GetTableNameByID(int tableId)
        {
            return TableDao.GetTableNameByID(tableId);
        }


        /// <summary>
        /// 设置菜品批次
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <param name="dishTypeId"></param>
        /// <param name="type"></param>
        public static void UpdateDishType(string orderDetailId, string dishTypeId, int type)
        {
            // Both IDs arrive as strings and are passed to TableDao unchanged.
            TableDao.UpdateDishType(orderDetailId, dishTypeId, type);
        }
        /// <summary>
        /// 获取制定订单指定座位的菜品
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatNo"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetSeatDish(int orderId, string seatNo, int type)
        {
            // The seat number is taken as a string, as GetSeatServiceCharge also does, and passed
            // on unchanged.
            return TableDao.GetSeatDish(orderId, seatNo, type);
        }

        /// <summary>
        /// Paged form of GetOrderSeat; pageIndex and pageSize go straight to TableDao.
        /// </summary>
        public static DataTable GetOrderSeat(int orderId, int typeId, int pageIndex, int pageSize)
        {
            return TableDao.GetOrderSeat(orderId, typeId, pageIndex, pageSize);
        }

        public static void DeleteSeatDish(int orderDetailId)
        {
            TableDao.DeleteSeatDish(orderDetailId);
        }

        public static DataTable GetOrderMenu(int orderId, int type)
        {
            return TableDao.GetOrderMenu(orderId, type);
        }

        /// <summary>
        /// Service charge, service fee and deposit are each read through their own TableDao method.
        /// </summary>
        public static decimal GetOrderServiceCharge(int orderId)
        {
            return TableDao.GetOrderServiceCharge(orderId);
        }
        public static decimal GetOrderServiceFee(int orderId)
        {
            return TableDao.GetOrderServiceFee(orderId);
        }

        public static decimal GetOrderDepositPrice(int orderId)
        {
            return TableDao.GetOrderDepositPrice(orderId);
        }

        public static decimal GetSeatServiceCharge(int orderId, string strSeatNo)
        {
            return TableDao.GetSeatServiceCharge(orderId, strSeatNo);
        }

        public static int GetCustomerNum(int orderId)
        {
            return TableDao.GetCustomerNum(orderId);
        }

        public static DataTable GetOrderDiscount(int orderId)
        {
            return TableDao.GetOrderDiscount(orderId);
        }

        public static System.Data.DataTable GetOrderPay(int orderId)
        {
            return TableDao.GetOrderPay(orderId);
        }

        public static string GetTableNameByOrderId(string orderId)
        {
            return TableDao.GetTableNameByOrderId(orderId);
        }

        public static int GetTableIdByOrderId(string orderId)
        {
            return TableDao.GetTableIdByOrderId(orderId);
        }


    }
}
