/*
 * Displays one seat of a table as a seat button plus a panel of dish tiles, one tile per ordered
 * unit, with the seat's subtotal. Assigning Model rebuilds the tiles, reusing the six designer
 * buttons first and appending new ComboButtons for any units past six. Clicking the seat button
 * records SeatNo, toggles its red/silver colour and raises the control's Click. Clicking a dish
 * tile records its Name in OrderDetailId, records SeatNo and raises TextChanged. Those events
 * carry no data of their own, so SeatNo and OrderDetailId hold the result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

// ReSharper disable once CheckNamespace
namespace EposControl
{
    public partial class TableDishControl : UserControl
    {
        /// <summary>
        /// Designer buttons btn1..btn6 in panel order; they are reused across Model assignments and
        /// never removed.
        /// </summary>
        private readonly ComboButton[] _dishBtn;
        /// <summary>
        /// Set from the seat button's Name on either click; Convert.ToInt32 throws if that Name is
        /// not numeric.
        /// </summary>
        public int SeatNo;
        /// <summary>
        /// Name of the last clicked tile: "ID-j" for the first six units, the bare ID for tiles
        /// created past the sixth.
        /// </summary>
        public string OrderDetailId;//订单明細ID  当前点击
        private bool _isSelectSeat;
        private TableDishModel _tableDishModel;

        /// <summary>
        /// Write-only; recolours the seat button red for true and silver for false without raising
        /// any event.
        /// </summary>
        public bool IsSelectSeat
        {
            set
            {
                _isSelectSeat = value;
                this.btnTableSeat.BackColor = _isSelectSeat ? Color.Red : Color.Silver;
            }
        }
        public TableDishControl()
        {
            InitializeComponent();
            _dishBtn = new[] { this.btn1, this.btn2, this.btn3, this.btn4, this.btn5, this.btn6};
        }

        public TableDishModel Model
        {
            set
            {
                // A null model is ignored and the previous display stays.
                if (value == null) return;
                _tableDishModel = value;
                btnTableSeat.Name = _tableDishModel.SeatNo;
                btnTableSeat.Text = _tableDishModel.SeatName;
                // SeatNo is a string and SelectSeatNo an int, so they match as text: "3" with 3
                // turns red, "03" with 3 does not.
                if (_tableDishModel.SeatNo == _tableDishModel.SelectSeatNo.ToString())
                {
                    btnTableSeat.BackColor = Color.Red;
                }
                else
                {
                    btnTableSeat.BackColor = Color.Silver;
                }
                
                if (_tableDishModel.DtSeatDish != null && _tableDishModel.DtSeatDish.Rows.Count > 0)
                {
                    // Drops tiles appended by an earlier model, walking backwards so RemoveAt does
                    // not shift indices still to visit, and disposes each one.
                    if (flpDish.Controls.Count > _dishBtn.Length)
                    {
                        for (var i = flpDish.Controls.Count - 1; i >= _dishBtn.Length; i--)
                        {
                            var extra = flpDish.Controls[i];
                            flpDish.Controls.RemoveAt(i);
                            extra.Dispose();
                        }
                    }
                    var sum = new decimal(0);//分单价

                    // Index of the last tile filled; after the loops x+1 equals the total unit
                    // count.
                    var x = -1;//已经覆盖到第几个
                    //ID Dish ClassTypeName  DishNum Price
                    for (var i = 0; i < _tableDishModel.DtSeatDish.Rows.Count; i++)
                    {
                        // One tile and one Price are added per unit, so each row adds Price ×
                        // DishNum. Example: rows of 2×3.50 and 5×1.00 give seven tiles, btn1..btn6
                        // plus one new button, and a subtotal of 12.00.
                        for (var j = 0; j < Convert.ToInt32(_tableDishModel.DtSeatDish.Rows[i]["DishNum"]); j++)
                        {
                            sum += Convert.ToDecimal(_tableDishModel.DtSeatDish.Rows[i]["Price"]);
                            if (x < _dishBtn.Length - 1)
                            {
                                x++;
                                _dishBtn[x].View = true;
                                // The -j suffix tells apart tiles that come from the same row.
                                _dishBtn[x].Name = _tableDishModel.DtSeatDish.Rows[i]["ID"] + @"-" + j;
                                _dishBtn[x].TopText = _tableDishModel.DtSeatDish.Rows[i]["Dish"].ToString();
                                _dishBtn[x].BrText = _tableDishModel.DtSeatDish.Rows[i]["ClassTypeName"].ToString();
                                _dishBtn[x].BlText = string.Format("{0:F2}", _tableDishModel.DtSeatDish.Rows[i]["Price"]);
                                _dishBtn[x].ButtonColor = Color.Green;
                                _dishBtn[x].Width = _dishBtn[x].BWidth = 180;
                                _dishBtn[x].BWidth = 180;
                                _dishBtn[x].BHeight = _dishBtn[x].Height = 55;
                                _dishBtn[x].Height = 55;
                                _dishBtn[x].BTopWidth = 160;
                                _dishBtn[x].BLeftHeight = _dishBtn[x].BRightHeight = 15;
                                _dishBtn[x].BLeftWidth = _dishBtn[x].BRightWidth = 95;
                                _dishBtn[x].BRightHeight = 15;
                                _dishBtn[x].BRightWidth = 95;
                            }
                            else
                            {
                                // x keeps counting past 5 so the hiding step below sees the real
                                // unit count.
                                x++;
                                var dish = new ComboButton
                                {
                                    Name = _tableDishModel.DtSeatDish.Rows[i]["ID"].ToString(),
                                    TopText = _tableDishModel.DtSeatDish.Rows[i]["Dish"].ToString(),
                                    BrText = _tableDishModel.DtSeatDish.Rows[i]["ClassTypeName"].ToString(),
                                    BlText = string.Format("{0:F2}", _tableDishModel.DtSeatDish.Rows[i]["Price"]),
                                    ButtonColor = Color.Green,
                                    Width = 180,
                                    BWidth = 180,
                                    BHeight = 55,
                                    Height = 55,
                                    BTopWidth = 160,
                                    BLeftHeight = 15,
                                    BRightHeight = 15,
                                    BLeftWidth = 95,
                                    BRightWidth = 95
                                };

                                // Appended tiles share the designer handler, so their clicks set
                                // OrderDetailId the same way.
                                dish.MouseClick += BtnDishMouseClick;
                                flpDish.Controls.Add(dish);
                            }
                        }
                    }

                    lblPriceTitle.Visible = true;
                    lbSeatTotal.Visible = true;
                    this.lbSeatTotal.Text = string.Format("{0:F2}", sum);

                    // Hides unused designer buttons; with 2 units x ends at 1, so btn3..btn6 get
                    // View false.
                    if (x + 1 < _dishBtn.Length)
                    {
                        for (var i = x + 1; i < _dishBtn.Length; i++)
                        {
                            _dishBtn[i].View = false;
                        }
                    }
                }
                else
                {
                    // With no rows the subtotal is hidden, and every tile in the panel, appended
                    // ones included, is hidden but kept.
                    lblPriceTitle.Visible = false;
                    lbSeatTotal.Visible = false;
                    foreach (ComboButton dishBtn in flpDish.Controls)
                    {
                        dishBtn.View = false;
                    }
                }
            }
        }

        private void BtnTableSeatClick(object sender, EventArgs e)
        {
            SeatNo = Convert.ToInt32(btnTableSeat.Name);
            // Toggles on every click, regardless of the Model's SelectSeatNo.
            if (btnTableSeat.BackColor == Color.Silver)
            {
                btnTableSeat.BackColor = Color.Red;
            }
            else
            {
                btnTableSeat.BackColor = Color.Silver;
            }
            // Raises this control's Click so the container learns a seat was pressed.
            base.OnClick(e);
        }

        private void BtnDishMouseClick(object sender, MouseEventArgs e)
        {
            var obj = (ComboButton)sender;
            OrderDetailId = obj.Name;
            SeatNo = Convert.ToInt32(btnTableSeat.Name);
            // TextChanged is raised as the dish-click signal; the control's Text itself is not
            // changed.
            base.OnTextChanged(e);
        }
    }
}
