using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 用充值卡付款：查卡余额，输入使用金额
    /// </summary>
    public partial class RechargeCardForm : Form
    {
        private readonly decimal _due;
        private CardModel _card;
        private decimal _balance;

        public RechargeCardForm(decimal current, decimal due)
        {
            InitializeComponent();
            _due = due;
            lbDue.Text = string.Format("{0}: {1:F2}", GetResource.GetNamebyKey("Remaincostis"), _due);
            lbAmount.Text = GetResource.GetNamebyKey("Value");
            btnQuery.Text = GetResource.GetNamebyKey("Search");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            tbCode.Text = OrdersBean.RechargeCardCode;
            tbAmount.Text = string.Format("{0:F2}", current);
            tbCode.Focus();
        }

        private void BtnQueryClick(object sender, EventArgs e)
        {
            _card = null;
            lbBalance.Text = "";
            if (tbCode.Text.Trim().Length == 0)
                return;
            string message;
            List<CardModel> cards = RechargeCardBiz.GetCardByCode(tbCode.Text.Trim(), out message);
            if (cards.Count == 0)
            {
                MessageBox.Show(string.IsNullOrEmpty(message) ? "Card not found!" : message);
                return;
            }
            _card = cards[0];
            _balance = _card.Value / 100m;
            lbBalance.Text = string.Format("{0}  Balance: {1:F2}", _card.Phone, _balance);
            tbAmount.Text = string.Format("{0:F2}", _balance < _due ? _balance : _due);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            decimal amount;
            if (!decimal.TryParse(tbAmount.Text, out amount) || amount < 0)
            {
                MessageBox.Show(@"Please input valid amount!");
                return;
            }
            if (amount == 0)
            {
                TempInputBean.TempInputNum = 0;
                TempInputBean.TempInputStr = "";
                DialogResult = DialogResult.OK;
                return;
            }
            if (_card == null || !string.Equals(_card.Code, tbCode.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                BtnQueryClick(sender, e);
                if (_card == null)
                    return;
            }
            if (amount > _balance || amount > _due)
            {
                MessageBox.Show(@"The amount is more than the balance or the cost!");
                return;
            }
            TempInputBean.TempInputNum = amount;
            TempInputBean.TempInputStr = _card.Code;
            OrdersBean.RechargeCardNCode = _card.NCode;
            OrdersBean.RechargeCardBalance = _balance - amount;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
