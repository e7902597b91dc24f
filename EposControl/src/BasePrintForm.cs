using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 打印窗体基类：PrintControlForm按打印类型创建子类，Start后子类从PrintCache取出打印任务并打印
    /// </summary>
    public abstract class BasePrintForm : Form
    {
        public abstract void Start();

        public abstract void Stop();

        /// <summary>
        /// 取出一个打印任务，以纯文本(去掉HTML标记)打印到任务的打印机
        /// </summary>
        protected static void PrintNext()
        {
            PrintMission item;
            lock (PrintControlForm.PrintCache)
            {
                if (PrintControlForm.PrintCache.Count == 0)
                {
                    return;
                }
                item = PrintControlForm.PrintCache[0];
                PrintControlForm.PrintCache.Remove(item);
            }
            SaveLog("Sent print order " + item.Num + " at " + item.PrinterName);
            try
            {
                string[] lines = HtmlToLines(item.PrintContent);
                int index = 0;
                using (var font = new Font("Arial", 9F))
                using (var pd = new PrintDocument())
                {
                    pd.PrintController = new StandardPrintController();
                    pd.PrinterSettings.PrinterName = item.PrinterName;
                    pd.PrinterSettings.Copies = item.Copies;
                    pd.PrintPage += (sender, e) =>
                    {
                        float y = 0;
                        float height = font.GetHeight(e.Graphics);
                        while (index < lines.Length && y + height <= e.Graphics.VisibleClipBounds.Height)
                        {
                            e.Graphics.DrawString(lines[index++], font, Brushes.Black, 0, y);
                            y += height;
                        }
                        e.HasMorePages = index < lines.Length;
                    };
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                SaveLog("Print Failed： " + ex);
            }
        }

        /// <summary>
        /// HTML小票转为文本行
        /// </summary>
        internal static string[] HtmlToLines(string html)
        {
            string text = Regex.Replace(html ?? "", @"<(script|style|title)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|table|li|h\d)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]>", " ", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", ""));
            return text.Split('\n')
                       .Select(l => Regex.Replace(l, @"[\s\u00a0]+", " ").Trim())
                       .Where(l => l.Length > 0)
                       .ToArray();
        }

        private static void SaveLog(string text)
        {
            var file = new System.IO.StreamWriter("Print.Log", true);
            file.WriteLine(DateTime.Now);
            file.WriteLine(text);
            file.Close();
        }
    }
}
