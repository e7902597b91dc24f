using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
        private static SynchronizationContext _context;

        public static bool ListenerRun { get; private set; }

        public static void Start()
        {
            try
            {
                _context = SynchronizationContext.Current;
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
                    //在界面线程通知厨房界面
                    if (_context != null)
                        _context.Post(o => DelegateBiz.GetKitchenOrderFunction((string)o), orderId);
                    else
                        DelegateBiz.GetKitchenOrderFunction(orderId);
                }
                catch (Exception ex)
                {
                    Common.SaveLogicText(3, "Socket Error:" + ex.Message + "\n" + ex.StackTrace, true);
                }
            }
        }
    }
}
