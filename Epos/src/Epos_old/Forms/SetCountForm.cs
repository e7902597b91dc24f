/*
 * Lets staff set a reduced price for a dish line (mode 1) or a discount on a whole order (mode 2),
 * and choose a reason. The two constructors load the base figures, and the Load handler checks the
 * user's rights first. While the user types, the price box and the percentage box update each
 * other through _tempPrice, which is the edited price. Confirm then either writes the dish
 * discount and resends the dish, or stores the order discount in OrdersBean.
 */
using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;
using EposControl.AutoTextBox;

namespace Epos_old.Forms
{
    public partial class SetCountForm : Form
    {
        /// <summary>
        /// Holds 1 for the dish constructor and 2 for the order constructor. It stays 0 if the dish
        /// lookup returns no rows, and then Confirm matches no case.
        /// </summary>
        private readonly int _type;
        private readonly decimal _price;
        private readonly decimal _defaultPrice;
        /// <summary>
        /// Reference amount for every percentage and discount figure. In price mode the boxes show
        /// _tempPrice; in discount mode they show _primePrice minus _tempPrice.
        /// </summary>
        private readonly decimal _primePrice;
        private readonly int _id;
        private readonly int _dishQty;
        private decimal _tempPrice;
        /// <summary>
        /// Number of dish units the discount applies to, kept between 1 and _dishQty by the
        /// quantity buttons.
        /// </summary>
        private int _selDishQty;
        /// <summary>
        /// True shows price and percent-of-price; false shows discount amount and percent-off.
        /// </summary>
        bool _isPrice = true;
        public SetCountForm(int id, int qty, int selQty)
        {
            InitializeComponent();
            MultiLanguage();

            using (var table = DishBiz.GetDishOrderPrice(id))
            {
                if (table.Rows.Count == 0)
                {
                    // Leaves early, so the focus call and InitPrice below are skipped and the
                    // boxes stay empty.
                    return;
                }
                _price = Convert.ToDecimal(table.Rows[0]["price"]);
                _primePrice = Convert.ToDecimal(table.Rows[0]["PrimePrice"]);
                // A stored price of 0 falls back to the full price, for example price 0 and
                // PrimePrice 12.50 give 12.50.
                _defaultPrice = _price == 0 ? _primePrice : _price;
                _type = 1;
                _id = id;
                _dishQty = qty;
                // Takes the smaller of the two counts, for example qty 3 and selQty 5 give 3.
                _selDishQty = qty < selQty ? _dishQty : selQty;
                lbQty.Text = _selDishQty.ToString();
                tbReason.Text = table.Rows[0]["CountComment"].ToString();
                btnPrime.Text = string.Format("{0}\n{1:F2}", btnPrime.Text, _primePrice);
            }
            tbReason.Focus();
            InitPrice(_price);
        }

        public SetCountForm(decimal price, decimal totalPrice)
        {
            InitializeComponent();
            MultiLanguage();
            _type = 2;
            _price = price;
            // In order mode the total is the base, so Confirm's _primePrice minus _tempPrice is
            // the amount taken off the order.
            _primePrice = totalPrice;
            tbReason.Text = OrdersBean.CountReason;
            btnPrime.Text = "Cost\n" + string.Format("{0:F2}", _primePrice);
            tbReason.Focus();
            InitPrice(_price);
        }

        private void MultiLanguage()
        {
            btnCancel.Text = GetResource.GetNamebyKey("CancelMessage");
            btnConfirm.Text = GetResource.GetNamebyKey("OK");
            btnFree.Text = GetResource.GetNamebyKey("Free");
            btnPrime.Text = GetResource.GetNamebyKey("ReturnPrime");
            btnReturn.Text = GetResource.GetNamebyKey("Return");
            btnAll.Text = GetResource.GetNamebyKey("All");
            groupBox1.Text = GetResource.GetNamebyKey("DisCount");
            groupBox3.Text = GetResource.GetNamebyKey("SetQ");
            lbDisReason.Text = GetResource.GetNamebyKey("DisReason");
        }

        /// <summary>
        /// Runs on Load. It checks right 5 directly, and otherwise asks for authorisation through
        /// AccessForm. Without it, setting DialogResult closes the modal form as cancelled.
        /// </summary>
        private void CheckAccess()
        {
            var isGranted = AccessBiz.CheckAccess(5);

            if (!isGranted)
            {
                var accessForm = new AccessForm(5);
                if (accessForm.ShowDialog() == DialogResult.OK)
                {
                    isGranted = true;
                }
                accessForm.Dispose();
            }

            if (isGranted)
            {
                groupBox1.Visible = true;
                // The quantity panel only appears for a dish line with more than one unit, or with
                // 0 units.
                groupBox3.Visible = _type == 1 && _dishQty != 1;
                btnConfirm.Visible = true;
                tbReason.Focus();
                OrdersBean.CountStaffId = StaffBean.StaffId;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        private void BtnConfirmClick(object sender, EventArgs e)
        {
            switch (_type)
            {
                case 1:
                    string reason = tbReason.Text;
                    // Stores the amount taken off, for example 20.00 full price and 15.00 entered
                    // gives a discount of 5.00.
                    decimal disCount = _primePrice - _tempPrice;
                    DisplayControlBiz.DisplayWrite(1, _tempPrice);
                    DishBiz.SetDishDisCount(_tempPrice, disCount, _id, reason, _defaultPrice, _dishQty, _selDishQty);
                    DelegateBiz.SendDish();
                    break;
                case 2:
                    OrdersBean.CountPrice = _primePrice - _tempPrice;
                    OrdersBean.CountReason = tbReason.Text;
                    break;
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnReturnClick(object sender, EventArgs e)
        {
            InitPrice(_price);
        }

        /// <summary>
        /// Sets the working price and redraws both boxes. The handlers are unhooked meanwhile so
        /// these writes do not start the recalculation handlers. Example: full price 20, price 15
        /// shows 15.00 and 75.0 in price mode, or 5.00 and 25.0 in discount mode.
        /// </summary>
        private void InitPrice(decimal price)
        {
            _tempPrice = price;
            tbPrice.TextChanged -= TbPriceTextChanged;
            tbPre.TextChanged -= TbPreTextChanged;
            if (_isPrice)
            {
                tbPrice.Text = string.Format("{0:F2}", _tempPrice);
                tbPre.Text = string.Format("{0:F1}", ToPercent(_tempPrice));
            }
            else
            {
                tbPrice.Text = string.Format("{0:F2}", _primePrice - _tempPrice);
                tbPre.Text = string.Format("{0:F1}", ToPercent(_primePrice - _tempPrice));
            }
            tbPrice.TextChanged += TbPriceTextChanged;
            tbPre.TextChanged += TbPreTextChanged;
            tbReason.Focus();
        }

        private void BtnFreeClick(object sender, EventArgs e)
        {
            InitPrice(0);
        }

        private void BtnPrimeClick(object sender, EventArgs e)
        {
            InitPrice(_primePrice);
        }

        /// <summary>
        /// Only when autocomplete is enabled and text is present, it refills the suggestion list
        /// from stored discount comments for this mode.
        /// </summary>
        private void TbReasonTextChanged(object sender, EventArgs e)
        {
            if (!Common.UseAutoComplete)
            {
                return;
            }
            if (string.IsNullOrEmpty(tbReason.Text))
            {
                return;
            }
            tbReason.TriggersEnabled = true;
            tbReason.Items.Clear();
            using (var table = CommentBiz.GetDiscountComment(tbReason.Text, _type))
            {
                if (table == null || table.Rows.Count == 0)
                {
                    return;
                }
                // At most five suggestions are offered.
                for (int i = 0; i < table.Rows.Count && i < 5; i++)
                {

                    tbReason.Items.Add(new AutoCompleteEntry(table.Rows[i]["Comment"].ToString(),
                        new[] { table.Rows[i]["Comment"].ToString() }));
                }
                tbReason.ShowList();
            }
        }

        private void SetCountFormLoad(object sender, EventArgs e)
        {
            CheckAccess();
        }

        /// <summary>
        /// Switching modes keeps _tempPrice and only changes how the boxes present it.
        /// </summary>
        private void BtPriceClick(object sender, EventArgs e)
        {
            btPrice.BackColor = System.Drawing.Color.Red;
            btDiscount.BackColor = System.Drawing.Color.DarkSlateBlue;
            gbInput.Text = @"Price";
            _isPrice = true;
            InitPrice(_tempPrice);
        }

        private void BtnDiscountClick(object sender, EventArgs e)
        {
            btPrice.BackColor = System.Drawing.Color.DarkSlateBlue;
            btDiscount.BackColor = System.Drawing.Color.Red;
            gbInput.Text = @"Discount";
            _isPrice = false;
            InitPrice(_tempPrice);
        }

        private void BtnOneClick(object sender, EventArgs e)
        {
            _selDishQty = 1;
            lbQty.Text = _selDishQty.ToString();
        }

        /// <summary>
        /// Never goes below 1.
        /// </summary>
        private void BtnSubClick(object sender, EventArgs e)
        {
            if (_selDishQty > 1)
            {
                _selDishQty--;
            }
            lbQty.Text = _selDishQty.ToString();
        }

        /// <summary>
        /// Never goes above the dish's quantity.
        /// </summary>
        private void BtnAddClick(object sender, EventArgs e)
        {
            if (_selDishQty < _dishQty)
            {
                _selDishQty++;
            }
            lbQty.Text = _selDishQty.ToString();
        }

        private void BtnAllClick(object sender, EventArgs e)
        {
            _selDishQty = _dishQty;
            lbQty.Text = _selDishQty.ToString();
        }

        /// <summary>
        /// Reads the price box as a price or as a discount amount, depending on the mode, and
        /// refreshes the percentage box. The handlers are unhooked during the update so the two
        /// boxes do not trigger each other.
        /// </summary>
        private void TbPriceTextChanged(object sender, EventArgs e)
        {
            tbPrice.TextChanged -= TbPriceTextChanged;
            tbPre.TextChanged -= TbPreTextChanged;
            string str = tbPrice.Text;
            if (str.Length == 0)
            {
                str = "0";
            }
            // Makes partial input such as "12." parse as 12.0 while the user is still typing.
            if (str.EndsWith("."))
            {
                str += "0";
            }
            decimal result;
            if (decimal.TryParse(str, out result))
            {
                if (_isPrice)
                {
                    _tempPrice = CutNumNoRound(result); 
                    tbPre.Text = string.Format("{0:F1}", ToPercent(_tempPrice));
                }
                else
                {
                    result = CutNumNoRound(result);
                    // In discount mode the typed number is the amount off, for example 20 full
                    // price and 4 typed gives a price of 16.
                    _tempPrice = _primePrice - result;
                    tbPre.Text = string.Format("{0:F1}", ToPercent(result));
                }
            }
            else
            {
                // Text that does not parse is replaced with the last valid value, unformatted.
                tbPrice.Text = _isPrice ? _tempPrice.ToString() : (_primePrice - _tempPrice).ToString();
            }
            tbPrice.TextChanged += TbPriceTextChanged;
            tbPre.TextChanged += TbPreTextChanged;
        }

        private void TbPreTextChanged(object sender, EventArgs e)
        {
            tbPrice.TextChanged -= TbPriceTextChanged;
            tbPre.TextChanged -= TbPreTextChanged;
            string str = tbPre.Text;
            if (str.Length == 0)
            {
                str = "0";
            }
            if (str.EndsWith("."))
            {
                str += "0";
            }
            decimal result;
            if (decimal.TryParse(str, out result))
            {
                if (_isPrice)
                {
                    // Percent of the full price, truncated, for example 50 of 19.99 is 9.995,
                    // which gives 9.99.
                    _tempPrice = CutNumNoRound(result * _primePrice / 100);
                    tbPrice.Text = string.Format("{0:F2}", _tempPrice);
                }
                else
                {
                    // The percentage is read as percent off. For example, 50 off 19.99 gives a
                    // price of 9.99, and the price box shows 10.00 off.
                    _tempPrice = CutNumNoRound((100 - result) * _primePrice / 100);
                    tbPrice.Text = string.Format("{0:F2}", _primePrice - _tempPrice);
                }
            }
            else
            {
                tbPre.Text = string.Format("{0:F1}", _isPrice ? ToPercent(_tempPrice) : ToPercent(_primePrice - _tempPrice));
            }
            tbPrice.TextChanged += TbPriceTextChanged;
            tbPre.TextChanged += TbPreTextChanged;
        }

        private decimal ToPercent(decimal value)
        {
            // A full price of 0 gives 0 instead of dividing by zero.
            return _primePrice == 0 ? 0 : value / _primePrice * 100;
        }

        /// <summary>
        /// Truncates to two decimals without rounding by cutting the text form. For example, 9.995
        /// becomes 9.99 and -1.239 becomes -1.23. Any exception returns the value unchanged.
        /// </summary>
        private decimal CutNumNoRound(decimal value)
        {
            decimal pd;
            try
            {
                string temp = value.ToString();
                // Pads whole numbers and one-digit fractions so the two-character Substring cannot
                // run short; for example, "7" becomes "7.00000000" and "2.5" becomes "2.500".
                if (temp.IndexOf('.') == -1)
                    temp += ".00000000";
                else if (temp.Substring(temp.IndexOf('.')).Length <= 2)
                    temp += "00";
                string[] str = temp.Split('.');
                pd = Convert.ToDecimal(str[0] + "." + str[1].Substring(0, 2));
            }
            catch (Exception)
            {
                pd = value;
            }
            return pd;
        }
    }
}
