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

        private void PosLockFormVisibleChanged(object sender, EventArgs e)
        {
            timer1.Enabled = Visible;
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
