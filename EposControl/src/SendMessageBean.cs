/*
 * Static go-between that carries text and a caret index into one target TextBox. ChangeDl makes a
 * box the target, passes GetMessage to DelegateTransFormMessage.AddSendDelegate and focuses the
 * box. When GetMessage runs, it copies the stored text and index into that box. ChangeTB drops the
 * target, and after that GetMessage does nothing.
 */
using System.Windows.Forms;

namespace EposControl
{
    public static class SendMessageBean
    {
        private static TextBox _tx = new TextBox();
        private static int _msgIndex;

        internal static TextBox Tx
        {
            get { return SendMessageBean._tx; }
            set { SendMessageBean._tx = value; }
        }

        /// <summary>
        /// True: use SoftKeyboard
        /// false:user keybord
        /// </summary>
        public static bool UseSoftKey { get; set; }

        /// <summary>
        /// true:maman input
        /// false:search input 
        /// </summary>
        public static bool Input { get; set; }

        public static string Target { get; set; }

        /// <summary>
        /// 将传入message赋值到msg内
        /// </summary>
        /// <param name="message"></param>
        public static void SetTranMsg(string message)
        {
            // Ignored while UseSoftKey is true, whereas SetMessage sets the text and index
            // regardless of it.
            if (!UseSoftKey)
            {
                _msg = message;
            }
        }

        /// <summary>
        /// 返回该对象内的msg的信息
        /// </summary>
        public static string TranMsg
        {
            get { return _msg; }
        }

        /// <summary>
        /// 将传入索引赋值到msgIndex内
        /// </summary>
        /// <param name="strin"></param>
        public static void SetMsgIndex(int strin)
        {
            // Uses the same UseSoftKey gate as SetTranMsg.
            if (!UseSoftKey)
            {
                _msgIndex = strin;
            }
        }

        /// <summary>
        /// 获取该对象中的索引
        /// </summary>
        public static int TranIndex
        {
            get { return _msgIndex; }
        }

        public static void SetMessage(string message,int index)
        {
            _msg = message;
            _msgIndex = index;
        }


        #region 输入框管理器重构

        private static string _msg = "";
        public static void ChangeTB()
        {
            _tx = null;
            DelegateTransFormMessage.DelSendDelegate();
        }
        internal static void ChangeDl(TextBox textBox)
        {
            _tx = textBox;
            DelegateTransFormMessage.DelSendDelegate();
            DelegateTransFormMessage.AddSendDelegate(GetMessage);
            textBox.Focus();
        }

        private static void GetMessage()
        {
            // The target is null after ChangeTB, so calls made then change nothing.
            if (_tx == null)
            {
                return;
            }
            _tx.Text = TranMsg;
            // The caret goes to the stored index, e.g. text abc with index 2 puts it between b and
            // c.
            _tx.SelectionStart = TranIndex;
            _tx.Focus();
        }
        #endregion
    }
}
