using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 在线支付订单提醒：Yes打开该订单（SelectOrderId），Cancel稍后再提醒
    /// </summary>
    public partial class NewOnlinePayment : Form
    {
        public int SelectOrderId { get; private set; }

        public NewOnlinePayment()
        {
            InitializeComponent();
            btnOpen.Text = GetResource.GetNamebyKey("Recall");
            btnLater.Text = GetResource.GetNamebyKey("Close");
        }

        private void NewOnlinePaymentVisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            SelectOrderId = 0;
            lbOrder.Text = "";
            using (DataTable dt = OrderBiz.GetFirstOnlinePayment())
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    btnOpen.Enabled = false;
                    return;
                }
                DataRow dr = dt.Rows[0];
                SelectOrderId = Convert.ToInt32(dr["ID"]);
                btnOpen.Enabled = true;
                lbOrder.Text = string.Format("{0:dd/MM HH:mm}\n{1}\n{2}\n{3}\n{4}: {5}{6:F2}", dr["CreatedTime"], dr["Name"], dr["PhoneNumber"], dr["Address"],
                    GetResource.GetNamebyKey("Total"), Common.MonetaryUnit,
                    Common.ToDecimal(dr["Cost"]) + Common.ToDecimal(dr["DeliveryCharge"]) + Common.ToDecimal(dr["PaymentFee"]) + Common.ToDecimal(dr["ServiceFee"]) + Common.ToDecimal(dr["DepositPrice"]));
            }
        }

        private void BtnOpenClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void BtnLaterClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
