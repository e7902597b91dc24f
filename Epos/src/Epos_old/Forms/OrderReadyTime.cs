using System;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 接受网络订单时确认店铺的预计完成时间
    /// </summary>
    public partial class OrderReadyTime : Form
    {
        private readonly int _orderId;
        private readonly DateTime _createdTime;
        private readonly DateTime _customerReadyTime;

        public OrderReadyTime(int orderId, int orderType, DateTime createdTime, DateTime customerReadyTime)
        {
            InitializeComponent();
            _orderId = orderId;
            _createdTime = createdTime;
            _customerReadyTime = customerReadyTime;
            Text = GetResource.GetNamebyKey(orderType == 2 ? "Delivery" : "Collection") + " - " + GetResource.GetNamebyKey("ReadyTime");
            lbTime.Text = GetResource.GetNamebyKey("ReadyTime");
            lbCreated.Text = string.Format("{0}: {1:HH:mm}", GetResource.GetNamebyKey("CreatedDate"), _createdTime);
            lbCustomer.Text = string.Format("{0} {1}: {2:HH:mm}", GetResource.GetNamebyKey("Customer"), GetResource.GetNamebyKey("ReadyTime"), _customerReadyTime);
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            dtpTime.Value = _customerReadyTime > DateTime.Now ? _customerReadyTime : DateTime.Now.AddMinutes(30);
        }

        private void BtMinuteClick(object sender, EventArgs e)
        {
            dtpTime.Value = DateTime.Now.AddMinutes(int.Parse(((Button)sender).Tag.ToString()));
        }

        private void BtnCustomerClick(object sender, EventArgs e)
        {
            dtpTime.Value = _customerReadyTime;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            OrderBiz.SetShopReadyTime(dtpTime.Value, _orderId);
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
