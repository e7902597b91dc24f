using System;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 付款完成后显示应找零钱（及充值卡的使用与余额）
    /// </summary>
    public partial class ShowChangeForm : Form
    {
        public ShowChangeForm(decimal total, decimal change, decimal rechargeValue, string rechargeCardCode, decimal rechargeBalance)
        {
            InitializeComponent();
            lbTotal.Text = string.Format("{0}: {1}{2:F2}", GetResource.GetNamebyKey("Total"), Common.MonetaryUnit, total);
            lbChange.Text = string.Format("{0}: {1}{2:F2}", GetResource.GetNamebyKey("Change"), Common.MonetaryUnit, change);
            if (rechargeValue > 0)
            {
                lbRecharge.Visible = true;
                lbRecharge.Text = string.Format("{0}\n{1}: {2}{3:F2}\nBalance: {2}{4:F2}", rechargeCardCode,
                    GetResource.GetNamebyKey("Pay"), Common.MonetaryUnit, rechargeValue, rechargeBalance);
            }
            btnOk.Text = GetResource.GetNamebyKey("OK");
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
