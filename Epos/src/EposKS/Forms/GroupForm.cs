/*
 * Kitchen form that lists a set of orders and their dishes and records which dishes and orders are
 * finished. The form starts in group mode, where the dish list combines every order in the
 * constructor's comma-separated order string; clicking an order row switches to single-order mode
 * and fills a detail panel. BindDish rebuilds _dtMenu, the dish list and the two unfinished-dish
 * strings, so every status change writes through KitchenDao first and then calls BindDish before
 * reading those strings. After a change completes or reopens an order, InitOrder reloads the order
 * grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using EposControl;
using Epos_Resource;

namespace EposKS.Forms
{
    public partial class GroupForm : Form
    {
        #region variables
        /// <summary>
        /// Comma-separated order ids given to the constructor; group mode and the grid reload
        /// always query with this value.
        /// </summary>
        private readonly string _orderStr;
        /// <summary>
        /// Row index in _dtMenu of the dish last chosen in the list; -1 until a dish is clicked.
        /// </summary>
        private int _dishIndex = -1;
        /// <summary>
        /// Grid row of the selected order, passed back to InitOrder so the same row stays selected
        /// after a reload.
        /// </summary>
        private int _index;
        /// <summary>
        /// True while the dish list shows all orders together; false once an order row is clicked.
        /// </summary>
        private bool _isGroup;
        /// <summary>
        /// Order shown in the detail panel, used by the single-order branches.
        /// </summary>
        private int _orderId;
        private DataTable _dtMenu = new DataTable();
        private DataTable _dtOrder = new DataTable();
        /// <summary>
        /// Comma-joined OrderDetailIdStr of every unfinished row from the last BindDish; empty
        /// means nothing is left to finish.
        /// </summary>
        private string _orderDetailIdList = "";
        /// <summary>
        /// Comma-joined OrderIdStr of unfinished rows; each element is read as two parts split by
        /// '-', with the part after the dash used as the order id.
        /// </summary>
        private string _unFinishOrderStr = "";
        #endregion

        #region Init

        /// <summary>
        /// The first bind runs in group mode before the selection handler is attached; InitOrder
        /// then highlights the first order without opening its detail panel.
        /// </summary>
        public GroupForm(string orderStr)
        {
            InitializeComponent();
            Resources();

            _orderStr = orderStr;
            OrderGrid.AutoGenerateColumns = false;
            gbOrderDetail.Visible = false;
            _isGroup = true;
            lvMenu.SetIsStatus(true);
            BindDish(_orderStr);
            lvMenu.OnSelectIndexChanged += lvMenu_OnSelectIndexChanged;
            InitOrder();
        }

        /// <summary>
        /// Sets button captions from resource keys.
        /// </summary>
        private void Resources()
        {
            btnClose.Text = GetResource.GetNamebyKey("Close");
            btnGroup.Text = GetResource.GetNamebyKey("Group");
        }
        #endregion

        #region Events

        /// <summary>
        /// Setting DialogResult closes the form when it is shown with ShowDialog.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns to group mode: hides the detail panel and rebinds every order, and highlights
        /// only the first grid row.
        /// </summary>
        private void BtnGroupClick(object sender, EventArgs e)
        {
            OrderGrid.Rows[0].Selected = true;
            gbOrderDetail.Visible = false;
            _isGroup = true;
            BindDish(_orderStr);
        }

        /// <summary>
        /// Both page buttons call Common.LvPageChange and differ only in the first argument.
        /// </summary>
        private void BtnUpClick(object sender, EventArgs e)
        {
            Common.LvPageChange(15, lvMenu.Handle, lvMenu.Height);
        }

        private void BtnDownClick(object sender, EventArgs e)
        {
            Common.LvPageChange(1000, lvMenu.Handle, lvMenu.Height);
        }

        /// <summary>
        /// The button is enabled only when BindDish found an unfinished dish, so both branches
        /// always have something to mark.
        /// </summary>
        private void BtnAllDoneClick(object sender, EventArgs e)
        {
            if (_isGroup)
            {
                string orderId = "";
                // Example: "12-5,13-6" gives UpdateDishStatu("12", 5) and UpdateDishStatu("13",
                // 6), and collects the order ids "5,6".
                string[] orderDetailIdList = _unFinishOrderStr.Split(',');
                for (int n = 0; n < orderDetailIdList.Length; n++)
                {
                    string[] id = orderDetailIdList[n].Split('-');
                    orderId += orderId.Equals("") ? id[1] : ("," + id[1]);
                    KitchenDao.UpdateDishStatu(id[0], Convert.ToInt32(id[1]));
                }
                // Rebinding happens before the orders are marked done; each collected id is
                // marked, and repeats are marked again.
                BindDish(_orderStr);
                string[] orderIdArray = orderId.Split(',');
                foreach (string id in orderIdArray)
                {
                    KitchenDao.UpdateOrderStatuYes(Convert.ToInt32(id));
                }
                InitOrder();
            }
            else
            {
                // Marks the order done only after the rebind shows that no unfinished dish
                // remains, then reloads the grid while keeping the selected row.
                if (!_orderDetailIdList.Equals(""))
                {
                    KitchenDao.UpdateDishStatu(_orderDetailIdList, _orderId);
                }
                BindDish(_orderId.ToString());
                if (_orderDetailIdList.Equals(""))
                {
                    KitchenDao.UpdateOrderStatuYes(_orderId);
                    InitOrder(_index);
                }
            }
        }

        /// <summary>
        /// Reloads the orders for _orderStr and fixes the column order as Pos, IndayNum,
        /// PhoneNumber, CreatedDate, TotalCost.
        /// </summary>
        private void InitOrder(int rowIndex = 0)
        {
            _dtOrder = KitchenDao.GetKitchenOrderByOrderStr(_orderStr);
            OrderGrid.DataSource = _dtOrder.DefaultView;
            _index = rowIndex;
            col_IndayNum.DisplayIndex = 1;
            Col_PhoneNumber.DisplayIndex = 2;
            Col_Pos.DisplayIndex = 0;
            Col_TotalCost.DisplayIndex = 4;
            Col_CreatedDate.DisplayIndex = 3;
            OrderGrid.Rows[rowIndex].Selected = true;
        }

        /// <summary>
        /// Out-of-range rows are ignored. The detail is reloaded only for a different order, a
        /// hidden panel or when isChange forces it.
        /// </summary>
        private void SelectOrderGrid(int rowindex, bool isChange = false)
        {
            if (rowindex < 0 || rowindex >= OrderGrid.Rows.Count)
            {
                return;
            }
            OrderGrid.Rows[rowindex].Selected = true;
            _index = rowindex;
            int tempOrderId = Convert.ToInt32(OrderGrid.Rows[rowindex].Cells["ID"].Value);
            if (tempOrderId == _orderId && !isChange && gbOrderDetail.Visible)
            {
                return;
            }
            _orderId = tempOrderId;
            gbOrderDetail.Visible = true;
            InitOrderDetail(_orderId);
        }

        /// <summary>
        /// Reads the first row of the order query into the labels and the static OrdersBean fields,
        /// then switches the dish list to this order alone.
        /// </summary>
        private void InitOrderDetail(int orderId)
        {
            using (DataTable dtOrder = KitchenDao.GetOrderByID(2, orderId))
            {
                //姓名
                lbName.Text = dtOrder.Rows[0]["Name"].ToString();
                lbReadyTime.Text = !dtOrder.Rows[0]["ReadyTime"].Equals(DBNull.Value)
                    ? dtOrder.Rows[0]["ReadyTime"].ToString()
                    : "";
                lbAddress.Text = !dtOrder.Rows[0]["Address"].Equals(DBNull.Value) ? dtOrder.Rows[0]["Address"].ToString() : "";
                lbDeliveryCharge.Text = !dtOrder.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                    ? string.Format("{0:F2}", dtOrder.Rows[0]["DeliveryCharge"])
                    : "";
                var deliveryCharge = !dtOrder.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtOrder.Rows[0]["DeliveryCharge"])
                    : 0;
                OrdersBean.DeliveryCharge = deliveryCharge;
                OrdersBean.DefaultCharge = deliveryCharge;
                OrdersBean.OrderType = !dtOrder.Rows[0]["OrderTypeID"].Equals(DBNull.Value)
                    ? Convert.ToInt32(dtOrder.Rows[0]["OrderTypeID"])
                    : 0;
                lbServiceAmount.Text = !dtOrder.Rows[0]["ServiceAmount"].Equals(DBNull.Value) ? string.Format("{0:F2}", dtOrder.Rows[0]["ServiceAmount"]) : "";

                // D5 pads the reference to five digits, so 42 is shown as 00042.
                lbRefenceNumber.Text = !dtOrder.Rows[0]["ReferenceID"].Equals(DBNull.Value)
                    ? $"{Convert.ToInt32(dtOrder.Rows[0]["ReferenceID"]):D5}"
                    : "";
                OrdersBean.CountPrice = !dtOrder.Rows[0]["CountPrice"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtOrder.Rows[0]["CountPrice"])
                    : 0;
                OrdersBean.CouponDiscount = !dtOrder.Rows[0]["CouponDiscount"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtOrder.Rows[0]["CouponDiscount"])
                    : 0;
                OrdersBean.CpUsed.Rate = !dtOrder.Rows[0]["CouponDiscountRate"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtOrder.Rows[0]["CouponDiscountRate"])
                    : 0;
                OrdersBean.CpUsed.Value = !dtOrder.Rows[0]["CouponDiscountValue"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(dtOrder.Rows[0]["CouponDiscountValue"])
                    : 0;
                OrdersBean.CpUsed.CouponId = !dtOrder.Rows[0]["CouponId"].Equals(DBNull.Value)
                    ? Convert.ToInt32(dtOrder.Rows[0]["CouponId"])
                    : 0;
                OrdersBean.CpUsed.CpEtyId = !dtOrder.Rows[0]["CouponEntityId"].Equals(DBNull.Value)
                    ? Convert.ToInt64(dtOrder.Rows[0]["CouponEntityId"])
                    : 0;

                // When TypeString is empty, the delivery charge is taken off Cost; for example
                // Cost 100 and DeliveryCharge 10 give 90.
                decimal orderCost= (dtOrder.Rows[0]["TypeString"].ToString().Length == 0
                    ? Convert.ToDecimal(dtOrder.Rows[0]["Cost"]) -
                      Convert.ToDecimal(dtOrder.Rows[0]["DeliveryCharge"])
                    : Convert.ToDecimal(dtOrder.Rows[0]["Cost"]));
                // Share of the cost in cost plus CountPrice: 90 and 10 give 0.9. A zero cost gives
                // 1, which avoids dividing by zero.
                OrdersBean.CountRate = orderCost != 0
                    ? orderCost/
                      (orderCost +
                       OrdersBean.CountPrice)
                    : 1;

                lbPosName.Text = dtOrder.Rows[0]["PosName"].ToString();
                // Canceled takes precedence over any payment. Otherwise ExistCash at or above the
                // cost is Paid, between zero and the cost (50 against 90) is Partly paid, and
                // zero, negative or missing is Unpaid.
                if (!Convert.ToBoolean(dtOrder.Rows[0]["isCanceled"]))
                {
                    if (!dtOrder.Rows[0]["ExistCash"].Equals(DBNull.Value))
                    {
                        var exCash = Convert.ToDecimal(dtOrder.Rows[0]["ExistCash"]);
                        if (exCash >= orderCost)
                        {
                            lbCancel.Text = "Paid";
                        }
                        else if (exCash > 0 && exCash < orderCost)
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

                int orderType = Convert.ToInt32(dtOrder.Rows[0]["OrderTypeID"]);
                // Only types 1 to 5 get an icon, loaded under the key "O" plus the type number;
                // other types leave the picture unchanged.
                if (orderType > 0 && orderType < 6)
                {
                    pictureBox1.Image = (Image) GetResource.GetPic("O" + orderType);
                }
                BindDish(orderId.ToString());
            }
        }

        /// <summary>
        /// A comma in the argument selects the multi-order query; otherwise the whole string is
        /// parsed as one order id.
        /// </summary>
        private void BindDish(string orderStr)
        {
            _dtMenu = orderStr.IndexOf(",", StringComparison.Ordinal) != -1
                ? KitchenDao.GetDishMenuByOrderStr(2, orderStr, 0, 0)
                : KitchenDao.GetDishMenu(2, Convert.ToInt32(orderStr), 0, 0);
            _orderDetailIdList = "";
            _unFinishOrderStr = "";
            lvMenu.ClearItem();
            // Each list item carries its row index i as its ID, which is how the selection event
            // maps a clicked item back to its _dtMenu row.
            for (int i = 0; i < _dtMenu.Rows.Count; i++)
            {
                // The string "False" marks an unfinished dish; only these rows feed the two id
                // strings. Rows whose IsFinish is neither "False" nor "True" get a blank status.
                if (_dtMenu.Rows[i]["IsFinish"].ToString() == "False")
                {
                    lvMenu.AddItem(new[] {_dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "Unfinish!" }, i);
                    if (_orderDetailIdList.Equals(""))
                    {
                        _orderDetailIdList += _dtMenu.Rows[i]["OrderDetailIdStr"].ToString();
                    }
                    else
                    {
                        _orderDetailIdList += "," + _dtMenu.Rows[i]["OrderDetailIdStr"];
                    }
                    if (_unFinishOrderStr.Equals(""))
                    {
                        _unFinishOrderStr += _dtMenu.Rows[i]["OrderIdStr"].ToString();
                    }
                    else
                    {
                        _unFinishOrderStr += "," + _dtMenu.Rows[i]["OrderIdStr"];
                    }
                }
                else if (_dtMenu.Rows[i]["IsFinish"].ToString() == "True")
                {
                    lvMenu.AddItem(new[] { _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "Finished!" }, i);
                }
                else
                {
                    lvMenu.AddItem(new[] { _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), "" }, i);
                }
            }
            btnAllDone.Enabled = !_orderDetailIdList.Equals("");
        }

        /// <summary>
        /// Any cell click leaves group mode, even a header click with RowIndex -1, which does not
        /// select an order.
        /// </summary>
        private void OrderGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            _isGroup = false;
            if (e.RowIndex != -1 && OrderGrid.CurrentRow != null)
            {
                SelectOrderGrid(OrderGrid.CurrentRow.Index);
            }
        }

        private void lvMenu_OnSelectIndexChanged(object sender, MenuControlEventArgs e)
        {
            _dishIndex = e.Item.ID;
            if (_dishIndex >= 0)
            {
                // Both branches call ChangeIndex the same way; only a negative item ID is ignored.
                if (_dtMenu.Rows.Count > _dishIndex && _dishIndex >= 0 &&
                    Convert.ToInt32(_dtMenu.Rows[_dishIndex]["ID"]) > 0)
                {
                    ChangeIndex(_dishIndex);
                }
                else
                {
                    ChangeIndex(_dishIndex);
                }
            }
        }

        /// <summary>
        /// Rows whose ID is -1 or 0 pass the click to the row above, repeating until a row with a
        /// real ID is reached. isReChange is not passed on, and when set it moves the list
        /// selection to the resolved row.
        /// </summary>
        private void ChangeIndex(int index, bool isReChange = false)
        {
            if (Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == -1 ||
                Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == 0)
            {
                index--;
                ChangeIndex(index);
            }
            else
            {
                _dishIndex = index;
                if (isReChange)
                {
                    lvMenu.SelectIndex(_dishIndex);
                }
                string orderDetailIdList = _dtMenu.Rows[index]["OrderDetailIdStr"].ToString();
                // Group mode updates every detail-order pair in the row's OrderIdStr, rebinds all
                // orders, and marks done only the orders that no longer appear in
                // _unFinishOrderStr. The grid then goes back to its first row.
                if (_isGroup)
                {
                    string orderId = _dtMenu.Rows[index]["OrderIdStr"].ToString();
                    string orderIdStr = "";
                    string[] orderDetailIdArray = orderId.Split(',');
                    for (int n = 0; n < orderDetailIdArray.Length; n++)
                    {
                        string[] id = orderDetailIdArray[n].Split('-');
                        orderIdStr += orderIdStr.Equals("") ? id[1] : ("," + id[1]);
                        KitchenDao.UpdateDishStatu(id[0], Convert.ToInt32(id[1]));
                    }
                    BindDish(_orderStr);
                    string[] orderIdArray = orderIdStr.Split(',');
                    for (int i = 0; i < orderIdArray.Length; i++)
                    {
                        if (!IsOrderUnfinished(orderIdArray[i]))
                        {
                            KitchenDao.UpdateOrderStatuYes(Convert.ToInt32(orderIdArray[i]));
                        }
                    }
                    InitOrder();
                }
                else
                {
                    // A finished dish goes through the one-argument UpdateDishStatu. The order is
                    // marked with UpdateOrderStatuNo only if it had no unfinished dish before this
                    // click, which is captured before BindDish rebuilds the string.
                    if (_dtMenu.Rows[index]["IsFinish"].ToString().Equals("True"))
                    {
                        KitchenDao.UpdateDishStatu(orderDetailIdList);
                        bool isOrderStatu = _orderDetailIdList.Equals("");
                        BindDish(_orderId.ToString());
                        if (isOrderStatu)
                        {
                            KitchenDao.UpdateOrderStatuNo(_orderId);
                            InitOrder(_index);
                        }
                    }
                    else
                    {
                        // An unfinished dish goes through the two-argument overload; if the rebind
                        // shows no unfinished dish is left, the order is marked done.
                        KitchenDao.UpdateDishStatu(orderDetailIdList, _orderId);
                        BindDish(_orderId.ToString());
                        if (_orderDetailIdList.Equals(""))
                        {
                            KitchenDao.UpdateOrderStatuYes(_orderId);
                            InitOrder(_index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares the trimmed part after the dash with the trimmed order id; entries without a
        /// dash never match.
        /// </summary>
        private bool IsOrderUnfinished(string orderId)
        {
            foreach (string item in _unFinishOrderStr.Split(','))
            {
                string[] id = item.Split('-');
                if (id.Length > 1 && id[1].Trim() == orderId.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
