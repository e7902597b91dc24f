using System;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 可用软键盘输入的文本框：获得焦点时注册为软键盘的输入框，并保持SendMessageBean中的文本和光标位置与输入框一致
    /// </summary>
    public class STextBox : TextBox
    {
        protected override void OnEnter(EventArgs e)
        {
            SendMessageBean.Target = string.Empty;
            if (SendMessageBean.Tx != this)
            {
                SendMessageBean.ChangeDl(this);
                SendMessageBean.SetMessage(Text, SelectionStart);
            }
            base.OnEnter(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (SendMessageBean.Tx == this)
            {
                SendMessageBean.SetTranMsg(Text);
                SendMessageBean.SetMsgIndex(SelectionStart);
            }
            base.OnTextChanged(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            SetIndex();
            base.OnMouseUp(mevent);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            SetIndex();
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 鼠标或键盘移动光标后同步光标位置
        /// </summary>
        private void SetIndex()
        {
            if (SendMessageBean.Tx == this)
            {
                SendMessageBean.SetMsgIndex(SelectionStart);
            }
        }
    }
}
