using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 选择堂食订单的座位（按座位结账/打印），结果写入TableBean.SeatNoList
    /// </summary>
    public partial class OrderSeatForm : Form
    {
        private readonly int _orderId;
        private readonly int _typeId;

        public OrderSeatForm()
        {
            InitializeComponent();
            _orderId = OrdersBean.OrderId;
            _typeId = 1;
        }

        public OrderSeatForm(int realOrderId)
        {
            InitializeComponent();
            _orderId = realOrderId;
            _typeId = 2;
        }

        private void OrderSeatFormLoad(object sender, EventArgs e)
        {
            Text = GetResource.GetNamebyKey("SelectSeat");
            btnAll.Text = GetResource.GetNamebyKey("SelectAll");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            flpSeat.Controls.ControlClear(true);
            using (DataTable dt = TableBiz.GetTableOrderSeat(_orderId, _typeId))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    bool isPay = Common.ToBoolean(dr["IsPay"]);
                    Button bt = Common.BuildButton(dr["SeatNo"].ToString(), "Seat " + dr["SeatNo"] + (isPay ? "\nPaid" : ""), 120, 60,
                        Color.DarkSlateBlue, Color.Gold, new Padding(3), BtSeatClick);
                    bt.Enabled = !isPay;
                    flpSeat.Controls.Add(bt);
                }
            }
        }

        private void BtSeatClick(object sender, EventArgs e)
        {
            var bt = (Button)sender;
            bt.BackColor = bt.BackColor == Color.Red ? Color.DarkSlateBlue : Color.Red;
        }

        private void BtnAllClick(object sender, EventArgs e)
        {
            foreach (Control c in flpSeat.Controls)
                if (c.Enabled)
                    c.BackColor = Color.Red;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            var seats = new List<int>();
            foreach (Control c in flpSeat.Controls)
                if (c.BackColor == Color.Red)
                    seats.Add(int.Parse(c.Name));
            if (seats.Count == 0)
            {
                var cf = new ConfirmForm("NoSelectSeatMessage", 1);
                cf.ShowDialog();
                cf.Dispose();
                return;
            }
            TableBean.SeatNoList = seats;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
