/*
 * A kitchen-screen window for recalling this business's orders. It shows a paged grid of orders
 * and, for the selected order, its customer, charge and payment labels and a dish list whose
 * entries toggle between finished and unfinished. The order count drives paging; InitOrder loads
 * one page and selects a row, and SelectOrderGrid passes that order to InitOrderDetail, which
 * fills the labels and OrdersBean and then calls BoundDish. Toggling a dish or pressing All Done
 * writes statuses back and rebuilds the dish list; when no unfinished dish remains, it marks the
 * order and reloads the page. Search and All rebuild the filter and recount.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace EposKS.Forms
{
    /// <summary>
    ///     RecallOrderForm
    /// </summary>
    public partial class RecallOrderForm : Form
    {
        /// <summary>
        /// 每页显示的条目数
        /// </summary>
        private const int PageSize = 13;

        /// <summary>
        ///     菜的下标
        /// </summary>
        private int _dishIndex = -1;

        /// <summary>
        ///     绑定门店ID
        /// </summary>
        private readonly int _businessId;

        /// <summary>
        ///     orders数量
        /// </summary>
        private int _count;

        /// <summary>
        ///     菜单数据集
        /// </summary>
        private DataTable _dtMenu = new DataTable();

        /// <summary>
        ///     订单数据集
        /// </summary>
        private DataTable _dtOrder = new DataTable();

        /// <summary>
        ///     未完成的菜ID
        /// </summary>
        private string _orderDetailIdList = "";

        /// <summary>
        ///     当前显示orderGird选中下标
        /// </summary>
        private int _index;

        /// <summary>
        ///     orderID
        /// </summary>
        private int _orderId;

        /// <summary>
        ///     搜索条件
        /// </summary>
        private string _whereCondition;

        /// <summary>
        /// 当前页码
        /// </summary>
        private int _pageIndex = 1;

        /// <summary>
        ///     构造函数
        /// </summary>
        public RecallOrderForm()
        {
            InitializeComponent();
            // Called after InitializeComponent because it sets text on buttons that the designer
            // code creates.
            Resources();
            lvMenu.SetIsStatus(true);
            Disposed += RecallOrderFormDisposed;
            _businessId = LocalBean.BusinessId;
            // The total is taken before InitOrder because page clamping and the Prev/Next states
            // depend on it; _whereCondition is still null at this point.
            _count = KitchenDao.GetRecallOrdersNums(2, _businessId, _whereCondition);
            OrderGrid.AutoGenerateColumns = false;
            InitOrder();
            // Index 0 is the status choice that SearchByCondition treats as no status filter.
            cb_Status.SelectedIndex = 0;
            // Subscribed last, after the first page, order detail and dish list are already
            // loaded.
            lvMenu.OnSelectIndexChanged += lvMenu_OnSelectIndexChanged;
        }

        /// <summary>
        /// 资源初始化
        /// </summary>
        private void Resources()
        {
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        /// <summary>
        /// 窗体销毁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecallOrderFormDisposed(object sender, EventArgs e)
        {
            if (!IsDisposed) Dispose(true);
        }

        /// <summary>
        ///     关闭按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     初始化订单列表
        ///     <param name="rowIndex">选择行</param>
        /// </summary>
        private void InitOrder(int rowIndex = 0)
        {
            // Remembered so that later reloads after status changes can reselect the same row.
            _index = rowIndex;

            // Visible column order becomes Pos, IndayNum, PhoneNumber, CreatedDate, TotalCost.
            col_IndayNum.DisplayIndex = 1;

            Col_PhoneNumber.DisplayIndex = 2;

            Col_Pos.DisplayIndex = 0;

            Col_TotalCost.DisplayIndex = 4;

            Col_CreatedDate.DisplayIndex = 3;
		    // Ceiling division. With 27 orders, 27 % 13 = 1, so 27 / 13 + 1 = 3 pages; with 26
		    // orders, 26 / 13 = 2 pages.
		    int pageCount = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;
            // Zero orders still count as one page, so the clamp below keeps _pageIndex at 1 rather
            // than 0.
            if (pageCount == 0)
            {
                pageCount = 1;
            }
            // Clamps after Prev/Next or after a new search shrinks the total. For example, if page
            // 3 was shown and a search leaves 10 orders, pageCount is 1 and page 1 is loaded.
            if (_pageIndex < 1)
            {
                _pageIndex = 1;
            }
            else if (_pageIndex > pageCount)
            {
                _pageIndex = pageCount;
            }
            // Only the rows of the current page are fetched from the database.
            _dtOrder = KitchenDao.GetKitchenRecallOrders(2, _businessId, _whereCondition, _pageIndex, PageSize);
            OrderGrid.DataSource = _dtOrder.DefaultView;
            // Prev is enabled from page 2 onward.
            btnPrev.Enabled = _pageIndex != 1 && _pageIndex != 0;
            // Next is enabled while orders lie beyond this page. With 27 orders, page 2 gives 27 >
            // 26, so it is enabled; page 3 gives 27 > 39, so it is disabled.
            btnNext.Enabled = _count > _pageIndex * PageSize;

            // isChange true forces the detail panel to reload even when the row still holds the
            // same order ID, so status changes show. On an empty page SelectOrderGrid returns at
            // once and the previous detail stays visible.
            SelectOrderGrid(_index, true);
        }

        /// <summary>
        ///     订单前一页按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrevClick(object sender, EventArgs e)
        {
            _pageIndex--;
            InitOrder();
        }

        /// <summary>
        ///     订单后一页按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNextClick(object sender, EventArgs e)
        {
            _pageIndex++;
            InitOrder();
        }

        /// <summary>
        ///     选中订单
        ///     [0]:从其它方法调用时设为False
        /// </summary>
        /// <param name="rowindex"></param>
        /// <param name="isChange"></param>
        private void SelectOrderGrid(int rowindex, bool isChange = false)
        {
            // An out-of-range index, such as any index on an empty page, leaves the selection and
            // the detail panel unchanged.
            if (rowindex < 0 || rowindex >= OrderGrid.Rows.Count)
            {
                return;
            }

            OrderGrid.Rows[rowindex].Selected = true;
            _index = rowindex;
            var orderId = Convert.ToInt32(OrderGrid.Rows[rowindex].Cells["ID"].Value);
            // Entering another cell of the already loaded order does not query the database again
            // unless a reload is forced.
            if (orderId == _orderId && !isChange)
            {
                return;
            }

            _orderId = orderId;
            InitOrderDetail(_orderId);
        }

        /// <summary>
        ///     初始化订单详细
        ///     <param name="orderId">订单ID</param>
        /// </summary>
        private void InitOrderDetail(int orderId)
        {
            // The table is disposed when the block ends; every read uses Rows[0], so the order
            // must return at least one row.
            using (var dtcustomer = KitchenDao.GetOrderByID(2, orderId))
            {
                lbName.Text = dtcustomer.Rows[0]["Name"].ToString();

                // Nullable columns are shown as empty label text instead of failing.
                lbReadyTime.Text = !dtcustomer.Rows[0]["ReadyTime"].Equals(DBNull.Value)
                    ? dtcustomer.Rows[0]["ReadyTime"].ToString()
                    : "";

                lbAddress.Text = !dtcustomer.Rows[0]["Address"].Equals(DBNull.Value)
                    ? dtcustomer.Rows[0]["Address"].ToString()
                    : "";

                lbDeliveryCharge.Text = !dtcustomer.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                    ? string.Format("{0:F2}", dtcustomer.Rows[0]["DeliveryCharge"])
                    : "";

                // Values are written to OrdersBean, not kept on this form, so they hold whichever
                // order was loaded last. DeliveryCharge fills both DeliveryCharge and
                // DefaultCharge, and a null value becomes 0.
                decimal deliverycharge = !dtcustomer.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["DeliveryCharge"])
                    : 0;
                OrdersBean.DeliveryCharge = deliverycharge;
                OrdersBean.DefaultCharge = deliverycharge;

                OrdersBean.ServiceFee = !dtcustomer.Rows[0]["ServiceFee"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["ServiceFee"])
                    : 0;

                // These two fields go through Common.ToDecimal instead of the DBNull checks used
                // for the other fields.
                OrdersBean.PaymentFee = Common.ToDecimal(dtcustomer.Rows[0]["PaymentFee"]);
                OrdersBean.OrderDepositPrice = Common.ToDecimal(dtcustomer.Rows[0]["DepositPrice"]);

                OrdersBean.OrderType = !dtcustomer.Rows[0]["OrderTypeID"].Equals(DBNull.Value)
                    ? Convert.ToInt32(dtcustomer.Rows[0]["OrderTypeID"])
                    : 0;

                lbServiceAmount.Text = !dtcustomer.Rows[0]["ServiceAmount"].Equals(DBNull.Value)
                    ? string.Format("{0:F2}", dtcustomer.Rows[0]["ServiceAmount"])
                    : "";

                // ReferenceID is zero-padded to five digits, for example 42 becomes "00042".
                lbRefenceNumber.Text = !dtcustomer.Rows[0]["ReferenceID"].Equals(DBNull.Value)
                    ? string.Format("{0:D5}", Convert.ToInt32(dtcustomer.Rows[0]["ReferenceID"]))
                    : "";

                OrdersBean.CountPrice = !dtcustomer.Rows[0]["CountPrice"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["CountPrice"])
                    : 0;

                OrdersBean.CouponDiscount = !dtcustomer.Rows[0]["CouponDiscount"].Equals(DBNull.Value)
                   ? Convert.ToDecimal(dtcustomer.Rows[0]["CouponDiscount"])
                   : 0;

                // The coupon fields go into OrdersBean.CpUsed, and each missing value becomes 0.
                OrdersBean.CpUsed.Rate = !dtcustomer.Rows[0]["CouponDiscountRate"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["CouponDiscountRate"])
                    : 0;

                OrdersBean.CpUsed.Value = !dtcustomer.Rows[0]["CouponDiscountValue"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["CouponDiscountValue"])
                    : 0;

                OrdersBean.CpUsed.CouponId = !dtcustomer.Rows[0]["CouponId"].Equals(DBNull.Value)
                    ? Convert.ToInt32(dtcustomer.Rows[0]["CouponId"])
                    : 0;

                OrdersBean.CpUsed.CpEtyId = !dtcustomer.Rows[0]["CouponEntityId"].Equals(DBNull.Value)
                    ? Convert.ToInt64(dtcustomer.Rows[0]["CouponEntityId"])
                    : 0;

                // An empty TypeString excludes the delivery charge from the cost: Cost 25.00 and
                // DeliveryCharge 3.00 give 22.00. This path converts DeliveryCharge directly,
                // without the null check.
                var orderCost = dtcustomer.Rows[0]["TypeString"].ToString().Length == 0
                    ? Convert.ToDecimal(dtcustomer.Rows[0]["Cost"]) -
                      Convert.ToDecimal(dtcustomer.Rows[0]["DeliveryCharge"])
                    : Convert.ToDecimal(dtcustomer.Rows[0]["Cost"]);
                // The net amount is orderCost minus ServiceFee, PaymentFee and OrderDepositPrice.
                // CountRate is net / (net + CountPrice), for example 22 / (22 + 2) ≈ 0.9167. A net
                // of 0 gives a rate of 1 instead of dividing.
                OrdersBean.CountRate = (orderCost - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice) != 0 ? (orderCost - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice) /
                                                 (orderCost - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice + OrdersBean.CountPrice) : 1;
                lbPosName.Text = dtcustomer.Rows[0]["PosName"].ToString();
                // Canceled takes precedence. Otherwise ExistCash is compared with orderCost: with
                // a cost of 22, a value of 22 or more is Paid, 10 is Partly paid, and 0, a
                // negative value or null is Unpaid.
                if (!Convert.ToBoolean(dtcustomer.Rows[0]["isCanceled"]))
                {
                    if (!dtcustomer.Rows[0]["ExistCash"].Equals(DBNull.Value))
                    {
                        var existCash = Convert.ToDecimal(dtcustomer.Rows[0]["ExistCash"]);
                        if (existCash >= orderCost)
                        {
                            lbCancel.Text = "Paid";
                        }
                        else if (existCash > 0 && existCash < orderCost)
                        {
                            lbCancel.Text = "Partly paid";
                        }
                        else
                        {
                            lbCancel.Text = "Unpaid";
                        }
                    }
                    else
                    {
                        lbCancel.Text = "Unpaid";
                    }
                }
                else
                {
                    lbCancel.Text = "Canceled";
                }
                // Order types 1 to 5 load the images "O1" to "O5"; any other type leaves the
                // previous image in place.
                var type = Convert.ToInt32(dtcustomer.Rows[0]["OrderTypeID"]);
                if (type > 0 && type < 6)
                {
                    pictureBox1.Image =
                        (Image)
                            GetResource.GetPic("O" + (type));
                }
                // Dishes are bound last, once OrdersBean holds this order's values.
                BoundDish(orderId);
            }
        }

        /// <summary>
        ///     订单详细绑定菜
        ///     <param name="orderId">订单ID</param>
        /// </summary>
        private void BoundDish(int orderId)
        {
            // The dish table is kept in _dtMenu because list item IDs are row indexes into it.
            _dtMenu = KitchenDao.GetDishMenu(2, orderId,0,0);
            // Reset before the loop so the list holds only the currently unfinished details.
            _orderDetailIdList = "";
            lvMenu.ClearItem();
            for (var i = 0; i < _dtMenu.Rows.Count; i++)
            {
                // IsFinish is compared as text. "False" marks a dish unfinished and "True" marks
                // it finished; any other text, such as the empty string from DBNull, gets a blank
                // status. Each item's ID is the row index i.
                if (_dtMenu.Rows[i]["IsFinish"].ToString() == "False")
                {
                    lvMenu.AddItem(new[]
                    {
                        _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "Unfinish!"
                    }, i);
                    // Builds a comma-joined list, for example "12" and then "12,15".
                    if (_orderDetailIdList.Equals(""))
                    {
                        _orderDetailIdList += _dtMenu.Rows[i]["OrderDetailIdStr"].ToString();
                    }
                    else
                    {
                        _orderDetailIdList += "," + _dtMenu.Rows[i]["OrderDetailIdStr"];
                    }
                }
                else if (_dtMenu.Rows[i]["IsFinish"].ToString() == "True")
                {
                    lvMenu.AddItem(new[]
                    {
                        _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "Finished!"
                    }, i);
                }
                else
                {
                    lvMenu.AddItem(new[] { _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "" }, i);
                }
            }
            // All Done is usable only while at least one dish is unfinished.
            btnAllDone.Enabled = !_orderDetailIdList.Equals("");
        }
        /// <summary>
        ///     订单改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row, or moments with no current row, are ignored.
            if (e.RowIndex == -1 || OrderGrid.CurrentRow == null)
            {
                return;
            }
            // isChange false, so moving between cells of the same order does not reload it.
            SelectOrderGrid(OrderGrid.CurrentRow.Index, false);
        }
        /// <summary>
        ///     菜改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lvMenu_OnSelectIndexChanged(object sender, EposControl.MenuControlEventArgs e)
        {
            // The item ID is the _dtMenu row index assigned in BoundDish.
            _dishIndex = e.Item.ID;
            if (_dishIndex < 0)
            {
                return;
            }
            if (_dtMenu.Rows.Count > _dishIndex && _dishIndex >= 0 && Convert.ToInt32(_dtMenu.Rows[_dishIndex]["ID"]) > 0)
            {
                ChangeIndex(_dishIndex);
                return;
            }
            ChangeIndex(_dishIndex);
        }

        /// <summary>
        ///     改变选中菜单
        /// </summary>
        /// <param name="index">Item下标</param>
        /// <param name="isReChange"></param>
        private void ChangeIndex(int index, bool isReChange= false)
        {
            // Rows whose ID is -1 or 0 are treated as non-dish rows. The selection walks back to
            // the previous row until another ID is found. For example, clicking row 4 with ID 0
            // when row 3 has ID 57 toggles row 3.
            if (Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == -1 || Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == 0)
            {
                index--;
                ChangeIndex(index);
                return;
            }
            _dishIndex = index;
            // The list highlight is set only when isReChange is true; the default is false.
            if (isReChange)
            {
                lvMenu.SelectIndex(_dishIndex);
            }
            // OrderDetailIdStr is the key passed to KitchenDao to change this dish's status.
            var id = _dtMenu.Rows[index]["OrderDetailIdStr"].ToString();
            // A finished dish is reopened. isAllDone is captured before the rebind, so it records
            // that the order had no unfinished dish. In that case the order is marked not done and
            // the page reloads at the same row.
            if (_dtMenu.Rows[index]["IsFinish"].ToString().Equals("True"))
            {
                KitchenDao.UpdateDishStatu(id);
                var isAllDone = _orderDetailIdList.Equals("");
                BoundDish(_orderId);
                if (isAllDone)
                {
                    KitchenDao.UpdateOrderStatuNo(_orderId);
                    InitOrder(_index);
                }
            }
            else
            {
                // An unfinished dish is marked finished. If the rebind then leaves no unfinished
                // dish, the order is marked done and the page reloads.
                KitchenDao.UpdateDishStatu(id, _orderId);
                BoundDish(_orderId);
                if (_orderDetailIdList.Equals(""))
                {
                    KitchenDao.UpdateOrderStatuYes(_orderId);
                    InitOrder(_index);
                }
            }
        }

        /// <summary>
        ///     上翻菜按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUpClick(object sender, EventArgs e)
        {

            // Scrolling the dish list is handed to Common.LvPageChange with the list's window
            // handle and height.
            Common.LvPageChange(15, lvMenu.Handle, lvMenu.Height);
        }

        /// <summary>
        ///     下翻菜按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDownClick(object sender, EventArgs e)
        {

            Common.LvPageChange(1000, lvMenu.Handle, lvMenu.Height);
        }

        /// <summary>
        ///     全部完成按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAllDoneClick(object sender, EventArgs e)
        {
            // Marks every unfinished detail in one call using the comma-joined list.
            if (!_orderDetailIdList.Equals(""))
            {
                KitchenDao.UpdateDishStatu(_orderDetailIdList, _orderId);
            }
            // The rebind shows whether anything is still unfinished; if so, the order status is
            // left unchanged.
            BoundDish(_orderId);
            if (!_orderDetailIdList.Equals(""))
            {
                return;
            }
            // Reloading at _index refreshes the grid and detail panel for the same row.
            KitchenDao.UpdateOrderStatuYes(_orderId);
            InitOrder(_index);
        }

        /// <summary>
        ///     搜索按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // The total is recomputed before InitOrder so that page clamping uses the new count;
            // the current page is kept and clamped, and row 0 is selected.
            _whereCondition = SearchByCondition();
            _count = KitchenDao.GetRecallOrdersNums(2, _businessId, _whereCondition);
            InitOrder(0);
        }

        /// <summary>
        ///     全部按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAllClick(object sender, EventArgs e)
        {
            // An empty condition lists all orders; the search boxes and status combo keep their
            // values.
            _whereCondition = "";
            _count = KitchenDao.GetRecallOrdersNums(2, _businessId, _whereCondition);
            InitOrder(0);
        }


        /// <summary>
        ///     搜索条件
        /// </summary>
        private string SearchByCondition()
        {
            // Each filled field appends an " AND ..." fragment, so an empty result adds no filter.
            // Text is trimmed and passed through Common.Fliter before being placed inside LIKE
            // '%...%'.
            var strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(tbName.Text))
            {
                strWhere.Append(" AND (Customer.Name LIKE '%" + Common.Fliter(tbName.Text.Trim()) + "%') ");
            }
            if (!string.IsNullOrEmpty(tbPhone.Text))
            {
                // The phone column is passed through the database function dbo.DPwdMothod with a
                // fixed second argument before matching.
                strWhere.Append(" AND ([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') LIKE '%" + Common.Fliter(tbPhone.Text.Trim()) + "%') ");
            }
            if (!string.IsNullOrEmpty(tbAddress.Text))
            {
                strWhere.Append(" AND (CustomerAddress.Address LIKE '%" + Common.Fliter(tbAddress.Text.Trim()) + "%') ");
            }
            // Index 1 keeps orders with an OrderEndTime, and any other non-zero index keeps orders
            // without one.
            if (cb_Status.SelectedIndex != 0)
            {
                strWhere.Append(cb_Status.SelectedIndex == 1 ? " AND KitchenOrder.OrderEndTime IS NOT NULL" : " AND KitchenOrder.OrderEndTime IS NULL");
            }
            return strWhere.ToString();
        }
    }
}
