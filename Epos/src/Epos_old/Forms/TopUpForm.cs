using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Common;

namespace Epos_old.Forms
{
    /// <summary>
    /// 支付店铺账单：在 Back Office 付款后按下载的店铺状态确认
    /// </summary>
    public partial class TopUpForm : Form
    {
        private List<int> _invoiceIds = new List<int>();

        public TopUpForm()
        {
            InitializeComponent();
        }

        public void OpenTopUp(List<int> invoiceIds)
        {
            _invoiceIds = invoiceIds;
            lblMessage.Text = string.Format("Invoice ID: {0}\nPay the invoice(s) on the back office, then press Check Payment.", string.Join(", ", invoiceIds));
            Common.topUpForm = this;
            ShowDialog();
            Common.topUpForm = null;
        }

        private void BtnPayClick(object sender, EventArgs e)
        {
            Epos.BackOffice.OpenBackOffice(3);
        }

        private void BtnCheckClick(object sender, EventArgs e)
        {
            using (var lf = new LoadingForm("Download Shop Status", null))
            {
                if (lf.ShowDialog() != DialogResult.OK || lf.Shop == null)
                {
                    lblMessage.Text = Epos_Resource.GetResource.GetNamebyKey("ConnectFailure");
                    return;
                }
                if (lf.Shop.Status != 0)
                {
                    lblMessage.Text = "The payment has not been received yet.";
                    return;
                }
            }
            Common.BillPaid = 1;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
