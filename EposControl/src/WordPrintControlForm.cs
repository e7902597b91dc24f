using System;

namespace EposControl
{
    /// <summary>
    /// 打印类型2(Word打印)：无Word时以纯文本打印
    /// </summary>
    public partial class WordPrintControlForm : BasePrintForm
    {
        public WordPrintControlForm()
        {
            InitializeComponent();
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
