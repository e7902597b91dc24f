using System;
using System.Windows.Forms;

namespace Epos.Forms
{
    /// <summary>
    /// 班次已在其他POS结束：倒计时后关闭程序
    /// </summary>
    public partial class ShutDownForm : Form
    {
        private int _seconds;

        public ShutDownForm(int seconds)
        {
            InitializeComponent();
            _seconds = seconds;
            ShowTime();
            timer1.Enabled = true;
        }

        private void ShowTime()
        {
            lblMessage.Text = string.Format(@"The shift has been finished. The system will close in {0} seconds.", _seconds);
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            _seconds--;
            if (_seconds > 0)
            {
                ShowTime();
                return;
            }
            timer1.Enabled = false;
            Environment.Exit(0);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
