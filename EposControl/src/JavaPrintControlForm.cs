/*
 * Sends the shared PrintCache entries to a local HTTP print service. A one-second timer calls
 * CheckPrint, which takes the first entry, hands it to SendPrint, logs it and removes it,
 * repeating until the cache is empty. SendPrint runs the POST through a delegate's asynchronous
 * call, so the timer tick does not wait on the network. PostRequest retries an empty or failed
 * reply up to nine more times, three seconds apart, before showing a message box, and the outcomes
 * go to a daily log file.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace EposControl
{
    public partial class JavaPrintControlForm : BasePrintForm
    {
        private const bool IsSavelog = false;
        public delegate void DlSendPrint(string printerName, int printNum, string printContent, int contentWidth, string host, int orderId, string orderType);
        private static string _printerName = string.Empty;
        /// <summary>
        /// Static, so constructing another instance replaces the width that every instance sends.
        /// </summary>
        private static int _printWidth;

        public JavaPrintControlForm(int printWidth)
        {
            InitializeComponent();
            _printWidth = printWidth;
        }

        public override void Start()
        {
            // The designer puts this borderless 100 by 100 form at (-100,-100) and keeps it out of
            // the taskbar, so showing it puts nothing on screen.
            Visible = true;
            timer1.Enabled = true;
            timer1.Start();
        }

        public override void Stop()
        {
            timer1.Stop();
        }

        /// <summary>
        /// Appends a blank line, a millisecond timestamp and the text to a per-day file in a
        /// PrintLog folder under the startup path; any exception is swallowed so logging errors
        /// never reach the caller.
        /// </summary>
        private static void SaveLog(string text)
        {
            try
            {
                string folderPath = Path.Combine(Application.StartupPath, @"PrintLog");
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                using (StreamWriter writer = new StreamWriter(Path.Combine(folderPath, DateTime.Now.ToString(@"yyyy_MM_dd_") + @"print.log"), true))
                {
                    writer.WriteLine("");
                    writer.WriteLine(DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss fff"));
                    writer.WriteLine(text);
                }
            }
            catch
            {
                //ignored
            }
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            // The timer stays off while CheckPrint drains the cache so that ticks cannot overlap,
            // and the interval goes back to one second each tick.
            timer1.Enabled = false;
            timer1.Interval = 1000;
            CheckPrint();
            timer1.Enabled = true;
        }

        private void CheckPrint()
        {
            if (PrintControlForm.PrintCache.Count == 0) return;
            var pm = PrintControlForm.PrintCache[0];
            SendPrint(pm.PrinterName, pm.Copies, pm.PrintContent, _printWidth, pm.PrinterIp, pm.OrderId, pm.OrderType);
            SaveLog(pm.OrderId + @" " + pm.OrderType + @" at " + pm.PrinterName + (pm.PrinterIp.Length > 0 ? @"(" + pm.PrinterIp + @")" : "") + @" Content:" + "\r\n" + pm.Url);
            // The entry is removed as soon as SendPrint returns, which is before the asynchronous
            // POST finishes, so a failed print is not queued again.
            PrintControlForm.PrintCache.Remove(pm);
            // Recursion repeats until the cache is empty, so one tick sends everything queued, one
            // call level per entry.
            CheckPrint();
        }

        public void SendPrint(string printerName, int printNum, string printContent, int contentWidth, string host, int orderId, string orderType)
        {
            DlSendPrint dl = SendPrintMethod;
            // BeginInvoke runs SendPrintMethod on a thread-pool thread with no callback and no
            // EndInvoke, so the result and errors are dealt with only inside SendPrintMethod.
            dl.BeginInvoke(printerName, printNum, printContent, contentWidth, host, orderId, orderType, null, null);
        }

        public void SendPrintMethod(string printerName, int printNum, string printContent, int contentWidth, string host, int orderId, string orderType)
        {
            try
            {
                var url = @"http://127.0.0.1:10035/driverPrint";
                string responseJson = "";
                // uuid puts the order ID in front of a fresh GUID (order 42 gives "42" followed by
                // the GUID), so repeated sends of the same order stay distinct.
                JavaPrintModel jpm = new JavaPrintModel
                {
                    driverName = printerName,
                    printNum = printNum,
                    contentWidth = contentWidth,
                    content = printContent,
                    host = host,
                    uuid = orderId + Guid.NewGuid().ToString()
                };
                responseJson = PostRequest(url, JsonConvert.SerializeObject(jpm), orderId, orderType, DateTime.Now);
                SaveLog(orderId + @" " + orderType + @" " + printerName + (host.Length > 0 ? @"(" + host + @")" : "") + @" response.responseJson:" + responseJson);
                // An empty reply means PostRequest used up its retries; a non-empty one is parsed,
                // and a nonzero status is only logged.
                if (responseJson.Length > 0)
                {
                    JavaPrintResponse response = JsonConvert.DeserializeObject<JavaPrintResponse>(responseJson);
                    if (response.status != 0)
                    {
                        SaveLog(orderId + @" " + orderType + @" " + printerName + (host.Length > 0 ? @"(" + host + @")" : "") +
                                    @" response.status:" + response.status);
                    }
                }
                else
                {
                    SaveLog(orderId + @" " + orderType + @" " + printerName + (host.Length > 0 ? @"(" + host + @")" : "") +
                                @" responseJson is null");
                }
            }
            catch (Exception e)
            {
                SaveLog(orderId + @" " + orderType + @" " + printerName + (host.Length > 0 ? @"(" + host + @")" : "") + @"" + "\r\n" + e);
            }
        }

        /// <summary>
        /// Posts the JSON with a 45-second timeout and no redirects and returns the body text. A
        /// WebException, a missing stream or an empty body gives "", which triggers a retry:
        /// retryNum counts from 0 and recursion goes on while it is below 9, so there are at most
        /// ten attempts with 3-second sleeps between them on the calling thread.
        /// </summary>
        private string PostRequest(string url, string requestJson, int orderId, string orderType, DateTime sendTime, int retryNum = 0)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = @"application/json";
            request.UserAgent = @"Northwind Print Client";
            request.Timeout = 45000;
            request.AllowAutoRedirect = false;
            // The length counts UTF-8 bytes, not characters, which matches what the StreamWriter
            // writes with its default UTF-8 encoding.
            request.ContentLength = Encoding.UTF8.GetBytes(requestJson).Length;
            request.Method = @"POST";
            string resStr;
            try
            {
                StreamWriter requestStream = new StreamWriter(request.GetRequestStream());
                requestStream.Write(requestJson);
                requestStream.Flush();
                requestStream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                if (responseStream != null)
                {
                    StreamReader responseReader = new StreamReader(responseStream);
                    var res = responseReader.ReadToEnd();
                    responseReader.Close();
                    resStr = res;
                }
                else
                {
                    resStr = "";
                }
            }
            catch (WebException e)
            {
                SaveLog(orderId + @" " + orderType + @" " + sendTime + @" retryNum: "+ retryNum + @" error:" + e);
                resStr = "";
            }
            if (resStr == "")
            {
                if (retryNum < 9)
                {
                    Thread.Sleep(3000);
                    retryNum++;
                    return PostRequest(url, requestJson, orderId, orderType, sendTime, retryNum);
                }
                // Reached only after the tenth empty result; "" is still returned so the caller
                // logs the failure.
                MessageBox.Show(orderType + @" Order Print Failed, please check.");
            }
            return resStr;
        }
    }
    /// <summary>
    /// Json.NET serializes public fields under their own names, so these field names are the JSON
    /// keys the print service receives.
    /// </summary>
    class JavaPrintModel
    {
        public string driverName;
        public int printNum;
        public int contentWidth;
        public string content;
        public string host;
        public string uuid;
    }
    /// <summary>
    /// Only status is read; zero counts as success, and any other value is logged.
    /// </summary>
    class JavaPrintResponse
    {
        public int status;
    }
}
