using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Common = Epos.DAL.Common.Common;

namespace Epos
{
    /// <summary>
    /// 接收其他POS发来的厨房订单 (SendMessageBiz.SendOrder: 端口6050, 一次连接一个 "订单号|")
    /// </summary>
    public static class ListenSocket
    {
        private const int Port = 6050;
        private static TcpListener _listener;
        private static Control _ui;

        public static bool ListenerRun { get; private set; }

        public static void Start()
        {
            try
            {
                //界面线程的控件，用来在界面线程通知厨房界面
                _ui = new Control();
                _ui.CreateControl();
                _listener = new TcpListener(IPAddress.Any, Port);
                _listener.Start();
                ListenerRun = true;
                new Thread(Listen) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(3, "ListenSocket start error:" + ex.Message, true);
            }
        }

        private static void Listen()
        {
            while (ListenerRun)
            {
                try
                {
                    string orderId;
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream()))
                    {
                        orderId = reader.ReadToEnd();
                    }
                    if (orderId.Length == 0)
                        continue;
                    _ui.BeginInvoke(new Action<string>(DelegateBiz.GetKitchenOrderFunction), orderId);
                }
                catch (Exception ex)
                {
                    Common.SaveLogicText(3, "Socket Error:" + ex.Message + "\n" + ex.StackTrace, true);
                }
            }
        }
    }
}
