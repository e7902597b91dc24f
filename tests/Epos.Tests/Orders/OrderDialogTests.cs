using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.Tests.Support;
using Epos_old.Forms;
using Xunit;

namespace Epos.Tests.Orders
{
    // The dialogs OrderMainForm opens while an order is taken, on the SQL Server stand-in (run under xvfb-run).
    [Collection(EposDb.Name)]
    public class OrderDialogTests
    {
        private readonly EposDb _db;

        public OrderDialogTests(EposDb db)
        {
            _db = db;
        }

        // OrderMainForm.BtnRenameClick: the dish line takes the names typed.
        [Fact]
        public void RenameDishLine()
        {
            int dish = _db.AddDish("Curry", 7.00m);
            _db.StartShift();
            OrderTakingTests.NewTakeAwayOrder();
            int line = DishBiz.InsertDish(dish, 0, false);

            using (var oc = new OrderCommentForm(line))
            {
                Assert.Equal("Curry", FormDriver.Control<TextBox>(oc, "tbComment").Text);
                FormDriver.Control<TextBox>(oc, "tbComment").Text = "Curry, no chilli";
                FormDriver.Control<TextBox>(oc, "tbName2").Text = "Curry (mild)";
                FormDriver.Click(oc, "btnOK");
                Assert.Equal(DialogResult.OK, oc.DialogResult);
            }

            var names = _db.Query($"SELECT NameLanguage1, NameLanguage2 FROM TempOrderDetail WHERE ID = {line}").Rows[0];
            Assert.Equal(new object[] { "Curry, no chilli", "Curry (mild)" }, names.ItemArray);
        }

        // OrderMainForm.BtnOrderCommentClick: the order comment is stored and shown again.
        [Fact]
        public void OrderCommentIsKept()
        {
            _db.StartShift();
            OrderTakingTests.NewTakeAwayOrder();

            using (var oc = new OrderCommentForm())
            {
                FormDriver.Control<TextBox>(oc, "tbComment").Text = "Ring the bell twice";
                FormDriver.Click(oc, "btnOK");
            }

            Assert.Equal("Ring the bell twice", _db.Sql($"SELECT BillComment FROM TempOrders WHERE ID = {OrdersBean.OrderId}"));
            using (var oc = new OrderCommentForm())
                Assert.Equal("Ring the bell twice", FormDriver.Control<TextBox>(oc, "tbComment").Text);
        }

        // OrderMainForm.BtnSubClick: with fewer main dishes than side dishes, OrderSideDishForm takes side dishes off until
        // they match.
        [Fact]
        public void ExtraSideDishIsTakenOff()
        {
            int burger = _db.AddDish("Burger", 5.00m), salad = _db.AddDish("Side salad", 1.00m);
            _db.Sql($"UPDATE Dish SET CanAddSide = 1 WHERE ID = {burger}; UPDATE Dish SET Advanced = 2, SubPrice = 1.00 WHERE ID = {salad}");
            _db.StartShift();
            OrderTakingTests.NewTakeAwayOrder();
            DishBiz.InsertDish(burger, 0, false);
            int side = DishBiz.InsertSubDish(0, salad, 2);
            OrdersBean.SubDishNum = 1;
            OrdersBean.OrderSubDishNum = 2;

            using (var sdf = new OrderSideDishForm())
            {
                var button = (Button)Assert.Single(FormDriver.Control<FlowLayoutPanel>(sdf, "flowLayoutPanel1").Controls);
                FormDriver.Click(sdf, button);
                Assert.Equal(DialogResult.OK, sdf.DialogResult);
            }

            Assert.Equal(1, OrdersBean.OrderSubDishNum);
            Assert.Equal(1, _db.Sql($"SELECT DishQuantity FROM TempOrderDetail WHERE ID = {side}"));
        }

        // OrderMainForm.ChangeOrderType: the type picked is the order's type; an order is not made an eat-in one here.
        [Fact]
        public void OrderTypeIsConverted()
        {
            _db.StartShift();
            OrderTakingTests.NewTakeAwayOrder();

            using (var otf = new OrderTypeForm())
            {
                var buttons = FormDriver.Control<FlowLayoutPanel>(otf, "flowLayoutPanel1").Controls.Cast<Button>().ToList();
                Assert.DoesNotContain(buttons, b => b.Text == "Eat In");
                FormDriver.Click(otf, buttons.Single(b => b.Text == "Delivery"));
            }
            OrderBiz.SetOrderType(OrdersBean.OrderType);

            Assert.Equal(2, _db.Sql($"SELECT OrderTypeID FROM TempOrders WHERE ID = {OrdersBean.OrderId}"));
        }

        // OrderMainForm.HideForm/ShowForm around a dialog: the open suite and combination forms are hidden while it shows and
        // come back after it.
        [Fact]
        public void OpenDishFormsComeBackAfterADialog()
        {
            _db.StartShift();
            OrderTakingTests.NewTakeAwayOrder();
            using (var omf = new Epos_Order.Forms.OrderMainForm())
            {
                var forms = new[] { FormDriver.Control<Form>(omf, "_sdm"), FormDriver.Control<Form>(omf, "_cdx") };
                foreach (var form in forms)
                    form.Show();
                omf.GetType().GetMethod("HideForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(omf, null);
                Assert.All(forms, f => Assert.False(f.Visible));
                omf.GetType().GetMethod("ShowForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(omf, null);
                Assert.All(forms, f => Assert.True(f.Visible));
            }
        }

        // OrderMainForm.CustomerExtraClick: a complaint with a credit adds it to the customer's account; changing the credit
        // moves the account by the difference; the order screen is told to reload the customer.
        [Fact]
        public void ComplaintCreditGoesToTheCustomerAccount()
        {
            int customer = Convert.ToInt32(_db.Sql("INSERT INTO Customer (Name, Credit) VALUES ('Ann', 1.00); SELECT CAST(IDENT_CURRENT('Customer') AS int)"));
            _db.StartShift();

            using (var cc = new CustomerComplain("Ann", customer, false))
            {
                FormDriver.Control<TextBox>(cc, "tbReason").Text = "Cold chips";
                FormDriver.Control<TextBox>(cc, "tbCredit").Text = "5";
                FormDriver.Click(cc, "btnNew");
                Assert.Equal(6.00m, _db.Sql($"SELECT Credit FROM Customer WHERE ID = {customer}"));

                FormDriver.Control<ListView>(cc, "listView1").Items[0].Selected = true;
                FormDriver.Control<TextBox>(cc, "tbSolution").Text = "Voucher";
                FormDriver.Control<TextBox>(cc, "tbCredit").Text = "3";
                FormDriver.Click(cc, "btnEdit");

                // Deleting a complaint takes its credit back off the account.
                FormDriver.Control<TextBox>(cc, "tbReason").Text = "Late";
                FormDriver.Control<TextBox>(cc, "tbCredit").Text = "2";
                FormDriver.Click(cc, "btnNew");
                Assert.Equal(6.00m, _db.Sql($"SELECT Credit FROM Customer WHERE ID = {customer}"));
                FormDriver.Control<ListView>(cc, "listView1").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Late").Selected = true;
                FormDriver.Click(cc, "btnDel");
                Assert.Equal(4.00m, _db.Sql($"SELECT Credit FROM Customer WHERE ID = {customer}"));
                Assert.Equal(1, FormDriver.Control<ListView>(cc, "listView1").Items.Count);
                FormDriver.Click(cc, "btnClose");
                Assert.Equal(DialogResult.OK, cc.DialogResult);
            }

            Assert.Equal(4.00m, _db.Sql($"SELECT Credit FROM Customer WHERE ID = {customer}"));
            var complaint = _db.Query($"SELECT Reason, Solution, Credit FROM CustomerComplain WHERE CustomerID = {customer}").Rows[0];
            Assert.Equal(new object[] { "Cold chips", "Voucher", 3.00m }, complaint.ItemArray);
        }

        // AccessForm: only a staff member whose role holds the right, with the right password, grants it.
        [Fact]
        public void AccessIsGrantedOnlyByStaffWithTheRight()
        {
            _db.Sql("INSERT INTO Role (Name) VALUES ('Waiter'); INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (IDENT_CURRENT('Role'), 1); " +
                    "INSERT INTO Staff (Name, Password, TrueName, StaffNo, RoleID, IsDeleted, IsUsepwd) VALUES ('waiter', '77', 'Waiter', '2', IDENT_CURRENT('Role'), 0, 1)");
            _db.StartShift();

            Assert.Equal(DialogResult.None, Grant(4, "admin", "4321"));
            Assert.Equal(DialogResult.None, Grant(4, "waiter", "77"));
            Assert.Equal(DialogResult.OK, Grant(1, "waiter", "77"));
            Assert.Equal(DialogResult.OK, Grant(4, "admin", "1234"));
        }

        // PriceForm gives back only what its caller can use: whole quantities, and no more of the customer's credit than
        // there is ("Pay in Full" takes what is owed up to the credit).
        [Fact]
        public void PriceFormRefusesWhatTheCallerCannotUse()
        {
            using (var pf = new PriceForm(2, "Chips"))
            {
                FormDriver.Control<TextBox>(pf, "tbPrice").Text = "1.5";
                FormDriver.Click(pf, "btnOK");
                Assert.Equal(DialogResult.None, pf.DialogResult);
                FormDriver.Control<TextBox>(pf, "tbPrice").Text = "3";
                FormDriver.Click(pf, "btnOK");
                Assert.Equal(DialogResult.OK, pf.DialogResult);
                Assert.Equal(3m, TempInputBean.TempInputNum);
            }
            using (var pf = new PriceForm(0m, 5.00m, -8.00m, 1))
            {
                FormDriver.Control<TextBox>(pf, "tbPrice").Text = "6";
                FormDriver.Click(pf, "btnOK");
                Assert.Equal(DialogResult.None, pf.DialogResult);
                FormDriver.Click(pf, "btnFull");
                FormDriver.Click(pf, "btnOK");
                Assert.Equal(DialogResult.OK, pf.DialogResult);
                Assert.Equal(5.00m, TempInputBean.TempInputNum);
            }
            // A customer in debt (negative credit) can pay nothing from the account.
            using (var pf = new PriceForm(0m, -5.00m, -8.00m, 1))
            {
                FormDriver.Control<TextBox>(pf, "tbPrice").Text = "6";
                FormDriver.Click(pf, "btnOK");
                Assert.Equal(DialogResult.None, pf.DialogResult);
            }
        }

        private static DialogResult Grant(int accessId, string name, string password)
        {
            using (var af = new AccessForm(accessId))
            {
                FormDriver.Control<TextBox>(af, "tbName").Text = name;
                FormDriver.Control<TextBox>(af, "tbPassword").Text = password;
                FormDriver.Click(af, "btnOK");
                return af.DialogResult;
            }
        }
    }
}
