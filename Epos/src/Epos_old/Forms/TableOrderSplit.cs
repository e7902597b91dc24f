/*
 * Lets the user assign individual units of an order's dishes to seats and change a dish's class
 * type. The left panel holds one button per ordered unit, the top panel one button per class type,
 * and the middle panel up to three seat controls per page. The user picks a seat with SeatClick,
 * then clicks a dish unit, and BtDishClick writes the move through TableBiz. Clicking a type
 * button with a dish selected rewrites that dish's type. Each write is followed by rebinding the
 * affected panels from the database, and the shared fields _seatNo, _orderDetailId and
 * _orderDetailType carry the selection between clicks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Biz;
using EposControl;

namespace Epos_old.Forms
{
    public partial class TableOrderSplit : Form
    {
        /// <summary>
        /// Equals the three seat controls in _tdList; BindSeatDish requests this many seats per
        /// page.
        /// </summary>
        private const int PageSize = 3;

        ///   <summary> 
        ///   所有附加菜品dish位置 
        ///   </summary> 
        private readonly TableDishControl[] _tdList;
        ///   <summary> 
        ///   当前选择菜品位置 
        ///   </summary> 
        private int _seatNo;

        /// <summary>
        /// Id part of the selected dish button's name; empty means no dish is selected, which makes
        /// BtStatuClick ignore type clicks.
        /// </summary>
        private string _orderDetailId = "";
        private string _orderDetailType = "";
        /// <summary>
        /// Total number of seats on the order, used to compute page count and the Next button
        /// state.
        /// </summary>
        private int _count;
        /// <summary>
        /// One-based page of seats currently shown.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Zero means work on OrdersBean.OrderId with mode 1 in every TableBiz call; any other
        /// value is used directly with mode 2.
        /// </summary>
        private readonly int _orderId = 0;
        public TableOrderSplit(int orderId)
        {
            InitializeComponent();

            _orderId = orderId;
            _tdList = new[] { 
                tableDishControl1, 
                tableDishControl2,
                tableDishControl3 
            };

            // A seat control's TextChanged is handled as a request to take a dish off that seat,
            // and its Click as selecting the seat.
            for (int i = 0; i < _tdList.Length; i++)
            {
                _tdList[i].TextChanged += DishClick;
                _tdList[i].Click += SeatClick;
            }
        }
        private void TableOrderSplitLoad(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// BindDishType must run before BindOrderDish, because BindOrderDish recolours the buttons
        /// already placed in pnDishtype.
        /// </summary>
        private void InitForm()
        {
            BindDishType();
            BindOrderDish();
            BindSeatDish();

        }

        #region Dish Type
        private void BindDishType()
        {
            Common.ControlClear(pnDishtype.Controls, true);

            // Uses the cached class types from LocalBean when it has rows, otherwise loads them
            // through DishBiz.
            using (DataTable dtClassType = LocalBean.DtClassType.Rows.Count == 0 ? DishBiz.GetClassType() : LocalBean.DtClassType)
            {

                for (int i = 0; i < dtClassType.Rows.Count; i++)
                {
                    // Each button is named by the class type ID and built with type 1, so its
                    // click goes to BtStatuClick.
                    pnDishtype.Controls.Add(BuildBt(
                        dtClassType.Rows[i]["ID"].ToString(),
                        dtClassType.Rows[i]["Name"].ToString(),
                        95, 42, 1, Color.DarkSlateBlue));
                }
            }

        }
        #endregion

        #region Order Dish
        private void BindOrderDish()
        {
            Common.ControlClear(flpDish.Controls, true);

            using (DataTable dtOrderDish = _orderId == 0 ? TableBiz.GetOrderMenu(OrdersBean.OrderId, 1) : TableBiz.GetOrderMenu(_orderId, 2))
            {
                for (int i = 0; i < dtOrderDish.Rows.Count; i++)
                {
                    // One button per unit of DishQuantity; the unit index j keeps names distinct,
                    // e.g. id 15, class type 3, quantity 2 gives "15-3,0" and "15-3,1".
                    for (int j = 0; j < Convert.ToInt32(dtOrderDish.Rows[i]["DishQuantity"]); j++)
                    {
                        ComboButton cboDish = new ComboButton
                        {
                            Name =
                                dtOrderDish.Rows[i]["id"] + "-" +
                                dtOrderDish.Rows[i]["classTypeId"] + "," + j,
                            TopText = dtOrderDish.Rows[i]["Dish"].ToString(),
                            BrText = dtOrderDish.Rows[i]["ClassTypeName"].ToString(),
                            BlText =
                                String.Format("{0:F2}", dtOrderDish.Rows[i]["Price"]),
                            Width = 235,
                            BWidth = 235,
                            BHeight = 65,
                            Height = 65,
                            BTopWidth = 225,
                            BLeftHeight = 20,
                            BRightHeight = 20,
                            BLeftWidth = 85,
                            BRightWidth = 150
                        };

                        // MouseClick is wired here because these buttons are not built through
                        // BuildBt.
                        cboDish.MouseClick += BtDishClick;

                        if (!_orderDetailId.Equals("") &&
                            _orderDetailId == dtOrderDish.Rows[i]["id"].ToString() &&
                            _orderDetailId + _orderDetailType == cboDish.Name)
                        {
                            cboDish.ButtonColor = Color.Red;
                            _orderDetailType = dtOrderDish.Rows[i]["classTypeId"].ToString();
                        }
                        else
                        {
                            cboDish.ButtonColor = Color.Green;
                        }
                        flpDish.Controls.Add(cboDish);
                        
                    }
                }
            }
            // When a type is remembered, only the type button whose name matches it turns red.
            if (!_orderDetailType.Equals(""))
            {
                foreach (Button button in pnDishtype.Controls)
                {
                    button.BackColor = _orderDetailType == button.Name ? Color.Red : Color.DarkSlateBlue;
                }
            }
        }
        #endregion

        #region BuildBt
        /// <summary>
        /// btType 1 wires BtStatuClick, 2 wires BtDishClick, and any other value passes a null
        /// handler to Common.BuildButton.
        /// </summary>
        private Button BuildBt(string btName, string btText, int width, int height, int btType, Color bgColor)
        {
            EventHandler clickHandler = null;
            switch (btType)
            {
                case 1: // Button
                    clickHandler = BtStatuClick;
                    break;
                case 2:
                    clickHandler = BtDishClick;
                    break;
                default:
                    break;
            }

            Button btn = Common.BuildButton(btName, btText, width, height,
                bgColor, Color.Gold, new Padding(3),
                clickHandler);

            return btn;
        }
        #endregion

        #region Status Click
        private void BtStatuClick(object sender, EventArgs e)
        {

            Button btDishType = (Button)sender;
            // The clicked type is stored before the checks, so even an ignored click replaces the
            // remembered type.
            _orderDetailType = btDishType.Name;

            // A red button is already the selected type, so nothing is written; without a selected
            // dish there is nothing to update.
            if (btDishType.BackColor == Color.Red || _orderDetailId.Equals(""))
            {
                return;
            }
            TableBiz.UpdateDishType(_orderDetailId, _orderDetailType, _orderId == 0 ? 1 : 2);

            BindOrderDish();

        }
        #endregion

        #region Order Dish Click
        /// <summary> 
        /// 订单菜品点击事件 
        ///  </summary> 
        /// <param name="sender"> </param> 
        /// <param name="e"> </param> 
        private void BtDishClick(object sender, EventArgs e)
        {
            ComboButton dishButton = (ComboButton)sender;
            // Text before the first '-' is the order detail id and the rest is stored as the type,
            // e.g. "15-3,0" gives "15" and "3,0".
            _orderDetailId = dishButton.Name.Split(new char[] { '-' })[0];
            _orderDetailType = dishButton.Name.Split(new char[] { '-' })[1];

            foreach (Button button in pnDishtype.Controls)
            {
                button.BackColor = _orderDetailType == button.Name ? Color.Red : Color.DarkSlateBlue;
            }

            foreach (ComboButton button in flpDish.Controls)
            {
                button.ButtonColor = button.Name == dishButton.Name ? Color.Red : Color.Green;
            }


            // With no seat chosen the click only changes highlighting.
            if (_seatNo == 0)
            {
                return;
            }

            // Passes true and a quantity of 1, moving a single unit to the selected seat, then
            // rebinds both panels so counts and seat contents agree.
            TableBiz.UpdateSeatOfDishQty(Convert.ToInt32(_orderDetailId), _seatNo, true, _orderId == 0 ? 1 : 2, 1);

            BindOrderDish();

            BindSeatDish();
        }
        #endregion

        #region Seat Dish
        private void BindSeatDish()
        {
            int orderId = OrdersBean.OrderId;

            // Fetches only the current page of seats, at most PageSize rows.
            DataTable dtSeatDish = _orderId == 0 ? TableBiz.GetOrderSeat(orderId, 1, _pageIndex, PageSize) : TableBiz.GetOrderSeat(_orderId, 2, _pageIndex, PageSize);

            if (dtSeatDish != null && dtSeatDish.Rows.Count > 0)
            {
                for (int i = 0; i < dtSeatDish.Rows.Count && i < _tdList.Length; i++)
                {
                    _tdList[i].Visible = true;
                    DataTable seatDish = _orderId == 0 ? TableBiz.GetSeatDish(orderId, dtSeatDish.Rows[i]["SeatNo"].ToString(), 1) : TableBiz.GetSeatDish(_orderId, dtSeatDish.Rows[i]["SeatNo"].ToString(), 2);
                    // The service charge is converted to int for the test, so a charge that rounds
                    // to zero skips the recalculation.
                    if (seatDish.Rows.Count > 0 && Convert.ToInt32(seatDish.Rows[0]["ServiceCharge"]) != 0)
                    {
                      
                        decimal totalPrice = 0;
                        for (int j = 0; j < seatDish.Rows.Count; j++)
                        {
                            totalPrice = totalPrice + (Convert.ToDecimal(seatDish.Rows[j]["Price"]) * Convert.ToDecimal(seatDish.Rows[j]["DishNum"]));
                        }

                        // Seat share of the service charge is the seat's dish total over the order
                        // price times the charge, rounded to two decimals; e.g. 30 / 120 × 12 =
                        // 3.00.
                        decimal sc =
                            Convert.ToDecimal(String.Format(
                                "{0:F2}", totalPrice / Convert.ToDecimal(seatDish.Rows[0]["OrderPrice"]) *
                                Convert.ToDecimal(seatDish.Rows[0]["ServiceCharge"])));
                        TableBiz.UpdateSeatServiceCharge(_orderId == 0 ? orderId : _orderId,
                            Convert.ToInt32(dtSeatDish.Rows[i]["SeatNo"]), sc);
                    }
                    // SeatNo packs table and seat: 1203 divides to table id 12 and leaves seat 3,
                    // shown as the table name followed by "(Seat3)".
                    TableDishModel td = new TableDishModel
                    {
                        SeatNo = dtSeatDish.Rows[i]["SeatNo"].ToString(),
                        SeatName =
                            TableBiz.GetTableNameByID(
                                Convert.ToInt32(dtSeatDish.Rows[i]["SeatNo"]) / 100) + "(Seat" +
                            (Convert.ToInt32(dtSeatDish.Rows[i]["SeatNo"]) % 100) + ")",
                        DtSeatDish =
                            seatDish,
                        SelectSeatNo = _seatNo
                    };
                    _tdList[i].Model = td;
                }
                // Hides controls left over when the last page has fewer than three seats; if the
                // page returns no rows at all, controls and paging buttons keep their previous
                // state.
                if (dtSeatDish.Rows.Count < _tdList.Length)
                {
                    for (int i = dtSeatDish.Rows.Count; i < _tdList.Length; i++)
                    {
                        _tdList[i].Visible =
                            false;
                    }

                }
                // Requests the seats again without paging to count them all.
                _count = _orderId == 0 ? TableBiz.GetOrderSeat(orderId, 1).Rows.Count : TableBiz.GetOrderSeat(_orderId, 2).Rows.Count;
                // Ceiling division, e.g. 7 seats give 3 pages; an order with no seats still counts
                // as one page.
                int pageCount = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;

                if (pageCount == 0)
                    pageCount = 1;

                // Clamping happens after the page was fetched, so it corrects the index for the
                // next call and for the button states below.
                if (_pageIndex < 1)
                {
                    _pageIndex = 1;
                }
                else if (_pageIndex > pageCount)
                {
                    _pageIndex = pageCount;
                }
                btnPrev.Enabled = _pageIndex != 1 && _pageIndex != 0;
                // Next stays enabled while seats remain beyond this page, e.g. 7 seats on page 2
                // gives 7 > 6, on page 3 gives 7 > 9, false.
                btnNext.Enabled = _count > _pageIndex * PageSize;
            }
        }

        private void SeatClick(object sender, EventArgs e)
        {
            TableDishControl td = (TableDishControl)sender;
            // Stored seat number is the target for the next dish click in BtDishClick.
            _seatNo = td.SeatNo;
            foreach (TableDishControl dish in flpSeatDish.Controls)
            {
                // Exactly one seat control, the clicked one, is marked selected.
                dish.IsSelectSeat = ReferenceEquals(dish, td);
            }
        }

        private void DishClick(object sender, EventArgs e)
        {
            TableDishControl td = (TableDishControl)sender;
            _orderDetailId = td.OrderDetailId.Split(new char[] { '-' })[0];
            int seatNo = td.SeatNo;
            // Uses only the id before '-' and passes false, where BtDishClick passes true, then
            // rebinds so the unit shows again on the left.
            TableBiz.UpdateSeatOfDish(Convert.ToInt32(_orderDetailId), seatNo, false, _orderId == 0 ? 1 : 2);
            BindOrderDish();
            BindSeatDish();
        }
        #endregion

        #region Btn OK
        private void BtnOkClick(object sender, EventArgs e)
        {
            // Only sets the result; every change was already written by the click handlers.
            DialogResult = DialogResult.OK;
        }
        #endregion

        private void BtnNextClick(object sender, EventArgs e)
        {
            // No bound check here; the Next button's enabled state and the clamp in BindSeatDish
            // keep the index in range.
            _pageIndex++;
            BindSeatDish();

        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            // Relies on the Prev button being disabled on page 1 and on the clamp in BindSeatDish.
            _pageIndex--;
            BindSeatDish();
        }
    }
}
