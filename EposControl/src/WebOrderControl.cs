using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 网络订单列表中的一行
    /// </summary>
    public partial class WebOrderControl : UserControl
    {
        private WebOrderModel _model;

        public WebOrderControl()
        {
            InitializeComponent();
        }

        public WebOrderModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                if (value == null)
                {
                    return;
                }
                lbTime.Text = value.OrderTime.ToString("HH:mm");
                lbName.Text = value.OrderName;
                lbPhone.Text = value.OrderPhone;
                lbAddress.Text = string.IsNullOrEmpty(value.TableName) ? value.OrderAddress : value.TableName;
                lbCost.Text = value.OrderCost;
                lbPaid.Text = value.OrderPaidStatu;
            }
        }

        /// <summary>
        /// 背景色(选中行)
        /// </summary>
        public Color BgColor
        {
            set { BackColor = value.IsEmpty ? Color.White : value; }
        }

        private void ItemClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
