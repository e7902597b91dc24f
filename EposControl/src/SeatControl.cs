/*
 * Builds a seat picker for one table, with a select-all button and one button per seat. Button
 * colours carry the state: silver is free, red is selected, and fuchsia is taken by another bill
 * and disabled. A seat click reports through SeatNo and TextChanged; the select-all button fills
 * SeatNoList and IsRemoveSeatNo and then raises Click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class SeatControl : UserControl
    {
        public bool IsRemoveSeatNo;
        public List<int> SeatNoList;
        public List<int> UseSeatList;
        public List<int> CurrentSeatList;
        public int SeatNo;//<0表示去掉该SeatNo
        public bool IsAddSeat;

        public SeatControl(TableModel tModel)
        {
            InitializeComponent();

            UseSeatList = tModel.TableUseSeatList;
            CurrentSeatList = tModel.TableCurrentSeatList;
            IsAddSeat = tModel.IsAddSeat;


            gbTable.Text = "";
            gbTable.Visible = true;
            flpSeat.Visible = true;

            //添加选择按钮
            Button btnSelect = new Button() { Name = tModel.TableId + "-" + tModel.TableCapacity, Text = tModel.TableName, Size = new Size(100, 50) };
            btnSelect.Click += btnSelect_Click;
            flpSelect.Controls.Add(btnSelect);

            //绑定位置
            BindSeat(tModel.TableCapacity,tModel.TableId);

        }

        private void BindSeat(int capacity,int tableId)
        {
            //Seat绑定
            for (int i = flpSeat.Controls.Count - 1; i >= 0; i--)
            {
                flpSeat.Controls[i].Dispose();
            }
            //动态调整大小
            var line = capacity > 8 ? (capacity % 8 == 0 ?  capacity / 8 - 1 : capacity / 8) : 0;
            if (line > 0)
            {
                Height += line*55;
                gbTable.Height += line*55;
                flpSeat.Height += line*55;
            }

            // Seat ids are tableId * 100 + seat number, e.g. table 12 seat 3 is 1203, and both
            // seat lists are checked against this id.
            for (int i = 1; i <= capacity; i++)
            {
                //btnSeat 唯一标识
                Button btnSeat = new Button()
                {
                    Name = (tableId * 100 + i).ToString(),
                    Text = "Seat" + i.ToString(),
                    Size = new Size(100, 50),
                    Font = new System.Drawing.Font("宋体", 10F),
                    BackColor = Color.Silver
                };
                //如果是已占用座位，
                if (UseSeatList.Contains(Convert.ToInt32(btnSeat.Name)) && !CurrentSeatList.Contains(Convert.ToInt32(btnSeat.Name)))
                {
                    // Seats used by another bill get no click handler; a seat that is also in the
                    // current list is not treated as in use.
                    btnSeat.Text = btnSeat.Text + "(In use)";
                    btnSeat.Enabled = false;
                    btnSeat.BackColor = Color.Fuchsia;
                }
                else
                {
                    btnSeat.Click +=btnSeat_Click;
                }
                //只有当前账单已选中座位
                if (CurrentSeatList.Contains(Convert.ToInt32(btnSeat.Name)))
                {
                    // When adding seats, the current bill's own seats are shown but cannot be
                    // clicked, and they stay silver.
                    if (IsAddSeat == true)
                    {
                        btnSeat.Text = btnSeat.Text + "(Current Seat)";
                        btnSeat.Enabled = false;
                    }
                    else
                    {
                        btnSeat.Text = btnSeat.Text + "(Current Seat)";
                    }
                }
                flpSeat.Controls.Add(btnSeat);
            }
        }

        protected void btnSeat_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // Toggles between red and silver. SeatNo is positive on select and negated on
            // deselect, e.g. 1203 becomes -1203.
            if (button.BackColor == Color.Red)
            {
                button.BackColor = Color.Silver;
                SeatNo = Convert.ToInt32(button.Name) * (-1);
            }
            else
            {
                button.BackColor = Color.Red;
                SeatNo = Convert.ToInt32(button.Name);
            }

            // TextChanged serves as the single-seat notification.
            OnTextChanged(e);
        }

        //Seat按钮全选,为空，则都选中；都是选中，不选中；部分选中，都选中，SeatNoList包含已经显示
        protected void btnSelect_Click(object sender, EventArgs e)
        {
            var flag = false;
            SeatNoList = new List<int>();
            foreach (var item in flpSeat.Controls)
            {
                Button btnSeat = (Button)item;
                // Any silver button means this press selects everything and sets IsRemoveSeatNo to
                // true; if none is silver, all are cleared and it is false. With no seats it keeps
                // its old value.
                if (btnSeat.BackColor == Color.Silver)
                {
                    flag = true;
                    IsRemoveSeatNo = true;
                    break;
                }
                IsRemoveSeatNo = false;
            }

            foreach (var item in flpSeat.Controls)
            {
                Button btnSeat = (Button)item;
                // Every seat except fuchsia ones is recoloured and listed, including disabled
                // current seats, in either direction.
                if (btnSeat.BackColor != Color.Fuchsia)
                {
                    btnSeat.BackColor = flag == true ? Color.Red : Color.Silver;
                    SeatNoList.Add(Convert.ToInt32(btnSeat.Name));
                }
            }

            // Click lets the parent read SeatNoList and IsRemoveSeatNo.
            OnClick(e);
        }
    }
}
