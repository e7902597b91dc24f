/*
 * Shows a top-most, maximized form with an embedded Chromium browser that displays either driving
 * directions to an address or a back-office page. Callers use AutoFillAddress or AutoOpenUrl,
 * which store the target in fields, show the form and load the URL. If the browser is not ready
 * yet, IsBrowserInitializedChanged loads the stored Url once it is, unless a load has already been
 * seen. LoadingStateChanged toggles the loading icon on the UI thread. The form hides instead of
 * closing, through the back picture or the shared hide event, and drops its event subscriptions
 * when disposed.
 */
namespace Epos_old.Forms
{
    using CefSharp;
    using CefSharp.WinForms;
    using Epos.DAL.Biz;
    using Epos.DAL.Bean;
    using Epos.DAL.Common;
    using EposControl;
    using GUI.Properties;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;

    public class GoogleMapForm : Form
    {
        /// <summary>
        /// Option id handed to urlmon to set the session user agent; read only by ChangeUserAgent.
        /// </summary>
        private const int URLMON_OPTION_USERAGENT = 0x10000001;
        private string _addrName;
        private ChromiumWebBrowser _browser;
        /// <summary>
        /// Set by webBrowser1_DocumentCompleted so that FillAddress runs from there only once.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// Becomes true when the browser first reports loading, which stops
        /// IsBrowserInitializedChanged from loading Url again.
        /// </summary>
        public bool isLoaded;
        private IContainer components;
        private Button btPrint;
        /// <summary>
        /// Step, Url and Type hold the last request; Url is reloaded after browser initialization,
        /// and a Type of "RefreshRegisterStatu" makes closing refresh registration status.
        /// </summary>
        public string Step = "";
        public string Url = "";
        public string Type = "";
        private LoadingArea loadingIcon;
        private Panel panel1;
        private PictureBox pictureBox1;

        public GoogleMapForm()
        {
            this.InitializeComponent();
            base.Disposed += new EventHandler(this.GoogleMapFormDisposed);
            // A static event holds a reference to this form until GoogleMapFormDisposed removes
            // the handler.
            DelegateBiz.AutoHideGoogleMapFormEvent += new DelegateBiz.AutoHideGoogleMapForm(this.AutoHideGoogleMapForm);
            this.btPrint.Visible = false;
            // Cache goes to a relative "cache" folder, locale files come from the application
            // folder, and only errors are logged; these settings are applied before the browser is
            // created.
            CefSettings settings = new CefSettings
            {
                CachePath = "cache",
                Locale = "en-US",
                AcceptLanguageList = "en-US",
                LocalesDirPath = Application.StartupPath,
                LogSeverity = LogSeverity.Error
            };
            Cef.Initialize(settings);
            // Starts with an empty address; the real page arrives through LoadUrl, either right
            // away or once initialization finishes.
            this._browser = new ChromiumWebBrowser("");
            this.panel1.Controls.Add(this._browser);
            this._browser.LoadingStateChanged += new EventHandler<LoadingStateChangedEventArgs>(this.LoadingStateChanged);
            this._browser.IsBrowserInitializedChanged += new EventHandler<IsBrowserInitializedChangedEventArgs>(this.IsBrowserInitializedChanged);
        }

        public void AutoFillAddress(string addr)
        {
            this._addrName = addr;
            base.Show();
            this.FillAddress();
        }

        public void AutoOpenUrl(string step, string url, string type)
        {
            this.Step = step;
            this.Url = url;
            this.Type = type;
            base.Show();
            try
            {
                if (this.Url.Length > 0)
                {
                    // For shopaddservice URLs only the query after '?' is transformed, e.g.
                    // "x/ShopAddService?a=1" splits into two parts and only "a=1" is encoded; a
                    // URL with no '?' or several '?' is loaded unchanged.
                    if (this.Url.ToLower().IndexOf("shopaddservice") > -1)
                    {
                        string[] strArray = this.Url.Split(new char[] { '?' });
                        if (strArray.Length == 2)
                        {
                            string str = HttpUtility.UrlEncode(Common.UrlParaEncodeNew(strArray[1]));
                            this.Url = strArray[0] + "?" + str;
                        }
                    }
                    this.LoadUrl(this.Url);
                }
                else
                {
                    // With no URL given, builds a shopId and Step query, encodes it the same way
                    // and targets the SecurityEmail page of the back office.
                    object[] objArray1 = new object[] { "shopId=", Common.ShopId, "&Src=pos&Step=", this.Step };
                    string query = string.Concat(objArray1);
                    this.Url = Common.BackOfficeUrl + "ShopRegister/SecurityEmail.aspx?" + HttpUtility.UrlEncode(Common.UrlParaEncodeNew(query));
                    this.LoadUrl(this.Url);
                }
            }
            catch
            {
            }
        }

        private void AutoHideGoogleMapForm()
        {
            base.Hide();
        }

        public void ChangeUserAgent(string agent)
        {
            // Sends the agent text with its length; the return code is ignored.
            UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, agent, agent.Length, 0);
        }

        private void FillAddress()
        {
            try
            {
                // Clearing Type means closing a map view never triggers the registration refresh.
                this.Type = "";
                // The start point is two LocalBean.Gc values joined by a comma; the destination is
                // _addrName inserted without URL encoding.
                this.Url = string.Format("http://maps.google.com/?f=d&hl=en&saddr={0}&daddr={1}&z=100", LocalBean.Gc(0x19, "TextFlag") + "," + LocalBean.Gc(0x1a, "TextFlag"), this._addrName);
                this.LoadUrl(this.Url);
            }
            catch
            {
            }
        }

        private void GoogleMapFormDisposed(object sender, EventArgs e)
        {
            DelegateBiz.AutoHideGoogleMapFormEvent -= new DelegateBiz.AutoHideGoogleMapForm(this.AutoHideGoogleMapForm);
            this._browser.LoadingStateChanged -= new EventHandler<LoadingStateChangedEventArgs>(this.LoadingStateChanged);
            if (!this.IsDisposed) this.Dispose(true);
        }

        private void GoogleMapFormLoad(object sender, EventArgs e)
        {
        }

        private void IsBrowserInitializedChanged(object sender, IsBrowserInitializedChangedEventArgs e)
        {
            // A Url set before the browser was ready is loaded here; if loading was already seen,
            // no second load is made.
            if (!this.isLoaded)
            {
                this.LoadUrl(this.Url);
            }
        }

        private void LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            // The event may arrive off the UI thread, so it is re-posted with BeginInvoke before
            // any control is touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => this.LoadingStateChanged(sender, e)));
                return;
            }
            // Reads the browser's own IsLoading flag rather than the event arguments.
            if (this._browser.IsLoading)
            {
                this.isLoaded = true;
                this.loadingIcon.Visible = true;
            }
            else
            {
                this.loadingIcon.Visible = false;
            }
        }

        private void LoadUrl(string url)
        {
            try
            {
                // Load errors are swallowed; the loading icon is then left to LoadingStateChanged.
                this._browser.Load(url);
            }
            catch
            {
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Opens the same directions URL through the system's default handler, outside the
            // embedded browser.
            Process.Start(string.Format("http://maps.google.com/?f=d&hl=en&saddr={0}&daddr={1}&z=100", LocalBean.Gc(0x19, "TextFlag") + "," + LocalBean.Gc(0x1a, "TextFlag"), this._addrName));
        }

        private void BtPrintClick(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btPrint = new Button();
            this.loadingIcon = new LoadingArea();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.btPrint.BackColor = Color.Red;
            this.btPrint.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btPrint.ForeColor = SystemColors.ActiveCaptionText;
            this.btPrint.Location = new Point(0x16, 11);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new Size(0xb1, 0x21);
            this.btPrint.TabIndex = 2;
            this.btPrint.Text = "Print Route";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new EventHandler(this.BtPrintClick);
            this.loadingIcon.BackgroundImageLayout = ImageLayout.Stretch;
            this.loadingIcon.Location = new Point(410, 0xea);
            this.loadingIcon.Name = "loadingIcon";
            this.loadingIcon.Size = new Size(140, 140);
            this.loadingIcon.TabIndex = 0x45;
            this.loadingIcon.Visible = false;
            this.panel1.Controls.Add(this.loadingIcon);
            this.panel1.Location = new Point(0x16, 0x35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x3d8, 0x2b1);
            this.panel1.TabIndex = 70;
            this.pictureBox1.BackgroundImage = Resources.backpng;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Location = new Point(0x3c1, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x25, 0x22);
            this.pictureBox1.TabIndex = 0x47;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x3fa, 0x2fa);
            base.ControlBox = false;
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.btPrint);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "GoogleMapForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.GoogleMapFormLoad);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        [DllImport("urlmon.dll", CharSet=CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);
        /// <summary>
        /// The first completed document hides the icon and starts FillAddress; later documents only
        /// hide the icon.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.loadingIcon.Visible = false;
            if (!this.isLoad)
            {
                this.isLoad = true;
                this.FillAddress();
            }
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            this.loadingIcon.Visible = true;
        }

        private void webBrowser1_Navigating(object sender, LoadingStateChangedEventArgs e)
        {
            this.loadingIcon.Visible = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form and browser alive for later Auto calls.
            base.Hide();
            if (this.Type == "RefreshRegisterStatu")
            {
                DelegateBiz.RefreshRegisterStatuFunction();
            }
        }

        /// <summary>
        /// Setting the address does not load anything; AutoFillAddress or FillAddress must follow.
        /// </summary>
        public string AddrName
        {
            get
            {
                return this._addrName;
            }
            set
            {
                this._addrName = value;
            }
        }
    }
}
