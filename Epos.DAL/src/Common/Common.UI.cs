using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Epos.DAL.Common
{
    /// <summary>
    /// 界面公共方法
    /// </summary>
    public static partial class Common
    {
        public static Button BuildButton(string name, string text, int width, int height, Padding margin)
        {
            return new Button
            {
                Name = name,
                Text = text,
                Size = new Size(width, height),
                Margin = margin,
                FlatStyle = FlatStyle.Flat
            };
        }

        public static Button BuildButton(string name, string text, int width, int height, Color backColor, Color foreColor, Padding margin, EventHandler click)
        {
            Button button = BuildButton(name, text, width, height, margin);
            button.BackColor = backColor;
            button.ForeColor = foreColor;
            button.Click += click;
            return button;
        }

        public static Button BuildButton(string name, string text, int width, int height, EventHandler click)
        {
            Button button = BuildButton(name, text, width, height, new Padding(3));
            button.Click += click;
            return button;
        }

        /// <summary>
        /// 清空控件
        /// </summary>
        public static void ControlClear(this Control.ControlCollection controls, bool dispose = true)
        {
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                Control control = controls[i];
                controls.RemoveAt(i);
                if (dispose)
                {
                    control.Dispose();
                }
            }
        }

        /// <summary>
        /// 面板滚动一行：0 向上，1 向下
        /// </summary>
        public static void PageChange(IntPtr handle, int direction)
        {
            var panel = Control.FromHandle(handle) as ScrollableControl;
            if (panel == null)
            {
                return;
            }
            int y = -panel.AutoScrollPosition.Y + (direction == 0 ? -panel.VerticalScroll.SmallChange : panel.VerticalScroll.SmallChange);
            panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X, Math.Max(0, y));
        }

        /// <summary>
        /// 点在列表顶部向上翻页，点在底部向下翻页
        /// </summary>
        public static void LvPageChange(int y, IntPtr handle, int height)
        {
            var listView = Control.FromHandle(handle) as ListView;
            if (listView == null || listView.Items.Count == 0 || listView.TopItem == null)
            {
                return;
            }
            int top = listView.TopItem.Index;
            int pageSize = Math.Max(1, listView.ClientSize.Height / Math.Max(1, listView.TopItem.Bounds.Height) - 1);
            if (y <= 30)
            {
                listView.EnsureVisible(Math.Max(0, top - pageSize));
            }
            else if (y >= height - 30)
            {
                listView.EnsureVisible(Math.Min(listView.Items.Count - 1, top + 2 * pageSize - 1));
            }
        }

        /// <summary>
        /// 把html保存到 Print/Output 下，返回文件路径
        /// </summary>
        public static string GenerateHtmlFile(string name, string html)
        {
            string path = Path.Combine(Path.Combine(CurrentDirectory, "Print"), "Output");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string fileName = Path.Combine(path, name + ".html");
            File.WriteAllText(fileName, html, Encoding.UTF8);
            return fileName;
        }

        /// <summary>
        /// 浏览器打开网址，或在 Google 地图上打开地址
        /// </summary>
        public static void OpenGoogleMapLink(string addrOrUrl)
        {
            try
            {
                Process.Start(addrOrUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase)
                    ? addrOrUrl
                    : "https://www.google.com/maps?q=" + HttpUtility.UrlEncode(addrOrUrl));
            }
            catch (Exception e)
            {
                SaveLog("OpenGoogleMapLink error:" + e);
            }
        }
    }
}
