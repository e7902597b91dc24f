using System;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Dal
{
    [Collection(EposDb.Name)]
    public class DalJobTests
    {
        private readonly EposDb _db;

        public DalJobTests(EposDb db)
        {
            _db = db;
        }

        // LoginForm (constructor, BtnLoginClick): the seed's staff login, its role's rights and the settings the POS runs on.
        [Fact]
        public void StaffLogsIn()
        {
            LoginBiz.GetConfig();
            Assert.Equal(1, LoginBiz.CheckStaff("admin", "1234"));
            Assert.Equal("admin", StaffBean.StaffName);
            Assert.Equal(_db.Sql("SELECT ID FROM Staff WHERE Name = 'admin'"), StaffBean.StaffId);
            Assert.Equal(14, StaffBean.StaffControl.Count);
            Assert.Equal(_db.Sql("SELECT ID FROM Pos WHERE SerialID = '" + Common.SerialId + "'"), Common.EposId);

            LoginBiz.GetGlobalConfig();
            Assert.Equal(_db.BackOfficeUrl, LocalBean.Gc(87, "TextFlag"));
            Assert.Equal(_db.BackOfficeUrl, Common.BackOfficeUrl);
        }

        // SystemForm: a POS without an open shift opens one in the open business day; a finished shift takes no orders.
        [Fact]
        public void ShiftOpensAndCloses()
        {
            _db.StartShift();
            int first = LocalBean.ShiftId;
            ShiftBiz.FinishShift(first);
            Assert.False(ShiftBiz.CheckShiftFinish()); // OrderStartForm.CheckShift: no new order on a finished shift
            _db.StartShift();

            Assert.NotEqual(first, LocalBean.ShiftId);
            Assert.False(_db.Sql($"SELECT EndTime FROM Shift WHERE ID = {first}") is DBNull);
            var shift = _db.Query($"SELECT PosID, StaffID, BusinessID, EndTime FROM Shift WHERE ID = {LocalBean.ShiftId}").Rows[0];
            Assert.Equal(Common.EposId, shift["PosID"]);
            Assert.Equal(StaffBean.StaffId, shift["StaffID"]);
            Assert.Equal(LocalBean.BusinessId, shift["BusinessID"]);
            Assert.True(shift["EndTime"] is DBNull);
            Assert.True(ShiftBiz.CheckShiftFinish());
        }

        // OrderStartForm.BtnTaClick, OrderMainForm.DishClick (two dishes, one with VAT in its price), CashForm.PayOrder in
        // cash with change: the order, its lines, VAT and payment are stored and the temporary order is gone.
        [Fact]
        public void TakeAwayOrderWithTwoDishesIsPaidInCash()
        {
            int vat = Convert.ToInt32(_db.Sql("INSERT INTO VatConfig (IsApplied, IsVatIncluded, Name, Rate) VALUES (1, 1, 'Included', 20); " +
                "SELECT CAST(IDENT_CURRENT('VatConfig') AS int)"));
            int chips = _db.AddDish("Chips", 2.50m), cod = _db.AddDish("Cod", 6.00m, vat);
            _db.StartShift();

            OrdersBean.OrderType = 1;
            Assert.True(ShiftBiz.CheckShiftFinish());
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
            OrdersBean.OrderId = OrdersBean.NewOrderId;
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            Assert.NotEqual(0, DishBiz.InsertDish(chips, 0, false));
            Assert.NotEqual(0, DishBiz.InsertDish(cod, 0, false));
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            Assert.Equal(8.50m, OrdersBean.OrderCost);
            Assert.Equal(1.00m, OrdersBean.OrderVat);

            PayBean.ClearPayBean();
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", typeof(int));
                OrdersBean.DtPayType.Columns.Add("Amount", typeof(decimal));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", typeof(string));
            }
            OrdersBean.DtPayType.Rows.Add(1, 10m);
            PayBean.OrderId = OrdersBean.OrderId;
            PayBean.OrderCost = OrdersBean.OrderCost;
            PayBean.OrderVat = OrdersBean.OrderVat;
            PayBean.PayCost = 10m;
            PayBean.PayChange = 10m - OrdersBean.OrderCost;
            PayBean.DeliveryCharge = OrderBiz.CountDc();
            int tempId = PayBean.OrderId;
            PayBean.RealOrderId = OrderBiz.PayOrders();
            Assert.NotEqual(0, PayBean.RealOrderId);
            OrderBiz.UpdateOrdersSendAcceptMsgStatus(PayBean.RealOrderId, false);
            OrderBiz.PayOrders(PayBean.RealOrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);

            var order = _db.Query($"SELECT OrderTypeID, Cost, Vat, ShiftID, OrderOpenStaff, IsCanceled FROM Orders WHERE ID = {PayBean.RealOrderId}").Rows[0];
            Assert.Equal(1, order["OrderTypeID"]);
            Assert.Equal(8.50m, order["Cost"]);
            Assert.Equal(1.00m, order["Vat"]);
            Assert.Equal(LocalBean.ShiftId, order["ShiftID"]);
            Assert.Equal(StaffBean.StaffId, order["OrderOpenStaff"]);
            Assert.Equal(false, order["IsCanceled"]);
            var details = _db.Query($"SELECT DishID, DishQuantity, Price FROM OrderDetail WHERE OrderID = {PayBean.RealOrderId} ORDER BY DishID");
            Assert.Equal(2, details.Rows.Count);
            Assert.Equal(new object[] { chips, 1, 2.50m }, details.Rows[0].ItemArray);
            Assert.Equal(new object[] { cod, 1, 6.00m }, details.Rows[1].ItemArray);
            var vats = _db.Query($"SELECT VatConfigID, VatAmount, VatRevenue FROM OrderVat WHERE OrderID = {PayBean.RealOrderId}");
            Assert.Equal(new object[] { vat, 1.00m, 6.00m }, vats.Rows[0].ItemArray);
            var paid = _db.Query($"SELECT PaidType, Amount, Change, StaffID FROM OrderTransaction WHERE OrderID = {PayBean.RealOrderId}");
            Assert.Equal(1, paid.Rows.Count);
            Assert.Equal(new object[] { 1, 10m, 1.50m, StaffBean.StaffId }, paid.Rows[0].ItemArray);
            Assert.Equal(0, Convert.ToInt32(_db.Sql($"SELECT COUNT(*) FROM TempOrders WHERE ID = {tempId}")));

            object orders = _db.Sql("SELECT COUNT(*) FROM Orders");
            PayBean.OrderId = tempId; // the same order paid again (a second OK) stores nothing
            Assert.Equal(0, OrderBiz.PayOrders());
            Assert.Equal(orders, _db.Sql("SELECT COUNT(*) FROM Orders"));
        }
    }
}
