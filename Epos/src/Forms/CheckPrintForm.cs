using System;
using System.Windows.Forms;
using EposControl;

namespace Epos.Forms
{
    /// <summary>
    /// 退出前等待未完成的打印任务
    /// </summary>
    public partial class CheckPrintForm : Form
    {
        private readonly PrintControlForm _pcf;

        public CheckPrintForm(PrintControlForm pcf)
        {
            InitializeComponent();
            _pcf = pcf;
            ShowCount();
            timer1.Enabled = true;
        }

        private void ShowCount()
        {
            lblMessage.Text = string.Format(@"{0} print job(s) are still waiting. Please wait...", _pcf.PrintCount);
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            if (_pcf.PrintCount == 0)
            {
                timer1.Enabled = false;
                DialogResult = DialogResult.OK;
                return;
            }
            ShowCount();
        }

        private void BtnExitClick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            DialogResult = DialogResult.Cancel;
        }
    }
}
