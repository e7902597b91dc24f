using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 取消/拒绝网上订单时填写发给顾客的原因（顾客信息来自 MessageBean）
    /// </summary>
    public partial class MessageForm : Form
    {
        private const int MessageType = 1;      //Message.typeId：拒单原因

        public string _messageText = "";

        public int OrderId { get; set; }

        public MessageForm()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("RefuseWebOrder");
            lbReason.Text = GetResource.GetNamebyKey("RefuseReason");
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void MessageFormVisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            _messageText = "";
            tbMessage.Text = "";
            lbMessage.Text = "";
            lbCustomer.Text = string.Format("{0}: {1}\n{2}  {3}  {4}", GetResource.GetNamebyKey("OrderID"), OrderId,
                MessageBean.CustomerName, MessageBean.Phone, MessageBean.Email);
            flowLayoutPanel1.Controls.Clear();
            using (DataTable dt = OrderBiz.GetMessage(MessageType))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var button = new Button
                    {
                        Text = dr["Message"].ToString(),
                        Size = new Size(300, 50),
                        Font = new Font("Arial", 10F),
                        UseVisualStyleBackColor = true
                    };
                    button.Click += BtnMessageClick;
                    flowLayoutPanel1.Controls.Add(button);
                }
            }
            tbMessage.Focus();
        }

        private void BtnMessageClick(object sender, EventArgs e)
        {
            tbMessage.Text = ((Button)sender).Text;
            tbMessage.Focus();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (tbMessage.Text.Trim().Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("pleaseinputyourReason");
                return;
            }
            _messageText = tbMessage.Text.Trim();
            OrderBiz.UpdateMessage(_messageText, MessageType);
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
