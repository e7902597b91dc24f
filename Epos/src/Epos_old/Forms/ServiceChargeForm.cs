using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 设置堂食订单的服务费（金额或按订单金额的百分比），结果写入CustomerBean.Charge
    /// </summary>
    public partial class ServiceChargeForm : Form
    {
        public ServiceChargeForm(bool isRealOrder)
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey("ServiceAmount");
            lbCharge.Text = GetResource.GetNamebyKey("ServiceAmount");
            btnFree.Text = GetResource.GetNamebyKey("Free");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            tbCharge.Text = string.Format("{0:F2}", CustomerBean.Charge);
            tbCharge.Focus();
        }

        private void BtRateClick(object sender, EventArgs e)
        {
            decimal rate = decimal.Parse(((Button)sender).Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            tbCharge.Text = string.Format("{0:F2}", decimal.Round(OrdersBean.OrderCost * rate / 100, 2));
        }

        private void BtnFreeClick(object sender, EventArgs e)
        {
            tbCharge.Text = "0.00";
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            decimal charge;
            if (!decimal.TryParse(tbCharge.Text, out charge) || charge < 0)
            {
                MessageBox.Show("Please input valid charge!");
                return;
            }
            CustomerBean.Charge = charge;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
