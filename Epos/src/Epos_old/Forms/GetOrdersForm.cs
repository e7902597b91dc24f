/*
 * Lists orders in a paged grid that can be filtered, shows the selected order's details, and
 * offers recall, pay, print, cancel and resume actions on it. The constructors fix the mode in
 * _typeId (1 queries TempOrders, 2 queries Orders, going by the SQL clauses) and, except for the
 * single-order constructor, run SearchOrder. SearchOrder builds a WHERE string from the toggle
 * flags and input boxes, counts the matches and calls InitOrderTable to load one page. When
 * binding completes, the first row is selected, and InitOrderDetail copies that row into labels
 * and into static OrdersBean fields that the pay, recall and cancel paths then read. _dt, _index
 * and _orderId hold the current page, the selected row in it and the selected order id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using System.Drawing;
using Epos.DAL.Dao;
using EposControl;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class GetOrdersForm : Form
    {
        /// <summary>
        /// Rows per page: with _count 25 there are 3 pages holding 12, 12 and 1 rows.
        /// </summary>
        private const int PageSize = 12;
        /// <summary>
        /// The page number is 1-based. SearchOrder resets it to 1, and InitOrderTable clamps it
        /// into the range 1 to the last page after each load.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Selects the table family: 1 for TempOrders and 2 for Orders. Only these two values set
        /// _orderCondition, and the filters in SearchOrder and SearchByCondition branch on them.
        /// </summary>
        private int _typeId;
        /// <summary>
        /// _isWeb, _isDelete and _isPaid are toggled by buttons and only filter when _useCondition
        /// is true. _useTimeCondition is set by the date combos and cleared by ClearInputSearch and
        /// the business button. _isOnlinePaid is set per selected row from its WebCash column.
        /// </summary>
        private bool _isWeb, _isDelete,_isPaid, _isOnlinePaid,_useCondition,_useTimeCondition;
        /// <summary>
        /// Holds the current page of orders. InitOrderTable replaces it, and GetOrdersFormDisposed
        /// disposes whichever instance is current when the form goes away.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// When non-zero, SearchOrder limits results to this customer and skips the business
        /// filter, and OpenEdit copies the picked order into OrdersBean.OrderId instead of
        /// recalling it.
        /// </summary>
        private readonly int _customerId;
        /// <summary>
        /// WebOrderID of the selected row, or 0 when that column is null. BtnDeleteClick uses it to
        /// choose the cancel dialog and to delete the trace.
        /// </summary>
        private int _webOrderId;
        /// <summary>
        /// Id of the selected order. 0 means nothing is selected, and every action handler returns
        /// early on 0.
        /// </summary>
        private int _orderId;
        /// <summary>
        /// Row index of the selection, used against both OrderGrid.Rows and _dt.Rows. This relies
        /// on the grid showing _dt's rows in their stored order; no column in the designer is
        /// sortable.
        /// </summary>
        private int _index;
        /// <summary>
        /// Total number of orders matching the last search, from OrderBiz.GetOrdersNums.
        /// InitOrderTable derives the page count and the Next button state from it.
        /// </summary>
        private int _count;
        /// <summary>
        /// When non-zero, SearchOrder adds a Shift.BusinessID filter. The business button toggles
        /// it, and any change in the date combos sets it to 0.
        /// </summary>
        private int _businessId;
        /// <summary>
        /// The full WHERE clause of the last search. Paging reuses it without rebuilding it.
        /// </summary>
        private string _whereCondition;
        /// <summary>
        /// ORDER BY clause chosen by _typeId in Init; the single-order constructor never sets it.
        /// </summary>
        private string _orderCondition;
        /// <summary>
        /// Becomes true once InitDate has filled the combos. The year and month handlers rebuild
        /// the day list only after that.
        /// </summary>
        private bool _isFill;
        /// <summary>
        /// OrderTypeID of the selected row. The value 5 routes Print to TablePrinterForm and Pay to
        /// TableCashForm.
        /// </summary>
        private int _orderType =0;

        private GetOrderMethod ms;
        private delegate DataTable GetOrderMethod();
        private delegate void InitOrderTableMethod(DataTable dt);

        /// <summary>
        /// Opens the form for a single order: the query is fixed to that Orders.ID, and no count or
        /// search runs.
        /// </summary>
        public GetOrdersForm(int orderId)
        {
            InitializeComponent();
            Init(orderId);
        }

        /// <summary>
        /// isWeb sets both the initial web flag and _useCondition. Because of this, the first
        /// search already filters by the cancel, web and paid flags rather than showing all orders.
        /// </summary>
        public GetOrdersForm(int type, bool isCallback, bool isSelectDate, bool isSelectPaided, bool isWeb)
        {
            InitializeComponent();
            _isWeb = isWeb;
            _useCondition = isWeb;
            Init(isCallback, isSelectDate, isSelectPaided, type);
        }

        /// <summary>
        /// Customer-scoped mode: the phone, address and order-id inputs are hidden and the Web
        /// toggle is shown. The name written here is cleared again by ClearInputSearch inside Init,
        /// so results are narrowed by _customerId, not by the name box.
        /// </summary>
        public GetOrdersForm(int type,int customerId,string customerName, bool isCallback, bool isSelectDate, bool isSelectPaided)
        {
            InitializeComponent();
            _customerId = customerId;
            tbName.Text = customerName;
            tbName.Enabled = false;
            gbPhone.Visible = false;
            gbAddress.Visible = false;
            gbOrderID.Visible = false;
            btnWeb.Visible = true;
            Init(isCallback, isSelectDate, isSelectPaided, type);
        }

        /// <summary>
        /// Loads the page directly with a fixed WHERE clause. Because SearchOrder is skipped,
        /// _count stays 0 and InitOrderTable sees one page with both paging buttons disabled.
        /// </summary>
        private void Init(int orderId)
        {
            InitDate();
            InitOrderType();
            Resources();
            _typeId = 2;
            // Example: orderId 57 gives " WHERE Orders.ID = 57" against the Orders table selected
            // by _typeId 2.
            _whereCondition = " WHERE Orders.ID = " + orderId;
            InitOrderTable();
            // Hooks disposal so the current _dt page is disposed with the form.
            Disposed += GetOrdersFormDisposed;
        }

        /// <summary>
        /// Shared setup for the listing constructors. It localizes the texts, chooses the sort
        /// order and button visibility for the table family, applies the visibility flags, then
        /// clears the inputs and runs the first search.
        /// </summary>
        private void Init(bool isCallback, bool isSelectDate, bool isSelectPaided, int type)
        {
            InitDate();
            InitOrderType();
            Resources();
            _typeId = type;
            // Print and the customer-received button make sense only for orders in the Orders
            // table (type 2), so they are hidden for type 1.
            switch (_typeId)
            {
                case 2 : 
                {
                    _orderCondition = "ORDER BY Orders.CreatedTime DESC";
                    btCustomerReceived.Visible = btnPrint.Visible = true;
                    break;
                }
                case 1 :
                {
                    _orderCondition = "ORDER BY TempOrders.CreatedTime DESC";
                    btCustomerReceived.Visible = btnPrint.Visible = false;
                    break;
                }
            }
            InitControl(isCallback, isSelectDate, isSelectPaided);
            // Starts with the current business filter on, matching the red colour the designer
            // gives btnBusiness.
            _businessId = LocalBean.BusinessId;
            // Must run before SearchOrder so that the button colours, input boxes, combos and
            // _useTimeCondition match the flags the first search reads.
            ClearInputSearch();
            SearchOrder();
            // Puts the cursor in the order-code box so a typed code like "D0012" can be entered
            // straight away.
            tborder.Focus();
            Disposed += GetOrdersFormDisposed;
        }

       

        private void GetOrdersFormDisposed(object sender, EventArgs e)
        {
            if (_dt != null)
            {
                _dt.Dispose();
            }
        }

      

        /// <summary>
        /// btnOK shows only when the caller wants an order back. When the unpaid toggle is offered,
        /// _isPaid starts false, so the first conditioned search keeps fully paid orders.
        /// AutoGenerateColumns is off, so only the designer columns appear, matched through their
        /// DataPropertyName.
        /// </summary>
        private void InitControl(bool isCallback, bool isSelectDate, bool isSelectPaided)
        {
            btnOK.Visible = isCallback;
            gbTime.Visible = isSelectDate;
            btnUnPaid.Visible = isSelectPaided;
            btnUnPaid.Visible = isSelectPaided;
            _isPaid = !isSelectPaided;
            btnDel.Visible = isSelectPaided;
            OrderGrid.AutoGenerateColumns = false;
        }


        /// <summary>
        /// Replaces the designer texts with localized strings looked up by key. Labels get a
        /// trailing colon.
        /// </summary>
        private void Resources()
        {
            bt_Search.Text = GetResource.GetNamebyKey("Search");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            btnDel.Text = GetResource.GetNamebyKey("CancelOrder");
            btndelOrder.Text = GetResource.GetNamebyKey("DelOrder");
            btnKB.Text = GetResource.GetNamebyKey("KB");
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnPrint.Text = GetResource.GetNamebyKey("Print");
            btnShowAll.Text = GetResource.GetNamebyKey("All");
            btnWeb.Text = GetResource.GetNamebyKey("Web");
            lbAddress1.Text = GetResource.GetNamebyKey("Address") + ":";
            lbDeliveryCharge1.Text = GetResource.GetNamebyKey("DeliveryCharge") + ":";
            lbRefenceNumber1.Text = GetResource.GetNamebyKey("RefenceNumber") + ":";
            lbReadyTime1.Text = GetResource.GetNamebyKey("ReadyTime") + ":";
            lbServiceAmount1.Text = GetResource.GetNamebyKey("ServiceAmount") + ":";
            lbName1.Text = GetResource.GetNamebyKey("Name") + ":";
            gbAddress.Text = GetResource.GetNamebyKey("Address");
            gbName.Text = GetResource.GetNamebyKey("Name");
            gbOrderDetail.Text = GetResource.GetNamebyKey("OrderDetail");
            gbOrderType.Text = GetResource.GetNamebyKey("OrderType");
            gbPhone.Text = GetResource.GetNamebyKey("Phone");
            gbTime.Text = GetResource.GetNamebyKey("DateTime");
            btnPay.Text = GetResource.GetNamebyKey("Pay");
            gbOP.Text = GetResource.GetNamebyKey("Operation");
            btnBusiness.Text = GetResource.GetNamebyKey("TodayBusiness");
            btnUnPaid.Text = GetResource.GetNamebyKey("UnPaid");
            gbCondition.Text = GetResource.GetNamebyKey("Search");
            gbOrderID.Text = GetResource.GetNamebyKey("OrderID");
            // Web mode relabels Pay and Cancel for accepting or rejecting incoming orders.
            if (_isWeb)
            {
                btnPay.Text = "Recive & Print Order";
                btnDel.Text = "Reject Order";
                btnOK.Text = "Recive & Edit Order";
            }
            // This runs after the web block, so it sets btnOK's text in every mode: "Re Order"
            // when a customer is set and OrdersBean already holds an order, otherwise the
            // localized recall text.
            btnOK.Text = _customerId != 0 && OrdersBean.OrderId != 0 ? "Re Order" : GetResource.GetNamebyKey("OrderRecall");
        }

       
       
        /// <summary>
        /// The handlers are detached while the combos are filled and selected; otherwise each
        /// selection would switch on the time filter and clear _businessId before the first search.
        /// The years offered are the current one and the two before it.
        /// </summary>
        private void InitDate()
        {
            cb_Year.SelectedIndexChanged -= CbYearSelectedIndexChanged;
            cb_Month.SelectedIndexChanged -= CbMonthSelectedIndexChanged;
            cb_Day.SelectedIndexChanged -= CbDaySelectedIndexChanged;
            for (int i = 0; i < 3; i++)
            {
                cb_Year.Items.Add((DateTime.Now.Year - i).ToString());
            }
            cb_Year.SelectedIndex = 0;
            for (int i = 0; i < 12; i++)
            {
                cb_Month.Items.Add(Common.GetMonth(i));
            }
            cb_Month.SelectedIndex = DateTime.Now.Month - 1;
            // The day list is built for the selected year and month. In a 30-day month it holds
            // "01".."30" plus "All", and today's day 14 is index 13.
            FillDays(int.Parse(cb_Year.SelectedItem.ToString()), cb_Month.SelectedIndex + 1);
            cb_Day.SelectedIndex = DateTime.Now.Day - 1;
            _isFill = true;

            cb_Year.SelectedIndexChanged += CbYearSelectedIndexChanged;
            cb_Month.SelectedIndexChanged += CbMonthSelectedIndexChanged;
            cb_Day.SelectedIndexChanged += CbDaySelectedIndexChanged;
        }

        /// <summary>
        /// Appends "01" up to the last day of the month, then "All" as the final item, so Count-2
        /// is the last real day. The list is not cleared here, so callers clear cb_Day first.
        /// </summary>
        private void FillDays(int year, int month)
        {
            for (int j = 0; j < DateTime.DaysInMonth(year, month); j++)
            {
                cb_Day.Items.Add(string.Format("{0:D2}", j + 1));
            }
            cb_Day.Items.Add("All");
        }

       

        /// <summary>
        /// Works on a copy so that the shared LocalBean.DtOrderType is not modified. An "ALL" row
        /// with ID 0 is inserted at index 0, which SearchByCondition treats as no type filter.
        /// </summary>
        private void InitOrderType()
        {
            DataTable dt = LocalBean.DtOrderType.Copy();
            DataRow dr = dt.NewRow();
            dr["ID"] = 0;
            dr["TypeName"] = "ALL";
            dt.Rows.InsertAt(dr, 0);
            cb_OrderType.DataSource = dt.DefaultView;
            cb_OrderType.ValueMember = "ID";
            cb_OrderType.DisplayMember = "TypeName";
            cb_OrderType.SelectedIndex = 0;
        }

        /// <summary>
        /// Flips the web filter and switches to conditioned mode, then resets the inputs and
        /// searches from page 1.
        /// </summary>
        private void BtnWebClick(object sender, EventArgs e)
        {
            _isWeb = !_isWeb;
            _useCondition = true;
            ClearInputSearch();
            SearchOrder();
        }

        /// <summary>
        /// Flips between showing canceled and non-canceled orders in conditioned mode.
        /// </summary>
        private void BtnDelOrderClick(object sender, EventArgs e)
        {
            _isDelete = !_isDelete;
            _useCondition = true;
            ClearInputSearch();
            SearchOrder();
        }

        /// <summary>
        /// Flips the paid filter. When _isPaid is true the search keeps orders whose payments fall
        /// short of their cost.
        /// </summary>
        private void BtnUnPaidClick(object sender, EventArgs e)
        {
            _useCondition = true;
            _isPaid = !_isPaid;
            ClearInputSearch();
            SearchOrder();
        }

        /// <summary>
        /// Toggles the current-business filter. Red means it is on. The date filter is dropped so
        /// that only the business filter narrows the time range.
        /// </summary>
        private void BtnBusinessClick(object sender, EventArgs e)
        {
            if (_businessId == 0)
            {
                btnBusiness.BackColor = Color.Red;
                _businessId = LocalBean.BusinessId;
            }
            else
            {
                btnBusiness.BackColor = Color.DarkSlateBlue;
                _businessId = 0;
            }
            _useTimeCondition = false;
            SearchOrder();
        }
        
        
        
        /// <summary>
        /// In conditioned mode the colours show each flag (red means on). In show-all mode the
        /// toggles are grey and ALL is red. The text inputs are then cleared and the date and type
        /// combos are put back to today and ALL.
        /// </summary>
        private void ClearInputSearch()
        {
            if (_useCondition)
            {
                btnShowAll.BackColor = Color.DarkSlateBlue;
                btnWeb.BackColor = _isWeb ? Color.Red : Color.DarkSlateBlue;
                btnUnPaid.BackColor = _isPaid ? Color.Red : Color.DarkSlateBlue;
                btndelOrder.BackColor = _isDelete ? Color.Red : Color.DarkSlateBlue;
            }
            else
            {
                btnUnPaid.BackColor = Color.Gray;
                btndelOrder.BackColor = Color.Gray;
                btnWeb.BackColor = Color.Gray;
                btnShowAll.BackColor = Color.Red;
            }
            tbAddress.Text = "";
            tbName.Text = "";
            tbPhone.Text = "";
            // Only a change that actually moves a selection fires the date handlers, which rebuild
            // the day list and zero _businessId. The month is reset first, then the year, then the
            // day against the rebuilt list, and _useTimeCondition is cleared last.
            cb_Month.SelectedIndex = DateTime.Now.Month - 1;
            cb_Year.SelectedIndex = 0;
            cb_Day.SelectedIndex = DateTime.Now.Day - 1;
            cb_OrderType.SelectedIndex = 0;
            _useTimeCondition = false;

        }

       

        /// <summary>
        /// Fetches one page with the stored WHERE and ORDER BY clauses, binds it and updates the
        /// paging buttons. The page index is clamped only after the query, so an index past the end
        /// is queried first and then corrected for the button state.
        /// </summary>
        private void InitOrderTable()
        {
            try
            {
                _dt = OrderBiz.GetOrders(_typeId, _whereCondition, _orderCondition, _pageIndex, PageSize);
                OrderGrid.DataSource = _dt.DefaultView;
                // Display order: Pos, order number, phone, created time, cost. The remaining
                // columns are hidden in the designer.
                col_IndayNum.DisplayIndex = 1;
                Col_PhoneNumber.DisplayIndex = 2;
                Col_Pos.DisplayIndex = 0;
                Col_TotalCost.DisplayIndex = 4;
                Col_CreatedDate.DisplayIndex = 3;
                // Ceiling division: _count 24 gives 2 pages, 25 gives 3, and 0 gives 0, which is
                // then raised to 1.
                int maxpage = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;
                if(maxpage == 0)
                    maxpage = 1;
                if (_pageIndex < 1)
                    _pageIndex = 1;
                else if (_pageIndex > maxpage)
                    _pageIndex = maxpage;
                // Example with _count 25 on page 3: Prev is enabled, and Next is disabled because
                // 25 is not greater than 36.
                btnPrev.Enabled = _pageIndex != 1 && _pageIndex != 0;
                btnNext.Enabled = _count > (_pageIndex*PageSize);
            }
            catch(Exception ex)
            {
                // A failed load is only logged. The grid keeps whatever source it had before.
                Common.SaveLogicText(1, ex.ToString(),true);
            }
        }

        /// <summary>
        /// Rebuilds the menu list for the selected order: its item lines first, then the subtotal
        /// lines from BuildOrderPriceLv. It is called after InitOrderDetail has filled the
        /// OrdersBean fields.
        /// </summary>
        private void BindOrderDetail(List<OrderMenuItem> list)
        {
            lvMenu.ClearItem();
            foreach (var item in list)
            {
                lvMenu.AddItem(item,true);
            }
            BuildOrderPriceLv();
        }

        private GetOrderDetailMethod msd;
        private delegate List<OrderMenuItem> GetOrderDetailMethod(int orderId);
        private delegate void InitOrderDetailMethod(List<OrderMenuItem> list);

        private void GetOrderDetailComplete(IAsyncResult ar)
        {
            if (ar.IsCompleted)
            {
                List<OrderMenuItem> list = msd.EndInvoke(ar);
                if (list != null)
                {
                    if (lvMenu.InvokeRequired)
                    {
                        InitOrderDetailMethod io = BindOrderDetail;
                        OrderGrid.Invoke(io, list);
                    }else
                    {
                        BindOrderDetail(list);
                    }
                }
            }
        }

        private List<OrderMenuItem> GetOrderMenuDetail(int selectOrderId)
        {
            OrderBiz.GetPointDetailByOrderId(selectOrderId, _typeId.Equals(2));
            List<OrderMenuItem> list = NewMenuBiz.GetOrderMenuList(selectOrderId.ToString(), _typeId, false, "");
            return list;
        }

        /// <summary>
        /// Reads the row at _index in _dt, not a row looked up by selectOrderId. So _index must
        /// already point at the selected order. SelectOrderGrid sets both values before calling
        /// this.
        /// </summary>
        private void InitOrderDetail(int selectOrderId)
        {
            try
            {
                // A null CustomerID becomes 0 in OrdersBean.
                OrdersBean.CustomerId = _dt.Rows[_index]["CustomerID"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(_dt.Rows[_index]["CustomerID"]);
                bool isJusteat =Common.ToBoolean(_dt.Rows[_index]["IsJusteat"]);
                // When the row's IsJusteat flag is true, the name line shows the JusteatNumber
                // column under a changed caption, and recall is hidden for that order.
                if (isJusteat)
                {
                    lbName1.Text = "Justeat Number:";
                    lbName.Text = Common.ToString(_dt.Rows[_index]["JusteatNumber"]);
                    btnOK.Visible= false;
                }
                else
                {
                    btnOK.Visible = true;
                    lbName1.Text = GetResource.GetNamebyKey("Name") + ":";
                    lbName.Text = _dt.Rows[_index]["Name"].ToString();
                }
                lbReadyTime.Text = !_dt.Rows[_index]["ReadyTime"].Equals(DBNull.Value) ? _dt.Rows[_index]["ReadyTime"].ToString() : "";

                lbAddress.Text = !_dt.Rows[_index]["Address"].Equals(DBNull.Value) ? _dt.Rows[_index]["Address"].ToString() : "";

                // The same delivery charge (0 when null) is stored as both the current and the
                // default charge.
                decimal deliveryCharge = !_dt.Rows[_index]["DeliveryCharge"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["DeliveryCharge"]) : 0;

                OrdersBean.DeliveryCharge = deliveryCharge;
                OrdersBean.DefaultCharge = deliveryCharge;
                OrdersBean.ServiceFee = !_dt.Rows[_index]["ServiceFee"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["ServiceFee"]) : 0;
                // These two go through Common.ToDecimal rather than the DBNull checks used for the
                // neighbouring columns.
                OrdersBean.PaymentFee = Common.ToDecimal(_dt.Rows[_index]["PaymentFee"]);
                OrdersBean.OrderDepositPrice = Common.ToDecimal(_dt.Rows[_index]["DepositPrice"]);
                // Keeps the form's _orderType and OrdersBean.OrderType in step. Print and Pay read
                // the form copy.
                _orderType = OrdersBean.OrderType = !_dt.Rows[_index]["OrderTypeID"].Equals(DBNull.Value) ? Convert.ToInt32(_dt.Rows[_index]["OrderTypeID"]) : 0;

                lbDeliveryCharge.Text = !_dt.Rows[_index]["DeliveryCharge"].Equals(DBNull.Value) ? String.Format("{0:F2}", _dt.Rows[_index]["DeliveryCharge"]) : "";

                lbServiceAmount.Text = !_dt.Rows[_index]["ServiceAmount"].Equals(DBNull.Value) ? String.Format("{0:F2}", _dt.Rows[_index]["ServiceAmount"]) : "";

                // For type 5 the table name is looked up and shown, the delivery label shows 0.00,
                // and the service label shows the row's DeliveryCharge value. Other types show
                // both columns as stored and hide the table lines.
                if (OrdersBean.OrderType == 5)
                {
                    lbTableName.Text = TableBiz.GetTableNameByOrderId(_dt.Rows[_index]["ID"].ToString());
                    lbTableName.Visible = true;
                    lbTableTitle.Visible=true;
                    lbDeliveryCharge.Text = "0.00";
                    lbServiceAmount.Text = !_dt.Rows[_index]["DeliveryCharge"].Equals(DBNull.Value) ? String.Format("{0:F2}", _dt.Rows[_index]["DeliveryCharge"]) : "";
                }
                else
                {
                    lbTableName.Visible = false;
                    lbTableTitle.Visible = false;
                    lbDeliveryCharge.Text = !_dt.Rows[_index]["DeliveryCharge"].Equals(DBNull.Value) ? String.Format("{0:F2}", _dt.Rows[_index]["DeliveryCharge"]) : "";
                    lbServiceAmount.Text = !_dt.Rows[_index]["ServiceAmount"].Equals(DBNull.Value) ? String.Format("{0:F2}", _dt.Rows[_index]["ServiceAmount"]) : "";
                }
                // Zero-padded to five digits: ReferenceID 42 shows as "00042".
                lbRefenceNumber.Text = !_dt.Rows[_index]["ReferenceID"].Equals(DBNull.Value) ? string.Format("{0:D5}", Convert.ToInt32(_dt.Rows[_index]["ReferenceID"])) : "";
                OrdersBean.CountPrice = !_dt.Rows[_index]["CountPrice"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["CountPrice"]) : 0;
                OrdersBean.CouponDiscount = !_dt.Rows[_index]["CouponDiscount"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["CouponDiscount"]) : 0;
                OrdersBean.CouponEasydishPay = !_dt.Rows[_index]["CouponEasydishPay"].Equals(DBNull.Value) ? Convert.ToBoolean(_dt.Rows[_index]["CouponEasydishPay"]) : false;
                OrdersBean.CpUsed.Rate = !_dt.Rows[_index]["CouponDiscountRate"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["CouponDiscountRate"]) : 0;
                OrdersBean.CpUsed.Value = !_dt.Rows[_index]["CouponDiscountValue"].Equals(DBNull.Value) ? Convert.ToDecimal(_dt.Rows[_index]["CouponDiscountValue"]) : 0; OrdersBean.CpUsed.CouponId = !_dt.Rows[_index]["CouponId"].Equals(DBNull.Value) ? Convert.ToInt32(_dt.Rows[_index]["CouponId"]) : 0;
                OrdersBean.CpUsed.CpEtyId = !_dt.Rows[_index]["CouponEntityId"].Equals(DBNull.Value) ? Convert.ToInt64(_dt.Rows[_index]["CouponEntityId"]) : 0;
                // A coupon counts as used when either id is positive. A rate takes precedence over
                // a fixed value: Rate 0.15 shows "15% OFF", and Value 5 with no rate shows "5.00
                // EURO OFF".
                if (OrdersBean.CpUsed.CouponId > 0 || OrdersBean.CpUsed.CpEtyId > 0)
                {
                    string isPaidByEasyDish = OrdersBean.CouponEasydishPay? "(Paid By Easy Dish)":"";

                    if (OrdersBean.CpUsed.Rate > 0)
                    {
                        lblCouponDetail.Text = string.Format("{0:0}", OrdersBean.CpUsed.Rate * 100) + "% OFF" + isPaidByEasyDish;
                    }
                    else if (OrdersBean.CpUsed.Value > 0)
                    {
                        lblCouponDetail.Text = string.Format("{0:F2}", OrdersBean.CpUsed.Value) + " EURO OFF" + isPaidByEasyDish;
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
                _webOrderId = !_dt.Rows[_index]["WebOrderID"].Equals(DBNull.Value) ? Convert.ToInt32(_dt.Rows[_index]["WebOrderID"]) : 0;
                // Fetches the trace number for this order and its web order id into OrdersBean.
                OrdersBean.TraceNum = OrderBiz.GetTraceNumById(selectOrderId, _webOrderId);
                decimal cost = 0;
                // Without a TypeString, and for any type other than 5, the delivery charge is
                // taken out of the cost: Cost 25.50 with DeliveryCharge 2.50 gives 23.00. If a
                // conversion throws, the values are logged and cost stays 0.
                try
                {
                    cost = ((_dt.Rows[_index]["TypeString"].Equals(DBNull.Value) || _dt.Rows[_index]["TypeString"].ToString().Length == 0)
                                               && OrdersBean.OrderType != 5)
                                                  ? Convert.ToDecimal(_dt.Rows[_index]["Cost"]) - Convert.ToDecimal(_dt.Rows[_index]["DeliveryCharge"])
                                                  : Convert.ToDecimal(_dt.Rows[_index]["Cost"]);
                }
                catch (Exception ex1)
                {
                    Common.SaveLogicText(1, "InitOrderDetail   selectOrderId:" + selectOrderId +
                                                            "  _index" + _index + "\n" +
                                                            "cost:" + (_dt.Rows[_index]["Cost"].Equals(DBNull.Value) ? "cost is null" : _dt.Rows[_index]["Cost"].ToString()) +
                                                            "\nDeliveryCharge:" + (_dt.Rows[_index]["DeliveryCharge"].Equals(DBNull.Value) ? "DeliveryCharge is null" : _dt.Rows[_index]["DeliveryCharge"].ToString()) + "\n" +
                                                            ex1.Message + "\n" + ex1.StackTrace, true);
                }
                
                // The base is cost + CouponDiscount - ServiceFee - PaymentFee - DepositPrice, and
                // the rate is base / (base + CountPrice), or 1 when the base is 0. Example: cost
                // 23, discount 2, no fees, CountPrice 5 gives 25/30 ≈ 0.833.
                OrdersBean.CountRate = ((cost + OrdersBean.CouponDiscount - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice != 0)?
                                          (cost + OrdersBean.CouponDiscount - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice) / (cost + OrdersBean.CouponDiscount - OrdersBean.ServiceFee - OrdersBean.PaymentFee - OrdersBean.OrderDepositPrice + OrdersBean.CountPrice)
                                          : 1);
                lbPosName.Text = _dt.Rows[_index]["PosName"].ToString();
                // Any non-null WebCash marks the order as paid online. BtnDeleteClick then refuses
                // to resume it and picks the paid-order cancel message.
                if (!_dt.Rows[_index]["WebCash"].Equals(DBNull.Value))
                {
                    _isOnlinePaid = true;
                }
                else
                {
                    _isOnlinePaid = false;
                }
                // Setting btnDel.Text to "Resume Order" is what BtnDeleteClick checks to choose
                // resume over cancel, so the text and the canceled state must change together.
                if (Convert.ToBoolean(_dt.Rows[_index]["isCanceled"]))
                {
                    btnDel.Text ="Resume Order";
                    lbCancel.Text = "Canceled";
                    btnOK.Enabled = false;
                    btnPay.Visible = false;
                }
                else
                {
                    btnOK.Enabled = true;
                    if (!_dt.Rows[_index]["ExistCash"].Equals(DBNull.Value))
                    {
                        decimal m = Convert.ToDecimal(_dt.Rows[_index]["ExistCash"]);
                        // With cost 23: ExistCash 23 or more is Paid, 10 is Partly paid, and 0 is
                        // Unpaid. A cost of 0 with ExistCash 0 counts as Paid, since 0 >= 0.
                        if (m >= cost)
                        {
                            lbCancel.Text = "Paid";
                            btnPay.Visible = false;
                        }
                        else if (m > 0 && m < cost)
                        {
                            lbCancel.Text = "Partly paid";
                            btnPay.Visible = true;
                        }
                        else
                        {
                            lbCancel.Text = "Unpaid";
                            btnPay.Visible = true;
                        }
                    }
                    else
                    {
                        lbCancel.Text = "Unpaid";
                        btnPay.Visible = true;
                    }
                    btnDel.Text = "Cancel Order";
                }
                int orderType = Convert.ToInt32(_dt.Rows[_index]["OrderTypeID"]);
                // Only types 1 to 5 have an icon ("O1" to "O5"). For any other type the previous
                // order's image stays in place.
                if (orderType > 0 && orderType < 6)
                {
                    pictureBox1.Image = (Image)GetResource.GetPic("O" + orderType);
                }
                lvMenu.ClearItem();
                // Point details are loaded before the menu list. The boolean is true only for
                // Orders (type 2).
                OrderBiz.GetPointDetailByOrderId(selectOrderId, _typeId.Equals(2));
                
                BindOrderDetail(NewMenuBiz.GetOrderMenuList(selectOrderId.ToString(), _typeId, false, ""));
            }
            catch(Exception ex)
            {
                // A failure part-way leaves the labels and OrdersBean fields set so far, with the
                // rest still holding the previous order's values.
                Common.SaveLogicText(1, "InitOrderDetail   selectOrderId:" + selectOrderId +
                                                          "  _index" + _index + "\n" +
                                                          ex.Message + "\n" + ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Appends the subtotal rows after the item rows. GetOrderSubTotalItem takes no order id,
        /// so its result depends on OrderBiz/OrdersBean state at call time.
        /// </summary>
        private void BuildOrderPriceLv()
        {
            IEnumerable<OrderMenuItem> list = OrderBiz.GetOrderSubTotalItem();
            OrderBiz.AddWebOrderLog("GetOrdersForm GetOrderSubTotalItem");
            foreach (OrderMenuItem item in list)
            {
                lvMenu.AddItem(item, true);
            }
        }

        /// <summary>
        /// Ignores out-of-range rows, then selects the row and records _index. The detail reload is
        /// skipped when the same order is already shown, unless isChange forces it; cancel and
        /// resume pass true after editing the cached row.
        /// </summary>
        private void SelectOrderGrid(int rowindex,bool isChange=false)
        {
            if (rowindex < 0 || rowindex >= OrderGrid.Rows.Count) return;
            OrderGrid.Rows[rowindex].Selected = true;
            _index = rowindex;
            // The order id comes from the hidden ID column.
            int selectOrderId = Convert.ToInt32(OrderGrid.Rows[rowindex].Cells["ID"].Value);
            if (selectOrderId == _orderId && !isChange) return;
            _orderId = selectOrderId;
            InitOrderDetail(_orderId);
        }

        /// <summary>
        /// Does nothing without a selection. When GetOrderSource returns 1 and a positive up-price
        /// rate is set, the user must confirm before the edit opens.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (_orderId == 0)
                return;
            if(OrderBiz.GetOrderSource(_orderId, 1) == 1 && OrderBiz.GetUpPriceRate()>0)
            {
                ConfirmForm cf = new ConfirmForm("MenuPriceUpOperator", 2);
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    OpenEdit();
                }  
                else
                {
                    cf.Hide();
                }
                
            }
            else
            {
                OpenEdit();
            }
            
        } 
        /// <summary>
        /// In customer mode with an order already open, the picked order is copied into it and the
        /// form closes with Yes. Otherwise, Orders need access level 2; once CheckOrders passes, a
        /// temp order is checked in under its own id, or a new order is created from a real one,
        /// and the form closes with OK.
        /// </summary>
        private void OpenEdit()
        {
            if (_customerId != 0 && OrdersBean.OrderId != 0)
            {
                OrderBiz.CopyOrder(_orderId, OrdersBean.OrderId);
                DialogResult = DialogResult.Yes;
            }
            else
            {
                if (_typeId == 2 && !CheckAccess()) return;

                if (OrderBiz.CheckOrders(_orderId, _typeId))
                {
                    switch (_typeId)
                    {
                        case 1:
                            OrdersBean.NewOrderId = _orderId;
                            OrderBiz.CheckInOrder(_orderId, _isWeb);
                            break;
                        case 2:
                            OrdersBean.NewOrderId = OrderBiz.NewOrder(0, _orderId, 0, 0, 0, 0, 0);
                            break;
                        default:
                            break;
                    }
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    ConfirmForm cf = new ConfirmForm("CallBackErrorMessage", 1);
                    cf.ShowDialog();
                    cf.Dispose();
                }
            }
        }

        /// <summary>
        /// Passes when the current staff has access level 2. Otherwise the AccessForm prompt
        /// decides, and a cancelled prompt yields false.
        /// </summary>
        private static bool CheckAccess()
        {

            bool accesslevel = AccessBiz.CheckAccess(2);
            if (!accesslevel)
            {
                AccessForm accessform = new AccessForm(2);
                if (accessform.ShowDialog() == DialogResult.OK)
                {
                    accesslevel = true;
                }
                accessform.Dispose();
            }
            return accesslevel;
        }

        /// <summary>
        /// Handles both resume and cancel, chosen by btnDel's text as set in InitOrderDetail.
        /// Access level 2 is required either way.
        /// </summary>
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            if(_orderId==0)
                return;
            if (!CheckAccess()) return;
            bool flag = btnDel.Text.Equals("Resume Order");
            if(flag)
            {
                // Resume applies only to Orders; temp orders return without change.
                if(_typeId == 1)
                {
                    return;
                }
                // Orders paid online are not resumed here; only a message is shown.
                if(_isOnlinePaid)
                {
                    ConfirmForm cnf = new ConfirmForm("ResumePaidOrderMessage", 1);
                   cnf.ShowDialog();
                    cnf.Dispose();
                }
                else
                {
                    ConfirmForm cnf = new ConfirmForm("ResumeOrderMessage", 2);
                    if (cnf.ShowDialog() == DialogResult.OK)
                    {
                        // Resumes the order, re-sends its trace and sends plan 7 to the order's
                        // phone and email. It then clears isCanceled in the cached row and
                        // re-selects it, so labels and buttons refresh without reloading the page.
                        OrderBiz.ResumeRealOrder(_orderId);
                        ResumeTrace(_orderId);
                        DataTable dt = OrdersDao.GetRealOrderDetail(_orderId);
                        SendMessageBiz.Send(new SendMessageBiz.StMessage
                        {
                            Phone = dt.Rows[0]["PhoneNumber"].ToString(),
                            Email = dt.Rows[0]["Email"].ToString(),
                            EmailText = "",
                            MessagText = "",
                            OrderId = _orderId,
                            PlanId = 7,
                            StaffId = StaffBean.StaffId
                        });
                        _dt.Rows[_index]["isCanceled"] = false;
                        SelectOrderGrid(_index, true);
                        int tableId = TableBiz.GetTableIdByOrderId(_orderId.ToString());
                        // The table linked to the order is set to status 2 on resume. Cancelling
                        // sets it to 1.
                        TableBiz.ChangeTableStatu(2, tableId);
                    }
                    cnf.Dispose();
                }
            }
            else
            {
                // Web mode uses MessageForm to collect a reason. OrderBiz.InitMessage is set to
                // the order before the form opens and back to 0 afterwards.
                if (_isWeb)
                {
                    OrderBiz.InitMessage(_orderId);
                    var messageform = new MessageForm {OrderId = _orderId};
                    
                    if (messageform.ShowDialog() == DialogResult.OK)
                    {
                       
                        _dt.Rows[_index]["isCanceled"] = !Convert.ToBoolean(_dt.Rows[_index]["isCanceled"]);

                        if (_webOrderId != 0)
                        {
                            OrderBiz.DeleteTrace(_webOrderId, _isWeb);
                        }
                        OrderBiz.CancelWebOrder(_orderId);

                       
                        #region 根据设置发送取消信息

                        SendMessageBiz.Send(new SendMessageBiz.StMessage
                        {
                            Email = MessageBean.Email,
                            EmailText = messageform._messageText,
                            MessagText = OrdersBean.CouponDiscount.ToString(),
                            OrderId = _orderId,
                            Phone = MessageBean.Phone,
                            PlanId = 2,
                            StaffId = StaffBean.StaffId
                        });
                        #endregion


                        // Reloads the current page with the unchanged WHERE clause and selects its
                        // first row, or clears the selection when the page is empty.
                        InitOrderTable();
                        if (_dt.Rows.Count > 0)
                        {
                            _index = 0;
                            SelectOrderGrid(0,true);
                        }
                        else
                        {
                            _orderId = 0;
                        }
                    }
                    messageform.Dispose();
                    OrderBiz.InitMessage(0);
                }
                else
                {
                    // The plain confirm is the default. Orders with a web id go instead through
                    // the web (or paid-online) confirm when AllowCancelWebOrder agrees, or through
                    // an admin prompt when it does not.
                    var dt = new DataTable();
                    ConfirmForm cnf = new ConfirmForm("CancelOrderMessage", 2);
                    bool isContinue = false;
                    if (_webOrderId > 0)
                    {
                        if (OrderBiz.AllowCancelWebOrder(_webOrderId))
                        {
                            cnf = new ConfirmForm("CancelWebOrderMessage", 10);
                            if (_isOnlinePaid)
                            {
                                cnf = new ConfirmForm("CancelPaidOrderMessage", 10);
                            }
                            isContinue = cnf.ShowDialog() == DialogResult.OK;

                        }
                        else
                        {
                            var access = new AdminAccessForm();
                            isContinue = access.ShowDialog() == DialogResult.OK;
                        }
                    }
                    else
                    {
                        isContinue = cnf.ShowDialog() == DialogResult.OK ;
                    }
                    if (isContinue)
                    {
                        // Only Orders are cancelled in the database and re-read for contact
                        // details. For temp orders dt stays empty, so no plan 6 message is sent,
                        // while the trace is still deleted.
                        switch (_typeId)
                        {
                            case 1:
                                break;
                            case 2:
                                OrderBiz.CancelRealOrder(_orderId);
                                dt = OrdersDao.GetRealOrderDetail(_orderId);
                                break;
                            default:
                                break;
                        }
                        OrderBiz.DeleteTrace(_orderId, _isWeb);
                        if (dt.Rows.Count > 0)
                        {
                            SendMessageBiz.Send(new SendMessageBiz.StMessage
                            {
                                Phone = dt.Rows[0]["PhoneNumber"].ToString(),
                                Email = dt.Rows[0]["Email"].ToString(),
                                EmailText = "",
                                MessagText = "",
                                OrderId = _orderId,
                                PlanId = 6,
                                StaffId = StaffBean.StaffId
                            });
                        }
                        // Marks the cached row as canceled and forces a detail refresh, so btnDel
                        // switches to "Resume Order".
                        _dt.Rows[_index]["isCanceled"] = true;
                        SelectOrderGrid(_index, true);
                        var tableId = TableBiz.GetTableIdByOrderId(_orderId.ToString());
                        TableBiz.ChangeTableStatu(1, tableId);
                    }
                    cnf.Dispose();
                }

            }
        }

        /// <summary>
        /// Looks up the trace row for the order and sends a plan -2 message with MessagText "0".
        /// EmailText joins cost, delivery charge and name with '&amp;', for example
        /// "23.00&amp;2.50&amp;Name".
        /// </summary>
        private void ResumeTrace(int orderId)
        {


            using (DataTable dt = DriverDao.GetTraceNumByOrderId(orderId.ToString()))
            {
                if (dt.Rows.Count != 0)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                        {
                            Phone   = dt.Rows[0]["TraceNum"].ToString(),
                            PlanId  = -2,
                            StaffId = Convert.ToInt32(dt.Rows[0]["WebOrderID"]),
                            OrderId = Convert.ToInt32(dt.Rows[0]["OrderID"]),
                            Email   = dt.Rows[0]["Email"].ToString(),
                            EmailText = dt.Rows[0]["Cost"] + "&" + dt.Rows[0]["DeliveryCharge"] + "&" + dt.Rows[0]["Name"],
                            MessagText = "0"
                        });
                }
            }
        }

        private void CancelUsePoint(int orderId)
        {
            using (var dt = DriverDao.GetTraceNumByWebId(orderId.ToString()))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    BonusBiz.CancelUsePoint(dt.Rows[0]["TraceNum"].ToString());
                }
            }
        }

        /// <summary>
        /// Closing reports OK to the caller.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtSearchClick(object sender, EventArgs e)
        {
            SearchOrder();
        }

        /// <summary>
        /// Starts every search on page 1 with no selection, so DataBindingComplete selects the
        /// first row again. searchType 0 uses the input filters and 1 uses the typed order code.
        /// The count is taken before the page is loaded because InitOrderTable needs it.
        /// </summary>
        private void SearchOrder(int searchType=0)
        {
            _pageIndex = 1;
            _orderId = 0;

            string whereCondition="";
            switch (searchType)
            {
                case 0:
                    whereCondition = SearchByCondition();
                    break;
                case 1:
                    whereCondition = SearchByOrderType();
                    break;
                default:
                    break;
            }

            // The business filter is added except for web temp orders or when a customer is set.
            // It begins with " AND", so it relies on the WHERE that SearchByCondition and
            // SearchByOrderType put first.
            if (_businessId != 0)
            {
                if (!_isWeb || _typeId != 1)
                {
                    if (_customerId == 0)
                    {
                        whereCondition += string.Format(" AND (Shift.BusinessID = {0})", _businessId);
                    }
                }
            }
            // Adds the customer filter on the table that matches _typeId.
            if (_customerId != 0)
            {
                switch (_typeId)
                {
                    case 1: 
                        {
                            whereCondition += string.Format(" AND (TempOrders.CustomerID = {0})", _customerId);
                            break;
                        }
                    case 2: 
                        { 
                            whereCondition += string.Format(" AND (Orders.CustomerID = {0})", _customerId);
                            break;
                        }

                }
               
            }
            _count = OrderBiz.GetOrdersNums(_typeId, whereCondition);
            _whereCondition = whereCondition;
            InitOrderTable();
        }

        /// <summary>
        /// The result begins with " WHERE" in both branches, so later clauses can be appended with
        /// " AND". Booleans format as 'True'/'False': _isDelete false gives "(IsCanceled =
        /// 'False')".
        /// </summary>
        private string SearchByCondition()
        {
            StringBuilder sb = new StringBuilder();
            if (_useCondition)
            {
                sb.AppendFormat(" WHERE (IsCanceled = '{0}')  ", _isDelete);
                // IsWebOrder is filtered only when the Web toggle is visible or for temp orders.
                if (btnWeb.Visible||_typeId == 1)
                {
                    sb.AppendFormat("  AND (IsWebOrder = '{0}') ", _isWeb);
                }
                // _isPaid true keeps orders whose payments sum below their cost or that have no
                // payments; temp orders must also be unconverted (RealOrderID 0). Orders count
                // Amount - Change, so a 30.00 payment with 7.00 change counts as 23.00.
                if (_isPaid)
                {
                    switch(_typeId)
                    {
                        case 1:
                            sb.Append(
                                " AND (RealOrderID = 0) AND (((SELECT SUM(Amount) FROM TempPayTransaction WHERE (OrderID = TempOrders.ID)) < TempOrders.Cost)"
                                +
                                " OR ((SELECT SUM(Amount) FROM TempPayTransaction WHERE (OrderID = TempOrders.ID)) IS NULL)) ");
                            break;
                        case 2:
                            sb.Append(
                                " AND (((SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) < Orders.Cost)" +
                                " OR ((SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) IS NULL))");
                            break;
                    }
                }
                else
                {
                    // Otherwise it keeps Orders paid in full. For temp orders it keeps those that
                    // are converted and fully paid, or any that are still unconverted.
                    switch(_typeId)
                    {
                        case 1:
                            sb.Append(
                                " AND (((RealOrderID <> 0) AND ((SELECT SUM(Amount) FROM TempPayTransaction WHERE (OrderID = TempOrders.ID)) >= TempOrders.Cost)) OR (RealOrderID = 0)) ");
                            break;
                        case 2:
                            sb.Append(
                                " AND ((SELECT SUM(Amount - Change) FROM OrderTransaction WHERE (OrderID = Orders.ID)) >= Orders.Cost) ");
                            break;
                    }
                    
                }
            }
            else
            {
                sb.Append(" WHERE (1 = 1) ");
            }

            // Index 0 is the inserted ALL row, so no type filter is added; otherwise the selected
            // ID is used.
            if (cb_OrderType.SelectedIndex != 0)
            {
                sb.Append(" AND (OrderTypeID = " + cb_OrderType.SelectedValue + ") ");
            }

            // Name, phone and address are substring LIKE matches on trimmed text, after
            // Common.Fliter. The phone column is passed through the database function
            // [dbo].[DPwdMothod] before it is matched.
            if (!string.IsNullOrEmpty(tbName.Text))
            {
                sb.Append(" AND (Customer.Name LIKE '%" + Common.Fliter(tbName.Text.Trim()) + "%') ");
            }
            if (!string.IsNullOrEmpty(tbPhone.Text))
            {
                sb.Append(" AND ([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') LIKE '%" + Common.Fliter(tbPhone.Text.Trim()) + "%') ");
            }
            if (!string.IsNullOrEmpty(tbAddress.Text))
            {
                sb.Append(" AND (CustomerAddress.Address LIKE '%" + Common.Fliter(tbAddress.Text.Trim()) + "%') ");
            }
            // The "All" day item filters by year and month only. Otherwise the day is parsed from
            // the item, so "07" becomes 7. The month is the combo index plus one.
            if (_useTimeCondition)
            {
                if (cb_Day.SelectedItem.ToString() == "All")
                {
                    sb.Append(" AND Year(CreatedTime)=" + int.Parse(cb_Year.SelectedItem.ToString()) + " AND Month(CreatedTime)=" + (cb_Month.SelectedIndex + 1) );
                }
                else
                {
                    sb.Append(" AND Year(CreatedTime)=" + int.Parse(cb_Year.SelectedItem.ToString()) + " AND Month(CreatedTime)=" + (cb_Month.SelectedIndex + 1) + " AND Day(CreatedTime)=" + int.Parse(cb_Day.SelectedItem.ToString()));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The first letter maps to a type (t 1, d 2, c 3, e 4, q 5) and the rest is the in-day
        /// number: "D0012" gives InDayNumber 12 and OrderTypeID 2. The cancel, paid and date
        /// filters are not applied.
        /// </summary>
        private string SearchByOrderType()
        {
            string whereCondition = "";
            int orderType = 0;
            if (!string.IsNullOrEmpty(tborder.Text))
            {
                char value = tborder.Text.ToLower()[0];
                switch (value)
                {
                    case 't':
                        {
                            orderType = 1;
                            break;
                        }
                    case 'd':
                        {
                            orderType = 2;
                            break;
                        }
                    case 'c':
                        {
                            orderType = 3;
                            break;
                        }
                    case 'e':
                        {
                            orderType = 4;
                            break;
                        }
                    case 'q':
                        {
                            orderType = 5;
                            break;
                        }
                }
                whereCondition = string.Format(" WHERE (InDayNumber = {0}) AND (OrderTypeID = {1})", int.Parse(tborder.Text.Remove(0, 1)),
                                               orderType);
            }
            return whereCondition;
        }

        /// <summary>
        /// Leaves conditioned mode: the filter becomes WHERE (1 = 1) plus any typed inputs, type,
        /// date, business and customer filters.
        /// </summary>
        private void BtnShowAllClick(object sender, EventArgs e)
        {
            _useCondition = false;
            ClearInputSearch();
            SearchOrder();
        }

        /// <summary>
        /// Reuses the stored WHERE clause. InitOrderTable corrects any overshoot. Because _orderId
        /// is still set, DataBindingComplete does not auto-select on the new page.
        /// </summary>
        private void BtnNextClick(object sender, EventArgs e)
        {
            _pageIndex++;
            InitOrderTable();
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            _pageIndex--;
            InitOrderTable();
        }

        private void BtnKbClick(object sender, EventArgs e)
        {
            softKeyBoard1.Visible = !softKeyBoard1.Visible;
        }

        /// <summary>
        /// Type 5 orders print through TablePrinterForm and others through PrinterForm, each shown
        /// modally and then disposed.
        /// </summary>
        private void BtnPrintClick(object sender, EventArgs e)
        {
            if (_orderId == 0)
                return;
            if (_orderType == 5)
            {
                var pf = new TablePrinterForm(false, _orderId);
                pf.ShowDialog();
                pf.Dispose();
            }
            else
            {
                var pf = new PrinterForm(false, _orderId);
                pf.ShowDialog();
                pf.Dispose();
            }
        }

        /// <summary>
        /// Any month change switches on the date filter and drops the business filter. The day list
        /// is rebuilt for the new month, and the first day ("01") is selected.
        /// </summary>
        private void CbMonthSelectedIndexChanged(object sender, EventArgs e)
        {
            cb_Day.Items.Clear();
            _useTimeCondition = true;
            _businessId = 0;
            btnBusiness.BackColor = Color.DarkSlateBlue;
            if (cb_Year.SelectedItem == null || cb_Month.SelectedItem == null||!_isFill) return;
            FillDays(int.Parse(cb_Year.SelectedItem.ToString()), cb_Month.SelectedIndex + 1);
            cb_Day.SelectedIndex = 0;
        }

        /// <summary>
        /// The day list is rebuilt for the new year, keeping today's day number where it exists. On
        /// the 31st, a 28-day month has 29 items, and Count-2 = 27 selects "28".
        /// </summary>
        private void CbYearSelectedIndexChanged(object sender, EventArgs e)
        {
            cb_Day.Items.Clear();
            _useTimeCondition = true;
            _businessId = 0;
            btnBusiness.BackColor = Color.DarkSlateBlue;
            if (cb_Year.SelectedItem == null || cb_Month.SelectedItem == null || !_isFill) return;
            FillDays(int.Parse(cb_Year.SelectedItem.ToString()), cb_Month.SelectedIndex + 1);
            cb_Day.SelectedIndex = Math.Min(DateTime.Now.Day - 1, cb_Day.Items.Count - 2);
        }

        /// <summary>
        /// Choosing a day only switches on the date filter and turns off the business filter. The
        /// search runs later.
        /// </summary>
        private void CbDaySelectedIndexChanged(object sender, EventArgs e)
        {
            _useTimeCondition = true;
            _businessId = 0;
            btnBusiness.BackColor = Color.DarkSlateBlue;
        }

        /// <summary>
        /// Pay works only for a selected Orders row. OrdersBean.IsProcessOrder is true while the
        /// payment dialog is open. A successful payment reruns the search from page 1 so the paid
        /// state and list refresh.
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            if (_orderId == 0 || _typeId !=2)
            {
                return;
            }
           
            softKeyBoard1.Visible = false;
            OrdersBean.IsProcessOrder = true;
            if (_orderType == 5)
            {
                var tcf = new TableCashForm(_orderId);
                if (tcf.ShowDialog() == DialogResult.OK)
                {
                    SearchOrder();
                }
                tcf.Dispose();
            }
            else
            {
                // The shared pay-type table is emptied before CashForm opens for the order.
                OrdersBean.DtPayType.Clear();
                var cf = new CashForm(_orderId);
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    SearchOrder();
                }
                cf.Dispose();
            }
            OrdersBean.IsProcessOrder = false;
        }

        

        /// <summary>
        /// The pattern is not anchored, so any text containing one of the type letters passes. Text
        /// without one loses its last character, for example "5" becomes "". The search runs only
        /// when the whole text is a letter followed by at least four digits.
        /// </summary>
        private void TbOrderTextChanged(object sender, EventArgs e)
        {
            if (tborder.Text.Length>0&&!Regex.IsMatch(tborder.Text, "[TtDdEeQqCc]\\d?")) 
            {
                tborder.Text = tborder.Text.Remove(tborder.Text.Length - 1, 1);
            }
            if (Regex.IsMatch(tborder.Text, "^[TtDdEeQqCc]\\d{4,}$"))
            {
                SearchOrder(1);
            }
        }

        /// <summary>
        /// Enter in the name, phone or address box runs a conditioned search, the same as the
        /// Search button.
        /// </summary>
        private void TbSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            SearchOrder();
        }

        /// <summary>
        /// Auto-selects the first row only when nothing is selected, which is the case after
        /// SearchOrder zeroes _orderId.
        /// </summary>
        private void OrderGridDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if(_orderId !=0 || OrderGrid.Rows.Count <= 0)
            {
                return;
            }
            SelectOrderGrid(0); 
        }

        /// <summary>
        /// Header cells (row -1) are ignored. Moving between cells of the same row does not reload,
        /// because SelectOrderGrid skips an unchanged order id.
        /// </summary>
        private void OrderGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || OrderGrid.CurrentRow == null) return;
            SelectOrderGrid(OrderGrid.CurrentRow.Index);
        }

        /// <summary>
        /// Sends the same plan -2 trace message as ResumeTrace, but with MessagText "3", for the
        /// selected order's trace row. Nothing is sent when no trace row exists.
        /// </summary>
        private void BtCustomerReceivedClick(object sender, EventArgs e)
        {
            if (_orderId == 0) return;
            using (DataTable dt = DriverDao.GetTraceNumByOrderId(_orderId.ToString()))
            {
                if (dt.Rows.Count != 0)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                        {
                            Phone = dt.Rows[0]["TraceNum"].ToString(),
                            PlanId = -2,
                            StaffId = Convert.ToInt32(dt.Rows[0]["WebOrderID"]),
                            OrderId = Convert.ToInt32(dt.Rows[0]["OrderID"]),
                            Email = dt.Rows[0]["Email"].ToString(),
                            EmailText = dt.Rows[0]["Cost"] + "&" + dt.Rows[0]["DeliveryCharge"] + "&" + dt.Rows[0]["Name"],
                            MessagText = "3"
                        });
                }
            }
        }
 

        private void GetOrdersFormLoad(object sender, EventArgs e)
        {

           
        }

        private void BindSoftBoard()
        {
        }

        private void TimerSbTick(object sender, EventArgs e)
        {
            BindSoftBoard();
        }

        
    }
}
