using System;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_old.Forms;

namespace Epos.Forms
{
    /// <summary>
    /// 店铺未注册提醒 / 锁定 (GlobalConfig 108: IntFlag 注册状态, TextFlag 到期日期)
    /// </summary>
    public partial class RegisterLockForm : Form
    {
        public int Statu { get; private set; }

        /// <summary>
        /// 距到期日的天数
        /// </summary>
        public int RemainTime { get; private set; }

        private GoogleMapForm _gmf;

        public RegisterLockForm()
        {
            InitializeComponent();
            DelegateBiz.RefreshRegisterStatuEvent += RefreshRegisterStatu;
        }

        public void SetStatu(int statu, DateTime expireDate)
        {
            Statu = statu;
            RemainTime = (expireDate.Date - DateTime.Now.Date).Days;
            if (RemainTime > 0)
            {
                lblMessage.Text = string.Format(@"This POS is not registered. {0} day(s) left until {1:dd/MM/yyyy}. Please sign up to keep using it.", RemainTime, expireDate);
                btnClose.Text = @"Continue";
            }
            else
            {
                lblMessage.Text = string.Format(@"This POS is not registered and its trial ended on {0:dd/MM/yyyy}. Please sign up to use it.", expireDate);
                btnClose.Text = @"Exit";
            }
        }

        private void BtnSignUpClick(object sender, EventArgs e)
        {
            if (_gmf == null || _gmf.IsDisposed)
                _gmf = new GoogleMapForm();
            _gmf.AutoOpenUrl("", "", "RefreshRegisterStatu");
        }

        /// <summary>
        /// 注册页关闭后重新下载注册状态
        /// </summary>
        private void RefreshRegisterStatu()
        {
            using (var lf = new LoadingForm("Download Shop Register Status", null))
            {
                lf.ShowDialog();
            }
            Statu = LoginBiz.GetRegisterStatu();
            if (Statu != 0)
                DialogResult = DialogResult.OK;
        }

        private void RegisterLockFormClosed(object sender, FormClosedEventArgs e)
        {
            DelegateBiz.RefreshRegisterStatuEvent -= RefreshRegisterStatu;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
