using System;
using System.Windows.Forms;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 确认框：message 为资源键或直接显示的文字
    /// type 1 = 只提示；2、10 = 确定/取消；4、6 = 退出确认（是/否）；9 = 是/否/取消
    /// </summary>
    public partial class ConfirmForm : Form
    {
        public ConfirmForm(string message, int type)
        {
            InitializeComponent();
            lbMessage.Text = GetResource.GetNamebyKey(message) ?? message;
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnCancel.Text = GetResource.GetNamebyKey("CancelMessage");
            btnNo.Text = GetResource.GetNamebyKey("No");
            switch (type)
            {
                case 1:
                    btnCancel.Visible = false;
                    btnOK.Left = (ClientSize.Width - btnOK.Width) / 2;
                    break;
                case 4:
                case 6:
                    btnOK.Text = GetResource.GetNamebyKey("Yes");
                    btnCancel.Text = GetResource.GetNamebyKey("No");
                    break;
                case 9:
                    btnOK.Text = GetResource.GetNamebyKey("Yes");
                    btnNo.Visible = true;
                    break;
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnNoClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
