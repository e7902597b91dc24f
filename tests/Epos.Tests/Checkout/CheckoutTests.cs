using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.Tests.Support;
using Epos_old.Forms;
using Xunit;

namespace Epos.Tests.Checkout
{
    // Check-out, phone orders, suspended orders, web orders and the shift X-report, through the forms' own handlers as the
    // POS joins them (CashForm, PriceForm, ShowChangeForm, CustomerForm, AddCustomerForm, GetOrdersForm, WebOrderList,
    // ReportForm).
    // Dialogs that a handler opens modally are answered by their own handlers (Modal.Answer). WinForms: run under xvfb-run.
    [Collection(EposDb.Name)]
    public class CheckoutTests
    {
        private readonly EposDb _db;

        public CheckoutTests(EposDb db)
        {
            _db = db;
        }

        // OrderMainForm.btnCash -> CashForm: 10.00 in cash for 8.70; ShowChangeForm shows 1.30 change; the order is paid.
        [Fact]
        public void TakeAwayIsPaidInCashWithChange()
        {
            StartShift();
            NewTakeAway(2.50m, 6.20m);
            string shownChange = null;
            int orderId;
            using (var cash = new CashForm())
            {
                Handler(cash, "BtnPrintClick");
                Handler(cash, "BtnMNumClick", Field<Button>(cash, "btnM10"));
                Modal.Answer<ShowChangeForm>(f => { shownChange = Field<Label>(f, "lbChange").Text; Handler(f, "BtnOkClick"); },
                    () => Handler(cash, "BtnOkClick"));
                Assert.Equal(DialogResult.OK, cash.DialogResult);
                orderId = LastOrderId();
            }
            Assert.EndsWith("1.30", shownChange);
            Assert.Equal(8.70m, _db.Sql($"SELECT Cost FROM Orders WHERE ID = {orderId}"));
            var paid = _db.Query($"SELECT PaidType, Amount, Change FROM OrderTransaction WHERE OrderID = {orderId}");
            Assert.Equal(new object[] { 1, 10m, 1.30m }, paid.Rows[0].ItemArray);
        }

        // CashForm.BtnCreditCardClick -> PriceForm "Full" -> OK: the whole 8.70 by card, no cash, no change.
        [Fact]
        public void TakeAwayIsPaidByCard()
        {
            StartShift();
            NewTakeAway(2.50m, 6.20m);
            int orderId;
            using (var cash = new CashForm())
            {
                Handler(cash, "BtnPrintClick");
                Modal.Answer<PriceForm>(f => { Handler(f, "BtnFullClick"); Handler(f, "BtnOkClick"); }, () => Handler(cash, "BtnCreditCardClick"));
                Modal.Answer<ShowChangeForm>(f => Handler(f, "BtnOkClick"), () => Handler(cash, "BtnOkClick"));
                Assert.Equal(DialogResult.OK, cash.DialogResult);
                orderId = LastOrderId();
            }
            var paid = _db.Query($"SELECT PaidType, Amount, Change FROM OrderTransaction WHERE OrderID = {orderId} AND Amount <> 0");
            Assert.Equal(1, paid.Rows.Count);
            Assert.Equal(new object[] { 5, 8.70m, 0m }, paid.Rows[0].ItemArray);
        }

        // CashForm "Discount" -> SetCountForm(total, cost): confirmed as it opens, the order keeps its total; a price typed
        // in becomes the total and the rest the discount.
        [Fact]
        public void OrderDiscountSetsTheTotal()
        {
            StartShift();
            NewTakeAway(2.50m, 6.20m);
            using (var cash = new CashForm())
            {
                Modal.Answer<SetCountForm>(f => Handler(f, "BtnConfirmClick"), () => Handler(cash, "BtnDisCountClick"));
                Assert.Equal(0m, OrdersBean.CountPrice);
                Assert.Equal(8.70m, Property<decimal>(cash, "TotalCost"));

                Modal.Answer<SetCountForm>(f => { Field<Control>(f, "tbPrice").Text = "7.00"; Handler(f, "BtnConfirmClick"); },
                    () => Handler(cash, "BtnDisCountClick"));
                Assert.Equal(1.70m, OrdersBean.CountPrice);
                Assert.Equal(7.00m, decimal.Round(Property<decimal>(cash, "TotalCost"), 2));
            }
        }

        // CashForm "Set DC" -> DeliveryChargeForm: the area chosen for a delivery order gives its charge to the total and
        // is kept on the customer's address.
        [Fact]
        public void DeliveryAreaChargeIsAddedAtCheckOut()
        {
            StartShift();
            int area = Convert.ToInt32(_db.Sql("INSERT INTO DeliveryArea (AreaName, DeliveryCharge) VALUES ('Riverside', 3.50); SELECT CAST(IDENT_CURRENT('DeliveryArea') AS int)"));
            int[] ids = CustomerDao.AddCustomer("Ann", "0873330003", "3 River Road", "", 0, 0, 0m, "", 0, "", false, "0");
            OrdersBean.OrderType = 2;
            OrdersBean.OrderId = OrdersBean.NewOrderId = OrderBiz.NewOrder(2, 0, ids[0], ids[2], ids[1], 0, 0m);
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            DishBiz.InsertDish(_db.AddDish("Pie", 5.00m), 0, false);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            using (var cash = new CashForm())
            {
                decimal before = Property<decimal>(cash, "TotalCost") - Property<decimal>(cash, "DeliveryCharge");
                Modal.Answer<DeliveryChargeForm>(f =>
                {
                    Handler(f, "BtAreaClick", Field<FlowLayoutPanel>(f, "flpArea").Controls[area.ToString()]);
                    Handler(f, "BtnOkClick");
                }, () => Handler(cash, "BtnSetDcClick"));
                Assert.Equal(3.50m, Property<decimal>(cash, "DeliveryCharge"));
                Assert.Equal(before + 3.50m, Property<decimal>(cash, "TotalCost"));

                // A discount afterwards keeps the charge set by hand, in the charge and in the total.
                Modal.Answer<SetCountForm>(f => { Field<Control>(f, "tbPrice").Text = "4.00"; Handler(f, "BtnConfirmClick"); },
                    () => Handler(cash, "BtnDisCountClick"));
                Assert.Equal(3.50m, Property<decimal>(cash, "DeliveryCharge"));
                Assert.Equal(7.50m, decimal.Round(Property<decimal>(cash, "TotalCost"), 2));
            }
            Assert.Equal(area, _db.Sql($"SELECT DeliveryAreaID FROM CustomerAddress WHERE ID = {ids[2]}"));
        }

        // OrderStartForm phone button -> CustomerForm(number): no such customer; New -> AddCustomerForm -> a delivery order
        // for the new customer with the delivery charge entered.
        [Fact]
        public void PhoneOrderForNewCustomer()
        {
            StartShift();
            OrderBiz.ClearCustomerInfo();
            using (var cf = new CustomerForm("0871110001"))
            {
                cf.Show();
                Application.DoEvents();
                Assert.Equal(0, Field<ListView>(cf, "lvCustomer").Items.Count);
                Handler(cf, "BtnDeliveryClick");
                Modal.Answer<AddCustomerForm>(f =>
                {
                    Field<Control>(f, "tbName").Text = "Mary";
                    Field<Control>(f, "tbstreet").Text = "1 Main Street";
                    Field<Control>(f, "tbCharge").Text = "2.50";
                    Handler(f, "BtnOkClick");
                }, () => Handler(cf, "BtnNewClick"));
                Assert.Equal(DialogResult.OK, cf.DialogResult);
            }
            var order = _db.Query($"SELECT OrderTypeID, CustomerID, CustomerPhoneID, CustomerAddressID, DeliveryCharge FROM TempOrders WHERE ID = {OrdersBean.NewOrderId}").Rows[0];
            Assert.Equal(2, order["OrderTypeID"]);
            Assert.Equal("Mary", _db.Sql($"SELECT Name FROM Customer WHERE ID = {order["CustomerID"]}"));
            Assert.Equal("1 Main Street", _db.Sql($"SELECT Address FROM CustomerAddress WHERE ID = {order["CustomerAddressID"]}"));
            Assert.Equal(order["CustomerID"], _db.Sql($"SELECT customerID FROM CustomerPhone WHERE ID = {order["CustomerPhoneID"]}"));
            Assert.Equal(2.50m, order["DeliveryCharge"]);
        }

        // CustomerForm(number) of a known customer: the customer's phone and address are found; Collection -> OK opens a
        // collection order for them without a delivery charge.
        [Fact]
        public void PhoneOrderForKnownCustomer()
        {
            StartShift();
            int[] ids = CustomerDao.AddCustomer("John", "0872220002", "2 High Street", "", 0, 0, 3m, "", 0, "", false, "0");
            using (var cf = new CustomerForm("0872220002"))
            {
                cf.Show();
                Application.DoEvents();
                var found = Field<ListView>(cf, "lvCustomer").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "John", "0872220002", "2 High Street" }, found.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                Handler(cf, "BtnCollectionClick");
                Handler(cf, "BtnOkClick");
                Assert.Equal(DialogResult.OK, cf.DialogResult);
            }
            var order = _db.Query($"SELECT OrderTypeID, CustomerID, CustomerPhoneID, CustomerAddressID, DeliveryCharge FROM TempOrders WHERE ID = {OrdersBean.NewOrderId}").Rows[0];
            Assert.Equal(new object[] { 3, ids[0], ids[1], ids[2], 0m }, order.ItemArray);
        }

        // OrderMainForm "Suspend" (OrderBiz.FinishOrder), then OrderStartForm "Load Order" -> GetOrdersForm(1, ...): the
        // suspended order is listed, OK takes it up again with its dishes.
        [Fact]
        public void SuspendedOrderIsLoadedAndRecalled()
        {
            StartShift();
            int suspended = NewTakeAway(4.00m);
            OrderBiz.FinishOrder(suspended);
            OrdersBean.OrderId = 0;
            OrdersBean.NewOrderId = 0;
            using (var gf = new GetOrdersForm(1, true, false, true, false))
            {
                var grid = Field<DataGridView>(gf, "OrderGrid");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == suspended).Index;
                Handler(gf, "SelectOrderGrid", row, false);
                Handler(gf, "BtnOkClick");
                Assert.Equal(DialogResult.OK, gf.DialogResult);
            }
            Assert.Equal(suspended, OrdersBean.NewOrderId);
            OrdersBean.OrderId = OrdersBean.NewOrderId;
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            Assert.Equal(4.00m, OrdersBean.OrderCost);

            // "Cancel Order" (ConfirmForm OK) on another suspended order shows it cancelled.
            int cancelled = NewTakeAway(2.00m);
            OrderBiz.FinishOrder(cancelled);
            using (var gf = new GetOrdersForm(1, true, false, true, false))
            {
                var grid = Field<DataGridView>(gf, "OrderGrid");
                Handler(gf, "SelectOrderGrid", grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == cancelled).Index, false);
                Modal.Answer<ConfirmForm>(f => Handler(f, "BtnOkClick"), () => Handler(gf, "BtnDeleteClick"));
                Assert.Equal("Canceled", Field<Label>(gf, "lbCancel").Text);
                Assert.False(Field<Button>(gf, "btnOK").Enabled);
            }
        }

        // GetOrdersForm "Search" with the customer's phone number: the customer's suspended order is listed.
        [Fact]
        public void SuspendedOrderIsFoundByPhone()
        {
            StartShift();
            int[] ids = CustomerDao.AddCustomer("Cara", "0874440004", "4 Mill Lane", "", 0, 0, 0m, "", 0, "", false, "0");
            int suspended = OrderBiz.NewOrder(1, 0, ids[0], ids[2], ids[1], 0, 0m);
            OrderBiz.FinishOrder(suspended);
            using (var gf = new GetOrdersForm(1, true, false, true, false))
            {
                Field<TextBox>(gf, "tbPhone").Text = "0874440004";
                Handler(gf, "BtSearchClick");
                var grid = Field<DataGridView>(gf, "OrderGrid");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["ID"].Value) == suspended);
            }
        }

        // SystemForm "Shift Report" -> ReportForm: the X-reading of a new shift with one cash order (8.70, 10 given) and
        // one card order (3.00) counts both orders, 8.70 in cash and 3.00 by card.
        [Fact]
        public void ShiftXReportCountsThePaidOrders()
        {
            StartShift();
            ShiftBiz.FinishShift(LocalBean.ShiftId);
            _db.StartShift();
            NewTakeAway(2.50m, 6.20m);
            using (var cash = new CashForm())
            {
                Handler(cash, "BtnPrintClick");
                Handler(cash, "BtnMNumClick", Field<Button>(cash, "btnM10"));
                Modal.Answer<ShowChangeForm>(f => Handler(f, "BtnOkClick"), () => Handler(cash, "BtnOkClick"));
            }
            NewTakeAway(3.00m);
            using (var cash = new CashForm())
            {
                Handler(cash, "BtnPrintClick");
                Modal.Answer<PriceForm>(f => { Handler(f, "BtnFullClick"); Handler(f, "BtnOkClick"); }, () => Handler(cash, "BtnCreditCardClick"));
                Modal.Answer<ShowChangeForm>(f => Handler(f, "BtnOkClick"), () => Handler(cash, "BtnOkClick"));
            }
            DataRow shift;
            using (var report = new Report.Forms.ReportForm())
            {
                Handler(report, "ReportForm_Load");
                shift = Field<DataSet>(report, "_ds").Tables[0].Rows[0];
            }
            Assert.Equal(LocalBean.ShiftId, Convert.ToInt32(shift["ID"]));
            Assert.Equal(2, Convert.ToInt32(shift["TakeawayNum"]));
            Assert.Equal(11.70m, Convert.ToDecimal(shift["TakeawayCost"]));
            Assert.Equal(1, Convert.ToInt32(shift["CashNum"]));
            Assert.Equal(8.70m, Convert.ToDecimal(shift["CashCost"]));
            Assert.Equal(1, Convert.ToInt32(shift["CreditCardNum"]));
            Assert.Equal(3.00m, Convert.ToDecimal(shift["CreditCardCost"]));
        }

        // OrderStartForm "Web Order" -> WebOrderList: of two collection orders from the online shop (8.75 and 1.20), the
        // first is accepted (Accept & print, ready time confirmed in OrderReadyTime) and stored in Orders at its cost with
        // its lines; the second is rejected with a reason (MessageForm) and stored cancelled at its cost.
        [Fact]
        public void WebOrderIsAcceptedAtItsCostAndAnotherRejected()
        {
            StartShift();
            int accepted = AddWebOrder(9001, 3.50m, 5.25m), rejected = AddWebOrder(9002, 1.20m);
            using (var list = new WebOrderList())
            {
                Handler(list, "WebOrderList_Load");
                Handler(list, "WebOrderControl_Click", WebOrderControl(list, accepted));
                Modal.Answer<OrderReadyTime>(f => Handler(f, "BtnOkClick"), () => Handler(list, "btnAccept_Click"));
                Handler(list, "WebOrderControl_Click", WebOrderControl(list, rejected));
                Modal.Answer<MessageForm>(f => { Field<Control>(f, "tbMessage").Text = "Sold out"; Handler(f, "BtnOkClick"); },
                    () => Handler(list, "btnReject_Click"));
            }
            var order = _db.Query("SELECT ID, Cost, IsCanceled FROM Orders WHERE WebOrderID = 9001").Rows[0];
            Assert.Equal(new object[] { 8.75m, false }, order.ItemArray.Skip(1));
            var lines = _db.Query($"SELECT Price FROM OrderDetail WHERE OrderID = {order["ID"]} ORDER BY Price");
            Assert.Equal(new object[] { 3.50m, 5.25m }, lines.Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { 1.20m, true }, _db.Query("SELECT Cost, IsCanceled FROM Orders WHERE WebOrderID = 9002").Rows[0].ItemArray);
            Assert.Equal(0, Convert.ToInt32(_db.Sql($"SELECT COUNT(*) FROM TempOrders WHERE ID IN ({accepted}, {rejected})")));
        }

        // WebOrderList: the order the user selected stays selected when the list refreshes (timer), so Accept takes that
        // order and the other one still waits.
        [Fact]
        public void WebOrderSelectedStaysSelectedOnRefresh()
        {
            StartShift();
            int waiting = AddWebOrder(9003, 2.00m), selected = AddWebOrder(9004, 3.00m);
            using (var list = new WebOrderList())
            {
                Handler(list, "WebOrderList_Load");
                Handler(list, "WebOrderControl_Click", WebOrderControl(list, selected));
                Handler(list, "timer1_Tick");
                Modal.Answer<OrderReadyTime>(f => Handler(f, "BtnOkClick"), () => Handler(list, "btnAccept_Click"));
            }
            Assert.Equal(1, Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM Orders WHERE WebOrderID = 9004")));
            Assert.Equal(0, Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM Orders WHERE WebOrderID = 9003")));
            Assert.Equal(waiting, _db.Sql("SELECT ID FROM TempOrders WHERE WebOrderID = 9003"));
        }

        // OrderStartForm "Refund" -> GetRefundForm: the online shop's refund requests, twelve a page; Next Page and Prev Page
        // turn the pages, Search finds a request by its tracking number.
        [Fact]
        public void RefundRequestsArePagedAndFound()
        {
            _db.Sql("DELETE FROM RefundInfo");
            for (int i = 1; i <= 14; i++)
                _db.Sql("INSERT INTO RefundInfo (CreateTime, IsConfirm, IsReject, isdown, RefundCost, RefundInformation, RefundInformationboss, ShopID, TrackingNo, WebCustomerID, WebOrderId) " +
                        $"VALUES (GETDATE(), 0, 0, 0, 1.00, 'cold', '', 1, 'R{i}', 1, {i})");
            using (var gf = new GetRefundForm())
            {
                var grid = Orders.FormDriver.Control<DataGridView>(gf, "dataGridView1");
                Func<string[]> shown = () => ((DataView)grid.DataSource).Cast<DataRowView>().Select(r => r["TrackingNo"].ToString()).ToArray();
                Orders.FormDriver.Click(gf, "btnNext");
                Assert.Equal(new[] { "R13", "R14" }, shown());
                Orders.FormDriver.Click(gf, "btnPrev");
                Assert.Equal(12, shown().Length);
                Orders.FormDriver.Control<EposControl.STextBox>(gf, "tbTrackingNo").Text = "R7";
                Orders.FormDriver.Click(gf, "bt_Search");
                Assert.Equal(new[] { "R7" }, shown());
            }
        }

        // A web order as the online shop writes it into the shop's database: a collection order ready in 30 minutes, one
        // line a price, its cost their sum; returns its temporary order id.
        private int AddWebOrder(int webOrderId, params decimal[] prices)
        {
            int id = Convert.ToInt32(_db.Sql("INSERT INTO TempOrders (OrderTypeID, IsWebOrder, WebOrderID, Cost, ReadyTime) " +
                $"VALUES (3, 1, {webOrderId}, {prices.Sum()}, DATEADD(MINUTE, 30, GETDATE())); SELECT CAST(IDENT_CURRENT('TempOrders') AS int)"));
            foreach (var price in prices)
                _db.Sql("INSERT INTO TempOrderDetail (OrderID, DishID, NameLanguage1, NameLanguage2, Abbreviation, Advanced, ClassTypeID, " +
                    $"Price, PrimePrice, DishQuantity, Items) SELECT {id}, ID, NameLanguage1, NameLanguage2, Abbreviation, 1, 1, Price, Price, 1, 1 " +
                    $"FROM Dish WHERE ID = {_db.AddDish("Web" + price, price)}");
            return id;
        }

        private static Control WebOrderControl(WebOrderList list, int orderId)
        {
            return Field<EposControl.WebOrderControl[]>(list, "_orderList").First(c => c.Model != null && c.Model.OrderID == orderId);
        }

        // LoginForm.BtnLoginClick (the phone functions come with the first login) and SystemForm's shift.
        private void StartShift()
        {
            _db.StartShift();
            CustomerDao.InitCustomerPhoneAES();
        }

        // OrderStartForm.BtnTaClick and OrderMainForm.DishClick for each price: a take-away order with those dishes.
        private int NewTakeAway(params decimal[] prices)
        {
            OrdersBean.OrderType = 1;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
            OrdersBean.OrderId = OrdersBean.NewOrderId;
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            foreach (var price in prices)
                DishBiz.InsertDish(_db.AddDish("Dish" + price, price), 0, false);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            return OrdersBean.OrderId;
        }

        private int LastOrderId()
        {
            return Convert.ToInt32(_db.Sql("SELECT MAX(ID) FROM Orders"));
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static T Property<T>(object target, string name)
        {
            return (T)target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Handler(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(target, method.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty }
                : args.Length == 1 && method.GetParameters().Length == 2 ? new[] { args[0], EventArgs.Empty } : args);
        }
    }
}
