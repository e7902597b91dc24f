using System;
using System.Windows.Forms;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 管理员授权：用后台管理员账号（邮箱和密码）登录
    /// </summary>
    public partial class AdminAccessForm : Form
    {
        public AdminAccessForm()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("ReportLoginMsg");
            lbName.Text = "Email";
            lbPassword.Text = GetResource.GetNamebyKey("PassWord");
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            lbMessage.Text = "";
            tbName.Focus();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0 || tbPassword.Text.Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Please_input_you_username_or_password");
                return;
            }
            using (var loadingForm = new LoadingForm("Report admin login", null, tbName.Text.Trim(), tbPassword.Text))
            {
                if (loadingForm.ShowDialog() == DialogResult.OK && loadingForm._adminLoginStatu)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            lbMessage.Text = GetResource.GetNamebyKey("Invalid_username_or_password");
            tbPassword.Text = "";
            tbPassword.Focus();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TbNameKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                tbPassword.Focus();
            }
        }

        private void TbPasswordKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                BtnOkClick(sender, e);
            }
        }
    }
}
