using System;
using System.Windows.Forms;

namespace Epos_old.Forms
{
    /// <summary>
    /// 优惠券提示框；extraLabel/extraLink（可为 null）直接加在本窗体上，链接的处理者可设置本窗体的 DialogResult
    /// </summary>
    public partial class MsgBoxForm : Form
    {
        public MsgBoxForm(Label extraLabel, LinkLabel extraLink, string title, string message)
        {
            InitializeComponent();
            lblTitle.Text = title;
            lblMessage.Text = message;
            int x = lblMessage.Left;
            if (extraLabel != null)
            {
                Controls.Add(extraLabel);
                extraLabel.Location = new System.Drawing.Point(x, lblMessage.Bottom + 10);
                x = extraLabel.Right + 2;
            }
            if (extraLink != null)
            {
                Controls.Add(extraLink);
                extraLink.Location = new System.Drawing.Point(x, lblMessage.Bottom + 10);
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
