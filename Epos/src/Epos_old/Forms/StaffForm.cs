using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 店员确认（充值前重新输入密码）
    /// </summary>
    public partial class StaffForm : Form
    {
        public StaffForm()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("Please_input_you_username_or_password");
            lbName.Text = GetResource.GetNamebyKey("Name");
            lbPassword.Text = GetResource.GetNamebyKey("PassWord");
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            lbMessage.Text = "";
            tbName.Text = StaffBean.StaffName;
            tbPassword.Focus();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0 || tbPassword.Text.Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Please_input_you_username_or_password");
                return;
            }
            using (DataTable dt = LoginDao.CheckStaff(tbName.Text.Trim(), tbPassword.Text))
            {
                if (dt.Rows.Count > 0)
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
