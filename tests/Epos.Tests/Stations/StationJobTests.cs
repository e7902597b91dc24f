using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeliStation.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.Tests.Support;
using Epos_DS.Forms;
using EposKS.Forms;
using EposControl;
using Table.Forms;
using Xunit;

namespace Epos.Tests.Stations
{
    // Driver station, table service and layout, kitchen screen and deli station, through the forms' own handlers as the
    // POS joins them; a dialog a handler opens modally is answered by its own handlers (Answer). WinForms: run under xvfb-run.
    [Collection(EposDb.Name)]
    public class StationJobTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly EposDb _db;

        public StationJobTests(EposDb db)
        {
            _db = db;
        }

        // DriverForm: the driver checks in (DriverSignFrom), takes a delivery order out (Driver Dispatch), and DriverStatus
        // checks him back in.
        [Fact]
        public void DriverTakesDeliveryOutAndChecksBackIn()
        {
            _db.StartShift();
            int orderId = AddDeliveryOrder();
            int driverId = Convert.ToInt32(_db.Sql("SELECT ID FROM Staff WHERE StaffNo = '1'"));
            DriverBean.DriverList.Clear();
            using (var form = new DriverForm())
            {
                Answer<DriverSignFrom>(f => { Field<TextBox>(f, "tbStaffNo").Text = "1"; Handler(f, "BtnSubmitClick"); },
                    () => Handler(form, "BtnCheckInClick"));
                Handler(form, "DriverFormLoad");
                Handler(form, "DriverClick", Field<FlowLayoutPanel>(form, "flpDrivers").Controls[driverId.ToString()]);
                Handler(form, "DrbOnDriverOrderClick", Field<FlowLayoutPanel>(form, "flpOrders").Controls[orderId.ToString()]);
                Answer<Form>(f => f.DialogResult = DialogResult.Yes, () => Handler(form, "BtnGoClick"));
            }
            Assert.Equal(new object[] { true, driverId }, _db.Query($"SELECT IsShipment, DriverID FROM Orders WHERE ID = {orderId}").Rows[0].ItemArray);
            Assert.Equal(orderId, _db.Sql($"SELECT OrderID FROM DriverSendOrder WHERE DriverID = {driverId}"));
            Assert.False(DriverBean.SelectDriver(driverId).IsIn);

            using (var status = new DriverStatus(driverId, true))
            {
                Assert.Equal(orderId.ToString(), Field<ListView>(status, "lvOrders").Items[0].Name);
                Handler(status, "BtnBackClick");
                Assert.Equal(DialogResult.OK, status.DialogResult);
            }
            Assert.Equal(0, Convert.ToInt32(_db.Sql($"SELECT COUNT(*) FROM DriverSendOrder WHERE DriverID = {driverId}")));
            Assert.True(DriverBean.SelectDriver(driverId).IsIn);
            Assert.Equal(driverId, DriverBean.DriverList.Last().DriverId);
        }

        // TableOrdersManageForm New Order -> TableOrderStart: guests seated at the free seats of a table that has an order,
        // dishes, OrderMainForm (table mode) Send Kitchen; then TableCashForm pays the first order in cash.
        [Fact]
        public void TableIsSeatedSentToKitchenAndPaid()
        {
            _db.StartShift();
            int tableId = AddTable();
            int first = SeatAndSendToKitchen(tableId, 2.50m, 6.20m);
            int second = SeatAndSendToKitchen(tableId, 4.00m);

            Assert.Equal(new object[] { 5, 8.70m, 2 }, _db.Query($"SELECT OrderTypeID, Cost, TableNumber FROM Orders WHERE ID = {first}").Rows[0].ItemArray);
            Assert.Equal(new[] { tableId * 100 + 1, tableId * 100 + 2 }, Seats(first));
            Assert.Equal(new[] { tableId * 100 + 3, tableId * 100 + 4 }, Seats(second));
            Assert.True(_db.Sql($"SELECT OrderEndTime FROM KitchenOrder WHERE OrderID = {first}") is DBNull);

            OrdersBean.OrderId = OrdersBean.NewOrderId = first;
            using (var cash = new Epos_old.Forms.TableCashForm(first))
            {
                Handler(cash, "BtnMNumClick", Field<Button>(cash, "btnM10"));
                Answer<Epos_old.Forms.ShowChangeForm>(f => Handler(f, "BtnOkClick"), () => Handler(cash, "BtnOkClick"));
            }
            Assert.Equal(new object[] { 1, 10m, 1.30m }, _db.Query($"SELECT PaidType, Amount, Change FROM OrderTransaction WHERE OrderID = {first}").Rows[0].ItemArray);
            Assert.Equal(0, Convert.ToInt32(_db.Sql($"SELECT COUNT(*) FROM TableSeatOrder WHERE OrderID = {first} AND IsPay = 0")));

            // The second order: 3.00 on a recharge card (set as btRecharge_Click does) that the back office refuses, and 10.00
            // in cash; the card part is dropped and the change recorded is from the cash only.
            OrdersBean.OrderId = OrdersBean.NewOrderId = second;
            using (var cash = new Epos_old.Forms.TableCashForm(second))
            {
                cash.GetType().GetProperty("InputRecharge", Private).SetValue(cash, 3m);
                OrdersBean.RechargeValue = 3m;
                OrdersBean.RechargeCardCode = "12345678";
                cash.GetType().GetMethod("ChangeCash", Private).Invoke(cash, new object[] { 7, 3m, OrdersBean.RechargeCardCode });
                Handler(cash, "BtnMNumClick", Field<Button>(cash, "btnM10"));
                Answer<Form>(f => { if (f is Epos_old.Forms.ShowChangeForm) Handler(f, "BtnOkClick"); else f.DialogResult = DialogResult.OK; },
                    () => Handler(cash, "BtnOkClick"));
            }
            OrdersBean.RechargeValue = 0;
            OrdersBean.RechargeCardCode = "";
            Assert.Equal(new object[] { 1, 10m, 6.00m }, _db.Query($"SELECT PaidType, Amount, Change FROM OrderTransaction WHERE OrderID = {second}").Rows.Cast<DataRow>().Single().ItemArray);

            // TableOrdersManageForm's order list (newest first): the order on the second page counts its service fee and
            // deposit as the first page does.
            _db.Sql($"UPDATE Orders SET CreatedTime = DATEADD(day, 1, GETDATE()), ServiceFee = 1.00, DepositPrice = 0.50 WHERE ID = {first}; " +
                    $"UPDATE Orders SET CreatedTime = DATEADD(day, 2, GETDATE()), ServiceFee = 0, DepositPrice = 0 WHERE ID = {second}");
            Assert.Equal(new[] { 4.00m, 10.20m }, new[] { 1, 2 }.Select(page => Convert.ToDecimal(TableBiz.GetAllOrderList(LocalBean.BusinessId, page, 1).Rows[0]["Cost"])));
        }

        // TableOrdersManageForm Add Seat -> TableCapacityStart: one more guest at a seated table gets the table's next seat and
        // the order counts three.
        [Fact]
        public void SeatIsAddedToSeatedTable()
        {
            _db.StartShift();
            int tableId = AddTable();
            int orderId = SeatAndSendToKitchen(tableId, 3.00m);
            TableBean.AreaId = Convert.ToInt32(_db.Sql($"SELECT AreaID FROM TableStatus WHERE ID = {tableId}"));
            TableBiz.LoadConfig();
            TableBean.TableId = tableId;
            DelegateBiz.ShowOrderMain show = () => { };
            DelegateBiz.ShowOrderMainEvent += show;
            try
            {
                using (var toms = new TableOrdersManageForm())
                {
                    toms.GetType().GetField("_orderId", Private).SetValue(toms, orderId);
                    OrdersBean.OrderId = orderId;
                    Answer<TableCapacityStart>(f => { Handler(f, "BtNumClick", new Button { Name = "1" }); Handler(f, "BtnAutoClick"); },
                        () => Handler(toms, "BtnAddSeatClick"));
                }
            }
            finally
            {
                DelegateBiz.ShowOrderMainEvent -= show;
            }
            Assert.Equal(new[] { tableId * 100 + 1, tableId * 100 + 2, tableId * 100 + 3 }, Seats(orderId));
            Assert.Equal(3, _db.Sql($"SELECT TableNumber FROM Orders WHERE ID = {orderId}"));

            // TableOrderSplit pages the seats still to pay: once the first seat is paid, the first page holds the other two.
            _db.Sql($"UPDATE TableSeatOrder SET IsPay = 1 WHERE OrderID = {orderId} AND SeatNo = {tableId * 100 + 1}");
            Assert.Equal(new[] { tableId * 100 + 2, tableId * 100 + 3 },
                TableBiz.GetOrderSeat(orderId, 2, 1, 2).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SeatNo"])));
        }

        // TableStaff: a waiter who logs in with a password; a wrong one is refused, the right one makes him the staff member
        // that the table actions are recorded for, with his role's rights.
        [Fact]
        public void WaiterLogsInWithPassword()
        {
            _db.StartShift();
            while (Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM Role WHERE ID = 3")) == 0) // the table waiters' role (TableDao.GetStaff)
                _db.Sql("INSERT INTO Role (Name) VALUES ('Waiter')");
            _db.Sql("DELETE FROM RoleAccessControl WHERE RoleID = 3; INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (3, 5)");
            int waiter = Convert.ToInt32(_db.Sql("INSERT INTO Staff (Name, Password, TrueName, StaffNo, RoleID, IsDeleted, IsUsepwd) " +
                "VALUES ('tom', '55', 'Tom', '7', 3, 0, 1); SELECT CAST(IDENT_CURRENT('Staff') AS int)"));
            using (var ts = new TableStaff())
            {
                Handler(ts, "StaffClick", Field<FlowLayoutPanel>(ts, "flpStaff").Controls[waiter.ToString()]);
                Assert.Equal(DialogResult.None, ts.DialogResult);
                Field<TextBox>(ts, "tbPassword").Text = "99";
                Answer<Form>(f => f.DialogResult = DialogResult.OK, () => Handler(ts, "BtnSubmitClick"));
                Assert.Equal(DialogResult.None, ts.DialogResult);
                Assert.NotEqual(waiter, StaffBean.StaffId);

                Field<TextBox>(ts, "tbPassword").Text = "55";
                Handler(ts, "BtnSubmitClick");
                Assert.Equal(DialogResult.OK, ts.DialogResult);
            }
            Assert.Equal(waiter, StaffBean.StaffId);
            Assert.Equal("tom", StaffBean.StaffName);
            Assert.Equal(new[] { 5 }, StaffBean.StaffControl);
        }

        // Kitchen Station (NewOrderListForm; this POS shows whole orders): the order sent to the kitchen is on a ticket; its
        // Done finishes it and takes it off the screen.
        [Fact]
        public void KitchenScreenShowsSentOrderAndMarksItDone()
        {
            _db.StartShift();
            _db.Sql($"DELETE FROM POSLocalConfig WHERE PosID = {Common.EposId}; " +
                    $"INSERT INTO POSLocalConfig (LocalConfigID, PosID, IntFlag, TextFlag, FloatFlag) VALUES (1, {Common.EposId}, 1, 'true', 1)");
            int realOrderId = SeatAndSendToKitchen(AddTable(), 4.00m);
            using (var ks = new NewOrderListForm())
            {
                var tickets = Field<KSorder[]>(ks, "_ksList");
                var ticket = tickets.Single(k => k.Model != null && k.Model.orderId == realOrderId);
                Handler(ks, "OnFinishOrder", ticket, new OrderEventArgs(realOrderId.ToString()));
                Assert.DoesNotContain(tickets, k => k.Model != null && k.Model.orderId == realOrderId);
            }
            Assert.False(_db.Sql($"SELECT OrderEndTime FROM KitchenOrder WHERE OrderID = {realOrderId}") is DBNull);
            Assert.Equal(1, Convert.ToInt32(_db.Sql($"SELECT COUNT(*) FROM KitchenOrderDetail WHERE OrderID = {realOrderId} AND IsFinish = 1")));

            // Recall Order: the paid order shows Paid; a canceled order chosen after it shows Canceled.
            _db.Sql($"INSERT INTO OrderTransaction (OrderID, PaidType, Amount, Change) VALUES ({realOrderId}, 1, 10, 6)");
            int canceled = SeatAndSendToKitchen(AddTable(), 2.00m);
            _db.Sql($"UPDATE Orders SET IsCanceled = 1 WHERE ID = {canceled}");
            using (var recall = new RecallOrderForm())
            {
                var status = Field<Label>(recall, "lbCancel");
                recall.GetType().GetMethod("InitOrderDetail", Private).Invoke(recall, new object[] { realOrderId });
                Assert.Equal("Paid", status.Text);
                recall.GetType().GetMethod("InitOrderDetail", Private).Invoke(recall, new object[] { canceled });
                Assert.Equal("Canceled", status.Text);
            }
        }

        // Deli Station: a pizza type with an extra topping is built (Submit), its label goes to the deli printer, and it heads
        // the deli history; a second type's label is saved with that type.
        [Fact]
        public void DeliItemIsBuiltAndPrinted()
        {
            _db.StartShift();
            int typeId = AddDeliPizza();
            int hawaiian = Convert.ToInt32(_db.Sql("INSERT INTO PizzaType (Name, PizzaBaseID, PizzaSauceID, PizzaCheeseID, Expired) VALUES ('Hawaiian', 1, 1, 1, 0); SELECT CAST(IDENT_CURRENT('PizzaType') AS int)"));
            _db.Sql($"UPDATE Dish SET Advanced = 5, PizzaSizeID = 1, PizzaTypeID = {hawaiian}, NormalToppingPricePlanID = 0 WHERE ID = {_db.AddDish("Hawaiian", 9.00m)}");
            int toppingId = Convert.ToInt32(_db.Sql("INSERT INTO PizzaTopping (Name, Calorie, DisplayPosition, Expired) VALUES ('Olives', 20, 1, 0); SELECT CAST(IDENT_CURRENT('PizzaTopping') AS int)"));
            Common.SetEposConfig("PrinterName", "Deli");
            // LoginForm's constructor makes Print\Output in the program's folder: the barcodes and label pages go there.
            System.IO.Directory.CreateDirectory(@"Print\Output");
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.StartupPath, "Print\\Output"));
            LocalBean.DtPizzaSize.Rows.Clear();
            LocalBean.DsPizzaConfig = null;
            PrintControlForm.PrintCache.Clear();
            using (var deli = new DeliForm())
            {
                Handler(deli, "DeliFormShown");
                Handler(deli, "BtTypeClick", new Button { Name = typeId.ToString(), Text = "Margherita" });
                Handler(deli, "BtToppingClick", new Button { Name = toppingId.ToString(), Text = "Olives" });
                Handler(deli, "BtnConfirmClick");

                var deliRow = _db.Query("SELECT ID, PizzaTypeID, Barcode FROM Deli ORDER BY ID DESC").Rows[0];
                Assert.Equal(typeId, deliRow["PizzaTypeID"]);
                Assert.Equal("Olives", _db.Sql($"SELECT Name FROM DeliTopping WHERE DeliID = {deliRow["ID"]}"));
                Assert.Single(PrintControlForm.PrintCache);
                Assert.Equal("Deli", Mission(0, "PrinterName"));
                Assert.Contains(deliRow["Barcode"].ToString(), Mission(0, "PrintContent"));
                Assert.Equal(deliRow["ID"], DeliBiz.GetDeli(0, 15).Rows[0]["ID"]); // first in HistoryDeliForm's list

                Handler(deli, "BtTypeClick", new Button { Name = hawaiian.ToString(), Text = "Hawaiian" });
                Handler(deli, "BtToppingClick", new Button { Name = toppingId.ToString(), Text = "Olives" });
                Handler(deli, "BtnConfirmClick");
                Assert.Equal(hawaiian, _db.Sql("SELECT TOP 1 PizzaTypeID FROM Deli ORDER BY ID DESC"));
            }
        }

        // Table Set: AreaSet adds an area (plain background), TableSet draws a table of the shape button's first shape on it and
        // adds it.
        [Fact]
        public void TableIsAddedToTheLayout()
        {
            _db.StartShift();
            int areaId;
            using (var areaSet = new AreaSet())
            {
                Field<TextBox>(areaSet, "tbName").Text = "Garden";
                Handler(areaSet, "BtnAddClick");
                areaId = Convert.ToInt32(_db.Sql("SELECT ID FROM TableArea WHERE AreaName = 'Garden' AND IsUse = 1"));
                Assert.NotNull(Field<FlowLayoutPanel>(areaSet, "flpArea").Controls[areaId.ToString()]);
                Assert.IsType<byte[]>(_db.Sql($"SELECT bgImage FROM TableArea WHERE ID = {areaId}"));
            }
            TableBean.AreaId = areaId;
            TableBiz.LoadConfig();
            using (var tableSet = new TableSet())
            {
                Handler(tableSet, "BtnTabAddClick");
                Handler(tableSet, "PbTableMouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                Handler(tableSet, "PbTableMouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 190, 0));
                Field<TextBox>(tableSet, "txtTabName").Text = "T1";
                Field<TextBox>(tableSet, "txtTabCapacity").Text = "4";
                Answer<Form>(f => f.DialogResult = DialogResult.Yes, () => Handler(tableSet, "btnOK_Click"));
            }
            var table = _db.Query($"SELECT TableName, Capacity, StartX, StartY, Width, Height, TableShape FROM TableStatus WHERE AreaID = {areaId}").Rows[0];
            Assert.Equal(new object[] { "T1", 4, 100, 100, 100, 100, 1 }, table.ItemArray); // a circle, the shape button's first (at least 100 across)
        }

        private int AddTable()
        {
            int areaId = Convert.ToInt32(_db.Sql("INSERT INTO TableArea (AreaName, IsUse) VALUES ('Hall', 1); SELECT CAST(IDENT_CURRENT('TableArea') AS int)"));
            return Convert.ToInt32(_db.Sql("INSERT INTO TableStatus (TableName, Capacity, StartX, StartY, Height, Width, AreaID, TableStatuID, TableShape, IsDelete) " +
                $"VALUES ('T', 4, 0, 0, 80, 80, {areaId}, 1, 0, 0); SELECT CAST(IDENT_CURRENT('TableStatus') AS int)"));
        }

        // TableOrderStart seats two guests at the table's free seats (its order entry opens: DelegateBiz.OrderMainFormShow);
        // the dishes go in as OrderMainForm.DishClick puts them; OrderMainForm (table mode) PayOrder(true) sends the order to
        // the kitchen. Returns the sent order.
        private int SeatAndSendToKitchen(int tableId, params decimal[] prices)
        {
            while (Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM CommentAction")) < 5) // OrderMainForm's comment form shows five
                _db.Sql("INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('No', 'No', 0)");
            TableBean.TableId = tableId;
            int shown = 0;
            DelegateBiz.ShowOrderMain show = () => shown++;
            DelegateBiz.ShowOrderMainEvent += show;
            try
            {
                using (var start = new TableOrderStart())
                {
                    Handler(start, "BtNumClick", new Button { Name = "2" });
                    Handler(start, "BtnAutoClick");
                    Assert.Equal(DialogResult.OK, start.DialogResult);
                }
            }
            finally
            {
                DelegateBiz.ShowOrderMainEvent -= show;
            }
            Assert.Equal(1, shown);

            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            foreach (decimal price in prices)
                Assert.NotEqual(0, DishBiz.InsertDish(_db.AddDish("Dish" + price, price), 0, false));
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            using (var omf = new Epos_Order.Forms.OrderMainForm(true))
            {
                omf.GetType().GetMethod("PayOrder", Private).Invoke(omf, new object[] { true });
            }
            return Convert.ToInt32(_db.Sql("SELECT MAX(OrderID) FROM KitchenOrder"));
        }

        private int[] Seats(int orderId)
        {
            return _db.Query($"SELECT SeatNo FROM TableSeatOrder WHERE OrderID = {orderId} ORDER BY SeatNo").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
        }

        private int AddDeliveryOrder()
        {
            int customerId = Convert.ToInt32(_db.Sql("INSERT INTO Customer (Name) VALUES ('Ann'); SELECT CAST(IDENT_CURRENT('Customer') AS int)"));
            int addressId = Convert.ToInt32(_db.Sql($"INSERT INTO CustomerAddress (Address, CustomerID) VALUES ('1 Main St', {customerId}); SELECT CAST(IDENT_CURRENT('CustomerAddress') AS int)"));
            return Convert.ToInt32(_db.Sql("INSERT INTO Orders (OrderTypeID, ShiftID, CustomerID, CustomerAddressID, Cost, DeliveryCharge, CreatedTime, InDayNumber, IsCanceled, IsShipment, TypeString) " +
                $"VALUES (2, {LocalBean.ShiftId}, {customerId}, {addressId}, 12.00, 2.00, GETDATE(), 7, 0, 0, '1'); SELECT CAST(IDENT_CURRENT('Orders') AS int)"));
        }

        // The deli station opens on pizza type 1 in size 1 (DeliForm._pizzaTypeId/_sizeId): the shop's first pizza, as the
        // back office adds it, with a deli dish of that type and size; returns the type id.
        private int AddDeliPizza()
        {
            if (Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM PizzaType WHERE ID = 1")) == 0)
            {
                _db.Sql("INSERT INTO PizzaBase (Name, Expired) VALUES ('Thin', 0); INSERT INTO PizzaSauce (Name, Expired) VALUES ('Tomato', 0); " +
                        "INSERT INTO PizzaCheese (Name, Expired) VALUES ('Mozzarella', 0); INSERT INTO PizzaSize (Size, Expired, ToppingLimit) VALUES ('12 inch', 0, 10); " +
                        "INSERT INTO PizzaType (Name, PizzaBaseID, PizzaSauceID, PizzaCheeseID, Expired) VALUES ('Margherita', 1, 1, 1, 0)");
            }
            int dish = _db.AddDish("Margherita", 8.00m);
            _db.Sql($"UPDATE Dish SET Advanced = 5, PizzaSizeID = 1, PizzaTypeID = 1, NormalToppingPricePlanID = 0 WHERE ID = {dish}; " +
                    "UPDATE Dish SET NormalToppingPricePlanID = 0 WHERE PizzaTypeID = 1 AND NormalToppingPricePlanID IS NULL");
            return 1;
        }

        private static void Handler(object form, string name, object sender = null, EventArgs e = null)
        {
            try
            {
                form.GetType().GetMethod(name, Private).Invoke(form, new[] { sender, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw new Exception(name, ex.InnerException);
            }
        }

        // What the print queue holds for the i-th print job (PrintMission's members are internal).
        private static string Mission(int i, string member)
        {
            return (string)typeof(PrintMission).GetProperty(member, Private).GetValue(PrintControlForm.PrintCache[i]);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        // Answers the dialog of type T that the trigger opens modally: a WinForms timer ticks in the dialog's message loop.
        private static void Answer<T>(Action<T> answer, Action trigger) where T : Form
        {
            Exception failure = null;
            bool answered = false;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    answered = true;
                    try { answer(dialog); }
                    catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Abort; }
                };
                timer.Start();
                trigger();
            }
            if (failure != null)
                throw new Exception("answering " + typeof(T).Name, failure);
            Assert.True(answered, typeof(T).Name + " was not shown");
        }
    }
}
