/*
 * Lists restaurant orders either for the table held in TableBean or, when no table is set, for the
 * whole business in pages of 13, and shows the selected order's dishes, price breakdown and
 * charges. Selecting a grid row copies its order ID into OrdersBean and _orderId, and most buttons
 * then act on that ID through the Biz classes before calling InitForm to reload the view. Much
 * state is shared through static beans (TableBean, OrdersBean, LocalBean, CustomerBean, PayBean),
 * so dialogs opened here read and write the same values this form uses. Setting DialogResult to OK
 * is how the form closes itself after edits, empty lists or a finished shift.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Print;
using Epos_old.Forms;
using EposControl;

namespace Table.Forms
{
    public partial class TableOrdersManageForm : Form
    {
        #region Field

        /// <summary>
        /// Rows per page in all-orders mode; GetAllOrderList uses it both for fetching and for
        /// working out whether a next page exists.
        /// </summary>
        private const int PageSize = 13;
        /// <summary>
        /// One-based page number; page n covers rows (n-1)*13+1 to n*13 of the business's orders.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Order selected in the grid; 0 means none, and most actions return early on 0.
        /// </summary>
        private int _orderId;
        /// <summary>
        /// Seat numbers built by BtnAddSeatClick; cleared before each use, so it only ever holds
        /// the seats of one request.
        /// </summary>
        private readonly List<int> _seatNoList = new List<int>();

        /// <summary>
        /// Total order count for the business, used to work out the last page.
        /// </summary>
        private int _count;
        /// <summary>
        /// Most recently fetched order table, also disposed in Dispose.
        /// </summary>
        private DataTable _dtTaborder = new DataTable();
        /// <summary>
        /// Service charge and discount of the selected order, filled by BuildOrderlvPrice for the
        /// price list.
        /// </summary>
        private decimal _orderServiceCharge;
        private decimal _orderDiscount;

        #endregion Field

        #region Contructor Function

        public TableOrdersManageForm()
        {
            InitializeComponent();
        }

        #endregion Contructor Function

        /// <summary>
        /// Rebuilds the whole view; called on load and after every action that changes orders. A
        /// nonzero TableBean.TableId selects single-table mode with no paging, while zero hides the
        /// table details and lists all orders with paging.
        /// </summary>
        private void InitForm()
        {
            //Current Table
            if (TableBean.TableId != 0)
            {
                BindTabInfo();
                GetTableOrderList();
                btnPrev.Visible = false;
                btnNext.Visible = false;
            }
            else
            {
                gbCurrentTable.Visible = false;
                btnPrev.Visible = true;
                btnNext.Visible = true;
                GetAllOrderList();
            }

            //Dish Type
            Common.ControlClear(pnDishtype.Controls, true);
            // Uses the cached class types in LocalBean when it has rows and otherwise loads them
            // from DishBiz; each type becomes a button whose Name is its ID.
            using (DataTable dtClassType = LocalBean.DtClassType.Rows.Count == 0
                                        ? DishBiz.GetClassType()
                                        : LocalBean.DtClassType)
            {
                for (int i = 0; i < dtClassType.Rows.Count; i++)
                {
                    pnDishtype.Controls.Add(BuildBt(dtClassType.Rows[i]["ID"].ToString(),
                                                    dtClassType.Rows[i]["Name"].ToString(), 1, false));
                }
            }
        }

        /// <summary>
        /// Only btType 1 gets a click handler; isSelect switches the back colour from dark slate
        /// blue to red. Each button is 95 by 42 with gold text.
        /// </summary>
        private Button BuildBt(string btName, string btText, int btType, bool isSelect)
        {
            EventHandler btFun = null;
            if (btType == 1)
            {
                btFun = BtStatuClick;
            }
            return Common.BuildButton(btName, btText, 95, 42, !isSelect ? Color.DarkSlateBlue : Color.Red, Color.Gold,
                                      new Padding(3), btFun);
        }

        /// <summary>
        /// Status check botton
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void BtStatuClick(object sender, EventArgs e)
        {
            // Asks whether to print a reminder for the selected order. The button's Name holds the
            // class type ID, so int.Parse relies on BuildBt having been given a numeric ID. The
            // type is stored in TableBean before the prompt, so it stays set even when the user
            // answers No.
            if (_orderId == 0)
            {
                return;
            }
            var btn = (Button)sender;
            TableBean.DishClassType = btn.Text;
            TableBean.DishClassTypeId = int.Parse(btn.Name);
            DialogResult result = MessageBox.Show("You sure you want the reminder to print it?", "Confirmation box",
                                                  MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                using (var pr = new PrintOrder(_orderId, 0, "", false))
                {
                    pr.PrintReminder();
                }
            }
        }

        private void BindTabInfo()
        {
            // Precondition: DtArea and DtTable must contain rows matching AreaId and TableId,
            // since element [0] is read without a count check.
            DataRow[] areaRow = TableBean.DtArea.Select(string.Format("ID='{0}'", TableBean.AreaId));
            DataRow[] tableRow = TableBean.DtTable.Select(string.Format("ID='{0}'", TableBean.TableId));
            labAreaName.Text = areaRow[0]["AreaName"].ToString();
            labTabName.Text = tableRow[0]["TableName"].ToString();
            labCapacity.Text = tableRow[0]["Capacity"].ToString();
        }

        private void GetAllOrderList()
        {
            // On a modal form, setting DialogResult closes it, so a null or empty page closes the
            // window.
            _dtTaborder = TableBiz.GetAllOrderList(LocalBean.BusinessId, _pageIndex, PageSize);
            if (_dtTaborder != null)
            {
                if (_dtTaborder.Rows.Count <= 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    OrderGrid.DataSource = ConvertDtData(_dtTaborder);
                    _count = TableBiz.GetAllOrderNum(LocalBean.BusinessId);
                    // Ceiling division: 27 orders give 27/13 = 2 with remainder 1, so 3 pages; 26
                    // orders give exactly 2.
                    int pageMaxIndex = _count % PageSize == 0 ? _count / PageSize : (_count / PageSize) + 1;
                    if (pageMaxIndex == 0)
                    {
                        pageMaxIndex = 1;
                    }
                    if (_pageIndex < 1)
                    {
                        _pageIndex = 1;
                    }
                    else if (_pageIndex > pageMaxIndex)
                    {
                        _pageIndex = pageMaxIndex;
                    }
                    // Next stays enabled while more orders lie beyond this page: on page 2 of 27
                    // orders, 27 > 26 is true; on page 3, 27 > 39 is false.
                    btnPrev.Enabled = !(_pageIndex == 1 || _pageIndex == 0);
                    btnNext.Enabled = _count > _pageIndex * PageSize;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
            if (_dtTaborder != null)
            {
                _dtTaborder.Dispose();
            }
        }

        /// <summary>
        /// Rewrites InDayNumber in place as a letter chosen by OrderTypeID plus four zero-padded
        /// digits, e.g. type 1 with number 7 becomes "T0007"; types other than 1 to 5 keep the raw
        /// number. Returns the same table it was given.
        /// </summary>
        private DataTable ConvertDtData(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                switch (Convert.ToInt16(dt.Rows[i]["OrderTypeID"]))
                {
                    case 1:
                        dt.Rows[i]["InDayNumber"] = "T" +
                                                    string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;

                    case 2:
                        dt.Rows[i]["InDayNumber"] = "D" +
                                                    string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;

                    case 3:
                        dt.Rows[i]["InDayNumber"] = "C" +
                                                    string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;

                    case 4:
                        dt.Rows[i]["InDayNumber"] = "Q" +
                                                    string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;

                    case 5:
                        dt.Rows[i]["InDayNumber"] = "E" +
                                                    string.Format("{0:D4}", Convert.ToInt32(dt.Rows[i]["InDayNumber"]));
                        break;
                }
            }
            return dt;
        }

        private void GetTableOrderList()
        {
            // Lists the orders of the current table only; unlike GetAllOrderList it still binds an
            // empty result before the form closes.
            _dtTaborder = TableBiz.GetTableOrderList(TableBean.TableId, LocalBean.BusinessId);
            if (_dtTaborder != null)
            {
                if (_dtTaborder.Rows.Count <= 0)
                {
                    DialogResult = DialogResult.OK;
                }
                OrderGrid.DataSource = ConvertDtData(_dtTaborder);
            }
            if (_dtTaborder != null)
            {
                _dtTaborder.Dispose();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Hides this form while TableOrderStart is open and reloads only when a new order was
        /// confirmed.
        /// </summary>
        private void BtnNewOrderClick(object sender, EventArgs e)
        {
            TableBean.IsEditDish = false;
            Hide();
            using (var tos = new TableOrderStart())
            {
                if (tos.ShowDialog() == DialogResult.OK)
                {
                    InitForm();
                }
            }
            Show();
        }

        /// <summary>
        /// Lets the user move to another table through TableSeatForm, then reloads whatever the
        /// dialog returned.
        /// </summary>
        private void BtnChangeTableClick(object sender, EventArgs e)
        {
            Hide();
            using (var db = new TableSeatForm(true))
            {
                if (db.ShowDialog() == DialogResult.OK)
                {
                    Show();
                }
                InitForm();
                db.Dispose();
            }
            Show();
        }

        /// <summary>
        /// Runs when a grid cell gains focus; header cells have RowIndex -1 and skip the ID copy.
        /// The ID goes to NewOrderId and OrderId in OrdersBean and to _orderId, so later actions
        /// and other forms see the same order.
        /// </summary>
        private void OrderGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (OrderGrid.CurrentRow != null)
                {
                    int id = Convert.ToInt32(OrderGrid.Rows[OrderGrid.CurrentRow.Index].Cells["ID"].Value);
                    OrdersBean.NewOrderId = id;
                    OrdersBean.OrderId = id;
                    _orderId = id;
                    // The row's TableNum value is copied into TableBean.TempCapacity.
                    TableBean.TempCapacity = Convert.ToInt32(OrderGrid.Rows[OrderGrid.CurrentRow.Index].Cells["TableNum"].Value);
                }
            }
            if (OrderGrid.CurrentRow != null)
            {
                SelectOrderGrid(OrderGrid.CurrentRow.Index);
            }
        }

        private void SelectOrderGrid(int rowindex)
        {
            // Refills the menu list from the order's dish items; the row index is only used to
            // read IsCanceled.
            lvMenu.ClearItem();
            List<OrderMenuItem> items = NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 2, false, "");
            foreach (OrderMenuItem info in items)
            {
                lvMenu.AddItem(info, true);
            }

            // Order matters: BuildOrderlvPrice sets CountPrice and CountRate, which
            // BuildOrderPriceLv then reads for the VAT and Total lines.
            OrderBiz.GetPointDetailByOrderId(OrdersBean.OrderId, true);
            BuildOrderlvPrice();
            BuildOrderPriceLv();
            // An order already marked cancelled cannot be cancelled again.
            btnCancelOrder.Enabled = !Convert.ToBoolean(OrderGrid.Rows[rowindex].Cells["IsCanceled"].Value);
        }

        private void BuildOrderPriceLv()
        {
            OrdersBean.OrderDepositPrice = TableBiz.GetOrderDepositPrice(OrdersBean.OrderId);
            lvMenu.AddStringItem(new[] { "===", "============", "=====" });
            lvMenu.AddStringItem(new[] { "", "Sub-Total:", string.Format("{0:F2}", OrdersBean.OrderCost) });
            // VAT is scaled by CountRate so it follows the discount, e.g. VAT 10 at rate 0.9 shows
            // 9.00.
            lvMenu.AddStringItem(new[] { "", "Vat:", string.Format("{0:F2}", OrdersBean.OrderVat * OrdersBean.CountRate) });
            lvMenu.AddStringItem(new[] { "", "Deposit Return Scheme:", string.Format("{0:F2}", OrdersBean.OrderDepositPrice) });
            // Shows the redemption as a negative amount, except zero, which stays 0.00 rather than
            // -0.00.
            lvMenu.AddStringItem(new[] { "", "Rewards Discount", string.Format("{0:F2}", OrdersBean.PointRedeem == 0 ? OrdersBean.PointRedeem : OrdersBean.PointRedeem * -1) });
            // Example: cost 50, redeemed 2 and discount 5 give 43.00.
            lvMenu.AddStringItem(new[] { "", "Total:", string.Format("{0:F2}", OrdersBean.OrderCost - OrdersBean.PointRedeem - OrdersBean.CountPrice) });
            lvMenu.AddStringItem(new[] { "", "Items:", OrdersBean.OrderItems.ToString() });
        }

        private void BuildOrderlvPrice()
        {
            // CountPrice and CountReason are only overwritten when a discount row exists;
            // otherwise they keep their earlier values.
            using (DataTable dt = TableBiz.GetOrderDiscount(OrdersBean.OrderId))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    OrdersBean.CountPrice = Convert.ToDecimal(dt.Rows[0]["CountPrice"]);
                    OrdersBean.CountReason = dt.Rows[0]["CountComment"].ToString();
                }
            }

            // Share of cost kept after discount: cost 50 with discount 5 gives 0.9, so
            // _orderDiscount = 50 * 0.1 = 5. Zero cost gives rate 1, avoiding a division by zero
            // and yielding no discount.
            OrdersBean.CountRate = OrdersBean.OrderCost != 0
                                    ? (OrdersBean.OrderCost - OrdersBean.CountPrice) / OrdersBean.OrderCost
                                    : 1;
            _orderDiscount = OrdersBean.OrderCost * (1 - OrdersBean.CountRate);
            // One fetched service charge is stored in the field and in both DeliveryCharge and
            // DefaultCharge.
            _orderServiceCharge = OrdersBean.DeliveryCharge = OrdersBean.DefaultCharge =
                                  TableBiz.GetOrderServiceCharge(OrdersBean.OrderId);
            int customerQty = TableBiz.GetCustomerNum(OrdersBean.OrderId);
            OrdersBean.ServiceFee = TableBiz.GetOrderServiceFee(OrdersBean.OrderId);
            lvPrice.Items.Clear();
            // Each price row leaves the first column empty, with the label in the second column
            // and the value in the third.
            var lvi = new ListViewItem();
            lvi.SubItems.Add("Service Charge:");
            lvi.SubItems.Add(string.Format("{0:F2}", _orderServiceCharge));
            lvPrice.Items.Add(lvi);
            lvi = new ListViewItem();
            lvi.SubItems.Add("Online Service Fee:");
            lvi.SubItems.Add(string.Format("{0:F2}", OrdersBean.ServiceFee));
            lvPrice.Items.Add(lvi);
            lvi = new ListViewItem();
            lvi.SubItems.Add("Customer Qty:");
            lvi.SubItems.Add(customerQty.ToString());
            lvPrice.Items.Add(lvi);
            lvi = new ListViewItem();
            lvi.SubItems.Add("Discount:");
            // A nonzero discount is shown with a leading minus sign.
            lvi.SubItems.Add(_orderDiscount == 0
                                 ? string.Format("{0:F2}", _orderDiscount)
                                 : string.Format("-{0:F2}", _orderDiscount));
            lvPrice.Items.Add(lvi);
        }

        private void BtnEditDishClick(object sender, EventArgs e)
        {
            OrderEditDish();
        }

        /// <summary>
        /// When CheckShiftFinish returns true nothing happens; otherwise the shift is updated, the
        /// shift and business IDs are reset to 0 and the form closes.
        /// </summary>
        private void CheckShift()
        {
            if (ShiftBiz.CheckShiftFinish())
            {
                return;
            }
            TempInputBean.CloseType = 0;
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            LocalBean.ShiftId = 0;
            LocalBean.BusinessId = 0;
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelOrderClick(object sender, EventArgs e)
        {
            // Access right 2 is checked first; a cancelled confirmation leaves the order
            // untouched.
            if (!CheckAccess(2))
            {
                return;
            }
            using (var cf = new ConfirmForm("CancelOrderMessage", 6))
            {
                DialogResult dialogResult = cf.ShowDialog();
                if (dialogResult != DialogResult.Cancel)
                {
                    OrderBiz.CancelRealOrder(OrdersBean.OrderId);
                    InitForm();
                }
            }
        }

        /// <summary>
        /// IsAddSeat is true for the length of this handler so the dialogs it opens can read it; it
        /// is reset at the end.
        /// </summary>
        private void BtnAddSeatClick(object sender, EventArgs e)
        {
            TableBean.IsAddSeat = true;
            Hide();
            using (var tcs = new TableCapacityStart())
            {
                if (tcs.ShowDialog() == DialogResult.OK)
                {
                    if (TableBean.IsAutoAssign)
                    {
                        _seatNoList.Clear();
                        // Auto-assign numbers new seats as table ID times 100 plus seat index:
                        // table 12 growing from 4 to 6 seats gives 1205 and 1206. If the new
                        // capacity is not larger, the list stays empty and no seats are added.
                        for (int i = TableBean.BeforeCapacity + 1; i <= TableBean.TempCapacity; i++)
                        {
                            int seatNo = (TableBean.TableId*100) + i;
                            _seatNoList.Add(seatNo);
                        }
                        if(_seatNoList.Count > 0)
                        {
                            TableBiz.AddSeatByOrderID(OrdersBean.OrderId, _seatNoList);
                            DialogResult = DialogResult.OK;
                        }
                        OrderEditDish();
                        InitForm();
                    }
                    else
                    {
                        using (var db = new TableSeatForm(true))
                        {
                            if (db.ShowDialog() == DialogResult.OK)
                            {
                                OrderEditDish();
                                InitForm();
                            }
                        }
                    }
                }
            }
            Show();
            TableBean.IsAddSeat = false;
        }

        /// <summary>
        /// Opens the order editor on the selected order. CheckOrders chooses between creating a new
        /// order from _orderId and fetching its temporary order; a result of 0 skips the editor.
        /// Afterwards the list is reloaded, the shift checked and the form closed with OK.
        /// </summary>
        private void OrderEditDish()
        {
            if (_orderId == 0)
            {
                return;
            }

            OrdersBean.NewOrderId = OrderBiz.CheckOrders(_orderId, 2) ? OrderBiz.NewOrder(0, _orderId, 0, 0, 0, 0, 0m) : OrderBiz.GetTempOrder(_orderId, 2);

            if (OrdersBean.NewOrderId != 0)
            {
                OrdersBean.OrderId = OrdersBean.NewOrderId;
                DelegateBiz.OrderMainFormShow();
            }
            InitForm();
            CheckShift();
            GC.Collect();
            DialogResult = DialogResult.OK;
        }

        private void TableOrdersManageFormLoad(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// IsProcessOrder is true only while the payment form is open; the list reloads when
        /// payment returns OK.
        /// </summary>
        private void BtnCashClick(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }
            OrdersBean.IsProcessOrder = true;
            var tcf = new TableCashForm(_orderId);
            if (tcf.ShowDialog() == DialogResult.OK)
            {
                InitForm();
            }
            tcf.Dispose();
            OrdersBean.IsProcessOrder = false;
        }

        private void BtnPrintOrderClick(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }
            var tpf = new TablePrinterForm(false, _orderId);
            tpf.ShowDialog();
            tpf.Dispose();
        }

        /// <summary>
        /// Besides the designer components, the last fetched order table is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_dtTaborder != null)
            {
                _dtTaborder.Dispose();
            }

            base.Dispose(disposing);
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            // The Enabled states set in GetAllOrderList disable Prev on page 1 and Next on the
            // last page, keeping the index in range.
            _pageIndex--;
            GetAllOrderList();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _pageIndex++;
            GetAllOrderList();
        }

        private void btnSplitOrder_Click(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }
            // Splitting is handled by TableOrderSplit for the selected order.
            var to = new TableOrderSplit(_orderId);
            to.ShowDialog();
            to.Dispose();
        }

        private void btnSetServiceCharge_Click(object sender, EventArgs e)
        {
            // CustomerBean.Charge is cleared before and after the dialog so only a value entered
            // in this dialog is saved, and only on OK.
            CustomerBean.Charge = 0;
            var scf = new ServiceChargeForm(true);
            DialogResult result = scf.ShowDialog();
            scf.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            TableBiz.UpdateServiceCharge(OrdersBean.OrderId, CustomerBean.Charge);
            CustomerBean.Charge = 0;
            InitForm();
        }

        /// <summary>
        /// Needs access right 5 and a nonzero order cost. The current discount is reloaded first so
        /// SetCountForm starts from the cost after discount, e.g. 45 of 50.
        /// </summary>
        private void btnSetDiscount_Click(object sender, EventArgs e)
        {
            if (!CheckAccess(5))
            {
                return;
            }
            if (OrdersBean.OrderCost == 0)
            {
                return;
            }
            using (DataTable dt = TableBiz.GetOrderDiscount(OrdersBean.OrderId))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    OrdersBean.CountPrice = Convert.ToDecimal(dt.Rows[0]["CountPrice"]);
                    OrdersBean.CountReason = dt.Rows[0]["CountComment"].ToString();
                }
            }
            OrdersBean.CountRate = OrdersBean.OrderCost != 0
                                       ? (OrdersBean.OrderCost - OrdersBean.CountPrice)/OrdersBean.OrderCost
                                       : 1;
            var cf = new SetCountForm(OrdersBean.OrderCost - (OrdersBean.OrderCost * (1 - OrdersBean.CountRate)),
                                      OrdersBean.OrderCost);
            DialogResult result = cf.ShowDialog();
            cf.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            // After OK, CountRate is recomputed from the CountPrice now held in OrdersBean, and
            // the discount amount is saved through PayOrders along with the order's pay rows.
            InitPayType();
            OrdersBean.CountRate = OrdersBean.OrderCost != 0
                                       ? (OrdersBean.OrderCost - OrdersBean.CountPrice)/OrdersBean.OrderCost
                                       : 1;
            PayBean.Discount = OrdersBean.OrderCost*(1 - OrdersBean.CountRate);
            OrderBiz.PayOrders(OrdersBean.OrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);
            InitForm();
        }

        /// <summary>
        /// Loads the order's pay rows; if the table lacks a PayType column, the three expected
        /// columns are added, and an empty table gets one row with PayType 1 and amount 0, so the
        /// table passed to PayOrders is never empty.
        /// </summary>
        private void InitPayType()
        {
            OrdersBean.DtPayType = TableBiz.GetOrderPay(OrdersBean.OrderId);
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", Type.GetType("System.Int32"));
                OrdersBean.DtPayType.Columns.Add("Amount", Type.GetType("System.Decimal"));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", Type.GetType("System.String"));
            }
            if (OrdersBean.DtPayType.Rows.Count <= 0)
            {
                DataRow rowPay = OrdersBean.DtPayType.NewRow();
                rowPay["PayType"] = 1;
                rowPay["Amount"] = 0;
                OrdersBean.DtPayType.Rows.Add(rowPay);
            }
        }

        /// <summary>
        /// Grants access when AccessBiz allows it; otherwise AccessForm is shown, and only an OK
        /// result grants it.
        /// </summary>
        private static bool CheckAccess(int accessId)
        {
            bool access = AccessBiz.CheckAccess(accessId);
            if (!access)
            {
                using (var agf = new AccessForm(accessId))
                {
                    if (agf.ShowDialog() == DialogResult.OK)
                    {
                        access = true;
                    }
                }
            }
            return access;
        }
    }
}
