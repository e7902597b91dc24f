/*
 * Kitchen screen for one order. It shows the order's header, payment state and type icon, lists
 * its dishes with a finished or unfinished status, and keeps an elapsed-time clock running. The
 * constructor parses the order id and calls InitOrderDetail. That method fills the labels and
 * several static OrdersBean fields, then calls BoundDish to load the dish rows. Selecting a dish
 * calls ChangeIndex, which flips that dish's status, rebinds the list and may update the order's
 * own status. _dtMenu and _orderDetailIdList are shared state that every BoundDish call rebuilds.
 * ChangeIndex and the All Done handler read that state right after rebinding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EposKS.Forms
{
    public partial class OrderDetailForm : Form
    {
        /// <summary>
        /// Parsed from the constructor's string argument; Convert.ToInt32 throws if the string is
        /// not a valid integer.
        /// </summary>
        private readonly int _orderId;
        /// <summary>
        /// Stays -1 until a dish is selected; afterwards it holds a row index into _dtMenu.
        /// </summary>
        private int _dishIndex = -1;
        private bool _isSelect;
        /// <summary>
        /// Rows line up with list items, because BoundDish passes each row index as the item id.
        /// </summary>
        private DataTable _dtMenu = new DataTable();
        /// <summary>
        /// Comma-separated OrderDetailIdStr values of the unfinished rows from the last bind. An
        /// empty string means nothing is unfinished, which disables All Done and drives the
        /// order-status updates.
        /// </summary>
        private string _orderDetailIdList = "";
        private DateTime _orderStartTime = DateTime.MinValue;

        public OrderDetailForm(string orderStr)
        {
            InitializeComponent();
            // Turns on the list's status mode before any rows are added.
            lvMenu.SetIsStatus(true);
            Resources();

            _orderId = Convert.ToInt32(orderStr);
            // Runs before the timer starts, so _orderStartTime is set by the first tick.
            InitOrderDetail();
            time_order.Enabled = true;
            // Selection handling is attached only after the first bind.
            lvMenu.OnSelectIndexChanged += lvMenu_OnSelectIndexChanged;
        }

        private void Resources()
        {
            btnClose.Text = Epos_Resource.GetResource.GetNamebyKey("Close");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Stops the once-per-second clock update before the dialog returns.
            time_order.Enabled = false;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初始化订单信息
        /// </summary>
        private void InitOrderDetail()
        {
            // Only the first row is read, so a query returning no rows throws here. The using
            // block disposes the table once loading ends.
            using (DataTable dt = Epos.DAL.Dao.KitchenDao.GetOrderByID(2, _orderId))
            {
                /** 初始化订单明细 */
                lbName.Text = dt.Rows[0]["Name"].ToString();
                // Each nullable column falls back to an empty label or 0 when the value is DBNull.
                lbReadyTime.Text = !dt.Rows[0]["ReadyTime"].Equals(DBNull.Value)
                                       ? dt.Rows[0]["ReadyTime"].ToString()
                                       : "";
                lbAddress.Text = !dt.Rows[0]["Address"].Equals(DBNull.Value) ? dt.Rows[0]["Address"].ToString() : "";
                lbDeliveryCharge.Text = !dt.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                                            ? string.Format("{0:F2}", (dt.Rows[0]["DeliveryCharge"]))
                                            : "";
                // Writes process-wide static fields, so opening this form overwrites whatever
                // another order left in OrdersBean.
                decimal deliveryCharge = !dt.Rows[0]["DeliveryCharge"].Equals(DBNull.Value)
                                             ? Convert.ToDecimal(dt.Rows[0]["DeliveryCharge"])
                                             : 0;
                Epos.DAL.Bean.OrdersBean.DeliveryCharge = deliveryCharge;
                Epos.DAL.Bean.OrdersBean.DefaultCharge = deliveryCharge;
                Epos.DAL.Bean.OrdersBean.OrderType = !dt.Rows[0]["OrderTypeID"].Equals(DBNull.Value)
                                                         ? Convert.ToInt32(dt.Rows[0]["OrderTypeID"])
                                                         : 0;
                lbServiceAmount.Text = !dt.Rows[0]["ServiceAmount"].Equals(DBNull.Value)
                                           ? string.Format("{0:F2}", (dt.Rows[0]["ServiceAmount"]))
                                           : "";
                // D5 zero-pads the number, for example 42 becomes "00042".
                lbRefenceNumber.Text = !dt.Rows[0]["ReferenceID"].Equals(DBNull.Value)
                                           ? string.Format("{0:D5}", Convert.ToInt32(dt.Rows[0]["ReferenceID"]))
                                           : "";
                // Not checked for DBNull, unlike the columns above it.
                _orderStartTime = Convert.ToDateTime(dt.Rows[0]["OrderStartTime"]);
                lblTime.Text = DateDiff(_orderStartTime, DateTime.Now);

                Epos.DAL.Bean.OrdersBean.CountPrice = !dt.Rows[0]["CountPrice"].Equals(DBNull.Value)
                                                          ? Convert.ToDecimal(dt.Rows[0]["CountPrice"])
                                                          : 0;
                Epos.DAL.Bean.OrdersBean.CouponDiscount = !dt.Rows[0]["CouponDiscount"].Equals(DBNull.Value)
                                                              ? Convert.ToDecimal(dt.Rows[0]["CouponDiscount"])
                                                              : 0;
                Epos.DAL.Bean.OrdersBean.CpUsed.Rate = !dt.Rows[0]["CouponDiscountRate"].Equals(DBNull.Value)
                                                           ? Convert.ToDecimal(dt.Rows[0]["CouponDiscountRate"])
                                                           : 0;
                Epos.DAL.Bean.OrdersBean.CpUsed.CouponId = !dt.Rows[0]["CouponId"].Equals(DBNull.Value)
                                                               ? Convert.ToInt32(dt.Rows[0]["CouponId"])
                                                               : 0;
                Epos.DAL.Bean.OrdersBean.CpUsed.CpEtyId = !dt.Rows[0]["CouponEntityId"].Equals(DBNull.Value)
                                                              ? Convert.ToInt64(dt.Rows[0]["CouponEntityId"])
                                                              : 0;
                Epos.DAL.Bean.OrdersBean.CpUsed.Value = !dt.Rows[0]["CouponDiscountValue"].Equals(DBNull.Value)
                                                            ? Convert.ToDecimal(dt.Rows[0]["CouponDiscountValue"])
                                                            : 0;
                // When TypeString is empty, the delivery charge is taken off the cost: Cost 25 and
                // DeliveryCharge 3 give 22. Otherwise the full Cost is used.
                var calorder = dt.Rows[0]["TypeString"].ToString().Length == 0
                                   ? Convert.ToDecimal(dt.Rows[0]["Cost"]) -
                                     Convert.ToDecimal(dt.Rows[0]["DeliveryCharge"])
                                   : Convert.ToDecimal(dt.Rows[0]["Cost"]);
                // With calorder 22 and CountPrice 8 the rate is 22/30, about 0.733. A zero
                // calorder gives 1 and avoids dividing by zero.
                Epos.DAL.Bean.OrdersBean.CountRate = calorder != 0
                                                         ? calorder /
                                                           (calorder + Epos.DAL.Bean.OrdersBean.CountPrice)
                                                         : 1;
                /** 初始化POS机名称 */
                lbPosName.Text = dt.Rows[0]["PosName"].ToString();

                //判断订单是否取消 
                if (!Convert.ToBoolean(dt.Rows[0]["isCanceled"]))
                {
                    // Reached only for orders that are not canceled; canceled orders keep lbCancel
                    // blank.
                    if (!dt.Rows[0]["ExistCash"].Equals(DBNull.Value))
                    {
                        decimal existCash = Convert.ToDecimal(dt.Rows[0]["ExistCash"]);
                        // With calorder 22: cash of 22 or more shows Paid, 10 shows Partly paid,
                        // and 0 or less shows Unpaid.
                        if (existCash >= calorder)
                        {
                            lbCancel.Text = "Paid";
                        }
                        else if (existCash > 0 && existCash < calorder)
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
                //判断订单类型
                int orderTypeId = Convert.ToInt32(dt.Rows[0]["OrderTypeID"]);
                // Only types 1 to 5 get an icon, loaded by a resource key such as "O3".
                if (orderTypeId > 0 && orderTypeId < 6)
                {
                    pictureBox1.Image =
                        (Image) Epos_Resource.GetResource.GetPic("O" + orderTypeId);
                }
                BoundDish();
            }
        }

        /// <summary>
        /// 绑定菜品信息
        /// </summary>
        private void BoundDish()
        {
            // Cleared so the list holds only ids from this load.
            _orderDetailIdList = "";
            lvMenu.ClearItem();
            _dtMenu = Epos.DAL.Dao.KitchenDao.GetDishMenu(2, _orderId, 0, 0);
            for (int i = 0; i < _dtMenu.Rows.Count; i++)
            {
                // IsFinish is compared as text. Any value other than "True" or "False" gets a
                // blank status and is not counted as unfinished.
                if (_dtMenu.Rows[i]["IsFinish"].ToString() == "False")
                {
                    // The row index i becomes the item id, which is how the selection handler maps
                    // back to _dtMenu.
                    lvMenu.AddItem(new[]
                                       {
                                           _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(),
                                           "Unfinish!"
                                       }, i);
                    // Builds the list with commas, for example "12" and then "12,15".
                    _orderDetailIdList += _orderDetailIdList.Equals("")
                                              ? _dtMenu.Rows[i]["OrderDetailIdStr"].ToString()
                                              : "," + _dtMenu.Rows[i]["OrderDetailIdStr"];
                }
                else if (_dtMenu.Rows[i]["IsFinish"].ToString() == "True")
                {
                    lvMenu.AddItem(new[]
                                       {
                                           _dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(),
                                           "Finished!"
                                       }, i);
                }
                else
                {
                    lvMenu.AddItem(new[] {_dtMenu.Rows[i]["QTY"].ToString(), _dtMenu.Rows[i]["Dish"].ToString(), ""}, i);
                }
            }
            // All Done stays enabled only while at least one row is unfinished.
            btnAllDone.Enabled = !_orderDetailIdList.Equals("");
            _isSelect = true;
        }

        /// <summary>
        /// 切换菜品完成状态
        /// </summary>
        private void ChangeIndex(int index, bool isReChange = false)
        {
            // Rows whose ID is -1 or 0 are not toggled themselves. The method steps back one row
            // and retries, so it reaches the nearest earlier row with a real ID. For example,
            // picking row 4 with ID 0 when row 3 has ID 17 toggles row 3. The retry drops
            // isReChange.
            if (Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == -1 ||
                Convert.ToInt32(_dtMenu.Rows[index]["ID"]) == 0)
            {
                index--;
                ChangeIndex(index);
                return;
            }
            _dishIndex = index;
            // When true, the list's selection is moved to the row actually toggled.
            if (isReChange)
            {
                lvMenu.SelectIndex(_dishIndex);
            }
            String OrderDetailIdList = _dtMenu.Rows[index]["OrderDetailIdStr"].ToString();
            // isYes records whether the order had no unfinished dishes before this change.
            // UpdateOrderStatuNo runs after the rebind only when moving from all finished to
            // having an unfinished dish.
            if (_dtMenu.Rows[index]["IsFinish"].ToString().Equals("True"))
            {
                Epos.DAL.Dao.KitchenDao.UpdateDishStatu(OrderDetailIdList);
                bool isYes = _orderDetailIdList.Equals("");
                BoundDish();
                if (isYes)
                    Epos.DAL.Dao.KitchenDao.UpdateOrderStatuNo(_orderId);
            }
            else
            {
                // The unfinished path passes the order id as well. If the rebind then leaves
                // nothing unfinished, the order is marked done.
                Epos.DAL.Dao.KitchenDao.UpdateDishStatu(OrderDetailIdList, _orderId);
                BoundDish();
                if (_orderDetailIdList.Equals(""))
                    Epos.DAL.Dao.KitchenDao.UpdateOrderStatuYes(_orderId);
            }
            // Focus goes back to the list, presumably so the next selection can be made without
            // clicking the list first.
            lvMenu.Focus();
            _isSelect = true;
        }

        /// <summary>
        /// 向上
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Up and Down both pass the list handle and height; only the first argument differs.
            Epos.DAL.Common.Common.LvPageChange(15, lvMenu.Handle, lvMenu.Height);
        }

        /// <summary>
        /// 向下
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            Epos.DAL.Common.Common.LvPageChange(500, lvMenu.Handle, lvMenu.Height);
        }

        /// <summary>
        /// 全部完成
        /// </summary>
        private void btnAllDone_Click(object sender, EventArgs e)
        {
            // The DAO call is skipped when nothing is unfinished, but the list is still rebound.
            // The order is marked done again whenever the list ends up with no unfinished dishes.
            if (!_orderDetailIdList.Equals(""))
            {
                Epos.DAL.Dao.KitchenDao.UpdateDishStatu(_orderDetailIdList, _orderId);
            }
            BoundDish();
            if (_orderDetailIdList.Equals(""))
                Epos.DAL.Dao.KitchenDao.UpdateOrderStatuYes(_orderId);
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set in the designer.
        /// </summary>
        private void time_order_Tick(object sender, EventArgs e)
        {
            lblTime.Text = DateDiff(_orderStartTime, DateTime.Now);
        }

        /// <summary>计算两个时间之间经过的时长</summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>经过的时长文本</returns>
        private string DateDiff(DateTime startTime, DateTime endTime)
        {
            // Under an hour the result is mm:ss, so 5 min 7 s gives "05:07". Otherwise the whole
            // TotalHours value leads, so 2 h 3 min 4 s gives "2:03:04" and 25 hours gives
            // "25:00:00".
            TimeSpan timeSpan = endTime - startTime;
            if ((int)timeSpan.TotalHours == 0)
            {
                return String.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
            }
            return String.Format("{0}:{1:D2}:{2:D2}", (int) timeSpan.TotalHours,timeSpan.Minutes, timeSpan.Seconds);
        }

        private void lvMenu_OnSelectIndexChanged(object sender, EposControl.MenuControlEventArgs e)
        {
            _dishIndex = e.Item.ID;
            // Negative ids are ignored. Every non-negative id reaches ChangeIndex through
            // whichever branch applies, since all three branches make the same call.
            if (_dishIndex >= 0)
            {
                if (_dtMenu.Rows.Count > _dishIndex && _dishIndex >= 0)
                {
                    if (Convert.ToInt32(_dtMenu.Rows[_dishIndex]["ID"]) > 0)
                    {
                        ChangeIndex(_dishIndex);
                    }
                    else
                    {
                        ChangeIndex(_dishIndex);
                    }
                }
                else
                {
                    ChangeIndex(_dishIndex);
                }
            }
        }
    }
}
