/*
 * Prints queued HTML files on a hidden, off-screen form. A one-second timer takes the oldest job
 * from the shared PrintControlForm.PrintCache and navigates a WebBrowser to its file. When loading
 * completes, the page is captured to a bitmap at its full scroll size and handed to a
 * PrintDocument, whose PrintPage handler slices the bitmap into page-high strips. The _isPrint
 * flag keeps one job in flight: it is set on a tick and cleared when the queue is empty, when
 * printing ends, or when Print throws. Failures are appended to Print.Log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace EposControl
{
    public partial class WebBrowserPrintControlForm : BasePrintForm
    {
        /// <summary>
        /// 保存错误日志
        /// </summary>
        private const Boolean IsSavelog = true;

        /// <summary>
        /// Taken from the job and cast to Int16 when applied to the printer settings.
        /// </summary>
        private Int32 _copies;
        private readonly WebBrowser _wb;
        private Bitmap _bmp;
        /// <summary>
        /// Index of the next page-high strip; reset to 0 before each job and after its last page.
        /// </summary>
        private Int32 _index;                //当前打印的页码

        private String _printerName = string.Empty;

        /// <summary>
        /// Busy flag; while true, timer ticks return without touching the queue.
        /// </summary>
        private Boolean _isPrint;

        private readonly Object ThisLock = new Object();
        private readonly System.Drawing.Printing.PrintDocument _pd = new System.Drawing.Printing.PrintDocument();

        
        public WebBrowserPrintControlForm()
        {
            InitializeComponent();
            _wb = new WebBrowser
            {
                BackColor = Color.White,
                Location = new Point(0, 0),
                Name = "_wb",
                Size = new Size(100, 100),
                TabIndex = 0,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            Controls.Add(_wb);
            _wb.DocumentCompleted += WbDocumentCompleted;
            // StandardPrintController prints without the default progress dialog.
            _pd.PrintController = new System.Drawing.Printing.StandardPrintController();
            _pd.PrintPage += PdPrintPage;
            _pd.EndPrint += PdEndPrint;
        }

        private void PdEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            _bmp = null;
            _isPrint = false;
        }

        /// <summary>
        /// Each call prints the strip at _index. Example: bitmap 2500 px high, page 1000: strips
        /// 0-1000 and 1000-2000 with HasMorePages true, then since 1000 is not below 500 the last
        /// 500-px strip prints and _index resets.
        /// </summary>
        private void PdPrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                if (_bmp != null)
                {
                    var ph = Convert.ToInt32(e.Graphics.VisibleClipBounds.Height);
                    if (ph < _bmp.Height - _index * ph)
                    {
                        var cutBmp = new Bitmap(_bmp.Width, ph);
                        var graph = Graphics.FromImage(cutBmp);
                        graph.DrawImage(_bmp, new Rectangle(0, 0, _bmp.Width, ph), new Rectangle(0, _index * ph, _bmp.Width, ph),
                                        GraphicsUnit.Pixel);
                        // A full strip is stretched to the printable area.
                        e.Graphics.DrawImage(cutBmp, e.Graphics.VisibleClipBounds);
                        _index++;
                        graph.Dispose();
                        cutBmp.Dispose();
                        e.HasMorePages = true;
                    }
                    else
                    {
                        var cutBmp = new Bitmap(_bmp.Width, _bmp.Height - _index * ph);
                        var graph = Graphics.FromImage(cutBmp);
                        graph.DrawImage(_bmp, new Rectangle(0, 0, _bmp.Width, cutBmp.Height),
                                        new Rectangle(0, _index * ph, _bmp.Width, cutBmp.Height), GraphicsUnit.Pixel);
                        // The final, shorter strip keeps its own height at full page width.
                        e.Graphics.DrawImage(cutBmp, new Rectangle
                            {
                                X = 0,
                                Y = 0,
                                Width = (int)e.Graphics.VisibleClipBounds.Width,
                                Height = cutBmp.Height
                            });
                        graph.Dispose();
                        cutBmp.Dispose();
                        _index = 0;
                        e.HasMorePages = false;
                    }
                }
                else
                {
                    // With no bitmap nothing is drawn and HasMorePages stays false, so the job
                    // ends.
                    SaveLog("Print Failed: No Image");
                }
            }
            catch (Exception ex)
            {
                SaveLog("Print Failed： " + ex);
            }
        }

        private void WbDocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (_wb.Document == null)
            {
                return;
            }
            // The browser is enlarged to the page's full scroll size plus a margin and scrollbars
            // are hidden so DrawToBitmap captures the whole page.
            _wb.Width = _wb.Document.Body.ScrollRectangle.Width + 20;
            _wb.Height = _wb.Document.Body.ScrollRectangle.Height + 10;
            _wb.Document.Body.Style = "overflow:hidden";
            _bmp = new Bitmap(_wb.Document.Body.ScrollRectangle.Width + 20, _wb.Document.Body.ScrollRectangle.Height + 10);
            _wb.DrawToBitmap(_bmp, new Rectangle(0, 0, _bmp.Width, _bmp.Height));
            // Restores style and the 100×100 size once the capture is taken.
            _wb.Document.Body.Style = "";
            _wb.Width = 100;
            _wb.Height = 100;
            _pd.PrinterSettings.PrinterName = _printerName;
            _pd.PrinterSettings.Copies = (Int16)_copies;
            _index = 0;
            try
            {
                // Print runs PrintPage for every page and then EndPrint, which clears the bitmap
                // and the busy flag.
                _pd.Print();
            }
            catch (Exception ex)
            {
                SaveLog("Print Failed： " + ex);
                _bmp = null;
                _isPrint = false;
            }
        }

        //开始
        public override void Start()
        {
            // Shows the off-screen form and starts polling the queue once per second.
            Visible = true;
            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Disposes the browser and stops polling.
        /// </summary>
        public override void Stop()
        {
            if (_wb != null)
            {
                _wb.Dispose();
            }
            timer1.Stop();
        }

        /// <summary>
        /// Appends a timestamp line and the text to Print.Log in the current working directory.
        /// </summary>
        private static void SaveLog(String text)
        {
            var file = new System.IO.StreamWriter("Print.Log", true);
            file.WriteLine(DateTime.Now);
            file.WriteLine(text);
            file.Close();
        }

        private void Timer1Tick(Object sender, EventArgs e)
        {
            if (_isPrint)
            {
                return;
            }
            _isPrint = true;
            lock (ThisLock)
            {
                CheckPrint();
            }
        }

        private void CheckPrint()
        {

            // An empty queue clears the busy flag so the next tick checks again.
            if (PrintControlForm.PrintCache.Count == 0)
            {
                _isPrint = false;
                return;
            }
            // Oldest job first; it leaves the queue before printing starts.
            var item = PrintControlForm.PrintCache[0];

            PrintControlForm.PrintCache.Remove(item);
            SaveLog("Sent print order " + item.Num + " at " + item.PrinterName);
            _printerName = item.PrinterName;
            _copies = item.Copies;
            _wb.Navigate("file:///" + item.Url.Replace(@"\", "/"));
        }
    }
}
