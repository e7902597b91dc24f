/*
 * Sends short text messages over TCP, either to a configured server or to port 6050 on another
 * host, opening a new connection for each message and closing it once the text is flushed. The
 * public entry points hand the work to the thread pool through delegate BeginInvoke and return at
 * once, so callers never get a result or an exception. The socket work itself happens in
 * Send(string, bool) and in the two port-6050 senders. Send(string, bool) also keeps the shared
 * Common.IsEposServerOnline flag and Common.RetryTimeNum counter, which control its retries.
 */
using System;
using System.Net.Sockets;
using Epos.DAL.Common;
using System.IO;

namespace Epos.DAL.Biz
{
    public static class SendMessageBiz
    {
        /// <summary>
        /// Both values are read once when the class initialises. If the configured port is not a
        /// number, int.Parse throws, and that surfaces as a TypeInitializationException when the
        /// class is first used.
        /// </summary>
        private static readonly string ServerIp = Common.Common.GetServer;
        private static readonly int ServerPort = int.Parse(Common.Common.GetServerPort);

        /// <summary>
        /// Fields of one message for the server; Send(StMessage) flattens them into a single
        /// '|'-separated string.
        /// </summary>
        public struct StMessage
        {
            public string Phone { get; set; }
            public string EmailText { get; set; }
            public string Email { get; set; }
            public int PlanId { get; set; }
            public int OrderId { get; set; }
            public string MessagText { get; set; }

            public int StaffId { get; set; }
        }

        public static void Send(StMessage aInput)
        {
            MethodSync ms = new MethodSync(Send);
            // Fields go out in the fixed order Email, EmailText, MessagText, OrderId, Phone,
            // PlanId, StaffId, with no escaping, so a '|' inside a text field reads as an extra
            // separator. Example: empty Email, EmailText and Phone, MessagText "Hi", OrderId 12,
            // PlanId 3 and StaffId 5 give "||Hi|12||3|5".
            ms.BeginInvoke(aInput.Email + '|' + aInput.EmailText + '|' + aInput.MessagText + '|' + aInput.OrderId +
                '|' + aInput.Phone + '|' + aInput.PlanId + '|' + aInput.StaffId, true, null, null);
        }

        public static void Send(string message)
        {
            SendMessageSync Sms = Send;
            AsyncCallback callBack = EndSend;
            // The call runs on a thread pool thread with no callback and is never ended, so the
            // bool result is dropped and this method returns before anything is sent.
            Sms.BeginInvoke(message, true, null, null);
        }
        private static void EndSend(IAsyncResult result)
        {

        }

        /// <summary>
        /// 给服务器端发短信
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isSync"></param>
        /// <returns></returns>
        public static bool Send(string message, bool isSync)
        {
            try
            {
                Common.Common.SaveLogicText(3, "TcpClient start...", false);
                Common.Common.SaveLogicText(3, "message:" + message, false);
                // Each message gets its own connection. No length prefix or terminator is written,
                // so the closing of the connection is what marks the end of the text.
                // StreamWriter's default encoding is UTF-8 without a byte-order mark.
                TcpClient client = new TcpClient(ServerIp, ServerPort);
                NetworkStream netStream = client.GetStream();
                StreamWriter writer = new StreamWriter(netStream);
                writer.Write(message);
                writer.Flush();
                netStream.Close();
                client.Close();
                // Success marks the server online and resets the shared retry counter, so the next
                // failure gets a fresh set of retries.
                Common.Common.IsEposServerOnline = true;
                Common.Common.RetryTimeNum = 0;
                Common.Common.SaveLogicText(3, "TcpClient end", false);
                return true;
            }
            catch (Exception ex)
            {
                Common.Common.SaveLogicText(3, "Socket Error:" + ex.Message + "\n" + ex.StackTrace, true);
                Common.Common.IsEposServerOnline = false;
                // RetryTimeNum is static and shared by every caller. Starting from 0, a server
                // that stays down gets the first attempt plus three recursive retries (counter 1,
                // 2, 3); at 4 the recursion stops. Until some send succeeds, later failures only
                // raise the counter and are not retried.
                Common.Common.RetryTimeNum++;
                if (Common.Common.RetryTimeNum <= 3)
                {
                    Send(message, isSync);
                }
            }
            return false;
        }

        internal static void Send(string ip, int id)
        {
            try
            {
                // Connects synchronously to the fixed port 6050 on the given host.
                // StreamWriter.Write(int) sends the id as decimal text, so 42 becomes the two
                // characters "42". Socket errors are logged and swallowed, so the caller cannot
                // tell whether the id arrived.
                TcpClient client = new TcpClient(ip, 6050);
                NetworkStream netStream = client.GetStream();
                StreamWriter writer = new StreamWriter(netStream);
                writer.Write(id);
                writer.Flush();
                netStream.Close();
                client.Close();
            }
            catch (Exception ex)
            {
                Common.Common.SaveLogicText(3, "Socket Error:" + ex.Message + "\n" + ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Both delegates match Send(string, bool); they let that method be started asynchronously
        /// with BeginInvoke.
        /// </summary>
        private delegate bool MethodSync(string message, bool isSync);

        private delegate bool SendMessageSync(string message, bool isSync);

        /// <summary>
        /// The same port-6050 send as Send(string, int), but with a string payload. Returns true on
        /// success and false after logging a socket error.
        /// </summary>
        private static bool SendOrderMethod(string kitchenPosIp, string orderId)
        {
            try
            {
                TcpClient client = new TcpClient(kitchenPosIp, 6050);

                NetworkStream netStream = client.GetStream();
                StreamWriter writer = new StreamWriter(netStream);
                writer.Write(orderId);
                writer.Flush();
                netStream.Close();
                client.Close();
                return true;
            }
            catch (Exception ex)
            {
                Common.Common.SaveLogicText(3, "Socket Error:" + ex.Message + "\n" + ex.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// 把打印任务发送到厨房打印机(or前台)
        /// </summary>
        /// <param name="kitchenPosIp"></param>
        /// <param name="orderId"></param>
        public static void SendOrder(string kitchenPosIp, string orderId)
        {
            SendOrderSync Sync = SendOrderMethod;
            // Runs SendOrderMethod on the thread pool with no callback, so its true/false result
            // is never read and this method returns before the connection is made.
            Sync.BeginInvoke(kitchenPosIp, orderId, null, null);
        }

        private delegate bool SendOrderSync(string ip, string orderId);
    }
}
