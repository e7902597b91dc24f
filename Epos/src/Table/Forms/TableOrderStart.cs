using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;

namespace Table.Forms
{
    /// <summary>
    /// 已有订单的桌位再开一张新订单：输入人数，自动分配空座位或手动选座
    /// </summary>
    public partial class TableOrderStart : Form
    {
        private int _num;

        public TableOrderStart()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("StartOrder") + " - " + GetResource.GetNamebyKey("PeopleNums");
            btnAuto.Text = GetResource.GetNamebyKey("OK");
            btnSelectSeat.Text = GetResource.GetNamebyKey("SelectSeat");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            for (int i = 1; i <= 20; i++)
            {
                flpNum.Controls.Add(Common.BuildButton(i.ToString(), i.ToString(), 90, 70, BtNumClick));
            }
        }

        private void BtNumClick(object sender, EventArgs e)
        {
            _num = int.Parse(((Button)sender).Name);
            lbNum.Text = _num.ToString();
        }

        /// <summary>
        /// 在本桌的空座位中按顺序分配座位并开单
        /// </summary>
        private void BtnAutoClick(object sender, EventArgs e)
        {
            if (_num <= 0)
            {
                MessageBox.Show(GetResource.GetNamebyKey("NotNum"));
                return;
            }
            if (CheckShift())
            {
                return;
            }
            List<int> useSeatList = TableBiz.GetUseSeatList(LocalBean.BusinessId);
            List<int> seatNoList = new List<int>();
            for (int seatNo = TableBean.TableId * 100 + 1; seatNoList.Count < _num && seatNo < TableBean.TableId * 100 + 100; seatNo++)
            {
                if (!useSeatList.Contains(seatNo))
                {
                    seatNoList.Add(seatNo);
                }
            }
            OrdersBean.OrderType = 5;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0);
            if (OrdersBean.NewOrderId != 0)
            {
                TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, seatNoList.Count);
                TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, seatNoList.Count);
                foreach (int seatNo in seatNoList)
                {
                    TableBiz.InsertTableOrder(OrdersBean.NewOrderId, seatNo / 100, seatNo);
                }
                OrdersBean.OrderId = OrdersBean.NewOrderId;
                DelegateBiz.OrderMainFormShow();
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnSelectSeatClick(object sender, EventArgs e)
        {
            if (_num <= 0)
            {
                MessageBox.Show(GetResource.GetNamebyKey("NotNum"));
                return;
            }
            TableBean.TempCapacity = _num;
            TableBean.IsAddSeat = false;
            using (var ts = new TableSeatForm())
            {
                if (ts.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private bool CheckShift()
        {
            if (ShiftBiz.CheckShiftFinish())
            {
                return false;
            }
            TempInputBean.CloseType = 0;
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            LocalBean.ShiftId = 0;
            LocalBean.BusinessId = 0;
            DialogResult = DialogResult.OK;
            return true;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
