using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 积分兑换：输入兑换的积分及抵扣金额，记入该单的积分兑换明细
    /// </summary>
    public partial class PointForm : Form
    {
        private readonly decimal _orderChange;
        private readonly bool _isRealOrder;

        public PointForm(decimal orderChange, bool isRealOrder)
        {
            InitializeComponent();
            _orderChange = orderChange;
            _isRealOrder = isRealOrder;
            lbDue.Text = string.Format("{0}: {1:F2}", GetResource.GetNamebyKey("Remaincostis"), _orderChange < 0 ? -_orderChange : 0);
            lbAmount.Text = GetResource.GetNamebyKey("Value");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            tbPoint.Focus();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            decimal point, amount;
            if (!decimal.TryParse(tbPoint.Text, out point) || !decimal.TryParse(tbAmount.Text, out amount) || point <= 0 || amount <= 0)
            {
                MessageBox.Show(@"Please input valid points and amount!");
                return;
            }
            if (_orderChange < 0 && amount > -_orderChange)
            {
                MessageBox.Show(@"The amount is more than the order cost!");
                return;
            }
            if (_isRealOrder)
            {
                OrderBiz.InsertPointOrderById(OrdersBean.TraceNum, amount, OrdersBean.RealOrderId);
            }
            else
            {
                if (string.IsNullOrEmpty(OrdersBean.TempTraceNum))
                    OrdersBean.TempTraceNum = OrderBiz.GetTempOrderTraceNum();
                OrderBiz.InsertTempPointOrderById(OrdersBean.TempTraceNum, amount, OrdersBean.OrderId);
            }
            TempInputBean.TempInputNum = amount;
            TempInputBean.TempInputInt = point;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
