using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Table.Forms
{
    /// <summary>
    /// 输入就餐人数(加座时为新增人数)，选择自动分配座位或手动选座
    /// </summary>
    public partial class TableCapacityStart : Form
    {
        private int _num;

        public TableCapacityStart()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("PeopleNums");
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

        private void BtnAutoClick(object sender, EventArgs e)
        {
            SetCapacity(true);
        }

        private void BtnSelectSeatClick(object sender, EventArgs e)
        {
            SetCapacity(false);
        }

        private void SetCapacity(bool isAutoAssign)
        {
            if (_num <= 0)
            {
                MessageBox.Show(GetResource.GetNamebyKey("NotNum"));
                return;
            }
            TableBean.BeforeCapacity = TableBean.IsAddSeat ? TableDao.GetOrderPeopleNum(OrdersBean.OrderId, true) : 0;
            TableBean.TempCapacity = TableBean.BeforeCapacity + _num;
            TableBean.IsAutoAssign = isAutoAssign;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
