using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 厨房屏订单：显示订单小票(orderUrl)，点击小票选中/取消选中，Done完成订单
    /// </summary>
    public partial class KSorder : UserControl
    {
        private OrderModel _model;

        /// <summary>
        /// 完成订单事件
        /// </summary>
        public event EventHandler<OrderEventArgs> OnDoneClick;

        public KSorder()
        {
            InitializeComponent();
        }

        public OrderModel Model
        {
            get { return _model; }
            set
            {
                if (value == null)
                {
                    ClearModel();
                    return;
                }
                _model = value;
                IsSelect = false;
                lbOrder.Text = value.orderTypeName + " " + value.inDayNumber;
                lbTime.Text = value.orderStartTime.ToString("HH:mm");
                wbOrder.Height = value.wbbHeight;
                wbOrder.Navigate(string.IsNullOrEmpty(value.orderUrl) ? "about:blank" : value.orderUrl);
                Visible = true;
            }
        }

        public int orderId
        {
            get { return _model == null ? 0 : _model.orderId; }
        }

        private bool _isSelect;

        public bool IsSelect
        {
            get { return _isSelect; }
            private set
            {
                _isSelect = value;
                pnlTitle.BackColor = value ? Color.Orange : Color.SteelBlue;
            }
        }

        public void ClearModel()
        {
            _model = null;
            IsSelect = false;
            lbOrder.Text = "";
            lbTime.Text = "";
            Visible = false;
        }

        private void SelectClick(object sender, EventArgs e)
        {
            if (_model != null)
            {
                IsSelect = !IsSelect;
            }
        }

        /// <summary>
        /// 小票中的鼠标按下会跳转到cmd://onmousedown
        /// </summary>
        private void WbOrderNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.Scheme == "cmd")
            {
                e.Cancel = true;
                SelectClick(sender, e);
            }
        }

        private void BtnDoneClick(object sender, EventArgs e)
        {
            if (_model != null && OnDoneClick != null)
            {
                OnDoneClick(this, new OrderEventArgs(orderId.ToString()));
            }
        }
    }
}
