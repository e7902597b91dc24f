using System;
using System.Windows.Forms;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 当前店员没有权限时，由有该权限的店员输入姓名和密码授权
    /// </summary>
    public partial class AccessForm : Form
    {
        private readonly int _accessId;

        public AccessForm(int accessId)
        {
            InitializeComponent();
            _accessId = accessId;
            lbTitle.Text = GetResource.GetNamebyKey("Please_input_you_username_or_password");
            lbName.Text = GetResource.GetNamebyKey("Name");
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
            if (LoginDao.CheckAccess(tbName.Text.Trim(), tbPassword.Text, _accessId) > 0)
            {
                DialogResult = DialogResult.OK;
                return;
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
