using System;
using System.Windows.Forms;
using Epos.DAL.Dao;

namespace Epos.Forms
{
    /// <summary>
    /// Back Office 远程锁定POS (GlobalConfig 118 + GetPosStatus)：解锁前遮住整个界面
    /// </summary>
    public partial class PosLockForm : Form
    {
        public PosLockForm()
        {
            InitializeComponent();
        }

        // 模态显示：锁定期间程序的其他窗口不可用，解锁 (Hide) 后才返回
        public new void Show()
        {
            ShowDialog();
        }

        private void PosLockFormVisibleChanged(object sender, EventArgs e)
        {
            timer1.Enabled = Visible;
        }

        private void PosLockFormFormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing; // Alt+F4、窗口管理器都关不掉，只有解锁才隐藏
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            if (LoginDao.IsApache() != 1 || LoginDao.GetPosStatus() != 1)
            {
                Hide();
            }
        }
    }
}
