/*
 * A static message hub: handlers are added with AddSendDelegate, fired together by SendMessage,
 * and removed all at once by DelSendDelegate.
 */
using System;

namespace EposControl
{
    /// <summary>
    /// 声明委托
    /// </summary>
    delegate void FormDelegate();

    /// <summary>
    /// 给各个通知传递消息-事件类
    /// </summary>
    static class DelegateTransFormMessage
    {
        /// <summary>
        /// 定义一个发送消息的事件
        /// </summary>
        internal static event FormDelegate FormSendevent;

        /// <summary>
        /// 保存最近添加的消息处理事件
        /// </summary>
        static FormDelegate DlgtSend { get; set; }

        /// <summary>
        /// 点击发送消息时处理的事件
        /// </summary>
        internal static void SendMessage()
        {
            // With no subscribers the event field is null, so the check avoids a
            // NullReferenceException. Handlers run in subscription order.
            if (FormSendevent != null)
                FormSendevent();
        }

        /// <summary>
        /// 定义一个修改发送消息的事件
        /// </summary>
        /// <param name="addDelegate"></param>
        internal static void AddSendDelegate(FormDelegate addDelegate)
        {
            // Only the latest handler is remembered. Adding the same handler twice makes it run
            // twice per message.
            DlgtSend = addDelegate;
            FormSendevent += DlgtSend;
        }

        /// <summary>
        /// 解除所有已注册的事件
        /// </summary>
        internal static void DelSendDelegate()
        {
            if (FormSendevent == null)
                return;
            // GetInvocationList returns a separate array, so removing handlers while looping over
            // it is allowed.
            foreach (Delegate d in FormSendevent.GetInvocationList())
            {
                FormSendevent -= (FormDelegate)d;
            }
        }
    }

}
