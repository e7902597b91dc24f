/*
 * Runs the payment screen for one order. It reads prices, discounts and earlier payments from the
 * shared OrdersBean state and shows them in two list views, the price list and the pay list. The
 * cashier can add cash, card, JustEat, customer-credit, point, coupon and recharge-card amounts,
 * and can change the discount and the delivery charge. Each amount property with a setter also
 * rewrites its list row, so setting a property is how the screen is refreshed. OrderChange is
 * recomputed from the totals whenever it is assigned, and its sign colours the OK button. PayOrder
 * then fills PayBean from these properties, writes the pay table rows, saves the order, prints it
 * and notifies others, and closes the dialog with OK.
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
    public partial class CashForm : Form
    {
        /// <summary>
        /// Zero means the order has not been saved yet. PayOrder sets it from OrderBiz.PayOrders()
        /// on the first payment, and InitMenu and Init use it to choose between the saved order and
        /// the working order.
        /// </summary>
        private int _trueOrderId;//订单ID
        /// <summary>
        /// Order cost before any discount, captured in InitPrice. BtnDisCountClick returns early
        /// when it is zero because the discount and VAT formulas divide by it.
        /// </summary>
        private decimal _realPrice;//原价
        /// <summary>
        /// VAT before discounts. The VAT shown is always worked out as a share of this value,
        /// scaled by how much of the cost remains after deductions.
        /// </summary>
        private decimal _realVat;
        /// <summary>
        /// True only for forms built with the parameterless constructor. PayOrder then queues the
        /// order for the kitchen and sends its id to each kitchen address.
        /// </summary>
        private readonly bool _isSendKitchen;

        /// <summary>
        /// Three separate separator items are needed, because one ListViewItem instance cannot be
        /// added to a list view twice.
        /// </summary>
        readonly ListViewItem _lviSp3 = new ListViewItem(new[]
                                                        {
                                                            "=================", "====="
                                                        }, -1,Color.Empty, Color.Empty, new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)))) ;
        readonly ListViewItem _lviSp4 = new ListViewItem(new[]
                                                        {
                                                            "=================", "====="
                                                        }, -1, Color.Empty, Color.Empty, new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
        readonly ListViewItem _lviSp5 = new ListViewItem(new[]
                                                        {
                                                            "=================", "====="
                                                        }, -1, Color.Empty, Color.Empty, new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
        /// <summary>
        /// Price-list rows have three cells (blank, label, amount) to match lvPrice's three
        /// columns, so their setters write SubItems[2]. Pay-list rows have two cells and use
        /// SubItems[1].
        /// </summary>
        readonly ListViewItem _lviSubTotal = new ListViewItem(new[]
                                                        {
                                                            "", "SubTotal", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviVat = new ListViewItem(new[]
                                                        {
                                                            "", "Vat", "0.00"
                                                        }, -1);
        /// <summary>
        /// The label is chosen once, when the form is constructed, from the order type at that
        /// moment. Type 5 shows "Service Charge" and every other type shows "Delivery Charge".
        /// </summary>
        readonly ListViewItem _lviDc = new ListViewItem(new[]
                                                        {
                                                            "",
                                                            OrdersBean.OrderType == 5
                                                                ? "Service Charge"
                                                                : "Delivery Charge",
                                                            "0.00"
                                                        }, -1);
        readonly ListViewItem _lviServiceFee = new ListViewItem(new[]
                                                         {
                                                             "", "Online Service Fee", "0.00"
                                                         }, -1);

        readonly ListViewItem _lviDepositPrice = new ListViewItem(new[]
                                                        {
                                                            "", "Deposit Return Scheme", "0.00"
                                                     }, -1);
        readonly ListViewItem _lviPaymentFee = new ListViewItem(new[]
                                                        {
                                                            "", "Online Payment Fee", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviDiscount = new ListViewItem(new[]
                                                        {
                                                            "", "Discount", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviPointDiscount = new ListViewItem(new[]
                                                        {
                                                            "", "Discount by point", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviCouponDiscount = new ListViewItem(new[]
                                                        {
                                                            "", "Discount by coupon", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviDiscountD = new ListViewItem(new[]
                                                        {
                                                            "", "Discount by dish", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviPayMent = new ListViewItem(new[]
                                                        {
                                                           "Payment", "0.00"
                                                        }, -1);
        /// <summary>
        /// The payment-method rows use sub-items that carry the list's pale yellow background. The
        /// input setters switch the row to red while an amount is present and back to
        /// lvPay.BackColor when it is zero.
        /// </summary>
        readonly ListViewItem _lviPCash = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>Cash",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);
        readonly ListViewItem _lviPCcredit = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>Online Payment",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);
        readonly ListViewItem _lviPJustEat = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>JustEat",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);
        readonly ListViewItem _lviPCard = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>Credit Card",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);
        readonly ListViewItem _lviPWebCredit = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>Web Credit",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);

        readonly ListViewItem _lviRecharge = new ListViewItem(new[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null," >>Recharge Card",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",10.5f,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                        }, -1);
        /// <summary>
        /// Shows _exCash, the amount already paid on earlier visits. TotalCash counts it as paid.
        /// </summary>
        readonly ListViewItem _lviPrePay = new ListViewItem(new[]
                                                        {
                                                            "Previous Payment", "0.00"
                                                        }, -1);
        readonly ListViewItem _lviTotal = new ListViewItem(
                                                        new ListViewItem.ListViewSubItem[]
                                                        {
                                                            new ListViewItem.ListViewSubItem( null,"Total",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",15F,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134)))),
                                                            new ListViewItem.ListViewSubItem( null,"0.00",SystemColors.WindowText,Color.FromArgb(255,255,193),new Font("Arial",15F,FontStyle.Regular,GraphicsUnit.Point, ((byte)(134))))
                                                     }, -1);
        /// <summary>
        /// Shows TotalCostExDc plus service fee, payment fee and deposit. This is everything due
        /// except the delivery or service charge.
        /// </summary>
        readonly ListViewItem _lviTotalT = new ListViewItem(new[]
                                                        {
                                                            "Total EXCL Delivery charge", "0.00"
                                                         }, -1);
        readonly ListViewItem _lviChange = new ListViewItem(new[]
                                                        {
                                                            "Change", "0.00"
                                                        }, -1);

        /// <summary>
        /// Adds the prebuilt rows to both lists once. The setters later change the text of these
        /// same item objects, so the objects must be kept, never replaced.
        /// </summary>
        private void InitLv()
        {
            lvPrice.Items.AddRange(new[]
            {
                _lviSubTotal,_lviVat,_lviDc,_lviDepositPrice, _lviServiceFee,_lviPaymentFee,
                _lviDiscount,_lviPointDiscount,_lviCouponDiscount,_lviDiscountD
            });
            lvPay.Items.AddRange(new[]
            {
                _lviSp3,_lviPayMent,_lviPCash,_lviPCcredit,_lviPJustEat,_lviPCard,_lviPWebCredit,_lviRecharge,
                _lviPrePay,_lviSp4,_lviTotalT,_lviChange,_lviSp5,_lviTotal
            });
        }


        #region 价格相关

        private decimal _subTotal;//产品总价
        /// <summary>
        /// Write-only. It shows order cost plus the dish discount, a figure no other calculation
        /// reads back.
        /// </summary>
        private decimal SubTotal
        {
            set
            {
                _subTotal = value;
                _lviSubTotal.SubItems[2].Text = string.Format("{0:F2}", _subTotal);
            }
        }

        private decimal _vat;//vat
        /// <summary>
        /// Each price setter stores the value and formats it to two decimals in its row. No setter
        /// checks the sign or range of the value.
        /// </summary>
        private decimal Vat
        {
            get
            {

                return _vat;
            }
            set
            {
                _vat = value;
                _lviVat.SubItems[2].Text = string.Format("{0:F2}", _vat);
            }
        }

        private decimal _deliveryCharge;//外卖费
        private decimal DeliveryCharge
        {
            get
            {
                return _deliveryCharge;
            }
            set
            {
                _deliveryCharge = value;
                _lviDc.SubItems[2].Text = string.Format("{0:F2}", _deliveryCharge);
            }
        }

        private decimal _serviceFee;//服务费
        private decimal ServiceFee
        {
            get
            {
                return _serviceFee;
            }
            set
            {
                _serviceFee = value;
                _lviServiceFee.SubItems[2].Text = string.Format("{0:F2}", _serviceFee);
            }
        }

        private decimal _depositPrice;//押金
        private decimal DepositPrice
        {
            get
            {
                return _depositPrice;
            }
            set
            {
                _depositPrice = value;
                _lviDepositPrice.SubItems[2].Text = string.Format("{0:F2}", _depositPrice);
            }
        }


        private decimal _paymentFee;//在线支付手续费
        private decimal PaymentFee
        {
            get
            {
                return _paymentFee;
            }
            set
            {
                _paymentFee = value;
                _lviPaymentFee.SubItems[2].Text = string.Format("{0:F2}", _paymentFee);
            }
        }

        private decimal _discount;//折扣
        private decimal Discount
        {
            get
            {
                return _discount;
            }
            set
            {
                _discount = value;
                // A positive discount is shown with a leading minus. Zero or a negative value is
                // shown negated without a sign. For example, 2.5 shows "-2.50", 0 shows "0.00" and
                // -1 shows "1.00". The point, coupon and dish discount rows follow the same rule.
                _lviDiscount.SubItems[2].Text = _discount <= 0 ? string.Format("{0:F2}", (-_discount)) : string.Format("-{0:F2}", _discount);
            }
        }

        private decimal _pointDiscount;//积分折扣
        private decimal PointDiscount
        {
            get
            {
                return _pointDiscount;
            }
            set
            {
                _pointDiscount = value;
                _lviPointDiscount.SubItems[2].Text = _pointDiscount <= 0 ? string.Format("{0:F2}", (-_pointDiscount)) : string.Format("-{0:F2}", _pointDiscount);
            }
        }

        private decimal _couponDiscount;//优惠券折扣
        private decimal CouponDiscount
        {
            get
            {
                return _couponDiscount;
            }
            set
            {
                _couponDiscount = value;
                _lviCouponDiscount.SubItems[2].Text = _couponDiscount <= 0 ? string.Format("{0:F2}", (-_couponDiscount)) : string.Format("-{0:F2}", _couponDiscount);
            }
        }

        private decimal _discountD;//折扣
        private decimal DiscountD
        {
            set
            {
                _discountD = value;
                _lviDiscountD.SubItems[2].Text = _discountD <= 0 ? string.Format("{0:F2}", (-_discountD)) : string.Format("-{0:F2}", _discountD);
            }
        }

        private decimal _exCash;//往次未付款总额
        private decimal ExCash
        {
            set
            {
                _exCash = value;
                // Previous payment is the one pay-list amount without a getter. TotalCash reads
                // the field _exCash directly.
                _lviPrePay.SubItems[1].Text = string.Format("{0:F2}", _exCash);
            }
        }

        private decimal _change;//找零金额
        private decimal OrderChange
        {
            get
            {
                return _change;
            }
            set
            {
                // The assigned value is ignored: change is always recomputed from the totals, so
                // callers write OrderChange = 0 just to refresh it. When btnPayDc is not red, the
                // delivery charge is left out. For example, with TotalCostExDc 20, delivery 3, no
                // fees and cash 20, change is 0. With btnPayDc red the same order gives 20 - 23 =
                // -3.
                value = btnPayDc.BackColor != Color.Red ? TotalCash - TotalCostExDc - ServiceFee - PaymentFee - DepositPrice : TotalCash - TotalCost;

                _change = value;
                _lviChange.SubItems[1].Text = string.Format("{0:F2}", _change);
                // Zero or positive change turns OK green with the paid-in-full caption. Negative
                // change turns it red. PayOrder later tests that red colour to decide whether the
                // order is paid in full.
                if (_change >= 0)
                {
                    btnOK.Text = string.Format("{0}\n\n{1}", GetResource.GetNamebyKey("OK"), GetResource.GetNamebyKey("OKPaidFull"));
                    btnOK.BackColor = Color.LimeGreen;
                }
                else
                {
                    btnOK.Text = string.Format("{0}\n\n{1}", GetResource.GetNamebyKey("OK"), GetResource.GetNamebyKey("OKNotPaidFull"));
                    btnOK.BackColor = Color.Red;
                }
            }
        }
        #endregion

        #region 支付金额
        private decimal _inputRecharge;//储值卡支付总额
        private decimal InputRecharge
        {
            get
            {
                return _inputRecharge;
            }
            set
            {
                _inputRecharge = value;
                _lviRecharge.SubItems[1].Text = string.Format("{0:F2}", _inputRecharge);
                // With no amount on this method, the customer display falls back to the order
                // total, but only when that total is above zero. Otherwise the display shows the
                // amount just set. The cash, credit and card setters behave the same way.
                if (_inputRecharge == 0)
                {
                    if (TotalCost > 0)
                    {
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                    }
                }
                else
                {
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputRecharge);
                }
            }
        }
        private decimal _inputCash;//现金支付总额
        private decimal InputCash
        {
            get
            {
                return _inputCash;
            }
            set
            {
                _inputCash = value;
                _lviPCash.SubItems[1].Text = string.Format("{0:F2}", _inputCash);
                // The cash row is highlighted red while any cash is entered and returns to the
                // list colour at zero.
                _lviPCash.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCash == 0)
                {
                    if (TotalCost > 0)
                    {
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                    }
                }
                else
                {
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCash);
                }
            }
        }

        private decimal _inputJustEat;//justeat支付总额
        private decimal InputJustEat
        {
            get
            {
                return _inputJustEat;
            }
            set
            {
                // Unlike cash, card, credit and recharge, the JustEat and Web Credit setters do
                // not write to the customer display.
                _inputJustEat = value;
                _lviPJustEat.SubItems[1].Text = string.Format("{0:F2}", _inputJustEat);
                _lviPJustEat.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
            }
        }

        private decimal _inputCredit;//顾客账户支付总额
        private decimal InputCredit
        {
            get
            {
                return _inputCredit;
            }
            set
            {
                _inputCredit = value;
                _lviPCcredit.SubItems[1].Text = string.Format("{0:F2}", _inputCredit);
                _lviPCcredit.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCredit == 0)
                {
                    if (TotalCost > 0)
                    {
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                    }
                }
                else
                {
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCredit);
                }
            }
        }
        private decimal _inputCard;//信用卡支付总额
        private decimal InputCard
        {
            get
            {
                return _inputCard;
            }
            set
            {
                _inputCard = value;
                _lviPCard.SubItems[1].Text = string.Format("{0:F2}", _inputCard);
                _lviPCard.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
                if (_inputCard == 0)
                {
                    if (TotalCost > 0)
                    {
                        DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, TotalCost);
                    }
                }
                else
                {
                    DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.CashPay, _inputCard);
                }
            }
        }
        private decimal _inputWebCredit;//Web Credit 支付总额
        private decimal InputWebCredit
        {
            get
            {
                return _inputWebCredit;
            }
            set
            {
                _inputWebCredit = value;
                _lviPWebCredit.SubItems[1].Text = string.Format("{0:F2}", _inputWebCredit);
                _lviPWebCredit.BackColor = value == 0 ? lvPay.BackColor : Color.Red;
            }
        }

        #endregion

        private decimal TotalCash//总支付额
        {
            get
            {
                // Sum of all payment methods plus the previous payment. A payment type missing
                // from this sum would not count toward change or toward the due amounts passed to
                // the payment dialogs.
                return _inputCard + _inputCash + _inputJustEat + _inputCredit + _inputWebCredit + _exCash+_inputRecharge;
            }
        }

        private decimal _totalCost;
        private decimal TotalCost//总消费额
        {
            get
            {
                return _totalCost;
            }
            set
            {
                // Every change to the total is also pushed to the customer display.
                _totalCost = value;
                _lviTotal.SubItems[1].Text = string.Format("{0:F2}", _totalCost);
                DisplayControlBiz.DisplayWrite((int)DisplayControlBiz.EnumDisplayType.OrderTotal, _totalCost);
            }

        }
        private decimal _totalCostExDc;
        private decimal TotalCostExDc//总消费额(不含外卖费)
        {
            get
            {
                return _totalCostExDc;
            }
            set
            {
                _totalCostExDc = value;
                // The row shows the value plus the three fees, while the field keeps the bare
                // amount. Code that reads TotalCostExDc must add the fees itself, as OrderChange
                // and the JustEat, card and recharge handlers do.
                _lviTotalT.SubItems[1].Text = string.Format("{0:F2}", _totalCostExDc + ServiceFee + PaymentFee + DepositPrice);
            }
        }

        /// <summary>
        /// The chained constructor runs first and ends by setting _isSendKitchen to false. This
        /// body then sets it to true, so only forms created this way send the order to the kitchen.
        /// With id 0 the form pays the working order held in OrdersBean.
        /// </summary>
        public CashForm():this(0)
        {
            _isSendKitchen = true;
        }
       
        public CashForm(int orderId)
        {
            // Controls must exist before Init, which writes labels and list rows and reads button
            // colours.
            InitializeComponent();
            InitLv();

            _trueOrderId = orderId;
            // Point details are fetched for the saved order when an id is given, and for
            // OrdersBean.OrderId otherwise. The second argument tells OrderBiz which case applies.
            OrderBiz.GetPointDetailByOrderId(_trueOrderId == 0 ? OrdersBean.OrderId : _trueOrderId, _trueOrderId != 0);
            Init();
            _isSendKitchen = false;
        }

        private void Init()
        {
            // Setting 113 is read only when it is not DBNull. An IntFlag of 1 shows the
            // recharge-card button, which the designer leaves hidden.
            if (LocalBean.Gc(113, "IntFlag").Equals(DBNull.Value)==false)
            {
                if (Convert.ToInt32(LocalBean.Gc(113, "IntFlag")).Equals(1))
                {
                    btRecharge.Visible = true;
                }
            }
            // Clearing PayBean first keeps leftover values from an earlier payment out of this
            // order.
            PayBean.ClearPayBean();//清空支付临时变量
            if (_trueOrderId != 0)
            {
                OrderBiz.GetRealOrderDetail(_trueOrderId);//缓存原订单价格信息
            }
            // The print button's colour is the print flag: DarkSlateBlue means PayOrder prints the
            // order. Saved orders start red and are not reprinted; new orders start blue.
            btnPrint.BackColor = _trueOrderId != 0 ? Color.Red : Color.DarkSlateBlue;
            // btnSendText always starts DarkSlateBlue, so PayOrder passes false to
            // UpdateOrdersSendAcceptMsgStatus unless the cashier toggles it red.
            btnSendText.BackColor=Color.DarkSlateBlue;
            btnVoucher.Enabled = Common.IsUseBonus;
            InitPayType();
            InitOrderDetail();
        }

        /// <summary>
        /// 初始化支付类型
        /// </summary>
        private void InitPayType()
        {
            // A web order not yet saved loads its pay rows from the database, but only when the
            // shared table is missing or empty. Amounts already entered on an earlier visit are
            // kept.
            if (OrdersBean.IsWebOrder && OrdersBean.RealOrderId == 0 && (OrdersBean.DtPayType == null || OrdersBean.DtPayType.Rows.Count == 0))
            {
                OrdersBean.DtPayType = OrderBiz.GetOrderPay(OrdersBean.OrderId);
            }
            // Only PayType is checked, and all three columns are added together. A table that
            // already has PayType is therefore taken to have Amount and ReferenceNum as well.
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", Type.GetType("System.Int32"));
                OrdersBean.DtPayType.Columns.Add("Amount", Type.GetType("System.Decimal"));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", Type.GetType("System.String"));
            }
            if (OrdersBean.DtPayType.Rows.Count > 0)
            {
                // Each row is added through +=, so the setter runs once per row and the list and
                // display show a running sum. For example, two cash rows of 5 and 3 give InputCash
                // 8. Pay types 1, 2, 4, 5, 6 and 7 feed cash, JustEat, credit, card, web credit
                // and recharge. Any other type is skipped and does not count in TotalCash.
                for (int i = 0; i < OrdersBean.DtPayType.Rows.Count; i++)
                {
                    var value = Convert.ToDecimal(OrdersBean.DtPayType.Rows[i]["Amount"]);
                    switch (Convert.ToInt32(OrdersBean.DtPayType.Rows[i]["PayType"]))
                    {
                        case 1:
                            InputCash += value;
                            break;
                        case 2:
                            InputJustEat += value;
                            break;
                        case 4:
                            InputCredit += value;
                            break;
                        case 5:
                            InputCard += value;
                            break;
                        case 6:
                            InputWebCredit += value;
                            break;
                        case 7:
                            InputRecharge += value;
                            break;
                    }
                }
            }
            else
            {
                // An empty table gets one cash row with amount 0, because PayOrder reads Rows[0]
                // and needs at least one row.
                var dr = OrdersBean.DtPayType.NewRow();
                dr["PayType"] = 1;
                dr["Amount"] = 0;
                OrdersBean.DtPayType.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 初始化订单信息
        /// </summary>
        private void InitOrderDetail()
        {
            // The customer block appears only for a known customer (id not zero). It shows name,
            // phone and address, adds the distance when above zero, and adds a red "Blocked
            // Customer!" line for blocked customers.
            if (OrdersBean.CustomerId != 0)
            {
                lbCustomer.Visible = true;
                lbCustomerExtra.Visible = true;
                lbCustomer.Text =string.Format("{0}\n{1}\n{2}", OrdersBean.CustomerName, OrdersBean.CustomerPhone,OrdersBean.CustomerAddress);
                if (OrdersBean.CustomerDistance > 0)
                {
                    lbCustomer.Text = string.Format("{0}\n{1:F2}mile", lbCustomer.Text, OrdersBean.CustomerDistance);
                }
                if (OrdersBean.CustomerIsBlocked)
                {
                    lbCustomer.Text = string.Format("Blocked Customer!\n{0}", lbCustomer.Text);
                    lbCustomer.ForeColor = Color.Red;
                }
                lbCustomerExtra.Text = string.Format("{0}\n{1}", OrdersBean.LastOrderTime, OrdersBean.LastComplain);
            }
            else
            {
                lbCustomer.Visible = false;
                lbCustomerExtra.Visible = false;
            }

            // The order-type icon is loaded only for types 1 to 5. Other types leave the picture
            // box empty.
            if (OrdersBean.OrderType > 0 && OrdersBean.OrderType < 6)
            {
               pictureBox1.Image = GetResource.GetPic("O" + OrdersBean.OrderType);
            }

            lbStaff.Text = StaffBean.StaffName;
            // Initial clock text. Timer1Tick replaces it every second.
            lbTime.Text = string.Format("{0}\n{1:D2}:{2:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, DateTime.Now.Minute);
           
            InitMenu();
            InitPrice();
            //送餐订单显示"支付外卖费按钮"
            btnPayDc.Visible = OrdersBean.OrderType == 2;
            // For delivery orders, the charge is marked as being paid (btnPayDc red) when the
            // order is already covered, paid from customer credit, has an online payment, or is
            // recorded as delivery-paid. This happens only when OrdersBean.DeliveryCharge is above
            // zero. The OrderChange assignment then recomputes change with the charge included.
            if (OrdersBean.OrderType == 2)
            {
                if (TotalCash >= TotalCost || InputCredit > 0 || OrdersBean.ExistOnlinePayment>0||OrderBiz.IsPaidDc(OrdersBean.RealOrderId))
                {
                    if (OrdersBean.DeliveryCharge > 0)
                    {
                        btnPayDc.BackColor = Color.Red;
                        OrderChange = 0;
                    }
                }
            }
            OrderBiz.AddWebOrderLog("Cash Page InitOrderDetail");
        }
        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void InitMenu()
        {
            List<OrderMenuItem> list;
            if (_trueOrderId != 0)
            {
                // Saved orders load menu lines by their real id in mode 2. Working orders load by
                // OrdersBean.OrderId in mode 1. The control is cleared before the lines are added.
                list = NewMenuBiz.GetOrderMenuList(_trueOrderId.ToString(), 2, false);
            }
            else
            {
                list = NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, false);
            }
            lvMenu.ClearItem();
            foreach (var item in list)
            {
                lvMenu.AddItem(item, true);
            }
        }

        private void InitPrice()
        {
            ExCash = OrdersBean.ExistCash;
            DiscountD = OrdersBean.OrderDishDisCount;
            // CountRate is the fraction of the cost that is kept, so Discount = OrderCost × (1 −
            // rate). For example, cost 40 and rate 0.9 give a discount of 4.00.
            Discount = OrdersBean.OrderCost * (1 - (OrdersBean.CountRate));
            PointDiscount = OrdersBean.PointRedeem;
            // A coupon applies only when a coupon entity is attached (CpEtyId above zero). A rate
            // coupon takes cost × rate. A value coupon takes its value capped at the cost, so a
            // 50.00 coupon on a 40.00 order gives 40.00. The result is also written back to
            // OrdersBean.CouponDiscount.
            if (OrdersBean.CpUsed.CpEtyId > 0)
            {
                OrdersBean.CouponDiscount = OrdersBean.CpUsed.Rate > 0
                                                 ? OrdersBean.OrderCost * OrdersBean.CpUsed.Rate
                                                 : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost
                                                        ? OrdersBean.OrderCost
                                                        : OrdersBean.CpUsed.Value);
            }
            else
            {
                OrdersBean.CouponDiscount = 0;
            }
            CouponDiscount = OrdersBean.CouponDiscount;

            SubTotal = OrdersBean.OrderCost + OrdersBean.OrderDishDisCount;
            _realPrice = OrdersBean.OrderCost;
            _realVat = OrdersBean.OrderVat;
            // VAT is scaled by the share of cost left after the discount, point and coupon
            // deductions. For example, VAT 6, cost 40 and deductions of 4 give 6 × 36 / 40 = 5.40.
            // A zero cost gives zero VAT instead of a division by zero. The dish discount is not
            // part of this scaling.
            Vat = _realPrice != 0 ? (_realVat * (_realPrice - Discount - PointDiscount-CouponDiscount) / _realPrice) : 0;
            // Type 5 takes OrdersBean.DefaultCharge, matching the "Service Charge" label. Every
            // other type has the charge worked out by OrderBiz.CountDc.
            if (OrdersBean.OrderType == 5)
            {
                DeliveryCharge = OrdersBean.DefaultCharge;
            }
            else
            {
                DeliveryCharge = OrderBiz.CountDc();
            }
            ServiceFee = OrdersBean.ServiceFee;
            PaymentFee = OrdersBean.PaymentFee;
            DepositPrice = OrdersBean.OrderDepositPrice;
            // TotalCost includes every charge and fee minus all three discounts. TotalCostExDc
            // leaves out the delivery charge and the fees. OrderChange is refreshed last because
            // it reads both totals, which must already be set.
            TotalCost = OrdersBean.OrderCost + DeliveryCharge + ServiceFee + PaymentFee + DepositPrice - Discount - PointDiscount - CouponDiscount;
            TotalCostExDc = OrdersBean.OrderCost - Discount - PointDiscount - CouponDiscount;
            OrderChange = 0;

        }

        //按钮元素过多,添加统一方法,以提高速度
        private void BtnMNumClick(object sender, EventArgs e)
        {

            // The amount comes from the button caption, so the quick-cash captions must stay plain
            // numbers. Each press adds to the cash: pressing 10 twice records 20.
            decimal cashNum = Convert.ToDecimal(((Button)sender).Text);
            InputCash = InputCash + cashNum;
            OrderChange = 0;
        }


        private void BtnFullClick(object sender, EventArgs e)
        {
            // Subtracting the change makes the cash exactly cover what is due. Change of −7.50
            // raises cash by 7.50, and change of 2.00 lowers it by 2.00; either way change ends at
            // 0. What counts as due depends on btnPayDc, as in OrderChange.
            InputCash -= OrderChange;
            OrderChange = 0;
        }

        private void BtnInputClick(object sender, EventArgs e)
        {
            // PriceForm opens with the current cash. On OK the result is read from
            // TempInputBean.TempInputNum and replaces the cash amount instead of adding to it.
            using (PriceForm priceForm = new PriceForm(InputCash))
            {
                if (priceForm.ShowDialog() == DialogResult.OK)
                {
                    InputCash = TempInputBean.TempInputNum;
                    OrderChange = 0;
                }
            }
        }

        private void BtnMClearClick(object sender, EventArgs e)
        {
            InputCash = 0;
            OrderChange = 0;
        }

        private void BtnSubClick(object sender, EventArgs e)
        {
            // Each press moves both DeliveryCharge and TotalCost by LocalBean.DcAdjustStep, so the
            // two stay consistent. The minus button acts only while the charge is above zero.
            if (DeliveryCharge > 0)
            {
                DeliveryCharge -= LocalBean.DcAdjustStep;
                TotalCost -= LocalBean.DcAdjustStep;
                OrderChange = 0;
                OrderBiz.AddWebOrderLog("BtnSubClick Cash Page this.DeliveryCharge:" + DeliveryCharge);
            }
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            DeliveryCharge += LocalBean.DcAdjustStep;
            TotalCost += LocalBean.DcAdjustStep;
            OrderChange = 0;
            OrderBiz.AddWebOrderLog("BtnAddClick Cash Page this.DeliveryCharge:" + DeliveryCharge);
        }

        private void BtnFreeClick(object sender, EventArgs e)
        {
            // TotalCost is reduced before the charge is zeroed. In the reverse order, zero would
            // be subtracted.
            TotalCost -= DeliveryCharge;
            DeliveryCharge = 0;
            OrderChange = 0;
            OrderBiz.AddWebOrderLog("BtnFreeClick Cash Page this.DeliveryCharge:" + DeliveryCharge);
        }

        private void BtnSetDcClick(object sender, EventArgs e)
        {
            // The dialog starts from the current charge through CustomerBean.Charge, and its
            // result is read back from the same field.
            CustomerBean.Charge = DeliveryCharge;
            using (DeliveryChargeForm deliveryChargeForm = new DeliveryChargeForm { AreaId = OrdersBean.CustomerAreaId })
            {
                if (deliveryChargeForm.ShowDialog() == DialogResult.OK)
                {
                    // The total is moved by the difference between the new and old charge before
                    // DeliveryCharge is overwritten. For example, a total of 23 with charge 3 and
                    // a new charge of 5 becomes 25.
                    TotalCost = TotalCost + CustomerBean.Charge - DeliveryCharge;
                    DeliveryCharge = CustomerBean.Charge;
                    // When a different area was chosen, the order's area and the stored customer
                    // address are both updated.
                    if (CustomerBean.AreaId != OrdersBean.CustomerAreaId)
                    {
                        OrdersBean.CustomerAreaId = CustomerBean.AreaId;

                        CustomerDao.UpdateAreaId(OrdersBean.CustomerAreaId, OrdersBean.CustomerAddressId);
                    }
                    OrderChange = 0;
                    // The shared charge is reset after being read, so a later dialog does not
                    // start from this value.
                    CustomerBean.Charge = 0;
                    OrderBiz.AddWebOrderLog("BtnSetDcClick Cash Page this.DeliveryCharge:" + DeliveryCharge);
                }
            }
        }

        private void BtnTimeClick(object sender, EventArgs e)
        {
            using (OrderTimeForm otf = new OrderTimeForm(1))
            {
                // The time dialog's result does not change any amount on this form.
                otf.ShowDialog();
            }
        }

        private void BtnDisCountClick(object sender, EventArgs e)
        {
            // With no original price, the rate formula below would divide by zero, so the dialog
            // is not shown.
            if (_realPrice == 0)
            {
                return;
            }
            using (SetCountForm countForm = new SetCountForm(TotalCostExDc, _realPrice))
            {
                if (countForm.ShowDialog() == DialogResult.OK)
                {
                    // The rate is worked out from the dialog's CountPrice plus points. For
                    // example, price 40, CountPrice 4 and PointDiscount 2 give 1 − 6/40 = 0.85.
                    OrdersBean.CountRate = 1 - ((OrdersBean.CountPrice + PointDiscount) / _realPrice);
                    // VAT is the original VAT times the rate, minus the coupon's share. A rate
                    // coupon removes realVat × coupon rate; a value coupon removes the coupon
                    // discount's share of the cost times realVat. With VAT 6, rate 0.85 and no
                    // coupon this gives 5.10.
                    Vat = _realVat * OrdersBean.CountRate
                        -((OrdersBean.CouponDiscount > 0 ?
                                                        OrdersBean.CpUsed.Rate > 0
                                                        ? _realVat * OrdersBean.CpUsed.Rate
                                                        : (CouponDiscount / (_realPrice) * _realVat)
                                                        : 0)); 
                    // The bare total is price × rate minus the coupon, taken as price × rate for a
                    // rate coupon or as the value capped at OrderCost otherwise. For example, 40 ×
                    // 0.85 = 34.00 with no coupon.
                    TotalCostExDc = _realPrice * OrdersBean.CountRate-(OrdersBean.CouponDiscount > 0 ?
                                                        OrdersBean.CpUsed.Rate > 0
                                                        ? _realPrice * OrdersBean.CpUsed.Rate
                                                       : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost
                                                        ? OrdersBean.OrderCost
                                                        : OrdersBean.CpUsed.Value)
                                                        : 0);
                    // TotalCost is rebuilt from the new bare total plus the delivery charge and
                    // all three fees.
                    TotalCost = TotalCostExDc + DeliveryCharge + ServiceFee + PaymentFee + DepositPrice;
                    // The Discount row then shows the dialog discount and the points together.
                    Discount = OrdersBean.CountPrice + PointDiscount;
                    OrderChange = 0;
                }
            }
        }

        private void BtnPrintClick(object sender, EventArgs e)
        {
            // Toggles between red (do not print) and DarkSlateBlue (print). PayOrder tests this
            // colour.
            btnPrint.BackColor = btnPrint.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            PayOrder();
        }

        private void BtnPayDcClick(object sender, EventArgs e)
        {
            // Toggling btnPayDc switches OrderChange and the due amounts passed to the payment
            // dialogs between including and excluding the delivery charge.
            btnPayDc.BackColor = btnPayDc.BackColor == Color.Red
                                            ? Color.DarkSlateBlue
                                            : Color.Red;
            OrderChange = 0;
            OrderBiz.AddWebOrderLog("BtnPayDcClick Pizza Page");
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // The customer display is cleared as soon as RETURN is pressed, even if the cashier
            // then cancels the confirmation.
            DisplayControlBiz.DisplayClear();
            // A Pcode other than empty, "0" or "FAIL" means points are tied to this order. The
            // cashier must confirm. The bonus is then cancelled under the trace number, or under
            // the temporary one when there is none, and the order's points are cleared. Cancelling
            // the message box keeps the form open.
            if (!string.IsNullOrEmpty(OrdersBean.Pcode) && OrdersBean.Pcode != "0" && OrdersBean.Pcode != "FAIL")
            {
                if (MessageBox.Show(@"The bouns will be cancel, are you sure?", "",
                                    MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(OrdersBean.TraceNum))
                    {
                        BonusBiz.CancelBonus(OrdersBean.TraceNum, OrdersBean.Pcode);
                    }
                    else if (!string.IsNullOrEmpty(OrdersBean.TempTraceNum))
                    {
                        BonusBiz.CancelBonus(OrdersBean.TempTraceNum, OrdersBean.Pcode);
                    }
                    OrderBiz.ClearOrderPoint();//清除订单优惠点数信息
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        #region 支付

        private void InitPayBean()
        {
            // PayBean receives values rounded to two places. PayCost is TotalCash, which includes
            // the previous payment, and a negative change is stored as 0.
            PayBean.OrderId = OrdersBean.OrderId;
            PayBean.Discount = decimal.Round(Discount, 2);
            PayBean.PointDiscount = decimal.Round(PointDiscount, 2);
            PayBean.CouponDiscount = decimal.Round(CouponDiscount, 2);
            PayBean.CpUsed = OrdersBean.CpUsed;
            PayBean.OrderCost = decimal.Round(TotalCostExDc, 2);
            PayBean.OrderVat = decimal.Round(Vat, 2);
            PayBean.OrderDepositPrice = decimal.Round(DepositPrice, 2);
            PayBean.PayCost = decimal.Round(TotalCash, 2);
            PayBean.PayChange = OrderChange < 0 ? 0 : decimal.Round(OrderChange, 2);
            PayBean.DeliveryCharge = decimal.Round(DeliveryCharge, 2);
            // Credit is written only for a known customer; for others PayBean.Credit is left
            // untouched.
            if (OrdersBean.CustomerId == 0) return;
            PayBean.Credit = decimal.Round(InputCredit, 2);
        }

        /// <summary>
        /// 支付订单
        /// </summary>
        private void PayOrder()
        {

            // While the delivery charge is marked as paid but OK is red (not paid in full), saving
            // is blocked. This applies to saved orders without online payment, or new orders
            // without credit, unless OrderBiz reports the charge as already paid.
            if (btnPayDc.BackColor == Color.Red && btnOK.BackColor == Color.Red)
            {
                if ((OrdersBean.RealOrderId > 0 && OrdersBean.ExistOnlinePayment <= 0) ||
                    (OrdersBean.RealOrderId <= 0 && InputCredit <= 0))
                {
                    if (OrderBiz.IsPaidDc(OrdersBean.RealOrderId) == false)
                    {
                        //未付清订单款项时支付外送费,需要提示
                        using (ConfirmForm confirmForm = new ConfirmForm("Please paid in full before paying the delivery charge!", 1))
                        {
                            confirmForm.ShowDialog();
                        }
                        return;
                    }
                }
            }

            bool isUpdateOrder = false;
            // Because && binds tighter than ||, the saved-order-with-online-payment pair and the
            // new-order-with-credit pair are the two alternatives. Both also need btnPayDc red, a
            // delivery order and change not negative.
            bool isPayDc = btnPayDc.BackColor == Color.Red
                            && OrdersBean.OrderType == 2
                            && OrderChange >= 0
                           && (OrdersBean.RealOrderId > 0 && OrdersBean.ExistOnlinePayment > 0
                           || (OrdersBean.RealOrderId == 0 && InputCredit > 0));
            string payDcFlag = "1";

            // Setting 79 is matched only when IntFlag comes back as a boxed Int16 equal to 1 and
            // FloatFlag is present. When the cost excluding delivery is above FloatFlag and the
            // delivery charge is zero, delivery is recorded as paid with flag "2", whatever
            // btnPayDc shows.
            if (LocalBean.Gc(79, "IntFlag").Equals((Int16)1)
                 && LocalBean.Gc(79, "FloatFlag").Equals(DBNull.Value) == false
                   && TotalCostExDc > Convert.ToDecimal(LocalBean.Gc(79, "FloatFlag"))
                    && DeliveryCharge == 0)
            {
                //Higher free dc(order price)-->yes
                payDcFlag = "2";
                isPayDc = true;
            }
            // PayBean is filled before the pay rows change and before the order is saved, because
            // PayOrders and the later steps read it.
            InitPayBean();//新订单支付信息
            // Captured before saving, so it still marks the order as new after the id is assigned.
            bool isNewOrder = OrdersBean.RealOrderId == 0;

            // A saved order with a single pay row, no cash and zero change has its rows cleared,
            // so no pay rows are written. Otherwise row 0 must be the cash row: it is inserted at
            // position 0 with InputCash when missing, or has its amount overwritten. The column is
            // Int32, so Equals(1) compares two ints.
            if (OrdersBean.RealOrderId != 0
                && OrdersBean.DtPayType.Rows.Count == 1
                && InputCash == 0
                && OrderChange == 0)
            {
                OrdersBean.DtPayType.Rows.Clear();
            }

            else if (OrdersBean.DtPayType.Rows[0]["PayType"].Equals(1) == false)
            {
                var dr = OrdersBean.DtPayType.NewRow();
                dr["PayType"] = 1;
                dr["Amount"] = InputCash;
                dr["ReferenceNum"] = 0;
                OrdersBean.DtPayType.Rows.InsertAt(dr, 0);
            }
            else
            {
                OrdersBean.DtPayType.Rows[0]["Amount"] = InputCash;
            }

            if (OrdersBean.CustomerId != 0 && OrdersBean.CustomerPhoneId != 0)
            {
                CustomerBiz.UpdateCustomerPhone(OrdersBean.CustomerId, OrdersBean.CustomerPhoneId);
            }
            // The delivery charge is stored on the address only for delivery orders with a known
            // address, a charge that is not zero, and no charge already stored for the customer.
            if (OrdersBean.OrderType == 2 && OrdersBean.CustomerAddressId != 0
                 && PayBean.DeliveryCharge != 0 && OrdersBean.CustomerDeliveryCharge == 0)
            {
                CustomerBiz.UpdateAddressDc(OrdersBean.CustomerAddressId, PayBean.DeliveryCharge);
            }
            // New orders are created here and receive their id. If the returned id is 0,
            // everything below is skipped and the dialog stays open.
            if (_trueOrderId == 0)
            {

                PayBean.RealOrderId = OrderBiz.PayOrders();
                _trueOrderId = PayBean.RealOrderId;
            }
            else
            {
                isUpdateOrder = true;
            }
            if (_trueOrderId != 0)
            {
                // A red btnSendText passes true as the send flag.
                OrderBiz.UpdateOrdersSendAcceptMsgStatus(_trueOrderId, btnSendText.BackColor == Color.Red);

                PayBean.RealOrderId = _trueOrderId;

                // The recharge card is charged before the order is saved. On failure, the first
                // PayType 7 row is removed, the recharge amount is reset, change is refreshed and
                // PayBean is rebuilt, so the order is saved without the card amount.
                if (InputRecharge > 0)
                {
                    string errormess;
                    decimal realv;
                    var isrechargePass = OrderBiz.UseRechargeCard(_trueOrderId, out errormess, out realv);
                    DataRow[] deletedr = OrdersBean.DtPayType.Select("PayType=7");
                    if (isrechargePass == false)
                    {
                        MessageBox.Show("Use Recharge Card Failed: " + errormess, "Error");
                        if (deletedr.Length > 0)
                        {
                            OrdersBean.DtPayType.Rows.Remove(deletedr[0]);
                            InputRecharge = 0;
                            OrderChange = 0;
                            InitPayBean();
                        }
                    }

                }
                // Writes the pay rows with the rounded change and the discount reason.
                OrderBiz.PayOrders(_trueOrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);//订单支付信息

                if (isPayDc)
                {
                    OrderBiz.OrderPayDc(_trueOrderId, payDcFlag);
                }

                if (isNewOrder)
                {
                    // The trace number comes from the local or web order table, as GetTraceNum
                    // decides.
                    string traceNum = GetTraceNum();

                    if (OrdersBean.IsWebOrder)
                    {
                        OrdersDao.UpdateTrace(PayBean.RealOrderId, OrdersBean.WebOrderId);
                    }
                    // Plan -2 carries the trace number in Phone, the web order id in StaffId, and
                    // the order cost, delivery charge and customer name joined by '&' in
                    // EmailText.
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                    {
                        Phone = traceNum,
                        PlanId = -2,
                        StaffId = OrdersBean.WebOrderId,
                        OrderId = PayBean.RealOrderId,
                        Email = MessageBean.Email,
                        EmailText = PayBean.OrderCost + "&" + PayBean.DeliveryCharge + "&" + MessageBean.CustomerName,
                        MessagText = "2"

                    });
                    // Stored so the bonus steps below and a later RETURN can find the trace
                    // number.
                    OrdersBean.TraceNum = traceNum;
                }
                //bonus
                if (isNewOrder && !string.IsNullOrEmpty(OrdersBean.TraceNum) && !string.IsNullOrEmpty(OrdersBean.TempTraceNum))
                {
                    // For a new order that had a temporary trace number, the bonus system is told
                    // the real one.
                    BonusBiz.SubmitCashTempTrackNum(OrdersBean.TempTraceNum, OrdersBean.TraceNum);
                }
                if (!string.IsNullOrEmpty(OrdersBean.TraceNum))
                {
                    // If PayBean has a different Pcode from OrdersBean, points are submitted with
                    // "0". If PayBean has none but OrdersBean has one, they are submitted with
                    // "1". Both cases clear the order points; matching codes submit nothing.
                    if (!string.IsNullOrEmpty(PayBean.Pcode) && PayBean.Pcode != OrdersBean.Pcode)
                    {
                        //换消费者账号
                        BonusBiz.SubmitCashPoint(OrdersBean.TraceNum, "0");
                        OrderBiz.ClearOrderPoint();//清除订单优惠点数信息
                    }
                    else if (string.IsNullOrEmpty(PayBean.Pcode) && !string.IsNullOrEmpty(OrdersBean.Pcode))
                    {
                        //是否更换
                        BonusBiz.SubmitCashPoint(OrdersBean.TraceNum, "1");
                        OrderBiz.ClearOrderPoint();//清除订单优惠点数信息
                    }

                }


                decimal time = 0; //默认时间
                decimal time1 = 0; //已过订单时间
                // The out values are filled but only the tables are read here.
                DataSet ds = NewMenuBiz.GetPrintOrder(PayBean.RealOrderId, out time, out time1, "");
                // The first clause holds only when tables 1 and 2 both have rows: once table 1 has
                // rows, the inner Count == 0 is false, so table 2 decides. Rows in table 3 or 4
                // also qualify. A match sends plan 5 to the customer's phone and email; otherwise
                // only new orders send plan -41 with empty contact fields.
                if (ds.Tables[1].Rows.Count != 0 && (ds.Tables[1].Rows.Count == 0 || ds.Tables[2].Rows.Count != 0)
                    || ds.Tables[3].Rows.Count != 0 || ds.Tables[4].Rows.Count != 0)
                {
                    SendMessageBiz.Send(new Epos.DAL.Biz.SendMessageBiz.StMessage
                    {
                        Phone = OrdersBean.CustomerPhone,
                        Email = OrdersBean.Email,
                        EmailText = "",
                        MessagText = "",
                        OrderId = PayBean.RealOrderId,
                        PlanId = 5,
                        StaffId = StaffBean.StaffId
                    });
                }
                else if (isNewOrder)
                {
                    SendMessageBiz.Send(new Epos.DAL.Biz.SendMessageBiz.StMessage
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


                // Rows are cleared after saving so the next order starts empty. InitPayType seeds
                // a cash row again on the next payment screen.
                OrdersBean.DtPayType.Rows.Clear();//清除支付的订单信息
                // Prints only when btnPrint is DarkSlateBlue.
                if (btnPrint.BackColor == Color.DarkSlateBlue)
                {
                    using (PrintOrder printOrder = new PrintOrder(PayBean.RealOrderId, 0))
                    {
                        printOrder.Print();
                    }
                }
                if (_isSendKitchen)
                {
                    // The order is queued for the kitchen, then "id|" is sent to every address
                    // returned. An empty or null address table sends nothing.
                    KitchenDao.InsertOrderToKitchen(PayBean.RealOrderId);

                    using (DataTable dt = KitchenDao.GetKitchenPosIp())
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (var i = 0; i < dt.Rows.Count; i++)
                            {
                                SendMessageBiz.SendOrder(dt.Rows[i]["IPInfor"].ToString(), (PayBean.RealOrderId + "|"));
                            }
                        }
                    }
                }
                // The cash drawer opens only when part of the payment is cash.
                if (InputCash != 0)
                {
                    DrawerBiz.Drawer();
                }

                // The customer message goes only for new orders with a phone number while
                // btnSendMessage is DarkSlateBlue, the colour the designer gives it.
                if (!isUpdateOrder && OrdersBean.CustomerPhone.Length > 0 && btnSendMessage.BackColor == Color.DarkSlateBlue)
                {
                    CustomerDao.SendCustomerMessage(OrdersBean.CustomerPhone);
                }
                // Shows the rounded total, the change, the recharge amount and the card's code and
                // balance before the form closes.
                using (ShowChangeForm scf = new ShowChangeForm(decimal.Round(TotalCost, 2), PayBean.PayChange,InputRecharge,OrdersBean.RechargeCardNCode,
                    OrdersBean.RechargeCardBalance))
                {
                    scf.ShowDialog();
                }

                PayBean.ClearPayBean();
                // Setting DialogResult closes the modal form with OK. PayBean has already been
                // cleared for the next order.
                DialogResult = DialogResult.OK;
            }
        }
        private string GetTraceNum()
        {
            // Local orders take their trace number from the saved order id, web orders from the
            // web order id.
            if (!OrdersBean.IsWebOrder)
            {
                return OrdersDao.GetOrderTraceNum(PayBean.RealOrderId);
            }

            return OrdersDao.GetTraceNum(OrdersBean.WebOrderId);
        }
        #endregion

        #region 扩展功能

        //顾客账户支付
        private void BtnCustomerCreditClick(object sender, EventArgs e)
        {
            // Does nothing when the customer has no credit. The dialog receives the current credit
            // amount, the available credit, the change and the customer id.
            if (OrdersBean.Credit == 0)
            {
                return;
            }
            using (PriceForm priceForm = new PriceForm(InputCredit, OrdersBean.Credit, OrderChange, OrdersBean.CustomerId))
            {
                if (priceForm.ShowDialog() == DialogResult.OK)
                {
                    InputCredit = TempInputBean.TempInputNum;
                    // The credit amount is written to the pay table row for its type, which
                    // ChangeCash adds or updates.
                    ChangeCash((int)EnumPayType.Credit, InputCredit);
                }
            }

        }

        private void BtnJustEatClick(object sender, EventArgs e)
        {
            // The upper amount passed is what is still due plus the current JustEat amount, so
            // re-entering replaces the old amount. For example, with 25 due excluding delivery and
            // 10 paid, of which JustEat is 5, the limit is 20.
            using (PriceForm priceForm = new PriceForm(InputJustEat, btnPayDc.BackColor != Color.Red ? TotalCostExDc + ServiceFee + PaymentFee + DepositPrice - TotalCash + InputJustEat : TotalCost - TotalCash + InputJustEat, OrderChange))
            {
                if (priceForm.ShowDialog() == DialogResult.OK)
                {
                    InputJustEat = TempInputBean.TempInputNum;
                    ChangeCash((int)EnumPayType.JustEat, InputJustEat);
                }
            }
        }
        //信用卡支付
        private void BtnCreditCardClick(object sender, EventArgs e)
        {
            // Same due-amount rule as JustEat, using the card amount.
            using (PriceForm priceForm = new PriceForm(InputCard, btnPayDc.BackColor != Color.Red ? TotalCostExDc + ServiceFee + PaymentFee + DepositPrice - TotalCash + InputCard : TotalCost - TotalCash + InputCard, OrderChange))
            {
                if (priceForm.ShowDialog() == DialogResult.OK)
                {
                    InputCard = TempInputBean.TempInputNum;
                    ChangeCash((int)EnumPayType.Card, InputCard);
                }
            }

        }
        //积分支付
        private void BtnVoucherClick(object sender, EventArgs e)
        {
            // Points need a Pcode other than empty, "0" or "FAIL".
            if (string.IsNullOrEmpty(OrdersBean.Pcode) || OrdersBean.Pcode == "0" || OrdersBean.Pcode == "FAIL")
            {
                MessageBox.Show(@"This customer has no points in current store");
                return;
            }
            // Both shared values are zeroed before the dialog. On OK, TempInputInt becomes the
            // bonus amount and TempInputNum the extra point discount.
            TempInputBean.TempInputNum = 0.00M;
            TempInputBean.TempInputInt = 0.00M;
            using (PointForm priceForm = new PointForm(OrderChange, _trueOrderId != 0))
            {
                if (priceForm.ShowDialog() == DialogResult.OK)
                {
                    PayBean.BonusAmount = TempInputBean.TempInputInt;
                    var oldPointDiscount = PointDiscount;
                    // The new point discount is OrdersBean.PointRedeem plus the dialog amount, and
                    // only the difference is applied to the totals and VAT. For example, old 2,
                    // redeem 2 and dialog 3 give 5, so both totals drop by 3 and VAT drops by
                    // realVat × 3 / realPrice.
                    PointDiscount = OrdersBean.PointRedeem + TempInputBean.TempInputNum;
                    TotalCost -= PointDiscount - oldPointDiscount;
                    TotalCostExDc -= PointDiscount - oldPointDiscount;
                    OrderChange = 0;
                    Vat -= _realPrice != 0 ? _realVat * (PointDiscount - oldPointDiscount) / _realPrice : 0;
                }
            }
        }

        private void ChangeCash(int payType, decimal price, string code="")
        {
            // Non-recharge types, or an empty code, keep one row per pay type, added or updated.
            // Recharge with a code keeps one row per card code, with single quotes doubled so the
            // code is valid inside the Select filter.
            if(code==""||payType!=(int)EnumPayType.Recharge){
            var dr = OrdersBean.DtPayType.Select(string.Format("PayType = {0}", payType));
            if (dr.Length == 0)
            {
                var item = OrdersBean.DtPayType.NewRow();
                item["PayType"] = payType;
                item["Amount"] = price;
                item["ReferenceNum"] = code;
                OrdersBean.DtPayType.Rows.Add(item);
            }
            else
            {
                dr[0]["Amount"] = price;
            }
            }
            else
            {
                var dr =
                       OrdersBean.DtPayType.Select(string.Format("PayType=7 AND ReferenceNum='{0}'", (code ?? "").Replace("'", "''")));
                if (dr.Length > 0)
                {
                    dr[0]["Amount"] = price;
                }
                else
                {
                    var item = OrdersBean.DtPayType.NewRow();
                    item["PayType"] = payType;
                    item["Amount"] = price;
                    item["ReferenceNum"] = code;
                    OrdersBean.DtPayType.Rows.Add(item);
                }
            }
            // Change is refreshed after every row update so OK shows the new paid state.
            OrderChange = 0;
        }
        #endregion

        private string _tick = " ";
        private bool _istick = true;
        private void Timer1Tick(object sender, EventArgs e)
        {
            // The colon in the clock blinks by swapping with a space on each tick; the designer
            // sets the tick to 1000 ms.
            _tick = _istick ? ":" : " ";
            _istick = !_istick;
            lbTime.Text = string.Format("{0}\n{1:D2}{2}{3:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, _tick, DateTime.Now.Minute);
        }

        private void BtnSendMessageClick(object sender, EventArgs e)
        {
            // Toggles the customer-message flag that PayOrder reads: DarkSlateBlue sends, red does
            // not.
            btnSendMessage.BackColor = btnSendMessage.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
        }

        private void btnUseCoupon_Click(object sender, EventArgs e)
        {
            using (CouponForm couponForm = new CouponForm())
            {
                couponForm.ShowDialog();
            }
            // InitPrice runs whatever the coupon dialog returned and rebuilds every price row from
            // OrdersBean. The delivery charge is worked out again and the point discount is taken
            // from OrdersBean.PointRedeem, so amounts changed only on this form are recalculated.
            InitPrice();
        }

        private void btRecharge_Click(object sender, EventArgs e)
        {
            // The dialog gets the current recharge amount and the same due-amount limit as the
            // card and JustEat dialogs.
            using (RechargeCardForm rechargeCardForm = new RechargeCardForm(InputRecharge,
                btnPayDc.BackColor != Color.Red ? TotalCostExDc + ServiceFee + PaymentFee + DepositPrice - TotalCash + InputRecharge : TotalCost - TotalCash + InputRecharge))
            {
                if (rechargeCardForm.ShowDialog() == DialogResult.OK)
                {
                    InputRecharge = TempInputBean.TempInputNum;
                    // Amount and card code are kept in OrdersBean. PayOrder charges the card from
                    // them, and the change form shows the card's details.
                    OrdersBean.RechargeValue = InputRecharge;
                    OrdersBean.RechargeCardCode = TempInputBean.TempInputStr;
                    ChangeCash((int)EnumPayType.Recharge, InputRecharge,OrdersBean.RechargeCardCode);
                    OrderChange = 0;
                }
            }
        }

        private void btnSendText_Click(object sender, EventArgs e)
        {
            // Toggles the send flag: red makes PayOrder pass true to
            // UpdateOrdersSendAcceptMsgStatus.
            btnSendText.BackColor = btnSendText.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
        }

    }
}
