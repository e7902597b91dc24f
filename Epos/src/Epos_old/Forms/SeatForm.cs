/*
 * Assigns one dish of the current order to seats. Load builds one button per seat of the current
 * order, and setting TableOrderDetailId paints the seats already holding that dish red. The
 * button's BackColor is the selection state: each click flips it, writes the change at once
 * through TableBiz and then stores the dish's share count as the number of red buttons. Set
 * TableOrderDetailId after Load; if it is set before, the Load rebuild repaints every button
 * silver. Close only hides the form, so the instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;

namespace Epos_old.Forms
{
    public partial class SeatForm : Form
    {
        private List<int> _seatNoList = new List<int>();
        private int _orderDetailId;
        private List<int> _orderDetailSeatList = new List<int>();

        public SeatForm()
        {
            InitializeComponent();
        }

        public string StrDish
        {
            set { lblDish.Text = value; }
        }

        public int TableOrderDetailId
        {
            set
            {
                _orderDetailId = value;
                // Reads the seats already linked to this dish and paints the existing buttons to
                // match.
                _orderDetailSeatList = TableBiz.GetOrderDetailSeat(_orderDetailId);
                BindOrderDetailSeat();
            }
        }

        private void SeatFormLoad(object sender, EventArgs e)
        {
            InitForm();
        }

        private void InitForm()
        {
            _seatNoList = new List<int>();
            BindOrderSeat();
        }

        private void BindOrderSeat()
        {
            // Clears the old buttons so reloading doesn't duplicate seats.
            Common.ControlClear(flpSeat.Controls, true);
            using (var dt = TableBiz.GetOrderSeat(OrdersBean.OrderId, 1))
            {
                if (dt.Rows.Count > 0)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        // Name keeps the raw SeatNo so clicks can parse it back. The label splits
                        // it as table id SeatNo / 100 and seat SeatNo % 100, e.g. 1203 gives table
                        // 12's name followed by "(Seat3)".
                        var bt = new Button
                        {
                            Name = dt.Rows[i]["SeatNo"].ToString(),
                            Text =
                                TableBiz.GetTableNameByID(Convert.ToInt32(dt.Rows[i]["SeatNo"]) / 100) + "(Seat" +
                                ((Convert.ToInt32(dt.Rows[i]["SeatNo"]) % 100).ToString()) + ")",
                            Size = new System.Drawing.Size(100, 50),
                            Font = new System.Drawing.Font("宋体", 10F),
                            BackColor = System.Drawing.Color.Silver
                        };
                        bt.Click += BtnSeatClick;
                        flpSeat.Controls.Add(bt);
                    }
                }
            }
        }

        private void BindOrderDetailSeat()
        {
            foreach (var c in flpSeat.Controls)
            {
                var ck = (Button) c;
                var isChecked = false;
                // Linear scan of the dish's seats; a match marks the button.
                for (var i = 0; i < _orderDetailSeatList.Count; i++)
                {
                    if (_orderDetailSeatList[i] == Convert.ToInt32(ck.Name))
                    {
                        isChecked = true;
                    }
                }
                if (isChecked)
                {
                    ck.BackColor = System.Drawing.Color.Red;
                    _seatNoList.Add(Convert.ToInt32(ck.Name));
                }
                else
                {
                    ck.BackColor = System.Drawing.Color.Silver;
                }
            }
        }

        private void BtnSeatClick(object sender, EventArgs e)
        {
            var bt = (Button) sender;
            var seatNo = Convert.ToInt32(bt.Name);
            // Silver means unassigned, so a click adds the seat; a red button removes it.
            if (bt.BackColor == System.Drawing.Color.Silver)
            {
                bt.BackColor = System.Drawing.Color.Red;
                TableBiz.UpdateSeatOfDish(_orderDetailId, seatNo, true, 1);
            }
            else
            {
                bt.BackColor = System.Drawing.Color.Silver;
                TableBiz.UpdateSeatOfDish(_orderDetailId, seatNo, false, 1);
            }
            var shareNum = 0;
            // Counts red buttons after the toggle, so the count includes this click.
            foreach (var c in flpSeat.Controls)
            {
                var b = (Button) c;
                if (b.BackColor == System.Drawing.Color.Red)
                {
                    shareNum++;
                }
            }
            // The share count never drops below 1, e.g. unassigning every seat stores 1.
            if (shareNum == 0)
            {
                shareNum = 1;
            }
            TableBiz.UpdateDishShareNum(_orderDetailId, shareNum);
        }


        private void BtnCloseClick(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
