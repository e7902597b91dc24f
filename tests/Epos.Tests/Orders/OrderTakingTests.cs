using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Dao;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Orders
{
    // Order taking as OrderStartForm and OrderMainForm run it, on the SQL Server stand-in. WinForms needs a display:
    // run under xvfb-run.
    [Collection(EposDb.Name)]
    public class OrderTakingTests
    {
        private readonly EposDb _db;

        public OrderTakingTests(EposDb db)
        {
            _db = db;
        }

        // OrderStartForm.BtnTaClick, then OrderMainForm: DishClick on a plain dish; a dish with a comment (CommentForm.BtnFinClick);
        // a dish discounted with SetCountForm(id, qty, 1) (BtnConfirmClick); a pizza from PizzaForm (BtClick).
        [Fact]
        public void TakeAwayOrderWithCommentDiscountAndPizza()
        {
            int chips = _db.AddDish("Chips", 2.50m), burger = _db.AddDish("Burger", 5.00m), cod = _db.AddDish("Cod", 6.20m);
            int cheese = Convert.ToInt32(_db.Sql("INSERT INTO Comment (NameLanguage1, NameLanguage2, Price, Expired) VALUES ('Extra cheese', 'Extra cheese', 0.50, 0); " +
                                                 "SELECT CAST(IDENT_CURRENT('Comment') AS int)"));
            int pizza = AddPizza("Margherita", 9.00m);
            _db.StartShift();

            NewTakeAwayOrder();
            int chipsLine = DishBiz.InsertDish(chips, 0, false);
            int burgerLine = DishBiz.InsertDish(burger, 0, false);
            using (DataTable comments = CommentBiz.GetDishComment(burgerLine))
            {
                DataRow row = comments.NewRow();
                row["CommentID"] = cheese;
                row["TempCommentID"] = 0;
                row["CommentActionID"] = 0;
                row["PriceChange"] = 0.50m;
                row["CommentName"] = row["NameLanguage1"] = row["NameLanguage2"] = "Extra cheese";
                row["Calorie"] = 0;
                comments.Rows.Add(row);
                CommentBiz.InsertComment(comments, burgerLine, 1, 1, 0);
            }
            int codLine = DishBiz.InsertDish(cod, 0, false);
            DishBiz.SetDishDisCount(5.00m, 1.20m, codLine, "Regular", 6.20m, 1, 1);
            int pizzaLine = PizzaBiz.InsertDefaultPizza(pizza);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");

            Assert.Equal(22.00m, OrdersBean.OrderCost);
            DataTable lines = _db.Query("SELECT ID, DishID, DishQuantity, Price, PrimePrice, CountPrice, CountComment, Advanced FROM TempOrderDetail " +
                                        $"WHERE OrderID = {OrdersBean.OrderId} AND IsDeleted = 0 ORDER BY DishIndex");
            Assert.Equal(4, lines.Rows.Count);
            Assert.Equal(new object[] { chipsLine, chips, 1, 2.50m }, Head(lines.Rows[0], 4));
            Assert.Equal(new object[] { burgerLine, burger, 1, 5.50m }, Head(lines.Rows[1], 4));
            Assert.Equal(new object[] { codLine, cod, 1, 5.00m, 6.20m, 1.20m, "Regular" }, Head(lines.Rows[2], 7));
            Assert.Equal(new object[] { pizzaLine, pizza, 1, 9.00m }, Head(lines.Rows[3], 4));
            Assert.Equal(5, lines.Rows[3]["Advanced"]);
            var comment = _db.Query($"SELECT CommentID, CommentPrice FROM TempOrderDetailComment WHERE OrderDetailID = {burgerLine}");
            Assert.Equal(new object[] { cheese, 0.50m }, comment.Rows[0].ItemArray);
        }

        // OrderMainForm.DishClick on a season (market-price) dish: PriceForm stores the price typed, and the dish goes into
        // the order at that price; closing the price form keeps the old price.
        [Fact]
        public void SeasonDishTakesThePriceTyped()
        {
            int lobster = _db.AddDish("Lobster", 20.00m);
            _db.Sql($"UPDATE Dish SET SeasonDish = 1 WHERE ID = {lobster}");
            _db.StartShift();
            NewTakeAwayOrder();

            using (var pc = new Epos_old.Forms.PriceForm(lobster, 20.00m, 0, "Lobster"))
            {
                FormDriver.Control<TextBox>(pc, "tbPrice").Text = "24.5";
                FormDriver.Click(pc, "btnOK");
                Assert.Equal(DialogResult.OK, pc.DialogResult);
            }
            int line = DishBiz.InsertDish(lobster, 0, false);
            using (var pc = new Epos_old.Forms.PriceForm(lobster, 24.50m, 0, "Lobster"))
            {
                FormDriver.Control<TextBox>(pc, "tbPrice").Text = "30";
                FormDriver.Click(pc, "btnClose");
            }

            Assert.Equal(24.50m, _db.Sql($"SELECT Price FROM TempOrderDetail WHERE ID = {line}"));
            Assert.Equal(24.50m, _db.Sql($"SELECT Price FROM Dish WHERE ID = {lobster}"));
        }

        // OrderMainForm.DishClick on a combination dish (Advanced 8) -> OpenCombinationForm: when the defaults fill every part
        // the combination is added at once, one line at the price the form shows (base price and the priced default), and
        // only once (the form reloads the same defaults after adding).
        [Fact]
        public void CombinationFilledByItsDefaultsIsAddedOnce()
        {
            int meal = _db.AddDish("Meal deal", 8.50m), burger = _db.AddDish("Burger", 5.00m), cola = _db.AddDish("Cola", 1.20m);
            _db.Sql($"UPDATE Dish SET Advanced = 8 WHERE ID = {meal}; " +
                    $"INSERT INTO DishCombination (DishID, ModuleID, ModuleName1, ModuleName2, ModuleSequence) VALUES ({meal}, 1, 'Meal', 'Meal', 1)");
            AddCombinationPart("Main", 1, burger, 1.00m);
            AddCombinationPart("Drink", 2, cola, 0m);
            _db.StartShift();
            NewTakeAwayOrder();

            int added = 0;
            DelegateBiz.SendSuiteDish sent = () => { if (++added > 1) throw new Exception("the combination was added again"); };
            DelegateBiz.SendDishEvent += sent;
            try
            {
                using (var omf = new Epos_Order.Forms.OrderMainForm())
                    omf.GetType().GetMethod("OpenCombinationForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(omf, new object[] { meal, 0 });
            }
            finally
            {
                DelegateBiz.SendDishEvent -= sent;
            }

            var lines = _db.Query($"SELECT DishID, DishQuantity, Price FROM TempOrderDetail WHERE OrderID = {OrdersBean.OrderId} AND IsDeleted = 0");
            Assert.Equal(new object[] { meal, 1, 9.50m }, Assert.Single(lines.Rows.Cast<DataRow>()).ItemArray);
        }

        // OrderMainForm.DishClick on a set menu (Advanced 3) -> MealForm.InitDish (MealBiz.InsertMeal): the set goes into the
        // order with its default part on a line of its own beneath it.
        [Fact]
        public void SetMenuIsAddedWithItsDefaultPart()
        {
            int set = _db.AddDish("Fish supper", 0m), cod = _db.AddDish("Cod", 6.20m);
            _db.Sql($"UPDATE Dish SET Advanced = 3 WHERE ID = {set}; " +
                    $"INSERT INTO DishSuiteDetail (SuiteDishID, SuiteIndex, DishID, IsDefault, RelativePrice) VALUES ({set}, 1, {cod}, 1, 5.50)");
            _db.StartShift();
            NewTakeAwayOrder();

            int line = MealBiz.InsertMeal(set, 1, true);

            var lines = _db.Query($"SELECT DishID, SuiteID, Price FROM TempOrderDetail WHERE OrderID = {OrdersBean.OrderId} ORDER BY DishIndex");
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(new object[] { set, 0, 5.50m }, lines.Rows[0].ItemArray);
            Assert.Equal(new object[] { cod, line, 5.50m }, lines.Rows[1].ItemArray);
        }

        // OrderMainForm "Suspend" (OrderBiz.FinishOrder) of an order with a dish discount, then the order recalled
        // (OrderMainForm.NewOrder: OrderBiz.GetOrderDetail, InitOrderMenu) and "Pay Order" (CashForm): it is paid at the total
        // it was suspended with, the dish discount taken once.
        [Fact]
        public void RecalledOrderIsPaidAtItsSuspendedTotal()
        {
            int chips = _db.AddDish("Chips", 2.50m), cod = _db.AddDish("Cod", 6.70m);
            _db.StartShift();
            NewTakeAwayOrder();
            DishBiz.InsertDish(chips, 0, false);
            DishBiz.SetDishDisCount(0.67m, 6.03m, DishBiz.InsertDish(cod, 0, false), "", 6.70m, 1, 1);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            Assert.Equal(3.17m, OrdersBean.OrderCost);
            OrderBiz.FinishOrder(OrdersBean.OrderId);

            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            using (var cash = new Epos_old.Forms.CashForm())
                Assert.Equal(3.17m, decimal.Round((decimal)cash.GetType().GetProperty("TotalCost", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cash), 2));
        }

        // LoginForm.BtnLoginClick makes the phone-decrypting SQL functions; OrderStartForm.BtnTaClick opens the order.
        internal static void NewTakeAwayOrder()
        {
            CustomerDao.InitCustomerPhoneAES();
            OrdersBean.OrderType = 1;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
            OrdersBean.OrderId = OrdersBean.NewOrderId;
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
        }

        // A pizza dish (Advanced 5) of one size with its own base, sauce and cheese, as the back office adds it.
        private int AddPizza(string name, decimal price)
        {
            int baseId = Convert.ToInt32(_db.Sql("INSERT INTO PizzaBase (Name, Expired) VALUES ('Thin', 0); SELECT CAST(IDENT_CURRENT('PizzaBase') AS int)"));
            int sauceId = Convert.ToInt32(_db.Sql("INSERT INTO PizzaSauce (Name, Expired) VALUES ('Tomato', 0); SELECT CAST(IDENT_CURRENT('PizzaSauce') AS int)"));
            int cheeseId = Convert.ToInt32(_db.Sql("INSERT INTO PizzaCheese (Name, Expired) VALUES ('Mozzarella', 0); SELECT CAST(IDENT_CURRENT('PizzaCheese') AS int)"));
            int sizeId = Convert.ToInt32(_db.Sql("INSERT INTO PizzaSize (Size, Expired, ToppingLimit) VALUES ('12 inch', 0, 10); SELECT CAST(IDENT_CURRENT('PizzaSize') AS int)"));
            int typeId = Convert.ToInt32(_db.Sql($"INSERT INTO PizzaType (Name, PizzaBaseID, PizzaSauceID, PizzaCheeseID, Expired) VALUES ('{name}', {baseId}, {sauceId}, {cheeseId}, 0); " +
                                                 "SELECT CAST(IDENT_CURRENT('PizzaType') AS int)"));
            int dish = _db.AddDish(name, price);
            _db.Sql($"UPDATE Dish SET Advanced = 5, PizzaSizeID = {sizeId}, PizzaTypeID = {typeId} WHERE ID = {dish}");
            return dish;
        }

        // A part of the last combination added, one dish at most, filled by its default dish.
        private void AddCombinationPart(string name, int sequence, int dish, decimal price)
        {
            _db.Sql("INSERT INTO DishCombinationPart (DishCombinationID, MinNum, MaxNum, PartName1, PartName2, PartSequence) " +
                    $"VALUES (IDENT_CURRENT('DishCombination'), 1, 1, '{name}', '{name}', {sequence}); " +
                    $"INSERT INTO DishCombinationDetail (DishCombinationPartID, DishID, IsDefault, Price) VALUES (IDENT_CURRENT('DishCombinationPart'), {dish}, 1, {price})");
        }

        private static object[] Head(DataRow row, int count)
        {
            var values = new object[count];
            Array.Copy(row.ItemArray, values, count);
            return values;
        }
    }
}
