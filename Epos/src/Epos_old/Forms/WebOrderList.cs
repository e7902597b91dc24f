/*
 * Shows pending web orders seven at a time and lets staff inspect one, then accept it (pay, send
 * to the kitchen and print), edit it or reject it. Init loads a page from OrderBiz into the seven
 * WebOrderControl slots and calls SelectOrder. SelectOrder fills the detail labels and menu list
 * and copies the chosen order's figures into the shared static OrdersBean. The accept, edit and
 * reject handlers first call CheckProcessWebOrder, which checks the order in, and call
 * OrderBiz.CheckOutWebOrder when the user backs out. Accepting runs PayOrder or PayInsertOrder,
 * which read OrdersBean and PayBean and then reset them through FinishOrder. A timer reruns Init
 * so new orders appear while the form is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EposControl;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class WebOrderList : Form
    {
        /// <summary>
        /// Rows of the page now on screen. SelectOrder and btnReject_Click look orders up here by
        /// ID, so it is replaced whenever the slots are refilled.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Rows fetched per page. It matches the seven slots in _orderList; Init only shows as many
        /// rows as there are slots.
        /// </summary>
        private const int PageSize = 7;
        /// <summary>
        /// One-based page number passed to OrderBiz.GetWebOrders. Init clamps it to the page range
        /// after each fetch.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Total number of web orders, used to work out the page count and whether Next is enabled.
        /// </summary>
        private int _count;
        /// <summary>
        /// ID of the selected order. A value of 0 means none is selected and makes the accept, edit
        /// and reject handlers return at once.
        /// </summary>
        private int _orderId;
        /// <summary>
        /// Read from OldOrderID in SelectOrder. When it is nonzero, btnAccept_Click asks TableBiz
        /// whether that order is in process, which decides between PayInsertOrder and PayOrder.
        /// </summary>
        private int _oldOrderID;
        private bool _isJusteat;
        private bool _isDelete;
        private bool _isPaid;
        private bool _isOnlinePaid;
        private bool _useCondition;
        private bool _useTimeCondition;
        /// <summary>
        /// Taken from IsSendKitchen in SelectOrder, where a null counts as true. It gates the
        /// kitchen insert, the kitchen notifications and the printing after payment.
        /// </summary>
        private bool _isSendKitchen = true;
        private readonly int _customerId;
        /// <summary>
        /// WebOrderID of the selected row, or 0 when the column is null. A nonzero value makes
        /// rejection delete the trace.
        /// </summary>
        private int _webOrderId;
        private bool _isWeb = true;
        /// <summary>
        /// Both times come from the selected row in SelectOrder and are handed to the
        /// OrderReadyTime dialog.
        /// </summary>
        private DateTime _orderCreateTime;
        private DateTime _customerReadyTime;

        /// <summary>
        /// With this constructor nothing is auto-accepted, and the list stays empty until the Load
        /// event runs Init.
        /// </summary>
        public WebOrderList()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the seven controls only exist once it
            // has run. Init indexes them by position, so slot i shows row i of the page.
            _orderList = new WebOrderControl[]
                         {
                             webOrderControl1, webOrderControl2, webOrderControl3, webOrderControl4,
                             webOrderControl5, webOrderControl6, webOrderControl7
                         };
        }

        /// <summary>
        /// The seven slots in a fixed order; its length bounds the fill loop in Init.
        /// </summary>
        private readonly WebOrderControl[] _orderList;

        /// <summary>
        /// Opens the list and accepts the order with the given ID at once, without the ready-time
        /// dialog.
        /// </summary>
        public WebOrderList(int id)
        {
            // Set before Init so that the btnAccept_Click call below runs in automatic mode.
            _isAuto = true;
            InitializeComponent();
            _orderList = new WebOrderControl[]
                         {
                             webOrderControl1, webOrderControl2, webOrderControl3, webOrderControl4,
                             webOrderControl5, webOrderControl6, webOrderControl7
                         };
            // Init selects the given order only if it is on the first page. Otherwise no row
            // matches in SelectOrder, _orderId stays 0, and the accept below returns at once.
            Init(id);
            if (id != 0)
            {
                // Called directly with null arguments; the handler does not read sender or e.
                btnAccept_Click(null, null);
            }
        }

        /// <summary>
        /// True only when the form is built through the id constructor. It makes btnAccept_Click
        /// call OrderBiz.AutoSetShopReadyTime instead of asking the user for a time.
        /// </summary>
        private bool _isAuto;

        /// <summary>
        /// Loads the current page, fills the slots, selects an order and updates the paging
        /// buttons. An orderId of 0 selects the first row of the page.
        /// </summary>
        private void Init(int orderId = 0)
        {
            using (DataTable dt = OrderBiz.GetWebOrders(_pageIndex, PageSize))
            {
                // _dt keeps referring to this table after the using block ends, and SelectOrder
                // and btnReject_Click read its rows later.
                _dt = dt;
                // Fetched on every refresh, so paging follows orders added or removed since the
                // last call.
                _count = OrderBiz.GetWebOrdersNums();

                if (dt != null && dt.Rows.Count > 0)
                {
                    int i;
                    for (i = 0; i < _orderList.Length; i++)
                    {
                        // Rows past the page's row count leave their slots hidden. For example, 3
                        // rows fill slots 0 to 2 and hide slots 3 to 6.
                        if (i < dt.Rows.Count)
                        {
                            _orderList[i].Visible = true;
                            // Builds the summary shown in the slot; null text columns become empty
                            // strings.
                            WebOrderModel wom = new WebOrderModel
                            {
                                OrderID = Convert.ToInt32(dt.Rows[i]["ID"]),
                                OrderName =
                                    dt.Rows[i]["Name"].Equals(DBNull.Value) ? "" : dt.Rows[i]["Name"].ToString(),
                                OrderPhone =
                                    dt.Rows[i]["PhoneNumber"].Equals(DBNull.Value)
                                        ? ""
                                        : Common.CheckCellPhone(dt.Rows[i]["PhoneNumber"].ToString()),
                                OrderAddress =
                                    dt.Rows[i]["Address"].Equals(DBNull.Value) ? "" : dt.Rows[i]["Address"].ToString(),
                                OrderCost =
                                    Common.MonetaryUnit +
                                    (dt.Rows[i]["Cost"].Equals(DBNull.Value)
                                  ? "0.00"
                                  : string.Format("{0:F2}", Convert.ToDecimal(dt.Rows[i]["Cost"]))),
                            };

                            // Null money columns count as zero in the total.
                            var orderCost = dt.Rows[i]["Cost"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[i]["Cost"]);
                            var deliveryCharge = dt.Rows[i]["DeliveryCharge"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[i]["DeliveryCharge"]);
                            var paymentFee = dt.Rows[i]["PaymentFee"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[i]["PaymentFee"]);
                            var serviceFee = dt.Rows[i]["ServiceFee"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[i]["ServiceFee"]);
                            var depositPrice = dt.Rows[i]["DepositPrice"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dt.Rows[i]["DepositPrice"]);
                            // Replaces the cost text set above with the sum of cost, delivery
                            // charge, payment fee, service fee and deposit. For example, 18.00 +
                            // 2.50 + 0.30 + 0 + 0 gives 20.80 after the currency prefix, and a
                            // zero sum is written as "0.00".
                            wom.OrderCost = Common.MonetaryUnit + ((orderCost + deliveryCharge + paymentFee + serviceFee + depositPrice) == 0 
                                ? "0.00" : string.Format("{0:F2}", orderCost + deliveryCharge + paymentFee + serviceFee + depositPrice));

                            // OrdertypeID and CreatedTime are converted without a null check, so a
                            // null in either throws here.
                            wom.OrderType = Convert.ToInt32(dt.Rows[i]["OrdertypeID"]);
                            wom.OrderPaidStatu =
                                dt.Rows[i]["PaidStatu"].Equals(DBNull.Value) ? "" : dt.Rows[i]["PaidStatu"].ToString();
                            wom.OrderTime = Convert.ToDateTime(dt.Rows[i]["CreatedTime"]);
                            wom.TableName = dt.Rows[i]["TableName"].Equals(DBNull.Value) ? "" : dt.Rows[i]["TableName"].ToString();
                            _orderList[i].Model = wom;
                            // Every filled slot is reset to white here; SelectOrder then
                            // highlights the chosen one.
                            _orderList[i].BgColor = Color.White;
                        }
                        else
                        {
                            _orderList[i].Visible = false;
                        }
                    }

                    // A positive orderId keeps the timer's current selection. If that order has
                    // left the page, no slot is highlighted and the detail pane keeps its previous
                    // contents.
                    if (orderId > 0)
                    {
                        SelectOrder(orderId);
                    }
                    else
                    {
                        // Otherwise the first row of the page is selected.
                        SelectOrder(Convert.ToInt32(dt.Rows[0]["ID"]));
                    }

                    // Ceiling division. With 15 orders, 15 % 7 = 1, so the result is 15 / 7 + 1 =
                    // 3 pages; 14 orders give exactly 2.
                    int pageCount = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;
                    // Reached only if the count query returns 0 while the page had rows; at least
                    // one page is kept.
                    if (pageCount == 0)
                    {
                        pageCount = 1;
                    }

                    // The clamp runs after the fetch, so it corrects the index for the button
                    // states and the next call rather than for this page.
                    if (_pageIndex < 1)
                    {
                        _pageIndex = 1;
                    }
                    else if (_pageIndex > pageCount)
                    {
                        _pageIndex = pageCount;
                    }

                    // Prev is disabled on the first page.
                    btnPrev.Enabled = _pageIndex != 1 && _pageIndex != 0;
                    // Next stays enabled while orders remain past this page. With 15 orders on
                    // page 2, 15 > 14 keeps Next on; on page 3, 15 > 21 is false.
                    btnNext.Enabled = _count > _pageIndex * PageSize;
                }
                else
                {
                    // A fetched page with no orders sets DialogResult to OK, which closes the form
                    // when it is shown as a dialog.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Highlights the slot for orderId, then fills the detail pane and menu list from the
        /// matching row of _dt. It also loads that order's money and coupon values into OrdersBean.
        /// An ID not found in _dt changes nothing except the highlight.
        /// </summary>
        private void SelectOrder(int orderId)
        {
            // Records the last stage reached so the catch block can log where a failure happened.
            // Exceptions are logged and swallowed, so the pane may be left partly updated.
            int step = 0;
            try
            {
                if (_dt != null && _dt.Rows.Count > 0)
                {
                    step = 1;
                    foreach (object ctrl in flpOrderList.Controls)
                    {
                        // Every child of flpOrderList is a WebOrderControl, so the cast holds.
                        // Hidden slots are skipped because their Model may still be null or left
                        // over from an earlier page.
                        var wlc = (WebOrderControl) ctrl;
                        if (wlc.Visible)
                        {
                            if (wlc.Model.OrderID == orderId)
                            {
                                wlc.BgColor = Color.FromArgb(220, 235, 245);
                            }
                            else
                            {
                                wlc.BgColor = Color.White;
                            }
                        }
                    }

                    step = 2;
                    foreach (object r in _dt.Rows)
                    {
                        var dr = (DataRow) r;
                        if (Convert.ToInt32(dr["ID"]) == orderId)
                        {
                            step = 3;
                            _orderId = orderId;
                            _oldOrderID = dr["OldOrderID"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dr["OldOrderID"]);
                            // A null IsSendKitchen counts as true, so sending to the kitchen is
                            // the default.
                            _isSendKitchen = dr["IsSendKitchen"].Equals(DBNull.Value) || Convert.ToBoolean(dr["IsSendKitchen"]);
                            lblPaidStatu.Text = dr["PaidStatu"].Equals(DBNull.Value) ? "" : dr["PaidStatu"].ToString();
                            _isJusteat = Common.ToBoolean(dr["IsJusteat"]);

                            // The Edit button is hidden for rows with IsJusteat set.
                            if (_isJusteat)
                            {
                                btnEdit.Visible = false;
                            }
                            else
                            {
                                btnEdit.Visible = true;
                            }
                            // Only the exact text "Paid" turns the status green; any other text,
                            // including an empty one, shows red.
                            if (lblPaidStatu.Text == "Paid")
                            {
                                lblPaidStatu.ForeColor = Color.FromArgb(34, 177, 110);
                            }
                            else
                            {
                                lblPaidStatu.ForeColor = Color.Red;
                            }

                            step = 4;
                            lblName.Text = dr["Name"].Equals(DBNull.Value) ? "" : dr["Name"].ToString();
                            lblPhone.Text = dr["PhoneNumber"].Equals(DBNull.Value) ? "" : Common.CheckCellPhone(dr["PhoneNumber"].ToString());
                            lblAddress.Text = dr["Address"].Equals(DBNull.Value) ? "" : dr["Address"].ToString();
                            step = 5;
                            SetOrderTypeImg(Convert.ToInt32(dr["OrdertypeID"]), dr["TypeName"].ToString());
                            step = 6;
                            // ReadyTime is converted without a null check. A null there throws,
                            // and the catch below logs it with step 6.
                            _orderCreateTime = Convert.ToDateTime(dr["CreatedTime"]);
                            _customerReadyTime = Convert.ToDateTime(dr["ReadyTime"]);
                            TimeSpan temp = _customerReadyTime - _orderCreateTime;
                            step = 7;
                            // The test uses the span's parts, not its total. 4 minutes gives ASAP
                            // and 20 minutes shows the ready time as HH:mm. 1 hour 3 minutes also
                            // shows the time because Hours is 1, and a ready time earlier than
                            // creation gives negative parts and so ASAP.
                            lblTime.Text = temp.Minutes <= 5 && temp.Hours <= 0 && temp.Days <= 0
                                              ? "ASAP"
                                              : Convert.ToDateTime(dr["ReadyTime"]).ToString("HH:mm");

                            step = 8;
                            // The request title and text are hidden together when the bill comment
                            // is null or empty.
                            if (dr["BillComment"].Equals(DBNull.Value) || dr["BillComment"].ToString().Length <= 0)
                            {
                                lblRequest.Text = "";
                                lblRequest.Visible = false;
                                lblRequestTitle.Visible = false;
                            }
                            else
                            {
                                lblRequest.Text = dr["BillComment"].ToString();
                                lblRequest.Visible = true;
                                lblRequestTitle.Visible = true;
                            }

                            // The table label is shown only when the row has a non-empty
                            // TableName.
                            if (dr["TableName"].Equals(DBNull.Value) || dr["TableName"].ToString().Length <= 0)
                            {
                                lblTableNo.Text = "";
                                lblTableNo.Visible = false;
                            }
                            else
                            {
                                lblTableNo.Text = dr["TableName"].ToString();
                                lblTableNo.Visible = true;
                            }

                            step = 9;
                            // The raw trace number goes into OrdersBean, while the label gets a
                            // dashed form.
                            if (dr["TraceNum"].Equals(DBNull.Value))
                            {
                                lblTraceNum.Text = "";
                                OrdersBean.TraceNum = "";
                            }
                            else
                            {
                                // Strings longer than 12 characters get a dash after every four
                                // characters, so 1234567890123456 becomes 1234-5678-9012-3456.
                                // Each Insert shifts later positions by one, which is why the
                                // indexes are 4, 9 and 14.
                                lblTraceNum.Text = dr["TraceNum"].ToString().Length > 12
                                                       ? dr["TraceNum"].ToString().Insert(4, "-").Insert(9, "-").
                                                             Insert(14, "-")
                                                       : dr["TraceNum"].ToString();
                                OrdersBean.TraceNum = dr["TraceNum"].ToString();
                            }

                            step = 10;
                            _webOrderId = !dr["WebOrderID"].Equals(DBNull.Value) ? Convert.ToInt32(dr["WebOrderID"]) : 0;
                            step = 11;
                            OrdersBean.CustomerId = dr["CustomerID"].Equals(DBNull.Value)
                                                            ? 0
                                                            : Convert.ToInt32(dr["CustomerID"]);
                            // IsWebOrder is converted without a null check; a null throws and is
                            // logged with step 11.
                            OrdersBean.IsWebOrder = Convert.ToBoolean(dr["IsWebOrder"]);
                            OrdersBean.PaymentFee = !dr["PaymentFee"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["PaymentFee"]) : 0;
                            OrdersBean.ServiceFee = !dr["ServiceFee"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["ServiceFee"]) : 0;
                            OrdersBean.OrderDepositPrice = !dr["DepositPrice"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["DepositPrice"]) : 0;
                            // Kept in a local variable because the subtotal below subtracts it.
                            var deliveryCharge = !dr["DeliveryCharge"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["DeliveryCharge"]) : 0; ;
                            OrdersBean.DeliveryCharge = deliveryCharge;
                            OrdersBean.DefaultCharge = deliveryCharge;

                            Common.SaveLogicText(7, "WebOrderList SelectOrder   selectOrderId:" + orderId + "\nOrdersBean.DeliveryCharge:" + OrdersBean.DeliveryCharge
                                                       + "\nOrdersBean.CustomerId:" + OrdersBean.CustomerId
                                                       + "\nOrdersBean.IsWebOrder:" + OrdersBean.IsWebOrder
                                                       + "\n_webOrderId:" + _webOrderId
                            );
                            step = 12;
                            OrdersBean.OrderType = !dr["OrderTypeID"].Equals(DBNull.Value)
                                                  ? Convert.ToInt32(dr["OrderTypeID"])
                                                  : 0;
                            OrdersBean.CountPrice = !dr["CountPrice"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["CountPrice"]) : 0;
                            OrdersBean.CouponDiscount = !dr["CouponDiscount"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["CouponDiscount"]) : 0;
                            OrdersBean.CouponEasydishPay = !dr["CouponEasydishPay"].Equals(DBNull.Value) ? Convert.ToBoolean(dr["CouponEasydishPay"]) : false;

                            OrdersBean.CpUsed.Rate = !dr["CouponDiscountRate"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["CouponDiscountRate"]) : 0;
                            OrdersBean.CpUsed.Value = !dr["CouponDiscountValue"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["CouponDiscountValue"]) : 0;
                            OrdersBean.CpUsed.CouponId = !dr["CouponId"].Equals(DBNull.Value) ? Convert.ToInt32(dr["CouponId"]) : 0;
                            OrdersBean.CpUsed.CpEtyId = !dr["CouponEntityId"].Equals(DBNull.Value) ? Convert.ToInt64(dr["CouponEntityId"]) : 0;

                            // A coupon counts only if it has a coupon ID or an entity ID, and a
                            // rate takes priority over a value. For example, rate 0.15 shows "15%
                            // OFF" and value 3.5 shows "3.50 EURO OFF"; the paidByText suffix is
                            // added when CouponEasydishPay is set.
                            if (OrdersBean.CpUsed.CouponId > 0 || OrdersBean.CpUsed.CpEtyId>0)
                            {
                                var paidByText = OrdersBean.CouponEasydishPay ? "(Paid By Dinewell)" : "";
                                if (OrdersBean.CpUsed.Rate > 0)
                                {
                                    lblCouponDetail.Text = string.Format("{0:0}", OrdersBean.CpUsed.Rate*100) + "% OFF" + paidByText;
                                }
                                else if (OrdersBean.CpUsed.Value > 0)
                                {
                                    lblCouponDetail.Text = string.Format("{0:F2}", OrdersBean.CpUsed.Value) + " EURO OFF" + paidByText;
                                }
                                else
                                {
                                    lblCouponDetail.Text = "No Coupon";
                                }
                            }
                            else
                            {
                                lblCouponDetail.Text = "No Coupon";
                            }
                            step = 13;
                            

                            // Without a TypeString, the delivery charge is taken off Cost to get
                            // the subtotal; with one, Cost is used as it is. A null Cost throws
                            // here.
                            var subTotal = dr["TypeString"].Equals(DBNull.Value) || dr["TypeString"].ToString().Length == 0 ? 
                                            Convert.ToDecimal(dr["Cost"]) - deliveryCharge : Convert.ToDecimal(dr["Cost"]);

                            step = 14;

                            // Share of the undiscounted amount that is still charged. For example,
                            // subtotal 18 with CountPrice 2 gives 18 / 20 = 0.9, and a zero
                            // subtotal gives 1.
                            OrdersBean.CountRate = subTotal != 0 ? subTotal / (subTotal + OrdersBean.CountPrice) : 1;

                            // The list is cleared before the detail queries run, so an exception
                            // in them leaves it empty rather than showing the previous order.
                            lvMenu.ClearItem();
                            step = 15;
                            // Called before the menu list is built; nothing it returns is used
                            // here.
                            OrderBiz.GetPointDetailByOrderId(orderId, false);
                            step = 16;
                            // Loads items with argument 1 for the web order ID; PayInsertOrder
                            // later reloads with argument 2 and the real order ID.
                            BindOrderDetail(NewMenuBiz.GetOrderMenuList(orderId.ToString(), 1, false, ""));
                            step = 17;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs at level 1 with the order ID and step number; the error is neither shown to
                // the user nor rethrown.
                Common.SaveLogicText(1, "WebOrderList SelectOrder   selectOrderId:" + orderId + "\nstep:" + step + "\n" + ex.Message + "\n" + ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Returns true when AccessBiz.CheckAccess(2) succeeds. Otherwise it shows AccessForm(2)
        /// and returns true only if that dialog ends with OK.
        /// </summary>
        private static bool CheckAccess()
        {
            bool succ = AccessBiz.CheckAccess(2);
            if (!succ)
            {
                using (var af = new AccessForm(2))
                {
                    if (af.ShowDialog() == DialogResult.OK)
                    {
                        succ = true;
                    }
                }
            }

            return succ;
        }

        /// <summary>
        /// Replaces the menu list with the given items and then appends the subtotal rows.
        /// </summary>
        private void BindOrderDetail(List<OrderMenuItem> list)
        {
            lvMenu.ClearItem();
            foreach (OrderMenuItem omi in list)
            {
                lvMenu.AddItem(omi, true);
            }
            BuildOrderPriceLv();
        }

        private void BuildOrderPriceLv()
        {
            // The subtotal rows come from OrderBiz, not from the list passed to BindOrderDetail,
            // and are appended after the items.
            IEnumerable<OrderMenuItem> omis = OrderBiz.GetOrderSubTotalItem();
            OrderBiz.AddWebOrderLog("WebOrderList GetOrderSubTotalItem");
            foreach (OrderMenuItem i in omis)
            {
                lvMenu.AddItem(i, true);
            }
        }

        /// <summary>
        /// Loads the image resource named "O" plus the type number, so type 2 loads "O2". The time
        /// label becomes the type name plus " Time", e.g. "Collection Time".
        /// </summary>
        private void SetOrderTypeImg(int orderType, string typeName)
        {
            pbOrderType.Image = (Image)GetResource.GetPic("O" + orderType);
            lblTimeType.Text = typeName + " Time";
        }

        /// <summary>
        /// Every slot's Click is wired to this handler. Only visible slots can be clicked, and Init
        /// sets a Model on each slot it makes visible.
        /// </summary>
        private void WebOrderControl_Click(object sender, EventArgs e)
        {
            WebOrderControl control = (WebOrderControl)sender;
            SelectOrder(control.Model.OrderID);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without accepting anything.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rejects the selected order once the user confirms MessageForm. It marks the local row,
        /// deletes the web trace, cancels the order, sends the rejection message and reloads page
        /// 1.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }

            // CheckProcessWebOrder either reports that another POS holds the order and refreshes
            // the list, or checks the order in for this terminal.
            if (CheckProcessWebOrder())
            {
                return;
            }

            // Called with the order ID before MessageForm opens, and with 0 after the message is
            // sent.
            OrderBiz.InitMessage(_orderId);
            var dlf = new MessageForm { OrderId = _orderId };
            if (dlf.ShowDialog() == DialogResult.OK)
            {
                foreach (object r in _dt.Rows)
                {
                    var dr = (DataRow) r;
                    if (Convert.ToInt32(dr["ID"]) == _orderId)
                    {
                        // Flips isCanceled in the in-memory row only; Init below then reloads _dt
                        // from OrderBiz.
                        dr["isCanceled"] = !Convert.ToBoolean(dr["isCanceled"]);
                        // Only orders with a web order ID have a trace to delete.
                        if (_webOrderId != 0)
                        {
                            OrderBiz.DeleteTrace(_webOrderId, _isWeb);
                        }
                        OrderBiz.CancelWebOrder(_orderId);

                    
                        // Plan 2 message carrying the text typed into MessageForm plus the email
                        // and phone held in MessageBean. MessagText is OrdersBean.CouponDiscount
                        // as text.
                        SendMessageBiz.Send(new SendMessageBiz.StMessage { Email = MessageBean.Email,
                                                                        EmailText = dlf._messageText,
                                                                        MessagText = OrdersBean.CouponDiscount.ToString(),
                                                                        OrderId = _orderId,
                                                                        Phone = MessageBean.Phone,
                                                                        PlanId = 2,
                                                                        StaffId = StaffBean.StaffId});
                        break;
                    }
                }

                dlf.Dispose();
                OrderBiz.InitMessage(0);
                _pageIndex = 1;
                Init();
            }
            else
            {
                // Cancelling the message dialog releases the check-in made by
                // CheckProcessWebOrder.
                OrderBiz.CheckOutWebOrder(_orderId);
            }
        }

        /// <summary>
        /// Lets staff change the ready time and then opens the order through OpenEdit. Each exit
        /// that does not reach OpenEdit checks the order back out.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }

            if (CheckProcessWebOrder())
            {
                return;
            }
            Common.SaveLogicText(7, "WebOrderList btnEdit_Click OrdersBean.RealOrderId:" + OrdersBean.RealOrderId
                                       + "\nOrdersBean.DeliveryCharge:" + OrdersBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerId:" + OrdersBean.CustomerId
                                       + "\nOrdersBean.IsWebOrder:" + OrdersBean.IsWebOrder
                                       + "\nOrdersBean.WebOrderId:" + OrdersBean.WebOrderId
                                       + "\nPayBean.DeliveryCharge:" + PayBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerDeliveryCharge:" + OrdersBean.CustomerDeliveryCharge
                                       );

            // The ready-time dialog comes first, and cancelling it ends the edit.
            var or = new OrderReadyTime(_orderId, OrdersBean.OrderType, _orderCreateTime, _customerReadyTime);
            if (or.ShowDialog() == DialogResult.OK)
            {
                // When GetOrderSource(_orderId, 2) returns 1 and the up-price rate is positive,
                // the user must confirm before editing. Declining releases the order.
                if (OrderBiz.GetOrderSource(_orderId, 2) == 1 &&
                    OrderBiz.GetUpPriceRate() > 0)
                {
                    var cf = new ConfirmForm("MenuPriceUpOperator",
                                             2);
                    if (cf.ShowDialog() == DialogResult.OK)
                    {
                        OpenEdit();
                    }
                    else
                    {
                        OrderBiz.CheckOutWebOrder(_orderId);
                        cf.Hide();
                    }
                }
                else
                {
                    OpenEdit();
                }
                
            }
            else
            {
                // Cancelling the ready-time dialog releases the order, as on the reject path.
                OrderBiz.CheckOutWebOrder(_orderId);
            }
        }

        /// <summary>
        /// Closes the dialog with Yes after OrderBiz.CopyOrder, or with OK after checking the order
        /// in. If CheckOrders fails, it shows an error and leaves the dialog open.
        /// </summary>
        private void OpenEdit()
        {
            // With both IDs set, OrderBiz.CopyOrder receives the web order and the existing
            // OrdersBean order.
            if (_customerId != 0 && OrdersBean.OrderId != 0)
            {
                OrderBiz.CopyOrder(_orderId, OrdersBean.OrderId);
                DialogResult = DialogResult.Yes;
            }
            else
            {
                // OrderBiz.CheckOrders(_orderId, 1) must succeed. Otherwise a CallBackErrorMessage
                // confirmation is shown and DialogResult is left unset.
                if (OrderBiz.CheckOrders(_orderId, 1))
                {
                    OrdersBean.NewOrderId = _orderId;
                    int tableId = OrderBiz.GetWebOrderTableID(_orderId);
                    // Type 5 orders with a table get one seat reserved here, the same way as in
                    // btnAccept_Click.
                    if (tableId > 0 && OrdersBean.OrderType == 5)
                    {
                        Common.SaveLogicText(1, "OpenEdit TempOrderId:" + _orderId + " || TableId:" + tableId
                                               + "|| WebOrderID:" + OrdersBean.WebOrderId);
                        TableBean.TempCapacity = 1;
                        TableBean.TableId = tableId;

                        var tableSeatIds = new List<int>();
                        for (int i = 1; i <= TableBean.TempCapacity; i++)
                        {
                            // A seat ID is the table ID times 100 plus the seat number, so table
                            // 12 with capacity 1 gives 1201.
                            int tableSeatId = tableId * 100 + i;
                            tableSeatIds.Add(tableSeatId);
                        }
                        // People count, the table status row, and one table-order row per seat are
                        // written in that order for the new order ID.
                        TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, tableSeatIds.Count);
                        TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, tableSeatIds.Count);
                        for (int i = 0; i < tableSeatIds.Count; i++)
                        {
                            TableBiz.InsertTableOrder(OrdersBean.NewOrderId, tableId, tableSeatIds[i]);
                        }

                        // OrdersBean.OrderId now points at the order just attached to the table.
                        OrdersBean.OrderId = OrdersBean.NewOrderId;
                    }
                    // Checks the order in before the dialog closes with OK.
                    OrderBiz.CheckInOrder(_orderId, _isWeb);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    var cf = new ConfirmForm("CallBackErrorMessage",
                                             1);
                    cf.ShowDialog();
                    cf.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the selected order's amounts from OrdersBean into PayBean. PayOrder and
        /// PayInsertOrder both call it after their own setup.
        /// </summary>
        private void InitPayBean()
        {
            PayBean.OrderId = _orderId;
            PayBean.Discount = decimal.Round(OrdersBean.CountPrice, 2);
            PayBean.PointDiscount = decimal.Round(0, 2);
            PayBean.CouponDiscount = decimal.Round(OrdersBean.CouponDiscount, 2);
            PayBean.CpUsed = OrdersBean.CpUsed;
            PayBean.OrderDepositPrice = OrdersBean.OrderDepositPrice;

            // The amount to pay is the order cost less discount, points and coupon, rounded to 2
            // places. For example, 20.00 - 2.00 - 0 - 1.00 = 17.00.
            PayBean.OrderCost =
                decimal.Round(
                    OrdersBean.OrderCost - OrdersBean.CountPrice - PayBean.PointDiscount - OrdersBean.CouponDiscount,
                    2);
            // VAT is scaled by the same ratio, so VAT 3.00 on a cost of 20.00 becomes 3.00 × 17 /
            // 20 = 2.55. A zero cost gives zero VAT instead of dividing by zero.
            PayBean.OrderVat = OrdersBean.OrderCost != 0 ?
                OrdersBean.OrderVat * (OrdersBean.OrderCost - OrdersBean.CountPrice - PayBean.PointDiscount - OrdersBean.CouponDiscount) / OrdersBean.OrderCost : 0;

            PayBean.PayCost = decimal.Round(0, 2);
            PayBean.PayChange = 0;
            PayBean.DeliveryCharge = decimal.Round(OrdersBean.DeliveryCharge, 2);

            // Credit is left untouched when there is no customer. Otherwise it takes the online
            // payment already made, which is why PayOrder loads ExistOnlinePayment before calling
            // this.
            if (OrdersBean.CustomerId == 0)
            {
                return;
            }

            PayBean.Credit = decimal.Round(OrdersBean.ExistOnlinePayment, 2);
        }

        /// <summary>
        /// Pays a web order whose linked old order is in process. It creates the real order with
        /// OrderBiz.PayWebOrders, records the payment lines, sends the order to the kitchen and
        /// printer, resets shared state, and closes the dialog with OK.
        /// </summary>
        private void PayInsertOrder(bool isTableOrder)
        {
            // A rate of -1 means the rate has not been worked out yet. It then becomes the charged
            // share of the cost: cost 20 and discount 2 give 0.9, and a zero cost gives 1.
            if (OrdersBean.CountRate == -1)
            {
                OrdersBean.CountRate = OrdersBean.OrderCost != 0 ?
                            (OrdersBean.OrderCost - OrdersBean.CountPrice) / OrdersBean.OrderCost : 1;
            }
            InitPayBean();

            // The payment table is created and given its three columns on first use, so rows can
            // be added below.
            if (OrdersBean.DtPayType == null)
            {
                OrdersBean.DtPayType = new DataTable();
            }
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", Type.GetType("System.Int32"));
                OrdersBean.DtPayType.Columns.Add("Amount", Type.GetType("System.Decimal"));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", Type.GetType("System.String"));
            }
            // A table order whose existing cash exceeds the cost, with no dish discount, gets the
            // excess as change. For example, 25.00 cash on 20.00 gives 5.00, and a PayType 1 line
            // of amount 0 is put first in the table.
            if (isTableOrder
                && Convert.ToDecimal(OrdersBean.ExistCash) > Convert.ToDecimal(OrdersBean.OrderCost)
                && OrdersBean.OrderDishDisCount == 0)
            {
                PayBean.PayChange = Convert.ToDecimal(OrdersBean.ExistCash) - Convert.ToDecimal(OrdersBean.OrderCost);
                DataRow newRow = OrdersBean.DtPayType.NewRow();
                newRow["PayType"] = 1;
                newRow["Amount"] = 0;
                newRow["ReferenceNum"] = 0;
                OrdersBean.DtPayType.Rows.InsertAt(newRow, 0);
            }

            // A zero ID stops here, leaving PayBean, OrdersBean and the payment lines as they are
            // and the dialog open.
            PayBean.RealOrderId = OrderBiz.PayWebOrders();
            if (PayBean.RealOrderId == 0)
            {
                return;
            }

            OrderBiz.PayOrders(PayBean.RealOrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);
            // Cleared after recording, because OrdersBean.DtPayType is shared and would otherwise
            // carry these lines into the next payment.
            OrdersBean.DtPayType.Rows.Clear();
            OrdersBean.TraceNum = OrdersDao.GetOrderTraceNum(PayBean.RealOrderId);
            // Rebinds the list from the real order, using argument 2, so the pane shows the saved
            // order.
            BindOrderDetail(NewMenuBiz.GetOrderMenuList(PayBean.RealOrderId.ToString(), 2, false, ""));
            if (_isSendKitchen)
            {
                // Queues the order for the kitchen, then sends "id|" (e.g. "1045|") to each
                // kitchen address returned.
                KitchenDao.InsertOrderToKitchen(PayBean.RealOrderId);
                DataTable dt = KitchenDao.GetKitchenPosIp();
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        SendMessageBiz.SendOrder(
                            dt.Rows[i]["IPInfor"].ToString(),
                            string.Format("{0}|", PayBean.RealOrderId));
                    }
                }
                // Seat numbers are joined with commas, so seats 1 and 2 give "1,2", and the result
                // is passed to the printed ticket.
                string seat = "";
                using (DataTable dtSeat = TableBiz.GetOrderSeat(PayBean.RealOrderId, 2))
                {
                    for (int i = 0; i < dtSeat.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            seat = dtSeat.Rows[i]["SeatNo"].ToString();
                        }
                        else
                        {
                            seat = seat + "," + dtSeat.Rows[i]["SeatNo"];
                        }
                    }
                }
                using (var po = new PrintOrder(PayBean.RealOrderId, 0, seat, true))
                {
                    po.Print();
                }
            }

            // PayBean is cleared and OrdersBean reset only after printing has used
            // PayBean.RealOrderId.
            PayBean.ClearPayBean();
            FinishOrder();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Turns the web order into a real order with OrderBiz.PayOrders and records the payment
        /// lines. It updates customer and trace data, sends messages, sends the order to the
        /// kitchen and printer, then resets shared state. It does not set DialogResult.
        /// </summary>
        private void PayOrder(bool isTableOrder)
        {
            if (OrdersBean.CountRate == -1)
            {
                OrdersBean.CountRate = OrdersBean.OrderCost != 0 ?
                            (OrdersBean.OrderCost - OrdersBean.CountPrice) / OrdersBean.OrderCost : 1;
            }
            // Loaded before InitPayBean, which copies it into PayBean.Credit.
            OrdersBean.ExistOnlinePayment = OrderBiz.GetWebOrderOnlinePayment(_orderId);
            if (_isJusteat)
            {
                OrderBiz.UpdateJusteatOrder(_orderId);
            }

            bool isOnlinePaid = false;
            // An order of type 2 with an online payment is marked online-paid.
            if (OrdersBean.OrderType == 2
                && OrdersBean.ExistOnlinePayment > 0)
            {
                isOnlinePaid = true;
            }

            string payStatu = "1";
            // When setting 79 has a non-null FloatFlag and an IntFlag equal to 1, an online
            // payment with zero delivery charge gives pay status "2". Such an order also counts as
            // online-paid.
            if (!LocalBean.Gc(79, "FloatFlag").Equals(DBNull.Value) && LocalBean.Gc(79, "IntFlag").Equals((short)1)
                && OrdersBean.ExistOnlinePayment > 0 && OrdersBean.DeliveryCharge == 0)
            {
                payStatu = "2";
                isOnlinePaid = true;
            }

            InitPayBean();
            // Captured before OrderBiz.PayOrders runs: an OrdersBean.RealOrderId of 0 means a new
            // order. The trace and message steps below run only in that case.
            bool isInsert = OrdersBean.RealOrderId == 0;

            // Without an online payment, a PayType 1 line of 0.00 is put first.
            // OrdersBean.DtPayType must already exist here with its PayType, Amount and
            // ReferenceNum columns.
            if (OrdersBean.ExistOnlinePayment <= 0)
            {
                DataRow drType = OrdersBean.DtPayType.NewRow();
                drType["PayType"] = 1;
                drType["Amount"] = decimal.Parse((0).ToString("0.00"));
                drType["ReferenceNum"] = 0;
                OrdersBean.DtPayType.Rows.InsertAt(drType, 0);
            }

            // The phone is linked to the customer only when both IDs are set.
            if (OrdersBean.CustomerId != 0 && OrdersBean.CustomerPhoneId != 0)
            {
                CustomerBiz.UpdateCustomerPhone(OrdersBean.CustomerId, OrdersBean.CustomerPhoneId);
            }

            // For type 2 with a known address, a nonzero delivery charge is stored on the address
            // only when the customer has no delivery charge of its own.
            if (OrdersBean.OrderType == 2
                && OrdersBean.CustomerAddressId != 0
                && PayBean.DeliveryCharge != 0
                && OrdersBean.CustomerDeliveryCharge==0)
            {
                CustomerBiz.UpdateAddressDc(OrdersBean.CustomerAddressId, PayBean.DeliveryCharge);
            }
            
            // A zero result skips everything below, leaving OrdersBean, PayBean and the payment
            // lines uncleared.
            PayBean.RealOrderId = OrderBiz.PayOrders();

            int realOrderId = PayBean.RealOrderId;
            if (realOrderId != 0)
            {
                PayBean.RealOrderId = realOrderId;
                OrderBiz.PayOrders(realOrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);
                if (_isJusteat)
                {
                    OrderBiz.UpdateJusteatOrderPay(realOrderId);
                }

                Common.SaveLogicText(7, "WebOrderList PayOrder OrdersBean.RealOrderId:" + OrdersBean.RealOrderId
                                       + "\nOrdersBean.DeliveryCharge:" + OrdersBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerId:" + OrdersBean.CustomerId
                                       + "\nOrdersBean.IsWebOrder:" + OrdersBean.IsWebOrder
                                       + "\nOrdersBean.WebOrderId:" + OrdersBean.WebOrderId
                                       + "\nPayBean.DeliveryCharge:" + PayBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerDeliveryCharge:" + OrdersBean.CustomerDeliveryCharge
                                       );

                // For table orders, the table and seat IDs are only logged here; nothing is
                // changed.
                if (isTableOrder)
                {
                    Common.SaveLogicText(1, "PayOrder RealOrderId:" + realOrderId + " || TableId:" + TableBean.TableId
                                                + "|| WebOrderID:" + OrdersBean.WebOrderId);

                    DataTable dtTableID = OrderBiz.GetOrderTableID(realOrderId);
                    if (dtTableID != null && dtTableID.Rows.Count > 0)
                    {
                        string orderTableID = dtTableID.Rows[0]["OrderTableID"].Equals(DBNull.Value) ? "" : dtTableID.Rows[0]["OrderTableID"].ToString();
                        string seatTableID = dtTableID.Rows[0]["SeatTableID"].Equals(DBNull.Value) ? "" : dtTableID.Rows[0]["SeatTableID"].ToString();
                        Common.SaveLogicText(1, "PayOrder dtTableID.Rows.Count:" + dtTableID.Rows.Count + " || RealOrderId:" + realOrderId + " || OrderTableID:" + orderTableID + " || SeatTableID:" + seatTableID
                                                + "|| WebOrderID:" + OrdersBean.WebOrderId);
                    }
                }
                // Online-paid orders get their pay status written with the value chosen above.
                if (isOnlinePaid)
                {
                    OrderBiz.OrderPayDc(realOrderId, payStatu);
                }

                string tn = "";
                if (isInsert)
                {
                    // The trace number is fetched before UpdateTrace runs. GetTraceNum uses
                    // WebOrderId for web orders and the real order ID otherwise.
                    tn = GetTraceNum();
                    if (OrdersBean.IsWebOrder)
                    {
                        OrdersDao.UpdateTrace(PayBean.RealOrderId, OrdersBean.WebOrderId);
                    }

                    // Plan -2 message: the trace number goes in Phone and the web order ID in
                    // StaffId. EmailText joins cost, delivery charge and customer name with "&",
                    // e.g. "17.00&2.50&" followed by the name.
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                                        {
                                            Phone = tn,
                                            PlanId = -2,
                                            StaffId = OrdersBean.WebOrderId,
                                            OrderId = PayBean.RealOrderId,
                                            Email = MessageBean.Email,
                                            EmailText = PayBean.OrderCost + "&" + PayBean.DeliveryCharge + "&" + MessageBean.CustomerName,
                                            MessagText = "2"
                                        });
                    OrdersBean.TraceNum = tn;
                }



                // A temporary trace number is submitted with the real one only for a new order
                // that has both.
                if (isInsert && !string.IsNullOrEmpty(OrdersBean.TraceNum) && !string.IsNullOrEmpty(OrdersBean.TempTraceNum))
                {
                    BonusBiz.SubmitCashTempTrackNum(OrdersBean.TempTraceNum, OrdersBean.TraceNum);
                }

                // A second message, with plan -41, carries only the order ID and staff ID.
                if (isInsert)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage()
                    {
                        Phone = "",
                        Email = "",
                        EmailText = "",
                        MessagText = "",
                        OrderId = PayBean.RealOrderId,
                        PlanId = -41,
                        StaffId = StaffBean.StaffId
                    });
                }

                OrdersBean.DtPayType.Rows.Clear();

                if (_isSendKitchen)
                {
                    // Rows with IsJusteat set go to the kitchen only when setting 127's IntFlag is
                    // 1; other orders go whenever _isSendKitchen is set.
                    if (!_isJusteat || Common.ToInt32(LocalBean.Gc(127, "IntFlag")) == 1)
                    {
                        KitchenDao.InsertOrderToKitchen(PayBean.RealOrderId);
                        using (DataTable dt = KitchenDao.GetKitchenPosIp())
                        {
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    SendMessageBiz.SendOrder(
                                        dt.Rows[i]["IPInfor"].ToString(),
                                        string.Format("{0}|", PayBean.RealOrderId));
                                }
                            }
                        }
                        // Printed with an empty seat string, unlike the seat list PayInsertOrder
                        // passes.
                        using (var po = new PrintOrder(PayBean.RealOrderId, 0, "", false))
                        {
                            po.Print();
                        }
                    }
                }
                // Unlike PayInsertOrder, this leaves DialogResult unset; btnAccept_Click reloads
                // the list afterwards.
                PayBean.ClearPayBean();
                FinishOrder();
            }
        }

        /// <summary>
        /// PayBean.RealOrderId must be set before calling when the order is not a web order.
        /// </summary>
        private string GetTraceNum()
        {
            if (OrdersBean.IsWebOrder)
            {
                return OrdersDao.GetTraceNum(OrdersBean.WebOrderId);
            }
            return OrdersDao.GetOrderTraceNum(PayBean.RealOrderId);
        }

        /// <summary>
        /// Resets the per-order fields of OrdersBean and the customer info so the next order starts
        /// from zero. PayBean is cleared separately through ClearPayBean.
        /// </summary>
        private void FinishOrder()
        {
            OrdersBean.OrderId = 0;
            OrdersBean.NewOrderId = 0;
            OrdersBean.OrderType = 0;
            OrdersBean.CustomerId = 0;
            OrdersBean.CustomerName = "";

            OrdersBean.SubDishNum = 0;
            OrdersBean.OrderSubDishNum = 0;
            OrdersBean.ExistOnlinePayment = 0;
            OrdersBean.PaymentFee = 0;
            OrdersBean.ServiceFee = 0;
            OrdersBean.OrderDepositPrice = 0;
            OrderBiz.ClearCustomerInfo();
        }

        /// <summary>
        /// Returns true when another POS is processing the order, after showing a message and
        /// reloading the list. Otherwise it checks the order in for this terminal and returns
        /// false, so a caller that later gives up must call CheckOutWebOrder.
        /// </summary>
        private bool CheckProcessWebOrder()
        {
            bool isProcess = false;
            if (OrderBiz.CheckProcessWebOrder(_orderId))
            {
                var cf = new ConfirmForm("The order is being processed on other POS system.",
                                         1);
                cf.ShowDialog();
                cf.Dispose();
                isProcess = true;
                // Reloads the current page and selects its first row, so _orderId may change.
                Init();
            }
            else
            {
                OrderBiz.CheckInWebOrder(_orderId);
            }

            return isProcess;
        }

        /// <summary>
        /// Accepts the selected order. It sets the ready time, checks the order in, loads its
        /// detail, reserves a table seat if needed, pays it with PayInsertOrder or PayOrder, and
        /// reloads page 1.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (_orderId == 0)
            {
                return;
            }

            if (CheckProcessWebOrder())
            {
                return;
            }

            // Order types 2 and 3 need a ready time. It is asked for in a dialog normally and set
            // automatically in auto mode; cancelling the dialog releases the order.
            if (OrdersBean.OrderType == 2
                || OrdersBean.OrderType == 3)
            {
                if (!_isAuto)
                {
                    var or = new OrderReadyTime(_orderId, OrdersBean.OrderType, _orderCreateTime, _customerReadyTime);
                    if (or.ShowDialog() != DialogResult.OK)
                    {
                        OrderBiz.CheckOutWebOrder(_orderId);
                        return;
                    }
                }
                else
                {
                    OrderBiz.AutoSetShopReadyTime(_orderId);
                }
            }

            Common.SaveLogicText(7, "WebOrderList btnAccept_Click OrdersBean.RealOrderId:" + OrdersBean.RealOrderId
                                       + "\nOrdersBean.DeliveryCharge:" + OrdersBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerId:" + OrdersBean.CustomerId
                                       + "\nOrdersBean.IsWebOrder:" + OrdersBean.IsWebOrder
                                       + "\nOrdersBean.WebOrderId:" + OrdersBean.WebOrderId
                                       + "\nPayBean.DeliveryCharge:" + PayBean.DeliveryCharge
                                       + "\nOrdersBean.CustomerDeliveryCharge:" + OrdersBean.CustomerDeliveryCharge
                );

           

            // The order is checked in and OrderBiz.GetOrderDetail runs before either payment
            // method reads OrdersBean.
            OrderBiz.CheckInOrder(_orderId, _isWeb);
            OrderBiz.GetOrderDetail(_orderId);
            int tableId = OrderBiz.GetWebOrderTableID(_orderId);
            bool isProcess = false;
            if (_oldOrderID != 0)
            {
                // If the linked old order is in process, the web order is paid through
                // PayInsertOrder and no table seat is created here.
                isProcess = TableBiz.IsProcessOrder(_oldOrderID);
            }
            // Same seat setup as OpenEdit for type 5 orders with a table: one seat with ID table ×
            // 100 + 1, e.g. 1201 for table 12.
            if (tableId > 0 && OrdersBean.OrderType == 5
                && !isProcess)
            {
                Common.SaveLogicText(1, "btnAccept_Click TempOrderId:" + _orderId + " || TableId:" + tableId
                                           + "|| WebOrderID:" + OrdersBean.WebOrderId);
                TableBean.TempCapacity = 1;
                TableBean.TableId = tableId;

                var tableSeatIds = new List<int>();
                for (int i = 1; i <= TableBean.TempCapacity; i++)
                {
                    int tableSeatId = tableId * 100 + i;
                    tableSeatIds.Add(tableSeatId);
                }
                OrdersBean.NewOrderId = _orderId;
                TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, tableSeatIds.Count);
                TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, tableSeatIds.Count);
                for (int i = 0; i < tableSeatIds.Count; i++)
                {
                    TableBiz.InsertTableOrder(OrdersBean.NewOrderId, tableId, tableSeatIds[i]);
                }

                OrdersBean.OrderId = OrdersBean.NewOrderId;
            }

            



            // tableId > 0 tells the payment method to treat this as a table order.
            if (isProcess)
            {
                PayInsertOrder(tableId > 0);
            }
            else
            {
                PayOrder(tableId > 0);
            }
            // Runs for every accepted order, with tableId 0 when the order has no table.
            TableBiz.ChangeTableStatu(2, tableId);
            // Returns to page 1 for the refresh; if no orders remain, Init closes the form with
            // OK.
            _pageIndex = 1;
            Init();
        }

        /// <summary>
        /// Prev is enabled only past page 1, so the index stays at least 1 before Init clamps it
        /// again.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            _pageIndex--;
            Init();
        }

        /// <summary>
        /// Next is enabled only when orders remain beyond this page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            Init();
        }

        /// <summary>
        /// Fills the first page with its first row selected, then starts the refresh timer.
        /// </summary>
        private void WebOrderList_Load(object sender, EventArgs e)
        {
            Init();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Refreshes the current page on each tick (every 30 seconds by the designer's interval)
        /// and keeps the selected order highlighted if it is still on the page.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Init(_orderId);
        }

        private void WebOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refreshes once the form closes, so Init no longer runs against its
            // controls.
            timer1.Enabled = false;
        }
        
    }
}
