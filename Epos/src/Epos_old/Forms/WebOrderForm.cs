using System;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 手工录入网络订单：先选择订单类型（送餐/自取），再由CustomerForm选择顾客
    /// </summary>
    public partial class WebOrderForm : Form
    {
        public WebOrderForm()
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey("Web");
            btnDelivery.Text = GetResource.GetNamebyKey("Delivery");
            btnCollection.Text = GetResource.GetNamebyKey("Collection");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        /// <summary>
        /// 清除上次的选择
        /// </summary>
        public void Clear()
        {
            btnDelivery.BackColor = Color.DarkSlateBlue;
            btnCollection.BackColor = Color.DarkSlateBlue;
        }

        private void BtTypeClick(object sender, EventArgs e)
        {
            Clear();
            ((Button)sender).BackColor = Color.Red;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (btnDelivery.BackColor == Color.Red)
                OrdersBean.OrderType = 2;
            else if (btnCollection.BackColor == Color.Red)
                OrdersBean.OrderType = 3;
            else
                return;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
