/*
 * A fixed 200 by 100 order tile made of a base button with labels laid over it, filled through
 * write-only properties from the constructor. A click on the button or on any label raises
 * OnDriverOrderClick with the tile as sender. Mouse presses on labels are raised again as the
 * tile's own MouseDown and MouseUp, so the whole tile behaves as one control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class DriverOrderButton : UserControl
    {
        public event EventHandler<EventArgs> OnDriverOrderClick;

        public Color StatuColor
        {
            set => lbOrderNumber.ForeColor = value;
        }

        /// <summary>
        /// Payment state is held only in lbPay's colour: any colour but red reads as paid,
        /// including lbPay's default colour before IsPay is first set.
        /// </summary>
        public bool IsPay
        {
            get => lbPay.BackColor != Color.Red;
            set => lbPay.BackColor = value ? Color.LimeGreen : Color.Red;
        }

        public string OrderNum
        {
            get => lbOrderNumber.Text;
            set => lbOrderNumber.Text = value;
        }

        private string Statu
        {
            set => lbStatu.Text = value;
        }

        private string Address
        {
            set => lbAddress.Text = value;
        }

        public int ExistTime
        {
            set {
                // -1 blanks the time; 15 shows as "Time :15".
                lbTime.Text = value == -1 ? "" : @"Time :" + value;
            }
        }

        private decimal ShopPayDc
        {
            set => lbSdc.Text = $@"SDC** :{value:F2}";
        }

        private decimal CustomerPayDc
        {
            set => lbCdc.Text = $@"CDC** :{value:F2}";
        }

        private string Customer
        {
            set => lbCustomer.Text = value;
        }

        public DriverOrderButton()
        {
            InitializeComponent();
        }

        public DriverOrderButton(
            string orderNum,
            string statu, 
            string address, 
            int existTime, 
            decimal customerPayDc,
            decimal shopPayDc,
            string customer,
            decimal cost)
        {
            InitializeComponent();
            OrderNum = orderNum;
            Statu = statu;
            Address = address;
            ExistTime = existTime;
            ShopPayDc = shopPayDc;
            CustomerPayDc = customerPayDc;
            Customer = customer;
            lbCost.Text = $@"Cost : {cost:F2}";

            // The control and its base button get the same size together, so the button keeps
            // covering the whole tile.
            btnBase.Width = Width = 200;
            btnBase.Height = Height = 100;
        }

        private void DriverOrderButtonClick(object sender, EventArgs e)
        {
            OnDriverOrderClick(this, e);
        }

        private void LbMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void LbMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }
    }
}
