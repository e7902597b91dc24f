using System;

namespace EposControl
{
    /// <summary>
    /// 打印类型0/1(WebKit打印)：无WebKit时以纯文本打印，waitTime为两次打印的间隔(毫秒)
    /// </summary>
    public partial class WebkitPrintControlForm : BasePrintForm
    {
        public WebkitPrintControlForm(int waitTime)
        {
            InitializeComponent();
            if (waitTime > 0)
            {
                timer1.Interval = waitTime;
            }
        }

        public override void Start()
        {
            Visible = true;
            timer1.Enabled = true;
            timer1.Start();
        }

        public override void Stop()
        {
            timer1.Stop();
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            PrintNext();
            timer1.Enabled = true;
        }
    }
}
