/*
 * Settles payment for a table order in a modal dialog. It loads the order's dishes and totals from
 * the shared OrdersBean, lets staff enter amounts for each pay type, recomputes the change after
 * every edit and, on OK, records the payment and runs the follow-up steps. Each money property
 * setter stores its value and rewrites its row in lvPrice or lvPay, so totals must go through the
 * properties to stay on screen. Payments live in two places: the Input* fields, used for display
 * and arithmetic, and the OrdersBean.DtPayType rows, which ChangeCash and PayOrder keep in step
 * and PayOrder submits. Choosing seats narrows the menu and totals to those seats, and the colours
 * of btnPayDc and btnPrint act as toggles that the change calculation and PayOrder read.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using EposControl;
#endregion

namespace Epos_old.Forms
{
    public partial class TableCashForm : Form
    {
        /// <summary>
        /// Saved order id. A value of 0 means the order is not saved yet: the menu is then read by
        /// OrdersBean.OrderId, and PayOrder creates the saved order and stores its id here.
        /// </summary>
        private int _trueOrderId;

        /// <summary>
        /// Undiscounted cost of the current selection (the whole order or the chosen seats). VAT
        /// scaling and the discount rate divide by it, so both are skipped while it is 0.
        /// </summary>
        private decimal _realPrice;

        /// <summary>
        /// VAT of the undiscounted selection. The displayed Vat is this value scaled by the share
        /// of the cost left after discounts.
        /// </summary>
        private decimal _realVat;

        private decimal _subTotal;
        private decimal _vat;
        private decimal _depositPrice;
        private decimal _serviceCharge;
        private decimal _serviceFee;
        private decimal _discount;
        private decimal _pointDiscount;
        private decimal _discountD;
        /// <summary>
        /// Amount already paid earlier on this order. TotalCash counts it only while no seats are
        /// selected.
        /// </summary>
        private decimal _exCash;

        private decimal _change;
        private decimal _inputCash;
        private decimal _inputRecharge;
        private decimal _inputJustEat;
        private decimal _inputVoucher;
        private decimal _inputCredit;
        private decimal _inputCard;
        private decimal _inputWebCredit;

        /// <summary>
        /// Amount due including service charge, service fee and deposit, minus discounts.
        /// OrderChange compares payments against this while btnPayDc is red.
        /// </summary>
        private decimal _totalCost;

        /// <summary>
        /// Amount due without service charge, service fee or deposit. Its lvPay row shows this
        /// value plus the deposit.
        /// </summary>
        private decimal _totalCostExDc;

        /// <summary>
        /// True only when the form is built with the parameterless constructor. It makes PayOrder
        /// queue the order for the kitchen and notify the kitchen hosts.
        /// </summary>
        private readonly bool _isSendKitchen;

        /// <summary>
        /// Three separate separator rows are needed because one ListViewItem instance cannot be
        /// placed in a ListView more than once.
        /// </summary>
        private readonly ListViewItem _lviSp3 = new ListViewItem(new[] {"=================", "====="},
            -1,
            Color.Empty,
            Color.Empty,
            new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))));

        private readonly ListViewItem _lviSp4 = new ListViewItem(new[] {"=================", "====="},
            -1,
            Color.Empty,
            Color.Empty,
            new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))));

        private readonly ListViewItem _lviSp5 = new ListViewItem(new[] {"=================", "====="},
            -1,
            Color.Empty,
            Color.Empty,
            new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))));

        /// <summary>
        /// lvPrice rows have three cells to match its three columns: a blank first cell, the label,
        /// and the amount in cell 2, which the setters rewrite.
        /// </summary>
        private readonly ListViewItem _lviSubTotal = new ListViewItem(new[] {"", "SubTotal", "0.00"}, -1);

        private readonly ListViewItem _lviVat = new ListViewItem(new[] {"", "Vat", "0.00"}, -1);

        private readonly ListViewItem _lviDc = new ListViewItem(new[] {"", "Service Charge", "0.00"}, -1);

        private readonly ListViewItem _lviServiceFee = new ListViewItem(new[] {"", "Online Service Fee", "0.00"}, -1);

        private readonly ListViewItem _lviDepositPrice = new ListViewItem(new[] {"", "Deposit Return Scheme", "0.00"},
            -1);

        private readonly ListViewItem _lviDiscount = new ListViewItem(new[] {"", "Discount", "0.00"}, -1);

        private readonly ListViewItem _lviPointDiscount = new ListViewItem(new[] {"", "Discount by point", "0.00"}, -1);

        private readonly ListViewItem _lviDiscountD = new ListViewItem(new[] {"", "Discount by dish", "0.00"}, -1);

        /// <summary>
        /// lvPay rows have two cells to match its two columns, with the amount in cell 1.
        /// </summary>
        private readonly ListViewItem _lviPayMent = new ListViewItem(new[] {"Payment", "0.00"}, -1);

        /// <summary>
        /// The payment breakdown rows start with the list's cream background. The Input* setters
        /// for cash, bonus, online payment, card and web credit turn a row red while its amount is
        /// non-zero.
        /// </summary>
        private readonly ListViewItem _lviPCash = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>Cash", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviPVoucher = new ListViewItem(new[]
        {
            new
                ListViewItem.ListViewSubItem(null, " >>Bonus", SystemColors.WindowText,
                    Color.FromArgb(255, 255, 193),
                    new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviPCcredit = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>Online Payment", SystemColors.WindowText,
                Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviPJustEat = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>JustEat", SystemColors.WindowText,
                Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviPCard = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>Credit Card", SystemColors.WindowText,
                Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviPWebCredit = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>Web Credit", SystemColors.WindowText,
                Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviRecharge = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, " >>Recharge Card", SystemColors.WindowText,
                Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)))),
        }, -1);
        /// <summary>
        /// Shows ExCash, the amount paid before this form opened.
        /// </summary>
        private readonly ListViewItem _lviPrePay = new ListViewItem(new[] {"Previous Payment", "0.00"}, -1);

        private readonly ListViewItem _lviTotal = new ListViewItem(new[] {
            new ListViewItem.ListViewSubItem(null, "Total", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
            new ListViewItem.ListViewSubItem(null, "0.00", SystemColors.WindowText, Color.FromArgb(255, 255, 193),
                new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)))),
        }, -1);

        private readonly ListViewItem _lviServiceCharge = new ListViewItem(new[] {"Service Charge", "0.00"}, -1);

        private readonly ListViewItem _lviTotalT = new ListViewItem(new[] {"Total EXCL Service charge", "0.00"}, -1);
        private readonly ListViewItem _lviChange = new ListViewItem(new[] {"Change", "0.00"}, -1);

        /// <summary>
        /// Seats chosen for a partial payment; an empty list means the whole order. After a seat
        /// selection it is the same list object as TableBean.SeatNoList, so clearing one clears the
        /// other.
        /// </summary>
        private List<int> _seatList = new List<int>();

        /// <summary>
        ///     Table orders
        /// </summary>
        public TableCashForm()
            : this(0)
        {
            // Runs after this(0) has finished Init and set the flag to false, so the final value
            // here is true.
            _isSendKitchen = true;
        }

        public TableCashForm(int orderId)
        {
            InitializeComponent();
            // Puts the shared row objects into both lists. The property setters rewrite only those
            // row objects, so the lists then show whatever values Init writes.
            InitLv();
            // Must be set before Init, which uses this id to choose between loading a saved order
            // and the pending order.
            _trueOrderId = orderId;
            Init();
            _isSendKitchen = false;
        }

        private void InitLv()
        {
            // lvPrice lists the cost breakdown; the discount rows appear after the charges they
            // reduce.
            lvPrice.Items.AddRange(new[]
            {
                _lviSubTotal,
                _lviVat,
                _lviDc,
                _lviDepositPrice,
                _lviServiceFee,
                _lviDiscount,
                _lviPointDiscount,
                _lviDiscountD
            });

            // lvPay lists the payment breakdown, then the totals and change, with Total last under
            // its own separator.
            lvPay.Items.AddRange(new[]
            {
                _lviSp3, _lviPayMent, _lviPCash, _lviPVoucher, _lviPCcredit, _lviPJustEat, _lviPCard, _lviPWebCredit, _lviRecharge,
                _lviPrePay,
                _lviSp4, _lviTotalT, _lviServiceCharge, _lviChange, _lviSp5, _lviTotal
            });
        }

        /// <summary>
        /// Write-only: nothing reads the subtotal back. The setter only keeps the lvPrice row
        /// current.
        /// </summary>
        private decimal SubTotal
        {
            set
            {
                _subTotal = value;
                _lviSubTotal.SubItems[2].Text = string.Format("{0:F2}", _subTotal);
            }
        }

        private decimal Vat
        {
            set
            {
                _vat = value;
                _lviVat.SubItems[2].Text = string.Format("{0:F2}", _vat);
            }
            get { return _vat; }
        }

        /// <summary>
        /// One value fills two rows, the Service Charge line in lvPay and the matching line in
        /// lvPrice.
        /// </summary>
        private decimal ServiceCharge
        {
            set
            {
                _serviceCharge = value;
                _lviServiceCharge.SubItems[1].Text = _lviDc.SubItems[2].Text = string.Format("{0:F2}", _serviceCharge);
            }
            get { return _serviceCharge; }
        }

        private decimal ServiceFee
        {
            set
            {
                _serviceFee = value;
                _lviServiceFee.SubItems[2].Text = string.Format("{0:F2}", _serviceFee);
            }
            get { return _serviceFee; }
        }

        private decimal DepositPrice
        {
            set
            {
                _depositPrice = value;
                _lviDepositPrice.SubItems[2].Text = string.Format("{0:F2}", _depositPrice);
            }
            get { return _depositPrice; }
        }

        /// <summary>
        /// Shows a positive discount with a leading minus and a non-positive one as its negation.
        /// For example, 4 shows as -4.00 and -4 shows as 4.00. PointDiscount and DiscountD format
        /// the same way.
        /// </summary>
        private decimal Discount
        {
            set
            {
                _discount = value;
                _lviDiscount.SubItems[2].Text = _discount <= 0
                    ? string.Format("{0:F2}", -_discount)
                    : string.Format("-{0:F2}", _discount);
            }
            get { return _discount; }
        }

        private decimal PointDiscount
        {
            set
            {
                _pointDiscount = value;
                _lviPointDiscount.SubItems[2].Text = _pointDiscount <= 0
                    ? string.Format("{0:F2}", -_pointDiscount)
                    : string.Format("-{0:F2}", _pointDiscount);
            }
            get { return _pointDiscount; }
        }

        private decimal DiscountD
        {
            set
            {
                _discountD = value;
                _lviDiscountD.SubItems[2].Text = _discountD <= 0
                    ? string.Format("{0:F2}", -_discountD)
                    : string.Format("-{0:F2}", _discountD);
            }
        }

        /// <summary>
        /// Write-only: TotalCash reads the field directly. The setter keeps the Previous Payment
        /// row current.
        /// </summary>
        private decimal ExCash
        {
            set
            {
                _exCash = value;
                _lviPrePay.SubItems[1].Text = string.Format("{0:F2}", _exCash);
            }
        }

        /// <summary>
        /// The setter ignores the value it is given and always recomputes the change. Code
        /// therefore assigns 0 after any change to payments or totals, purely to refresh the
        /// change, the row and the OK button.
        /// </summary>
        private decimal OrderChange
        {
            get { return _change; }
            set
            {
                // A red btnPayDc means the service charge is to be paid now, so the change is
                // measured against TotalCost. Otherwise it is measured against the total without
                // service charge plus the deposit. For example, with TotalCost 23.50 and TotalCash
                // 30, the change is 6.50.
                value = btnPayDc.BackColor != Color.Red
                    ? TotalCash - TotalCostExDc - DepositPrice
                    : TotalCash - TotalCost;
                _change = value;
                _lviChange.SubItems[1].Text = string.Format("{0:F2}", _change);
                // Zero or more means fully paid, and the OK button turns green. A negative value
                // means money is still owed, and the button turns red with the not-paid-in-full
                // text.
                if (_change >= 0)
                {
                    btnOK.Text = string.Format("{0}\n\n{1}", Epos_Resource.GetResource.GetNamebyKey("OK"),
                        Epos_Resource.GetResource.GetNamebyKey("OKPaidFull"));
                    btnOK.BackColor = Color.LimeGreen;
                }
                else
                {
                    btnOK.Text = string.Format("{0}\n\n{1}", Epos_Resource.GetResource.GetNamebyKey("OK"),
                        Epos_Resource.GetResource.GetNamebyKey("OKNotPaidFull"));
                    btnOK.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Unlike the other Input* setters, this one leaves the row colour unchanged. It still
        /// updates the customer display: the order total when the amount is 0 and the total is
        /// positive, otherwise the recharge amount.
        /// </summary>
        private decimal InputRecharge
        {
            get { return _inputRecharge; }
            set
            {
                _inputRecharge = value;
                _lviRecharge.SubItems[1].Text = string.Format("{0:F2}", _inputRecharge);
                if (_inputRecharge == 0)
                {
                    if (TotalCost > 0)
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                }
                else
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputRecharge);
            }
        }

        /// <summary>
        /// Also drives the customer display. A cash amount of 0 shows the order total (only when it
        /// is positive); any other amount shows that amount as a cash payment.
        /// </summary>
        private decimal InputCash
        {
            get { return _inputCash; }
            set
            {
                _inputCash = value;
                _lviPCash.SubItems[1].Text = string.Format("{0:F2}", _inputCash);

                // The comparison uses the incoming value, the same amount just stored in the
                // field.
                _lviPCash.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCash == 0)
                {
                    if (TotalCost > 0)
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                }
                else
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCash);
            }
        }

        /// <summary>
        /// Amounts for this pay type, like bonus and web credit, change only the row and never the
        /// customer display.
        /// </summary>
        private decimal InputJustEat
        {
            get { return _inputJustEat; }
            set
            {
                _inputJustEat = value;
                _lviPJustEat.SubItems[1].Text = string.Format("{0:F2}", _inputJustEat);
                _lviPJustEat.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
            }
        }

        private decimal InputVoucher
        {
            get { return _inputVoucher; }
            set
            {
                _inputVoucher = value;
                _lviPVoucher.SubItems[1].Text = string.Format("{0:F2}", _inputVoucher);
                _lviPVoucher.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
            }
        }

        private decimal InputCredit
        {
            get { return _inputCredit; }
            set
            {
                _inputCredit = value;
                _lviPCcredit.SubItems[1].Text = string.Format("{0:F2}", _inputCredit);
                _lviPCcredit.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCredit == 0)
                {
                    if (TotalCost > 0)
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                }
                else
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCredit);
            }
        }

        private decimal InputCard
        {
            get { return _inputCard; }
            set
            {
                _inputCard = value;
                _lviPCard.SubItems[1].Text = string.Format("{0:F2}", _inputCard);
                _lviPCard.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCard == 0)
                {
                    if (TotalCost > 0)
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                }
                else
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCard);
            }
        }

        private decimal InputWebCredit
        {
            get { return _inputWebCredit; }
            set
            {
                _inputWebCredit = value;
                _lviPWebCredit.SubItems[1].Text = string.Format("{0:F2}", _inputWebCredit);
                _lviPWebCredit.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
            }
        }

        /// <summary>
        /// Sums every payment source. The previous payment is left out while seats are selected,
        /// because a seat payment covers only the selected seats' share.
        /// </summary>
        private decimal TotalCash
        {
            get
            {
                if (_seatList.Count > 0)
                    return _inputCard + _inputCash + _inputJustEat + _inputCredit + _inputVoucher + _inputWebCredit +
                           _inputRecharge;
                else
                    return _inputCard + _inputCash + _inputJustEat + _inputCredit + _inputVoucher + _inputWebCredit +
                           _exCash + _inputRecharge;
            }
        }

        /// <summary>
        /// Besides the Total row, every assignment rewrites the order total on the customer
        /// display.
        /// </summary>
        private decimal TotalCost
        {
            get { return _totalCost; }
            set
            {
                _totalCost = value;
                _lviTotal.SubItems[1].Text = string.Format("{0:F2}", _totalCost);
                DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, _totalCost);
            }
        }

        /// <summary>
        /// The displayed figure adds DepositPrice, so DepositPrice must be set before this property
        /// for the row to be right, as InitPrice and BtnSeatNoClick do.
        /// </summary>
        private decimal TotalCostExDc
        {
            get { return _totalCostExDc; }
            set
            {
                _totalCostExDc = value;
                _lviTotalT.SubItems[1].Text = string.Format("{0:F2}", _totalCostExDc + DepositPrice);
            }
        }

        /// <summary>
        /// Loads the state in a fixed order: config flags, a cleared PayBean, saved order details
        /// when there is an id, button states, existing payments, then menu and prices.
        /// </summary>
        private void Init()
        {
            // Configuration entry 113 decides whether the recharge card button appears. A null
            // flag, or any value other than 1, leaves it hidden.
            if (!LocalBean.Gc(113, "IntFlag").Equals(DBNull.Value))
            {
                if (Convert.ToInt32(LocalBean.Gc(113, "IntFlag")).Equals(1))
                    btRecharge.Visible = true;
            }
            
            // Clears payment data left from an earlier payment before anything reads or fills
            // PayBean.
            PayBean.ClearPayBean();
            if (_trueOrderId != 0)
            {
                // Called for saved orders only, before InitPayType and InitOrderDetail read
                // OrdersBean.
                OrderBiz.GetRealOrderDetail(_trueOrderId);
            }
            // DarkSlateBlue means "print on payment"; BtnPrintClick toggles it to red to skip
            // printing.
            btnPrint.BackColor = Color.DarkSlateBlue;
            btnVoucher.Enabled = Common.IsUseBonus;
            InitPayType();
            InitOrderDetail();
        }
 
        /// <summary>
        /// Refreshes the header labels, the menu and all prices for the whole order. BtnAllClick
        /// and an empty seat selection reuse it to drop back from seat totals.
        /// </summary>
        private void InitOrderDetail()
        {
            lbStaff.Text = StaffBean.StaffName;
            // Sets the first time display at once, so the label is filled before the timer's first
            // one-second tick.
            lbTime.Text = string.Format("{0}\n{1:D2}:{2:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, DateTime.Now.Minute);
            InitMenu();
            InitPrice();
            // The service-charge payment toggle is only offered for order type 2.
            btnPayDc.Visible = OrdersBean.OrderType == 2;
        }

        private void InitMenu()
        {
            // Saved orders are read with mode 2 by the saved id, pending orders with mode 1 by
            // OrdersBean.OrderId. The empty last argument means no seat filter.
            List<OrderMenuItem> list = _trueOrderId != 0
                ? NewMenuBiz.GetOrderMenuList(_trueOrderId.ToString(), 2, false, "")
                : NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, false, "");
            lvMenu.ClearItem();
            foreach (OrderMenuItem item in list)
            {
                lvMenu.AddItem(item, true);
            }
        }

        /// <summary>
        /// Makes sure DtPayType has its three columns, then replays existing payment rows into the
        /// Input* properties, so a reopened order shows what was already entered.
        /// </summary>
        private void InitPayType()
        {
            // DtPayType is shared through OrdersBean, so the columns are added only the first time
            // and later visits reuse them.
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", Type.GetType("System.Int32"));
                OrdersBean.DtPayType.Columns.Add("Amount", Type.GetType("System.Decimal"));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", Type.GetType("System.String"));
            }
            // Amounts are added rather than assigned, so several rows of one type add up. For
            // example, two cash rows of 10 and 5 give InputCash 15. Pay types outside 1 to 7 are
            // ignored.
            if (OrdersBean.DtPayType.Rows.Count > 0)
            {
                for (var i = 0; i < OrdersBean.DtPayType.Rows.Count; i++)
                {
                    var temp = Convert.ToDecimal(OrdersBean.DtPayType.Rows[i]["Amount"]);
                    switch (Convert.ToInt32(OrdersBean.DtPayType.Rows[i]["PayType"]))
                    {
                        case 1:
                            InputCash += temp;
                            break;
                        case 2:
                            InputJustEat += temp;
                            break;
                        case 3:
                            InputVoucher += temp;
                            break;
                        case 4:
                            InputCredit += temp;
                            break;
                        case 5:
                            InputCard += temp;
                            break;
                        case 6:
                            InputWebCredit += temp;
                            break;
                       case 7:
                            InputRecharge += temp;
                            break;
                    }
                }
            }
            else
            {
                // An empty table gets a zero cash row, which provides the Rows[0] that PayOrder
                // reads and updates.
                DataRow dr = OrdersBean.DtPayType.NewRow();
                dr["PayType"] = 1;
                dr["Amount"] = 0;
                OrdersBean.DtPayType.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Computes every displayed total for the whole order from OrdersBean. The discount is set
        /// before Vat and both totals because they subtract it.
        /// </summary>
        private void InitPrice()
        {
            ExCash = OrdersBean.ExistCash;
            DiscountD = OrdersBean.OrderDishDisCount;
            // The discount follows from the rate. For example, OrderCost 40 with CountRate 0.9
            // gives a Discount of 4.
            Discount = OrdersBean.OrderCost*(1 - OrdersBean.CountRate);
            PointDiscount = OrdersBean.PointRedeem;
            SubTotal = OrdersBean.OrderCost + OrdersBean.OrderDishDisCount;
            _realPrice = OrdersBean.OrderCost;
            _realVat = OrdersBean.OrderVat;
            // VAT is scaled by the share of cost left after discounts. For example, VAT 8 on cost
            // 40 with Discount 4 and no points gives 8 × 36 / 40 = 7.20. A zero cost gives 0
            // instead of dividing by zero.
            Vat = _realPrice != 0 ? (_realVat*(_realPrice - Discount - PointDiscount)/_realPrice) : 0;
            ServiceCharge = OrdersBean.DeliveryCharge;
            ServiceFee = OrdersBean.ServiceFee;
            DepositPrice = OrdersBean.OrderDepositPrice;
            // Continuing the example with no charges, fee or deposit: 40 - 4 = 36.
            TotalCost = OrdersBean.OrderCost + ServiceCharge + ServiceFee + DepositPrice - Discount - PointDiscount;
            TotalCostExDc = OrdersBean.OrderCost - Discount - PointDiscount;
            // Refreshes the change and the OK button once all totals are in place.
            OrderChange = 0;
        }

        /// <summary>
        /// The button caption is the amount, so the 5, 10, 20, 50 and 100 buttons share this
        /// handler and each adds its value to any cash already entered.
        /// </summary>
        private void BtnMNumClick(object sender, EventArgs e)
        {
            var price = Convert.ToDecimal(((Button) sender).Text);
            InputCash += price;
            OrderChange = 0;
        }

        /// <summary>
        /// Adds exactly what is still owed, or takes off any excess. For example, a change of
        /// -12.30 raises cash by 12.30, after which the recomputed change is 0.
        /// </summary>
        private void BtnFullClick(object sender, EventArgs e)
        {
            InputCash -= OrderChange;
            OrderChange = 0;
        }

        /// <summary>
        /// Opens the number pad seeded with the current cash. On OK the typed figure replaces the
        /// cash amount instead of being added to it.
        /// </summary>
        private void BtnInputClick(object sender, EventArgs e)
        {
            var priceForm = new PriceForm(InputCash);
            DialogResult dr = priceForm.ShowDialog();
            priceForm.Dispose();
            if (dr != DialogResult.OK)
                return;
            InputCash = TempInputBean.TempInputNum;
            OrderChange = 0;
        }

        private void BtnMClearClick(object sender, EventArgs e)
        {
            InputCash = 0;
            OrderChange = 0;
        }

        /// <summary>
        /// The charge is taken off TotalCost before ServiceCharge is zeroed, because zeroing it
        /// first would leave the old charge inside the total.
        /// </summary>
        private void BtnFreeClick(object sender, EventArgs e)
        {
            TotalCost -= ServiceCharge;
            ServiceCharge = 0;
            OrderChange = 0;
        }

        /// <summary>
        /// Seeds CustomerBean.Charge with the current charge for ServiceChargeForm and reads the
        /// result back from it after OK.
        /// </summary>
        private void BtnSetDcClick(object sender, EventArgs e)
        {
            CustomerBean.Charge = ServiceCharge;
            var sc = new ServiceChargeForm(_trueOrderId != 0);
            DialogResult dr = sc.ShowDialog();
            sc.Dispose();
            if (dr != DialogResult.OK)
                return;
            // Only the difference is added, so the total moves from the old charge to the new one.
            // For example, going from 2 to 3.50 adds 1.50.
            TotalCost += CustomerBean.Charge - ServiceCharge;
            ServiceCharge = CustomerBean.Charge;
            if (_seatList.Count > 0)
            {
                // Splits the charge evenly across the selected seats, rounded to 2 places. For
                // example, 10 over 3 seats stores 3.33 for each seat.
                var dcTemp = Decimal.Round(ServiceCharge/_seatList.Count, 2);
                for (var i = 0; i < _seatList.Count; i++)
                {
                    TableBiz.UpdateSeatServiceCharge(_trueOrderId, _seatList[i], dcTemp);
                }
            }

            OrderChange = 0;
            // Reset after use so the value does not carry into the next dialog.
            CustomerBean.Charge = 0;
        }

        /// <summary>
        /// Opens OrderTimeForm and disposes it afterwards. Its result is not read, and no totals
        /// are recalculated.
        /// </summary>
        private void BtnTimeClick(object sender, EventArgs e)
        {
            var odt = new OrderTimeForm(1);
            odt.ShowDialog();
            odt.Dispose();
        }

        /// <summary>
        /// Skipped when the cost is 0, since the rate calculation divides by _realPrice.
        /// </summary>
        private void BtnDisCountClick(object sender, EventArgs e)
        {
            if (_realPrice == 0)
                return;
            var sc = new SetCountForm(TotalCostExDc, _realPrice);
            DialogResult dr = sc.ShowDialog();
            sc.Dispose();
            if (dr != DialogResult.OK)
                return;
            // Turns the fixed discount read from OrdersBean.CountPrice, plus the point discount,
            // into a rate. For example, cost 40 with CountPrice 4 and points 2 gives 1 - 6/40 =
            // 0.85, so TotalCostExDc becomes 34.
            OrdersBean.CountRate = 1 - (OrdersBean.CountPrice + PointDiscount)/_realPrice;
            Vat = _realVat*OrdersBean.CountRate;
            TotalCostExDc = _realPrice*OrdersBean.CountRate;
            // The charges, fee and deposit are added back on top of the discounted cost.
            TotalCost = TotalCostExDc + ServiceCharge + ServiceFee + DepositPrice;
            Discount = OrdersBean.CountPrice;
            OrderChange = 0;
        }

        /// <summary>
        /// Red means skip printing; PayOrder prints only while the colour is DarkSlateBlue.
        /// </summary>
        private void BtnPrintClick(object sender, EventArgs e)
        {
            btnPrint.BackColor = btnPrint.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            PayOrder();
        }

        /// <summary>
        /// Switches whether the service charge counts toward the amount due now, then recomputes
        /// the change against the other total.
        /// </summary>
        private void BtnPayDcClick(object sender, EventArgs e)
        {
            btnPayDc.BackColor = btnPayDc.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
            OrderChange = 0;
        }

        /// <summary>
        /// Clears the customer display and cancels the dialog without recording anything.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DisplayControlBiz.DisplayClear();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies the current totals and payments into PayBean, rounded to 2 places, for PayOrder
        /// and the order services to use.
        /// </summary>
        private void InitPayBean()
        {
            PayBean.OrderId = OrdersBean.OrderId;
            PayBean.Discount = Decimal.Round(Discount, 2);
            PayBean.PointDiscount = Decimal.Round(PointDiscount, 2);
            PayBean.OrderCost = Decimal.Round(TotalCost, 2);
            PayBean.OrderVat = Decimal.Round(Vat, 2);
            PayBean.OrderDepositPrice = Decimal.Round(DepositPrice, 2);
            PayBean.PayCost = Decimal.Round(TotalCash, 2);
            // A shortfall is stored as zero change, never as a negative amount.
            PayBean.PayChange = OrderChange < 0 ? 0 : Decimal.Round(OrderChange, 2);
            PayBean.DeliveryCharge = Decimal.Round(ServiceCharge, 2);
            // Customer credit is recorded only for orders that have a customer.
            if (OrdersBean.CustomerId == 0)
                return;
            PayBean.Credit = Decimal.Round(InputCredit, 2);
        }

        /// <summary>
        ///     Pay Order
        /// </summary>
        private void PayOrder()
        {
            // updateOrder records whether the order was already saved before this payment, which
            // PayOrder later uses to decide whether to send the customer message.
            var updateOrder = false;
            // The service charge is marked paid when its toggle is on, the order is type 2 and the
            // change is not positive.
            var isPayDc = btnPayDc.BackColor == Color.Red && OrdersBean.OrderType == 2 && OrderChange <= 0;
            var payDcFlag = "1";
            var seatNoStr = "";
            // Joins the seat numbers with commas. For example, seats 1 and 3 give "1,3". An empty
            // string means the whole order.
            for (var i = 0; i < _seatList.Count; i++)
            {
                if (i == 0)
                    seatNoStr = _seatList[i].ToString();
                else
                {
                    seatNoStr = seatNoStr + "," + _seatList[i].ToString();
                }
            }
            // Configuration entry 79 can also force the service-charge step. This happens when its
            // float flag is set, its int flag equals a boxed Int16 1, the total without service
            // charge exceeds the float threshold, and no service charge is set. Flag "2" is then
            // passed instead of "1".
            if (!LocalBean.Gc(79, "FloatFlag").Equals(DBNull.Value)
                && LocalBean.Gc(79, "IntFlag").Equals((Int16) 1)
                && TotalCostExDc > Convert.ToDecimal(LocalBean.Gc(79, "FloatFlag"))
                && ServiceCharge == 0)
            {
                payDcFlag = "2";
                isPayDc = true;
            }
            // PayBean is filled before the pay type rows are adjusted, so PayBean.PayChange
            // reflects the change at this moment.
            InitPayBean();
            // Decided by OrdersBean.RealOrderId rather than by this form's id, and used to choose
            // the steps that only a first payment takes.
            bool isNewOrder = OrdersBean.RealOrderId == 0;
            // A saved order with a single row, negative cash and no change drops its rows
            // entirely. In every other case Rows[0] must exist, which InitPayType ensures.
            if (OrdersBean.RealOrderId != 0 && OrdersBean.DtPayType.Rows.Count == 1
                && InputCash < 0 && OrderChange == 0)
                OrdersBean.DtPayType.Rows.Clear();
            else if (!OrdersBean.DtPayType.Rows[0]["PayType"].Equals(1))
            {
                // When the first row is not cash, a cash row is inserted at the front. This keeps
                // row 0 as the cash row that the update branch below writes to.
                DataRow rows = OrdersBean.DtPayType.NewRow();
                rows["PayType"] = 1;
                rows["Amount"] = string.Format("{0:F2}", InputCash);
                rows["ReferenceNum"] = 0;
                OrdersBean.DtPayType.Rows.InsertAt(rows, 0);
            }
            else
            {
                // The cash amount is written as a 2-place string into the decimal column of row 0.
                OrdersBean.DtPayType.Rows[0]["Amount"] = string.Format("{0:F2}", InputCash);
            }
            if (OrdersBean.CustomerId != 0 && OrdersBean.CustomerPhoneId != 0)
            {
                CustomerBiz.UpdateCustomerPhone(OrdersBean.CustomerId, OrdersBean.CustomerPhoneId);
            }
            // Stores the chosen delivery charge on the customer's address, only for type 2 orders
            // with an address and a non-zero charge.
            if (OrdersBean.OrderType == 2 && OrdersBean.CustomerAddressId != 0 &&
                PayBean.DeliveryCharge != 0)
            {
                CustomerBiz.UpdateAddressDc(OrdersBean.CustomerAddressId, PayBean.DeliveryCharge);
            }
            // The parameterless PayOrders call saves a new order and returns its id. If it returns
            // 0, nothing below runs and the form stays open.
            if (_trueOrderId == 0)
            {
                PayBean.RealOrderId = OrderBiz.PayOrders();
                _trueOrderId = PayBean.RealOrderId;
            }
            else
            {
                updateOrder = true;
            }

            // Every step that records or follows up a payment requires a saved order id.
            if (_trueOrderId != 0)
            {
                PayBean.RealOrderId = _trueOrderId;
                // Recharge card use is confirmed only now, because it needs the saved order id.
                if (InputRecharge > 0)
                {
                    string code;
                    decimal balance;
                   bool rechargeResult = OrderBiz.UseRechargeCard(_trueOrderId, out code, out balance);
                    // Looks up the first pay type 7 row so it can be removed if the card payment
                    // is refused.
                    DataRow[] drs = OrdersBean.DtPayType.Select("PayType=7");
                   // On failure, the card amount is taken out of the rows, the display and
                   // PayBean, so the payment below goes ahead with the remaining amounts.
                   if (!rechargeResult)
                   {
                       MessageBox.Show("Use Recharge Card Failed: " + code, "Error");
                       if (drs.Length > 0)
                       {
                           OrdersBean.DtPayType.Rows.Remove(drs[0]);
                       }
                       InputRecharge = 0;
                       OrderChange = 0;
                       InitPayBean();
                   }
                }
                // Submits every pay type row together with the clamped change and the discount
                // reason.
                OrderBiz.PayOrders(_trueOrderId, OrdersBean.DtPayType, PayBean.PayChange,
                    OrdersBean.CountReason);
                // Without a seat selection, the service charge is recorded for the whole order.
                if (seatNoStr == "")
                {
                    TableBiz.UpdateServiceCharge(_trueOrderId, PayBean.DeliveryCharge);
                }
                // Seats are marked paid only when the rounded change is zero or more, that is,
                // when the selected seats were fully covered.
                if (_seatList.Count > 0 && Decimal.Round(OrderChange, 2) >= 0)
                {
                    TableBiz.UpdateSeatPayStatu(_trueOrderId, _seatList);
                }
                // When the order's cost check passes, all seats are marked paid and the order's
                // table is given status 1.
                if (OrderBiz.CheckOrderCost(_trueOrderId))
                {
                    TableBiz.UpdateSeatPayStatu(_trueOrderId);
                    var tableId = TableBiz.GetTableIdByOrderId(_trueOrderId.ToString());
                    TableBiz.ChangeTableStatu(1, tableId);
                }
                // Passes the flag chosen above: "1" when the toggle applied, "2" when the
                // configuration threshold applied.
                if (isPayDc)
                    OrderBiz.OrderPayDc(_trueOrderId, payDcFlag);
                // Only a first payment fetches a trace number, links any web order, sends the
                // message and submits the temporary trace number.
                if (isNewOrder)
                {
                    var traceNum = GetTraceNum();
                    if (OrdersBean.IsWebOrder)
                    {
                        OrdersDao.UpdateTrace(PayBean.RealOrderId, OrdersBean.WebOrderId);
                    }
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                    {
                        Phone = traceNum,
                        PlanId = -2,
                        StaffId = OrdersBean.WebOrderId,
                        OrderId = PayBean.RealOrderId,
                        Email = MessageBean.Email,
                        EmailText = string.Format("{0}&{1}&{2}", PayBean.OrderCost, PayBean.DeliveryCharge, MessageBean.CustomerName),
                        MessagText = "2"
                    });
                    BonusBiz.SubmitCashTempTrackNum(OrdersBean.TempTraceNum, traceNum);
                }
                // The shared pay type rows are cleared so the next order starts with an empty
                // table.
                OrdersBean.DtPayType.Rows.Clear();
          
                #region Lock Kitchen Control

                // Queues the order for the kitchen, then sends "orderId|" to each kitchen host
                // listed. For example, order 57 sends "57|".
                if (_isSendKitchen)
                {
                    //to lock kitchen control
                    KitchenDao.InsertOrderToKitchen(PayBean.RealOrderId);
                    // The table is disposed in the finally block even if a send throws.
                    DataTable dtKitchenIp = KitchenDao.GetKitchenPosIp();
                    try
                    {
                        if (dtKitchenIp != null && dtKitchenIp.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtKitchenIp.Rows.Count; i++)
                            {
                                SendMessageBiz.SendOrder(dtKitchenIp.Rows[i]["IPInfor"].ToString(),
                                    string.Format("{0}|", PayBean.RealOrderId));
                            }
                        }
                    }
                    finally
                    {
                        if (dtKitchenIp != null) dtKitchenIp.Dispose();
                    }
                }
                #endregion
                #region Print
                // Prints the order, limited to the selected seats when seatNoStr is not empty.
                if (btnPrint.BackColor == Color.DarkSlateBlue)
                {
                    using (var po = new PrintOrder(PayBean.RealOrderId, 0, seatNoStr))
                    {
                        po.Print(0, TableBean.DefaultLogicPrinterId, 1);
                    }
                }
                #endregion
                #region Open Cash
                // The cash drawer opens whenever the cash amount is non-zero, including a negative
                // amount.
                if (InputCash != 0)
                {
                    DrawerBiz.Drawer();
                }
                #endregion
                #region Send Customer Commercial
                // The customer message is sent only for orders saved by this payment and only when
                // there is a phone number.
                if (!updateOrder && OrdersBean.CustomerPhone.Length > 0)
                {
                    CustomerDao.SendCustomerMessage(OrdersBean.CustomerPhone);
                }
                #endregion
                #region Change Form
                // Shows the rounded total, the change, and any recharge card use and balance
                // before the form closes.
                var sf = new ShowChangeForm(Decimal.Round(TotalCost, 2), PayBean.PayChange, InputRecharge, OrdersBean.RechargeCardNCode, OrdersBean.RechargeCardBalance);
                sf.ShowDialog();
                sf.Dispose();
                #endregion
                // Cleared so the next payment starts without this order's figures.
                PayBean.ClearPayBean();

                // Setting DialogResult closes the modal form and reports success to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Web orders take their trace number by web order id; other orders take it by saved order
        /// id, so PayBean.RealOrderId must already be set.
        /// </summary>
        private string GetTraceNum()
        {
            return OrdersBean.IsWebOrder
                ? OrdersDao.GetTraceNum(OrdersBean.WebOrderId)
                : OrdersDao.GetOrderTraceNum(PayBean.RealOrderId);
        }

        /// <summary>
        /// Returns at once when the customer has no credit. Otherwise the dialog is given the
        /// current credit, the available credit, the change and the customer id, and its result
        /// replaces InputCredit.
        /// </summary>
        private void BtnCustomerCreditClick(object sender, EventArgs e)
        {
            if (OrdersBean.Credit == 0)
                return;
            var priceForm = new PriceForm(InputCredit, OrdersBean.Credit, OrderChange, OrdersBean.CustomerId);
            DialogResult dr = priceForm.ShowDialog();
            priceForm.Dispose();
            if (dr != DialogResult.OK)
                return;
            InputCredit = TempInputBean.TempInputNum;
            ChangeCash((int)EnumPayType.Credit, InputCredit);
        }

        /// <summary>
        /// The dialog is given the change and the shared DtPayType table itself, and it edits that
        /// table directly.
        /// </summary>
        private void BtnJustEatClick(object sender, EventArgs e)
        {
            var priceForm = new PriceForm(OrderChange, OrdersBean.DtPayType);
            DialogResult dr = priceForm.ShowDialog();
            priceForm.Dispose();
            if (dr != DialogResult.OK)
                return;
            // Rebuilds the total from every type 2 row instead of keeping a running sum, so the
            // row and the table stay in agreement.
            decimal jet = 0;
            for (var i = 0; i < OrdersBean.DtPayType.Rows.Count; i++)
            {
                if (OrdersBean.DtPayType.Rows[i]["PayType"].Equals(2))
                    jet += Convert.ToDecimal(OrdersBean.DtPayType.Rows[i]["Amount"]);
            }
            InputJustEat = jet;
            OrderChange = 0;
        }

        private void BtnCreditCardClick(object sender, EventArgs e)
        {
            // The second argument is what the card could cover: the amount still due plus the card
            // amount already entered. For example, TotalCost 50 and TotalCash 30, of which 10 is
            // card, give 30.
            var priceForm = new PriceForm(InputCard, btnPayDc.BackColor != Color.Red
                ? (TotalCostExDc + DepositPrice - TotalCash + InputCard)
                : (TotalCost - TotalCash + InputCard), OrderChange);
            DialogResult dr = priceForm.ShowDialog();
            priceForm.Dispose();
            if (dr != DialogResult.OK)
                return;
            InputCard = TempInputBean.TempInputNum;
            ChangeCash((int)EnumPayType.Card, InputCard);
        }

        /// <summary>
        /// Only sets both TempInputBean values to 0 with two decimal places (0.00); no payment is
        /// changed.
        /// </summary>
        private void BtnVoucherClick(object sender, EventArgs e)
        {
            TempInputBean.TempInputNum = new decimal(0, 0, 0, false, 2);
            TempInputBean.TempInputInt = new decimal(0, 0, 0, false, 2);
        }

        /// <summary>
        /// Records a payment amount in DtPayType and refreshes the change. Recharge rows are
        /// matched by both pay type and card code; every other type, and recharge without a code,
        /// is matched by pay type alone.
        /// </summary>
        private void ChangeCash(int payType, decimal price, string code = "")
        {
            // Each recharge card gets its own row, so two cards are kept as two type 7 rows with
            // different reference numbers.
            if (code != "" && payType == (int)EnumPayType.Recharge)
            {
                // Doubles single quotes so the code stays inside the quoted literal of the
                // DataTable filter expression.
                var escapedCode = (code ?? "").Replace("'", "''");
                DataRow[] drs = OrdersBean.DtPayType.Select("PayType=7 AND ReferenceNum='" + escapedCode + "'");
                if (drs.Length > 0)
                {
                    drs[0]["Amount"] = price;
                }
                else
                {
                    DataRow dr = OrdersBean.DtPayType.NewRow();
                    dr["PayType"] = payType;
                    dr["Amount"] = price;
                    dr["ReferenceNum"] = code;
                    OrdersBean.DtPayType.Rows.Add(dr);
                }
            }
            else
            {
                // Updates the first row of that pay type if one exists; otherwise adds a row.
                DataRow[] drs = OrdersBean.DtPayType.Select(string.Format("PayType = {0}", payType));
                if (drs.Length != 0)
                {
                    drs[0]["PayType"] = payType;
                    drs[0]["Amount"] = price;
                    drs[0]["ReferenceNum"] = code;

                }
                else
                {
                    DataRow dr = OrdersBean.DtPayType.NewRow();
                    dr["PayType"] = payType;
                    dr["Amount"] = price;
                    dr["ReferenceNum"] = code;
                    OrdersBean.DtPayType.Rows.Add(dr);
                }
            }
            // Refreshes the change and the OK button after the new amount.
            OrderChange = 0;
        }

        /// <summary>
        /// Flips on every tick to make the separator in the time display blink.
        /// </summary>
        private bool _istick;

        private string _tick = " ";

        /// <summary>
        /// The designer sets the timer to 1000 ms, so the colon shows and hides on alternate
        /// seconds.
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            _tick = _istick ? ":" : " ";
            _istick = !_istick;
            lbTime.Text = string.Format("{0}\n{1:D2}{2}{3:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, _tick, DateTime.Now.Minute);
        }

        /// <summary>
        /// Narrows the menu and all totals to the seats picked in OrderSeatForm. Picking no seats
        /// falls back to the whole order.
        /// </summary>
        private void BtnSeatNoClick(object sender, EventArgs e)
        {
            // A new list is set before the dialog so that an old selection cannot be read back as
            // the new one.
            TableBean.SeatNoList = new List<int>();
            var osf = _trueOrderId != 0 ? new OrderSeatForm(_trueOrderId) : new OrderSeatForm();
            DialogResult dr = osf.ShowDialog();
            // On cancel the current _seatList and totals stay as they were.
            if (dr == DialogResult.OK)
            {
                // Shares the list object with TableBean instead of copying it.
                _seatList = TableBean.SeatNoList;
                if (TableBean.SeatNoList.Count > 0)
                {
                    // Joined the same way as in PayOrder. For example, seats 2 and 4 give "2,4".
                    string seatNostr = "";
                    for (int i = 0; i < TableBean.SeatNoList.Count; i++)
                    {
                        if (i == 0)
                            seatNostr = TableBean.SeatNoList[i].ToString();
                        else
                            seatNostr = seatNostr + "," + TableBean.SeatNoList[i].ToString();
                    }
                    List<OrderMenuItem> list = _trueOrderId != 0
                       ? NewMenuBiz.GetOrderMenuList(_trueOrderId.ToString(), 2, false, seatNostr)
                       : NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, false,seatNostr);
                    lvMenu.ClearItem();
                    foreach (OrderMenuItem item in list)
                    {
                        lvMenu.AddItem(item, true);
                    }
                    // Seat totals come from OrdersBean's Select* values rather than the order's
                    // totals.
                    ExCash = OrdersBean.ExistCash;
                    DiscountD = OrdersBean.OrderDishDisCount;
                    Discount = OrdersBean.SelectCost * (1 - OrdersBean.CountRate);
                    Vat = OrdersBean.SelectVat;
                    DepositPrice = OrdersBean.SelectDeposit;
                    SubTotal = OrdersBean.SelectCost + OrdersBean.OrderDishDisCount;
                    _realPrice = OrdersBean.SelectCost;
                    _realVat = OrdersBean.SelectVat;
                    // Read per seat from the stored seat charges that BtnSetDcClick writes.
                    ServiceCharge = TableBiz.GetSeatServiceCharge(_trueOrderId, seatNostr);
                    // This seat total includes service charge and deposit but, unlike InitPrice,
                    // adds no service fee and subtracts no point discount.
                    TotalCost = OrdersBean.SelectCost + ServiceCharge + DepositPrice - Discount;
                    TotalCostExDc = OrdersBean.SelectCost - Discount;         
                    OrderChange = 0;
                }
                else
                {
                    // An empty selection reloads the whole order.
                    InitOrderDetail();
                }
            }
            // Disposed on both the OK and the cancel paths, after the list has been read.
            osf.Dispose();
        }

        /// <summary>
        /// Clears the seat selection and reloads the whole order's menu and totals.
        /// </summary>
        private void BtnAllClick(object sender, EventArgs e)
        {
            // This also empties TableBean.SeatNoList when it is the same list object.
            _seatList.Clear();
            InitOrderDetail(); 
        }

        /// <summary>
        /// Toggles the button colour between red and DarkSlateBlue; nothing else changes.
        /// </summary>
        private void BtnNewDishClick(object sender, EventArgs e)
        {
            btnNewDish.BackColor = btnNewDish.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;

        }


        /// <summary>
        /// Opens RechargeCardForm with the current recharge amount and what could still be covered
        /// by it, worked out the same way as for card payments. The `using` block disposes the form
        /// afterwards.
        /// </summary>
        private void btRecharge_Click(object sender, EventArgs e)
        {
            using (var rf = new RechargeCardForm(InputRecharge, btnPayDc.BackColor != Color.Red
               ? (TotalCostExDc + DepositPrice - TotalCash + InputRecharge)
               : (TotalCost - TotalCash + InputRecharge)))
            {
                DialogResult dr = rf.ShowDialog();
                {
                    if (dr == DialogResult.OK)
                    {
                        // The dialog returns the amount in TempInputNum and the card code in
                        // TempInputStr.
                        InputRecharge = TempInputBean.TempInputNum;
                        OrdersBean.RechargeValue = InputRecharge;
                        OrdersBean.RechargeCardCode = TempInputBean.TempInputStr;
                        // Records the amount in a type 7 row keyed by the card code, so PayOrder
                        // can find it and remove it if the card is refused.
                        ChangeCash((int)EnumPayType.Recharge, InputRecharge, OrdersBean.RechargeCardCode);
                        OrderChange = 0;
                    }
                }
            }
        }
    }
}
