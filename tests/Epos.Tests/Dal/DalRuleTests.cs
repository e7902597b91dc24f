using System;
using System.Collections.Specialized;
using System.Net;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Dal
{
    [Collection(EposDb.Name)]
    public class DalRuleTests
    {
        private readonly EposDb _db;

        public DalRuleTests(EposDb db)
        {
            _db = db;
        }

        // LoginBiz.CheckStaff lets no one in on a wrong password, an unknown name or a deleted staff member's login,
        // and leaves the logged-in staff member as it was.
        [Fact]
        public void LoginIsRefusedForWrongPasswordUnknownUserOrDeletedStaff()
        {
            _db.Sql("INSERT INTO Staff (Name, Password, RoleID, TrueName, IsDeleted) VALUES ('gone', '5678', 1, 'Gone', 1)");
            _db.StartShift();
            int staffId = StaffBean.StaffId;

            Assert.Equal(0, LoginBiz.CheckStaff("admin", "4321"));
            Assert.Equal(0, LoginBiz.CheckStaff("nobody", "1234"));
            Assert.Equal(0, LoginBiz.CheckStaff("gone", "5678"));
            Assert.Equal(staffId, StaffBean.StaffId);
            Assert.Equal("admin", StaffBean.StaffName);
        }

        // The shop's payment status, registration and POS lock are what the back office answers (unpaid unless paid there,
        // registration refused, POS locked), as LoginForm and SystemForm read them.
        [Fact]
        public void ShopChecksAnswerAsTheBackOfficeSays()
        {
            LoginBiz.GetConfig();
            ShopBiz.GetShopStatus(Common.ShopId);
            Assert.Equal(1, LoginBiz.GetShopStatu());
            Assert.Equal(DateTime.Today, LoginBiz.GetShopModel().DebtDate.Date);
            try
            {
                BackOffice("test/paid");
                ShopBiz.GetShopStatus(Common.ShopId);
                Assert.Equal(0, LoginBiz.GetShopStatu());
            }
            finally
            {
                BackOffice("test/unpaid");
            }
            ShopBiz.GetShopStatus(Common.ShopId);
            Assert.Equal(1, LoginBiz.GetShopStatu());

            ShopBiz.GetShopRegisterStatus(Common.ShopId);
            Assert.Equal(0, LoginBiz.GetRegisterStatu());
            Assert.Equal(DateTime.Today, DateTime.Parse(LoginBiz.GetShopRegister().Rows[0]["TextFlag"].ToString()));

            _db.Sql("UPDATE GlobalConfig SET IntFlag = 1 WHERE ID = 118"); // the shop reaches the vendor's server: the POS lock is asked for
            int locks = 0;
            DelegateBiz.OpenPosLockForm onLock = () => locks++;
            DelegateBiz.OpenPosLockFormEvent += onLock;
            try
            {
                LoginBiz.StopPos();
            }
            finally
            {
                DelegateBiz.OpenPosLockFormEvent -= onLock;
            }
            Assert.Equal(1, locks);
        }

        // DishBiz.InsertDish: a dish priced without VAT (VatConfig applied, not included) is charged with it, and the same dish
        // ordered again raises its quantity on one line; the order's cost and VAT follow.
        [Fact]
        public void VatIsAddedToExVatPricesAndARepeatedDishRaisesItsQuantity()
        {
            int vat = Convert.ToInt32(_db.Sql("INSERT INTO VatConfig (IsApplied, IsVatIncluded, Name, Rate) VALUES (1, 0, 'Standard', 20); " +
                "SELECT CAST(IDENT_CURRENT('VatConfig') AS int)"));
            int burger = _db.AddDish("Burger", 5.00m, vat);
            _db.StartShift();
            OrdersBean.OrderType = 1;
            OrdersBean.OrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);

            int line = DishBiz.InsertDish(burger, 0, false);
            Assert.Equal(line, DishBiz.InsertDish(burger, 0, false));
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");

            var row = _db.Query($"SELECT DishQuantity, Price, Vat FROM TempOrderDetail WHERE OrderID = {OrdersBean.OrderId}");
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal(new object[] { 2, 6.00m, 1.00m }, row.Rows[0].ItemArray);
            Assert.Equal(12.00m, OrdersBean.OrderCost);
            Assert.Equal(2.00m, OrdersBean.OrderVat);

            // TempDishForm.BtnOkClick (DishBiz.NewTempDish, InsertTempDish) on a web order (orderSource 1) with an up-price
            // rate: a temporary dish priced without VAT is charged with VAT and the up-price.
            OrdersBean.orderSource = 1;
            OrdersBean.upPriceRate = 0.10m;
            try
            {
                int tempLine = DishBiz.InsertTempDish(DishBiz.NewTempDish("Special", "Special", 10.00m, vat, 3, 0), 10.00m);
                Assert.Equal(new object[] { 13.20m, 2.20m }, _db.Query($"SELECT Price, Vat FROM TempOrderDetail WHERE ID = {tempLine}").Rows[0].ItemArray);
            }
            finally
            {
                OrdersBean.orderSource = 0;
                OrdersBean.upPriceRate = 0;
            }
        }

        // OrderBiz.CopyOrder (a customer's past order again, GetOrdersForm.OpenEdit): its dishes come onto the new order, each
        // line finished (unit price kept, taken by the staff member), and its bill comment goes to the new order only.
        [Fact]
        public void ReOrderCopiesDishesAndBillCommentOntoTheNewOrderOnly()
        {
            int vat = Convert.ToInt32(_db.Sql("INSERT INTO VatConfig (IsApplied, IsVatIncluded, Name, Rate) VALUES (1, 1, 'Included', 20); " +
                "SELECT CAST(IDENT_CURRENT('VatConfig') AS int)"));
            int haddock = _db.AddDish("Haddock", 7.00m, vat);
            _db.StartShift();
            int pastOrder = Convert.ToInt32(_db.Sql("INSERT INTO Orders (OrderTypeID, ShiftID, Cost, BillComment, IsCanceled) " +
                $"VALUES (1, {LocalBean.ShiftId}, 14.00, 'No salt', 0); SELECT CAST(IDENT_CURRENT('Orders') AS int)"));
            _db.Sql($"INSERT INTO OrderDetail (OrderID, DishID, DishQuantity, Price) VALUES ({pastOrder}, {haddock}, 2, 14.00)");
            int otherOrder = OrderBiz.NewOrder(1, 0, 0, 0, 0, 0, 0m);
            int orderId = OrderBiz.NewOrder(1, 0, 0, 0, 0, 0, 0m);

            OrderBiz.CopyOrder(pastOrder, orderId);

            var line = _db.Query($"SELECT DishID, DishQuantity, PrimePrice, TakeStaffId FROM TempOrderDetail WHERE OrderID = {orderId}");
            Assert.Equal(new object[] { haddock, 2, 7.00m, StaffBean.StaffId }, line.Rows[0].ItemArray);
            Assert.Equal("No salt", _db.Sql($"SELECT BillComment FROM TempOrders WHERE ID = {orderId}"));
            Assert.Equal(DBNull.Value, _db.Sql($"SELECT BillComment FROM TempOrders WHERE ID = {otherOrder}"));
        }

        // TableBiz.GetServiceCharge, type 3 (a fixed charge from a minimum order cost, GlobalConfig 83 as OrderMainForm asks it
        // for eat-in): the minimum may have pence, and an order under it pays no charge.
        [Fact]
        public void ServiceChargeStartsAtAMinimumCostWithPence()
        {
            _db.Sql("UPDATE GlobalConfig SET IntFlag = 3, FloatFlag = 12.5, TextFlag = '2' WHERE ID = 83");
            try
            {
                LoginBiz.GetConfig();
                OrdersBean.OrderCost = 12.00m;
                Assert.Equal(0m, TableBiz.GetServiceCharge(2, 83));
                OrdersBean.OrderCost = 12.50m;
                Assert.Equal(2m, TableBiz.GetServiceCharge(2, 83));
            }
            finally
            {
                _db.Sql("UPDATE GlobalConfig SET IntFlag = 0, FloatFlag = 0, TextFlag = '0' WHERE ID = 83");
                LoginBiz.GetConfig();
            }
        }

        private void BackOffice(string page)
        {
            using (var web = new WebClient())
                web.UploadValues(_db.BackOfficeUrl + page, new NameValueCollection { { "Data", Common.ShopId.ToString() } });
        }
    }
}
