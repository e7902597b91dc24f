/*
 * Picks a print form by type and keeps one static queue of print missions that every instance
 * shares. AddPrintCache writes each HTML document to a file and queues a PrintMission with its
 * path, printer, copies and order data. Start and Stop drive the chosen form, and PrintCount
 * reports the queue length.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace EposControl
{
    public class PrintControlForm
    {
        private readonly BasePrintForm _form;
        private static int _num;
        /// <summary>
        /// Static, so the type given to the most recent constructor decides how AddPrintCache
        /// splits copies for every caller.
        /// </summary>
        private static int _printType;
        public PrintControlForm(int type,int waitTime,int printWidth)
        {
            // Types 0 and 1 map to the same form; waitTime reaches only that form and printWidth
            // only type 4.
            if (type == 1 || type == 0)
            {
                _form = new WebkitPrintControlForm(waitTime);
            }
            else if (type == 2)
            {
                _form = new WordPrintControlForm();
            }
            else if (type ==3)
            {
                _form = new WebBrowserPrintControlForm();
            }
            else if (type ==4)
            {
                _form = new JavaPrintControlForm(printWidth);
            }
            _printType = type;
        }
        
        public void Start()
        {
            _form.Start();
        }

        public void Stop()
        {
            _form.Stop();
        }

        public int PrintCount
        {
            get
            {
                return PrintCache.Count;
            }
        }

        public void Dispose()
        {
            if (_form != null)
            {
                _form.Dispose();
            }
            // The queue is static, so this also drops missions queued through other instances.
            PrintCache.Clear();
        }

        public readonly static List<PrintMission> PrintCache = new List<PrintMission>();
        public static void AddPrintCache(string htmlContext,string printerIp, string printerName,int copies,string type,int orderId=0,string orderType="")
        {
            var rd = new Random();
            // Suffix from 1000 to 9999 added to each file name.
            int random = rd.Next(1000, 10000);
            var strRand = random.ToString();
            // An empty or null printer name queues nothing and writes no file.
            if (String.IsNullOrEmpty(printerName))
            {
                return;
            }
            lock (PrintCache)
            {
                // Every mission from one call shares this Num, e.g. copies 3 under type 3 gives
                // three missions with the same Num.
                _num++;
                if (_printType == 3)
                {
                    // Type 3 queues one mission per copy, each with Copies 1 and each writing the
                    // HTML again.
                    for (int i = 0; i < copies; i++)
                    {
                        PrintCache.Add(new PrintMission()
                                           {
                                               Copies = 1,
                                               PrinterName = printerName,
                                               PrinterIp = printerIp,
                                               Url =
                                                   GenerateHtmlFile(
                                                       DateTime.Now.ToString("ddHHMMss").ToString() +
                                                       DateTime.Now.Millisecond.ToString() +
                                                       strRand, htmlContext),
                                               Num = _num,
                                               OrderId = orderId,
                                               OrderType = orderType,
                                               PrintContent = htmlContext
                                           }
                        );

                    }
                }
                else
                {
                    // Other types queue one mission that carries the full count as a short, and
                    // they append the type string to the file name.
                    PrintCache.Add(new PrintMission()
                    {
                        Copies = (short)copies,
                        PrinterName = printerName,
                        PrinterIp = printerIp,
                        Url =
                            GenerateHtmlFile(
                                DateTime.Now.ToString("ddHHMMss").ToString() + DateTime.Now.Millisecond.ToString() +
                                strRand + type, htmlContext),
                        Num = _num,
                        OrderId = orderId,
                        OrderType = orderType,
                        PrintContent = htmlContext
                    }
                        );
                }
                
            }
        }

        internal static string GenerateHtmlFile(string htmlFileName, string htmlOrder)
        {
            // Writes UTF-8 to Print\Output under the startup folder and replaces any file of that
            // name. StreamWriter does not create the folder, so it must already exist. The full
            // path becomes the mission's Url.
            string filename = Path.Combine(Path.Combine(Application.StartupPath, "Print\\Output"), htmlFileName + ".html");
            StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8);
            sw.Write(htmlOrder);
            sw.Close();
            return filename;
        }
    }

    public class PrintMission
    {
        internal string Url { get; set; }
        internal string PrinterName { get; set; }
        internal string PrinterIp { get; set; }
        internal string PrintContent { get; set; }
        internal short Copies { get; set; }
        internal int Num{ get; set; }
        internal int OrderId { get; set; }
        internal string OrderType { get; set; }
    }
}
