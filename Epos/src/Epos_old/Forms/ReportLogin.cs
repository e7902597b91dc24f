using System;
using System.Windows.Forms;
using Epos_Resource;
using Report.Forms;

namespace Epos_old.Forms
{
    /// <summary>
    /// 后台报表登录（Z-reading）：登录成功后打开营业日报表
    /// </summary>
    public partial class ReportLogin : Form
    {
        public ReportLogin()
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey("btnZreading");
            lbMessage.Text = GetResource.GetNamebyKey("ReportLoginMsg");
            lbPassword.Text = GetResource.GetNamebyKey("PassWord");
            btnLogin.Text = GetResource.GetNamebyKey("login");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            tbEmail.Focus();
        }

        private void BtnLoginClick(object sender, EventArgs e)
        {
            string email = tbEmail.Text.Trim();
            string password = tbPassword.Text;
            if (email.Length == 0 || password.Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Please_input_you_username_or_password");
                return;
            }
            bool success;
            using (var loadingForm = new LoadingForm("Report admin login", null, email, password))
            {
                loadingForm.ShowDialog();
                if (loadingForm.LoadStatus == 1)
                {
                    lbMessage.Text = GetResource.GetNamebyKey("ConnectFailure");
                    return;
                }
                success = loadingForm._adminLoginStatu;
            }
            if (!success)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Invalid_username_or_password");
                return;
            }
            Hide();
            using (var businessReportForm = new BusinessReportForm(email, password))
            {
                businessReportForm.ShowDialog();
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
