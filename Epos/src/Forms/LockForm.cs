using System;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Model;

namespace Epos.Forms
{
    /// <summary>
    /// 店铺欠费提醒 / 锁定 (GlobalConfig 25: 0运行 1暂停 2中止; 97: 宽限天数, 欠费金额, 欠费日期)
    /// </summary>
    public partial class LockForm : Form
    {
        public int _sStatu;
        public DateTime _debtDate;
        public bool _notRemind;
        public bool _isShow;

        public LockForm()
        {
            InitializeComponent();
        }

        public void SetStatu(int status, decimal debtAmount, DateTime debtDate, int addDays)
        {
            _sStatu = status;
            _debtDate = debtDate;
            if (status == 2)
            {
                lblTitle.Text = @"POS Locked";
                lblMessage.Text = string.Format(@"Your account has {0}{1:F2} unpaid since {2:dd/MM/yyyy}. This POS is locked until the bill is paid.",
                    Common.MonetaryUnit, debtAmount, debtDate);
                btnLater.Text = @"Exit";
            }
            else
            {
                lblTitle.Text = @"Payment Reminder";
                lblMessage.Text = string.Format(@"Your account has {0}{1:F2} unpaid since {2:dd/MM/yyyy}. Please pay within {3} days, or this POS will be locked.",
                    Common.MonetaryUnit, debtAmount, debtDate, addDays);
                btnLater.Text = @"Remind Me Later";
            }
        }

        private void BtnBillingClick(object sender, EventArgs e)
        {
            Common.billingForm = new BillingForm();
            Common.billingForm.ShowDialog();
            Common.billingForm.Dispose();

            if (Common.BillPaid != 1)
                return;
            Common.BillPaid = 0;

            //付款后按 Back Office 的最新状态
            ShopModel shopModel = LoginBiz.GetShopModel();
            SetStatu(shopModel.Status, shopModel.DebtAmount, shopModel.DebtDate, shopModel.AddDays);
            if (_sStatu == 0)
                DialogResult = DialogResult.OK;
        }

        private void BtnLaterClick(object sender, EventArgs e)
        {
            if (_sStatu == 1)
                _notRemind = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
