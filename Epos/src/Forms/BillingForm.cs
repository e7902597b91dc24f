using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Model;
using Epos_old.Forms;

namespace Epos.Forms
{
    /// <summary>
    /// 店铺账单 (Back Office: GetBills)
    /// </summary>
    public partial class BillingForm : Form
    {
        private List<BillPosModel> _bills = new List<BillPosModel>();

        public BillingForm()
        {
            InitializeComponent();
        }

        private void BillingFormLoad(object sender, EventArgs e)
        {
            LoadBills();
        }

        private void LoadBills()
        {
            lvBill.Items.Clear();
            using (var lf = new LoadingForm("Download Bills", null))
            {
                if (lf.ShowDialog() != DialogResult.OK || lf.Bills == null)
                {
                    lblMessage.Text = @"The bills could not be downloaded.";
                    return;
                }
                _bills = lf.Bills;
            }

            decimal debt = 0;
            foreach (BillPosModel bill in _bills)
            {
                var item = new ListViewItem(bill.InvoiceNum);
                item.SubItems.Add(bill.FromDateStr + " - " + bill.ToDateStr);
                item.SubItems.Add(string.Format("{0}{1:F2}", Common.MonetaryUnit, bill.DebtMoney));
                item.SubItems.Add(bill.RealDebtMoney > 0 ? "Unpaid" : "Paid");
                item.Tag = bill;
                lvBill.Items.Add(item);
                if (bill.RealDebtMoney > 0)
                    debt += bill.RealDebtMoney;
            }
            lblMessage.Text = string.Format(@"Unpaid: {0}{1:F2}", Common.MonetaryUnit, debt);
        }

        private void BtnPayClick(object sender, EventArgs e)
        {
            //选中的未付账单，没有选中时为全部未付账单
            var invoiceIds = new List<int>();
            foreach (ListViewItem item in lvBill.SelectedItems.Count > 0 ? (System.Collections.IEnumerable)lvBill.SelectedItems : lvBill.Items)
            {
                var bill = (BillPosModel)item.Tag;
                if (bill.RealDebtMoney > 0)
                    invoiceIds.Add(bill.InvoiceID);
            }
            if (invoiceIds.Count == 0)
                return;

            DelegateBiz.OpenTopUpFunction(invoiceIds);

            if (Common.BillPaid == 1)
                DialogResult = DialogResult.OK;
            else
                LoadBills();
        }

        private void BtnHowToPayClick(object sender, EventArgs e)
        {
            BackOffice.OpenBackOffice(3);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
